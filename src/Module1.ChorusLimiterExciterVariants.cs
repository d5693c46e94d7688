partial class Module1
{
	/// <summary>
	/// Forwards msg and pfp unchanged to xutl_frqpf with the fixed argument 17 and returns whatever
	/// that helper returns. Most int-returning wrappers in this class work the same way: they add
	/// no logic, so the numbers passed are the only difference between two wrappers that share a
	/// helper. awtf repeats this exact call.
	/// </summary>
	internal static unsafe int awsq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 17);
	}
	internal static unsafe int awsr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_dpth(msg, pfp, 20);
	}
	internal static unsafe int awss(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_fback(msg, pfp, 29);
	}
	internal static unsafe int awst(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The pair 30 and 32 is the same pair awsz hands to xutl_dmod_out. awsv's 31 sits between
		// them, and each wet/OutputMode pairing in this class follows that pattern.
		return ChorusFlangerPhaserCommon_wet(msg, pfp, 30, 32);
	}
	internal static unsafe int awsv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 31);
	}
	internal static unsafe int awsx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	/// <summary>
	/// Wrappers calling xutl_wetdry_ln1 with 1 recur through the class, as do wrappers calling
	/// xutl_wavepf with 2 and 3. Each is a separate method with an identical body, so changing one
	/// changes no other.
	/// </summary>
	internal static unsafe int awsy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// Nothing is written when _on is zero. Otherwise the two helpers run in order. The first call
	/// follows a shape shared by every modulation method here: a run of three consecutive numbers
	/// (11, 12, 13), then 1, 128, 0, 0.
	/// </summary>
	internal static unsafe void awsz(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 11, 12, 13, 1, 128, 0, 0);
			// The fourth and fifth numbers after val (30, 32) must stay equal to the pair passed
			// to ChorusFlangerPhaserCommon_wet in awst. Otherwise the two paths address different
			// arguments.
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 8, 17, 18, 30, 32, 1);
		}
	}
	/// <summary>
	/// The 11 here is the first number of awsz's xutl_dmod_out_ln run. Unlike awsz, this method
	/// does not test _on; it passes _on through to the helper.
	/// </summary>
	internal static unsafe void awta(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 11, 1, _on);
	}
	/// <summary>
	/// The compressor wrappers use a contiguous run of numbers: Attack 13, Sensivity 14 and 15,
	/// OutputLevel 16. awtu to awtw repeat these exactly. awxq to awxs move the whole run up by 9,
	/// to 22 through 25.
	/// </summary>
	internal static unsafe int awtb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_Sensivity(msg, pfp, 14, 15);
	}
	internal static unsafe int awtc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_Attack(msg, pfp, 13);
	}
	internal static unsafe int awtd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_OutputLevel(msg, pfp, 16);
	}
	/// <summary>
	/// This xutl_wavepf call takes 18 and 19, one and two above the 17 that awtf gives xutl_frqpf.
	/// awvo/awvp (13, 14 and 12) and awyt/awyu (12, 13 and 11) keep the same spacing.
	/// </summary>
	internal static unsafe int awte(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 18, 19);
	}
	internal static unsafe int awtf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 17);
	}
	/// <summary>
	/// xutl_store takes 20 here and awth's pdpth call takes 21. awwk/awwl (15, 16) and awzk/awzl
	/// (14, 15) keep the same adjacency.
	/// </summary>
	internal static unsafe int awtg(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 20);
	}
	internal static unsafe int awth(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_pdpth(msg, pfp, 21);
	}
	internal static unsafe int awti(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_fback(msg, pfp, 23);
	}
	internal static unsafe int awtj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_wet(msg, pfp, 24, 26);
	}
	internal static unsafe int awtl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 25);
	}
	internal static unsafe int awtn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awto(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// The EQ wrappers pass 4, 5 and 8: trim, then low gain one above it, then high gain three
	/// above that. The exciter wrappers awxn to awxp use the same three numbers. awyp to awyr keep
	/// the same gaps but shift everything down by 2, to 2, 3 and 6.
	/// </summary>
	internal static unsafe int awtp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_EQTrim(msg, pfp, 4);
	}
	internal static unsafe int awtq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_PreLEQGain(msg, pfp, 5);
	}
	internal static unsafe int awtr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_PreHEQGain(msg, pfp, 8);
	}
	/// <summary>
	/// This method has the same shape as awsz, but its second call carries 24 and 26. Those match
	/// awtj's ChorusFlangerPhaserCommon_wet pair, and awtl's 25 lies between them.
	/// </summary>
	internal static unsafe void awts(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 11, 12, 13, 1, 128, 0, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 8, 17, 18, 24, 26, 1);
		}
	}
	/// <summary>
	/// The 11 matches awts's first dmod run. As in awta, _on is handed to the helper rather than
	/// tested here.
	/// </summary>
	internal static unsafe void awtt(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 11, 1, _on);
	}
	internal static unsafe int awtu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_Sensivity(msg, pfp, 14, 15);
	}
	internal static unsafe int awtv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_Attack(msg, pfp, 13);
	}
	internal static unsafe int awtw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_OutputLevel(msg, pfp, 16);
	}
	internal static unsafe int awtx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_EQTrim(msg, pfp, 4);
	}
	internal static unsafe int awty(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_PreLEQGain(msg, pfp, 5);
	}
	internal static unsafe int awtz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_PreHEQGain(msg, pfp, 8);
	}
	/// <summary>
	/// awua and awub differ only in the number given to xgp_mdly_dly (22 and 23). awxa and awxb
	/// repeat the pair as 17 and 18, each lowered by 5.
	/// </summary>
	internal static unsafe int awua(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mdly_dly(msg, pfp, 22);
	}
	internal static unsafe int awub(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mdly_dly(msg, pfp, 23);
	}
	internal static unsafe int awuc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 24);
	}
	internal static unsafe int awud(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 20);
	}
	/// <summary>
	/// xutl_store2 receives 21, which lies between the 20 used by awud and the 24 used by awuc.
	/// awxc to awxe keep the same spacing at 19, 15 and 16.
	/// </summary>
	internal static unsafe int awue(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 21);
	}
	/// <summary>
	/// This is not a plain forward. A data write is handled here and returns 0 without reaching
	/// auiy. Every other message goes only to auiy, whose result is returned.
	/// </summary>
	internal static unsafe int awuf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int ret = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			// The int at byte offset 8 of pfp is the single value split two ways below.
			// xutl_val2wet and xutl_val2dry both read the same val, so neither depends on the
			// other's result.
			var val = *(int*)((byte*)pfp + 8);
			int wet = xutl_val2wet(val);
			int dry = xutl_val2dry(val);
			// Both aumd calls take the int at offset 16 and the short at offset 12 of pfp. They
			// differ only in the target, 17 for wet and 18 for dry, and awuj repeats that pair.
			aumd(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 17, wet);
			aumd(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 18, dry);
		} else {
			ret = auiy(msg, pfp);
		}
		return ret;
	}
	internal static unsafe int awuh(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awui(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// The first call follows the common three-number run (10, 11, 12). The second is also
	/// xutl_dmod_out_ln, not xutl_dmod_out. It passes 17 and 18, the same targets awuf writes
	/// through aumd, and it ends 0, 1 where the first call ends 0, 0.
	/// </summary>
	internal static unsafe void awuj(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 10, 11, 12, 1, 128, 0, 0);
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 8, 16, 17, 17, 18, 0, 1);
		}
	}
	/// <summary>
	/// The 10 matches awuj's first run, as each on/off method here matches its modulation method's
	/// first number.
	/// </summary>
	internal static unsafe void awuk(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 10, 1, _on);
	}
	/// <summary>
	/// The limiter wrappers use a contiguous run: Release 7, Attack 8, Ratio 9, Threshold 10,
	/// GainAdjust 11. awvi to awvm, awwd to awwh and awwv to awwz repeat it exactly. awyd to awyh
	/// add 9 to every number, giving 16 through 20.
	/// </summary>
	internal static unsafe int awul(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Ratio(msg, pfp, 9);
	}
	internal static unsafe int awum(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Threshold(msg, pfp, 10);
	}
	internal static unsafe int awun(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Attack(msg, pfp, 8);
	}
	internal static unsafe int awuo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Release(msg, pfp, 7);
	}
	internal static unsafe int awup(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_GainAdjust(msg, pfp, 11);
	}
	/// <summary>
	/// P4EQCommon_Trim gets 12, one below the 13 that band 1's Fc, Q and Gain calls all pass as
	/// their fourth number.
	/// </summary>
	internal static unsafe int awuq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Trim(msg, pfp, 12);
	}
	/// <summary>
	/// Each band call passes the other two numbers of its band's trio. For band 1 the trio is 6, 7
	/// and 8: Fc passes 7 and 8, Q passes 6 and 8, Gain passes 6 and 7. Each call also passes 13
	/// and the band tag 1.
	/// </summary>
	internal static unsafe int awur(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Fc(msg, pfp, EFcType.FC_T1, 7, 8, 13, 1);
	}
	internal static unsafe int awus(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Q(msg, pfp, EFcType.FC_T1, 6, 8, 13, 1);
	}
	internal static unsafe int awut(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Gain(msg, pfp, EFcType.FC_T1, 6, 7, 13, 1);
	}
	internal static unsafe int awuu(EParamFuncMessage msg, UPFParam* pfp)
	{
		// From one band to the next, the trio rises by 3 and the fourth number by 5. Band 2 uses
		// 9, 10, 11 with 18. Band 3 uses 12, 13, 14 with 23. Band 4 uses 15, 16, 17 with 28. The
		// final argument counts 1 to 4 alongside EFcType FC_T1 to FC_T4.
		return P4EQCommon_Fc(msg, pfp, EFcType.FC_T2, 10, 11, 18, 2);
	}
	internal static unsafe int awuv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Q(msg, pfp, EFcType.FC_T2, 9, 11, 18, 2);
	}
	internal static unsafe int awuw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Gain(msg, pfp, EFcType.FC_T2, 9, 10, 18, 2);
	}
	internal static unsafe int awux(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Fc(msg, pfp, EFcType.FC_T3, 13, 14, 23, 3);
	}
	internal static unsafe int awuy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Q(msg, pfp, EFcType.FC_T3, 12, 14, 23, 3);
	}
	internal static unsafe int awuz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Gain(msg, pfp, EFcType.FC_T3, 12, 13, 23, 3);
	}
	internal static unsafe int awva(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Fc(msg, pfp, EFcType.FC_T4, 16, 17, 28, 4);
	}
	internal static unsafe int awvb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Q(msg, pfp, EFcType.FC_T4, 15, 17, 28, 4);
	}
	internal static unsafe int awvc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return P4EQCommon_Gain(msg, pfp, EFcType.FC_T4, 15, 16, 28, 4);
	}
	internal static unsafe int awve(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awvf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// Only the common first call runs here (19, 20, 21). There is no second helper call, as in
	/// awxw and awyl.
	/// </summary>
	internal static unsafe void awvg(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 19, 20, 21, 1, 128, 0, 0);
		}
	}
	internal static unsafe void awvh(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 19, 1, _on);
	}
	internal static unsafe int awvi(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Ratio(msg, pfp, 9);
	}
	internal static unsafe int awvj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Threshold(msg, pfp, 10);
	}
	internal static unsafe int awvk(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Attack(msg, pfp, 8);
	}
	internal static unsafe int awvl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Release(msg, pfp, 7);
	}
	internal static unsafe int awvm(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_GainAdjust(msg, pfp, 11);
	}
	/// <summary>
	/// The chorus-type group starts here: delay 16, wave 13 and 14, frequency 12, depth 15,
	/// feedback 24, wet 25 and 27, OutputMode 26. awys to awyz repeat this layout with every number
	/// lowered by 1.
	/// </summary>
	internal static unsafe int awvn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_dly(msg, pfp, 16);
	}
	internal static unsafe int awvo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 13, 14);
	}
	internal static unsafe int awvp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 12);
	}
	internal static unsafe int awvq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_dpth(msg, pfp, 15);
	}
	internal static unsafe int awvr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_fback(msg, pfp, 24);
	}
	internal static unsafe int awvs(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_wet(msg, pfp, 25, 27);
	}
	internal static unsafe int awvu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 26);
	}
	internal static unsafe int awvw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awvx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// The EQ trim takes 17. The two shelving methods below both write with 18, one above it.
	/// </summary>
	internal static unsafe int awvy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_EQTrim(msg, pfp, 17);
	}
	/// <summary>
	/// On a data write, the low-shelf coefficient is written first, using type LEQ_2T, the int at
	/// offset 8 of pfp, and 18. auiy is then called for every message, the write included. This
	/// differs from awuf, where a write skips auiy.
	/// </summary>
	internal static unsafe int awvz(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			ShelvingEQCommon_writeLEQCoef(pfp, eShelvingLEQType.LEQ_2T, *(int*)((byte*)pfp + 8), 18);
		}
		return auiy(msg, pfp);
	}
	/// <summary>
	/// This mirrors awvz with the high-shelf writer and HEQ_2T. Both methods pass 18, so the low
	/// and high coefficient writes share that argument.
	/// </summary>
	internal static unsafe int awwa(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			ShelvingEQCommon_writeHEQCoef(pfp, eShelvingHEQType.HEQ_2T, *(int*)((byte*)pfp + 8), 18);
		}
		return auiy(msg, pfp);
	}
	/// <summary>
	/// The second call's 25 and 27 match awvs's wet pair, with awvu's OutputMode 26 between them.
	/// The 13 starting the first run matches awwc.
	/// </summary>
	internal static unsafe void awwb(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 13, 14, 15, 1, 128, 0, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 10, 16, 17, 25, 27, 1);
		}
	}
	internal static unsafe void awwc(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 13, 1, _on);
	}
	internal static unsafe int awwd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Ratio(msg, pfp, 9);
	}
	internal static unsafe int awwe(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Threshold(msg, pfp, 10);
	}
	internal static unsafe int awwf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Attack(msg, pfp, 8);
	}
	internal static unsafe int awwg(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Release(msg, pfp, 7);
	}
	internal static unsafe int awwh(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_GainAdjust(msg, pfp, 11);
	}
	internal static unsafe int awwi(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 13, 14);
	}
	internal static unsafe int awwj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 12);
	}
	/// <summary>
	/// xutl_store 15 and pdpth 16 repeat the awtg/awth layout (20, 21) shifted down by 5. feedback
	/// 18, wet 19 and 21, and OutputMode 20 follow.
	/// </summary>
	internal static unsafe int awwk(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 15);
	}
	internal static unsafe int awwl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_pdpth(msg, pfp, 16);
	}
	internal static unsafe int awwm(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_fback(msg, pfp, 18);
	}
	internal static unsafe int awwn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_wet(msg, pfp, 19, 21);
	}
	internal static unsafe int awwp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 20);
	}
	internal static unsafe int awwr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awws(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// This matches awwb except for the wet pair. Here it is 19 and 21, to stay equal to awwn's
	/// ChorusFlangerPhaserCommon_wet arguments.
	/// </summary>
	internal static unsafe void awwt(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 13, 14, 15, 1, 128, 0, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 10, 16, 17, 19, 21, 1);
		}
	}
	internal static unsafe void awwu(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 13, 1, _on);
	}
	internal static unsafe int awwv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Ratio(msg, pfp, 9);
	}
	internal static unsafe int awww(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Threshold(msg, pfp, 10);
	}
	internal static unsafe int awwx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Attack(msg, pfp, 8);
	}
	internal static unsafe int awwy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Release(msg, pfp, 7);
	}
	internal static unsafe int awwz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_GainAdjust(msg, pfp, 11);
	}
	internal static unsafe int awxa(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mdly_dly(msg, pfp, 17);
	}
	internal static unsafe int awxb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mdly_dly(msg, pfp, 18);
	}
	internal static unsafe int awxc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 19);
	}
	internal static unsafe int awxd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 15);
	}
	internal static unsafe int awxe(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 16);
	}
	/// <summary>
	/// This is the same logic as awuf. A write splits the int at offset 8 into wet and dry and
	/// sends them through aumd to 12 and 13, then returns 0. Every other message returns auiy's
	/// result.
	/// </summary>
	internal static unsafe int awxf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int ret = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			var val = *(int*)((byte*)pfp + 8);
			int wet = xutl_val2wet(val);
			int dry = xutl_val2dry(val);
			aumd(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 12, wet);
			aumd(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 13, dry);
		} else {
			ret = auiy(msg, pfp);
		}
		return ret;
	}
	internal static unsafe int awxh(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awxi(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// The second xutl_dmod_out_ln call passes 12 and 13, the targets awxf writes. That pairing
	/// must change together with awxf.
	/// </summary>
	internal static unsafe void awxj(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 12, 13, 14, 1, 128, 0, 0);
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 10, 15, 16, 12, 13, 0, 1);
		}
	}
	internal static unsafe void awxk(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 12, 1, _on);
	}
	/// <summary>
	/// Exciter Blend takes 12 and EmphasisFrequency takes 11. awxy/awxz repeat these, awyn/awyo and
	/// awzd/awze use 10 and 9, and awzt/awzu use 11 and 10.
	/// </summary>
	internal static unsafe int awxl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_Blend(msg, pfp, 12);
	}
	internal static unsafe int awxm(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EmphasisFrequency(msg, pfp, 11);
	}
	internal static unsafe int awxn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EQTrim(msg, pfp, 4);
	}
	internal static unsafe int awxo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreLowEQ(msg, pfp, 5);
	}
	internal static unsafe int awxp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreHighEQ(msg, pfp, 8);
	}
	internal static unsafe int awxq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_Sensivity(msg, pfp, 23, 24);
	}
	internal static unsafe int awxr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_Attack(msg, pfp, 22);
	}
	internal static unsafe int awxs(EParamFuncMessage msg, UPFParam* pfp)
	{
		return CompressorCommon_OutputLevel(msg, pfp, 25);
	}
	internal static unsafe int awxu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awxv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// Only the common call runs, with the run 6, 7, 8. awxx uses the same 6.
	/// </summary>
	internal static unsafe void awxw(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 1, 128, 0, 0);
		}
	}
	internal static unsafe void awxx(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 6, 1, _on);
	}
	internal static unsafe int awxy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_Blend(msg, pfp, 12);
	}
	internal static unsafe int awxz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EmphasisFrequency(msg, pfp, 11);
	}
	internal static unsafe int awya(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EQTrim(msg, pfp, 4);
	}
	internal static unsafe int awyb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreLowEQ(msg, pfp, 5);
	}
	internal static unsafe int awyc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreHighEQ(msg, pfp, 8);
	}
	internal static unsafe int awyd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Ratio(msg, pfp, 18);
	}
	internal static unsafe int awye(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Threshold(msg, pfp, 19);
	}
	internal static unsafe int awyf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Attack(msg, pfp, 17);
	}
	internal static unsafe int awyg(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_Release(msg, pfp, 16);
	}
	internal static unsafe int awyh(EParamFuncMessage msg, UPFParam* pfp)
	{
		return LimiterCommon_GainAdjust(msg, pfp, 20);
	}
	internal static unsafe int awyj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}
	internal static unsafe int awyk(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// Only the common call runs, with the run 8, 9, 10, matching awym's 8.
	/// </summary>
	internal static unsafe void awyl(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 8, 9, 10, 1, 128, 0, 0);
		}
	}
	internal static unsafe void awym(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 8, 1, _on);
	}
	internal static unsafe int awyn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_Blend(msg, pfp, 10);
	}
	internal static unsafe int awyo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EmphasisFrequency(msg, pfp, 9);
	}
	internal static unsafe int awyp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EQTrim(msg, pfp, 2);
	}
	internal static unsafe int awyq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreLowEQ(msg, pfp, 3);
	}
	internal static unsafe int awyr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreHighEQ(msg, pfp, 6);
	}
	internal static unsafe int awys(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_dly(msg, pfp, 15);
	}
	internal static unsafe int awyt(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 12, 13);
	}
	internal static unsafe int awyu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 11);
	}
	internal static unsafe int awyv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_dpth(msg, pfp, 14);
	}
	internal static unsafe int awyw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_fback(msg, pfp, 23);
	}
	internal static unsafe int awyx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_wet(msg, pfp, 24, 26);
	}
	internal static unsafe int awyz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 25);
	}
	internal static unsafe int awza(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// The second call's 24 and 26 match awyx's wet pair, with awyz's 25 between them. The first
	/// run starts at 9, as does awzc.
	/// </summary>
	internal static unsafe void awzb(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 9, 10, 11, 1, 128, 0, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 15, 16, 24, 26, 1);
		}
	}
	internal static unsafe void awzc(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 9, 1, _on);
	}
	internal static unsafe int awzd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_Blend(msg, pfp, 10);
	}
	internal static unsafe int awze(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EmphasisFrequency(msg, pfp, 9);
	}
	internal static unsafe int awzf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EQTrim(msg, pfp, 2);
	}
	internal static unsafe int awzg(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreLowEQ(msg, pfp, 3);
	}
	internal static unsafe int awzh(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_PreHighEQ(msg, pfp, 6);
	}
	/// <summary>
	/// The wrappers from here to awzp repeat the awwi to awwp layout with each number one lower.
	/// Wave 12 and 13, frequency 11, store 14, pdpth 15, feedback 17, wet 18 and 20, OutputMode 19.
	/// </summary>
	internal static unsafe int awzi(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 12, 13);
	}
	internal static unsafe int awzj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 11);
	}
	internal static unsafe int awzk(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 14);
	}
	internal static unsafe int awzl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_pdpth(msg, pfp, 15);
	}
	internal static unsafe int awzm(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_fback(msg, pfp, 17);
	}
	internal static unsafe int awzn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_wet(msg, pfp, 18, 20);
	}
	internal static unsafe int awzp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ChorusFlangerPhaserCommon_OutputMode(msg, pfp, 19);
	}
	internal static unsafe int awzq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}
	/// <summary>
	/// This matches awzb except for the wet pair, which here is 18 and 20 to stay equal to awzn's
	/// arguments.
	/// </summary>
	internal static unsafe void awzr(CEffectMemory* fxmem, short block, int _on, short pid, EDynaModSrc modsrc, int val)
	{
		if (_on != 0) {
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 9, 10, 11, 1, 128, 0, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 15, 16, 18, 20, 1);
		}
	}
	internal static unsafe void awzs(CEffectMemory* fxmem, short block, short pid, int _on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 9, 1, _on);
	}
	/// <summary>
	/// Blend 11 and EmphasisFrequency 10 are each one above the numbers awzd and awze pass to the
	/// same helpers.
	/// </summary>
	internal static unsafe int awzt(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_Blend(msg, pfp, 11);
	}
	internal static unsafe int awzu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return ExciterCommon_EmphasisFrequency(msg, pfp, 10);
	}
}
