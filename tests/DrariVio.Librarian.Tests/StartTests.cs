/*
 * Checks what loading the library leaves behind: the static pointer fields its initialisers set,
 * and the exit-handler list they fill. The second test reads that private list by reflection and
 * compares its entries with the addresses of three handler functions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

public unsafe class StartTests
{
    [Fact]
    public void LoadingTheLibrary_RanItsStaticInitialisers()
    {
        // The initialisers only assign statics: after load each holds its category pointer.
        Assert.True(Module1.gom != null);
        Assert.True(Module1.gom == Module1.acsz());
        Assert.True(Module1.flj == Module1.acsz());
        Assert.True(Module1.fty == Module1.acsz());
        Assert.True(Module1.eqt == Module1.acsz() && Module1.erj == Module1.acsz() && Module1.ere == Module1.acsx());
    }

    [Fact]
    public void LoadingTheLibrary_RegisteredItsExitHandlers()
    {
        var handlers = (List<IntPtr>)typeof(Module1).GetField("atExitHandlers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.Contains((IntPtr)(delegate*<void>)&Module1.DynaModCleanup, handlers);
        Assert.Contains((IntPtr)(delegate*<void>)&Module1.aftp, handlers);
        Assert.Contains((IntPtr)(delegate*<void>)&DrariVio.Librarian.Module1.xbl, handlers);
        // Nine handlers in all, so adding or removing a registration changes this count.
        Assert.Equal(9, handlers.Count);
    }
}
