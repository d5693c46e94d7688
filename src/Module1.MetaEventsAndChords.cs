/*
 * Helpers that read and write fields of native structures at fixed byte offsets, covering pointer
 * arrays of field descriptors, message fields, event builders, MIDI-style meta events, chords, key
 * and time signatures, resource streams, class lists and noise-event conversion. Event payloads
 * follow one rule throughout: if bit 31 of the event's first int is set, a pointer to the data is
 * stored at offset 4; otherwise the data sits inline at offset 4. The payload length is held in
 * bits 16 to 30 of that same int. The write helpers always call appr first to get a payload of the
 * requested length and call apps after filling it.
 */
using DrariVio.Omega.SysEx;
using DrariVio.Omega.SysEx.PA_OLD;

internal partial class Module1
{
    /// <summary>
    /// Copies the descriptor pointer into the slot only when the slot address is non-null; the
    /// allocator argument is not read.
    /// </summary>
    internal static unsafe void ConstructWithCleanup(std.cdx* allocator, IFieldDescriptor** _Ptr, IFieldDescriptor** _V0)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_V0;
        }
    }

    internal static unsafe void Construct(std.cdx* allocator, IFieldDescriptor** _Ptr, IFieldDescriptor** _V0)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_V0;
        }
    }

    /// <summary>
    /// Copies the pointer range [_First, _Last) to _Ptr and returns the address just past the last
    /// copied element.
    /// </summary>
    internal static unsafe IFieldDescriptor** UninitializedMove(std.cdu* allocator, IFieldDescriptor** _First, IFieldDescriptor** _Last, IFieldDescriptor** _Ptr)
    {
        // The byte distance is rounded down to whole 4-byte pointers; for example, 12 bytes gives
        // 3 elements and a byteCount of 12.
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        // memmove handles overlapping ranges and returns its destination, so adding byteCount
        // yields the new end.
        return (IFieldDescriptor**)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Allocates room for _Count 4-byte descriptor pointers and returns null for a zero count; the
    /// hint is ignored.
    /// </summary>
    internal static unsafe IFieldDescriptor** AllocateDescriptors(uint _Count, IFieldDescriptor** hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            // Counts above 1073741823 would overflow _Count << 2 in 32 bits, so they fail the same
            // way a failed allocation does.
            if (_Count > 1073741823u || (memory = @new(_Count << 2)) == null)
            {
                ayta();
                return null;
            }
        }
        return (IFieldDescriptor**)memory;
    }

    /// <summary>
    /// Returns the argument unchanged; MoveDescriptor below does the same.
    /// </summary>
    internal static unsafe IFieldDescriptor** ForwardDescriptor(IFieldDescriptor** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructWithCleanup(std.cdv* _Al, IFieldDescriptor** _Ptr, IFieldDescriptor** _V0)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_V0;
        }
    }

    internal static unsafe IFieldDescriptor** MoveDescriptor(IFieldDescriptor** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void Construct(std.cdv* _Al, IFieldDescriptor** _Ptr, IFieldDescriptor** _V0)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_V0;
        }
    }

    internal static unsafe IFieldDescriptor** UninitializedCopy(IFieldDescriptor** _First, IFieldDescriptor** _Last, IFieldDescriptor** _Dest, std.cdx* _Al)
    {
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (IFieldDescriptor**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal static unsafe void ConstructValue(std.cdv* allocator, IFieldDescriptor** _Ptr, IFieldDescriptor** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal static unsafe void ConstructCopyWithCleanup(std.cdv* allocator, IFieldDescriptor** _Ptr, IFieldDescriptor** _V0)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_V0;
        }
    }

    /// <summary>
    /// Always returns null, whatever the argument is.
    /// </summary>
    internal static unsafe IFieldDescriptor** NullDescriptor(IFieldDescriptor** descriptor)
    {
        return null;
    }

    /// <summary>
    /// Same copy as UninitializedCopy; the hint and iterator tag only select this overload.
    /// </summary>
    internal static unsafe IFieldDescriptor** UninitializedCopyScalar(IFieldDescriptor** _First, IFieldDescriptor** _Last, IFieldDescriptor** _Dest, std.cdx* allocator, IFieldDescriptor** hint, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (IFieldDescriptor**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Message field records keep their payload from offset 8 onward. Constant fields store their
    /// byte value there.
    /// </summary>
    internal static unsafe byte GetConstantValue(CConstantField* field)
    {
        return *((byte*)field + 8);
    }

    /// <summary>
    /// Parameter fields hold the ID at offset 8, the size at 9 and the offset at 10.
    /// </summary>
    internal static unsafe sbyte GetParameterId(CParameterField* field)
    {
        return *(sbyte*)((byte*)field + 8);
    }

    internal static unsafe byte GetParameterSize(CParameterField* field)
    {
        return *((byte*)field + 9);
    }

    internal static unsafe byte GetParameterOffset(CParameterField* field)
    {
        return *((byte*)field + 10);
    }

    internal static unsafe sbyte GetLongParameterId(CLongParameterField* field)
    {
        return *(sbyte*)((byte*)field + 8);
    }

    internal static unsafe sbyte GetBufferId(CBufferField* field)
    {
        return *(sbyte*)((byte*)field + 8);
    }

    internal static unsafe ELocalValues GetLocalValue(CLocalValueField* field)
    {
        return (ELocalValues)(*(int*)((byte*)field + 8));
    }

    /// <summary>
    /// The checksum kind is an int at offset 40 of the message descriptor.
    /// </summary>
    internal static unsafe CMessageDescriptor.ECheckSum GetCheckSum(CMessageDescriptor* descriptor)
    {
        return (CMessageDescriptor.ECheckSum)(*(int*)((byte*)descriptor + 40));
    }

    /// <summary>
    /// Reports whether the last build set any of the byte, long or buffer result flags (offsets 29,
    /// 31 and 36).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasResult(CEventBuilder* builder)
    {
        byte* raw = (byte*)builder;
        return raw[29] != 0 || raw[31] != 0 || raw[36] != 0;
    }

    /// <summary>
    /// Loads one byte value into the builder and runs the message descriptor with the builder as
    /// its visitor. Returns true only when the byte result flag at offset 29 was set during that
    /// run.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuildByteEvent(CEventBuilder* builder, sbyte ID, byte Val)
    {
        // All three result flags are cleared first, so a flag left over from an earlier build
        // cannot be reported.
        byte* raw = (byte*)builder;
        raw[29] = 0;
        raw[31] = 0;
        raw[36] = 0;
        *(sbyte*)(raw + 28) = ID;
        raw[30] = Val;
        // The int at offset 24 of the builder's stream is reset from the int at offset 20 before
        // the descriptor runs.
        byte* stream = *(byte**)(raw + 24);
        *(int*)(stream + 24) = *(int*)(stream + 20);
        *(int*)(raw + 48) = *(int*)(raw + 56);
        // The int at offset 48 holds the per-kind value taken from offset 56 only while arjh walks
        // the descriptor at offset 4; afterwards it is set back to 0.
        arjh(*(CMessageDescriptor**)(raw + 4), (CMessageDescriptor.IVisitor*)builder);
        *(int*)(raw + 48) = 0;
        return raw[29] != 0;
    }

    /// <summary>
    /// Same sequence as BuildByteEvent, but the value is a 32-bit uint at offset 32, the value at
    /// offset 48 comes from offset 60, and success is the flag at offset 31.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuildLongEvent(CEventBuilder* builder, sbyte ID, uint Val)
    {
        byte* raw = (byte*)builder;
        raw[29] = 0;
        raw[31] = 0;
        raw[36] = 0;
        *(sbyte*)(raw + 28) = ID;
        *(uint*)(raw + 32) = Val;
        byte* stream = *(byte**)(raw + 24);
        *(int*)(stream + 24) = *(int*)(stream + 20);
        *(int*)(raw + 48) = *(int*)(raw + 60);
        arjh(*(CMessageDescriptor**)(raw + 4), (CMessageDescriptor.IVisitor*)builder);
        *(int*)(raw + 48) = 0;
        return raw[31] != 0;
    }

    /// <summary>
    /// Same sequence for a buffer: the pointer goes to offset 40, the size to offset 44, and the
    /// value at offset 48 comes from offset 64.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuildBufferEvent(CEventBuilder* builder, sbyte ID, byte* pBuffer, uint BufferSize)
    {
        byte* raw = (byte*)builder;
        raw[29] = 0;
        raw[31] = 0;
        raw[36] = 0;
        *(sbyte*)(raw + 28) = ID;
        *(byte**)(raw + 40) = pBuffer;
        *(uint*)(raw + 44) = BufferSize;
        byte* stream = *(byte**)(raw + 24);
        *(int*)(stream + 24) = *(int*)(stream + 20);
        *(int*)(raw + 48) = *(int*)(raw + 64);
        // After the visit, the buffer pointer and size are cleared, so the builder does not keep
        // the caller's buffer.
        arjh(*(CMessageDescriptor**)(raw + 4), (CMessageDescriptor.IVisitor*)builder);
        *(int*)(raw + 48) = 0;
        *(byte**)(raw + 40) = null;
        *(uint*)(raw + 44) = 0u;
        return raw[36] != 0;
    }

    internal static unsafe CSysExApiV2* GetSysExApi(cgi* holder)
    {
        return *(CSysExApiV2**)holder;
    }

    internal static unsafe sbyte GetSignature(CKeySign* keySign)
    {
        return *(sbyte*)keySign;
    }

    /// <summary>
    /// A chord is one 32-bit word. Bits 0–1 hold tension 9, bits 2–3 tension 11, bits 4–5 tension
    /// 13, bits 8–11 the bass, bits 12–14 the bass inflection, bits 16–19 the root, bits 20–22 the
    /// root inflection and bits 24–31 the type.
    /// </summary>
    internal static unsafe byte GetRoot(CChord* chord)
    {
        // The ushort at byte offset 2 holds bits 16–31 of the little-endian word, so & 15 keeps
        // bits 16–19.
        return (byte)(*(ushort*)((byte*)chord + 2) & 15);
    }

    internal static unsafe byte GetBass(CChord* chord)
    {
        return (byte)(*(uint*)chord >> 8 & 15);
    }

    /// <summary>
    /// The arithmetic shift sign-extends the type, so a cleared chord with a top byte of 0xFF reads
    /// as -1.
    /// </summary>
    internal static unsafe sbyte GetChordType(CChord* chord)
    {
        // The chord type is taken from the top byte.
        return (sbyte)(*(int*)chord >> 24);
    }

    internal static unsafe CChord.EInflection GetRootInflection(CChord* chord)
    {
        return (CChord.EInflection)(*(uint*)chord >> 20 & 7);
    }

    internal static unsafe CChord.EInflection GetBassInflection(CChord* chord)
    {
        return (CChord.EInflection)(*(uint*)chord >> 12 & 7);
    }

    /// <summary>
    /// Reads numerator and denominator from the first two payload bytes and clamps them into range.
    /// </summary>
    internal static unsafe CTimeSign* ConstructTimeSign(CTimeSign* timeSign, CEvent* rkoEvent)
    {
        byte* data;
        if ((*(int*)rkoEvent & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        byte numerator = data[0];
        byte denominator = data[1];
        // Numerators above 16 keep only their low four bits; for example, 20 becomes 4 and 32
        // becomes 0.
        if (numerator > 16)
        {
            numerator = (byte)(numerator & 15);
        }
        // Zero, whether stored or produced by the mask above, becomes 16, so the numerator always
        // ends up between 1 and 16.
        if (numerator == 0)
        {
            numerator = 16;
        }
        // Denominators above 4 keep their low two bits; for example, 6 becomes 2. Values from 0 to
        // 4 stay as they are.
        if (denominator > 4)
        {
            denominator = (byte)(denominator & 3);
        }
        *(byte*)timeSign = numerator;
        *((byte*)timeSign + 1) = denominator;
        return timeSign;
    }

    /// <summary>
    /// Copies the event's text into the caller's buffer with a terminating zero and returns the
    /// number of characters copied.
    /// </summary>
    internal static unsafe int GetEventText(CEvent* rkoEvent, sbyte* pcDestBuffer, int iBufferSize)
    {
        uint header = *(uint*)rkoEvent;
        // The length comes from bits 16–30 of the header; bit 31 is the out-of-line flag and is
        // excluded.
        int length = (int)(header >> 16) & 32767;
        // Leaves room for the terminator; for example, a 40-byte text with a 32-byte buffer copies
        // 31 bytes and returns 31. iBufferSize must be at least 1.
        if (length >= iBufferSize)
        {
            length = iBufferSize - 1;
        }
        byte* data;
        if ((header & 2147483648u) != 0u)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        strncpy(pcDestBuffer, (sbyte*)data, (uint)length);
        // strncpy does not add a terminator when it stops at the limit, so one is written
        // explicitly.
        pcDestBuffer[length] = 0;
        return length;
    }

    /// <summary>
    /// Packs payload bytes 1 to 4 big-endian into the chord word. Byte 1 becomes the type in the
    /// top byte, and byte 4 becomes the low byte holding the tensions. Payload byte 0 is not used
    /// here.
    /// </summary>
    internal static unsafe CChord* ConstructChord(CChord* chord, CEvent* rkoEvent)
    {
        byte* data;
        if ((*(int*)rkoEvent & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        *(int*)chord = data[1] << 24 | data[2] << 16 | data[3] << 8 | data[4];
        return chord;
    }

    internal static unsafe CChord* ConstructChord(CChord* chord, CEvent* rkoEvent, byte* rbyVel, sbyte* rcTransp)
    {
        ConstructChord(chord, rkoEvent);
        int header = *(int*)rkoEvent;
        byte* data;
        if ((header & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        // Optional trailing bytes depend on the payload length. Byte 5 is the velocity and
        // defaults to 64 when the length is below 6. Byte 6 is the transpose and defaults to 0
        // when the length is below 7.
        int length = (int)((uint)header >> 16) & 32767;
        *rbyVel = length >= 6 ? data[5] : (byte)64;
        *rcTransp = length >= 7 ? (sbyte)data[6] : (sbyte)0;
        return chord;
    }

    internal static unsafe void ReadKeySignature(CEvent* rkoEvent, sbyte* Signature, bool* IsMajor)
    {
        byte* data;
        if ((*(int*)rkoEvent & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        // Signature values arrive as 7-bit two's complement numbers. Setting bit 7 when bit 6 is
        // set sign-extends them; for example, 0x7D becomes 0xFD, which is -3.
        byte value = data[0];
        if ((value & 64) != 0)
        {
            value = (byte)(value | 128);
        }
        sbyte signature = (sbyte)value;
        *Signature = signature;
        // Only signatures from -7 to 7 are kept, with payload byte 1 equal to zero meaning major.
        // Anything else becomes 0 and major.
        if (signature >= -7 && signature <= 7)
        {
            *IsMajor = data[1] == 0;
        }
        else
        {
            *Signature = 0;
            *IsMajor = true;
        }
    }

    /// <summary>
    /// Payload byte 0 is not read; the scene is byte 1 and the track is byte 2. The Off variant and
    /// the scene-only readers use the same positions.
    /// </summary>
    internal static unsafe void ReadSceneTrackOn(CEvent* rkoEvent, byte* rbyScene, byte* rbyTrack)
    {
        byte* data;
        if ((*(int*)rkoEvent & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        *rbyScene = data[1];
        *rbyTrack = data[2];
    }

    internal static unsafe void ReadSceneTrackOff(CEvent* rkoEvent, byte* rbyScene, byte* rbyTrack)
    {
        byte* data;
        if ((*(int*)rkoEvent & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        *rbyScene = data[1];
        *rbyTrack = data[2];
    }

    internal static unsafe void ReadSceneOn(CEvent* rkoEvent, byte* rbyScene)
    {
        byte* data;
        if ((*(int*)rkoEvent & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        *rbyScene = data[1];
    }

    internal static unsafe void ReadSceneOff(CEvent* rkoEvent, byte* rbyScene)
    {
        byte* data;
        if ((*(int*)rkoEvent & int.MinValue) != 0)
        {
            data = *(byte**)((byte*)rkoEvent + 4);
        }
        else
        {
            data = (byte*)rkoEvent + 4;
        }
        *rbyScene = data[1];
    }

    /// <summary>
    /// Writes the value as three big-endian bytes, so bits above 23 are dropped; for example,
    /// 500000 (0x07A120) is stored as 07 A1 20.
    /// </summary>
    internal static unsafe void WriteTempo(CEvent* roEvent, uint dwMPQN)
    {
        // appr must come before the payload writes, because it supplies the destination for this
        // type and length; apps is called only after every byte is filled.
        byte* data = appr(roEvent, EMetaEventType.Tempo, 3);
        data[0] = (byte)(dwMPQN >> 16);
        data[1] = (byte)(dwMPQN >> 8);
        data[2] = (byte)dwMPQN;
        apps(roEvent);
    }

    /// <summary>
    /// Copies exactly iTextLength bytes with no terminator, because the length is held by the event
    /// itself.
    /// </summary>
    internal static unsafe void WriteText(CEvent* roEvent, EMetaEventType eType, sbyte* pkcSrcText, int iTextLength)
    {
        byte* data = appr(roEvent, eType, iTextLength);
        for (int i = 0; i < iTextLength; i++)
        {
            data[i] = (byte)pkcSrcText[i];
        }
        apps(roEvent);
    }

    internal static unsafe void WriteProprietaryMarker(CEvent* roEvent)
    {
        *appr(roEvent, EMetaEventType.Proprietary, 1) = 12;
        apps(roEvent);
    }

    /// <summary>
    /// Proprietary events start with a sub-code byte (12, 14, 15, 16 or 17 in this file), followed
    /// by the scene and, where present, the track. The readers above take the scene and track from
    /// the same positions.
    /// </summary>
    internal static unsafe void WriteSceneTrackOn(CEvent* roEvent, byte byScene, byte byTrack)
    {
        byte* data = appr(roEvent, EMetaEventType.Proprietary, 3);
        data[0] = 14;
        data[1] = byScene;
        data[2] = byTrack;
        apps(roEvent);
    }

    internal static unsafe void WriteSceneTrackOff(CEvent* roEvent, byte byScene, byte byTrack)
    {
        byte* data = appr(roEvent, EMetaEventType.Proprietary, 3);
        data[0] = 15;
        data[1] = byScene;
        data[2] = byTrack;
        apps(roEvent);
    }

    internal static unsafe void WriteSceneOn(CEvent* roEvent, byte byScene)
    {
        byte* data = appr(roEvent, EMetaEventType.Proprietary, 2);
        data[0] = 16;
        data[1] = byScene;
        apps(roEvent);
    }

    internal static unsafe void WriteSceneOff(CEvent* roEvent, byte byScene)
    {
        byte* data = appr(roEvent, EMetaEventType.Proprietary, 2);
        data[0] = 17;
        data[1] = byScene;
        apps(roEvent);
    }

    /// <summary>
    /// Sets the top byte to 0xFF and every other bit to zero, which IsChordEmpty then reports as
    /// empty.
    /// </summary>
    internal static unsafe void ClearChord(CChord* chord)
    {
        *(int*)chord = -16777216;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsChordEmpty(CChord* chord)
    {
        // Only the top byte is tested, so a chord with type 0xFF counts as empty whatever its
        // lower bits hold.
        return (*(int*)chord & -16777216) == -16777216;
    }

    internal static unsafe CChord.EChordTension9 GetTension9(CChord* chord)
    {
        return (CChord.EChordTension9)(*(int*)chord & 3);
    }

    internal static unsafe CChord.EChordTension11 GetTension11(CChord* chord)
    {
        return (CChord.EChordTension11)(*(uint*)chord >> 2 & 3);
    }

    internal static unsafe CChord.EChordTension13 GetTension13(CChord* chord)
    {
        return (CChord.EChordTension13)(*(uint*)chord >> 4 & 3);
    }

    /// <summary>
    /// -4 is ~3, so only bits 0–1 are replaced. The value is not masked, so it must fit in two bits
    /// or it would spill into tension 11.
    /// </summary>
    internal static unsafe void SetTension(CChord* chord, CChord.EChordTension9 eTension9)
    {
        *(int*)chord = *(int*)chord & -4 | (int)eTension9;
    }

    /// <summary>
    /// -13 is ~12, clearing bits 2–3 before the value is shifted into them.
    /// </summary>
    internal static unsafe void SetTension(CChord* chord, CChord.EChordTension11 eTension11)
    {
        *(int*)chord = *(int*)chord & -13 | (int)eTension11 << 2;
    }

    /// <summary>
    /// -49 is ~48, clearing bits 4–5 for tension 13.
    /// </summary>
    internal static unsafe void SetTension(CChord* chord, CChord.EChordTension13 eTension13)
    {
        *(int*)chord = *(int*)chord & -49 | (int)eTension13 << 4;
    }

    /// <summary>
    /// A null text pointer with value 0; CheckMatching treats such an entry as the end of its
    /// table.
    /// </summary>
    internal static unsafe CProprietaryChordStringsInterpreter.STextAndVal* ConstructTextAndVal(CProprietaryChordStringsInterpreter.STextAndVal* entry)
    {
        *(sbyte**)entry = null;
        *((byte*)entry + 4) = 0;
        return entry;
    }

    /// <summary>
    /// Finds the first table entry whose text is a prefix of *text, consumes that prefix and
    /// returns the entry's value. It returns 255 when no entry matches.
    /// </summary>
    internal static unsafe byte CheckMatching(CProprietaryChordStringsInterpreter.STextAndVal* proptexts, sbyte** text, uint* chars)
    {
        for (byte index = 0; ; index++)
        {
            // Each 8-byte entry holds the text pointer at offset 0 and the value byte at offset 4.
            byte* entry = (byte*)proptexts + index * 8;
            sbyte* entryText = *(sbyte**)entry;
            if (entryText == null)
            {
                return 255;
            }
            uint length = strlen(entryText);
            // The first match wins, so order matters: with "m" listed before "maj", the input
            // "maj7" matches "m" and leaves "aj7" unread.
            if (*chars >= length && strncmp(*text, entryText, length) == 0)
            {
                *text += length;
                *chars -= length;
                return entry[4];
            }
        }
    }

    /// <summary>
    /// Offset 40 of the stream holds the attached resource handle, or 0 when none is attached.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasResource(CDMStream* stream)
    {
        return *(int*)((byte*)stream + 40) != 0;
    }

    /// <summary>
    /// Returns NotFound without any call when no resource is attached.
    /// </summary>
    internal static unsafe ETableResult GetResourceIndexes(CDMStream* stream, uint* ruiX, uint* ruiY, uint* ruiZ)
    {
        ETableResult result = ETableResult.NotFound;
        uint handle = *(uint*)((byte*)stream + 40);
        if (handle != 0u)
        {
            result = GetResIndexes((void*)handle, ruiX, ruiY, ruiZ);
        }
        return result;
    }

    /// <summary>
    /// Opens the stream over the resource's data and length, then records the handle; CloseResource
    /// clears it again after closing.
    /// </summary>
    internal static unsafe void OpenResource(CDMStream* stream, CMStream.EOpenMode eMode, void* ktHRes)
    {
        ardt((CMStream*)stream, eMode, (byte*)GetDataPointer(ktHRes), GetResLength(ktHRes));
        *(void**)((byte*)stream + 40) = ktHRes;
    }

    internal static unsafe void CloseResource(CDMStream* stream)
    {
        ardu((CMStream*)stream);
        *(void**)((byte*)stream + 40) = null;
    }

    /// <summary>
    /// ResizeRes receives the address of the stored handle and may replace it. A nonzero result
    /// returns null; otherwise the returned pointer comes from the current handle.
    /// </summary>
    internal static unsafe byte* ResizeBuffer(CDMStream* stream, byte* pbyBuffer, uint ulNewSize)
    {
        void** handle = (void**)((byte*)stream + 40);
        if ((int)ResizeRes(ulNewSize, handle) != 0)
        {
            return null;
        }
        return (byte*)GetDataPointer(*handle);
    }

    /// <summary>
    /// Frees the global class list and its array and sets the global to null, so a second call
    /// finds null and does nothing. Always returns 0.
    /// </summary>
    internal static unsafe int DestroyClassList(CRTClassListDestroyer* destroyer, uint dwFlag)
    {
        if (g_poRTClassList != null)
        {
            CRTClassList* list = g_poRTClassList;
            // The array at offset 8 is freed only when the ushort at offset 0, which the
            // constructors set to the starting dimension, is nonzero.
            if (*(ushort*)list != 0)
            {
                delete(*(void**)((byte*)list + 8));
            }
            delete((void*)list);
            g_poRTClassList = null;
        }
        return 0;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the list itself is freed as well as its array; the pointer is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteClassList(CRTClassList* list, uint flags)
    {
        if (*(ushort*)list != 0)
        {
            delete(*(void**)((byte*)list + 8));
        }
        if ((flags & 1u) != 0u)
        {
            delete((void*)list);
        }
        return list;
    }

    internal static unsafe void InitDestroyer(CRTClassListDestroyer* destroyer)
    {
        xpz((CGlobalObjectBase*)destroyer);
    }

    /// <summary>
    /// Class list layout: a ushort at 0 holding the dimension, a ushort at 2 starting at zero, a
    /// ushort delta at 4 (1 by default) and an array pointer at 8.
    /// </summary>
    internal static unsafe CRTClassList* ConstructClassList(CRTClassList* list)
    {
        *(short*)list = 0;
        *(short*)((byte*)list + 2) = 0;
        *(short*)((byte*)list + 4) = 1;
        *(void**)((byte*)list + 8) = null;
        return list;
    }

    /// <summary>
    /// Allocates 4 bytes per starting slot. With a start dimension of 0 the pointer at offset 8 is
    /// left unset, and the destructors skip it because offset 0 is zero.
    /// </summary>
    internal static unsafe CRTClassList* ConstructClassList(CRTClassList* list, ushort wDelta, ushort wStartDimension)
    {
        *(ushort*)list = wStartDimension;
        *(short*)((byte*)list + 2) = 0;
        *(ushort*)((byte*)list + 4) = wDelta;
        if (wStartDimension != 0)
        {
            *(void**)((byte*)list + 8) = @new((uint)wStartDimension << 2);
        }
        return list;
    }

    internal static unsafe void DestructClassList(CRTClassList* list)
    {
        if (*(ushort*)list != 0)
        {
            delete(*(void**)((byte*)list + 8));
        }
    }

    /// <summary>
    /// Compares the whole header int with one fixed value and returns 1 or 0 instead of a bool.
    /// </summary>
    internal static unsafe int IsEndOfTrack(CEvent* ev)
    {
        return *(int*)ev == 12041 ? 1 : 0;
    }

    internal static unsafe CLinkedEvent* ConstructLinkedEvent(CLinkedEvent* linkedEvent, CEvent* rkoSource)
    {
        aqcz((CEvent*)linkedEvent, rkoSource);
        return linkedEvent;
    }

    internal static unsafe void MarkDone(CDecBase* decoder)
    {
        *(int*)((byte*)decoder + 28) = 1;
    }

    internal static unsafe void SetSync(CDecStream* stream, int bIsSync)
    {
        *(int*)((byte*)stream + 40) = bIsSync;
    }

    internal static unsafe CMessageDescriptor* GetSoundOnDescriptor(CSoundOnEventBuilder* builder)
    {
        return (CMessageDescriptor*)((byte*)builder + 4);
    }

    internal static unsafe CMessageDescriptor* GetSoundOffDescriptor(CSoundOffEventBuilder* builder)
    {
        return (CMessageDescriptor*)((byte*)builder + 4);
    }

    /// <summary>
    /// Converter layout: two ints, a sound-on builder pointer at 8, a sound-off builder pointer at
    /// 12 and a byte at 16. All of them start at zero.
    /// </summary>
    internal static unsafe CRXNoiseConverter* ConstructNoiseConverter(CRXNoiseConverter* converter)
    {
        byte* raw = (byte*)converter;
        *(int*)raw = 0;
        *(int*)(raw + 4) = 0;
        *(void**)(raw + 8) = null;
        *(void**)(raw + 12) = null;
        raw[16] = 0;
        return converter;
    }

    /// <summary>
    /// Each builder that is non-null has its cleanup function run before its memory is freed.
    /// </summary>
    internal static unsafe void DestroyNoiseConverter(CRXNoiseConverter* converter)
    {
        CSoundOnEventBuilder* soundOn = *(CSoundOnEventBuilder**)((byte*)converter + 8);
        if (soundOn != null)
        {
            arwa(soundOn);
            delete((void*)soundOn);
        }
        CSoundOffEventBuilder* soundOff = *(CSoundOffEventBuilder**)((byte*)converter + 12);
        if (soundOff != null)
        {
            arwd(soundOff);
            delete((void*)soundOff);
        }
    }

    /// <summary>
    /// Always runs the cleanup, and frees the memory only when bit 0 of flags is set;
    /// DeleteSoundOffBuilder follows the same rule.
    /// </summary>
    internal static unsafe void* DeleteSoundOnBuilder(CSoundOnEventBuilder* builder, uint flags)
    {
        arwa(builder);
        if ((flags & 1u) != 0u)
        {
            delete((void*)builder);
        }
        return builder;
    }

    internal static unsafe void* DeleteSoundOffBuilder(CSoundOffEventBuilder* builder, uint flags)
    {
        arwd(builder);
        if ((flags & 1u) != 0u)
        {
            delete((void*)builder);
        }
        return builder;
    }

    /// <summary>
    /// Accepts only codes 13 and 12 from the header's low byte and returns false for any other
    /// code. The builder pointers must have been set before this call, because the constructor
    /// leaves them null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ConvertNoise(CRXNoiseConverter* converter, CEvent* pEvent, CEvent* rConvertedEvent)
    {
        uint header = *(uint*)pEvent;
        byte code = (byte)header;
        if (code != 13 && code != 12)
        {
            return false;
        }
        // Channel, key and velocity are header bytes 1, 2 and 3.
        byte channel = (byte)(header >> 8);
        byte key = (byte)(header >> 16);
        byte velocity = (byte)(header >> 24);
        // Code 13 goes to the sound-on builder at offset 8 and code 12 to the sound-off builder at
        // offset 12.
        if (code == 13)
        {
            arwb(*(CSoundOnEventBuilder**)((byte*)converter + 8), rConvertedEvent, channel, key, velocity);
        }
        else
        {
            arwe(*(CSoundOffEventBuilder**)((byte*)converter + 12), rConvertedEvent, channel, key, velocity);
        }
        return true;
    }

    /// <summary>
    /// Always writes the code. Channel, key and velocity are written only for codes 12 and 13, and
    /// true is returned only then; the converter is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DecodeNoiseEvent(CRXNoiseConverter* converter, CEvent* pEvent, byte* rCode, byte* rChannel, byte* rKey, byte* rVelocity)
    {
        byte* raw = (byte*)pEvent;
        byte code = raw[0];
        *rCode = code;
        switch (code)
        {
            case 13:
            case 12:
                *rChannel = raw[1];
                *rKey = raw[2];
                *rVelocity = raw[3];
                return true;
        }
        return false;
    }

    /// <summary>
    /// Records the field only while the byte at offset 24 of the tester is zero. VisitLocalValue
    /// does the same, storing into offset 20.
    /// </summary>
    internal static unsafe void VisitConstant(CMessageDescriptor.CFieldsConflictTester* tester, CConstantField* pConst)
    {
        if (*((byte*)tester + 24) == 0)
        {
            *(CConstantField**)((byte*)tester + 4) = pConst;
        }
    }

    internal static unsafe void VisitLocalValue(CMessageDescriptor.CFieldsConflictTester* tester, CLocalValueField* pLoc)
    {
        if (*((byte*)tester + 24) == 0)
        {
            *(CLocalValueField**)((byte*)tester + 20) = pLoc;
        }
    }

    internal static unsafe byte GetLongParameterSize(CLongParameterField* field)
    {
        return *((byte*)field + 9);
    }

    internal static unsafe byte GetLongParameterOffset(CLongParameterField* field)
    {
        return *((byte*)field + 10);
    }

    /// <summary>
    /// The byte-order enum is an int at offset 12 of the long parameter field, after the ID, size
    /// and offset bytes at 8–10.
    /// </summary>
    internal static unsafe CLongParameterField.EByteOrder GetByteOrder(CLongParameterField* field)
    {
        return (CLongParameterField.EByteOrder)(*(int*)((byte*)field + 12));
    }

    internal static unsafe CBufferField.EFormat GetBufferFormat(CBufferField* field)
    {
        return (CBufferField.EFormat)(*(int*)((byte*)field + 20));
    }

    internal static unsafe void SetHasOutput(CFieldDumper* dumper)
    {
        *((byte*)dumper + 28) = 1;
    }

    /// <summary>
    /// Emits an 8-character group and then a space. The leading slots are '0' padding and the rest
    /// repeat ID; BitOffset is not read.
    /// </summary>
    internal static unsafe void DumpBits(CFieldDumper* dumper, int BitsCount, int BitOffset, sbyte ID)
    {
        std.cl* text = (std.cl*)((byte*)dumper + 4);
        // For example, BitsCount 3 with ID 'a' gives "00000aaa ". When BitsCount is 8 or more,
        // padding is not positive and all 8 characters are ID.
        int padding = 8 - BitsCount;
        int written = 0;
        if (padding > 0)
        {
            for (int i = 0; i < padding; i++)
            {
                vhl(text, 1u, (sbyte)'0');
            }
            written = padding;
        }
        for (int i = written; i < 8; i++)
        {
            vhl(text, 1u, ID);
        }
        vhl(text, 1u, (sbyte)' ');
    }
}
