internal partial class Module1
{
    /// <summary>
    /// Wet/dry handler bound to slot 1. awmt's first modulation output targets the same slot 1.
    /// </summary>
    internal static unsafe int awmr(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// Wah wet level handler on slot 37, which is also the target slot of awmt's second
    /// xutl_dmod_out_ln call.
    /// </summary>
    internal static unsafe int awms(EParamFuncMessage msg, UPFParam* pfp)
    {
        return WahCommon_WahWet(msg, pfp, 37);
    }

    /// <summary>
    /// Dynamic modulation callback that does nothing when on is 0. With on set, the wah sweep runs
    /// only if parameter 15 equals 1 and modsrc matches the source stored in parameter 16. In that
    /// case parameters 13 and 14 go to xgp_wah_dmod together with val and slot 29. The two
    /// xutl_dmod_out_ln calls run for any source once on is set. Each pairs a triple of parameter
    /// ids (21 to 23, then 24 to 26) with a target slot (1, then 37).
    /// </summary>
    internal static unsafe void awmt(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            // The cast compares the enum's numeric value with the stored parameter, so parameter
            // 16 must hold an EDynaModSrc number for the sweep to match.
            if (gp_getparamvalue(pid, 15, 0, 0) == 1 && (int)modsrc == gp_getparamvalue(pid, 16, 0, 0))
            {
                int num = gp_getparamvalue(pid, 13, 0, 0);
                int num2 = gp_getparamvalue(pid, 14, 0, 0);
                xgp_wah_dmod(fxmem, block, val, num, num2, 29);
            }
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 21, 22, 23, 1, 128, 0, 0);
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 24, 25, 26, 37, 128, 0, 0);
        }
    }

    /// <summary>
    /// Bypass switching uses id 21, the first id of the triple in awmt's first output, together
    /// with slot 1.
    /// </summary>
    internal static unsafe void awmu(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 21, 1, on);
    }

    internal static unsafe int awmv(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Trim(msg, pfp, 2);
    }

    /// <summary>
    /// The twelve P4EQCommon handlers from here to awnh cover four bands (LEQ, LMQ, HMQ, HEQ), each
    /// with Fc, Q and Gain. Each handler passes the ids of the other two parameters in its band: in
    /// the first band Fc gets 2 and 3, Q gets 1 and 3, and Gain gets 1 and 2. It then passes a slot
    /// that steps by 5 per band (3, 8, 13, 18) and the band number 1 to 4. All three calls of a
    /// band must change together when ids are renumbered.
    /// </summary>
    internal static unsafe int awmw(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LEQ, 2, 3, 3, 1);
    }

    internal static unsafe int awmx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LEQ, 1, 3, 3, 1);
    }

    internal static unsafe int awmy(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LEQ, 1, 2, 3, 1);
    }

    internal static unsafe int awmz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LMQ, 5, 6, 8, 2);
    }

    internal static unsafe int awna(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LMQ, 4, 6, 8, 2);
    }

    internal static unsafe int awnb(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LMQ, 4, 5, 8, 2);
    }

    internal static unsafe int awnc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HMQ, 8, 9, 13, 3);
    }

    internal static unsafe int awnd(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HMQ, 7, 9, 13, 3);
    }

    internal static unsafe int awne(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HMQ, 7, 8, 13, 3);
    }

    internal static unsafe int awnf(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HEQ, 11, 12, 18, 4);
    }

    internal static unsafe int awng(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HEQ, 10, 12, 18, 4);
    }

    internal static unsafe int awnh(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HEQ, 10, 11, 18, 4);
    }

    /// <summary>
    /// The delay, waveform, rate, depth, feedback, wet and output-mode handlers each bind one
    /// shared routine to this block's slot numbers. xutl_wavepf takes its two slots as a pair (24,
    /// 25).
    /// </summary>
    internal static unsafe int awni(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_dly(msg, pfp, 27);
    }

    internal static unsafe int awnj(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 24, 25);
    }

    internal static unsafe int awnk(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 23);
    }

    internal static unsafe int awnl(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_dpth(msg, pfp, 26);
    }

    internal static unsafe int awnm(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_fback(msg, pfp, 35);
    }

    /// <summary>
    /// The wet pair 36 and 38 is passed again by awnr's xutl_dmod_out call, so the two pairs must
    /// stay identical.
    /// </summary>
    internal static unsafe int awnn(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_wet(msg, pfp, 36, 38);
    }

    internal static unsafe int awnp(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 37);
    }

    internal static unsafe int awnq(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// Acts only when on is nonzero. The first call modulates slot 1 from the 20 to 22 triple. The
    /// second uses xutl_dmod_out rather than the _ln form and passes 18, the pair 23 and 24, and
    /// the wet pair 36 and 38 that awnn uses.
    /// </summary>
    internal static unsafe void awnr(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 20, 21, 22, 1, 128, 0, 0);
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 18, 23, 24, 36, 38, 1);
        }
    }

    /// <summary>
    /// Switches with id 20, the first id of awnr's first modulation triple, and slot 1.
    /// </summary>
    internal static unsafe void awns(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 20, 1, on);
    }

    internal static unsafe int awnt(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Trim(msg, pfp, 2);
    }

    /// <summary>
    /// Same band layout and arguments as awmw to awnh, including band slots 3, 8, 13 and 18 and
    /// trim slot 2.
    /// </summary>
    internal static unsafe int awnu(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LEQ, 2, 3, 3, 1);
    }

    internal static unsafe int awnv(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LEQ, 1, 3, 3, 1);
    }

    internal static unsafe int awnw(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LEQ, 1, 2, 3, 1);
    }

    internal static unsafe int awnx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LMQ, 5, 6, 8, 2);
    }

    internal static unsafe int awny(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LMQ, 4, 6, 8, 2);
    }

    internal static unsafe int awnz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LMQ, 4, 5, 8, 2);
    }

    internal static unsafe int awoa(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HMQ, 8, 9, 13, 3);
    }

    internal static unsafe int awob(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HMQ, 7, 9, 13, 3);
    }

    internal static unsafe int awoc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HMQ, 7, 8, 13, 3);
    }

    internal static unsafe int awod(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HEQ, 11, 12, 18, 4);
    }

    internal static unsafe int awoe(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HEQ, 10, 12, 18, 4);
    }

    internal static unsafe int awof(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HEQ, 10, 11, 18, 4);
    }

    internal static unsafe int awog(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 24, 25);
    }

    internal static unsafe int awoh(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 23);
    }

    internal static unsafe int awoi(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 26);
    }

    internal static unsafe int awoj(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_pdpth(msg, pfp, 27);
    }

    internal static unsafe int awok(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_fback(msg, pfp, 29);
    }

    /// <summary>
    /// Wet pair 30 and 32, which awop's xutl_dmod_out call passes as well.
    /// </summary>
    internal static unsafe int awol(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_wet(msg, pfp, 30, 32);
    }

    internal static unsafe int awon(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 31);
    }

    internal static unsafe int awoo(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// Same shape as awnr; only the wet pair changes, to 30 and 32, matching awol.
    /// </summary>
    internal static unsafe void awop(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 20, 21, 22, 1, 128, 0, 0);
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 18, 23, 24, 30, 32, 1);
        }
    }

    internal static unsafe void awoq(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 20, 1, on);
    }

    /// <summary>
    /// Third EQ set: the parameter ids match the earlier sets, but the trim uses slot 3 and each
    /// band slot is one higher (4, 9, 14, 19).
    /// </summary>
    internal static unsafe int awor(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Trim(msg, pfp, 3);
    }

    internal static unsafe int awos(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LEQ, 2, 3, 4, 1);
    }

    internal static unsafe int awot(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LEQ, 1, 3, 4, 1);
    }

    internal static unsafe int awou(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LEQ, 1, 2, 4, 1);
    }

    internal static unsafe int awov(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LMQ, 5, 6, 9, 2);
    }

    internal static unsafe int awow(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LMQ, 4, 6, 9, 2);
    }

    internal static unsafe int awox(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LMQ, 4, 5, 9, 2);
    }

    internal static unsafe int awoy(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HMQ, 8, 9, 14, 3);
    }

    internal static unsafe int awoz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HMQ, 7, 9, 14, 3);
    }

    internal static unsafe int awpa(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HMQ, 7, 8, 14, 3);
    }

    internal static unsafe int awpb(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HEQ, 11, 12, 19, 4);
    }

    internal static unsafe int awpc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HEQ, 10, 12, 19, 4);
    }

    internal static unsafe int awpd(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HEQ, 10, 11, 19, 4);
    }

    /// <summary>
    /// awpe and awpf share xgp_mdly_dly and differ only in slot, 29 and 30.
    /// </summary>
    internal static unsafe int awpe(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_mdly_dly(msg, pfp, 29);
    }

    internal static unsafe int awpf(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_mdly_dly(msg, pfp, 30);
    }

    /// <summary>
    /// Handles two messages explicitly. A data write stores into slot 31 through xutl_store. A
    /// display-to-value request reads the int at byte offset 12 of pfp, converts it with
    /// zu_fsto1000i and divides by 1000. Every other message goes to auiy. awph and awpi have the
    /// same shape with slots 27 and 28.
    /// </summary>
    internal static unsafe int awpg(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            result = xutl_store(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, 31);
        }
        else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            // pfp is read by raw byte offset, so its layout depends on msg: here offset 12 is read
            // as an int, while the write paths read a short there. Integer division truncates
            // toward zero, so 2500 gives 2 and -2500 gives -2.
            result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
        }
        else
        {
            result = auiy(msg, pfp);
        }
        return result;
    }

    internal static unsafe int awph(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            result = xutl_store(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, 27);
        }
        else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
        }
        else
        {
            result = auiy(msg, pfp);
        }
        return result;
    }

    internal static unsafe int awpi(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Apart from the slot, the only difference from awpg and awph is xutl_store2 in place
            // of xutl_store.
            result = xutl_store2(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, 28);
        }
        else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
        }
        else
        {
            result = auiy(msg, pfp);
        }
        return result;
    }

    /// <summary>
    /// On a data write, the value at offset 8 is split into a wet level and a dry level, written to
    /// slots 24 and 25. awpl's second modulation output targets the same pair. A write returns 0,
    /// whereas awpg to awpi return their store call's result.
    /// </summary>
    internal static unsafe int awpj(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result = 0;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Write paths use these offsets: 8 holds the new value, 12 is a short passed in aumd's
            // block position, and 16 is an int passed where awrl passes fxmem.
            int val = *(int*)((byte*)pfp + 8);
            int wet = xutl_val2wet(val);
            int dry = xutl_val2dry(val);
            aumd(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 24, wet);
            aumd(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 25, dry);
        }
        else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
        }
        else
        {
            result = auiy(msg, pfp);
        }
        return result;
    }

    internal static unsafe int awpk(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// The second call targets both 24 and 25, the wet and dry slots awpj writes. Its trailing
    /// arguments are 0 and 1, where the first call has 0 and 0.
    /// </summary>
    internal static unsafe void awpl(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 19, 20, 21, 1, 128, 0, 0);
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 18, 22, 23, 24, 25, 0, 1);
        }
    }

    internal static unsafe void awpm(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 19, 1, on);
    }

    /// <summary>
    /// Sensitivity uses slots 14 and 15 together, attack uses 13 and output level uses 16. Every
    /// compressor group below repeats these four slot numbers.
    /// </summary>
    internal static unsafe int awpn(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Sensivity(msg, pfp, 14, 15);
    }

    internal static unsafe int awpo(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Attack(msg, pfp, 13);
    }

    internal static unsafe int awpp(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_OutputLevel(msg, pfp, 16);
    }

    /// <summary>
    /// Parameters 3, 4 and 5 together feed xgp_wah_freqs. awpq, awpr and awps each take their own
    /// new value from offset 8 and read the other two with gp_getparamvalue. The call therefore
    /// gets all three in the order 3, 4, 5, followed by slots 20, 23, 22 and 24. That order has to
    /// stay the same in all three methods.
    /// </summary>
    internal static unsafe int awpq(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int ctrlval = *(int*)((byte*)pfp + 8);
            // The parameter id passed to gp_getparamvalue is the short at offset 0 of pfp.
            int num = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
            int num2 = gp_getparamvalue(*(short*)pfp, 5, 0, 0);
            xgp_wah_freqs(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), ctrlval, num, num2, 20, 23, 22, 24);
        }
        // auiy runs for every message, including after a data write, so its result is what the
        // caller receives.
        return auiy(msg, pfp);
    }

    internal static unsafe int awpr(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int ctrlval = *(int*)((byte*)pfp + 8);
            int num = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
            int num2 = gp_getparamvalue(*(short*)pfp, 5, 0, 0);
            // Here the new value sits in the second position because this method handles parameter
            // 4.
            xgp_wah_freqs(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), num, ctrlval, num2, 20, 23, 22, 24);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Handles parameter 5. Besides refreshing the frequencies, it also drives xgp_wah_response
    /// with the new value, the constant 100 and slots 25 and 19.
    /// </summary>
    internal static unsafe int awps(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int num = *(int*)((byte*)pfp + 8);
            int num2 = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
            int num3 = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
            xgp_wah_freqs(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), num2, num3, num, 20, 23, 22, 24);
            xgp_wah_response(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), num, 100, 25, 19);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int awpt(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 26);
    }

    internal static unsafe int awpu(EParamFuncMessage msg, UPFParam* pfp)
    {
        return WahCommon_Resonance(msg, pfp, 27);
    }

    internal static unsafe int awpv(EParamFuncMessage msg, UPFParam* pfp)
    {
        return WahCommon_LowPassFilterSwitch(msg, pfp, 28);
    }

    internal static unsafe int awpx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 2, 3);
    }

    internal static unsafe int awpy(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    internal static unsafe int awpz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_EQTrim(msg, pfp, 4);
    }

    /// <summary>
    /// The incoming value is doubled by a left shift before the low-shelf coefficients are written
    /// for slot 5; 6 becomes 12 and -3 becomes -6. awqb does the same for the high shelf at slot 8.
    /// Both use the two-band shelf type. Slots 5 and 8, with the trim slot 4 in awpz, are the
    /// numbers awqi to awqk pass to the compressor EQ routines.
    /// </summary>
    internal static unsafe int awqa(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int val = *(int*)((byte*)pfp + 8);
            ShelvingEQCommon_writeLEQCoef(pfp, eShelvingLEQType.eShelvingLEQType_TwoBand, val << 1, 5);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int awqb(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int val = *(int*)((byte*)pfp + 8);
            ShelvingEQCommon_writeHEQCoef(pfp, eShelvingHEQType.eShelvingHEQType_TwoBand, val << 1, 8);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Wah wet level on slot 29, the target of awqd's second modulation output.
    /// </summary>
    internal static unsafe int awqc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return WahCommon_WahWet(msg, pfp, 29);
    }

    /// <summary>
    /// Same structure as awmt with other ids. The wah sweep runs when parameter 5 equals 1 and
    /// modsrc matches parameter 6. It passes parameters 3 and 4, the first two inputs awpq to awps
    /// give xgp_wah_freqs, together with slot 21. The generic outputs map ids 11 to 13 to slot 1
    /// and ids 17 to 19 to slot 29.
    /// </summary>
    internal static unsafe void awqd(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if (gp_getparamvalue(pid, 5, 0, 0) == 1 && (int)modsrc == gp_getparamvalue(pid, 6, 0, 0))
            {
                int num = gp_getparamvalue(pid, 3, 0, 0);
                int num2 = gp_getparamvalue(pid, 4, 0, 0);
                xgp_wah_dmod(fxmem, block, val, num, num2, 21);
            }
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 11, 12, 13, 1, 128, 0, 0);
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 17, 18, 19, 29, 128, 0, 0);
        }
    }

    /// <summary>
    /// Switches with id 11, the first id of awqd's first triple.
    /// </summary>
    internal static unsafe void awqe(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 11, 1, on);
    }

    internal static unsafe int awqf(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Sensivity(msg, pfp, 14, 15);
    }

    internal static unsafe int awqg(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Attack(msg, pfp, 13);
    }

    internal static unsafe int awqh(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_OutputLevel(msg, pfp, 16);
    }

    internal static unsafe int awqi(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_EQTrim(msg, pfp, 4);
    }

    internal static unsafe int awqj(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_PreLEQGain(msg, pfp, 5);
    }

    internal static unsafe int awqk(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_PreHEQGain(msg, pfp, 8);
    }

    /// <summary>
    /// Amp type takes two slots, 17 and 18.
    /// </summary>
    internal static unsafe int awqm(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_amp_type(msg, pfp, 17, 18);
    }

    internal static unsafe int awqo(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 2, 3);
    }

    internal static unsafe int awqp(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// Has only one modulation output, mapping ids 5 to 7 to slot 1; awqr switches with the same id
    /// 5.
    /// </summary>
    internal static unsafe void awqq(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 5, 6, 7, 1, 128, 0, 0);
        }
    }

    internal static unsafe void awqr(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 5, 1, on);
    }

    internal static unsafe int awqs(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Sensivity(msg, pfp, 14, 15);
    }

    internal static unsafe int awqt(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Attack(msg, pfp, 13);
    }

    internal static unsafe int awqu(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_OutputLevel(msg, pfp, 16);
    }

    /// <summary>
    /// Drive mode takes three consecutive slots (24 to 26), drive uses 23 and output level uses 17.
    /// </summary>
    internal static unsafe int awqw(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_DriveMode(msg, pfp, 24, 25, 26);
    }

    internal static unsafe int awqx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_Drive(msg, pfp, 23);
    }

    internal static unsafe int awqy(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_OutputLevel(msg, pfp, 17);
    }

    /// <summary>
    /// Low cutoff and low gain share slot 27 and differ only in the last argument, 7 and 6.
    /// </summary>
    internal static unsafe int awqz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_LowCutoff(msg, pfp, 27, 7);
    }

    internal static unsafe int awra(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_LowGain(msg, pfp, 27, 6);
    }

    /// <summary>
    /// The two mid bands follow the EQ convention. Each handler passes its band's two sibling ids,
    /// taken from 8 to 10 for the low band and 11 to 13 for the mid band, plus a band slot of 30 or
    /// 35.
    /// </summary>
    internal static unsafe int awrb(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_MidFc(msg, pfp, ODBandType.eOverdriveBandType_Low, 9, 10, 30);
    }

    internal static unsafe int awrc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_MidQ(msg, pfp, ODBandType.eOverdriveBandType_Low, 8, 10, 30);
    }

    internal static unsafe int awrd(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_MidGain(msg, pfp, ODBandType.eOverdriveBandType_Low, 8, 9, 30);
    }

    internal static unsafe int awre(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_MidFc(msg, pfp, ODBandType.eOverdriveBandType_Mid, 12, 13, 35);
    }

    internal static unsafe int awrf(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_MidQ(msg, pfp, ODBandType.eOverdriveBandType_Mid, 11, 13, 35);
    }

    internal static unsafe int awrg(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_MidGain(msg, pfp, ODBandType.eOverdriveBandType_Mid, 11, 12, 35);
    }

    internal static unsafe int awri(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 2, 3);
    }

    /// <summary>
    /// Stores into slot 18, which is also the target of awrl's second modulation output.
    /// </summary>
    internal static unsafe int awrj(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 18);
    }

    internal static unsafe int awrk(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// Acts only when on is nonzero. If modsrc equals the source stored in parameter 18, a 0 to 50
    /// amount is computed from parameters 5 and 19 and val, scaled and written straight to slot 17.
    /// Two generic modulation outputs then follow.
    /// </summary>
    internal static unsafe void awrl(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if ((int)modsrc == gp_getparamvalue(pid, 18, 0, 0))
            {
                int num = gp_getparamvalue(pid, 5, 0, 0);
                // The amount is parameter 19 scaled by val/127, added to parameter 5. Multiplying
                // before dividing keeps integer precision: 20*127/127 + 40 gives 60. Division
                // truncates toward zero, so 30*64/127 gives 15 and -30*64/127 gives -15.
                int num2 = gp_getparamvalue(pid, 19, 0, 0) * val / 127 + num;
                // Clamps the amount to 0..50: 60 becomes 50 and -5 becomes 0.
                if (num2 > 50)
                {
                    num2 = 50;
                }
                else
                {
                    int num3;
                    if (num2 >= 0)
                    {
                        num3 = num2;
                    }
                    else
                    {
                        num3 = 0;
                    }
                    num2 = num3;
                }
                // Maps 0..100 onto 0..int.MaxValue, so the clamp caps the written value near half
                // of full scale. 50 gives 1073741823.5, and the cast truncates it to 1073741823.
                int val2 = (int)(((double)num2 * 2.147483647E+09) / 100.0);
                aumd(fxmem, block, 17, val2);
            }
            // These two outputs run for every source, after any direct write to slot 17.
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 15, 16, 17, 1, 128, 0, 0);
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 20, 21, 22, 18, 128, 0, 0);
        }
    }

    /// <summary>
    /// Switches with id 15, the first id of awrl's first triple.
    /// </summary>
    internal static unsafe void awrm(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 15, 1, on);
    }

    internal static unsafe int awrn(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Sensivity(msg, pfp, 14, 15);
    }

    internal static unsafe int awro(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Attack(msg, pfp, 13);
    }

    internal static unsafe int awrp(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_OutputLevel(msg, pfp, 16);
    }

    /// <summary>
    /// Fourth EQ layout: trim slot 17, band parameter ids shifted to 4 through 15 in triples, and
    /// band slots 18, 23, 28 and 33.
    /// </summary>
    internal static unsafe int awrq(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Trim(msg, pfp, 17);
    }

    internal static unsafe int awrr(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LEQ, 5, 6, 18, 1);
    }

    internal static unsafe int awrs(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LEQ, 4, 6, 18, 1);
    }

    internal static unsafe int awrt(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LEQ, 4, 5, 18, 1);
    }

    internal static unsafe int awru(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_LMQ, 8, 9, 23, 2);
    }

    internal static unsafe int awrv(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_LMQ, 7, 9, 23, 2);
    }

    internal static unsafe int awrw(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_LMQ, 7, 8, 23, 2);
    }

    internal static unsafe int awrx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HMQ, 11, 12, 28, 3);
    }

    internal static unsafe int awry(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HMQ, 10, 12, 28, 3);
    }

    internal static unsafe int awrz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HMQ, 10, 11, 28, 3);
    }

    internal static unsafe int awsa(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Fc(msg, pfp, EFcType.eFcType_HEQ, 14, 15, 33, 4);
    }

    internal static unsafe int awsb(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Q(msg, pfp, EFcType.eFcType_HEQ, 13, 15, 33, 4);
    }

    internal static unsafe int awsc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return P4EQCommon_Gain(msg, pfp, EFcType.eFcType_HEQ, 13, 14, 33, 4);
    }

    internal static unsafe int awse(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 2, 3);
    }

    internal static unsafe int awsf(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// Single modulation output mapping ids 17 to 19 to slot 1; awsh switches with id 17.
    /// </summary>
    internal static unsafe void awsg(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 17, 18, 19, 1, 128, 0, 0);
        }
    }

    internal static unsafe void awsh(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 17, 1, on);
    }

    internal static unsafe int awsi(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Sensivity(msg, pfp, 14, 15);
    }

    internal static unsafe int awsj(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_Attack(msg, pfp, 13);
    }

    internal static unsafe int awsk(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_OutputLevel(msg, pfp, 16);
    }

    /// <summary>
    /// EQ trim and the pre-shelf gains use slots 4, 5 and 8, as in awqi to awqk.
    /// </summary>
    internal static unsafe int awsl(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_EQTrim(msg, pfp, 4);
    }

    internal static unsafe int awsm(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_PreLEQGain(msg, pfp, 5);
    }

    internal static unsafe int awsn(EParamFuncMessage msg, UPFParam* pfp)
    {
        return CompressorCommon_PreHEQGain(msg, pfp, 8);
    }

    /// <summary>
    /// Delay on slot 21, with the waveform pair 18 and 19 in awsp.
    /// </summary>
    internal static unsafe int awso(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_dly(msg, pfp, 21);
    }

    internal static unsafe int awsp(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 18, 19);
    }
}
