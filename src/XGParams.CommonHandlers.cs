internal unsafe partial class Module1 {

    #region REVERB >> 1序2; combine or individual usage of 2 basic params
    /// <summary>
    /// On data write, reads the companion cutoff from slot idxFc of the parameter set and passes
    /// cutoff and this gain (pfp-&gt;v) to ReverbCommon_writePreLEQCoef at addr, so the
    /// coefficients always reflect both values. For PFM_DISPLAY_TO_VALUE it returns the integer
    /// zu_fsto1000i gives for the display string, divided by 500: 6000 becomes 12. All other
    /// messages, and data write after the coefficient write, go to xgp_procsimple.
    /// </summary>
    internal static int ReverbCommon_PreLEQ_Gain(EParamFuncMessage msg, UPFParam* pfp, int idxFc, short addr) {
        switch (msg) {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
                    //gain;fc;[algo]
                    var Fc = gp_getparamvalue(pfp->r, (short)idxFc, 0, 0);
                    ReverbCommon_writePreLEQCoef(pfp, Fc, pfp->v, addr);
                    return xgp_procsimple(msg, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: return (zu_fsto1000i(pfp->s) / 500);
            default: return xgp_procsimple(msg, pfp);
        }
    }
    /// <summary>
    /// Mirror of the gain handler: reads the gain from slot idxGain and passes this value as the
    /// cutoff, keeping the (fc, gain) argument order, so editing either member of the pair rewrites
    /// the same coefficient block.
    /// </summary>
    internal static int ReverbCommon_PreLEQ_Fc(EParamFuncMessage msg, UPFParam* pfp, int idxGain, short addr) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            //gain;fc;[algo]
            var Gain = gp_getparamvalue(pfp->r, (short)idxGain, 0, 0);
            ReverbCommon_writePreLEQCoef(pfp, pfp->v, Gain, addr);
        }
        return xgp_procsimple(msg, pfp);
    }
    /// <summary>
    /// Same pairing as the low-shelf gain handler, but on data write it returns 0 right after
    /// ReverbCommon_writePreHEQCoef and does not pass the message on to xgp_procsimple. Display
    /// conversion also divides by 500.
    /// </summary>
    internal static int ReverbCommon_PreHEQ_Gain(EParamFuncMessage msg, UPFParam* pfp, int idxFc, short addr) {
        switch (msg) {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
                    //gain;fc;[algo]
                    var Fc = gp_getparamvalue(pfp->r, (short)idxFc, 0, 0);
                    ReverbCommon_writePreHEQCoef(pfp, Fc, pfp->v, addr);
                    return 0;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: return (zu_fsto1000i(pfp->s) / 500);
            default: return xgp_procsimple(msg, pfp);
        }
    }
    /// <summary>
    /// On data write it returns 0 after writing coefficients, skipping xgp_procsimple; other
    /// messages go there.
    /// </summary>
    internal static int ReverbCommon_PreHEQ_Fc(EParamFuncMessage msg, UPFParam* pfp, int idxGain, short addr) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            //gain;fc;[algo]
            var Gain = gp_getparamvalue(pfp->r, (short)idxGain, 0, 0);
            ReverbCommon_writePreHEQCoef(pfp, pfp->v, Gain, addr);
            return 0;
        }
        return xgp_procsimple(msg, pfp);
    }
    #endregion
    #region REVERB >> 2序7; subset params of generic stuff (to avoid named subset duplication)
    /// <summary>
    /// Each wrapper binds a generic reverb handler to fixed slot numbers and DSP addresses, so one
    /// implementation serves every reverb algorithm that uses this layout.
    /// </summary>
    internal static int xgp_procrevcom_pdly(EParamFuncMessage msg, UPFParam* pfp) => ReverbCommon_pdly(msg, pfp, 36);
    internal static int xgp_procrevcom_pdthru(EParamFuncMessage msg, UPFParam* pfp) => ReverbCommon_pdthru(msg, pfp, 37);
    internal static int xgp_procrevcom_dly(EParamFuncMessage msg, UPFParam* pfp) => xutl_store_24(msg, pfp, 54);
    internal static int xgp_procrevcom_highdamp(EParamFuncMessage msg, UPFParam* pfp) => ReverbCommon_trim(msg, pfp, 24);
    /// <summary>
    /// The low pair cross-reads slots 7 and 12 and both write at address 30; the high pair
    /// cross-reads slots 8 and 13 and both write at address 33.
    /// </summary>
    internal static int xgp_procrevcom_preleqg(EParamFuncMessage msg, UPFParam* pfp) => ReverbCommon_PreLEQ_Gain(msg, pfp, 12, 30);
    internal static int xgp_procrevcom_preleqfc(EParamFuncMessage msg, UPFParam* pfp) => ReverbCommon_PreLEQ_Fc(msg, pfp, 7, 30);
    internal static int xgp_procrevcom_preheqg(EParamFuncMessage msg, UPFParam* pfp) => ReverbCommon_PreHEQ_Gain(msg, pfp, 13, 33);
    internal static int xgp_procrevcom_preheqfc(EParamFuncMessage msg, UPFParam* pfp) => ReverbCommon_PreHEQ_Fc(msg, pfp, 8, 33);
    internal static int xgp_procrevcom_wet(EParamFuncMessage msg, UPFParam* pfp) => xutl_wetdry(msg, pfp, 22, 21);
    #endregion
    #region REVERB >> 3序3; limited use
    internal static int xgp_procrevcom_eqpflow(EParamFuncMessage msg, UPFParam* pfp)
            => xutl_leqpf_byFc_shift(msg, pfp, 0, 9, 1);
    /// <summary>
    /// A trim value of 0 passes 1 as the fc argument of xutl_calcandwriteleq_byFc_shift, and any
    /// nonzero value passes 0; the other arguments are fixed.
    /// </summary>
    internal static int xgp_procrevcom_eqlowg_trim(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            int fc = pfp->v == 0 ? 1 : 0;
            xutl_calcandwriteleq_byFc_shift(pfp, 0, 4, fc, 1, 0);
        }
        return xgp_procsimple(msg, pfp);
    }
    internal static int xgp_procrevcom_eqpfhig(EParamFuncMessage msg, UPFParam* pfp)
        => xutl_heqpf_byFc_shift(msg, pfp, 3, 3, 10);
    /// <summary>
    /// Same selection as the low trim: 0 gives fc argument 1 and nonzero gives 0, with fixed
    /// arguments 3, 3, 5 and 0.
    /// </summary>
    internal static int xgp_procrevcom_eqhigh_trim(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            int fc = pfp->v == 0 ? 1 : 0;
            xutl_calcandwriteheq_byFc_shift(pfp, 3, 3, 5, fc, 0);
        }
        return xgp_procsimple(msg, pfp);
    }
    #endregion



    /// <summary>
    /// Hands the value to LinearUpParameter with int.MaxValue and 100 as its last two arguments;
    /// ExciterCommon_EQTrim and ChorusFlangerPhaserCommon_EQTrim make the identical call.
    /// </summary>
    internal static int ExciterCommon_Blend(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        return LinearUpParameter(msg, pfp, addr, int.MaxValue, 100);
    }
    internal static int ExciterCommon_EmphasisFrequency(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var d = pfp->v;
            // Values 0 to 9 map linearly from 256 upward in steps of 25.6, truncated: 0 gives 256,
            // 5 gives 384, 9 gives 486. Any value of 10 or more writes -256 instead.
            int x; if (d < 10) { x = d * 256 / 10 + 256; } else { x = -256; }
            xgp_add32(pfp->vr, pfp->vc, addr, x);
        }
        return xgp_procsimple(msg, pfp);
    }
    internal static int ExciterCommon_EQTrim(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        return LinearUpParameter(msg, pfp, addr, int.MaxValue, 100);
    }
    internal static int ExciterCommon_PreLowEQ(EParamFuncMessage msg, UPFParam* pfp, short baseAddr) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            // The value is doubled by the left shift before it reaches the shelving-EQ writer; the
            // high-shelf and chorus variants below shift the same way.
            ShelvingEQCommon_writeLEQCoef(pfp, eShelvingLEQType.EXCITER_PRE_LOW, pfp->v << 1, baseAddr);
        }
        return xgp_procsimple(msg, pfp);
    }
    internal static int ExciterCommon_PreHighEQ(EParamFuncMessage msg, UPFParam* pfp, short baseAddr) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            ShelvingEQCommon_writeHEQCoef(pfp, eShelvingHEQType.EXCITER_PRE_HIGH, pfp->v << 1, baseAddr);
        }
        return xgp_procsimple(msg, pfp);
    }
    /// <summary>
    /// Converts a three-band delay index to a sample count and back. Data write returns 0 and
    /// display conversion returns the index; only other messages reach xgp_procsimple.
    /// </summary>
    internal static int ChorusFlangerPhaserCommon_dly(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        int ret = 0;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            int d = pfp->v;
            int dly;
            // Band 0 to 49: d*48/10+1, so 0 gives 1 and 49 gives 236. Band 50 to 74: integer
            // division by 5 makes steps of 48 every five indices, so 50 to 54 give 241 and 74
            // gives 433. Band 75 and up: d*48-3119, so 75 gives 481.
            if (d < 50) {
                dly = d * 48 / 10 + 1;
            } else if (d < 75) {
                dly = (d - 50) / 5 * 48 + 241;
            } else {
                dly = d * 48 - 3119;
            }

            xgp_add32(pfp->vr, pfp->vc, addr, dly);
        } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
            var val = zu_fsto1000i(pfp->s);
            // Inverse bands on the display integer: below 5000 divide by 100, below 10000 take
            // (val-5000)/200+50, otherwise (val-10000)/1000+75. For example 7000 gives 60 and
            // 12000 gives 77.
            if (val < 5000) {
                ret = val / 100;
            } else if (val < 10000) {
                ret = (val - 5000) / 200 + 50;
            } else {
                ret = (val - 10000) / 1000 + 75;
            }
        } else {
            ret = xgp_procsimple(msg, pfp);

            return ret;
        }

        return ret;
    }
    /// <summary>
    /// Data write delegates to LinearUpParameter with int.MaxValue and 100; the display integer
    /// divided by 1000 gives the value, as in the depth, phase-depth and wet handlers below.
    /// </summary>
    internal static int ChorusFlangerPhaserCommon_fback(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        int ret;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            ret = LinearUpParameter(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, addr, int.MaxValue, 100);
        } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
            ret = zu_fsto1000i(pfp->s) / 1000;
        } else {
            ret = xgp_procsimple(msg, pfp);
        }

        return ret;
    }
    internal static int ChorusFlangerPhaserCommon_dpth(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        int ret = 0;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            int d = pfp->v;

            var dpth = xutl_val2dpth1(d);
            // The depth word is shifted left 8 bits before the write, while the phase-depth
            // handler below writes its xutl_val2dpth2 result unshifted.
            xgp_add32(pfp->vr, pfp->vc, addr, dpth << 8);
        } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
            ret = zu_fsto1000i(pfp->s) / 1000;
        } else {
            ret = xgp_procsimple(msg, pfp);
        }

        return ret;
    }
    internal static int ChorusFlangerPhaserCommon_pdpth(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        int ret = 0;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            int d = pfp->v;
            int dpth = xutl_val2dpth2(d);

            xgp_add32(pfp->vr, pfp->vc, addr, dpth);
        } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
            ret = zu_fsto1000i(pfp->s) / 1000;
        } else {
            ret = xgp_procsimple(msg, pfp);
        }

        return ret;
    }
    internal static int ChorusFlangerPhaserCommon_wet(EParamFuncMessage msg, UPFParam* pfp, short fln_wet, short fln_dry) {
        int ret = 0;

        // Wet and dry are both derived from the same value and written to two addresses in one
        // data write, so they change together.
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            int d = pfp->v;
            var wet = xutl_val2wet(d);
            var dry = xutl_val2dry(d);

            xgp_add32(pfp->vr, pfp->vc, fln_wet, wet);
            xgp_add32(pfp->vr, pfp->vc, fln_dry, dry);
        } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
            ret = zu_fsto1000i(pfp->s) / 1000;
        } else {
            ret = xgp_procsimple(msg, pfp);
        }

        return ret;
    }
    internal static int ChorusFlangerPhaserCommon_EQTrim(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        return LinearUpParameter(msg, pfp, addr, int.MaxValue, 100);
    }
    internal static int ChorusFlangerPhaserCommon_PreLEQGain(EParamFuncMessage msg, UPFParam* pfp, short baseAddr) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            ShelvingEQCommon_writeLEQCoef(pfp, eShelvingLEQType.CHORUS_FLANGER_PHASER_PRE_LOW, pfp->v << 1, baseAddr);
        }
        return xgp_procsimple(msg, pfp);
    }
    internal static int ChorusFlangerPhaserCommon_PreHEQGain(EParamFuncMessage msg, UPFParam* pfp, short baseAddr) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            ShelvingEQCommon_writeHEQCoef(pfp, eShelvingHEQType.CHORUS_FLANGER_PHASER_PRE_HIGH, pfp->v << 1, baseAddr);
        }
        return xgp_procsimple(msg, pfp);
    }
    internal static int ChorusFlangerPhaserCommon_OutputMode(EParamFuncMessage msg, UPFParam* pfp, short addr) {
        int ret;

        // Nonzero mode writes -1073741824 and zero writes +1073741824: equal magnitude, opposite
        // sign. The cast through uint keeps the same bits.
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            int d;
            if (pfp->v != 0) {
                d = -1073741824;
            } else {
                d = 1073741824;
            }
            uint x = unchecked((uint)d);
            xgp_add32(pfp->vr, pfp->vc, addr, (int)x);
        }

        ret = xgp_procsimple(msg, pfp);
        return ret;
    }

    #region Q[a]
    /// <summary>
    /// Maps the display integer to an index in four bands; the upper two repeat the lower two at
    /// 1000 times the scale. 300 gives 1, 2999 gives 27, 3000 gives 28 and 19999 gives 112; 3000000
    /// also gives 28. Anything outside the bands gives 0.
    /// </summary>
    internal static int xgp_mod_f3tkstovalue(sbyte* s) {
        int a = zu_fsto1000i(s);
        int r;

        if (300 <= a && a < 3000) {
            r = (a - 200) / 100;
        } else if (3000 <= a && a <= 19999) {
            r = (a + 2600) / 200;
        } else if (20000 <= a && a < 3000000) {
            r = (a - 200000) / 100000;
        } else if (3000000 <= a && a <= 99999000) {
            r = (a + 2600000) / 200000;
        } else {
            r = 0;
        }

        return r;
    }

    /// <summary>
    /// Six bands, the upper three repeating the lower three at 1000 times the scale: 500 to 999
    /// give 0 to 4, 1000 to 4999 give a/200 (5 to 24), and 5000 to 99999 give (a+7500)/500, so 5000
    /// gives 25. Out of range gives 0.
    /// </summary>
    internal static int xgp_mod_f4tkstovalue(sbyte* s) {
        int a = zu_fsto1000i(s);
        int r;

        if (500 <= a && a < 1000) {
            r = (a - 500) / 100;
        } else if (1000 <= a && a < 5000) {
            r = a / 200;
        } else if (5000 <= a && a <= 99999) {
            r = (a + 7500) / 500;
        } else if (100000 <= a && a < 1000000) {
            r = (a - 500000) / 100000;
        } else if (1000000 <= a && a < 5000000) {
            r = a / 200000;
        } else if (5000000 <= a && a <= 99999000) {
            r = (a + 7500000) / 500000;
        } else {
            r = 0;
        }

        return r;
    }

    /// <summary>
    /// Index to Q value: below 1 gives 5, 1 and 2 give 6 and 8, 3 to 8 give 10 to 35 in steps of 5,
    /// and 9 upward give 40, 50 and so on.
    /// </summary>
    internal static int xgp_mod_qtable(int val) {
        int ret;

        if (val < 1) {
            ret = 5;
        } else if (val < 3) {
            ret = val * 2 + 4;
        } else if (val < 9) {
            ret = val * 5 - 5;
        } else {
            ret = (val - 5) * 10;
        }

        return ret;
    }

    /// <summary>
    /// Inverse of xgp_mod_qtable on the display integer: qtable(n)*100 is the lowest input that
    /// maps back to n. For n=4, qtable gives 15, and 1500 gives (1500-1000)/500+3 = 4; anything
    /// below 600 gives 0.
    /// </summary>
    internal static int xgp_mod_qtkstovalue(sbyte* s) {
        int val = zu_fsto1000i(s);
        if (val < 600) {
            val = 0;
        } else if (val < 1000) {
            val = (val - 600) / 200 + 1;
        } else if (val < 4000) {
            val = (val - 1000) / 500 + 3;
        } else {
            val = (val - 4000) / 1000 + 9;
        }

        return val;
    }
    #endregion

    #region Parallel>>Guitar Amp
    //ALGO126+127 BASSEQ+CUT
    internal static void op_allocparam_ga_eq(CEffectMemory* fxmem, short block, int bass, eGuitarAmpType amptype,
        short add_hpf1a, short add_hpf1b) {

        // Passes straight to xgp_ga_eq_writecoef, moving bass after the amp type in the argument
        // order.
        xgp_ga_eq_writecoef(fxmem, block, amptype, bass, add_hpf1a, add_hpf1b);
    }
    internal static int xgp_gamp_gainpf(EParamFuncMessage msg, UPFParam* pfp, short add_gain) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var v = (long)pfp->v;
            // Square-law gain in 64-bit arithmetic, since v*v*8388607 exceeds the int range: 100
            // gives 8388607 and 50 gives 2097151.
            var r = v * v * 8388607L / 10000L;
            var gain = (int)r;
            xgp_add32(pfp->vr, pfp->vc, add_gain, gain);
        }

        return xgp_procsimple(msg, pfp);
    }
    internal static int xgp_gamp_volumepf(EParamFuncMessage msg, UPFParam* pfp, short add_volume0) {
        return xutl_store(msg, pfp, add_volume0);
    }
    internal static int xgp_gamp_basspf(EParamFuncMessage msg, UPFParam* pfp, short add_hpf1a, short add_hpf1b, short type_sid) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            // The amp type is read from slot type_sid, so the bass coefficients depend on the
            // currently selected amp.
            var eType = (eGuitarAmpType)gp_getparamvalue(pfp->r, type_sid, 0, 0);
            xgp_ga_eq_writecoef(pfp->vr, pfp->vc, eType, pfp->v, add_hpf1a, add_hpf1b);
        }

        return xgp_procsimple(msg, pfp);
    }
    internal static int xgp_gamp_cutpf(EParamFuncMessage msg, UPFParam* pfp, short add_heq, short add_cut, short type_sid) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var eType = (eGuitarAmpType)gp_getparamvalue(pfp->r, type_sid, 0, 0);
            xgp_ga_eq_cutpf(pfp->vr, pfp->vc, pfp->v, eType, add_cut);
        }

        return xgp_procsimple(msg, pfp);
    }

    //ALGO131
    internal static int StereoPitchShifter_InputLevel_Source(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var rawAmount = pfp->v;
            var rawSource = gp_getparamvalue(pfp->r, 1, 0, 0);
            xutl_inputmod_store(pfp, rawAmount, rawSource, 0, int.MaxValue);
        }

        return xgp_procsimple(msg, pfp);
    }
    internal static int StereoPitchShifter_InputLevel_Amount(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var rawAmount = gp_getparamvalue(pfp->r, 0, 0, 0);
            var rawSource = pfp->v;
            xutl_inputmod_store(pfp, rawAmount, rawSource, 0, int.MaxValue);
        }

        return xgp_procsimple(msg, pfp);
    }

    internal static int StereoPitchShifter_Feedback_Position(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var position = pfp->v;
            var feedback = gp_getparamvalue(pfp->r, 12, 0, 0);
            // Feedback scales by int.MaxValue/100 and truncates: 50 gives 1073741823. Position 0
            // routes it to address 4 and zeroes 5; nonzero does the reverse, so only one address
            // is live.
            var feedbackRaw = (int)(int.MaxValue / 100.0 * feedback);
            xgp_add32(pfp->vr, pfp->vc, 4, (position == 0 ? feedbackRaw : 0));
            xgp_add32(pfp->vr, pfp->vc, 5, (position != 0 ? feedbackRaw : 0));
        }

        return xgp_procsimple(msg, pfp);
    }

    internal static int StereoPitchShifter_Feedback(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            // Same routing as the position handler, reading position from slot 11 and using its
            // own value as feedback.
            var position = gp_getparamvalue(pfp->r, 11, 0, 0);
            var feedback = pfp->v;
            var feedbackRaw = (int)(int.MaxValue / 100.0 * feedback);
            xgp_add32(pfp->vr, pfp->vc, 4, (position == 0 ? feedbackRaw : 0));
            xgp_add32(pfp->vr, pfp->vc, 5, (position != 0 ? feedbackRaw : 0));
        }

        return xgp_procsimple(msg, pfp);
    }
    #endregion

    #region Parallel>>3D Pitch
    internal static void xgp_pitch_2_change(CEffectMemory* fxmem, short block) {
        xutl_change_basic(fxmem, block, 2);
        xutl_masterfx_drymix2(fxmem, block, 0xB1, 0xB2);
        xutl_masterfx_drymix2(fxmem, block, 0xB3, 0xB4);
        //16-bit value
        var effectArea = block << 18;
        xgp_add32(fxmem, block, 12, effectArea + 0x0000);
        xgp_add32(fxmem, block, 13, effectArea + 0x2000);
        xgp_add32(fxmem, block, 24, effectArea + 0x40000);
        xgp_add32(fxmem, block, 25, effectArea + 0x42000);
    }
    /// <summary>
    /// Each of the four pitch handlers substitutes its own value into one of slots 2, 3, 4 and 7
    /// and reads the other three, so WritePitchCoef always gets a full set whichever parameter
    /// changed.
    /// </summary>
    internal static int xgp_pitch_3dpitchPF(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var raw3DPitch = pfp->v;
            var rawPan = gp_getparamvalue(pfp->r, 3, 0, 0); //-64~+63
            var rawPitch = gp_getparamvalue(pfp->r, 4, 0, 0); //-24~+24
            var rawFineTune = gp_getparamvalue(pfp->r, 7, 0, 0); //-50~+50
            WritePitchCoef(pfp->vr, pfp->vc, (short)rawPan, (short)raw3DPitch, rawPitch, rawFineTune);
        }

        return xgp_procsimple(msg, pfp);
    }
    internal static int xgp_pitch_panPF(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var raw3dPitch = gp_getparamvalue(pfp->r, 2, 0, 0); //0~12
            var rawPan = pfp->v;
            var rawPitch = gp_getparamvalue(pfp->r, 4, 0, 0); //-24~+24
            var rawFineTune = gp_getparamvalue(pfp->r, 7, 0, 0); //-50~+50
            WritePitchCoef(pfp->vr, pfp->vc, (short)rawPan, (short)raw3dPitch, rawPitch, rawFineTune);
        }

        return xgp_procsimple(msg, pfp);
    }
    internal static int xgp_pitch_pitchPF(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var raw3dPitch = gp_getparamvalue(pfp->r, 2, 0, 0); //0~12
            var rawPan = gp_getparamvalue(pfp->r, 3, 0, 0); //-64~+63
            var rawPitch = pfp->v; //-24~+24
            var rawFineTune = gp_getparamvalue(pfp->r, 7, 0, 0); //-50~+50
            WritePitchCoef(pfp->vr, pfp->vc, (short)rawPan, (short)raw3dPitch, rawPitch, rawFineTune);
        }

        return xgp_procsimple(msg, pfp);
    }
    internal static int xgp_pitch_finetunePF(EParamFuncMessage msg, UPFParam* pfp) {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
            var raw3dPitch = gp_getparamvalue(pfp->r, 2, 0, 0); //0~12
            var rawPan = gp_getparamvalue(pfp->r, 3, 0, 0); //-64~+63
            var rawPitch = gp_getparamvalue(pfp->r, 4, 0, 0); //-24~+24
            var rawFineTune = pfp->v; //-50~+50
            WritePitchCoef(pfp->vr, pfp->vc, (short)rawPan, (short)raw3dPitch, rawPitch, rawFineTune);
        }

        return xgp_procsimple(msg, pfp);
    }
    internal static int ams_pitch_wet(EParamFuncMessage msg, UPFParam* pfp) {
        return xutl_wetdry(msg, pfp, 7, 8);
    }
    #endregion
}
