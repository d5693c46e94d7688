// The wet/dry handler of the effects (the non-linear wet and dry curves of xutl_val2wet and
// xutl_val2dry, like xutl_onoff), and the common-LFO patch writers of the LFO type handlers.
internal partial class Module1
{
	/// <summary>
	/// On the write message the value (+8, 0..100) becomes the wet word at wet_add and the dry word
	/// at dry_add; while the effect is off (+24 zero) the value 0 is written, all dry.
	/// </summary>
	internal unsafe static int xutl_wetdry(EParamFuncMessage msg, UPFParam* pfp, int wet_add, int dry_add)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int pval = *(int*)((byte*)pfp + 24) != 0 ? *(int*)((byte*)pfp + 8) : 0;
			xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), wet_add, xutl_val2wet(pval));
			xutl_writefxmem(*(int*)((byte*)pfp + 16), *(short*)((byte*)pfp + 12), dry_add, xutl_val2dry(pval));
		}
		return xutl_defaultpf(msg, pfp);
	}

	// The LFO type handlers patch the effect onto its own (insert) LFO or onto a common LFO. The
	// source words name the LFO the effect reads (the type index, as xutl_cmnlfopatch_SOURCE2);
	// the shift words switch the phase-shifted common LFO in (full scale) or out (0).

	internal unsafe static void xutl_cmnlfopatch_SOURCE(int fxmem, short block, eFxLFOType type, short add)
	{
		aumd(fxmem, block, add, (int)type);
	}

	internal unsafe static void xutl_cmnlfopatch_SOURCE(CEffectMemory* fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SOURCE((int)fxmem, block, type, add);
	}

	internal unsafe static void xutl_cmnlfopatch_SOURCE3(CEffectMemory* fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SOURCE((int)fxmem, block, type, add);
	}

	internal unsafe static void xutl_cmnlfopatch_SOURCE4(CEffectMemory* fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SOURCE((int)fxmem, block, type, add);
	}

	/// <summary>The LFO that the modulation bus (the dynamic-modulation source) follows.</summary>
	internal unsafe static void xutl_cmnlfopatch_DBUS_SRC(CEffectMemory* fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SOURCE((int)fxmem, block, type, add);
	}

	internal unsafe static void xutl_cmnlfopatch_SHIFT(int fxmem, short block, eFxLFOType type, short add)
	{
		aumd(fxmem, block, add, type == eFxLFOType.FXLFO_INSERT ? 0 : int.MaxValue);
	}

	internal unsafe static void xutl_cmnlfopatch_SHIFT(CEffectMemory* fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SHIFT((int)fxmem, block, type, add);
	}

	internal unsafe static void xutl_cmnlfopatch_SHIFT2(int fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SHIFT(fxmem, block, type, add);
	}

	internal unsafe static void xutl_cmnlfopatch_SHIFT2(CEffectMemory* fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SHIFT((int)fxmem, block, type, add);
	}

	internal unsafe static void xutl_cmnlfopatch_SHIFT3(CEffectMemory* fxmem, short block, eFxLFOType type, short add)
	{
		xutl_cmnlfopatch_SHIFT((int)fxmem, block, type, add);
	}

	/// <summary>
	/// On a common LFO the effect's own oscillator stops (speed word 0) and the phase word takes
	/// the common LFO's phase tap phaseSrc. On the insert LFO the rate and phase handlers own both
	/// words, so nothing is written.
	/// </summary>
	internal unsafe static void xutl_cmnlfopatch_SPEEDPHASE(int fxmem, short block, eFxLFOType type, short addSpeed, short phaseSrc, short addPhase)
	{
		if (type != eFxLFOType.FXLFO_INSERT)
		{
			aumd(fxmem, block, addSpeed, 0);
			aumd(fxmem, block, addPhase, (int)phaseSrc);
		}
	}

	internal unsafe static void xutl_cmnlfopatch_SPEEDPHASE(CEffectMemory* fxmem, short block, eFxLFOType type, short addSpeed, short phaseSrc, short addPhase)
	{
		xutl_cmnlfopatch_SPEEDPHASE((int)fxmem, block, type, addSpeed, phaseSrc, addPhase);
	}

	/// <summary>
	/// The two-speed form: on a common LFO the first speed word stops and the second takes the
	/// common LFO's speed tap speedSrc.
	/// </summary>
	internal unsafe static void xutl_cmnlfopatch_SPEEDSPEED(CEffectMemory* fxmem, short block, eFxLFOType type, short addSpeed, short speedSrc, short addSpeed2)
	{
		if (type != eFxLFOType.FXLFO_INSERT)
		{
			aumd(fxmem, block, addSpeed, 0);
			aumd(fxmem, block, addSpeed2, (int)speedSrc);
		}
	}
}
