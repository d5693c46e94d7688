/*
 * Handles parameter edits for guitar-amp effect blocks, and provides shared helpers that scale
 * user values into DSP memory words. Each *Pf handler receives a message and a UPFParam block. On
 * PARAMFUNC_DATAWRITE it scales the int at offset 8 and writes it through aumd, using the int at
 * offset 16 and the short at offset 12 in the slots where other calls pass effect memory and
 * block; most handlers then return auiy's result. Tone handlers read the other two tone parameters
 * back with gp_getparamvalue, so aynk gets all three bands on every edit. Tempo handlers share
 * parameter ids: a BPM/MIDI switch parameter decides whether frequency or tempo values reach
 * memory, and each of them records a tempo flag through gp_directstorevalue.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Makes three calls in a fixed order: xutl_change_basic with 2, the first dry-mix call on 190,
	/// then the second on 191 and 193; every AmpN_Change in this file is identical.
	/// </summary>
	internal static unsafe void Amp1_Change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 2);
		xutl_masterfx_drymix1(fxmem, block, 190);
		xutl_masterfx_drymix2(fxmem, block, 191, 193);
	}

	/// <summary>
	/// Runs only when on is nonzero. It first routes the modulation through xutl_dmod_out_ln, then
	/// may also drive the level word at 52 from the same source.
	/// </summary>
	internal static unsafe void Amp1_DynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		int effectParameterLevel;
		if (on != 0)
		{
			// Target 86 here is the same address that OnOff and WetDryPf use, so all three act on
			// one memory word.
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 86, 0, 0, 0);
			// The level is modulated only when modsrc equals the source stored in parameter 9 of
			// this pid; other sources stop after the output call.
			if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
			{
				// Base level from parameter 1 plus depth from parameter 10, scaled by val/127 with
				// integer division; base 40, depth 50 and val 64 give 40 + 3200/127 = 40 + 25 =
				// 65, and val 127 gives 90.
				effectParameterLevel = gp_getparamvalue(pid, 1, 0, 0) + gp_getparamvalue(pid, 10, 0, 0) * val / 127;
				// A negative depth can push the sum below zero and a large one above 100, so the
				// level is clamped to 0..100 before ayna maps it.
				if (effectParameterLevel < 0)
				{
					effectParameterLevel = 0;
				}
				else
				{
					int val2;
					if (effectParameterLevel <= 100)
					{
						val2 = effectParameterLevel;
					}
					else
					{
						val2 = 100;
					}
					effectParameterLevel = val2;
				}
				// Writes address 52, the same word Amp1_Store52Pf writes when the user edits that
				// parameter directly.
				aumd(fxmem, block, 52, ayna(effectParameterLevel, 0, 100, 0, int.MaxValue));
			}
		}
	}

	/// <summary>
	/// Passes the same pair, 6 and 86, that DynaMod gives to xutl_dmod_out_ln.
	/// </summary>
	internal static unsafe void Amp1_OnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 6, 86, on);
	}

	/// <summary>
	/// Calls aynk directly with all three bands given, for the amp type 1 used by every Amp1 tone
	/// handler.
	/// </summary>
	internal static unsafe void Amp1_SetTone(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
	{
		aynk((SV1GuitarAmpGroup.EGuitarAmpType)1, bass_int, middle_int, treble_int, pfp);
	}

	/// <summary>
	/// On a write, maps the new value (int at offset 8) through ayna over 0..100 and stores it at
	/// 51; every message, including the write, returns auiy's result.
	/// </summary>
	internal static unsafe int Amp1_Store51Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = ayna(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 51, val);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp1_Store52Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = ayna(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 52, val);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// The new bass value comes from offset 8, while middle and treble are the stored parameters 3
	/// and 4 of the pid at offset 0, so changing one band keeps the other two.
	/// </summary>
	internal static unsafe int Amp1_BassPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int middle_int = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int treble_int = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)1, *(int*)((nint)pfp + 8), middle_int, treble_int, pfp);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Same pattern as BassPf: bass from parameter 2, treble from parameter 4, the new middle from
	/// offset 8.
	/// </summary>
	internal static unsafe int Amp1_MiddlePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int bass_int = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int treble_int = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)1, bass_int, *(int*)((nint)pfp + 8), treble_int, pfp);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Bass from parameter 2, middle from parameter 3, the new treble from offset 8.
	/// </summary>
	internal static unsafe int Amp1_TreblePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int bass_int = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int middle_int = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)1, bass_int, middle_int, *(int*)((nint)pfp + 8), pfp);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp1_Store53Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// Store 53 uses aymz where 51 and 52 use ayna.
			int val = aymz(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 53, val);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Wet/dry is handled by the shared helper against address 86, the word OnOff and DynaMod also
	/// drive.
	/// </summary>
	internal static unsafe int Amp1_WetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 86);
	}

	internal static unsafe int Amp1_CabinetTrimPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_trimpf(msg, pfp, 111);
	}

	/// <summary>
	/// The address list includes the trim address 111 given to CabinetTrimPf and the six addresses
	/// given to CabinetAirPf, so the cabinet type handler is passed every word the other two
	/// cabinet handlers use.
	/// </summary>
	internal static unsafe int Amp1_CabinetTypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_typepf(msg, pfp, 112, 156, 157, 158, 159, 154, 155, 111, 152, 153, 132, 137, 142, 147);
	}

	internal static unsafe int Amp1_CabinetAirPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_airpf(msg, pfp, 156, 157, 158, 159, 154, 155);
	}

	/// <summary>
	/// The Amp2 methods repeat the Amp1 ones with the same addresses; only the amp type handed to
	/// aynk changes, to 2.
	/// </summary>
	internal static unsafe void Amp2_Change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 2);
		xutl_masterfx_drymix1(fxmem, block, 190);
		xutl_masterfx_drymix2(fxmem, block, 191, 193);
	}

	internal static unsafe void Amp2_DynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		int effectParameterLevel;
		if (on != 0)
		{
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 86, 0, 0, 0);
			if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
			{
				effectParameterLevel = gp_getparamvalue(pid, 1, 0, 0) + gp_getparamvalue(pid, 10, 0, 0) * val / 127;
				if (effectParameterLevel < 0)
				{
					effectParameterLevel = 0;
				}
				else
				{
					int val2;
					if (effectParameterLevel <= 100)
					{
						val2 = effectParameterLevel;
					}
					else
					{
						val2 = 100;
					}
					effectParameterLevel = val2;
				}
				aumd(fxmem, block, 52, ayna(effectParameterLevel, 0, 100, 0, int.MaxValue));
			}
		}
	}

	internal static unsafe void Amp2_OnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 6, 86, on);
	}

	internal static unsafe void Amp2_SetTone(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
	{
		aynk((SV1GuitarAmpGroup.EGuitarAmpType)2, bass_int, middle_int, treble_int, pfp);
	}

	internal static unsafe int Amp2_Store51Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = ayna(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 51, val);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp2_Store52Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = ayna(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 52, val);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp2_BassPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int middle_int = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int treble_int = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)2, *(int*)((nint)pfp + 8), middle_int, treble_int, pfp);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp2_MiddlePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int bass_int = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int treble_int = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)2, bass_int, *(int*)((nint)pfp + 8), treble_int, pfp);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp2_TreblePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int bass_int = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int middle_int = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)2, bass_int, middle_int, *(int*)((nint)pfp + 8), pfp);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp2_Store53Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = aymz(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 53, val);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp2_WetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 86);
	}

	internal static unsafe int Amp2_CabinetTrimPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_trimpf(msg, pfp, 111);
	}

	internal static unsafe int Amp2_CabinetTypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_typepf(msg, pfp, 112, 156, 157, 158, 159, 154, 155, 111, 152, 153, 132, 137, 142, 147);
	}

	internal static unsafe int Amp2_CabinetAirPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_airpf(msg, pfp, 156, 157, 158, 159, 154, 155);
	}

	/// <summary>
	/// The Amp3 methods repeat the Amp1 ones with the same addresses; only the amp type handed to
	/// aynk changes, to 3.
	/// </summary>
	internal static unsafe void Amp3_Change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 2);
		xutl_masterfx_drymix1(fxmem, block, 190);
		xutl_masterfx_drymix2(fxmem, block, 191, 193);
	}

	internal static unsafe void Amp3_DynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		int effectParameterLevel;
		if (on != 0)
		{
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 86, 0, 0, 0);
			if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
			{
				effectParameterLevel = gp_getparamvalue(pid, 1, 0, 0) + gp_getparamvalue(pid, 10, 0, 0) * val / 127;
				if (effectParameterLevel < 0)
				{
					effectParameterLevel = 0;
				}
				else
				{
					int val2;
					if (effectParameterLevel <= 100)
					{
						val2 = effectParameterLevel;
					}
					else
					{
						val2 = 100;
					}
					effectParameterLevel = val2;
				}
				aumd(fxmem, block, 52, ayna(effectParameterLevel, 0, 100, 0, int.MaxValue));
			}
		}
	}

	internal static unsafe void Amp3_OnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 6, 86, on);
	}

	internal static unsafe void Amp3_SetTone(int bass_int, int middle_int, int treble_int, UPFParam* pfp)
	{
		aynk((SV1GuitarAmpGroup.EGuitarAmpType)3, bass_int, middle_int, treble_int, pfp);
	}

	internal static unsafe int Amp3_Store51Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = ayna(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 51, val);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp3_Store52Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = ayna(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 52, val);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp3_BassPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int middle_int = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			int treble_int = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)3, *(int*)((nint)pfp + 8), middle_int, treble_int, pfp);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp3_MiddlePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int bass_int = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int treble_int = gp_getparamvalue(*(short*)pfp, 4, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)3, bass_int, *(int*)((nint)pfp + 8), treble_int, pfp);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp3_TreblePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int bass_int = gp_getparamvalue(*(short*)pfp, 2, 0, 0);
			int middle_int = gp_getparamvalue(*(short*)pfp, 3, 0, 0);
			aynk((SV1GuitarAmpGroup.EGuitarAmpType)3, bass_int, middle_int, *(int*)((nint)pfp + 8), pfp);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp3_Store53Pf(EParamFuncMessage msg, UPFParam* pfp)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val = aymz(*(int*)((nint)pfp + 8), 0, 100, 0, int.MaxValue);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), 53, val);
		}
		return auiy(msg, pfp);
	}

	internal static unsafe int Amp3_WetDryPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wetdry_ln1(msg, pfp, 86);
	}

	internal static unsafe int Amp3_CabinetTrimPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_trimpf(msg, pfp, 111);
	}

	internal static unsafe int Amp3_CabinetTypePf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_typepf(msg, pfp, 112, 156, 157, 158, 159, 154, 155, 111, 152, 153, 132, 137, 142, 147);
	}

	internal static unsafe int Amp3_CabinetAirPf(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xgp_cabinet_airpf(msg, pfp, 156, 157, 158, 159, 154, 155);
	}

	internal static unsafe void Amp4_Change(CEffectMemory* fxmem, short block)
	{
		xutl_change_basic(fxmem, block, 2);
		xutl_masterfx_drymix1(fxmem, block, 190);
		xutl_masterfx_drymix2(fxmem, block, 191, 193);
	}

	/// <summary>
	/// Calls the same helpers with the same addresses as Amp1_DynaMod, but the source check below
	/// sits outside the on test.
	/// </summary>
	internal static unsafe void Amp4_DynaMod(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
		int effectParameterLevel;
		if (on != 0)
		{
			xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 6, 7, 8, 86, 0, 0, 0);
		}
		// Because this check is not nested under on, the level write to 52 happens whenever modsrc
		// matches parameter 9, even when on is zero.
		if ((int)modsrc == gp_getparamvalue(pid, 9, 0, 0))
		{
			effectParameterLevel = gp_getparamvalue(pid, 1, 0, 0) + gp_getparamvalue(pid, 10, 0, 0) * val / 127;
			if (effectParameterLevel < 0)
			{
				effectParameterLevel = 0;
			}
			else
			{
				int val2;
				if (effectParameterLevel <= 100)
				{
					val2 = effectParameterLevel;
				}
				else
				{
					val2 = 100;
				}
				effectParameterLevel = val2;
			}
			aumd(fxmem, block, 52, ayna(effectParameterLevel, 0, 100, 0, int.MaxValue));
		}
	}

	internal static unsafe void Amp4_OnOff(CEffectMemory* fxmem, short block, short pid, int on)
	{
		xutl_onoff_ln1(fxmem, block, pid, 6, 86, on);
	}

	/// <summary>
	/// The address is a + 8 + iOffset * 8, so iOffset 3 yields a + 32.
	/// </summary>
	internal static unsafe EffectDSPProg* GetDspProg(CEffectMemory* a, int iBlock, int iOffset)
	{
		return (EffectDSPProg*)(iOffset * 8 + (nint)a + 8);
	}

	internal static int GetLae()
	{
		return lae;
	}

	/// <summary>
	/// ayom receives the integer and sign 1, then the fraction int at offset 4 is cleared, so the
	/// result has no fractional part.
	/// </summary>
	internal static unsafe void FixedSet(CFixed* a, int i)
	{
		ayom(a, i, (EFixedSign)1);
		*(int*)((nint)a + 4) = 0;
	}

	/// <summary>
	/// Copies the three fields one by one: the sign short at 0, the unsigned integer short at 2 and
	/// the fraction int at 4.
	/// </summary>
	internal static unsafe void FixedSet(CFixed* a, CFixed* fx)
	{
		*(short*)a = *(short*)fx;
		*(ushort*)((nint)a + 2) = *(ushort*)((nint)fx + 2);
		*(int*)((nint)a + 4) = *(int*)((nint)fx + 4);
	}

	/// <summary>
	/// Same field copy as FixedSet, but it returns a so assignments can be chained.
	/// </summary>
	internal static unsafe CFixed* FixedAssign(CFixed* a, CFixed* fx)
	{
		*(short*)a = *(short*)fx;
		*(ushort*)((nint)a + 2) = *(ushort*)((nint)fx + 2);
		*(int*)((nint)a + 4) = *(int*)((nint)fx + 4);
		return a;
	}

	internal static unsafe CFixed* FixedAssign(CFixed* a, int i)
	{
		ayom(a, i, (EFixedSign)1);
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	/// <summary>
	/// A sign short of 1 returns the integer short as is; any other sign negates it, so sign 0 with
	/// integer 5 gives -5.
	/// </summary>
	internal static unsafe int FixedIntegerPart(CFixed* a)
	{
		int result;
		if (*(short*)a == 1)
		{
			result = *(ushort*)((nint)a + 2);
		}
		else
		{
			result = -*(ushort*)((nint)a + 2);
		}
		return result;
	}

	/// <summary>
	/// The fraction is shifted right by one as unsigned, so 0x80000000 becomes 1073741824 and stays
	/// non-negative before the sign is applied.
	/// </summary>
	internal static unsafe int FixedFractionPart(CFixed* a)
	{
		int result;
		if (*(short*)a == 1)
		{
			result = (int)((uint)*(int*)((nint)a + 4) >> 1);
		}
		else
		{
			result = -(int)((uint)*(int*)((nint)a + 4) >> 1);
		}
		return result;
	}

	/// <summary>
	/// Each coefficient getter returns a fixed byte offset inside its calculator object: 56 here,
	/// 108, 4 and 8 for the others.
	/// </summary>
	internal static unsafe CDoubleResoIIRCoef* GetDoubleResoCoef(C2LHEQCalc* a)
	{
		return (CDoubleResoIIRCoef*)((nint)a + 56);
	}

	internal static unsafe CDoubleResoIIRCoef* GetDoubleResoCoef(CTDPEQCalc* a)
	{
		return (CDoubleResoIIRCoef*)((nint)a + 108);
	}

	internal static unsafe CSingleResoIIRCoef* GetSingleResoCoef(CT1LEQCalc* a)
	{
		return (CSingleResoIIRCoef*)((nint)a + 4);
	}

	internal static unsafe CSingleResoIIRCoef* GetSingleResoCoef(CT1HEQCalc* a)
	{
		return (CSingleResoIIRCoef*)((nint)a + 8);
	}

	/// <summary>
	/// Reads the short at offset 2; the two value getters below read the ints at offsets 4 and 8.
	/// </summary>
	internal static unsafe short GetPEInfoWord(CPEInfo* a)
	{
		return *(short*)((nint)a + 2);
	}

	internal static unsafe int GetPEInfoValue1(CPEInfo* a)
	{
		return *(int*)((nint)a + 4);
	}

	internal static unsafe int GetPEInfoValue2(CPEInfo* a)
	{
		return *(int*)((nint)a + 8);
	}

	/// <summary>
	/// Scales a 0..100 value to 0..int.MaxValue, so 50 stores 1073741823 and 100 stores 2147483647.
	/// </summary>
	internal static unsafe int xutl_store(EParamFuncMessage msg, UPFParam* pfp, short @add)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			// The product uses long arithmetic because 100 * 2147483647 would overflow an int.
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), @add, (int)(*(int*)((nint)pfp + 8) * 2147483647L / 100L));
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Same scaling with a 24-bit top of 8388607; int arithmetic is enough because 100 * 8388607 =
	/// 838860700. For example, 50 stores 4194303.
	/// </summary>
	internal static unsafe int xutl_store_24(EParamFuncMessage msg, UPFParam* pfp, short @add)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), @add, *(int*)((nint)pfp + 8) * 8388607 / 100);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Inverted scaling: 0 stores int.MaxValue and 100 stores 0; 25 gives 2147483647 - 536870911 =
	/// 1610612736.
	/// </summary>
	internal static unsafe int xutl_store2(EParamFuncMessage msg, UPFParam* pfp, short @add)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), @add, (int)(2147483647L - *(int*)((nint)pfp + 8) * 2147483647L / 100L));
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Inverted 24-bit scaling, so 0 stores 8388607 and 100 stores 0.
	/// </summary>
	internal static unsafe int xutl_store2_24(EParamFuncMessage msg, UPFParam* pfp, short @add)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), @add, 8388607 - *(int*)((nint)pfp + 8) * 8388607 / 100);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Maps degrees times step onto a full int range per 180 degrees; on a display-to-value request
	/// it reverses through zu_fsto1000i.
	/// </summary>
	internal static unsafe int xutl_phase(EParamFuncMessage msg, UPFParam* pfp, short @add, int step)
	{
		int result = 0;
		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
		{
			// Multiplies in long before dividing; with value 90 and step 1 this gives 2147483647 *
			// 90 / 180 = 1073741823.
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), @add, (int)((long)(*(int*)((nint)pfp + 8)) * (long)step * 2147483647L / 180L));
			break;
		}
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			// Reads the int at offset 12 for display requests and divides by step * 1000, so step
			// must be nonzero.
			result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / (step * 1000);
			break;
		default:
			result = auiy(msg, pfp);
			break;
		}
		return result;
	}

	/// <summary>
	/// Like xutl_phase, but shifts the phase by half a step period and wraps it unless lfo is
	/// nonzero.
	/// </summary>
	internal static unsafe int xutl_phase_sync(EParamFuncMessage msg, UPFParam* pfp, short @add, int step, int lfo)
	{
		long phase;
		int result = 0;
		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
		{
			long pha;
			long st = step;
			// With step 1 the offset is 180 / 2 = 90; a value of 100 gives 190, which is at least
			// 180, so it wraps to 190 - 360 = -170.
			phase = 180L / (st * 2L) + *(int*)((nint)pfp + 8);
			if (phase >= 180 / st)
			{
				phase = phase + -360L / st;
			}
			// A nonzero lfo uses the raw value without the offset; otherwise -170 at step 1 stores
			// -170 * 2147483647 / 180 = -2028178999, truncated toward zero.
			pha = ((lfo != 0) ? (st * *(int*)((nint)pfp + 8) * 2147483647L / 180L) : (st * phase * 2147483647L / 180L));
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), @add, (int)pha);
			break;
		}
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			result = zu_fsto1000i(*(int*)((nint)pfp + 12)) / (step * 1000);
			break;
		default:
			result = auiy(msg, pfp);
			break;
		}
		return result;
	}

	/// <summary>
	/// A value of 0 puts int.MaxValue at add_TRI and 0 at add_SIN; any other value swaps them, so
	/// exactly one of the two words is set high.
	/// </summary>
	internal static unsafe int xutl_wavepf(EParamFuncMessage msg, UPFParam* pfp, short add_TRI, short add_SIN)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val2;
			int val;
			if (*(int*)((nint)pfp + 8) == 0)
			{
				val = 0;
				val2 = int.MaxValue;
			}
			else
			{
				val = int.MaxValue;
				val2 = 0;
			}
			// The two writes are bracketed by aumf and aumg with the same memory argument, both
			// given 0, in this order.
			aumf(*(int*)((nint)pfp + 16), 0);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), add_TRI, val2);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), add_SIN, val);
			aumg(*(int*)((nint)pfp + 16), 0);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// Has the same body as xutl_wavepf: same selection, same bracketed writes.
	/// </summary>
	internal static unsafe int xutl_wavepf_od2(EParamFuncMessage msg, UPFParam* pfp, short add_TRI, short add_SIN)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int val2;
			int val;
			if (*(int*)((nint)pfp + 8) == 0)
			{
				val = 0;
				val2 = int.MaxValue;
			}
			else
			{
				val = int.MaxValue;
				val2 = 0;
			}
			aumf(*(int*)((nint)pfp + 16), 0);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), add_TRI, val2);
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), add_SIN, val);
			aumg(*(int*)((nint)pfp + 16), 0);
		}
		return auiy(msg, pfp);
	}

	/// <summary>
	/// On a write, converts the value with xutl_val2frq and stores a scaled frequency word; on
	/// display-to-value it converts back through zu_fsto1000i and xutl_frq2val.
	/// </summary>
	internal static unsafe int xutl_frqpf(EParamFuncMessage msg, UPFParam* pfp, short add_FREQ)
	{
		int result;
		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
		{
			// The result is (f * 32768 / 9375 + 1) * 65536; an f of 9375 would give 32769 * 65536
			// = 2147549184, which is above int.MaxValue and is clamped before the cast.
			double val = (xutl_val2frq(*(int*)((nint)pfp + 8)) * 32768.0 / 9375.0 + 1.0) * 256.0 * 256.0;
			if (val > 2147483647.0)
			{
				val = 2147483647.0;
			}
			aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), add_FREQ, (int)val);
			// Passes DATAWRITE explicitly, which equals msg in this case.
			result = auiy(EParamFuncMessage.PARAMFUNC_DATAWRITE, pfp);
			break;
		}
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			result = xutl_frq2val(zu_fsto1000i(*(int*)((nint)pfp + 12)));
			break;
		default:
			result = auiy(msg, pfp);
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns half of the converted frequency value for display-to-value requests and passes every
	/// other message to auiy.
	/// </summary>
	internal static unsafe int xutl_frqamtpf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int result;
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			result = xutl_frq2val(zu_fsto1000i(*(int*)((nint)pfp + 12))) / 2;
		}
		else
		{
			result = auiy(msg, pfp);
		}
		return result;
	}

	/// <summary>
	/// Same halving as xutl_frqamtpf, but converts with xutl_stp2val.
	/// </summary>
	internal static unsafe int xutl_stpamtpf(EParamFuncMessage msg, UPFParam* pfp)
	{
		int result;
		if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			result = xutl_stp2val(zu_fsto1000i(*(int*)((nint)pfp + 12))) / 2;
		}
		else
		{
			result = auiy(msg, pfp);
		}
		return result;
	}

	/// <summary>
	/// Uses the same formula and clamp as xutl_frqpf's write path, but takes memory and block
	/// directly so that tempo handlers can call it.
	/// </summary>
	internal static unsafe void StoreFrequency(CEffectMemory* fxmem, short block, int val, short add_FREQ)
	{
		double val2 = (xutl_val2frq(val) * 32768.0 / 9375.0 + 1.0) * 256.0 * 256.0;
		if (val2 > 2147483647.0)
		{
			val2 = 2147483647.0;
		}
		aumd(fxmem, block, add_FREQ, (int)val2);
	}

	/// <summary>
	/// The 24-bit form multiplies by 256 in int arithmetic with no clamp; an f of 9375 gives 32769
	/// * 256 = 8388864.
	/// </summary>
	internal static unsafe void StoreFrequency24(CEffectMemory* fxmem, short block, int val, short add_FREQ)
	{
		int val2 = xutl_val2frq(val);
		aumd(fxmem, block, add_FREQ, (val2 * 32768 / 9375 + 1) * 256);
	}

	internal static unsafe int xutl_frqpf_tempo(EParamFuncMessage msg, UPFParam* pfp, short add_FREQ, short sid_bpmmidi)
	{
		int result = 0;
		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
			// The frequency reaches memory only when the BPM/MIDI switch parameter is 0; otherwise
			// the edit is kept only as a parameter value.
			if (gp_getparamvalue(*(short*)pfp, sid_bpmmidi, 0, 0) == 0)
			{
				StoreFrequency(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), *(int*)((nint)pfp + 8), add_FREQ);
			}
			// A write returns 0 here rather than auiy's result.
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			result = xutl_frq2val(zu_fsto1000i(*(int*)((nint)pfp + 12)));
			break;
		default:
			result = auiy(msg, pfp);
			break;
		}
		return result;
	}

	internal static unsafe int xutl_frqpf_tempo_24(EParamFuncMessage msg, UPFParam* pfp, short add_FREQ, short sid_bpmmidi)
	{
		int result = 0;
		switch (msg)
		{
		case EParamFuncMessage.PARAMFUNC_DATAWRITE:
			if (gp_getparamvalue(*(short*)pfp, sid_bpmmidi, 0, 0) == 0)
			{
				int val = xutl_val2frq(*(int*)((nint)pfp + 8));
				// Addition binds tighter than <<, so this is ((f * 32768 / 9375) + 1) * 256,
				// matching StoreFrequency24.
				aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), add_FREQ, (val * 32768 / 9375) + 1 << 8);
			}
			break;
		case EParamFuncMessage.PFM_DISPLAY_TO_VALUE:
			result = xutl_frq2val(zu_fsto1000i(*(int*)((nint)pfp + 12)));
			break;
		default:
			result = auiy(msg, pfp);
			break;
		}
		return result;
	}

	/// <summary>
	/// A BPM/MIDI switch value of 0 restores the free-running frequency from parameter sid_freq and
	/// clears the tempo flag. Any other value has ayfe compute the word from BPM, base and times,
	/// and the flag is set from the BPM. A write returns 0.
	/// </summary>
	internal static unsafe int xutl_bpmmidipf(EParamFuncMessage msg, UPFParam* pfp, short add_FREQ, short sid_freq, short sid_bpm, short sid_base, short sid_times, short sid_tempo, int tempo_midi)
	{
		int val;
		int result = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (*(int*)((nint)pfp + 8) == 0)
			{
				StoreFrequency(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), gp_getparamvalue(*(short*)pfp, sid_freq, 0, 0), add_FREQ);
				gp_directstorevalue(*(short*)pfp, sid_tempo, 0);
			}
			else
			{
				val = gp_getparamvalue(*(short*)pfp, sid_bpm, 0, 0);
				int val2 = gp_getparamvalue(*(short*)pfp, sid_base, 0, 0);
				int val3 = gp_getparamvalue(*(short*)pfp, sid_times, 0, 0);
				// BPM, base and times are narrowed to short before ayfe; the 4000 test below uses
				// the unnarrowed int.
				ayfe(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), (short)val, (short)val2, (short)val3, (short)tempo_midi, add_FREQ);
				// The tempo flag becomes 1 for a BPM below 4000 and 0 otherwise, for example 1 for
				// 1200 and 0 for 4000.
				if (val < 4000)
				{
					gp_directstorevalue(*(short*)pfp, sid_tempo, 1);
				}
				else
				{
					gp_directstorevalue(*(short*)pfp, sid_tempo, 0);
				}
			}
		}
		else
		{
			result = auiy(msg, pfp);
		}
		return result;
	}

	/// <summary>
	/// Same flow as xutl_bpmmidipf, but the off branch stores the 24-bit frequency word inline and
	/// the tempo branch calls ayff.
	/// </summary>
	internal static unsafe int xutl_bpmmidipf_24(EParamFuncMessage msg, UPFParam* pfp, short add_FREQ, short sid_freq, short sid_bpm, short sid_base, short sid_times, short sid_tempo, int tempo_midi)
	{
		int val;
		int result = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (*(int*)((nint)pfp + 8) == 0)
			{
				int val2 = gp_getparamvalue(*(short*)pfp, sid_freq, 0, 0);
				int val3 = xutl_val2frq(val2);
				aumd(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), add_FREQ, (val3 * 32768 / 9375) + 1 << 8);
				gp_directstorevalue(*(short*)pfp, sid_tempo, 0);
			}
			else
			{
				val = gp_getparamvalue(*(short*)pfp, sid_bpm, 0, 0);
				int val2 = gp_getparamvalue(*(short*)pfp, sid_base, 0, 0);
				int val3 = gp_getparamvalue(*(short*)pfp, sid_times, 0, 0);
				ayff(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), (short)val, (short)val2, (short)val3, (short)tempo_midi, add_FREQ);
				if (val < 4000)
				{
					gp_directstorevalue(*(short*)pfp, sid_tempo, 1);
				}
				else
				{
					gp_directstorevalue(*(short*)pfp, sid_tempo, 0);
				}
			}
		}
		else
		{
			result = auiy(msg, pfp);
		}
		return result;
	}

	/// <summary>
	/// On a write of the BPM value itself, the frequency is recomputed only while the BPM/MIDI
	/// switch is nonzero. When the switch is off, only the tempo flag is cleared.
	/// </summary>
	internal static unsafe int xutl_bpmpf(EParamFuncMessage msg, UPFParam* pfp, short add_FREQ, short sid_bpmmidi, short sid_base, short sid_times, short sid_tempo, int tempo_midi)
	{
		int val;
		int result = 0;
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			if (gp_getparamvalue(*(short*)pfp, sid_bpmmidi, 0, 0) != 0)
			{
				val = *(int*)((nint)pfp + 8);
				int val2 = gp_getparamvalue(*(short*)pfp, sid_base, 0, 0);
				int val3 = gp_getparamvalue(*(short*)pfp, sid_times, 0, 0);
				ayfe(*(int*)((nint)pfp + 16), *(short*)((nint)pfp + 12), (short)val, (short)val2, (short)val3, (short)tempo_midi, add_FREQ);
				if (val < 4000)
				{
					gp_directstorevalue(*(short*)pfp, sid_tempo, 1);
				}
				else
				{
					gp_directstorevalue(*(short*)pfp, sid_tempo, 0);
				}
			}
			else
			{
				gp_directstorevalue(*(short*)pfp, sid_tempo, 0);
			}
		}
		else if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE)
		{
			// The display value is read in 1/100000 units and returned divided by 1000; 120000 is
			// raised to 4000000 and returns 4000, while 5000000 returns 5000.
			val = zu_fsto100000i(*(int*)((nint)pfp + 12));
			int val4;
			// Casting val - 1 to uint turns 0 and negatives into huge values, so only 1..3999999
			// fall into the range raised to 4000000; 0 passes through and returns 0.
			uint val5 = (uint)(val - 1);
			if (val5 > 3999998)
			{
				val4 = val;
			}
			else
			{
				val4 = 4000000;
			}
			result = (val = val4) / 1000;
		}
		else
		{
			result = auiy(msg, pfp);
		}
		return result;
	}
}
