using System;

// The EQ calculators that XGParams.Useful constructs: the fixed trig value, the coefficient store
// of a two-pole EQ calculation, and the first-order high and low shelf calculators (gain in 0.5 dB
// steps, 48 kHz, taps on the Q23 scale as the shelf writers use).
internal partial class Module1
{
	/// <summary>Makes a fixed value +0: sign word 1 (positive), integer and fraction 0.</summary>
	internal unsafe static void new_CFixTrig(CFixed* a)
	{
		a->S = 1;
		a->I = 0;
		a->F = 0;
	}

	/// <summary>Clears the fixed value, sign word included.</summary>
	internal unsafe static void delete_CFixTrig(CFixed* a)
	{
		a->S = 0;
		a->I = 0;
		a->F = 0;
	}

	/// <summary>
	/// Makes the coefficient store of an EQ calculation: five doubles (b0, b1, b2, a1, a2), all 0,
	/// whose address goes to the slot. A failed allocation leaves 0 there.
	/// </summary>
	internal unsafe static void New_CDRCoefD(int* slot)
	{
		double* coef = (double*)@new(40u);
		if (coef != null)
		{
			for (int i = 0; i < 5; i++)
			{
				coef[i] = 0.0;
			}
		}
		*slot = (int)coef;
	}

	/// <summary>Frees the coefficient store of an EQ calculation and leaves none.</summary>
	internal unsafe static void delete_TEQCalc(CTEQCalc* a)
	{
		if (a->aiwk != 0)
		{
			delete((void*)a->aiwk);
		}
		a->aiwk = 0;
	}

	/// <summary>
	/// The first-order high shelf at the corner Fc picks (0: 4 kHz, any other: 8 kHz): b1, b0p1
	/// (b0 + p1) and the pole p1 (-a1), on the Q23 scale divided by 2^shft. At 0 dB b1 + b0p1 is
	/// unity, so the shelf is flat.
	/// </summary>
	internal unsafe static void calculate_T1HEQCalc(CT1HEQCalc* a)
	{
		ShelfCoefs(a->gain, (int)a->Fc == 0 ? HeqFcLowHz : HeqFcHighHz, 0, out double b0, out double b1, out double a1);
		double scale = 8388607.0 / (1 << a->shft);
		a->b1 = TapWord(b1 * scale);
		a->p1 = TapWord(-a1 * scale);
		a->b0p1 = TapWord((b0 - a1) * scale);
	}

	/// <summary>
	/// The first-order low shelf at the corner Fc picks (0: 100 Hz, any other: 250 Hz): the
	/// direct tap z1 (b0), b1 and the feedback tap a1 (as written, -a1), on the Q23 scale.
	/// </summary>
	internal unsafe static void calculate_T1LEQCalc(CT1LEQCalc* a)
	{
		ShelfCoefs(a->gain, (int)a->Fc == 0 ? LeqFcLowHz : LeqFcHighHz, 1, out double b0, out double b1, out double a1);
		a->z1 = TapWord(b0 * 8388607.0);
		a->b1 = TapWord(b1 * 8388607.0);
		a->a1 = TapWord(-a1 * 8388607.0);
	}
}
