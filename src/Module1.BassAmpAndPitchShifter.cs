/*
 * Parameter callbacks and per-effect routines that turn edited parameter values into numbers
 * written into effect memory. Each parameter callback takes an EParamFuncMessage and a UPFParam
 * pointer, reads the written value at offset 8, and on PARAMFUNC_DATAWRITE stores a converted
 * value through aumd. It passes the memory field at offset 16 and the block at offset 12 to aumd,
 * then usually hands the message on to auiy. Setup routines pair xutl_change_basic with dry-mix
 * helpers, modulation routines return early when their on flag is 0, and on/off routines reuse the
 * same address constants as the wet/dry and store callbacks. Module1.sfz holds a fallback tempo
 * that the delay callbacks read and axoe refreshes, and stored parameter 23 marks when that
 * fallback is in use.
 */
using System;

internal partial class Module1
{
  /// <summary>
  /// Writes a complementary pair of switch values. A written value of 1 puts 0 at address 110 and
  /// int.MaxValue at 111. Any other value, including 0 or 2, reverses them, so exactly one of the
  /// two addresses holds int.MaxValue after a write.
  /// </summary>
  internal static unsafe int axkf(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int value = *(int*) ((IntPtr) pfp + 8);
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 110, value != 1 ? int.MaxValue : 0);
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 111, value != 1 ? 0 : int.MaxValue);
    }
    // auiy runs for every message, including PARAMFUNC_DATAWRITE, so the direct writes above
    // happen before auiy sees the message.
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Address 100 is the same one that axkj switches and that axki's second modulation output
  /// targets, so these three routines act on one wet/dry slot.
  /// </summary>
  internal static unsafe int axkg(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_wetdry_ln1(msg, pfp, (short) 100);
  }

  /// <summary>
  /// Runs xutl_change_basic first and then the dry-mix helpers, one single-address call at 188 and
  /// one paired call at 190 and 192.
  /// </summary>
  internal static unsafe void axkh(CEffectMemory* fxmem, short block)
  {
    xutl_change_basic(fxmem, block, (short) 2);
    xutl_masterfx_drymix1(fxmem, block, (short) 188);
    xutl_masterfx_drymix2(fxmem, block, (short) 190, (short) 192);
  }

  /// <summary>
  /// Drives two modulation outputs from one source value, with parameter ids 5, 6 and 7 feeding
  /// address 101 and ids 0, 1 and 2 feeding address 100.
  /// </summary>
  internal static unsafe void axki(
    CEffectMemory* fxmem,
    short block,
    int on,
    short pid,
    EDynaModSrc modsrc,
    int val)
  {
    // With the effect off, nothing is written, so neither output follows the modulation source
    // until the effect is switched on again.
    if (on == 0)
      return;
    xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, (short) 5, (short) 6, (short) 7, (short) 101, (short) 0, (short) 0, (short) 0);
    xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, (short) 0, (short) 1, (short) 2, (short) 100, (short) 0, (short) 0, (short) 0);
  }

  /// <summary>
  /// Switches the same address 100 that axkg writes as its wet/dry level.
  /// </summary>
  internal static unsafe void axkj(CEffectMemory* fxmem, short block, short pid, int on)
  {
    xutl_onoff_ln1(fxmem, block, pid, (short) 0, (short) 100, on);
  }

  /// <summary>
  /// Selects one of two tone paths by amp type. Only BA2_CLASSIC gets int.MaxValue at addr_ToneSw1
  /// and 0 at addr_ToneSw2. Every other type gets the reverse, so any new enum value falls into the
  /// non-classic branch.
  /// </summary>
  internal static unsafe void axkl(
    CEffectMemory* fxmem,
    short block,
    eBassAmp2Type type,
    short addr_ToneSw1,
    short addr_ToneSw2)
  {
    int toneSw2;
    int toneSw1;
    // Any enum value other than BA2_CLASSIC, including an unlisted one, takes the else branch.
    if (type == eBassAmp2Type.BA2_CLASSIC)
    {
      toneSw2 = 0;
      toneSw1 = int.MaxValue;
    }
    else
    {
      toneSw2 = int.MaxValue;
      toneSw1 = 0;
    }
    aumd(fxmem, block, addr_ToneSw1, toneSw1);
    aumd(fxmem, block, addr_ToneSw2, toneSw2);
  }

  /// <summary>
  /// Writes three filter coefficients chosen by amp type. BA2_CLASSIC writes 0, 8388607 and 0 to
  /// addr_a, addr_b0 and addr_b1. Other types write 8301218 to addr_a and 8344912 to both addr_b0
  /// and addr_b1.
  /// </summary>
  internal static unsafe void axkm(
    CEffectMemory* fxmem,
    short block,
    eBassAmp2Type type,
    short addr_a,
    short addr_b0,
    short addr_b1)
  {
    int coefA;
    int coefB0;
    int coefB1;
    if (type == eBassAmp2Type.BA2_CLASSIC)
    {
      coefA = 0;
      coefB0 = 8388607;
      coefB1 = 0;
    }
    else
    {
      coefA = 8301218;
      coefB0 = 8344912;
      coefB1 = 8344912;
    }
    // The three coefficient writes sit between aumf and aumg, both called with 0. Keep any extra
    // coefficient write inside this pair so it is grouped with the others.
    aumf(fxmem, (short) 0);
    aumd(fxmem, block, addr_a, coefA);
    aumd(fxmem, block, addr_b0, coefB0);
    aumd(fxmem, block, addr_b1, coefB1);
    aumg(fxmem, (short) 0);
  }

  /// <summary>
  /// Stores the value through xutl_store at address 49, which axle also passes to its first
  /// modulation output.
  /// </summary>
  internal static unsafe int axkv(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_store(msg, pfp, (short) 49);
  }

  /// <summary>
  /// Reads the amp type from stored parameter 3 of the same pid (pfp offset 0) at the moment of the
  /// write. It then passes that type and the new value to axkn with the constants 13 and 2.
  /// </summary>
  internal static unsafe int axkw(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int value = *(int*) ((IntPtr) pfp + 8);
      // The type comes from the stored parameter, not from this message, so it reflects the last
      // type that was written before this call.
      eBassAmp2Type type = (eBassAmp2Type) gp_getparamvalue(*(short*) pfp, (short) 3, (short) 0, (short) 0);
      axkn(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), type, value, (short) 13, (short) 2);
    }
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Works like axkw, but calls axko with the three constants 14, 111 and 5.
  /// </summary>
  internal static unsafe int axkx(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int value = *(int*) ((IntPtr) pfp + 8);
      eBassAmp2Type type = (eBassAmp2Type) gp_getparamvalue(*(short*) pfp, (short) 3, (short) 0, (short) 0);
      axko(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), type, value, (short) 14, (short) 111, (short) 5);
    }
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Works like axkw, but calls axkp with the constants 15 and 10.
  /// </summary>
  internal static unsafe int axky(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int value = *(int*) ((IntPtr) pfp + 8);
      eBassAmp2Type type = (eBassAmp2Type) gp_getparamvalue(*(short*) pfp, (short) 3, (short) 0, (short) 0);
      axkp(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), type, value, (short) 15, (short) 10);
    }
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Applies a square law to the written value, scaled so that 100 maps to int.MaxValue.
  /// </summary>
  internal static unsafe int axkz(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int value = *(int*) ((IntPtr) pfp + 8);
      // The square is formed in int before it is widened to long. Example: value 50 gives 2500 ×
      // 2147483647 / 10000 = 536870911, and value 100 gives 2147483647.
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 47, (int) ((long) (value * value) * (long) int.MaxValue / 10000L));
    }
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Same switch-pair pattern as axkf, at addresses 88 and 87. Here a value of 1 gives int.MaxValue
  /// at 88 and 0 at 87.
  /// </summary>
  internal static unsafe int axla(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int value = *(int*) ((IntPtr) pfp + 8);
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 88, value != 1 ? 0 : int.MaxValue);
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 87, value != 1 ? int.MaxValue : 0);
    }
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Delegates cabinet-type handling to xgp_bcabinet_typepf with seven address constants. All three
  /// messages are handled there, with nothing done locally.
  /// </summary>
  internal static unsafe int axlb(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_bcabinet_typepf(msg, pfp, (short) 56, (short) 57, (short) 62, (short) 67, (short) 72, (short) 77, (short) 82);
  }

  internal static unsafe int axlc(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_wetdry_ln1(msg, pfp, (short) 48);
  }

  /// <summary>
  /// Same setup sequence as axkh, with dry-mix addresses 197, 199 and 201.
  /// </summary>
  internal static unsafe void axld(CEffectMemory* fxmem, short block)
  {
    xutl_change_basic(fxmem, block, (short) 2);
    xutl_masterfx_drymix1(fxmem, block, (short) 197);
    xutl_masterfx_drymix2(fxmem, block, (short) 199, (short) 201);
  }

  /// <summary>
  /// Like axki, but the two outputs target addresses 49 and 48. These are the ids given to axkv's
  /// store and axlc's wet/dry.
  /// </summary>
  internal static unsafe void axle(
    CEffectMemory* fxmem,
    short block,
    int on,
    short pid,
    EDynaModSrc modsrc,
    int val)
  {
    if (on == 0)
      return;
    xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, (short) 5, (short) 6, (short) 7, (short) 49, (short) 0, (short) 0, (short) 0);
    xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, (short) 0, (short) 1, (short) 2, (short) 48, (short) 0, (short) 0, (short) 0);
  }

  internal static unsafe void axlf(CEffectMemory* fxmem, short block, short pid, int on)
  {
    xutl_onoff_ln1(fxmem, block, pid, (short) 0, (short) 48, on);
  }

  /// <summary>
  /// Hands mic-preamp type handling to xgp_micpre_typepf. The first eight address constants match
  /// those that axlh passes for position.
  /// </summary>
  internal static unsafe int axlg(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_micpre_typepf(msg, pfp, (short) 12, (short) 13, (short) 14, (short) 7, (short) 8, (short) 9, (short) 10, (short) 11, (short) 24);
  }

  internal static unsafe int axlh(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_micpre_positionpf(msg, pfp, (short) 12, (short) 13, (short) 14, (short) 7, (short) 8, (short) 9, (short) 10, (short) 11);
  }

  /// <summary>
  /// The three tube-preamp low-cut addresses are passed in the order 4, 2, 3. The called helper
  /// decides what each one means.
  /// </summary>
  internal static unsafe int axli(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_tubepre_lowcutpf(msg, pfp, (short) 4, (short) 2, (short) 3);
  }

  internal static unsafe int axlj(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_tubepre_highcutpf(msg, pfp, (short) 1);
  }

  internal static unsafe int axlk(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_tubepre_gainpf(msg, pfp, (short) 15);
  }

  internal static unsafe int axll(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_tubepre_saturationpf(msg, pfp, (short) 16, (short) 17);
  }

  internal static unsafe int axlm(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_tubepre_biaspf(msg, pfp, (short) 17);
  }

  internal static unsafe int axln(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_tubepre_olevelpf(msg, pfp, (short) 18);
  }

  internal static unsafe int axlo(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_wetdry_ln1(msg, pfp, (short) 19);
  }

  /// <summary>
  /// Unlike axkh and axld, this calls the single-address dry-mix helper twice, at 117 and 233,
  /// rather than the paired form.
  /// </summary>
  internal static unsafe void axlp(CEffectMemory* fxmem, short block)
  {
    xutl_change_basic(fxmem, block, (short) 2);
    xutl_masterfx_drymix1(fxmem, block, (short) 117);
    xutl_masterfx_drymix1(fxmem, block, (short) 233);
  }

  /// <summary>
  /// Only one modulation output here, driven by ids 0, 1 and 2 onto address 19, the same address
  /// axlo and axlr use.
  /// </summary>
  internal static unsafe void axlq(
    CEffectMemory* fxmem,
    short block,
    int on,
    short pid,
    EDynaModSrc modsrc,
    int val)
  {
    if (on == 0)
      return;
    xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, (short) 0, (short) 1, (short) 2, (short) 19, (short) 0, (short) 0, (short) 0);
  }

  internal static unsafe void axlr(CEffectMemory* fxmem, short block, short pid, int on)
  {
    xutl_onoff_ln1(fxmem, block, pid, (short) 0, (short) 19, on);
  }

  /// <summary>
  /// This and the following wrappers differ only in the constant they pass on. Ids 8 to 13 go to
  /// xgp_mchs_P_pre and ids 14 to 19 go to xgp_mchs_P_dpth.
  /// </summary>
  internal static unsafe int axls(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_frq(msg, pfp, (short) 2);
  }

  /// <summary>
  /// One of six consecutive pre-parameter slots, 8 through 13.
  /// </summary>
  internal static unsafe int axlt(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_pre(msg, pfp, (short) 8);
  }

  internal static unsafe int axlu(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_pre(msg, pfp, (short) 9);
  }

  internal static unsafe int axlv(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_pre(msg, pfp, (short) 10);
  }

  internal static unsafe int axlw(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_pre(msg, pfp, (short) 11);
  }

  internal static unsafe int axlx(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_pre(msg, pfp, (short) 12);
  }

  internal static unsafe int axly(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_pre(msg, pfp, (short) 13);
  }

  /// <summary>
  /// One of six consecutive depth slots, 14 through 19.
  /// </summary>
  internal static unsafe int axlz(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_dpth(msg, pfp, (short) 14);
  }

  internal static unsafe int axma(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_dpth(msg, pfp, (short) 15);
  }

  internal static unsafe int axmb(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_dpth(msg, pfp, (short) 16);
  }

  internal static unsafe int axmc(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_dpth(msg, pfp, (short) 17);
  }

  internal static unsafe int axmd(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_dpth(msg, pfp, (short) 18);
  }

  internal static unsafe int axme(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_mchs_P_dpth(msg, pfp, (short) 19);
  }

  /// <summary>
  /// Each of the six axmg wrappers passes a pair whose second number is the first plus 6. The pairs
  /// run (39,45) through (44,50).
  /// </summary>
  internal static unsafe int axmh(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axmg(msg, pfp, (short) 39, (short) 45);
  }

  internal static unsafe int axmi(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axmg(msg, pfp, (short) 40, (short) 46);
  }

  internal static unsafe int axmj(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axmg(msg, pfp, (short) 41, (short) 47);
  }

  internal static unsafe int axmk(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axmg(msg, pfp, (short) 42, (short) 48);
  }

  internal static unsafe int axml(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axmg(msg, pfp, (short) 43, (short) 49);
  }

  internal static unsafe int axmm(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axmg(msg, pfp, (short) 44, (short) 50);
  }

  /// <summary>
  /// Address 32 is the one axms's first modulation output writes, so a modulated value and a stored
  /// value land in the same slot.
  /// </summary>
  internal static unsafe int axmn(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_store(msg, pfp, (short) 32);
  }

  /// <summary>
  /// The wet/dry pair 33 and 34 is the same pair that axms modulates and axmt switches.
  /// </summary>
  internal static unsafe int axmo(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_wetdry(msg, pfp, (short) 33, (short) 34);
  }

  /// <summary>
  /// Writes a block-dependent offset before the usual setup. Block 3 gives 3 × 262144 = 786432 at
  /// address 1.
  /// </summary>
  internal static unsafe void axmr(CEffectMemory* fxmem, short block)
  {
    aumd(fxmem, block, (short) 1, (int) block * 262144);
    xutl_change_basic(fxmem, block, (short) 2);
    xutl_masterfx_drymix1(fxmem, block, (short) 144);
    xutl_masterfx_drymix1(fxmem, block, (short) 146);
  }

  /// <summary>
  /// Handles three modulation targets in order: an optional direct level at address 51, a modulated
  /// store at 32, and the wet/dry pair 33 and 34.
  /// </summary>
  internal static unsafe void axms(
    CEffectMemory* fxmem,
    short block,
    int on,
    short pid,
    EDynaModSrc modsrc,
    int val)
  {
    if (on == 0)
      return;
    // Address 51 is written only when the incoming source matches the source selected in stored
    // parameter 25. Other sources leave it untouched.
    if ((int) modsrc == gp_getparamvalue(pid, (short) 25, (short) 0, (short) 0))
    {
      // Scales val linearly so that 127 maps to int.MaxValue. Example: val 64 gives 64 ×
      // 2147483647 / 127 ≈ 1082196483.5, which is truncated to 1082196483. Only values above 127
      // are clamped. There is no lower clamp.
      double level = (double) val * 2147483647.0 / 127.0;
      if (level > 2147483647.0)
        level = 2147483647.0;
      aumd(fxmem, block, (short) 51, (int) level);
    }
    // These two outputs run whether or not the source matched parameter 25. The helpers are given
    // the parameter ids that decide each target.
    xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, (short) 22, (short) 25, (short) 23, (short) 32, (short) 0, (short) 1, (short) 0);
    xutl_dmod_out(fxmem, block, pid, modsrc, val, (short) 1, (short) 2, (short) 3, (short) 33, (short) 34, (short) 0);
  }

  /// <summary>
  /// Switches the same 33 and 34 pair that axmo writes and axms modulates.
  /// </summary>
  internal static unsafe void axmt(CEffectMemory* fxmem, short block, short pid, int on)
  {
    xutl_onoff(fxmem, block, pid, (short) 1, (short) 33, (short) 34, on);
  }

  internal static unsafe int axmu(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_InputLevel_Source(msg, pfp);
  }

  internal static unsafe int axmv(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_InputLevel_Amount(msg, pfp);
  }

  /// <summary>
  /// Converts a delay parameter for address 3. For PFM_DISPLAY_TO_VALUE it returns the converted
  /// number, and all other messages go to auiy.
  /// </summary>
  internal static unsafe int axmx(EParamFuncMessage msg, UPFParam* pfp)
  {
    int result = 0;
    switch (msg)
    {
      case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        // Converts the parameter to a delay length on input; PFM_DISPLAY_TO_VALUE runs the reverse
        // conversion so the display matches what was written.
        int lp = xutl_val2dly_l(*(int*) ((IntPtr) pfp + 8), 0);
        aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 3, lp);
        break;
      case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        // In this branch the four bytes at offset 12 are read as a whole int and scaled by
        // zu_fsto1000i. For PARAMFUNC_DATAWRITE the same offset is read as a short block number,
        // so the message decides how those bytes are read.
        result = xutl_dly2val_l(zu_fsto1000i(*(int*) ((IntPtr) pfp + 12)));
        break;
      default:
        result = auiy(msg, pfp);
        break;
    }
    return result;
  }

  /// <summary>
  /// Same conversion as axmx, but writing to address 21. axob and axod also pair address 3 with
  /// address 21.
  /// </summary>
  internal static unsafe int axmy(EParamFuncMessage msg, UPFParam* pfp)
  {
    int result = 0;
    switch (msg)
    {
      case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        int lp = xutl_val2dly_l(*(int*) ((IntPtr) pfp + 8), 0);
        aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 21, lp);
        break;
      case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        result = xutl_dly2val_l(zu_fsto1000i(*(int*) ((IntPtr) pfp + 12)));
        break;
      default:
        result = auiy(msg, pfp);
        break;
    }
    return result;
  }

  internal static unsafe int axna(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_Feedback_Position(msg, pfp);
  }

  internal static unsafe int axnb(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_Feedback(msg, pfp);
  }

  /// <summary>
  /// Linear mapping at address 6, using int.MaxValue and 100 as the arguments. axnl repeats it
  /// exactly.
  /// </summary>
  internal static unsafe int axnc(EParamFuncMessage msg, UPFParam* pfp)
  {
    return LinearUpParameter(msg, pfp, (short) 6, 2147483647U, 100);
  }

  internal static unsafe int axnd(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_sprd100pf(msg, pfp, (short) 22);
  }

  /// <summary>
  /// Pitch-shifter modulation. It updates the input level, then recomputes the pitch coefficients
  /// when this source is the selected pitch source, and finally updates the wet/dry pair 7 and 8.
  /// </summary>
  internal static unsafe void axne(
    CEffectMemory* fxmem,
    short block,
    int on,
    short pid,
    EDynaModSrc modsrc,
    int val)
  {
    if (on == 0)
      return;
    // The input-level helper runs first for every source. The pitch block below is then gated
    // separately on stored parameter 5.
    xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, (short) 0, (short) 1, (short) 0, int.MaxValue);
    // Pitch is rewritten only when the incoming source equals the source held in stored parameter
    // 5.
    if ((int) modsrc == gp_getparamvalue(pid, (short) 5, (short) 0, (short) 0))
    {
      // Combines coarse and fine settings into whole semitones plus leftover cents. Example:
      // parameter 4 = 3, parameter 6 = 12, val 127 gives pitchMod 1200, pitch 1500 and
      // pitchSemitones 15. With parameter 7 = 10 and parameter 8 = 0, fine = 10 − 1500 + 1500 =
      // 10, which gives cents 10 and semitones 15.
      int pitchMod = gp_getparamvalue(pid, (short) 6, (short) 0, (short) 0) * val * 100 / 127;
      int pitch = gp_getparamvalue(pid, (short) 4, (short) 0, (short) 0) * 100 + pitchMod;
      int pitchSemitones = pitch / 100;
      // Subtracting pitchSemitones × 100 here and adding pitch below leaves only pitch's
      // sub-semitone remainder in fine. Example: pitch 50 gives pitchSemitones 0, so 50 cents are
      // carried into fine.
      int fineMod = gp_getparamvalue(pid, (short) 8, (short) 0, (short) 0) * val / 127 - pitchSemitones * 100;
      int fine = gp_getparamvalue(pid, (short) 7, (short) 0, (short) 0) + fineMod + pitch;
      int fineSemitones = fine / 100;
      // Integer division truncates toward zero, so cents keeps the sign of fine. Example: fine −30
      // gives fineSemitones 0 and cents −30.
      int cents = fine - fineSemitones * 100;
      int semitones = fineSemitones + pitchSemitones;
      // Clamps the total to the range −24 to 24 semitones. At either limit the cents are dropped
      // to 0, so the result never passes ±24 semitones.
      if (semitones <= -24)
      {
        semitones = -24;
        cents = 0;
      }
      else if (semitones >= 24)
      {
        semitones = 24;
        cents = 0;
      }
      // Stored parameters 3 and 2 are read as shorts and passed along with the clamped semitones
      // and cents.
      WritePitchCoef(fxmem, block, (short) gp_getparamvalue(pid, (short) 3, (short) 0, (short) 0), (short) gp_getparamvalue(pid, (short) 2, (short) 0, (short) 0), semitones, cents);
    }
    // Runs for every source, matched or not.
    xutl_dmod_out(fxmem, block, pid, modsrc, val, (short) 15, (short) 16, (short) 17, (short) 7, (short) 8, (short) 0);
  }

  internal static unsafe void axnf(CEffectMemory* fxmem, short block, short pid, int on)
  {
    xutl_onoff(fxmem, block, pid, (short) 15, (short) 7, (short) 8, on);
  }

  internal static unsafe int axng(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_InputLevel_Source(msg, pfp);
  }

  internal static unsafe int axnh(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_InputLevel_Amount(msg, pfp);
  }

  internal static unsafe int axnj(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_Feedback_Position(msg, pfp);
  }

  internal static unsafe int axnk(EParamFuncMessage msg, UPFParam* pfp)
  {
    return StereoPitchShifter_Feedback(msg, pfp);
  }

  internal static unsafe int axnl(EParamFuncMessage msg, UPFParam* pfp)
  {
    return LinearUpParameter(msg, pfp, (short) 6, 2147483647U, 100);
  }

  internal static unsafe int axnm(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_sprd100pf(msg, pfp, (short) 22);
  }

  /// <summary>
  /// Tempo-synced delay writer for a left and a right channel. When the written value is below
  /// lBpmMin, the tempo comes from lTempoMidiValue. Each channel's delay comes from its own stored
  /// base and times parameters, is capped at lDelayMax, and is written to its own address. A flag
  /// recording which tempo was used is then stored.
  /// </summary>
  internal static unsafe int axno(
    EParamFuncMessage msg,
    UPFParam* pfp,
    short sDelayAdrsL,
    short sDelayAdrsR,
    short sSidBaseL,
    short sSidTimesL,
    short sSidBaseR,
    short sSidTimesR,
    short sSidTempoMidiSrc,
    int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
  {
    int result = 0;
    switch (msg)
    {
      case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        short pid = *(short*) pfp;
        int value = *(int*) ((IntPtr) pfp + 8);
        // The value is narrowed to short, so the chosen tempo has to fit in 16 bits to arrive
        // unchanged. Example: 12000 is used as is, while 3999 falls back to lTempoMidiValue.
        short bpm = (short) (value >= lBpmMin ? value : lTempoMidiValue);
        int baseL = gp_getparamvalue(pid, sSidBaseL, (short) 0, (short) 0);
        int timesL = gp_getparamvalue(pid, sSidTimesL, (short) 0, (short) 0);
        int delayL = xutl_bpm2dly(bpm, (short) timesL, (short) baseL, (short) 0);
        // The cap applies to each channel separately, so one side can be clamped while the other
        // is not.
        if (delayL > lDelayMax)
          delayL = lDelayMax;
        aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), sDelayAdrsL, delayL);
        int baseR = gp_getparamvalue(pid, sSidBaseR, (short) 0, (short) 0);
        int timesR = gp_getparamvalue(pid, sSidTimesR, (short) 0, (short) 0);
        int delayR = xutl_bpm2dly(bpm, (short) timesR, (short) baseR, (short) 0);
        if (delayR > lDelayMax)
          delayR = lDelayMax;
        aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), sDelayAdrsR, delayR);
        // Stores 1 when the fallback tempo was used and 0 otherwise. axoe reads this stored value,
        // at id 23 as passed by axnp, to decide whether to refresh the delays when the tempo
        // changes.
        int tempoFromMidi = value < lBpmMin ? 1 : 0;
        gp_directstorevalue(*(short*) pfp, sSidTempoMidiSrc, tempoFromMidi);
        break;
      case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        int lp = zu_fsto100000i(*(int*) ((IntPtr) pfp + 12));
        if (lp > 0)
        {
          int minimum = lBpmMin * 1000;
          lp = lp < minimum ? minimum : lp;
        }
        result = lp / 1000;
        break;
      default:
        result = auiy(msg, pfp);
        // PFM_DISPLAY_TO_VALUE shows the stored value divided by 1000, raised first to lBpmMin * 1000 when
        // positive. With lBpmMin 4000 the floor is 4000000, so any positive stored value reads at
        // least 4000; zero and negatives skip the floor.
        break;
    }
    return result;
  }

  /// <summary>
  /// Left delay uses address 3 with base 19 and times 21. Right delay uses address 21 with base 20
  /// and times 22. The fallback flag goes to 23. Module1.sfz is read at call time as the fallback
  /// tempo, with a cap of 253952 and a minimum of 4000.
  /// </summary>
  internal static unsafe int axnp(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axno(msg, pfp, (short) 3, (short) 21, (short) 19, (short) 21, (short) 20, (short) 22, (short) 23, Module1.sfz, 253952, 4000);
  }

  /// <summary>
  /// Computes a delay from stored tempo parameter 18, switching to Module1.sfz below 4000. Unlike
  /// the writers, it applies no 253952 cap and passes the caller's adjust through.
  /// </summary>
  internal static int axnq(short pid, int @base, int times, int adjust)
  {
    int val = gp_getparamvalue(pid, (short) 18, (short) 0, (short) 0);
    short bpm = (short) (val >= 4000 ? val : Module1.sfz);
    return xutl_bpm2dly(bpm, (short) times, (short) @base, (short) adjust);
  }

  /// <summary>
  /// Returns 1 when the uncapped delay for these settings would exceed 253952, the cap the delay
  /// writers apply, and 0 otherwise. It reports whether a write would be clamped.
  /// </summary>
  internal static int axnr(short pid, int @base, int times)
  {
    int val = gp_getparamvalue(pid, (short) 18, (short) 0, (short) 0);
    short bpm = (short) (val >= 4000 ? val : Module1.sfz);
    return xutl_bpm2dly(bpm, (short) times, (short) @base, (short) 0) <= 253952 ? 0 : 1;
  }

  /// <summary>
  /// Single-channel delay writer in which the written value is the base argument to xutl_bpm2dly.
  /// Tempo and times come from stored parameters, and the result is capped at lDelayMax.
  /// </summary>
  internal static unsafe int axnv(
    EParamFuncMessage msg,
    UPFParam* pfp,
    short sDelayAdrs,
    short sSidBPM,
    short sSidTimes,
    int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int bpmParam = gp_getparamvalue(*(short*) pfp, sSidBPM, (short) 0, (short) 0);
      short bpm = (short) (bpmParam >= lBpmMin ? bpmParam : lTempoMidiValue);
      int value = *(int*) ((IntPtr) pfp + 8);
      int times = gp_getparamvalue(*(short*) pfp, sSidTimes, (short) 0, (short) 0);
      // Here value fills the base slot, whereas in axoa the written value fills the times slot.
      // The same helper serves both kinds of edit.
      int delay = xutl_bpm2dly(bpm, (short) times, (short) value, (short) 0);
      if (delay > lDelayMax)
        delay = lDelayMax;
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), sDelayAdrs, delay);
    }
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Left channel: address 3, with times from parameter 21.
  /// </summary>
  internal static unsafe int axnw(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axnv(msg, pfp, (short) 3, (short) 18, (short) 21, Module1.sfz, 253952, 4000);
  }

  internal static unsafe int axny(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axnv(msg, pfp, (short) 21, (short) 18, (short) 22, Module1.sfz, 253952, 4000);
  }

  /// <summary>
  /// Single-channel delay writer for an edit to times, with base taken from stored parameter
  /// sSidBase. For PFM_DISPLAY_TO_VALUE it returns zu_fsto1000i of the offset-12 int divided by
  /// 1000.
  /// </summary>
  internal static unsafe int axoa(
    EParamFuncMessage msg,
    UPFParam* pfp,
    short sDelayAdrs,
    short sSidBPM,
    short sSidBase,
    int lTempoMidiValue,
    int lDelayMax,
    int lBpmMin)
  {
    int result = 0;
    switch (msg)
    {
      case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        int bpmParam = gp_getparamvalue(*(short*) pfp, sSidBPM, (short) 0, (short) 0);
        int bpm = bpmParam >= lBpmMin ? bpmParam : lTempoMidiValue;
        int baseValue = gp_getparamvalue(*(short*) pfp, sSidBase, (short) 0, (short) 0);
        // The written value is used as times and narrowed to short, as are the tempo and base.
        int times = *(int*) ((IntPtr) pfp + 8);
        int delay = xutl_bpm2dly((short) bpm, (short) times, (short) baseValue, (short) 0);
        if (delay > lDelayMax)
          delay = lDelayMax;
        aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), sDelayAdrs, delay);
        break;
      case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        result = zu_fsto1000i(*(int*) ((IntPtr) pfp + 12)) / 1000;
        break;
      default:
        result = auiy(msg, pfp);
        break;
    }
    return result;
  }

  /// <summary>
  /// Left channel: address 3, with base from parameter 19.
  /// </summary>
  internal static unsafe int axob(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axoa(msg, pfp, (short) 3, (short) 18, (short) 19, Module1.sfz, 253952, 4000);
  }

  internal static unsafe int axod(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axoa(msg, pfp, (short) 21, (short) 18, (short) 20, Module1.sfz, 253952, 4000);
  }

  /// <summary>
  /// Same pitch and input-level handling as axne, plus a tempo refresh that recomputes both delays
  /// exactly as axno does, with its constants written out.
  /// </summary>
  internal static unsafe void axoe(
    CEffectMemory* fxmem,
    short block,
    int on,
    short pid,
    EDynaModSrc modsrc,
    int val)
  {
    if (on == 0)
      return;
    xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, (short) 0, (short) 1, (short) 0, int.MaxValue);
    if ((int) modsrc == gp_getparamvalue(pid, (short) 5, (short) 0, (short) 0))
    {
      int pitchMod = gp_getparamvalue(pid, (short) 6, (short) 0, (short) 0) * val * 100 / 127;
      int pitch = gp_getparamvalue(pid, (short) 4, (short) 0, (short) 0) * 100 + pitchMod;
      int pitchSemitones = pitch / 100;
      int fineMod = gp_getparamvalue(pid, (short) 8, (short) 0, (short) 0) * val / 127 - pitchSemitones * 100;
      int fine = gp_getparamvalue(pid, (short) 7, (short) 0, (short) 0) + fineMod + pitch;
      int fineSemitones = fine / 100;
      int cents = fine - fineSemitones * 100;
      int semitones = fineSemitones + pitchSemitones;
      if (semitones <= -24)
      {
        semitones = -24;
        cents = 0;
      }
      else if (semitones >= 24)
      {
        semitones = 24;
        cents = 0;
      }
      WritePitchCoef(fxmem, block, (short) gp_getparamvalue(pid, (short) 3, (short) 0, (short) 0), (short) gp_getparamvalue(pid, (short) 2, (short) 0, (short) 0), semitones, cents);
    }
    // The delays are refreshed only for the tempo source, and only while stored parameter 23 is 1,
    // meaning the last tempo write fell back to Module1.sfz.
    if (modsrc == EDynaModSrc.kDMOD_TEMPO && gp_getparamvalue(pid, (short) 23, (short) 0, (short) 0) == 1)
    {
      // Overwrites the shared fallback tempo before it is used. Every later call of axnp, axnq,
      // axnr, axnw, axny, axob and axod reads this new value.
      Module1.sfz = aujc();
      int bpmParam = gp_getparamvalue(pid, (short) 18, (short) 0, (short) 0);
      short bpm = (short) (bpmParam >= 4000 ? bpmParam : Module1.sfz);
      int baseL = gp_getparamvalue(pid, (short) 19, (short) 0, (short) 0);
      int timesL = gp_getparamvalue(pid, (short) 21, (short) 0, (short) 0);
      int delayL = xutl_bpm2dly(bpm, (short) timesL, (short) baseL, (short) 0);
      if (delayL > 253952)
        delayL = 253952;
      aumd(fxmem, block, (short) 3, delayL);
      int baseR = gp_getparamvalue(pid, (short) 20, (short) 0, (short) 0);
      int timesR = gp_getparamvalue(pid, (short) 22, (short) 0, (short) 0);
      int delayR = xutl_bpm2dly(bpm, (short) timesR, (short) baseR, (short) 0);
      if (delayR > 253952)
        delayR = 253952;
      aumd(fxmem, block, (short) 21, delayR);
    }
    xutl_dmod_out(fxmem, block, pid, modsrc, val, (short) 15, (short) 16, (short) 17, (short) 7, (short) 8, (short) 0);
  }

  internal static unsafe void axof(CEffectMemory* fxmem, short block, short pid, int on)
  {
    xutl_onoff(fxmem, block, pid, (short) 15, (short) 7, (short) 8, on);
  }

  /// <summary>
  /// Returns a pointer 24 bytes into the given CTEQCalc, reinterpreted as a CDoubleResoIIRCoef. It
  /// is a view into the same memory, so writes through it change the CTEQCalc.
  /// </summary>
  internal static unsafe CDoubleResoIIRCoef* axog(CTEQCalc* a)
  {
    return (CDoubleResoIIRCoef*) ((IntPtr) a + 24);
  }

  internal static unsafe int axoj(EParamFuncMessage msg, UPFParam* pfp)
  {
    // Both operands are widened to long before multiplying, so the square cannot overflow int.
    // Example: value 100 gives 10000 × 536870912 / 10000 = 536870912, and value 50 gives
    // 134217728.
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 86, (int) ((long) *(int*) ((IntPtr) pfp + 8) * (long) *(int*) ((IntPtr) pfp + 8) * 536870912L / 10000L));
    return auiy(msg, pfp);
  }

  /// <summary>
  /// Same square law as axoj but scaled to int.MaxValue, written to address 87. Value 100 gives
  /// 2147483647.
  /// </summary>
  internal static unsafe int axok(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 87, (int) ((long) *(int*) ((IntPtr) pfp + 8) * (long) *(int*) ((IntPtr) pfp + 8) * (long) int.MaxValue / 10000L));
    return auiy(msg, pfp);
  }

  internal static unsafe int axor(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_peq_P_RHbal(msg, pfp, (short) 77, (short) 78);
  }

  /// <summary>
  /// Calls axon with the written value as its first operand and stored parameter 14 as its second.
  /// axou supplies the operands the other way round, from parameter 16.
  /// </summary>
  internal static unsafe int axos(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
      axon(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), *(int*) ((IntPtr) pfp + 8), gp_getparamvalue(*(short*) pfp, (short) 14, (short) 0, (short) 0));
    return auiy(msg, pfp);
  }

  internal static unsafe int axot(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_peq_P_Rratio(msg, pfp, (short) 42, (short) 2461);
  }

  /// <summary>
  /// The written value becomes axon's second operand here, with the first taken from stored
  /// parameter 16.
  /// </summary>
  internal static unsafe int axou(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
      axon(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), gp_getparamvalue(*(short*) pfp, (short) 16, (short) 0, (short) 0), *(int*) ((IntPtr) pfp + 8));
    return auiy(msg, pfp);
  }

  internal static unsafe int axov(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_peq_P_Rratio(msg, pfp, (short) 44, (short) 2314);
  }

  /// <summary>
  /// Derives five mix values from one written value. Two pairs are kept complementary, and a fifth
  /// value is written to address 45.
  /// </summary>
  internal static unsafe int axow(EParamFuncMessage msg, UPFParam* pfp)
  {
    if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
    {
      int value = *(int*) ((IntPtr) pfp + 8);
      double scaled = (double) value;
      // Example: value 0 gives mixA 251658240 and mixB 671088640. Value 100 gives mixA 1031798784
      // and mixB 1174405120.
      int mixA = (int) (0.5 * (scaled * 1560281088.0 / 100.0 + 503316480.0));
      int mixB = (int) (scaled * 503316480.0 / 100.0 + 671088640.0);
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 47, mixA);
      // Addresses 46 and 54 receive int.MaxValue minus their partners, so each pair always adds up
      // to int.MaxValue.
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 46, int.MaxValue - mixA);
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 55, mixB);
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 54, int.MaxValue - mixB);
      // The long result is cast to int in the default unchecked context, so it wraps. Value 0
      // gives 3238002689, which becomes −1056964607. Value 100 gives 4294967296, which becomes 0.
      // Value 50 gives −528482304.
      aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) 45, (int) ((long) value * 1056964607L / 100L + 3238002689L));
    }
    return auiy(msg, pfp);
  }

  internal static unsafe int axox(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xgp_rot_P_spread(msg, pfp, (short) 43, (short) 73);
  }

  /// <summary>
  /// The wet/dry pair 79 and 80 is the same pair that axpb switches.
  /// </summary>
  internal static unsafe int axoy(EParamFuncMessage msg, UPFParam* pfp)
  {
    return xutl_wetdry(msg, pfp, (short) 79, (short) 80);
  }

  /// <summary>
  /// Example: block 2 writes 524288 to address 57 and 557056, which is 32768 more, to address 58.
  /// </summary>
  internal static unsafe void axoz(CEffectMemory* fxmem, short block)
  {
    xutl_change_basic(fxmem, block, (short) 2);
    xutl_masterfx_drymix2(fxmem, block, (short) 228, (short) 229);
    xutl_masterfx_drymix2(fxmem, block, (short) 230, (short) 231);
    int val = (int) block * 262144;
    aumd(fxmem, block, (short) 57, val);
    aumd(fxmem, block, (short) 58, val + 32768);
  }

  /// <summary>
  /// Uses on/off id 21 with the 79 and 80 pair.
  /// </summary>
  internal static unsafe void axpb(CEffectMemory* fxmem, short block, short pid, int on)
  {
    xutl_onoff(fxmem, block, pid, (short) 21, (short) 79, (short) 80, on);
  }

  /// <summary>
  /// Shared handler for three addresses that scales the written value by 48 before storing it. For
  /// PFM_DISPLAY_TO_VALUE it returns zu_fsto1000i of the offset-12 int divided by 1000.
  /// </summary>
  internal static unsafe int axpc(EParamFuncMessage msg, UPFParam* pfp, int addr)
  {
    int result = 0;
    switch (msg)
    {
      case EParamFuncMessage.PARAMFUNC_DATAWRITE:
        // Example: a written value of 10 stores 480. The multiply is done in int.
        aumd(*(int*) ((IntPtr) pfp + 16), *(short*) ((IntPtr) pfp + 12), (short) addr, *(int*) ((IntPtr) pfp + 8) * 48);
        break;
      case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
        result = zu_fsto1000i(*(int*) ((IntPtr) pfp + 12)) / 1000;
        break;
      default:
        result = auiy(msg, pfp);
        break;
    }
    return result;
  }

  /// <summary>
  /// axpd, axpe and axpf pass addresses 0, 1 and 2 to axpc.
  /// </summary>
  internal static unsafe int axpd(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axpc(msg, pfp, 0);
  }

  internal static unsafe int axpe(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axpc(msg, pfp, 1);
  }

  internal static unsafe int axpf(EParamFuncMessage msg, UPFParam* pfp)
  {
    return axpc(msg, pfp, 2);
  }
}
