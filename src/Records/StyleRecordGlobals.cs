// Module-wide values read and written by the style, song and performance record code. The chunk
// version and release bytes are set through their setters (afbb, afbc, ...); the others are the
// module's own static data.
internal partial class Module1
{
    // Ids, versions and releases of the record chunks, set by the setters in Module1.Z104Z110Performance.
    internal static byte knp;
    internal static byte kno;
    internal static byte knq;
    internal static byte kny;
    internal static byte knx;
    internal static byte kpf;
    internal static byte kpd;
    internal static byte kqb;
    internal static byte kqa;
    internal static byte kqv;
    internal static byte kqs;
    internal static byte kqw;
    internal static byte kmt;

    // Colour and transparency bytes returned by GetPooClr/GetPooTrn/GetPmsClr/GetPmsTrn.
    internal static byte klw;
    internal static byte klv;
    internal static byte kmh;
    internal static byte kmi;

    // Style constants returned by GetStyleConstant1..4.
    internal static byte kue;
    internal static byte kuh;
    internal static byte kug;
    internal static byte kuf;

    // Default drum-family send written by atbr into bytes 17..19 of each family block; the Z104A
    // sibling SDKFamiliesParams_Initialize writes 64 there.
    internal static byte ktz = 64;

    // Performance deserialization state (Module1.Z110AMasterFxVectorAndRealTime).
    internal static bool kpb;
    internal static unsafe CChordSequenceSerializer* kpe;

    // Number of effect types of the effect library, and its effect processor.
    internal static int lak;
    internal static unsafe DSPCore.IFXProcessor* uka;

    // Counter advanced for every generated PCM storage UID.
    internal static ushort gnu;

    // Error categories taken when the module starts.
    internal static unsafe boost.system.error_category* gom;
    internal static unsafe boost.system.error_category* gpz;
    internal static unsafe boost.system.error_category* gpf;
}
