/*
 * Supplies parameter handlers and block routines for ensemble, multi-chorus, filter, level, tempo
 * modulation, step modulation and sweep effects, each mapping user values onto numbered slots of
 * an effect block. A handler takes a message and a UPFParam pointer. On PARAMFUNC_DATAWRITE the
 * handlers written out here read the new value, the block and the effect memory, convert the value
 * and pass it with a slot index to aumd. Change routines run xutl_change_basic, then dry-mix calls
 * and values derived from the block number. DynaMod routines do nothing unless on is nonzero, and
 * OnOff routines pass the output and wet/dry slot numbers that the matching DynaMod and WetDry
 * handlers also use, so renumbering one slot means updating every routine that names it.
 */
using System;

internal partial class Module1
{

	internal static unsafe int EnsembleFreqPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 4);
	}

	internal static unsafe int EnsembleFreqAmountPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Takes no slot argument; the same call serves the Ensemble, TempoMod and StepMod
		// frequency amount handlers.
		return xutl_frqamtpf(msg, pfp);
	}

	/// <summary>
	/// On a write, converts the raw value with xutl_val2dpth4 and stores it in slot 13, the slot
	/// EnsembleDynaMod's first depth call also names. Every message, writes included, then goes to
	/// auiy.
	/// </summary>
	internal static unsafe int EnsembleDepthEPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Offset 8 holds the new value, offset 12 the block number as a short and offset 16
			// the effect memory address read as an int; the handlers below use the same layout.
			uint uval = (uint)(*(int*)((nint)pfp + 8));
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 13, xutl_val2dpth4((int)uval));
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Twin of EnsembleDepthEPf for slot 14, the final argument of EnsembleDynaMod's second
	/// xutl_dmod_dpth4 call.
	/// </summary>
	internal static unsafe int EnsembleDepthDPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			uint uval = (uint)(*(int*)((nint)pfp + 8));
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 14, xutl_val2dpth4((int)uval));
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int EnsembleDelayPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlypf(msg, pfp, 11);
	}

	internal static unsafe int EnsemblePreDelayPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlypf(msg, pfp, 12);
	}

	internal static unsafe int EnsembleStorePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 16);
	}

	internal static unsafe int EnsembleStore2Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 15);
	}

	internal static unsafe int EnsembleWetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 17, 18);
	}

	/// <summary>
	/// On a write, re-patches the shift, speed/phase and source slots for the chosen LFO type and
	/// returns 0 without calling xutl_cmnlfo_typepf or auiy.
	/// </summary>
	internal static unsafe int EnsembleLfoTypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		eFxLFOType et;
		int functionReturnValue = 0;

		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			et = (eFxLFOType)(*(int*)((nint)pfp + 8));
			xutl_cmnlfopatch_SHIFT2(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 12);
			// The last argument, 27, is also the slot EnsembleLfoOffsetPf passes to
			// xutl_cmnlfo_ofspf; keep the two equal when renumbering.
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 6, 3, 27);
			xutl_cmnlfopatch_SOURCE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 7);
		}
		else
		{
			// Every message other than a write is answered by xutl_cmnlfo_typepf.
			functionReturnValue = xutl_cmnlfo_typepf(msg, pfp);
		}
		return functionReturnValue;
	}

	internal static unsafe int EnsembleLfoOffsetPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 27);
	}

	/// <summary>
	/// Second-LFO copy of EnsembleLfoTypePf using slots 14, 10, 4, 28 and 11; 28 matches
	/// EnsembleLfo2OffsetPf.
	/// </summary>
	internal static unsafe int EnsembleLfo2TypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		eFxLFOType et;
		int functionReturnValue = 0;

		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			et = (eFxLFOType)(*(int*)((nint)pfp + 8));
			xutl_cmnlfopatch_SHIFT2(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 14);
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 10, 4, 28);
			xutl_cmnlfopatch_SOURCE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 11);
		}
		else
		{
			functionReturnValue = xutl_cmnlfo_typepf(msg, pfp);
		}
		return functionReturnValue;
	}

	internal static unsafe int EnsembleLfo2OffsetPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 28);
	}

	/// <summary>
	/// Common block setup runs first, then two dry-mix pairs, then two values derived from the
	/// block number.
	/// </summary>
	internal static unsafe void EnsembleChange(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 74, 75);
		xutl_masterfx_drymix2(fxmem, block, 76, 77);
		{
			// Blocks are 262144 apart and the second slot sits 131072 past the first; for block 2,
			// slot 1 gets 524288 and slot 2 gets 655360. The product fits an int for block values
			// up to 8191.
			int val = block * 262144;
			aumd(fxmem, block, 1, val);
			aumd(fxmem, block, 2, val + 131072);
		}
	}

	/// <summary>
	/// The final arguments of the two depth calls, 13 and 14, are the slots written by
	/// EnsembleDepthEPf and EnsembleDepthDPf, and the output call uses the wet/dry pair 17/18 that
	/// EnsembleWetDryPf also passes.
	/// </summary>
	internal static unsafe void EnsembleDynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			xutl_dmod_freq(fxmem, block, pid, modsrc, val, 3, 4, 5, 3);
			xutl_dmod_freq(fxmem, block, pid, modsrc, val, 6, 4, 7, 4);
			xutl_dmod_dpth4(fxmem, block, pid, modsrc, val, 8, 9, 10, 13);
			xutl_dmod_dpth4(fxmem, block, pid, modsrc, val, 11, 9, 12, 14);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 17, 18, 19, 17, 18, 1);
		}
	}

	internal static unsafe void EnsembleOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		// Slot 17 and the pair 17/18 repeat the output arguments of EnsembleDynaMod.
		xutl_onoff(fxmem, block, pid, 17, 17, 18, on);
	}

	internal static unsafe int MultiChorusFreqPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_frq(msg, pfp, 2);
	}

	/// <summary>
	/// Voice slots are not in voice order: pre-delay uses 7, 9, 8, 6 and depth 11, 13, 12, 10 for
	/// voices 0 to 3, each depth slot four above its pre-delay slot.
	/// </summary>
	internal static unsafe int MultiChorusPreDelay0Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_pre(msg, pfp, 7);
	}

	internal static unsafe int MultiChorusDepth0Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_dpth(msg, pfp, 11);
	}

	/// <summary>
	/// Each voice's level and pan handlers share their last two arguments (15/19, 17/21, 16/20 and
	/// 14/18 for voices 0 to 3), and each level slot is one above its pan slot (4/3, 8/7, 12/11,
	/// 16/15).
	/// </summary>
	internal static unsafe int MultiChorusLevel0Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_levelpfunc(msg, pfp, 4, 15, 19);
	}

	internal static unsafe int MultiChorusPan0Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_panpfunc(msg, pfp, 3, 15, 19);
	}

	internal static unsafe int MultiChorusPreDelay1Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_pre(msg, pfp, 9);
	}

	internal static unsafe int MultiChorusDepth1Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_dpth(msg, pfp, 13);
	}

	internal static unsafe int MultiChorusLevel1Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_levelpfunc(msg, pfp, 8, 17, 21);
	}

	internal static unsafe int MultiChorusPan1Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_panpfunc(msg, pfp, 7, 17, 21);
	}

	internal static unsafe int MultiChorusPreDelay2Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_pre(msg, pfp, 8);
	}

	internal static unsafe int MultiChorusDepth2Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_dpth(msg, pfp, 12);
	}

	internal static unsafe int MultiChorusLevel2Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_levelpfunc(msg, pfp, 12, 16, 20);
	}

	internal static unsafe int MultiChorusPan2Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_panpfunc(msg, pfp, 11, 16, 20);
	}

	internal static unsafe int MultiChorusPreDelay3Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_pre(msg, pfp, 6);
	}

	internal static unsafe int MultiChorusDepth3Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_P_dpth(msg, pfp, 10);
	}

	internal static unsafe int MultiChorusLevel3Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_levelpfunc(msg, pfp, 16, 14, 18);
	}

	internal static unsafe int MultiChorusPan3Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_mchs_panpfunc(msg, pfp, 15, 14, 18);
	}

	internal static unsafe int MultiChorusStorePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 22);
	}

	internal static unsafe int MultiChorusWetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 23, 24);
	}

	/// <summary>
	/// Same pattern as EnsembleLfoTypePf for the single multi-chorus LFO; its offset slot 47
	/// matches MultiChorusLfoOffsetPf.
	/// </summary>
	internal static unsafe int MultiChorusLfoTypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		eFxLFOType et;
		int functionReturnValue = 0;

		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			et = (eFxLFOType)(*(int*)((nint)pfp + 8));
			xutl_cmnlfopatch_SHIFT2(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 5);
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 0, 2, 47);
			xutl_cmnlfopatch_SOURCE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 1);
		}
		else
		{
			functionReturnValue = xutl_cmnlfo_typepf(msg, pfp);
		}
		return functionReturnValue;
	}

	internal static unsafe int MultiChorusLfoOffsetPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 47);
	}

	/// <summary>
	/// Writes only one block-derived value, block * 262144 into slot 1, and uses single-slot
	/// dry-mix calls for 86 and 88.
	/// </summary>
	internal static unsafe void MultiChorusChange(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 86);
		xutl_masterfx_drymix1(fxmem, block, 88);
		aumd(fxmem, block, 1, block * 262144);
	}

	/// <summary>
	/// xutl_dmod_out_ln handles slots 17, 22 and 18, and xutl_dmod_out handles 19, 20 and 21 with
	/// the wet/dry pair 23/24 from MultiChorusWetDryPf.
	/// </summary>
	internal static unsafe void MultiChorusDynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 17, 22, 18, 22, 0, 1, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 19, 20, 21, 23, 24, 0);
		}
	}

	internal static unsafe void MultiChorusOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		// Slot 19 and pair 23/24 match the xutl_dmod_out call in MultiChorusDynaMod.
		xutl_onoff(fxmem, block, pid, 19, 23, 24, on);
	}

	/// <summary>
	/// On a write, halves the raw value with an unsigned shift to get fq, then stores one
	/// coefficient from fq in slot 2 and one from fq * 70 / 3 in slot 3. A raw value of 200 gives
	/// fq 100, and the second coefficient is computed from 2333.
	/// </summary>
	internal static unsafe int FilterCutoffPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int fq = (int)((uint)*(int*)((nint)pfp + 8) >> 1);
			uint cof70;
			uint cof;
			cof = (uint)xutl_frq2coe(fq);
			// Multiplying before dividing keeps the truncation to the final divide; FilterDynaMod
			// repeats this pair so modulated and fixed cutoffs use the same mapping.
			cof70 = (uint)xutl_frq2coe(fq * 70 / 3);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 2, (int)cof);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 3, (int)cof70);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int FilterDepthPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			uint uval = (uint)(*(int*)((nint)pfp + 8));
			// Slot 12 is also the final argument of FilterDynaMod's xutl_dmod_dpth3 call.
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 12, xutl_val2dpth3((int)uval));
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Maps a raw value to a fixed-point amount in slot 7, which FilterDynaMod's output call and
	/// FilterOnOff also name. Zero is special-cased, because the formula's offset alone would give
	/// 154 * 65536 = 10092544.
	/// </summary>
	internal static unsafe int FilterDepthCurvePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			uint uval = (uint)(*(int*)((nint)pfp + 8));
			int lval;
			if (uval == 0u)
			{
				lval = 0;
			}
			else
			{
				// Unsigned arithmetic, truncated after dividing by 10000, then scaled by 65536.
				// For uval 1, (98301 + 1540049) / 10000 = 163, giving 10682368; for uval 100,
				// 11370149 / 10000 = 1137, giving 74514432.
				lval = (int)((uval * 98301u + 1540049u) / 10000u) * 65536;
			}
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 7, lval);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int FilterWetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 13, 14);
	}

	internal static unsafe void FilterChange(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 82, 83);
		xutl_masterfx_drymix2(fxmem, block, 84, 85);
		aumd(fxmem, block, 1, block * 262144);
	}

	/// <summary>
	/// When modsrc is the source held in parameter 1 of pid, the cutoff is recomputed from the base
	/// in parameter 0 plus the amount in parameter 2 scaled by val / 127. The depth and output
	/// calls below run regardless of that check.
	/// </summary>
	internal static unsafe void FilterDynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			if ((int)modsrc == gp_getparamvalue(pid, 1, 0, 0))
			{
				int mptc, mpt, f;
				int bival = gp_getparamvalue(pid, 0, 0, 0);
				// The sum is halved to match FilterCutoffPf's shift. Amount 64, val 127 and base
				// 100 give (64 + 100) / 2 = 82; a negative amount can take f below zero.
				f = (gp_getparamvalue(pid, 2, 0, 0) * val / 127 + bival) / 2;
				mpt = xutl_frq2coe(f);
				mptc = xutl_frq2coe(f * 70 / 3);
				// Negative coefficients are clamped to 0 before being written to slots 2 and 3,
				// the slots FilterCutoffPf fills.
				mpt = ((mpt >= 0) ? mpt : 0);
				mptc = ((mptc >= 0) ? mptc : 0);
				aumd(fxmem, block, 2, mpt);
				aumd(fxmem, block, 3, mptc);
			}
			xutl_dmod_dpth3(fxmem, block, pid, modsrc, val, 3, 4, 5, 12);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8, 9, 13, 14, 0);
		}
	}

	internal static unsafe void FilterOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		// Slot 7 and the pair 13/14 repeat FilterDynaMod's output call and FilterWetDryPf.
		xutl_onoff(fxmem, block, pid, 7, 13, 14, on);
	}

	/// <summary>
	/// Truncating scale by 307/100: 100 gives 307 and 50 gives 153. LevelPf and LevelDynaMod write
	/// the same formula inline instead of calling this.
	/// </summary>
	internal static int LevelCalib(int val)
	{
		return val * 307 / 100;
	}

	internal static unsafe int LevelPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 2, *(int*)((nint)pfp + 8) * 307 / 100);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int LevelWetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Level uses the single-slot wet/dry helper with slot 1, the same 1 passed to
		// xutl_onoff_ln1 in LevelOnOff.
		return xutl_wetdry_ln1(msg, pfp, 1);
	}

	/// <summary>
	/// The block-derived value goes to slot 15 here, and dry-mix uses one single call (99) and one
	/// pair (100, 102).
	/// </summary>
	internal static unsafe void LevelChange(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		aumd(fxmem, block, 15, block * 262144);
		xutl_masterfx_drymix1(fxmem, block, 99);
		xutl_masterfx_drymix2(fxmem, block, 100, 102);
	}

	internal static unsafe void LevelDynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			// Only the source held in parameter 1 of pid changes the level; the output call below
			// runs regardless.
			if ((int)modsrc == gp_getparamvalue(pid, 1, 0, 0))
			{
				int modr;
				// Base 80, amount 50 and val 127 give 80 + 50 = 130, clamped to 100 and stored as
				// 307; a sum below 0 stores 0.
				int dpt = gp_getparamvalue(pid, 2, 0, 0) * val / 127;
				modr = gp_getparamvalue(pid, 0, 0, 0) + dpt;
				if (modr < 0)
				{
					modr = 0;
				}
				else
				{
					modr = ((modr <= 100) ? modr : 100);
				}
				aumd(fxmem, block, 2, modr * 307 / 100);
			}
			// First argument 3 is also the first slot passed by LevelOnOff.
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 3, 4, 5, 1, 0, 0, 0);
		}
	}

	internal static unsafe void LevelOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 3, 1, on);
	}

	/// <summary>
	/// TempoMod and StepMod use the same numbers for delay (0), wave (1, 2), depth (6), feedback
	/// (7) and feed-forward (8).
	/// </summary>
	internal static unsafe int TempoModDelayPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlypf(msg, pfp, 0);
	}

	internal static unsafe int TempoModWavePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 1, 2);
	}

	internal static unsafe int TempoModStorePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 3);
	}

	internal static unsafe int TempoModPhasePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_phase(msg, pfp, 4, 10);
	}

	internal static unsafe int TempoModFreqPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf_tempo(msg, pfp, 5, 7);
	}

	internal static unsafe int TempoModFreqAmountPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal static unsafe int TempoModBpmMidiPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Of 7, 8, 9 and 10, the BpmMidi, Bpm, Base and Times handlers each leave a different one
		// out of their lists, in that order; keep this pattern when renumbering.
		return xutl_bpmmidipf(msg, pfp, 5, 4, 8, 9, 10, 11, myu);
	}

	internal static unsafe int TempoModBpmPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 5, 7, 9, 10, 11, myu);
	}

	internal static unsafe int TempoModBasePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 5, 7, 8, 10, myu);
	}

	internal static unsafe int TempoModTimesPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 5, 7, 8, 9, myu);
	}

	internal static unsafe int TempoModDepthPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dpt1pf(msg, pfp, 6);
	}

	internal static unsafe int TempoModFeedbackPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 7);
	}

	internal static unsafe int TempoModFeedForwardPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 8);
	}

	internal static unsafe int TempoModWetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 10, 11);
	}

	/// <summary>
	/// Unlike the other LFO type handlers here, this uses xutl_cmnlfopatch_SHIFT rather than
	/// SHIFT2; its offset slot 20 matches TempoModLfoOffsetPf.
	/// </summary>
	internal static unsafe int TempoModLfoTypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		eFxLFOType et;
		int functionReturnValue = 0;

		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			et = (eFxLFOType)(*(int*)((nint)pfp + 8));
			xutl_cmnlfopatch_SHIFT(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 15);
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 12, 5, 20);
			xutl_cmnlfopatch_SOURCE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 13);
		}
		else
		{
			functionReturnValue = xutl_cmnlfo_typepf(msg, pfp);
		}
		return functionReturnValue;
	}

	internal static unsafe int TempoModLfoOffsetPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 20);
	}

	/// <summary>
	/// Same shape as EnsembleChange, with the block-derived values in slots 12 and 13.
	/// </summary>
	internal static unsafe void TempoModChange(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 85, 86);
		xutl_masterfx_drymix2(fxmem, block, 87, 88);
		{
			int val = block * 262144;
			aumd(fxmem, block, 12, val);
			aumd(fxmem, block, 13, val + 131072);
		}
	}

	internal static unsafe void TempoModOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		// The pair 10/11 matches TempoModWetDryPf.
		xutl_onoff(fxmem, block, pid, 15, 10, 11, on);
	}

	internal static unsafe int StepModDelayPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlypf(msg, pfp, 0);
	}

	internal static unsafe int StepModWavePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 1, 2);
	}

	internal static unsafe int StepModPhasePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_phase(msg, pfp, 3, 10);
	}

	internal static unsafe int StepModFreqPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf_tempo(msg, pfp, 4, 8);
	}

	internal static unsafe int StepModFreqAmountPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal static unsafe int StepModStepPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_stppf_tempo(msg, pfp, 5, 8);
	}

	internal static unsafe int StepModStepAmountPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_stpamtpf(msg, pfp);
	}

	internal static unsafe int StepModBpmMidiPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Of 8 to 13, the BpmMidi, Bpm, Base, Times, StepBase and StepTimes handlers each leave a
		// different one out of their lists, in that order.
		return xutl_bpmmidipf_s(msg, pfp, 4, 5, 3, 6, 9, 10, 11, 12, 13, 14, nas);
	}

	internal static unsafe int StepModBpmPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf_s(msg, pfp, 4, 5, 8, 10, 11, 12, 13, 14, nas);
	}

	internal static unsafe int StepModBasePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf_s(msg, pfp, 4, 5, 8, 9, 11, 12, 13, nas);
	}

	internal static unsafe int StepModTimesPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf_s(msg, pfp, 4, 5, 8, 9, 10, 12, 13, nas);
	}

	internal static unsafe int StepModStepBasePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_sbasepf(msg, pfp, 4, 5, 8, 9, 10, 11, 13, nas);
	}

	internal static unsafe int StepModStepTimesPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_stimespf(msg, pfp, 4, 5, 8, 9, 10, 11, 12, nas);
	}

	internal static unsafe int StepModDepthPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dpt1pf(msg, pfp, 6);
	}

	internal static unsafe int StepModFeedbackPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 7);
	}

	internal static unsafe int StepModFeedForwardPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 8);
	}

	internal static unsafe int StepModWetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 9, 10);
	}

	/// <summary>
	/// LFO type patch for step modulation; offset slot 22 matches StepModLfoOffsetPf.
	/// </summary>
	internal static unsafe int StepModLfoTypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		eFxLFOType et;
		int functionReturnValue = 0;

		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			et = (eFxLFOType)(*(int*)((nint)pfp + 8));
			xutl_cmnlfopatch_SHIFT2(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 30);
			xutl_cmnlfopatch_SPEEDPHASE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 27, 5, 22);
			xutl_cmnlfopatch_SOURCE(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), et, 29);
		}
		else
		{
			functionReturnValue = xutl_cmnlfo_typepf(msg, pfp);
		}
		return functionReturnValue;
	}

	internal static unsafe int StepModLfoOffsetPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 22);
	}

	internal static unsafe void StepModChange(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 90, 91);
		xutl_masterfx_drymix2(fxmem, block, 92, 93);
		{
			int val = block * 262144;
			aumd(fxmem, block, 11, val);
			aumd(fxmem, block, 12, val + 131072);
		}
	}

	internal static unsafe void StepModOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		// The pair 9/10 matches StepModWetDryPf.
		xutl_onoff(fxmem, block, pid, 18, 9, 10, on);
	}

	/// <summary>
	/// Turns a bottom/top pair into a start delay and a sweep width. The delay slot gets the
	/// converted bottom plus 1, and the width, negative when top is below bottom, goes to DPT_E
	/// when mode is 0 and to DPT_D for any other mode. The unused slot is set to 0, so switching
	/// mode leaves no old width in it.
	/// </summary>
	internal static unsafe void SweepSetDelayRange(CEffectMemory* fxmem, short block, int btm, int top, int mode, short add_DELAY, short add_DPT_E, short add_DPT_D)
	{
		int adp, aep;
		int ax;
		int delay = xutl_val2dly(btm) + 1;
		ax = xutl_val2dly(top) - xutl_val2dly(btm);
		aumd(fxmem, block, add_DELAY, delay);
		if (mode == 0)
		{
			aep = ax;
			adp = 0;
		}
		else
		{
			aep = 0;
			adp = ax;
		}
		aumd(fxmem, block, add_DPT_E, aep);
		aumd(fxmem, block, add_DPT_D, adp);
	}

	/// <summary>
	/// Only the value being written arrives in pfp, so the top (parameter 1) and mode (parameter 4)
	/// are read with gp_getparamvalue from the pid in the short at offset 0. The first pair uses
	/// slots 13, 7 and 9.
	/// </summary>
	internal static unsafe int SweepBottomPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int functionReturnValue;

		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE: 
			{
				int top;
				int mode;
				int mdv = *(int*)((nint)pfp + 8);
				top = gp_getparamvalue(*(short*)pfp, 1, 0, 0);
				mode = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
				SweepSetDelayRange((CEffectMemory*)*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), mdv, top, mode, 13, 7, 9);
			}
			functionReturnValue = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		// Converts a display value back to a raw value through zu_fsto1000i and xutl_dly2val
		// without consulting auiy. For this message offset 12 is read as an int, while writes read
		// a short there.
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: 
			functionReturnValue = xutl_dly2val(zu_fsto1000i(*(int*)((nint)pfp + 12)));
			break;
		default: 
			functionReturnValue = auiy(msg, pfp);
			break;
		}
		return functionReturnValue;
	}

	/// <summary>
	/// Mirror of SweepBottomPf: the written value is the top, and the bottom comes from parameter
	/// 0.
	/// </summary>
	internal static unsafe int SweepTopPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int functionReturnValue;

		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE: 
			{
				int mode;
				int btm;
				int mdv = *(int*)((nint)pfp + 8);
				btm = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
				mode = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
				SweepSetDelayRange((CEffectMemory*)*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), btm, mdv, mode, 13, 7, 9);
			}
			functionReturnValue = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: 
			functionReturnValue = xutl_dly2val(zu_fsto1000i(*(int*)((nint)pfp + 12)));
			break;
		default: 
			functionReturnValue = auiy(msg, pfp);
			break;
		}
		return functionReturnValue;
	}

	/// <summary>
	/// Second sweep pair: parameters 2 and 3 with slots 14, 8 and 10; the mode in parameter 4 is
	/// shared by both pairs.
	/// </summary>
	internal static unsafe int SweepBottom2Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int functionReturnValue;

		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE: 
			{
				int top;
				int mode;
				int mdv = *(int*)((nint)pfp + 8);
				top = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
				mode = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
				SweepSetDelayRange((CEffectMemory*)*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), mdv, top, mode, 14, 8, 10);
			}
			functionReturnValue = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: 
			functionReturnValue = xutl_dly2val(zu_fsto1000i(*(int*)((nint)pfp + 12)));
			break;
		default: 
			functionReturnValue = auiy(msg, pfp);
			break;
		}
		return functionReturnValue;
	}

	internal static unsafe int SweepTop2Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int functionReturnValue;

		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE: 
			{
				int mode;
				int btm;
				int mdv = *(int*)((nint)pfp + 8);
				btm = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
				mode = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
				SweepSetDelayRange((CEffectMemory*)*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), btm, mdv, mode, 14, 8, 10);
			}
			functionReturnValue = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: 
			functionReturnValue = xutl_dly2val(zu_fsto1000i(*(int*)((nint)pfp + 12)));
			break;
		default: 
			functionReturnValue = auiy(msg, pfp);
			break;
		}
		return functionReturnValue;
	}

	/// <summary>
	/// A mode change moves the width between the E and D slots of both pairs, so both are rebuilt
	/// from their stored ends. Unlike the bottom and top handlers, every message, display
	/// conversion included, goes to auiy.
	/// </summary>
	internal static unsafe int SweepModePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int mdv = *(int*)((nint)pfp + 8);
			int btm;
			int top;
			btm = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
			top = gp_getparamvalue(*(short*)pfp, 1, 0, 0);
			SweepSetDelayRange((CEffectMemory*)*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), btm, top, mdv, 13, 7, 9);
			btm = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			top = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			SweepSetDelayRange((CEffectMemory*)*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), btm, top, mdv, 14, 8, 10);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Writes a curve of the raw value to slot 24: f is the value plus 1, cube is f cubed divided
	/// by 10000 and truncated, and the slot gets (cube squared + f) * 65536. Value 9 gives f 10 and
	/// cube 0, so 655360; value 99 gives f 100 and cube 100, so 10100 * 65536 = 661913600.
	/// </summary>
	internal static unsafe int SweepModOscPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		uint f;
		uint cube;
		int functionReturnValue;

		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
			f = (uint)(*(int*)((nint)pfp + 8) + 1);
			cube = ((f * f) * f) / 10000u;
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 24, (int)((cube * cube) + f) * 65536);
			functionReturnValue = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			// Dividing by 1000 and subtracting 1 offsets the +1 used on write.
			functionReturnValue = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
			break;
		default:
			functionReturnValue = auiy(msg, pfp);
			break;
		}
		return functionReturnValue;
	}

	/// <summary>
	/// Stores int.MaxValue minus (f squared + 10000) * f in slot 2, with f the value plus 1, so
	/// larger values give smaller results. Value 0 gives 2147483647 - 10001 = 2147473646; value 99
	/// gives 2147483647 - 2000000 = 2145483647.
	/// </summary>
	internal static unsafe int SweepFeedbackCoefPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		uint f;
		int functionReturnValue;

		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
			f = (uint)(*(int*)((nint)pfp + 8) + 1);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 2, int.MaxValue - ((int)(f * f) + 10000) * (int)f);
			functionReturnValue = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			functionReturnValue = zu_fsto1000i(*(int*)((nint)pfp + 12)) / 1000 - 1;
			break;
		default:
			functionReturnValue = auiy(msg, pfp);
			break;
		}
		return functionReturnValue;
	}

	internal static unsafe int SweepFeedbackPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 15);
	}

	internal static unsafe int SweepFeedForwardPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 16);
	}

	internal static unsafe int SweepWetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 18, 19);
	}

	/// <summary>
	/// Same shape as StepModChange, including slots 11 and 12, with its own dry-mix numbers.
	/// </summary>
	internal static unsafe void SweepChange(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 84, 85);
		xutl_masterfx_drymix2(fxmem, block, 86, 87);
		{
			int val = block * 262144;
			aumd(fxmem, block, 11, val);
			aumd(fxmem, block, 12, val + 131072);
		}
	}

}
