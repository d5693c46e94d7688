partial class Module1
{
    /// <summary>
    /// Sets up a fresh arrangement-info block and returns the same pointer, so a call can also
    /// serve as an expression. Bytes 0 to 2 get 4, 0 and 1. Then aeyo fills the packed-data section
    /// that starts at byte 3. Only after that are bytes 3 and 4 set to 255. The order matters: if
    /// these writes came before aeyo, aeyo would overwrite them.
    /// </summary>
    unsafe internal static DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* aswt(DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* a)
    {
        {
            *((sbyte*)(a) + 0) = 4;
            *((sbyte*)(a) + 1) = 0;
            *((sbyte*)(a) + 2) = 1;
            aeyo((DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)((byte*)(a) + 3));
            *((sbyte*)(a) + 3) = unchecked((sbyte)(255));
            *((sbyte*)(a) + 4) = unchecked((sbyte)(255));
            // The cursor starts at byte 23, and each pass writes two bytes that are 8 apart. After
            // 8 passes, bytes 15 to 22 all hold 8 and bytes 23 to 30 all hold 1.
            sbyte* rktXFoSlicerMidiMapping = (sbyte*)(a) + 23;
            uint asza = 8u;
            do
            {
                *(rktXFoSlicerMidiMapping - 8) = 8;
                *rktXFoSlicerMidiMapping = 1;
                rktXFoSlicerMidiMapping = rktXFoSlicerMidiMapping + 1;
                asza = unchecked(asza - 1u);
            } while (asza > 0u);
        }
        return a;
    }
    /// <summary>
    /// Hands both packed-data sections, each at byte offset 3, to aeyq. Bytes 0 to 2 of the two
    /// blocks are never passed.
    /// </summary>
    unsafe internal static void aswu(DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* a, DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* rktXFoArrInfo)
    {
        aeyq((DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)((byte*)(a) + 3), (DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)((byte*)(rktXFoArrInfo) + 3));
    }
    /// <summary>
    /// Leaves the equality test to asws, passing only the sections from byte 3 onward. Bytes 0 to 2
    /// take no part in the result.
    /// </summary>
    unsafe internal static bool aswv(DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* a, DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* rktXFoArrInfo)
    {
        return asws((DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)((byte*)(a) + 3), (DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)((byte*)(rktXFoArrInfo) + 3));
    }
    unsafe internal static bool aswx(DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo* a, CDMStream* roDMStream)
    {
        return false;
    }
    /// <summary>
    /// Returns the low byte of the int at offset 2380, but only when bySlot is 1; every other slot
    /// gives 0. The track readers below add this same byte to the record index of group 1.
    /// </summary>
    unsafe internal static byte asxg(DrariVio.Z104A.V1_00.CPrfBase* a, byte bySlot)
    {
        int iSlot = bySlot == 1 ? *(int*)((byte*)(a) + 2380) : 0;
        return unchecked((byte)(iSlot));
    }
    /// <summary>
    /// Both bounds are inclusive. A lower bound of 0 skips the lower test, which changes nothing,
    /// since an unsigned track is never below 0. For example, track 5 is inside 0..10, but it is
    /// outside 6..10.
    /// </summary>
    internal static bool IsTrackIn(ushort wTrack, uint uLowerBound, uint uUpperBound)
    {
        return uLowerBound == 0u ? wTrack <= uUpperBound : wTrack <= uUpperBound && wTrack >= uLowerBound;
    }
    unsafe internal static void asxh(DrariVio.Z104A.V1_00.CPrfBase* a, byte byCurrentTrack, void* hRTSender) { ; }
    unsafe internal static void asxi(DrariVio.Z104A.V1_00.CPrfBase* a, byte byCurrentTrack, void* hRTSender) { ; }
    /// <summary>
    /// Sorts a system track number into a group from 0 to 5, or returns -1 for 44 and above. Adding
    /// 65532, 65524 or 65508 in unchecked ushort arithmetic is the same as subtracting 4, 12 or 28
    /// modulo 65536. Smaller values that would wrap have already been caught by the earlier tests.
    /// The groups are: 0..3 gives 1, 4..11 gives 0, 12..19 gives 2, 20..27 gives 3, 28..35 gives 4,
    /// and 36..43 gives 5. For example, 30 fails the tests for 4..11 and 12..27, then gives
    /// 30-28=2, which is 7 or less, so the group is 4.
    /// </summary>
    unsafe internal static int asxj(DrariVio.Z104A.V1_00.CPrfBase* a, ushort wSysTrk)
    {
        return (int)wSysTrk <= 3 ? 1 : (int)(unchecked((ushort)(wSysTrk + 65532))) <= 7 ? 0 : (int)(unchecked((ushort)(wSysTrk + 65524))) <= 15 ? (int)(unchecked((ushort)(wSysTrk + 65524))) <= 7 ? 2 : 3 : (int)(unchecked((ushort)(wSysTrk + 65508))) <= 15 ? (int)(unchecked((ushort)(wSysTrk + 65508))) <= 7 ? 4 : 5 : -1;
    }
    /// <summary>
    /// Reads one 16-bit word from a table of records. Each record is 18 words (36 bytes), and the
    /// table starts at offset 2384. On success it returns 1 and stores the word in *pwData. For a
    /// track outside every group it returns -1 and leaves *pwData untouched.
    /// </summary>
    unsafe internal static int asxk(DrariVio.Z104A.V1_00.CPrfBase* a, byte byPos, ushort* pwData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pwData = *((ushort*)((byte*)(a) + 2384) + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 18 + byPos);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asxl(DrariVio.Z104A.V1_00.CPrfBase* a, byte byFootageIdx, ushort* pkwData, CRTRouterApi.STrackConfig* rtTrackConfig, byte byTrack)
    {
        return -1;
    }
    unsafe internal static int asxm(DrariVio.Z104A.V1_00.CPrfBase* a, byte byParam, byte* pkbyData, CRTRouterApi.STrackConfig* rtTrackConfig, byte byTrack)
    {
        return -1;
    }
    unsafe internal static bool asxn(DrariVio.Z104A.V1_00.CPrfBase* a, byte bySysTrack, byte byIndex, byte byValue)
    {
        return false;
    }
    unsafe internal static void asxo(DrariVio.Z104A.V1_00.CPrfBase* a, byte bySysTrack, byte byIndex, byte byValue) { ; }
    unsafe internal static int asxp(DrariVio.Z104A.V1_00.CUserDB* a, byte byNRPN, byte* rbyFootage)
    {
        return 0;
    }
    unsafe internal static int asxq(DrariVio.Z104A.V1_00.CUserDB* a, byte byNRPN, byte* rbyNoise)
    {
        return 0;
    }
    unsafe internal static int asxr(DrariVio.Z104A.V1_00.CUserDB* a, byte byIdx, byte* rbyNRPN_99, byte* rbyNRPN_98, byte* rbyVal)
    {
        return 0;
    }
    unsafe internal static int asxs(DrariVio.Z104A.V1_00.CUserDB* a, byte byIdx, byte* rbyNRPN_99, byte* rbyNRPN_98, byte* rbyVal)
    {
        return 0;
    }
    /// <summary>
    /// Returns 1 after copying byte 23 of the track's 36-byte record into *pbyData, or returns -1
    /// without writing. The constant 2407 is 2384 plus 23. So this and the other single-byte
    /// readers take columns 18 to 25 of the same records that asxk reads as words.
    /// </summary>
    unsafe internal static int asxt(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2407 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asxu(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        asxj(a, byTrack);
        return -1;
    }
    /// <summary>
    /// Same pattern as asxt, but it reads byte 22 of the record (2406 is 2384 plus 22).
    /// </summary>
    unsafe internal static int asxv(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2406 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asxw(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        return -1;
    }
    /// <summary>
    /// Reads byte 18 of the track's record, which is the first of the columns read one byte at a
    /// time. It returns 1 if the track maps to a group and -1 otherwise.
    /// </summary>
    unsafe internal static int asxx(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2402 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asxy(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        asxj(a, byTrack);
        return -1;
    }
    /// <summary>
    /// Reads byte 20 of the track's record (2404 is 2384 plus 20), with the same rules for the
    /// return value and for the output.
    /// </summary>
    unsafe internal static int asxz(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2404 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asya(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        asxj(a, byTrack);
        return -1;
    }
    /// <summary>
    /// Reads byte 19 of the track's record (2403 is 2384 plus 19).
    /// </summary>
    unsafe internal static int asyb(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2403 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asyc(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        asxj(a, byTrack);
        return -1;
    }
    /// <summary>
    /// Reads byte 21 of the track's record (2405 is 2384 plus 21).
    /// </summary>
    unsafe internal static int asyd(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2405 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asye(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        asxj(a, byTrack);
        return -1;
    }
    /// <summary>
    /// Reads byte 25 of the track's record (2409 is 2384 plus 25). This is the last of the byte
    /// columns.
    /// </summary>
    unsafe internal static int asyf(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2409 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asyg(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        asxj(a, byTrack);
        return -1;
    }
    /// <summary>
    /// Reads byte 24 of the track's record (2408 is 2384 plus 24).
    /// </summary>
    unsafe internal static int asyh(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pbyData, byte byTrack)
    {
        int y;
        int b = unchecked((int)(-1));
        y = asxj(a, byTrack);
        if (y != -1)
        {
            *pbyData = *((byte*)(a) + 2408 + (y * 4 + (byte)(y == 1 ? *(int*)((byte*)(a) + 2380) : 0)) * 36);
            b = 1;
        }
        return b;
    }
    unsafe internal static int asyi(DrariVio.Z104A.V1_00.CPrfBase* a, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig)
    {
        asxj(a, byTrack);
        return -1;
    }
    unsafe internal static int asyu(DrariVio.Z104A.V1_00.TRetrieve* rtInfo, CDMStream* roDMStream)
    {
        return -1;
    }
    /// <summary>
    /// Copies source bytes 0, 2, 3, 5 and 6 into style bytes 11, 59, 60, 62 and 63. Style bytes 58
    /// and 61 are cleared. Source bytes 1 and 4 are never read.
    /// </summary>
    unsafe internal static void asyv(DrariVio.Z104A.V1_00.SXArrInfo* rkoXArrInfo, DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData* rtStyle)
    {
        {
            *(unchecked((byte*)(rtStyle) + 11)) = *(unchecked((byte*)(rkoXArrInfo)));
            *(unchecked((sbyte*)(rtStyle) + 58)) = 0;
            *(unchecked((byte*)(rtStyle) + 59)) = *(unchecked((byte*)(rkoXArrInfo) + 2));
            *(unchecked((byte*)(rtStyle) + 60)) = *(unchecked((byte*)(rkoXArrInfo) + 3));
            *(unchecked((sbyte*)(rtStyle) + 61)) = 0;
            *(unchecked((byte*)(rtStyle) + 62)) = *(unchecked((byte*)(rkoXArrInfo) + 5));
            *(unchecked((byte*)(rtStyle) + 63)) = *(unchecked((byte*)(rkoXArrInfo) + 6));
        }
    }
    unsafe internal static int asyw(CChunk* roSrcChunk, DrariVio.Z104A.V1_00.CPerformance* oDst)
    {
        return 1;
    }
    /// <summary>
    /// Sets bytes 3 to 5 to 27, 0 and 0, and bytes 0 to 2 to 1, 0 and 0, then returns the same
    /// pointer.
    /// </summary>
    unsafe internal static DrariVio.Z104A.V1_00.XFoMan.SVocalProcessorPreset* aszq(DrariVio.Z104A.V1_00.XFoMan.SVocalProcessorPreset* a)
    {
        {
            *((sbyte*)(a) + 3) = 27;
            *((sbyte*)(a) + 4) = 0;
            *((sbyte*)(a) + 5) = 0;
            *((sbyte*)(a) + 0) = 1;
            *((sbyte*)(a) + 1) = 0;
            *((sbyte*)(a) + 2) = 0;
        }
        return a;
    }
    /// <summary>
    /// Copies only bytes 0 to 2. Bytes 3 to 5 of the destination keep the values set by aszq.
    /// </summary>
    unsafe internal static void aszr(DrariVio.Z104A.V1_00.XFoMan.SVocalProcessorPreset* a, DrariVio.Z104A.V1_00.XFoMan.SVocalProcessorPreset* rktVocalProcessorPreset)
    {
        {
            *(unchecked((byte*)(a))) = *(unchecked((byte*)(rktVocalProcessorPreset)));
            *(unchecked((byte*)(a) + 1)) = *(unchecked((byte*)(rktVocalProcessorPreset) + 1));
            *(unchecked((byte*)(a) + 2)) = *(unchecked((byte*)(rktVocalProcessorPreset) + 2));
        }
    }
    /// <summary>
    /// Sets bytes 2 to 4 to 26, 0 and 0, and bytes 0 and 1 to 1 and 60, then returns the same
    /// pointer.
    /// </summary>
    unsafe internal static DrariVio.Z104A.V1_00.XFoMan.SSplitSetting* atac(DrariVio.Z104A.V1_00.XFoMan.SSplitSetting* a)
    {
        {
            *((sbyte*)(a) + 2) = 26;
            *((sbyte*)(a) + 3) = 0;
            *((sbyte*)(a) + 4) = 0;
            *((sbyte*)(a) + 0) = 1;
            *((sbyte*)(a) + 1) = 60;
        }
        return a;
    }
    /// <summary>
    /// Copies only bytes 0 and 1. Bytes 2 to 4 of the destination are left unchanged.
    /// </summary>
    unsafe internal static void atad(DrariVio.Z104A.V1_00.XFoMan.SSplitSetting* a, DrariVio.Z104A.V1_00.XFoMan.SSplitSetting* rktSplitSetting)
    {
        {
            *(unchecked((byte*)(a))) = *(unchecked((byte*)(rktSplitSetting)));
            *(unchecked((byte*)(a) + 1)) = *(unchecked((byte*)(rktSplitSetting) + 1));
        }
    }
    /// <summary>
    /// Sets all three bytes to zero and returns the same pointer.
    /// </summary>
    unsafe internal static DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData.SDrumMap* atbb(DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData.SDrumMap* a)
    {
        {
            *((sbyte*)(a) + 0) = 0;
            *((sbyte*)(a) + 1) = 0;
            *((sbyte*)(a) + 2) = 0;
        }
        return a;
    }
    /// <summary>
    /// Compares bytes 0 to 2, then the 16-bit value at 4, then bytes 6 to 74. Byte 3 is never
    /// compared. Each loop condition checks b first, so the work stops at the first byte that
    /// differs.
    /// </summary>
    unsafe internal static bool atbd(DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData* a, DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData* rktPackedArrangementData)
    {
        byte* p = (byte*)(a);
        byte* q = (byte*)(rktPackedArrangementData);
        bool b = p[0] == q[0] && p[1] == q[1] && p[2] == q[2] && *(ushort*)(p + 4) == *(ushort*)(q + 4);
        for (uint i0 = 6u; b && i0 < 14u; i0++)
        {
            b = p[i0] == q[i0];
        }
        for (uint i1 = 0u; b && i1 < 8u; i1++)
        {
            b = p[14u + i1] == q[14u + i1];
        }
        for (uint i2 = 0u; b && i2 < 8u; i2++)
        {
            b = p[22u + i2] == q[22u + i2];
        }
        // The last part is 15 groups of 3 bytes, at offsets 30 to 74. Each group matches only if
        // all three of its bytes do.
        for (uint i3 = 0u; b && i3 < 15u; i3++)
        {
            uint uOffset = 30u + i3 * 3u;
            b = p[uOffset] == q[uOffset] && p[uOffset + 1u] == q[uOffset + 1u] && p[uOffset + 2u] == q[uOffset + 2u];
        }
        return b;
    }
    /// <summary>
    /// atbc handles the packed-arrangement part at the start of the block. apmk then handles the
    /// triplet at byte 76, which lies beyond the bytes that atbd compares.
    /// </summary>
    unsafe internal static void atbe(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* a, DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* rktXFoArrInfo)
    {
        atbc( (DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)a, (DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)rktXFoArrInfo );
        apmk((CSerializableTriplet*)((byte*)(a) + 76), (CSerializableTriplet*)((byte*)(rktXFoArrInfo) + 76));
    }
    unsafe internal static bool atbf(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* a, DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* rktXFoArrInfo)
    {
        // The blocks are equal only if the packed part matches under atbd and the triplets at 76
        // match under apmj. Because && stops early, apmj is not called once atbd reports a
        // difference.
        return atbd( (DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)a, (DrariVio.Z110A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)rktXFoArrInfo ) && apmj((CSerializableTriplet*)((byte*)(a) + 76), (CSerializableTriplet*)((byte*)(rktXFoArrInfo) + 76)) ? (bool)(1 != 0) : (bool)(0 != 0);
    }
    unsafe internal static bool atbh(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo* a, CDMStream* roDMStream)
    {
        return false;
    }
    /// <summary>
    /// Runs the reset in atbr, then returns the same pointer.
    /// </summary>
    unsafe internal static DrariVio.Z110A.V1_00.XFoMan.SDKFamiliesParams* atbq(DrariVio.Z110A.V1_00.XFoMan.SDKFamiliesParams* a)
    {
        {
            atbr(a);
        }
        return a;
    }
    /// <summary>
    /// Writes defaults to all 22 bytes of a family block. This 22-byte size is the stride that atby
    /// and atch use. Bytes 17 to 19 take the ktz value, which atch later clears under a condition.
    /// </summary>
    unsafe internal static void atbr(DrariVio.Z110A.V1_00.XFoMan.SDKFamiliesParams* a)
    {
        {
            *((sbyte*)(a) + 0) = 127;
            *((sbyte*)(a) + 1) = 0;
            *((sbyte*)(a) + 2) = 64;
            *((sbyte*)(a) + 3) = 64;
            *((sbyte*)(a) + 4) = 64;
            *((sbyte*)(a) + 5) = 64;
            *((sbyte*)(a) + 6) = 64;
            *((sbyte*)(a) + 7) = 64;
            *((sbyte*)(a) + 8) = 64;
            *((sbyte*)(a) + 9) = 64;
            *((sbyte*)(a) + 10) = 0;
            *((sbyte*)(a) + 11) = 64;
            *((sbyte*)(a) + 12) = 64;
            *((sbyte*)(a) + 13) = 0;
            *((sbyte*)(a) + 14) = 0;
            *((sbyte*)(a) + 15) = 0;
            *((sbyte*)(a) + 16) = 90;
            *((byte*)(a) + 17) = ktz;
            *((byte*)(a) + 18) = ktz;
            *((byte*)(a) + 19) = ktz;
            *((sbyte*)(a) + 20) = 64;
            *((sbyte*)(a) + 21) = 64;
        }
    }
    /// <summary>
    /// Sets byte 0 to 255 and returns the same pointer.
    /// </summary>
    unsafe internal static DrariVio.Z110A.V1_00.XFoMan.STrackParams.TTrackStructureDescriptor* atbs(DrariVio.Z110A.V1_00.XFoMan.STrackParams.TTrackStructureDescriptor* a)
    {
        {
            *((sbyte*)(a) + 0) = unchecked((sbyte)(255));
        }
        return a;
    }
    /// <summary>
    /// The header compares the ints at 52, 56, 60 and 64. There are eight 22-byte family blocks
    /// from offset 68 to 243, each checked with atqc. Once one family differs, &amp;&amp; skips
    /// atqc for the ones that follow.
    /// </summary>
    unsafe internal static bool atby(DrariVio.Z110A.V1_00.XFoMan.STrackParams* a, DrariVio.Z110A.V1_00.XFoMan.STrackParams* rktTrackParams)
    {
        byte* p = (byte*)(a);
        byte* q = (byte*)(rktTrackParams);
        bool bHeader = *(int*)(p + 52) == *(int*)(q + 52) && *(int*)(p + 56) == *(int*)(q + 56) && *(int*)(p + 60) == *(int*)(q + 60) && *(int*)(p + 64) == *(int*)(q + 64);
        bool bFamilies = true;
        for (uint i1 = 0u; i1 < 8u; i1++)
        {
            bFamilies = bFamilies && atqc( (DrariVio.Z110A.V1_00.XFoMan.SDKFamiliesParams*)(p + 68 + 22 * (int)i1), (DrariVio.Z110A.V1_00.XFoMan.SDKFamiliesParams*)(q + 68 + 22 * (int)i1) );
        }
        // Also requires equal ints at 4, 12 and 36 and equal bytes 8 to 11. The loops then cover
        // bytes 16 to 35 and 40 to 49. Bytes 0 to 3, 50 and 51 never take part in the comparison.
        bool b = bHeader && bFamilies && *(int*)(p + 4) == *(int*)(q + 4) && p[8] == q[8] && p[9] == q[9] && p[10] == q[10] && p[11] == q[11] && *(int*)(p + 12) == *(int*)(q + 12) && *(int*)(p + 36) == *(int*)(q + 36);
        for (int i2 = 16; b && i2 < 36; i2++)
        {
            b = p[i2] == q[i2];
        }
        for (int i3 = 40; b && i3 < 50; i3++)
        {
            b = p[i3] == q[i3];
        }
        return b;
    }
    unsafe internal static void atcf(DrariVio.Z110A.V1_00.XFoMan.STrackParams* a) { ; }
    unsafe internal static void atch(DrariVio.Z110A.V1_00.XFoMan.STrackParams* a)
    {
        {
            // When byte 28 is zero, bytes 17 to 19 of each of the eight family blocks are cleared.
            // For example, 68+17=85, and each later block adds 22. Those are the three bytes that
            // atbr fills from ktz. When byte 28 is nonzero, nothing changes.
            if (*((byte*)(a) + 28) == 0)
            {
                *((sbyte*)(a) + 85) = 0;
                *((sbyte*)(a) + 22 + 85) = 0;
                *((sbyte*)(a) + 44 + 85) = 0;
                *((sbyte*)(a) + 66 + 85) = 0;
                *((sbyte*)(a) + 88 + 85) = 0;
                *((sbyte*)(a) + 110 + 85) = 0;
                *((sbyte*)(a) + 132 + 85) = 0;
                *((sbyte*)(a) + 154 + 85) = 0;
                *((sbyte*)(a) + 86) = 0;
                *((sbyte*)(a) + 22 + 86) = 0;
                *((sbyte*)(a) + 44 + 86) = 0;
                *((sbyte*)(a) + 66 + 86) = 0;
                *((sbyte*)(a) + 88 + 86) = 0;
                *((sbyte*)(a) + 110 + 86) = 0;
                *((sbyte*)(a) + 132 + 86) = 0;
                *((sbyte*)(a) + 154 + 86) = 0;
                *((sbyte*)(a) + 87) = 0;
                *((sbyte*)(a) + 22 + 87) = 0;
                *((sbyte*)(a) + 44 + 87) = 0;
                *((sbyte*)(a) + 66 + 87) = 0;
                *((sbyte*)(a) + 88 + 87) = 0;
                *((sbyte*)(a) + 110 + 87) = 0;
                *((sbyte*)(a) + 132 + 87) = 0;
                *((sbyte*)(a) + 154 + 87) = 0;
            }
        }
    }
}
