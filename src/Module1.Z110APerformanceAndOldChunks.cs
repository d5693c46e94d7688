/*
 * Gives raw pointer access to fixed-layout native structures by adding byte offsets to a base
 * address. The performance helpers locate song and track-parameter blocks, copy one performance
 * into another, and pass sub-blocks to stream helpers in a fixed order. The old-chunk-reader
 * helpers build 3-byte chunk entries and pick an instrument class from how many entries a resource
 * holds. The last group offers begin, end, size, dereference, compare and range checks over a
 * vector-like span of those 3-byte entries, which is stored as two 4-byte pointers.
 */
using System.Runtime.InteropServices;

using DrariVio.Z110A.V1_00.XFoMan;
using DrariVio.Z110A.V1_00;

using COldPerformancesChunkReader = DrariVio.Z110A.V1_00.COldPerformancesChunkReader;
using XFoMan = DrariVio.Z110A.V1_00.XFoMan;
using CPStyle = DrariVio.Z110A.V1_00.XFoMan.CPStyle;
using STrackParams = DrariVio.Z110A.V1_00.XFoMan.STrackParams;

internal partial class Module1
{
    /// <summary>
    /// Track-parameter slots are 260 bytes apart, starting 28 bytes into the song, so i = 2 gives
    /// offset 2 * 260 + 28 = 548.
    /// </summary>
    internal unsafe static XFoMan.STrackParams* atmm(CPSong* a, int i)
    {
        return (XFoMan.STrackParams*)((byte*)a + i * 260 + 28);
    }

    internal static byte atmn()
    {
        return kqw;
    }

    /// <summary>
    /// Both atmo and atmp return the song block at offset 11388; atmq and atmr return the one at
    /// 22040.
    /// </summary>
    internal unsafe static CPSong* atmo(CPerformanceData* a)
    {
        return (CPSong*)((byte*)a + 11388);
    }

    internal unsafe static CPSong* atmp(CPerformanceData* a)
    {
        return (CPSong*)((byte*)a + 11388);
    }

    internal unsafe static CPSong* atmq(CPerformanceData* a)
    {
        return (CPSong*)((byte*)a + 22040);
    }

    internal unsafe static CPSong* atmr(CPerformanceData* a)
    {
        return (CPSong*)((byte*)a + 22040);
    }

    /// <summary>
    /// Copies rkoPerformanceData into a, one sub-block at a time: common parameters at 160,
    /// arrangement info at 20 and style data at 180 go through their own copy helpers, then five
    /// real-time blocks, then six 3-byte triplets at offsets 0, 3, 6, 9, 12 and 15.
    /// </summary>
    internal unsafe static void atmt(CPerformanceData* a, CPerformanceData* rkoPerformanceData)
    {
        aubs((CPerfCommonParams*)((byte*)a + 160), (CPerfCommonParams*)((byte*)rkoPerformanceData + 160));
        atbe((TXFoArrInfo*)((byte*)a + 20), (TXFoArrInfo*)((byte*)rkoPerformanceData + 20));
        atef((CPStyle.SPStyleData*)((byte*)a + 180), (CPStyle.SPStyleData*)((byte*)rkoPerformanceData + 180));

        // The real-time blocks start at 3072 and are 1664 bytes apart. ptrDiff is the distance
        // between the two structures, so ptr + ptrDiff always points at the matching block in the
        // source.
        byte* ptr = (byte*)a + 3072;
        int ptrDiff = (int)((byte*)rkoPerformanceData - (byte*)a);
        for (uint num = 5u; num > 0; num = num - 1u)
        {
            atgu((CPRealT.SPRealTData*)ptr, (CPRealT.SPRealTData*)(ptr + ptrDiff));
            ptr += 1664;
        }
        // Each triplet is copied only when source and destination are at different addresses, so
        // copying a performance onto itself writes no triplet bytes.
        if (a != rkoPerformanceData)
        {
            ((byte*)a)[0] = ((byte*)rkoPerformanceData)[0];
            ((byte*)a)[1] = ((byte*)rkoPerformanceData)[1];
            ((byte*)a)[2] = ((byte*)rkoPerformanceData)[2];
        }
        byte* src1 = (byte*)rkoPerformanceData + 3;
        byte* dst1 = (byte*)a + 3;
        if (dst1 != src1)
        {
            dst1[0] = src1[0];
            dst1[1] = src1[1];
            dst1[2] = src1[2];
        }
        byte* src2 = (byte*)rkoPerformanceData + 6;
        byte* dst2 = (byte*)a + 6;
        if (dst2 != src2)
        {
            dst2[0] = src2[0];
            dst2[1] = src2[1];
            dst2[2] = src2[2];
        }
        byte* src3 = (byte*)rkoPerformanceData + 9;
        byte* dst3 = (byte*)a + 9;
        if (dst3 != src3)
        {
            dst3[0] = src3[0];
            dst3[1] = src3[1];
            dst3[2] = src3[2];
        }
        byte* src4 = (byte*)rkoPerformanceData + 12;
        byte* dst4 = (byte*)a + 12;
        if (dst4 != src4)
        {
            dst4[0] = src4[0];
            dst4[1] = src4[1];
            dst4[2] = src4[2];
        }
        byte* src5 = (byte*)rkoPerformanceData + 15;
        byte* dst5 = (byte*)a + 15;
        if (dst5 != src5)
        {
            dst5[0] = src5[0];
            dst5[1] = src5[1];
            dst5[2] = src5[2];
        }
    }

    /// <summary>
    /// Passes arrangement info (offset 20), style (176) and real-time data (9724) to the stream in
    /// that order and stops at the first helper that returns false. atmv does the same with a
    /// parallel set of helpers, so both must keep this order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool atmu(CPerformanceData* a, CDMStream* roDMStream)
    {
        if (!atbg((TXFoArrInfo*)((byte*)a + 20), roDMStream))
        {
            return false;
        }

        bool result;
        if (!atea((CPStyle*)((byte*)a + 176), roDMStream))
        {
            result = false;
        }
        else
        {
            result = atgr((CPRealT*)((byte*)a + 9724), roDMStream);
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool atmv(CPerformanceData* a, CDMStream* roDMStream)
    {
        if (!atbh((TXFoArrInfo*)((byte*)a + 20), roDMStream))
        {
            return false;
        }
        bool result;
        if (!ateb((CPStyle*)((byte*)a + 176), roDMStream))
        {
            result = false;
        }
        else
        {
            result = atgs((CPRealT*)((byte*)a + 9724), roDMStream);
        }
        return result;
    }

    internal unsafe static void atmw(TXFoArrInfo_BPMExtendedSize* a)
    {
        afbf((CSerializableTriplet*)((byte*)a + 76));
    }

    /// <summary>
    /// Maps a system track number to its STrackParams slot and returns the 32-bit value at offset 4
    /// of that slot. It returns 0 for track numbers above 43.
    /// </summary>
    internal unsafe static uint atmx(CPerformanceData* a, byte bySysTrack, byte byIdx)
    {
        int sTrack;
        STrackParams* ptr;
        // Tracks 0 to 3 are indexed within the real-time block byIdx. For example, track 2 with
        // byIdx 1 gives 1 * 1664 + 2 * 260 + 3628 = 5772.
        if (bySysTrack <= 3)
        {
            sTrack = bySysTrack;
            if (sTrack >= 4)
            {
                return 0u;
            }
            ptr = (STrackParams*)((byte*)a + byIdx * 1664 + sTrack * 260 + 3628);
        }
        else
        {
            ushort track = bySysTrack;
            // Adding 65532 in ushort arithmetic is the same as subtracting 4 with wrap-around, so
            // this test accepts only tracks 4 to 11. Track 5 becomes index 1 and resolves to 1 *
            // 260 + 788 = 1048.
            if ((ushort)(track + 65532) <= 7)
            {
                sTrack = bySysTrack;
                int index = sTrack - 4;
                if (index >= 8)
                {
                    return 0u;
                }
                ptr = (STrackParams*)((byte*)a + index * 260 + 788);
            }
            else if ((ushort)(track + 65524) <= 15)
            {
                sTrack = bySysTrack;
                ptr = (STrackParams*)((byte*)a + sTrack * 260 + 8296);
            }
            else if ((ushort)(track + 65508) <= 15)
            {
                sTrack = bySysTrack;
                ptr = (STrackParams*)((byte*)a + sTrack * 260 + 14788);
            }
            else
            {
                return 0u;
            }
        }
        if (ptr != null)
        {
            return (uint)(*(int*)((byte*)ptr + 4));
        }
        return 0u;
    }

    /// <summary>
    /// A first byte of 255 leaves the target triplet untouched. Otherwise the triplet goes to
    /// offset (byIdx + 1) * 3, so byIdx 2 writes bytes 9 to 11, and byIdx 0 to 4 land on the five
    /// triplets atmt copies at offsets 3 to 15.
    /// </summary>
    internal unsafe static void atmy(CPerformanceData* a, STriplet* rktTriplet, byte byIdx)
    {
        byte firstByte = *(byte*)rktTriplet;
        if (firstByte != 255)
        {
            byte* ptr = (byte*)a + (byIdx + 1) * 3;
            if (ptr != (byte*)rktTriplet)
            {
                ptr[0] = firstByte;
                ptr[1] = ((byte*)rktTriplet)[1];
                ptr[2] = ((byte*)rktTriplet)[2];
            }
        }
    }

    /// <summary>
    /// Writes the leading triplet at offset 0, using the same 255 skip rule as atmy.
    /// </summary>
    internal unsafe static void atmz(CPerformanceData* a, STriplet* rktTriplet)
    {
        byte firstByte = *(byte*)rktTriplet;
        if (firstByte != 255 && (byte*)a != (byte*)rktTriplet)
        {
            ((byte*)a)[0] = firstByte;
            ((byte*)a)[1] = ((byte*)rktTriplet)[1];
            ((byte*)a)[2] = ((byte*)rktTriplet)[2];
        }
    }

    /// <summary>
    /// Hands the caller's triplet and the arrangement info's triplet at offset 76 to apmk.
    /// </summary>
    internal unsafe static void atnl(TXFoArrInfo* a, CSerializableTriplet* rtTriplet)
    {
        CSerializableTriplet* obj = (CSerializableTriplet*)((byte*)a + 76);
        apmk(obj, rtTriplet);
    }

    /// <summary>
    /// Fills a 3-byte chunk entry in place and returns the same pointer, so a call can be chained.
    /// </summary>
    internal unsafe static COldPerformancesChunkReader.TResourceInfo.TChunkInfo* atnm(COldPerformancesChunkReader.TResourceInfo.TChunkInfo* a, byte byChunkID, byte byVersion, byte byRelease)
    {
        byte* ptr = (byte*)a;
        ptr[0] = byChunkID;
        ptr[1] = byVersion;
        ptr[2] = byRelease;
        return a;
    }

    internal unsafe static COldPerformancesChunkReader* atno(COldPerformancesChunkReader* a)
    {
        return a;
    }

    /// <summary>
    /// Picks an instrument class from the number of 3-byte chunk entries. That count comes from the
    /// begin and end pointers at offsets 8 and 12 of the resource info, divided by 3. The byte at
    /// offset 1 then refines the class.
    /// </summary>
    internal unsafe static COldPerformancesChunkReader.EInstrumentClass atnp(COldPerformancesChunkReader* a, COldPerformancesChunkReader.TResourceInfo* krtResourceInfo)
    {
        bool flag = true;
        atnn(krtResourceInfo, 0);
        COldPerformancesChunkReader.EInstrumentClass result = (COldPerformancesChunkReader.EInstrumentClass)0;

        // For example, begin 1000 and end 1006 give a count of 2. A count of 0 falls through to
        // the default branch and gives class 8.
        int count = (*(int*)((byte*)krtResourceInfo + 8 + 4) - *(int*)((byte*)krtResourceInfo + 8)) / 3;
        switch (count)
        {
            case 1:
                {
                    result = (COldPerformancesChunkReader.EInstrumentClass)1;
                    break;
                }
            case 2:
                {
                    // atnn is called with 1 only when the call with 4 does not return true,
                    // because of short-circuit evaluation. When neither is true, type byte 2 gives
                    // class 3 and type byte 3 gives class 5, and any other type byte leaves class
                    // 0. When either is true, the result is class 2.
                    if (atnn(krtResourceInfo, 4) != flag && atnn(krtResourceInfo, 1) != flag)
                    {
                        byte typeByte = *((byte*)krtResourceInfo + 1);
                        if (typeByte == 2)
                        {
                            result = (COldPerformancesChunkReader.EInstrumentClass)3;
                        }
                        else
                        {
                            COldPerformancesChunkReader.EInstrumentClass eInstrumentClass;
                            if (typeByte != 3)
                            {
                                eInstrumentClass = result;
                            }
                            else
                            {
                                eInstrumentClass = (COldPerformancesChunkReader.EInstrumentClass)5;
                            }
                            result = eInstrumentClass;
                        }
                        atnn(krtResourceInfo, 2);
                    }
                    else
                    {
                        result = (COldPerformancesChunkReader.EInstrumentClass)2;
                    }
                    break;
                }
            case 3:
                {
                    // When neither atnn call returns true, the result is class 7. Otherwise type
                    // byte 2 gives class 4 and type byte 3 gives class 6, and any other type byte
                    // leaves class 0.
                    if (atnn(krtResourceInfo, 4) != flag && atnn(krtResourceInfo, 1) != flag)
                    {
                        atnn(krtResourceInfo, 2);
                        atnn(krtResourceInfo, 3);
                        result = (COldPerformancesChunkReader.EInstrumentClass)7;
                        break;
                    }
                    atnn(krtResourceInfo, 2);
                    byte typeByte = *((byte*)krtResourceInfo + 1);
                    if (typeByte == 2)
                    {
                        result = (COldPerformancesChunkReader.EInstrumentClass)4;
                        break;
                    }
                    if (typeByte != 3)
                    {
                        break;
                    }
                    result = (COldPerformancesChunkReader.EInstrumentClass)6;
                    break;
                }
            default:
                {
                    // Counts other than 1 to 3 always give class 8. atnn with 1 runs only when
                    // atnn with 4 is false.
                    atnn(krtResourceInfo, 2);
                    atnn(krtResourceInfo, 3);
                    if (!atnn(krtResourceInfo, 4))
                    {
                        atnn(krtResourceInfo, 1);
                    }
                    result = (COldPerformancesChunkReader.EInstrumentClass)8;
                    break;
                }
        }
        return result;
    }

    /// <summary>
    /// Acts only for instrument classes 1 and 2. For each of the 8 parts (40 bytes each, from
    /// offset 208) whose byte 24 is zero, it saves part bytes 16 to 23 into that part's 20-byte
    /// slot from offset 3312, then sets each of those bytes to 64.
    /// </summary>
    internal unsafe static void atnq(COldPerformancesChunkReader* a, CPerformance* roSrcPerformance, COldPerformancesChunkReader.TResourceInfo* krtResourceInfo)
    {
        COldPerformancesChunkReader.EInstrumentClass instrumentClass = atnp(a, krtResourceInfo);
        if (instrumentClass != (COldPerformancesChunkReader.EInstrumentClass)1
            && instrumentClass != (COldPerformancesChunkReader.EInstrumentClass)2)
        {
            return;
        }

        byte* parts = (byte*)roSrcPerformance + 208;
        byte* savedValues = (byte*)roSrcPerformance + 3312;
        for (int part = 0; part < 8; part++)
        {
            // For example, part 3 sits at 208 + 120 = 328 and its saved copy at 3312 + 60 = 3372.
            byte* partData = parts + part * 40;
            if (partData[24] != 0)
            {
                continue;
            }
            byte* saved = savedValues + part * 20;
            for (int i = 0; i < 8; i++)
            {
                saved[i] = partData[16 + i];
                partData[16 + i] = 64;
            }
        }
    }

    /// <summary>
    /// atnu makes the begin iterator from the pointer at offset 0, and atnv makes the end iterator
    /// from the pointer at offset 4.
    /// </summary>
    internal unsafe static std.auy* atnu(std.aux* a, std.auy* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal unsafe static std.auy* atnv(std.aux* a, std.auy* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    /// <summary>
    /// Gives the entry count as the byte distance from begin to end divided by the 3-byte entry
    /// size, as atnp also does.
    /// </summary>
    internal unsafe static uint atnw(std.aux* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 3);
    }

    internal unsafe static COldPerformancesChunkReader.TResourceInfo.TChunkInfo* atnx(std.auy* a)
    {
        return *(COldPerformancesChunkReader.TResourceInfo.TChunkInfo**)a;
    }

    /// <summary>
    /// Two iterators are unequal exactly when their stored 4-byte pointer values differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool atnz(std.auy* a, std.auy* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }

    /// <summary>
    /// True when _Ptr lies in the half-open range from begin up to, but not including, end.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool atoa(std.aux* a, COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Ptr)
    {
        return _Ptr < *(COldPerformancesChunkReader.TResourceInfo.TChunkInfo**)((byte*)a + 4)
            && *(COldPerformancesChunkReader.TResourceInfo.TChunkInfo**)a <= _Ptr;
    }

    internal unsafe static void atoc(std.aux* a, COldPerformancesChunkReader.TResourceInfo.TChunkInfo* A_0, COldPerformancesChunkReader.TResourceInfo.TChunkInfo* A_1)
    {
    }

    /// <summary>
    /// Stores _Parg as the iterator's position and returns the same iterator. atoe reads that
    /// stored position back.
    /// </summary>
    internal unsafe static std.auy* atod(std.auy* a, COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Parg, std._Container_base0* _Pvector)
    {
        *(COldPerformancesChunkReader.TResourceInfo.TChunkInfo**)a = _Parg;
        return a;
    }

    internal unsafe static COldPerformancesChunkReader.TResourceInfo.TChunkInfo* atoe(std.auy* a)
    {
        return *(COldPerformancesChunkReader.TResourceInfo.TChunkInfo**)a;
    }
}
