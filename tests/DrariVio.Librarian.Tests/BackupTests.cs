/*
 * Exercises the date/time record reader and its ordering, and the backup chunk's CRC check, read
 * and skip paths for plain and compressed data. The chunk tests build a chunk in native memory
 * with one of the two init calls. They then write its data pointer, stored length, expected CRC
 * and, for compressed data, the decompressor fields straight into fixed offsets, so every
 * assertion depends on that layout. Reads and skips both add to the running total at offset 96,
 * which is how the tests see what was counted.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// Dates and backup chunks.
public unsafe class BackupTests
{
    [Fact]
    public void DateTimeReadsSevenBytesAndOrdersByDateThenTime()
    {
        // Two seven-byte records back to back: a takes bytes 0 to 6 and b takes bytes 7 to 13, and
        // they first differ at index 3, 17 against 16.
        byte[] buffer = { 20, 24, 5, 17, 10, 30, 0, 20, 24, 5, 16, 23, 59, 59 };
        // Each SDateTime gets eight bytes of room, though DateTimeRead consumes only seven from
        // the input.
        byte* a = stackalloc byte[8];
        byte* b = stackalloc byte[8];
        fixed (byte* p = buffer)
        {
            Assert.Equal(7u, Module1.DateTimeRead((SDateTime*)a, p));
            Assert.Equal(7u, Module1.DateTimeRead((SDateTime*)b, p + 7));
        }
        // The record bytes land at the same indexes in the struct, so a[3] is 17 and a[5] is 30.
        Assert.Equal(17, a[3]);
        Assert.Equal(30, a[5]);
        // b's date is earlier, so its later time does not count.
        Assert.Equal(1, Module1.DateTimeIsLess((SDateTime*)b, (SDateTime*)a));
        Assert.Equal(0, Module1.DateTimeIsLess((SDateTime*)a, (SDateTime*)b));
        // Same date: the time decides.
        b[3] = 17;
        // With index 3 now equal, index 4 decides: 10 in a against 23 in b, so a is the lesser.
        Assert.Equal(1, Module1.DateTimeIsLess((SDateTime*)a, (SDateTime*)b));
        // The comparison is strict, so a value is not less than itself.
        Assert.Equal(0, Module1.DateTimeIsLess((SDateTime*)a, (SDateTime*)a));
    }

    /// <summary>
    /// Builds the wide-string path that both init calls take; the literal is pinned only for the
    /// constructor call.
    /// </summary>
    private static std.cx* Path()
    {
        std.cx* path = (std.cx*)Marshal.AllocHGlobal(24);
        fixed (char* p = "backup.bin")
        {
            Module1.ConstructWideString(path, p);
        }
        return path;
    }

    /// <summary>
    /// Fills the block with 0xCD first so that any field the init call leaves unset reads as that
    /// pattern and not as zero; the check after re-initialising depends on init clearing the
    /// counter.
    /// </summary>
    private static byte* NewChunk(bool forWrite)
    {
        byte* chunk = (byte*)Marshal.AllocHGlobal(164);
        for (int i = 0; i < 164; i++)
        {
            chunk[i] = 0xCD;
        }
        if (forWrite)
        {
            Module1.BackupChunkInitWrite((CBackupChunk*)chunk, Path());
        }
        else
        {
            Module1.BackupChunkInitRead((CBackupChunk*)chunk, Path());
        }
        return chunk;
    }

    /// <summary>
    /// The 1032 bytes are an 8-byte header and a 256-entry table of 32-bit values. wxr builds the
    /// table from the polynomial with an all-ones start, wxs runs the data through it, and the
    /// running value sits at offset 4.
    /// </summary>
    private static uint Crc(byte* data, uint count)
    {
        byte* crc = stackalloc byte[1032];
        Module1.wxr((CCrc32*)crc, 0x04C11DB7u, uint.MaxValue);
        DrariVio.Librarian.Module1.wxs((CCrc32*)crc, data, count);
        return *(uint*)(crc + 4);
    }

    [Fact]
    public void WrittenChunkReadsBackWithItsCrcAndCorruptionIsCaught()
    {
        byte* written = NewChunk(true);
        // The first header value is what BackupUsedSize reports, 11 here.
        Module1.BackupChunkSetHeader((CBackupChunk*)written, 11u, 2u, 3u, 4u);
        Module1.BackupChunkSetCheckData((CBackupChunk*)written, 5u, 6u, 7u, 8u);
        Assert.Equal(11u, Module1.BackupUsedSize((CBackupChunk*)written));
        Assert.True(Module1.BackupChunkHasCheckData((CBackupChunk*)written));

        // The stored chunk: 10 data bytes, the extra byte the stored length counts, its CRC.
        byte* stored = (byte*)Marshal.AllocHGlobal(11);
        for (int i = 0; i < 11; i++)
        {
            stored[i] = (byte)(0x30 + i);
        }
        // Offset 112 takes the data pointer, 152 the stored length of 11, and 40 the expected CRC,
        // which is computed over the first 10 bytes only.
        byte* chunk = NewChunk(false);
        *(byte**)(chunk + 112) = stored;
        *(uint*)(chunk + 152) = 11u;
        *(uint*)(chunk + 40) = Crc(stored, 10u);

        Assert.Equal(1, Module1.BackupChunkCheckCrc((CBackupChunk*)chunk));
        byte* dest = stackalloc byte[16];
        Assert.Equal(CBackupChunk.EReadResult.eOk, Module1.BackupChunkReadData((CBackupChunk*)chunk, dest));
        Assert.Equal(0x39, dest[9]);
        // Reading adds the 10 data bytes, not the stored 11, to the total at offset 96.
        Assert.Equal(10u, *(uint*)(chunk + 96));
        Assert.Equal(CBackupChunk.EReadResult.eOk, Module1.BackupChunkSkipData((CBackupChunk*)chunk));
        // Skipping adds the same 10, so the total reaches 20.
        Assert.Equal(20u, *(uint*)(chunk + 96));

        // Flips one bit inside the range the CRC covers, so the stored CRC no longer matches.
        stored[3] ^= 0x40;
        Assert.Equal(0, Module1.BackupChunkCheckCrc((CBackupChunk*)chunk));
        // Both read and skip report the altered data as corrupt.
        Assert.Equal(CBackupChunk.EReadResult.eChunkCorrupt, Module1.BackupChunkReadData((CBackupChunk*)chunk, dest));
        Assert.Equal(CBackupChunk.EReadResult.eChunkCorrupt, Module1.BackupChunkSkipData((CBackupChunk*)chunk));
        // A new read starts from a clean state.
        Module1.BackupChunkInitRead((CBackupChunk*)chunk, Path());
        Assert.Equal(0u, *(uint*)(chunk + 96));
        // The altered bytes are still in place, yet skip succeeds on the re-initialised chunk.
        Assert.Equal(CBackupChunk.EReadResult.eOk, Module1.BackupChunkSkipData((CBackupChunk*)chunk));
    }

    [Fact]
    public void CompressedChunkDecompressesOnReadAndSkipAndBadDataIsReported()
    {
        byte[] good = CodecTests.Compressed20;
        byte* data = (byte*)Marshal.AllocHGlobal(good.Length + 1);
        Marshal.Copy(good, 0, (IntPtr)data, good.Length);
        byte* work = (byte*)Marshal.AllocHGlobal(64);
        byte* dest = stackalloc byte[64];

        // Setting offset 148 to 1 marks the data as compressed. The stored length counts one byte
        // past the 24 compressed bytes. The COComp at 116 gets its input pointer at +4 and its
        // length at +8 before xdq is called with the 64-byte work area.
        byte* chunk = NewChunk(false);
        *(uint*)(chunk + 148) = 1u;
        *(byte**)(chunk + 112) = data;
        *(uint*)(chunk + 152) = (uint)good.Length + 1u;
        *(byte**)(chunk + 116 + 4) = data;
        *(uint*)(chunk + 116 + 8) = (uint)good.Length;
        DrariVio.Librarian.Module1.xdq((COComp*)(chunk + 116), work);
        *(uint*)(chunk + 40) = Crc(data, (uint)good.Length);

        Assert.Equal(1, Module1.BackupChunkCheckCrc((CBackupChunk*)chunk));
        Assert.Equal(CBackupChunk.EReadResult.eOk, Module1.BackupChunkSkipData((CBackupChunk*)chunk));
        // Skipping counts the 20 decompressed bytes, not the 24 compressed ones.
        Assert.Equal(20u, *(uint*)(chunk + 96));
        Assert.Equal(CBackupChunk.EReadResult.eOk, Module1.BackupChunkReadData((CBackupChunk*)chunk, dest));
        // After a read, the stored length at 152 holds the decompressed size.
        Assert.Equal(20u, *(uint*)(chunk + 152));
        Assert.Equal((byte)'A', dest[0]);
        Assert.Equal((byte)'T', dest[19]);
        Assert.Equal(40u, *(uint*)(chunk + 96));

        // Input cut short: the decompressor reports it and nothing is counted.
        *(uint*)(chunk + 116 + 8) = (uint)good.Length - 1u;
        // With the length one byte short, the input ends inside the end marker, and the read
        // reports eDecompressError rather than corruption; the total stays at 40.
        Assert.Equal(CBackupChunk.EReadResult.eDecompressError, Module1.BackupChunkReadData((CBackupChunk*)chunk, dest));
        Assert.Equal(40u, *(uint*)(chunk + 96));
    }
}
