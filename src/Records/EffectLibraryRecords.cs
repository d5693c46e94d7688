// Small helpers of the effect records and containers: insert effect data reset, range copies of
// the correction parameters and chunk infos, the parameter marks of an effect box, strchr.
using System.Runtime.InteropServices;
using Z110 = DrariVio.Z110A.V1_00;

internal partial class Module1
{
    /// <summary>
    /// An unused insert effect slot: no effect, no parameters, counter 0, no target slot (74 = -1)
    /// and no track (76 = -1), the values atvh marks as forwarded.
    /// </summary>
    internal static unsafe void atub(CIFXData* ifxData)
    {
        byte* b = (byte*)ifxData;
        for (int i = 0; i < 74; i++)
        {
            b[i] = 0;
        }
        *(sbyte*)(b + 74) = -1;
        b[75] = 0;
        *(int*)(b + 76) = -1;
    }

    internal static unsafe void areq(CEncoderProp* self) { EncoderPropDispose(self); }

    /// <summary>
    /// Copies the 12-byte correction parameters of [first, last) to dest and returns the end of
    /// the copy.
    /// </summary>
    internal static unsafe Z110.SCorrectionParams* atxt(Z110.SCorrectionParams* first, Z110.SCorrectionParams* last, Z110.SCorrectionParams* dest, std.cme* al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first = (Z110.SCorrectionParams*)((byte*)first + 12), dest = (Z110.SCorrectionParams*)((byte*)dest + 12))
        {
            if (dest != null)
            {
                *(int*)dest = *(int*)first;
                *(int*)((byte*)dest + 4) = *(int*)((byte*)first + 4);
                *(int*)((byte*)dest + 8) = *(int*)((byte*)first + 8);
            }
        }
        return dest;
    }

    /// <summary>
    /// Moves the 3-byte chunk infos of [first, last) into uninitialised storage at dest and
    /// returns the end of the moved range.
    /// </summary>
    internal static unsafe Z110.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* atpm(Z110.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* first, Z110.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* last, Z110.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* dest, std.avc* al, void* unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        byte* source = (byte*)first;
        byte* target = (byte*)dest;
        for (; source != (byte*)last; source += 3, target += 3)
        {
            if (target != null)
            {
                target[0] = source[0];
                target[1] = source[1];
                target[2] = source[2];
            }
        }
        return (Z110.COldPerformancesChunkReader.TResourceInfo.TChunkInfo*)target;
    }

    /// <summary>
    /// The first occurrence of the character (converted to char) in the string, the terminator
    /// included; null when it is absent.
    /// </summary>
    internal static unsafe sbyte* azfn(sbyte* _Str, int _Ch)
    {
        sbyte c = unchecked((sbyte)_Ch);
        for (; ; _Str++)
        {
            if (*_Str == c)
            {
                return _Str;
            }
            if (*_Str == 0)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Sets or clears bit iBit of the 96-bit parameter mark set (three ints, cleared by auho).
    /// </summary>
    internal static unsafe void aujo(cju* bits, int iBit, [MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        if (iBit < 0 || iBit >= 96)
        {
            return;
        }
        int* word = (int*)bits + (iBit >> 5);
        int mask = 1 << (iBit & 31);
        *word = bValue ? (*word | mask) : (*word & ~mask);
    }
}

internal partial class Module1
{
    /// <summary>
    /// Builds the 64-bit storage UID from the two 32-bit parts kept by the storage: the low part
    /// first, then the high part. The conflict tester is not consulted.
    /// </summary>
    internal static unsafe void wbv(CUID64* uid, int iLow, uint uHigh, IUIDConflictTester* ConflictTester)
    {
        *(int*)uid = iLow;
        *(uint*)((byte*)uid + 4) = uHigh;
    }
}
