// Defaults, copies and compares of the Z102A, Z104A and Z110A style, song and performance records
// whose readable twins live elsewhere (Module1.Z104AStyleSongRecords.cs for Z104A, the Module1.Z110A*
// files for Z110A), plus the few records that have no twin.
using System.Runtime.InteropServices;
using Z102 = DrariVio.Z102A.V1_11;
using Z102Fo = DrariVio.Z102A.V1_11.XFoMan;
using Z104 = DrariVio.Z104A.V1_00;
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z110 = DrariVio.Z110A.V1_00;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;

internal partial class Module1
{
    private static unsafe void CopyRecordBytes(byte* target, byte* source, int count)
    {
        for (int i = 0; i < count; i++)
        {
            target[i] = source[i];
        }
    }

    private static unsafe void ClearRecordBytes(byte* target, int count)
    {
        for (int i = 0; i < count; i++)
        {
            target[i] = 0;
        }
    }

    // ---- Z104A, forwarded to the readable names ----

    internal static unsafe Z104Fo.SSwitch* assd(Z104Fo.SSwitch* p) { return SSwitch_Construct(p); }
    internal static unsafe void assf(Z104Fo.SSwitch* p, Z104Fo.SSwitch* q) { SSwitch_Copy(p, q); }
    internal static unsafe Z104Fo.STrackParams* asss(Z104Fo.STrackParams* p) { return STrackParams_Construct(p); }
    internal static unsafe Z104Fo.SUserDB* astj(Z104Fo.SUserDB* p) { return SUserDB_Construct(p); }
    internal static unsafe void asuo(Z104Fo.CPStyle.SPStyleData* p, Z104Fo.CPStyle.SPStyleData* q) { SPStyleData_Copy(p, q); }
    internal static unsafe void asvj(Z104Fo.CPSong.SPSongData* p, Z104Fo.CPSong.SPSongData* q) { SPSongData_Copy(p, q); }
    internal static unsafe void asvv(Z104Fo.SMasterTransposeParams* p, Z104Fo.SMasterTransposeParams* q) { SMasterTransposeParams_Copy(p, q); }
    internal static unsafe void aswh(Z104Fo.CPerfCommonParams* p, Z104Fo.CPerfCommonParams* q) { CPerfCommonParams_Copy(p, q); }
    internal static unsafe Z104Fo.CPerfCommonParams* aswg(Z104Fo.CPerfCommonParams* p) { return CPerfCommonParams_Construct(p); }
    internal static unsafe Z104Fo.CPStyle* asuk(Z104Fo.CPStyle* p) { return CPStyle_Construct(p); }
    internal static unsafe Z104Fo.CPSong* asvf(Z104Fo.CPSong* p) { return CPSong_Construct(p); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asws(Z104.COutLinkArrCmdRT.SPackedArrangementData* p, Z104.COutLinkArrCmdRT.SPackedArrangementData* q) { return SPackedArrangementData_Equals(p, q); }

    // ---- Z104A, written here ----

    /// <summary>
    /// An effect descriptor starts empty: no block, no effect, all parameters 0.
    /// </summary>
    internal static unsafe Z104Fo.SFxDescriptor* asqi(Z104Fo.SFxDescriptor* p)
    {
        ClearRecordBytes((byte*)p, 88);
        return p;
    }

    /// <summary>
    /// Copies the effect (bytes 8..87). The block assignment in bytes 0..7 belongs to the slot and
    /// keeps the destination's value.
    /// </summary>
    internal static unsafe void asqj(Z104Fo.SFxDescriptor* p, Z104Fo.SFxDescriptor* q)
    {
        CopyRecordBytes((byte*)p + 8, (byte*)q + 8, 80);
    }

    /// <summary>
    /// The track fields before the drum families (bytes 0..36) take the same defaults as the
    /// 37-byte track parameters of asjy.
    /// </summary>
    internal static unsafe void asst(Z104Fo.STrackParams* p) { asjy((Z104.STrackParams*)p); }

    internal static unsafe void assu(Z104Fo.STrackParams* p, Z104Fo.STrackParams* q) { CopyRecordBytes((byte*)p, (byte*)q, 240); }

    /// <summary>
    /// Copies the user database data (bytes 0..29); sender, track and header keep their values.
    /// </summary>
    internal static unsafe void astk(Z104Fo.SUserDB* p, Z104Fo.SUserDB* q) { CopyRecordBytes((byte*)p, (byte*)q, 30); }

    internal static unsafe Z104Fo.SScale* aspv(Z104Fo.SScale* p)
    {
        ClearRecordBytes((byte*)p, 14);
        return p;
    }

    internal static unsafe Z104Fo.CPRealT* asho(Z104Fo.CPRealT* p)
    {
        *(sbyte*)p = 3;
        *((sbyte*)p + 1) = 0;
        *((sbyte*)p + 2) = 0;
        ashr((Z104Fo.CPRealT.SPRealTData*)((byte*)p + 4));
        return p;
    }

    /// <summary>
    /// Song record: general parameters at 0, scale at 12, sixteen tracks from 28, two user
    /// databases at 3868 and 3912, ten effect descriptors from 3960.
    /// </summary>
    internal static unsafe Z104Fo.CPSong.SPSongData* asvi(Z104Fo.CPSong.SPSongData* p)
    {
        byte* b = (byte*)p;
        asok((Z104Fo.SGenParams*)b);
        aspv((Z104Fo.SScale*)(b + 12));
        for (int i = 0; i < 16; i++)
        {
            asss((Z104Fo.STrackParams*)(b + 28 + i * 240));
        }
        astj((Z104Fo.SUserDB*)(b + 3868));
        astj((Z104Fo.SUserDB*)(b + 3912));
        for (int i = 0; i < 10; i++)
        {
            asqi((Z104Fo.SFxDescriptor*)(b + 3960 + i * 88));
        }
        return p;
    }

    /// <summary>
    /// The packed arrangement's default builds its fifteen drum maps (3 bytes each from 28); the
    /// callers write the other fields.
    /// </summary>
    internal static unsafe Z104.COutLinkArrCmdRT.SPackedArrangementData* aeyo(Z104.COutLinkArrCmdRT.SPackedArrangementData* p)
    {
        for (int i = 0; i < 15; i++)
        {
            InitZ104DrumMap((Z104.COutLinkArrCmdRT.SPackedArrangementData.SDrumMap*)((byte*)p + 28 + i * 3));
        }
        return p;
    }

    /// <summary>
    /// Copies the 73 bytes SPackedArrangementData_Equals compares.
    /// </summary>
    internal static unsafe void aeyq(Z104.COutLinkArrCmdRT.SPackedArrangementData* p, Z104.COutLinkArrCmdRT.SPackedArrangementData* q)
    {
        if (p != q)
        {
            CopyRecordBytes((byte*)p, (byte*)q, 73);
        }
    }

    /// <summary>
    /// Copy of a middle-layout single-touch setting addressed by 32-bit values, as the storage
    /// keeps them.
    /// </summary>
    internal static unsafe void ashs(int pThis, int rktPRealTData)
    {
        ashs((Z104Fo.CPRealT.SPRealTData*)pThis, (Z104Fo.CPRealT.SPRealTData*)rktPRealTData);
    }

    // ---- Z102A ----

    internal static unsafe Z102.COutLinkArrCmdRT.SPackedArrangementData* aewn(Z102.COutLinkArrCmdRT.SPackedArrangementData* p)
    {
        for (int i = 0; i < 15; i++)
        {
            byte* map = (byte*)p + 28 + i * 3;
            map[0] = 0;
            map[1] = 0;
            map[2] = 0;
        }
        return p;
    }

    internal static unsafe void ayxr(Z102.SXTrkParams* p) { aslg((Z104.SXTrkParams*)p); }

    internal static unsafe Z102.SPad* ayxs(Z102.SPad* p)
    {
        ayxt(p);
        return p;
    }

    internal static unsafe void ayxt(Z102.SPad* p) { asix((Z104.SPad*)p); }

    internal static unsafe Z102.STrackParams* ayxn(Z102.STrackParams* p)
    {
        asjy((Z104.STrackParams*)p);
        return p;
    }

    /// <summary>
    /// The oldest layout's single-touch setting has the middle layout's shape (both 1568 bytes).
    /// </summary>
    internal static unsafe void ayxg(Z102Fo.CPRealT.SPRealTData* p, Z102Fo.CPRealT.SPRealTData* q)
    {
        ashs((Z104Fo.CPRealT.SPRealTData*)p, (Z104Fo.CPRealT.SPRealTData*)q);
    }

    // ---- Z110A, forwarded to the readable names ----

    internal static unsafe void atdc(Z110.CInsertFX* p, Z110.CInsertFX* q) { AssignInsertFX(p, q); }
    internal static unsafe void atqq(Z110.CInsertFX* p, Z110.CInsertFX* q) { AssignInsertFX(p, q); }
    internal static unsafe void atqu(Z110.CMasterFX* p, Z110.CMasterFX* q) { AssignMasterFX(p, q); }
    internal static unsafe void atgb(Z110.CMasterFX* p, Z110.CMasterFX* q) { AssignMasterFX(p, q); }
    internal static unsafe Z110.CMasterFX* atfz(avh* v, Z110.CMasterFX* dst, Z110.CMasterFX* first, Z110.CMasterFX* last) { return MasterFXConstructRange(dst, first, last); }
    internal static unsafe Z110.CMasterFX* atgj(avh* v, Z110.CMasterFX* dst, Z110.CMasterFX* first, Z110.CMasterFX* last) { return MasterFXConstructRange(dst, first, last); }
    internal static unsafe void atsp(Z110Fo.SPad* p, Z110Fo.SPad* q) { AssignPad(p, q); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atsq(Z110Fo.SPad* p, Z110Fo.SPad* q) { return PadEquals(p, q); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atrv(Z110Fo.SFxDescriptor* p, Z110Fo.SFxDescriptor* q) { return MasterFxDescriptorEquals(p, q); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atqc(Z110Fo.SDKFamiliesParams* p, Z110Fo.SDKFamiliesParams* q) { return DKFamiliesParamsEquals(p, q); }

    internal static unsafe void apmk(CSerializableTriplet* p, CSerializableTriplet* q) { SerializableTriplet_Assign(p, q); }

    internal static unsafe void apmk(CSerializableTriplet* p, uint q) { SerializableTriplet_Assign(p, (CSerializableTriplet*)q); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool apmj(CSerializableTriplet* p, CSerializableTriplet* q) { return SerializableTriplet_Equals(p, q); }

    internal static unsafe void atfo(avh* p, avh* q) { MasterFXVectorAssign(p, q); }
    internal static unsafe void atcr(avg* p, avg* q) { InsertFxVectorAssign(p, q); }
    internal static unsafe void atgu(Z110Fo.CPRealT.SPRealTData* p, Z110Fo.CPRealT.SPRealTData* q) { RealTimeDataAssign(p, q); }

    /// <summary>
    /// Copy of a newest-layout single-touch setting addressed by 32-bit values.
    /// </summary>
    internal static unsafe void atgu(int p, int q) { RealTimeDataAssign((Z110Fo.CPRealT.SPRealTData*)p, (Z110Fo.CPRealT.SPRealTData*)q); }

    // ---- Z110A, written here ----

    internal static unsafe void atru(Z110Fo.SFxDescriptor* p, Z110Fo.SFxDescriptor* q)
    {
        CopyRecordBytes((byte*)p + 8, (byte*)q + 8, 80);
    }

    /// <summary>
    /// Loads a descriptor from a master effect: the reverse of the master effect built from a
    /// descriptor (type byte, packed type, parameters, bytes 72 and 73).
    /// </summary>
    internal static unsafe void atsa(Z110Fo.SFxDescriptor* p, Z110.CMasterFX* fx)
    {
        byte* target = (byte*)p;
        byte* source = (byte*)fx;
        target[8] = source[4];
        target[20] = source[72];
        target[21] = source[73];
        *(short*)(target + 22) = *(short*)(source + 6);
        CopyRecordBytes(target + 24, source + 8, 64);
    }

    /// <summary>
    /// Copies the track data (4..243); the structure descriptor in bytes 0..3 stays.
    /// </summary>
    internal static unsafe void atbx(Z110Fo.STrackParams* p, Z110Fo.STrackParams* q) { CopyRecordBytes((byte*)p + 4, (byte*)q + 4, 240); }

    internal static unsafe void atth(Z110Fo.SUserDB* p, Z110Fo.SUserDB* q) { CopyRecordBytes((byte*)p, (byte*)q, 30); }

    /// <summary>
    /// Copies the 75 packed arrangement bytes that atbd compares.
    /// </summary>
    internal static unsafe void atbc(Z110.COutLinkArrCmdRT.SPackedArrangementData* p, Z110.COutLinkArrCmdRT.SPackedArrangementData* q)
    {
        if (p != q)
        {
            CopyRecordBytes((byte*)p, (byte*)q, 75);
        }
    }

    /// <summary>
    /// Style copy in the layout StyleDataStream reads: master transpose at 4, six descriptors from
    /// 12, four pads from 540, eight tracks from 608, user database at 2688, the master effect list
    /// at 2732, eight insert effect lists from 2748 and the version byte at 2876.
    /// </summary>
    internal static unsafe void atef(Z110Fo.CPStyle.SPStyleData* p, Z110Fo.CPStyle.SPStyleData* q)
    {
        byte* d = (byte*)p;
        byte* s = (byte*)q;
        AssignMasterTransposeParams((Z110Fo.SMasterTransposeParams*)(d + 4), (Z110Fo.SMasterTransposeParams*)(s + 4));
        for (int i = 0; i < 6; i++)
        {
            atru((Z110Fo.SFxDescriptor*)(d + 12 + i * 88), (Z110Fo.SFxDescriptor*)(s + 12 + i * 88));
        }
        for (int i = 0; i < 4; i++)
        {
            AssignPad((Z110Fo.SPad*)(d + 540 + i * 17), (Z110Fo.SPad*)(s + 540 + i * 17));
        }
        for (int i = 0; i < 8; i++)
        {
            atbx((Z110Fo.STrackParams*)(d + 608 + i * 260), (Z110Fo.STrackParams*)(s + 608 + i * 260));
        }
        atth((Z110Fo.SUserDB*)(d + 2688), (Z110Fo.SUserDB*)(s + 2688));
        MasterFXVectorAssign((avh*)(d + 2732), (avh*)(s + 2732));
        for (int i = 0; i < 8; i++)
        {
            InsertFxVectorAssign((avg*)(d + 2748 + i * 16), (avg*)(s + 2748 + i * 16));
        }
        d[2876] = s[2876];
    }

    private static unsafe void InitEffectVector(byte* vector)
    {
        *(int*)(vector + 4) = 0;
        *(int*)(vector + 8) = 0;
        *(int*)(vector + 12) = 0;
    }

    private static unsafe void InitZ110Track(byte* track)
    {
        atbs((Z110Fo.STrackParams.TTrackStructureDescriptor*)track);
        atkm((Z110.STrackParams*)(track + 4));
        for (int i = 0; i < 8; i++)
        {
            atbq((Z110Fo.SDKFamiliesParams*)(track + 68 + i * 22));
        }
    }

    /// <summary>
    /// Style defaults in the layout atef copies; the effect lists start empty and the version is
    /// the current one.
    /// </summary>
    internal static unsafe void atec(Z110Fo.CPStyle.SPStyleData* p)
    {
        byte* b = (byte*)p;
        InitMasterTransposeParams((Z110Fo.SMasterTransposeParams*)(b + 4));
        ClearRecordBytes(b + 12, 6 * 88);
        for (int i = 0; i < 4; i++)
        {
            InitPad((Z110Fo.SPad*)(b + 540 + i * 17));
        }
        for (int i = 0; i < 8; i++)
        {
            InitZ110Track(b + 608 + i * 260);
        }
        attg((Z110Fo.SUserDB*)(b + 2688));
        InitEffectVector(b + 2732);
        for (int i = 0; i < 8; i++)
        {
            InitEffectVector(b + 2748 + i * 16);
        }
        StyleDataSetCurrentVersion(p);
    }

    /// <summary>
    /// Real-time defaults in the layout RealTimeDataAssign copies.
    /// </summary>
    internal static unsafe Z110Fo.CPRealT.SPRealTData* atgt(Z110Fo.CPRealT.SPRealTData* p)
    {
        byte* b = (byte*)p;
        atya((Z110Fo.SGeneralInfo*)b);
        atyn((Z110Fo.SGenParams*)(b + 48));
        atzb((Z110Fo.SInputSetUp*)(b + 60));
        atzo((Z110Fo.SEnsemble*)(b + 65));
        ClearRecordBytes(b + 80, 14);
        ClearRecordBytes(b + 96, 4 * 88);
        auao((Z110Fo.SArrgParams*)(b + 448));
        for (int i = 0; i < 4; i++)
        {
            InitPad((Z110Fo.SPad*)(b + 456 + i * 17));
            aubd((Z110Fo.SSwitch*)(b + 524 + i * 8));
            InitZ110Track(b + 556 + i * 260);
        }
        attg((Z110Fo.SUserDB*)(b + 1596));
        InitEffectVector(b + 1640);
        RealTimeDataSetDefaultFlag(p);
        return p;
    }

    /// <summary>
    /// Rebuilds the eight drum-family blocks (68 + 22 * k) of uCount tracks with their defaults.
    /// uFirstSysTrack is the system track number of the first block.
    /// </summary>
    internal static unsafe void atuc(Z110Fo.STrackParams* tracks, uint uFirstSysTrack, uint uCount)
    {
        for (uint t = 0u; t < uCount; t++)
        {
            byte* track = (byte*)tracks + t * 260u;
            for (int f = 0; f < 8; f++)
            {
                atbr((Z110Fo.SDKFamiliesParams*)(track + 68 + f * 22));
            }
        }
    }

    /// <summary>
    /// Folds each track's send amounts into its drum-family sends (ScaleDrumFamilySends).
    /// </summary>
    internal static unsafe void atud(Z110Fo.STrackParams* tracks, uint uFirstSysTrack, uint uCount)
    {
        for (uint t = 0u; t < uCount; t++)
        {
            ScaleDrumFamilySends((Z110Fo.STrackParams*)((byte*)tracks + t * 260u));
        }
    }

    private static unsafe void BuildMasterFXList(byte* vector, byte* descriptors, int count)
    {
        MasterFXVectorClear((avh*)vector);
        byte* fx = stackalloc byte[76];
        for (int i = 0; i < count; i++)
        {
            byte* descriptor = descriptors + i * 88;
            ClearRecordBytes(fx, 76);
            fx[4] = descriptor[8];
            fx[72] = descriptor[20];
            fx[73] = descriptor[21];
            *(short*)(fx + 6) = *(short*)(descriptor + 22);
            CopyRecordBytes(fx + 8, descriptor + 24, 64);
            MasterFXVectorPushBack((avh*)vector, (Z110.CMasterFX*)fx);
        }
    }

    /// <summary>
    /// An upgraded real-time record builds its master effect list from its four descriptors.
    /// </summary>
    internal static unsafe void athd(Z110Fo.CPRealT.SPRealTData* p)
    {
        BuildMasterFXList((byte*)p + 1640, (byte*)p + 96, 4);
    }

    internal static unsafe void ater(Z110Fo.CPStyle.SPStyleData* p)
    {
        MasterFXVectorClear((avh*)((byte*)p + 2732));
    }

    internal static unsafe void ateo(Z110Fo.CPStyle.SPStyleData* p)
    {
        for (int i = 0; i < 8; i++)
        {
            InsertFxVectorClear((avg*)((byte*)p + 2748 + i * 16));
        }
    }

    /// <summary>
    /// Builds the style's master effect list from its first kbyNumMasterFX descriptors. The
    /// insert counts give the size of the insert lists, which an old style leaves empty.
    /// </summary>
    internal static unsafe void atvi(Z110Fo.CPStyle.SPStyleData* p, Z110Fo.SFxDescriptor* descriptors, int kbyNumMasterFX, int kbyNumInsertFXPerTrack, int kbyNumTracks)
    {
        BuildMasterFXList((byte*)p + 2732, (byte*)descriptors, kbyNumMasterFX);
    }

    internal static unsafe void atez(Z110Fo.CPStyle.SPStyleData* p) { StyleDataLinkInsertFX(p); }

    internal static unsafe Z110Fo.TXFoArrInfo* afbe(Z110Fo.TXFoArrInfo* p)
    {
        for (int i = 0; i < 15; i++)
        {
            atbb((Z110.COutLinkArrCmdRT.SPackedArrangementData.SDrumMap*)((byte*)p + 30 + i * 3));
        }
        afbf((CSerializableTriplet*)((byte*)p + 76));
        return p;
    }

    internal static unsafe SPackedArrangementData* afcv(SPackedArrangementData* p)
    {
        for (int i = 0; i < 15; i++)
        {
            afcw((SPackedArrangementData.SDrumMap*)((byte*)p + 28 + i * 3));
        }
        return p;
    }

    /// <summary>
    /// An unset triplet: the first byte 255 (see Triplet_IsValid), empty strings at 4 and 28 and
    /// an empty byte vector at 52.
    /// </summary>
    internal static unsafe CSerializableTriplet* afbf(CSerializableTriplet* p)
    {
        byte* b = (byte*)p;
        b[0] = 255;
        b[1] = 255;
        b[2] = 255;
        b[3] = 255;
        ConstructString((std.cl*)(b + 4));
        ConstructString((std.cl*)(b + 28));
        *(int*)(b + 52) = 0;
        *(int*)(b + 56) = 0;
        *(int*)(b + 60) = 0;
        return p;
    }

    /// <summary>
    /// True when the resource's chunk list (3-byte entries, begin at 8, end at 12) has an entry
    /// with the chunk id.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atnn(Z110.COldPerformancesChunkReader.TResourceInfo* info, byte byChunkID)
    {
        byte* entry = (byte*)*(int*)((byte*)info + 8);
        byte* end = (byte*)*(int*)((byte*)info + 12);
        for (; entry != null && entry < end; entry += 3)
        {
            if (entry[0] == byChunkID)
            {
                return true;
            }
        }
        return false;
    }
}
