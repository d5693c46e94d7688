using System;
using System.Runtime.InteropServices;
using DrariVio.Librarian;

internal partial class Module1
{
	/// <summary>
	/// Puts a sample record into its default state. Offsets 6 and 7 start at 0xFF and the dword at
	/// 72 at uint.MaxValue. All other listed fields are zero except the word at 4.
	/// </summary>
	unsafe internal static void InitPcmSample(CPCMSample* sample)
	{
		*(ushort*)sample = 0;
		*(ushort*)((IntPtr)(void*)sample + 2) = 0;
		*(sbyte*)((IntPtr)(void*)sample + 6) = -1;
		*(ushort*)((IntPtr)(void*)sample + 4) = 512;
		*(ushort*)((IntPtr)(void*)sample + 8) = 0;
		*(ushort*)((IntPtr)(void*)sample + 10) = 0;
		*(uint*)((IntPtr)(void*)sample + 12) = 0u;
		*(uint*)((IntPtr)(void*)sample + 16) = 0u;
		*(uint*)((IntPtr)(void*)sample + 20) = 0u;
		*(uint*)((IntPtr)(void*)sample + 24) = 0u;
		*(uint*)((IntPtr)(void*)sample + 28) = 0u;
		*(uint*)((IntPtr)(void*)sample + 32) = 0u;
		*(uint*)((IntPtr)(void*)sample + 36) = 0u;
		*(uint*)((IntPtr)(void*)sample + 40) = 0u;
		*(uint*)((IntPtr)(void*)sample + 44) = 0u;
		*(uint*)((IntPtr)(void*)sample + 48) = 0u;
		*(uint*)((IntPtr)(void*)sample + 52) = 0u;
		*(uint*)((IntPtr)(void*)sample + 56) = 0u;
		*(uint*)((IntPtr)(void*)sample + 60) = 0u;
		*(uint*)((IntPtr)(void*)sample + 68) = 0u;
		*(uint*)((IntPtr)(void*)sample + 64) = 0u;
		*(sbyte*)((IntPtr)(void*)sample + 7) = -1;
		*(uint*)((IntPtr)(void*)sample + 76) = 0u;
		*(uint*)((IntPtr)(void*)sample + 72) = uint.MaxValue;
		*(uint*)((IntPtr)(void*)sample + 80) = 0u;
	}

	/// <summary>
	/// Only format 2 (low nibble of the word at offset 4) treats addresses as already byte-based.
	/// Every other format doubles them, because each word is two bytes.
	/// </summary>
	unsafe internal static uint WordToByteAddress(CPCMSample* sample, uint dwWordAddress, [MarshalAs(UnmanagedType.U1)] bool IsEndAddress)
	{
		ushort format = (ushort)(*(ushort*)((IntPtr)(void*)sample + 4) & 15);
		uint result;
		// Same as "format != 2"; the zero test adds nothing.
		if (format == 0 || format != 2)
		{
			uint byteAddress = dwWordAddress << 1;
			// An end address points at the last byte of its word, not the first. Word 0x100
			// becomes byte 0x200 as a start and 0x201 as an end.
			if (IsEndAddress)
			{
				byteAddress++;
			}
			result = byteAddress;
		}
		else
		{
			result = dwWordAddress;
		}
		return result;
	}

	/// <summary>
	/// Shifts right by bits/16. Format 0 (16 bits) halves the address, so byte 0x201 becomes word
	/// 0x100 and the end-address +1 drops out. Format 2 (8 bits) and every other format give a
	/// shift of 0 and return the address unchanged.
	/// </summary>
	unsafe internal static uint ByteToWordAddress(CPCMSample* sample, uint dwuint8_tAddress)
	{
		ushort format = (ushort)(*(ushort*)((IntPtr)(void*)sample + 4) & 15);
		byte bits;
		if (format == 0)
		{
			bits = 16;
		}
		else
		{
			bits = (byte)((format == 2) ? 8 : 0);
		}
		return dwuint8_tAddress >> (int)((uint)bits >> 4);
	}

	/// <summary>
	/// IDs other than 1, 3, 4 and 5, including 2, give 0. A caller cannot tell an unknown version
	/// from a zero-size header.
	/// </summary>
	internal static uint GetVersionHeaderSize(int iVersionID)
	{
		uint result = 0u;
		switch (iVersionID)
		{
		case 1:
			result = 28u;
			break;
		case 3:
			result = 63u;
			break;
		case 4:
			result = 64u;
			break;
		case 5:
			result = 68u;
			break;
		}
		return result;
	}

	internal static double Power(int _Left, double _Right)
	{
		return Math.Pow(_Left, _Right);
	}

	unsafe internal static std.ios_base* SetDecimal(std.ios_base* _Iosbase)
	{
		ayux(_Iosbase, 512, 3584);
		return _Iosbase;
	}

	unsafe internal static void InitLocaleIdA()
	{
		Module1.gzg = Module1.acsz();
	}

	unsafe internal static void InitLocaleIdB()
	{
		Module1.gzn = Module1.acsz();
	}

	unsafe internal static void InitErrorCategoryA()
	{
		Module1.gzj = Module1.acsx();
	}

	unsafe internal static CUID64* GetPcmStorageId(SinglePCMDataStorage* storage)
	{
		return (CUID64*)((IntPtr)(void*)storage + 52);
	}

	unsafe internal static CPhysicalBank* ConstructPhysicalBank(CPhysicalBank* bank)
	{
		*(int*)bank = 0;
		*(int*)((IntPtr)(void*)bank + 8) = 0;
		*(int*)((IntPtr)(void*)bank + 4) = 0;
		*(int*)((IntPtr)(void*)bank + 12) = 0;
		return bank;
	}

	unsafe internal static CPhysicalBank* ConstructPhysicalBank(CPhysicalBank* bank, EPhysicalBankType Type, uint Size)
	{
		*(int*)bank = 0;
		*(int*)((IntPtr)(void*)bank + 8) = 0;
		*(int*)((IntPtr)(void*)bank + 4) = 0;
		*(int*)((IntPtr)(void*)bank + 12) = 0;
		Module1.agdj(bank, Type, Size);
		return bank;
	}

	unsafe internal static CPhysicalBank* ConstructPhysicalBank(CPhysicalBank* bank, EPhysicalBankType Type, uint Size, std.cl* rImgFileName, CPhysicalBank.EEndianStyle Endian)
	{
		*(int*)bank = 0;
		*(int*)((IntPtr)(void*)bank + 8) = 0;
		*(int*)((IntPtr)(void*)bank + 4) = 0;
		*(int*)((IntPtr)(void*)bank + 12) = 0;
		Module1.agdj(bank, Type, Size);
		// A zero size marks the bank as empty before it is bound to the image file.
		byte isEmpty = (byte)((Size == 0u) ? 1 : 0);
		Module1.agdk(bank, rImgFileName, Endian, isEmpty != 0, 0);
		return bank;
	}

	/// <summary>
	/// Keeps the bank type stored at offset 0 and resets the size to 0.
	/// </summary>
	unsafe internal static void ResetPhysicalBank(CPhysicalBank* bank)
	{
		Module1.agdj(bank, (EPhysicalBankType)(*(int*)bank), 0u);
	}

	/// <summary>
	/// A zero at offset 4 means the bank has no data, so the result is null. Otherwise the data
	/// pointer is the base at offset 12 plus that offset.
	/// </summary>
	unsafe internal static byte* GetPhysicalBankData(CPhysicalBank* bank)
	{
		uint offset = (uint)(*(int*)((IntPtr)(void*)bank + 4));
		byte* result;
		if (offset == 0u)
		{
			result = null;
		}
		else
		{
			result = (byte*)(*(int*)((IntPtr)(void*)bank + 12) + (int)offset);
		}
		return result;
	}

	/// <summary>
	/// Size is the end at offset 8 minus the base at offset 12. It is 0 whenever offset 4 is zero,
	/// whatever offsets 8 and 12 hold.
	/// </summary>
	unsafe internal static uint GetPhysicalBankSize(CPhysicalBank* bank)
	{
		uint result;
		if (*(int*)((IntPtr)(void*)bank + 4) == 0)
		{
			result = 0u;
		}
		else
		{
			result = (uint)(*(int*)((IntPtr)(void*)bank + 8) - (*(int*)((IntPtr)(void*)bank + 12)));
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool PhysicalBankEquals(CPhysicalBank* bank, CPhysicalBank* pOther)
	{
		bool result;
		// A null other bank is never equal. azdl is only reached with two non-null banks.
		if (pOther == null)
		{
			result = false;
		}
		else
		{
			result = Module1.azdl(bank, pOther);
		}
		return result;
	}

	unsafe internal static void ClearPhysicalBank(CPhysicalBank* bank)
	{
		*(int*)bank = 0;
		*(int*)((IntPtr)(void*)bank + 8) = 0;
		*(int*)((IntPtr)(void*)bank + 4) = 0;
		*(int*)((IntPtr)(void*)bank + 12) = 0;
	}

	unsafe internal static boost.jr* GetIteratorValue(std.ij* iterator)
	{
		return (boost.jr*)(*(int*)iterator);
	}

	unsafe internal static std.ij* IncrementIterator(std.ij* iterator)
	{
		*(int*)iterator = *(int*)iterator + 8;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool ConstIteratorNotEqual(std.ix* iterator, std.ix* _Right)
	{
		return *(int*)iterator != *(int*)_Right;
	}

	unsafe internal static std.ij* VectorBegin(std.mg* vector, std.ij* result)
	{
		*(int*)result = *(int*)vector;
		return result;
	}

	unsafe internal static std.ij* VectorEnd(std.mg* vector, std.ij* result)
	{
		*(int*)result = *(int*)((IntPtr)(void*)vector + 4);
		return result;
	}

	unsafe internal static boost.jr* GetConstIteratorValue(std.ix* iterator)
	{
		return (boost.jr*)(*(int*)iterator);
	}

	unsafe internal static std.ix* IncrementConstIterator(std.ix* iterator)
	{
		*(int*)iterator = *(int*)iterator + 8;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool ConstIteratorEqual(std.ix* iterator, std.ix* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	unsafe internal static std.ij* ConstructIterator(std.ij* iterator, boost.jr* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}

	unsafe internal static void DestroyConstIterator(std.ix* iterator, std.ix* other)
	{
	}

	unsafe internal static std.ix* ConstructConstIterator(std.ix* iterator, boost.jr* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}

	unsafe internal static void InitLocaleIdC()
	{
		Module1.gzt = Module1.acsz();
	}

	unsafe internal static void InitLocaleIdD()
	{
		Module1.hax = Module1.acsz();
	}

	unsafe internal static void InitErrorCategoryB()
	{
		Module1.haf = Module1.acsx();
	}

	/// <summary>
	/// Splits a linear slot index into a bank number and a position within it. Both outputs are
	/// 0xFF when the index is uint.MaxValue or falls past the last bank. With 128 positions per
	/// bank, index 300 gives bank index 2 and position 44. Bank index 2 is then mapped through wfw
	/// to the stored bank number.
	/// </summary>
	unsafe internal static void IndexToBankPosition(lo* group, uint Idx, byte* Bank, byte* Pos)
	{
		if (Idx == uint.MaxValue)
		{
			*(sbyte*)Bank = -1;
			*(sbyte*)Pos = -1;
		}
		else
		{
			// The quotient is cut to a byte before the range check. An index of 256 banks or more
			// wraps around, so the check sees the wrapped value.
			byte bankIndex = (byte)(Idx / Module1.wfo((CSuperGroup*)((IntPtr)(void*)group + 12)));
			if ((uint)bankIndex >= Module1.wfu((CSuperGroup*)((IntPtr)(void*)group + 12)))
			{
				*(sbyte*)Bank = -1;
				*(sbyte*)Pos = -1;
			}
			else
			{
				*(sbyte*)Bank = (sbyte)Module1.wfw((CSuperGroup*)((IntPtr)(void*)group + 12), bankIndex);
				*(sbyte*)Pos = (sbyte)(Idx % Module1.wfo((CSuperGroup*)((IntPtr)(void*)group + 12)));
			}
		}
	}

	/// <summary>
	/// Inverse of IndexToBankPosition. It gives uint.MaxValue when the bank is rejected, the
	/// position is not below the per-bank count, or wfv returns -1. With 128 positions per bank,
	/// bank index 2 and position 44 give 300.
	/// </summary>
	unsafe internal static uint BankPositionToIndex(lo* group, byte Bank, byte Pos)
	{
		CSuperGroup* superGroup = (CSuperGroup*)((IntPtr)(void*)group + 12);
		uint result;
		if (Module1.wfx(superGroup, (uint)Bank) && (uint)Pos < Module1.wfo(superGroup))
		{
			int bankIndex = Module1.wfv(superGroup, Bank);
			if (bankIndex == -1)
			{
				result = uint.MaxValue;
			}
			else
			{
				uint offset = 0u;
				// Bank index 0 adds no offset, so the position alone is the index.
				if (bankIndex > 0)
				{
					offset = Module1.wfo(superGroup) * (uint)bankIndex;
				}
				result = (uint)Pos + offset;
			}
		}
		else
		{
			result = uint.MaxValue;
		}
		return result;
	}

	/// <summary>
	/// Only the stored object pointer is tested. The counter pointer at offset 4 is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool SharedPtrIsSet(boost.jr* p, void* unused)
	{
		bool result;
		if (*(int*)p == 0)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Bit 1 of flags decides whether the vector's own memory is freed after its contents are
	/// released.
	/// </summary>
	unsafe internal static void* DeleteVector(std.mg* vector, uint flags)
	{
		Module1.aggj(vector);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(vector);
		}
		return vector;
	}

	unsafe internal static uint GetGroupCapacity(lo* group)
	{
		return *(uint*)((IntPtr)(void*)group + 84);
	}

	unsafe internal static std.mg* ConstructVector(std.mg* vector)
	{
		*(int*)vector = 0;
		*(int*)((IntPtr)(void*)vector + 4) = 0;
		*(int*)((IntPtr)(void*)vector + 8) = 0;
		return vector;
	}

	unsafe internal static void DestroyVector(std.mg* vector)
	{
		Module1.aggj(vector);
	}

	unsafe internal static SinglePCMDataStorage* GetSharedPtrTarget(boost.jr* sharedPtr)
	{
		return (SinglePCMDataStorage*)(*(int*)sharedPtr);
	}

	unsafe internal static EGroupNumberingMode GetAutoNumberingMode(lo.CAutoNumberingStrategy* strategy)
	{
		return EGroupNumberingMode.Auto;
	}

	unsafe internal static EGroupNumberingMode GetManualNumberingMode(lo.CManualNumberingStrategy* strategy)
	{
		return EGroupNumberingMode.Manual;
	}

	unsafe internal static EGroupNumberingMode GetUnnumberedMode(lo.CUnnumberedStrategy* strategy)
	{
		return EGroupNumberingMode.NotNumbered;
	}

	unsafe internal static std.oy* ConstructAllocator(std.oy* allocator)
	{
		return allocator;
	}

	unsafe internal static std.of* ConstructVectorValue(std.of* value, std.oy* allocator)
	{
		*(int*)value = 0;
		*(int*)((IntPtr)(void*)value + 4) = 0;
		*(int*)((IntPtr)(void*)value + 8) = 0;
		return value;
	}

	/// <summary>
	/// Free room after the last element, in 8-byte entries, from the end at offset 4 to the
	/// capacity end at offset 8.
	/// </summary>
	unsafe internal static uint VectorUnusedCapacity(std.mg* vector)
	{
		return (uint)((*(int*)((IntPtr)(void*)vector + 8) - (*(int*)((IntPtr)(void*)vector + 4))) >> 3);
	}

	unsafe internal static uint VectorMaxSize(std.mg* vector)
	{
		return 536870911u;
	}

	/// <summary>
	/// Grows capacity by half, e.g. 10 slots become 15. If the requested count is larger it wins,
	/// so 10 slots with a request of 20 give 20. When adding the half would pass the element limit,
	/// the grown value is 0 and the requested count is used instead.
	/// </summary>
	unsafe internal static uint VectorGrowTo(std.mg* vector, uint _Count)
	{
		uint capacity = (uint)((*(int*)((IntPtr)(void*)vector + 8) - (*(int*)vector)) >> 3);
		uint half = capacity >> 1;
		uint grown;
		// 536870911 elements of 8 bytes is the most whose byte size, count << 3, still fits in 32
		// bits.
		if (536870911u - half < capacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + capacity;
		}
		uint candidate = grown;
		uint newCapacity;
		if (candidate >= _Count)
		{
			newCapacity = candidate;
		}
		else
		{
			newCapacity = _Count;
		}
		return newCapacity;
	}

	unsafe internal static void VectorOrphanRange(std.mg* vector, boost.jr* first, boost.jr* last)
	{
	}

	unsafe internal static std.og* GetAllocator(std.of* value, std.og* result)
	{
		return result;
	}

	/// <summary>
	/// A count of 0 returns null without allocating. Above the element limit, new is skipped, so
	/// result stays null and ayta is called.
	/// </summary>
	unsafe internal static boost.jr* AllocateSharedPtrs(std.og* allocator, uint _Count)
	{
		void* result = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				// Each element is 8 bytes: an object pointer followed by a counter pointer.
				result = Module1.@new(_Count << 3);
			}
			if (result == null)
			{
				Module1.ayta();
				return null;
			}
		}
		return (boost.jr*)result;
	}

	unsafe internal static void DeallocateSharedPtrs(std.og* allocator, boost.jr* _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	unsafe internal static std.ayn* ClearVectorStorage(std.ayn* storage)
	{
		*(int*)storage = 0;
		*(int*)((IntPtr)(void*)storage + 4) = 0;
		*(int*)((IntPtr)(void*)storage + 8) = 0;
		return storage;
	}

	/// <summary>
	/// The offset is in elements and is scaled by 8 bytes. A negative offset moves backwards.
	/// </summary>
	unsafe internal static std.ij* AdvanceIterator(std.ij* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator + (_Off << 3);
		return iterator;
	}

	unsafe internal static uint VectorCapacity(std.mg* vector)
	{
		return (uint)((*(int*)((IntPtr)(void*)vector + 8) - (*(int*)vector)) >> 3);
	}

	unsafe internal static void DeallocateSharedPtrsRebound(std.oy* allocator, boost.jr* _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	unsafe internal static boost.jr* AllocateSharedPtrsRebound(std.oy* allocator, uint _Count)
	{
		void* result = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				result = Module1.@new(_Count << 3);
			}
			if (result == null)
			{
				Module1.ayta();
				return null;
			}
		}
		return (boost.jr*)result;
	}

	unsafe internal static std.og* SelectAllocator(std.og* allocator)
	{
		return allocator;
	}

	unsafe internal static uint AllocatorMaxSize(std.og* allocator)
	{
		return 536870911u;
	}

	unsafe internal static std.ix* AdvanceConstIterator(std.ix* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator + (_Off << 3);
		return iterator;
	}

	unsafe internal static uint AllocatorTraitsMaxSize(std.oy* _Al)
	{
		return 536870911u;
	}

	unsafe internal static uint ReboundAllocatorMaxSize(std.oy* allocator)
	{
		return 536870911u;
	}

	/// <summary>
	/// The auto strategy never finds an entry by bank and position.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool AutoStrategyFind(lo.CAutoNumberingStrategy* strategy, boost.jr* Res, byte Bank, byte Pos)
	{
		return false;
	}

	unsafe internal static void DestroyUnnumberedStrategy(lo.CUnnumberedStrategy* strategy)
	{
	}

	/// <summary>
	/// Unnumbered groups have no bank and position, so lookup always fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool UnnumberedStrategyFind(lo.CUnnumberedStrategy* strategy, boost.jr* Res, byte Bank, byte Pos)
	{
		return false;
	}

	unsafe internal static boost.jr* UninitializedCopy(boost.jr* _First, boost.jr* _Last, boost.jr* _Dest)
	{
		boost.jr* target = _Dest;
		for (boost.jr* source = _First; source != _Last; source = (boost.jr*)((IntPtr)(void*)source + 8))
		{
			Module1.azdm(target, source);
			target = (boost.jr*)((IntPtr)(void*)target + 8);
		}
		return target;
	}

	unsafe internal static boost.jr* ForwardSharedPtr(boost.jr* _Val)
	{
		return _Val;
	}

	unsafe internal static boost.jr* MoveSharedPtr(boost.jr* _Val)
	{
		return _Val;
	}

	unsafe internal static void FillSharedPtrs(boost.jr* _First, boost.jr* _Last, boost.jr* _Val)
	{
		for (boost.jr* current = _First; current != _Last; current = (boost.jr*)((IntPtr)(void*)current + 8))
		{
			Module1.agje(current, _Val);
		}
	}

	/// <summary>
	/// Copies from the back so that a destination overlapping the end of the source is not
	/// overwritten before it is read. _Dest is the end of the target range, and the returned
	/// pointer is its new start.
	/// </summary>
	unsafe internal static boost.jr* CopyBackward(boost.jr* _First, boost.jr* _Last, boost.jr* _Dest)
	{
		boost.jr* source = _Last;
		boost.jr* target = _Dest;
		while (source != _First)
		{
			source = (boost.jr*)((IntPtr)(void*)source - 8);
			target = (boost.jr*)((IntPtr)(void*)target - 8);
			Module1.agje(target, source);
		}
		return target;
	}

	/// <summary>
	/// Only the counter half of each element is released. Empty entries with a null counter are
	/// skipped.
	/// </summary>
	unsafe internal static void DestroyRange(boost.jr* _First, boost.jr* _Last, std.og* _Al)
	{
		for (boost.jr* current = _First; current != _Last; current = (boost.jr*)((IntPtr)(void*)current + 8))
		{
			uint counter = (uint)(*(int*)((IntPtr)(void*)current + 4));
			if (counter != 0u)
			{
				Module1.vbt(counter);
			}
		}
	}

	unsafe internal static void UninitializedFill(boost.jr* _First, uint _Count, boost.jr* _Pval, std.og* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		Module1.agkd(_First, _Count, _Pval, _Al, 0, tag);
	}

	unsafe internal static boost.jr* AllocateSharedPtrArray(uint _Count, boost.jr* hint)
	{
		void* result = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				result = Module1.@new(_Count << 3);
			}
			if (result == null)
			{
				Module1.ayta();
				return null;
			}
		}
		return (boost.jr*)result;
	}

	/// <summary>
	/// Free slots are the capacity stored at offset 84 minus the number of 8-byte entries in the
	/// vector pointed to from offset 8. The result is unsigned, so it wraps if the vector ever
	/// holds more entries than the capacity.
	/// </summary>
	unsafe internal static uint GetFreeSlots(lo* group)
	{
		std.mg* slots = (std.mg*)(*(int*)((IntPtr)(void*)group + 8));
		return (uint)(*(int*)((IntPtr)(void*)group + 84) - ((*(int*)((IntPtr)(void*)slots + 4) - (*(int*)slots)) >> 3));
	}

	unsafe internal static std.ij* VectorInsert(std.mg* vector, std.ij* result, std.ix _Where, boost.jr* _Val)
	{
		Module1.aggk(vector, result, _Where, 1u, _Val);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool SharedPtrIsEmpty(boost.jr* sharedPtr)
	{
		return *(int*)sharedPtr == 0;
	}

	unsafe internal static int IteratorDifference(std.ij* iterator, std.ix* _Right)
	{
		// The byte distance is divided by the 8-byte element size to give an element count.
		return (*(int*)iterator - (*(int*)_Right)) >> 3;
	}

	/// <summary>
	/// Range is half-open: begin is inside, end is not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool VectorContains(std.mg* vector, boost.jr* _Ptr)
	{
		return (uint)_Ptr < (uint)(*(int*)((IntPtr)(void*)vector + 4)) && (uint)(*(int*)vector) <= (uint)_Ptr;
	}

	/// <summary>
	/// Swaps both the object pointer and the counter pointer, leaving reference counts untouched.
	/// </summary>
	unsafe internal static void SwapSharedPtrs(boost.jr* self, boost.jr* other)
	{
		SinglePCMDataStorage* storage = (SinglePCMDataStorage*)(*(int*)self);
		*(int*)self = *(int*)other;
		*(int*)other = (int)storage;
		boost.detail.sp_counted_base* counter = (boost.detail.sp_counted_base*)(*(int*)((IntPtr)(void*)other + 4));
		*(int*)((IntPtr)(void*)other + 4) = *(int*)((IntPtr)(void*)self + 4);
		*(int*)((IntPtr)(void*)self + 4) = (int)counter;
	}

	unsafe internal static int ConstIteratorDifference(std.ix* iterator, std.ix* _Right)
	{
		return (*(int*)iterator - (*(int*)_Right)) >> 3;
	}

	unsafe internal static std._Nonscalar_ptr_iterator_tag GetIteratorCategory(boost.jr* first, boost.jr* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	unsafe internal static boost.jr* UninitializedCopy(boost.jr* _First, boost.jr* _Last, boost.jr* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				Module1.azdm(_Dest, _First);
				_Dest = (boost.jr*)((IntPtr)(void*)_Dest + 8);
				_First = (boost.jr*)((IntPtr)(void*)_First + 8);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	unsafe internal static boost.jr* UninitializedMove(boost.jr* _First, boost.jr* _Last, boost.jr* _Dest, std.og* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return Module1.agkk(_First, _Last, _Dest, _Al, 0, tag);
	}

	unsafe internal static boost.jr* UnwrapSharedPtr(boost.jr* _Src)
	{
		return _Src;
	}

	unsafe internal static void FillRange(boost.jr* _First, boost.jr* _Last, boost.jr* _Val)
	{
		if (_First != _Last)
		{
			do
			{
				Module1.agje(_First, _Val);
				_First = (boost.jr*)((IntPtr)(void*)_First + 8);
			}
			while (_First != _Last);
		}
	}

	unsafe internal static boost.jr* CopyBackward(boost.jr* _First, boost.jr* _Last, boost.jr* _Dest, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (boost.jr*)((IntPtr)(void*)_Last - 8);
				_Dest = (boost.jr*)((IntPtr)(void*)_Dest - 8);
				Module1.agje(_Dest, _Last);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	unsafe internal static void DestroyRange(boost.jr* _First, boost.jr* _Last, std.og* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				uint counter = (uint)(*(int*)((IntPtr)(void*)_First + 4));
				if (counter != 0u)
				{
					Module1.vbt(counter);
				}
				_First = (boost.jr*)((IntPtr)(void*)_First + 8);
			}
			while (_First != _Last);
		}
	}

	unsafe internal static boost.jr* GetNullSharedPtr(boost.jr* value)
	{
		return null;
	}

	unsafe internal static void SwapStoragePointers(SinglePCMDataStorage** _Left, SinglePCMDataStorage** _Right)
	{
		SinglePCMDataStorage* saved = *_Left;
		*_Left = *_Right;
		*_Right = saved;
	}

	unsafe internal static std.ij* VectorInsert(std.mg* vector, std.ij* result, std.ix _Where, uint _Count, boost.jr* _Val)
	{
		Module1.aggk(vector, result, _Where, _Count, _Val);
		return result;
	}

	internal static void NoOperation()
	{
	}

	unsafe internal static boost.jr* ForwardSharedPtrArg(boost.jr* _Arg)
	{
		return _Arg;
	}

	unsafe internal static void DestroySharedPtr(std.og* allocator, boost.jr* _Ptr)
	{
		uint counter = (uint)(*(int*)((IntPtr)(void*)_Ptr + 4));
		if (counter != 0u)
		{
			Module1.vbt(counter);
		}
	}

	unsafe internal static boost.jr* MoveSharedPtrArg(boost.jr* _Arg)
	{
		return _Arg;
	}

	unsafe internal static boost.jr* ForwardSharedPtrRef(boost.jr* _Arg)
	{
		return _Arg;
	}

	unsafe internal static SinglePCMDataStorage** ForwardStoragePointer(SinglePCMDataStorage** _Arg)
	{
		return _Arg;
	}

	unsafe internal static void DestroySharedPtrRebound(std.oy* _Al, boost.jr* _Ptr)
	{
		uint counter = (uint)(*(int*)((IntPtr)(void*)_Ptr + 4));
		if (counter != 0u)
		{
			Module1.vbt(counter);
		}
	}

	unsafe internal static boost.jr* MoveSharedPtrRef(boost.jr* _Arg)
	{
		return _Arg;
	}

	unsafe internal static void DestroySharedPtrWithAllocator(std.oy* allocator, boost.jr* _Ptr)
	{
		uint counter = (uint)(*(int*)((IntPtr)(void*)_Ptr + 4));
		if (counter != 0u)
		{
			Module1.vbt(counter);
		}
	}

	/// <summary>
	/// The counter is released first; bit 1 of flags then decides whether the shared pointer's own
	/// memory is freed.
	/// </summary>
	unsafe internal static void* DeleteSharedPtr(boost.jr* sharedPtr, uint flags)
	{
		uint counter = (uint)(*(int*)((IntPtr)(void*)sharedPtr + 4));
		if (counter != 0u)
		{
			Module1.vbt(counter);
		}
		if ((flags & 1u) != 0u)
		{
			Module1.delete(sharedPtr);
		}
		return sharedPtr;
	}

	internal static int GetMaxInt()
	{
		return int.MaxValue;
	}

	/// <summary>
	/// Bytes are compared as unsigned values. An empty first range is always equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool RangesEqual(sbyte* _First1, sbyte* _Last1, sbyte* _First2)
	{
		sbyte* first = _First1;
		sbyte* second = _First2;
		for (int remaining = (int)(_Last1 - _First1); remaining != 0; remaining--)
		{
			if (*(byte*)first != *(byte*)second)
			{
				return false;
			}
			first++;
			second++;
		}
		return true;
	}

	unsafe internal static void InitLocaleIdE()
	{
		Module1.hch = Module1.acsz();
	}

	unsafe internal static void InitLocaleIdF()
	{
		Module1.hdu = Module1.acsz();
	}

	unsafe internal static void InitErrorCategoryC()
	{
		Module1.hcq = Module1.acsx();
	}

	/// <summary>
	/// The table starts at offset 260. The char is cast to an unsigned byte before indexing, so
	/// negative chars use entries 128 to 255 instead of reading before the table.
	/// </summary>
#if BUILD_DUPLICATES // a second copy: the one built is named in the README
	unsafe internal static sbyte TranslateChar(boost.re_detail.aoh* traits, sbyte c)
	{
		return *(sbyte*)((IntPtr)(void*)traits + (byte)c + 260);
	}
#endif

	internal static boost.regex_constants._match_flags MatchFlagsAnd(boost.regex_constants._match_flags m1, boost.regex_constants._match_flags m2)
	{
		return m1 & m2;
	}

	internal static boost.regex_constants._match_flags MatchFlagsOr(boost.regex_constants._match_flags m1, boost.regex_constants._match_flags m2)
	{
		return m1 | m2;
	}

	unsafe internal static boost.regex_constants._match_flags* MatchFlagsOrAssign(boost.regex_constants._match_flags* m1, boost.regex_constants._match_flags m2)
	{
		*(int*)m1 = (*(int*)m1 | (int)m2);
		return m1;
	}

	unsafe internal static uint CharToUInt(boost.alm* traits, sbyte v)
	{
		return (uint)v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool NameLess(boost.re_detail.named_subexpressions.name* self, boost.re_detail.named_subexpressions.name* other)
	{
		return *(int*)((IntPtr)(void*)self + 4) < *(int*)((IntPtr)(void*)other + 4);
	}

	/// <summary>
	/// Both the implementation pointer and the counter start null, so destroying an unassigned
	/// wildcard releases nothing.
	/// </summary>
	unsafe internal static boost.dos_wildcard* ConstructWildcard(boost.dos_wildcard* wildcard)
	{
		*(int*)wildcard = 0;
		*(int*)((IntPtr)(void*)wildcard + 4) = 0;
		return wildcard;
	}

	unsafe internal static void ReleaseWildcardBase(boost.ayx* wildcardBase)
	{
		uint counter = (uint)(*(int*)((IntPtr)(void*)wildcardBase + 4));
		if (counter != 0u)
		{
			Module1.vbt(counter);
		}
	}

	unsafe internal static void DestroyWildcard(boost.dos_wildcard* wildcard)
	{
		uint counter = (uint)(*(int*)((IntPtr)(void*)wildcard + 4));
		if (counter != 0u)
		{
			Module1.vbt(counter);
		}
	}

	/// <summary>
	/// The end pointer is found by scanning to the NUL. An empty string gives an empty range. Case
	/// is always ignored in this overload.
	/// </summary>
	unsafe internal static boost.dos_wildcard* ConstructWildcardFrom(boost.dos_wildcard* wildcard, sbyte* wild)
	{
		sbyte* end = wild;
		if (*wild != 0)
		{
			do
			{
				end++;
			}
			while (end[0] != 0);
		}
		int length = (int)(end - wild);
		Module1.agmg(wildcard, wild, length + wild, true);
		return wildcard;
	}

	/// <summary>
	/// String layout: with capacity at offset 20 of 16 or more, the text is on the heap through the
	/// pointer at 0. Otherwise it sits inline at offset 0. The length is at offset 16.
	/// </summary>
	unsafe internal static boost.dos_wildcard* ConstructWildcardFrom(boost.dos_wildcard* wildcard, std.cl* wild)
	{
		sbyte* start;
		uint capacity = (uint)(*(int*)((IntPtr)(void*)wild + 20));
		sbyte* data;
		if (16u <= capacity)
		{
			data = (sbyte*)(*(int*)wild);
		}
		else
		{
			data = (sbyte*)wild;
		}
		uint length = (uint)(*(int*)((IntPtr)(void*)wild + 16));
		if (16u <= capacity)
		{
			start = (sbyte*)(*(int*)wild);
		}
		else
		{
			start = (sbyte*)wild;
		}
		Module1.agmg(wildcard, start, data + length, true);
		return wildcard;
	}

	unsafe internal static boost.dos_wildcard* ConstructWildcardFrom(boost.dos_wildcard* wildcard, boost.dos_wildcard* wild)
	{
		Module1.agmm((boost.ayx*)wildcard, (boost.ayx*)wild);
		return wildcard;
	}

	unsafe internal static boost.dos_wildcard* ConstructWildcardWithCase(boost.dos_wildcard* wildcard, sbyte* wild, [MarshalAs(UnmanagedType.U1)] bool ignore_case)
	{
		sbyte* end = wild;
		if (*wild != 0)
		{
			do
			{
				end++;
			}
			while (end[0] != 0);
		}
		int length = (int)(end - wild);
		Module1.agmg(wildcard, wild, length + wild, ignore_case);
		return wildcard;
	}

	unsafe internal static boost.dos_wildcard* ConstructWildcardWithCase(boost.dos_wildcard* wildcard, std.cl* wild, [MarshalAs(UnmanagedType.U1)] bool ignore_case)
	{
		sbyte* start;
		uint capacity = (uint)(*(int*)((IntPtr)(void*)wild + 20));
		sbyte* data;
		if (16u <= capacity)
		{
			data = (sbyte*)(*(int*)wild);
		}
		else
		{
			data = (sbyte*)wild;
		}
		uint length = (uint)(*(int*)((IntPtr)(void*)wild + 16));
		if (16u <= capacity)
		{
			start = (sbyte*)(*(int*)wild);
		}
		else
		{
			start = (sbyte*)wild;
		}
		Module1.agmg(wildcard, start, data + length, ignore_case);
		return wildcard;
	}

	/// <summary>
	/// The whole NUL-terminated text must match; an empty text is passed as an empty range.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool WildcardMatch(boost.dos_wildcard* wildcard, sbyte* text)
	{
		sbyte* end = text;
		if (*text != 0)
		{
			do
			{
				end++;
			}
			while (end[0] != 0);
		}
		int length = (int)(end - text);
		boost.dos_wildcard_implementation* implementation = (boost.dos_wildcard_implementation*)(*(int*)wildcard);
		return Module1.agni(text, length + text, (boost.als*)implementation, boost.regex_constants._match_flags.match_default);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool WildcardMatchText(boost.dos_wildcard* wildcard, sbyte* text)
	{
		sbyte* end = text;
		if (*text != 0)
		{
			do
			{
				end++;
			}
			while (end[0] != 0);
		}
		int length = (int)(end - text);
		boost.dos_wildcard_implementation* implementation = (boost.dos_wildcard_implementation*)(*(int*)wildcard);
		return Module1.agni(text, length + text, (boost.als*)implementation, boost.regex_constants._match_flags.match_default);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool WildcardMatchText(boost.dos_wildcard* wildcard, std.cl* text)
	{
		return Module1.agme(wildcard, text);
	}

	/// <summary>
	/// Matches the range [p1, p2), which need not be NUL-terminated.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool WildcardMatchRange(boost.dos_wildcard* wildcard, sbyte* p1, sbyte* p2)
	{
		boost.dos_wildcard_implementation* implementation = (boost.dos_wildcard_implementation*)(*(int*)wildcard);
		return Module1.agni(p1, p2, (boost.als*)implementation, boost.regex_constants._match_flags.match_default);
	}

	unsafe internal static boost.dos_wildcard_implementation* ConstructWildcardImpl(boost.dos_wildcard_implementation* implementation)
	{
		*(int*)implementation = 0;
		*(int*)((IntPtr)(void*)implementation + 4) = 0;
		return implementation;
	}

	unsafe internal static boost.ayx* ConstructWildcardBase(boost.ayx* wildcardBase)
	{
		*(int*)wildcardBase = 0;
		*(int*)((IntPtr)(void*)wildcardBase + 4) = 0;
		return wildcardBase;
	}

	/// <summary>
	/// The implementation pointer is the first field of the wildcard base. The counter at offset 4
	/// is released separately when the wildcard is destroyed.
	/// </summary>
	unsafe internal static boost.dos_wildcard_implementation* GetWildcardImpl(boost.ayx* wildcardBase)
	{
		return (boost.dos_wildcard_implementation*)(*(int*)wildcardBase);
	}
}
