// Event helpers. A CEvent is 8 bytes: byte 0 code, byte 1 track or meta type, the upper half
// of the first word the data length (bit 31 set: the data sits in a block whose address is at
// +4; clear: up to four data bytes sit inline at +4). A linked event adds the next link at +8.
// A data block has the 4-byte header of the event buffers pool (apxi/apxj) in front of it:
// byte 0 the kind (2: a block of its own), byte 1 the reference count, bytes 2..3 the size.
internal partial class Module1
{
	private const byte MetaEventCode = 9;

	/// <summary>
	/// Makes roEvent a meta event of type eType with iLength data bytes and returns where the
	/// data goes: inline for up to four bytes, else a new block with one reference.
	/// </summary>
	internal static unsafe byte* appr(CEvent* roEvent, EMetaEventType eType, int iLength)
	{
		int header = (iLength & 0x7FFF) << 16 | ((byte)eType << 8) | MetaEventCode;
		if (iLength <= 4)
		{
			*(int*)roEvent = header;
			*(int*)((byte*)roEvent + 4) = 0;
			return (byte*)roEvent + 4;
		}
		byte* block = (byte*)@new((uint)iLength + 4u);
		block[0] = 2;
		block[1] = 1;
		*(ushort*)(block + 2) = (ushort)iLength;
		byte* data = block + 4;
		*(int*)roEvent = header | int.MinValue;
		*(byte**)((byte*)roEvent + 4) = data;
		return data;
	}

	/// <summary>
	/// Closes a meta event write: inline bytes past the data length are zeroed, so two events
	/// with the same data compare equal word by word.
	/// </summary>
	internal static unsafe void apps(CEvent* roEvent)
	{
		if ((*(int*)roEvent & int.MinValue) != 0)
		{
			return;
		}
		int length = *(ushort*)((byte*)roEvent + 2) & 0x7FFF;
		for (int i = length; i < 4; i++)
		{
			((byte*)roEvent)[4 + i] = 0;
		}
	}

	/// <summary>
	/// Copies rkoSource into roEvent: a data block is shared, one more reference to it.
	/// </summary>
	internal static unsafe void aqcz(CEvent* roEvent, CEvent* rkoSource)
	{
		CEvent_Assign(roEvent, rkoSource);
	}

	/// <summary>
	/// Frees a chain of linked events (next link at +8); each data block loses a reference and
	/// goes when none is left (apxi). appr makes only blocks of their own, which never reach the
	/// pool's lists, so no pool is needed.
	/// </summary>
	internal static unsafe void apqa(CLinkedEvent* poEvents)
	{
		while (poEvents != null)
		{
			CLinkedEvent* next = *(CLinkedEvent**)((byte*)poEvents + 8);
			if ((*(int*)poEvents & int.MinValue) != 0)
			{
				apxi(null, *(void**)((byte*)poEvents + 4));
			}
			delete(poEvents);
			poEvents = next;
		}
	}

	/// <summary>
	/// Deleting destructor of the events pool's block: bit 0 of flags frees the memory.
	/// </summary>
	internal static unsafe void aqyk(CLinkedEvent* pMem, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			delete(pMem);
		}
	}

	/// <summary>
	/// Frees every events list parked in the list pool (chain head at +0, next link at +12).
	/// </summary>
	internal static unsafe void aqys(aoy* self)
	{
		CLinkedEventsList* list = *(CLinkedEventsList**)self;
		while (list != null)
		{
			CLinkedEventsList* next = *(CLinkedEventsList**)((byte*)list + 12);
			CLinkedEventsList_Clear(list);
			delete(list);
			list = next;
		}
		*(CLinkedEventsList**)self = null;
	}

	/// <summary>
	/// Deleting destructor of a make-mark block: bit 0 of flags frees the memory.
	/// </summary>
	internal static unsafe void aqlr(uint mark, uint flags)
	{
		if ((flags & 1u) != 0u)
		{
			delete((void*)mark);
		}
	}

	/// <summary>
	/// Frees the note records of a notes tracer (list head at +4, next link at +16).
	/// </summary>
	internal static unsafe void arhq(CNotesTracer* self)
	{
		byte* note = *(byte**)((byte*)self + 4);
		while (note != null)
		{
			byte* next = *(byte**)(note + 16);
			delete(note);
			note = next;
		}
		*(byte**)((byte*)self + 4) = null;
	}
}
