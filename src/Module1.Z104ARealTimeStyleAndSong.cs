internal partial class Module1
{
    /// <summary>
    /// Builds a real-time data block in place and returns the same pointer. Each sub-record is
    /// constructed first, at fixed offsets: general info at 0, general params at 48, input setup at
    /// 60, ensemble at 65 and scale at 80. Then come four effect descriptors from 96 with an
    /// 88-byte stride, arrangement params at 448, four pads from 456 (stride 17), four switches
    /// from 524 (stride 8) and four tracks from 556 (stride 240). The user database at 1516 is
    /// last. The stores after the loops override values those constructors wrote, so they must stay
    /// after them.
    /// </summary>
    internal static unsafe DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* ashr(DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pThis)
    {
        asny((DrariVio.Z104A.V1_00.XFoMan.SGeneralInfo*)pThis);
        asok((DrariVio.Z104A.V1_00.XFoMan.SGenParams*)((nint)pThis + 48));
        asox((DrariVio.Z104A.V1_00.XFoMan.SInputSetUp*)((nint)pThis + 60));
        aspj((DrariVio.Z104A.V1_00.XFoMan.SEnsemble*)((nint)pThis + 65));
        aspv((DrariVio.Z104A.V1_00.XFoMan.SScale*)((nint)pThis + 80));
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pFxDescriptors = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 96);
        void* pFx = (void*)pFxDescriptors;
        // Counts down from 3 to 0, so it runs four times and fills 96 through 447; the last
        // descriptor starts at 96 + 3 * 88 = 360.
        for (int fxIndex = 3; fxIndex >= 0; fxIndex--)
        {
            asqi((DrariVio.Z104A.V1_00.XFoMan.SFxDescriptor*)pFx);
            pFx = (void*)((nint)pFx + 88);
        }
        asrb((DrariVio.Z104A.V1_00.XFoMan.SArrgParams*)((nint)pThis + 448));
        void* pPad = (void*)((nint)pThis + 456);
        // Four pads of 17 bytes each fill 456 through 523, which ends exactly where the switch
        // array begins at 524.
        for (int padIndex = 3; padIndex >= 0; padIndex--)
        {
            asrp((DrariVio.Z104A.V1_00.XFoMan.SPad*)pPad);
            pPad = (void*)((nint)pPad + 17);
        }
        void* pSwitch = (void*)((nint)pThis + 524);
        // Four 8-byte switches fill 524 through 555, so the track array that follows starts at
        // 556.
        for (int switchIndex = 3; switchIndex >= 0; switchIndex--)
        {
            assd((DrariVio.Z104A.V1_00.XFoMan.SSwitch*)pSwitch);
            pSwitch = (void*)((nint)pSwitch + 8);
        }
        void* pTrack = (void*)((nint)pThis + 556);
        // Four 240-byte tracks fill 556 through 1515, which ends where the user database begins at
        // 1516.
        for (int trackIndex = 3; trackIndex >= 0; trackIndex--)
        {
            asss((DrariVio.Z104A.V1_00.XFoMan.STrackParams*)pTrack);
            pTrack = (void*)((nint)pTrack + 240);
        }
        // The bytes from 1560 to 1562 lie past the user database and are set directly, since no
        // sub-constructor covers them.
        astj((DrariVio.Z104A.V1_00.XFoMan.SUserDB*)((nint)pThis + 1516));
        *(sbyte*)((nint)pThis + 1560) = 10;
        *(sbyte*)((nint)pThis + 1561) = 0;
        *(sbyte*)((nint)pThis + 1562) = 0;
        *(int*)pFxDescriptors = 1;
        *(int*)((nint)pThis + 100) = 0;
        *(sbyte*)((nint)pThis + 104) = 1;
        *(int*)((nint)pThis + 184) = 6;
        *(int*)((nint)pThis + 188) = 0;
        *(sbyte*)((nint)pThis + 192) = 1;
        *(int*)((nint)pThis + 272) = 7;
        *(int*)((nint)pThis + 276) = 0;
        *(sbyte*)((nint)pThis + 280) = 1;
        *(int*)((nint)pThis + 360) = 7;
        *(int*)((nint)pThis + 364) = 1;
        *(sbyte*)((nint)pThis + 368) = 0;
        *(sbyte*)((nint)pThis + 369) = 1;
        *(sbyte*)((nint)pThis + 582) = 1;
        *(sbyte*)((nint)pThis + 822) = 1;
        *(sbyte*)((nint)pThis + 1062) = 1;
        *(sbyte*)((nint)pThis + 1302) = 1;
        return pThis;
    }

    /// <summary>
    /// Copies every sub-record of a real-time data block from the source into this block. It uses
    /// the same offsets and counts as the constructor above, and the sub-record copy routines are
    /// called in the same order the constructor builds them.
    /// </summary>
    internal static unsafe void ashs(DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pThis, DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* rktPRealTData)
    {
        asnz((DrariVio.Z104A.V1_00.XFoMan.SGeneralInfo*)pThis, (DrariVio.Z104A.V1_00.XFoMan.SGeneralInfo*)rktPRealTData);
        asom((DrariVio.Z104A.V1_00.XFoMan.SGenParams*)((nint)pThis + 48), (DrariVio.Z104A.V1_00.XFoMan.SGenParams*)((nint)rktPRealTData + 48));
        asoy((DrariVio.Z104A.V1_00.XFoMan.SInputSetUp*)((nint)pThis + 60), (DrariVio.Z104A.V1_00.XFoMan.SInputSetUp*)((nint)rktPRealTData + 60));
        aspk((DrariVio.Z104A.V1_00.XFoMan.SEnsemble*)((nint)pThis + 65), (DrariVio.Z104A.V1_00.XFoMan.SEnsemble*)((nint)rktPRealTData + 65));
        aspw((DrariVio.Z104A.V1_00.XFoMan.SScale*)((nint)pThis + 80), (DrariVio.Z104A.V1_00.XFoMan.SScale*)((nint)rktPRealTData + 80));
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pFx = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 96);
        // This is the byte distance from this block to the source block, so adding it to any
        // element pointer in this block gives the matching element in the source. For example, if
        // the source sits 2000 bytes higher, the descriptor at this + 184 pairs with the source at
        // this + 2184.
        int offset = (int)((nint)rktPRealTData - (nint)pThis);
        // Four descriptors are copied. The unsigned counter stops when it reaches zero, which
        // matches the four elements the constructor lays out.
        for (uint fxCount = 4u; fxCount > 0u; fxCount--)
        {
            asqj((DrariVio.Z104A.V1_00.XFoMan.SFxDescriptor*)pFx, (DrariVio.Z104A.V1_00.XFoMan.SFxDescriptor*)(offset + (nint)pFx));
            pFx = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pFx + 88);
        }
        asrd((DrariVio.Z104A.V1_00.XFoMan.SArrgParams*)((nint)pThis + 448), (DrariVio.Z104A.V1_00.XFoMan.SArrgParams*)((nint)rktPRealTData + 448));
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pPad = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 456);
        for (uint padCount = 4u; padCount > 0u; padCount--)
        {
            asrr((DrariVio.Z104A.V1_00.XFoMan.SPad*)pPad, (DrariVio.Z104A.V1_00.XFoMan.SPad*)((nint)pPad + offset));
            pPad = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pPad + 17);
        }
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pSwitch = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 524);
        for (uint switchCount = 4u; switchCount > 0u; switchCount--)
        {
            assf((DrariVio.Z104A.V1_00.XFoMan.SSwitch*)pSwitch, (DrariVio.Z104A.V1_00.XFoMan.SSwitch*)((nint)pSwitch + offset));
            pSwitch = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pSwitch + 8);
        }
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pTrack = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 556);
        for (uint trackCount = 4u; trackCount > 0u; trackCount--)
        {
            assu((DrariVio.Z104A.V1_00.XFoMan.STrackParams*)pTrack, (DrariVio.Z104A.V1_00.XFoMan.STrackParams*)((nint)pTrack + offset));
            pTrack = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pTrack + 240);
        }
        // The user database is copied by fixed offset, like the scalar sub-records at the start.
        // The loose bytes from 1560 to 1562 are not handed to any copy routine here.
        astk((DrariVio.Z104A.V1_00.XFoMan.SUserDB*)((nint)pThis + 1516), (DrariVio.Z104A.V1_00.XFoMan.SUserDB*)((nint)rktPRealTData + 1516));
    }

    /// <summary>
    /// Reads or validates each sub-record of a real-time data block from the stream, in layout
    /// order. It returns false at the first sub-record whose routine fails, and the remaining
    /// sub-records are not processed.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool asht(DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pThis, CDMStream* roDMStream)
    {
        // Every loop below keeps going only while the last result equals this value. A single
        // failure therefore stops the loop it is in and also skips every later loop.
        bool expected = true;
        if (!asoa((DrariVio.Z104A.V1_00.XFoMan.SGeneralInfo*)pThis, roDMStream))
            return false;
        if (!ason((DrariVio.Z104A.V1_00.XFoMan.SGenParams*)((nint)pThis + 48), roDMStream))
            return false;
        if (!asoz((DrariVio.Z104A.V1_00.XFoMan.SInputSetUp*)((nint)pThis + 60), roDMStream))
            return false;
        if (!aspl((DrariVio.Z104A.V1_00.XFoMan.SEnsemble*)((nint)pThis + 65), roDMStream))
            return false;

        // This counter is reused by each loop to cap it at four elements, and it is reset before
        // the pad, switch and track loops.
        int num = 0;
        bool result = aspx((DrariVio.Z104A.V1_00.XFoMan.SScale*)((nint)pThis + 80), roDMStream);
        if (!result)
            return false;

        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pFxDescriptor2 = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 96);
        // Each effect descriptor is checked in order until one fails or all four pass. A failure
        // here is returned as false once the loop ends.
        while (result == expected)
        {
            result = asqm((DrariVio.Z104A.V1_00.XFoMan.SFxDescriptor*)pFxDescriptor2, roDMStream);
            num++;
            pFxDescriptor2 = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pFxDescriptor2 + 88);
            if (num >= 4)
                break;
        }

        if (!result)
            return false;

        result = asre((DrariVio.Z104A.V1_00.XFoMan.SArrgParams*)((nint)pThis + 448), roDMStream);
        if (!result)
            return false;

        num = 0;
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pPad3 = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 456);
        // A failing pad leaves the result false. The switch and track loops then do not run at
        // all, and the check after the track loop returns false.
        while (result == expected)
        {
            result = asrs((DrariVio.Z104A.V1_00.XFoMan.SPad*)pPad3, roDMStream);
            num++;
            pPad3 = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pPad3 + 17);
            if (num >= 4)
                break;
        }

        num = 0;
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pSwitch4 = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 524);
        while (result == expected)
        {
            result = assg((DrariVio.Z104A.V1_00.XFoMan.SSwitch*)pSwitch4, roDMStream);
            num++;
            pSwitch4 = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pSwitch4 + 8);
            if (num >= 4)
                break;
        }

        num = 0;
        DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* pTrackParams = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + 556);
        while (result == expected)
        {
            result = assv((DrariVio.Z104A.V1_00.XFoMan.STrackParams*)pTrackParams, roDMStream);
            num++;
            pTrackParams = (DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pTrackParams + 240);
            if (num >= 4)
                break;
        }

        if (!result)
            return false;

        // The user database is processed only when this predicate on the block returns true.
        // Otherwise the true result left by the track loop is returned without touching it.
        if (ashn(pThis) == expected)
        {
            result = astl((DrariVio.Z104A.V1_00.XFoMan.SUserDB*)((nint)pThis + 1516), roDMStream);
            if (!result)
                return false;
        }

        return result;
    }

    /// <summary>
    /// Returns true in every case after setting the output value to zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool asie(uint uEffect, byte* pkbyBuffer, uint* ruEffectTGL96, byte* pbyBufferTGL96)
    {
        *ruEffectTGL96 = 0;
        return true;
    }

    /// <summary>
    /// Constructs a pad in place by applying the defaults from the next method, then returns the
    /// same pointer.
    /// </summary>
    internal static unsafe DrariVio.Z104A.V1_00.SPad* asiw(DrariVio.Z104A.V1_00.SPad* pThis)
    {
        asix(pThis);
        return pThis;
    }

    /// <summary>
    /// Writes the default values into bytes 0 through 9 of a pad. This 10-byte span matches the
    /// 10-byte stride that the style reader and writer use to walk their pad arrays.
    /// </summary>
    internal static unsafe void asix(DrariVio.Z104A.V1_00.SPad* pThis)
    {
        *(short*)pThis = 0;
        *((sbyte*)((nint)pThis + 2)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3)) = 100;
        *((sbyte*)((nint)pThis + 4)) = 64;
        *((sbyte*)((nint)pThis + 5)) = 127;
        *((sbyte*)((nint)pThis + 6)) = 127;
        *((sbyte*)((nint)pThis + 7)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 8)) = 0;
        *((sbyte*)((nint)pThis + 9)) = 0;
    }

    /// <summary>
    /// Writes the default values into a track-parameter record. Bytes 0 through 36 are covered,
    /// which is the 37-byte size reported by the size method below.
    /// </summary>
    internal static unsafe void asjy(DrariVio.Z104A.V1_00.STrackParams* pThis)
    {
        *(int*)pThis = 768;
        *((sbyte*)((nint)pThis + 4)) = 0;
        *((sbyte*)((nint)pThis + 5)) = 127;
        *((sbyte*)((nint)pThis + 6)) = 0;
        *((sbyte*)((nint)pThis + 7)) = 127;
        *(int*)((nint)pThis + 8) = 0;
        *((sbyte*)((nint)pThis + 12)) = 127;
        *((sbyte*)((nint)pThis + 13)) = 64;
        *((sbyte*)((nint)pThis + 14)) = 64;
        *((sbyte*)((nint)pThis + 15)) = 0;
        *((sbyte*)((nint)pThis + 16)) = 64;
        *((sbyte*)((nint)pThis + 17)) = 64;
        *((sbyte*)((nint)pThis + 18)) = 64;
        *((sbyte*)((nint)pThis + 19)) = 64;
        *((sbyte*)((nint)pThis + 20)) = 64;
        *((sbyte*)((nint)pThis + 21)) = 64;
        *((sbyte*)((nint)pThis + 22)) = 64;
        *((sbyte*)((nint)pThis + 23)) = 64;
        *((sbyte*)((nint)pThis + 24)) = 1;
        *((sbyte*)((nint)pThis + 25)) = 0;
        *((sbyte*)((nint)pThis + 26)) = 0;
        *((sbyte*)((nint)pThis + 27)) = 127;
        *((sbyte*)((nint)pThis + 28)) = 127;
        *((sbyte*)((nint)pThis + 29)) = 0;
        *((sbyte*)((nint)pThis + 30)) = 0;
        *((sbyte*)((nint)pThis + 31)) = 0;
        *(int*)((nint)pThis + 32) = 0;
        *((sbyte*)((nint)pThis + 36)) = 2;
    }

    /// <summary>
    /// Constructs a track-parameter record by applying the defaults from the method above, then
    /// returns the same pointer.
    /// </summary>
    internal static unsafe DrariVio.Z104A.V1_00.STrackParams* asjz(DrariVio.Z104A.V1_00.STrackParams* pThis)
    {
        asjy(pThis);
        return pThis;
    }

    /// <summary>
    /// Copies a track-parameter record field by field over the same 37 bytes (0 through 36) that
    /// the default method writes. Any field added beyond byte 36 needs its own line here.
    /// </summary>
    internal static unsafe void aske(DrariVio.Z104A.V1_00.STrackParams* pThis, DrariVio.Z104A.V1_00.STrackParams* rktTrackParams)
    {
        *(int*)pThis = *(int*)rktTrackParams;
        *((byte*)((nint)pThis + 4)) = *((byte*)((nint)rktTrackParams + 4));
        *((byte*)((nint)pThis + 5)) = *((byte*)((nint)rktTrackParams + 5));
        *((byte*)((nint)pThis + 6)) = *((byte*)((nint)rktTrackParams + 6));
        *((byte*)((nint)pThis + 7)) = *((byte*)((nint)rktTrackParams + 7));
        *(int*)((nint)pThis + 8) = *(int*)((nint)rktTrackParams + 8);
        *((byte*)((nint)pThis + 12)) = *((byte*)((nint)rktTrackParams + 12));
        *((sbyte*)((nint)pThis + 13)) = *((sbyte*)((nint)rktTrackParams + 13));
        *((byte*)((nint)pThis + 14)) = *((byte*)((nint)rktTrackParams + 14));
        *((sbyte*)((nint)pThis + 15)) = *((sbyte*)((nint)rktTrackParams + 15));
        *((byte*)((nint)pThis + 16)) = *((byte*)((nint)rktTrackParams + 16));
        *((byte*)((nint)pThis + 17)) = *((byte*)((nint)rktTrackParams + 17));
        *((byte*)((nint)pThis + 18)) = *((byte*)((nint)rktTrackParams + 18));
        *((byte*)((nint)pThis + 19)) = *((byte*)((nint)rktTrackParams + 19));
        *((byte*)((nint)pThis + 20)) = *((byte*)((nint)rktTrackParams + 20));
        *((byte*)((nint)pThis + 21)) = *((byte*)((nint)rktTrackParams + 21));
        *((byte*)((nint)pThis + 22)) = *((byte*)((nint)rktTrackParams + 22));
        *((byte*)((nint)pThis + 23)) = *((byte*)((nint)rktTrackParams + 23));
        *((byte*)((nint)pThis + 24)) = *((byte*)((nint)rktTrackParams + 24));
        *((byte*)((nint)pThis + 25)) = *((byte*)((nint)rktTrackParams + 25));
        *((byte*)((nint)pThis + 26)) = *((byte*)((nint)rktTrackParams + 26));
        *((byte*)((nint)pThis + 27)) = *((byte*)((nint)rktTrackParams + 27));
        *((byte*)((nint)pThis + 28)) = *((byte*)((nint)rktTrackParams + 28));
        *((byte*)((nint)pThis + 29)) = *((byte*)((nint)rktTrackParams + 29));
        *((byte*)((nint)pThis + 30)) = *((byte*)((nint)rktTrackParams + 30));
        *((byte*)((nint)pThis + 31)) = *((byte*)((nint)rktTrackParams + 31));
        *(int*)((nint)pThis + 32) = *(int*)((nint)rktTrackParams + 32);
        *((byte*)((nint)pThis + 36)) = *((byte*)((nint)rktTrackParams + 36));
    }

    /// <summary>
    /// Returns a fixed size of 37 that does not depend on the record's contents. This matches the
    /// last offset, 36, written by the default and copy methods.
    /// </summary>
    internal static unsafe int askf(DrariVio.Z104A.V1_00.STrackParams* pThis)
    {
        return 37;
    }

    /// <summary>
    /// Returns 1 in every case.
    /// </summary>
    internal static unsafe int aslc(CDMStream* roDMStream, CChunk* roDstChunk)
    {
        return 1;
    }

    /// <summary>
    /// Returns 1 in every case.
    /// </summary>
    internal static unsafe int asld(CChunk* roSrcChunk, CDMStream* roDMStream)
    {
        return 1;
    }

    /// <summary>
    /// Fills a style from a chunk. First it reads eight track-parameter entries at a 20-byte
    /// stride, which covers bytes 0 through 159.
    /// </summary>
    internal static unsafe int asle(CChunk* roSrcChunk, DrariVio.Z104A.V1_00.CXpStyle* rtXpStyle)
    {
        DrariVio.Z104A.V1_00.CXpStyle* pSXTrkParams2 = rtXpStyle;
        for (uint num = 8u; num > 0u; num--)
        {
            aslk(roSrcChunk, (DrariVio.Z104A.V1_00.SXTrkParams*)pSXTrkParams2);
            pSXTrkParams2 = (DrariVio.Z104A.V1_00.CXpStyle*)((nint)pSXTrkParams2 + 20);
        }

        // The pad block is read only when the chunk's byte at offset 18 equals 1. For any other
        // value, the four pads starting at 160 keep whatever they held before this call.
        byte version = *(byte*)((nint)roSrcChunk + 18);
        if (version == 1)
        {
            DrariVio.Z104A.V1_00.CXpStyle* pSPad5 = (DrariVio.Z104A.V1_00.CXpStyle*)((nint)rtXpStyle + 160);
            for (uint num = 4u; num > 0u; num--)
            {
                asjc(roSrcChunk, (DrariVio.Z104A.V1_00.SPad*)pSPad5);
                pSPad5 = (DrariVio.Z104A.V1_00.CXpStyle*)((nint)pSPad5 + 10);
            }
        }

        return 1;
    }

    /// <summary>
    /// Writes a style to a stream. It sends the eight track-parameter entries and then the four
    /// 10-byte pads at 160, using the same layout as the reader above. Unlike the reader, it writes
    /// the pads whatever the chunk version.
    /// </summary>
    internal static unsafe int aslf(DrariVio.Z104A.V1_00.CXpStyle* pThis, CDMStream* roStream)
    {
        DrariVio.Z104A.V1_00.CXpStyle* pSXTrkParams2 = pThis;
        for (uint num = 8u; num > 0u; num--)
        {
            // The track-parameter writer takes the stream as a different stream type, so it is
            // cast here. The pad writer below takes the original stream pointer unchanged.
            aslh((DrariVio.Z104A.V1_00.SXTrkParams*)pSXTrkParams2, (CMStream*)roStream);
            pSXTrkParams2 = (DrariVio.Z104A.V1_00.CXpStyle*)((nint)pSXTrkParams2 + 20);
        }

        DrariVio.Z104A.V1_00.CXpStyle* pSPad4 = (DrariVio.Z104A.V1_00.CXpStyle*)((nint)pThis + 160);
        for (uint num = 4u; num > 0u; num--)
        {
            asiz((DrariVio.Z104A.V1_00.SPad*)pSPad4, roStream);
            pSPad4 = (DrariVio.Z104A.V1_00.CXpStyle*)((nint)pSPad4 + 10);
        }

        return 1;
    }

    /// <summary>
    /// Writes defaults into bytes 0 through 17 of a track-parameter entry. The style reader and
    /// writer step over these entries with a 20-byte stride.
    /// </summary>
    internal static unsafe void aslg(DrariVio.Z104A.V1_00.SXTrkParams* pThis)
    {
        *(int*)pThis = 0;
        *((sbyte*)((nint)pThis + 4)) = 127;
        *((sbyte*)((nint)pThis + 5)) = 127;
        *((sbyte*)((nint)pThis + 6)) = 127;
        *((sbyte*)((nint)pThis + 7)) = 127;
        *((sbyte*)((nint)pThis + 8)) = 127;
        *((sbyte*)((nint)pThis + 9)) = 127;
        *((sbyte*)((nint)pThis + 10)) = 127;
        *((sbyte*)((nint)pThis + 11)) = 127;
        *((sbyte*)((nint)pThis + 12)) = 0;
        *((sbyte*)((nint)pThis + 13)) = 0;
        *((sbyte*)((nint)pThis + 14)) = 0;
        *((sbyte*)((nint)pThis + 15)) = 0;
        *((sbyte*)((nint)pThis + 16)) = 0;
        *((sbyte*)((nint)pThis + 17)) = 90;
    }

    /// <summary>
    /// Returns 1 in every case.
    /// </summary>
    internal static unsafe int asll(CChunk* roSrcChunk, CDMStream* roDMStream)
    {
        return 1;
    }

    /// <summary>
    /// Copies only the style data, which starts 4 bytes into the style object. The first 4 bytes of
    /// the destination are left as they were.
    /// </summary>
    internal static unsafe void aslv(DrariVio.Z104A.V1_00.XFoMan.CPStyle* pThis, DrariVio.Z104A.V1_00.XFoMan.CPStyle* rktPStyle)
    {
        asuo((DrariVio.Z104A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)pThis + 4), (DrariVio.Z104A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)rktPStyle + 4));
    }

    /// <summary>
    /// Returns the address of track i inside a song. Tracks start 28 bytes in with a 240-byte
    /// stride, so i = 3 gives 28 + 720 = 748. The index is not range-checked; the copy method below
    /// walks sixteen tracks, indices 0 through 15.
    /// </summary>
    internal static unsafe DrariVio.Z104A.V1_00.XFoMan.STrackParams* aslw(DrariVio.Z104A.V1_00.XFoMan.CPSong* pThis, int i)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.STrackParams*)((nint)pThis + i * 240 + 28);
    }

    /// <summary>
    /// Copies a song from the source in one of two ways, chosen by the int at offset 4840 of the
    /// destination.
    /// </summary>
    internal static unsafe void aslx(DrariVio.Z104A.V1_00.XFoMan.CPSong* pThis, DrariVio.Z104A.V1_00.XFoMan.CPSong* rktPSong)
    {
        // When that int is zero, the whole song data block is copied through the data-level copy
        // routine, and this method returns.
        if (*(int*)((nint)pThis + 4840) == 0)
        {
            asvj((DrariVio.Z104A.V1_00.XFoMan.CPSong.SPSongData*)pThis, (DrariVio.Z104A.V1_00.XFoMan.CPSong.SPSongData*)rktPSong);
            return;
        }

        // Otherwise only the scale at 12 and the sixteen tracks from 28 (ending at 28 + 16 * 240 =
        // 3868) are copied. All other song fields in the destination are kept.
        aspw((DrariVio.Z104A.V1_00.XFoMan.SScale*)((nint)pThis + 12), (DrariVio.Z104A.V1_00.XFoMan.SScale*)((nint)rktPSong + 12));
        DrariVio.Z104A.V1_00.XFoMan.CPSong* pTrack = (DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 28);
        int offset = (int)((nint)rktPSong - (nint)pThis);
        for (uint trackCount = 16u; trackCount > 0u; trackCount--)
        {
            assu((DrariVio.Z104A.V1_00.XFoMan.STrackParams*)pTrack, (DrariVio.Z104A.V1_00.XFoMan.STrackParams*)((nint)pTrack + offset));
            pTrack = (DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pTrack + 240);
        }
    }

    /// <summary>
    /// Returns the current value of the static field kmt.
    /// </summary>
    internal static byte asly()
    {
        return kmt;
    }

    /// <summary>
    /// Returns the song that starts 10524 bytes into the performance data. This is the first song
    /// built by the constructor below, and the next method returns the same address.
    /// </summary>
    internal static unsafe DrariVio.Z104A.V1_00.XFoMan.CPSong* aslz(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 10524);
    }

    internal static unsafe DrariVio.Z104A.V1_00.XFoMan.CPSong* asma(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 10524);
    }

    /// <summary>
    /// Returns the song that starts 20216 bytes into the performance data, the third song built by
    /// the constructor. The next method returns the same address.
    /// </summary>
    internal static unsafe DrariVio.Z104A.V1_00.XFoMan.CPSong* asmb(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 20216);
    }

    internal static unsafe DrariVio.Z104A.V1_00.XFoMan.CPSong* asmc(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis)
    {
        return (DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 20216);
    }

    /// <summary>
    /// Tests whether a track number lies within a bound range, with both ends inclusive.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool asmd(ushort wTrack, uint uLowerBound, uint uUpperBound)
    {
        // With a lower bound of zero only the upper bound is checked, so track 5 with bounds 0 and
        // 4 gives false. With bounds 2 and 8, track 5 passes both tests in the line below and
        // gives true.
        if (uLowerBound == 0)
            return (byte)((wTrack > uUpperBound) ? 0 : 1) != 0;

        return (byte)((wTrack <= uUpperBound && wTrack >= uLowerBound) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Constructs performance data in place and returns the same pointer. The first 18 bytes (0
    /// through 17) are each set to 255 before the sub-objects are built.
    /// </summary>
    internal static unsafe DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* asmf(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis)
    {
        *(sbyte*)pThis = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 1)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 2)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 1)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 2)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 3)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 4)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 5)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 6)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 7)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 8)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 9)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 10)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 11)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 12)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 13)) = unchecked((sbyte)255);
        *((sbyte*)((nint)pThis + 3 + 14)) = unchecked((sbyte)255);
        // The sub-objects are built in address order: arrangement info at 18, common params at 94
        // and the style at 108.
        aswt((DrariVio.Z104A.V1_00.XFoMan.TXFoArrInfo*)((nint)pThis + 18));
        aswg((DrariVio.Z104A.V1_00.XFoMan.CPerfCommonParams*)((nint)pThis + 94));
        asuk((DrariVio.Z104A.V1_00.XFoMan.CPStyle*)((nint)pThis + 108));
        void* pRealT = (void*)((nint)pThis + 2684);
        // Counts down from 4 to 0, building five real-time objects of 1568 bytes each. They occupy
        // 2684 through 10523, which ends exactly where the first song begins at 10524.
        for (int realTIndex = 4; realTIndex >= 0; realTIndex--)
        {
            asho((DrariVio.Z104A.V1_00.XFoMan.CPRealT*)pRealT);
            pRealT = (void*)((nint)pRealT + 1568);
        }

        asvf((DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 10524));
        asvf((DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 15368));
        asvf((DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 20216));
        // One more real-time object sits between the songs at 25060, apart from the array of five
        // above.
        asho((DrariVio.Z104A.V1_00.XFoMan.CPRealT*)((nint)pThis + 25060));
        asvf((DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 26632));
        asvf((DrariVio.Z104A.V1_00.XFoMan.CPSong*)((nint)pThis + 31480));
        *(sbyte*)((nint)pThis + 36324) = 1;
        *(sbyte*)((nint)pThis + 36325) = 0;
        *(sbyte*)((nint)pThis + 36326) = 0;
        *(int*)((nint)pThis + 20212) = 0;
        *(int*)((nint)pThis + 25116) = 6;
        *(sbyte*)((nint)pThis + 26628) = 0;
        *(sbyte*)((nint)pThis + 26629) = 0;
        *(sbyte*)((nint)pThis + 31476) = 0;
        *(sbyte*)((nint)pThis + 31477) = 0;
        return pThis;
    }

    /// <summary>
    /// Copies packed arrangement data into the region that starts 21 bytes into the performance
    /// data, 3 bytes into the arrangement info built at 18.
    /// </summary>
    internal static unsafe void asmg(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis, DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData* rktData)
    {
        aeyq((DrariVio.Z104A.V1_00.COutLinkArrCmdRT.SPackedArrangementData*)((nint)pThis + 21), rktData);
    }

    /// <summary>
    /// Copies style data to offset 112, which is 4 bytes into the style object at 108. This matches
    /// the 4-byte lead that the style copy method above skips.
    /// </summary>
    internal static unsafe void asmh(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis, DrariVio.Z104A.V1_00.XFoMan.CPStyle.SPStyleData* rktData)
    {
        asuo((DrariVio.Z104A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)pThis + 112), rktData);
    }

    /// <summary>
    /// Copies real-time data into slot iPosition. The address is 2688 + iPosition * 1568, 4 bytes
    /// into each real-time object placed from 2684, so slot 2 lands at 5824. The position is not
    /// range-checked; the constructor builds slots 0 through 4.
    /// </summary>
    internal static unsafe void asmi(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis, DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData* rktData, int iPosition)
    {
        ashs((DrariVio.Z104A.V1_00.XFoMan.CPRealT.SPRealTData*)((nint)pThis + iPosition * 1568 + 2688), rktData);
    }

    /// <summary>
    /// Copies master-transpose parameters to offset 112 of the performance data, the same offset
    /// that the style-data copy method writes to.
    /// </summary>
    internal static unsafe void asmj(DrariVio.Z104A.V1_00.XFoMan.CPerformanceData* pThis, DrariVio.Z104A.V1_00.XFoMan.SMasterTransposeParams* rktData)
    {
        asvv((DrariVio.Z104A.V1_00.XFoMan.SMasterTransposeParams*)((nint)pThis + 112), rktData);
    }
}
