/*
 * Parameter handlers and hooks for a series of effect blocks, laid out in repeating sets. Most
 * handlers take an EParamFuncMessage and a UPFParam*. On PARAMFUNC_DATAWRITE they convert the
 * edited value at offset 8 and pass it to aumd with the effect memory at offset 16, the block at
 * offset 12 and a slot number. They then defer to auiy or to an xutl_ helper. Each set ends with
 * an init hook, a modulation hook that rebuilds slot values from gp_getparamvalue and a modulation
 * value, and an on/off hook. Slot numbers are shared within a set, so a change to one slot must
 * reach every member that uses it.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// On PARAMFUNC_DATAWRITE, maps the edited value at offset 8 over 0..99 through aymz with end
    /// values 3088128 and 77056, hands it to aumd for slot 18, then forwards to auiy.
    /// PFM_DISPLAY_TO_VALUE returns its own result without reaching auiy, and every other message
    /// goes straight to auiy. axty, axuo, axuz, axvj, axvq, axvy and axwg share this shape and
    /// differ only in mapper, end values and slot.
    /// </summary>
    internal static unsafe int axth(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 99, 3088128, 77056);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 18, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // For this message the field at offset 12 is read as a full int, while DATAWRITE
                // reads a short there as the block. The zu_fsto1000i result is divided by 1000
                // with integer truncation, then reduced by one: 5000 gives 4, and 5999 also gives
                // 4.
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axti(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Wet/dry slots 11 and 12. axtk passes the same pair to xutl_dmod_out and axtl passes it
        // to xutl_onoff, so all three must change together.
        return xutl_wetdry(msg, pfp, 11, 12);
    }

    /// <summary>
    /// xutl_change_basic runs before the dry-mix calls. Sets built on xutl_wetdry use two
    /// xutl_masterfx_drymix1 calls, as here. Sets built on xutl_wetdry_ln1 use drymix1 followed by
    /// drymix2.
    /// </summary>
    internal static unsafe void axtj(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 88);
        xutl_masterfx_drymix1(fxmem, block, 90);
    }

    /// <summary>
    /// Nothing is written unless on is nonzero. Slot 9 is recomputed from val only when modsrc
    /// equals the source stored in parameter 4 and parameter 3 reads zero. xutl_dmod_out then runs
    /// on every enabled call, whether or not that check matched.
    /// </summary>
    internal static unsafe void axtk(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if ((int)modsrc == gp_getparamvalue(pid, 4, 0, 0) && gp_getparamvalue(pid, 3, 0, 0) == 0)
            {
                int clampedVal;

                // Negative modulation values are floored at 0 before scaling.
                if (val < 0)
                {
                    clampedVal = 0;
                }
                else
                {
                    clampedVal = val;
                }

                var amount = clampedVal;
                // Scales val against 127, with the product formed in double and then truncated.
                // val 64 gives 64 × 2147483647 / 127 = 1082196483.5, stored as 1082196483. val 127
                // gives exactly int.MaxValue.
                int level = (int)(amount * 2147483647.0 / 127.0);
                int register = 9;
                aumd(fxmem, block, register, level);
            }

            // The leading 9 matches the first index passed to xutl_onoff in axtl. The trailing 11
            // and 12 match axti's wet/dry slots.
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 9, 10, 11, 11, 12, 0);
        }
    }

    internal static unsafe void axtl(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff(fxmem, block, pid, 9, 11, 12, on);
    }

    internal static unsafe int axtm(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Slot 8 is the slot axts rewrites with its modulated frequency coefficient.
        return xutl_frqpf(msg, pfp, 8);
    }

    internal static unsafe int axtn(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int axto(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Slot 9 is the slot axts rewrites with its modulated level coefficient.
        return xutl_store2(msg, pfp, 9);
    }

    internal static unsafe int axtp(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Only PARAMFUNC_DATAWRITE writes registers; every message, PARAMFUNC_DATAWRITE included, still goes through
        // auiy.
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Both mappings cover the same 0..100 input with mirrored end values, int.MaxValue to
            // 0 and 0 to int.MaxValue. axts repeats these exact calls for slots 0 and 1, so edited
            // and modulated mix values land on one scale.
            var posVal = aynb(*(int*)((nint)pfp + 8), 0, 100, int.MaxValue, 0);
            var negVal = aynb(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 0, posVal);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 1, negVal);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axtq(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Single wet/dry slot 10, which axts and axtt also use.
        return xutl_wetdry_ln1(msg, pfp, 10);
    }

    internal static unsafe void axtr(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 81);
        // drymix2 takes two numbers where drymix1 takes one, matching this set's single-slot
        // xutl_wetdry_ln1 handler.
        xutl_masterfx_drymix2(fxmem, block, 82, 84);
    }

    /// <summary>
    /// Runs xutl_dmod_out_ln first, then three independent checks. Level uses source parameter 8,
    /// base 1 and depth 9, and goes to slot 9. Frequency uses source 6, base 0 and depth 7, and
    /// goes to slot 8. Mix uses source 10, base 2 and depth 11, and goes to slots 0 and 1. The
    /// checks are separate ifs, so if two parameters name the same source, one call updates both.
    /// </summary>
    internal static unsafe void axts(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 3, 4, 5, 10, 0, 0, 0);
            if ((int)modsrc == gp_getparamvalue(pid, 8, 0, 0))
            {
                var baseLevel = gp_getparamvalue(pid, 1, 0, 0);
                // The depth is multiplied by val before the integer division by 127, then added to
                // the base. Depth 30 and val 64 give 1920 / 127 = 15, so base 50 becomes 65. A
                // negative depth truncates toward zero. The sum is then clamped to 0..100.
                var level = gp_getparamvalue(pid, 9, 0, 0) * val / 127 + baseLevel;
                if (level > 100)
                {
                    level = 100;
                }
                else if (level < 0)
                {
                    level = 0;
                }

                // Inverted mapping: level 0 gives int.MaxValue and level 100 gives 0. Level 80
                // gives 2147483647 − 1717986917.6 = 429496729.4, truncated to 429496729.
                var coefficient = (int)(2147483647.0 - level * 2147483647.0 / 100.0);
                aumd(fxmem, block, 9, coefficient);
            }

            if ((int)modsrc == gp_getparamvalue(pid, 6, 0, 0))
            {
                var baseFreq = gp_getparamvalue(pid, 0, 0, 0);
                // The shift doubles the depth parameter before xutl_val2frq converts it, and the
                // converted offset is scaled by val/127. It is added to the converted base
                // frequency, and xutl_frq2coe turns the sum back into a coefficient.
                var freqOffset = xutl_val2frq(gp_getparamvalue(pid, 7, 0, 0) << 1) * val / 127;
                var freqCoef = xutl_frq2coe(xutl_val2frq(baseFreq) + freqOffset);
                int limitedCoef;

                // Coefficients below 8960 are raised to 8960. Nothing caps them from above on this
                // path.
                if (freqCoef < 8960)
                {
                    limitedCoef = 8960;
                }
                else
                {
                    limitedCoef = freqCoef;
                }

                var finalCoef = limitedCoef;
                aumd(fxmem, block, 8, finalCoef);
            }

            if ((int)modsrc == gp_getparamvalue(pid, 10, 0, 0))
            {
                int baseMix = gp_getparamvalue(pid, 2, 0, 0);
                // Mix follows the same depth-times-val/127 plus base rule and the same 0..100
                // clamp as the level.
                var mix = gp_getparamvalue(pid, 11, 0, 0) * val / 127 + baseMix;
                if (mix > 100)
                {
                    mix = 100;
                }
                else if (mix < 0)
                {
                    mix = 0;
                }

                // Same mirrored aynb calls as axtp, so slot 0 falls as mix rises and slot 1 rises
                // with it.
                var value = aynb(mix, 0, 100, int.MaxValue, 0);
                var value2 = aynb(mix, 0, 100, 0, int.MaxValue);
                aumd(fxmem, block, 0, value);
                aumd(fxmem, block, 1, value2);
            }
        }
    }

    internal static unsafe void axtt(CEffectMemory* fxmem, short block, short pid, int on)
    {
        // Index 3 and slot 10 match the xutl_dmod_out_ln call in axts.
        xutl_onoff_ln1(fxmem, block, pid, 3, 10, on);
    }

    internal static unsafe int axtu(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 8);
    }

    internal static unsafe int axtv(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int axtw(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Slot 9 is rewritten by axub when the level is modulated.
        return xutl_store2(msg, pfp, 9);
    }

    internal static unsafe int axtx(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Maps 0..100 through aymz with end values 0 and -1717986560 into slot 6. Only
            // DATAWRITE writes, and every message still reaches auiy.
            var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 100, 0, -1717986560);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 6, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axty(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                // Unlike axth, this variant maps with ayna, over 0..99 to 0..int.MaxValue, into
                // slot 7.
                var coefficient = ayna(*(int*)((nint)pfp + 8), 0, 99, 0, int.MaxValue);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 7, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axtz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 10);
    }

    internal static unsafe void axua(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 81);
        xutl_masterfx_drymix2(fxmem, block, 82, 84);
    }

    /// <summary>
    /// Same scheme as axts without the mix check, and with the level and frequency parameter
    /// indices shifted up by one. Level uses source 9 and depth 10 into slot 9. Frequency uses
    /// source 7 and depth 8 into slot 8. The xutl_dmod_out_ln indices start at 4 to match axuc.
    /// </summary>
    internal static unsafe void axub(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 4, 5, 6, 10, 0, 0, 0);
            if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
            {
                var baseLevel = gp_getparamvalue(pid, 1, 0, 0);
                var level = gp_getparamvalue(pid, 10, 0, 0) * val / 127 + baseLevel;
                if (level > 100)
                {
                    level = 100;
                }
                else if (level < 0)
                {
                    level = 0;
                }

                var coefficient = (int)(2147483647.0 - level * 2147483647.0 / 100.0);
                aumd(fxmem, block, 9, coefficient);
            }

            if ((int)modsrc == gp_getparamvalue(pid, 7, 0, 0))
            {
                var baseFreq = gp_getparamvalue(pid, 0, 0, 0);
                var freqOffset = xutl_val2frq(gp_getparamvalue(pid, 8, 0, 0) << 1) * val / 127;
                var freqCoef = xutl_frq2coe(xutl_val2frq(baseFreq) + freqOffset);
                int limitedCoef;

                if (freqCoef < 8960)
                {
                    limitedCoef = 8960;
                }
                else
                {
                    limitedCoef = freqCoef;
                }

                var finalCoef = limitedCoef;
                aumd(fxmem, block, 8, finalCoef);
            }
        }
    }

    internal static unsafe void axuc(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 4, 10, on);
    }

    internal static unsafe int axud(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Slot 7 is the frequency slot axuj rewrites.
        return xutl_frqpf(msg, pfp, 7);
    }

    internal static unsafe int axue(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int axuh(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 12);
    }

    internal static unsafe void axui(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 66);
        xutl_masterfx_drymix2(fxmem, block, 67, 69);
    }

    /// <summary>
    /// Only frequency is modulated in this set. It uses source parameter 5 and depth 6, and writes
    /// its coefficient into slot 7 under the same 8960 floor.
    /// </summary>
    internal static unsafe void axuj(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 2, 3, 4, 12, 0, 0, 0);
            if ((int)modsrc == gp_getparamvalue(pid, 5, 0, 0))
            {
                var baseFreq = gp_getparamvalue(pid, 0, 0, 0);
                var freqOffset = xutl_val2frq(gp_getparamvalue(pid, 6, 0, 0) << 1) * val / 127;
                var freqCoef = xutl_frq2coe(xutl_val2frq(baseFreq) + freqOffset);
                int limitedCoef;

                if (freqCoef < 8960)
                {
                    limitedCoef = 8960;
                }
                else
                {
                    limitedCoef = freqCoef;
                }

                var finalCoef = limitedCoef;
                aumd(fxmem, block, 7, finalCoef);
            }
        }
    }

    internal static unsafe void axuk(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 2, 12, on);
    }

    internal static unsafe int axul(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Slot 17 matches the frequency slot axut writes.
        return xutl_frqpf(msg, pfp, 17);
    }

    internal static unsafe int axum(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int axun(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Slot 19 matches axut's level slot.
        return xutl_store2(msg, pfp, 19);
    }

    internal static unsafe int axuo(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                // Maps 0..99 through aymz with end values int.MaxValue and 0 into slot 18. axuz
                // uses the identical call.
                var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 99, int.MaxValue, 0);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 18, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axur(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Wet/dry pair 22 and 21, repeated in axut's xutl_dmod_out and axuu's xutl_onoff.
        return xutl_wetdry(msg, pfp, 22, 21);
    }

    internal static unsafe void axus(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 86);
        xutl_masterfx_drymix1(fxmem, block, 88);
    }

    /// <summary>
    /// Level goes to slot 19 and frequency to slot 17, not 9 and 8 as in the earlier sets. axun and
    /// axul write these same two slots from the edit side.
    /// </summary>
    internal static unsafe void axut(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            // The trailing 22 and 21 are the wet/dry pair from axur. The final 0 is passed the
            // same way in every xutl_dmod_out call here.
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 4, 5, 6, 22, 21, 0);
            if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
            {
                var baseLevel = gp_getparamvalue(pid, 1, 0, 0);
                var level = gp_getparamvalue(pid, 10, 0, 0) * val / 127 + baseLevel;
                if (level > 100)
                {
                    level = 100;
                }
                else if (level < 0)
                {
                    level = 0;
                }

                var coefficient = (int)(2147483647.0 - level * 2147483647.0 / 100.0);
                aumd(fxmem, block, 19, coefficient);
            }

            if ((int)modsrc == gp_getparamvalue(pid, 7, 0, 0))
            {
                var baseFreq = gp_getparamvalue(pid, 0, 0, 0);
                var freqOffset = xutl_val2frq(gp_getparamvalue(pid, 8, 0, 0) << 1) * val / 127;
                var freqCoef = xutl_frq2coe(xutl_val2frq(baseFreq) + freqOffset);
                int limitedCoef;

                if (freqCoef < 8960)
                {
                    limitedCoef = 8960;
                }
                else
                {
                    limitedCoef = freqCoef;
                }

                var finalCoef = limitedCoef;
                aumd(fxmem, block, 17, finalCoef);
            }
        }
    }

    internal static unsafe void axuu(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff(fxmem, block, pid, 4, 22, 21, on);
    }

    internal static unsafe int axuv(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 17);
    }

    internal static unsafe int axuw(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int axux(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 19);
    }

    internal static unsafe int axuy(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Maps 0..100 through aynb with end values 0 and int.MaxValue into slot 16.
            var coefficient = aynb(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 16, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axuz(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 99, int.MaxValue, 0);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 18, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axva(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Uses xutl_store rather than xutl_store2, on slot 9.
        return xutl_store(msg, pfp, 9);
    }

    internal static unsafe int axvb(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 22, 21);
    }

    internal static unsafe void axvc(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 86);
        xutl_masterfx_drymix1(fxmem, block, 88);
    }

    /// <summary>
    /// Adds a two-state switch before the usual checks. When modsrc matches the source in parameter
    /// 4, slot 24 gets int.MaxValue for val below 64 and 0 from 64 up. So val 63 gives int.MaxValue
    /// and val 64 gives 0.
    /// </summary>
    internal static unsafe void axvd(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if ((int)modsrc == gp_getparamvalue(pid, 4, 0, 0))
            {
                int switchValue;

                if (val < 64)
                {
                    switchValue = int.MaxValue;
                }
                else
                {
                    switchValue = 0;
                }

                var state = switchValue;
                int register = 24;
                aumd(fxmem, block, register, state);
            }

            // The level and frequency indices sit two higher than in axut: sources 11 and 9,
            // depths 12 and 10. The slots stay 19 and 17, still shared with axux and axuv.
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 6, 7, 8, 22, 21, 0);
            if ((int)modsrc == gp_getparamvalue(pid, 11, 0, 0))
            {
                var baseLevel = gp_getparamvalue(pid, 1, 0, 0);
                var level = gp_getparamvalue(pid, 12, 0, 0) * val / 127 + baseLevel;
                if (level > 100)
                {
                    level = 100;
                }
                else if (level < 0)
                {
                    level = 0;
                }

                var coefficient = (int)(2147483647.0 - level * 2147483647.0 / 100.0);
                aumd(fxmem, block, 19, coefficient);
            }

            if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
            {
                var baseFreq = gp_getparamvalue(pid, 0, 0, 0);
                var freqOffset = xutl_val2frq(gp_getparamvalue(pid, 10, 0, 0) << 1) * val / 127;
                var freqCoef = xutl_frq2coe(xutl_val2frq(baseFreq) + freqOffset);
                int limitedCoef;

                if (freqCoef < 8960)
                {
                    limitedCoef = 8960;
                }
                else
                {
                    limitedCoef = freqCoef;
                }

                var finalCoef = limitedCoef;
                aumd(fxmem, block, 17, finalCoef);
            }
        }
    }

    internal static unsafe void axve(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff(fxmem, block, pid, 6, 22, 21, on);
    }

    internal static unsafe int axvf(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 4);
    }

    internal static unsafe int axvg(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int axvh(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 5);
    }

    internal static unsafe int axvi(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Both values come from the same input over 0..100 through ayna but with different end
            // values. Slot 1 gets 0..int.MaxValue and slot 2 gets 335544320..1073741824.
            var level = ayna(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
            var range = ayna(*(int*)((nint)pfp + 8), 0, 100, 335544320, 1073741824);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 1, level);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 2, range);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axvj(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                // Maps 0..99 through ayna with end values 1073741823 and 1520238592 into slot 3.
                var coefficient = ayna(*(int*)((nint)pfp + 8), 0, 99, 1073741823, 1520238592);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 3, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axvk(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 6);
    }

    internal static unsafe void axvl(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 51);
        xutl_masterfx_drymix2(fxmem, block, 52, 54);
    }

    /// <summary>
    /// Level uses source 9 and depth 10 into slot 5. Frequency uses source 7 and depth 8 into slot
    /// 4. These are the slots axvh and axvf write.
    /// </summary>
    internal static unsafe void axvm(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 4, 5, 6, 6, 0, 0, 0);
            if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
            {
                var baseLevel = gp_getparamvalue(pid, 1, 0, 0);
                var level = gp_getparamvalue(pid, 10, 0, 0) * val / 127 + baseLevel;
                if (level > 100)
                {
                    level = 100;
                }
                else if (level < 0)
                {
                    level = 0;
                }

                var coefficient = (int)(2147483647.0 - level * 2147483647.0 / 100.0);
                aumd(fxmem, block, 5, coefficient);
            }

            if ((int)modsrc == gp_getparamvalue(pid, 7, 0, 0))
            {
                var baseFreq = gp_getparamvalue(pid, 0, 0, 0);
                var freqOffset = xutl_val2frq(gp_getparamvalue(pid, 8, 0, 0) << 1) * val / 127;
                var freqCoef = xutl_frq2coe(xutl_val2frq(baseFreq) + freqOffset);
                int limitedCoef;

                if (freqCoef < 8960)
                {
                    limitedCoef = 8960;
                }
                else
                {
                    limitedCoef = freqCoef;
                }

                var finalCoef = limitedCoef;
                aumd(fxmem, block, 4, finalCoef);
            }
        }
    }

    internal static unsafe void axvn(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 4, 6, on);
    }

    internal static unsafe int axvo(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // The raw value times 48 goes to slot 10, so 100 gives 4800. axvw writes the same slot
            // on the same ×48 scale, adding its modulation offset.
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 10, *(int*)((nint)pfp + 8) * 48);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axvp(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // axvw applies this same aymz mapping to the modulated level for slot 11, so both
            // paths share a scale.
            var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 11, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axvq(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                // Maps 0..99 through aymz with end values 589824 and 8388607 into slot 4.
                var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 99, 589824, 8388607);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 4, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axvr(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Slot 1 gets aynb with end values 8387509 and 7359373. axwi uses these same values
            // for slot 19, and axwa uses a different first value.
            var coefficient = aynb(*(int*)((nint)pfp + 8), 0, 100, 8387509, 7359373);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 1, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axvs(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var inputLevel = *(int*)((nint)pfp + 8);
            // The short at offset 0 is what gp_getparamvalue receives as its parameter id here.
            // axvs supplies the edited input level with the stored amount from parameter 5. axvt
            // supplies the stored level from parameter 4 with the edited amount. Both end in one
            // xutl_inputmod_store call with 15 and int.MaxValue, so editing either value
            // recomputes from the pair.
            var modAmount = gp_getparamvalue(*(short*)pfp, 5, 0, 0);
            xutl_inputmod_store(pfp, inputLevel, modAmount, 15, int.MaxValue);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axvt(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Mirror of axvs: parameter 4 supplies the level, and the edited value is the amount.
            var inputLevel = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
            xutl_inputmod_store(pfp, inputLevel, *(int*)((nint)pfp + 8), 15, int.MaxValue);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axvu(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 14, 13);
    }

    internal static unsafe void axvv(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 56);
        xutl_masterfx_drymix1(fxmem, block, 58);
    }

    internal static unsafe void axvw(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            // Input-level modulation uses parameters 4 and 5 with the same 15 and int.MaxValue
            // pair as axvs and axvt. xutl_dmod_out follows with wet/dry slots 14 and 13.
            xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 4, 5, 15, int.MaxValue);
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 6, 7, 8, 14, 13, 0);
            if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
            {
                // The multiply comes before the division. Depth 50, val 127 and base 100 give an
                // offset of 50 × 127 × 48 / 127 = 2400 and a time of 4800 + 2400 = 7200. The
                // products are formed in int.
                var timeOffset = gp_getparamvalue(pid, 10, 0, 0) * val * 48 / 127;
                var time = gp_getparamvalue(pid, 0, 0, 0) * 48 + timeOffset;

                // The time is clamped to 0..131071 before slot 10 is written.
                if (time < 0)
                {
                    time = 0;
                }
                else if (time > 131071)
                {
                    time = 131071;
                }

                aumd(fxmem, block, 10, time);
            }

            if ((int)modsrc == gp_getparamvalue(pid, 11, 0, 0))
            {
                var levelOffset = gp_getparamvalue(pid, 12, 0, 0) * val / 127;
                var level = gp_getparamvalue(pid, 1, 0, 0) + levelOffset;

                if (level < 0)
                {
                    level = 0;
                }
                else if (level > 100)
                {
                    level = 100;
                }

                // Level is clamped to 0..100 before the same aymz mapping axvp uses.
                aumd(fxmem, block, 11, aymz(level, 0, 100, 0, int.MaxValue));
            }
        }
    }

    internal static unsafe void axvx(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff(fxmem, block, pid, 6, 14, 13, on);
    }

    internal static unsafe int axvy(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                // Maps 0..99 through aynb with end values 1073741824 and 1879048192 into slot 16.
                var coefficient = aynb(*(int*)((nint)pfp + 8), 0, 99, 1073741824, 1879048192);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 16, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axvz(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Maps 0..100 through aymz with end values int.MaxValue and 136051456 into slot 17.
            // axwh is identical.
            var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 100, int.MaxValue, 136051456);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 17, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axwa(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var coefficient = aynb(*(int*)((nint)pfp + 8), 0, 100, 8214743, 7359373);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 19, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axwb(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // The raw value times 48 goes to slot 7, as in axwj.
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 7, *(int*)((nint)pfp + 8) * 48);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axwc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 23, 22);
    }

    internal static unsafe void axwd(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 91);
        xutl_masterfx_drymix1(fxmem, block, 93);
    }

    /// <summary>
    /// This set has no parameter-specific modulation. Only xutl_dmod_out runs, with wet/dry slots
    /// 23 and 22.
    /// </summary>
    internal static unsafe void axwe(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 4, 5, 6, 23, 22, 0);
        }
    }

    internal static unsafe void axwf(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff(fxmem, block, pid, 4, 23, 22, on);
    }

    internal static unsafe int axwg(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;

        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                // Differs from axvy only in the end values 268435456 and 1073741824.
                var coefficient = aynb(*(int*)((nint)pfp + 8), 0, 99, 268435456, 1073741824);
                aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 16, coefficient);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal static unsafe int axwh(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var coefficient = aymz(*(int*)((nint)pfp + 8), 0, 100, int.MaxValue, 136051456);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 17, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axwi(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var coefficient = aynb(*(int*)((nint)pfp + 8), 0, 100, 8387509, 7359373);
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 19, coefficient);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axwj(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 7, *(int*)((nint)pfp + 8) * 48);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int axwk(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 23, 22);
    }

    /// <summary>
    /// Matches axwd. The set from axwg to axwn repeats the one from axvy to axwf except for the end
    /// values in axwg and axwi.
    /// </summary>
    internal static unsafe void axwl(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        xutl_masterfx_drymix1(fxmem, block, 91);
        xutl_masterfx_drymix1(fxmem, block, 93);
    }

    internal static unsafe void axwm(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 4, 5, 6, 23, 22, 0);
        }
    }

    internal static unsafe void axwn(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff(fxmem, block, pid, 4, 23, 22, on);
    }
}
