using System.Runtime.InteropServices;
using Xunit;

public unsafe class SysExAndRiffSizeTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    [Fact]
    public void RiffSizeCountsTheRootAsAList()
    {
        byte* dls = Zeroed(80);
        byte* file = Zeroed(100);
        *(uint*)(file + 4) = 0x46464952; // RIFF
        *(int*)(file + 20) = (int)file;
        file[92] = 1;
        *(int*)(dls + 28) = (int)file;
        *(int*)(dls + 0x38) = 12;
        Module1.anxt((DLS.File*)dls); // lins, ptbl (16-byte body), wvpl
        RIFF.Chunk* inam = Module1.aota(Module1.aotc((RIFF.List*)file, 0x4f464e49), 0x4d414e49, 5u);
        byte* name = stackalloc byte[5] { 84, 101, 115, 116, 0 };
        Module1.aorx(inam, name, 5u);
        RIFF.List* wave = Module1.aotc(Module1.aost((RIFF.List*)file, 0x6c707677), 0x65766177);
        RIFF.Chunk* data = Module1.aota(wave, 0x61746164, 6u);
        Module1.aorx(data, name, 5u);
        // 12 RIFF + 12 lins + 24 ptbl + 26 INFO/INAM (odd body padded) + 38 wvpl/wave/data
        Assert.Equal(112u, Module1.aotx((RIFF.File*)file));

        // Whence 0 seeks from the start.
        Assert.Equal(2u, Module1.SetChunkPos(data, 2u, (RIFF.stream_whence_t)0));
        Assert.Equal(3u, Module1.SetChunkPos(data, 1u, RIFF.stream_whence_t.stream_whence_seek_cur));
    }
}
