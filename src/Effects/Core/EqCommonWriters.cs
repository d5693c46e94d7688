// The EQ writers that the shared EQ handlers call: the frequency handler of the four-band PEQ,
// the shelving pre-EQs (a first-order shelf of gain*0.5 dB, as WriteShelfTaps), the reverb pre-EQ
// shelves, the overdrive mid bands, the guitar-amp bass and cut filters, and the 32-bit word
// writer of the XG handlers.
internal partial class Module1
{
	/// <summary>The word writer of the XG handlers (a plain effect-memory write).</summary>
	internal unsafe static void xgp_add32(int fxmem, short block, int add, int value)
	{
		aumd(fxmem, block, add, value);
	}

	internal unsafe static void xgp_add32(CEffectMemory* fxmem, short block, int add, int value)
	{
		aumd(fxmem, block, add, value);
	}

	/// <summary>
	/// The band class that a PEQ band step uses as the tap shift: bands 1 and 2 are fixed (1 and
	/// 3); bands 3 and 4 go by the step moved by 300 or 500 (see P4EQCommon_Q).
	/// </summary>
	private static int P4EQBandShift(int fc, short band)
	{
		if (band == 1)
		{
			return 1;
		}
		if (band == 2)
		{
			return 3;
		}
		int hz = fc * 100 + (band == 3 ? 300 : 500);
		return hz < 1200 ? 1 : (hz >= 4900 ? 3 : 2);
	}

	/// <summary>
	/// The frequency of a PEQ band: on the write message (and only while +28 is 0) the whole band
	/// is written with this step and the stored Q (+5) and gain (doubled), as P4EQCommon_Q and
	/// P4EQCommon_Gain do for theirs.
	/// </summary>
	internal unsafe static int P4EQCommon_Fc(EParamFuncMessage msg, UPFParam* pfp, EFcType type, short sidQ, short sidGain, short baseAddr, short band)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (pfp->runMode == 0)
			{
				int fc = pfp->Value;
				xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, baseAddr, fc, type, gp_getparamvalue(pfp->fxNo, sidQ, 0, 0) + 5, gp_getparamvalue(pfp->fxNo, sidGain, 0, 0) << 1, P4EQBandShift(fc, band), 0);
			}
			return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
		}
		return auiy(msg, pfp);
	}

	/// <summary>The corner of each kind of shelving pre-EQ, in Hz.</summary>
	private static double ShelvingLeqHz(eShelvingLEQType type)
	{
		return type == eShelvingLEQType.eShelvingLEQType_TwoBand ? 100.0 : 250.0;
	}

	private static double ShelvingHeqHz(eShelvingHEQType type)
	{
		return type == eShelvingHEQType.eShelvingHEQType_TwoBand ? 8000.0 : 4000.0;
	}

	/// <summary>A low shelf of gain*0.5 dB at the corner of its kind, taps b0 b1 -a1 from baseAddr.</summary>
	internal unsafe static void ShelvingEQCommon_writeLEQCoef(UPFParam* pfp, eShelvingLEQType type, int gain, short baseAddr)
	{
		WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), baseAddr, gain, ShelvingLeqHz(type), 1, 0, 2147483647.0);
	}

	internal unsafe static void ShelvingEQCommon_writeHEQCoef(UPFParam* pfp, eShelvingHEQType type, int gain, short baseAddr)
	{
		WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), baseAddr, gain, ShelvingHeqHz(type), 0, 0, 2147483647.0);
	}

	/// <summary>The reverb's pre low shelf: the PEQ step fc, gain*0.5 dB, taps from addr.</summary>
	internal unsafe static void ReverbCommon_writePreLEQCoef(UPFParam* pfp, int fc, int gain, short addr)
	{
		WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), addr, gain, PeqStepToHz(fc), 1, 0, 2147483647.0);
	}

	internal unsafe static void ReverbCommon_writePreHEQCoef(UPFParam* pfp, int fc, int gain, short addr)
	{
		WriteShelfTaps(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), addr, gain, PeqStepToHz(fc), 0, 0, 2147483647.0);
	}

	/// <summary>
	/// One mid band of the overdrive: a peaking band at the step fc, Q+5 and gain doubled, written
	/// from baseAddr with the low band's shift 1 or the mid band's 2; only while +28 is 0.
	/// </summary>
	private static unsafe void OverdriveMidWrite(UPFParam* pfp, ODBandType band, int fc, int q, int gain, short baseAddr)
	{
		if (*(int*)((byte*)pfp + 28) == 0)
		{
			xutl_tpeqwrite_24_shift(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), baseAddr, fc, EFcType.EFC_PEAKING, q + 5, gain << 1, band == ODBandType.eOverdriveBandType_Low ? 1 : 2, 0);
		}
	}

	internal unsafe static int OverdriveCommon_MidFc(EParamFuncMessage msg, UPFParam* pfp, ODBandType band, short sidQ, short sidGain, short baseAddr)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			OverdriveMidWrite(pfp, band, *(int*)((byte*)pfp + 8), gp_getparamvalue(pid, sidQ, 0, 0), gp_getparamvalue(pid, sidGain, 0, 0), baseAddr);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int OverdriveCommon_MidQ(EParamFuncMessage msg, UPFParam* pfp, ODBandType band, short sidFc, short sidGain, short baseAddr)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			OverdriveMidWrite(pfp, band, gp_getparamvalue(pid, sidFc, 0, 0), *(int*)((byte*)pfp + 8), gp_getparamvalue(pid, sidGain, 0, 0), baseAddr);
		}
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			// The Q text: 1.0 (1000 thousandths) is step 5, as the Q handlers read it.
			return (zu_fsto1000i(*(int*)((byte*)pfp + 12)) - 500) / 100;
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int OverdriveCommon_MidGain(EParamFuncMessage msg, UPFParam* pfp, ODBandType band, short sidFc, short sidQ, short baseAddr)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			OverdriveMidWrite(pfp, band, gp_getparamvalue(pid, sidFc, 0, 0), gp_getparamvalue(pid, sidQ, 0, 0), *(int*)((byte*)pfp + 8), baseAddr);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The guitar amp's bass (BASSEQ): a first-order high-pass whose corner falls from 400 Hz at
	/// bass 0 to 20 Hz at bass 100; the pole a goes to add_a and the gain (1 + a) / 2 to add_b, on
	/// the Q23 scale. The amp type does not move the corner.
	/// </summary>
	internal unsafe static void xgp_ga_eq_writecoef(CEffectMemory* fxmem, short block, eGuitarAmpType type, int bass, short add_a, short add_b)
	{
		double fc = 400.0 - 380.0 * ClampCoef(bass, 0, 100) / 100.0;
		double a = System.Math.Exp(-2.0 * System.Math.PI * fc / 48000.0);
		aumd(fxmem, block, add_a, TapWord(a * 8388607.0));
		aumd(fxmem, block, add_b, TapWord((1.0 + a) * 0.5 * 8388607.0));
	}

	internal unsafe static void xgp_ga_eq_writecoef(int fxmem, short block, eGuitarAmpType type, int bass, short add_a, short add_b)
	{
		xgp_ga_eq_writecoef((CEffectMemory*)fxmem, block, type, bass, add_a, add_b);
	}

	/// <summary>
	/// The guitar amp's high cut (CUT): a one-pole low-pass whose corner falls from 12 kHz at cut 0
	/// to 2 kHz at cut 100; its pole goes to add_cut on the Q23 scale.
	/// </summary>
	internal unsafe static void xgp_ga_eq_cutpf(CEffectMemory* fxmem, short block, int cut, eGuitarAmpType type, short add_cut)
	{
		xgp_ga_eq_cutpf((int)fxmem, block, cut, type, add_cut);
	}

	internal unsafe static void xgp_ga_eq_cutpf(int fxmem, short block, int cut, eGuitarAmpType type, short add_cut)
	{
		double fc = 12000.0 - 10000.0 * ClampCoef(cut, 0, 100) / 100.0;
		double pole = System.Math.Exp(-2.0 * System.Math.PI * fc / 48000.0);
		aumd(fxmem, block, add_cut, TapWord(pole * 8388607.0));
	}
}
