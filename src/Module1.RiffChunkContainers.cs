/*
 * Low-level helpers for RIFF chunk, list and file objects and for the pointer-based containers
 * that hold chunks, all reading and writing raw memory at fixed byte offsets. The typed wrappers
 * at the top forward a buffer and a word count to aors or aort with an element width of 1, 2 or 4
 * bytes. Most of the rest builds, walks and tears down two node layouts. The first is a circular
 * doubly linked list of 12-byte nodes, each holding one chunk pointer at offset 8. The second is a
 * set of tree nodes of 20 or 24 bytes, with links at offsets 0, 4 and 8, flag bytes at 12 and 13,
 * and the stored value at 16. Constructors zero the head and count before creating the head node,
 * and allocators guard the byte count against 32-bit overflow.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Byte buffers go only to aors, with width 1; no aort wrapper for bytes appears here.
	/// </summary>
	internal unsafe static  uint aorx(RIFF.Chunk* self, byte* pData, uint WordCount)
	{
		return aors(self, pData, WordCount, 1);
	}

	/// <summary>
	/// Each wider element type has one aort wrapper and one aors wrapper. Both pass WordCount
	/// unchanged together with the element width, here 2 bytes for signed 16-bit data.
	/// </summary>
	internal unsafe static  uint aory(RIFF.Chunk* self, short* pData, uint WordCount)
	{
		return aort(self, pData, WordCount, 2);
	}

	internal unsafe static  uint aorz(RIFF.Chunk* self, short* pData, uint WordCount)
	{
		return aors(self, pData, WordCount, 2);
	}

	internal unsafe static  uint aosa(RIFF.Chunk* self, ushort* pData, uint WordCount)
	{
		return aort(self, pData, WordCount, 2);
	}

	internal unsafe static  uint aosb(RIFF.Chunk* self, ushort* pData, uint WordCount)
	{
		return aors(self, pData, WordCount, 2);
	}

	/// <summary>
	/// The 32-bit variants pass width 4. WordCount counts elements of pData's type, and the width
	/// tells the callee how large each one is.
	/// </summary>
	internal unsafe static  uint aosc(RIFF.Chunk* self, int* pData, uint WordCount)
	{
		return aort(self, pData, WordCount, 4);
	}

	internal unsafe static  uint aosd(RIFF.Chunk* self, int* pData, uint WordCount)
	{
		return aors(self, pData, WordCount, 4);
	}

	internal unsafe static  uint aose(RIFF.Chunk* self, uint* pData, uint WordCount)
	{
		return aort(self, pData, WordCount, 4);
	}

	internal unsafe static  uint aosf(RIFF.Chunk* self, uint* pData, uint WordCount)
	{
		return aors(self, pData, WordCount, 4);
	}

	internal unsafe static  void aosh(RIFF.Chunk* self)
	{
		// The pointer at offset 32 is released through aytg and then set to null. A second call
		// therefore finds null and does nothing.
		void* chunkData = *(void**)((byte*)self + 32);
		if (chunkData != null)
		{
			aytg(chunkData);
			*(void**)((byte*)self + 32) = null;
		}
	}

	/// <summary>
	/// Clears the 32-bit field at offset 28 and leaves the pointer at offset 32 untouched.
	/// </summary>
	internal unsafe static  void aosk(RIFF.Chunk* self)
	{
		*(int*)((byte*)self + 28) = 0;
	}

	internal unsafe static  uint aosz(RIFF.List* self)
	{
		// Forwards to aosy with a fixed 32-bit constant and returns its result unchanged.
		return aosy(self, 1414744396);
	}

	/// <summary>
	/// Walks sublists depth first. aosw supplies the first sublist and aosx each following one, and
	/// every returned list is walked in full before the next is fetched. The loop ends when aosx
	/// returns null, so a list whose aosw returns null returns at once.
	/// </summary>
	internal unsafe static  void aoth(RIFF.List* self)
	{
		RIFF.List* subList = aosw(self);
		while (subList != null)
		{
			aoth(subList);
			subList = aosx(self);
		}
	}

	internal unsafe static  RIFF.stream_mode_t aotp(RIFF.File* self)
	{
		// The mode is kept as a 32-bit integer at offset 96 and is cast straight to the enum.
		return (RIFF.stream_mode_t)(*(int*)((byte*)self + 96));
	}

	internal unsafe static  void aotr(RIFF.File* self, RIFF.endian_t Endian)
	{
		sbyte nativeByteOrder;

		// Only endian_big maps to 0. Every other value, including any value outside the named
		// members, maps to 1. The choice is written as a single signed byte at offset 92.
		if (Endian == RIFF.endian_t.endian_big)
		{
			nativeByteOrder = 0;}
		else
		{
			nativeByteOrder = 1;}

		*((sbyte *)self + 92) = nativeByteOrder;
	}

	internal unsafe static  uint aotx(RIFF.File* self)
	{
		// Reads the 32-bit field at offset 60 and passes it to aoty, returning aoty's result.
		return aoty(self, *(int*)((byte*)self + 60));
	}

	/// <summary>
	/// The head pointer (offset 0) and the element count (offset 4) are zeroed first, so both hold
	/// defined values before aozi runs. The node that aozi returns then becomes the head pointer.
	/// </summary>
	internal unsafe static  std.caj* aouc(std.caj* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozi((std.cax*)self, null, null);
		return self;
	}

	/// <summary>
	/// The result iterator is given the head node itself, copied from offset 0 of the container.
	/// </summary>
	internal unsafe static  std.cac* aouf(std.caj* self, std.cac* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal unsafe static  uint aoug(std.caj* self)
	{
		// Returns the count stored at offset 4. In this file, aouj lowers it by one for each node
		// it removes.
		return (uint)(*(int*)((byte*)self + 4));
	}

	/// <summary>
	/// Removes every list node whose stored chunk pointer equals *_Val_arg, keeping the head node
	/// and the count consistent.
	/// </summary>
	internal unsafe static  void aouj(std.caj* self, RIFF.Chunk** _Val_arg)
	{
		// The value is copied before the walk. The comparison therefore stays valid even if
		// _Val_arg points into a node that gets deleted during the loop.
		RIFF.Chunk* value = *_Val_arg;
		std.caw* head = *(std.caw**)self;
		// Offset 0 of a node is its next link, so the walk starts just after the head and stops on
		// arriving back at it. For an empty list, where head's next is head, the loop body never
		// runs.
		std.caw* node = *(std.caw**)head;
		while (node != head)
		{
			// Every match is removed, not only the first. With nodes A, X, X, B and value X, both
			// X nodes go and the count drops by 2.
			if (*(RIFF.Chunk**)((byte*)node + 8) == value)
			{
				// Offset 4 is the previous link. The predecessor's next link and the successor's
				// previous link are joined around the removed node before it is deleted. For A, X,
				// B: A.next becomes B and B.prev becomes A. node already holds the successor, so
				// the walk continues without reading the freed node.
				std.caw* previous = *(std.caw**)((byte*)node + 4);
				std.caw* removed = node;
				node = *(std.caw**)node;
				*(std.caw**)previous = node;
				*(std.caw**)((byte*)node + 4) = previous;
				delete(removed);
				*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) - 1;
			}
			else
			{
				node = *(std.caw**)node;
			}
		}
	}

	/// <summary>
	/// A null node pointer marks an iterator that refers to no node.
	/// </summary>
	internal unsafe static  std.cac* aouk(std.cac* self)
	{
		*(std.caw**)self = null;
		return self;
	}

	internal unsafe static  RIFF.Chunk** aoul(std.cac* self)
	{
		// Yields the address of the chunk pointer stored 8 bytes into the current node, so callers
		// can read or replace the element in place. A null iterator is not checked here.
		return (RIFF.Chunk**)((byte*)*(std.caw**)self + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static  bool aoun(std.cad* self, std.cad* _Right)
	{
		// Two iterators are equal exactly when they hold the same node address; aouo returns the
		// negation.
		return *(std.caw**)self == *(std.caw**)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static  bool aouo(std.cad* self, std.cad* _Right)
	{
		return (byte)((*(std.caw**)self != *(std.caw**)_Right ? 1 : 0)) != 0;
	}

	/// <summary>
	/// Same zeroing order as aouc, but the head node comes from aozu, whose tree nodes are 20 bytes
	/// with the value at offset 16.
	/// </summary>
	internal unsafe static  std.cal* aoup(std.cal* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozu((std.cbc*)self);
		return self;
	}

	internal unsafe static  std.caf* aout(std.can* self, std.caf* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal unsafe static  std.cak* aouw(std.cak* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozw((std.cbh*)self);
		return self;
	}

	internal unsafe static  RIFF.Chunk** aova(std.caf* self)
	{
		// In a 20-byte tree node the chunk pointer sits at offset 16, after the three links at 0,
		// 4 and 8 and the flag bytes at 12 and 13.
		return (RIFF.Chunk**)((byte*)*(std.cbb**)self + 16);
	}

	internal unsafe static  std.caf* aovb(std.caf* self)
	{
		// Moving to the next node is delegated to aowt, which updates the node pointer stored in
		// self.
		aowt((std.cbj*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static  bool aovc(std.caf* self, std.caf* _Right)
	{
		// True when the two iterators hold different node addresses.
		return (byte)((*(std.cbb**)self != *(std.cbb**)_Right ? 1 : 0)) != 0;
	}

	internal unsafe static  void aovd(std.cap* self)
	{
		// Deletes only the node that offset 0 points to. Nodes reachable from it are not visited.
		delete(*(std.caw**)self);
	}

	internal unsafe static  void aove(std.caq* self)
	{
		delete(*(std.caw**)self);
	}

	internal unsafe static  void aovf(std.car* self)
	{
		delete(*(std.cbg**)self);
	}

	internal unsafe static  void aovg(std.cas* self)
	{
		delete(*(std.cbg**)self);
	}

	internal unsafe static  void aovh(std.cau* self)
	{
		delete(*(std.cbg**)self);
	}

	internal unsafe static  std.cai* aovi(std.caj* self, std.cai* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal unsafe static  void aovk(std.caj* self)
	{
		// Forwards to aowv with no other work.
		aowv(self);
	}

	/// <summary>
	/// The allocator argument is not read; construction proceeds exactly as in aouc.
	/// </summary>
	internal unsafe static  std.cap* aovl(std.cap* self, std.cav* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozi((std.cax*)self, null, null);
		return self;
	}

	internal unsafe static  void aovm(std.cap* self, std.caw* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal unsafe static  std.cav* aovn(std.cav* self)
	{
		return self;
	}

	internal unsafe static  void aovo(std.cax* self)
	{
		delete(*(std.caw**)self);
	}

	/// <summary>
	/// Returns the address of the next link (offset 0) of a list node; aovq returns the previous
	/// link at offset 4.
	/// </summary>
	internal unsafe static  std.caw** aovp(std.caw* _Pnode)
	{
		return (std.caw**)_Pnode;
	}

	internal unsafe static  std.caw** aovq(std.caw* _Pnode)
	{
		return (std.caw**)((byte*)_Pnode + 4);
	}

	/// <summary>
	/// Stores the node pointer only; the list argument is not kept.
	/// </summary>
	internal unsafe static  std.cac* aouk(std.cac* self, std.caw* _Pnode, std.cay* _Plist)
	{
		*(std.caw**)self = _Pnode;
		return self;
	}

	internal unsafe static  std.cad* aovr(std.cad* self)
	{
		*(std.caw**)self = null;
		return self;
	}

	internal unsafe static  std.cae* aovs(std.cad* self, std.cae* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal unsafe static  RIFF.Chunk** aovt(std.cad* self)
	{
		return (RIFF.Chunk**)((byte*)*(std.caw**)self + 8);
	}

	internal unsafe static  std.can* aovw(std.can* self, std.caz* _Parg, std.cav* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozu((std.cbc*)self);
		return self;
	}

	/// <summary>
	/// Erases a whole subtree, node by node, without any relinking. Each pass recurses into the
	/// child at offset 8, steps to the child at offset 0, deletes the current node and continues
	/// from that child.
	/// </summary>
	internal unsafe static  void aovz(std.can* self, std.cbb* _Rootnode)
	{
		std.cbb* node = _Rootnode;
		// The loop stops at the first node whose byte at offset 13 is non-zero, and that node is
		// not deleted. The chain at offset 0 is handled by iteration; only the offset-8 children
		// add recursion depth.
		while (*((sbyte*)node + 13) == 0)
		{
			aovz(self, *(std.cbb**)((byte*)node + 8));
			node = *(std.cbb**)node;
			delete((void*)_Rootnode);
			_Rootnode = node;
		}
	}

	/// <summary>
	/// Returns the address of the head node's offset-0 link, so callers can read or overwrite it.
	/// </summary>
	internal unsafe static  std.cbb** aowa(std.can* self)
	{
		return *(std.cbb***)self;
	}

	internal unsafe static  std.cbb** aowb(std.can* self)
	{
		// Adding 2 to a pointer-to-pointer steps two pointer slots. With four-byte pointers that
		// reaches offset 8, the slot aoxk reads; aowc adds four bytes and reaches offset 4.
		return (std.cbb**)((*(std.cbb***)self) + 2);
	}

	internal unsafe static  std.cbb** aowc(std.can* self)
	{
		return (std.cbb**)((byte*)(*(std.cbb***)self) + 4);
	}

	internal unsafe static  void aowe(std.cbc* self)
	{
		delete(*(std.cbb**)self);
	}

	internal unsafe static  RIFF.Chunk** aowf(std.cbb* _Pnode)
	{
		return (RIFF.Chunk**)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// Zeroes head and count, then takes a 24-byte head node from aozw. _Parg and _Al are not read.
	/// </summary>
	internal unsafe static  std.cao* aowg(std.cao* self, std.bjf* _Parg, std.cbe* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozw((std.cbh*)self);
		return self;
	}

	internal unsafe static  std.cah* aowh(std.cao* self, std.cah* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}

	internal unsafe static  std.cah* aowi(std.cao* self, std.cah* result, uint* _Keyval)
	{
		*(void**)result = aoxp(self, _Keyval);
		return result;
	}

	internal unsafe static  uint* aowl(std.cao* self, std.cbg* _Pnode)
	{
		// The uint at offset 16 is the first field of the node's stored pair; self is not read.
		return (uint*)((byte*)_Pnode + 16);
	}

	internal unsafe static  std.bjf* aowm(std.car* self, std.bjf* result)
	{
		return result;
	}

	internal unsafe static  std.cbe* aown(std.cbe* self)
	{
		return self;
	}

	internal unsafe static  void aowo(std.cbh* self)
	{
		delete(*(std.cbg**)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static  bool aowp(std.cag* self, std.cag* _Right)
	{
		return *(std.cbg**)self == *(std.cbg**)_Right;
	}

	internal unsafe static  std.cbg* aowq(std.cbi* self)
	{
		return *(std.cbg**)self;
	}

	internal unsafe static  std.caf* aowr(std.caf* self, std.cbb* _Pnode, std.cbd* _Plist)
	{
		*(std.cbb**)self = _Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static  bool aows(std.caf* self, std.caf* _Right)
	{
		return *(std.cbb**)self == *(std.cbb**)_Right;
	}

	internal unsafe static  std.cbk* aowu(std.cah* self)
	{
		// Dereferencing yields the pair stored at offset 16 of the node, whose first four bytes
		// are the key.
		return (std.cbk*)((byte*)*(std.cbg**)self + 16);
	}

	/// <summary>
	/// Same initialisation as aouc, applied to this container type directly; the allocator argument
	/// is not read.
	/// </summary>
	internal unsafe static  std.cax* aoww(std.cax* self, std.cav* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozi(self, null, null);
		return self;
	}

	internal unsafe static  void aowx(std.cax* self, std.caw* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal unsafe static  std.cbl* aowy(std.cax* self, std.cbl* result)
	{
		return result;
	}

	internal unsafe static  void aowz(std.cbl* self, std.caw* _Ptr, uint _Count)
	{
		// The whole block is freed no matter what _Count says.
		delete((void*)_Ptr);
	}

	internal unsafe static  RIFF.Chunk** aoxa(std.caw* _Pnode)
	{
		return (RIFF.Chunk**)((byte*)_Pnode + 8);
	}

	internal unsafe static  std.cad* aovr(std.cad* self, std.caw* _Pnode, std.cay* _Plist)
	{
		*(std.caw**)self = _Pnode;
		return self;
	}

	internal unsafe static  std.cae* aoxb(std.cae* self)
	{
		*(std.caw**)self = null;
		return self;
	}

	internal unsafe static  std.cae* aoxb(std.cae* self, std.caw* _Pnode, std.cay* _Plist)
	{
		*(std.caw**)self = _Pnode;
		return self;
	}

	internal unsafe static  std.caq* aoxd(std.caq* self, std.caz* unused, std.cav* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozu((std.cbc*)self);
		return self;
	}

	internal unsafe static  void aoxe(std.cbc* self, std.cbb* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal unsafe static  std.cbm* aoxf(std.cbc* self, std.cbm* result)
	{
		return result;
	}

	internal unsafe static  void aoxg(std.cbm* self, std.cbb* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static  sbyte* aoxh(std.cbb* _Pnode)
	{
		// The byte at offset 13 is the flag that stops aovz's teardown loop.
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal unsafe static  std.cbb** aoxi(std.cbb* _Pnode)
	{
		// Offsets 0, 4 and 8 hold the tree node's three links. aovz treats the ones at 0 and 8 as
		// children.
		return (std.cbb**)_Pnode;
	}

	internal unsafe static  std.cbb** aoxj(std.cbb* _Pnode)
	{
		return (std.cbb**)((byte*)_Pnode + 4);
	}

	internal unsafe static  std.cbb** aoxk(std.cbb* _Pnode)
	{
		return (std.cbb**)((byte*)_Pnode + 8);
	}

	internal unsafe static  uint* aoxq(std.cao* self, std.cbk* _Val)
	{
		// The key is the first field of the pair, so the pair address is reused as the key
		// address.
		return (uint*)_Val;
	}

	internal unsafe static  std.car* aoxr(std.car* self, std.bjf* unused, std.cbe* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozw((std.cbh*)self);
		return self;
	}

	internal unsafe static  void aoxs(std.cbh* self, std.cbg* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal unsafe static  std.cbk* aoxt(std.cbg* _Pnode)
	{
		return (std.cbk*)((byte*)_Pnode + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static  bool aoxv(std.cag* self, std.cag* _Right)
	{
		return (byte)((*(std.cbg**)self != *(std.cbg**)_Right ? 1 : 0)) != 0;
	}

	internal unsafe static  std.cbj* aoxw(std.cbj* self, std.cbb* _Pnode, std.cbd* _Plist)
	{
		*(std.cbb**)self = _Pnode;
		return self;
	}

	internal unsafe static  std.cai* aoxx(std.cai* self, std.caw* _Pnode, std.cay* _Plist)
	{
		*(std.caw**)self = _Pnode;
		return self;
	}

	internal unsafe static  std.cah* aoxy(std.cah* self, std.cbg* _Pnode, std.cbn* _Plist)
	{
		*(std.cbg**)self = _Pnode;
		return self;
	}

	internal unsafe static  std.cbk* aoxz(std.cah* self)
	{
		return (std.cbk*)((byte*)*(std.cbg**)self + 16);
	}

	internal unsafe static  std.cbk* aoya(std.cbk* _Val)
	{
		return _Val;
	}

	internal unsafe static  std.caw* aoyb(std.cax* self)
	{
		return aozi(self, null, null);
	}

	internal unsafe static  std.cbl* aoyc(std.cbl* self)
	{
		return self;
	}

	internal unsafe static  void aoyd(std.cbp* self, std.caw* _Ptr, uint unused)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static  std.cay* aoye(std.cay* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static  RIFF.Chunk** aoyh(std.can* self, std.cbb* _Pnode)
	{
		return (RIFF.Chunk**)((byte*)_Pnode + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static  bool aoyi(std.caz* self, RIFF.Chunk** _Left, RIFF.Chunk** _Right)
	{
		// Reads the first four bytes of each slot as unsigned integers and orders them with <. For
		// a slot holding a chunk pointer, that orders entries by the stored pointer bits.
		return *(uint*)_Left < *(uint*)_Right;
	}

	internal unsafe static  std.caz* aoyj(std.caq* self, std.caz* result)
	{
		return result;
	}

	internal unsafe static  std.cas* aoyk(std.cas* self, std.cav* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozu((std.cbc*)self);
		return self;
	}

	internal unsafe static  std.cbm* aoyl(std.cbm* self)
	{
		return self;
	}

	internal unsafe static  void aoym(std.cbq* self, std.cbb* _Ptr, uint unused)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static  sbyte* aoyn(std.cbb* _Pnode)
	{
		// Offset 12 holds a second flag byte, separate from the one at 13 that ends teardown.
		return (sbyte*)((byte*)_Pnode + 12);
	}

	/// <summary>
	/// Same subtree teardown as aovz, for the 24-byte nodes: it recurses on offset 8, iterates on
	/// offset 0, and stops at a node whose byte 13 is non-zero.
	/// </summary>
	internal unsafe static  void aoyp(std.cao* self, std.cbg* _Rootnode)
	{
		std.cbg* node = _Rootnode;
		while (*((sbyte*)node + 13) == 0)
		{
			aoyp(self, *(std.cbg**)((byte*)node + 8));
			node = *(std.cbg**)node;
			delete((void*)_Rootnode);
			_Rootnode = node;
		}
	}

	internal unsafe static  std.cbg** aoyq(std.cao* self)
	{
		return *(std.cbg***)self;
	}

	internal unsafe static  std.cbg** aoys(std.cao* self)
	{
		return (std.cbg**)((*(std.cbg***)self) + 2);
	}

	internal unsafe static  std.cbg** aoyt(std.cao* self)
	{
		return (std.cbg**)((byte*)(*(std.cbg***)self) + 4);
	}

	internal unsafe static  std.cau* aoyv(std.cau* self, std.cbe* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozw((std.cbh*)self);
		return self;
	}

	internal unsafe static  std.cbr* aoyw(std.cbh* self, std.cbr* result)
	{
		return result;
	}

	internal unsafe static  void aoyx(std.cbr* self, std.cbg* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static  sbyte* aoyy(std.cbg* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal unsafe static  sbyte* aoyz(std.cbg* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal unsafe static  std.cbg** aoza(std.cbg* _Pnode)
	{
		return (std.cbg**)_Pnode;
	}

	internal unsafe static  std.cbg** aozb(std.cbg* _Pnode)
	{
		return (std.cbg**)((byte*)_Pnode + 4);
	}

	internal unsafe static  std.cbg** aozc(std.cbg* _Pnode)
	{
		return (std.cbg**)((byte*)_Pnode + 8);
	}

	internal unsafe static  std.cag* aozf(std.cag* self, std.cbg* _Pnode, std.cbn* _Plist)
	{
		*(std.cbg**)self = _Pnode;
		return self;
	}

	internal unsafe static  std.cbk* aozg(std.cag* self)
	{
		return (std.cbk*)((byte*)*(std.cbg**)self + 16);
	}

	internal unsafe static  std.cag* aoxu(std.cag* self)
	{
		// Moving to the next node is delegated to aozr, which updates the pointer held in self.
		aozr((std.cbi*)self);
		return self;
	}

	internal unsafe static  std.cbb* aozh(std.cbj* self)
	{
		return *(std.cbb**)self;
	}

	internal unsafe static  std.cbp* aozj(std.cbp* self)
	{
		return self;
	}

	internal unsafe static  RIFF.Chunk** aozk(std.can* self, RIFF.Chunk** _Val)
	{
		return _Val;
	}

	internal unsafe static  std.cbc* aozl(std.cbc* self, std.cav* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozu(self);
		return self;
	}

	internal unsafe static  std.cbq* aozm(std.cbq* self)
	{
		return self;
	}

	internal unsafe static  std.cbh* aozn(std.cbh* self, std.cbe* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(void**)self = aozw(self);
		return self;
	}

	internal unsafe static  std.cbr* aozo(std.cbr* self)
	{
		return self;
	}

	internal unsafe static  void aozp(std.cbs* self, std.cbg* _Ptr, uint unused)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static  std.cbi* aozq(std.cbi* self, std.cbg* _Pnode, std.cbn* _Plist)
	{
		*(std.cbg**)self = _Pnode;
		return self;
	}

	/// <summary>
	/// Allocates raw storage for _Count 12-byte list nodes without constructing anything in it.
	/// </summary>
	internal unsafe static  std.caw* aozs(std.cbl* self, uint _Count)
	{
		void* memory = null;
		// A zero count allocates nothing and returns null without signalling any error.
		if (_Count != 0)
		{
			// 357913941 is the largest count whose byte size fits in 32 bits: 357913941 × 12 =
			// 4,294,967,292, while one more would exceed 4,294,967,295. Oversized counts and
			// failed allocations both call ayta and return null.
			if (_Count > 357913941u || (memory = @new(_Count * 12u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.caw*)memory;
	}

	internal unsafe static  RIFF.Chunk** aozt(RIFF.Chunk** _Val)
	{
		return _Val;
	}

	internal unsafe static  std.cbd* aozv(std.cbd* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static  std.cbs* aozx(std.cbs* self)
	{
		return self;
	}

	internal unsafe static  std.cbn* aozy(std.cbn* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static  std.caw* aozz(std.cbp* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count > 357913941u || (memory = @new(_Count * 12u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.caw*)memory;
	}

	internal unsafe static  std.cbb* apaa(std.cbm* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			// For 20-byte nodes: 214748364 × 20 = 4,294,967,280 fits in 32 bits, and 214748365 ×
			// 20 would not.
			if (_Count > 214748364u || (memory = @new(_Count * 20u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.cbb*)memory;
	}

	internal unsafe static  std.cbg* apab(std.cbr* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			// For 24-byte nodes: 178956970 × 24 = 4,294,967,280 fits in 32 bits, and 178956971 ×
			// 24 would not.
			if (_Count > 178956970u || (memory = @new(_Count * 24u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.cbg*)memory;
	}

	internal unsafe static  std.cbb* apac(std.cbq* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count > 214748364u || (memory = @new(_Count * 20u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.cbb*)memory;
	}

	internal unsafe static  std.cbg* apad(std.cbs* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count > 178956970u || (memory = @new(_Count * 24u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.cbg*)memory;
	}

	internal unsafe static  uint* apao(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Fills an 8-byte pair: the uint key at offset 0 and the chunk pointer at offset 4, both
	/// copied from the values passed in.
	/// </summary>
	internal unsafe static  std.cbu* apap(std.cbu* self, uint* _Val1, RIFF.Chunk** _Val2, void** unused)
	{
		*(uint*)self = *_Val1;
		*(RIFF.Chunk**)((byte*)self + 4) = *_Val2;
		return self;
	}

	internal unsafe static  std.cah* apaq(std.cao* self, std.cah* result, std.cag _Where, std.cbu* _Val)
	{
		// apcs creates a node holding the pair. The node, its value at offset 16 and _Where are
		// then passed to apct, which fills result.
		std.cbg* p = apcs((std.cau*)self, _Val);
		apct(self, result, _Where, (std.cbk*)((byte*)p + 16), p);
		return result;
	}

	internal unsafe static  std.cbu* apar(std.cbu* self, uint* _Val1, RIFF.Chunk** _Val2, void** unused)
	{
		*(uint*)self = *_Val1;
		*(RIFF.Chunk**)((byte*)self + 4) = *_Val2;
		return self;
	}

	internal unsafe static  std.caw** apau(std.caw** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Performs no work on either argument; the slots hold plain pointers.
	/// </summary>
	internal unsafe static  void apav(std.cbl* self, std.caw** _Ptr)
	{
	}

	internal unsafe static  RIFF.Chunk** apaw(RIFF.Chunk** _Val)
	{
		return _Val;
	}

	internal unsafe static  void apax(std.cbl* self, RIFF.Chunk** _Ptr)
	{
	}

	internal unsafe static  void apaz(std.cbm* self, RIFF.Chunk** _Ptr)
	{
	}

	internal unsafe static  std.cbb** apbb(std.cbb** _Val)
	{
		return _Val;
	}

	internal unsafe static  void apbc(std.cbm* self, std.cbb** _Ptr)
	{
	}

	internal unsafe static  std.cbk* apbd(std.cbk* _Val)
	{
		return _Val;
	}

	internal unsafe static  void apbe(std.cbr* self, std.cbk* _Ptr)
	{
	}

	internal unsafe static  uint* apbg(std.cbk* _Val)
	{
		return (uint*)_Val;
	}

	internal unsafe static  std.cbg** apbh(std.cbg** _Val)
	{
		return _Val;
	}

	internal unsafe static  void apbi(std.cbr* self, std.cbg** _Ptr)
	{
	}

	/// <summary>
	/// When _Ptr is non-null, copies the node pointer from _V0 into the slot. The flag is set only
	/// after that step, so the finally block deletes _Ptr only if the copy did not complete.
	/// </summary>
	internal unsafe static  void apbj(std.cbl* self, std.caw** _Ptr, std.caw** _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static  void apbk(std.cbm* self, std.cbb** _Ptr, std.cbb** _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static  void apbl(std.cbr* self, std.cbg** _Ptr, std.cbg** _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Same 12-byte limit and failure path as aozs, with no allocator object involved.
	/// </summary>
	internal unsafe static  std.caw* apbm(uint _Count, std.caw* unused)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count > 357913941u || (memory = @new(_Count * 12u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.caw*)memory;
	}

	internal unsafe static  std.cbb* apbn(uint _Count, std.cbb* unused)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count > 214748364u || (memory = @new(_Count * 20u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.cbb*)memory;
	}

	internal unsafe static  std.cbg* apbo(uint _Count, std.cbg* unused)
	{
		void* memory = null;
		if (_Count != 0)
		{
			if (_Count > 178956970u || (memory = @new(_Count * 24u)) == null)
			{
				ayta();
				return null;
			}
		}
		return (std.cbg*)memory;
	}

	internal unsafe static  void apbs(std.cbw* self)
	{
		// The member at offset 104 goes to apby first and then to aytp, in that order, on the same
		// address.
		std.cbw* member = (std.cbw*)((byte*)self + 104);
		apby(member);
		aytp((std.dp*)member);
	}

	internal unsafe static  std.caw* apbu(std.cae* self)
	{
		return *(std.caw**)self;
	}

	internal unsafe static  void apbv(std.can* self, std._Nil nil)
	{
	}

	internal unsafe static  std.caf* apbw(std.caf* self)
	{
		apcc((std.cbj*)self);
		return self;
	}

	internal unsafe static  uint apcb(std.caj* self)
	{
		// Reports the same 357913941-element limit that the 12-byte node allocators enforce.
		return 357913941;
	}

	internal unsafe static  uint apcd(std.cbl* self)
	{
		return 357913941;
	}

	internal unsafe static  uint apce(std.cbp* _Al)
	{
		return 357913941;
	}

	internal unsafe static  uint apcf(std.cbp* self)
	{
		return 357913941;
	}

	internal unsafe static  RIFF.Chunk** apcl(RIFF.Chunk** _Arg)
	{
		return _Arg;
	}

	internal unsafe static  std.caf* apcn(std.caf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static  std.bidirectional_iterator_tag* apco(std.bidirectional_iterator_tag* self, std.caf* iterator)
	{
		// Returns self unchanged; the iterator argument is not read.
		return self;
	}

	internal unsafe static  RIFF.Chunk** apcq(RIFF.Chunk** _Arg)
	{
		return _Arg;
	}

	internal unsafe static  std.cbu* apcr(std.cbu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static  std.cah* apcu(std.cah* _Arg)
	{
		return _Arg;
	}

	internal unsafe static  std.bidirectional_iterator_tag* apcv(std.bidirectional_iterator_tag* self, std.cah* iterator)
	{
		return self;
	}

	internal unsafe static  void apcx(std.cbp* _Al, std.caw** _Ptr)
	{
	}

	internal unsafe static  void apcy(std.cbp* _Al, RIFF.Chunk** _Ptr)
	{
	}

	internal unsafe static  void apdb(std.cbq* _Al, RIFF.Chunk** _Ptr)
	{
	}

	internal unsafe static  std.caf* apdc(std.caf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static  void apdd(std.cbq* _Al, std.cbb** _Ptr)
	{
	}

	internal unsafe static  void apde(std.cbs* _Al, std.cbk* _Ptr)
	{
	}

	internal unsafe static  std.cah* apdf(std.cah* _Arg)
	{
		return _Arg;
	}

	internal unsafe static  void apdg(std.cbs* _Al, std.cbg** _Ptr)
	{
	}

	internal unsafe static  std.caw** apdh(std.caw** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guarded pointer copy as apbj: the slot receives *_V0 when non-null, and the finally
	/// block deletes _Ptr only if the flag was never set.
	/// </summary>
	internal unsafe static  void apdi(std.cbp* _Al, std.caw** _Ptr, std.caw** _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static  std.cbb** apdj(std.cbb** _Arg)
	{
		return _Arg;
	}

	internal unsafe static  void apdk(std.cbq* _Al, std.cbb** _Ptr, std.cbb** _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static  std.cbg** apdl(std.cbg** _Arg)
	{
		return _Arg;
	}

	internal unsafe static  void apdm(std.cbs* _Al, std.cbg** _Ptr, std.cbg** _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static  std.cai* apdo(std.cac* self, std.cai* result)
	{
		*(void**)result = *(void**)self;
		return result;
	}
}
