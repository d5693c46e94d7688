// The shapes in which the handlers call the text readers, the wah writers and the rate writer:
// the text and the effect memory as the 32-bit ints the handlers hold (pfp+12 and pfp+16).
namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>
        /// Reads the number in the text at address s, the int a handler holds at pfp+12.
        /// TempoFromText reads "40.00" through it as 4000000 and divides by 1000 to get 4000.
        /// </summary>
        internal static unsafe int zu_fsto100000i(int s)
        {
            // The cast selects the sbyte* overload. Without it, the call would resolve to this int
            // overload and recurse without end.
            return zu_fsto100000i((sbyte*)s);
        }

        /// <summary>
        /// This and the three mpeq readers below only turn the int into a text pointer and pass it
        /// on.
        /// </summary>
        internal static unsafe int xgp_mpeq_qtkstovalue(int s)
        {
            return xgp_mpeq_qtkstovalue((sbyte*)s);
        }

        internal static unsafe int xgp_mpeq_f1tkstovalue(int s)
        {
            return xgp_mpeq_f1tkstovalue((sbyte*)s);
        }

        internal static unsafe int xgp_mpeq_f2tkstovalue(int s)
        {
            return xgp_mpeq_f2tkstovalue((sbyte*)s);
        }

        internal static unsafe int xgp_mpeq_f3tkstovalue(int s)
        {
            return xgp_mpeq_f3tkstovalue((sbyte*)s);
        }

        internal static unsafe int xgp_mpeq_f4tkstovalue(int s)
        {
            return xgp_mpeq_f4tkstovalue((sbyte*)s);
        }

        /// <summary>
        /// Turns fxmem (the int at pfp+16) into the effect memory pointer; the other arguments pass
        /// unchanged.
        /// </summary>
        internal static unsafe void xgp_wah_freqs(int fxmem, short block, int btm, int top, int mode, short wah_manu, short wah_d_env, short wah_d_dmod, short wah_d_lfo)
        {
            xgp_wah_freqs((CEffectMemory*)fxmem, block, btm, top, mode, wah_manu, wah_d_env, wah_d_dmod, wah_d_lfo);
        }

        internal static unsafe void xgp_wah_response(int fxmem, short block, int mode, int rate, short wah_rate, short wah_hold)
        {
            xgp_wah_response((CEffectMemory*)fxmem, block, mode, rate, wah_rate, wah_hold);
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// Forwards to the CEffectMemory* overload, the one yFreqNormal calls.
    /// </summary>
    internal static unsafe void StoreFrequency(int fxmem, short block, int val, short add_FREQ)
    {
        StoreFrequency((CEffectMemory*)fxmem, block, val, add_FREQ);
    }
}
