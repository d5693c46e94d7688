/*
 * Parameter callbacks and block-update routines for a drive EQ, a cabinet, a bass cabinet, two
 * bass amps, an overdrive, three tube preamps and Masher offset, flanger and tremolo blocks. Most
 * message handlers take an EParamFuncMessage and a UPFParam pointer and either forward both to a
 * shared helper with fixed index arguments, or on PARAMFUNC_DATAWRITE first write derived values
 * to the block and then pass the message to pfParamLinearFuncShort. The Masher modulation-depth
 * handlers differ: they write LFO patches on a data write and return 0 without calling
 * pfParamLinearFuncShort. The route-update routines call xutl_change_basic before their other
 * writes, and the DynaMod routines write nothing unless their enabled flag is nonzero. The three
 * mid-EQ handlers share s_midEqShiftRange through DriveEq_WriteMidEq, and each reads the other two
 * mid settings back with gp_getparamvalue, so the filter is rebuilt from a full set on every
 * change.
 */
namespace DrariVio.Librarian
{
    internal unsafe partial class Module1
    {
        /// <summary>
        /// On a data write, derives a word from the value and writes it at index 2 through
        /// __pfMasterBypassOfs. Every message, the write included, then goes through
        /// pfParamLinearFuncShort.
        /// </summary>
        internal static int DriveEq_Attenuation_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                // The division is done in double, so values below 100 are not truncated to 0.
                // Value 0 gives 2147483647, value 50 gives 2147483647 - 268435456 = 1879048191,
                // and value 100 gives 1610612735. Each step of 100 lowers the word by 536870912
                // (2^29).
                __pfMasterBypassOfs(pfp->gs, pfp->block, 2, (int)(2147483647.0 - pfp->value / 100.0 * 536870912.0));
            }
            return pfParamLinearFuncShort(msg, pfp);
        }
        /// <summary>
        /// Type, tone and presence only store the value through xutl_store2 or xutl_store at
        /// indices 3, 4 and 9. Level, at index 10, goes through LinearUpParameter with 2147483647u
        /// and 100 as extra arguments.
        /// </summary>
        internal static int DriveEq_Type_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_store2(msg, pfp, 3);
        }
        internal static int DriveEq_Tone_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_store(msg, pfp, 4);
        }
        internal static int DriveEq_Presence_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_store(msg, pfp, 9);
        }
        internal static int DriveEq_Level_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return LinearUpParameter(msg, pfp, 10, 2147483647u, 100);
        }

        /// <summary>
        /// Buckets a frequency into range 1, 2 or 3. The frequency is the same (index + 3) x 100
        /// value the mid display shows in Hz. Values below 1200 give 1, 1200 through 4899 give 2,
        /// and 4900 and above give 3; zero and negative inputs also land in 1. For example, 1100
        /// gives 1, 1200 gives 2 and 4900 gives 3.
        /// </summary>
        internal static short DriveEq_GetFrequencyRange(int frequency) {
            int range;
            if (frequency < 1200) {
                range = 1;
            } else if (frequency >= 4900) {
                range = 3;
            } else {
                range = 2;
            }
            return (short)range;
        }

        /// <summary>
        /// Rewrites the mid peaking filter at index 11 from a full gain, Q and frequency-index set;
        /// Q is passed offset by 5. s_midEqShiftRange is lowered before the write when the new
        /// range is smaller, and raised after it when larger. During xutl_tpeqwrite_24_shift it
        /// therefore holds the smaller of the old and new ranges, and afterwards it equals the new
        /// range in every case, including when the range is unchanged.
        /// </summary>
        internal static void DriveEq_WriteMidEq(UPFParam* pfp, int gain, int q, int fcval) {
            int gs = pfp->gs;
            int param = pfp->block;
            // The frequency index is turned back into the displayed frequency to pick the range.
            // For example, fcval 8 gives 1100 and range 1, fcval 9 gives 1200 and range 2, and
            // fcval 46 gives 4900 and range 3.
            short range = DriveEq_GetFrequencyRange((fcval + 3) * 100);
            short previousRange = s_midEqShiftRange;
            // When the range goes down, the shared value is updated before the write. When it goes
            // up, the update waits until after the write below, so moving either update changes
            // what the shared value holds during the write.
            if (range < s_midEqShiftRange) {
                s_midEqShiftRange = range;
            }
            xutl_tpeqwrite_24_shift(gs, (short)param, 11, fcval, EFcType.EFC_PEAKING, q + 5, gain, range, 0);
            // The test uses previousRange rather than s_midEqShiftRange because the branch above
            // may already have changed the shared value. When the ranges are equal, neither branch
            // runs.
            if (range > previousRange) {
                s_midEqShiftRange = range;
            }
        }

        /// <summary>
        /// Formats the mid frequency as (val + 3) x 100 Hz, the same mapping DriveEq_WriteMidEq
        /// uses, so index 0 reads 300 Hz and index 9 reads 1200 Hz. Only gs and val are read.
        /// </summary>
        internal static void DriveEq_MidFreqDisplay(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster) {
            xutl_fc_Hz(gs, (val + 3) * 100);
        }

        /// <summary>
        /// Frequency handler. On a write it takes gain from parameter 13 and Q from parameter 12,
        /// uses its own value as the frequency index and rewrites the filter. It does this without
        /// the dynamod check the Q and gain handlers make, and then does the normal linear write.
        /// </summary>
        internal static int DriveEq_MidFreq_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            int retValue;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                DriveEq_WriteMidEq(pfp, gp_getparamvalue(pfp->fxid, 13, 0, 0), gp_getparamvalue(pfp->fxid, 12, 0, 0), pfp->value);
                retValue = pfParamLinearFuncShort(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
            } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
                int milli = zu_fsto1000i(pfp->dispValue);
                // Converts a display number back to an index. A number from 300 to 19999 is read
                // as (n - 300) / 100, so 1200 gives 9, the inverse of the display mapping. Any
                // other number is read as (n - 300000) / 100000, so 1200000 also gives 9. Integer
                // division truncates toward zero: 1250 gives 9, and 299 gives (299 - 300000) /
                // 100000 = -2.
                if (milli >= 300 && milli <= 19999) {
                    retValue = (milli - 300) / 100;
                } else {
                    retValue = (milli - 300000) / 100000;
                }
            } else {
                retValue = pfParamLinearFuncShort(msg, pfp);
            }
            return retValue;
        }

        /// <summary>
        /// Q handler. On a write it rewrites the filter only while pfp-&gt;dynamod is 0, using gain
        /// from parameter 13 and the frequency index from parameter 11. The linear write still
        /// happens on every data write.
        /// </summary>
        internal static int DriveEq_MidQ_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            int retValue;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                if (pfp->dynamod == 0) {
                    DriveEq_WriteMidEq(pfp, gp_getparamvalue(pfp->fxid, 13, 0, 0), pfp->value, gp_getparamvalue(pfp->fxid, 11, 0, 0));
                }
                retValue = pfParamLinearFuncShort(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
            } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
                // Example: a display number of 1500 gives (1500 - 500) / 100 = 10, and 500 gives
                // 0.
                retValue = (zu_fsto1000i(pfp->dispValue) - 500) / 100;
            } else {
                retValue = pfParamLinearFuncShort(msg, pfp);
            }
            return retValue;
        }

        /// <summary>
        /// Gain handler. It makes the same dynamod-gated rewrite as the Q handler, taking Q from
        /// parameter 12 and the frequency index from parameter 11.
        /// </summary>
        internal static int DriveEq_MidGain_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            int retValue;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                if (pfp->dynamod == 0) {
                    DriveEq_WriteMidEq(pfp, pfp->value, gp_getparamvalue(pfp->fxid, 12, 0, 0), gp_getparamvalue(pfp->fxid, 11, 0, 0));
                }
                retValue = pfParamLinearFuncShort(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
            } else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
                // Integer division truncates toward zero: 6000 gives 12, -6000 gives -12, 499
                // gives 0 and -700 gives -1.
                retValue = zu_fsto1000i(pfp->dispValue) / 500;
            } else {
                retValue = pfParamLinearFuncShort(msg, pfp);
            }
            return retValue;
        }

        internal static int DriveEq_WetDryMixer_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wetdry_ln1(msg, pfp, 0);
        }
        /// <summary>
        /// Acts only when dynamodEnabled is nonzero. It sends the modulation to three output
        /// groups, 4/5/6, 7/8/9 and 14/15/16, with 4, 9 and 0 as their respective target indices
        /// and 18 after each. With the flag at 0, nothing is written.
        /// </summary>
        internal static void DriveEq_UpdateDistortionWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
            int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 4, 5, 6, 4, 18, 0, 0);
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 7, 8, 9, 9, 18, 0, 0);
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 14, 15, 16, 0, 18, 0, 0);
            }
        }
        /// <summary>
        /// Index 14 is also the first output of the third DynaMod group above. Index 0 is the
        /// wet/dry index used by DriveEq_WetDryMixer_Global.
        /// </summary>
        internal static void DriveEq_DistortionOnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 14, 0, enabled);
        }
        internal static int DriveEq_Drive_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return OverdriveCommon_Drive(msg, pfp, 12);
        }
        /// <summary>
        /// Route refresh: the basic change first, then a single dry mix at 93 and a paired dry mix
        /// at 94/96.
        /// </summary>
        internal static void DriveEq_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 93);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 94, 96);
        }

        internal static int Cabinet_Trim_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_cabinet_trimpf(msg, pfp, 0);
        }
        /// <summary>
        /// Type and air pass the same six indices, 47, 48, 49, 50, 43 and 44, in the same order, so
        /// a change to one list needs the same change in the other.
        /// </summary>
        internal static int Cabinet_Type_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_cabinet_typepf(msg, pfp, 1, 47, 48, 49, 50, 43, 44, 0, 41, 42, 21, 26, 31, 36);
        }
        internal static int Cabinet_Air_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_cabinet_airpf(msg, pfp, 47, 48, 49, 50, 43, 44);
        }
        /// <summary>
        /// Index 51 is shared by this wet/dry mixer, the DynaMod output and the on/off switch
        /// below.
        /// </summary>
        internal static int Cabinet_WetDryMixer_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wetdry_ln1(msg, pfp, 51);
        }
        /// <summary>
        /// After the basic change and two paired dry mixes, writes two per-block offsets at indices
        /// 45 and 46.
        /// </summary>
        internal static void Cabinet_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 55, 57);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 111, 113);
            // Each block gets a 262144-wide stride, and the second offset sits halfway into it:
            // block 2 gives 524288 and 655360. The product is an int, so it stays in range only
            // for blockIndex below 8192.
            int sourceOffset = blockIndex * 262144;
            __pfMasterBypassOfs(effectMemory, blockIndex, 45, sourceOffset);
            __pfMasterBypassOfs(effectMemory, blockIndex, 46, sourceOffset + 131072);
        }
        /// <summary>
        /// Only with dynamodEnabled nonzero, drives outputs 0/1/2 against index 51.
        /// </summary>
        internal static void Cabinet_UpdateWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
            int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 0, 1, 2, 51, 0, 0, 0);
            }
        }
        internal static void Cabinet_OnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 0, 51, enabled);
        }

        internal static int BassCabinet_Select_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_store(msg, pfp, 0);
        }
        /// <summary>
        /// After 2, the indices step by 5 (7, 12, 17, 22, 27). The model-specific cabinet type
        /// handler passes the same pattern shifted by 35.
        /// </summary>
        internal static int BassCabinet_Type_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bcabinet_typepf(msg, pfp, 1, 2, 7, 12, 17, 22, 27);
        }
        /// <summary>
        /// Index 32 is shared by this wet/dry mixer, the DynaMod output and the on/off switch.
        /// </summary>
        internal static int BassCabinet_WetDryMixer_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wetdry_ln1(msg, pfp, 32);
        }
        /// <summary>
        /// Route refresh with two single dry mixes, at 39 and 80.
        /// </summary>
        internal static void BassCabinet_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 39);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 80);
        }
        internal static void BassCabinet_UpdateWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
            int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 0, 1, 2, 32, 0, 0, 0);
            }
        }
        internal static void BassCabinet_OnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 0, 32, enabled);
        }

        internal static int BassAmp1_Type_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // The index pairs 13/2, 14/5 and 15/10 in this list reappear in the bass,
            // middle/midrange and treble handlers, so all of them must change together.
            return xgp_bamp1_typepf(msg, pfp, 1, 13, 2, 14, 5, 15, 10, 16, 17, 22, 7, 8, 10, 9);
        }
        internal static int BassAmp1_Volume_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Volume index 29 and wet/dry index 28 are the same numbers the DynaMod routine below
            // writes to.
            return xgp_bamp1_volumepf(msg, pfp, 29);
        }
        internal static int BassAmp1_Bass_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_basspf(msg, pfp, 13, 2, 3);
        }
        internal static int BassAmp1_Middle_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_middlepf(msg, pfp, 14, 5, 3, 9);
        }
        internal static int BassAmp1_MidRange_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_midrangepf(msg, pfp, 14, 5, 16, 17, 22, 3, 8);
        }
        internal static int BassAmp1_Treble_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_treblepf(msg, pfp, 15, 10, 3);
        }
        internal static int BassAmp1_Presence_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_presencepf(msg, pfp, 27);
        }
        internal static int BassAmp1_WetDryMixer_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wetdry_ln1(msg, pfp, 28);
        }
        internal static void BassAmp1_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 67);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 69, 71);
        }
        internal static void BassAmp1_UpdateWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
            int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                // The first call modulates outputs 4/5/6 against volume index 29, and the second
                // modulates 0/1/2 against wet/dry index 28. Both are skipped when the flag is 0.
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 4, 5, 6, 29, 0, 0, 0);
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 0, 1, 2, 28, 0, 0, 0);
            }
        }
        internal static void BassAmp1_OnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 0, 28, enabled);
        }

        internal static int BassAmp2_Type_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Every BassAmp2 handler shown uses exactly the same arguments as its BassAmp1
            // counterpart.
            return xgp_bamp1_typepf(msg, pfp, 1, 13, 2, 14, 5, 15, 10, 16, 17, 22, 7, 8, 10, 9);
        }
        internal static int BassAmp2_Volume_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_volumepf(msg, pfp, 29);
        }
        internal static int BassAmp2_Bass_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_basspf(msg, pfp, 13, 2, 3);
        }
        internal static int BassAmp2_Middle_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_middlepf(msg, pfp, 14, 5, 3, 9);
        }
        internal static int BassAmp2_MidRange_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_midrangepf(msg, pfp, 14, 5, 16, 17, 22, 3, 8);
        }
        internal static int BassAmp2_Treble_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_treblepf(msg, pfp, 15, 10, 3);
        }
        internal static int BassAmp2_Presence_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_bamp1_presencepf(msg, pfp, 27);
        }

        // TypeOverdrive
        internal static int __TypeOverdrive(EParamFuncMessage msg, UPFParam* pfp) {
            // On a data write, value 1 puts 2147483647 at index 68 and 0 at index 67. Any other
            // value, such as 0 or 2, does the reverse, so exactly one of the two holds the full
            // word. Every message then goes through pfParamLinearFuncShort.
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                int value = pfp->value;
                int value2;
                if (value != 1) {
                    value2 = 0;
                } else {
                    value2 = 2147483647;
                }
				int val = value2;
                __pfMasterBypassOfs(pfp->gs, pfp->block, 68, val);
                int value3;
                if (value != 1) {
                    value3 = 2147483647;
                } else {
                    value3 = 0;
                }
                int val2 = value3;
                __pfMasterBypassOfs(pfp->gs, pfp->block, 67, val2);
            }
            return pfParamLinearFuncShort(msg, pfp);
        }

        // TypeOvCabinet
        internal static int ModelSpecificCabinet_SpecificCabinetType_Global(EParamFuncMessage msg, UPFParam* pfp) {
            // Uses the same pattern as BassCabinet_Type_Global (1, 2, 7, ..., 27) shifted by 35:
            // 36, 37, 42, 47, 52, 57 and 62.
            return xgp_bcabinet_typepf(msg, pfp, 36, 37, 42, 47, 52, 57, 62);
        }

        internal static int WetDryL1_WetDryMixer_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Index 28 matches the one the overdrive DynaMod and on/off routines use.
            return xutl_wetdry_ln1(msg, pfp, 28);
        }

        /// <summary>
        /// Route refresh: the basic change, a single dry mix at 103 and a pair at 105/107.
        /// </summary>
        internal static void OverdriveCommon_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 103);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 105, 107);
        }


        /// <summary>
        /// Takes the same arguments as BassAmp1_UpdateWithDynaMod: outputs 4/5/6 against 29 and
        /// 0/1/2 against 28, and only when the flag is nonzero.
        /// </summary>
        internal static void OverdriveCommon_UpdateDistortionWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
         int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 4, 5, 6, 29, 0, 0, 0);
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 0, 1, 2, 28, 0, 0, 0);
            }
        }
        internal static void OverdriveCommon_DistortionOnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 0, 28, enabled);
        }
        internal static int TubePre_StandardTubePre_LowCut_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            // The Ik handlers and the Rk handlers below use parallel indices: low cut 4/2/3
            // against 8/6/7, high cut 1 against 5, gain 9 against 10, and saturation 11/13 against
            // 12/14. Each bias index equals the second index of its saturation handler. Phase and
            // output level exist only on the Rk side.
            return xgp_tubepre_lowcutpf(msg, pfp, 4, 2, 3);
        }
        internal static int TubePre_StandardTubePre_HighCut_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_highcutpf(msg, pfp, 1);
        }
        internal static int TubePre_StandardTubePre_Gain_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_gainpf(msg, pfp, 9);
        }
        internal static int TubePre_StandardTubePre_Saturation_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_saturationpf(msg, pfp, 11, 13);
        }
        internal static int TubePre_StandardTubePre_Bias_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_biaspf(msg, pfp, 13);
        }
        internal static int TubePre_StandardTubePre_LowCut_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_lowcutpf(msg, pfp, 8, 6, 7);
        }
        internal static int TubePre_StandardTubePre_HighCut_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_highcutpf(msg, pfp, 5);
        }
        internal static int TubePre_StandardTubePre_Gain_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_gainpf(msg, pfp, 10);
        }
        internal static int TubePre_StandardTubePre_Saturation_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_saturationpf(msg, pfp, 12, 14);
        }
        internal static int TubePre_StandardTubePre_Bias_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_biaspf(msg, pfp, 14);
        }
        internal static int TubePre_StandardTubePre_Phase_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_phasepf(msg, pfp, 15);
        }
        internal static int TubePre_StandardTubePre_OutputLevel_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_olevelpf(msg, pfp, 16);
        }
        internal static int TubePre_StandardTubePre_WetDryMixer_Global(EParamFuncMessage msg, UPFParam* pfp) {
            // Index 17 is shared by this wet/dry mixer, the DynaMod output and the on/off switch.
            return xutl_wetdry_ln1(msg, pfp, 17);
        }

        /// <summary>
        /// Route refresh: a single dry mix at 59 and a pair at 60/62.
        /// </summary>
        internal static void TubePre_StandardTubePre_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 59);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 60, 62);
        }
        internal static void TubePre_StandardTubePre_UpdateDistortionWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
            int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 0, 1, 2, 17, 0, 0, 0);
            }
        }
        internal static void TubePre_StandardTubePre_DistortionOnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 0, 17, enabled);
        }
        internal static int TubePre_AltTubePre_LowCut_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            // The alternate tube preamp handlers pass the same indices as the standard ones; only
            // the route refresh differs.
            return xgp_tubepre_lowcutpf(msg, pfp, 4, 2, 3);
        }
        internal static int TubePre_AltTubePre_HighCut_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_highcutpf(msg, pfp, 1);
        }
        internal static int TubePre_AltTubePre_Gain_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_gainpf(msg, pfp, 9);
        }
        internal static int TubePre_AltTubePre_Saturation_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_saturationpf(msg, pfp, 11, 13);
        }
        internal static int TubePre_AltTubePre_Bias_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_biaspf(msg, pfp, 13);
        }
        internal static int TubePre_AltTubePre_LowCut_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_lowcutpf(msg, pfp, 8, 6, 7);
        }
        internal static int TubePre_AltTubePre_HighCut_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_highcutpf(msg, pfp, 5);
        }
        internal static int TubePre_AltTubePre_Gain_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_gainpf(msg, pfp, 10);
        }
        internal static int TubePre_AltTubePre_Saturation_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_saturationpf(msg, pfp, 12, 14);
        }
        internal static int TubePre_AltTubePre_Bias_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_biaspf(msg, pfp, 14);
        }
        internal static int TubePre_AltTubePre_Phase_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_phasepf(msg, pfp, 15);
        }
        internal static int TubePre_AltTubePre_OutputLevel_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_olevelpf(msg, pfp, 16);
        }
        internal static int TubePre_AltTubePre_WetDryMixer_Global(EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wetdry_ln1(msg, pfp, 17);
        }

        /// <summary>
        /// Unlike the standard preamp, this refresh uses two single dry mixes, at 56 and 114.
        /// </summary>
        internal static void TubePre_AltTubePre_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 56);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 114);
        }
        internal static void TubePre_AltTubePre_UpdateDistortionWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
            int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 0, 1, 2, 17, 0, 0, 0);
            }
        }
        internal static void TubePre_AltTubePre_DistortionOnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 0, 17, enabled);
        }
        internal static int TubePre_AmpModeledTubePre_MicSimType_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            // Mic sim type and mic position share the eight indices 12, 13, 14, 7, 8, 9, 10 and 11
            // in that order; the type handler adds 24.
            return xgp_micpre_typepf(msg, pfp, 12, 13, 14, 7, 8, 9, 10, 11, 24);
        }
        internal static int TubePre_AmpModeledTubePre_MicPosition_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_micpre_positionpf(msg, pfp, 12, 13, 14, 7, 8, 9, 10, 11);
        }
        internal static int TubePre_AmpModeledTubePre_LowCut_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_lowcutpf(msg, pfp, 4, 2, 3);
        }
        internal static int TubePre_AmpModeledTubePre_HighCut_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_highcutpf(msg, pfp, 1);
        }
        internal static int TubePre_AmpModeledTubePre_Gain_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            // Gain uses 15 and saturation uses 16/17; bias again matches the saturation handler's
            // second index, 17. Output level uses 18, and wet/dry uses 19.
            return xgp_tubepre_gainpf(msg, pfp, 15);
        }
        internal static int TubePre_AmpModeledTubePre_Saturation_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_saturationpf(msg, pfp, 16, 17);
        }
        internal static int TubePre_AmpModeledTubePre_Bias_Ik(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_biaspf(msg, pfp, 17);
        }
        internal static int TubePre_AmpModeledTubePre_OutputLevel_Rk(EParamFuncMessage msg, UPFParam* pfp) {
            return xgp_tubepre_olevelpf(msg, pfp, 18);
        }
        internal static int TubePre_AmpModeledTubePre_WetDryMixer_Global(EParamFuncMessage msg, UPFParam* pfp) {
            // Index 19 is shared by this wet/dry mixer, the DynaMod output and the on/off switch.
            return xutl_wetdry_ln1(msg, pfp, 19);
        }

        internal static void TubePre_AmpModeledTubePre_UpdatePatchRouteAndEffectState(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix1(effectMemory, blockIndex, 118);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 120, 122);
        }
        internal static void TubePre_AmpModeledTubePre_UpdateDistortionWithDynaMod(CEffectMemory* effectMemory, short blockIndex,
            int dynamodEnabled, short parameterId, EDynaModSrc dynamodSrc, int dynamodValue) {
            if (dynamodEnabled != 0) {
                xutl_dmod_out_ln(effectMemory, blockIndex, parameterId, dynamodSrc, dynamodValue, 0, 1, 2, 19, 0, 0, 0);
            }
        }
        internal static void TubePre_AmpModeledTubePre_DistortionOnOff(CEffectMemory* effectMemory, short blockIndex,
            short parameterId, int enabled) {
            xutl_onoff_ln1(effectMemory, blockIndex, parameterId, 0, 19, enabled);
        }
        internal static int MasherOffset_OscillatorWave_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wavepf(msg, pfp, 4, 5);
        }
        internal static int MasherOffset_Phase_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Phase pairs index 6 with 10 here; the flanger pairs 6 with 20.
            return xutl_phase(msg, pfp, 6, 10);
        }
        internal static int MasherOffset_Tempo_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Tempo, BPM-MIDI, BPM, base and times share index 3 and use the _24 helper variants.
            // The four sync handlers pass EFX_INFO_PTR1, while the flanger uses the non-_24
            // variants with EFX_INFO_PTR2. BPM, base and times each pass three of 6, 7, 8 and 9,
            // leaving out 6, 7 and 8 respectively.
            return xutl_frqpf_tempo_24(msg, pfp, 3, 5);
        }
        internal static int MasherOffset_Depth_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_frqamtpf(msg, pfp);
        }
        internal static int MasherOffset_BpmMidi_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_bpmmidipf_24(msg, pfp, 3, 2, 6, 7, 8, 9, EFX_INFO_PTR1);
        }
        internal static int MasherOffset_Bpm_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_bpmpf_24(msg, pfp, 3, 5, 7, 8, 9, EFX_INFO_PTR1);
        }
        internal static int MasherOffset_Base_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_basepf_24(msg, pfp, 3, 5, 6, 8, EFX_INFO_PTR1);
        }
        internal static int MasherOffset_Times_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_timespf_24(msg, pfp, 3, 5, 6, 7, EFX_INFO_PTR1);
        }
        internal static int MasherOffset_Delay_Time_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Delay and high-delay times use indices 7 and 8, which also appear in the BPM, base
            // and times lists.
            return xutl_dlypf(msg, pfp, 7);
        }
        internal static int MasherOffset_HiDly_Time_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_dlypf(msg, pfp, 8);
        }
        internal static int MasherOffset_Mac_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_dpt4pf(msg, pfp, 9);
        }
        internal static int MasherOffset_Mode_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_store(msg, pfp, 0);
        }
        internal static int MasherOffset_HiPassFilter_FcDisp_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // High-pass filter and high EQ forward to the by-frequency shift helpers, with indices
            // 13 and 16 as their first arguments.
            return xutl_leqpf_byFc_shift(msg, pfp, 13, 23, 1);
        }
        internal static int MasherOffset_HighEq_FcDisp_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_heqpf_byFc_shift(msg, pfp, 16, 3, 24);
        }
        internal static int MasherMicro_HiPassFilter_FcDisp_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // On a data write, a value of 0 passes 1 to the calc-and-write helper and any other
            // value passes 0, along with indices 13 and 16. The usual linear handling then runs
            // for every message.
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                int val = pfp->value == 0 ? 1 : 0;
                xutl_calcandwriteleq_byFc_shift(pfp, 13, 16, val, 1, 0);
            }
            return pfParamLinearFuncShort(msg, pfp);
        }

        internal static int MasherMicro_HighEq_FcDisp_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                // Inverts the value in the same way as the high-pass handler, then writes with
                // indices 16, 3 and 17.
                int val = pfp->value == 0 ? 1 : 0;
                xutl_calcandwriteheq_byFc_shift(pfp, 16, 3, 17, val, 0);
            }
            return pfParamLinearFuncShort(msg, pfp);
        }

        internal static int MasherOffset_Balance_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Balance uses the 11/12 pair that MasherOffset_ModOnOff also passes.
            return xutl_wetdry(msg, pfp, 11, 12);
        }
        internal static int MasherOffset_Modulation_Depth_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            eFxLFOType lfoType;
            int retValue = 0;
            // On a data write, the value is cast to eFxLFOType, and three patch writes run:
            // xutl_cmnlfopatch_SHIFT at 0, _SPEEDPHASE at 1, 3 and 26, and _SOURCE at 2. The
            // method then returns 0. Other messages go to xutl_cmnlfo_typepf. Index 26 is the one
            // MasherOffset_LFOAmp_Global uses.
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                lfoType = (eFxLFOType)pfp->value;
                xutl_cmnlfopatch_SHIFT(pfp->gs, pfp->block, lfoType, 0);
                xutl_cmnlfopatch_SPEEDPHASE(pfp->gs, pfp->block, lfoType, 1, 3, 26);
                xutl_cmnlfopatch_SOURCE(pfp->gs, pfp->block, lfoType, 2);
            } else {
                retValue = xutl_cmnlfo_typepf(msg, pfp);
            }
            return retValue;
        }

        internal static int MasherOffset_LFOAmp_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_cmnlfo_ofspf(msg, pfp, 26);
        }
        /// <summary>
        /// Route refresh: two paired dry mixes at 59/60 and 61/62, then per-block offsets at
        /// indices 1 and 2. These use the same 262144 stride and 131072 half-step as the cabinet.
        /// </summary>
        internal static void MasherOffset_UpdatePatchRouteFromRealidIndex(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 59, 60);
            xutl_masterfx_drymix2(effectMemory, blockIndex, 61, 62);
            int sourceOffset = blockIndex * 262144;
            __pfMasterBypassOfs(effectMemory, blockIndex, 1, sourceOffset);
            __pfMasterBypassOfs(effectMemory, blockIndex, 2, sourceOffset + 131072);
        }
        internal static void MasherOffset_ModOnOff(CEffectMemory* effectMemory, short blockIndex,
            short modulationParameterId, int enabled) {
            // Passes 18 together with the balance indices 11 and 12.
            xutl_onoff(effectMemory, blockIndex, modulationParameterId, 18, 11, 12, enabled);
        }


        internal static int MasherFlanger_OscillatorWave_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // The wave indices 4/5 are the same as in the offset block.
            return xutl_wavepf(msg, pfp, 4, 5);
        }
        internal static int MasherFlanger_Phase_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_phase(msg, pfp, 6, 20);
        }
        internal static int MasherFlanger_Tempo_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_frqpf_tempo(msg, pfp, 3, 5);
        }
        internal static int MasherFlanger_Depth_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_frqamtpf(msg, pfp);
        }
        internal static int MasherFlanger_BpmMidi_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_bpmmidipf(msg, pfp, 3, 2, 6, 7, 8, 9, EFX_INFO_PTR2);
        }
        internal static int MasherFlanger_Bpm_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_bpmpf(msg, pfp, 3, 5, 7, 8, 9, EFX_INFO_PTR2);
        }
        internal static int MasherFlanger_Base_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_basepf(msg, pfp, 3, 5, 6, 8, EFX_INFO_PTR2);
        }
        internal static int MasherFlanger_Times_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_timespf(msg, pfp, 3, 5, 6, 7, EFX_INFO_PTR2);
        }
        internal static int MasherFlanger_Delay_Time_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_dlypf(msg, pfp, 7);
        }
        internal static int MasherFlanger_Track_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // Track uses 14 and feedback type uses 10. Track balance (8/13/18) and high level
            // (12/13/15) share 13, and 15 is also the width index.
            return xutl_dpt1pf(msg, pfp, 14);
        }
        internal static int MasherFlanger_FeedbackType_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_splitpf(msg, pfp, 10);
        }
        internal static int MasherFlanger_TrackBalance_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_bchsFBpf(msg, pfp, 8, 13, 18);
        }
        internal static int MasherFlanger_Balance_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_store2(msg, pfp, 9);
        }
        internal static int MasherFlanger_Feedback_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_store_24(msg, pfp, 11);
        }
        internal static int MasherFlanger_HighLevel_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_bchsHLVpf(msg, pfp, 12, 13, 15);
        }
        internal static int MasherFlanger_Width_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wetdry_ln1(msg, pfp, 15);
        }
        internal static int MasherFlanger_Modulation_Depth_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            eFxLFOType lfoType;
            int retValue = 0;
            // Same as the offset version, except that speed/phase and MasherFlanger_LFOAmp_Global
            // use 22 instead of 26.
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
                lfoType = (eFxLFOType)pfp->value;
                xutl_cmnlfopatch_SHIFT(pfp->gs, pfp->block, lfoType, 0);
                xutl_cmnlfopatch_SPEEDPHASE(pfp->gs, pfp->block, lfoType, 1, 3, 22);
                xutl_cmnlfopatch_SOURCE(pfp->gs, pfp->block, lfoType, 2);
            } else {
                retValue = xutl_cmnlfo_typepf(msg, pfp);
            }
            return retValue;
        }
        internal static int MasherFlanger_LFOAmp_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_cmnlfo_ofspf(msg, pfp, 22);
        }
        /// <summary>
        /// A single mono-parallel master write at 88/91 replaces the dry mixes, followed by the
        /// same per-block offsets at 1 and 2.
        /// </summary>
        internal static void MasherFlanger_UpdatePatchRouteFromRealidIndex(CEffectMemory* effectMemory, short blockIndex) {
            xutl_change_basic(effectMemory, blockIndex, 1);
            xutl_masterfx_monopara(effectMemory, blockIndex, 88, 91);
            int sourceOffset = blockIndex * 262144;
            __pfMasterBypassOfs(effectMemory, blockIndex, 1, sourceOffset);
            __pfMasterBypassOfs(effectMemory, blockIndex, 2, sourceOffset + 131072);
        }
        internal static void MasherFlanger_ModOnOff(CEffectMemory* effectMemory, short blockIndex,
                short modulationParameterId, int enabled) {
            // Index 15 matches the width wet/dry index.
            xutl_onoff_ln1(effectMemory, blockIndex, modulationParameterId, 19, 15, enabled);
        }


        internal static int MasherTremolo_OscillatorWave_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            // The tremolo uses three wave pairs, 5/6, 7/8 and 9/10. Its tempo uses plain
            // xutl_frqpf with index 3 only.
            return xutl_wavepf(msg, pfp, 5, 6);
        }
        internal static int MasherTremolo_InputSyncFrequency_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wavepf(msg, pfp, 7, 8);
        }
        internal static int MasherTremolo_Wave2_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_wavepf(msg, pfp, 9, 10);
        }
        internal static int MasherTremolo_Tempo_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_frqpf(msg, pfp, 3);
        }
        internal static int MasherTremolo_Depth_Global
            (EParamFuncMessage msg, UPFParam* pfp) {
            return xutl_frqamtpf(msg, pfp);
        }
    }
}
