/*
 * Writes parameter values into byte buffers, either as whole little-endian integers or merged into
 * a bit field, and keeps a three-word bit array, a growable int vector and a per-block table of
 * modulation-source counters. It also handles the batching state of an effect memory, so that
 * coefficient writes made between EffectMemoryBeginBatch and EffectMemoryEndBatch reach aumj as
 * one offset range instead of one call per write. Effect processors, effect memories, vectors and
 * bit references are raw structures read and written at fixed byte offsets, with pointers kept in
 * 32-bit slots. The block table lives in the statics lba, lbb, lbc and lbd, so DynaModInitialize
 * must run before any call that indexes it, and DynaModRelease frees it.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns false and leaves the buffer unchanged for an unhandled type; otherwise returns true.
	/// With a zero uBitMask the low bytes of lValue are written whole, least significant byte
	/// first. A nonzero uBitMask packs a field: its low byte is the shift and its next byte is the
	/// width. Only bits under the mask change, and the other bits of the existing bytes are kept.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WriteParamToBuffer(CFXLibInterface* lib, int lValue, byte* pucBuffer, EParamType eType, uint uOffset, uint uBitMask)
	{
		bool result;
		if (uBitMask == 0u)
		{
			switch (eType)
			{
			case EParamType.Int8:
			case EParamType.UInt8:
				*(sbyte*)((byte*)pucBuffer + uOffset) = (sbyte)lValue;
				break;
			case EParamType.Int16:
			case EParamType.UInt16:
				*(sbyte*)((byte*)pucBuffer + uOffset) = (sbyte)lValue;
				*(sbyte*)((byte*)pucBuffer + uOffset + 1u) = (sbyte)(lValue >> 8);
				break;
			case EParamType.Int32:
			case EParamType.UInt32:
				*(sbyte*)((byte*)pucBuffer + uOffset) = (sbyte)lValue;
				*(sbyte*)((byte*)pucBuffer + uOffset + 1u) = (sbyte)(lValue >> 8);
				*(sbyte*)((byte*)pucBuffer + uOffset + 2u) = (sbyte)(lValue >> 16);
				*(sbyte*)((byte*)pucBuffer + uOffset + 3u) = (sbyte)(lValue >> 24);
				break;
			default:
				result = false;
				return result;
			}
		}
		else
		{
			// Width ones moved up by the shift. For example, uBitMask 0x0304 gives 0xFFFFFFFF >>
			// 29 = 7, then << 4 = 0x70, so lValue 5 becomes 0x50 and bits 4 to 6 of the old byte
			// are replaced.
			uint mask = 4294967295u >> 32 - (int)(uBitMask >> 8 & 255u) << (int)(uBitMask & 255u);
			ushort shift = (ushort)(uBitMask & 255u);
			switch (eType)
			{
			case EParamType.Int8:
				*(sbyte*)((byte*)pucBuffer + uOffset) = (sbyte)((sbyte)lValue << (int)shift & (int)mask | (int)(*(sbyte*)((byte*)pucBuffer + uOffset)) & (int)(~(int)mask));
				break;
			case EParamType.Int16:
			case EParamType.UInt16:
			{
				// Reads the existing 16-bit value little-endian so the bits outside the mask can
				// be merged back before both bytes are rewritten.
				ushort current = (ushort)((uint)(*(byte*)((byte*)pucBuffer + uOffset + 1u)) << 8 | (uint)(*(byte*)((byte*)pucBuffer + uOffset)));
				ushort updated;
				if (eType == EParamType.Int16)
				{
					// The signed cast sign-extends lValue before the shift, but the mask drops
					// every bit above the field.
					updated = (ushort)((uint)((short)lValue << (int)shift) & mask | (uint)current & (uint)(~(int)mask));
				}
				else
				{
					updated = (ushort)((uint)((ushort)lValue) << (int)shift & mask | (uint)current & (uint)(~(int)mask));
				}
				*(sbyte*)((byte*)pucBuffer + uOffset + 1u) = (sbyte)(updated >> 8);
				*(sbyte*)((byte*)pucBuffer + uOffset) = (sbyte)updated;
				break;
			}
			case EParamType.Int32:
			case EParamType.UInt32:
			{
				// Builds the current 32-bit value from four bytes, least significant byte first,
				// so the merge does not depend on how pucBuffer is aligned.
				uint current = (((uint)(*(byte*)((byte*)pucBuffer + uOffset + 3u)) << 8 | (uint)(*(byte*)((byte*)pucBuffer + uOffset + 2u))) << 8 | (uint)(*(byte*)((byte*)pucBuffer + uOffset + 1u))) << 8 | (uint)(*(byte*)((byte*)pucBuffer + uOffset));
				uint updated;
				if (eType == EParamType.Int32)
				{
					updated = (uint)(lValue << (int)shift) & mask | ~mask & current;
				}
				else
				{
					updated = (uint)(lValue << (int)shift) & mask | ~mask & current;
				}
				*(sbyte*)((byte*)pucBuffer + uOffset + 3u) = (sbyte)(updated >> 24);
				*(sbyte*)((byte*)pucBuffer + uOffset + 2u) = (sbyte)(updated >> 16);
				*(sbyte*)((byte*)pucBuffer + uOffset + 1u) = (sbyte)(updated >> 8);
				*(sbyte*)((byte*)pucBuffer + uOffset) = (sbyte)updated;
				break;
			}
			case EParamType.UInt8:
				*(sbyte*)((byte*)pucBuffer + uOffset) = (sbyte)((byte)lValue << (int)shift & (int)mask | (int)(*(byte*)((byte*)pucBuffer + uOffset)) & (int)(~(int)mask));
				break;
			default:
				result = false;
				return result;
			}
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Registers InterfaceCleanup with _atexit_m so that it runs at process exit.
	/// </summary>
	internal unsafe static void RegisterInterfaceCleanup()
	{
		_atexit_m((delegate*<void>)(&InterfaceCleanup));
	}

	internal static void InterfaceCleanup()
	{
	}

	internal unsafe static CDynaManager* DynaManagerConstruct(CDynaManager* manager, int iNumOfTimbre)
	{
		return manager;
	}

	/// <summary>
	/// The bit array is three 32-bit words. Bit n lives in word n / 32 at position n % 32, so bit
	/// 40 is bit 8 of the second word.
	/// </summary>
	internal unsafe static cju* BitArrayConstruct(cju* bits)
	{
		*(int*)bits = 0;
		*(int*)((byte*)bits + 4u) = 0;
		*(int*)((byte*)bits + 8u) = 0;
		return bits;
	}

	/// <summary>
	/// A bit reference keeps the array pointer in its first 32-bit slot and the bit index in its
	/// second. BitReferenceAssign uses both to write the bit back.
	/// </summary>
	internal unsafe static cju.bitReference* BitArrayGetReference(cju* bits, cju.bitReference* reference, int iBitID)
	{
		*(int*)reference = (int)((nint)((void*)bits));
		*(int*)((byte*)reference + 4u) = iBitID;
		return reference;
	}

	internal unsafe static cju.bitReference* BitReferenceAssign(cju.bitReference* reference, [MarshalAs(UnmanagedType.U1)] bool bValue)
	{
		Module1.BitArraySetValue((cju*)(*(int*)reference), *(int*)((byte*)reference + 4u), bValue);
		return reference;
	}

	internal unsafe static cju.bitReference* BitReferenceConstruct(cju.bitReference* reference, cju* roBitArray, int iBitID)
	{
		*(int*)reference = (int)((nint)((void*)roBitArray));
		*(int*)((byte*)reference + 4u) = iBitID;
		return reference;
	}

	/// <summary>
	/// Returns the index of the first set bit at or after iStartBit, or -1 when none is found or
	/// the start is out of range. The uint cast makes any negative start fail the range test.
	/// </summary>
	internal unsafe static int BitArrayFindNextSet(cju* bits, int iStartBit)
	{
		int result;
		if ((uint)iStartBit > 71u)
		{
			result = -1;
		}
		else
		{
			int index = iStartBit / 32;
			// Drops the bits below the start within its word, so bit 0 of word now stands for
			// iStartBit.
			uint word = (uint)(*(int*)((byte*)bits + 4 * index)) >> iStartBit % 32;
			while (word == 0u)
			{
				// The third word is the last one searched. Reaching it with nothing set ends the
				// search.
				if (index >= 2)
				{
					return -1;
				}
				index++;
				word = (uint)(*(int*)((byte*)bits + 4 * index));
				// Moves iStartBit up to the first bit of the next word. For example, 37 becomes 32
				// - 5 + 37 = 64.
				iStartBit = 32 - iStartBit % 32 + iStartBit;
			}
			// Skips whole zero nibbles first, then single bits. For example, word 0b1000 needs no
			// nibble step and three bit steps, which gives start + 3.
			if ((word & 15u) == 0u)
			{
				do
				{
					iStartBit += 4;
					word >>= 4;
				}
				while ((word & 15u) == 0u);
			}
			if ((word & 1u) == 0u)
			{
				do
				{
					iStartBit++;
					word >>= 1;
				}
				while ((word & 1u) == 0u);
			}
			result = iStartBit;
		}
		return result;
	}

	internal unsafe static cju* BitArrayReset(cju* bits)
	{
		*(int*)bits = 0;
		*(int*)((byte*)bits + 4u) = 0;
		*(int*)((byte*)bits + 8u) = 0;
		return bits;
	}

	/// <summary>
	/// No range check is made, so iBitID must be non-negative and fall within the three words.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BitArrayGet(cju* bits, int iBitID)
	{
		int isSet;
		if ((1 << iBitID % 32 & *(int*)((byte*)bits + iBitID / 32 * 4)) == 0)
		{
			isSet = 0;
		}
		else
		{
			isSet = 1;
		}
		return (byte)isSet != 0;
	}

	/// <summary>
	/// Sets or clears one bit without touching the rest of its word. BitReferenceAssign reaches the
	/// array through this method.
	/// </summary>
	internal unsafe static cju* BitArraySetValue(cju* bits, int iBitID, [MarshalAs(UnmanagedType.U1)] bool bValue)
	{
		if (bValue)
		{
			cju* word = (cju*)((byte*)bits + iBitID / 32 * 4);
			*(int*)word = *(int*)word | 1 << iBitID % 32;
		}
		else
		{
			cju* word = (cju*)((byte*)bits + iBitID / 32 * 4);
			*(int*)word = *(int*)word & ~(1 << iBitID % 32);
		}
		return bits;
	}

	/// <summary>
	/// Same word and bit selection as BitArraySetValue, with the address worked out as an integer.
	/// </summary>
	internal unsafe static cju* BitArraySet(cju* bits, int iBitID)
	{
		nint word = iBitID / 32 * 4 + (nint)((void*)bits);
		*(int*)word = *(int*)word | 1 << iBitID % 32;
		return bits;
	}

	internal unsafe static cju* BitArrayClear(cju* bits, int iBitID)
	{
		nint word = iBitID / 32 * 4 + (nint)((void*)bits);
		*(int*)word = *(int*)word & ~(1 << iBitID % 32);
		return bits;
	}

	internal static void FxStoreForSetEffect(short pid, short sid, int value)
	{
		gp_fxstoreforseteffect(pid, sid, value);
	}

	internal static void PreStoreFxValue(short pid, short sid, int value)
	{
		gp_prestorefxval(pid, sid, value);
	}

	internal static void ParamNotify(short pid, short sid)
	{
	}

	internal unsafe static CCentralService.CFakePE* GetFakePE()
	{
		return Module1.lah;
	}

	internal unsafe static void PageParamNotify(CPage* page, short pid, short sid)
	{
	}

	/// <summary>
	/// A coefficient is a single int in its first four bytes.
	/// </summary>
	internal unsafe static int CoefGetValue(EffectDSPCoef* coef)
	{
		return *(int*)coef;
	}

	internal unsafe static void EffectMemoryRefresh(CEffectMemory* memory)
	{
	}

	internal unsafe static int EffectInfoGetWord30(SEffectInfo* info)
	{
		return (int)(*(short*)((byte*)info + 30u));
	}

	internal unsafe static int EffectInfoGetWord32(SEffectInfo* info)
	{
		return (int)(*(short*)((byte*)info + 32u));
	}

	/// <summary>
	/// The processor keeps its size at byte 904, its type at 906, its channel at 912, its effect
	/// memory pointer at 888, its modulation object at 892 and its DSP block at 898.
	/// </summary>
	internal unsafe static void FxProcSetSize(CFxProc* proc, short sz)
	{
		*(short*)((byte*)proc + 904u) = sz;
	}

	internal unsafe static void FxProcSetType(CFxProc* proc, short tp)
	{
		*(short*)((byte*)proc + 906u) = tp;
	}

	internal unsafe static void FxProcSetChannel(CFxProc* proc, sbyte cChannel)
	{
		*(sbyte*)((byte*)proc + 912u) = cChannel;
	}

	/// <summary>
	/// The modulation object's only field is the processor pointer, held in its first 32-bit slot.
	/// </summary>
	internal unsafe static void DynaModSetFxProc(CDynaMod* mod, CFxProc* poFxProc)
	{
		*(int*)mod = (int)((nint)((void*)poFxProc));
	}

	/// <summary>
	/// Frees the shared instance in lag and nulls it. FxProcCleanup and FxProcDeallocatorDestruct
	/// do the same.
	/// </summary>
	internal unsafe static void ReleaseFxProcInstance()
	{
		Module1.delete((void*)Module1.lag);
		Module1.lag = null;
	}

	internal unsafe static void RegisterFxProcCleanup()
	{
		_atexit_m((delegate*<void>)(&FxProcCleanup));
	}

	internal unsafe static void FxProcCleanup()
	{
		Module1.delete((void*)Module1.lag);
		Module1.lag = null;
	}

	internal unsafe static void FxProcDeallocatorDestruct(CFxProcDeallocator* deallocator)
	{
		Module1.delete((void*)Module1.lag);
		Module1.lag = null;
	}

	internal unsafe static int FxProcGetChannel(CFxProc* proc)
	{
		return (int)(*(sbyte*)((byte*)proc + 912u));
	}

	/// <summary>
	/// Sets the first output field to the signed byte at attribute offset 20 plus the processor's
	/// base at 908, so 3 and 40 give 43. The second field is copied from attribute offset 12. A
	/// null attribute pointer gives zeros in both.
	/// </summary>
	internal unsafe static void FxProcGetParamInfo(CFxProc* proc, SEffectAttr* fxattr, SParamInfo* pinfo)
	{
		if (fxattr != null)
		{
			*(int*)pinfo = (int)(*(sbyte*)((byte*)fxattr + 20u)) + *(int*)((byte*)proc + 908u);
			*(int*)((byte*)pinfo + 4u) = *(int*)((byte*)fxattr + 12u);
		}
		else
		{
			*(int*)pinfo = 0;
			*(int*)((byte*)pinfo + 4u) = 0;
		}
	}

	/// <summary>
	/// Resets every field, then allocates and builds a 1640-byte effect memory with aumb. If aumb
	/// throws, the finally block frees the memory because constructed is still false, and the
	/// exception propagates. A null allocation leaves a null memory pointer.
	/// </summary>
	internal unsafe static CFxProc* FxProcConstruct(CFxProc* proc)
	{
		Module1.FxProcInit(proc);
		CEffectMemory* memory = (CEffectMemory*)Module1.@new(1640u);
		bool constructed = false;
		CEffectMemory* result;
		try
		{
			if (memory == null)
			{
				result = null;
			}
			else
			{
				result = Module1.aumb(memory);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				Module1.delete((void*)memory);
			}
		}
		*(int*)((byte*)proc + 888u) = (int)((nint)((void*)result));
		*(int*)((byte*)proc + 892u) = 0;
		return proc;
	}

	/// <summary>
	/// Frees the effect memory but does not clear the pointer at 888.
	/// </summary>
	internal unsafe static void FxProcDestruct(CFxProc* proc)
	{
		CEffectMemory* memory = (CEffectMemory*)(*(int*)((byte*)proc + 888u));
		if (memory != null)
		{
			Module1.delete((void*)memory);
		}
	}

	/// <summary>
	/// Bit 0 of flags decides whether the memory is freed. The pointer is returned in either case.
	/// </summary>
	internal unsafe static void* EffectMemoryScalarDelete(CEffectMemory* memory, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)memory);
		}
		return (void*)memory;
	}

	/// <summary>
	/// Clears the header ints at 4 to 16, then 72 eight-byte entries from offset 20. Each entry
	/// gets a zero int and two shorts set to -1, and a matching int at 600 + 4k is zeroed, so the
	/// slot table ends at 888.
	/// </summary>
	internal unsafe static void FxProcInit(CFxProc* proc)
	{
		*(int*)((byte*)proc + 4u) = 0;
		*(int*)((byte*)proc + 8u) = 0;
		*(int*)((byte*)proc + 12u) = 0;
		*(int*)((byte*)proc + 16u) = 0;
		byte* slot = (byte*)proc + 600;
		byte* entry = (byte*)proc + 24;
		uint count = 72u;
		do
		{
			*(int*)(entry - 4) = 0;
			*(short*)entry = -1;
			*(short*)(entry + 2) = -1;
			*(int*)slot = 0;
			slot += 4;
			entry += 8;
			count -= 1u;
		}
		while (count > 0u);
		*(short*)((byte*)proc + 896u) = 0;
		*(short*)((byte*)proc + 898u) = -1;
		*(short*)((byte*)proc + 904u) = 0;
		*(short*)((byte*)proc + 906u) = 0;
		*(int*)((byte*)proc + 900u) = 0;
		*(int*)((byte*)proc + 908u) = 0;
		*(sbyte*)((byte*)proc + 912u) = 0;
	}

	/// <summary>
	/// Does nothing while the size at 904 is 0. A type of -1 calls aulc with 0. Any other type is
	/// stored, clamped below lak, and aulc is called with 1.
	/// </summary>
	internal unsafe static void FxProcSetup(CFxProc* proc, int iType)
	{
		if (*(short*)((byte*)proc + 904u) != 0)
		{
			if (iType != -1)
			{
				short type = (short)iType;
				*(short*)((byte*)proc + 906u) = type;
				// Clamps to the last valid type. For example, with lak 8 a type of 10 is stored as
				// 7.
				if (type >= Module1.lak)
				{
					*(short*)((byte*)proc + 906u) = (short)(Module1.lak - 1);
				}
				Module1.aulc(proc, 1, 0);
			}
			else
			{
				Module1.aulc(proc, 0, 0);
			}
		}
	}

	/// <summary>
	/// The size must be stored before the one-type overload runs, because that overload does
	/// nothing while the size is 0.
	/// </summary>
	internal unsafe static void FxProcSetup(CFxProc* proc, int iSize, int iDspBlock, int iType)
	{
		*(short*)((byte*)proc + 904u) = (short)iSize;
		Module1.aulh(proc, (short)iDspBlock);
		Module1.FxProcSetup(proc, iType);
	}

	/// <summary>
	/// Nothing is recorded while the DSP block at 898 is still -1, the value FxProcInit leaves
	/// there.
	/// </summary>
	internal unsafe static void FxProcAddDynaModSource(CFxProc* proc, EDynaModSrc mdsrc)
	{
		short block = *(short*)((byte*)proc + 898u);
		if (block != -1)
		{
			Module1.aupe((CDynaMod*)(*(int*)((byte*)proc + 892u)), (int)block, mdsrc);
		}
	}

	internal unsafe static void FxProcRemoveDynaModSource(CFxProc* proc, EDynaModSrc mdsrc)
	{
		short block = *(short*)((byte*)proc + 898u);
		if (block != -1)
		{
			Module1.DynaModRemoveSource((CDynaMod*)(*(int*)((byte*)proc + 892u)), (int)block, mdsrc);
		}
	}

	internal unsafe static EffectDSPCoef* CoefConstruct(EffectDSPCoef* coef)
	{
		*(int*)coef = 0;
		return coef;
	}

	/// <summary>
	/// Coefficients are ints starting at byte 1000, so offset 10 is at byte 1040.
	/// EffectMemoryWriteCoef writes the same slots.
	/// </summary>
	internal unsafe static EffectDSPCoef* EffectMemoryGetCoef(CEffectMemory* memory, int iOffset)
	{
		return (EffectDSPCoef*)((byte*)memory + (long)iOffset * 4L + 1000L);
	}

	internal unsafe static void EffectMemoryWriteProg(CEffectMemory* memory, int iBlock, int iOffset, EffectDSPProg* poProg)
	{
	}

	/// <summary>
	/// A block of -1 drops the write completely, and the coefficient is not stored. Outside a
	/// batch, each stored coefficient goes to aumj at once with a count of 1.
	/// </summary>
	internal unsafe static void EffectMemoryWriteCoef(CEffectMemory* memory, int iBlock, int iOffset, int lCoef)
	{
		if (iBlock != -1)
		{
			*(int*)((byte*)memory + (long)iOffset * 4L + 1000L) = lCoef;
			// Byte 0 is the batch flag. During a batch the block is recorded, with the latest one
			// winning, and the first and last offsets at 4 and 6 are widened to cover the write.
			if (*(byte*)memory != 0)
			{
				*(short*)((byte*)memory + 2u) = (short)iBlock;
				// For example, writes at offsets 5, 2 and 9 give first 5 and last 5, then first 2,
				// then last 9, and the batch end sends offset 2 with count 8.
				short first = *(short*)((byte*)memory + 4u);
				if (first == -1)
				{
					short offset = (short)iOffset;
					*(short*)((byte*)memory + 6u) = offset;
					*(short*)((byte*)memory + 4u) = offset;
				}
				else if (iOffset < (int)first)
				{
					*(short*)((byte*)memory + 4u) = (short)iOffset;
				}
				else if (iOffset > (int)(*(short*)((byte*)memory + 6u)))
				{
					*(short*)((byte*)memory + 6u) = (short)iOffset;
				}
			}
			else
			{
				Module1.aumj(memory, iBlock, iOffset, 1);
			}
		}
	}

	/// <summary>
	/// Starts a batch only when none is open, so a nested call keeps the recorded range and the
	/// all-dump flag at byte 1.
	/// </summary>
	internal unsafe static void EffectMemoryBeginBatch(CEffectMemory* memory, int bIsAllDump)
	{
		if (*(byte*)memory == 0)
		{
			*(sbyte*)((byte*)memory + 1u) = (sbyte)bIsAllDump;
			*(sbyte*)memory = 1;
			*(short*)((byte*)memory + 2u) = -1;
			*(short*)((byte*)memory + 4u) = -1;
			*(short*)((byte*)memory + 6u) = -1;
		}
	}

	/// <summary>
	/// A batch that began as all-dump closes only on a call with bIsAllDump nonzero. That call
	/// clears both flags and sends no range. Other batches close by sending the recorded range to
	/// aumj, if one was recorded.
	/// </summary>
	internal unsafe static void EffectMemoryEndBatch(CEffectMemory* memory, int bIsAllDump)
	{
		byte allDump = *(byte*)((byte*)memory + 1u);
		if (allDump == 0 || bIsAllDump != 0)
		{
			*(sbyte*)memory = 0;
			if (allDump != 0)
			{
				*(sbyte*)((byte*)memory + 1u) = 0;
			}
			else
			{
				short block = *(short*)((byte*)memory + 2u);
				if (block != -1)
				{
					short first = *(short*)((byte*)memory + 4u);
					if (first != -1)
					{
						Module1.aumj(memory, (int)block, (int)first, *(short*)((byte*)memory + 6u) - first + 1);
					}
				}
			}
		}
	}

	/// <summary>
	/// Sends the recorded range without closing the batch. A nonzero bIsEq also ends the batch and
	/// all-dump mode. Within a batch the block and first offset are set together, so a set block
	/// means the range is valid.
	/// </summary>
	internal unsafe static void EffectMemoryFlushBatch(CEffectMemory* memory, int bIsEq)
	{
		short block = *(short*)((byte*)memory + 2u);
		if (block != -1)
		{
			short first = *(short*)((byte*)memory + 4u);
			Module1.aumj(memory, (int)block, (int)first, *(short*)((byte*)memory + 6u) - first + 1);
		}
		if (bIsEq != 0)
		{
			*(sbyte*)memory = 0;
			*(sbyte*)((byte*)memory + 1u) = 0;
		}
	}

	internal unsafe static void EffectMemoryWriteEffect(CEffectMemory* memory, int iBlock, SEffectInfo* poEffectInfo)
	{
	}

	internal unsafe static void RegisterGrafSpaceCleanup()
	{
		_atexit_m((delegate*<void>)(&aumm));
	}

	internal unsafe static void GrafSpaceDestruct(CGrafSpace* space)
	{
		Module1.aunf((coa*)((byte*)space + 1024L));
	}

	/// <summary>
	/// The byte count includes the terminator, so strncpy copies it too.
	/// </summary>
	internal unsafe static void GrafSpaceSetString(CGrafSpace* space, sbyte* pcString)
	{
		sbyte* end = pcString;
		if (*pcString != 0)
		{
			do
			{
				end++;
			}
			while (*end != 0);
		}
		int length = (int)(end - pcString);
		Module1.strncpy((sbyte*)space, pcString, (uint)(length + 1));
	}

	internal unsafe static void GrafSpaceRefresh(CGrafSpace* space)
	{
	}

	internal unsafe static void GrafSpaceSetChar(CGrafSpace* space, sbyte c)
	{
		*(sbyte*)space = c;
		*(sbyte*)((byte*)space + 1u) = 0;
	}

	/// <summary>
	/// strncpy leaves no terminator when the source fills the buffer, so the last byte is forced to
	/// zero. uBufferSize must be at least 1.
	/// </summary>
	internal unsafe static void GrafSpaceGetString(CGrafSpace* space, sbyte* pcBuffer, uint uBufferSize)
	{
		Module1.strncpy(pcBuffer, (sbyte*)space, uBufferSize);
		*(sbyte*)((int)uBufferSize + (nint)pcBuffer - 1) = 0;
	}

	/// <summary>
	/// The vector keeps its begin, end and capacity-end pointers in the 32-bit slots at 4, 8 and
	/// 12. Element k is at begin + 4k.
	/// </summary>
	internal unsafe static int* IntVectorAt(coa* vector, uint uIndex)
	{
		return (int*)((int)(uIndex * 4u) + *(int*)((byte*)vector + 4u));
	}

	internal unsafe static int* IntVectorAtConst(coa* vector, uint uIndex)
	{
		return (int*)((int)(uIndex * 4u) + *(int*)((byte*)vector + 4u));
	}

	/// <summary>
	/// Appends one value as the one-element range [value, value + 1).
	/// </summary>
	internal unsafe static coa* IntVectorAppend(coa* vector, int* value)
	{
		return Module1.IntVectorAppend(vector, value, (int*)((byte*)value + 4L));
	}

	/// <summary>
	/// Erases the whole used range, which leaves end equal to begin and the storage in place.
	/// </summary>
	internal unsafe static coa* IntVectorClear(coa* vector)
	{
		int* first;
		int* last = (int*)(*(int*)((byte*)vector + 8u));
		first = (int*)(*(int*)((byte*)vector + 4u));
		return Module1.IntVectorErase(vector, first, last);
	}

	internal unsafe static coa* IntVectorErase(coa* vector, int* i)
	{
		return Module1.IntVectorErase(vector, i, (int*)((byte*)i + 4L));
	}

	/// <summary>
	/// The count is the used byte span divided by 4. Capacity and free count work out the same way
	/// against capacity end.
	/// </summary>
	internal unsafe static uint IntVectorCount(coa* vector)
	{
		return unchecked((uint)(*(int*)((byte*)vector + 8u) - *(int*)((byte*)vector + 4u) >> 2));
	}

	internal unsafe static int* IntVectorBegin(coa* vector)
	{
		return (int*)(*(int*)((byte*)vector + 4u));
	}

	internal unsafe static int* IntVectorEnd(coa* vector)
	{
		return (int*)(*(int*)((byte*)vector + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorIsValidIndex(coa* vector, uint uIndex)
	{
		return (byte)((!(uIndex >= (uint)(unchecked((ulong)((long)((long)(*(int*)((byte*)vector + 8u) - *(int*)((byte*)vector + 4u)) >> 2)))))) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Silently ignores reversed or misaligned ranges, and sources that lie inside the vector's own
	/// storage, since growing would free them before they were read.
	/// </summary>
	internal unsafe static coa* IntVectorAppend(coa* vector, int* begin, int* end)
	{
		if (begin <= end && ((nint)end - (nint)begin & 3) == 0)
		{
			uint first = (uint)(*(int*)((byte*)vector + 4u));
			if (!((nuint)begin >= first && (nuint)begin < (uint)(*(int*)((byte*)vector + 12u))))
			{
				int count = (int)((nint)end - (nint)begin >> 2);
				int last = *(int*)((byte*)vector + 8u);
				// Grows only when the free slots cannot hold the new elements. The new capacity
				// then covers the current count plus the added count.
				if ((uint)count > (uint)(*(int*)((byte*)vector + 12u) - last >> 2))
				{
					Module1.IntVectorGrow(vector, (uint)(((int)((uint)last - first) >> 2) + count));
				}
				int* source = begin;
				int* target = (int*)(*(int*)((byte*)vector + 8u));
				if (begin != end)
				{
					do
					{
						// The copy loop skips null targets but still advances, the same pattern
						// CopyConstruct and UninitializedCopy use.
						if (target != null)
						{
							*target = *source;
						}
						target++;
						source++;
					}
					while (source != end);
				}
				*(int*)((byte*)vector + 8u) = (int)((nint)((void*)target));
			}
		}
		return vector;
	}

	/// <summary>
	/// Both ends must lie within [begin, end]. The tail after the range moves down and end follows
	/// it. For example, erasing the 2nd and 3rd of [1,2,3,4,5] leaves [1,4,5].
	/// </summary>
	internal unsafe static coa* IntVectorErase(coa* vector, int* begin, int* end)
	{
		if (begin <= end && ((nint)end - (nint)begin & 3) == 0)
		{
			uint first = (uint)(*(int*)((byte*)vector + 4u));
			if ((nuint)begin >= first && (nuint)begin <= (uint)(*(int*)((byte*)vector + 8u)))
			{
				if ((nuint)end >= first && (nuint)end <= (uint)(*(int*)((byte*)vector + 8u)))
				{
					int* last = (int*)(*(int*)((byte*)vector + 8u));
					int* target = begin;
					if (end != last)
					{
						int* source = end;
						do
						{
							*target = *source;
							target++;
							source++;
						}
						while (source != last);
					}
					*(int*)((byte*)vector + 8u) = (int)((nint)((void*)target));
				}
			}
		}
		return vector;
	}

	internal unsafe static void IntVectorDump(coa* vector, sbyte* ksDescription)
	{
	}

	/// <summary>
	/// Makes room for at least uMinReserve more elements beyond the current count.
	/// </summary>
	internal unsafe static coa* IntVectorReserve(coa* vector, uint uMinReserve)
	{
		int last = *(int*)((byte*)vector + 8u);
		if (uMinReserve > unchecked((uint)(*(int*)((byte*)vector + 12u) - last >> 2)))
		{
			Module1.IntVectorGrow(vector, (uint)(last - *(int*)((byte*)vector + 4u) >> 2) + uMinReserve);
		}
		return vector;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorIsValidRange(coa* vector, int* begin, int* end)
	{
		return (byte)((begin <= end && ((nint)end - (nint)begin & 3) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// In storage means anywhere in [begin, capacity end). IsInUse instead accepts [begin, end],
	/// including the end pointer itself.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorIsInStorage(coa* vector, int* sample)
	{
		return (byte)((!((nuint)sample < (uint)(*(int*)((byte*)vector + 4u))) && !((nuint)sample >= (uint)(*(int*)((byte*)vector + 12u)))) ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorIsInUse(coa* vector, int* sample)
	{
		return (byte)((!((nuint)sample < (uint)(*(int*)((byte*)vector + 4u))) && !((nuint)sample > (uint)(*(int*)((byte*)vector + 8u)))) ? 1 : 0) != 0;
	}

	internal unsafe static void IntVectorFree(coa* vector, void* p)
	{
		Module1.delete(p);
	}

	/// <summary>
	/// Unlike CopyConstruct, this writes without a null check. It returns the position after the
	/// last element written.
	/// </summary>
	internal unsafe static int* IntVectorCopy(coa* vector, int* dst, int* srcBegin, int* srcEnd)
	{
		if (srcBegin != srcEnd)
		{
			int* source = srcBegin;
			do
			{
				int* target = dst;
				dst = target + 1;
				*target = *source;
				source++;
			}
			while (source != srcEnd);
		}
		return dst;
	}

	internal unsafe static int* IntVectorCopyConstruct(coa* vector, int* dst, int* begin, int* end)
	{
		if (begin != end)
		{
			int* source = begin;
			do
			{
				if (dst != null)
				{
					*dst = *source;
				}
				dst++;
				source++;
			}
			while (source != end);
		}
		return dst;
	}

	internal unsafe static void IntVectorDestroyRange(coa* vector, int* dstBegin, int* dstEnd)
	{
	}

	internal unsafe static uint IntVectorFreeCount(coa* vector)
	{
		return unchecked((uint)(*(int*)((byte*)vector + 12u) - *(int*)((byte*)vector + 8u) >> 2));
	}

	internal unsafe static void IntVectorConstructElement(coa* vector, void* pvDestAddr, int* rkoIniValue)
	{
		if (pvDestAddr != null)
		{
			*(int*)pvDestAddr = *rkoIniValue;
		}
	}

	internal unsafe static void IntVectorDestroyElement(coa* vector, int* poDest)
	{
	}

	/// <summary>
	/// Does nothing if the capacity already suffices. Otherwise the capacity starts at 32 and
	/// doubles until it covers the need, so a need of 70 gives 128. The new block is filled before
	/// the old one is freed.
	/// </summary>
	internal unsafe static void IntVectorGrow(coa* vector, uint uMinCapacity)
	{
		if (uMinCapacity > unchecked((uint)(*(int*)((byte*)vector + 12u) - *(int*)((byte*)vector + 4u) >> 2)))
		{
			uint capacity = 32u;
			if (32u < uMinCapacity)
			{
				do
				{
					capacity *= 2u;
				}
				while (capacity < uMinCapacity);
			}
			int* storage = (int*)Module1.@new(capacity * 4u);
			int* last = (int*)(*(int*)((byte*)vector + 8u));
			int* source = (int*)(*(int*)((byte*)vector + 4u));
			int* target = storage;
			if (source != last)
			{
				do
				{
					if (target != null)
					{
						*target = *source;
					}
					target++;
					source++;
				}
				while (source != last);
			}
			*(int*)((byte*)vector + 8u) = (int)((nint)((void*)target));
			// The old begin is read again here, after end has been moved to the new storage, and
			// is freed before begin is replaced.
			Module1.delete((void*)(*(int*)((byte*)vector + 4u)));
			*(int*)((byte*)vector + 4u) = (int)((nint)((void*)storage));
			*(int*)((byte*)vector + 12u) = (int)((int)capacity * 4 + (nint)((void*)storage));
		}
	}

	internal unsafe static uint IntVectorCapacity(coa* vector)
	{
		return unchecked((uint)(*(int*)((byte*)vector + 12u) - *(int*)((byte*)vector + 4u) >> 2));
	}

	internal unsafe static int* IntVectorAllocate(coa* vector, uint uNumObjects)
	{
		return (int*)Module1.@new(uNumObjects << 2);
	}

	internal unsafe static int* IntVectorUninitializedCopy(coa* vector, int* dst, int* srcBegin, int* srcEnd)
	{
		if (srcBegin != srcEnd)
		{
			int* source = srcBegin;
			do
			{
				if (dst != null)
				{
					*dst = *source;
				}
				dst++;
				source++;
			}
			while (source != srcEnd);
		}
		return dst;
	}

	/// <summary>
	/// Uses the same rule as IntVectorGrow. Any request up to 32, including 0, gives 32, and 33
	/// gives 64.
	/// </summary>
	internal unsafe static uint IntVectorCalcCapacity(coa* vector, uint uReqCapacity)
	{
		uint capacity = 32u;
		if (32u < uReqCapacity)
		{
			do
			{
				capacity *= 2u;
			}
			while (capacity < uReqCapacity);
		}
		return capacity;
	}

	/// <summary>
	/// The source table lbb has lbc bytes per block. With lbc 6, block 2 and source 3, the entry is
	/// byte 15. Any nonzero counter counts as active.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DynaModIsSourceActive(int iBlock, EDynaModSrc eSrc)
	{
		int isActive;
		if (*(Module1.lbb + Module1.lbc * iBlock + (int)eSrc) == 0)
		{
			isActive = 0;
		}
		else
		{
			isActive = 1;
		}
		return isActive != 0;
	}

	internal unsafe static CFxProc* DynaModGetFxProc(CDynaMod* mod)
	{
		return (CFxProc*)(*(int*)mod);
	}

	internal unsafe static byte* DynaModGetBlockSources(int iBlock)
	{
		return Module1.lbb + Module1.lbc * iBlock;
	}

	/// <summary>
	/// The tempo is kept at byte 480 of the library interface.
	/// </summary>
	internal unsafe static void FXLibSetTempo(CFXLibInterface* lib, uint uTempo)
	{
		*(int*)((byte*)lib + 480u) = unchecked((int)uTempo);
	}

	/// <summary>
	/// Byte 112 of the manager is set to 1. Nothing in this code clears it.
	/// </summary>
	internal unsafe static void DynaManagerSetUpdateFlag(CDynaManager* manager)
	{
		*(sbyte*)((byte*)manager + 112u) = 1;
	}

	internal unsafe static CDynaMod* DynaModConstruct(CDynaMod* mod)
	{
		*(int*)mod = 0;
		return mod;
	}

	internal unsafe static void DynaModDestruct(CDynaMod* mod)
	{
	}

	internal unsafe static void RegisterDynaModCleanup()
	{
		_atexit_m((delegate*<void>)(&DynaModCleanup));
	}

	internal static void DynaModCleanup()
	{
		Module1.DynaModRelease();
	}

	internal unsafe static void DynaModDeallocatorDestruct(CDynaModDeallocator* deallocator)
	{
		Module1.DynaModRelease();
	}

	/// <summary>
	/// Fills lba with lbd modulation objects, each starting with a null processor, then allocates
	/// and zeroes the lbd by iNumOfDynaModSource byte table.
	/// </summary>
	internal unsafe static void DynaModInitialize(int iNumOfFxBlock, int iNumOfDynaModSource)
	{
		Module1.lbd = iNumOfFxBlock;
		int size;
		// Counts above 0x3FFFFFFF, and negative ones through the uint cast, would overflow the
		// byte size, so -1 is passed to the allocator instead.
		if ((uint)iNumOfFxBlock <= 1073741823u)
		{
			size = iNumOfFxBlock << 2;
		}
		else
		{
			size = -1;
		}
		Module1.lba = (CDynaMod**)Module1.@new((uint)size);
		int i = 0;
		if (0 < Module1.lbd)
		{
			do
			{
				// If the allocation returns null, the slot stays null. If construction throws, the
				// finally block frees the block.
				CDynaMod* mod = (CDynaMod*)Module1.@new(4u);
				bool constructed = false;
				CDynaMod* result;
				try
				{
					if (mod == null)
					{
						result = null;
					}
					else
					{
						*(int*)mod = 0;
						result = mod;
					}
					constructed = true;
				}
				finally
				{
					if (!constructed)
					{
						Module1.delete((void*)mod);
					}
				}
				*(int*)((byte*)Module1.lba + i * 4) = (int)((nint)((void*)result));
				i++;
			}
			while (i < Module1.lbd);
		}
		Module1.lbb = (byte*)Module1.@new((uint)(Module1.lbd * iNumOfDynaModSource));
		// lbc must be set before the zeroing loop, because the loop bound uses it.
		Module1.lbc = iNumOfDynaModSource;
		int index = 0;
		if (0 < Module1.lbd * iNumOfDynaModSource)
		{
			do
			{
				*(sbyte*)(Module1.lbb + index) = 0;
				index++;
			}
			while (index < Module1.lbc * Module1.lbd);
		}
	}

	/// <summary>
	/// Zeroes one block's row of counters. DynaModResetAll zeroes every row.
	/// </summary>
	internal unsafe static void DynaModResetBlock(int iBlock)
	{
		int i = 0;
		byte* sources = Module1.lbb + Module1.lbc * iBlock;
		if (0 < Module1.lbc)
		{
			do
			{
				*(sbyte*)(sources + i) = 0;
				i++;
			}
			while (i < Module1.lbc);
		}
	}

	internal unsafe static void DynaModResetAll()
	{
		int index = 0;
		if (0 < Module1.lbd * Module1.lbc)
		{
			do
			{
				*(sbyte*)(Module1.lbb + index) = 0;
				index++;
			}
			while (index < Module1.lbd * Module1.lbc);
		}
	}

	internal unsafe static void DynaModRemoveSource(CDynaMod* mod, int iBlock, EDynaModSrc eSrc)
	{
		// A source equal to lbc, one past the last valid source, is ignored. Otherwise the counter
		// is lowered by one and stops at 0.
		if ((uint)eSrc != (uint)Module1.lbc)
		{
			byte* sources = Module1.lbb + Module1.lbc * iBlock;
			byte count = *(sources + (int)eSrc);
			if (count > 0)
			{
				// Adding 255 in a byte lowers the counter by one. For example, 3 becomes 258,
				// which is stored as 2.
				count = (byte)(count + 255u);
			}
			else
			{
				count = 0;
			}
			*(sources + (int)eSrc) = count;
		}
	}

	/// <summary>
	/// Frees every modulation object and the pointer array, then resets lbd. The source table is
	/// freed even when lba is already null. Both pointers are nulled, so a later call skips the
	/// object loop.
	/// </summary>
	internal unsafe static void DynaModRelease()
	{
		if (Module1.lba != null)
		{
			int i = 0;
			if (0 < Module1.lbd)
			{
				do
				{
					CDynaMod* mod = (CDynaMod*)(*(int*)((byte*)Module1.lba + i * 4));
					if (mod != null)
					{
						Module1.delete((void*)mod);
					}
					i++;
				}
				while (i < Module1.lbd);
			}
			Module1.delete((void*)Module1.lba);
			Module1.lba = null;
			Module1.lbd = 0;
		}
		Module1.delete((void*)Module1.lbb);
		Module1.lbb = null;
	}

	/// <summary>
	/// Bit 0 of flags decides whether the object is freed. The pointer is returned either way.
	/// </summary>
	internal unsafe static void* DynaModScalarDelete(CDynaMod* mod, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)mod);
		}
		return (void*)mod;
	}

	internal unsafe static EffectDSPCoef* CoefConstruct(EffectDSPCoef* coef, int x)
	{
		*(int*)coef = x;
		return coef;
	}

	internal unsafe static int DefaultParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.auiy(msg, pfp);
	}

	internal unsafe static void ApplyDynaModParam(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val)
	{
	}

	internal unsafe static void ApplyParamSwitch(CEffectMemory* fxmem, short block, short pid, int on)
	{
	}

	/// <summary>
	/// This and the other handlers pass the message on to a shared routine, each with its own fixed
	/// arguments.
	/// </summary>
	internal unsafe static int WaveParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_wavepf(msg, pfp, 9, 8);
	}

	internal unsafe static int CompressorSensitivityParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.CompressorCommon_Sensivity(msg, pfp, 12, 25);
	}

	internal unsafe static int CompressorAttackParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.CompressorCommon_Attack(msg, pfp, 11);
	}

	internal unsafe static int StoreParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_store(msg, pfp, 0);
	}

	internal unsafe static int LowEqParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_leqpf_byFc_shift(msg, pfp, 1, 12, 1);
	}

	internal unsafe static int LowEqUpdateParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		// On PARAMFUNC_DATAWRITE, passes a flag that is set when the value at offset 8 is zero. After that the
		// default handling still runs.
		if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE)
		{
			int isOff = (*(int*)((byte*)pfp + 8u) == 0) ? 1 : 0;
			xutl_calcandwriteleq_byFc_shift(pfp, 1, 4, isOff, 1, 0);
		}
		return Module1.auiy(msg, pfp);
	}

	internal unsafe static int HighEqParamFunc(EParamFuncMessage msg, UPFParam* pfp)
	{
		return xutl_heqpf_byFc_shift(msg, pfp, 4, 3, 13);
	}
}
