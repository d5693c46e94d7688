// The pitch shifter's pitch words and the tempo delay writer of the tempo-synced delays.
internal partial class Module1
{
    /// <summary>The pitch shifter's pitch words for the mode: semitones and cents.</summary>
    internal static unsafe void ayie(CEffectMemory* fxmem, short block, int mode, int semitones, int cents)
    {
        WritePitchCoef(fxmem, block, (short)mode, 0, semitones, cents);
    }

    /// <summary>
    /// Tempo delay: the delay for times notes of 1/base at the tempo bpm (below 4000 the MIDI
    /// tempo), as the delay handlers compute it, capped at 261663 (the limit awjk checks), at word 0.
    /// </summary>
    internal static unsafe void awjf(int fxmem, short block, short bpm, short @base, short times, short tempoMidi)
    {
        short tempo = bpm >= 4000 ? bpm : tempoMidi;
        int delay = xutl_bpm2dly(tempo, times, @base, 0);
        if (delay > 261663)
        {
            delay = 261663;
        }
        aumd(fxmem, block, 0, delay);
    }
}
