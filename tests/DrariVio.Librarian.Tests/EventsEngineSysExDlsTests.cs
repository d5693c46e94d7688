/*
 * These tests cover the sequencer's data layer: packed MIDI events, key and time signature meta
 * events, the list and event pools, encoders and their quantize window, the SMF decoder and
 * variable-length numbers, style and pattern info blocks, the editor bridge that decodes one
 * pattern, chord events, the bit dumper, DLS unit conversions and RIFF chunk I/O. Every object is
 * a zeroed raw block whose fields are set and read at byte offsets, with 4-byte pointers. Blocks
 * are not freed after use.
 */
using System;
using System.Runtime.InteropServices;
using DrariVio.Omega.SysEx;
using DrariVio.Omega.SysEx.PA_OLD;
using Xunit;

public unsafe class EventsEngineSysExDlsTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    /// <summary>
    /// Unlike Zeroed, this takes memory from Module1.@new, and its blocks are the ones handed to
    /// ListPool_Release.
    /// </summary>
    private static byte* NewZeroed(int size)
    {
        byte* p = (byte*)Module1.@new((uint)size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    [Fact]
    public void NoteAndControlEventsReadBack()
    {
        CEvent* ev = (CEvent*)Zeroed(8);
        // Arguments are track 2, note 60, velocity 200, release velocity 64 and duration 480.
        Module1.EventSetNote(ev, 2, 60, 200, 64, 480u);
        Assert.Equal(7, Module1.Event_GetCode(ev));
        Assert.Equal(2, Module1.Event_GetTrack(ev));
        Assert.Equal(60, Module1.Event_GetData1(ev));
        // The velocity keeps only 7 bits, so 200 & 127 = 72.
        Assert.Equal(200 & 127, Module1.Event_GetData2(ev));
        Assert.Equal(64, Module1.EventGetVelocityOff(ev));
        Assert.Equal(480u, Module1.EventGetDuration(ev));
        Module1.Event_Set(ev, 11, 1, 7, 130);
        Assert.Equal(11, Module1.Event_GetCode(ev));
        Assert.Equal(7, Module1.Event_GetData1(ev));
        // Data2 is also 7 bits: 130 & 127 = 2.
        Assert.Equal(2, Module1.Event_GetData2(ev));
    }

    /// <summary>
    /// Builds a meta event from a fixed header word and two data bytes at +4 and +5.
    /// </summary>
    private static CEvent* Meta(byte a, byte b)
    {
        byte* ev = Zeroed(8);
        *(int*)ev = 2 << 16 | 9;
        ev[4] = a;
        ev[5] = b;
        return (CEvent*)ev;
    }

    [Fact]
    public void KeyAndTimeSignatureRules()
    {
        sbyte sig;
        bool major;
        Module1.ReadKeySignature(Meta(0x79, 1), &sig, &major); // 7-bit -7, minor
        Assert.Equal(-7, sig);
        Assert.False(major);
        Module1.ReadKeySignature(Meta(8, 1), &sig, &major); // out of range
        Assert.Equal(0, sig);
        Assert.True(major);

        CTimeSign* ts = (CTimeSign*)Zeroed(8);
        Module1.ConstructTimeSign(ts, Meta(3, 2));
        // The bytes 3 and 2 give 1152 bar ticks, which is 3 × 384.
        Assert.Equal(1152u, Module1.TimeSign_GetBarTicks(ts));
        Module1.ConstructTimeSign(ts, Meta(32, 7)); // 32 masks to 0 -> 16; 7 -> 3
        Assert.Equal(16, ((byte*)ts)[0]);
        Assert.Equal(3, ((byte*)ts)[1]);
    }

    [Fact]
    public void ListPoolTakesBackClearedListsAndEventsPoolSplicesChain()
    {
        // The pool's head at offset 0 already points at one parked list.
        byte* pool = Zeroed(8);
        byte* parked = Zeroed(32);
        *(byte**)pool = parked;
        byte* first = NewZeroed(32);
        byte* second = NewZeroed(32);
        *(byte**)(first + 12) = second;
        byte* ev = NewZeroed(12);
        *(byte**)(first + 8) = ev;
        *(int*)(first + 16) = 99;
        *(int*)(second + 20) = 1234; // raw data reference
        // The whole chain goes back to the pool: first becomes the head, and second's link points
        // at the previously parked list.
        Module1.ListPool_Release((aoy*)pool, (CLinkedEventsList*)first);
        Assert.True(*(byte**)pool == first);
        Assert.True(*(byte**)(second + 12) == parked);
        Assert.Equal(0, Module1.CLinkedEventsList_HasContent((CLinkedEventsList*)first));
        Assert.Equal(0, Module1.CLinkedEventsList_HasContent((CLinkedEventsList*)second));
        Assert.Equal(0, *(int*)(first + 16));

        // The event pool's free-list head is at offset 4.
        byte* evPool = Zeroed(8);
        byte* old = Zeroed(12);
        *(byte**)(evPool + 4) = old;
        byte* a = Zeroed(12);
        byte* b = Zeroed(12);
        Module1.LinkedEvent_SetNext((CLinkedEvent*)a, (CLinkedEvent*)b);
        // Releasing the chain a..b makes a the head and links b to the old head.
        Module1.EventsPool_ReleaseList((CEventsPool*)evPool, (CLinkedEvent*)a, (CLinkedEvent*)b);
        Assert.True(*(byte**)(evPool + 4) == a);
        Assert.True(Module1.LinkedEvent_GetNext((CLinkedEvent*)b) == (CLinkedEvent*)old);
        // DetachNext returns a's successor and leaves a with no next.
        Assert.True(Module1.LinkedEvent_DetachNext((CLinkedEvent*)a) == (CLinkedEvent*)b);
        Assert.True(Module1.LinkedEvent_GetNext((CLinkedEvent*)a) == null);
    }

    [Fact]
    public void EncoderStartsAndStopsOnce()
    {
        CEncoderBase* enc = (CEncoderBase*)Zeroed(100); // a PropForm encoder: no SMF output
        // A second Start returns 0 while the encoder is already started.
        Assert.Equal(1, Module1.CEncoderBase_Start(enc));
        Assert.Equal(0, Module1.CEncoderBase_Start(enc));
        byte* a = Zeroed(12);
        byte* b = Zeroed(12);
        *(byte**)(a + 8) = b;
        Assert.Equal(1, Module1.Encoder_AddEvents(enc, 10u, (CLinkedEvent*)a));
        Assert.Equal(10u, Module1.Encoder_GetCurrentTick(enc));
        // Stop succeeds once and then returns 0.
        Assert.Equal(1, Module1.CEncoderBase_Stop(enc));
        Assert.Equal(0, Module1.CEncoderBase_Stop(enc));
    }

    [Fact]
    public void QuantizedEncoderMovesWindowToCurrentTick()
    {
        CEncoderBase* enc = (CEncoderBase*)Zeroed(100);
        Module1.CEncoderBase_Start(enc);
        Module1.MemEncoder_AddEventsAt((CMemEncoder*)enc, 10u, null);
        Module1.CEncoderBase_SetQuantize(enc, 48);
        // Quantize 48 sets the half step 24 at +20 and clears +24.
        Assert.Equal(24, *(int*)((byte*)enc + 20));
        Assert.Equal(0, *(int*)((byte*)enc + 24));
        // Ticks round to the nearest multiple of 48, and a tie goes up: 100 → 96 and 120 (2.5
        // steps) → 144.
        Assert.Equal(96u, Module1.CEncoderBase_QuantizeTick(enc, 100u));
        Assert.Equal(144u, Module1.CEncoderBase_QuantizeTick(enc, 120u));
        byte* ev = Zeroed(12);
        Assert.Equal(1, Module1.Encoder_AddEvents(enc, 90u, (CLinkedEvent*)ev));
        Assert.Equal(120, *(int*)((byte*)enc + 20));
        Assert.Equal(96, *(int*)((byte*)enc + 24));
        // The current tick becomes 100, which is 10 + 90. Its quantized tick 96 goes to +24, and
        // 96 + 24 = 120 goes to +20.
        Assert.Equal(100, *(int*)((byte*)enc + 28));
    }

    [Fact]
    public void Smf0DecoderOpensOnlyOnAStream()
    {
        CDecSMF0* dec = (CDecSMF0*)Zeroed(64);
        // Without a stream, Open fails and returns 0.
        Assert.Equal(0, Module1.DecSmf0Open(dec, null, (CDecSMF0.EType)0));
    }

    [Fact]
    public void SmfVariableLengthQuantity()
    {
        byte* vlq = Zeroed(4);
        // 200 = 1 × 128 + 72, so the bytes are 0x81 with the continuation bit and then 0x48.
        Assert.Equal(2, Module1.aqxp(200u, vlq));
        Assert.Equal(new byte[] { 0x81, 0x48 }, new[] { vlq[0], vlq[1] });
        // Zero still takes one byte.
        Assert.Equal(1, Module1.aqxp(0u, vlq));
        Assert.Equal(0, vlq[0]);
        Assert.Equal(4, Module1.aqxp(0x20000000u, vlq)); // clamped to 0x0FFFFFFF
        Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0x7F }, new[] { vlq[0], vlq[1], vlq[2], vlq[3] });
    }

    [Fact]
    public void StyleAndPatternInfoWriteWhatTheyRead()
    {
        byte* src = stackalloc byte[22] { 3, 65, 98, 99, 1, 2, 3, 4, 5, 6, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 7, 8 };
        CStyleInfoData* info = (CStyleInfoData*)Zeroed(28);
        Module1.StyleInfoDataInit(info, src, 3);
        // The two size forms differ, 22 bytes with flag 1 and 9 with flag 0, and the flag-1 write
        // reproduces the source exactly.
        Assert.Equal(22u, Module1.StyleInfoDataGetSize(info, 1));
        Assert.Equal(9u, Module1.StyleInfoDataGetSize(info, 0));
        byte* dst = Zeroed(22);
        Module1.StyleInfoDataWrite(info, dst, 1);
        for (int i = 0; i < 22; i++) Assert.Equal(src[i], dst[i]);

        byte* pat = stackalloc byte[8] { 0x12, 0x34, 0, 2, 0xAB, 0xCD, 0x01, 0x02 };
        CPatInfoData* pi = (CPatInfoData*)Zeroed(8);
        Module1.PatInfoDataInit(pi, pat);
        // Entries are big-endian 16-bit values after a 4-byte head, so entry 1 is bytes 6–7,
        // 0x0102, and 4 + 2 × 2 gives the size of 8.
        Assert.Equal((ushort)0x0102, Module1.PatInfoDataGetEntry(pi, 1));
        Assert.Equal(8u, Module1.PatInfoDataGetSize(pi));
        byte* back = Zeroed(8);
        Module1.PatInfoDataWrite(pi, back);
        for (int i = 0; i < 8; i++) Assert.Equal(pat[i], back[i]);
    }

    [Fact]
    public void EditorBridgeDecodesTheRequestedPattern()
    {
        byte* style = Zeroed(132);
        byte* elem = Zeroed(152);
        byte* cv = Zeroed(180);
        cv[0] = 4;
        ((byte**)(style + 72))[2] = elem;
        ((byte**)(elem + 4))[1] = cv;
        // Slot 3 of the 20-byte slots starting at cv + 8 carries its data length at +8 and its
        // data pointer at +12.
        byte* slot = cv + 8 + 3 * 20;
        slot[2] = 255;
        byte* data = Zeroed(3);
        data[0] = 0x81; data[1] = 0x83;
        *(uint*)(slot + 8) = 3u;
        *(byte**)(slot + 12) = data;
        byte* edit = Zeroed(20);
        *(byte**)(edit + 4) = style;
        // The arguments pick element 2 of the style's table at +72, entry 1 of that element's
        // table at +4, and slot 3.
        CDecProp* prop = Module1.apwd((CNstEditIfc*)edit, 2, 1, 3);
        Assert.True(*(byte**)((byte*)prop + 44) == data);
        Assert.Equal(3, *(int*)((byte*)prop + 36));
        // The data bytes 0x81 0x83 read as a variable-length number give 1 × 128 + 3 = 131.
        Assert.Equal(131u, Module1.DecBaseGetNextTick((CDecBase*)prop));
        // The slot's byte at +2 changes from 255 to cv[0], which is 4.
        Assert.Equal(4, slot[2]);
    }

    [Fact]
    public void ChordEventFieldsAndShortPayloadDefaults()
    {
        byte* payload = Zeroed(7);
        byte[] bytes = { 0, 0x11, 0x25, 0x13, 0x07, 90, 0xFE };
        for (int i = 0; i < 7; i++) payload[i] = bytes[i];
        byte* ev = Zeroed(8);
        *(uint*)ev = 0x80000000u | 7u << 16 | 10u;
        *(byte**)(ev + 4) = payload;
        CChord* chord = (CChord*)Zeroed(4);
        byte vel;
        sbyte transp;
        Module1.ConstructChord(chord, (CEvent*)ev, &vel, &transp);
        // Payload byte 2 (0x25) gives root 5 and inflection 2, byte 3 (0x13) gives bass 3 and
        // inflection 1, and byte 1 gives type 17.
        Assert.Equal(5, Module1.GetRoot(chord));
        Assert.Equal(2, (int)Module1.GetRootInflection(chord));
        Assert.Equal(3, Module1.GetBass(chord));
        Assert.Equal(1, (int)Module1.GetBassInflection(chord));
        Assert.Equal(17, Module1.GetChordType(chord));
        Assert.Equal(90, vel);
        // Byte 5 is the velocity, and byte 6 (0xFE) read as signed is the transpose -2.
        Assert.Equal(-2, transp);
        *(uint*)ev = 0x80000000u | 5u << 16 | 10u;
        Module1.ConstructChord(chord, (CEvent*)ev, &vel, &transp);
        // With a 5-byte payload the velocity and transpose bytes are missing, so they default to
        // 64 and 0.
        Assert.Equal(64, vel);
        Assert.Equal(0, transp);
    }

    [Fact]
    public void FieldDumperPadsToEightBits()
    {
        byte* dumper = Zeroed(32);
        Module1.ConstructString((std.cl*)(dumper + 4));
        Module1.DumpBits((CFieldDumper*)dumper, 3, 0, (sbyte)'k');
        Module1.DumpBits((CFieldDumper*)dumper, 10, 0, (sbyte)'x');
        std.cl* text = (std.cl*)(dumper + 4);
        Assert.Equal(18, *(int*)((byte*)text + 16));
        // With the std::string layout used here, the length is at +16 and the capacity at +20. A
        // capacity of 16 or more means the characters are on the heap behind the pointer at +0;
        // otherwise they are stored inline.
        byte* chars = *(int*)((byte*)text + 20) >= 16 ? *(byte**)text : (byte*)text;
        Assert.Equal("00000kkk xxxxxxxx ", Marshal.PtrToStringAnsi((IntPtr)chars, 18));
    }

    [Fact]
    public void DlsUnitConversions()
    {
        // -6 dB × 10 × 65536 = -3932160.
        Assert.Equal(-3932160, Module1.GainToDlsUnits(-6f));
        // 1.5 × 65536 = 98304, and negative pitch is held at 0.
        Assert.Equal(98304, Module1.PitchToDlsUnits(1.5f));
        Assert.Equal(0, Module1.PitchToDlsUnits(-2f));
        Assert.Equal(0, Module1.SecondsToTimeUnits(1f));
        // Time units are 1200 × 65536 × log2(seconds), so 1 s gives 0, 2 s gives 78643200, and 0 s
        // gives int.MinValue.
        Assert.Equal(78643200, Module1.SecondsToTimeUnits(2f));
        Assert.Equal(int.MinValue, Module1.SecondsToTimeUnits(0f));
    }

    [Fact]
    public void StoresAreLittleEndianAndByteReadsStopAtChunkEnd()
    {
        byte* buf = Zeroed(6);
        // Both stores write little-endian, low byte first.
        Module1.store16(buf, 0x1234);
        Module1.store32(buf + 2, 0x89ABCDEFu);
        Assert.Equal(new byte[] { 0x34, 0x12, 0xEF, 0xCD, 0xAB, 0x89 },
            new[] { buf[0], buf[1], buf[2], buf[3], buf[4], buf[5] });

        byte* file = Zeroed(100);
        *(uint*)(file + 4) = 0x46464952;
        *(int*)(file + 20) = (int)file;
        file[92] = 1;
        // The list's self-pointer at +20 is set up before aota creates a 6-byte chunk in it.
        RIFF.Chunk* ck = Module1.aota((RIFF.List*)file, 0x61746164, 6u);
        // aorx writes the 6 bytes of buf into the chunk and moves its position to the end.
        Module1.aorx(ck, buf, 6u);
        Module1.SetChunkPos(ck, 0u, (RIFF.stream_whence_t)99);
        sbyte* back = stackalloc sbyte[6];
        // After rewinding, six bytes are read back, and the last is the top byte of the 32-bit
        // store, 0x89.
        Assert.Equal(6u, Module1.ReadChunkInt8(ck, back, 6u));
        Assert.Equal(unchecked((sbyte)0x89), back[5]);
        // The read stops at the chunk end, leaving no bytes.
        Assert.Equal(0u, Module1.GetChunkRemainingBytes(ck));
    }
}
