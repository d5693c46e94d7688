/*
 * Gives native-layout helpers for a vector of 32-byte remap elements, bit-packed accessors for PCM
 * oscillator, program and drum-kit records, and a chunk I/O object that works out a program
 * chunk's format and byte size. The vector keeps three 32-bit pointer slots (start, used end,
 * capacity end), so sizes are byte differences shifted right by 5. Allocation, construction,
 * copying, destruction and rotation all step through memory in 32-byte strides and reach each
 * element's cl member at offset 8 through uvs, uvp and vfe. The chunk I/O object is built first,
 * then gets a chunk through SetChunk and a data block through SetData or GetChunkSize.
 */
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Zeroes the three pointer slots (start, used end, capacity end), so size and capacity both
	/// read as 0 until storage is allocated.
	/// </summary>
	internal unsafe static boj* ConstructVectorStorage(boj* self, boi* allocator)
	{
		(*(int*)self) = 0;
		*(int*)((IntPtr)self + 4) = 0;
		(*(int*)((IntPtr)self + 8)) = 0;
		return self;
	}

	internal unsafe static bok* RebindAllocator(boj* self, bok* b)
	{
		return b;
	}

	/// <summary>
	/// Stores the element address as a 32-bit int at offset 0. Every iterator and vector slot in
	/// this file uses this 4-byte layout, which assumes 32-bit addresses.
	/// </summary>
	internal unsafe static boh* ConstructIterator(boh* self, DrariVio.Stash.CTripletRemapTable.Element* _Parg, _Container_base0* _Pvector)
	{
		(*(int*)self) = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Element count is the byte distance from start to used end divided by 32. For example, slots
	/// 0x1000 and 0x1060 give 0x60 &gt;&gt; 5 = 3 elements.
	/// </summary>
	internal unsafe static uint GetSize(le* self)
	{
		return (uint)((*(int*)((IntPtr)self + 4) - *(int*)self >> 5));
	}

	/// <summary>
	/// 134217727 times 32 is 4294967264, so any count up to this limit still fits a 32-bit byte
	/// size in AllocateElements.
	/// </summary>
	internal unsafe static uint GetMaxSize(le* self)
	{
		return 134217727U;
	}

	/// <summary>
	/// Proposes a new capacity: the current capacity plus half of it, but never less than _Count.
	/// For example, capacity 10 grows to 15. A request for 12 gets 15, while a request for 20 gets
	/// 20.
	/// </summary>
	internal unsafe static uint CalculateGrowth(le* self, uint _Count)
	{
		uint result;
		uint capacity = (uint)((*(int*)((IntPtr)self + 8) - *(int*)self >> 5));
		uint half = capacity >> 1;
		uint grown;
		// If adding half would pass the maximum, growth falls back to 0, and the comparison below
		// then returns _Count unchanged.
		if (134217727U - half < capacity)
		{
			grown = 0U;
		}
		else
		{
			grown = half + capacity;
		}
		result = grown;
		uint needed;
		if (result >= _Count)
		{
			needed = result;
		}
		else
		{
			needed = _Count;
		}
		result = needed;
		return result;
	}

	internal unsafe static bok* GetAllocator(bok* self)
	{
		return self;
	}

	/// <summary>
	/// Only the pointer goes to delete; _Count is not used to free the block.
	/// </summary>
	internal unsafe static void DeallocateElements(bok* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Sets the same three zero slots as ConstructVectorStorage, but without an allocator argument.
	/// </summary>
	internal unsafe static bon* ConstructEmptyVector(bon* self)
	{
		(*(int*)self) = 0;
		*(int*)((IntPtr)self + 4) = 0;
		(*(int*)((IntPtr)self + 8)) = 0;
		return self;
	}

	/// <summary>
	/// Capacity counts from start to the capacity-end slot at offset 8, while GetSize stops at the
	/// used-end slot at offset 4.
	/// </summary>
	internal unsafe static uint GetCapacity(le* self)
	{
		return (uint)((*(int*)((IntPtr)self + 8) - *(int*)self >> 5));
	}

	internal unsafe static void DeallocateElements(boi* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Returns raw storage for _Count elements of 32 bytes each, with no constructors run.
	/// </summary>
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* AllocateElements(bok* self, uint _Count)
	{
		void* result = null;
		// A zero count skips allocation and returns null without calling ayta, so callers must
		// accept a null start for an empty buffer.
		if (_Count != 0U)
		{
			// Counts above the maximum skip the allocation, so result stays null and takes the
			// ayta path below.
			if (_Count <= 134217727U)
			{
				result = Module1.@new(_Count * 32U);
			}
			// This path covers both a count that is too large and a failed allocation. ayta is
			// called, then null is returned.
			if (result == null)
			{
				Module1.ayta();
				return null;
			}
		}
		return (DrariVio.Stash.CTripletRemapTable.Element*)result;
	}

	internal unsafe static uint GetMaxSize(bok* self)
	{
		return 134217727U;
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* AllocateElements(boi* self, uint _Count)
	{
		void* result = null;
		if (_Count != 0U)
		{
			if (_Count <= 134217727U)
			{
				result = Module1.@new(_Count * 32U);
			}
			if (result == null)
			{
				Module1.ayta();
				return null;
			}
		}
		return (DrariVio.Stash.CTripletRemapTable.Element*)result;
	}

	internal unsafe static uint GetAllocatorMaxSize(boi* _Al)
	{
		return 134217727U;
	}

	internal unsafe static uint GetMaxSize(boi* self)
	{
		return 134217727U;
	}

	/// <summary>
	/// Copy-constructs *_V0 into the raw slot _Ptr. A null _Ptr is treated as done and nothing is
	/// written.
	/// </summary>
	internal unsafe static void ConstructElement(bok* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			// The flag stays false only when CopyConstructElement throws. In that case the finally
			// block passes _Ptr to delete before the exception leaves.
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ConstructElementCopy(bok* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Walks [_First, _Last) in 32-byte steps and tears down each element's cl member at offset 8.
	/// The bytes before offset 8 need no cleanup. An empty range does nothing.
	/// </summary>
	internal unsafe static void DestroyRange(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last, bok* _Al)
	{
		DrariVio.Stash.CTripletRemapTable.Element* ptr = _First;
		if ((IntPtr)_First != (IntPtr)_Last)
		{
			do
			{
				Module1.uvs((cl*)((IntPtr)ptr + 8), true, 0U);
				ptr = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)ptr + 32);
			}
			while ((IntPtr)ptr != (IntPtr)_Last);
		}
	}

	/// <summary>
	/// Same allocation rules as the allocator overloads above: 0 gives null, too large or failed
	/// calls ayta. typeHint is never read.
	/// </summary>
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* AllocateElements(uint _Count, DrariVio.Stash.CTripletRemapTable.Element* typeHint)
	{
		void* result = null;
		if (_Count != 0U)
		{
			if (_Count <= 134217727U)
			{
				result = Module1.@new(_Count * 32U);
			}
			if (result == null)
			{
				Module1.ayta();
				return null;
			}
		}
		return (DrariVio.Stash.CTripletRemapTable.Element*)result;
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* IdentityElement(DrariVio.Stash.CTripletRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructElement(boi* _Al, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* AddressOfElement(DrariVio.Stash.CTripletRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructElementCopy(boi* _Al, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag PointerCategory(DrariVio.Stash.CTripletRemapTable.Element* first, DrariVio.Stash.CTripletRemapTable.Element* last)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	/// <summary>
	/// Same loop as the three-argument DestroyRange, but it advances _First itself instead of a
	/// local copy.
	/// </summary>
	internal unsafe static void DestroyRange(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last, bok* _Al, _Nonscalar_ptr_iterator_tag tag)
	{
		if ((IntPtr)_First != (IntPtr)_Last)
		{
			do
			{
				Module1.uvs((cl*)((IntPtr)_First + 8), true, 0U);
				_First = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)_First + 32);
			}
			while ((IntPtr)_First != (IntPtr)_Last);
		}
	}

	/// <summary>
	/// Chooses the non-scalar path by passing the tag to aldm, which performs the
	/// element-by-element copy into uninitialized _Dest.
	/// </summary>
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* UninitializedCopy(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last, DrariVio.Stash.CTripletRemapTable.Element* _Dest, bok* _Al)
	{
		_Nonscalar_ptr_iterator_tag uninitializedTag;
		_Nonscalar_ptr_iterator_tag tag = uninitializedTag;
		return Module1.aldm(_First, _Last, _Dest, _Al, null, tag);
	}

	/// <summary>
	/// Assigns each source element over an already-built destination element with AssignElement. It
	/// returns the address just past the last written element, or _Dest unchanged for an empty
	/// range.
	/// </summary>
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* CopyRange(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last, DrariVio.Stash.CTripletRemapTable.Element* _Dest)
	{
		DrariVio.Stash.CTripletRemapTable.Element* dest = _Dest;
		DrariVio.Stash.CTripletRemapTable.Element* source = _First;
		if ((IntPtr)_First != (IntPtr)_Last)
		{
			do
			{
				Module1.AssignElement(dest, source);
				dest = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)dest + 32);
				source = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)source + 32);
			}
			while ((IntPtr)source != (IntPtr)_Last);
		}
		return dest;
	}

	internal unsafe static void ConstructElementValue(boi* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies the three leading bytes, the three STriplet bytes at offset 3, and the byte at 6 one
	/// by one. It then builds the cl member at offset 8 and copies the other element's cl into it.
	/// </summary>
	[SpecialName]
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* CopyConstructElement(DrariVio.Stash.CTripletRemapTable.Element* self, DrariVio.Stash.CTripletRemapTable.Element* other)
	{
		*(byte*)self = *(byte*)other;
		*(byte*)((IntPtr)self + 1) = *(byte*)((IntPtr)other + 1);
		*(byte*)((IntPtr)self + 2) = *(byte*)((IntPtr)other + 2);
		STriplet* triplet = (STriplet*)((IntPtr)self + 3);
		*(byte*)triplet = *(byte*)((IntPtr)other + 3);
		*(byte*)((IntPtr)triplet + 1) = *(byte*)((IntPtr)other + 4);
		*(byte*)((IntPtr)triplet + 2) = *(byte*)((IntPtr)other + 5);
		*(byte*)((IntPtr)self + 6) = *(byte*)((IntPtr)other + 6);
		// The ints at cl offsets 16 and 20 are zeroed before uvs runs, so the new member starts
		// from a known empty state and not from leftover bytes in raw storage.
		cl* str = (cl*)((IntPtr)self + 8);
		*(int*)((IntPtr)str + 16) = 0;
		*(int*)((IntPtr)str + 20) = 0;
		Module1.uvs(str, false, 0U);
		// Offset 0 and length uint.MaxValue ask uvp for the whole of the source cl.
		Module1.uvp(str, (cl*)((IntPtr)other + 8), 0U, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// Moves the stored address by _Off elements. For example, _Off = -2 moves it back 64 bytes.
	/// </summary>
	internal unsafe static boh* AdvanceIterator(boh* self, int _Off)
	{
		*(int*)self += _Off * 32;
		return self;
	}

	internal unsafe static lf* AdvanceIterator(lf* self, int _Off)
	{
		*(int*)self += _Off * 32;
		return self;
	}

	internal unsafe static random_access_iterator_tag* IteratorCategory(random_access_iterator_tag* self, lf* iterator)
	{
		return self;
	}

	internal unsafe static void ConstructElementAt(boi* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void DestroyElement(bok* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr)
	{
		Module1.uvs((cl*)((IntPtr)_Ptr + 8), true, 0U);
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* ElementValueType(DrariVio.Stash.CTripletRemapTable.Element* iterator)
	{
		return null;
	}

	/// <summary>
	/// Tag-dispatched form of CopyRange. It moves the caller's _First and _Dest copies directly and
	/// returns the destination end.
	/// </summary>
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* CopyRange(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last, DrariVio.Stash.CTripletRemapTable.Element* _Dest, _Nonscalar_ptr_iterator_tag tag)
	{
		if ((IntPtr)_First != (IntPtr)_Last)
		{
			do
			{
				Module1.AssignElement(_Dest, _First);
				_Dest = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)_Dest + 32);
				_First = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)_First + 32);
			}
			while ((IntPtr)_First != (IntPtr)_Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Copy-assigns one element field by field. The cl at offset 8 is assigned through vfe, not
	/// copied byte for byte.
	/// </summary>
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* AssignElement(DrariVio.Stash.CTripletRemapTable.Element* self, DrariVio.Stash.CTripletRemapTable.Element* other)
	{
		// The self check only guards the first three bytes. The triplet has its own address check,
		// and byte 6 and the vfe call always run.
		if ((IntPtr)self != (IntPtr)other)
		{
			*(byte*)self = *(byte*)other;
			*(byte*)((IntPtr)self + 1) = *(byte*)((IntPtr)other + 1);
			*(byte*)((IntPtr)self + 2) = *(byte*)((IntPtr)other + 2);
		}
		DrariVio.Stash.CTripletRemapTable.Element* source = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)other + 3);
		DrariVio.Stash.CTripletRemapTable.Element* target = (DrariVio.Stash.CTripletRemapTable.Element*)((IntPtr)self + 3);
		if ((IntPtr)target != (IntPtr)source)
		{
			*(byte*)target = *(byte*)source;
			*(byte*)((IntPtr)target + 1) = *(byte*)((IntPtr)source + 1);
			*(byte*)((IntPtr)target + 2) = *(byte*)((IntPtr)source + 2);
		}
		*(byte*)((IntPtr)self + 6) = *(byte*)((IntPtr)other + 6);
		Module1.vfe((cl*)((IntPtr)self + 8), (cl*)((IntPtr)other + 8));
		return self;
	}

	/// <summary>
	/// Rotates [_First, _Last) so _Mid becomes the first element, and returns where the old first
	/// element now sits. For example, 6 elements with _Mid at index 4 return _First + 2.
	/// </summary>
	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* Rotate(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Mid, DrariVio.Stash.CTripletRemapTable.Element* _Last)
	{
		// An empty left or right part leaves the order unchanged, so RotateRange is skipped. The
		// returned address is still computed.
		if ((IntPtr)_First != (IntPtr)_Mid && (IntPtr)_Mid != (IntPtr)_Last)
		{
			Module1.RotateRange(_First, _Mid, _Last, null, null);
		}
		return (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)_First + (((byte*)_Last - (byte*)_Mid) >> 5) * 32);
	}

	internal unsafe static void DestroyElement(boi* _Al, DrariVio.Stash.CTripletRemapTable.Element* _Ptr)
	{
		Module1.uvs((cl*)((IntPtr)_Ptr + 8), true, 0U);
	}

	internal unsafe static void ConstructElementAt(bok* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* MoveElement(DrariVio.Stash.CTripletRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* UninitializedCopy(lf _First, lf _Last, DrariVio.Stash.CTripletRemapTable.Element* _Dest, bok* _Al)
	{
		_Nonscalar_ptr_iterator_tag uninitializedTag;
		_Nonscalar_ptr_iterator_tag tag = uninitializedTag;
		return Module1.aleh(_First, _Last, _Dest, _Al, tag);
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* UncheckedElement(DrariVio.Stash.CTripletRemapTable.Element* _Src)
	{
		return _Src;
	}

	internal unsafe static random_access_iterator_tag* IteratorCategory(random_access_iterator_tag* self, DrariVio.Stash.CTripletRemapTable.Element** iterator)
	{
		return self;
	}

	/// <summary>
	/// Unlike the other Rotate, this overload calls RotateRange even when a part is empty.
	/// RotateRange then does nothing for a zero shift or when the shift equals the count.
	/// </summary>
	internal unsafe static void Rotate(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Mid, DrariVio.Stash.CTripletRemapTable.Element* _Last, random_access_iterator_tag tag)
	{
		Module1.RotateRange(_First, _Mid, _Last, null, null);
	}

	/// <summary>
	/// Distance in elements: byte difference divided by 32.
	/// </summary>
	internal unsafe static int Distance(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last)
	{
		return (int)(((byte*)_Last - (byte*)_First) >> 5);
	}

	/// <summary>
	/// Moves the pointer stored at *_Where by _Off elements of 32 bytes, writing it back as a
	/// 32-bit int.
	/// </summary>
	internal unsafe static void Advance(DrariVio.Stash.CTripletRemapTable.Element** _Where, int _Off)
	{
		*(int*)_Where += _Off * 32;
	}

	internal unsafe static void DestroyValue(boi* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr)
	{
		Module1.uvs((cl*)((IntPtr)_Ptr + 8), true, 0U);
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* ForwardElement(DrariVio.Stash.CTripletRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructElementFrom(boi* _Al, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Always tears down the cl member. Storage is freed only when bit 0 of flags is set. The
	/// pointer is returned either way, even if it no longer points to live memory.
	/// </summary>
	internal unsafe static void* DeleteElement(DrariVio.Stash.CTripletRemapTable.Element* self, uint flags)
	{
		Module1.uvs((cl*)((IntPtr)self + 8), true, 0U);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(self);
		}
		return self;
	}

	/// <summary>
	/// Element difference between two iterators. For example, addresses 0x1080 and 0x1000 give 0x80
	/// &gt;&gt; 5 = 4.
	/// </summary>
	internal unsafe static int IteratorDifference(lf* self, lf* _Right)
	{
		return *(int*)self - *(int*)_Right >> 5;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag PointerCategory(lf* first, DrariVio.Stash.CTripletRemapTable.Element** dest)
	{
		_Nonscalar_ptr_iterator_tag result;
		return result;
	}

	internal unsafe static int* ElementDistanceType(DrariVio.Stash.CTripletRemapTable.Element* iterator)
	{
		return null;
	}

	/// <summary>
	/// Rotates in place by following index cycles. The number of cycles is the greatest common
	/// divisor of the element count and the left-part length. Each cycle moves elements with aleo,
	/// the same call SwapElements makes. distanceType and valueType are not read.
	/// </summary>
	internal unsafe static void RotateRange(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Mid, DrariVio.Stash.CTripletRemapTable.Element* _Last, int* distanceType, DrariVio.Stash.CTripletRemapTable.Element* valueType)
	{
		int shift = (int)(((byte*)_Mid - (byte*)_First) >> 5);
		int count = (int)(((byte*)_Last - (byte*)_First) >> 5);
		int factor = count;
		int divisor = shift;
		// Euclid's algorithm leaves gcd(count, shift) in factor. For count 6 and shift 4, the
		// pairs go 6,4 then 4,2 then 2,0, so factor becomes 2.
		if (shift != 0)
		{
			do
			{
				int remainder = factor % divisor;
				factor = divisor;
				divisor = remainder;
			}
			while (divisor != 0);
		}
		// factor equals count when shift is 0 or equals count. The rotation is then a no-op and is
		// skipped.
		if (factor < count && 0 < factor)
		{
			uint shiftBytes = (uint)(shift * 32);
			// Cycles start at indexes factor, factor-1, ..., 1. Together these cover every residue
			// modulo the gcd, so each element belongs to exactly one cycle.
			DrariVio.Stash.CTripletRemapTable.Element* start = (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)_First + factor * 32);
			do
			{
				DrariVio.Stash.CTripletRemapTable.Element* hole = start;
				// The step from the cycle start is shift elements, wrapping to _First when it
				// lands exactly on _Last.
				DrariVio.Stash.CTripletRemapTable.Element* next = (byte*)start + (int)shiftBytes != (byte*)_Last ? (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)start + (int)shiftBytes) : _First;
				DrariVio.Stash.CTripletRemapTable.Element* following;
				do
				{
					Module1.aleo(hole, next);
					hole = next;
					int remaining = (int)(((byte*)_Last - (byte*)next) >> 5);
					// Steps ahead by shift if that stays inside the range, otherwise wraps. For
					// example, with count 6 and shift 4, index 4 has 2 remaining and wraps to
					// index 4 - 2 = 2.
					if (shift < remaining)
					{
						following = (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)next + (int)shiftBytes);
					}
					else
					{
						following = (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)_First + (shift - remaining) * 32);
					}
					next = following;
				}
				while ((IntPtr)following != (IntPtr)start);
				// Each cycle closes when the next index returns to start. The next cycle then
				// begins one element lower.
				factor -= 1;
				start = (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)start - 32);
			}
			while (factor > 0);
		}
	}

	/// <summary>
	/// Adds the element distance to *_Off instead of overwriting it, so the caller must initialise
	/// the counter.
	/// </summary>
	internal unsafe static void Distance(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last, int* _Off, random_access_iterator_tag tag)
	{
		*_Off += (int)(((byte*)_Last - (byte*)_First) >> 5);
	}

	internal unsafe static void Advance(DrariVio.Stash.CTripletRemapTable.Element** _Where, int _Off, random_access_iterator_tag tag)
	{
		*(int*)_Where += _Off * 32;
	}

	internal unsafe static void ConstructElementFill(boi* self, DrariVio.Stash.CTripletRemapTable.Element* _Ptr, DrariVio.Stash.CTripletRemapTable.Element* _V0)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				Module1.CopyConstructElement(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete(_Ptr, _Ptr);
			}
		}
	}

	internal unsafe static void SwapElements(DrariVio.Stash.CTripletRemapTable.Element* _Left, DrariVio.Stash.CTripletRemapTable.Element* _Right)
	{
		Module1.aleo(_Left, _Right);
	}

	internal unsafe static DrariVio.Stash.CTripletRemapTable.Element* UnwrapElement(DrariVio.Stash.CTripletRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The level is kept scaled by 258 in the 16-bit word at offset 10, and reading divides it
	/// back. For example, level 100 is stored as 25800 and reads back as 100.
	/// </summary>
	internal unsafe static byte GetMultiSampleLevel(CPCMOsc.CMultiSample* self)
	{
		return (byte)(*(ushort*)((IntPtr)self + 10) / 258);
	}

	internal unsafe static void SetMultiSampleLevel(CPCMOsc.CMultiSample* self, byte byLevel)
	{
		*(short*)((IntPtr)self + 10) = (short)(byLevel * 258);
	}

	internal unsafe static ushort GetAmpRawLevel(CPCMOsc.CAmp* self)
	{
		return *(ushort*)self;
	}

	internal unsafe static byte GetAmpLevel(CPCMOsc.CAmp* self)
	{
		return (byte)(*(ushort*)self / 258);
	}

	/// <summary>
	/// The amp level uses the same 258 scaling as the multisample level, but in the word at offset
	/// 0. GetAmpRawLevel returns that unscaled word.
	/// </summary>
	internal unsafe static void SetAmpLevel(CPCMOsc.CAmp* self, byte Level)
	{
		*(short*)self = (short)(Level * 258);
	}

	internal unsafe static void SetSend(CPCMProgram* self, byte bySend)
	{
		*(byte*)((IntPtr)self + 305) = bySend;
	}

	/// <summary>
	/// The drum family is kept as a signed byte at offset 302 and converted straight to the enum,
	/// with no range check.
	/// </summary>
	internal unsafe static EDrumFamily GetDrumFamily(CPCMProgram* self)
	{
		return (EDrumFamily)(*(sbyte*)((IntPtr)self + 302));
	}

	internal unsafe static void SetDrumFamily(CPCMProgram* self, EDrumFamily eDF)
	{
		*(sbyte*)((IntPtr)self + 302) = (sbyte)eDF;
	}

	/// <summary>
	/// Packs the part number into the low 5 bits of byte 21 and keeps the top 3 bits. For example,
	/// old byte 224 with number 5: (5 ^ 224) &amp; 31 = 5, then 5 ^ 224 = 229. Numbers above 31
	/// lose their high bits.
	/// </summary>
	internal unsafe static void SetPartNumber(CPCMDrumKit.CPart* self, byte byNumber)
	{
		*(sbyte*)((IntPtr)self + 21) = (sbyte)(((int)byNumber ^ (int)(*(byte*)((IntPtr)self + 21))) & 31 ^ (int)(*(byte*)((IntPtr)self + 21)));
	}

	/// <summary>
	/// The start type uses bits 5 to 7 of the same byte as the part number. Values 3 and above are
	/// ignored, leaving the byte unchanged.
	/// </summary>
	internal unsafe static void SetStartType(CPCMDrumKit.CPart* self, byte byStartType)
	{
		if (byStartType < 3)
		{
			*(sbyte*)((IntPtr)self + 21) = (sbyte)(((int)(*(byte*)((IntPtr)self + 21)) & 31 | (int)byStartType << 5));
		}
	}

	/// <summary>
	/// ORs the byte at offset 1 with 1 when the 5-bit part number is non-zero, so bit 0 of the
	/// result is set by either source.
	/// </summary>
	internal unsafe static byte GetPartState(CPCMDrumKit.CPart* self)
	{
		int hasNumber;
		if ((((int)(*(byte*)((IntPtr)self + 21))) & 31) == 0)
		{
			hasNumber = 0;
		}
		else
		{
			hasNumber = 1;
		}
		return (byte)(((int)(*(byte*)((IntPtr)self + 1))) | hasNumber);
	}

	internal unsafe static ushort GetPartWord(CPCMDrumKit.CPart* self)
	{
		return *(ushort*)((IntPtr)self + 6);
	}

	/// <summary>
	/// The word at 3096 holds the part total in its low 15 bits and the using flag in bit 15. The
	/// XOR-mask form replaces only the low 15 bits. For example, 0x8003 with 10 gives 0x800A, and
	/// totals above 32767 are cut to 15 bits.
	/// </summary>
	internal unsafe static void SetTotalParts(CPCMDrumKit* self, uint uTotParts)
	{
		*(short*)((IntPtr)self + 3096) = (short)(((int)(*(ushort*)((IntPtr)self + 3096)) ^ (int)uTotParts) & 32767 ^ (int)(*(ushort*)((IntPtr)self + 3096)));
	}

	internal unsafe static void SetPartsWord(CPCMDrumKit* self, ushort wValue)
	{
		*(ushort*)((IntPtr)self + 3096) = wValue;
	}

	internal unsafe static ushort GetPartsWord(CPCMDrumKit* self)
	{
		return *(ushort*)((IntPtr)self + 3096);
	}

	/// <summary>
	/// Sets or clears only bit 15 of the parts word, leaving the 15-bit part total as it was.
	/// </summary>
	internal unsafe static void SetUsing(CPCMDrumKit* self, [MarshalAs(UnmanagedType.U1)] bool bUsing)
	{
		if (bUsing)
		{
			*(short*)((IntPtr)self + 3096) = (short)(*(ushort*)((IntPtr)self + 3096) | 32768);
		}
		else
		{
			*(short*)((IntPtr)self + 3096) = (short)(*(ushort*)((IntPtr)self + 3096) & 32767);
		}
	}

	internal unsafe static CPCMDrumKit.EPlayMode GetPlayMode(CPCMDrumKit* self)
	{
		return (CPCMDrumKit.EPlayMode)(*(byte*)((IntPtr)self + 3098));
	}

	internal unsafe static void SetPlayMode(CPCMDrumKit* self, CPCMDrumKit.EPlayMode ePlayMode)
	{
		*(sbyte*)((IntPtr)self + 3098) = (sbyte)ePlayMode;
	}

	/// <summary>
	/// Layout: the bool at 0 chooses the larger drum-kit part sizes in GetChunkSize. The int at 8
	/// is always 34, and the int at 4 is 34 or 26 depending on the flag. The chunk pointer at 12
	/// starts as 0 and the format at 16 as -1. The data pointer at 20 is set later.
	/// </summary>
	internal unsafe static CPCMProgramChunkIO* ConstructChunkIO(CPCMProgramChunkIO* self, [MarshalAs(UnmanagedType.U1)] bool bMakeDKsExtOnLoading)
	{
		(*(bool*)self) = bMakeDKsExtOnLoading;
		(*(int*)((IntPtr)self + 8)) = 34;
		if (bMakeDKsExtOnLoading)
		{
			(*(int*)((IntPtr)self + 4)) = 34;
		}
		else
		{
			(*(int*)((IntPtr)self + 4)) = 26;
		}
		(*(int*)((IntPtr)self + 12)) = 0;
		(*(int*)((IntPtr)self + 16)) = -1;
		return self;
	}

	internal unsafe static void DestroyChunkIO(CPCMProgramChunkIO* self)
	{
	}

	/// <summary>
	/// Works out the byte size of a program chunk with the given id, version and release, using the
	/// data block behind tHRes. It also stores that data pointer at offset 20 as a side effect.
	/// </summary>
	internal unsafe static uint GetChunkSize(CPCMProgramChunkIO* self, void* tHRes, byte byChunkId, byte byChunkVer, byte byChunkRel)
	{
		int format = Module1.GetChunkFormat(byChunkId, byChunkVer, byChunkRel);
		// The unsigned comparison also rejects -1, the value GetChunkFormat returns for an unknown
		// combination, so only formats 0 to 9 go on.
		if ((uint)format > 9U)
		{
			return 0U;
		}
		byte* dataPointer = (byte*)Module1.GetDataPointer(tHRes);
		if (dataPointer == null)
		{
			return 0U;
		}
		(*(int*)((IntPtr)self + 20)) = (int)dataPointer;
		// The data pointer is stored before any size is computed, so a later call sees this block
		// even if the result turns out to be 0.
		uint result = 0U;
		// Only the low 6 bits of byte 306 count, so the per-entry term ranges over 0 to 63
		// entries.
		uint count = (uint)((int)(*(dataPointer + 306)) & 63);
		// Each format has a fixed header plus a per-entry size. For example, format 0 with 2
		// entries gives 2 * 152 + 74 = 378 bytes.
		switch (format)
		{
		case 0:
			result = count * 152U + 74U;
			break;
		case 1:
			result = count * 172U + 76U;
			break;
		case 2:
			result = count * 180U + 77U;
			break;
		case 3:
			result = count * 177U + 83U;
			break;
		case 4:
			result = count * 177U + 183U;
			break;
		case 5:
			result = count * 179U + 186U;
			break;
		case 6:
			result = count * 191U + 325U;
			break;
		case 7:
			result = count * 191U + 309U;
			break;
		case 8:
			result = count * 195U + 313U;
			break;
		case 9:
			result = count * 198U + 313U;
			break;
		}
		// Bit 1 of the data's first byte adds a drum-kit section. Format 0 adds a flat 4096 bytes,
		// while the other formats scale with the part count.
		if ((int)(*dataPointer >> 1 & 1) != 0)
		{
			if (format == 0)
			{
				result += 4096U;
			}
			else
			{
				// The part count comes from the low 15 bits of the word at 3096, the same word
				// SetTotalParts writes, with the using flag masked off.
				uint partCount = (uint)(*(ushort*)((IntPtr)dataPointer + 3096)) & 32767U;
				switch (format - 1)
				{
				// Switching on format - 1 maps formats 1 to 5 onto these cases, formats 6 to 8
				// onto cases 5 to 7, and format 9 onto case 8.
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				{
					int partSize;
					// The byte at offset 0 of this object picks the larger part size, which is
					// always 8 bytes bigger. ConstructChunkIO sets this byte.
					if ((int)(*(byte*)self) == 0)
					{
						partSize = 12;
					}
					else
					{
						partSize = 20;
					}
					result = (uint)partSize * partCount + result + 2306U;
					break;
				}
				case 5:
				case 6:
				case 7:
				{
					int partSize;
					if ((int)(*(byte*)self) == 0)
					{
						partSize = 22;
					}
					else
					{
						partSize = 30;
					}
					result = (uint)partSize * partCount + result + 2306U;
					break;
				}
				case 8:
				{
					int partSize;
					if ((int)(*(byte*)self) == 0)
					{
						partSize = 24;
					}
					else
					{
						partSize = 32;
					}
					// For example, format 9 with the byte at offset 0 clear and 10 parts adds 24 *
					// 10 + 2563 = 2803 bytes.
					result = (uint)partSize * partCount + result + 2563U;
					break;
				}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Stores the chunk and its decoded format. On failure the object is left with format -1, and
	/// the stored chunk pointer is cleared or null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetChunk(CPCMProgramChunkIO* self, CChunk* poChunk)
	{
		(*(int*)((IntPtr)self + 12)) = (int)poChunk;
		if (poChunk == null)
		{
			(*(int*)((IntPtr)self + 16)) = -1;
			return false;
		}
		int format = Module1.GetChunkFormat(poChunk);
		(*(int*)((IntPtr)self + 16)) = format;
		// An unrecognised chunk clears the stored pointer again, so a failed call never leaves a
		// chunk without a valid format.
		if (format == -1)
		{
			(*(int*)((IntPtr)self + 12)) = 0;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Only updates the data pointer at offset 20 and leaves the chunk and format fields unchanged.
	/// A null data pointer keeps the previous value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetData(CPCMProgramChunkIO* self, void* tHRes)
	{
		byte* dataPointer = (byte*)Module1.GetDataPointer(tHRes);
		if (dataPointer == null)
		{
			return false;
		}
		(*(int*)((IntPtr)self + 20)) = (int)dataPointer;
		return true;
	}

	/// <summary>
	/// Reads the chunk id, version and release bytes at offsets 16, 17 and 18 and decodes them like
	/// the byte overload.
	/// </summary>
	internal unsafe static int GetChunkFormat(CChunk* pkoChunk)
	{
		byte release = *(byte*)((IntPtr)pkoChunk + 18);
		byte version = *(byte*)((IntPtr)pkoChunk + 17);
		byte chunkId = *(byte*)((IntPtr)pkoChunk + 16);
		return Module1.GetChunkFormat(chunkId, version, release);
	}

	/// <summary>
	/// Maps the header bytes to a format index from 0 to 9. Id 7 with version 0 and release 0, 2, 3
	/// or 4 gives 0 to 3. Id 16 with version 0 and release 0 gives 4. Id 16 with versions 1 to 5
	/// gives 5 to 9. Anything else gives -1.
	/// </summary>
	internal static int GetChunkFormat(byte byChunkId, byte byVer, byte byRel)
	{
		int result = -1;
		if (byChunkId == 7)
		{
			if (byVer == 0)
			{
				if (byRel == 0)
				{
					result = 0;
				}
				else if (byRel == 2)
				{
					result = 1;
				}
				else if (byRel == 3)
				{
					result = 2;
				}
				else if (byRel == 4)
				{
					result = 3;
				}
			}
		}
		else if (byChunkId == 16)
		{
			if (byVer == 0)
			{
				if (byRel == 0)
				{
					result = 4;
				}
			}
			else if ((byte)(byVer - 1) <= 4)
			{
				// The byte subtraction limits this branch to versions 1 to 5, since version 0
				// wraps to 255. For example, version 3 gives format 7, whatever the release byte
				// holds.
				result = (int)(byVer + 4);
			}
		}
		return result;
	}
}
