// Reading the style, song and performance records of the Z104A and Z110A formats from a CDMStream
// or a CChunk. Each record reads its data fields, in the order and ranges its copy routine moves,
// as raw bytes; the three header bytes (id, version, release) set by the constructors are not
// part of the data.
using System.Runtime.InteropServices;
using Z104 = DrariVio.Z104A.V1_00;
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z110 = DrariVio.Z110A.V1_00;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;

internal partial class Module1
{
    // CMStream layout (see ardt/ardo): begin at 20, cursor at 24, end at 28, error bits at 32.
    /// <summary>
    /// Reads uSize bytes at the cursor into pDst and advances the cursor. A read past the end
    /// copies nothing, sets error bit 1 and fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DMStreamReadBytes(CDMStream* roDMStream, void* pDst, uint uSize)
    {
        byte* stream = (byte*)roDMStream;
        uint cursor = *(uint*)(stream + 24);
        uint end = *(uint*)(stream + 28);
        if (cursor == 0u || cursor > end || end - cursor < uSize)
        {
            *(int*)(stream + 32) |= 1;
            return false;
        }
        byte* source = (byte*)cursor;
        for (uint i = 0u; i < uSize; i++)
        {
            ((byte*)pDst)[i] = source[i];
        }
        *(int*)(stream + 24) = (int)(cursor + uSize);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private static unsafe bool ReadGeneralInfo(CDMStream* s, byte* p)
    {
        // The data of a general info record is bytes 4..36 and the int at 40 (see asnz).
        return DMStreamReadBytes(s, p + 4, 33u) && DMStreamReadBytes(s, p + 40, 4u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private static unsafe bool ReadFxDescriptor(CDMStream* s, byte* p)
    {
        // Bytes 0..7 hold the block assignment set at construction; the effect itself is 8..87.
        return DMStreamReadBytes(s, p + 8, 80u);
    }

    // ---- Z104A ----

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asvw(Z104Fo.SMasterTransposeParams* p, CDMStream* s) { return DMStreamReadBytes(s, p, 2u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asqm(Z104Fo.SFxDescriptor* p, CDMStream* s) { return ReadFxDescriptor(s, (byte*)p); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asrs(Z104Fo.SPad* p, CDMStream* s) { return DMStreamReadBytes(s, p, 14u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool assv(Z104Fo.STrackParams* p, CDMStream* s) { return DMStreamReadBytes(s, p, 240u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool astq(Z104Fo.SUserDBData* p, CDMStream* s) { return DMStreamReadBytes(s, p, 30u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool astl(Z104Fo.SUserDB* p, CDMStream* s) { return SUserDB_Transfer(p, s); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ason(Z104Fo.SGenParams* p, CDMStream* s) { return DMStreamReadBytes(s, p, 9u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aspx(Z104Fo.SScale* p, CDMStream* s) { return DMStreamReadBytes(s, p, 14u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asoa(Z104Fo.SGeneralInfo* p, CDMStream* s) { return ReadGeneralInfo(s, (byte*)p); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asoz(Z104Fo.SInputSetUp* p, CDMStream* s) { return DMStreamReadBytes(s, p, 2u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aspl(Z104Fo.SEnsemble* p, CDMStream* s) { return DMStreamReadBytes(s, p, 12u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asre(Z104Fo.SArrgParams* p, CDMStream* s) { return DMStreamReadBytes(s, p, 5u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool assg(Z104Fo.SSwitch* p, CDMStream* s) { return DMStreamReadBytes(s, p, 4u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aszs(Z104Fo.SVocalProcessorPreset* p, CDMStream* s) { return DMStreamReadBytes(s, p, 3u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atae(Z104Fo.SSplitSetting* p, CDMStream* s) { return DMStreamReadBytes(s, p, 2u); }

    /// <summary>
    /// True when one of the four real-time tracks (240 bytes apart from 556) carries the user
    /// database marker at its offset 8.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ashn(Z104Fo.CPRealT.SPRealTData* p)
    {
        bool found = false;
        for (int i = 0; !found && i < 4; i++)
        {
            found = *(int*)((byte*)p + 564 + i * 240) == 2038366224;
        }
        return found;
    }

    /// <summary>
    /// The arrangement info is its three header bytes followed by the 73 packed bytes; only the
    /// packed part is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asww(Z104Fo.TXFoArrInfo* p, CDMStream* s) { return DMStreamReadBytes(s, (byte*)p + 3, 73u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asul(Z104Fo.CPStyle* p, CDMStream* s) { return CPStyle_Transfer(p, s); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asum(Z104Fo.CPStyle* p, CDMStream* s) { return CPStyle_TransferUnsupported(p, s); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ashp(Z104Fo.CPRealT* p, CDMStream* s) { return asht((Z104Fo.CPRealT.SPRealTData*)((byte*)p + 4), s); }

    /// <summary>
    /// Writing a Z104A real-time record is not supported, like CPStyle_TransferUnsupported.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ashq(Z104Fo.CPRealT* p, CDMStream* s) { return false; }

    internal static unsafe int aslh(Z104.SXTrkParams* p, CMStream* s) { return ardo(s, p, 18u) == 18u ? 1 : 0; }

    internal static unsafe int asiz(Z104.SPad* p, CDMStream* s) { return ardo((CMStream*)s, p, 10u) == 10u ? 1 : 0; }

    // ---- Z110A ----

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atri(Z110Fo.SMasterTransposeParams* p, CDMStream* s) { return DMStreamReadBytes(s, p, 2u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atry(Z110Fo.SFxDescriptor* p, CDMStream* s) { return ReadFxDescriptor(s, (byte*)p); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atsr(Z110Fo.SPad* p, CDMStream* s) { return DMStreamReadBytes(s, p, 14u); }

    /// <summary>
    /// Bytes 0..3 are the track's structure descriptor; the data is 4..243 (fields and the eight
    /// drum families).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atbz(Z110Fo.STrackParams* p, CDMStream* s) { return DMStreamReadBytes(s, (byte*)p + 4, 240u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool attp(Z110Fo.SUserDBData* p, CDMStream* s) { return DMStreamReadBytes(s, p, 30u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atyd(Z110Fo.SGeneralInfo* p, CDMStream* s) { return ReadGeneralInfo(s, (byte*)p); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atyr(Z110Fo.SGenParams* p, CDMStream* s) { return DMStreamReadBytes(s, p, 9u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atze(Z110Fo.SInputSetUp* p, CDMStream* s) { return DMStreamReadBytes(s, p, 2u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atzr(Z110Fo.SEnsemble* p, CDMStream* s) { return DMStreamReadBytes(s, p, 12u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool auae(Z110Fo.SScale* p, CDMStream* s) { return DMStreamReadBytes(s, p, 14u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool auas(Z110Fo.SArrgParams* p, CDMStream* s) { return DMStreamReadBytes(s, p, 5u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aubh(Z110Fo.SSwitch* p, CDMStream* s) { return DMStreamReadBytes(s, p, 4u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool auer(Z110Fo.SVocalProcessorPreset* p, CDMStream* s) { return DMStreamReadBytes(s, p, 3u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aufd(Z110Fo.SSplitSetting* p, CDMStream* s) { return DMStreamReadBytes(s, p, 2u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atgn(Z110Fo.CPRealT.SPRealTData* p) { return RealTimeDataHasIdentifier(p); }

    /// <summary>
    /// Reads the 75 packed arrangement bytes at the start of the Z110A arrangement info; the
    /// serializable triplet at 76 is not part of the stream.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atbg(Z110Fo.TXFoArrInfo* p, CDMStream* s) { return DMStreamReadBytes(s, p, 75u); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atea(Z110Fo.CPStyle* p, CDMStream* s) { return PStyleStream(p, s); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ateb(Z110Fo.CPStyle* p, CDMStream* s) { return PStyleStreamNotSupported(p, s); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atgr(Z110Fo.CPRealT* p, CDMStream* s) { return RealTimeDeserialize(p, s); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atgs(Z110Fo.CPRealT* p, CDMStream* s) { return RealTimeSerialize(p, s); }

    internal static unsafe int atlv(Z110.SXTrkParams* p, CMStream* s) { return ardo(s, p, 18u) == 18u ? 1 : 0; }

    internal static unsafe int atjn(Z110.SPad* p, CDMStream* s) { return ardo((CMStream*)s, p, 10u) == 10u ? 1 : 0; }

}
