/*
 * Finds products and their versions by name, grows the database's pointer vectors and frees the
 * whole database. GetProduct and GetVersion scan a vector of 4-byte pointers, laid out as first,
 * last and end, and skip null entries. They compare names with NameEquals, which reads the wide
 * string's length and where its text is stored. DestroyProductsDb frees from the inside out: each
 * version, then each product's versions buffer, name and body, then the product vector, then each
 * map and the map vector. The reserve methods move the pointers into a larger buffer and then
 * rewrite all three vector fields.
 */
using DrariVio.Librarian;

// Products database: maps vector (CMSMap*) at offset 4 and products vector (CProduct*) at offset
// 16, each three ints (first, last, end). A product keeps its name (wide string) at 4 and its
// versions vector (CProductVersion*) at 32; a version keeps its product at 4 and its name at 8.
internal unsafe partial class Module1
{
    /// <summary>
    /// The reserve methods call this when the request would exceed the maximum size, and then
    /// return without touching the vector.
    /// </summary>
    internal static void ThrowBadAlloc()
    {
        ayta();
    }

    internal static boost.system.error_category* CreateDefaultValue()
    {
        return acsz();
    }

    internal static boost.system.error_category* CreateDefaultHandle()
    {
        return acsx();
    }

    internal static void OrphanAll(std._Container_base0* container)
    {
        aytk(container);
    }

    internal static void TidyString(std.NameString* text, bool built, uint newSize)
    {
        FreeWideString((std.cx*)text);
    }

    /// <summary>
    /// DestroyInstanceHolderAtExit pins this static field with fixed so that it can pass the
    /// field's address to DestroyInstanceHolder.
    /// </summary>
    private static ProductsDbHolder productsDbInstanceHolder;

    internal static void DestroyInstanceHolderAtExit()
    {
        fixed (ProductsDbHolder* holder = &productsDbInstanceHolder)
        {
            DestroyInstanceHolder(holder);
        }
    }

    /// <summary>
    /// The length is at offset 16 of other and the capacity at offset 20. A capacity of 8 or more
    /// means the text is in a heap buffer pointed to at offset 0. Otherwise the text sits inline at
    /// offset 0: a capacity of 7 reads it in place. The names count as equal when yio returns 0.
    /// </summary>
    private static bool NameEquals(std.cx* name, std.cx* other)
    {
        uint length = (uint)*(int*)((byte*)other + 16);
        char* text = 8u <= (uint)*(int*)((byte*)other + 20) ? *(char**)other : (char*)other;
        return yio(name, 0u, (uint)*(int*)((byte*)name + 16), text, length) == 0;
    }

    /// <summary>
    /// The first product whose name equals productName, or null.
    /// </summary>
    internal static CProduct* GetProduct(CProductsDB* productsDb, std.NameString* productName)
    {
        // The first match wins, so a later product with the same name is never returned. A vector
        // whose first field is 0 has no buffer, and the loop ends at once and returns null.
        int* products = (int*)((byte*)productsDb + 16);
        for (int item = products[0]; item != 0 && item < products[1]; item += 4)
        {
            CProduct* product = *(CProduct**)item;
            if (product != null && NameEquals((std.cx*)((byte*)product + 4), (std.cx*)productName))
            {
                return product;
            }
        }
        return null;
    }

    internal static CProductVersion* GetVersion(CProduct* product, std.NameString* versionName)
    {
        // This works like GetProduct, over the versions vector at offset 32, matching each
        // version's name at offset 8.
        int* versions = (int*)((byte*)product + 32);
        for (int item = versions[0]; item != 0 && item < versions[1]; item += 4)
        {
            CProductVersion* version = *(CProductVersion**)item;
            if (version != null && NameEquals((std.cx*)((byte*)version + 8), (std.cx*)versionName))
            {
                return version;
            }
        }
        return null;
    }

    /// <summary>
    /// Frees every product with its versions and every map, then both vectors' buffers.
    /// </summary>
    internal static void DestroyProductsDb(CProductsDB* productsDb)
    {
        int* products = (int*)((byte*)productsDb + 16);
        for (int item = products[0]; item != 0 && item < products[1]; item += 4)
        {
            byte* product = *(byte**)item;
            if (product == null)
            {
                continue;
            }
            int* versions = (int*)(product + 32);
            for (int v = versions[0]; v != 0 && v < versions[1]; v += 4)
            {
                byte* version = *(byte**)v;
                if (version != null)
                {
                    FreeWideString((std.cx*)(version + 8));
                    delete(version);
                }
            }
            // After the buffer is deleted, all three fields are zeroed so that nothing reads the
            // freed buffer through this vector again.
            if (versions[0] != 0)
            {
                delete((void*)versions[0]);
                versions[0] = versions[1] = versions[2] = 0;
            }
            FreeWideString((std.cx*)(product + 4));
            delete(product);
        }
        // Each product is already freed at this point, so tidying the vector handles only its
        // buffer and fields, not the pointers stored in it.
        TidyProductVector((std.ProductPointerVector*)products);
        int* maps = (int*)((byte*)productsDb + 4);
        for (int item = maps[0]; item != 0 && item < maps[1]; item += 4)
        {
            CMSMap* map = *(CMSMap**)item;
            if (map != null)
            {
                // Maps are deleted only after every product is gone. A flag of 1 is passed to
                // DeleteMap for each map.
                DeleteMap(map, 1u);
            }
        }
        TidyMapVector((std.MapPointerVector*)maps);
    }

    internal static void ReserveProducts(std.ProductPointerVector* vector, uint _Count)
    {
        // The method does nothing when the unused capacity already covers _Count.
        if (ProductVectorUnusedCapacity(vector) < _Count)
        {
            int* fields = (int*)vector;
            // For example, if first is 0x1000 and last is 0x100C, the size is 12 >> 2 = 3
            // pointers.
            uint size = (uint)(fields[1] - fields[0] >> 2);
            // Subtracting the size from the maximum, rather than adding _Count to the size, keeps
            // the test from overflowing.
            if (ProductVectorMaxSize(vector) - size < _Count)
            {
                ThrowBadAlloc();
                return;
            }
            uint capacity = ProductVectorGrowTo(vector, size + _Count);
            CProduct** buffer = AllocateProductPointers(null, capacity);
            if (fields[0] != 0)
            {
                MoveProductPointers(vector, (CProduct**)fields[0], (CProduct**)fields[1], buffer);
                OrphanAll((std._Container_base0*)vector);
                delete((void*)fields[0]);
            }
            // With a size of 3 and a capacity of 5, last becomes buffer + 12 and end becomes
            // buffer + 20.
            fields[0] = (int)buffer;
            fields[1] = (int)buffer + (int)(size * 4u);
            fields[2] = (int)buffer + (int)(capacity * 4u);
        }
    }

    /// <summary>
    /// This is the same growth as ReserveProducts, applied to the map pointer vector. When first is
    /// 0, nothing is moved and the new buffer simply becomes the vector's storage.
    /// </summary>
    internal static void ReserveMaps(std.MapPointerVector* vector, uint _Count)
    {
        if (MapVectorUnusedCapacity(vector) < _Count)
        {
            int* fields = (int*)vector;
            uint size = (uint)(fields[1] - fields[0] >> 2);
            if (MapVectorMaxSize(vector) - size < _Count)
            {
                ThrowBadAlloc();
                return;
            }
            uint capacity = MapVectorGrowTo(vector, size + _Count);
            CMSMap** buffer = AllocateMapPointers(null, capacity);
            if (fields[0] != 0)
            {
                MoveMapPointers(vector, (CMSMap**)fields[0], (CMSMap**)fields[1], buffer);
                OrphanAll((std._Container_base0*)vector);
                delete((void*)fields[0]);
            }
            fields[0] = (int)buffer;
            fields[1] = (int)buffer + (int)(size * 4u);
            fields[2] = (int)buffer + (int)(capacity * 4u);
        }
    }
}
