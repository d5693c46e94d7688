/*
 * Checks the regex wrapper: construction from a pattern, matching through PerformMatch with a
 * hand-built matcher block, reading group lengths and positions by index or by name, errors for
 * unfilled results and bad patterns, ordering by expression text, and copy construction. A regex
 * holds an implementation id in its first word and, in its second, a pointer to a block shared by
 * its copies with a count at offset 4.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class RegexTests
{
    /// <summary>
    /// Copies the string one byte per char into a zero-terminated unmanaged buffer, so only
    /// characters below 256 survive unchanged.
    /// </summary>
    private static sbyte* Text(string s)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(s.Length + 1);
        for (int i = 0; i < s.Length; i++) p[i] = (byte)s[i];
        p[s.Length] = 0;
        return (sbyte*)p;
    }

    /// <summary>
    /// Lays out the 52-byte matcher as PerformMatch reads it: results at 0, text start at 12, text
    /// end at 16 and regex at 36, all else zero; because the end is given explicitly, the text need
    /// not stop at its terminator.
    /// </summary>
    private static int Match(boost.als* regex, sbyte* text, int length, byte* results)
    {
        byte* matcher = stackalloc byte[52];
        for (int i = 0; i < 52; i++) matcher[i] = 0;
        *(int*)matcher = (int)results;
        *(int*)(matcher + 12) = (int)text;
        *(int*)(matcher + 16) = (int)(text + length);
        *(int*)(matcher + 36) = (int)regex;
        return Module1.PerformMatch((boost.re_detail.amv*)matcher) ? 1 : 0;
    }

    [Fact]
    public void ConstructedRegexMatchesWholeTextAndReportsGroups()
    {
        boost.als regex = default;
        Module1.ConstructRegex(&regex, Text("(ab+)c(d)?"));
        byte* results = stackalloc byte[44];
        for (int i = 0; i < 44; i++) results[i] = 0;
        // With this byte set and no match filling the results, MatchLength throws, as
        // SingularResultsAndBadPatternsAreErrors shows.
        results[40] = 1;
        sbyte* text = Text("xabbc");
        // Against "xabbc" the match fails because the whole text must match; one character later,
        // "abbc" matches.
        Assert.Equal(0, Match(&regex, text, 5, results));
        Assert.Equal(1, Match(&regex, text + 1, 4, results));
        // Three sub-matches: the whole match and both groups, the unmatched optional one included;
        // group 1, "abb", has length 3 at position 0, counted from the start passed in.
        Assert.Equal(3u, Module1.MatchResultsSize((boost.alu*)results));
        Assert.Equal(4, Module1.MatchLength((boost.alu*)results, 0));
        Assert.Equal(3, Module1.MatchLength((boost.alu*)results, 1));
        Assert.Equal(0, Module1.MatchPosition((boost.alu*)results, 1u));
        // The unmatched optional group has no position and no length.
        Assert.Equal(-1, Module1.MatchPosition((boost.alu*)results, 2u));
        Assert.Equal(0, Module1.MatchLength((boost.alu*)results, 2));
    }

    [Fact]
    public void NamedGroupIsFoundThroughItsName()
    {
        boost.als regex = default;
        Module1.ConstructRegex(&regex, Text("(?<key>[a-z]+)=(?<val>[0-9]+)"));
        byte* results = stackalloc byte[44];
        for (int i = 0; i < 44; i++) results[i] = 0;
        sbyte* text = Text("abc=42");
        // On "abc=42" the val group "42" starts at 4 and has length 2.
        Assert.Equal(1, Match(&regex, text, 6, results));
        Assert.Equal(2, Module1.MatchLength((boost.alu*)results, Text("val")));
        Assert.Equal(4, Module1.MatchPosition((boost.alu*)results, Text("val")));
        // An unknown name gives the null sub-match.
        Assert.Equal(0, Module1.MatchLength((boost.alu*)results, Text("nope")));
    }

    [Fact]
    public void SingularResultsAndBadPatternsAreErrors()
    {
        byte* results = stackalloc byte[44];
        for (int i = 0; i < 44; i++) results[i] = 0;
        results[40] = 1;
        // These results were never filled by a match, so reading a length throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Module1.MatchLength((boost.alu*)results, 0));
        boost.als* regex = (boost.als*)Marshal.AllocHGlobal(8);
        *(long*)regex = 0;
        // An unbalanced parenthesis makes ConstructRegex throw ArgumentException.
        Assert.Throws<ArgumentException>(() => Module1.ConstructRegex(regex, Text("(unclosed")));
    }

    [Fact]
    public void RegexComparisonOrdersByExpressionText()
    {
        boost.als a = default, b = default, c = default, empty = default;
        Module1.ConstructRegex(&a, Text("abc"));
        Module1.ConstructRegex(&b, Text("abd"));
        Module1.ConstructRegex(&c, Text("abc"));
        // "abc" orders before "abd" and equals a separately built "abc"; a default regex with no
        // expression orders before any constructed one.
        Assert.True(Module1.RegexLess(&a, &b));
        Assert.True(Module1.RegexEquals(&a, &c));
        Assert.True(Module1.RegexGreater(&a, &empty));
        Assert.True(Module1.RegexLess(&empty, &a));
        // The copy shares the implementation and raises its count.
        boost.als copy = default;
        Module1.ConstructRegex(&copy, &a);
        Assert.Equal(*(int*)&a, *(int*)&copy);
        Assert.Equal(2, *(int*)(*((int*)&a + 1) + 4));
    }
}
