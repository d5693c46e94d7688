/*
 * Checks CRC32 through an MSB-first table, the XOR checksum, OCDecompress on a hand-made LZO1X
 * stream, and the little- and big-endian number helpers. Compressed20 is shared with the backup
 * tests, which store it as a compressed chunk.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// Codecs and checksums: CRC32 through its table, the XOR checksum, OCDecompress and the endian
// readers and writers.
public unsafe class CodecTests
{
    // The LZO1X stream of 20 literal bytes "ABCDEFGHIJKLMNOPQRST" followed by the end marker.
    internal static readonly byte[] Compressed20 = MakeLiteralStream("ABCDEFGHIJKLMNOPQRST");

    /// <summary>
    /// A first byte of 17 + n starts a run of n literals (37 for 20); the end marker is 0x11
    /// followed by the two zero bytes the array already holds.
    /// </summary>
    internal static byte[] MakeLiteralStream(string literal)
    {
        byte[] data = new byte[literal.Length + 4];
        data[0] = (byte)(17 + literal.Length);
        for (int i = 0; i < literal.Length; i++)
        {
            data[1 + i] = (byte)literal[i];
        }
        data[literal.Length + 1] = 0x11;
        return data;
    }

    [Fact]
    public void Crc32OfCheckStringMatchesTheMpeg2Value()
    {
        byte* crc = stackalloc byte[1032];
        Module1.wxr((CCrc32*)crc, 0x04C11DB7u, uint.MaxValue);
        byte[] text = { (byte)'1', (byte)'2', (byte)'3', (byte)'4', (byte)'5', (byte)'6', (byte)'7', (byte)'8', (byte)'9' };
        fixed (byte* t = text)
        {
            DrariVio.Librarian.Module1.wxs((CCrc32*)crc, t, 4u);
            // The running value carries across calls, so 4 bytes then 5 give the CRC-32/MPEG-2
            // check value for all nine, with an all-ones start and no final inversion.
            DrariVio.Librarian.Module1.wxs((CCrc32*)crc, t + 4, 5u);
        }
        Assert.Equal(0x0376E6E7u, *(uint*)(crc + 4));
    }

    [Fact]
    public void XorChecksumFoldsAlignedWordsAndTrailingBytes()
    {
        byte* buffer = (byte*)Marshal.AllocHGlobal(40);
        byte expected = 0;
        for (int i = 0; i < 37; i++)
        {
            buffer[i] = (byte)(i * 7 + 3);
            expected ^= buffer[i];
        }
        // 37 bytes is nine 32-bit words and one byte left over; the result equals the XOR of every
        // byte.
        Assert.Equal(expected, DrariVio.Librarian.Module1.xhe(null, buffer, 37));
        byte unaligned = 0;
        for (int i = 1; i < 37; i++)
        {
            unaligned ^= buffer[i];
        }
        // Starting one byte in makes the start misaligned, with 36 bytes to fold.
        Assert.Equal(unaligned, DrariVio.Librarian.Module1.xhe(null, buffer + 1, 36));
        Marshal.FreeHGlobal((IntPtr)buffer);
    }

    [Fact]
    public void DecompressGivesZeroOnGoodInputAndErrorCodesOnBad()
    {
        byte[] output = new byte[64];
        uint length;
        fixed (byte* input = Compressed20)
        fixed (byte* o = output)
        {
            // 0 means success, and length receives the 20 decompressed bytes; -8 and -4 below are
            // LZO's input-not-consumed and input-overrun codes.
            Assert.Equal(0, DrariVio.Librarian.Module1.OCDecompress(input, (uint)Compressed20.Length, o, &length));
            Assert.Equal(20u, length);
            Assert.Equal((byte)'T', o[19]);
            // Input left over after the end marker.
            Assert.Equal(-8, DrariVio.Librarian.Module1.OCDecompress(input, (uint)Compressed20.Length + 1, o, &length));
            // The stream runs past the length it was given.
            Assert.Equal(-4, DrariVio.Librarian.Module1.OCDecompress(input, (uint)Compressed20.Length - 1, o, &length));
        }
    }

    [Fact]
    public void EndianReadersAndWritersPlaceBytesInOrder()
    {
        byte* b = stackalloc byte[4];
        DrariVio.Librarian.Module1.vfnSetLittleEndianNumber4(b, 0x11223344u);
        // Little-endian puts the low byte first.
        Assert.Equal(new byte[] { 0x44, 0x33, 0x22, 0x11 }, new[] { b[0], b[1], b[2], b[3] });
        uint value;
        DrariVio.Librarian.Module1.vfnGetLittleEndianNumber4(b, &value);
        Assert.Equal(0x11223344u, value);
        Module1.writeWBigEndian(b, 0xA1B2);
        Assert.Equal(new byte[] { 0xA1, 0xB2 }, new[] { b[0], b[1] });
        // The big-endian pair puts the high byte first.
        Assert.Equal((ushort)0xA1B2, Module1.readWBigEndian(b));
    }
}
