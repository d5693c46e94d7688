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
    }
}
