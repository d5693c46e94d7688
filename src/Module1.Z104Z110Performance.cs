internal unsafe partial class Module1
{
    /// <summary>
    /// Gives the split-setting block that starts 9 bytes into a Z104 common-parameter block. aezs
    /// puts the common parameters at offset 94 of the performance data, so the split setting sits
    /// 103 bytes into it.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.XFoMan.SSplitSetting* aezk(DrariVio.Z104A.V1_00.XFoMan.CPerfCommonParams* self)
    { 
        return (DrariVio.Z104A.V1_00.XFoMan.SSplitSetting*)((byte*)self + 9);
    }
    /// <summary>
    /// Copies the bytes at offsets 36324, 36325 and 36326 of the Z104 performance data into the ID,
    /// version and release outputs, in that order. All three outputs are written on every call.
    /// </summary>
    internal static void aezl(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self, byte* rID, byte* rVersion, byte* rRelease)
    {
        *rID = *((byte*)self + 36324);
        *rVersion = *((byte*)self + 36325);
        *rRelease = *((byte*)self + 36326);
    }
    /// <summary>
    /// Returns the style block at byte offset 108 of the Z104 performance data. aezn computes the
    /// identical address.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.XFoMan.CPStyle* aezm(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.CPStyle*)((byte*)self + 108);
    }
    internal static DrariVio.Z104A.V1_00.XFoMan.CPStyle* aezn(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z104A.V1_00.XFoMan.CPStyle*)((byte*)self + 108);
    }
   
    /// <summary>
    /// Locates Z104 real-time entry byIdx in a run of 1568-byte entries that begins at offset 2684.
    /// For example, byIdx 2 gives 2684 + 3136 = 5820. aezp uses the same formula.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.XFoMan.CPRealT* aezo(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self, byte byIdx)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.CPRealT*)((byte*)self + byIdx * 1568 + 2684);
    }
    internal static DrariVio.Z104A.V1_00.XFoMan.CPRealT* aezp(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self, byte byIdx)
    { 
        return (DrariVio.Z104A.V1_00.XFoMan.CPRealT*)((byte*)self + byIdx * 1568 + 2684);
    }
    /// <summary>
    /// The arrangement info begins 18 bytes into the Z104 performance data, ahead of the common
    /// parameters at 94 and the style at 108. aezr returns the same address.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* aezq(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo*)((byte*)self + 18);
    }
    internal static DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* aezr(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo*)((byte*)self + 18);
    }
    /// <summary>
    /// Common parameters sit at offset 94, so the style at 108 follows 14 bytes later. aezt is
    /// identical.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.XFoMan.CPerfCommonParams* aezs(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.CPerfCommonParams*)((byte*)self + 94);
    }
    internal static DrariVio.Z104A.V1_00.XFoMan.CPerfCommonParams* aezt(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z104A.V1_00.XFoMan.CPerfCommonParams*)((byte*)self + 94);
    }
    /// <summary>
    /// Clears only the first two bytes of a Z104 input set-up and returns the same pointer, so the
    /// call can be chained. Any later bytes keep their contents.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SInputSetUp* aezu(DrariVio.Z104A.V1_00.SInputSetUp* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[0] = 0;
        bytes[1] = 0;
        return self;
    }
    /// <summary>
    /// Writes a fixed twelve-byte default pattern into bytes 0 to 11 of a Z104 ensemble. afcy
    /// writes the identical pattern for the Z110 layout.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SEnsemble* aezv(DrariVio.Z104A.V1_00.SEnsemble* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[0] = 0;
        // The unchecked cast is needed because 222 is outside the sbyte range. The stored bit
        // pattern is still the byte value 222.
        bytes[1] = unchecked((sbyte)222);
        bytes[2] = 0;
        bytes[3] = -2;
        bytes[4] = 4;
        bytes[5] = 2;
        bytes[6] = 0;
        bytes[7] = 2;
        bytes[8] = 1;
        bytes[9] = 0;
        bytes[10] = 2;
        bytes[11] = 0;
        return self;
    }
    /// <summary>
    /// Sets up a Z104 arrangement record in two stages. aeyo first treats the record as packed
    /// arrangement data. The writes that follow then override whatever aeyo left at offsets 0, 1
    /// and 12 to 27, so this order must be kept.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.TArrInfo* aezx(DrariVio.Z104A.V1_00.TArrInfo* self)
    {
        aeyo((DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)self);
        sbyte* bytes = (sbyte*)self;
        // Bytes 0 and 1 become 0xFF. 255 needs an unchecked cast because it is -1 as an sbyte.
        bytes[0] = unchecked((sbyte)255);
        bytes[1] = unchecked((sbyte)255);
        // Fills two eight-byte runs in one pass: offsets 12 to 19 with 8 and offsets 20 to 27 with
        // 1. For i = 3, that writes bytes 15 and 23.
        for (int i = 0; i < 8; i++)
        {
            bytes[12 + i] = 8;
            bytes[20 + i] = 1;
        }
        return self;
    }
    /// <summary>
    /// Touches only the four bytes at offsets 134 to 137 of a Z104 effect group: the first becomes
    /// 0xFF and the other three become zero. afdb does the same for Z110.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SEffectGroup* aezy(DrariVio.Z104A.V1_00.SEffectGroup* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[134] = unchecked((sbyte)255);
        bytes[135] = 0;
        bytes[136] = 0;
        bytes[137] = 0;
        return self;
    }
    /// <summary>
    /// Prepares a Z104 style in three steps: bytes 136 to 139 (the first set to 0xFF), then eight
    /// track-parameter blocks, then byte 0 cleared at the end.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.CPStyle* afaa(DrariVio.Z104A.V1_00.CPStyle* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[136] = unchecked((sbyte)255);
        bytes[137] = 0;
        bytes[138] = 0;
        bytes[139] = 0;
        // The eight 40-byte track blocks span offsets 140 to 459. asjz sets up each one, and block
        // 7 begins at 140 + 280 = 420.
        for (int i = 0; i < 8; i++)
        {
            asjz((DrariVio.Z104A.V1_00.STrackParams*)((byte*)self + 140 + i * 40));
        }
        bytes[0] = 0;
        return self;
    }
    /// <summary>
    /// Wraps afac and returns the pointer, so a user database can be initialised and used in one
    /// expression.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SUserDB* afab(DrariVio.Z104A.V1_00.SUserDB* self)
    {
        afac(self);
        return self;
    }
    /// <summary>
    /// Writes nine 16-bit words over bytes 0 to 17, then single bytes 18 to 25. Bytes from 26
    /// onward are not touched. afad reuses this routine for the leading part of a CUserDB.
    /// </summary>
    internal static void afac(DrariVio.Z104A.V1_00.SUserDB* self)
    { 
        short* words = (short*)self;
        sbyte* bytes = (sbyte*)self;
        words[0] = 7;
        words[1] = 7;
        words[2] = 6;
        words[3] = 5;
        words[4] = 0;
        words[5] = 0;
        words[6] = 0;
        words[7] = 0;
        words[8] = 0;
        // The single bytes are written out of order (24 before 21), but each offset from 18 to 25
        // is set exactly once.
        bytes[18] = 1;
        bytes[19] = 50;
        bytes[20] = 127;
        bytes[24] = 0;
        bytes[21] = 0;
        bytes[22] = 1;
        bytes[23] = 0;
        bytes[25] = 0;
    }
    /// <summary>
    /// Applies the SUserDB defaults from afac to the leading bytes of a Z104 CUserDB. It then sets
    /// a 32-bit zero at offset 28, 0xFF at offset 32 and 0xFFFF at offset 34.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.CUserDB* afad(DrariVio.Z104A.V1_00.CUserDB* self)
    {
        afac((DrariVio.Z104A.V1_00.SUserDB*)self);
        *(int*)((byte*)self + 28) = 0;
        *(sbyte*)((byte*)self + 32) = unchecked((sbyte)255);
        *(short*)((byte*)self + 34) = unchecked((short)65535);
        return self;
    }
    /// <summary>
    /// Clears bytes 1 to 6 and then calls afai, which clears bytes 0 to 6. The seven bytes
    /// therefore end fully zero, the same result afai gives when called alone.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SXArrInfo* afah(DrariVio.Z104A.V1_00.SXArrInfo* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[1] = 0;
        bytes[2] = 0;
        bytes[3] = 0;
        bytes[4] = 0;
        bytes[5] = 0;
        bytes[6] = 0;
        afai(self);
        return self;
    }
    internal static void afai(DrariVio.Z104A.V1_00.SXArrInfo* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[0] = 0;
        bytes[1] = 0;
        bytes[2] = 0;
        bytes[3] = 0;
        bytes[4] = 0;
        bytes[5] = 0;
        bytes[6] = 0;
    }
    internal static DrariVio.Z104A.V1_00.SGrooveQuantize* afaj(DrariVio.Z104A.V1_00.SGrooveQuantize* self)
    {
        afak(self);
        return self;
    }
    /// <summary>
    /// Fills nine 32-bit defaults in order, covering bytes 0 to 35. afaj wraps this and returns the
    /// pointer.
    /// </summary>
    internal static void afak(DrariVio.Z104A.V1_00.SGrooveQuantize* self)
    {
        int* values = (int*)self;
        values[0] = 96;
        values[1] = 192;
        values[2] = 100;
        values[3] = 50;
        values[4] = 100;
        values[5] = 96;
        values[6] = 0;
        values[7] = 1;
        values[8] = 0;
    }
    /// <summary>
    /// Zeroes the first eight bytes: one 32-bit write for bytes 0 to 3 and single writes for bytes
    /// 4 to 7. afam performs the same writes without returning the pointer.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SArrgParams* afal(DrariVio.Z104A.V1_00.SArrgParams* self)
    {
        sbyte* bytes = (sbyte*)self;
        *(int*)self = 0;
        bytes[4] = 0;
        bytes[5] = 0;
        bytes[6] = 0;
        bytes[7] = 0;
        return self;
    }
    internal static void afam(DrariVio.Z104A.V1_00.SArrgParams* self)
    {
        sbyte* bytes = (sbyte*)self;
        *(int*)self = 0;
        bytes[4] = 0;
        bytes[5] = 0;
        bytes[6] = 0;
        bytes[7] = 0;
    }
    /// <summary>
    /// Writes a 32-bit zero at offset 0, the byte 60 at offset 4 and a 32-bit zero at offset 8.
    /// Bytes 5 to 7 are left as they were. afao repeats these writes as a void call.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SGenParams* afan(DrariVio.Z104A.V1_00.SGenParams* self)
    {
        *(int*)self = 0;
        *((sbyte*)self + 4) = 60;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }
    internal static void afao(DrariVio.Z104A.V1_00.SGenParams* self)
    {
        *(int*)self = 0;
        *((sbyte*)self + 4) = 60;
        *(int*)((byte*)self + 8) = 0;
    }
    /// <summary>
    /// Delegates to aslg and returns the pointer. aslg is also the routine that afaq, afar, afas
    /// and afat apply to each 20-byte track block.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.SXTrkParams* afap(DrariVio.Z104A.V1_00.SXTrkParams* self)
    {
        aslg(self);
        return self;
    }
    /// <summary>
    /// Sets up a Z104 real-time block in order: scalars at offsets 40 to 59, four 10-byte pads at
    /// 60 to 99 through asiw, four 20-byte track blocks at 100 to 179 through aslg, then afar.
    /// Because afar runs last, its writes decide the final state. It also clears byte 0 and offset
    /// 36, rewrites the same scalars, and passes every pad through asix after asiw.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.CXpRealT* afaq(DrariVio.Z104A.V1_00.CXpRealT* self)
    {
        byte* bytes = (byte*)self;
        *(int*)(bytes + 40) = 0;
        *(sbyte*)(bytes + 44) = 60;
        *(int*)(bytes + 48) = 0;
        *(int*)(bytes + 52) = 0;
        *(sbyte*)(bytes + 56) = 0;
        *(sbyte*)(bytes + 57) = 0;
        *(sbyte*)(bytes + 58) = 0;
        *(sbyte*)(bytes + 59) = 0;
        // Pad i starts at 60 + 10 * i, so pad 3 sits at 90. The last pad ends at 99, just before
        // the track blocks that begin at 100.
        for (int i = 0; i < 4; i++)
        {
            asiw((DrariVio.Z104A.V1_00.SPad*)(bytes + 60 + i * 10));
        }
        for (int i = 0; i < 4; i++)
        {
            aslg((DrariVio.Z104A.V1_00.SXTrkParams*)(bytes + 100 + i * 20));
        }
        afar(self);
        return self;
    }
    /// <summary>
    /// Resets a Z104 real-time block without returning it. Byte 0 and the 32-bit value at 36 are
    /// cleared, and offsets 40 to 59 get the same values afaq writes, including 60 at offset 44.
    /// Pads are then reset with asix and track blocks with aslg.
    /// </summary>
    internal static void afar(DrariVio.Z104A.V1_00.CXpRealT* self)
    {
        byte* bytes = (byte*)self;
        *(sbyte*)bytes = 0;
        *(int*)(bytes + 36) = 0;
        *(int*)(bytes + 40) = 0;
        *(sbyte*)(bytes + 44) = 60;
        *(int*)(bytes + 48) = 0;
        *(int*)(bytes + 52) = 0;
        *(sbyte*)(bytes + 56) = 0;
        *(sbyte*)(bytes + 57) = 0;
        *(sbyte*)(bytes + 58) = 0;
        *(sbyte*)(bytes + 59) = 0;
        for (int i = 0; i < 4; i++)
        {
            asix((DrariVio.Z104A.V1_00.SPad*)(bytes + 60 + i * 10));
        }
        for (int i = 0; i < 4; i++)
        {
            aslg((DrariVio.Z104A.V1_00.SXTrkParams*)(bytes + 100 + i * 20));
        }
    }
    /// <summary>
    /// Sets up a Z104 CXpStyle with eight 20-byte track blocks at offsets 0 to 159 and four 10-byte
    /// pads at 160 to 199. It then calls afat, so each track block passes through aslg twice and
    /// each pad passes through asiw and then asix.
    /// </summary>
    internal static DrariVio.Z104A.V1_00.CXpStyle* afas(DrariVio.Z104A.V1_00.CXpStyle* self)
    {
        byte* bytes = (byte*)self;
        for (int i = 0; i < 8; i++)
        {
            aslg((DrariVio.Z104A.V1_00.SXTrkParams*)(bytes + i * 20));
        }
        for (int i = 0; i < 4; i++)
        {
            asiw((DrariVio.Z104A.V1_00.SPad*)(bytes + 160 + i * 10));
        }
        afat(self);
        return self;
    }
    /// <summary>
    /// Resets the same layout as afas. Pad i sits at 160 + 10 * i, so pad 2 is at 180.
    /// </summary>
    internal static void afat(DrariVio.Z104A.V1_00.CXpStyle* self)
    {
        byte* bytes = (byte*)self;
        for (int i = 0; i < 8; i++)
        {
            aslg((DrariVio.Z104A.V1_00.SXTrkParams*)(bytes + i * 20));
        }
        for (int i = 0; i < 4; i++)
        {
            asix((DrariVio.Z104A.V1_00.SPad*)(bytes + 160 + i * 10));
        }
    }
    /// <summary>
    /// Reports ID, version and release from the static fields knp, kno and knq, not from the
    /// pointed-to record. Every Z110 TXFoArrInfo therefore reports the same triple, and afbb and
    /// afbc change the version and release.
    /// </summary>
    internal static void afax(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* self, byte* rID, byte* rVersion, byte* rRelease)
    {
        *rID = knp;
        *rVersion = kno;
        *rRelease = knq;
    }
    /// <summary>
    /// The packed arrangement data starts at offset 0 of the Z110 TXFoArrInfo, so only the pointer
    /// type changes. afaz is identical.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData* afay(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* self)
    {
        return ((DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)self);
    }
    internal static DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData* afaz(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* self)
    {
        return ((DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)self);
    }
    /// <summary>
    /// The serializable triplet lies 76 bytes in, and azdg returns the same address. Because afcr
    /// puts the arrangement info at offset 20, the triplet sits 96 bytes into the Z110 performance
    /// data.
    /// </summary>
    internal static CSerializableTriplet* afba(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* self)
    {
        return (CSerializableTriplet*)((byte*)self + 76);
    }
    internal static CSerializableTriplet* azdg(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* self)
    { 
        return (CSerializableTriplet*)((byte*)self + 76);
    }
    /// <summary>
    /// Stores the version in the static kno, which afax reads back, so the value is shared by every
    /// caller. afbc does the same for the release in knq.
    /// </summary>
    internal static void afbb(byte kbyVersion)
    {
        kno = kbyVersion;
    }
    internal static void afbc(byte kbyRelease)
    {
        knq = kbyRelease;
    }
    /// <summary>
    /// Passes afbf the triplet at offset 76, the same address afba returns.
    /// </summary>
    internal static void afbd(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* self)
    {
        afbf((CSerializableTriplet*)((byte*)self + 76));
    }
    /// <summary>
    /// Handles only the track-type parameter, storing it in the descriptor's first byte after
    /// narrowing it to an sbyte. Any other parameter ID changes nothing.
    /// </summary>
    internal static void afbg(DrariVio.Z110A.V1_00.XFoMan.STrackParams.TTrackStructureDescriptor* self, DrariVio.Z110A.V1_00.XFoMan.STrackParams.TTrackStructureDescriptor.ETrackStructureDescriptorParamID eParamID, uint dwParamValue)
    {
        switch (eParamID)
        {
             case DrariVio.Z110A.V1_00.XFoMan.STrackParams.TTrackStructureDescriptor.ETrackStructureDescriptorParamID.SSDPI_TrackType:
             {
                 *(sbyte*)self = (sbyte)dwParamValue;
            } break;
        }
    }
    /// <summary>
    /// Sets the static kny; afbi sets knx. Like the other setter pairs, these write static state
    /// rather than any record.
    /// </summary>
    internal static void afbh(byte kbyVersion)
    {
        kny = kbyVersion;
    }
    internal static void afbi(byte kbyRelease)
    {
        knx = kbyRelease;
    }
    /// <summary>
    /// Writes the data format ID to byte 0 and the style source to byte 1, each narrowed to an
    /// sbyte. Other parameter IDs leave the descriptor unchanged.
    /// </summary>
    internal static void afbk(DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData.TPStyleDataStructureDescriptor* self, DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData.TPStyleDataStructureDescriptor.EPStyleDatatructureDescriptorParamID eParamID, uint dwParamValue)
    {
        switch (eParamID)
        {
             case DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData.TPStyleDataStructureDescriptor.EPStyleDatatructureDescriptorParamID.SSDPI_DataFormatID:
             {
                 *(sbyte*)self = (sbyte)dwParamValue;
             } break;
             case DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData.TPStyleDataStructureDescriptor.EPStyleDatatructureDescriptorParamID.SSDPI_StyleSource:
            {
                *((sbyte*)self + 1) = (sbyte)dwParamValue;
            } break;
        }
    }
    /// <summary>
    /// Pair that sets the static kpf (version) and kpd (release).
    /// </summary>
    internal static void afbm(byte kbyVersion)
    {
        kpf = kbyVersion;
    }
    internal static void afbn(byte kbyRelease)
    {
        kpd = kbyRelease;
    }
    /// <summary>
    /// Track blocks are 260 bytes apart from offset 612, so i = 2 gives 612 + 520 = 1132, and
    /// blocks 0 to 7 end at 2692. Any i of 8 or more returns null. afbp is identical.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.STrackParams* afbo(DrariVio.Z110A.V1_00.XFoMan.CPStyle* self, int i)
    {
        if (i >= 8)
        {
            return null;
        }
        return (DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((byte*)self + i * 260 + 612);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.STrackParams* afbp(DrariVio.Z110A.V1_00.XFoMan.CPStyle* self, int i)
    {
        if (i >= 8)
        {
            return null;
        }
        return (DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((byte*)self + i * 260 + 612);
    }
    /// <summary>
    /// The offset (i + 32) * 17 equals 544 + 17 * i, so pad 0 is at 544 and pad 3 at 595. The last
    /// pad ends at 612, exactly where afbo's first track block begins. Any i of 4 or more returns
    /// null.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.SPad* afbq(DrariVio.Z110A.V1_00.XFoMan.CPStyle* self, int i)
    {
        if (i >= 4)
        {
            return null;
        }
        return (DrariVio.Z110A.V1_00.XFoMan.SPad*)((byte*)self + (i + 32) * 17);
    }
    /// <summary>
    /// Style data begins 4 bytes into a Z110 style; afbs returns the same address.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* afbr(DrariVio.Z110A.V1_00.XFoMan.CPStyle* self)
    {
        return (DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((byte*)self + 4);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* afbs(DrariVio.Z110A.V1_00.XFoMan.CPStyle* self)
    {
        return (DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((byte*)self + 4);
    }
    /// <summary>
    /// Reads ID, version and release from bytes 2, 3 and 4 of a Z110 split setting. Applied to
    /// afcl's result, these are bytes 11 to 13 of the common parameters.
    /// </summary>
    internal static void afbt(DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* self, byte* rID, byte* rVersion, byte* rRelease)
    {
        *rID = *((byte*)self + 2);
        *rVersion = *((byte*)self + 3);
        *rRelease = *((byte*)self + 4);
    }
    /// <summary>
    /// Only the data format ID is handled, written to byte 0 of the real-time descriptor. Any other
    /// ID is ignored.
    /// </summary>
    internal static void afbu(DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData.TPRealTDataStructureDescriptor* self, DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData.TPRealTDataStructureDescriptor.EPRealTDatatructureDescriptorParamID eParamID, uint dwParamValue)
    {
        switch (eParamID)
        {
             case DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData.TPRealTDataStructureDescriptor.EPRealTDatatructureDescriptorParamID.SSDPI_DataFormatID:
             {
                 *(sbyte*)self = (sbyte)dwParamValue;
             } break;
        }
    }
    /// <summary>
    /// Pair that sets the static kqb (version) and kqa (release).
    /// </summary>
    internal static void afbw(byte kbyVersion)
    {
        kqb = kbyVersion;
    }
    internal static void afbx(byte kbyRelease)
    {
        kqa = kbyRelease;
    }
    /// <summary>
    /// Track block i sits at 560 + 260 * i for i from 0 to 3. For example, i = 3 gives 1340, and
    /// that block ends at 1600, inside afcp's 1664-byte entry. Any i of 4 or more returns null, and
    /// afbz is identical.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.STrackParams* afby(DrariVio.Z110A.V1_00.XFoMan.CPRealT* self, int i)
    {
        if (i >= 4)
        {
            return null;
        }
        return (DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((byte*)self + i * 260 + 560);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.STrackParams* afbz(DrariVio.Z110A.V1_00.XFoMan.CPRealT* self, int i)
    {
        if (i >= 4)
        {
            return null;
        }
        return (DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((byte*)self + i * 260 + 560);
    }
    /// <summary>
    /// Real-time data begins 4 bytes into a Z110 real-time block; afcb matches.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData* afca(DrariVio.Z110A.V1_00.XFoMan.CPRealT* self)
    {
        return (DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData*)((byte*)self + 4);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData* afcb(DrariVio.Z110A.V1_00.XFoMan.CPRealT* self)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData*)((byte*)self + 4);
    }
    
    /// <summary>
    /// Hands atgu the data blocks at offset 4 of both records, self's block first and rktPRealT's
    /// second. This is the same offset afca returns.
    /// </summary>
    internal static void afcc(DrariVio.Z110A.V1_00.XFoMan.CPRealT* self, DrariVio.Z110A.V1_00.XFoMan.CPRealT* rktPRealT)
    {
        atgu((DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData*)((byte*)self + 4), (DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData*)((byte*)rktPRealT + 4));
    }
    /// <summary>
    /// Writes the data format ID to byte 0, StyleReleaseForSong to byte 1 and
    /// StyleReleaseForSongWithSGT to byte 2, each narrowed to an sbyte. Other IDs are ignored.
    /// </summary>
    internal static void afcd(DrariVio.Z110A.V1_00.XFoMan.CPSong.SPSongData.TPSongDataStructureDescriptor* self, DrariVio.Z110A.V1_00.XFoMan.CPSong.SPSongData.TPSongDataStructureDescriptor.EPSongDatatructureDescriptorParamID eParamID, uint dwParamValue)
    {
        switch (eParamID)
        {
            case DrariVio.Z110A.V1_00.XFoMan.CPSong.SPSongData.TPSongDataStructureDescriptor.EPSongDatatructureDescriptorParamID.SSDPI_DataFormatID:
            {
                *(sbyte*)self = (sbyte)dwParamValue;
            } break;
            case DrariVio.Z110A.V1_00.XFoMan.CPSong.SPSongData.TPSongDataStructureDescriptor.EPSongDatatructureDescriptorParamID.SSDPI_StyleReleaseForSong:
            {
                *((sbyte*)self + 1) = (sbyte)dwParamValue;
            } break;
            case DrariVio.Z110A.V1_00.XFoMan.CPSong.SPSongData.TPSongDataStructureDescriptor.EPSongDatatructureDescriptorParamID.SSDPI_StyleReleaseForSongWithSGT:
            {
                *((sbyte*)self + 2) = (sbyte)dwParamValue;
            } break;
        }
    }
    /// <summary>
    /// Pair that sets the static kqv (version) and kqs (release).
    /// </summary>
    internal static void afcf(byte kbyVersion)
    {
        kqv = kbyVersion;
    }
    internal static void afcg(byte kbyRelease)
    {
        kqs = kbyRelease;
    }
    /// <summary>
    /// Reads bytes 3, 4 and 5 of a vocal processor preset. afcj places the preset at offset 3 of
    /// the common parameters, so these are bytes 6 to 8 of that block.
    /// </summary>
    internal static void afch(DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* self, byte* rID, byte* rVersion, byte* rRelease)
    {
        *rID = *((byte*)self + 3);
        *rVersion = *((byte*)self + 4);
        *rRelease = *((byte*)self + 5);
    }
    /// <summary>
    /// The common parameters carry their own ID, version and release in their first three bytes,
    /// directly ahead of the preset at offset 3.
    /// </summary>
    internal static void afci(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* self, byte* rID, byte* rVersion, byte* rRelease)
    {
        *rID = *(byte*)self;
        *rVersion = *((byte*)self + 1);
        *rRelease = *((byte*)self + 2);
    }
    /// <summary>
    /// The preset starts at offset 3; afck is identical.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* afcj(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* self)
    {
        return (DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset*)((byte*)self + 3);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* afck(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* self)
    {
        return (DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset*)((byte*)self + 3);
    }
    /// <summary>
    /// Same 9-byte offset as the Z104 aezk. With afct's offset of 160, the split setting lies 169
    /// bytes into the Z110 performance data.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* afcl(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* self)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.SSplitSetting*)((byte*)self + 9);
    }
    /// <summary>
    /// Reads the bytes at offsets 39684 to 39686 of the Z110 performance data into the three
    /// outputs.
    /// </summary>
    internal static void afcm(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self, byte* rID, byte* rVersion, byte* rRelease)
    {
        *rID = *((byte*)self + 39684);
        *rVersion = *((byte*)self + 39685);
        *rRelease = *((byte*)self + 39686);
    }
    /// <summary>
    /// The Z110 style starts at offset 176, 16 bytes after the common parameters at 160. afco
    /// matches.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.CPStyle* afcn(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.CPStyle*)((byte*)self + 176);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.CPStyle* afco(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.CPStyle*)((byte*)self + 176);
    }
    /// <summary>
    /// Z110 real-time entries are 1664 bytes apart from offset 3068, so byIdx 1 gives 4732. afcq
    /// uses the same formula.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.CPRealT* afcp(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self, byte byIdx)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.CPRealT*)((byte*)self + byIdx * 1664 + 3068);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.CPRealT* afcq(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self, byte byIdx)
    {
        return (DrariVio.Z110A.V1_00.XFoMan.CPRealT*)((byte*)self + byIdx * 1664 + 3068);
    }
    /// <summary>
    /// The Z110 arrangement info starts at offset 20; afcs returns the same address.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* afcr(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo*)((byte*)self + 20);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* afcs(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo*)((byte*)self + 20);
    }
    /// <summary>
    /// Common parameters begin at offset 160; afcu is identical.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* afct(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self)
    { 
        return (DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams*)((byte*)self + 160);
    }
    internal static DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* afcu(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* self)
    {
        return (DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams*)((byte*)self + 160);
    }
    /// <summary>
    /// Zeroes the first three bytes of the drum map and returns the pointer.
    /// </summary>
    internal static SPackedArrangementData.SDrumMap* afcw(SPackedArrangementData.SDrumMap* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[0] = 0;
        bytes[1] = 0;
        bytes[2] = 0;
        return self;
    }
    /// <summary>
    /// Z110 counterpart of aezu: clears two bytes and returns the pointer.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.SInputSetUp* afcx(DrariVio.Z110A.V1_00.SInputSetUp* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[0] = 0;
        bytes[1] = 0;
        return self;
    }
    internal static DrariVio.Z110A.V1_00.SEnsemble* afcy(DrariVio.Z110A.V1_00.SEnsemble* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[0] = 0;
        bytes[1] = unchecked((sbyte)222);
        bytes[2] = 0;
        bytes[3] = -2;
        bytes[4] = 4;
        bytes[5] = 2;
        bytes[6] = 0;
        bytes[7] = 2;
        bytes[8] = 1;
        bytes[9] = 0;
        bytes[10] = 2;
        bytes[11] = 0;
        return self;
    }
    /// <summary>
    /// Same sequence as aezx, with afcv as the first step. Its writes at offsets 0, 1 and 12 to 27
    /// must come after afcv so they take effect.
    /// </summary>
    internal static DrariVio.Z110A.V1_00.TArrInfo* afda(DrariVio.Z110A.V1_00.TArrInfo* self)
    {
        afcv((SPackedArrangementData*)self);
        sbyte* bytes = (sbyte*)self;
        bytes[0] = unchecked((sbyte)255);
        bytes[1] = unchecked((sbyte)255);
        for (int i = 0; i < 8; i++)
        {
            bytes[12 + i] = 8;
            bytes[20 + i] = 1;
        }
        return self;
    }
    internal static DrariVio.Z110A.V1_00.SEffectGroup* afdb(DrariVio.Z110A.V1_00.SEffectGroup* self)
    {
        sbyte* bytes = (sbyte*)self;
        bytes[134] = unchecked((sbyte)255);
        bytes[135] = 0;
        bytes[136] = 0;
        bytes[137] = 0;
        return self;
    }
}
