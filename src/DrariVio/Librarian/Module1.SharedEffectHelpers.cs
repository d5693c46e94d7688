/*
 * Converts effect parameters between typed text, integer steps and the fixed-point numbers handed
 * on by the write path, for the handler groups named pk4, mpeq, wah, deci and od. Most handlers
 * take an EParamFuncMessage and a UPFParam. PFM_DISPLAY_TO_VALUE parses pfp->src with zu_fsto1000i
 * and maps the thousandths to a step. PARAMFUNC_DATAWRITE turns pfp->Value into a word passed to
 * aumd or xutl_tpeqwrite_24_shift, and other messages go to auiy. Filter handlers share state only
 * through sibling parameters read with gp_getparamvalue on pfp->fxNo, so each frequency, Q or gain
 * handler rebuilds the whole band from the other two.
 */
namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>
        /// Parses a decimal string into an integer scaled by 1000, keeping at most three fractional
        /// digits. For "12.5", the digits accumulate to 125, the single digit after the point
        /// leaves divisor at 10, and the result is 1000/10*125 = 12500. An empty string gives 0.
        /// </summary>
        internal static unsafe int zu_fsto1000i(sbyte* s)
        {
            int value = 0;
            int divisor = 1;
            int negative = 0;
            int fraction = 0;
            // Skips leading characters until a digit, a point or the terminator. A '-' met first
            // sets the sign and is consumed, so a minus after the first digit is ignored by the
            // second loop.
            while (true)
            {
                sbyte ch = *s;
                if ((ch == 0) || ((ch >= 0x30) && (ch <= 0x39)) || (ch == 0x2e))
                {
                    break;
                }
                if (ch == 0x2d)
                {
                    negative = 1;
                    s++;
                    break;
                }
                s++;
            }
            sbyte c = *s;
            // Each character read after the point multiplies divisor by 10, whether or not it is a
            // digit. Reading stops once divisor reaches 1000, so "1.2345" yields 1234 and later
            // digits are dropped, not rounded.
            while ((c != 0) && (divisor < 1000))
            {
                if (fraction != 0)
                {
                    divisor *= 10;
                }
                if (c == 0x2e)
                {
                    fraction = 1;
                }
                else if ((c >= 0x30) && (c <= 0x39))
                {
                    value = (c + (value * 10)) - 0x30;
                }
                s++;
                c = *s;
            }
            // Scales short fractions up to thousandths. "7" leaves divisor at 1 and gives 7000,
            // while three fractional places leave divisor at 1000 and value already in
            // thousandths.
            if (divisor < 1000)
            {
                value = (1000 / divisor) * value;
            }
            if (negative != 0)
            {
                value = -value;
            }
            return value;
        }

        /// <summary>
        /// Same parse as zu_fsto1000i, but scaled by 100000 with up to five fractional digits.
        /// "0.25" reads 25 with divisor 100 and returns 1000*25 = 25000.
        /// </summary>
        internal static unsafe int zu_fsto100000i(sbyte* s)
        {
            int value = 0;
            int divisor = 1;
            int negative = 0;
            int fraction = 0;
            while (true)
            {
                sbyte ch = *s;
                if ((ch == 0) || ((ch >= 0x30) && (ch <= 0x39)) || (ch == 0x2e))
                {
                    break;
                }
                if (ch == 0x2d)
                {
                    negative = 1;
                    s++;
                    break;
                }
                s++;
            }
            sbyte c = *s;
            while ((c != 0) && (divisor < 100000))
            {
                if (fraction != 0)
                {
                    divisor *= 10;
                }
                if (c == 0x2e)
                {
                    fraction = 1;
                }
                else if ((c >= 0x30) && (c <= 0x39))
                {
                    value = (c + (value * 10)) - 0x30;
                }
                s++;
                c = *s;
            }
            if (divisor < 100000)
            {
                value = (100000 / divisor) * value;
            }
            if (negative != 0)
            {
                value = -value;
            }
            return value;
        }

        /// <summary>
        /// Copies maxlen bytes from srcp to dstp walking backward from the last byte, turning each
        /// trailing space into a zero byte. For example, "AB  " with maxlen 4 yields 'A','B',0,0,
        /// while the inner space of "A B" is kept.
        /// </summary>
        internal static unsafe void zu_cleartailspace(sbyte* srcp, sbyte* dstp, int maxlen)
        {
            sbyte* src = (srcp + maxlen) - 1;
            sbyte* dst = (dstp + maxlen) - 1;
            int trailing = 1;
            do
            {
                // trailing stays 1 until the first non-space byte from the end. That byte and
                // every earlier one are copied unchanged.
                if (trailing != 0)
                {
                    sbyte ch = *src;
                    if (ch == 0x20)
                    {
                        *dst = 0;
                    }
                    else
                    {
                        *dst = ch;
                        trailing = 0;
                    }
                }
                else
                {
                    *dst = *src;
                }
                src--;
                dst--;
            }
            while (dst >= dstp);
        }

        /// <summary>
        /// Text up to 10000 thousandths maps in steps of 100 from 1000, so "3.5" gives 25. Text up
        /// to 50000 maps in steps of 1000, so "20" gives 100. Anything larger gives 131. On write,
        /// both step ranges give 83886070 divided by ten times the typed number: step 25 gives
        /// 83886070/35 = 2396744, and steps from 131 give 0, all sent to address 5.
        /// </summary>
        internal static unsafe int xgp_pk4_P_freq(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                {
                    int num2 = Module1.zu_fsto1000i(pfp->src);
                    if (num2 <= 0x2710)
                    {
                        num = (num2 - 0x3e8) / 100;
                    }
                    else if (num2 <= 0xc350)
                    {
                        num = (num2 + 80000) / 0x3e8;
                    }
                    else
                    {
                        num = 0x83;
                    }
                    break;
                }
                default:
                    num = global::Module1.auiy(msg, pfp);
                    break;

                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int val = pfp->Value;
                    // The two ranges meet at step 90, where 83886070/100 = 838860, and step 91,
                    // where 83886070/110 = 762600.
                    int num4 = (val >= 0x5b) ? ((val >= 0x83) ? 0 : (83886070 / ((val - 80)*10))) : 83886070 /(val+10);
                    global::Module1.aumd(pfp->fxmem, pfp->block, 5, num4);
                    break;
                }
            }
            return num;
        }

        /// <summary>
        /// Text is forced non-positive and divided by 1000, truncating toward zero, so "6" and "-6"
        /// both give -6 and "-3.5" gives -3. On write, Value is negated before xutl_val2gain, and
        /// the result times 256 goes to address 4.
        /// </summary>
        internal static unsafe int xgp_pk4_P_gain(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    num = Module1.zu_fsto1000i(pfp->src);
                    if (num > 0)
                    {
                        num = -num;
                    }
                    num /= 0x3e8;
                    break;

                default:
                    num = global::Module1.auiy(msg, pfp);
                    break;

                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int val = pfp->Value;
                    int gain = global::Module1.xutl_val2gain(-val);
                    global::Module1.aumd(pfp->fxmem, pfp->block, 4, gain*256);
                    break;
                }
            }
            return num;
        }

        /// <summary>
        /// Value is reversed as num = 101 - Value and mapped piecewise. Each segment is a linear
        /// run shifted left by 8, 10, 12, 15, 16 or 20 bits, so the step size grows with num: num
        /// 46 gives 48&lt;&lt;8 = 12288 and num 47 gives 13&lt;&lt;10 = 13312. The word goes to
        /// address 2, and every message, the write included, then also goes to auiy.
        /// </summary>
        internal static unsafe int xgp_pk4_P_time2(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                long num = 0x65 - pfp->Value;
                // Kept for num above 99, that is, Value of 1 or less. Value 2 gives num 99 and
                // 4<<20 = 4194304 from the last segment.
                long num2 = 0x7fffffL;
                if (num <= 0x2eL)
                {
                    num2 = (num + 2L) << 8;
                }
                else if (num <= 0x42L)
                {
                    num2 = (num - 0x22L) << 10;
                }
                else if (num <= 0x4aL)
                {
                    num2 = (num - 0x3aL) << 12;
                }
                else if (num <= 0x58L)
                {
                    num2 = (num - 0x48L) << 15;
                }
                else if (num <= 0x60L)
                {
                    num2 = (num - 80L) << 0x10;
                }
                else if (num <= 0x63L)
                {
                    num2 = (num - 0x5fL) << 20;
                }
                global::Module1.aumd(pfp->fxmem, pfp->block, 2, (int) (num2));
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Uses the same reversal num = 101 - Value with a coarser table. num up to 80 passes
        /// through, 81 to 91 step by 16 from 96 to 256, and 92 to 98 step by 256 from 512 to 2048.
        /// num 99 gives 3072 and larger num gives 4096. The table value shifted left 8 goes to
        /// address 3, so Value 21 writes 80&lt;&lt;8 = 20480, and every message then goes to auiy.
        /// </summary>
        internal static unsafe int xgp_pk4_P_time3(EParamFuncMessage msg, UPFParam* pfp)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int num = 0x65 - pfp->Value;
                int val = (num <= 0x50) ? num : ((num <= 0x5b) ? ((num - 0x4b) * 0x10) : ((num <= 0x62) ? ((num - 90) * 0x100) : ((num == 0x63) ? 0xc00 : 0x1000)));
                global::Module1.aumd(pfp->fxmem, pfp->block, 3, val << 8);
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Parses text like xgp_pk4_P_gain into whole non-positive steps. On write,
        /// xutl_val2gain(-Value) times 256 goes to addr, cast to short.
        /// </summary>
        internal static unsafe int xgp_pk4_P_gainat(EParamFuncMessage msg, UPFParam* pfp, int addr)
        {
            int num = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    num = Module1.zu_fsto1000i(pfp->src);
                    if (num > 0)
                    {
                        num = -num;
                    }
                    num /= 0x3e8;
                    break;

                default:
                    num = global::Module1.auiy(msg, pfp);
                    break;

                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int val = pfp->Value;
                    int gain = global::Module1.xutl_val2gain(-val);
                    global::Module1.aumd(pfp->fxmem, pfp->block, (short) addr, gain*256);
                    break;
                }
            }
            return num;
        }

        /// <summary>
        /// Each of these three passes its decimal suffix as the address to xgp_pk4_P_gainat: 0x11 =
        /// 17, 0x12 = 18 and 0x13 = 19.
        /// </summary>
        internal static unsafe int xgp_pk4_P_gain17(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_pk4_P_gainat(msg, pfp, 0x11);
        }

        internal static unsafe int xgp_pk4_P_gain18(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_pk4_P_gainat(msg, pfp, 0x12);
        }

        internal static unsafe int xgp_pk4_P_gain19(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_pk4_P_gainat(msg, pfp, 0x13);
        }

        /// <summary>
        /// Unlike the gain handlers, text keeps its sign before the division by 1000, so "-12.7"
        /// gives -12. On write, Value is offset by 24 before negation, so Value 24 passes 0 to
        /// xutl_val2gain, and the result goes to address 6 without the 256 factor.
        /// </summary>
        internal static unsafe int xgp_pk4_P_level(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    num = Module1.zu_fsto1000i(pfp->src) / 0x3e8;
                    break;

                default:
                    num = global::Module1.auiy(msg, pfp);
                    break;

                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int val = pfp->Value - 0x18;
                    int gain = global::Module1.xutl_val2gain(-val);
                    global::Module1.aumd(pfp->fxmem, pfp->block, 6, (int)gain);
                    break;
                }
            }
            return num;
        }

        internal static unsafe int xgp_pk4_P_wetdry(EParamFuncMessage msg, UPFParam* pfp)
        {
            return global::Module1.xutl_wetdry_ln1(msg, pfp, 7);
        }

        /// <summary>
        /// Parsed thousandths from 20 to 9999 map as (num-20)/10, so "0.03" gives 1. Other input
        /// maps as (num-20000)/10000, so "30" also gives 1, which thexgp_mpeq_fc1_fxdisp shows as
        /// (1+2)*10 = 30.
        /// </summary>
        internal static unsafe int xgp_mpeq_f1tkstovalue(sbyte* s)
        {
            int num = Module1.zu_fsto1000i(s);
            return (((num < 20) || (num > 0x270f)) ? ((num - 0x4e20) / 0x2710) : ((num - 20) / 10));
        }

        /// <summary>
        /// Parsed values from 1000 to 10000 map as (num-50)/10, so "1" gives 95, shown as (95+5)*10
        /// = 1000. Values from 50000 to 9999900 map as (num-50000)/10000, so "60" gives 1, shown as
        /// 60. Anything between or outside the two windows gives 0.
        /// </summary>
        internal static unsafe int xgp_mpeq_f2tkstovalue(sbyte* s)
        {
            int num = Module1.zu_fsto1000i(s);
            return (((num >= 0x3e8) && (num <= 0x2710)) ? ((num - 0x32) / 10) : (((num >= 0xc350) && (num <= 9999900)) ? ((num - 0xc350) / 0x2710) : 0));
        }

        /// <summary>
        /// Follows the same pattern in hundreds. "1" parses to 1000 and gives (1000-300)/100 = 7,
        /// shown as (7+3)*100 = 1000. "500" parses to 500000 and gives 2, shown as 500. Other input
        /// gives 0.
        /// </summary>
        internal static unsafe int xgp_mpeq_f3tkstovalue(sbyte* s)
        {
            int num = Module1.zu_fsto1000i(s);
            return (((num >= 0x3e8) && (num <= 0x2710)) ? ((num - 300) / 100) : (((num >= 0x493e0) && (num <= 9999900)) ? ((num - 0x493e0) / 0x186a0) : 0));
        }

        /// <summary>
        /// Uses offset 500 and a first window up to 20000. "2" gives (2000-500)/100 = 15, shown as
        /// (15+5)*100 = 2000, and "800" gives (800000-500000)/100000 = 3, shown as 800.
        /// </summary>
        internal static unsafe int xgp_mpeq_f4tkstovalue(sbyte* s)
        {
            int num = Module1.zu_fsto1000i(s);
            return (((num >= 0x3e8) && (num <= 20000)) ? ((num - 500) / 100) : (((num >= 0x493e0) && (num <= 9999900)) ? ((num - 500000) / 0x186a0) : 0));
        }

        /// <summary>
        /// The same +5 is added to Q in every xgp_mpeq_writeband method and in P4EQCommon_Q and
        /// P4EQCommon_Gain.
        /// </summary>
        internal static int xgp_mpeq_qvalue(int val)
        {
            return (val + 5);
        }

        /// <summary>
        /// "1.0" parses to 1000 and gives 5. The +5 from xgp_mpeq_qvalue then yields 10, ten times
        /// the typed Q.
        /// </summary>
        internal static unsafe int xgp_mpeq_qtkstovalue(sbyte* s)
        {
            return ((Module1.zu_fsto1000i(s) - 500) / 100);
        }

        /// <summary>
        /// The four fc display methods use the same offsets and multipliers as the matching
        /// tkstovalue parsers: steps of 10 from 20, 10 from 50, 100 from 300 and 100 from 500.
        /// </summary>
        internal static unsafe void thexgp_mpeq_fc1_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            global::Module1.xutl_fc_Hz(gs, (val + 2) * 10);
        }

        internal static unsafe void thexgp_mpeq_fc2_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            global::Module1.xutl_fc_Hz(gs, (val + 5) * 10);
        }

        internal static unsafe void thexgp_mpeq_fc3_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            global::Module1.xutl_fc_Hz(gs, (val + 3) * 100);
        }

        internal static unsafe void thexgp_mpeq_fc4_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            global::Module1.xutl_fc_Hz(gs, (val + 5) * 100);
        }

        /// <summary>
        /// Bands 1 and 2 use fixed band numbers 1 and 3 and pass 1 as the last argument. Bands 3
        /// and 4 pick the band number from the frequency and pass 0. In all four, Q gets +5 and
        /// gain is doubled by the left shift.
        /// </summary>
        internal static unsafe void xgp_mpeq_writeband1(CEffectMemory* fxmem, short block, int gain, int Q, int fc, short addr)
        {
            global::Module1.xutl_tpeqwrite_24_shift(fxmem, block, addr, fc, EFcType.tpfLB, Q + 5, gain << 1, 1, 1);
        }

        internal static unsafe void xgp_mpeq_writeband2(CEffectMemory* fxmem, short block, int gain, int Q, int fc, short addr)
        {
            global::Module1.xutl_tpeqwrite_24_shift(fxmem, block, addr, fc, EFcType.tpfHB, Q + 5, gain << 1, 3, 1);
        }

        internal static unsafe void xgp_mpeq_writeband3(CEffectMemory* fxmem, short block, int gain, int Q, int fc, short addr, short dummy)
        {
            int bandNo = 0;
            // Rebuilds the band 3 display frequency as (fc+3)*100, giving band 1 below 1200, band
            // 3 from 4900 and band 2 in between. For example, fc 5 gives 800 and band 1, and fc 10
            // gives 1300 and band 2.
            int num2 = (fc + 3) * 100;
            bandNo = ((num2 < 0x4b0) ? 1 : ((num2 >= 0x1324) ? 3 : 2));
            global::Module1.xutl_tpeqwrite_24_shift(fxmem, block, addr, fc, EFcType.tpfPK1, Q + 5, gain << 1, bandNo, 0);
        }

        internal static unsafe void xgp_mpeq_writeband4(CEffectMemory* fxmem, short block, int gain, int Q, int fc, short addr, short dummy)
        {
            int bandNo = 0;
            // Makes the same choice from the band 4 frequency (fc+5)*100. fc 7 gives exactly 1200,
            // the lowest value in band 2.
            int num2 = (fc + 5) * 100;
            bandNo = ((num2 < 0x4b0) ? 1 : ((num2 >= 0x1324) ? 3 : 2));
            global::Module1.xutl_tpeqwrite_24_shift(fxmem, block, addr, fc, EFcType.tpfPK3, Q + 5, gain << 1, bandNo, 0);
        }

        /// <summary>
        /// Value 100 gives int.MaxValue and Value 50 gives 1073741823.
        /// </summary>
        internal static unsafe int P4EQCommon_Trim(EParamFuncMessage msg, UPFParam* pfp, short addr)
        {
            return Module1.LinearUpParameter(msg, pfp, addr, 0x7fffffff, 100);
        }

        /// <summary>
        /// Reaches int.MaxValue only at Value 200, so Value 100 gives 1073741823.
        /// </summary>
        internal static unsafe int P4EQCommon_TrimOnlyForExciter(EParamFuncMessage msg, UPFParam* pfp, short addr)
        {
            return Module1.LinearUpParameter(msg, pfp, addr, 0x7fffffff, 200);
        }

        /// <summary>
        /// The band number is 1 for band 1 and 3 for band 2. Other bands derive it from the sibling
        /// sidFc step, rebuilt as fc*100+300 for band 3 and fc*100+500 otherwise, with the 1200 and
        /// 4900 thresholds of the mpeq band writers. This sibling read happens for every message,
        /// not only writes.
        /// </summary>
        internal static unsafe int P4EQCommon_Q(EParamFuncMessage msg, UPFParam* pfp, EFcType type, short sidFc, short sidGain, short baseAddr, short band)
        {
            short bandNo = 0;
            int num3;
            if (band == 1)
            {
                bandNo = 1;
            }
            else if (band == 2)
            {
                bandNo = 3;
            }
            else
            {
                int num = global::Module1.gp_getparamvalue(pfp->fxNo, sidFc, 0, 0);
                int num2 = (band == 3) ? 300 : 500;
                num3 = (num * 100) + num2;
                bandNo = (num3 < 0x4b0) ? ((short) 1) : ((num3 >= 0x1324) ? ((short) 3) : ((short) 2));
            }
            int num4 = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    // Uses the same mapping as xgp_mpeq_qtkstovalue, so "1.0" gives 5.
                    num4 = (Module1.zu_fsto1000i(pfp->src) - 500) / 100;
                    break;

                default:
                    num4 = global::Module1.auiy(msg, pfp);
                    break;

                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                    // With runMode 0, the band is rewritten from the current fc and gain
                    // parameters plus the new Q. In any run mode, the write is then passed to auiy
                    // and its result returned.
                    if (pfp->runMode == 0)
                    {
                        num3 = global::Module1.gp_getparamvalue(pfp->fxNo, sidFc, 0, 0);
                        global::Module1.xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, baseAddr, num3, type, pfp->Value + 5, global::Module1.gp_getparamvalue(pfp->fxNo, sidGain, 0, 0) << 1, (int) bandNo, 0);
                    }
                    num4 = global::Module1.auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
                    break;
            }
            return num4;
        }

        /// <summary>
        /// Counterpart of P4EQCommon_Q for gain. Q is read from its parameter and given the same +5
        /// offset. PARAMFUNC_DATAWRITE always returns 0 here.
        /// </summary>
        internal static unsafe int P4EQCommon_Gain(EParamFuncMessage msg, UPFParam* pfp, EFcType type, short sidFc, short sidQ, short baseAddr, short band)
        {
            // Chooses the band number exactly as P4EQCommon_Q does.
            short bandNo = 0;
            if (band == 1)
            {
                bandNo = 1;
            }
            else if (band == 2)
            {
                bandNo = 3;
            }
            else
            {
                int num = global::Module1.gp_getparamvalue(pfp->fxNo, sidFc, 0, 0);
                int num2 = (band == 3) ? 300 : 500;
                int num3 = (num * 100) + num2;
                bandNo = (num3 < 0x4b0) ? ((short) 1) : ((num3 >= 0x1324) ? ((short) 3) : ((short) 2));
            }
            int num4 = 0;
            // Only a write with runMode 0 rebuilds the band, here from the current fc and Q
            // parameters and the new gain doubled. Unlike P4EQCommon_Q, no write reaches auiy, and
            // text input goes to auiy like any other message.
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                if (pfp->runMode == 0)
                {
                    global::Module1.xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, baseAddr, global::Module1.gp_getparamvalue(pfp->fxNo, sidFc, 0, 0), type, global::Module1.gp_getparamvalue(pfp->fxNo, sidQ, 0, 0) + 5, pfp->Value << 1, (int) bandNo, 0);
                }
            }
            else
            {
                num4 = global::Module1.auiy(msg, pfp);
            }
            return num4;
        }

        /// <summary>
        /// The manual word is (100-btm)/100 of 0x7ffe0000 and the depth is (top-btm)/100 of
        /// int.MaxValue, both computed in long. For btm 20 and top 70, the depth is 1073741823 and
        /// the manual word is 1717882060. Mode 0 routes the depth to wah_d_env, 1 to wah_d_dmod and
        /// any other value to wah_d_lfo; the other two always get 0, so a mode change clears the
        /// previous route.
        /// </summary>
        internal static unsafe void xgp_wah_freqs(CEffectMemory* fxmem, short block, int btm, int top, int mode, short wah_manu, short wah_d_env, short wah_d_dmod, short wah_d_lfo)
        {
            long num;
            long num2;
            long num3;
            long num4;
            long num5 = btm;
            num4 = ((top - num5)*0x7fffffffL) / 100L;
            global::Module1.aumd(fxmem, block, wah_manu, (int) (((100L - num5) * 0x7ffe0000L) / 100L));
            switch (mode)
            {
                case 0:
                    num2 = num4;
                    num = 0L;
                    num3 = 0L;
                    break;

                case 1:
                    num2 = 0L;
                    num = num4;
                    num3 = 0L;
                    break;

                default:
                    num2 = 0L;
                    num = 0L;
                    num3 = num4;
                    break;
            }
            global::Module1.aumd(fxmem, block, wah_d_env, (int) num2);
            global::Module1.aumd(fxmem, block, wah_d_dmod, (int) num);
            global::Module1.aumd(fxmem, block, wah_d_lfo, (int) num3);
        }

        /// <summary>
        /// Below rate 50, the rate words are 0x7fff-rate and 0x7fff-rate/2 and hold stays 0x7ffd.
        /// From 50, the first word becomes 0x80c7-5*rate, which meets the lower branch (49 gives
        /// 32718, 50 gives 32717). Hold drops by (rate-49)^2/200, so rate 100 gives 32765-13 =
        /// 32752. Mode 0 sends the halved-rate word and other modes the 5*rate word, each shifted
        /// left 16 like hold.
        /// </summary>
        internal static unsafe void xgp_wah_response(CEffectMemory* fxmem, short block, int mode, int rate, short wah_rate, short wah_hold)
        {
            long num;
            int num2;
            long num3;
            long num4;
            if (rate < 50)
            {
                num = rate;
                num4 = 0x7fffL - num;
                num3 = 0x7fffL - (num / 2L);
                num = 0x7ffdL;
            }
            else
            {
                num = rate;
                num4 = 0x80c7L - (num * 5L);
                num3 = 0x7fffL - (num / 2L);
                long num5 = num - 49L;
                num = 0x7ffdL - ((num5 * num5) / 200L);
            }
            num = num << 0x10;
            num2 = (mode == 0) ? ((int) (num3 << 0x10)) : ((int) (num4 << 0x10));
            global::Module1.aumd(fxmem, block, wah_rate, num2);
            global::Module1.aumd(fxmem, block, wah_hold, (int) num);
        }

        /// <summary>
        /// Clamps val to -127..127 as a fraction of the span top-btm, then narrows it when btm plus
        /// the swing would reach 100 or drop below 0. For btm 20, top 80 and val -127, 20-60 is
        /// negative, so val becomes 20*-127/60 = -42. Its swing 60*-42/127 = -19 keeps the sum at
        /// 1. The word sent is val/127 of int.MaxValue.
        /// </summary>
        internal static unsafe void xgp_wah_dmod(CEffectMemory* fxmem, short block, int val, int btm, int top, short wah_dmod)
        {
            int num = val;
            if (num < -127)
            {
                num = -127;
            }
            else
            {
                num = (num <= 0x7f) ? num : 0x7f;
            }
            int num2 = top - btm;
            if ((((num2 * num) / 0x7f) + btm) >= 100)
            {
                num = ((100 - btm) * 0x7f) / num2;
            }
            if ((((num2 * num) / 0x7f) + btm) < 0)
            {
                num = (btm * -127) / num2;
            }
            global::Module1.aumd(fxmem, block, wah_dmod, (int) ((num * 0x7fffffffL) / 0x7fL));
        }

        /// <summary>
        /// Value is the bottom frequency, and top and mode come from sibling parameters. The manual
        /// word goes to baseAddr and the depths to baseAddr+3, +2 and +4 for the wah_d_env,
        /// wah_d_dmod and wah_d_lfo slots. The write returns 0 without reaching auiy.
        /// </summary>
        internal static unsafe int WahCommon_FrequencyBottom(EParamFuncMessage msg, UPFParam* pfp, short baseAddr, short sidTop, short sidMode)
        {
            int num = 0;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                int num2;
                int num3;
                int val = pfp->Value;
                num2 = global::Module1.gp_getparamvalue(pfp->fxNo, sidTop, 0, 0);
                num3 = global::Module1.gp_getparamvalue(pfp->fxNo, sidMode, 0, 0);
                Module1.xgp_wah_freqs(pfp->fxmem, pfp->block, val, num2, num3, baseAddr, (short) (baseAddr + 3), (short) (baseAddr + 2), (short) (baseAddr + 4));
                return num;
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Value 100 gives -int.MaxValue.
        /// </summary>
        internal static unsafe int WahCommon_Resonance(EParamFuncMessage msg, UPFParam* pfp, short addr)
        {
            return Module1.LinearUpParameterMinus(msg, pfp, addr, 0x7fffffff, 100);
        }

        internal static unsafe int WahCommon_WahWet(EParamFuncMessage msg, UPFParam* pfp, short addr)
        {
            return Module1.LinearUpParameter(msg, pfp, addr, 0x7fffffff, 100);
        }

        /// <summary>
        /// Only the low bit of Value counts: even gives 0 and odd gives int.MaxValue. Every
        /// message, the write included, then goes to auiy.
        /// </summary>
        internal static unsafe int WahCommon_LowPassFilterSwitch(EParamFuncMessage msg, UPFParam* pfp, short addr)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                global::Module1.aumd(pfp->fxmem, pfp->block, addr, (pfp->Value & 1) * 0x7fffffff);
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// The product (480 minus the sid_Fs parameter) * Value * int.MaxValue is divided by 480 as
        /// an unsigned number. Fs 240 with Value 1 gives 1073741823, and Fs 0 with Value 1 gives
        /// int.MaxValue. Every message then goes to auiy.
        /// </summary>
        internal static unsafe int xgp_deci_pre(EParamFuncMessage msg, UPFParam* pfp, short add_Pre, short sid_Fs)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                long num = 0x1e0L - global::Module1.gp_getparamvalue(pfp->fxNo, sid_Fs, 0, 0);
                ulong num2 = (ulong) pfp->Value;
                ulong num3 = (ulong) ((num * ((long) num2)) * 0x7fffffffL);
                num3 /= 480;
                global::Module1.aumd(pfp->fxmem, pfp->block, add_Pre, (int) num3);
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Writes Value/denomi of max, dividing as a double and truncating toward zero on the cast.
        /// Value 50, max int.MaxValue and denomi 100 give 1073741823. Every message, the write
        /// included, then goes to auiy.
        /// </summary>
        internal static unsafe int LinearUpParameter(EParamFuncMessage msg, UPFParam* pfp, short addr, uint max, int denomi)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                global::Module1.aumd(pfp->fxmem, pfp->block, addr, (int) ((pfp->Value * max) / ((double) denomi)));
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Value 0 gives max and Value equal to denomi gives 0. With denomi 100 and Value 25, the
        /// word is 75/100 of max.
        /// </summary>
        internal static unsafe int LinearDownParameter(EParamFuncMessage msg, UPFParam* pfp, short addr, uint max, int denomi)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                global::Module1.aumd(pfp->fxmem, pfp->block, addr, (int) (((denomi - pfp->Value) * max) / ((double) denomi)));
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Has the magnitude of LinearUpParameter with the sign flipped.
        /// </summary>
        internal static unsafe int LinearUpParameterMinus(EParamFuncMessage msg, UPFParam* pfp, short addr, uint max, int denomi)
        {
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                global::Module1.aumd(pfp->fxmem, pfp->block, addr, (int) (-((pfp->Value * max) / ((double) denomi))));
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Value times 0x1fffffff is computed in long and cast to int, so Value 3 gives 1610612733
        /// at address 11. The write returns 0 without reaching auiy.
        /// </summary>
        internal static unsafe int xgp_od_P_drive(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num = 0;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                global::Module1.aumd(pfp->fxmem, pfp->block, 11, (int) (((long) pfp->Value) * 0x1fffffffL));
                return num;
            }
            return global::Module1.auiy(msg, pfp);
        }

        internal static unsafe int xgp_od_mode(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_od_P_mode(msg, pfp);
        }

        /// <summary>
        /// Address 5 gets (Value*767/10 - 32767)*256, so Value 0 gives -8388352 and Value 10 gives
        /// (767-32767)*256 = -8192000. The write returns 0, and only other messages go to auiy.
        /// </summary>
        internal static unsafe int xgp_od_P_level(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num = 0;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                global::Module1.aumd(pfp->fxmem, pfp->block, 5, ((((pfp->Value) * 0x2ff) / 10 - 0x7fff) * 0x100));
            }
            else
            {
                num = global::Module1.auiy(msg, pfp);
            }
            return num;
        }

        internal static unsafe int xgp_od_store(EParamFuncMessage msg, UPFParam* pfp)
        {
            return global::Module1.xutl_store(msg, pfp, 0x13);
        }

        /// <summary>
        /// Step 0 shows as 20 and each further step adds 20.
        /// </summary>
        internal static unsafe void thexgp_od_fc1_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            global::Module1.xutl_fc_Hz(gs, (val + 1) * 20);
        }

        internal static unsafe int xgp_od_lowcutoff(EParamFuncMessage msg, UPFParam* pfp)
        {
            return global::Module1.OverdriveCommon_LowCutoff(msg, pfp, 0x15, 0xc);
        }

        internal static unsafe int xgp_od_lowgain(EParamFuncMessage msg, UPFParam* pfp)
        {
            return global::Module1.OverdriveCommon_LowGain(msg, pfp, 0x15, 11);
        }

        /// <summary>
        /// Q steps run in ones below 25 and in twos from 25: val 24 gives 29, 25 gives 30 and 26
        /// gives 32. xgp_od_P_fc3, q3, gn3, fc4 and q4 repeat this formula inline.
        /// </summary>
        internal static int xgp_od_qvalue(int val)
        {
            return ((val >= 0x19) ? ((val * 2) - 20) : (val + 5));
        }

        /// <summary>
        /// Undoes xgp_od_qvalue for text. Below 3, thousandths map as (num-500)/100, so "2.9" gives
        /// 24 and is written as 29. From 3, they map as (num+2000)/200, so "4" gives 30 and is
        /// written as 40.
        /// </summary>
        internal static unsafe int xgp_od_qtkstovalue(sbyte* s)
        {
            int num = Module1.zu_fsto1000i(s);
            return ((0xbb8 <= num) ? ((num + 0x7d0) / 200) : ((num - 500) / 100));
        }

        /// <summary>
        /// Step 27 shows as 2900 and step 28 as 3000, matching the two windows of xgp_od_P_fc3.
        /// </summary>
        internal static unsafe void thexgp_od_fc3_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            if (val < 0x1c)
            {
                global::Module1.xutl_fc_Hz(gs, (val + 2) * 100);
            }
            else
            {
                global::Module1.xutl_fc_Hz(gs, (val - 13) * 200);
            }
        }

        internal static unsafe int xgp_od_fc3(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_od_P_fc3(msg, pfp);
        }

        /// <summary>
        /// Text from 300 to 19999 thousandths is read as the shown value divided by 1000, so "2.9"
        /// gives 27 and "3" gives 28. Text from 20000 up to 99999000 is read as the shown value
        /// itself, so "500" gives 3 and "3000" gives 28. Anything else gives 0.
        /// </summary>
        internal static unsafe int xgp_od_P_fc3(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num;
            int num2 = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    num = Module1.zu_fsto1000i(pfp->src);
                    if ((300 <= num) && (num < 0xbb8))
                    {
                        num2 = (num - 200) / 100;
                        return num2;
                    }
                    if ((0xbb8 <= num) && (num <= 0x4e1f))
                    {
                        num2 = (num + 2600) / 200;
                        return num2;
                    }
                    if ((20000 <= num) && (num < 3000000))
                    {
                        num2 = (num - 200000) / 100000;
                        return num2;
                    }
                    if ((3000000 <= num) && (num <= 99999000))
                    {
                        num2 = (num + 2600000) / 200000;
                        return num2;
                    }
                    num2 = 0;
                    return num2;

                // Rebuilds the band at 0x18 from the new step minus 1, sibling 14 as Q through the
                // xgp_od_qvalue formula and sibling 15 as gain doubled. Unlike q3 and gn3, this
                // does not check runMode.
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int num3 = global::Module1.gp_getparamvalue(pfp->fxNo, 15, 0, 0);
                    int val = pfp->Value;
                    int num5 = global::Module1.gp_getparamvalue(pfp->fxNo, 14, 0, 0);
                    num5 = (num5 >= 0x19) ? ((num5 * 2) - 20) : (num5 + 5);
                    global::Module1.xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, 0x18, val - 1, EFcType.tpfRS1, num5, num3 << 1, 3, 0);
                    return num2;
                }
            }
            return global::Module1.auiy(msg, pfp);
        }

        internal static unsafe int xgp_od_q3(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_od_P_q3(msg, pfp);
        }

        /// <summary>
        /// Text uses the xgp_od_qtkstovalue mapping. With runMode 0, the band at 0x18 is rebuilt
        /// with sibling 13 minus 1 as frequency and sibling 15 as gain. Any write returns 0.
        /// </summary>
        internal static unsafe int xgp_od_P_q3(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num;
            int val = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    num = Module1.zu_fsto1000i(pfp->src);
                    if (0xbb8 <= num)
                    {
                        num = (num + 0x7d0) / 200;
                    }
                    else
                    {
                        num = (num - 500) / 100;
                    }
                    val = num;
                    break;

                default:
                    val = global::Module1.auiy(msg, pfp);
                    break;

                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->runMode == 0)
                    {
                        int num2 = global::Module1.gp_getparamvalue(pfp->fxNo, 15, 0, 0);
                        int num3 = global::Module1.gp_getparamvalue(pfp->fxNo, 13, 0, 0);
                        int num4 = pfp->Value;
                        num4 = (num4 >= 0x19) ? ((num4 * 2) - 20) : (num4 + 5);
                        global::Module1.xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, 0x18, num3 - 1, EFcType.tpfRS1, num4, num2 << 1, 3, 0);
                    }
                    break;
                }
            }
            return val;
        }

        internal static unsafe int xgp_od_gn3(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_od_P_gn3(msg, pfp);
        }

        /// <summary>
        /// With runMode 0, the band at 0x18 is rebuilt from sibling 13 minus 1 as frequency,
        /// sibling 14 as Q and the new gain doubled. Any write returns 0, and other messages go to
        /// auiy.
        /// </summary>
        internal static unsafe int xgp_od_P_gn3(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num2 = 0;
            if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
            {
                if (pfp->runMode == 0)
                {
                    int num3;
                    int val = pfp->Value;
                    int num5 = global::Module1.gp_getparamvalue(pfp->fxNo, 13, 0, 0);
                    num3 = global::Module1.gp_getparamvalue(pfp->fxNo, 14, 0, 0);
                    num3 = (num3 >= 0x19) ? ((num3 * 2) - 20) : (num3 + 5);
                    global::Module1.xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, 0x18, num5 - 1, EFcType.tpfRS1, num3, val << 1, 3, 0);
                }
                return num2;
            }
            return global::Module1.auiy(msg, pfp);
        }

        /// <summary>
        /// Step 5 shows as 1000, step 6 as 1200, step 24 as 4800, step 25 as 5000 and step 26 as
        /// 5500.
        /// </summary>
        internal static unsafe void thexgp_od_fc4_fxdisp(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
        {
            if (val < 6)
            {
                global::Module1.xutl_fc_Hz(gs, (val + 5) * 100);
            }
            else if (val < 0x19)
            {
                global::Module1.xutl_fc_Hz(gs, val * 200);
            }
            else
            {
                global::Module1.xutl_fc_Hz(gs, (val - 15) * 500);
            }
        }

        internal static unsafe int xgp_od_fc4(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_od_P_fc4(msg, pfp);
        }

        /// <summary>
        /// Six text windows, three read as the shown value divided by 1000 and three as the value
        /// itself, each matching a branch of thexgp_od_fc4_fxdisp. "0.8" and "800" give 3, "1.2"
        /// gives 6, and "5" and "5000" give 25. Input outside all windows gives 0.
        /// </summary>
        internal static unsafe int xgp_od_P_fc4(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num;
            int num2 = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    num = Module1.zu_fsto1000i(pfp->src);
                    if ((500 <= num) && (num < 0x3e8))
                    {
                        num2 = (num - 500) / 100;
                        return num2;
                    }
                    if ((0x3e8 <= num) && (num < 0x1388))
                    {
                        num2 = num / 200;
                        return num2;
                    }
                    if ((0x1388 <= num) && (num <= 0x1869f))
                    {
                        num2 = (num + 7500) / 500;
                        return num2;
                    }
                    if ((0x186a0 <= num) && (num < 0xf4240))
                    {
                        num2 = (num - 500000) / 100000;
                        return num2;
                    }
                    if ((0xf4240 <= num) && (num < 5000000))
                    {
                        num2 = num / 200000;
                        return num2;
                    }
                    if ((5000000 <= num) && (num <= 99999000))
                    {
                        num2 = (num + 7500000) / 500000;
                        return num2;
                    }
                    num2 = 0;
                    return num2;

                // Rebuilds the band at 0x1d with the new step passed unchanged, unlike the minus 1
                // used for the 0x18 band. Sibling 17 serves as Q through the xgp_od_qvalue formula
                // and sibling 18 as gain doubled, without a runMode check.
                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    int num3 = global::Module1.gp_getparamvalue(pfp->fxNo, 0x12, 0, 0);
                    int val = pfp->Value;
                    int num5 = global::Module1.gp_getparamvalue(pfp->fxNo, 0x11, 0, 0);
                    num5 = (num5 >= 0x19) ? ((num5 * 2) - 20) : (num5 + 5);
                    global::Module1.xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, 0x1d, val, EFcType.tpfRS2, num5, num3 << 1, 3, 0);
                    return num2;
                }
            }
            return global::Module1.auiy(msg, pfp);
        }

        internal static unsafe int xgp_od_q4(EParamFuncMessage msg, UPFParam* pfp)
        {
            return Module1.xgp_od_P_q4(msg, pfp);
        }

        /// <summary>
        /// Mirrors xgp_od_P_q3 for the band at 0x1d, with sibling 16 as frequency without the minus
        /// 1 and sibling 18 as gain. The band is rebuilt only with runMode 0.
        /// </summary>
        internal static unsafe int xgp_od_P_q4(EParamFuncMessage msg, UPFParam* pfp)
        {
            int num;
            int val = 0;
            switch (msg)
            {
                case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
                    num = Module1.zu_fsto1000i(pfp->src);
                    if (0xbb8 <= num)
                    {
                        num = (num + 0x7d0) / 200;
                    }
                    else
                    {
                        num = (num - 500) / 100;
                    }
                    val = num;
                    break;

                default:
                    val = global::Module1.auiy(msg, pfp);
                    break;

                case EParamFuncMessage.PARAMFUNC_DATAWRITE:
                {
                    if (pfp->runMode == 0)
                    {
                        int num2 = global::Module1.gp_getparamvalue(pfp->fxNo, 0x12, 0, 0);
                        int num3 = global::Module1.gp_getparamvalue(pfp->fxNo, 0x10, 0, 0);
                        int num4 = pfp->Value;
                        num4 = (num4 >= 0x19) ? ((num4 * 2) - 20) : (num4 + 5);
                        global::Module1.xutl_tpeqwrite_24_shift(pfp->fxmem, pfp->block, 0x1d, num3, EFcType.tpfRS2, num4, num2 << 1, 3, 0);
                    }
                    break;
                }
            }
            return val;
        }

        internal static unsafe int xgp_od_gn4(EParamFuncMessage msg, UPFParam* pfp)
        {
            return global::Module1.xgp_od_P_gn4(msg, pfp);
        }
    }
}
