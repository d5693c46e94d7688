/*
 * Drives a byte stream through a CRT stream handle into the chunked reader and wraps the chunks it
 * hands out in reader items. The items are then fed to the importer, which routes them by family
 * and bank into variation maps, drum kit maps or remap tables. Items are 100-byte zeroed blocks
 * with the family at byte 29, the bank at 30 and the chunk pointer at 84.
 */
using System.IO;
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

// The chunked file reader (acnj, acnk, acnm), its items (acom, adzo) and the import of map and
// remap tables items into their targets.
public unsafe class ChunkedImportTests
{
    static byte* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    // A chunk as the reader builds it: id at 16, data at 4, used size at 20.
    static byte* Chunk(byte id, byte[] data)
    {
        byte* chunk = Zeroed(24);
        byte* bytes = Zeroed(data.Length);
        Marshal.Copy(data, 0, (System.IntPtr)bytes, data.Length);
        chunk[16] = id;
        *(int*)(chunk + 4) = (int)bytes;
        *(int*)(chunk + 20) = data.Length;
        return chunk;
    }

    static ChunkedFileReaderItem* Item(byte family, byte bank, byte* chunk)
    {
        byte* item = Zeroed(100);
        item[29] = family;
        item[30] = bank;
        *(int*)(item + 84) = (int)chunk;
        return (ChunkedFileReaderItem*)item;
    }

    [Fact]
    public void ChunkedFileIsReadItemByItemAndFreed()
    {
        // Two chunks (id, version, release, flags, size, data), then a header whose data is cut.
        byte[] file = { 7, 0, 0, 0, 2, 0, 0, 0, 0xA1, 0xA2, 16, 1, 0, 0, 1, 0, 0, 0, 0xB1, 9, 0, 0, 0, 5, 0, 0, 0, 1 };
        byte* reader = Zeroed(76);
        *(int*)reader = (int)Module1.CrtStreamOpen(new MemoryStream(file));
        Module1.acno((ChunkedFileReader*)reader);
        CChunk* first = Module1.acnj((ChunkedFileReader*)reader);
        // acnj peeks, so asking twice gives the same chunk, while acnk takes that chunk and moves
        // on.
        Assert.True(first == Module1.acnj((ChunkedFileReader*)reader));
        ChunkedFileReaderItem* a = Item(7, 0, (byte*)Module1.acnk((ChunkedFileReader*)reader));
        ChunkedFileReaderItem* b = Item(7, 0, (byte*)Module1.acnk((ChunkedFileReader*)reader));
        Assert.True(Module1.adzw(a) == first);
        Assert.Equal(0xA2, Module1.adzx(a)[1]);
        Assert.Equal(16, ((byte*)Module1.adzw(b))[16]);
        Assert.Equal(1, ((byte*)Module1.adzw(b))[17]);
        // vxm gives 1 for the second chunk, matching its version byte.
        Assert.Equal(1u, Module1.vxm((CChunkBase*)Module1.adzw(b)));
        Assert.Equal(10, *(int*)(reader + 48));
        // The truncated third chunk yields null; byte 52 is then 1, and the count at 28 stays at
        // the two chunks taken.
        Assert.True(Module1.acnk((ChunkedFileReader*)reader) == null);
        Assert.Equal(1, reader[52]);
        Assert.Equal(2, *(int*)(reader + 28));
        Module1.acon(b, 0u);
        // acon with 0 leaves the item without a chunk.
        Assert.True(Module1.adzw(b) == null);
        Module1.acom(a);
    }

    [Fact]
    public void MapItemsAreLoadedIntoTheImportersMaps()
    {
        ResourceFileImporter* imp = (ResourceFileImporter*)Zeroed(260);
        byte* programs = Zeroed(180), kits = Zeroed(180);
        Module1.ResetMap((ProgramsStore*)programs);
        Module1.ResetMap((DrumKitsStore*)kits);
        Module1.AddVariationsMap(imp, (boost.jl*)(programs + 172));
        Module1.AddDrumKitsMap(imp, (boost.jm*)(kits + 172));
        byte* map = *(byte**)(programs + 172), kitMap = *(byte**)(kits + 172);
        // The table is a type byte, then 128 two-byte entries, then 128 one-byte entries, 385
        // bytes in all; entry i is i × 3 and every one-byte entry is 2.
        byte[] table = new byte[385];
        table[0] = 2;
        for (int i = 0; i < 128; i++) { table[1 + 2 * i] = (byte)(i * 3); table[257 + i] = 2; }
        // A chunk shorter than the map's table is not taken.
        Module1.ImportResource(imp, Item(7, 127, Chunk(7, new byte[384])));
        Assert.Equal(0, ((byte*)imp)[204]);
        Assert.True(Module1.adtc((uint)map));
        // Family 7 bank 127 goes to the variations map, and importer byte 204 becomes 1 once the
        // table is taken.
        Module1.ImportResource(imp, Item(7, 127, Chunk(7, table)));
        Assert.Equal(1, ((byte*)imp)[204]);
        Assert.Equal(2, Module1.GetMapType((VariationsMap*)map));
        // Entry 5 reads back as 5 × 3 = 18.
        Assert.Equal(18, Module1.adtw((VariationsMap*)map, 5));
        // The one-byte entries start at map byte 326, so entry 127 is at 453.
        Assert.Equal(2, map[326 + 127]);
        // A drum kits map takes the program change of each entry and keeps its kit.
        byte[] changes = new byte[512];
        // Entry 9 is the four bytes at 36: 1, 120, 0, 9.
        changes[4 * 9] = 1; changes[4 * 9 + 1] = 120; changes[4 * 9 + 3] = 9;
        *(int*)(kitMap + 216 + 72) = 1234;
        ((byte*)imp)[204] = 0;
        Module1.ImportResource(imp, Item(8, 127, Chunk(7, changes)));
        Assert.Equal(1, ((byte*)imp)[204]);
        Assert.Equal(1234, *(int*)(kitMap + 216 + 72));
        // Kit entries are 8 bytes from 216, so entry 9 is at 216 + 72. Its kit word is kept, and
        // the next word takes the bytes 01 78 00 09, which read little-endian as 0x09007801.
        Assert.Equal(0x0900_7801, *(int*)(kitMap + 216 + 76));
    }

    [Fact]
    public void RemapTablesTakeTheirBitsFromTheChunk()
    {
        int* remapper = (int*)Module1.adeg();
        for (int i = 0; i < 3; i++)
        {
            SMSRemapTable* table = (SMSRemapTable*)Zeroed(24);
            Module1.adez((std.arf*)remapper, &table);
        }
        byte* imp = Zeroed(260), tables = Zeroed(68);
        *(int*)(imp + 208) = (int)tables;
        // Three empty tables were pushed onto the remapper; the importer's tables object is at
        // offset 208.
        bool error = false;
        Module1.ApplySetResource((ResourceFileImporter*)imp, Item(2, 6, Chunk(6, new byte[] { 5, 0, 0, 0 })), &error);
        // Sets the remapper's end back to its begin, emptying its table list.
        remapper[1] = remapper[0];
        Assert.False(error);
        // The tables object holds 3 at offset 64, the number of tables pushed, and its first
        // table's first word takes the 5 from the chunk.
        Assert.Equal(3, *(int*)(tables + 64));
        Assert.Equal(5u, **(uint**)(tables + 52));
    }
}
