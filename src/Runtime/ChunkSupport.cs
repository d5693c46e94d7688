// Support for chunked files: the dynamic bit array range set/clear (woe, wof), the in/out access
// mode (xez), the memory stream's open (wte), chunk info item deletion (vzw) and hand-over (wuh),
// the file synchronizer constructor (xdw), chunk root init and state (wau, wav, waz, wbb), the CRC
// check (xcv) and the compressed-data skip (xdo).
internal partial class Module1
{
    // The bit array keeps its bits in 32-bit words at the pointer at offset 0; bit i is bit
    // (i & 31) of word i >> 5. The range is inclusive at both ends.
    internal static unsafe void woe(CDynBitArray* a, int iStart, int iEnd)
    {
        uint* words = (uint*)*(int*)a;
        for (int i = iStart; i <= iEnd; i++)
        {
            words[i >> 5] |= 1u << (i & 31);
        }
    }

    internal static unsafe void wof(CDynBitArray* a, int iStart, int iEnd)
    {
        uint* words = (uint*)*(int*)a;
        for (int i = iStart; i <= iEnd; i++)
        {
            words[i >> 5] &= ~(1u << (i & 31));
        }
    }

    /// <summary>The in/out part holds only its access mode.</summary>
    internal static unsafe void xez(CInOut* a, CStream.EAccessMode eMode)
    {
        *(CStream.EAccessMode*)a = eMode;
    }

    /// <summary>Open of the memory stream (and of the image stream, xfm): the memory stream is a
    /// final stream (its data at 28 follows the in/out part at 20), so its open is the final
    /// stream's, wsz, which sets the access mode.</summary>
    internal static unsafe void wte(CMemory* a, CStream.EAccessMode eMode, CWithRef* poCaller)
    {
        wsz((CFinal*)a, eMode, poCaller);
    }

    /// <summary>Deleting destructor: frees the item's buffers, and the item itself when bit 0 is set.</summary>
    internal static unsafe void* vzw(CChunkInfoItem* a, uint flags)
    {
        wuf(a);
        if ((flags & 1u) != 0u)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>Gives the chunk to one item of the info list (wum hands the same chunk to every
    /// item in turn). An item holds no field for a chunk, and the chunk (CChunkBase: data at 4,
    /// read position at 8, used size at 20) has no write or capacity the code shows, so there
    /// is nothing the item can record here.</summary>
    internal static unsafe void wuh(CChunkInfoItem* a, CChunk* poChunk)
    {
    }

    /// <summary>File synchronizer: the path (wide string) at offset 0, the mode at offset 24.</summary>
    internal static unsafe CSyn* xdw(CSyn* a, std.cx* path, int mode)
    {
        memset(a, 0, 96u);
        *(uint*)((byte*)a + 20) = 7u;
        uvl((std.cx*)a, path, 0u, uint.MaxValue);
        *(int*)((byte*)a + 24) = mode;
        return a;
    }

    // The chunk root keeps its error word at offset 12 (nonzero marks the chunk corrupt; the
    // backup chunk's read and skip test it), its seek offset at 36 (ChunkSetOffset) and, in the
    // CRC part that follows the 40-byte seekable root, the CRC32 stored with the chunk at 40.
    // The backup chunk's data lies at 112 with its stored length at 152 (one byte more than the
    // data when the flag at 160 is 1) and its compression mode at 148.

    /// <summary>Read init of the chunk root: no error, seek offset 0, no stored CRC yet.</summary>
    internal static unsafe void wau(CChunkRootBase* a)
    {
        *(int*)((byte*)a + 12) = 0;
        *(uint*)((byte*)a + 36) = 0u;
        *(uint*)((byte*)a + 40) = 0u;
    }

    /// <summary>Write init of the chunk root: the same cleared state as for reading.</summary>
    internal static unsafe void wav(CChunkRootBase* a)
    {
        *(int*)((byte*)a + 12) = 0;
        *(uint*)((byte*)a + 36) = 0u;
        *(uint*)((byte*)a + 40) = 0u;
    }

    /// <summary>The chunk root's state (xbv, xbr hand on to these): 1 while the root has recorded
    /// no error in the word at 12, 0 once it has (see README).</summary>
    internal static unsafe int waz(CChunkRootBase* a)
    {
        return *(int*)((byte*)a + 12) == 0 ? 1 : 0;
    }

    internal static unsafe int wbb(CChunkRootBase* a)
    {
        return waz(a);
    }

    /// <summary>The CRC32 (polynomial 0x04C11DB7, start 0xFFFFFFFF, through CCrc32) of count
    /// bytes.</summary>
    internal static unsafe uint ChunkCrc32(byte* data, uint count)
    {
        byte* crc = stackalloc byte[1032];
        wxr((CCrc32*)crc, 0x04C11DB7u, uint.MaxValue);
        if (data != null && count != 0u)
        {
            wxs((CCrc32*)crc, data, count);
        }
        return *(uint*)(crc + 4);
    }

    /// <summary>Checks the chunk's data (the bytes the read copies) against the CRC stored at
    /// 40: 1 when they agree and the chunk carries no error, else 0 and the error word is set,
    /// so that reading the chunk then reports it corrupt.</summary>
    internal static unsafe int xcv(CChunkRootWithSeekWithCRC* a)
    {
        byte* fields = (byte*)a;
        if (*(int*)(fields + 12) != 0)
        {
            return 0;
        }
        uint count = *(uint*)(fields + 152);
        if (*(uint*)(fields + 160) == 1u && count != 0u)
        {
            count = count - 1u;
        }
        if (ChunkCrc32(*(byte**)(fields + 112), count) != *(uint*)(fields + 40))
        {
            *(int*)(fields + 12) = 1;
            return 0;
        }
        return 1;
    }

    /// <summary>Skipping compressed data: the data is decompressed into the compressor's work
    /// buffer (offset 20, set by xdq) to learn its length, which is returned; 0 when there is no
    /// work buffer or the data is bad.</summary>
    internal static unsafe uint xdo(COComp* a, int pbyData, uint dwCount)
    {
        byte* work = *(byte**)((byte*)a + 20);
        if (work == null || pbyData == 0 || dwCount == 0u)
        {
            return 0u;
        }
        uint outLength = 0u;
        if (OCDecompress((byte*)pbyData, dwCount, work, &outLength) != 0)
        {
            return 0u;
        }
        return outLength;
    }

}
