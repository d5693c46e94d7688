/*
 * Holds two kinds of callbacks for several effect units, and most of them are thin wrappers that
 * bind a shared helper to fixed slot numbers. Parameter callbacks take a message and a UPFParam
 * pointer. When they read that record directly, the new value is an int at byte offset 8, the pid
 * is a short at offset 0, and the short at offset 12 and the int at offset 16 go to aumd. Messages
 * they do not handle go to auiy. Modulation callbacks do nothing while on is zero; otherwise they
 * read other stored parameters of the same pid through gp_getparamvalue and write modulated slots.
 * Several groups repeat the same bindings, some shifted by a constant, so an edit often has twin
 * sites.
 */
using System;
using System.Runtime.CompilerServices;

namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>
        /// Binds the EQ trim helper to slot 3. The two handlers after it bind the pre low and pre
        /// high EQ helpers to slots 4 and 7.
        /// </summary>
        internal static unsafe int awzv(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ExciterCommon_EQTrim(msg, pfp, 3);
        }

        internal static unsafe int awzw(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ExciterCommon_PreLowEQ(msg, pfp, 4);
        }

        internal static unsafe int awzx(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ExciterCommon_PreHighEQ(msg, pfp, 7);
        }

        /// <summary>
        /// Slots 17, 18, 19, 15 and 16 in this run reappear as 31, 32, 33, 29 and 30 in the run
        /// starting at axdj, and the wet/dry pair 12 and 13 reappears as 26 and 27. That is a
        /// uniform shift of 14, so keep both runs in step when editing either.
        /// </summary>
        internal static unsafe int awzy(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_mdly_dly(msg, pfp, 17);
        }

        internal static unsafe int awzz(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_mdly_dly(msg, pfp, 18);
        }

        internal static unsafe int axaa(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 19);
        }

        internal static unsafe int axab(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 15);
        }

        internal static unsafe int axac(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store2(msg, pfp, 16);
        }

        /// <summary>
        /// On a data write, the incoming value is split into a wet part and a dry part, which go to
        /// adjacent slots 12 and 13. Every other message is delegated to auiy. The write path
        /// returns 0 without calling auiy, unlike the wah handlers further down, which call auiy
        /// even after writing.
        /// </summary>
        internal static unsafe int axad(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = 0;
            if (EParamFuncMessage.PARAMFUNC_DATAWRITE == msg)
            {
                // The int at offset 16 and the short at offset 12 sit in the argument positions
                // where the modulation callbacks pass fxmem and block.
                int value = *(int*)((IntPtr)pfp + 8);
                int wet = xutl_val2wet(value);
                int dry = xutl_val2dry(value);
                // Both writes use the same value read once from offset 8, so wet and dry always
                // come from one consistent input.
                aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 12, wet);
                aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 13, dry);
            }
            else
            {
                result = auiy(msg, pfp);
            }

            return result;
        }

        internal static unsafe int axae(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Produces two linear modulation outputs, but only while on is nonzero. The second call
        /// targets slots 12 and 13, the same pair axad writes, so direct edits and modulation reach
        /// the same wet and dry slots. Its trailing arguments 0 and 1 differ from the first call's
        /// 0 and 0.
        /// </summary>
        internal static unsafe void axaf(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 8, 9, 10, 1, 128, 0, 0);
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 7, 14, 15, 12, 13, 0, 1);
            }
        }

        /// <summary>
        /// Toggles modulation for slot 8, the first slot axaf passes to xutl_dmod_out_ln. Every
        /// on/off handler in this file uses the first slot of the modulation callback just before
        /// it, so change the two together.
        /// </summary>
        internal static unsafe void axag(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 8, 1, on);
        }

        /// <summary>
        /// The eleven handlers from here to axar bind the OverdriveCommon helpers to one slot
        /// layout. axba to axbk and axbz to axcj repeat that layout exactly. axcy to axdi lower
        /// each number by one, except the second low-band argument and the mid-band sets 5 to 10.
        /// </summary>
        internal static unsafe int axah(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_DriveMode(msg, pfp, 11, 12, 13);
        }

        internal static unsafe int axai(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_Drive(msg, pfp, 10);
        }

        internal static unsafe int axaj(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_OutputLevel(msg, pfp, 4);
        }

        /// <summary>
        /// The low cutoff and low gain handlers share slot 14 and differ only in their last
        /// argument, 4 versus 3.
        /// </summary>
        internal static unsafe int axak(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowCutoff(msg, pfp, 14, 4);
        }

        internal static unsafe int axal(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowGain(msg, pfp, 14, 3);
        }

        /// <summary>
        /// MidFc passes 6 and 7, MidQ passes 5 and 7, and MidGain passes 5 and 6. Each band-0
        /// handler therefore leaves out a different member of the set 5 to 7, and all three share
        /// 17 as the last argument. Band 1 follows the same pattern with 8 to 10 and 22.
        /// </summary>
        internal static unsafe int axam(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)0, 6, 7, 17);
        }

        internal static unsafe int axan(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)0, 5, 7, 17);
        }

        internal static unsafe int axao(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)0, 5, 6, 17);
        }

        internal static unsafe int axap(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)1, 9, 10, 22);
        }

        internal static unsafe int axaq(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)1, 8, 10, 22);
        }

        internal static unsafe int axar(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)1, 8, 9, 22);
        }

        /// <summary>
        /// Passes the adjacent pair 27 and 28. The other amp-type bindings in this file use 17 and
        /// 18, 10 and 11, and 2 and 3.
        /// </summary>
        internal static unsafe int axat(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_amp_type(msg, pfp, 27, 28);
        }

        /// <summary>
        /// This waveform binding on slots 2 and 3 is shared unchanged by axbu, axct, axec, axep and
        /// axfe.
        /// </summary>
        internal static unsafe int axav(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 2, 3);
        }

        /// <summary>
        /// This wet/dry binding on slot 1 recurs before each modulation callback in the file.
        /// </summary>
        internal static unsafe int axaw(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// While on is nonzero and modsrc equals the value stored in parameter 16 of pid, this
        /// recomputes a value and writes it to slot 4. The value is parameter 2 plus parameter 17
        /// times val / 127, clamped to 0 through 50 and rescaled to the positive int range. The
        /// xutl_dmod_out_ln call afterwards runs whether or not the source matched.
        /// </summary>
        internal static unsafe void axax(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                if ((int)modsrc == gp_getparamvalue(pid, 16, 0, 0))
                {
                    int fval1 = gp_getparamvalue(pid, 2, 0, 0);
                    // Integer math multiplies before dividing. With parameter 17 = 20, val = 64
                    // and parameter 2 = 30, the term is 1280 / 127 = 10, so the total is 40. With
                    // val = 127 the term is 20, giving 50.
                    int fval2 = gp_getparamvalue(pid, 17, 0, 0) * val / 127 + fval1;

                    // Keeps fval2 within 0 to 50. For example, 45 plus an added 20 gives 65, which
                    // is cut to 50, and any negative sum is raised to 0.
                    if (fval2 > 50)
                    {
                        fval2 = 50;
                    }
                    else
                    {
                        int clamped;
                        if (fval2 >= 0) { clamped = fval2; } else { clamped = 0; }
                        fval2 = clamped;
                    }

                    // Treats fval2 as a fraction of 100 of 2147483647. So 50 gives 1073741823.5,
                    // which the int cast truncates to 1073741823, and 0 gives 0.
                    aumd(fxmem, block, 4, (int)(fval2 * 2.147483647E+09d / 100.0d));
                }

                // Runs even when modsrc did not match the stored source, so this output stays live
                // while slot 4 is left untouched.
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 13, 14, 15, 1, 128, 0, 0);
            }
        }

        internal static unsafe void axay(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 13, 1, on);
        }

        internal static unsafe int axba(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_DriveMode(msg, pfp, 11, 12, 13);
        }

        internal static unsafe int axbb(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_Drive(msg, pfp, 10);
        }

        internal static unsafe int axbc(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_OutputLevel(msg, pfp, 4);
        }

        internal static unsafe int axbd(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowCutoff(msg, pfp, 14, 4);
        }

        internal static unsafe int axbe(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowGain(msg, pfp, 14, 3);
        }

        internal static unsafe int axbf(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)0, 6, 7, 17);
        }

        internal static unsafe int axbg(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)0, 5, 7, 17);
        }

        internal static unsafe int axbh(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)0, 5, 6, 17);
        }

        internal static unsafe int axbi(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)1, 9, 10, 22);
        }

        internal static unsafe int axbj(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)1, 8, 10, 22);
        }

        internal static unsafe int axbk(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)1, 8, 9, 22);
        }

        /// <summary>
        /// Slot 31 here, alongside 27 to 30 and 39 to 42 below, forms this unit's chorus block. The
        /// second such block, from axcm, uses 27 to 31 and 33 to 36.
        /// </summary>
        internal static unsafe int axbl(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_dly(msg, pfp, 31);
        }

        internal static unsafe int axbm(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 28, 29);
        }

        internal static unsafe int axbn(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_frqpf(msg, pfp, 27);
        }

        internal static unsafe int axbo(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_dpth(msg, pfp, 30);
        }

        internal static unsafe int axbp(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_fback(msg, pfp, 39);
        }

        /// <summary>
        /// The wet handler passes 40 and 42, and the output-mode handler below takes 41, the slot
        /// between them. axbw's xutl_dmod_out call targets the same 40 and 42 pair.
        /// </summary>
        internal static unsafe int axbq(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_wet(msg, pfp, 40, 42);
        }

        internal static unsafe int axbs(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 41);
        }

        internal static unsafe int axbu(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 2, 3);
        }

        internal static unsafe int axbv(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Uses the same clamp and scaling as axax, but matches modsrc against parameter 22 and
        /// adds parameter 23 times val / 127 to parameter 2. Then a linear output on 19 to 21 and
        /// an xutl_dmod_out call on 16, 24 and 25 follow, targeting 40 and 42. Nothing happens
        /// while on is zero.
        /// </summary>
        internal static unsafe void axbw(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                if ((int)modsrc == gp_getparamvalue(pid, 22, 0, 0))
                {
                    int fval1 = gp_getparamvalue(pid, 2, 0, 0);
                    int fval2 = gp_getparamvalue(pid, 23, 0, 0) * val / 127 + fval1;

                    if (fval2 > 50)
                    {
                        fval2 = 50;
                    }
                    else
                    {
                        int clamped;
                        if (fval2 >= 0) { clamped = fval2; } else { clamped = 0; }
                        fval2 = clamped;
                    }

                    aumd(fxmem, block, 4, (int)(fval2 * 2.147483647E+09d / 100.0d));
                }

                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 19, 20, 21, 1, 128, 0, 0);
                // Unlike the linear helper, this call gets a single trailing 1 instead of two
                // flags.
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 16, 24, 25, 40, 42, 1);
            }
        }

        internal static unsafe void axbx(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 19, 1, on);
        }

        /// <summary>
        /// Repeats the overdrive bindings of axah to axar unchanged.
        /// </summary>
        internal static unsafe int axbz(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_DriveMode(msg, pfp, 11, 12, 13);
        }

        internal static unsafe int axca(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_Drive(msg, pfp, 10);
        }

        internal static unsafe int axcb(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_OutputLevel(msg, pfp, 4);
        }

        internal static unsafe int axcc(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowCutoff(msg, pfp, 14, 4);
        }

        internal static unsafe int axcd(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowGain(msg, pfp, 14, 3);
        }

        internal static unsafe int axce(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)0, 6, 7, 17);
        }

        internal static unsafe int axcf(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)0, 5, 7, 17);
        }

        internal static unsafe int axcg(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)0, 5, 6, 17);
        }

        internal static unsafe int axch(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)1, 9, 10, 22);
        }

        internal static unsafe int axci(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)1, 8, 10, 22);
        }

        internal static unsafe int axcj(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)1, 8, 9, 22);
        }

        internal static unsafe int axck(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 28, 29);
        }

        internal static unsafe int axcl(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_frqpf(msg, pfp, 27);
        }

        /// <summary>
        /// Slot 30 is stored directly here, where the first chorus block bound a depth helper to
        /// 30. The pdpth helper below then takes 31.
        /// </summary>
        internal static unsafe int axcm(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 30);
        }

        internal static unsafe int axcn(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_pdpth(msg, pfp, 31);
        }

        internal static unsafe int axco(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_fback(msg, pfp, 33);
        }

        /// <summary>
        /// Wet slots 34 and 36 bracket the output-mode slot 35, and they are the pair axcv
        /// modulates through xutl_dmod_out.
        /// </summary>
        internal static unsafe int axcp(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_wet(msg, pfp, 34, 36);
        }

        internal static unsafe int axcr(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 35);
        }

        internal static unsafe int axct(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 2, 3);
        }

        internal static unsafe int axcu(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Identical to axbw, down to the parameters 22 and 23 and slot 4. The only difference is
        /// that the xutl_dmod_out call targets 34 and 36.
        /// </summary>
        internal static unsafe void axcv(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                if ((int)modsrc == gp_getparamvalue(pid, 22, 0, 0))
                {
                    int fval1 = gp_getparamvalue(pid, 2, 0, 0);
                    int fval2 = gp_getparamvalue(pid, 23, 0, 0) * val / 127 + fval1;

                    if (fval2 > 50)
                    {
                        fval2 = 50;
                    }
                    else
                    {
                        int clamped;
                        if (fval2 >= 0) { clamped = fval2; } else { clamped = 0; }
                        fval2 = clamped;
                    }

                    aumd(fxmem, block, 4, (int)(fval2 * 2.147483647E+09d / 100.0d));
                }

                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 19, 20, 21, 1, 128, 0, 0);
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 16, 24, 25, 34, 36, 1);
            }
        }

        internal static unsafe void axcw(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 19, 1, on);
        }

        /// <summary>
        /// Uses the same helpers as axah onward, with the numbers lowered as noted there.
        /// </summary>
        internal static unsafe int axcy(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_DriveMode(msg, pfp, 10, 11, 12);
        }

        internal static unsafe int axcz(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_Drive(msg, pfp, 9);
        }

        internal static unsafe int axda(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_OutputLevel(msg, pfp, 3);
        }

        internal static unsafe int axdb(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowCutoff(msg, pfp, 13, 4);
        }

        internal static unsafe int axdc(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_LowGain(msg, pfp, 13, 3);
        }

        internal static unsafe int axdd(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)0, 6, 7, 16);
        }

        internal static unsafe int axde(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)0, 5, 7, 16);
        }

        internal static unsafe int axdf(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)0, 5, 6, 16);
        }

        internal static unsafe int axdg(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidFc(msg, pfp, (ODBandType)1, 9, 10, 21);
        }

        internal static unsafe int axdh(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidQ(msg, pfp, (ODBandType)1, 8, 10, 21);
        }

        internal static unsafe int axdi(EParamFuncMessage msg, UPFParam* pfp)
        {
            return OverdriveCommon_MidGain(msg, pfp, (ODBandType)1, 8, 9, 21);
        }

        internal static unsafe int axdj(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_mdly_dly(msg, pfp, 31);
        }

        internal static unsafe int axdk(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_mdly_dly(msg, pfp, 32);
        }

        internal static unsafe int axdl(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 33);
        }

        internal static unsafe int axdm(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 29);
        }

        internal static unsafe int axdn(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store2(msg, pfp, 30);
        }

        /// <summary>
        /// Performs the same wet/dry split as axad, into slots 26 and 27, which are axad's 12 and
        /// 13 shifted by 14.
        /// </summary>
        internal static unsafe int axdo(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = 0;
            if (EParamFuncMessage.PARAMFUNC_DATAWRITE == msg)
            {
                int value = *(int*)((IntPtr)pfp + 8);
                int wet = xutl_val2wet(value);
                int dry = xutl_val2dry(value);
                aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 26, wet);
                aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 27, dry);
            }
            else
            {
                result = auiy(msg, pfp);
            }

            return result;
        }

        internal static unsafe int axdp(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Uses the same clamp and scaling as axax, but keys on parameters 20 and 21 and writes
        /// slot 3, the number the axda output-level handler passes. The second linear output
        /// targets 26 and 27, the pair axdo writes.
        /// </summary>
        internal static unsafe void axdq(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                if ((int)modsrc == gp_getparamvalue(pid, 20, 0, 0))
                {
                    int fval1 = gp_getparamvalue(pid, 2, 0, 0);
                    int fval2 = gp_getparamvalue(pid, 21, 0, 0) * val / 127 + fval1;

                    if (fval2 > 50)
                    {
                        fval2 = 50;
                    }
                    else
                    {
                        int clamped;
                        if (fval2 >= 0) { clamped = fval2; } else { clamped = 0; }
                        fval2 = clamped;
                    }

                    aumd(fxmem, block, 3, (int)(fval2 * 2.147483647E+09d / 100.0d));
                }

                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 17, 18, 19, 1, 128, 0, 0);
                // Carries the same trailing 0 and 1 as axaf's second call, which targeted the
                // unshifted pair 12 and 13.
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 16, 22, 23, 26, 27, 0, 1);
            }
        }

        internal static unsafe void axdr(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 17, 1, on);
        }

        /// <summary>
        /// Each of the three wah handlers takes its own new value from offset 8 and reads the other
        /// two of cutoff (parameter 0), resonance (parameter 1) and mode (parameter 2) from
        /// storage. This way xgp_wah_freqs receives the value from the message for the parameter
        /// being edited. All three then call auiy on every message, data writes included, and
        /// return its result.
        /// </summary>
        internal static unsafe int axds(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (EParamFuncMessage.PARAMFUNC_DATAWRITE == msg)
            {
                int fcutoff = *(int*)((IntPtr)pfp + 8);
                // The short at offset 0 is the pid used for the lookups, so the other two values
                // come from the same pid as the edited one.
                int fresonance = gp_getparamvalue(*(short*)pfp, 1, 0, 0);
                int fmode = gp_getparamvalue(*(short*)pfp, 2, 0, 0);

                // The slots 7, 10, 9 and 11 must match across all three handlers, because each
                // recomputes the same outputs from a different incoming argument.
                xgp_wah_freqs(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), fcutoff, fresonance, fmode, 7, 10, 9, 11);
            }

            return auiy(msg, pfp);
        }

        internal static unsafe int axdt(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (EParamFuncMessage.PARAMFUNC_DATAWRITE == msg)
            {
                int fresonance = *(int*)((IntPtr)pfp + 8);
                int fcutoff = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
                int fmode = gp_getparamvalue(*(short*)pfp, 2, 0, 0);

                xgp_wah_freqs(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), fcutoff, fresonance, fmode, 7, 10, 9, 11);
            }

            return auiy(msg, pfp);
        }

        internal static unsafe int axdu(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (EParamFuncMessage.PARAMFUNC_DATAWRITE == msg)
            {
                int fmode = *(int*)((IntPtr)pfp + 8);
                int fcutoff = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
                int fresonance = gp_getparamvalue(*(short*)pfp, 1, 0, 0);

                xgp_wah_freqs(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), fcutoff, fresonance, fmode, 7, 10, 9, 11);
                // Only a mode change also calls xgp_wah_response, passing the new mode, 100, and
                // slots 12 and 6. Cutoff and resonance edits leave that response untouched.
                xgp_wah_response(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), fmode, 100, 12, 6);
            }

            return auiy(msg, pfp);
        }

        internal static unsafe int axdv(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_frqpf(msg, pfp, 13);
        }

        internal static unsafe int axdw(EParamFuncMessage msg, UPFParam* pfp)
        {
            return WahCommon_Resonance(msg, pfp, 14);
        }

        internal static unsafe int axdx(EParamFuncMessage msg, UPFParam* pfp)
        {
            return WahCommon_LowPassFilterSwitch(msg, pfp, 15);
        }

        internal static unsafe int axdy(EParamFuncMessage msg, UPFParam* pfp)
        {
            // Binds the wet helper to slot 16, the slot axee's second linear modulation output
            // targets.
            return WahCommon_WahWet(msg, pfp, 16);
        }

        internal static unsafe int axea(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_amp_type(msg, pfp, 17, 18);
        }

        internal static unsafe int axec(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 2, 3);
        }

        internal static unsafe int axed(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Wah modulation runs only when parameter 2 (the mode axdu recomputes from) equals 1 and
        /// modsrc equals parameter 3. In that case, the stored cutoff and resonance from parameters
        /// 0 and 1 go with val to xgp_wah_dmod on slot 8. The two linear outputs run whenever on is
        /// nonzero, whatever the mode.
        /// </summary>
        internal static unsafe void axee(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                if (1 == gp_getparamvalue(pid, 2, 0, 0) && (int)modsrc == gp_getparamvalue(pid, 3, 0, 0))
                {
                    int fcutoff = gp_getparamvalue(pid, 0, 0, 0);
                    int fresonance = gp_getparamvalue(pid, 1, 0, 0);

                    xgp_wah_dmod(fxmem, block, val, fcutoff, fresonance, 8);
                }

                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 9, 10, 11, 1, 128, 0, 0);
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 12, 13, 14, 16, 128, 0, 0);
            }
        }

        internal static unsafe void axef(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 9, 1, on);
        }

        internal static unsafe int axeg(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_deci_pre(msg, pfp, 6, 1);
        }

        /// <summary>
        /// Multiplies val by 100 before calling xutl_fc_Hz, so a val of 25 reaches it as 2500.
        /// </summary>
        internal static unsafe void axeh(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            xutl_fc_Hz(gs, val * 100);
        }

        /// <summary>
        /// A data write derives two slots from one incoming value on a 0 to 480 scale. The
        /// display-to-value message turns text-side input into a stored value. Every other message
        /// is delegated to auiy.
        /// </summary>
        internal static unsafe int axei(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = 0;
            uint ftime;
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        // The incoming int is widened to ulong. Slot 4 receives fvalue × 2^31 /
                        // 480, so an fvalue of 120 gives 536870912.
                        ulong fvalue = (ulong)(*(int*)((IntPtr)pfp + 8));
                        // Scales parameter 0 of the pid by the remaining fraction (480 − fvalue) /
                        // 480 of 2147483647. With parameter 0 = 1 and fvalue = 120, that is 360 ×
                        // 2147483647 / 480, which integer division leaves at 1610612735. With
                        // fvalue = 0 it is the full 2147483647.
                        ulong famount = (ulong)(gp_getparamvalue(*(short*)pfp, 0, 0, 0) * (long)(480ul - fvalue) * 2147483647L) / 480ul;
                        aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 4, (int)(fvalue * 2147483648UL / 480UL));
                        aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 6, (int)famount);
                        break;
                    }

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    {
                        // Here offset 12 is read as an int, whereas the write path reads a short
                        // there.
                        ftime = (uint)(zu_fsto1000i(*(int*)((IntPtr)pfp + 12)));
                        // Results up to 99000 are divided by 100, so 4500 becomes 45. Larger
                        // results are divided by 100000, so 200000 becomes 2.
                        if (ftime <= 99000u)
                        {
                            result = (int)(ftime / 100u);
                        }
                        else
                        {
                            result = (int)(ftime / 100000u);
                        }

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

        internal static unsafe int axej(EParamFuncMessage msg, UPFParam* pfp)
        {
            // Stores slots 7 and 8 on either side of the length helper on 5, with the pre helper
            // bound to 6 and 1.
            return xutl_store(msg, pfp, 7);
        }

        internal static unsafe int axek(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_deci_length(msg, pfp, 5);
        }

        internal static unsafe int axel(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 8);
        }

        internal static unsafe int axen(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_amp_type(msg, pfp, 10, 11);
        }

        internal static unsafe int axep(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 2, 3);
        }

        internal static unsafe int axeq(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Calls xutl_change_basic first, then the two dry-mix helpers on 92 and on 93 with 95.
        /// axfg and axfr keep the same order with 91, 92, 94 and 105, 107, 109.
        /// </summary>
        internal static unsafe void axer(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 92);
            xutl_masterfx_drymix2(fxmem, block, 93, 95);
        }

        /// <summary>
        /// Produces a single linear output on slots 7 to 9, and only while on is nonzero.
        /// </summary>
        internal static unsafe void axes(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 7, 8, 9, 1, 128, 0, 0);
            }
        }

        internal static unsafe void axet(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 7, 1, on);
        }

        /// <summary>
        /// axeu to axez repeat axeg to axel exactly, including the axei arithmetic in axew. Edits
        /// to one run usually belong in the other.
        /// </summary>
        internal static unsafe int axeu(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_deci_pre(msg, pfp, 6, 1);
        }

        internal static unsafe void axev(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            xutl_fc_Hz(gs, val * 100);
        }

        internal static unsafe int axew(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = 0;
            uint ftime;
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        ulong fvalue = (ulong)(*(int*)((IntPtr)pfp + 8));
                        ulong famount = (ulong)(gp_getparamvalue(*(short*)pfp, 0, 0, 0) * (long)(480ul - fvalue) * 2147483647L) / 480ul;
                        aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 4, (int)(fvalue * 2147483648UL / 480UL));
                        aumd(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 6, (int)famount);
                        break;
                    }

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    {
                        ftime = (uint)(zu_fsto1000i(*(int*)((IntPtr)pfp + 12)));
                        if (ftime <= 99000u)
                        {
                            result = (int)(ftime / 100u);
                        }
                        else
                        {
                            result = (int)(ftime / 100000u);
                        }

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

        internal static unsafe int axex(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 7);
        }

        internal static unsafe int axey(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_deci_length(msg, pfp, 5);
        }

        internal static unsafe int axez(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 8);
        }

        /// <summary>
        /// Binds the compressor sensitivity helper to slots 20 and 21 and the attack helper to 19,
        /// with 22 stored directly after them.
        /// </summary>
        internal static unsafe int axfa(EParamFuncMessage msg, UPFParam* pfp)
        {
            return CompressorCommon_Sensivity(msg, pfp, 20, 21);
        }

        internal static unsafe int axfb(EParamFuncMessage msg, UPFParam* pfp)
        {
            return CompressorCommon_Attack(msg, pfp, 19);
        }

        internal static unsafe int axfc(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 22);
        }

        internal static unsafe int axfe(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 2, 3);
        }

        internal static unsafe int axff(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        internal static unsafe void axfg(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 91);
            xutl_masterfx_drymix2(fxmem, block, 92, 94);
        }

        /// <summary>
        /// Produces a single linear output on 9 to 11, matching the on/off slot 9 used by axfi.
        /// </summary>
        internal static unsafe void axfh(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 9, 10, 11, 1, 128, 0, 0);
            }
        }

        internal static unsafe void axfi(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 9, 1, on);
        }

        internal static unsafe int axfk(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xgp_amp_type(msg, pfp, 2, 3);
        }

        /// <summary>
        /// Stores 39 and 41 directly, around the frequency helper on 40.
        /// </summary>
        internal static unsafe int axfn(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 39);
        }

        internal static unsafe int axfo(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_frqpf(msg, pfp, 40);
        }

        internal static unsafe int axfp(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 41);
        }

        internal static unsafe int axfq(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        internal static unsafe void axfr(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 105);
            xutl_masterfx_drymix2(fxmem, block, 107, 109);
        }

        /// <summary>
        /// Produces a single linear output on 5 to 7. Nothing is written while on is zero.
        /// </summary>
        internal static unsafe void axfs(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (0 != on)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 5, 6, 7, 1, 128, 0, 0);
            }
        }

        internal static unsafe void axft(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 5, 1, on);
        }

        /// <summary>
        /// Binds the delay helper to slot 7 and, below it, the waveform helper to 4 and 5, lower
        /// than the 28 and 29 used by the chorus blocks above.
        /// </summary>
        internal static unsafe int axfu(EParamFuncMessage msg, UPFParam* pfp)
        {
            return ChorusFlangerPhaserCommon_dly(msg, pfp, 7);
        }

        internal static unsafe int axfv(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wavepf(msg, pfp, 4, 5);
        }
    }
}
