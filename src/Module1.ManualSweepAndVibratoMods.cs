/*
 * Parameter handlers and modulation callbacks for several effect blocks. Handlers taking an
 * EParamFuncMessage and a UPFParam pointer forward most messages to shared xutl_ helpers or auiy.
 * On PARAMFUNC_DATAWRITE they compute derived values and write them into a CEffectMemory block
 * through aumd. The UPFParam is read by raw byte offsets: a short at 0 is passed to
 * gp_getparamvalue, an int at 8 holds the incoming value, a short at 12 is the block (read as an
 * int for PFM_DISPLAY_TO_VALUE), an int at 16 is cast to the CEffectMemory pointer, and an int at
 * 24 is tested as a flag. A write to one parameter often changes a value that depends on its
 * siblings, so handlers read the siblings with gp_getparamvalue and recompute the shared result:
 * avni through avnn funnel into avnh, and avob through avom into avnz.
 */
using Common;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// Dynamic-modulation callback. It acts only when on is nonzero. The slot 5 and slot 0 writes
	/// happen only when modsrc equals the source stored at index 5 of pid. xutl_dmod_out runs for
	/// any nonzero on, whether or not the source matched.
	/// </summary>
	internal unsafe static void avln(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			if ((int)modsrc == gp_getparamvalue((int)pid, 5, 0, 0))
			{
				// Four stored values, each passed through xutl_val2dly and divided by 48, form two
				// ranges: num to num2, and num3 to num4.
				int num = xutl_val2dly(gp_getparamvalue((int)pid, 0, 0, 0)) / 48;
				int num2 = xutl_val2dly(gp_getparamvalue((int)pid, 1, 0, 0)) / 48;
				int num3 = xutl_val2dly(gp_getparamvalue((int)pid, 2, 0, 0)) / 48;
				int num4 = xutl_val2dly(gp_getparamvalue((int)pid, 3, 0, 0)) / 48;
				int num6;
				// Clamps val to -127..127: 200 becomes 127, -300 becomes -127, and 50 stays 50.
				if (val < -127)
				{
					int num5 = -127;
					num6 = num5;
				}
				else if (val <= 127)
				{
					num6 = val;
				}
				else
				{
					int num8 = 127;
					num6 = num8;
				}
				int num9 = num6;
				// Limits the amount so that num + span*amount/127 stays below 100 and not below 0.
				// Example: num=20, num2=140, amount 127 gives 20+120=140. That is out of range, so
				// the amount becomes (100-20)*127/120 = 84, and 20+120*84/127 = 99.
				int num10 = num2 - num;
				int num11 = num + num10 * num9 / 127;
				if (num11 >= 100)
				{
					num9 = (100 - num) * 127 / num10;
				}
				else if (num11 < 0)
				{
					num9 = num * -127 / num10;
				}
				// The second range is checked with the amount already limited by the first, so it
				// can only reduce it further.
				int num12 = num4 - num3;
				int num13 = num3 + num12 * num9 / 127;
				if (num13 >= 100)
				{
					num9 = (100 - num3) * 127 / num12;
				}
				else if (num13 < 0)
				{
					num9 = num3 * -127 / num12;
				}
				// Scales the limited amount from ±127 to ±int.MaxValue: 127 gives 2147483647 and
				// -127 gives -2147483647.
				aumd(fxmem, block, 5, (int)(num9 * 2.147483647E+09 / 127.0));
				int num14;
				// Tested on the clamped-free original val, not on the limited amount. Any val of
				// 64 or more, including values above 127, selects 1073741824.
				if (val >= 64)
				{
					num14 = 1073741824;
				}
				else
				{
					num14 = 0;
				}
				int num15 = num14;
				aumd(fxmem, block, 0, num15);
			}
			// Runs for every nonzero on, with the same val as above. The last three slot arguments
			// here are 18 and 19 plus the trailing 1.
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 10, 11, 12, 18, 19, 1);
		}
	}

	/// <summary>
	/// Forwards on/off to xutl_onoff with slots 10, 18 and 19, the same slots avln passes to
	/// xutl_dmod_out.
	/// </summary>
	internal unsafe static void avlo(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 10, 18, 19, on);
	}

	internal unsafe static int avlp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 1, 2);
	}

	internal unsafe static int avlq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 3);
	}

	internal unsafe static int avls(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_phase(msg, pfp, 4, 10);
	}

	internal unsafe static int avlt(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf_tempo(msg, pfp, 5, 6);
	}

	internal unsafe static int avlu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal unsafe static int avlv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmmidipf(msg, pfp, 5, 3, 7, 8, 9, 10, ndz);
	}

	internal unsafe static int avlw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 5, 6, 8, 9, 10, ndz);
	}

	internal unsafe static int avlx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 5, 6, 7, 9, ndz);
	}

	internal unsafe static int avly(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 5, 6, 7, 8, ndz);
	}

	internal unsafe static int avlz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 0);
	}

	internal unsafe static int avma(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dpt2pf(msg, pfp, 6);
	}

	internal unsafe static int avmb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 7);
	}

	internal unsafe static int avmc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 8);
	}

	internal unsafe static int avmd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 10, 11);
	}

	/// <summary>
	/// On a write, the new LFO type re-patches the shared LFO slots. Every other message goes to
	/// xutl_cmnlfo_typepf.
	/// </summary>
	internal unsafe static int avme(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The LFO type comes from the new value. The SHIFT, SPEEDPHASE and SOURCE patches are
			// all recomputed for it, and PARAMFUNC_DATAWRITE returns 0.
			eFxLFOType eFxLFOType = (eFxLFOType)(*(int*)((byte*)(void*)pfp + 8));
			xutl_cmnlfopatch_SHIFT((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 0);
			xutl_cmnlfopatch_SPEEDPHASE((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 1, 5, 20);
			xutl_cmnlfopatch_SOURCE((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 2);
		}
		else
		{
			// Only non-write messages reach xutl_cmnlfo_typepf, so it never sees
			// PARAMFUNC_DATAWRITE from this handler.
			num = xutl_cmnlfo_typepf(msg, pfp);
		}
		return num;
	}

	/// <summary>
	/// The 20 passed here is the same value avme passes as the last argument of
	/// xutl_cmnlfopatch_SPEEDPHASE.
	/// </summary>
	internal unsafe static int avmf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 20);
	}

	/// <summary>
	/// Block setup: basic change with 1, then two dry-mix pairs, slots 90/91 and 92/93.
	/// </summary>
	internal unsafe static void avmg(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 90, 91);
		xutl_masterfx_drymix2(fxmem, block, 92, 93);
	}

	/// <summary>
	/// On/off with slots 17, 10 and 11, in a different order from avlo.
	/// </summary>
	internal unsafe static void avmi(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 17, 10, 11, on);
	}

	internal unsafe static int avmm(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_phase(msg, pfp, 4, 10);
	}

	internal unsafe static int avmn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf_tempo(msg, pfp, 5, 7);
	}

	internal unsafe static int avmo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal unsafe static int avmp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_stppf_tempo(msg, pfp, 6, 7);
	}

	internal unsafe static int avmq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_stpamtpf(msg, pfp);
	}

	internal unsafe static int avmr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmmidipf_s(msg, pfp, 5, 6, 2, 5, 8, 9, 10, 11, 12, 13, nge);
	}

	internal unsafe static int avms(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf_s(msg, pfp, 5, 6, 7, 9, 10, 11, 12, 13, nge);
	}

	internal unsafe static int avmt(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf_s(msg, pfp, 5, 6, 7, 8, 10, 11, 12, nge);
	}

	internal unsafe static int avmu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf_s(msg, pfp, 5, 6, 7, 8, 9, 11, 12, nge);
	}

	internal unsafe static int avmv(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_sbasepf(msg, pfp, 5, 6, 7, 8, 9, 10, 12, nge);
	}

	internal unsafe static int avmw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_stimespf(msg, pfp, 5, 6, 7, 8, 9, 10, 11, nge);
	}

	internal unsafe static int avmx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 0);
	}

	internal unsafe static int avmy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dpt2pf(msg, pfp, 7);
	}

	internal unsafe static int avmz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 8);
	}

	internal unsafe static int avna(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 9);
	}

	internal unsafe static int avnb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 10, 11);
	}

	/// <summary>
	/// Same shape as avme. It uses xutl_cmnlfopatch_SHIFT2 with 15, SPEEDPHASE with 12, 6 and 22,
	/// and SOURCE with 14. avnd passes the matching 22.
	/// </summary>
	internal unsafe static int avnc(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eFxLFOType eFxLFOType = (eFxLFOType)(*(int*)((byte*)(void*)pfp + 8));
			xutl_cmnlfopatch_SHIFT2((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 15);
			xutl_cmnlfopatch_SPEEDPHASE((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 12, 6, 22);
			xutl_cmnlfopatch_SOURCE((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 14);
		}
		else
		{
			num = xutl_cmnlfo_typepf(msg, pfp);
		}
		return num;
	}

	internal unsafe static int avnd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 22);
	}

	/// <summary>
	/// Setup using the single-slot dry mix for 103 and a pair for 104/105.
	/// </summary>
	internal unsafe static void avne(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 103);
		xutl_masterfx_drymix2(fxmem, block, 104, 105);
	}

	internal unsafe static void avng(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 18, 10, 11, on);
	}

	/// <summary>
	/// Turns a bottom/top pair and a mode into three slot writes: a manual position in add_MANU and
	/// a depth equal to (btm - top) scaled by int.MaxValue/100. The depth goes to add_DPT_E or
	/// add_DPT_D, and the other slot gets 0.
	/// </summary>
	internal unsafe static void avnh(CEffectMemory* fxmem, short block, int btm, int top, int mode, short add_MANU, short add_DPT_E, short add_DPT_D)
	{
		// Example: btm=100, top=0 gives 2147483647; btm=0, top=100 gives -2147483647; equal values
		// give 0.
		int num = (int)((btm - top) * 2.147483647E+09 / 100.0);
		// Maps btm around its midpoint: btm=50 gives -1, btm=100 gives 2147483644, btm=0 gives
		// -2147483646.
		aumd(fxmem, block, add_MANU, (int)((btm * 2.0 - 100.0) * 2.147483645E+09 / 100.0 - 1.0));
		int num2;
		int num3;
		// Mode 0 routes the depth to add_DPT_E and any other mode routes it to add_DPT_D. The
		// unused slot is always cleared to 0.
		if (mode == 0)
		{
			num2 = num;
			num3 = 0;
		}
		else
		{
			num2 = 0;
			num3 = num;
		}
		aumd(fxmem, block, add_DPT_E, num2);
		aumd(fxmem, block, add_DPT_D, num3);
	}

	/// <summary>
	/// Indices 0/1 are the first bottom/top pair, 2/3 the second, and 4 the mode. Here the incoming
	/// value replaces the bottom of the first pair, and the result goes to slots 11, 7 and 9.
	/// </summary>
	internal unsafe static int avni(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int num = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 1, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			avnh((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), num, orMake, orMake2, 11, 7, 9);
		}
		// auiy is called for every message, and on a write only after the slots have been
		// recomputed.
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The incoming value replaces the top of the first pair, and index 0 supplies the bottom.
	/// </summary>
	internal unsafe static int avnj(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int num = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			avnh((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake, num, orMake2, 11, 7, 9);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The incoming value replaces the bottom of the second pair, and the result goes to slots 12,
	/// 8 and 10.
	/// </summary>
	internal unsafe static int avnk(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int num = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			avnh((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), num, orMake, orMake2, 12, 8, 10);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The incoming value replaces the top of the second pair, and index 2 supplies the bottom.
	/// </summary>
	internal unsafe static int avnl(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int num = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			avnh((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake, num, orMake2, 12, 8, 10);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// A new mode affects both pairs, so avnh is run twice: once for slots 11/7/9 and once for
	/// 12/8/10.
	/// </summary>
	internal unsafe static int avnn(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int num = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 1, 0, 0);
			avnh((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake, orMake2, num, 11, 7, 9);
			int orMake3 = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int orMake4 = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			avnh((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake3, orMake4, num, 12, 8, 10);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// On a write, the value goes through a cubic curve into slot 22. The write is then passed on
	/// to auiy.
	/// </summary>
	internal unsafe static int avnp(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (msg != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				num = auiy(msg, pfp);
			}
			else
			{
				// Converts the processor value back to a display value by undoing the +1 offset
				// used by PARAMFUNC_DATAWRITE.
				num = zu_fsto1000i(*(int*)((byte*)(void*)pfp + 12)) / 1000 - 1;
			}
		}
		else
		{
			// Unsigned arithmetic on value+1. Example: value 99 gives num2=100,
			// num3=1000000/10000=100, so (10000+100)*65536 = 661913600. Value 0 gives num2=1 and
			// num3=0, so 65536.
			uint num2 = (uint)(*(int*)((byte*)(void*)pfp + 8) + 1);
			uint num3 = num2 * num2 * num2 / 10000U;
			aumd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), 22, (int)(num3 * num3 + num2) * 65536);
			num = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
		}
		return num;
	}

	/// <summary>
	/// Like avnp, but the write goes to slot 2 and falls as the value rises.
	/// </summary>
	internal unsafe static int avnq(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (msg != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				num = auiy(msg, pfp);
			}
			else
			{
				num = zu_fsto1000i(*(int*)((byte*)(void*)pfp + 12)) / 1000 - 1;
			}
		}
		else
		{
			uint num2 = (uint)(*(int*)((byte*)(void*)pfp + 8) + 1);
			// Example: value 0 gives num2=1, so int.MaxValue - 10001 = 2147473646. Value 99 gives
			// num2=100, so int.MaxValue - 20000*100 = 2145483647.
			aumd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), 2, int.MaxValue - ((int)(num2 * num2) + 10000) * (int)num2);
			num = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
		}
		return num;
	}

	internal unsafe static int avnr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 13);
	}

	internal unsafe static int avns(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 14);
	}

	internal unsafe static int avnt(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 16, 17);
	}

	/// <summary>
	/// Setup with dry-mix pairs 88/89 and 90/91.
	/// </summary>
	internal unsafe static void avnu(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 88, 89);
		xutl_masterfx_drymix2(fxmem, block, 90, 91);
	}

	/// <summary>
	/// Same limiting as avln, but it uses the four stored values directly, without xutl_val2dly or
	/// the division by 48. xutl_dmod_out gets slots 16 and 17.
	/// </summary>
	internal unsafe static void avnv(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			if ((int)modsrc == gp_getparamvalue((int)pid, 5, 0, 0))
			{
				int num = gp_getparamvalue((int)pid, 0, 0, 0);
				int num2 = gp_getparamvalue((int)pid, 1, 0, 0);
				int num3 = gp_getparamvalue((int)pid, 2, 0, 0);
				int num4 = gp_getparamvalue((int)pid, 3, 0, 0);
				int num6;
				if (val < -127)
				{
					int num5 = -127;
					num6 = num5;
				}
				else if (val <= 127)
				{
					num6 = val;
				}
				else
				{
					int num8 = 127;
					num6 = num8;
				}
				int num9 = num6;
				int num10 = num2 - num;
				int num11 = num + num10 * num9 / 127;
				if (num11 >= 100)
				{
					num9 = (100 - num) * 127 / num10;
				}
				else if (num11 < 0)
				{
					num9 = num * -127 / num10;
				}
				int num12 = num4 - num3;
				int num13 = num3 + num12 * num9 / 127;
				if (num13 >= 100)
				{
					num9 = (100 - num3) * 127 / num12;
				}
				else if (num13 < 0)
				{
					num9 = num3 * -127 / num12;
				}
				aumd(fxmem, block, 5, (int)(num9 * 2.147483647E+09 / 127.0));
				int num14;
				if (val >= 64)
				{
					num14 = 1073741824;
				}
				else
				{
					num14 = 0;
				}
				int num15 = num14;
				aumd(fxmem, block, 0, num15);
			}
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 10, 11, 12, 16, 17, 1);
		}
	}

	/// <summary>
	/// On/off with slots 10, 16 and 17, matching avnv.
	/// </summary>
	internal unsafe static void avnw(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 10, 16, 17, on);
	}

	internal unsafe static int avnx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 4, 5);
	}

	internal unsafe static int avny(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 6);
	}

	/// <summary>
	/// Computes the value for add_FD_SPD. It is nonzero only when mode is On, type is 0 and bpmmidi
	/// is 0; in every other case 0 is written.
	/// </summary>
	internal unsafe static void avnz(CEffectMemory* fxmem, short block, eFxLFOType type, int freq, eVibLFOFreqMod mode, int amt, int bpmmidi, short add_FD_SPD)
	{
		int num;
		if (mode == eVibLFOFreqMod.On && type == 0 && bpmmidi == 0)
		{
			int num2 = xutl_frq2coe(xutl_val2frq(freq));
			if (amt >= 0)
			{
				// amt is doubled before conversion. For a negative amt the magnitude is converted
				// and then negated, so the sign stays outside xutl_val2frq.
				num = xutl_frq2coe(xutl_val2frq(amt << 1));
			}
			else
			{
				num = -xutl_frq2coe(xutl_val2frq(amt * -2));
			}
			// Keeps the sum at 7 or more. Example: num2=10 and num=-5 gives 5, so num becomes -3.
			if (num + num2 < 7)
			{
				num = 7 - num2;
			}
		}
		else
		{
			num = 0;
		}
		aumd(fxmem, block, add_FD_SPD, num);
	}

	/// <summary>
	/// avob, avoc, avod, avoe and avom all call avnz. Index 2 is the mode, 3 the frequency, 5 the
	/// amount, 6 bpmmidi and 20 the type. Each uses the incoming value at offset 8 for its own
	/// parameter.
	/// </summary>
	internal unsafe static int avob(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eVibLFOFreqMod eVibLFOFreqMod = (eVibLFOFreqMod)(*(int*)((byte*)(void*)pfp + 8));
			eFxLFOType eFxLFOType = (eFxLFOType)gp_getparamvalue(*(short*)pfp, 20, 0, 0);
			int orMake = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 5, 0, 0);
			int orMake3 = gp_getparamvalue(*(short*)pfp, 6, 0, 0);
			avnz((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, orMake, eVibLFOFreqMod, orMake2, orMake3, 16);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int avoc(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eVibLFOFreqMod eVibLFOFreqMod = (eVibLFOFreqMod)gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			eFxLFOType eFxLFOType = (eFxLFOType)gp_getparamvalue(*(short*)pfp, 20, 0, 0);
			int num = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 5, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 6, 0, 0);
			avnz((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, num, eVibLFOFreqMod, orMake, orMake2, 16);
		}
		// After the recomputation, the result for every message comes from xutl_frqpf_tempo.
		return xutl_frqpf_tempo(msg, pfp, 3, 6);
	}

	/// <summary>
	/// The incoming value is the amount, and the handler returns through xutl_frqamtpf.
	/// </summary>
	internal unsafe static int avod(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eVibLFOFreqMod eVibLFOFreqMod = (eVibLFOFreqMod)gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			eFxLFOType eFxLFOType = (eFxLFOType)gp_getparamvalue(*(short*)pfp, 20, 0, 0);
			int orMake = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int num = *(int*)((byte*)(void*)pfp + 8);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 6, 0, 0);
			avnz((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, orMake, eVibLFOFreqMod, num, orMake2, 16);
		}
		return xutl_frqamtpf(msg, pfp);
	}

	/// <summary>
	/// The incoming value is bpmmidi. Any nonzero value makes avnz write 0.
	/// </summary>
	internal unsafe static int avoe(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eVibLFOFreqMod eVibLFOFreqMod = (eVibLFOFreqMod)gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			eFxLFOType eFxLFOType = (eFxLFOType)gp_getparamvalue(*(short*)pfp, 20, 0, 0);
			int orMake = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 5, 0, 0);
			int num = *(int*)((byte*)(void*)pfp + 8);
			avnz((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, orMake, eVibLFOFreqMod, orMake2, num, 16);
		}
		return xutl_bpmmidipf(msg, pfp, 3, 3, 7, 8, 9, 10, njk);
	}

	internal unsafe static int avof(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 3, 6, 8, 9, 10, njk);
	}

	internal unsafe static int avog(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 3, 6, 7, 9, njk);
	}

	internal unsafe static int avoh(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 3, 6, 7, 8, njk);
	}

	internal unsafe static int avoi(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The depth from xutl_val2dpth1 is halved before it is written to slot 10.
			uint depth = (uint)(xutl_val2dpth1(*(int*)((byte*)(void*)pfp + 8)) / 2);
			aumd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), 10, (int)depth);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int avoj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln2(msg, pfp, 11, 12);
	}

	internal unsafe static int avok(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int num = *(int*)((byte*)(void*)pfp + 8);
			// Quadratic curve: value 10 gives 100*2504/10000 = 25, so (25+12)*65536 = 2424832.
			// Value 0 gives 12*65536 = 786432.
			aumd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), 17, (num * num * 2504 / 10000 + 12) * 65536);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// A write sets slot 15 to value*122880 and clears slot 14. It returns 0 without calling auiy.
	/// </summary>
	internal unsafe static int avol(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num = 0;
		if (msg != EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (msg != EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
			{
				num = auiy(msg, pfp);
			}
			else
			{
				// The converted display value is divided by 10000 as unsigned.
				num = (int)((uint)zu_fsto1000i(*(int*)((byte*)(void*)pfp + 12)) / 10000U);
			}
		}
		else
		{
			aumd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), 15, *(int*)((byte*)(void*)pfp + 8) * 122880);
			aumd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), 14, 0);
		}
		return num;
	}

	/// <summary>
	/// Like avnc, with SHIFT2 9, SPEEDPHASE 89/3/28 and SOURCE 3. avnz is also rerun because it
	/// only produces a nonzero offset when the type is 0.
	/// </summary>
	internal unsafe static int avom(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eFxLFOType eFxLFOType = (eFxLFOType)(*(int*)((byte*)(void*)pfp + 8));
			xutl_cmnlfopatch_SHIFT2((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 9);
			xutl_cmnlfopatch_SPEEDPHASE((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 89, 3, 28);
			xutl_cmnlfopatch_SOURCE((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, 3);
			eVibLFOFreqMod eVibLFOFreqMod = (eVibLFOFreqMod)gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int orMake = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 5, 0, 0);
			int orMake3 = gp_getparamvalue(*(short*)pfp, 6, 0, 0);
			avnz((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), eFxLFOType, orMake, eVibLFOFreqMod, orMake2, orMake3, 16);
		}
		else
		{
			num = xutl_cmnlfo_typepf(msg, pfp);
		}
		return num;
	}

	internal unsafe static int avon(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 28);
	}

	/// <summary>
	/// After setup, slots 1 and 2 get a block-based pair. Block 0 gives 0 and 131072, and block 1
	/// gives 262144 and 393216.
	/// </summary>
	internal unsafe static void avoo(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 65, 66);
		xutl_masterfx_drymix2(fxmem, block, 67, 68);
		int num = (int)(block * 262144);
		aumd(fxmem, block, 1, num);
		aumd(fxmem, block, 2, num + 131072);
	}

	internal unsafe static void avoq(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln2(fxmem, block, pid, 14, 11, 12, on);
	}

	internal unsafe static int avor(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 2, 3);
	}

	internal unsafe static int avos(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 4);
	}

	internal unsafe static int avou(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_phase(msg, pfp, 5, 45);
	}

	/// <summary>
	/// The incoming value acts as the modulation selector, and it is used only while index 20 is 0.
	/// It is multiplied by 26 and passed as an EDynaModSrc, with index 4 and twice index 6 into
	/// slots 6 and 17.
	/// </summary>
	internal unsafe static int avow(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int freq;
			if (gp_getparamvalue(*(short*)pfp, 20, 0, 0) == 0)
			{
				freq = *(int*)((byte*)(void*)pfp + 8);
			}
			else
			{
				freq = 0;
			}
			int orMake = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 6, 0, 0);
			xutl_frq_fd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake, (EDynaModSrc)(freq * 26), orMake2 << 1, 6, 17);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The incoming value replaces index 4. The selector comes from index 3 only while index 20 is
	/// 0, otherwise 0.
	/// </summary>
	internal unsafe static int avox(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eLFOFreqMod eLFOFreqMod;
			if (gp_getparamvalue(*(short*)pfp, 20, 0, 0) == 0)
			{
				eLFOFreqMod = (eLFOFreqMod)gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			}
			else
			{
				eLFOFreqMod = 0;
			}
			int num2 = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 6, 0, 0);
			xutl_frq_fd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), num2, (EDynaModSrc)((int)eLFOFreqMod * 26), orMake << 1, 6, 17);
		}
		else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			// Converts a display number back through xutl_frq2val with no scaling, unlike avoy.
			num = xutl_frq2val(zu_fsto1000i(*(int*)((byte*)(void*)pfp + 12)));
		}
		else
		{
			num = auiy(msg, pfp);
		}
		return num;
	}

	internal unsafe static int avoy(EParamFuncMessage msg, UPFParam* pfp)
	{
		int num = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			eLFOFreqMod eLFOFreqMod;
			if (gp_getparamvalue(*(short*)pfp, 20, 0, 0) == 0)
			{
				eLFOFreqMod = (eLFOFreqMod)gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			}
			else
			{
				eLFOFreqMod = 0;
			}
			int orMake = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			// The incoming value replaces index 6 and is doubled, the same as when avow and avox
			// read index 6.
			xutl_frq_fd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake, (EDynaModSrc)((int)eLFOFreqMod * 26), *(int*)((byte*)(void*)pfp + 8) << 1, 6, 17);
		}
		else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			int num2 = zu_fsto1000i(*(int*)((byte*)(void*)pfp + 12));
			// The sign is handled on both sides, so a negative frequency maps back to a negative
			// display value. This mirrors the doubling done in PARAMFUNC_DATAWRITE.
			if (num2 >= 0)
			{
				num = xutl_frq2val(num2) / 2;
			}
			else
			{
				num = xutl_frq2val(-num2) / -2;
			}
		}
		else
		{
			num = auiy(msg, pfp);
		}
		return num;
	}

	/// <summary>
	/// avpa and avpb differ only in the 0 or 1 passed to xutl_dlylnpf.
	/// </summary>
	internal unsafe static int avpa(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 0);
	}

	internal unsafe static int avpb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 1);
	}

	internal unsafe static int avpc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dpt4pf(msg, pfp, 7);
	}

	internal unsafe static int avpd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 8);
	}

	internal unsafe static int avpe(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 9);
	}

	/// <summary>
	/// Index 12 feeds the source (times 26), 13 the first value and 15 the last. Here the incoming
	/// value is the source, and nothing is written unless the flag at offset 24 is nonzero.
	/// </summary>
	internal unsafe static int avpf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE && *(int*)((byte*)(void*)pfp + 24) != 0)
		{
			int fv = *(int*)((byte*)(void*)pfp + 8);
			int orMake = gp_getparamvalue(*(short*)pfp, 13, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 15, 0, 0);
			xutl_out_fd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake, (EDynaModSrc)(fv * 26), orMake2, 10, 11, 18, 19);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The incoming value replaces index 13. Unlike avpf and avph, a zero flag still calls
	/// xutl_out_fd, with all three inputs set to 0.
	/// </summary>
	internal unsafe static int avpg(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int orMake;
			int fv;
			int orMake2;
			if (*(int*)((byte*)(void*)pfp + 24) != 0)
			{
				orMake = gp_getparamvalue(*(short*)pfp, 12, 0, 0);
				fv = *(int*)((byte*)(void*)pfp + 8);
				orMake2 = gp_getparamvalue(*(short*)pfp, 15, 0, 0);
			}
			else
			{
				orMake = 0;
				fv = 0;
				orMake2 = 0;
			}
			xutl_out_fd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), fv, (EDynaModSrc)(orMake * 26), orMake2, 10, 11, 18, 19);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The incoming value replaces index 15. A zero flag at offset 24 skips the write.
	/// </summary>
	internal unsafe static int avph(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE && *(int*)((byte*)(void*)pfp + 24) != 0)
		{
			int orMake = gp_getparamvalue(*(short*)pfp, 12, 0, 0);
			int orMake2 = gp_getparamvalue(*(short*)pfp, 13, 0, 0);
			xutl_out_fd((CEffectMemory*)(*(int*)((byte*)(void*)pfp + 16)), *(short*)((byte*)(void*)pfp + 12), orMake2, (EDynaModSrc)(orMake * 26), *(int*)((byte*)(void*)pfp + 8), 10, 11, 18, 19);
		}
		return auiy(msg, pfp);
	}
}
