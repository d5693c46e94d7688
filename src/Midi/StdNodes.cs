// Node plumbing for the list and tree containers of the RIFF and DLS code. List nodes: next
// at +0, previous at +4, value at +8; the list keeps its head node at +0 and its size at +4.
// Tree nodes: left at +0, parent at +4, right at +8, colour byte at +12 (1 = black), nil flag
// byte at +13, value at +16. The head node holds the root as parent, the leftmost node as left
// and the rightmost node as right.
internal partial class Module1
{
	/// <summary>
	/// A 12-byte list node linked to next and prev; with no links given it links to itself, as
	/// a list head does.
	/// </summary>
	private static unsafe byte* StdListBuyNode(byte* next, byte* prev)
	{
		byte* node = (byte*)@new(12u);
		if (node == null)
		{
			ayta();
			return null;
		}
		*(byte**)node = next != null ? next : node;
		*(byte**)(node + 4) = prev != null ? prev : node;
		*(int*)(node + 8) = 0;
		return node;
	}

	/// <summary>
	/// Frees every node but the head, which is left linked to itself, and zeroes the size.
	/// </summary>
	private static unsafe void StdListClear(byte* list)
	{
		byte* head = *(byte**)list;
		if (head == null)
		{
			return;
		}
		byte* node = *(byte**)head;
		while (node != head)
		{
			byte* next = *(byte**)node;
			delete(node);
			node = next;
		}
		*(byte**)head = head;
		*(byte**)(head + 4) = head;
		*(int*)(list + 4) = 0;
	}

	internal static unsafe std.caw* aozi(std.cax* self, std.caw* _Next, std.caw* _Prev)
	{
		return (std.caw*)StdListBuyNode((byte*)_Next, (byte*)_Prev);
	}

	internal static unsafe std.bxz* aofa(std.bxx* self, int _Next, int _Prev)
	{
		return (std.bxz*)StdListBuyNode((byte*)_Next, (byte*)_Prev);
	}

	internal static unsafe std.byb* aofd(std.byc* self, int _Next, int _Prev)
	{
		return (std.byb*)StdListBuyNode((byte*)_Next, (byte*)_Prev);
	}

	internal static unsafe std.byh* aoff(std.byf* self, int _Next, int _Prev)
	{
		return (std.byh*)StdListBuyNode((byte*)_Next, (byte*)_Prev);
	}

	internal static unsafe std.byj* aofi(std.byk* self, int _Next, int _Prev)
	{
		return (std.byj*)StdListBuyNode((byte*)_Next, (byte*)_Prev);
	}

	internal static unsafe std.byn* aofk(std.byo* self, int _Next, int _Prev)
	{
		return (std.byn*)StdListBuyNode((byte*)_Next, (byte*)_Prev);
	}

	internal static unsafe void aowv(std.caj* self) { StdListClear((byte*)self); }

	internal static unsafe void aocq(std.bxh* self) { StdListClear((byte*)self); }

	internal static unsafe void aocw(std.bxi* self) { StdListClear((byte*)self); }

	internal static unsafe void aodd(std.bxn* self) { StdListClear((byte*)self); }

	internal static unsafe void aodh(std.bxk* self) { StdListClear((byte*)self); }

	internal static unsafe void aodo(std.bxj* self) { StdListClear((byte*)self); }

	/// <summary>
	/// A tree head node of the given size: black, nil, and linked to itself on all three sides.
	/// </summary>
	private static unsafe byte* StdTreeBuyHead(uint size)
	{
		byte* node = (byte*)@new(size);
		if (node == null)
		{
			ayta();
			return null;
		}
		for (uint i = 0; i < size; i++)
		{
			node[i] = 0;
		}
		*(byte**)node = node;
		*(byte**)(node + 4) = node;
		*(byte**)(node + 8) = node;
		node[12] = 1;
		node[13] = 1;
		return node;
	}

	internal static unsafe std.cbb* aozu(std.cbc* self)
	{
		return (std.cbb*)StdTreeBuyHead(20u);
	}

	internal static unsafe std.cbg* aozw(std.cbh* self)
	{
		return (std.cbg*)StdTreeBuyHead(24u);
	}

	private static unsafe byte* StdTreeNext(byte* node)
	{
		if (node[13] != 0)
		{
			return node;
		}
		byte* right = *(byte**)(node + 8);
		if (right[13] == 0)
		{
			while ((*(byte**)right)[13] == 0)
			{
				right = *(byte**)right;
			}
			return right;
		}
		byte* parent = *(byte**)(node + 4);
		while (parent[13] == 0 && node == *(byte**)(parent + 8))
		{
			node = parent;
			parent = *(byte**)(node + 4);
		}
		return parent;
	}

	private static unsafe byte* StdTreePrev(byte* node)
	{
		if (node[13] != 0)
		{
			// Before end() is the rightmost node.
			return *(byte**)(node + 8);
		}
		byte* left = *(byte**)node;
		if (left[13] == 0)
		{
			while ((*(byte**)(left + 8))[13] == 0)
			{
				left = *(byte**)(left + 8);
			}
			return left;
		}
		byte* parent = *(byte**)(node + 4);
		while (parent[13] == 0 && node == *(byte**)parent)
		{
			node = parent;
			parent = *(byte**)(node + 4);
		}
		return parent[13] != 0 ? node : parent;
	}

	internal static unsafe void aowt(std.cbj* self)
	{
		*(byte**)self = StdTreeNext(*(byte**)self);
	}

	internal static unsafe void aozr(std.cbi* self)
	{
		*(byte**)self = StdTreeNext(*(byte**)self);
	}

	internal static unsafe void apcc(std.cbj* self)
	{
		*(byte**)self = StdTreePrev(*(byte**)self);
	}

	/// <summary>
	/// Finds the node whose unsigned key at +16 equals *_Keyval; the head node when none does.
	/// </summary>
	internal static unsafe std.cbg* aoxp(std.cao* self, uint* _Keyval)
	{
		byte* head = *(byte**)self;
		byte* bound = head;
		byte* node = *(byte**)(head + 4);
		while (node[13] == 0)
		{
			if (*(uint*)(node + 16) < *_Keyval)
			{
				node = *(byte**)(node + 8);
			}
			else
			{
				bound = node;
				node = *(byte**)node;
			}
		}
		if (bound == head || *_Keyval < *(uint*)(bound + 16))
		{
			return (std.cbg*)head;
		}
		return (std.cbg*)bound;
	}

	/// <summary>
	/// A 24-byte map node holding a copy of the 8-byte key/value pair, linked to the head.
	/// </summary>
	internal static unsafe std.cbg* apcs(std.cau* self, std.cbu* _Val)
	{
		byte* head = *(byte**)self;
		byte* node = (byte*)@new(24u);
		if (node == null)
		{
			ayta();
			return null;
		}
		*(byte**)node = head;
		*(byte**)(node + 4) = head;
		*(byte**)(node + 8) = head;
		node[12] = 0;
		node[13] = 0;
		node[14] = 0;
		node[15] = 0;
		*(int*)(node + 16) = *(int*)_Val;
		*(int*)(node + 20) = *(int*)((byte*)_Val + 4);
		return (std.cbg*)node;
	}

	/// <summary>
	/// Links _Newnode in at the place its key sorts to (the hint is not needed for that), keeps
	/// the head's leftmost/rightmost links and the size at +4 right. When the key is already
	/// there, the new node is freed and the result points at the existing one.
	/// </summary>
	internal static unsafe std.cah* apct(std.cao* self, std.cah* result, std.cag _Where, std.cbk* _Keyval, std.cbg* _Newnode)
	{
		byte* head = *(byte**)self;
		byte* fresh = (byte*)_Newnode;
		uint key = *(uint*)_Keyval;
		byte* parent = head;
		byte* node = *(byte**)(head + 4);
		bool left = true;
		while (node[13] == 0)
		{
			uint nodeKey = *(uint*)(node + 16);
			if (key == nodeKey)
			{
				delete(fresh);
				*(byte**)result = node;
				return result;
			}
			parent = node;
			left = key < nodeKey;
			node = left ? *(byte**)node : *(byte**)(node + 8);
		}
		*(byte**)fresh = head;
		*(byte**)(fresh + 8) = head;
		*(byte**)(fresh + 4) = parent;
		if (parent == head)
		{
			*(byte**)(head + 4) = fresh;
			*(byte**)head = fresh;
			*(byte**)(head + 8) = fresh;
		}
		else
		{
			if (left)
			{
				*(byte**)parent = fresh;
				if (parent == *(byte**)head)
				{
					*(byte**)head = fresh;
				}
			}
			else
			{
				*(byte**)(parent + 8) = fresh;
				if (parent == *(byte**)(head + 8))
				{
					*(byte**)(head + 8) = fresh;
				}
			}
		}
		*(int*)((byte*)self + 4) += 1;
		*(byte**)result = fresh;
		return result;
	}
}

internal partial class Module1
{
	/// <summary>
	/// Destroys an object of the empty type std.brv (no fields, size 1): nothing is held, so
	/// nothing is released.
	/// </summary>
	internal static unsafe void anry(std.brv* self)
	{
	}

	/// <summary>
	/// Tears down the file buffer held inside a stream object, the same step DestroyNodeValue
	/// takes with vfg before releasing the stream buffer base.
	/// </summary>
	internal static unsafe void apby(std.cbw* self)
	{
		vfg((std.jb*)self);
	}
}
