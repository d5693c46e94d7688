/*
 * Handles parameter messages and per-block setup for several effects that share one CEffectMemory.
 * Each handler reads a UPFParam by fixed offsets. The short at offset 0 is the parameter id given
 * to gp_getparamvalue, the int at offset 8 is the incoming value, the short at offset 12 is the
 * block, and the pointer at offset 16 is the effect memory. On PARAMFUNC_DATAWRITE many handlers
 * derive values, write them per block with aumd, and then forward the message to auiy; other
 * handlers delegate to an xutl helper. Setup routines write block * 262144 as a per-block base,
 * and modulation routines recompute values when the incoming source matches the one a parameter
 * selects.
 */
#pragma warning disable 162, 169, 219, 649

internal partial class Module1
{
	internal unsafe static int avxx(EParamFuncMessage msg, UPFParam* pfp)
	{
		int result;

		result = xutl_frqpf_tempo(msg, pfp, 3, 5);
		return result;
	}

	internal unsafe static int avxy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal unsafe static int avxz(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The four handlers avxz to avyc give the tempo helpers the same table ogn and overlapping
		// index sets, 3 plus entries from 2 and 5 to 9, so an index that moves must change in all
		// four.
		return xutl_bpmmidipf(msg, pfp, 3, 2, 6, 7, 8, 9, ogn);
	}

	internal unsafe static int avya(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 3, 5, 7, 8, 9, ogn);
	}

	internal unsafe static int avyb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 3, 5, 6, 8, ogn);
	}

	internal unsafe static int avyc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 3, 5, 6, 7, ogn);
	}

	/// <summary>
	/// The new value is added to the stored value of parameter 0, both sums go through avxt, and
	/// only their difference reaches slot 4, so slot 4 gets an offset rather than an absolute
	/// value; the message then goes to auiy.
	/// </summary>
	internal unsafe static int avyd(EParamFuncMessage msg, UPFParam* pfp)
	{
		int baseValue;

		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			baseValue = gp_getparamvalue(*(short*)pfp, 0, 0, 0);
			int delta;
			delta = avxt(baseValue + *(int*)((byte*)pfp + 8)) - avxt(baseValue);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 4, delta);
		}

		return auiy(msg, pfp);
	}

	/// <summary>
	/// Splits one 0..100 balance into three wet/dry pairs: the low pair for slots 10/11 varies only
	/// from 50 upward, the high pair for slots 12/13 only up to 50, and the main pair for slots 8/9
	/// uses 100 minus the balance.
	/// </summary>
	internal unsafe static int avyf(EParamFuncMessage msg, UPFParam* pfp)
	{
		uint balance;
		int highWet;
		int lowDry;
		int highDry;
		int lowWet;
		int mainWet;

		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			balance = (uint)*(int*)((byte*)pfp + 8);
			// Below 50 the low pair is pinned to wet 0 and dry 4194303; at 70 it becomes
			// xutl_val2wet_24(40)/2 and xutl_val2dry_24(40)/2, since 70 * 2 - 100 = 40.
			if (balance < 50u)
			{
				lowWet = 0;
				lowDry = 4194303;
			}
			else
			{
				lowWet = xutl_val2wet_24((int)balance * 2 - 100) / 2;
				lowDry = xutl_val2dry_24((int)balance * 2 - 100) / 2;
			}
			// Above 50 the high pair is pinned to wet 4194303 and dry 0; at 30 it is built from 30
			// * 2 = 60 and halved like the low pair. At exactly 50 both pairs are computed, from 0
			// and from 100.
			if (balance > 50u)
			{
				highWet = 4194303;
				highDry = 0;
			}
			else
			{
				highWet = xutl_val2wet_24((int)balance * 2) / 2;
				highDry = xutl_val2dry_24((int)balance * 2) / 2;
			}
			// Reusing balance here gives the main pair the complement: a balance of 30 yields
			// xutl_val2wet_24(70) and xutl_val2dry_24(70).
			balance = 100u - balance;
			int mainDry;
			mainWet = xutl_val2wet_24((int)balance);
			mainDry = xutl_val2dry_24((int)balance);
			// The six writes run between the aumf and aumg calls with argument 0 on the same
			// memory, so they form one group between the two calls.
			aumf(*(CEffectMemory**)((byte*)pfp + 16), 0);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 10, lowWet);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 11, lowDry);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 12, highWet);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 13, highDry);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 8, mainWet);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 9, mainDry);
			aumg(*(CEffectMemory**)((byte*)pfp + 16), 0);
		}

		return auiy(msg, pfp);
	}

	internal unsafe static int avyg(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 14, 15);
	}

	/// <summary>
	/// On PARAMFUNC_DATAWRITE the LFO type is patched into the shift, speed/phase and source slots; any other
	/// message goes to the common type handler.
	/// </summary>
	internal unsafe static int avyh(EParamFuncMessage msg, UPFParam* pfp)
	{
		eFxLFOType lfoType;
		int result;

		// Stays 0 for a data write, which does not pass through the common type handler.
		result = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			lfoType = (eFxLFOType)(*(int*)((byte*)pfp + 8));
			xutl_cmnlfopatch_SHIFT(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), lfoType, 0);
			xutl_cmnlfopatch_SPEEDPHASE(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), lfoType, 1, 3, 31);
			xutl_cmnlfopatch_SOURCE(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), lfoType, 2);
		}
		else
		{
			result = xutl_cmnlfo_typepf(msg, pfp);
		}

		return result;
	}

	internal unsafe static int avyi(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_cmnlfo_ofspf(msg, pfp, 31);
	}

	/// <summary>
	/// Block setup: after the basic change, dry-mix entries 92 and 94 are set and slot 19 gets the
	/// block base, for example 524288 for block 2.
	/// </summary>
	internal unsafe static void avyj(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 92);
		xutl_masterfx_drymix1(fxmem, block, 94);
		aumd(fxmem, block, 19, block * 262144);
	}

	/// <summary>
	/// Uses the 14 and 15 pair that avyg passes to xutl_wetdry, so both must change together.
	/// </summary>
	internal unsafe static void avyl(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 14, 14, 15, on);
	}

	/// <summary>
	/// Derives two values from a 0..100 mix: slot 2 blends from 2147483647 at 0 down to 1664299826
	/// at 100, while slot 3 rises linearly from 0 to 2147483647. At 50, slot 2 = (50*2147483647 +
	/// 50*1664299826)/100 = 1905891736 and slot 3 = 1073741823. The products are formed in long so
	/// they cannot overflow before the division.
	/// </summary>
	internal unsafe static void avym(CEffectMemory* fxmem, short block, int mix)
	{
		long wideMix;

		wideMix = mix;
		aumd(fxmem, block, 2, (int)(((100 - mix) * 2147483647L + wideMix * 1664299826L) / 100L));
		aumd(fxmem, block, 3, (int)(wideMix * 2147483647L / 100L));
	}

	/// <summary>
	/// Maps a preset to a fixed mix and depth and applies both through avym and avyn. Chorus
	/// presets use mix 0 and vibrato presets mix 100, with depth 25 for the Silky pair, 50 for the
	/// Gentle pair and 75 for the Artistic pair.
	/// </summary>
	internal unsafe static void avyo(CEffectMemory* fxmem, short block, ePresetType type)
	{
		int depth, mix;

		switch (type)
		{
			case ePresetType.SilkyChorus:
				mix = 0;
				depth = 25;
				break;
			case ePresetType.SilkyVibrato:
				mix = 100;
				depth = 25;
				break;
			case ePresetType.GentleChorus:
				mix = 0;
				depth = 50;
				break;
			case ePresetType.GentleVibrato:
				mix = 100;
				depth = 50;
				break;
			case ePresetType.ArtisticChorus:
				mix = 0;
				depth = 75;
				break;
			// Any type not listed, including values outside the enum, lands here with mix 100 and
			// depth 75.
			default:
				mix = 100;
				depth = 75;
				break;
		}
		avym(fxmem, block, mix);
		avyn(fxmem, block, depth);
	}

	internal unsafe static int avyp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 0);
	}

	/// <summary>
	/// Switches mode from the incoming value. A value of 0 writes the fixed 627048 to slot 4 and
	/// applies the preset stored in parameter 2. Any other value reapplies mix from parameter 5,
	/// depth from parameter 8, and the frequency from parameter 11 to slot 4.
	/// </summary>
	internal unsafe static int avyr(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (*(int*)((byte*)pfp + 8) == 0)
			{
				aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 4, 627048);
				avyo(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), (ePresetType)gp_getparamvalue(*(short*)pfp, 2, 0, 0));
			}
			else
			{
				avym(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), gp_getparamvalue(*(short*)pfp, 5, 0, 0));
				avyn(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), gp_getparamvalue(*(short*)pfp, 8, 0, 0));
				// The frequency goes from value to frequency to 24-bit coefficient, the same chain
				// avyx uses, so both paths agree on slot 4.
				aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 4, xutl_frq2coe_24(xutl_val2frq(gp_getparamvalue(*(short*)pfp, 11, 0, 0))));
			}
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The preset is applied only while parameter 1 is 0; in the other mode a new preset value is
	/// only passed on to auiy.
	/// </summary>
	internal unsafe static int avyt(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE && gp_getparamvalue(*(short*)pfp, 1, 0, 0) == 0)
		{
			avyo(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), (ePresetType)(*(int*)((byte*)pfp + 8)));
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Only while parameter 1 is 1 does a new mix reach avym; otherwise nothing is written to slots
	/// 2 and 3.
	/// </summary>
	internal unsafe static int avyv(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE && gp_getparamvalue(*(short*)pfp, 1, 0, 0) == 1)
		{
			avym(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), *(int*)((byte*)pfp + 8));
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Depth counterpart of avyv: while parameter 1 is 1 the value goes to avyn, otherwise nothing
	/// is written.
	/// </summary>
	internal unsafe static int avyw(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE && gp_getparamvalue(*(short*)pfp, 1, 0, 0) == 1)
		{
			avyn(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), *(int*)((byte*)pfp + 8));
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// While parameter 1 is 1, a data write turns the value into a frequency and then a 24-bit
	/// coefficient for slot 4; in either mode the write then goes to auiy. For PFM_DISPLAY_TO_VALUE
	/// the int at offset 12 passes through zu_fsto1000i and xutl_frq2val, and the result is
	/// returned without calling auiy.
	/// </summary>
	internal unsafe static int avyx(EParamFuncMessage msg, UPFParam* pfp)
	{
		int result;
		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
			if (gp_getparamvalue(*(short*)pfp, 1, 0, 0) == 1)
			{
				int coefficient;
				coefficient = xutl_frq2coe_24(xutl_val2frq(*(int*)((byte*)pfp + 8)));
				aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 4, coefficient);
			}
			result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			result = xutl_frq2val(zu_fsto1000i(*(int*)((byte*)pfp + 12)));
			break;
		default:
			result = auiy(msg, pfp);
			break;
		}
		return result;
	}

	internal unsafe static int avyy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqamtpf(msg, pfp);
	}

	internal unsafe static int avyz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 1);
	}

	/// <summary>
	/// Setup: slot 20 gets the block base block * 262144, then dry-mix entry 68 and the pair 69/71
	/// are set.
	/// </summary>
	internal unsafe static void avza(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		aumd(fxmem, block, 20, block * 262144);
		xutl_masterfx_drymix1(fxmem, block, 68);
		xutl_masterfx_drymix2(fxmem, block, 69, 71);
	}

	/// <summary>
	/// Scales a modulation input val by the signed amount amt and clamps the result to
	/// -|amt|..|amt|. Sources 9, 15, 17, 18, 19 and 20 are treated as bipolar and mapped around
	/// zero; every other source is unipolar and scaled from zero.
	/// </summary>
	internal static int avzb(EDynaModSrc modsrc, int amt, int val)
	{
		int lowerBound;
		int magnitude;
		int amount;
		int result;
		int bipolar;
		// Subtracting 9 lets case labels 0, 6 and 8 to 11 select the source values 9, 15 and 17 to
		// 20.
		switch ((int)modsrc - 9)
		{
		case 0:
		case 6:
		case 8:
		case 9:
		case 10:
		case 11:
			bipolar = 1;
			break;
		default:
			bipolar = 0;
			break;
		}
		if (amt > 0)
		{
			magnitude = amt;
		}
		else
		{
			magnitude = -amt;
		}
		int scaled;
		if (bipolar != 0)
		{
			// With amt 10: val -127 gives 0 - 10 = -10, val 0 gives (21*127/2)/127 - 10 = 1333/127
			// - 10 = 0, and val 127 gives 2667/127 - 10 = 11, which the clamp below cuts to 10.
			scaled = ((magnitude * 2 + 1) * (val + 127) / 2) / 127 - magnitude;
		}
		else
		{
			// With amt 10: val 64 gives 11*64/127 = 5, and val 127 gives 11, again clamped to 10.
			scaled = (magnitude + 1) * val / 127;
		}
		amount = scaled;
		// The sign of amt is applied after scaling, so amt -10 with unipolar val 64 yields -5.
		if (amt < 0)
		{
			amount = -scaled;
		}
		// The clamp keeps the result within plus or minus magnitude; with amt 0 every input ends
		// as 0.
		lowerBound = -magnitude;
		if (amount < lowerBound)
		{
			amount = lowerBound;
		}
		else
		{
			int clamped;
			if (amount <= magnitude)
			{
				clamped = amount;
			}
			else
			{
				clamped = magnitude;
			}
			amount = clamped;
		}
		result = amount;
		return result;
	}

	/// <summary>
	/// Does nothing unless on is nonzero. While parameter 1 is 1, the source is checked separately
	/// against the mix source (parameter 6) and the depth source (parameter 9), so one source can
	/// move both, and xutl_dmod_freq_24 runs on every call. Otherwise a match with parameter 3
	/// shifts the preset. The output path through xutl_dmod_out_ln runs in both modes.
	/// </summary>
	internal unsafe static void avzc(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			ePresetType type;
			if (gp_getparamvalue(pid, 1, 0, 0) == 1)
			{
				if ((int)modsrc == gp_getparamvalue(pid, 6, 0, 0))
				{
					int mixOffset;
					int mix;
					// Parameter 7 is scaled by val/127, added to the base mix in parameter 5 and
					// clamped to 0..100; base 40, amount 50 and val 64 give 40 + 3200/127 = 40 +
					// 25 = 65.
					mixOffset = gp_getparamvalue(pid, 7, 0, 0) * val / 127;
					mix = gp_getparamvalue(pid, 5, 0, 0) + mixOffset;
					if (mix < 0)
					{
						mix = 0;
					}
					else
					{
						int clampedMix;
						if (mix <= 100)
						{
							clampedMix = mix;
						}
						else
						{
							clampedMix = 100;
						}
						mix = clampedMix;
					}
					avym(fxmem, block, mix);
				}
				if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
				{
					int depthOffset;
					int depth;
					// Same scheme for depth, with the base in parameter 8 and the amount in
					// parameter 10, clamped to 0..100 before avyn.
					depthOffset = gp_getparamvalue(pid, 10, 0, 0) * val / 127;
					depth = gp_getparamvalue(pid, 8, 0, 0) + depthOffset;
					if (depth < 0)
					{
						depth = 0;
					}
					else
					{
						int clampedDepth;
						if (depth <= 100)
						{
							clampedDepth = depth;
						}
						else
						{
							clampedDepth = 100;
						}
						depth = clampedDepth;
					}
					avyn(fxmem, block, depth);
				}
				xutl_dmod_freq_24(fxmem, block, pid, modsrc, val, 11, 12, 13, 4);
			}
			else
			{
				if ((int)modsrc == gp_getparamvalue(pid, 3, 0, 0))
				{
					// The preset index is parameter 2 shifted by avzb's scaled offset and wrapped
					// modulo 6 into 0..5. Adding 6 first keeps the sum non-negative for a base in
					// 0..5 and offsets down to -6; base 1 with offset -3 gives (-3 + 1 + 6) % 6 =
					// 4.
					type = (ePresetType)((avzb(modsrc, gp_getparamvalue(pid, 4, 0, 0), val) + gp_getparamvalue(pid, 2, 0, 0) + 6) % 6);
					avyo(fxmem, block, type);
				}
			}
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 14, 15, 16, 1, 0, 0, 0);
		}
	}

	internal unsafe static void avzd(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 14, 1, on);
	}

	/// <summary>
	/// Sets or clears bit number block of the int at a and leaves the other bits alone; C# masks an
	/// int shift count to 5 bits, so block 32 would address the same bit as block 0.
	/// </summary>
	internal unsafe static void avze(CSwitch* a, short block, int val)
	{
		if (val != 0)
		{
			*(int*)a |= 1 << block;
		}
		else
		{
			*(int*)a &= ~(1 << block);
		}
	}

	/// <summary>
	/// Returns the masked bit itself, not 0 or 1: with block 3 set the result is 8, so test it
	/// against zero.
	/// </summary>
	internal unsafe static int avzf(CSwitch* a, short block)
	{
		return 1 << block & *(int*)a;
	}

	/// <summary>
	/// avzt and avzm pass parameter 9 first and parameter 7 second to avzg; here the new value
	/// takes the first position and the stored parameter 7 the second.
	/// </summary>
	internal unsafe static int avzk(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			avzg(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), *(int*)((byte*)pfp + 8), gp_getparamvalue(*(short*)pfp, 7, 0, 0));
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int avzl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_peq_P_Rratio(msg, pfp, 28, 2461);
	}

	internal unsafe static int avzm(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			avzg(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), gp_getparamvalue(*(short*)pfp, 9, 0, 0), *(int*)((byte*)pfp + 8));
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int avzn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_peq_P_Rratio(msg, pfp, 30, 2314);
	}

	internal unsafe static int avzo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_peq_P_RHbal(msg, pfp, 54, 55);
	}

	/// <summary>
	/// Derives complementary level pairs from 0..100. At 0 the low level is 671088640 and the high
	/// level 503316480; at 100 they reach 1174405120 and 2063597568. Slots 31 and 33 get 2147483647
	/// minus the high and low levels, so each pair sums to 2147483647, and slot 53 falls from
	/// 1288490188 at 0 to 429496729 at 100.
	/// </summary>
	internal unsafe static int avzp(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			long amount;
			long lowLevel;
			long highLevel;
			amount = *(int*)((byte*)pfp + 8);
			lowLevel = amount * 503316480L / 100L + 671088640L;
			highLevel = amount * 1560281088L / 100L + 503316480L;
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 53, (int)(1288490188L - amount * 858993459L / 100L));
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 32, (int)highLevel);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 31, (int)(2147483647L - highLevel));
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 34, (int)lowLevel);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 33, (int)(2147483647L - lowLevel));
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int avzq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_rot_P_spread(msg, pfp, 29, 49);
	}

	internal unsafe static int avzr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 56);
	}

	/// <summary>
	/// Setup: mono entries 101 and 102 with 104, slot 36 set to the block base and slot 37 to that
	/// base plus 32768, then the fixed values 112, 144 and 128 in slots 44, 45 and 47.
	/// </summary>
	internal unsafe static void avzs(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_monopara(fxmem, block, 101, 104);
		xutl_masterfx_monopara(fxmem, block, 102, 104);
		int baseAddress;
		baseAddress = block * 262144;
		aumd(fxmem, block, 36, baseAddress);
		aumd(fxmem, block, 37, baseAddress + 32768);
		aumd(fxmem, block, 44, 112);
		aumd(fxmem, block, 45, 144);
		aumd(fxmem, block, 47, 128);
	}

	/// <summary>
	/// The three source checks are independent, so a source assigned to several roles runs each
	/// matching step. A match on parameter 1 or 4 updates mode or speed and then recomputes avzg
	/// from the stored parameters 9 and 7; the output path runs whenever on is nonzero.
	/// </summary>
	internal unsafe static void avzt(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			if ((int)modsrc == gp_getparamvalue(pid, 6, 0, 0))
			{
				xgp_rot_dmod_manualspeed(fxmem, block, val, 26, 24);
			}
			if ((int)modsrc == gp_getparamvalue(pid, 1, 0, 0))
			{
				xgp_rot_dmod_modespeeddrive(block, val, gp_getparamvalue(pid, 2, 0, 0), EModeOrSpeed.Mode, modsrc);
				avzg(fxmem, block, gp_getparamvalue(pid, 9, 0, 0), gp_getparamvalue(pid, 7, 0, 0));
			}
			if ((int)modsrc == gp_getparamvalue(pid, 4, 0, 0))
			{
				xgp_rot_dmod_modespeeddrive(block, val, gp_getparamvalue(pid, 5, 0, 0), EModeOrSpeed.Speed, modsrc);
				avzg(fxmem, block, gp_getparamvalue(pid, 9, 0, 0), gp_getparamvalue(pid, 7, 0, 0));
			}
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 14, 15, 16, 56, 0, 0, 0);
		}
	}

	/// <summary>
	/// Uses 56, the same value avzr passes to xutl_wetdry_ln1 and avzt passes to the output path.
	/// </summary>
	internal unsafe static void avzu(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 14, 56, on);
	}

	/// <summary>
	/// Shared by avzw, avzx and avzy with slots 0, 1 and 2. A data write stores the value times 48
	/// (10 gives 480) and returns 0 without calling auiy. Display-to-value divides zu_fsto1000i of
	/// the int at offset 12 by 1000, truncating toward zero.
	/// </summary>
	internal unsafe static int avzv(EParamFuncMessage msg, UPFParam* pfp, int addr)
	{
		int result;
		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), addr, *(int*)((byte*)pfp + 8) * 48);
			result = 0;
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
			break;
		default:
			result = auiy(msg, pfp);
			break;
		}
		return result;
	}

	internal unsafe static int avzw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return avzv(msg, pfp, 0);
	}

	internal unsafe static int avzx(EParamFuncMessage msg, UPFParam* pfp)
	{
		return avzv(msg, pfp, 1);
	}

	internal unsafe static int avzy(EParamFuncMessage msg, UPFParam* pfp)
	{
		return avzv(msg, pfp, 2);
	}

	/// <summary>
	/// Setup: dry-mix entries 62 and 64, and slot 13 set to the block base block * 262144.
	/// </summary>
	internal unsafe static void avzz(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 62);
		xutl_masterfx_drymix1(fxmem, block, 64);
		aumd(fxmem, block, 13, block * 262144);
	}

	/// <summary>
	/// While on is nonzero, runs the input-level, linear-output and output modulation helpers in
	/// that order; the last call shares 14 and the 11/12 pair with awab, so keep them in step.
	/// </summary>
	internal unsafe static void awaa(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 11, 12, 9, 2147483647);
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 10, 0, 1, 0);
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 14, 15, 16, 11, 12, 0);
		}
	}

	internal unsafe static void awab(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 14, 11, 12, on);
	}

	internal unsafe static int awac(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 0);
	}

	internal unsafe static int awad(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 1);
	}

	/// <summary>
	/// Setup: slot 12 gets the block base and slot 13 the base plus 131072, splitting the 262144
	/// span in half; for block 1 these are 262144 and 393216.
	/// </summary>
	internal unsafe static void awae(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 84);
		xutl_masterfx_drymix1(fxmem, block, 86);
		int baseAddress;
		baseAddress = block * 262144;
		aumd(fxmem, block, 12, baseAddress);
		aumd(fxmem, block, 13, baseAddress + 131072);
	}

	internal unsafe static int awag(EParamFuncMessage msg, UPFParam* pfp)
	{
		return MultitapDelay_Mode(msg, pfp);
	}

	internal unsafe static int awai(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 2);
	}

	internal unsafe static int awaj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 0);
	}

	internal unsafe static int awak(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 3);
	}

	internal unsafe static int awal(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 5);
	}

	internal unsafe static int awam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 6);
	}

	internal unsafe static int awan(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_lowdamp_24(msg, pfp, 7);
	}

	internal unsafe static int awao(EParamFuncMessage msg, UPFParam* pfp)
	{
		return MultitapDelay_InModSource(msg, pfp);
	}

	internal unsafe static int awap(EParamFuncMessage msg, UPFParam* pfp)
	{
		return MultitapDelay_InModAmount(msg, pfp);
	}

	internal unsafe static int awaq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_sprd100pf(msg, pfp, 8);
	}

	internal unsafe static int awar(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 9, 10);
	}

	internal unsafe static void awas(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		MultitapDelay_dmod_common(fxmem, block, on, pid, modsrc, val);
	}

	internal unsafe static void awat(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 2, 9, 10, on);
	}

	internal unsafe static int awav(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 12);
	}

	internal unsafe static int awaw(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 13);
	}

	internal unsafe static int awax(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 6);
	}

	internal unsafe static int away(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 7);
	}

	/// <summary>
	/// Tempo group like avxz to avyc, here with base index 0, indices 5 and 22 to 26, and table
	/// opk.
	/// </summary>
	internal unsafe static int awaz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmmidipf(msg, pfp, 0, 5, 23, 24, 25, 26, opk);
	}

	internal unsafe static int awba(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 0, 22, 24, 25, 26, opk);
	}

	internal unsafe static int awbb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 0, 22, 23, 25, opk);
	}

	internal unsafe static int awbc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 0, 22, 23, 24, opk);
	}

	internal unsafe static void awbe(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 16, 17, 18, on);
	}

	/// <summary>
	/// Sends one sign character to aumr: 45, an ASCII minus, when val is nonzero, and 43, an ASCII
	/// plus, when it is zero.
	/// </summary>
	internal unsafe static void awbh(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
	{
		sbyte symbol;

		if (val != 0)
		{
			symbol = 45;
		}
		else
		{
			symbol = 43;
		}
		aumr(gs, symbol);
	}

	internal unsafe static int awbi(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 9, 10);
	}

	/// <summary>
	/// Writes 2147483647 minus value * 21045339 to slot 3: value 0 gives 2147483647 and value 100
	/// gives 42949747. The product is int arithmetic and stays in range only for values up to 102.
	/// </summary>
	internal unsafe static int awbj(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 3, 2147483647 - *(int*)((byte*)pfp + 8) * 21045339);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Maps 0..100 to a coefficient that grows with 101 - value in segments with rising step sizes
	/// of 256, 1024, 4096, 32768, 65536 and 1048576. Value 100 gives 768, value 55 gives 12288,
	/// value 5 gives 1048576, and values 1 and 0 both give 8388607.
	/// </summary>
	internal unsafe static int awbk(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int inverted;
			int coefficient;
			inverted = 101 - *(int*)((byte*)pfp + 8);
			// Each segment starts above where the previous one ended, for example inverted 46
			// gives 12288 and 47 gives 13312, so the output keeps rising as inverted grows.
			if (inverted <= 46)
			{
				coefficient = (inverted + 2) * 256;
			}
			else
			{
				if (inverted <= 66)
				{
					coefficient = (inverted - 34) * 1024;
				}
				else
				{
					if (inverted <= 74)
					{
						coefficient = (inverted - 58) * 4096;
					}
					else
					{
						if (inverted <= 88)
						{
							coefficient = (inverted - 72) * 32768;
						}
						else
						{
							if (inverted <= 96)
							{
								coefficient = (inverted - 80) * 65536;
							}
							else
							{
								if (inverted <= 99)
								{
									coefficient = (inverted - 95) * 1048576;
								}
								else
								{
									coefficient = 8388607;
								}
							}
						}
					}
				}
			}
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 7, coefficient);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Same inverted scheme with smaller steps: up to 80 the inverted value itself, then steps of
	/// 16 and 256, then fixed tops, all multiplied by 256 for slot 8. Value 100 gives 256, and
	/// value 20 (inverted 81) gives 96 * 256 = 24576.
	/// </summary>
	internal unsafe static int awbl(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int inverted;
			int coefficient;
			inverted = 101 - *(int*)((byte*)pfp + 8);
			if (inverted <= 80)
			{
				coefficient = inverted;
			}
			else
			{
				if (inverted <= 91)
				{
					coefficient = (inverted - 75) * 16;
				}
				else
				{
					if (inverted <= 98)
					{
						coefficient = (inverted - 90) * 256;
					}
					else
					{
						int top;
						// Inverted 99 (value 2) gives 3072; 100 and above (values 1 and below)
						// give 4096.
						if (inverted != 99)
						{
							top = 4096;
						}
						else
						{
							top = 3072;
						}
						coefficient = top;
					}
				}
			}
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 8, coefficient * 256);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int awbn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 17);
	}

	internal unsafe static int awbo(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 19);
	}

	internal unsafe static int awbp(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 15);
	}

	internal unsafe static int awbq(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 21);
	}

	internal unsafe static int awbr(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_lowdamp_24(msg, pfp, 22);
	}

	internal unsafe static int awbs(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_sprd100pf(msg, pfp, 25);
	}

	internal unsafe static int awbt(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 23, 24);
	}

	internal unsafe static int awbu(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 26);
	}

	/// <summary>
	/// Setup: slots 16 and 18 get the block base and the base plus 131072, while slots 1 and 2 get
	/// values 97 below the end of each half, base + 130975 and base + 262047; for block 0 that is
	/// 130975 and 262047.
	/// </summary>
	internal unsafe static void awbv(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 110, 111);
		xutl_masterfx_drymix2(fxmem, block, 112, 113);
		int baseAddress;
		baseAddress = block * 262144;
		aumd(fxmem, block, 1, baseAddress + 130975);
		aumd(fxmem, block, 2, baseAddress + 262047);
		aumd(fxmem, block, 16, baseAddress);
		aumd(fxmem, block, 18, baseAddress + 131072);
	}

	/// <summary>
	/// Passes the same 7 and 23/24 values as the on/off handler awbx.
	/// </summary>
	internal unsafe static void awbw(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		if (on != 0)
		{
			xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8, 9, 23, 24, 0);
		}
	}

	internal unsafe static void awbx(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 7, 23, 24, on);
	}

	internal unsafe static int awby(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 0);
	}

	internal unsafe static int awbz(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_dlylnpf(msg, pfp, 1);
	}

	internal unsafe static int awca(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 4);
	}

	internal unsafe static int awcb(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 5);
	}

	internal unsafe static int awcc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store2(msg, pfp, 2);
	}

	internal unsafe static int awcd(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_lowdamp_24(msg, pfp, 3);
	}

	internal unsafe static int awce(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 10, 11);
	}

	internal unsafe static int awcf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 12);
	}

	internal unsafe static int awch(EParamFuncMessage msg, UPFParam* pfp)
	{
		return AutoPanningDelay_Phase(msg, pfp);
	}

	internal unsafe static int awci(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_frqpf(msg, pfp, 14);
	}

	internal unsafe static int awcj(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 15);
	}

	internal unsafe static int awck(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry(msg, pfp, 6, 7);
	}

	/// <summary>
	/// Tempo group like avxz to avyc, here with base index 14, indices 9 and 18 to 22, and table
	/// osy.
	/// </summary>
	internal unsafe static int awcl(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmmidipf(msg, pfp, 14, 9, 19, 20, 21, 22, osy);
	}

	internal unsafe static int awcm(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_bpmpf(msg, pfp, 14, 18, 20, 21, 22, osy);
	}

	internal unsafe static int awcn(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_basepf(msg, pfp, 14, 18, 19, 21, osy);
	}

	internal unsafe static int awco(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_timespf(msg, pfp, 14, 18, 19, 20, osy);
	}

	/// <summary>
	/// Uses 13 and the 6/7 pair that awck hands to xutl_wetdry.
	/// </summary>
	internal unsafe static void awcq(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff(fxmem, block, pid, 13, 6, 7, on);
	}

	/// <summary>
	/// Writes value * 48 to slot 15 as avzv does, but forwards every message, the data write
	/// included, to auiy.
	/// </summary>
	internal unsafe static int awcr(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 15, *(int*)((byte*)pfp + 8) * 48);
		}
		return auiy(msg, pfp);
	}
}
