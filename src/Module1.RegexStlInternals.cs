/*
 * Low-level helpers that work on raw 32-bit memory layouts for the regex engine's container and
 * iterator types. They cover count-checked allocation of 56-byte elements, iterator steps that
 * move a stored address, copy, fill and compare loops over 12-byte records, accessors that read
 * fixed offsets inside tree-like nodes, pointer swaps, and many identity or no-op functions that
 * only return their argument or nothing. Pointers are stored and read as 32-bit ints throughout,
 * so every offset and cast here assumes 4-byte addresses. None of the helpers keeps state of its
 * own, so the only ordering rule is whatever the caller's structures need.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The body is empty, so the range is left as it is and nothing is written to self.
	/// </summary>
	internal unsafe static void ajcu(std.bgx* self, int* _First, int* _Last)
	{
	}

	/// <summary>
	/// Returns the caller's result buffer without writing to it, so its contents are whatever the
	/// caller put there.
	/// </summary>
	internal unsafe static std.bhl* ajcv(std.bhk* self, std.bhl* result)
	{
		return result;
	}

	internal unsafe static void ajcw(std.bhl* self, int* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static boost.re_detail.ana* ajcx(std.anb* self, uint _Count)
	{
		void* block = null;
		// The limit test runs before the multiplication, and the short-circuit means @new is never
		// called with a wrapped size.
		if (_Count == 0 || (76695844u >= _Count && (block = @new(_Count * 56u)) != null))
		{
			return (boost.re_detail.ana*)block;
		}
		ayta();
		return null;
	}

	/// <summary>
	/// Reports the same element limit that ajcx checks, so a caller can reject an oversized request
	/// before it reaches the allocator.
	/// </summary>
	internal unsafe static uint ajcy(std.anb* _Al)
	{
		return 76695844u;
	}

	internal unsafe static boost.re_detail.azu* ajcz(std.azv* self, uint _Count)
	{
		void* block = null;
		if (_Count == 0 || (76695844u >= _Count && (block = @new(_Count * 56u)) != null))
		{
			return (boost.re_detail.azu*)block;
		}
		ayta();
		return null;
	}

	internal unsafe static uint ajda(std.azv* _Al)
	{
		return 76695844u;
	}

	/// <summary>
	/// Moves the address in the iterator's first word by _Off whole 56-byte elements. For example,
	/// _Off = -2 moves it back 112 bytes. self is returned so calls can be chained.
	/// </summary>
	internal unsafe static std.bgy* ajdb(std.bgy* self, int _Off)
	{
		*(int*)self += _Off * 56;
		return self;
	}

	/// <summary>
	/// Points the iterator at _Parg by storing the address as a 32-bit int. _Pvector is not read.
	/// </summary>
	internal unsafe static std.bhc* ajdc(std.bhc* self, boost.re_detail.ana* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static std.bgz* ajdd(std.bgz* self, int _Off)
	{
		*(int*)self += _Off * 56;
		return self;
	}

	internal unsafe static std.bhd* ajde(std.bhd* self, boost.re_detail.azu* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Initialises self through ajgk, passing the value alpe returns, and gives self back.
	/// </summary>
	internal unsafe static boost.ams* ajdf(boost.ams* self)
	{
		ajgk((boost.bah*)self, alpe());
		return self;
	}

	/// <summary>
	/// Frees _Ptr with one delete. The count is not used.
	/// </summary>
	internal unsafe static void ajdg(std.bhf* self, std.bgh* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.bhh* ajdh(std.bhh* self)
	{
		return self;
	}

	/// <summary>
	/// Zeroes the three 32-bit words at offsets 0, 4 and 8.
	/// </summary>
	internal unsafe static std.bho* ajdi(std.bho* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static void ajdj(std.bhp* self, int* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.bhl* ajdk(std.bhl* self)
	{
		return self;
	}

	internal unsafe static uint ajdl(std.anb* self)
	{
		return 76695844u;
	}

	internal unsafe static uint ajdm(std.azv* self)
	{
		return 76695844u;
	}

	internal unsafe static std.bhc* ajdn(std.bhc* self, int _Off)
	{
		*(int*)self += _Off * 56;
		return self;
	}

	internal unsafe static std.bhd* ajdo(std.bhd* self, int _Off)
	{
		*(int*)self += _Off * 56;
		return self;
	}

	internal unsafe static std.bhp* ajdp(std.bhp* self)
	{
		return self;
	}

	internal unsafe static int* ajdq(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Compares the pointed-to values as unsigned and returns the pointer to the smaller one, with
	/// _Left winning ties. For example, left 5 and right 3 gives _Right. Because the comparison is
	/// unsigned, 0xFFFFFFFF counts as the largest value.
	/// </summary>
	internal unsafe static uint* ajdx(uint* _Left, uint* _Right)
	{
		if ((uint)(*(int*)_Right) >= (uint)(*(int*)_Left))
		{
			return _Left;
		}
		return _Right;
	}

	/// <summary>
	/// Advances the char pointer stored at _Where by _Off bytes, done through a 32-bit int write.
	/// </summary>
	internal unsafe static void ajdy(sbyte** _Where, uint _Off)
	{
		*(int*)_Where += (int)_Off;
	}

	internal unsafe static void ajdz(boost.re_detail.bgk* p)
	{
	}

	internal unsafe static void ajea(boost.re_detail.saved_state* p)
	{
	}

	internal unsafe static void ajeb(boost.re_detail.bgl* p)
	{
	}

	internal unsafe static void ajec(boost.re_detail.bgm* p)
	{
	}

	internal unsafe static void ajee(boost.re_detail.saved_extra_block* p)
	{
	}

	/// <summary>
	/// Forwards the teardown to ajhj without freeing the memory. ajhd does the same and can also
	/// free it.
	/// </summary>
	internal unsafe static void ajef(boost.re_detail.bgo* _Ptr)
	{
		ajhj(_Ptr);
	}

	internal unsafe static void ajeg(boost.re_detail.bgn* p)
	{
	}

	internal unsafe static void ajei(std.bm* _Where, uint _Off)
	{
		*(int*)_Where += (int)_Off;
	}

	internal unsafe static void ajej(std.bm* _Where, int _Off)
	{
		*(int*)_Where += _Off;
	}

	internal unsafe static void ajek(boost.re_detail.bgq* p)
	{
	}

	internal unsafe static void ajel(boost.re_detail.bgr* p)
	{
	}

	internal unsafe static void ajem(boost.re_detail.bgs* p)
	{
	}

	/// <summary>
	/// Forwards to ajhl without freeing. ajhf adds the optional free.
	/// </summary>
	internal unsafe static void ajeo(boost.re_detail.bgu* _Ptr)
	{
		ajhl(_Ptr);
	}

	internal unsafe static void ajep(boost.re_detail.bgt* p)
	{
	}

	internal unsafe static sbyte** ajeq(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static void ajer()
	{
	}

	internal unsafe static boost.alx* ajes(boost.alx* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** ajet(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.alv* ajeu(boost.alv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* ajev(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Fills [_First, _Last) with copies of *_Val, one 12-byte record at a time. Each record copies
	/// an int at offset 0, an int at offset 4 and a byte at offset 8; bytes 9 to 11 are not
	/// written. The loop stops only on exact equality, so _Last must be reachable from _First in
	/// 12-byte steps.
	/// </summary>
	internal unsafe static void ajey(boost.alv* _First, boost.alv* _Last, boost.alv* _Val)
	{
		if (_First != _Last)
		{
			// The addresses of _Val's fields are worked out once, outside the loop.
			byte* ptr = (byte*)_Val + 4;
			byte* ptr2 = (byte*)_Val + 8;
			do
			{
				*(int*)_First = *(int*)_Val;
				*(int*)((byte*)_First + 4) = *(int*)ptr;
				*((byte*)_First + 8) = *ptr2;
				_First = (boost.alv*)((byte*)_First + 12);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static std.bm* ajez(std.bm* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.azb* ajfa(boost.azb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.re_detail.amz** ajfe(boost.re_detail.amz** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Supplies the iterator tag and hands all the work to ajjm.
	/// </summary>
	internal unsafe static boost.alv* ajff(std.bey _First, std.bey _Last, boost.alv* _Dest, std.aml* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return ajjm(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Always returns true, so any two allocators of this type count as equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajfg(std.aml* _Left, std.aml* _Right)
	{
		return true;
	}

	/// <summary>
	/// Copies 12-byte records front to back and returns the end of the destination. An empty range
	/// returns _Dest unchanged. Because the copy runs forward, a destination that starts inside the
	/// source range would read records that were already overwritten.
	/// </summary>
	internal unsafe static boost.alv* aiww(boost.alv* _First, boost.alv* _Last, boost.alv* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				*(int*)_Dest = *(int*)_First;
				*(int*)((byte*)_Dest + 4) = *(int*)((byte*)_First + 4);
				*((byte*)_Dest + 8) = *((byte*)_First + 8);
				_Dest = (boost.alv*)((byte*)_Dest + 12);
				_First = (boost.alv*)((byte*)_First + 12);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Supplies the tag and forwards to ajjo.
	/// </summary>
	internal unsafe static boost.alv* ajfh(boost.alv* _First, boost.alv* _Last, boost.alv* _Dest, std.aml* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return ajjo(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Same forward 12-byte record copy as aiww, returning the address just past the last record
	/// written.
	/// </summary>
	internal unsafe static boost.alv* aiwy(boost.alv* _First, boost.alv* _Last, boost.alv* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				*(int*)_Dest = *(int*)_First;
				*(int*)((byte*)_Dest + 4) = *(int*)((byte*)_First + 4);
				*((byte*)_Dest + 8) = *((byte*)_First + 8);
				_Dest = (boost.alv*)((byte*)_Dest + 12);
				_First = (boost.alv*)((byte*)_First + 12);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	internal unsafe static sbyte** ajfi(sbyte** _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajfj(std.azh* _Left, std.azh* _Right)
	{
		return true;
	}

	/// <summary>
	/// Supplies the tag and forwards to ajjr for azb records.
	/// </summary>
	internal unsafe static boost.azb* ajfk(boost.azb* _First, boost.azb* _Last, boost.azb* _Dest, std.azh* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return ajjr(_First, _Last, _Dest, _Al, tag);
	}

	internal unsafe static std.bm* ajfl(std.bm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Only produces the tag value that picks an overload. The pointers are not read.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag ajfo(boost.re_detail.named_subexpressions.name* first, boost.re_detail.named_subexpressions.name* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Does nothing for each element, so destroying a range of names writes no memory.
	/// </summary>
	internal unsafe static void aixg(boost.re_detail.named_subexpressions.name* _First, boost.re_detail.named_subexpressions.name* _Last, std.amf* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static boost.re_detail.named_subexpressions** ajfp(boost.re_detail.named_subexpressions** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to ajju with a zero argument and the tag.
	/// </summary>
	internal unsafe static boost.alv* ajfq(boost.alv* _First, boost.alv* _Last, boost.alv* _Dest, std.aml* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return ajju(_First, _Last, _Dest, _Al, 0, tag);
	}

	internal unsafe static boost.alv* ajfr(boost.alv* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Copies backward. _Last and _Dest are both ends of ranges and are stepped down 12 bytes
	/// before each record is copied, and the start of the destination is returned. For example,
	/// with two records and _Dest = _Last + 12, each record moves up one slot, and the
	/// back-to-front order keeps the upper record from being overwritten before it is read.
	/// </summary>
	internal unsafe static boost.alv* aixm(boost.alv* _First, boost.alv* _Last, boost.alv* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (boost.alv*)((byte*)_Last - 12);
				_Dest = (boost.alv*)((byte*)_Dest - 12);
				*(int*)_Dest = *(int*)_Last;
				*(int*)((byte*)_Dest + 4) = *(int*)((byte*)_Last + 4);
				*((byte*)_Dest + 8) = *((byte*)_Last + 8);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Forwards to ajjv with a zero argument and the tag.
	/// </summary>
	internal unsafe static boost.azb* ajfs(boost.azb* _First, boost.azb* _Last, boost.azb* _Dest, std.azh* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return ajjv(_First, _Last, _Dest, _Al, 0, tag);
	}

	internal unsafe static boost.azb* ajft(boost.azb* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Returns null whatever value is passed in.
	/// </summary>
	internal unsafe static boost.alv* ajfu(boost.alv* value)
	{
		return null;
	}

	internal unsafe static boost.azb* ajfw(boost.azb* value)
	{
		return null;
	}

	/// <summary>
	/// Swaps the two pointers through a temporary. The pointed-to records are not touched.
	/// </summary>
	internal unsafe static void ajfy(boost.alv** _Left, boost.alv** _Right)
	{
		boost.alv* val = *_Left;
		*_Left = *_Right;
		*_Right = val;
	}

	internal unsafe static std.ama* ajfz(std.ama* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.re_detail.ana* ajga(boost.re_detail.ana* _Val)
	{
		return _Val;
	}

	internal unsafe static boost.re_detail.ana* ajgb(boost.re_detail.ana* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ajgd(boost.azb** _Left, boost.azb** _Right)
	{
		boost.azb* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal unsafe static std.azc* ajge(std.azc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.re_detail.azu* ajgf(boost.re_detail.azu* _Val)
	{
		return _Val;
	}

	internal unsafe static boost.re_detail.azu* ajgg(boost.re_detail.azu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ama* ajgl(std.ama* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.azc* ajgp(std.azc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ajgu(boost.re_detail.bai** _Left, boost.re_detail.bai** _Right)
	{
		boost.re_detail.bai* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal unsafe static void ajgv(std.bgh* _First, std.bgh* _Last, std.bhh* _Al)
	{
	}

	internal unsafe static void ajgw(int* _First, int* _Last, std.bhl* _Al)
	{
	}

	/// <summary>
	/// Same allocation as ajcx. hint is not used.
	/// </summary>
	internal unsafe static boost.re_detail.ana* ajgx(uint _Count, boost.re_detail.ana* hint)
	{
		void* block = null;
		if (_Count == 0 || (76695844u >= _Count && (block = @new(_Count * 56u)) != null))
		{
			return (boost.re_detail.ana*)block;
		}
		ayta();
		return null;
	}

	/// <summary>
	/// Same allocation as ajcz. hint is not used.
	/// </summary>
	internal unsafe static boost.re_detail.azu* ajgy(uint _Count, boost.re_detail.azu* hint)
	{
		void* block = null;
		if (_Count == 0 || (76695844u >= _Count && (block = @new(_Count * 56u)) != null))
		{
			return (boost.re_detail.azu*)block;
		}
		ayta();
		return null;
	}

	/// <summary>
	/// Runs ajhj on self, then frees self only when bit 0 of flags is set. For example, flags 1
	/// frees and flags 0 does not. The original address is returned either way.
	/// </summary>
	internal unsafe static void* ajhd(boost.re_detail.bgo* self, uint flags)
	{
		ajhj(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Same pattern as ajhd, using ajhl for teardown and bit 0 of flags to decide on the free.
	/// </summary>
	internal unsafe static void* ajhf(boost.re_detail.bgu* self, uint flags)
	{
		ajhl(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Zeroes the words at offsets 0 and 4, which ajky then reads as a count of 0 and ajlk reads as
	/// empty, and also zeroes the word at offset 8.
	/// </summary>
	internal unsafe static std.bgx* ajhp(std.bgx* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Reads the pointer stored in the first word of self.
	/// </summary>
	internal unsafe static boost.alv* ajhq(std.bez* self)
	{
		return *(boost.alv**)self;
	}

	internal unsafe static boost.azb* ajhr(std.bfa* self)
	{
		return *(boost.azb**)self;
	}

	/// <summary>
	/// Zeroes three words. allocator is not read.
	/// </summary>
	internal unsafe static std.bhk* ajib(std.bhk* self, std.bhp* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Copies self's first word into result, giving an iterator built from that word.
	/// </summary>
	internal unsafe static std.bga* ajid(std.bhs* self, std.bga* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// True when the word at offset 4 is zero. ajij returns that same word, so this is the same
	/// test as ajij(self) == 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajie(std.bhs* self)
	{
		return *(int*)((byte*)self + 4) == 0;
	}

	internal unsafe static std.bht* ajig(std.bht* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Follows the node address held in the iterator and returns the address 16 bytes into that
	/// node, where ajiu and ajil also place the value.
	/// </summary>
	internal unsafe static std.bhu* ajih(std.bga* self)
	{
		return (std.bhu*)(*(byte**)self + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajii(std.bga* _Left, std.bga* _Right)
	{
		// Two iterators are equal only when their stored node addresses are the same.
		return *(int*)_Left == *(int*)_Right;
	}

	internal unsafe static uint ajij(std.bhs* self)
	{
		return (uint)(*(int*)((byte*)self + 4));
	}

	/// <summary>
	/// Builds an iterator around whatever node ajis finds for _Keyval.
	/// </summary>
	internal unsafe static std.bga* ajik(std.bhs* self, std.bga* result, int* _Keyval)
	{
		*(int*)result = (int)ajis(self, _Keyval);
		return result;
	}

	internal unsafe static int* ajil(std.bhs* self, std.bhv* _Pnode)
	{
		return (int*)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// A plain signed less-than on the two ints. For example, -1 &lt; 2 is true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajim(std.bhw* self, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static std.bhw* ajin(std.bhx* self, std.bhw* result)
	{
		return result;
	}

	/// <summary>
	/// Stores _Pnode as the iterator's address. _Plist is not read.
	/// </summary>
	internal unsafe static std.bga* ajio(std.bga* self, std.bhv* _Pnode, std.bhy* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal unsafe static std.bhu* ajip(std.bga* self)
	{
		return (std.bhu*)(*(byte**)self + 16);
	}

	internal unsafe static std.bhv* ajiq(std.bhz* self)
	{
		return *(std.bhv**)self;
	}

	internal unsafe static std.bhu* ajir(std.bhu* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Gives back the value address as an int pointer and does no arithmetic on it.
	/// </summary>
	internal unsafe static int* ajit(std.bhs* self, std.bhu* _Val)
	{
		return (int*)_Val;
	}

	internal unsafe static std.bhu* ajiu(std.bhv* _Pnode)
	{
		return (std.bhu*)((byte*)_Pnode + 16);
	}

	internal unsafe static std.bhz* ajiv(std.bhz* self, std.bhv* _Pnode, std.bhy* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Reads the node pointer held in self's first word and returns the address of that node's word
	/// at offset 4, the same field ajja gives for any node.
	/// </summary>
	internal unsafe static std.bhv** ajiw(std.bhs* self)
	{
		return (std.bhv**)(*(byte**)self + 4);
	}

	/// <summary>
	/// Returns the address of the single byte at offset 13 of a node.
	/// </summary>
	internal unsafe static sbyte* ajix(std.bhv* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	/// <summary>
	/// Node link at offset 0. ajja and ajiz give the links at offsets 4 and 8.
	/// </summary>
	internal unsafe static std.bhv** ajiy(std.bhv* _Pnode)
	{
		return (std.bhv**)_Pnode;
	}

	internal unsafe static std.bhv** ajiz(std.bhv* _Pnode)
	{
		return (std.bhv**)((byte*)_Pnode + 8);
	}

	internal unsafe static std.bhv** ajja(std.bhv* _Pnode)
	{
		return (std.bhv**)((byte*)_Pnode + 4);
	}

	/// <summary>
	/// Skips past the next zero byte and returns the address after it. From the 'a' in "ab\0c" it
	/// returns the address of 'c'. If p already points at a zero byte, p + 1 is returned.
	/// </summary>
	internal unsafe static sbyte* ajje(sbyte* p)
	{
		if (*p != 0)
		{
			do
			{
				p++;
			}
			while (*p != 0);
		}
		return p + 1;
	}

	/// <summary>
	/// The tag only picks this overload. The stored address moves forward by _Off bytes.
	/// </summary>
	internal unsafe static void ajjg(sbyte** _Where, uint _Off, std.random_access_iterator_tag tag)
	{
		*(int*)_Where += (int)_Off;
	}

	internal unsafe static void ajjh(std.bm* _Where, uint _Off, std.random_access_iterator_tag tag)
	{
		*(int*)_Where += (int)_Off;
	}

	/// <summary>
	/// The signed form of the step, so a negative _Off moves the stored address backward.
	/// </summary>
	internal unsafe static void ajji(std.bm* _Where, int _Off, std.random_access_iterator_tag tag)
	{
		*(int*)_Where += _Off;
	}

	/// <summary>
	/// Compares two ranges of 12-byte records pair by pair through ajll and returns false at the
	/// first pair where it is nonzero. The distance between the two ranges is worked out once, so
	/// the second range is reached by that fixed offset. An empty first range returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajjj(boost.alv* _First1, boost.alv* _Last1, boost.alv* _First2)
	{
		if (_First1 != _Last1)
		{
			int offset = (int)((byte*)_First2 - (byte*)_First1);
			do
			{
				if (ajll(_First1, (boost.alv*)((byte*)_First1 + offset)) != 0)
				{
					return false;
				}
				_First1 = (boost.alv*)((byte*)_First1 + 12);
			}
			while (_First1 != _Last1);
		}
		return true;
	}

	/// <summary>
	/// Same pairwise comparison for azb records, using ajlm and 12-byte steps.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajjk(boost.azb* _First1, boost.azb* _Last1, boost.azb* _First2)
	{
		if (_First1 != _Last1)
		{
			int offset = (int)((byte*)_First2 - (byte*)_First1);
			do
			{
				if (ajlm(_First1, (boost.azb*)((byte*)_First1 + offset)) != 0)
				{
					return false;
				}
				_First1 = (boost.azb*)((byte*)_First1 + 12);
			}
			while (_First1 != _Last1);
		}
		return true;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag ajjl(std.bey* first, boost.alv** last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Always returns true, whatever the arguments.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajjn(std.alt* left, std.alt* right)
	{
		return true;
	}

	internal unsafe static boost.alv* ajjp(boost.alv* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajjq(std.azf* left, std.azf* right)
	{
		return true;
	}

	internal unsafe static boost.azb* ajjs(boost.azb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ajjt(std.amf* allocator, boost.re_detail.named_subexpressions.name* _Ptr)
	{
	}

	internal unsafe static void ajjx(boost.alv** _Left, boost.alv** _Right)
	{
		boost.alv* val = *_Left;
		*_Left = *_Right;
		*_Right = val;
	}

	internal unsafe static void ajjz(boost.azb** _Left, boost.azb** _Right)
	{
		boost.azb* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Forwards to ajng with a zero argument and the tag.
	/// </summary>
	internal unsafe static boost.re_detail.ana* ajkl(boost.re_detail.ana* _First, boost.re_detail.ana* _Last, boost.re_detail.ana* _Dest, std.ane* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return ajng(_First, _Last, _Dest, _Al, 0, tag);
	}

	internal unsafe static boost.re_detail.azu* ajkn(boost.re_detail.azu* _First, boost.re_detail.azu* _Last, boost.re_detail.azu* _Dest, std.azx* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return ajnk(_First, _Last, _Dest, _Al, 0, tag);
	}

	internal unsafe static boost.re_detail.bai** ajkp(boost.re_detail.bai** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag ajkq(std.bgh* first, std.bgh* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// The tagged overload of ajgv. Like the untagged one, it does nothing to the range.
	/// </summary>
	internal unsafe static void ajgv(std.bgh* _First, std.bgh* _Last, std.bhh* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static std._Scalar_ptr_iterator_tag ajkr(int* first, int* last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void ajgw(int* _First, int* _Last, std.bhl* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static std.bhu* ajkt(std.bhu* _Val)
	{
		return _Val;
	}

	internal unsafe static int* ajku(std.bhu* _Val)
	{
		return (int*)_Val;
	}

	/// <summary>
	/// Passes self's first word to ajln together with the [p1, p2) bounds and returns its result.
	/// </summary>
	internal unsafe static uint ajkw(boost.ams* self, sbyte* p1, sbyte* p2)
	{
		return ajln(*(int*)self, p1, p2);
	}

	/// <summary>
	/// Hands the resize-and-fill request straight to ajli.
	/// </summary>
	internal unsafe static void ajkx(std.auj* self, uint _Count, bool* _Val)
	{
		ajli(self, _Count, _Val);
	}

	/// <summary>
	/// Counts the 4-byte entries between the start word and the end word. For example, a start of
	/// 0x1000 and an end of 0x100C gives 12 &gt;&gt; 2 = 3.
	/// </summary>
	internal unsafe static uint ajky(std.bgx* self)
	{
		return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Removes the last int entry by moving the end word back 4 bytes. When start equals end the
	/// container is empty and nothing changes, so the end never moves before the start.
	/// </summary>
	internal unsafe static void ajla(std.bgx* self)
	{
		uint num = (uint)(*(int*)((byte*)self + 4));
		if (*(int*)self != (int)num)
		{
			*(int*)((byte*)self + 4) = (int)(num - 4);
		}
	}

	/// <summary>
	/// Equal only when ajll returns zero for the pair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajlb(boost.alv* self, boost.alv* that)
	{
		return ajll(self, that) == 0;
	}

	/// <summary>
	/// Equal only when ajlm returns zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajlc(boost.azb* self, boost.azb* that)
	{
		return ajlm(self, that) == 0;
	}

	internal unsafe static boost.alv* ajld(std.bey* self)
	{
		return *(boost.alv**)self;
	}

	internal unsafe static boost.azb* ajle(std.ayu* self)
	{
		return *(boost.azb**)self;
	}

	/// <summary>
	/// Builds an iterator from the end word at offset 4, so it points one past the last entry.
	/// </summary>
	internal unsafe static std.bid* ajlj(std.bgx* self, std.bid* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ajlk(std.bgx* self)
	{
		return *(int*)self == *(int*)((byte*)self + 4);
	}

	internal unsafe static int ajlg(boost.re_detail.bgw* self, void* addr, void* @base)
	{
		return (int)((byte*)addr - (byte*)@base);
	}

	internal unsafe static boost.re_detail.re_syntax_base* ajlh(boost.re_detail.bgw* self, int off, void* @base)
	{
		return (boost.re_detail.re_syntax_base*)((byte*)@base + off);
	}

	internal unsafe static int* ajlo(std.bid* self)
	{
		return *(int**)self;
	}

	internal unsafe static std.bid* ajlq(std.bid* self, int* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Moves the iterator back _Off ints, which is 4 * _Off bytes. For example, _Off = 2 subtracts
	/// 8.
	/// </summary>
	internal unsafe static std.bid* ajlr(std.bid* self, int _Off)
	{
		*(int*)self = *(int*)self - _Off * 4;
		return self;
	}

	internal unsafe static int* ajls(std.bie* self)
	{
		return *(int**)self;
	}

	/// <summary>
	/// Moves forward _Off ints. _Off &lt;&lt; 2 is 4 * _Off bytes, so _Off = 3 adds 12.
	/// </summary>
	internal unsafe static std.bid* ajlt(std.bid* self, int _Off)
	{
		*(int*)self = *(int*)self + (_Off << 2);
		return self;
	}

	internal unsafe static std.bie* ajlu(std.bie* self, int* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Same forward 4-byte step as ajlt, on the other iterator type.
	/// </summary>
	internal unsafe static std.bie* ajlv(std.bie* self, int _Off)
	{
		*(int*)self = *(int*)self + (_Off << 2);
		return self;
	}

	/// <summary>
	/// Returns self without reading target.
	/// </summary>
	internal unsafe static boost.detail.sp_any_pointer* ajlx(boost.detail.sp_any_pointer* self, boost.alw* target)
	{
		return self;
	}

	internal unsafe static boost.detail.sp_any_pointer* ajly(boost.detail.sp_any_pointer* self, boost.re_detail.amz* target)
	{
		return self;
	}

	internal unsafe static void ajmb(std.aly* _Al, boost.re_detail.named_subexpressions.name* _Ptr)
	{
	}

	internal unsafe static boost.alv* ajme(boost.alv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.alv** ajmg(boost.alv** _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.azb** ajmi(boost.azb** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Signed comparison that returns the pointer to the larger value, with _Left winning ties.
	/// This is the opposite pick from ajdx, which uses an unsigned comparison.
	/// </summary>
	internal unsafe static int* ajms(int* _Left, int* _Right)
	{
		if (*_Left >= *_Right)
		{
			return _Left;
		}
		return _Right;
	}

	/// <summary>
	/// Walks a chain of states through the next pointer at offset 4, reading each state's type from
	/// its first int. Types 0 and 1 are stepped over, types 3, 9, 11 and 21 map to 2, 1, 3 and 4,
	/// and any other type gives 0. For example, a chain of types 0, then 1, then 9 returns 1.
	/// Running off the end of the chain (null) also gives 0.
	/// </summary>
	internal unsafe static uint ajmy(boost.re_detail.bgw* self, boost.re_detail.re_syntax_base* state)
	{
		while (state != null)
		{
			switch (*(int*)state)
			{
			case 0:
			case 1:
				state = *(boost.re_detail.re_syntax_base**)((byte*)state + 4);
				break;
			case 3:
				return 2u;
			case 9:
				return 1u;
			case 11:
				return 3u;
			case 21:
				return 4u;
			default:
				return 0u;
			}
		}
		return 0u;
	}

	/// <summary>
	/// Copies bytes from [first, last) to dest one at a time, front to back, and returns the
	/// address just past the last byte written. An empty range returns dest unchanged.
	/// </summary>
	internal unsafe static sbyte* ajna(sbyte* first, sbyte* last, sbyte* dest)
	{
		if (first != last)
		{
			do
			{
				*dest = *first;
				dest++;
				first++;
			}
			while (first != last);
		}
		return dest;
	}

	internal unsafe static std.random_access_iterator_tag* ajnd(std.random_access_iterator_tag* self, std.bfc* source)
	{
		return self;
	}

	/// <summary>
	/// Always returns null. value is not read.
	/// </summary>
	internal unsafe static boost.re_detail.ana* ajnf(boost.re_detail.ana* value)
	{
		return null;
	}

	internal unsafe static std.random_access_iterator_tag* ajnh(std.random_access_iterator_tag* self, std.bfd* source)
	{
		return self;
	}

	internal unsafe static boost.re_detail.azu* ajnj(boost.re_detail.azu* value)
	{
		return null;
	}

	internal unsafe static boost.detail.sp_any_pointer* ajnm(boost.detail.sp_any_pointer* self, boost.ani* target)
	{
		return self;
	}

	internal unsafe static boost.detail.sp_any_pointer* ajnn(boost.detail.sp_any_pointer* self, boost.aos* target)
	{
		return self;
	}

	internal unsafe static void ajno(std.bhh* self, std.bgh* _Ptr)
	{
	}

	internal unsafe static void ajnq(std.bhl* self, int* _Ptr)
	{
	}

	/// <summary>
	/// Reads the word at offset 4 and hands it to vbt only when it is nonzero, so a zero field
	/// leads to no call.
	/// </summary>
	internal unsafe static void ajnv(std.big* self)
	{
		uint num = (uint)(*(int*)((byte*)self + 4));
		if (num != 0)
		{
			vbt(num);
		}
	}
}
