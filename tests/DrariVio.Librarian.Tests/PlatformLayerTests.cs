/*
 * Exercises the platform layer through raw pointers: the HAL clock, wait and test-and-set calls,
 * drive extraction from ANSI paths, the system API time and task-level queries, the API object
 * lifecycle and scope construction, and device parameter comparison and copying. Each test builds
 * its inputs by hand in unmanaged or stack memory, calls one Module1 entry point and checks the
 * return value or the bytes it leaves behind.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class PlatformLayerTests
{
    /// <summary>
    /// Marshals the path to a zero-terminated ANSI buffer, or passes null for a null path, and
    /// reads back the zero-terminated text that FMExtractDrive writes into an eight-byte stack
    /// buffer.
    /// </summary>
    private static string Drive(string path)
    {
        sbyte* p = path == null ? null : (sbyte*)Marshal.StringToHGlobalAnsi(path);
        sbyte* drive = stackalloc sbyte[8];
        // Seeding the first byte with '?' shows whether the call wrote anything; an empty result
        // means it stored a terminator at offset 0.
        drive[0] = (sbyte)'?';
        Module1.FMExtractDrive(null, p, (g.wy*)drive);
        // new string(sbyte*) stops at the first zero byte, so the result must be terminated within
        // the eight bytes; "abcde:" plus its terminator takes seven.
        return new string(drive);
    }

    [Fact]
    public void HalTimeWaitAndTestAndSet()
    {
        uint start = Module1.HAL_GetSystemTime();
        Module1.HAL_WaitMs(30u);
        uint elapsed = Module1.HAL_GetSystemTime() - start;
        // The lower bound requires HAL_WaitMs to wait at least the 30 ms asked for on the same
        // clock; the upper bound only allows for scheduling delay.
        Assert.InRange(elapsed, 30u, 2000u);

        int* flag = stackalloc int[1];
        *flag = 0;
        // Test-and-set returns the flag's previous value and leaves it set, so a second call
        // returns 1; test-and-reset then returns 1 and clears the flag to 0.
        Assert.Equal(0, Module1.HAL_TestAndSet(flag));
        Assert.Equal(1, Module1.HAL_TestAndSet(flag));
        Assert.Equal(1, Module1.HAL_TestAndReset(flag));
        Assert.Equal(0, *flag);
    }

    [Fact]
    public void ExtractDriveTakesUpToFiveCharsBeforeTheColon()
    {
        Assert.Equal("C:", Drive("C:\\styles\\pop.sty"));
        Assert.Equal("USB1:", Drive("USB1:/a"));
        Assert.Equal("abcde:", Drive("abcde:x"));
        // Six characters before the colon exceed the five-character limit and give an empty
        // result, as do a path without a colon and a null path; a leading colon alone yields ":".
        Assert.Equal("", Drive("abcdef:x"));
        Assert.Equal("", Drive("dir\\file"));
        Assert.Equal(":", Drive(":x"));
        Assert.Equal("", Drive(null));
    }

    [Fact]
    public void SystemApiTimeFollowsTheHalClock()
    {
        uint before = Module1.HAL_GetSystemTime();
        uint t = DrariVio.Librarian.Module1.xat(null);
        Assert.InRange(t, before, Module1.HAL_GetSystemTime());
        Assert.Equal((ETaskLevel)(-1), DrariVio.Librarian.Module1.xbf(null));
    }

    [Fact]
    public void ApiLifecycleInitialiseTerminateAndDestruct()
    {
        int* api = stackalloc int[4];
        // A nonzero first word lets the check after ApiDestruct show that destruction clears it to
        // 0.
        api[0] = 0x1234;
        Assert.Equal(0, Module1.ApiInitialize((CApiBase*)api));
        Assert.Equal(0, Module1.ApiTerminate((CApiBase*)api));
        Module1.ApiDestruct((CApiBase*)api);
        Assert.Equal(0, api[0]);

        int* scope = stackalloc int[2];
        sbyte* name = (sbyte*)Marshal.StringToHGlobalAnsi("res");
        // The scope keeps the API pointer in its first word and the name pointer itself, not a
        // copy of the text, in its second.
        Module1.ApiScope_Construct((kx*)scope, (CRMApi*)api, name);
        Assert.Equal((int)api, scope[0]);
        Assert.Equal((int)name, scope[1]);
    }

    // Device parameter blocks are equal with the same size and bytes; a block without data or
    // of another size differs and is not read.
    [Fact]
    public void DeviceParamsCompareSizeAndData()
    {
        int* a = stackalloc int[3], b = stackalloc int[3];
        byte* data = stackalloc byte[4] { 1, 2, 3, 4 };
        // Word 1 holds the size and word 2 the data pointer; b matches a's size of 4 but has no
        // data.
        a[0] = b[0] = b[2] = 0;
        a[1] = 4; a[2] = (int)data;
        b[1] = 4;
        Assert.Equal(0, DrariVio.Librarian.Module1.CDeviceParams_Equals((CDeviceParams*)a, (CDeviceParams*)b));
        // Copy takes the destination first, so after copying a into b the two compare equal;
        // shrinking only b's size to 2 makes them differ again.
        DrariVio.Librarian.Module1.CDeviceParams_Copy((CDeviceParams*)b, (CDeviceParams*)a);
        Assert.Equal(1, DrariVio.Librarian.Module1.CDeviceParams_Equals((CDeviceParams*)a, (CDeviceParams*)b));
        b[1] = 2;
        Assert.Equal(0, DrariVio.Librarian.Module1.CDeviceParams_Equals((CDeviceParams*)a, (CDeviceParams*)b));
    }
}
