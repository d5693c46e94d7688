// The shared writers behind the envelope handlers of one effect (auqb, auqq, auqr: input mode
// at parameter 0, envelope source at 16, threshold at 17) and of another (aurn, aurv, aurw:
// parameters 10, 0 and 11). Each handler passes its own new value and the stored other two,
// so all three write the same words.
internal partial class Module1
{
	/// <summary>
	/// Input mode 0 takes the envelope from the effect input (address 16 full scale), any other
	/// mode from the source picked by src (address 17 full scale for a non-zero source). The
	/// threshold is a level in dB below full scale, written as a gain word at address 18.
	/// </summary>
	internal unsafe static void auqa(EParamFuncMessage msg, UPFParam* pfp, eEnvSrc src, eInputMode mode, int threshold)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(pfp->fxmem, pfp->block, 16, (int)mode == 0 ? int.MaxValue : 0);
			aumd(pfp->fxmem, pfp->block, 17, (int)mode != 0 && (int)src != 0 ? int.MaxValue : 0);
			aumd(pfp->fxmem, pfp->block, 18, xutl_val2gain(-threshold));
		}
	}

	/// <summary>
	/// Writes the three settings as 0..100 on the full scale from address 10 on, in the order
	/// parameter 10, 0, 11.
	/// </summary>
	internal unsafe static void aurl(EParamFuncMessage msg, UPFParam* pfp, int value10, int value0, int value11)
	{
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			aumd(pfp->fxmem, pfp->block, 10, (int)(value10 * 2147483647L / 100L));
			aumd(pfp->fxmem, pfp->block, 11, (int)(value0 * 2147483647L / 100L));
			aumd(pfp->fxmem, pfp->block, 12, (int)(value11 * 2147483647L / 100L));
		}
	}
}
