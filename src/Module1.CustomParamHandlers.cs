internal unsafe partial class Module1
{
    internal static int xgp_custompf_1186(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 3);
    }

    internal static int xgp_custompf_1187(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_dpth(msg, pfp, 6);
    }

    internal static int xgp_custompf_1188(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_fback(msg, pfp, 15);
    }

    internal static int xgp_custompf_1189(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_EQTrim(msg, pfp, 8);
    }

    internal static int xgp_custompf_1190(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_PreLEQGain(msg, pfp, 9);
    }

    internal static int xgp_custompf_1191(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_PreHEQGain(msg, pfp, 12);
    }

    internal static int xgp_custompf_1192(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_wet(msg, pfp, 16, 18);
    }

    internal static int xgp_custompf_1193(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_mdly_dly(msg, pfp, 24);
    }

    internal static int xgp_custompf_1194(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_mdly_dly(msg, pfp, 25);
    }

    internal static int xgp_custompf_1195(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 26);
    }

    internal static int xgp_custompf_1196(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 22);
    }

    internal static int xgp_custompf_1197(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 23);
    }

    /// <summary>
    /// For data-write messages, one incoming value gives both the wet result (slot 19) and the dry
    /// result (slot 20), and the method returns 0 without calling auiy. Every other message goes to
    /// auiy, and its result is returned. The dynamic-modulation route in xgv_dmod_1185 also names
    /// slots 19 and 20.
    /// </summary>
    internal static int xgp_custompf_1198(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else
        {
            val = pfp->val;
            int wet, val2Dry;
            // The two writes below must both happen. If only one were written, slots 19 and 20
            // would hold values taken from different settings.
            wet = xutl_val2wet(val);
            val2Dry = xutl_val2dry(val);
            aumd(pfp->fxmem, pfp->block, 19, wet);
            aumd(pfp->fxmem, pfp->block, 20, val2Dry);
        }
        return res;
    }

    internal static int xgp_custompf_1199(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    /// <summary>
    /// Nothing happens while on is zero. When on is set, the same modulation value goes through two
    /// routes, one after the other. The first names 12, 13, 14 and target 1. This matches the 12/1
    /// pair in xgv_dmodon_1185 and the index 1 used by xgp_custompf_1185_wetdry. The second names
    /// 11, 18, 19 and the pair 19/20.
    /// </summary>
    internal static void xgv_dmod_1185(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 12, 13, 14, 1, 128, 0, 0);
            xutl_dmod_out_ln((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 11, 18, 19, 19, 20, 0, 1);
        }
    }

    /// <summary>
    /// The pair 12 and 1 is the same first index and target as the first route in xgv_dmod_1185.
    /// Switching one on or off goes with the routing the other sets up.
    /// </summary>
    internal static void xgv_dmodon_1185(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1((CEffectMemory*)fxmem, block, pid, 12, 1, on);
    }

    internal static int xgp_custompf_1174(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 3, 4);
    }

    internal static int xgp_custompf_1175(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 2);
    }

    internal static int xgp_custompf_1176(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 5);
    }

    internal static int xgp_custompf_1177(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_pdpth(msg, pfp, 6);
    }

    internal static int xgp_custompf_1178(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_fback(msg, pfp, 8);
    }

    internal static int xgp_custompf_1179(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_wet(msg, pfp, 9, 11);
    }

    internal static int xgp_custompf_1180(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_dly(msg, pfp, 16);
    }

    internal static int xgp_custompf_1181(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 13, 14);
    }

    internal static int xgp_custompf_1182(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_frqpf(msg, pfp, 12);
    }

    internal static int xgp_custompf_1183(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_dpth(msg, pfp, 15);
    }

    internal static int xgp_custompf_1184(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_fback(msg, pfp, 24);
    }

    internal static int xgp_custompf_1185(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_wet(msg, pfp, 25, 27);
    }

    /// <summary>
    /// Index 26 lies between the wet pair 25/27 that xgp_custompf_1185 passes, so this output-mode
    /// setting and the wet handler work on neighbouring slots.
    /// </summary>
    internal static int xgp_outmode_1185(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 26);
    }

    internal static int xgp_custompf_1185_wetdry(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 1);
    }

    internal static int xgp_custompf_1185_eqtrim(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_EQTrim(msg, pfp, 17);
    }

    internal static int xgp_custompf_1185_preleqgain(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_PreLEQGain(msg, pfp, 18);
    }

    internal static int xgp_custompf_1185_preheqgain(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ChorusFlangerPhaserCommon_PreHEQGain(msg, pfp, 21);
    }

    internal static void xgv_dmod_1186(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 13, 14, 15, 1, 128, 0, 0);
            xutl_dmod_out((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 11, 19, 20, 25, 27, 1);
        }
    }

    internal static void xgv_dmodon_1186(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1((CEffectMemory*)fxmem, block, pid, 13, 1, on);
    }

    internal static int xgp_custompf_1203(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 2);
    }

    /// <summary>
    /// On a data write, slot 7 gets val * 48 + 1. For example, 0 gives 1 and 10 gives 481. After
    /// that, auiy is still called for every message, data writes included.
    /// </summary>
    internal static int xgp_custompf_1204(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            val = pfp->val;
            aumd(pfp->fxmem, pfp->block, 7, val * 48 + 1);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// This follows the same split as xgp_custompf_1198, but the wet result goes to slot 39 and the
    /// dry result to slot 40.
    /// </summary>
    internal static int xgp_custompf_1206(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else
        {
            val = pfp->val;
            int wet, val2Dry;
            wet = xutl_val2wet(val);
            val2Dry = xutl_val2dry(val);
            aumd(pfp->fxmem, pfp->block, 39, wet);
            aumd(pfp->fxmem, pfp->block, 40, val2Dry);
        }
        return res;
    }

    internal static int xgp_custompf_1207(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 30, 29);
    }

    /// <summary>
    /// This has the same slots and logic as xgp_custompf_1198: wet to 19 and dry to 20, and a data
    /// write returns 0.
    /// </summary>
    internal static int xgp_custompf_1208(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else
        {
            val = pfp->val;
            int wet, val2Dry;
            wet = xutl_val2wet(val);
            val2Dry = xutl_val2dry(val);
            aumd(pfp->fxmem, pfp->block, 19, wet);
            aumd(pfp->fxmem, pfp->block, 20, val2Dry);
        }
        return res;
    }

    /// <summary>
    /// Only whether val is zero matters. Any nonzero val selects mode 45 and zero selects 43, and
    /// that mode is passed to aumr with gs.
    /// </summary>
    internal static void xgv_write_1187(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
    {
        sbyte mode;
        mode = ((val != 0) ? (sbyte)45 : (sbyte)43);
        aumr(gs, mode);
    }

    internal static int xgp_custompf_1209(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wavepf(msg, pfp, 27, 28);
    }

    internal static int xgp_custompf_1210(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            val = pfp->val;
            // Slot 21 counts down from int.MaxValue by 21037570 for each step of val. val 0 gives
            // 2147483647 and val 102 gives 1651507. The product still fits in an int only up to
            // val 102.
            aumd(pfp->fxmem, pfp->block, 21, int.MaxValue - val * 21037570);
        }
        return auiy(msg, pfp);
    }

    internal static int xgp_custompf_1211(EParamFuncMessage msg, UPFParam* pfp)
    {
        return LimiterCommon_Attack(msg, pfp, 25);
    }

    internal static int xgp_custompf_1212(EParamFuncMessage msg, UPFParam* pfp)
    {
        return LimiterCommon_Release(msg, pfp, 26);
    }

    internal static int xgp_custompf_1213(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 36);
    }

    internal static int xgp_custompf_1214(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 0);
    }

    internal static int xgp_custompf_1215(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ReverbCommon_PreLEQ_Gain(msg, pfp, 17, 42);
    }

    internal static int xgp_custompf_1216(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ReverbCommon_PreLEQ_Fc(msg, pfp, 15, 42);
    }

    internal static int xgp_custompf_1217(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ReverbCommon_PreHEQ_Gain(msg, pfp, 18, 45);
    }

    internal static int xgp_custompf_1218(EParamFuncMessage msg, UPFParam* pfp)
    {
        return ReverbCommon_PreHEQ_Fc(msg, pfp, 16, 45);
    }

    /// <summary>
    /// The basic change and the two dry-mix setups run first. Then twelve slots are loaded with
    /// fixed offsets from a base that depends on the block.
    /// </summary>
    internal static void xgv_reset_1188(CEffectMemory* fxmem, short block)
    {
        int frm;
        xutl_change_basic((CEffectMemory*)fxmem, block, 1);
        xutl_masterfx_drymix1((CEffectMemory*)fxmem, block, 110);
        xutl_masterfx_drymix2((CEffectMemory*)fxmem, block, 111, 113);
        // Shifting by 18 gives each block its own 262144-wide range. For block 1, frm is 262144,
        // so slot 8 below gets 276312.
        frm = block << 18;
        // Slots 8 to 12 get uneven offsets (14168 up to 46465) inside the block's range.
        aumd(fxmem, block, 8, frm + 14168);
        aumd(fxmem, block, 9, frm + 22106);
        aumd(fxmem, block, 10, frm + 30764);
        aumd(fxmem, block, 11, frm + 38029);
        aumd(fxmem, block, 12, frm + 46465);
        // Slots 13 to 18 start at the base. After a first step of 12288, each offset is 8192 more
        // than the one before: 12288, 20480, …, 45056. Slot 38 also gets the bare base.
        aumd(fxmem, block, 13, frm);
        aumd(fxmem, block, 14, frm + 12288);
        aumd(fxmem, block, 15, frm + 20480);
        aumd(fxmem, block, 16, frm + 28672);
        aumd(fxmem, block, 17, frm + 36864);
        aumd(fxmem, block, 18, frm + 45056);
        aumd(fxmem, block, 38, frm);
    }

    /// <summary>
    /// Slot 31 is touched only when the incoming source equals the source stored in parameter 5 of
    /// pid. The route through xutl_dmod_out_ln to target 36 runs for every source while on is set.
    /// </summary>
    internal static void xgv_dmod_1240(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        int level;
        if (on != 0)
        {
            if ((int)modsrc == gp_getparamvalue(pid, 5, 0, 0))
            {
                // This is a hard switch with no in-between values: 0 to 63 gives 0, and 64 or more
                // gives int.MaxValue.
                level = ((val >= 64) ? int.MaxValue : 0);
                aumd((CEffectMemory*)fxmem, block, 31, level);
            }

            xutl_dmod_out_ln((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 11, 12, 13, 36, 0, 0, 0);
        }
    }

    /// <summary>
    /// The indices 11 and 36 match the route in xgv_dmod_1240 and the wet/dry index 36 that
    /// xgp_custompf_1213 uses.
    /// </summary>
    internal static void xgv_dmodon_1240(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1((CEffectMemory*)fxmem, block, pid, 11, 36, on);
    }

    /// <summary>
    /// The dry-mix setup runs twice, with 103 and then 206, instead of the drymix1/drymix2 pair the
    /// other reset methods use.
    /// </summary>
    internal static void xgv_reset_1189(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic((CEffectMemory*)fxmem, block, 2);
        xutl_masterfx_drymix1((CEffectMemory*)fxmem, block, 103);
        xutl_masterfx_drymix1((CEffectMemory*)fxmem, block, 206);
    }

    /// <summary>
    /// Only a source that matches parameter 8 changes slot 6. The level then comes from parameter 7
    /// (base) plus parameter 9 (depth) scaled by val/127.
    /// </summary>
    internal static void xgv_dmod_1241(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        int gain, depth;
        if (on != 0)
        {
            if ((int)modsrc == gp_getparamvalue(pid, 8, 0, 0))
            {
                gain = gp_getparamvalue(pid, 7, 0, 0);
                depth = gp_getparamvalue(pid, 9, 0, 0);
                // Division truncates toward zero. Depth 10 and val 64 add 640/127 = 5. Depth 20
                // and val 127 add exactly 20.
                gain = depth * val / 127 + gain;
                // The sum is held to the range -39..24. For example, a base of -30 with depth -20
                // at val 127 gives -50, which becomes -39.
                if (gain < -39)
                {
                    gain = -39;
                }
                else
                {
                    gain = ((gain <= 24) ? gain : 24);
                }
                // This turns the clamped range into 0..63. A gain of 24 gives 0 and -39 gives 63.
                // A base of 0 with depth 20 at val 127 gives 24 - 20 = 4 for xutl_val2gain.
                gain = 24 - gain;
                aumd(fxmem, block, 6, xutl_val2gain(gain));
            }

            xutl_dmod_out_ln((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 10, 11, 12, 7, 0, 0, 0);
        }
    }

    internal static void xgv_dmodon_1241(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1((CEffectMemory*)fxmem, block, pid, 10, 7, on);
    }

    /// <summary>
    /// This computes two 16-bit quantities and shifts each into the upper half of an int by
    /// multiplying by 65536. They go to the slots add_FB and add_GN.
    /// </summary>
    internal static void xFilter_WaveformLpfAdjustCoefficient1(CEffectMemory* fxmem, short block, short val, short add_FB, short add_GN)
    {
        int fb, gn;
        // The feedback term rises by 98 for each step of val. val 0 gives 20315 * 65536 =
        // 1331363840. val 10 gives (980 + 20315) * 65536 = 1395589120.
        fb = (val * 9800 / 100 + 20315) * 65536;
        // The gain term falls by about 253 for each step of val, with the division truncating. val
        // 0 gives 32764 * 65536 = 2147221504. val 10 gives (32764 - 2529) * 65536 = 1981480960.
        gn = (32764 - val * 126469 / 500) * 65536;
        aumd(fxmem, block, add_FB, fb);
        aumd(fxmem, block, add_GN, gn);
    }

    /// <summary>
    /// This is the second coefficient set, with a gentler slope. val 0 gives 31128 and 4855 before
    /// shifting. val 10 gives 31258 and 4855 - 335 = 4520.
    /// </summary>
    internal static void xFilter_WaveformLpfAdjustCoefficient2(CEffectMemory* fxmem, short block, short val, short add_FB, short add_GN)
    {
        int fb, gn;
        fb = (val * 1300 / 100 + 31128) * 65536;
        gn = (4855 - val * 33553 / 1000) * 65536;
        aumd(fxmem, block, add_FB, fb);
        aumd(fxmem, block, add_GN, gn);
    }

    /// <summary>
    /// A data write recomputes both coefficients from the new value into slots 0 and 1. This is the
    /// same set that xgv_dmod_1242 picks below 64.
    /// </summary>
    internal static int xgp_custompf_1243(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            val = pfp->val;
            xFilter_WaveformLpfAdjustCoefficient1(pfp->fxmem, pfp->block, (short)val, 0, 1);
        }
        return auiy(msg, pfp);
    }

    internal static int xgp_custompf_1244(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store2(msg, pfp, 2);
    }

    internal static int xgp_custompf_1245(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            val = pfp->val;
            // The value is negated before it is passed on. 6 is sent as -6, and unchecked lets
            // int.MinValue wrap instead of throwing.
            xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, 3, 6, (EFcType)7, 20, unchecked(-val), 2, 0);
        }
        return auiy(msg, pfp);
    }

    internal static int xgp_custompf_1246(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry(msg, pfp, 9, 8);
    }

    /// <summary>
    /// When the source matches parameter 2, the modulation value picks which coefficient set fills
    /// slots 0 and 1. Below 64 it uses set 1 with parameter 0. At 64 or more it uses set 2 with
    /// parameter 1. The general route to the 9/8 pair runs either way.
    /// </summary>
    internal static void xgv_dmod_1242(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            if ((int)modsrc == gp_getparamvalue(pid, 2, 0, 0))
            {
                if (val < 64)
                {
                    xFilter_WaveformLpfAdjustCoefficient1(fxmem, block, (short)gp_getparamvalue(pid, 0, 0, 0), 0, 1);
                }
                else
                {
                    xFilter_WaveformLpfAdjustCoefficient2(fxmem, block, (short)gp_getparamvalue(pid, 1, 0, 0), 0, 1);
                }
            }

            // The pair 9/8 here is the same as in xgp_custompf_1246 and xgv_dmodon_1242.
            xutl_dmod_out((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 5, 6, 7, 9, 8, 0);
        }
    }

    internal static void xgv_dmodon_1242(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff((CEffectMemory*)fxmem, block, pid, 5, 9, 8, on);
    }

    /// <summary>
    /// Slot 62 is stored through the _24 variant. xgv_dmod_1270 also routes to 62 through
    /// xutl_dmod_out_ln_24.
    /// </summary>
    internal static int xgp_custompf_1262(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store_24(msg, pfp, 54);
    }

    internal static int xgp_custompf_1263(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 53);
    }

    internal static int xgp_custompf_1264(EParamFuncMessage msg, UPFParam* pfp)
    {
        int val, step;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            val = pfp->val;
            // The step is linear below 10 and quadratic from 10 up, and the two parts meet without
            // a jump. 0 gives 4, 9 gives 13, 10 gives 14, 20 gives 100/70 + 14 = 15, and 80 gives
            // 84. The result is stored shifted by 65536.
            step = ((val < 10) ? val + 4 : (val - 10) * (val - 10) / 70 + 14);
            aumd(pfp->fxmem, pfp->block, 56, step * 65536);
        }
        return auiy(msg, pfp);
    }

    internal static int xgp_custompf_1265(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store_24(msg, pfp, 62);
    }

    /// <summary>
    /// Slots 36 to 40 are written as one batch, between aumf and aumg on the same memory. The
    /// scaled value starts at 5 * val and drops by val on each pass, so pass i uses val * (5 - i) /
    /// 5.
    /// </summary>
    internal static int xgp_custompf_1266(EParamFuncMessage msg, UPFParam* pfp)
    {
        int orig, val;
        int arg, i, scaled;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumf(pfp->fxmem, 0);
            val = pfp->val;
            orig = val;
            arg = -val;
            i = 0;
            scaled = orig * 5;
            do
            {
                // For val 10, the passes use 10, 8, 6, 4 and 2, so xutl_val2gain gets 2, 4, 6, 8
                // and 10. For val 3, truncation gives 9, 10, 11, 11 and 12.
                val = xutl_val2gain(12 - scaled / 5) * 256;
                aumd(pfp->fxmem, pfp->block, i + 36, val);
                i = i + 1;
                scaled = arg + scaled;
            } while (i < 5);
            aumg(pfp->fxmem, 0);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// This is the same batch pattern, but for slots 42 to 47. Here pass k (k = 1..6) uses val * k
    /// / 6, so the amount grows instead of shrinking.
    /// </summary>
    internal static int xgp_custompf_1267(EParamFuncMessage msg, UPFParam* pfp)
    {
        int arg, i, val, scaled;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumf(pfp->fxmem, 0);
            arg = pfp->val;
            i = 6;
            scaled = arg;
            do
            {
                // For val 12, the quotients are 2, 4, …, 12, so the gains passed on run 10, 8, 6,
                // 4, 2, 0.
                val = xutl_val2gain(12 - scaled / 6) * 256;
                aumd(pfp->fxmem, pfp->block, i + 36, val);
                i = i + 1;
                scaled = arg + scaled;
            } while (i < 12);
            aumg(pfp->fxmem, 0);
        }
        return auiy(msg, pfp);
    }

    internal static int xgp_custompf_1268(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 52);
    }

    internal static int xgp_custompf_1269(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_wetdry_ln1(msg, pfp, 49);
    }

    /// <summary>
    /// The compressor type depends on two parameters. This handler supplies its own value as the
    /// first one and reads the second from parameter 14. A data write returns 0 without calling
    /// auiy.
    /// </summary>
    internal static int xgp_custompf_1270(EParamFuncMessage msg, UPFParam* pfp)
    {
        int secondValue;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else
        {
            // The leading short of *pfp is used as the parameter id, in the same place where the
            // dmod methods pass pid.
            secondValue = gp_getparamvalue((short)(*(short*)pfp), 14, 0, 0);
            xgp_compressor_typepf_sub(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, pfp->val, secondValue);
        }
        return res;
    }

    /// <summary>
    /// This is the counterpart of xgp_custompf_1270. Its own value goes second and the first comes
    /// from parameter 13, so both handlers call the sub-function in the same argument order. This
    /// one also calls auiy for every message.
    /// </summary>
    internal static int xgp_custompf_1271(EParamFuncMessage msg, UPFParam* pfp)
    {
        int firstValue;
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            firstValue = gp_getparamvalue((short)(*(short*)pfp), 13, 0, 0);
            xgp_compressor_typepf_sub(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp, firstValue, pfp->val);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// This has the same reset shape as xgv_reset_1191, with dry-mix indices 224 and 225/227.
    /// </summary>
    internal static void xgv_reset_1190(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic((CEffectMemory*)fxmem, block, 2);
        xutl_masterfx_drymix1((CEffectMemory*)fxmem, block, 224);
        xutl_masterfx_drymix2((CEffectMemory*)fxmem, block, 225, 227);
    }

    /// <summary>
    /// Two routes run in order. The 24-bit route goes to slot 62, matching xgp_custompf_1265. The
    /// plain route goes to 49, matching xgp_custompf_1269 and xgv_dmodon_1270.
    /// </summary>
    internal static void xgv_dmod_1270(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
        if (on != 0)
        {
            xutl_dmod_out_ln_24((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 4, 5, 6, 62, 0, 0, 0);
            xutl_dmod_out_ln((CEffectMemory*)fxmem, block, pid, (EDynaModSrc)modsrc, val, 10, 11, 12, 49, 0, 0, 0);
        }
    }

    internal static void xgv_dmodon_1270(CEffectMemory* fxmem, short block, short pid, int on)
    {
        xutl_onoff_ln1((CEffectMemory*)fxmem, block, pid, 10, 49, on);
    }

    internal static int xgp_custompf_1283(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_od_P_mode(msg, pfp);
    }

    internal static int xgp_custompf_1285(EParamFuncMessage msg, UPFParam* pfp)
    {
        return OverdriveCommon_Drive_Q8_23(msg, pfp, 12);
    }

    internal static int xgp_custompf_1286(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xutl_store(msg, pfp, 19);
    }

    internal static void xgv_reset_1191(CEffectMemory* fxmem, short block)
    {
        xutl_change_basic((CEffectMemory*)fxmem, block, 2);
        xutl_masterfx_drymix1((CEffectMemory*)fxmem, block, 187);
        xutl_masterfx_drymix2((CEffectMemory*)fxmem, block, 188, 190);
    }

    /// <summary>
    /// Several indices in this list (13, 14, 96, 97, 57, 60) are the same ones passed on their own
    /// by the bass, middle, treble and cut handlers that follow.
    /// </summary>
    internal static int xgp_custompf_1294(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_gamp_typepf(msg, pfp, 1, 6, 37, 42, 47, 52, 108, 109, 11, 12, 35, 36, 13, 14, 98, 17, 96, 15, 16, 97, 34, 60, 57, 8, 9, 10, 11);
    }

    internal static int xgp_custompf_1295(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_gamp_gainpf(msg, pfp, 99);
    }

    internal static int xgp_custompf_1297(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_gamp_volumepf(msg, pfp, 101);
    }

    internal static int xgp_custompf_1298(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_gamp_basspf(msg, pfp, 13, 14, 3);
    }

    internal static int xgp_custompf_1299(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_gamp_middlepf(msg, pfp, 96, 3);
    }

    internal static int xgp_custompf_1300(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_gamp_treblepf(msg, pfp, 97, 3);
    }

    internal static int xgp_custompf_1302(EParamFuncMessage msg, UPFParam* pfp)
    {
        return xgp_gamp_cutpf(msg, pfp, 57, 60, 3);
    }

    /// <summary>
    /// Band 1 handlers call xgp_mpeq_writeband1 with the values of parameters 14, 13 and 12 in that
    /// order. Each handler puts its own incoming value in its own position and reads the other two
    /// from stored parameters. Here the value takes the parameter-12 position.
    /// </summary>
    internal static int xgp_custompf_1303(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            // After the band is written, auiy is called with PARAMFUNC_DATAWRITE instead of msg.
            case 20:
                xgp_mpeq_writeband1(pfp->fxmem, pfp->block, gp_getparamvalue((short)(*(short*)pfp), 14, 0, 0), gp_getparamvalue((short)(*(short*)pfp), 13, 0, 0), pfp->val, 61);
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                // Message 31 is answered by converting the int at byte offset 12 of *pfp. It
                // returns without calling auiy.
                res = xgp_mpeq_f1tkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The incoming value takes the parameter-13 position. Unlike xgp_custompf_1303, this skips the
    /// band write when pfp-&gt;reset is nonzero, but auiy still runs.
    /// </summary>
    internal static int xgp_custompf_1304(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            case 20:
                if (pfp->reset == 0)
                {
                    xgp_mpeq_writeband1(pfp->fxmem, pfp->block, gp_getparamvalue((short)(*(short*)pfp), 14, 0, 0), pfp->val, gp_getparamvalue((short)(*(short*)pfp), 12, 0, 0), 61);
                }
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                // The Q conversion is shared by all four bands, while each band has its own
                // frequency converter.
                res = xgp_mpeq_qtkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The incoming value takes the parameter-14 position. A data write returns 0 and never calls
    /// auiy, and while reset is nonzero nothing is written.
    /// </summary>
    internal static int xgp_custompf_1305(EParamFuncMessage msg, UPFParam* pfp)
    {
        int q;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else if (pfp->reset == 0)
        {
            q = gp_getparamvalue((short)(*(short*)pfp), 13, 0, 0);
            xgp_mpeq_writeband1(pfp->fxmem, pfp->block, pfp->val, q, gp_getparamvalue((short)(*(short*)pfp), 12, 0, 0), 61);
        }
        return res;
    }

    /// <summary>
    /// Band 2 follows the same three-handler scheme with parameters 17, 16 and 15 and base 71. Here
    /// the value takes the parameter-15 position.
    /// </summary>
    internal static int xgp_custompf_1306(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            case 20:
                xgp_mpeq_writeband2(pfp->fxmem, pfp->block, gp_getparamvalue((short)(*(short*)pfp), 17, 0, 0), gp_getparamvalue((short)(*(short*)pfp), 16, 0, 0), pfp->val, 71);
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                res = xgp_mpeq_f2tkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The value takes the parameter-16 position, and the write is skipped while reset is nonzero.
    /// </summary>
    internal static int xgp_custompf_1307(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            case 20:
                if (pfp->reset == 0)
                {
                    xgp_mpeq_writeband2(pfp->fxmem, pfp->block, gp_getparamvalue((short)(*(short*)pfp), 17, 0, 0), pfp->val, gp_getparamvalue((short)(*(short*)pfp), 15, 0, 0), 71);
                }
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                res = xgp_mpeq_qtkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The value takes the parameter-17 position. As with band 1, this returns 0 on a data write.
    /// </summary>
    internal static int xgp_custompf_1308(EParamFuncMessage msg, UPFParam* pfp)
    {
        int q;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else if (pfp->reset == 0)
        {
            q = gp_getparamvalue((short)(*(short*)pfp), 16, 0, 0);
            xgp_mpeq_writeband2(pfp->fxmem, pfp->block, pfp->val, q, gp_getparamvalue((short)(*(short*)pfp), 15, 0, 0), 71);
        }
        return res;
    }

    /// <summary>
    /// Band 3 uses parameters 20, 19 and 18 and passes two indices, 81 and 93. Here the value takes
    /// the parameter-18 position.
    /// </summary>
    internal static int xgp_custompf_1309(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            case 20:
                xgp_mpeq_writeband3(pfp->fxmem, pfp->block, gp_getparamvalue((short)*(short*)pfp, 20, 0, 0), gp_getparamvalue((short)(*(short*)pfp), 19, 0, 0), pfp->val, 81, 93);
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                res = xgp_mpeq_f3tkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The value takes the parameter-19 position, and the write is skipped while reset is nonzero.
    /// </summary>
    internal static int xgp_custompf_1310(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            case 20:
                if (pfp->reset == 0)
                {
                    xgp_mpeq_writeband3(pfp->fxmem, pfp->block, gp_getparamvalue((short)*(short*)pfp, 20, 0, 0), pfp->val, gp_getparamvalue((short)(*(short*)pfp), 18, 0, 0), 81, 93);
                }
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                res = xgp_mpeq_qtkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The value takes the parameter-20 position, and the write is skipped while reset is nonzero.
    /// </summary>
    internal static int xgp_custompf_1311(EParamFuncMessage msg, UPFParam* pfp)
    {
        int q;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else if (pfp->reset == 0)
        {
            q = gp_getparamvalue((short)(*(short*)pfp), 19, 0, 0);
            xgp_mpeq_writeband3(pfp->fxmem, pfp->block, pfp->val, q, gp_getparamvalue((short)(*(short*)pfp), 18, 0, 0), 81, 93);
        }
        return res;
    }

    /// <summary>
    /// Band 4 uses parameters 23, 22 and 21 with indices 86 and 94. Here the value takes the
    /// parameter-21 position.
    /// </summary>
    internal static int xgp_custompf_1312(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            case 20:
                xgp_mpeq_writeband4(pfp->fxmem, pfp->block, gp_getparamvalue((short)*(short*)pfp, 23, 0, 0), gp_getparamvalue((short)(*(short*)pfp), 22, 0, 0), pfp->val, 86, 94);
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                res = xgp_mpeq_f4tkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The value takes the parameter-22 position, and the write is skipped while reset is nonzero.
    /// </summary>
    internal static int xgp_custompf_1313(EParamFuncMessage msg, UPFParam* pfp)
    {
        int res;
        switch ((int)msg)
        {
            case 20:
                if (pfp->reset == 0)
                {
                    xgp_mpeq_writeband4(pfp->fxmem, pfp->block, gp_getparamvalue((short)*(short*)pfp, 23, 0, 0), pfp->val, gp_getparamvalue((short)(*(short*)pfp), 21, 0, 0), 86, 94);
                }
                res = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                break;

            case 31:
                res = xgp_mpeq_qtkstovalue(*(int*)((byte*)pfp + 12));
                break;

            default:
                res = auiy(msg, pfp);
                break;
        }
        return res;
    }

    /// <summary>
    /// The value takes the parameter-23 position. A data write returns 0 without calling auiy.
    /// </summary>
    internal static int xgp_custompf_1314(EParamFuncMessage msg, UPFParam* pfp)
    {
        int q;
        int res;
        res = 0;
        if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            res = auiy(msg, pfp);
        }
        else if (pfp->reset == 0)
        {
            q = gp_getparamvalue((short)(*(short*)pfp), 22, 0, 0);
            xgp_mpeq_writeband4(pfp->fxmem, pfp->block, pfp->val, q, gp_getparamvalue((short)(*(short*)pfp), 21, 0, 0), 86, 94);
        }
        return res;
    }
}
