/*
 * Builds, copies and streams fixed-layout style, song and performance records by writing raw bytes
 * at fixed offsets into memory the caller supplies. Construct methods fill in defaults and return
 * the same pointer. Copy methods walk destination and source in step using one pointer distance.
 * Transfer methods call a handler for each part in order and stop at the first false. Style data
 * nests six effect descriptors, four pads, eight tracks and a user DB back to back; song data
 * nests sixteen tracks, two user DBs and ten descriptors.
 */
using XFoMan = DrariVio.Z104A.V1_00.XFoMan;
using EFXBlock = DrariVio.Z104A.V1_00.EFXBlock;
using COutLinkArrCmdRT = DrariVio.Z104A.V1_00.COutLinkArrCmdRT;

internal unsafe partial class Module1
{
    /// <summary>
    /// Sets bytes 4 to 6 to 21, 0 and 1 and zeroes the int at offset 0. SSwitch_Clear and
    /// SSwitch_Copy touch only that first int, so bytes 4 to 6 keep their constructed values.
    /// </summary>
    internal static XFoMan.SSwitch* SSwitch_Construct(XFoMan.SSwitch* self)
    {
        *((sbyte*)self + 4) = 21;
        *((sbyte*)self + 5) = 0;
        *((sbyte*)self + 6) = 1;
        *((int*)self + 0) = 0;
        return self;
    }

    internal static void SSwitch_Clear(XFoMan.SSwitch* self)
    {
        *((int*)self + 0) = 0;
    }

    internal static void SSwitch_Copy(XFoMan.SSwitch* self, XFoMan.SSwitch* rktSwitch)
    {
        *((int*)self + 0) = *(int*)rktSwitch;
    }

    internal static XFoMan.SDKFamiliesParams* SDKFamiliesParams_Construct(XFoMan.SDKFamiliesParams* self)
    {
        SDKFamiliesParams_Initialize(self);
        return self;
    }

    /// <summary>
    /// Writes bytes 0 to 21, 22 bytes in all. This matches the 22-byte stride that
    /// STrackParams_Construct uses between family blocks.
    /// </summary>
    internal static void SDKFamiliesParams_Initialize(XFoMan.SDKFamiliesParams* self)
    {
        *((sbyte*)self + 0) = 127;
        *((sbyte*)self + 1) = 0;
        *((sbyte*)self + 2) = 64;
        *((sbyte*)self + 3) = 64;
        *((sbyte*)self + 4) = 64;
        *((sbyte*)self + 5) = 64;
        *((sbyte*)self + 6) = 64;
        *((sbyte*)self + 7) = 64;
        *((sbyte*)self + 8) = 64;
        *((sbyte*)self + 9) = 64;
        *((sbyte*)self + 10) = 0;
        *((sbyte*)self + 11) = 64;
        *((sbyte*)self + 12) = 64;
        *((sbyte*)self + 13) = 0;
        *((sbyte*)self + 14) = 0;
        *((sbyte*)self + 15) = 0;
        *((sbyte*)self + 16) = 90;
        *((sbyte*)self + 17) = 64;
        *((sbyte*)self + 18) = 64;
        *((sbyte*)self + 19) = 64;
        *((sbyte*)self + 20) = 64;
        *((sbyte*)self + 21) = 64;
    }

    internal static XFoMan.STrackParams* STrackParams_Construct(XFoMan.STrackParams* self)
    {
        // The family blocks begin at byte 64 of the track record.
        sbyte* family = (((sbyte*)self) + 64);
        int remaining = 7;
        // The body runs before the test. With remaining going from 7 down to 0, it runs 8 times
        // and fills blocks at 64, 86, …, 218. The last block ends at 240, the stride between
        // tracks in the style and song loops.
        do
        {
            SDKFamiliesParams_Initialize((XFoMan.SDKFamiliesParams*)family);
            family = (((sbyte*)family) + 22);
            remaining = (remaining - 1);
        }

        while ((remaining >= 0)) ;
        // asst runs only after all eight family blocks hold defaults.
        asst(self);
        return self;
    }

    internal static XFoMan.SUserDBData* SUserDBData_Construct(XFoMan.SUserDBData* self)
    {
        SUserDBData_Initialize(self);
        return self;
    }

    /// <summary>
    /// Nine shorts fill bytes 0 to 17, and single bytes fill 18 to 29. Each offset is written once,
    /// so the out-of-order write to byte 24 does not change the result.
    /// </summary>
    internal static void SUserDBData_Initialize(XFoMan.SUserDBData* self)
    {
        *((short*)self + 0) = 8;
        *((short*)self + 1) = 8;
        *((short*)self + 2) = 8;
        *((short*)self + 3) = 5;
        *((short*)self + 4) = 0;
        *((short*)self + 5) = 0;
        *((short*)self + 6) = 0;
        *((short*)self + 7) = 0;
        *((short*)self + 8) = 0;
        *((sbyte*)self + 18) = 1;
        *((sbyte*)self + 19) = 84;
        *((sbyte*)self + 20) = 64;
        *((sbyte*)self + 24) = 0;
        *((sbyte*)self + 21) = 1;
        *((sbyte*)self + 22) = 35;
        *((sbyte*)self + 23) = 0;
        *((sbyte*)self + 25) = 1;
        *((sbyte*)self + 26) = 1;
        *((sbyte*)self + 27) = 54;
        *((sbyte*)self + 28) = 1;
        *((sbyte*)self + 29) = 25;
    }

    /// <summary>
    /// The handle is kept in the int at byte 32 (int index 8). Construct, Reset and ResetForTrack
    /// set it back to 0.
    /// </summary>
    internal static void SUserDB_SetRTSender(XFoMan.SUserDB* self, void* hRTSender)
    {
        *((int*)self + 8) = (int) hRTSender;
    }

    internal static void SUserDB_SetTrack(XFoMan.SUserDB* self, byte byTrack)
    {
        *((sbyte*)self + 36) = (sbyte)(byTrack);
    }

    /// <summary>
    /// The data defaults fill bytes 0 to 29. Bytes 40 to 42 get 24, 0, 0, the values
    /// SUserDB_LoadFromChunk compares against a chunk. The sender is set to 0, track byte 36 to
    /// 255, and the short at byte 38 to 65535, both all ones.
    /// </summary>
    internal static XFoMan.SUserDB* SUserDB_Construct(XFoMan.SUserDB* self)
    {
        SUserDBData_Initialize((XFoMan.SUserDBData*)self);
        *((sbyte*)self + 40) = 24;
        *((sbyte*)self + 41) = 0;
        *((sbyte*)self + 42) = 0;
        *((int*)self + 8) = 0;
        *((sbyte*)self + 36) = unchecked((sbyte)255);
        *((short*)((sbyte*)self + 38) + 0) = unchecked((short)65535);
        return self;
    }

    internal static bool SUserDB_Transfer(XFoMan.SUserDB* self, CDMStream* roDMStream)
    {
        // Only the data part, bytes 0 to 29, reaches astq. The sender, track and bytes 40 to 42
        // are not streamed here.
        return astq((XFoMan.SUserDBData*)self, roDMStream);
    }

    internal static bool SUserDB_LoadFromChunk(XFoMan.SUserDB* self, CChunk* roSrcChunk)
    {
        // Chunk bytes 16 to 18 must equal this record's bytes 40 to 42, set to 24, 0, 0 at
        // construction. astr reads the chunk only when all three match.
        bool versionMatches = *((byte*)roSrcChunk + 16) == *((byte*)self + 40);

        if (versionMatches)
        {
            versionMatches = *((byte*)roSrcChunk + 17) == *((byte*)self + 41) && *((byte*)roSrcChunk + 18) == *((byte*)self + 42);

            if (versionMatches)
            {
                astr((XFoMan.SUserDBData*)self, roSrcChunk);
            }
        }

        // The result is true only when all three bytes match and the int at chunk byte 12 is not
        // 3.
        bool usableChunkType = *((int*)roSrcChunk + 3) != 3;
        return versionMatches && usableChunkType;
    }

    /// <summary>
    /// Always detaches by zeroing the sender and setting the track to 255. The data defaults are
    /// restored only when bInitialize is true.
    /// </summary>
    internal static void SUserDB_Reset(XFoMan.SUserDB* self, int i, bool bInitialize)
    {
        bool initialize = true;
        *((int*)self + 8) = 0;
        *((sbyte*)self + 36) = unchecked((sbyte)255);

        if ((bInitialize) == (initialize))
        {
            SUserDBData_Initialize((XFoMan.SUserDBData*)self);
        }
    }

    /// <summary>
    /// Detaches like SUserDB_Reset, but always restores the data defaults.
    /// </summary>
    internal static void SUserDB_ResetForTrack(XFoMan.SUserDB* self, byte byCurrentTrack)
    {
        *((int*)self + 8) = 0;
        *((sbyte*)self + 36) = unchecked((sbyte)255);
        SUserDBData_Initialize((XFoMan.SUserDBData*)self);
    }

    internal static void SUserDB_Attach(XFoMan.SUserDB* self, byte byCurrentTrack, void* hRTSender)
    {
        *((int*)self + 8) = (int) hRTSender;
        *((sbyte*)self + 36) = (sbyte)(byCurrentTrack);
    }

    internal static bool SPStyleData_HasUserDBTrack(XFoMan.CPStyle.SPStyleData* self)
    {
        sbyte* track;
        int count;
        bool found = false;
        count = 0;
        // 612 is 604 + 8, the int at byte 8 of the first track record. Each step of 240 moves to
        // the same int in the next track.
        track = (sbyte*)self + 612;

        while (!found)
        {
            // The int is compared against one fixed constant.
            found = *((int*)track) == 2038366224;
            count = (count + 1);
            track = track + 240;

            // The loop ends at the first match or after 8 tracks. found is false only when none of
            // the eight match.
            if ((8 <= count))
            {
                break;
            }
        }

        return found;
    }

    /// <summary>
    /// Bytes 0 to 2 get 2, 0, 0, and the style data begins at byte 4.
    /// </summary>
    internal static XFoMan.CPStyle* CPStyle_Construct(XFoMan.CPStyle* self)
    {
        *((sbyte*)self + 0) = 2;
        *((sbyte*)self + 1) = 0;
        *((sbyte*)self + 2) = 0;
        SPStyleData_Construct((XFoMan.CPStyle.SPStyleData*)((sbyte*)self + 4));
        return self;
    }

    internal static bool CPStyle_Transfer(XFoMan.CPStyle* self, CDMStream* roDMStream)
    {
        return SPStyleData_Transfer((XFoMan.CPStyle.SPStyleData*)((sbyte*)self + 4), roDMStream);
    }

    /// <summary>
    /// Returns false for any stream without touching it.
    /// </summary>
    internal static bool CPStyle_TransferUnsupported(XFoMan.CPStyle* self, CDMStream* roDMStream)
    {
        return false;
    }

    internal static XFoMan.CPStyle.SPStyleData* SPStyleData_Construct(XFoMan.CPStyle.SPStyleData* self)
    {
        // The master-transpose block sits at byte 0 and uses bytes 0 to 4.
        SMasterTransposeParams_Construct((XFoMan.SMasterTransposeParams*)self);
        sbyte* track;
        sbyte* pad;
        sbyte* fxDescriptor = (sbyte*)self + 8;
        // The loop runs 6 times (remaining 5 down to 0) and builds descriptors at 8, 96, …, 448.
        // They end at 536, where the pads begin.
        int fxRemaining = 5;
        do
        {
            asqi((XFoMan.SFxDescriptor*)fxDescriptor);
            fxDescriptor = fxDescriptor + 88;
            fxRemaining = (fxRemaining - 1);
        }

        while ((fxRemaining >= 0)) ;
        pad = (sbyte*)self + 536;
        // The loop runs 4 times and builds 17-byte pads at 536, 553, 570 and 587, ending at 604,
        // where the tracks begin.
        int padRemaining = 3;
        do
        {
            asrp((XFoMan.SPad*)pad);
            pad = pad + 17;
            padRemaining = (padRemaining - 1);
        }

        while ((padRemaining >= 0)) ;
        track = (sbyte*)self + 604;
        // The loop runs 8 times and builds 240-byte tracks at 604 through 2284, ending at 2524,
        // where the user DB begins.
        int trackRemaining = 7;
        do
        {
            STrackParams_Construct((XFoMan.STrackParams*)track);
            track = track + 240;
            trackRemaining = (trackRemaining - 1);
        }

        while ((trackRemaining >= 0)) ;
        // The user DB's bytes 40 to 42 fall at 2564 to 2566, and bytes 2568 to 2570 are set next.
        // The following int and byte writes land at offsets 0, 4, 8 and 9 of each 88-byte
        // descriptor (8, 96, 184, 272, 360, 448). Because they come after the constructor loops,
        // they override whatever asqi left there.
        SUserDB_Construct((XFoMan.SUserDB*)((sbyte*)self + 2524));
        *((sbyte*)self + 2568) = 5;
        *((sbyte*)self + 2569) = 0;
        *((sbyte*)self + 2570) = 0;
        *((int*)self + 2) = 0;
        *((int*)self + 3) = 0;
        *((sbyte*)self + 16) = 1;
        *((int*)self + 24) = 2;
        *((int*)self + 25) = 0;
        *((sbyte*)self + 104) = 1;
        *((int*)self + 46) = 3;
        *((int*)self + 47) = 0;
        *((sbyte*)self + 192) = 1;
        *((int*)self + 68) = 4;
        *((int*)self + 69) = 1;
        *((sbyte*)self + 280) = 0;
        *((sbyte*)self + 281) = 4;
        *((int*)self + 90) = 5;
        *((int*)self + 91) = 1;
        *((sbyte*)self + 368) = 0;
        *((sbyte*)self + 369) = 5;
        *((int*)self + 112) = 3;
        *((int*)self + 113) = 1;
        *((sbyte*)self + 456) = 0;
        *((sbyte*)self + 457) = 7;
        *((sbyte*)self + 630) = 0;
        *((sbyte*)self + 870) = 0;
        *((sbyte*)self + 1110) = 0;
        *((sbyte*)self + 1350) = 0;
        *((sbyte*)self + 1590) = 0;
        *((sbyte*)self + 1830) = 0;
        *((sbyte*)self + 2070) = 0;
        *((sbyte*)self + 2310) = 0;
        // Offsets 630 to 2310 step by 240, so byte 26 of each of the eight tracks is cleared after
        // STrackParams_Construct has run.
        return self;
    }

    internal static void SPStyleData_Copy(XFoMan.CPStyle.SPStyleData* self, XFoMan.CPStyle.SPStyleData* rktPStyleData)
    {
        // SMasterTransposeParams_Copy copies only bytes 0 and 1, so bytes 2 to 4 keep the
        // destination's values.
        SMasterTransposeParams_Copy((XFoMan.SMasterTransposeParams*)self, (XFoMan.SMasterTransposeParams*)rktPStyleData);
        // Adding distance to any pointer into self gives the same field in the source. One counter
        // can therefore drive both sides.
        int distance = (int)((sbyte*)rktPStyleData - (sbyte*)self);
        sbyte* fxDescriptor = (sbyte*)self + 8;
        // The unsigned counter is decremented and then tested for greater than zero, so 6
        // descriptors, 4 pads and 8 tracks are copied. This is the same count the constructor
        // uses.
        uint fxRemaining = 6;
        do
        {
            asqj((XFoMan.SFxDescriptor*)fxDescriptor, (XFoMan.SFxDescriptor*)(fxDescriptor + distance));
            fxDescriptor = fxDescriptor + 88;
            fxRemaining = (fxRemaining - 1);
        }

        while ((fxRemaining > 0)) ;
        sbyte* pad = (sbyte*)self + 536;
        uint padRemaining = 4;
        do
        {
            asrr((XFoMan.SPad*)pad, (XFoMan.SPad*)(pad + distance));
            pad = pad + 17;
            padRemaining = (padRemaining - 1);
        }

        while ((padRemaining > 0)) ;
        sbyte* track = (sbyte*)self + 604;
        uint trackRemaining = 8;
        do
        {
            assu((XFoMan.STrackParams*)track, (XFoMan.STrackParams*)(track + distance));
            track = track + 240;
            trackRemaining = (trackRemaining - 1);
        }

        while ((trackRemaining > 0)) ;
        // The user DB is copied through astk. Bytes 2568 to 2570 are not copied by this method.
        astk((XFoMan.SUserDB*)((sbyte*)self + 2524), (XFoMan.SUserDB*)((sbyte*)rktPStyleData + 2524));
    }

    internal static bool SPStyleData_Transfer(XFoMan.CPStyle.SPStyleData* self, CDMStream* roDMStream)
    {
        bool result = asvw((XFoMan.SMasterTransposeParams*)self, roDMStream);

        if ((false==result))
        {
            return false;
        }

        int index;
        sbyte* track;
        sbyte* pad;
        sbyte* fxDescriptor;
        index = 0;
        fxDescriptor = (sbyte*)self + 8;

        // Each loop runs only while result is true. After a failure, every later loop exits at
        // once, and the false result is returned.
        while ((true==result))
        {
            result = asqm((XFoMan.SFxDescriptor*)fxDescriptor, roDMStream);
            index = (index + 1);
            fxDescriptor = fxDescriptor + 88;

            if ((6 <= index))
            {
                break;
            }
        }

        index = 0;
        pad = (sbyte*)self + 536;

        while ((true==result))
        {
            result = asrs((XFoMan.SPad*)pad, roDMStream);
            index = (index + 1);
            pad = pad + 17;

            if ((4 <= index))
            {
                break;
            }
        }

        index = 0;
        track = (sbyte*)self + 604;

        while ((true==result))
        {
            result = assv((XFoMan.STrackParams*)track, roDMStream);
            index = (index + 1);
            track = track + 240;

            if ((8 <= index))
            {
                break;
            }
        }

        // The user DB is streamed only when SPStyleData_HasUserDBTrack finds the marker in one of
        // the eight tracks. Otherwise the result stands as it is after the tracks.
        if (true==result && SPStyleData_HasUserDBTrack(self))
        {
            result = SUserDB_Transfer((XFoMan.SUserDB*)((sbyte*)self + 2524), roDMStream);

            if ((false==result))
            {
                return false;
            }
        }

        return result;
    }

    /// <summary>
    /// These four getters return klw, klv, kmh and kmi as they are stored and change nothing.
    /// </summary>
    internal static byte GetPooClr()
    {
        return klw;
    }

    internal static byte GetPooTrn()
    {
        return klv;
    }

    internal static byte GetPmsClr()
    {
        return kmh;
    }

    internal static byte GetPmsTrn()
    {
        return kmi;
    }

    /// <summary>
    /// MasterFex maps to 3960, descriptor 0 of the ten. MasterEffectDelay maps to 4488, which is
    /// 3960 + 6 × 88, descriptor 6. Any other block gives null.
    /// </summary>
    internal static XFoMan.SFxDescriptor* SPSongData_GetFxDescriptor(XFoMan.CPSong.SPSongData* self, EFXBlock eFxBlock)
    {
        switch (eFxBlock)
        {
            case EFXBlock.EFXBlock_MasterFex:
                return (XFoMan.SFxDescriptor*)((sbyte*)self + 3960);
            case EFXBlock.EFXBlock_MasterEffectDelay:
                return (XFoMan.SFxDescriptor*)((sbyte*)self + 4488);
        }

        return null;
    }

    /// <summary>
    /// Gives the same pointers as SPSongData_GetFxDescriptor for each block value, using if and
    /// else in place of a switch.
    /// </summary>
    internal static XFoMan.SFxDescriptor* SPSongData_FindFxDescriptor(XFoMan.CPSong.SPSongData* self, EFXBlock eFxBlock)
    {
        if (eFxBlock != EFXBlock.EFXBlock_MasterFex)
        {
            if (eFxBlock==EFXBlock.EFXBlock_MasterEffectDelay)
            {
                return (XFoMan.SFxDescriptor*)((sbyte*)self + 4488);
            }
            else
            {
                return null;
            }
        }
        else
        {
            return (XFoMan.SFxDescriptor*)((sbyte*)self + 3960);
        }
    }

    internal static XFoMan.CPSong* CPSong_Construct(XFoMan.CPSong* self)
    {
        // The int written next lies at 4840, which is 3960 + 10 × 88, just past the last of the
        // ten descriptors.
        asvi((XFoMan.CPSong.SPSongData*)self);
        *(int*)((sbyte*)self + 4840) = 0;
        return self;
    }

    internal static void SPSongData_Copy(XFoMan.CPSong.SPSongData* self, XFoMan.CPSong.SPSongData* rktPSongData)
    {
        // The scale block sits at byte 12, between the general parameters at 0 and the tracks at
        // 28.
        aspw((XFoMan.SScale*)((sbyte*)self + 12), (XFoMan.SScale*)((sbyte*)rktPSongData + 12));
        sbyte* track;
        sbyte* fxDescriptor;
        var distance = (int)((sbyte*)rktPSongData - (sbyte*)self);
        fxDescriptor = (sbyte*)self + 3960;
        // The loop runs 10 times over descriptors 3960 through 4752, ending at 4840.
        uint fxRemaining = 10;
        do
        {
            asqj((XFoMan.SFxDescriptor*)fxDescriptor, (XFoMan.SFxDescriptor*)(fxDescriptor + distance));
            fxDescriptor = fxDescriptor + 88;
            fxRemaining = (fxRemaining - 1);
        }

        while ((fxRemaining > 0)) ;
        track = (sbyte*)self + 28;
        // The loop runs 16 times over tracks from 28. They end at 28 + 16 × 240 = 3868, where the
        // first user DB begins.
        uint trackRemaining = 16;
        do
        {
            assu((XFoMan.STrackParams*)track, (XFoMan.STrackParams*)(track + distance));
            track = track + 240;
            trackRemaining = (trackRemaining - 1);
        }

        while ((trackRemaining > 0)) ;
        // The two user DBs lie 44 bytes apart, at 3868 and 3912. The second ends at 3956, before
        // the descriptors at 3960.
        astk((XFoMan.SUserDB*)((sbyte*)self + 3868), (XFoMan.SUserDB*)((sbyte*)rktPSongData + 3868));
        astk((XFoMan.SUserDB*)((sbyte*)self + 3912), (XFoMan.SUserDB*)((sbyte*)rktPSongData + 3912));
    }

    internal static bool SPSongData_Transfer(XFoMan.CPSong.SPSongData* self, CDMStream* roDMStream)
    {
        // The streaming order is general parameters at 0, then the scale, then ten descriptors,
        // then sixteen tracks. Any false stops the sequence.
        if (!ason((XFoMan.SGenParams*)self, roDMStream))
        {
            return false;
        }

        bool result = aspx((XFoMan.SScale*)((sbyte*)self + 12), roDMStream);

        if ((false==result))
        {
            return false;
        }

        int index;
        sbyte* track;
        sbyte* fxDescriptor;
        index = 0;
        fxDescriptor = (sbyte*)self + 3960;

        while ((true==result))
        {
            result = asqm((XFoMan.SFxDescriptor*)fxDescriptor, roDMStream);
            index = (index + 1);
            fxDescriptor = fxDescriptor + 88;

            if ((10 <= index))
            {
                break;
            }
        }

        index = 0;
        track = (sbyte*)self + 28;

        while ((true==result))
        {
            result = assv((XFoMan.STrackParams*)track, roDMStream);
            index = (index + 1);
            track = track + 240;

            if ((16 <= index))
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Bytes 2 to 4 get 6, 0, 0, and bytes 0 and 1 are zeroed. Only bytes 0 and 1 are copied by
    /// SMasterTransposeParams_Copy.
    /// </summary>
    internal static XFoMan.SMasterTransposeParams* SMasterTransposeParams_Construct(XFoMan.SMasterTransposeParams* self)
    {
        *((sbyte*)self + 2) = 6;
        *((sbyte*)self + 3) = 0;
        *((sbyte*)self + 4) = 0;
        *((sbyte*)self + 0) = 0;
        *((sbyte*)self + 1) = 0;
        return self;
    }

    internal static void SMasterTransposeParams_Copy(XFoMan.SMasterTransposeParams* self, XFoMan.SMasterTransposeParams* rktMasterTransposeParams)
    {
        *((sbyte*)self + 0) = *(sbyte*)rktMasterTransposeParams;
        *((sbyte*)self + 1) = *((sbyte*)rktMasterTransposeParams + 1);
    }

    /// <summary>
    /// Bytes 0 to 2 get 28, 0, 0. The vocal-processor preset occupies bytes 3 to 8, and the split
    /// setting starts at 9.
    /// </summary>
    internal static XFoMan.CPerfCommonParams* CPerfCommonParams_Construct(XFoMan.CPerfCommonParams* self)
    {
        *((sbyte*)self + 0) = 28;
        *((sbyte*)self + 1) = 0;
        *((sbyte*)self + 2) = 0;
        aszq((XFoMan.SVocalProcessorPreset*)((sbyte*)self + 3));
        atac((XFoMan.SSplitSetting*)((sbyte*)self + 9));
        return self;
    }

    internal static void CPerfCommonParams_Copy(XFoMan.CPerfCommonParams* self, XFoMan.CPerfCommonParams* rkTPerfCommonParams)
    {
        aszr((XFoMan.SVocalProcessorPreset*)((sbyte*)self + 3), (XFoMan.SVocalProcessorPreset*)((sbyte*)rkTPerfCommonParams + 3));
        atad((XFoMan.SSplitSetting*)((sbyte*)self + 9), (XFoMan.SSplitSetting*)((sbyte*)rkTPerfCommonParams + 9));
    }

    internal static bool CPerfCommonParams_Transfer(XFoMan.CPerfCommonParams* self, CDMStream* roDMStream)
    {
        // The split setting is streamed only when the vocal preset succeeds. The returned value is
        // aszs's result alone.
        bool result = aszs((XFoMan.SVocalProcessorPreset*)((sbyte*)self + 3), roDMStream);

        if ((true==result))
        {
            atae((XFoMan.SSplitSetting*)((sbyte*)self + 9), roDMStream);
        }

        return result;
    }

    internal static bool CPerfCommonParams_TransferUnsupported(XFoMan.CPerfCommonParams* self, CDMStream* roDMStream)
    {
        // Returns false for any stream without touching it.
        return false;
    }

    internal static bool SPackedArrangementData_Equals(COutLinkArrCmdRT.SPackedArrangementData* self, COutLinkArrCmdRT.SPackedArrangementData* rktPackedArrangementData)
    {
        byte* left = (byte*)self;
        byte* right = (byte*)rktPackedArrangementData;
        bool equal = true;

        // Compares byte by byte and stops at the first difference, since every loop tests equal
        // before each step.
        for (int index = 0; equal && index < 12; index++)
        {
            equal = left[index] == right[index];
        }

        for (int index = 0; equal && index < 8; index++)
        {
            equal = left[12 + index] == right[12 + index];
        }

        for (int index = 0; equal && index < 8; index++)
        {
            equal = left[20 + index] == right[20 + index];
        }

        // The tail is 15 entries of 3 bytes from offset 28, covering 28 to 72. The whole
        // comparison spans 73 bytes.
        for (int entry = 0; equal && entry < 15; entry++)
        {
            int offset = 28 + entry * 3;
            equal = left[offset] == right[offset] && left[offset + 1] == right[offset + 1] && left[offset + 2] == right[offset + 2];
        }

        return equal;
    }
}
