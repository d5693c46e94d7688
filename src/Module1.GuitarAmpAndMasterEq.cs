/*
 * Converts guitar-amp, master-effect, preamp EQ, master EQ and acoustic-amp parameter changes into
 * DSP coefficients. Each *Param handler gets a message and a UPFParam pointer. On
 * PARAMFUNC_DATAWRITE it reads the new value from the int at offset 2, the effect memory from the
 * int at offset 4 and the block from the short at offset 6, scales the value and writes it through
 * aumd, then usually hands the message on to auiy. PFM_DISPLAY_TO_VALUE cases turn a reading from
 * zu_fsto1000i back into a raw parameter step. Parameters that share one filter, such as an EQ
 * band's frequency, Q, gain and enable, combine their own new value with the others read through
 * gp_getparamvalue, so each such write recomputes the whole filter.
 */
using System;

internal partial class Module1
{
	#region Mathematical functions (External interfaces)

	/// <summary>
	/// HP Butt
	/// </summary>
	/// <param name="freq">Cut-off frequency [Hz]</param>
	/// <param name="SampleRate">Sampling frequency</param>
	/// <param name="order">Filter order</param>
	/// <param name="taps">Filter coefficient storage</param>
    internal unsafe static int HP_Butt(float freq, float SampleRate, int order, int* taps)
    {
        // A zero sample rate returns zero sections before anything is written into taps.
        if (SampleRate == 0.0f)
        {
            return 0;
        }
        double LA;
        int* piTP;
        double C, K;
        // iOS is 1 for odd orders, and ORD = ceil(order/2) is the number of six-int sections
        // written and returned; e.g. order 5 gives one first-order section plus two second-order
        // ones.
        int iOS = order % 2;
        int i, j, k;
        int ORD = (iOS + order) / 2;
        // K = 2·tan(π·f/fs), the prewarped frequency of the bilinear transform; e.g. f = fs/4
        // gives K = 2.
        K = System.Math.Tan(freq / (double)SampleRate * Math.PI) * 2.0;
        // For odd orders the first section is first order: b0 = 2/(K+2), b1 = −b0, b2 and a2 zero,
        // a1 = (K−2)/(K+2). With K = 2 this gives b0 = 0.5 and a1 = 0.
        if (iOS == 1)
        {    // 1 pole
            C = K + 2.0;
            LA = 2.0 / C;
            k = 0;
            // LA is doubled until it is at least 0.25, and k counts the doublings; k is stored in
            // slot 5 so the gain can be undone later while keeping precision in the 2^30 scale.
            // E.g. 0.1 becomes 0.2, then 0.4, with k = 2. Only b0 and b1 carry this scaling; a1
            // does not.
            while (LA < 0.25)
            {
                LA *= 2.0;
                k++;
            }
            *(taps + 0 + 5) = k;
            *(taps + 0) = (int)(LA * 1073741824.0); //(2^30)
            *(taps + 0 + 1) = (int)(LA * -1073741824.0);
            *(taps + 0 + 2) = 0;
            *(taps + 0 + 3) = (int)(((K - 2.0) / C) * 1073741824.0);
            *(taps + 0 + 4) = 0;
            // Step past the six-int section (b0, b1, b2, a1, a2, shift) so the second-order
            // sections follow it.
            taps += 6;
        }
        // i starts at iOS, so the loop runs ORD − iOS times, once per pole pair.
        i = iOS;
        if (iOS < ORD)
        {
            double CosXA, B, D;
            double ON = order;
            double DS =  ON - 1.0;
            double PI2N = (ON * 2);
            double TW, C2X;
            // piTP points one past each section start, so piTP−1 is b0 and piTP+4 is the shift
            // slot, the same layout as the first-order section.
            piTP = taps + 0 + 1;
            // j shifts the pair index so that m = j+i starts at 1 for both odd and even orders.
            j = 1 - iOS;
            int iOS2;
            double Coef;
            // TW = 2K²−8 (the a1 numerator) and D = K² are shared by every section.
            C2X = K * 2.0;
            TW = C2X * K - 8.0;
            D = K * K;
            do
            {
                iOS2 = (j + i) * 2;
                // The pole angle is (2m + order − 1)·π/(2·order). For order 4 the pairs get 5π/8
                // and 7π/8, so CosXA = −2cos is about 0.765 and 1.848; for order 3, m = 1 gives
                // 2π/3 and CosXA = 1.
                Coef = (iOS2 + DS) / PI2N * Math.PI;
                CosXA = System.Math.Cos(Coef) * -2.0;
                B = C2X * CosXA;
                // C = K² + 2K·CosXA + 4 normalises the section: b0 = b2 = 4/C, b1 = −2·b0, a1 =
                // (2K²−8)/C, a2 = (K² − 2K·CosXA + 4)/C, all scaled by 2^30.
                C = B + 4.0 + D;
                LA = 4.0 / C;
                k = 0;
                // The same 0.25 normalisation as the first-order section, with the count stored at
                // piTP+4.
                while (LA < 0.25)
                {
                    LA *= 2.0;
                    k++;
                }
                *(piTP + 0 + 4) = k;
                int iCoef = (int)(LA * 1073741824.0);
                *(piTP + 0 - 1) = iCoef; //(2^30)
                *(piTP + 0) = (int)(LA * -2.0 * 1073741824.0);
                *(piTP + 0 + 1) = iCoef;
                *(piTP + 0 + 2) = (int)(TW / C * 1073741824.0);
                *(piTP + 0 + 3) = (int)(((4.0 - B + D) / C) * 1073741824.0);
                piTP += 6;
                i++;
            }
            while (i < ORD);
        }
        // Callers must give taps room for 6·ORD ints. Order 0 returns 0 with nothing written.
        return ORD;
    }
	#endregion

	#region Intensity Mod-linked processing

	/// <summary>
	/// 【GA】P.Bias
	/// </summary>
	internal unsafe static int GaBiasParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Every message goes straight to auiy; no coefficient is written for this parameter.
		return Module1.auiy(msg, pfp);
	}

    /// <summary>
    /// 【GA】P.Bias Intensity Mod
    /// </summary>
    internal unsafe static void GaBiasDynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
    {
    }

    /// <summary>
    /// 【GA】P.Bias on/off
    /// </summary>
    internal unsafe static void GaBiasOnOff(CEffectMemory* fxmem, short block, short pid, int on)
    {
    }

	/// <summary>
	/// 【GA】P.Level
	/// </summary>
	internal unsafe static int GaLevelParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The value is hundredths of a decade, 10^(v/100): v = 0 gives 1.0 (134217728 after
			// scaling), v = −20 gives about 0.631. The result is written to slot 5.
			float fB1 = (float)System.Math.Pow(10.0, (float)(*((int*) pfp + 2) / 100.0));
            // 0.25*2^29
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 5, (int)((double)fB1 * 1.34217728E+8));
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【GA】Gain 
	/// </summary>
	internal unsafe static int GaGainParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The raw value is written unchanged to slot 2; Drive below does the same into slot 1.
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 2, *((int*) pfp + 2));
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【GA】P.Drive
	/// </summary>
	internal unsafe static int GaDriveParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 1, *((int*) pfp + 2));
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【GA】P.Depth, P.Rate
	/// </summary>
	internal unsafe static int GaDepthRateParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int rate = *((int*) pfp + 2);
			// The short at offset 1 picks the target. Id 6 writes slot 3 and id 7 writes slot 4,
			// each as rate/200 of 0.02 or 0.1 of 2^32. E.g. 200 on id 7 gives about 429496729.
			// Other ids write nothing but still reach auiy.
			if (*((short*) pfp + 1) == 6)
			{
				Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 3, (int)((float)((float)rate / 200.0 * 0.01999999955296516) * 4.294967296E+9));
            }
			if (*((short*) pfp + 1) == 7)
			{
				Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 4, (int)((float)((float)rate / 200.0 * 0.1000000014901161) * 4.294967296E+9));
			}
		}
		return Module1.auiy(msg, pfp);
	}
    #endregion

	#region Polynomials

	/// <summary>
	/// 【GA】amp type
	/// </summary>
	internal unsafe static int GaAmpTypeParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The fixed argument list is passed as given to xgp_gamp_typepf, which performs the
		// amp-type change.
		return Module1.xgp_gamp_typepf(msg, pfp, 1, 6, 37, 42, 47, 52, 107, 108, 11, 12, 35, 36, 13, 14, 98, 17, 96, 15, 16, 97, 34, 60, 57, 8, 9, 10, 11);
	}

	/// <summary>
	/// 【GA】P.Gain
	/// </summary>
	internal unsafe static int GaAmpGainParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.xgp_gamp_gainpf(msg, pfp, 99);
	}

	/// <summary>
	/// 【GA】P.Level
	/// </summary>
	internal unsafe static int GaAmpLevelParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.xgp_gamp_volumepf(msg, pfp, 101);
	}

	/// <summary>
	/// 【GA】Bass
	/// </summary>
	internal unsafe static int GaBassParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.xgp_gamp_basspf(msg, pfp, 13, 14, 3);
	}

	/// <summary>
	/// 【GA】Middle
	/// </summary>
	internal unsafe static int GaMiddleParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.xgp_gamp_middlepf(msg, pfp, 96, 3);
	}

	/// <summary>
	/// 【GA】Treble
	/// </summary>
	internal unsafe static int GaTrebleParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.xgp_gamp_treblepf(msg, pfp, 97, 3);
	}

	/// <summary>
	/// 【GA】Presence
	/// </summary>
	internal unsafe static int GaPresenceParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.xgp_gamp_cutpf(msg, pfp, 57, 60, 3);
	}

	/// <summary>
	/// 【GA】Mix
	/// </summary>
	internal unsafe static int GaMixParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Slot 100 is also the slot that MasterFxDynaMod and MasterFxOnOff drive.
		return Module1.xutl_wetdry_ln1(msg, pfp, 100);
	}

	/// <summary>
	/// 【GP】CabinetTrim
    /// </summary>
	internal unsafe static int GaCabinetTrimParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// trim
		return Module1.xgp_cabinet_trimpf(msg, pfp, 111);
	}

	/// <summary>
	/// 【GA】Cabinet Type
	/// </summary>
	internal unsafe static int GaCabinetTypeParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// type
		return Module1.xgp_cabinet_typepf(msg, pfp, 112, 156, 157, 158, 159, 154, 155, 111, 152, 153, 132, 137, 142, 147);
	}

	/// <summary>
	/// 【GA】Air
	/// </summary>
	internal unsafe static int GaAirParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Air
		return Module1.xgp_cabinet_airpf(msg, pfp, 156, 157, 158, 159, 154, 155);
	}

	#endregion

	#region MASTERFX adjustment

	/// <summary>
	/// 【Masterfx】adjustment
	/// </summary>
	internal unsafe static void MasterFxAdjust(CEffectMemory* fxmem, short block)
	{
		// non effect drymix settings
		// 2 = use masterfx mixlevel, pan, and effect on/off
		Module1.xutl_change_basic(fxmem, block, 2);
		// drymix lev , drymix mute
		Module1.xutl_masterfx_drymix1(fxmem, block, 188);
		// drymix pan
		Module1.xutl_masterfx_drymix2(fxmem, block, 190, 192);
	}

	#endregion

	#region Intensity Mod

	/// <summary>
	/// 【Masterfx】 for ampmodel , Cab model
	/// </summary>
	internal unsafe static void MasterFxDynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{		
		// Writes happen only while modulation is on. Two output sets are driven: slots 5, 6, 7
		// with 101 (the GaAmpLevelParam slot) and slots 0, 1, 2 with 100.
		if (on != 0)
		{
			Module1.xutl_dmod_out_ln(fxmem, block, (short)pid, modsrc, val, 5, 6, 7, 101, 0, 0, 0);
			Module1.xutl_dmod_out_ln(fxmem, block, (short)pid, modsrc, val, 0, 1, 2, 100, 0, 0, 0);
		}
	}

	/// <summary>
	/// 【Masterfx】 for ampmodel , Cab model
	/// </summary>
	internal unsafe static void MasterFxOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		// for ampmodel , Cab model
		Module1.xutl_onoff_ln1(fxmem, block, (short)pid, 0, 100, on);
	}

	#endregion

	#region EQ

	/// <summary>
	/// values < 44: 1
    /// values >= 118: 4
    /// else 2
	/// </summary>
	internal unsafe static int PeqShift(int FcVal)
	{
		int? funcResult;
		// Every path assigns a value, so the final cast never meets null; e.g. 43 gives 1, 44 and
		// 117 give 2, 118 gives 4.
		if (FcVal < 44)
		{
			funcResult = 1;
		}
		else
		{
			int? tempIf = null;
			if (FcVal >= 118)
			{
				tempIf = 4;
			}
			else
			{
				tempIf = 2;
			}
			funcResult = tempIf;
		}
		return (int)funcResult;
	}

	/// <summary>
	/// EQ 
	/// </summary>
	internal unsafe static void PeqWrite(CEffectMemory* fxmem, int block, short CoefAddr_B0, int GainVal, int QVal, int FcVal, int EnableVal)
	{
		// When enabled, xutl_tpeqwrite_24_shift computes the band from CoefAddr_B0 using Fc, Q +
		// 5, the gain and a shift picked by the same thresholds as PeqShift; e.g. FcVal 120 gives
		// shift 4.
		if (EnableVal != 0)
		{
        	int? i;
        	if (FcVal < 44)
        	{
        		i = 1;
        	}
        	else
        	{
        		int? tempIf = null;
        		if (FcVal >= 118)
        		{
        			tempIf = 4;
        		}
        		else
        		{
        			tempIf = 2;
        		}
        		i = tempIf;
        	}
			Module1.xutl_tpeqwrite_24_shift(fxmem, (short)block, CoefAddr_B0, FcVal, EFcType.FreqTypeB, QVal + 5, GainVal, (int)i, 0);
		}
		else
		{
			// When disabled, the five coefficients from CoefAddr_B0 are overwritten between aumf
			// and aumg: 8388607 (2^23 − 1) in the first and zero in the next four.
			Module1.aumf(fxmem, 0);
			Module1.aumd(fxmem, block, CoefAddr_B0, 8388607);
			Module1.aumd(fxmem, block, CoefAddr_B0 + 1, 0);
			Module1.aumd(fxmem, block, CoefAddr_B0 + 2, 0);
			Module1.aumd(fxmem, block, CoefAddr_B0 + 3, 0);
			Module1.aumd(fxmem, block, CoefAddr_B0 + 4, 0);
			Module1.aumg(fxmem, 0);
		}
	}

	/// <summary>
	/// 【PreampEQ】Fc Bass
	/// </summary>
	internal unsafe static void PeqFcToHz(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
	{
		int Fc;
		// Maps the step to Hz. Steps 0..39 go in 20 Hz steps from 200 Hz (39 gives 980). Steps
		// 40..219 go in 50 Hz steps from 1000 Hz (100 gives 4000). From 220 on the steps are 100
		// Hz from 10000 Hz.
		if (val < 40)
		{
			Fc = (val + 10) * 20;
		}
		else if (val < 220)
		{
			Fc = (val - 20) * 50;
		}
		else
		{
			Fc = (val - 120) * 100;
		}
		Module1.xutl_fc_Hz(gs, Fc);
	}

	/// <summary>
	/// 【PreampEQ】Fc
	/// </summary>
	internal unsafe static int PeqFreqParam(EParamFuncMessage msg, UPFParam* pfp, short CoefAddr_PEQ_B0, int Gain, int Q, int Enable)
	{
		int result;
		switch (msg)
		{
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				// The coefficients are rewritten only when the int at offset 7 is zero; auiy
				// receives the write either way.
				if (*((int*) pfp + 7) == 0)
				{
					Module1.PeqWrite((CEffectMemory*)*((int*) pfp + 4), *((short*) pfp + 6), CoefAddr_PEQ_B0, Gain, Q, *((int*) pfp + 2), Enable);
				}
				result = Module1.auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				int val1;
				// Each branch inverts one segment of PeqFcToHz, with the reading in thousandths of
				// a hertz. 1000 Hz = 1000000 gives (1000000 − 200000)/20000 = 40, and
				// PeqFcToHz(40) is 1000 Hz. 10 kHz gives 11000000/50000 = 220.
				int val = zu_fsto1000i(*((int*) pfp + 3));
				// Readings below 200 Hz or above 20 kHz return 0, as do all the branches for
				// smaller readings.
				if (200000 <= val)
				{
					if (val <= 1000000)
					{
						// Integer division rounds down within a segment: 990 Hz gives 39 (980 Hz).
						val1 = (val - 200000) / 20000;
					}
					else if (val <= 10000000)
					{
						val1 = (val + 1000000) / 50000;
					}
					else if (val <= 20000000)
					{
						val1 = (val + 12000000) / 100000;
					}
					else
					{
						val1 = 0;
					}
				}
				else if (1000000 >= val)
				{
					val1 = 0;
				}
				else if (10000000 >= val)
				{
					val1 = 0;
				}
				else
				{
					val1 = 0;
				}
				result = val1;
				break;
			default:
				result = Module1.auiy(msg, pfp);
				break;
			}
			return result;
	}

	/// <summary>
	/// 【PreampEQ】Q
	/// </summary>
	internal unsafe static int PeqQParam(EParamFuncMessage msg, UPFParam* pfp, short CoefAddr_PEQ_B0, int Gain, int Fc, int Enable)
	{
		int result;
		switch (msg)
		{
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				// The same offset-7 gate as the frequency handler; only the Q argument comes from
				// the message.
				if (*((int*) pfp + 7) == 0)
				{
					Module1.PeqWrite((CEffectMemory*)*((int*) pfp + 4), *((short*) pfp + 6), CoefAddr_PEQ_B0, Gain, *((int*) pfp + 2), Fc, Enable);
				}
				result = Module1.auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// (x − 500)/100 truncated toward zero; e.g. 1500 gives 10.
				result = (zu_fsto1000i(*((int*) pfp + 3)) - 500) / 100;
				break;
			default:
				result = Module1.auiy(msg, pfp);
				break;
		}
		return result;
	}

	/// <summary>
	/// 【PreampEQ】Gain
	/// </summary>
	internal unsafe static int PeqGainParam(EParamFuncMessage msg, UPFParam* pfp, short CoefAddr_PEQ_B0, int Q, int Fc, int Enable)
	{
		int result;
		switch (msg)
		{
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				if (*((int*) pfp + 7) == 0)
				{
					Module1.PeqWrite((CEffectMemory*)*((int*) pfp + 4), *((short*) pfp + 6), CoefAddr_PEQ_B0, *((int*) pfp + 2), Q, Fc, Enable);
				}
				result = Module1.auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// The reading divided by 500, truncated toward zero; e.g. 6000 gives 12 and −6000
				// gives −12.
				result = zu_fsto1000i(*((int*) pfp + 3)) / 500;
				break;
			default:
				result = Module1.auiy(msg, pfp);
				break;
		}
		return result;
	}
	#endregion

	#region Amp

	/// <summary>
	/// Maps 0..100 linearly onto 0.01..0.99; 50 gives 0.5. CalcBassEqCoef and MasterEqHpfParam
	/// repeat this formula inline.
	/// </summary>
	internal unsafe static double ReverbTimeToFactor(int ReverbTimeVal)
	{
		return ReverbTimeVal * 0.98 / 100.0 + 0.01;
	}

	/// <summary>
	/// Min is tested first, then Max; values in between come back unchanged.
	/// </summary>
	internal unsafe static double ClampCoef(double Coef, double Min, double Max)
	{
		double funcResult;
		if (Coef < Min)
		{
			funcResult = Min;
		}
		else if (Coef > Max)
		{
			funcResult = Max;
		}
		else
		{
			funcResult = Coef;
		}
		return funcResult;
	}

	/// <summary>
	/// ベース設定
	/// </summary>
	internal unsafe static void CalcBassEqCoef(int* aBassEQCoef, int ReverbTimeVal, int BassGainVal, int BassCrossoverVal)
	{
        double Gain,DPI,DGAIN;
        double RLowCoef;
        int Fc;
        double TmpR1Fs1g,kidou,Dang,RLowCoef1,ALow,LOWCOEF0,HiCoef;

		// A damping factor of 0.01..0.99, as in ReverbTimeToFactor. The raw gain step is halved to
		// give dB.
		double l_DumpFactor = ReverbTimeVal * 0.98 / 100.0 + 0.01;
        double l_get_gain = BassGainVal * 0.5;
        double l_wari7 = Math.Pow(10.0, l_get_gain/20.0) * l_DumpFactor;
	    // Caps the boost so that linear gain × factor does not exceed 0.99. With ReverbTimeVal 100
	    // (factor 0.99) and BassGainVal 12 (6 dB, ×1.995), the product 1.975 is too large, so Gain
	    // becomes 20·log10(0.99/0.99) = 0 dB.
	    if( l_wari7 <= 0.99 )//9.20trim
	    	Gain = l_get_gain;
	    else
	    	Gain = Math.Log10(0.99/l_DumpFactor) * 20.0;
        // Both branches give HiCoef = 10^(−|Gain|/20), so HiCoef never exceeds 1; the sign of Gain
        // instead chooses the coefficient set below.
        if (Gain < 0)
		{
			DGAIN = Math.Pow(10.0, Gain / 20.0);
			HiCoef = DGAIN;
		}
		else
		{
			DGAIN = Math.Pow(10.0, Gain / -20.0);
			HiCoef = DGAIN;
		}
		// Maps the crossover step to Hz. Steps 0..50 go in 20 Hz steps (50 gives 1000). Steps
		// 51..230 use (v − 30)·50 (51 gives 1050, 230 gives 10000). From 231 on, (v − 130)·100 is
		// used. MasterEqBassFcToHz uses the same map.
		if (BassCrossoverVal < 51)
		{
			Fc = BassCrossoverVal * 20;
		}
		else if (BassCrossoverVal < 231)
		{
			Fc = (BassCrossoverVal - 30) * 50;
		}
		else
		{
			Fc = (BassCrossoverVal - 130) * 100;
		}
		// The angle uses a fixed 48 kHz rate. RLowCoef = (sin − 1)/cos is the first-order section
		// coefficient, and it is −1 at Fc 0.
		DPI = (double)Fc * Math.PI * 2.0 / 48000.0;
		RLowCoef = (Math.Sin(DPI) - 1.0) / Math.Cos(DPI);
		Dang = RLowCoef + 1.0;
		RLowCoef1 = RLowCoef - 1.0;
		// With Gain 0 (HiCoef 1), TmpR1Fs1g = 2, LOWCOEF0 = 1 and ALow = RLowCoef. The else branch
		// then writes 8388607·factor, RLowCoef·8388607·factor and −RLowCoef·8388607.
		kidou = Dang * HiCoef;
		TmpR1Fs1g = kidou - RLowCoef1;
		ALow = (kidou + RLowCoef1) / TmpR1Fs1g;
		LOWCOEF0 = TmpR1Fs1g * 0.5;
		// A boost uses the reciprocal of LOWCOEF0 and −ALow; a cut, or exactly 0 dB, uses LOWCOEF0
		// and −RLowCoef. Only slots 0 and 1 are multiplied by the damping factor, applied after
		// truncating to int; slot 2 is not.
		if (Gain > 0.0)
		{
			aBassEQCoef[2] = (int)(-ALow * 8388607.0);
			aBassEQCoef[0] = (int)((int)(1.0 / LOWCOEF0 * 8388607.0) * l_DumpFactor);//9.20
			aBassEQCoef[1] = (int)((int)(1.0 / LOWCOEF0 * RLowCoef * 8388607.0) * l_DumpFactor);//9.20
        }
        else
        {
			aBassEQCoef[2] = (int)(-RLowCoef * 8388607.0);
			aBassEQCoef[0] = (int)((int)(LOWCOEF0 * 8388607.0) * l_DumpFactor);//9.20
			aBassEQCoef[1] = (int)((int)(LOWCOEF0 * ALow * 8388607.0) * l_DumpFactor);//9.20
        }
    }
	#endregion

	#region Device Settings

	/// <summary>
	/// 【Device Settings】GAMODE
	/// </summary>
	internal unsafe static int DeviceGaModeParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// GAMODE
		return Module1.xutl_store(msg, pfp, 0);
	}

	/// <summary>
	/// 【Device Settings】RESOVL
	/// </summary>
	internal unsafe static int DeviceResOvlParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The same store helper as GAMODE, with index 1 instead of 0.
		return Module1.xutl_store(msg, pfp, 1);
	}

	#endregion

	#region PEQ

	/// <summary>
	/// 【PreampEQ】Eq1 freq
	/// </summary>
	internal unsafe static int PeqBand1FreqParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// PEQ_gain_val, PEQ_q_val, PEQ_enb
		return Module1.PeqFreqParam(msg, pfp, 36, Module1.gp_getparamvalue(*(short*) pfp, 4, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 3, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 5, 0, 0));
	}

	/// <summary>
	/// 【PreampEQ】Eq1 q
	/// </summary>
	internal unsafe static int PeqBand1QParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Band 1 coefficients start at 36 and use parameters 2 (freq), 3 (Q), 4 (gain) and 5
		// (enable). Each band handler passes its own new value and reads the other three.
		return Module1.PeqQParam(msg, pfp, 36, Module1.gp_getparamvalue(*(short*) pfp, 4, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 2, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 5, 0, 0));
	}

	/// <summary>
	/// 【PreampEQ】Eq1 gain
	/// </summary>
	internal unsafe static int PeqBand1GainParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.PeqGainParam(msg, pfp, 36, Module1.gp_getparamvalue(*(short*) pfp, 3, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 2, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 5, 0, 0));
	}

	/// <summary>
	/// 【PreampEQ】Eq1 on/off
	/// </summary>
	internal unsafe static int PeqBand1EnableParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// PEQ_gain_val, PEQ_q_val, PEQ_freq_val
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
            // The enable handler rebuilds the band with its own value as EnableVal, so turning a
            // band on restores its coefficients from the stored freq, Q and gain.
            if (*((int*) pfp + 7) == 0)
            {
                Module1.PeqWrite((CEffectMemory*)*((int*) pfp + 4), *((short*) pfp + 6), 36, Module1.gp_getparamvalue(*(short*) pfp, 4, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 3, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 2, 0, 0), *((int*) pfp + 2));
            }
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【PreampEQ】Eq2 freq
	/// </summary>
	internal unsafe static int PeqBand2FreqParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// PEQ_gain_val, PEQ_q_val, PEQ_enb
		return Module1.PeqFreqParam(msg, pfp, 41, Module1.gp_getparamvalue(*(short*) pfp, 8, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 7, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 9, 0, 0));
	}

	/// <summary>
	/// 【PreampEQ】Eq2 q
	/// </summary>
	internal unsafe static int PeqBand2QParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Band 2 starts at 41, five slots after band 1 (the five coefficients PeqWrite fills),
		// with parameters 6..9 in the same roles.
		return Module1.PeqQParam(msg, pfp, 41, Module1.gp_getparamvalue(*(short*) pfp, 8, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 6, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 9, 0, 0));
	}

	/// <summary>
	/// 【PreampEQ】Eq2 gain
	/// </summary>
	internal unsafe static int PeqBand2GainParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.PeqGainParam(msg, pfp, 41, Module1.gp_getparamvalue(*(short*) pfp, 7, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 6, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 9, 0, 0));
	}

	/// <summary>
	/// 【PreampEQ】Eq2 on/off
	/// </summary>
	internal unsafe static int PeqBand2EnableParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// PEQ_gain_val, PEQ_q_val, PEQ_freq_val
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (*((int*) pfp + 7) == 0)
			{
				// Gain 8, Q 7 and freq 6 are read back, so the band is rebuilt with this enable
				// value.
				Module1.PeqWrite((CEffectMemory*)*((int*) pfp + 4), *((short*) pfp + 6), 41, Module1.gp_getparamvalue(*(short*) pfp, 8, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 7, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 6, 0, 0), *((int*) pfp + 2));
			}
		}
		return Module1.auiy(msg, pfp);
	}
	#endregion

	#region Master EQ

	/// <summary>
	/// 【MasterEQ】Bass
	/// </summary>
	internal unsafe static int MasterEqBassParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		int BiQuaCoefAmplifier_7;
		int val;
		switch (msg)
		{
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				int val2 = *((int*) pfp + 2);
				int val1;
				// Steps 0..100 pass through; above that, steps go by ten: 101 gives 110, 226 gives
				// 1360. The result ×48 goes to slot 9, e.g. 100 gives 4800.
				if (val2 < 101)
				{
					val1 = val2;
				}
				else
				{
					val1 = (val2 - 90) * 10;
				}
				Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 9, val1 * 48);
				BiQuaCoefAmplifier_7 = Module1.auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// The reading is in thousandths and inverts the write mapping. Up to 100000 it
				// maps back one to one (50000 gives 50). Up to 1360000 it inverts the ×10 segment
				// (110000 gives 101, 1360000 gives 226). Higher readings return 0.
				val = zu_fsto1000i(*((int*) pfp + 3));
				if (0 <= val)
				{
					if (val <= 100000)
					{
						BiQuaCoefAmplifier_7 = val / 1000;
					}
					else if (val <= 1360000)
					{
						BiQuaCoefAmplifier_7 = (val + 900000) / 10000;
					}
					else
					{
						BiQuaCoefAmplifier_7 = 0;
					}
				}
				else if (100000 >= val)
				{
					BiQuaCoefAmplifier_7 = 0;
				}
				else if (val <= 1360000)
				{
					BiQuaCoefAmplifier_7 = (val + 900000) / 10000;
				}
				else
				{
					BiQuaCoefAmplifier_7 = 0;
				}
				break;
			default:
				BiQuaCoefAmplifier_7 = Module1.auiy(msg, pfp);
				break;
		}
		return BiQuaCoefAmplifier_7;
	}

	/// <summary>
	/// 【MasterEQ】Presence
	/// </summary>
	internal unsafe static int MasterEqPresenceParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// v·8388607·0.8/100: 100 gives 6710885, 0.8 of the 24-bit full scale, written to slot 2.
		// Depth below fills slot 3 the same way.
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
            // wari5
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 2, (int)((double)(*((int*) pfp + 2) * 8.388607E+6 * 0.8 / 100.0)));
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【MasterEQ】Depth
	/// </summary>
	internal unsafe static int MasterEqDepthParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
            // wari5
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 3, (int)((double)(*((int*) pfp + 2) * 8.388607E+6 * 0.8 / 100.0)));
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【MasterEQ】gain0～3
	/// </summary>
	internal unsafe static int MasterEqGainParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// One value scales 22 fixed constants in integer math, each as v·k/100 truncated. For
			// v = 50, EqC0 (7199) gets 3599 and EqC19 (195) gets 97. The writes go to slots
			// 28..35, then 14..27, between aumf and aumg.
			int val = *((int*) pfp + 2);
			Module1.aumf(*((int*) pfp + 4), 0);
			// EqC0
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 28, val * 7199 / 100);
			// EqC1
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 29, val * 6817 / 100);
			// EqC2
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 30, val * 5999 / 100);
			// EqC3
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 31, val * 5087 / 100);
			// EqC4
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 32, val * 1084 / 100);
			// EqC5
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 33, val * 1464 / 100);
			// EqC6
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 34, val * 2904 / 100);
			// EqC7
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 35, val * 3999 / 100);
			// EqC8
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 14, val * 429 / 100);
			// EqC9
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 15, val * 4797 / 100);
			// EqC10
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 16, val * 3219 / 100);
			// EqC11
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 17, val * 3210 / 100);
			// EqC12
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 18, val * 1719 / 100);
			// EqC13
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 19, val * 3085 / 100);
			// EqC14
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 20, val * 302 / 100);
			// EqC15
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 21, val * 569 / 100);
			// EqC16
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 22, val * 5850 / 100);
			// EqC17
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 23, val * 4311 / 100);
			// EqC18
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 24, val * 3405 / 100);
			// EqC19
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 25, val * 195 / 100);
			// EqC20
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 26, val * 1981 / 100);
			// EqC21
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 27, val * 540 / 100);
			Module1.aumg(*((int*) pfp + 4), 0);
		}
		return Module1.auiy(msg, pfp);
	}

	#endregion

	#region HP

	/// <summary>
	/// 【MasterEQ】HPF
	/// </summary>
	internal unsafe static int MasterEqHpfParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
            double RLowCoef;
            double filt_freq;
            double ReverbTime;
			int HpCoef0Wrk, rev_time1;
			// The same 0.01..0.99 factor. Slot 4 gets factor × (2^31 − 1), so v = 50 gives
			// 1073741823. Slot 6 gets factor + 0.15 clamped to 0.25..0.5, times 8388607: v = 0
			// gives 2097151 and v = 50 gives 4194303.
			rev_time1 = *((int*) pfp + 2);
			ReverbTime = rev_time1 * 0.98 / 100.0 + 0.01;
			HpCoef0Wrk = (int)(ReverbTime * 2147483647.0);
			RLowCoef = ReverbTime + 0.15;
			if (RLowCoef < 0.25)
			{
				filt_freq = 0.25;
			}
			else if (RLowCoef > 0.5)
			{
				filt_freq = 0.5;
			}
			else
			{
				filt_freq = RLowCoef;
			}
			Module1.aumf(*((int*) pfp + 4), 0);
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 4, HpCoef0Wrk);
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 6, (int)((double)filt_freq * 8388607.0));
			Module1.aumg(*((int*) pfp + 4), 0);
			// aybb gets the three master bass values in the order parameter 14, 18, 17, the order
			// in which CalcBassEqCoef takes reverb time, gain and crossover. This handler supplies
			// the first value, BassGain the second and BassFc the third. Unlike those two, this
			// write is not gated by the int at offset 7.
			Module1.aybb(*((int*) pfp + 4), *((short*) pfp + 6), rev_time1, Module1.gp_getparamvalue(*(short*) pfp, 18, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 17, 0, 0));
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【MasterEQ】BASS
	/// </summary>
	internal unsafe static int MasterEqBassLevelParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// v·8304720.93/100: 100 gives 8304720 in slot 7.
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 7, (int)((double)(*((int*) pfp + 2) * 8.30472093E+6 / 100.0)));
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【MasterEQ】REVERB
	/// </summary>
	internal unsafe static int MasterEqReverbParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// A negative scale: 100 gives −6710885 in slot 5, and 0 gives 0.
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 5, (int)((double)(*((int*) pfp + 2) * -6.710885600000001E+6 / 100.0)));
		}
		return Module1.auiy(msg, pfp);
	}

	#endregion

	#region Cab Mic

	/// <summary>
	/// 【MasterEQ】BassFc
	/// </summary>
	internal unsafe static void MasterEqBassFcToHz(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster)
	{
		int Fc;
		// The same piecewise map as the crossover in CalcBassEqCoef: 50 gives 1000 Hz, 51 gives
		// 1050 Hz, 231 gives 10100 Hz.
		if (val < 51)
		{
			Fc = val * 20;
		}
		else if (val < 231)
		{
			Fc = (val - 30) * 50;
		}
		else
		{
			Fc = (val - 130) * 100;
		}
		Module1.xutl_fc_Hz(gs, Fc);
	}

	/// <summary>
	/// 【MasterEQ】BassFc
	/// </summary>
	internal unsafe static int MasterEqBassFcParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		int r;
		switch (msg)
		{
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				// When the int at offset 7 is nonzero, this handler returns 0 and skips auiy,
				// unlike the preamp EQ handlers.
				if (*((int*) pfp + 7) == 0)
				{
					Module1.aybb(*((int*) pfp + 4), *((short*) pfp + 6), Module1.gp_getparamvalue(*(short*) pfp, 14, 0, 0), Module1.gp_getparamvalue(*(short*) pfp, 18, 0, 0), *((int*) pfp + 2));
					r = Module1.auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				}
				else
				{
					r = 0;
				}
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// Inverts MasterEqBassFcToHz, with the reading in thousandths of a hertz. 1000 Hz
				// gives 1000000/20000 = 50; 1050 Hz gives (1050000 + 1500000)/50000 = 51; 24 kHz
				// gives 370. Readings below 20 Hz or above 24 kHz give 0.
				int val = zu_fsto1000i(*((int*) pfp + 3));
				int val1;
				if (20000 <= val)
				{
					if (val <= 1000000)
					{
						val1 = val / 20000;
					}
					else if (val <= 10000000)
					{
						val1 = (val + 1500000) / 50000;
					}
					else if (val <= 24000000)
					{
						val1 = (val + 13000000) / 100000;
					}
					else
					{
						val1 = 0;
					}
				}
				else if (1000000 >= val)
				{
					val1 = 0;
				}
				else if (val <= 10000000)
				{
					val1 = (val + 1500000) / 50000;
				}
				else if (val <= 24000000)
				{
					val1 = (val + 13000000) / 100000;
				}
				else
				{
					val1 = 0;
				}
				r = val1;
				break;
			default:
				r = Module1.auiy(msg, pfp);
				break;
		}
		return r;
	}

	/// <summary>
	/// 【MasterEQ】BassGain
	/// </summary>
	internal unsafe static int MasterEqBassGainParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		int r;
		switch (msg)
		{
			case EParamFuncMessage.PARAMFUNC_DATAWRITE:
				if (*((int*) pfp + 7) == 0)
				{
					// The new gain goes in aybb's second place, between parameters 14 and 17.
					Module1.aybb(*((int*) pfp + 4), *((short*) pfp + 6), Module1.gp_getparamvalue(*(short*) pfp, 14, 0, 0), *((int*) pfp + 2), Module1.gp_getparamvalue(*(short*) pfp, 17, 0, 0));
					r = Module1.auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
				}
				else
				{
					r = 0;
				}
				break;
			case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
				// The same /500 conversion as PeqGainParam; 6000 gives 12.
				r = zu_fsto1000i(*((int*) pfp + 3)) / 500;
				break;
			default:
				r = Module1.auiy(msg, pfp);
				break;
		}
		return r;
	}

	/// <summary>
	/// 【MasterEQ】TrimFrq5
	/// </summary>
	internal unsafe static int MasterEqTrimFreqParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.xutl_frqpf(msg, pfp, 49);
	}

	/// <summary>
	/// 【MasterEQ】TrimGain5
	/// </summary>
	internal unsafe static int MasterEqTrimGainParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The raw value ×20 is written to slot 50; −5 gives −100.
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 50, *((int*) pfp + 2) * 20);
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【MasterEQ】TrimQ5
	/// </summary>
	internal unsafe static int MasterEqTrimQParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The Q is handed to the wet/dry helper with slots 51 and 52.
		return Module1.xutl_wetdry(msg, pfp, 51, 52);
	}

	#endregion

	#region ACC

	/// <summary>
	/// 【ACC】adjustment
	/// </summary>
	internal unsafe static void AccAdjust(CEffectMemory* fxmem, short block)
	{
		// Mode 1 here, versus 2 in MasterFxAdjust.
		Module1.xutl_change_basic(fxmem, block, 1);
	}

	/// <summary>
	/// 【ACC】Intensity Mod
	/// </summary>
	internal unsafe static void AccDynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		// Only active modulation writes. Slots 51 and 52 are also the targets of AccLevel1Param
		// and AccLevel2Param.
		if (on != 0)
		{
			// amplevel1, amplevel2, ampxfadewet, ampxfaderw, ampgain
			Module1.xutl_dmod_out(fxmem, block, (short)pid, modsrc, val, 21, 22, 23, 51, 52, 0);
		}
	}

	/// <summary>
	/// 【ACC】on/off
	/// </summary>
	internal unsafe static void AccOnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		// On/off uses slot 21 and the two level slots, 51 and 52.
		Module1.xutl_onoff(fxmem, block, (short)pid, 21, 51, 52, on);
	}

	#endregion

	#region ACC Initial Values

	/// <summary>
	/// ACC Tone Controls（ampmodel,Cab model）
	/// </summary>
	internal unsafe static void AccToneInit(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
	{
		// All three tone values go to aynk with the acoustic amp type.
		Module1.aynk(SV1GuitarAmpGroup.EGuitarAmpType.Acoustic, bass_int, middle_int, treble_int, pfp);
	}
	#endregion

	#region UPF

	/// <summary>
	/// 【ACC】Level1m
	/// </summary>
	internal unsafe static int AccLevel1Param(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// aymz gets the value with the bounds 0..100 and 0..int.MaxValue, and the result goes
			// to slot 51.
			int val1 = Module1.aymz(*((int*) pfp + 2), 0, 100, 0, int.MaxValue);
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 51, val1);
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【ACC】Level2m
	/// </summary>
	internal unsafe static int AccLevel2Param(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Same bounds as Level1, but passed to ayna; the result goes to slot 52.
			int val1 = Module1.ayna(*((int*) pfp + 2), 0, 100, 0, int.MaxValue);
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 52, val1);
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【ACC】Bass XGAMPTYPE
	/// </summary>
	internal unsafe static int AccBassParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Bass, middle and treble are parameters 2, 3 and 4. Each tone handler passes its own
			// new value and reads the other two, so aynk always receives all three.
			int middle, treble, bass = *((int*) pfp + 2);
			// Middle
			middle = Module1.gp_getparamvalue(*(short*) pfp, 3, 0, 0);
			// Treble
			treble = Module1.gp_getparamvalue(*(short*) pfp, 4, 0, 0);
			Module1.aynk(SV1GuitarAmpGroup.EGuitarAmpType.Acoustic, bass, middle, treble, pfp);
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【ACC】Middle XGAMPTYPE
	/// </summary>
	internal unsafe static int AccMiddleParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The middle handler reads bass (2) and treble (4).
			int bass = Module1.gp_getparamvalue(*(short*) pfp, 2, 0, 0);
			int middle = *((int*) pfp + 2);
			int treble = Module1.gp_getparamvalue(*(short*) pfp, 4, 0, 0);
			Module1.aynk(SV1GuitarAmpGroup.EGuitarAmpType.Acoustic, bass, middle, treble, pfp);
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【ACC】Treble XGAMPTYPE
	/// </summary>
	internal unsafe static int AccTrebleParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int bass, middle;
			// The treble handler reads bass (2) and middle (3).
			bass = Module1.gp_getparamvalue(*(short*) pfp, 2, 0, 0);
			middle = Module1.gp_getparamvalue(*(short*) pfp, 3, 0, 0);
			Module1.aynk(SV1GuitarAmpGroup.EGuitarAmpType.Acoustic, bass, middle, *((int*) pfp + 2), pfp);
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【ACC】mix_level
	/// </summary>
	internal unsafe static int AccMixLevelParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The same aymz bounds as Level1, written to slot 53.
			int val1 = Module1.aymz(*((int*) pfp + 2), 0, 100, 0, int.MaxValue);
			Module1.aumd(*((int*) pfp + 4), *((short*) pfp + 6), 53, val1);
		}
		return Module1.auiy(msg, pfp);
	}

	/// <summary>
	/// 【ACC】trim
	/// </summary>
	internal unsafe static int AccTrimParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// The wet/dry helper with slot 86.
		return Module1.xutl_wetdry_ln1(msg, pfp, 86);
	}

	/// <summary>
	/// 【ACC】cabmic trim
	/// </summary>
	internal unsafe static int AccCabTrimParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// Uses the same trim index, 111, as GaCabinetTrimParam; the mic type and depth handlers
		// below repeat GaCabinetTypeParam's and GaAirParam's index lists.
		return Module1.xgp_cabinet_trimpf(msg, pfp, 111);
	}

	/// <summary>
	/// 【ACC】mictype
	/// </summary>
	internal unsafe static int AccMicTypeParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// mictype
		return Module1.xgp_cabinet_typepf(msg, pfp, 112, 156, 157, 158, 159, 154, 155, 111, 152, 153, 132, 137, 142, 147);
	}

	/// <summary>
	/// 【ACC】micdp
	/// </summary>
	internal unsafe static int AccMicDepthParam(EParamFuncMessage msg, UPFParam* pfp)
	{
		// micdp
		return Module1.xgp_cabinet_airpf(msg, pfp, 156, 157, 158, 159, 154, 155);
	}
	#endregion
}
