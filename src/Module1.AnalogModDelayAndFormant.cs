/*
 * Parameter and block handlers that turn control values into effect-memory words, each writing
 * through aumd into one effect block. Handlers taking (msg, pfp) act only on PARAMFUNC_DATAWRITE
 * and read pfp->val plus sibling parameters through gp_getparamvalue(pid, index). Most then pass
 * the message on to auiy, while a few return 0 directly; every other message is handed to auiy or
 * to a shared xutl_ helper. The (fxmem, block) routines set up a block's mix and output levels,
 * the (pid, on) routines handle on/off, and the (on, pid, modsrc, val) routines apply live
 * modulation. All of them share state only through the effect memory and the stored parameter
 * values.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// On a data write, squares the value and scales it, then shifts it into the upper 16 bits by
	/// multiplying by 65536. Integer division truncates, so v = 10 gives 100 * 2504 / 10000 = 25,
	/// plus 12 = 37, and 37 * 65536 = 2424832 for D_OTA_AMT. The product is unchecked int math and
	/// fits only while the bracket stays at or below 32767.
	/// </summary>
	internal unsafe static int
	avpi(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int v = pfp->val;
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_OTA_AMT, (v * v * 2504 / 10000 + 12) * 65536);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// A data write sets D_MDL_SIZE to val * 122880 (val 3 gives 368640) and resets
	/// D_MDL_SIZE_DECAY to 0. It returns 0 without calling auiy.
	/// </summary>
	internal unsafe static int
	avpj(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (msg != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				result = auiy(msg, pfp);
			}
			else
			{
				// Divides the converted display value by 10000 as a long, truncating toward zero,
				// so 25000 becomes 2. The checked cast throws OverflowException if the quotient
				// does not fit an int.
				result = checked((int)unchecked((long)zu_fsto1000i(pfp->src) / 10000L));
			}
		}
		else
		{
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MDL_SIZE, pfp->val * 122880);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MDL_SIZE_DECAY, 0);
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// A data write takes the LFO type from val and patches the shift, speed/phase, source and
	/// bus-source slots with fixed indices. It then rebuilds the frequency modulation from the
	/// stored parameters 3, 4 and 6, and returns 0 without auiy.
	/// </summary>
	internal unsafe static int
	avpk(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}
		else
		{
			eFxLFOType lfoType = (eFxLFOType)pfp->val;
			xutl_cmnlfopatch_SHIFT2(pfp->fxmem, pfp->block, lfoType, 17);
			xutl_cmnlfopatch_SPEEDPHASE(pfp->fxmem, pfp->block, lfoType, 105, 6, 30);
			xutl_cmnlfopatch_SOURCE(pfp->fxmem, pfp->block, lfoType, 13);
			xutl_cmnlfopatch_DBUS_SRC(pfp->fxmem, pfp->block, lfoType, 10);
			eLFOFreqMod lo_FREQMOD;
			// The frequency-modulation source from parameter 3 is used only for the insert LFO
			// type. Any other type uses the enum's zero value, which makes the source passed below
			// 0.
			if (lfoType == eFxLFOType.FXLFO_INSERT)
			{
				lo_FREQMOD = (eLFOFreqMod)gp_getparamvalue((int)pfp->pid, 3, 0, 0);
			}
			else
			{
				lo_FREQMOD = default(eLFOFreqMod);
			}
			int lo_TONE = gp_getparamvalue((int)pfp->pid, 4, 0, 0);
			// The range parameter is doubled, so a stored 5 gives 10.
			int lo_RANGE = gp_getparamvalue((int)pfp->pid, 6, 0, 0) << 1;
			// The modulation source is the freq-mod value times 26, so a value of 2 gives source
			// 52.
			xutl_frq_fd(pfp->fxmem, pfp->block, lo_TONE, (EDynaModSrc)(checked((int)lo_FREQMOD) * 26), lo_RANGE, 6, 17);
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Passes offset index 30 to the shared LFO offset handler.
	/// </summary>
	internal unsafe static int
	avpl(EParamFuncMessage msg, UPFParam* pfp)
	{
		const int hi_OFFSETID = 30;
		return xutl_cmnlfo_ofspf(msg, pfp, hi_OFFSETID);
	}

	/// <summary>
	/// Block setup: basic change first, then two dry-mix pairs, then the output levels.
	/// </summary>
	internal unsafe static void
	avpm(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 73, 74);
		xutl_masterfx_drymix2(fxmem, block, 75, 76);
		// Each block gets its own 262144-wide level base. Block 2 gives 524288 for the insert
		// output and 655360 for the line output.
		int lo_LEV_BASE = checked((int)block) * 262144;
		aumd(fxmem, block, EDynaModAddr.D_MDL_OUT_INSERT, lo_LEV_BASE);
		aumd(fxmem, block, EDynaModAddr.D_MDL_OUT_LINE, lo_LEV_BASE + 131072);
	}

	/// <summary>
	/// Runs only while on is nonzero. The three checks are independent, so one modulation event can
	/// drive several targets.
	/// </summary>
	internal unsafe static void
	avpn(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			// This fires only when the incoming source matches the one stored in parameter 16. It
			// works as a switch: val 64 and above writes 1073741824, and anything lower writes 0.
			if ((int)modsrc == gp_getparamvalue((int)pid, 16, 0, 0))
			{
				int lo_DYNAMIC;
				if (val >= 64)
				{
					lo_DYNAMIC = 1073741824;
				}
				else
				{
					lo_DYNAMIC = 0;
				}
				int lo_SIZE = lo_DYNAMIC;
				aumd(fxmem, block, EDynaModAddr.D_MB_REV_MIX, lo_SIZE);
			}
			// Frequency modulation is applied only when parameters 20 and 3 are both zero.
			if (gp_getparamvalue((int)pid, 20, 0, 0) == 0 && gp_getparamvalue((int)pid, 3, 0, 0) == 0)
			{
				xutl_dmod_freq(fxmem, block, pid, modsrc, val, 4, 5, 6, 6);
			}
			// Output modulation is applied only when parameter 12 is zero. It uses DMOD1.
			if (gp_getparamvalue((int)pid, 12, 0, 0) == 0)
			{
				xutl_dmod_out(fxmem, block, pid, modsrc, val, 13, 14, 15, 10, 11, (short)eDMOD_INDEX.DMOD1);
			}
		}
	}

	/// <summary>
	/// xutl_out_fd is called in both states. When off, source, destination and amount are all
	/// forced to 0, so the output routing is cleared, not left as it was.
	/// </summary>
	internal unsafe static void
	avpo(CEffectMemory* fxmem, short block, short pid, int on)
	{
		int lo_OUT_SRC;
		int lo_OUT_DEST;
		int lo_OUT_AMT;
		if (on != 0)
		{
			lo_OUT_SRC = gp_getparamvalue((int)pid, 12, 0, 0);
			lo_OUT_DEST = gp_getparamvalue((int)pid, 13, 0, 0);
			lo_OUT_AMT = gp_getparamvalue((int)pid, 15, 0, 0);
		}
		else
		{
			lo_OUT_SRC = 0;
			lo_OUT_DEST = 0;
			lo_OUT_AMT = 0;
		}
		// The source index is scaled by 26, as in avpk, so a stored source of 3 becomes 78.
		xutl_out_fd(fxmem, block, lo_OUT_DEST, (EDynaModSrc)checked(checked(checked((int)lo_OUT_SRC) * 26)), lo_OUT_AMT, 10, 11, 18, 19);
	}

	internal unsafe static int
	avpq(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The value is read as unsigned, so any negative mode falls into the final branch together
		// with modes 2 and up.
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			uint mode = unchecked((uint)pfp->val);
			if (mode != 0U)
			{
				if (mode != 1U)
				{
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_OUT, int.MaxValue);
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_OUT_L, 0);
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_OUT_R, int.MaxValue);
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_RIGHT_DLYOUT, 0);
				}
				else
				{
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_OUT, 0);
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_OUT_L, int.MaxValue);
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_OUT_R, int.MaxValue);
					aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_RIGHT_DLYOUT, 0);
				}
			}
			else
			{
				// Mode 0 writes only D_MB_OUT_R and D_RIGHT_DLYOUT. D_MB_OUT and D_MB_OUT_L keep
				// whatever an earlier write left there.
				aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_OUT_R, 0);
				aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_RIGHT_DLYOUT, int.MaxValue);
			}
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avpr(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Parameter 5 is a 0..100 amount scaled to the full int range in double and then
			// truncated. 50 gives 1073741823, and 100 gives int.MaxValue.
			int lo_SIZE = (int)(gp_getparamvalue((int)pfp->pid, 5, 0, 0) * 2147483647.0 / 100.0);
			int lo_RIGHT_DLY;
			// val 0 keeps the right channel in phase with D_DLY_WET. Any nonzero val negates it.
			if (pfp->val == 0)
			{
				lo_RIGHT_DLY = lo_SIZE;
			}
			else
			{
				lo_RIGHT_DLY = -lo_SIZE;
			}
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_DLY_WET, lo_SIZE);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_RIGHT_DLYADD, lo_RIGHT_DLY);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avps(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 7);
	}

	internal unsafe static int
	avpt(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Here val is the amount and parameter 1 is the polarity flag, the reverse of avpr.
			// val 25 gives 536870911 on the left channel, and minus that on the right when
			// parameter 1 is nonzero.
			int lo_SIZE = (int)(pfp->val * 2147483647.0 / 100.0);
			int lo_RIGHT_LVL;
			if (gp_getparamvalue((int)pfp->pid, 1, 0, 0) == 0)
			{
				lo_RIGHT_LVL = lo_SIZE;
			}
			else
			{
				lo_RIGHT_LVL = -lo_SIZE;
			}
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_WET, lo_SIZE);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_MB_WET_R, lo_RIGHT_LVL);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Stores the value through xutl_store at index 0. avqa, avqb, avqe, avqf, avsl, avsu, avtb and
	/// avtc differ only in the index.
	/// </summary>
	internal unsafe static int
	avpu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 0);
	}

	internal unsafe static int
	avpv(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The formant comes from val and the note from parameter 19 offset by 5. Both go to
		// xutl_note2tap with slots 3 and 5.
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int lo_FRMNT = pfp->val;
			int lo_NOTE = checked(gp_getparamvalue((int)pfp->pid, 19, 0, 0) + 5);
			xutl_note2tap(pfp->fxmem, pfp->block, lo_FRMNT, lo_NOTE, 3, 5);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avpw(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Same as avpv, but it reads the note from parameter 20 and fills slots 4 and 6.
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int lo_FRMNT = pfp->val;
			int lo_NOTE = checked(gp_getparamvalue((int)pfp->pid, 20, 0, 0) + 5);
			xutl_note2tap(pfp->fxmem, pfp->block, lo_FRMNT, lo_NOTE, 4, 6);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avpy(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		// Counterpart of avpv: here val is the note (plus 5) and parameter 6 supplies the tone,
		// written to the same slots 3 and 5. Its display conversion matches avpj.
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (msg != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				result = auiy(msg, pfp);
			}
			else
			{
				result = checked((int)unchecked((long)zu_fsto1000i(pfp->src) / 10000L));
			}
		}
		else
		{
			int lo_NOTE = checked(pfp->val + 5);
			int lo_TONE = gp_getparamvalue((int)pfp->pid, 6, 0, 0);
			xutl_note2tap(pfp->fxmem, pfp->block, lo_TONE, lo_NOTE, 3, 5);
			result = 0;
		}
		return result;
	}

	internal unsafe static int
	avpz(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		// Like avpy, but it reads the tone from parameter 7 and writes slots 4 and 6. A data write
		// returns 0 without auiy.
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (msg != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				result = auiy(msg, pfp);
			}
			else
			{
				result = checked((int)unchecked((long)zu_fsto1000i(pfp->src) / 10000L));
			}
		}
		else
		{
			int lo_NOTE = checked(pfp->val + 5);
			int lo_TONE = gp_getparamvalue((int)pfp->pid, 7, 0, 0);
			xutl_note2tap(pfp->fxmem, pfp->block, lo_TONE, lo_NOTE, 4, 6);
			result = 0;
		}
		return result;
	}

	internal unsafe static int
	avqa(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 17);
	}

	internal unsafe static int
	avqb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 18);
	}

	/// <summary>
	/// Uses xutl_store2 rather than xutl_store. avqd differs only in index 15.
	/// </summary>
	internal unsafe static int
	avqc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 14);
	}

	internal unsafe static int
	avqd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 15);
	}

	internal unsafe static int
	avqe(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 19);
	}

	internal unsafe static int
	avqf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 20);
	}

	internal unsafe static int
	avqh(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Maps val from -6..6 onto 0..int.MaxValue in twelfths. -6 gives 0, 0 gives
			// 1073741823, and 6 gives int.MaxValue.
			int lo_FRMNT = checked(pfp->val + 6);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_RB_RESO, (int)(lo_FRMNT * 2147483647.0 / 12.0));
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avqi(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			result = auiy(msg, pfp);
		}
		else
		{
			// Mirror of avqh: 6 - val makes 6 give 0 and -6 give int.MaxValue. Unlike avqh, a data
			// write returns 0 without calling auiy.
			int lo_FRMNT = checked(6 - pfp->val);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_RB_RESO_R, (int)(lo_FRMNT * 2147483647.0 / 12.0));
			result = 0;
		}
		return result;
	}

	internal unsafe static int
	avqj(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Wet/dry indices 23 and 24. The on/off handler avqs passes the same pair.
		int txt_LEV_WET = 23;
		int txt_LEV_DRY = 24;
		return xutl_wetdry(msg, pfp, txt_LEV_WET, txt_LEV_DRY);
	}

	internal unsafe static int
	avqk(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		// Patches the LFO shift, speed/phase and source slots for the chosen type, then returns 0
		// without auiy.
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eFxLFOType lfoType = (eFxLFOType)pfp->val;
			xutl_cmnlfopatch_SHIFT(pfp->fxmem, pfp->block, lfoType, 12);
			xutl_cmnlfopatch_SPEEDPHASE(pfp->fxmem, pfp->block, lfoType, 8, 7, 32);
			xutl_cmnlfopatch_SOURCE(pfp->fxmem, pfp->block, lfoType, 10);
			result = 0;
		}
		else
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}
		return result;
	}

	internal unsafe static int
	avql(EParamFuncMessage msg, UPFParam* pfp)
	{
		const int hi_OFFSETID = 32;
		return xutl_cmnlfo_ofspf(msg, pfp, hi_OFFSETID);
	}

	internal unsafe static int
	avqm(EParamFuncMessage msg, UPFParam* pfp)
	{
		// First of four tempo handlers sharing lead index 7 and table nnz. Each passes its own
		// list of sibling indices to its helper, and the lists must stay consistent when
		// parameters move.
		return xutl_bpmmidipf(msg, pfp, 7, 4, 24, 25, 26, 27, nnz);
	}

	internal unsafe static int
	avqn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 7, 23, 25, 26, 27, nnz);
	}

	internal unsafe static int
	avqo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 7, 23, 24, 26, nnz);
	}

	internal unsafe static int
	avqp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 7, 23, 24, 25, nnz);
	}

	internal unsafe static void
	avqq(CEffectMemory* fxmem, short block)
	{
		// Same setup sequence as avpm, but with single dry mixes and the D_INS_OUT / D_LINE_OUT
		// pair at base and base+131072.
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 80);
		xutl_masterfx_drymix1(fxmem, block, 82);
		int lo_LEV_BASE = checked((int)block) * 262144;
		aumd(fxmem, block, EDynaModAddr.D_INS_OUT, lo_LEV_BASE);
		aumd(fxmem, block, EDynaModAddr.D_LINE_OUT, lo_LEV_BASE + 131072);
	}

	internal unsafe static void
	avqs(CEffectMemory* fxmem, short block, short pid, int on)
	{
		const int parOnOff = 16;
		const int txt_LEV_WET = 23;
		const int txt_LEV_DRY = 24;
		xutl_onoff(fxmem, block, pid, parOnOff, txt_LEV_WET, txt_LEV_DRY, on);
	}

	internal unsafe static int
	avqu(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eLFOMode lfoMode = (eLFOMode)pfp->val;
			int lo_TAP_DYN;
			// D_TAP gets 1073741824 only when parameter 20 is zero and the selected mode is note
			// mode. Otherwise it gets 0.
			if (gp_getparamvalue((int)pfp->pid, 20, 0, 0) == 0 && lfoMode == eLFOMode.LFO_NOTE)
			{
				lo_TAP_DYN = 1073741824;
			}
			else
			{
				lo_TAP_DYN = 0;
			}
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_TAP, lo_TAP_DYN);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avqv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf_tempo(msg, pfp, 0, 5);
	}

	internal unsafe static int
	avqw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal unsafe static int
	avqx(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Tempo handler set for table nqa with lead index 0. avqy, avqz and avra pass the matching
		// sibling lists.
		return xutl_bpmmidipf(msg, pfp, 0, 2, 6, 7, 8, 9, nqa);
	}

	internal unsafe static int
	avqy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 0, 5, 7, 8, 9, nqa);
	}

	internal unsafe static int
	avqz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 0, 5, 6, 8, nqa);
	}

	internal unsafe static int
	avra(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 0, 5, 6, 7, nqa);
	}

	internal unsafe static int
	avrb(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int lo_DEPTH = pfp->val;
			// Converts the depth with xutl_val2dpth1 and scales it by 65 for D_BS_LEV.
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_BS_LEV, xutl_val2dpth1(lo_DEPTH) * 65);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avrc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_sprd100pf(msg, pfp, 4);
	}

	internal unsafe static int
	avrd(EParamFuncMessage msg, UPFParam* pfp)
	{
		const int iD_USER_DATA = 5;
		const int iD_USER_DATA2 = 6;
		// Indices 5 and 6 match those the on/off handler avri passes.
		return xutl_wetdry_ln2(msg, pfp, iD_USER_DATA, iD_USER_DATA2);
	}

	internal unsafe static int
	avre(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The LFO mode comes from parameter 0 and the type from val. In this method the local
			// named block holds the effect-memory pointer and pId holds the block number.
			eLFOMode lfoMode = (eLFOMode)gp_getparamvalue((int)pfp->pid, 0, 0, 0);
			CEffectMemory* block = pfp->fxmem;
			int pId = (int)pfp->block;
			eFxLFOType lfoType = (eFxLFOType)pfp->val;
			xutl_cmnlfopatch_SHIFT(block, (short)pId, lfoType, 27);
			xutl_cmnlfopatch_SPEEDPHASE(block, (short)pId, lfoType, 24, 0, 23);
			xutl_cmnlfopatch_SOURCE(block, (short)pId, lfoType, 25);
			int lo_TAP_DYN;
			// The tap gets 1073741824 only for the insert type in note mode.
			if (lfoType == eFxLFOType.FXLFO_INSERT && lfoMode == eLFOMode.LFO_NOTE)
			{
				lo_TAP_DYN = 1073741824;
			}
			else
			{
				lo_TAP_DYN = 0;
			}
			aumd(block, (short)pId, EDynaModAddr.D_TAP, lo_TAP_DYN);
			// D_CHO_DECAY is cleared for any non-insert type or for note mode. For insert type in
			// another mode it keeps its previous value.
			if (lfoType != eFxLFOType.FXLFO_INSERT || lfoMode == eLFOMode.LFO_NOTE)
			{
				aumd(block, (short)pId, EDynaModAddr.D_CHO_DECAY, 0);
			}
			result = 0;
		}
		else
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}
		return result;
	}

	internal unsafe static int
	avrf(EParamFuncMessage msg, UPFParam* pfp)
	{
		const int txt_OFFSET_ID = 23;
		return xutl_cmnlfo_ofspf(msg, pfp, txt_OFFSET_ID);
	}

	internal unsafe static void
	avrg(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 71);
		xutl_masterfx_drymix1(fxmem, block, 73);
		// Only the insert output base is written here. No line-output level is set, unlike avpm
		// and avqq.
		int lo_LEV_BASE = checked((int)block) * 262144;
		aumd(fxmem, block, EDynaModAddr.D_INS_OUT_L, lo_LEV_BASE);
	}

	internal unsafe static void
	avri(CEffectMemory* fxmem, short block, short pid, int on)
	{
		const int iD_USER_DATA = 5;
		const int iD_USER_DATA2 = 6;
		const int pTXT_BYPASS = 16;
		xutl_onoff_ln2(fxmem, block, pid, pTXT_BYPASS, iD_USER_DATA, iD_USER_DATA2, on);
	}

	internal unsafe static int
	avrj(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int lo_DENSE = pfp->val;
			// The density is reduced with integer division before the shift into the upper 16
			// bits, done in long. Density 50 gives (32767 - 16) * 65536 = 2146369536 for feedback
			// and (32767 - 128) * 65536 = 2139029504 for the threshold, while 0 gives 2147418112
			// for both.
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_DLY_FB, (int)((long)checked(32767 - lo_DENSE * 16 / 50) * 65536L));
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_THR_LVL, (int)((long)checked(32767 - lo_DENSE * 128 / 50) * 65536L));
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avrl(EParamFuncMessage msg, UPFParam* pfp)
	{
		const int txt_WAVE_TYPE = 12;
		const int lo_THR_WIDTH = 13;
		return xutl_wavepf(msg, pfp, lo_THR_WIDTH, txt_WAVE_TYPE);
	}

	internal unsafe static int
	avrm(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Subtracts val steps of 21045339 from int.MaxValue, so val 10 gives 1937030257.
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_F_AMT, int.MaxValue - pfp->val * 21045339);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avro(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Tap 0 fully opens D_CH_BSOUT_L and tap 2 fully opens D_CH_BSOUT. Any other value, 1
			// included, writes 0 to both.
			int lo_TAP = pfp->val;
			int lo_BS_OUT_L = checked((lo_TAP != 0) ? 0 : 2147483647);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_CH_BSOUT_L, lo_BS_OUT_L);
			int lo_BS_OUT = checked((lo_TAP != 2) ? 0 : 2147483647);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_CH_BSOUT, lo_BS_OUT);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avrp(EParamFuncMessage msg, UPFParam* pfp)
	{
		int iD_MB_WET = 19;
		int iD_MB_WET_R = 20;
		return xutl_wetdry(msg, pfp, iD_MB_WET, iD_MB_WET_R);
	}

	internal unsafe static int
	avrq(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int lo_REP = pfp->val;
			int lo_BS_LEV;
			// Two slopes: below 40 each step subtracts 1, from 40 up each step subtracts 3. This
			// makes 39 give 32720 and 40 give 32599 before the 65536 shift.
			if (lo_REP < 40)
			{
				lo_BS_LEV = checked(32759 - lo_REP);
			}
			else
			{
				lo_BS_LEV = checked(32719 - lo_REP * 3);
			}
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_CH_BS_LEV, lo_BS_LEV * 65536);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static void
	avrr(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 69);
		xutl_masterfx_drymix1(fxmem, block, 71);
		// D_DLY_MIX_R gets the block base and D_DLY_MIX gets base + 65535.
		int lo_LEV_BASE = checked((int)block) * 262144;
		aumd(fxmem, block, EDynaModAddr.D_DLY_MIX_R, lo_LEV_BASE);
		aumd(fxmem, block, EDynaModAddr.D_DLY_MIX, lo_LEV_BASE + 65535);
	}

	internal unsafe static void
	avrs(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			// Delay-time modulation applies only when the incoming source equals the one stored in
			// parameter 0.
			if ((int)modsrc == gp_getparamvalue((int)pid, 0, 0, 0))
			{
				switch (modsrc)
				{
				case EDynaModSrc.DSRC_AF1:
				case EDynaModSrc.DSRC_DDSP:
				case EDynaModSrc.DSRC_TE4:
				case EDynaModSrc.DSRC_TE5:
				case EDynaModSrc.DSRC_TE6:
				case EDynaModSrc.DSRC_AF2:
				{
					// For the six listed sources, val 127 gives 0 and val 0 gives 1073741824.
					// Negative values use a 1/128 step, so -128 adds 1073741823 and reaches
					// int.MaxValue.
					if (val > 0)
					{
						aumd(fxmem, block, EDynaModAddr.D_DLY_TIME, (int)(1.073741824E+09 - checked((double)val * 1.073741824E+09 / 127.0)));
					}
					else
					{
						aumd(fxmem, block, EDynaModAddr.D_DLY_TIME, (int)(1.073741824E+09 - checked((double)val * 1.073741823E+09 * 0.0078125)));
					}
					break; 
				}
				default:
					// Other sources map 0 to int.MaxValue and 127 to 0.
					aumd(fxmem, block, EDynaModAddr.D_DLY_TIME, (int)(2.147483647E+09 - checked((double)val * 2.147483647E+09 / 127.0)));
					break;
				}
			}
			// A separate switch on parameter 3's source: val 64 and up sets full tap feedback, and
			// lower values set none.
			if ((int)modsrc == gp_getparamvalue((int)pid, 3, 0, 0))
			{
				int lo_TAP_DYN;
				if (val >= 64)
				{
					lo_TAP_DYN = 2147483647;
				}
				else
				{
					lo_TAP_DYN = 0;
				}
				int lo_SIZE = lo_TAP_DYN;
				aumd(fxmem, block, EDynaModAddr.D_TAP_FB, lo_SIZE);
			}
			// Output modulation runs on every event while on, using DMOD_ZERO.
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8, 9, 19, 20, (short)eDMOD_INDEX.DMOD_ZERO);
		}
	}

	internal unsafe static void
	avrt(CEffectMemory* fxmem, short block, short pid, int on)
	{
		const int parOnOff = 7;
		const int txt_LEV_WET = 19;
		const int txt_LEV_DRY = 20;
		xutl_onoff(fxmem, block, pid, parOnOff, txt_LEV_WET, txt_LEV_DRY, on);
	}

	internal unsafe static int
	avru(CEffectMemory* fxmem, short block, int val)
	{
		// Returns the smaller of a quadratic in val and 2^32 divided by param[254] >> 8. For val
		// 10, (110 * 200 * 48) / 10000 = 105. The long multiply keeps the left side from
		// overflowing. If param[254] >> 8 is zero, the ulong division throws
		// DivideByZeroException.
		return Math.Min((int)((val * val + 10) * 200 * 48L / 10000L), (int)(4294967296UL / (ulong)(long)(fxmem->param[254] >> 8)));
	}

	internal unsafe static int
	avrv(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Patches the shift3, speed/phase, source3 and source4 slots, then returns 0 without
			// auiy.
			eFxLFOType lfoType = (eFxLFOType)pfp->val;
			xutl_cmnlfopatch_SHIFT3(pfp->fxmem, pfp->block, lfoType, 25);
			xutl_cmnlfopatch_SPEEDPHASE(pfp->fxmem, pfp->block, lfoType, 21, 4, 21);
			xutl_cmnlfopatch_SOURCE3(pfp->fxmem, pfp->block, lfoType, 24);
			xutl_cmnlfopatch_SOURCE4(pfp->fxmem, pfp->block, lfoType, 20);
			result = 0;
		}
		else
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}
		return result;
	}

	internal unsafe static int
	avrw(EParamFuncMessage msg, UPFParam* pfp)
	{
		const int hi_OFFSETID = 21;
		return xutl_cmnlfo_ofspf(msg, pfp, hi_OFFSETID);
	}

	internal unsafe static int
	avrx(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (msg != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				result = auiy(msg, pfp);
			}
			else
			{
				// Display text is converted to a stored value through xutl_frq2val, not the /10000
				// rule used by avpj.
				result = xutl_frq2val(zu_fsto1000i(pfp->src));
			}
		}
		else
		{
			// The filter words are written only when parameter 8 is zero. auiy still runs either
			// way.
			if (gp_getparamvalue((int)pfp->pid, 8, 0, 0) == 0)
			{
				// The value becomes a frequency, then a coefficient. Q is recomputed from
				// parameter 13 through avru so both filter words are refreshed together.
				int lo_COEF = xutl_frq2coe(xutl_val2frq(pfp->val));
				aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_DCF_F, lo_COEF);
				aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_DCF_Q, avru(pfp->fxmem, pfp->block, gp_getparamvalue((int)pfp->pid, 13, 0, 0)));
			}
			result = auiy(msg, pfp);
		}
		return result;
	}

	internal unsafe static int
	avry(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal unsafe static int
	avrz(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Tempo handler set for table nsh with lead index 4. avsa, avsb and avsc pass the matching
		// sibling lists.
		return xutl_bpmmidipf(msg, pfp, 4, 5, 9, 10, 11, 16, nsh);
	}

	internal unsafe static int
	avsa(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 4, 8, 10, 11, 16, nsh);
	}

	internal unsafe static int
	avsb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 4, 8, 9, 11, nsh);
	}

	internal unsafe static int
	avsc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 4, 8, 9, 10, nsh);
	}

	/// <summary>
	/// Passes every message straight to auiy with no side effect.
	/// </summary>
	internal unsafe static int
	avsd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return auiy(msg, pfp);
	}

	internal unsafe static int
	avse(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			result = auiy(msg, pfp);
		}
		else
		{
			// Computes Q from the new value with the same avru limit that avrx applies to
			// parameter 13.
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_DCF_Q, avru(pfp->fxmem, pfp->block, pfp->val));
			// auiy always receives PARAMFUNC_DATAWRITE here, which on this branch is the same as msg.
			result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
		}
		return result;
	}

	internal unsafe static int
	avsf(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Indices 1 and 2 match the on/off handler avsi, which uses parameter 0 as its switch.
		int txt_LEV_WET = 1;
		int txt_LEV_DRY = 2;
		return xutl_wetdry(msg, pfp, txt_LEV_WET, txt_LEV_DRY);
	}

	internal unsafe static void
	avsg(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		// This setup writes the wet levels before the dry mixes. The right level is offset by
		// 32768 from the block base.
		int lo_LEV_BASE = checked((int)block) * 262144;
		aumd(fxmem, block, EDynaModAddr.D_MC_WET, lo_LEV_BASE);
		aumd(fxmem, block, EDynaModAddr.D_MC_WET_R, lo_LEV_BASE + 32768);
		xutl_masterfx_drymix1(fxmem, block, 74);
		xutl_masterfx_drymix1(fxmem, block, 76);
	}

	internal unsafe static void
	avsi(CEffectMemory* fxmem, short block, short pid, int on)
	{
		const int parOnOff = 0;
		const int txt_LEV_WET = 1;
		const int txt_LEV_DRY = 2;
		xutl_onoff(fxmem, block, pid, parOnOff, txt_LEV_WET, txt_LEV_DRY, on);
	}

	internal unsafe static int
	avsl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 5);
	}

	internal unsafe static int
	avsn(EParamFuncMessage msg, UPFParam* pfp)
	{
		int hi_R_CNTL_ID = 10;
		// Passes phase index 6 and control index 10 to xutl_phase.
		return xutl_phase(msg, pfp, 6, hi_R_CNTL_ID);
	}

	internal unsafe static int
	avso(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf_tempo(msg, pfp, 7, 6);
	}

	internal unsafe static int
	avsp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal unsafe static int
	avsq(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Tempo handler set for table nul with lead index 7. avsr, avss and avst pass the matching
		// sibling lists.
		return xutl_bpmmidipf(msg, pfp, 7, 3, 7, 8, 9, 10, nul);
	}

	internal unsafe static int
	avsr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 7, 6, 8, 9, 10, nul);
	}

	internal unsafe static int
	avss(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 7, 6, 7, 9, nul);
	}

	internal unsafe static int
	avst(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 7, 6, 7, 8, nul);
	}

	internal unsafe static int
	avsu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 8);
	}

	internal unsafe static int
	avsv(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Index 9 matches the one avta passes, together with bypass index 14.
		const int iD_USER_DATA = 9;
		return xutl_wetdry_ln1(msg, pfp, iD_USER_DATA);
	}

	internal unsafe static int
	avsw(EParamFuncMessage msg, UPFParam* pfp)
	{
		int
			result;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Applies two shift patches and two speed patches before the source, then returns 0
			// without auiy.
			eFxLFOType lfoType = (eFxLFOType)pfp->val;
			xutl_cmnlfopatch_SHIFT(pfp->fxmem, pfp->block, lfoType, 7);
			xutl_cmnlfopatch_SHIFT3(pfp->fxmem, pfp->block, lfoType, 113);
			xutl_cmnlfopatch_SPEEDPHASE(pfp->fxmem, pfp->block, lfoType, 2, 7, 21);
			xutl_cmnlfopatch_SPEEDSPEED(pfp->fxmem, pfp->block, lfoType, 114, 7, 20);
			xutl_cmnlfopatch_SOURCE(pfp->fxmem, pfp->block, lfoType, 4);
			result = 0;
		}
		else
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}
		return result;
	}

	internal unsafe static int
	avsx(EParamFuncMessage msg, UPFParam* pfp)
	{
		const int hi_OFFSETID = 21;
		return xutl_cmnlfo_ofspf(msg, pfp, hi_OFFSETID);
	}

	internal unsafe static void
	avsy(CEffectMemory* fxmem, short block)
	{
		// Only the basic change and two dry mixes are applied. No per-block level base is written.
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 90);
		xutl_masterfx_drymix1(fxmem, block, 98);
	}

	internal unsafe static void
	avta(CEffectMemory* fxmem, short block, short pid, int on)
	{
		const int pTXT_BYPASS = 14;
		const int iD_USER_DATA = 9;
		xutl_onoff_ln1(fxmem, block, pid, pTXT_BYPASS, iD_USER_DATA, on);
	}

	internal unsafe static int
	avtb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 9);
	}

	internal unsafe static int
	avtc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 10);
	}

	internal unsafe static int
	avte(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Rate 0 opens D_FIRE_RATE, 1 opens D_CLOCK_DIV4_RATE, and 2 opens D_CLOCK_DIV3_RATE.
			// The other two are written as 0, and any other rate clears all three.
			int lo_RATE = pfp->val;
			int lo_ODIV4 = checked((lo_RATE != 0) ? 0 : 2147483647);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_FIRE_RATE, lo_ODIV4);
			int lo_ODIV3 = checked((lo_RATE != 1) ? 0 : 2147483647);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_CLOCK_DIV4_RATE, lo_ODIV3);
			int lo_ODIV2 = checked((lo_RATE != 2) ? 0 : 2147483647);
			aumd(pfp->fxmem, pfp->block, EDynaModAddr.D_CLOCK_DIV3_RATE, lo_ODIV2);
		}
		return auiy(msg, pfp);
	}
}
