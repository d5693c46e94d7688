// Memory streams (+16 growth step, +20 begin, +24 cursor, +28 end, +32 error bits, +36
// status), the PropForm decoder (+20 delta, +24 current tick, +32 cursor, +36 data size, +44
// data, +48 status byte), the SMF0 decoder (decoder base, then +32 chunk stream, +36 type,
// +40/+44 track data begin and end, +48 cursor, +52 running status), the encoder base (+4
// length, +8 current tick, +12 started, +16 quantize, +20/+24 quantize window, +28 last tick,
// +36 events lists) and the SMF encoder (encoder base, then +48 output stream, +53 MThd
// header, +68 tick of the last event written).
internal partial class Module1
{
	/// <summary>
	/// Free bytes after the cursor.
	/// </summary>
	internal static unsafe uint aqqf(CMStream* self)
	{
		return (uint)(*(int*)((byte*)self + 28) - *(int*)((byte*)self + 24));
	}

	/// <summary>
	/// Grows the buffer to hold uNewCapacity bytes: a new block gets the bytes so far and the
	/// stream moves onto it with the same cursor offset. The old block stays with whoever
	/// handed it to the stream (ardt opens over a caller's buffer).
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ardr(CMStream* self, uint uNewCapacity)
	{
		byte* begin = *(byte**)((byte*)self + 20);
		uint capacity = (uint)(*(int*)((byte*)self + 28) - (int)begin);
		if (uNewCapacity <= capacity)
		{
			return true;
		}
		byte* block = (byte*)@new(uNewCapacity);
		if (block == null)
		{
			return false;
		}
		if (capacity != 0)
		{
			memcpy(block, begin, capacity);
		}
		ardv(self, block, (int)uNewCapacity);
		return true;
	}

	internal static unsafe void aqpv(CMStream* self)
	{
		ardu(self);
	}

	/// <summary>
	/// Copies the decoder base fields after the table pointer.
	/// </summary>
	internal static unsafe void aqrf(CDecBase* self, CDecBase* other)
	{
		for (int i = 4; i < 32; i++)
		{
			((byte*)self)[i] = ((byte*)other)[i];
		}
	}

	/// <summary>
	/// Starts decoding at tStartTick: reads the first delta from the cursor. At the end of the
	/// data the delta becomes -1 (no next event) and -1 is returned; else the next tick.
	/// </summary>
	internal static unsafe uint aqrk(CDecProp* self, uint tStartTick)
	{
		*(uint*)((byte*)self + 24) = tStartTick;
		byte* cursor = *(byte**)((byte*)self + 32);
		byte* end = *(byte**)((byte*)self + 44) + *(int*)((byte*)self + 36);
		if (cursor == null || cursor >= end)
		{
			*(int*)((byte*)self + 20) = -1;
			return uint.MaxValue;
		}
		byte status;
		uint delta;
		cursor = PropFormDecodeDelta(cursor, &status, &delta);
		*((byte*)self + 48) = status;
		*(byte**)((byte*)self + 32) = cursor;
		*(uint*)((byte*)self + 20) = delta;
		return tStartTick + delta;
	}

	/// <summary>
	/// Rewinds a decoder to its first event and returns that event's tick.
	/// </summary>
	internal static unsafe uint apqc(CDecBase* self)
	{
		return DecPropRewind((CDecProp*)self);
	}

	/// <summary>
	/// Rewinds the SMF0 decoder to the first event of its track: tick 0, no running status, the
	/// first delta read; returns that event's tick, or -1 for an empty track.
	/// </summary>
	internal static unsafe uint apqc(CDecSMF0* self)
	{
		uint delta;
		byte* cursor = Smf0ReadVlq(*(byte**)((byte*)self + 40), *(byte**)((byte*)self + 44), &delta);
		*(byte**)((byte*)self + 48) = cursor;
		*((byte*)self + 52) = 0;
		*(int*)((byte*)self + 24) = 0;
		*(int*)((byte*)self + 20) = cursor == null ? -1 : (int)delta;
		return DecBaseGetNextTick((CDecBase*)self);
	}

	/// <summary>
	/// Reads a variable-length quantity (at most four septets, the last without bit 7) at p;
	/// null when it runs past end.
	/// </summary>
	private static unsafe byte* Smf0ReadVlq(byte* p, byte* end, uint* rdwValue)
	{
		uint value = 0;
		for (int i = 0; i < 4 && p < end; i++)
		{
			byte b = *p++;
			value = value << 7 | (uint)(b & 127);
			if ((b & 128) == 0)
			{
				*rdwValue = value;
				return p;
			}
		}
		return null;
	}

	/// <summary>
	/// Reads one SMF event after its delta: the status (a data byte first means the running
	/// status kept at rbyRunning; meta and sysex events clear it), a meta event's type, then the
	/// data and its length (1 for program change and channel pressure, 2 for the other channel
	/// messages, a variable length for FF, F0 and F7). Returns the next position, or null when
	/// the event runs past end or has no status.
	/// </summary>
	private static unsafe byte* Smf0ReadEvent(byte* p, byte* end, byte* rbyRunning, byte* rbyStatus, byte* rbyType, byte** rpbyData, uint* rdwLength)
	{
		if (p >= end)
		{
			return null;
		}
		byte status = *p < 128 ? *rbyRunning : *p++;
		*rbyRunning = status < 0xF0 ? status : (byte)0;
		*rbyStatus = status;
		uint length = (status & 0xE0) == 0xC0 ? 1u : 2u;
		if (status == 0xFF && p < end)
		{
			*rbyType = *p++;
		}
		if (status < 128 || (status > 0xF0 && status != 0xF7 && status != 0xFF))
		{
			return null;
		}
		if (status >= 0xF0 && (p = Smf0ReadVlq(p, end, &length)) == null)
		{
			return null;
		}
		if (length > (uint)(end - p))
		{
			return null;
		}
		*rpbyData = p;
		*rdwLength = length;
		return p + length;
	}

	/// <summary>
	/// The length of the note started by status and key, and its note-off velocity: the deltas
	/// from p up to the first note-off (8n, or 9n with velocity 0) of that channel and key, or up
	/// to the end of the track when none comes.
	/// </summary>
	private static unsafe uint Smf0NoteLength(byte* p, byte* end, byte status, byte key, byte* rbyVelOff)
	{
		byte running = status;
		uint length = 0;
		uint delta;
		byte st, type;
		byte* data;
		uint n;
		*rbyVelOff = 0;
		while ((p = Smf0ReadVlq(p, end, &delta)) != null && (p = Smf0ReadEvent(p, end, &running, &st, &type, &data, &n)) != null)
		{
			length += delta;
			if ((st & 0xEF) == (0x80 | (status & 15)) && data[0] == key && (st < 0x90 || data[1] == 0))
			{
				*rbyVelOff = data[1];
				break;
			}
		}
		return length;
	}

	/// <summary>
	/// Takes the SMF0 events at the next tick into a new list at rpoEventList (events of 12
	/// bytes, next link at +8, freed by apqa; empty when the tick holds only note-offs) and
	/// returns the tick after them, or -1 when the track is done. Channel messages An..En become codes 2..6 (status / 16 - 8, as
	/// in aqvj) with the channel as track (Event_Set); a note-on becomes one note of code 7 with
	/// its length and note-off velocity (EventSetNote), so note-offs give no event of their own;
	/// meta events keep type and data (appr). Sysex data has no event code and is passed over.
	/// </summary>
	internal static unsafe uint apqb(CDecSMF0* self, CLinkedEvent** rpoEventList)
	{
		*rpoEventList = null;
		if (*(int*)((byte*)self + 20) == -1)
		{
			return uint.MaxValue;
		}
		*(int*)((byte*)self + 24) += *(int*)((byte*)self + 20);
		CLinkedEvent** link = rpoEventList;
		byte* p = *(byte**)((byte*)self + 48);
		byte* end = *(byte**)((byte*)self + 44);
		uint delta = 0;
		do
		{
			byte status, type = 0;
			byte* data;
			uint length;
			p = Smf0ReadEvent(p, end, (byte*)self + 52, &status, &type, &data, &length);
			if (p == null)
			{
				break;
			}
			bool noteOff = (status & 0xF0) == 0x80 || ((status & 0xF0) == 0x90 && data[1] == 0);
			if (noteOff || status == 0xF0 || status == 0xF7)
			{
				continue;
			}
			CEvent* ev = (CEvent*)@new(12u);
			*(long*)ev = 0;
			*(CLinkedEvent**)((byte*)ev + 8) = null;
			byte channel = (byte)(status & 15);
			if (status == 0xFF)
			{
				byte* dst = appr(ev, (EMetaEventType)type, (int)length);
				for (uint i = 0; i < length; i++)
				{
					dst[i] = data[i];
				}
				apps(ev);
			}
			else if ((status & 0xF0) == 0x90)
			{
				byte velOff;
				uint duration = Smf0NoteLength(p, end, status, data[0], &velOff);
				EventSetNote(ev, channel, data[0], data[1], velOff, duration);
			}
			else if (length == 1)
			{
				Event_Set(ev, (byte)((status >> 4) - 8), channel, data[0]);
			}
			else
			{
				Event_Set(ev, (byte)((status >> 4) - 8), channel, data[0], data[1]);
			}
			*link = (CLinkedEvent*)ev;
			link = (CLinkedEvent**)((byte*)ev + 8);
		}
		while ((p = Smf0ReadVlq(p, end, &delta)) != null && delta == 0);
		*(byte**)((byte*)self + 48) = p;
		*(int*)((byte*)self + 20) = p == null ? -1 : (int)delta;
		return DecBaseGetNextTick((CDecBase*)self);
	}

	/// <summary>
	/// Adds events at an absolute tick: the delta from the current tick goes to
	/// Encoder_AddEvents, as MemEncoder_AddEventsAt does (an earlier tick wraps in uint and
	/// comes back right when added as int).
	/// </summary>
	internal static unsafe int apqe(CEncoderBase* self, uint tAbsTick, CLinkedEvent* kroEvents)
	{
		return Encoder_AddEvents(self, tAbsTick - (uint)*(int*)((byte*)self + 8), kroEvents);
	}

	internal static unsafe void aqeu(CEncoderBase* self, int tAbsTickOffset)
	{
		CEncoderBase_ShiftTicks(self, tAbsTickOffset);
	}

	/// <summary>
	/// Resets the encoder state: window and last tick to 0 and every queued events list
	/// cleared.
	/// </summary>
	internal static unsafe void aqes(CEncoderBase* self)
	{
		*(int*)((byte*)self + 20) = 0;
		*(int*)((byte*)self + 24) = 0;
		*(int*)((byte*)self + 28) = 0;
		CLinkedEventsList* list = *(CLinkedEventsList**)((byte*)self + 36);
		while (list != null)
		{
			CLinkedEventsList_Clear(list);
			list = *(CLinkedEventsList**)((byte*)list + 12);
		}
	}

	/// <summary>
	/// Flushes what the quantize window holds and closes the window.
	/// </summary>
	internal static unsafe void aqeo(CEncoderBase* self)
	{
		aqen(self);
		*(int*)((byte*)self + 24) = *(int*)((byte*)self + 20);
	}

	/// <summary>
	/// Moves the quantize window on to the current tick; 1 when done. Without quantizing
	/// (quant at +16 not above 0) there is no window to move.
	/// </summary>
	internal static unsafe int aqen(CEncoderBase* self)
	{
		if (*(int*)((byte*)self + 16) > 0 && CEncoderBase_HasReachedLimit(self) != 0)
		{
			CEncoderBase_UpdateQuantWindow(self);
		}
		return 1;
	}

	/// <summary>
	/// Encodes the events at tAbsTick. An SMF encoder (output stream at +48) writes the note-offs
	/// due by then and each accepted event as track bytes, their count added to the length at
	/// +4; an encoder with no output there writes nothing.
	/// </summary>
	internal static unsafe int aqek(CEncoderBase* self, uint tAbsTick, CLinkedEvent* kroEvents)
	{
		if (CEncoderBase_CanEncodeAt(self, tAbsTick) == 0)
		{
			return 0;
		}
		CEncoderBase_OnTick(self, tAbsTick);
		if (*(void**)((byte*)self + 48) == null)
		{
			return 1;
		}
		Smf0PutNoteOffs(self, tAbsTick);
		for (CLinkedEvent* ev = kroEvents; ev != null; ev = *(CLinkedEvent**)((byte*)ev + 8))
		{
			if (CEncoderBase_AcceptEvent(self, ev) != 0)
			{
				Smf0PutEvent(self, tAbsTick, (CEvent*)ev);
			}
		}
		return 1;
	}

	/// <summary>
	/// Writes uCount track bytes to the SMF output (+48) at their place: after the 22 bytes of
	/// the MThd and MTrk headers aqxf writes, and the +4 bytes written so far.
	/// </summary>
	private static unsafe void Smf0Put(CEncoderBase* self, byte* pbySource, uint uCount)
	{
		CMStream* output = *(CMStream**)((byte*)self + 48);
		MStreamSeekFromBegin(output, 22 + *(int*)((byte*)self + 4));
		*(int*)((byte*)self + 4) += (int)ardo(output, pbySource, uCount);
	}

	/// <summary>
	/// Writes one event at tAbsTick: the delta from the last event written (tick at +68, 0
	/// before the first), then for codes 0..6 the channel message 8n..En (code + 8, the track as
	/// channel; one data byte for codes 4 and 5), for a note (code 7) a note-on whose note-off
	/// is queued at its end tick, for a meta event (code 9) FF, type, length and data. Other
	/// codes have no SMF form.
	/// </summary>
	private static unsafe void Smf0PutEvent(CEncoderBase* self, uint tAbsTick, CEvent* ev)
	{
		byte code = Event_GetCode(ev);
		if (code > 9 || code == 8)
		{
			return;
		}
		byte* bytes = stackalloc byte[12];
		uint last = *(int*)((byte*)self + 4) == 0 ? 0u : *(uint*)((byte*)self + 68);
		int n = aqxp(tAbsTick - last, bytes);
		*(uint*)((byte*)self + 68) = tAbsTick;
		byte track = Event_GetTrack(ev);
		if (code == 9)
		{
			bytes[n++] = 0xFF;
			bytes[n++] = track;
			n += aqxp((uint)Event_GetDataLength(ev), bytes + n);
			Smf0Put(self, bytes, (uint)n);
			Smf0Put(self, Event_GetData(ev), (uint)Event_GetDataLength(ev));
			return;
		}
		bytes[n++] = (byte)((code == 7 ? 9 : code + 8) << 4 | (track & 15));
		bytes[n++] = Event_GetData1(ev);
		if (code != 4 && code != 5)
		{
			bytes[n++] = Event_GetData2(ev);
		}
		Smf0Put(self, bytes, (uint)n);
		if (code == 7)
		{
			Smf0QueueNoteOff(self, tAbsTick + EventGetDuration(ev), ev);
		}
	}

	/// <summary>
	/// Queues the note-off (code 0) of a note in the events lists at +36, kept by tick (+16).
	/// </summary>
	private static unsafe void Smf0QueueNoteOff(CEncoderBase* self, uint tTick, CEvent* kroNote)
	{
		CLinkedEventsList* list = (CLinkedEventsList*)@new(32u);
		CEvent* off = (CEvent*)@new(12u);
		for (int i = 0; i < 32; i++)
		{
			((byte*)list)[i] = 0;
		}
		Event_Set(off, 0, Event_GetTrack(kroNote), Event_GetData1(kroNote), EventGetVelocityOff(kroNote));
		*(int*)((byte*)off + 4) = 0;
		*(CLinkedEvent**)((byte*)off + 8) = null;
		*(CEvent**)((byte*)list + 8) = off;
		*(uint*)((byte*)list + 16) = tTick;
		CLinkedEventsList** link = (CLinkedEventsList**)((byte*)self + 36);
		while (*link != null && *(uint*)((byte*)*link + 16) <= tTick)
		{
			link = (CLinkedEventsList**)((byte*)*link + 12);
		}
		*(CLinkedEventsList**)((byte*)list + 12) = *link;
		*link = list;
	}

	/// <summary>
	/// Writes the queued note-offs due at or before tTick and frees their lists.
	/// </summary>
	private static unsafe void Smf0PutNoteOffs(CEncoderBase* self, uint tTick)
	{
		CLinkedEventsList** link = (CLinkedEventsList**)((byte*)self + 36);
		CLinkedEventsList* list;
		while ((list = *link) != null && *(uint*)((byte*)list + 16) <= tTick)
		{
			CEvent* off = *(CEvent**)((byte*)list + 8);
			if (off != null)
			{
				Smf0PutEvent(self, *(uint*)((byte*)list + 16), off);
			}
			*link = *(CLinkedEventsList**)((byte*)list + 12);
			CLinkedEventsList_Clear(list);
			delete(list);
		}
	}

	/// <summary>
	/// Events inside the quantize window: they go at the quantized tick.
	/// </summary>
	internal static unsafe int aqel(CEncoderBase* self, uint tAbsTick, CLinkedEvent* kroEvents)
	{
		return aqek(self, CEncoderBase_QuantizeTick(self, tAbsTick), kroEvents);
	}

	internal static unsafe int aqeh(CEncoderBase* self)
	{
		return CEncoderBase_Start(self);
	}

	internal static unsafe int aqei(CEncoderBase* self)
	{
		return CEncoderBase_Stop(self);
	}

	/// <summary>
	/// Adds one plain event: it goes to apqe as a linked event of its own (a copy with no next
	/// link), since a CEvent has no room for the link.
	/// </summary>
	internal static unsafe int arez(CEncoderProp* self, uint tAbsTick, CEvent* kroEvent)
	{
		byte* linked = stackalloc byte[12];
		*(long*)linked = *(long*)kroEvent;
		*(int*)(linked + 8) = 0;
		return apqe((CEncoderBase*)self, tAbsTick, (CLinkedEvent*)linked);
	}

	internal static unsafe void arfd(CEncoderProp* self, uint tAbsTick, CEvent* kroEvent)
	{
		arez(self, tAbsTick, kroEvent);
	}

	/// <summary>
	/// Drops the filter converter at +96.
	/// </summary>
	internal static unsafe void arfi(CEncoderProp* self)
	{
		*(int*)((byte*)self + 96) = 0;
	}

	internal static unsafe int aqug(CMemEncoder* self, uint tAbsTick)
	{
		return CEncoderBase_CanEncodeAt((CEncoderBase*)self, tAbsTick);
	}

	internal static unsafe int aqxi(CEncoderSMFBase* self, uint tAbsTick)
	{
		return CEncoderBase_CanEncodeAt((CEncoderBase*)self, tAbsTick);
	}

	/// <summary>
	/// Writes the SMF headers at the start of the output stream at +48, the cursor left after
	/// the track bytes: the MThd chunk kept from +53 ("MThd", length 6, format 0 for one track
	/// and 1 for more, the tracks at +63/+64 as aqxq stores them, 384 ticks per quarter note as
	/// TimeSign_GetBeatTicks counts them), then "MTrk" with the +4 bytes written; 1 when all
	/// 22 bytes went out.
	/// </summary>
	internal static unsafe int aqxf(CEncoderSMFBase* self)
	{
		CMStream* output = *(CMStream**)((byte*)self + 48);
		if (output == null)
		{
			return 0;
		}
		byte* header = (byte*)self + 53;
		int length = *(int*)((byte*)self + 4);
		*(uint*)header = 0x6468544Du; // "MThd"
		*(uint*)(header + 4) = dwfnToFromBigE(6u);
		header[8] = 0;
		header[9] = (byte)(header[10] != 0 || header[11] > 1 ? 1 : 0);
		header[12] = 1;
		header[13] = 0x80;
		byte* track = stackalloc byte[8];
		*(uint*)track = 0x6B72544Du; // "MTrk"
		*(uint*)(track + 4) = dwfnToFromBigE((uint)length);
		MStreamSeekFromBegin(output, 0);
		int written = (int)ardo(output, header, 14u) + (int)ardo(output, track, 8u);
		MStreamSeekFromBegin(output, 22 + length);
		return written == 22 ? 1 : 0;
	}

	/// <summary>
	/// Stops the SMF encoder: the note-offs still queued are written.
	/// </summary>
	internal static unsafe int aqxe(CEncoderSMFBase* self)
	{
		if (CEncoderBase_Stop((CEncoderBase*)self) == 0)
		{
			return 0;
		}
		if (*(void**)((byte*)self + 48) != null)
		{
			Smf0PutNoteOffs((CEncoderBase*)self, uint.MaxValue);
		}
		return 1;
	}

	/// <summary>
	/// Links pNew in front of the list at rpoHead.
	/// </summary>
	internal static unsafe void aqut(CPropPattMerge.CPropPatt* pNew, CPropPattMerge.CPropPatt** rpoHead)
	{
		if (pNew == null)
		{
			return;
		}
		*(CPropPattMerge.CPropPatt**)pNew = *rpoHead;
		*rpoHead = pNew;
	}

	/// <summary>
	/// Reserves room for uCapacity pools (12 bytes each), moving the pools to a new block.
	/// </summary>
	internal static unsafe void aqzu(nq* self, uint uCapacity)
	{
		byte* begin = *(byte**)((byte*)self + 4);
		byte* last = *(byte**)((byte*)self + 8);
		uint used = (uint)(last - begin);
		byte* block = (byte*)@new(uCapacity * 12u);
		if (used != 0)
		{
			memcpy(block, begin, used);
		}
		if (begin != null)
		{
			delete(begin);
		}
		*(byte**)((byte*)self + 4) = block;
		*(byte**)((byte*)self + 8) = block + used;
		*(byte**)((byte*)self + 12) = block + uCapacity * 12u;
	}

	/// <summary>
	/// Erases the pools from first to last, moving the rest down.
	/// </summary>
	internal static unsafe nq* aqzs(nq* self, CPool.SPool* first, CPool.SPool* last)
	{
		byte* end = *(byte**)((byte*)self + 8);
		uint tail = (uint)(end - (byte*)last);
		memmove(first, last, tail);
		*(byte**)((byte*)self + 8) = (byte*)first + tail;
		return self;
	}

	/// <summary>
	/// Opens an SMF0 decoder on a chunk stream (a memory stream): the stream and type are kept
	/// after the decoder base, at +32 and +36.
	/// </summary>
	internal static unsafe int argr(CDecSMF0* self, CIn* poChunkStream, CDecSMF0.EType eType)
	{
		if (poChunkStream == null)
		{
			return 0;
		}
		*(CIn**)((byte*)self + 32) = poChunkStream;
		*(int*)((byte*)self + 36) = (int)eType;
		return 1;
	}

	/// <summary>
	/// Reads the file from the stream cursor: the header chunk ("MThd", big-endian length), then
	/// the track chunk ("MTrk", big-endian length) whose data (+40 to +44) the decoder reads.
	/// The stream cursor moves past the track and the decoder is rewound. 0 for another header
	/// or a stream shorter than its chunks.
	/// </summary>
	internal static unsafe int argt(CDecSMF0* self)
	{
		CMStream* stream = *(CMStream**)((byte*)self + 32);
		byte* p = *(byte**)((byte*)stream + 24);
		byte* end = *(byte**)((byte*)stream + 28);
		if (end - p < 14 || *(uint*)p != 0x6468544Du) // "MThd"
		{
			return 0;
		}
		uint length = dwfnToFromBigE(*(uint*)(p + 4));
		if (length > (uint)(end - p) - 8u)
		{
			return 0;
		}
		p += 8 + length;
		if (end - p < 8 || *(uint*)p != 0x6B72544Du) // "MTrk"
		{
			return 0;
		}
		length = dwfnToFromBigE(*(uint*)(p + 4));
		p += 8;
		if (length > (uint)(end - p))
		{
			return 0;
		}
		*(byte**)((byte*)self + 40) = p;
		*(byte**)((byte*)self + 44) = p + length;
		*(byte**)((byte*)stream + 24) = p + length;
		apqc(self);
		return 1;
	}

	/// <summary>
	/// Reads the chunk header at the raw pointer (+8): 4 ID bytes, then a big-endian length.
	/// </summary>
	internal static unsafe void aqie(SChunkHeader* self)
	{
		byte* raw = *(byte**)((byte*)self + 8);
		for (int i = 0; i < 4; i++)
		{
			((byte*)self)[i] = raw[i];
		}
		*(uint*)((byte*)self + 4) = (uint)(raw[4] << 24 | raw[5] << 16 | raw[6] << 8 | raw[7]);
	}

	/// <summary>
	/// Steps the navigator over dwLength bytes, never past its end.
	/// </summary>
	internal static unsafe void aqjb(CChunkNav* self, uint dwLength)
	{
		uint left = *(uint*)((byte*)self + 12);
		if (dwLength > left)
		{
			dwLength = left;
		}
		*(byte**)((byte*)self + 8) += dwLength;
		*(uint*)((byte*)self + 12) = left - dwLength;
	}

	/// <summary>
	/// Pattern data over a chunk: type byte at +0 (5: no pattern), version, release and ID at
	/// +1..+3, data at +4, event count at +8 when bCountEvents is set.
	/// </summary>
	internal static unsafe void aqvc(CPatternData* self, byte* pbyData, byte byChunkVer, byte byChunkRel, byte byId, int bCountEvents)
	{
		*(byte*)self = pbyData == null ? (byte)5 : *pbyData;
		((byte*)self)[1] = byChunkVer;
		((byte*)self)[2] = byChunkRel;
		((byte*)self)[3] = byId;
		*(byte**)((byte*)self + 4) = pbyData;
		*(int*)((byte*)self + 8) = 0;
		if (bCountEvents != 0 && pbyData != null)
		{
			*(int*)((byte*)self + 8) = *(int*)((byte*)self + 28);
		}
	}
}
