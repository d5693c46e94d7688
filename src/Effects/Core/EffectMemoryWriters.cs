// The writers of the effect memory: a handler's DSP word goes to (block, address) through
// EffectMemoryWriteCoef, batches are opened and closed around groups of writes, and the memory
// is set up when an effect process is made. The handlers pass the memory either as
// CEffectMemory* or as the int they read at pfp+16, so each writer takes both.
internal partial class Module1
{
	internal unsafe static void aumd(CEffectMemory* fxmem, short block, int address, int value)
	{
		Module1.EffectMemoryWriteCoef(fxmem, (int)block, address, value);
	}

	internal unsafe static void aumd(int fxmem, short block, int address, int value)
	{
		Module1.EffectMemoryWriteCoef((CEffectMemory*)fxmem, (int)block, address, value);
	}

	internal unsafe static void aumd(int* fxmem, short block, int address, int value)
	{
		Module1.EffectMemoryWriteCoef((CEffectMemory*)fxmem, (int)block, address, value);
	}

	// The first commit pins the word of D_MB_WET and D_MB_WET_R only; the word any other name
	// stands for is unknown, so nothing is written for it, rather than the word at its place.
	internal unsafe static void aumd(CEffectMemory* fxmem, short block, EDynaModAddr address, int value)
	{
		if (address == EDynaModAddr.D_MB_WET || address == EDynaModAddr.D_MB_WET_R)
		{
			Module1.EffectMemoryWriteCoef(fxmem, (int)block, (int)address, value);
		}
	}

	internal unsafe static void aumf(CEffectMemory* fxmem, int bIsAllDump)
	{
		Module1.EffectMemoryBeginBatch(fxmem, bIsAllDump);
	}

	internal unsafe static void aumf(int fxmem, int bIsAllDump)
	{
		Module1.EffectMemoryBeginBatch((CEffectMemory*)fxmem, bIsAllDump);
	}

	internal unsafe static void aumg(CEffectMemory* fxmem, int bIsAllDump)
	{
		Module1.EffectMemoryEndBatch(fxmem, bIsAllDump);
	}

	internal unsafe static void aumg(int fxmem, int bIsAllDump)
	{
		Module1.EffectMemoryEndBatch((CEffectMemory*)fxmem, bIsAllDump);
	}

	/// <summary>
	/// Sets up a new effect memory: no batch open, no block, an empty dirty range and all words 0.
	/// </summary>
	internal unsafe static CEffectMemory* aumb(CEffectMemory* memory)
	{
		byte* p = (byte*)memory;
		for (int i = 0; i < 1640; i++)
		{
			p[i] = 0;
		}
		*(short*)(p + 2) = -1;
		*(short*)(p + 4) = -1;
		*(short*)(p + 6) = -1;
		return memory;
	}

	/// <summary>
	/// Sends count words, from the word at iOffset on, to the DSP block (see DspPortSend).
	/// </summary>
	internal unsafe static void aumj(CEffectMemory* memory, int iBlock, int iOffset, int count)
	{
		Module1.DspPortSend(iBlock, iOffset, (int*)((byte*)memory + (long)iOffset * 4L + 1000L), count);
	}
}
