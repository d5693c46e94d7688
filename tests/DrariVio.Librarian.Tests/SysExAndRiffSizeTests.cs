/*
 * Checks the size a RIFF file reports after DLS chunks are added, seeking within a chunk, and the
 * SysEx message pipeline. That pipeline runs from descriptors of fixed bytes and parameter fields,
 * through builders that fill a descriptor via a memory stream, to a recognizer tree that maps raw
 * messages back to descriptors. Add shapes the tree the way aryd walks it, with one node per field
 * and a leaf at the end.
 */
using System.Runtime.InteropServices;
using DrariVio.Omega.SysEx;
using DrariVio.Omega.SysEx.PA_OLD;
using Xunit;

public unsafe class SysExAndRiffSizeTests
{
    private static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    [Fact]
    public void RiffSizeCountsTheRootAsAList()
    {
        byte* dls = Zeroed(80);
        byte* file = Zeroed(100);
        *(uint*)(file + 4) = 0x46464952; // RIFF
        *(int*)(file + 20) = (int)file;
        file[92] = 1;
        *(int*)(dls + 28) = (int)file;
        *(int*)(dls + 0x38) = 12;
        // The DLS object reaches the RIFF file through its word at +28.
        Module1.anxt((DLS.File*)dls); // lins, ptbl (16-byte body), wvpl
        RIFF.Chunk* inam = Module1.aota(Module1.aotc((RIFF.List*)file, 0x4f464e49), 0x4d414e49, 5u);
        byte* name = stackalloc byte[5] { 84, 101, 115, 116, 0 };
        Module1.aorx(inam, name, 5u);
        RIFF.List* wave = Module1.aotc(Module1.aost((RIFF.List*)file, 0x6c707677), 0x65766177);
        RIFF.Chunk* data = Module1.aota(wave, 0x61746164, 6u);
        Module1.aorx(data, name, 5u);
        // 12 RIFF + 12 lins + 24 ptbl + 26 INFO/INAM (odd body padded) + 38 wvpl/wave/data
        Assert.Equal(112u, Module1.aotx((RIFF.File*)file));

        // Whence 0 seeks from the start.
        Assert.Equal(2u, Module1.SetChunkPos(data, 2u, (RIFF.stream_whence_t)0));
        // Seeking from the current position adds to the previous one: 2 + 1 = 3.
        Assert.Equal(3u, Module1.SetChunkPos(data, 1u, RIFF.stream_whence_t.stream_whence_seek_cur));
    }

    // F0, the maker byte, one parameter field per ID (7 bits), F7.
    private static CMessageDescriptor* Desc(byte maker, string ids)
    {
        CMessageDescriptor* m = Module1.arjk(Module1.arjk((CMessageDescriptor*)Zeroed(48), (byte)0xF0), maker);
        foreach (char id in ids)
        {
            byte* f = Zeroed(16);
            *(int*)f = Module1.FieldTable(typeof(CParameterField));
            f[8] = (byte)id;
            f[9] = 7;
            Module1.arjg(m, (IFieldDescriptor*)f);
        }
        return Module1.arjk(m, (byte)0xF7);
    }

    private static CMessageDescriptor* Bytes(params byte[] bytes)
    {
        CMessageDescriptor* m = (CMessageDescriptor*)Zeroed(48);
        foreach (byte b in bytes) Module1.arjk(m, b);
        return m;
    }

    private static CMessageDescriptor* Built(CMessageDescriptor* m, bool on, byte ch, byte key, byte vel)
    {
        byte* b = Zeroed(68);
        *(CMessageDescriptor**)(b + 4) = m;
        CMStream* st = (CMStream*)Zeroed(40);
        // The builder reads its descriptor from +4 and writes through a memory stream stored at
        // +24, opened over a 16-byte buffer.
        Module1.ardt(st, (CMStream.EOpenMode)1, Zeroed(16), 16u);
        *(CMStream**)(b + 24) = st;
        // The builder calls take a pointer to a word that holds the builder block.
        int* h = (int*)Zeroed(4);
        *h = (int)b;
        CEvent* ev = (CEvent*)Zeroed(8);
        if (on) Module1.arwb((CSoundOnEventBuilder*)h, ev, ch, key, vel);
        else Module1.arwe((CSoundOffEventBuilder*)h, ev, ch, key, vel);
        byte[] data = new byte[Module1.Event_GetDataLength(ev)];
        Marshal.Copy((System.IntPtr)Module1.Event_GetData(ev), data, 0, data.Length);
        // The built bytes come back as a descriptor of fixed bytes, the form the tree is matched
        // against.
        return Bytes(data);
    }

    // Adds m to the tree under root: a node per field but the last, then a leaf.
    private static void Add(byte* root, CMessageDescriptor* m)
    {
        int* f = *(int**)((byte*)m + 24);
        byte* node = root;
        // arwr gives the field count; arxe looks up the child of a node for a field and returns
        // null when none matches.
        for (int i = 0; i < Module1.arwr(m) - 1; i++)
        {
            byte* child = (byte*)Module1.arxe((int)node, (IFieldDescriptor*)f[i]);
            if (child == null)
            {
                // A new node records its parent at +8 and its field at +40, and is appended to the
                // children vector at +12 of its parent.
                child = Zeroed(44);
                *(byte**)(child + 8) = node;
                *(int*)(child + 40) = f[i];
                Module1.arym((std.chq*)(node + 12), (CRecognizerTreeNode**)&child);
            }
            node = child;
        }
        // A leaf holds its descriptor at +4 and its parent at +8, and goes into the leaf vector at
        // +24.
        byte* leaf = Zeroed(12);
        *(CMessageDescriptor**)(leaf + 4) = m;
        *(byte**)(leaf + 8) = node;
        Module1.aryt((std.chs*)(node + 24), (CRecognizerTreeLeaf**)&leaf);
    }

    private static CMessageDescriptor* Recognized(byte* tree, CMessageDescriptor* m)
    {
        byte* leaf = (byte*)Module1.aryd((CRecognizerTree*)tree, m);
        return leaf == null ? null : *(CMessageDescriptor**)(leaf + 4);
    }

    [Fact]
    public void BuiltSysExKeepsFixedBytesAndIsRecognizedBack()
    {
        CMessageDescriptor* yam = Desc(0x43, "CKV"), korg = Desc(0x42, "CKV");
        byte* tree = Zeroed(32);
        *(byte**)(tree + 4) = Zeroed(44);
        Add(*(byte**)(tree + 4), korg);
        // Both descriptors share the first node for 0xF0 and split at the maker byte.
        Add(*(byte**)(tree + 4), yam);

        // The channel ID 'C' (0x43) selects the parameter, not the fixed maker byte 0x43.
        CMessageDescriptor* on = Built(yam, true, 3, 60, 100);
        Assert.Equal(6u, Module1.arjf(on));
        int* f = *(int**)((byte*)on + 24);
        Assert.Equal(new byte[] { 0xF0, 0x43, 3, 60, 100, 0xF7 }, new[] { ((byte*)f[0])[8], ((byte*)f[1])[8],
            ((byte*)f[2])[8], ((byte*)f[3])[8], ((byte*)f[4])[8], ((byte*)f[5])[8] });
        // Parameter fields match whatever value sits in their place, so 3, 60 and 100 all lead to
        // yam's leaf.
        Assert.True(Recognized(tree, on) == yam);
        // A second message starts from the root.
        Assert.True(Recognized(tree, Built(korg, false, 5, 61, 0)) == korg);
        Assert.True(Recognized(tree, yam) == yam);

        // Unknown messages are misses, at node or leaf level.
        Assert.True(Recognized(tree, Bytes(0xF0, 0x41, 3, 60, 100, 0xF7)) == null);
        // After a miss the tree keeps the failing field at +24, and the word at +28 reads 0 for a
        // miss among nodes.
        Assert.Equal(0x41, (*(byte**)(tree + 24))[8]);
        Assert.Equal(0, *(int*)(tree + 28));
        // Here the final byte 0xF6 fails at leaf level, so +28 reads 1.
        Assert.True(Recognized(tree, Bytes(0xF0, 0x43, 3, 60, 100, 0xF6)) == null);
        Assert.Equal(1, *(int*)(tree + 28));
    }

    [Fact]
    public void BuilderStopsAtAMissingParameter()
    {
        // No 'K' parameter: the velocity is not set after the failed key.
        CMessageDescriptor* built = Built(Desc(0x43, "CV"), true, 3, 60, 100);
        int* f = *(int**)((byte*)built + 24);
        Assert.Equal(new byte[] { 0x43, 3, 0 }, new[] { ((byte*)f[1])[8], ((byte*)f[2])[8], ((byte*)f[3])[8] });
    }
}
