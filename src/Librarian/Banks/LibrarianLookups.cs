using System.Runtime.InteropServices;
using DrariVio.Librarian;

// Remaining librarian members: wide string release, character sets, program changes, drum kit
// map lookups, multisample map names and chunk data access.
internal partial class Module1
{
    /// <summary>
    /// Frees a wide string's heap buffer (capacity 8 or more) and leaves it empty and inline.
    /// </summary>
    private static unsafe void FreeWideString(std.cx* text)
    {
        if (8u <= *(uint*)((byte*)text + 20))
        {
            delete((void*)*(int*)text);
        }
        *(uint*)((byte*)text + 20) = 7u;
        *(uint*)((byte*)text + 16) = 0u;
        *(char*)text = '\0';
    }

    internal static unsafe void* aboy(locale* _Loc)
    {
        return _Loc;
    }

    /// <summary>
    /// Character set of r, sorted: up to 4 characters inline at 0, more in a buffer whose
    /// address is at 0; the count is at 8.
    /// </summary>
    internal static unsafe void adow(asm* self, std.cx* r)
    {
        uint size = *(uint*)((byte*)r + 16);
        char* set = size <= 4u ? (char*)self : (char*)@new(size * 2u);
        if (size > 4u)
        {
            *(int*)self = (int)set;
        }
        char* text = WideData(r);
        for (uint i = 0u; i < size; i++)
        {
            char c = text[i];
            uint j = i;
            while (j > 0u && set[j - 1u] > c)
            {
                set[j] = set[j - 1u];
                j--;
            }
            set[j] = c;
        }
        *(uint*)((byte*)self + 8) = size;
    }

    internal static unsafe void appd(CFullProgramChange* a, EMIDIProtocol a_Protocol, byte a_BankMSB, byte a_BankLSB, byte a_Number)
    {
        ProgramChange_Set(a, a_Protocol, a_BankMSB, a_BankLSB, a_Number);
    }

    /// <summary>
    /// Writes the program change kept for DK (second word of its 8-byte entry at 216) into Out as
    /// "MSB-LSB-number"; false when the map does not hold DK or the entry has another protocol.
    /// </summary>
    internal static unsafe bool adxi(DrumKitsMap* a, boost.jo* DK, EMIDIProtocol Protocol, std.cx* Out)
    {
        int index = adwy(a, DK);
        if (index < 0)
        {
            return false;
        }
        byte* pc = (byte*)a + 216 + index * 8 + 4;
        if (pc[0] != (byte)Protocol)
        {
            return false;
        }
        string text = pc[1] + "-" + pc[2] + "-" + pc[3];
        acay(Out, 0u);
        for (int i = 0; i < text.Length; i++)
        {
            AppendWideChar(Out, text[i]);
        }
        return true;
    }

    /// <summary>
    /// The products database held for the process.
    /// </summary>
    internal static unsafe CProductsDB* ymq()
    {
        fixed (ProductsDbHolder* holder = &productsDbInstanceHolder)
        {
            return (CProductsDB*)*(int*)holder;
        }
    }

    /// <summary>
    /// Name of the multisample map with the given id (maps vector at 4 of the database), or null.
    /// </summary>
    internal static unsafe std.cx* ymz(CProductsDB* productsDb, int mapId)
    {
        if (productsDb == null)
        {
            return null;
        }
        int* maps = (int*)((byte*)productsDb + 4);
        for (int item = maps[0]; item != 0 && item < maps[1]; item += 4)
        {
            CMSMap* map = *(CMSMap**)item;
            if (map != null && GetMapId(map) == mapId)
            {
                return (std.cx*)GetMapName(map);
            }
        }
        return null;
    }

    internal static unsafe byte* apyo(uint chunk)
    {
        return (byte*)*(int*)((byte*)chunk + 4);
    }

    /// <summary>
    /// Ends the use of the chunk data: the read position goes back to the start.
    /// </summary>
    internal static unsafe void apyp(uint chunk)
    {
        *(int*)((byte*)chunk + 8) = 0;
    }

    /// <summary>
    /// True when part Part of the kit (26-byte parts from 3100, see GetDrumKitPart) plays a
    /// sample from an external bank (bank byte non-zero).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aefb(SingleDrumKitStorage* a, int Part)
    {
        byte* kit = (byte*)*(int*)((byte*)a + 56);
        if (kit == null)
        {
            return false;
        }
        if ((uint)Part >= (uint)(*(ushort*)(kit + 3096) & 32767))
        {
            return false;
        }
        return *(byte*)GetDrumKitPart((CPCMDrumKit*)kit, Part) != 0;
    }

    /// <summary>
    /// A remap tables resource is taken by the importer's remap tables only when it has a chunk:
    /// the bit vector at 52 (one bit per table of the remapper) is reset to the remapper's size,
    /// then its 32-bit words (bit i is bit i &amp; 31 of word i >> 5) are read from the chunk.
    /// </summary>
    internal static unsafe void aeqn(uint remapTables, ChunkedFileReaderItem* pSource)
    {
        CChunk* chunk = adzw(pSource);
        if (chunk != null)
        {
            ResetRemapTables((MSRemapTables*)remapTables);
            int* words = (int*)((byte*)remapTables + 52);
            apyp((uint)chunk);
            vyx((CChunkBase*)chunk, (void*)words[0], (uint)(words[1] - words[0]));
            apyp((uint)chunk);
        }
    }

    /// <summary>
    /// A sounds browser resource replaces the browser's tree: the tree is emptied and the chunk's
    /// text (zero-ended here) goes to the browser's content reader aehq.
    /// </summary>
    internal static unsafe void aegn(uint browser, ChunkedFileReaderItem* pSource)
    {
        aegm((SoundsBrowser*)browser);
        CChunk* chunk = adzw(pSource);
        if (chunk == null)
        {
            return;
        }
        uint size = vxm((CChunkBase*)chunk);
        sbyte* content = (sbyte*)@new(size + 1u);
        apyp((uint)chunk);
        content[vyx((CChunkBase*)chunk, content, size)] = 0;
        apyp((uint)chunk);
        aehq((SoundsBrowser*)browser, content);
        delete(content);
    }
}
