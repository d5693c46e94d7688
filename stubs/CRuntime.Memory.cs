// Stand-in for the C runtime heap and memory functions (malloc, free, realloc, calloc, _msize,
// memmove, memcpy, memset, memcmp) and Win32 LocalFree, over the unmanaged heap
// (Marshal.AllocHGlobal), in the 32-bit pointer shapes the callers use.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // Block sizes by address, so that _msize can answer as the CRT heap does.
    private static readonly Dictionary<long, uint> crtBlockSizes = new Dictionary<long, uint>();

    internal static unsafe void* malloc(uint size)
    {
        IntPtr p;
        try
        {
            p = Marshal.AllocHGlobal((IntPtr)(long)(size == 0u ? 1u : size));
        }
        catch (OutOfMemoryException)
        {
            return null;
        }
        lock (crtBlockSizes)
        {
            crtBlockSizes[(long)(void*)p] = size;
        }
        return (void*)p;
    }

    internal static unsafe void* calloc(uint count, uint size)
    {
        ulong total = (ulong)count * size;
        if (total > uint.MaxValue)
        {
            return null;
        }
        void* p = malloc((uint)total);
        if (p != null)
        {
            memset(p, 0, (uint)total);
        }
        return p;
    }

    internal static unsafe void free(void* memblock)
    {
        if (memblock == null)
        {
            return;
        }
        lock (crtBlockSizes)
        {
            crtBlockSizes.Remove((long)memblock);
        }
        Marshal.FreeHGlobal((IntPtr)memblock);
    }

    internal static unsafe void* realloc(void* memblock, uint size)
    {
        if (memblock == null)
        {
            return malloc(size);
        }
        if (size == 0u)
        {
            free(memblock);
            return null;
        }
        IntPtr p;
        try
        {
            p = Marshal.ReAllocHGlobal((IntPtr)memblock, (IntPtr)(long)size);
        }
        catch (OutOfMemoryException)
        {
            return null;
        }
        lock (crtBlockSizes)
        {
            crtBlockSizes.Remove((long)memblock);
            crtBlockSizes[(long)(void*)p] = size;
        }
        return (void*)p;
    }

    internal static unsafe uint _msize(void* memblock)
    {
        lock (crtBlockSizes)
        {
            uint size;
            return crtBlockSizes.TryGetValue((long)memblock, out size) ? size : uint.MaxValue;
        }
    }

    /// <summary>Win32 LocalFree: frees the block and returns null on success.</summary>
    internal static unsafe void* LocalFree(void* hMem)
    {
        if (hMem != null)
        {
            lock (crtBlockSizes)
            {
                crtBlockSizes.Remove((long)hMem);
            }
            Marshal.FreeHGlobal((IntPtr)hMem);
        }
        return null;
    }

    internal static unsafe void* memmove(void* dest, void* src, uint count)
    {
        byte* d = (byte*)dest;
        byte* s = (byte*)src;
        if (d > s && d < s + count)
        {
            // The target lies later in the same buffer: copy from the end, so no source byte is
            // overwritten before it is read.
            for (uint i = count; i > 0u; i--)
            {
                d[i - 1u] = s[i - 1u];
            }
        }
        else if (count != 0u)
        {
            Buffer.MemoryCopy(src, dest, count, count);
        }
        return dest;
    }

    // Some callers hold the addresses as 32-bit integers.
    internal static unsafe void* memmove(uint dest, uint src, uint count)
    {
        return memmove((void*)dest, (void*)src, count);
    }

    internal static unsafe void* memcpy(void* dest, void* src, uint count)
    {
        return memmove(dest, src, count);
    }

    internal static unsafe void* memset(void* dest, int c, uint count)
    {
        byte* d = (byte*)dest;
        byte b = (byte)c;
        for (uint i = 0; i < count; i++)
        {
            d[i] = b;
        }
        return dest;
    }

    internal static unsafe int memcmp(void* buf1, void* buf2, uint count)
    {
        byte* a = (byte*)buf1;
        byte* b = (byte*)buf2;
        for (uint i = 0; i < count; i++)
        {
            if (a[i] != b[i])
            {
                return a[i] < b[i] ? -1 : 1;
            }
        }
        return 0;
    }
}
