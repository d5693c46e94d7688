// Called from src/DrariVio/Librarian/Module1.cs, Module1.GroupVectorsAndTokenizer.cs and SoundsLayout.cs: physical bank
// copies (type 0, owned data block 4, size 8, base 12, as the physical bank code lays them out),
// the shared_ptr vectors, the sounds group vector (32-byte groups) and the char separator tokenizer.
using System.Runtime.InteropServices;
using std;
using boost;
using boost.mpl;
using g;

internal partial class Module1
{
    internal static unsafe boost.system.error_category* fty;
    internal static unsafe boost.system.error_category* fub;
    internal static unsafe boost.system.error_category* fug;

    /// <summary>Physical bank copy construction: the data block is duplicated.</summary>
    internal static unsafe void agde(DrariVio.Librarian.CPhysicalBank* _Ptr, DrariVio.Librarian.CPhysicalBank* _V0)
    {
        *(int*)_Ptr = *(int*)_V0;
        *(int*)((byte*)_Ptr + 4) = 0;
        *(int*)((byte*)_Ptr + 8) = *(int*)((byte*)_V0 + 8);
        *(int*)((byte*)_Ptr + 12) = *(int*)((byte*)_V0 + 12);
        // The source's block pointer and byte size are read only after the header words are
        // copied. The copy gets a block of its own only when both are non-zero, so a source with
        // no block or size 0 leaves the copy's block word at the 0 set above.
        int block = *(int*)((byte*)_V0 + 4);
        uint size = *(uint*)((byte*)_V0 + 8);
        if (block != 0 && size != 0u)
        {
            // The new block has exactly the source's recorded size; a source with 8 at offset 8
            // gets an 8-byte block with the same bytes. Source and copy then each own a block that
            // agdg can free on its own.
            byte* data = (byte*)@new(size);
            if (data == null)
            {
                ayta();
            }
            // Both the destination capacity and the byte count are the recorded size, so exactly
            // the source block is duplicated.
            System.Buffer.MemoryCopy((void*)block, data, size, size);
            *(int*)((byte*)_Ptr + 4) = (int)data;
        }
    }

    /// <summary>Physical bank default construction: no type, no data.</summary>
    internal static unsafe void agde(DrariVio.Librarian.CPhysicalBank* _Ptr)
    {
        *(int*)_Ptr = 0;
        *(int*)((byte*)_Ptr + 4) = 0;
        *(int*)((byte*)_Ptr + 8) = 0;
        *(int*)((byte*)_Ptr + 12) = 0;
    }

    /// <summary>Physical bank assignment: the old block is freed and the source's duplicated.</summary>
    internal static unsafe void agdf(DrariVio.Librarian.CPhysicalBank* _Dest, DrariVio.Librarian.CPhysicalBank* _Src)
    {
        // Assigning a bank to itself returns at once. Going on would free the block in agdg and
        // then try to duplicate that freed block.
        if (_Dest == _Src)
        {
            return;
        }
        // The old block is freed first. agde then overwrites all four header words, so nothing of
        // the destination's previous type, size or base survives.
        agdg(_Dest);
        agde(_Dest, _Src);
    }

    /// <summary>Physical bank destruction: its data block is freed.</summary>
    internal static unsafe void agdg(DrariVio.Librarian.CPhysicalBank* _Ptr)
    {
        // Only the data block is released, and its word is zeroed afterwards, so a later agdg or
        // assignment on the same bank finds 0 and frees nothing.
        int block = *(int*)((byte*)_Ptr + 4);
        if (block != 0)
        {
            delete((void*)block);
        }
        *(int*)((byte*)_Ptr + 4) = 0;
    }

    /// <summary>
    /// Copy-constructs a range of 16-byte physical banks into raw storage, each through agde so
    /// every copy owns its own block. The result is one past the last slot written; 3 banks copied
    /// from _Dest end at _Dest + 48.
    /// </summary>
    internal static unsafe DrariVio.Librarian.CPhysicalBank* aasw(DrariVio.Librarian.CPhysicalBank* _First, DrariVio.Librarian.CPhysicalBank* _Last, DrariVio.Librarian.CPhysicalBank* _Dest, afn* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (DrariVio.Librarian.CPhysicalBank*)((byte*)_First + 16), _Dest = (DrariVio.Librarian.CPhysicalBank*)((byte*)_Dest + 16))
        {
            agde(_Dest, _First);
        }
        return _Dest;
    }

    /// <summary>Uninitialized move of plain records (their destroy does nothing): a byte copy.</summary>
    internal static unsafe DrariVio.Librarian.SRelocation* aatb(DrariVio.Librarian.SRelocation* _First, DrariVio.Librarian.SRelocation* _Last, DrariVio.Librarian.SRelocation* _Dest, afs* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        // The range length comes from the pointer difference, so whole records move without a
        // per-element loop. The result is _Dest advanced by the same count, and an empty range
        // copies nothing.
        long bytes = (byte*)_Last - (byte*)_First;
        System.Buffer.MemoryCopy(_First, _Dest, bytes, bytes);
        return (DrariVio.Librarian.SRelocation*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Same byte-wise move as aatb, for hz records.
    /// </summary>
    internal static unsafe hz* aatd(hz* _First, hz* _Last, hz* _Dest, ng* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        long bytes = (byte*)_Last - (byte*)_First;
        System.Buffer.MemoryCopy(_First, _Dest, bytes, bytes);
        return (hz*)((byte*)_Dest + bytes);
    }

    internal static unsafe void azcs(hy* _Dest, hy* _Src)
    {
        SharedPtrCopyConstruct(_Dest, _Src);
    }

    internal static unsafe void aari(hy* _Dest, hy* _Src)
    {
        SharedPtrAssign(_Dest, _Src);
    }

    /// <summary>
    /// Fills _Count raw 8-byte slots, each a shared_ptr copy of *_Pval; a _Count of 0 writes
    /// nothing.
    /// </summary>
    internal static unsafe void aats(hy* _First, uint _Count, hy* _Pval, ou* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        for (; _Count != 0; _Count--, _First = (hy*)((byte*)_First + 8))
        {
            SharedPtrCopyConstruct(_First, _Pval);
        }
    }

    /// <summary>vector&lt;shared_ptr&gt;::_Insert_n: _Count copies of *_Val before _Where.</summary>
    internal static unsafe void aakr(nv* self, ip* result, ja _Where, uint _Count, hy* _Val)
    {
        // value is passed by ref, so the copies below read from whatever address
        // VectorStorageOpenGap leaves in it.
        byte* value = (byte*)_Val;
        // Element size 8 and maximum count 536870911, which is 4294967295 / 8, describe shared_ptr
        // elements to the shared gap helper.
        byte* gap = VectorStorageOpenGap(self, *(byte**)&_Where, _Count, 8u, 536870911u, ref value);
        // Copy i goes to gap + i * 8; a _Count of 3 fills gap, gap + 8 and gap + 16. result gets
        // gap, the position of the first inserted element.
        for (uint i = 0; i < _Count; i++)
        {
            SharedPtrCopyConstruct(gap + i * 8, value);
        }
        *(int*)result = (int)gap;
    }

    /// <summary>Sounds group copy: the name string, then the two words after it.</summary>
    internal static unsafe void vcm(DrariVio.Librarian.CBank.SoundsGroup* _Ptr, DrariVio.Librarian.CBank.SoundsGroup* _Val)
    {
        // The name string fills the first 24 bytes. The 8 bytes at offset 24 are copied as one
        // long, completing the 32-byte group.
        ConstructString((std.cl*)_Ptr, (std.cl*)_Val);
        *(long*)((byte*)_Ptr + 24) = *(long*)((byte*)_Val + 24);
    }

    /// <summary>Sounds group destruction: its name string.</summary>
    internal static unsafe void actz(DrariVio.Librarian.CBank.SoundsGroup* _Ptr)
    {
        // Only the string at offset 0 is released through uvs; the 8 bytes after it are left as
        // they are.
        uvs((std.cl*)_Ptr, true, 0u);
    }

    /// <summary>
    /// Copy-constructs 32-byte sounds groups one by one through vcm and returns one past the last
    /// destination group.
    /// </summary>
    internal static unsafe DrariVio.Librarian.CBank.SoundsGroup* adbx(DrariVio.Librarian.CBank.SoundsGroup* _First, DrariVio.Librarian.CBank.SoundsGroup* _Last, DrariVio.Librarian.CBank.SoundsGroup* _Dest, apv* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (DrariVio.Librarian.CBank.SoundsGroup*)((byte*)_First + 32), _Dest = (DrariVio.Librarian.CBank.SoundsGroup*)((byte*)_Dest + 32))
        {
            vcm(_Dest, _First);
        }
        return _Dest;
    }

    /// <summary>
    /// Byte-wise range move for aqc records, returning _Dest plus the bytes moved.
    /// </summary>
    internal static unsafe aqc* adcb(aqc* _First, aqc* _Last, aqc* _Dest, aqm* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        long bytes = (byte*)_Last - (byte*)_First;
        System.Buffer.MemoryCopy(_First, _Dest, bytes, bytes);
        return (aqc*)((byte*)_Dest + bytes);
    }

    /// <summary>sounds group vector _Reserve.</summary>
    internal static unsafe void acwl(kv* _Pthis, uint _Count)
    {
        // 32-byte groups with maximum count 134217727, which is 4294967295 / 32.
        VectorStorageReserveMore(_Pthis, _Count, 32u, 134217727u);
    }

    /// <summary>
    /// Destroys each group in [_First, _Last) through actz; the vector argument is not read.
    /// </summary>
    internal static unsafe void acxk(kv* vector, DrariVio.Librarian.CBank.SoundsGroup* _First, DrariVio.Librarian.CBank.SoundsGroup* _Last)
    {
        for (; _First != _Last; _First = (DrariVio.Librarian.CBank.SoundsGroup*)((byte*)_First + 32))
        {
            actz(_First);
        }
    }

    /// <summary>char_separator copy: both delimiter strings, then the flags and the mode.</summary>
    internal static unsafe void acww(app* self, app* f)
    {
        // The kept-delimiter string is at 0 and the dropped-delimiter string at 24. Bytes 48 and
        // 49 choose punctuation and space defaults, the int at 52 is the empty-token mode, and
        // byte 56 is the output state that adaf toggles.
        ConstructString((std.cl*)self, (std.cl*)f);
        ConstructString((std.cl*)((byte*)self + 24), (std.cl*)((byte*)f + 24));
        *((byte*)self + 48) = *((byte*)f + 48);
        *((byte*)self + 49) = *((byte*)f + 49);
        *(int*)((byte*)self + 52) = *(int*)((byte*)f + 52);
        *((byte*)self + 56) = *((byte*)f + 56);
    }

    /// <summary>
    /// The string keeps its size at 16 and its capacity at 20. A capacity of 16 or more means the
    /// characters live at the pointer stored at offset 0, otherwise inline from offset 0. An empty
    /// set never matches.
    /// </summary>
    private static unsafe bool SeparatorContains(std.cl* set, sbyte c)
    {
        uint size = *(uint*)((byte*)set + 16);
        sbyte* data = *(uint*)((byte*)set + 20) >= 16u ? *(sbyte**)set : (sbyte*)set;
        for (uint i = 0; i < size; i++)
        {
            if (data[i] == c)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A non-empty kept set is searched alone; only when it is empty does the flag at 48 fall back
    /// to IsSeparatorPunct.
    /// </summary>
    private static unsafe bool SeparatorIsKept(app* sep, sbyte c)
    {
        if (*(uint*)((byte*)sep + 16) != 0u)
        {
            return SeparatorContains((std.cl*)sep, c);
        }
        return *((byte*)sep + 48) != 0 && DrariVio.Librarian.Module1.IsSeparatorPunct(c);
    }

    /// <summary>
    /// Same rule for dropped delimiters: the set at 24 if non-empty, else IsSeparatorSpace when the
    /// flag at 49 is set.
    /// </summary>
    private static unsafe bool SeparatorIsDropped(app* sep, sbyte c)
    {
        if (*(uint*)((byte*)sep + 24 + 16) != 0u)
        {
            return SeparatorContains((std.cl*)((byte*)sep + 24), c);
        }
        return *((byte*)sep + 49) != 0 && DrariVio.Librarian.Module1.IsSeparatorSpace(c);
    }

    /// <summary>
    /// char_separator::operator(): finds the next token from *next (kept delimiters are tokens of
    /// their own, dropped ones separate; mode 0 drops empty tokens, 1 keeps them) and stores it in
    /// tok; false when no token is left.
    /// </summary>
    internal static unsafe bool adaf(app* sep, bm* next, bm end, std.cl* tok)
    {
        sbyte* p = *(sbyte**)next;
        sbyte* e = *(sbyte**)&end;
        // tok is emptied first, so a false return leaves an empty token.
        uvp(tok, p, 0u);
        bool keepEmpty = *(int*)((byte*)sep + 52) != 0;
        byte* outputDone = (byte*)sep + 56;
        if (!keepEmpty)
        {
            // Mode 0 skips leading dropped delimiters; "  ab" with space dropped starts at 'a'.
            for (; p != e && SeparatorIsDropped(sep, *p); p++)
            {
            }
        }
        sbyte* start = p;
        if (!keepEmpty)
        {
            if (p == e)
            {
                *(sbyte**)next = p;
                return false;
            }
            // A kept delimiter is a one-character token: ",x" with ',' kept yields ",".
            if (SeparatorIsKept(sep, *p))
            {
                p++;
            }
            else
            {
                // Otherwise the token runs to the next delimiter of either kind; "ab,c" yields
                // "ab" and leaves next on ','.
                for (; p != e && !SeparatorIsDropped(sep, *p) && !SeparatorIsKept(sep, *p); p++)
                {
                }
            }
        }
        else
        {
            // At the end in mode 1, one last empty token is returned if byte 56 is 0, and false
            // after that.
            if (p == e)
            {
                if (*outputDone == 0)
                {
                    *outputDone = 1;
                    *(sbyte**)next = p;
                    uvp(tok, start, 0u);
                    return true;
                }
                *(sbyte**)next = p;
                return false;
            }
            // With ",b" and ',' kept in mode 1, the first call returns an empty token without
            // advancing and sets byte 56. The second returns "," and clears it, the third returns
            // "b", and the fourth returns false.
            if (SeparatorIsKept(sep, *p))
            {
                if (*outputDone == 0)
                {
                    *outputDone = 1;
                }
                else
                {
                    p++;
                    *outputDone = 0;
                }
            }
            else if (*outputDone == 0 && SeparatorIsDropped(sep, *p))
            {
                *outputDone = 1;
            }
            else
            {
                // A dropped delimiter reached with byte 56 set is stepped over and starts the
                // token after it. "a;b" with ';' dropped gives "a", then "b".
                if (SeparatorIsDropped(sep, *p))
                {
                    start = ++p;
                }
                for (; p != e && !SeparatorIsDropped(sep, *p) && !SeparatorIsKept(sep, *p); p++)
                {
                }
                *outputDone = 1;
            }
        }
        *(sbyte**)next = p;
        // The token is [start, p); next already points at p for the following call.
        uvp(tok, start, (uint)(p - start));
        return true;
    }

    /// <summary>Exit handler registered by RegisterAtExit; the object it ended holds no storage here.</summary>
    internal static void adcs()
    {
    }

    /// <summary>operator delete[].</summary>
    internal static unsafe void aytg(void* p)
    {
        delete(p);
    }

    /// <summary>operator new[].</summary>
    internal static unsafe void* ayuq(uint size)
    {
        return @new(size);
    }

    /// <summary>
    /// The int error code is reinterpreted as an error_code pointer and passed to the pointer
    /// overload.
    /// </summary>
    internal static unsafe void afvm(boost.filesystem.file_status* self, boost.filesystem.path* p, int ec)
    {
        afvm(self, p, (boost.system.error_code*)ec);
    }
}

namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>isSoundEqual: the two 12-byte sound keys compare equal byte for byte.</summary>
        internal static unsafe bool lso(DrariVio.Librarian.SoundsLayout.isSoundEqual* lhs, DrariVio.Librarian.SoundsLayout.isSoundEqual* rhs)
        {
            // All 12 key bytes are compared with no field meaning; the keys are equal only when
            // every byte matches, and the loop stops at the first difference.
            for (int i = 0; i < 12; i++)
            {
                if (((byte*)lhs)[i] != ((byte*)rhs)[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
