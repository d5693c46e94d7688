// Stand-in for the C runtime clock (_time64, _localtime64) and the Win32 calls Sleep,
// InterlockedExchange and InterlockedCompareExchange.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    // _localtime64 returns a pointer to one static struct tm (9 ints), as the CRT does.
    private static IntPtr crtLocalTime;

    internal static unsafe long _time64(long* timer)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (timer != null)
        {
            *timer = now;
        }
        return now;
    }

    internal static unsafe tm* _localtime64(long* timer)
    {
        if (timer == null || *timer < 0)
        {
            return null;
        }
        DateTime t = DateTimeOffset.FromUnixTimeSeconds(*timer).LocalDateTime;
        if (crtLocalTime == IntPtr.Zero)
        {
            crtLocalTime = Marshal.AllocHGlobal(36);
        }
        int* p = (int*)crtLocalTime;
        p[0] = t.Second;
        p[1] = t.Minute;
        p[2] = t.Hour;
        p[3] = t.Day;
        p[4] = t.Month - 1;
        p[5] = t.Year - 1900;
        p[6] = (int)t.DayOfWeek;
        p[7] = t.DayOfYear - 1;
        p[8] = TimeZoneInfo.Local.IsDaylightSavingTime(t) ? 1 : 0;
        return (tm*)p;
    }

    internal static void Sleep(uint dwMilliseconds)
    {
        Thread.Sleep(dwMilliseconds == uint.MaxValue ? Timeout.Infinite : (int)Math.Min(dwMilliseconds, int.MaxValue));
    }

    internal static unsafe int InterlockedExchange(int* target, int value)
    {
        return Interlocked.Exchange(ref *target, value);
    }

    internal static unsafe int InterlockedCompareExchange(int* destination, int exchange, int comparand)
    {
        return Interlocked.CompareExchange(ref *destination, exchange, comparand);
    }
}
