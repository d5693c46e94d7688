/*
 * Reads, writes and sizes the byte layouts of style, pattern-info and track records, and supplies
 * small accessors for events, decoders, memory streams and photo lists, all by fixed offsets into
 * raw struct memory. Multi-byte fields in serialized buffers are big-endian: the Init and Read
 * functions build them high byte first, and the matching Write and GetSize functions produce and
 * measure the same layout, so a Write target must hold at least the GetSize result. Some records
 * include fields only when a version or release byte is high enough. Many stream, serial and
 * decoder members do nothing or return a fixed success, zero or null. Pointers are kept in the
 * records as 32-bit ints.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Frees the entry buffer only when the flag at offset 4 is nonzero; CvPatInfoInit sets it to
	/// 1. The object itself is freed only if bit 0 of flags is set. Self is returned in both cases,
	/// so flags 0 releases just the buffer.
	/// </summary>
	internal unsafe static void* CvPatInfoDelete(CCvPatInfo* self, uint flags)
	{
		if (*(int*)((byte*)self + 4) != 0)
		{
			delete((void*)*(int*)self);
		}
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static CChunkNav.CVR* CvrInit(CChunkNav.CVR* self, byte byVersion, byte byRelease)
	{
		*(short*)self = (short)(byVersion << 8 | byRelease);
		return self;
	}

	internal unsafe static uint CvrGetValue(CChunkNav.CVR* self)
	{
		return *(ushort*)self;
	}

	internal unsafe static CStyleInfoData* StyleInfoDataInit(CStyleInfoData* self)
	{
		return self;
	}

	internal unsafe static sbyte* StyleInfoDataGetName(CStyleInfoData* self)
	{
		// The name is a length byte at offset 20 followed by its bytes at 21 and a terminating 0,
		// so the returned pointer can be read as a C string.
		return (sbyte*)((byte*)self + 21);
	}

	internal unsafe static CStyleElementInfoData* StyleElementInfoDataInit(CStyleElementInfoData* self)
	{
		return self;
	}

	internal unsafe static CTrackData* TrackDataInit(CTrackData* self)
	{
		return self;
	}

	internal unsafe static CStyleElementTrackData* StyleElementTrackDataInit(CStyleElementTrackData* self)
	{
		return self;
	}

	internal unsafe static uint StyleElementTrackDataGetSize(CStyleElementTrackData* self)
	{
		// Fixed at 88: eight tracks of 6 + 3 + 1 + 1 bytes, which is exactly what
		// StyleElementTrackDataWrite emits.
		return 88u;
	}

	/// <summary>
	/// Input layout: length byte, name, a big-endian 16-bit value, one byte, another big-endian
	/// 16-bit value, then fields that depend on the release. Release 1 or more adds byte 5, release
	/// 2 or more adds bytes 6 to 15, and release 3 or more adds a 16-bit value at 16.
	/// </summary>
	internal unsafe static CStyleInfoData* StyleInfoDataInit(CStyleInfoData* self, byte* pbyData, byte byRelease)
	{
		byte nameLength = *pbyData;
		uint nameCapacity = StyleInfoDataNameCapacity();
		// The stored name is cut to the capacity, but the pointer still moves past the full source
		// length, so the following fields are read from the right place even when the name was
		// truncated.
		byte storedLength = nameLength <= nameCapacity ? nameLength : (byte)nameCapacity;
		*((byte*)self + 20) = storedLength;
		memcpy((byte*)self + 21, pbyData + 1, storedLength);
		*((byte*)self + 21 + *((byte*)self + 20)) = 0;
		pbyData = pbyData + nameLength + 1;
		*(short*)self = (short)(*pbyData << 8 | pbyData[1]);
		*((byte*)self + 2) = pbyData[2];
		*(short*)((byte*)self + 4) = (short)(pbyData[3] << 8 | pbyData[4]);
		*((byte*)self + 6) = 1;
		// Defaults that apply when the release is too low to carry the fields: offset 6 is 1, the
		// eight setting bytes are each 8, offsets 15 and 16 are 0, and offset 18 copies the 16-bit
		// value at offset 4.
		CStyleInfoData* settings = (CStyleInfoData*)((byte*)self + 7);
		memset(settings, 8, 8u);
		*((byte*)self + 15) = 0;
		*((byte*)self + 16) = 0;
		*(ushort*)((byte*)self + 18) = *(ushort*)((byte*)self + 4);
		if (byRelease > 0u)
		{
			*((byte*)self + 6) = pbyData[5];
		}
		if (byRelease > 1u)
		{
			memcpy(settings, pbyData + 6, 8u);
			*((byte*)self + 15) = pbyData[14];
			*((byte*)self + 16) = pbyData[15];
		}
		if (byRelease > 2u)
		{
			*(short*)((byte*)self + 18) = (short)(pbyData[16] << 8 | pbyData[17]);
		}
		return self;
	}

	internal unsafe static void StyleInfoDataSetName(CStyleInfoData* self, sbyte* pbyName)
	{
		// The name is clamped to the same capacity as in StyleInfoDataInit, and the terminator is
		// written just after the stored bytes.
		uint nameLength = (uint)strlen(pbyName);
		uint nameCapacity = StyleInfoDataNameCapacity();
		if (nameLength > nameCapacity)
		{
			nameLength = nameCapacity;
		}
		*((byte*)self + 20) = (byte)nameLength;
		memcpy((byte*)self + 21, pbyName, nameLength);
		*((byte*)self + 21 + nameLength) = 0;
	}

	/// <summary>
	/// Room left after the 21 bytes before the name and the terminator byte. The result is clamped
	/// to 0..255 because the length is kept in one byte: a 300-byte struct gives 278, which becomes
	/// 255.
	/// </summary>
	private unsafe static uint StyleInfoDataNameCapacity()
	{
		int capacity = sizeof(CStyleInfoData) - 22;
		if (capacity < 0)
		{
			return 0u;
		}
		return capacity > 255 ? 255u : (uint)capacity;
	}

	/// <summary>
	/// 6 is the length byte plus the five base field bytes. 19 adds the 13 extended bytes (1 + 8 +
	/// 1 + 1 + 2). A 10-byte name at version 1 gives 29. This matches StyleInfoDataWrite, which
	/// writes the extended block only when paVersion is above 0.
	/// </summary>
	internal unsafe static uint StyleInfoDataGetSize(CStyleInfoData* self, byte paVersion)
	{
		int headerSize;
		if (paVersion <= 0u)
		{
			headerSize = 6;
		}
		else
		{
			headerSize = 19;
		}
		return (uint)(*((byte*)self + 20) + headerSize);
	}

	internal unsafe static void StyleInfoDataWrite(CStyleInfoData* self, byte* pbyData, byte paVersion)
	{
		pbyData[0] = *((byte*)self + 20);
		memcpy(pbyData + 1, (byte*)self + 21, *((byte*)self + 20));
		// Skips the length byte and the name so the fixed fields follow straight after the stored
		// name.
		pbyData = pbyData + *((byte*)self + 20) + 1;
		ushort firstValue = *(ushort*)self;
		pbyData[0] = (byte)(firstValue >> 8);
		pbyData[1] = (byte)firstValue;
		pbyData[2] = *((byte*)self + 2);
		ushort secondValue = *(ushort*)((byte*)self + 4);
		pbyData[3] = (byte)(secondValue >> 8);
		pbyData[4] = (byte)secondValue;
		// With any nonzero paVersion, all extended fields are written, even though
		// StyleInfoDataInit reads them in release steps 1, 2 and 3.
		if (paVersion > 0u)
		{
			pbyData[5] = *((byte*)self + 6);
			memcpy(pbyData + 6, (byte*)self + 7, 8u);
			pbyData[14] = *((byte*)self + 15);
			pbyData[15] = *((byte*)self + 16);
			ushort thirdValue = *(ushort*)((byte*)self + 18);
			pbyData[16] = (byte)(thirdValue >> 8);
			pbyData[17] = (byte)thirdValue;
		}
	}

	/// <summary>
	/// Name length at offset 2 plus 20: three header bytes, two field bytes, two constant bytes,
	/// twelve copied bytes and one flag.
	/// </summary>
	internal unsafe static uint StyleElementInfoDataGetSize(CStyleElementInfoData* self)
	{
		return *((byte*)self + 2) + 20u;
	}

	/// <summary>
	/// Layout: three header bytes, the name (its length is byte 2), bytes 27 and 28, the constants
	/// 0 and 10, twelve bytes from offset 29, and a flag byte.
	/// </summary>
	internal unsafe static void StyleElementInfoDataWrite(CStyleElementInfoData* self, byte* pbyData)
	{
		*pbyData = *(byte*)self;
		pbyData++;
		*pbyData = *((byte*)self + 1);
		pbyData++;
		*pbyData = *((byte*)self + 2);
		pbyData++;
		memcpy(pbyData, (byte*)self + 3, *((byte*)self + 2));
		pbyData += *((byte*)self + 2);
		*pbyData = *((byte*)self + 27);
		pbyData++;
		*pbyData = *((byte*)self + 28);
		pbyData++;
		*pbyData = 0;
		pbyData++;
		*pbyData = 10;
		pbyData++;
		// After the twelve bytes, a final flag is written as 1 for any nonzero byte at offset 41
		// and 0 otherwise.
		memcpy(pbyData, (byte*)self + 29, 12u);
		pbyData += 12;
		*pbyData = (byte)(*((byte*)self + 41) == 0 ? 0 : 1);
	}

	/// <summary>
	/// Block A is six bytes. Buffer bytes 4 and 5 go to struct offsets 5 and 4, and
	/// TrackDataWriteBlockA swaps them back, so a read followed by a write gives back the same
	/// bytes.
	/// </summary>
	internal unsafe static void TrackDataReadBlockA(CTrackData* self, byte* pbyData)
	{
		*(byte*)self = *pbyData;
		*((byte*)self + 1) = pbyData[1];
		*((byte*)self + 2) = pbyData[2];
		*((byte*)self + 3) = pbyData[3];
		*((byte*)self + 5) = pbyData[4];
		*((byte*)self + 4) = pbyData[5];
	}

	internal unsafe static void TrackDataWriteBlockA(CTrackData* self, byte* pbyData)
	{
		*pbyData = *(byte*)self;
		pbyData[1] = *((byte*)self + 1);
		pbyData[2] = *((byte*)self + 2);
		pbyData[3] = *((byte*)self + 3);
		pbyData[4] = *((byte*)self + 5);
		pbyData[5] = *((byte*)self + 4);
	}

	/// <summary>
	/// Block B is three bytes stored at offsets 6 (signed), 7 and 8.
	/// </summary>
	internal unsafe static void TrackDataReadBlockB(CTrackData* self, byte* pbyData)
	{
		*((sbyte*)self + 6) = (sbyte)(*pbyData);
		pbyData++;
		*((byte*)self + 7) = *pbyData;
		*((byte*)self + 8) = pbyData[1];
	}

	internal unsafe static void TrackDataWriteBlockB(CTrackData* self, byte* pbyData)
	{
		*pbyData = (byte)(*((sbyte*)self + 6));
		pbyData++;
		*pbyData = *((byte*)self + 7);
		pbyData[1] = *((byte*)self + 8);
	}

	/// <summary>
	/// The top 3 bits go to offset 9 and the low 5 bits to offset 10: 0xA5 gives 5 and 5.
	/// </summary>
	internal unsafe static void TrackDataReadBlockC(CTrackData* self, byte* pbyData)
	{
		byte value = *pbyData;
		*((byte*)self + 9) = (byte)(value >> 5);
		*((byte*)self + 10) = (byte)(value & 0x1F);
	}

	/// <summary>
	/// To round-trip, offset 9 must be below 8 and offset 10 below 32, since the values are shifted
	/// and ORed without masking.
	/// </summary>
	internal unsafe static void TrackDataWriteBlockC(CTrackData* self, byte* pbyData)
	{
		*pbyData = (byte)(*((byte*)self + 9) << 5 | *((byte*)self + 10));
	}

	/// <summary>
	/// Splits the byte into nibbles: 0x3C gives 3 at offset 11 and 12 at offset 12.
	/// </summary>
	internal unsafe static void TrackDataReadBlockD(CTrackData* self, byte* pbyData)
	{
		byte value = *pbyData;
		*((byte*)self + 11) = (byte)(value >> 4);
		*((byte*)self + 12) = (byte)(value & 15);
	}

	/// <summary>
	/// Each nibble must be below 16, or it spills into the other.
	/// </summary>
	internal unsafe static void TrackDataWriteBlockD(CTrackData* self, byte* pbyData)
	{
		*pbyData = (byte)(*((byte*)self + 11) << 4 | *((byte*)self + 12));
	}

	/// <summary>
	/// Writes eight track records at a 13-byte stride, grouped by block: all A blocks (48 bytes),
	/// then all B (24), C (8) and D (8), for 88 bytes in total, matching
	/// StyleElementTrackDataGetSize.
	/// </summary>
	internal unsafe static void StyleElementTrackDataWrite(CStyleElementTrackData* self, byte* pbyData)
	{
		CStyleElementTrackData* track = self;
		for (uint count = 8u; count > 0; count--)
		{
			TrackDataWriteBlockA((CTrackData*)track, pbyData);
			track = (CStyleElementTrackData*)((byte*)track + 13);
			pbyData += 6;
		}
		CStyleElementTrackData* track2 = self;
		for (uint count2 = 8u; count2 > 0; count2--)
		{
			TrackDataWriteBlockB((CTrackData*)track2, pbyData);
			track2 = (CStyleElementTrackData*)((byte*)track2 + 13);
			pbyData += 3;
		}
		CStyleElementTrackData* track3 = self;
		for (uint count3 = 8u; count3 > 0; count3--)
		{
			TrackDataWriteBlockC((CTrackData*)track3, pbyData);
			track3 = (CStyleElementTrackData*)((byte*)track3 + 13);
			pbyData++;
		}
		CStyleElementTrackData* track4 = self;
		for (uint count4 = 8u; count4 > 0; count4--)
		{
			TrackDataWriteBlockD((CTrackData*)track4, pbyData);
			track4 = (CStyleElementTrackData*)((byte*)track4 + 13);
			pbyData++;
		}
	}

	internal unsafe static void NstPaIfcApplyChordVar(CNstPaIfc* self, CNstChordVar* roNstChordVar, byte byCvNr)
	{
	}

	/// <summary>
	/// When the int at offset 132 is 1, the type goes into a table at offset 136 indexed by byPNr.
	/// Otherwise it is stored in the pattern's own byte at offset 16.
	/// </summary>
	internal unsafe static void NstPaIfcSetTrackType(CNstPaIfc* self, CNstPattern* roNstPattern, byte byPNr, byte byTrackType)
	{
		if (*(int*)((byte*)self + 132) == 1)
		{
			*((byte*)self + byPNr + 136) = byTrackType;
		}
		else
		{
			*((byte*)roNstPattern + 16) = byTrackType;
		}
	}

	internal static uint GetVersion()
	{
		return 5u;
	}

	/// <summary>
	/// Big-endian read: bytes 01 02 03 04 give 0x01020304. writeDWBigEndian is the inverse.
	/// </summary>
	internal unsafe static uint readDWBigEndian(byte* dwb)
	{
		return (((uint)(*dwb) << 8 | dwb[1]) << 8 | dwb[2]) << 8 | dwb[3];
	}

	internal unsafe static void writeDWBigEndian(byte* dwb, uint dw)
	{
		*dwb = (byte)(dw >> 24);
		dwb[1] = (byte)(dw >> 16);
		dwb[2] = (byte)(dw >> 8);
		dwb[3] = (byte)dw;
	}

	/// <summary>
	/// Reads a big-endian 16-bit entry at index*2 from the data pointer at offset 4. There is no
	/// bounds check, so the caller must keep the index below the count at offset 2.
	/// </summary>
	internal unsafe static ushort PatInfoDataGetEntry(CPatInfoData* self, int index)
	{
		byte* entry = (byte*)(index * 2 + *(int*)((byte*)self + 4));
		return (ushort)(*entry << 8 | entry[1]);
	}

	/// <summary>
	/// Allocates two bytes per entry and sets the ownership flag that CvPatInfoDelete checks.
	/// </summary>
	internal unsafe static CCvPatInfo* CvPatInfoInit(CCvPatInfo* self, int size)
	{
		*(int*)self = (int)@new((uint)(size << 1));
		*(int*)((byte*)self + 4) = 1;
		return self;
	}

	internal unsafe static byte* CvPatInfoGetData(CCvPatInfo* self)
	{
		return (byte*)*(int*)self;
	}

	internal unsafe static byte* CvPatInfoGetEntryPtr(CCvPatInfo* self, int index)
	{
		return (byte*)(index * 2 + *(int*)self);
	}

	internal unsafe static CSeekPos* SeekPosInit(CSeekPos* self, byte* pbyHeader, ushort wLevel)
	{
		*(int*)self = (int)pbyHeader;
		*(ushort*)((byte*)self + 4) = wLevel;
		return self;
	}

	internal unsafe static ushort ChunkNavGetVersion(CChunkNav* self)
	{
		return *(ushort*)((byte*)self + 20);
	}

	internal unsafe static uint ChunkNavGetHeaderSize(CChunkNav* self)
	{
		return 8u;
	}

	internal unsafe static uint ChunkNavGetChunkSize(CChunkNav* self)
	{
		return (uint)*(int*)((byte*)self + 16);
	}

	/// <summary>
	/// The entries are not copied. The record keeps a pointer to pbyData + 4, so the source buffer
	/// must outlive the record and PatInfoDataWrite.
	/// </summary>
	internal unsafe static CPatInfoData* PatInfoDataInit(CPatInfoData* self, byte* pbyData)
	{
		*(short*)self = (short)(*pbyData << 8 | pbyData[1]);
		*(short*)((byte*)self + 2) = (short)(pbyData[2] << 8 | pbyData[3]);
		*(int*)((byte*)self + 4) = (int)(pbyData + 4);
		return self;
	}

	internal unsafe static uint PatInfoDataGetSize(CPatInfoData* self)
	{
		// A 4-byte header plus 2 bytes per entry: 5 entries take 14 bytes.
		return *(ushort*)((byte*)self + 2) * 2u + 4u;
	}

	internal unsafe static void PatInfoDataWrite(CPatInfoData* self, byte* pbyData)
	{
		ushort firstValue = *(ushort*)self;
		*pbyData = (byte)(firstValue >> 8);
		pbyData[1] = (byte)firstValue;
		ushort entryCount = *(ushort*)((byte*)self + 2);
		pbyData[2] = (byte)(entryCount >> 8);
		pbyData[3] = (byte)entryCount;
		// Entries are copied byte for byte, since they are already in big-endian form in the
		// referenced buffer.
		memcpy(pbyData + 4, (void*)*(int*)((byte*)self + 4), (uint)entryCount << 1);
	}

	internal unsafe static uint ChordVarDataGetSize(CChordVarData* self)
	{
		// Two bytes per unit of the count at offset 12, plus the int length at offset 4, plus 9
		// fixed bytes.
		return *((byte*)self + 12) * 2u + (uint)*(int*)((byte*)self + 4) + 9u;
	}

	internal unsafe static void MakeMarkRelease(CMakeMark* self)
	{
		uint mark = (uint)*(int*)self;
		// A zero value means nothing is held, so aqlr is only called for a nonzero value.
		if (mark != 0u)
		{
			aqlr(mark, 3u);
		}
	}

	internal unsafe static void PatternDataReset(CPatternData* self)
	{
		CPatternData_Construct(self, (byte)0);
	}

	internal unsafe static void MemInOpen(CMemIn* self, sbyte* name, CStream.EAccessMode mode)
	{
	}

	internal unsafe static void MemInClose(CMemIn* self)
	{
	}

	internal unsafe static int MemInSkip(CMemIn* self, uint uiNumByte)
	{
		return 0;
	}

	internal unsafe static uint MemInGetSize(CMemIn* self)
	{
		return 0u;
	}

	internal unsafe static void MemOutOpen(CMemOut* self, sbyte* name, CStream.EAccessMode mode)
	{
	}

	internal unsafe static void MemOutClose(CMemOut* self)
	{
	}

	internal unsafe static uint MemOutGetSize(CMemOut* self)
	{
		return 0u;
	}

	internal unsafe static COut* MemOutAsOut(CMemOut* self)
	{
		return (COut*)self;
	}

	internal unsafe static void PhotosListClear(CPhotosList* self)
	{
		aras((CPhotosListBase*)self);
	}

	internal unsafe static int PhotosListBaseAdd(CPhotosListBase* self, CPhotogenic* roObject)
	{
		return arav(self, roObject, 0);
	}

	internal unsafe static int PhotosListBaseContains(CPhotosListBase* self, CPhotogenic* pkoObject)
	{
		return araw(self, pkoObject) < 0 ? 0 : 1;
	}

	internal unsafe static int PhotosListBaseAddPhoto(CPhotosListBase* self, CPhoto* roPhoto)
	{
		return aray(self, roPhoto);
	}

	internal unsafe static int PhotosListAddAndNotify(CPhotosList* self, CPhotogenic* roObject)
	{
		// arat is called, and 1 returned, only when arav returns nonzero. Otherwise 0 is returned
		// and arat is not called.
		if (arav((CPhotosListBase*)self, roObject, 0) != 0)
		{
			arat((CPhotosListBase*)self);
			return 1;
		}
		return 0;
	}

	internal unsafe static int PhotosListNotifyIfContains(CPhotosList* self, CPhotogenic* pkoObject)
	{
		// A negative result from araw means the object is absent, so arat is skipped and 0
		// returned.
		if (araw((CPhotosListBase*)self, pkoObject) >= 0)
		{
			arat((CPhotosListBase*)self);
			return 1;
		}
		return 0;
	}

	internal unsafe static void* RttiBaseGetInterface(CRTTIBase* self, sbyte* name)
	{
		return null;
	}

	internal unsafe static SRTClass* DmSerialGetClass(CDMSerial* self)
	{
		return null;
	}

	internal unsafe static int DmSerialIsValid(CDMSerial* self)
	{
		return 1;
	}

	internal unsafe static int DmSerialLoad(CDMSerial* self, CMStream* roStream)
	{
		return 1;
	}

	internal unsafe static int DmSerialSave(CDMSerial* self, CMStream* roStream)
	{
		return 1;
	}

	internal unsafe static int DmSerialPreLoad(CDMSerial* self, CMStream* roStream)
	{
		return 1;
	}

	internal unsafe static int DmSerialPostLoad(CDMSerial* self, CMStream* roStream)
	{
		return 1;
	}

	internal unsafe static int DmSerialLoadChunk(CDMSerial* self, CChunk* chunk, CMStream* stream, void* context)
	{
		return 1;
	}

	/// <summary>
	/// The first word packs, from low byte up: 7, track, key, and the ON velocity masked to 7 bits.
	/// Track 1, key 60, velocity 100 gives 0x643C0107. The second word puts velOFF in its top byte
	/// above the duration, so a duration over 24 bits mixes into that byte.
	/// </summary>
	internal unsafe static void EventSetNote(CEvent* self, byte byTrack, byte byKey, byte byVelON, byte byVelOFF, uint dwDuration)
	{
		*(int*)self = (((byVelON & 0x7F) << 8 | byKey) << 8 | byTrack) << 8 | 7;
		*(int*)((byte*)self + 4) = byVelOFF << 24 | (int)dwDuration;
	}

	/// <summary>
	/// Same packing as EventSetNote, but with 14 in the low byte instead of 7.
	/// </summary>
	internal unsafe static void EventSetNoteAlt(CEvent* self, byte byTrack, byte byKey, byte byVelON, byte byVelOFF, uint dwDuration)
	{
		*(int*)self = (((byVelON & 0x7F) << 8 | byKey) << 8 | byTrack) << 8 | 14;
		*(int*)((byte*)self + 4) = byVelOFF << 24 | (int)dwDuration;
	}

	internal unsafe static void EventReset(CEvent* self)
	{
		*(int*)self = 97801;
		*(int*)((byte*)self + 4) = 0;
	}

	/// <summary>
	/// The length is ORed into the upper 16 bits, so any bits already set there stay set. Then the
	/// top bit is cleared in the byte three before the data pointer stored at offset 4.
	/// </summary>
	internal unsafe static void EventSetDataLength(CEvent* self, int iDataLength)
	{
		*(int*)self |= iDataLength << 16;
		byte* data = (byte*)*(int*)((byte*)self + 4);
		*(data - 3) = (byte)(*(data - 3) & 0x7F);
	}

	internal unsafe static uint DecBaseGetCurrentTick(CDecBase* self)
	{
		return (uint)*(int*)((byte*)self + 24);
	}

	internal unsafe static EEventClass DecBaseGetEventClass(CDecBase* self)
	{
		return (EEventClass)(-1);
	}

	internal unsafe static uint DecBaseGetEndTick(CDecBase* self)
	{
		return uint.MaxValue;
	}

	internal unsafe static void DecBaseSetSync(CDecBase* self, int bIsSync)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DecBaseBegin(CDecBase* self, CMStream* stream)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DecBaseEnd(CDecBase* self, CMStream* stream)
	{
		return true;
	}

	internal unsafe static void DecBaseSetDelta(CDecBase* self, uint tDelta)
	{
		*(int*)((byte*)self + 20) = (int)tDelta;
	}

	internal unsafe static int DecBaseIsValid(CDecBase* self)
	{
		return 1;
	}

	/// <summary>
	/// Saves a single snapshot: delta (20) and tick (24) go to 12 and 16. DecBaseRestoreState
	/// copies them back, and a second save overwrites the first.
	/// </summary>
	internal unsafe static void DecBaseSaveState(CDecBase* self)
	{
		*(int*)((byte*)self + 12) = *(int*)((byte*)self + 20);
		*(int*)((byte*)self + 16) = *(int*)((byte*)self + 24);
	}

	internal unsafe static void DecBaseRestoreState(CDecBase* self)
	{
		*(int*)((byte*)self + 20) = *(int*)((byte*)self + 12);
		*(int*)((byte*)self + 24) = *(int*)((byte*)self + 16);
	}

	/// <summary>
	/// A delta of uint.MaxValue means there is no next tick and is returned as-is. Otherwise
	/// current tick plus delta is returned, which wraps on overflow.
	/// </summary>
	internal unsafe static uint DecBaseGetNextTick(CDecBase* self)
	{
		uint delta = (uint)*(int*)((byte*)self + 20);
		if (delta == uint.MaxValue)
		{
			return uint.MaxValue;
		}
		return (uint)*(int*)((byte*)self + 24) + delta;
	}

	/// <summary>
	/// The first byte is shifted up 7 and ORed with the low 7 bits of the second: 0x01 0x05 gives
	/// 133.
	/// </summary>
	internal unsafe static ushort PropFormDecodeLen(byte* pkbySrc)
	{
		return (ushort)((uint)(byte)(pkbySrc[1] & 127) | (uint)(ushort)(*pkbySrc << 7));
	}

	/// <summary>
	/// Forms MSB*128+LSB. If bit 0x2000 is set, the low 13 bits are scaled by 16: MSB 0x40, LSB
	/// 0x01 gives 8193, then 16. MSB 0x10, LSB 0 stays 2048.
	/// </summary>
	internal static uint PropFormDecodeDuration(byte byMSB, byte byLSB)
	{
		uint num = byMSB * 128u + byLSB;
		if ((num & 0x2000u) != 0u)
		{
			num = (num & 0x1FFFu) << 4;
		}
		return num;
	}

	/// <summary>
	/// Each leading byte with its top bit set adds its low 7 bits to the delta. The first byte
	/// without the top bit becomes the status and is not added. 0x83 0x7F gives delta 3 and status
	/// 0x7F. With no leading byte, the delta is 0. The returned pointer is past the status.
	/// </summary>
	internal unsafe static byte* PropFormDecodeDelta(byte* pbySrc, byte* rbyStatus, uint* rtDeltaTick)
	{
		*rtDeltaTick = 0;
		*rbyStatus = *pbySrc;
		pbySrc++;
		if ((*rbyStatus & 128) != 0)
		{
			do
			{
				*rtDeltaTick <<= 7;
				uint num = *rtDeltaTick;
				*rtDeltaTick = (uint)(*rbyStatus & 127) | num;
				*rbyStatus = *pbySrc;
				pbySrc++;
			}
			while ((*rbyStatus & 128) != 0);
		}
		return pbySrc;
	}

	/// <summary>
	/// Type byte, then a two-byte length read by PropFormDecodeLen, then the data. The returned
	/// pointer is past the data, ready for the next event.
	/// </summary>
	internal unsafe static byte* PropFormDecodeMeta(byte* pbySrc, EMetaEventType* rbyMetaType, uint* rdwMetaLen, byte** rpbyMetaData)
	{
		*(int*)rbyMetaType = *pbySrc;
		pbySrc++;
		*rdwMetaLen = PropFormDecodeLen(pbySrc);
		byte* metaData = pbySrc + 2;
		*rpbyMetaData = metaData;
		return metaData + *rdwMetaLen;
	}

	internal unsafe static uint EncoderPropGetMaxTick(CEncoderProp* self)
	{
		uint first = (uint)*(int*)((byte*)self + 4);
		uint second = (uint)*(int*)((byte*)self + 88);
		// Returns the larger of the ticks at offsets 4 and 88.
		return first <= second ? second : first;
	}

	internal unsafe static uint DecPropGetPosition(CDecProp* self)
	{
		return (uint)*(int*)((byte*)self + 40);
	}

	internal unsafe static CDecBase* DecPropAsDecBase(CDecProp* self)
	{
		return (CDecBase*)self;
	}

	internal unsafe static int DecPropFilterEvent(CDecProp* self, CEvent* roEvent)
	{
		return 1;
	}

	internal unsafe static int DecPropPreprocessEvent(CDecProp* self, CEvent* roEvent)
	{
		return 1;
	}

	internal unsafe static int DecPropPostprocessEvent(CDecProp* self, CEvent* roEvent)
	{
		return 1;
	}

	internal unsafe static CDecProp.SDecPropState* DecPropStateInit(CDecProp.SDecPropState* self)
	{
		*(int*)self = 0;
		*((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static int DecPropIsReady(CDecProp* self)
	{
		return 1;
	}

	internal unsafe static int DecPropGetError(CDecProp* self)
	{
		return 0;
	}

	internal static uint ReverseEndian(uint dwData)
	{
		// Full byte reversal: 0x11223344 becomes 0x44332211.
		return (((byte)(dwData >> 8) | dwData << 8) << 8 | (byte)(dwData >> 16)) << 8 | (byte)(dwData >> 24);
	}

	internal unsafe static void MStreamSeek(CMStream* self, int lOffset, CMStream.ESeekType eType)
	{
		// Begin is relative to the base at offset 20, and every other seek type is relative to the
		// current position at 24. The end at 28 is not checked, so a seek can go past it.
		if (eType == CMStream.ESeekType.Begin)
		{
			*(int*)((byte*)self + 24) = *(int*)((byte*)self + 20) + lOffset;
		}
		else
		{
			*(int*)((byte*)self + 24) = *(int*)((byte*)self + 24) + lOffset;
		}
	}

	internal unsafe static void MStreamSeekFromBegin(CMStream* self, int lOffset)
	{
		*(int*)((byte*)self + 24) = *(int*)((byte*)self + 20) + lOffset;
	}

	internal unsafe static void MStreamSeekFromCurrent(CMStream* self, int lOffset)
	{
		*(int*)((byte*)self + 24) = *(int*)((byte*)self + 24) + lOffset;
	}

	internal unsafe static void* MStreamGetWritePtr(CMStream* self, uint uMinCapacity)
	{
		// The current pointer is returned only when at least uMinCapacity bytes remain before the
		// end. Otherwise null is returned.
		if (MStreamGetRemaining(self) >= uMinCapacity)
		{
			return (void*)*(int*)((byte*)self + 24);
		}
		return null;
	}

	internal unsafe static uint MStreamGetRemaining(CMStream* self)
	{
		uint position = (uint)*(int*)((byte*)self + 24);
		uint end = (uint)*(int*)((byte*)self + 28);
		if (position >= end)
		{
			return 0u;
		}
		return end - position;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MStreamIsAtEnd(CMStream* self)
	{
		return (uint)*(int*)((byte*)self + 24) >= (uint)*(int*)((byte*)self + 28);
	}

	internal unsafe static uint MStreamGetPosition(CMStream* self)
	{
		// Offset from the base, not the raw pointer value.
		return (uint)(*(int*)((byte*)self + 24) - *(int*)((byte*)self + 20));
	}

	internal unsafe static IIOBase.EResultType MStreamGetResult(CMStream* self)
	{
		// The result is read from 12 bytes before self, outside the CMStream fields.
		return (IIOBase.EResultType)(*(int*)((byte*)self - 12));
	}

	internal unsafe static void BufStreamOpen(CBufStream* self, CMStream.EOpenMode eMode, byte* pbyBufBegin, uint ulBufDim)
	{
		ardt((CMStream*)self, eMode, pbyBufBegin, ulBufDim);
	}

	internal unsafe static byte* BufStreamRealloc(CBufStream* self, byte* buffer, uint size)
	{
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BufStreamReserve(CBufStream* self, int size)
	{
		return false;
	}

	internal unsafe static void BufStreamClose(CBufStream* self)
	{
		aqpv((CMStream*)self);
	}

	internal unsafe static uint TimedEvListGetTick(CTimedEvList* self)
	{
		return (uint)*(int*)self;
	}

	internal unsafe static CLinkedEvent* TimedEvListGetEvent(CTimedEvList* self)
	{
		return (CLinkedEvent*)*(int*)((byte*)self + 4);
	}

	internal unsafe static CLinkedTimedEvList* LinkedTimedEvListGetNext(CLinkedTimedEvList* self)
	{
		return (CLinkedTimedEvList*)*(int*)((byte*)self + 8);
	}

	internal unsafe static CDMSerial* CreateDecProp()
	{
		CDecProp* decProp;
		// Allocates 88 bytes and constructs them through aqqx. If construction throws, the finally
		// block frees the memory before the exception propagates.
		CDecProp* memory = (CDecProp*)@new(88u);
		bool constructed = false;
		try
		{
			decProp = memory != null ? aqqx(memory, 1) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)memory);
			}
		}
		if (decProp != null)
		{
			// The caller gets a pointer 4 bytes into the object, typed as CDMSerial. Null is
			// returned when allocation or construction gave null.
			return (CDMSerial*)((byte*)decProp + 4);
		}
		return null;
	}

	internal unsafe static void DecPropSetData(CDecProp* self, void* pvData, uint ulDataSize)
	{
		*(int*)((byte*)self + 44) = (int)pvData;
		*(int*)((byte*)self + 36) = (int)ulDataSize;
		// Stores the data pointer (44) and size (36) before calling apqc, so apqc sees the new
		// buffer.
		apqc((CDecBase*)self);
	}

	internal unsafe static CDecProp* DecPropCopy(CDecProp* self, CDecProp* other)
	{
		// The base part is copied through aqrf first, then the fields from 32 to 76 one by one.
		aqrf((CDecBase*)self, (CDecBase*)other);
		byte* target = (byte*)self;
		byte* source = (byte*)other;
		*(int*)(target + 32) = *(int*)(source + 32);
		*(int*)(target + 36) = *(int*)(source + 36);
		*(int*)(target + 40) = *(int*)(source + 40);
		*(int*)(target + 44) = *(int*)(source + 44);
		*(target + 48) = *(source + 48);
		*(int*)(target + 52) = *(int*)(source + 52);
		*(int*)(target + 56) = *(int*)(source + 56);
		*(int*)(target + 60) = *(int*)(source + 60);
		*(int*)(target + 64) = *(int*)(source + 64);
		*(target + 68) = *(source + 68);
		*(int*)(target + 72) = *(int*)(source + 72);
		*(int*)(target + 76) = *(int*)(source + 76);
		return self;
	}

	internal unsafe static CPhotogenic* PhotogenicAssign(CPhotogenic* self, CPhotogenic* other)
	{
		return self;
	}

	internal unsafe static CDMSerial* DmSerialAssign(CDMSerial* self, CDMSerial* other)
	{
		return self;
	}

	internal unsafe static CRTTIBase* RttiBaseAssign(CRTTIBase* self, CRTTIBase* other)
	{
		return self;
	}

	internal unsafe static uint DecPropRewind(CDecProp* self)
	{
		*(int*)((byte*)self + 32) = *(int*)((byte*)self + 44);
		*((byte*)self + 68) = 0;
		// The read pointer at 32 is reset to the data start at 44 and byte 68 is cleared before
		// aqrk runs.
		return aqrk(self, 0);
	}

	internal unsafe static int DecPropGetStateSize(CDecProp* self, int bHighDetail)
	{
		return ardb((CDecBase*)self, bHighDetail) + 8;
	}

	internal unsafe static int DecPropEncodeEvents(CDecProp* self, CEncResource* roEncoder, CLinkedTimedEvList* pkoEvents)
	{
		// Passes each tick and event to apqe in list order and stops at the first rejection,
		// returning 0. An empty list, or one that is fully accepted, returns 1.
		while (pkoEvents != null)
		{
			uint tick = (uint)*(int*)pkoEvents;
			CLinkedEvent* linkedEvent = (CLinkedEvent*)*(int*)((byte*)pkoEvents + 4);
			if (apqe((CEncoderBase*)roEncoder, tick, linkedEvent) == 0)
			{
				return 0;
			}
			pkoEvents = (CLinkedTimedEvList*)*(int*)((byte*)pkoEvents + 8);
		}
		return 1;
	}

	internal unsafe static void EncResourceClose(CEncResource* self)
	{
		areq((CEncoderProp*)self);
	}

	internal unsafe static sbyte* MemInGetName(CMemIn* self)
	{
		return (sbyte*)*(int*)((byte*)self + 8);
	}

	internal unsafe static void EncoderSmfBaseSetOutput(CEncoderSMFBase* self, COut* roOutStream)
	{
		*(int*)((byte*)self + 48) = (int)roOutStream;
	}

	internal unsafe static int DecSmf0Open(CDecSMF0* self, CIn* poChunkStream, CDecSMF0.EType eType)
	{
		if (argr(self, poChunkStream, eType) != 0)
		{
			return argt(self);
		}
		return 0;
	}

	internal static ushort wfnToFromBigE(ushort wW)
	{
		// Swaps the two bytes: 0x1234 becomes 0x3412.
		return (ushort)((ushort)(wW << 8) | wW >> 8);
	}

	internal static uint dwfnToFromBigE(uint dwDW)
	{
		// Reverses all four bytes: 0x11223344 becomes 0x44332211, the same as ReverseEndian.
		return (dwDW & 0xFF00u | dwDW << 16) << 8 | (dwDW & 0xFF0000u | dwDW >> 16) >> 8;
	}

	internal unsafe static byte EventGetVelocityOff(CEvent* self)
	{
		return *((byte*)self + 7);
	}

	internal unsafe static uint EventGetDuration(CEvent* self)
	{
		return (uint)(*(int*)((byte*)self + 4) & 0xFFFFFF);
	}

	internal unsafe static void EncoderPropDispose(CEncoderProp* self)
	{
		// The tracers at offsets 80 and 72 are handled before the base, in that order.
		arhq((CNotesTracer*)((byte*)self + 80));
		arhq((CNotesTracer*)((byte*)self + 72));
		aqes((CEncoderBase*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EncoderPropAddEvent(CEncoderProp* self, uint tAbsTick, CEvent* kroEvent)
	{
		// Moves self back 48 bytes before calling arez, and returns true only when arez gives
		// exactly 1.
		return arez((CEncoderProp*)((byte*)self - 48), tAbsTick, kroEvent) == 1;
	}
}
