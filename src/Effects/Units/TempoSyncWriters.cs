// The tempo-synchronised rate writers (an LFO or step rate locked to a note length at the tempo),
// the plain rate writer, the rate/step display text and the master EQ bass shelf writer.
internal partial class Module1
{
    internal static unsafe void effset(CEffectMemory* fxmem, short block, short add, int val)
    {
        aumd(fxmem, block, add, val);
    }

    internal static unsafe void yFreqNormal(CEffectMemory* fxmem, short block, int val, short add_FREQ)
    {
        StoreFrequency(fxmem, block, val, add_FREQ);
    }

    /// <summary>
    /// Writes the rate word of one cycle per times notes of length 1/base at the tempo nBPM (in
    /// hundredths of a bpm); a tempo below 4000 (40.00 bpm) means the MIDI tempo nTEMPOREF is used,
    /// as the delay handlers do. xutl_tempo2coef gives the same scale as xutl_frq2coe.
    /// </summary>
    internal static unsafe void yFreqTemp(CEffectMemory* fxmem, short block, short nBPM, short nBASE, short nTIMES, short nTEMPOREF, short add_FREQ)
    {
        short tempo = nBPM >= 4000 ? nBPM : nTEMPOREF;
        effset(fxmem, block, add_FREQ, xutl_tempo2coef(tempo, nTIMES, nBASE));
    }

    internal static unsafe void yFreqTemp_24(CEffectMemory* fxmem, short block, short nBPM, short nBASE, short nTIMES, short nTEMPOREF, short add_FREQ)
    {
        short tempo = nBPM >= 4000 ? nBPM : nTEMPOREF;
        effset(fxmem, block, add_FREQ, xutl_tempo2coef_24(tempo, nTIMES, nBASE));
    }

    internal static unsafe void ayfe(int fxmem, short block, short bpm, short @base, short times, short tempo_midi, short add_FREQ)
    {
        yFreqTemp((CEffectMemory*)fxmem, block, bpm, @base, times, tempo_midi, add_FREQ);
    }

    internal static unsafe void ayff(int fxmem, short block, short bpm, short @base, short times, short tempo_midi, short add_FREQ)
    {
        yFreqTemp_24((CEffectMemory*)fxmem, block, bpm, @base, times, tempo_midi, add_FREQ);
    }

    /// <summary>
    /// Shows a rate or step held in hundredths as a decimal with two places ("-1.05", "0.20"),
    /// the form that zu_fsto1000i reads back.
    /// </summary>
    internal static unsafe void xxsprintf(CGrafSpace* gs, int hundredths)
    {
        long abs = hundredths < 0 ? -(long)hundredths : hundredths;
        string text = (hundredths < 0 ? "-" : "") + (abs / 100) + "." + (abs % 100).ToString("00");
        sbyte* buf = stackalloc sbyte[32];
        int i = 0;
        foreach (char c in text)
        {
            buf[i++] = (sbyte)c;
        }
        buf[i] = 0;
        GrafSpaceSetString(gs, buf);
    }

    /// <summary>
    /// The master EQ bass shelf: CalcBassEqCoef for the reverb time, bass gain and crossover, its
    /// three taps written to addresses 10, 11 and 12 of the block as one batch.
    /// </summary>
    internal static unsafe void aybb(int fxmem, short block, int reverbTime, int bassGain, int bassCrossover)
    {
        int* coef = stackalloc int[3];
        CalcBassEqCoef(coef, reverbTime, bassGain, bassCrossover);
        aumf(fxmem, 0);
        aumd(fxmem, block, 10, coef[0]);
        aumd(fxmem, block, 11, coef[1]);
        aumd(fxmem, block, 12, coef[2]);
        aumg(fxmem, 0);
    }
}
