/*
 * Handlers that turn parameter changes into values written to an effect block: tempo-synced
 * delays, a value-to-delay pair, four-band EQ settings, exciter and wah settings. Each int handler
 * takes an EParamFuncMessage and a UPFParam pointer. On PARAMFUNC_DATAWRITE it combines the
 * incoming lActParam with sibling settings read through gp_getparamvalue and writes the result to
 * the block at pfp->lAdrs and pfp->sAdrsT. PFM_DISPLAY_TO_VALUE, where handled, converts a display
 * value, and other messages go to auiy. The one-line wrappers bind shared routines to fixed slot
 * numbers, delay addresses, fallback tempos and caps, so those numbers must stay in step across
 * the wrappers that share them. The awhg/awhh, awiy/awiz and awjj/awjk pairs repeat the tempo
 * fallback outside any message, to compute a delay or to test it against a cap.
 */
namespace DrariVio.Librarian {
internal partial class Module1 {
/// <summary>
/// Binds xutl_timespf to slot 0, slots 22, 23 and 24, and the fallback tempo pei.
/// </summary>
unsafe internal static int awhc(EParamFuncMessage msg, UPFParam* pfp) {return xutl_timespf(msg, pfp, 0, 22, 23, 24, pei); }

/// <summary>
/// This is the shared handler for a tempo parameter that drives both the left and the right delay.
/// On PARAMFUNC_DATAWRITE, each side's delay is computed from this tempo and that side's own base and times
/// settings. The results are written to sDelayAdrsL and sDelayAdrsR. PARAMFUNC_DATAWRITE returns 0 here and
/// does not call auiy.
/// </summary>
unsafe internal static int awhe(EParamFuncMessage msg, UPFParam* pfp,
    short sDelayAdrsL, short sDelayAdrsR,
    short sSidBaseL, short sSidTimesL,
    short sSidBaseR, short sSidTimesR,
    short sSidTempoMidiSrc, int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
{
    int iDly = 0;
    int lDlyL, lDlyR;
    short sPid;
    int lBpmMidi;
    short sBpm;
    int lBase, lTimesBL, lTimesBR;
    int iiDly;

    switch (msg) {
    case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        sPid = pfp->sPid;
        lBpmMidi = pfp->lActParam;
        // The incoming tempo is used only when it reaches lBpmMin; otherwise lTempoMidiValue is
        // used. With awhf's arguments, 4500 stays 4500 and 3999 becomes pee.
        sBpm = (lBpmMidi >= lBpmMin) ? ((short)lBpmMidi) : ((short)lTempoMidiValue);

        lBase = gp_getparamvalue(sPid, sSidBaseL, 0, 0);
        lTimesBL = gp_getparamvalue(sPid, sSidTimesL, 0, 0);
        lDlyL = xutl_bpm2dly(sBpm, (short)lTimesBL, (short)lBase, 0);
        // The computed delay is clamped to lDelayMax. With awhf's cap of 122431, a result of
        // 130000 is written as 122431, and 90000 is written unchanged.
        lDlyL = ((lDlyL <= lDelayMax) ? lDlyL : lDelayMax);
        // Both sides use the same sBpm, so one tempo change rewrites the left and right delay
        // addresses together.
        aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrsL, lDlyL);

        lBase = gp_getparamvalue(sPid, sSidBaseR, 0, 0);
        lTimesBR = gp_getparamvalue(sPid, sSidTimesR, 0, 0);
        lDlyR = xutl_bpm2dly(sBpm, (short)lTimesBR, (short)lBase, 0);
        lDlyR = ((lDlyR <= lDelayMax) ? lDlyR : lDelayMax);
        aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrsR, lDlyR);

        // The flag records whether the fallback tempo was used, so it is 1 exactly when sBpm came
        // from lTempoMidiValue. It is stored directly, not through a write message.
        iiDly = (lBpmMidi < lBpmMin) ? 1 : 0;
        gp_directstorevalue(sPid, sSidTempoMidiSrc, iiDly);
        break;
    case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        {
            // PFM_DISPLAY_TO_VALUE turns the stored value into a tempo scaled by 1000 and then divides it
            // back down.
            int lTimesBTf = zu_fsto100000i(pfp->lAcsParam);

            // With lBpmMin 4000, the floor is 4000000. A result of 1500000 is raised to 4000000
            // and returns 4000. Zero and negative results skip the floor and fall through to the
            // division.
            if (lTimesBTf > 0) { // ※0のときと計算結果が0になったときは垂れ流すんだから注意
            int t = lBpmMin * 1000;
            lTimesBTf = ((lTimesBTf >= t) ? lTimesBTf : t);

            }
            // Integer division truncates toward zero, so 4567890 gives 4567 and -999 gives 0.
            iDly = lTimesBTf / 1000;

        }
        break;
    default:
        iDly = auiy(msg, pfp);
        break;
    }

    return iDly;
}

/// <summary>
/// The left delay uses address 12 with base slot 27 and times slot 29. The right delay uses address
/// 13 with slots 28 and 30. The tempo-source flag goes to slot 31, with fallback pee, cap 122431
/// and minimum 4000. awhm, awho, awhr, awht, awhg and awhh repeat these numbers.
/// </summary>
unsafe internal static int awhf(EParamFuncMessage msg, UPFParam* pfp)
    {return awhe(msg, pfp, 12,13, 27,29, 28,30, 31, pee, 122431, 4000); }

/// <summary>
/// Computes the same delay as the handlers outside a message, taking the tempo from stored slot 26
/// with the 4000 threshold and pee fallback. Unlike them, it passes adjust through and does not
/// clamp the result.
/// </summary>
internal static int awhg(short pid, int @base, int times, int adjust) {
    int _lBpmMidi;
    short _sBpm;
    _lBpmMidi = gp_getparamvalue(pid, 26, 0, 0);
    _sBpm = (_lBpmMidi >= 4000) ? ((short)_lBpmMidi) : ((short)pee);
    return xutl_bpm2dly(_sBpm, (short)(times), (short)(@base), (short)(adjust));
}

internal static int awhh(short pid, int @base, int times) {
    int _lBpmMidi;
    short _sBpm;
    _lBpmMidi = gp_getparamvalue(pid, 26, 0, 0);
    _sBpm = (_lBpmMidi >= 4000) ? ((short)_lBpmMidi) : ((short)pee);
    // Returns 1 exactly when the unclamped delay would exceed 122431, the cap the handlers clamp
    // to. A delay of 130000 gives 1, and 122431 gives 0.
    return xutl_bpm2dly(_sBpm, (short)(times), (short)(@base), 0) > 122431 ? 1 : 0;
}

/// <summary>
/// This handler is for a note-length parameter on a single delay. The tempo is read from the stored
/// parameter sSidBPM, not from the incoming value. It always returns auiy's result, including for
/// PARAMFUNC_DATAWRITE.
/// </summary>
unsafe internal static int awhl(EParamFuncMessage msg, UPFParam* pfp,
    short sDelayAdrs,
    short sSidBPM, short sSidTimes,
    int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
{
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        int lDly;
        int lBpmMidi = gp_getparamvalue(pfp->sPid, sSidBPM, 0, 0);
        short sBpm = (lBpmMidi >= lBpmMin) ? ((short)lBpmMidi) : ((short)lTempoMidiValue);
        int lTimes = pfp->lActParam;
        int lTimesBpm = gp_getparamvalue(pfp->sPid, sSidTimes, 0, 0);

        // The incoming value goes into xutl_bpm2dly's base argument, and the stored sSidTimes goes
        // into its times argument. awhq fills these two arguments the other way round.
        lDly = xutl_bpm2dly(sBpm, (short)lTimesBpm, (short)lTimes, 0);
        lDly = ((lDly <= lDelayMax) ? lDly : lDelayMax);
        aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrs, lDly);
    }

    // auiy runs after the delay write, so its result is returned for every message.
    return auiy(msg, pfp);

}

/// <summary>
/// Left delay: address 12 with stored times slot 29, matching awhf's left side.
/// </summary>
unsafe internal static int awhm(EParamFuncMessage msg, UPFParam* pfp)
    {return awhl(msg, pfp, 12, 26, 29, pee, 122431, 4000); }

/// <summary>
/// Right delay: address 13 with stored times slot 30, matching awhf's right side.
/// </summary>
unsafe internal static int awho(EParamFuncMessage msg, UPFParam* pfp)
    {return awhl(msg, pfp, 13, 26, 30, pee, 122431, 4000); }

unsafe internal static int awhq(EParamFuncMessage msg, UPFParam* pfp,
    short sDelayAdrs,
    short sSidBPM, short sSidBase,
    int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
{
    int lDly, iDly = 0;

    switch (msg) {
    case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        {
            int lBpmMidi = gp_getparamvalue(pfp->sPid, sSidBPM, 0, 0);
            // The tempo comes from stored slot sSidBPM, with the same fallback rule as awhe.
            short sBpm = (lBpmMidi >= lBpmMin) ? ((short)lBpmMidi) : ((short)lTempoMidiValue);

            int lTimesBase = gp_getparamvalue(pfp->sPid, sSidBase, 0, 0);
            int lTimes = pfp->lActParam;

            // The incoming value fills the times argument, and the stored sSidBase fills the base
            // argument.
            lDly = xutl_bpm2dly(sBpm, (short)lTimes, (short)lTimesBase, 0);
            lDly = ((lDly <= lDelayMax) ? lDly : lDelayMax);
            aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrs, lDly);
        }

        break;

    case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        // PFM_DISPLAY_TO_VALUE scales the value by 1000 and divides it back, so any fraction below one unit
        // is dropped. There is no minimum here, unlike the tempo handlers.
        iDly = zu_fsto1000i(pfp->lAcsParam) / 1000;

        break;

    default:
        iDly = auiy(msg, pfp);

        break;
    }

    return iDly;
}

/// <summary>
/// Left delay: address 12 with stored base slot 27, matching awhf's left side.
/// </summary>
unsafe internal static int awhr(EParamFuncMessage msg, UPFParam* pfp)
    {return awhq(msg, pfp, 12, 26, 27, pee, 122431, 4000); }

/// <summary>
/// Right delay: address 13 with stored base slot 28.
/// </summary>
unsafe internal static int awht(EParamFuncMessage msg, UPFParam* pfp)
    {return awhq(msg, pfp, 13, 26, 28, pee, 122431, 4000); }

/// <summary>
/// Switches the block on or off through slots 16, 17 and 18.
/// </summary>
unsafe internal static void awhv(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 16,17,18, on); }

unsafe internal static int awhw(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_store(msg, pfp, 4); }

unsafe internal static int awhx(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_store(msg, pfp, 5); }

/// <summary>
/// Uses xutl_store2 with slot 2, where its neighbours use xutl_store.
/// </summary>
unsafe internal static int awhy(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_store2(msg, pfp, 2); }

unsafe internal static int awhz(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_lowdamp_24(msg, pfp, 3); }

/// <summary>
/// Binds xutl_wavepf to slots 10 and 11.
/// </summary>
unsafe internal static int awia(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_wavepf(msg, pfp, 10, 11); }

unsafe internal static int awib(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_store(msg, pfp, 12); }

unsafe internal static int awid(EParamFuncMessage msg, UPFParam* pfp)
    {return AutoPanningDelay_Phase(msg, pfp); }

unsafe internal static int awie(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_frqpf(msg, pfp, 14); }

unsafe internal static int awif(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_store(msg, pfp, 15); }

/// <summary>
/// Wet and dry levels go through slots 6 and 7.
/// </summary>
unsafe internal static int awig(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_wetdry(msg, pfp, 6, 7); }

/// <summary>
/// awih, awii, awij and awik all pass 14 and the fallback phw along with overlapping slot lists
/// from 18 to 22. Changing a slot in one of them likely requires the same change in the others.
/// </summary>
unsafe internal static int awih(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_bpmmidipf(msg, pfp, 14, 9, 19, 20, 21, 22, phw); }

unsafe internal static int awii(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_bpmpf(msg, pfp, 14, 18, 20, 21, 22, phw); }

unsafe internal static int awij(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_basepf(msg, pfp, 14, 18, 19, 21, phw); }

unsafe internal static int awik(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_timespf(msg, pfp, 14, 18, 19, 20, phw); }

/// <summary>
/// This has the same steps as awhe, except that PARAMFUNC_DATAWRITE also passes through auiy and returns its
/// result.
/// </summary>
unsafe internal static int awim(EParamFuncMessage msg, UPFParam* pfp,
    short sDelayAdrsL, short sDelayAdrsR,
    short sSidBaseL, short sSidTimesL,
    short sSidBaseR, short sSidTimesR,
    short sSidTempoMidiSrc, int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
{
    int iDly;
    int lDlyL, lDlyR;
    short sPid;
    int lBpmMidi;
    short sBpm;
    int lBase, lTimesBL, lTimesBR;
    int iiDly;


    switch (msg) {
    case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        sPid = pfp->sPid;
        lBpmMidi = pfp->lActParam;
        sBpm = (lBpmMidi >= lBpmMin) ? ((short)lBpmMidi) : ((short)lTempoMidiValue);

        // This repeats awhe's left-side computation. Differences between the two should be made
        // deliberately.
        lBase = gp_getparamvalue(sPid, sSidBaseL, 0, 0);
        lTimesBL = gp_getparamvalue(sPid, sSidTimesL, 0, 0);
        lDlyL = xutl_bpm2dly(sBpm, (short)lTimesBL, (short)lBase, 0);
        lDlyL = ((lDlyL <= lDelayMax) ? lDlyL : lDelayMax);
        aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrsL, lDlyL);

        lBase = gp_getparamvalue(sPid, sSidBaseR, 0, 0);
        lTimesBR = gp_getparamvalue(sPid, sSidTimesR, 0, 0);
        lDlyR = xutl_bpm2dly(sBpm, (short)lTimesBR, (short)lBase, 0);
        lDlyR = ((lDlyR <= lDelayMax) ? lDlyR : lDelayMax);
        aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrsR, lDlyR);

        iiDly = (lBpmMidi < lBpmMin) ? 1 : 0;
        gp_directstorevalue(sPid, sSidTempoMidiSrc, iiDly);
        // auiy runs only after both delays and the tempo-source flag are written.
        iDly = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
        break;
    case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        {
            int lTimesBTf = zu_fsto100000i(pfp->lAcsParam);

            // With awin's minimum of 4000, a result of 2500000 is raised to 4000000 and returns
            // 4000. A result of 0 stays 0.
            if (lTimesBTf > 0) { // ※0のときと計算結果が0になったときは垂れ流すんだから注意
            int t = lBpmMin * 1000;
            lTimesBTf = ((lTimesBTf >= t) ? lTimesBTf : t);

            }
            iDly = lTimesBTf / 1000;

        }
        break;
    default:
        iDly = auiy(msg, pfp);
        break;
    }

    return iDly;
}

/// <summary>
/// The left delay uses address 0 with base 24 and times 26. The right delay uses address 1 with
/// base 25 and times 27. The flag goes to slot 22, with fallback phv, cap 131071 and minimum 4000.
/// </summary>
unsafe internal static int awin(EParamFuncMessage msg, UPFParam* pfp)
    {return awim(msg, pfp, 0,1, 24,26, 25,27, 22, phv, 131071, 4000); }

/// <summary>
/// This handler has no PFM_DISPLAY_TO_VALUE branch, so that message goes to auiy. PARAMFUNC_DATAWRITE returns 0.
/// </summary>
unsafe internal static int awip(EParamFuncMessage msg, UPFParam* pfp,
    short sDelayAdrs,
    short sSidBpm, short sSidTimes,
    int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
{
    int lDly, iDly;

    switch (msg) {
    case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        {
            short sPid;
            int lBpmMidi;
            short sBpm;
            int lTimes, lTimesBpm;

            sPid = pfp->sPid;

            lBpmMidi = gp_getparamvalue(sPid, sSidBpm, 0, 0);
            // The tempo is read from the stored sSidBpm slot rather than from the incoming value.
            sBpm = (lBpmMidi >= lBpmMin) ? ((short)lBpmMidi) : ((short)lTempoMidiValue);

            lTimes = pfp->lActParam;

            lTimesBpm = gp_getparamvalue(sPid, sSidTimes, 0, 0);

            // As in awhl, the incoming value fills the base argument and the stored sSidTimes
            // fills the times argument.
            lDly = xutl_bpm2dly(sBpm, (short)lTimesBpm, (short)lTimes, 0);
            lDly = ((lDly <= lDelayMax) ? lDly : lDelayMax);
            aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrs, lDly);

            // PARAMFUNC_DATAWRITE returns 0 here, not auiy's result.
            iDly = 0;
        }

        break;

    default:
        iDly = auiy(msg, pfp);

        break;
    }

    return iDly;

}

/// <summary>
/// Left delay: address 0, tempo slot 23, times slot 26.
/// </summary>
unsafe internal static int awiq(EParamFuncMessage msg, UPFParam* pfp)
    {return awip(msg, pfp, 0, 23, 26, phv, 131071, 4000); }

/// <summary>
/// Right delay: address 1, tempo slot 23, times slot 27.
/// </summary>
unsafe internal static int awis(EParamFuncMessage msg, UPFParam* pfp)
    {return awip(msg, pfp, 1, 23, 27, phv, 131071, 4000); }

/// <summary>
/// This has the same steps as awhq, with awin's group of slots and the 131071 cap bound by awiv and
/// awix.
/// </summary>
unsafe internal static int awiu(EParamFuncMessage msg, UPFParam* pfp,
    short sDelayAdrs,
    short sSidBpm, short sSidBaseNote,
    int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
{
    int lDly, iDly = 0;

    switch (msg) {
    case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        {
            int lBpmMidi = gp_getparamvalue(pfp->sPid, sSidBpm, 0, 0);
            short sBpm = (lBpmMidi >= lBpmMin) ? ((short)lBpmMidi) : ((short)lTempoMidiValue);

            int lTimesBase = gp_getparamvalue(pfp->sPid, sSidBaseNote, 0, 0);
            int lTimes = pfp->lActParam;

            lDly = xutl_bpm2dly(sBpm, (short)lTimes, (short)lTimesBase, 0);
            lDly = ((lDly <= lDelayMax) ? lDly : lDelayMax);
            aumd(pfp->lAdrs, pfp->sAdrsT, sDelayAdrs, lDly);
        }

        break;

    case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        // No floor is applied, so any result below 1000 becomes 0.
        iDly = zu_fsto1000i(pfp->lAcsParam) / 1000;

        break;

    default:
        iDly = auiy(msg, pfp);

        break;

    }

    return iDly;

}

/// <summary>
/// Left delay: address 0 with stored base slot 24.
/// </summary>
unsafe internal static int awiv(EParamFuncMessage msg, UPFParam* pfp)
    {return awiu(msg, pfp, 0, 23, 24, phv, 131071, 4000); }

/// <summary>
/// Right delay: address 1 with stored base slot 25.
/// </summary>
unsafe internal static int awix(EParamFuncMessage msg, UPFParam* pfp)
    {return awiu(msg, pfp, 1, 23, 25, phv, 131071, 4000); }

internal static int awiy(short pid, int @base, int times, int adjust) {
    int _lBpmMidi;
    short _sBpm;
    // The tempo is read from slot 23, the slot awiq, awis, awiv and awix read, with the same 4000
    // threshold and phv fallback.
    _lBpmMidi = gp_getparamvalue(pid, 23, 0, 0);
    _sBpm = (_lBpmMidi >= 4000) ? ((short)_lBpmMidi) : ((short)phv);
    return xutl_bpm2dly(_sBpm, (short)(times), (short)(@base), (short)(adjust));
}

internal static int awiz(short pid, int @base, int times) {
    int _lBpmMidi;
    short _sBpm;
    _lBpmMidi = gp_getparamvalue(pid, 23, 0, 0);
    _sBpm = (_lBpmMidi >= 4000) ? ((short)_lBpmMidi) : ((short)phv);
    // Returns 1 when the unclamped delay passes awin's cap of 131071.
    return xutl_bpm2dly(_sBpm, (short)(times), (short)(@base), 0) > 131071 ? 1 : 0;
}

/// <summary>
/// Switches the block on or off through slots 13, 6 and 7.
/// </summary>
unsafe internal static void awjd(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 13, 6, 7, on); }

/// <summary>
/// On PARAMFUNC_DATAWRITE, lActParam is passed to awjf as a tempo, together with the stored base (2) and
/// value (3).
/// </summary>
unsafe internal static int awji(EParamFuncMessage msg, UPFParam* pfp)
{
    int lVal, iDly = 0;
    short sPid;
    int lBase, lTimes;

    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        sPid = pfp->sPid;
        lTimes = pfp->lActParam;
        lBase = gp_getparamvalue(sPid, 2,0, 0);
        lVal = gp_getparamvalue(sPid, 3, 0, 0);
        // awji, awjn and awjp each fill awjf's three value arguments in the same order. awji
        // substitutes the incoming value in the first argument, awjn in the second and awjp in the
        // third. The stored slots 1, 2 and 3 fill the remaining arguments. All three pass plf
        // last.
        awjf(pfp->lAdrs, pfp->sAdrsT, (short)lTimes, (short)lBase, (short)lVal, (short)plf);

        // Slot 31 is set to 1 when the incoming value is below 4000, and to 0 otherwise.
        if (lTimes < 4000) {
            gp_directstorevalue(sPid, 31, 1);
        }
        else {
            gp_directstorevalue(sPid, 31, 0);
        }
    }
    else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
        int lDtl = zu_fsto100000i(pfp->lAcsParam);

        // Results strictly between 0 and 4000000 are raised to 4000000, so 2500000 returns 4000. A
        // result of 0 stays 0, and 5000000 returns 5000.
        lDtl = ((lDtl > 0 && lDtl < 4000000) ? 4000000 : lDtl);

        iDly = lDtl / 1000;
    }
    else {
        iDly = auiy(msg, pfp);
    }

    return iDly;
}

internal static int awjj(short pid, int @base, int times, int adjust) {
    int _lBpmMidi;
    short _sBpm;
    // The tempo is read from slot 1 with the 4000 threshold and plf fallback, the same fallback
    // the awjf calls use.
    _lBpmMidi = gp_getparamvalue(pid, 1, 0, 0);
    _sBpm = (_lBpmMidi >= 4000) ? ((short)_lBpmMidi) : ((short)plf);
    return xutl_bpm2dly(_sBpm, (short)(times), (short)(@base), (short)(adjust));
}

internal static int awjk(short pid, int @base, int times) {
    int _lBpmMidi;
    short _sBpm;
    _lBpmMidi = gp_getparamvalue(pid, 1, 0, 0);
    _sBpm = (_lBpmMidi >= 4000) ? ((short)_lBpmMidi) : ((short)plf);
    // Returns 1 when the unclamped delay exceeds 261663.
    return xutl_bpm2dly(_sBpm, (short)(times), (short)(@base), 0) > 261663 ? 1 : 0;

}

unsafe internal static int awjn(EParamFuncMessage msg, UPFParam* pfp)
{
    int lVal, iDly = 0;
    short sPid;
    int lTimes, lBase;

    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        sPid = pfp->sPid;
        lBase = gp_getparamvalue(sPid, 1, 0, 0);
        lTimes = pfp->lActParam;
        lVal = gp_getparamvalue(sPid, 3, 0, 0);
        // Stored slot 1 takes the first argument, the incoming value the second and stored slot 3
        // the third.
        awjf(pfp->lAdrs, pfp->sAdrsT, (short)lBase, (short)lTimes, (short)lVal, (short)plf);
    }
    else {
        iDly = auiy(msg, pfp);
    }

    return iDly;
}

unsafe internal static int awjp(EParamFuncMessage msg, UPFParam* pfp)
{
    int lVal, iDly = 0;
    short sPid;
    int lBase;

    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        sPid = pfp->sPid;
        lBase = gp_getparamvalue(sPid, 1, 0, 0);

        lVal = gp_getparamvalue(sPid, 2, 0, 0);
        // Stored slots 1 and 2 fill the first two arguments, and the incoming value fills the
        // third.
        awjf(pfp->lAdrs, pfp->sAdrsT, (short)lBase, (short)lVal, (short)pfp->lActParam, (short)plf);
    }
    else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
        // This only truncates by 1000, with no floor, unlike awji's display branch.
        int lDtl = zu_fsto1000i(pfp->lAcsParam);

        iDly = lDtl / 1000;
    }
    else {
        iDly = auiy(msg, pfp);
    }

    return iDly;
}

/// <summary>
/// Every message goes straight to auiy.
/// </summary>
unsafe internal static int awjq(EParamFuncMessage msg, UPFParam* pfp)
    {return auiy(msg, pfp); }

unsafe internal static int awjr(EParamFuncMessage msg, UPFParam* pfp)
{
    int iDly;

    if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
        int lDtl = zu_fsto1000i(pfp->lAcsParam);

        iDly = lDtl / 1000;
    }
    else {
        iDly = auiy(msg, pfp);
    }

    return iDly;
}

/// <summary>
/// Switches the block on or off through slots 27, 1 and 2.
/// </summary>
unsafe internal static void awjt(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 27, 1, 2, on); }

/// <summary>
/// Modulation output is sent only while on is nonzero. It uses slots 7, 8 and 9 and the pair 26,25,
/// the same numbers awjx passes to xutl_onoff.
/// </summary>
unsafe internal static void awjw(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8,9, 26,25, 0);

    }
}

unsafe internal static void awjx(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 7, 26,25, on); }

unsafe internal static void awka(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8,9, 26,25, 0);

    }
}

unsafe internal static void awkb(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 7, 26,25, on); }

unsafe internal static void awke(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8,9, 26,25, 0);

    }
}

unsafe internal static void awkf(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 7, 26,25, on); }

unsafe internal static void awki(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out(fxmem, block, pid, modsrc, val, 7, 8,9, 26,25, 0);

    }
}

unsafe internal static void awkj(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 7, 26,25, on); }

/// <summary>
/// The same pattern as awjw, but with slots 9, 10 and 11 and the pair 22,21, which awkn and awkr
/// also use.
/// </summary>
unsafe internal static void awkm(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out(fxmem, block, pid, modsrc, val, 9,10,11, 22,21, 0);

    }
}

unsafe internal static void awkn(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 9, 22,21, on); }

unsafe internal static void awkq(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out(fxmem, block, pid, modsrc, val, 9,10,11, 22,21, 0);

    }
}

unsafe internal static void awkr(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 9, 22,21, on); }

unsafe internal static int awkw(EParamFuncMessage msg, UPFParam* pfp)
{
    int lVal70, lDlMidi, lVal, iDly;
    short sPid;
    int lDtl;

    switch (msg) {
    case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        lVal70 = pfp->lActParam;
        // The 0-to-70 style parameter value is converted to a delay before it is passed on.
        // PFM_DISPLAY_TO_VALUE applies the inverse conversion, so the two functions must stay paired.
        lDlMidi = xutl_val2dly_l(lVal70, 0);
        sPid = pfp->sPid;
        lVal = gp_getparamvalue(sPid, 2, 0, 0);
        // The converted delay and stored slot 2 are handed to awks.
        awks(pfp->lAdrs, pfp->sAdrsT, lDlMidi, lVal);

        iDly = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);

        break;

    case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        lDtl = zu_fsto1000i(pfp->lAcsParam);

        // The display value is truncated by zu_fsto1000i and then converted back by xutl_dly2val_l
        // rather than divided.
        iDly = xutl_dly2val_l(lDtl);

        break;

    default:
        iDly = auiy(msg, pfp);

        break;

    }

    return iDly;
}

unsafe internal static int awkx(EParamFuncMessage msg, UPFParam* pfp)
{
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        short sPid;
        int lDly;
        int lVal;

        sPid = pfp->sPid;
        lDly = gp_getparamvalue(sPid, 1, 0, 0);
        // Stored slot 1 is converted by xutl_val2dly_l the same way awkw converts its incoming
        // value, so awks receives the delay in the same form from both handlers.
        lDly = xutl_val2dly_l(lDly, 0);
        lVal = pfp->lActParam;
        awks(pfp->lAdrs, pfp->sAdrsT, lDly, lVal);
    }

    return auiy(msg, pfp);
}

unsafe internal static int awky(EParamFuncMessage msg, UPFParam* pfp)
{
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        int lFb = pfp->lActParam;
        // The arithmetic is done in double because lFb * 1073741823 overflows int once lFb is 2 or
        // more. 100 maps to 1073741823, and 50 maps to 536870911 after the cast truncates.
        int lVal32 = (int)((double)lFb * 1073741823 / 100);

        aumd(pfp->lAdrs, pfp->sAdrsT, 53, lVal32);
    }

    return auiy(msg, pfp);
}

/// <summary>
/// Wet and dry use slots 51 and 52, the same pair awlb and awlc pass.
/// </summary>
unsafe internal static int awkz(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_wetdry(msg, pfp, 51, 52); }

unsafe internal static void awlb(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out(fxmem, block, pid, modsrc, val, 6, 7,8, 51,52, 0);

    }
}

unsafe internal static void awlc(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff(fxmem, block, pid, 6, 51,52, on); }

/// <summary>
/// For each of the four EFcType bands, the Fc, Q and Gain wrappers each pass two of the band's
/// three numbers, leaving out a different one. For LOW these numbers are 1, 2 and 3. Each call also
/// passes a per-band fourth number (4, 9, 14, 19) and a band index from 1 to 4.
/// </summary>
unsafe internal static int awld(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_TrimOnlyForExciter(msg, pfp, 2); }

unsafe internal static int awle(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.LOW, 2, 3,4, 1); }

unsafe internal static int awlf(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.LOW, 1, 3,4, 1); }

unsafe internal static int awlg(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.LOW, 1, 2,4, 1); }

unsafe internal static int awlh(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.MID, 5, 6,9, 2); }

unsafe internal static int awli(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.MID, 4, 6,9, 2); }

unsafe internal static int awlj(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.MID, 4, 5,9, 2); }

unsafe internal static int awlk(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.HI1, 8, 9,14, 3); }

unsafe internal static int awll(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.HI1, 7, 9,14, 3); }

unsafe internal static int awlm(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.HI1, 7, 8,14, 3); }

unsafe internal static int awln(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.HI2, 11, 12,19, 4); }

unsafe internal static int awlo(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.HI2, 10, 12,19, 4); }

unsafe internal static int awlp(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.HI2, 10, 11,19, 4); }

/// <summary>
/// Blend and emphasis frequency use slots 32 and 31.
/// </summary>
unsafe internal static int awlq(EParamFuncMessage msg, UPFParam* pfp)
    {return ExciterCommon_Blend(msg, pfp, 32); }

unsafe internal static int awlr(EParamFuncMessage msg, UPFParam* pfp)
    {return ExciterCommon_EmphasisFrequency(msg, pfp, 31); }

unsafe internal static int awls(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_wetdry_ln1(msg, pfp, 1); }

/// <summary>
/// Unlike the other modulation hooks, this uses the ln variant, with slots 15, 16 and 17 and slot
/// 1, matching awls and awlu.
/// </summary>
unsafe internal static void awlt(CEffectMemory *fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
    if (on != 0) {
    xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 15,16,17, 1,128, 0, 0);

    }
}

unsafe internal static void awlu(CEffectMemory *fxmem, short block, short pid, int on)
    {xutl_onoff_ln1(fxmem, block, pid, 15, 1, on); }

/// <summary>
/// This group mirrors awle through awlp, but the per-band fourth numbers are 5, 10, 15 and 20, and
/// the trim uses P4EQCommon_Trim with slot 4.
/// </summary>
unsafe internal static int awlv(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Trim(msg, pfp, 4); }

unsafe internal static int awlw(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.LOW, 2, 3,5, 1); }

unsafe internal static int awlx(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.LOW, 1, 3,5, 1); }

unsafe internal static int awly(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.LOW, 1, 2,5, 1); }

unsafe internal static int awlz(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.MID, 5, 6,10, 2); }

unsafe internal static int awma(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.MID, 4, 6,10, 2); }

unsafe internal static int awmb(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.MID, 4, 5,10, 2); }

unsafe internal static int awmc(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.HI1, 8, 9,15, 3); }

unsafe internal static int awmd(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.HI1, 7, 9,15, 3); }

unsafe internal static int awme(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.HI1, 7, 8,15, 3); }

unsafe internal static int awmf(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Fc(msg, pfp, EFcType.HI2, 11, 12,20, 4); }

unsafe internal static int awmg(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Q(msg, pfp, EFcType.HI2, 10, 12,20, 4); }

unsafe internal static int awmh(EParamFuncMessage msg, UPFParam* pfp)
    {return P4EQCommon_Gain(msg, pfp, EFcType.HI2, 10, 11,20, 4); }

unsafe internal static int awmj(EParamFuncMessage msg, UPFParam* pfp)
{
    int lFrequency, lFrequency2;
    int lData;
    int iDly = 0;

    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        lData = pfp->lActParam;
        lFrequency = gp_getparamvalue(pfp->sPid, 14, 0, 0);
        lFrequency2 = gp_getparamvalue(pfp->sPid, 15, 0, 0);

        // awmj, awmk and awml fill xgp_wah_freqs's three value arguments from stored slots 13, 14
        // and 15, each substituting its incoming value for one of them. All three write to 28, 31,
        // 30 and 32, so those addresses must match across the three.
        xgp_wah_freqs(pfp->lAdrs, pfp->sAdrsT, lData, lFrequency,lFrequency2, 28,31, 30,32);
    }
    else {
        iDly = auiy(msg, pfp);
    }

    return iDly;
}

unsafe internal static int awmk(EParamFuncMessage msg, UPFParam* pfp)
{
    int lFrequency, lFrequency2;
    int lData;
    int iDly = 0;

    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        lData = pfp->lActParam;
        lFrequency = gp_getparamvalue(pfp->sPid, 13, 0, 0);
        lFrequency2 = gp_getparamvalue(pfp->sPid, 15, 0, 0);

        // The incoming value takes the second position, between stored slots 13 and 15.
        xgp_wah_freqs(pfp->lAdrs, pfp->sAdrsT, lFrequency,lData,lFrequency2, 28,31, 30,32);
    }
    else {
        iDly = auiy(msg, pfp);
    }

    return iDly;
}

unsafe internal static int awml(EParamFuncMessage msg, UPFParam* pfp)
{
    int lResonance;
    int lFrequency, lFrequency2;

    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        lResonance = pfp->lActParam;
        lFrequency = gp_getparamvalue(pfp->sPid, 13, 0, 0);
        lFrequency2 = gp_getparamvalue(pfp->sPid, 14, 0, 0);

        xgp_wah_freqs(pfp->lAdrs, pfp->sAdrsT, lFrequency,lFrequency2, lResonance, 28,31, 30,32);
        // The incoming value also drives xgp_wah_response, with 100, 33 and 27. This handler
        // returns auiy's result on write, while awmj and awmk return 0.
        xgp_wah_response(pfp->lAdrs, pfp->sAdrsT, lResonance, 100, 33, 27);
    }

    return auiy(msg, pfp);
}

unsafe internal static int awmm(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_frqpf(msg, pfp, 34); }

unsafe internal static int awmn(EParamFuncMessage msg, UPFParam* pfp)
    {return WahCommon_Resonance(msg, pfp, 35); }

unsafe internal static int awmo(EParamFuncMessage msg, UPFParam* pfp)
    {return WahCommon_LowPassFilterSwitch(msg, pfp, 36); }

/// <summary>
/// Binds xutl_wavepf to slots 2 and 3.
/// </summary>
unsafe internal static int awmq(EParamFuncMessage msg, UPFParam* pfp)
    {return xutl_wavepf(msg, pfp, 2, 3); }
}
}
