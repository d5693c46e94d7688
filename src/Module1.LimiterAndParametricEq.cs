/*
 * Parameter handlers for limiter and parametric-EQ effects. On PARAMFUNC_DATAWRITE, each handler
 * turns pfp->value, plus sibling values read with gp_getparamvalue under the same pid, into xutl
 * helper or aumd calls on pfp->fxmem and pfp->block. Some handlers convert pfp->paramvalue through
 * zu_fsto1000i on PFM_DISPLAY_TO_VALUE, and other messages return auiy's result. Handlers that
 * share one filter, or one auqa or aurl call, each supply their own value and re-read the rest, so
 * a change to any of them rewrites the whole set. The void fxmem/block methods form per-effect
 * setup, modulation and on/off routines, and ausl and ausm keep state at aush offsets 44 and 45.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// auiy runs for every message, including after the helper call on a write.
    /// </summary>
    internal unsafe static int aupt(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Inverts the flag: value 0 gives 1 and any nonzero value gives 0, so the helper
            // receives the opposite sense of pfp->value.
            var value = (pfp->value == 0) ? 1 : 0;
            xutl_calcandwriteheq_byFc_shift(pfp, 4, 3, 5, value, 0);
        }
        return auiy(msg, pfp);
    }
    /// <summary>
    /// Index 13 is also the last index aupx passes to xutl_dmod_out_ln_24.
    /// </summary>
    internal unsafe static int aupu(EParamFuncMessage msg, UPFParam* pfp) { return xutl_store_24(msg, pfp, 13); }
    /// <summary>
    /// Wet/dry index 14 matches the last index aupx gives xutl_dmod_out_ln and the second index
    /// aupy gives xutl_onoff_ln1.
    /// </summary>
    internal unsafe static int aupv(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wetdry_ln1(msg, pfp, 14); }
    /// <summary>
    /// Setup: blk4k is block * 4 * 65536, so block 2 gives 524288. aumd then gets that base at
    /// index 17, and base plus 1024, 28 and 1052 at indices 19, 21 and 23.
    /// </summary>
    internal unsafe static void aupw(CEffectMemory* fxmem, short block) { xutl_change_basic(fxmem, block, 1); xutl_masterfx_drymix1(fxmem, block, 66); xutl_masterfx_drymix1(fxmem, block, 98); var blk4k = block * 4 * 65536; aumd(fxmem, block, 17, blk4k); aumd(fxmem, block, 19, blk4k + 1024); aumd(fxmem, block, 21, blk4k + 28); aumd(fxmem, block, 23, blk4k + 1052); }
    /// <summary>
    /// Nothing happens when on is 0. Otherwise both outputs run: the 24-bit one on indices 6, 7, 8
    /// and 13, and the plain one on 9, 10, 11 and 14.
    /// </summary>
    internal unsafe static void aupx(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) { if (on != 0) { xutl_dmod_out_ln_24(fxmem, block, pid, modsrc, val, 6, 7, 8, 13, 0, 0, 0); xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 9, 10, 11, 14, 0, 0, 0); } }
    internal unsafe static void aupy(CEffectMemory* fxmem, short block, short pid, int on) { xutl_onoff_ln1(fxmem, block, pid, 9, 14, on); }

    internal unsafe static int auqb(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // pfp->value becomes auqa's eInputMode, with indices 16 and 17 for the other two
            // arguments. auqq and auqr fill the same call and read index 0 for the input mode, so
            // whichever of the three changes, auqa receives all three.
            var param2 = gp_getparamvalue(pfp->pid, 16, 0, 0);
            var param3 = gp_getparamvalue(pfp->pid, 17, 0, 0);
            auqa(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, (eEnvSrc)param2, (eInputMode)(pfp->value), param3);
        }

        return auiy(msg, pfp);
    }

    /// <summary>
    /// Limiter ratio, threshold, attack and release route through the LimiterCommon helpers with
    /// indices 8, 7, 5 and 6.
    /// </summary>
    internal unsafe static int auqc(EParamFuncMessage msg, UPFParam* pfp) { return LimiterCommon_Ratio(msg, pfp, 8); }

    internal unsafe static int auqd(EParamFuncMessage msg, UPFParam* pfp) { return LimiterCommon_Threshold(msg, pfp, 7); }

    internal unsafe static int auqe(EParamFuncMessage msg, UPFParam* pfp) { return LimiterCommon_Attack(msg, pfp, 5); }

    internal unsafe static int auqf(EParamFuncMessage msg, UPFParam* pfp) { return LimiterCommon_Release(msg, pfp, 6); }

    internal unsafe static int auqh(EParamFuncMessage msg, UPFParam* pfp)
    {
        // aumd index 9 gets xutl_val2gain(24 - value): value 24 gives 0, value 0 gives 24 and
        // value 30 gives -6. auqt and auqw build the same 24 - p4 form from modulated values.
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) { var val = pfp->value - 24; aumd(pfp->fxmem, pfp->block, 9, xutl_val2gain(-val)); }
        return auiy(msg, pfp);
    }
    /// <summary>
    /// auqi and auqj pass their two indices in descending order (15, 14 and 17, 16), while aurp
    /// passes 7, 8.
    /// </summary>
    internal unsafe static int auqi(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wavepf(msg, pfp, 15, 14); }
    internal unsafe static int auqj(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wavepf(msg, pfp, 17, 16); }

    internal unsafe static void auqk(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
    {
        // Piecewise map for xutl_fc_Hz: steps of 20 up to val 50 (1000), steps of 50 from val 51
        // (1050) to 130 (5000), then steps of 100 from val 131 (5100). auqm's PFM_DISPLAY_TO_VALUE
        // branch inverts these breaks.
        int value = ((val < 51) ? (val * 20) : ((val < 131) ? ((val - 30) * 50) : ((val - 80) * 100)));
        xutl_fc_Hz(gs, value);
    }

    internal unsafe static void auql(CEffectMemory* fxmem, int block, int gn, int iq, int fc)
    {
        // Same filter write auqm makes, with fc minus one and iq plus five, but all three values
        // come in as arguments instead of through gp_getparamvalue.
        xutl_tpeqwrite_24_shift(fxmem, (short)block, 18, fc - 1, (EFcType)8, iq + 5, gn, 3, 1);
    }

    internal unsafe static int auqm(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    var value = pfp->value;
                    var param2 = gp_getparamvalue(pfp->pid, 11, 0, 0);
                    var param3 = gp_getparamvalue(pfp->pid, 12, 0, 0);
                    // pfp->value takes the fc slot minus one, with index 11 as iq plus five and
                    // index 12 as gain. auqn and auqo read index 10 for fc, so all three handlers
                    // write the same filter. There is no enable check here, and a write returns 0
                    // without calling auiy.
                    xutl_tpeqwrite_24_shift(pfp->fxmem, (short)pfp->block, 18, value - 1, (EFcType)8, param2 + 5, param3, 3, 1);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    var hZ = zu_fsto1000i(pfp->paramvalue);
                    // Inverse of auqk, matched against two range sets, the second 1000 times the
                    // first: 1000 gives 50, 1050 gives 51, 5100 gives 131, 20000 gives 1 and
                    // 5000000 gives 130. Where ranges meet (1000, 5000) both formulas agree, and
                    // input below 20 or above 99999000 returns 0.
                    result = ((hZ >= 20 && hZ <= 1000) ? (hZ / 20) : ((hZ >= 1000 && hZ <= 5000) ? ((hZ + 1500) / 50) : ((hZ >= 5000 && hZ <= 19999) ? ((hZ + 8000) / 100) : ((hZ >= 20000 && hZ <= 1000000) ? (hZ / 20000) : ((hZ >= 1000000 && hZ <= 5000000) ? ((hZ + 1500000) / 50000) : ((hZ >= 5000000 && hZ <= 99999000) ? ((hZ + 8000000) / 100000) : 0))))));
                    break;
                }
            default:
                {
                    result = auiy(msg, pfp);
                    break;
                }
        }

        return result;
    }

    internal unsafe static int auqn(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    // The filter is written only when pfp->enable is 0; otherwise nothing is
                    // written and the message still returns 0.
                    if (pfp->enable == 0)
                    {
                        var value = pfp->value;
                        var param2 = gp_getparamvalue(pfp->pid, 10, 0, 0);
                        var param3 = gp_getparamvalue(pfp->pid, 12, 0, 0);
                        xutl_tpeqwrite_24_shift(pfp->fxmem, (short)pfp->block, 18, param2 - 1, (EFcType)8, value + 5, param3, 3, 1);
                    }
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // (x - 500) / 100 truncates toward zero: 1500 gives 10 and 450 gives 0. The write
                // side passes value + 5 as iq.
                result = unchecked((zu_fsto1000i(pfp->paramvalue) - 500) / 100);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int auqo(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->enable == 0)
                    {
                        var param = gp_getparamvalue(pfp->pid, 10, 0, 0);
                        var param2 = gp_getparamvalue(pfp->pid, 11, 0, 0);
                        xutl_tpeqwrite_24_shift(pfp->fxmem, (short)pfp->block, 18, param - 1, (EFcType)8, param2 + 5, pfp->value, 3, 1);
                    }
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // Division by 500 truncates, so 3000 and 3400 both give 6. The write passes the
                // result unchanged as gain.
                result = unchecked(zu_fsto1000i(pfp->paramvalue) / 500);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int auqp(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wetdry_ln1(msg, pfp, 10); }

    /// <summary>
    /// pfp-&gt;value becomes auqa's eEnvSrc. Unlike auqb, a write returns 0 and does not reach
    /// auiy.
    /// </summary>
    internal unsafe static int auqq(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            result = auiy(msg, pfp);
        }
        else
        {
            // Index 0 fills eInputMode here and in auqr; auqb fills that slot from its own value.
            var param2 = gp_getparamvalue(pfp->pid, 0, 0, 0);
            var param3 = gp_getparamvalue(pfp->pid, 17, 0, 0);
            auqa(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, (eEnvSrc)(pfp->value), (eInputMode)param2, param3);
        }

        return result;
    }

    internal unsafe static int auqr(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            result = auiy(msg, pfp);
        }
        else
        {
            var param2 = gp_getparamvalue(pfp->pid, 0, 0, 0);
            var param3 = gp_getparamvalue(pfp->pid, 16, 0, 0);
            // pfp->value becomes auqa's last argument, with index 16 as eEnvSrc and index 0 as
            // eInputMode.
            auqa(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, (eEnvSrc)param3, (eInputMode)param2, pfp->value);
        }

        return result;
    }

    /// <summary>
    /// Setup: xutl_change_basic, then drymix1 at 60 and 107. Unlike aupw, there are no aumd
    /// base-offset calls.
    /// </summary>
    internal unsafe static void auqs(CEffectMemory* fxmem, short block) { xutl_change_basic(fxmem, block, 1); xutl_masterfx_drymix1(fxmem, block, 60); xutl_masterfx_drymix1(fxmem, block, 107); }
    /// <summary>
    /// When the modulation source equals index 6, p4 is index 5 plus index 7 times val / 127,
    /// multiplied before dividing. p4 is clamped to -39..24 and sent to aumd index 9 as
    /// xutl_val2gain(24 - p4), which spans 0 to 63. Example: index 5 = -10, index 7 = 20, val 127
    /// gives p4 10 and 14. The generic output on 13, 14, 15, 10 runs whenever on is nonzero.
    /// </summary>
    internal unsafe static void auqt(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) { if (on != 0) { if (gp_getparamvalue(pid, 6, 0, 0) == (int)modsrc) { var p4 = gp_getparamvalue(pid, 5, 0, 0) + gp_getparamvalue(pid, 7, 0, 0) * val / 127; p4 = ((p4 >= -39) ? ((p4 <= 24) ? p4 : 24) : -39); aumd(fxmem, block, 9, xutl_val2gain(24 - p4)); } xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 13, 14, 15, 10, 0, 0, 0); } }
    internal unsafe static void auqu(CEffectMemory* fxmem, short block, short pid, int on) { xutl_onoff_ln1(fxmem, block, pid, 13, 10, on); }
    internal unsafe static void auqv(CEffectMemory* fxmem, short block) { xutl_change_basic(fxmem, block, 1); xutl_masterfx_drymix1(fxmem, block, 104); xutl_masterfx_drymix2(fxmem, block, 105, 107); }
    /// <summary>
    /// Same scheme as auqt with source 8, base 7, depth 9, gain to aumd index 6 and generic output
    /// on 10, 11, 12, 7. Depth -30 with val 64 gives -1920 / 127, truncated to -15.
    /// </summary>
    internal unsafe static void auqw(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) { if (on != 0) { if (gp_getparamvalue(pid, 8, 0, 0) == (int)modsrc) { var p4 = gp_getparamvalue(pid, 7, 0, 0) + gp_getparamvalue(pid, 9, 0, 0) * val / 127; p4 = ((p4 >= -39) ? ((p4 <= 24) ? p4 : 24) : -39); aumd(fxmem, block, 6, xutl_val2gain(24 - p4)); } xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 10, 11, 12, 7, 0, 0, 0); } }
    internal unsafe static void auqx(CEffectMemory* fxmem, short block, short pid, int on) { xutl_onoff_ln1(fxmem, block, pid, 10, 7, on); }
    /// <summary>
    /// The bands join without gaps. Below 1000 it divides by 50 (999 gives 19); below 10000 it
    /// divides by 100 and adds 10 (1000 gives 20). Below 100000 it divides by 1000 and adds 100
    /// (10000 gives 110); otherwise it divides by 10000 and adds 190 (100000 gives 200). Negative
    /// input falls in the first band.
    /// </summary>
    internal unsafe static int aurf(int val1000) { return ((val1000 >= 1000) ? ((val1000 >= 10000) ? ((val1000 >= 100000) ? (val1000 / 10000 + 190) : (val1000 / 1000 + 100)) : (val1000 / 100 + 10)) : (val1000 / 50)); }
    internal unsafe static int aurh(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wetdry_ln1(msg, pfp, 29); }
    /// <summary>
    /// Setup: monopara 108 with 112 and 110 with 113, then aumd indices 30 to 33 at blk4k plus 0,
    /// 131072, 24 and 131096. Block 1 gives 262144, 393216, 262168 and 393240.
    /// </summary>
    internal unsafe static void auri(CEffectMemory* fxmem, short block) { xutl_change_basic(fxmem, block, 1); xutl_masterfx_monopara(fxmem, block, 108, 112); xutl_masterfx_monopara(fxmem, block, 110, 113); var blk4k = block * 4 * 65536; aumd(fxmem, block, 30, blk4k); aumd(fxmem, block, 31, blk4k + 131072); aumd(fxmem, block, 32, blk4k + 24); aumd(fxmem, block, 33, blk4k + 131096); }
    /// <summary>
    /// Indices 0, 1, 2 and wet/dry 29 match aurk's on/off pair and aurh's wet/dry index.
    /// </summary>
    internal unsafe static void aurj(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) { if (on != 0) { xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 0, 1, 2, 29, 0, 0, 0); } }
    internal unsafe static void aurk(CEffectMemory* fxmem, short block, short pid, int on) { xutl_onoff_ln1(fxmem, block, pid, 0, 29, on); }

    internal unsafe static int aurn(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            var param2 = gp_getparamvalue(pfp->pid, 10, 0, 0);
            var param3 = gp_getparamvalue(pfp->pid, 11, 0, 0);
            // pfp->value is aurl's second argument; aurv and aurw read it back as index 0. Index
            // 10 fills the first argument and index 11 the third across all three handlers.
            aurl(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, param2, pfp->value, param3);
        }

        return auiy(msg, pfp);
    }

    internal unsafe static void auro(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
    {
        // A nonzero val selects 45 and zero selects 43, and the result goes to aumr as an sbyte.
        sbyte param = (sbyte)(((val != 0) ? 45 : 43));
        aumr(gs, param);
    }

    internal unsafe static int aurp(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wavepf(msg, pfp, 7, 8); }

    internal unsafe static int aurq(EParamFuncMessage msg, UPFParam* pfp)
    {
        // aumd index 1 gets int.MaxValue minus value times 21037570. Value 0 gives int.MaxValue,
        // 100 gives 43726647 and 102 gives 1651507; results stay positive for values 0 through
        // 102.
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) { aumd(pfp->fxmem, pfp->block, 1, int.MaxValue - pfp->value * 21037570); }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// aurr and aurs use the same LimiterCommon helpers and indices as auqe and auqf.
    /// </summary>
    internal unsafe static int aurr(EParamFuncMessage msg, UPFParam* pfp) { return LimiterCommon_Attack(msg, pfp, 5); }

    internal unsafe static int aurs(EParamFuncMessage msg, UPFParam* pfp) { return LimiterCommon_Release(msg, pfp, 6); }

    internal unsafe static int aurt(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    var value = pfp->value * 48;
                    var fxmem = pfp->fxmem;
                    var block = pfp->block;
                    // Both aumd writes of value * 48 (value 10 gives 480), to indices 22 and 24,
                    // sit between aumf(fxmem, 0) and aumg(fxmem, 0).
                    aumf(fxmem, 0);
                    aumd(fxmem, block, 22, value);
                    aumd(fxmem, block, 24, value);
                    aumg(fxmem, 0);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // Division by 1000 truncates, so 2999 gives 2.
                result = unchecked(zu_fsto1000i(pfp->paramvalue) / 1000);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int auru(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wetdry_ln1(msg, pfp, 14); }

    internal unsafe static int aurv(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            result = auiy(msg, pfp);
        }
        else
        {
            var param2 = gp_getparamvalue(pfp->pid, 0, 0, 0);
            var param3 = gp_getparamvalue(pfp->pid, 11, 0, 0);
            // pfp->value is aurl's first argument, the slot aurn and aurw fill from index 10.
            aurl(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, pfp->value, param2, param3);
        }

        return result;
    }

    internal unsafe static int aurw(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            result = auiy(msg, pfp);
        }
        else
        {
            var param2 = gp_getparamvalue(pfp->pid, 10, 0, 0);
            var param3 = gp_getparamvalue(pfp->pid, 0, 0, 0);
            // pfp->value is aurl's third argument, the slot aurn and aurv fill from index 11.
            aurl(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, param2, param3, pfp->value);
        }

        return result;
    }

    internal unsafe static int aurx(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wavepf(msg, pfp, 29, 28); }
    internal unsafe static int aury(EParamFuncMessage msg, UPFParam* pfp) { return xutl_wavepf(msg, pfp, 31, 30); }

    /// <summary>
    /// Linear map with no breakpoints: val 50 gives 1000 for xutl_fc_Hz.
    /// </summary>
    internal unsafe static void aurz(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster) { xutl_fc_Hz(gs, val * 20); }
    /// <summary>
    /// Same write as ausb: index 32, EFcType 9, fc minus one and iq plus five.
    /// </summary>
    internal unsafe static void ausa(CEffectMemory* fxmem, int block, int gn, int iq, int fc) { xutl_tpeqwrite_24_shift(fxmem, (short)block, 32, fc - 1, (EFcType)9, iq + 5, gn, 3, 1); }

    internal unsafe static int ausb(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    var value = pfp->value;
                    var param2 = gp_getparamvalue(pfp->pid, 15, 0, 0);
                    var param3 = gp_getparamvalue(pfp->pid, 16, 0, 0);
                    // pfp->value fills fc minus one, with index 15 as iq and index 16 as gain;
                    // ausc and ausd read index 14 for fc.
                    xutl_tpeqwrite_24_shift(pfp->fxmem, (short)pfp->block, 32, value - 1, (EFcType)9, param2 + 5, param3, 3, 1);
                    result = 0;
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    var num = zu_fsto1000i(pfp->paramvalue);
                    // The uint cast sends negatives past the first test, so only 0 to 12000 use
                    // (num - 20) / 20 (20 gives 0, 12000 gives 599). From 20000 to 1199999 the
                    // result is (num - 20000) / 20000 (60000 gives 2), and 1200000 or more gives
                    // 0.
                    result = (((uint)num <= 12000u) ? ((num - 20) / 20) : ((num >= 20000) ? (((num >= 1200000) ? 0 : ((num - 20000) / 20000))) : (num - 20000)));
                    break;
                }
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int ausc(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    // pfp->value is iq plus five, with index 14 for fc and index 16 for gain.
                    if (pfp->enable == 0)
                    {
                        var value = pfp->value;
                        var param2 = gp_getparamvalue(pfp->pid, 14, 0, 0);
                        var param3 = gp_getparamvalue(pfp->pid, 16, 0, 0);
                        xutl_tpeqwrite_24_shift(pfp->fxmem, (short)pfp->block, 32, param2 - 1, (EFcType)9, value + 5, param3, 3, 1);
                    }
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = unchecked((zu_fsto1000i(pfp->paramvalue) - 500) / 100);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int ausd(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->enable == 0)
                    {
                        var param = gp_getparamvalue(pfp->pid, 14, 0, 0);
                        var param2 = gp_getparamvalue(pfp->pid, 15, 0, 0);
                        // pfp->value is the gain here, with index 14 as fc and index 15 as iq.
                        xutl_tpeqwrite_24_shift(pfp->fxmem, (short)pfp->block, 32, param - 1, (EFcType)9, param2 + 5, pfp->value, 3, 1);
                    }
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = unchecked(zu_fsto1000i(pfp->paramvalue) / 500);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    /// <summary>
    /// Setup: monopara 76 and 77, both paired with 79, then aumd index 18 at blk4k and index 20 at
    /// blk4k + 32768. Block 1 gives 262144 and 294912.
    /// </summary>
    internal unsafe static void ause(CEffectMemory* fxmem, short block) { xutl_change_basic(fxmem, block, 1); xutl_masterfx_monopara(fxmem, block, 76, 79); xutl_masterfx_monopara(fxmem, block, 77, 79); var blk4k = block * 4 * 65536; aumd(fxmem, block, 18, blk4k); aumd(fxmem, block, 20, blk4k + 32768); }

    internal unsafe static void ausf(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if ((int)modsrc == gp_getparamvalue(pid, 1, 0, 0))
            {
                // val is reduced to two states: 63 or less gives 0, and 64 or more gives
                // int.MaxValue.
                var num = ((val >= 64) ? int.MaxValue : 0);
                var val2 = num;
                aumd(fxmem, block, 13, val2);
            }

            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 7, 8, 9, 14, 0, 0, 0);
        }
    }
    internal unsafe static void ausg(CEffectMemory* fxmem, short block, short pid, int on) { xutl_onoff_ln1(fxmem, block, pid, 7, 14, on); }
    /// <summary>
    /// Reads the int at byte offset 1000 + iOffset * 4 from a, so iOffset 44 reads bytes 1176 to
    /// 1179.
    /// </summary>
    internal unsafe static int aush(CEffectMemory* a, int iBlock, int iOffset) { return *(int*)((byte*)a + 1000 + iOffset * 4); }

    /// <summary>
    /// Three bands: below 1200 gives 1, below 4900 gives 2, otherwise 3.
    /// </summary>
    internal static short ausi(int frq) { return (short)((frq < 1200) ? 1 : ((frq < 4900) ? 2 : 3)); }

    /// <summary>
    /// Type 0 selects the EFcType 0 write with iq plus five; any other type uses the leq write,
    /// which takes no iq.
    /// </summary>
    internal unsafe static void ausj(CEffectMemory* fxmem, short block, int gn, int iq, int fcval, int type)
    {
        if (type == 0) { xutl_tpeqwrite_24_shift(fxmem, block, 2, fcval, (EFcType)0, iq + 5, gn, 1, 1); }
        else { xutl_leqwrite_24_shift(fxmem, block, 2, fcval, gn, 1); }
    }

    internal unsafe static void ausk(CEffectMemory* fxmem, short block, int gn_a, int gn1, int iq, int fcval) 
    {
        // The second gain is gn_a plus gn1 clamped to -36..36, so 30 + 10 gives 36. iq is passed
        // unchanged, and auss computes the same clamp inline.
        xutl_tdpeqwrite_24_shift(fxmem, block, 12, 22, fcval, (EFcType)1, iq, gn1, Math.Min(Math.Max(gn_a + gn1, -36), 36), 3, 1); 
    }

    internal unsafe static void ausl(UPFParam* pfp, int gn, int iq, int fcval) 
    { 
        var fxmem = pfp->fxmem; 
        var block = pfp->block; 
        // fcval 8 gives 1100 and band 1, while fcval 9 gives 1200 and band 2.
        int frq = (fcval + 3) * 100; 
        short num = ausi(frq); 
        short mul_buff = (short)aush(fxmem, block, 44); 
        // aumd index 44 gets the band before the filter write when it is below what aush reads at
        // offset 44, and after the write when it is above. Equal values skip aumd.
        if (num < mul_buff) { aumd(fxmem, block, 44, num); } 
        xutl_tpeqwrite_24_shift(fxmem, block, 32, fcval, (EFcType)2, iq + 5, gn, num, 0); 
        if (num > mul_buff) { aumd(fxmem, block, 44, num); } 
    }

    internal unsafe static void ausm(CEffectMemory* fxmem, short block, int gn, int iq, int fcval, int type) 
    { 
        short scale = (short)aush(fxmem, block, 45); 
        if (type == 0) 
        { 
            // fcval 7 gives 1200 and band 2, and fcval 44 gives 4900 and band 3. Offset 45 is
            // lowered before the write and raised after it, as in ausl.
            int frq = (fcval + 5) * 100; 
            short num = ausi(frq); 
            if (num < scale) { aumd(fxmem, block, 45, num); } 
            xutl_tpeqwrite_24_shift(fxmem, block, 37, fcval, (EFcType)3, iq + 5, gn, num, 0); 
            if (num > scale) { aumd(fxmem, block, 45, num); } 
        } 
        else 
        { 
            // A nonzero type uses 4, above any ausi band: a value above 4 is lowered before the
            // heq write, and one below 4 is raised after it.
            if (scale > 4) { aumd(fxmem, block, 45, 4); } 
            xutl_heqwrite_24_shift(fxmem, block, 37, fcval, gn, 4); 
            if (scale < 4) { aumd(fxmem, block, 45, 4); } 
        } 
    }

    /// <summary>
    /// ausn passes index 0 to xutl_store, while aupu uses the 24-bit variant with 13.
    /// </summary>
    internal unsafe static int ausn(EParamFuncMessage msg, UPFParam* pfp) { return xutl_store(msg, pfp, 0); }

    internal unsafe static int ausp(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // pfp->value selects the write kind as in ausj, with index 5 as fc, 6 as iq and 7 as
            // gain. There is no enable check, and auiy runs after the write.
            var value = pfp->value;
            var param2 = gp_getparamvalue(pfp->pid, 5, 0, 0);
            var param3 = gp_getparamvalue(pfp->pid, 6, 0, 0);
            var param4 = gp_getparamvalue(pfp->pid, 7, 0, 0);
            var block = pfp->block;
            var fxmem = pfp->fxmem;
            if (value == 0) { xutl_tpeqwrite_24_shift(fxmem, block, 2, param2, (EFcType)0, param3 + 5, param4, 1, 1); }
            else { xutl_leqwrite_24_shift(fxmem, block, 2, param2, param4, 1); }
        }
        return auiy(msg, pfp);
    }

    internal unsafe static int ausr(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) { ausm(pfp->fxmem, pfp->block, gp_getparamvalue(pfp->pid, 16, 0, 0), gp_getparamvalue(pfp->pid, 15, 0, 0), 
            gp_getparamvalue(pfp->pid, 14, 0, 0), pfp->value); }
        return auiy(msg, pfp);
    }

    internal unsafe static int auss(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->enable == 0)
                    {
                        var param = gp_getparamvalue(pfp->pid, 8, 0, 0);
                        var param2 = gp_getparamvalue(pfp->pid, 9, 0, 0);
                        var param3 = gp_getparamvalue(pfp->pid, 10, 0, 0);
                        var block = pfp->block;
                        var fxmem = pfp->fxmem;
                        // pfp->value plus index 10 is clamped to -36..36, as gn_a is in ausk.
                        // Index 8 is fc and index 9 is iq, passed without the +5 used elsewhere.
                        var num = pfp->value + param3;
                        num = ((num >= -36) ? ((num <= 36) ? num : 36) : -36);
                        xutl_tdpeqwrite_24_shift(fxmem, block, 12, 22, param, (EFcType)1, param2, param3, num, 3, 1);
                    }
                    // auiy receives DATAWRITE whether or not the enable check skipped the write,
                    // and its result is returned.
                    result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                result = unchecked(zu_fsto1000i(pfp->paramvalue) / 500);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int aust(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->enable == 0)
                    {
                        var param = gp_getparamvalue(pfp->pid, 1, 0, 0);
                        var value = pfp->value;
                        var param3 = gp_getparamvalue(pfp->pid, 6, 0, 0);
                        var param4 = gp_getparamvalue(pfp->pid, 7, 0, 0);
                        var fxmem = pfp->fxmem;
                        var block = pfp->block;
                        // Index 1 chooses the write kind as in ausj, and pfp->value is the fc.
                        if (param == 0)
                        {
                            xutl_tpeqwrite_24_shift(fxmem, block, 2, value, (EFcType)0, param3 + 5, param4, 1, 1);
                        }
                        else
                        {
                            xutl_leqwrite_24_shift(fxmem, block, 2, value, param4, 1);
                        }
                    }
                    result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // The conversion goes through xgp_mpeq_f1tkstovalue rather than the zu_fsto1000i
                // arithmetic.
                result = xgp_mpeq_f1tkstovalue(pfp->paramvalue);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int ausu(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->enable == 0)
                    {
                        var param = gp_getparamvalue(pfp->pid, 1, 0, 0);
                        var param2 = gp_getparamvalue(pfp->pid, 5, 0, 0);
                        var param3 = gp_getparamvalue(pfp->pid, 7, 0, 0);
                        var value = pfp->value;
                        var block = pfp->block;
                        var fxmem = pfp->fxmem;
                        // pfp->value is iq plus five and only reaches the EFcType 0 branch, since
                        // the leq write takes no iq.
                        if (param == 0)
                        {
                            xutl_tpeqwrite_24_shift(fxmem, block, 2, param2, (EFcType)0, value + 5, param3, 1, 1);
                        }
                        else
                        {
                            xutl_leqwrite_24_shift(fxmem, block, 2, param2, param3, 1);
                        }
                    }
                    result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // Truncates toward zero: 1200 gives 7 and 450 gives 0.
                result = unchecked((zu_fsto1000i(pfp->paramvalue) - 500) / 100);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }

    internal unsafe static int ausv(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->enable == 0)
                    {
                        var param = gp_getparamvalue(pfp->pid, 1, 0, 0);
                        var param2 = gp_getparamvalue(pfp->pid, 5, 0, 0);
                        var param3 = gp_getparamvalue(pfp->pid, 6, 0, 0);
                        var value = pfp->value;
                        var block = pfp->block;
                        var fxmem = pfp->fxmem;
                        // pfp->value is the gain in both branches, with index 5 as fc and index 6
                        // as iq.
                        if (param == 0)
                        {
                            xutl_tpeqwrite_24_shift(fxmem, block, 2, param2, (EFcType)0, param3 + 5, value, 1, 1);
                        }
                        else
                        {
                            xutl_leqwrite_24_shift(fxmem, block, 2, param2, value, 1);
                        }
                    }
                    result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // Division by 500, so 6000 gives 12.
                result = unchecked(zu_fsto1000i(pfp->paramvalue) / 500);
                break;
            default:
                result = auiy(msg, pfp);
                break;
        }

        return result;
    }
}
