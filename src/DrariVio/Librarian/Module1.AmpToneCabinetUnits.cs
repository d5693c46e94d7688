/*
 * Parameter handlers, setup routines and modulation hooks for several effect units, plus a
 * Butterworth low-pass coefficient generator. Most handlers take a message and a UPFParam pointer,
 * convert pfp->param on PARAMFUNC_DATAWRITE, and store the result with aumd into an effect-memory
 * slot, then pass the message to auiy. The effect memory comes from a 32-bit value read at byte
 * offset 16 of the UPFParam, the block from a short at offset 12, and the pid from the short at
 * offset 0. Four amp groups (Vintage, Modern, HighGain, Bass) each repeat the same set of level,
 * tone, wet/dry, setup, modulation and on/off members. Tone handlers read sibling parameters so
 * that each write passes all three band values to aynk.
 */
namespace DrariVio.Librarian
{
    using System;

    internal partial class Module1
    {
        /// <summary>
        /// Level handler that writes slot 0x11. Along with axwq, axyr and axyw, it uses 0..0x63 as
        /// the first range and also answers PFM_DISPLAY_TO_VALUE.
        /// </summary>
        internal static unsafe int axwo(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    // The first end value passed to aymz is 0xccccccc and the second is
                    // 0x7fffffff. Other ranges used in this file differ, so changing the range or
                    // the end values here changes the stored level only for this control.
                    int level = aymz(pfp->param, 0, 0x63, 0xccccccc, 0x7fffffff);
                    // The UPFParam is read as raw bytes. The int at offset 16 is cast to a
                    // CEffectMemory pointer, and the short at offset 12 is the block. All direct
                    // writes in this file use this same layout.
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x11, level);
                    // Returns after the write, so auiy still sees the DATAWRITE message.
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    // Integer division truncates. If zu_fsto1000i returns 5000, the result is 4; a
                    // return of 5999 also gives 4, and 1000 gives 0.
                    return (zu_fsto1000i(pfp->src) / 0x3e8) - 1;
            }
            // Every message other than the two handled above goes to auiy unchanged.
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 0x12 through ayna, using 0..100 and end values 0 and 0x326c0000. auiy runs
        /// for every message, including after the write.
        /// </summary>
        internal static unsafe int axwp(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x326c0000);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x12, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 0x10 through aynb. The end values are passed in the order 0x7fffffff, then
        /// 0.
        /// </summary>
        internal static unsafe int axwq(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int level = aynb(pfp->param, 0, 0x63, 0x7fffffff, 0);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x10, level);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    return (zu_fsto1000i(pfp->src) / 0x3e8) - 1;
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Wet/dry for the Vintage group. The value 0x23 also appears in axwt and axwu, so all
        /// three must change together.
        /// </summary>
        internal static unsafe int axwr(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_wetdry_ln1(msg, pfp, 0x23);

        /// <summary>
        /// Setup for the Vintage group. It passes 1 to xutl_change_basic, then calls both drymix
        /// helpers with fixed slot numbers.
        /// </summary>
        internal static unsafe void axws(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 0x77);
            xutl_masterfx_drymix2(fxmem, block, 120, 0x7a);
        }

        /// <summary>
        /// Modulation output runs only when on is nonzero. It passes parameter indices 3, 4, 5 and
        /// the group's 0x23.
        /// </summary>
        internal static unsafe void axwt(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 3, 4, 5, 0x23, 0, 0, 0);
            }
        }

        /// <summary>
        /// On/off uses parameter index 3 and 0x23, matching axwt and axwr.
        /// </summary>
        internal static unsafe void axwu(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 3, 0x23, on);
        }

        /// <summary>
        /// Fixes the amp type at Vintage. The bass, middle and treble values go to aynk unchanged.
        /// </summary>
        internal static unsafe void axwv(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
        {
            aynk(SV1GuitarAmpGroup.EGuitarAmpType.Vintage, bass_int, middle_int, treble_int, pfp);
        }

        /// <summary>
        /// Writes slot 0x33 through aymz. The Modern, HighGain and Bass groups write the same slot
        /// through ayna.
        /// </summary>
        internal static unsafe int axww(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = aymz(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x33, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 0x34, the same slot the modulation overrides in the other groups target.
        /// </summary>
        internal static unsafe int axwx(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x34, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Bass tone write for Vintage. The incoming value comes from pfp-&gt;param, while middle
        /// and treble are read back at indices 3 and 4, so aynk receives all three bands.
        /// </summary>
        internal static unsafe int axwy(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = pfp->param;
                // The first short of the UPFParam serves as the pid for gp_getparamvalue.
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Vintage, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Middle tone write. Bass is read from index 2 and treble from index 4.
        /// </summary>
        internal static unsafe int axwz(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = pfp->param;
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Vintage, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Treble tone write. Bass is read from index 2 and middle from index 3.
        /// </summary>
        internal static unsafe int axxa(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = pfp->param;
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Vintage, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 0x35 through aymz, using 0..100 and end values 0 and 0x7fffffff.
        /// </summary>
        internal static unsafe int axxb(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = aymz(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x35, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Wet/dry for the Modern group. The value 0x56 is shared with axxe and axxf.
        /// </summary>
        internal static unsafe int axxc(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_wetdry_ln1(msg, pfp, 0x56);

        /// <summary>
        /// Setup for the Modern group. The same three calls appear in axxo, axxz and axyk.
        /// </summary>
        internal static unsafe void axxd(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 190);
            xutl_masterfx_drymix2(fxmem, block, 0xbf, 0xc1);
        }

        /// <summary>
        /// Modern modulation. When on is nonzero it runs the generic output with indices 6, 7, 8
        /// and 0x56. When modsrc also equals the source stored at index 9, it recomputes slot 0x34
        /// from index 1 offset by the depth at index 10.
        /// </summary>
        internal static unsafe void axxe(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 0x56, 0, 0, 0);
                // The cast compares the enum against the stored source number, so the override
                // applies only to the selected source.
                if (((int) modsrc) == gp_getparamvalue(pid, 9, 0, 0))
                {
                    // Depth is the index-10 amount times the incoming val. The product is divided
                    // by 0x7f on the next line.
                    int depth = gp_getparamvalue(pid, 10, 0, 0) * val;
                    // Example: index 1 = 50, index 10 = 60 and val = 64 give 60·64 = 3840, and
                    // 3840 / 127 = 30 after truncation, so level is 80.
                    int level = gp_getparamvalue(pid, 1, 0, 0) + (depth / 0x7f);
                    // Clamps level to 0..100. With index 1 = 50, index 10 = 60 and val = 127,
                    // level reaches 110 and becomes 100; a negative result becomes 0.
                    if (level < 0)
                    {
                        level = 0;
                    }
                    else
                    {
                        int clamped;
                        if (level > 100)
                        {
                            clamped = 100;
                        }
                        else
                        {
                            clamped = level;
                        }
                        level = clamped;
                    }
                    // The clamped level is converted with the same ayna range used by axxi, so the
                    // override and the direct control store comparable values.
                    depth = ayna(level, 0, 100, 0, 0x7fffffff);
                    aumd(fxmem, block, 0x34, depth);
                }
            }
        }

        /// <summary>
        /// On/off for the Modern group, using index 6 and 0x56.
        /// </summary>
        internal static unsafe void axxf(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 6, 0x56, on);
        }

        /// <summary>
        /// Fixes the amp type at Modern. The rest matches axwv.
        /// </summary>
        internal static unsafe void axxg(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
        {
            aynk(SV1GuitarAmpGroup.EGuitarAmpType.Modern, bass_int, middle_int, treble_int, pfp);
        }

        /// <summary>
        /// Writes slot 0x33 through ayna, using 0..100 and end values 0 and 0x7fffffff.
        /// </summary>
        internal static unsafe int axxh(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x33, level);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axxi(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x34, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Bass tone write for Modern. Middle and treble are read back from indices 3 and 4.
        /// </summary>
        internal static unsafe int axxj(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = pfp->param;
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Modern, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Middle tone write for Modern, using the same read-back pattern.
        /// </summary>
        internal static unsafe int axxk(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = pfp->param;
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Modern, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Treble tone write for Modern.
        /// </summary>
        internal static unsafe int axxl(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = pfp->param;
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Modern, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axxm(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                // This control writes zero at 0 and full scale at 100.
                int level = aymz(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x35, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Wet/dry for the HighGain group, again using 0x56.
        /// </summary>
        internal static unsafe int axxn(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_wetdry_ln1(msg, pfp, 0x56);

        /// <summary>
        /// Setup for the HighGain group, identical in its calls to axxd.
        /// </summary>
        internal static unsafe void axxo(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 190);
            xutl_masterfx_drymix2(fxmem, block, 0xbf, 0xc1);
        }

        /// <summary>
        /// HighGain modulation, with the same source check, clamp to 0..100 and slot-0x34 write as
        /// axxe.
        /// </summary>
        internal static unsafe void axxp(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 0x56, 0, 0, 0);
                if (((int) modsrc) == gp_getparamvalue(pid, 9, 0, 0))
                {
                    int depth = gp_getparamvalue(pid, 10, 0, 0) * val;
                    // The division by 0x7f happens before the addition, so small products truncate
                    // to zero. For example, 2·60 = 120 gives 0.
                    int level = gp_getparamvalue(pid, 1, 0, 0) + (depth / 0x7f);
                    if (level < 0)
                    {
                        level = 0;
                    }
                    else
                    {
                        int clamped;
                        if (level > 100)
                        {
                            clamped = 100;
                        }
                        else
                        {
                            clamped = level;
                        }
                        level = clamped;
                    }
                    depth = ayna(level, 0, 100, 0, 0x7fffffff);
                    aumd(fxmem, block, 0x34, depth);
                }
            }
        }

        /// <summary>
        /// On/off for the HighGain group.
        /// </summary>
        internal static unsafe void axxq(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 6, 0x56, on);
        }

        /// <summary>
        /// Fixes the amp type at HighGain.
        /// </summary>
        internal static unsafe void axxr(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
        {
            aynk(SV1GuitarAmpGroup.EGuitarAmpType.HighGain, bass_int, middle_int, treble_int, pfp);
        }

        internal static unsafe int axxs(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x33, level);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axxt(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x34, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Bass tone write for HighGain, with the other two bands read from indices 3 and 4.
        /// </summary>
        internal static unsafe int axxu(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = pfp->param;
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.HighGain, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axxv(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = pfp->param;
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.HighGain, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axxw(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = pfp->param;
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.HighGain, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 0x35 through aymz, matching axxb and axxm.
        /// </summary>
        internal static unsafe int axxx(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = aymz(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x35, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Wet/dry for the Bass group.
        /// </summary>
        internal static unsafe int axxy(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_wetdry_ln1(msg, pfp, 0x56);

        internal static unsafe void axxz(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 190);
            xutl_masterfx_drymix2(fxmem, block, 0xbf, 0xc1);
        }

        /// <summary>
        /// Modulation for the amp type handled by axyc, using the same structure as axxe.
        /// </summary>
        internal static unsafe void axya(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 0x56, 0, 0, 0);
                if (((int) modsrc) == gp_getparamvalue(pid, 9, 0, 0))
                {
                    int depth = gp_getparamvalue(pid, 10, 0, 0) * val;
                    int level = gp_getparamvalue(pid, 1, 0, 0) + (depth / 0x7f);
                    if (level < 0)
                    {
                        level = 0;
                    }
                    else
                    {
                        int clamped;
                        if (level > 100)
                        {
                            clamped = 100;
                        }
                        else
                        {
                            clamped = level;
                        }
                        level = clamped;
                    }
                    depth = ayna(level, 0, 100, 0, 0x7fffffff);
                    aumd(fxmem, block, 0x34, depth);
                }
            }
        }

        internal static unsafe void axyb(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 6, 0x56, on);
        }

        /// <summary>
        /// Fixes the amp type at Bass.
        /// </summary>
        internal static unsafe void axyc(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
        {
            aynk(SV1GuitarAmpGroup.EGuitarAmpType.Bass, bass_int, middle_int, treble_int, pfp);
        }

        internal static unsafe int axyd(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x33, level);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axye(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x34, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Bass tone write for the Bass amp type.
        /// </summary>
        internal static unsafe int axyf(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = pfp->param;
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Bass, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axyg(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = pfp->param;
                int treble_int = gp_getparamvalue(*(((short*) pfp)), 4, 0, 0);
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Bass, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        internal static unsafe int axyh(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int bass_int = gp_getparamvalue(*(((short*) pfp)), 2, 0, 0);
                int middle_int = gp_getparamvalue(*(((short*) pfp)), 3, 0, 0);
                int treble_int = pfp->param;
                aynk(SV1GuitarAmpGroup.EGuitarAmpType.Bass, bass_int, middle_int, treble_int, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 0x35 through aymz.
        /// </summary>
        internal static unsafe int axyi(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = aymz(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x35, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Wet/dry using 0x56, shared with axyl and axym.
        /// </summary>
        internal static unsafe int axyj(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_wetdry_ln1(msg, pfp, 0x56);

        internal static unsafe void axyk(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 2);
            xutl_masterfx_drymix1(fxmem, block, 190);
            xutl_masterfx_drymix2(fxmem, block, 0xbf, 0xc1);
        }

        /// <summary>
        /// The on check wraps only the xutl_dmod_out_ln call. The source match against index 9 and
        /// the slot-0x34 write that follows sit outside it.
        /// </summary>
        internal static unsafe void axyl(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 0x56, 0, 0, 0);
            }
            if (((int) modsrc) == gp_getparamvalue(pid, 9, 0, 0))
            {
                int depth = gp_getparamvalue(pid, 10, 0, 0) * val;
                // Same arithmetic as axxe: index 1 plus the product of index 10 and val divided by
                // 127, then clamped to 0..100.
                int level = gp_getparamvalue(pid, 1, 0, 0) + (depth / 0x7f);
                if (level < 0)
                {
                    level = 0;
                }
                else
                {
                    int clamped;
                    if (level > 100)
                    {
                        clamped = 100;
                    }
                    else
                    {
                        clamped = level;
                    }
                    level = clamped;
                }
                depth = ayna(level, 0, 100, 0, 0x7fffffff);
                aumd(fxmem, block, 0x34, depth);
            }
        }

        /// <summary>
        /// On/off using index 6 and 0x56.
        /// </summary>
        internal static unsafe void axym(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 6, 0x56, on);
        }

        /// <summary>
        /// Frequency handler that passes 14, the same slot axzb writes after modulation.
        /// </summary>
        internal static unsafe int axyn(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_frqpf(msg, pfp, 14);

        internal static unsafe int axyo(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_frqamtpf(msg, pfp);

        /// <summary>
        /// Writes three slots (0x13, 20, 0x15) from a mode and an intensity. In each mode, one slot
        /// gets the intensity-derived level and the other two get fixed values. A mode outside 0..2
        /// matches no case, and nothing is written.
        /// </summary>
        internal static unsafe void axyq(int mode, int intensity, UPFParam* pfp)
        {
            int level;
            switch (mode)
            {
                // Mode 0: slot 0x13 takes the level (end values 0x26666666 to 0x7fffffff), slot 20
                // is 0, and slot 0x15 is 0x7fffffff.
                case 0:
                    level = ayna(intensity, 0, 0x63, 0x26666666, 0x7fffffff);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x13, level);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 20, 0);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x15, 0x7fffffff);
                    break;

                // Mode 1: slot 0x13 is 0x7fffffff, slot 20 is 0, and slot 0x15 takes the level.
                // The level's end values run from 0x4ccccccc down to 0xccccccc.
                case 1:
                    level = ayna(intensity, 0, 0x63, 0x4ccccccc, 0xccccccc);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x13, 0x7fffffff);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 20, 0);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x15, level);
                    break;

                // Mode 2: slots 0x13 and 0x15 are both 0x3fffffff, and slot 20 takes the level
                // (end values 0x20000000 to 0x6ccccccc).
                case 2:
                    level = ayna(intensity, 0, 0x63, 0x20000000, 0x6ccccccc);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x13, 0x3fffffff);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 20, level);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x15, 0x3fffffff);
                    break;
            }
        }

        /// <summary>
        /// Intensity handler. It reads the current mode from index 2 so that all three slots in
        /// axyq are refreshed together.
        /// </summary>
        internal static unsafe int axyr(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    // The intensity is the incoming pfp->param. The mode is the stored value, not
                    // the one being written.
                    axyq(gp_getparamvalue(*(((short*) pfp)), 2, 0, 0), pfp->param, pfp);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    return (zu_fsto1000i(pfp->src) / 0x3e8) - 1;
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Mode handler, the counterpart of axyr. It takes the new mode from pfp-&gt;param and the
        /// intensity from index 1, so changing either parameter rewrites all three slots.
        /// </summary>
        internal static unsafe int axyt(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int mode = pfp->param;
                int intensity = gp_getparamvalue(*(((short*) pfp)), 1, 0, 0);
                axyq(mode, intensity, pfp);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 0x19 through ayna, using 0..100 and end values 0 and 0x7fffffff.
        /// </summary>
        internal static unsafe int axyu(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int level = ayna(pfp->param, 0, 100, 0, 0x7fffffff);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x19, level);
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Writes slot 15 using 0..0x63 and end values 0x8000000 to 0x7fffffff. It converts display
        /// values the same way as axwo.
        /// </summary>
        internal static unsafe int axyw(EParamFuncMessage msg, UPFParam* pfp)
        {
            switch (msg)
            {
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int level = ayna(pfp->param, 0, 0x63, 0x8000000, 0x7fffffff);
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 15, level);
                    return auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                }

                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    return (zu_fsto1000i(pfp->src) / 0x3e8) - 1;
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Mode 0 stores 0x40000000 and mode 1 stores its negative into slot 0x25. Any other mode
        /// writes nothing, but still reaches auiy.
        /// </summary>
        internal static unsafe int axyy(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int mode = pfp->param;
                if (mode == 0)
                {
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x25, 0x40000000);
                }
                else if (mode == 1)
                {
                    aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x25, -1073741824);
                }
            }
            return auiy(msg, pfp);
        }

        /// <summary>
        /// Wet/dry through xutl_wetdry, with the pair 0x11 and 0x10 that axzb and axzc also pass.
        /// </summary>
        internal static unsafe int axyz(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_wetdry(msg, pfp, 0x11, 0x10);

        /// <summary>
        /// Setup that passes 1 to xutl_change_basic, then calls xutl_masterfx_drymix1 with 0x6b and
        /// with 110.
        /// </summary>
        internal static unsafe void axza(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix1(fxmem, block, 0x6b);
            xutl_masterfx_drymix1(fxmem, block, 110);
        }

        /// <summary>
        /// Modulation through xutl_dmod_out with indices 6, 7, 8 and the pair 0x11 and 0x10. When
        /// modsrc matches index 9, it also writes a coefficient to slot 14 from index 0 shifted by
        /// a modulation amount.
        /// </summary>
        internal static unsafe void axzb(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out(fxmem, block, pid, modsrc, val, 6, 7, 8, 0x11, 0x10, 0);
                if (((int) modsrc) == gp_getparamvalue(pid, 9, 0, 0))
                {
                    int baseValue = gp_getparamvalue(pid, 0, 0, 0);
                    // The index-10 value is doubled before xutl_val2frq, and that result is
                    // multiplied by val. It is divided by 0x7f on the next line.
                    int amount = xutl_val2frq(gp_getparamvalue(pid, 10, 0, 0) * 2) * val;
                    // Both terms go through xutl_val2frq before they are added, and the sum goes
                    // through xutl_frq2coe, so the offset is applied in xutl_val2frq's output
                    // units.
                    int coefficient = xutl_frq2coe(xutl_val2frq(baseValue) + (amount / 0x7f));
                    int clamped;
                    // Raises any coefficient below 0x2300 to 0x2300. Values at or above it pass
                    // through unchanged.
                    if (coefficient >= 0x2300)
                    {
                        clamped = coefficient;
                    }
                    else
                    {
                        clamped = 0x2300;
                    }
                    coefficient = clamped;
                    aumd(fxmem, block, 14, coefficient);
                }
            }
        }

        /// <summary>
        /// On/off through xutl_onoff with index 6 and the 0x11 and 0x10 pair.
        /// </summary>
        internal static unsafe void axzc(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff(fxmem, block, pid, 6, 0x11, 0x10, on);
        }

        /// <summary>
        /// One parameter drives two slots: gain into 0x34 and mix into 0x37. Both use 0..100 and
        /// share 0x7fffffff as the first end value.
        /// </summary>
        internal static unsafe int axze(EParamFuncMessage msg, UPFParam* pfp)
        {
            int result;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int gain = aymz(pfp->param, 0, 100, 0x7fffffff, 0x3330000);
                // Differs from the gain line only in its second end value, 0 instead of 0x3330000.
                int mix = aymz(pfp->param, 0, 100, 0x7fffffff, 0);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x34, gain);
                aumd((CEffectMemory*) *((int*) (((byte*) pfp) + 16)), *((short*) (((byte*) pfp) + 12)), 0x37, mix);
                result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
            }
            else
            {
                result = auiy(msg, pfp);
            }
            return result;
        }

        internal static unsafe int axzf(EParamFuncMessage msg, UPFParam* pfp) => 
            xgp_cabinet_trimpf(msg, pfp, 0);

        /// <summary>
        /// The six values 0x2d, 0x2e, 0x2f, 0x30, 0x2b and 0x2c are passed in this order to both
        /// xgp_cabinet_typepf and xgp_cabinet_airpf, so they must change together.
        /// </summary>
        internal static unsafe int axzg(EParamFuncMessage msg, UPFParam* pfp) => 
            xgp_cabinet_typepf(msg, pfp, 1, 0x2d, 0x2e, 0x2f, 0x30, 0x2b, 0x2c, 0, 0x2a, 0x29, 0x15, 0x1a, 0x1f, 0x24);

        internal static unsafe int axzh(EParamFuncMessage msg, UPFParam* pfp) => 
            xgp_cabinet_airpf(msg, pfp, 0x2d, 0x2e, 0x2f, 0x30, 0x2b, 0x2c);

        /// <summary>
        /// Wet/dry using 0x31, shared with axzk and axzl, whose parameter indices start at 4.
        /// </summary>
        internal static unsafe int axzi(EParamFuncMessage msg, UPFParam* pfp) => 
            xutl_wetdry_ln1(msg, pfp, 0x31);

        /// <summary>
        /// Setup that passes 1 to xutl_change_basic, then calls xutl_masterfx_drymix2 twice with
        /// two slot pairs.
        /// </summary>
        internal static unsafe void axzj(CEffectMemory* fxmem, short block)
        {
            xutl_change_basic(fxmem, block, 1);
            xutl_masterfx_drymix2(fxmem, block, 0x53, 0x55);
            xutl_masterfx_drymix2(fxmem, block, 0x56, 0x58);
        }

        internal static unsafe void axzk(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
        {
            if (on != 0)
            {
                xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 4, 5, 6, 0x31, 0, 0, 0);
            }
        }

        internal static unsafe void axzl(CEffectMemory* fxmem, short block, short pid, int on)
        {
            xutl_onoff_ln1(fxmem, block, pid, 4, 0x31, on);
        }

        /// <summary>
        /// Widens both arguments to double for Math.Pow and narrows the result back to float.
        /// </summary>
        internal static float powf(float _X, float _Y) => 
            ((float) Math.Pow((double) _X, (double) _Y));

        /// <summary>
        /// Fills taps with Butterworth low-pass sections and returns the section count. Each
        /// section uses six ints: three numerator coefficients, two denominator coefficients and a
        /// shift. An odd order puts a first-order section first, and the rest are second-order
        /// sections. Coefficients are scaled by 2^30, so taps must hold at least 6 × ((order + 1) /
        /// 2) ints.
        /// </summary>
        internal static unsafe int LP_Butt(float freq, float SampleRate, int order, int* taps)
        {
            // A zero sample rate returns 0 without touching taps, which avoids dividing by zero on
            // the next lines.
            if (SampleRate == 0f)
            {
                return 0;
            }
            // Example: order 5 gives oddOrder 1 and sections 3 (one first-order and two
            // second-order). Order 4 gives oddOrder 0 and sections 2.
            int oddOrder = order % 2;
            int sections = (oddOrder + order) / 2;
            // Prewarps the cutoff for the bilinear transform as 2·tan(π·freq/SampleRate). With
            // freq at a quarter of the rate, tan(π/4) = 1, so warped = 2.
            double warped = Math.Tan((((double) freq) / ((double) SampleRate)) * 3.1415926535897931) * 2.0;
            // The first-order section is the bilinear form of w/(s+w): both numerator taps are
            // w/(w+2), and the feedback tap is (w−2)/(w+2). With warped = 2, these are 0.5 and 0.
            if (oddOrder == 1)
            {
                double firstNorm = warped + 2.0;
                double firstGain = warped / firstNorm;
                int firstShift = 0;
                // Doubles a small gain until it reaches at least 0.25 and counts the doublings in
                // the shift. For example, 0.1 becomes 0.2, then 0.4, giving shift 2. The stored
                // gain is the true gain times 2^shift.
                if (firstGain < 0.25)
                {
                    do
                    {
                        firstGain *= 2.0;
                        firstShift++;
                    }
                    while (firstGain < 0.25);
                }
                // taps[5] holds the shift, and taps[0..4] hold b0, b1, b2 = 0, a1 and a2 = 0. The
                // pointer then moves six ints ahead so the second-order sections follow.
                taps[5] = firstShift;
                int firstCoefficient = (int) (firstGain * 1073741824.0);
                taps[0] = firstCoefficient;
                taps[1] = firstCoefficient;
                taps[2] = 0;
                taps[3] = (int) (((warped - 2.0) / firstNorm) * 1073741824.0);
                taps[4] = 0;
                taps = (int*) &(taps[6]);
            }
            // Second-order sections are numbered from oddOrder, so an odd order starts at 1 and
            // stops before sections. Order 3 therefore produces exactly one second-order section.
            int section = oddOrder;
            if (oddOrder < sections)
            {
                double orderValue = (double) order;
                double phaseOffset = orderValue - 1.0;
                double phaseScale = orderValue * 2.0;
                double twiceWarped = warped * 2.0;
                double feedback = (twiceWarped * warped) - 8.0;
                double warpedSquared = warped * warped;
                // Points one past the section start, so sectionTaps[-1] is b0, [0] b1, [1] b2, [2]
                // a1, [3] a2 and [4] the shift.
                int* sectionTaps = (int*) &(taps[1]);
                int indexOffset = 1 - oddOrder;
                do
                {
                    // pole is −2·cos((2k + order − 1)π / (2·order)), where k is the pair number
                    // starting at 1. For order 2, this is −2·cos(3π/4) ≈ 1.414. For order 3 with k
                    // = 1, it is −2·cos(2π/3) = 1.
                    double pole = Math.Cos(((((indexOffset + section) * 2.0) + phaseOffset) / phaseScale) * 3.1415926535897931) * -2.0;
                    double damping = twiceWarped * pole;
                    // Bilinear mapping of s² + pole·w·s + w², with s = 2(z−1)/(z+1). The
                    // normalizer is 4 + 2·w·pole + w², and both numerator ends equal w² / norm.
                    double norm = (damping + 4.0) + warpedSquared;
                    double gain = warpedSquared / norm;
                    int shift = 0;
                    if (gain < 0.25)
                    {
                        do
                        {
                            gain *= 2.0;
                            shift++;
                        }
                        while (gain < 0.25);
                    }
                    sectionTaps[4] = shift;
                    int coefficient = (int) (gain * 1073741824.0);
                    sectionTaps[-1] = coefficient;
                    // The middle numerator tap is computed as twice the gain after shifting, so it
                    // carries the same 2^shift factor as the other two.
                    sectionTaps[0] = (int) ((gain * 2.0) * 1073741824.0);
                    sectionTaps[1] = coefficient;
                    // The denominator taps are (2w² − 8)/norm and (4 − 2·w·pole + w²)/norm. They
                    // are not shifted.
                    sectionTaps[2] = (int) ((feedback / norm) * 1073741824.0);
                    sectionTaps[3] = (int) ((((4.0 - damping) + warpedSquared) / norm) * 1073741824.0);
                    // Advances six ints to the next section's b1 slot, keeping the [-1] to [4]
                    // layout for the next pass.
                    sectionTaps = (int*) &(sectionTaps[6]);
                    section++;
                }
                while (section < sections);
            }
            // The returned count covers the first-order section too, so a caller can size or walk
            // taps as count × 6 ints.
            return sections;
        }
    }
}
