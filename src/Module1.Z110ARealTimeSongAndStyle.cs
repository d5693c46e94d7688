/*
 * Compares, streams, loads, copies and initializes fixed-layout real-time, song, style, pad and
 * track records, reaching each field by a raw byte offset from the record start. The real-time
 * record is handled section by section in one fixed order: header, generic params, input setup,
 * ensemble, scale, four 88-byte FX descriptors, arrangement params, four 17-byte pads, four 8-byte
 * switches, four 260-byte tracks and a user DB. Chunk loaders check a type byte and a
 * version/revision pair at chunk offsets 16 to 18, then delegate the load. The song record's
 * version byte at 5317 and system track byte at 5316 are shared by its load, copy and insert-FX
 * stamping paths.
 */
using System.Runtime.InteropServices;
using DrariVio.Z110A.V1_00;
using XFoMan = DrariVio.Z110A.V1_00.XFoMan;

internal partial class Module1
{
    /// <summary>
    /// Returns true only when every section of the two real-time records matches, combining
    /// per-section comparer results.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atgy(XFoMan.CPRealT.SPRealTData* pThis, XFoMan.CPRealT.SPRealTData* rktPRealTData)
    {
        // The && chain stops at the first mismatching section, so later comparers in this chain
        // are not called once one fails.
        bool headerEqual = Module1.atyc((XFoMan.SGeneralInfo*)pThis, (XFoMan.SGeneralInfo*)rktPRealTData) && Module1.atyq((XFoMan.SGenParams*)((byte*)pThis + 48), (XFoMan.SGenParams*)((byte*)rktPRealTData + 48)) && Module1.atzd((XFoMan.SInputSetUp*)((byte*)pThis + 60), (XFoMan.SInputSetUp*)((byte*)rktPRealTData + 60)) && Module1.atzq((XFoMan.SEnsemble*)((byte*)pThis + 65), (XFoMan.SEnsemble*)((byte*)rktPRealTData + 65)) && Module1.auad((XFoMan.SScale*)((byte*)pThis + 80), (XFoMan.SScale*)((byte*)rktPRealTData + 80));
        // The byte distance between the two records lets each loop advance one pointer and reach
        // the partner element by adding it. For example, if the other record sits 2000 bytes
        // higher, the descriptor at pThis+184 is paired with pThis+2184.
        int offset = (int)((byte*)rktPRealTData - (byte*)pThis);
        bool fxEqual = true;
        byte* fx = (byte*)pThis + 96;
        uint fxCount = 4u;
        do
        {
            // Every loop always runs its four iterations, but once a comparison fails the && skips
            // the remaining comparer calls.
            fxEqual = fxEqual && Module1.atrv((XFoMan.SFxDescriptor*)fx, (XFoMan.SFxDescriptor*)(fx + offset));
            fx += 88;
            fxCount -= 1u;
        }
        while (fxCount > 0u);
        bool arrEqual = Module1.auar((XFoMan.SArrgParams*)((byte*)pThis + 448), (XFoMan.SArrgParams*)((byte*)rktPRealTData + 448));
        bool padsEqual = true;
        byte* pad = (byte*)pThis + 456;
        uint padCount = 4u;
        do
        {
            padsEqual = padsEqual && Module1.atsq((XFoMan.SPad*)pad, (XFoMan.SPad*)(pad + offset));
            pad += 17;
            padCount -= 1u;
        }
        while (padCount > 0u);
        bool switchesEqual = true;
        byte* switchData = (byte*)pThis + 524;
        uint switchCount = 4u;
        do
        {
            switchesEqual = switchesEqual && Module1.aubg((XFoMan.SSwitch*)switchData, (XFoMan.SSwitch*)(switchData + offset));
            switchData += 8;
            switchCount -= 1u;
        }
        while (switchCount > 0u);
        bool tracksEqual = true;
        byte* track = (byte*)pThis + 556;
        uint trackCount = 4u;
        do
        {
            tracksEqual = tracksEqual && Module1.atby((XFoMan.STrackParams*)track, (XFoMan.STrackParams*)(track + offset));
            track += 260;
            trackCount -= 1u;
        }
        while (trackCount > 0u);
        // The user DB at 1596 is compared only when every earlier group matched.
        return headerEqual && fxEqual && arrEqual && padsEqual && switchesEqual && tracksEqual && Module1.atti((XFoMan.SUserDB*)((byte*)pThis + 1596), (XFoMan.SUserDB*)((byte*)rktPRealTData + 1596));
    }
    /// <summary>
    /// Passes each real-time section to its stream helper in the same order atgy compares them, and
    /// returns false as soon as one helper fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atgz(XFoMan.CPRealT.SPRealTData* pThis, CDMStream* roDMStream)
    {
        bool flag = true;
        if (!Module1.atyd((XFoMan.SGeneralInfo*)pThis, roDMStream))
        {
            return false;
        }
        if (!Module1.atyr((XFoMan.SGenParams*)((byte*)pThis + 48), roDMStream))
        {
            return false;
        }
        if (!Module1.atze((XFoMan.SInputSetUp*)((byte*)pThis + 60), roDMStream))
        {
            return false;
        }
        if (!Module1.atzr((XFoMan.SEnsemble*)((byte*)pThis + 65), roDMStream))
        {
            return false;
        }
        bool flag2 = Module1.auae((XFoMan.SScale*)((byte*)pThis + 80), roDMStream);
        if (!flag2)
        {
            return false;
        }
        int num = 0;
        byte* value = (byte*)pThis + 96;
        // Runs while the last result is true, for at most four descriptors. A failing call leaves
        // flag2 false and ends the loop early.
        while (flag2 == flag)
        {
            flag2 = Module1.atry((XFoMan.SFxDescriptor*)value, roDMStream);
            num++;
            value += 88;
            if (num >= 4)
            {
                break;
            }
        }
        if (!flag2)
        {
            return false;
        }
        flag2 = Module1.auas((XFoMan.SArrgParams*)((byte*)pThis + 448), roDMStream);
        if (!flag2)
        {
            return false;
        }
        num = 0;
        byte* value2 = (byte*)pThis + 456;
        // The pad result is not checked here. A failing pad leaves flag2 false, which stops the
        // switch and track loops before their first call, and the check after the tracks then
        // returns false.
        while (flag2 == flag)
        {
            flag2 = Module1.atsr((XFoMan.SPad*)value2, roDMStream);
            num++;
            value2 += 17;
            if (num >= 4)
            {
                break;
            }
        }
        num = 0;
        byte* value3 = (byte*)pThis + 524;
        while (flag2 == flag)
        {
            flag2 = Module1.aubh((XFoMan.SSwitch*)value3, roDMStream);
            num++;
            value3 += 8;
            if (num >= 4)
            {
                break;
            }
        }
        num = 0;
        byte* value4 = (byte*)pThis + 556;
        while (flag2 == flag)
        {
            flag2 = Module1.atbz((XFoMan.STrackParams*)value4, roDMStream);
            num++;
            value4 += 260;
            if (num >= 4)
            {
                break;
            }
        }
        if (!flag2)
        {
            return false;
        }
        // The user DB is streamed only when atgn reports true for this record. Otherwise the
        // result is flag2, which is true at this point.
        if (Module1.atgn(pThis) == flag)
        {
            flag2 = Module1.attj((XFoMan.SUserDB*)((byte*)pThis + 1596), roDMStream);
            if (!flag2)
            {
                return false;
            }
        }
        return flag2;
    }
    /// <summary>
    /// The result starts as whether the chunk type byte is 10. The chunk's version is always
    /// written into the record at 1656, even if no load follows. Versions above kqb are not loaded.
    /// Version 0 or 1 with revision 0 goes to atha, whose result replaces the type check. Any other
    /// pair keeps the type-check result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool athb(XFoMan.CPRealT.SPRealTData* pThis, CChunk* roSrcChunk, byte* rbyIdx)
    {
        bool result = *((byte*)roSrcChunk + 16) == 10;
        byte version = *((byte*)roSrcChunk + 17);
        byte* ptr = (byte*)pThis + 1656;
        *ptr = version;
        if (version <= Module1.kqb)
        {
            byte revision = *((byte*)roSrcChunk + 18);
            int num = (int)version;
            if (num != 0)
            {
                if (num == 1 && revision == 0)
                {
                    result = Module1.atha(pThis, roSrcChunk, rbyIdx);
                }
            }
            else if (revision == 0)
            {
                result = Module1.atha(pThis, roSrcChunk, rbyIdx);
                // An older version-0 chunk has tracks 0 to 4 passed through atuc and atud, then
                // athd runs. The stored version is raised to kqb so the record is marked current.
                if ((uint)version < (uint)Module1.kqb)
                {
                    Module1.atuc((XFoMan.STrackParams*)((byte*)pThis + 556), 0u, 4u);
                    Module1.atud((XFoMan.STrackParams*)((byte*)pThis + 556), 0u, 4u);
                    Module1.athd(pThis);
                    *ptr = Module1.kqb;
                }
            }
        }
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool athc()
    {
        return Module1.kqb == 0;
    }
    /// <summary>
    /// Reads a 32-bit array start from pThis+4 and returns the 80-byte element at uIndex. For
    /// example, index 2 gives start+160.
    /// </summary>
    internal static unsafe CInsertFX* athe(avg* pThis, uint uIndex)
    {
        return (CInsertFX*)((byte*)(*(int*)((byte*)pThis + 4)) + uIndex * 80u);
    }
    /// <summary>
    /// Sets the first three bytes to -1 (0xFF) and returns the same pointer so the call can be
    /// chained.
    /// </summary>
    internal static unsafe XFoMan.CPSong.SPSongData.TPSongDataStructureDescriptor* athn(XFoMan.CPSong.SPSongData.TPSongDataStructureDescriptor* pThis)
    {
        *(sbyte*)pThis = -1;
        *((sbyte*)pThis + 1) = -1;
        *((sbyte*)pThis + 2) = -1;
        return pThis;
    }
    /// <summary>
    /// Only the song block (4276) and the arrangement block (4804) are known; any other block
    /// yields null. The gap of 528 bytes equals six 88-byte descriptors, so the song block holds
    /// six descriptors before the arrangement block begins.
    /// </summary>
    internal static unsafe XFoMan.SFxDescriptor* atho(XFoMan.CPSong.SPSongData* pThis, EFXBlock eFxBlock)
    {
        byte* block;
        if (eFxBlock != EFXBlock.eFxBlock_Song)
        {
            if (eFxBlock != EFXBlock.eFxBlock_Arr)
            {
                return null;
            }
            block = (byte*)pThis + 4804;
        }
        else
        {
            block = (byte*)pThis + 4276;
        }
        return (XFoMan.SFxDescriptor*)block;
    }
    /// <summary>
    /// Writes the current song version kqv into the same byte that atie fills from a chunk's
    /// version.
    /// </summary>
    internal static unsafe void athp(XFoMan.CPSong.SPSongData* pThis)
    {
        *((byte*)pThis + 5317) = Module1.kqv;
    }
    internal static unsafe void athr(void* pThis, avg* krtInsertFXs)
    {
    }
    /// <summary>
    /// When the int at 5320 is zero, the whole song data is copied via athx. Otherwise only the
    /// scale and the 16 tracks are copied.
    /// </summary>
    internal static unsafe void atht(XFoMan.CPSong* pThis, XFoMan.CPSong* rktPSong)
    {
        if (*(int*)((byte*)pThis + 5320) == 0)
        {
            Module1.athx((XFoMan.CPSong.SPSongData*)pThis, (XFoMan.CPSong.SPSongData*)rktPSong);
            return;
        }
        Module1.auac((XFoMan.SScale*)((byte*)pThis + 12), (XFoMan.SScale*)((byte*)rktPSong + 12));
        byte* value = (byte*)pThis + 28;
        // The distance between the two songs, added to the walking target pointer, gives the
        // source track.
        int num = (int)((byte*)rktPSong - (byte*)pThis);
        uint num2 = 16u;
        do
        {
            Module1.atbx((XFoMan.STrackParams*)value, (XFoMan.STrackParams*)(value + num));
            value += 260;
            num2 -= 1u;
        }
        while (num2 > 0u);
    }
    /// <summary>
    /// Copies the song data section by section. The 10 descriptors from 4276 span both FX blocks
    /// and end at 5156, since 4276+880=5156. The 16 tracks from 28 end at 4188, since 28+4160=4188.
    /// The system track byte at 5316 is left unchanged.
    /// </summary>
    internal static unsafe void athx(XFoMan.CPSong.SPSongData* pThis, XFoMan.CPSong.SPSongData* rktPSongData)
    {
        Module1.auac((XFoMan.SScale*)((byte*)pThis + 12), (XFoMan.SScale*)((byte*)rktPSongData + 12));
        byte* value = (byte*)pThis + 4276;
        int num = (int)((byte*)rktPSongData - (byte*)pThis);
        uint num2 = 10u;
        do
        {
            Module1.atru((XFoMan.SFxDescriptor*)value, (XFoMan.SFxDescriptor*)(value + num));
            value += 88;
            num2 -= 1u;
        }
        while (num2 > 0u);
        byte* value2 = (byte*)pThis + 28;
        uint num3 = 16u;
        do
        {
            Module1.atbx((XFoMan.STrackParams*)value2, (XFoMan.STrackParams*)(value2 + num));
            value2 += 260;
            num3 -= 1u;
        }
        while (num3 > 0u);
        Module1.atth((XFoMan.SUserDB*)((byte*)pThis + 4188), (XFoMan.SUserDB*)((byte*)rktPSongData + 4188));
        Module1.atth((XFoMan.SUserDB*)((byte*)pThis + 4232), (XFoMan.SUserDB*)((byte*)rktPSongData + 4232));
        Module1.atfo((avh*)((byte*)pThis + 5156), (avh*)((byte*)rktPSongData + 5156));
        Module1.atfo((avh*)((byte*)pThis + 5172), (avh*)((byte*)rktPSongData + 5172));
        // Eight 16-byte insert-FX list entries start at 5188 and end at 5316, since 5188+128=5316.
        // Each is copied by atcr.
        byte b = 0;
        do
        {
            // Entry offset for list b. For example, b=3 gives 48, which is the entry at 5236.
            int num4 = (int)b * 16;
            Module1.atcr((avg*)((byte*)pThis + num4 + 5188), (avg*)((byte*)rktPSongData + num4 + 5188));
            b = (byte)(b + 1u);
        }
        while (b < 8);
        *((byte*)pThis + 5317) = *((byte*)rktPSongData + 5317);
    }
    internal static unsafe void athy(XFoMan.CPSong.SPSongData* pThis)
    {
    }
    internal static unsafe void athz(XFoMan.CPSong.SPSongData* pThis)
    {
    }
    /// <summary>
    /// For each of the eight list entries, reads the begin pointer at entry offset +4 and the end
    /// pointer at +8. Each 80-byte insert FX between them is then stamped. An empty list, where
    /// begin equals end, is skipped.
    /// </summary>
    internal static unsafe void atia(XFoMan.CPSong.SPSongData* pThis)
    {
        byte b = 0;
        do
        {
            byte* entry = (byte*)pThis + b * 16;
            CInsertFX* ptr = (CInsertFX*)(*(int*)(entry + 5192));
            if ((int)ptr != *(int*)(entry + 5196))
            {
                // Each insert FX gets its list index at +76, and the system track byte from 5316
                // plus 9 at +72. For example, system track 2 gives 11. The sbyte cast wraps sums
                // above 127: 120 gives -127.
                sbyte blockIndex = (sbyte)b;
                byte* sysTrack = (byte*)pThis + 5316;
                do
                {
                    *(int*)((byte*)ptr + 76) = blockIndex;
                    *((sbyte*)ptr + 72) = (sbyte)(*sysTrack + 9);
                    ptr = (CInsertFX*)((byte*)ptr + 80);
                }
                while ((int)ptr != *(int*)(entry + 5196));
            }
            b = (byte)(b + 1u);
        }
        while (b < 8);
    }
    /// <summary>
    /// Passes the song's generic params at 0, its scale at 12, 10 FX descriptors and 16 tracks to
    /// the stream helpers. A failure at any point stops every later call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atid(XFoMan.CPSong.SPSongData* pThis, CDMStream* roDMStream)
    {
        bool flag = true;
        if (!Module1.atyr((XFoMan.SGenParams*)pThis, roDMStream))
        {
            return false;
        }
        bool flag2 = Module1.auae((XFoMan.SScale*)((byte*)pThis + 12), roDMStream);
        if (!flag2)
        {
            return false;
        }
        int num = 0;
        byte* value = (byte*)pThis + 4276;
        while (flag2 == flag)
        {
            flag2 = Module1.atry((XFoMan.SFxDescriptor*)value, roDMStream);
            num++;
            value += 88;
            if (num >= 10)
            {
                break;
            }
        }
        num = 0;
        byte* value2 = (byte*)pThis + 28;
        while (flag2 == flag)
        {
            flag2 = Module1.atbz((XFoMan.STrackParams*)value2, roDMStream);
            num++;
            value2 += 260;
            if (num >= 16)
            {
                break;
            }
        }
        return flag2;
    }
    /// <summary>
    /// Same version gate as athb but for song chunks: the type byte must be 23, the version is
    /// stored at 5317, and there is no upgrade step after loading.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atie(XFoMan.CPSong.SPSongData* pThis, CChunk* roSrcChunk)
    {
        bool result = *((byte*)roSrcChunk + 16) == 23;
        byte version = *((byte*)roSrcChunk + 17);
        byte* ptr = (byte*)pThis + 5317;
        *ptr = version;
        if (version <= Module1.kqv)
        {
            byte revision = *((byte*)roSrcChunk + 18);
            int num = (int)version;
            if (num != 0)
            {
                if (num == 1 && revision == 0)
                {
                    result = Module1.atih(pThis, roSrcChunk);
                }
            }
            else if (revision == 0)
            {
                result = Module1.atih(pThis, roSrcChunk);
            }
        }
        return result;
    }
    internal static unsafe XFoMan.SFxDescriptor* atif(XFoMan.CPSong.SPSongData* pThis, EFXBlock eFxBlock)
    {
        switch (eFxBlock)
        {
            case EFXBlock.eFxBlock_Song:
                return (XFoMan.SFxDescriptor*)((byte*)pThis + 4276);
            case EFXBlock.eFxBlock_Arr:
                return (XFoMan.SFxDescriptor*)((byte*)pThis + 4804);
            default:
                return null;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool atig()
    {
        // True when the current song version constant kqv is zero.
        return Module1.kqv == 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atir(uint uEffect, byte* pkbyBuffer, uint* ruEffectTG01, byte* pbyBufferTG01)
    {
        // Forwards unchanged to GBL_ConvertTGL96FX and returns its result.
        return Module1.GBL_ConvertTGL96FX(uEffect, pkbyBuffer, ruEffectTG01, pbyBufferTG01);
    }
    /// <summary>
    /// Always reports success with effect number 0 and leaves the output buffer untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool atis(uint uEffect, byte* pkbyBuffer, uint* ruEffectTGL96, byte* pbyBufferTGL96)
    {
        *ruEffectTGL96 = 0u;
        return true;
    }
    internal static unsafe DrariVio.Z110A.V1_00.SPad* atjk(DrariVio.Z110A.V1_00.SPad* pThis)
    {
        Module1.atjl(pThis);
        return pThis;
    }
    /// <summary>
    /// Writes the 10-byte pad defaults: bytes 0 to 1 zero, then the fixed values for bytes 2 to 9.
    /// Style pads are laid out 10 bytes apart, matching this size.
    /// </summary>
    internal static unsafe void atjl(DrariVio.Z110A.V1_00.SPad* pThis)
    {
        sbyte* pad = (sbyte*)pThis;
        *(short*)pad = 0;
        pad[2] = -1;
        pad[3] = 100;
        pad[4] = 64;
        pad[5] = 127;
        pad[6] = 127;
        pad[7] = -1;
        pad[8] = 0;
        pad[9] = 0;
    }
    /// <summary>
    /// Writes 37 default bytes (offsets 0 to 36) in the same layout that atks copies and atkt
    /// reports. The first int is 768, and most level fields are 64 or 127.
    /// </summary>
    internal static unsafe void atkm(DrariVio.Z110A.V1_00.STrackParams* pThis)
    {
        sbyte* track = (sbyte*)pThis;
        *(int*)track = 768;
        track[4] = 0;
        track[5] = 127;
        track[6] = 0;
        track[7] = 127;
        *(int*)(track + 8) = 0;
        track[12] = 127;
        track[13] = 64;
        track[14] = 64;
        track[15] = 0;
        track[16] = 64;
        track[17] = 64;
        track[18] = 64;
        track[19] = 64;
        track[20] = 64;
        track[21] = 64;
        track[22] = 64;
        track[23] = 64;
        track[24] = 1;
        track[25] = 0;
        track[26] = 0;
        track[27] = 127;
        track[28] = 127;
        track[29] = 0;
        track[30] = 0;
        track[31] = 0;
        *(int*)(track + 32) = 0;
        track[36] = 2;
    }
    internal static unsafe DrariVio.Z110A.V1_00.STrackParams* atkn(DrariVio.Z110A.V1_00.STrackParams* pThis)
    {
        Module1.atkm(pThis);
        return pThis;
    }
    /// <summary>
    /// Copies exactly the 37 bytes that atkm initializes, field by field. Bytes past offset 36 are
    /// left as they were.
    /// </summary>
    internal static unsafe void atks(DrariVio.Z110A.V1_00.STrackParams* pThis, DrariVio.Z110A.V1_00.STrackParams* rktTrackParams)
    {
        byte* target = (byte*)pThis;
        byte* source = (byte*)rktTrackParams;
        *(int*)target = *(int*)source;
        target[4] = source[4];
        target[5] = source[5];
        target[6] = source[6];
        target[7] = source[7];
        *(int*)(target + 8) = *(int*)(source + 8);
        target[12] = source[12];
        target[13] = source[13];
        target[14] = source[14];
        target[15] = source[15];
        target[16] = source[16];
        target[17] = source[17];
        target[18] = source[18];
        target[19] = source[19];
        target[20] = source[20];
        target[21] = source[21];
        target[22] = source[22];
        target[23] = source[23];
        target[24] = source[24];
        target[25] = source[25];
        target[26] = source[26];
        target[27] = source[27];
        target[28] = source[28];
        target[29] = source[29];
        target[30] = source[30];
        target[31] = source[31];
        *(int*)(target + 32) = *(int*)(source + 32);
        target[36] = source[36];
    }
    internal static unsafe int atkt(DrariVio.Z110A.V1_00.STrackParams* pThis)
    {
        // Returns the fixed size 37 without reading the record.
        return 37;
    }
    internal static unsafe int atlq(CDMStream* roDMStream, CChunk* roDstChunk)
    {
        return 1;
    }
    internal static unsafe int atlr(CChunk* roSrcChunk, CDMStream* roDMStream)
    {
        return 1;
    }
    /// <summary>
    /// Reads eight 20-byte style track params, then four 10-byte pads from offset 160 (8×20=160).
    /// The condition reduces to revision == 1, so pads are read only for revision 1. The result is
    /// always 1.
    /// </summary>
    internal static unsafe int atls(CChunk* roSrcChunk, DrariVio.Z110A.V1_00.CXpStyle* rtXpStyle)
    {
        byte* value = (byte*)rtXpStyle;
        uint num = 8u;
        do
        {
            Module1.atly(roSrcChunk, (DrariVio.Z110A.V1_00.SXTrkParams*)value);
            value += 20;
            num -= 1u;
        }
        while (num > 0u);
        byte revision = *((byte*)roSrcChunk + 18);
        int num2 = (int)revision;
        if (num2 != 0 && num2 == 1 && revision == 1)
        {
            byte* value2 = (byte*)rtXpStyle + 160;
            uint num3 = 4u;
            do
            {
                Module1.atjq(roSrcChunk, (DrariVio.Z110A.V1_00.SPad*)value2);
                value2 += 10;
                num3 -= 1u;
            }
            while (num3 > 0u);
        }
        return 1;
    }
    /// <summary>
    /// Passes all eight tracks and all four pads to the stream regardless of revision, unlike atls,
    /// and always returns 1.
    /// </summary>
    internal static unsafe int atlt(DrariVio.Z110A.V1_00.CXpStyle* pThis, CDMStream* roStream)
    {
        byte* value = (byte*)pThis;
        uint num = 8u;
        do
        {
            Module1.atlv((DrariVio.Z110A.V1_00.SXTrkParams*)value, (CMStream*)roStream);
            value += 20;
            num -= 1u;
        }
        while (num > 0u);
        byte* value2 = (byte*)pThis + 160;
        uint num2 = 4u;
        do
        {
            Module1.atjn((DrariVio.Z110A.V1_00.SPad*)value2, roStream);
            value2 += 10;
            num2 -= 1u;
        }
        while (num2 > 0u);
        return 1;
    }
    /// <summary>
    /// Writes 18 default bytes: int 0, eight 127s, five zeros and 90 at offset 17. Bytes 18 and 19
    /// of each 20-byte slot are not touched.
    /// </summary>
    internal static unsafe void atlu(DrariVio.Z110A.V1_00.SXTrkParams* pThis)
    {
        sbyte* trackParams = (sbyte*)pThis;
        *(int*)trackParams = 0;
        trackParams[4] = 127;
        trackParams[5] = 127;
        trackParams[6] = 127;
        trackParams[7] = 127;
        trackParams[8] = 127;
        trackParams[9] = 127;
        trackParams[10] = 127;
        trackParams[11] = 127;
        trackParams[12] = 0;
        trackParams[13] = 0;
        trackParams[14] = 0;
        trackParams[15] = 0;
        trackParams[16] = 0;
        trackParams[17] = 90;
    }
    internal static unsafe int atlz(CChunk* roSrcChunk, CDMStream* roDMStream)
    {
        return 1;
    }
    internal static unsafe DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo_BPMExtendedSize* atmj(DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo_BPMExtendedSize* pThis)
    {
        // Initializes the extended info through the base-type initializer at the same address,
        // then returns it for chaining.
        Module1.afbe((DrariVio.Z110A.V1_00.XFoMan.TXFoArrInfo*)pThis);
        return pThis;
    }
    internal static unsafe void atmk(DrariVio.Z110A.V1_00.XFoMan.CPStyle* pThis, DrariVio.Z110A.V1_00.XFoMan.CPStyle* rktPStyle)
    {
        // Style data starts 4 bytes into the style object, so both sides are offset before
        // copying.
        Module1.atef((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((byte*)pThis + 4), (DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((byte*)rktPStyle + 4));
    }
    /// <summary>
    /// The system track must be stored at 5316 before atia runs, because atia derives each insert
    /// FX's +72 value from that byte. athy and athz have no effect.
    /// </summary>
    internal static unsafe void atml(DrariVio.Z110A.V1_00.XFoMan.CPSong* pThis, byte bySysTrack0)
    {
        *((byte*)pThis + 5316) = bySysTrack0;
        Module1.athy((XFoMan.CPSong.SPSongData*)pThis);
        Module1.athz((XFoMan.CPSong.SPSongData*)pThis);
        Module1.atia((XFoMan.CPSong.SPSongData*)pThis);
    }
}
