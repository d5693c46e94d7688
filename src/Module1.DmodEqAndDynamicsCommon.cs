internal partial class Module1
{
    /// <summary>
    /// Parameter handler for a shelving-EQ setting that takes an extra shift amount. On a data
    /// write it computes and writes the coefficients from the int at offset 8 of the parameter
    /// block, then still returns xutl_defaultpf's result. For a display-to-value request it divides
    /// zu_fsto1000i's result by 500 with integer truncation, so 6000 gives 12 and 499 gives 0.
    /// Every other message goes straight to xutl_defaultpf.
    /// </summary>
    internal static unsafe int xutl_leqpf_shift(EParamFuncMessage msg, UPFParam* pfp, short add_LEQ, short sft, int isFcLow)
    {
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    xutl_calcandwriteleq_shift(pfp, add_LEQ, *(int*)((byte*)pfp + 8), sft, isFcLow);
                    return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    return zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 500;
                }

            default:
                {
                    return xutl_defaultpf(msg, pfp);
                }
        }
    }

    /// <summary>
    /// isFcLow is taken from another parameter of the same pid, which is the short at offset 0 of
    /// the block. It is 1 only when that parameter reads 0, and 0 for any other value. Only the
    /// data write uses that lookup. Every other message is handed to xutl_leqpf with isFcLow fixed
    /// at 1, so display conversion does not depend on the other parameter.
    /// </summary>
    internal static unsafe int xutl_leqpf_byFc(EParamFuncMessage msg, UPFParam* pfp, short add_LEQ, short sSidFc)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var isFcLow = (gp_getparamvalue(*(short*)pfp, sSidFc, 0, 0) == 0) ? 1 : 0;
            xutl_calcandwriteleq(pfp, add_LEQ, *(int*)((byte*)pfp + 8), isFcLow);
            return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        }

        return xutl_leqpf(msg, pfp, add_LEQ, 1);
    }

    /// <summary>
    /// Same as xutl_leqpf_byFc, but the write goes through the _24 coefficient routine and other
    /// messages go to xutl_leqpf_24.
    /// </summary>
    internal static unsafe int xutl_leqpf_byFc_24(EParamFuncMessage msg, UPFParam* pfp, short add_LEQ, short sSidFc)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var isFcLow = (gp_getparamvalue(*(short*)pfp, sSidFc, 0, 0) == 0) ? 1 : 0;
            xutl_calcandwriteleq_24(pfp, add_LEQ, *(int*)((byte*)pfp + 8), isFcLow);
            return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        }

        return xutl_leqpf_24(msg, pfp, add_LEQ, 1);
    }

    /// <summary>
    /// Same as xutl_leqpf_byFc, but the shift amount sft is passed both to the write and to the
    /// xutl_leqpf_shift fallback.
    /// </summary>
    internal static unsafe int xutl_leqpf_byFc_shift(EParamFuncMessage msg, UPFParam* pfp, short add_LEQ, short sSidFc, short sft)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var isFcLow = (gp_getparamvalue(*(short*)pfp, sSidFc, 0, 0) == 0) ? 1 : 0;
            xutl_calcandwriteleq_shift(pfp, add_LEQ, *(int*)((byte*)pfp + 8), sft, isFcLow);
            return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        }

        return xutl_leqpf_shift(msg, pfp, add_LEQ, sft, 1);
    }

    /// <summary>
    /// Doubles the stored value before handing it to the _24 writer, so a stored 5 reaches it as
    /// 10. The Reso05 variants below pass the value without doubling.
    /// </summary>
    internal static unsafe void xutl_calcandwriteheq(UPFParam* pfp, short adrs, short sft, int isFcHigh)
    {
        xutl_calcandwriteheq_24(pfp, adrs, sft, *(int*)((byte*)pfp + 8) << 1, isFcHigh);
    }

    /// <summary>
    /// Passes the int at offset 8 unchanged to the base writer. Only the target routine differs
    /// from the _24 and _shift Reso05 variants.
    /// </summary>
    internal static unsafe void xutl_calcandwriteheqReso05(UPFParam* pfp, short adrs, short sft, int isFcHigh)
    {
        xutl_calcandwriteheq_base(pfp, adrs, sft, *(int*)((byte*)pfp + 8), isFcHigh);
    }

    internal static unsafe void xutl_calcandwriteheqReso05_24(UPFParam* pfp, short adrs, short sft, int isFcHigh)
    {
        xutl_calcandwriteheq_24(pfp, adrs, sft, *(int*)((byte*)pfp + 8), isFcHigh);
    }

    internal static unsafe void xutl_calcandwriteheqReso05_shift(UPFParam* pfp, short adrs, short sft, int isFcHigh)
    {
        xutl_calcandwriteheq_shift(pfp, adrs, sft, *(int*)((byte*)pfp + 8), isFcHigh);
    }

    /// <summary>
    /// The gain comes from another parameter, gainsid, rather than from this block's own value. It
    /// is shifted left by iGainShifter before it is written, so a gain of 3 with a shifter of 1
    /// arrives as 6.
    /// </summary>
    internal static unsafe void xutl_calcandwriteheq_byFc_24(UPFParam* pfp, short adrs, short sft, short gainsid, int isFcHigh, int iGainShifter)
    {
        var gain = gp_getparamvalue(*(short*)pfp, gainsid, 0, 0);
        xutl_calcandwriteheq_24(pfp, adrs, sft, gain << iGainShifter, isFcHigh);
    }

    /// <summary>
    /// Same as the _byFc_24 writer, but the scaled gain goes to the _shift coefficient routine.
    /// </summary>
    internal static unsafe void xutl_calcandwriteheq_byFc_shift(UPFParam* pfp, short adrs, short sft, short gainsid, int isFcHigh, int iGainShifter)
    {
        var gain = gp_getparamvalue(*(short*)pfp, gainsid, 0, 0);
        xutl_calcandwriteheq_shift(pfp, adrs, sft, gain << iGainShifter, isFcHigh);
    }

    /// <summary>
    /// High-shelf counterpart of xutl_leqpf_shift, using the base coefficient writer. Display
    /// conversion is the same integer division by 500 of zu_fsto1000i's result.
    /// </summary>
    internal static unsafe int xutl_heqpf(EParamFuncMessage msg, UPFParam* pfp, short add_HEQ, short sft, int isFcHigh)
    {
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    xutl_calcandwriteheq_base(pfp, add_HEQ, sft, *(int*)((byte*)pfp + 8), isFcHigh);
                    return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    return zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 500;
                }

            default:
                {
                    return xutl_defaultpf(msg, pfp);
                }
        }
    }

    /// <summary>
    /// Identical message handling to xutl_heqpf. Only the data write differs, calling the _24
    /// coefficient writer.
    /// </summary>
    internal static unsafe int xutl_heqpf_24(EParamFuncMessage msg, UPFParam* pfp, short add_HEQ, short sft, int isFcHigh)
    {
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    xutl_calcandwriteheq_24(pfp, add_HEQ, sft, *(int*)((byte*)pfp + 8), isFcHigh);
                    return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    return zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 500;
                }

            default:
                {
                    return xutl_defaultpf(msg, pfp);
                }
        }
    }

    /// <summary>
    /// Identical message handling to xutl_heqpf. Only the data write differs, calling the _shift
    /// coefficient writer.
    /// </summary>
    internal static unsafe int xutl_heqpf_shift(EParamFuncMessage msg, UPFParam* pfp, short add_HEQ, short sft, int isFcHigh)
    {
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    xutl_calcandwriteheq_shift(pfp, add_HEQ, sft, *(int*)((byte*)pfp + 8), isFcHigh);
                    return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    return zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 500;
                }

            default:
                {
                    return xutl_defaultpf(msg, pfp);
                }
        }
    }

    /// <summary>
    /// isFcHigh is 1 only when the parameter sSidFc of this pid reads 0. For every message other
    /// than a data write, the call goes to xutl_heqpf with isFcHigh forced to 1.
    /// </summary>
    internal static unsafe int xutl_heqpf_byFc(EParamFuncMessage msg, UPFParam* pfp, short add_HEQ, short sft, short sSidFc)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var isFcHigh = (gp_getparamvalue(*(short*)pfp, sSidFc, 0, 0) == 0) ? 1 : 0;
            xutl_calcandwriteheq_base(pfp, add_HEQ, sft, *(int*)((byte*)pfp + 8), isFcHigh);
            return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        }

        return xutl_heqpf(msg, pfp, add_HEQ, sft, 1);
    }

    /// <summary>
    /// _24 form of xutl_heqpf_byFc. The non-write fallback is xutl_heqpf_24.
    /// </summary>
    internal static unsafe int xutl_heqpf_byFc_24(EParamFuncMessage msg, UPFParam* pfp, short add_HEQ, short sft, short sSidFc)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var isFcHigh = (gp_getparamvalue(*(short*)pfp, sSidFc, 0, 0) == 0) ? 1 : 0;
            xutl_calcandwriteheq_24(pfp, add_HEQ, sft, *(int*)((byte*)pfp + 8), isFcHigh);
            return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        }

        return xutl_heqpf_24(msg, pfp, add_HEQ, sft, 1);
    }

    /// <summary>
    /// _shift form of xutl_heqpf_byFc. The non-write fallback is xutl_heqpf_shift.
    /// </summary>
    internal static unsafe int xutl_heqpf_byFc_shift(EParamFuncMessage msg, UPFParam* pfp, short add_HEQ, short sft, short sSidFc)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var isFcHigh = (gp_getparamvalue(*(short*)pfp, sSidFc, 0, 0) == 0) ? 1 : 0;
            xutl_calcandwriteheq_shift(pfp, add_HEQ, sft, *(int*)((byte*)pfp + 8), isFcHigh);
            return xutl_defaultpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        }

        return xutl_heqpf_shift(msg, pfp, add_HEQ, sft, 1);
    }

    /// <summary>
    /// The display value is doubled before conversion, matching the &lt;&lt; 1 applied to amount
    /// values in xutl_dmod_freq.
    /// </summary>
    internal static unsafe void thexutl_frq_a_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
    {
        xxsprintf(gs, xutl_val2frq(val << 1));
    }

    /// <summary>
    /// Doubles the value before xutl_val2stp, the same way the step modulation reads its amount.
    /// </summary>
    internal static unsafe void thexutl_stp_a_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
    {
        xxsprintf(gs, xutl_val2stp(val << 1));
    }

    /// <summary>
    /// Fills barp with 73 characters for positions 0 to 72, then a terminating 0, so the buffer
    /// needs at least 74 bytes. Position 36 is the zero point and is always drawn as '|'. Negative
    /// values fill from val+36 up to 36, and other values fill from 36 up to val+36. For example,
    /// val -3 marks positions 33 to 36 and val 2 marks 36 to 38. Values beyond ±36 simply stop at
    /// the end of the range.
    /// </summary>
    internal static unsafe void xutl_make_bar_meter(int val, sbyte* barp)
    {
        int i = 0;
        int v = val + 36;
        do
        {
            bool isBar;
            // For negative val, v is below 36, so the span runs leftward from the centre. For zero
            // or positive val it runs rightward.
            if (val < 0)
            {
                isBar = v <= i && i <= 36;
            }
            else
            {
                isBar = v >= i && i >= 36;
            }

            if (isBar)
            {
                *barp = 124;
            }
            else
            {
                *barp = (sbyte)(i % 12 == 0 ? 58 : 46);
            }

            barp += 1;
            i += 1;
        }
        while (i <= 72);
        *barp = 0;
    }

    internal static unsafe void xutl_change_basic(CEffectMemory* fxmem, short block, short size)
    {
    }

    #region "xutlX.h"

    internal static unsafe void xutl_masterfx_input_r(CEffectMemory* fxmem, short block, short address)
    {
    }

    internal static unsafe void xutl_masterfx_drymix_l(CEffectMemory* fxmem, short block, short address)
    {
    }
    #endregion

    #region "xutlD.h"
    /// <summary>
    /// Applies dynamic modulation to a frequency coefficient, but only when the parameter sid_src
    /// of pid has selected modsrc; otherwise it writes nothing. The modulation amount is scaled by
    /// val/127, so val 127 adds the full converted amount and val 0 adds none. The summed frequency
    /// becomes a coefficient as (f*32768/9375+1)*65536, computed in double so the product cannot
    /// overflow int.
    /// </summary>
    internal static unsafe void xutl_dmod_freq(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add)
    {
        int dummy, freq, d1_amt;

        double dn;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            d1_amt = xutl_val2frq(gp_getparamvalue(pid, sid_amt, 0, 0) << 1) * val / 127;
            // Worked example: a summed frequency of 9375 gives 32769*65536 = 2147549184, which is
            // above int.MaxValue and is clamped on the next line. A sum of 0 gives 65536, which
            // the floor below raises to 0x70000.
            dn = ((xutl_val2frq(dummy) + d1_amt) * 32768.0 / 9375.0 + 1.0) * 0x100 * 0x100;
            if (dn > 0x7fffffff)
            {
                dn = 0x7fffffff;
            }

            freq = (int)dn;
            // Floor of 0x70000 (458752). It also catches negative sums produced when a negative
            // val pulls the frequency below zero.
            freq = freq >= 0x70000 ? freq : 0x70000;
            xutl_writefxmem(fxmem, block, add, freq);
        }
    }

    /// <summary>
    /// Integer-only version of xutl_dmod_freq with a factor of 256 instead of 65536. A sum of 9375
    /// gives 32769*256 = 8388864, and a sum of 0 gives 256, which the floor raises to 0x700.
    /// Division truncates toward zero.
    /// </summary>
    internal static unsafe void xutl_dmod_freq_24(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add)
    {
        int dummy, freq, d1_amt;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            d1_amt = xutl_val2frq(gp_getparamvalue(pid, sid_amt, 0, 0) << 1) * val / 127;
            freq = ((xutl_val2frq(dummy) + d1_amt) * 32768 / 9375 + 1) * 0x100;
            freq = freq >= 0x700 ? freq : 0x700;
            xutl_writefxmem(fxmem, block, add, freq);
        }
    }

    /// <summary>
    /// Step-modulation counterpart of xutl_dmod_freq. It uses xutl_val2stp for both the base and
    /// the amount, and clamps the result to the range 0x120000 to 0x7FFF0000.
    /// </summary>
    internal static unsafe void xutl_dmod_step(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add)
    {
        int dummy, step, d1_amt;
        double dn;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            d1_amt = xutl_val2stp(gp_getparamvalue(pid, sid_amt, 0, 0) << 1) * val / 127;
            dn = ((xutl_val2stp(dummy) + d1_amt) * 32768.0 / 9375.0 + 1.0) * 0x100 * 0x100;
            // The double is clamped before the cast so that (int) never sees a value above
            // int.MaxValue. The upper bound of 0x7FFF0000 is then applied to the int.
            if (dn > 0x7fffffff)
                dn = 0x7fffffff;
            step = (int)dn;
            if (step < 0x120000)
                step = 0x120000;
            else if (step > 0x7FFF0000)
                step = 0x7FFF0000;
            xutl_writefxmem(fxmem, block, add, step);
        }
    }

    /// <summary>
    /// Modulates a wet/dry mix. The result is amount*val/127 plus the base parameter, clamped to
    /// -100..100, and clamped further at 0 when minus is 0. For example, amount 50, val 127 and
    /// base 80 give 130, which becomes 100. Both the wet and the dry values are written, each
    /// through its own conversion routine.
    /// </summary>
    internal static unsafe void xutl_dmod_out(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add_WET, short add_DRY, short minus)
    {
        int dummy, dry, wet, out__1;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            out__1 = gp_getparamvalue(pid, sid_amt, 0, 0) * val / 127 + dummy;
            if (out__1 > 100)
            {
                out__1 = 100;
            }
            else if (out__1 < -100)
            {
                out__1 = -100;
            }

            if (minus == 0 && out__1 < 0)
            {
                out__1 = 0;
            }

            wet = xutl_val2wet(out__1);
            dry = xutl_val2dry(out__1);
            xutl_writefxmem(fxmem, block, add_WET, wet);
            xutl_writefxmem(fxmem, block, add_DRY, dry);
        }
    }

    /// <summary>
    /// Linear form of xutl_dmod_out. The wet value is out*2147483647/100, computed in long so the
    /// product cannot overflow. The dry value, (100-out)*2147483647/100, is written only when coef
    /// is nonzero. For out 25 this gives wet 536870911 and dry 1610612735.
    /// </summary>
    internal static unsafe void xutl_dmod_out_ln(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add_WET, short add_DRY, short minus, short coef)
    {
        long dummy, out__1;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            out__1 = (long)gp_getparamvalue(pid, sid_amt, 0, 0) * (long)val / 127L + dummy;
            if (out__1 > 100L)
            {
                out__1 = 100L;
            }
            else if (out__1 < -100L)
            {
                out__1 = -100L;
            }

            if (minus == 0 && out__1 < 0L)
            {
                out__1 = 0L;
            }

            xutl_writefxmem(fxmem, block, add_WET, (int)(out__1 * 2147483647L / 100L));
            if (coef != 0)
            {
                xutl_writefxmem(fxmem, block, add_DRY, (int)((100L - out__1) * 2147483647L / 100L));
            }
        }
    }

    /// <summary>
    /// Same clamping as xutl_dmod_out_ln, but scaled to 8388607 in int arithmetic. Out 50 gives
    /// 4194303 for both wet and dry, and dry is again written only when coef is nonzero.
    /// </summary>
    internal static unsafe void xutl_dmod_out_ln_24(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add_WET, short add_DRY, short minus, short coef)
    {
        int dummy, out__1;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            out__1 = (int)(gp_getparamvalue(pid, sid_amt, 0, 0) * val / 127 + dummy);
            if (out__1 > 100)
            {
                out__1 = 100;
            }
            else if (out__1 < -100)
            {
                out__1 = -100;
            }

            if (minus == 0 && out__1 < 0)
            {
                out__1 = 0;
            }

            xutl_writefxmem(fxmem, block, add_WET, out__1 * 8388607 / 100);
            if (coef != 0)
            {
                xutl_writefxmem(fxmem, block, add_DRY, (100 - out__1) * 8388607 / 100);
            }
        }
    }

    /// <summary>
    /// Modulates a depth value. The sum is clamped only from below, at 0, before xutl_val2dpth1, so
    /// any upper limit is left to that conversion.
    /// </summary>
    internal static unsafe void xutl_dmod_dpth1(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add)
    {
        int dummy, dpth1, out__1;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            out__1 = gp_getparamvalue(pid, sid_amt, 0, 0) * val / 127 + dummy;
            out__1 = out__1 >= 0 ? out__1 : 0;
            dpth1 = xutl_val2dpth1(out__1);
            xutl_writefxmem(fxmem, block, add, dpth1);
        }
    }

    /// <summary>
    /// Unlike the other depth variants, this one clamps the sum to 0..100 before calling
    /// xutl_val2dpth2.
    /// </summary>
    internal static unsafe void xutl_dmod_dpth2(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add)
    {
        int dummy, dpth2, out__1;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            out__1 = gp_getparamvalue(pid, sid_amt, 0, 0) * val / 127 + dummy;
            out__1 = out__1 < 0 ? 0 : out__1 <= 100 ? out__1 : 100;
            dpth2 = xutl_val2dpth2(out__1);
            xutl_writefxmem(fxmem, block, add, dpth2);
        }
    }

    /// <summary>
    /// Same shape as xutl_dmod_dpth1, with only a lower clamp at 0, but it converts through
    /// xutl_val2dpth3.
    /// </summary>
    internal static unsafe void xutl_dmod_dpth3(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add)
    {
        int dummy, dpth3, out__1;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            out__1 = gp_getparamvalue(pid, sid_amt, 0, 0) * val / 127 + dummy;
            out__1 = out__1 >= 0 ? out__1 : 0;
            dpth3 = xutl_val2dpth3(out__1);
            xutl_writefxmem(fxmem, block, add, dpth3);
        }
    }

    /// <summary>
    /// Same shape as xutl_dmod_dpth1, with only a lower clamp at 0, but it converts through
    /// xutl_val2dpth4.
    /// </summary>
    internal static unsafe void xutl_dmod_dpth4(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add)
    {
        int dummy, dpth4, out__1;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            dummy = gp_getparamvalue(pid, sid_param, 0, 0);
            out__1 = gp_getparamvalue(pid, sid_amt, 0, 0) * val / 127 + dummy;
            out__1 = out__1 >= 0 ? out__1 : 0;
            dpth4 = xutl_val2dpth4(out__1);
            xutl_writefxmem(fxmem, block, add, dpth4);
        }
    }

    /// <summary>
    /// Scales an input level between 0 and maxval from the modulation value val. The divisor 12600
    /// is 126*100, so (val-1)/126 runs from 0 to 1 over val 1 to 127, and amt is read as a
    /// percentage. The arithmetic is done in long so that products with maxval do not overflow.
    /// </summary>
    internal static unsafe void xutl_dmod_inputlvl(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_src, short sid_amt, short add_INPUTLVL, int maxval)
    {
        long wn, newlvl;
        int amt;

        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            amt = gp_getparamvalue(pid, sid_amt, 0, 0);
            if (amt > 0)
            {
                wn = maxval;
                // A positive amount raises the level from (100-amt)% of maxval up to maxval. With
                // maxval 1000 and amt 50, val 1 gives 500 and val 127 gives 500+500 = 1000.
                newlvl = (long)(val - 1) * (long)amt * wn / 12600L + (100 - amt) * wn / 100;
            }
            else
            {
                wn = maxval;
                // A zero or negative amount lowers the level from maxval. With amt -100, val 127
                // gives -maxval+maxval = 0.
                newlvl = (long)(val - 1) * (long)amt * wn / 12600L + wn;
            }

            // Clamps the result to 0..maxval so that the (int) cast and the write stay within that
            // range.
            if (newlvl > wn)
            {
                newlvl = wn;
            }
            else if (newlvl < 0)
            {
                newlvl = 0;
            }

            xutl_writefxmem(fxmem, block, add_INPUTLVL, (int)newlvl);
        }
    }

    /// <summary>
    /// Writes the base frequency coefficient unconditionally, using the same formula and
    /// int.MaxValue clamp as xutl_dmod_freq. The second address receives a converted amount only
    /// for the Frefd source, and 0 for every other source. That clears any offset left by an
    /// earlier write.
    /// </summary>
    internal static unsafe void xutl_frq_fd(CEffectMemory* fxmem, short block, int freq, EDynaModSrc modsrc, int amount, short add_FREQ, short add_FD_FREQ)
    {
        int fd_freq, freq_value;

        double d;

        d = (xutl_val2frq(freq) * 32768.0 / 9375.0 + 1.0) * 0x100 * 0x100;
        if (d > 0x7fffffff)
        {
            d = 0x7fffffff;
        }

        freq_value = (int)d;
        xutl_writefxmem(fxmem, block, add_FREQ, freq_value);
        if (modsrc == EDynaModSrc.Frefd) // 26
        {
            d = (xutl_val2frq(amount) * 32768.0 / 9375.0 + 1.0) * 0x100 * 0x100;
            if (d > 0x7fffffff)
            {
                d = 0x7fffffff;
            }

            fd_freq = (int)d;
            // Keeps the sum of the base and the offset at 7 or more, by lowering the magnitude of
            // a negative offset to 7 minus the base.
            if (fd_freq + freq_value < 7)
            {
                fd_freq = 7 - freq_value;
            }
        }
        else
        {
            fd_freq = 0;
        }

        xutl_writefxmem(fxmem, block, add_FD_FREQ, fd_freq);
    }

    /// <summary>
    /// Writes the base wet and dry values first, then writes offsets to the two _FD addresses. For
    /// Frefd, each offset is the converted value at out+amount, clamped to ±100, minus the base
    /// value. For example, out 60 and amount 70 give val2wet(100)-val2wet(60). For other sources
    /// both offsets are set to 0.
    /// </summary>
    internal static unsafe void xutl_out_fd(CEffectMemory* fxmem, short block, int @out, EDynaModSrc modsrc, int amount, short add_WET, short add_DRY, short add_FD_WET, short add_FD_DRY)
    {
        int dry;
        int wet;
        int fd_dry;
        int fd_wet;
        int out__1;

        wet = xutl_val2wet(@out);
        dry = xutl_val2dry(@out);
        xutl_writefxmem(fxmem, block, add_WET, wet);
        xutl_writefxmem(fxmem, block, add_DRY, dry);
        if (modsrc == EDynaModSrc.Frefd) // 26
        {
            out__1 = @out + amount;
            if (out__1 > 100)
            {
                out__1 = 100;
            }
            else if (out__1 < -100)
            {
                out__1 = -100;
            }

            fd_wet = xutl_val2wet(out__1) - wet;
            fd_dry = xutl_val2dry(out__1) - dry;
        }
        else
        {
            fd_wet = 0;
            fd_dry = 0;
        }

        xutl_writefxmem(fxmem, block, add_FD_WET, fd_wet);
        xutl_writefxmem(fxmem, block, add_FD_DRY, fd_dry);
    }
    #endregion

    #region "xutlO.h"

    /// <summary>
    /// Reads the wet parameter only when on is nonzero. When off, the wet and dry outputs are the
    /// conversions of 0, not the stored value.
    /// </summary>
    internal static unsafe void xutl_onoff(CEffectMemory* fxmem, short block, short pid, short wet_sid, short wet_add, short dry_add, int on)
    {
        int pval, wet, dry;
        if (on != 0)
        {
            pval = gp_getparamvalue(pid, wet_sid, 0, 0);
        }
        else
        {
            pval = 0;
        }

        wet = xutl_val2wet(pval);
        dry = xutl_val2dry(pval);
        xutl_writefxmem(fxmem, block, wet_add, wet);
        xutl_writefxmem(fxmem, block, dry_add, dry);
    }

    /// <summary>
    /// Linear on/off for wet only. A value of 100 writes 2147483647, and off writes 0.
    /// </summary>
    internal static unsafe void xutl_onoff_ln1(CEffectMemory* fxmem, short block, short pid, short wet_sid, short wet_add, int on)
    {
        long pval;
        if (on != 0)
        {
            pval = gp_getparamvalue(pid, wet_sid, 0, 0);
        }
        else
        {
            pval = 0;
        }

        xutl_writefxmem(fxmem, block, wet_add, (int)(pval * 2147483647L / 100L));
    }

    /// <summary>
    /// Like xutl_onoff_ln1, but also writes the complementary dry value (100-pval)/100 of full
    /// scale. So off writes a dry value of 2147483647.
    /// </summary>
    internal static unsafe void xutl_onoff_ln2(CEffectMemory* fxmem, short block, short pid, short wet_sid, short wet_add, short dry_add, int on)
    {
        long pval;
        if (on != 0)
        {
            pval = gp_getparamvalue(pid, wet_sid, 0, 0);
        }
        else
        {
            pval = 0;
        }

        xutl_writefxmem(fxmem, block, wet_add, (int)(pval * 2147483647L / 100L));
        xutl_writefxmem(fxmem, block, dry_add, (int)((100L - pval) * 2147483647L / 100L));
    }

    /// <summary>
    /// On a data write, the int at offset 24 decides between using the int at offset 8 and using 0.
    /// The result is written, scaled linearly to 2147483647/100, at wet_add in the memory located
    /// by the int at offset 16 and the block given by the short at offset 12. The result of
    /// xutl_defaultpf is returned for every message.
    /// </summary>
    internal static unsafe int xutl_wetdry_ln1(EParamFuncMessage msg, UPFParam* pfp, short wet_add)
    {
        long pval;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            if (*(int*)((byte*)pfp + 24) != 0)
            {
                pval = *(int*)((byte*)pfp + 8);
            }
            else
            {
                pval = 0;
            }

            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), wet_add, (int)(pval * 2147483647L / 100L));
        }

        return xutl_defaultpf(msg, pfp);
    }

    /// <summary>
    /// Two-output version of xutl_wetdry_ln1. The dry value is the complement (100-pval), so a wet
    /// of 30 writes 30% and 70% of full scale.
    /// </summary>
    internal static unsafe int xutl_wetdry_ln2(EParamFuncMessage msg, UPFParam* pfp, short wet_add, short dry_add)
    {
        long pval;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            if (*(int*)((byte*)pfp + 24) != 0)
            {
                pval = *(int*)((byte*)pfp + 8);
            }
            else
            {
                pval = 0;
            }

            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), wet_add, (int)(pval * 2147483647L / 100L));
            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), dry_add, (int)((100L - pval) * 2147483647L / 100L));
        }

        return xutl_defaultpf(msg, pfp);
    }
    #endregion

    #region "xutlF.h"

    /// <summary>
    /// Maps the value to a signed fraction of full scale in two straight pieces. Below 51 it is
    /// (pval-1000)/1000, so 0 gives -2147483647 and 50 gives -950/1000. From 51 it is
    /// (9*pval-1400)/1000, so 51 gives -941/1000 and 100 gives -500/1000. Everything is computed in
    /// long before the cast.
    /// </summary>
    internal static unsafe int xutl_lowdamp(EParamFuncMessage msg, UPFParam* pfp, short sLowDampAddrs)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var pval = *(int*)((byte*)pfp + 8);
            long val;
            if (pval < 51)
            {
                val = (pval - 1000) * 2147483647L / 1000L;
            }
            else
            {
                val = (pval * 9 - 1400) * 2147483647L / 1000L;
            }

            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), sLowDampAddrs, (int)val);
        }

        return xutl_defaultpf(msg, pfp);
    }

    /// <summary>
    /// Same two-piece curve as xutl_lowdamp, with full scale set to 8388607.
    /// </summary>
    internal static unsafe int xutl_lowdamp_24(EParamFuncMessage msg, UPFParam* pfp, short sLowDampAddrs)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int pval = *(int*)((byte*)pfp + 8);
            long val;
            if (pval < 51)
            {
                val = (pval - 1000) * 8388607L / 1000L;
            }
            else
            {
                val = (pval * 9 - 1400) * 8388607L / 1000L;
            }

            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), sLowDampAddrs, (int)val);
        }

        return xutl_defaultpf(msg, pfp);
    }

    /// <summary>
    /// A data write is swallowed: nothing is written and 0 is returned. Only the other messages
    /// reach xutl_defaultpf.
    /// </summary>
    internal static unsafe int xutl_cmnlfo_typepf(EParamFuncMessage msg, UPFParam* pfp)
    {
        int ret = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            ret = xutl_defaultpf(msg, pfp);
        }

        return ret;
    }

    /// <summary>
    /// Unlike most handlers here, this one returns 0 after a data write instead of the result of
    /// xutl_defaultpf.
    /// </summary>
    internal static unsafe int xutl_cmnlfo_ofspf(EParamFuncMessage msg, UPFParam* pfp, short add_CLFOPHS)
    {
        int ret = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    // The phase in degrees is scaled so that 180 maps to -83886070; the
                    // multiplication is done in long before the division by 180.
                    xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), add_CLFOPHS, (int)(((long)*(int*)((byte*)pfp + 8) * -83886070L) / 180L));
                    break;
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // Display conversion divides by 10000 rather than by the 500 used for the EQ
                    // gains.
                    ret = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 10000;
                    break;
                }

            default:
                {
                    ret = xutl_defaultpf(msg, pfp);
                    break;
                }
        }

        return ret;
    }
    #endregion

    #region "xutlW.h"

    /// <summary>
    /// Writes two coefficients from one value. The constant part is (110-val)/1000 of full scale,
    /// so val 10 gives 100/1000. The adjustment is piecewise and continuous at the joins: val 59
    /// gives 0.198, 60 gives 0.2, 89 gives 0.49, 90 gives 0.5 and 100 gives 1.0 of full scale.
    /// Non-write messages go to xutl_defaultpf, and a write returns 0.
    /// </summary>
    internal static unsafe int CompressorCommon_Sensivity(EParamFuncMessage msg, UPFParam* pfp, short constAddr, short adjAddr)
    {
        int val, adj;

        int ret = 0;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            val = *(int*)((byte*)pfp + 8);
            int cons = (int)((110 - val) * 2147483647d / 1000d);
            if (val < 60)
            {
                adj = (int)((val * 2 + 80) * 2147483647d / 1000d);
            }
            else if (val < 90)
            {
                adj = (int)((val - 40) * 2147483647d / 100d);
            }
            else
            {
                adj = (int)((val - 80) * 5 * 2147483647d / 100d);
            }

            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), constAddr, cons);
            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), adjAddr, adj);
        }
        else
        {
            ret = xutl_defaultpf(msg, pfp);
        }

        return ret;
    }

    internal static unsafe int CompressorCommon_Attack(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        int ret = 0;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // The coefficient is (4300-41*v)/100000 of full scale, falling as v grows. For
            // example, v 0 gives 0.043 and v 100 gives 0.002.
            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), addr, (int)((4300 - *(int*)((byte*)pfp + 8) * 41) * 2147483647d / 100000d));
        }
        else
        {
            ret = xutl_defaultpf(msg, pfp);
        }

        return ret;
    }

    /// <summary>
    /// Passes the same arguments to LinearUpParameter as CompressorCommon_EQTrim does: full scale
    /// 0x7fffffff over 100 steps.
    /// </summary>
    internal static unsafe int CompressorCommon_OutputLevel(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        var ret = LinearUpParameter(msg, pfp, addr, 0x7fffffffu, 100);
        return ret;
    }

    internal static unsafe int CompressorCommon_EQTrim(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        var ret = LinearUpParameter(msg, pfp, addr, 0x7fffffffu, 100);
        return ret;
    }

    /// <summary>
    /// The value is doubled before the shelving writer is called, with 0 as the second argument.
    /// The result of xutl_defaultpf is returned for every message, including the data write.
    /// </summary>
    internal static unsafe int CompressorCommon_PreLEQGain(EParamFuncMessage msg, UPFParam* pfp, short baseAddr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // write the coefficient
            ShelvingEQCommon_writeLEQCoef(pfp, 0, *(int*)((byte*)pfp + 8) << 1, baseAddr);

        }

        return xutl_defaultpf(msg, pfp);
    }

    /// <summary>
    /// High-shelf mirror of CompressorCommon_PreLEQGain, with the same doubling and return
    /// behaviour.
    /// </summary>
    internal static unsafe int CompressorCommon_PreHEQGain(EParamFuncMessage msg, UPFParam* pfp, short baseAddr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // write the coefficient
            ShelvingEQCommon_writeHEQCoef(pfp, 0, *(int*)((byte*)pfp + 8) << 1, baseAddr);

        }

        return xutl_defaultpf(msg, pfp);

    }

    /// <summary>
    /// Writes 83886070 divided by a divisor that grows with the value. Below 91 the divisor is
    /// val+10, so 0 gives 8388607 and 90 gives 838860. From 91 to 130 the divisor steps by 10 as
    /// (val-80)*10, so 91 gives 762600 and 130 gives 167772. At 131 and above the value written is
    /// 0.
    /// </summary>
    internal static unsafe int LimiterCommon_Ratio(EParamFuncMessage msg, UPFParam* pfp, short ratio)
    {
        int val, dummy;
        int ret = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    val = *(int*)((byte*)pfp + 8);
                    int inv;
                    if (val < 91)
                    {
                        inv = 83886070 / (val + 10);
                    }
                    else if (val < 131)
                    {
                        inv = 83886070 / ((val - 80) * 10);
                    }
                    else
                    {
                        inv = 0;
                    }

                    xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), ratio, (int)inv);
                    break;
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // The display conversion runs in three ranges. Up to 10000 it is (x-1000)/100,
                    // so 5000 gives 40. Up to 50000 it is (x+80000)/1000, so 20000 gives 100.
                    // Anything larger returns 131, the top value, which writes 0.
                    dummy = zu_fsto1000i(*(int*)((byte*)pfp + 12));
                    if (dummy <= 10000)
                    {
                        ret = (int)((dummy - 1000) / 100);
                    }
                    else if (dummy <= 50000)
                    {
                        ret = (int)(dummy + 80000) / 1000;
                    }
                    else
                    {
                        ret = 131;
                    }
                    break;
                }

            default:
                {
                    ret = xutl_defaultpf(msg, pfp);
                    break;
                }
        }

        return ret;
    }

    internal static unsafe int LimiterCommon_Threshold(EParamFuncMessage msg, UPFParam* pfp, short thresh)
    {
        int val;
        int ret = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    val = *(int*)((byte*)pfp + 8);
                    // The value is negated before xutl_val2gain and the gain is multiplied by 256,
                    // so a larger value writes the gain for a lower level.
                    xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), thresh, xutl_val2gain(-val) * 256);
                    break;
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    val = zu_fsto1000i(*(int*)((byte*)pfp + 12));
                    // A positive display result is negated so that the returned value is never
                    // positive. Then it is divided by 1000 with truncation toward zero, so 12500
                    // returns -12.
                    if (val > 0)
                    {
                        val = -val;
                    }

                    ret = val / 1000;
                    break;
                }

            default:
                {
                    ret = xutl_defaultpf(msg, pfp);
                    break;
                }
        }

        return ret;
    }

    internal static unsafe int LimiterCommon_Attack(EParamFuncMessage msg, UPFParam* pfp, short attack)
    {
        int attack_time;
        int pow;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // The value is reversed so that a higher value gives a shorter time, with 100 giving 1
            // and 0 giving 101. The result then passes through piecewise multipliers that rise
            // without decreasing. For example, 1 gives 768, 46 gives 12288, 47 gives 13312, 96
            // gives 1048576 and 99 gives 4194304. Any time of 100 or more, that is a value of 1 or
            // less, writes 8388607.
            attack_time = 101 - *(int*)((byte*)pfp + 8);
            pow = attack_time <= 46 ? (attack_time + 2) * 256 : attack_time <= 66 ? (attack_time - 34) * 1024 : attack_time <= 74 ? (attack_time - 58) * 4096 : attack_time <= 88 ? (attack_time - 72) * 32768 : attack_time <= 96 ? (attack_time - 80) * 65536 : attack_time <= 99 ? (attack_time - 95) * 1048576 : 8388607;
            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), attack, pow);
        }

        return xutl_defaultpf(msg, pfp);
    }

    internal static unsafe int LimiterCommon_Release(EParamFuncMessage msg, UPFParam* pfp, short rel)
    {
        int release_time;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // The same reversal of the value as the attack setting. Times up to 80 pass through
            // unchanged, 81 to 91 give (t-75)*16, 92 to 98 give (t-90)*256, 99 gives 3072, and
            // larger times give 4096. The result is multiplied by 256 when written, so a value of
            // 1 writes 1048576.
            release_time = 101 - *(int*)((byte*)pfp + 8);
            int pow = release_time <= 80 ? release_time : release_time <= 91 ? (release_time - 75) * 16 : release_time <= 98 ? (release_time - 90) * 256 : release_time == 99 ? 3072 : 4096;
            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), rel, pow * 256);
        }

        return xutl_defaultpf(msg, pfp);

    }

    internal static unsafe int LimiterCommon_GainAdjust(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        int val;
        int ret = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            ret = xutl_defaultpf(msg, pfp);
        }
        else
        {
            // The value is offset by 24 and negated before xutl_val2gain, so a value of 24 writes
            // xutl_val2gain(0). Like xutl_cmnlfo_ofspf, a data write returns 0.
            val = *(int*)((byte*)pfp + 8);
            val = val - 24;
            xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), addr, xutl_val2gain(-val));
        }

        return ret;
    }
    #endregion
}
