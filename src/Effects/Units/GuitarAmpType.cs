using System;

// The guitar amp type handler: the type's voicing and the tone words rewritten for it.
internal partial class Module1
{
    /// <summary>
    /// Guitar amp type: the type word and the voicing sections for the type, then the bass, middle,
    /// treble and presence rewritten from their stored values (sids bass_sid..presence_sid).
    /// </summary>
    internal static unsafe int xgp_gamp_typepf(EParamFuncMessage msg, UPFParam* pfp, short typeAddr, short v1, short v2, short v3, short v4, short v5, short sw1, short sw2, short l1, short l2, short l3, short l4, short add_hpf1a, short add_hpf1b, short g1, short g2, short add_mid, short l5, short l6, short add_treble, short l7, short add_cut, short add_heq, short bass_sid, short middle_sid, short treble_sid, short presence_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            CEffectMemory* fxmem = pfp->fxmem;
            short block = pfp->block;
            short pid = *(short*)pfp;
            int type = pfp->val;
            aumd(fxmem, block, typeAddr, type);
            aumf(fxmem, 0);
            WriteBand(fxmem, block, v1, 100 + 20 * type, EFcType.LOW, -6);
            WriteBand(fxmem, block, v2, 400 + 50 * type, EFcType.EFC_PEAKING, -4);
            WriteBand(fxmem, block, v3, 800 + 100 * type, EFcType.EFC_PEAKING, 4);
            WriteBand(fxmem, block, v4, 2000 + 200 * type, EFcType.EFC_PEAKING, 6);
            WriteBand(fxmem, block, v5, 5000 + 300 * type, EFcType.HI1, -12);
            aumd(fxmem, block, sw1, type == 0 ? int.MaxValue : 0);
            aumd(fxmem, block, sw2, type == 0 ? 0 : int.MaxValue);
            // The pre and post level words: full on the clean type, halved per step of drive.
            int level = int.MaxValue >> Math.Min(type, 8);
            aumd(fxmem, block, l1, level);
            aumd(fxmem, block, l2, int.MaxValue - level);
            aumd(fxmem, block, l3, level);
            aumd(fxmem, block, l4, int.MaxValue - level);
            aumd(fxmem, block, l5, level);
            aumd(fxmem, block, l6, int.MaxValue - level);
            aumd(fxmem, block, l7, level);
            aumd(fxmem, block, g1, 8388607 >> Math.Min(type, 8));
            aumd(fxmem, block, g2, 8388607 - (8388607 >> Math.Min(type, 8)));
            aumg(fxmem, 0);
            xgp_ga_eq_writecoef(fxmem, block, (eGuitarAmpType)type, gp_getparamvalue(pid, bass_sid, 0, 0), add_hpf1a, add_hpf1b);
            WriteGuitarAmpLevel(fxmem, block, type, gp_getparamvalue(pid, middle_sid, 0, 0), add_mid);
            WriteGuitarAmpLevel(fxmem, block, type, gp_getparamvalue(pid, treble_sid, 0, 0), add_treble);
            xgp_ga_eq_cutpf(fxmem, block, gp_getparamvalue(pid, presence_sid, 0, 0), (eGuitarAmpType)type, add_cut);
            aumd(fxmem, block, add_heq, type == 0 ? 0 : int.MaxValue);
        }
        return auiy(msg, pfp);
    }
}
