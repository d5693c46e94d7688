/*
 * Exercises stream-level helpers over raw zeroed blocks read by offset. It covers the PropForm
 * length, duration and meta codings, a growing memory stream, the property decoder's first tick,
 * copying one pattern between styles, and saving and restoring a heap through a photo cursor. It
 * also covers pattern data sizing, 7-bit packing, message descriptor layout and RIFF chunk text.
 */
using System;
using System.Runtime.InteropServices;
using DrariVio.Omega.SysEx;
using Xunit;

public unsafe class StyleStreamSysExTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    [Fact]
    public void PropFormLengthDurationAndMetaRoundTrip()
    {
        byte* buf = stackalloc byte[8];
        // 300 splits into 7-bit groups, high group first: 300 = 2 × 128 + 44, so the bytes are
        // 0x02 and 0x2C, and the returned pointer lies just past them.
        Assert.True(Module1.PropFormEncodeLen(300, buf) == buf + 2);
        Assert.Equal(new byte[] { 0x02, 0x2C }, new[] { buf[0], buf[1] });
        Assert.Equal((ushort)300, Module1.PropFormDecodeLen(buf));
        Module1.PropFormEncodeDuration(10000u, buf);
        Assert.Equal(10000u, Module1.PropFormDecodeDuration(buf[0], buf[1]));
        // Past the coarse range the duration saturates at the largest coded value.
        Module1.PropFormEncodeDuration(500000u, buf);
        Assert.Equal(131056u, Module1.PropFormDecodeDuration(buf[0], buf[1]));

        byte* meta = stackalloc byte[6] { 0x51, 0x00, 0x03, 7, 8, 9 };
        EMetaEventType type;
        uint length;
        byte* data;
        // The two length bytes after the type, 0x00 and 0x03, give 3, so the data begins at meta +
        // 3 and the next event at meta + 6.
        byte* next = Module1.PropFormDecodeMeta(meta, &type, &length, &data);
        Assert.Equal(0x51, (int)type);
        Assert.Equal(3u, length);
        Assert.True(data == meta + 3 && next == meta + 6);
    }

    [Fact]
    public void MemoryStreamGrowsWhenWritePassesItsEnd()
    {
        CMStream* s = (CMStream*)Zeroed(40);
        byte* small = Zeroed(4);
        *(int*)((byte*)s + 16) = 8; // growth step
        // Opened in mode 1 over a 4-byte buffer with a growth step of 8, so a 10-byte write cannot
        // fit in place.
        Module1.ardt(s, (CMStream.EOpenMode)1, small, 4u);
        byte* src = stackalloc byte[10] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        Assert.Equal(10u, Module1.ardo(s, src, 10u));
        byte* begin = *(byte**)((byte*)s + 20);
        // The write moved the stream onto a new block, and the end at +24 lies 10 bytes past the
        // start at +20.
        Assert.True(begin != small);
        Assert.Equal(10, *(int*)((byte*)s + 24) - (int)begin);
        Assert.Equal(10, begin[9]);
        Assert.Equal(0, *(int*)((byte*)s + 32));
    }

    [Fact]
    public void PropDecoderStartsAtFirstDeltaAndEndsOnEmptyData()
    {
        CDecProp* prop = (CDecProp*)Zeroed(88);
        byte* data = stackalloc byte[3] { 0x81, 0x83, 0x00 };
        Module1.DecPropSetData(prop, data, 3u);
        // The first delta is a variable-length number: 0x81 has bit 7 set, so it reads 1 × 128 + 3
        // = 131 as the next tick, while the current tick stays 0.
        Assert.Equal(131u, Module1.DecBaseGetNextTick((CDecBase*)prop));
        Assert.Equal(0u, Module1.DecBaseGetCurrentTick((CDecBase*)prop));
        Assert.True(*(byte**)((byte*)prop + 32) == data + 3);
        Module1.DecPropSetData(prop, data, 0u);
        // Zero-length data leaves no event, so the next tick is uint.MaxValue.
        Assert.Equal(uint.MaxValue, Module1.DecBaseGetNextTick((CDecBase*)prop));
    }

    private static CNstStyle* NewStyle()
    {
        byte* style = Zeroed(132);
        for (int se = 0; se < 15; se++)
        {
            byte* elem = Zeroed(152);
            elem[145] = 1;
            byte* cv = Zeroed(180);
            for (int p = 0; p < 8; p++) cv[8 + p * 20 + 17] = 1; // empty patterns
            *(byte**)(elem + 4) = cv;
            ((byte**)(style + 72))[se] = elem;
        }
        return (CNstStyle*)style;
    }

    private static byte* Pattern(CNstStyle* style, int se, int p)
    {
        byte* elem = ((byte**)((byte*)style + 72))[se];
        // Pattern p of the first chord variation: 20-byte records from +8 of the block at +4 of
        // the element.
        return *(byte**)(elem + 4) + 8 + p * 20;
    }

    [Fact]
    public void StyleCopyOnePatternToOtherElementAndSlot()
    {
        CNstStyle* from = NewStyle();
        CNstStyle* to = NewStyle();
        ((byte*)from)[4] = (byte)'S';
        byte* src = Pattern(from, 3, 2);
        byte* data = Zeroed(3);
        data[0] = 1; data[1] = 2; data[2] = 3;
        *(uint*)(src + 4) = 96u;
        *(uint*)(src + 8) = 3u;
        *(byte**)(src + 12) = data;
        src[17] = 0;
        // Source element 3, chord variation 0 and pattern 2 go to element 5, pattern 6; with 255
        // as the sixth argument the copy still lands in the only chord variation built.
        Module1.CNstStyle_CopyFrom(to, from, 3, 0, 2, 5, 255, 6);
        byte* dst = Pattern(to, 5, 6);
        Assert.Equal(3u, *(uint*)(dst + 8));
        Assert.Equal(96u, *(uint*)(dst + 4));
        Assert.Equal(3, (*(byte**)(dst + 12))[2]);
        // The data is copied into a new block rather than shared, and the byte at +4 of the style
        // comes across too.
        Assert.True(*(byte**)(dst + 12) != data);
        Assert.Equal((byte)'S', ((byte*)to)[4]);
        // Nothing else moved: the same slot of the source element stays empty in the target.
        Assert.Equal(1, Pattern(to, 3, 2)[17]);
        Assert.Equal(1, Pattern(to, 5, 2)[17]);
    }

    [Fact]
    public void HeapPhotoWriteThenRestoreGrowsStorage()
    {
        CHeap* heap = (CHeap*)Zeroed(16);
        Module1.CHeap_Construct(heap, 4, 2);
        byte* photo = Zeroed(20);
        byte* buffer = Zeroed(64);
        *(byte**)(photo + 16) = buffer;
        int count = 5;
        // The photo's cursor at +16 advances with each write: 4 bytes of count, then 5 × 8 = 40
        // bytes of items.
        Module1.CPhoto_Write((CPhoto*)photo, &count, 4);
        ulong* items = stackalloc ulong[5] { 50, 40, 30, 20, 10 };
        Module1.CPhoto_Write((CPhoto*)photo, items, 40);
        *(byte**)(photo + 16) = buffer;
        // The cursor is rewound to the buffer start so that Restore reads back what was written.
        Assert.Equal(1, Module1.CHeap_Restore(heap, (CPhoto*)photo));
        Assert.Equal(5, *(int*)((byte*)heap + 4));
        // The first word ends up at least 5, room for the five items read, while the count sits at
        // +4 and the items at +12.
        Assert.True(*(int*)heap >= 5);
        ulong* restored = *(ulong**)((byte*)heap + 12);
        Assert.Equal(10ul, restored[4]);
        // Restore consumes the same 4 + 40 = 44 bytes that the writes produced.
        Assert.True(*(byte**)(photo + 16) == buffer + 44);
    }

    // The size of a pattern's data covers its 8-byte header, the payload and, for types 3 to 5,
    // two more bytes: all that CPatternData_Write writes.
    [Fact]
    public void PatternDataSizeCoversAllItWrites()
    {
        byte* payload = stackalloc byte[3] { 0x90, 0x40, 0x7F };
        foreach (byte type in new byte[] { 0, 2, 4 })
        {
            byte* pattern = Zeroed(32);
            Module1.CPatternData_Construct((CPatternData*)pattern, type);
            *(int*)(pattern + 4) = 0x01020304;
            *(int*)(pattern + 8) = 3;
            *(byte**)(pattern + 16) = payload;
            pattern[12] = 0xAA; pattern[13] = 0xBB;
            uint size = Module1.CPatternData_GetSize((CPatternData*)pattern);
            Assert.Equal(type == 4 ? 13u : 11u, size);
            byte* buffer = Zeroed(16);
            for (int i = 0; i < 16; i++) buffer[i] = 0xEE;
            Module1.CPatternData_Write((CPatternData*)pattern, buffer);
            byte[] written = new byte[11];
            Marshal.Copy((IntPtr)buffer, written, 0, 11);
            // Header words go out most significant byte first, so 0x01020304 becomes 1, 2, 3, 4
            // and the size 3 becomes 0, 0, 0, 3, followed by the payload taken from the pointer at
            // +16.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 3, 0x90, 0x40, 0x7F }, written);
            // The 0xEE fill just past the reported size must survive, so the write never runs
            // beyond that size.
            Assert.Equal(0xEE, buffer[size]);
        }
    }

    [Fact]
    public void SevenBitPackingRoundTrip()
    {
        byte* data = stackalloc byte[7] { 0x81, 0x02, 0xFF, 0x7F, 0x80, 0x00, 0xC3 };
        // arto clears bit 7 of each byte and gathers those bits into one byte, bit i for byte i: 1
        // + 4 + 16 + 64 = 0x55.
        byte carries = Module1.arto(data, 7);
        for (int i = 0; i < 7; i++) Assert.True(data[i] < 0x80);
        Assert.Equal(0x55, carries); // bytes 0, 2, 4 and 6 had bit 7 set
        Module1.artn(data, carries, 7);
        Assert.Equal(new byte[] { 0x81, 0x02, 0xFF, 0x7F, 0x80, 0x00, 0xC3 },
            new[] { data[0], data[1], data[2], data[3], data[4], data[5], data[6] });
    }

    [Fact]
    public void MessageDescriptorFieldsTakeOffsetsInOrderAndChecksumAddsAByte()
    {
        CMessageDescriptor* msg = (CMessageDescriptor*)Zeroed(48);
        // arjk returns the descriptor, so fixed-byte fields chain; each new field takes the next
        // offset, and arjf gives the total length.
        Module1.arjk(Module1.arjk(msg, (byte)0xF0), (byte)0x43);
        Assert.Equal(2u, Module1.arjf(msg));
        Module1.arjk(msg, (CMessageDescriptor.ECheckSum)1);
        // A checksum lengthens the message by one byte without adding an entry to the field list
        // at +24.
        Assert.Equal(3u, Module1.arjf(msg));
        int* fields = *(int**)((byte*)msg + 24);
        Assert.Equal(2, (*(int*)((byte*)msg + 28) - (int)fields) / 4);
        Assert.Equal(1, *(int*)((byte*)fields[1] + 4));
        Assert.Equal(0x43, ((byte*)fields[1])[8]);
    }

    [Fact]
    public void ChunkTextSurvivesLoadingTwice()
    {
        byte* file = Zeroed(100);
        *(uint*)(file + 4) = 0x46464952;
        *(int*)(file + 20) = (int)file;
        file[92] = 1;
        // A 5-byte chunk made under a RIFF root that is laid out as in the size test.
        RIFF.Chunk* ck = Module1.aota((RIFF.List*)file, 0x4d414e49, 5u);
        byte* text = stackalloc byte[5] { 72, 105, 0, 120, 120 };
        Module1.aorx(ck, text, 5u);
        std.cl* s = (std.cl*)Zeroed(24);
        Module1.ConstructString(s);
        Module1.LoadStringA(ck, s);
        // LoadStringA stops at the zero byte and replaces the string's text, so loading twice
        // still gives 2 characters, not 4.
        Module1.LoadStringA(ck, s);
        Assert.Equal(2, *(int*)((byte*)s + 16));
        Assert.Equal((byte)'i', ((byte*)s)[1]);
    }
}
