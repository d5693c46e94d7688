using System.Runtime.InteropServices;
using DrariVio.Librarian;
using DrariVio.Stash;
using Xunit;

public unsafe class TripletRemapTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    private static void Put(byte* p, byte family, byte bank, byte position)
    {
        p[0] = family; p[1] = bank; p[2] = position;
    }

    // A type 3 song entry whose handle is a style performance (kind 7) with the layout at the
    // given pointer offset (68 newest, 64 middle) and data of the given size.
    private static byte* Entry(int layout, int size, out byte* data)
    {
        byte* perf = Zeroed(72);
        perf[28] = 7;
        data = Zeroed(size);
        *(int*)(perf + layout) = (int)data;
        byte* entry = Zeroed(392);
        entry[52] = 3;
        *(int*)(entry + 384) = (int)perf;
        return entry;
    }

    // A remap table of the given (source, target) pairs, elements built by ConstructRemapElement.
    private static CTripletRemapTable* Table(params byte[][] pairs)
    {
        byte* elements = Zeroed(32 * pairs.Length);
        for (int i = 0; i < pairs.Length; i++)
        {
            byte* e = elements + 32 * i;
            Module1.ConstructRemapElement((CTripletRemapTable.Element*)e);
            for (int k = 0; k < 6; k++) e[k] = pairs[i][k];
        }
        int* table = (int*)Zeroed(12);
        table[0] = (int)elements; table[1] = (int)(elements + 32 * pairs.Length); table[2] = table[1];
        return (CTripletRemapTable*)table;
    }

    [Fact]
    public void TripletRemapReachesPerformanceStylePadsAndSTSPads()
    {
        byte* entry = Entry(68, 39688, out byte* data);
        Put(data + 3, 2, 3, 5);                       // performance triplet 1
        Put(data + 180 + 540 + 17, 2, 3, 5);          // style pad 1
        Put(data + 3072 + 3 * 1664 + 456 + 2 * 17, 2, 3, 5); // STS 3, pad 2
        Put(data + 6, 2, 3, 6);                       // not in the table
        CTripletRemapTable* table = Table(new byte[] { 2, 3, 5, 4, 1, 9 });
        Assert.Equal(3, Module1.admy((SingleSBSongStorage*)entry, table));
        Assert.Equal(new byte[] { 4, 1, 9 }, new[] { data[3], data[4], data[5] });
        Assert.Equal(4, data[180 + 540 + 17]);
        Assert.Equal(9, data[3072 + 3 * 1664 + 456 + 2 * 17 + 2]);
        Assert.Equal(6, data[8]);
        Assert.Equal(1, entry[49]);
        // Nothing left to remap.
        Assert.Equal(0, Module1.admy((SingleSBSongStorage*)entry, table));
    }

    [Fact]
    public void UnsetTripletsAreNeitherMatchedNorWritten()
    {
        byte* entry = Entry(64, 36328, out byte* data);
        Put(data, 255, 255, 255);                     // unset performance triplet
        Put(data + 112 + 536, 7, 0, 1);               // middle layout style pad 0
        Put(data + 9, 7, 0, 2);                       // mapped onto itself
        Put(data + 12, 7, 0, 3);                      // mapped to an unset target
        CTripletRemapTable* table = Table(
            new byte[] { 255, 255, 255, 1, 1, 1 },
            new byte[] { 7, 0, 1, 8, 0, 1 },
            new byte[] { 7, 0, 2, 7, 0, 2 },
            new byte[] { 7, 0, 3, 255, 255, 255 });
        Assert.Equal(1, Module1.admy((SingleSBSongStorage*)entry, table));
        Assert.Equal(255, data[0]);
        Assert.Equal(8, data[112 + 536]);
        Assert.Equal(7, data[12]);
        // A black box performance has no triplets to remap.
        byte* perf = (byte*)*(int*)(entry + 384);
        *(int*)(perf + 64) = 0;
        perf[49] = 0; entry[49] = 0;
        Assert.Equal(0, Module1.admy((SingleSBSongStorage*)entry, table));
        Assert.Equal(0, entry[49]);
    }
}
