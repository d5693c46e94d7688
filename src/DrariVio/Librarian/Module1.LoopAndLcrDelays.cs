/*
 * Parameter functions and modulation handlers for several tempo-syncable delay effects and a few
 * level, mix and polarity effects, almost all of them writing fixed-point words into an effect
 * memory block through aumd. Init routines set up a block, modulation handlers take a source and
 * value and act only while on is nonzero, and parameter functions act on PARAMFUNC_DATAWRITE and
 * then hand the message to auiy. Delay times come from xutl_bpm2dly, using a stored BPM x100
 * parameter or, when that is below 0xfa0, a cached tempo (slk, smo or snn), and are clamped to a
 * per-effect maximum. The cached tempos are refreshed from aujc() in the ControlChange37 branches,
 * so later writes that fall back to the cache use the last tempo seen there.
 */
namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>
        /// Prepares a block: xutl_change_basic with mode 2, two single dry-mix setups, then slot 13
        /// gets a per-block offset that grows by 262144 (0x40000) per block, e.g. block 2 gets
        /// 524288.
        /// </summary>
        internal static unsafe void axpg(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 62);
            xutl_masterfx_drymix1(fxmem, block, 64);
            aumd(fxmem, block, 13, block * 262144);
        }

        /// <summary>
        /// Does nothing while on is 0; otherwise passes the source and value to the three xutl_dmod
        /// helpers in this order, each with this effect's fixed slot and parameter numbers.
        /// </summary>
        internal static unsafe void axph(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 11, 12, 9, 0x7fffffff);
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 10, 0, 1, 0);
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 14, 15, 16, 11, 12, 0);
            }
        }

        /// <summary>
        /// Uses 14, 11 and 12, the same numbers axph passes to xutl_dmod_out.
        /// </summary>
        internal static unsafe void axpi(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff(fxmem, block, pid, 14, 11, 12, on);
        }

        /// <summary>
        /// Hands the message to xutl_dlylnpf with index 0; axpk below differs only in passing 1.
        /// </summary>
        internal static unsafe int axpj(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dlylnpf(msg, pfp, 0);
        }

        internal static unsafe int axpk(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dlylnpf(msg, pfp, 1);
        }

        /// <summary>
        /// Like axpg, but with the 84/86 dry-mix setups and two consecutive offsets: slot 12 gets
        /// block * 0x40000 and slot 13 that plus 0x40000, so block 1 gives 262144 and 524288.
        /// </summary>
        internal static unsafe void axpl(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 84);
            xutl_masterfx_drymix1(fxmem, block, 86);
            int offset = block * 0x40000;

            aumd(fxmem, block, 12, offset);
            aumd(fxmem, block, 13, offset + 0x40000);
        }

        /// <summary>
        /// Returns a clamped delay for a tempo: a bpmx100 below BPM_MINx100 is replaced by
        /// tempo_midi, so with a floor of 4000 a bpmx100 of 3000 falls back while 12000 is used as
        /// is; the xutl_bpm2dly result is then capped at maxloop. axpo's synced branch repeats this
        /// rule inline.
        /// </summary>
        internal static int axpn(int bpmx100, int @base, int times, int tempo_midi, int maxloop, int BPM_MINx100)
        {
            // Both choices are narrowed to short, the type xutl_bpm2dly takes for the tempo.
            short bpm = (bpmx100 < BPM_MINx100) ? ((short)tempo_midi) : ((short)bpmx100);
            int val = xutl_bpm2dly(bpm, (short)times, (short)@base, 0);
            if (val > maxloop)
            {
                val = maxloop;
            }
            return val;
        }

        /// <summary>
        /// Computes the hold word (slot 0x12) and the delay word (slot 0x10) for the loop delay and
        /// writes both. Callers pass their changed parameter from mtvalue and read the rest from
        /// storage, so axpp, axpx, axpz, axqb and axqd all leave the same two words for the same
        /// set of parameter values.
        /// </summary>
        internal static unsafe void axpo(EParamFuncMessage msg, UPFParam* pfp, int iBpmSync, int iLoopValue, int bpmx100, int @base, int times, int tempo_midi, int maxloop, int BPM_MINx100)
        {
            int delay;
            int delayValue;
            int holdValue;
            // Unsynced: a loop value of 0 sets hold to 0x40000000 with no delay; any other value
            // clears hold and gives delay = loop value * 0x30, e.g. 100 gives 4800.
            if (iBpmSync == 0)
            {
                if (iLoopValue == 0)
                {
                    holdValue = 0x40000000;
                    delayValue = 0;
                }
                else
                {
                    holdValue = 0;
                    delayValue = iLoopValue * 0x30;
                }
            }
            else
            {
                // Synced: hold is cleared and the delay comes from tempo, base and times as in
                // axpn, with the cap applied.
                holdValue = 0;
                short bpm = (bpmx100 < BPM_MINx100) ? ((short)tempo_midi) : ((short)bpmx100);
                delay = xutl_bpm2dly(bpm, (short)times, (short)@base, 0);
                if (delay > maxloop)
                {
                    delay = maxloop;
                }
                delayValue = delay;
            }
            // Hold is written before delay; axqi's tempo path writes the same two slots in the
            // same order.
            aumd((int*)(pfp->efmem), pfp->block, 0x12, holdValue);
            aumd((int*)(pfp->efmem), pfp->block, 0x10, delayValue);
        }

        /// <summary>
        /// Loop-value writer: the new value is mtvalue, while sync (0x0b), BPM (0x0c), base (0x0d)
        /// and times (14) are read from the stored parameters of the same pid. slk is the fallback
        /// tempo, 0x3fd19 the delay cap and 0xfa0 the BPM floor.
        /// </summary>
        internal static unsafe int axpp(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                short pid = (short)pfp->pvalue;
                int iBpmSync = gp_getparamvalue(pid, 0x0b, 0, 0);
                int iLoopValue = pfp->mtvalue;
                int bpmx100 = gp_getparamvalue(pid, 0x0c, 0, 0);
                int baseValue = gp_getparamvalue(pid, 0x0d, 0, 0);
                int times = gp_getparamvalue(pid, 14, 0, 0);
                axpo(msg, pfp, iBpmSync, iLoopValue, bpmx100, baseValue, times, slk, 0x3fd19, 0xfa0);
            }
            // Every message, including a handled DATAWRITE, ends in auiy, and its result is
            // returned.
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Turns mtvalue into an on/off word for slot 2: any nonzero value gives 0x7fffffff, zero
        /// gives 0.
        /// </summary>
        internal static unsafe int axpr(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int value;
                if (pfp->mtvalue != 0)
                {
                    value = 0x7fffffff;
                }
                else
                {
                    value = 0;
                }
                aumd((int*)(pfp->efmem), pfp->block, 2, value);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Slot 8 gets 0x40000000 only when mtvalue is 0 and the modulation source stored in param
        /// 2 is below 0x40; otherwise 0. axqi also rewrites slot 8 whenever param 2's source sends
        /// a value.
        /// </summary>
        internal static unsafe int axpt(EParamFuncMessage msg, UPFParam* pfp)
        {
            int value;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int mtvalue = pfp->mtvalue;
                EDynaModSrc modSrc = (EDynaModSrc)gp_getparamvalue((short)pfp->pvalue, 2, 0, 0);
                if ((mtvalue == 0) && (modSrc < ((EDynaModSrc)0x40)))
                {
                    value = 0x40000000;
                }
                else
                {
                    value = 0;
                }
                aumd((int*)(pfp->efmem), pfp->block, 8, value);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Slot 17 = (100 - mtvalue) * 2147483647 / 200 in double, truncated to int: mtvalue 0
        /// gives 1073741823, 100 gives 0 and -100 gives 2147483647.
        /// </summary>
        internal static unsafe int axpv(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                aumd((int*)(pfp->efmem), pfp->block, 17, (int)((214748364700.0 - (((double)pfp->mtvalue) * 2147483647.0)) / 200.0));
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Wet/dry handling is left to xutl_wetdry with arguments 1 and 0.
        /// </summary>
        internal static unsafe int axpw(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry(msg, pfp, 1, 0);
        }

        /// <summary>
        /// Sync on/off writer: recomputes the loop words through axpo, then stores param 15
        /// directly. It becomes 0 when sync is off; when sync is on it becomes 1 if the stored BPM
        /// is below 0xfa0, the case where slk is the tempo in use. axqi follows ControlChange37
        /// tempo changes only while param 15 is 1.
        /// </summary>
        internal static unsafe int axpx(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                short pid = (short)pfp->pvalue;
                int iBpmSync = pfp->mtvalue;
                int bpmx100 = gp_getparamvalue(pid, 12, 0, 0);
                int iLoopValue = gp_getparamvalue(pid, 10, 0, 0);
                int baseValue = gp_getparamvalue(pid, 13, 0, 0);
                int times = gp_getparamvalue(pid, 14, 0, 0);
                axpo(msg, pfp, iBpmSync, iLoopValue, bpmx100, baseValue, times, slk, 0x3fd19, 0xfa0);
                if (iBpmSync == 0)
                {
                    gp_directstorevalue(pid, 15, 0);
                }
                else
                {
                    int useMidiTempo = (bpmx100 < 0xfa0) ? 1 : 0;
                    gp_directstorevalue(pid, 15, useMidiTempo);
                }
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// BPM writer: the same axpo recomputation and param 15 update as axpx, but here the new
        /// BPM is mtvalue and sync is read from param 0x0b.
        /// </summary>
        internal static unsafe int axpz(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                short pid = (short)pfp->pvalue;
                int iBpmSync = gp_getparamvalue(pid, 0x0b, 0, 0);
                int iLoopValue = gp_getparamvalue(pid, 0x0a, 0, 0);
                int bpmx100 = pfp->mtvalue;
                int baseValue = gp_getparamvalue(pid, 13, 0, 0);
                int times = gp_getparamvalue(pid, 14, 0, 0);
                axpo(msg, pfp, iBpmSync, iLoopValue, bpmx100, baseValue, times, slk, 0x3fd19, 0xfa0);
                if (iBpmSync == 0)
                {
                    gp_directstorevalue(pid, 15, 0);
                }
                else
                {
                    // Uses the incoming BPM, so param 15 matches the value axpo has just used.
                    int useMidiTempo = (pfp->mtvalue < 0xfa0) ? 1 : 0;
                    gp_directstorevalue(pid, 15, useMidiTempo);
                }
                // DATAWRITE returns here; the display conversion below returns its own result
                // without calling auiy.
                return auiy(msg, pfp);
            }
            else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
            {
                // A converted value strictly between 0 and 0x3d0900 is raised to 0xfa0, and
                // anything else is divided by 1000: 12000000 gives 12000, 2000000 gives 4000 and 0
                // gives 0. The threshold itself gives 4000 = 0xfa0 either way.
                int value = zu_fsto100000i(pfp->vtfval);
                return ((value <= 0) || (value >= 0x3d0900)) ? (value / 0x3e8) : 0xfa0;
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Base writer: the new base is mtvalue, the other loop inputs are read from storage, then
        /// axpo runs; param 15 is not touched, since sync and BPM are unchanged. axqd below does
        /// the same for times.
        /// </summary>
        internal static unsafe int axqb(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                short pid = (short)pfp->pvalue;
                int iBpmSync = gp_getparamvalue(pid, 0x0b, 0, 0);
                int iLoopValue = gp_getparamvalue(pid, 0x0a, 0, 0);
                int bpmx100 = gp_getparamvalue(pid, 0x0c, 0, 0);
                int baseValue = pfp->mtvalue;
                int times = gp_getparamvalue(pid, 14, 0, 0);
                axpo(msg, pfp, iBpmSync, iLoopValue, bpmx100, baseValue, times, slk, 0x3fd19, 0xfa0);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axqd(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                short pid = (short)pfp->pvalue;
                int iBpmSync = gp_getparamvalue(pid, 0x0b, 0, 0);
                int iLoopValue = gp_getparamvalue(pid, 0x0a, 0, 0);
                int bpmx100 = gp_getparamvalue(pid, 0x0c, 0, 0);
                int baseValue = gp_getparamvalue(pid, 13, 0, 0);
                int times = pfp->mtvalue;
                axpo(msg, pfp, iBpmSync, iLoopValue, bpmx100, baseValue, times, slk, 0x3fd19, 0xfa0);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Returns the unclamped delay for the BPM in param 12 with the caller's base and times,
        /// falling back to slk below 0xfa0.
        /// </summary>
        internal static int axqe(short pid, int @base, int times)
        {
            int bpmParam = gp_getparamvalue(pid, 12, 0, 0);
            short bpm = (bpmParam < 0xfa0) ? slk : ((short)bpmParam);
            return xutl_bpm2dly(bpm, (short)times, (short)@base, 0);
        }

        /// <summary>
        /// Returns 1 when axqe's delay is above the 0x3fd19 cap that axpo would clamp to, and 0
        /// otherwise.
        /// </summary>
        internal static int axqf(short pid, int @base, int times)
        {
            return (axqe(pid, @base, times) > 0x3fd19) ? 1 : 0;
        }

        /// <summary>
        /// Init variant using paired dry-mix setups 0x97/0x98 and 0x9a/0x9b, with slot 13 set to
        /// block * 262144 as in axpg.
        /// </summary>
        internal static unsafe void axqh(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix2(fxmem, block, 0x97, 0x98);
            xutl_masterfx_drymix2(fxmem, block, 0x9a, 0x9b);
            aumd(fxmem, block, 13, block * 262144);
        }

        /// <summary>
        /// When on, each block below reacts only if modsrc equals the source stored in its
        /// parameter; the checks are independent, so one source can drive several targets in one
        /// call.
        /// </summary>
        internal static unsafe void axqi(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                // Param 5 source: amount = param 6 * val / 0x7f in integer math plus the param 4
                // offset, then the axpv formula. E.g. depth 50, val 127 and offset 0 give 50 and
                // 536870911. Any amount outside -100..100 is clamped to 0 or 2147483647.
                if (modsrc == ((EDynaModSrc)gp_getparamvalue(pid, 5, 0, 0)))
                {
                    int offsetValue = gp_getparamvalue(pid, 4, 0, 0);
                    double value = (214748364700.0 - ((((gp_getparamvalue(pid, 6, 0, 0) * val) / 0x7f) + offsetValue) * 2147483647.0)) / 200.0;
                    if (value > 2147483647.0)
                    {
                        value = 2147483647.0;
                    }
                    else if (value < 0.0)
                    {
                        value = 0.0;
                    }
                    aumd(fxmem, block, 0x11, (int)value);
                }
                // Param 0 source acts as a switch: a val of 0x40 or more sets slot 3 to
                // 0x7fffffff, and a lower val clears it.
                if (modsrc == ((EDynaModSrc)gp_getparamvalue(pid, 0, 0, 0)))
                {
                    if (val >= 0x40)
                    {
                        aumd(fxmem, block, 3, 0x7fffffff);
                    }
                    else
                    {
                        aumd(fxmem, block, 3, 0);
                    }
                }
                // Param 2 source: slot 8 gets 0x40000000 only while val is below 0x40 and param 3
                // is 0, else 0. axpt writes the same slot.
                if (modsrc == ((EDynaModSrc)gp_getparamvalue(pid, 2, 0, 0)))
                {
                    int switchMode = gp_getparamvalue(pid, 3, 0, 0);
                    if ((val < 0x40) && (switchMode == 0))
                    {
                        aumd(fxmem, block, 8, 0x40000000);
                    }
                    else
                    {
                        aumd(fxmem, block, 8, 0);
                    }
                }
                // Tempo follow: runs only for ControlChange37 with sync (param 11) and the param
                // 15 flag both at 1. The stored BPM is still checked, and aujc()'s tempo replaces
                // it when it is below 0xfa0.
                if ((modsrc == EDynaModSrc.ControlChange37) && ((gp_getparamvalue(pid, 11, 0, 0) == 1) && (gp_getparamvalue(pid, 15, 0, 0) == 1)))
                {
                    int midiTempo = aujc();
                    int times = gp_getparamvalue(pid, 14, 0, 0);
                    int baseValue = gp_getparamvalue(pid, 13, 0, 0);
                    int bpm = gp_getparamvalue(pid, 12, 0, 0);
                    if (bpm < 0xfa0)
                    {
                        bpm = midiTempo;
                    }
                    int delay = xutl_bpm2dly((short)bpm, (short)times, (short)baseValue, 0);
                    // Uses the same 0x3fd19 cap that the parameter functions pass to axpo.
                    if (delay > 0x3fd19)
                    {
                        delay = 0x3fd19;
                    }
                    // Clears hold and writes the new delay, the same result as axpo's synced
                    // branch.
                    aumd(fxmem, block, 0x12, 0);
                    aumd(fxmem, block, 0x10, delay);
                    // slk is refreshed after the write so that later PARAMFUNC_DATAWRITE calls through axpo,
                    // and axqe, fall back to this same tempo.
                    slk = aujc();
                }
                // Runs on every call while on, after any of the targeted updates above.
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8, 9, 1, 0, 0);
            }
        }

        /// <summary>
        /// Uses 7, 1 and 0, the same numbers axqi passes to xutl_dmod_out.
        /// </summary>
        internal static unsafe void axqj(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff(fxmem, block, pid, 7, 1, 0, on);
        }

        /// <summary>
        /// All handling is in xutl_lcdly_bpmpf, with smo as the fallback tempo, 0x7ffff as the
        /// delay cap and 0xfa0 as the BPM floor.
        /// </summary>
        internal static unsafe int axql(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_lcdly_bpmpf(msg, pfp, 0, 1, 2, 2, 3, 5, 6, 8, 9, 1, smo, 0x7ffff, 0xfa0, 1);
        }

        /// <summary>
        /// axqn, axqp and axqr call xutl_lcdly_basepf with indices 0, 1 and 2 and parameter numbers
        /// 3, 6 and 9, sharing smo, 0x7ffff and 0xfa0.
        /// </summary>
        internal static unsafe int axqn(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_lcdly_basepf(msg, pfp, 0, 0, 3, smo, 0x7ffff, 0xfa0, 1);
        }

        internal static unsafe int axqp(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_lcdly_basepf(msg, pfp, 1, 0, 6, smo, 0x7ffff, 0xfa0, 1);
        }

        internal static unsafe int axqr(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_lcdly_basepf(msg, pfp, 2, 0, 9, smo, 0x7ffff, 0xfa0, 1);
        }

        /// <summary>
        /// Counterparts of the base functions: xutl_lcdly_timespf with indices 0, 1 and 2 and
        /// parameter numbers 2, 5 and 8.
        /// </summary>
        internal static unsafe int axqt(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_lcdly_timespf(msg, pfp, 0, 0, 2, smo, 0x7ffff, 0xfa0, 1);
        }

        internal static unsafe int axqv(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_lcdly_timespf(msg, pfp, 1, 0, 5, smo, 0x7ffff, 0xfa0, 1);
        }

        internal static unsafe int axqx(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_lcdly_timespf(msg, pfp, 2, 0, 8, smo, 0x7ffff, 0xfa0, 1);
        }

        /// <summary>
        /// Slot 3 = mtvalue * 2147483647 / 50 in double, truncated: 50 gives 2147483647, 25 gives
        /// 1073741823 and 0 gives 0. axqz and axra do the same for slots 4 and 5.
        /// </summary>
        internal static unsafe int axqy(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                aumd((int*)(pfp->efmem), pfp->block, 3, (int)((((double)pfp->mtvalue) * 2147483647.0) / 50.0));
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axqz(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                aumd((int*)(pfp->efmem), pfp->block, 4, (int)((((double)pfp->mtvalue) * 2147483647.0) / 50.0));
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axra(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                aumd((int*)(pfp->efmem), pfp->block, 5, (int)((((double)pfp->mtvalue) * 2147483647.0) / 50.0));
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Returns the unclamped delay for the BPM in param 0, falling back to smo below 0xfa0.
        /// </summary>
        internal static int axrb(short pid, int @base, int times)
        {
            int bpmParam = gp_getparamvalue(pid, 0, 0, 0);
            short bpm = (bpmParam < 0xfa0) ? smo : ((short)bpmParam);
            return xutl_bpm2dly(bpm, (short)times, (short)@base, 0);
        }

        /// <summary>
        /// Returns 0 when all three delays are within 0x7ffff and 1 when any exceeds it; evaluation
        /// stops at the first one over the cap.
        /// </summary>
        internal static int axrc(short pid, int basel, int timesl, int basec, int timesc, int baser, int timesr)
        {
            return (((axrb(pid, basel, timesl) <= 0x7ffff) && (axrb(pid, basec, timesc) <= 0x7ffff)) && (axrb(pid, baser, timesr) <= 0x7ffff)) ? 0 : 1;
        }

        /// <summary>
        /// Same setup as axpg.
        /// </summary>
        internal static unsafe void axre(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 62);
            xutl_masterfx_drymix1(fxmem, block, 64);
            aumd(fxmem, block, 13, block * 262144);
        }

        /// <summary>
        /// On ControlChange37 with param 1 at 1, smo is refreshed from aujc() first, so both the
        /// fallback below and later calls that pass smo use the new tempo. Then three delays are
        /// built from one BPM and written to slots 0, 1 and 2.
        /// </summary>
        internal static unsafe void axrf(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                int delayL;
                int timesL;
                int baseL;
                short bpm;
                if ((gp_getparamvalue(pid, 1, 0, 0) == 1) && (modsrc == EDynaModSrc.ControlChange37))
                {
                    smo = aujc();
                    int bpmParam = gp_getparamvalue(pid, 0, 0, 0);
                    if (bpmParam < 0xfa0)
                    {
                        bpmParam = smo;
                    }
                    baseL = gp_getparamvalue(pid, 2, 0, 0);
                    timesL = gp_getparamvalue(pid, 3, 0, 0);
                    // All three delays share this tempo; the base/times pairs 2/3, 5/6 and 8/9
                    // each give their own delay, capped at 0x7ffff.
                    bpm = (short)bpmParam;
                    delayL = xutl_bpm2dly(bpm, (short)timesL, (short)baseL, 0);
                    if (delayL > 0x7ffff)
                    {
                        delayL = 0x7ffff;
                    }
                    aumd(fxmem, block, 0, delayL);
                    int baseC = gp_getparamvalue(pid, 5, 0, 0);
                    int timesC = gp_getparamvalue(pid, 6, 0, 0);
                    int delayC = xutl_bpm2dly(bpm, (short)timesC, (short)baseC, 0);
                    if (delayC > 0x7ffff)
                    {
                        delayC = 0x7ffff;
                    }
                    aumd(fxmem, block, 1, delayC);
                    int baseR = gp_getparamvalue(pid, 8, 0, 0);
                    int timesR = gp_getparamvalue(pid, 9, 0, 0);
                    int delayR = xutl_bpm2dly(bpm, (short)timesR, (short)baseR, 0);
                    if (delayR > 0x7ffff)
                    {
                        delayR = 0x7ffff;
                    }
                    aumd(fxmem, block, 2, delayR);
                }
                // The modulation helpers run on every call while on, after any tempo update.
                xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 0x11, 0x12, 9, 0x7fffffff);
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 12, 13, 14, 10, 0, 1, 0);
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 20, 0x15, 0x16, 11, 12, 0);
            }
        }

        /// <summary>
        /// Uses 20, 11 and 12, the same numbers axrf passes to xutl_dmod_out.
        /// </summary>
        internal static unsafe void axrg(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff(fxmem, block, pid, 20, 11, 12, on);
        }

        /// <summary>
        /// The two-channel delay functions below all pass snn as the fallback tempo, 0x3ffff as the
        /// cap and 0xfa0 as the BPM floor, with index 0 or 1 choosing the channel's parameter
        /// numbers.
        /// </summary>
        internal static unsafe int axri(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dly_bpmpf(msg, pfp, 0, 1, 2, 3, 4, 6, 7, 8, 1, snn, 0x3ffff, 0xfa0);
        }

        internal static unsafe int axrk(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dly_basepf(msg, pfp, 0, 0, 3, 4, snn, 0x3ffff, 0xfa0);
        }

        internal static unsafe int axrm(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dly_basepf(msg, pfp, 1, 0, 7, 8, snn, 0x3ffff, 0xfa0);
        }

        internal static unsafe int axro(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dly_timespf(msg, pfp, 0, 0, 2, 4, snn, 0x3ffff, 0xfa0);
        }

        internal static unsafe int axrq(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dly_timespf(msg, pfp, 1, 0, 6, 8, snn, 0x3ffff, 0xfa0);
        }

        /// <summary>
        /// xutl_dly_adjustpf for index 0 with parameter numbers 2 and 3; axru repeats it for index
        /// 1 with 6 and 7.
        /// </summary>
        internal static unsafe int axrs(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dly_adjustpf(msg, pfp, 0, 0, 2, 3, snn, 0x3ffff, 0xfa0);
        }

        internal static unsafe int axru(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_dly_adjustpf(msg, pfp, 1, 0, 6, 7, snn, 0x3ffff, 0xfa0);
        }

        /// <summary>
        /// Like axrb but with snn as the fallback and an adjust value passed to xutl_bpm2dly; no
        /// clamp is applied.
        /// </summary>
        internal static int axrv(short pid, int @base, int times, int adjust)
        {
            int bpmParam = gp_getparamvalue(pid, 0, 0, 0);
            short bpm = (bpmParam < 0xfa0) ? snn : ((short)bpmParam);
            return xutl_bpm2dly(bpm, (short)times, (short)@base, (short)adjust);
        }

        /// <summary>
        /// Returns 1 when the same delay as axrv is above 0x3ffff, else 0.
        /// </summary>
        internal static int axrw(short pid, int @base, int times, int adjust)
        {
            int bpmParam = gp_getparamvalue(pid, 0, 0, 0);
            short bpm = (bpmParam < 0xfa0) ? snn : ((short)bpmParam);
            int delay = xutl_bpm2dly(bpm, (short)times, (short)@base, (short)adjust);
            return (delay > 0x3ffff) ? 1 : 0;
        }

        /// <summary>
        /// Same setup as axpl: offsets block * 0x40000 and that plus 0x40000 in slots 12 and 13.
        /// </summary>
        internal static unsafe void axrz(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 84);
            xutl_masterfx_drymix1(fxmem, block, 86);
            int offset = block * 0x40000;
            aumd(fxmem, block, 12, offset);
            aumd(fxmem, block, 13, offset + 0x40000);
        }

        /// <summary>
        /// Two-channel version of axrf: snn is refreshed first, and each channel's base, times and
        /// adjust (params 2/3/4 and 6/7/8) give a delay capped at 0x3ffff, written to slots 0 and
        /// 1.
        /// </summary>
        internal static unsafe void axsa(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                int delayL;
                int timesL;
                int baseL;
                short bpm;
                if ((gp_getparamvalue(pid, 1, 0, 0) == 1) && (modsrc == EDynaModSrc.ControlChange37))
                {
                    snn = aujc();
                    int bpmParam = gp_getparamvalue(pid, 0, 0, 0);
                    if (bpmParam < 0xfa0)
                    {
                        bpmParam = snn;
                    }
                    baseL = gp_getparamvalue(pid, 2, 0, 0);
                    timesL = gp_getparamvalue(pid, 3, 0, 0);
                    int adjustL = gp_getparamvalue(pid, 4, 0, 0);
                    bpm = (short)bpmParam;
                    delayL = xutl_bpm2dly(bpm, (short)timesL, (short)baseL, (short)adjustL);
                    if (delayL > 0x3ffff)
                    {
                        delayL = 0x3ffff;
                    }
                    aumd(fxmem, block, 0, delayL);
                    int baseR = gp_getparamvalue(pid, 6, 0, 0);
                    int timesR = gp_getparamvalue(pid, 7, 0, 0);
                    int adjustR = gp_getparamvalue(pid, 8, 0, 0);
                    int delayR = xutl_bpm2dly(bpm, (short)timesR, (short)baseR, (short)adjustR);
                    if (delayR > 0x3ffff)
                    {
                        delayR = 0x3ffff;
                    }
                    aumd(fxmem, block, 1, delayR);
                }
                // The modulation helpers run on every call while on; the two xutl_dmod_out_ln
                // calls share 15 as an argument and differ in their other slot numbers.
                xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 20, 0x15, 2, 0x7fffffff);
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 13, 15, 16, 3, 0, 1, 0);
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 14, 15, 17, 4, 0, 1, 0);
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 10, 11, 12, 8, 9, 0);
            }
        }

        internal static unsafe void axsb(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff(fxmem, block, pid, 10, 8, 9, on);
        }

        /// <summary>
        /// On write, converts mtvalue through xutl_val2dly_l and passes it with param 2's stored
        /// value to axsc. axsh does the reverse pairing, so a change to either parameter hands both
        /// current values to axsc.
        /// </summary>
        internal static unsafe int axsg(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        int depth = xutl_val2dly_l(pfp->mtvalue, 0);
                        int value = gp_getparamvalue((short)pfp->pvalue, 2, 0, 0);
                        axsc(pfp->efmem, pfp->block, depth, value);
                    }
                    return auiy(msg, pfp);

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    // Display conversion: xutl_dly2val_l of the zu_fsto1000i result, returned
                    // without calling auiy.
                    return xutl_dly2val_l(zu_fsto1000i(pfp->vtfval));
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axsh(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                // Reads param 1 and converts it the same way axsg converts its own value.
                int depth = xutl_val2dly_l(gp_getparamvalue((short)pfp->pvalue, 1, 0, 0), 0);
                axsc(pfp->efmem, pfp->block, depth, pfp->mtvalue);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Slot 85 = mtvalue * 1073741823 / 100, truncated: 100 gives 1073741823 and 50 gives
        /// 536870911.
        /// </summary>
        internal static unsafe int axsi(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                aumd((int*)(pfp->efmem), pfp->block, 85, (int)((((double)pfp->mtvalue) * 1073741823.0) / 100.0));
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// 0x53 and 0x54 are also the numbers axsl and axsm pass to their helpers.
        /// </summary>
        internal static unsafe int axsj(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry(msg, pfp, 0x53, 0x54);
        }

        internal static unsafe void axsl(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 6, 7, 8, 0x53, 0x54, 0);
            }
        }

        internal static unsafe void axsm(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff(fxmem, block, pid, 6, 0x53, 0x54, on);
        }

        /// <summary>
        /// Both words come from the same mtvalue through aync with different end arguments; slot 5
        /// gets the first result divided by 0x100 (integer division, so 0x40000000 would give
        /// 0x400000), and slot 7 gets the second unchanged.
        /// </summary>
        internal static unsafe int axso(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        int level = aync(pfp->mtvalue, 0, 0x63, 0x40000000, 0);
                        int gain = aync(pfp->mtvalue, 0, 0x63, 0x3000000, 0x7fffffff);
                        aumd((int*)(pfp->efmem), pfp->block, 5, level / 0x100);
                        aumd((int*)(pfp->efmem), pfp->block, 7, gain);
                    }
                    return auiy(msg, pfp);

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    // Display conversion shared by axso, axsq, axsy, axsz and axtd: the
                    // zu_fsto1000i result divided by 1000, minus 1, e.g. 5000 gives 4 and 1999
                    // gives 0.
                    return ((zu_fsto1000i(pfp->vtfval) / 0x3e8) - 1);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// axsq, axsy, axsz and axtd each pass mtvalue to ayna with 0 and 0x63 as the first pair of
        /// arguments and write the result unchanged to one slot (4, 8, 10 and 9).
        /// </summary>
        internal static unsafe int axsq(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        int value = ayna(pfp->mtvalue, 0, 0x63, 0xc00000, 0xb0000);
                        aumd((int*)(pfp->efmem), pfp->block, 4, value);
                    }
                    return auiy(msg, pfp);

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    return ((zu_fsto1000i(pfp->vtfval) / 0x3e8) - 1);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 10 through ayna with arguments 0, 100, 0 and 0x40000000; axsu also writes
        /// slot 10 when param 6's source sends a value.
        /// </summary>
        internal static unsafe int axsr(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int value = ayna(pfp->mtvalue, 0, 100, 0, 0x40000000);
                aumd((int*)(pfp->efmem), pfp->block, 10, value);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// The 11 passed here matches the number axsu and axsv pass to their helpers.
        /// </summary>
        internal static unsafe int axss(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 11);
        }

        /// <summary>
        /// Init with change_basic mode 1, one single and one paired dry-mix setup; unlike the delay
        /// inits it writes no offset slot.
        /// </summary>
        internal static unsafe void axst(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 0x33);
            xutl_masterfx_drymix2(fxmem, block, 0x34, 0x36);
        }

        /// <summary>
        /// While on, xutl_dmod_out_ln runs for every source; if modsrc equals param 6's source,
        /// amount = param 7 * val / 0x7f + param 2, clamped to 0..100 and scaled by 1073741824/100.
        /// E.g. base 30, depth 50, val 127 give 80 and 858993459.
        /// </summary>
        internal static unsafe void axsu(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 3, 4, 5, 11, 0, 0, 0);
                if (modsrc == ((EDynaModSrc)gp_getparamvalue(pid, 6, 0, 0)))
                {
                    int baseValue = gp_getparamvalue(pid, 2, 0, 0);
                    int value = ((gp_getparamvalue(pid, 7, 0, 0) * val) / 0x7f) + baseValue;
                    if (value > 100)
                    {
                        value = 100;
                    }
                    else
                    {
                        int clamped = (value >= 0) ? value : 0;
                        value = clamped;
                    }
                    aumd(fxmem, block, 10, (int)(((double)value) * 1073741824.0 / 100.0));
                }
            }
        }

        /// <summary>
        /// Uses 3 and 11, the same numbers axsu passes to xutl_dmod_out_ln.
        /// </summary>
        internal static unsafe void axsv(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 3, 11, on);
        }

        internal static unsafe int axsy(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        int value = ayna(pfp->mtvalue, 0, 0x63, 2127707392, 1982707712);
                        aumd((int*)(pfp->efmem), pfp->block, 8, value);
                    }
                    return auiy(msg, pfp);

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    return ((zu_fsto1000i(pfp->vtfval) / 0x3e8) - 1);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axsz(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        int value = ayna(pfp->mtvalue, 0, 0x63, 2145821440, 2142878976);
                        aumd((int*)(pfp->efmem), pfp->block, 10, value);
                    }
                    return auiy(msg, pfp);

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    return ((zu_fsto1000i(pfp->vtfval) / 0x3e8) - 1);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Only mode 1 gives a nonzero word: polarity 0 gives 0x40000000, polarity 1 gives
        /// -1073741824, and any other pair gives 0. axtc and axtg compute the same mapping inline.
        /// </summary>
        internal static int axtb(int mode, int polarity)
        {
            int value = 0;
            if (mode == 1)
            {
                if (polarity == 0)
                {
                    value = 0x40000000;
                }
                else if (polarity == 1)
                {
                    value = -1073741824;
                }
            }
            return value;
        }

        /// <summary>
        /// Mode writer: slot 0x13 gets the axtb mapping of mtvalue with the polarity from param 7,
        /// and slot 20 gets 0x40000000 whenever the mode is not 1, otherwise 0. At most one of the
        /// two words is nonzero, and both are 0 for mode 1 with a polarity other than 0 or 1.
        /// </summary>
        internal static unsafe int axtc(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int mtvalue = pfp->mtvalue;
                int polarity = gp_getparamvalue((short)pfp->pvalue, 7, 0, 0);
                int bypassValue = (mtvalue != 1) ? 0x40000000 : 0;
                int value = 0;
                if (mtvalue == 1)
                {
                    if (polarity == 0)
                    {
                        value = 0x40000000;
                    }
                    else
                    {
                        int selected = (polarity == 1) ? -1073741824 : value;
                        value = selected;
                    }
                }
                aumd((int*)(pfp->efmem), pfp->block, 0x13, value);
                aumd((int*)(pfp->efmem), pfp->block, 20, bypassValue);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axtd(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    {
                        int value = ayna(pfp->mtvalue, 0, 0x63, 0, 0x7fffffff);
                        aumd((int*)(pfp->efmem), pfp->block, 9, value);
                    }
                    return auiy(msg, pfp);

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    return ((zu_fsto1000i(pfp->vtfval) / 0x3e8) - 1);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Same pattern as axtd, but with ayna's first pair 0 and 100, writing slot 0x10.
        /// </summary>
        internal static unsafe int axte(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int value = ayna(pfp->mtvalue, 0, 100, 0, 0x7fffffff);
                aumd((int*)(pfp->efmem), pfp->block, 0x10, value);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Polarity writer: the mode comes from param 3. Slot 0x13 gets the axtb mapping of mode
        /// and mtvalue, and slot 0x15 gets 0x7fffffff only for mode 1 with mtvalue 1. E.g. mode 1
        /// with mtvalue 1 writes -1073741824 and 0x7fffffff, while mode 0 writes 0 to both.
        /// </summary>
        internal static unsafe int axtg(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int switchValue;
                int mode = gp_getparamvalue((short)pfp->pvalue, 3, 0, 0);
                int mtvalue = pfp->mtvalue;
                if ((mode == 1) && (mtvalue == 1))
                {
                    switchValue = 0x7fffffff;
                }
                else
                {
                    switchValue = 0;
                }
                int value = 0;
                if (mode == 1)
                {
                    if (mtvalue == 0)
                    {
                        value = 0x40000000;
                    }
                    else
                    {
                        int selected = (mtvalue == 1) ? -1073741824 : value;
                        value = selected;
                    }
                }
                aumd((int*)(pfp->efmem), pfp->block, 0x13, value);
                aumd((int*)(pfp->efmem), pfp->block, 0x15, switchValue);
            }
            return auiy(msg, pfp);
        }
    }
}
