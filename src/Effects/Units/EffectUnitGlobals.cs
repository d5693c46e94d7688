// Globals the effect-unit handlers read: the fallback MIDI tempo of each effect family (used when
// the stored bpm is below 40.00, i.e. under 4000), the shared mid-EQ shift range of the drive EQ,
// the fake display manager and parameter editor of the central service, and the DSP program base.
namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        // Tempo in hundredths of a bpm, as the handlers compare it with 4000 (40.00 bpm).
        internal static int EFX_INFO_PTR1 = 12000;
        internal static int EFX_INFO_PTR2 = 12000;
        internal static int lpq = 12000;
        internal static int nxf = 12000;
        internal static int nzx = 12000;
        internal static int occ = 12000;
        internal static int oez = 12000;
        internal static int pee = 12000;
        internal static int phv = 12000;
        internal static int phw = 12000;
        internal static int plf = 12000;
        internal static short slk = 12000;
        internal static short smo = 12000;
        internal static short snn = 12000;

        // Band of the drive EQ's mid band last written (see DriveEq_WriteMidEq).
        internal static short s_midEqShiftRange;

        internal static unsafe CCentralService.CFakeDispManager* lpc;
        internal static unsafe CCentralService.CFakePE* loe;
    }
}

internal partial class Module1
{
    internal static int lae;

    // The shared MIDI tempo of the pitch-delay units, refreshed from aujc on a tempo change.
    internal static int sfz = 12000;
}
