// Container helpers the module calls: iterator adoption (utj), vector growth (acch, acej),
// uninitialized fill/copy/move of 24-byte bank groups, 12-byte remap elements and 8-byte shared
// pointers (object at 0, count block at 4, its use count at count+4), shared pointer assignment
// (azch, zeh), and the UID (8 bytes) and serial number (24 bytes) copies.
internal partial class Module1
{
    /// <summary>_Iterator_base12 assignment: adopts the container of _Right's proxy.</summary>
    internal static unsafe void utj(std._Iterator_base12* iterator, std._Iterator_base12* _Right)
    {
        // The first word of _Right is its proxy pointer. When the iterator already holds that same
        // word, nothing is written.
        int proxy = *(int*)_Right;
        if (*(int*)iterator != proxy)
        {
            // A null proxy counts as having no parent. This keeps the dereference off address 0.
            int parent = proxy != 0 ? *(int*)proxy : 0;
            // When the proxy or its first word is 0, the iterator keeps its old first word.
            // Otherwise it takes the word that parent points at.
            if (parent != 0)
            {
                *(int*)iterator = *(int*)parent;
            }
        }
    }

    /// <summary>Grows a vector (first, last, end at 0, 4, 8) so that count more elements fit.</summary>
    private static unsafe void VectorReserveMore(void* vector, uint elementSize, uint maxCount, uint count)
    {
        // The vector is three 32-bit pointers read as ints: first element, one past the last, and
        // end of storage.
        int* v = (int*)vector;
        uint size = (uint)(v[1] - v[0]) / elementSize;
        // This is written as a subtraction so the test cannot wrap. For example, size 10 with
        // count 0xFFFFFFFF fails here, but size + count would overflow to 9 and pass.
        if (maxCount - size < count)
        {
            throw new System.ArgumentOutOfRangeException("count", "vector<T> too long");
        }
        uint capacity = (uint)(v[2] - v[0]) / elementSize;
        // When the spare room already fits count elements, the block is not moved, so existing
        // pointers into the vector stay valid.
        if (size + count <= capacity)
        {
            return;
        }
        // Capacity grows by half. For example, 8 becomes 12. When that would pass maxCount, the
        // result is 0 and the next step decides the capacity.
        uint newCapacity = maxCount - capacity / 2 < capacity ? 0u : capacity + capacity / 2;
        if (newCapacity < size + count)
        {
            // This covers small or empty vectors. Capacity 0 with count 5 gives exactly 5.
            // Capacity 8 with count 10 gives 10 rather than 12.
            newCapacity = size + count;
        }
        // maxCount times elementSize stays within 32 bits for both callers: 1073741823 × 4 and
        // 357913941 × 12 are both 4294967292.
        byte* block = (byte*)@new(newCapacity * elementSize);
        if (block == null)
        {
            // ayta throws OutOfMemoryException, so the vector is left untouched.
            ayta();
        }
        if (size != 0u)
        {
            // Elements are moved as raw bytes, with no per-element copy or destruction, so this
            // only suits element types that can be relocated bitwise.
            memcpy(block, (void*)v[0], size * elementSize);
        }
        if (v[0] != 0)
        {
            delete((void*)v[0]);
        }
        // The end pointer keeps the same element count, and the storage end marks the new
        // capacity.
        v[0] = (int)block;
        v[1] = (int)(block + size * elementSize);
        v[2] = (int)(block + newCapacity * elementSize);
    }

    internal static unsafe void acch(std.lg* self, uint _Count)
    {
        // 4-byte elements, at most 1073741823 of them.
        VectorReserveMore(self, 4u, 1073741823u, _Count);
    }

    internal static unsafe void acej(std.lc* self, uint _Count)
    {
        // 12-byte elements, at most 357913941 of them.
        VectorReserveMore(self, 12u, 357913941u, _Count);
    }

    internal static unsafe DrariVio.Stash.CProgramChangeRemapTable.Element* acin(DrariVio.Stash.CProgramChangeRemapTable.Element* _First, DrariVio.Stash.CProgramChangeRemapTable.Element* _Last, DrariVio.Stash.CProgramChangeRemapTable.Element* _Dest, std.mv* _Al, void* unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (DrariVio.Stash.CProgramChangeRemapTable.Element*)((byte*)_First + 12), _Dest = (DrariVio.Stash.CProgramChangeRemapTable.Element*)((byte*)_Dest + 12))
        {
            // A null destination still advances, so the returned pointer is _Dest plus the byte
            // length of the source range.
            if (_Dest != null)
            {
                memcpy(_Dest, _First, 12u);
            }
        }
        return _Dest;
    }

    internal static unsafe void wkh(CBankGroup* _First, uint _Count, CBankGroup* _Pval, std.ur* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _Count != 0u; _Count--, _First = (CBankGroup*)((byte*)_First + 24))
        {
            // Every slot receives a copy of the same *_Pval through wzi, with the destination
            // first and the source second.
            wzi(_First, _Pval);
        }
    }

    internal static unsafe CBankGroup* wkk(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest, std.ur* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (CBankGroup*)((byte*)_First + 24), _Dest = (CBankGroup*)((byte*)_Dest + 24))
        {
            wzi(_Dest, _First);
        }
        return _Dest;
    }

    internal static unsafe CBankGroup* wkn(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest, std.ur* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        // This drops the unused argument and returns wkk's end pointer.
        return wkk(_First, _Last, _Dest, _Al, tag);
    }

    private static unsafe byte* SharedCountCopyRange(byte* first, byte* last, byte* dest)
    {
        for (; first != last; first += 8, dest += 8)
        {
            // A null destination is skipped but still advanced, as in acin.
            if (dest != null)
            {
                SharedPtrCopyConstruct(dest, first);
            }
        }
        return dest;
    }

    internal static unsafe void azch(boost.hx* a, boost.hx* other)
    {
        // azch and zeh share SharedPtrAssign.
        SharedPtrAssign(a, other);
    }

    internal static unsafe void zeh(boost.hx* a, boost.hx* other)
    {
        SharedPtrAssign(a, other);
    }

    internal static unsafe void zdz(boost.hx* _First, uint _Count, boost.hx* _Pval, std.abv* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _Count != 0u; _Count--, _First = (boost.hx*)((byte*)_First + 8))
        {
            // Each of the _Count 8-byte slots is built from the same source pointer.
            SharedPtrCopyConstruct(_First, _Pval);
        }
    }

    internal static unsafe boost.hx* zes(boost.hx* _First, boost.hx* _Last, boost.hx* _Dest, std.abv* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        // zes, zex, zez and zfb all copy 8-byte pointers, so they share one loop whatever the
        // element type.
        return (boost.hx*)SharedCountCopyRange((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe boost.abj* zex(boost.abj* _First, boost.abj* _Last, boost.abj* _Dest, std.aca* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.abj*)SharedCountCopyRange((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe boost.jl* zez(boost.jl* _First, boost.jl* _Last, boost.jl* _Dest, std.acf* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.jl*)SharedCountCopyRange((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe boost.jm* zfb(boost.jm* _First, boost.jm* _Last, boost.jm* _Dest, std.ack* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.jm*)SharedCountCopyRange((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe CUID64* wbw(CUID64* uid, byte* abyCopyFromBuf)
    {
        // This is a raw 8-byte copy. It returns uid so the call can be chained like a copy
        // constructor.
        memcpy(uid, abyCopyFromBuf, 8u);
        return uid;
    }

    internal static unsafe CSerialNumber* wco(CSerialNumber* serial, CSerialNumber* rkoCopyFrom)
    {
        // This is a raw 24-byte copy, returning serial.
        memcpy(serial, rkoCopyFrom, 24u);
        return serial;
    }
}
