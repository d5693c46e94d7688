internal partial class Module1
{

	/// <summary>
	/// Stores the pointer value held at _V0 into the slot _Ptr when _Ptr is non-null. With a null
	/// _Ptr nothing is written and the call returns normally. The allocator argument is never read.
	/// Every Construct*Pointer method in this class has this same body and differs only in its
	/// element and allocator pointer types.
	/// </summary>
	internal static unsafe void ConstructElementPointer1(std.byw* allocator, std.byj** _Ptr, std.byj** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			// A null slot still counts as constructed, so the finally block takes no action for
			// it.
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			// The flag stays false only if the copy into *_Ptr throws before the flag is set. In
			// that case the finally block passes the slot, with the same address as both
			// arguments, to Module1.delete, and then the exception continues.
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same guarded copy as ConstructElementPointer1, for byn pointers.
	/// </summary>
	internal static unsafe void ConstructElementPointer2(std.byx* allocator, std.byn** _Ptr, std.byn** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructArticulationPointer1(std.byz* allocator, DLS.Articulation** _Ptr, DLS.Articulation** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructRegionPointer1(std.byu* allocator, DLS.Region** _Ptr, DLS.Region** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructRegionPointer2(std.byu* allocator, DLS.Region** _Ptr, DLS.Region** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructSamplePointer1(std.byw* allocator, DLS.Sample** _Ptr, DLS.Sample** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructSamplePointer2(std.byw* allocator, DLS.Sample** _Ptr, DLS.Sample** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructInstrumentPointer1(std.byx* allocator, DLS.Instrument** _Ptr, DLS.Instrument** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructInstrumentPointer2(std.byx* allocator, DLS.Instrument** _Ptr, DLS.Instrument** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructArticulationPointer2(std.byz* allocator, DLS.Articulation** _Ptr, DLS.Articulation** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructRegionPointer3(std.byu* allocator, DLS.Region** _Ptr, DLS.Region** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructRegionPointer4(std.byu* allocator, DLS.Region** _Ptr, DLS.Region** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructSamplePointer3(std.byw* allocator, DLS.Sample** _Ptr, DLS.Sample** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructSamplePointer4(std.byw* allocator, DLS.Sample** _Ptr, DLS.Sample** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructInstrumentPointer3(std.byx* allocator, DLS.Instrument** _Ptr, DLS.Instrument** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructInstrumentPointer4(std.byx* allocator, DLS.Instrument** _Ptr, DLS.Instrument** _V0)
	{
		var original = _Ptr;
		var constructed = false;
		try
		{
			bool condition = _Ptr == null;
			if (condition)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool failed = !constructed;
			if (failed)
			{
				Module1.delete(original, _Ptr);
			}
		}
	}

	/// <summary>
	/// Opens an n-byte gap at offset pos inside a raw_storage buffer and returns the gap's address.
	/// The header holds 32-bit values: offset 0 is the limit that the used end may reach, offset 4
	/// is the start address and offset 8 is the current end address.
	/// </summary>
	internal static unsafe void* InsertRawStorage(boost.re_detail.raw_storage* storage, uint pos, uint n)
	{
		uint end = *(uint*)((long)((ulong)storage + (ulong)8L));
		// Growth is needed when the room between the end (offset 8) and the limit (offset 0) is
		// smaller than n. aomx then receives the used length plus n.
		bool needsGrowth = *(uint*)storage - (uint)*(int*)((long)((ulong)storage + (ulong)8L)) < n;
		if (needsGrowth)
		{
			uint newSize = end - (uint)(*(int*)((long)((ulong)storage + (ulong)4L))) + n;
			Module1.aomx(storage, newSize);
		}
		// The start is read only after the possible aomx call, so the insert address comes from
		// the header as it stands after growth.
		uint start = *(uint*)((long)((ulong)storage + (ulong)4L));
		uint insertAt = pos + start;
		uint result = insertAt;
		// Moves the tail of (end - start - pos) bytes up by n, then advances the end by n.
		// Example: start 1000, end 1010, pos 4, n 3 gives insertAt 1004. Six bytes move to 1007,
		// the end becomes 1013 and 1004 is returned.
		Module1.memmove(insertAt + n, insertAt, (uint)(*(int*)((long)((ulong)storage + (ulong)8L))) - start - pos);
		*(int*)((long)((ulong)storage + (ulong)8L)) += (int)n;
		return (void*)((ulong)result);
	}

	internal static unsafe void HandleRegexError(boost.regex_error* ex)
	{
		Module1.aonp(ex);
	}

	internal static unsafe void HandleRuntimeError(std.runtime_error* ex)
	{
		Module1.ajnc(ex);
	}

	internal static unsafe void RegisterExitHandler()
	{
		// Registers aonj with _atexit_m so that it runs at process exit.
		Module1._atexit_m((delegate*<void>)(&Module1.aonj));
	}

	/// <summary>
	/// A scoped lock is an int at offset 0 holding the address of the mutex word, plus an owned
	/// flag byte at offset 4. The flag is cleared before the optional lock so that LockScopedMutex
	/// sees this object as not yet holding the mutex.
	/// </summary>
	internal static unsafe boost.scoped_static_mutex_lock* InitScopedMutexLock(boost.scoped_static_mutex_lock* mutexLock, boost.static_mutex* mut, bool lk)
	{
		*(int*)mutexLock = (int)mut;
		*((byte*)mutexLock + 4L) = 0;
		bool lockNow = lk;
		if (lockNow)
		{
			Module1.LockScopedMutex(mutexLock);
		}
		return mutexLock;
	}

	/// <summary>
	/// Releases the mutex only if this object holds it, with the same steps as UnlockScopedMutex,
	/// so destroying an unlocked or already unlocked object leaves the mutex word alone.
	/// </summary>
	internal static unsafe void DestroyScopedMutexLock(boost.scoped_static_mutex_lock* mutexLock)
	{
		bool locked = *((byte*)mutexLock + 4L) > 0;
		if (locked)
		{
			Module1.InterlockedExchange((int*)(*(int*)mutexLock), 0);
			*((byte*)mutexLock + 4L) = 0;
		}
	}

	/// <summary>
	/// Spin lock on the shared word: 0 means free and 1 means taken. The owned flag makes a second
	/// call on the same object return at once instead of waiting on itself.
	/// </summary>
	internal static unsafe void LockScopedMutex(boost.scoped_static_mutex_lock* mutexLock)
	{
		bool unlocked = *((byte*)mutexLock + 4L) == 0;
		if (unlocked)
		{
			// InterlockedCompareExchange stores 1 only when the word is 0 and returns the old
			// value, so a nonzero result means another holder has it. Sleep(0) gives up the rest
			// of the time slice between retries. There is no timeout.
			bool busy = 0 != Module1.InterlockedCompareExchange((int*)(*(int*)mutexLock), 1, 0);
			if (busy)
			{
				do
				{
					Module1.Sleep(0u);
				}
				while (0 != Module1.InterlockedCompareExchange((int*)(*(int*)mutexLock), 1, 0));
			}
			*((byte*)mutexLock + 4L) = 1;
		}
	}

	/// <summary>
	/// Writes 0 to the mutex word atomically, then clears the owned flag. A call on an object that
	/// does not hold the mutex changes nothing.
	/// </summary>
	internal static unsafe void UnlockScopedMutex(boost.scoped_static_mutex_lock* mutexLock)
	{
		bool locked = *((byte*)mutexLock + 4L) > 0;
		if (locked)
		{
			Module1.InterlockedExchange((int*)(*(int*)mutexLock), 0);
			*((byte*)mutexLock + 4L) = 0;
		}
	}

	/// <summary>
	/// The char is cast to byte first, so negative values reach tolower as 128 to 255. The C
	/// classification functions accept only unsigned char values or EOF.
	/// </summary>
	internal static sbyte CharToLower(sbyte c)
	{
		return (sbyte)Module1.tolower((byte)c);
	}

	internal static sbyte CharToUpper(sbyte c)
	{
		return (sbyte)Module1.toupper((byte)c);
	}

	/// <summary>
	/// The char and ushort overloads both use the wide-character towlower and towupper. The ushort
	/// versions return the result without a cast.
	/// </summary>
	internal static char CharToLower(char c)
	{
		return (char)Module1.towlower(c);
	}

	internal static char CharToUpper(char c)
	{
		return (char)Module1.towupper(c);
	}

	internal static ushort CharToLower(ushort c)
	{
		return Module1.towlower(c);
	}

	internal static ushort CharToUpper(ushort c)
	{
		return Module1.towupper(c);
	}

	internal static unsafe bool CStringEqualsString(sbyte* _Left, std.cl* _Right)
	{
		// Passes the operands to wgu in reversed order, _Right first, and reports equality only
		// when it returns 0.
		return Module1.wgu(_Right, _Left) == 0;
	}

	internal static unsafe void SetMultiSampleNumber(CPCMOsc.CMultiSample* multiSample, byte byNumber)
	{
		*((byte*)multiSample + 14L) ^= (byte)(31 & (byNumber ^ *((byte*)multiSample + 14L)));
	}

	/// <summary>
	/// The start type lives in bits 5 to 7 of byte 14. Values of 3 and above are ignored and the
	/// byte stays unchanged. Example: byte 0x05 with type 2 becomes 0x05 | 0x40 = 0x45.
	/// </summary>
	internal static unsafe void SetMultiSampleStartType(CPCMOsc.CMultiSample* multiSample, byte byStartType)
	{
		bool valid = byStartType < 3;
		if (valid)
		{
			*((byte*)multiSample + 14L) = (byte)((*((byte*)multiSample + 14L)) & 31 | ((int)byStartType << 5));
		}
	}

	internal static unsafe bool IsMultiSampleBackward(CPCMOsc.CMultiSample* multiSample)
	{
		// Tests only bit 0 of byte 13. Other bits in that byte do not affect the result.
		return ((ulong)(*((byte*)multiSample + 13L)) & 1UL) > 0UL;
	}

	/// <summary>
	/// Sets or clears bit 0 of byte 13. The mask 254 clears that bit and keeps the other seven.
	/// </summary>
	internal static unsafe void SetMultiSampleBackward(CPCMOsc.CMultiSample* multiSample, bool bBackward)
	{
		bool backward = bBackward;
		if (backward)
		{
			*((byte*)multiSample + 13L) |= 1;
		}
		else
		{
			*((byte*)multiSample + 13L) &= 254;
		}
	}

	internal static unsafe bool IsTriggerKeyOff(CPCMOsc.CTrigger* trigger)
	{
		// True for exactly the state SetTrigger writes for delay code 97: type byte 39 equal to 1
		// with bit 0 of byte 40 clear.
		return (int)(*(byte*)((long)((ulong)trigger + 39UL))) == 1 && ((int)(*(byte*)((long)((ulong)trigger + 40UL))) & 1) == 0;
	}

	internal static unsafe void ReadSampleManagerValues(CPCMSampleMan* manager, uint* firstValue, uint* secondValue)
	{
	}

	/// <summary>
	/// Fills a whole oscillator through fixed byte offsets, so a change to any sub-block's size
	/// must be mirrored in these offsets. Each Init* call writes its block inside the gap before
	/// the next offset.
	/// </summary>
	internal static unsafe void InitOscillator(CPCMOsc* osc)
	{
		// The trigger part sits at offset 0 and aopo initialises it. Bytes 46 to 49 then get the
		// same values that InitDamper writes.
		Module1.aopo((CPCMOsc.CTrigger*)osc);
		*((byte*)osc + 46L) = 0;
		*((byte*)osc + 46L + 1L) = 0;
		*((byte*)osc + 46L + 2L) = 0;
		*((byte*)osc + 46L + 3L) = 100;
		// Two LFO blocks, 10 bytes apart, matching the 10 bytes InitLfo writes.
		Module1.InitLfo((CPCMOsc.CLfo*)((byte*)osc + 50L));
		Module1.InitLfo((CPCMOsc.CLfo*)((byte*)osc + 60L));
		// Pitch covers bytes 70 to 93 (24 bytes) and the filter covers 94 to 101.
		Module1.InitPitch((CPCMOsc.CPitch*)((byte*)osc + 70L));
		Module1.InitFilter((CPCMOsc.CFilter*)((byte*)osc + 94L));
		// The two filter blocks are 16 bytes apart but InitFilterBlock writes only 15 bytes, so
		// bytes 117 and 133 are not set here.
		Module1.InitFilterBlock((CPCMOsc.CFilterBlock*)((byte*)osc + 102L));
		Module1.InitFilterBlock((CPCMOsc.CFilterBlock*)((byte*)osc + 118L));
		// The filter EG fills bytes 134 to 151. Four bytes at 152 follow, written inline.
		Module1.InitFilterEG((CPCMOsc.CFilterEG*)((byte*)osc + 134L));
		*((byte*)osc + 152L) = 61;
		*((byte*)osc + 152L + 1L) = 43;
		*((byte*)osc + 152L + 2L) = 61;
		*((byte*)osc + 152L + 3L) = 213;
		// The amp slot spans 156 to 171 (InitAmp writes 15 of those bytes), and the amp EG fills
		// 172 to 189. Bytes 190 to 193 are set inline, and 200 to 203 get the same values that
		// InitOutput writes.
		Module1.InitAmp((CPCMOsc.CAmp*)((byte*)osc + 156L));
		Module1.InitAmpEG((CPCMOsc.CAmpEG*)((byte*)osc + 172L));
		*((byte*)osc + 190L) = 60;
		*((byte*)osc + 190L + 1L) = 0;
		*((byte*)osc + 190L + 2L) = 60;
		*((byte*)osc + 190L + 3L) = 0;
		*((byte*)osc + 200L) = 0;
		*((byte*)osc + 200L + 1L) = 64;
		*((byte*)osc + 200L + 2L) = 14;
		*((byte*)osc + 200L + 3L) = 0;
		// The EQ occupies bytes 194 to 199. It is set after bytes 200 to 203, but the ranges do
		// not overlap, so the order has no effect.
		Module1.InitEQ((CPCMOsc.CEQ*)((byte*)osc + 194L));
	}

	/// <summary>
	/// Writes a fixed default pattern into bytes 0 to 13.
	/// </summary>
	internal static unsafe void InitPitchEG(CPCMOsc.CPitchEG* pitchEG)
	{
		*(byte*)pitchEG = 0;
		*((byte*)pitchEG + 1L) = 0;
		*((byte*)pitchEG + 2L) = 0;
		*((byte*)pitchEG + 3L) = 0;
		*((byte*)pitchEG + 4L) = 0;
		*((byte*)pitchEG + 5L) = 0;
		*((byte*)pitchEG + 6L) = 38;
		*((byte*)pitchEG + 7L) = 0;
		*((byte*)pitchEG + 8L) = 15;
		*((byte*)pitchEG + 9L) = 0;
		*((byte*)pitchEG + 10L) = 15;
		*((byte*)pitchEG + 11L) = 0;
		*((byte*)pitchEG + 12L) = 0;
		*((byte*)pitchEG + 13L) = 0;
	}

	/// <summary>
	/// The same four values that InitOscillator writes inline at offset 46.
	/// </summary>
	internal static unsafe void InitDamper(CPCMOsc.CDamper* damper)
	{
		*((byte*)damper + 0L) = 0;
		*((byte*)damper + 1L) = 0;
		*((byte*)damper + 2L) = 0;
		*((byte*)damper + 3L) = 100;
	}

	/// <summary>
	/// Writes bytes 0 to 9, the full stride used for each LFO inside the oscillator.
	/// </summary>
	internal static unsafe void InitLfo(CPCMOsc.CLfo* lfo)
	{
		*((byte*)lfo + 0L) = 0;
		*((byte*)lfo + 1L) = 70;
		*((byte*)lfo + 2L) = 0;
		*((byte*)lfo + 3L) = 0;
		*((byte*)lfo + 4L) = 0;
		*((byte*)lfo + 5L) = 0;
		*((byte*)lfo + 6L) = 14;
		*((byte*)lfo + 7L) = 0;
		*((byte*)lfo + 8L) = 19;
		*((byte*)lfo + 9L) = 0;
	}

	/// <summary>
	/// Writes 24 bytes, including a 16-bit zero at offset 2. This fills exactly the slot from 70 to
	/// 93 in the oscillator.
	/// </summary>
	internal static unsafe void InitPitch(CPCMOsc.CPitch* pitch)
	{
		*((byte*)pitch + 0L) = 0;
		*((byte*)pitch + 1L) = 0;
		*(short*)((long)((ulong)pitch + 2UL)) = 0;
		*((byte*)pitch + 4L) = 17;
		*((byte*)pitch + 5L) = 0;
		*((byte*)pitch + 6L) = 10;
		*((byte*)pitch + 7L) = 0;
		*((byte*)pitch + 8L) = 15;
		*((byte*)pitch + 9L) = 0;
		*((byte*)pitch + 10L) = 0;
		*((byte*)pitch + 11L) = 0;
		*((byte*)pitch + 12L) = 0;
		*((byte*)pitch + 13L) = 0;
		*((byte*)pitch + 14L) = 2;
		*((byte*)pitch + 15L) = 254;
		*((byte*)pitch + 16L) = 2;
		*((byte*)pitch + 17L) = 0;
		*((byte*)pitch + 18L) = 0;
		*((byte*)pitch + 19L) = 0;
		*((byte*)pitch + 20L) = 17;
		*((byte*)pitch + 21L) = 0;
		*((byte*)pitch + 22L) = 17;
		*((byte*)pitch + 23L) = 0;
	}

	/// <summary>
	/// Writes bytes 0 to 7 of the filter block.
	/// </summary>
	internal static unsafe void InitFilter(CPCMOsc.CFilter* filter)
	{
		*((byte*)filter + 0L) = 0;
		*((byte*)filter + 1L) = 99;
		*((byte*)filter + 2L) = 0;
		*((byte*)filter + 3L) = 15;
		*((byte*)filter + 4L) = 0;
		*((byte*)filter + 5L) = 0;
		*((byte*)filter + 6L) = 17;
		*((byte*)filter + 7L) = 17;
	}

	/// <summary>
	/// Writes bytes 0 to 14. The 16th byte of each oscillator slot is left as it was.
	/// </summary>
	internal static unsafe void InitFilterBlock(CPCMOsc.CFilterBlock* filterBlock)
	{
		*((byte*)filterBlock + 0L) = 99;
		*((byte*)filterBlock + 1L) = 50;
		*((byte*)filterBlock + 2L) = 18;
		*((byte*)filterBlock + 3L) = 0;
		*((byte*)filterBlock + 4L) = 17;
		*((byte*)filterBlock + 5L) = 0;
		*((byte*)filterBlock + 6L) = 0;
		*((byte*)filterBlock + 7L) = 0;
		*((byte*)filterBlock + 8L) = 0;
		*((byte*)filterBlock + 9L) = 0;
		*((byte*)filterBlock + 10L) = 0;
		*((byte*)filterBlock + 11L) = 0;
		*((byte*)filterBlock + 12L) = 0;
		*((byte*)filterBlock + 13L) = 0;
		*((byte*)filterBlock + 14L) = 0;
	}

	/// <summary>
	/// Writes 18 bytes, all zero except the pairs at offsets 12, 14 and 16.
	/// </summary>
	internal static unsafe void InitFilterEG(CPCMOsc.CFilterEG* filterEG)
	{
		*((byte*)filterEG + 0L) = 0;
		*((byte*)filterEG + 1L) = 0;
		*((byte*)filterEG + 2L) = 0;
		*((byte*)filterEG + 3L) = 0;
		*((byte*)filterEG + 4L) = 0;
		*((byte*)filterEG + 5L) = 0;
		*((byte*)filterEG + 6L) = 0;
		*((byte*)filterEG + 7L) = 0;
		*((byte*)filterEG + 8L) = 0;
		*((byte*)filterEG + 9L) = 0;
		*((byte*)filterEG + 10L) = 0;
		*((byte*)filterEG + 11L) = 0;
		*((byte*)filterEG + 12L) = 6;
		*((byte*)filterEG + 13L) = 0;
		*((byte*)filterEG + 14L) = 15;
		*((byte*)filterEG + 15L) = 0;
		*((byte*)filterEG + 16L) = 15;
		*((byte*)filterEG + 17L) = 0;
	}

	/// <summary>
	/// Stores the four key-track values in order: keys as unsigned bytes, ramps as signed bytes. No
	/// range check is done.
	/// </summary>
	internal static unsafe void SetKeyTrack(CPCMOsc.CKeyTrack* keyTrack, byte byLowKey, sbyte sbyLowRamp, byte byHighKey, sbyte sbyHighRamp)
	{
		*((byte*)keyTrack + 0L) = byLowKey;
		*((sbyte*)keyTrack + 1L) = sbyLowRamp;
		*((byte*)keyTrack + 2L) = byHighKey;
		*((sbyte*)keyTrack + 3L) = sbyHighRamp;
	}

	/// <summary>
	/// The 16-bit value 32767 at offset 0 is the largest positive short. The remaining 13 bytes
	/// take fixed defaults.
	/// </summary>
	internal static unsafe void InitAmp(CPCMOsc.CAmp* amp)
	{
		*(short*)amp = 32767;
		*((byte*)amp + 2L) = 0;
		*((byte*)amp + 3L) = 17;
		*((byte*)amp + 4L) = 0;
		*((byte*)amp + 5L) = 0;
		*((byte*)amp + 6L) = 0;
		*((byte*)amp + 7L) = 0;
		*((byte*)amp + 8L) = 0;
		*((byte*)amp + 9L) = 20;
		*((byte*)amp + 10L) = 0;
		*((byte*)amp + 11L) = 20;
		*((byte*)amp + 12L) = 0;
		*((byte*)amp + 13L) = 1;
		*((byte*)amp + 14L) = 127;
	}

	/// <summary>
	/// Writes 18 bytes, the full slot from 172 to 189 in the oscillator.
	/// </summary>
	internal static unsafe void InitAmpEG(CPCMOsc.CAmpEG* ampEG)
	{
		*((byte*)ampEG + 0L) = 99;
		*((byte*)ampEG + 1L) = 0;
		*((byte*)ampEG + 2L) = 99;
		*((byte*)ampEG + 3L) = 0;
		*((byte*)ampEG + 4L) = 99;
		*((byte*)ampEG + 5L) = 0;
		*((byte*)ampEG + 6L) = 99;
		*((byte*)ampEG + 7L) = 0;
		*((byte*)ampEG + 8L) = 10;
		*((byte*)ampEG + 9L) = 0;
		*((byte*)ampEG + 10L) = 15;
		*((byte*)ampEG + 11L) = 0;
		*((byte*)ampEG + 12L) = 15;
		*((byte*)ampEG + 13L) = 0;
		*((byte*)ampEG + 14L) = 0;
		*((byte*)ampEG + 15L) = 0;
		*((byte*)ampEG + 16L) = 0;
		*((byte*)ampEG + 17L) = 0;
	}

	/// <summary>
	/// The same four bytes that InitOscillator writes inline at offset 200.
	/// </summary>
	internal static unsafe void InitOutput(CPCMOsc.COutput* output)
	{
		*((byte*)output + 0L) = 0;
		*((byte*)output + 1L) = 64;
		*((byte*)output + 2L) = 14;
		*((byte*)output + 3L) = 0;
	}

	/// <summary>
	/// Writes bytes 0 to 5, the slot from 194 to 199 in the oscillator.
	/// </summary>
	internal static unsafe void InitEQ(CPCMOsc.CEQ* eq)
	{
		*((byte*)eq + 0L) = 1;
		*((byte*)eq + 1L) = 99;
		*((byte*)eq + 2L) = 0;
		*((byte*)eq + 3L) = 90;
		*((byte*)eq + 4L) = 0;
		*((byte*)eq + 5L) = 0;
	}

	/// <summary>
	/// Clears the 16-bit number at offset 8 and byte 12. Bytes 13 and 14, which hold the backward
	/// bit and the start/number bits, are left unchanged.
	/// </summary>
	internal static unsafe void ResetMultiSample(CPCMOsc.CMultiSample* multiSample)
	{
		Module1.GetSampleManager();
		*(ushort*)((long)((ulong)multiSample + 8UL)) = 0;
		*((byte*)multiSample + 12L) = 0;
	}

	/// <summary>
	/// Unpacks a 16-bit flag number. Bit 15 sets byte 14 to 8, bit 14 sets the backward bit, and
	/// the low 12 bits go to offset 8. Bits 12 and 13 are dropped. Example: 0xC123 gives byte14 =
	/// 8, byte13 = 1 and number 0x123.
	/// </summary>
	internal static unsafe void SetMultiSampleFlagNumber(CPCMOsc.CMultiSample* multiSample, ushort wFlagNumber)
	{
		*((byte*)multiSample + 13L) = 0;
		*((byte*)multiSample + 14L) = 0;
		bool hasStartFlag = (wFlagNumber & 32768) > 0;
		if (hasStartFlag)
		{
			*((byte*)multiSample + 14L) = 8;
		}
		bool hasBackwardFlag = (wFlagNumber & 16384) > 0;
		if (hasBackwardFlag)
		{
			*((byte*)multiSample + 13L) = 1;
		}
		*(ushort*)((long)((ulong)multiSample + 8UL)) = (ushort)(wFlagNumber & 4095);
	}

	/// <summary>
	/// Rebuilds the packed form. Bit 15 is set when any of the low 5 bits of byte 14 is nonzero,
	/// not only when the value is 8. Example: 0xC123 round-trips unchanged, while 0x3123 comes back
	/// as 0x0123.
	/// </summary>
	internal static unsafe ushort GetMultiSampleFlagNumber(CPCMOsc.CMultiSample* multiSample)
	{
		ushort flagNumber = *(ushort*)((long)((ulong)multiSample + 8UL));
		bool hasStartFlag = ((ulong)(*((byte*)multiSample + 14L)) & 31UL) > 0UL;
		if (hasStartFlag)
		{
			flagNumber |= 32768;
		}
		bool hasBackwardFlag = ((ulong)(*((byte*)multiSample + 13L)) & 1UL) > 0UL;
		if (hasBackwardFlag)
		{
			flagNumber |= 16384;
		}
		return flagNumber;
	}

	/// <summary>
	/// Clears the type, sub-flag, mode and exception bytes (39 to 42). The delay at offset 32 is
	/// kept.
	/// </summary>
	internal static unsafe void ResetTrigger(CPCMOsc.CTrigger* trigger)
	{
		*((byte*)trigger + 39L) = 0;
		*((byte*)trigger + 40L) = 0;
		*((byte*)trigger + 41L) = 0;
		*((byte*)trigger + 42L) = 0;
	}

	/// <summary>
	/// byDelay values 97, 98 and 99 are codes, not delays. 97 and 98 give type 1 with bit 0 of byte
	/// 40 clear or set, and 99 gives type 2. Each of these zeroes offset 32. Any other byDelay
	/// is stored at offset 32.
	/// </summary>
	internal static unsafe void SetTrigger(CPCMOsc.CTrigger* trigger, byte byMode, byte byDelay, byte bySCException)
	{
		*((byte*)trigger + 39L) = 0;
		*((byte*)trigger + 40L) = 0;
		*((byte*)trigger + 41L) = 0;
		*((byte*)trigger + 42L) = bySCException;
		// The delay codes are handled before the mode, so modes 10 to 12 overwrite the type byte
		// the codes wrote. Example: mode 10 with delay 97 leaves type 3 and delay 0.
		switch (byDelay)
		{
		case 97:
			*((byte*)trigger + 39L) = 1;
			*((byte*)trigger + 40L) = 0;
			*((byte*)trigger + 32L) = 0;
			break;
		case 98:
			*((byte*)trigger + 39L) = 1;
			*((byte*)trigger + 40L) = 1;
			*((byte*)trigger + 32L) = 0;
			break;
		case 99:
			*((byte*)trigger + 39L) = 2;
			*((byte*)trigger + 40L) = 0;
			*((byte*)trigger + 32L) = 0;
			break;
		default:
			*((byte*)trigger + 32L) = byDelay;
			break;
		}
		// Mode to byte 41: modes 0 and 1 keep their value, 2 to 9 add 2 (giving 4 to 11), and 13
		// and 14 give 2 and 3. Modes 10 to 12 instead set type 3 to 5. Modes above 14 leave bytes
		// 39 to 41 at zero.
		switch (byMode)
		{
		case 0:
			*((byte*)trigger + 41L) = 0;
			break;
		case 1:
			*((byte*)trigger + 41L) = 1;
			break;
		case 2:
			*((byte*)trigger + 41L) = 4;
			break;
		case 3:
			*((byte*)trigger + 41L) = 5;
			break;
		case 4:
			*((byte*)trigger + 41L) = 6;
			break;
		case 5:
			*((byte*)trigger + 41L) = 7;
			break;
		case 6:
			*((byte*)trigger + 41L) = 8;
			break;
		case 7:
			*((byte*)trigger + 41L) = 9;
			break;
		case 8:
			*((byte*)trigger + 41L) = 10;
			break;
		case 9:
			*((byte*)trigger + 41L) = 11;
			break;
		case 10:
			*((byte*)trigger + 39L) = 3;
			break;
		case 11:
			*((byte*)trigger + 39L) = 4;
			break;
		case 12:
			*((byte*)trigger + 39L) = 5;
			break;
		case 13:
			*((byte*)trigger + 41L) = 2;
			break;
		case 14:
			*((byte*)trigger + 41L) = 3;
			break;
		}
	}

	/// <summary>
	/// Reverses SetTrigger. rbyDelay starts as the raw byte at offset 32 and is replaced by code
	/// 97, 98 or 99 for types 1 and 2.
	/// </summary>
	internal static unsafe void GetTrigger(CPCMOsc.CTrigger* trigger, byte* rbyMode, byte* rbyDelay)
	{
		*(sbyte*)rbyDelay = *((sbyte*)trigger + 32L);
		byte type = *(byte*)((long)((ulong)trigger + 39UL));
		bool isKeyTrigger = type < 3;
		// Types 0 to 2 take the mode from byte 41. Types 3 to 5 encode modes 10 to 12 directly.
		if (isKeyTrigger)
		{
			// Inverse of SetTrigger's table. A byte 41 value outside 0 to 11 writes nothing, so
			// the caller's rbyMode stays as it was.
			switch (*(byte*)((long)((ulong)trigger + 41UL)))
			{
			case 0:
				*(sbyte*)rbyMode = 0;
				break;
			case 1:
				*(sbyte*)rbyMode = 1;
				break;
			case 2:
				*(sbyte*)rbyMode = 13;
				break;
			case 3:
				*(sbyte*)rbyMode = 14;
				break;
			case 4:
				*(sbyte*)rbyMode = 2;
				break;
			case 5:
				*(sbyte*)rbyMode = 3;
				break;
			case 6:
				*(sbyte*)rbyMode = 4;
				break;
			case 7:
				*(sbyte*)rbyMode = 5;
				break;
			case 8:
				*(sbyte*)rbyMode = 6;
				break;
			case 9:
				*(sbyte*)rbyMode = 7;
				break;
			case 10:
				*(sbyte*)rbyMode = 8;
				break;
			case 11:
				*(sbyte*)rbyMode = 9;
				break;
			}
			type = *(byte*)((long)((ulong)trigger + 39UL));
			// Type 2 maps back to delay 99. Type 1 gives 97 when bit 0 of byte 40 is clear and 98
			// when it is set. Example: SetTrigger(5, 98) gives type 1, flag 1 and byte41 7, which
			// reads back as mode 5 with delay 98.
			if (type != 1)
			{
				if (type == 2)
				{
					*(sbyte*)rbyDelay = 99;
				}
			}
			else
			{
				bool keyOff = (int)type == 1 && ((int)(*(byte*)((long)((ulong)trigger + 40UL))) & 1) == 0;
				if (keyOff)
				{
					*(sbyte*)rbyDelay = 97;
				}
				else
				{
					*(sbyte*)rbyDelay = 98;
				}
			}
		}
		else
		{
			// For types 3 to 5 the mode is 10 to 12 and rbyDelay keeps the raw offset-32 byte. Any
			// type above 5 leaves rbyMode unwritten.
			switch (type)
			{
			case 3:
				*(sbyte*)rbyMode = 10;
				break;
			case 4:
				*(sbyte*)rbyMode = 11;
				break;
			case 5:
				*(sbyte*)rbyMode = 12;
				break;
			}
		}
	}

	internal static unsafe void DestroySoundEngine(CPCMSoundEngine* engine)
	{
		// The engine argument is not used. This deletes the module-wide sample manager in ixf, so
		// pointers returned earlier by GetSampleManager must not be used afterwards.
		Module1.delete(Module1.ixf);
	}

	internal static unsafe CPCMSampleMan* GetSampleManager()
	{
		// Returns the module-wide pointer as it stands. Nothing is allocated here.
		return Module1.ixf;
	}

	internal static unsafe uint GetChunkNewSize(RIFF.Chunk* chunk)
	{
		// Reads the 32-bit value at offset 12 of the chunk.
		return *(uint*)((long)((ulong)chunk + 12UL));
	}

	/// <summary>
	/// Reverses the two bytes at Word in place. The chunk argument is not read.
	/// </summary>
	internal static unsafe void Swap16(RIFF.Chunk* chunk, void* Word)
	{
		sbyte first = *(sbyte*)Word;
		*(sbyte*)Word = *((sbyte*)Word + 1L);
		*((sbyte*)Word + 1L) = first;
	}

	internal static unsafe void Swap32(RIFF.Chunk* chunk, void* Word)
	{
		// Swaps the outer pair (0 and 3), then the inner pair (1 and 2), which reverses the 4-byte
		// word.
		sbyte outer = *(sbyte*)Word;
		*(sbyte*)Word = *((sbyte*)Word + 3L);
		*((sbyte*)Word + 3L) = outer;
		sbyte inner = *((sbyte*)Word + 1L);
		*((sbyte*)Word + 1L) = *((sbyte*)Word + 2L);
		*((sbyte*)Word + 2L) = inner;
	}

	/// <summary>
	/// Reverses WordSize bytes in place by walking two indices toward each other. Example: size 4
	/// swaps 0 with 3 and 1 with 2, then stops when low is 2 and high is 1. For size 1, high is 0
	/// and nothing moves.
	/// </summary>
	internal static unsafe void SwapBytes(RIFF.Chunk* chunk, void* Word, uint WordSize)
	{
		uint low = 0u;
		uint high = WordSize - 1u;
		bool hasBytes = 0u < high;
		if (hasBytes)
		{
			do
			{
				byte* lowByte = (byte*)Word + low;
				byte value = *lowByte;
				*lowByte = *((byte*)Word + high);
				*((byte*)Word + high) = value;
				high--;
				low += 1u;
			}
			while (low < high);
		}
	}

	/// <summary>
	/// The position is held at offset 28 and the size at offset 8. seek_cur adds Where, seek_end
	/// subtracts Where from the current position, seek_end_inverse sets size - Where - 1, and any
	/// other value sets Where.
	/// </summary>
	internal static unsafe uint SetChunkPos(RIFF.Chunk* chunk, uint Where, RIFF.stream_whence_t Whence)
	{
		switch (Whence)
		{
		case RIFF.stream_whence_t.stream_whence_seek_cur:
			*(int*)((long)((ulong)chunk + 28UL)) = *(int*)((long)((ulong)chunk + 28UL)) + (int)Where;
			break;
		case RIFF.stream_whence_t.stream_whence_seek_end:
			*(int*)((long)((ulong)chunk + 28UL)) = *(int*)((long)((ulong)chunk + 28UL)) - (int)Where;
			break;
		case RIFF.stream_whence_t.stream_whence_seek_end_inverse:
			*(int*)((long)((ulong)chunk + 28UL)) = *(int*)((long)((ulong)chunk + 8UL)) - (int)Where - 1;
			break;
		default:
			*(int*)((long)((ulong)chunk + 28UL)) = (int)Where;
			break;
		}
		// An unsigned compare clamps the position to the size. A result that went negative also
		// clamps, because it wraps to a large value. Example: size 100, position 10 and seek_end
		// 20 gives -10, stored as 100.
		bool pastEnd = *(uint*)((long)((ulong)chunk + 28UL)) > *(uint*)((long)((ulong)chunk + 8UL));
		if (pastEnd)
		{
			*(int*)((long)((ulong)chunk + 28UL)) = *(int*)((long)((ulong)chunk + 8UL));
		}
		return *(uint*)((long)((ulong)chunk + 28UL));
	}

	internal static unsafe uint GetChunkRemainingBytes(RIFF.Chunk* chunk)
	{
		// Starts from the size and subtracts the position. A position at or past the size yields
		// 0.
		uint remaining = *(uint*)((long)((ulong)chunk + 8UL));
		uint position = *(uint*)((long)((ulong)chunk + 28UL));
		bool beforeEnd = remaining > position;
		if (beforeEnd)
		{
			remaining -= position;
		}
		else
		{
			remaining = 0u;
		}
		return remaining;
	}

	internal static unsafe uint ReadChunkInt8(RIFF.Chunk* chunk, sbyte* pData, uint WordCount)
	{
		// Reads through aort with 1 as the last argument. ReadChunkUInt8 makes the identical call,
		// differing only in the pointer type.
		return Module1.aort(chunk, pData, WordCount, 1u);
	}

	internal static unsafe uint WriteChunkInt8(RIFF.Chunk* chunk, sbyte* pData, uint WordCount)
	{
		// Writes through aors with 1 as the last argument, the counterpart of ReadChunkInt8.
		return Module1.aors(chunk, pData, WordCount, 1u);
	}

	internal static unsafe uint ReadChunkUInt8(RIFF.Chunk* chunk, byte* pData, uint WordCount)
	{
		return Module1.aort(chunk, pData, WordCount, 1u);
	}
}
