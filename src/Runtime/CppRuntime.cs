// The C++ runtime pieces the module calls: operator new/delete (one-argument forms),
// std::_Xbad_alloc (ayta), boost::system generic/system categories
// (acsz/acsx), the shared count release (vbt), exception_ptr copy and the managed atexit list.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe void* @new(uint size)
    {
        return malloc(size);
    }

    internal static unsafe void delete(void* pointer)
    {
        free(pointer);
    }

    /// <summary>std::_Xbad_alloc: allocators call it when a request cannot be met.</summary>
    internal static void ayta()
    {
        throw new OutOfMemoryException();
    }

    // The two category objects: only their addresses are compared, so each is a distinct block.
    private static IntPtr genericCategory;
    private static IntPtr systemCategory;

    /// <summary>boost::system::generic_category.</summary>
    internal static unsafe boost.system.error_category* acsz()
    {
        if (genericCategory == IntPtr.Zero)
        {
            genericCategory = Marshal.AllocHGlobal(4);
            *(int*)genericCategory = 0;
        }
        return (boost.system.error_category*)genericCategory;
    }

    /// <summary>boost::system::system_category.</summary>
    internal static unsafe boost.system.error_category* acsx()
    {
        if (systemCategory == IntPtr.Zero)
        {
            systemCategory = Marshal.AllocHGlobal(4);
            *(int*)systemCategory = 0;
        }
        return (boost.system.error_category*)systemCategory;
    }

    /// <summary>
    /// sp_counted_base::release. The count block is sp_counted_impl_p's (16 bytes): at 0 the dispose
    /// its vtable holds (the routine that destroys the owned object; get_deleter gives none), the
    /// use count at 4, the weak count at 8 and the owned object at 12. When the last use goes the
    /// object is disposed and the weak count drops; when that reaches zero the block is freed.
    /// </summary>
    internal static unsafe void vbt(uint countedBase)
    {
        int* block = (int*)countedBase;
        if (System.Threading.Interlocked.Decrement(ref block[1]) == 0)
        {
            ((delegate*<void*, void>)block[0])((void*)block[3]);
            if (System.Threading.Interlocked.Decrement(ref block[2]) == 0)
            {
                delete(block);
            }
        }
    }

    /// <summary>A count block of that layout for obj: one use, one weak reference.</summary>
    internal static unsafe int NewCountBlock(delegate*<void*, void> dispose, void* obj)
    {
        int* count = (int*)@new(16u);
        count[0] = (int)dispose;
        count[1] = 1;
        count[2] = 1;
        count[3] = (int)obj;
        return (int)count;
    }

    /// <summary>
    /// exception_ptr copy: the pointer is two words (object, count block); the count block's use
    /// count at offset 4 is raised for the new holder and dropped for the one it replaces.
    /// </summary>
    internal static unsafe void __ExceptionPtrCopy(void* target, void* source)
    {
        int* dst = (int*)target;
        int* src = (int*)source;
        int newRep = src[1];
        if (newRep != 0)
        {
            System.Threading.Interlocked.Increment(ref ((int*)newRep)[1]);
        }
        int oldRep = dst[1];
        dst[0] = src[0];
        dst[1] = newRep;
        if (oldRep != 0)
        {
            vbt((uint)oldRep);
        }
    }

    private static readonly List<IntPtr> atExitHandlers = new List<IntPtr>();

    /// <summary>Registers a handler to run at exit; returns 0 as atexit does.</summary>
    internal static unsafe int _atexit_m(delegate*<void> handler)
    {
        lock (atExitHandlers)
        {
            atExitHandlers.Add((IntPtr)handler);
        }
        return 0;
    }

    /// <summary>Runs the registered exit handlers, last registered first, and empties the list.</summary>
    internal static unsafe void RunAtExitHandlers()
    {
        while (true)
        {
            IntPtr handler;
            lock (atExitHandlers)
            {
                if (atExitHandlers.Count == 0)
                {
                    return;
                }
                handler = atExitHandlers[atExitHandlers.Count - 1];
                atExitHandlers.RemoveAt(atExitHandlers.Count - 1);
            }
            ((delegate*<void>)handler)();
        }
    }
}
