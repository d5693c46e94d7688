/*
 * Turns parameter writes into fixed-point words in effect memory, and recomputes some of those
 * words when a modulation input changes. Each handler takes a message and a parameter record. On
 * PARAMFUNC_DATAWRITE it reads the written value at offset 8, scales it, and stores the result
 * with zu_store32 into the effect memory given at offset 16, using the block given at offset 12.
 * Most handlers then pass every message on to upfp_stdeffect_common. Related values come from
 * sibling parameters through gp_getparamvalue, keyed by the set id at offset 0. The change
 * routines place per-block work areas at block * 262144, and the dmod routines scale a modulation
 * input by intensity / 127.
 */
using MachineLanguage;
using System;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// On a write, reads the source from sibling parameter 17 and passes it with the written amount
	/// to xutl_inputmod_store for address 9. Every input-mod pair in this file passes the source
	/// second and the amount third. The write still falls through to upfp_stdeffect_common.
	/// </summary>
	internal static unsafe int InputModAmount_ParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = gp_getparamvalue(*(short*)pfp, 17, 0, 0);
			xutl_inputmod_store(pfp, val, *(int*)((IntPtr)pfp + 8), 9, 2147483647);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int CenteredLevel_ParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Example for a written v: -50 gives 0, 0 gives 1073741823 (the .5 is dropped by long
			// division), and 50 gives 2147483647.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 8, (int)((*(int*)((IntPtr)pfp + 8) + 50L) * 2147483647L / 100L));
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_sdly_mode_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			uint value;
			uint value2;
			// A written zero puts 1073741824 at address 10 and 0 at address 11; any other value
			// swaps them, so only one of the pair is nonzero.
			if (*(int*)((IntPtr)pfp + 8) == 0)
			{
				value2 = 1073741824U;
				value = 0U;
			}
			else
			{
				value2 = 0U;
				value = 1073741824U;
			}
			// The two stores are bracketed by xutl_cstm_seqon and xutl_cstm_seqrst on the same
			// effect memory, the same pattern the other paired stores in this file use.
			xutl_cstm_seqon(*(int*)((IntPtr)pfp + 16), 0);
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 10, (int)value2);
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 11, (int)value);
			xutl_cstm_seqrst(*(int*)((IntPtr)pfp + 16), 0);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	/// <summary>
	/// Feedback left and right go to addresses 3 and 4, the same addresses DelayReverb_FeedbackL
	/// and DelayReverb_FeedbackR use.
	/// </summary>
	internal static unsafe int thexgp_sdly_fbl_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 3);
	}

	internal static unsafe int thexgp_sdly_fbr_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 4);
	}

	internal static unsafe int thexgp_sdly_hdamp_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 5);
	}

	internal static unsafe int thexgp_sdly_ldamp_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_lowdamp_24(msg, pfp, 6);
	}

	/// <summary>
	/// The source handler pairs its written value with the amount in parameter 13, and the amount
	/// handler below pairs the source in parameter 12 with its written value. Both target address
	/// 2, matching the 12, 13 and 2 that xgp_sdly_dmod passes to xutl_dmod_inputlvl.
	/// </summary>
	internal static unsafe int thexgp_sdly_in_s_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = *(int*)((IntPtr)pfp + 8);
			int val2 = gp_getparamvalue(*(short*)pfp, 13, 0, 0);
			xutl_inputmod_store(pfp, val, val2, 2, 2147483647);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_sdly_in_a_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = gp_getparamvalue(*(short*)pfp, 12, 0, 0);
			xutl_inputmod_store(pfp, val, *(int*)((IntPtr)pfp + 8), 2, 2147483647);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_sdly_sprd_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_sprd050pf(msg, pfp, 7);
	}

	internal static unsafe int thexgp_sdly_out_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 8, 9);
	}

	/// <summary>
	/// Does nothing when on is zero; otherwise it refreshes the input level, the two
	/// damping-related outputs and the wet/dry pair. It uses the same addresses as the parameter
	/// handlers above (2, 5, 6, 8, 9).
	/// </summary>
	internal static unsafe void xgp_sdly_dmod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 12, 13, 2, 2147483647);
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 5, 7, 8, 3, 0, 1, 0);
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 9, 4, 0, 1, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 2, 3, 4, 8, 9, 0);
		}
	}

	internal static unsafe void xgp_sdly_onoff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 2, 8, 9, on);
	}

	internal static unsafe int xgp_mdly_dly(EParamFuncMessage msg, UPFParam* pfp, short dly_delay)
	{
		return xutl_dlylnpf(msg, pfp, dly_delay);
	}

	/// <summary>
	/// Source and amount for this effect live in parameters 10 and 11 and feed address 4. Each
	/// handler reads the other parameter so the stored word always reflects both.
	/// </summary>
	internal static unsafe int MultitapDelay_InModSource(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = *(int*)((IntPtr)pfp + 8);
			int val2 = gp_getparamvalue(*(short*)pfp, 11, 0, 0);
			xutl_inputmod_store(pfp, val, val2, 4, 2147483647);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int MultitapDelay_InModAmount(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = gp_getparamvalue(*(short*)pfp, 10, 0, 0);
			xutl_inputmod_store(pfp, val, *(int*)((IntPtr)pfp + 8), 4, 2147483647);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	/// <summary>
	/// Unlike xgp_sdly_dmod, only the address-8 recomputation is gated by on. The three xutl calls
	/// at the end run for every call.
	/// </summary>
	internal static unsafe void MultitapDelay_dmod_common(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		// Address 8 is recomputed only when modsrc equals the source held in parameter 13. The
		// base value comes from parameter 12, offset by parameter 14 * val / 127 in integer
		// division, then shifted by 100 and scaled over 200.
		if (on != 0 && (int)modsrc == gp_getparamvalue(pid, 13, 0, 0))
		{
			// Example: parameter 12 = 0, parameter 14 = 50 and val = 127 give 0 + 50 + 100 = 150,
			// so 150 * 2147483647 / 200 = 1610612735 after truncation. A sum below 0 or above 200
			// is clamped to the ends of the range.
			double num = (double)(gp_getparamvalue(pid, 12, 0, 0) + gp_getparamvalue(pid, 14, 0, 0) * val / 127 + 100) * 2147483647.0 / 200.0;
			if (num > 2147483647.0)
			{
				num = 2147483647.0;
			}
			else if (num < 0.0)
			{
				num = 0.0;
			}
			zu_store32(fxmem, block, 8, (int)num);
		}
		xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 10, 11, 4, 2147483647);
		xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 5, 6, 7, 5, 0, 1, 0);
		xutl_dmod_out(fxmem, block, pid, modsrc, val, 2, 3, 4, 9, 10, 0);
	}

	internal static unsafe void xgp_mdly_1_change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 108);
		xutl_masterfx_drymix1(fxmem, block, 110);
		// Each block gets a 262144-word region split into two halves. Example: block 2 gives
		// 524288 at address 15 and 655360 at address 16.
		int @base = (int)block * 262144;
		zu_store32(fxmem, block, 15, @base);
		zu_store32(fxmem, block, 16, @base + 131072);
	}

	internal static unsafe void xgp_modd_1_change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 93, 94);
		xutl_masterfx_drymix2(fxmem, block, 95, 96);
		// Same layout as the multitap change routine, but the two region starts go to addresses 23
		// and 24.
		int @base = (int)block * 262144;
		zu_store32(fxmem, block, 23, @base);
		zu_store32(fxmem, block, 24, @base + 131072);
	}

	internal static unsafe int thexgp_modd_mode_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Reads the two depth parameters 10 and 11 and converts them with xutl_val2dpth4. A
			// written mode of zero places them at addresses 9 and 11 and zeroes 8 and 10; any
			// other mode places them at 8 and 10 and zeroes 9 and 11.
			uint value = (uint)gp_getparamvalue(*(short*)pfp, 10, 0, 0);
			uint value2 = (uint)gp_getparamvalue(*(short*)pfp, 11, 0, 0);
			uint value4;
			uint value3;
			uint value5;
			uint value6;
			if (*(int*)((IntPtr)pfp + 8) == 0)
			{
				value4 = (uint)xutl_val2dpth4((int)value);
				value3 = (uint)xutl_val2dpth4((int)value2);
				value6 = 0U;
				value5 = 0U;
			}
			else
			{
				value6 = (uint)xutl_val2dpth4((int)value);
				value5 = (uint)xutl_val2dpth4((int)value2);
				value4 = 0U;
				value3 = 0U;
			}
			xutl_cstm_seqon(*(int*)((IntPtr)pfp + 16), 0);
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 8, (int)value6);
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 10, (int)value5);
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 9, (int)value4);
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 11, (int)value3);
			xutl_cstm_seqrst(*(int*)((IntPtr)pfp + 16), 0);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_modd_manu_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 14, 15);
	}

	internal static unsafe int thexgp_modd_resp_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Inverts the written value into the upper 16 bits: 0 gives 2147418112 and 32767 gives
			// 0.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 19, (32767 - *(int*)((IntPtr)pfp + 8)) * 65536);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_modd_wave_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Reads parameters 8 and 9, the phase values whose handlers store at addresses 4 and
			// 5. Those addresses are then rewritten here from this wave setting.
			int val = *(int*)((IntPtr)pfp + 8);
			int num = gp_getparamvalue(*(short*)pfp, 8, 0, 0);
			int num2 = gp_getparamvalue(*(short*)pfp, 9, 0, 0);
			// When the wave value is zero, each phase is shifted by 9 and wrapped down by 36 once
			// it reaches 18. Example: 12 becomes 21 and then -15, while 5 simply becomes 14.
			if (val == 0)
			{
				num += 9;
				if (num >= 18)
				{
					num -= 36;
				}
				num2 += 9;
				if (num2 >= 18)
				{
					num2 -= 36;
				}
			}
			// Phase p is stored as p * 10 * 2147483647 / 180. Example: -15 gives -1789569705 and 9
			// gives 1073741823.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 4, (int)((double)(num * 10) * 2147483647.0 / 180.0));
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 5, (int)((double)(num2 * 10) * 2147483647.0 / 180.0));
		}
		// Every message, including the write just handled, goes to xutl_wavepf with addresses 1
		// and 2.
		return xutl_wavepf(msg, pfp, 1, 2);
	}

	internal static unsafe int thexgp_modd_shape_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 3);
	}

	internal static unsafe int thexgp_modd_frq_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 0);
	}

	internal static unsafe int thexgp_modd_phasel_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Parameter 3 supplies the offset for the phase sync. Left and right write addresses 4 and
		// 5, the same words the wave handler rewrites.
		uint ofs = (uint)gp_getparamvalue(*(short*)pfp, 3, 0, 0);
		return xutl_phase_sync(msg, pfp, 4, 10, (int)ofs);
	}

	internal static unsafe int thexgp_modd_phaser_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		uint ofs = (uint)gp_getparamvalue(*(short*)pfp, 3, 0, 0);
		return xutl_phase_sync(msg, pfp, 5, 10, (int)ofs);
	}

	internal static unsafe int thexgp_modd_dpthl_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			uint value = (uint)(*(int*)((IntPtr)pfp + 8));
			uint value2;
			uint value3;
			// Parameter 0 is tested the way the mode handler tests its written value. When it is
			// zero the depth goes to address 9 and address 8 is cleared; otherwise the reverse.
			// This matches where the mode handler puts parameter 10.
			if (gp_getparamvalue(*(short*)pfp, 0, 0, 0) == 0)
			{
				value2 = 9U;
				value3 = 8U;
			}
			else
			{
				value2 = 8U;
				value3 = 9U;
			}
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), (int)value2, xutl_val2dpth4((int)value));
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), (int)value3, 0);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_modd_dpthr_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			uint value = (uint)(*(int*)((IntPtr)pfp + 8));
			uint value2;
			uint value3;
			// The right-channel counterpart uses addresses 11 and 10, matching where the mode
			// handler puts parameter 11.
			if (gp_getparamvalue(*(short*)pfp, 0, 0, 0) == 0)
			{
				value2 = 11U;
				value3 = 10U;
			}
			else
			{
				value2 = 10U;
				value3 = 11U;
			}
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), (int)value2, xutl_val2dpth4((int)value));
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), (int)value3, 0);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_modd_out_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 17, 18);
	}

	/// <summary>
	/// On a write it patches the LFO routing for the new type and returns 0 without calling
	/// xutl_cmnlfo_typepf; every other message goes only to xutl_cmnlfo_typepf.
	/// </summary>
	internal static unsafe int thexgp_modd_lfo_type_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		int result = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eFxLFOType eFxLFOType = (eFxLFOType)(*(int*)((IntPtr)pfp + 8));
			xutl_cmnlfopatch_SHIFT2(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), eFxLFOType, 19);
			// The 33 passed here is the same number the LFO offset handler below passes to
			// xutl_cmnlfo_ofspf.
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), eFxLFOType, 13, 0, 33);
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), eFxLFOType, 14, 0, 33);
			xutl_cmnlfopatch_SOURCE2(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), eFxLFOType, 16);
		}
		else
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}
		return result;
	}

	internal static unsafe int thexgp_modd_clfo_ofs_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 33);
	}

	internal static unsafe void xgp_pdly_1_change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 96);
		xutl_masterfx_drymix1(fxmem, block, 106);
		// Same per-block layout as the other change routines, with the two region starts at
		// addresses 8 and 9.
		int @base = (int)block * 262144;
		zu_store32(fxmem, block, 8, @base);
		zu_store32(fxmem, block, 9, @base + 131072);
	}

	internal static unsafe int thexgp_pdly_lfo_ofs_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 21);
	}

	internal static unsafe int thexgp_pdly_lfo_type_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		int result = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eFxLFOType eFxLFOType = (eFxLFOType)(*(int*)((IntPtr)pfp + 8));
			xutl_cmnlfopatch_SHIFT2(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), eFxLFOType, 42);
			// The 21 here matches the number passed by thexgp_pdly_lfo_ofs_paramfunc.
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), eFxLFOType, 37, 14, 21);
			xutl_cmnlfopatch_SOURCE(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), eFxLFOType, 39);
		}
		else
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}
		return result;
	}

	internal unsafe static int AutoPanningDelay_Phase(EParamFuncMessage msg, UPFParam* pfp)
	{
		int result = 0;
		EParamFuncMessage eParamFuncMessage = msg;
		// A write stores v * 2147483647 / 18 at address 13 and returns 0, so 9 gives 1073741823.
		// Display-to-value returns zu_fsto1000i of the int at offset 12, divided by 10000. Every
		// other message goes to upfp_stdeffect_common.
		if (eParamFuncMessage != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (eParamFuncMessage != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				result = upfp_stdeffect_common(msg, pfp);
			}
			else
			{
				result = zu_fsto1000i(*(int*)((IntPtr)pfp + 12)) / 10000;
			}
		}
		else
		{
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 13, (int)((double)(*(int*)((IntPtr)pfp + 8)) * 2147483647.0 / 18.0));
		}
		return result;
	}

	internal static unsafe int thexgp_tapeecho_tone_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Inverted scale: 0 gives 2147483647, 25 gives 1610612735 and 100 gives 0.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 3, (int)(2147483647.0 - (double)(*(int*)((IntPtr)pfp + 8)) * 2147483647.0 / 100.0));
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_trim_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 0);
	}

	internal static unsafe int thexgp_tapeecho_out_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 1, 2);
	}

	internal static unsafe int thexgp_tapeecho_tap2pos_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store_24(msg, pfp, 17);
	}

	internal static unsafe int thexgp_tapeecho_tap3pos_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store_24(msg, pfp, 18);
	}

	/// <summary>
	/// Splits level across two addresses by pan in 64-bit arithmetic: left gets (100 - pan) * level
	/// * 8388607 / 10000 and right gets pan * level * 8388607 / 10000. Example: pan 50 with level
	/// 100 gives 4194303 on each side, and pan 0 gives 8388607 left and 0 right.
	/// </summary>
	internal unsafe static void TapeEcho_StoreTapPanLevel(CEffectMemory* fxmem, short block, int pan, int level, short addL, short addR)
	{
		long num = (long)level;
		zu_store32(fxmem, block, addL, (int)((long)(100 - pan) * num * 8388607L / 10000L));
		zu_store32(fxmem, block, addR, (int)((long)pan * num * 8388607L / 10000L));
	}

	internal static unsafe int thexgp_tapeecho_tap1level_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// A level handler takes the pan from the parameter whose index is one above its own
			// (the short at offset 2, plus 1). Each tap's pan parameter must therefore directly
			// follow its level parameter.
			TapeEcho_StoreTapPanLevel(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), gp_getparamvalue(*(short*)pfp, (short)((int)(*(short*)((IntPtr)pfp + 2)) + 1), 0, 0), *(int*)((IntPtr)pfp + 8), 19, 20);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_tap2level_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			TapeEcho_StoreTapPanLevel(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), gp_getparamvalue(*(short*)pfp, (short)((int)(*(short*)((IntPtr)pfp + 2)) + 1), 0, 0), *(int*)((IntPtr)pfp + 8), 21, 22);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_tap3level_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			TapeEcho_StoreTapPanLevel(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), gp_getparamvalue(*(short*)pfp, (short)((int)(*(short*)((IntPtr)pfp + 2)) + 1), 0, 0), *(int*)((IntPtr)pfp + 8), 23, 24);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_tap1pan_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// A pan handler reads the level one index below its own, the mirror of the level
			// handlers. Both members of a pair write the same address pair: tap 1 uses 19/20, tap
			// 2 uses 21/22 and tap 3 uses 23/24.
			TapeEcho_StoreTapPanLevel(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), *(int*)((IntPtr)pfp + 8), gp_getparamvalue(*(short*)pfp, (short)((int)(*(short*)((IntPtr)pfp + 2)) - 1), 0, 0), 19, 20);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_tap2pan_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			TapeEcho_StoreTapPanLevel(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), *(int*)((IntPtr)pfp + 8), gp_getparamvalue(*(short*)pfp, (short)((int)(*(short*)((IntPtr)pfp + 2)) - 1), 0, 0), 21, 22);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_tap3pan_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			TapeEcho_StoreTapPanLevel(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), *(int*)((IntPtr)pfp + 8), gp_getparamvalue(*(short*)pfp, (short)((int)(*(short*)((IntPtr)pfp + 2)) - 1), 0, 0), 23, 24);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_tap1feedback_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store_24(msg, pfp, 7);
	}

	internal static unsafe int thexgp_tapeecho_tap2feedback_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store_24(msg, pfp, 8);
	}

	internal static unsafe int thexgp_tapeecho_tap3feedback_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store_24(msg, pfp, 9);
	}

	internal static int GetFeedBackLevelCoef(int value)
	{
		// Scales a 0 to 100 percentage to full scale in 64-bit arithmetic, so 50 gives 1073741823.
		// The feedback level handler and TapeEcho_DmodFeedBackLevel apply the same formula inline.
		return (int)((long)value * 2147483647L / 100L);
	}

	internal static unsafe int thexgp_tapeecho_feedbacklevel_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Writes address 10, the word TapeEcho_DmodFeedBackLevel overwrites when modulation is
			// active.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 10, (int)((long)(*(int*)((IntPtr)pfp + 8)) * 2147483647L / 100L));
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_highdamp_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 4, (int)((double)(*(int*)((IntPtr)pfp + 8)) * 2147483647.0 / 100.0));
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_lowdamp_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = *(int*)((IntPtr)pfp + 8);
			long num;
			// Up to 50 the result uses 32-bit arithmetic: 0 gives -8388607 and 50 gives 419430 -
			// 8388607 = -7969177. Above 50 it uses the 64-bit formula: 51 gives 427818 * 9 -
			// 11744049 = -7893687, and 100 gives -4194309.
			if (val <= 50)
			{
				num = (long)(val * 8388607 / 1000 - 8388607);
			}
			else
			{
				num = (long)val * 8388607L / 1000L * 9L - 11744049L;
			}
			xutl_cstm_seqon(*(int*)((IntPtr)pfp + 16), 0);
			// Address 5 gets the half-complement (8388607 - num) / 2 and address 6 gets num
			// itself. Example: 0 stores 8388607 and -8388607.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 5, (int)((8388607L - num) / 2L));
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 6, (int)num);
			xutl_cstm_seqrst(*(int*)((IntPtr)pfp + 16), 0);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_saturation_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 11);
	}

	internal static unsafe int thexgp_tapeecho_lfofreq_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Multiplies by 894 and truncates, so 10 gives 8940.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 12, (int)((double)(*(int*)((IntPtr)pfp + 8)) * 894.0));
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int thexgp_tapeecho_lfodepth_paramfunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Integer division: 50 gives 240 and 7 gives 33.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), 13, *(int*)((IntPtr)pfp + 8) * 480 / 100);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	/// <summary>
	/// Returns the distance parameter plus intensity * val / 127, clamped to 0..100. Example:
	/// distance 80, intensity 50 and val 127 give 130, which is returned as 100.
	/// </summary>
	internal static int GetDmod(short pid, short SID_MODDIST, short SID_MODINT, int val)
	{
		int num = gp_getparamvalue(pid, SID_MODINT, 0, 0) * val / 127;
		int num2 = gp_getparamvalue(pid, SID_MODDIST, 0, 0) + num;
		int result;
		if (num2 < 0)
		{
			result = 0;
		}
		else
		{
			int num3;
			if (num2 <= 100)
			{
				num3 = num2;
			}
			else
			{
				num3 = 100;
			}
			result = num3;
		}
		return result;
	}

	internal static unsafe void TapeEcho_DmodWetDry(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, short SID_WETDRY, short SID_MODSRC, short SID_MODINT, int dmod, int val)
	{
		// Acts only when modsrc matches the source stored in SID_MODSRC. The modulated mix n =
		// wet/dry + intensity * val / 127 is clamped to 0..100.
		if ((int)modsrc == gp_getparamvalue(pid, SID_MODSRC, 0, 0))
		{
			int num = gp_getparamvalue(pid, SID_MODINT, 0, 0) * val / 127;
			int num2 = gp_getparamvalue(pid, SID_WETDRY, 0, 0) + num;
			int val2;
			int val3;
			// Wet goes to address 1 and dry to address 2. Below 50, wet = n * 3 / 200 and dry =
			// (200 - n) / 200 of full scale; from 50 up, wet = (n + 100) / 200 and dry = (100 - n)
			// * 3 / 200. Example: 0 gives wet 0 and dry 2147483647, 50 gives 1610612735 for both
			// (so the two curves meet), and 100 gives full wet and zero dry.
			if (num2 < 0)
			{
				num2 = 0;
				val3 = (int)((double)(num2) * 2147483647.0 * 3.0 / 200.0);
				val2 = (int)((double)(200 - num2) * 2147483647.0 / 200.0);
			}
			else if (num2 > 100)
			{
				num2 = 100;
				val3 = (int)((double)(num2 + 100) * 2147483647.0 / 200.0);
				val2 = (int)((double)(100 - num2) * 2147483647.0 * 3.0 / 200.0);
			}
			else if (num2 < 50)
			{
				val3 = (int)((double)(num2) * 2147483647.0 * 3.0 / 200.0);
				val2 = (int)((double)(200 - num2) * 2147483647.0 / 200.0);
			}
			else
			{
				val3 = (int)((double)(num2 + 100) * 2147483647.0 / 200.0);
				val2 = (int)((double)(100 - num2) * 2147483647.0 * 3.0 / 200.0);
			}
			zu_store32(fxmem, block, 1, val3);
			zu_store32(fxmem, block, 2, val2);
		}
	}

	internal static unsafe void TapeEcho_DmodFeedBackLevel(CEffectMemory* fxmem, short block, short pid, EDynaModSrc modsrc, short SID_FBLEVEL, short SID_MODSRC, short SID_MODINT, int dmod, int val)
	{
		// Same source check and 0..100 clamp as the wet/dry routine, then stores the result at
		// address 10 with the GetFeedBackLevelCoef scale. Example: a sum of 120 stores 2147483647.
		if ((int)modsrc == gp_getparamvalue(pid, SID_MODSRC, 0, 0))
		{
			int num = gp_getparamvalue(pid, SID_MODINT, 0, 0) * val / 127;
			int num2 = gp_getparamvalue(pid, SID_FBLEVEL, 0, 0) + num;
			if (num2 < 0)
			{
				num2 = 0;
			}
			else
			{
				int num3;
				if (num2 <= 100)
				{
					num3 = num2;
				}
				else
				{
					num3 = 100;
				}
				num2 = num3;
			}
			zu_store32(fxmem, block, 10, (int)((long)num2 * 2147483647L / 100L));
		}
	}

	internal static unsafe void xgp_tapeecho_1_change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		// Unlike the other change routines, only one region start is stored, at address 14, with
		// no second half.
		zu_store32(fxmem, block, 14, (int)block * 262144);
		xutl_masterfx_monopara(fxmem, block, 79, 81);
	}

	/// <summary>
	/// The feedback, damping and input-level addresses (3, 4, 5, 6, 2) match those of the
	/// thexgp_sdly handlers.
	/// </summary>
	internal static unsafe int DelayReverb_FeedbackL(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 3);
	}

	internal static unsafe int DelayReverb_FeedbackR(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 4);
	}

	internal static unsafe int DelayReverb_HighDamp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 5);
	}

	internal static unsafe int DelayReverb_LowDamp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_lowdamp_24(msg, pfp, 6);
	}

	/// <summary>
	/// The source handler reads the amount from parameter 21, and the amount handler reads the
	/// source from parameter 20.
	/// </summary>
	internal static unsafe int DelayReverb_InModSource(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = *(int*)((IntPtr)pfp + 8);
			int val2 = gp_getparamvalue(*(short*)pfp, 21, 0, 0);
			xutl_inputmod_store(pfp, val, val2, 2, 2147483647);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int DelayReverb_InModAmount(EParamFuncMessage msg, UPFParam* pfp)
	{
		EParamFuncMessage eParamFuncMessage = msg;
		if (eParamFuncMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = gp_getparamvalue(*(short*)pfp, 20, 0, 0);
			xutl_inputmod_store(pfp, val, *(int*)((IntPtr)pfp + 8), 2, 2147483647);
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int DelayReverb_DelayOut(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 8, 9);
	}

	/// <summary>
	/// These forward fixed addresses 44, 43 and 28 to the shared reverb helpers below.
	/// </summary>
	internal static unsafe int DelayReverb_PreDelay(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.ReverbCommon_pdly(msg, pfp, 44);
	}

	internal static unsafe int DelayReverb_PreDelayThru(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.ReverbCommon_pdthru(msg, pfp, 43);
	}

	internal static unsafe int DelayReverb_Trim(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.ReverbCommon_trim(msg, pfp, 28);
	}

	internal static unsafe int DelayReverb_PreLEQ_Gain(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.ReverbCommon_PreLEQ_Gain(msg, pfp, 10, 37);
	}

	internal static unsafe int DelayReverb_PreLEQ_Fc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.ReverbCommon_PreLEQ_Fc(msg, pfp, 5, 37);
	}

	internal static unsafe int DelayReverb_PreHEQ_Gain(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.ReverbCommon_PreHEQ_Gain(msg, pfp, 11, 40);
	}

	internal static unsafe int DelayReverb_PreHEQ_Fc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.ReverbCommon_PreHEQ_Fc(msg, pfp, 6, 40);
	}

	internal static unsafe int DelayReverb_ReverbOut(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 26, 25);
	}

	/// <summary>
	/// Spreads one written level over four taps at addresses addr, addr + 2, addr + 4 and addr + 6,
	/// each scaled by tap[i] / tap[0], so the first tap always gets the full level. tap[0] is the
	/// divisor for every tap and must be nonzero.
	/// </summary>
	internal static unsafe int ReverbCommon_hd(EParamFuncMessage msg, UPFParam* pfp, short addr, int* tap)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int i = 0;
			double num = (double)(*(int*)((IntPtr)pfp + 8)) * 2147483647.0 / 100.0;
			UPFParam* ptr = (UPFParam*)((IntPtr)pfp + 12);
			UPFParam* ptr2 = (UPFParam*)((IntPtr)pfp + 16);
			short num2 = addr;
			do
			{
				// Example: a written 50 gives a level of 1073741823.5; with tap[0] = 100 and
				// tap[1] = 50, the second tap stores 536870911.
				zu_store32(*(int*)ptr2, *(short*)ptr, num2, (int)((double)tap[i] * num / (double)(*tap)));
				i++;
				num2 = (short)((int)num2 + 2);
			}
			while (i < 4);
			// On a write these reverb helpers return 0 without calling upfp_stdeffect_common,
			// unlike most handlers above.
			return 0;
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int ReverbCommon_pdly(EParamFuncMessage msg, UPFParam* pfp, short addr)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Stores v * 48 + 1, so 0 stores 1 and 10 stores 481.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), addr, *(int*)((IntPtr)pfp + 8) * 48 + 1);
			return 0;
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int ReverbCommon_pdthru(EParamFuncMessage msg, UPFParam* pfp, short addr)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// 100 gives 8388607 and 50 gives 4194303 after truncation.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), addr, (int)((double)(*(int*)((IntPtr)pfp + 8)) * 8388607.0 / 100.0));
			return 0;
		}
		return upfp_stdeffect_common(msg, pfp);
	}

	internal static unsafe int ReverbCommon_trim(EParamFuncMessage msg, UPFParam* pfp, short addr)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Scaled over 200 rather than 100: a written 200 gives 2147483647 and 100 gives
			// 1073741823.
			zu_store32(*(int*)((IntPtr)pfp + 16), *(short*)((IntPtr)pfp + 12), addr, (int)((double)(*(int*)((IntPtr)pfp + 8)) * 2147483647.0 / 200.0));
			return 0;
		}
		return upfp_stdeffect_common(msg, pfp);
	}
}
