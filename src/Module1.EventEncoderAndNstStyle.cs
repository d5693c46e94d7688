/*
 * Low-level helpers read and write native objects through raw pointers at fixed byte offsets, for
 * string appending, linked event lists, an encoder base, the pattern/chord-variation/style
 * hierarchy, a binary heap with photo snapshots, and chunk headers. Many methods hand off to
 * helpers with short names (vhl, aqes, aqfx and others), so these methods mostly keep fields
 * consistent around those calls. Ownership of heap buffers follows one scheme throughout: a
 * pointer field is released with delete before it is reallocated with @new, and destructors free
 * what the object owns. Several groups, such as chord variations and styles, walk fixed-size
 * arrays of 8 and 15 entries.
 */
using System;
using System.Runtime.InteropServices;

using DrariVio.Omega.String;

internal partial class Module1
{
	#region String functions

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KString_Append(kstring* self, sbyte* ASCII_array)
	{
		if (ASCII_array == null)
		{
			return true;
		}
		uint length;
		// uint.MaxValue is the rejection signal from CountPrintableChars, so any non-printable
		// byte aborts before vhl changes the string.
		uint charCount = CountPrintableChars(ASCII_array);
		if (charCount == uint.MaxValue)
		{
			return false;
		}
		if (*ASCII_array == 0)
		{
			length = 0u;
		}
		else
		{
			length = strlen(ASCII_array);
		}
		vhl((std.cl*)self, ASCII_array, length);
		*(int*)((byte*)self + 24) += (int)charCount;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool KString_Append(kstring* self, byte* UTF8_array)
	{
		if (UTF8_array == null)
		{
			return true;
		}
		uint length;
		// The full byte length is taken before validation so vuj checks the entire buffer up to
		// the terminator.
		uint byteCount = strlen((sbyte*)UTF8_array);
		if (!vuj(UTF8_array, (int)byteCount))
		{
			return false;
		}
		if (*UTF8_array == 0)
		{
			length = 0u;
		}
		else
		{
			length = strlen((sbyte*)UTF8_array);
		}
		vhl((std.cl*)self, (sbyte*)UTF8_array, length);
		*(int*)((byte*)self + 24) += (int)vuk(UTF8_array);
		return true;
	}

	/// <summary>
	/// Returns the string length when all characters are printable; otherwise returns uint.MaxValue
	/// at the first failing byte. An empty string gives 0.
	/// </summary>
	internal static unsafe uint CountPrintableChars(sbyte* ASCII_array)
	{
		uint count = 0u;
		while (ASCII_array[count] != 0)
		{
			if (isprint(ASCII_array[count]) == 0)
			{
				return uint.MaxValue;
			}
			count++;
		}
		return count;
	}

	#endregion

	#region CLinkedEvent

	/// <summary>
	/// Copies both 32-bit words of the event. When the high bit of the first word is set, the
	/// second word is an address, and the byte three bytes before it is incremented; that byte
	/// wraps at 255.
	/// </summary>
	internal static unsafe CEvent* CEvent_Assign(CEvent* self, CEvent* rkoOther)
	{
		*(int*)self = *(int*)rkoOther;
		int data = *(int*)((byte*)rkoOther + 4);
		*(int*)((byte*)self + 4) = data;
		if ((*(int*)self & int.MinValue) != 0)
		{
			byte* refCount = (byte*)data - 3;
			*refCount = (byte)(*refCount + 1);
		}
		return self;
	}

	internal static unsafe uint CEvent_GetCode(CEvent* self)
	{
		return *(uint*)self;
	}

	internal static unsafe int CEvent_IsEmptyMarker(CEvent* self)
	{
		// Both conditions must hold: the first word equals 97801 and the low byte of the second
		// word is zero.
		if (*(int*)self == 97801 && (*(int*)((byte*)self + 4) & 255) == 0)
		{
			return 1;
		}
		return 0;
	}

	internal static unsafe CLinkedEvent* CLinkedEvent_Copy(CLinkedEvent* self, CLinkedEvent* rkoSource)
	{
		// A linked event starts with the same two words as an event, so assignment goes through
		// CEvent_Assign and the same counter increment applies.
		CEvent_Assign((CEvent*)self, (CEvent*)rkoSource);
		return self;
	}

	internal static unsafe CLinkedEventsList* CLinkedEventsList_GetNext(CLinkedEventsList* self)
	{
		// The next list in the chain is kept at +12, and ContainsKeyTrackCode and ListPool_Release
		// follow the same field.
		return *(CLinkedEventsList**)((byte*)self + 12);
	}

	internal static unsafe CLinkedEventsList* CLinkedEventsList_SetNext(CLinkedEventsList* self, CLinkedEventsList* poObj)
	{
		*(CLinkedEventsList**)((byte*)self + 12) = poObj;
		return poObj;
	}

	internal static unsafe CLinkedEventsList* CLinkedEventsList_DetachNext(CLinkedEventsList* self)
	{
		CLinkedEventsList* next = *(CLinkedEventsList**)((byte*)self + 12);
		*(CLinkedEventsList**)((byte*)self + 12) = null;
		return next;
	}

	/// <summary>
	/// Resets the int at +16, releases the event chain at +8 through apqa, and drops the raw-data
	/// pointer at +20. The size and track bytes at +24..+29 are left as they were.
	/// </summary>
	internal static unsafe void CLinkedEventsList_Clear(CLinkedEventsList* self)
	{
		*(int*)((byte*)self + 16) = 0;
		// The field is cleared before apqa runs, so the list never points at events that are being
		// released.
		CLinkedEvent* events = *(CLinkedEvent**)((byte*)self + 8);
		*(CLinkedEvent**)((byte*)self + 8) = null;
		if (events != null)
		{
			apqa(events);
		}
		*(byte**)((byte*)self + 20) = null;
	}

	internal static unsafe CLinkedEvent* CLinkedEventsList_AsLinkedEvent(CLinkedEventsList* self)
	{
		return (CLinkedEvent*)self;
	}

	internal static unsafe int CLinkedEventsList_HasRawData(CLinkedEventsList* self)
	{
		int result;
		if (*(byte**)((byte*)self + 20) == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe int CLinkedEventsList_HasContent(CLinkedEventsList* self)
	{
		int result;
		// A list has content when it holds linked events, raw data, or both.
		if (*(CLinkedEvent**)((byte*)self + 8) == null && *(byte**)((byte*)self + 20) == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Hands the raw buffer pointer, its size and the two track bytes out through the caller's
	/// pointers without copying the data.
	/// </summary>
	internal static unsafe void CLinkedEventsList_GetRawData(CLinkedEventsList* self, byte** rpbyData, int* rlSize, byte* rbyAssumedTrack, byte* rbyNewCurrTrack)
	{
		*rpbyData = *(byte**)((byte*)self + 20);
		*rlSize = *(int*)((byte*)self + 24);
		*rbyAssumedTrack = *((byte*)self + 28);
		*rbyNewCurrTrack = *((byte*)self + 29);
	}

	#endregion

	#region CEncoderBase

	/// <summary>
	/// The int at +12 is the started flag, which Start and Stop toggle.
	/// </summary>
	internal static unsafe int CEncoderBase_IsStarted(CEncoderBase* self)
	{
		return *(int*)((byte*)self + 12);
	}

	internal static unsafe void CEncoderBase_Reinit(CEncoderBase* self)
	{
		aqes(self);
	}

	/// <summary>
	/// Tick notification does nothing at this level.
	/// </summary>
	internal static unsafe void CEncoderBase_OnTick(CEncoderBase* self, uint tAbsTick)
	{
	}

	internal static unsafe uint CEncoderBase_GetLength(CEncoderBase* self)
	{
		return *(uint*)((byte*)self + 4);
	}

	/// <summary>
	/// The base accepts every tick, rejects raw encoding by returning 0, and accepts every event.
	/// </summary>
	internal static unsafe int CEncoderBase_CanEncodeAt(CEncoderBase* self, uint tAbsTick)
	{
		return 1;
	}

	internal static unsafe int CEncoderBase_EncodeRaw(CEncoderBase* self, byte* pbySrc, int lCount, byte byAssumedCurrTrack, byte byNewCurrTrack)
	{
		return 0;
	}

	/// <summary>
	/// Reads the same field at +4 as GetLength, which Start resets to 0.
	/// </summary>
	internal static unsafe uint CEncoderBase_GetByteCount(CEncoderBase* self)
	{
		return *(uint*)((byte*)self + 4);
	}

	internal static unsafe int CEncoderBase_IsAligned(CEncoderBase* self)
	{
		// The window fields at +20 and +24 are equal when UpdateQuantWindow took its rounding-up
		// branch or when both were set equal elsewhere; ShiftTicks depends on this test.
		return *(int*)((byte*)self + 20) == *(int*)((byte*)self + 24) ? 1 : 0;
	}

	internal static unsafe int CEncoderBase_AcceptEvent(CEncoderBase* self, CLinkedEvent* kroEvent)
	{
		return 1;
	}

	internal static unsafe int CEncoderBase_HasReachedLimit(CEncoderBase* self)
	{
		int result;
		// Returns 1 once the window bound at +20 is no greater than the position at +8, for
		// example bound 144 with position 144 or 150.
		if (*(uint*)((byte*)self + 20) > *(uint*)((byte*)self + 8))
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 without changes if already started. Otherwise it zeroes the position at +8 and the
	/// length at +4 before aqes runs, then recomputes the quantization window only when
	/// quantization is on.
	/// </summary>
	internal static unsafe int CEncoderBase_Start(CEncoderBase* self)
	{
		if (*(int*)((byte*)self + 12) != 0)
		{
			return 0;
		}
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 12) = 1;
		aqes(self);
		// UpdateQuantWindow divides by the quant value, so it is called only when that value is
		// positive.
		if (*(int*)((byte*)self + 16) > 0)
		{
			CEncoderBase_UpdateQuantWindow(self);
		}
		return 1;
	}

	internal static unsafe int CEncoderBase_Stop(CEncoderBase* self)
	{
		// Stopping an encoder that is not started is a no-op that returns 0; aqeo runs only on a
		// real transition.
		if (*(int*)((byte*)self + 12) == 0)
		{
			return 0;
		}
		*(int*)((byte*)self + 12) = 0;
		aqeo(self);
		return 1;
	}

	/// <summary>
	/// Walks the whole chain of lists from +36 and compares only the low 24 bits of each event's
	/// first word. Lists that carry raw data are skipped. The do-while reads the first list without
	/// a null check, so +36 must hold a list.
	/// </summary>
	internal static unsafe int CEncoderBase_ContainsKeyTrackCode(CEncoderBase* self, uint dwKeyTrackCode)
	{
		CLinkedEventsList* list = *(CLinkedEventsList**)((byte*)self + 36);
		do
		{
			if (*(byte**)((byte*)list + 20) == null)
			{
				for (CLinkedEvent* linkedEvent = *(CLinkedEvent**)((byte*)list + 8); linkedEvent != null; linkedEvent = *(CLinkedEvent**)((byte*)linkedEvent + 8))
				{
					if ((*(int*)linkedEvent & 16777215) == (int)dwKeyTrackCode)
					{
						return 1;
					}
				}
			}
			list = *(CLinkedEventsList**)((byte*)list + 12);
		}
		while (list != null);
		return 0;
	}

	/// <summary>
	/// A quant value of 0 or less turns quantization off and leaves the existing window unchanged.
	/// </summary>
	internal static unsafe void CEncoderBase_SetQuantize(CEncoderBase* self, int iQuantVal)
	{
		*(int*)((byte*)self + 16) = iQuantVal;
		if (iQuantVal > 0)
		{
			CEncoderBase_UpdateQuantWindow(self);
		}
	}

	/// <summary>
	/// Sets the window from the position at +8 rounded to the quant grid. With quant 96 and
	/// position 100, the remainder is 4, which is below 48, so +24 becomes 96 and +20 becomes 144.
	/// With position 150, the remainder is 54, so both fields become 192.
	/// </summary>
	internal static unsafe void CEncoderBase_UpdateQuantWindow(CEncoderBase* self)
	{
		uint tick = *(uint*)((byte*)self + 8);
		uint quant = *(uint*)((byte*)self + 16);
		int remainder = (int)(tick % quant);
		int half = (int)quant >> 1;
		if (remainder < half)
		{
			int start = (int)tick - remainder;
			*(int*)((byte*)self + 24) = start;
			*(int*)((byte*)self + 20) = start + half;
		}
		else
		{
			int next = (int)tick + ((int)quant - remainder);
			*(int*)((byte*)self + 24) = next;
			*(int*)((byte*)self + 20) = next;
		}
	}

	/// <summary>
	/// Rounds to the nearest multiple of the quant value, with ties rounding up. With quant 96, 100
	/// becomes 96 and 150 becomes 192. A quant of 0 returns the tick unchanged.
	/// </summary>
	internal static unsafe uint CEncoderBase_QuantizeTick(CEncoderBase* self, uint tAbsTick)
	{
		int quant = *(int*)((byte*)self + 16);
		if (quant == 0)
		{
			return tAbsTick;
		}
		int remainder = (int)(tAbsTick % (uint)quant);
		if (remainder < quant >> 1)
		{
			return tAbsTick - (uint)remainder;
		}
		return (uint)(quant - remainder) + tAbsTick;
	}

	/// <summary>
	/// Shifting by offset happens only when the window is aligned. Then every list that holds
	/// events adds the offset to its int at +16. Otherwise aqeo is called and no list is touched.
	/// </summary>
	internal static unsafe void CEncoderBase_ShiftTicks(CEncoderBase* self, int tAbsTickOffset)
	{
		if (*(int*)((byte*)self + 20) == *(int*)((byte*)self + 24))
		{
			CLinkedEventsList* list = *(CLinkedEventsList**)((byte*)self + 36);
			do
			{
				if (*(CLinkedEvent**)((byte*)list + 8) != null)
				{
					*(int*)((byte*)list + 16) += tAbsTickOffset;
				}
				list = *(CLinkedEventsList**)((byte*)list + 12);
			}
			while (list != null);
		}
		else
		{
			aqeo(self);
		}
	}

	#endregion

	/// <summary>
	/// Clears every list in the chain, then links the whole chain onto the head of the pool kept at
	/// the start of self. The released chain becomes the new head. roObject must not be null
	/// because the do-while reads it first.
	/// </summary>
	internal static unsafe void ListPool_Release(aoy* self, CLinkedEventsList* roObject)
	{
		CLinkedEventsList* current = roObject;
		CLinkedEventsList* last;
		do
		{
			last = current;
			CLinkedEventsList_Clear(current);
			current = *(CLinkedEventsList**)((byte*)current + 12);
		}
		while (current != null);
		*(CLinkedEventsList**)((byte*)last + 12) = *(CLinkedEventsList**)self;
		*(CLinkedEventsList**)self = roObject;
	}

	/// <summary>
	/// Sets three zero bytes followed by 8 in the fourth byte.
	/// </summary>
	internal static unsafe TNstTrkMode* TNstTrkMode_Init(TNstTrkMode* self)
	{
		*(byte*)self = 0;
		*((byte*)self + 1) = 0;
		*((byte*)self + 2) = 0;
		*((byte*)self + 3) = 8;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CNstStyle_FixChordVarRefs(CNstStyle* self, byte bySeNr)
	{
		// The style keeps its element pointers at +72, and bySeNr indexes that array directly. The
		// other CNstStyle methods treat it as 15 entries.
		return CNstStyleElem_FixChordVarRefs(((CNstStyleElem**)((byte*)self + 72))[bySeNr]);
	}

	#region CNstPattern

	/// <summary>
	/// The data pointer is nulled before aqfb runs, so a later Assign or Destroy sees either null
	/// or a buffer it owns.
	/// </summary>
	internal static unsafe CNstPattern* CNstPattern_Construct(CNstPattern* self)
	{
		*(byte**)((byte*)self + 12) = null;
		*((byte*)self + 16) = 0;
		*(byte*)self = 255;
		*((byte*)self + 1) = 0;
		*((byte*)self + 2) = 255;
		aqfb(self);
		return self;
	}

	internal static unsafe void CNstPattern_Destroy(CNstPattern* self)
	{
		void* data = *(void**)((byte*)self + 12);
		if (data != null)
		{
			delete(data);
		}
	}

	internal static unsafe void CNstPattern_Clear(CNstPattern* self)
	{
		// After aqfb, byte +2 is set back to 255, the value CNstChordVar_GetPattern treats as
		// unset and replaces with the chord variation's default.
		aqfb(self);
		*((byte*)self + 2) = 255;
	}

	/// <summary>
	/// Copies the header fields, then frees this pattern's buffer and allocates a new one sized by
	/// the copied length at +8. The source bytes are copied into it, so each pattern owns its own
	/// buffer.
	/// </summary>
	internal static unsafe void CNstPattern_Assign(CNstPattern* self, CNstPattern* roPattern)
	{
		*((byte*)self + 16) = *((byte*)roPattern + 16);
		*(byte*)self = *(byte*)roPattern;
		*((byte*)self + 1) = *((byte*)roPattern + 1);
		*((byte*)self + 2) = *((byte*)roPattern + 2);
		*(int*)((byte*)self + 4) = *(int*)((byte*)roPattern + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)roPattern + 8);
		*((byte*)self + 17) = *((byte*)roPattern + 17);
		void* oldData = *(void**)((byte*)self + 12);
		if (oldData != null)
		{
			delete(oldData);
		}
		void* newData = @new(*(uint*)((byte*)self + 8));
		*(void**)((byte*)self + 12) = newData;
		memcpy(newData, *(void**)((byte*)roPattern + 12), *(uint*)((byte*)self + 8));
	}

	internal static unsafe int CNstPattern_Equals(CNstPattern* self, CNstPattern* roPattern)
	{
		uint size = *(uint*)((byte*)self + 8);
		if (size == *(uint*)((byte*)roPattern + 8))
		{
			// Only the length and data bytes take part; header bytes and type are ignored. Two
			// zero-length patterns are equal without looking at their pointers.
			if (size == 0u || memcmp(*(void**)((byte*)self + 12), *(void**)((byte*)roPattern + 12), size) == 0)
			{
				return 1;
			}
		}
		return 0;
	}

	internal static unsafe void CNstPattern_SetFromEncoder(CNstPattern* self, CMemEncoder* roEncoder)
	{
		// The encoder's start offset at +52 and end offset at +56 give the span length, so start
		// 10 and end 42 pass a length of 32 to aqff.
		uint start = *(uint*)((byte*)roEncoder + 52);
		aqff(self, start, *(uint*)((byte*)roEncoder + 56) - start, *(uint*)((byte*)roEncoder + 8));
	}

	internal static unsafe void CNstPattern_SetType(CNstPattern* self, byte byType)
	{
		*((byte*)self + 16) = byType;
	}

	#endregion

	#region CNstChordVar

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CNstChordVar_IsEmpty(CNstChordVar* self)
	{
		// Offset patternNr*20+25 is byte +17 of each 20-byte pattern slot starting at +8. A zero
		// in any slot makes the result false, and only when all 8 bytes are nonzero is it true.
		for (byte patternNr = 0; patternNr < 8; patternNr++)
		{
			if (*((byte*)self + patternNr * 20 + 25) == 0)
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe CNstPattern* CNstChordVar_GetPattern(CNstChordVar* self, byte byPNr)
	{
		// Pattern slots are 20 bytes each starting at +8, so slot[10] is the pattern's byte +2.
		// When it holds 255, the chord variation's byte +0 is written into it, so this getter can
		// change the object it reads.
		byte* slot = (byte*)self + byPNr * 20;
		if (slot[10] == 255)
		{
			slot[10] = *(byte*)self;
		}
		return (CNstPattern*)(slot + 8);
	}

	internal static unsafe void CNstChordVar_CopyFrom(CNstChordVar* self, CNstChordVar* roChordVar, byte byPNr, byte byToPNr)
	{
		// The header and the data buffer at +172 are copied when this chord variation is empty or
		// when all patterns are copied. The size at +168 is copied even if the source buffer is
		// null, and in that case the old buffer is kept.
		if (CNstChordVar_IsEmpty(self) || byPNr >= 8)
		{
			*(int*)((byte*)self + 4) = *(int*)((byte*)roChordVar + 4);
			*(int*)((byte*)self + 168) = *(int*)((byte*)roChordVar + 168);
			*(byte*)self = *(byte*)roChordVar;
			if (*(void**)((byte*)roChordVar + 172) != null)
			{
				void* oldData = *(void**)((byte*)self + 172);
				if (oldData != null)
				{
					delete(oldData);
				}
				void* newData = @new(*(uint*)((byte*)self + 168));
				*(void**)((byte*)self + 172) = newData;
				memcpy(newData, *(void**)((byte*)roChordVar + 172), *(uint*)((byte*)self + 168));
			}
		}
		int first = 0;
		int last = 7;
		int target = 0;
		// With a single pattern, 3 to 255 copies pattern 3 onto slot 3, and 3 to 5 copies pattern
		// 3 onto slot 5. With byPNr of 8 or more, all eight patterns are copied onto slots 0..7
		// whatever byToPNr says.
		if (byPNr < 8)
		{
			if (byToPNr >= 8)
			{
				byToPNr = byPNr;
			}
			first = byPNr;
			last = byPNr;
		}
		else if (byToPNr < 8)
		{
			byToPNr = 255;
		}
		if (byToPNr < 8)
		{
			target = byToPNr;
		}
		CNstPattern* destination = (CNstPattern*)((byte*)self + target * 20 + 8);
		for (int patternNr = first; patternNr <= last; patternNr++)
		{
			// Reading the source through GetPattern fills in any unset byte +2 on the source
			// before it is copied.
			CNstPattern_Assign(destination, CNstChordVar_GetPattern(roChordVar, (byte)patternNr));
			destination = (CNstPattern*)((byte*)destination + 20);
		}
	}

	internal static unsafe int CNstChordVar_PatternsEqual(CNstChordVar* self, CNstChordVar* roChordVar, byte byPNr)
	{
		int first = 0;
		int last = 7;
		if (byPNr < 8)
		{
			first = byPNr;
			last = byPNr;
		}
		int equal = 1;
		// The loop stops at the first mismatch. When this pattern's byte +17 is nonzero, the
		// result is the other pattern's byte +17 itself, so a true result can be any nonzero byte.
		for (int patternNr = first; patternNr <= last && equal != 0; patternNr++)
		{
			CNstPattern* own = CNstChordVar_GetPattern(self, (byte)patternNr);
			CNstPattern* other = CNstChordVar_GetPattern(roChordVar, (byte)patternNr);
			if (*((byte*)own + 17) == 0)
			{
				if (*((byte*)other + 17) == 0 && CNstPattern_Equals(own, other) != 0)
				{
					equal = 1;
				}
				else
				{
					equal = 0;
				}
			}
			else
			{
				equal = *((byte*)other + 17);
			}
		}
		return equal;
	}

	internal static unsafe int CNstChordVar_DataEquals(CNstChordVar* self, CNstChordVar* roChordVar)
	{
		uint size = *(uint*)((byte*)self + 168);
		if (size == *(uint*)((byte*)roChordVar + 168))
		{
			// A zero length counts as equal without touching either buffer pointer.
			if (size == 0u || memcmp(*(void**)((byte*)self + 172), *(void**)((byte*)roChordVar + 172), size) == 0)
			{
				return 1;
			}
		}
		return 0;
	}

	internal static unsafe uint CNstChordVar_GetSize(CNstChordVar* self, int bExpandLoops)
	{
		// The base of 180 plus the extra data length at +168 is the starting total, to which each
		// pattern's data length is then added.
		uint size = *(uint*)((byte*)self + 168) + 180;
		for (byte patternNr = 0; patternNr < 8; patternNr++)
		{
			byte* slot = (byte*)self + patternNr * 20;
			uint loopLength = *(uint*)(slot + 12);
			uint dataSize = *(uint*)(slot + 16);
			// Each pattern's data length is added at least once. With loop expansion on, it is
			// added once more for every doubling of the loop length at slot +12 while the doubled
			// value stays within the limit at +4. For example, loop 4, limit 16 and data 10 give
			// additions at 4, 8 and 16, for 30. A loop length of 0 adds the data length once.
			do
			{
				size = dataSize + size;
				loopLength = loopLength << 1;
			}
			while (bExpandLoops != 0 && loopLength > 0u && loopLength <= *(uint*)((byte*)self + 4));
		}
		return size;
	}

	internal static unsafe void* CNstChordVar_DeletingDestructor(CNstChordVar* self, uint flags)
	{
		// Bit 0 of flags decides whether the memory of self is freed after aqfi runs.
		aqfi(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return self;
	}

	#endregion

	#region CNstStyleElem

	/// <summary>
	/// The flag at +148 set here controls whether ModifyCue may later replace the cue at +146.
	/// </summary>
	internal static unsafe void CNstStyleElem_SetCue(CNstStyleElem* self, byte byCue, int bMayCueBeModified)
	{
		*(int*)((byte*)self + 148) = bMayCueBeModified;
		*((byte*)self + 146) = byCue;
	}

	internal static unsafe void CNstStyleElem_ModifyCue(CNstStyleElem* self, byte byCue)
	{
		if (*(int*)((byte*)self + 148) != 0)
		{
			*((byte*)self + 146) = byCue;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CNstStyleElem_FixChordVarRefs(CNstStyleElem* self)
	{
		// Finds the first chord variation, among the count at +145, that IsEmpty does not report.
		// If none qualifies, index 0 is used. Each of the 24 reference bytes from +106 that is out
		// of range or points at an IsEmpty chord variation is redirected there. The return value
		// says whether any reference byte changed.
		bool changed = false;
		byte firstUsed = 0;
		while (firstUsed < *((byte*)self + 145) && CNstChordVar_IsEmpty(aqfx(self, firstUsed)))
		{
			firstUsed++;
		}
		if (firstUsed == *((byte*)self + 145))
		{
			firstUsed = 0;
		}
		byte* reference = (byte*)self + 106;
		for (int i = 0; i < 24; i++)
		{
			byte chordVarNr = *reference;
			if (chordVarNr >= *((byte*)self + 145) || CNstChordVar_IsEmpty(aqfx(self, chordVarNr)))
			{
				// Comparing before writing means references already holding the fallback index do
				// not count as a change.
				if (*reference != firstUsed)
				{
					*reference = firstUsed;
					changed = true;
				}
			}
			reference++;
		}
		return changed;
	}

	internal static unsafe void* CNstStyleElem_DeletingDestructor(CNstStyleElem* self, uint flags)
	{
		// Bit 0 of flags decides whether self is freed after aqft runs.
		aqft(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return self;
	}

	#endregion

	#region CNstStyle

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CNstStyle_IsEmpty(CNstStyle* self)
	{
		CNstStyleElem** elements = (CNstStyleElem**)((byte*)self + 72);
		// The style is empty only when aqfz returns true for all 15 elements; the first false
		// stops the scan.
		for (byte elementNr = 0; elementNr < 15; elementNr++)
		{
			if (!aqfz(elements[elementNr]))
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe uint CNstStyle_GetSize(CNstStyle* self, int bExpandLoops)
	{
		CNstStyleElem** elements = (CNstStyleElem**)((byte*)self + 72);
		// The total is a base of 132 plus aqga for each of the 15 elements, with bExpandLoops
		// passed through to each.
		uint size = 132u;
		for (byte elementNr = 0; elementNr < 15; elementNr++)
		{
			size = aqga(elements[elementNr], bExpandLoops) + size;
		}
		return size;
	}

	internal static unsafe void CNstStyle_CopyFrom(CNstStyle* self, CNstStyle* roStyle, byte bySeNr, byte byCvNr, byte byPNr, byte byToSeNr, byte byToCvNr, byte byToPNr)
	{
		// The name at +4 and the 32 bytes at +36 are copied only when this style is empty or all
		// elements are copied.
		if (CNstStyle_IsEmpty(self) || bySeNr >= 15)
		{
			strcpy((sbyte*)self + 4, (sbyte*)roStyle + 4);
			memcpy((byte*)self + 36, (byte*)roStyle + 36, 32u);
		}
		int first = 0;
		int last = 14;
		int target = 0;
		// Element selection follows the same rules as CNstChordVar_CopyFrom. A single element goes
		// to byToSeNr, or to its own index when byToSeNr is 15 or more. Copying all elements maps
		// 0..14 onto 0..14. The chord-variation and pattern numbers pass through to aqgb
		// unchanged.
		if (bySeNr < 15)
		{
			if (byToSeNr >= 15)
			{
				byToSeNr = bySeNr;
			}
			first = bySeNr;
			last = bySeNr;
		}
		else if (byToSeNr < 15)
		{
			byToSeNr = 255;
		}
		if (byToSeNr < 15)
		{
			target = byToSeNr;
		}
		CNstStyleElem** ownElements = (CNstStyleElem**)((byte*)self + 72);
		CNstStyleElem** otherElements = (CNstStyleElem**)((byte*)roStyle + 72);
		for (int elementNr = first; elementNr <= last; elementNr++, target++)
		{
			aqgb(ownElements[(byte)target], otherElements[(byte)elementNr], byCvNr, byPNr, byToCvNr, byToPNr);
		}
	}

	#endregion

	#region CHeap

	internal static unsafe int CHeap_Parent(CHeap* self, int i)
	{
		// Parent index in the array-backed tree, for example 5 and 6 both give 2. Index 0 gives -1
		// because the shift is arithmetic.
		return i - 1 >> 1;
	}

	internal static unsafe int CHeap_LeftChild(CHeap* self, int i)
	{
		return i * 2 + 1;
	}

	internal static unsafe CHeapableObject* CHeapableObject_Construct(CHeapableObject* self)
	{
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal static unsafe int CHeapableObject_IsGreater(CHeapableObject* self, CHeapableObject* oObject)
	{
		// Compares the unsigned keys in the first word of each entry, so 0xFFFFFFFF ranks above 1.
		return *(uint*)self > *(uint*)oObject ? 1 : 0;
	}

	/// <summary>
	/// Copies at the photo cursor kept at +16 and advances it by iSize, so successive writes and
	/// reads follow the same order.
	/// </summary>
	internal static unsafe void CPhoto_Write(CPhoto* self, void* pvData, int iSize)
	{
		byte** cursor = (byte**)((byte*)self + 16);
		memcpy(*cursor, pvData, (uint)iSize);
		*cursor += iSize;
	}

	internal static unsafe void CPhoto_Read(CPhoto* self, void* pvData, int iSize)
	{
		byte** cursor = (byte**)((byte*)self + 16);
		memcpy(pvData, *cursor, (uint)iSize);
		*cursor += iSize;
	}

	/// <summary>
	/// Default heap with capacity 16, growth step 8 and count 0. The 128-byte block holds 16
	/// entries of 8 bytes, and the second word of each entry is zeroed.
	/// </summary>
	internal static unsafe CHeap* CHeap_Construct(CHeap* self)
	{
		*(CHeapableObject**)((byte*)self + 12) = null;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 8;
		*(int*)self = 16;
		CHeapableObject* items = (CHeapableObject*)@new(128u);
		bool constructed = false;
		CHeapableObject* result;
		try
		{
			if (items != null)
			{
				byte* slot = (byte*)items + 4;
				for (int i = 15; i >= 0; i--)
				{
					*(int*)slot = 0;
					slot += 8;
				}
				result = items;
			}
			else
			{
				result = null;
			}
			// The flag is set only after initialisation finishes, so the finally block frees the
			// block only when an exception escapes before that point.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)items);
			}
		}
		*(CHeapableObject**)((byte*)self + 12) = result;
		return self;
	}

	internal static unsafe CHeap* CHeap_Construct(CHeap* self, int iDeltaSize, int iStartDimension)
	{
		*(int*)self = iStartDimension;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = iDeltaSize;
		*(CHeapableObject**)((byte*)self + 12) = null;
		if (iStartDimension != 0)
		{
			int byteSize;
			// The limit of 536870911 keeps the entry count times 8 within 32 bits. Larger or
			// negative dimensions request -1, which is uint.MaxValue once cast. A dimension of 0
			// allocates nothing and leaves the array null.
			if ((uint)iStartDimension <= 536870911u)
			{
				byteSize = iStartDimension << 3;
			}
			else
			{
				byteSize = -1;
			}
			CHeapableObject* items = (CHeapableObject*)@new((uint)byteSize);
			bool constructed = false;
			CHeapableObject* result;
			try
			{
				if (items != null)
				{
					byte* slot = (byte*)items + 4;
					for (int i = iStartDimension - 1; i >= 0; i--)
					{
						*(int*)slot = 0;
						slot += 8;
					}
					result = items;
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)items);
				}
			}
			*(CHeapableObject**)((byte*)self + 12) = result;
		}
		return self;
	}

	internal static unsafe void CHeap_Destroy(CHeap* self)
	{
		void* items = *(void**)((byte*)self + 12);
		if (items != null)
		{
			delete(items);
		}
	}

	internal static unsafe void CHeap_Heapify(CHeap* self)
	{
		if (*(int*)((byte*)self + 4) > 1)
		{
			// Calls aqhd on each index from 1 to count-1 in ascending order; heaps of 0 or 1
			// entries are left untouched.
			for (int i = 1; i < *(int*)((byte*)self + 4); i++)
			{
				aqhd(self, i);
			}
		}
	}

	internal static unsafe int CHeap_GetPhotoSize(CHeap* self)
	{
		// A 4-byte count plus 8 bytes per entry, so 3 entries give 28.
		return *(int*)((byte*)self + 4) * 8 + 4;
	}

	internal static unsafe int CHeap_Restore(CHeap* self, CPhoto* roPhoto)
	{
		// aqgt reads the count from the photo, and aqhf grows the array to count plus the growth
		// step when the capacity at +0 is not larger. Then count×8 bytes are copied from the photo
		// cursor, which advances past them.
		int count = aqgt(roPhoto);
		*(int*)((byte*)self + 4) = count;
		if (*(int*)self <= count)
		{
			aqhf(self, *(int*)((byte*)self + 8) + count);
		}
		int byteSize = *(int*)((byte*)self + 4) << 3;
		byte** cursor = (byte**)((byte*)roPhoto + 16);
		memcpy(*(void**)((byte*)self + 12), *cursor, (uint)byteSize);
		*cursor += byteSize;
		return 1;
	}

	#endregion

	#region CTimedEventsNode

	internal static unsafe CTimedEventsNode* CTimedEventsNode_GetNext(CTimedEventsNode* self)
	{
		return *(CTimedEventsNode**)((byte*)self + 8);
	}

	/// <summary>
	/// Fills in the tick at +0, the event chain at +4 and the next node at +8.
	/// </summary>
	internal static unsafe CTimedEventsNode* CTimedEventsNode_Construct(CTimedEventsNode* self, uint tTick, CLinkedEvent* poEvents, CTimedEventsNode* poNextNode)
	{
		*(uint*)self = tTick;
		*(CLinkedEvent**)((byte*)self + 4) = poEvents;
		*(CTimedEventsNode**)((byte*)self + 8) = poNextNode;
		return self;
	}

	internal static unsafe CLinkedEvent* CTimedEventsNode_DetachEvents(CTimedEventsNode* self)
	{
		// The node gives up its event chain: the pointer is returned and the field is nulled, so
		// the node no longer refers to those events.
		CLinkedEvent* events = *(CLinkedEvent**)((byte*)self + 4);
		*(CLinkedEvent**)((byte*)self + 4) = null;
		return events;
	}

	#endregion

	#region CNstFilterIfc

	/// <summary>
	/// Stores the edit interface at +0 and zeroes the ints at +12 and +16.
	/// </summary>
	internal static unsafe CNstFilterIfc* CNstFilterIfc_Construct(CNstFilterIfc* self, CNstEditIfc* roNstEditIfc)
	{
		*(CNstEditIfc**)self = roNstEditIfc;
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		return self;
	}

	#endregion

	#region SChunkHeader

	internal static unsafe SChunkHeader* SChunkHeader_Construct(SChunkHeader* self)
	{
		*(byte**)((byte*)self + 8) = null;
		return self;
	}

	/// <summary>
	/// The data pointer must be set before aqie runs on it.
	/// </summary>
	internal static unsafe SChunkHeader* SChunkHeader_Construct(SChunkHeader* self, byte* pby)
	{
		*(byte**)((byte*)self + 8) = pby;
		aqie(self);
		return self;
	}

	internal static unsafe byte* SChunkHeader_GetData(SChunkHeader* self)
	{
		// Skips the 8-byte header at the start of the chunk.
		return *(byte**)((byte*)self + 8) + 8;
	}

	/// <summary>
	/// Copies the four header bytes and the int at +4. The data pointer at +8 is not copied.
	/// </summary>
	internal static unsafe void SChunkHeader_CopyHeader(SChunkHeader* self, SChunkHeader* shead)
	{
		*(byte*)self = *(byte*)shead;
		*((byte*)self + 1) = *((byte*)shead + 1);
		*((byte*)self + 2) = *((byte*)shead + 2);
		*((byte*)self + 3) = *((byte*)shead + 3);
		*(int*)((byte*)self + 4) = *(int*)((byte*)shead + 4);
	}

	#endregion

	#region CSmartId

	/// <summary>
	/// The byte at +1 is the validity flag. The default constructor leaves it 0, and the id
	/// constructor sets it to 1.
	/// </summary>
	internal static unsafe CSmartId* CSmartId_Construct(CSmartId* self)
	{
		*(byte*)self = 0;
		*((byte*)self + 1) = 0;
		return self;
	}

	internal static unsafe CSmartId* CSmartId_Construct(CSmartId* self, byte byId)
	{
		*(byte*)self = byId;
		*((byte*)self + 1) = 1;
		return self;
	}

	internal static unsafe byte CSmartId_GetId(CSmartId* self)
	{
		return *(byte*)self;
	}

	internal static unsafe int CSmartId_IsValid(CSmartId* self)
	{
		return *((byte*)self + 1);
	}

	#endregion

	#region CChunkNode

	/// <summary>
	/// Stores the parent and allocates a chunk header for pbyData that the node owns. It also
	/// caches the chunk's payload address, 8 bytes past the header, at +8.
	/// </summary>
	internal static unsafe CChunkNode* CChunkNode_Construct(CChunkNode* self, CChunkNode* poParent, byte* pbyData)
	{
		*(CChunkNode**)self = poParent;
		SChunkHeader* header = (SChunkHeader*)@new(12u);
		bool constructed = false;
		SChunkHeader* result;
		try
		{
			if (header != null)
			{
				*(byte**)((byte*)header + 8) = pbyData;
				aqie(header);
				result = header;
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)header);
			}
		}
		*(SChunkHeader**)((byte*)self + 4) = result;
		*(byte**)((byte*)self + 8) = *(byte**)((byte*)result + 8) + 8;
		return self;
	}

	internal static unsafe void CChunkNode_Destroy(CChunkNode* self)
	{
		// Frees the owned chunk header; the parent and data buffers are not freed here.
		delete(*(void**)((byte*)self + 4));
	}

	internal static unsafe void* CChunkNode_DeletingDestructor(CChunkNode* self, uint flags)
	{
		// The same release as Destroy. Bit 0 of flags then decides whether the node itself is
		// freed.
		delete(*(void**)((byte*)self + 4));
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return self;
	}

	#endregion

	#region CChunkNav

	internal static unsafe void CChunkNav_Skip(CChunkNav* self, uint dwLength)
	{
		aqjb(self, dwLength);
	}

	#endregion

	#region CTimeSign

	/// <summary>
	/// The denominator is stored as a power of two, so 6/8 is stored as byNum 6 and byLog2Den 3.
	/// </summary>
	internal static unsafe CTimeSign* CTimeSign_Construct(CTimeSign* self, byte byNum, byte byLog2Den)
	{
		*(byte*)self = byNum;
		*((byte*)self + 1) = byLog2Den;
		return self;
	}

	#endregion

	#region CPatternData

	internal static unsafe CPatternData* CPatternData_Construct(CPatternData* self, byte* pbyData, byte byChunkVer, byte byChunkRel, byte byId, int bCountEvents)
	{
		*(int*)((byte*)self + 28) = 0;
		aqvc(self, pbyData, byChunkVer, byChunkRel, byId, bCountEvents);
		return self;
	}

	internal static unsafe byte CPatternData_IsNoPattern(CPatternData* self)
	{
		// Compares the first byte with 5.
		return (byte)(*(byte*)self == 5 ? 1 : 0);
	}

	internal static unsafe byte CPatternData_QueryFlag(CPatternData* self)
	{
		return 0;
	}

	#endregion

	/// <summary>
	/// The first byte is the high byte, so bytes 0x12 0x34 read as 0x1234.
	/// </summary>
	internal static unsafe ushort readWBigEndian(byte* wb)
	{
		return (ushort)(*wb << 8 | wb[1]);
	}

	/// <summary>
	/// Stores 0x1234 as 0x12 followed by 0x34, the inverse of readWBigEndian.
	/// </summary>
	internal static unsafe void writeWBigEndian(byte* wb, ushort w)
	{
		wb[0] = (byte)(w >> 8);
		wb[1] = (byte)w;
	}

	internal static unsafe CPatInfoData* CPatInfoData_Init(CPatInfoData* self, byte* pbyCvRefs)
	{
		*(byte**)((byte*)self + 4) = pbyCvRefs;
		return self;
	}

	#region CCvPatInfo

	/// <summary>
	/// The int at +4 is an ownership flag. Init leaves it 0, and Destroy frees the pointer at +0
	/// only when it is nonzero.
	/// </summary>
	internal static unsafe CCvPatInfo* CCvPatInfo_Init(CCvPatInfo* self, byte* pbyOriginal)
	{
		*(byte**)self = pbyOriginal;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal static unsafe void CCvPatInfo_Destroy(CCvPatInfo* self)
	{
		if (*(int*)((byte*)self + 4) != 0)
		{
			delete(*(void**)self);
		}
	}

	#endregion

	#region CChordVarData

	/// <summary>
	/// Stores the events pointer at +8 and allocates an 8-byte CCvPatInfo that wraps pbyCvPatInfo.
	/// Its ownership flag is 0, so that buffer is not freed through this wrapper.
	/// </summary>
	internal static unsafe CChordVarData* CChordVarData_Init(CChordVarData* self, byte* pbyEvents, byte* pbyCvPatInfo)
	{
		*(byte**)((byte*)self + 8) = pbyEvents;
		CCvPatInfo* patInfo = (CCvPatInfo*)@new(8u);
		bool constructed = false;
		CCvPatInfo* result;
		try
		{
			if (patInfo != null)
			{
				*(byte**)patInfo = pbyCvPatInfo;
				*(int*)((byte*)patInfo + 4) = 0;
				result = patInfo;
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)patInfo);
			}
		}
		*(CCvPatInfo**)((byte*)self + 16) = result;
		return self;
	}

	internal static unsafe void CChordVarData_Destroy(CChordVarData* self)
	{
		// Frees the wrapped buffer only when the wrapper's flag marks it as owned, then always
		// frees the wrapper allocated by Init.
		CCvPatInfo* patInfo = *(CCvPatInfo**)((byte*)self + 16);
		if (patInfo != null)
		{
			if (*(int*)((byte*)patInfo + 4) != 0)
			{
				delete(*(void**)patInfo);
			}
			delete((void*)patInfo);
		}
	}

	#endregion
}
