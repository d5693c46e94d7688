// The Z104A general info and scale routines of Module1.Z104APerformanceSubRecords are declared on the global SGeneralInfo
// and SScale, and Module1.Z110AMasterFxVectorAndRealTime passes the global types to the Z110A routines; these overloads join
// the two names of the same record.
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;

internal partial class Module1
{
    internal static unsafe Z104Fo.SGeneralInfo* asny(Z104Fo.SGeneralInfo* p) { asny((SGeneralInfo*)p); return p; }
    internal static unsafe void asnz(Z104Fo.SGeneralInfo* p, Z104Fo.SGeneralInfo* q) { asnz((SGeneralInfo*)p, (SGeneralInfo*)q); }
    internal static unsafe void aspw(Z104Fo.SScale* p, Z104Fo.SScale* q) { aspw((SScale*)p, (SScale*)q); }
    internal static unsafe void atyb(SGeneralInfo* p, SGeneralInfo* q) { atyb((Z110Fo.SGeneralInfo*)p, (Z110Fo.SGeneralInfo*)q); }
    internal static unsafe void auac(SScale* p, SScale* q) { auac((Z110Fo.SScale*)p, (Z110Fo.SScale*)q); }
}
