// The plain word writers and fall-backs that the unit handlers call under other names, the value
// curves of the level and tone handlers (the Curve*Directed family of XGParams.Useful), and the
// amp tone stack.
internal partial class Module1
{
    internal static unsafe void zu_store32(int fxmem, short block, int add, int val)
    {
        aumd(fxmem, block, add, val);
    }

    internal static unsafe void zu_store32(CEffectMemory* fxmem, short block, int add, int val)
    {
        aumd(fxmem, block, add, val);
    }

    internal static unsafe void xutl_writefxmem(CEffectMemory* fxmem, short block, int add, int val)
    {
        aumd(fxmem, block, add, val);
    }

    internal static unsafe void xutl_writefxmem(int fxmem, short block, int add, int val)
    {
        aumd(fxmem, block, add, val);
    }

    // The PEQ and chorus writers hold the block as an int.
    internal static unsafe void aumd(CEffectMemory* fxmem, int block, int address, int value)
    {
        aumd(fxmem, (short)block, address, value);
    }

    // The drive EQ holds the effect memory as the int it read at pfp+16.
    internal static unsafe void xutl_tpeqwrite_24_shift(int fxmem, short block, int add, int fcval, EFcType type, int qx10, int gain, int sft, int adj)
    {
        xutl_tpeqwrite_24_shift((CEffectMemory*)fxmem, block, add, fcval, type, qx10, gain, sft, adj);
    }

    internal static unsafe void TapeEcho_StoreTapPanLevel(int fxmem, short block, int pan, int level, short addL, short addR)
    {
        TapeEcho_StoreTapPanLevel((CEffectMemory*)fxmem, block, pan, level, addL, addR);
    }

    internal static unsafe int upfp_stdeffect_common(EParamFuncMessage msg, UPFParam* pfp)
    {
        return auiy(msg, pfp);
    }

    internal static unsafe int yPFrangeFree(EParamFuncMessage msg, UPFParam* pfp)
    {
        return auiy(msg, pfp);
    }

    internal static int aymz(int value, int minValue, int maxValue, int coefMin, int coefMax)
    {
        return CurveSquareDirected(value, minValue, maxValue, coefMin, coefMax);
    }

    internal static int ayna(int value, int minValue, int maxValue, int coefMin, int coefMax)
    {
        return CurveLinearDirected(value, minValue, maxValue, coefMin, coefMax);
    }

    internal static int aynb(int value, int minValue, int maxValue, int coefMin, int coefMax)
    {
        return CurveSquareInverseDirected(value, minValue, maxValue, coefMin, coefMax);
    }

    internal static int aync(int value, int minValue, int maxValue, int coefMin, int coefMax)
    {
        return CurveCubeDirected(value, minValue, maxValue, coefMin, coefMax);
    }

    /// <summary>
    /// The amp tone stack: bass, middle and treble (0..100, 50 flat, +-12 dB) as a low shelf,
    /// a broad peak and a high shelf, five taps each at words 20, 25 and 30 of the block.
    /// </summary>
    internal static unsafe void aynk(SV1GuitarAmpGroup.EGuitarAmpType type, int bass, int middle, int treble, UPFParam* pfp)
    {
        CEffectMemory* fxmem = pfp->fxmem;
        short block = pfp->block;
        aumf(fxmem, 0);
        xutl_tgeqwrite_24_shift(fxmem, block, 20, 10, EFcType.LOW, ToneGain(bass), 1, 0);
        xutl_tpeqwrite_24_shift(fxmem, block, 25, 40, EFcType.EFC_PEAKING, 7, ToneGain(middle), 1, 0);
        xutl_tgeqwrite_24_shift(fxmem, block, 30, 240, EFcType.HI1, ToneGain(treble), 1, 0);
        aumg(fxmem, 0);
    }

    /// <summary>A tone control 0..100 as a gain in 0.5 dB steps, 50 flat and +-12 dB at the ends.</summary>
    private static int ToneGain(int value)
    {
        return (int)ClampCoef(value, 0, 100) * 48 / 100 - 24;
    }
}

internal partial class Module1
{
    /// <summary>
    /// Routes the second LFO source of the unit: the word at add selects the LFO waveform (the
    /// type index) that the modulated delay reads.
    /// </summary>
    internal static unsafe void xutl_cmnlfopatch_SOURCE2(int fxmem, short block, eFxLFOType type, short add)
    {
        aumd(fxmem, block, add, (int)type);
    }
}
