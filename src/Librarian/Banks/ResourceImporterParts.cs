using DrariVio.Librarian;

// Parts of the resource file importer: the displayed content list at offset 4 and the maps lists
// at 172 and 184 hold 8-byte shared pointers (object, count block; use count at offset 4 of the
// block); single shared pointers sit at 196 (sounds browser) and 208 (remap tables).
internal partial class Module1
{
    private static unsafe void SharedPtrAddRef(int countedBase)
    {
        if (countedBase != 0)
        {
            System.Threading.Interlocked.Increment(ref ((int*)countedBase)[1]);
        }
    }

    /// <summary>
    /// Shared pointer copy-assignment: the new count is raised before the old one is released.
    /// </summary>
    private static unsafe void SharedPtrAssign(int* target, int* source)
    {
        int newBase = source[1];
        SharedPtrAddRef(newBase);
        int oldBase = target[1];
        target[0] = source[0];
        target[1] = newBase;
        if (oldBase != 0)
        {
            vbt((uint)oldBase);
        }
    }

    private static unsafe void SharedPtrReset(int* target)
    {
        int oldBase = target[1];
        target[0] = 0;
        target[1] = 0;
        if (oldBase != 0)
        {
            vbt((uint)oldBase);
        }
    }

    private static unsafe void SharedPtrRangeRelease(int first, int last)
    {
        for (int item = first; item != 0 && item < last; item += 8)
        {
            int countedBase = *(int*)(item + 4);
            if (countedBase != 0)
            {
                vbt((uint)countedBase);
            }
        }
    }

    /// <summary>
    /// Inserts count copies of value before where in a vector of 8-byte shared pointers and
    /// returns the index of the first inserted slot.
    /// </summary>
    private static unsafe int SharedPtrVectorInsert(int* vector, int where, uint count, int* value)
    {
        int index = vector[0] == 0 ? 0 : (where - vector[0]) >> 3;
        if (count == 0u)
        {
            return index;
        }
        int value0 = value[0];
        int value1 = value[1];
        uint size = (uint)(vector[1] - vector[0] >> 3);
        uint capacity = (uint)(vector[2] - vector[0] >> 3);
        if (capacity - size < count)
        {
            if (536870911u - size < count)
            {
                ayta();
                return index;
            }
            uint grown = 536870911u - (capacity >> 1) < capacity ? 0u : capacity + (capacity >> 1);
            if (grown < size + count)
            {
                grown = size + count;
            }
            int buffer = (int)@new(grown << 3);
            if (buffer == 0)
            {
                ayta();
                return index;
            }
            if (vector[0] != 0)
            {
                memmove((void*)buffer, (void*)vector[0], size << 3);
                aytk((std._Container_base0*)vector);
                delete((void*)vector[0]);
            }
            vector[0] = buffer;
            vector[1] = buffer + (int)(size << 3);
            vector[2] = buffer + (int)(grown << 3);
        }
        int at = vector[0] + (index << 3);
        memmove((void*)(at + (int)(count << 3)), (void*)at, (uint)(vector[1] - at));
        for (uint i = 0u; i < count; i++)
        {
            *(int*)(at + (int)(i << 3)) = value0;
            *(int*)(at + (int)(i << 3) + 4) = value1;
            SharedPtrAddRef(value1);
        }
        vector[1] = vector[1] + (int)(count << 3);
        return index;
    }

    private static unsafe void SharedPtrVectorClear(int* vector)
    {
        SharedPtrRangeRelease(vector[0], vector[1]);
        vector[1] = vector[0];
    }

    private static unsafe void SharedPtrVectorTidy(int* vector)
    {
        if (vector[0] != 0)
        {
            SharedPtrRangeRelease(vector[0], vector[1]);
            aytk((std._Container_base0*)vector);
            delete((void*)vector[0]);
            vector[0] = 0;
            vector[1] = 0;
            vector[2] = 0;
        }
    }

    internal static unsafe void yvh(std.abl* vector, boost.jl* Map)
    {
        SharedPtrVectorInsert((int*)vector, ((int*)vector)[1], 1u, (int*)Map);
    }

    internal static unsafe void yvn(std.abn* vector, boost.jm* Map)
    {
        SharedPtrVectorInsert((int*)vector, ((int*)vector)[1], 1u, (int*)Map);
    }

    internal static unsafe void yvq(boost.abi* self, boost.abi* other)
    {
        SharedPtrAssign((int*)self, (int*)other);
    }

    internal static unsafe void yuw(std.li* vector)
    {
        SharedPtrVectorClear((int*)vector);
    }

    internal static unsafe void yvo(std.abn* vector)
    {
        SharedPtrVectorClear((int*)vector);
    }

    internal static unsafe void yvr(boost.abi* pointer)
    {
        SharedPtrReset((int*)pointer);
    }

    internal static unsafe void yvv(boost.js* pointer)
    {
        SharedPtrReset((int*)pointer);
    }

    /// <summary>
    /// Releases the shared pointers in [first, last) of the variations maps list.
    /// </summary>
    internal static unsafe void yxn(std.abl* vector, int first, int last)
    {
        SharedPtrRangeRelease(first, last);
    }

    internal static unsafe void ywy(std.li* vector)
    {
        SharedPtrVectorTidy((int*)vector);
    }

    internal static unsafe void yxh(std.lj* vector)
    {
        SharedPtrVectorTidy((int*)vector);
    }

    internal static unsafe void yxq(std.abl* vector)
    {
        SharedPtrVectorTidy((int*)vector);
    }

    internal static unsafe void yxy(std.abn* vector)
    {
        SharedPtrVectorTidy((int*)vector);
    }

    internal static unsafe void ywz(std.li* vector, std.abk* result, std.abe _Where, uint _Count, boost.hx* _Val)
    {
        int index = SharedPtrVectorInsert((int*)vector, *(int*)&_Where, _Count, (int*)_Val);
        *(int*)result = *(int*)vector + (index << 3);
    }

    internal static unsafe void apmn(IDeserializableTripletStrategy* strategy)
    {
        SerializableTriplet_SetStrategy(strategy);
    }

    /// <summary>
    /// Drops the empty entries of the displayed content list, so that only items are counted.
    /// </summary>
    internal static unsafe void yuh(ResourceFileImporter* importer)
    {
        int* vector = (int*)((byte*)importer + 4);
        int write = vector[0];
        for (int item = vector[0]; item != 0 && item < vector[1]; item += 8)
        {
            if (*(int*)item == 0)
            {
                if (*(int*)(item + 4) != 0)
                {
                    vbt((uint)*(int*)(item + 4));
                }
                continue;
            }
            *(int*)write = *(int*)item;
            *(int*)(write + 4) = *(int*)(item + 4);
            write += 8;
        }
        if (vector[0] != 0)
        {
            vector[1] = write;
        }
    }

    /// <summary>
    /// Counts the displayed items (family at byte 29 of the item) whose family flag is set.
    /// </summary>
    internal static unsafe int yua(ResourceFileImporter* importer)
    {
        int* vector = (int*)((byte*)importer + 4);
        byte* selections = (byte*)importer + 104;
        int count = 0;
        for (int item = vector[0]; item != 0 && item < vector[1]; item += 8)
        {
            byte* resource = *(byte**)item;
            if (resource != null && resource[29] < 32 && selections[resource[29]] != 0)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Chunk format of the item's chunk (see GetChunkFormat), -1 when it has none.
    /// </summary>
    internal static unsafe int adzq(ChunkedFileReaderItem* pSource)
    {
        CChunk* chunk = adzw(pSource);
        if (chunk == null)
        {
            return -1;
        }
        return GetChunkFormat(chunk);
    }

    /// <summary>
    /// A variations map item (family 7, bank 127) is loaded into every variations map of the
    /// importer; true when at least one map took it.
    /// </summary>
    internal static unsafe bool yum(ResourceFileImporter* importer, ChunkedFileReaderItem* pSource)
    {
        return ApplyToMaps((int*)((byte*)importer + 172), pSource, false);
    }

    internal static unsafe bool yun(ResourceFileImporter* importer, ChunkedFileReaderItem* pSource)
    {
        return ApplyToMaps((int*)((byte*)importer + 184), pSource, true);
    }

    /// <summary>
    /// Each map reads the chunk from its start. A variations map takes its table as it lays it
    /// out from 69: the map type, the 128 start slots (70) and the 128 length bytes (326). A drum
    /// kits map takes the program change (protocol, MSB, LSB, number) of each of its 128 entries,
    /// the second word of the 8-byte entry at 216 (adxi); the kit word stays.
    /// </summary>
    private static unsafe bool ApplyToMaps(int* vector, ChunkedFileReaderItem* pSource, bool drumKits)
    {
        CChunk* chunk = adzw(pSource);
        if (chunk == null || vxm((CChunkBase*)chunk) < (drumKits ? 512u : 385u))
        {
            return false;
        }
        bool applied = false;
        for (int item = vector[0]; item != 0 && item < vector[1]; item += 8)
        {
            byte* map = *(byte**)item;
            if (map == null)
            {
                continue;
            }
            apyp((uint)chunk);
            if (drumKits)
            {
                for (int i = 0; i < 128; i++)
                {
                    ChunkReadBytes(chunk, map + 216 + i * 8 + 4, 4u);
                }
            }
            else
            {
                ChunkReadBytes(chunk, map + 69, 385u);
            }
            applied = true;
        }
        apyp((uint)chunk);
        return applied;
    }

    internal static unsafe bool yuk(ResourceFileImporter* importer, ChunkedFileReaderItem* pSource)
    {
        return KeepSetItem(importer, pSource);
    }

    internal static unsafe bool yul(ResourceFileImporter* importer, ChunkedFileReaderItem* pSource)
    {
        return KeepSetItem(importer, pSource);
    }

    private static unsafe bool KeepSetItem(ResourceFileImporter* importer, ChunkedFileReaderItem* pSource)
    {
        // A set resource can be applied only when its item carries a chunk.
        return adzw(pSource) != null;
    }
}
