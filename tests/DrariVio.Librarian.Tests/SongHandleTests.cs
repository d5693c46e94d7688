/*
 * Drives a song entry's handle methods against hand-laid memory: a type 3 entry (byte 52) points
 * at 384 to a performance storage whose kind 7 record in the newest layout hangs at 68. The tests
 * cover the genre string, STS renaming, bank position and transpose, program-change remapping over
 * style and STS tracks, cloning the storage, and which chunk and product versions
 * LoadPerformanceStorage accepts. The genre, rename and remap writes set byte 49 of the entry,
 * which the tests clear or inspect to see whether a write happened.
 */
using System;
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

public unsafe class SongHandleTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    // A short wide string (inline, capacity 7).
    private static std.cx* Wide(string text)
    {
        byte* s = Zeroed(24);
        for (int i = 0; i < text.Length; i++) ((char*)s)[i] = text[i];
        *(uint*)(s + 16) = (uint)text.Length;
        *(uint*)(s + 20) = 7u;
        return (std.cx*)s;
    }

    private static string Text(std.cx* s)
    {
        uint length = *(uint*)((byte*)s + 16);
        // A capacity of 8 or more means the chars live behind the pointer in the first word; below
        // that they sit inline in the first 16 bytes.
        char* data = *(uint*)((byte*)s + 20) >= 8u ? *(char**)s : (char*)s;
        return new string(data, 0, (int)length);
    }

    // A type 3 song entry whose handle is a style performance (kind 7) with the newest layout.
    private static byte* StyleEntry(out byte* data)
    {
        byte* perf = Zeroed(72);
        perf[28] = 7;
        data = Zeroed(39688);
        *(int*)(perf + 68) = (int)data;
        byte* entry = Zeroed(392);
        entry[52] = 3;
        *(int*)(entry + 384) = (int)perf;
        return entry;
    }

    [Fact]
    public void GenreIsStoredOnceAndMarksChange()
    {
        byte* entry = Zeroed(392);
        *(uint*)(entry + 76) = 7u;
        SingleSBSongStorage* song = (SingleSBSongStorage*)entry;
        Module1.adlh(song, Wide("Jazz"));
        Assert.Equal("Jazz", Text((std.cx*)(entry + 56)));
        Assert.Equal(1, entry[49]);
        entry[49] = 0;
        // Setting the same genre again leaves byte 49 clear, so only a real change marks the
        // entry.
        Module1.adlh(song, Wide("Jazz"));
        Assert.Equal(0, entry[49]);
    }

    [Fact]
    public void RenameSTSThroughSongEntry()
    {
        byte* entry = StyleEntry(out byte* data);
        SingleSBSongStorage* song = (SingleSBSongStorage*)entry;
        Assert.True(Module1.admv(song, 2, Wide("Intro")));
        Assert.Equal(1, entry[49]);
        // STS 2 of the newest layout: 3072 + 2 * 1664, name at 4.
        Assert.Equal((byte)'I', data[3072 + 2 * 1664 + 4]);
        std.cx* read = Wide("");
        Assert.True(Module1.admu(song, 2, read));
        Assert.Equal("Intro", Text(read));
        // A style performance has STS 0..3 only.
        Assert.False(Module1.admv(song, 4, Wide("X")));
        // A black box performance has no names to change.
        *(int*)(*(int*)(entry + 384) + 68) = 0;
        Assert.False(Module1.admv(song, 2, Wide("Y")));
    }

    [Fact]
    public void BankPositionAndTransposeReachThePerformance()
    {
        byte* entry = StyleEntry(out byte* data);
        SingleSBSongStorage* song = (SingleSBSongStorage*)entry;
        // adma and admb store values that admk and adml read back; the first also lands in byte 20
        // of the record.
        Module1.adma(song, 9);
        Module1.admb(song, 4);
        Assert.Equal(9, Module1.admk(song));
        Assert.Equal(4, Module1.adml(song));
        Assert.Equal(9, data[20]);
        // adlr stores the transpose as a signed byte at 184 of the record, and adkh reads it back.
        Assert.True(Module1.adlr(song, -5));
        Assert.Equal(-5, ((sbyte*)data)[184]);
        Assert.Equal(-5, Module1.adkh(song));
        // Other song types keep no bank.
        entry[52] = 1;
        Assert.Equal(255, Module1.admk(song));
    }

    [Fact]
    public void ProgramChangeRemapCountsReplacedTracks()
    {
        byte* entry = StyleEntry(out byte* data);
        // Track 2 of the style section (788 + 2 * 260) and track 0 of STS 1 (3072 + 1664 + 556)
        // both hold, at offset 12, the word the table maps from.
        uint* track2 = (uint*)(data + 788 + 2 * 260 + 12);
        uint* sts1track0 = (uint*)(data + 3072 + 1664 + 556 + 12);
        *track2 = 0x00010203u;
        *sts1track0 = 0x00010203u;
        // One remap element: the old word at 0, the new word at 4 and a byte at 8 set to 1; the
        // table's first two words bracket this single element and its third equals the end.
        byte* element = Zeroed(12);
        *(uint*)element = 0x00010203u;
        *(uint*)(element + 4) = 0x00050607u;
        element[8] = 1;
        int* table = (int*)Zeroed(12);
        table[0] = (int)element; table[1] = (int)(element + 12); table[2] = table[1];
        // admx returns how many tracks it replaced, here the two whose word matched 0x00010203.
        Assert.Equal(2, Module1.admx((SingleSBSongStorage*)entry, (DrariVio.Stash.CProgramChangeRemapTable*)table));
        Assert.Equal(0x00050607u, *track2);
        Assert.Equal(0x00050607u, *sts1track0);
        Assert.Equal(1, entry[49]);
        // Nothing left to remap.
        Assert.Equal(0, Module1.admx((SingleSBSongStorage*)entry, (DrariVio.Stash.CProgramChangeRemapTable*)table));
    }

    [Fact]
    public void CloneCopiesLayoutIntoOwnBlock()
    {
        byte* entry = StyleEntry(out byte* data);
        // A marker in the record's last four bytes shows the clone copied the whole 39688-byte
        // block.
        data[39684] = 42;
        SingleStylePerfStorage* perf = (SingleStylePerfStorage*)*(int*)(entry + 384);
        byte* clone = (byte*)DrariVio.Librarian.Module1.ClonePerformanceStorage(perf);
        Assert.Equal(7, clone[28]);
        byte* cloneData = (byte*)*(int*)(clone + 68);
        // The clone owns a separate record block instead of sharing the source's pointer.
        Assert.True(cloneData != data);
        Assert.Equal(42, cloneData[39684]);
    }
}

public unsafe class PerformanceLoadTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    // A kind 7 item whose chunk (data at 4, read position at 8, version at 17, size at 20)
    // carries a newest-layout record.
    private static ChunkedFileReaderItem* Item(byte chunkVersion)
    {
        byte* payload = Zeroed(39688);
        // The marker in the payload's last four bytes shows that the loaded record came from this
        // chunk.
        payload[39684] = 77;
        byte* chunk = Zeroed(64);
        *(int*)(chunk + 4) = (int)payload;
        chunk[17] = chunkVersion;
        *(uint*)(chunk + 20) = 39688u;
        byte* item = Zeroed(100);
        item[28] = 7;
        *(int*)(item + 84) = (int)chunk;
        return (ChunkedFileReaderItem*)item;
    }

    [Fact]
    public void LoadPicksLayoutByChunkAndProductVersion()
    {
        byte* context = Zeroed(160);
        *(int*)(context + 148) = 3;
        byte* perf = (byte*)DrariVio.Librarian.Module1.LoadPerformanceStorage(Item(1), (CProductVersion*)context);
        Assert.Equal(7, perf[28]);
        // The loaded storage keeps at offset 52 the same 3 that the context holds as its product
        // version.
        Assert.Equal(3, *(int*)(perf + 52));
        Assert.Equal(77, ((byte*)*(int*)(perf + 68))[39684]);
        // Chunk version 2 loads only for product version 3.
        *(int*)(context + 148) = 2;
        Assert.True(DrariVio.Librarian.Module1.LoadPerformanceStorage(Item(2), (CProductVersion*)context) == null);
        // Item kinds other than 1 and 7 carry no performance.
        ChunkedFileReaderItem* other = Item(1);
        ((byte*)other)[28] = 3;
        Assert.True(DrariVio.Librarian.Module1.LoadPerformanceStorage(other, (CProductVersion*)context) == null);
    }
}
