// Reading the style, song and performance records of the Z104A and Z110A formats from a CChunk,
// in the byte ranges DMStreamTransfers.cs reads them from a CDMStream.
using System.Runtime.InteropServices;
using Z104 = DrariVio.Z104A.V1_00;
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z110 = DrariVio.Z110A.V1_00;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;

internal partial class Module1
{
    /// <summary>
    /// Reads uSize bytes of the chunk's payload; only a complete read succeeds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ChunkReadBytes(CChunk* roSrcChunk, void* pDst, uint uSize)
    {
        return vyx((CChunkBase*)roSrcChunk, pDst, uSize) == uSize;
    }

    internal static unsafe void astr(Z104Fo.SUserDBData* p, CChunk* c) { ChunkReadBytes(c, p, 30u); }

    internal static unsafe int aslk(CChunk* c, Z104.SXTrkParams* p) { return ChunkReadBytes(c, p, 18u) ? 1 : 0; }

    internal static unsafe int asjc(CChunk* c, Z104.SPad* p) { return ChunkReadBytes(c, p, 10u) ? 1 : 0; }

    internal static unsafe void attq(Z110Fo.SUserDBData* p, CChunk* c) { ChunkReadBytes(c, p, 30u); }

    internal static unsafe int atly(CChunk* c, Z110.SXTrkParams* p) { return ChunkReadBytes(c, p, 18u) ? 1 : 0; }

    internal static unsafe int atjq(CChunk* c, Z110.SPad* p) { return ChunkReadBytes(c, p, 10u) ? 1 : 0; }

    /// <summary>
    /// Reads a style record from a chunk in the order StyleDataStream reads it from a stream:
    /// master transpose, six effect descriptors, four pads, eight tracks, then the user database
    /// when a track carries the marker. The first short read stops the rest.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atej(Z110Fo.CPStyle.SPStyleData* styleData, CChunk* c)
    {
        byte* p = (byte*)styleData;
        bool result = ChunkReadBytes(c, p + 4, 2u);
        for (int i = 0; result && i < 6; i++)
        {
            result = ChunkReadBytes(c, p + 12 + i * 88 + 8, 80u);
        }
        for (int i = 0; result && i < 4; i++)
        {
            result = ChunkReadBytes(c, p + 540 + i * 17, 14u);
        }
        for (int i = 0; result && i < 8; i++)
        {
            result = ChunkReadBytes(c, p + 608 + i * 260 + 4, 240u);
        }
        if (result && StyleDataHasUserDbTrack(styleData))
        {
            result = ChunkReadBytes(c, p + 2688, 30u);
        }
        return result;
    }

    /// <summary>
    /// Reads a real-time record from a chunk in the order atgz reads it from a stream. The index
    /// byte, when asked for, comes first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atha(Z110Fo.CPRealT.SPRealTData* pThis, CChunk* c, byte* rbyIdx)
    {
        byte* p = (byte*)pThis;
        bool result = rbyIdx == null || ChunkReadBytes(c, rbyIdx, 1u);
        result = result && ChunkReadBytes(c, p + 4, 33u) && ChunkReadBytes(c, p + 40, 4u)
            && ChunkReadBytes(c, p + 48, 9u) && ChunkReadBytes(c, p + 60, 2u)
            && ChunkReadBytes(c, p + 65, 12u) && ChunkReadBytes(c, p + 80, 14u);
        for (int i = 0; result && i < 4; i++)
        {
            result = ChunkReadBytes(c, p + 96 + i * 88 + 8, 80u);
        }
        result = result && ChunkReadBytes(c, p + 448, 5u);
        for (int i = 0; result && i < 4; i++)
        {
            result = ChunkReadBytes(c, p + 456 + i * 17, 14u);
        }
        for (int i = 0; result && i < 4; i++)
        {
            result = ChunkReadBytes(c, p + 524 + i * 8, 4u);
        }
        for (int i = 0; result && i < 4; i++)
        {
            result = ChunkReadBytes(c, p + 556 + i * 260 + 4, 240u);
        }
        if (result && RealTimeDataHasIdentifier(pThis))
        {
            result = ChunkReadBytes(c, p + 1596, 30u);
        }
        return result;
    }

    /// <summary>
    /// Reads a song record from a chunk in the order atid reads it from a stream.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atih(Z110Fo.CPSong.SPSongData* pThis, CChunk* c)
    {
        byte* p = (byte*)pThis;
        bool result = ChunkReadBytes(c, p, 9u) && ChunkReadBytes(c, p + 12, 14u);
        for (int i = 0; result && i < 10; i++)
        {
            result = ChunkReadBytes(c, p + 4276 + i * 88 + 8, 80u);
        }
        for (int i = 0; result && i < 16; i++)
        {
            result = ChunkReadBytes(c, p + 28 + i * 260 + 4, 240u);
        }
        return result;
    }
}
