// The tempo-synced delay handlers: the MIDI clock tempo, the delay of a note length at a tempo,
// and the bpm/base/times/adjust handlers of the two-tap (xutl_dly_*) and three-tap (xutl_lcdly_*)
// tempo delays. Tempos are in hundredths of a bpm; below the minimum (4000, i.e. 40.00 bpm) the
// MIDI clock tempo the effect last saw is used, and the parameter at sidTempo is set to 1 so the
// effect follows the clock. Delays are in samples at 48 kHz and capped at the buffer length.
internal partial class Module1
{
	/// <summary>The tempo of the MIDI clock, in hundredths of a bpm (120.00 until one is seen).</summary>
	internal static short lMidiClockTempo = 12000;

	/// <summary>The current MIDI clock tempo, which the clock modulation handlers save.</summary>
	internal static short aujc()
	{
		return lMidiClockTempo;
	}

	/// <summary>
	/// The delay of times notes of 1/base at bpm, moved by adjust/10000 of the note (see
	/// xutl_tempo2dly). At 120.00 bpm one 1/4 note is 24000 samples.
	/// </summary>
	internal static int xutl_bpm2dly(short bpm, short times, short @base, short adjust)
	{
		return xutl_tempo2dly(bpm, times, @base, adjust);
	}

	private static int TempoOrMidi(int bpm, int tempoMidi, int bpmMin)
	{
		return bpm >= bpmMin ? bpm : tempoMidi;
	}

	private static unsafe void WriteTempoDelay(UPFParam* pfp, int add, int bpm, int times, int @base, int adjust, int dlyMax)
	{
		int delay = xutl_bpm2dly((short)bpm, (short)times, (short)@base, (short)adjust);
		aumd(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), add, delay <= dlyMax ? delay : dlyMax);
	}

	/// <summary>The bpm text: a set tempo below 40.00 is shown as 40.00 (see avxf).</summary>
	private static unsafe int TempoFromText(UPFParam* pfp)
	{
		int x = zu_fsto100000i(*(int*)((byte*)pfp + 12));
		if (x >= 1 && x <= 3999999)
		{
			x = 4000000;
		}
		return x / 1000;
	}

	/// <summary>
	/// The bpm of a two-tap delay: on the write message both taps (base, times, adjust from their
	/// parameters) are written at the new tempo, and the MIDI-tempo flag is stored.
	/// </summary>
	internal unsafe static int xutl_dly_bpmpf(EParamFuncMessage msg, UPFParam* pfp, short addL, short addR, short sidBaseL, short sidTimesL, short sidAdjustL, short sidBaseR, short sidTimesR, short sidAdjustR, short sidTempo, int tempoMidi, int dlyMax, int bpmMin)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			int set = *(int*)((byte*)pfp + 8);
			int bpm = TempoOrMidi(set, tempoMidi, bpmMin);
			WriteTempoDelay(pfp, addL, bpm, gp_getparamvalue(pid, sidTimesL, 0, 0), gp_getparamvalue(pid, sidBaseL, 0, 0), gp_getparamvalue(pid, sidAdjustL, 0, 0), dlyMax);
			WriteTempoDelay(pfp, addR, bpm, gp_getparamvalue(pid, sidTimesR, 0, 0), gp_getparamvalue(pid, sidBaseR, 0, 0), gp_getparamvalue(pid, sidAdjustR, 0, 0), dlyMax);
			gp_directstorevalue(pid, sidTempo, set < bpmMin ? 1 : 0);
			return 0;
		}
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			return TempoFromText(pfp);
		}
		return auiy(msg, pfp);
	}

	/// <summary>The note base of one tap: the set value is the base.</summary>
	internal unsafe static int xutl_dly_basepf(EParamFuncMessage msg, UPFParam* pfp, short add, short sidBpm, short sidTimes, short sidAdjust, int tempoMidi, int dlyMax, int bpmMin)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			int bpm = TempoOrMidi(gp_getparamvalue(pid, sidBpm, 0, 0), tempoMidi, bpmMin);
			WriteTempoDelay(pfp, add, bpm, gp_getparamvalue(pid, sidTimes, 0, 0), *(int*)((byte*)pfp + 8), gp_getparamvalue(pid, sidAdjust, 0, 0), dlyMax);
			return 0;
		}
		return auiy(msg, pfp);
	}

	/// <summary>The note count of one tap: the set value is the times.</summary>
	internal unsafe static int xutl_dly_timespf(EParamFuncMessage msg, UPFParam* pfp, short add, short sidBpm, short sidBase, short sidAdjust, int tempoMidi, int dlyMax, int bpmMin)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			int bpm = TempoOrMidi(gp_getparamvalue(pid, sidBpm, 0, 0), tempoMidi, bpmMin);
			WriteTempoDelay(pfp, add, bpm, *(int*)((byte*)pfp + 8), gp_getparamvalue(pid, sidBase, 0, 0), gp_getparamvalue(pid, sidAdjust, 0, 0), dlyMax);
			return 0;
		}
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			return zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
		}
		return auiy(msg, pfp);
	}

	/// <summary>The fine adjustment of one tap: the set value is the adjust.</summary>
	internal unsafe static int xutl_dly_adjustpf(EParamFuncMessage msg, UPFParam* pfp, short add, short sidBpm, short sidBase, short sidTimes, int tempoMidi, int dlyMax, int bpmMin)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			int bpm = TempoOrMidi(gp_getparamvalue(pid, sidBpm, 0, 0), tempoMidi, bpmMin);
			WriteTempoDelay(pfp, add, bpm, gp_getparamvalue(pid, sidTimes, 0, 0), gp_getparamvalue(pid, sidBase, 0, 0), *(int*)((byte*)pfp + 8), dlyMax);
			return 0;
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The bpm of a three-tap (left, centre, right) delay; adjust is the fine adjustment all three
	/// taps take.
	/// </summary>
	internal unsafe static int xutl_lcdly_bpmpf(EParamFuncMessage msg, UPFParam* pfp, short addL, short addC, short addR, short sidBaseL, short sidTimesL, short sidBaseC, short sidTimesC, short sidBaseR, short sidTimesR, short sidTempo, int tempoMidi, int dlyMax, int bpmMin, int adjust)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			int set = *(int*)((byte*)pfp + 8);
			int bpm = TempoOrMidi(set, tempoMidi, bpmMin);
			WriteTempoDelay(pfp, addL, bpm, gp_getparamvalue(pid, sidTimesL, 0, 0), gp_getparamvalue(pid, sidBaseL, 0, 0), adjust, dlyMax);
			WriteTempoDelay(pfp, addC, bpm, gp_getparamvalue(pid, sidTimesC, 0, 0), gp_getparamvalue(pid, sidBaseC, 0, 0), adjust, dlyMax);
			WriteTempoDelay(pfp, addR, bpm, gp_getparamvalue(pid, sidTimesR, 0, 0), gp_getparamvalue(pid, sidBaseR, 0, 0), adjust, dlyMax);
			gp_directstorevalue(pid, sidTempo, set < bpmMin ? 1 : 0);
			return 0;
		}
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			return TempoFromText(pfp);
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int xutl_lcdly_basepf(EParamFuncMessage msg, UPFParam* pfp, short add, short sidBpm, short sidTimes, int tempoMidi, int dlyMax, int bpmMin, int adjust)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			int bpm = TempoOrMidi(gp_getparamvalue(pid, sidBpm, 0, 0), tempoMidi, bpmMin);
			WriteTempoDelay(pfp, add, bpm, gp_getparamvalue(pid, sidTimes, 0, 0), *(int*)((byte*)pfp + 8), adjust, dlyMax);
			return 0;
		}
		return auiy(msg, pfp);
	}

	internal unsafe static int xutl_lcdly_timespf(EParamFuncMessage msg, UPFParam* pfp, short add, short sidBpm, short sidBase, int tempoMidi, int dlyMax, int bpmMin, int adjust)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			short pid = *(short*)pfp;
			int bpm = TempoOrMidi(gp_getparamvalue(pid, sidBpm, 0, 0), tempoMidi, bpmMin);
			WriteTempoDelay(pfp, add, bpm, *(int*)((byte*)pfp + 8), gp_getparamvalue(pid, sidBase, 0, 0), adjust, dlyMax);
			return 0;
		}
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			return zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
		}
		return auiy(msg, pfp);
	}
}

internal partial class Module1
{
	/// <summary>
	/// The mode of the multi-tap delay: on the write message the mode switch word at address 4
	/// (between the feedback at 3 and the tap level at 5) is 0 for mode 0 and full scale for any
	/// other mode.
	/// </summary>
	internal unsafe static int MultitapDelay_Mode(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			zu_store32(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), 4, *(int*)((byte*)pfp + 8) != 0 ? int.MaxValue : 0);
		}
		return upfp_stdeffect_common(msg, pfp);
	}
}
