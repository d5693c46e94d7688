/*
 * Provides pointer-based helpers for several fixed-layout records: initialisers that write fixed
 * bytes and defaults, copy routines, and byte-by-byte equality tests. For SArrgParams, SSwitch,
 * SVocalProcessorPreset and SSplitSetting, the copy and compare routines cover only the leading
 * payload bytes and leave the trailing fixed bytes alone. The CPrfBase getters map a track number
 * to a group through aucq and pick a row, using a slot index kept at offset 2368 for group 1. They
 * then read a value from a table of 36-byte rows starting at offset 2372; the matching setters and
 * several other entry points return fixed results without touching state. SParamAttr, CFxProc and
 * CFXLibInterface accessors read fields at fixed offsets, auht advances a retry state machine kept
 * at offset 492, and auig decodes a typed, endian-aware and optionally bit-masked value from a
 * parameter buffer.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using DrariVio.Z110A.V1_00.XFoMan;

partial class Module1
{
    /// <summary>
    /// Compares two SEnsemble records byte by byte and returns true only when byte 0 and bytes 2
    /// through 11 all match. Byte 1 is never read, so two records that differ only there still
    /// compare equal. Reading bytes 3 and 4 as sbyte gives the same outcome as a byte compare.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool atzq(DrariVio.Z110A.V1_00.XFoMan.SEnsemble* pThis, DrariVio.Z110A.V1_00.XFoMan.SEnsemble* rktEnsemble) {
        byte* pSelf = (byte*)pThis;
        byte* pOther = (byte*)rktEnsemble;
        byte result;
        if (*pSelf == *pOther
            && *(pSelf + 2) == *(pOther + 2)
            && *((sbyte*)(pSelf + 3)) == *((sbyte*)(pOther + 3))
            && *((sbyte*)(pSelf + 4)) == *((sbyte*)(pOther + 4))
            && *(pSelf + 5) == *(pOther + 5)
            && *(pSelf + 6) == *(pOther + 6)
            && *(pSelf + 7) == *(pOther + 7)
            && *(pSelf + 8) == *(pOther + 8)
            && *(pSelf + 9) == *(pOther + 9)
            && *(pSelf + 10) == *(pOther + 10)
            && *(pSelf + 11) == *(pOther + 11)) {
            result = 1;
        }
        else {
            result = 0;
        }
        return (result != 0);
    }

    /// <summary>
    /// Copies a 14-byte SScale: bytes 0 and 1 directly, then bytes 2 through 13 in the loop.
    /// distance is the gap from destination to source, so pDst + distance always points at the same
    /// offset inside rktScale. For example, with pThis at 0x1000 and rktScale at 0x1040, distance
    /// is 64 and writing 0x1002 reads 0x1042.
    /// </summary>
    internal unsafe static void auac(DrariVio.Z110A.V1_00.XFoMan.SScale* pThis, DrariVio.Z110A.V1_00.XFoMan.SScale* rktScale) {
        byte* pDst;
        uint count;
        int distance;
        *((byte*)pThis) = *((byte*)rktScale);
        *((byte*)pThis + 1) = *((byte*)rktScale + 1);
        pDst = (byte*)pThis + 2;
        distance = (int)((byte*)rktScale - (byte*)pThis);
        // Twelve iterations cover offsets 2 to 13, which with bytes 0 and 1 makes the full 14
        // bytes.
        count = 12;
        do {
            *((sbyte*)pDst) = *((sbyte*)(pDst + distance));
            pDst = pDst + 1;
            count = count - 1;
        }
        while (count != 0);
    }

    /// <summary>
    /// Equality counterpart of auac over the same 14 bytes. The loop walks all twelve bytes at
    /// offsets 2 to 13 even after a mismatch, because isEqual only carries the result forward and
    /// never breaks out. Bytes 0 and 1 are checked afterwards.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool auad(DrariVio.Z110A.V1_00.XFoMan.SScale* pThis, DrariVio.Z110A.V1_00.XFoMan.SScale* rktScale) {
        int index;
        bool isEqual;
        int result;
        int matches;
        isEqual = true;
        index = 0;
        do {
            if (isEqual && *((sbyte*)((byte*)pThis + index + 2)) == *((sbyte*)((byte*)rktScale + index + 2))) {
                matches = 1;
            }
            else {
                matches = 0;
            }
            isEqual = (matches != 0);
            index = index + 1;
        }
        while (((uint)index) < 12);
        if (isEqual
            && *((byte*)pThis) == *((byte*)rktScale)
            && *((byte*)pThis + 1) == *((byte*)rktScale + 1)) {
            result = 1;
        }
        else {
            result = 0;
        }
        return (result != 0);
    }

    /// <summary>
    /// Initialises an SArrgParams: bytes 5, 6 and 7 receive 20, 0 and 0, and bytes 0 to 4 are
    /// zeroed. It returns the same pointer so a call can be chained. auap, auaq and auar work only
    /// on bytes 0 to 4, so the values written to bytes 5 to 7 stay as set here.
    /// </summary>
    internal unsafe static DrariVio.Z110A.V1_00.XFoMan.SArrgParams* auao(DrariVio.Z110A.V1_00.XFoMan.SArrgParams* pThis) {
        *((sbyte*)((byte*)pThis + 5)) = 20;
        *((sbyte*)((byte*)pThis + 6)) = 0;
        *((sbyte*)((byte*)pThis + 7)) = 0;
        *((sbyte*)pThis) = 0;
        *((sbyte*)((byte*)pThis + 1)) = 0;
        *((sbyte*)((byte*)pThis + 2)) = 0;
        *((sbyte*)((byte*)pThis + 3)) = 0;
        *((sbyte*)((byte*)pThis + 4)) = 0;
        return pThis;
    }

    /// <summary>
    /// Resets bytes 0 to 4 to zero, the state auao leaves them in, without touching bytes 5 to 7.
    /// </summary>
    internal unsafe static void auap(DrariVio.Z110A.V1_00.XFoMan.SArrgParams* pThis) {
        *((sbyte*)pThis) = 0;
        *((sbyte*)((byte*)pThis + 1)) = 0;
        *((sbyte*)((byte*)pThis + 2)) = 0;
        *((sbyte*)((byte*)pThis + 3)) = 0;
        *((sbyte*)((byte*)pThis + 4)) = 0;
    }

    /// <summary>
    /// Copies only the five bytes at offsets 0 to 4 from rktArrgParams; the destination keeps its
    /// own bytes 5 to 7.
    /// </summary>
    internal unsafe static void auaq(DrariVio.Z110A.V1_00.XFoMan.SArrgParams* pThis, DrariVio.Z110A.V1_00.XFoMan.SArrgParams* rktArrgParams) {
        *((byte*)pThis) = *((byte*)rktArrgParams);
        *((byte*)pThis + 1) = *((byte*)rktArrgParams + 1);
        *((byte*)pThis + 2) = *((byte*)rktArrgParams + 2);
        *((byte*)pThis + 3) = *((byte*)rktArrgParams + 3);
        *((byte*)pThis + 4) = *((byte*)rktArrgParams + 4);
    }

    /// <summary>
    /// Returns true when bytes 0 to 4 match in both records; bytes 5 to 7 take no part.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool auar(DrariVio.Z110A.V1_00.XFoMan.SArrgParams* pThis, DrariVio.Z110A.V1_00.XFoMan.SArrgParams* rktArrgParams) {
        byte result;
        if (*((byte*)pThis) == *((byte*)rktArrgParams)
            && *((byte*)pThis + 1) == *((byte*)rktArrgParams + 1)
            && *((byte*)pThis + 2) == *((byte*)rktArrgParams + 2)
            && *((byte*)pThis + 3) == *((byte*)rktArrgParams + 3)
            && *((byte*)pThis + 4) == *((byte*)rktArrgParams + 4)) {
            result = 1;
        }
        else {
            result = 0;
        }
        return (result != 0);
    }

    /// <summary>
    /// Initialises an SSwitch: bytes 4, 5 and 6 get 21, 0 and 1, and the int at offset 0 is set to
    /// zero. aube, aubf and aubg act only on that int.
    /// </summary>
    internal unsafe static DrariVio.Z110A.V1_00.XFoMan.SSwitch* aubd(DrariVio.Z110A.V1_00.XFoMan.SSwitch* pThis) {
        *((sbyte*)((byte*)pThis + 4)) = 21;
        *((sbyte*)((byte*)pThis + 5)) = 0;
        *((sbyte*)((byte*)pThis + 6)) = 1;
        *((int*)pThis) = 0;
        return pThis;
    }

    /// <summary>
    /// Zeroes the int at offset 0, the value aubd also starts with.
    /// </summary>
    internal unsafe static void aube(DrariVio.Z110A.V1_00.XFoMan.SSwitch* pThis) {
        *((int*)pThis) = 0;
    }

    /// <summary>
    /// Copies the four-byte int at offset 0; bytes 4 to 6 of the destination are kept.
    /// </summary>
    internal unsafe static void aubf(DrariVio.Z110A.V1_00.XFoMan.SSwitch* pThis, DrariVio.Z110A.V1_00.XFoMan.SSwitch* rktSwitch) {
        *((int*)pThis) = *((int*)rktSwitch);
    }

    /// <summary>
    /// The records count as equal when the ints at offset 0 match, whatever bytes 4 to 6 hold.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool aubg(DrariVio.Z110A.V1_00.XFoMan.SSwitch* pThis, DrariVio.Z110A.V1_00.XFoMan.SSwitch* rktSwitch) {
        return ((*((int*)pThis) == *((int*)rktSwitch)) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Initialises a CPerfCommonParams: bytes 0 to 2 get 28, 0 and 0. The embedded
    /// SVocalProcessorPreset at offset 3 and SSplitSetting at offset 9 are then set up by their own
    /// initialisers, auep and aufb. auep writes offsets 0 to 5 of its record, so it fills bytes 3
    /// to 8 here, right up to where the split setting begins.
    /// </summary>
    internal unsafe static DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* aubr(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* pThis) {
        *((sbyte*)pThis) = 28;
        *((sbyte*)((byte*)pThis + 1)) = 0;
        *((sbyte*)((byte*)pThis + 2)) = 0;
        DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* ptr0 = (DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset*)((byte*)pThis + 3);
        auep(ptr0);
        DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* ptr1 = (DrariVio.Z110A.V1_00.XFoMan.SSplitSetting*)((byte*)pThis + 9);
        aufb(ptr1);
        return pThis;
    }

    /// <summary>
    /// Copies the two embedded records through aueq and aufc, each of which moves only its payload
    /// bytes. Bytes 0 to 2 of the destination and the fixed bytes of both nested records stay as
    /// they were.
    /// </summary>
    internal unsafe static void aubs(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* pThis, DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* rkTPerfCommonParams) {
        DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* ptr0 = (DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset*)((byte*)pThis + 3);
        aueq(ptr0, (DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset*)((byte*)rkTPerfCommonParams + 3));
        DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* ptr1 = (DrariVio.Z110A.V1_00.XFoMan.SSplitSetting*)((byte*)pThis + 9);
        aufc(ptr1, (DrariVio.Z110A.V1_00.XFoMan.SSplitSetting*)((byte*)rkTPerfCommonParams + 9));
    }

    /// <summary>
    /// Reads the embedded records from roDMStream in order: the vocal preset at offset 3 through
    /// auer, then the split setting at offset 9 through aufd, but only if the first read succeeded.
    /// The result reports the first read only; aufd's own outcome is not passed on.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool aubt(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* pThis, CDMStream* roDMStream) {
        bool expected = true;
        bool result = auer((DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset*)((byte*)pThis + 3), roDMStream);
        if (result == expected) {
            aufd((DrariVio.Z110A.V1_00.XFoMan.SSplitSetting*)((byte*)pThis + 9), roDMStream);
        }
        return result;
    }

    /// <summary>
    /// Always returns false and leaves roDMStream untouched.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool aubu(DrariVio.Z110A.V1_00.XFoMan.CPerfCommonParams* pThis, CDMStream* roDMStream) {
        return false;
    }

    /// <summary>
    /// For slot 1, returns the int stored at offset 2368 truncated to a byte, so 258 becomes 2; any
    /// other bySlot gives 0. aucr and the byte getters read the same int as their row index for
    /// group 1.
    /// </summary>
    internal unsafe static byte aucn(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte bySlot) {
        int slot;
        if (bySlot == 1) {
            slot = *((int*)((byte*)pThis + 2368));
        }
        else {
            slot = 0;
        }
        return ((byte)slot);
    }

    /// <summary>
    /// Has an empty body, as does aucp below; neither reads byCurrentTrack nor hRTSender.
    /// </summary>
    internal unsafe static void auco(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte byCurrentTrack, void* hRTSender) {
    }

    internal unsafe static void aucp(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte byCurrentTrack, void* hRTSender) {
    }

    /// <summary>
    /// Maps a system track number to a group index. Tracks 0 to 3 give 1, 4 to 11 give 0, 12 to 19
    /// give 2, 20 to 27 give 3, 28 to 35 give 4, 36 to 43 give 5, and anything from 44 up gives -1.
    /// Each check subtracts the range start in ushort arithmetic, so a smaller value wraps to a
    /// large number and fails the test; for example, 2 - 4 wraps to 65534, which is not below 8.
    /// </summary>
    internal unsafe static int aucq(DrariVio.Z110A.V1_00.CPrfBase* pThis, ushort wSysTrk) {
        if (wSysTrk < 4) {
            return 1;
        }
        if (((ushort)(wSysTrk - 4)) < 8) {
            return 0;
        }
        // Each 16-track range splits in halves: track 15 gives 15 - 12 = 3, below 8, so group 2,
        // while track 22 gives 10, so group 3.
        if (((ushort)(wSysTrk - 12)) < 16) {
            return (((ushort)(wSysTrk - 12)) < 8) ? 2 : 3;
        }
        if (((ushort)(wSysTrk - 28)) < 16) {
            return (((ushort)(wSysTrk - 28)) < 8) ? 4 : 5;
        }
        return -1;
    }

    /// <summary>
    /// Reads one 16-bit value for a track. The group from aucq and a slot choose one of four rows
    /// per group, each row holding 18 ushorts (36 bytes), and byPos picks the word in the row. It
    /// returns 1 after writing *pwData, or -1 with *pwData untouched when aucq rejects the track.
    /// Callers keep byPos below 18 to stay within the row.
    /// </summary>
    internal unsafe static int aucr(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte byPos, ushort* pwData, byte byTrack) {
        int group;
        int slot;
        int result = -1;
        // Worked example: track 5 gives group 0 and slot 0, so byPos 3 reads offset 2372 + (0 * 18
        // + 3) * 2 = 2378. Track 2 with 1 stored at offset 2368 gives row 1 * 4 + 1 = 5, so byPos
        // 3 reads 2372 + (5 * 18 + 3) * 2 = 2558.
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            // Only group 1 uses the stored slot at offset 2368; every other group reads the first
            // row of its block of four.
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pwData = *((ushort*)((byte*)pThis + 2372 + ((group * 4 + (byte)slot) * 18 + byPos) * 2));
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// aucs and auct always return -1 without reading or writing anything.
    /// </summary>
    internal unsafe static int aucs(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte byFootageIdx, ushort* pkwData, CRTRouterApi.STrackConfig* rtTrackConfig, byte byTrack) {
        return -1;
    }

    internal unsafe static int auct(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte byParam, byte* pkbyData, CRTRouterApi.STrackConfig* rtTrackConfig, byte byTrack) {
        return -1;
    }

    /// <summary>
    /// Always returns false, and nothing is stored.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool aucu(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte bySysTrack, byte byIndex, byte byValue) {
        return false;
    }

    /// <summary>
    /// Empty body; byValue is dropped.
    /// </summary>
    internal unsafe static void aucv(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte bySysTrack, byte byIndex, byte byValue) {
    }

    /// <summary>
    /// aucw through aucz all return 0 and leave their output bytes unwritten.
    /// </summary>
    internal unsafe static int aucw(DrariVio.Z110A.V1_00.CUserDB* pThis, byte byNRPN, byte* rbyFootage) {
        return 0;
    }

    internal unsafe static int aucx(DrariVio.Z110A.V1_00.CUserDB* pThis, byte byNRPN, byte* rbyNoise) {
        return 0;
    }

    internal unsafe static int aucy(DrariVio.Z110A.V1_00.CUserDB* pThis, byte byIdx, byte* rbyNRPN_99, byte* rbyNRPN_98, byte* rbyVal) {
        return 0;
    }

    internal unsafe static int aucz(DrariVio.Z110A.V1_00.CUserDB* pThis, byte byIdx, byte* rbyNRPN_99, byte* rbyNRPN_98, byte* rbyVal) {
        return 0;
    }

    /// <summary>
    /// Reads one byte for a track from the same 36-byte rows aucr uses. Group and slot pick the row
    /// exactly as there, and the fixed offset selects the column: 2395 is 2372 + 23, so this is
    /// byte 23 of the row. It returns 1 after writing *pbyData, or -1 with it untouched for a
    /// rejected track.
    /// </summary>
    internal unsafe static int auda(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        // Example: track 20 gives group 3 and slot 0, so the read is at 3 * 4 * 36 + 2395 = 2827.
        int step = 2395;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Always returns -1: aucq is called but its result is discarded, so *pkbyData is never read
    /// and nothing is stored.
    /// </summary>
    internal unsafe static int audb(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        aucq(pThis, byTrack);
        return -1;
    }

    /// <summary>
    /// Same lookup as auda with offset 2394, byte 22 of the row.
    /// </summary>
    internal unsafe static int audc(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        int step = 2394;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 without calling aucq or reading its arguments.
    /// </summary>
    internal unsafe static int audd(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        return -1;
    }

    /// <summary>
    /// Offset 2390 is 2372 + 18, byte 18 of the row and the lowest of the eight columns these byte
    /// getters read, bytes 18 through 25. aucr with byPos 9 to 12 reads those same bytes as
    /// ushorts.
    /// </summary>
    internal unsafe static int aude(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        int step = 2390;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Like audb, returns -1 after discarding aucq's result.
    /// </summary>
    internal unsafe static int audf(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        aucq(pThis, byTrack);
        return -1;
    }

    /// <summary>
    /// Same lookup with offset 2392, byte 20 of the row.
    /// </summary>
    internal unsafe static int audg(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        int step = 2392;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 after discarding aucq's result.
    /// </summary>
    internal unsafe static int audh(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        aucq(pThis, byTrack);
        return -1;
    }

    /// <summary>
    /// Same lookup with offset 2391, byte 19 of the row.
    /// </summary>
    internal unsafe static int audi(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        int step = 2391;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 after discarding aucq's result.
    /// </summary>
    internal unsafe static int audj(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        aucq(pThis, byTrack);
        return -1;
    }

    /// <summary>
    /// Same lookup with offset 2393, byte 21 of the row.
    /// </summary>
    internal unsafe static int audk(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        int step = 2393;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 after discarding aucq's result.
    /// </summary>
    internal unsafe static int audl(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        aucq(pThis, byTrack);
        return -1;
    }

    /// <summary>
    /// Same lookup with offset 2397, byte 25, the highest column any of these getters reads.
    /// </summary>
    internal unsafe static int audm(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        int step = 2397;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 after discarding aucq's result.
    /// </summary>
    internal unsafe static int audn(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        aucq(pThis, byTrack);
        return -1;
    }

    /// <summary>
    /// Same lookup with offset 2396, byte 24 of the row.
    /// </summary>
    internal unsafe static int audo(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pbyData, byte byTrack) {
        int step = 2396;
        int group;
        int slot;
        int result = -1;
        group = aucq(pThis, byTrack);
        if ((group != -1)) {
            if ((((System.UInt32) group) == 1)) {
                slot = *((int*)((byte*)pThis + 2368));
            }
            else {
                slot = 0;
            }
            *pbyData = *((byte*)pThis + (group * 4 + (byte)slot) * 36 + step);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Returns -1 after discarding aucq's result.
    /// </summary>
    internal unsafe static int audp(DrariVio.Z110A.V1_00.CPrfBase* pThis, byte* pkbyData, byte byTrack, CRTRouterApi.STrackConfig* rtTrackConfig) {
        aucq(pThis, byTrack);
        return -1;
    }

    /// <summary>
    /// Always returns -1 without reading roDMStream.
    /// </summary>
    internal unsafe static int auee(DrariVio.Z110A.V1_00.TRetrieve* rtInfo, CDMStream* roDMStream) {
        return -1;
    }

    /// <summary>
    /// Always returns 1 and copies nothing into oDst.
    /// </summary>
    internal unsafe static int auef(CChunk* roSrcChunk, DrariVio.Z110A.V1_00.CPerformance* oDst) {
        return 1;
    }

    /// <summary>
    /// Initialises an SVocalProcessorPreset: bytes 3 to 5 get 27, 0 and 0, byte 0 gets 1, and bytes
    /// 1 and 2 are zeroed. aueq copies only bytes 0 to 2.
    /// </summary>
    internal unsafe static DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* auep(DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* pThis) {
        *((sbyte*)((byte*)pThis + 3)) = 27;
        *((sbyte*)((byte*)pThis + 4)) = 0;
        *((sbyte*)((byte*)pThis + 5)) = 0;
        *((sbyte*)pThis) = 1;
        *((sbyte*)((byte*)pThis + 1)) = 0;
        *((sbyte*)((byte*)pThis + 2)) = 0;
        return pThis;
    }

    /// <summary>
    /// Copies the three payload bytes at offsets 0 to 2; bytes 3 to 5 of the destination stay as
    /// auep set them.
    /// </summary>
    internal unsafe static void aueq(DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* pThis, DrariVio.Z110A.V1_00.XFoMan.SVocalProcessorPreset* rktVocalProcessorPreset) {
        *((byte*)pThis) = *((byte*)rktVocalProcessorPreset);
        *((byte*)pThis + 1) = *((byte*)rktVocalProcessorPreset + 1);
        *((byte*)pThis + 2) = *((byte*)rktVocalProcessorPreset + 2);
    }

    /// <summary>
    /// Initialises an SSplitSetting: bytes 2 to 4 get 26, 0 and 0, byte 0 gets 1, and byte 1 gets
    /// 60. aufc copies only bytes 0 and 1.
    /// </summary>
    internal unsafe static DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* aufb(DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* pThis) {
        *((sbyte*)((byte*)pThis + 2)) = 26;
        *((sbyte*)((byte*)pThis + 3)) = 0;
        *((sbyte*)((byte*)pThis + 4)) = 0;
        *((sbyte*)pThis) = 1;
        *((sbyte*)((byte*)pThis + 1)) = 60;
        return pThis;
    }

    internal unsafe static void aufc(DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* pThis, DrariVio.Z110A.V1_00.XFoMan.SSplitSetting* rktSplitSetting) {
        *((byte*)pThis) = *((byte*)rktSplitSetting);
        *((byte*)pThis + 1) = *((byte*)rktSplitSetting + 1);
    }

    /// <summary>
    /// Forwards both arguments unchanged to azfn and returns its result.
    /// </summary>
    internal unsafe static sbyte* strchr(sbyte* _Str, int _Ch) {
        return azfn(_Str, _Ch);
    }

    internal unsafe static void aufz(CDynaManager* pThis) {
    }

    /// <summary>
    /// SParamAttr as these accessors read it: byte 0 holds the EParamType, with a ushort at offset
    /// 2, a flag word at offset 4, and ints at offsets 8 and 12.
    /// </summary>
    internal unsafe static EParamType auga(SParamAttr* pThis) {
        return (EParamType)(*((byte*)pThis));
    }
    internal unsafe static ushort augb(SParamAttr* pThis) {
        return *((ushort*)((byte*)pThis + 2));
    }
    internal unsafe static int augc(SParamAttr* pThis) {
        return *((int*)((byte*)pThis + 8));
    }
    internal unsafe static int augd(SParamAttr* pThis) {
        return *((int*)((byte*)pThis + 12));
    }
    /// <summary>
    /// augf, augg and augh each return one bit of the flag word at offset 4: bits 1, 2 and 14. For
    /// a flag word of 0x4006, all three return 1.
    /// </summary>
    internal unsafe static int augf(SParamAttr* pThis) {
        return ((int)((((uint)(*((ushort*)((byte*)pThis + 4)) >> 1))) & 1));
    }
    internal unsafe static int augg(SParamAttr* pThis) {
        return ((int)((((uint)(*((ushort*)((byte*)pThis + 4)) >> 2))) & 1));
    }
    internal unsafe static int augh(SParamAttr* pThis) {
        return ((int)((((uint)(*((ushort*)((byte*)pThis + 4)) >> 14))) & 1));
    }
    /// <summary>
    /// Bit 15 needs no mask: shifting a 16-bit value right by 15 leaves only that bit, so the
    /// result is 0 or 1.
    /// </summary>
    internal unsafe static int augi(SParamAttr* pThis) {
        return ((int)(((uint)(*((ushort*)((byte*)pThis + 4)) >> 15))));
    }

    /// <summary>
    /// Clamps *result in place to the range min to max. Types 0 to 2 compare as signed ints; types
    /// 3 to 5 first raise a negative value to 0 and then compare as unsigned. Any other type leaves
    /// *result unchanged.
    /// </summary>
    internal unsafe static void cpinfo_clipvalue(short type, int min, int max, int* result) {
        int _result;
        switch (type) {
            case 0:
            case 1:
            case 2:
                _result = *result;
                // Example: type 1 with min -10 and max 10 turns 15 into 10 and -20 into -10.
                if (_result < min) {
                    *result = min;
                }
                else {
                    if (_result > max) {
                        *result = max;
                    }
                }
                break;
            case 3:
            case 4:
            case 5:
                // Example: type 3 with min 2 and max 100 first turns -5 into 0, and the unsigned
                // check then raises it to 2.
                if (*result < 0) {
                    *result = 0;
                }
                _result = *result;
                if ((uint)_result < (uint)min) {
                    *result = min;
                }
                else {
                    if ((uint)_result > (uint)max) {
                        *result = max;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// augj and augl always return 1.
    /// </summary>
    internal unsafe static int augj(SEffectInfo* pThis) {
        return 1;
    }
    internal unsafe static int augl(CFxProc* pThis) {
        return 1;
    }
    /// <summary>
    /// Stores the parameter buffer pointer at offset 908; only the pointer is kept, not the buffer
    /// contents.
    /// </summary>
    internal unsafe static void augm(CFxProc* pThis, byte* pucParameterBuffer) {
        *((byte**)((byte*)pThis + 908)) = pucParameterBuffer;
    }
    /// <summary>
    /// Writes the on value at offset 900, which augr reads back.
    /// </summary>
    internal unsafe static void augn(CFxProc* pThis, int on) {
        *((int*)((byte*)pThis + 900)) = on;
    }
    /// <summary>
    /// CFxProc fields are read directly: a short at 906, the CEffectMemory pointer at 888, a short
    /// at 898, and the int at 900 that augn sets.
    /// </summary>
    internal unsafe static short augo(CFxProc* pThis) {
        return *((short*)((byte*)pThis + 906));
    }
    internal unsafe static CEffectMemory* augp(CFxProc* pThis) {
        return *((CEffectMemory**)((byte*)pThis + 888));
    }
    internal unsafe static short augq(CFxProc* pThis) {
        return *((short*)((byte*)pThis + 898));
    }
    internal unsafe static int augr(CFxProc* pThis) {
        return *((int*)((byte*)pThis + 900));
    }
    /// <summary>
    /// augs and augt both return the static lak; augt returns it as uint, so a lak of -1 comes back
    /// as 4294967295.
    /// </summary>
    internal static int augs() {
        return lak;
    }
    internal unsafe static uint augt(CFXLibInterface* pThis) {
        return ((uint)lak);
    }
    /// <summary>
    /// Always returns 1; uBox is not read.
    /// </summary>
    internal unsafe static int augu(CFXLibInterface* pThis, uint uBox) {
        return 1;
    }
    /// <summary>
    /// augv and augy return the ints at offsets 4 and 476 reinterpreted as uint.
    /// </summary>
    internal unsafe static uint augv(CFXLibInterface* pThis) {
        return ((uint)(*((int*)((byte*)pThis + 4))));
    }
    internal unsafe static uint augy(CFXLibInterface* pThis) {
        return ((uint)(*((int*)((byte*)pThis + 476))));
    }
    /// <summary>
    /// Sets one parameter value in a box. It first marks uParameterID in the cju at offset 2116
    /// through aujo with true, then writes lValue into the int array starting at offset 288, four
    /// bytes per parameter; ID 3 writes offset 288 + 12 = 300. Callers keep the ID within that
    /// array.
    /// </summary>
    internal unsafe static void auha(CFXLibInterface.SBoxInfo* pThis, uint uParameterID, int lValue) {
        cju* _ptr = (cju*)((byte*)pThis + 2116);
        aujo(_ptr, ((int)(uParameterID)), true);
        *((int*)((byte*)pThis + 288 + (int)(uParameterID * 4))) = lValue;
    }

    /// <summary>
    /// Returns the static uka pointer as stored.
    /// </summary>
    internal unsafe static DSPCore.IFXProcessor* auhc() {
        return uka;
    }

    /// <summary>
    /// Empty body; pBuffer is not written.
    /// </summary>
    internal unsafe static void auhd(uint uValue, byte* pBuffer) {
    }
    /// <summary>
    /// Runs aule on the object, then frees its memory through delete only when bit 0 of flags is
    /// set. The same pointer is returned in both cases, so after a call with bit 0 set it no longer
    /// refers to live memory.
    /// </summary>
    internal unsafe static void* auhl(CFxProc* pThis, uint flags) {
        aule(pThis);
        if ((flags & 1) != 0) {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }
    /// <summary>
    /// Zeroes the three ints starting at offset 2116, where auha's cju lives, and returns pThis.
    /// </summary>
    internal unsafe static CFXLibInterface.SBoxInfo* auho(CFXLibInterface.SBoxInfo* pThis) {
        *((int*)((byte*)pThis + 2116)) = 0;
        *((int*)((byte*)pThis + 2116 + 4)) = 0;
        *((int*)((byte*)pThis + 2116 + 8)) = 0;
        return pThis;
    }

    /// <summary>
    /// Steps a staged sequence whose state is an int at offset 492, calling auoi first on every
    /// call. From state 0 it tries auhp and then auhq in one call: if auhp fails the state becomes
    /// 1, if auhq fails it becomes 2, and if both succeed it stays 0, since the switch has no case
    /// 0. Later calls retry the stalled step: state 1 moves to 2 once auhp succeeds, 2 moves to 3
    /// once auhq succeeds, and 3 returns to 0 once auhr succeeds.
    /// </summary>
    internal unsafe static void auht(CFXLibInterface* pThis) {
        auoi(pThis);
        int* pState = (int*)((byte*)pThis + 492);
        if (*pState == 0) {
            if (!auhp(pThis)) {
                *pState = 1;
                return;
            }
            if (!auhq(pThis)) {
                *pState = 2;
                return;
            }
        }
        // Trace: auhq fails from state 0, so the state is 2. The next call retries auhq and on
        // success sets 3, and the call after that runs auhr and only then returns to 0. auhr is
        // reached only through state 3.
        switch (*pState) {
            case 1:
                if (auhp(pThis)) {
                    *pState = 2;
                }
                break;
            case 2:
                if (auhq(pThis)) {
                    *pState = 3;
                }
                break;
            case 3:
                if (auhr(pThis)) {
                    *pState = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Returns true only for effect numbers 54 and 164, and false for every other value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool auik(CFXLibInterface* pThis, uint uEffect) {
        bool result;
        switch (uEffect) {
        case 54:
        case 164:
            result = true;
            break;
        default:
            result = false;
            break;
        }
        return result;
    }

    /// <summary>
    /// Decodes one parameter value from pkucBuffer at uOffset: eType picks the width and
    /// signedness, eMode the byte order for 2- and 4-byte values. A nonzero uBitMask then extracts
    /// a bit field. EPT_FLOAT returns 0 at once without masking, and unlisted types give 0 before
    /// masking.
    /// </summary>
    internal unsafe static Int32 auig(CFXLibInterface* pThis, byte* pkucBuffer, EParamType eType, uint uOffset, uint uBitMask, CFXLibInterface.EEndianMode eMode) {
        int ret;
        UInt16 wValue;
        byte* pData = pkucBuffer + (int)uOffset;
        switch (eType) {
        case EParamType.EPT_CHAR:
            ret = (int)(*((sbyte*)pData));
            break;
        case EParamType.EPT_SHORT:
        case EParamType.EPT_USHORT:
            // Example: bytes 0x12 then 0x34 give 0x3412 in little-endian mode and 0x1234 in any
            // other mode. For EPT_SHORT, bytes 0xFF then 0xFE in big-endian order make 0xFFFE,
            // which the short cast turns into -2.
            if (eMode == CFXLibInterface.EEndianMode.EM_LITTLE) {
                wValue = (ushort)((pData[1] << 8) | pData[0]);
            }
            else {
                wValue = (ushort)((pData[0] << 8) | pData[1]);
            }
            if (eType == EParamType.EPT_SHORT) {
                ret = (int)((short)wValue);
            }
            else {
                ret = (int)wValue;
            }
            break;
        case EParamType.EPT_INT:
        case EParamType.EPT_UINT:
            if (eMode == CFXLibInterface.EEndianMode.EM_LITTLE) {
                // The four bytes are assembled straight into the int, so EPT_INT and EPT_UINT give
                // the same bits, and a UINT value of 0x80000000 or above comes back negative.
                ret = (((((pData[3] << 8) | pData[2]) << 8) | pData[1]) << 8) | pData[0];
            }
            else {
                ret = (((((pData[0] << 8) | pData[1]) << 8) | pData[2]) << 8) | pData[3];
            }
            break;
        case EParamType.EPT_UCHAR:
            ret = (int)pData[0];
            break;
        case EParamType.EPT_FLOAT:
            return 0;
        default:
            ret = 0;
            break;
        }
        // uBitMask packs the field: bits 8 to 15 hold its width and bits 0 to 7 its lowest bit
        // position. Example: 0x0304 means width 3 at position 4, so the mask is 0xFFFFFFFF >> 29 =
        // 7 shifted to 0x70; a value of 0xF5 keeps 0x70 and shifts down to 7.
        if (uBitMask != 0) {
            uint uWidth = (uBitMask >> 8) & 0xFF;
            uint uMaskShift = 32 - uWidth;
            int nPosition = (int)(uBitMask & 0xFF);
            ret = (int)((((0xFFFFFFFFu >> (int)uMaskShift) << nPosition) & (uint)ret) >> nPosition);
            // Types ordered at or before EPT_INT in the enum get sign extension when the field's
            // top bit is set. With width 3, the value 7 has bit 2 set, so it becomes 7 | (-1 << 3)
            // = -1.
            if (eType <= EParamType.EPT_INT && ((0x80000000u >> (int)uMaskShift) & (uint)ret) != 0) {
                ret = ret | (-1 << (int)uWidth);
            }
        }
        return ret;
    }
}
