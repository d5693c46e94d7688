using System;

// The shelving and graphic EQ writers of the effect units: a gain (in 0.5 dB steps) and a corner
// frequency become first-order shelf taps (b0, b1, -a1) or biquad taps (b0, b1, b2, -a1, -a2),
// written in order from the given address, between aumf and aumg so the DSP never runs a mix of
// old and new taps. Taps use the 48 kHz rate that CalcBassEqCoef assumes and its sign rule for the
// feedback taps. "_24" and "_shift" writers use the Q23 scale (8388607), the others the full 32-bit scale;
// the "_shift" writers divide every tap by 2^sft, so boosts above unity keep their headroom.
internal partial class Module1
{
    // Corner frequencies of the two low-shelf and two high-shelf choices (isFcLow / isFcHigh).
    private const double LeqFcLowHz = 100.0;
    private const double LeqFcHighHz = 250.0;
    private const double HeqFcHighHz = 8000.0;
    private const double HeqFcLowHz = 4000.0;

    internal static unsafe void yFcFreq2Coef(UPFParam* pfp, short adrs, int gain, int isFcLow)
    {
        WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), adrs, gain, isFcLow != 0 ? LeqFcLowHz : LeqFcHighHz, 1, 0, 2147483647.0);
    }

    internal static unsafe void yFcFreq2Coefleq_24(UPFParam* pfp, short adrs, int gain, int isFcLow)
    {
        WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), adrs, gain, isFcLow != 0 ? LeqFcLowHz : LeqFcHighHz, 1, 0, 8388607.0);
    }

    internal static unsafe void yPFhighbypass_xover(UPFParam* pfp, short adrs, int gain, short sft, int isFcLow)
    {
        WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), adrs, gain, isFcLow != 0 ? LeqFcLowHz : LeqFcHighHz, 1, sft, 8388607.0);
    }

    /// <summary>The low EQ write of xutl_leqpf_byFc: gain as given, on the full 32-bit scale.</summary>
    internal static unsafe void xutl_calcandwriteleq(UPFParam* pfp, short adrs, int gain, int isFcLow)
    {
        yFcFreq2Coef(pfp, adrs, gain, isFcLow);
    }

    internal static unsafe void xutl_calcandwriteleq_24(UPFParam* pfp, short adrs, int gain, int isFcLow)
    {
        yFcFreq2Coefleq_24(pfp, adrs, gain, isFcLow);
    }

    internal static unsafe void xutl_calcandwriteleq_shift(UPFParam* pfp, short adrs, int gain, short sft, int isFcLow)
    {
        yPFhighbypass_xover(pfp, adrs, gain, sft, isFcLow);
    }

    internal static unsafe void xutl_calcandwriteheq_base(UPFParam* pfp, short adrs, short sft, int gain, int isFcHigh)
    {
        WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), adrs, gain, isFcHigh != 0 ? HeqFcHighHz : HeqFcLowHz, 0, 0, 2147483647.0);
    }

    internal static unsafe void xutl_calcandwriteheq_24(UPFParam* pfp, short adrs, short sft, int gain, int isFcHigh)
    {
        WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), adrs, gain, isFcHigh != 0 ? HeqFcHighHz : HeqFcLowHz, 0, 0, 8388607.0);
    }

    internal static unsafe void xutl_calcandwriteheq_shift(UPFParam* pfp, short adrs, short sft, int gain, int isFcHigh)
    {
        WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), adrs, gain, isFcHigh != 0 ? HeqFcHighHz : HeqFcLowHz, 0, sft, 8388607.0);
    }

    /// <summary>
    /// One low shelf at fcval*20+20 Hz (the step the overdrive low-cut display reads back), Q23
    /// taps shifted by sft.
    /// </summary>
    internal static unsafe void xutl_1leqwrite_shift(CEffectMemory* fxmem, short block, short adrs, int fcval, int gain, int sft)
    {
        WriteShelfTaps(fxmem, block, adrs, gain, fcval * 20 + 20, 1, sft, 8388607.0);
    }

    /// <summary>
    /// One graphic EQ band: a low shelf, a high shelf or a peaking band (Q 1.4) by type, at the
    /// PEQ step nFCVAL (PeqFcToHz's steps) moved by nADJ/10000 of itself, as five Q23 taps.
    /// </summary>
    internal static unsafe void xutl_tgeqwrite_24_shift(CEffectMemory* fxmem, short block, short add, int fcval, EFcType type, int gain, int sft, int adj)
    {
        double fc = PeqStepToHz(fcval);
        fc += fc * adj / 10000.0;
        double v = Math.Pow(10.0, gain * 0.5 / 40.0);
        double w = 2.0 * Math.PI * ClampCoef(fc, 10.0, 23000.0) / 48000.0;
        double cs = Math.Cos(w), sn = Math.Sin(w);
        double b0, b1, b2, a0, a1, a2;
        switch (type)
        {
            case EFcType.LOW:
            case EFcType.eFcType_LEQ:
            case EFcType.tpfLB:
            {
                double al = sn / 2.0 * Math.Sqrt(2.0), sq = 2.0 * Math.Sqrt(v) * al;
                b0 = v * ((v + 1) - (v - 1) * cs + sq);
                b1 = 2 * v * ((v - 1) - (v + 1) * cs);
                b2 = v * ((v + 1) - (v - 1) * cs - sq);
                a0 = (v + 1) + (v - 1) * cs + sq;
                a1 = -2 * ((v - 1) + (v + 1) * cs);
                a2 = (v + 1) + (v - 1) * cs - sq;
                break;
            }
            case EFcType.HI1:
            case EFcType.HI2:
            case EFcType.eFcType_HEQ:
            case EFcType.tpfHB:
            {
                double al = sn / 2.0 * Math.Sqrt(2.0), sq = 2.0 * Math.Sqrt(v) * al;
                b0 = v * ((v + 1) + (v - 1) * cs + sq);
                b1 = -2 * v * ((v - 1) + (v + 1) * cs);
                b2 = v * ((v + 1) + (v - 1) * cs - sq);
                a0 = (v + 1) - (v - 1) * cs + sq;
                a1 = 2 * ((v - 1) - (v + 1) * cs);
                a2 = (v + 1) - (v - 1) * cs - sq;
                break;
            }
            default:
            {
                double al = sn / (2.0 * 1.4);
                b0 = 1 + al * v;
                b1 = -2 * cs;
                b2 = 1 - al * v;
                a0 = 1 + al / v;
                a1 = -2 * cs;
                a2 = 1 - al / v;
                break;
            }
        }
        double scale = 8388607.0 / (1 << sft) / a0;
        aumf(fxmem, 0);
        aumd(fxmem, block, add, TapWord(b0 * scale));
        aumd(fxmem, block, (short)(add + 1), TapWord(b1 * scale));
        aumd(fxmem, block, (short)(add + 2), TapWord(b2 * scale));
        aumd(fxmem, block, (short)(add + 3), TapWord(-a1 * scale));
        aumd(fxmem, block, (short)(add + 4), TapWord(-a2 * scale));
        aumg(fxmem, 0);
    }

    /// <summary>The step to Hz mapping of PeqFcToHz.</summary>
    private static int PeqStepToHz(int val)
    {
        if (val < 40)
        {
            return (val + 10) * 20;
        }
        if (val < 220)
        {
            return (val - 20) * 50;
        }
        return (val - 120) * 100;
    }

    private static int TapWord(double tap)
    {
        return (int)ClampCoef(Math.Round(tap), -2147483647.0, 2147483647.0);
    }

    /// <summary>
    /// First-order shelf by the bilinear transform at 48 kHz: low (isLow != 0) or high, boost or
    /// cut by gain*0.5 dB at fcHz; gives b0, b1 and a1.
    /// </summary>
    internal static void ShelfCoefs(int gain, double fcHz, int isLow, out double b0, out double b1, out double a1)
    {
        double v = Math.Pow(10.0, gain * 0.5 / 20.0);
        double k = Math.Tan(Math.PI * ClampCoef(fcHz, 10.0, 23000.0) / 48000.0);
        if (isLow != 0)
        {
            if (v >= 1.0)
            {
                b0 = (1.0 + v * k) / (1.0 + k);
                b1 = (v * k - 1.0) / (1.0 + k);
                a1 = (k - 1.0) / (1.0 + k);
            }
            else
            {
                double kw = k / v;
                b0 = (1.0 + k) / (1.0 + kw);
                b1 = (k - 1.0) / (1.0 + kw);
                a1 = (kw - 1.0) / (1.0 + kw);
            }
        }
        else
        {
            if (v >= 1.0)
            {
                b0 = (v + k) / (1.0 + k);
                b1 = (k - v) / (1.0 + k);
                a1 = (k - 1.0) / (1.0 + k);
            }
            else
            {
                double w = 1.0 / v;
                b0 = (1.0 + k) / (w + k);
                b1 = (k - 1.0) / (w + k);
                a1 = (k - w) / (w + k);
            }
        }
    }

    /// <summary>
    /// Writes the shelf's b0, b1 and the negated a1 at adrs, adrs+1, adrs+2.
    /// </summary>
    private static unsafe void WriteShelfTaps(CEffectMemory* fxmem, short block, short adrs, int gain, double fcHz, int isLow, int sft, double fullScale)
    {
        ShelfCoefs(gain, fcHz, isLow, out double b0, out double b1, out double a1);
        double scale = fullScale / (1 << sft);
        aumf(fxmem, 0);
        aumd(fxmem, block, adrs, TapWord(b0 * scale));
        aumd(fxmem, block, (short)(adrs + 1), TapWord(b1 * scale));
        aumd(fxmem, block, (short)(adrs + 2), TapWord(-a1 * scale));
        aumg(fxmem, 0);
    }
}
