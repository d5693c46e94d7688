/*
 * Holds helpers over raw 32-bit memory layouts: sorting, heap and copy routines over arrays of
 * 4-byte values, begin/end views over narrow and wide string objects, and field accessors for
 * resource records and single-resource storage objects. The sort helpers work together. abvr ranks
 * values by signed greater-than, so abwa, abww and abvs order them largest first. abwy and abxl
 * move a hole down and then up a heap, which abxt and abvz use to pop elements. String helpers
 * read a length at offset 16 and a capacity-like field at offset 20 to decide whether characters
 * sit inline or behind the pointer at offset 0. Storage setters flag renames through the byte at
 * offset 49, which acag, acah and acai read, clear and set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

internal partial class Module1
{
	/// <summary>
	/// Copies one 4-byte value from _V0 into _Ptr when _Ptr is not null; a null _Ptr is treated as
	/// already handled and nothing is written.
	/// </summary>
	internal static unsafe void abuy(std.aje* allocator, CPCMExtMultiSample** _Ptr, CPCMExtMultiSample** _V0)
	{
		CPCMExtMultiSample** target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			constructed = true;
		}
		finally
		{
			// Reached with constructed still false only if the copy throws, in which case the
			// storage is freed before the exception continues.
			if (!constructed)
			{
				delete((void*)target, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Prepares the object at _Ptr and fills it from _V0. The fields at offsets 16 and 20 are
	/// zeroed before uvz and xok run, so neither call sees leftover size values in fresh memory.
	/// </summary>
	internal static unsafe void abuz(std.ajj* allocator, std.cx* _Ptr, std.cx* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*(int*)((nint)_Ptr + 16) = 0;
			*(int*)((nint)_Ptr + 20) = 0;
			uvz(_Ptr, false, 0u);
			xok(_Ptr, _V0);
			constructed = true;
		}
		finally
		{
			// The object is freed only when a step above throws.
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Returns a default iterator category tag; the arguments are not read.
	/// </summary>
	internal static unsafe std._Nonscalar_ptr_iterator_tag abva(std.aer* allocator, uint** pointer)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same one-value copy as abvd: a non-null destination receives the 4-byte value from _V0, and
	/// a throw during the copy frees the destination.
	/// </summary>
	internal static unsafe void abvc(std.ajo* allocator, uint* _Ptr, uint* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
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

	internal static unsafe void abvd(std.ajo* allocator, uint* _Ptr, uint* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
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
	/// Passes true to uvz, the same call abwr, abxj and abxk use to tear the object down.
	/// </summary>
	internal static unsafe void abve(std.ajl* allocator, std.cx* _Ptr)
	{
		uvz(_Ptr, true, 0u);
	}

	/// <summary>
	/// Returns null whatever pointer is passed; abvh, abvj, abvl, abvn and abvp behave the same for
	/// their types.
	/// </summary>
	internal static unsafe CPCMExtSample** abvf(CPCMExtSample** pointer)
	{
		return null;
	}

	/// <summary>
	/// Copies the pointer range [_First, _Last) to _Dest with one memmove and returns the position
	/// just past the last copied element. For 3 four-byte entries, byteCount is 12 and the result
	/// is _Dest + 3. The ranges may overlap because memmove is used.
	/// </summary>
	internal static unsafe CPCMExtSample** abvg(CPCMExtSample** _First, CPCMExtSample** _Last, CPCMExtSample** _Dest, std.aiq* category, CPCMExtSample** hint, std._Scalar_ptr_iterator_tag tag)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		return (CPCMExtSample**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	internal static unsafe CPCMSampleRelative** abvh(CPCMSampleRelative** pointer)
	{
		return null;
	}

	internal static unsafe CPCMSampleRelative** abvi(CPCMSampleRelative** _First, CPCMSampleRelative** _Last, CPCMSampleRelative** _Dest, std.aiw* category, CPCMSampleRelative** hint, std._Scalar_ptr_iterator_tag tag)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		return (CPCMSampleRelative**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	internal static unsafe CPCMExtDrumSample** abvj(CPCMExtDrumSample** pointer)
	{
		return null;
	}

	internal static unsafe CPCMExtDrumSample** abvk(CPCMExtDrumSample** _First, CPCMExtDrumSample** _Last, CPCMExtDrumSample** _Dest, std.ajb* category, CPCMExtDrumSample** hint, std._Scalar_ptr_iterator_tag tag)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		return (CPCMExtDrumSample**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	internal static unsafe CPCMExtMultiSample** abvl(CPCMExtMultiSample** pointer)
	{
		return null;
	}

	internal static unsafe CPCMExtMultiSample** abvm(CPCMExtMultiSample** _First, CPCMExtMultiSample** _Last, CPCMExtMultiSample** _Dest, std.ajg* category, CPCMExtMultiSample** hint, std._Scalar_ptr_iterator_tag tag)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		return (CPCMExtMultiSample**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	internal static unsafe std.cx* abvn(std.cx* pointer)
	{
		return null;
	}

	internal static unsafe uint* abvp(uint* pointer)
	{
		return null;
	}

	/// <summary>
	/// Same forward copy for 4-byte unsigned values. An empty range copies 0 bytes and returns
	/// _Dest.
	/// </summary>
	internal static unsafe uint* abvq(uint* _First, uint* _Last, uint* _Dest, std.ajq* category, uint* hint, std._Scalar_ptr_iterator_tag tag)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		return (uint*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// The ordering predicate used by the sort helpers: true when the left value is greater,
	/// compared as signed int. Under it, "earlier" means larger, so sorted output runs from largest
	/// to smallest.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abvr(std.aht* predicate, int* _Left, int* _Right)
	{
		return *_Left > *_Right;
	}

	/// <summary>
	/// Chooses a pivot by moving the median into _Mid, comparing _Last as a real element. With 40
	/// or fewer elements it takes the median of first, mid and last. Larger ranges take a median of
	/// three medians. For count 80, step is 81/8 = 10. The samples are first/first+10/first+20,
	/// mid-10/mid/mid+10 and last-20/last-10/last, and the final pass takes the median of first+10,
	/// mid and last-10.
	/// </summary>
	internal static unsafe void abvs(uint* _First, uint* _Mid, uint* _Last, std.aht _Pred)
	{
		uint step;
		uint* upper;
		uint* lower;
		int count = (int)((nint)_Last - (nint)_First >> 2);
		if (40 >= count)
		{
			abww(_First, _Mid, _Last, _Pred);
		}
		else
		{
			step = (uint)((count + 1) / 8);
			lower = (uint*)((nint)_First + (int)(step * 4u));
			abww(_First, lower, (uint*)((int)(step * 8u) + (nint)_First), _Pred);
			abww((uint*)((nint)_Mid - (int)(step * 4u)), _Mid, (uint*)((int)(step * 4u) + (nint)_Mid), _Pred);
			upper = (uint*)((nint)_Last - (int)(step * 4u));
			abww((uint*)((nint)_Last - (int)(step * 8u)), upper, _Last, _Pred);
			abww(lower, _Mid, upper, _Pred);
		}
	}

	/// <summary>
	/// Swaps two 4-byte values through a temporary.
	/// </summary>
	internal static unsafe void abvt(uint* _Left, uint* _Right)
	{
		uint temp = (uint)(*(int*)_Left);
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = (int)temp;
	}

	/// <summary>
	/// Fills a two-slot pair: the first 4 bytes come from _Val1 and the next 4 from _Val2. The
	/// fourth argument is ignored.
	/// </summary>
	internal static unsafe std.akr* abvu(std.akr* pair, uint** _Val1, uint** _Val2, void** unused)
	{
		*(int*)pair = *(int*)_Val1;
		*(int*)((nint)pair + 4) = *(int*)_Val2;
		return pair;
	}

	internal static unsafe uint** abvv(uint** _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint* abvw(uint* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Returns null whatever iterator is passed.
	/// </summary>
	internal static unsafe int* abvx(uint* iterator)
	{
		return null;
	}

	/// <summary>
	/// Sorts a range that is already a heap by popping it repeatedly. Each call to abwz works on
	/// the current range, then _Last moves back one element. The loop runs while at least two
	/// elements remain, because the mask -4 drops any partial element and the test needs more than
	/// 4 bytes. Ranges of 0 or 1 element are left unchanged.
	/// </summary>
	internal static unsafe void abvz(uint* _First, uint* _Last, std.aht _Pred)
	{
		int byteCount = (int)((nint)_Last - (nint)_First);
		int remaining;
		if (4 < (byteCount & -4))
		{
			remaining = byteCount;
			do
			{
				abwz(_First, _Last, _Pred);
				_Last = (uint*)((nint)_Last - 4);
				remaining -= 4;
			}
			while (4 < (remaining & -4));
		}
	}

	/// <summary>
	/// Insertion sort, largest first. A value greater than the current first element is placed at
	/// the front and the whole sorted prefix shifts up one slot with a single memmove. Otherwise
	/// the value walks left, moving each smaller neighbour right, until it meets one that is
	/// greater or equal. That neighbour must exist because the first element is known to be at
	/// least as large. Equal values keep their order.
	/// </summary>
	internal static unsafe void abwa(uint* _First, uint* _Last, std.aht _Pred, uint* unused)
	{
		uint* previous;
		if (_First != _Last)
		{
			uint* next = (uint*)((nint)_First + 4);
			while (next != _Last)
			{
				uint* hole = next;
				int value = *(int*)next;
				// Example: with the prefix 9,5 and next value 12, 12 > 9, so the prefix moves to
				// slots 1–2 and 12 goes to slot 0.
				if (value > *(int*)_First)
				{
					uint byteCount = (uint)(int)(((nint)next - (nint)_First >> 2) * 4);
					memmove((void*)((nint)next - (int)byteCount + 4), (void*)_First, byteCount);
					*(int*)_First = value;
				}
				else
				{
					previous = next;
					while (true)
					{
						previous = (uint*)((nint)previous - 4);
						int previousValue = *(int*)previous;
						if (value <= previousValue)
						{
							break;
						}
						*(int*)hole = previousValue;
						hole = previous;
					}
					*(int*)hole = value;
				}
				next = (uint*)((nint)next + 4);
			}
		}
	}

	/// <summary>
	/// Stores the start of the narrow string's characters into the iterator. A field of 16 or more
	/// at offset 20 means the text is reached through the pointer at offset 0; smaller values mean
	/// the characters sit inline at the object's start.
	/// </summary>
	internal static unsafe std.er* abwb(std.er* iterator, std.cl* str)
	{
		sbyte* data;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (sbyte*)(*(int*)str);
		}
		else
		{
			data = (sbyte*)str;
		}
		*(int*)iterator = (int)data;
		return iterator;
	}

	/// <summary>
	/// Stores the end position: character start plus the byte length read from offset 16.
	/// </summary>
	internal static unsafe std.er* abwc(std.er* iterator, std.cl* str)
	{
		sbyte* data;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (sbyte*)(*(int*)str);
		}
		else
		{
			data = (sbyte*)str;
		}
		*(int*)iterator = (int)(*(int*)((nint)str + 16) + (nint)data);
		return iterator;
	}

	/// <summary>
	/// Returns 0 without reading the string.
	/// </summary>
	internal static unsafe int abwe(std.cl* str)
	{
		return 0;
	}

	internal static unsafe boost.aks* abwf(boost.aks* range, std.cl* source, int unused)
	{
		abxc(range, source);
		return range;
	}

	/// <summary>
	/// Builds a [begin, end) range over a zero-terminated byte string by scanning to the
	/// terminator. For "ab" the end is text + 2, and for an empty string begin and end are both
	/// text. The flag argument is ignored.
	/// </summary>
	internal static unsafe boost.akt* abwg(boost.akt* range, sbyte* text, [MarshalAs(UnmanagedType.U1)] bool unused)
	{
		sbyte* end = text;
		if (*text != 0)
		{
			do
			{
				end = (sbyte*)((nint)end + 1);
			}
			while (*end != 0);
		}
		int length = (int)((nint)end - (nint)text);
		*(int*)range = (int)text;
		*(int*)((nint)range + 4) = (int)(length + (nint)text);
		return range;
	}

	/// <summary>
	/// abwj and abwu read the range's begin at offset 0; abwk and abwv read its end at offset 4.
	/// </summary>
	internal static unsafe sbyte* abwj(boost.akt* range)
	{
		return (sbyte*)(*(int*)range);
	}

	internal static unsafe sbyte* abwk(boost.akt* range)
	{
		return (sbyte*)(*(int*)((nint)range + 4));
	}

	/// <summary>
	/// Compares single bytes exactly; nothing is folded or converted.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abwl(boost.algorithm.is_equal* comparer, sbyte* Arg1, sbyte* Arg2)
	{
		return *Arg1 == *Arg2;
	}

	/// <summary>
	/// No-op: the allocator and pointer are not touched. The same holds for abwn through abwq, abxe
	/// through abxi and abxo through abxs.
	/// </summary>
	internal static unsafe void abwm(std.aiq* allocator, CPCMExtSample** _Ptr)
	{
	}

	internal static unsafe void abwn(std.aiw* allocator, CPCMSampleRelative** _Ptr)
	{
	}

	internal static unsafe void abwo(std.ajb* allocator, CPCMExtDrumSample** _Ptr)
	{
	}

	internal static unsafe void abwp(std.ajg* allocator, CPCMExtMultiSample** _Ptr)
	{
	}

	internal static unsafe void abwq(std.ajq* allocator, uint* _Ptr)
	{
	}

	internal static unsafe void abwr(std.ajj* _Al, std.cx* _Ptr)
	{
		uvz(_Ptr, true, 0u);
	}

	internal static unsafe sbyte* abwu(boost.akt* range)
	{
		return (sbyte*)(*(int*)range);
	}

	internal static unsafe sbyte* abwv(boost.akt* range)
	{
		return (sbyte*)(*(int*)((nint)range + 4));
	}

	/// <summary>
	/// Orders three elements so that *_First &gt;= *_Mid &gt;= *_Last, leaving the median in _Mid.
	/// Trace 1,2,3: the first test swaps first and mid giving 2,1,3. The second test moves 3 into
	/// mid giving 2,3,1. The last test swaps first and mid giving 3,2,1. The inner test is needed
	/// because the value just moved into _Mid may exceed *_First.
	/// </summary>
	internal static unsafe void abww(uint* _First, uint* _Mid, uint* _Last, std.aht _Pred)
	{
		int middle = *(int*)_Mid;
		int first = *(int*)_First;
		if (middle > first)
		{
			uint swapped = (uint)middle;
			*(int*)_Mid = first;
			*(int*)_First = (int)swapped;
		}
		int last = *(int*)_Last;
		if (last > *(int*)_Mid)
		{
			uint moved = (uint)last;
			*(int*)_Last = *(int*)_Mid;
			*(int*)_Mid = (int)moved;
			first = *(int*)_First;
			if ((int)moved > first)
			{
				*(int*)_Mid = first;
				*(int*)_First = (int)moved;
			}
		}
	}

	internal static unsafe uint** abwx(uint** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves a hole at index _Hole down to the bottom of a heap of _Bottom elements, then lets abxl
	/// place *_Val on the way back up. child starts as the right child, 2*hole+2. It steps to the
	/// left child when the right value is greater, so the numerically smaller child moves up. This
	/// matches a heap whose root holds the smallest value under abvr.
	/// </summary>
	internal static unsafe void abwy(uint* _First, int _Hole, int _Bottom, uint* _Val, std.aht _Pred)
	{
		int top = _Hole;
		int child = (top + 1) * 2;
		if (child < _Bottom)
		{
			do
			{
				if (*(int*)(_First + child) > *(int*)(_First + child - 1))
				{
					child--;
				}
				*(int*)(_Hole * 4 + (nint)_First) = *(int*)(_First + child);
				_Hole = child;
				child = (child + 1) * 2;
			}
			while (child < _Bottom);
		}
		// When child equals _Bottom, the hole has only a left child at _Bottom - 1, and that child
		// is moved up as the last step down.
		if (child == _Bottom)
		{
			*(int*)(_Hole * 4 + (nint)_First) = *(int*)(_First + (_Bottom - 1));
			_Hole = _Bottom - 1;
		}
		abxl(_First, _Hole, top, _Val, _Pred);
	}

	/// <summary>
	/// Copies [_First, _Last) so it ends just before _Dest and returns where the copy starts. With
	/// 4 elements, the copy occupies _Dest - 4 through _Dest - 1. Overlap is allowed through
	/// memmove.
	/// </summary>
	internal static unsafe uint* abxa(uint* _First, uint* _Last, uint* _Dest)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		uint* start = (uint*)((nint)_Dest - (int)byteCount);
		memmove((void*)start, (void*)_First, byteCount);
		return start;
	}

	/// <summary>
	/// Looks up the locale stored at offset 4 through abou, then asks aywu whether Ch matches the
	/// 16-bit classification mask held at offset 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abxb(boost.algorithm.detail.is_classifiedF* classifier, sbyte Ch)
	{
		return aywu(abou((std.locale*)((nint)classifier + 4)), *(short*)classifier, Ch);
	}

	/// <summary>
	/// Stores Begin at offset 0 and End at offset 4, the layout abwj and abwk read back.
	/// </summary>
	internal static unsafe boost.akt* abxd(boost.akt* range, sbyte* Begin, sbyte* End)
	{
		*(int*)range = (int)Begin;
		*(int*)((nint)range + 4) = (int)End;
		return range;
	}

	internal static unsafe void abxe(std.aio* _Al, CPCMExtSample** _Ptr)
	{
	}

	internal static unsafe void abxf(std.aiu* _Al, CPCMSampleRelative** _Ptr)
	{
	}

	internal static unsafe void abxg(std.aiz* _Al, CPCMExtDrumSample** _Ptr)
	{
	}

	internal static unsafe void abxh(std.aje* _Al, CPCMExtMultiSample** _Ptr)
	{
	}

	internal static unsafe void abxi(std.ajo* _Al, uint* _Ptr)
	{
	}

	internal static unsafe void abxj(std.ajj* allocator, std.cx* _Ptr)
	{
		uvz(_Ptr, true, 0u);
	}

	/// <summary>
	/// Tears the object down through uvz and frees its memory only when bit 0 of flags is set. The
	/// same pointer is returned either way.
	/// </summary>
	internal static unsafe void* abxk(std.cx* str, uint flags)
	{
		uvz(str, true, 0u);
		if ((flags & 1u) != 0u)
		{
			delete((void*)str);
		}
		return (void*)str;
	}

	/// <summary>
	/// Moves *_Val up from _Hole toward _Top. Each parent greater than the value shifts down into
	/// the hole, and the loop stops at the first parent less than or equal to the value. Example:
	/// hole 5, parent index (5-1)/2 = 2, then (2-1)/2 = 0. The loop never goes above index _Top.
	/// </summary>
	internal static unsafe void abxl(uint* _First, int _Hole, int _Top, uint* _Val, std.aht _Pred)
	{
		int parent = (_Hole - 1) / 2;
		if (_Top < _Hole)
		{
			do
			{
				int value = *(int*)(_First + parent);
				if (value <= *(int*)_Val)
				{
					break;
				}
				*(int*)(_Hole * 4 + (nint)_First) = value;
				_Hole = parent;
				parent = (parent - 1) / 2;
			}
			while (_Top < _Hole);
		}
		*(int*)(_Hole * 4 + (nint)_First) = *(int*)_Val;
	}

	/// <summary>
	/// Overload of abxa taking an iterator tag; the copy and the result are identical.
	/// </summary>
	internal static unsafe uint* abxa(uint* _First, uint* _Last, uint* _Dest, std._Scalar_ptr_iterator_tag tag)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		uint* start = (uint*)((nint)_Dest - (int)byteCount);
		memmove((void*)start, (void*)_First, byteCount);
		return start;
	}

	internal static unsafe void abxo(std.aio* allocator, CPCMExtSample** _Ptr)
	{
	}

	internal static unsafe void abxp(std.aiu* allocator, CPCMSampleRelative** _Ptr)
	{
	}

	internal static unsafe void abxq(std.aiz* allocator, CPCMExtDrumSample** _Ptr)
	{
	}

	internal static unsafe void abxr(std.aje* allocator, CPCMExtMultiSample** _Ptr)
	{
	}

	internal static unsafe void abxs(std.ajo* allocator, uint* _Ptr)
	{
	}

	/// <summary>
	/// Pops the heap's top element. The value at _First goes to _Dest, then abwy refills the heap
	/// over the element count of [_First, _Last) from index 0 using *_Val. _Val must not point into
	/// the range, because abwy overwrites those slots before writing *_Val.
	/// </summary>
	internal static unsafe void abxt(uint* _First, uint* _Last, uint* _Dest, uint* _Val, std.aht _Pred, int* unused)
	{
		*(int*)_Dest = *(int*)_First;
		abwy(_First, 0, (int)((nint)_Last - (nint)_First >> 2), _Val, _Pred);
	}

	/// <summary>
	/// abud and abxw return the same start as abwb; abue and abxx return the same end as abwc, for
	/// a different iterator type.
	/// </summary>
	internal static unsafe std.bm* abud(std.bm* iterator, std.cl* str)
	{
		sbyte* data;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (sbyte*)(*(int*)str);
		}
		else
		{
			data = (sbyte*)str;
		}
		*(int*)iterator = (int)data;
		return iterator;
	}

	internal static unsafe std.bm* abue(std.bm* iterator, std.cl* str)
	{
		sbyte* data;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (sbyte*)(*(int*)str);
		}
		else
		{
			data = (sbyte*)str;
		}
		*(int*)iterator = (int)(*(int*)((nint)str + 16) + (nint)data);
		return iterator;
	}

	internal static unsafe std.bm* abxw(std.bm* iterator, std.cl* str)
	{
		sbyte* data;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (sbyte*)(*(int*)str);
		}
		else
		{
			data = (sbyte*)str;
		}
		*(int*)iterator = (int)data;
		return iterator;
	}

	internal static unsafe std.bm* abxx(std.bm* iterator, std.cl* str)
	{
		sbyte* data;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (sbyte*)(*(int*)str);
		}
		else
		{
			data = (sbyte*)str;
		}
		*(int*)iterator = (int)(*(int*)((nint)str + 16) + (nint)data);
		return iterator;
	}

	/// <summary>
	/// Passes 64 with the mask 448 to ayux on the stream; abxz differs only in passing 128.
	/// </summary>
	internal static unsafe std.ios_base* abxy(std.ios_base* _Iosbase)
	{
		ayux(_Iosbase, 64, 448);
		return _Iosbase;
	}

	internal static unsafe std.ios_base* abxz(std.ios_base* _Iosbase)
	{
		ayux(_Iosbase, 128, 448);
		return _Iosbase;
	}

	/// <summary>
	/// abya, abyb and abyc each store the result of a call into a static field.
	/// </summary>
	internal static unsafe void abya()
	{
		fgq = acsz();
	}

	internal static unsafe void abyb()
	{
		fho = acsz();
	}

	internal static unsafe void abyc()
	{
		fhc = acsx();
	}

	/// <summary>
	/// abyd through abyh each write one byte of the record, at offsets 28 to 32 in that order.
	/// </summary>
	internal static unsafe void abyd(CResInfo* info, byte kbyFamily)
	{
		*(byte*)((nint)info + 28) = kbyFamily;
	}

	internal static unsafe void abye(CResInfo* info, byte kbyBank)
	{
		*(byte*)((nint)info + 29) = kbyBank;
	}

	internal static unsafe void abyf(CResInfo* info, byte kbyPosition)
	{
		*(byte*)((nint)info + 30) = kbyPosition;
	}

	internal static unsafe void abyg(CResInfo* info, byte kbyVersion)
	{
		*(byte*)((nint)info + 31) = kbyVersion;
	}

	internal static unsafe void abyh(CResInfo* info, byte kbyRelease)
	{
		*(byte*)((nint)info + 32) = kbyRelease;
	}

	/// <summary>
	/// Packs version into the high byte and release into the low byte: version 2 and release 5 give
	/// 0x0205 = 517. abyj and abyk take the two bytes apart again.
	/// </summary>
	internal static ushort abyi(byte Version, byte Release)
	{
		return (ushort)(Version << 8 | Release);
	}

	internal static byte abyj(ushort VerRel)
	{
		return (byte)(VerRel >> 8);
	}

	internal static byte abyk(ushort VerRel)
	{
		return (byte)VerRel;
	}

	internal static unsafe DrariVio.Librarian.CProduct* abyl(DrariVio.Librarian.CProductVersion* version)
	{
		return (DrariVio.Librarian.CProduct*)(*(int*)((nint)version + 4));
	}

	internal static unsafe int abym(DrariVio.Librarian.CProductVersion* version)
	{
		return *(int*)((nint)version + 72);
	}

	internal static unsafe int abyn(DrariVio.Librarian.CProductVersion* version)
	{
		return *(int*)((nint)version + 76);
	}

	/// <summary>
	/// Passes the item to wds as a CResInfo, so the item's layout must begin with that record.
	/// </summary>
	internal static unsafe void abyo(DrariVio.Librarian.ChunkedFileReaderItem* item, std.cx* rOut)
	{
		wds((CResInfo*)item, rOut);
	}

	/// <summary>
	/// True when the 4-byte field at offset 96 is non-zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abyp(DrariVio.Librarian.ChunkedFileReaderItem* item)
	{
		int result;
		if (*(int*)((nint)item + 96) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abyq(DrariVio.Librarian.ChunkedFileReaderItem* item)
	{
		return *(byte*)((nint)item + 89) != 0;
	}

	/// <summary>
	/// Renames the storage. The stored name at offset 4 is compared with NewNameW through yio, and
	/// a zero result means no change. A different name is assigned with azbx, then passed to abyx
	/// along with the flag byte at offset 48. Offset 49 is then set so acag reports a change. Both
	/// paths return true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abyu(DrariVio.Librarian.SingleResourceStorage* storage, std.cx* NewNameW)
	{
		DrariVio.Librarian.SingleResourceStorage* name = (DrariVio.Librarian.SingleResourceStorage*)((nint)storage + 4);
		char* newName;
		uint length = (uint)(*(int*)((nint)NewNameW + 16));
		// Wide strings use a limit of 8 instead of 16 when deciding whether the characters are
		// inline or behind the pointer at offset 0.
		if (8u <= (uint)(*(int*)((nint)NewNameW + 20)))
		{
			newName = (char*)(*(int*)NewNameW);
		}
		else
		{
			newName = (char*)NewNameW;
		}
		if (yio((std.cx*)name, 0u, (uint)(*(int*)((nint)name + 16)), newName, length) == 0)
		{
			return true;
		}
		azbx((std.cx*)name, NewNameW);
		abyx((std.cx*)name, *(byte*)((nint)storage + 48) != 0);
		*(sbyte*)((nint)storage + 49) = 1;
		return true;
	}

	/// <summary>
	/// Returns the name at offset 4; ChunkIdx is ignored here and in the byte getters that follow.
	/// </summary>
	internal static unsafe std.cx* abyv(DrariVio.Librarian.SingleResourceStorage* storage, int ChunkIdx)
	{
		return (std.cx*)((nint)storage + 4);
	}

	internal static unsafe byte abyz(DrariVio.Librarian.SingleResourceStorage* storage, int ChunkIdx)
	{
		return *(byte*)((nint)storage + 28);
	}

	internal static unsafe byte abza(DrariVio.Librarian.SingleResourceStorage* storage, int ChunkIdx)
	{
		return *(byte*)((nint)storage + 29);
	}

	internal static unsafe byte abzb(DrariVio.Librarian.SingleResourceStorage* storage, int ChunkIdx)
	{
		return *(byte*)((nint)storage + 30);
	}

	/// <summary>
	/// Writes the byte at offset 29 only when it differs. Both paths return true, and the change
	/// flag at offset 49 is not set. abzd does the same for offset 30.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzc(DrariVio.Librarian.SingleResourceStorage* storage, byte NewBank)
	{
		if (*(byte*)((nint)storage + 29) == NewBank)
		{
			return true;
		}
		*(byte*)((nint)storage + 29) = NewBank;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzd(DrariVio.Librarian.SingleResourceStorage* storage, byte NewPosition)
	{
		if (*(byte*)((nint)storage + 30) == NewPosition)
		{
			return true;
		}
		*(byte*)((nint)storage + 30) = NewPosition;
		return true;
	}

	/// <summary>
	/// Returns 1 without reading the storage.
	/// </summary>
	internal static unsafe int abzg(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzh(DrariVio.Librarian.SingleResourceStorage* storage, byte Id)
	{
		*(byte*)((nint)storage + 31) = Id;
		return true;
	}

	/// <summary>
	/// Writes the packed version/release as 16 bits at offset 32. On this little-endian layout the
	/// release lands at byte 32 and the version at byte 33, which is what abzq and abzp read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzi(DrariVio.Librarian.SingleResourceStorage* storage, byte Version, byte Release)
	{
		*(short*)((nint)storage + 32) = (short)(Version << 8 | Release);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzj(DrariVio.Librarian.SingleResourceStorage* storage, byte Id)
	{
		*(byte*)((nint)storage + 36) = Id;
		return true;
	}

	/// <summary>
	/// Rejects only the pair version 255 with release 255, returning false without writing. Any
	/// other pair is packed into offsets 38–39, where abzz reads the version and acaa the release.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzk(DrariVio.Librarian.SingleResourceStorage* storage, byte Version, byte Release)
	{
		if (Version == byte.MaxValue)
		{
			if (Release == byte.MaxValue)
			{
				return false;
			}
		}
		*(short*)((nint)storage + 38) = (short)(Version << 8 | Release);
		return true;
	}

	internal static unsafe byte abzn(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 31);
	}

	internal static unsafe ushort abzo(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(ushort*)((nint)storage + 32);
	}

	internal static unsafe byte abzp(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 33);
	}

	internal static unsafe byte abzq(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return (byte)(*(ushort*)((nint)storage + 32));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzr(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 34) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abzs(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 35) != 0;
	}

	/// <summary>
	/// Reads the 4-byte pointer at offset 44; abzv stores it.
	/// </summary>
	internal static unsafe DrariVio.Librarian.CBank* abzu(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return (DrariVio.Librarian.CBank*)(*(int*)((nint)storage + 44));
	}

	internal static unsafe void abzv(DrariVio.Librarian.SingleResourceStorage* storage, DrariVio.Librarian.CBank* Target)
	{
		*(int*)((nint)storage + 44) = (int)Target;
	}

	internal static unsafe byte abzy(DrariVio.Librarian.SingleResourceStorage* storage, int ChunkIdx)
	{
		return *(byte*)((nint)storage + 36);
	}

	internal static unsafe byte abzz(DrariVio.Librarian.SingleResourceStorage* storage, int ChunkIdx)
	{
		return *(byte*)((nint)storage + 39);
	}

	internal static unsafe byte acaa(DrariVio.Librarian.SingleResourceStorage* storage, int ChunkIdx)
	{
		return (byte)(*(ushort*)((nint)storage + 38));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool acab(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 40) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool acac(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 41) != 0;
	}

	internal static unsafe void acad(DrariVio.Librarian.SingleResourceStorage* storage, [MarshalAs(UnmanagedType.U1)] bool Wants)
	{
		*(bool*)((nint)storage + 40) = Wants;
	}

	internal static unsafe void acae(DrariVio.Librarian.SingleResourceStorage* storage, [MarshalAs(UnmanagedType.U1)] bool Wants)
	{
		*(bool*)((nint)storage + 41) = Wants;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool acaf(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 42) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool acag(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		return *(byte*)((nint)storage + 49) != 0;
	}

	/// <summary>
	/// Clears the change flag at offset 49 that abyu and acai set.
	/// </summary>
	internal static unsafe void acah(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		*(sbyte*)((nint)storage + 49) = 0;
	}

	internal static unsafe void acai(DrariVio.Librarian.SingleResourceStorage* storage)
	{
		*(sbyte*)((nint)storage + 49) = 1;
	}

	/// <summary>
	/// Returns the name converted to narrow text by acaw; ChunkIdx is ignored.
	/// </summary>
	internal static unsafe std.cl* acas(DrariVio.Librarian.SingleResourceStorage* storage, std.cl* Out, int ChunkIdx)
	{
		return acaw((std.cx*)((nint)storage + 4), Out);
	}

	/// <summary>
	/// Converts a wide string to narrow text. The character pointer and the length from offset 16
	/// go to vpe on the converter from voy, together with the value 1252 and true. The result is
	/// written into Out, which is also returned.
	/// </summary>
	internal static unsafe std.cl* acaw(std.cx* In, std.cl* Out)
	{
		CCodePageConverter* converter = voy();
		char* text;
		uint length = (uint)(*(int*)((nint)In + 16));
		if (8u <= (uint)(*(int*)((nint)In + 20)))
		{
			text = (char*)(*(int*)In);
		}
		else
		{
			text = (char*)In;
		}
		vpe(converter, text, length, (ushort)1252, Out, true);
		return Out;
	}

	/// <summary>
	/// Reverse of acaw: reads a narrow string with the 16-character limit and passes it to vpf with
	/// the same fixed arguments.
	/// </summary>
	internal static unsafe std.cx* acax(std.cl* In, std.cx* Out)
	{
		CCodePageConverter* converter = voy();
		sbyte* text;
		uint length = (uint)(*(int*)((nint)In + 16));
		if (16u <= (uint)(*(int*)((nint)In + 20)))
		{
			text = (sbyte*)(*(int*)In);
		}
		else
		{
			text = (sbyte*)In;
		}
		vpf(converter, text, length, (ushort)1252, Out, true);
		return Out;
	}

	/// <summary>
	/// Resizes with '\0' as the fill character.
	/// </summary>
	internal static unsafe void acay(std.cx* str, uint _Newsize)
	{
		acay(str, _Newsize, '\0');
	}

	/// <summary>
	/// Resizes a wide string. Shrinking, or keeping the same size, stores the new length and writes
	/// a zero character at that index so the text stays terminated. Growing passes the shortfall to
	/// vqq: from size 5 to 8, vqq receives 3 and _Ch.
	/// </summary>
	internal static unsafe void acay(std.cx* str, uint _Newsize, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		uint size = (uint)(*(int*)((nint)str + 16));
		if (_Newsize <= size)
		{
			*(int*)((nint)str + 16) = (int)_Newsize;
			char* data;
			if (8u <= (uint)(*(int*)((nint)str + 20)))
			{
				data = (char*)(*(int*)str);
			}
			else
			{
				data = (char*)str;
			}
			*(short*)((int)(_Newsize * 2u) + (nint)data) = 0;
		}
		else
		{
			vqq(str, _Newsize - size, _Ch);
		}
	}

	/// <summary>
	/// Wide-string begin, using the 8-character limit; acbp is the same.
	/// </summary>
	internal static unsafe std.es* acbl(std.es* iterator, std.cx* str)
	{
		char* data;
		if (8u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (char*)(*(int*)str);
		}
		else
		{
			data = (char*)str;
		}
		*(int*)iterator = (int)data;
		return iterator;
	}

	/// <summary>
	/// Wide-string end: the length from offset 16 is doubled because each character takes 2 bytes.
	/// A length of 4 gives start + 8 bytes. acbq is the same.
	/// </summary>
	internal static unsafe std.es* acbm(std.es* iterator, std.cx* str)
	{
		char* data;
		if (8u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (char*)(*(int*)str);
		}
		else
		{
			data = (char*)str;
		}
		*(int*)iterator = (int)(*(int*)((nint)str + 16) * 2 + (nint)data);
		return iterator;
	}

	internal static unsafe std.es* acbp(std.es* iterator, std.cx* str)
	{
		char* data;
		if (8u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (char*)(*(int*)str);
		}
		else
		{
			data = (char*)str;
		}
		*(int*)iterator = (int)data;
		return iterator;
	}

	internal static unsafe std.es* acbq(std.es* iterator, std.cx* str)
	{
		char* data;
		if (8u <= (uint)(*(int*)((nint)str + 20)))
		{
			data = (char*)(*(int*)str);
		}
		else
		{
			data = (char*)str;
		}
		*(int*)iterator = (int)(*(int*)((nint)str + 16) * 2 + (nint)data);
		return iterator;
	}
}
