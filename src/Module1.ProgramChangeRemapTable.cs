/*
 * Low-level helpers for 32-bit memory layouts: growable arrays of 4-byte pointers and of 12-byte
 * remap Element records, with their iterators, growth, allocation and release, plus a few string
 * and match-result helpers. Each array keeps three 32-bit addresses at offsets 0, 4 and 8: start,
 * end of the used part, and end of storage. Each iterator is one address that steps by the element
 * size. Appending first checks whether the value lives inside the array, because growing may move
 * storage, then grows when full, constructs at the used end and advances it. Allocation refuses
 * counts whose byte size would not fit in 32 bits.
 */
#pragma warning disable 436

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Tests the character through a classification facet. It reads the 16-bit mask at offset 0 of
    /// self and the locale stored at offset 4, passes the locale through aboy, and hands all three
    /// values to ayxa, returning its answer as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acbs(global::boost.algorithm.detail.is_classifiedF* self, [MarshalAs(UnmanagedType.U2)] char Ch)
    {
        return global::Module1.ayxa(global::Module1.aboy((global::std.locale*)((nint)self + 4)), *(short*)self, Ch);
    }

    /// <summary>
    /// Steps the 32-bit value at offset 0 back by 2 and returns the same pointer, so calls can
    /// chain.
    /// </summary>
    internal static unsafe global::std.es* acbt(global::std.es* self)
    {
        *(int*)self += -2;
        return self;
    }

    /// <summary>
    /// Same step back by 2, applied to a different type; the returned pointer is self.
    /// </summary>
    internal static unsafe global::std.bn* acbu(global::std.bn* self)
    {
        *(int*)self += -2;
        return self;
    }

    /// <summary>
    /// Builds an iterator from the array's start address at offset 0, writing it into result and
    /// returning it.
    /// </summary>
    internal static unsafe global::std.ald* vie(global::std.lg* self, global::std.ald* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Builds an iterator from the used end at offset 4, one past the last stored pointer.
    /// </summary>
    internal static unsafe global::std.ald* vif(global::std.lg* self, global::std.ald* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Appends one 4-byte pointer. In either branch, when the used end equals the storage end, acch
    /// grows the array by at least one slot. The value is then copied into the slot at the used
    /// end, and the used end advances by 4.
    /// </summary>
    internal static unsafe void accb(global::std.lg* self, global::DrariVio.Stash.IView** _Val)
    {
        // num is the used end before any growth, and the range test below uses it.
        int num = *(int*)((nint)self + 4);
        // Evaluates to 1 when _Val lies in [start, used end), meaning it points at an element
        // already stored in this array; otherwise 0.
        int num1 = (((uint)_Val >= (uint)num) || ((uint)(*(int*)self) > (uint)_Val) ? 0 : 1);
        if ((byte)num1 == 0u)
        {
            // The array is full. acch may move storage, which is why the aliased branch below
            // saves an index first.
            if (num == *(int*)((nint)self + 8))
            {
                global::Module1.acch(self, 1u);
            }
            // This is the slot at the used end. When it is null the write is skipped, but the used
            // end still advances.
            global::DrariVio.Stash.IView** vPtrPtr = (global::DrariVio.Stash.IView**)(*(int*)((nint)self + 4));
            if (vPtrPtr != null)
            {
                *(int*)vPtrPtr = *(int*)_Val;
            }
            *(int*)((nint)self + 4) += 4;
            return;
        }
        else
        {
            // Element index of _Val, taken before growth so it can be reapplied to a buffer that
            // may have moved. Example: start 0x1000 and _Val 0x100C give (12 >> 2) = 3.
            nint num2 = (int)((int)_Val - (int)(*(int*)self)) >> 2;
            if (num == *(int*)((nint)self + 8))
            {
                global::Module1.acch(self, 1u);
            }
            global::DrariVio.Stash.IView** intPtr1 = (global::DrariVio.Stash.IView**)(*(int*)((nint)self + 4));
            // Rebuilds the source address from the current start plus index * 4, so the copy reads
            // from the buffer as it is after acch.
            global::DrariVio.Stash.IView** vPtrPtr1 = (global::DrariVio.Stash.IView**)((int)*(int*)self + (int)(num2 << 2));
            if (intPtr1 != null)
            {
                // flag stays false only if the copy throws; in that case the finally block passes
                // the slot to delete before the exception continues.
                bool flag = false;
                try
                {
                    *(int*)intPtr1 = *(int*)vPtrPtr1;
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        global::Module1.delete((void*)intPtr1, (void*)intPtr1);
                    }
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
            return;
        }
    }

    /// <summary>
    /// Dereferences the iterator by returning its stored address as an element pointer.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accd(global::std.ald* self)
    {
        return (global::DrariVio.Stash.IView**)(*(int*)self);
    }

    /// <summary>
    /// Prefix increment that moves one 4-byte element forward and returns the same iterator.
    /// </summary>
    internal static unsafe global::std.ald* acce(global::std.ald* self)
    {
        *(int*)self += 4;
        return self;
    }

    /// <summary>
    /// True when _Ptr lies inside the used part, start inclusive and used end exclusive. accb uses
    /// the same test to detect an append of one of the array's own elements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool accg(global::std.lg* self, global::DrariVio.Stash.IView** _Ptr)
    {
        int num = (((uint)_Ptr >= (uint)(*(int*)((nint)self + 4))) || ((uint)(*(int*)self) > (uint)_Ptr) ? 0 : 1);
        return (byte)num != 0;
    }

    /// <summary>
    /// Empty hook that takes a range; nothing is done for these pointer elements.
    /// </summary>
    internal static unsafe void acci(global::std.lg* self, global::DrariVio.Stash.IView** first, global::DrariVio.Stash.IView** last)
    {
    }

    /// <summary>
    /// Sets the iterator to _Parg; the container argument is not stored.
    /// </summary>
    internal static unsafe global::std.ald* accj(global::std.ald* self, global::DrariVio.Stash.IView** _Parg, global::std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Free slots left before growth: (storage end − used end) / 4. Example: 0x1010 − 0x1008 gives
    /// 2.
    /// </summary>
    internal static unsafe uint acck(global::std.lg* self)
    {
        return (uint)((int)((int)(*(int*)((nint)self + 8) - (int)(*(int*)((nint)self + 4))) >> 2));
    }

    /// <summary>
    /// Chooses the new capacity, in pointers, when the array must grow to hold at least _Count.
    /// </summary>
    internal static unsafe uint accl(global::std.lg* self, uint _Count)
    {
        uint num;
        uint num1;
        // Current capacity in elements: (storage end − start) / 4.
        uint num2 = (uint)((int)((int)(*(int*)((nint)self + 8) - (int)(*(int*)self)) >> 2));
        uint num3 = num2 >> 1;
        // Grows by half as long as the result stays within 1073741823, the largest count whose
        // byte size (count * 4) fits in 32 bits. Otherwise num1 becomes 0 and _Count alone
        // decides. Example: capacity 10 gives 15, and capacity 0 gives 0.
        if (1073741823u - num3 >= num2)
        {
            num1 = (uint)(num3 + num2);
        }
        else
        {
            num1 = (uint)0;
        }
        num = num1;
        // The result is never below the request. Example: capacity 0 with _Count 1 yields 1.
        uint num4 = (((uint)num >= (uint)_Count) ? (uint)num : (uint)_Count);
        num = num4;
        return num;
    }

    /// <summary>
    /// Capacity in elements: (storage end − start) / 4, the same value as num2 in accl.
    /// </summary>
    internal static unsafe uint accn(global::std.lg* self)
    {
        return (uint)((int)((int)(*(int*)((nint)self + 8) - (int)(*(int*)self))) >> 2);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** acco(global::DrariVio.Stash.IView** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Constructs one pointer element in place by copying the 4-byte value at _V0 into _Ptr; a null
    /// _Ptr is skipped.
    /// </summary>
    internal static unsafe void accp(global::std.mc* self, global::DrariVio.Stash.IView** _Ptr, global::DrariVio.Stash.IView** _V0)
    {
        global::DrariVio.Stash.IView** intPtr = _Ptr;
        bool flag = false;
        // flag is set on both paths, so delete in the finally block runs only if the copy itself
        // throws.
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                global::Module1.delete((void*)intPtr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest with memmove, which handles overlapping ranges, and returns
    /// _Dest plus the byte count. Example: 3 pointers move 12 bytes and the result is _Dest + 12.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accq(global::DrariVio.Stash.IView** _First, global::DrariVio.Stash.IView** _Last, global::DrariVio.Stash.IView** _Dest)
    {
        // The byte count is rounded down to whole 4-byte elements by >> 2 followed by * 4.
        uint num = (uint)((((int)(int)((int)_Last - (int)_First)) >> 2) * 4);
        global::Module1.memmove((void*)_Dest, (void*)_First, num);
        return (global::DrariVio.Stash.IView**)(num + (int)_Dest);
    }

    /// <summary>
    /// Same memmove copy, placing the range at _Ptr. The end is computed from memmove's returned
    /// destination plus the byte count.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accr(global::std.lg* self, global::DrariVio.Stash.IView** _First, global::DrariVio.Stash.IView** _Last, global::DrariVio.Stash.IView** _Ptr)
    {
        uint num = (uint)((((int)(int)((int)_Last - (int)_First)) >> 2) * 4);
        return (global::DrariVio.Stash.IView**)((int)global::Module1.memmove((void*)_Ptr, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accs(global::DrariVio.Stash.IView** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded in-place copy as accp, reached through the mb allocator type.
    /// </summary>
    internal static unsafe void acct(global::std.mb* _Al, global::DrariVio.Stash.IView** _Ptr, global::DrariVio.Stash.IView** _V0)
    {
        global::DrariVio.Stash.IView** intPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                global::Module1.delete((void*)intPtr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Overload selected by the scalar-pointer tag. It does the same memmove copy and returns the
    /// end of the destination.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accq(global::DrariVio.Stash.IView** _First, global::DrariVio.Stash.IView** _Last, global::DrariVio.Stash.IView** _Dest, global::std._Scalar_ptr_iterator_tag tag)
    {
        uint num = (uint)((((int)(int)((int)_Last - (int)_First)) >> 2) * 4);
        global::Module1.memmove((void*)_Dest, (void*)_First, num);
        return (global::DrariVio.Stash.IView**)(num + (int)_Dest);
    }

    /// <summary>
    /// memmove copy of the pointer range that returns destination plus bytes; the allocator
    /// argument has no effect.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accu(global::DrariVio.Stash.IView** _First, global::DrariVio.Stash.IView** _Last, global::DrariVio.Stash.IView** _Dest, global::std.mc* _Al)
    {
        uint num = (uint)((((int)(int)((int)_Last - (int)_First)) >> 2) * 4);
        return (global::DrariVio.Stash.IView**)((int)global::Module1.memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Same guarded in-place pointer copy as accp and acct.
    /// </summary>
    internal static unsafe void accv(global::std.mb* self, global::DrariVio.Stash.IView** _Ptr, global::DrariVio.Stash.IView** _V0)
    {
        global::DrariVio.Stash.IView** intPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                global::Module1.delete((void*)intPtr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Always returns null, whatever value is passed.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accw(global::DrariVio.Stash.IView** value)
    {
        return null;
    }

    /// <summary>
    /// Overload whose allocator, value tag and scalar tag do not affect the result; it performs the
    /// same memmove copy.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.IView** accx(global::DrariVio.Stash.IView** _First, global::DrariVio.Stash.IView** _Last, global::DrariVio.Stash.IView** _Dest, global::std.mc* al, global::DrariVio.Stash.IView** valueTag, global::std._Scalar_ptr_iterator_tag tag)
    {
        uint num = (uint)((((int)(int)((int)_Last - (int)_First)) >> 2) * 4);
        return (global::DrariVio.Stash.IView**)((int)global::Module1.memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Clears the 32-bit field at offset 0 of the program change value.
    /// </summary>
    internal static unsafe global::CFullProgramChange* vdb(global::CFullProgramChange* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Two values are equal when their 32-bit fields at offset 0 match; nothing else is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool accy(global::CFullProgramChange* self, global::CFullProgramChange* rOther)
    {
        return (byte)(*(int*)self == *(int*)rOther ? 1 : 0) != 0;
    }

    /// <summary>
    /// Copies that single 32-bit field and returns self for chaining.
    /// </summary>
    internal static unsafe global::CFullProgramChange* accz(global::CFullProgramChange* self, global::CFullProgramChange* rCopyFrom)
    {
        *(int*)self = *(int*)rCopyFrom;
        return self;
    }

    /// <summary>
    /// Forwards the logic_error to aytj as its exception base.
    /// </summary>
    internal static unsafe void acdc(global::std.logic_error* self)
    {
        global::Module1.aytj((global::std.exception*)self);
    }

    /// <summary>
    /// Same forwarding for overflow_error.
    /// </summary>
    internal static unsafe void acde(global::std.overflow_error* self)
    {
        global::Module1.aytj((global::std.exception*)self);
    }

    /// <summary>
    /// Initializes an Element: the 32-bit fields at offsets 0 and 4 become zero and the byte at
    /// offset 8 becomes 1. The record spans 12 bytes, the stride used by every Element array here.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acdf(global::DrariVio.Stash.CProgramChangeRemapTable.Element* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(sbyte*)((nint)self + 8) = 1;
        return self;
    }

    /// <summary>
    /// Begin iterator of the remap table's Element storage, read from offset 0.
    /// </summary>
    internal static unsafe global::std.ld* acdg(global::DrariVio.Stash.CProgramChangeRemapTable* self, global::std.ld* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// End iterator, read from offset 4: one past the last used Element.
    /// </summary>
    internal static unsafe global::std.ld* acdh(global::DrariVio.Stash.CProgramChangeRemapTable* self, global::std.ld* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Empty; the exception argument is ignored.
    /// </summary>
    internal static unsafe void acdi(global::std.exception* ex)
    {
    }

    /// <summary>
    /// Zeroes the first 12 bytes of the table one byte at a time, covering the addresses at offsets
    /// 0, 4 and 8 that acdg and acdh read.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable* acdk(global::DrariVio.Stash.CProgramChangeRemapTable* self)
    {
        *(sbyte*)self = 0;
        *(sbyte*)((nint)self + 1) = 0;
        *(sbyte*)((nint)self + 2) = 0;
        *(sbyte*)((nint)self + 3) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        *(sbyte*)((nint)self + 5) = 0;
        *(sbyte*)((nint)self + 6) = 0;
        *(sbyte*)((nint)self + 7) = 0;
        *(sbyte*)((nint)self + 8) = 0;
        *(sbyte*)((nint)self + 9) = 0;
        *(sbyte*)((nint)self + 10) = 0;
        *(sbyte*)((nint)self + 11) = 0;
        return self;
    }

    /// <summary>
    /// Makes an empty Element array by setting start, used end and storage end to zero.
    /// </summary>
    internal static unsafe global::std.lc* acdq(global::std.lc* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Begin iterator (start address) of the alp type.
    /// </summary>
    internal static unsafe global::std.alp* acdr(global::std.lc* self, global::std.alp* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Overload that produces an ld iterator from the same start address.
    /// </summary>
    internal static unsafe global::std.ld* acdr(global::std.lc* self, global::std.ld* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// End iterator (used end) of the alp type.
    /// </summary>
    internal static unsafe global::std.alp* acds(global::std.lc* self, global::std.alp* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// End iterator of the ld type.
    /// </summary>
    internal static unsafe global::std.ld* acds(global::std.lc* self, global::std.ld* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Appends one 12-byte Element using the same plan as accb. It detects whether _Val points into
    /// the array, grows through acej by at least one slot when full, copies the three fields into
    /// the slot at the used end, and advances the used end by 12.
    /// </summary>
    internal static unsafe void acdt(global::std.lc* self, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Val)
    {
        int num = *(int*)((nint)self + 4);
        // Evaluates to 1 when _Val lies in [start, used end).
        int num1 = (((uint)_Val >= (uint)num) || ((uint)(*(int*)self) > (uint)_Val) ? 0 : 1);
        if ((byte)num1 == 0u)
        {
            if (num == *(int*)((nint)self + 8))
            {
                global::Module1.acej(self, 1u);
            }
            global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr3 = (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)(*(int*)((nint)self + 4));
            if (elementPtr3 != null)
            {
                *(int*)elementPtr3 = *(int*)_Val;
                *(int*)((nint)elementPtr3 + 4) = *(int*)((nint)_Val + 4);
                *(sbyte*)((nint)elementPtr3 + 8) = *(sbyte*)((nint)_Val + 8);
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 12;
            return;
        }
        else
        {
            // Index of the aliased element, computed before acej may move storage. Example: _Val
            // at start + 36 gives index 3.
            nint num2 = ((int)_Val - (int)(*(int*)self)) / 12;
            if (num == *(int*)((nint)self + 8))
            {
                global::Module1.acej(self, 1u);
            }
            // start is read after growth, so num2 * 12 + start points into the current buffer.
            global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr4 = (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)(*(int*)self);
            global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr5 = (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)(*(int*)((nint)self + 4));
            if (elementPtr5 != null)
            {
                // delete in the finally block runs only if one of the field copies throws.
                bool flag = false;
                try
                {
                    *(int*)elementPtr5 = *(int*)(num2 * 12 + (int)elementPtr4);
                    *(int*)((nint)elementPtr5 + 4) = *(int*)((long)(num2 * 12 + (int)elementPtr4) + 4L);
                    *(sbyte*)((nint)elementPtr5 + 8) = *(sbyte*)((long)(num2 * 12 + (int)elementPtr4) + 8L);
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        global::Module1.delete((void*)elementPtr5, (void*)elementPtr5);
                    }
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 12;
            return;
        }
    }

    /// <summary>
    /// Clears the array: aytk is called on it as a container base, then the used end is set back to
    /// start. Storage stays allocated.
    /// </summary>
    internal static unsafe void acdu(global::std.lc* self)
    {
        global::Module1.aytk((global::std._Container_base0*)self);
        *(int*)((nint)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Dereferences the iterator by returning the current Element address.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acdv(global::std.ld* self)
    {
        return (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)(*(int*)self);
    }

    /// <summary>
    /// Advances the iterator by one Element (12 bytes).
    /// </summary>
    internal static unsafe global::std.ld* acdw(global::std.ld* self)
    {
        *(int*)self = *(int*)self + 12;
        return self;
    }

    /// <summary>
    /// Inequality test. The inner expression is 1 when the addresses match and the outer one
    /// inverts it, so the result is true when they differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acdx(global::std.ld* self, global::std.ld* _Right)
    {
        return (byte)(((byte)(((*((int*)self) != *(int*)_Right) ? 0 : 1)) == 0 ? 1 : 0) != 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// When the 32-bit value at offset 4 is non-zero it is passed to vbt; zero is skipped.
    /// </summary>
    internal static unsafe void acdy(global::boost.als* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0)
        {
            global::Module1.vbt(num);
        }
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe global::std.alt* acdz(global::std.alt* self)
    {
        return self;
    }

    /// <summary>
    /// Looks up sub-entry sub in a sequence of 12-byte entries. An out-of-range index yields the
    /// fallback entry stored at offset 16 of self.
    /// </summary>
    internal static unsafe global::boost.alv* acec(global::boost.alu* self, int sub)
    {
        // When the byte at offset 40 is set and the entry range from offset 0 to offset 4 is
        // empty, acev is called first.
        if ((*(sbyte*)((nint)self + 40) != 0) && (*(int*)self == *(int*)((nint)self + 4)))
        {
            global::Module1.acev();
        }
        // Shifts the index by two, so sub −2 addresses entry 0 and sub 0 addresses entry 2.
        sub += 2;
        uint num = (uint)(*(int*)self);
        // Checks the index against the entry count (end − start) / 12. Example with 5 entries: sub
        // 0 becomes index 2 and returns start + 24; sub −3 becomes −1 and returns the fallback;
        // sub 3 becomes 5 and also returns the fallback.
        if ((sub >= (int)(((*(int*)((nint)self + 4) - (int)num)) / 12)) || (sub < 0))
        {
            return (global::boost.alv*)((nint)self + 16);
        }
        else
        {
            return (global::boost.alv*)(sub * 12 + (int)num);
        }
    }

    /// <summary>
    /// Dereferences the alp iterator.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acee(global::std.alp* self)
    {
        return (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)(*(int*)self);
    }

    /// <summary>
    /// Advances the alp iterator by one 12-byte Element.
    /// </summary>
    internal static unsafe global::std.alp* acef(global::std.alp* self)
    {
        *(int*)self = *(int*)self + 12;
        return self;
    }

    /// <summary>
    /// Same as acdy: a non-zero word at offset 4 is passed to vbt.
    /// </summary>
    internal static unsafe void aceg(global::boost.alw* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0)
        {
            global::Module1.vbt(num);
        }
    }

    /// <summary>
    /// Same guarded vbt call for the alx type.
    /// </summary>
    internal static unsafe void aceh(global::boost.alx* self)
    {
        uint num = (uint)(*(int*)((nint)self + 4));
        if (num != 0)
        {
            global::Module1.vbt(num);
        }
    }

    /// <summary>
    /// True when _Ptr lies in [start, used end) of the Element array, the same test acdt applies
    /// inline.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acei(global::std.lc* self, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Ptr)
    {
        int num = (((uint)_Ptr >= (uint)(*(int*)((nint)self + 4))) || ((uint)(*(int*)self) > (uint)_Ptr) ? 0 : 1);
        return (byte)num != 0;
    }

    /// <summary>
    /// Empty range hook for Elements.
    /// </summary>
    internal static unsafe void acek(global::std.lc* self, global::DrariVio.Stash.CProgramChangeRemapTable.Element* first, global::DrariVio.Stash.CProgramChangeRemapTable.Element* last)
    {
    }

    /// <summary>
    /// Zeroes the three array addresses.
    /// </summary>
    internal static unsafe global::std.mu* acel(global::std.mu* self, global::std.nl* al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Sets the iterator to _Parg; the container argument is not stored.
    /// </summary>
    internal static unsafe global::std.ld* acem(global::std.ld* self, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Parg, global::std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Dereferences the ld iterator.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acen(global::std.ld* self)
    {
        return (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)(*(int*)self);
    }

    /// <summary>
    /// Equality test that is true when both iterators hold the same address; acdx is its negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aceo(global::std.ld* self, global::std.ld* _Right)
    {
        return (byte)((*((int*)self) != *(int*)_Right) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Zeroes the two 32-bit fields at offsets 0 and 4.
    /// </summary>
    internal static unsafe global::boost.alx* acep(global::boost.alx* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Makes an empty ama array by zeroing its three addresses.
    /// </summary>
    internal static unsafe global::std.ama* aceq(global::std.ama* self, global::std.alt* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Releases the array through acfj.
    /// </summary>
    internal static unsafe void acer(global::std.ama* self)
    {
        global::Module1.acfj(self);
    }

    /// <summary>
    /// Number of 12-byte entries in use: (used end − start) / 12.
    /// </summary>
    internal static unsafe uint aces(global::std.ama* self)
    {
        return (uint)(((*(int*)((nint)self + 4) - (int)(*(int*)self))) / 12);
    }

    /// <summary>
    /// True when start equals the used end, which includes the all-zero state left by aceq or acfj.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acet(global::std.ama* self)
    {
        return (byte)((*((int*)self) != *(int*)((nint)self + 4)) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Returns the entry at _Pos as start + _Pos * 12, without a bounds check.
    /// </summary>
    internal static unsafe global::boost.alv* aceu(global::std.ama* self, uint _Pos)
    {
        return (global::boost.alv*)((int)(_Pos * 12) + (int)(*(int*)self));
    }

    /// <summary>
    /// Zeroes both ints and the byte of a 12-byte entry; unlike acdf, the byte ends up 0.
    /// </summary>
    internal static unsafe global::boost.alv* acew(global::boost.alv* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(sbyte*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Sets the alp iterator to _Parg.
    /// </summary>
    internal static unsafe global::std.alp* acex(global::std.alp* self, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Parg, global::std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Dereferences the alp iterator.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acey(global::std.alp* self)
    {
        return (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)(*(int*)self);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acez(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acfa(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Free Element slots: (storage end − used end) / 12.
    /// </summary>
    internal static unsafe uint acfb(global::std.lc* self)
    {
        return (uint)(((int)(*(int*)((nint)self + 8) - (int)(*(int*)((nint)self + 4))) / 12));
    }

    /// <summary>
    /// Elements in use: (used end − start) / 12.
    /// </summary>
    internal static unsafe uint acfc(global::std.lc* self)
    {
        return (uint)(((*(int*)((nint)self + 4) - (int)(*(int*)self))) / 12);
    }

    /// <summary>
    /// Largest Element count, 357913941, which is the greatest n for which n * 12 stays within the
    /// 32-bit unsigned range.
    /// </summary>
    internal static unsafe uint acfd(global::std.lc* self)
    {
        return (uint)(357913941);
    }

    /// <summary>
    /// Growth target for Elements, computed like accl but with a 12-byte stride.
    /// </summary>
    internal static unsafe uint acfe(global::std.lc* self, uint _Count)
    {
        uint num;
        uint num1;
        uint num2 = (uint)(((int)(*(int*)((nint)self + 8) - (int)(*(int*)self))) / 12);
        uint num3 = num2 >> 1;
        // Grows by half only while the sum stays within the 357913941 maximum; otherwise num1
        // becomes 0 and _Count decides. Example: capacity 8 gives 12, but with _Count 20 the
        // result is 20.
        if (357913941u - num3 >= num2)
        {
            num1 = (uint)(num3 + num2);
        }
        else
        {
            num1 = (uint)0;
        }
        num = num1;
        uint num4 = (((uint)num >= (uint)_Count) ? (uint)num : (uint)_Count);
        num = num4;
        return num;
    }

    /// <summary>
    /// Zeroes three 32-bit fields.
    /// </summary>
    internal static unsafe global::std.ame* acfh(global::std.ame* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Empty; both iterators are ignored.
    /// </summary>
    internal static unsafe void acfi(global::std.ld* self, global::std.ld* right)
    {
    }

    /// <summary>
    /// Frees the storage of an ama array. When start is zero, nothing happens.
    /// </summary>
    internal static unsafe void acfj(global::std.ama* self)
    {
        if (*(int*)self != 0)
        {
            // aytk runs on the container before its buffer is deleted. Afterwards all three
            // addresses are zeroed, so acet reports empty and a repeated call does nothing.
            global::Module1.aytk((global::std._Container_base0*)self);
            global::Module1.delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
            return;
        }
    }

    /// <summary>
    /// Zeroes the three array addresses.
    /// </summary>
    internal static unsafe global::std.amj* acfk(global::std.amj* self, global::std.alt* al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Zeroes the two 32-bit fields.
    /// </summary>
    internal static unsafe global::std.amk* acfl(global::std.amk* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Capacity in Elements: (storage end − start) / 12.
    /// </summary>
    internal static unsafe uint acfm(global::std.lc* self)
    {
        return (uint)(((*(int*)((nint)self + 8) - (int)(*(int*)self))) / 12);
    }

    /// <summary>
    /// Allocates room for _Count Elements, or returns null.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acfn(global::std.mv* self, uint _Count)
    {
        void* voidPtr = null;
        // A zero count returns null without calling new or ayta.
        if (_Count != 0u)
        {
            // A count above 357913941 would overflow _Count * 12, so new is not called and the
            // null path below runs instead.
            if (357913941 >= _Count)
            {
                voidPtr = @new(_Count * 12u);
            }
            // Both an oversized count and a null result from new reach this point: ayta is called
            // and null is returned.
            if (voidPtr == null)
            {
                global::Module1.ayta();
                return null;
            }
        }
        return (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)voidPtr;
    }

    /// <summary>
    /// Maximum Element count for this allocator, the same limit as acfd.
    /// </summary>
    internal static unsafe uint acfo(global::std.mv* self)
    {
        return (uint)(357913941);
    }

    /// <summary>
    /// Empty; the range is not touched.
    /// </summary>
    internal static unsafe void acfp(global::std.ama* self, global::boost.alv* _First, global::boost.alv* _Last)
    {
    }

    /// <summary>
    /// Returns result untouched.
    /// </summary>
    internal static unsafe global::std.aml* acfq(global::std.amj* self, global::std.aml* result)
    {
        return result;
    }

    /// <summary>
    /// Frees _Ptr; the count does not affect the call.
    /// </summary>
    internal static unsafe void acfr(global::std.aml* self, global::boost.alv* _Ptr, uint _Count)
    {
        global::Module1.delete(_Ptr);
    }

    /// <summary>
    /// Zeroes three 32-bit fields.
    /// </summary>
    internal static unsafe global::std.amo* acfs(global::std.amo* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same allocation rules as acfn for the nl allocator: a count of 0 returns null, and a count
    /// over 357913941 or a null from new calls ayta and then returns null.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acft(global::std.nl* self, uint _Count)
    {
        void* voidPtr = null;
        if (_Count != 0u)
        {
            if (357913941 >= _Count)
            {
                voidPtr = @new(_Count * 12u);
            }
            if (voidPtr == null)
            {
                global::Module1.ayta();
                return null;
            }
        }
        return (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)voidPtr;
    }

    /// <summary>
    /// Same 357913941 maximum Element count.
    /// </summary>
    internal static unsafe uint acfu(global::std.nl* _Al)
    {
        return (uint)(357913941);
    }

    /// <summary>
    /// Frees _Ptr; count does not affect the call.
    /// </summary>
    internal static unsafe void acfv(global::std.alt* self, global::boost.alv* _Ptr, uint count)
    {
        global::Module1.delete(_Ptr);
    }

    /// <summary>
    /// Returns self.
    /// </summary>
    internal static unsafe global::std.aml* acfw(global::std.aml* self)
    {
        return self;
    }

    /// <summary>
    /// Same maximum Element count.
    /// </summary>
    internal static unsafe uint acfx(global::std.nl* self)
    {
        return (uint)(357913941);
    }

    /// <summary>
    /// Measures the zero-terminated str and passes [str, str + length), together with m, e and
    /// flags, to achq, returning its result. An empty string gives a range whose two ends are both
    /// str.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acgc(sbyte* str, global::boost.alu* m, global::boost.als* e, global::boost.regex_constants._match_flags flags)
    {
        sbyte* numPtr;
        uint num;
        if (*str == 0)
        {
            num = (uint)0;
        }
        else
        {
            numPtr = str;
            // Walks to the terminating zero. The first byte is already known to be non-zero, so a
            // do-while suffices. Example: "ab" stops at offset 2, giving length 2.
            do
            {
                numPtr = (sbyte*)((nint)numPtr + 1);
            }
            while (*numPtr != 0);
            num = (uint)(((int)numPtr - (int)str));
        }
        return global::Module1.achq(str, (sbyte*)(num + (int)str), m, e, flags);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acge(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Constructs an Element at _Ptr by copying both ints and the byte from _V0. A null _Ptr is
    /// skipped, and delete runs only if a copy throws.
    /// </summary>
    internal static unsafe void acgf(global::std.mv* self, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Ptr, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _V0)
    {
        global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_V0 + 4);
                *(sbyte*)((nint)_Ptr + 8) = *(sbyte*)((nint)_V0 + 8);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                global::Module1.delete((void*)elementPtr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded Element copy.
    /// </summary>
    internal static unsafe void acgg(global::std.mv* self, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Ptr, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _V0)
    {
        global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_V0 + 4);
                *(sbyte*)((nint)_Ptr + 8) = *(sbyte*)((nint)_V0 + 8);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                global::Module1.delete((void*)elementPtr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Byte distance from _First to _Last; it is negative when _Last precedes _First.
    /// </summary>
    internal static unsafe int acgh(sbyte* _First, sbyte* _Last)
    {
        return (((int)_Last - (int)_First));
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acgj(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty; the range is not touched.
    /// </summary>
    internal static unsafe void acgl(global::boost.alv* _First, global::boost.alv* _Last, global::std.aml* _Al)
    {
    }

    /// <summary>
    /// Same allocation rules as acfn without an allocator object; the tag does not affect the
    /// result.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acgm(uint _Count, global::DrariVio.Stash.CProgramChangeRemapTable.Element* tag)
    {
        void* voidPtr = null;
        if (_Count != 0u)
        {
            if (357913941 >= _Count)
            {
                voidPtr = @new(_Count * 12u);
            }
            if (voidPtr == null)
            {
                global::Module1.ayta();
                return null;
            }
        }
        return (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)voidPtr;
    }

    /// <summary>
    /// Length in bytes of a zero-terminated string, excluding the terminator; an empty string gives
    /// 0.
    /// </summary>
    internal static unsafe uint achc(sbyte* p)
    {
        sbyte* numPtr;
        uint num;
        if (*p == 0)
        {
            num = (uint)0;
        }
        else
        {
            numPtr = p;
            do
            {
                numPtr = (sbyte*)((nint)numPtr + 1);
            }
            while (*numPtr != 0);
            num = (uint)(((int)numPtr - (int)p));
        }
        return num;
    }

    /// <summary>
    /// Zeroes the two 32-bit fields.
    /// </summary>
    internal static unsafe global::boost.alw* achd(global::boost.alw* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Reads a string object with a small-buffer layout and passes its character range, together
    /// with f, to aiqn.
    /// </summary>
    internal static unsafe global::boost.als* achp(global::boost.als* self, global::std.cl* s, uint f)
    {
        // Capacity is stored at offset 20. Below 16 the characters sit inline at s; otherwise
        // offset 0 holds their address. Example: capacity 15 means inline, and capacity 31 means a
        // stored pointer.
        uint num = (uint)(*(int*)((nint)s + 20));
        sbyte* numPtr = (((uint)16 > num) ? (sbyte*)s : (sbyte*)(*(int*)s));
        // The length at offset 16 gives the end of the range: data + length.
        uint num1 = (uint)(*(int*)((nint)s + 16));
        sbyte* numPtr1 = (((uint)16 > num) ? (sbyte*)s : (sbyte*)(*(int*)s));
        return global::Module1.aiqn(self, numPtr1, (sbyte*)((int)numPtr + (int)num1), f);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* achs(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded Element copy through the nl allocator, with the same rules as acgf.
    /// </summary>
    internal static unsafe void acht(global::std.nl* _Al, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Ptr, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _V0)
    {
        global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_V0 + 4);
                *(sbyte*)((nint)_Ptr + 8) = *(sbyte*)((nint)_V0 + 8);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                global::Module1.delete((void*)elementPtr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* achu(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded Element copy as acht.
    /// </summary>
    internal static unsafe void achv(global::std.nl* _Al, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Ptr, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _V0)
    {
        global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_V0 + 4);
                *(sbyte*)((nint)_Ptr + 8) = *(sbyte*)((nint)_V0 + 8);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                global::Module1.delete((void*)elementPtr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns self; the iterator argument is not read.
    /// </summary>
    internal static unsafe global::std.random_access_iterator_tag* achw(global::std.random_access_iterator_tag* self, sbyte** iterator)
    {
        return self;
    }

    /// <summary>
    /// Adds the byte distance from _First to _Last onto *_Off. Example: *_Off 3 plus distance 5
    /// gives 8.
    /// </summary>
    internal static unsafe void achx(sbyte* _First, sbyte* _Last, int* _Off, global::std.random_access_iterator_tag tag)
    {
        *_Off = *_Off + ((int)_Last - (int)_First);
    }

    /// <summary>
    /// Forwards to acin with a null value tag and a default non-scalar tag, and returns acin's
    /// result.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acia(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _First, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Last, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Dest, global::std.mv* _Al)
    {
        global::std._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(global::std._Nonscalar_ptr_iterator_tag);
        return global::Module1.acin(_First, _Last, _Dest, _Al, null, _Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Always returns a default non-scalar tag.
    /// </summary>
    internal static unsafe global::std._Nonscalar_ptr_iterator_tag acib(global::boost.alv* first, global::boost.alv* last)
    {
        return default(global::std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Empty overload taking the non-scalar tag.
    /// </summary>
    internal static unsafe void acgl(global::boost.alv* _First, global::boost.alv* _Last, global::std.aml* _Al, global::std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Copies Elements field by field from [_First, _Last) to _Dest, front to back, and returns one
    /// past the last Element written. An empty range returns _Dest.
    /// </summary>
    internal static unsafe global::DrariVio.Stash.CProgramChangeRemapTable.Element* acic(global::DrariVio.Stash.CProgramChangeRemapTable.Element* _First, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Last, global::DrariVio.Stash.CProgramChangeRemapTable.Element* _Dest)
    {
        global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr = _Dest;
        global::DrariVio.Stash.CProgramChangeRemapTable.Element* elementPtr1 = _First;
        if (_First != _Last)
        {
            // Fixed distance between source and destination. Adding it to elementPtr reaches the
            // matching source address for the second field, equal to elementPtr1 + 4.
            int num = (int)_First - (int)_Dest;
            do
            {
                *(int*)elementPtr = *(int*)elementPtr1;
                *(int*)((nint)elementPtr + 4) = *(int*)(num + (int)elementPtr + 4);
                *(sbyte*)((nint)elementPtr + 8) = *(sbyte*)((nint)elementPtr1 + 8);
                elementPtr = (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)((nint)elementPtr + 12);
                elementPtr1 = (global::DrariVio.Stash.CProgramChangeRemapTable.Element*)((nint)elementPtr1 + 12);
            }
            while ((int)elementPtr1 != (int)_Last);
        }
        return elementPtr;
    }
}
