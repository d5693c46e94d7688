// The effect process set-up the first-commit FxProc code calls: joining a DSP block and its
// dynamic-modulation slot, selecting the effect, counting modulation sources per block.
internal partial class Module1
{
	/// <summary>
	/// Joins the process to DSP block iDspBlock (offset 898) and to that block's modulation slot
	/// (offset 892), which then points back at the process. -1 leaves it with no block.
	/// </summary>
	internal unsafe static void aulh(CFxProc* proc, short iDspBlock)
	{
		*(short*)((byte*)proc + 898u) = iDspBlock;
		*(int*)((byte*)proc + 892u) = 0;
		if (iDspBlock != -1 && Module1.lba != null && iDspBlock < Module1.lbd)
		{
			CDynaMod* mod = (CDynaMod*)(*(int*)((byte*)Module1.lba + iDspBlock * 4));
			*(int*)((byte*)proc + 892u) = (int)((nint)((void*)mod));
			if (mod != null)
			{
				Module1.DynaModSetFxProc(mod, proc);
			}
		}
	}

	/// <summary>
	/// Selects the effect on the process's block: its modulation sources start again from none.
	/// With bOn set all of the effect's words are sent to the block.
	/// </summary>
	internal unsafe static void aulc(CFxProc* proc, int bOn, int bIsAllDump)
	{
		short block = *(short*)((byte*)proc + 898u);
		if (block == -1)
		{
			return;
		}
		if (Module1.lbb != null)
		{
			Module1.DynaModResetBlock((int)block);
		}
		CEffectMemory* memory = (CEffectMemory*)(*(int*)((byte*)proc + 888u));
		if (memory != null && bOn != 0)
		{
			Module1.aumj(memory, (int)block, 0, 160);
		}
	}

	/// <summary>
	/// Counts one more user of source eSrc on block iBlock (DynaModRemoveSource counts one less).
	/// A source equal to the source count is ignored; a counter stops at 255.
	/// </summary>
	internal unsafe static void aupe(CDynaMod* mod, int iBlock, EDynaModSrc eSrc)
	{
		if ((uint)eSrc != (uint)Module1.lbc)
		{
			byte* sources = Module1.lbb + Module1.lbc * iBlock;
			byte count = *(sources + (int)eSrc);
			if (count < 255)
			{
				*(sources + (int)eSrc) = (byte)(count + 1);
			}
		}
	}

	/// <summary>
	/// Frees the storage of an int vector (begin at +4) and leaves it empty.
	/// </summary>
	internal unsafe static void aunf(coa* vector)
	{
		void* first = (void*)(*(int*)((byte*)vector + 4u));
		if (first != null)
		{
			Module1.IntVectorFree(vector, first);
		}
		*(int*)((byte*)vector + 4u) = 0;
		*(int*)((byte*)vector + 8u) = 0;
		*(int*)((byte*)vector + 12u) = 0;
	}

	/// <summary>
	/// The graf space cleanup registered at exit: the graf spaces are owned by their pages, so
	/// nothing is left to free here.
	/// </summary>
	internal static void aumm()
	{
	}

	internal unsafe static void aumr(CGrafSpace* gs, sbyte c)
	{
		Module1.GrafSpaceSetChar(gs, c);
	}
}
