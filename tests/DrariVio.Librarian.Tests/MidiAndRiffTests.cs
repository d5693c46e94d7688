/*
 * Runs MIDI event writers and RIFF and DLS chunk routines on zeroed unmanaged buffers. NewRiff
 * fakes a 100-byte RIFF list whose int at 20 points back to the list and whose byte 92 sets the
 * byte order. Chunks made with aota on it are written, rewound with SetChunkPos and read back. The
 * DLS tests hang that list off a file or sample object at fixed offsets.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class MidiAndRiffTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    [Fact]
    public void WriteTempoStoresMetaEventWithBigEndianTempo()
    {
        byte* ev = Zeroed(16);
        // 500000 is 0x07A120, stored big-endian from byte 4 as 07 A1 20 with a data length of 3;
        // byte 0 reads 9 and byte 1 reads 0x51.
        Module1.WriteTempo((CEvent*)ev, 500000u);
        Assert.Equal(9, ev[0]);
        Assert.Equal(0x51, ev[1]);
        Assert.Equal(3, Module1.Event_GetDataLength((CEvent*)ev));
        Assert.Equal(new byte[] { 0x07, 0xA1, 0x20, 0 }, new[] { ev[4], ev[5], ev[6], ev[7] });
    }

    [Fact]
    public void LongMetaTextGoesToOwnBlock()
    {
        byte* ev = Zeroed(16);
        sbyte* text = stackalloc sbyte[6] { 72, 101, 108, 108, 111, 33 };
        // Six bytes of text set the sign bit of the first int and go to a separate block whose
        // pointer sits at offset 4; the sixth byte reads back from there.
        Module1.WriteText((CEvent*)ev, EMetaEventType.Proprietary, text, 6);
        Assert.NotEqual(0, *(int*)ev & int.MinValue);
        Assert.Equal(6, Module1.Event_GetDataLength((CEvent*)ev));
        Assert.Equal(33, (*(byte**)(ev + 4))[5]);
    }

    private static RIFF.List* NewRiff(bool bigEndian)
    {
        byte* file = Zeroed(100);
        *(uint*)(file + 4) = 0x46464952; // RIFF
        *(int*)(file + 20) = (int)file;
        // Byte 92 is 1 for a little-endian file and 0 for a big-endian one.
        file[92] = bigEndian ? (byte)0 : (byte)1;
        return (RIFF.List*)file;
    }

    [Fact]
    public void ChunkWriteThenReadBack()
    {
        RIFF.List* riff = NewRiff(false);
        // The chunk is created with 8 bytes; aosd returns the number of 32-bit values written.
        RIFF.Chunk* ck = Module1.aota(riff, 0x61746164, 8u);
        int* values = stackalloc int[2] { 0x11223344, -2 };
        Assert.Equal(2u, Module1.aosd(ck, values, 2u));
        // Offset 0 with whence 99 puts the position back at the start before the read.
        Module1.SetChunkPos(ck, 0u, (RIFF.stream_whence_t)99);
        int* back = stackalloc int[2];
        Assert.Equal(2u, Module1.aosc(ck, back, 2u));
        Assert.Equal(0x11223344, back[0]);
        Assert.Equal(-2, back[1]);
    }

    [Fact]
    public void ChunkRulesLimitsAndByteOrder()
    {
        RIFF.List* riff = NewRiff(true);
        RIFF.Chunk* ck = Module1.aota(riff, 0x61746164, 4u);
        byte* bytes = stackalloc byte[6] { 1, 2, 3, 4, 5, 6 };
        // Writes stop at the chunk's new size.
        Assert.Equal(4u, Module1.aorx(ck, bytes, 6u));
        Module1.SetChunkPos(ck, 0u, (RIFF.stream_whence_t)99);
        // Big-endian file: a 16-bit read swaps the bytes.
        ushort* word = stackalloc ushort[1];
        // The bytes 01 02, read as a big-endian word, give 0x0102.
        Assert.Equal(1u, Module1.aosa(ck, word, 1u));
        Assert.Equal((ushort)0x0102, word[0]);
        // A read past the end is refused as a whole.
        sbyte* more = stackalloc sbyte[4];
        Assert.Throws<System.IO.EndOfStreamException>(() => { Module1.ReadChunkInt8(ck, more, 4u); });
    }

    [Fact]
    public void DlsFileGetsTopChunksOnce()
    {
        byte* dls = Zeroed(80);
        RIFF.List* riff = NewRiff(false);
        *(int*)(dls + 28) = (int)riff;
        *(int*)(dls + 0x38) = 12;
        dls[0x48] = 1;
        // After two anxt calls the list has two chunks and one of the third id, so the top chunks
        // are added once; the size field at offset 12 of that chunk is 20.
        Module1.anxt((DLS.File*)dls);
        Module1.anxt((DLS.File*)dls);
        Assert.True(Module1.aost(riff, 0x736e696c) != null);
        Assert.True(Module1.aost(riff, 0x6c707677) != null);
        RIFF.Chunk* ptbl = Module1.aoss(riff, 0x6c627470);
        Assert.True(ptbl != null);
        Assert.Equal(20u, *(uint*)((byte*)ptbl + 12));
        Assert.Equal(2u, Module1.aosz(riff));
        Assert.Equal(1u, Module1.aosy(riff, 0x6c627470));
    }

    [Fact]
    public void DlsSampleReadsOnlyPcm()
    {
        RIFF.List* riff = NewRiff(false);
        RIFF.Chunk* data = Module1.aota(riff, 0x61746164, 8u);
        short* pcm = stackalloc short[4] { 10, -20, 30, -40 };
        // Four 16-bit samples fill the 8-byte data chunk.
        Module1.aorz(data, pcm, 4u);
        Module1.SetChunkPos(data, 0u, (RIFF.stream_whence_t)99);
        // The sample keeps its format tag at 20, its data chunk at 48 and a count at 40; with tag
        // 1, anwg returns 2 while all four shorts arrive.
        byte* sample = Zeroed(64);
        *(ushort*)(sample + 20) = 1;
        *(int*)(sample + 48) = (int)data;
        *(int*)(sample + 40) = 4;
        short* out4 = stackalloc short[4];
        Assert.Equal(2u, Module1.anwg((DLS.Sample*)sample, out4, 2u));
        Assert.Equal(-40, out4[3]);
        *(ushort*)(sample + 20) = 3;
        // With the tag set to 3, nothing is read.
        Assert.Equal(0u, Module1.anwg((DLS.Sample*)sample, out4, 2u));
    }
}
