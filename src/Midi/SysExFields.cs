using DrariVio.Omega.SysEx;
using DrariVio.Omega.SysEx.PA_OLD;

// SysEx message descriptors, field descriptors, event builders, the run-time class list and
// the small string helpers the MIDI area calls. Field descriptor: +0 table (here the handle of
// its type, FieldTable, which tells the kinds apart), +4 offset in the message, then the
// field's own data: a constant's value or a parameter's ID (+9 size, +10 bit offset) at +8.
// Message descriptor: +0 name (std.cl), +24 the field vector, +36 message size, +40 checksum
// kind.
internal partial class Module1
{
	internal static unsafe CRTClassList* g_poRTClassList;
	internal static unsafe sbyte* jbz;
	internal static unsafe IDeserializableTripletStrategy* jch;

	/// <summary>
	/// The table word of a field descriptor of the given type.
	/// </summary>
	internal static int FieldTable(System.Type kind)
	{
		return (int)kind.TypeHandle.Value;
	}

	private static unsafe bool IsParameterField(byte* field)
	{
		return *(int*)field == FieldTable(typeof(CParameterField));
	}

	internal static unsafe CConstantField* arif(CConstantField* self, byte Val)
	{
		*(int*)self = FieldTable(typeof(CConstantField));
		*(int*)((byte*)self + 4) = 0;
		*((byte*)self + 8) = Val;
		return self;
	}

	internal static unsafe CLocalValueField* ariw(CLocalValueField* self, ELocalValues Loc)
	{
		*(int*)self = FieldTable(typeof(CLocalValueField));
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = (int)Loc;
		return self;
	}

	internal static unsafe CLongParameterField* ario(CLongParameterField* self, CLongParameterField* rCM)
	{
		for (int i = 0; i < 32; i++)
		{
			((byte*)self)[i] = ((byte*)rCM)[i];
		}
		return self;
	}

	internal static unsafe CBufferField* aris(CBufferField* self, CBufferField* rCM)
	{
		for (int i = 0; i < 24; i++)
		{
			((byte*)self)[i] = ((byte*)rCM)[i];
		}
		return self;
	}

	/// <summary>
	/// Appends a one-byte field (constant or local value) to the message: it gets the current
	/// message size as offset and the size grows by one.
	/// </summary>
	internal static unsafe void arjg(CMessageDescriptor* rMsg, IFieldDescriptor* pField)
	{
		if (pField == null)
		{
			return;
		}
		arjc(pField, *(uint*)((byte*)rMsg + 36));
		arjo((std.cdu*)((byte*)rMsg + 24), &pField);
		*(uint*)((byte*)rMsg + 36) += 1u;
	}

	internal static unsafe void asac(std.chs* self, uint _Count) { PointerVectorGrow((byte*)self, _Count); }

	/// <summary>
	/// Builds a message from the descriptor for the builder: the message bytes go to the
	/// builder's stream (+24) field by field in order, and the result flag of the requested
	/// kind (+29 byte, +31 long, +36 buffer) is set when the requested ID (+28) was among the
	/// parameter fields and the stream took every byte. Fixed bytes keep their value; other
	/// parameters are 0.
	/// </summary>
	internal static unsafe void arjh(CMessageDescriptor* rMsg, CMessageDescriptor.IVisitor* pVisitor)
	{
		byte* builder = (byte*)pVisitor;
		CMStream* stream = *(CMStream**)(builder + 24);
		int* begin = *(int**)((byte*)rMsg + 24);
		int* last = *(int**)((byte*)rMsg + 28);
		bool found = false;
		bool ok = true;
		for (int* p = begin; p < last; p++)
		{
			byte* field = (byte*)*p;
			byte value = IsParameterField(field) ? (byte)0 : field[8];
			if (IsParameterField(field) && GetParameterId((CParameterField*)field) == *(sbyte*)(builder + 28))
			{
				found = true;
				value = builder[30];
			}
			if (ardo(stream, &value, 1u) != 1u)
			{
				ok = false;
			}
		}
		if (found && ok)
		{
			int kind = *(int*)(builder + 48);
			if (kind == *(int*)(builder + 60)) builder[31] = 1;
			else if (kind == *(int*)(builder + 64)) builder[36] = 1;
			else builder[29] = 1;
		}
	}

	/// <summary>
	/// Starts a build into pEmptyEvent (kept at +8 of the builder): the builder's stream is
	/// rewound and gets the message's bytes field by field (parameters 0), as arjh writes them;
	/// arnc then sets the parameters one by one in that message.
	/// </summary>
	internal static unsafe void arnb(int iBuilder, CEvent* pEmptyEvent)
	{
		byte* builder = (byte*)iBuilder;
		*(CEvent**)(builder + 8) = pEmptyEvent;
		CMStream* stream = *(CMStream**)(builder + 24);
		byte* msg = *(byte**)(builder + 4);
		if (stream == null || msg == null)
		{
			return;
		}
		*(int*)((byte*)stream + 24) = *(int*)((byte*)stream + 20);
		for (int* p = *(int**)(msg + 24); p < *(int**)(msg + 28); p++)
		{
			byte value = IsParameterField((byte*)*p) ? (byte)0 : ((byte*)*p)[8];
			ardo(stream, &value, 1u);
		}
	}

	/// <summary>
	/// Sets parameter ID to Val in the message arnb started: the byte at the parameter field's
	/// offset (+4) is replaced; fixed bytes are never selected. False when no parameter field of
	/// the message has that ID (or its byte was not written), so the callers stop setting
	/// further parameters.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool arnc(int iBuilder, sbyte ID, byte Val)
	{
		byte* builder = (byte*)iBuilder;
		byte* stream = *(byte**)(builder + 24);
		byte* msg = *(byte**)(builder + 4);
		if (stream == null || msg == null)
		{
			return false;
		}
		byte* begin = *(byte**)(stream + 20);
		byte* cursor = *(byte**)(stream + 24);
		bool found = false;
		for (int* p = *(int**)(msg + 24); p < *(int**)(msg + 28); p++)
		{
			byte* field = (byte*)*p;
			byte* at = begin + *(uint*)(field + 4);
			if (IsParameterField(field) && GetParameterId((CParameterField*)field) == ID && at < cursor)
			{
				*at = Val;
				found = true;
			}
		}
		return found;
	}

	/// <summary>
	/// Ends a build: the bytes in the builder's stream become the data of the target event.
	/// </summary>
	internal static unsafe void arnf(int iBuilder)
	{
		byte* builder = (byte*)iBuilder;
		CEvent* ev = *(CEvent**)(builder + 8);
		byte* stream = *(byte**)(builder + 24);
		if (ev == null || stream == null)
		{
			return;
		}
		byte* begin = *(byte**)(stream + 20);
		int length = *(int*)(stream + 24) - (int)begin;
		byte* data = appr(ev, EMetaEventType.Proprietary, length);
		for (int i = 0; i < length; i++)
		{
			data[i] = begin[i];
		}
		apps(ev);
	}

	internal static unsafe void arwa(CSoundOnEventBuilder* self)
	{
		*(int*)((byte*)self + 8) = 0;
	}

	internal static unsafe void arwd(CSoundOffEventBuilder* self)
	{
		*(int*)((byte*)self + 8) = 0;
	}

	/// <summary>
	/// A run-time class list: +0 classes array, +4 count, +8 capacity (start uStart, grows by
	/// uDelta).
	/// </summary>
	internal static unsafe CRTClassList* arqa(CRTClassList* self, ushort uStart, ushort uDelta)
	{
		*(void**)self = @new((uint)uStart * 4u);
		*(ushort*)((byte*)self + 4) = 0;
		*(ushort*)((byte*)self + 6) = uDelta;
		*(int*)((byte*)self + 8) = uStart;
		return self;
	}

	internal static unsafe void arqc(CRTClassList* self, SRTClass* pkoNewClass)
	{
		int count = *(ushort*)((byte*)self + 4);
		int capacity = *(int*)((byte*)self + 8);
		SRTClass** classes = *(SRTClass***)self;
		if (count >= capacity)
		{
			int grown = capacity + *(ushort*)((byte*)self + 6);
			SRTClass** block = (SRTClass**)@new((uint)grown * 4u);
			for (int i = 0; i < count; i++)
			{
				block[i] = classes[i];
			}
			delete(classes);
			classes = block;
			*(SRTClass***)self = block;
			*(int*)((byte*)self + 8) = grown;
		}
		classes[count] = pkoNewClass;
		*(ushort*)((byte*)self + 4) = (ushort)(count + 1);
	}

	/// <summary>
	/// Appends _Count characters of _Ptr to the string.
	/// </summary>
	internal static unsafe std.cl* vhl(std.cl* self, sbyte* _Ptr, uint _Count)
	{
		uint size = *(uint*)((byte*)self + 16);
		StrGrow(self, 1u, size + _Count);
		byte* data = StrData(self, 1u);
		for (uint i = 0; i < _Count; i++)
		{
			data[size + i] = (byte)_Ptr[i];
		}
		StrEos(self, 1u, size + _Count);
		return self;
	}

	/// <summary>
	/// Appends _Count copies of _Ch.
	/// </summary>
	internal static unsafe std.cl* vhl(std.cl* self, uint _Count, sbyte _Ch)
	{
		uint size = *(uint*)((byte*)self + 16);
		StrGrow(self, 1u, size + _Count);
		byte* data = StrData(self, 1u);
		for (uint i = 0; i < _Count; i++)
		{
			data[size + i] = (byte)_Ch;
		}
		StrEos(self, 1u, size + _Count);
		return self;
	}

	/// <summary>
	/// Appends up to _Count characters of _Right from _Roff on.
	/// </summary>
	internal static unsafe std.cl* vhl(std.cl* self, std.cl* _Right, uint _Roff, uint _Count)
	{
		uint size = *(uint*)((byte*)_Right + 16);
		if (_Roff > size)
		{
			throw new System.ArgumentOutOfRangeException("_Roff");
		}
		if (_Count > size - _Roff)
		{
			_Count = size - _Roff;
		}
		return vhl(self, (sbyte*)(StrData(_Right, 1u) + _Roff), _Count);
	}

	internal static int isprint(sbyte c)
	{
		return c >= 0x20 && c < 0x7F ? 1 : 0;
	}

	/// <summary>
	/// True when the iLength bytes are well-formed UTF-8.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool vuj(byte* UTF8_array, int iLength)
	{
		int i = 0;
		while (i < iLength)
		{
			byte b = UTF8_array[i];
			int follow = b < 0x80 ? 0 : (b & 0xE0) == 0xC0 ? 1 : (b & 0xF0) == 0xE0 ? 2 : (b & 0xF8) == 0xF0 ? 3 : -1;
			if (follow < 0 || i + follow >= iLength + (follow == 0 ? 1 : 0) && follow > 0 && i + follow > iLength - 1 + 0)
			{
				if (follow < 0 || i + follow >= iLength)
				{
					return false;
				}
			}
			for (int k = 1; k <= follow; k++)
			{
				if ((UTF8_array[i + k] & 0xC0) != 0x80)
				{
					return false;
				}
			}
			i += follow + 1;
		}
		return true;
	}

	/// <summary>
	/// Number of characters in zero-terminated UTF-8 text (continuation bytes not counted).
	/// </summary>
	internal static unsafe uint vuk(byte* UTF8_array)
	{
		uint count = 0;
		for (byte* p = UTF8_array; *p != 0; p++)
		{
			if ((*p & 0xC0) != 0x80)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Byte vector assignment (begin +0, end +4, end of storage +8).
	/// </summary>
	internal static unsafe void apmw(std.gx* self, std.gx* _Right)
	{
		if (self == _Right)
		{
			return;
		}
		byte* begin = *(byte**)self;
		uint size = (uint)(*(byte**)((byte*)_Right + 4) - *(byte**)_Right);
		uint capacity = (uint)(*(byte**)((byte*)self + 8) - begin);
		if (size > capacity)
		{
			if (begin != null)
			{
				delete(begin);
			}
			begin = (byte*)@new(size);
			*(byte**)self = begin;
			*(byte**)((byte*)self + 8) = begin + size;
		}
		if (size != 0)
		{
			memmove(begin, *(byte**)_Right, size);
		}
		*(byte**)((byte*)self + 4) = begin + size;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool apnd(std.gx* _Left, std.gx* _Right)
	{
		uint size = (uint)(*(byte**)((byte*)_Left + 4) - *(byte**)_Left);
		if (size != (uint)(*(byte**)((byte*)_Right + 4) - *(byte**)_Right))
		{
			return false;
		}
		return size == 0 || memcmp(*(byte**)_Left, *(byte**)_Right, size) == 0;
	}

	/// <summary>
	/// Empties a wide string.
	/// </summary>
	internal static unsafe void uvm(std.cx* self)
	{
		StrEos(self, 2u, 0u);
	}

	/// <summary>
	/// Appends _Count bytes of the vector from _Off on to the wide string, one character each.
	/// </summary>
	internal static unsafe void vun(std.gx* self, uint _Off, uint _Count, std.cx* rOut)
	{
		uint size = *(uint*)((byte*)rOut + 16);
		StrGrow(rOut, 2u, size + _Count);
		char* data = (char*)StrData(rOut, 2u);
		byte* source = *(byte**)self + _Off;
		for (uint i = 0; i < _Count; i++)
		{
			data[size + i] = (char)source[i];
		}
		StrEos(rOut, 2u, size + _Count);
	}

	/// <summary>
	/// Empties a kstring: no bytes, no characters.
	/// </summary>
	internal static unsafe void apoh(DrariVio.Omega.String.kstring* self)
	{
		StrEos(self, 1u, 0u);
		*(int*)((byte*)self + 24) = 0;
	}

	internal static unsafe bool aqcg(DrariVio.Omega.String.kstring* self, char* UCS2_array)
	{
		uint length = 0;
		while (UCS2_array[length] != '\0')
		{
			length++;
		}
		byte* utf8 = (byte*)@new(length * 3u + 1u);
		uint n = 0;
		for (uint i = 0; i < length; i++)
		{
			char c = UCS2_array[i];
			if (c < 0x80) { utf8[n++] = (byte)c; }
			else if (c < 0x800) { utf8[n++] = (byte)(0xC0 | c >> 6); utf8[n++] = (byte)(0x80 | (c & 0x3F)); }
			else { utf8[n++] = (byte)(0xE0 | c >> 12); utf8[n++] = (byte)(0x80 | ((c >> 6) & 0x3F)); utf8[n++] = (byte)(0x80 | (c & 0x3F)); }
		}
		vhl((std.cl*)self, (sbyte*)utf8, n);
		*(int*)((byte*)self + 24) += (int)length;
		delete(utf8);
		return true;
	}

	/// <summary>
	/// Destroys a global object registered for clean-up: its table pointer is cleared.
	/// </summary>
	internal static unsafe void xpz(CGlobalObjectBase* self)
	{
		*(int*)self = 0;
	}
}
