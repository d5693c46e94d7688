internal static partial class Module1
{
    /// <summary>
    /// Reads the int stored 12 bytes past the start of the parameter block without going through a
    /// named field. awcx, awdk, awgf and awgr pass this value to their zu_fsto conversions.
    /// </summary>
    private static unsafe int pf_initvalue(UPFParam* pfp)
    {
        return *(int*) ((byte*) pfp + 12);
    }

    /// <summary>
    /// The whole body runs only when on is non-zero.
    /// </summary>
    internal static unsafe void awcs(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        // lBufNo stays 0 when modsrc does not match parameter 2, and that 0 is what both TapeEcho_
        // calls then receive.
        int lBufNo = default;
        if (on != 0)
        {
            /* フィードバック */
            if ((int) modsrc == gp_getparamvalue(pid, 2, 0, 0))
            {
                // Multiplication runs before the division by 127. With parameter 3 at 10 and val
                // 127, 10*127*48 = 60960, and 60960 / 127 = 480.
                int lVal = gp_getparamvalue(pid, 3, 0, 0) * val * 48 / 127;
                // Continuing the example with parameter 1 at 100, 100*48 + 480 = 5280. That lies
                // inside the clamp range and is used as it is.
                lBufNo = gp_getparamvalue(pid, 1, 0, 0) * 48 + lVal;
                // The sum is clamped to 0..261663 before it reaches aumd and the TapeEcho_ calls.
                if (lBufNo < 0)
                {
                    lBufNo = 0;
                }
                else
                {
                    lBufNo = lBufNo > 261663 ? 261663 : lBufNo;
                }

                // Index 15 only gets a new value on the matching-source path; other sources leave
                // it untouched.
                aumd(fxmem, block, 15, lBufNo);
            }

            // Runs for every source while on, after index 15 has been updated, and receives the
            // clamped lBufNo together with the raw val.
            TapeEcho_DmodFeedBackLevel(fxmem, block, pid, modsrc, 16, 17, 18, lBufNo, val);

            /* WetDry調整用制御パラメータ */
            TapeEcho_DmodWetDry(fxmem, block, pid, modsrc, 24, 25, 26, lBufNo, val);
        }
    }

    internal static unsafe void awct(CEffectMemory* fxmem, short block, short pid, int on)
    {
        // Passes index 24, the same first index awcs gives TapeEcho_DmodWetDry, with 1 and 2.
        xutl_onoff(fxmem, block, pid, 24, 1, 2, on);
    }

    /// <summary>
    /// On a data write, the written value is the filter choice, and indices 19 and 3 are recomputed
    /// from it. Every message, writes included, then returns auiy's result.
    /// </summary>
    internal static unsafe int awcv(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int lFilter = pfp->val;
            // Filter 0 stores 1073741824 at index 19; any other filter value stores 0.
            aumd(pfp->fxmem, pfp->block, 19, lFilter == 0 ? 1073741824 : 0);
            // The delay comes from the stored parameter 8, not from this write. So changing the
            // filter re-derives the same index-3 value that awcx writes when the times value
            // changes.
            int lTimes = gp_getparamvalue(pfp->pid, 8, 0, 0);
            int lDelay = xutl_val2dly_l(lTimes, 0);
            if (lFilter == 1)
            {
                // Only filter 1 caps the delay at 63360; other filter values keep the full
                // xutl_val2dly_l result.
                lDelay = lDelay > 63360 ? 63360 : lDelay;
            }

            // Stored as int.MaxValue minus the delay, so a longer delay gives a smaller value. A
            // delay of 63360 stores 2147420287.
            aumd(pfp->fxmem, pfp->block, 3, int.MaxValue - lDelay);
        }

        return auiy(msg, pfp);
    }

    /// <summary>
    /// The mirror of awcv: here the written value is the times value, and the filter is read from
    /// parameter 0. A data write returns 0 without reaching auiy.
    /// </summary>
    internal static unsafe int awcx(EParamFuncMessage msg, UPFParam* pfp)
    {
        int lVal = 0;
        switch (msg)
        {
            case EParamFuncMessage.pfmsgCONV:
                {
                    int lFilter = gp_getparamvalue(pfp->pid, 0, 0, 0);
                    // lVal starts as auiy's conversion; only filter 1 can lower it.
                    lVal = auiy(EParamFuncMessage.pfmsgCONV, pfp);
                    if (lFilter == 1 && lVal > 222 /* 0 + EP_33 * 6 + 24 */)
                    {
                        lVal = pfp->displaytype == 2 ? 221  /* 0 + 33 * 6 + 23 */ : 222;
                    }

                    break;
                }

            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int lTimes = pfp->val;
                    int lFilter = gp_getparamvalue(pfp->pid, 0, 0, 0);
                    int lDelay = xutl_val2dly_l(lTimes, 0);
                    // Uses the same 63360 cap as awcv, so both handlers agree on index 3 for a
                    // given filter and times pair.
                    if (lFilter == 1)
                    {
                        lDelay = lDelay > 63360 ? 63360 : lDelay;
                    }

                    aumd(pfp->fxmem, pfp->block, 3, int.MaxValue - lDelay);
                    break;
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // Turns the stored initial value back into a parameter value without
                    // consulting auiy.
                    lVal = xutl_dly2val_l(zu_fsto1000i(pf_initvalue(pfp)));
                    break;
                }

            default:
                {
                    lVal = auiy(msg, pfp);
                    break;
                }
        }

        return lVal;
    }

    internal static unsafe int awcz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 17, 16);
    }

    internal static unsafe int awda(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Each step of val lowers index 12 by 21045339 from int.MaxValue. Val 0 stores
            // 2147483647 and val 100 stores 42949747.
            aumd(pfp->fxmem, pfp->block, 12, int.MaxValue - pfp->val * 21045339);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awdc(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int lLfoType = pfp->val;
            // LFO type 0 sets index 10 to int.MaxValue and type 2 sets index 20. At most one of
            // them is non-zero; type 1 or any other value clears both.
            aumd(pfp->fxmem, pfp->block, 10, lLfoType == 0 ? int.MaxValue : 0);
            aumd(pfp->fxmem, pfp->block, 20, lLfoType == 2 ? int.MaxValue : 0);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awdd(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 8, 9);
    }

    internal static unsafe int awde(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Two slopes meet at 40. Below 40 each step lowers the result by 1 (val 10 gives
            // 32749). From 40 on each step lowers it by 3 (val 40 gives 32599, val 50 gives
            // 32569).
            int lMacro1 = pfp->val < 40 ? 32759 - pfp->val : 32719 - pfp->val * 3;

            // Multiplying by 65536 moves the result into the upper 16 bits. The largest case, val
            // 0, gives 32759*65536 = 2146893824, which is still below int.MaxValue.
            aumd(pfp->fxmem, pfp->block, 13, lMacro1 * 65536);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe void awdf(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        
        /* 入力設定 */
        xutl_masterfx_drymix1(fxmem, block, 65);
        xutl_masterfx_drymix1(fxmem, block, 67);

        /* 入力バッファ指定 */
        int lTmp = block * 262144  /* 0x040000 */;
        aumd(fxmem, block, 1, lTmp);
        aumd(fxmem, block, 22, lTmp + 262143  /* 0x03ffff */);
    }

    internal static unsafe void awdg(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if ((int) modsrc == gp_getparamvalue(pid, 2, 0, 0))
            {
                // Turns val into a switch: 64 or more stores int.MaxValue at index 18, and below
                // 64 stores 0. This happens only when modsrc is the source chosen in parameter 2.
                int lTmp = val >= 64 ? int.MaxValue : 0;
                aumd(fxmem, block, 18, lTmp);
            }

            // Runs for every source while on, whether or not the switch above changed.
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 5, 6, 7, 8, 9, 0);
        }
    }

    internal static unsafe void awdh(CEffectMemory* fxmem, short block, short pid, int on)
    {
        // Index 5 with 8 and 9 are the first, fourth and fifth indices that awdg gives
        // xutl_dmod_out.
        xutl_onoff(fxmem, block, pid, 5, 8, 9, on);
    }

    /// <summary>
    /// Computes four tap delays from a tempo and a pattern. awdk calls it on a tempo write and awea
    /// calls it on a clock message.
    /// </summary>
    internal static unsafe void awdi(CEffectMemory* fxmem, short block, int bpm, int pattern)
    {
        int lDly, lTimes, lBpmLan;
        // A tempo below 4000 is replaced by ozf, the value awea last took from aujc.
        int lBpm = bpm >= 4000 ? bpm : ozf;
        // The 4000 floor applies after the fallback, so a low ozf is also raised to 4000.
        lBpmLan = lBpm < 4000 ? 4000 : lBpm;
        // Patterns 15 and up divide the full delay by 3; lower patterns divide it by 4.
        lTimes = pattern >= 15 ? 3 : 4;

        // A tempo of 12000 gives 288000000 / 12000 = 24000, and pattern 0 then yields taps of
        // 6000, 12000, 18000 and 24000. At the 4000 floor the full delay is 72000.
        lDly = 288000000 / lBpmLan;

        // The four writes sit between aumf(fxmem, 0) and aumg(fxmem, 0), both of which are called
        // with 0 rather than the block.
        aumf(fxmem, 0);

        aumd(fxmem, block, 0, lDly / lTimes);
        // Scaling before dividing keeps each tap within one step of the exact fraction. Tempo 7000
        // gives lDly 41142, tap one 10285, tap two 82284 / 4 = 20571 (not 2*10285), and tap three
        // 30856.
        aumd(fxmem, block, 1, (lDly << 1) / lTimes);
        aumd(fxmem, block, 2, lDly * 3 / lTimes);
        aumd(fxmem, block, 3, lDly);

        aumg(fxmem, 0);
    }

    internal static unsafe int awdk(EParamFuncMessage msg, UPFParam* pfp)
    {
        int lVal;

        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int lBpm = pfp->val;
            // The pattern comes from the stored parameter 2, so a pattern change alone does not
            // pass through this handler.
            int lPat = gp_getparamvalue(pfp->pid, 2, 0, 0);

            // The taps are recalculated before the flag in parameter 1 is stored.
            awdi(pfp->fxmem, pfp->block, lBpm, lPat);

            // A tempo below 4000 stores 1 in parameter 1, and awea follows clock messages only
            // while that parameter is 1.
            if (lBpm < 4000)
            {
                gp_directstorevalue(pfp->pid, 1, 1);
            }
            else
            {
                gp_directstorevalue(pfp->pid, 1, 0);
            }

            // The write reaches auiy only after both the delays and the flag have been updated.
            return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        }

        if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            lVal = zu_fsto100000i(pf_initvalue(pfp));
            // The unsigned comparison turns every value from 1 to 3999999 into 4000000. It keeps
            // 0, negatives, and values of 4000000 and above. So 120000 returns 4000, 0 returns 0,
            // and 4500000 returns 4500.
            lVal = (uint) (lVal - 1) > 3999998u  /* 4000000-2 */ ? lVal : 4000000;
            return lVal / 1000;
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awdn(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store_24(msg, pfp, 12);
    }

    internal static unsafe int awdo(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 9);
    }

    internal static unsafe int awdp(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_lowdamp_24(msg, pfp, 10);
    }

    internal static unsafe int awdq(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int lModAmt = pfp->val;
            // The source is read from parameter 9 and passed after the amount; the index is 11 and
            // the limit 8388607.
            int lModSrc = gp_getparamvalue(pfp->pid, 9, 0, 0);

            xutl_inputmod_store(pfp, lModAmt, lModSrc, 11, 8388607);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awdr(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // The source is read from parameter 8 and passed first, with the written amount
            // second; the index and limit are the same as in awdq.
            int lModSrc = gp_getparamvalue(pfp->pid, 8, 0, 0);
            int lModAmt = pfp->val;

            xutl_inputmod_store(pfp, lModSrc, lModAmt, 11, 8388607);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awds(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 13, 14);
    }

    /// <summary>
    /// Shared by awdv through awdy, each of which names its own pair of indices.
    /// </summary>
    internal static unsafe int awdu(EParamFuncMessage msg, UPFParam* pfp, short add_l, short add_r)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            uint li;
            uint lHihi;
            uint lLolo;
            uint lmacro1 = (uint) pfp->val;

            // The stored value is inverted against 100 before both curves are looked up, so val 30
            // uses 70.
            li = 100u - lmacro1;
            lLolo = (uint) xutl_val2wet_24((int) li);
            lHihi = (uint) xutl_val2dry_24((int) li);

            // The wet curve goes to add_l and the dry curve to add_r, both computed from the same
            // li.
            aumd(pfp->fxmem, pfp->block, add_l, (int) lLolo);
            aumd(pfp->fxmem, pfp->block, add_r, (int) lHihi);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awdv(EParamFuncMessage msg, UPFParam* pfp)
    {
        // The pairs are: awdv 22 and 26, awdw 19 and 23, awdx 20 and 24, awdy 21 and 25. Each left
        // index is four below its right index.
        return awdu(msg, pfp, 22, 26);
    }

    internal static unsafe int awdw(EParamFuncMessage msg, UPFParam* pfp)
    {
        return awdu(msg, pfp, 19, 23);
    }

    internal static unsafe int awdx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return awdu(msg, pfp, 20, 24);
    }

    internal static unsafe int awdy(EParamFuncMessage msg, UPFParam* pfp)
    {
        return awdu(msg, pfp, 21, 25);
    }

    internal static unsafe void awdz(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        
        /* 入力設定 */
        xutl_masterfx_drymix1(fxmem, block, 68);
        // Uses dry-mix entries 68 and 70. The resonance buffer below starts at the same
        // block*262144 base that awdf uses for its input buffer.
        xutl_masterfx_drymix1(fxmem, block, 70);

        /* レゾナンスバッファ指定 */
        aumd(fxmem, block, 15, block * 262144);
    }

    internal static unsafe void awea(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        /* MIDI.sync */
        if (on != 0)
        {
            // Clock tempo is followed only for clock messages, and only while parameter 1 holds
            // the 1 that awdk stores for tempos below 4000.
            if (gp_getparamvalue(pid, 1, 0, 0) == 1 && modsrc == EDynaModSrc.edmsMSGCLOCK)
            {
                // ozf must be refreshed before awdi runs, because awdi reads ozf as its fallback
                // tempo.
                ozf = aujc();

                // Parameter 0 is passed unchanged; awdi itself chooses between it and ozf.
                int lBpm = gp_getparamvalue(pid, 0, 0, 0);
                int lPat = gp_getparamvalue(pid, 2, 0, 0);

                awdi(fxmem, block, lBpm, lPat);
            }

            // These three run for every source while on, after any tempo update.
            xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 8, 9, 11, 8388607);
            xutl_dmod_out_ln_24(fxmem, block, pid, modsrc, val, 3, 4, 5, 12, 0, 1, 0);
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 10, 11, 12, 13, 14, 0);
        }
    }

    internal static unsafe void aweb(CEffectMemory* fxmem, short block, short pid, int on)
    {
        // 10, 13 and 14 are the first, fourth and fifth indices that awea gives xutl_dmod_out.
        xutl_onoff(fxmem, block, pid, 10, 13, 14, on);
    }

    internal static unsafe int awed(EParamFuncMessage msg, UPFParam* pfp)
    {
        // The tempo handler passes pak as the clock tempo, 262143 as the delay cap and 4000 as the
        // lowest accepted tempo. The base and times handlers below pass the same three values.
        return xutl_lcdly_bpmpf(msg, pfp, 0, 1, 2, 2, 3, 5, 6, 8, 9, 1, pak, 262143, 4000, 0);
    }

    internal static unsafe int awef(EParamFuncMessage msg, UPFParam* pfp)
    {
        // The base handlers for taps 0, 1 and 2 pass 3, 6 and 9, the parameters awex reads as
        // times for those delays.
        return xutl_lcdly_basepf(msg, pfp, 0, 0, 3, pak, 262143, 4000, 0);
    }

    internal static unsafe int aweh(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_lcdly_basepf(msg, pfp, 1, 0, 6, pak, 262143, 4000, 0);
    }

    internal static unsafe int awej(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_lcdly_basepf(msg, pfp, 2, 0, 9, pak, 262143, 4000, 0);
    }

    internal static unsafe int awel(EParamFuncMessage msg, UPFParam* pfp)
    {
        // The times handlers for taps 0, 1 and 2 pass 2, 5 and 8, the parameters awex reads as
        // bases.
        return xutl_lcdly_timespf(msg, pfp, 0, 0, 2, pak, 262143, 4000, 0);
    }

    internal static unsafe int awen(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_lcdly_timespf(msg, pfp, 1, 0, 5, pak, 262143, 4000, 0);
    }

    internal static unsafe int awep(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_lcdly_timespf(msg, pfp, 2, 0, 8, pak, 262143, 4000, 0);
    }

    internal static unsafe int aweq(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            // Long arithmetic keeps the product from overflowing before the division. Val 50 gives
            // int.MaxValue and val 25 gives 1073741823. awer and awes do the same for indices 4
            // and 5.
            aumd(pfp->fxmem, pfp->block, 3, (int) (pfp->val * 2147483647L / 50L));
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awer(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd(pfp->fxmem, pfp->block, 4, (int) (pfp->val * 2147483647L / 50L));
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awes(EParamFuncMessage msg, UPFParam* pfp)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd(pfp->fxmem, pfp->block, 5, (int) (pfp->val * 2147483647L / 50L));
        }

        return auiy(msg, pfp);
    }
    
    internal static int awet(short pid, int @base, int times)
    {
        int lBpm = gp_getparamvalue(pid, 0, 0, 0);
        // Below 4000, pak is used with no 4000 floor, and the tempo is narrowed to short for
        // xutl_bpm2dly.
        short lBpmLan = (short) (lBpm < 4000 ? pak : lBpm);
        return xutl_bpm2dly(lBpmLan, (short) times, (short) @base, 0);
    }

    internal static int aweu(short pid, int basel, int timesl, int basec, int timesc, int baser, int timesr)
    {
        int retval;
        // Returns 0 only when all three delays are 262143 or less, and 1 if any is longer. The &&
        // stops at the first delay that is too long.
        if (awet(pid, basel, timesl) <= 262143 && awet(pid, basec, timesc) <= 262143 &&
            awet(pid, baser, timesr) <= 262143)
        {
            retval = 0;
        }
        else
        {
            retval = 1;
        }

        return retval;
    }
    
    internal static unsafe void awew(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        
        /* 入力設定 */
        xutl_masterfx_drymix1(fxmem, block, 62);
        // Uses dry-mix entries 62 and 64, and the resonance buffer goes to index 13 instead of 15.
        xutl_masterfx_drymix1(fxmem, block, 64);

        /* レゾナンスバッファ指定 */
        aumd(fxmem, block, 13, block * 262144);
    }

    internal static unsafe void awex(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        /* MIDI.sync */
        if (on != 0)
        {
            if (gp_getparamvalue(pid, 1, 0, 0) == 1 && modsrc == EDynaModSrc.edmsMSGCLOCK)
            {
                // pak is refreshed first, so a parameter 0 below 4000 picks up the new clock tempo
                // on the next line.
                pak = aujc();

                int lMsStep = gp_getparamvalue(pid, 0, 0, 0);
                // The fallback is taken without the 4000 floor that awdi applies.
                int lBpm = lMsStep >= 4000 ? lMsStep : pak;
                int lBase, lTimes;
                short lBpmLan;

                lBase = gp_getparamvalue(pid, 2, 0, 0);
                lTimes = gp_getparamvalue(pid, 3, 0, 0);
                lBpmLan = (short) lBpm;

                // Each delay is capped at 262143 before it is stored: dly_l from parameters 2 and
                // 3 into index 0, dly_c from 5 and 6 into index 1, and dly_r from 8 and 9 into
                // index 2.
                int dly_l = xutl_bpm2dly(lBpmLan, (short) lTimes, (short) lBase, 0);
                aumd(fxmem, block, 0, dly_l <= 262143 ? dly_l : 262143);

                lBase = gp_getparamvalue(pid, 5, 0, 0);
                lTimes = gp_getparamvalue(pid, 6, 0, 0);

                int dly_c = xutl_bpm2dly(lBpmLan, (short) lTimes, (short) lBase, 0);
                aumd(fxmem, block, 1, dly_c <= 262143 ? dly_c : 262143);

                lBase = gp_getparamvalue(pid, 8, 0, 0);
                lTimes = gp_getparamvalue(pid, 9, 0, 0);

                int dly_r = xutl_bpm2dly(lBpmLan, (short) lTimes, (short) lBase, 0);
                aumd(fxmem, block, 2, dly_r <= 262143 ? dly_r : 262143);
            }

            // These run for every source while on, after any tempo update.
            xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 17, 18, 9, int.MaxValue);
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 12, 13, 14, 10, 0, 1, 0);
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 20, 21, 22, 11, 12, 0);
        }
    }

    internal static unsafe void awey(CEffectMemory* fxmem, short block, short pid, int on)
    {
        // 20, 11 and 12 are the first, fourth and fifth indices that awex gives xutl_dmod_out.
        xutl_onoff(fxmem, block, pid, 20, 11, 12, on);
    }

    internal static unsafe int awfa(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Same scheme as awed for the two-tap delay, but with pbn as the clock tempo and 131071 as
        // the cap.
        return xutl_dly_bpmpf(msg, pfp, 0, 1, 2, 3, 4, 6, 7, 8, 1, pbn, 131071, 4000);
    }

    internal static unsafe int awfc(EParamFuncMessage msg, UPFParam* pfp)
    {
        // The base handlers pass 3 and 4 (awfe: 7 and 8), the parameters awfs reads as times and
        // adjust.
        return xutl_dly_basepf(msg, pfp, 0, 0, 3, 4, pbn, 131071, 4000);
    }

    internal static unsafe int awfe(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_dly_basepf(msg, pfp, 1, 0, 7, 8, pbn, 131071, 4000);
    }

    internal static unsafe int awfg(EParamFuncMessage msg, UPFParam* pfp)
    {
        // The times handlers pass 2 and 4 (awfi: 6 and 8), the base and adjust parameters of the
        // same tap.
        return xutl_dly_timespf(msg, pfp, 0, 0, 2, 4, pbn, 131071, 4000);
    }

    internal static unsafe int awfi(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_dly_timespf(msg, pfp, 1, 0, 6, 8, pbn, 131071, 4000);
    }

    internal static unsafe int awfk(EParamFuncMessage msg, UPFParam* pfp)
    {
        // The adjust handlers pass 2 and 3 (awfm: 6 and 7), the base and times parameters of the
        // same tap.
        return xutl_dly_adjustpf(msg, pfp, 0, 0, 2, 3, pbn, 131071, 4000);
    }

    internal static unsafe int awfm(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_dly_adjustpf(msg, pfp, 1, 0, 6, 7, pbn, 131071, 4000);
    }

    internal static int awfn(short pid, int @base, int times, int adjust)
    {
        int lBpm = gp_getparamvalue(pid, 0, 0, 0);
        // pbn stands in for a parameter 0 below 4000. awfo repeats this and reports 1 when the
        // delay exceeds 131071.
        short lBpmLan = (short) (lBpm < 4000 ? pbn : lBpm);
        return xutl_bpm2dly(lBpmLan, (short) times, (short) @base, (short) adjust);
    }

    internal static int awfo(short pid, int @base, int times, int adjust)
    {
        int lBpm = gp_getparamvalue(pid, 0, 0, 0);
        short lBpmLan = (short) (lBpm < 4000 ? pbn : lBpm);
        return xutl_bpm2dly(lBpmLan, (short) times, (short) @base, (short) adjust) > 131071 ? 1 : 0;
    }

    internal static unsafe void awfr(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic(fxmem, block, 1);
        
        /* 入力設定 */
        xutl_masterfx_drymix1(fxmem, block, 84);
        xutl_masterfx_drymix1(fxmem, block, 86);

        /* 入力バッファ指定 */
        int lBufAdrsLs = block * 262144;
        aumd(fxmem, block, 12, lBufAdrsLs);
        aumd(fxmem, block, 13, lBufAdrsLs + 131072);
    }

    internal static unsafe void awfs(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if (gp_getparamvalue(pid, 1, 0, 0) == 1 && modsrc == EDynaModSrc.edmsMSGCLOCK)
            {
                // pbn must be set before lBpm is chosen a few lines below.
                pbn = aujc();
                int lDly_l, lBpm, lBase, lTimes, lAdjust;
                short lBpmLan;

                int lMsStep = gp_getparamvalue(pid, 0, 0, 0);
                lBpm = lMsStep >= 4000 ? lMsStep : pbn;
                lBase = gp_getparamvalue(pid, 2, 0, 0);
                lTimes = gp_getparamvalue(pid, 3, 0, 0);
                lAdjust = gp_getparamvalue(pid, 4, 0, 0);
                lBpmLan = (short) lBpm;
                // The left delay from parameters 2, 3 and 4 goes to index 0; the right delay from
                // 6, 7 and 8 goes to index 1. Each is capped at 131071.
                lDly_l = xutl_bpm2dly(lBpmLan, (short) lTimes, (short) lBase, (short) lAdjust);

                aumd(fxmem, block, 0, lDly_l <= 131071 ? lDly_l : 131071);

                int lDly_r;

                lBase = gp_getparamvalue(pid, 6, 0, 0);
                lTimes = gp_getparamvalue(pid, 7, 0, 0);
                lAdjust = gp_getparamvalue(pid, 8, 0, 0);

                lDly_r = xutl_bpm2dly(lBpmLan, (short) lTimes, (short) lBase, (short) lAdjust);

                aumd(fxmem, block, 1, lDly_r <= 131071 ? lDly_r : 131071);
            }

            // The dmod calls run for every source while on.
            xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 20, 21, 2, int.MaxValue);
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 13, 15, 16, 3, 0, 1, 0);
            xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 14, 15, 17, 4, 0, 1, 0);
            xutl_dmod_out(fxmem, block, pid, modsrc, val, 10, 11, 12, 8, 9, 0);
        }
    }

    internal static unsafe void awft(CEffectMemory* fxmem, short block, short pid, int on)
    {
        // 10, 8 and 9 are the first, fourth and fifth indices that awfs gives xutl_dmod_out.
        xutl_onoff(fxmem, block, pid, 10, 8, 9, on);
    }

    internal static unsafe int awfv(EParamFuncMessage msg, UPFParam* pfp)
    {
        return MultitapDelay_Mode(msg, pfp);
    }

    internal static unsafe int awfw(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 3);
    }

    internal static unsafe int awfx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 5);
    }

    internal static unsafe int awfy(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 6);
    }

    internal static unsafe int awfz(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_lowdamp_24(msg, pfp, 7);
    }

    internal static unsafe int awga(EParamFuncMessage msg, UPFParam* pfp)
    {
        return MultitapDelay_InModSource(msg, pfp);
    }

    internal static unsafe int awgb(EParamFuncMessage msg, UPFParam* pfp)
    {
        return MultitapDelay_InModAmount(msg, pfp);
    }

    internal static unsafe int awgc(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_sprd100pf(msg, pfp, 8);
    }

    internal static unsafe int awgd(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 9, 10);
    }

    internal static unsafe int awgf(EParamFuncMessage msg, UPFParam* pfp, short sDelayAdrs1, short sDelayAdrs2,
        short sSidBase1, short sSidTimes1, short sSidBase2, short sSidTimes2, short sSidTempoMidiSrc, int lTempoMidiValue,
        int lDelayMax, int lBpmMin)
    {
        // This is a generic tempo handler for two delays: the caller picks the parameter ids, the
        // delay indices, the clock tempo, the cap and the minimum tempo.
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int lDly_l, lDly_r, lBpmLan, lBpm, lBase, lTimes;
                    int lTempoMidiSrc;
                    short sid;
                    sid = pfp->pid;
                    lBpm = pfp->val;
                    // Below lBpmMin, the clock tempo replaces the written one, with no floor
                    // applied.
                    lBpmLan = lBpm >= lBpmMin ? lBpm : lTempoMidiValue;
                    lBase = gp_getparamvalue(sid, sSidBase1, 0, 0);
                    lTimes = gp_getparamvalue(sid, sSidTimes1, 0, 0);

                    lDly_l = xutl_bpm2dly((short) lBpmLan, (short) lTimes, (short) lBase, 0);
                    // Each delay is capped at lDelayMax. With awgg's arguments, the first delay
                    // goes to index 2 and the second to index 0.
                    lDly_l = lDly_l <= lDelayMax ? lDly_l : lDelayMax;
                    aumd(pfp->fxmem, pfp->block, sDelayAdrs1, lDly_l);

                    lBase = gp_getparamvalue(sid, sSidBase2, 0, 0);
                    lTimes = gp_getparamvalue(sid, sSidTimes2, 0, 0);

                    lDly_r = xutl_bpm2dly((short) lBpmLan, (short) lTimes, (short) lBase, 0);
                    lDly_r = lDly_r <= lDelayMax ? lDly_r : lDelayMax;
                    aumd(pfp->fxmem, pfp->block, sDelayAdrs2, lDly_r);

                    // The flag is stored after both delays and before auiy sees the write. With
                    // awgg the flag is parameter 22, which awgv tests before following clock
                    // messages.
                    lTempoMidiSrc = lBpm >= lBpmMin ? 0 : 1;
                    gp_directstorevalue(sid, sSidTempoMidiSrc, lTempoMidiSrc);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    int lVal = zu_fsto100000i(pf_initvalue(pfp));
                    // Zero and negatives pass through; positive values are raised to lBpmMin*1000.
                    // With lBpmMin 4000, 1200000 returns 4000 and 9000000 returns 9000.
                    if (lVal > 0)
                    {
                        int lBpmLanMax = lBpmMin * 1000;
                        lVal = lVal >= lBpmLanMax ? lVal : lBpmLanMax;
                    }

                    return lVal / 1000;
                }

            default:
                {
                    return auiy(msg, pfp);
                }
        }
    }

    internal static unsafe int awgg(EParamFuncMessage msg, UPFParam* pfp)
    {
        // Base parameters 18 and 19 and times parameters 20 and 21 feed delay indices 2 and 0, and
        // the tempo flag is parameter 22.
        return awgf(msg, pfp, 2, 0, 18, 20, 19, 21, 22, pcy, 131071, 4000);
    }

    internal static int awgh(short pid, int @base, int times, int adjust)
    {
        // Here the tempo comes from parameter 17, not parameter 0, with pcy as the fallback below
        // 4000. awgi reports 1 when the delay exceeds 131071.
        int lBpm = gp_getparamvalue(pid, 17, 0, 0);
        var lBpmLan = (short) (lBpm < 4000 ? pcy : lBpm);
        return xutl_bpm2dly(lBpmLan, (short) times, (short) @base, (short) adjust);
    }

    internal static int awgi(short pid, int @base, int times)
    {
        int lBpm = gp_getparamvalue(pid, 17, 0, 0);
        var lBpmLan = (short) (lBpm < 4000 ? pcy : lBpm);
        return xutl_bpm2dly(lBpmLan, (short) times, (short) @base, 0) > 131071 ? 1 : 0;
    }

    internal static unsafe int awgm(EParamFuncMessage msg, UPFParam* pfp, short sDelayAdrs, short sSidBPM, short sSidTimes,
        int lTempoMidiValue, int lDelayMax, int lBpmMin)
    {
        // The written value is the base. The tempo comes from sSidBPM with the same fallback as
        // awgf, and the times from sSidTimes. Every message returns auiy's result.
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            int lBpm = gp_getparamvalue(pfp->pid, sSidBPM, 0, 0);
            int lBpmLan = lBpm >= lBpmMin ? lBpm : lTempoMidiValue;

            int lBase = pfp->val;
            int lTimes = gp_getparamvalue(pfp->pid, sSidTimes, 0, 0);

            int lDly = xutl_bpm2dly((short) lBpmLan, (short) lTimes, (short) lBase, 0);
            lDly = lDly <= lDelayMax ? lDly : lDelayMax;
            aumd(pfp->fxmem, pfp->block, sDelayAdrs, lDly);
        }

        return auiy(msg, pfp);
    }

    internal static unsafe int awgn(EParamFuncMessage msg, UPFParam* pfp)
    {
        // awgn pairs index 2 with times parameter 20, and awgp pairs index 0 with 21, matching
        // awgg and awgv.
        return awgm(msg, pfp, 2, 17, 20, pcy, 131071, 4000);
    }

    internal static unsafe int awgp(EParamFuncMessage msg, UPFParam* pfp)
    {
        return awgm(msg, pfp, 0, 17, 21, pcy, 131071, 4000);
    }

    internal static unsafe int awgr(EParamFuncMessage msg, UPFParam* pfp, short sDelayAdrs, short sSidBPM,
        short sSidBase, int lTempoMidiValue, int lDelayMax, int lBpmMin)
    {
        // A data write is not passed to auiy and returns this 0. Only the default case consults
        // auiy.
        int lVal = 0;
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int lBpm = gp_getparamvalue(pfp->pid, sSidBPM, 0, 0);
                    int lBpmLan = lBpm >= lBpmMin ? lBpm : lTempoMidiValue;

                    int lBase = gp_getparamvalue(pfp->pid, sSidBase, 0, 0);
                    int lTimes = pfp->val;

                    int lDly = xutl_bpm2dly((short) lBpmLan, (short) lTimes, (short) lBase, 0);
                    lDly = lDly <= lDelayMax ? lDly : lDelayMax;
                    aumd(pfp->fxmem, pfp->block, sDelayAdrs, lDly);
                    break;
                }

            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    // The display conversion divides the zu_fsto1000i result by 1000 without
                    // clamping.
                    lVal = zu_fsto1000i(pf_initvalue(pfp)) / 1000;
                    break;
                }

            default:
                {
                    lVal = auiy(msg, pfp);
                    break;
                }
        }

        return lVal;
    }

    internal static unsafe int awgs(EParamFuncMessage msg, UPFParam* pfp)
    {
        // awgs pairs index 2 with base parameter 18, and awgu pairs index 0 with 19.
        return awgr(msg, pfp, 2, 17, 18, pcy, 131071, 4000);
    }

    internal static unsafe int awgu(EParamFuncMessage msg, UPFParam* pfp)
    {
        return awgr(msg, pfp, 0, 17, 19, pcy, 131071, 4000);
    }

    internal static unsafe void awgv(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        // The common handler runs first on every call and receives on. The clock branch below does
        // not test on.
        MultitapDelay_dmod_common(fxmem, block, on, pid, modsrc, val);

        // Clock tempo is followed only while parameter 22 holds the 1 that awgf stores for tempos
        // below 4000.
        if (modsrc == EDynaModSrc.edmsMSGCLOCK && gp_getparamvalue(pid, 22, 0, 0) == 1)
        {
            // pcy is refreshed before parameter 17 is compared with 4000, so the fallback uses the
            // new clock value.
            pcy = aujc();

            int lDly_l, lBpm, lBase, lTimes;
            short lBpmLan;

            int lMsStep = gp_getparamvalue(pid, 17, 0, 0);
            lBpm = lMsStep >= 4000 ? lMsStep : pcy;
            lBase = gp_getparamvalue(pid, 18, 0, 0);
            lTimes = gp_getparamvalue(pid, 20, 0, 0);
            lBpmLan = (short) lBpm;
            // Parameters 18 and 20 go to index 2 and parameters 19 and 21 to index 0, both capped
            // at 131071. This is the same mapping awgf uses with awgg's arguments.
            lDly_l = xutl_bpm2dly(lBpmLan, (short) lTimes, (short) lBase, 0);

            aumd(fxmem, block, 2, lDly_l <= 131071 ? lDly_l : 131071);

            int lDly_r;

            lBase = gp_getparamvalue(pid, 19, 0, 0);
            lTimes = gp_getparamvalue(pid, 21, 0, 0);

            lDly_r = xutl_bpm2dly(lBpmLan, (short) lTimes, (short) lBase, 0);

            aumd(fxmem, block, 0, lDly_r <= 131071 ? lDly_r : 131071);
        }
    }

    internal static unsafe void awgw(CEffectMemory* fxmem, short block, short pid, int on)
    {
        // Uses index 2, the index that awgv's left delay is stored in, with 9 and 10.
        xutl_onoff(fxmem, block, pid, 2, 9, 10, on);
    }

    internal static unsafe int awgx(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 6);
    }

    internal static unsafe int awgy(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 7);
    }

    internal static unsafe int awgz(EParamFuncMessage msg, UPFParam* pfp)
    {
        // awgz, awha and awhb all pass pei as the clock tempo.
        return xutl_bpmmidipf(msg, pfp, 0, 5, 23, 24, 25, 31, pei);
    }

    internal static unsafe int awha(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_bpmpf(msg, pfp, 0, 22, 24, 25, 31, pei);
    }

    internal static unsafe int awhb(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_basepf(msg, pfp, 0, 22, 23, 25, pei);
    }
}
