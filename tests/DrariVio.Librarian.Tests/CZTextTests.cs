/*
 * Tests the CZ text type's forward and backward search, range copy and hex decoding, and checks
 * the CRC32 lookup table that the checksum code uses. Each CZ is built from an ANSI copy of a .NET
 * string, and that copy is freed right after construction.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class CZTextTests
{
    // A CZ built by its own text constructor (wrc) over an ASCII string held in native memory.
    private static CZ* NewCZ(string text)
    {
        CZ* z = (CZ*)Marshal.AllocHGlobal(16);
        IntPtr s = Marshal.StringToHGlobalAnsi(text);
        Module1.wrc(z, (sbyte*)s, 0u);
        Marshal.FreeHGlobal(s);
        return z;
    }

    private static uint Find(CZ* z, string pattern, bool backward, bool ignoreCase)
    {
        IntPtr p = Marshal.StringToHGlobalAnsi(pattern);
        try
        {
            // Both searches return the match position or uint.MaxValue; a third argument of 1
            // ignores case.
            return backward ? Module1.wre(z, (sbyte*)p, ignoreCase ? 1 : 0) : Module1.wrd(z, (sbyte*)p, ignoreCase ? 1 : 0);
        }
        finally
        {
            Marshal.FreeHGlobal(p);
        }
    }

    [Fact]
    public void FindLocatesPatternIgnoringCaseOnlyWhenAsked()
    {
        CZ* z = NewCZ("abc World abc");
        Assert.Equal(4u, Find(z, "WORLD", false, true));
        Assert.Equal(uint.MaxValue, Find(z, "WORLD", false, false));
        // Searching backward finds the last "abc", at 10, where a forward search finds the one at
        // 0.
        Assert.Equal(10u, Find(z, "abc", true, false));
        Assert.Equal(0u, Find(z, "abc", false, false));
    }

    [Fact]
    public void FindFailsWhenPatternIsLongerThanText()
    {
        CZ* z = NewCZ("ab");
        Assert.Equal(uint.MaxValue, Find(z, "abc", false, false));
        Assert.Equal(uint.MaxValue, Find(z, "abc", true, false));
    }

    [Fact]
    public void SubstringCopiesRangeAndPastEndGivesEmpty()
    {
        CZ* z = NewCZ("hello");
        sbyte* buf = stackalloc sbyte[8];
        Module1.wrf(z, buf, 1u, 3u);
        Assert.Equal("ell", new string(buf));
        // Start 5 is the text's length, so the buffer gets an empty string.
        Module1.wrf(z, buf, 5u, 3u);
        Assert.Equal("", new string(buf));
    }

    [Fact]
    public void HexDecodeReadsPairsCappedAndIgnoresOddTail()
    {
        CZ* z = NewCZ("1aFf7");
        byte* bin = stackalloc byte[4];
        // The pairs "1a" and "Ff" decode to 0x1A and 0xFF; the lone trailing "7" is not decoded,
        // so the count is 2.
        Assert.Equal(2u, Module1.wrk(z, bin, 4u, 0u));
        Assert.Equal(0x1A, bin[0]);
        Assert.Equal(0xFF, bin[1]);
        // Starting at character 3 with room for one byte, only "f7" is read.
        Assert.Equal(1u, Module1.wrk(z, bin, 1u, 3u));
        Assert.Equal(0xF7, bin[0]);
        Assert.Equal(0u, Module1.wrk(z, bin, 4u, 5u));
    }
}

public unsafe class CrcTableTests
{
    [Fact]
    public void Crc32TableIsMsbFirstDivisionByPolynomial()
    {
        CCrc32* crc = (CCrc32*)Marshal.AllocHGlobal(8 + 256 * 4);
        Module1.wxr(crc, 0x04C11DB7u, 0xFFFFFFFFu);
        // The table follows an 8-byte header. Entry n is n divided by the polynomial top bit
        // first, so entry 1 is the polynomial and entry 2 is the polynomial shifted left once.
        uint* table = (uint*)((byte*)crc + 8);
        Assert.Equal(0u, table[0]);
        Assert.Equal(0x04C11DB7u, table[1]);
        Assert.Equal(0x09823B6Eu, table[2]);
        Assert.Equal(0xB1F740B4u, table[255]);
        Marshal.FreeHGlobal((IntPtr)crc);
    }
}
