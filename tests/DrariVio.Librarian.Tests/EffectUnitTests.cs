using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class EffectUnitTests : IDisposable
{
	private readonly CEffectMemory* mem;
	private readonly IntPtr text;

	public EffectUnitTests()
	{
		mem = (CEffectMemory*)Marshal.AllocHGlobal(1640);
		Module1.aumb(mem);
		text = Marshal.AllocHGlobal(2048);
	}

	public void Dispose()
	{
		Marshal.FreeHGlobal((IntPtr)mem);
		Marshal.FreeHGlobal(text);
	}

	private int Word(int address)
	{
		return Module1.CoefGetValue(Module1.EffectMemoryGetCoef(mem, address));
	}

	private UPFParam Param(short pid, short sid, int value, short block)
	{
		UPFParam p = default;
		*(short*)&p = pid;
		*(short*)((byte*)&p + 2) = sid;
		*(int*)((byte*)&p + 8) = value;
		*(short*)((byte*)&p + 12) = block;
		*(int*)((byte*)&p + 16) = (int)mem;
		return p;
	}

	private UPFParam TextParam(string s)
	{
		byte[] b = Encoding.ASCII.GetBytes(s + "\0");
		Marshal.Copy(b, 0, text, b.Length);
		UPFParam p = default;
		*(int*)((byte*)&p + 12) = (int)text;
		return p;
	}

	private string Shown()
	{
		return Marshal.PtrToStringAnsi(text);
	}

	// The write message turns the level into the word at (block, 0x11) on the square curve.
	[Fact]
	public void Write_LevelBecomesCurvedWordAtAddress17_AndIsStored()
	{
		UPFParam p = Param(801, 1, 99, 0);
		DrariVio.Librarian.Module1.axwo(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.Equal(int.MaxValue, Word(0x11));
		Assert.Equal(99, Module1.gp_getparamvalue(801, 1, 0, 0));

		p = Param(801, 1, 0, 0);
		DrariVio.Librarian.Module1.axwo(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.Equal(0xccccccc, Word(0x11));
	}

	// The bass knob recomputes the tone stack from all three controls; full bass lifts the
	// low band by 12 dB at DC while the stored middle and treble stay flat.
	[Fact]
	public void Write_BassRecomputesToneStackWithStoredMiddleAndTreble()
	{
		Module1.gp_directstorevalue(802, 3, 50);
		Module1.gp_directstorevalue(802, 4, 50);
		UPFParam p = Param(802, 2, 100, 0);
		Module1.Amp1_BassPf(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		double dc = (double)(Word(20) + Word(21) + Word(22)) / (4194304.0 - Word(23) - Word(24));
		Assert.InRange(dc, 3.9, 4.1);
		// Middle at 50 is flat: its section passes DC unchanged.
		double mid = (double)(Word(25) + Word(26) + Word(27)) / (4194304.0 - Word(28) - Word(29));
		Assert.InRange(mid, 0.99, 1.01);
		Assert.Equal(100, Module1.gp_getparamvalue(802, 2, 0, 0));
	}

	// The typed text becomes the step value, on both sides of the 10 kHz break.
	[Fact]
	public void Text_FrequencyTextBecomesStep()
	{
		UPFParam p = TextParam("5.0");
		Assert.Equal(40, DrariVio.Librarian.Module1.xgp_pk4_P_freq(EParamFuncMessage.PFM_DISPLAY_TO_VALUE, &p));
		p = TextParam("20");
		Assert.Equal(100, DrariVio.Librarian.Module1.xgp_pk4_P_freq(EParamFuncMessage.PFM_DISPLAY_TO_VALUE, &p));
		p = TextParam("70");
		Assert.Equal(0x83, DrariVio.Librarian.Module1.xgp_pk4_P_freq(EParamFuncMessage.PFM_DISPLAY_TO_VALUE, &p));
	}

	// The text message reads the typed text at +12: "12.5" is 12500 thousandths, index 11.
	[Fact]
	public void Text_TitleTextBecomesIndex()
	{
		UPFParam p = TextParam("12.5");
		Assert.Equal(11, DrariVio.Librarian.Module1.axwo(EParamFuncMessage.PFM_DISPLAY_TO_VALUE, &p));
	}

	// Display calls give Hz text; the bar meter grows outward from the centre column.
	[Fact]
	public void Display_GivesHzAndBarText()
	{
		DrariVio.Librarian.Module1.thexgp_mpeq_fc1_fxdisp((CGrafSpace*)text, 8, null, 0);
		Assert.Equal("100Hz", Shown());
		Module1.PeqFcToHz((CGrafSpace*)text, 60, null, 0);
		Assert.Equal("2.0kHz", Shown());

		Module1.xutl_make_bar_meter(-2, (sbyte*)text);
		string bar = Shown();
		Assert.Equal(73, bar.Length);
		// Level -2 fills from column 34 up to the centre 36; every twelfth other cell is a tick.
		Assert.Equal("|||", bar.Substring(34, 3));
		Assert.Equal(".:..", bar.Substring(23, 4));
		Assert.Equal('.', bar[33]);
		Assert.Equal("..:", bar.Substring(46, 3));

		// A positive level fills from the centre outward to the right.
		Module1.xutl_make_bar_meter(3, (sbyte*)text);
		Assert.Equal(".||||.", Shown().Substring(35, 6));
	}

	// Switching off silences the wet word; switching on restores the stored wet level.
	[Fact]
	public void OnOff_WritesStoredWetLevelOrZero()
	{
		Module1.gp_directstorevalue(803, 3, 50);
		DrariVio.Librarian.Module1.axwu(mem, 0, 803, 0);
		Assert.Equal(0, Word(0x23));
		DrariVio.Librarian.Module1.axwu(mem, 0, 803, 1);
		Assert.Equal((int)(50 * 2147483647L / 100L), Word(0x23));
	}

	// A modulation of the chosen source writes base + depth*val/127 (clamped) to word 52;
	// another source leaves it.
	[Fact]
	public void Modulation_WritesModulatedLevelForChosenSourceOnly()
	{
		Module1.gp_directstorevalue(804, 9, (int)EDynaModSrc.DSRC_AF1);
		Module1.gp_directstorevalue(804, 1, 40);
		Module1.gp_directstorevalue(804, 10, 50);
		Module1.Amp1_DynaMod(mem, 0, 1, 804, EDynaModSrc.DSRC_AF1, 127);
		Assert.Equal((int)(90 * (long)int.MaxValue / 100), Word(52));

		Module1.gp_directstorevalue(804, 10, 100);
		Module1.Amp1_DynaMod(mem, 0, 1, 804, EDynaModSrc.DSRC_AF1, 127);
		Assert.Equal(int.MaxValue, Word(52));

		Module1.gp_directstorevalue(804, 10, 0);
		Module1.Amp1_DynaMod(mem, 0, 1, 804, EDynaModSrc.DSRC_AF2, 127);
		Assert.Equal(int.MaxValue, Word(52));
	}

	// The LFO frequency-mod switch on makes source 26 (Frefd): the delta word 17 is written;
	// off (source 0) clears it.
	[Fact]
	public void FreqMod_FrefdWritesDelta()
	{
		Module1.gp_directstorevalue(805, 6, 10);
		UPFParam p = Param(805, 3, 1, 0);
		Module1.avow(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.NotEqual(0, Word(17));
		p = Param(805, 3, 0, 0);
		Module1.avow(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.Equal(0, Word(17));
	}

	// The multiband wet level goes to the words the first commit pins (19, 20); parameter 1
	// inverts the right one.
	[Fact]
	public void MultibandWet_WritesPinnedWords()
	{
		Module1.gp_directstorevalue(806, 1, 1);
		UPFParam p = Param(806, 2, 50, 0);
		Module1.avpt(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.Equal((int)(50 * 2147483647.0 / 100.0), Word(19));
		Assert.Equal(-Word(19), Word(20));
	}

	// The rate display prints hundredths, which the text reader takes back to the same step.
	[Fact]
	public void RateDisplayAndRateText_RoundTrip()
	{
		Module1.thexutl_frq_a_fxdisp((CGrafSpace*)text, 50, null, 0);
		Assert.Equal("2.00", Shown());
		UPFParam p = TextParam("2.00");
		Assert.Equal(100, Module1.xutl_frqpf(EParamFuncMessage.PFM_DISPLAY_TO_VALUE, &p, 3));
	}

	// Outside Sweep_low1 a larger response still lowers the sweep word 13 as it crosses 50.
	[Fact]
	public void Sweep_ResponseLowersCoefficientAcrossFifty()
	{
		Module1.gp_directstorevalue(807, 7, 1);
		UPFParam p = Param(807, 10, 49, 0);
		DrariVio.Librarian.Module1.auws(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		int at49 = Word(13);
		p = Param(807, 10, 50, 0);
		DrariVio.Librarian.Module1.auws(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.InRange(at49 - Word(13), 1, 70000);
	}

	// Store 53 of the first amp rises from 0 to full scale, as on the other amps.
	[Fact]
	public void Amp1Store53_RisesWithValue()
	{
		UPFParam p = Param(808, 5, 100, 0);
		Module1.Amp1_Store53Pf(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.Equal(int.MaxValue, Word(53));
		p = Param(808, 5, 0, 0);
		Module1.Amp1_Store53Pf(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		Assert.Equal(0, Word(53));
	}
}
