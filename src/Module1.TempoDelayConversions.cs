/*
 * Converts panel parameter values into coefficients, delay offsets and levels, and writes them to
 * effect memory; it also converts display values back into parameter steps. Each handler takes a
 * message and a UPFParam pointer. On PARAMFUNC_DATAWRITE it reads the part number at offset 0, the
 * value being written at offset 8, a short at offset 12 and an effect-memory pointer at offset 16,
 * then writes through effset, yFreqTemp or a coefficient routine. On PFM_DISPLAY_TO_VALUE some
 * handlers turn the int at offset 12 back into a step; every other message goes to yPFrangeFree.
 * The tempo handlers share state through the part's stored parameters: the handler for the edited
 * value takes that value from the block and reads its siblings (BPM, base, times, sync flag) with
 * gp_getparamvalue, so each write recomputes from the full current set.
 */
using DrariVio.Librarian;

internal partial class Module1
{
    /// <summary>
    /// Write handler for the base value of a tempo-synced frequency. It recomputes only when the
    /// flag read through nSID_BPMMIDICHECK is nonzero; with the flag at zero a write leaves effect
    /// memory untouched. Write messages return 0, and other messages return whatever yPFrangeFree
    /// gives.
    /// </summary>
    internal unsafe static int xutl_basepf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nSID_BPMMIDICHECK, short nSID_BPM, short nSID_TIMES, int nTEMPOREFERENCE)
    {
        short nPART;
        int xutl_basepf;
        xutl_basepf = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDICHECK, 0, 0) != 0)
            {
                int nTIMES, nBASE;
                int nBPM = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                // The base being written comes from offset 8 of the block, while BPM and times are
                // read back from the part.
                nBASE = *(int*)((byte*)pnStruct + 8);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                // All values are narrowed to short before the call, so anything outside
                // -32768..32767 wraps.
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), (short)nBPM, (short)nBASE, (short)nTIMES, (short)nTEMPOREFERENCE, nADD_FREQ);
            }
        }
        else
        {
            xutl_basepf = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_basepf;
    }

    /// <summary>
    /// BPM write handler that uses yFreqTemp_24 and also maintains the flag at nSID_TEMPO. The flag
    /// is 1 only when sync is on and the BPM is below 4000; it is cleared in every other write
    /// case, including when sync is off.
    /// </summary>
    internal unsafe static int xutl_bpmpf_24(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nSID_BPMMIDIFLAGE, short nSID_BASE, short nSID_TIMES, short nSID_TEMPO, int nTEMPOREFERENCE)
    {
        short nPART;
        int nVAL;
        int xutl_bpmpf_24;
        xutl_bpmpf_24 = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBPM = *(int*)((byte*)pnStruct + 8);
                int nTIMES, nBASE;
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                yFreqTemp_24(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), (short)nBPM, (short)nBASE, (short)nTIMES, (short)nTEMPOREFERENCE, nADD_FREQ);
                // The comparison uses the 32-bit value taken from the block, before it is cast to
                // short: 3999 stores 1 and 4000 stores 0.
                if (nBPM < 4000)
                {
                    gp_directstorevalue(nPART, nSID_TEMPO, 1);
                }
                else
                {
                    gp_directstorevalue(nPART, nSID_TEMPO, 0);
                }
            }
            else
            {
                gp_directstorevalue(nPART, nSID_TEMPO, 0);
            }
        }
        else if (nMessage == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            // Any converted result from 1 to 3999999 is raised to 4000000, so the smallest nonzero
            // return is 4000, the same value as the flag threshold. For example, 2500000 becomes
            // 4000000 and returns 4000, 0 returns 0, and 12000000 returns 12000.
            nVAL = zu_fsto100000i(*(int*)((byte*)pnStruct + 12));
            if (nVAL >= 1 && nVAL <= 3999999)
            {
                nVAL = 4000000;
            }
            xutl_bpmpf_24 = nVAL / 1000;
        }
        else
        {
            xutl_bpmpf_24 = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_bpmpf_24;
    }

    /// <summary>
    /// Same as xutl_basepf, but it writes through yFreqTemp_24, and the sync flag is read from
    /// nSID_BPMMIDIFLAGE.
    /// </summary>
    internal unsafe static int xutl_basepf_24(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nSID_BPMMIDIFLAGE, short nSID_BPM, short nSID_TIMES, int nTEMPOREFERENCE)
    {
        short nPART;
        int xutl_basepf_24;
        xutl_basepf_24 = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBPM = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                int nTIMES, nBASE;
                nBASE = *(int*)((byte*)pnStruct + 8);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                yFreqTemp_24(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), (short)nBPM, (short)nBASE, (short)nTIMES, (short)nTEMPOREFERENCE, nADD_FREQ);
            }
        }
        else
        {
            xutl_basepf_24 = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_basepf_24;
    }

    /// <summary>
    /// Write handler for the times value. The new times comes from the block, and BPM and base are
    /// read from the part. Display-to-value divides the zu_fsto1000i result by 1000; for example,
    /// 4000 gives 4.
    /// </summary>
    internal unsafe static int xutl_timespf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nSID_BPMMIDIFLAGE, short nSID_BPM, short nSID_BASE, int nTEMPOREFERENCE)
    {
        short nPART;
        int xutl_timespf;
        xutl_timespf = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBASE;
                int nBPM = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                // The fifth argument is the times being written, taken from offset 8 and narrowed
                // to short inside the call.
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), (short)nBPM, (short)nBASE, (short)*(int*)((byte*)pnStruct + 8), (short)nTEMPOREFERENCE, nADD_FREQ);
            }
        }
        else if (nMessage == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            xutl_timespf = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 1000;
        }
        else
        {
            xutl_timespf = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_timespf;
    }

    /// <summary>
    /// Same flow as xutl_timespf, but the coefficient is produced by yFreqTemp_24.
    /// </summary>
    internal unsafe static int xutl_timespf_24(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nSID_BPMMIDIFLAGE, short nSID_BPM, short nSID_BASE, int nTEMPOREFERENCE)
    {
        short nPART;
        int xutl_timespf_24;
        xutl_timespf_24 = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBASE;
                int nBPM = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                yFreqTemp_24(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), (short)nBPM, (short)nBASE, (short)*(int*)((byte*)pnStruct + 8), (short)nTEMPOREFERENCE, nADD_FREQ);
            }
        }
        else if (nMessage == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            xutl_timespf_24 = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 1000;
        }
        else
        {
            xutl_timespf_24 = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_timespf_24;
    }

    /// <summary>
    /// Writes a free-running step rate. The step is mapped by xutl_val2stp, then scaled with the
    /// same formula as xutl_frq2coe, in double. For example, nVAL 10 gives step 50, which becomes
    /// (50*32768/9375 + 1) * 65536, about 11.5 million. Steps above roughly 9374 would exceed int
    /// range and are clamped to int.MaxValue; for example, nVAL 245 gives step 9500, which clamps.
    /// Only the upper end is clamped.
    /// </summary>
    internal unsafe static void yFreqStep(CEffectMemory* pnFXmemory, short nMEMADR, int nVAL, short nADD_STEP)
    {
        double nRESBuf;
        nRESBuf = (xutl_val2stp(nVAL) * 32768.0 / 9375.0 + 1.0) * 256.0 * 256.0;
        if (nRESBuf > 2147483647.0)
        {
            nRESBuf = 2147483647.0;
        }
        effset(pnFXmemory, nMEMADR, nADD_STEP, (int)nRESBuf);
    }

    /// <summary>
    /// The write condition is the reverse of the tempo handlers: the free step is written only
    /// while the flag at nSID_BPMMIDICHECK is zero. When sync is on, the tempo handlers own the
    /// step address.
    /// </summary>
    internal unsafe static int xutl_stppf_tempo(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_STEP, short nSID_BPMMIDICHECK)
    {
        int xutl_stppf_tempo;
        xutl_stppf_tempo = 0;
        switch (nMessage)
        {
            default:
                xutl_stppf_tempo = yPFrangeFree(nMessage, pnStruct);
                break;
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                if (gp_getparamvalue(*(short*)pnStruct, nSID_BPMMIDICHECK, 0, 0) == 0)
                {
                    yFreqStep(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), *(int*)((byte*)pnStruct + 8), nADD_STEP);
                }
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // The display value is turned into a step with xutl_stp2val; see that method for
                // its breakpoints.
                xutl_stppf_tempo = xutl_stp2val(zu_fsto1000i(*(int*)((byte*)pnStruct + 12)));
                break;
        }
        return xutl_stppf_tempo;
    }

    /// <summary>
    /// Handler for the sync switch itself, with two coefficient paths. A written value of 0
    /// restores the free-running frequency (yFreqNormal with nSID_FREQ) and step (yFreqStep with
    /// nSID_STEP) and clears the tempo flag. Any nonzero value recomputes both addresses from the
    /// tempo settings and sets the flag from the BPM. There is no display-to-value case.
    /// </summary>
    internal unsafe static int xutl_bpmmidipf_s(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nADD_STEP, short nSID_FREQ, short nSID_STEP, short nSID_BPM, short nSID_BASE, short nSID_TIMES, short nSID_SBASE, short nSID_STIMES, short nSID_TEMPO, int nTEMPOREFERENCE)
    {
        short nPART;
        short nBPM;
        short nTEMPO;
        int xutl_bpmmidipf_s;
        xutl_bpmmidipf_s = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            // Here the sync state is the value being written at offset 8, not a value read from
            // the part, because this handler is what changes it.
            if (*(int*)((byte*)pnStruct + 8) == 0)
            {
                // The stored frequency and step parameters are read back from the part, so turning
                // sync off returns to their last values.
                yFreqNormal(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), gp_getparamvalue(nPART, nSID_FREQ, 0, 0), nADD_FREQ);
                yFreqStep(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), gp_getparamvalue(nPART, nSID_STEP, 0, 0), nADD_STEP);
                gp_directstorevalue(nPART, nSID_TEMPO, 0);
            }
            else
            {
                int nBPM32;
                int nTIMES, nBASE;
                int nSTIMES, nSBASE;
                nBPM32 = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                nSBASE = gp_getparamvalue(nPART, nSID_SBASE, 0, 0);
                nSTIMES = gp_getparamvalue(nPART, nSID_STIMES, 0, 0);
                // The reference tempo and the BPM are narrowed to short once and used by both
                // yFreqTemp calls below.
                nTEMPO = (short)nTEMPOREFERENCE;
                nBPM = (short)nBPM32;
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nBASE, (short)nTIMES, nTEMPO, nADD_FREQ);
                // The second write uses the S base/times pair and targets the step address
                // nADD_STEP; BPM and tempo reference are shared with the first write.
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nSBASE, (short)nSTIMES, nTEMPO, nADD_STEP);
                // The threshold is tested on the 32-bit BPM, as in xutl_bpmpf_24.
                if (nBPM32 < 4000)
                {
                    gp_directstorevalue(nPART, nSID_TEMPO, 1);
                }
                else
                {
                    gp_directstorevalue(nPART, nSID_TEMPO, 0);
                }
            }
        }
        else
        {
            xutl_bpmmidipf_s = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_bpmmidipf_s;
    }

    /// <summary>
    /// BPM write handler for the dual frequency/step form. With sync on it writes both the
    /// frequency and the step coefficients from one BPM and sets the tempo flag by the 4000
    /// threshold. With sync off it only clears the flag. Display-to-value uses the same 4000000
    /// floor as xutl_bpmpf_24.
    /// </summary>
    internal unsafe static int xutl_bpmpf_s(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nADD_STEP, short nSID_BPMMIDIFLAGE, short nSID_BASE, short nSID_TIMES, short nSID_SBASE, short nSID_STIMES, short nSID_TEMPO, int nTEMPOREFERENCE)
    {
        short nPART;
        int nVAL;
        int xutl_bpmpf_s;
        xutl_bpmpf_s = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                short nTEMPO, nBPM;
                int nBPM32 = *(int*)((byte*)pnStruct + 8);
                int nTIMES, nBASE;
                int nSTIMES, nSBASE;
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                nSBASE = gp_getparamvalue(nPART, nSID_SBASE, 0, 0);
                nSTIMES = gp_getparamvalue(nPART, nSID_STIMES, 0, 0);
                nTEMPO = (short)nTEMPOREFERENCE;
                nBPM = (short)nBPM32;
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nBASE, (short)nTIMES, nTEMPO, nADD_FREQ);
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nSBASE, (short)nSTIMES, nTEMPO, nADD_STEP);
                if (nBPM32 < 4000)
                {
                    gp_directstorevalue(nPART, nSID_TEMPO, 1);
                }
                else
                {
                    gp_directstorevalue(nPART, nSID_TEMPO, 0);
                }
            }
            else
            {
                gp_directstorevalue(nPART, nSID_TEMPO, 0);
            }
        }
        else if (nMessage == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            // Example: a converted value of 1 is raised to 4000000 and returns 4000, while 5000000
            // returns 5000.
            nVAL = zu_fsto100000i(*(int*)((byte*)pnStruct + 12));
            if (nVAL >= 1 && nVAL <= 3999999)
            {
                nVAL = 4000000;
            }
            xutl_bpmpf_s = nVAL / 1000;
        }
        else
        {
            xutl_bpmpf_s = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_bpmpf_s;
    }

    /// <summary>
    /// Write handler for the frequency base in the dual form. It rewrites both coefficients because
    /// they share the BPM. Unlike the BPM and sync handlers, it does not touch the nSID_TEMPO flag.
    /// </summary>
    internal unsafe static int xutl_basepf_s(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nADD_STEP, short nSID_BPMMIDIFLAGE, short nSID_BPM, short nSID_TIMES, short nSID_SBASE, short nSID_STIMES, int nTEMPOREFERENCE)
    {
        short nPART, nBPM, nTEMPO;
        int xutl_basepf_s;
        xutl_basepf_s = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBPM32 = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                int nTIMES, nBASE;
                int nSTIMES, nSBASE;
                // Only this value comes from the block; the other five come from the part.
                nBASE = *(int*)((byte*)pnStruct + 8);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                nSBASE = gp_getparamvalue(nPART, nSID_SBASE, 0, 0);
                nSTIMES = gp_getparamvalue(nPART, nSID_STIMES, 0, 0);
                nTEMPO = (short)nTEMPOREFERENCE;
                nBPM = (short)nBPM32;
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nBASE, (short)nTIMES, nTEMPO, nADD_FREQ);
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nSBASE, (short)nSTIMES, nTEMPO, nADD_STEP);
            }
        }
        else
        {
            xutl_basepf_s = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_basepf_s;
    }

    /// <summary>
    /// Write handler for the frequency times in the dual form. The new times is taken from offset 8
    /// and the rest from the part, and both coefficients are rewritten. Display-to-value divides by
    /// 1000.
    /// </summary>
    internal unsafe static int xutl_timespf_s(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nADD_STEP, short nSID_BPMMIDIFLAGE, short nSID_BPM, short nSID_BASE, short nSID_SBASE, short nSID_STIMES, int nTEMPOREFERENCE)
    {
        short nPART;
        int xutl_timespf_s;
        xutl_timespf_s = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBPM32 = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                short nTEMPO, nBPM;
                int nTIMES, nSTIMES, nSBASE;
                int nBASE;
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                nTIMES = *(int*)((byte*)pnStruct + 8);
                nSBASE = gp_getparamvalue(nPART, nSID_SBASE, 0, 0);
                nSTIMES = gp_getparamvalue(nPART, nSID_STIMES, 0, 0);
                nTEMPO = (short)nTEMPOREFERENCE;
                nBPM = (short)nBPM32;
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nBASE, (short)nTIMES, nTEMPO, nADD_FREQ);
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nSBASE, (short)nSTIMES, nTEMPO, nADD_STEP);
            }
        }
        else if (nMessage == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            xutl_timespf_s = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 1000;
        }
        else
        {
            xutl_timespf_s = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_timespf_s;
    }

    /// <summary>
    /// Write handler for the step base. It rewrites both the frequency and step coefficients, with
    /// the step base taken from the block. It has no display-to-value case, so that message goes to
    /// yPFrangeFree.
    /// </summary>
    internal unsafe static int xutl_sbasepf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nADD_STEP, short nSID_BPMMIDIFLAGE, short nSID_BPM, short nSID_BASE, short nSID_TIMES, short nSID_STIMES, int nTEMPOREFERENCE)
    {
        short nPART, nBPM, nTEMPO;
        int xutl_sbasepf;
        xutl_sbasepf = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBPM32 = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                int nTIMES, nBASE;
                int nSTIMES, nSBASE;
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                nSBASE = *(int*)((byte*)pnStruct + 8);
                nSTIMES = gp_getparamvalue(nPART, nSID_STIMES, 0, 0);
                nTEMPO = (short)nTEMPOREFERENCE;
                nBPM = (short)nBPM32;
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nBASE, (short)nTIMES, nTEMPO, nADD_FREQ);
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nSBASE, (short)nSTIMES, nTEMPO, nADD_STEP);
            }
        }
        else
        {
            xutl_sbasepf = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_sbasepf;
    }

    /// <summary>
    /// Write handler for the step times. Its display-to-value result is one lower than the other
    /// times handlers give for the same display value: a zu_fsto1000i result of 4000 returns 3, not
    /// 4.
    /// </summary>
    internal unsafe static int xutl_stimespf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FREQ, short nADD_STEP, short nSID_BPMMIDIFLAGE, short nSID_BPM, short nSID_BASE, short nSID_TIMES, short nSID_SBASE, int nTEMPOREFERENCE)
    {
        short nPART;
        int xutl_stimespf;
        xutl_stimespf = 0;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nPART = *(short*)pnStruct;
            if (gp_getparamvalue(nPART, nSID_BPMMIDIFLAGE, 0, 0) != 0)
            {
                int nBPM32 = gp_getparamvalue(nPART, nSID_BPM, 0, 0);
                short nTEMPO, nBPM;
                int nTIMES, nSTIMES, nSBASE;
                int nBASE;
                nBASE = gp_getparamvalue(nPART, nSID_BASE, 0, 0);
                nTIMES = gp_getparamvalue(nPART, nSID_TIMES, 0, 0);
                nSBASE = gp_getparamvalue(nPART, nSID_SBASE, 0, 0);
                nSTIMES = *(int*)((byte*)pnStruct + 8);
                nTEMPO = (short)nTEMPOREFERENCE;
                nBPM = (short)nBPM32;
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nBASE, (short)nTIMES, nTEMPO, nADD_FREQ);
                yFreqTemp(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nBPM, (short)nSBASE, (short)nSTIMES, nTEMPO, nADD_STEP);
            }
        }
        else if (nMessage == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
        {
            xutl_stimespf = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 1000 - 1;
        }
        else
        {
            xutl_stimespf = yPFrangeFree(nMessage, pnStruct);
        }
        return xutl_stimespf;
    }

    /// <summary>
    /// The depth handlers share one shape. On write they map the value at offset 8 through one
    /// depth curve and store it at the given address. Every message, writes included, then returns
    /// the yPFrangeFree result.
    /// </summary>
    internal unsafe static int xutl_dpt1pf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_DEPTH)
    {
        int nVAL;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nVAL = *(int*)((byte*)pnStruct + 8);
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_DEPTH, xutl_val2dpth1(nVAL));
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// Same flow as xutl_dpt1pf, using the xutl_val2dpth2 curve, which is scaled to int range.
    /// </summary>
    internal unsafe static int xutl_dpt2pf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_DEPTH)
    {
        int nVAL;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nVAL = *(int*)((byte*)pnStruct + 8);
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_DEPTH, xutl_val2dpth2(nVAL));
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// Same flow as xutl_dpt1pf, using the four-segment xutl_val2dpth4 curve.
    /// </summary>
    internal unsafe static int xutl_dpt4pf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_DEPTH)
    {
        int nVAL;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nVAL = *(int*)((byte*)pnStruct + 8);
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_DEPTH, xutl_val2dpth4(nVAL));
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// Delay write handler. The write side is xutl_val2dly plus 1, and the display side is
    /// xutl_dly2val.
    /// </summary>
    internal unsafe static int xutl_dlypf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_DELAY)
    {
        int nOFS;
        int nVAL;
        int xutl_dlypf;
        xutl_dlypf = 0;
        switch (nMessage)
        {
            default:
                xutl_dlypf = yPFrangeFree(nMessage, pnStruct);
                break;
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                nVAL = *(int*)((byte*)pnStruct + 8);
                // Below 100 the offset is value*48/10; from 100 up it is (value-90)*48. The two
                // pieces meet with no gap: 99 gives 475 and 100 gives 480, so the written values
                // are 476 and 481.
                if (nVAL < 100)
                {
                    nOFS = nVAL * 48 / 10;
                }
                else
                {
                    nOFS = (nVAL - 90) * 48;
                }
                effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_DELAY, nOFS + 1);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                // Display values below 10000 divide by 100; above that, each 1000 adds one step
                // past 100. For example, 5000 gives 50 and 25000 gives 115.
                nVAL = zu_fsto1000i(*(int*)((byte*)pnStruct + 12));
                if (nVAL < 10000)
                {
                    xutl_dlypf = nVAL / 100;
                }
                else
                {
                    xutl_dlypf = (nVAL - 10000) / 1000 + 100;
                }
                break;
        }
        return xutl_dlypf;
    }

    /// <summary>
    /// Maps a -100..100 spread linearly onto 0..int.MaxValue in double arithmetic. -100 gives 0, 0
    /// gives 1073741823 (truncated from .5), and 100 gives 2147483647.
    /// </summary>
    internal unsafe static int xutl_sprd100pf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_SPREAD)
    {
        int nVAL;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nVAL = *(int*)((byte*)pnStruct + 8);
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_SPREAD, (int)((nVAL + 100) * 2147483647.0 / 200.0));
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// Same mapping for a -50..50 range, done in long arithmetic so the product cannot overflow. 0
    /// gives 1073741823 and 50 gives 2147483647.
    /// </summary>
    internal unsafe static int xutl_sprd050pf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_SPREAD)
    {
        int nVAL;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nVAL = *(int*)((byte*)pnStruct + 8);
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_SPREAD, (int)((nVAL + 50L) * 2147483647L / 100L));
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// Piecewise linear crossover value that rises to 0 at 100, with the slope doubling in each
    /// segment (164, 328, 656). For example: 0 gives -32767, 40 gives -26207, 41 gives -25879, 80
    /// gives -13087, 81 gives -12464, 100 gives 0. Anything above 100 is pinned at 0. The result is
    /// multiplied by 256 before the write, so 0 becomes -8388352.
    /// </summary>
    internal unsafe static int xutl_splitpf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FC)
    {
        int nVAL;
        int nFC;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nVAL = *(int*)((byte*)pnStruct + 8);
            if (nVAL <= 40)
            {
                nFC = nVAL * 164 - 32767;
            }
            else if (nVAL <= 80)
            {
                nFC = nVAL * 328 - 39327;
            }
            else if (nVAL <= 100)
            {
                nFC = (nVAL - 100) * 656;
            }
            else
            {
                nFC = 0;
            }
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_FC, nFC * 256);
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// Feedback write that also rewrites the high wet level. Feedback is stored as a fraction of
    /// int.MaxValue; for example, 50 gives 1073741823. The wet level is the part's high value
    /// scaled to 8388607 per 100, and its sign is flipped when feedback is negative. xutl_bchsHLVpf
    /// applies the same sign rule, so the wet sign follows the feedback sign whichever parameter
    /// was written last.
    /// </summary>
    internal unsafe static int xutl_bchsFBpf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_FB, short nADD_H_LVLW, short nSID_HIGH)
    {
        int nVAL;
        int nHIGH;
        int nULONG;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nHIGH = gp_getparamvalue(*(short*)pnStruct, nSID_HIGH, 0, 0);
            nVAL = *(int*)((byte*)pnStruct + 8);
            nULONG = (int)(nVAL * 2147483647.0 / 100.0);
            if (nVAL < 0)
            {
                nHIGH = -nHIGH;
            }
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_FB, nULONG);
            // Example: high 100 with feedback -20 writes -8388607 to the wet address.
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_H_LVLW, nHIGH * 8388607 / 100);
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// High-level write handler. The dry address always gets the positive level, value*8388607/100.
    /// The wet address gets the same level, negated when the part's feedback is below zero,
    /// matching xutl_bchsFBpf.
    /// </summary>
    internal unsafe static int xutl_bchsHLVpf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_H_LVLD, short nADD_H_LVLW, short nSID_FB)
    {
        int nWET, nULONG, nFB;
        if (nMessage == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            nFB = gp_getparamvalue(*(short*)pnStruct, nSID_FB, 0, 0);
            nULONG = *(int*)((byte*)pnStruct + 8) * 8388607 / 100;
            nWET = nULONG;
            if (nFB < 0)
            {
                nWET = -nULONG;
            }
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_H_LVLD, nULONG);
            effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_H_LVLW, nWET);
        }
        return yPFrangeFree(nMessage, pnStruct);
    }

    /// <summary>
    /// Linear delay handler with no breakpoint and no +1: a write stores value*48/10 (250 gives
    /// 1200), and display-to-value divides by 100.
    /// </summary>
    internal unsafe static int xutl_dlylnpf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_DELAY)
    {
        int xutl_dlylnpf;
        xutl_dlylnpf = 0;
        switch (nMessage)
        {
            default:
                xutl_dlylnpf = yPFrangeFree(nMessage, pnStruct);
                break;
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_DELAY, *(int*)((byte*)pnStruct + 8) * 48 / 10);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                xutl_dlylnpf = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 100;
                break;
        }
        return xutl_dlylnpf;
    }

    /// <summary>
    /// Input level under modulation. When a mod source is set and the amount is positive, the level
    /// is cut by amount percent in long arithmetic; otherwise the full nMAXVAL is written. For
    /// example, amount 25 with max 8388607 gives 75*8388607/100 = 6291455. Amounts above 100 make
    /// the result negative.
    /// </summary>
    internal unsafe static void xutl_inputmod_store(UPFParam* pnStruct, int nMODSRC, int nAMT, short nADD_INPUTLVL, int nMAXVAL)
    {
        long nVAL;
        if (nMODSRC != 0 && nAMT > 0)
        {
            nVAL = (long)(100 - nAMT) * nMAXVAL / 100L;
        }
        else
        {
            nVAL = nMAXVAL;
        }
        effset(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD_INPUTLVL, (int)nVAL);
    }

    /// <summary>
    /// Maps a signed step to a frequency using four segments on the magnitude, then restores the
    /// sign. Steps 0..99 double (up to 198); 100..159 give 200..495; 160..209 give 500..990; 210
    /// and up give 1000 plus 50 per step. For example, -120 gives -300.
    /// </summary>
    internal static int xutl_val2frq(int nVAL)
    {
        int nABS;
        int nFRQ;
        int xutl_val2frq;
        nABS = nVAL;
        if (nVAL < 0)
        {
            nABS = -nVAL;
        }
        if (nABS < 100)
        {
            nFRQ = nABS << 1;
        }
        else if (nABS < 160)
        {
            nFRQ = (nABS - 60) * 5;
        }
        else if (nABS < 210)
        {
            nFRQ = (nABS - 110) * 10;
        }
        else
        {
            nFRQ = (nABS - 190) * 50;
        }
        if (nVAL < 0)
        {
            nFRQ = -nFRQ;
        }
        xutl_val2frq = nFRQ;
        return xutl_val2frq;
    }

    /// <summary>
    /// Scales a frequency by 32768/9375, adds 1, and multiplies by 65536 in double. Results above
    /// int.MaxValue are clamped: 9374 stays below the limit, but 9375 would give 32769*65536 and is
    /// clamped. Negative inputs are not clamped.
    /// </summary>
    internal static int xutl_frq2coe(int nFRQ)
    {
        double nCOE;
        int xutl_frq2coe;
        nCOE = (nFRQ * 32768.0 / 9375.0 + 1.0) * 256.0 * 256.0;
        if (nCOE > 2147483647.0)
        {
            nCOE = 2147483647.0;
        }
        xutl_frq2coe = (int)nCOE;
        return xutl_frq2coe;
    }

    /// <summary>
    /// Integer form of xutl_frq2coe at 1/256 of its scale. The division truncates before the +1;
    /// for example, 1000 gives (3495 + 1) * 256 = 894976. The first product stays within int only
    /// for magnitudes below 65536.
    /// </summary>
    internal static int xutl_frq2coe_24(int nFRQ)
    {
        return (nFRQ * 32768 / 9375 + 1) * 256;
    }

    /// <summary>
    /// Maps a frequency back to a step on a scale ten times that of xutl_val2frq's output. The
    /// breakpoints 2000, 5000 and 10000 return steps 100, 160 and 210. Integer division truncates
    /// toward zero, so any nonzero magnitude below 40 returns 1; for example, 1 gives (-19)/20 + 1
    /// = 1, and 40 gives 2. The sign is restored at the end.
    /// </summary>
    internal static int xutl_frq2val(int nTKVAL)
    {
        int nABS, nVAL;
        int xutl_frq2val;
        nABS = nTKVAL;
        if (nTKVAL < 0)
        {
            nABS = -nTKVAL;
        }
        if (nABS == 0)
        {
            nVAL = 0;
        }
        else if (nABS < 2000)
        {
            nVAL = (nABS - 20) / 20 + 1;
        }
        else if (nABS < 5000)
        {
            nVAL = (nABS - 2000) / 50 + 100;
        }
        else if (nABS < 10000)
        {
            nVAL = (nABS - 5000) / 100 + 160;
        }
        else
        {
            nVAL = (nABS - 10000) / 500 + 210;
        }
        if (nTKVAL < 0)
        {
            nVAL = -nVAL;
        }
        xutl_frq2val = nVAL;
        return xutl_frq2val;
    }

    /// <summary>
    /// Step curve on the magnitude with the sign restored. Steps 0..99 multiply by 5 (up to 495);
    /// 100..149 give 500..990; 150..169 give 1000..1950; 170 and up give 2000 plus 100 per step.
    /// </summary>
    internal static int xutl_val2stp(int nVAL)
    {
        int nABS, nSTP;
        int xutl_val2stp;
        nABS = nVAL;
        if (nVAL < 0)
        {
            nABS = -nVAL;
        }
        if (nABS < 100)
        {
            nSTP = nABS * 5;
        }
        else if (nABS < 150)
        {
            nSTP = (nABS - 50) * 10;
        }
        else if (nABS < 170)
        {
            nSTP = (nABS - 130) * 50;
        }
        else
        {
            nSTP = (nABS - 150) * 100;
        }
        if (nVAL < 0)
        {
            nSTP = -nSTP;
        }
        xutl_val2stp = nSTP;
        return xutl_val2stp;
    }

    /// <summary>
    /// Reverse mapping used for step display values. The breakpoints 5000, 10000 and 20000 return
    /// 100, 150 and 170, ten times xutl_val2stp's outputs at those steps. For example, 7500 gives
    /// 125. Nonzero magnitudes below 100 return 1.
    /// </summary>
    internal static int xutl_stp2val(int nTKVAL)
    {
        int nABS, nVAL;
        int xutl_stp2val;
        nABS = nTKVAL;
        if (nTKVAL < 0)
        {
            nABS = -nTKVAL;
        }
        if (nABS == 0)
        {
            nVAL = 0;
        }
        else if (nABS < 5000)
        {
            nVAL = (nABS - 50) / 50 + 1;
        }
        else if (nABS < 10000)
        {
            nVAL = (nABS - 5000) / 100 + 100;
        }
        else if (nABS < 20000)
        {
            nVAL = (nABS - 10000) / 500 + 150;
        }
        else
        {
            nVAL = (nABS - 20000) / 1000 + 170;
        }
        if (nTKVAL < 0)
        {
            nVAL = -nVAL;
        }
        xutl_stp2val = nVAL;
        return xutl_stp2val;
    }

    /// <summary>
    /// Tempo coefficient, wnote*lnote*2^29 / (cnts*562500), computed in long. The denominator is an
    /// int product, which stays in range only for nCNTS up to 3817. A zero nCNTS throws
    /// DivideByZeroException. Example: 1200, 1, 1 gives 1145324.
    /// </summary>
    internal static int xutl_tempo2coef(short nWNOTE, short nCNTS, short nLNOTE)
    {
        return (int)((long)nWNOTE * nLNOTE * 536870912L / (nCNTS * 562500));
    }

    /// <summary>
    /// Same formula with a 2^21 factor, giving 1/256 of xutl_tempo2coef's value for the same
    /// inputs.
    /// </summary>
    internal static int xutl_tempo2coef_24(short nWNOTE, short nCNTS, short nLNOTE)
    {
        return (int)((long)nWNOTE * nLNOTE * 2097152L / (nCNTS * 562500));
    }

    /// <summary>
    /// Delay length for a tempo division. Tempos below 3000 are raised to 3000. The base is
    /// cnts*24000000/(tempo*lnote), and the result is base*48 plus an adjustment of nADJ/10000 of
    /// that amount. Example: 12000, 1, 4 gives base 500 and a result of 24000; nADJ 100 adds 240.
    /// The cnts product fits int only up to 89, and lnote 0 throws.
    /// </summary>
    internal static int xutl_tempo2dly(short nWNOTE, short nCNTS, short nLNOTE, short nADJ)
    {
        short nTEMPO;
        int xutl_tempo2dly;
        int nBASE;
        if (nWNOTE >= 3000)
        {
            nTEMPO = nWNOTE;
        }
        else
        {
            nTEMPO = 3000;
        }
        nWNOTE = nTEMPO;
        nBASE = nCNTS * 24000000 / (nWNOTE * nLNOTE);
        xutl_tempo2dly = (nADJ * nBASE * 48 / 10000) + (nBASE * 48);
        return xutl_tempo2dly;
    }

    /// <summary>
    /// Wet level curve on the magnitude, with the sign restored. Below 50 it rises with slope 3/200
    /// of int.MaxValue; the division happens before the *3, so 49 gives 526133493*3 = 1578400479.
    /// From 50 it is (abs+100)/200 of int.MaxValue, so 50 gives 1610612735 and 100 gives
    /// int.MaxValue.
    /// </summary>
    internal static int xutl_val2wet(int nVAL)
    {
        long nTMP, nABS;
        int xutl_val2wet;
        if (nVAL < 0)
        {
            nABS = -(long)nVAL;
        }
        else
        {
            nABS = nVAL;
        }
        if (nABS < 50L)
        {
            nTMP = nABS * 2147483647L / 200L * 3L;
        }
        else
        {
            nTMP = (nABS + 100L) * 2147483647L / 200L;
        }
        if (nVAL < 0)
        {
            nTMP = -nTMP;
        }
        xutl_val2wet = (int)nTMP;
        return xutl_val2wet;
    }

    /// <summary>
    /// 24-bit form of xutl_val2wet, where 25165821 is three times 8388607. For example, 49 gives
    /// 6166015 and 50 gives 6291455. Every intermediate stays within int for magnitudes up to 100.
    /// </summary>
    internal static int xutl_val2wet_24(int nVAL)
    {
        int nTMP, nABS;
        int xutl_val2wet_24;
        if (nVAL < 0)
        {
            nABS = -nVAL;
        }
        else
        {
            nABS = nVAL;
        }
        if (nABS < 50)
        {
            nTMP = nABS * 25165821 / 200;
        }
        else
        {
            nTMP = (nABS + 100) * 8388607 / 200;
        }
        if (nVAL < 0)
        {
            nTMP = -nTMP;
        }
        xutl_val2wet_24 = nTMP;
        return xutl_val2wet_24;
    }

    /// <summary>
    /// Dry level falls as the magnitude grows, and the input's sign is dropped: -30 and 30 give the
    /// same value. 0 gives int.MaxValue, and 49 gives 1621350153. From 50 the slope triples, where
    /// 6442450941 is three times int.MaxValue: 50 gives 1610612735 and 100 gives 0.
    /// </summary>
    internal static int xutl_val2dry(int nVAL)
    {
        long nTMP, nABS;
        int xutl_val2dry;
        if (nVAL < 0)
        {
            nABS = -(long)nVAL;
        }
        else
        {
            nABS = nVAL;
        }
        if (nABS < 50L)
        {
            nTMP = (200L - nABS) * 2147483647L / 200L;
        }
        else
        {
            nTMP = (100L - nABS) * 6442450941L / 200L;
        }
        xutl_val2dry = (int)nTMP;
        return xutl_val2dry;
    }

    /// <summary>
    /// 24-bit form of xutl_val2dry, which also ignores the sign: 0 gives 8388607. With C#'s default
    /// unchecked int arithmetic, the branch at or above 50 gives 6291455 for 50 and 0 for 100.
    /// </summary>
    internal static int xutl_val2dry_24(int nVAL)
    {
        int nTMP, nAbs;
        int xutl_val2dry_24;
        if (nVAL < 0)
        {
            nAbs = -nVAL;
        }
        else
        {
            nAbs = nVAL;
        }
        if (nAbs < 50)
        {
            nTMP = (200 - nAbs) * 8388607 / 200;
        }
        else
        {
            nTMP = (-1778385196 - nAbs * 25165821) / 200;
        }
        xutl_val2dry_24 = nTMP;
        return xutl_val2dry_24;
    }

    /// <summary>
    /// Same piecewise delay offset as xutl_dlypf's write, without the +1.
    /// </summary>
    internal static int xutl_val2dly(int nVAL)
    {
        int nTMP;
        int xutl_val2dly;
        if (nVAL < 100)
        {
            nTMP = nVAL * 48 / 10;
        }
        else
        {
            nTMP = (nVAL - 90) * 48;
        }
        xutl_val2dly = nTMP;
        return xutl_val2dly;
    }

    /// <summary>
    /// Same mapping as xutl_dlypf's display-to-value branch; for example, 25000 gives 115.
    /// </summary>
    internal static int xutl_dly2val(int nVAL)
    {
        int nTMP;
        int xutl_dly2val;
        if (nVAL < 10000)
        {
            nTMP = nVAL / 100;
        }
        else
        {
            nTMP = (nVAL - 10000) / 1000 + 100;
        }
        xutl_dly2val = nTMP;
        return xutl_dly2val;
    }

    /// <summary>
    /// Long delay built from a coarse and a fine value. The coarse part is one base unit per step
    /// below 100 and is multiplied by 48; the fine part adds value*48/10. Example: coarse 120 and
    /// fine 5 give 300*48 + 24 = 14424.
    /// </summary>
    internal static int xutl_val2dly_l(int nDLY, int nFINE)
    {
        int nFINEOFS;
        int nOFS;
        int xutl_val2dly_l;
        if (nDLY < 100)
        {
            nOFS = nDLY;
        }
        else
        {
            // Above 100 the coarse value steps by 10 base units; the fine offset is added once,
            // after the coarse offset is multiplied by 48.
            nOFS = (nDLY - 90) * 10;
        }
        nFINEOFS = nFINE * 48 / 10;
        xutl_val2dly_l = nFINEOFS + nOFS * 48;
        return xutl_val2dly_l;
    }

    /// <summary>
    /// Steps of 1000 below 100000, then one step per 10000 above 100. For example, 150000 gives
    /// 105.
    /// </summary>
    internal static int xutl_dly2val_l(int nVAL)
    {
        int nTMP;
        int xutl_dly2val_l;
        if (nVAL < 100000)
        {
            nTMP = nVAL / 1000;
        }
        else
        {
            nTMP = (nVAL - 100000) / 10000 + 100;
        }
        xutl_dly2val_l = nTMP;
        return xutl_dly2val_l;
    }

    /// <summary>
    /// Coarse-only form of xutl_val2dly_l, so 100 gives 480 and 120 gives 14400.
    /// </summary>
    internal static int xutl_val2dly_l_b(int nDLY)
    {
        int nOFS;
        int xutl_val2dly_l_b;
        if (nDLY < 100)
        {
            nOFS = nDLY;
        }
        else
        {
            nOFS = (nDLY - 90) * 10;
        }
        xutl_val2dly_l_b = nOFS * 48;
        return xutl_val2dly_l_b;
    }

    /// <summary>
    /// Below 100000, inclusive, it divides by 1000; above, it gives value/10000 + 90. Both 100000
    /// and 100001 give 100, and 110000 gives 101.
    /// </summary>
    internal static int xutl_dly2val_l_b(int nVAL)
    {
        int nTMP;
        int xutl_dly2val_l_b;
        if (nVAL <= 100000)
        {
            nTMP = nVAL / 1000;
        }
        else
        {
            nTMP = nVAL / 10000 + 90;
        }
        xutl_dly2val_l_b = nTMP;
        return xutl_dly2val_l_b;
    }

    /// <summary>
    /// Three linear segments with slopes 12/7, 24/7 and 96/7 that join with small truncation steps:
    /// 39 gives 66, 40 gives 68, 79 gives 202, 80 gives 205, and 100 gives 480.
    /// </summary>
    internal static int xutl_val2dpth1(int nVAL)
    {
        int nTMP;
        int xutl_val2dpth1;
        if (nVAL < 40)
        {
            nTMP = nVAL * 12 / 7;
        }
        else if (nVAL < 80)
        {
            nTMP = (nVAL - 20) * 24 / 7;
        }
        else
        {
            nTMP = (nVAL - 65) * 96 / 7;
        }
        xutl_val2dpth1 = nTMP;
        return xutl_val2dpth1;
    }

    /// <summary>
    /// Same three segments as xutl_val2dpth1, scaled in long so that 40 gives int.MaxValue/7 and
    /// 100 gives exactly int.MaxValue.
    /// </summary>
    internal static int xutl_val2dpth2(int nVAL)
    {
        long nTMP;
        int xutl_val2dpth2;
        if (nVAL < 40)
        {
            nTMP = nVAL * 2147483647L / 280L;
        }
        else if (nVAL < 80)
        {
            nTMP = (nVAL - 20) * 2147483647L / 140L;
        }
        else
        {
            nTMP = (nVAL - 65) * 2147483647L / 35L;
        }
        xutl_val2dpth2 = (int)nTMP;
        return xutl_val2dpth2;
    }

    /// <summary>
    /// Same segment layout as xutl_val2dpth1 with slopes 30/7, 60/7 and 240/7, so 100 gives 1200.
    /// </summary>
    internal static int xutl_val2dpth3(int nVAL)
    {
        int nTMP;
        int xutl_val2dpth3;
        if (nVAL < 40)
        {
            nTMP = nVAL * 30 / 7;
        }
        else if (nVAL < 80)
        {
            nTMP = (nVAL - 20) * 60 / 7;
        }
        else
        {
            nTMP = (nVAL - 65) * 240 / 7;
        }
        xutl_val2dpth3 = nTMP;
        return xutl_val2dpth3;
    }

    /// <summary>
    /// Four segments. Values 0..39 have slope 18/7 (39 gives 100); 40..79 start at 102; 80..100 run
    /// from 308 to 720; 101 and above use (792v-72000)/10, so 101 gives 799 and 200 gives 8640.
    /// </summary>
    internal static int xutl_val2dpth4(int nVAL)
    {
        int nTMP;
        int xutl_val2dpth4;
        if (nVAL < 40)
        {
            nTMP = nVAL * 18 / 7;
        }
        else if (nVAL < 80)
        {
            nTMP = (nVAL * 36 - 721) / 7;
        }
        else if (nVAL < 101)
        {
            nTMP = (nVAL * 144 - 9359) / 7;
        }
        else
        {
            nTMP = (nVAL * 792 - 72000) / 10;
        }
        xutl_val2dpth4 = nTMP;
        return xutl_val2dpth4;
    }

    /// <summary>
    /// Graphic EQ band handler. A write is passed to xutl_tgeqwrite_24_shift along with the fixed
    /// centre value, type, shift and adjustment. The write is then also forwarded to yPFrangeFree,
    /// and that result is returned. Display-to-value divides by 500; for example, 6000 gives 12.
    /// </summary>
    internal unsafe static int xutl_geq2(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD, int nFCVAL, EFcType nTYPE, int nSFT, int nADJ)
    {
        int xutl_geq2;
        switch (nMessage)
        {
            default:
                xutl_geq2 = yPFrangeFree(nMessage, pnStruct);
                break;
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                xutl_tgeqwrite_24_shift(*(CEffectMemory**)((byte*)pnStruct + 16), *(short*)((byte*)pnStruct + 12), nADD, nFCVAL, nTYPE, *(int*)((byte*)pnStruct + 8), nSFT, nADJ);
                xutl_geq2 = yPFrangeFree(EParamFuncMessage.PARAMFUNC_DATAWRITE, pnStruct);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                xutl_geq2 = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 500;
                break;
        }
        return xutl_geq2;
    }

    internal unsafe static void xutl_calcandwriteleq(UPFParam* pnStruct, short nADRS, int nLOW)
    {
        // The written value is doubled with a left shift before the coefficient is computed; for
        // example, 6 becomes 12.
        yFcFreq2Coefleq_24(pnStruct, nADRS, *(int*)((byte*)pnStruct + 8) << 1, nLOW);
    }

    /// <summary>
    /// Passes the written value unchanged to yFcFreq2Coef; the high-pass variant below uses
    /// yFcFreq2Coefleq_24 instead.
    /// </summary>
    internal unsafe static void yLPCalcDoFunc(UPFParam* pnStruct, short nADRS, int nLOW)
    {
        yFcFreq2Coef(pnStruct, nADRS, *(int*)((byte*)pnStruct + 8), nLOW);
    }

    internal unsafe static void yHPCalcDoFunc(UPFParam* pnStruct, short nADRS, int nLOW)
    {
        yFcFreq2Coefleq_24(pnStruct, nADRS, *(int*)((byte*)pnStruct + 8), nLOW);
    }

    internal unsafe static void yPFhighbypass_xover_func(UPFParam* pnStruct, short nADRS, short nSFT, int nLOW)
    {
        yPFhighbypass_xover(pnStruct, nADRS, *(int*)((byte*)pnStruct + 8), nSFT, nLOW);
    }

    /// <summary>
    /// The gain is read from the part through nGAINSID rather than from the block, then shifted
    /// left by nGAINSHIFTER. For example, gain -3 with a shift of 1 gives -6.
    /// </summary>
    internal unsafe static void xutl_calcandwriteleq_byFc_24(UPFParam* pnStruct, short nADRS, short nGAINSID, int nFCLOW, int nGAINSHIFTER)
    {
        int nGAIN = gp_getparamvalue(*(short*)pnStruct, nGAINSID, 0, 0);

        yFcFreq2Coefleq_24(pnStruct, nADRS, nGAIN << nGAINSHIFTER, nFCLOW);
    }

    /// <summary>
    /// Same gain lookup and shift as the method above, but the result goes to yPFhighbypass_xover
    /// along with the shift value nSFT.
    /// </summary>
    internal unsafe static void xutl_calcandwriteleq_byFc_shift(UPFParam* pnStruct, short nADRS, short nGAINSID, int nFCLOW, short nSFT, int nGAINSHIFTER)
    {
        int nGAIN = gp_getparamvalue(*(short*)pnStruct, nGAINSID, 0, 0);

        yPFhighbypass_xover(pnStruct, nADRS, nGAIN << nGAINSHIFTER, nSFT, nFCLOW);
    }

    /// <summary>
    /// Low EQ handler. A write computes the coefficient with yFcFreq2Coef, then forwards the write
    /// to yPFrangeFree and returns its result. Display-to-value divides by 500.
    /// </summary>
    internal unsafe static int xutl_leqpf(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_LEQ, int nFCLOW)
    {
        int xutl_leqpf;
        switch (nMessage)
        {
            default:
                xutl_leqpf = yPFrangeFree(nMessage, pnStruct);
                break;
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                yFcFreq2Coef(pnStruct, nADD_LEQ, *(int*)((byte*)pnStruct + 8), nFCLOW);
                xutl_leqpf = yPFrangeFree(EParamFuncMessage.PARAMFUNC_DATAWRITE, pnStruct);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                xutl_leqpf = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 500;
                break;
        }
        return xutl_leqpf;
    }

    /// <summary>
    /// Same as xutl_leqpf, but the coefficient comes from yFcFreq2Coefleq_24.
    /// </summary>
    internal unsafe static int xutl_leqpf_24(EParamFuncMessage nMessage, UPFParam* pnStruct, short nADD_LEQ, int nFCLOW)
    {
        int xutl_leqpf_24;
        switch (nMessage)
        {
            default:
                xutl_leqpf_24 = yPFrangeFree(nMessage, pnStruct);
                break;
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                yFcFreq2Coefleq_24(pnStruct, nADD_LEQ, *(int*)((byte*)pnStruct + 8), nFCLOW);
                xutl_leqpf_24 = yPFrangeFree(EParamFuncMessage.PARAMFUNC_DATAWRITE, pnStruct);
                break;
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                xutl_leqpf_24 = zu_fsto1000i(*(int*)((byte*)pnStruct + 12)) / 500;
                break;
        }
        return xutl_leqpf_24;
    }
}
