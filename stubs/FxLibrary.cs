// Stand-in for the effect library host that the native module loaded next to the DSP (the
// CFXLibInterface loading steps, the CFxProc teardown and the TGL96 effect converter). That code
// and the device it drives are not part of this project, so the steps report that they are done
// and the converter maps every effect to 0, as the other format converters (asie, atis) do.
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>Polls the library host; the stand-in has nothing to poll.</summary>
    internal static unsafe void auoi(CFXLibInterface* pThis) { }

    /// <summary>First loading step of the library; done at once in the stand-in.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool auhp(CFXLibInterface* pThis) { return true; }

    /// <summary>Second loading step of the library; done at once in the stand-in.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool auhq(CFXLibInterface* pThis) { return true; }

    /// <summary>Last loading step of the library; done at once in the stand-in.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool auhr(CFXLibInterface* pThis) { return true; }

    /// <summary>Teardown of an effect processor of the host; the stand-in holds no host state.</summary>
    internal static unsafe void aule(CFxProc* pThis) { }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GBL_ConvertTGL96FX(uint uEffect, byte* pkbyBuffer, uint* ruEffectTG01, byte* pbyBufferTG01)
    {
        *ruEffectTG01 = 0u;
        return true;
    }
}
