/*
 * Copies, initialises, compares and converts fixed-layout performance records by reading and
 * writing raw bytes at fixed offsets behind unmanaged pointers. asmk copies a whole
 * CPerformanceData by handing sub-records to helper copy routines and then copying six three-byte
 * slots itself. asml and asmm pass three sub-records to a CDMStream in turn and stop at the first
 * failure. Several small record types follow one pattern: an initialiser writes defaults that
 * include a trailing three-byte group, and the matching copy routine copies the data bytes but
 * never that group. The effect-descriptor routines convert between SFxDescriptor and the CMFXData
 * and CIFXData layouts, and compare descriptors field by field.
 */
using System;
using System.Runtime.InteropServices;
using DrariVio.Z104A.V1_00;
using DrariVio.Z104A.V1_00.XFoMan;
using SPad = DrariVio.Z104A.V1_00.XFoMan.SPad;
using SGenParams = DrariVio.Z104A.V1_00.XFoMan.SGenParams;
using SInputSetUp = DrariVio.Z104A.V1_00.XFoMan.SInputSetUp;
using SEnsemble = DrariVio.Z104A.V1_00.XFoMan.SEnsemble;
using SArrgParams = DrariVio.Z104A.V1_00.XFoMan.SArrgParams;
using CPStyle = DrariVio.Z104A.V1_00.XFoMan.CPStyle;
using STrackParams = DrariVio.Z104A.V1_00.XFoMan.STrackParams;

internal partial class Module1
{
	/// <summary>
	/// Copies rkoPerformanceData into thisPtr piece by piece. Three sub-records go through their
	/// own copy routines, then five 1568-byte blocks from offset 2688, then six three-byte slots at
	/// offsets 0 to 15.
	/// </summary>
	internal unsafe static void asmk(CPerformanceData* thisPtr, CPerformanceData* rkoPerformanceData)
	{
		aswh((CPerfCommonParams*)((IntPtr)thisPtr + 94), (CPerfCommonParams*)((IntPtr)rkoPerformanceData + 94));
		aswu((TXFoArrInfo*)((IntPtr)thisPtr + 18), (TXFoArrInfo*)((IntPtr)rkoPerformanceData + 18));
		asuo((CPStyle.SPStyleData*)((IntPtr)thisPtr + 112), (CPStyle.SPStyleData*)((IntPtr)rkoPerformanceData + 112));
		CPerformanceData* ptr = (CPerformanceData* )((IntPtr)thisPtr + 2688);
		// num is the distance between the two records, so num + ptr addresses the same offset in
		// the source that ptr addresses in the destination; with the destination at 1000 and the
		// source at 5000, ptr 3688 pairs with 7688.
		nint num = (nint)rkoPerformanceData - (nint)thisPtr;
		// Five passes at stride 1568 cover offsets 2688 to 10527 (2688 + 5 * 1568 - 1).
		for (uint i = 5u; i > 0u; i--)
		{
			ashs((CPRealT.SPRealTData*)ptr, (CPRealT.SPRealTData*)(checked((nint)unchecked(num + (nint)ptr))));
			ptr = (CPerformanceData* )((IntPtr)ptr + 1568);
		}
		// Each three-byte slot is copied only when the two addresses differ, so copying a record
		// onto itself writes nothing here. The slots start at 0, 3, 6, 9, 12 and 15, the same
		// slots that asmp and asmo fill.
		if (thisPtr != (CPerformanceData* )rkoPerformanceData)
		{
			*(sbyte*)thisPtr = *(sbyte*)rkoPerformanceData;
			*((sbyte*)thisPtr + 1) = *((sbyte*)rkoPerformanceData + 1);
			*((sbyte*)thisPtr + 2) = *((sbyte*)rkoPerformanceData + 2);
		}
		CPerformanceData* ptr2 = (CPerformanceData* )((IntPtr)rkoPerformanceData + 3);
		CPerformanceData* ptr3 = (CPerformanceData* )((IntPtr)thisPtr + 3);
		if (ptr3 != ptr2)
		{
			*(sbyte*)ptr3 = *(sbyte*)ptr2;
			*((sbyte*)ptr3 + 1) = *((sbyte*)ptr2 + 1);
			*((sbyte*)ptr3 + 2) = *((sbyte*)ptr2 + 2);
		}
		CPerformanceData* ptr4 = (CPerformanceData* )((IntPtr)rkoPerformanceData + 6);
		CPerformanceData* ptr5 = (CPerformanceData* )((IntPtr)thisPtr + 6);
		if (ptr5 != ptr4)
		{
			*(sbyte*)ptr5 = *(sbyte*)ptr4;
			*((sbyte*)ptr5 + 1) = *((sbyte*)ptr4 + 1);
			*((sbyte*)ptr5 + 2) = *((sbyte*)ptr4 + 2);
		}
		CPerformanceData* ptr6 = (CPerformanceData* )((IntPtr)rkoPerformanceData + 9);
		CPerformanceData* ptr7 = (CPerformanceData* )((IntPtr)thisPtr + 9);
		if (ptr7 != ptr6)
		{
			*(sbyte*)ptr7 = *(sbyte*)ptr6;
			*((sbyte*)ptr7 + 1) = *((sbyte*)ptr6 + 1);
			*((sbyte*)ptr7 + 2) = *((sbyte*)ptr6 + 2);
		}
		CPerformanceData* ptr8 = (CPerformanceData* )((IntPtr)rkoPerformanceData + 12);
		CPerformanceData* ptr9 = (CPerformanceData* )((IntPtr)thisPtr + 12);
		if (ptr9 != ptr8)
		{
			*(sbyte*)ptr9 = *(sbyte*)ptr8;
			*((sbyte*)ptr9 + 1) = *((sbyte*)ptr8 + 1);
			*((sbyte*)ptr9 + 2) = *((sbyte*)ptr8 + 2);
		}
		CPerformanceData* ptr10 = (CPerformanceData* )((IntPtr)rkoPerformanceData + 15);
		CPerformanceData* ptr11 = (CPerformanceData* )((IntPtr)thisPtr + 15);
		if (ptr11 != ptr10)
		{
			*(sbyte*)ptr11 = *(sbyte*)ptr10;
			*((sbyte*)ptr11 + 1) = *((sbyte*)ptr10 + 1);
			*((sbyte*)ptr11 + 2) = *((sbyte*)ptr10 + 2);
		}
	}

	/// <summary>
	/// Passes the sub-records at offsets 18, 108 and 8956 to the stream in that order. The first
	/// false return ends the call with false, and the later parts are not visited.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool asml(CPerformanceData* thisPtr, CDMStream* roDMStream)
	{
		if (!asww((TXFoArrInfo*)((IntPtr)thisPtr + 18), roDMStream))
		{
			return false;
		}
		if (!asul((CPStyle*)((IntPtr)thisPtr + 108), roDMStream))
		{
			return false;
		}
		return ashp((CPRealT*)((IntPtr)thisPtr + 8956), roDMStream);
	}

	/// <summary>
	/// Mirrors asml over the same offsets and in the same order, using the other set of helpers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool asmm(CPerformanceData* thisPtr, CDMStream* roDMStream)
	{
		if (!aswx((TXFoArrInfo*)((IntPtr)thisPtr + 18), roDMStream))
		{
			return false;
		}
		if (!asum((CPStyle*)((IntPtr)thisPtr + 108), roDMStream))
		{
			return false;
		}
		return ashq((CPRealT*)((IntPtr)thisPtr + 8956), roDMStream);
	}

	internal unsafe static uint asmn(CPerformanceData* thisPtr, byte bySysTrack, byte byIdx)
	{
		STrackParams* ptr;
		// Tracks 0 to 3 depend on byIdx. 3244 + byIdx * 1568 equals 2688 + byIdx * 1568 + 556,
		// which lands inside block byIdx of asmk's loop; bySysTrack 2 with byIdx 1 gives 3244 +
		// 1568 + 480 = 5292.
		if (bySysTrack <= 3)
		{
			ptr = (STrackParams*)((IntPtr)thisPtr + byIdx * 1568 + bySysTrack * 240 + 3244);
		}
		else if (bySysTrack <= 11)
		{
			// Tracks 4 to 11 are rebased to 0, so track 4 reads offset 716 and track 11 reads 716
			// + 7 * 240 = 2396.
			ptr = (STrackParams*)((IntPtr)thisPtr + (bySysTrack - 4) * 240 + 716);
		}
		else if (bySysTrack <= 27)
		{
			// Tracks 12 to 27 use the raw track number: track 12 reads 12 * 240 + 7672 = 10552.
			ptr = (STrackParams*)((IntPtr)thisPtr + bySysTrack * 240 + 7672);
		}
		else if (bySysTrack <= 43)
		{
			// Track 28 reads 28 * 240 + 13524 = 20244, and track 43 reads 23844.
			ptr = (STrackParams*)((IntPtr)thisPtr + bySysTrack * 240 + 13524);
		}
		else
		{
			// Tracks above 43 return 0, which callers cannot tell apart from a stored value of 0.
			return 0u;
		}
		if (ptr == null)
		{
			return 0u;
		}
		// The result is the first four bytes at the computed offset, reinterpreted as unsigned.
		return (uint)(*(int*)ptr);
	}

	/// <summary>
	/// Writes the triplet into the slot at offset (byIdx + 1) * 3, so byIdx 0 to 4 reach offsets 3
	/// to 15. A first byte of 255 leaves the slot unchanged.
	/// </summary>
	internal unsafe static void asmo(CPerformanceData* thisPtr, STriplet* rktTriplet, byte byIdx)
	{
		byte firstByte = *(byte*)rktTriplet;
		if (firstByte != 255)
		{
			CPerformanceData* ptr = (CPerformanceData* )((IntPtr)thisPtr + (byIdx + 1) * 3);
			// The address check skips the copy when the triplet already lives in that slot.
			if (ptr != (CPerformanceData* )rktTriplet)
			{
				*(byte*)ptr = firstByte;
				*((sbyte*)ptr + 1) = *((sbyte*)rktTriplet + 1);
				*((sbyte*)ptr + 2) = *((sbyte*)rktTriplet + 2);
			}
		}
	}

	/// <summary>
	/// Slot 0 counterpart of asmo. It uses the same 255 skip rule and makes no write when source
	/// and destination coincide.
	/// </summary>
	internal unsafe static void asmp(CPerformanceData* thisPtr, STriplet* rktTriplet)
	{
		byte firstByte = *(byte*)rktTriplet;
		if (firstByte != 255 && thisPtr != (CPerformanceData* )rktTriplet)
		{
			*(byte*)thisPtr = firstByte;
			*((sbyte*)thisPtr + 1) = *((sbyte*)rktTriplet + 1);
			*((sbyte*)thisPtr + 2) = *((sbyte*)rktTriplet + 2);
		}
	}

	/// <summary>
	/// Returns the address of the int at byte 4 rather than its value, so callers can write through
	/// it.
	/// </summary>
	internal unsafe static int* asmt(vm* thisPtr)
	{
		return (int*)((sbyte*)thisPtr + 4);
	}

	/// <summary>
	/// Same as asmt, but for the int at byte 8.
	/// </summary>
	internal unsafe static int* asmu(vm* thisPtr)
	{
		return (int*)((sbyte*)thisPtr + 8);
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static COldPerformancesChunkReader* asnd(COldPerformancesChunkReader* rthis)
	{
		return rthis;
	}

	/// <summary>
	/// Writes defaults and returns the same pointer. Bytes 44 to 46 get 15, 0, 0; the ints at 0 and
	/// 40 and byte 4 get zero; bytes 5 to 39 are left as they were.
	/// </summary>
	internal unsafe static SGeneralInfo* asny(SGeneralInfo* thisPtr)
	{
		*((sbyte*)thisPtr + 44) = 15;
		*((sbyte*)thisPtr + 45) = 0;
		*((sbyte*)thisPtr + 46) = 0;
		*(int*)thisPtr = 0;
		*((sbyte*)thisPtr + 4) = 0;
		*(int*)((sbyte*)thisPtr + 40) = 0;
		return thisPtr;
	}

	/// <summary>
	/// Copies 33 bytes from offset 4 (bytes 4 to 36) and the int at 40. The int at 0, bytes 37 to
	/// 39 and the group at 44 to 46 keep their current values.
	/// </summary>
	internal unsafe static void asnz(SGeneralInfo* thisPtr, SGeneralInfo* rktGeneralInfo)
	{
		SGeneralInfo* ptr = (SGeneralInfo* )((IntPtr)thisPtr + 4);
		nint num = (nint)rktGeneralInfo - (nint)thisPtr;
		// Each pass reads through the fixed distance num, so every source byte comes from the same
		// offset as its destination byte.
		for (uint i = 33u; i > 0u; i--)
		{
			*(sbyte*)ptr = *(sbyte*)(checked((nint)unchecked(num + (nint)ptr)));
			ptr = (SGeneralInfo* )((IntPtr)ptr + 1);
		}
		*(int*)((sbyte*)thisPtr + 40) = *(int*)((sbyte*)rktGeneralInfo + 40);
	}

	/// <summary>
	/// Sets bytes 0 to 3 to 2, 1, 0, 60 and zeroes the int at 4 and byte 8, then returns the
	/// pointer. asol makes the same writes without returning it.
	/// </summary>
	internal unsafe static SGenParams* asok(SGenParams* thisPtr)
	{
		*(sbyte*)thisPtr = 2;
		*((sbyte*)thisPtr + 1) = 1;
		*((sbyte*)thisPtr + 2) = 0;
		*((sbyte*)thisPtr + 3) = 60;
		*(int*)((sbyte*)thisPtr + 4) = 0;
		*((sbyte*)thisPtr + 8) = 0;
		return thisPtr;
	}

	internal unsafe static void asol(SGenParams* thisPtr)
	{
		*(sbyte*)thisPtr = 2;
		*((sbyte*)thisPtr + 1) = 1;
		*((sbyte*)thisPtr + 2) = 0;
		*((sbyte*)thisPtr + 3) = 60;
		*(int*)((sbyte*)thisPtr + 4) = 0;
		*((sbyte*)thisPtr + 8) = 0;
	}

	/// <summary>
	/// Copies the same fields that asok sets, one at a time: bytes 0 to 3, the int at 4 and byte 8.
	/// </summary>
	internal unsafe static void asom(SGenParams* thisPtr, SGenParams* rktGenParams)
	{
		*(sbyte*)thisPtr = *(sbyte*)rktGenParams;
		*((sbyte*)thisPtr + 1) = *((sbyte*)rktGenParams + 1);
		*((sbyte*)thisPtr + 2) = *((sbyte*)rktGenParams + 2);
		*((sbyte*)thisPtr + 3) = *((sbyte*)rktGenParams + 3);
		*(int*)((sbyte*)thisPtr + 4) = *(int*)((sbyte*)rktGenParams + 4);
		*((sbyte*)thisPtr + 8) = *((sbyte*)rktGenParams + 8);
	}

	/// <summary>
	/// Sets bytes 2 to 4 to 17, 0, 0 and zeroes bytes 0 and 1, then returns the pointer.
	/// </summary>
	internal unsafe static SInputSetUp* asox(SInputSetUp* thisPtr)
	{
		*((sbyte*)thisPtr + 2) = 17;
		*((sbyte*)thisPtr + 3) = 0;
		*((sbyte*)thisPtr + 4) = 0;
		*(sbyte*)thisPtr = 0;
		*((sbyte*)thisPtr + 1) = 0;
		return thisPtr;
	}

	/// <summary>
	/// Copies only byte 1; byte 0 and the group at 2 to 4 are left untouched.
	/// </summary>
	internal unsafe static void asoy(SInputSetUp* thisPtr, SInputSetUp* rktMasterTransposeParams)
	{
		*((sbyte*)thisPtr + 1) = *((sbyte*)rktMasterTransposeParams + 1);
	}

	/// <summary>
	/// Sets bytes 12 to 14 to 18, 0, 1 and writes fixed defaults into bytes 0 to 11, two of them
	/// negative as signed bytes, then returns the pointer.
	/// </summary>
	internal unsafe static SEnsemble* aspj(SEnsemble* thisPtr)
	{
		*((sbyte*)thisPtr + 12) = 18;
		*((sbyte*)thisPtr + 13) = 0;
		*((sbyte*)thisPtr + 14) = 1;
		*(sbyte*)thisPtr = 0;
		*((sbyte*)thisPtr + 1) = -34;
		*((sbyte*)thisPtr + 2) = 0;
		*((sbyte*)thisPtr + 3) = -2;
		*((sbyte*)thisPtr + 4) = 4;
		*((sbyte*)thisPtr + 5) = 2;
		*((sbyte*)thisPtr + 6) = 0;
		*((sbyte*)thisPtr + 7) = 2;
		*((sbyte*)thisPtr + 8) = 1;
		*((sbyte*)thisPtr + 9) = 0;
		*((sbyte*)thisPtr + 10) = 2;
		*((sbyte*)thisPtr + 11) = 0;
		return thisPtr;
	}

	/// <summary>
	/// Copies bytes 0 to 11 one by one; the bytes 12 to 14 set by aspj stay as they were.
	/// </summary>
	internal unsafe static void aspk(SEnsemble* thisPtr, SEnsemble* rktEnsemble)
	{
		*(sbyte*)thisPtr = *(sbyte*)rktEnsemble;
		*((sbyte*)thisPtr + 1) = *((sbyte*)rktEnsemble + 1);
		*((sbyte*)thisPtr + 2) = *((sbyte*)rktEnsemble + 2);
		*((sbyte*)thisPtr + 3) = *((sbyte*)rktEnsemble + 3);
		*((sbyte*)thisPtr + 4) = *((sbyte*)rktEnsemble + 4);
		*((sbyte*)thisPtr + 5) = *((sbyte*)rktEnsemble + 5);
		*((sbyte*)thisPtr + 6) = *((sbyte*)rktEnsemble + 6);
		*((sbyte*)thisPtr + 7) = *((sbyte*)rktEnsemble + 7);
		*((sbyte*)thisPtr + 8) = *((sbyte*)rktEnsemble + 8);
		*((sbyte*)thisPtr + 9) = *((sbyte*)rktEnsemble + 9);
		*((sbyte*)thisPtr + 10) = *((sbyte*)rktEnsemble + 10);
		*((sbyte*)thisPtr + 11) = *((sbyte*)rktEnsemble + 11);
	}

	/// <summary>
	/// Copies 14 bytes: bytes 0 and 1 directly, then 12 bytes from offset 2 through the fixed
	/// distance num.
	/// </summary>
	internal unsafe static void aspw(SScale* thisPtr, SScale* rktScale)
	{
		*(sbyte*)thisPtr = *(sbyte*)rktScale;
		*((sbyte*)thisPtr + 1) = *((sbyte*)rktScale + 1);
		SScale* ptr = (SScale* )((IntPtr)thisPtr + 2);
		nint num = (nint)rktScale - (nint)thisPtr;
		for (uint i = 12u; i > 0u; i--)
		{
			*(sbyte*)ptr = *(sbyte*)(checked((nint)unchecked(num + (nint)ptr)));
			ptr = (SScale*)((IntPtr)ptr + 1);
		}
	}

	/// <summary>
	/// Two blocks are equal only when the short at 0 and the 64 bytes from offset 2 all match, 66
	/// bytes in all. The first difference returns false at once.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool asqh(FxPackData* thisPtr, FxPackData* rktFxPackData)
	{
		if (*(short*)thisPtr != *(short*)rktFxPackData)
		{
			return false;
		}
		byte* ptr = (byte*)rktFxPackData + 2;
		byte* ptr2 = (byte*)thisPtr + 2;
		for (int i = 0; i < 64; i++)
		{
			if (ptr2[i] != ptr[i])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Compares byte 21 and byte 8 first; only when both match is the 66-byte block at offset 22
	/// compared through asqh.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool asqk(SFxDescriptor* thisPtr, SFxDescriptor* rktFxDescriptor)
	{
		bool result;
		if (*((sbyte*)thisPtr + 21) == *((sbyte*)rktFxDescriptor + 21) && *((sbyte*)thisPtr + 8) == *((sbyte*)rktFxDescriptor + 8))
		{
			SFxDescriptor* ptr = (SFxDescriptor* )((IntPtr)thisPtr + 22);
			SFxDescriptor* ptr2 = (SFxDescriptor* )((IntPtr)rktFxDescriptor + 22);
			result = asqh((FxPackData*)ptr, (FxPackData*)ptr2);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same as asqk, but keys on the int at 16 instead of byte 21.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool asql(SFxDescriptor* thisPtr, SFxDescriptor* rktFxDescriptor)
	{
		bool result;
		if (*(int*)((sbyte*)thisPtr + 16) == *(int*)((sbyte*)rktFxDescriptor + 16) && *((sbyte*)thisPtr + 8) == *((sbyte*)rktFxDescriptor + 8))
		{
			SFxDescriptor* ptr = (SFxDescriptor* )((IntPtr)thisPtr + 22);
			SFxDescriptor* ptr2 = (SFxDescriptor* )((IntPtr)rktFxDescriptor + 22);
			result = asqh((FxPackData*)ptr, (FxPackData*)ptr2);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Fills a descriptor from a CMFXData: byte 0 goes to 8, bytes 72 and 73 go to 20 and 21, and
	/// 64 bytes move from 8 to 24. The int at 4 is cut to the short at 22, keeping its low 16 bits
	/// (70000 becomes 4464). Bytes 22 to 87 then form the block that asqh compares.
	/// </summary>
	internal unsafe static void asqj(SFxDescriptor* thisPtr, CMFXData* rktFx)
	{
		*((sbyte*)thisPtr + 8) = *(sbyte*)rktFx;
		*((sbyte*)thisPtr + 20) = *((sbyte*)rktFx + 72);
		*((sbyte*)thisPtr + 21) = *((sbyte*)rktFx + 73);
		*(short*)((sbyte*)thisPtr + 22) = (short)(*(int*)((sbyte*)rktFx + 4));
		int num = 0;
		SFxDescriptor* ptr = (SFxDescriptor* )((IntPtr)thisPtr + 24);
		CMFXData* ptr2 = (CMFXData* )((IntPtr)rktFx + 8);
		do
		{
			*((sbyte*)ptr + num) = *((sbyte*)ptr2 + num);
			num++;
		}
		while (num < 64);
	}

	/// <summary>
	/// Refreshes only the short at 22 and the 64 bytes at 24 from the CMFXData; the bytes at 8, 20
	/// and 21 keep their values.
	/// </summary>
	internal unsafe static void asqq(SFxDescriptor* thisPtr, CMFXData* rkoMFX)
	{
		*(short*)((sbyte*)thisPtr + 22) = (short)(*(int*)((sbyte*)rkoMFX + 4));
		int num = 0;
		SFxDescriptor* ptr = (SFxDescriptor* )((IntPtr)thisPtr + 24);
		CMFXData* ptr2 = (CMFXData* )((IntPtr)rkoMFX + 8);
		do
		{
			*((sbyte*)ptr + num) = *((sbyte*)ptr2 + num);
			num++;
		}
		while (num < 64);
	}

	/// <summary>
	/// Fills a descriptor from a CIFXData. Byte 73 is read as signed and stored plus one as the int
	/// at 12, so -1 becomes 0 and 4 becomes 5; asqs subtracts the one again. Byte 72 goes to 9, and
	/// the int at 76 goes to 16, which asql compares.
	/// </summary>
	internal unsafe static void asqj(SFxDescriptor* thisPtr, CIFXData* rktFx)
	{
		*((sbyte*)thisPtr + 8) = *(sbyte*)rktFx;
		*((sbyte*)thisPtr + 9) = *((sbyte*)rktFx + 72);
		*(int*)((sbyte*)thisPtr + 12) = (sbyte)(*((sbyte*)rktFx + 73)) + 1;
		*(int*)((sbyte*)thisPtr + 16) = *(int*)((sbyte*)rktFx + 76);
		*(short*)((sbyte*)thisPtr + 22) = (short)(*(int*)((sbyte*)rktFx + 4));
		int num = 0;
		SFxDescriptor* ptr = (SFxDescriptor* )((IntPtr)thisPtr + 24);
		CIFXData* ptr2 = (CIFXData* )((IntPtr)rktFx + 8);
		do
		{
			*((sbyte*)ptr + num) = *((sbyte*)ptr2 + num);
			num++;
		}
		while (num < 64);
	}

	/// <summary>
	/// Writes the descriptor back into a CMFXData. The low 15 bits of the short at 22 become the
	/// int at 4, and its sign bit becomes 0 or 1 in byte 1, so a short holding 0x8005 gives 5 and
	/// 1.
	/// </summary>
	internal unsafe static void asqr(SFxDescriptor* thisPtr, CMFXData* roMFX)
	{
		*(sbyte*)roMFX = *((sbyte*)thisPtr + 8);
		*(int*)((sbyte*)roMFX + 4) = *(short*)((sbyte*)thisPtr + 22) & 32767;
		CMFXData* ptr;
		SFxDescriptor* ptr2;
		bool highBit = *(short*)((sbyte*)thisPtr + 22) < 0;
		*((sbyte*)roMFX + 1) = (sbyte)(highBit ? 1 : 0);
		*((sbyte*)roMFX + 72) = *((sbyte*)thisPtr + 20);
		*((sbyte*)roMFX + 73) = *((sbyte*)thisPtr + 21);
		int num = 0;
		ptr2 = (SFxDescriptor* )((IntPtr)thisPtr + 24);
		ptr = (CMFXData* )((IntPtr)roMFX + 8);
		do
		{
			*((sbyte*)ptr + num) = *((sbyte*)ptr2 + num);
			num++;
		}
		while (num < 64);
	}

	/// <summary>
	/// CIFXData counterpart of asqr with the same split of the short at 22. Byte 9 goes to 72, the
	/// int at 16 goes to 76, and the int at 12 is cut to a signed byte and reduced by one into byte
	/// 73, so 5 gives 4 and 0 gives -1.
	/// </summary>
	internal unsafe static void asqs(SFxDescriptor* thisPtr, CIFXData* roIFX)
	{
		*(sbyte*)roIFX = *((sbyte*)thisPtr + 8);
		*(int*)((sbyte*)roIFX + 4) = *(short*)((sbyte*)thisPtr + 22) & 32767;
		CIFXData* ptr;
		SFxDescriptor* ptr2;
		bool highBit = *(short*)((sbyte*)thisPtr + 22) < 0;
		*((sbyte*)roIFX + 1) = (sbyte)(highBit ? 1 : 0);
		*((sbyte*)roIFX + 72) = *((sbyte*)thisPtr + 9);
		*((sbyte*)roIFX + 73) = (sbyte)((sbyte)(*(int*)((sbyte*)thisPtr + 12)) - 1);
		*(int*)((sbyte*)roIFX + 76) = *(int*)((sbyte*)thisPtr + 16);
		int num = 0;
		ptr2 = (SFxDescriptor* )((IntPtr)thisPtr + 24);
		ptr = (CIFXData* )((IntPtr)roIFX + 8);
		do
		{
			*((sbyte*)ptr + num) = *((sbyte*)ptr2 + num);
			num++;
		}
		while (num < 64);
	}

	/// <summary>
	/// Sets bytes 5 to 7 to 20, 0, 0, zeroes bytes 0 to 4 and returns the pointer. asrc resets only
	/// bytes 0 to 4, and asrd copies only those.
	/// </summary>
	internal unsafe static SArrgParams* asrb(SArrgParams* thisPtr)
	{
		*((sbyte*)thisPtr + 5) = 20;
		*((sbyte*)thisPtr + 6) = 0;
		*((sbyte*)thisPtr + 7) = 0;
		*(sbyte*)thisPtr = 0;
		*((sbyte*)thisPtr + 1) = 0;
		*((sbyte*)thisPtr + 2) = 0;
		*((sbyte*)thisPtr + 3) = 0;
		*((sbyte*)thisPtr + 4) = 0;
		return thisPtr;
	}

	internal unsafe static void asrc(SArrgParams* thisPtr)
	{
		*(sbyte*)thisPtr = 0;
		*((sbyte*)thisPtr + 1) = 0;
		*((sbyte*)thisPtr + 2) = 0;
		*((sbyte*)thisPtr + 3) = 0;
		*((sbyte*)thisPtr + 4) = 0;
	}

	internal unsafe static void asrd(SArrgParams* thisPtr, SArrgParams* rktArrgParams)
	{
		*(sbyte*)thisPtr = *(sbyte*)rktArrgParams;
		*((sbyte*)thisPtr + 1) = *((sbyte*)rktArrgParams + 1);
		*((sbyte*)thisPtr + 2) = *((sbyte*)rktArrgParams + 2);
		*((sbyte*)thisPtr + 3) = *((sbyte*)rktArrgParams + 3);
		*((sbyte*)thisPtr + 4) = *((sbyte*)rktArrgParams + 4);
	}

	/// <summary>
	/// Stores the top byte, the second byte and the lowest byte of kdwData in that order, dropping
	/// bits 8 to 15; 0x11223344 gives 0x11, 0x22, 0x44.
	/// </summary>
	internal unsafe static STriplet* vam(STriplet* thisPtr, uint kdwData)
	{
		*(sbyte*)thisPtr = unchecked((sbyte)(kdwData >> 24));
		*((sbyte*)thisPtr + 1) = unchecked((sbyte)(kdwData >> 16));
		*((sbyte*)thisPtr + 2) = unchecked((sbyte)kdwData);
		return thisPtr;
	}

	/// <summary>
	/// Sets bytes 0 to 2 to -1 and bytes 14 to 16 to 8, 0, 0, then fills bytes 3 to 13 through asrq
	/// and returns the pointer.
	/// </summary>
	internal unsafe static SPad* asrp(SPad* thisPtr)
	{
		*(sbyte*)thisPtr = -1;
		*((sbyte*)thisPtr + 1) = -1;
		*((sbyte*)thisPtr + 2) = -1;
		*((sbyte*)thisPtr + 14) = 8;
		*((sbyte*)thisPtr + 15) = 0;
		*((sbyte*)thisPtr + 16) = 0;
		// asrq writes only bytes 3 to 13, so the values set above survive.
		asrq(thisPtr);
		return thisPtr;
	}

	/// <summary>
	/// Resets bytes 3 to 13 to their defaults and leaves bytes 0 to 2 and 14 to 16 alone.
	/// </summary>
	internal unsafe static void asrq(SPad* thisPtr)
	{
		*((sbyte*)thisPtr + 3) = 100;
		*((sbyte*)thisPtr + 4) = 64;
		*((sbyte*)thisPtr + 5) = 127;
		*((sbyte*)thisPtr + 6) = 127;
		*((sbyte*)thisPtr + 7) = 0;
		*((sbyte*)thisPtr + 8) = 0;
		*((sbyte*)thisPtr + 9) = 0;
		*((sbyte*)thisPtr + 10) = 0;
		*((sbyte*)thisPtr + 11) = 0;
		*((sbyte*)thisPtr + 12) = 0;
		*((sbyte*)thisPtr + 13) = 90;
	}

	/// <summary>
	/// Copies bytes 0 to 13 from rktPad; bytes 14 to 16 keep their values.
	/// </summary>
	internal unsafe static void asrr(SPad* thisPtr, SPad* rktPad)
	{
		// Only the first three bytes sit behind the address check. Bytes 3 to 13 are always
		// copied, which for a self-copy rewrites the same values.
		if (thisPtr != (SPad* )rktPad)
		{
			*(sbyte*)thisPtr = *(sbyte*)rktPad;
			*((sbyte*)thisPtr + 1) = *((sbyte*)rktPad + 1);
			*((sbyte*)thisPtr + 2) = *((sbyte*)rktPad + 2);
		}
		*((sbyte*)thisPtr + 3) = *((sbyte*)rktPad + 3);
		*((sbyte*)thisPtr + 4) = *((sbyte*)rktPad + 4);
		*((sbyte*)thisPtr + 5) = *((sbyte*)rktPad + 5);
		*((sbyte*)thisPtr + 6) = *((sbyte*)rktPad + 6);
		*((sbyte*)thisPtr + 7) = *((sbyte*)rktPad + 7);
		*((sbyte*)thisPtr + 8) = *((sbyte*)rktPad + 8);
		*((sbyte*)thisPtr + 9) = *((sbyte*)rktPad + 9);
		*((sbyte*)thisPtr + 10) = *((sbyte*)rktPad + 10);
		*((sbyte*)thisPtr + 11) = *((sbyte*)rktPad + 11);
		*((sbyte*)thisPtr + 12) = *((sbyte*)rktPad + 12);
		*((sbyte*)thisPtr + 13) = *((sbyte*)rktPad + 13);
	}

	/// <summary>
	/// Copies in the opposite direction, from the pad at thisPtr into the preset at rtPadPreset. It
	/// covers bytes 0 to 13, with the same address check on the first three.
	/// </summary>
	internal unsafe static void asru(SPad* thisPtr, SPadPreset* rtPadPreset)
	{
		if (rtPadPreset != (SPadPreset* )thisPtr)
		{
			*(sbyte*)rtPadPreset = *(sbyte*)thisPtr;
			*((sbyte*)rtPadPreset + 1) = *((sbyte*)thisPtr + 1);
			*((sbyte*)rtPadPreset + 2) = *((sbyte*)thisPtr + 2);
		}
		*((sbyte*)rtPadPreset + 3) = *((sbyte*)thisPtr + 3);
		*((sbyte*)rtPadPreset + 4) = *((sbyte*)thisPtr + 4);
		*((sbyte*)rtPadPreset + 5) = *((sbyte*)thisPtr + 5);
		*((sbyte*)rtPadPreset + 6) = *((sbyte*)thisPtr + 6);
		*((sbyte*)rtPadPreset + 7) = *((sbyte*)thisPtr + 7);
		*((sbyte*)rtPadPreset + 8) = *((sbyte*)thisPtr + 8);
		*((sbyte*)rtPadPreset + 9) = *((sbyte*)thisPtr + 9);
		*((sbyte*)rtPadPreset + 10) = *((sbyte*)thisPtr + 10);
		*((sbyte*)rtPadPreset + 11) = *((sbyte*)thisPtr + 11);
		*((sbyte*)rtPadPreset + 12) = *((sbyte*)thisPtr + 12);
		*((sbyte*)rtPadPreset + 13) = *((sbyte*)thisPtr + 13);
	}
}
