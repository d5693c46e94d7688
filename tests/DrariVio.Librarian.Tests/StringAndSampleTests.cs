/*
 * Exercises pointer-based routines on Module1: UTF-16 to UTF-32 and UCS-2 to UTF-8 conversion,
 * copying a PCM sample into an extended sample, and parsing decimals from narrow and wide strings.
 * Each test builds its buffers on the stack or in unmanaged memory and passes the source and
 * target cursors by address, so the callee can move them. Each test then checks the result code
 * and how far each cursor moved.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class StringAndSampleTests
{
    [Fact]
    public void Utf16ToUtf32JoinsSurrogatesAndStopsOnLoneHighHalf()
    {
        // 0x41 is one unit, 0xD83D 0xDE00 form one pair (U+1F600), and 0xD800 is a high half with
        // nothing after it. So two values are written and the source cursor stops at index 3.
        ushort* src = stackalloc ushort[] { 0x41, 0xD83D, 0xDE00, 0xD800 };
        uint* dst = stackalloc uint[4];
        ushort* s = src;
        uint* t = dst;
        ConversionResult r = Module1.ConvertUTF16toUTF32(&s, src + 4, &t, dst + 4, ConversionFlags.strictConversion);
        Assert.Equal(ConversionResult.sourceExhausted, r);
        Assert.Equal(2, (int)(t - dst));
        Assert.Equal(0x1F600u, dst[1]);
        Assert.Equal(3, (int)(s - src));
    }

    [Fact]
    public void Ucs2ToUtf8WritesMultiByteAndLeavesUnitThatDoesNotFit()
    {
        // These units need 1, 2 and 3 UTF-8 bytes. The first two use 3 of the 5 target bytes, and
        // the euro sign's 3 bytes would make 6, so it stays unread.
        ushort* src = stackalloc ushort[] { 0x41, 0xE9, 0x20AC };
        byte* dst = stackalloc byte[5];
        ushort* s = src;
        byte* t = dst;
        ConversionResult r = Module1.ConvertUCS2toUTF8(&s, src + 3, &t, dst + 5, ConversionFlags.strictConversion);
        Assert.Equal(ConversionResult.targetExhausted, r);
        Assert.Equal(new byte[] { 0x41, 0xC3, 0xA9 }, new[] { dst[0], dst[1], dst[2] });
        Assert.Equal(2, (int)(s - src));
        Assert.Equal(3, (int)(t - dst));
    }

    [Fact]
    public void ExtSampleCopyFromCombinesAddressesWithTheBaseWord()
    {
        byte* src = stackalloc byte[84];
        byte* dst = stackalloc byte[128];
        Module1.InitPcmSample((CPCMSample*)src);
        Module1.InitPcmSample((CPCMSample*)dst);
        *(short*)src = 7;
        *(ushort*)(src + 8) = 0x1234;
        *(uint*)(src + 16 + 3 * 4) = 0x10;
        *(uint*)(src + 56) = 0x20;
        *(uint*)(src + 68) = 0x1000;
        *(uint*)(src + 64) = 99;
        // The test expects the word at offset 68 (0x1000) to be added to the words at offsets 28
        // and 56. So 0x10 becomes 0x1010 and 0x20 becomes 0x1020, while offsets 0, 8 and 64 are
        // copied unchanged.
        Module1.ExtSample_CopyFrom((CPCMExtSample*)dst, (CPCMSample*)src);
        Assert.Equal(7, Module1.GetSampleKind((CPCMSample*)dst));
        Assert.Equal((ushort)0x1234, Module1.GetSampleValueAt10((CPCMSample*)dst));
        Assert.Equal(0x1010u, *(uint*)(dst + 16 + 3 * 4));
        Assert.Equal(0x1020u, Module1.GetSampleLoopAddress((CPCMSample*)dst));
        Assert.Equal(99u, *(uint*)(dst + 64));
    }

    // A decimal past the int range is rejected, narrow and wide; the int's own ends parse.
    [Fact]
    public void DecimalParseRejectsValuesPastIntRange()
    {
        int r = 0;
        // 2147483648 is one past int.MaxValue.
        foreach (string text in new[] { "2147483648", "12345678901", "-12345678901" })
        {
            IntPtr a = Marshal.StringToHGlobalAnsi(text), w = Marshal.StringToHGlobalUni(text);
            Assert.False(Module1.wwz((sbyte*)a, &r));
            Assert.False(Module1.wwz((char*)w, &r));
        }
        // int.MinValue has no positive counterpart, so this checks the negative end.
        IntPtr min = Marshal.StringToHGlobalUni("-2147483648");
        Assert.True(Module1.wwz((char*)min, &r));
        Assert.Equal(int.MinValue, r);
    }
}
