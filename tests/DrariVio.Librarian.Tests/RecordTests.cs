using System;
using System.Runtime.InteropServices;
using Xunit;
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z104Link = DrariVio.Z104A.V1_00.COutLinkArrCmdRT;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;

public unsafe class RecordTests
{
    private static byte* Alloc(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    // Song copy moves scale, effects, tracks and user databases but not bytes 0..11.
    [Fact]
    public void SongCopyCopiesDataButNotGeneralParams()
    {
        byte* a = Alloc(4848), b = Alloc(4848);
        Module1.CPSong_Construct((Z104Fo.CPSong*)a);
        Module1.CPSong_Construct((Z104Fo.CPSong*)b);
        b[0] = 9; b[12] = 3; b[28 + 240 * 5 + 8] = 77; b[3960 + 88 * 9 + 30] = 5; b[3868 + 18] = 44;
        Module1.SPSongData_Copy((Z104Fo.CPSong.SPSongData*)a, (Z104Fo.CPSong.SPSongData*)b);
        Assert.Equal(3, a[12]);
        Assert.Equal(77, a[28 + 240 * 5 + 8]);
        Assert.Equal(5, a[3960 + 88 * 9 + 30]);
        Assert.Equal(44, a[3868 + 18]);
        Assert.NotEqual(9, a[0]);
    }

    // The packed arrangement compare stops at byte 72 and the arrangement info compare
    // ignores its header.
    [Fact]
    public void PackedArrangementEqualityCoversBytes0To72Only()
    {
        byte* a = Alloc(80), b = Alloc(80);
        Assert.True(Module1.SPackedArrangementData_Equals((Z104Link.SPackedArrangementData*)a, (Z104Link.SPackedArrangementData*)b));
        b[73] = 1;
        Assert.True(Module1.SPackedArrangementData_Equals((Z104Link.SPackedArrangementData*)a, (Z104Link.SPackedArrangementData*)b));
        b[72] = 1;
        Assert.False(Module1.SPackedArrangementData_Equals((Z104Link.SPackedArrangementData*)a, (Z104Link.SPackedArrangementData*)b));
        byte* x = Alloc(80), y = Alloc(80);
        y[0] = 4;
        Assert.True(Module1.aswv((Z104Fo.TXFoArrInfo*)x, (Z104Fo.TXFoArrInfo*)y));
    }

    // Master transpose defaults and a copy that keeps the header bytes.
    [Fact]
    public void MasterTransposeCopyKeepsHeader()
    {
        byte* a = Alloc(8), b = Alloc(8);
        Module1.SMasterTransposeParams_Construct((Z104Fo.SMasterTransposeParams*)a);
        Assert.Equal(6, a[2]);
        b[0] = 2; b[1] = 250; b[2] = 99;
        Module1.SMasterTransposeParams_Copy((Z104Fo.SMasterTransposeParams*)a, (Z104Fo.SMasterTransposeParams*)b);
        Assert.Equal(2, a[0]);
        Assert.Equal(250, a[1]);
        Assert.Equal(6, a[2]);
    }

    private static byte* OpenReadStream(byte* buffer, int size)
    {
        byte* s = Alloc(64);
        *(int*)(s + 20) = (int)buffer;
        *(int*)(s + 24) = (int)buffer;
        *(int*)(s + 28) = (int)(buffer + size);
        return s;
    }

    // A style written as the stream layout is read back by CPStyle_Transfer into the record.
    [Fact]
    public void StyleTransferReadsStreamIntoRecord()
    {
        int size = 2 + 6 * 80 + 4 * 14 + 8 * 240;
        byte* buf = Alloc(size);
        for (int i = 0; i < size; i++) buf[i] = (byte)(i * 7 + 1);
        byte* style = Alloc(2600);
        Module1.CPStyle_Construct((Z104Fo.CPStyle*)style);
        byte* s = OpenReadStream(buf, size);
        Assert.True(Module1.CPStyle_Transfer((Z104Fo.CPStyle*)style, (CDMStream*)s));
        byte* data = style + 4;
        Assert.Equal(buf[0], data[0]);
        Assert.Equal(buf[2], data[8 + 8]);
        Assert.Equal(buf[2 + 6 * 80], data[536]);
        Assert.Equal(buf[2 + 6 * 80 + 4 * 14 + 100], data[604 + 100]);
        Assert.Equal((int)(buf + size), *(int*)(s + 24));
    }

    // A short stream fails and skips everything after the failed part.
    [Fact]
    public void StyleTransferFailsOnShortStream()
    {
        byte* buf = Alloc(100);
        byte* style = Alloc(2600);
        Module1.CPStyle_Construct((Z104Fo.CPStyle*)style);
        byte* s = OpenReadStream(buf, 100);
        Assert.False(Module1.CPStyle_Transfer((Z104Fo.CPStyle*)style, (CDMStream*)s));
        Assert.Equal(8, style[4 + 536 + 14]);
    }

    // Common parameters read the vocal preset, then the split setting.
    [Fact]
    public void PerfCommonParamsTransferReadsPresetThenSplit()
    {
        byte* buf = Alloc(5);
        buf[0] = 1; buf[1] = 2; buf[2] = 3; buf[3] = 4; buf[4] = 5;
        byte* p = Alloc(16);
        Module1.CPerfCommonParams_Construct((Z104Fo.CPerfCommonParams*)p);
        Assert.True(Module1.CPerfCommonParams_Transfer((Z104Fo.CPerfCommonParams*)p, (CDMStream*)OpenReadStream(buf, 5)));
        Assert.Equal(1, p[3]);
        Assert.Equal(3, p[5]);
        Assert.Equal(4, p[9]);
        Assert.Equal(5, p[10]);
    }

    // The write side of the Z104A performance is not supported.
    [Fact]
    public void PerformanceWriteIsUnsupported()
    {
        byte* perf = Alloc(40000);
        byte* buf = Alloc(16);
        Assert.False(Module1.asmm((Z104Fo.CPerformanceData*)perf, (CDMStream*)OpenReadStream(buf, 16)));
    }

    // A user database chunk whose header does not match is not read.
    [Fact]
    public void UserDbChunkHeaderMismatchReadsNothing()
    {
        byte* db = Alloc(48);
        Module1.SUserDB_Construct((Z104Fo.SUserDB*)db);
        byte* chunk = Alloc(24);
        chunk[16] = 24; chunk[17] = 1; chunk[18] = 0;
        Assert.False(Module1.SUserDB_LoadFromChunk((Z104Fo.SUserDB*)db, (CChunk*)chunk));
        Assert.Equal(8, db[0]);
    }

    // A style chunk of another type reports false; the version is stored first.
    [Fact]
    public void StyleChunkOfOtherTypeIsRejected()
    {
        byte* style = Alloc(2900);
        byte* chunk = Alloc(24);
        chunk[16] = 6; chunk[17] = 200;
        Assert.False(Module1.StyleDataReadChunk((Z110Fo.CPStyle.SPStyleData*)style, (CChunk*)chunk));
        Assert.Equal(200, style[2876]);
    }

    // Drum family sends are level * depth >> 6, only when byte 28 is zero.
    [Fact]
    public void DrumFamilySendsScaleByDepth()
    {
        byte* track = Alloc(260);
        Module1.SetDrumFamilySends((Z110Fo.STrackParams*)track, (EDrumFamily)2, 100, 64, 10, 32, 64, 128);
        Assert.Equal(50, track[44 + 85]);
        Assert.Equal(64, track[44 + 86]);
        Assert.Equal(20, track[44 + 87]);
        track[28] = 1;
        Module1.SetDrumFamilySends((Z110Fo.STrackParams*)track, (EDrumFamily)2, 1, 1, 1, 64, 64, 64);
        Assert.Equal(50, track[44 + 85]);
    }

    // Folding clears the amounts; family 1 keeps its second send.
    [Fact]
    public void ScaleDrumFamilySendsFoldsAndClears()
    {
        byte* track = Alloc(260);
        track[31] = 127; track[32] = 127; track[47] = 127;
        for (int f = 0; f < 8; f++) { track[85 + f * 22] = 100; track[86 + f * 22] = 100; track[87 + f * 22] = 100; }
        Module1.ScaleDrumFamilySends((Z110Fo.STrackParams*)track);
        Assert.Equal(99, track[22 + 85]);
        Assert.Equal(99, track[22 + 86]);
        Assert.Equal(0, track[86]);
        Assert.Equal(0, track[31]);
        Assert.Equal(0, track[47]);
    }

    // Program change per layout, tempo range and clamp by layout.
    [Fact]
    public void StorageTrackProgramChangeAndTempo()
    {
        byte* storage = Alloc(72);
        byte* newest = Alloc(40000);
        *(int*)(newest + 788 + 3 * 260 + 12) = 0x112233;
        *(int*)(storage + 68) = (int)newest;
        uint pc;
        Assert.True(DrariVio.Librarian.Module1.GetTrackProgramChange((DrariVio.Librarian.SingleStylePerfStorage*)storage, 3, &pc));
        Assert.Equal(0x112233u, pc);
        Assert.False(DrariVio.Librarian.Module1.GetTrackProgramChange((DrariVio.Librarian.SingleStylePerfStorage*)storage, 8, &pc));
        int min, max, tempo = 310;
        DrariVio.Librarian.Module1.GetTempoRange((DrariVio.Librarian.SingleStylePerfStorage*)storage, &min, &max);
        Assert.Equal(300, max);
        DrariVio.Librarian.Module1.ClampTempo((DrariVio.Librarian.SingleStylePerfStorage*)storage, &tempo);
        Assert.Equal(300, tempo);
        *(int*)(storage + 68) = 0;
        tempo = 20;
        DrariVio.Librarian.Module1.ClampTempo((DrariVio.Librarian.SingleStylePerfStorage*)storage, &tempo);
        Assert.Equal(30, tempo);
    }

    // Single-touch copy checks both kinds and index ranges before copying.
    [Fact]
    public void CopySTSRejectsIndexOutsideKindRange()
    {
        byte* a = Alloc(72), b = Alloc(72);
        a[28] = 1; b[28] = 7;
        Assert.False(DrariVio.Librarian.Module1.CopySTS((DrariVio.Librarian.SingleStylePerfStorage*)a, 3, (DrariVio.Librarian.SingleStylePerfStorage*)b, 0));
        Assert.False(DrariVio.Librarian.Module1.CopySTS((DrariVio.Librarian.SingleStylePerfStorage*)a, 4, (DrariVio.Librarian.SingleStylePerfStorage*)b, 4));
        Assert.False(DrariVio.Librarian.Module1.CopySTS((DrariVio.Librarian.SingleStylePerfStorage*)a, 4, (DrariVio.Librarian.SingleStylePerfStorage*)b, 2));
    }

    // An insert effect taken into a descriptor and stored back keeps its target slot (Z104A
    // byte 73, Z110A byte 74) and its word at 76.
    [Fact]
    public void InsertFxDescriptorRoundTripKeepsSlotAndWord76()
    {
        byte* ifx = Alloc(84), desc = Alloc(96), back = Alloc(84);
        ifx[73] = 2; ifx[74] = 2; *(int*)(ifx + 76) = 300;
        Module1.asqj((Z104Fo.SFxDescriptor*)desc, (CIFXData*)ifx);
        Module1.asqs((Z104Fo.SFxDescriptor*)desc, (CIFXData*)back);
        Assert.Equal(2, back[73]);
        Assert.Equal(300, *(int*)(back + 76));
        Module1.AssignFxDescriptor((Z110Fo.SFxDescriptor*)desc, (CIFXData*)ifx);
        Module1.StoreFxDescriptorToInsertFXData((Z110Fo.SFxDescriptor*)desc, (CIFXData*)back);
        Assert.Equal(2, back[74]);
    }
}
