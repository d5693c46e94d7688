internal partial class Module1
{
    /// <summary>
    /// On a data write, recomputes one EQ band from the incoming gain, the stored parameter at
    /// index 16 and the stored parameter at index 17. Every other message goes to auiy, and its
    /// result is returned. Like the other parameter functions below, it reads UPFParam by raw
    /// offsets. The short at 0 is the first argument to gp_getparamvalue, the int at 8 is the value
    /// being written, the short at 12 is the block, and the int at 16 is reinterpreted as the
    /// CEffectMemory pointer.
    /// </summary>
    internal static unsafe int xgp_od_P_gn4(EParamFuncMessage msg, UPFParam* pfp)
    {
        int num = 0;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // When the int at offset 28 is nonzero, the coefficient write is skipped and the
            // method still returns 0.
            if (*(int*)((long)pfp + 28L) == 0)
            {
                int value = *(int*)((long)pfp + 8L);
                int ant_sel = gp_getparamvalue(*(short*)pfp, 16, 0, 0);
                int num2 = gp_getparamvalue(*(short*)pfp, 17, 0, 0);
                // Maps the index-17 value in two pieces: below 25 it adds 5, and from 25 up it
                // doubles and subtracts 20. So 24 gives 29, 25 gives 30 and 50 gives 80.
                int num3 = (num2 >= 25) ? (num2 * 2 - 20) : (num2 + 5);
                // The incoming gain is doubled with a left shift before being passed along with
                // address 29 and the fixed arguments 7, 3 and 0.
                xutl_tpeqwrite_24_shift((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), 29, ant_sel, (EFcType)7, num3, value << 1, 3, 0);
            }
        }
        else
        {
            num = auiy(msg, pfp);
        }
        return num;
    }

    /// <summary>
    /// Writes the level to address 17 and returns 0 on a data write; other messages return auiy's
    /// result.
    /// </summary>
    internal static unsafe int xgp_od_P_level(EParamFuncMessage msg, UPFParam* pfp)
    {
        int result;
        int num = 0;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            CEffectMemory* fxmem = (CEffectMemory*)(*(int*)((long)pfp + 16L));
            short block = *(short*)((long)pfp + 12L);
            // Scales 0..50 onto 0..8388607 in 32-bit arithmetic, so 50 gives 8388607 and 25 gives
            // 4194303. The product stays within int range only for values up to 256.
            int num2 = (*(int*)((long)pfp + 8L) * 8388607 / 50);
            aumd(fxmem, block, 17, num2);
            result = 0;
        }
        else
        {
            num = auiy(msg, pfp);
            result = num;
        }
        return result;
    }

    /// <summary>
    /// Delegates entirely to xutl_wavepf with the fixed addresses 16 and 15, so the message
    /// handling and the return value come from that helper.
    /// </summary>
    internal static unsafe int xgp_od_P_wave(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 16, 15);
    }

    internal static unsafe int xgp_od_P_wetdry(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 20);
    }

    /// <summary>
    /// Delegates to xutl_onoff_ln1 with addresses 21 and 20; 20 is also the address xgp_od_P_wetdry
    /// passes to xutl_wetdry_ln1.
    /// </summary>
    internal static unsafe void xgp_od_onoff(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1(fxmem, block, pid, 21, 20, on);
    }

    /// <summary>
    /// Applies dynamic modulation to a level only when modsrc equals the source stored at sid_src;
    /// otherwise nothing is written.
    /// </summary>
    internal static unsafe void xgp_od_level_dmod(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val, short sid_param, short sid_src, short sid_amt, short add_OD_Level)
    {
        if ((int)modsrc == gp_getparamvalue(pid, sid_src, 0, 0))
        {
            // Computed in long as the stored amount times val over 127. Amount 20 adds 20 at val
            // 127 and 10 at val 64.
            long num = (long)gp_getparamvalue(pid, sid_amt, 0, 0) * (long)val / 127L;
            long num2 = (long)gp_getparamvalue(pid, sid_param, 0, 0) + num;
            // Clamps the sum to 0..50, so a base of 40 plus 20 is written as 50.
            num2 = ((num2 <= 50L) ? ((num2 >= 0L) ? num2 : 0L) : 50L);
            // Divides by 100 rather than 50, so the maximum of 50 lands at 1073741823, about half
            // of int.MaxValue.
            aumd(fxmem, block, add_OD_Level, (int)(num2 * 2147483647L / 100L));
        }
    }

    /// <summary>
    /// Low-cut frequency handler whose address and paired gain index come from the caller.
    /// OverdriveCommon_LowGain reads this frequency from its own sidFc, so a change to either
    /// parameter rewrites the same filter using the current partner value.
    /// </summary>
    internal static unsafe int OverdriveCommon_LowCutoff(EParamFuncMessage msg, UPFParam* pfp, short baseAddr, short sidGain)
    {
        int num = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int ant_sel = gp_getparamvalue(*(short*)pfp, sidGain, 0, 0);
                    // The incoming value is the frequency; the stored gain is doubled by the shift
                    // before the write.
                    xutl_1leqwrite_shift((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), baseAddr, *(int*)((long)pfp + 8L), ant_sel << 1, 1);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // For this message the int at offset 12 is treated as a pointer to the display
                    // text, not as a block number.
                    int num2 = zu_fsto1000i((sbyte*)(*(int*)((long)pfp + 12L)));
                    // The unsigned comparison folds both bounds into one test that holds exactly
                    // for 20..9999; for example, 1020 maps to 50.
                    if ((uint)(num2 - 20) <= 9979u)
                    {
                        num = (num2 - 20) / 20;
                    }
                    else
                    {
                        // All other parsed values use the 20000 step, including those below 20 and
                        // those from 10000 up. So 40000 maps to 1 and 0 maps to -1.
                        num = (num2 - 20000) / 20000;
                    }
                    break;
                }
            default:
                num = auiy(msg, pfp);
                break;
        }
        return num;
    }

    internal static unsafe int OverdriveCommon_LowGain(EParamFuncMessage msg, UPFParam* pfp, short baseAddr, short sidFc)
    {
        int result;
        int num = 0;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Same offset-28 check as xgp_od_P_gn4: when it is nonzero nothing is written, but the
            // data write still returns 0.
            if (*(int*)((long)pfp + 28L) == 0)
            {
                int value = *(int*)((long)pfp + 8L);
                int ant_sel = gp_getparamvalue(*(short*)pfp, sidFc, 0, 0);
                // Here the stored frequency is the fourth argument and the doubled incoming gain
                // is the fifth, the reverse of where each comes from in OverdriveCommon_LowCutoff.
                xutl_1leqwrite_shift((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), baseAddr, ant_sel, value << 1, 1);
            }
            result = 0;
        }
        else
        {
            num = auiy(msg, pfp);
            result = num;
        }
        return result;
    }

    /// <summary>
    /// Chooses between two settings by whether the incoming value is zero and writes three
    /// addresses in one data write. num stays 0 on a write, so the method returns 0 then and auiy's
    /// result otherwise.
    /// </summary>
    internal static unsafe int OverdriveCommon_DriveMode(EParamFuncMessage msg, UPFParam* pfp, short sw_od, short sw_hg, short trim_nl)
    {
        int result;
        int num = 0;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            uint val2;
            uint val;
            uint val3;
            // Zero sets sw_od to full scale and sw_hg to 0, while nonzero swaps them. The value
            // written to trim_nl also differs between the cases, so all three writes belong
            // together.
            if (*(int*)((long)pfp + 8L) == 0)
            {
                val2 = 2147483647u;
                val = 0u;
                val3 = 483131392u;
            }
            else
            {
                val2 = 0u;
                val = 2147483647u;
                val3 = 773062656u;
            }
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), sw_od, (int)val2);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), sw_hg, (int)val);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), trim_nl, (int)val3);
        }
        else
        {
            num = auiy(msg, pfp);
        }
        result = num;
        return result;
    }

    /// <summary>
    /// Differs from OverdriveCommon_Drive only in passing full scale 8388607 with divisor 120 to
    /// LinearUpParameter instead of int.MaxValue with 100.
    /// </summary>
    internal static unsafe int OverdriveCommon_Drive_Q8_23(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        return LinearUpParameter(msg, pfp, addr, 8388607u, 120);
    }

    internal static unsafe int OverdriveCommon_Drive(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        return LinearUpParameter(msg, pfp, addr, 2147483647u, 100);
    }

    /// <summary>
    /// Passes the same arguments as OverdriveCommon_Drive; only the caller's address differs.
    /// </summary>
    internal static unsafe int OverdriveCommon_OutputLevel(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        return LinearUpParameter(msg, pfp, addr, 2147483647u, 100);
    }

    /// <summary>
    /// Piecewise mapping whose segments join. Values below 1 give 5, and 1 and 2 give 6 and 8. From
    /// 3 to 8 it rises in steps of 5, from 10 to 35. From 9 the step is 10, so 9 gives 40 and 10
    /// gives 50.
    /// </summary>
    internal static int xgp_od_val2frq(int val)
    {
        int result;
        if (val < 1)
        {
            result = 5;
        }
        else if (val < 3)
        {
            result = val * 2 + 4;
        }
        else if (val < 9)
        {
            result = val * 5 - 5;
        }
        else
        {
            result = (val - 5) * 10;
        }
        return result;
    }

    /// <summary>
    /// Converts display text to a band index through zu_fsto1000i. Parsed values outside every
    /// range, such as 0..299 or anything above 99999000, give 0.
    /// </summary>
    internal static unsafe int strtol_Band3Fc(sbyte* s)
    {
        int num = zu_fsto1000i(s);
        int result;
        if (300 <= num && num < 3000)
        {
            // 300 gives 1 and 2999 gives 27. From 3000 the step doubles, so 3000 gives 28 and
            // 19999 gives 112.
            result = (num - 200) / 100;
        }
        else if (3000 <= num && num <= 19999)
        {
            result = (num + 2600) / 200;
        }
        else if (20000 <= num && num < 3000000)
        {
            // These two branches repeat the first two with thresholds and offsets multiplied by
            // 1000, so 300000 gives 1 and 3000000 gives 28.
            result = (num - 200000) / 100000;
        }
        else if (3000000 <= num && num <= 99999000)
        {
            result = (num + 2600000) / 200000;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same scheme as strtol_Band3Fc with three segments: steps of 100 from 500, 200 from 1000 and
    /// 500 from 5000. So 500 gives 0, 1000 gives 5, 5000 gives 25 and 99999 gives 214.
    /// </summary>
    internal static unsafe int strtol_Band4Fc(sbyte* s)
    {
        int num = zu_fsto1000i(s);
        int result;
        if (500 <= num && num < 1000)
        {
            result = (num - 500) / 100;
        }
        else if (1000 <= num && num < 5000)
        {
            result = num / 200;
        }
        else if (5000 <= num && num <= 99999)
        {
            result = (num + 7500) / 500;
        }
        else if (100000 <= num && num < 1000000)
        {
            // The last three branches repeat the first three scaled by 1000: 500000 gives 0,
            // 1000000 gives 5 and 5000000 gives 25.
            result = (num - 500000) / 100000;
        }
        else if (1000000 <= num && num < 5000000)
        {
            result = num / 200000;
        }
        else if (5000000 <= num && num <= 99999000)
        {
            result = (num + 7500000) / 500000;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The cabinet type is read from the parameter one index below this one (offset 2 minus 1).
    /// auiy is called for every message, including after a data write, and its result is returned.
    /// </summary>
    internal static unsafe int xgp_cabinet_airpf(EParamFuncMessage msg, UPFParam* pfp, short addrLTap1, short addrLTap2, short addrRTap1, short addrRTap2, short addrTapMix1, short addrTapMix2)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            eCabinetType cabtype = (eCabinetType)gp_getparamvalue(*(short*)pfp, (short)(*(short*)((long)pfp + 2L) - 1), 0, 0);
            ayhd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), *(int*)((long)pfp + 8L), cabtype, addrLTap1, addrLTap2, addrRTap1, addrRTap2, addrTapMix1, addrTapMix2);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Stores the value at the caller's address through xutl_store; xgp_bamp1_presencepf does the
    /// same for presence.
    /// </summary>
    internal static unsafe int xgp_bamp1_volumepf(EParamFuncMessage msg, UPFParam* pfp, short add_volume0)
    {
        return xutl_store(msg, pfp, add_volume0);
    }

    /// <summary>
    /// The coefficients depend on the amp type read from type_sid at the moment of the write, not
    /// on a type passed in.
    /// </summary>
    internal static unsafe int xgp_bamp1_basspf(EParamFuncMessage msg, UPFParam* pfp, short add_bassCoef, short add_bassB0, short type_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int bass = *(int*)((long)pfp + 8L);
            eBassAmp1Type ampSimType = (eBassAmp1Type)gp_getparamvalue(*(short*)pfp, type_sid, 0, 0);
            ayho((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), ampSimType, bass, add_bassCoef, add_bassB0);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int xgp_bamp1_middlepf(EParamFuncMessage msg, UPFParam* pfp, short add_midCoef, short add_midB0, short type_sid, short midrange_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int mid = *(int*)((long)pfp + 8L);
            eBassAmp1Type ampSimType = (eBassAmp1Type)gp_getparamvalue(*(short*)pfp, type_sid, 0, 0);
            int middleType = gp_getparamvalue(*(short*)pfp, midrange_sid, 0, 0);
            // Middle and midrange both feed ayhp; this handler supplies the new middle together
            // with the stored midrange index.
            ayhp((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), ampSimType, mid, middleType, add_midCoef, add_midB0);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int xgp_bamp1_midrangepf(EParamFuncMessage msg, UPFParam* pfp, short add_midCoef, short add_midB0, short add_postEQTrim, short add_PEQ1, short add_PEQ2, short type_sid, short middle_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int midrange = *(int*)((long)pfp + 8L);
            eBassAmp1Type ampSimType = (eBassAmp1Type)gp_getparamvalue(*(short*)pfp, type_sid, 0, 0);
            int middle = gp_getparamvalue(*(short*)pfp, middle_sid, 0, 0);
            // Rebuilds the same ayhp coefficients as xgp_bamp1_middlepf, this time from the new
            // midrange and the stored middle. It then updates the post-EQ trim and the two PEQ
            // addresses through ayhr.
            ayhp((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), ampSimType, middle, midrange, add_midCoef, add_midB0);
            ayhr((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), ampSimType, midrange, add_postEQTrim, add_PEQ1, add_PEQ2);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int xgp_bamp1_treblepf(EParamFuncMessage msg, UPFParam* pfp, short add_trebleCoef, short add_trebleB0, short type_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int treble = *(int*)((long)pfp + 8L);
            eBassAmp1Type ampSimType = (eBassAmp1Type)gp_getparamvalue(*(short*)pfp, type_sid, 0, 0);
            ayhq((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), ampSimType, treble, add_trebleCoef, add_trebleB0);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int xgp_bamp1_presencepf(EParamFuncMessage msg, UPFParam* pfp, short add_presence)
    {
        return xutl_store(msg, pfp, add_presence);
    }

    /// <summary>
    /// Same scaling that xgp_tubepre_saturationpf writes inline: 100 gives 8388607 and 50 gives
    /// 4194303.
    /// </summary>
    internal static int xgp_tubepre_saturationval(int val)
    {
        return val * 8388607 / 100;
    }

    /// <summary>
    /// Computed in int from left to right. Saturation 100 with bias 200 gives 8388607, and with
    /// bias 100 it gives 4194303.
    /// </summary>
    internal static int xgp_tubepre_biasval(int bias_val, int sat_val)
    {
        return sat_val * 8388607 / 100 * bias_val / 200;
    }

    /// <summary>
    /// The bias value depends on saturation too. So a saturation write also rewrites bias_addr,
    /// using the bias stored at the next index (offset 2 plus 1).
    /// </summary>
    internal static unsafe int xgp_tubepre_saturationpf(EParamFuncMessage msg, UPFParam* pfp, short sat_addr, short bias_addr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int num = gp_getparamvalue(*(short*)pfp, (short)(*(short*)((long)pfp + 2L) + 1), 0, 0);
            CEffectMemory* fxmem = (CEffectMemory*)(*(int*)((long)pfp + 16L));
            short block = *(short*)((long)pfp + 12L);
            int num2 = *(int*)((long)pfp + 8L) * 8388607 / 100;
            aumd(fxmem, block, sat_addr, num2);
            aumd(fxmem, block, bias_addr, *(int*)((long)pfp + 8L) * 8388607 / 100 * num / 200);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Reads saturation from the index below (held in lpfDepth) and writes
    /// saturation*8388607/100*bias/200 to addr. This is the same value xgp_tubepre_saturationpf
    /// writes, so both edit orders end in the same state.
    /// </summary>
    internal static unsafe int xgp_tubepre_biaspf(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int lpfDepth = gp_getparamvalue(*(short*)pfp, (short)(*(short*)((long)pfp + 2L) - 1), 0, 0);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), addr, lpfDepth * 8388607 / 100 * *(int*)((long)pfp + 8L) / 200);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int xgp_tubepre_phasepf(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int val;
            if (*(int*)((long)pfp + 8L) != 0)
            {
                // Nonzero selects -2147483647, the exact negation of int.MaxValue, so the two
                // settings have equal magnitude and opposite sign.
                val = -2147483647;
            }
            else
            {
                val = int.MaxValue;
            }
            uint val2 = (uint)val;
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), addr, (int)val2);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Mic type is the incoming value, and position comes from the next index (offset 2 plus 1).
    /// ayhy updates addrH from the type alone, and ayhz rewrites the other eight addresses from
    /// both type and position.
    /// </summary>
    internal static unsafe int xgp_micpre_typepf(EParamFuncMessage msg, UPFParam* pfp, short addrL1, short addrL2, short addrL3, short addrP1, short addrP2, short addrP3, short addrP4, short addrP5, short addrH)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            eMicType mictype = (eMicType)(*(int*)((long)pfp + 8L));
            eMicPosition micpos = (eMicPosition)gp_getparamvalue(*(short*)pfp, (short)(*(short*)((long)pfp + 2L) + 1), 0, 0);
            ayhy((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), mictype, addrH);
            ayhz((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), mictype, micpos, addrL1, addrL2, addrL3, addrP1, addrP2, addrP3, addrP4, addrP5);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int xgp_micpre_positionpf(EParamFuncMessage msg, UPFParam* pfp, short addrL1, short addrL2, short addrL3, short addrP1, short addrP2, short addrP3, short addrP4, short addrP5)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Mic type is read from the index below, so positions are recalculated against the
            // stored type; addrH is not written here.
            eMicType mictype = (eMicType)gp_getparamvalue(*(short*)pfp, (short)(*(short*)((long)pfp + 2L) - 1), 0, 0);
            ayhz((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), mictype, (eMicPosition)(*(int*)((long)pfp + 8L)), addrL1, addrL2, addrL3, addrP1, addrP2, addrP3, addrP4, addrP5);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Three linear segments that meet: 40 gives 80, 41 gives 90, 52 gives 200, 53 gives 300 and 60
    /// gives 1000.
    /// </summary>
    internal static int xgp_mchs_val2speed(int val)
    {
        int result;
        if (val <= 40)
        {
            result = val << 1;
        }
        else if (val <= 52)
        {
            result = (val - 32) * 10;
        }
        else
        {
            result = (val - 50) * 100;
        }
        return result;
    }

    internal static unsafe int xgp_mchs_P_frq(EParamFuncMessage msg, UPFParam* pfp, short add_SPD)
    {
        int num = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    // Same mapping as xgp_mchs_val2speed written inline; its result goes through
                    // xutl_frq2coe before the write.
                    int val = *(int*)((long)pfp + 8L);
                    int val2;
                    if (val <= 40)
                    {
                        val2 = val << 1;
                    }
                    else if (val <= 52)
                    {
                        val2 = (val - 32) * 10;
                    }
                    else
                    {
                        val2 = (val - 50) * 100;
                    }
                    int speed_p = val2;
                    uint val3 = (uint)xutl_frq2coe(speed_p);
                    aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), add_SPD, (int)val3);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // Inverse of the mapping above, applied to display text: 800 gives 40, 900
                    // gives 41, 2000 gives 52 and 3000 gives 53. The parse result is cast to uint,
                    // so a negative parse falls into the last branch.
                    uint num2 = (uint)zu_fsto1000i((sbyte*)(*(int*)((long)pfp + 12L)));
                    if (num2 == 0u)
                    {
                        num = 0;
                    }
                    else if (num2 <= 800u)
                    {
                        num = (int)(num2 / 20u);
                    }
                    else if (num2 <= 2000u)
                    {
                        num = (int)(num2 / 100u) + 32;
                    }
                    else
                    {
                        num = (int)(num2 / 1000u) + 50;
                    }
                    break;
                }
            default:
                num = auiy(msg, pfp);
                break;
        }
        return num;
    }

    internal static unsafe int xgp_mchs_P_pre(EParamFuncMessage msg, UPFParam* pfp, int addr)
    {
        int num = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int val = *(int*)((long)pfp + 8L);
                    // One is added to the result of xutl_val2dly_l_b before the write, while the
                    // display path uses xutl_dly2val_l_b with no adjustment.
                    aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), addr, xutl_val2dly_l_b(val) + 1);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                num = xutl_dly2val_l_b(zu_fsto1000i((sbyte*)(*(int*)((long)pfp + 12L))));
                break;
            default:
                num = auiy(msg, pfp);
                break;
        }
        return num;
    }

    internal static unsafe int xgp_mchs_P_dpth(EParamFuncMessage msg, UPFParam* pfp, int addr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Rescales 0..30 to 0..100 before calling xutl_val2dpth1, so 30 gives 100 and 15 gives
            // 50.
            uint val = (uint)(*(int*)((long)pfp + 8L) * 100 / 30);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), addr, xutl_val2dpth1((int)val));
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Splits a level of 0..30 between two addresses by pan over -6..6. Left gets (6-pan)/12 and
    /// right (pan+6)/12 of the scaled level, then each is cut to 75 percent. Level 30 at pan 0
    /// writes 3145727 to each side; pan -6 writes 6291455 left and 0 right.
    /// </summary>
    internal static unsafe void xgp_mchs_levelpan_write(CEffectMemory* fxmem, int block, int l, int pan, int laddr, int raddr)
    {
        uint val = (uint)(l * 8388607 / 30);
        aumd(fxmem, block, laddr, (int)((uint)((6 - pan) * (int)val) / 12u * 75u / 100u));
        aumd(fxmem, block, raddr, (int)((uint)((pan + 6) * (int)val) / 12u * 75u / 100u));
    }

    /// <summary>
    /// The new level comes from the message and the pan from pansid. The arithmetic matches
    /// xgp_mchs_levelpan_write, including the division by 12 before the 75/100 scaling.
    /// </summary>
    internal static unsafe int xgp_mchs_levelpfunc(EParamFuncMessage msg, UPFParam* pfp, short pansid, int laddr, int raddr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int pan = gp_getparamvalue(*(short*)pfp, pansid, 0, 0);
            CEffectMemory* fxmem = (CEffectMemory*)(*(int*)((long)pfp + 16L));
            short block = *(short*)((long)pfp + 12L);
            int val = *(int*)((long)pfp + 8L) * 8388607 / 30;
            uint val2 = (uint)val;
            aumd(fxmem, block, laddr, (int)((uint)((6 - pan) * (int)val2) / 12u * 75u / 100u));
            aumd(fxmem, block, raddr, (int)((uint)((pan + 6) * (int)val2) / 12u * 75u / 100u));
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Mirrors xgp_mchs_levelpfunc, taking pan from the message and level from lvlsid, so both
    /// handlers write the same left and right values for the same stored pair.
    /// </summary>
    internal static unsafe int xgp_mchs_panpfunc(EParamFuncMessage msg, UPFParam* pfp, short lvlsid, int laddr, int raddr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int p = *(int*)((long)pfp + 8L);
            int l = gp_getparamvalue(*(short*)pfp, lvlsid, 0, 0);
            CEffectMemory* fxmem = (CEffectMemory*)(*(int*)((long)pfp + 16L));
            short block = *(short*)((long)pfp + 12L);
            int val = l * 8388607 / 30;
            uint val2 = (uint)val;
            aumd(fxmem, block, laddr, (int)((uint)((6 - p) * (int)val2) / 12u * 75u / 100u));
            aumd(fxmem, block, raddr, (int)((uint)((p + 6) * (int)val2) / 12u * 75u / 100u));
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Recomputes pitch only when modsrc matches the source stored at index 2. It works in
    /// hundredths: index 1 is the coarse value with its mod amount at index 3, and index 4 is the
    /// fine value with its mod amount at index 5.
    /// </summary>
    internal static unsafe void PitchShifter_dmod_common(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, int val)
    {
        if ((int)modsrc == gp_getparamvalue(pid, 2, 0, 0))
        {
            // Coarse modulation in hundredths: amount 12 at val 127 adds 1200, and amount 1 at val
            // 64 adds 50.
            int num = gp_getparamvalue(pid, 3, 0, 0) * val * 100 / 127;
            int num2 = gp_getparamvalue(pid, 1, 0, 0) * 100 + num;
            int num3 = num2 / 100;
            // Fine modulation minus the whole units already taken from num2. Adding num2 back on
            // the next line leaves fine plus fine modulation plus num2's leftover hundredths.
            int num4 = gp_getparamvalue(pid, 5, 0, 0) * val / 127 - num3 * 100;
            int num5 = gp_getparamvalue(pid, 4, 0, 0) + num4 + num2;
            // Coarse 2 with amount 1 at val 64 gives num2 250, num3 2 and num5 50, so the result
            // is 2 and 50 hundredths. Coarse 2 with amount 12 at val 127 and fine 30 gives 14 and
            // 30. Division truncates toward zero, so a negative num5 leaves a negative remainder.
            int num6 = num5 / 100;
            int num7 = num5 - num6 * 100;
            int num8 = num6 + num3;
            // Clamps the whole part to -24..24 and zeroes the fine part at either limit, so the
            // total never passes the bound.
            if (num8 <= -24)
            {
                num8 = -24;
                num7 = 0;
            }
            else if (num8 >= 24)
            {
                num8 = 24;
                num7 = 0;
            }
            int p = gp_getparamvalue(pid, 0, 0, 0);
            ayie(fxmem, block, p, num8, num7);
        }
        // These two helpers run for every modsrc, even when the pitch block above was skipped.
        xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 10, 11, 10, 1073741824);
        xutl_dmod_out(fxmem, block, pid, modsrc, val, 12, 13, 14, 1, 2, 0);
    }

    /// <summary>
    /// Index 7 selects which of addresses 4 and 12 receives the feedback amount stored at index 8;
    /// the other address gets 0. An amount of 100 gives 2147483647, and 50 gives 1073741823 after
    /// the double is truncated.
    /// </summary>
    internal static unsafe int PitchShifter_Feedback_Position(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            CEffectMemory* fxmem = (CEffectMemory*)(*(int*)((long)pfp + 16L));
            short block = *(short*)((long)pfp + 12L);
            int val = *(int*)((long)pfp + 8L);
            int num = (int)((double)gp_getparamvalue(*(short*)pfp, 8, 0, 0) * 2147483647.0 / 100.0);
            int val2 = (val != 0) ? 0 : num;
            aumd(fxmem, block, 4, val2);
            int val3 = (val != 0) ? num : 0;
            aumd(fxmem, block, 12, val3);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Makes the same pair of writes as PitchShifter_Feedback_Position, taking the amount from the
    /// message and the selector from index 7. Both handlers therefore leave addresses 4 and 12 in
    /// the same state.
    /// </summary>
    internal static unsafe int PitchShifter_Feedback(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            CEffectMemory* fxmem = (CEffectMemory*)(*(int*)((long)pfp + 16L));
            short block = *(short*)((long)pfp + 12L);
            int num = gp_getparamvalue(*(short*)pfp, 7, 0, 0);
            int num2 = (int)((double)(*(int*)((long)pfp + 8L)) * 2147483647.0 / 100.0);
            int val = (num != 0) ? 0 : num2;
            aumd(fxmem, block, 4, val);
            int val2 = (num != 0) ? num2 : 0;
            aumd(fxmem, block, 12, val2);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Indexes 10 and 11 form a pair. Both handlers pass index 10's value first and index 11's
    /// second, with address 10 and the constant 1073741824. One value comes from the message and
    /// the other from storage.
    /// </summary>
    internal static unsafe int PitchShifter_InputLevel_Source(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int val = *(int*)((long)pfp + 8L);
            int imp_flag = gp_getparamvalue(*(short*)pfp, 11, 0, 0);
            xutl_inputmod_store(pfp, val, imp_flag, 10, 1073741824);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int PitchShifter_InputLevel_Amount(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int imp_flag = gp_getparamvalue(*(short*)pfp, 10, 0, 0);
            xutl_inputmod_store(pfp, imp_flag, *(int*)((long)pfp + 8L), 10, 1073741824);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// ayie always receives the values for indexes 0, 1 and 4, in that order. Each of the three
    /// handlers puts the new value in its own position and reads the other two from storage.
    /// </summary>
    internal static unsafe int PitchShifter_Mode(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int val = *(int*)((long)pfp + 8L);
            int p = gp_getparamvalue(*(short*)pfp, 1, 0, 0);
            int imp_flag = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
            ayie((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), val, p, imp_flag);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int PitchShifter_Pitch(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int p = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
            int val = *(int*)((long)pfp + 8L);
            int imp_flag = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
            ayie((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), p, val, imp_flag);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int PitchShifter_Fine(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int p = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
            int imp_flag = gp_getparamvalue(*(short*)pfp, 1, 0, 0);
            ayie((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), p, imp_flag, *(int*)((long)pfp + 8L));
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Delegates to xutl_wetdry with addresses 1 and 2.
    /// </summary>
    internal static unsafe int PitchShifter_WetDry(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 1, 2);
    }

    /// <summary>
    /// Flips bit number block in the first int of the switch. C# keeps only the low five bits of an
    /// int shift count, so block 32 flips bit 0 and block 31 flips the sign bit.
    /// </summary>
    internal static unsafe void xgp_switch_toggle(CSwitch* a, short block)
    {
        *(int*)a ^= 1 << block;
    }

    /// <summary>
    /// On a write, values below 50 give 0 and others give value*k/100, which is multiplied by 256
    /// before the write; for example, 80 with k 1000 writes 204800. For display text, the parse
    /// result is divided by 10.
    /// </summary>
    internal static unsafe int xgp_peq_P_Rratio(EParamFuncMessage msg, UPFParam* pfp, short adrs, int k)
    {
        int num = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int num2 = *(int*)((long)pfp + 8L);
                    int val;
                    if (num2 >= 50)
                    {
                        val = num2 * k / 100;
                    }
                    else
                    {
                        val = 0;
                    }
                    aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrs, val * 256);
                    break;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                num = zu_fsto1000i((sbyte*)(*(int*)((long)pfp + 12L))) / 10;
                break;
            default:
                num = auiy(msg, pfp);
                break;
        }
        return num;
    }

    /// <summary>
    /// Crossfades two gains that are both at full scale at 50. Below 50, adrsH rises from 0; above
    /// 50, adrsR falls to 0 at 100. Value 25 gives adrsH 1073741823, and 75 gives adrsR 1073741824.
    /// Working in long keeps the products from overflowing.
    /// </summary>
    internal static unsafe int xgp_peq_P_RHbal(EParamFuncMessage msg, UPFParam* pfp, short adrsH, short adrsR)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            long num = *(int*)((long)pfp + 8L);
            long val;
            long val2;
            if (num < 50L)
            {
                val2 = num * 2147483647L / 50L;
                val = 2147483647L;
            }
            else
            {
                val2 = 2147483647L;
                val = (50L - num) * 2147483647L / 50L + 2147483647L;
            }
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrsH, (int)val2);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrsR, (int)val);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Writes the spread to adrs1 as 0..100 percent of int.MaxValue, then four values starting at
    /// adrs2. adrs2 and adrs2+3 get the same rising value, and adrs2+1 and adrs2+2 the same falling
    /// value.
    /// </summary>
    internal static unsafe int xgp_rot_P_spread(EParamFuncMessage msg, UPFParam* pfp, short adrs1, short adrs2)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            long num = *(int*)((long)pfp + 8L);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrs1, (int)(num * 2147483647L / 100L));
            long val3;
            long val2;
            long val;
            long val4;
            if (num < 50L)
            {
                // 721420287 plus 1426063360 equals 2147483647. So value 0 gives 1426063360 for
                // both pairs, 25 gives 1786773503 and 713031680, and 49 gives 2133055241 for the
                // rising value. From 50 up, the pairs are fixed at full scale and 0.
                val3 = num * 721420287L / 50L + 1426063360L;
                val = val3;
                val2 = 1426063360L - num * 1426063360L / 50L;
                val4 = val2;
            }
            else
            {
                val3 = 2147483647L;
                val = 2147483647L;
                val2 = 0L;
                val4 = 0L;
            }
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrs2, (int)val);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrs2 + 1, (int)val2);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrs2 + 2, (int)val4);
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), adrs2 + 3, (int)val3);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Maps val 0..127 onto 16-bit values. Val 0 gives 3720 for adrs1 and 3675 for adrs2, and 127
    /// gives 32767 for both because each offset plus its slope is 32767. Results are clamped to
    /// 0..32767 and moved into the upper 16 bits by the multiply by 65536, so 32767 becomes
    /// 2147418112.
    /// </summary>
    internal static unsafe void xgp_rot_dmod_manualspeed(CEffectMemory* fxmem, short block, int val, short adrs1, short adrs2)
    {
        int num = val * 29092 / 127 + 3675;
        if (num > 32767)
        {
            num = 32767;
        }
        else
        {
            int num2;
            if (num >= 0)
            {
                num2 = num;
            }
            else
            {
                num2 = 0;
            }
            num = num2;
        }
        int num3 = val * 29047 / 127 + 3720;
        if (num3 > 32767)
        {
            num3 = 32767;
        }
        else
        {
            int num4;
            if (num3 >= 0)
            {
                num4 = num3;
            }
            else
            {
                num4 = 0;
            }
            num3 = num4;
        }
        aumd(fxmem, block, adrs1, num3 * 65536);
        aumd(fxmem, block, adrs2, num * 65536);
    }

    internal static unsafe int xgp_rot_P_wetdry(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 11, 12);
    }

    /// <summary>
    /// The 2147483647L literal promotes the product to long, so 50 gives int.MaxValue and 25 gives
    /// 1073741823. The cast back to int stays in range only for values 0..50. The three
    /// StoreHalfScale handlers differ only in the address written.
    /// </summary>
    internal static unsafe int StoreHalfScale_Addr3(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), 3, (int)(*(int*)((long)pfp + 8L) * 2147483647L / 50L));
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int StoreHalfScale_Addr4(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), 4, (int)(*(int*)((long)pfp + 8L) * 2147483647L / 50L));
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int StoreHalfScale_Addr5(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd((CEffectMemory*)(*(int*)((long)pfp + 16L)), *(short*)((long)pfp + 12L), 5, (int)(*(int*)((long)pfp + 8L) * 2147483647L / 50L));
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Fixed-address wrappers: xutl_store at 10, xutl_store2 at 6 and xutl_lowdamp_24 at 7.
    /// </summary>
    internal static unsafe int Store_Addr10(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 10);
    }

    internal static unsafe int Store2_Addr6(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 6);
    }

    internal static unsafe int LowDamp_Addr7(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_lowdamp_24(msg, pfp, 7);
    }

    /// <summary>
    /// Same pairing as the pitch-shifter input handlers, but writing address 9 with int.MaxValue.
    /// The incoming value goes first and the value stored at index 12 second.
    /// </summary>
    internal static unsafe int InputLevel_Source12(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int val = *(int*)((long)pfp + 8L);
            int imp_flag = gp_getparamvalue(*(short*)pfp, 12, 0, 0);
            xutl_inputmod_store(pfp, val, imp_flag, 9, int.MaxValue);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Counterpart of InputLevel_Source12: the value stored at index 11 goes first and the incoming
    /// amount second.
    /// </summary>
    internal static unsafe int InputLevel_Amount11(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int imp_flag = gp_getparamvalue(*(short*)pfp, 11, 0, 0);
            xutl_inputmod_store(pfp, imp_flag, *(int*)((long)pfp + 8L), 9, int.MaxValue);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Like InputLevel_Source12, but the second argument comes from index 18.
    /// </summary>
    internal static unsafe int InputLevel_Source18(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int val = *(int*)((long)pfp + 8L);
            int imp_flag = gp_getparamvalue(*(short*)pfp, 18, 0, 0);
            xutl_inputmod_store(pfp, val, imp_flag, 9, int.MaxValue);
        }
        return auiy(msg, pfp);
    }
}
