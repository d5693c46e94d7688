using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using DrariVio;
using DrariVio.Librarian;
using Z102 = DrariVio.Z102A.V1_11;
using Z102Fo = DrariVio.Z102A.V1_11.XFoMan;
using Z102Link = DrariVio.Z102A.V1_11.COutLinkArrCmdRT;
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z104Link = DrariVio.Z104A.V1_00.COutLinkArrCmdRT;

internal partial class Module1
{
	unsafe internal static int ProductVersionGetMajor(CProductVersion* self)
	{
		return *(int*)((IntPtr)self + 108);
	}

	unsafe internal static int ProductVersionGetMinor(CProductVersion* self)
	{
		return *(int*)((IntPtr)self + 112);
	}

	unsafe internal static int ProductVersionGetRelease(CProductVersion* self)
	{
		return *(int*)((IntPtr)self + 116);
	}

	/// <summary>
	/// Puts the storage into its empty state. Every tracked field is zeroed except offset 64, which
	/// is set to 16, and the byte at 120.
	/// </summary>
	unsafe internal static void ResetSinglePCMDataStorage(SinglePCMDataStorage* self)
	{
		*(int*)((IntPtr)self + 60) = 0;
		*(int*)((IntPtr)self + 64) = 16;
		*(int*)((IntPtr)self + 72) = 0;
		*(int*)((IntPtr)self + 76) = 0;
		*(int*)((IntPtr)self + 80) = 0;
		*(int*)((IntPtr)self + 84) = 0;
		*(int*)((IntPtr)self + 88) = 0;
		*(int*)((IntPtr)self + 92) = 0;
		*(int*)((IntPtr)self + 96) = 0;
		*(int*)((IntPtr)self + 100) = 0;
		*(int*)((IntPtr)self + 104) = 0;
		*(int*)((IntPtr)self + 108) = 0;
		*(int*)((IntPtr)self + 112) = 0;
		*(int*)((IntPtr)self + 116) = 0;
		*(int*)((IntPtr)self + 124) = 0;
		*(int*)((IntPtr)self + 128) = 0;
		*(sbyte*)((IntPtr)self + 120) = 0;
	}

	unsafe internal static int IsSinglePCMDataStorageSupported(SinglePCMDataStorage* self)
	{
		int supported;
		// The unsigned cast turns the -1 "unknown format" result into a huge value, so one
		// comparison rejects both unknown formats and anything above 1. Only formats 0 and 1 count
		// as supported.
		if ((uint)GetChunkFormat((CChunk*)self) > 1U)
		{
			supported = 0;
		}
		else
		{
			supported = 1;
		}
		return supported;
	}

	unsafe internal static void GenerateSinglePCMDataStorageUID(SinglePCMDataStorage* self, IUIDConflictTester* ConflictTester)
	{
		// Advances the shared counter first. Being a ushort, it wraps from 65535 back to 0.
		Module1.gnu = (ushort)((int)Module1.gnu + 1);
		// Fills the 64-bit UID at offset 52 from the two ints at offsets 124 and 128, which the
		// reset routine zeroes, and passes the tester so the result can be checked for conflicts.
		wbv((CUID64*)((IntPtr)self + 52), *(int*)((IntPtr)self + 124), (uint)(*(int*)((IntPtr)self + 128)), ConflictTester);
	}

	/// <summary>
	/// Swaps the two bytes of each 16-bit sample in place, so 0x1234 becomes 0x3412. A null buffer
	/// or NumPoints of 0 leaves memory untouched. The caller must supply at least NumPoints * 2
	/// writable bytes.
	/// </summary>
	unsafe internal static void SwapSampleBytes(SinglePCMDataStorage* self, ushort* Buf, uint NumPoints)
	{
		if (Buf != null)
		{
			uint index = 0U;
			if (index < NumPoints)
			{
				do
				{
					// The byte offset is index * 2 computed in 32-bit unsigned arithmetic, so
					// NumPoints above 0x7FFFFFFF would wrap the offset.
					ushort sample = *(ushort*)((int)((ulong)(index * 2U)) + (long)Buf);
					*(short*)((int)((ulong)(index * 2U)) + (long)Buf) = (short)(((int)sample << 8 & 65280) | (int)sample >> 8);
					index = index + 1U;
				}
				while (index < NumPoints);
			}
		}
	}

	/// <summary>
	/// Any sample type other than Int24, FP32 or Int16 maps to eTypeNone, so callers must handle an
	/// unconvertible type.
	/// </summary>
	internal static SinglePCMDataStorage.EType ToStorageType(CPCMSample.ESampleType type)
	{
		if (type == CPCMSample.ESampleType.esmTypeInt24)
		{
			return SinglePCMDataStorage.EType.eTypeInt24;
		}
		if (type == CPCMSample.ESampleType.esmTypeFP32)
		{
			return SinglePCMDataStorage.EType.eTypeFP32;
		}
		SinglePCMDataStorage.EType EType;
		if (type == CPCMSample.ESampleType.esmTypeInt16)
		{
			EType = SinglePCMDataStorage.EType.eTypeInt16;
			return EType;
		}
		EType = SinglePCMDataStorage.EType.eTypeNone;
		return EType;
	}

#if BUILD_DUPLICATES // a second copy: the one built is named in the README
	/// <summary>
	/// Reads the chunk's id, version and release from bytes 16, 17 and 18 of the chunk header and
	/// classifies them with the byte overload below.
	/// </summary>
	unsafe internal static int GetChunkFormat(CChunk* pkoChunk)
	{
		byte chunkId;
		byte version;
		byte release = *(byte*)((IntPtr)pkoChunk + 18);
		version = *(byte*)((IntPtr)pkoChunk + 17);
		chunkId = *(byte*)((IntPtr)pkoChunk + 16);
		return Module1.GetChunkFormat(chunkId, version, release);
	}

	/// <summary>
	/// Returns 0 for chunk id 7 at version 0 with release 2, 3 or 4, and 1 for id 7 version 0
	/// release 5 or for id 18 version 0 release 0. Every other combination, including id 7 release
	/// 0 or 1, gives -1.
	/// </summary>
	internal static int GetChunkFormat(byte byChunkId, byte byVer, byte byRel)
	{
		int format = -1;
		if (byChunkId == 7)
		{
			if (byVer == 0)
			{
				switch (byRel)
				{
				case 2:
				case 3:
				case 4:
					format = 0;
					break;
				case 5:
					format = 1;
					break;
				}
			}
		}
		else if (byChunkId == 18 && byVer == 0 && byRel == 0)
		{
			format = 1;
		}
		return format;
	}
#endif

	unsafe internal static void InitializeGlobalGom()
	{
		Module1.gom = Module1.acsz();
	}

	unsafe internal static void InitializeGlobalGpz()
	{
		Module1.gpz = Module1.acsz();
	}

	unsafe internal static void InitializeGlobalGpf()
	{
		Module1.gpf = Module1.acsx();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool TripletNotEquals(STriplet* self, STriplet* rktOther)
	{
		int different;
		if (*(byte*)self == *(byte*)rktOther && *(byte*)((IntPtr)self + 1) == *(byte*)((IntPtr)rktOther + 1) && *(byte*)((IntPtr)self + 2) == *(byte*)((IntPtr)rktOther + 2))
		{
			different = 0;
		}
		else
		{
			different = 1;
		}
		return different != 0;
	}

	unsafe internal static std.cx* GetBankContainer(CBank* self)
	{
		return (std.cx*)((IntPtr)self + 288);
	}

	unsafe internal static byte* GetBlackBoxData(BlackBoxStorage* self)
	{
		// The stored data address is a 32-bit int, so this cast is valid only in a 32-bit process.
		return (byte*)(*(int*)((IntPtr)self + 52));
	}

	unsafe internal static uint GetBlackBoxSize(BlackBoxStorage* self)
	{
		return (uint)(*(int*)((IntPtr)self + 56));
	}

	unsafe internal static Z102Link.SPackedArrangementData.SDrumMap* InitZ102DrumMap(Z102Link.SPackedArrangementData.SDrumMap* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((IntPtr)self + 1) = 0;
		*(sbyte*)((IntPtr)self + 2) = 0;
		return self;
	}

	unsafe internal static void GetZ102ArrInfoId(Z102Fo.TXFoArrInfo* self, byte* rID, byte* rVersion, byte* rRelease)
	{
		*(byte*)rID = *(byte*)self;
		*(byte*)rVersion = *(byte*)((IntPtr)self + 1);
		*(byte*)rRelease = *(byte*)((IntPtr)self + 2);
	}

	unsafe internal static Z102Link.SPackedArrangementData* GetZ102ArrInfoData(Z102Fo.TXFoArrInfo* self)
	{
		return (Z102Link.SPackedArrangementData*)((IntPtr)self + 3);
	}

	unsafe internal static Z102Link.SPackedArrangementData* GetZ102ArrInfoDataConst(Z102Fo.TXFoArrInfo* self)
	{
		return (Z102Link.SPackedArrangementData*)((IntPtr)self + 3);
	}

	/// <summary>
	/// Track i starts at 608 + i * 240, so track 7 begins at 2288. Indices of 8 or more return
	/// null, but a negative index is not rejected and points before 608.
	/// </summary>
	unsafe internal static Z102Fo.STrackParams* GetZ102StyleTrack(Z102Fo.CPStyle* self, int i)
	{
		Z102Fo.STrackParams* result;
		if (i >= 8)
		{
			result = null;
			return result;
		}
		result = (Z102Fo.STrackParams*)((IntPtr)self + i * 240 + 608);
		return result;
	}

	unsafe internal static Z102Fo.STrackParams* GetZ102StyleTrackConst(Z102Fo.CPStyle* self, int i)
	{
		Z102Fo.STrackParams* result;
		if (i >= 8)
		{
			result = null;
			return result;
		}
		result = (Z102Fo.STrackParams*)((IntPtr)self + i * 240 + 608);
		return result;
	}

	/// <summary>
	/// Pads are 17 bytes apart from offset 540, giving 540, 557, 574 and 591 for pads 0 to 3.
	/// Indices of 4 or more return null, and negatives are not checked.
	/// </summary>
	unsafe internal static Z102Fo.SPad* GetZ102StylePad(Z102Fo.CPStyle* self, int i)
	{
		Z102Fo.SPad* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z102Fo.SPad*)((IntPtr)self + i * 17 + 540);
		return result;
	}

	unsafe internal static Z102Fo.SPad* GetZ102StylePadConst(Z102Fo.CPStyle* self, int i)
	{
		Z102Fo.SPad* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z102Fo.SPad*)((IntPtr)self + i * 17 + 540);
		return result;
	}

	unsafe internal static Z102Fo.CPStyle.SPStyleData* GetZ102StyleData(Z102Fo.CPStyle* self)
	{
		return (Z102Fo.CPStyle.SPStyleData*)((IntPtr)self + 4);
	}

	unsafe internal static Z102Fo.CPStyle.SPStyleData* GetZ102StyleDataConst(Z102Fo.CPStyle* self)
	{
		return (Z102Fo.CPStyle.SPStyleData*)((IntPtr)self + 4);
	}

	/// <summary>
	/// Real-time tracks are 240 bytes apart from offset 560. Only indices 0 to 3 are guarded at the
	/// top end.
	/// </summary>
	unsafe internal static Z102Fo.STrackParams* GetZ102RealTimeTrack(Z102Fo.CPRealT* self, int i)
	{
		Z102Fo.STrackParams* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z102Fo.STrackParams*)((IntPtr)self + i * 240 + 560);
		return result;
	}

	unsafe internal static Z102Fo.STrackParams* GetZ102RealTimeTrackConst(Z102Fo.CPRealT* self, int i)
	{
		Z102Fo.STrackParams* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z102Fo.STrackParams*)((IntPtr)self + i * 240 + 560);
		return result;
	}

	unsafe internal static Z102Fo.CPRealT.SPRealTData* GetZ102RealTimeData(Z102Fo.CPRealT* self)
	{
		return (Z102Fo.CPRealT.SPRealTData*)((IntPtr)self + 4);
	}

	unsafe internal static Z102Fo.CPRealT.SPRealTData* GetZ102RealTimeDataConst(Z102Fo.CPRealT* self)
	{
		return (Z102Fo.CPRealT.SPRealTData*)((IntPtr)self + 4);
	}

	unsafe internal static void CopyZ102RealTimeData(Z102Fo.CPRealT* self, Z102Fo.CPRealT* rktPRealT)
	{
		Module1.ayxg((Z102Fo.CPRealT.SPRealTData*)((IntPtr)self + 4), (Z102Fo.CPRealT.SPRealTData*)((IntPtr)rktPRealT + 4));
	}

	/// <summary>
	/// The id triplet of a performance sits at offsets 36312 to 36314, not at the start as it does
	/// for the arrangement info.
	/// </summary>
	unsafe internal static void GetZ102PerformanceId(Z102Fo.CPerformanceData* self, byte* rID, byte* rVersion, byte* rRelease)
	{
		*(byte*)rID = *(byte*)((IntPtr)self + 36312);
		*(byte*)rVersion = *(byte*)((IntPtr)self + 36313);
		*(byte*)rRelease = *(byte*)((IntPtr)self + 36314);
	}

	unsafe internal static Z102Fo.CPStyle* GetZ102PerformanceStyle(Z102Fo.CPerformanceData* self)
	{
		return (Z102Fo.CPStyle*)((IntPtr)self + 96);
	}

	unsafe internal static Z102Fo.CPStyle* GetZ102PerformanceStyleConst(Z102Fo.CPerformanceData* self)
	{
		return (Z102Fo.CPStyle*)((IntPtr)self + 96);
	}

	/// <summary>
	/// No bound is checked on byIdx. Each real-time block is 1568 bytes from offset 2672, so index
	/// 1 starts at 4240.
	/// </summary>
	unsafe internal static Z102Fo.CPRealT* GetZ102PerformanceRealTime(Z102Fo.CPerformanceData* self, byte byIdx)
	{
		return (Z102Fo.CPRealT*)((IntPtr)self + byIdx * 1568 + 2672);
	}

	unsafe internal static Z102Fo.CPRealT* GetZ102PerformanceRealTimeConst(Z102Fo.CPerformanceData* self, byte byIdx)
	{
		return (Z102Fo.CPRealT*)((IntPtr)self + byIdx * 1568 + 2672);
	}

	unsafe internal static Z102Fo.TXFoArrInfo* GetZ102PerformanceArrInfo(Z102Fo.CPerformanceData* self)
	{
		return (Z102Fo.TXFoArrInfo*)((IntPtr)self + 18);
	}

	unsafe internal static Z102Fo.TXFoArrInfo* GetZ102PerformanceArrInfoConst(Z102Fo.CPerformanceData* self)
	{
		return (Z102Fo.TXFoArrInfo*)((IntPtr)self + 18);
	}

	unsafe internal static Z102.SInputSetUp* InitZ102InputSetUp(Z102.SInputSetUp* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((IntPtr)self + 1) = 0;
		return self;
	}

	unsafe internal static Z102.SEnsemble* InitZ102Ensemble(Z102.SEnsemble* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((IntPtr)self + 1) = -34;
		*(sbyte*)((IntPtr)self + 2) = 0;
		*(sbyte*)((IntPtr)self + 3) = -2;
		*(sbyte*)((IntPtr)self + 4) = 4;
		*(sbyte*)((IntPtr)self + 5) = 2;
		*(sbyte*)((IntPtr)self + 6) = 0;
		*(sbyte*)((IntPtr)self + 7) = 2;
		*(sbyte*)((IntPtr)self + 8) = 1;
		*(sbyte*)((IntPtr)self + 9) = 0;
		*(sbyte*)((IntPtr)self + 10) = 2;
		*(sbyte*)((IntPtr)self + 11) = 0;
		return self;
	}

	unsafe internal static Z102.TArrInfo* InitZ102ArrInfo(Z102.TArrInfo* self)
	{
		// The packed arrangement defaults are applied first, and the writes below then overwrite
		// bytes 0, 1 and 12 through 27.
		aewn((Z102Link.SPackedArrangementData*)self);
		*(sbyte*)self = -1;
		*(sbyte*)((IntPtr)self + 1) = -1;
		// Walks 8 single-byte entries at offsets 20 to 27. It writes 1 into each one and 8 into
		// the matching byte 8 positions earlier, at offsets 12 to 19.
		for (Z102.TArrInfo* entry = (Z102.TArrInfo*)((IntPtr)self + 20); entry != (Z102.TArrInfo*)((IntPtr)self + 20 + 8); entry = (Z102.TArrInfo*)((IntPtr)entry + 1))
		{
			*(sbyte*)((IntPtr)entry - 8) = 8;
			*(sbyte*)entry = 1;
		}
		return self;
	}

	unsafe internal static Z102.SEffectGroup* InitZ102EffectGroup(Z102.SEffectGroup* self)
	{
		*(sbyte*)((IntPtr)self + 134) = -1;
		*(sbyte*)((IntPtr)self + 135) = 0;
		*(sbyte*)((IntPtr)self + 136) = 0;
		*(sbyte*)((IntPtr)self + 137) = 0;
		return self;
	}

	/// <summary>
	/// The effect-group defaults are written at offset 2 plus the same 134 to 137 used by
	/// InitZ102EffectGroup.
	/// </summary>
	unsafe internal static Z102.CPStyle* InitZ102Style(Z102.CPStyle* self)
	{
		*(sbyte*)((IntPtr)self + 2 + 134) = -1;
		*(sbyte*)((IntPtr)self + 2 + 135) = 0;
		*(sbyte*)((IntPtr)self + 2 + 136) = 0;
		*(sbyte*)((IntPtr)self + 2 + 137) = 0;
		void* ptr = (void*)((IntPtr)self + 140);
		// The post-decrement test runs the body for num = 7 down to 0, so 8 track blocks are
		// initialised, 40 bytes apart, starting at offset 140.
		int num = 7;
		int num2;
		do
		{
			Module1.ayxn((Z102.STrackParams*)ptr);
			ptr = (void*)((IntPtr)ptr + 40);
			num2 = num;
			num = num2 - 1;
		}
		while (num2 > 0);
		*(sbyte*)self = 0;
		return self;
	}

	unsafe internal static Z102.SUserDB* InitZ102UserDB(Z102.SUserDB* self)
	{
		ResetZ102UserDB(self);
		return self;
	}

	/// <summary>
	/// The byte at offset 24 is written before bytes 21 to 23. Each write targets a separate byte,
	/// so the order does not change the result.
	/// </summary>
	unsafe internal static void ResetZ102UserDB(Z102.SUserDB* self)
	{
		*(short*)self = 7;
		*(short*)((IntPtr)self + 2) = 7;
		*(short*)((IntPtr)self + 4) = 6;
		*(short*)((IntPtr)self + 6) = 5;
		*(short*)((IntPtr)self + 8) = 0;
		*(short*)((IntPtr)self + 10) = 0;
		*(short*)((IntPtr)self + 12) = 0;
		*(short*)((IntPtr)self + 14) = 0;
		*(short*)((IntPtr)self + 16) = 0;
		*(sbyte*)((IntPtr)self + 18) = 1;
		*(sbyte*)((IntPtr)self + 19) = 50;
		*(sbyte*)((IntPtr)self + 20) = 127;
		*(sbyte*)((IntPtr)self + 24) = 0;
		*(sbyte*)((IntPtr)self + 21) = 0;
		*(sbyte*)((IntPtr)self + 22) = 1;
		*(sbyte*)((IntPtr)self + 23) = 0;
		*(sbyte*)((IntPtr)self + 25) = 0;
	}

	unsafe internal static Z102.CUserDB* InitZ102CUserDB(Z102.CUserDB* self)
	{
		// The CUserDB begins with the SUserDB layout, so the shared reset covers its first 26
		// bytes before the extra fields are set.
		ResetZ102UserDB((Z102.SUserDB*)self);
		*(int*)((IntPtr)self + 28) = 0;
		*(sbyte*)((IntPtr)self + 32) = -1;
		*(short*)((IntPtr)self + 34) = -1;
		return self;
	}

	unsafe internal static Z102.SXArrInfo* InitZ102XArrInfo(Z102.SXArrInfo* self)
	{
		*(sbyte*)((IntPtr)self + 1) = 0;
		*(sbyte*)((IntPtr)self + 1 + 1) = 0;
		*(sbyte*)((IntPtr)self + 1 + 2) = 0;
		*(sbyte*)((IntPtr)self + 1 + 3) = 0;
		*(sbyte*)((IntPtr)self + 1 + 4) = 0;
		*(sbyte*)((IntPtr)self + 1 + 5) = 0;
		// The reset below zeroes bytes 0 to 6 again, so the explicit writes above only add byte 0
		// to what is cleared.
		Module1.ResetZ102XArrInfo(self);
		return self;
	}

	unsafe internal static void ResetZ102XArrInfo(Z102.SXArrInfo* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((IntPtr)self + 1) = 0;
		*(sbyte*)((IntPtr)self + 2) = 0;
		*(sbyte*)((IntPtr)self + 3) = 0;
		*(sbyte*)((IntPtr)self + 4) = 0;
		*(sbyte*)((IntPtr)self + 5) = 0;
		*(sbyte*)((IntPtr)self + 6) = 0;
	}

	unsafe internal static Z102.SGrooveQuantize* InitZ102GrooveQuantize(Z102.SGrooveQuantize* self)
	{
		Module1.ResetZ102GrooveQuantize(self);
		return self;
	}

	unsafe internal static void ResetZ102GrooveQuantize(Z102.SGrooveQuantize* self)
	{
		*(int*)self = 96;
		*(int*)((IntPtr)self + 4) = 192;
		*(int*)((IntPtr)self + 8) = 100;
		*(int*)((IntPtr)self + 12) = 50;
		*(int*)((IntPtr)self + 16) = 100;
		*(int*)((IntPtr)self + 20) = 96;
		*(int*)((IntPtr)self + 24) = 0;
		*(int*)((IntPtr)self + 28) = 1;
		*(int*)((IntPtr)self + 32) = 0;
	}

	unsafe internal static Z102.SArrgParams* InitZ102ArrgParams(Z102.SArrgParams* self)
	{
		*(int*)self = 0;
		*(sbyte*)((IntPtr)self + 4) = 0;
		*(sbyte*)((IntPtr)self + 5) = 0;
		*(sbyte*)((IntPtr)self + 6) = 0;
		*(sbyte*)((IntPtr)self + 7) = 0;
		return self;
	}

	unsafe internal static void ResetZ102ArrgParams(Z102.SArrgParams* self)
	{
		*(int*)self = 0;
		*(sbyte*)((IntPtr)self + 4) = 0;
		*(sbyte*)((IntPtr)self + 5) = 0;
		*(sbyte*)((IntPtr)self + 6) = 0;
		*(sbyte*)((IntPtr)self + 7) = 0;
	}

	unsafe internal static Z102.SGenParams* InitZ102GenParams(Z102.SGenParams* self)
	{
		*(int*)self = 0;
		*(sbyte*)((IntPtr)self + 4) = 60;
		*(int*)((IntPtr)self + 8) = 0;
		return self;
	}

	unsafe internal static void ResetZ102GenParams(Z102.SGenParams* self)
	{
		*(int*)self = 0;
		*(sbyte*)((IntPtr)self + 4) = 60;
		*(int*)((IntPtr)self + 8) = 0;
	}

	unsafe internal static Z102.SXTrkParams* InitZ102XTrkParams(Z102.SXTrkParams* self)
	{
		Module1.ayxr(self);
		return self;
	}

	unsafe internal static Z102.CXpRealT* InitZ102XpRealT(Z102.CXpRealT* self)
	{
		*(int*)((IntPtr)self + 40) = 0;
		*(sbyte*)((IntPtr)self + 40 + 4) = 60;
		*(int*)((IntPtr)self + 40 + 8) = 0;
		*(int*)((IntPtr)self + 52) = 0;
		*(sbyte*)((IntPtr)self + 52 + 4) = 0;
		*(sbyte*)((IntPtr)self + 52 + 5) = 0;
		*(sbyte*)((IntPtr)self + 52 + 6) = 0;
		*(sbyte*)((IntPtr)self + 52 + 7) = 0;
		void* ptr = (void*)((IntPtr)self + 60);
		// Starting from 3, the loop runs 4 times: pads at offsets 60, 70, 80 and 90. The next loop
		// likewise handles 4 track records, 20 bytes apart, from offset 100.
		int num = 3;
		int num2;
		do
		{
			Module1.ayxs((Z102.SPad*)ptr);
			ptr = (void*)((IntPtr)ptr + 10);
			num2 = num;
			num = num2 - 1;
		}
		while (num2 > 0);
		void* ptr2 = (void*)((IntPtr)self + 100);
		int num3 = 3;
		int num4;
		do
		{
			Module1.ayxr((Z102.SXTrkParams*)ptr2);
			ptr2 = (void*)((IntPtr)ptr2 + 20);
			num4 = num3;
			num3 = num4 - 1;
		}
		while (num4 > 0);
		// Reset repeats the parameter defaults and also clears byte 0 and the int at offset 36, so
		// construction ends in the same state as a later reset.
		Module1.ResetZ102XpRealT(self);
		return self;
	}

	unsafe internal static void ResetZ102XpRealT(Z102.CXpRealT* self)
	{
		*(sbyte*)self = 0;
		*(int*)((IntPtr)self + 36) = 0;
		*(int*)((IntPtr)self + 40) = 0;
		*(sbyte*)((IntPtr)self + 40 + 4) = 60;
		*(int*)((IntPtr)self + 40 + 8) = 0;
		*(int*)((IntPtr)self + 52) = 0;
		*(sbyte*)((IntPtr)self + 52 + 4) = 0;
		*(sbyte*)((IntPtr)self + 52 + 5) = 0;
		*(sbyte*)((IntPtr)self + 52 + 6) = 0;
		*(sbyte*)((IntPtr)self + 52 + 7) = 0;
		// The end pointers are 4 pads of 10 bytes (60 to 100) and 4 tracks of 20 bytes (100 to
		// 180). These ranges must match the counts used in InitZ102XpRealT.
		for (Z102.CXpRealT* ptr = (Z102.CXpRealT*)((IntPtr)self + 60); ptr != (Z102.CXpRealT*)((IntPtr)self + 60 + 40); ptr = (Z102.CXpRealT*)((IntPtr)ptr + 10))
		{
			Module1.ayxt((Z102.SPad*)ptr);
		}
		for (Z102.CXpRealT* ptr3 = (Z102.CXpRealT*)((IntPtr)self + 100); ptr3 != (Z102.CXpRealT*)((IntPtr)self + 100 + 80); ptr3 = (Z102.CXpRealT*)((IntPtr)ptr3 + 20))
		{
			Module1.ayxr((Z102.SXTrkParams*)ptr3);
		}
	}

	unsafe internal static Z102.CXpStyle* InitZ102XpStyle(Z102.CXpStyle* self)
	{
		void* ptr = (void*)self;
		// Eight 20-byte track records fill offsets 0 to 159, and four 10-byte pads follow from
		// offset 160.
		int num = 7;
		int num2;
		do
		{
			Module1.ayxr((Z102.SXTrkParams*)ptr);
			ptr = (void*)((IntPtr)ptr + 20);
			num2 = num;
			num = num2 - 1;
		}
		while (num2 > 0);
		void* ptr2 = (void*)((IntPtr)self + 160);
		int num3 = 3;
		int num4;
		do
		{
			Module1.ayxs((Z102.SPad*)ptr2);
			ptr2 = (void*)((IntPtr)ptr2 + 10);
			num4 = num3;
			num3 = num4 - 1;
		}
		while (num4 > 0);
		Module1.ResetZ102XpStyle(self);
		return self;
	}

	unsafe internal static void ResetZ102XpStyle(Z102.CXpStyle* self)
	{
		// These loops cover the same 8 tracks and 4 pads as construction. The reset uses a
		// different pad routine than the initialiser does.
		for (Z102.CXpStyle* ptr = self; ptr != (Z102.CXpStyle*)((IntPtr)self + 160); ptr = (Z102.CXpStyle*)((IntPtr)ptr + 20))
		{
			Module1.ayxr((Z102.SXTrkParams*)ptr);
		}
		for (Z102.CXpStyle* ptr3 = (Z102.CXpStyle*)((IntPtr)self + 160); ptr3 != (Z102.CXpStyle*)((IntPtr)self + 160 + 40); ptr3 = (Z102.CXpStyle*)((IntPtr)ptr3 + 10))
		{
			Module1.ayxt((Z102.SPad*)ptr3);
		}
	}

	unsafe internal static Z104Link.SPackedArrangementData.SDrumMap* InitZ104DrumMap(Z104Link.SPackedArrangementData.SDrumMap* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((IntPtr)self + 1) = 0;
		*(sbyte*)((IntPtr)self + 2) = 0;
		return self;
	}

	unsafe internal static void GetZ104ArrInfoId(Z104Fo.TXFoArrInfo* self, byte* rID, byte* rVersion, byte* rRelease)
	{
		*(byte*)rID = *(byte*)self;
		*(byte*)rVersion = *(byte*)((IntPtr)self + 1);
		*(byte*)rRelease = *(byte*)((IntPtr)self + 2);
	}

	unsafe internal static Z104Link.SPackedArrangementData* GetZ104ArrInfoData(Z104Fo.TXFoArrInfo* self)
	{
		return (Z104Link.SPackedArrangementData*)((IntPtr)self + 3);
	}

	unsafe internal static Z104Link.SPackedArrangementData* GetZ104ArrInfoDataConst(Z104Fo.TXFoArrInfo* self)
	{
		return (Z104Link.SPackedArrangementData*)((IntPtr)self + 3);
	}

	unsafe internal static Z104Fo.STrackParams* GetZ104StyleTrack(Z104Fo.CPStyle* self, int i)
	{
		Z104Fo.STrackParams* result;
		if (i >= 8)
		{
			result = null;
			return result;
		}
		result = (Z104Fo.STrackParams*)((IntPtr)self + i * 240 + 608);
		return result;
	}

	unsafe internal static Z104Fo.STrackParams* GetZ104StyleTrackConst(Z104Fo.CPStyle* self, int i)
	{
		Z104Fo.STrackParams* result;
		if (i >= 8)
		{
			result = null;
			return result;
		}
		result = (Z104Fo.STrackParams*)((IntPtr)self + i * 240 + 608);
		return result;
	}

	unsafe internal static Z104Fo.SPad* GetZ104StylePad(Z104Fo.CPStyle* self, int i)
	{
		Z104Fo.SPad* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z104Fo.SPad*)((IntPtr)self + i * 17 + 540);
		return result;
	}

	unsafe internal static Z104Fo.SPad* GetZ104StylePadConst(Z104Fo.CPStyle* self, int i)
	{
		Z104Fo.SPad* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z104Fo.SPad*)((IntPtr)self + i * 17 + 540);
		return result;
	}

	unsafe internal static Z104Fo.CPStyle.SPStyleData* GetZ104StyleData(Z104Fo.CPStyle* self)
	{
		return (Z104Fo.CPStyle.SPStyleData*)((IntPtr)self + 4);
	}

	unsafe internal static Z104Fo.CPStyle.SPStyleData* GetZ104StyleDataConst(Z104Fo.CPStyle* self)
	{
		return (Z104Fo.CPStyle.SPStyleData*)((IntPtr)self + 4);
	}

	/// <summary>
	/// In a split setting the id triplet starts at offset 2. In a vocal preset it starts at offset
	/// 3.
	/// </summary>
	unsafe internal static void GetZ104SplitSettingId(Z104Fo.SSplitSetting* self, byte* rID, byte* rVersion, byte* rRelease)
	{
		*(byte*)rID = *(byte*)((IntPtr)self + 2);
		*(byte*)rVersion = *(byte*)((IntPtr)self + 3);
		*(byte*)rRelease = *(byte*)((IntPtr)self + 4);
	}

	unsafe internal static Z104Fo.STrackParams* GetZ104RealTimeTrack(Z104Fo.CPRealT* self, int i)
	{
		Z104Fo.STrackParams* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z104Fo.STrackParams*)((IntPtr)self + i * 240 + 560);
		return result;
	}

	unsafe internal static Z104Fo.STrackParams* GetZ104RealTimeTrackConst(Z104Fo.CPRealT* self, int i)
	{
		Z104Fo.STrackParams* result;
		if (i >= 4)
		{
			result = null;
			return result;
		}
		result = (Z104Fo.STrackParams*)((IntPtr)self + i * 240 + 560);
		return result;
	}

	unsafe internal static Z104Fo.CPRealT.SPRealTData* GetZ104RealTimeData(Z104Fo.CPRealT* self)
	{
		return (Z104Fo.CPRealT.SPRealTData*)((IntPtr)self + 4);
	}

	unsafe internal static Z104Fo.CPRealT.SPRealTData* GetZ104RealTimeDataConst(Z104Fo.CPRealT* self)
	{
		return (Z104Fo.CPRealT.SPRealTData*)((IntPtr)self + 4);
	}

	unsafe internal static void CopyZ104RealTimeData(Z104Fo.CPRealT* self, Z104Fo.CPRealT* rktPRealT)
	{
		Module1.ashs((Z104Fo.CPRealT.SPRealTData*)((IntPtr)self + 4), (Z104Fo.CPRealT.SPRealTData*)((IntPtr)rktPRealT + 4));
	}

	unsafe internal static void GetZ104VocalPresetId(Z104Fo.SVocalProcessorPreset* self, byte* rID, byte* rVersion, byte* rRelease)
	{
		*(byte*)rID = *(byte*)((IntPtr)self + 3);
		*(byte*)rVersion = *(byte*)((IntPtr)self + 4);
		*(byte*)rRelease = *(byte*)((IntPtr)self + 5);
	}

	unsafe internal static void GetZ104PerfCommonId(Z104Fo.CPerfCommonParams* self, byte* rID, byte* rVersion, byte* rRelease)
	{
		*(byte*)rID = *(byte*)self;
		*(byte*)rVersion = *(byte*)((IntPtr)self + 1);
		*(byte*)rRelease = *(byte*)((IntPtr)self + 2);
	}

	/// <summary>
	/// The vocal preset follows directly after the 3-byte id triplet, so its own id sits at bytes 6
	/// to 8 of the common params.
	/// </summary>
	unsafe internal static Z104Fo.SVocalProcessorPreset* GetZ104VocalPreset(Z104Fo.CPerfCommonParams* self)
	{
		return (Z104Fo.SVocalProcessorPreset*)((IntPtr)self + 3);
	}

	unsafe internal static Z104Fo.SVocalProcessorPreset* GetZ104VocalPresetConst(Z104Fo.CPerfCommonParams* self)
	{
		return (Z104Fo.SVocalProcessorPreset*)((IntPtr)self + 3);
	}
}
