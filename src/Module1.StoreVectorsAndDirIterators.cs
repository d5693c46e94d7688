/*
 * Pointer-level helpers for containers and iterators that assume 32-bit addresses, since every
 * pointer is read, written or offset as a 4-byte int. Vector-like objects keep three words: first
 * element at offset 0, last used slot at 4, and end of allocated storage at 8. Sizes, capacities
 * and iterator steps come from the differences between these words. Allocation helpers first check
 * that the byte count fits in 32 bits and go to ayta when it does not. Growth helpers pick the
 * next capacity, aais appends observer pointers, and aakh releases the buffer and resets all three
 * words.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Turns a bank and a position within it into one flat index, or uint.MaxValue when the bank
    /// fails wfx, Pos is not below wfo, or wfv reports -1. Example: wfo gives 128, wfv gives 2 and
    /// Pos is 5, so the result is 2 * 128 + 5 = 261.
    /// </summary>
    internal static unsafe uint aafi(DrariVio.Librarian.lx* owner, byte Bank, byte Pos)
    {
        // The CSuperGroup sits 12 bytes into owner; the address math goes through int, so it only
        // holds for 32-bit pointers.
        var superGroup = (CSuperGroup*)((int)owner + 12);
        uint result;
        if (wfx(superGroup, Bank) && Pos < wfo(superGroup))
        {
            var countToBank = wfv(superGroup, Bank);
            if (countToBank == -1)
                result = uint.MaxValue;
            else
            {
                uint num = 0;
                // A count of zero leaves num at 0, so the index is just Pos. Negative counts other
                // than -1 are also treated as zero.
                if (countToBank > 0)
                    num = wfo(superGroup) * (uint)countToBank;

                result = Pos + num;
            }
        }
        else
            result = uint.MaxValue;

        return result;
    }

    /// <summary>
    /// Forwards to aaom, passing afqj() as the third argument.
    /// </summary>
    internal static unsafe boost.filesystem.path* aafp(boost.filesystem.path* path, g.vq* source)
    {
        return aaom(path, source, afqj());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aafq(boost.aeu* lhs, boost.aeu* rhs)
    {
        // Inequality test on the first 4-byte word of each operand; the words are compared as raw
        // values.
        return *(int*)lhs == *(int*)rhs == false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aaga(boost.js* p, void* unused)
    {
        // True when the first word is non-zero; the second parameter is ignored. aagb and aagc
        // apply the same test to other types.
        return *(int*)p != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aagb(boost.ia* p, void* unused)
    {
        return *(int*)p != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aagc(boost.abi* p, void* unused)
    {
        return *(int*)p != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aage(boost.aev* lhs, boost.aev* rhs)
    {
        // Same first-word inequality as aafq, for a different operand type.
        return *(int*)lhs == *(int*)rhs == false;
    }

    internal static unsafe boost.filesystem.directory_entry* aagh(boost.filesystem.directory_iterator* f)
    {
        // The first word of the iterator is taken as the address of the current directory entry.
        return (boost.filesystem.directory_entry*)*(int*)f;
    }

    internal static unsafe void aagi(boost.filesystem.directory_iterator* f)
    {
        // Calls afvy with 0. aagv, aagw, aajl and aajn make the same call before their own
        // follow-up step.
        afvy(f, 0);
    }

    internal static unsafe DrariVio.Librarian.ProgramsStore** aagk(DrariVio.Librarian.ProgramsStore** _Val)
    {
        return _Val;
    }

    internal static unsafe void aagl(
        std.afc* allocator,
        DrariVio.Librarian.ProgramsStore** _Ptr,
        DrariVio.Librarian.ProgramsStore** _V0
    )
    {
        // Copy-constructs a pointer in the slot at _Ptr. A null slot is skipped but still counts
        // as constructed. The delete in finally runs only if the copy throws before the flag is
        // set.
        var ptr = _Ptr;
        var constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(ptr, _Ptr);
        }
    }

    internal static unsafe void aagm(
        std.afc* allocator,
        DrariVio.Librarian.ProgramsStore** _Ptr,
        DrariVio.Librarian.ProgramsStore** _V0
    )
    {
        // Same copy as aagl with no cleanup path; a null slot is left alone.
        if (_Ptr != null)
            *(int*)_Ptr = *(int*)_V0;
    }

    internal static unsafe DrariVio.Librarian.DrumKitsStore** aago(DrariVio.Librarian.DrumKitsStore** _Val)
    {
        return _Val;
    }

    internal static unsafe void aagp(
        std.afh* allocator,
        DrariVio.Librarian.DrumKitsStore** _Ptr,
        DrariVio.Librarian.DrumKitsStore** _V0
    )
    {
        // Same construct-or-release pattern as aagl, for DrumKitsStore pointer slots.
        var ptr = _Ptr;
        var constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(ptr, _Ptr);
        }
    }

    internal static unsafe void aagq(
        std.afh* allocator,
        DrariVio.Librarian.DrumKitsStore** _Ptr,
        DrariVio.Librarian.DrumKitsStore** _V0
    )
    {
        if (_Ptr != null)
            *(int*)_Ptr = *(int*)_V0;
    }

    internal static unsafe DrariVio.Librarian.CPhysicalBank* aagr(
        DrariVio.Librarian.CPhysicalBank* _Val
    )
    {
        return _Val;
    }

    internal static unsafe DrariVio.Librarian.CPhysicalBank* aags(
        DrariVio.Librarian.CPhysicalBank* _Arg
    )
    {
        return _Arg;
    }

    internal static unsafe void aagt(
        std.afn* allocator,
        DrariVio.Librarian.CPhysicalBank* _Ptr,
        DrariVio.Librarian.CPhysicalBank* _V0
    )
    {
        // CPhysicalBank is copy-constructed through agde. If agde throws, the flag stays false and
        // the slot is passed to delete.
        var ptr = _Ptr;
        var constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                agde(_Ptr, _V0);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(ptr, _Ptr);
        }
    }

    internal static unsafe void aagu(
        DrariVio.Librarian.CPhysicalBank* _First,
        uint _Count,
        std.afn* _Al
    )
    {
        // Passes a default non-scalar pointer tag and 0 on to aaps, along with the range start,
        // count and allocator.
        std._Nonscalar_ptr_iterator_tag tag = default;
        aaps(_First, _Count, _Al, 0, tag);
    }

    internal static unsafe void aagv(boost.ael* f)
    {
        // The ael iterator is treated as a directory_iterator for afvy, then finished by aaky.
        afvy((boost.filesystem.directory_iterator*)f, 0);
        aaky(f);
    }

    internal static unsafe void aagw(boost.aen* f)
    {
        // Same as aagv, but aala finishes the aen iterator.
        afvy((boost.filesystem.directory_iterator*)f, 0);
        aala(f);
    }

    internal static unsafe DrariVio.Librarian.SRelocation* aagx(DrariVio.Librarian.SRelocation* _Val)
    {
        return _Val;
    }

    internal static unsafe DrariVio.Librarian.SRelocation* aagy(
        DrariVio.Librarian.SRelocation* _Arg
    )
    {
        return _Arg;
    }

    internal static unsafe boost.hz* aahb(boost.hz* _Val)
    {
        return _Val;
    }

    internal static unsafe boost.hz* aahc(boost.hz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* aahe(uint* _Val)
    {
        return _Val;
    }

    internal static unsafe uint* aahf(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void aahg(
        std.afx* allocator,
        uint* _Ptr,
        uint* _V0
    )
    {
        var ptr = _Ptr;
        var constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_V0;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
                delete(ptr, _Ptr);
        }
    }

    internal static unsafe boost.filesystem.directory_entry* aahh(boost.filesystem.directory_entry* v)
    {
        return v;
    }

    internal static unsafe void aahi(
        boost.filesystem.detail.dir_itr_imp** _Left,
        boost.filesystem.detail.dir_itr_imp** _Right
    )
    {
        // Swaps the two 4-byte pointers through an int temporary.
        var temp = *(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = temp;
    }

    internal static unsafe DrariVio.Librarian.ProgramsStore** aahj(
        DrariVio.Librarian.ProgramsStore** _First,
        DrariVio.Librarian.ProgramsStore** _Last,
        DrariVio.Librarian.ProgramsStore** _Dest
    )
    {
        // The byte count is the range length in whole 4-byte elements. Example: first 0x1000 and
        // last 0x1010 give 4 elements, so 16 bytes.
        var num = unchecked((uint)(((int)_Last - (int)_First >> 2) * 4));
        // memmove gives a correct result even when source and destination overlap.
        memmove(_Dest, _First, num);
        // Returns the position just past the last copied element. In the example above, a dest of
        // 0x2000 gives 0x2010.
        return (DrariVio.Librarian.ProgramsStore**)((int)num + (int)_Dest);
    }

    internal static unsafe DrariVio.Librarian.DrumKitsStore** aahk(
        DrariVio.Librarian.DrumKitsStore** _First,
        DrariVio.Librarian.DrumKitsStore** _Last,
        DrariVio.Librarian.DrumKitsStore** _Dest
    )
    {
        // Same byte count as aahj, for DrumKitsStore pointers.
        var num = unchecked((uint)(((int)_Last - (int)_First >> 2) * 4));
        memmove(_Dest, _First, num);
        return (DrariVio.Librarian.DrumKitsStore**)((int)num + (int)_Dest);
    }

    internal static unsafe DrariVio.Librarian.CPhysicalBank* aahl(
        DrariVio.Librarian.CPhysicalBank* _First,
        DrariVio.Librarian.CPhysicalBank* _Last,
        DrariVio.Librarian.CPhysicalBank* _Dest
    )
    {
        // Copies each 16-byte CPhysicalBank with agdf, not with a raw memmove. An empty range
        // copies nothing and returns _Dest unchanged.
        DrariVio.Librarian.CPhysicalBank* source;
        var dest = _Dest;
        source = _First;
        if (_First != _Last)
            do
            {
                agdf(dest, source);
                // 16 is the element size, matching the stride in aahv and the multiplier in aaia.
                dest = (DrariVio.Librarian.CPhysicalBank*)((int)dest + 16);
                source = (DrariVio.Librarian.CPhysicalBank*)((int)source + 16);
            }
            while (source != _Last);

        return dest;
    }

    internal static unsafe void aahn(
        DrariVio.Librarian.SingleProgramStorage** _Left,
        DrariVio.Librarian.SingleProgramStorage** _Right
    )
    {
        var temp = *(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = temp;
    }

    internal static unsafe boost.filesystem.directory_entry* aaho(boost.ael* f)
    {
        return (boost.filesystem.directory_entry*)*(int*)f;
    }

    internal static unsafe boost.filesystem.directory_entry* aahp(boost.aen* f)
    {
        return (boost.filesystem.directory_entry*)*(int*)f;
    }

    internal static unsafe void aahq(
        DrariVio.Librarian.SRelocation* _First,
        DrariVio.Librarian.SRelocation* _Last,
        std.afs* _Al
    )
    {
    }

    internal static unsafe void aahr(
        DrariVio.Librarian.ProgramsStore** _First,
        DrariVio.Librarian.ProgramsStore** _Last,
        std.afc* _Al
    )
    {
    }

    internal static unsafe DrariVio.Librarian.ProgramsStore** aahs(
        std.ls* tag,
        DrariVio.Librarian.ProgramsStore** _First,
        DrariVio.Librarian.ProgramsStore** _Last,
        DrariVio.Librarian.ProgramsStore** _Ptr
    )
    {
        // Uses memmove's return value, which is its destination, as the base for the end position.
        var num = unchecked((uint)(((int)_Last - (int)_First >> 2) * 4));
        return (DrariVio.Librarian.ProgramsStore**)((int)memmove(_Ptr, _First, num) + (int)num);
    }

    internal static unsafe void aaht(
        DrariVio.Librarian.DrumKitsStore** _First,
        DrariVio.Librarian.DrumKitsStore** _Last,
        std.afh* _Al
    )
    {
    }

    internal static unsafe DrariVio.Librarian.DrumKitsStore** aahu(
        std.lt* tag,
        DrariVio.Librarian.DrumKitsStore** _First,
        DrariVio.Librarian.DrumKitsStore** _Last,
        DrariVio.Librarian.DrumKitsStore** _Ptr
    )
    {
        var num = unchecked((uint)(((int)_Last - (int)_First >> 2) * 4));
        return (DrariVio.Librarian.DrumKitsStore**)((int)memmove(_Ptr, _First, num) + (int)num);
    }

    internal static unsafe void aahv(
        DrariVio.Librarian.CPhysicalBank* _First,
        DrariVio.Librarian.CPhysicalBank* _Last,
        std.afn* _Al
    )
    {
        // Calls agdg on each 16-byte element of [_First, _Last), in order. An equal pair of
        // pointers visits nothing.
        var current = _First;
        if (_First != _Last)
            do
            {
                agdg(current);
                current = (DrariVio.Librarian.CPhysicalBank*)((int)current + 16);
            }
            while (current != _Last);
    }

    internal static unsafe void aahy(
        uint* _First,
        uint* _Last,
        std.afx* _Al
    )
    {
    }

    internal static unsafe uint* aahz(
        std.aez* tag,
        uint* _First,
        uint* _Last,
        uint* _Ptr
    )
    {
        var num = unchecked((uint)(((int)_Last - (int)_First >> 2) * 4));
        return (uint*)((int)memmove(_Ptr, _First, num) + (int)num);
    }

    internal static unsafe DrariVio.Librarian.CPhysicalBank* aaia(
        uint _Count,
        DrariVio.Librarian.CPhysicalBank* hint
    )
    {
        // A zero count returns null without allocating. The hint argument is not used.
        if (_Count == 0)
            return null;

        // 268435455 is the largest count whose size times 16 fits in a uint (4294967280). Larger
        // counts skip @new and go to ayta.
        if (268435455 >= _Count)
        {
            var result = @new(_Count * 16);
            if (result != null)
            {
                return (DrariVio.Librarian.CPhysicalBank*)result;
            }
        }
        // ayta is reached both on an oversized count and when @new returns null. null is returned
        // only if ayta returns.
        ayta();
        return null;
    }

    internal static unsafe DrariVio.Librarian.ProgramsStore** aaib(
        uint _Count,
        DrariVio.Librarian.ProgramsStore** hint
    )
    {
        if (_Count == 0)
            return null;

        // 1073741823 elements of 4 bytes is 4294967292 bytes, the largest size that fits in 32
        // bits. aaic and aaif use the same limit.
        if (1073741823 >= _Count)
        {
            var result = @new(_Count << 2);
            if (result != null)
            {
                return (DrariVio.Librarian.ProgramsStore**)result;
            }
        }
        ayta();
        return null;
    }

    internal static unsafe DrariVio.Librarian.DrumKitsStore** aaic(
        uint _Count,
        DrariVio.Librarian.DrumKitsStore** hint
    )
    {
        if (_Count == 0)
            return null;

        if (1073741823 >= _Count)
        {
            var result = @new(_Count << 2);
            if (result != null)
            {
                return (DrariVio.Librarian.DrumKitsStore**)result;
            }
        }
        ayta();
        return null;
    }

    internal static unsafe DrariVio.Librarian.SRelocation* aaid(
        uint _Count,
        DrariVio.Librarian.SRelocation* hint
    )
    {
        if (_Count == 0)
            return null;

        // 357913941 * 12 = 4294967292, the same 32-bit ceiling for 12-byte SRelocation elements.
        if (357913941 >= _Count)
        {
            var result = @new(_Count * 12);
            if (result != null)
            {
                return (DrariVio.Librarian.SRelocation*)result;
            }
        }
        ayta();
        return null;
    }

    internal static unsafe boost.hz* aaie(
        uint _Count,
        boost.hz* hint
    )
    {
        if (_Count == 0)
            return null;

        // 536870911 * 8 = 4294967288, so shifting left by 3 cannot overflow.
        if (536870911 >= _Count)
        {
            var result = @new(_Count << 3);
            if (result != null)
            {
                return (boost.hz*)result;
            }
        }
        ayta();
        return null;
    }

    internal static unsafe uint* aaif(
        uint _Count,
        uint* hint
    )
    {
        if (_Count == 0)
            return null;

        if (1073741823 >= _Count)
        {
            var result = @new(_Count << 2);
            if (result != null)
            {
                return (uint*)result;
            }
        }
        ayta();
        return null;
    }

    internal static unsafe void* aaik(
        std.nv* vector,
        uint flags
    )
    {
        // aakq runs first. Bit 0 of flags then decides whether the vector's own storage is
        // released. The pointer is returned either way.
        aakq(vector);
        if ((flags & 1) != 0)
            delete(vector);

        return vector;
    }

    internal static unsafe boost.filesystem.detail.dir_itr_imp* aaim(
        boost.je* pointer
    )
    {
        // Reads the stored dir_itr_imp address from the first word of the holder.
        return (boost.filesystem.detail.dir_itr_imp*)*(int*)pointer;
    }

    /// <summary>
    /// Clears all three words, leaving an empty triple.
    /// </summary>
    internal static unsafe std.lg* vgo(
        std.lg* pair
    )
    {
        *(int*)pair = 0;
        *(int*)((int)pair + 4) = 0;
        *(int*)((int)pair + 8) = 0;
        return pair;
    }

    internal static unsafe void aain(
        boost.ia* pointer,
        boost.ia* other
    )
    {
        // Swaps the first word and then the second word of the two objects, so both fields trade
        // places.
        var storage = *(int*)pointer;
        *(int*)pointer = *(int*)other;
        *(int*)other = storage;
        var counter = *(int*)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)pointer + 4);
        *(int*)((int)pointer + 4) = counter;
    }

    /// <summary>
    /// Starts the observer vector empty: first, last and end are all zero.
    /// </summary>
    internal static unsafe std.nw* aaio(std.nw* vector)
    {
        *(int*)vector = 0;
        *(int*)((int)vector + 4) = 0;
        *(int*)((int)vector + 8) = 0;
        return vector;
    }

    internal static unsafe void aaip(std.nw* vector)
    {
        // Teardown is done entirely by aakh.
        aakh(vector);
    }

    internal static unsafe std.nx* aaiq(
        std.nw* vector,
        std.nx* iterator
    )
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static unsafe std.nx* aair(
        std.nw* vector,
        std.nx* iterator
    )
    {
        *(int*)iterator = *(int*)((int)vector + 4);
        return iterator;
    }

    internal static unsafe void aais(
        std.nw* vector,
        DrariVio.Librarian.IStoreObserver** _Val
    )
    {
        // Appends a copy of *_Val to the observer vector.
        DrariVio.Librarian.IStoreObserver** end = null;
        var last = unchecked((uint)(*(int*)((int)vector + 4)));
        // The test is true when _Val points into [first, last), that is, at an element of this
        // same vector.
        if (((uint)_Val >= last || (uint)(*(int*)vector) > (uint)_Val) == false)
        {
            // The element's index is saved before growing, because aakg may move the buffer and
            // leave _Val dangling. Example: _Val at first + 8 gives index 2.
            var index = (int)_Val - *(int*)vector >> 2;
            // last was read before any growth. If last equals end, the buffer is full and aakg is
            // asked for room for one more element.
            if ((int)last == *(int*)((int)vector + 8))
                aakg(vector, 1);

            // The source element is found again from the saved index and the first word, which is
            // current after any growth.
            var ptr = (DrariVio.Librarian.IStoreObserver**)(index * 4 + *(int*)vector);
            end = (DrariVio.Librarian.IStoreObserver**)*(int*)((int)vector + 4);
            var ptr2 = end;
            var constructed = false;
            try
            {
                if (end == null)
                {
                    constructed = true;
                }
                else
                {
                    *(int*)end = *(int*)ptr;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                    delete(ptr2, end);
            }

            *(int*)((int)vector + 4) = *(int*)((int)vector + 4) + 4;
        }
        else
        {
            // The value lies outside the vector, so growing cannot invalidate it and it is read
            // directly after aakg.
            if ((int)last == *(int*)((int)vector + 8))
                aakg(vector, 1);

            end = (DrariVio.Librarian.IStoreObserver**)*(int*)((int)vector + 4);
            // A null end slot skips the write, but last is still advanced.
            if (end != null)
                *(int*)end = *(int*)_Val;

            *(int*)((int)vector + 4) = *(int*)((int)vector + 4) + 4;
        }
    }

    internal static unsafe std.il* aaiv(
        std.nt* vector,
        std.il* iterator
    )
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static unsafe std.il* aaiw(
        std.nt* vector,
        std.il* iterator
    )
    {
        *(int*)iterator = *(int*)((int)vector + 4);
        return iterator;
    }

    internal static unsafe std.im* zsw(
        std.nu* vector,
        std.im* iterator
    )
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static unsafe std.im* zsx(
        std.nu* vector,
        std.im* iterator
    )
    {
        *(int*)iterator = *(int*)((int)vector + 4);
        return iterator;
    }

    internal static unsafe DrariVio.Librarian.SingleDrumKitStorage* aaiz(
        boost.jo* pointer
    )
    {
        // Reads the SingleDrumKitStorage address from the first word of the holder.
        return (DrariVio.Librarian.SingleDrumKitStorage*)*(int*)pointer;
    }

    /// <summary>
    /// Empty triple for the vector of 8-byte boost.hy elements, which aals, aalx and aamc size by
    /// 8.
    /// </summary>
    internal static unsafe std.nv* aaja(std.nv* vector)
    {
        *(int*)vector = 0;
        *(int*)((int)vector + 4) = 0;
        *(int*)((int)vector + 8) = 0;
        return vector;
    }

    internal static unsafe void aajb(std.nv* vector)
    {
        // Teardown of this vector goes through aakq.
        aakq(vector);
    }

    internal static unsafe std.ip* aajc(
        std.nv* vector,
        std.ip* iterator
    )
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static unsafe std.ip* aajd(
        std.nv* vector,
        std.ip* iterator
    )
    {
        *(int*)iterator = *(int*)((int)vector + 4);
        return iterator;
    }

    internal static unsafe boost.jr* vme(boost.jr* pair)
    {
        *(int*)pair = 0;
        *(int*)((int)pair + 4) = 0;
        return pair;
    }

    internal static unsafe boost.hy* aajg(
        std.ip* iterator
    )
    {
        return (boost.hy*)*(int*)iterator;
    }

    internal static unsafe std.ip* aajh(std.ip* iterator)
    {
        *(int*)iterator = *(int*)iterator + 8;
        return iterator;
    }

    internal static unsafe boost.hy* aaji(
        std.ja* iterator
    )
    {
        return (boost.hy*)*(int*)iterator;
    }

    internal static unsafe std.ja* aajj(std.ja* iterator)
    {
        *(int*)iterator = *(int*)iterator + 8;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aajk(std.ja* iterator, std.ja* _Right)
    {
        // Iterators compare by the stored address alone.
        return *(int*)iterator == *(int*)_Right == false;
    }

    internal static unsafe void aajl(boost.ael* iterator)
    {
        afvy((boost.filesystem.directory_iterator*)iterator, 0);
        aaky(iterator);
    }

    internal static unsafe boost.filesystem.directory_entry* aajm(
        boost.aem* iterator
    )
    {
        return (boost.filesystem.directory_entry*)*(int*)iterator;
    }

    internal static unsafe void aajn(boost.aen* iterator)
    {
        afvy((boost.filesystem.directory_iterator*)iterator, 0);
        aala(iterator);
    }

    internal static unsafe boost.filesystem.directory_entry* aajo(
        boost.aeo* iterator
    )
    {
        return (boost.filesystem.directory_entry*)*(int*)iterator;
    }

    internal static unsafe boost.jn* aajp(
        std.iy* iterator
    )
    {
        return (boost.jn*)*(int*)iterator;
    }

    internal static unsafe std.iy* aajq(std.iy* iterator)
    {
        *(int*)iterator = *(int*)iterator + 8;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aajr(
        std.iy* iterator,
        std.iy* _Right
    )
    {
        return *(int*)iterator == *(int*)_Right == false;
    }

    internal static unsafe DrariVio.Librarian.IStoreObserver** aajs(
        std.nx* iterator
    )
    {
        return (DrariVio.Librarian.IStoreObserver**)*(int*)iterator;
    }

    internal static unsafe std.nx* aajt(std.nx* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aaju(
        std.ik* iterator,
        std.ik* _Right
    )
    {
        return *(int*)iterator == *(int*)_Right == false;
    }

    /// <summary>
    /// Reports the strategy's mode as a constant; the strategy argument is not read. aajx and aajy
    /// do the same for Manual and Unnumbered.
    /// </summary>
    internal static unsafe DrariVio.Librarian.EGroupNumberingMode aajw(DrariVio.Librarian.lx.CAutoNumberingStrategy* strategy)
    {
        return DrariVio.Librarian.EGroupNumberingMode.Auto;
    }

    internal static unsafe DrariVio.Librarian.EGroupNumberingMode aajx(DrariVio.Librarian.lx.CManualNumberingStrategy* strategy)
    {
        return DrariVio.Librarian.EGroupNumberingMode.Manual;
    }

    internal static unsafe DrariVio.Librarian.EGroupNumberingMode aajy(DrariVio.Librarian.lx.CUnnumberedStrategy* strategy)
    {
        return DrariVio.Librarian.EGroupNumberingMode.Unnumbered;
    }

    /// <summary>
    /// Returns the entry unchanged; the int parameter is ignored.
    /// </summary>
    internal static unsafe boost.filesystem.directory_entry* aajz(
        boost.filesystem.directory_entry* v,
        int unused
    )
    {
        return v;
    }

    internal static unsafe boost.detail.oa* aaka(
        boost.detail.oa* proxy,
        boost.filesystem.directory_entry* v
    )
    {
        *(int*)proxy = (int)v;
        return proxy;
    }

    internal static unsafe boost.filesystem.directory_entry* aakb(
        boost.detail.oa* proxy
    )
    {
        return (boost.filesystem.directory_entry*)*(int*)proxy;
    }

    internal static unsafe void aake(
        std.nw* vector,
        DrariVio.Librarian.IStoreObserver** _First,
        DrariVio.Librarian.IStoreObserver** _Last
    )
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aakf(
        std.nw* vector,
        DrariVio.Librarian.IStoreObserver** _Ptr
    )
    {
        // True only when _Ptr lies in [first, last); both an address at last and an address before
        // first give false. aais uses the same test.
        bool result;
        if (((uint)_Ptr >= (uint)(*(int*)((int)vector + 4)) || (uint)(*(int*)vector) > (uint)_Ptr) == false)
            result = true;
        else
            result = false;

        return result;
    }

    internal static unsafe void aakh(std.nw* vector)
    {
        // An already empty vector, with a zero first word, is left alone, so repeated calls are
        // harmless.
        if (*(int*)vector != 0)
        {
            // aytk runs on the container base before the buffer is released.
            aytk((std._Container_base0*)vector);
            delete((void*)*(int*)vector);
            *(int*)vector = 0;
            *(int*)((int)vector + 4) = 0;
            *(int*)((int)vector + 8) = 0;
        }
    }

    internal static unsafe void aaki(
        std.nw* vector,
        DrariVio.Librarian.IStoreObserver** first,
        DrariVio.Librarian.IStoreObserver** last
    )
    {
    }

    internal static unsafe std.ox* aakj(std.ox* allocator)
    {
        return allocator;
    }

    internal static unsafe std.ob* aakk(
        std.ob* vectorValue,
        std.ox* allocator
    )
    {
        *(int*)vectorValue = 0;
        *(int*)((int)vectorValue + 4) = 0;
        *(int*)((int)vectorValue + 8) = 0;
        return vectorValue;
    }

    internal static unsafe std.oc* aakl(
        std.ob* vectorValue,
        std.oc* allocator
    )
    {
        return allocator;
    }

    internal static unsafe std.pb* aakt(std.pb* allocator)
    {
        return allocator;
    }

    internal static unsafe std.ot* aaku(
        std.ot* vectorValue,
        std.pb* allocator
    )
    {
        *(int*)vectorValue = 0;
        *(int*)((int)vectorValue + 4) = 0;
        *(int*)((int)vectorValue + 8) = 0;
        return vectorValue;
    }

    internal static unsafe std.ip* aakv(
        std.ip* iterator,
        boost.hy* _Parg,
        std._Container_base0* _Pvector
    )
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aakx(
        std.ja* iterator,
        std.ja* _Right
    )
    {
        // Equality partner of aajk, also based on the stored address alone.
        return *(int*)iterator == *(int*)_Right;
    }

    internal static unsafe boost.filesystem.directory_iterator* aakz(boost.aem* iterator)
    {
        // The aem iterator is reinterpreted in place as a directory_iterator, with no conversion.
        return (boost.filesystem.directory_iterator*)iterator;
    }

    internal static unsafe boost.filesystem.directory_iterator* aalb(boost.aeo* iterator)
    {
        return (boost.filesystem.directory_iterator*)iterator;
    }

    internal static unsafe std.il* aalc(
        std.il* iterator,
        boost.jn* _Parg,
        std._Container_base0* _Pvector
    )
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aald(
        std.iy* iterator,
        std.iy* _Right
    )
    {
        return *(int*)iterator == *(int*)_Right;
    }

    internal static unsafe std.im* aale(
        std.im* iterator,
        boost.jo* _Parg,
        std._Container_base0* _Pvector
    )
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe std.nx* aalf(
        std.nx* iterator,
        DrariVio.Librarian.IStoreObserver** _Parg,
        std._Container_base0* _Pvector
    )
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe DrariVio.Librarian.IStoreObserver** aalg(
        std.ik* iterator
    )
    {
        return (DrariVio.Librarian.IStoreObserver**)*(int*)iterator;
    }

    internal static unsafe std.ik* aalh(std.ik* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aali(
        std.ik* iterator,
        std.ik* _Right
    )
    {
        return *(int*)iterator == *(int*)_Right;
    }

    internal static unsafe uint aalj(std.nw* vector)
    {
        // Count of unused slots: (end - last) / 4. A full vector gives 0.
        return (uint)(*(int*)((int)vector + 8) - *(int*)((int)vector + 4) >> 2);
    }

    internal static unsafe uint aalk(std.nw* vector)
    {
        // Count of stored observers: (last - first) / 4.
        return (uint)(*(int*)((int)vector + 4) - *(int*)vector >> 2);
    }

    internal static unsafe uint aall(std.nw* vector)
    {
        // Fixed maximum element count, matching the 32-bit limit used in aaib.
        return 1073741823;
    }

    internal static unsafe uint aalm(std.nw* vector, uint _Count)
    {
        uint result;
        uint grown;
        // Current capacity in elements: (end - first) / 4.
        var capacity = (uint)(*(int*)((int)vector + 8) - *(int*)vector >> 2);
        var half = capacity >> 1;
        // Tries capacity plus half. If that would pass the maximum, grown is set to 0, so the
        // requested count wins in the next step.
        if (1073741823 - half < capacity)
            grown = 0;
        else
            grown = half + capacity;

        result = grown;
        uint chosen;
        // Picks the larger of the grown size and _Count. Example: capacity 10 grows to 15; a
        // request of 20 yields 20, and a request of 12 yields 15. An empty vector grows to 0, so
        // it gets exactly _Count.
        if (grown >= _Count)
            chosen = result;
        else
            chosen = _Count;

        result = chosen;
        return result;
    }

    internal static unsafe std.oc* aalp(std.oc* allocator)
    {
        return allocator;
    }

    internal static unsafe void aalq(
        std.oc* allocator,
        DrariVio.Librarian.IStoreObserver** _Ptr,
        uint _Count
    )
    {
        // Frees the block; the count is not used.
        delete(_Ptr);
    }

    internal static unsafe std.agv* aalr(std.agv* pair)
    {
        *(int*)pair = 0;
        *(int*)((int)pair + 4) = 0;
        *(int*)((int)pair + 8) = 0;
        return pair;
    }

    internal static unsafe uint aals(std.nv* vector)
    {
        // Unused slots for the 8-byte vector: (end - last) / 8.
        return (uint)(*(int*)((int)vector + 8) - *(int*)((int)vector + 4) >> 3);
    }

    internal static unsafe uint aalu(std.nv* vector)
    {
        // 536870911 is the 8-byte counterpart of the maximum in aall.
        return 536870911;
    }

    internal static unsafe uint aalx(std.nv* vector, uint _Count)
    {
        uint result;
        uint grown;
        // Same 1.5× growth rule as aalm, with the capacity measured in 8-byte elements and the
        // 8-byte maximum.
        var capacity = (uint)(*(int*)((int)vector + 8) - *(int*)vector >> 3);
        var half = capacity >> 1;
        if (536870911 - half < capacity)
            grown = 0;
        else
            grown = half + capacity;

        result = grown;
        uint chosen;
        if (grown >= _Count)
            chosen = result;
        else
            chosen = _Count;

        result = chosen;
        return result;
    }

    internal static unsafe void aama(
        std.nv* vector,
        boost.hy* first,
        boost.hy* last
    )
    {
    }

    internal static unsafe std.ou* aamb(
        std.ot* vectorValue,
        std.ou* allocator
    )
    {
        return allocator;
    }

    internal static unsafe boost.hy* aamc(std.ou* allocator, uint _Count)
    {
        // Same checks as aaie: zero gives null, and counts up to 536870911 are sized as count × 8.
        if (_Count == 0)
            return null;

        if (536870911 >= _Count)
        {
            var result = @new(_Count << 3);
            if (result != null)
            {
                return (boost.hy*)result;
            }
        }
        ayta();
        return null;
    }

    internal static unsafe void aamd(std.ou* allocator, boost.hy* _Ptr, uint _Count)
    {
        // The count is not used; the whole block is freed.
        delete(_Ptr);
    }

    internal static unsafe std.agw* aame(
        std.agw* pair
    )
    {
        *(int*)pair = 0;
        *(int*)((int)pair + 4) = 0;
        *(int*)((int)pair + 8) = 0;
        return pair;
    }

    internal static unsafe std.ip* aamf(
        std.ip* iterator,
        int _Off
    )
    {
        *(int*)iterator = *(int*)iterator + (_Off << 3);
        return iterator;
    }

    internal static unsafe std.ja* aamg(
        std.ja* iterator,
        boost.hy* _Parg,
        std._Container_base0* _Pvector
    )
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe void aamh(
        std.ja* iterator,
        std.ja* other
    )
    {
    }

    internal static unsafe boost.filesystem.directory_iterator* aami(
        boost.aem* iterator
    )
    {
        return (boost.filesystem.directory_iterator*)iterator;
    }

    internal static unsafe boost.filesystem.directory_iterator* aamj(
        boost.aeo* iterator
    )
    {
        return (boost.filesystem.directory_iterator*)iterator;
    }

    internal static unsafe std.iy* aamk(
        std.iy* iterator,
        boost.jn* _Parg,
        std._Container_base0* _Pvector
    )
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe void aaml(
        std.iy* iterator,
        std.iy* other
    )
    {
    }

    internal static unsafe std.ik* aamm(
        std.ik* iterator,
        DrariVio.Librarian.IStoreObserver** _Parg,
        std._Container_base0* _Pvector
    )
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static unsafe void aamn(
        std.ik* iterator,
        std.ik* other
    )
    {
    }

    internal static unsafe uint aamo(std.nw* vector)
    {
        // Capacity in elements: (end - first) / 4, counting used and unused slots.
        return (uint)(*(int*)((int)vector + 8) - *(int*)vector >> 2);
    }

    internal static unsafe void aamp(
        std.ox* allocator,
        DrariVio.Librarian.IStoreObserver** _Ptr,
        uint count
    )
    {
        // Frees the observer buffer; count is not used.
        delete(_Ptr);
    }
}
