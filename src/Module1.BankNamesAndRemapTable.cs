/*
 * Implements low-level helpers over raw memory that is addressed through 32-bit pointer words.
 * They cover a growable vector of 4-byte std.ku* slots whose first, last and end words sit at
 * offsets 0, 4 and 8, and a vector of 32-byte CTripletRemapTable elements with the same three-word
 * header. Other helpers look up 24-byte std.cx entries in a CResourcesNames list, and the rest are
 * small construct, forward, iterator and max-size routines. Appends go through PushBack or
 * PushBackElement, which call akye or albj when last equals end and then write the new slot at
 * last; GrowTo proposes capacities and the Allocate functions obtain buffers of 4-byte slots.
 * Iterators are one word holding an address, stepped by the element size.
 */
using System;
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using DrariVio.Stash;

internal partial class Module1
{
    /// <summary>
    /// Passes the std.bit as a std.cl to uvs with is_always_equal true and 0. DestroyRemapElement
    /// makes the same call on an element's std.cl member, while the constructors call uvs with
    /// false after zeroing two words.
    /// </summary>
    internal unsafe static void DestroyBitString(std.bit* value)
    {
        uvs((std.cl*)value, is_always_equal: true, 0u);
    }

    /// <summary>
    /// Returns a fixed upper bound and ignores the container. The other bhs, bij, blx, bly, bmb and
    /// bmc max-size helpers in this file return the same constant.
    /// </summary>
    internal unsafe static uint MaxSizeBhs(std.bhs* container)
    {
        return 97612893u;
    }

    internal unsafe static uint MaxSizeBij(std.bij* container)
    {
        return 97612893u;
    }

    /// <summary>
    /// Runs akrz on the object viewed as std.bhz and returns the same pointer so the call can be
    /// chained; InitializeBlo does the same with aksa.
    /// </summary>
    internal unsafe static std.bll* InitializeBll(std.bll* self)
    {
        akrz((std.bhz*)self);
        return self;
    }

    internal unsafe static std.blo* InitializeBlo(std.blo* self)
    {
        aksa((std.bjt*)self);
        return self;
    }

    /// <summary>
    /// Subtracts the 32-bit addresses held in the two iterators and shifts right by one, which
    /// gives a count of 2-byte elements: addresses 0x110 and 0x106 are 10 bytes apart, so the
    /// result is 5. The result is negative when self lies before _Right.
    /// </summary>
    internal unsafe static int IteratorDifference(std.bgc* self, std.bgc* _Right)
    {
        return (*(int*)self - *(int*)_Right) >> 1;
    }

    internal unsafe static uint MaxSizeBlx(std.blx* container)
    {
        return 97612893u;
    }

    internal unsafe static uint MaxSizeBly(std.bly* container)
    {
        return 97612893u;
    }

    internal unsafe static uint AllocatorMaxSizeBmb(std.bmb* _Al)
    {
        return 97612893u;
    }

    internal unsafe static uint AllocatorMaxSizeBmc(std.bmc* _Al)
    {
        return 97612893u;
    }

    internal unsafe static uint MaxSizeBmb(std.bmb* allocator)
    {
        return 97612893u;
    }

    internal unsafe static uint MaxSizeBmc(std.bmc* allocator)
    {
        return 97612893u;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* tag, boost.re_detail.blc** iterator)
    {
        return tag;
    }

    /// <summary>
    /// Adds the number of 8-byte slots between _First and _Last to the running total in *_Off
    /// rather than overwriting it, so the caller must zero *_Off first; ranges 24 bytes apart add
    /// 3.
    /// </summary>
    internal unsafe static void DistanceRandomAccess(boost.re_detail.blc* _First, boost.re_detail.blc* _Last, int* _Off, std.random_access_iterator_tag tag)
    {
        *(int*)_Off = (int)(*_Off + ((nint)_Last - (nint)_First >> 3));
    }

    /// <summary>
    /// Moves the 32-bit address stored at _Where by _Off 8-byte slots; a negative _Off moves it
    /// backward because the shift keeps the sign.
    /// </summary>
    internal unsafe static void AdvanceRandomAccess(boost.re_detail.blc** _Where, int _Off, std.random_access_iterator_tag tag)
    {
        *(int*)_Where += _Off << 3;
    }

    internal unsafe static boost.re_detail.re_syntax_base** UnwrapSyntaxPointer(boost.re_detail.re_syntax_base** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Has no body, so destroying a bjy through this allocator releases nothing.
    /// </summary>
    internal unsafe static void DestroyBjy(std.bjz* allocator, boost.re_detail.bjy* _Ptr)
    {
    }

    /// <summary>
    /// Delegates to ConstructBhu, which holds the null check and the cleanup on failure.
    /// </summary>
    internal unsafe static void ConstructBhuFromAllocator(std.bmb* _Al, std.bhu* _Ptr, std.bld* _V0)
    {
        ConstructBhu(_Al, _Ptr, _V0);
    }

    /// <summary>
    /// Returns the node unchanged; value is never written into it.
    /// </summary>
    internal unsafe static std.bhv* ConstructNodeBhs(std.bhs* container, std.bhv* _Node, std.bhu* value)
    {
        return _Node;
    }

    internal unsafe static void ConstructBitFromAllocator(std.bmc* _Al, std.bit* _Ptr, std.ble* _V0)
    {
        akvv(_Al, _Ptr, _V0);
    }

    internal unsafe static std.bix* ConstructNodeBij(std.bij* container, std.bix* _Node, std.bit* value)
    {
        return _Node;
    }

    /// <summary>
    /// Copies the two leading bytes of _V0 into _Ptr. A null _Ptr is a no-op that still counts as
    /// completed, so only an exception during the copy leaves isCompleted false, and then the
    /// finally block hands _Ptr to delete. ConstructBjyAllocator, ConstructBjyCopy,
    /// ConstructBjyMove and ConstructBjyForward follow the same pattern.
    /// </summary>
    internal unsafe static void ConstructBjyBkb(std.bkb* allocator, boost.re_detail.bjy* _Ptr, boost.re_detail.bjy* _V0)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(sbyte*)_Ptr = *(sbyte*)_V0;
            *(sbyte*)((long)_Ptr + 1L) = *(sbyte*)((long)_V0 + 1L);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    internal unsafe static boost.re_detail.bjy* ForwardBjy(boost.re_detail.bjy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructBjyAllocator(std.bjz* _Al, boost.re_detail.bjy* _Ptr, boost.re_detail.bjy* _V0)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(sbyte*)_Ptr = *(sbyte*)_V0;
            *(sbyte*)((long)_Ptr + 1L) = *(sbyte*)((long)_V0 + 1L);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns a null pointer whatever is passed.
    /// </summary>
    internal unsafe static boost.re_detail.named_subexpressions.name* NullName(boost.re_detail.named_subexpressions.name* value)
    {
        return (boost.re_detail.named_subexpressions.name*)0L;
    }

    /// <summary>
    /// Compares two byte ranges element by element as signed values and returns true only when the
    /// first range orders before the second. The first differing byte decides the result. For
    /// example {1,2} vs {1,2,3} gives true, {1,2,3} vs {1,2} and equal ranges give false, and {-1}
    /// vs {0} gives true because the bytes are signed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LexicographicalCompare(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2)
    {
        while (_First1 != _Last1 && _First2 != _Last2)
        {
            sbyte left = *_First1;
            sbyte right = *_First2;
            if (left < right)
            {
                return true;
            }

            if (right < left)
            {
                return false;
            }

            _First1 = (sbyte*)((long)_First1 + 1L);
            _First2 = (sbyte*)((long)_First2 + 1L);
        }

        // Reached only once a range is exhausted, so a proper prefix counts as less and an
        // equal-length match does not.
        return _First1 == _Last1 && _First2 != _Last2;
    }

    internal unsafe static void ConstructBjyCopy(std.bjz* allocator, boost.re_detail.bjy* _Ptr, boost.re_detail.bjy* _Val)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(sbyte*)_Ptr = *(sbyte*)_Val;
            *(sbyte*)((long)_Ptr + 1L) = *(sbyte*)((long)_Val + 1L);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Builds a std.bhu at _Ptr from a std.bld by copying the first 4-byte word, then initializing
    /// a std.cl at offset 4 and filling it from the source's std.cl at offset 4. A null _Ptr is
    /// skipped, and _Ptr is deleted only if a step throws.
    /// </summary>
    internal unsafe static void ConstructBhu(std.bmb* allocator, std.bhu* _Ptr, std.bld* _V0)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(int*)_Ptr = *(int*)_V0;
            // Zeroes the words at offsets 16 and 20 inside the std.cl and runs uvs with
            // is_always_equal false before xzj reads from the source; ConstructBhuFromBld and
            // ConstructRemapElement prepare their std.cl members in the same order.
            std.cl* ptr2 = (std.cl*)((long)_Ptr + 4L);
            *(int*)((long)ptr2 + 16L) = 0;
            *(int*)((long)ptr2 + 20L) = 0;
            uvs(ptr2, is_always_equal: false, 0u);
            xzj(ptr2, (std.cl*)((long)_V0 + 4L));
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    internal unsafe static std.bll* ForwardBll(std.bll* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.bll* MoveBll(std.bll* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.blo* ForwardBlo(std.blo* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.blo* MoveBlo(std.blo* _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.re_detail.bjy* MoveBjy(boost.re_detail.bjy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructBjyMove(std.bjz* _Al, boost.re_detail.bjy* _Ptr, boost.re_detail.bjy* _V0)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(sbyte*)_Ptr = *(sbyte*)_V0;
            *(sbyte*)((long)_Ptr + 1L) = *(sbyte*)((long)_V0 + 1L);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    internal unsafe static boost.bah* ForwardBah(boost.bah* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Sets up the same members as ConstructBhu but has no null check or cleanup, so self must
    /// point at writable storage; the third argument is ignored.
    /// </summary>
    internal unsafe static std.bhu* ConstructBhuFromBld(std.bhu* self, std.bld* _Right, void** unused)
    {
        *(int*)self = *(int*)_Right;
        std.cl* ptr = (std.cl*)((long)self + 4L);
        *(int*)((long)ptr + 16L) = 0;
        *(int*)((long)ptr + 20L) = 0;
        uvs(ptr, is_always_equal: false, 0u);
        xzj(ptr, (std.cl*)((long)_Right + 4L));
        return self;
    }

    internal unsafe static void ConstructBjyForward(std.bjz* allocator, boost.re_detail.bjy* _Ptr, boost.re_detail.bjy* _V0)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(sbyte*)_Ptr = *(sbyte*)_V0;
            *(sbyte*)((long)_Ptr + 1L) = *(sbyte*)((long)_V0 + 1L);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Stores the result of acsz in the static field hxs. InitializeHyb does the same for hyb, and
    /// InitializeHxw stores the result of acsx into hxw.
    /// </summary>
    internal unsafe static void InitializeHxs()
    {
        hxs = acsz();
    }

    internal unsafe static void InitializeHyb()
    {
        hyb = acsz();
    }

    internal unsafe static void InitializeHxw()
    {
        hxw = acsx();
    }

    /// <summary>
    /// Runs abjf on the object, then frees its storage only when bit 0 of flags is set: flags 0
    /// cleans up in place and flags 1 also releases the memory. The same address is returned in
    /// both cases and must not be used after a free.
    /// </summary>
    internal unsafe static void* DeletingDestructorKu(std.ku* self, uint flags)
    {
        abjf(self);
        if ((flags & 1u) != 0)
        {
            delete((void*)self);
        }

        return (void*)self;
    }

    /// <summary>
    /// The names object holds a begin word at offset 8 and an end word at offset 12. Dividing their
    /// byte difference by the 24-byte entry size gives the bank count; for example begin 0x1000 and
    /// end 0x1048 give 72 / 24 = 3.
    /// </summary>
    internal unsafe static uint GetBankCount(CResourcesNames* names)
    {
        return (uint)((*(int*)((long)names + 8L + 4L) - *(int*)((long)names + 8L)) / 24);
    }

    /// <summary>
    /// Returns the std.cx entry for Bank by adding Bank * 24 to the begin word. An index at or past
    /// the count, such as 3 when there are 3 banks, returns the std.cx stored at offset 56 inside
    /// names instead, so callers never get an address past the list.
    /// </summary>
    internal unsafe static std.cx* GetBankName(CResourcesNames* names, uint Bank)
    {
        int num = *(int*)((long)names + 8L);
        if (Bank >= (uint)((*(int*)((long)names + 8L + 4L) - num) / 24))
        {
            return (std.cx*)((long)names + 56L);
        }

        return (std.cx*)((int)(Bank * 24u) + num);
    }

    /// <summary>
    /// Same lookup and out-of-range fallback as GetBankName.
    /// </summary>
    internal unsafe static std.cx* GetBankNameConst(CResourcesNames* names, uint Bank)
    {
        int num = *(int*)((long)names + 8L);
        if (Bank >= (uint)((*(int*)((long)names + 8L + 4L) - num) / 24))
        {
            return (std.cx*)((long)names + 56L);
        }

        return (std.cx*)((int)(Bank * 24u) + num);
    }

    /// <summary>
    /// When both pointers refer to the same object nothing is done, so uvz never runs on the source
    /// before xok reads it. Otherwise uvz is called with true and xok copies from _Right.
    /// </summary>
    internal unsafe static std.cx* AssignString(std.cx* self, std.cx* _Right)
    {
        if (self != _Right)
        {
            uvz(self, is_always_equal: true, 0u);
            xok(self, _Right);
        }

        return self;
    }

    /// <summary>
    /// Indexes the 24-byte std.cx entries of a std.ku by adding _Pos * 24 to its first word, with
    /// no bounds check.
    /// </summary>
    internal unsafe static std.cx* ElementAtKu(std.ku* vector, uint _Pos)
    {
        return (std.cx*)((int)(_Pos * 24u) + *(int*)vector);
    }

    /// <summary>
    /// Zeroes the first, last and end words, which gives an empty vector with no buffer that Tidy
    /// treats as having nothing to free.
    /// </summary>
    internal unsafe static std.bnt* ConstructPointerVector(std.bnt* vector)
    {
        *(int*)vector = 0;
        *(int*)((long)vector + 4L) = 0;
        *(int*)((long)vector + 8L) = 0;
        return vector;
    }

    /// <summary>
    /// Appends one pointer, and last then advances by 4 bytes either way. When _Val lies outside
    /// [first, last) its value is written straight into the slot at last. When _Val points inside
    /// the vector, its index is saved first, because akye may move the buffer, and the value is
    /// reread from the current first word afterwards.
    /// </summary>
    internal unsafe static void PushBack(std.bnt* vector, std.ku** _Val)
    {
        uint num = (uint)(*(int*)((long)vector + 4L));
        // True when _Val is at or past last or before first, that is, when it is not an element of
        // this vector.
        if ((nuint)_Val >= num || (uint)(*(int*)vector) > (nuint)_Val)
        {
            // A full vector has last equal to end, so akye is asked for room for one more entry
            // before the slot at last is written.
            if ((int)num == *(int*)((long)vector + 8L))
            {
                akye(vector, 1u);
            }

            std.ku** ptr;
            std.ku** ptr2 = ptr = (std.ku**)(*(int*)((long)vector + 4L));
            bool isCompleted = false;
            try
            {
                if (ptr2 != null)
                {
                    *(int*)ptr2 = *(int*)_Val;
                }

                isCompleted = true;
            }
            finally
            {
                if (!isCompleted)
                {
                    delete((void*)ptr, ptr2);
                }
            }

            *(int*)((long)vector + 4L) = *(int*)((long)vector + 4L) + 4;
        }
        else
        {
            // Index of _Val in 4-byte slots; for example first 0x2000 and _Val 0x2008 give 2, so
            // slot 2 is reread after any growth.
            long num2 = (long)_Val - *(int*)vector >> 2;
            if ((int)num == *(int*)((long)vector + 8L))
            {
                akye(vector, 1u);
            }

            std.ku** ptr;
            std.ku** ptr2 = ptr = (std.ku**)(*(int*)((long)vector + 4L));
            bool isCompleted2 = false;
            try
            {
                if (ptr2 != null)
                {
                    *(int*)ptr2 = *(int*)((long)(num2 * 4L) + *(int*)vector);
                }

                isCompleted2 = true;
            }
            finally
            {
                if (!isCompleted2)
                {
                    delete((void*)ptr, ptr2);
                }
            }

            *(int*)((long)vector + 4L) = *(int*)((long)vector + 4L) + 4;
        }
    }

    /// <summary>
    /// Releases the buffer through Tidy.
    /// </summary>
    internal unsafe static void DestroyPointerVector(std.bnt* vector)
    {
        Tidy(vector);
    }

    /// <summary>
    /// Copies the first word into the caller's result iterator; End does the same with the last
    /// word.
    /// </summary>
    internal unsafe static std.bnu* Begin(std.bnt* vector, std.bnu* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    internal unsafe static std.bnu* End(std.bnt* vector, std.bnu* result)
    {
        *(int*)result = *(int*)((long)vector + 4L);
        return result;
    }

    /// <summary>
    /// The element count is (last - first) / 4; for example 16 bytes in use gives 4 pointers.
    /// </summary>
    internal unsafe static uint Size(std.bnt* vector)
    {
        return (uint)(*(int*)((long)vector + 4L) - *(int*)vector >> 2);
    }

    /// <summary>
    /// Returns the address of slot _Pos without checking it against Size.
    /// </summary>
    internal unsafe static std.ku** ElementAt(std.bnt* vector, uint _Pos)
    {
        return (std.ku**)((int)(_Pos * 4u) + *(int*)vector);
    }

    internal unsafe static std.ku** ElementAtConst(std.bnt* vector, uint _Pos)
    {
        return (std.ku**)((int)(_Pos * 4u) + *(int*)vector);
    }

    /// <summary>
    /// Calls aytk and then sets last back to first, which keeps the buffer and its capacity.
    /// </summary>
    internal unsafe static void Clear(std.bnt* vector)
    {
        aytk((std._Container_base0*)vector);
        *(int*)((long)vector + 4L) = *(int*)vector;
    }

    internal unsafe static std.ail* ConstructStringIterator(std.ail* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Returns the address held in the iterator. String iterators step by 24 bytes per entry, while
    /// pointer iterators step by 4.
    /// </summary>
    internal unsafe static std.cx* DereferenceStringIterator(std.ail* iterator)
    {
        return (std.cx*)(*(int*)iterator);
    }

    internal unsafe static std.ail* IncrementStringIterator(std.ail* iterator)
    {
        *(int*)iterator += 24;
        return iterator;
    }

    internal unsafe static std.bnu* ConstructPointerIterator(std.bnu* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal unsafe static std.ku** DereferencePointerIterator(std.bnu* iterator)
    {
        return (std.ku**)(*(int*)iterator);
    }

    internal unsafe static std.bnu* IncrementPointerIterator(std.bnu* iterator)
    {
        *(int*)iterator += 4;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConstIteratorNotEquals(std.bnv* iterator, std.bnv* _Right)
    {
        // True when the two stored addresses differ.
        return (byte)(((byte)((*(int*)iterator == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Has no body; DestroyPointerRange and OrphanRange are empty as well, so nothing is done per
    /// pointer slot.
    /// </summary>
    internal unsafe static void DestroyRange(std.bnt* vector, std.ku** _First, std.ku** _Last)
    {
    }

    /// <summary>
    /// Uses the same range test as PushBack with the result inverted: true only when first &lt;=
    /// _Ptr &lt; last, so last itself counts as outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool Inside(std.bnt* vector, std.ku** _Ptr)
    {
        int result;
        if ((nuint)_Ptr >= (uint)(*(int*)((long)vector + 4L)) || (uint)(*(int*)vector) > (nuint)_Ptr)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return (byte)result != 0;
    }

    /// <summary>
    /// Acts only when the first word is non-zero: it calls aytk, frees the buffer and zeroes all
    /// three words, so a second call does nothing.
    /// </summary>
    internal unsafe static void Tidy(std.bnt* vector)
    {
        if (*(int*)vector != 0)
        {
            aytk((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((long)vector + 4L) = 0;
            *(int*)((long)vector + 8L) = 0;
        }
    }

    internal unsafe static void OrphanRange(std.bnt* vector, std.ku** first, std.ku** last)
    {
    }

    internal unsafe static std.bnw* ConstructPointerAllocator(std.bnw* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Zeroes the three words of the value and ignores the allocator.
    /// </summary>
    internal unsafe static std.bnx* ConstructPointerVal(std.bnx* value, std.bnw* allocator)
    {
        *(int*)value = 0;
        *(int*)((long)value + 4L) = 0;
        *(int*)((long)value + 8L) = 0;
        return value;
    }

    /// <summary>
    /// Returns result untouched; nothing from value is written into it.
    /// </summary>
    internal unsafe static std.bny* GetAllocator(std.bnx* value, std.bny* result)
    {
        return result;
    }

    /// <summary>
    /// Moves by _Off entries of 24 bytes; for example -2 moves back 48 bytes.
    /// </summary>
    internal unsafe static std.ail* AdvanceStringIterator(std.ail* iterator, int _Off)
    {
        *(int*)iterator += _Off * 24;
        return iterator;
    }

    internal unsafe static std.ain* ConstructConstStringIterator(std.ain* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Stores the address _Parg in the iterator; _Pvector is not used.
    /// </summary>
    internal unsafe static std.bnu* ConstructPointerIterator(std.bnu* iterator, std.ku** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal unsafe static std.bnu* AdvancePointerIterator(std.bnu* iterator, int _Off)
    {
        *(int*)iterator += _Off << 2;
        return iterator;
    }

    internal unsafe static std.bnv* ConstructConstPointerIterator(std.bnv* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal unsafe static std.ku** DereferenceConstPointerIterator(std.bnv* iterator)
    {
        return (std.ku**)(*(int*)iterator);
    }

    internal unsafe static std.bnv* IncrementConstPointerIterator(std.bnv* iterator)
    {
        *(int*)iterator += 4;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConstIteratorEquals(std.bnv* iterator, std.bnv* _Right)
    {
        return (byte)((*(int*)iterator == *(int*)_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Free slots are (end - last) / 4; for example end 0x2020 and last 0x2010 give 4.
    /// </summary>
    internal unsafe static uint UnusedCapacity(std.bnt* vector)
    {
        return (uint)(*(int*)((long)vector + 8L) - *(int*)((long)vector + 4L) >> 2);
    }

    /// <summary>
    /// The limit is 1073741823 entries, the largest count whose byte size, count * 4, fits in 32
    /// bits.
    /// </summary>
    internal unsafe static uint MaxSize(std.bnt* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Proposes capacity + capacity / 2 and returns the larger of that and _Count. For example,
    /// capacity 10 with _Count 11 gives 15 and capacity 10 with _Count 20 gives 20; capacity 0
    /// proposes 0, so _Count wins.
    /// </summary>
    internal unsafe static uint GrowTo(std.bnt* vector, uint _Count)
    {
        uint result = (uint)(*(int*)((long)vector + 8L) - *(int*)vector >> 2);
        uint num = result / 2;
        // If adding half would pass 1073741823 the proposal becomes 0, and the result is then
        // _Count.
        uint num2 = ((1073741823 - num >= result) ? (num + result) : 0u);
        result = ((num2 >= _Count) ? num2 : _Count);
        return result;
    }

    internal unsafe static std.bny* ConstructAllocatorBny(std.bny* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees _Ptr with delete; _Count is not used.
    /// </summary>
    internal unsafe static void DeallocateBny(std.bny* allocator, std.ku** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static std.bob* ConstructBob(std.bob* value)
    {
        *(int*)value = 0;
        *(int*)((long)value + 4L) = 0;
        *(int*)((long)value + 8L) = 0;
        return value;
    }

    internal unsafe static std.ain* AdvanceConstStringIterator(std.ain* iterator, int _Off)
    {
        *(int*)iterator += _Off * 24;
        return iterator;
    }

    internal unsafe static std.bnv* ConstructConstPointerIterator(std.bnv* iterator, std.ku** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal unsafe static std.bnv* AdvanceConstPointerIterator(std.bnv* iterator, int _Off)
    {
        *(int*)iterator += _Off << 2;
        return iterator;
    }

    /// <summary>
    /// Has no body, so iterators from different vectors are never checked against each other.
    /// </summary>
    internal unsafe static void CompatibleCheck(std.bnv* iterator, std.bnv* other)
    {
    }

    /// <summary>
    /// Capacity is (end - first) / 4, counting both used and free slots.
    /// </summary>
    internal unsafe static uint Capacity(std.bnt* vector)
    {
        return (uint)(*(int*)((long)vector + 8L) - *(int*)vector >> 2);
    }

    internal unsafe static void DeallocateBnw(std.bnw* allocator, std.ku** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal unsafe static std.ku** AllocateBny(std.bny* allocator, uint _Count)
    {
        void* ptr = null;
        bool failed = false;
        if (_Count != 0)
        {
            if (1073741823 < _Count)
            {
                failed = true;
            }
            else
            {
                ptr = @new(_Count * 4);
                failed = ptr == null;
            }
        }

        if (failed)
        {
            ayta();
            return (std.ku**)0L;
        }

        return (std.ku**)ptr;
    }

    internal unsafe static uint MaxSizeBny(std.bny* allocator)
    {
        return 1073741823u;
    }

    internal unsafe static std.ku** AllocateBnw(std.bnw* allocator, uint _Count)
    {
        void* ptr = null;
        bool failed = false;
        if (_Count != 0)
        {
            if (1073741823 < _Count)
            {
                failed = true;
            }
            else
            {
                ptr = @new(_Count * 4);
                failed = ptr == null;
            }
        }

        if (failed)
        {
            ayta();
            return (std.ku**)0L;
        }

        return (std.ku**)ptr;
    }

    internal unsafe static uint AllocatorMaxSizeBnw(std.bnw* _Al)
    {
        return 1073741823u;
    }

    internal unsafe static uint MaxSizeBnw(std.bnw* allocator)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Always false, so two allocators of this type are treated as interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AllocatorsDiffer(std.el* _Left, std.el* _Right)
    {
        return false;
    }

    /// <summary>
    /// Forwards to alaa with the nonscalar tag and a 0 argument.
    /// </summary>
    internal unsafe static void UninitializedDefaultFill(std.cx* _First, uint _Count, std.ajl* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        alaa(_First, _Count, _Al, 0, tag);
    }

    internal unsafe static std.ku** UnfancyPointer(std.ku** _Val)
    {
        return _Val;
    }

    internal unsafe static std.ku** ForwardPointer(std.ku** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the 4-byte value of _V0 into _Ptr when _Ptr is not null; the finally block frees _Ptr
    /// only if that write threw.
    /// </summary>
    internal unsafe static void ConstructPointerBny(std.bny* allocator, std.ku** _Ptr, std.ku** _V0)
    {
        std.ku** ptr = _Ptr;
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(int*)_Ptr = *(int*)_V0;
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Calls xof on each 24-byte destination with the matching source, walking forward, and returns
    /// the address one past the last destination written. An empty range returns _Dest unchanged.
    /// </summary>
    internal unsafe static std.cx* CopyStrings(std.cx* _First, std.cx* _Last, std.cx* _Dest)
    {
        std.cx* ptr = _Dest;
        std.cx* ptr2 = _First;
        if (_First != _Last)
        {
            do
            {
                xof(ptr, ptr2);
                ptr = (std.cx*)((long)ptr + 24L);
                ptr2 = (std.cx*)((long)ptr2 + 24L);
            }
            while (ptr2 != _Last);
        }

        return ptr;
    }

    internal unsafe static void DestroyPointerRange(std.ku** _First, std.ku** _Last, std.bny* _Al)
    {
    }

    /// <summary>
    /// Copies the byte span with memmove, so overlapping ranges are handled, and returns _Ptr
    /// advanced by the bytes copied; three pointers move 12 bytes and the result is _Ptr + 12.
    /// </summary>
    internal unsafe static std.ku** MovePointers(std.bnt* vector, std.ku** _First, std.ku** _Last, std.ku** _Ptr)
    {
        // The shift followed by the multiply by 4 rounds the byte length down to whole 4-byte
        // slots.
        uint num = (uint)((int)(((long)_Last - (long)_First >> 2) * 4));
        return (std.ku**)((long)(long)memmove((void*)_Ptr, (void*)_First, num) + (int)num);
    }

    internal unsafe static std.ku** AllocatePointers(uint _Count, std.ku** unused)
    {
        void* ptr = null;
        bool failed = false;
        if (_Count != 0)
        {
            if (1073741823 < _Count)
            {
                failed = true;
            }
            else
            {
                ptr = @new(_Count * 4);
                failed = ptr == null;
            }
        }

        if (failed)
        {
            ayta();
            return (std.ku**)0L;
        }

        return (std.ku**)ptr;
    }

    internal unsafe static void ConstructPointerAllocatorBnw(std.bnw* _Al, std.ku** _Ptr, std.ku** _V0)
    {
        std.ku** ptr = _Ptr;
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(int*)_Ptr = *(int*)_V0;
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Runs the same loop as the other CopyStrings overload; the tag only selects this overload.
    /// </summary>
    internal unsafe static std.cx* CopyStrings(std.cx* _First, std.cx* _Last, std.cx* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (_First != _Last)
        {
            do
            {
                xof(_Dest, _First);
                _Dest = (std.cx*)((long)_Dest + 24L);
                _First = (std.cx*)((long)_First + 24L);
            }
            while (_First != _Last);
        }

        return _Dest;
    }

    /// <summary>
    /// The scalar tag returned here matches the parameter type of the DestroyPointerRange and
    /// UninitializedMovePointersScalar overloads.
    /// </summary>
    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(std.ku** first, std.ku** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal unsafe static void DestroyPointerRange(std.ku** _First, std.ku** _Last, std.bny* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Performs the same memmove byte copy as MovePointers; _Al is not used.
    /// </summary>
    internal unsafe static std.ku** UninitializedMovePointers(std.ku** _First, std.ku** _Last, std.ku** _Dest, std.bny* _Al)
    {
        uint num = (uint)((int)(((long)_Last - (long)_First >> 2) * 4));
        return (std.ku**)((long)(long)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Builds an empty std.cx at _Ptr by zeroing the words at offsets 16 and 20 and calling uvz
    /// with false. A null _Ptr is skipped, and only an exception frees _Ptr.
    /// ConstructEmptyStringAjj and ConstructEmptyString do the same.
    /// </summary>
    internal unsafe static void ConstructEmptyStringAjl(std.ajl* allocator, std.cx* _Ptr)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(int*)((long)_Ptr + 16L) = 0;
            *(int*)((long)_Ptr + 20L) = 0;
            uvz(_Ptr, is_always_equal: false, 0u);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    internal unsafe static void ConstructPointerBnw(std.bnw* allocator, std.ku** _Ptr, std.ku** _V0)
    {
        std.ku** ptr = _Ptr;
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(int*)_Ptr = *(int*)_V0;
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)ptr, _Ptr);
            }
        }
    }

    internal unsafe static std.cx* ForwardString(std.cx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always returns null.
    /// </summary>
    internal unsafe static std.ku** NullPointerValue(std.ku** value)
    {
        return (std.ku**)0L;
    }

    internal unsafe static std.ku** UninitializedMovePointersScalar(std.ku** _First, std.ku** _Last, std.ku** _Dest, std.bny* allocator, std.ku** unused, std._Scalar_ptr_iterator_tag tag)
    {
        uint num = (uint)((int)(((long)_Last - (long)_First >> 2) * 4));
        return (std.ku**)((long)(long)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    internal unsafe static void ConstructEmptyStringAjj(std.ajj* _Al, std.cx* _Ptr)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(int*)((long)_Ptr + 16L) = 0;
            *(int*)((long)_Ptr + 20L) = 0;
            uvz(_Ptr, is_always_equal: false, 0u);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    internal unsafe static void ConstructEmptyString(std.ajj* allocator, std.cx* _Ptr)
    {
        bool isCompleted = false;
        try
        {
            if (_Ptr == null)
            {
                isCompleted = true;
                return;
            }

            *(int*)((long)_Ptr + 16L) = 0;
            *(int*)((long)_Ptr + 20L) = 0;
            uvz(_Ptr, is_always_equal: false, 0u);
            isCompleted = true;
        }
        finally
        {
            if (!isCompleted)
            {
                delete((void*)_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Fills a fresh 32-byte element: bytes 0 to 2 and the STriplet at offset 3 are set to -1, and
    /// byte 6 is set to 1. The std.cl at offset 8 gets the same zeroing and uvs call as in
    /// ConstructBhu, and byte 7 is never written.
    /// </summary>
    internal unsafe static CTripletRemapTable.Element* ConstructRemapElement(CTripletRemapTable.Element* element)
    {
        *(sbyte*)element = -1;
        *(sbyte*)((long)element + 1L) = -1;
        *(sbyte*)((long)element + 2L) = -1;
        STriplet* ptr = (STriplet*)((long)element + 3L);
        *(sbyte*)ptr = -1;
        *(sbyte*)((long)ptr + 1L) = -1;
        *(sbyte*)((long)ptr + 2L) = -1;
        *(sbyte*)((long)element + 6L) = 1;
        std.cl* ptr2 = (std.cl*)((long)element + 8L);
        *(int*)((long)ptr2 + 16L) = 0;
        *(int*)((long)ptr2 + 20L) = 0;
        uvs(ptr2, is_always_equal: false, 0u);
        return element;
    }

    /// <summary>
    /// Copies the table's first word into result as the start iterator.
    /// </summary>
    internal unsafe static std.lf* BeginRemapTable(CTripletRemapTable* table, std.lf* result)
    {
        *(int*)result = *(int*)table;
        return result;
    }

    /// <summary>
    /// Zeroes first, last and end, the same three-word empty state that ConstructElementVector
    /// sets.
    /// </summary>
    internal unsafe static CTripletRemapTable* ConstructRemapTable(CTripletRemapTable* table)
    {
        *(int*)table = 0;
        *(int*)((long)table + 4L) = 0;
        *(int*)((long)table + 8L) = 0;
        return table;
    }

    /// <summary>
    /// Only the std.cl at offset 8 is passed to uvs; the byte fields get no cleanup.
    /// </summary>
    internal unsafe static void DestroyRemapElement(CTripletRemapTable.Element* element)
    {
        uvs((std.cl*)((long)element + 8L), is_always_equal: true, 0u);
    }

    internal unsafe static std.le* ConstructElementVector(std.le* vector)
    {
        *(int*)vector = 0;
        *(int*)((long)vector + 4L) = 0;
        *(int*)((long)vector + 8L) = 0;
        return vector;
    }

    /// <summary>
    /// Delegates all cleanup to albk.
    /// </summary>
    internal unsafe static void DestroyElementVector(std.le* vector)
    {
        albk(vector);
    }

    internal unsafe static std.boh* BeginElements(std.le* vector, std.boh* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    internal unsafe static std.lf* BeginElements(std.le* vector, std.lf* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    internal unsafe static std.boh* EndElements(std.le* vector, std.boh* result)
    {
        *(int*)result = *(int*)((long)vector + 4L);
        return result;
    }

    /// <summary>
    /// Elements are 32 bytes, so the count is (last - first) &gt;&gt; 5; for example 96 bytes in
    /// use gives 3.
    /// </summary>
    internal unsafe static uint ElementCount(std.le* vector)
    {
        return (uint)(*(int*)((long)vector + 4L) - *(int*)vector >> 5);
    }

    /// <summary>
    /// Uses the same append logic as PushBack, for 32-byte elements: albj grows a full vector and
    /// alak constructs the copy at last. An element taken from inside the vector is located by
    /// index, so the copy reads from the buffer as it stands after growth.
    /// </summary>
    internal unsafe static void PushBackElement(std.le* vector, CTripletRemapTable.Element* _Val)
    {
        uint num = (uint)(*(int*)((long)vector + 4L));
        if ((nuint)_Val >= num || (uint)(*(int*)vector) > (nuint)_Val)
        {
            if ((int)num == *(int*)((long)vector + 8L))
            {
                albj(vector, 1u);
            }

            CTripletRemapTable.Element* ptr;
            CTripletRemapTable.Element* ptr2 = ptr = (CTripletRemapTable.Element*)(*(int*)((long)vector + 4L));
            bool isCompleted = false;
            try
            {
                if (ptr2 != null)
                {
                    alak(ptr2, _Val);
                }

                isCompleted = true;
            }
            finally
            {
                if (!isCompleted)
                {
                    delete((void*)ptr, ptr2);
                }
            }

            *(int*)((long)vector + 4L) = *(int*)((long)vector + 4L) + 32;
        }
        else
        {
            // For example, first 0x3000 and _Val 0x3040 give index 2.
            long num2 = (long)_Val - *(int*)vector >> 5;
            if ((int)num == *(int*)((long)vector + 8L))
            {
                albj(vector, 1u);
            }

            CTripletRemapTable.Element* ptr;
            CTripletRemapTable.Element* ptr2 = ptr = (CTripletRemapTable.Element*)(*(int*)((long)vector + 4L));
            bool isCompleted2 = false;
            try
            {
                if (ptr2 != null)
                {
                    alak(ptr2, (CTripletRemapTable.Element*)(num2 * 32 + *(int*)vector));
                }

                isCompleted2 = true;
            }
            finally
            {
                if (!isCompleted2)
                {
                    delete((void*)ptr, ptr2);
                }
            }

            *(int*)((long)vector + 4L) = *(int*)((long)vector + 4L) + 32;
        }
    }

    /// <summary>
    /// Const and plain element iterators both step by 32 bytes.
    /// </summary>
    internal unsafe static std.lf* IncrementElementConstIterator(std.lf* iterator)
    {
        *(int*)iterator += 32;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ElementIteratorNotEquals(std.lf* iterator, std.lf* _Right)
    {
        // True when the two stored addresses differ.
        return (byte)(((byte)((*(int*)iterator == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
    }

    internal unsafe static CTripletRemapTable.Element* DereferenceElementIterator(std.boh* iterator)
    {
        return (CTripletRemapTable.Element*)(*(int*)iterator);
    }

    internal unsafe static std.boh* IncrementElementIterator(std.boh* iterator)
    {
        *(int*)iterator += 32;
        return iterator;
    }

    /// <summary>
    /// True only for first &lt;= _Ptr &lt; last, the same half-open test PushBackElement uses to
    /// detect an element of this vector.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool InsideElements(std.le* vector, CTripletRemapTable.Element* _Ptr)
    {
        int result;
        if ((nuint)_Ptr >= (uint)(*(int*)((long)vector + 4L)) || (uint)(*(int*)vector) > (nuint)_Ptr)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return (byte)result != 0;
    }

    /// <summary>
    /// Has no body, so removing a range runs no per-element cleanup here.
    /// </summary>
    internal unsafe static void DestroyElementRange(std.le* vector, CTripletRemapTable.Element* first, CTripletRemapTable.Element* last)
    {
    }

    /// <summary>
    /// Returns the allocator as given.
    /// </summary>
    internal unsafe static std.boi* ConstructElementAllocator(std.boi* allocator)
    {
        return allocator;
    }
}
