/*
 * Covers the packed triplet key, remapping of multisample and drum-part sample references through
 * tables between maps, the importer's family selection and resource count, and a song entry's
 * master transpose and rename rules. Remappers, tables and importers are assembled by hand in
 * native memory as 32-bit words, with each vector written as begin, end and capacity, so every
 * helper mirrors a fixed layout that the library reads.
 */
using System;
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

public unsafe class BanksAndImportTests
{
    [Fact]
    public void TripletKeyOrdersFamilyBankPosition()
    {
        STriplet t;
        Module1.SetTriplet(&t, 2, 3, 5);
        // The key packs family, bank and position as 2 << 24 | 3 << 16 | 5 = 33751045.
        Assert.Equal(33751045u, Module1.TripletToKey(&t));
        STriplet u;
        Module1.SetTriplet(&u, 1, 255, 255);
        // Family sits in the top byte, so family 1 sorts below family 2 whatever its bank and
        // position.
        Assert.True(Module1.TripletToKey(&u) < Module1.TripletToKey(&t));
    }

    // A sample table (type 0) from map 1 to map 2 moving bank 3 index 10 to bank 4 index 20, and
    // one from map 2 to map 3 moving bank 4 index 20 to bank 5 index 30.
    private static int MakeTable(int type, int from, int to, int source, int target)
    {
        // Each item is a source word and a target word, each bank << 24 | index.
        int items = (int)Marshal.AllocHGlobal(8);
        ((int*)items)[0] = source;
        ((int*)items)[1] = target;
        // The table's words are type, from map, to map, then begin, end and capacity of its
        // one-pair item vector.
        int table = (int)Module1.@new(24u);
        int* t = (int*)table;
        t[0] = type; t[1] = from; t[2] = to; t[3] = items; t[4] = items + 8; t[5] = items + 8;
        return table;
    }

    private static CMSRemapper* MakeRemapper(params int[] tables)
    {
        // Words 0 to 2 are the table list's begin, end and capacity; word 4 starts at 0 and is
        // read back after a remap.
        int* r = (int*)Marshal.AllocHGlobal(20);
        int* list = (int*)Marshal.AllocHGlobal(4 * tables.Length);
        for (int i = 0; i < tables.Length; i++) list[i] = tables[i];
        r[0] = (int)list; r[1] = (int)(list + tables.Length); r[2] = r[1]; r[3] = 0; r[4] = 0;
        return (CMSRemapper*)r;
    }

    [Fact]
    public void RemapTableMovesSampleReference()
    {
        int table = MakeTable(0, 1, 2, (3 << 24) | 10, (4 << 24) | 20);
        CMSRemapper* remapper = MakeRemapper(table);
        byte* ms = stackalloc byte[16];
        // A multisample keeps its bank at byte 12 and its index as a 16-bit value at byte 8.
        ms[12] = 3; *(ushort*)(ms + 8) = 10;
        Assert.True(Module1.adep(remapper, (SMSRemapTable*)table, (CPCMOsc.CMultiSample*)ms));
        Assert.Equal(4, ms[12]);
        Assert.Equal(20, *(ushort*)(ms + 8));
        // The applied table is cleared again afterwards.
        Assert.Equal(0, ((int*)remapper)[4]);
        // A drum kit table does not apply to a multisample.
        int kitTable = MakeTable(1, 1, 2, (4 << 24) | 20, (6 << 24) | 1);
        // The multisample stays at bank 4.
        Assert.False(Module1.adep(remapper, (SMSRemapTable*)kitTable, (CPCMOsc.CMultiSample*)ms));
        Assert.Equal(4, ms[12]);
    }

    [Fact]
    public void RemapChainsTablesBetweenMaps()
    {
        int first = MakeTable(0, 1, 2, (3 << 24) | 10, (4 << 24) | 20);
        int second = MakeTable(0, 2, 3, (4 << 24) | 20, (5 << 24) | 30);
        // The tables are listed out of chain order; 3/10 goes to 4/20 in map 2, then to 5/30 in
        // map 3.
        CMSRemapper* remapper = MakeRemapper(second, first);
        byte* ms = stackalloc byte[16];
        ms[12] = 3; *(ushort*)(ms + 8) = 10;
        Assert.True(Module1.adep(remapper, (EMSMap)1, (EMSMap)3, (CPCMOsc.CMultiSample*)ms));
        Assert.Equal(5, ms[12]);
        Assert.Equal(30, *(ushort*)(ms + 8));
        // No chain leads from map 3 back to map 1.
        Assert.False(Module1.adep(remapper, (EMSMap)3, (EMSMap)1, (CPCMOsc.CMultiSample*)ms));
        // Equal maps need no table.
        Assert.True(Module1.adep(remapper, (EMSMap)7, (EMSMap)7, (CPCMOsc.CMultiSample*)ms));
    }

    [Fact]
    public void DrumKitTableAlwaysSucceedsForTypeOne()
    {
        int table = MakeTable(1, 1, 2, (3 << 24) | 10, (4 << 24) | 20);
        CMSRemapper* remapper = MakeRemapper(table);
        // A drum part keeps its bank at byte 0 and its index as a 16-bit value at byte 2.
        byte* part = stackalloc byte[26];
        part[0] = 9; *(ushort*)(part + 2) = 9;
        // The part does not match the table, yet a type-1 table still reports true.
        Assert.True(Module1.adeq(remapper, (SMSRemapTable*)table, (CPCMDrumKit.CPart*)part));
        Assert.Equal(9, part[0]);
        part[0] = 3; *(ushort*)(part + 2) = 10;
        // Between maps the type-1 table does move a matching part, so 3/10 becomes 4/20.
        Assert.True(Module1.adeq(remapper, (EMSMap)1, (EMSMap)2, (CPCMDrumKit.CPart*)part));
        Assert.Equal(4, part[0]);
        Assert.Equal(20, *(ushort*)(part + 2));
    }

    private static ResourceFileImporter* MakeImporter(params byte[] families)
    {
        // Builds a zeroed importer with a vector at offset 4 of 8-byte entries whose first word
        // points to an item; each item's family is its byte 29.
        byte* imp = (byte*)Marshal.AllocHGlobal(260);
        for (int i = 0; i < 260; i++) imp[i] = 0;
        int* list = (int*)Marshal.AllocHGlobal(8 * Math.Max(1, families.Length));
        for (int i = 0; i < families.Length; i++)
        {
            byte* item = (byte*)Marshal.AllocHGlobal(100);
            for (int k = 0; k < 100; k++) item[k] = 0;
            item[29] = families[i];
            list[2 * i] = (int)item; list[2 * i + 1] = 0;
        }
        int* v = (int*)(imp + 4);
        v[0] = (int)list; v[1] = (int)(list + 2 * families.Length); v[2] = v[1];
        return (ResourceFileImporter*)imp;
    }

    [Fact]
    public void CountResourcesCountsFamilySevenOnlyInSecondPass()
    {
        // Four items, in families 2, 7, 7 and 3.
        ResourceFileImporter* imp = MakeImporter(2, 7, 7, 3);
        Module1.SelectFamily(imp, 2);
        // Selecting family 2 also selects family 7.
        Assert.True(Module1.IsFamilySelected(imp, 7));
        // First pass: family 2 only (7 cleared); second pass: family 7 only.
        Assert.Equal(3, Module1.CountResources(imp));
        // The selection is restored.
        Assert.True(Module1.IsFamilySelected(imp, 7));
        Assert.False(Module1.IsFamilySelected(imp, 3));
        // Black-box mode counts the selection exactly as it stands.
        Module1.SetBlackBoxMode(imp, true);
        // With families 2 and 7 selected the count is again 1 + 2.
        Assert.Equal(3, Module1.CountResources(imp));
        Module1.SelectAllFamilies(imp, false);
        Module1.SelectFamily(imp, 3);
        // Once only family 3 is selected, just its one item counts.
        Assert.Equal(1, Module1.CountResources(imp));
    }

    [Fact]
    public void SelectFamilyIgnoresOutOfRange()
    {
        ResourceFileImporter* imp = MakeImporter();
        Module1.SelectFamily(imp, 32);
        // Family 32 is out of range, so byte 136 stays 0.
        Assert.Equal(0, ((byte*)imp)[136]);
        Module1.SelectAllFamilies(imp, true);
        Module1.SelectFamily(imp, 11);
        // A family past the range reads as unselected even after every family was selected.
        Assert.False(Module1.IsFamilySelected(imp, 200));
    }

    [Fact]
    public void ResetKeepsSelectionUnlessShowingAll()
    {
        ResourceFileImporter* imp = MakeImporter();
        byte* b = (byte*)imp;
        Module1.SelectFamily(imp, 4);
        Module1.SetBlackBoxMode(imp, true);
        b[204] = 1;
        Module1.Reset(imp, false);
        // Reset(false) keeps byte 136 and the family-4 selection but clears bytes 137 and 204.
        Assert.Equal(1, b[136]);
        Assert.Equal(0, b[137]);
        Assert.Equal(0, b[204]);
        Assert.True(Module1.IsFamilySelected(imp, 4));
        Assert.False(Module1.IsFamilySelected(imp, 5));
        Module1.Reset(imp, true);
        // Reset(true) also selects families that were not selected before, such as 5.
        Assert.True(Module1.IsFamilySelected(imp, 5));
    }
}

public unsafe class SongEntryTests
{
    [Fact]
    public void MasterTransposeRangeAndHandleRules()
    {
        // Layout used here: changed flag at byte 49, current transpose as a signed byte at 120,
        // performance handle at 384.
        byte* entry = (byte*)Marshal.AllocHGlobal(392);
        for (int i = 0; i < 392; i++) entry[i] = 0;
        SingleSBSongStorage* song = (SingleSBSongStorage*)entry;
        // Outside -11..+11 is refused before the handle is looked at.
        Assert.False(Module1.adlr(song, 12));
        Assert.False(Module1.adlr(song, -12));
        // In range but without a performance handle.
        Assert.False(Module1.adlr(song, 5));
        // An unchanged value succeeds without marking the entry changed.
        *(int*)(entry + 384) = (int)Marshal.AllocHGlobal(72);
        ((sbyte*)entry)[120] = -3;
        Assert.True(Module1.adlr(song, -3));
        Assert.Equal(0, entry[49]);
        // Renaming needs a handle.
        *(int*)(entry + 384) = 0;
        Assert.False(Module1.admv(song, 0, null));
    }
}
