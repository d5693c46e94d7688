/*
 * Manipulates raw native memory through fixed byte offsets. Three-word container headers hold
 * begin, end and capacity-end at offsets 0, 4 and 8. Arrays of 8-byte elements are allocated under
 * a cap of 536870911 elements, grown by half, and torn down by passing each element's nonzero word
 * at offset 4 to vbt. Wide strings keep their size at offset 16 and capacity at 20, with the
 * characters inline below capacity 8 and behind the pointer at offset 0 otherwise; separator
 * tests, character-set searches and filename-boundary math read that layout. The remaining members
 * initialize globals, fill error and status records, and forward to filesystem operations.
 */
using System.Linq;

partial class Module1
{
    /// <summary>
    /// Releases the buffer of a three-word header. It does nothing when the begin word is zero.
    /// Otherwise it calls aytk on the header, deletes the block at begin, and zeroes all three
    /// words, so a second call is a no-op.
    /// </summary>
    internal static unsafe void afiy(std.aux* self)
    {
        if (*(int*)self != 0)
        {
            aytk((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    internal static unsafe std.auz* afiz(std.auz* self)
    {
        return self;
    }

    /// <summary>
    /// Sets begin, end and capacity-end to zero, which makes the header an empty container; the
    /// allocator argument is not read.
    /// </summary>
    internal static unsafe std.ava* afja(std.ava* self, std.auz* allocator)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void afjb(std.aux* self, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _First, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Last)
    {
    }

    /// <summary>
    /// Returns the allocator argument and ignores self.
    /// </summary>
    internal static unsafe std.avc* afjc(std.ava* self, std.avc* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the block with delete, ignoring _Count, so the count passed in does not affect how
    /// much is released.
    /// </summary>
    internal static unsafe void afjd(std.avc* self, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Puts the three words in the same empty state as afja: all zero.
    /// </summary>
    internal static unsafe std.avf* afje(std.avf* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Frees the block and ignores count, the same as afjd.
    /// </summary>
    internal static unsafe void afjf(std.auz* self, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.avc* afjg(std.avc* self)
    {
        return self;
    }

    internal static unsafe void afjm(DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _First, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Last, std.avc* _Al)
    {
    }

    internal static unsafe void afjs(avg* self, void* p)
    {
        delete(p);
    }

    internal static unsafe void afjt(avg* self, DrariVio.Z110A.V1_00.CInsertFX* dstBegin, DrariVio.Z110A.V1_00.CInsertFX* dstEnd)
    {
    }

    internal static unsafe void afju(avh* self, void* p)
    {
        delete(p);
    }

    internal static unsafe void afjv(avh* self, DrariVio.Z110A.V1_00.CMasterFX* dstBegin, DrariVio.Z110A.V1_00.CMasterFX* dstEnd)
    {
    }

    internal static unsafe void afjw(avg* self, DrariVio.Z110A.V1_00.CInsertFX* poDest)
    {
    }

    internal static unsafe void afjx(avh* self, DrariVio.Z110A.V1_00.CMasterFX* poDest)
    {
    }

    /// <summary>
    /// Returns a default-valued tag only, chosen by type to select the four-argument afjm overload;
    /// neither pointer is read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag afka(DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* first, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* last)
    {
        return default;
    }

    internal static unsafe void afjm(DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _First, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Last, std.avc* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void afkb(std.avc* self, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Ptr)
    {
    }

    internal static unsafe void afkc(std.auz* _Al, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Ptr)
    {
    }

    internal static unsafe void afkd(std.auz* self, DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo* _Ptr)
    {
    }

    /// <summary>
    /// Static initializers: each of afke, afkf, afkg, afkz, afla and aflb stores the result of acsz
    /// or acsx into one global field.
    /// </summary>
    internal static unsafe void afke()
    {
        grg = acsz();
    }

    internal static unsafe void afkf()
    {
        grp = acsz();
    }

    internal static unsafe void afkg()
    {
        grl = acsx();
    }

    /// <summary>
    /// Returns null for every input; self is not read.
    /// </summary>
    internal static unsafe DrariVio.Librarian.SingleResourceStorage* afkk(DrariVio.Librarian.SinglePadStorage* self)
    {
        return null;
    }

    internal static unsafe DrariVio.Librarian.SinglePadStorage* afkl(DrariVio.Librarian.ChunkedFileReaderItem* pSource)
    {
        DrariVio.Librarian.SinglePadStorage* storage = ((DrariVio.Librarian.SinglePadStorage*)(void*)@new(56U));
        bool constructed = false;
        DrariVio.Librarian.SinglePadStorage* result;
        try
        {
            if(storage != null)
            {
                result = afkh(storage, pSource);
                // Set only after afkh returns, so the finally block can tell a completed
                // construction from a thrown one.
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }

        }
        finally
        {
            if(!constructed)
            {
                delete((void*)storage);
            }

        }

        return result;
    }

    internal static unsafe void afkz()
    {
        gsd = acsz();
    }

    internal static unsafe void afla()
    {
        gss = acsz();
    }

    internal static unsafe void aflb()
    {
        gsl = acsx();
    }

    /// <summary>
    /// Returns the pointer stored in the word at byte offset 120 of the exporter.
    /// </summary>
    internal static unsafe DrariVio.Librarian.CProductVersion* aflc(DrariVio.Librarian.ResourceFileExporter* self)
    {
        return (DrariVio.Librarian.CProductVersion*)(void*)*(int*)((byte*)self + 120);
    }

    /// <summary>
    /// Clears bit 5 (mask 223 keeps every other bit) of the byte at offset 19, that is, byte 3 of
    /// the field at offset 16, and leaves its other seven bits unchanged.
    /// </summary>
    internal static unsafe void afld(CChunkBase* self)
    {
        *(sbyte*)((byte*)self + 16 + 3) = (sbyte)((byte)(*((byte*)self + 16 + 3)) & 223);
    }

    /// <summary>
    /// Field readers on CRMIndex: a pointer at offset 0, a 32-bit value at 8, and single bytes at
    /// 13 and 14.
    /// </summary>
    internal static unsafe byte* afle(CRMIndex* self)
    {
        return (byte*)(void*)*(int*)self;
    }

    internal static unsafe uint aflf(CRMIndex* self)
    {
        return (uint)(*(int*)((byte*)self + 8));
    }

    internal static unsafe byte aflg(CRMIndex* self)
    {
        return *((byte*)self + 13);
    }

    internal static unsafe byte aflh(CRMIndex* self)
    {
        return *((byte*)self + 14);
    }

    /// <summary>
    /// Reads the 32-bit word at offset 44.
    /// </summary>
    internal static unsafe uint afli(CImageStr* self)
    {
        return (uint)(*(int*)((byte*)self + 44));
    }

    /// <summary>
    /// Returns NetResourceSize unchanged, so the encryption flag never changes the size.
    /// </summary>
    internal static unsafe uint aflq(DrariVio.Librarian.CResBank* self, uint NetResourceSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsEncryptionRequested)
    {
        return NetResourceSize;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afls(DrariVio.Librarian.CResBank* self, boost.jk* Resource, SIdVRF* rHeader)
    {
        return false;
    }

    /// <summary>
    /// Zeroes the three header words of a std.adn to form an empty container.
    /// </summary>
    internal static unsafe std.adn* aflt(std.adn* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void aflu(std.adn* self)
    {
        aflz(self);
    }

    /// <summary>
    /// True when _Ptr lies in the half-open range [begin, end) of the container. Both bounds are
    /// compared as unsigned 32-bit addresses, so end itself counts as outside.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aflx(std.adn* self, boost.jk* _Ptr)
    {
        return !((uint)_Ptr >= (uint)(*(int*)((byte*)self + 4))) && !((uint)(*(int*)self) > (uint)_Ptr);
    }

    internal static unsafe void afmb(std.adn* self, boost.jk* first, boost.jk* last)
    {
    }

    internal static unsafe std.awg* afmc(std.awg* self)
    {
        return self;
    }

    internal static unsafe std.awh* afmd(std.awh* self, std.awg* allocator)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.awi* afme(std.awh* self, std.awi* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Counts unused slots: bytes from end (offset 4) to capacity-end (offset 8), shifted right by
    /// 3 for the 8-byte element size. Example: end at 0x1010 and capacity-end at 0x1030 give 32
    /// &gt;&gt; 3 = 4.
    /// </summary>
    internal static unsafe uint afmf(std.adn* self)
    {
        return (uint)((*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4)) >> 3);
    }

    /// <summary>
    /// 536870911 is the largest count whose byte size, count &lt;&lt; 3, still fits in 32 bits.
    /// </summary>
    internal static unsafe uint afmg(std.adn* self)
    {
        return 536870911U;
    }

    /// <summary>
    /// Computes a new capacity. Normally this is the current capacity plus half of it, or _Count if
    /// that is larger. If growing by half would pass the cap, grown becomes 0 and the request wins.
    /// Example: capacity 10 gives half 5 and grown 15, so a request of 12 returns 15 and a request
    /// of 20 returns 20.
    /// </summary>
    internal static unsafe uint afmi(std.adn* self, uint _Count)
    {
        // Capacity in elements, counted from begin (offset 0) to capacity-end (offset 8).
        uint capacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) >> 3);
        uint half = capacity >> 1;
        uint grown;
        // Written as max minus half, compared against capacity, so the check itself cannot
        // overflow the way half + capacity could.
        if(536870911U - half < capacity)
        {
            grown = 0U;
        }
        else
        {
            grown = half + capacity;
        }

        uint result;
        if(grown >= _Count)
        {
            result = grown;
        }
        else
        {
            result = _Count;
        }

        return result;
    }

    internal static unsafe std.awi* afml(std.awi* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the block with delete; _Count is ignored.
    /// </summary>
    internal static unsafe void afmm(std.awi* self, boost.jk* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.awl* afmn(std.awl* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Total capacity in elements, counted from begin to capacity-end at 8 bytes each.
    /// </summary>
    internal static unsafe uint afmo(std.adn* self)
    {
        return (uint)((*(int*)((byte*)self + 8) - *(int*)self) >> 3);
    }

    internal static unsafe void afmp(std.awg* self, boost.jk* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates room for _Count 8-byte elements. A zero count returns null without calling ayta. A
    /// count above the cap skips the allocation, so block stays null, and it then takes the same
    /// path as a failed allocation: ayta is called and null returned.
    /// </summary>
    internal static unsafe boost.jk* afmq(std.awi* self, uint _Count)
    {
        void* block = null;
        if(_Count != 0U)
        {
            if(_Count <= 536870911U)
            {
                block = @new(_Count << 3);
            }

            if(block == null)
            {
                ayta();
                return null;
            }
        }

        return (boost.jk*)block;
    }

    internal static unsafe uint afmr(std.awi* self)
    {
        return 536870911U;
    }

    internal static unsafe boost.jk* afms(std.awg* self, uint _Count)
    {
        void* block = null;
        if(_Count != 0U)
        {
            if(_Count <= 536870911U)
            {
                block = @new(_Count << 3);
            }

            if(block == null)
            {
                ayta();
                return null;
            }
        }

        return (boost.jk*)block;
    }

    internal static unsafe uint afmt(std.awg* _Al)
    {
        return 536870911U;
    }

    internal static unsafe uint afmu(std.awg* self)
    {
        return 536870911U;
    }

    internal static unsafe boost.jk* afnc(boost.jk* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Walks the 8-byte elements in [_First, _Last), _Last excluded. Each element whose word at
    /// offset 4 is nonzero has that word passed to vbt; zero words are skipped. The elements'
    /// memory is not freed here.
    /// </summary>
    internal static unsafe void afnf(boost.jk* _First, boost.jk* _Last, std.awi* _Al)
    {
        boost.jk* current = _First;
        while(current != _Last)
        {
            uint counter = (uint)(*(int*)((byte*)current + 4));
            if(counter != 0U)
            {
                vbt(counter);
            }

            // Steps by 8 bytes, the element size that the allocation routines also use.
            current = (boost.jk*)((byte*)current + 8);
        }
    }

    /// <summary>
    /// Third copy of the allocation rule in afmq; the hint argument is not used.
    /// </summary>
    internal static unsafe boost.jk* afnh(uint _Count, boost.jk* hint)
    {
        void* block = null;
        if(_Count != 0U)
        {
            if(_Count <= 536870911U)
            {
                block = @new(_Count << 3);
            }

            if(block == null)
            {
                ayta();
                return null;
            }
        }

        return (boost.jk*)block;
    }

    internal static unsafe boost.jk* afno(boost.jk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.jk* afnq(boost.jk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns a default tag only, used to pick the tagged afnf overload; no element is read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag afns(boost.jk* first, boost.jk* last)
    {
        return default;
    }

    /// <summary>
    /// The tagged variant runs the same loop as the three-argument afnf, advancing _First in place
    /// rather than through a copy.
    /// </summary>
    internal static unsafe void afnf(boost.jk* _First, boost.jk* _Last, std.awi* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        while(_First != _Last)
        {
            uint counter = (uint)(*(int*)((byte*)_First + 4));
            if(counter != 0U)
            {
                vbt(counter);
            }

            _First = (boost.jk*)((byte*)_First + 8);
        }
    }

    /// <summary>
    /// Forwards to afny with a literal 0 and a default tag; the result is afny's return value.
    /// </summary>
    internal static unsafe boost.jk* afnt(boost.jk* _First, boost.jk* _Last, boost.jk* _Dest, std.awi* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        return afny(_First, _Last, _Dest, _Al, 0, tag);
    }

    /// <summary>
    /// Single-element version of the afnf loop: passes the word at offset 4 of _Ptr to vbt only
    /// when it is nonzero.
    /// </summary>
    internal static unsafe void afnw(std.awi* self, boost.jk* _Ptr)
    {
        uint counter = (uint)(*(int*)((byte*)_Ptr + 4));
        if(counter != 0U)
        {
            vbt(counter);
        }
    }

    /// <summary>
    /// Returns null regardless of value.
    /// </summary>
    internal static unsafe boost.jk* afnx(boost.jk* value)
    {
        return null;
    }

    internal static unsafe void afnz(std.awg* _Al, boost.jk* _Ptr)
    {
        uint counter = (uint)(*(int*)((byte*)_Ptr + 4));
        if(counter != 0U)
        {
            vbt(counter);
        }
    }

    internal static unsafe void afob(std.awg* self, boost.jk* _Ptr)
    {
        uint counter = (uint)(*(int*)((byte*)_Ptr + 4));
        if(counter != 0U)
        {
            vbt(counter);
        }
    }

    internal static unsafe boost.jk* afoc(boost.jk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes the element's nonzero word at offset 4 to vbt first. It then deletes the element
    /// itself only when bit 0 of flags is set. The original pointer is returned in both cases, so
    /// after a delete the caller must not dereference the result.
    /// </summary>
    internal static unsafe void* afoe(boost.jk* self, uint flags)
    {
        uint counter = (uint)(*(int*)((byte*)self + 4));
        if(counter != 0U)
        {
            vbt(counter);
        }

        if((flags & 1U) != 0U)
        {
            delete((void*)self);
        }

        return (void*)self;
    }

    /// <summary>
    /// Assigns the character string s into the path's storage through uvj and returns self so calls
    /// can be chained.
    /// </summary>
    internal static unsafe boost.filesystem.path* vch(boost.filesystem.path* self, char* s)
    {
        uvj((std.cx*)self, s);
        return self;
    }

    internal static unsafe std.cx* afoi(boost.filesystem.path* self)
    {
        return (std.cx*)self;
    }

    internal static unsafe boost.filesystem.path* afok(boost.filesystem.path.iterator* self)
    {
        return (boost.filesystem.path*)self;
    }

    /// <summary>
    /// Two path iterators are equal when both the word at offset 24 and the word at offset 28
    /// match. The characters at the current position are not compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afol(boost.filesystem.path.iterator* self, boost.filesystem.path.iterator* rhs)
    {
        return (*(int*)((byte*)self + 24)) == (*(int*)((byte*)rhs + 24)) && (*(int*)((byte*)self + 28)) == (*(int*)((byte*)rhs + 28));
    }

    internal static unsafe void afom(boost.filesystem.path.iterator* self)
    {
        afqd(self);
    }

    internal static unsafe void afon(boost.filesystem.path.iterator* self)
    {
        afqe(self);
    }

    /// <summary>
    /// Paths are equal exactly when afpe returns 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afoo(boost.filesystem.path* lhs, boost.filesystem.path* rhs)
    {
        return (afpe(lhs, rhs) == 0);
    }

    /// <summary>
    /// Fixed results for every call: afoq returns false, and afor through afou return 0 without
    /// reading state or buffers.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afoq(windows_file_codecvt* self)
    {
        return false;
    }

    internal static unsafe int afor(windows_file_codecvt* self)
    {
        return 0;
    }

    internal static unsafe int afos(windows_file_codecvt* self, int* state, sbyte* from, sbyte* fromEnd, sbyte** fromNext)
    {
        return 0;
    }

    internal static unsafe int afot(windows_file_codecvt* self, int* state, sbyte* from, sbyte* fromEnd, uint max)
    {
        return 0;
    }

    internal static unsafe int afou(windows_file_codecvt* self)
    {
        return 0;
    }

    /// <summary>
    /// Passes the codecvt, viewed as a std.cm, to ayxy.
    /// </summary>
    internal static unsafe void afow(windows_file_codecvt* self)
    {
        ayxy(((std.cm*)self));
    }

    /// <summary>
    /// ASCII letters only; accented or other non-ASCII letters return false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool afoz([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char c)
    {
        return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
    }

    /// <summary>
    /// Accepts both forward slash and backslash as separators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool afpc([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char c)
    {
        switch(c)
        {
            case '/':
            case '\\':
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Derives a boundary position in the path string. The start position comes from afpx and the
    /// root-directory index from afpy. The function moves left over separators just before that
    /// position, stopping at index 0, at the index right after the root directory, or at a
    /// non-separator. It returns uint.MaxValue when it ends at 1 with the root at 0 and the start
    /// character was a separator; otherwise it returns the stopped position.
    /// </summary>
    internal static unsafe uint afpq(boost.filesystem.path* self)
    {
        uint size = (uint)(*(int*)((byte*)self + 16));
        uint end = afpx((std.cx*)self, size);
        bool filenameIsSeparator = false;
        // The start character is inspected only for a non-empty string; an empty path leaves
        // filenameIsSeparator false.
        if((*(int*)((byte*)self + 16)) != 0)
        {
            char* data;
            // Small-buffer rule: capacity (offset 20) of 8 or more means the characters live on
            // the heap behind the pointer at offset 0; below 8 they sit inline at the start of the
            // object.
            if(8U <= (uint)(*(int*)((byte*)self + 20)))
            {
                data = (char*)*(int*)self;
            }
            else
            {
                data = (char*)self;
            }

            char c = data[end];
            filenameIsSeparator = c == '/' || c == '\\';
        }

        uint rootDirectory = afpy((std.cx*)self, end);
        // Example: data "ab//c", end 3, rootDirectory uint.MaxValue. data[2] is '/', so end
        // becomes 2. data[1] is 'b', so the loop stops and returns 2.
        while(end > 0U && end - 1U != rootDirectory)
        {
            char* data;
            if(8U <= (uint)(*(int*)((byte*)self + 20)))
            {
                data = (char*)*(int*)self;
            }
            else
            {
                data = (char*)self;
            }

            char c = data[end - 1U];
            if(c != '/' && c != '\\')
            {
                break;
            }

            end = end - 1U;
        }

        uint result;
        if(end == 1U && rootDirectory == 0U && filenameIsSeparator)
        {
            result = uint.MaxValue;
        }
        else
        {
            result = end;
        }

        return result;
    }

    /// <summary>
    /// Zeroes the size and capacity words (offsets 16 and 20) before handing the string to uvz with
    /// false and 0.
    /// </summary>
    internal static unsafe boost.filesystem.path.iterator* vck(boost.filesystem.path.iterator* self)
    {
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        uvz((std.cx*)self, false, 0U);
        return self;
    }

    /// <summary>
    /// Reads the pointer stored at the address afqi returns and returns it typed as std.cm*.
    /// </summary>
    internal static unsafe std.cm* afqj()
    {
        return (std.cm*)(void*)*(int*)afqi();
    }

    /// <summary>
    /// Measures the NUL-terminated set _Ptr and forwards to the four-argument afqn. An empty set
    /// gives length 0, which makes that search return uint.MaxValue.
    /// </summary>
    internal static unsafe uint afqn(std.cx* self, char* _Ptr, uint _Off)
    {
        uint length;
        if(*(ushort*)_Ptr == 0)
        {
            length = 0U;
        }
        else
        {
            char* end = _Ptr;
            do
            {
                end++;
            } while(*end != '\0');
            length = (uint)(end - _Ptr);
        }

        return afqn(self, _Ptr, _Off, length);
    }

    /// <summary>
    /// Measures _Ptr the same way as afqn, then delegates to the four-argument xoh.
    /// </summary>
    internal static unsafe uint xoh(std.cx* self, char* _Ptr, uint _Off)
    {
        uint length;
        if(*(ushort*)_Ptr == 0)
        {
            length = 0U;
        }
        else
        {
            char* end = _Ptr;
            do
            {
                end++;
            } while(*end != '\0');
            length = (uint)(end - _Ptr);
        }

        return xoh(self, _Ptr, _Off, length);
    }

    internal static unsafe boost.filesystem.path* afqo(boost.awq* self)
    {
        return (boost.filesystem.path*)self;
    }

    internal static unsafe boost.filesystem.path* afqp(boost.awq* self)
    {
        return (boost.filesystem.path*)self;
    }

    /// <summary>
    /// Calls afqd on the iterator, then returns it so the result can be used in the same
    /// expression.
    /// </summary>
    internal static unsafe boost.filesystem.path.iterator* afqq(boost.awq* self)
    {
        afqd((boost.filesystem.path.iterator*)self);
        return (boost.filesystem.path.iterator*)self;
    }

    /// <summary>
    /// Finds the first character at or after _Off that equals any of the _Count characters in _Ptr,
    /// and returns its index. The result is uint.MaxValue for an empty set, an offset at or past
    /// the size, or no match. Example: "a/b" with set "/\" and offset 0 returns 1.
    /// </summary>
    internal static unsafe uint afqn(std.cx* self, char* _Ptr, uint _Off, uint _Count)
    {
        if(0U < _Count)
        {
            uint size = (uint)(*(int*)((byte*)self + 16));
            if(_Off < size)
            {
                char* data;
                if(8U <= (uint)(*(int*)((byte*)self + 20)))
                {
                    data = (char*)*(int*)self;
                }
                else
                {
                    data = (char*)self;
                }

                char* end = data + size;
                for(char* current = data + _Off; current < end; current++)
                {
                    for(uint i = 0U; i < _Count; i++)
                    {
                        if(_Ptr[i] == *current)
                        {
                            return (uint)(current - data);
                        }
                    }
                }
            }
        }

        return uint.MaxValue;
    }

    /// <summary>
    /// Finds the last character at or before _Off that equals any of the _Count characters in _Ptr.
    /// An offset past the end is clamped to size - 1, so uint.MaxValue searches the whole string.
    /// The result is uint.MaxValue for an empty set, an empty string, or no match. Example: "a/b/c"
    /// with offset uint.MaxValue starts at 4 and returns 3.
    /// </summary>
    internal static unsafe uint xoh(std.cx* self, char* _Ptr, uint _Off, uint _Count)
    {
        if(0U < _Count)
        {
            uint size = (uint)(*(int*)((byte*)self + 16));
            if(0U < size)
            {
                uint start;
                if(_Off < size)
                {
                    start = _Off;
                }
                else
                {
                    start = size - 1U;
                }

                char* data;
                if(8U <= (uint)(*(int*)((byte*)self + 20)))
                {
                    data = (char*)*(int*)self;
                }
                else
                {
                    data = (char*)self;
                }

                for(char* current = data + start; ; current--)
                {
                    for(uint i = 0U; i < _Count; i++)
                    {
                        if(_Ptr[i] == *current)
                        {
                            return (uint)(current - data);
                        }
                    }

                    // Breaks before decrementing past index 0, so the pointer never moves below
                    // the start of the data.
                    if(current == data)
                    {
                        break;
                    }
                }
            }
        }

        return uint.MaxValue;
    }

    internal static unsafe boost.filesystem.path.iterator* afqt(boost.awq* self)
    {
        return (boost.filesystem.path.iterator*)self;
    }

    internal static unsafe boost.filesystem.path.iterator* azdi(boost.awq* self)
    {
        return (boost.filesystem.path.iterator*)self;
    }

    /// <summary>
    /// Calls afqe on the iterator and returns it, mirroring afqq.
    /// </summary>
    internal static unsafe boost.filesystem.path.iterator* afqr(boost.awq* self)
    {
        afqe((boost.filesystem.path.iterator*)self);
        return (boost.filesystem.path.iterator*)self;
    }

    internal static unsafe boost.filesystem.path* afqu(boost.filesystem.path* x)
    {
        return x;
    }

    /// <summary>
    /// Negation of afrc: true when either the word at offset 24 or the word at offset 28 differs.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afrb(boost.awq* lhs, boost.awq* rhs)
    {
        return !((*(int*)((byte*)lhs + 24)) == (*(int*)((byte*)rhs + 24)) && (*(int*)((byte*)lhs + 28)) == (*(int*)((byte*)rhs + 28)));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afrc(boost.awq* lhs, boost.awq* rhs)
    {
        return (*(int*)((byte*)lhs + 24)) == (*(int*)((byte*)rhs + 24)) && (*(int*)((byte*)lhs + 28)) == (*(int*)((byte*)rhs + 28));
    }

    /// <summary>
    /// Less-than on strings: compares the whole of _Left against _Right's size and data via yio,
    /// and is true only for a negative result. It uses the same small-buffer rule to locate
    /// _Right's characters.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afrd(std.cx* _Left, std.cx* _Right)
    {
        char* rightData;
        uint rightSize = (uint)(*(int*)((byte*)_Right + 16));
        if(8U <= (uint)(*(int*)((byte*)_Right + 20)))
        {
            rightData = (char*)*(int*)_Right;
        }
        else
        {
            rightData = (char*)_Right;
        }

        return (yio(_Left, 0U, (uint)(*(int*)((byte*)_Left + 16)), rightData, rightSize) < 0);
    }

    internal static unsafe boost.filesystem.path* afrh(boost.filesystem.path.iterator* f)
    {
        return (boost.filesystem.path*)f;
    }

    internal static unsafe void afri(boost.filesystem.path.iterator* f)
    {
        afqd(f);
    }

    internal static unsafe void afrj(boost.filesystem.path.iterator* f)
    {
        afqe(f);
    }

    internal static unsafe boost.filesystem.path* afrk(boost.filesystem.path* v)
    {
        return v;
    }

    internal static unsafe boost.filesystem.path* afro(boost.filesystem.path* v, int tag)
    {
        return v;
    }

    /// <summary>
    /// Stores the path pointer in the first word; afrq reads it back unchanged.
    /// </summary>
    internal static unsafe boost.detail.awt* afrp(boost.detail.awt* self, boost.filesystem.path* v)
    {
        *(int*)self = (int)v;
        return self;
    }

    internal static unsafe boost.filesystem.path* afrq(boost.detail.awt* self)
    {
        return (boost.filesystem.path*)(void*)*(int*)self;
    }

    /// <summary>
    /// Replaces, in place, every character in [_First, _Last) equal to *_Oldval with *_Newval. An
    /// empty range is left untouched, because the loop only runs when the bounds differ.
    /// </summary>
    internal static unsafe void afrt(char* _First, char* _Last, char* _Oldval, char* _Newval)
    {
        if(_First != _Last)
        {
            do
            {
                if((*((ushort*)_First)) == (*((ushort*)_Oldval)))
                {
                    *((ushort*)(void*)_First) = (*((ushort*)_Newval));
                }

                _First = (_First + 1);
            } while(_First != _Last);
        }

    }

    /// <summary>
    /// Same offset 24 and 28 comparison as afol; the tag argument only selects this overload.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afru(boost.filesystem.path.iterator* f1, boost.filesystem.path.iterator* f2, boost.mpl.ii tag)
    {
        return (*(int*)((byte*)f1 + 24)) == (*(int*)((byte*)f2 + 24)) && (*(int*)((byte*)f1 + 28)) == (*(int*)((byte*)f2 + 28));
    }

    /// <summary>
    /// Fills an error_code: the value goes in the first word, the category pointer in the second.
    /// acsb returns self, while afrv returns nothing.
    /// </summary>
    internal static unsafe boost.system.error_code* acsb(boost.system.error_code* self, int val, boost.system.error_category* cat)
    {
        *(int*)self = val;
        *(int*)((byte*)self + 4) = (int)(void*)cat;
        return self;
    }

    internal static unsafe void afrv(boost.system.error_code* self, int val, boost.system.error_category* cat)
    {
        *(int*)self = val;
        *(int*)((byte*)self + 4) = (int)(void*)cat;
    }

    /// <summary>
    /// Clears the code: value 0, with the category taken from acsx.
    /// </summary>
    internal static unsafe void afrw(boost.system.error_code* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = (int)acsx();
    }

    internal static void afry()
    {
    }

    /// <summary>
    /// Measures the NUL-terminated wide string from and passes it with that length to vqq. The
    /// codecvt argument is not used here.
    /// </summary>
    internal static unsafe void zgu(char* from, std.cx* to, std.cm* codecvt)
    {
        uint length;
        if(*(ushort*)from == 0)
        {
            length = 0U;
        }
        else
        {
            char* end = from;
            do
            {
                end++;
            } while(*end != '\0');
            length = (uint)(end - from);
        }

        vqq(to, from, length);
    }

    /// <summary>
    /// Both checks must hold; afsf is not called when afse returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool afsg(boost.filesystem.path* self)
    {
        return afse(self) && afsf(self);
    }

    /// <summary>
    /// Bitwise helpers on permission masks: afsh is union, afsi is intersection, and afsj ORs y
    /// into *x and returns x.
    /// </summary>
    internal static boost.filesystem.perms afsh(boost.filesystem.perms x, boost.filesystem.perms y)
    {
        return x | y;
    }

    internal static boost.filesystem.perms afsi(boost.filesystem.perms x, boost.filesystem.perms y)
    {
        return x & y;
    }

    internal static unsafe boost.filesystem.perms* afsj(boost.filesystem.perms* x, boost.filesystem.perms y)
    {
        *(int*)x = *(int*)x | (int)y;
        return x;
    }

    /// <summary>
    /// Default file_status: type word 0 and permission word 65535.
    /// </summary>
    internal static unsafe boost.filesystem.file_status* afsk(boost.filesystem.file_status* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 65535;
        return self;
    }

    /// <summary>
    /// Stores the type at offset 0 and the permissions at offset 4; afsl reads or writes the
    /// permissions and zlt writes the type.
    /// </summary>
    internal static unsafe boost.filesystem.file_status* afsk(boost.filesystem.file_status* self, boost.filesystem.file_type v, boost.filesystem.perms prms)
    {
        *(int*)self = (int)v;
        *(int*)((byte*)self + 4) = (int)prms;
        return self;
    }

    internal static unsafe boost.filesystem.perms afsl(boost.filesystem.file_status* self)
    {
        return (boost.filesystem.perms)(*(int*)((byte*)self + 4));
    }

    internal static unsafe void zlt(boost.filesystem.file_status* self, boost.filesystem.file_type v)
    {
        *(int*)self = (int)v;
    }

    internal static unsafe void afsl(boost.filesystem.file_status* self, boost.filesystem.perms prms)
    {
        *(int*)((byte*)self + 4) = (int)prms;
    }

    /// <summary>
    /// afss and afst fill self through afvm and afvn, passing the path and error code through, and
    /// return self.
    /// </summary>
    internal static unsafe boost.filesystem.file_status* afss(boost.filesystem.file_status* self, boost.filesystem.path* p, boost.system.error_code* ec)
    {
        afvm(self, p, ec);
        return self;
    }

    internal static unsafe boost.filesystem.file_status* afst(boost.filesystem.file_status* self, boost.filesystem.path* p, boost.system.error_code* ec)
    {
        afvn(self, p, ec);
        return self;
    }

    /// <summary>
    /// Thin forwarders: each passes its arguments unchanged to the matching afup, afuq, afur or
    /// afus call.
    /// </summary>
    internal static unsafe void afsu(boost.filesystem.path* from, boost.filesystem.path* to, boost.system.error_code* ec)
    {
        afup(from, to, ec);
    }

    internal static unsafe void afsv(boost.filesystem.path* from, boost.filesystem.path* to, boost.filesystem.copy_option option, boost.system.error_code* ec)
    {
        afuq(from, to, option, ec);
    }

    internal static unsafe void afsw(boost.filesystem.path* existing_symlink, boost.filesystem.path* new_symlink, boost.system.error_code* ec)
    {
        afur(existing_symlink, new_symlink, ec);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool zlv(boost.filesystem.path* p, boost.system.error_code* ec)
    {
        return afus(p, ec);
    }

    /// <summary>
    /// Passes the entry's string to uvz with true and 0.
    /// </summary>
    internal static unsafe void aftd(boost.filesystem.directory_entry* self)
    {
        uvz((std.cx*)self, true, 0U);
    }

    /// <summary>
    /// Runs afvy on the iterator with the error code and returns the iterator.
    /// </summary>
    internal static unsafe boost.filesystem.directory_iterator* zlz(boost.filesystem.directory_iterator* self, boost.system.error_code* ec)
    {
        afvy(self, ec);
        return self;
    }

    /// <summary>
    /// Passes the nonzero word at offset 4 to vbt, the same rule as afnw.
    /// </summary>
    internal static unsafe void afti(boost.jh* self)
    {
        uint counter = (uint)(*(int*)((byte*)self + 4));
        if(counter != 0U)
        {
            vbt(counter);
        }
    }

    /// <summary>
    /// Registers aftp through _atexit_m so it runs when the process exits; calling this more than
    /// once registers it more than once.
    /// </summary>
    internal static unsafe void afto()
    {
        _atexit_m((delegate*<void>)(&aftp));
    }
}
