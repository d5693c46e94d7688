using System;

internal partial class Module1 {

	//-- Perform LFO parameter function
	internal static unsafe int auwu(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = 0; // default result value
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			eFxLFOType eLfoType = (eFxLFOType)(*(int*)((byte*)pfp + 8)); // LFO type
			xutl_cmnlfopatch_SHIFT2(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 13);
			xutl_cmnlfopatch_SPEEDPHASE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 9, 16, 27);
			xutl_cmnlfopatch_SOURCE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 12);
		}
		else iResult = xutl_cmnlfo_typepf(msg, pfp);
		return iResult;
	}

	//-- Perform LFO offset parameter function
	internal static unsafe int auwv(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_cmnlfo_ofspf(msg, pfp, 27);
	}

	//-- Perform LFO frequency parameter function
	internal static unsafe int auww(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqpf_tempo_24(msg, pfp, 16, 17);
	}

	//-- Perform LFO frequency amount parameter function
	internal static unsafe int auwx(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqamtpf(msg, pfp);
	}

	//-- Perform MIDI LFO BPM parameter function
	internal static unsafe int auwy(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = xutl_bpmmidipf_24(msg, pfp, 16, 14, 18, 19, 20, 27, lsl);
		// When parameter 7 is not 2, parameter 27 is overwritten with 0 after the BPM read.
		if ((msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) && (gp_getparamvalue(*(short*)pfp, 7, 0, 0) != 2))
			gp_directstorevalue(*(short*)pfp, 27, 0); // force to 0
		return iResult;
	}

	//-- Perform LFO BPM parameter function
	internal static unsafe int auwz(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = xutl_bpmpf_24(msg, pfp, 16, 17, 19, 20, 27, lsl);
		if ((msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) && (gp_getparamvalue(*(short*)pfp, 7, 0, 0) != 2))
			gp_directstorevalue(*(short*)pfp, 27, 0); // force to 0
		return iResult;
	}

	//-- Perform LFO BASE parameter function
	internal static unsafe int auxa(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_basepf_24(msg, pfp, 16, 17, 18, 20, lsl);
	}

	//-- Perform LFO TimeScale parameter function
	internal static unsafe int auxb(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_timespf_24(msg, pfp, 16, 17, 18, 19, lsl);
	}

	//-- Perform LFO Store parameter function
	internal static unsafe int auxc(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 3);
	}

	//-- Perform LFO Wet/Dry parameter function
	internal static unsafe int auxd(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_wetdry(msg, pfp, 1, 2);
	}

	//-- Initialize dry mix storage
	internal static unsafe void auxe(CEffectMemory* fxmem, short block) {
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 83, 84);
		xutl_masterfx_drymix2(fxmem, block, 85, 86);
	}

	//-- Switch effect on/off
	internal static unsafe void auxg(CEffectMemory* fxmem, short block, short pid, int on) {
		xutl_onoff(fxmem, block, pid, 24, 1, 2, on);
	}

	//-- Perform LFO wave parameter function
	internal static unsafe int auxi(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_wavepf(msg, pfp, 13, 14);
	}

	//-- Perform LFO phase parameter function
	internal static unsafe int auxk(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_phase(msg, pfp, 1, 10);
	}

	//-- Perform LFO frequency parameter function
	internal static unsafe int auxl(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqpf_tempo(msg, pfp, 15, 7);
	}

	//-- Perform LFO frequency amount parameter function
	internal static unsafe int auxm(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqamtpf(msg, pfp);
	}

	//-- Perform LFO STEP parameter function
	internal static unsafe int auxn(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_stppf_tempo(msg, pfp, 2, 7);
	}

	//-- Perform LFO STEP amount parameter function
	internal static unsafe int auxo(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_stpamtpf(msg, pfp);
	}

	//-- Perform LFO MIDI BPM parameter function
	internal static unsafe int auxp(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_bpmmidipf_s(msg, pfp, 15, 2, 2, 5, 8, 9, 10, 11, 12, 13, lur);
	}

	//-- Perform LFO BPM parameter function
	internal static unsafe int auxq(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_bpmpf_s(msg, pfp, 15, 2, 7, 9, 10, 11, 12, 13, lur);
	}

	//-- Perform LFO BASE parameter function
	internal static unsafe int auxr(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_basepf_s(msg, pfp, 15, 2, 7, 8, 10, 11, 12, lur);
	}

	//-- Perform LFO TimeScale parameter function
	internal static unsafe int auxs(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_timespf_s(msg, pfp, 15, 2, 7, 8, 9, 11, 12, lur);
	}

	//-- Perform LFO SBASE parameter function
	internal static unsafe int auxt(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_sbasepf(msg, pfp, 15, 2, 7, 8, 9, 10, 12, lur);
	}

	//-- Perform LFO STimeScale parameter function
	internal static unsafe int auxu(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_stimespf(msg, pfp, 15, 2, 7, 8, 9, 10, 11, lur);
	}

	//-- Perform LFO Store parameter function
	internal static unsafe int auxv(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 0);
	}

	//-- Perform LFO Depth parameter function
	internal static unsafe int auxw(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_dpt2pf(msg, pfp, 3);
	}

	//-- Perform LFO Store parameter function
	internal static unsafe int auxx(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store2_24(msg, pfp, 4);
	}

	//-- Perform LFO Wet/Dry parameter function
	internal static unsafe int auxy(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_wetdry(msg, pfp, 6, 7);
	}

	//-- Perform LFO parameter function
	internal static unsafe int auxz(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = 0; // default result value
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			eFxLFOType eLfoType = (eFxLFOType)(*(int*)((byte*)pfp + 8)); // LFO type
			xutl_cmnlfopatch_SHIFT2(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 27);
			xutl_cmnlfopatch_SPEEDPHASE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 24, 2, 24);
			xutl_cmnlfopatch_SOURCE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 26);
		}
		else iResult = xutl_cmnlfo_typepf(msg, pfp);
		return iResult;
	}

	//-- Perform LFO offset parameter function
	internal static unsafe int auya(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_cmnlfo_ofspf(msg, pfp, 24);
	}

	//-- Initialize dry mix storage
	internal static unsafe void auyb(CEffectMemory* fxmem, short block) {
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 84, 85);
		xutl_masterfx_drymix2(fxmem, block, 86, 87);
	}

	//-- Switch effect on/off
	internal static unsafe void auyd(CEffectMemory* fxmem, short block, short pid, int on) {
		xutl_onoff(fxmem, block, pid, 19, 6, 7, on);
	}

	//-- Perform LFO Store parameter function
	internal static unsafe int auye(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 0);
	}

	//-- Initialize Filter Type storage
	internal static unsafe void auyg(CEffectMemory* fxmem, short block, eFilterType type) {
		// Exactly one of the four slots gets 0x7fffffff and the rest stay 0; any type not listed
		// lands in slot 7.
		int v0 = 0, v1, v2, v3; // default values
		v1 = 0; v2 = 0; v3 = 0; // default values
		switch (type) {
			case eFilterType.FT_LIH: v0 = 0x7fffffff; break;
			case eFilterType.FT_BPF: v1 = 0x7fffffff; break;
			case eFilterType.FT_HPF: v2 = 0x7fffffff; break;
			default: v3 = 0x7fffffff; break;
		}
		aumd(fxmem, block, 4, v0);
		aumd(fxmem, block, 5, v1);
		aumd(fxmem, block, 6, v2);
		aumd(fxmem, block, 7, v3);
	}

	//-- Perform Filter Type parameter function
	internal static unsafe int auyh(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			auyg((CEffectMemory*)(*(int*)((byte*)pfp + 16)), *(short*)((byte*)pfp + 12), (eFilterType)(*(int*)((byte*)pfp + 8))); // filter type
		}
		return auiy(msg, pfp);
	}

	//-- Convert cutoff values
	internal static int auyi(int val) {
		// Maps 0..100 to 0..0x7fffffff; the long multiply avoids overflow, so 50 gives 1073741823.
		return (int)(val * 0x7fffffffL / 100);
	}

	//-- Perform Filter Cutoff parameter function
	internal static unsafe int auyj(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 2, (int)(*(int*)((byte*)pfp + 8) * 0x7fffffffL / 100)); // cutoff frequency
		}
		return auiy(msg, pfp);
	}

	//-- Convert Resonance values
	internal static int auyk(int val) {
		return (int)(val * 0x7fffffffL / 100);
	}

	//-- Perform Resonance parameter function
	internal static unsafe int auyl(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 3, (int)(*(int*)((byte*)pfp + 8) * 0x7fffffffL / 100)); // resonance
		}
		return auiy(msg, pfp);
	}

	//-- Perform LFO parameter function
	internal static unsafe int auym(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = 0; // default result value
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			eFxLFOType eLfoType = (eFxLFOType)(*(int*)((byte*)pfp + 8)); // LFO type
			xutl_cmnlfopatch_SHIFT2(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 4);
			xutl_cmnlfopatch_SPEEDPHASE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 0, 9, 31);
			xutl_cmnlfopatch_SOURCE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 1);
		}
		else iResult = xutl_cmnlfo_typepf(msg, pfp);
		return iResult;
	}

	//-- Perform LFO offset parameter function
	internal static unsafe int auyn(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_cmnlfo_ofspf(msg, pfp, 31);
	}

	//-- Initialize LFO Wave Form
	internal static unsafe void auyo(CEffectMemory* fxmem, short block, eLFOWaveform wave) {
		int v0, v1; // values
		// Waveform 0 selects slot 12; every other waveform selects slot 13.
		switch (wave) {
			case 0: v0 = 0x7fffffff; v1 = 0x00000000; break;
			default: v0 = 0x00000000; v1 = 0x7fffffff; break;
		}
		aumd(fxmem, block, 12, v0);
		aumd(fxmem, block, 13, v1);
	}

	//-- Perform LFO Wave Form parameter function
	internal static unsafe int auyp(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			auyo((CEffectMemory*)(*(int*)((byte*)pfp + 16)), *(short*)((byte*)pfp + 12), (eLFOWaveform)(*(int*)((byte*)pfp + 8))); // wave form
		}
		return auiy(msg, pfp);
	}

	//-- Perform LFO phase parameter function
	internal static unsafe int auyq(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_phase(msg, pfp, 10, 10);
	}

	//-- Perform LFO frequency parameter function
	internal static unsafe int auyr(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult; // return value
		switch (msg) {
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				// The sync rate coefficient is written only while parameter 18 is 0; otherwise the
				// coefficient at 9 is left as it was.
				if (gp_getparamvalue(*(short*)pfp, 18, 0, 0) == 0) {
					// Update sync rate coefficient
					int val = xutl_frq2coe_24(xutl_val2frq(*(int*)((byte*)pfp + 8)));
					aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 9, val);
				}
				iResult = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// Converts the display value back to the parameter value through the frequency
				// mapping.
				iResult = xutl_frq2val(zu_fsto1000i(* (int*)((byte*)pfp + 12)));
				break;
			default:
				iResult = auiy(msg, pfp);
				break;
		}
		return iResult;
	}

	//-- Perform LFO frequency amount parameter function
	internal static unsafe int auys(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqamtpf(msg, pfp);
	}

	//-- Perform LFO BPM parameter function
	internal static unsafe int auyt(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_bpmmidipf_24(msg, pfp, 9, 15, 19, 20, 21, 27, lwn);
	}

	//-- Perform LFO BPM parameter function
	internal static unsafe int auyu(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_bpmpf_24(msg, pfp, 9, 18, 20, 21, 27, lwn);
	}

	//-- Perform LFO BASE parameter function
	internal static unsafe int auyv(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_basepf_24(msg, pfp, 9, 18, 19, 21, lwn);
	}

	//-- Perform LFO TimeScale parameter function
	internal static unsafe int auyw(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_timespf_24(msg, pfp, 9, 18, 19, 20, lwn);
	}

	//-- Convert cutoff frequency value
	internal static unsafe int auyx(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			// The int multiply stays in range only for small values: 100 * 0x007fffff fits, but
			// values above 256 overflow.
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 8, *(int*)((byte*)pfp + 8) * 0x007fffff / 100); // cutoff frequency
		}
		return auiy(msg, pfp);
	}

	//-- Convert Resonance value
	internal static unsafe int auyy(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			int val = *(int*)((byte*)pfp + 8);
			// Compute resonance coefficient
			int coeff = val * 0x007fffff / 100;
			// Dry falls as resonance rises: val = 0 keeps 1288490188, and val = 60 or more
			// subtracts at least that much, so the clamp below floors dry at 0.
			long dry = 1288490188L - val * 0x7fffffffL / 100;
			if (dry < 0) dry = 0;
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 14, coeff); // wet ratio
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 15, (int)dry); // dry ratio
		}
		return auiy(msg, pfp);
	}

	//-- Perform EQ Gain parameter function
	internal static unsafe int auyz(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			// 100 gives 8304720; the int product overflows for values above about 258.
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 16, *(int*)((byte*)pfp + 8) * 8304720 / 100); // EQ gain
		}
		return auiy(msg, pfp);
	}

	//-- Perform AFADER parameter function
	internal static unsafe int auzb(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			// AFADER is full scale only when the value is 0; any nonzero value stores 0.
			int val = (*(int*)((byte*)pfp + 8) == 0) ? 0x7fffffff : 0; // AFADER on
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 17, val); // AFADER on
		}
		return auiy(msg, pfp);
	}

	//-- Perform Store parameter function
	internal static unsafe int auzc(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store_24(msg, pfp, 18);
	}

	//-- Perform Wet/Dry parameter function
	internal static unsafe int auzd(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_wetdry_ln1(msg, pfp, 1);
	}

	//-- Initialize dry mix storage
	internal static unsafe void auze(CEffectMemory* fxmem, short block) {
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 103);
		xutl_masterfx_drymix1(fxmem, block, 107);
	}

	//-- Switch effect on/off
	internal static unsafe void auzg(CEffectMemory* fxmem, short block, short pid, int on) {
		xutl_onoff_ln1(fxmem, block, pid, 0, 1, on);
	}

	//-- Convert cutoff frequency value
	internal static unsafe int auzi(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			if (*(int*)((byte*)pfp + 8) == 1) {
				int frq = xutl_frq2coe(gp_getparamvalue(*(short*)pfp, 4, 0, 0) * 50);
				// Runs only when this parameter is 1; the cutoff is then taken from parameter 4
				// times 50, not from this parameter's own value.
				aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 2, frq / 256); // cutoff frequency
			}
		}
		return auiy(msg, pfp);
	}

	//-- Perform LD parameter function
	internal static unsafe int auzj(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult; // return value
		switch (msg) {
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// Values are returned as non-positive: a positive quotient is negated, so 5000
				// gives -5.
				iResult = zu_fsto1000i(* (int*)((byte*)pfp + 12)) / 1000;
				if (iResult > 0) iResult = -iResult;
				break;
			default: iResult = auiy(msg, pfp); break;
		}
		return iResult;
	}

	//-- Perform LD parameter function
	internal static unsafe int auzl(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult; // return value
		switch (msg) {
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				// The stored value times 50 is turned into a coefficient and divided by 256 before
				// storing; auzi applies the same scale to parameter 4.
				int frq = xutl_frq2coe(*(int*)((byte*)pfp + 8) * 50);
				aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 2, frq / 256); // cutoff frequency
				iResult = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// Display value 1000 gives 2, matching the 50 multiplier applied on read.
				iResult = zu_fsto1000i(* (int*)((byte*)pfp + 12)) / 500;
				break;
			default:
				iResult = auiy(msg, pfp);
				break;
		}
		return iResult;
	}

	//-- Perform Tune parameter function
	internal static unsafe int auzm(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			uint data = (uint) * (int*)((byte*)pfp + 8);
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 1,
				(int)((long)((1000000 - data * data * data) * 0x7ff0UL) / 1000000)*65536); // phase
		}
		return auiy(msg, pfp);
	}

	//-- Perform Store parameter function
	internal static unsafe int auzn(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 3);
	}

	//-- Perform Store parameter function
	internal static unsafe int auzo(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 6);
	}

	//-- Perform Wet/Dry parameter function
	internal static unsafe int auzp(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_wetdry(msg, pfp, 8, 9);
	}

	//-- Initialize dry mix storage
	internal static unsafe void auzq(CEffectMemory* fxmem, short block) {
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 77);
		xutl_masterfx_drymix1(fxmem, block, 79);
	}

	//-- Switch effect on/off
	internal static unsafe void auzs(CEffectMemory* fxmem, short block, short pid, int on) {
		xutl_onoff(fxmem, block, pid, 10, 8, 9, on);
	}

	//-- Perform VPD ON/OFF
	internal static unsafe int auzw(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			int pr1, pr2; // parameters
			int vpd = *(int*)((byte*)pfp + 8);
			int val;
			// PHASE1
			if (vpd != 0)
				val = 0x40000000;
			else val = 0;
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 37, val);
			// PHASE2
			if (vpd != 0)
				val = 0;
			else val = 0x40000000;
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 38, val);
			// LINEARD ON/OFF
			pr1 = gp_getparamvalue(*(short*)pfp, 6, 0, 0);
			pr2 = gp_getparamvalue(*(short*)pfp, 7, 0, 0);
			// LINEARD is switched on only when VPD is exactly 1, parameter 6 is 1 and parameter 7
			// is below 4000; every other case stores 0.
			if ((vpd == 1) && (pr1 == 1) && (pr2 < 4000))
				gp_directstorevalue(*(short*)pfp, 10, 1);
			else gp_directstorevalue(*(short*)pfp, 10, 0);
		}
		return auiy(msg, pfp);
	}

	//-- Perform VPD Depth parameter function
	internal static unsafe int auzy(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			// Half scale: 100 gives 0x40000000.
			aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 28, (int)(*(int*)((byte*)pfp + 8) * 0x40000000L / 100)); // VPD depth
		}
		return auiy(msg, pfp);
	}

	//-- Perform LFO frequency parameter function
	internal static unsafe int auzz(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqpf_tempo(msg, pfp, 36, 6);
	}

	//-- Perform LFO frequency amount parameter function
	internal static unsafe int avaa(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqamtpf(msg, pfp);
	}

	//-- Perform LFO MIDI BPM parameter function
	internal static unsafe int avab(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = xutl_bpmmidipf(msg, pfp, 36, 3, 7, 8, 9, 10, may);
		// When parameter 0 is not 1, parameter 10 is overwritten with 0 after the BPM read.
		if ((msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) && (gp_getparamvalue(*(short*)pfp, 0, 0, 0) != 1))
			gp_directstorevalue(*(short*)pfp, 10, 0); // force to 0
		return iResult;
	}

	//-- Perform LFO BPM parameter function
	internal static unsafe int avac(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = xutl_bpmpf(msg, pfp, 36, 6, 8, 9, 10, may);
		if ((msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) && (gp_getparamvalue(*(short*)pfp, 0, 0, 0) != 1))
			gp_directstorevalue(*(short*)pfp, 10, 0); // force to 0
		return iResult;
	}

	//-- Perform LFO BASE parameter function
	internal static unsafe int avad(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_basepf(msg, pfp, 36, 6, 7, 9, may);
	}

	//-- Perform LFO TimeScale parameter function
	internal static unsafe int avae(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_timespf(msg, pfp, 36, 6, 7, 8, may);
	}

	//-- Convert LFO Ammount values
	internal static unsafe int avaf(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			int pr1, pr2; // parameters
			int val = *(int*)((byte*)pfp + 8);
			pr1 = gp_getparamvalue(*(short*)pfp, 14, 0, 0);
			pr2 = gp_getparamvalue(*(short*)pfp, 15, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 16, (short) val, pr1, pr2);
		}
		return auiy(msg, pfp);
	}

	//-- Convert LFO Ammount values
	internal static unsafe int avag(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			int pr1, pr2; // parameters
			int val = *(int*)((byte*)pfp + 8);
			pr1 = gp_getparamvalue(*(short*)pfp, 14, 0, 0);
			pr2 = gp_getparamvalue(*(short*)pfp, 15, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 8, (short) val, pr1, pr2);
		}
		return auiy(msg, pfp);
	}

	//-- Convert LFO Ammount values
	internal static unsafe int avah(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			int pr1, pr2; // parameters
			int val = *(int*)((byte*)pfp + 8);
			pr1 = gp_getparamvalue(*(short*)pfp, 14, 0, 0);
			pr2 = gp_getparamvalue(*(short*)pfp, 15, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 0, (short) val, pr1, pr2);
		}
		return auiy(msg, pfp);
	}

	//-- Convert LFO Ammount values
	internal static unsafe int avai(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			int pr1, pr2; // parameters
			int pr3, pr4;
			int val = *(int*)((byte*)pfp + 8);
			// Parameter 15 is read once and shared by all three filter bands below.
			pr2 = gp_getparamvalue(*(short*)pfp, 15, 0, 0);
			// HPF
			pr1 = gp_getparamvalue(*(short*)pfp, 11, 0, 0);
			// Here this parameter's value goes in the third argument; avaj passes it in the
			// fourth.
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 16, (short) pr1, val, pr2);
			// BPF
			pr3 = gp_getparamvalue(*(short*)pfp, 12, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 8, (short) pr3, val, pr2);
			// LPF
			pr4 = gp_getparamvalue(*(short*)pfp, 13, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 0, (short) pr4, val, pr2);
		}
		return auiy(msg, pfp);
	}

	//-- Convert LFO Ammount values
	internal static unsafe int avaj(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			int pr1, pr2; // parameters
			int pr3, pr4;
			int val = *(int*)((byte*)pfp + 8);
			// Parameter 14 is read once and shared by all three filter bands below.
			pr1 = gp_getparamvalue(*(short*)pfp, 14, 0, 0);
			// HPF
			pr2 = gp_getparamvalue(*(short*)pfp, 11, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 16, (short) pr2, pr1, val);
			// BPF
			pr3 = gp_getparamvalue(*(short*)pfp, 12, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 8, (short) pr3, pr1, val);
			// LPF
			pr4 = gp_getparamvalue(*(short*)pfp, 13, 0, 0);
			auzt(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 0, (short) pr4, pr1, val);
		}
		return auiy(msg, pfp);
	}

	//-- Perform Wet/Dry parameter function
	internal static unsafe int avak(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_wetdry(msg, pfp, 29, 30);
	}

	//-- Perform LFO parameter function
	internal static unsafe int aval(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = 0; // default result value
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			eFxLFOType eLfoType = (eFxLFOType)(*(int*)((byte*)pfp + 8)); // LFO type
			xutl_cmnlfopatch_SHIFT(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 0);
			xutl_cmnlfopatch_SPEEDPHASE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 1, 36, 49);
			xutl_cmnlfopatch_SOURCE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 2);
		}
		else iResult = xutl_cmnlfo_typepf(msg, pfp);
		return iResult;
	}

	//-- Perform LFO offset parameter function
	internal static unsafe int avam(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_cmnlfo_ofspf(msg, pfp, 49);
	}

	//-- Initialize dry mix storage
	internal static unsafe void avan(CEffectMemory* fxmem, short block) {
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix1(fxmem, block, 103);
		xutl_masterfx_drymix1(fxmem, block, 105);
	}

	//-- Switch effect on/off
	internal static unsafe void avap(CEffectMemory* fxmem, short block, short pid, int on) {
		xutl_onoff(fxmem, block, pid, 16, 29, 30, on);
	}

	//-- Perform High/Low Gain parameter function
	internal static unsafe int avaq(EParamFuncMessage msg, UPFParam* pfp) {
		return xgp_deci_pre(msg, pfp, 4, 1);
	}

	//-- Update High/Low cutoffs
	internal static unsafe void avar(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster) {
		xutl_fc_Hz(gs, val * 100);
	}

	//-- Perform Pan parameter function
	internal static unsafe int avas(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = 0; // return value
		uint val;
		switch (msg) {
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				// Calculate L,R level
				ulong temp = (ulong)(*(int*)((byte*)pfp + 8));
				// Right level is the value of parameter 0 times (480 - pan) scaled to 0x7fffffff
				// over 480; pan 480 gives 0, pan 0 gives the full product.
				ulong rl = (ulong)(gp_getparamvalue(*(short*)pfp, 0, 0, 0) * (long)(480 - temp) * 0x7fffffffL) / 480;
				// Set L,R level
				aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 0, (int)((temp * 0x40000000) / 480)); // pan(L)
				aumd(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 4, (int)(rl)); // pan(R)
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// Convert display value
				val = (uint) zu_fsto1000i(* (int*)((byte*)pfp + 12));
				// Display values up to 99000 are divided by 100 (99000 gives 990); larger values
				// are divided by 100000 instead.
				if (val <= 99000)
					iResult = (int)(val / 100);
				else iResult = (int)(val / 100000);
				break;
			default:
				iResult = auiy(msg, pfp);
				break;
		}
		return iResult;
	}

	//-- Perform High/Low Gain parameter function
	internal static unsafe int avau(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult; // return value
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
			int val = zu_fsto1000i(* (int*)((byte*)pfp + 12));
			// The unsigned cast folds the range check into one compare: it passes only for val
			// from -98999 to 98999, which is divided by 200; anything outside is divided by
			// 200000.
			if ((uint)((val + 98999)) <= 197998)
				iResult = val / 200;
			else iResult = val / 200000;
		}
		else iResult = auiy(msg, pfp);
		return iResult;
	}

	//-- Perform Store parameter function
	internal static unsafe int avav(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 5);
	}

	//-- Perform Delay-time parameter function
	internal static unsafe int avaw(EParamFuncMessage msg, UPFParam* pfp) {
		return xgp_deci_length(msg, pfp, 1);
	}

	//-- Perform Store parameter function
	internal static unsafe int avax(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 6);
	}

	//-- Perform Wet/Dry parameter function
	internal static unsafe int avay(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_wetdry(msg, pfp, 7, 8);
	}

	//-- Perform Frequency shift parameter function
	internal static unsafe int avaz(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqpf(msg, pfp, 14);
	}

	//-- Perform LFO frequency amount parameter function
	internal static unsafe int avba(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_frqamtpf(msg, pfp);
	}

	//-- Perform LFO Depth2 parameter function
	internal static unsafe int avbb(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_dpt2pf(msg, pfp, 15);
	}

	//-- Perform LFO parameter function
	internal static unsafe int avbc(EParamFuncMessage msg, UPFParam* pfp) {
		int iResult = 0; // default result value
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			eFxLFOType eLfoType = (eFxLFOType)(*(int*)((byte*)pfp + 8)); // LFO type
			xutl_cmnlfopatch_SHIFT(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 0);
			xutl_cmnlfopatch_SPEEDPHASE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 1, 14, 21);
			xutl_cmnlfopatch_SOURCE(* (int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), eLfoType, 3);
		}
		else iResult = xutl_cmnlfo_typepf(msg, pfp);
		return iResult;
	}

	//-- Perform LFO offset parameter function
	internal static unsafe int avbd(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_cmnlfo_ofspf(msg, pfp, 21);
	}

	//-- Perform LFO MIDI BPM parameter function
	internal static unsafe int avbe(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_bpmmidipf(msg, pfp, 14, 12, 21, 22, 23, 24, mdc);
	}

	//-- Perform LFO BPM parameter function
	internal static unsafe int avbf(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_bpmpf(msg, pfp, 14, 20, 22, 23, 24, mdc);
	}

	//-- Perform LFO BASE parameter function
	internal static unsafe int avbg(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_basepf(msg, pfp, 14, 20, 21, 23, mdc);
	}

	//-- Perform LFO TimeScale parameter function
	internal static unsafe int avbh(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_timespf(msg, pfp, 14, 20, 21, 22, mdc);
	}

	//-- Initialize dry mix storage
	internal static unsafe void avbi(CEffectMemory* fxmem, short block) {
		xutl_change_basic(fxmem, block, 1);
		xutl_masterfx_drymix2(fxmem, block, 79, 80);
		xutl_masterfx_drymix2(fxmem, block, 81, 82);
	}

	//-- Switch effect on/off
	internal static unsafe void avbk(CEffectMemory* fxmem, short block, short pid, int on) {
		xutl_onoff(fxmem, block, pid, 9, 7, 8, on);
	}

	//-- Convert vibrato depth values
	internal static unsafe int avbn(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			CEffectMemory* fxmem = (CEffectMemory*)(*(int*)((byte*)pfp + 16));
			short block = *(short*)((byte*)pfp + 12);
			double val = *(int*)((byte*)pfp + 8);
			// Depth 0 gives input 100 and depth 100 gives 65, so wet and dry only span that range.
			int inp = (int)(100 - val * 35 / 100); // wet ratio
			int wet = xutl_val2wet_24(inp);
			int dry = xutl_val2dry_24(inp);
			// 10737418.24 is 0x40000000 / 100, so depth 100 gives 0x40000000.
			aumd(fxmem, block, 6, (int)(val * 10737418.24)); // gate depth
			aumd(fxmem, block, 16, wet); // wet level
			aumd(fxmem, block, 17, dry); // dry level
		}
		return auiy(msg, pfp);
	}
}
