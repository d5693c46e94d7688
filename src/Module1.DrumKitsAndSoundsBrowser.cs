/*
 * Static helpers that read and write fields at fixed byte offsets inside native-layout structures
 * for drum kit maps, sound and drum kit storage, program changes, browser folders and chunked file
 * items. Pointer fields are kept as 32-bit ints and cast back, so every offset assumes 4-byte
 * pointers. Range-checked setters on SingleSoundStorage store the value and then call aeee.
 * Vector-like fields are begin/end pointer pairs whose difference, shifted right by 2, gives the
 * element count, while the iterator helpers step 8 bytes per element. Parameterless initializers
 * fill static fields from acsz or acsx.
 */
using DrariVio.Librarian;
using DrariVio.Stash;

internal partial class Module1
{
	/// <summary>
	/// Returns the first entry after index Capital that is not ushort.MaxValue, in a 128-entry
	/// ushort table whose entry k sits at byte 70 + 2k. Example: Capital 5, entries 6 and 7 are
	/// 0xFFFF and entry 8 is 300, so it returns 300. If every later entry is 0xFFFF, or Capital is
	/// 127, it returns ushort.MaxValue.
	/// </summary>
	internal static unsafe ushort adtw(VariationsMap* a, int Capital)
	{
		// The unsigned cast also sends negative Capital values to the MaxValue result.
		if ((uint)Capital <= 127u)
		{
			int i = Capital + 1;
			if (i < 128)
			{
				ushort* ptr = (ushort*)((byte*)a + i * 2 + 70);
				// Entries equal to MaxValue are skipped, so MaxValue marks an empty slot.
				while (*ptr == ushort.MaxValue)
				{
					i++;
					ptr++;
					if (i >= 128)
					{
						return ushort.MaxValue;
					}
				}
				return *(ushort*)((byte*)a + i * 2 + 70);
			}
			return ushort.MaxValue;
		}
		return ushort.MaxValue;
	}

	internal static unsafe EGroupNumberingMode adty(lq* a)
	{
		return (EGroupNumberingMode)(*(int*)((byte*)a + 80));
	}

	internal static unsafe std.iy* aamk(std.iy* a)
	{
		*(int*)a = 0;
		return a;
	}

	/// <summary>
	/// Compares the stored positions as unsigned values, so the 32-bit addresses order correctly
	/// above 0x7FFFFFFF.
	/// </summary>
	internal static unsafe bool adud(std.iy* a, std.iy* _Right)
	{
		return (uint)*(int*)a < (uint)*(int*)_Right;
	}

	internal static unsafe boost.jn* adue(std.il* a)
	{
		return (boost.jn*)*(int*)a;
	}

	internal static unsafe boost.jn* aduf(std.il* a)
	{
		return (boost.jn*)*(int*)a;
	}

	/// <summary>
	/// Advances the stored position by one 8-byte element.
	/// </summary>
	internal static unsafe std.il* adug(std.il* a)
	{
		*(int*)a = *(int*)a + 8;
		return a;
	}

	/// <summary>
	/// The shift multiplies by 8, so _Off counts elements, and a negative _Off moves backward.
	/// </summary>
	internal static unsafe std.iy* adui(std.iy* a, int _Off)
	{
		*(int*)a = *(int*)a + (_Off << 3);
		return a;
	}

	internal static unsafe std.il* aduj(std.il* a, int _Off)
	{
		*(int*)a = *(int*)a + (_Off << 3);
		return a;
	}

	internal static unsafe boost.jn* aduk(boost.jn* _Val)
	{
		return _Val;
	}

	internal static unsafe boost.jn* aduq(boost.jn* _Val)
	{
		return _Val;
	}

	internal static unsafe boost.detail.sp_any_pointer* aduz(boost.detail.sp_any_pointer* a, boost.jn* A_0)
	{
		return a;
	}

	internal static unsafe boost.detail.sp_any_pointer* adva(boost.detail.sp_any_pointer* a, SingleProgramStorage* A_0)
	{
		return a;
	}

	internal static unsafe void* advd(boost.detail.asu* a, type_info* A_0)
	{
		return null;
	}

	internal static unsafe void* adve(boost.detail.asu* a)
	{
		return null;
	}

	internal static unsafe std.ios_base* advi(std.ios_base* _Iosbase)
	{
		ayux(_Iosbase, 4);
		return _Iosbase;
	}

	/// <summary>
	/// This and the similar parameterless methods below each cache one acsz or acsx result in a
	/// static field. They must run before that field is read.
	/// </summary>
	internal static unsafe void advj()
	{
		gee = acsz();
	}

	internal static unsafe void advk()
	{
		gey = acsz();
	}

	internal static unsafe void advl()
	{
		ger = acsx();
	}

	internal static unsafe CFullProgramChange* vdb(CFullProgramChange* a, EMIDIProtocol a_Protocol, byte a_BankMSB, byte a_BankLSB, byte a_Number)
	{
		appd(a, a_Protocol, a_BankMSB, a_BankLSB, a_Number);
		return a;
	}

	/// <summary>
	/// Returns the stored value with its four bytes reversed. For example, 0x11223344 becomes
	/// 0x44332211. The two vdb overloads and aefo store values in the same reversed order.
	/// </summary>
	internal static unsafe uint advm(CFullProgramChange* a)
	{
		uint num = *(uint*)a;
		return (((num & 16711680u) | (num >> 16)) >> 8) | (((num << 16) | (num & 65280u)) << 8);
	}

	internal static unsafe int advn(SingleSoundStorage* a)
	{
		return *((byte*)a + 68);
	}

	internal static unsafe SingleResourceStorage* advp(DrumKitsMap* a)
	{
		return null;
	}

	internal static unsafe bool advq(DrumKitsMap* a, std.cx* A_0)
	{
		return false;
	}

	internal static unsafe bool advr(DrumKitsMap* a, byte A_0)
	{
		return false;
	}

	internal static unsafe bool advs(DrumKitsMap* a, byte A_0)
	{
		return false;
	}

	internal static unsafe void adwj(DrumKitsMap* a, boost.abi* SoundsBrowser)
	{
		yvq((boost.abi*)((byte*)a + 64), SoundsBrowser);
	}

	/// <summary>
	/// Returns the slot index, from 0 to 127, whose first word equals DK's pointer. Slots are 8
	/// bytes apart, starting at offset 216. A null DK pointer, or no match in all 128 slots, gives
	/// -1.
	/// </summary>
	internal static unsafe int adwy(DrumKitsMap* a, boost.jo* DK)
	{
		uint num = (uint)*(int*)DK;
		if (num == 0u)
		{
			return -1;
		}
		int i = 0;
		// Each slot pairs a pointer with its count word, which explains the 8-byte stride.
		byte* ptr = (byte*)a + 216;
		while (*(int*)ptr != (int)num)
		{
			i++;
			ptr += 8;
			if (i >= 128)
			{
				return -1;
			}
		}
		return i;
	}

	internal static unsafe bool adxa(DrumKitsMap* a, boost.jo* DK)
	{
		return (byte)((adwy(a, DK) != -1) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Sets the flag byte at offset 1268 on this map and on every map reached through the pointer
	/// at offset 80, stopping at the first null link.
	/// </summary>
	internal static unsafe void adxc(DrumKitsMap* a)
	{
		*((byte*)a + 1268) = 1;
		int* ptr = (int*)((byte*)a + 80);
		if (*ptr != 0)
		{
			do
			{
				a = (DrumKitsMap*)*ptr;
				*((byte*)a + 1268) = 1;
				ptr = (int*)((byte*)a + 80);
			}
			while (*ptr != 0);
		}
	}

	/// <summary>
	/// Looks DK up in this map under the protocol stored at offset 72. Only if that fails, and the
	/// map at offset 80 is non-null, does it retry there with PE2. A null DK leaves Out untouched.
	/// </summary>
	internal static unsafe std.cx* adxh(DrumKitsMap* a, boost.jo* DK, std.cx* Out)
	{
		if (*(int*)DK == 0)
		{
			return Out;
		}
		if (!adxi(a, DK, (EMIDIProtocol)(*(int*)((byte*)a + 72)), Out))
		{
			uint num = (uint)*(int*)((byte*)a + 80);
			if (num != 0u)
			{
				adxi((DrumKitsMap*)num, DK, EMIDIProtocol.PE2, Out);
			}
		}
		return Out;
	}

	internal static unsafe void adxk(DrumKitsMap* a, IStore* Caller, boost.hx* Res, uint* pos)
	{
	}

	internal static unsafe bool adxl(DrumKitsMap* a, IStore* Caller, boost.hx* Res)
	{
		return true;
	}

	internal static unsafe bool adxn(DrumKitsMap* a, IStore* Caller, boost.hx* OldRes, boost.hx* NewRes)
	{
		return true;
	}

	internal static unsafe void adxp(DrumKitsMap* a, IStore* Caller)
	{
	}

	/// <summary>
	/// The incoming pointer addresses a part located 56 bytes into the map, so subtracting 56
	/// recovers the whole DrumKitsMap before calling adwu.
	/// </summary>
	internal static unsafe void adxr(DrumKitsMap* a, IStore* Caller, EGroupNumberingMode Mode)
	{
		adwu((DrumKitsMap*)((byte*)a - 56));
	}

	internal static unsafe void adxv(DrumKitsMap* a)
	{
		adxz((boost.jm*)((byte*)a + 80));
	}

	internal static unsafe EGroupNumberingMode adxw(lr* a)
	{
		return (EGroupNumberingMode)(*(int*)((byte*)a + 80));
	}

	/// <summary>
	/// Empties a two-word handle by zeroing both the object pointer and the count pointer.
	/// </summary>
	internal static unsafe boost.jm* vhb(boost.jm* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		return a;
	}

	internal static unsafe boost.jo* adyc(std.im* a)
	{
		return (boost.jo*)*(int*)a;
	}

	internal static unsafe std.im* adyd(std.im* a)
	{
		*(int*)a = *(int*)a + 8;
		return a;
	}

	/// <summary>
	/// Swaps both words of two handles, the object pointer and the sp_counted_base pointer at
	/// offset 4. No counts change because ownership only trades places.
	/// </summary>
	internal static unsafe void adye(boost.jm* a, boost.jm* other)
	{
		DrumKitsMap* a2 = (DrumKitsMap*)*(int*)a;
		*(int*)a = *(int*)other;
		*(int*)other = (int)a2;
		boost.detail.sp_counted_base* kr = (boost.detail.sp_counted_base*)*(int*)((byte*)other + 4);
		*(int*)((byte*)other + 4) = *(int*)((byte*)a + 4);
		*(int*)((byte*)a + 4) = (int)kr;
	}

	/// <summary>
	/// Same two-word swap as adye, for handles to SingleDrumKitStorage.
	/// </summary>
	internal static unsafe void adyf(boost.jo* a, boost.jo* other)
	{
		SingleDrumKitStorage* a2 = (SingleDrumKitStorage*)*(int*)a;
		*(int*)a = *(int*)other;
		*(int*)other = (int)a2;
		boost.detail.sp_counted_base* kr = (boost.detail.sp_counted_base*)*(int*)((byte*)other + 4);
		*(int*)((byte*)other + 4) = *(int*)((byte*)a + 4);
		*(int*)((byte*)a + 4) = (int)kr;
	}

	internal static unsafe bool adyj(boost.jo* a, boost.jo* b)
	{
		return *(int*)a == *(int*)b;
	}

	/// <summary>
	/// A handle tests true exactly when its object pointer is non-null. The count word is ignored.
	/// </summary>
	internal static unsafe bool adyk(boost.jm* p, void* unused)
	{
		return *(int*)p != 0;
	}

	internal static unsafe void adyn(DrumKitsMap** _Left, DrumKitsMap** _Right)
	{
		DrumKitsMap* a = (DrumKitsMap*)*(int*)_Left;
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = (int)a;
	}

	internal static unsafe void adyo(SingleDrumKitStorage** _Left, SingleDrumKitStorage** _Right)
	{
		SingleDrumKitStorage* a = (SingleDrumKitStorage*)*(int*)_Left;
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = (int)a;
	}

	internal static unsafe DrumKitsMap** adyw(DrumKitsMap** _Arg)
	{
		return _Arg;
	}

	internal static unsafe SingleDrumKitStorage** adyx(SingleDrumKitStorage** _Arg)
	{
		return _Arg;
	}

	internal static unsafe boost.detail.sp_any_pointer* adza(boost.detail.sp_any_pointer* a, boost.jm* A_0)
	{
		return a;
	}

	internal static unsafe boost.detail.sp_any_pointer* adzb(boost.detail.sp_any_pointer* a, DrumKitsMap* A_0)
	{
		return a;
	}

	internal static unsafe void* adze(boost.detail.asy* a, type_info* A_0)
	{
		return null;
	}

	internal static unsafe void* adzf(boost.detail.asy* a)
	{
		return null;
	}

	internal static unsafe void adzj()
	{
		gfy = acsz();
	}

	internal static unsafe void adzk()
	{
		ggf = acsz();
	}

	internal static unsafe void adzl()
	{
		ggb = acsx();
	}

	internal static unsafe SDateTime* adzm(CResInfo* a)
	{
		return (SDateTime*)((byte*)a + 48);
	}

	/// <summary>
	/// Copies the text from wem into rOut, but only when wel accepts the item; otherwise it returns
	/// false and rOut is untouched.
	/// </summary>
	internal static unsafe bool adzu(ChunkedFileReaderItem* a, std.cl* rOut)
	{
		if (!wel((CResInfo*)a))
		{
			return false;
		}
		sbyte* ptr = wem((CResInfo*)a);
		uint size;
		// The length is found by scanning to the terminating zero. An empty string gives size 0
		// and still returns true.
		if (*ptr == 0)
		{
			size = 0u;
		}
		else
		{
			sbyte* ptr2 = ptr;
			do
			{
				ptr2 = ptr2 + 1;
			}
			while (*ptr2 != 0);
			size = (uint)(ptr2 - ptr);
		}
		uvp(rOut, ptr, size);
		return true;
	}

	internal static unsafe CChunk* adzw(ChunkedFileReaderItem* a)
	{
		return (CChunk*)*(int*)((byte*)a + 84);
	}

	/// <summary>
	/// Returns null when no chunk pointer is stored at offset 84. Otherwise the result comes from
	/// apyo.
	/// </summary>
	internal static unsafe byte* adzx(ChunkedFileReaderItem* a)
	{
		uint num = (uint)*(int*)((byte*)a + 84);
		if (num == 0u)
		{
			return null;
		}
		return apyo(num);
	}

	/// <summary>
	/// Calls apyp only when a chunk pointer is stored. An empty item makes this a no-op.
	/// </summary>
	internal static unsafe void adzz(ChunkedFileReaderItem* a)
	{
		uint num = (uint)*(int*)((byte*)a + 84);
		if (num != 0u)
		{
			apyp(num);
		}
	}

	internal static unsafe bool aaxu(CUID64* a, byte* abyCompareToBuf)
	{
		return wbx(a, abyCompareToBuf);
	}

	internal static unsafe void aeaj()
	{
		ghz = acsz();
	}

	internal static unsafe void aeak()
	{
		gkd = acsz();
	}

	internal static unsafe void aeal()
	{
		gji = acsx();
	}

	internal static unsafe void aeam(CPCMOsc.CMultiSample* a, byte byBank)
	{
		*((byte*)a + 12) = byBank;
	}

	internal static unsafe byte aean(CPCMProgram* a)
	{
		return *((byte*)a + 307);
	}

	/// <summary>
	/// Replaces only the low 6 bits of byte 306 with those of ucNewNum, keeping the top two bits.
	/// Example: byte 0xC5 with ucNewNum 3 gives (3^0xC5)&amp;63 = 6, then 6^0xC5 = 0xC3. Byte 307
	/// is then re-clamped to the new limit.
	/// </summary>
	internal static unsafe void aeao(CPCMProgram* a, byte ucNewNum)
	{
		*((byte*)a + 306) = (byte)((ucNewNum ^ *((byte*)a + 306)) & 63 ^ *((byte*)a + 306));
		aeap(a, *((byte*)a + 307));
	}

	/// <summary>
	/// Stores ucNewNum in byte 307 but caps it at the low 6 bits of byte 306. Example: with a limit
	/// of 3, a request of 5 stores 3.
	/// </summary>
	internal static unsafe void aeap(CPCMProgram* a, byte ucNewNum)
	{
		*((byte*)a + 307) = ucNewNum;
		byte b = *((byte*)a + 306);
		if (ucNewNum > (byte)(b & 63))
		{
			*((byte*)a + 307) = (byte)(b & 63);
		}
	}

	/// <summary>
	/// Reads the top bit of byte 306, which aeao leaves unchanged.
	/// </summary>
	internal static unsafe bool aeaq(CPCMProgram* a)
	{
		return (byte)(*((byte*)a + 306) >> 7) != 0;
	}

	internal static unsafe bool aear(CPCMDrumKit.CInstrument* a)
	{
		return (*((byte*)a + 11) & 1) != 0;
	}

	/// <summary>
	/// When bit 0 of byte 11 is set (the flag aear reports), the result is 0 instead of byte 10.
	/// </summary>
	internal static unsafe int aeas(CPCMDrumKit.CInstrument* a)
	{
		int result;
		if ((*((byte*)a + 11) & 1) != 0)
		{
			result = 0;
		}
		else
		{
			result = *((byte*)a + 10);
		}
		return result;
	}

	internal static unsafe void aeat(CPCMProgramChunkIO* a, bool bIsExt)
	{
		*(bool*)((byte*)a + 1) = bIsExt;
	}

	internal static int aeau()
	{
		return hzj;
	}

	internal static unsafe void aeav(SingleSoundStorage* a, bool IsExt)
	{
		*(bool*)((byte*)a + 60) = IsExt;
	}

	internal static unsafe CPCMProgram* aeaw(SingleProgramStorage* a)
	{
		return (CPCMProgram*)*(int*)((byte*)a + 52);
	}

	internal static unsafe CPCMDrumKit* aeax(SingleProgramStorage* a)
	{
		return null;
	}

	internal static unsafe bool aeaz(SingleProgramStorage* a)
	{
		return false;
	}

	internal static unsafe CPCMProgram* aebf(SingleDrumKitStorage* a)
	{
		return (CPCMProgram*)*(int*)((byte*)a + 52);
	}

	internal static unsafe CPCMDrumKit* aebg(SingleDrumKitStorage* a)
	{
		return (CPCMDrumKit*)*(int*)((byte*)a + 52);
	}

	internal static unsafe bool aebh(SingleDrumKitStorage* a)
	{
		return false;
	}

	internal static unsafe bool aebi(SingleDrumKitStorage* a)
	{
		return true;
	}

	internal static unsafe int aebo(CProductVersion* a)
	{
		return *(int*)((byte*)a + 80);
	}

	internal static unsafe int aebp(CProductVersion* a)
	{
		return *(int*)((byte*)a + 84);
	}

	internal static unsafe int aebq(CProductVersion* a)
	{
		return *(int*)((byte*)a + 88);
	}

	/// <summary>
	/// Returns 1 for values 0 to 31 and 0 from 32 upward.
	/// </summary>
	internal static int CheckResFamily(uint kuiX)
	{
		return (kuiX < 32u) ? 1 : 0;
	}

	internal static unsafe bool aedu(SingleSoundStorage* a, _iobuf* CPP, _iobuf* H)
	{
		return false;
	}

	internal static unsafe std.cx* aedz(SingleSoundStorage* a)
	{
		return ymz(ymq(), *(int*)((byte*)a + 56));
	}

	/// <summary>
	/// Stores P at offset 68 without a range check, then lets aeee update derived state. Only the
	/// low byte of P is kept.
	/// </summary>
	internal static unsafe void aeea(SingleSoundStorage* a, int P)
	{
		*(sbyte*)((byte*)a + 68) = (sbyte)P;
		aeee(a);
	}

	/// <summary>
	/// Values outside 0 to 127 are stored as 255, which reads back as 255 through aefp's byte read.
	/// </summary>
	internal static unsafe void aeeb(SingleSoundStorage* a, int CC00)
	{
		if (CC00 < 0 || CC00 > 127)
		{
			CC00 = 255;
		}
		*(sbyte*)((byte*)a + 69) = (sbyte)CC00;
		aeee(a);
	}

	/// <summary>
	/// Same validation as aeeb, for the byte at offset 70.
	/// </summary>
	internal static unsafe void aeec(SingleSoundStorage* a, int CC32)
	{
		if (CC32 < 0 || CC32 > 127)
		{
			CC32 = 255;
		}
		*(sbyte*)((byte*)a + 70) = (sbyte)CC32;
		aeee(a);
	}

	/// <summary>
	/// Same validation as aeeb, for the byte at offset 71.
	/// </summary>
	internal static unsafe void aeed(SingleSoundStorage* a, int N)
	{
		if (N < 0 || N > 127)
		{
			N = 255;
		}
		*(sbyte*)((byte*)a + 71) = (sbyte)N;
		aeee(a);
	}

	internal static unsafe void aeeg(SingleSoundStorage* a, EMSMap toMap)
	{
		*(int*)((byte*)a + 56) = (int)toMap;
	}

	internal static unsafe int aeey(SingleDrumKitStorage* a, SingleSoundStorage.EParameters Parameter, int ToValue)
	{
		return 0;
	}

	/// <summary>
	/// Clears the flag at offset 132, then calls the indexed aefb for indices 0, 1, 2 and so on. It
	/// stops at the first call returning true, or after index 127. If no index returns true, the
	/// flag stays false.
	/// </summary>
	internal static unsafe void aefb(SingleDrumKitStorage* a)
	{
		*((byte*)a + 132) = 0;
		int num = 0;
		while (*((byte*)a + 132) == 0)
		{
			*(bool*)((byte*)a + 132) = aefb(a, num);
			num++;
			if (num >= 128)
			{
				break;
			}
		}
	}

	internal static unsafe void aefk()
	{
		gll = acsz();
	}

	internal static unsafe void aefl()
	{
		gmh = acsz();
	}

	internal static unsafe void aefm()
	{
		glz = acsx();
	}

	internal static unsafe ESoundsBrowserStyle aefn(CBank* a)
	{
		return (ESoundsBrowserStyle)(*(int*)((byte*)a + 204));
	}

	/// <summary>
	/// Stores the packed value in reversed byte order, matching what advm reverses back.
	/// </summary>
	internal static unsafe CFullProgramChange* vdb(CFullProgramChange* a, uint a_PackedValue)
	{
		*(uint*)a = ((a_PackedValue & 16711680u) | (a_PackedValue >> 16)) >> 8 | ((a_PackedValue & 65280u) | (a_PackedValue << 16)) << 8;
		return a;
	}

	internal static unsafe void aefo(CFullProgramChange* b, uint a)
	{
		*(uint*)b = ((a & 16711680u) | (a >> 16)) >> 8 | ((a & 65280u) | (a << 16)) << 8;
	}

	internal static unsafe int aefp(SingleSoundStorage* a)
	{
		return *((byte*)a + 69);
	}

	internal static unsafe SoundsBrowserFolder* aefq(SingleSoundStorage* a)
	{
		return (SoundsBrowserFolder*)*(int*)((byte*)a + 64);
	}

	internal static unsafe void aefr(SingleSoundStorage* a, SoundsBrowserFolder* folder)
	{
		*(int*)((byte*)a + 64) = (int)folder;
	}

	internal static unsafe SingleResourceStorage* aefs(SoundsBrowser* a)
	{
		return null;
	}

	internal static unsafe bool aeft(SoundsBrowser* a, std.cx* A_0)
	{
		return false;
	}

	internal static unsafe bool aefu(SoundsBrowser* a, byte A_0)
	{
		return false;
	}

	internal static unsafe bool aefv(SoundsBrowser* a, byte A_0)
	{
		return false;
	}

	internal static unsafe int aefy(CProductVersion* a)
	{
		return *(int*)((byte*)a + 164);
	}

	internal static unsafe int aefz(CProductVersion* a)
	{
		return *(int*)((byte*)a + 168);
	}

	internal static unsafe int aega(CProductVersion* a)
	{
		return *(int*)((byte*)a + 200);
	}

	internal static unsafe bool aegb(CXMLWriter* a)
	{
		return *(int*)((byte*)a + 168) != 0;
	}

	internal static unsafe std.cw* aegc(CXMLWriter* a)
	{
		return (std.cw*)*(int*)((byte*)a + 168);
	}

	/// <summary>
	/// Always runs aeic first. Bit 0 of A_0 decides whether the memory is also released with
	/// delete. The same pointer is returned in both cases.
	/// </summary>
	internal static unsafe void* aegg(SoundsBrowserFolder* a, uint A_0)
	{
		aeic(a);
		if ((A_0 & 1u) != 0u)
		{
			Module1.delete(a);
		}
		return a;
	}

	internal static unsafe SoundsBrowserFolder* aegv(SoundsBrowser* a)
	{
		return (SoundsBrowserFolder*)*(int*)((byte*)a + 64);
	}

	internal static unsafe bool aeha(SoundsBrowser* a, IStore* Caller, boost.hx* Res, uint* pos)
	{
		return true;
	}

	internal static unsafe void aehb(SoundsBrowser* a, IStore* Caller, boost.hx* Res, uint* pos)
	{
	}

	internal static unsafe bool aehc(SoundsBrowser* a, IStore* Caller, boost.hx* Res)
	{
		return true;
	}

	internal static unsafe bool aehe(SoundsBrowser* a, IStore* Caller, boost.hx* OldRes, boost.hx* NewRes)
	{
		return true;
	}

	internal static unsafe void aehg(SoundsBrowser* a, IStore* Caller)
	{
	}

	/// <summary>
	/// Like adxr, the pointer is moved back 56 bytes to reach the whole SoundsBrowser before
	/// calling aegm.
	/// </summary>
	internal static unsafe void aehh(SoundsBrowser* a, IStore* Caller)
	{
		aegm((SoundsBrowser*)((byte*)a - 56));
	}

	internal static unsafe void aehi(SoundsBrowser* a, IStore* Caller, EGroupNumberingMode Mode)
	{
	}

	internal static unsafe void aehq(SoundsBrowser* a, sbyte* Content)
	{
	}

	internal static unsafe bool aehr(SoundsBrowser* a)
	{
		return false;
	}

	internal static unsafe void aehs(SoundsBrowser* a, std.cl* Value, sbyte* EncodingName)
	{
	}

	/// <summary>
	/// The folder's name string is its first member, which is why aeif can return the folder
	/// pointer itself.
	/// </summary>
	internal static unsafe void aeie(SoundsBrowserFolder* a, std.cx* Name)
	{
		azbx((std.cx*)a, Name);
	}

	internal static unsafe std.cx* aeif(SoundsBrowserFolder* a)
	{
		return (std.cx*)a;
	}

	internal static unsafe void aeig(SoundsBrowserFolder* a, std.cx* Prefix)
	{
		azbx((std.cx*)((byte*)a + 24), Prefix);
	}

	internal static unsafe std.cx* aeih(SoundsBrowserFolder* a)
	{
		return (std.cx*)((byte*)a + 24);
	}

	internal static unsafe void aeii(SoundsBrowserFolder* a, std.cx* BankIndex)
	{
		azbx((std.cx*)((byte*)a + 48), BankIndex);
	}

	internal static unsafe std.cx* aeij(SoundsBrowserFolder* a)
	{
		return (std.cx*)((byte*)a + 48);
	}

	internal static unsafe void aeil(SoundsBrowserFolder* a, std.cx* ID)
	{
		azbx((std.cx*)((byte*)a + 76), ID);
	}

	internal static unsafe SoundsBrowserFolder* aeio(SoundsBrowserFolder* a)
	{
		return (SoundsBrowserFolder*)*(int*)((byte*)a + 100);
	}

	/// <summary>
	/// Counts 4-byte entries between the begin and end pointers at offsets 104 and 108. Example:
	/// begin 0x1000 and end 0x1010 give 4.
	/// </summary>
	internal static unsafe uint aeip(SoundsBrowserFolder* a)
	{
		byte* ptr = (byte*)a + 104;
		return (uint)((*(int*)(ptr + 4) - *(int*)ptr) >> 2);
	}

	/// <summary>
	/// Forwards to aeir with uint.MaxValue as the third argument.
	/// </summary>
	internal static unsafe SoundsBrowserFolder* aeis(SoundsBrowserFolder* a, std.cx* Name)
	{
		return aeir(a, Name, uint.MaxValue);
	}

	/// <summary>
	/// Same count as aeip, for the pointer pair at offsets 116 and 120.
	/// </summary>
	internal static unsafe uint aeiv(SoundsBrowserFolder* a)
	{
		byte* ptr = (byte*)a + 116;
		return (uint)((*(int*)(ptr + 4) - *(int*)ptr) >> 2);
	}

	internal static unsafe SoundsBrowserItem* aeiz(SoundsBrowserFolder* a, boost.hz* Snd)
	{
		return aeiy(a, Snd, uint.MaxValue);
	}

	internal static unsafe void aejc(SoundsBrowserFolder* a, SoundsBrowserFolder* f)
	{
		*(int*)((byte*)a + 100) = (int)f;
	}

	/// <summary>
	/// The item's first member is the boost.hz handle, so the item pointer is passed to aeki as
	/// that handle.
	/// </summary>
	internal static unsafe void aeji(SoundsBrowserItem* a, boost.hz* Snd)
	{
		aeki((boost.hz*)a, Snd);
	}

	internal static unsafe void aejm(SoundsBrowserItem* a, std.cx* ID)
	{
		azbx((std.cx*)((byte*)a + 8), ID);
	}

	/// <summary>
	/// Zeroes the three words, which gives an empty begin/end/capacity layout whose aejt count is
	/// 0.
	/// </summary>
	internal static unsafe std.atm* aejp(std.atm* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe void aejq(std.atm* a)
	{
		aeld(a);
	}

	internal static unsafe std.atj* aejr(std.atm* a, std.atj* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe std.ati* aejr(std.atm* a, std.ati* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe std.atj* aejs(std.atm* a, std.atj* b)
	{
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	internal static unsafe std.ati* aejs(std.atm* a, std.ati* b)
	{
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	/// <summary>
	/// Counts 4-byte elements as (end - begin) / 4.
	/// </summary>
	internal static unsafe uint aejt(std.atm* a)
	{
		return (uint)((*(int*)((byte*)a + 4) - *(int*)a) >> 2);
	}

	/// <summary>
	/// Computes begin + 4 * _Pos without comparing _Pos to aejt's count, so callers must keep _Pos
	/// below that count.
	/// </summary>
	internal static unsafe SoundsBrowserItem** aeju(std.atm* a, uint _Pos)
	{
		return (SoundsBrowserItem**)((int)(_Pos << 2) + *(int*)a);
	}
}
