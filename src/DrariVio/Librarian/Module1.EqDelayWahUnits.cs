/*
 * Parameter callbacks and block routines for several effect units, all operating on a
 * CEffectMemory block. Handlers take a message and a UPFParam. On PARAMFUNC_DATAWRITE they combine
 * the new value with sibling parameters read through gp_getparamvalue, then write effect memory
 * through aumd or an xutl helper. Most then pass the message on to auiy. On PFM_DISPLAY_TO_VALUE
 * several handlers turn the control reading from zu_fsto1000i into a stored index. Where one
 * coefficient depends on three parameters, each of the three handlers substitutes its own new
 * value and reads the other two from storage, so the stored siblings must already be current.
 * Per-unit init routines call xutl_change_basic before their dry-mix writes; modulation and on/off
 * routines use fixed slot numbers.
 */
namespace DrariVio.Librarian
{
    partial class Module1
    {

        /// <summary>
        /// One of a trio with ausx and ausy that feed the same EQ write from parameters 8, 9 and
        /// 10, with depth taken as parameter 10 plus parameter 4. Here the new value takes the
        /// place of parameter 8. Unlike its two siblings, this handler writes whatever disprecall
        /// is.
        /// </summary>
        internal static unsafe int ausw(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int value = pfp->value;
                    int ctrl = gp_getparamvalue(pfp->pid, 9, 0, 0);
                    int ctrl_in = gp_getparamvalue(pfp->pid, 10, 0, 0);
                    int dpt = gp_getparamvalue(pfp->pid, 4, 0, 0);
                    short sid = pfp->sid;
                    CEffectMemory* pFx = pfp->pFx;
                    // The sum is limited to -36..36. For example, ctrl_in 30 with dpt 10 gives 40,
                    // which is cut to 36, and -20 with -20 gives -40, which becomes -36.
                    int dpth = ctrl_in + dpt;
                    if (dpth > 36)
                    {
                        dpth = 36;
                    }
                    else
                    {
                        if (dpth < -36)
                        {
                            dpth = -36;
                        }
                    }
                    xutl_tdpeqwrite_24_shift(pFx, sid, 12, 22, value, EFcType.TDPEQ_BASE_KIID, ctrl, ctrl_in, dpth, 3, 1);
                    // Only after the coefficients are written does the write message go on to the
                    // shared handler.
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return xgp_mpeq_f2tkstovalue(pfp->ctl);
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// Same write as ausw, but the new value stands in for ctrl (parameter 9), and nothing is
        /// written while disprecall is nonzero.
        /// </summary>
        internal static unsafe int ausx(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->disprecall == 0)
                    {
                        int value = gp_getparamvalue(pfp->pid, 8, 0, 0);
                        int ctrl = pfp->value;
                        int ctrl_in = gp_getparamvalue(pfp->pid, 10, 0, 0);
                        int dpt = gp_getparamvalue(pfp->pid, 4, 0, 0);
                        int dpth = ctrl_in + dpt;
                        if (dpth > 36)
                        {
                            dpth = 36;
                        }
                        else
                        {
                            if (dpth < -36)
                            {
                                dpth = -36;
                            }
                        }
                        short sid = pfp->sid;
                        CEffectMemory* pFx = pfp->pFx;
                        xutl_tdpeqwrite_24_shift(pFx, sid, 12, 22, value, EFcType.TDPEQ_BASE_KIID, ctrl, ctrl_in, dpth, 3, 1);
                    }
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // Integer division truncates toward zero, so a reading of 2500 gives 20, while 450
                // gives (-50)/100 = 0 rather than -1.
                return (zu_fsto1000i(pfp->ctl) - 500) / 100;
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// Third member of the trio: the new value replaces ctrl_in (parameter 10), so the clamped
        /// depth is recomputed from it.
        /// </summary>
        internal static unsafe int ausy(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->disprecall == 0)
                    {
                        int value = gp_getparamvalue(pfp->pid, 8, 0, 0);
                        int ctrl = gp_getparamvalue(pfp->pid, 9, 0, 0);
                        int ctrl_in = pfp->value;
                        int dpt = gp_getparamvalue(pfp->pid, 4, 0, 0);
                        int dpth = ctrl_in + dpt;
                        if (dpth > 36)
                        {
                            dpth = 36;
                        }
                        else
                        {
                            if (dpth < -36)
                            {
                                dpth = -36;
                            }
                        }
                        short sid = pfp->sid;
                        CEffectMemory* pFx = pfp->pFx;
                        xutl_tdpeqwrite_24_shift(pFx, sid, 12, 22, value, EFcType.TDPEQ_BASE_KIID, ctrl, ctrl_in, dpth, 3, 1);
                    }
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // Plain integer division: a reading of 2500 gives 5, and anything below 500 gives
                // 0.
                return zu_fsto1000i(pfp->ctl) / 500;
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// One of a trio with auta and autb that call ausl with parameters 13, 12 and 11 in that
        /// order. Here the new value takes the third slot, and the write happens whatever
        /// disprecall is.
        /// </summary>
        internal static unsafe int ausz(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                ausl(pfp, gp_getparamvalue(pfp->pid, 13, 0, 0), gp_getparamvalue(pfp->pid, 12, 0, 0), pfp->value);
                return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return xgp_mpeq_f3tkstovalue(pfp->ctl);
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// The new value takes ausl's second slot (parameter 12). The write is skipped while
        /// disprecall is nonzero, but the message still reaches auiy.
        /// </summary>
        internal static unsafe int auta(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->disprecall == 0)
                    {
                        ausl(pfp, gp_getparamvalue(pfp->pid, 13, 0, 0), pfp->value, gp_getparamvalue(pfp->pid, 11, 0, 0));
                    }
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return (zu_fsto1000i(pfp->ctl) - 500) / 100;
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// The new value takes ausl's first slot (parameter 13), and the other two come from
        /// storage.
        /// </summary>
        internal static unsafe int autb(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->disprecall == 0)
                    {
                        ausl(pfp, pfp->value, gp_getparamvalue(pfp->pid, 12, 0, 0), gp_getparamvalue(pfp->pid, 11, 0, 0));
                    }
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return zu_fsto1000i(pfp->ctl) / 500;
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// One of a trio with autd and aute that call ausm with parameters 16, 15 and 14 plus
        /// parameter 2. Here the new value replaces parameter 14.
        /// </summary>
        internal static unsafe int autc(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->disprecall == 0)
                    {
                        ausm(pfp->pFx, pfp->sid, gp_getparamvalue(pfp->pid, 16, 0, 0), gp_getparamvalue(pfp->pid, 15, 0, 0), pfp->value, gp_getparamvalue(pfp->pid, 2, 0, 0));
                    }
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return xgp_mpeq_f4tkstovalue(pfp->ctl);
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// The new value replaces parameter 15 in the ausm call. The display conversion is the same
        /// (reading - 500) / 100 as auta and ausx.
        /// </summary>
        internal static unsafe int autd(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->disprecall == 0)
                    {
                        ausm(pfp->pFx, pfp->sid, gp_getparamvalue(pfp->pid, 16, 0, 0), pfp->value, gp_getparamvalue(pfp->pid, 14, 0, 0), gp_getparamvalue(pfp->pid, 2, 0, 0));
                    }
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return (zu_fsto1000i(pfp->ctl) - 500) / 100;
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// The new value replaces parameter 16 in the ausm call, and the display conversion divides
        /// the reading by 500.
        /// </summary>
        internal static unsafe int aute(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->disprecall == 0)
                    {
                        ausm(pfp->pFx, pfp->sid, pfp->value, gp_getparamvalue(pfp->pid, 15, 0, 0), gp_getparamvalue(pfp->pid, 14, 0, 0), gp_getparamvalue(pfp->pid, 2, 0, 0));
                    }
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return zu_fsto1000i(pfp->ctl) / 500;
            default:
                return auiy(msg, pfp);
            }
        }

        internal static unsafe int autf(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Block init: xutl_change_basic runs first, then dry mix is applied at two fixed slots.
        /// </summary>
        internal static unsafe void autg(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 55);
            xutl_masterfx_drymix1(fxmem, block, 106);
            return;
        }

        /// <summary>
        /// Modulation hook. It does nothing while on is zero.
        /// </summary>
        internal static unsafe void auth(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                // The level is written only when this source is the one selected in parameter 3;
                // the dmod output below runs for any source.
                if ((int)modsrc == gp_getparamvalue(pid, 3, 0, 0))
                {
                    // The product is formed in 64 bits, so it cannot overflow. val 127 maps to
                    // 2147483647 and val 64 to 1082196483. A negative val is clamped to 0, and
                    // anything over 127 to int.MaxValue.
                    long level = (long)val * 2147483647/127;
                    if (level < 0L)
                    {
                        level = 0L;
                    }
                    else
                    {
                        if (level > 2147483647L)
                        {
                            level = 2147483647L;
                        }
                    }
                    aumd(fxmem, block, 46, (int)level);
                }
                // Passes the modulation on to the helper for slots 17, 18 and 19.
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 17, 18, 19, 1, 0, 0, 0);
            }
            return;
        }

        internal static unsafe void auti(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 17, 1, on);
            return;
        }

        internal static unsafe int autl(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 0);
        }
        /// <summary>
        /// The seven handlers autn through autt differ only in the index, 0 to 6, passed to autm.
        /// </summary>
        internal static unsafe int autn(EParamFuncMessage msg, UPFParam* pfp)
        {
            return autm(msg, pfp, 0);
        }

        internal static unsafe int auto(EParamFuncMessage msg, UPFParam* pfp)
        {
            return autm(msg, pfp, 1);
        }

        internal static unsafe int autp(EParamFuncMessage msg, UPFParam* pfp)
        {
            return autm(msg, pfp, 2);
        }

        internal static unsafe int autq(EParamFuncMessage msg, UPFParam* pfp)
        {
            return autm(msg, pfp, 3);
        }

        internal static unsafe int autr(EParamFuncMessage msg, UPFParam* pfp)
        {
            return autm(msg, pfp, 4);
        }

        internal static unsafe int auts(EParamFuncMessage msg, UPFParam* pfp)
        {
            return autm(msg, pfp, 5);
        }

        internal static unsafe int autt(EParamFuncMessage msg, UPFParam* pfp)
        {
            return autm(msg, pfp, 6);
        }

        internal static unsafe int autu(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        /// <summary>
        /// Init for another unit, in the same order as autg but with dry-mix slots 60 and 116.
        /// </summary>
        internal static unsafe void autv(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 60);
            xutl_masterfx_drymix1(fxmem, block, 116);
            return;
        }

        /// <summary>
        /// This unit has no per-source level: when on, only the dmod output for slots 9, 10 and 11
        /// is applied.
        /// </summary>
        internal static unsafe void autw(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 9, 10, 11, 1, 0, 0, 0);
            }
            return;
        }

        internal static unsafe void autx(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 9, 1, on);
            return;
        }

        internal static unsafe int auty(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 16);
        }

        internal static unsafe int autz(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                // The value maps linearly to 256 + value * 25.6, truncated. 0 gives 256, 5 gives
                // 384 and 10 gives 512. auuk writes slot 11 with the same formula.
                aumd(pfp->pFx, pfp->sid, 11, pfp->value * 256/10 + 256);
                return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// Delay write for slot 15; auub does the same for slot 13.
        /// </summary>
        internal static unsafe int auua(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = 0;
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    // One is added to the converted delay before storing it.
                    int delay = xutl_val2dly(pfp->value) + 1;
                    aumd(pfp->pFx, pfp->sid, 15, delay);
                    // The write path returns 0 directly and does not pass through auiy.
                    return result;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return xutl_dly2val(zu_fsto1000i(pfp->ctl));
            default:
                return auiy(msg, pfp);
            }
        }

        internal static unsafe int auub(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = 0;
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int delay = xutl_val2dly(pfp->value) + 1;
                    aumd(pfp->pFx, pfp->sid, 13, delay);
                    return result;
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return xutl_dly2val(zu_fsto1000i(pfp->ctl));
            default:
                return auiy(msg, pfp);
            }
        }

        internal static unsafe int auuc(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 17);
        }

        internal static unsafe int auud(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 20);
        }

        internal static unsafe int auue(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_leqpf_byFc_shift(msg, pfp, 0, 17, 1);
        }

        /// <summary>
        /// A stored value of 0 sets bFreeHz to 1, and any other value sets it to 0.
        /// </summary>
        internal static unsafe int auuf(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int bFreeHz = pfp->value == 0 ? 1 : 0;
                    xutl_calcandwriteleq_byFc_shift(pfp, 0, 12, bFreeHz, 1, 0);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            default:
                return auiy(msg, pfp);
            }
        }

        internal static unsafe int auug(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_heqpf_byFc_shift(msg, pfp, 3, 3, 18);
        }

        /// <summary>
        /// Same inversion of the stored value as auuf, feeding the high-side calculation with
        /// different slot arguments.
        /// </summary>
        internal static unsafe int auuh(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int bFreeHz = pfp->value == 0 ? 1 : 0;
                    xutl_calcandwriteheq_byFc_shift(pfp, 3, 3, 13, bFreeHz, 0);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            default:
                return auiy(msg, pfp);
            }
        }

        internal static unsafe int auui(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 18);
        }

        /// <summary>
        /// Init that also lays out per-block addresses. Each block owns a 262144-word window
        /// starting at block * 262144.
        /// </summary>
        internal static unsafe void auuj(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            // For block 2 the base is 524288. Slots 6 to 9 get base+0, +64, +128 and +192, slot 12
            // gets base+4096 and slot 14 gets base+131072, so every address stays below the next
            // block's base.
            int baseAddr = block * 262144;
            aumd(fxmem, block, 6, baseAddr);
            aumd(fxmem, block, 7, baseAddr + 64);
            aumd(fxmem, block, 8, baseAddr + 128);
            aumd(fxmem, block, 9, baseAddr + 192);
            aumd(fxmem, block, 12, baseAddr + 4096);
            aumd(fxmem, block, 14, baseAddr + 131072);
            xutl_masterfx_drymix1(fxmem, block, 83);
            xutl_masterfx_drymix1(fxmem, block, 91);
            return;
        }

        /// <summary>
        /// When on, three dmod outputs are applied, and slot 11 is recomputed when the source
        /// matches parameter 4.
        /// </summary>
        internal static unsafe void auuk(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 0, 1, 2, 16, 0, 1, 0);
                if ((int)modsrc == gp_getparamvalue(pid, 4, 0, 0))
                {
                    int dpt = gp_getparamvalue(pid, 3, 0, 0);
                    // Depth is parameter 5 scaled by val/127 plus parameter 3, clamped to 0..70.
                    // For example, 35 * 127 / 127 + 50 = 85 clamps to 70, which slot 11 receives
                    // as 70 * 256 / 10 + 256 = 2048.
                    int depth = gp_getparamvalue(pid, 5, 0, 0) * val/127 + dpt;
                    if (depth > 70)
                    {
                        depth = 70;
                    }
                    else
                    {
                        if (depth < 0)
                        {
                            depth = 0;
                        }
                    }
                    aumd(fxmem, block, 11, depth * 256/10 + 256);
                }
                // These run whether or not the source matched, covering slots 8-10 and 14-16.
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 8, 9, 10, 17, 0, 0, 0);
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 14, 15, 16, 18, 0, 0, 0);
            }
            return;
        }

        internal static unsafe void auul(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 14, 18, on);
            return;
        }

        internal static unsafe int auuq(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 0);
        }

        /// <summary>
        /// The stored value is cast straight to eLowMidFc, so its range has to match that enum.
        /// </summary>
        internal static unsafe int auus(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    auum(pfp->pFx, pfp->sid, (eLowMidFc)pfp->value);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // A reading of 350000 gives 3 - 1 = 2. Readings under 200000 give 0, and
                    // 600000 or more give 4.
                    int index = zu_fsto1000i(pfp->ctl)/100000 - 1;
                    if (index < 0)
                    {
                        index = 0;
                    }
                    else
                    {
                        if (index > 4)
                        {
                            index = 4;
                        }
                    }
                    return index;
                }
            default:
                return auiy(msg, pfp);
            }
        }

        /// <summary>
        /// Counterpart of auus for the eMidHighFc choice.
        /// </summary>
        internal static unsafe int auuu(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    auun(pfp->pFx, pfp->sid, (eMidHighFc)pfp->value);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // Steps are one million wide, offset by 2. For example, 4500000 gives 2, and
                    // results are clamped to 0..4.
                    int index = zu_fsto1000i(pfp->ctl) / 1000000 - 2;
                    if (index < 0)
                    {
                        index = 0;
                    }
                    else
                    {
                        if (index > 4)
                        {
                            index = 4;
                        }
                    }
                    return index;
                }
            default:
                return auiy(msg, pfp);
            }
        }

        internal static unsafe int auuz(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry_ln1(msg, pfp, 1);
        }

        internal static unsafe void auva(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 51);
            xutl_masterfx_drymix1(fxmem, block, 101);
            return;
        }

        /// <summary>
        /// Three independent checks compare the incoming source with parameters 7, 10 and 13. If
        /// the same source is set in more than one, auvb runs once for each match, with channel
        /// index 2, 3 or 4.
        /// </summary>
        internal static unsafe void auvc(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                if ((int)modsrc == gp_getparamvalue(pid, 7, 0, 0))
                {
                    auvb(fxmem, block, gp_getparamvalue(pid, 6, 0, 0), val, gp_getparamvalue(pid, 8, 0, 0), 2);
                }
                if ((int)modsrc == gp_getparamvalue(pid, 10, 0, 0))
                {
                    auvb(fxmem, block, gp_getparamvalue(pid, 9, 0, 0), val, gp_getparamvalue(pid, 11, 0, 0), 3);
                }
                if ((int)modsrc == gp_getparamvalue(pid, 13, 0, 0))
                {
                    auvb(fxmem, block, gp_getparamvalue(pid, 12, 0, 0), val, gp_getparamvalue(pid, 14, 0, 0), 4);
                }
                // The shared dmod output for slots 0, 1 and 2 runs for any source while on.
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 0, 1, 2, 1, 0, 0, 0);
            }
            return;
        }

        internal static unsafe void auvd(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 0, 1, on);
            return;
        }

        /// <summary>
        /// Stores the value directly; chgsource is not used.
        /// </summary>
        internal static void auve(short pid, short sid, int value, EChgSource chgsource)
        {
            gp_directstorevalue(pid, sid, value);
            return;
        }

        internal static void auvf(short pid, short sid)
        {
        }

        /// <summary>
        /// Returns the static lpc pointer as stored.
        /// </summary>
        internal unsafe static CCentralService.CFakeDispManager* auvg()
        {
            return lpc;
        }

        /// <summary>
        /// Returns the static loe pointer as stored.
        /// </summary>
        internal unsafe static CCentralService.CFakePE* auvh()
        {
            return loe;
        }

        /// <summary>
        /// Wah manual write (parameter 0): frequencies are rebuilt from the new value with the
        /// stored pedal position (1) and mode (2). auvj and auvk supply the other two inputs.
        /// </summary>
        internal static unsafe int auvi(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int value = pfp->value;
                short pid = pfp->pid;
                int pedalposition = gp_getparamvalue(pid, 1, 0, 0);
                int mode = gp_getparamvalue(pid, 2, 0, 0);
                xgp_wah_freqs(pfp->pFx, pfp->sid, value, pedalposition, mode, 0, 1, 2, 3);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int auvj(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int pedalposition = pfp->value;
                short pid = pfp->pid;
                int manual = gp_getparamvalue(pid, 0, 0, 0);
                int mode = gp_getparamvalue(pid, 2, 0, 0);
                xgp_wah_freqs(pfp->pFx, pfp->sid, manual, pedalposition, mode, 0, 1, 2, 3);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// The mode write refreshes both the frequencies and the response, since auvl's response
        /// also depends on mode.
        /// </summary>
        internal static unsafe int auvk(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int value = pfp->value;
                CEffectMemory* pFx = pfp->pFx;
                short sid = pfp->sid;
                short pid = pfp->pid;
                int manual = gp_getparamvalue(pid, 0, 0, 0);
                int pedalposition = gp_getparamvalue(pid, 1, 0, 0);
                xgp_wah_freqs(pFx, sid, manual, pedalposition, value, 0, 1, 2, 3);
                int peak = gp_getparamvalue(pid, 4, 0, 0);
                xgp_wah_response(pFx, sid, value, peak, 8, 5);
                int tempoSync = gp_getparamvalue(pid, 10, 0, 0);
                int lfoFreq = gp_getparamvalue(pid, 11, 0, 0);
                // Parameter 14 is set to 1 only in mode 2 with tempo sync 1 and LFO frequency
                // below 40, and it is cleared otherwise. auvq and auvr can only clear it again.
                if (value == 2 && tempoSync == 1 && lfoFreq < 40)
                {
                    gp_directstorevalue(pfp->pid, 14, 1);
                }
                else
                {
                    gp_directstorevalue(pfp->pid, 14, 0);
                }
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Peak write: the response is recomputed from the new peak and the stored mode.
        /// </summary>
        internal unsafe static int auvl(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int peak = pfp->value;
                short pid = pfp->pid;
                int mode = gp_getparamvalue(pid, 2, 0, 0);
                xgp_wah_response(pfp->pFx, pfp->sid, mode, peak, 8, 5);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int auvm(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 4);
        }

        internal static unsafe int auvn(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 6);
        }

        internal static unsafe int auvo(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_frqpf_tempo(msg, pfp, 11, 10);
        }

        internal static unsafe int auvp(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_frqamtpf(msg, pfp);
        }

        internal static unsafe int auvq(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = xutl_bpmmidipf(msg, pfp, 11, 7, 11, 12, 13, 14, lpq);
            // After the BPM handler runs, the parameter 14 flag is cleared on any write while mode
            // is not 2.
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE && gp_getparamvalue(pfp->pid, 2, 0, 0) != 2)
            {
                gp_directstorevalue(pfp->pid, 14, 0);
            }
            return result;
        }

        internal static unsafe int auvr(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = xutl_bpmpf(msg, pfp, 11, 10, 12, 13, 14, lpq);
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE && gp_getparamvalue(pfp->pid, 2, 0, 0) != 2)
            {
                gp_directstorevalue(pfp->pid, 14, 0);
            }
            return result;
        }

        internal static unsafe int auvs(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_basepf(msg, pfp, 11, 10, 11, 13, lpq);
        }

        internal static unsafe int auvt(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_timespf(msg, pfp, 11, 10, 11, 12, lpq);
        }

        internal static unsafe int auvu(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                // The multiply is done in 64 bits, so 50 gives -1073741823 (truncated toward zero)
                // and 100 gives -2147483647.
                aumd(pfp->pFx, pfp->sid, 9, (int)(pfp->value * -2147483647L/100L));
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int auvv(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                // A value of 0 writes 0 and a value of 1 writes int.MaxValue.
                aumd(pfp->pFx, pfp->sid, 10, (int)((long)pfp->value * 2147483647L));
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int auvw(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_wetdry(msg, pfp, 12, 13);
        }

        /// <summary>
        /// On write, the LFO type updates the shift, speed/phase and source slots, and 0 is
        /// returned without calling auiy. Every other message goes to the common type handler.
        /// </summary>
        internal static unsafe int auvx(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result = 0;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                eFxLFOType lfoType = (eFxLFOType)pfp->value;
                xutl_cmnlfopatch_SHIFT(pfp->pFx, pfp->sid, lfoType, 0);
                xutl_cmnlfopatch_SPEEDPHASE(pfp->pFx, pfp->sid, lfoType, 1, 11, 21);
                xutl_cmnlfopatch_SOURCE(pfp->pFx, pfp->sid, lfoType, 2);
            }
            else
            {
                result = xutl_cmnlfo_typepf(msg, pfp);
            }
            return result;
        }

        internal static unsafe int auvy(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_cmnlfo_ofspf(msg, pfp, 21);
        }

        internal static unsafe int auvz(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 14);
        }

        internal static unsafe void auwa(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 67);
            xutl_masterfx_drymix1(fxmem, block, 69);
            return;
        }

        internal static unsafe void auwc(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff(fxmem, block, pid, 17, 12, 13, on);
            return;
        }

        /// <summary>
        /// Produces allpass and resonance coefficients as a start value plus a depth, so that manu
        /// + depth equals the opposite endpoint.
        /// </summary>
        internal static unsafe void auwd(eWahMode mode, int invert, int frqbtm, int frqtop, int resobtm, int resotop, int* coefApfManu, int* coefApfDepth, int* coefResoManu, int* coefResoDepth)
        {
            int apfBtm;
            int apfTop;
            int resoBtm;
            int resoTop;
            if (mode == eWahMode.Wah_classic)
            {
                // The square is computed in 32 bits and then scaled in 64. For example, frqbtm 100
                // gives 20000 - 10000 = 10000, which becomes 1073741179.
                apfBtm = (int)((20000 - frqbtm * frqbtm) * 2147482358L/20000L);
                apfTop = (int)((20000 - frqtop * frqtop) * 2147482358L/20000L);
                // A parabola peaking at 100: r = 100 gives 10000 and 2147482358, and r = 50 gives
                // 7500 and 1610611768.
                resoBtm = (int)((200 - resobtm) * resobtm * 2147482358L/10000L);
                resoTop = (int)((200 - resotop) * resotop * 2147482358L/10000L);
            }
            else
            {
                // Modes other than Wah_classic ignore the frequency and resonance inputs and use
                // fixed endpoints.
                apfBtm = 2142114937;
                apfTop = 2091649072;
                resoBtm = 2128156294;
                resoTop = 1873679482;
            }
            // Invert swaps the start and end points, so the depth changes sign and the sweep runs
            // the other way.
            if (invert == 0)
            {
                *coefApfManu = apfBtm;
                *coefApfDepth = apfTop - apfBtm;
                *coefResoManu = resoBtm;
                *coefResoDepth = resoTop - resoBtm;
            }
            else
            {
                *coefApfManu = apfTop;
                *coefApfDepth = apfBtm - apfTop;
                *coefResoManu = resoTop;
                *coefResoDepth = resoBtm - resoTop;
            }
        }

        /// <summary>
        /// The coefficient grows with response and is subtracted from int.MaxValue, so a larger
        /// response gives a smaller result.
        /// </summary>
        internal static int auwe(int response, eSweepMode sweepmode)
        {
            int coef;
            if (sweepmode == eSweepMode.Sweep_low1)
            {
                // About 32768 per step: response 0 gives int.MaxValue - 65536 = 2147418111, and
                // 100 gives 2147483647 - 3342336 = 2144141311.
                coef = (int)((double)response * 3276799.998474121/100.0 + 65536.006680368816);
            }
            else
            {
                // In the other modes the slope below 50 is twice as steep, about 65536 per step.
                // From 50 upward the gentler slope carries on from that point (response + 50), so
                // response 49 gives about 3211264 + 65536 and response 50 about 3276800 + 65536.
                if (response < 50)
                {
                    coef = (int)((double)response * 6553600.668036882/100.0 + 65536.006680368816);
                }
                else
                {
                    coef = (int)((double)(response + 50) * 3276799.998474121/100.0 + 65536.006680368816);
                }
            }
            return int.MaxValue - coef;
        }

        /// <summary>
        /// Values below 50 give a constant. From 50 up, a quadratic term is subtracted: 50 gives
        /// 2147286712 and 100 gives 2147287039 - 2601 * 327 = 2146436512.
        /// </summary>
        internal static int auwf(int val)
        {
            if (val < 50)
            {
                return 2147287039;
            }
            int excess = val - 49;
            return 2147287039 - excess * excess * 327;
        }

        internal static unsafe int auwm(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                // The scaling is done in double and truncated by the cast, so 50 gives 1073741823
                // and 100 gives 2147483647.
                aumd(pfp->pFx, pfp->sid, 12, (int)((double)pfp->value * 2147483647.0/100.0));
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Mode write: it selects one of three gain slots and refreshes the sweep coefficient,
        /// because auwe's curve depends on the mode.
        /// </summary>
        internal static unsafe int auwq(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int value = pfp->value;
                int gainMode0;
                int gainMode1;
                int gainMode2;
                // Exactly one of slots 8, 9 and 10 gets 1073741824 for values 0, 1 and 2. Any
                // other value zeroes all three.
                switch (value)
                {
                case 0:
                    gainMode0 = 1073741824;
                    gainMode1 = 0;
                    gainMode2 = 0;
                    break;
                case 1:
                    gainMode0 = 0;
                    gainMode1 = 1073741824;
                    gainMode2 = 0;
                    break;
                case 2:
                    gainMode0 = 0;
                    gainMode1 = 0;
                    gainMode2 = 1073741824;
                    break;
                default:
                    gainMode0 = 0;
                    gainMode1 = 0;
                    gainMode2 = 0;
                    break;
                }
                aumd(pfp->pFx, pfp->sid, 8, gainMode0);
                aumd(pfp->pFx, pfp->sid, 9, gainMode1);
                aumd(pfp->pFx, pfp->sid, 10, gainMode2);
                // The stored response (parameter 10) is reused with the new value cast to
                // eSweepMode, so slot 13 follows the new curve.
                int response = gp_getparamvalue(pfp->pid, 10, 0, 0);
                int coef = auwe(response, (eSweepMode)value);
                aumd(pfp->pFx, pfp->sid, 13, coef);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int auwr(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 15);
        }

        /// <summary>
        /// Response write: the sweep coefficient uses the mode stored in parameter 7, and the
        /// resonance coefficient depends only on the value.
        /// </summary>
        internal static unsafe int auws(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int value = pfp->value;
                short pid = pfp->pid;
                eSweepMode sweepmode = (eSweepMode)gp_getparamvalue(pid, 7, 0, 0);
                int sweepCoef = auwe(value, sweepmode);
                int resoCoef = auwf(value);
                aumd(pfp->pFx, pfp->sid, 13, sweepCoef);
                aumd(pfp->pFx, pfp->sid, 14, resoCoef);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int auwt(EParamFuncMessage msg, UPFParam* pfp)
        {
            return xutl_store(msg, pfp, 11);
        }
    }
}
