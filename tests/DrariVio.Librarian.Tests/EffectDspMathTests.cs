using System;
using System.Runtime.InteropServices;
using Xunit;

// Set-up routing and coefficient maths of the effect units.
public unsafe class EffectDspMathTests
{
	private const double Q30 = 1073741824.0;

	// A set-up writes its address bases and nothing past the 1640-byte effect memory.
	[Fact]
	public void BlockSetup_WritesBasesAndStaysInsideEffectMemory()
	{
		byte* mem = (byte*)Marshal.AllocHGlobal(1640 + 256);
		try
		{
			for (int i = 1640; i < 1640 + 256; i++) mem[i] = 0x5a;
			Module1.aumb((CEffectMemory*)mem);
			Module1.aupw((CEffectMemory*)mem, 3);
			Module1.Amp1_Change((CEffectMemory*)mem, 3);
			Assert.Equal(3 * 4 * 65536 + 1052, Module1.CoefGetValue(Module1.EffectMemoryGetCoef((CEffectMemory*)mem, 23)));
			for (int i = 1640; i < 1640 + 256; i++) Assert.Equal(0x5a, mem[i]);
		}
		finally
		{
			Marshal.FreeHGlobal((IntPtr)mem);
		}
	}

	// Gain of one six-int section (b0 b1 b2 a1 a2 shift) at z = 1 (sign 1) or z = -1 (sign -1).
	private static double SectionGain(int* t, int sign)
	{
		double scale = Q30 * Math.Pow(2.0, t[5]);
		double num = (t[0] + sign * t[1] + t[2]) / scale;
		double den = 1.0 + (sign * t[3] + t[4]) / Q30;
		return num / den;
	}

	// The Butterworth builders return the section count and write fixed-point sections that
	// pass their band at unity and block the other end.
	[Fact]
	public void Butterworth_ReturnsSectionsAndUnityPassband()
	{
		int* taps = stackalloc int[18];
		Assert.Equal(2, DrariVio.Librarian.Module1.LP_Butt(1000f, 48000f, 3, taps));
		for (int s = 0; s < 2; s++)
		{
			Assert.InRange(SectionGain(taps + 6 * s, 1), 0.999, 1.001);
			Assert.InRange(Math.Abs(SectionGain(taps + 6 * s, -1)), 0.0, 1e-4);
		}
		// A small first-order gain is kept in range by the shift (0.0615 doubled three times).
		Assert.Equal(3, taps[5]);

		Assert.Equal(3, Module1.HP_Butt(200f, 48000f, 5, taps));
		for (int s = 0; s < 3; s++)
		{
			Assert.InRange(SectionGain(taps + 6 * s, -1), 0.999, 1.001);
			Assert.InRange(Math.Abs(SectionGain(taps + 6 * s, 1)), 0.0, 1e-4);
		}

		// No sample rate: nothing is built.
		taps[0] = 12345;
		Assert.Equal(0, Module1.HP_Butt(200f, 0f, 4, taps));
		Assert.Equal(12345, taps[0]);
	}

	// DC gain of the bass shelf y = (c0*x + c1*x1 + c2*y1) / 2^23.
	private static double BassDc(int reverb, int gain, int fc)
	{
		int* c = stackalloc int[3];
		Module1.CalcBassEqCoef(c, reverb, gain, fc);
		return (c[0] + (double)c[1]) / (8388607.0 - c[2]);
	}

	// The bass shelf lifts or cuts DC by the gain (0.5 dB steps) times the damping factor,
	// and a boost is held so the product stays at 0.99.
	[Fact]
	public void BassEq_ShelfGainTimesDampingAndCappedBoost()
	{
		// Reverb 0 damps by 0.01; +6 dB at 200 Hz.
		Assert.InRange(BassDc(0, 12, 10), 0.01995 * 0.999, 0.01995 * 1.001);
		// -6 dB.
		Assert.InRange(BassDc(0, -12, 10), 0.005012 * 0.999, 0.005012 * 1.001);
		// Reverb 100 damps by 0.99, so any boost is held at 0 dB.
		Assert.InRange(BassDc(100, 12, 10), 0.99 * 0.999, 0.99 * 1.001);
		// Reverb 50 (0.5): +12 dB would give 1.99, held at 0.99.
		Assert.InRange(BassDc(50, 24, 10), 0.99 * 0.999, 0.99 * 1.001);
	}

	// A tempo-locked rate gives the rate word of the same frequency as xutl_frq2coe
	// (120 bpm, one cycle per quarter note is 2.00 Hz), without its offset of one step.
	[Fact]
	public void TempoToCoef_MatchesFrequencyCoefOfTheNoteRate()
	{
		Assert.Equal(Module1.xutl_frq2coe(200) - 65536, Module1.xutl_tempo2coef(12000, 1, 4));
		// Two quarter notes per cycle halve the rate.
		Assert.Equal(Module1.xutl_frq2coe(100) - 65536, Module1.xutl_tempo2coef(12000, 2, 4));
	}
}
