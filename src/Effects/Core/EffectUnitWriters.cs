using System;

// Writers of single effects that their handlers share: the LFO filter bands (auzt), the vibrato
// depth (avyn), the rotary speaker's speed (avzg and the mode/speed modulation it follows), the
// delay of a time value (avxt), the note-tuned comb taps, the pitch shifter's pitch and pan words,
// the amp type switch and the decimator's hold length.
internal partial class Module1
{
	/// <summary>
	/// One filter band of the LFO filter (LPF at 0, BPF at 8, HPF at 16): the band's frequency
	/// coefficient at add, the LFO depth around it (amount 0..100 of the frequency) at add+1 and
	/// the resonance (0..100 of full scale) at add+2.
	/// </summary>
	internal unsafe static void auzt(int fxmem, short block, short add, short freq, int amount, int resonance)
	{
		int coef = xutl_frq2coe(xutl_val2frq(freq));
		aumd(fxmem, block, add, coef);
		aumd(fxmem, block, add + 1, (int)((long)coef * amount / 100L));
		aumd(fxmem, block, add + 2, (int)(resonance * 2147483647L / 100L));
	}

	/// <summary>The vibrato/chorus depth 0..100 at address 5 (beside the mix at 2 and 3 and the rate at 4).</summary>
	internal unsafe static void avyn(CEffectMemory* fxmem, short block, int depth)
	{
		aumd(fxmem, block, 5, xutl_val2dpth2(depth));
	}

	/// <summary>The delay in samples of a delay value (see xutl_val2dly).</summary>
	internal static int avxt(int value)
	{
		return xutl_val2dly(value);
	}

	/// <summary>Per DSP block: whether the rotary speaker runs at its fast speed (set by modulation).</summary>
	private static readonly bool[] lRotFast = new bool[64];

	/// <summary>Per DSP block: whether the last mode controller value was held (at or above 64).</summary>
	private static readonly bool[] lRotHeld = new bool[64];

	/// <summary>
	/// A controller value for the rotary speaker's speed. For the Mode source the stored mode
	/// decides: 0 is momentary (fast while held at 64 or more), any other mode toggles on each
	/// press. For the Speed source the controller picks fast at 64 or more, and a non-zero stored
	/// speed setting turns that the other way round.
	/// </summary>
	internal static void xgp_rot_dmod_modespeeddrive(short block, int val, int param, EModeOrSpeed which, EDynaModSrc modsrc)
	{
		if (block < 0 || block >= lRotFast.Length)
		{
			return;
		}
		bool held = val >= 64;
		if (which == EModeOrSpeed.Mode)
		{
			if (param == 0)
			{
				lRotFast[block] = held;
			}
			else if (held && !lRotHeld[block])
			{
				lRotFast[block] = !lRotFast[block];
			}
			lRotHeld[block] = held;
		}
		else
		{
			lRotFast[block] = held != (param != 0);
		}
	}

	/// <summary>
	/// Writes the rotary speaker's speed: the fast speed (0..127) while the block runs fast, else
	/// the slow one, as the horn and rotor speed words at 26 and 24 (see xgp_rot_dmod_manualspeed).
	/// </summary>
	internal unsafe static void avzg(CEffectMemory* fxmem, short block, int slow, int fast)
	{
		bool isFast = block >= 0 && block < lRotFast.Length && lRotFast[block];
		xgp_rot_dmod_manualspeed(fxmem, block, isFast ? fast : slow, 26, 24);
	}

	/// <summary>
	/// Tunes a comb to a note: the period in samples (48 kHz) of MIDI note (note 69 is 440 Hz) at
	/// addTap, and the tone/formant 0..100 as a level at addTone.
	/// </summary>
	internal unsafe static void xutl_note2tap(CEffectMemory* fxmem, short block, int tone, int note, short addTap, short addTone)
	{
		double hz = 440.0 * Math.Pow(2.0, (note - 69) / 12.0);
		aumd(fxmem, block, addTap, (int)Math.Round(48000.0 / hz));
		aumd(fxmem, block, addTone, (int)(ClampCoef(tone, 0, 100) * 2147483647.0 / 100.0));
	}

	/// <summary>
	/// The pitch shifter's words: the two voices are shifted by semitones and cents, spread apart
	/// by pitch3d cents each way; each voice's read speed (2^(cents/1200) - 1, Q23) goes to 14 and
	/// 15. The pan (-64..63) gives the left and right levels at 16 and 17.
	/// </summary>
	internal unsafe static void WritePitchCoef(CEffectMemory* fxmem, short block, short pan, short pitch3d, int semitones, int cents)
	{
		int total = semitones * 100 + cents;
		aumd(fxmem, block, 14, PitchStep(total + pitch3d));
		aumd(fxmem, block, 15, PitchStep(total - pitch3d));
		long right = (long)ClampCoef(pan + 64, 0, 127);
		aumd(fxmem, block, 16, (int)((127L - right) * 2147483647L / 127L));
		aumd(fxmem, block, 17, (int)(right * 2147483647L / 127L));
	}

	internal unsafe static void WritePitchCoef(int fxmem, short block, short pan, short pitch3d, int semitones, int cents)
	{
		WritePitchCoef((CEffectMemory*)fxmem, block, pan, pitch3d, semitones, cents);
	}

	private static int PitchStep(int cents)
	{
		return TapWord((Math.Pow(2.0, cents / 1200.0) - 1.0) * 8388608.0);
	}

	/// <summary>
	/// The amp type: type 0 switches the clean path on (sw1 full scale, sw2 0), any other type
	/// the drive path (sw1 0, sw2 full scale).
	/// </summary>
	internal unsafe static int xgp_amp_type(EParamFuncMessage msg, UPFParam* pfp, short sw1, short sw2)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int type = *(int*)((byte*)pfp + 8);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), sw1, type == 0 ? int.MaxValue : 0);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), sw2, type == 0 ? 0 : int.MaxValue);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The decimator's hold length: a length of n holds each sample n+1 samples, so the hold
	/// clock's step at add is full scale / (n + 1).
	/// </summary>
	internal unsafe static int xgp_deci_length(EParamFuncMessage msg, UPFParam* pfp, short add)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int length = *(int*)((byte*)pfp + 8);
			aumd(*(CEffectMemory**)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), add, length >= 0 ? int.MaxValue / (length + 1) : int.MaxValue);
		}
		return auiy(msg, pfp);
	}
}
