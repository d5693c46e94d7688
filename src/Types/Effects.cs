// The effect parameter framework types: the message a parameter handler takes, its parameter block and the effect memory.
using System.Runtime.InteropServices;

/// <summary>
/// The program's own effect memory (1640 bytes, see FxProcConstruct): byte 0 is set while a
/// batch is open, byte 1 while it is an all-dump batch, the shorts at 2, 4 and 6 are the block
/// and the dirty range [first, last] of the batch, and from byte 1000 on are the DSP words that
/// the handlers write, one int per address, to be read back with EffectMemoryGetCoef.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1640)]
public unsafe partial struct CEffectMemory
{
	// The memory read as words.
	[FieldOffset(0)] public fixed int param[410];
}
public enum EDynaModSrc
{
	ControlChange37,
	DSRC_AF1,
	DSRC_AF2,
	DSRC_DDSP,
	DSRC_TE4,
	DSRC_TE5,
	DSRC_TE6,
	// Module1.DmodEqAndDynamicsCommon compares Frefd with the comment // 26; Module1.ManualSweepAndVibratoMods
	// and AnalogModDelayAndFormant cast (EDynaModSrc)(freq * 26).
	Frefd = 26,
	MODSRC_BKSFX4,
	edmsMSGCLOCK,
	kDMOD_TEMPO,
}
/// <summary>
/// The message a parameter handler takes: the write (the value at +8 is turned into DSP words at
/// the block and address), the text message (the display text at +12 is turned back into a
/// value), and the value to show, which handlers may clamp.
/// </summary>
public enum EParamFuncMessage
{
	PARAMFUNC_DATAWRITE = 20,
	PFM_DISPLAY_TO_VALUE = 31,
	pfmsgCONV = 21,
}
/// <summary>
/// The block a parameter handler gets. The handlers read it under many names; each name sits at
/// the offset that the raw-offset code reads for the same thing: +0 the effect part (pid), +2 the
/// parameter within it, +8 the value, +12 the DSP block (on the text message: the text), +16 the
/// effect memory, +24 the effect's on switch, +28 the flag that holds back the DSP write.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct UPFParam
{
	[FieldOffset(0)] public short pid;
	[FieldOffset(0)] public short sPid;
	[FieldOffset(0)] public short fxNo;
	[FieldOffset(0)] public short fxid;
	[FieldOffset(0)] public short r;
	[FieldOffset(0)] public int pvalue;
	[FieldOffset(4)] public int displaytype;
	[FieldOffset(8)] public int val;
	[FieldOffset(8)] public int value;
	[FieldOffset(8)] public int Value;
	[FieldOffset(8)] public int v;
	[FieldOffset(8)] public int mtvalue;
	[FieldOffset(8)] public int lActParam;
	[FieldOffset(8)] public int param;
	[FieldOffset(12)] public short block;
	[FieldOffset(12)] public short sid;
	[FieldOffset(12)] public short sAdrsT;
	[FieldOffset(12)] public short vc;
	[FieldOffset(12)] public sbyte* paramvalue;
	[FieldOffset(12)] public sbyte* ctl;
	[FieldOffset(12)] public sbyte* src;
	[FieldOffset(12)] public sbyte* lAcsParam;
	[FieldOffset(12)] public sbyte* vtfval;
	[FieldOffset(12)] public sbyte* s;
	[FieldOffset(12)] public sbyte* dispValue;
	[FieldOffset(16)] public CEffectMemory* fxmem;
	[FieldOffset(16)] public CEffectMemory* pFx;
	[FieldOffset(16)] public int efmem;
	[FieldOffset(16)] public int lAdrs;
	[FieldOffset(16)] public int vr;
	[FieldOffset(16)] public int gs;
	[FieldOffset(28)] public int reset;
	[FieldOffset(28)] public int enable;
	[FieldOffset(28)] public int disprecall;
	[FieldOffset(28)] public int runMode;
	[FieldOffset(28)] public int dynamod;
}
