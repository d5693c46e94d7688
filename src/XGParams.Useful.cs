/*
 * Shared helpers for the effect-parameter code: in-place setup of fixed-point and EQ calculator
 * structs, parameter handlers that scale a value into a 32-bit word at a fixed address, integer
 * curves that map one range onto another, and a few double-precision one-pole filter formulas. The
 * handlers follow one pattern: on PARAMFUNC_DATAWRITE they compute and write through xgp_add32 or
 * a store helper, then every message, including that one, goes on to xgp_procsimple. The curve and
 * filter functions are pure and share no state.
 */
using System;

internal unsafe partial class Module1 {

	#region Basic Calculation
	internal static CFixed* NegFixed(CFixed* a) {
		a->S = (short)(-a->S);
		return a;
	}

	/// <summary>
	/// Returns the pointer unchanged and initializes nothing.
	/// </summary>
	internal static CPEQGainTab* NewPEQGainTab(CPEQGainTab* a) {
		return a;
	}

	internal static CCosTab* NewCosTab(CCosTab* a) {
		new_CFixTrig((CFixed*)a);
		return a;
	}

	/// <summary>
	/// Copies the six arguments into the struct and resets aiwk with New_CDRCoefD; no coefficients
	/// are computed here.
	/// </summary>
	internal static void init_TEQCalc(CTEQCalc* a, int arggain, int fcv, EFcType type, int argqx10, int shft, int adj) {
		a->gain = arggain;
		a->Fc = fcv;
		a->type = type;
		a->Qx10 = argqx10;
		a->shft = shft;
		a->adj = adj;
		New_CDRCoefD(&a->aiwk);
	}

	internal static void init_CFixTrig(CFixTrig* a) {
		delete_CFixTrig((CFixed*)a);
	}

	internal static void init_CCosTab(CCosTab* a) {
		delete_CFixTrig((CFixed*)a);
	}

	#region v2.0.7
	internal static void init_TPEQCalc(CTPEQCalc* a) {
		delete_TEQCalc((CTEQCalc*)a);
	}

	internal static void init_TGEQCalc(CTGEQCalc* a) {
		delete_TEQCalc((CTEQCalc*)a);
	}
	internal static void init_TDPEQCalc(CTDPEQCalc* a) {
		delete_TEQCalc((CTEQCalc*)a);
	}
	#endregion

	#region v2.0.8
	/// <summary>
	/// The fields must be set and the outputs zeroed before calculate_T1HEQCalc runs, because it
	/// computes b1, b0p1 and p1 from gain, shift and Fc.
	/// </summary>
	internal static CT1HEQCalc* New_CT1HEQCalc(CT1HEQCalc* a, int arggain, int shft, CT1HEQCalc.HighEQFc Fc) {
		a->gain = arggain;
		a->shft = shft;
		a->Fc = Fc;
		a->b1 = 0;
		a->b0p1 = 0;
		a->p1 = 0;
		calculate_T1HEQCalc(a);
		return a;
	}

	/// <summary>
	/// Same order as the high-shelf setup: inputs stored and z1, b1, a1 zeroed before
	/// calculate_T1LEQCalc fills the coefficients.
	/// </summary>
	internal static CT1LEQCalc* New_CT1LEQCalc(CT1LEQCalc* a, int arggain, CT1LEQCalc.LowEQFc Fc) {
		a->gain = arggain;
		a->Fc = Fc;
		a->z1 = 0;
		a->b1 = 0;
		a->a1 = 0;
		calculate_T1LEQCalc(a);
		return a;
	}
	#endregion

	#endregion

	#region XGP
	#region Level
	internal static int xgp_level2U(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			// Scales 0 to 50 onto 0 to int.MaxValue: 25 gives about half of int.MaxValue. The 3U
			// and 4U handlers use addresses 4 and 5.
			xgp_add32(pfp->vr, pfp->vc, 3, (int)(pfp->v * (double)int.MaxValue / 50.0));
		}
		return xgp_procsimple(msg, pfp);
	}
	internal static int xgp_level3U(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			xgp_add32(pfp->vr, pfp->vc, 4, (int)(pfp->v * (double)int.MaxValue / 50.0));
		}
		return xgp_procsimple(msg, pfp);
	}
	internal static int xgp_level4U(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			xgp_add32(pfp->vr, pfp->vc, 5, (int)(pfp->v * (double)int.MaxValue / 50.0));
		}
		return xgp_procsimple(msg, pfp);
	}
	#endregion

	#region EXPR
	internal static int xgp_eparam10(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store(msg, pfp, 10);
	}
	internal static int xgp_eparam11(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_store2(msg, pfp, 6);
	}
	internal static int xgp_lpwrlow(EParamFuncMessage msg, UPFParam* pfp) {
		return xutl_lowdamp_24(msg, pfp, 7);
	}
	#endregion

	#region Input Modulation
	internal static int xgp_inputmod1_source(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			var rawAmount = pfp->v;
			// Source and amount for modulator 1 live in slots 11 and 12, and for modulator 2 in
			// slots 17 and 18, as their dmod handlers read them. Both pairs write through base 9;
			// xutl_inputmod_store takes the source first.
			var rawSource = gp_getparamvalue(pfp->r, 12, 0, 0);
			xutl_inputmod_store(pfp, rawAmount, rawSource, 9, int.MaxValue);
		}
		return xgp_procsimple(msg, pfp);
	}
	internal static int xgp_inputmod1_amount(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			var rawAmount = gp_getparamvalue(pfp->r, 11, 0, 0);
			var rawSource = pfp->v;
			xutl_inputmod_store(pfp, rawAmount, rawSource, 9, int.MaxValue);
		}
		return xgp_procsimple(msg, pfp);
	}
	internal static int xgp_inputmod2_source(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			var rawAmount = pfp->v;
			var rawSource = gp_getparamvalue(pfp->r, 18, 0, 0);
			xutl_inputmod_store(pfp, rawAmount, rawSource, 9, int.MaxValue);
		}
		return xgp_procsimple(msg, pfp);
	}
	internal static int xgp_inputmod2_amount(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			var rawAmount = gp_getparamvalue(pfp->r, 17, 0, 0);
			var rawSource = pfp->v;
			xutl_inputmod_store(pfp, rawAmount, rawSource, 9, int.MaxValue);
		}
		return xgp_procsimple(msg, pfp);
	}
	internal static int xgp_pan8(EParamFuncMessage msg, UPFParam* pfp) {
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
			//-50~+50 mapped onto 0~max
			xgp_add32(pfp->vr, pfp->vc, 8, (int)((pfp->v + 50.0) * int.MaxValue / 100.0));
		}
		return xgp_procsimple(msg, pfp);
	}
	#endregion
	#endregion

	#region Curves
	/// <summary>
	/// offset^2 times the output span, divided by range^2, plus coefMin: value 5 in 0 to 10 with
	/// coef 0 to 100 gives 25.
	/// </summary>
	internal static int CurveSquare(int value, int minValue, int maxValue, int coefMin, int coefMax) {
		int range = maxValue - minValue;
		int offset = value - minValue;
		return (int)((long)(offset * offset) * (coefMax - coefMin) / (range * range)) + coefMin;
	}

	/// <summary>
	/// Mirrored square measured from maxValue: value 5 in 0 to 10 with coef 0 to 100 gives 100-25 =
	/// 75, rising fast at first.
	/// </summary>
	internal static int CurveSquareInverse(int value, int minValue, int maxValue, int coefMin, int coefMax) {
		int range = maxValue - minValue;
		int rest = range - value + minValue;
		return coefMax - (int)((long)(rest * rest) * (coefMax - coefMin) / (range * range));
	}

	/// <summary>
	/// Cubic version: value 5 in 0 to 10 with coef 0 to 100 gives 125*100/1000 = 12.
	/// </summary>
	internal static int CurveCube(int value, int minValue, int maxValue, int coefMin, int coefMax) {
		int range = maxValue - minValue;
		int offset = value - minValue;
		return (int)((long)(offset * offset * offset) * (coefMax - coefMin) / (range * range * range)) + coefMin;
	}

	internal static int CurveCubeInverse(int value, int minValue, int maxValue, int coefMin, int coefMax) {
		int range = maxValue - minValue;
		int rest = range - value + minValue;
		return coefMax - (int)((long)(rest * rest * rest) * (coefMax - coefMin) / (range * range * range));
	}

	/// <summary>
	/// Picks the form that keeps the curve below the straight line in both directions: rising 0 to
	/// 100 gives 25 at the midpoint via CurveSquare, and falling 100 to 0 also gives 25 via
	/// CurveSquareInverse.
	/// </summary>
	internal static int CurveSquareDirected(int inValue, int minValue, int maxValue, int coefMin, int coefMax) {
		if (coefMin < coefMax) {
			return CurveSquare(inValue, minValue, maxValue, coefMin, coefMax);
		}
		return CurveSquareInverse(inValue, minValue, maxValue, coefMin, coefMax);
	}

	/// <summary>
	/// Straight-line map with a 64-bit product: value 3 in 0 to 10 onto 0 to 1000 gives 300.
	/// CurveLinearDirected below uses the same formula.
	/// </summary>
	internal static int CurveLinear(int inValue, int minValue, int maxValue, int coefMin, int coefMax) {
		return (int)((long)(inValue - minValue) * (coefMax - coefMin) / (maxValue - minValue)) + coefMin;
	}

	internal static int CurveSquareInverseDirected(int inValue, int minValue, int maxValue, int coefMin, int coefMax) {
		if (coefMin < coefMax) {
			return CurveSquareInverse(inValue, minValue, maxValue, coefMin, coefMax);
		}
		return CurveSquare(inValue, minValue, maxValue, coefMin, coefMax);
	}

	internal static int CurveCubeDirected(int inValue, int minValue, int maxValue, int coefMin, int coefMax) {
		if (coefMin < coefMax) {
			return CurveCube(inValue, minValue, maxValue, coefMin, coefMax);
		}
		return CurveCubeInverse(inValue, minValue, maxValue, coefMin, coefMax);
	}

	internal static int CurveLinearDirected(int inValue, int minValue, int maxValue, int coefMin, int coefMax) {
		return (int)((long)(inValue - minValue) * (coefMax - coefMin) / (maxValue - minValue)) + coefMin;
	}

	/// <summary>
	/// Any type other than Square gives value/100; Square gives value^2/10000, so 50 gives 0.25.
	/// </summary>
	internal static double ValueCurveToRatio(EValueVurve type, int value) {
		if (type != EValueVurve.Square) {
			return value / 100.0;
		}
		double v = value;
		return v * v / 10000.0;
	}

	/// <summary>
	/// Maps 0 to 0.000248 and 1 to 1.0.
	/// </summary>
	internal static double TaperCurve(double value) {
		return value * 0.999752 * value + 0.000248;
	}

	/// <summary>
	/// Negative values scale by 8388608 and others by 8388607, so -1.0 gives -8388608 and 1.0 gives
	/// 8388607, the signed 24-bit limits; the cast truncates toward zero.
	/// </summary>
	internal static int CoefToFixed24(double coef) {
		if (coef < 0.0) {
			return (int)(coef * 8388608.0);
		}
		return (int)(coef * 8388607.0);
	}

	/// <summary>
	/// 1/(2*pi*R*C), the cutoff of an RC pair.
	/// </summary>
	internal static double CutoffFrequency(double c1, double r1) {
		return 1.0 / (c1 * 6.283185307179586 * r1);
	}

	/// <summary>
	/// exp(-2*pi*fc/48000), the pole for that cutoff at a fixed 48000 sample rate.
	/// </summary>
	internal static double OnePoleCoef(double c1, double r1) {
		return Math.Exp(CutoffFrequency(c1, r1) * -6.283185307179586 / 48000.0);
	}

	internal static double OnePoleGain(double b1) {
		return (b1 + 1.0) * 0.5;
	}
	#endregion

	#region CFixed
	internal static int CFixed_IsNotZero(CFixed* a) {
		return ((a->I != 0 || a->F != 0) ? 1 : 0);
	}

	internal static void CFixed_put_value(CFixed* a, EFixedSign s, ushort i, uint f) {
		a->S = (short)s;
		a->I = i;
		a->F = f;
	}
	#endregion
}
