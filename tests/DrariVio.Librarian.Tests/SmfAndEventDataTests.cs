/*
 * Covers event data and Standard MIDI File handling: text events whose data block is shared by
 * copies and freed by release, an SMF encoder writing tempo, text and notes into a memory stream,
 * and the DecSmf0 decoder reading files back one tick at a time. Decode wraps a byte array in a
 * read stream, opens the decoder behind a CJSMidiIn and flattens every tick's event list to text,
 * so each test compares one string.
 */
using System.Text;
using Xunit;

public unsafe class SmfAndEventDataTests
{
    private static byte* New(int size)
    {
        // Zeroes the whole block so any field a test does not set starts at 0.
        byte* p = (byte*)Module1.@new((uint)size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    [Fact]
    public void LongTextEventIsSharedByCopyAndFreedByRelease()
    {
        byte* ev = New(12);
        byte* copy = New(12);
        fixed (byte* text = Encoding.ASCII.GetBytes("Intro A!"))
            Module1.WriteText((CEvent*)ev, (EMetaEventType)1, (sbyte*)text, 8);
        Module1.ConstructLinkedEvent((CLinkedEvent*)copy, (CEvent*)ev);
        // The event's data pointer at offset 4 points just past a four-byte header, and the copy
        // holds that same pointer rather than its own text.
        byte* data = *(byte**)(ev + 4);
        Assert.True(*(byte**)(copy + 4) == data);
        // Byte -3 falls from 2 to 1 after one release, and byte -2 holds the text length 8.
        Assert.Equal(new byte[] { 2, 2, 8, 0 }, new[] { data[-4], data[-3], data[-2], data[-1] });
        Module1.apqa((CLinkedEvent*)copy);
        Assert.Equal(1, data[-3]);
        Assert.Equal((byte)'!', data[7]);
        // Releasing the last holder frees the block, so data is not read after this.
        Module1.apqa((CLinkedEvent*)ev);
    }

    // Decodes through a CJSMidiIn (decoder at +52): each tick's events as "tick:word0/word1|..".
    private static string Decode(byte[] file)
    {
        byte* buf = New(file.Length);
        for (int i = 0; i < file.Length; i++) buf[i] = file[i];
        CMStream* stream = (CMStream*)New(40);
        Module1.ardt(stream, 0, buf, (uint)file.Length);
        byte* dec = New(56);
        byte* midiIn = New(56);
        *(byte**)(midiIn + 52) = dec;
        // A header the decoder refuses makes Decode return null, while a valid file with no events
        // gives an empty string.
        if (Module1.DecSmf0Open((CDecSMF0*)dec, (CIn*)stream, 0) == 0) return null;
        var sb = new StringBuilder();
        // apsb yields the first tick, and aprz hands over that tick's event list and returns the
        // next tick; uint.MaxValue ends the loop.
        for (uint tick = Module1.apsb((CJSMidiIn*)midiIn), next; tick != uint.MaxValue; tick = next)
        {
            CLinkedEvent* list;
            next = Module1.aprz((CJSMidiIn*)midiIn, &list);
            // Events are chained through the pointer at offset 8; those whose first byte is 9
            // print Event_GetDataLength bytes of data, the others four bytes.
            for (byte* e = (byte*)list; e != null; e = *(byte**)(e + 8))
            {
                sb.Append(tick).Append(':').Append((*(uint*)e).ToString("X")).Append('/');
                byte* data = Module1.Event_GetData((CEvent*)e);
                for (int i = 0; i < (e[0] == 9 ? Module1.Event_GetDataLength((CEvent*)e) : 4); i++)
                    sb.Append(data[i].ToString("X2"));
                sb.Append('|');
            }
            // Each tick's list is released once it has been printed.
            Module1.apqa(list);
        }
        return sb.ToString();
    }

    [Fact]
    public void SmfEncodedNotesTempoAndTextDecodeBack()
    {
        byte* enc = New(96);
        *(ushort*)(enc + 92) = 1;
        CMStream* output = (CMStream*)New(40);
        Module1.EncoderSmfBaseSetOutput((CEncoderSMFBase*)enc, (COut*)output);
        Assert.Equal(1, Module1.CEncoderBase_Start((CEncoderBase*)enc));
        byte* tempo = New(12), text = New(12), note = New(12), note2 = New(12);
        Module1.WriteTempo((CEvent*)tempo, 500000u);
        fixed (byte* t = Encoding.ASCII.GetBytes("Verse 1"))
            Module1.WriteText((CEvent*)text, (EMetaEventType)1, (sbyte*)t, 7);
        Module1.EventSetNote((CEvent*)note, 1, 60, 100, 40, 384u);
        Module1.EventSetNote((CEvent*)note2, 1, 64, 90, 0, 96u);
        *(byte**)(tempo + 8) = text;
        *(byte**)(text + 8) = note;
        Assert.Equal(1, Module1.Encoder_AddEvents((CEncoderBase*)enc, 0u, (CLinkedEvent*)tempo));
        Assert.Equal(1, Module1.Encoder_AddEvents((CEncoderBase*)enc, 96u, (CLinkedEvent*)note2));
        Assert.Equal(1, Module1.aqya((CEncoderSMF1*)enc));
        byte* file = *(byte**)((byte*)output + 20);
        int size = *(int*)((byte*)output + 24) - (int)file;
        // The file is 22 bytes, the 14-byte MThd chunk plus the 8-byte MTrk header, and the count
        // the encoder keeps at offset 4.
        Assert.Equal(22 + *(int*)(enc + 4), size);
        var bytes = new byte[size];
        for (int i = 0; i < size; i++) bytes[i] = file[i];
        // The notes end at 192 and 384: those ticks have note-offs only.
        Assert.Equal("0:35109/07A120|0:80070109/56657273652031|0:643C0107/80010028|96:5A400107/60000000|",
            Decode(bytes));
    }

    [Fact]
    public void SmfHeaderOtherThanMThdOrShortTrackIsRefused()
    {
        // The header starts with "RIFF" instead of "MThd", so the decoder refuses to open it.
        byte[] file = Encoding.ASCII.GetBytes("RIFF\0\0\0\x06\0\0\0\x01\x01\x80MTrk\0\0\0\0");
        Assert.Null(Decode(file));
        file[0] = (byte)'M'; file[1] = (byte)'T'; file[2] = (byte)'h'; file[3] = (byte)'d';
        Assert.Equal("", Decode(file));
        file[21] = 1; // the track is longer than the stream
        Assert.Null(Decode(file));
    }

    [Fact]
    public void SmfRunningStatusNoteOffsAndShortMessages()
    {
        // The second note reuses the running status, delta 0x83 0x00 is 3 * 128 = 384, and delta
        // 0x40 brings the next events to 448; the note-off at 384 and the zero-velocity note-on at
        // 448 add no entries, so 384 has none and 448 shows one.
        byte[] track = { 0, 0x91, 60, 100, 0, 64, 90, 0x83, 0, 0x81, 60, 40, 0x40, 0x91, 64, 0, 0, 0xC2, 5, 0, 0xF0, 1, 0xF7, 0x10, 0xE1, 0, 64 };
        byte[] file = new byte[22 + track.Length];
        Encoding.ASCII.GetBytes("MThd\0\0\0\x06\0\0\0\x01\x01\x80MTrk").CopyTo(file, 0);
        file[21] = (byte)track.Length;
        track.CopyTo(file, 22);
        Assert.Equal("0:643C0107/80010028|0:5A400107/C0010000|448:50204/00000000|464:40000106/00000000|",
            Decode(file));
    }
}
