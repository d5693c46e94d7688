/*
 * Helpers for 4-byte slot arrays of SoundsBrowserItem and SoundsBrowserFolder pointers, a packed
 * bit vector kept in 32-bit words, remap tables and PCM samples. Pointer and word ranges are
 * copied in one memmove, or filled one 4-byte slot at a time by do-while loops. Each loop is
 * guarded so that an empty range or zero count writes nothing. A bit iterator is a word pointer at
 * offset 0 and a bit index (0..31) at offset 4, and the advance, step, compare and distance
 * helpers here all keep that pair consistent. Every address is read and written as a 32-bit int,
 * so all layouts assume 4-byte pointers.
 */
using DrariVio.Librarian;

internal partial class Module1
{
    /// <summary>
    /// Copies [_First, _Last) to _Dest with memmove and returns the slot just past the last one
    /// copied. The byte distance is rounded down to a multiple of four, so a 12-byte range copies
    /// three pointers and returns _Dest + 12. An empty range copies nothing and returns _Dest. The
    /// category argument is not read.
    /// </summary>
    internal static unsafe SoundsBrowserItem** CopyItems(SoundsBrowserItem** _First, SoundsBrowserItem** _Last, SoundsBrowserItem** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (SoundsBrowserItem**)((byte*)_Dest + (int)byteCount);
    }
    /// <summary>
    /// Returns its argument unchanged. PassFolder, PassItem, PassFolderSource and PassSoundStorage
    /// do the same for their types.
    /// </summary>
    internal static unsafe SoundsBrowserFolder** ForwardFolder(SoundsBrowserFolder** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies the folder pointer held at _V0 into the slot at _Ptr, and skips the write when _Ptr
    /// is null. The flag is set only after the write, so the finally block calls delete only if the
    /// write threw; a normal call frees nothing. ConstructItem and ConstructFolderChecked follow
    /// the same pattern.
    /// </summary>
    internal static unsafe void ConstructFolder(std.atu* _Al, SoundsBrowserFolder** _Ptr, SoundsBrowserFolder** _V0)
    {
        SoundsBrowserFolder** allocated = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, (void*)_Ptr);
            }
        }
    }
    internal static unsafe SoundsBrowserFolder** PassFolder(SoundsBrowserFolder** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Makes the same single 4-byte store as ConstructFolder but has no cleanup path; a null _Ptr
    /// leaves memory untouched. ConstructItemAt and StoreFolderAt behave the same way.
    /// </summary>
    internal static unsafe void ConstructFolderAt(std.atu* _Al, SoundsBrowserFolder** _Ptr, SoundsBrowserFolder** _V0)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_V0;
        }
    }
    /// <summary>
    /// Returns a default scalar-pointer tag without reading either argument.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag GetFolderIteratorCategory(SoundsBrowserFolder** first, SoundsBrowserFolder** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Copies folder pointer slots exactly as CopyItems copies item slots.
    /// </summary>
    internal static unsafe SoundsBrowserFolder** CopyFolders(SoundsBrowserFolder** _First, SoundsBrowserFolder** _Last, SoundsBrowserFolder** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (SoundsBrowserFolder**)((byte*)_Dest + (int)byteCount);
    }
    /// <summary>
    /// The body is empty, so destroying a range of item pointers leaves both the slots and the
    /// items they point to as they are. DestroyFolders is the same.
    /// </summary>
    internal static unsafe void DestroyItems(SoundsBrowserItem** _First, SoundsBrowserItem** _Last, std.atr* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }
    /// <summary>
    /// Copies the range like CopyItems, but takes the end position from memmove's return value,
    /// which is the destination, plus the byte count. The allocator is not read.
    /// </summary>
    internal static unsafe SoundsBrowserItem** MoveItemsUninitialized(SoundsBrowserItem** _First, SoundsBrowserItem** _Last, SoundsBrowserItem** _Dest, std.atr* _Al)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (SoundsBrowserItem**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }
    internal static unsafe SoundsBrowserItem** PassItem(SoundsBrowserItem** _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Writes the pointer held at _Val into every slot from _First up to _Last. The outer guard
    /// stops an empty range from writing at _First. _Last must be reachable from _First in 4-byte
    /// steps, or the loop does not stop at it.
    /// </summary>
    internal static unsafe void FillItems(SoundsBrowserItem** _First, SoundsBrowserItem** _Last, SoundsBrowserItem** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (SoundsBrowserItem**)((byte*)_First + 4);
            }
            while (_First != _Last);
        }
    }
    /// <summary>
    /// Copies [_First, _Last) so that the copy ends at _Dest, and returns where the copy starts.
    /// Example: three slots (12 bytes) with _Dest at D fill D-12 up to D and return D-12. Because
    /// memmove allows overlap, this works when elements shift toward higher addresses within one
    /// array.
    /// </summary>
    internal static unsafe SoundsBrowserItem** CopyItemsBackward(SoundsBrowserItem** _First, SoundsBrowserItem** _Last, SoundsBrowserItem** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        SoundsBrowserItem** start = (SoundsBrowserItem**)((byte*)_Dest - (int)byteCount);
        memmove((void*)start, (void*)_First, byteCount);
        return start;
    }
    internal static unsafe void DestroyFolders(SoundsBrowserFolder** _First, SoundsBrowserFolder** _Last, std.atw* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }
    internal static unsafe SoundsBrowserFolder** MoveFoldersUninitialized(SoundsBrowserFolder** _First, SoundsBrowserFolder** _Last, SoundsBrowserFolder** _Dest, std.atw* _Al)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (SoundsBrowserFolder**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }
    internal static unsafe SoundsBrowserFolder** PassFolderSource(SoundsBrowserFolder** _Src)
    {
        return _Src;
    }
    /// <summary>
    /// Fills folder pointer slots exactly as FillItems fills item slots.
    /// </summary>
    internal static unsafe void FillFolders(SoundsBrowserFolder** _First, SoundsBrowserFolder** _Last, SoundsBrowserFolder** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (SoundsBrowserFolder**)((byte*)_First + 4);
            }
            while (_First != _Last);
        }
    }
    /// <summary>
    /// Backward copy for folder slots, the same as CopyItemsBackward: the result is _Dest minus the
    /// byte count.
    /// </summary>
    internal static unsafe SoundsBrowserFolder** CopyFoldersBackward(SoundsBrowserFolder** _First, SoundsBrowserFolder** _Last, SoundsBrowserFolder** _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        SoundsBrowserFolder** start = (SoundsBrowserFolder**)((byte*)_Dest - (int)byteCount);
        memmove((void*)start, (void*)_First, byteCount);
        return start;
    }
    internal static unsafe SingleSoundStorage** PassSoundStorage(SingleSoundStorage** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns null whatever item is passed. GetNullFolder behaves the same.
    /// </summary>
    internal static unsafe SoundsBrowserItem** GetNullItem(SoundsBrowserItem** item)
    {
        return null;
    }
    /// <summary>
    /// Writes *_Pval into _Count consecutive slots starting at _First, and a count of zero writes
    /// nothing. Unlike FillItemsCount it returns no end position. The allocator, unusedDest and
    /// category arguments are not read.
    /// </summary>
    internal static unsafe void FillItemsUninitialized(SoundsBrowserItem** _First, uint _Count, SoundsBrowserItem** _Pval, std.atr* allocator, SoundsBrowserItem** unusedDest, std._Scalar_ptr_iterator_tag category)
    {
        SoundsBrowserItem** current = _First;
        uint remaining = _Count;
        if (_Count > 0U)
        {
            do
            {
                *(int*)current = *(int*)_Pval;
                remaining = remaining - 1U;
                current = (SoundsBrowserItem**)((byte*)current + 4);
            }
            while (remaining > 0U);
        }
    }
    internal static unsafe SoundsBrowserFolder** GetNullFolder(SoundsBrowserFolder** folder)
    {
        return null;
    }
    /// <summary>
    /// Folder version of FillItemsUninitialized: it fills _Count slots and returns nothing.
    /// </summary>
    internal static unsafe void FillFoldersUninitialized(SoundsBrowserFolder** _First, uint _Count, SoundsBrowserFolder** _Pval, std.atw* allocator, SoundsBrowserFolder** unusedDest, std._Scalar_ptr_iterator_tag category)
    {
        SoundsBrowserFolder** current = _First;
        uint remaining = _Count;
        if (_Count > 0U)
        {
            do
            {
                *(int*)current = *(int*)_Pval;
                remaining = remaining - 1U;
                current = (SoundsBrowserFolder**)((byte*)current + 4);
            }
            while (remaining > 0U);
        }
    }
    internal static unsafe void ConstructItemAt(std.atp* allocator, SoundsBrowserItem** _Ptr, SoundsBrowserItem** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    internal static unsafe void StoreFolderAt(std.atu* allocator, SoundsBrowserFolder** _Ptr, SoundsBrowserFolder** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    /// <summary>
    /// Item version of ConstructFolder: delete runs on the slot only if the guarded store throws.
    /// </summary>
    internal static unsafe void ConstructItem(std.atp* allocator, SoundsBrowserItem** _Ptr, SoundsBrowserItem** _V0)
    {
        SoundsBrowserItem** allocated = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, (void*)_Ptr);
            }
        }
    }
    internal static unsafe void ConstructFolderChecked(std.atu* allocator, SoundsBrowserFolder** _Ptr, SoundsBrowserFolder** _V0)
    {
        SoundsBrowserFolder** allocated = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)allocated, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Same memmove copy as MoveItemsUninitialized. The allocator, unusedDest and category
    /// arguments are not read.
    /// </summary>
    internal static unsafe SoundsBrowserItem** CopyItemsUninitialized(SoundsBrowserItem** _First, SoundsBrowserItem** _Last, SoundsBrowserItem** _Dest, std.atr* allocator, SoundsBrowserItem** unusedDest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (SoundsBrowserItem**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }
    internal static unsafe SoundsBrowserFolder** CopyFoldersUninitialized(SoundsBrowserFolder** _First, SoundsBrowserFolder** _Last, SoundsBrowserFolder** _Dest, std.atw* allocator, SoundsBrowserFolder** unusedDest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (SoundsBrowserFolder**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
    }
    /// <summary>
    /// Fills _Count slots from _Dest and returns the slot after the last one written. For example,
    /// a count of 3 from address A returns A + 12, and a count of 0 returns _Dest with nothing
    /// written.
    /// </summary>
    internal static unsafe SoundsBrowserItem** FillItemsCount(SoundsBrowserItem** _Dest, uint _Count, SoundsBrowserItem** _Val)
    {
        if (_Count > 0U)
        {
            do
            {
                *(int*)_Dest = *(int*)_Val;
                _Count = _Count - 1U;
                _Dest = (SoundsBrowserItem**)((byte*)_Dest + 4);
            }
            while (_Count > 0U);
        }
        return _Dest;
    }
    /// <summary>
    /// Folder version of FillItemsCount; it returns the slot past the last one filled.
    /// </summary>
    internal static unsafe SoundsBrowserFolder** FillFoldersCount(SoundsBrowserFolder** _Dest, uint _Count, SoundsBrowserFolder** _Val)
    {
        if (_Count > 0U)
        {
            do
            {
                *(int*)_Dest = *(int*)_Val;
                _Count = _Count - 1U;
                _Dest = (SoundsBrowserFolder**)((byte*)_Dest + 4);
            }
            while (_Count > 0U);
        }
        return _Dest;
    }
    /// <summary>
    /// Returns null for any iterator.
    /// </summary>
    internal static unsafe std._Container_base0* GetIteratorContainer(std._Iterator_base0* iterator)
    {
        return null;
    }
    /// <summary>
    /// Stores the result of acsz in the static field gmt. InitializeGnd, InitializeGnk and
    /// InitializeGnt do the same for their fields, while InitializeGmx and InitializeGno store the
    /// result of acsx.
    /// </summary>
    internal static unsafe void InitializeGmt()
    {
        gmt = acsz();
    }
    internal static unsafe void InitializeGnd()
    {
        gnd = acsz();
    }
    internal static unsafe void InitializeGmx()
    {
        gmx = acsx();
    }
    /// <summary>
    /// Returns null for any tables pointer.
    /// </summary>
    internal static unsafe SingleResourceStorage* GetResourceStorage(MSRemapTables* tables)
    {
        return null;
    }
    /// <summary>
    /// Returns false for any tables and source. IsRemapSourceUsed and IsRemapTargetUsed below also
    /// return false for any number.
    /// </summary>
    internal static unsafe bool CheckRemapTables(MSRemapTables* tables, std.cx* source)
    {
        return false;
    }
    internal static unsafe bool IsRemapSourceUsed(MSRemapTables* tables, byte number)
    {
        return false;
    }
    internal static unsafe bool IsRemapTargetUsed(MSRemapTables* tables, byte number)
    {
        return false;
    }
    /// <summary>
    /// Reads the first 32-bit field of a remap table item. GetRemapTarget reads the second field,
    /// four bytes further on.
    /// </summary>
    internal static unsafe uint GetRemapSource(SMSRemapTableItem* item)
    {
        return (uint)(*(int*)item);
    }
    internal static unsafe uint GetRemapTarget(SMSRemapTableItem* item)
    {
        return (uint)(*(int*)((byte*)item + 4));
    }
    /// <summary>
    /// Calls aerb on the bit vector at byte offset 52 of the tables, then lets SyncRemapTableSize
    /// compare its bit count with the expected size.
    /// </summary>
    internal static unsafe void ResetRemapTables(MSRemapTables* tables)
    {
        aerb((std.auj*)((byte*)tables + 52));
        SyncRemapTableSize(tables);
    }
    /// <summary>
    /// Gets the expected size from adel(adeg()) and compares it with the int at offset 64. That int
    /// is offset 12, the bit count that BitVectorSize reads, of the vector at offset 52. Only when
    /// the two differ is aeqy called with the vector, the size and false, so a table that already
    /// matches is left unchanged. The expected size is returned either way.
    /// </summary>
    internal static unsafe uint SyncRemapTableSize(MSRemapTables* tables)
    {
        uint size = adel(adeg());
        if (*(int*)((byte*)tables + 64) != (int)size)
        {
            aeqy((std.auj*)((byte*)tables + 52), size, false);
        }
        return size;
    }
    /// <summary>
    /// Read-only iterator at the first bit: the word pointer comes from the vector's first field
    /// and the bit index is 0.
    /// </summary>
    internal static unsafe std.auh* BitVectorBegin(std.auj* vector, std.auh* result)
    {
        *(int*)result = *(int*)vector;
        *(int*)((byte*)result + 4) = 0;
        return result;
    }
    /// <summary>
    /// Starts where BitVectorBegin starts and advances by the bit count stored at offset 12.
    /// Example: 40 bits move the pointer one word (4 bytes) on and set the bit index to 8. An empty
    /// vector keeps the begin position, so begin and end compare equal.
    /// </summary>
    internal static unsafe std.auh* BitVectorEnd(std.auj* vector, std.auh* result)
    {
        *(int*)result = *(int*)vector;
        *(int*)((byte*)result + 4) = 0;
        uint size = (uint)(*(int*)((byte*)vector + 12));
        if (size > 0U)
        {
            AdvanceBitIterator(result, (int)size);
        }
        return result;
    }
    internal static unsafe uint BitVectorSize(std.auj* vector)
    {
        return (uint)(*(int*)((byte*)vector + 12));
    }
    /// <summary>
    /// Returns true when the word pointer or the bit index differs, which is the negation of
    /// BitIteratorsEqual.
    /// </summary>
    internal static unsafe bool BitIteratorsDiffer(std.auh* iterator, std.auh* _Right)
    {
        int result;
        if (*(int*)iterator == *(int*)_Right && *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result == 0;
    }
    /// <summary>
    /// Mutable iterator at bit 0. The casts to std.auh in BitVectorEnd and
    /// AdvanceMutableBitIterator rely on aui having the same pointer-then-bit-index layout.
    /// </summary>
    internal static unsafe std.aui* BitVectorBegin(std.auj* vector, std.aui* result)
    {
        *(int*)result = *(int*)vector;
        *(int*)((byte*)result + 4) = 0;
        return result;
    }
    internal static unsafe std.aui* BitVectorEnd(std.auj* vector, std.aui* result)
    {
        *(int*)result = *(int*)vector;
        *(int*)((byte*)result + 4) = 0;
        uint size = (uint)(*(int*)((byte*)vector + 12));
        if (size > 0U)
        {
            AdvanceBitIterator((std.auh*)result, (int)size);
        }
        return result;
    }
    /// <summary>
    /// Frees the word storage by passing the bit vector to ReleaseWordVector as a word vector.
    /// </summary>
    internal static unsafe void ReleaseBitVector(std.aul* vector)
    {
        ReleaseWordVector((std.aun*)vector);
    }
    internal static unsafe std.aum* PassWordAllocator(std.aum* _Al)
    {
        return _Al;
    }
    /// <summary>
    /// Returns the address of the 32-bit word the reference points into. GetReferenceMask picks the
    /// bit inside that word.
    /// </summary>
    internal static unsafe uint* GetReferenceWord(std.auk* reference)
    {
        return (uint*)*(int*)reference;
    }
    /// <summary>
    /// Builds a one-bit mask from the reference's bit index, which is first reduced to 0..31. For
    /// example, index 5 gives 0x20, and index 37 also gives 0x20.
    /// </summary>
    internal static unsafe uint GetReferenceMask(std.auk* reference)
    {
        return 1U << (*(int*)((byte*)reference + 4) & 31);
    }
    /// <summary>
    /// Points the iterator at bit 0 of the word _Ptr. The container argument is not stored.
    /// </summary>
    internal static unsafe std.auh* InitBitIterator(std.auh* iterator, uint* _Ptr, std._Container_base0* _Mypvbool)
    {
        *(int*)iterator = (int)_Ptr;
        *(int*)((byte*)iterator + 4) = 0;
        return iterator;
    }
    /// <summary>
    /// Moves the (word pointer, bit index) pair by _Off bits. It keeps the index in 0..31 and moves
    /// the pointer four bytes for each whole 32 bits crossed.
    /// </summary>
    internal static unsafe std.auh* AdvanceBitIterator(std.auh* iterator, int _Off)
    {
        int bitOffset;
        // This branch handles only backward moves that go below bit 0 of the current word.
        // Backward moves that stay inside the word fall through to the general formula.
        if (_Off < 0)
        {
            uint currentBit = (uint)(*(int*)((byte*)iterator + 4));
            if (currentBit < (uint)(-_Off))
            {
                // Example: bit 3 with _Off -5 gives bitOffset -2, and (-1 - -2) >> 5 is 0, so the
                // pointer moves back 4 bytes and the index becomes -2 & 31 = 30. From bit 0 with
                // _Off -33, bitOffset -33 gives (32 >> 5) << 2 = 4, so the pointer moves -8 bytes
                // and the index becomes 31.
                bitOffset = _Off + (int)currentBit;
                *(int*)iterator = *(int*)iterator + (-4 - (-1 - bitOffset >> 5 << 2));
                *(int*)((byte*)iterator + 4) = bitOffset & 31;
                return iterator;
            }
        }
        // Here bitOffset is never negative: bitOffset >> 5 whole words are skipped at four bytes
        // each, and the low five bits become the new index. Example: bit 30 plus 5 is 35, giving
        // one word forward and index 3.
        bitOffset = _Off + *(int*)((byte*)iterator + 4);
        *(int*)iterator = *(int*)iterator + (bitOffset >> 5 << 2);
        *(int*)((byte*)iterator + 4) = bitOffset & 31;
        return iterator;
    }
    /// <summary>
    /// True only when both the word pointer and the bit index match.
    /// </summary>
    internal static unsafe bool BitIteratorsEqual(std.auh* iterator, std.auh* _Right)
    {
        int result;
        if (*(int*)iterator == *(int*)_Right && *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }
    /// <summary>
    /// Copies the iterator's word pointer and bit index into a bit reference, so the reference
    /// addresses the same bit.
    /// </summary>
    internal static unsafe std.auk* DereferenceBitIterator(std.aui* iterator, std.auk* result)
    {
        *(int*)result = *(int*)iterator;
        *(int*)((byte*)result + 4) = *(int*)((byte*)iterator + 4);
        return result;
    }
    internal static unsafe void DestroyBitVectorProxy(std.aul* vector)
    {
    }
    internal static unsafe void DestroyBitVectorStorage(std.aul* vector)
    {
    }
    /// <summary>
    /// Number of 32-bit words needed to hold _Count bits, rounded up: 32 bits give 1, 33 give 2 and
    /// 0 gives 0.
    /// </summary>
    internal static uint GetWordCount(uint _Count)
    {
        return (_Count + 31U) >> 5;
    }
    /// <summary>
    /// Zeroes the begin, end and capacity-end fields, then passes the vector, _Count and _Val to
    /// aesk. The allocator is not read.
    /// </summary>
    internal static unsafe std.aun* ConstructWordVector(std.aun* vector, uint _Count, uint* _Val, std.aum* _Al)
    {
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        aesk(vector, _Count, _Val);
        return vector;
    }
    internal static unsafe void DestroyWordVector(std.aun* vector)
    {
        ReleaseWordVector(vector);
    }
    internal static unsafe std.auk* CopyBitReference(std.auk* reference, std.auo* _Right)
    {
        *(int*)reference = *(int*)_Right;
        *(int*)((byte*)reference + 4) = *(int*)((byte*)_Right + 4);
        return reference;
    }
    /// <summary>
    /// Stores the word pointer and offset exactly as given. The offset is not reduced modulo 32
    /// here; GetReferenceMask reduces it when building the mask.
    /// </summary>
    internal static unsafe std.auo* InitBitReference(std.auo* reference, uint* _Ptr, uint _Off, std._Container_base0* _Mypvbool)
    {
        *(int*)reference = (int)_Ptr;
        *(int*)((byte*)reference + 4) = (int)_Off;
        return reference;
    }
    internal static unsafe void VerifyBitIterators(std.auh* iterator, std.auh* other)
    {
    }
    internal static unsafe std.aui* InitMutableBitIterator(std.aui* iterator, uint* _Ptr, std._Container_base0* _Mypvbool)
    {
        *(int*)iterator = (int)_Ptr;
        *(int*)((byte*)iterator + 4) = 0;
        return iterator;
    }
    internal static unsafe std.aui* AdvanceMutableBitIterator(std.aui* iterator, int _Off)
    {
        AdvanceBitIterator((std.auh*)iterator, _Off);
        return iterator;
    }
    /// <summary>
    /// Bits from _Right to the iterator: the words between them times 32, minus _Right's bit index,
    /// plus the iterator's. Example: word p+8 bit 5 against word p bit 30 gives 2*32 - 30 + 5 = 39.
    /// Subtraction binds tighter than &gt;&gt;, so the byte gap is divided by four before the
    /// multiply. BitIteratorDistance uses the same formula.
    /// </summary>
    internal static unsafe int MutableBitIteratorDistance(std.aui* iterator, std.auh* _Right)
    {
        return (*(int*)iterator - *(int*)_Right >> 2) * 32 - *(int*)((byte*)_Right + 4) + *(int*)((byte*)iterator + 4);
    }
    /// <summary>
    /// Reports uint.MaxValue as the maximum bit count, whatever the vector.
    /// </summary>
    internal static unsafe uint BitVectorMaxSize(std.auj* vector)
    {
        return uint.MaxValue;
    }
    /// <summary>
    /// A bit vector is empty exactly when its bit count at offset 12 is zero.
    /// </summary>
    internal static unsafe bool BitVectorIsEmpty(std.auj* vector)
    {
        return *(int*)((byte*)vector + 12) == 0;
    }
    /// <summary>
    /// Begin iterator of a word vector, taken from offset 0. WordVectorEnd takes the end from
    /// offset 4, and the capacity end sits at offset 8.
    /// </summary>
    internal static unsafe std.ahu* WordVectorBegin(std.aun* vector, std.ahu* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }
    internal static unsafe std.ahu* WordVectorEnd(std.aun* vector, std.ahu* result)
    {
        *(int*)result = *(int*)((byte*)vector + 4);
        return result;
    }
    /// <summary>
    /// Words in use, computed as (end - begin) / 4; two pointers 20 bytes apart give 5.
    /// </summary>
    internal static unsafe uint WordVectorSize(std.aun* vector)
    {
        return (uint)(*(int*)((byte*)vector + 4) - *(int*)vector >> 2);
    }
    /// <summary>
    /// Address of word _Pos, computed as begin + _Pos*4. _Pos is not compared with the size, so
    /// callers must keep it below WordVectorSize.
    /// </summary>
    internal static unsafe uint* WordVectorAt(std.aun* vector, uint _Pos)
    {
        return (uint*)((int)(_Pos * 4U) + *(int*)vector);
    }
    /// <summary>
    /// Does nothing when the begin pointer is zero. Otherwise it calls aytk, frees the block
    /// through delete and zeroes all three pointers. A second call therefore finds begin zero and
    /// returns at once.
    /// </summary>
    internal static unsafe void ReleaseWordVector(std.aun* vector)
    {
        if (*(int*)vector != 0)
        {
            aytk((std._Container_base0*)vector);
            delete((void*)*(int*)vector);
            *(int*)vector = 0;
            *(int*)((byte*)vector + 4) = 0;
            *(int*)((byte*)vector + 8) = 0;
        }
    }
    /// <summary>
    /// Zeroes the three pointer fields of the value. The allocator is not read.
    /// </summary>
    internal static unsafe std.aup* InitWordVectorValue(std.aup* value, std.aum* allocator)
    {
        *(int*)value = 0;
        *(int*)((byte*)value + 4) = 0;
        *(int*)((byte*)value + 8) = 0;
        return value;
    }
    internal static unsafe int BitIteratorDistance(std.auh* iterator, std.auh* _Right)
    {
        return (*(int*)iterator - *(int*)_Right >> 2) * 32 - *(int*)((byte*)_Right + 4) + *(int*)((byte*)iterator + 4);
    }
    /// <summary>
    /// Largest word count allowed; WordVectorGrowTo uses it in its overflow test.
    /// </summary>
    internal static unsafe uint WordVectorMaxSize(std.aun* vector)
    {
        return 1073741823U;
    }
    /// <summary>
    /// Moves end back to begin after calling aytk. The size becomes zero while the block and its
    /// capacity stay allocated.
    /// </summary>
    internal static unsafe void ClearWordVector(std.aun* vector)
    {
        aytk((std._Container_base0*)vector);
        *(int*)((byte*)vector + 4) = *(int*)vector;
    }
    internal static unsafe void DestroyWords(std.aun* vector, uint* _First, uint* _Last)
    {
    }
    /// <summary>
    /// Writes *_Pval into _Count words from _Ptr, and returns _Ptr + _Count*4, computed from the
    /// count rather than from the loop cursor. The vector is not read.
    /// </summary>
    internal static unsafe uint* FillWordsAt(std.aun* vector, uint* _Ptr, uint _Count, uint* _Pval)
    {
        uint* current = _Ptr;
        uint remaining = _Count;
        if (_Count > 0U)
        {
            do
            {
                *(int*)current = *(int*)_Pval;
                remaining = remaining - 1U;
                current = (uint*)((byte*)current + 4);
            }
            while (remaining > 0U);
        }
        return (uint*)((byte*)_Ptr + (int)(_Count * 4U));
    }
    internal static unsafe std.ajq* GetWordAllocator(std.aup* value, std.ajq* _Al)
    {
        return _Al;
    }
    /// <summary>
    /// Moves the word iterator by _Off words, since _Off &lt;&lt; 2 is the byte step. A negative
    /// _Off moves it backward.
    /// </summary>
    internal static unsafe std.ahu* AdvanceWordIterator(std.ahu* iterator, int _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }
    /// <summary>
    /// Words between end and capacity end, that is, how many words fit before new storage is
    /// needed.
    /// </summary>
    internal static unsafe uint WordVectorUnusedCapacity(std.aun* vector)
    {
        return (uint)(*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4) >> 2);
    }
    /// <summary>
    /// Proposes a capacity: the current capacity plus half of it, or _Count if that is larger.
    /// Example: capacity 10 grows to 15, so _Count 12 yields 15 and _Count 20 yields 20.
    /// </summary>
    internal static unsafe uint WordVectorGrowTo(std.aun* vector, uint _Count)
    {
        uint grown;
        uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
        uint half = capacity >> 1;
        // Writing the test as max - half < capacity means the test itself cannot overflow. When
        // growth would pass WordVectorMaxSize, grown becomes 0 and _Count is returned.
        if (1073741823U - half < capacity)
        {
            grown = 0U;
        }
        else
        {
            grown = half + capacity;
        }
        uint newCapacity = grown;
        uint result;
        if (grown >= _Count)
        {
            result = newCapacity;
        }
        else
        {
            result = _Count;
        }
        newCapacity = result;
        return newCapacity;
    }
    internal static unsafe void OrphanWords(std.aun* vector, uint* first, uint* last)
    {
    }
    internal static unsafe std.aer* AdvanceWordPointer(std.aer* iterator, int _Off)
    {
        *(int*)iterator = *(int*)iterator + (_Off << 2);
        return iterator;
    }
    /// <summary>
    /// Words allocated, counted from begin to capacity end.
    /// </summary>
    internal static unsafe uint WordVectorCapacity(std.aun* vector)
    {
        return (uint)(*(int*)((byte*)vector + 8) - *(int*)vector >> 2);
    }
    /// <summary>
    /// Passes the bit range and a pointer to the fill value to aeuh.
    /// </summary>
    internal static unsafe void FillBits(std.aui _First, std.aui _Last, bool* _Val)
    {
        std.aui last = _Last;
        aeuh(_First, last, _Val);
    }
    /// <summary>
    /// Copies 32-bit words the same way CopyItems copies pointer slots, and returns _Dest plus the
    /// byte count.
    /// </summary>
    internal static unsafe uint* CopyWords(uint* _First, uint* _Last, uint* _Dest)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (uint*)((byte*)_Dest + (int)byteCount);
    }
    /// <summary>
    /// Copies words as MoveItemsUninitialized copies slots. The vector is not read.
    /// </summary>
    internal static unsafe uint* MoveWordsUninitialized(std.aun* vector, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (uint*)((byte*)memmove((void*)_Ptr, (void*)_First, byteCount) + (int)byteCount);
    }
    /// <summary>
    /// Writes *_Val into each word of [_First, _Last). An empty range writes nothing, and no end
    /// position is returned.
    /// </summary>
    internal static unsafe void FillWordRange(uint* _First, uint* _Last, uint* _Val)
    {
        uint* current = _First;
        if (_First != _Last)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                current = (uint*)((byte*)current + 4);
            }
            while (current != _Last);
        }
    }
    /// <summary>
    /// Copies the words so the copy ends at _Dest and returns its start, as in CopyItemsBackward.
    /// </summary>
    internal static unsafe uint* CopyWordsBackward(uint* _First, uint* _Last, uint* _Dest)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        uint* result = (uint*)((byte*)_Dest - (int)byteCount);
        memmove((void*)result, (void*)_First, byteCount);
        return result;
    }
    /// <summary>
    /// Writes *_Pval into _Count words from _First, and a count of zero writes nothing. The
    /// allocator is not read.
    /// </summary>
    internal static unsafe void FillWordsUninitialized(uint* _First, uint _Count, uint* _Pval, std.ajq* _Al)
    {
        uint* current = _First;
        uint remaining = _Count;
        if (_Count > 0U)
        {
            do
            {
                *(int*)current = *(int*)_Pval;
                remaining = remaining - 1U;
                current = (uint*)((byte*)current + 4);
            }
            while (remaining > 0U);
        }
    }
    /// <summary>
    /// Passes a non-scalar tag and all four arguments to aeuf, then returns the result pointer it
    /// was given. CopyBitsBackward does the same with aeui.
    /// </summary>
    internal static unsafe std.aui* CopyBits(std.aui* result, std.aui _First, std.aui _Last, std.aui _Dest)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        aeuf(result, _First, _Last, _Dest, category);
        return result;
    }
    internal static unsafe std.aui* CopyBitsBackward(std.aui* result, std.aui _First, std.aui _Last, std.aui _Dest)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        aeui(result, _First, _Last, _Dest, category);
        return result;
    }
    internal static unsafe uint* CopyWords(uint* _First, uint* _Last, uint* _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (uint*)((byte*)_Dest + (int)byteCount);
    }
    internal static unsafe void FillWordRangeChecked(uint* _First, uint* _Last, uint* _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (uint*)((byte*)_First + 4);
            }
            while (_First != _Last);
        }
    }
    internal static unsafe uint* CopyWordsBackward(uint* _First, uint* _Last, uint* _Dest, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        uint* result = (uint*)((byte*)_Dest - (int)byteCount);
        memmove((void*)result, (void*)_First, byteCount);
        return result;
    }
    /// <summary>
    /// Same fill as the four-argument overload; the extra arguments are not read.
    /// </summary>
    internal static unsafe void FillWordsUninitialized(uint* _First, uint _Count, uint* _Pval, std.ajq* allocator, uint* unusedDest, std._Scalar_ptr_iterator_tag category)
    {
        uint* current = _First;
        uint remaining = _Count;
        if (_Count > 0U)
        {
            do
            {
                *(int*)current = *(int*)_Pval;
                remaining = remaining - 1U;
                current = (uint*)((byte*)current + 4);
            }
            while (remaining > 0U);
        }
    }
    /// <summary>
    /// Steps one bit forward. Indexes 0..30 just go up by one, while bit 31 wraps to bit 0 of the
    /// word four bytes on. IncrementMutableBitIterator and StepBitIterator do the same, and
    /// StepBitIterator returns nothing.
    /// </summary>
    internal static unsafe std.auh* IncrementBitIterator(std.auh* iterator)
    {
        uint bit = (uint)(*(int*)((byte*)iterator + 4));
        if (bit < 31U)
        {
            *(int*)((byte*)iterator + 4) = (int)bit + 1;
        }
        else
        {
            *(int*)((byte*)iterator + 4) = 0;
            *(int*)iterator = *(int*)iterator + 4;
        }
        return iterator;
    }
    internal static unsafe std.aui* IncrementMutableBitIterator(std.aui* iterator)
    {
        uint bit = (uint)(*(int*)((byte*)iterator + 4));
        if (bit < 31U)
        {
            *(int*)((byte*)iterator + 4) = (int)bit + 1;
        }
        else
        {
            *(int*)((byte*)iterator + 4) = 0;
            *(int*)iterator = *(int*)iterator + 4;
        }
        return iterator;
    }
    internal static unsafe void StepBitIterator(std.auh* iterator)
    {
        uint bit = (uint)(*(int*)((byte*)iterator + 4));
        if (bit < 31U)
        {
            *(int*)((byte*)iterator + 4) = (int)bit + 1;
        }
        else
        {
            *(int*)((byte*)iterator + 4) = 0;
            *(int*)iterator = *(int*)iterator + 4;
        }
    }
    /// <summary>
    /// Returns a non-scalar tag for mutable bit iterators, where the pointer-range helpers above
    /// use the scalar tag.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetBitIteratorCategory(std.aui* first, std.aui* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Fills _Count words and returns the word after the last one written; a count of zero returns
    /// _Dest.
    /// </summary>
    internal static unsafe uint* FillWordsCount(uint* _Dest, uint _Count, uint* _Val)
    {
        if (_Count > 0U)
        {
            do
            {
                *(int*)_Dest = *(int*)_Val;
                _Count = _Count - 1U;
                _Dest = (uint*)((byte*)_Dest + 4);
            }
            while (_Count > 0U);
        }
        return _Dest;
    }
    /// <summary>
    /// Steps one bit back. A nonzero index goes down by one, while bit 0 wraps to bit 31 of the
    /// word four bytes earlier. DecrementBitIterator and StepBackBitIterator do the same.
    /// </summary>
    internal static unsafe std.aui* DecrementMutableBitIterator(std.aui* iterator)
    {
        uint bit = (uint)(*(int*)((byte*)iterator + 4));
        if (bit != 0U)
        {
            *(int*)((byte*)iterator + 4) = (int)bit - 1;
        }
        else
        {
            *(int*)((byte*)iterator + 4) = 31;
            *(int*)iterator = *(int*)iterator + -4;
        }
        return iterator;
    }
    internal static unsafe std.auh* DecrementBitIterator(std.auh* iterator)
    {
        uint bit = (uint)(*(int*)((byte*)iterator + 4));
        if (bit != 0U)
        {
            *(int*)((byte*)iterator + 4) = (int)bit - 1;
        }
        else
        {
            *(int*)((byte*)iterator + 4) = 31;
            *(int*)iterator = *(int*)iterator + -4;
        }
        return iterator;
    }
    internal static unsafe void StepBackBitIterator(std.auh* iterator)
    {
        uint bit = (uint)(*(int*)((byte*)iterator + 4));
        if (bit != 0U)
        {
            *(int*)((byte*)iterator + 4) = (int)bit - 1;
        }
        else
        {
            *(int*)((byte*)iterator + 4) = 31;
            *(int*)iterator = *(int*)iterator + -4;
        }
    }
    internal static unsafe void InitializeGnk()
    {
        gnk = acsz();
    }
    internal static unsafe void InitializeGnt()
    {
        gnt = acsz();
    }
    internal static unsafe void InitializeGno()
    {
        gno = acsx();
    }
    /// <summary>
    /// Passes the destination UID and the source buffer to wbw and returns its result.
    /// </summary>
    internal static unsafe CUID64* CopyUidFromBuffer(CUID64* _Left, byte* abyCopyFromBuf)
    {
        return wbw(_Left, abyCopyFromBuf);
    }
    /// <summary>
    /// Reads the 16-bit field at offset 0 of the sample.
    /// </summary>
    internal static unsafe short GetSampleKind(CPCMSample* sample)
    {
        return *(short*)sample;
    }
    /// <summary>
    /// Reads the unsigned 16-bit field at byte offset 8. GetSampleValueAt10 reads the one at offset
    /// 10.
    /// </summary>
    internal static unsafe ushort GetSampleValueAt8(CPCMSample* sample)
    {
        return *(ushort*)((byte*)sample + 8);
    }
    internal static unsafe ushort GetSampleValueAt10(CPCMSample* sample)
    {
        return *(ushort*)((byte*)sample + 10);
    }
    /// <summary>
    /// Reads 32-bit entry byNumber of an int table that starts at byte offset 16, then ORs in the
    /// int at offset 68; byNumber 2 reads offset 24. The start, loop and end getters below OR the
    /// same offset-68 value with the fields at 48, 56 and 60.
    /// </summary>
    internal static unsafe uint GetSampleAddress(CPCMSample* sample, byte byNumber)
    {
        return (uint)(*(int*)((byte*)sample + 16 + byNumber * 4) | *(int*)((byte*)sample + 68));
    }
    internal static unsafe uint GetSampleStartAddress(CPCMSample* sample)
    {
        return (uint)(*(int*)((byte*)sample + 68) | *(int*)((byte*)sample + 48));
    }
    internal static unsafe uint GetSampleLoopAddress(CPCMSample* sample)
    {
        return (uint)(*(int*)((byte*)sample + 68) | *(int*)((byte*)sample + 56));
    }
    internal static unsafe uint GetSampleEndAddress(CPCMSample* sample)
    {
        return (uint)(*(int*)((byte*)sample + 68) | *(int*)((byte*)sample + 60));
    }
    /// <summary>
    /// Stores the frequency at byte offset 112 of the extended sample.
    /// </summary>
    internal static unsafe void SetSamplingFrequency(CPCMExtSample* _this, uint dwSamplingFreq)
    {
        *(int*)((byte*)_this + 112) = (int)dwSamplingFreq;
    }
    /// <summary>
    /// Calls aevf with the storage, the int at offset 124, and the int at offset 60 read as an
    /// unsigned value.
    /// </summary>
    internal static unsafe void ReloadPCMData(SinglePCMDataStorage* _this)
    {
        aevf(_this, *(int*)((byte*)_this + 124), (uint)(*(int*)((byte*)_this + 60)));
    }
}
