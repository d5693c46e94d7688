// Support for chunked files: the dynamic bit array range set/clear (woe, wof), the in/out access
// mode (xez), chunk info item deletion (vzw) and hand-over (wuh), the file synchronizer
// constructor (xdw), chunk root init (wau, wav) and CRC state (xcv) and the compressed-data skip
// (xdo).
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

    /// <summary>Gives the chunk to one item of the info list; the items keep no chunk state, so
    /// nothing is recorded.</summary>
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

    /// <summary>Read init of the chunk root: the error word at offset 12 is cleared.</summary>
    internal static unsafe void wau(CChunkRootBase* a)
    {
        *(int*)((byte*)a + 12) = 0;
    }

    /// <summary>Write init of the chunk root: the error word at offset 12 is cleared.</summary>
    internal static unsafe void wav(CChunkRootBase* a)
    {
        *(int*)((byte*)a + 12) = 0;
    }

    /// <summary>1 when the chunk carries no error (offset 12), else 0.</summary>
    internal static unsafe int xcv(CChunkRootWithSeekWithCRC* a)
    {
        return *(int*)((byte*)a + 12) == 0 ? 1 : 0;
    }

    /// <summary>Skipping compressed data moves past the stored count of bytes.</summary>
    internal static unsafe uint xdo(COComp* a, int pbyData, uint dwCount)
    {
        return dwCount;
    }

}
