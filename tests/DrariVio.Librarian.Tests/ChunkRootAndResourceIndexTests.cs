/*
 * Tests a chunk root's state before and after a failed CRC check, the image stream's open, and a
 * resource index walked and searched by triplet over packed 33-byte records. It also tests how a
 * stdio synchronizer handles a stream whose position cannot be read. The native objects are zeroed
 * buffers, with the CRT stream handle written at a fixed offset.
 */
using System.IO;
using Xunit;
using L = DrariVio.Librarian.Module1;

public unsafe class ChunkRootAndResourceIndexTests
{
    private sealed class NoTell : MemoryStream
    {
        /// <summary>
        /// Throwing from Position makes reading the stream's position fail.
        /// </summary>
        public override long Position { get => throw new IOException(); set => throw new IOException(); }
    }

    [Fact]
    public void ChunkRootStateFollowsItsErrorWord()
    {
        byte* root = stackalloc byte[168];
        for (int i = 0; i < 168; i++) root[i] = 0;
        // wau runs on a zeroed root with 5 in byte 12, after which both state queries report 1.
        root[12] = 5;
        Module1.wau((CChunkRootBase*)root);
        Assert.Equal(1, L.xbr((CChunkRootWithSeek*)root));
        Assert.Equal(1, L.xbv((CChunkRootWithSeek*)root));
        // apzt returns 0 on this root with no data.
        Assert.Equal(0, Module1.apzt((CResourceChunk*)root, default(SIdVRF)));
        // no data against a stored CRC of 0: the check records the error
        Assert.Equal(0, Module1.xcv((CChunkRootWithSeekWithCRC*)root));
        // After the failed check both state queries report 0.
        Assert.Equal(0, L.xbr((CChunkRootWithSeek*)root));
        Assert.Equal(0, L.xbv((CChunkRootWithSeek*)root));
    }

    [Fact]
    public void ImageStreamOpenSetsTheAccessMode()
    {
        byte* stream = stackalloc byte[48];
        CStream.EAccessMode mode;
        *(byte*)&mode = 2;
        // The access mode is stored at byte 20.
        L.xfm((CImageStr*)stream, mode, null);
        Assert.Equal(2, stream[20]);
    }

    [Fact]
    public void ResourceIndexIsWalkedAndSearchedByTriplet()
    {
        byte* records = stackalloc byte[66];
        byte* info = stackalloc byte[56];
        for (int r = 0; r < 2; r++)
        {
            for (int i = 0; i < 56; i++) info[i] = 0;
            info[3] = 1;
            info[4] = (byte)('A' + r);
            Module1.abyd((CResInfo*)info, 2);
            Module1.abye((CResInfo*)info, (byte)(5 + r));
            Module1.abyf((CResInfo*)info, 9);
            // Only the first 33 bytes of each info block go into the records, so record r gets the
            // name 'A' + r and the triplet (2, 5 + r, 9).
            for (int i = 0; i < 33; i++) records[33 * r + i] = info[i];
        }
        byte* index = stackalloc byte[20];
        // The version 4 and release 7 given here are what entries read from the index report.
        Module1.apxl((CRMIndex*)index, 4, 7, records, 66u, 66u);
        byte* el = stackalloc byte[56];
        Assert.True(Module1.apxq((CRMIndex*)index, (CResInfo*)el));
        Assert.Equal(5, el[29]);
        Assert.Equal(4, Module1.ResVersion((CResInfo*)el));
        Assert.Equal(7, Module1.ResRelease((CResInfo*)el));
        Assert.True(Module1.apxr((CRMIndex*)index, (CResInfo*)el));
        Assert.Equal("B", new string((sbyte*)el + 4));
        // After the second record the walk ends with false.
        Assert.False(Module1.apxr((CRMIndex*)index, (CResInfo*)el));

        byte* triplet = stackalloc byte[3];
        uint offset, pos;
        Module1.SetTriplet((STriplet*)triplet, 2, 6, 9);
        Assert.True(Module1.apxo((CRMIndex*)index, (STriplet*)triplet, &offset, &pos, (CResInfo*)el));
        // A match gives the record's byte offset, 33, and its position, 1.
        Assert.Equal(33u, offset);
        Assert.Equal(1u, pos);
        Module1.SetTriplet((STriplet*)triplet, 2, 7, 9);
        Assert.False(Module1.apxo((CRMIndex*)index, (STriplet*)triplet, &offset, &pos, (CResInfo*)el));
        // A miss leaves offset and position at the end of the index: 66 bytes, 2 records.
        Assert.Equal(66u, offset);
        Assert.Equal(2u, pos);
    }

    [Fact]
    public void StdioSynchronizerGivesUpItsFileWhenTellFails()
    {
        byte* syn = stackalloc byte[96];
        // The handle lives at byte 52, and a result of 0 means success.
        int result;
        *(int*)(syn + 52) = (int)Module1.CrtStreamOpen(new MemoryStream(new byte[4]));
        Module1.aqap((CSynStdio*)syn, &result);
        Assert.Equal(0, result);
        Assert.NotEqual(0, *(int*)(syn + 52));
        *(int*)(syn + 52) = (int)Module1.CrtStreamOpen(new NoTell());
        Module1.aqap((CSynStdio*)syn, &result);
        Assert.Equal(1, result);
        // When the position cannot be read, the result is 1 and the handle is cleared to 0.
        Assert.Equal(0, *(int*)(syn + 52));
        Module1.aqap((CSynStdio*)syn, &result);
        // With no handle left, the call keeps reporting 1.
        Assert.Equal(1, result);
    }
}
