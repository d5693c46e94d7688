// Stand-in for the keyboard's tone generator (the device, its code is not here): the sample
// decompression that apzl calls (TGDecompSwapped, TGDecompLinear) and the trigger set-up that
// InitOscillator calls (aopo). A sample byte is widened to 16 bits and scaled by the gain (the
// swapped form takes each byte pair in turn the other way round); the coefficients are not
// used. The trigger starts as ResetTrigger leaves it.
internal partial class Module1
{
    private static unsafe bool TGDecomp(sbyte* pscIn, short* psOut, uint uLength, float fGain, uint swap)
    {
        for (uint i = 0; i < uLength; i++)
        {
            uint from = (i ^ swap) < uLength ? i ^ swap : i;
            float value = pscIn[from] * 256f * fGain;
            psOut[i] = (short)(value > 32767f ? 32767f : value < -32768f ? -32768f : value);
        }
        return true;
    }

    internal static unsafe bool TGDecompSwapped(sbyte* pscIn, short* psOut, uint uLength, short* psCoef, float fGain)
    {
        return TGDecomp(pscIn, psOut, uLength, fGain, 1u);
    }

    internal static unsafe bool TGDecompLinear(sbyte* pscIn, short* psOut, uint uLength, short* psCoef, float fGain)
    {
        return TGDecomp(pscIn, psOut, uLength, fGain, 0u);
    }

    internal static unsafe void aopo(CPCMOsc.CTrigger* trigger)
    {
        ResetTrigger(trigger);
    }
}
