// Platform state the module reads and writes: scheduler/interrupt nesting, serial number length,
// the testing flag, the unit name, the system time in milliseconds and the error categories
// cached by Module1.SharedPtrVectorInternals.
using System.Diagnostics;

internal partial class Module1
{
    internal static int _enabled;
    internal static byte g_bySNLength;
    internal static bool isTesting;
    internal static unsafe sbyte* efo;
    internal static unsafe boost.system.error_category* esd;
    internal static unsafe boost.system.error_category* etk;
    internal static unsafe boost.system.error_category* ess;

    private static readonly Stopwatch halClock = Stopwatch.StartNew();

    /// <summary>Milliseconds since start, wrapping at 32 bits.</summary>
    internal static uint HAL_GetSystemTime()
    {
        return unchecked((uint)halClock.ElapsedMilliseconds);
    }
}
