/*
 * Checks that acdy drops one reference to a shared regex implementation: after the first of two
 * sharing regexes is released, the compiled expression stays in the private compiledExpressions
 * table, and the second release removes it.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

public unsafe class SharedPtrReleaseTests
{
    [Fact]
    public void LastReleaseDestroysTheObject()
    {
        var compiled = (Dictionary<int, Regex>)typeof(Module1).GetField("compiledExpressions", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        byte* a = stackalloc byte[8];
        byte* b = stackalloc byte[8];
        byte* text = stackalloc byte[] { (byte)'a', (byte)'+', 0 };
        Module1.ConstructRegex((boost.als*)a, (sbyte*)text);
        Module1.ConstructRegex((boost.als*)b, (boost.als*)a);
        // The regex's first word is its key in that table.
        int impl = *(int*)a;
        Module1.acdy((boost.als*)a);
        lock (compiled) Assert.True(compiled.ContainsKey(impl));
        Module1.acdy((boost.als*)b);
        lock (compiled) Assert.False(compiled.ContainsKey(impl));
    }
}
