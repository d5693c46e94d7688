using System;

// The parametric EQ band writers (a peaking biquad as five Q23 taps, b0 b1 b2 -a1 -a2, each
// divided by 2^sft) and shelf writers of the effect handlers, the master-effect routing writers,
// the dB-to-gain word, and the Hz text of a cutoff display.
internal partial class Module1
{
	/// <summary>
	/// One parametric band at the PEQ step fcval (PeqFcToHz's steps, moved by adj/10000 of
	/// itself) with Q qx10/10 and gain*0.5 dB, written from add on between aumf and aumg.
	/// </summary>
	internal unsafe static void xutl_tpeqwrite_24_shift(CEffectMemory* fxmem, short block, int add, int fcval, EFcType type, int qx10, int gain, int sft, int adj)
	{
		double fc = PeqStepToHz(fcval);
		fc += fc * adj / 10000.0;
		double q = (qx10 > 0 ? qx10 : 1) / 10.0;
		double v = Math.Pow(10.0, gain * 0.5 / 40.0);
		double w = 2.0 * Math.PI * ClampCoef(fc, 10.0, 23000.0) / 48000.0;
		double cs = Math.Cos(w);
		double al = Math.Sin(w) / (2.0 * q);
		double b0 = 1 + al * v, b1 = -2 * cs, b2 = 1 - al * v;
		double a0 = 1 + al / v, a1 = -2 * cs, a2 = 1 - al / v;
		double scale = 8388607.0 / (1 << sft) / a0;
		aumf(fxmem, 0);
		aumd(fxmem, block, add, TapWord(b0 * scale));
		aumd(fxmem, block, add + 1, TapWord(b1 * scale));
		aumd(fxmem, block, add + 2, TapWord(b2 * scale));
		aumd(fxmem, block, add + 3, TapWord(-a1 * scale));
		aumd(fxmem, block, add + 4, TapWord(-a2 * scale));
		aumg(fxmem, 0);
	}

	/// <summary>
	/// A dynamic band: the band with gain gain1 at add1, and the same band with the modulated
	/// gain gainDyn (the depth the modulation reaches) at add2.
	/// </summary>
	internal unsafe static void xutl_tdpeqwrite_24_shift(CEffectMemory* fxmem, short block, int add1, int add2, int fcval, EFcType type, int qx10, int gain1, int gainDyn, int sft, int adj)
	{
		Module1.xutl_tpeqwrite_24_shift(fxmem, block, add1, fcval, type, qx10, gain1, sft, adj);
		Module1.xutl_tpeqwrite_24_shift(fxmem, block, add2, fcval, type, qx10, gainDyn, sft, adj);
	}

	internal unsafe static void xutl_leqwrite_24_shift(CEffectMemory* fxmem, short block, int add, int fcval, int gain, int sft)
	{
		Module1.xutl_1leqwrite_shift(fxmem, block, (short)add, fcval, gain, sft);
	}

	/// <summary>
	/// A first-order high shelf at the PEQ step fcval, gain*0.5 dB, taps divided by 2^sft.
	/// </summary>
	internal unsafe static void xutl_heqwrite_24_shift(CEffectMemory* fxmem, short block, int add, int fcval, int gain, int sft)
	{
		Module1.WriteShelfTaps(fxmem, block, (short)add, gain, PeqStepToHz(fcval), 0, sft, 8388607.0);
	}

	internal unsafe static void xutl_masterfx_drymix1(CEffectMemory* fxmem, short block, int address)
	{
		Module1.xutl_masterfx_drymix_l(fxmem, block, (short)address);
	}

	internal unsafe static void xutl_masterfx_drymix1(int fxmem, short block, int address)
	{
		Module1.xutl_masterfx_drymix_l((CEffectMemory*)fxmem, block, (short)address);
	}

	internal unsafe static void xutl_masterfx_drymix2(CEffectMemory* fxmem, short block, int addressL, int addressR)
	{
		Module1.xutl_masterfx_drymix_l(fxmem, block, (short)addressL);
		Module1.xutl_masterfx_input_r(fxmem, block, (short)addressR);
	}

	internal unsafe static void xutl_masterfx_drymix2(int fxmem, short block, int addressL, int addressR)
	{
		Module1.xutl_masterfx_drymix2((CEffectMemory*)fxmem, block, addressL, addressR);
	}

	/// <summary>
	/// Mono-parallel routing: the dry mix at addressDry and the right input at addressIn.
	/// </summary>
	internal unsafe static void xutl_masterfx_monopara(CEffectMemory* fxmem, short block, int addressDry, int addressIn)
	{
		Module1.xutl_masterfx_drymix_l(fxmem, block, (short)addressDry);
		Module1.xutl_masterfx_input_r(fxmem, block, (short)addressIn);
	}

	internal unsafe static void xutl_masterfx_monopara(int fxmem, short block, int addressDry, int addressIn)
	{
		Module1.xutl_masterfx_monopara((CEffectMemory*)fxmem, block, addressDry, addressIn);
	}

	/// <summary>
	/// The gain word of an attenuation in dB (the handlers pass 24 - level, so a level of 24 is
	/// unity and the modulation clamps keep the argument at 0..63): unity is 2^19 on the 24-bit
	/// scale, so 24 dB of boost (a negative argument) still fits, and callers that write 32-bit
	/// words move it up 8 bits. 6 dB of attenuation gives about half of unity.
	/// </summary>
	internal static int xutl_val2gain(int dB)
	{
		return (int)Math.Min(8388607.0, Math.Round(524288.0 * Math.Pow(10.0, -dB / 20.0)));
	}

	/// <summary>
	/// Shows a frequency in Hz: "850Hz" below 1000, "1.2kHz" from there on (tenths cut off).
	/// </summary>
	internal unsafe static void xutl_fc_Hz(CGrafSpace* gs, int hz)
	{
		string text = hz < 1000 ? hz + "Hz" : (hz / 1000) + "." + (hz % 1000 / 100) + "kHz";
		sbyte* buffer = stackalloc sbyte[text.Length + 1];
		for (int i = 0; i < text.Length; i++)
		{
			buffer[i] = (sbyte)text[i];
		}
		buffer[text.Length] = 0;
		Module1.GrafSpaceSetString(gs, buffer);
	}
}
