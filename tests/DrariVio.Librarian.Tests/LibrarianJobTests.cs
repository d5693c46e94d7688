/*
 * Runs librarian routines from DrariVio.Librarian.Module1 and Module1 on native memory that the
 * tests build by hand. The areas covered are bank groups, numbering strategies, the products
 * database, sounds-browser trees, remap tables, resource import and multisample remapping of
 * programs. Zeroed and SetWide lay out each object byte by byte at the offsets the routines read,
 * and every pointer is stored as a 4-byte int. Each test builds its own objects and shares nothing
 * with the others.
 */
using System;
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

public unsafe class LibrarianJobTests
{
    /// <summary>
    /// Returns unmanaged memory cleared to zero, so any field a test doesn't set starts at zero or
    /// null.
    /// </summary>
    static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    // A wide string (24 bytes: text inline below capacity 8, else a pointer; size 16, capacity 20).
    static void SetWide(byte* w, string s)
    {
        // Short text stays inline with capacity 7; for example, 1.0 writes three characters and a
        // terminator into w itself.
        char* text = (char*)w;
        uint capacity = 7u;
        // From 8 characters on, the text moves to its own buffer of 2*length+2 bytes and the
        // capacity equals the length; for example, Alpha Keyboard gets 30 bytes and capacity 14.
        if (s.Length >= 8)
        {
            text = (char*)Zeroed(2 * s.Length + 2);
            *(int*)w = (int)text;
            capacity = (uint)s.Length;
        }
        for (int i = 0; i < s.Length; i++) text[i] = s[i];
        text[s.Length] = '\0';
        *(uint*)(w + 16) = (uint)s.Length;
        *(uint*)(w + 20) = capacity;
    }

    static std.cx* Wide(string s)
    {
        byte* w = Zeroed(24);
        SetWide(w, s);
        return (std.cx*)w;
    }

    /// <summary>
    /// Mirrors SetWide: the capacity at 20 selects inline or separate text, and the size at 16
    /// gives the character count.
    /// </summary>
    static string Read(void* w)
    {
        byte* b = (byte*)w;
        char* text = *(uint*)(b + 20) >= 8u ? *(char**)b : (char*)b;
        return new string(text, 0, (int)*(uint*)(b + 16));
    }

    // ---- bank groups ----

    static CBankGroup* Group(byte family, uint first, uint last)
    {
        CBankGroup* g = (CBankGroup*)Zeroed(28);
        // wzh initializes the 28-byte group with family, first bank and last bank; the other
        // arguments are the same in every test.
        return DrariVio.Librarian.Module1.wzh(g, family, 0u, first, last, 0, 128u);
    }

    [Fact]
    public void BankGroupsOverlapWithinOneFamily()
    {
        // Groups overlap only when the family matches and the bank ranges meet: 2..4 meets 3..9
        // but not 5..9, and family 2 never meets family 1.
        CBankGroup* a = Group(1, 2, 4);
        Assert.True(DrariVio.Librarian.Module1.wzl(a, Group(1, 3, 9)));
        Assert.False(DrariVio.Librarian.Module1.wzl(a, Group(1, 5, 9)));
        Assert.False(DrariVio.Librarian.Module1.wzl(a, Group(2, 3, 9)));
    }

    [Fact]
    public void BankGroupOverlapIsInclusiveAndSymmetric()
    {
        // Range ends count: 2..4 and 4..6 share bank 4, and 3..3 lies inside. Swapping the
        // arguments gives the same answer, and 0..1 stops before 2.
        CBankGroup* a = Group(1, 2, 4);
        CBankGroup* touching = Group(1, 4, 6);
        CBankGroup* inside = Group(1, 3, 3);
        Assert.True(DrariVio.Librarian.Module1.wzl(a, touching));
        Assert.True(DrariVio.Librarian.Module1.wzl(touching, a));
        Assert.True(DrariVio.Librarian.Module1.wzl(a, inside));
        Assert.True(DrariVio.Librarian.Module1.wzl(inside, a));
        Assert.False(DrariVio.Librarian.Module1.wzl(Group(1, 0, 1), a));
        Assert.False(DrariVio.Librarian.Module1.wzl(a, Group(1, 0, 1)));
    }

    // ---- numbering strategies ----

    [Fact]
    public void NumberingStrategiesAgreeAcrossGroupKinds()
    {
        // Each mode getter, its alias and the GetNumberingMode overload accept null and return the
        // same value, so none of them reads the object.
        Assert.Equal(Module1.GetAutoNumberingMode(null), Module1.aajw(null));
        Assert.Equal(Module1.GetAutoNumberingMode(null), Module1.GetNumberingMode((lq.CAutoNumberingStrategy*)null));
        Assert.Equal(Module1.GetManualNumberingMode(null), Module1.aajx(null));
        Assert.Equal(Module1.GetManualNumberingMode(null), Module1.GetNumberingMode((lr.CManualNumberingStrategy*)null));
        Assert.Equal(Module1.GetUnnumberedMode(null), Module1.aajy(null));
        Assert.Equal(Module1.GetUnnumberedMode(null), Module1.GetNumberingMode((lq.CUnnumberedStrategy*)null));
        Assert.NotEqual(Module1.GetAutoNumberingMode(null), Module1.GetManualNumberingMode(null));
        Assert.NotEqual(Module1.GetManualNumberingMode(null), Module1.GetUnnumberedMode(null));
        // A group's stored mode (int at 80) reads back as the mode its strategy reports.
        byte* group = Zeroed(104);
        *(int*)(group + 80) = (int)Module1.GetNumberingMode((lr.CUnnumberedStrategy*)null);
        // adty and adxw both read back the int at offset 80 of the 104-byte group, whichever type
        // the pointer is cast to.
        Assert.Equal(Module1.aajy(null), Module1.adty((lq*)group));
        Assert.Equal(Module1.GetUnnumberedMode(null), Module1.adxw((lr*)group));
        // Neither automatic nor unnumbered groups are looked up by bank and position.
        Assert.False(Module1.AutoStrategyFind(null, null, 0, 0));
        Assert.False(Module1.UnnumberedStrategyFind(null, null, 0, 0));
    }

    // ---- products DB ----

    [Fact]
    public void ProductsDbFindsVersionAndTellsSupport()
    {
        // The database keeps its product pointers as a begin/end pair at offsets 16 and 20; a
        // product keeps its name at 4 and its version pointers as begin/end at 32 and 36.
        byte* db = Zeroed(28);
        byte* product = Zeroed(44);
        SetWide(product + 4, "Alpha Keyboard");
        // Versions keep their name at offset 8; v1 gets 2 at offset 148 and reports supported,
        // while v2 keeps 0 and doesn't.
        byte* v1 = Zeroed(152), v2 = Zeroed(152);
        SetWide(v1 + 8, "1.0");
        SetWide(v2 + 8, "2.0");
        *(int*)(v1 + 148) = 2;
        int* versions = (int*)Zeroed(8);
        versions[0] = (int)v1; versions[1] = (int)v2;
        *(int*)(product + 32) = (int)versions;
        *(int*)(product + 36) = (int)(versions + 2);
        int* products = (int*)Zeroed(4);
        products[0] = (int)product;
        *(int*)(db + 16) = (int)products;
        *(int*)(db + 20) = (int)(products + 1);
        CProductsDB* d = (CProductsDB*)db;
        CProductVersion* found = Module1.GetProductVersion(d, (std.NameString*)Wide("Alpha Keyboard"), (std.NameString*)Wide("1.0"));
        // The lookup returns the stored version pointer itself.
        Assert.True(found == (CProductVersion*)v1);
        Assert.True(DrariVio.Librarian.Module1.IsVersionSupported(found));
        Assert.False(DrariVio.Librarian.Module1.IsVersionSupported((CProductVersion*)v2));
        // A null version counts as unsupported.
        Assert.False(DrariVio.Librarian.Module1.IsVersionSupported(null));
        // The count is the number of version pointers between begin and end, here two.
        Assert.Equal(2u, Module1.GetVersionCount(d, (std.NameString*)Wide("Alpha Keyboard")));
        // Names must match in full: a prefix or an unknown name finds nothing.
        Assert.True(Module1.GetProductVersion(d, (std.NameString*)Wide("Alpha"), (std.NameString*)Wide("1.0")) == null);
        Assert.True(Module1.GetProductVersion(d, (std.NameString*)Wide("Alpha Keyboard"), (std.NameString*)Wide("1.01")) == null);
        // An unknown product has zero versions.
        Assert.Equal(0u, Module1.GetVersionCount(d, (std.NameString*)Wide("Beta")));
    }

    // ---- sounds browser ----

    static SoundsBrowserFolder* Folder()
    {
        // A folder is 128 bytes with wide strings at 0, 24, 48 and 76; everything else starts
        // zeroed, including the child lists at 104 and 116.
        byte* f = Zeroed(128);
        SetWide(f, ""); SetWide(f + 24, ""); SetWide(f + 48, ""); SetWide(f + 76, "");
        return (SoundsBrowserFolder*)f;
    }

    [Fact]
    public void SoundsBrowserFoldersAndItems()
    {
        SoundsBrowserFolder* root = Folder();
        // aeis appends a child and aeir inserts one at an index, so Organs at index 0 comes before
        // Pianos and Brass and Winds.
        SoundsBrowserFolder* a = Module1.aeis(root, Wide("Pianos"));
        SoundsBrowserFolder* b = Module1.aeis(root, Wide("Brass and Winds"));
        SoundsBrowserFolder* c = Module1.aeir(root, Wide("Organs"), 0u);
        // aeip counts the child folders, and the order is read back from the pointer array at
        // offset 104.
        Assert.Equal(3u, Module1.aeip(root));
        int* folders = *(int**)((byte*)root + 104);
        Assert.Equal(new[] { (int)c, (int)a, (int)b }, new[] { folders[0], folders[1], folders[2] });
        // For a child folder, aeio returns its parent and aeif its name.
        Assert.Equal((int)root, (int)Module1.aeio(b));
        Assert.Equal("Brass and Winds", Read(Module1.aeif(b)));
        // An item holds a counted share of its sound.
        int* count = (int*)Zeroed(12);
        // The sound is a value plus a pointer to a counter whose share count starts at 1; putting
        // the sound into the item raises it to 2.
        count[1] = 1; count[2] = 1;
        int* sound = (int*)Zeroed(8);
        sound[0] = 1234; sound[1] = (int)count;
        SoundsBrowserItem* item = Module1.aeiz(a, (boost.hz*)sound);
        // aejm stores the ID at offset 8 of the item.
        Module1.aejm(item, Wide("ID-0001"));
        // aeiv counts the items of one folder only, so a has one and root has none.
        Assert.Equal(1u, Module1.aeiv(a));
        Assert.Equal(0u, Module1.aeiv(root));
        Assert.Equal(1234, *(int*)item);
        Assert.Equal(2, count[1]);
        Assert.Equal("ID-0001", Read((byte*)item + 8));
        // Emptying the browser frees the tree and gives the share back.
        byte* browser = Zeroed(80);
        *(int*)(browser + 64) = (int)root;
        // The browser keeps its root at offset 64. aegm frees the tree, aegv then returns null,
        // and dropping the item's share brings the count back to 1.
        Module1.aegm((SoundsBrowser*)browser);
        Assert.True(Module1.aegv((SoundsBrowser*)browser) == null);
        Assert.Equal(1, count[1]);
    }

    [Fact]
    public void SoundsBrowserInsertPastEndAppends()
    {
        SoundsBrowserFolder* root = Folder();
        SoundsBrowserFolder* a = Module1.aeis(root, Wide("A"));
        // An index past the end appends, so B inserted at 7 goes last; C inserted at 1 then lands
        // between A and B.
        SoundsBrowserFolder* b = Module1.aeir(root, Wide("B"), 7u);
        SoundsBrowserFolder* c = Module1.aeir(root, Wide("C"), 1u);
        int* folders = *(int**)((byte*)root + 104);
        Assert.True(folders[0] == (int)a && folders[1] == (int)c && folders[2] == (int)b);
        int* sound = (int*)Zeroed(8);
        // Items follow the same rule in the list at offset 116, so aeiy at index 0 puts second
        // ahead of first.
        SoundsBrowserItem* first = Module1.aeiz(root, (boost.hz*)sound);
        SoundsBrowserItem* second = Module1.aeiy(root, (boost.hz*)sound, 0u);
        int* items = *(int**)((byte*)root + 116);
        Assert.True(items[0] == (int)second && items[1] == (int)first);
    }

    // ---- remap tables ----

    [Fact]
    public void TripletRemapTableKeepsElementsAcrossGrowth()
    {
        byte* table = Zeroed(12);
        // The first int of the 12-byte table is the start of its 32-byte elements.
        Module1.ConstructRemapTable((DrariVio.Stash.CTripletRemapTable*)table);
        byte* element = Zeroed(32);
        // A fresh element has its first six bytes at 255 and byte 6 at 1.
        Module1.ConstructRemapElement((DrariVio.Stash.CTripletRemapTable.Element*)element);
        for (int i = 0; i < 6; i++) Assert.Equal(255, element[i]);
        Assert.Equal(1, element[6]);
        // Two triplets share the element, one at offset 0 and one at offset 3.
        Module1.SetTriplet((STriplet*)element, 1, 2, 3);
        Module1.SetTriplet((STriplet*)(element + 3), 1, 5, 6);
        std.le* vector = (std.le*)table;
        Module1.PushBackElement(vector, (DrariVio.Stash.CTripletRemapTable.Element*)element);
        // Pushing an element of the vector itself while it must grow.
        Module1.PushBackElement(vector, *(DrariVio.Stash.CTripletRemapTable.Element**)table);
        Assert.Equal(2u, Module1.ElementCount(vector));
        byte* second = (byte*)(*(int*)table + 32);
        Assert.Equal(Module1.TripletToKey((STriplet*)element), Module1.TripletToKey((STriplet*)second));
        Assert.Equal(Module1.TripletToKey((STriplet*)(element + 3)), Module1.TripletToKey((STriplet*)(second + 3)));
        Assert.Equal(1, second[6]);
    }

    [Fact]
    public void ProgramChangeRemapTableKeepsElementsAcrossGrowth()
    {
        byte* table = Zeroed(12);
        // acdk builds the table and acdf a 12-byte element with byte 8 set to 1.
        Module1.acdk((DrariVio.Stash.CProgramChangeRemapTable*)table);
        byte* element = Zeroed(12);
        Module1.acdf((DrariVio.Stash.CProgramChangeRemapTable.Element*)element);
        Assert.Equal(1, element[8]);
        *(uint*)element = 0x00010203u;
        *(uint*)(element + 4) = 0x00050607u;
        // Pushing the element and then the vector's own first element leaves 24 bytes between end
        // and begin. The second element (ints 3 and 4, byte 20) equals the first.
        Module1.acdt((std.lc*)table, (DrariVio.Stash.CProgramChangeRemapTable.Element*)element);
        Module1.acdt((std.lc*)table, *(DrariVio.Stash.CProgramChangeRemapTable.Element**)table);
        uint* items = *(uint**)table;
        Assert.Equal(24, *(int*)(table + 4) - *(int*)table);
        Assert.Equal(0x00010203u, items[3]);
        Assert.Equal(0x00050607u, items[4]);
        Assert.Equal(1, ((byte*)items)[20]);
    }

    // ---- resource import ----

    static byte* Item(byte family, byte bank, byte chunkId, byte release, string name)
    {
        // Lays out a 100-byte reader item: the name as bytes from offset 4, family at 29, bank at
        // 30, and at 84 a pointer to a chunk with its id at 16 and release at 18. A name longer
        // than 25 characters would run into the family byte.
        byte* item = Zeroed(100);
        for (int i = 0; i < name.Length; i++) item[4 + i] = (byte)name[i];
        item[29] = family;
        item[30] = bank;
        byte* chunk = Zeroed(32);
        chunk[16] = chunkId;
        chunk[18] = release;
        *(int*)(item + 84) = (int)chunk;
        return item;
    }

    [Fact]
    public void ImportResourceMakesSoundStorage()
    {
        ResourceFileImporter* imp = (ResourceFileImporter*)Zeroed(260);
        // Name, family and bank come through at the same offsets of the storage, and byte 69 comes
        // out as 255.
        byte* storage = (byte*)Module1.ImportResource(imp, (ChunkedFileReaderItem*)Item(3, 2, 5, 0, "Grand"));
        Assert.True(storage != null);
        Assert.Equal("Grand", Read(storage + 4));
        Assert.Equal(3, storage[29]);
        Assert.Equal(2, storage[30]);
        Assert.Equal(255, storage[69]);
        // SelectAllFamilies sets or clears all 32 flags.
        Module1.SelectAllFamilies(imp, true);
        Assert.True(Module1.IsFamilySelected(imp, 0) && Module1.IsFamilySelected(imp, 7) && Module1.IsFamilySelected(imp, 31));
        Module1.SelectAllFamilies(imp, false);
        Assert.False(Module1.IsFamilySelected(imp, 7) || Module1.IsFamilySelected(imp, 31));
    }

    [Fact]
    public void ImportResourceMapItemRules()
    {
        ResourceFileImporter* imp = (ResourceFileImporter*)Zeroed(260);
        // A drum kit map item with no drum kit maps is consumed without success.
        Assert.True(Module1.ImportResource(imp, (ChunkedFileReaderItem*)Item(8, 127, 7, 0, "Kits")) == null);
        Assert.Equal(0, ((byte*)imp)[204]);
        // Only bank 127 marks a map item, and only chunk format 0 of chunk id 7.
        Assert.True(Module1.ImportResource(imp, (ChunkedFileReaderItem*)Item(7, 126, 7, 0, "Pad")) != null);
        Assert.True(Module1.ImportResource(imp, (ChunkedFileReaderItem*)Item(7, 127, 7, 2, "Pad")) != null);
        Assert.True(Module1.ImportResource(imp, (ChunkedFileReaderItem*)Item(7, 127, 16, 0, "Pad")) != null);
        Assert.Equal(0, ((byte*)imp)[204]);
    }

    // ---- multisample remap of a program ----

    static CMSRemapper* Remapper()
    {
        // A zeroed 20-byte remapper; its int at offset 16 is checked after a remap.
        return (CMSRemapper*)Zeroed(20);
    }

    static SMSRemapTable* Table(int type, int source, int target)
    {
        // A table with one source/target pair: the type at 0, the ints 1 and 2, then begin, end
        // and capacity pointers to the pair.
        int* items = (int*)Zeroed(8);
        items[0] = source; items[1] = target;
        int* t = (int*)Zeroed(24);
        t[0] = type; t[1] = 1; t[2] = 2; t[3] = (int)items; t[4] = (int)(items + 2); t[5] = t[4];
        return (SMSRemapTable*)t;
    }

    static byte* Reference(byte* program, int osc, int slot)
    {
        // Oscillators start at 332 and lie 204 bytes apart, with references 16 bytes apart inside
        // each; the byte at 12 of a reference matches the top byte of a key and the ushort at 8
        // its low bits.
        return program + 332 + osc * 204 + slot * 16;
    }

    [Fact]
    public void RemapProgramCountsChangedSampleReferences()
    {
        byte* program = Zeroed(4000);
        program[306] = 2;
        Reference(program, 0, 0)[12] = 3; *(ushort*)(Reference(program, 0, 0) + 8) = 10;
        Reference(program, 0, 1)[12] = 3; *(ushort*)(Reference(program, 0, 1) + 8) = 11;
        Reference(program, 1, 1)[12] = 3; *(ushort*)(Reference(program, 1, 1) + 8) = 10;
        CMSRemapper* remapper = Remapper();
        int changes;
        // Byte 306 gives two oscillators. The references 3/10 match the key (3<<24)|10 and become
        // 4/20, while 3/11 is left alone, so there are two changes.
        Assert.True(Module1.adeo(remapper, Table(0, (3 << 24) | 10, (4 << 24) | 20), (CPCMProgram*)program, &changes));
        Assert.Equal(2, changes);
        Assert.Equal(4, Reference(program, 0, 0)[12]);
        Assert.Equal(20, *(ushort*)(Reference(program, 1, 1) + 8));
        Assert.Equal(11, *(ushort*)(Reference(program, 0, 1) + 8));
        Assert.Equal(0, ((int*)remapper)[4]);
    }

    [Fact]
    public void RemapProgramOscillatorCountAndDrumKitRules()
    {
        // Only the low 6 bits of byte 306 count oscillators.
        byte* program = Zeroed(4000);
        // 0xC1 has 1 in its low 6 bits, so only oscillator 0 is scanned and the 3/10 reference in
        // oscillator 1 stays as it is.
        program[306] = 0xC1;
        Reference(program, 1, 0)[12] = 3; *(ushort*)(Reference(program, 1, 0) + 8) = 10;
        int changes;
        Module1.adeo(Remapper(), Table(0, (3 << 24) | 10, (4 << 24) | 20), (CPCMProgram*)program, &changes);
        Assert.Equal(0, changes);
        Assert.Equal(3, Reference(program, 1, 0)[12]);
        // Drum kit parts (26 bytes from 3100, count in the low 15 bits of 3096) follow a type-1
        // table only when bit 1 of byte 0 is set.
        byte* kit = Zeroed(4000);
        *(ushort*)(kit + 3096) = 2;
        // Part 1 starts at 3100+26; its first byte and the ushort two bytes later match the source
        // key.
        kit[3100 + 26] = 3; *(ushort*)(kit + 3100 + 26 + 2) = 10;
        SMSRemapTable* kitTable = Table(1, (3 << 24) | 10, (6 << 24) | 1);
        // While byte 0 is zero the program isn't a kit, so nothing changes.
        Module1.adeo(Remapper(), kitTable, (CPCMProgram*)kit, &changes);
        Assert.Equal(0, changes);
        Assert.Equal(3, kit[3100 + 26]);
        // Setting bit 1 makes it a kit, and part 1 becomes 6/1 with one change.
        kit[0] = 2;
        Module1.adeo(Remapper(), kitTable, (CPCMProgram*)kit, &changes);
        Assert.Equal(1, changes);
        Assert.Equal(6, kit[3100 + 26]);
        Assert.Equal(1, *(ushort*)(kit + 3100 + 26 + 2));
    }
}
