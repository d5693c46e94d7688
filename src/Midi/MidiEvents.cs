// Event helpers. A CEvent is 8 bytes: byte 0 code, byte 1 track or meta type, the upper half
// of the first word the data length (bit 31 set: the data sits in a block whose address is at
// +4; clear: up to four data bytes sit inline at +4). A linked event adds the next link at +8.
internal partial class Module1
{
	private const byte MetaEventCode = 9;

	/// <summary>
	/// Makes roEvent a meta event of type eType with iLength data bytes and returns where the
	/// data goes: inline for up to four bytes, else a new block.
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
		byte* data = (byte*)@new((uint)iLength);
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
	/// Copies rkoSource into roEvent; data kept in a block gets a block of its own.
	/// </summary>
	internal static unsafe void aqcz(CEvent* roEvent, CEvent* rkoSource)
	{
		*(int*)roEvent = *(int*)rkoSource;
		if ((*(int*)rkoSource & int.MinValue) == 0)
		{
			*(int*)((byte*)roEvent + 4) = *(int*)((byte*)rkoSource + 4);
			return;
		}
		int length = *(ushort*)((byte*)rkoSource + 2) & 0x7FFF;
		byte* source = *(byte**)((byte*)rkoSource + 4);
		byte* copy = (byte*)@new((uint)(length == 0 ? 1 : length));
		for (int i = 0; i < length; i++)
		{
			copy[i] = source[i];
		}
		*(byte**)((byte*)roEvent + 4) = copy;
	}

	/// <summary>
	/// Frees a chain of linked events (next link at +8) with their data blocks.
	/// </summary>
	internal static unsafe void apqa(CLinkedEvent* poEvents)
	{
		while (poEvents != null)
		{
			CLinkedEvent* next = *(CLinkedEvent**)((byte*)poEvents + 8);
			if ((*(int*)poEvents & int.MinValue) != 0)
			{
				delete(*(void**)((byte*)poEvents + 4));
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
