// Globals of the effect framework: the dynamic-modulation tables (per block, per source), the
// effect process instance, the fake parameter editor, and the fallback MIDI tempo of each
// tempo-synced effect (hundredths of a bpm, used when the stored bpm is below 40.00).
internal partial class Module1
{
	internal static unsafe CDynaMod** lba;
	internal static unsafe byte* lbb;
	internal static int lbc;
	internal static int lbd;
	internal static unsafe CFxProc* lag;
	internal static unsafe CCentralService.CFakePE* lah;

	internal static int lsl = 12000;
	internal static int lur = 12000;
	internal static int lwn = 12000;
	internal static int may = 12000;
	internal static int mdc = 12000;
	internal static int myu = 12000;
	internal static int nas = 12000;
	internal static int ndz = 12000;
	internal static int nge = 12000;
	internal static int njk = 12000;
	internal static int nnz = 12000;
	internal static int nqa = 12000;
	internal static int nsh = 12000;
	internal static int nul = 12000;
	internal static int ogn = 12000;
	internal static int opk = 12000;
	internal static int osy = 12000;
	internal static int ozf = 12000;
	internal static int pak = 12000;
	internal static int pbn = 12000;
	internal static int pcy = 12000;
	internal static int pei = 12000;
}
