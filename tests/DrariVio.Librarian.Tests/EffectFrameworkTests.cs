/*
 * These tests send parameter messages to effect routines and read back the coefficient words they
 * write into a 1640-byte effect memory. The memory is allocated and set up by aumb for each test
 * instance. Param builds the UPFParam record that each handler reads. Stored values go through
 * gp_directstorevalue and gp_getparamvalue, keyed by parameter id and sub id. Those values are
 * shared between tests, so each test uses its own id from 701 to 705. Port writes can be seen in
 * Module1.DspPortWords, keyed by block << 32 | address.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class EffectFrameworkTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets a fresh memory block and
	/// Dispose frees it.
	/// </summary>
	private readonly CEffectMemory* mem;

	public EffectFrameworkTests()
	{
		mem = (CEffectMemory*)Marshal.AllocHGlobal(1640);
		// aumb must run before any word is read or written, because AllocHGlobal leaves the block
		// uninitialised.
		Module1.aumb(mem);
	}

	public void Dispose()
	{
		Marshal.FreeHGlobal((IntPtr)mem);
	}

	private static int Word(CEffectMemory* m, int address)
	{
		return Module1.CoefGetValue(Module1.EffectMemoryGetCoef(m, address));
	}

	/// <summary>
	/// Fills the parameter id, the sub id at +2, value, block and memory, and sets the int at +24
	/// to 1, which WetDry clears to switch the effect off.
	/// </summary>
	private UPFParam Param(short pid, short sid, int value, short block)
	{
		UPFParam p = default;
		p.pid = pid;
		*(short*)((byte*)&p + 2) = sid;
		p.value = value;
		p.block = block;
		p.fxmem = mem;
		*(int*)((byte*)&p + 24) = 1;
		return p;
	}

	[Fact]
	public void WriteMessage_TurnsKnobIntoGainWordAtAddress9_AndStoresValue()
	{
		// Block 1 receives knob 18, which the handler turns into the gain word at address 9.
		UPFParam p = Param(701, 4, 18, 1);
		Module1.auqh(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);
		// val2gain(0) is the unity reference for both range checks.
		int unity = Module1.xutl_val2gain(0);
		int word = Word(mem, 9);
		// Knob 18 is 6 below the centre 24: about half of unity gain.
		Assert.InRange(word, unity * 49 / 100, unity * 51 / 100);
		// The write message also stores the raw knob value under (701, 4).
		Assert.Equal(18, Module1.gp_getparamvalue(701, 4, 0, 0));

		// Knob 30 is 6 above: about twice unity.
		UPFParam q = Param(701, 4, 30, 1);
		Module1.auqh(EParamFuncMessage.PARAMFUNC_DATAWRITE, &q);
		Assert.InRange(Word(mem, 9), unity * 199 / 100, unity * 201 / 100);
	}

	[Fact]
	public void BlockSetup_WritesAddressBasesOfTheBlock()
	{
		// Block 2's base is 2 × 4 × 65536 = 524288, and words 17, 19, 21 and 23 add 0, 1024, 28
		// and 1052 to it.
		Module1.aupw(mem, 2);
		Assert.Equal(2 * 4 * 65536, Word(mem, 17));
		Assert.Equal(2 * 4 * 65536 + 1024, Word(mem, 19));
		Assert.Equal(2 * 4 * 65536 + 28, Word(mem, 21));
		Assert.Equal(2 * 4 * 65536 + 1052, Word(mem, 23));
	}

	[Fact]
	public void Modulation_WritesModulatedGain_OnlyForChosenSource_AndClamps()
	{
		Module1.gp_directstorevalue(702, 5, 0);
		// Sub 6 holds the source number 3 that the auqt call below matches, and sub 7 holds the
		// depth.
		Module1.gp_directstorevalue(702, 6, 3);
		Module1.gp_directstorevalue(702, 7, 10);
		// At full modulation value 127 the word becomes val2gain(14).
		Module1.auqt(mem, 1, 1, 702, (EDynaModSrc)3, 127);
		Assert.Equal(Module1.xutl_val2gain(14), Word(mem, 9));

		// Another source leaves the word as it is.
		Module1.auqt(mem, 1, 1, 702, (EDynaModSrc)4, 0);
		Assert.Equal(Module1.xutl_val2gain(14), Word(mem, 9));

		// Base plus depth beyond 24 is held at 24, which is unity gain.
		Module1.gp_directstorevalue(702, 7, 100);
		Module1.auqt(mem, 1, 1, 702, (EDynaModSrc)3, 127);
		// Depth 100 pushes past 24, so the result is held at unity, val2gain(0).
		Assert.Equal(Module1.xutl_val2gain(0), Word(mem, 9));
	}

	[Fact]
	public void Fallback_TextMessageParsesWholeUnits_AndBlockMinusOneIsIgnored()
	{
		sbyte* text = stackalloc sbyte[] { (sbyte)'1', (sbyte)'2', (sbyte)'.', (sbyte)'7', 0 };
		UPFParam p = Param(703, 1, 0, 0);
		p.s = text;
		// The text "12.7" gives 12 because the fraction is dropped.
		Assert.Equal(12, Module1.auiy(EParamFuncMessage.PFM_DISPLAY_TO_VALUE, &p));

		UPFParam q = Param(703, 2, 36, -1);
		// Block -1 makes the write a no-op, so word 9 keeps the value it had after setup.
		Module1.auqh(EParamFuncMessage.PARAMFUNC_DATAWRITE, &q);
		Assert.Equal(0, Word(mem, 9));
	}

	[Fact]
	public void Batch_HoldsWordsBackUntilItCloses_ThenSendsTheDirtyRange()
	{
		// aumf opens a batch and aumg closes it, and words written between them are held back
		// until the close.
		Module1.aumf(mem, 0);
		Module1.aumd(mem, 5, 40, 111);
		Module1.aumd(mem, 5, 42, 333);
		// The key puts block 5 in the high 32 bits and address 40 in the low bits.
		Assert.False(Module1.DspPortWords.ContainsKey((5L << 32) | 40));
		Module1.aumg(mem, 0);
		Assert.Equal(111, Module1.DspPortWords[(5L << 32) | 40]);
		Assert.Equal(333, Module1.DspPortWords[(5L << 32) | 42]);

		// Outside a batch a word goes out at once.
		Module1.aumd(mem, 5, 50, 7);
		Assert.Equal(7, Module1.DspPortWords[(5L << 32) | 50]);
	}

	[Fact]
	public void CutoffDisplay_GivesHzTextOnEachSegment()
	{
		sbyte* gs = stackalloc sbyte[32];
		// Step 20 prints as whole Hz, and step 131 prints as kHz with one decimal.
		Module1.auqk((CGrafSpace*)gs, 20, null, 0);
		Assert.Equal("400Hz", new string(gs));
		Module1.auqk((CGrafSpace*)gs, 131, null, 0);
		Assert.Equal("5.1kHz", new string(gs));
	}

	[Fact]
	public void WetDry_WritesWetAndDryCurves_AndAllDryWhileOff()
	{
		UPFParam p = Param(704, 3, 100, 1);
		// Addresses 8 and 9 receive the wet and dry words, and the value 100 is stored as well.
		Module1.xutl_wetdry(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p, 8, 9);
		Assert.Equal(Module1.xutl_val2wet(100), Word(mem, 8));
		Assert.Equal(Module1.xutl_val2dry(100), Word(mem, 9));
		Assert.Equal(100, Module1.gp_getparamvalue(704, 3, 0, 0));

		*(int*)((byte*)&p + 24) = 0;
		// With the flag at +24 cleared, the words come from value 0 even though the record still
		// carries 100.
		Module1.xutl_wetdry(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p, 8, 9);
		Assert.Equal(Module1.xutl_val2wet(0), Word(mem, 8));
		Assert.Equal(Module1.xutl_val2dry(0), Word(mem, 9));
	}

	[Fact]
	public void TempoDelay_BelowMinimumUsesMidiTempo_StoresFlag_AndCapsDelay()
	{
		// Left: one 1/4 note, right: four 1/1 notes.
		Module1.gp_directstorevalue(705, 2, 4);
		Module1.gp_directstorevalue(705, 3, 1);
		Module1.gp_directstorevalue(705, 4, 0);
		Module1.gp_directstorevalue(705, 6, 1);
		Module1.gp_directstorevalue(705, 7, 4);
		Module1.gp_directstorevalue(705, 8, 0);
		UPFParam p = Param(705, 0, 1000, 1);
		// The value 1000 is 10.00 bpm. Addresses 0 and 1 take the two delays, subs 2–4 and 6–8
		// give the note settings, 12000 is the MIDI tempo 120.00, 131071 is the delay cap and 4000
		// is the 40.00 bpm minimum.
		Module1.xutl_dly_bpmpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p, 0, 1, 2, 3, 4, 6, 7, 8, 1, 12000, 131071, 4000);
		// 10.00 bpm is below 40.00, so the MIDI tempo 120.00 gives 24000 samples for a 1/4 note.
		Assert.Equal(24000, Word(mem, 0));
		// Four whole notes at 120 bpm would be 384000 samples, so the delay is held at the 131071
		// cap.
		Assert.Equal(131071, Word(mem, 1));
		// Sub 1 records 1 when the MIDI tempo replaced the given tempo.
		Assert.Equal(1, Module1.gp_getparamvalue(705, 1, 0, 0));

		UPFParam q = Param(705, 0, 6000, 1);
		Module1.xutl_dly_bpmpf(EParamFuncMessage.PARAMFUNC_DATAWRITE, &q, 0, 1, 2, 3, 4, 6, 7, 8, 1, 12000, 131071, 4000);
		// At 60.00 bpm, above the minimum, a quarter note is 48000 samples, twice the 24000
		// samples at 120 bpm.
		Assert.Equal(48000, Word(mem, 0));
		Assert.Equal(0, Module1.gp_getparamvalue(705, 1, 0, 0));
	}

	[Fact]
	public void ShelfCalculators_AreFlatAtZeroGain_AndBoostTheirBand()
	{
		CT1LEQCalc leq;
		Module1.New_CT1LEQCalc(&leq, 0, default);
		// DC gain (b0 + b1) / (1 + a1), with the written feedback tap -a1: unity at 0 dB.
		Assert.InRange((leq.z1 + leq.b1) / (8388607.0 - leq.a1), 0.999, 1.001);
		Module1.New_CT1LEQCalc(&leq, 12, default);
		// A gain of 12 half-decibel steps is +6 dB, close to a factor of 2 at DC.
		Assert.InRange((leq.z1 + leq.b1) / (8388607.0 - leq.a1), 1.99, 2.0);

		CT1HEQCalc heq;
		Module1.New_CT1HEQCalc(&heq, 0, 0, default);
		// At 0 dB the high shelf's DC gain is unity.
		Assert.InRange((heq.b1 + heq.b0p1) / 8388607.0, 0.999, 1.001);
		Module1.New_CT1HEQCalc(&heq, 12, 1, default);
		// At Nyquist the gain (b0 - b1) / (1 - a1) is the boost, on the scale halved by shft 1.
		double b0 = heq.b0p1 - heq.p1;
		Assert.InRange((b0 - heq.b1) / (4194303.5 + heq.p1), 1.99, 2.01);
	}
}
