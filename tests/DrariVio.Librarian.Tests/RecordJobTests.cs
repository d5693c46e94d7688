using System.Runtime.InteropServices;
using Xunit;
using Lib = DrariVio.Librarian.Module1;
using Z110 = DrariVio.Z110A.V1_00;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;

public unsafe class RecordJobTests
{
    private static byte* Alloc(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    private static byte* Chunk(byte* data, int size, byte id, byte version, byte release)
    {
        byte* c = Alloc(24);
        *(int*)(c + 4) = (int)data;
        *(int*)(c + 20) = size;
        c[16] = id; c[17] = version; c[18] = release;
        return c;
    }

    private static byte* ReadStream(byte* buffer, int size)
    {
        byte* s = Alloc(64);
        Module1.ardt((CMStream*)s, CMStream.EOpenMode.READ, buffer, (uint)size);
        return s;
    }

    // Style stream layout of the newest format: transpose, 6 effects, 4 pads, 8 tracks.
    private const int StyleStreamSize = 2 + 6 * 80 + 4 * 14 + 8 * 240;
    private const int TrackStart = 2 + 6 * 80 + 4 * 14;

    private static byte* NewStyle()
    {
        byte* style = Alloc(2904);
        Module1.InitPStyle((Z110Fo.CPStyle*)style);
        return style;
    }

    // An Xp style starts with its track and pad defaults.
    [Fact]
    public void XpStyleConstructSetsTrackAndPadDefaults()
    {
        byte* xp = Alloc(200);
        Lib.ConstructXpStyle((Z110.CXpStyle*)xp);
        Assert.Equal(127, xp[3 * 20 + 4]);
        Assert.Equal(90, xp[7 * 20 + 17]);
        Assert.Equal(100, xp[160 + 3 * 10 + 3]);
        Assert.Equal(255, xp[160 + 2]);
    }

    // Track compare skips bytes 50..51 and family byte 1; pad compare covers bytes 0..13.
    [Fact]
    public void TrackAndPadCompareCoverOnlyTheirFields()
    {
        byte* a = Alloc(260), b = Alloc(260);
        b[50] = 1; b[68 + 22 + 1] = 1;
        Assert.True(Module1.atby((Z110Fo.STrackParams*)a, (Z110Fo.STrackParams*)b));
        b[68 + 7 * 22 + 16] = 1;
        Assert.False(Module1.atby((Z110Fo.STrackParams*)a, (Z110Fo.STrackParams*)b));
        byte* p = Alloc(17), q = Alloc(17);
        q[14] = 5;
        Assert.True(Module1.PadEquals((Z110Fo.SPad*)p, (Z110Fo.SPad*)q));
        q[13] = 5;
        Assert.False(Module1.PadEquals((Z110Fo.SPad*)p, (Z110Fo.SPad*)q));
    }

    // An Xp style written to a stream reads back equal from a chunk of the written bytes.
    [Fact]
    public void XpStyleWrittenToStreamReadsBackEqual()
    {
        byte* xp = Alloc(200);
        Lib.ConstructXpStyle((Z110.CXpStyle*)xp);
        xp[5] = 11; xp[7 * 20 + 17] = 33; xp[160 + 3 * 10 + 9] = 22;
        byte* buf = Alloc(256);
        byte* s = Alloc(64);
        Module1.ardt((CMStream*)s, (CMStream.EOpenMode)1, buf, 256u);
        Assert.Equal(1, Module1.atlt((Z110.CXpStyle*)xp, (CDMStream*)s));
        int written = *(int*)(s + 24) - (int)buf;
        Assert.Equal(8 * 18 + 4 * 10, written);
        byte* back = Alloc(200);
        byte* chunk = Chunk(buf, written, 0, 0, 1);
        Module1.atls((CChunk*)chunk, (Z110.CXpStyle*)back);
        for (int t = 0; t < 8; t++)
            for (int i = 0; i < 18; i++) Assert.Equal(xp[t * 20 + i], back[t * 20 + i]);
        for (int i = 0; i < 40; i++) Assert.Equal(xp[160 + i], back[160 + i]);
    }

    // A chunk of revision 0 carries no pads; the pads keep their values.
    [Fact]
    public void XpStyleChunkWithoutPadsLeavesPads()
    {
        byte* buf = Alloc(256);
        for (int i = 0; i < 256; i++) buf[i] = 7;
        byte* back = Alloc(200);
        Module1.atls((CChunk*)Chunk(buf, 256, 0, 0, 0), (Z110.CXpStyle*)back);
        Assert.Equal(7, back[0]);
        Assert.Equal(0, back[160]);
    }

    // An old style chunk is read and upgraded: sends folded into the families, master list
    // built from the descriptors, version raised.
    [Fact]
    public void StyleChunkOfOldVersionIsReadAndUpgraded()
    {
        byte saved = Module1.kpf;
        Module1.kpf = 1;
        try
        {
            byte* style = NewStyle();
            byte* data = style + 4;
            byte* buf = Alloc(StyleStreamSize);
            buf[0] = 3;
            buf[2] = 9;
            buf[TrackStart + 27] = 100;
            Assert.True(Module1.StyleDataReadChunk((Z110Fo.CPStyle.SPStyleData*)data, (CChunk*)Chunk(buf, StyleStreamSize, 5, 0, 0)));
            Assert.Equal(3, data[4]);
            Assert.Equal(1, data[2876]);
            Assert.Equal(100 * 64 * 12 >> 13, data[608 + 85]);
            Assert.Equal(0, data[608 + 31]);
            Assert.Equal(4u, Module1.MasterFXVectorSize((avh*)(data + 2732)));
            byte* first = (byte*)*(int*)(data + 2732 + 4);
            Assert.Equal(9, first[4]);
        }
        finally
        {
            Module1.kpf = saved;
        }
    }

    // The user database is read from a chunk whose header matches.
    [Fact]
    public void UserDbLoadsFromMatchingChunk()
    {
        byte* db = Alloc(48);
        Module1.SUserDB_Construct((Z104Fo.SUserDB*)db);
        byte* buf = Alloc(30);
        for (int i = 0; i < 30; i++) buf[i] = (byte)(i + 1);
        Assert.True(Module1.SUserDB_LoadFromChunk((Z104Fo.SUserDB*)db, (CChunk*)Chunk(buf, 30, 24, 0, 0)));
        for (int i = 0; i < 30; i++) Assert.Equal(i + 1, db[i]);
        Assert.Equal(24, db[40]);
    }

    // The style stream reads the user database only when a track carries the marker, so a
    // stream one database short fails only then.
    [Fact]
    public void StyleStreamReadsUserDbOnlyForMarkedTrack()
    {
        byte* buf = Alloc(StyleStreamSize + 30);
        *(int*)(buf + TrackStart + 2 * 240 + 8) = 2038366224;
        for (int i = 0; i < 30; i++) buf[StyleStreamSize + i] = (byte)(40 + i);
        byte* style = NewStyle();
        Assert.True(Module1.PStyleStream((Z110Fo.CPStyle*)style, (CDMStream*)ReadStream(buf, StyleStreamSize + 30)));
        Assert.Equal(69, style[4 + 2688 + 29]);
        byte* other = NewStyle();
        Assert.False(Module1.PStyleStream((Z110Fo.CPStyle*)other, (CDMStream*)ReadStream(buf, StyleStreamSize)));
        *(int*)(buf + TrackStart + 2 * 240 + 8) = 0;
        Assert.True(Module1.PStyleStream((Z110Fo.CPStyle*)other, (CDMStream*)ReadStream(buf, StyleStreamSize)));
    }

    private static byte* ResourceInfo(params byte[] ids)
    {
        byte* info = Alloc(24);
        byte* entries = Alloc(3 * ids.Length + 1);
        for (int i = 0; i < ids.Length; i++) entries[i * 3] = ids[i];
        *(int*)(info + 8) = (int)entries;
        *(int*)(info + 12) = (int)(entries + 3 * ids.Length);
        return info;
    }

    // An old one-chunk performance has the sends of its free parts saved and centred.
    [Fact]
    public void OldPerformanceConversionCentresFreeParts()
    {
        byte* perf = Alloc(3500);
        for (int i = 0; i < 8; i++) { perf[208 + 16 + i] = (byte)(10 + i); perf[248 + 16 + i] = 5; }
        perf[248 + 24] = 1;
        Module1.atnq(null, (Z110.CPerformance*)perf, (Z110.COldPerformancesChunkReader.TResourceInfo*)ResourceInfo(4));
        Assert.Equal(64, perf[208 + 16]);
        Assert.Equal(10, perf[3312]);
        Assert.Equal(17, perf[3312 + 7]);
        Assert.Equal(5, perf[248 + 16]);
    }

    // The class of an old performance follows its chunk ids; only classes 1 and 2 convert.
    [Fact]
    public void OldPerformanceClassFollowsChunkIds()
    {
        Assert.Equal(2, (int)Module1.atnp(null, (Z110.COldPerformancesChunkReader.TResourceInfo*)ResourceInfo(2, 4)));
        Assert.Equal(7, (int)Module1.atnp(null, (Z110.COldPerformancesChunkReader.TResourceInfo*)ResourceInfo(2, 3, 5)));
        byte* perf = Alloc(3500);
        perf[208 + 16] = 9;
        Module1.atnq(null, (Z110.CPerformance*)perf, (Z110.COldPerformancesChunkReader.TResourceInfo*)ResourceInfo(2, 3, 5));
        Assert.Equal(9, perf[208 + 16]);
    }

    // A single-touch setting is copied between newest-layout storages and marks the target.
    [Fact]
    public void CopySTSCopiesNewestLayoutSetting()
    {
        byte* a = Alloc(72), b = Alloc(72);
        a[28] = 7; b[28] = 1;
        byte* dst = Alloc(12000), src = Alloc(12000);
        *(int*)(a + 68) = (int)dst;
        *(int*)(b + 68) = (int)src;
        src[3072 + 4 * 1664 + 556 + 14] = 0x5A;
        Assert.True(Lib.CopySTS((DrariVio.Librarian.SingleStylePerfStorage*)a, 2, (DrariVio.Librarian.SingleStylePerfStorage*)b, 4));
        Assert.Equal(0x5A, dst[3072 + 2 * 1664 + 556 + 14]);
        Assert.Equal(1, a[49]);
        *(int*)(b + 68) = 0;
        *(int*)(b + 64) = (int)src;
        Assert.False(Lib.CopySTS((DrariVio.Librarian.SingleStylePerfStorage*)a, 2, (DrariVio.Librarian.SingleStylePerfStorage*)b, 4));
    }

    // An insert effect forwards its type to the slot its byte 74 names; a slot past the
    // given ones is not written.
    [Fact]
    public void InsertEffectForwardStaysInsideTheSlots()
    {
        byte* ifx = Alloc(3 * 80);
        ifx[72] = 3; ifx[74] = 1;
        Module1.atvh(2u, (CIFXData*)ifx);
        Assert.Equal(3, ifx[80 + 72]);
        Assert.Equal(1, ifx[80 + 73]);
        Assert.Equal(0xFF, ifx[74]);
        ifx[74] = 2;
        Module1.atvh(2u, (CIFXData*)ifx);
        Assert.Equal(0, ifx[160 + 72]);
        Assert.Equal(0, ifx[160 + 73]);
    }
}
