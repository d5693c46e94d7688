using System.Runtime.InteropServices;
using DrariVio.Librarian;

// Storages, song book entries, maps and the sounds browser tree.
// Song book entry (SingleSBSongStorage, 392 bytes): name at 4, type at 52, genre at 56, author at
// 80, linked files at 132 (status 128) and 160 (status 156), performance handle at 384.
// Sounds browser folder (128 bytes): name 0, prefix 24, bank index 48, ID 76, parent 100, folders
// vector 104, items vector 116. Item (32 bytes): shared sound pointer at 0, ID at 8.
internal partial class Module1
{
    // ---- strings held by storages ----

    private static unsafe void InitWideString(std.cx* text)
    {
        *(uint*)((byte*)text + 16) = 0u;
        *(uint*)((byte*)text + 20) = 7u;
        *(char*)text = '\0';
    }

    private static unsafe void CopyWideString(std.cx* target, std.cx* source)
    {
        InitWideString(target);
        azbx(target, source);
    }

    // ---- performance handle of a song book entry (a SingleStylePerfStorage) ----

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acag(int handle)
    {
        return acag((SingleResourceStorage*)handle);
    }

    internal static unsafe bool affm(uint handle, CProductVersion* pTarget)
    {
        return IsCompatibleWith((SingleStylePerfStorage*)handle, pTarget);
    }

    internal static unsafe int afha(uint handle)
    {
        return GetFirstSTSIndex((SingleStylePerfStorage*)handle);
    }

    internal static unsafe int afhb(uint handle)
    {
        return GetLastSTSIndex((SingleStylePerfStorage*)handle);
    }

    internal static unsafe void afhe(uint handle, int DestSTSIndex, int sourceHandle, int SourceSTSIndex)
    {
        CopySTS((SingleStylePerfStorage*)handle, DestSTSIndex, (SingleStylePerfStorage*)sourceHandle, SourceSTSIndex);
    }

    /// <summary>
    /// The VP preset triplet exists only in the newest layout (at 96 of its data): family at 0,
    /// bank at 2 and position at 3 of the serialized triplet.
    /// </summary>
    internal static unsafe bool affz(uint handle, STriplet* rVPPreset)
    {
        byte* latest = (byte*)*(int*)((byte*)handle + 68);
        if (latest == null)
        {
            return false;
        }
        SetTriplet(rVPPreset, latest[96], latest[98], latest[99]);
        return true;
    }

    // Bank, position, master transpose, STS and SET names and program-change remap are in
    // PerformanceHandle.cs.

    // ---- song book entry ----

    /// <summary>
    /// Copy constructor: the fixed part is copied, the strings are copied one by one and the
    /// performance is cloned, so the copy shares nothing with the source.
    /// </summary>
    internal static unsafe SingleSBSongStorage* adkj(SingleSBSongStorage* self, SingleSBSongStorage* source)
    {
        memmove(self, source, 392u);
        CopyWideString((std.cx*)((byte*)self + 4), (std.cx*)((byte*)source + 4));
        CopyWideString((std.cx*)((byte*)self + 56), (std.cx*)((byte*)source + 56));
        CopyWideString((std.cx*)((byte*)self + 80), (std.cx*)((byte*)source + 80));
        CopyWideString((std.cx*)((byte*)self + 132), (std.cx*)((byte*)source + 132));
        CopyWideString((std.cx*)((byte*)self + 160), (std.cx*)((byte*)source + 160));
        int handle = *(int*)((byte*)source + 384);
        *(int*)((byte*)self + 384) = handle == 0 ? 0 : (int)ClonePerformanceStorage((SingleStylePerfStorage*)handle);
        return self;
    }

    /// <summary>
    /// Empties the first linked file and its status.
    /// </summary>
    internal static unsafe void adlm(SingleSBSongStorage* self)
    {
        ClearLinkedFile(self, 132, 128);
    }

    internal static unsafe void adlp(SingleSBSongStorage* self)
    {
        ClearLinkedFile(self, 160, 156);
    }

    private static unsafe void ClearLinkedFile(SingleSBSongStorage* self, int pathOffset, int statusOffset)
    {
        std.cx* path = (std.cx*)((byte*)self + pathOffset);
        if (*(int*)((byte*)path + 16) != 0 || *((byte*)self + statusOffset) != 0)
        {
            acay(path, 0u);
            *((byte*)self + statusOffset) = 0;
            acai((SingleResourceStorage*)self);
        }
    }

    /// <summary>
    /// Stores a linked file path; a new path sets its status to 1 and marks the entry changed.
    /// </summary>
    internal static unsafe void adna(SingleSBSongStorage* self, std.cx* FullPath, std.cx* Target, byte* Status)
    {
        uint length = *(uint*)((byte*)FullPath + 16);
        if (yio(Target, 0u, *(uint*)((byte*)Target + 16), WideData(FullPath), length) != 0)
        {
            azbx(Target, FullPath);
            *Status = 1;
            acai((SingleResourceStorage*)self);
        }
    }

    /// <summary>
    /// The path is the unit, the path and the file joined in that order.
    /// </summary>
    internal static unsafe void adna(SingleSBSongStorage* self, std.cx* Unit, std.cx* Path, std.cx* File, std.cx* Target, bool unused, byte* Status)
    {
        std.cx joined;
        InitWideString(&joined);
        AppendWide(&joined, Unit);
        AppendWide(&joined, Path);
        AppendWide(&joined, File);
        adna(self, &joined, Target, Status);
        FreeWideString(&joined);
    }

    private static unsafe void AppendWide(std.cx* text, std.cx* tail)
    {
        char* data = WideData(tail);
        uint length = *(uint*)((byte*)tail + 16);
        for (uint i = 0u; i < length; i++)
        {
            AppendWideChar(text, data[i]);
        }
    }

    // ---- black box storage (144 bytes: data at 52, size at 56) ----

    internal static unsafe BlackBoxStorage* adpn(BlackBoxStorage* self, BlackBoxStorage* source)
    {
        memmove(self, source, 144u);
        CopyWideString((std.cx*)((byte*)self + 4), (std.cx*)((byte*)source + 4));
        *(int*)((byte*)self + 52) = 0;
        return self;
    }

    /// <summary>
    /// Gives the copy its own data block with the source's bytes.
    /// </summary>
    internal static unsafe void adpr(BlackBoxStorage* copy, BlackBoxStorage* source)
    {
        if (copy == null)
        {
            return;
        }
        uint size = *(uint*)((byte*)source + 56);
        void* data = (void*)*(int*)((byte*)source + 52);
        if (size != 0u && data != null)
        {
            void* buffer = @new(size);
            memmove(buffer, data, size);
            *(int*)((byte*)copy + 52) = (int)buffer;
        }
    }

    private static unsafe void InitStorageFromItem(byte* storage, uint size, ChunkedFileReaderItem* pSource)
    {
        for (uint i = 0u; i < size; i++)
        {
            storage[i] = 0;
        }
        InitWideString((std.cx*)(storage + 4));
        wds((CResInfo*)pSource, (std.cx*)(storage + 4));
        storage[28] = *((byte*)pSource + 28);
        storage[29] = *((byte*)pSource + 29);
        storage[30] = *((byte*)pSource + 30);
    }

    internal static unsafe BlackBoxStorage* adqg(ChunkedFileReaderItem* pSource)
    {
        byte* storage = (byte*)@new(144u);
        if (storage == null)
        {
            return null;
        }
        InitStorageFromItem(storage, 144u, pSource);
        storage[89] = storage[29];
        storage[90] = storage[30];
        CChunk* chunk = adzw(pSource);
        if (chunk != null)
        {
            adpt((BlackBoxStorage*)storage, chunk);
        }
        return (BlackBoxStorage*)storage;
    }

    /// <summary>
    /// A sound storage for the item: no sound numbers yet (255 each), multisample map 0.
    /// </summary>
    internal static unsafe SingleSoundStorage* aedp(ChunkedFileReaderItem* pSource)
    {
        byte* storage = (byte*)@new(76u);
        if (storage == null)
        {
            return null;
        }
        InitStorageFromItem(storage, 76u, pSource);
        storage[69] = byte.MaxValue;
        storage[70] = byte.MaxValue;
        storage[71] = byte.MaxValue;
        return (SingleSoundStorage*)storage;
    }

    internal static unsafe void aeee(SingleSoundStorage* a)
    {
        acai((SingleResourceStorage*)a);
    }

    // ---- chunks (data pointer at 4, bytes already read at 8, used size at 20) ----

    internal static unsafe uint vxm(CChunkBase* chunk)
    {
        return ChunkUsedSize(chunk);
    }

    /// <summary>
    /// Reads up to size bytes from the current read position and returns the count read.
    /// </summary>
    internal static unsafe uint vyx(CChunkBase* chunk, void* buffer, uint size)
    {
        byte* data = (byte*)*(int*)((byte*)chunk + 4);
        uint position = *(uint*)((byte*)chunk + 8);
        uint used = ChunkUsedSize(chunk);
        if (data == null || position >= used)
        {
            return 0u;
        }
        uint count = used - position < size ? used - position : size;
        memmove(buffer, data + position, count);
        *(uint*)((byte*)chunk + 8) = position + count;
        return count;
    }

    // ---- resource item names (a 24-byte zero-ended name at 4) ----

    internal static unsafe bool wel(CResInfo* info)
    {
        return *((byte*)info + 4) != 0;
    }

    internal static unsafe sbyte* wem(CResInfo* info)
    {
        return (sbyte*)info + 4;
    }

    internal static unsafe void wds(CResInfo* info, std.cx* rOut)
    {
        sbyte* name = wem(info);
        uint length = 0u;
        while (length < 24u && name[length] != 0)
        {
            length++;
        }
        vpf(voy(), name, length, (ushort)1252, rOut, true);
    }

    internal static unsafe void abyx(std.cx* name, bool limit)
    {
        if (limit && *(uint*)((byte*)name + 16) > 24u)
        {
            acay(name, 24u);
        }
    }

    internal static unsafe bool wbx(CUID64* a, byte* abyCompareToBuf)
    {
        for (int i = 0; i < 8; i++)
        {
            if (*((byte*)a + i) != abyCompareToBuf[i])
            {
                return false;
            }
        }
        return true;
    }

    // ---- maps and browser ----

    internal static unsafe void adtx(VariationsMap* self)
    {
        adss(self);
    }

    internal static unsafe void adwu(DrumKitsMap* a)
    {
        adxc(a);
    }

    internal static unsafe void adxz(boost.jm* pointer)
    {
        SharedPtrReset((int*)pointer);
    }

    internal static unsafe void aeki(boost.hz* self, boost.hz* other)
    {
        SharedPtrAssign((int*)self, (int*)other);
    }

    internal static unsafe void aeld(std.atm* vector)
    {
        int* fields = (int*)vector;
        if (fields[0] != 0)
        {
            aytk((std._Container_base0*)vector);
            delete((void*)fields[0]);
            fields[0] = 0;
            fields[1] = 0;
            fields[2] = 0;
        }
    }

    /// <summary>
    /// Folder teardown: sub-folders and items are freed, then the folder's own strings.
    /// </summary>
    internal static unsafe void aeic(SoundsBrowserFolder* a)
    {
        int* folders = (int*)((byte*)a + 104);
        for (int f = folders[0]; f != 0 && f < folders[1]; f += 4)
        {
            if (*(int*)f != 0)
            {
                aegg((SoundsBrowserFolder*)*(int*)f, 1u);
            }
        }
        if (folders[0] != 0)
        {
            delete((void*)folders[0]);
            folders[0] = folders[1] = folders[2] = 0;
        }
        int* items = (int*)((byte*)a + 116);
        for (int i = items[0]; i != 0 && i < items[1]; i += 4)
        {
            byte* item = (byte*)*(int*)i;
            if (item != null)
            {
                SharedPtrReset((int*)item);
                FreeWideString((std.cx*)(item + 8));
                delete(item);
            }
        }
        aeld((std.atm*)items);
        FreeWideString((std.cx*)a);
        FreeWideString((std.cx*)((byte*)a + 24));
        FreeWideString((std.cx*)((byte*)a + 48));
        FreeWideString((std.cx*)((byte*)a + 76));
    }

    private static unsafe void PointerVectorInsert(int* vector, uint pos, int value)
    {
        uint size = (uint)(vector[1] - vector[0] >> 2);
        if (pos > size)
        {
            pos = size;
        }
        if (vector[1] == vector[2])
        {
            uint capacity = (uint)(vector[2] - vector[0] >> 2);
            uint grown = capacity + (capacity >> 1);
            if (grown < size + 1u)
            {
                grown = size + 1u;
            }
            int buffer = (int)@new(grown << 2);
            if (vector[0] != 0)
            {
                memmove((void*)buffer, (void*)vector[0], size << 2);
                delete((void*)vector[0]);
            }
            vector[0] = buffer;
            vector[1] = buffer + (int)(size << 2);
            vector[2] = buffer + (int)(grown << 2);
        }
        int at = vector[0] + (int)(pos << 2);
        memmove((void*)(at + 4), (void*)at, (uint)(vector[1] - at));
        *(int*)at = value;
        vector[1] = vector[1] + 4;
    }

    /// <summary>
    /// Adds a sub-folder named Name at Position (past the end means last) and returns it.
    /// </summary>
    internal static unsafe SoundsBrowserFolder* aeir(SoundsBrowserFolder* a, std.cx* Name, uint Position)
    {
        byte* folder = (byte*)@new(128u);
        for (int i = 0; i < 128; i++)
        {
            folder[i] = 0;
        }
        InitWideString((std.cx*)folder);
        InitWideString((std.cx*)(folder + 24));
        InitWideString((std.cx*)(folder + 48));
        InitWideString((std.cx*)(folder + 76));
        azbx((std.cx*)folder, Name);
        *(int*)(folder + 100) = (int)a;
        PointerVectorInsert((int*)((byte*)a + 104), Position, (int)folder);
        return (SoundsBrowserFolder*)folder;
    }

    internal static unsafe SoundsBrowserItem* aeiy(SoundsBrowserFolder* a, boost.hz* Snd, uint Position)
    {
        byte* item = (byte*)@new(32u);
        *(int*)item = 0;
        *(int*)(item + 4) = 0;
        InitWideString((std.cx*)(item + 8));
        aeki((boost.hz*)item, Snd);
        PointerVectorInsert((int*)((byte*)a + 116), Position, (int)item);
        return (SoundsBrowserItem*)item;
    }

    /// <summary>
    /// Empties the browser's root folder after its stores changed.
    /// </summary>
    internal static unsafe void aegm(SoundsBrowser* a)
    {
        SoundsBrowserFolder* root = aegv(a);
        if (root != null)
        {
            aegg(root, 1u);
            *(int*)((byte*)a + 64) = 0;
        }
    }
}
