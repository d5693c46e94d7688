/*
 * Supplies the low-level helpers for pointer storage of CBank, CProduct and CMSMap elements, with
 * full vector operations for the product and map kinds. It also provides an iterator over parser
 * attributes and accessors for CMSMap, CProductsDB and the holder that owns the products database
 * instance. Each vector is three 32-bit words: first element, one past the last element, and end
 * of capacity. Size, capacity and free room are differences of those words divided by 4, the byte
 * size of one stored pointer. Allocation goes through @new with a cap on the element count,
 * appends ask ReserveProducts or ReserveMaps for room before writing at the last word, and clear
 * or tidy reset the words after OrphanAll.
 */
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using DrariVio.Omega.XML;

internal unsafe partial class Module1
{
    internal static CBank** AllocateBankPointers(std.BankPointerAllocator* allocator, uint _Count)
    {
        void* result = null;
        if (_Count != 0u)
        {
            // 1073741823 is the largest count whose byte size, the count shifted left by 2, still
            // fits in a uint: 1073741823 * 4 = 4294967292, while 1073741824 * 4 would wrap to 0.
            // Larger counts and a null from @new both go to ThrowBadAlloc. Because ||
            // short-circuits, @new runs only when the count check passes.
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                // Reached only if ThrowBadAlloc returns instead of throwing; the caller then
                // receives null.
                return null;
            }
        }
        return (CBank**)result;
    }

    /// <summary>
    /// Reports the same element cap that AllocateBankPointers enforces, so size checks and
    /// allocation agree.
    /// </summary>
    internal static uint BankAllocatorMaxSize(std.BankPointerAllocator* allocator)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same allocation rule as AllocateBankPointers, reached through the wrapper type.
    /// </summary>
    internal static CBank** AllocateWrappedBankPointers(std.BankPointerAllocatorWrapper* allocator, uint _Count)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CBank**)result;
    }

    /// <summary>
    /// Same cap as BankAllocatorMaxSize.
    /// </summary>
    internal static uint BankAllocatorWrapperMaxSizeOf(std.BankPointerAllocatorWrapper* _Al)
    {
        return 1073741823u;
    }

    internal static uint BankAllocatorWrapperMaxSize(std.BankPointerAllocatorWrapper* allocator)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static CBank** ForwardBankValue(CBank** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one 4-byte pointer from _V0 into the slot at _Ptr, and a null _Ptr skips the write.
    /// The constructed flag makes the finally block call the placement delete only when the write
    /// throws, so the normal path frees nothing.
    /// </summary>
    internal static void ConstructBankPointer(std.BankPointerAllocator* allocator, CBank** _Ptr, CBank** _V0)
    {
        CBank** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same single-word copy as ConstructBankPointer, without the try/finally guard.
    /// </summary>
    internal static void PlaceBankPointer(std.BankPointerAllocator* allocator, CBank** _Ptr, CBank** _V0)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_V0;
        }
    }

    /// <summary>
    /// Does nothing: the elements are plain pointers, so a range needs no per-element destruction,
    /// and the banks they point to are left untouched.
    /// </summary>
    internal static void DestroyBankPointers(CBank** _First, CBank** _Last, std.BankPointerAllocator* _Al)
    {
    }

    internal static CBank** MoveBankPointers(std.BankPointerVector* vector, CBank** _First, CBank** _Last, CBank** _Ptr)
    {
        // Pointer subtraction counts elements and times 4 gives bytes, so three pointers give 12.
        uint byteCount = (uint)((_Last - _First) * 4);
        // memmove allows source and destination to overlap, as when elements shift within one
        // buffer. The return value is _Ptr advanced by byteCount, one past the last copied slot,
        // where a caller can continue writing.
        return (CBank**)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Allocates by count alone; typeHint only selects the element type and is not read.
    /// </summary>
    internal static CBank** AllocateBankPointersFor(uint _Count, CBank** typeHint)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CBank**)result;
    }

    internal static CBank** ForwardBankArgument(CBank** _Arg)
    {
        return _Arg;
    }

    internal static void ConstructWrappedBankPointer(std.BankPointerAllocatorWrapper* _Al, CBank** _Ptr, CBank** _V0)
    {
        CBank** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static CBank** RelayBankArgument(CBank** _Arg)
    {
        return _Arg;
    }

    internal static void PlaceWrappedBankPointer(std.BankPointerAllocatorWrapper* _Al, CBank** _Ptr, CBank** _V0)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_V0;
        }
    }

    /// <summary>
    /// Returns an empty tag value marking CBank** as a scalar pointer range; the four-argument
    /// DestroyBankPointers overload takes it as a selector.
    /// </summary>
    internal static std._Scalar_ptr_iterator_tag GetBankIteratorCategory(CBank** first, CBank** last)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Like the three-argument form, does nothing for a scalar pointer range.
    /// </summary>
    internal static void DestroyBankPointers(CBank** _First, CBank** _Last, std.BankPointerAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Copies [_First,_Last) into unconstructed storage at _Dest with a single memmove, since
    /// pointers need no per-element construction. Returns the slot after the last one copied.
    /// </summary>
    internal static CBank** UninitializedMoveBanks(CBank** _First, CBank** _Last, CBank** _Dest, std.BankPointerAllocator* _Al)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (CBank**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Single-word copy into _Ptr, skipped when _Ptr is null.
    /// </summary>
    internal static void CopyWrappedBankPointer(std.BankPointerAllocatorWrapper* allocator, CBank** _Ptr, CBank** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Same guarded copy as ConstructBankPointer, through the wrapper allocator type.
    /// </summary>
    internal static void ConstructWrappedBankPointerGuarded(std.BankPointerAllocatorWrapper* allocator, CBank** _Ptr, CBank** _V0)
    {
        CBank** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns null whatever pointer it is given.
    /// </summary>
    internal static CBank** GetNullBankPointer(CBank** pointer)
    {
        return null;
    }

    /// <summary>
    /// Same memmove path as UninitializedMoveBanks; the type hint and category arguments only pick
    /// this overload.
    /// </summary>
    internal static CBank** UninitializedMoveBanksScalar(CBank** _First, CBank** _Last, CBank** _Dest, std.BankPointerAllocator* allocator, CBank** typeHint, std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (CBank**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Stores CreateDefaultValue's result in the static defaultProductsValue.
    /// InitializeDefaultMapsValue fills defaultMapsValue by a separate call.
    /// </summary>
    internal static void InitializeDefaultProductsValue()
    {
        defaultProductsValue = CreateDefaultValue();
    }

    internal static void InitializeDefaultMapsValue()
    {
        defaultMapsValue = CreateDefaultValue();
    }

    /// <summary>
    /// Stores the result of CreateDefaultHandle in the static defaultHandle.
    /// </summary>
    internal static void InitializeDefaultHandle()
    {
        defaultHandle = CreateDefaultHandle();
    }

    /// <summary>
    /// The map's first 4 bytes hold its integer id, and its name string follows at offset 4, as
    /// GetMapName reads.
    /// </summary>
    internal static int GetMapId(CMSMap* map)
    {
        return *(int*)map;
    }

    internal static std.NameString* GetMapName(CMSMap* map)
    {
        return (std.NameString*)((byte*)map + 4);
    }

    /// <summary>
    /// The product pointer vector sits 16 bytes into CProductsDB, and its first two words are the
    /// begin and end addresses.
    /// </summary>
    internal static uint GetProductCount(CProductsDB* productsDb)
    {
        int* products = (int*)((byte*)productsDb + 16);
        // Subtracting the addresses gives bytes, and the shift by 2 divides by the 4-byte pointer
        // size: begin 0x1000 and end 0x100C give 3 products. An empty vector, whose two words are
        // equal, gives 0.
        return (uint)(products[1] - products[0] >> 2);
    }

    internal static void RegisterInstanceHolderCleanup()
    {
        // Registers DestroyInstanceHolderAtExit through _atexit_m so the holder's instance is
        // released during exit handling.
        _atexit_m(&DestroyInstanceHolderAtExit);
    }

    /// <summary>
    /// Looks the product up by name. An unknown name returns 0 rather than an error, so a missing
    /// product reads the same as one with no versions.
    /// </summary>
    internal static uint GetVersionCount(CProductsDB* productsDb, std.NameString* productName)
    {
        CProduct* product = GetProduct(productsDb, productName);
        if (product == null)
        {
            return 0u;
        }
        // The version pointer vector starts 32 bytes into CProduct, and its count is taken as in
        // GetProductCount.
        int* versions = (int*)((byte*)product + 32);
        return (uint)(versions[1] - versions[0] >> 2);
    }

    /// <summary>
    /// Two-stage lookup: first the product by name, then the version inside it through GetVersion.
    /// A missing product ends the search with null.
    /// </summary>
    internal static CProductVersion* GetProductVersion(CProductsDB* productsDb, std.NameString* productName, std.NameString* versionName)
    {
        CProduct* product = GetProduct(productsDb, productName);
        if (product == null)
        {
            return null;
        }
        return GetVersion(product, versionName);
    }

    /// <summary>
    /// Tidies the map's name string in place, then frees the map's memory only when bit 0 of flags
    /// is set. The same path therefore serves destroying a map held elsewhere and deleting a heap
    /// one. The map pointer is returned in both cases.
    /// </summary>
    internal static void* DeleteMap(CMSMap* map, uint flags)
    {
        TidyString((std.NameString*)((byte*)map + 4), true, 0u);
        if ((flags & 1u) != 0u)
        {
            delete(map);
        }
        return map;
    }

    internal static void DestroyMap(CMSMap* map)
    {
        // Releases the name string at offset 4 without freeing the map itself.
        TidyString((std.NameString*)((byte*)map + 4), true, 0u);
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal static void PrepareProductsDb(CProductsDB* productsDb)
    {
    }

    /// <summary>
    /// Always reports no changes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasProductsDbChanges(CProductsDB* productsDb)
    {
        return false;
    }

    /// <summary>
    /// Does nothing with the value or the encoding name.
    /// </summary>
    internal static void HandleEncoding(CProductsDB* productsDb, std.ValueString* Value, sbyte* EncodingName)
    {
    }

    /// <summary>
    /// A holder is one word holding the CProductsDB pointer. Zero means no instance, which
    /// DestroyInstanceHolder checks for.
    /// </summary>
    internal static ProductsDbHolder* InitializeInstanceHolder(ProductsDbHolder* holder)
    {
        *(int*)holder = 0;
        return holder;
    }

    /// <summary>
    /// Reads the stored instance pointer; zero means nothing to do. Otherwise it runs
    /// DestroyProductsDb on the instance and then frees it. The holder word is not cleared
    /// afterwards.
    /// </summary>
    internal static void DestroyInstanceHolder(ProductsDbHolder* holder)
    {
        CProductsDB* instance = (CProductsDB*)*(int*)holder;
        if (instance != null)
        {
            DestroyProductsDb(instance);
            delete(instance);
        }
    }

    /// <summary>
    /// Overwrites the holder word with the new instance pointer; an instance stored before is not
    /// destroyed here.
    /// </summary>
    internal static void SetInstance(ProductsDbHolder* holder, CProductsDB* poTheInstance)
    {
        *(int*)holder = (int)poTheInstance;
    }

    /// <summary>
    /// Sets the first, last and end words to zero, the empty state the other helpers expect: size
    /// and capacity both come out 0, and TidyProductVector skips freeing.
    /// </summary>
    internal static std.ProductPointerVector* InitializeProductVector(std.ProductPointerVector* vector)
    {
        int* fields = (int*)vector;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return vector;
    }

    /// <summary>
    /// Delegates to TidyProductVector, which frees storage only if a buffer exists.
    /// </summary>
    internal static void DestroyProductVector(std.ProductPointerVector* vector)
    {
        TidyProductVector(vector);
    }

    /// <summary>
    /// Begin is the vector's first word; the End overloads use the second word, one past the last
    /// element.
    /// </summary>
    internal static std.ProductPointerConstIterator* ProductVectorBegin(std.ProductPointerVector* vector, std.ProductPointerConstIterator* iterator)
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static std.ProductPointerIterator* ProductVectorBegin(std.ProductPointerVector* vector, std.ProductPointerIterator* iterator)
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static std.ProductPointerConstIterator* ProductVectorEnd(std.ProductPointerVector* vector, std.ProductPointerConstIterator* iterator)
    {
        *(int*)iterator = ((int*)vector)[1];
        return iterator;
    }

    internal static std.ProductPointerIterator* ProductVectorEnd(std.ProductPointerVector* vector, std.ProductPointerIterator* iterator)
    {
        *(int*)iterator = ((int*)vector)[1];
        return iterator;
    }

    /// <summary>
    /// No bounds check is made. The element address is the first word plus _Pos times 4, so _Pos 2
    /// on storage at 0x1000 gives 0x1008.
    /// </summary>
    internal static CProduct** ProductVectorAt(std.ProductPointerVector* vector, uint _Pos)
    {
        return (CProduct**)(*(int*)vector + (int)(_Pos * 4u));
    }

    /// <summary>
    /// Appends one product pointer. The value may point into the vector's own storage, and
    /// ReserveProducts may move that storage, so that case is split off and handled by index.
    /// </summary>
    internal static void ProductVectorPushBack(std.ProductPointerVector* vector, CProduct** _Val)
    {
        int* fields = (int*)vector;
        uint last = (uint)fields[1];
        // _Val lies inside the stored elements when first <= _Val < last, the same test as
        // IsInsideProductVector.
        if ((uint)_Val < last && (uint)fields[0] <= (uint)_Val)
        {
            // An index survives a reallocation where an address would not: with first 0x1000 and
            // _Val 0x1008 the index is 2, and after any reserve the source is re-read at the new
            // first plus 8.
            int index = ((int)_Val - fields[0]) >> 2;
            // When last equals end there is no spare slot, so ReserveProducts is asked for room
            // for one more before writing.
            if ((int)last == fields[2])
            {
                ReserveProducts(vector, 1u);
            }
            // Recomputes the source from the current first word, after the possible reserve.
            CProduct** source = (CProduct**)(index * 4 + fields[0]);
            CProduct** target = (CProduct**)fields[1];
            CProduct** placement = target;
            bool constructed = false;
            // Guarded copy as in ConstructProductPointer: the placement delete in the finally
            // block runs only if the write throws.
            try
            {
                if (target != null)
                {
                    *(int*)target = *(int*)source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(placement, target);
                }
            }
            // Advances last by one 4-byte slot after the element is written, growing the size by
            // 1.
            fields[1] = fields[1] + 4;
        }
        else
        {
            // A value from outside the vector stays valid across the reserve, so it is copied
            // straight from _Val.
            if ((int)last == fields[2])
            {
                ReserveProducts(vector, 1u);
            }
            CProduct** target = (CProduct**)fields[1];
            if (target != null)
            {
                *(int*)target = *(int*)_Val;
            }
            fields[1] = fields[1] + 4;
        }
    }

    /// <summary>
    /// Orphans iterators into the vector, then moves last back to first. The size becomes 0, but
    /// the buffer and its capacity are kept for reuse.
    /// </summary>
    internal static void ProductVectorClear(std.ProductPointerVector* vector)
    {
        OrphanAll((std._Container_base0*)vector);
        ((int*)vector)[1] = *(int*)vector;
    }

    /// <summary>
    /// The map vector helpers from here on mirror the product ones, with ReserveMaps in place of
    /// ReserveProducts.
    /// </summary>
    internal static std.MapPointerVector* InitializeMapVector(std.MapPointerVector* vector)
    {
        int* fields = (int*)vector;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return vector;
    }

    internal static void DestroyMapVector(std.MapPointerVector* vector)
    {
        TidyMapVector(vector);
    }

    internal static std.MapPointerConstIterator* MapVectorBegin(std.MapPointerVector* vector, std.MapPointerConstIterator* iterator)
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static std.MapPointerIterator* MapVectorBegin(std.MapPointerVector* vector, std.MapPointerIterator* iterator)
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static std.MapPointerConstIterator* MapVectorEnd(std.MapPointerVector* vector, std.MapPointerConstIterator* iterator)
    {
        *(int*)iterator = ((int*)vector)[1];
        return iterator;
    }

    internal static std.MapPointerIterator* MapVectorEnd(std.MapPointerVector* vector, std.MapPointerIterator* iterator)
    {
        *(int*)iterator = ((int*)vector)[1];
        return iterator;
    }

    /// <summary>
    /// Element count is (last - first) / 4, so last 0x2010 and first 0x2000 give 4.
    /// </summary>
    internal static uint MapVectorSize(std.MapPointerVector* vector)
    {
        int* fields = (int*)vector;
        return (uint)(fields[1] - fields[0] >> 2);
    }

    /// <summary>
    /// Same self-reference handling as ProductVectorPushBack: an element of this vector is
    /// remembered by index before ReserveMaps runs, then re-read from the current first word.
    /// </summary>
    internal static void MapVectorPushBack(std.MapPointerVector* vector, CMSMap** _Val)
    {
        int* fields = (int*)vector;
        uint last = (uint)fields[1];
        if ((uint)_Val < last && (uint)fields[0] <= (uint)_Val)
        {
            int index = ((int)_Val - fields[0]) >> 2;
            if ((int)last == fields[2])
            {
                ReserveMaps(vector, 1u);
            }
            CMSMap** source = (CMSMap**)(index * 4 + fields[0]);
            CMSMap** target = (CMSMap**)fields[1];
            CMSMap** placement = target;
            bool constructed = false;
            try
            {
                if (target != null)
                {
                    *(int*)target = *(int*)source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(placement, target);
                }
            }
            fields[1] = fields[1] + 4;
        }
        else
        {
            if ((int)last == fields[2])
            {
                ReserveMaps(vector, 1u);
            }
            CMSMap** target = (CMSMap**)fields[1];
            if (target != null)
            {
                *(int*)target = *(int*)_Val;
            }
            fields[1] = fields[1] + 4;
        }
    }

    /// <summary>
    /// Same as ProductVectorClear: the size drops to 0 and the buffer is kept.
    /// </summary>
    internal static void MapVectorClear(std.MapPointerVector* vector)
    {
        OrphanAll((std._Container_base0*)vector);
        ((int*)vector)[1] = *(int*)vector;
    }

    /// <summary>
    /// An iterator is one word holding the current element's address, which dereferencing returns
    /// as the element slot.
    /// </summary>
    internal static CProduct** DereferenceProductIterator(std.ProductPointerIterator* iterator)
    {
        return (CProduct**)*(int*)iterator;
    }

    /// <summary>
    /// Steps to the next pointer slot by adding 4 bytes.
    /// </summary>
    internal static std.ProductPointerIterator* IncrementProductIterator(std.ProductPointerIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    /// <summary>
    /// Compares addresses only, so iterators from different vectors are not told apart;
    /// CheckProductIteratorCompatibility does nothing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ProductIteratorsDiffer(std.ProductPointerIterator* iterator, std.ProductPointerIterator* _Right)
    {
        return *(int*)iterator != *(int*)_Right;
    }

    internal static CMSMap** DereferenceMapIterator(std.MapPointerIterator* iterator)
    {
        return (CMSMap**)*(int*)iterator;
    }

    internal static std.MapPointerIterator* IncrementMapIterator(std.MapPointerIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MapIteratorsDiffer(std.MapPointerIterator* iterator, std.MapPointerIterator* _Right)
    {
        return *(int*)iterator != *(int*)_Right;
    }

    internal static std.AttributeIterator* AttributeVectorBegin(std.AttributeVector* vector, std.AttributeIterator* iterator)
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static std.AttributeIterator* AttributeVectorEnd(std.AttributeVector* vector, std.AttributeIterator* iterator)
    {
        *(int*)iterator = ((int*)vector)[1];
        return iterator;
    }

    internal static ISAXParser.SAttribute* DereferenceAttributeIterator(std.AttributeIterator* iterator)
    {
        return (ISAXParser.SAttribute*)*(int*)iterator;
    }

    /// <summary>
    /// Attribute records lie 48 bytes apart, so one step moves 48 bytes. Begin 0x3000 and end
    /// 0x3090 are three steps apart.
    /// </summary>
    internal static std.AttributeIterator* IncrementAttributeIterator(std.AttributeIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 48;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AttributeIteratorsDiffer(std.AttributeIterator* iterator, std.AttributeIterator* _Right)
    {
        return *(int*)iterator != *(int*)_Right;
    }

    /// <summary>
    /// Runs DestroyProductsDb, then frees the memory only if bit 0 of flags is set, the same rule
    /// as DeleteMap.
    /// </summary>
    internal static void* DeleteProductsDb(CProductsDB* productsDb, uint flags)
    {
        DestroyProductsDb(productsDb);
        if ((flags & 1u) != 0u)
        {
            delete(productsDb);
        }
        return productsDb;
    }

    /// <summary>
    /// Does nothing, since pointer elements need no destruction.
    /// </summary>
    internal static void DestroyProductRange(std.ProductPointerVector* vector, CProduct** _First, CProduct** _Last)
    {
    }

    /// <summary>
    /// True when _Ptr addresses a stored element, first &lt;= _Ptr &lt; last. Free slots between
    /// last and end count as outside. The comparisons are unsigned, so addresses above 2^31 still
    /// order correctly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInsideProductVector(std.ProductPointerVector* vector, CProduct** _Ptr)
    {
        int* fields = (int*)vector;
        return (uint)_Ptr < (uint)fields[1] && (uint)fields[0] <= (uint)_Ptr;
    }

    /// <summary>
    /// Frees the buffer and zeroes all three words, returning the vector to the state
    /// InitializeProductVector sets. When first is zero there is no buffer, so a second call does
    /// nothing.
    /// </summary>
    internal static void TidyProductVector(std.ProductPointerVector* vector)
    {
        int* fields = (int*)vector;
        if (fields[0] != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            delete((void*)fields[0]);
            fields[0] = 0;
            fields[1] = 0;
            fields[2] = 0;
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal static void OrphanProductRange(std.ProductPointerVector* vector, CProduct** first, CProduct** last)
    {
    }

    internal static std.ProductPointerAllocator* GetProductAllocator(std.ProductPointerAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Zeroes the three words like InitializeProductVector; the allocator argument is not read.
    /// </summary>
    internal static std.ProductPointerVectorBase* InitializeProductVectorBase(std.ProductPointerVectorBase* vectorBase, std.ProductPointerAllocator* allocator)
    {
        int* fields = (int*)vectorBase;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return vectorBase;
    }

    internal static std.ProductPointerAllocatorWrapper* GetProductAllocatorWrapper(std.ProductPointerVectorBase* vectorBase, std.ProductPointerAllocatorWrapper* wrapper)
    {
        return wrapper;
    }

    internal static void DestroyMapRange(std.MapPointerVector* vector, CMSMap** _First, CMSMap** _Last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInsideMapVector(std.MapPointerVector* vector, CMSMap** _Ptr)
    {
        int* fields = (int*)vector;
        return (uint)_Ptr < (uint)fields[1] && (uint)fields[0] <= (uint)_Ptr;
    }

    internal static void TidyMapVector(std.MapPointerVector* vector)
    {
        int* fields = (int*)vector;
        if (fields[0] != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            delete((void*)fields[0]);
            fields[0] = 0;
            fields[1] = 0;
            fields[2] = 0;
        }
    }

    internal static void OrphanMapRange(std.MapPointerVector* vector, CMSMap** first, CMSMap** last)
    {
    }

    internal static std.MapPointerAllocator* GetMapAllocator(std.MapPointerAllocator* allocator)
    {
        return allocator;
    }

    internal static std.MapPointerVectorBase* InitializeMapVectorBase(std.MapPointerVectorBase* vectorBase, std.MapPointerAllocator* allocator)
    {
        int* fields = (int*)vectorBase;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return vectorBase;
    }

    internal static std.MapPointerAllocatorWrapper* GetMapAllocatorWrapper(std.MapPointerVectorBase* vectorBase, std.MapPointerAllocatorWrapper* wrapper)
    {
        return wrapper;
    }

    /// <summary>
    /// Stores only the element address. The container argument is not recorded, so an iterator
    /// carries no link to its vector.
    /// </summary>
    internal static std.ProductPointerIterator* InitializeProductIterator(std.ProductPointerIterator* iterator, CProduct** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ProductIteratorsEqual(std.ProductPointerIterator* iterator, std.ProductPointerIterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    internal static std.MapPointerIterator* InitializeMapIterator(std.MapPointerIterator* iterator, CMSMap** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MapIteratorsEqual(std.MapPointerIterator* iterator, std.MapPointerIterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    internal static std.ProductPointerConstIterator* InitializeProductConstIterator(std.ProductPointerConstIterator* iterator, CProduct** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static std.MapPointerConstIterator* InitializeMapConstIterator(std.MapPointerConstIterator* iterator, CMSMap** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static std.AttributeIterator* InitializeAttributeIterator(std.AttributeIterator* iterator, ISAXParser.SAttribute* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal static ISAXParser.SAttribute* PeekAttributeIterator(std.AttributeIterator* iterator)
    {
        return (ISAXParser.SAttribute*)*(int*)iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AttributeIteratorsEqual(std.AttributeIterator* iterator, std.AttributeIterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    internal static ISAXParser.SAttribute* ForwardAttribute(ISAXParser.SAttribute* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Counts free slots between last and end: end 0x1020 and last 0x1010 give 4.
    /// </summary>
    internal static uint ProductVectorUnusedCapacity(std.ProductPointerVector* vector)
    {
        int* fields = (int*)vector;
        return (uint)(fields[2] - fields[1] >> 2);
    }

    internal static uint ProductVectorMaxSize(std.ProductPointerVector* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Picks a capacity that holds at least _Count elements: grow by half the current capacity, or
    /// to _Count if that is larger. Capacity 10 gives 15, and a request for 20 then wins with 20.
    /// From capacity 0 or 1 the growth is 0, so the result is _Count.
    /// </summary>
    internal static uint ProductVectorGrowTo(std.ProductPointerVector* vector, uint _Count)
    {
        int* fields = (int*)vector;
        uint capacity = (uint)(fields[2] - fields[0] >> 2);
        uint growth = capacity >> 1;
        // If adding half would pass the 1073741823 cap, the grown value is taken as 0, which the
        // next check replaces with _Count.
        uint newCapacity = 1073741823u - growth < capacity ? 0u : growth + capacity;
        if (newCapacity < _Count)
        {
            newCapacity = _Count;
        }
        return newCapacity;
    }

    internal static std.ProductPointerAllocatorWrapper* SelectProductAllocatorWrapper(std.ProductPointerAllocatorWrapper* wrapper)
    {
        return wrapper;
    }

    /// <summary>
    /// Frees the whole buffer in one call; _Count is not passed to delete.
    /// </summary>
    internal static void DeallocateWrappedProductPointers(std.ProductPointerAllocatorWrapper* wrapper, CProduct** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Sets up an empty vector value with all three words zero.
    /// </summary>
    internal static std.ProductPointerVectorValue* InitializeProductVectorValue(std.ProductPointerVectorValue* value)
    {
        int* fields = (int*)value;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return value;
    }

    internal static uint MapVectorUnusedCapacity(std.MapPointerVector* vector)
    {
        int* fields = (int*)vector;
        return (uint)(fields[2] - fields[1] >> 2);
    }

    internal static uint MapVectorMaxSize(std.MapPointerVector* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same growth rule as ProductVectorGrowTo: capacity 8 becomes 12 unless _Count asks for more.
    /// </summary>
    internal static uint MapVectorGrowTo(std.MapPointerVector* vector, uint _Count)
    {
        int* fields = (int*)vector;
        uint capacity = (uint)(fields[2] - fields[0] >> 2);
        uint growth = capacity >> 1;
        uint newCapacity = 1073741823u - growth < capacity ? 0u : growth + capacity;
        if (newCapacity < _Count)
        {
            newCapacity = _Count;
        }
        return newCapacity;
    }

    internal static std.MapPointerAllocatorWrapper* SelectMapAllocatorWrapper(std.MapPointerAllocatorWrapper* wrapper)
    {
        return wrapper;
    }

    internal static void DeallocateWrappedMapPointers(std.MapPointerAllocatorWrapper* wrapper, CMSMap** _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static std.MapPointerVectorValue* InitializeMapVectorValue(std.MapPointerVectorValue* value)
    {
        int* fields = (int*)value;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        return value;
    }

    /// <summary>
    /// Does nothing, so iterators from any vectors may be compared.
    /// </summary>
    internal static void CheckProductIteratorCompatibility(std.ProductPointerIterator* left, std.ProductPointerIterator* right)
    {
    }

    internal static void CheckMapIteratorCompatibility(std.MapPointerIterator* left, std.MapPointerIterator* right)
    {
    }

    internal static void CheckAttributeIteratorCompatibility(std.AttributeIterator* left, std.AttributeIterator* right)
    {
    }

    /// <summary>
    /// Counts all slots, used or not: (end - first) / 4.
    /// </summary>
    internal static uint ProductVectorCapacity(std.ProductPointerVector* vector)
    {
        int* fields = (int*)vector;
        return (uint)(fields[2] - fields[0] >> 2);
    }

    internal static void DeallocateProductPointers(std.ProductPointerAllocator* allocator, CProduct** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same count cap and ThrowBadAlloc path as AllocateBankPointers, for product pointers.
    /// </summary>
    internal static CProduct** AllocateWrappedProductPointers(std.ProductPointerAllocatorWrapper* wrapper, uint _Count)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CProduct**)result;
    }

    internal static uint ProductAllocatorWrapperMaxSize(std.ProductPointerAllocatorWrapper* wrapper)
    {
        return 1073741823u;
    }

    internal static uint MapVectorCapacity(std.MapPointerVector* vector)
    {
        int* fields = (int*)vector;
        return (uint)(fields[2] - fields[0] >> 2);
    }

    internal static void DeallocateMapPointers(std.MapPointerAllocator* allocator, CMSMap** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same count cap and ThrowBadAlloc path, for map pointers.
    /// </summary>
    internal static CMSMap** AllocateWrappedMapPointers(std.MapPointerAllocatorWrapper* wrapper, uint _Count)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CMSMap**)result;
    }

    internal static uint MapAllocatorWrapperMaxSize(std.MapPointerAllocatorWrapper* wrapper)
    {
        return 1073741823u;
    }

    internal static CProduct** AllocateProductPointers(std.ProductPointerAllocator* allocator, uint _Count)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CProduct**)result;
    }

    internal static uint ProductAllocatorMaxSizeOf(std.ProductPointerAllocator* _Al)
    {
        return 1073741823u;
    }

    internal static CMSMap** AllocateMapPointers(std.MapPointerAllocator* allocator, uint _Count)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CMSMap**)result;
    }

    internal static uint MapAllocatorMaxSizeOf(std.MapPointerAllocator* _Al)
    {
        return 1073741823u;
    }

    internal static uint ProductAllocatorMaxSize(std.ProductPointerAllocator* allocator)
    {
        return 1073741823u;
    }

    internal static uint MapAllocatorMaxSize(std.MapPointerAllocator* allocator)
    {
        return 1073741823u;
    }

    internal static CProduct** ForwardProductValue(CProduct** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Guarded single-word copy: the placement delete runs only if writing through _Ptr throws, and
    /// a null _Ptr skips the write.
    /// </summary>
    internal static void ConstructProductPointer(std.ProductPointerAllocatorWrapper* wrapper, CProduct** _Ptr, CProduct** _V0)
    {
        CProduct** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static void PlaceProductPointer(std.ProductPointerAllocatorWrapper* wrapper, CProduct** _Ptr, CProduct** _V0)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_V0;
        }
    }

    internal static CMSMap** ForwardMapValue(CMSMap** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same guarded copy as ConstructProductPointer, for map pointer slots.
    /// </summary>
    internal static void ConstructMapPointer(std.MapPointerAllocatorWrapper* wrapper, CMSMap** _Ptr, CMSMap** _V0)
    {
        CMSMap** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static void PlaceMapPointer(std.MapPointerAllocatorWrapper* wrapper, CMSMap** _Ptr, CMSMap** _V0)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_V0;
        }
    }

    /// <summary>
    /// Does nothing; both pointer ranges need no destruction.
    /// </summary>
    internal static void DestroyProductPointers(CProduct** _First, CProduct** _Last, std.ProductPointerAllocatorWrapper* _Al)
    {
    }

    internal static void DestroyMapPointers(CMSMap** _First, CMSMap** _Last, std.MapPointerAllocatorWrapper* _Al)
    {
    }

    internal static ISAXParser.SAttribute* ForwardAttributeValue(ISAXParser.SAttribute* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Shifts [_First,_Last) to _Ptr with memmove, which copes with overlap inside one buffer, and
    /// returns the slot after the last one moved.
    /// </summary>
    internal static CProduct** MoveProductPointers(std.ProductPointerVector* vector, CProduct** _First, CProduct** _Last, CProduct** _Ptr)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (CProduct**)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
    }

    internal static CMSMap** MoveMapPointers(std.MapPointerVector* vector, CMSMap** _First, CMSMap** _Last, CMSMap** _Ptr)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (CMSMap**)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Allocates by count only, with the same 1073741823 cap and zero-count null result.
    /// </summary>
    internal static CProduct** AllocateProductPointersFor(uint _Count, CProduct** typeHint)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CProduct**)result;
    }

    internal static CMSMap** AllocateMapPointersFor(uint _Count, CMSMap** typeHint)
    {
        void* result = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (result = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (CMSMap**)result;
    }
}
