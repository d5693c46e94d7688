// Called from Module1.DlsExportAndDrumSamples.cs and Module1.MultiSamplesAndRegex.cs around the PCM
// sample records: the CPCMSample setters that ExtSample_CopyFrom calls (fields as InitPcmSample and
// the getters of Module1.BitVectorAndBrowserItems and DlsExportAndDrumSamples lay them
// out: number 0, second number 2, flags word 4, byte 6, words 8 and 10, addresses 12, 16..44,
// 48, 52, 56, 60, 64), the 12-byte Sample2Sample move, and the multisample init/update.
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe void agbg(CPCMSample* self, short value) { *(short*)self = value; }

    internal static unsafe void agbi(CPCMSample* self, short value) { *(short*)((byte*)self + 2) = value; }

    internal static unsafe void agbk(CPCMSample* self, byte value) { *((byte*)self + 6) = value; }

    /// <summary>The two words read by GetSampleValueAt8 and GetSampleValueAt10.</summary>
    internal static unsafe void agcg(CPCMSample* self, ushort at8, ushort at10)
    {
        *(ushort*)((byte*)self + 8) = at8;
        *(ushort*)((byte*)self + 10) = at10;
    }

    internal static unsafe void agbl(CPCMSample* self, uint address) { *(uint*)((byte*)self + 12) = address; }

    /// <summary>Address slot index (0..7) at offset 16, the slot GetSampleAddress reads.</summary>
    internal static unsafe void agbm(CPCMSample* self, uint address, int index)
    {
        *(uint*)((byte*)self + 16 + index * 4) = address;
    }

    internal static unsafe void agbn(CPCMSample* self, uint address) { *(uint*)((byte*)self + 48) = address; }

    internal static unsafe void agbo(CPCMSample* self, uint address) { *(uint*)((byte*)self + 52) = address; }

    internal static unsafe void agbp(CPCMSample* self, uint address) { *(uint*)((byte*)self + 56) = address; }

    internal static unsafe void agbq(CPCMSample* self, uint address) { *(uint*)((byte*)self + 60) = address; }

    internal static unsafe void agce(CPCMSample* self, uint value) { *(uint*)((byte*)self + 64) = value; }

    private static unsafe void SetSampleFlag(CPCMSample* self, int bit, bool value)
    {
        ushort* flags = (ushort*)((byte*)self + 4);
        *flags = value ? (ushort)(*flags | (1 << bit)) : (ushort)(*flags & ~(1 << bit));
    }

    /// <summary>
    /// Flag of the flags word at offset 4: bit 10, the bit Sample_IsFlagBit10Set reads (the bit
    /// is inferred; no other reader of the word names its bits).
    /// </summary>
    internal static unsafe void agcd(CPCMSample* self, [MarshalAs(UnmanagedType.U1)] bool value) { SetSampleFlag(self, 10, value); }

    /// <summary>Flag of the flags word at offset 4: bit 11 (inferred, see agcd).</summary>
    internal static unsafe void agcj(CPCMSample* self, [MarshalAs(UnmanagedType.U1)] bool value) { SetSampleFlag(self, 11, value); }

    /// <summary>Uninitialized move of 12-byte Sample2Sample records (their destroy does nothing).</summary>
    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* aiby(DrariVio.Librarian.CDLSExporter.Sample2Sample* _First, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Last, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Dest, std.beh* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        long bytes = (byte*)_Last - (byte*)_First;
        System.Buffer.MemoryCopy(_First, _Dest, bytes, bytes);
        return (DrariVio.Librarian.CDLSExporter.Sample2Sample*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Multisample init: empty name, flags word 0 with the extension bit from bExt, every entry of
    /// the 128-entry table at 28 unused (-1), count and number 0.
    /// </summary>
    internal static unsafe void aigz(CPCMMultiSample* sample, int bExt)
    {
        byte* p = (byte*)sample;
        for (int i = 0; i < 24; i++)
        {
            p[i] = 0;
        }
        *(ushort*)(p + 24) = 0;
        SetMultiSampleExt(sample, bExt != 0);
        for (int i = 28; i < 156; i++)
        {
            p[i] = 0xFF;
        }
        p[156] = 0;
        p[157] = 0;
    }

    /// <summary>
    /// Gives the extended multisample its 64-bit UID (after the 160-byte multisample) from the
    /// shared counter, the way GenerateSinglePCMDataStorageUID does; a UID already set is kept
    /// unless bForce.
    /// </summary>
    internal static unsafe void aigg(CPCMExtMultiSample* sample, IUIDConflictTester* tester, [MarshalAs(UnmanagedType.U1)] bool bForce)
    {
        CUID64* uid = (CUID64*)((byte*)sample + 160);
        if (!bForce && (*(int*)uid != 0 || *(int*)((byte*)uid + 4) != 0))
        {
            return;
        }
        gnu = (ushort)(gnu + 1);
        wbv(uid, gnu, 0u, tester);
    }
}
