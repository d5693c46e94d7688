/*
 * Tests the library's string containers and text converters against known inputs, reading std
 * strings by their layout: size at +16, capacity at +20, and the text either inline or behind a
 * pointer at +0. The converters move source and target cursors in place, so each case checks both
 * the result code and where each cursor stopped.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// Strings and text: std::string/wstring construct and find, the CZ text, kstring append, the
// UTF-32/UTF-16/UCS-2/UTF-8 converters and code page 1252.
public unsafe class TextTests
{
    private static string Narrow(std.cl* s)
    {
        uint size = *(uint*)((byte*)s + 16);
        // A capacity of 16 or more means the bytes live on the heap behind the first word; below
        // that they sit inline in the object.
        sbyte* data = *(uint*)((byte*)s + 20) >= 16u ? *(sbyte**)s : (sbyte*)s;
        return new string(data, 0, (int)size);
    }

    private static string Wide(std.cx* s)
    {
        uint size = *(uint*)((byte*)s + 16);
        // The same rule holds for wide strings, with the inline limit at 8 characters.
        char* data = *(uint*)((byte*)s + 20) >= 8u ? *(char**)s : (char*)s;
        return new string(data, 0, (int)size);
    }

    [Fact]
    public void ConstructedStringsKeepTextAndFindSearchesBothWays()
    {
        std.cl* narrow = (std.cl*)Marshal.AllocHGlobal(24);
        IntPtr text = Marshal.StringToHGlobalAnsi("a long enough narrow text");
        Module1.ConstructString(narrow, (sbyte*)text);
        Assert.Equal("a long enough narrow text", Narrow(narrow));

        std.cx* wide = (std.cx*)Marshal.AllocHGlobal(24);
        fixed (char* w = "abcabcab")
        {
            Module1.ConstructWideString(wide, w);
        }
        Assert.Equal("abcabcab", Wide(wide));
        fixed (char* p = "cab")
        {
            // A forward search from 0 finds "cab" at 2 and from 3 finds it at 5; from 6 only "ab"
            // remains, so it returns uint.MaxValue.
            Assert.Equal(2u, Module1.xog(wide, p, 0u, 3u));
            Assert.Equal(5u, Module1.xog(wide, p, 3u, 3u));
            Assert.Equal(uint.MaxValue, Module1.xog(wide, p, 6u, 3u));
            // A backward search starts no later than the given position: from uint.MaxValue it
            // finds 5, from 4 it must go back to 2, and from 1 no match can start.
            Assert.Equal(5u, Module1.xol(wide, p, uint.MaxValue, 3u));
            Assert.Equal(2u, Module1.xol(wide, p, 4u, 3u));
            Assert.Equal(uint.MaxValue, Module1.xol(wide, p, 1u, 3u));
        }
        Marshal.FreeHGlobal(text);
    }

    [Fact]
    public void FindWithEmptyOrTooLongPatternFollowsItsBounds()
    {
        std.cx* wide = (std.cx*)Marshal.AllocHGlobal(24);
        fixed (char* w = "abcd")
        {
            Module1.ConstructWideString(wide, w);
        }
        fixed (char* p = "abcde")
        {
            // An empty pattern matches at any position up to the length, 4 here, and at 5 it is
            // out of range.
            Assert.Equal(4u, Module1.xog(wide, p, 4u, 0u));
            Assert.Equal(uint.MaxValue, Module1.xog(wide, p, 5u, 0u));
            // Backward, an oversized start clamps to the length, so the empty pattern is found at
            // 4.
            Assert.Equal(4u, Module1.xol(wide, p, 9u, 0u));
            // A 5-character pattern cannot fit into the 4-character string in either direction.
            Assert.Equal(uint.MaxValue, Module1.xog(wide, p, 0u, 5u));
            Assert.Equal(uint.MaxValue, Module1.xol(wide, p, 0u, 5u));
            // The first 4 characters, "abcd", match at 0, the only start that fits.
            Assert.Equal(0u, Module1.xol(wide, p, 3u, 4u));
        }
    }

    [Fact]
    public void AssignTextReplacesTextAndGetTextFromClampsToLength()
    {
        CZ* z = (CZ*)Marshal.AllocHGlobal(16);
        // wrc sets up the CZ object before any text is assigned.
        Module1.wrc(z, 4u);
        IntPtr text = Marshal.StringToHGlobalAnsi("hello world");
        Module1.AssignText(z, (sbyte*)text);
        Assert.Equal("hello world", new string(Module1.GetText(z)));
        Assert.Equal("world", new string(Module1.GetTextFrom(z, 6u)));
        // A start past the end yields an empty string rather than running off the text.
        Assert.Equal("", new string(Module1.GetTextFrom(z, 40u)));
        // Assigning the object's own tail keeps the text right.
        Module1.AssignText(z, Module1.GetTextFrom(z, 6u));
        Assert.Equal("world", new string(Module1.GetText(z)));
        Marshal.FreeHGlobal(text);
    }

    [Fact]
    public void KStringAppendCountsCharsAndRejectsUnprintable()
    {
        DrariVio.Omega.String.kstring* k = (DrariVio.Omega.String.kstring*)Marshal.AllocHGlobal(28);
        Module1.ConstructString((std.cl*)k);
        *(int*)((byte*)k + 24) = 0;
        IntPtr a = Marshal.StringToHGlobalAnsi("abc");
        IntPtr bad = Marshal.StringToHGlobalAnsi("x\ty");
        Assert.True(Module1.KString_Append(k, (sbyte*)a));
        // The tab makes the append fail and leaves the string as it was.
        Assert.False(Module1.KString_Append(k, (sbyte*)bad));
        byte[] utf8 = { 0xC3, 0xA9, (byte)'z', 0 };
        fixed (byte* u = utf8)
        {
            Assert.True(Module1.KString_Append(k, u));
        }
        // The string holds six bytes, 3 for "abc", 2 for é and 1 for z, while the count at +24 is
        // 5 characters, with é counted once.
        Assert.Equal(6u, *(uint*)((byte*)k + 16));
        Assert.Equal(5, *(int*)((byte*)k + 24));
        Marshal.FreeHGlobal(a);
        Marshal.FreeHGlobal(bad);
    }

    [Fact]
    public void Utf32ToUtf16MakesSurrogatePairsAndStopsOnIllegalOrFullTarget()
    {
        uint[] src = { 0x41, 0x1F600, 0xD800, 0x42 };
        ushort[] dst = new ushort[8];
        fixed (uint* s = src)
        fixed (ushort* d = dst)
        {
            uint* sp = s;
            ushort* dp = d;
            // 0x1F600 becomes a pair: 0x1F600 − 0x10000 = 0xF600, high unit 0xD800 + (0xF600 >>
            // 10) = 0xD83D, low unit 0xDC00 + (0xF600 & 0x3FF) = 0xDE00; strict mode then stops at
            // 0xD800 with the source cursor on it.
            Assert.Equal(ConversionResult.sourceIllegal, Module1.ConvertUTF32toUTF16(&sp, s + 4, &dp, d + 8, ConversionFlags.strictConversion));
            Assert.Equal(2, (int)(sp - s));
            Assert.Equal(new ushort[] { 0x41, 0xD83D, 0xDE00 }, new[] { d[0], d[1], d[2] });

            sp = s;
            dp = d;
            // Lenient mode writes 0xFFFD for the surrogate and carries on, giving 5 units: A, the
            // pair, 0xFFFD and B.
            Assert.Equal(ConversionResult.conversionOK, Module1.ConvertUTF32toUTF16(&sp, s + 4, &dp, d + 8, ConversionFlags.lenientConversion));
            Assert.Equal(0xFFFD, d[3]);
            Assert.Equal(5, (int)(dp - d));

            // A pair that does not fit leaves its source unit unread.
            sp = s;
            dp = d;
            // With room for only 2 units, A takes one and the pair no longer fits.
            Assert.Equal(ConversionResult.targetExhausted, Module1.ConvertUTF32toUTF16(&sp, s + 4, &dp, d + 2, ConversionFlags.strictConversion));
            Assert.Equal(1, (int)(sp - s));
            Assert.Equal(1, (int)(dp - d));

            // A value past U+10FFFF stops a strict conversion at it, as a surrogate does.
            src[1] = 0x110000;
            sp = s;
            dp = d;
            Assert.Equal(ConversionResult.sourceIllegal, Module1.ConvertUTF32toUTF16(&sp, s + 4, &dp, d + 8, ConversionFlags.strictConversion));
            Assert.Equal(1, (int)(sp - s));
            Assert.Equal(1, (int)(dp - d));
        }
    }

    [Fact]
    public void Utf16ToUcs2ReplacesEachSurrogatePairOrLoneHalfOnce()
    {
        ushort[] src = { 0x41, 0xD83D, 0xDE00, 0xDC00, 0x42, 0xD800 };
        ushort[] dst = new ushort[8];
        fixed (ushort* s = src)
        fixed (ushort* d = dst)
        {
            ushort* sp = s;
            ushort* dp = d;
            // The pair is one character and becomes one 0xFFFD, and each lone half becomes its own
            // 0xFFFD, so 6 units read give 5 written and the result is lossy.
            Assert.Equal(ConversionResult.conversionLossy, Module1.ConvertUTF16toUCS2(&sp, s + 6, &dp, d + 8, ConversionFlags.strictConversion));
            Assert.Equal(new ushort[] { 0x41, 0xFFFD, 0xFFFD, 0x42, 0xFFFD }, new[] { d[0], d[1], d[2], d[3], d[4] });
            Assert.Equal(5, (int)(dp - d));
            Assert.Equal(6, (int)(sp - s));
        }
    }

    [Fact]
    public void Ucs2ToUtf8EncodesOneToThreeBytes()
    {
        ushort[] src = { 0x41, 0xE9, 0x20AC };
        byte[] dst = new byte[8];
        fixed (ushort* s = src)
        fixed (byte* d = dst)
        {
            ushort* sp = s;
            byte* dp = d;
            // 0xE9 takes two bytes, 110 00011 and 10 101001, giving 0xC3 0xA9; 0x20AC takes three,
            // 0xE2 0x82 0xAC.
            Assert.Equal(ConversionResult.conversionOK, Module1.ConvertUCS2toUTF8(&sp, s + 3, &dp, d + 8, ConversionFlags.strictConversion));
            Assert.Equal(6, (int)(dp - d));
            Assert.Equal(new byte[] { 0x41, 0xC3, 0xA9, 0xE2, 0x82, 0xAC }, new[] { d[0], d[1], d[2], d[3], d[4], d[5] });
        }
    }

    [Fact]
    public void Ucs2ToUtf8HandlesSurrogatesAndShortTargets()
    {
        ushort[] src = { 0xD83D, 0xDE00, 0xDC00, 0xD83D };
        byte[] dst = new byte[8];
        fixed (ushort* s = src)
        fixed (byte* d = dst)
        {
            ushort* sp = s;
            byte* dp = d;
            // A valid pair is joined into U+1F600 and written as four bytes; the lone low half
            // after it stops a strict conversion with the cursor on it.
            Assert.Equal(ConversionResult.sourceIllegal, Module1.ConvertUCS2toUTF8(&sp, s + 4, &dp, d + 8, ConversionFlags.strictConversion));
            Assert.Equal(2, (int)(sp - s));
            Assert.Equal(new byte[] { 0xF0, 0x9F, 0x98, 0x80 }, new[] { d[0], d[1], d[2], d[3] });

            sp = s + 3;
            dp = d;
            // A high half at the end of the source has no partner to read, so the cursor is left
            // on it.
            Assert.Equal(ConversionResult.sourceExhausted, Module1.ConvertUCS2toUTF8(&sp, s + 4, &dp, d + 8, ConversionFlags.strictConversion));
            Assert.Equal(3, (int)(sp - s));

            sp = s;
            dp = d;
            // The pair needs 4 bytes but only 3 are free, so neither cursor moves.
            Assert.Equal(ConversionResult.targetExhausted, Module1.ConvertUCS2toUTF8(&sp, s + 2, &dp, d + 3, ConversionFlags.strictConversion));
            Assert.Equal(0, (int)(sp - s));
            Assert.Equal(0, (int)(dp - d));
        }
    }

    [Fact]
    public void CodePage1252RoundTripsEuroAndAccents()
    {
        std.cl* narrow = (std.cl*)Marshal.AllocHGlobal(24);
        Module1.ConstructString(narrow);
        std.cx* wide = (std.cx*)Marshal.AllocHGlobal(24);
        fixed (char* w = "\u20ACcaf\u00E9")
        {
            Module1.ConstructWideString(wide, w);
        }
        // acaw maps the euro sign to 0x80 and é to 0xE9, one byte per character and 5 in all, and
        // acax maps them back.
        Module1.acaw(wide, narrow);
        Assert.Equal(5u, *(uint*)((byte*)narrow + 16));
        sbyte* bytes = *(uint*)((byte*)narrow + 20) >= 16u ? *(sbyte**)narrow : (sbyte*)narrow;
        Assert.Equal(0x80, (byte)bytes[0]);
        Assert.Equal(0xE9, (byte)bytes[4]);

        std.cx* back = (std.cx*)Marshal.AllocHGlobal(24);
        Module1.ConstructWideString(back);
        Module1.acax(narrow, back);
        Assert.Equal("\u20ACcaf\u00E9", Wide(back));
    }
}
