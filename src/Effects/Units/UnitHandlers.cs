using System;

// Handlers and writers of single effect units that the unit tables call: tube preamp, cabinet,
// bass and guitar amp tone, mic simulation, graphic EQ bands, pitch shifter, chorus and delay
// pairs, and the fall-back message handlers of the unit families.
internal partial class Module1
{
    #region Fall-back handlers and write batches

    /// <summary>The family's fall-back: every message the unit does not handle goes to auiy.</summary>
    internal static unsafe int xutl_defaultpf(EParamFuncMessage msg, UPFParam* pfp)
    {
        return auiy(msg, pfp);
    }

    internal static unsafe int pfParamLinearFuncShort(EParamFuncMessage msg, UPFParam* pfp)
    {
        return auiy(msg, pfp);
    }

    /// <summary>Opens the write batch of the effect memory (the custom-sequence form of aumf).</summary>
    internal static unsafe void xutl_cstm_seqon(int fxmem, short flag)
    {
        aumf(fxmem, flag);
    }

    /// <summary>Closes the write batch opened by xutl_cstm_seqon.</summary>
    internal static unsafe void xutl_cstm_seqrst(int fxmem, short flag)
    {
        aumg(fxmem, flag);
    }

    #endregion

    #region Tap helpers

    private static int Q23(double x)
    {
        return (int)ClampCoef(Math.Round(x * 8388607.0), -8388608.0, 8388607.0);
    }

    /// <summary>
    /// First-order high pass in the form axkm writes (y = b0*x - b1*x1 + a*y1): a = (1-K)/(1+K),
    /// b0 = b1 = 1/(1+K), K = tan(pi*fc/48000), all Q23.
    /// </summary>
    private static unsafe void WriteHighPass1(CEffectMemory* fxmem, short block, double fcHz, short addr_a, short addr_b0, short addr_b1)
    {
        double k = Math.Tan(Math.PI * ClampCoef(fcHz, 10.0, 20000.0) / 48000.0);
        aumf(fxmem, 0);
        aumd(fxmem, block, addr_a, Q23((1.0 - k) / (1.0 + k)));
        aumd(fxmem, block, addr_b0, Q23(1.0 / (1.0 + k)));
        aumd(fxmem, block, addr_b1, Q23(1.0 / (1.0 + k)));
        aumg(fxmem, 0);
    }

    /// <summary>One-pole smoothing coefficient 1 - exp(-2*pi*fc/48000), Q23.</summary>
    private static int OnePoleQ23(double fcHz)
    {
        return Q23(1.0 - Math.Exp(-2.0 * Math.PI * ClampCoef(fcHz, 10.0, 20000.0) / 48000.0));
    }

    /// <summary>
    /// A tone band of the bass amps: the one-pole coefficient of the corner at addrCoef and the
    /// band's section from addrB0 (value 0..100, 50 flat, +-15 dB in 0.5 dB steps). The amps'
    /// word maps leave three words for the bass and treble sections (a first-order low or high
    /// shelf, b0 b1 -a1, taps over 4 for boost headroom) and five for the middle (a peaking biquad).
    /// </summary>
    private static unsafe void WriteToneBand(CEffectMemory* fxmem, short block, double fcHz, int value, short addrCoef, short addrB0, EFcType kind)
    {
        int gain = ((int)ClampCoef(value, 0, 100) - 50) * 3 / 5;
        aumf(fxmem, 0);
        aumd(fxmem, block, addrCoef, OnePoleQ23(fcHz));
        if (kind == EFcType.EFC_PEAKING)
        {
            WriteBand(fxmem, block, addrB0, (int)fcHz, EFcType.EFC_PEAKING, gain);
        }
        else
        {
            WriteShelfTaps(fxmem, block, addrB0, gain, fcHz, kind == EFcType.LOW ? 1 : 0, 2, 8388607.0);
        }
        aumg(fxmem, 0);
    }

    /// <summary>The biquad of xutl_tgeqwrite_24_shift for a corner in Hz (band steps are mapped by the caller).</summary>
    private static unsafe void WriteBand(CEffectMemory* fxmem, short block, short add, int fcHz, EFcType type, int gain)
    {
        // Step 0 of the PEQ steps is 200 Hz; find the step nearest fcHz.
        int step = 0;
        while (step < 370 && PeqStepToHz(step + 1) <= fcHz)
        {
            step++;
        }
        xutl_tgeqwrite_24_shift(fxmem, block, add, step, type, gain, 1, (int)((fcHz - PeqStepToHz(step)) * 10000L / PeqStepToHz(step)));
    }

    #endregion

    #region Tube preamp

    /// <summary>Low cut: a first-order high pass at (value+1)*20 Hz (the overdrive fc1 scale).</summary>
    internal static unsafe int xgp_tubepre_lowcutpf(EParamFuncMessage msg, UPFParam* pfp, short addr_a, short addr_b0, short addr_b1)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            WriteHighPass1(pfp->fxmem, pfp->block, (pfp->val + 1) * 20, addr_a, addr_b0, addr_b1);
        }
        return auiy(msg, pfp);
    }

    /// <summary>High cut: the one-pole coefficient for (value+5)*100 Hz.</summary>
    internal static unsafe int xgp_tubepre_highcutpf(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd(pfp->fxmem, pfp->block, addr, OnePoleQ23((pfp->val + 5) * 100));
        }
        return auiy(msg, pfp);
    }

    /// <summary>Gain on the squared curve of xgp_gamp_gainpf: 100 gives 8388607.</summary>
    internal static unsafe int xgp_tubepre_gainpf(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            long v = pfp->val;
            aumd(pfp->fxmem, pfp->block, addr, (int)(v * v * 8388607L / 10000L));
        }
        return auiy(msg, pfp);
    }

    /// <summary>Output level, linear on the Q23 scale of the saturation word.</summary>
    internal static unsafe int xgp_tubepre_olevelpf(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            aumd(pfp->fxmem, pfp->block, addr, pfp->val * 8388607 / 100);
        }
        return auiy(msg, pfp);
    }

    #endregion

    #region Cabinets

    internal static unsafe int xgp_cabinet_trimpf(EParamFuncMessage msg, UPFParam* pfp, short addr)
    {
        return xutl_store(msg, pfp, addr);
    }

    /// <summary>
    /// Four cabinet sections of five taps: a low cut, a body peak, a presence peak and a high
    /// roll-off whose corners move with the type (each type one step darker).
    /// </summary>
    private static unsafe void WriteCabinetSections(CEffectMemory* fxmem, short block, int type, short s1, short s2, short s3, short s4)
    {
        aumf(fxmem, 0);
        WriteBand(fxmem, block, s1, 60 + 10 * type, EFcType.LOW, -24);
        WriteBand(fxmem, block, s2, 120 + 10 * type, EFcType.EFC_PEAKING, 6);
        WriteBand(fxmem, block, s3, 2500 - 150 * type, EFcType.EFC_PEAKING, 8);
        WriteBand(fxmem, block, s4, 6000 - 400 * type, EFcType.HI1, -36);
        aumg(fxmem, 0);
    }

    /// <summary>
    /// Cabinet type: the type word, the sections, the switch pair (x1 on for the first type, x2
    /// for the others), and the air taps and trim again from their stored values (air is the
    /// parameter after the type, as xgp_cabinet_airpf reads it; trim is the one before).
    /// </summary>
    internal static unsafe int xgp_cabinet_typepf(EParamFuncMessage msg, UPFParam* pfp, short typeAddr, short addrLTap1, short addrLTap2, short addrRTap1, short addrRTap2, short addrTapMix1, short addrTapMix2, short trimAddr, short addrSw1, short addrSw2, short s1, short s2, short s3, short s4)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            CEffectMemory* fxmem = pfp->fxmem;
            short block = pfp->block;
            int type = pfp->val;
            short pid = *(short*)pfp;
            short sid = *(short*)((byte*)pfp + 2);
            aumd(fxmem, block, typeAddr, type);
            WriteCabinetSections(fxmem, block, type, s1, s2, s3, s4);
            aumd(fxmem, block, addrSw1, type == 0 ? int.MaxValue : 0);
            aumd(fxmem, block, addrSw2, type == 0 ? 0 : int.MaxValue);
            int air = gp_getparamvalue(pid, (short)(sid + 1), 0, 0);
            ayhd(fxmem, block, air, (eCabinetType)type, addrLTap1, addrLTap2, addrRTap1, addrRTap2, addrTapMix1, addrTapMix2);
            int trim = gp_getparamvalue(pid, (short)(sid - 1), 0, 0);
            aumd(fxmem, block, trimAddr, (int)(trim * 2147483647L / 100L));
        }
        return auiy(msg, pfp);
    }

    /// <summary>Bass cabinet type: the type word and six sections (two more bands of body).</summary>
    internal static unsafe int xgp_bcabinet_typepf(EParamFuncMessage msg, UPFParam* pfp, short typeAddr, short s1, short s2, short s3, short s4, short s5, short s6)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            CEffectMemory* fxmem = pfp->fxmem;
            short block = pfp->block;
            int type = pfp->val;
            aumd(fxmem, block, typeAddr, type);
            WriteCabinetSections(fxmem, block, type, s1, s2, s3, s4);
            aumf(fxmem, 0);
            WriteBand(fxmem, block, s5, 250 + 25 * type, EFcType.EFC_PEAKING, 4);
            WriteBand(fxmem, block, s6, 800 + 50 * type, EFcType.EFC_PEAKING, -4);
            aumg(fxmem, 0);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Cabinet air: two early reflections per side. The taps are delays in samples (farther for
    /// larger cabinet types), the mix words the reflection level from the air amount 0..100.
    /// </summary>
    internal static unsafe void ayhd(CEffectMemory* fxmem, short block, int air, eCabinetType cabtype, short addrLTap1, short addrLTap2, short addrRTap1, short addrRTap2, short addrTapMix1, short addrTapMix2)
    {
        int t = (int)cabtype;
        int mix = (int)(ClampCoef(air, 0, 100) * 1073741823L / 100L);
        aumf(fxmem, 0);
        aumd(fxmem, block, addrLTap1, 48 * (3 + t));
        aumd(fxmem, block, addrLTap2, 48 * (7 + 2 * t));
        aumd(fxmem, block, addrRTap1, 48 * (4 + t));
        aumd(fxmem, block, addrRTap2, 48 * (9 + 2 * t));
        aumd(fxmem, block, addrTapMix1, mix);
        aumd(fxmem, block, addrTapMix2, mix / 2);
        aumg(fxmem, 0);
    }

    #endregion

    #region Bass amp 1 tone

    internal static unsafe void ayho(CEffectMemory* fxmem, short block, eBassAmp1Type type, int bass, short add_bassCoef, short add_bassB0)
    {
        WriteToneBand(fxmem, block, 60 + 20 * (int)type, bass, add_bassCoef, add_bassB0, EFcType.LOW);
    }

    /// <summary>Middle band at the midrange choice: 250 Hz times (midrange+1).</summary>
    internal static unsafe void ayhp(CEffectMemory* fxmem, short block, eBassAmp1Type type, int middle, int midrange, short add_midCoef, short add_midB0)
    {
        WriteToneBand(fxmem, block, 250 * (midrange + 1) + 25 * (int)type, middle, add_midCoef, add_midB0, EFcType.EFC_PEAKING);
    }

    /// <summary>Post-EQ trim and two peaks at the midrange choice, keeping the level flat.</summary>
    internal static unsafe void ayhr(CEffectMemory* fxmem, short block, eBassAmp1Type type, int midrange, short add_postEQTrim, short add_PEQ1, short add_PEQ2)
    {
        int fc = 250 * (midrange + 1) + 25 * (int)type;
        aumf(fxmem, 0);
        aumd(fxmem, block, add_postEQTrim, Q23(Math.Pow(10.0, -1.5 * midrange / 20.0)));
        WriteBand(fxmem, block, add_PEQ1, fc / 2, EFcType.EFC_PEAKING, 2 * midrange);
        WriteBand(fxmem, block, add_PEQ2, fc * 2, EFcType.EFC_PEAKING, 2 * midrange);
        aumg(fxmem, 0);
    }

    internal static unsafe void ayhq(CEffectMemory* fxmem, short block, eBassAmp1Type type, int treble, short add_trebleCoef, short add_trebleB0)
    {
        WriteToneBand(fxmem, block, 3000 + 500 * (int)type, treble, add_trebleCoef, add_trebleB0, EFcType.HI1);
    }

    /// <summary>
    /// Amp type: the type word, then bass, middle, midrange and treble rewritten from their stored
    /// values for the new type.
    /// </summary>
    internal static unsafe int xgp_bamp1_typepf(EParamFuncMessage msg, UPFParam* pfp, short typeAddr, short add_bassCoef, short add_bassB0, short add_midCoef, short add_midB0, short add_trebleCoef, short add_trebleB0, short add_postEQTrim, short add_PEQ1, short add_PEQ2, short bass_sid, short middle_sid, short treble_sid, short midrange_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            CEffectMemory* fxmem = pfp->fxmem;
            short block = pfp->block;
            short pid = *(short*)pfp;
            eBassAmp1Type type = (eBassAmp1Type)pfp->val;
            int midrange = gp_getparamvalue(pid, midrange_sid, 0, 0);
            aumd(fxmem, block, typeAddr, pfp->val);
            ayho(fxmem, block, type, gp_getparamvalue(pid, bass_sid, 0, 0), add_bassCoef, add_bassB0);
            ayhp(fxmem, block, type, gp_getparamvalue(pid, middle_sid, 0, 0), midrange, add_midCoef, add_midB0);
            ayhr(fxmem, block, type, midrange, add_postEQTrim, add_PEQ1, add_PEQ2);
            ayhq(fxmem, block, type, gp_getparamvalue(pid, treble_sid, 0, 0), add_trebleCoef, add_trebleB0);
        }
        return auiy(msg, pfp);
    }

    #endregion

    #region Bass amp 2 tone

    internal static unsafe void axkn(int fxmem, short block, eBassAmp2Type type, int value, short addrCoef, short addrB0)
    {
        WriteToneBand((CEffectMemory*)fxmem, block, type == eBassAmp2Type.BA2_CLASSIC ? 80 : 60, value, addrCoef, addrB0, EFcType.LOW);
    }

    /// <summary>Middle: the tone band, and the mid switch word on while the middle is not flat.</summary>
    internal static unsafe void axko(int fxmem, short block, eBassAmp2Type type, int value, short addrCoef, short addrSw, short addrB0)
    {
        WriteToneBand((CEffectMemory*)fxmem, block, type == eBassAmp2Type.BA2_CLASSIC ? 500 : 800, value, addrCoef, addrB0, EFcType.EFC_PEAKING);
        aumd(fxmem, block, addrSw, value != 50 ? int.MaxValue : 0);
    }

    internal static unsafe void axkp(int fxmem, short block, eBassAmp2Type type, int value, short addrCoef, short addrB0)
    {
        WriteToneBand((CEffectMemory*)fxmem, block, type == eBassAmp2Type.BA2_CLASSIC ? 3000 : 4500, value, addrCoef, addrB0, EFcType.HI1);
    }

    #endregion

    #region Guitar amp

    internal static unsafe int xgp_gamp_middlepf(EParamFuncMessage msg, UPFParam* pfp, short add_mid, short type_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            WriteGuitarAmpLevel(pfp->fxmem, pfp->block, gp_getparamvalue(*(short*)pfp, type_sid, 0, 0), pfp->val, add_mid);
        }
        return auiy(msg, pfp);
    }

    internal static unsafe int xgp_gamp_treblepf(EParamFuncMessage msg, UPFParam* pfp, short add_treble, short type_sid)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            WriteGuitarAmpLevel(pfp->fxmem, pfp->block, gp_getparamvalue(*(short*)pfp, type_sid, 0, 0), pfp->val, add_treble);
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// A guitar amp tone level 0..100 on the Q23 scale, the clean type (0) linear, the others on
    /// the squared curve of the gain.
    /// </summary>
    private static unsafe void WriteGuitarAmpLevel(CEffectMemory* fxmem, short block, int type, int value, short addr)
    {
        long v = value;
        aumd(fxmem, block, addr, type == 0 ? (int)(v * 8388607L / 100L) : (int)(v * v * 8388607L / 10000L));
    }

    #endregion

    #region Mic simulation

    /// <summary>The mic's high roll-off: the one-pole coefficient, darker per type (dynamic first).</summary>
    internal static unsafe void ayhy(CEffectMemory* fxmem, short block, eMicType mictype, short addrH)
    {
        aumd(fxmem, block, addrH, OnePoleQ23(12000 - 3000 * (int)mictype));
    }

    /// <summary>
    /// Mic type and position: three level words (direct, near and far) by position, and one
    /// five-tap section (P1..P5) with the proximity bass lift, stronger the closer the mic.
    /// </summary>
    internal static unsafe void ayhz(CEffectMemory* fxmem, short block, eMicType mictype, eMicPosition micpos, short addrL1, short addrL2, short addrL3, short addrP1, short addrP2, short addrP3, short addrP4, short addrP5)
    {
        int pos = (int)micpos;
        int near = int.MaxValue / (pos + 1);
        aumf(fxmem, 0);
        aumd(fxmem, block, addrL1, near);
        aumd(fxmem, block, addrL2, (int)((long)(int.MaxValue - near) * 2 / 3));
        aumd(fxmem, block, addrL3, (int)((long)(int.MaxValue - near) / 3));
        xutl_tgeqwrite_24_shift(fxmem, block, addrP1, 0, EFcType.LOW, (6 - 2 * pos) * 2 + (int)mictype, 1, 0);
        aumg(fxmem, 0);
    }

    #endregion

    #region Pitch, chorus and delay pairs

    /// <summary>One voice's pan: value 0..100 left to right, the pair summing to full scale.</summary>
    internal static unsafe int axmg(EParamFuncMessage msg, UPFParam* pfp, short addrL, short addrR)
    {
        if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
        {
            long v = (long)ClampCoef(pfp->val, 0, 100);
            aumd(pfp->fxmem, pfp->block, addrR, (int)(v * 2147483647L / 100L));
            aumd(pfp->fxmem, pfp->block, addrL, (int)(2147483647L - v * 2147483647L / 100L));
        }
        return auiy(msg, pfp);
    }

    /// <summary>
    /// Rotary balance: the horn (first value) and rotor (second value) levels 0..100 as a
    /// complementary pair of words at 45/46 of the block; 100 is full scale.
    /// </summary>
    internal static unsafe void axon(int fxmem, short block, int horn, int rotor)
    {
        long h = (long)ClampCoef(horn, 0, 100) * 1073741823L / 100L;
        long r = (long)ClampCoef(rotor, 0, 100) * 1073741823L / 100L;
        aumd(fxmem, block, 88, (int)h);
        aumd(fxmem, block, 89, (int)r);
    }

    /// <summary>
    /// A modulated delay: the delay in samples at the first word, the modulation depth as the
    /// given percentage 0..100 of that delay at the next.
    /// </summary>
    private static unsafe void WriteDelayAndDepth(int fxmem, short block, int delay, int depthPercent)
    {
        aumf(fxmem, 0);
        aumd(fxmem, block, 0, delay);
        aumd(fxmem, block, 1, (int)((long)delay * (long)ClampCoef(depthPercent, 0, 100) / 100L));
        aumg(fxmem, 0);
    }

    internal static unsafe void awks(int fxmem, short block, int delay, int depth)
    {
        WriteDelayAndDepth(fxmem, block, delay, depth);
    }

    internal static unsafe void axsc(int fxmem, short block, int delay, int depth)
    {
        WriteDelayAndDepth(fxmem, block, delay, depth);
    }

    /// <summary>
    /// Compressor type pair: the first value switches the two detector paths (words 53/54), the
    /// second sets the knee (word 55) linearly 0..100.
    /// </summary>
    internal static unsafe void xgp_compressor_typepf_sub(EParamFuncMessage msg, UPFParam* pfp, int first, int second)
    {
        aumf(pfp->fxmem, 0);
        aumd(pfp->fxmem, pfp->block, 53, first == 0 ? int.MaxValue : 0);
        aumd(pfp->fxmem, pfp->block, 54, first == 0 ? 0 : int.MaxValue);
        aumd(pfp->fxmem, pfp->block, 55, (int)(ClampCoef(second, 0, 100) * 2147483647L / 100L));
        aumg(pfp->fxmem, 0);
    }

    #endregion

    #region Graphic and three-band EQ

    /// <summary>
    /// Graphic EQ band n (octave bands from 63 Hz): on the write the gain (0.5 dB steps) goes to
    /// the band's five taps from word 2 + 5n; the text is read back in 0.5 dB steps.
    /// </summary>
    internal static unsafe int autm(EParamFuncMessage msg, UPFParam* pfp, int band)
    {
        switch (msg)
        {
            case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                WriteBand(pfp->fxmem, pfp->block, (short)(2 + 5 * band), 63 << band, EFcType.EFC_PEAKING, pfp->val);
                return auiy(msg, pfp);
            case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                return zu_fsto1000i(pfp->src) / 500;
            default:
                return auiy(msg, pfp);
        }
    }

    /// <summary>Low/mid crossover: choice i is (i+1)*100 Hz, the split's one-pole word at sid.</summary>
    internal static unsafe void auum(CEffectMemory* fxmem, short sid, eLowMidFc fc)
    {
        aumd(fxmem, sid, 3, OnePoleQ23(((int)fc + 1) * 100));
    }

    /// <summary>Mid/high crossover: choice i is (i+2) kHz.</summary>
    internal static unsafe void auun(CEffectMemory* fxmem, short sid, eMidHighFc fc)
    {
        aumd(fxmem, sid, 4, OnePoleQ23(((int)fc + 2) * 1000));
    }

    /// <summary>
    /// Modulated gain of slot group n: base plus depth*val/127 (0..100) as a Q31 level to word n.
    /// </summary>
    internal static unsafe void auvb(CEffectMemory* fxmem, short block, int @base, int val, int depth, int n)
    {
        long level = (long)ClampCoef(@base + depth * val / 127, 0, 100);
        aumd(fxmem, block, (short)n, (int)(level * 2147483647L / 100L));
    }

    /// <summary>A 0..100 level on the Q23 scale (callers shift it to 32 bits).</summary>
    internal static int avwl(int value)
    {
        return (int)(ClampCoef(value, 0, 100) * 8388607L / 100L);
    }

    #endregion

    #region Fixed point

    /// <summary>Sets a CFixed's sign word and integer magnitude from an int (the fraction is left).</summary>
    internal static unsafe void ayom(CFixed* a, int i, EFixedSign sign)
    {
        if (i < 0)
        {
            *(short*)a = (short)((int)sign == 1 ? 0 : 1);
            *(ushort*)((byte*)a + 2) = (ushort)(-i);
        }
        else
        {
            *(short*)a = (short)sign;
            *(ushort*)((byte*)a + 2) = (ushort)i;
        }
    }

    #endregion
}
