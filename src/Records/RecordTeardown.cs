// Teardown of the Z110A style, song and performance records: their effect lists own storage.
using System.Runtime.InteropServices;
using Z102 = DrariVio.Z102A.V1_11;
using Z102Fo = DrariVio.Z102A.V1_11.XFoMan;
using Z104 = DrariVio.Z104A.V1_00;
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z110 = DrariVio.Z110A.V1_00;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;

internal partial class Module1
{
    private static unsafe void FreeEffectVector(byte* vector)
    {
        if (*(int*)(vector + 4) != 0)
        {
            delete((void*)*(int*)(vector + 4));
        }
        InitEffectVector(vector);
    }

    internal static unsafe void atee(Z110Fo.CPStyle.SPStyleData* p)
    {
        byte* b = (byte*)p;
        FreeEffectVector(b + 2732);
        for (int i = 0; i < 8; i++)
        {
            FreeEffectVector(b + 2748 + i * 16);
        }
    }

    internal static unsafe void afej(Z110Fo.CPSong.SPSongData* p)
    {
        byte* b = (byte*)p;
        FreeEffectVector(b + 5156);
        FreeEffectVector(b + 5172);
        for (int i = 0; i < 8; i++)
        {
            FreeEffectVector(b + 5188 + i * 16);
        }
    }

    /// <summary>
    /// Releases the effect lists of the performance's style, its five single-touch settings, its
    /// own real-time record and its two songs.
    /// </summary>
    internal static unsafe void afee(Z110Fo.CPerformanceData* p)
    {
        byte* b = (byte*)p;
        atee((Z110Fo.CPStyle.SPStyleData*)(b + 180));
        for (int i = 0; i < 5; i++)
        {
            FreeEffectVector(b + 3072 + i * 1664 + 1640);
        }
        FreeEffectVector(b + 9728 + 1640);
        afej((Z110Fo.CPSong.SPSongData*)(b + 11388));
        afej((Z110Fo.CPSong.SPSongData*)(b + 22040));
    }
}
