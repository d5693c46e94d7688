/*
 * Raw-memory helpers over native object layouts, where every embedded pointer is stored and read
 * as a 32-bit int. The first group copy-constructs small values into allocator slots, compares
 * character ranges, and returns fixed values or arguments. A second group reads and writes fixed
 * byte offsets of RIFF chunks and lists and DLS objects: loading strings, packing and unpacking
 * connection blocks, growing an articulation's connection array, and creating a DLS file's
 * required chunks. The rest are doubly linked list routines: a list stores its head node at offset
 * 0 and its size at offset 4, and an iterator is a single node pointer. In the nodes used here the
 * next link sits at offset 0, the previous link at 4 and the value at 8.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies a two-ushort value from _V0 into the slot at _Ptr; _Al is not read. A null _Ptr skips
    /// the copy but still counts as success.
    /// </summary>
    internal static unsafe void ansp(std.bti* _Al, boost.re_detail.bth* _Ptr, boost.re_detail.bth* _V0)
    {
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(ushort*)_Ptr = *(ushort*)_V0;
                *((ushort*)_Ptr + 1) = *((ushort*)_V0 + 1);
            }
            // The flag turns true only after the copy finishes, so the finally block below frees
            // the slot only when reading _V0 or writing _Ptr throws before this point; the
            // exception then keeps propagating.
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as ansp, but for a three-byte value: one ushort followed by one byte at
    /// offset 2.
    /// </summary>
    internal static unsafe void ansq(std.but* _Al, std.brq* _Ptr, std.bvp* _V0)
    {
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(ushort*)_Ptr = *(ushort*)_V0;
                *((byte*)_Ptr + 2) = *((byte*)_V0 + 2);
            }
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.brq* ansr(std.brq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies a single pointer-sized int into the slot. _Ptr_1 keeps the original slot address for
    /// the cleanup delete in the finally block.
    /// </summary>
    internal static unsafe void ansu(std.bux* _Al, std.brr** _Ptr, std.brr** _V0)
    {
        std.brr** _Ptr_1 = _Ptr;
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_V0;
            }
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr_1, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Lexicographic less-than over two ranges of 16-bit characters, compared as unsigned values.
    /// Equal ranges give false, and an empty first range against a non-empty second gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ansv(char* _First1, char* _Last1, char* _First2, char* _Last2)
    {
        if (_First1 != _Last1)
        {
            do
            {
                // The second range ran out first, so the first range is longer and the final test
                // returns false. For example, "abc" against "ab" stops here with _First1 not at
                // _Last1.
                if (_First2 == _Last2)
                {
                    break;
                }
                ushort num2 = *(ushort*)_First1;
                ushort num3 = *(ushort*)_First2;
                if (num2 < num3)
                {
                    return true;
                }
                if (num3 < num2)
                {
                    return false;
                }
                _First1++;
                _First2++;
            }
            while (_First1 != _Last1);
        }
        // Reached on a common prefix. It is true only when the first range ended while the second
        // still has characters: "ab" against "abc" gives true, and "ab" against "ab" gives false.
        return _First1 == _Last1 && _First2 != _Last2;
    }

    /// <summary>
    /// Returns the same fixed constant whatever _Al holds.
    /// </summary>
    internal static unsafe uint answ(std.brp* _Al)
    {
        return 0xccccccc;
    }

    /// <summary>
    /// Same guarded two-ushort copy as ansp, taking the source from _Val.
    /// </summary>
    internal static unsafe void ansx(std.bti* _Al, boost.re_detail.bth* _Ptr, boost.re_detail.bth* _Val)
    {
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(ushort*)_Ptr = *(ushort*)_Val;
                *((ushort*)_Ptr + 1) = *((ushort*)_Val + 1);
            }
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Passes the argument to anry under another pointer type, then returns the same pointer.
    /// </summary>
    internal static unsafe std.bup* ansy(std.bup* _Arg)
    {
        anry((std.brv*)_Arg);
        return _Arg;
    }

    /// <summary>
    /// Fixed constant, argument unused.
    /// </summary>
    internal static unsafe uint ansz(std.but* _Al)
    {
        return 0xccccccc;
    }

    /// <summary>
    /// Fixed constant, argument unused.
    /// </summary>
    internal static unsafe uint anta(std.bux* _Al)
    {
        return 0xccccccc;
    }

    /// <summary>
    /// Fixed constant, argument unused.
    /// </summary>
    internal static unsafe uint antb(std.bux* _Al)
    {
        return 0xccccccc;
    }

    /// <summary>
    /// Identity: returns the pointer it was given.
    /// </summary>
    internal static unsafe std.buk* anth(std.buk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity: returns the pointer it was given.
    /// </summary>
    internal static unsafe std.buk* anti(std.buk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity: returns the pointer it was given.
    /// </summary>
    internal static unsafe boost.re_detail.bth* antj(boost.re_detail.bth* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded two-ushort copy as ansp.
    /// </summary>
    internal static unsafe void antk(std.bti* _Al, boost.re_detail.bth* _Ptr, boost.re_detail.bth* _V0)
    {
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(ushort*)_Ptr = *(ushort*)_V0;
                *((ushort*)_Ptr + 1) = *((ushort*)_V0 + 1);
            }
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded three-byte copy as ansq.
    /// </summary>
    internal static unsafe void antl(std.bux* _Al, std.brq* _Ptr, std.bvp* _V0)
    {
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(ushort*)_Ptr = *(ushort*)_V0;
                *((byte*)_Ptr + 2) = *((byte*)_V0 + 2);
            }
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns _Node and ignores _This and the third argument.
    /// </summary>
    internal static unsafe std.brr* antm(std.brp* _This, std.brr* _Node, std.brq* _Unused)
    {
        return _Node;
    }

    /// <summary>
    /// Identity: returns the pointer it was given.
    /// </summary>
    internal static unsafe boost.bdn* antp(boost.bdn* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded two-ushort copy as ansp.
    /// </summary>
    internal static unsafe void antr(std.bti* _Al, boost.re_detail.bth* _Ptr, boost.re_detail.bth* _V0)
    {
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(ushort*)_Ptr = *(ushort*)_V0;
                *((ushort*)_Ptr + 1) = *((ushort*)_V0 + 1);
            }
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded three-byte copy as ansq.
    /// </summary>
    internal static unsafe void ants(std.bux* _Al, std.brq* _Ptr, std.bvp* _V0)
    {
        bool _Ptr__Ok = false;
        try
        {
            if (_Ptr != null)
            {
                *(ushort*)_Ptr = *(ushort*)_V0;
                *((byte*)_Ptr + 2) = *((byte*)_V0 + 2);
            }
            _Ptr__Ok = true;
        }
        finally
        {
            if (!_Ptr__Ok)
            {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Identity: returns the pointer it was given.
    /// </summary>
    internal static unsafe std.bup* antt(std.bup* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity: returns the pointer it was given.
    /// </summary>
    internal static unsafe std.bup* antu(std.bup* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies three bytes like ansq, but writes without a null check and without cleanup, so _Ptr
    /// must point to writable storage. Returns the destination.
    /// </summary>
    internal static unsafe std.brq* antv(std.brq* _Ptr, std.bvp* _Right, void** _Unused)
    {
        *(ushort*)_Ptr = *(ushort*)_Right;
        *((byte*)_Ptr + 2) = *((byte*)_Right + 2);
        return _Ptr;
    }

    /// <summary>
    /// Reads the chunk's int at byte offset 4.
    /// </summary>
    internal static unsafe uint antw(RIFF.Chunk* _This)
    {
        return (uint)(*(int*)((byte*)_This + 4));
    }

    /// <summary>
    /// Reads the int at offset 16 and uses it as a pointer to the chunk's parent list.
    /// </summary>
    internal static unsafe RIFF.List* antx(RIFF.Chunk* _This)
    {
        return (RIFF.List*)(*(int*)((byte*)_This + 16));
    }

    /// <summary>
    /// Reads the chunk's int at offset 8, the same field LoadStringA uses as the data length.
    /// </summary>
    internal static unsafe uint anty(RIFF.Chunk* _This)
    {
        return (uint)(*(int*)((byte*)_This + 8));
    }

    /// <summary>
    /// Reads the chunk's int at offset 28.
    /// </summary>
    internal static unsafe uint antz(RIFF.Chunk* _This)
    {
        return (uint)(*(int*)((byte*)_This + 28));
    }

    /// <summary>
    /// Sum of the ints at offsets 28 and 24. For example, 8 and 100 give 108. The addition is done
    /// in int and then cast, so it wraps instead of failing.
    /// </summary>
    internal static unsafe uint anua(RIFF.Chunk* _This)
    {
        return (uint)(*(int*)((byte*)_This + 28) + *(int*)((byte*)_This + 24));
    }

    /// <summary>
    /// Reads the list's int at offset 40.
    /// </summary>
    internal static unsafe uint anub(RIFF.List* _This)
    {
        return (uint)(*(int*)((byte*)_This + 40));
    }

    /// <summary>
    /// Reads the pointer stored at offset 12 of the resource.
    /// </summary>
    internal static unsafe DLS.Resource* anui(DLS.Resource* _This)
    {
        return (DLS.Resource*)(*(int*)((byte*)_This + 12));
    }

    /// <summary>
    /// Thin wrapper over the C runtime's _localtime64 for a 64-bit time value.
    /// </summary>
    internal static unsafe tm* anuj(long* _Time)
    {
        return _localtime64(_Time);
    }

    /// <summary>
    /// Thin wrapper over the C runtime's _time64. It returns the current time and also stores it
    /// through _Time when that pointer is non-null.
    /// </summary>
    internal static unsafe long anuk(long* _Time)
    {
        return _time64(_Time);
    }

    /// <summary>
    /// Writes the value little-endian, low byte first: 0x1234 becomes bytes 34 12.
    /// </summary>
    internal static unsafe void store16(byte* pData, ushort data)
    {
        *(sbyte*)pData = (sbyte)data;
        *(sbyte*)(pData + 1) = (sbyte)(data >> 8);
    }

    /// <summary>
    /// Writes the value little-endian: 0x11223344 becomes bytes 44 33 22 11. pData needs four
    /// writable bytes.
    /// </summary>
    internal static unsafe void store32(byte* pData, uint data)
    {
        *(sbyte*)pData = (sbyte)data;
        *(sbyte*)(pData + 1) = (sbyte)(data >> 8);
        *(sbyte*)(pData + 2) = (sbyte)(data >> 0x10);
        *(sbyte*)(pData + 3) = (sbyte)(data >> 0x18);
    }

    /// <summary>
    /// Fills s from a chunk's bytes, stopping at the first zero byte or at the length held at
    /// offset 8. A null chunk leaves s untouched.
    /// </summary>
    internal static unsafe void LoadStringA(RIFF.Chunk* ck, std.cl* s)
    {
        if (ck != null)
        {
            int num;
            int num2;
            // aosg supplies the data pointer, and aosh is called on the same chunk after the copy,
            // so the two calls bracket every access to __local_pData.
            sbyte* __local_pData = (sbyte*)aosg(ck);
            num2 = *(int*)((byte*)ck + 8);
            // num ends as the index of the first zero byte, or as the full length when none is
            // found. With length 6 and data "abc", a zero byte, then "xx", num is 3.
            for (num = 0; num < num2; num++)
            {
                if (__local_pData[num] == 0)
                {
                    break;
                }
            }
            // Only num bytes are handed over, so the terminator and any bytes after it are left
            // out.
            uvp(s, __local_pData, (uint)num);
            aosh(ck);
        }
    }

    /// <summary>
    /// Unpacks a connection block of four ushorts and an int into the connection's fields. The
    /// first three ushorts are zero-extended into the ints at offsets 4, 16 and 28, and the int at
    /// header offset 8 goes to offset 36.
    /// </summary>
    internal static unsafe void anul(DLS.Connection* _This, DLS.Connection.conn_block_t* Header)
    {
        byte* body = (byte*)_This;
        ushort* block = (ushort*)Header;
        // block[3] packs three 4-bit fields and four one-bit flags. For 0x8412: bits 10–13 give 1,
        // bits 4–7 give 1, bits 0–3 give 2, bit 15 sets byte 12, and bits 14, 9 and 8 are clear.
        ushort transform = block[3];
        *(int*)(body + 4) = block[0];
        *(int*)(body + 16) = block[1];
        *(int*)(body + 28) = block[2];
        *(int*)(body + 36) = *(int*)((byte*)Header + 8);
        *(int*)(body + 8) = (transform >> 10) & 15;
        *(int*)(body + 20) = (transform >> 4) & 15;
        *(int*)(body + 32) = transform & 15;
        // Each flag byte becomes 0 or 1 from a single bit: bit 15 into byte 12, 14 into 13, 9 into
        // 0x18 and 8 into 0x19.
        body[12] = (byte)((transform >> 15) & 1);
        body[13] = (byte)((transform >> 14) & 1);
        body[0x18] = (byte)((transform >> 9) & 1);
        body[0x19] = (byte)((transform >> 8) & 1);
    }

    /// <summary>
    /// Reverse of anul: packs the connection's fields back into a block and returns the same header
    /// pointer.
    /// </summary>
    internal static unsafe DLS.Connection.conn_block_t* anum(DLS.Connection* _This, DLS.Connection.conn_block_t* Header)
    {
        byte* body = (byte*)_This;
        short* block = (short*)Header;
        // The ints are truncated to 16 bits, so only values that fit in a ushort or short survive
        // a round trip through anul.
        block[0] = (short)(*(int*)(body + 4));
        block[1] = (short)(*(int*)(body + 16));
        block[2] = (short)(*(int*)(body + 28));
        *(int*)((byte*)Header + 8) = *(int*)(body + 36);
        // Any nonzero flag byte counts as set and maps back to the same bit that anul read it
        // from.
        int sourceInvert = body[12] == 0 ? 0 : 0x8000;
        int sourceBipolar = body[13] == 0 ? 0 : 0x4000;
        int controlInvert = body[0x18] == 0 ? 0 : 0x200;
        int controlBipolar = body[0x19] == 0 ? 0 : 0x100;
        // The masks keep only the low four bits of each field, so a field value of 17 is packed as
        // 1. Fields and flags occupy separate bits and are joined with OR.
        block[3] = (short)(((*(int*)(body + 8) << 10) & 0x3c00) | ((*(int*)(body + 20) << 4) & 240) | (*(int*)(body + 32) & 15) | controlBipolar | controlInvert | sourceBipolar | sourceInvert);
        return Header;
    }

    /// <summary>
    /// Adds one connection to the articulation. The count at offset 8 is increased first, then the
    /// 40-byte-per-entry array at offset 4 is resized to hold count entries. Source, Control and
    /// Destination are not read.
    /// </summary>
    internal static unsafe DLS.Connection* anut(DLS.Articulation* _This, DLS.conn_src_t Source, DLS.conn_src_t Control, DLS.conn_dst_t Destination)
    {
        byte* body = (byte*)_This;
        *(int*)(body + 8) = *(int*)(body + 8) + 1;
        uint count = (uint)(*(int*)(body + 8));
        // realloc keeps the existing entries' bytes. The new block's address replaces the stored
        // one, so earlier Connection pointers into the array may no longer be valid.
        void* pConnections = realloc((void*)(*(int*)(body + 4)), count * 40u);
        *(int*)(body + 4) = (int)pConnections;
        // Points at the last entry. A count that goes from 2 to 3 gives a 120-byte block and a
        // result at base plus 80.
        return (DLS.Connection*)((byte*)pConnections + *(int*)(body + 8) * 40 - 40);
    }

    /// <summary>
    /// Stores the caller's lengths pointer at offset 420 without copying the table, so the table
    /// must stay alive as long as it is used through the info object.
    /// </summary>
    internal static unsafe void anvi(DLS.Info* _This, DLS.Info.string_length_t* lengths)
    {
        *(int*)((byte*)_This + 420) = (int)lengths;
    }

    /// <summary>
    /// Loads the subchunk found by ChunkID in the list into s. When the lookup gives null, s is
    /// left unchanged, because LoadStringA ignores a null chunk.
    /// </summary>
    internal static unsafe void anvj(uint ChunkID, RIFF.List* lstINFO, std.cl* s)
    {
        LoadStringA(aoss(lstINFO, ChunkID), s);
    }

    /// <summary>
    /// Stores gain in the int at offset 8.
    /// </summary>
    internal static unsafe void anvu(DLS.Sampler* _This, int gain)
    {
        *(int*)((byte*)_This + 8) = gain;
    }

    /// <summary>
    /// Calls aosh on the data chunk at offset 48, but only when that pointer is set.
    /// </summary>
    internal static unsafe void anwc(DLS.Sample* _This)
    {
        RIFF.Chunk* __local_pCkData = (RIFF.Chunk*)(*(int*)((byte*)_This + 48));
        if (__local_pCkData != null)
        {
            aosh(__local_pCkData);
        }
    }

    internal static unsafe uint anwg(DLS.Sample* _This, void* pBuffer, uint SampleCount)
    {
        // Any value other than 1 in the 16-bit field at offset 20 returns 0 without touching the
        // buffer.
        if (*(ushort*)((byte*)_This + 20) != 1)
        {
            return 0;
        }
        // Forwards the data chunk at offset 48, the buffer, the count and the int at offset 40 to
        // aorr, and returns its result.
        return aorr((RIFF.Chunk*)(*(int*)((byte*)_This + 48)), pBuffer, SampleCount, (uint)(*(int*)((byte*)_This + 40)));
    }

    /// <summary>
    /// Points the region at pSample and clears the int at offset 104 alongside it.
    /// </summary>
    internal static unsafe void anwn(DLS.Region* _This, DLS.Sample* pSample)
    {
        *(int*)((byte*)_This + 108) = (int)pSample;
        *(int*)((byte*)_This + 104) = 0;
    }

    /// <summary>
    /// Calls aotq on the RIFF file at offset 28 with stream mode 2.
    /// </summary>
    internal static unsafe void anxs(DLS.File* _This)
    {
        aotq((RIFF.File*)(*(int*)((byte*)_This + 28)), (RIFF.stream_mode_t)2);
    }

    /// <summary>
    /// Makes sure three child chunks exist under the file's RIFF list, creating each one only when
    /// its lookup returns null, so repeated calls add nothing that is already there.
    /// </summary>
    internal static unsafe void anxt(DLS.File* _This)
    {
        RIFF.List* pRIFF = (RIFF.List*)(*(int*)((byte*)_This + 28));
        // The first and third checks use aost and create lists with aotc. The middle one uses aoss
        // and creates a sized chunk with aota.
        if (aost(pRIFF, 0x736e696c) == null)
        {
            aotc(pRIFF, 0x736e696c);
        }
        if (aoss(pRIFF, 0x6c627470) == null)
        {
            int size;
            // The size is the int at offset 0x38 plus 4, or plus 8 when the byte at offset 0x48 is
            // nonzero. For example, 20 becomes 24 or 28.
            if (*((byte*)_This + 0x48) == 0)
            {
                size = 4;
            }
            else
            {
                size = 8;
            }
            int __local_byte_offset = size;
            aota(pRIFF, 0x6c627470, (uint)(*(int*)((byte*)_This + 0x38) + __local_byte_offset));
        }
        if (aost(pRIFF, 0x6c707677) == null)
        {
            aotc(pRIFF, 0x6c707677);
        }
    }

    /// <summary>
    /// List constructor. It clears the head and size, then stores the node returned by aofa as the
    /// head, so it runs before any other list call.
    /// </summary>
    internal static unsafe std.bxh* anxz(std.bxh* _This)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofa((std.bxx*)_This, 0, 0);
        return _This;
    }

    /// <summary>
    /// Copies the head node pointer itself into the iterator, not the node that follows it.
    /// </summary>
    internal static unsafe std.bxl* anyd(std.bxh* _This, std.bxl* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Element count, kept at offset 4 of the list.
    /// </summary>
    internal static unsafe uint anye(std.bxh* _This)
    {
        return (uint)(*(int*)((byte*)_This + 4));
    }

    /// <summary>
    /// Null iterator.
    /// </summary>
    internal static unsafe std.bxl* anyg(std.bxl* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Dereference: the stored value lives 8 bytes into the node.
    /// </summary>
    internal static unsafe DLS.Articulation** anyh(std.bxl* _This)
    {
        return (DLS.Articulation**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Iterators are equal when they hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anyj(std.bxm* _This, std.bxm* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    /// <summary>
    /// Same construction pattern as anxz, taking the head from aofd.
    /// </summary>
    internal static unsafe std.bxi* anyk(std.bxi* _This)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofd((std.byc*)_This, 0, 0);
        return _This;
    }

    /// <summary>
    /// Iterator at the head node, as in anyd.
    /// </summary>
    internal static unsafe std.bws* anyo(std.bxi* _This, std.bws* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Element count at offset 4.
    /// </summary>
    internal static unsafe uint anyp(std.bxi* _This)
    {
        return (uint)(*(int*)((byte*)_This + 4));
    }

    /// <summary>
    /// Removes every node whose stored region equals *_Val_arg, walking forward from the node after
    /// the head until it returns to the head. An empty list, where the head links to itself, is
    /// left untouched.
    /// </summary>
    internal static unsafe void anys(std.bxi* _This, DLS.Region** _Val_arg)
    {
        std.byb* __local__Pnodea;
        std.byb* __local__Saved;
        std.byb* __local__Pnode;
        // The value is copied before the walk, so the test stays correct even if _Val_arg points
        // into a node that gets erased.
        DLS.Region* __local__Val = *_Val_arg;
        __local__Saved = (std.byb*)(*(int*)_This);
        __local__Pnode = (std.byb*)(*(int*)__local__Saved);
        if (__local__Pnode != __local__Saved)
        {
            do
            {
                // Compares the pointer stored at node offset 8 against the saved value.
                if ((DLS.Region*)(uint)(*(int*)((byte*)__local__Pnode + 8)) == __local__Val)
                {
                    // Takes the previous node from offset 4 and moves the cursor to the next node
                    // before unlinking. The cursor therefore never touches the freed node.
                    __local__Pnodea = (std.byb*)(*(int*)((byte*)__local__Pnode + 4));
                    std.byb* __local__Erased = __local__Pnode;
                    __local__Pnode = (std.byb*)(*(int*)__local__Pnode);
                    *(int*)__local__Pnodea = (int)__local__Pnode;
                    *(int*)((byte*)__local__Pnode + 4) = (int)__local__Pnodea;
                    // The node is freed only after both neighbours link to each other. The size
                    // then drops by one per match, so removing A from [A, B, A] leaves [B] with
                    // size 1.
                    delete((void*)__local__Erased);
                    *(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) - 1;
                }
                else
                {
                    // No match: move to the next node through offset 0.
                    __local__Pnode = (std.byb*)(*(int*)__local__Pnode);
                }
            }
            while (__local__Pnode != __local__Saved);
        }
    }

    /// <summary>
    /// Null iterator.
    /// </summary>
    internal static unsafe std.bws* anyt(std.bws* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Dereference to the region stored at node offset 8.
    /// </summary>
    internal static unsafe DLS.Region** anyu(std.bws* _This)
    {
        return (DLS.Region**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Equal when both hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anyw(std.bwt* _This, std.bwt* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    /// <summary>
    /// Unequal when the node pointers differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anyx(std.bwt* _This, std.bwt* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    /// <summary>
    /// Same construction pattern as anxz, taking the head from aoff.
    /// </summary>
    internal static unsafe std.bxn* anyy(std.bxn* _This)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aoff((std.byf*)_This, 0, 0);
        return _This;
    }

    /// <summary>
    /// Iterator at the head node.
    /// </summary>
    internal static unsafe std.bxo* anzb(std.bxn* _This, std.bxo* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Same construction pattern as anxz, taking the head from aofi.
    /// </summary>
    internal static unsafe std.bxk* anzc(std.bxk* _This)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofi((std.byk*)_This, 0, 0);
        return _This;
    }

    /// <summary>
    /// Iterator at the head node.
    /// </summary>
    internal static unsafe std.bww* anzg(std.bxk* _This, std.bww* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Element count at offset 4.
    /// </summary>
    internal static unsafe uint anzh(std.bxk* _This)
    {
        return (uint)(*(int*)((byte*)_This + 4));
    }

    /// <summary>
    /// Null iterator.
    /// </summary>
    internal static unsafe std.bww* anzj(std.bww* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Dereference to the sample stored at node offset 8.
    /// </summary>
    internal static unsafe DLS.Sample** anzk(std.bww* _This)
    {
        return (DLS.Sample**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Equal when both hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anzm(std.bwx* _This, std.bwx* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anzn(std.bwx* _This, std.bwx* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    /// <summary>
    /// Same construction pattern as anxz, taking the head from aofk.
    /// </summary>
    internal static unsafe std.bxj* anzo(std.bxj* _This)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofk((std.byo*)_This, 0, 0);
        return _This;
    }

    /// <summary>
    /// Iterator at the head node.
    /// </summary>
    internal static unsafe std.bwy* anzs(std.bxj* _This, std.bwy* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Element count at offset 4.
    /// </summary>
    internal static unsafe uint anzt(std.bxj* _This)
    {
        return (uint)(*(int*)((byte*)_This + 4));
    }

    /// <summary>
    /// Null iterator.
    /// </summary>
    internal static unsafe std.bwy* anzv(std.bwy* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Dereference to the instrument stored at node offset 8.
    /// </summary>
    internal static unsafe DLS.Instrument** anzw(std.bwy* _This)
    {
        return (DLS.Instrument**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Equal when both hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anzy(std.bwz* _This, std.bwz* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool anzz(std.bwz* _This, std.bwz* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    /// <summary>
    /// Dereference to the RIFF file stored at node offset 8.
    /// </summary>
    internal static unsafe RIFF.File** aoaa(std.bxo* _This)
    {
        return (RIFF.File**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Unequal when the node pointers differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aoac(std.bxp* _This, std.bxp* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    /// <summary>
    /// Frees only the head node. Any other nodes have to be released before this call.
    /// </summary>
    internal static unsafe void aoad(std.bxq* _This)
    {
        delete((void*)(*(int*)_This));
    }

    internal static unsafe void aoae(std.bxr* _This)
    {
        delete((void*)(*(int*)_This));
    }

    internal static unsafe void aoaf(std.bxs* _This)
    {
        delete((void*)(*(int*)_This));
    }

    internal static unsafe void aoag(std.bxt* _This)
    {
        delete((void*)(*(int*)_This));
    }

    internal static unsafe void aoah(std.bxu* _This)
    {
        delete((void*)(*(int*)_This));
    }

    /// <summary>
    /// Iterator at the head node.
    /// </summary>
    internal static unsafe std.bxv* aoai(std.bxh* _This, std.bxv* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Forwards the list to aocq.
    /// </summary>
    internal static unsafe void aoaj(std.bxh* _This)
    {
        aocq(_This);
    }

    /// <summary>
    /// Builds the list from its allocator. _Al is not read, and the head comes from aofa as in
    /// anxz.
    /// </summary>
    internal static unsafe std.bxq* aoak(std.bxq* _This, std.bxw* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofa((std.bxx*)_This, 0, 0);
        return _This;
    }

    internal static unsafe std.bxw* aoal(std.bxw* _This)
    {
        return _This;
    }

    /// <summary>
    /// Frees the head node stored at offset 0.
    /// </summary>
    internal static unsafe void aoam(std.bxx* _This)
    {
        delete((void*)(*(int*)_This));
    }

    /// <summary>
    /// Reinterprets the node so that dereferencing the result reads its next link at offset 0.
    /// </summary>
    internal static unsafe std.bxz** aoan(std.bxz* _Pnode)
    {
        return (std.bxz**)_Pnode;
    }

    /// <summary>
    /// Iterator built from a node. The owning list argument is ignored.
    /// </summary>
    internal static unsafe std.bxl* anyg(std.bxl* _This, std.bxz* _Pnode, std.bxy* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    /// <summary>
    /// Null iterator.
    /// </summary>
    internal static unsafe std.bxm* aoap(std.bxm* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Dereference to the articulation at node offset 8.
    /// </summary>
    internal static unsafe DLS.Articulation** aoaq(std.bxm* _This)
    {
        return (DLS.Articulation**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Equal when both hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aoas(std.bxm* _This, std.bxm* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    /// <summary>
    /// Iterator at the head node.
    /// </summary>
    internal static unsafe std.bxe* aoat(std.bxi* _This, std.bxe* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Forwards the list to aocw.
    /// </summary>
    internal static unsafe void aoav(std.bxi* _This)
    {
        aocw(_This);
    }

    /// <summary>
    /// Allocator-taking constructor. _Al is not read, and the head comes from aofd.
    /// </summary>
    internal static unsafe std.bxr* aoaw(std.bxr* _This, std.bya* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofd((std.byc*)_This, 0, 0);
        return _This;
    }

    /// <summary>
    /// Frees one node; the list's links and size are not changed here.
    /// </summary>
    internal static unsafe void aoax(std.bxr* _This, std.byb* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe std.bya* aoay(std.bya* _This)
    {
        return _This;
    }

    internal static unsafe void aoaz(std.byc* _This)
    {
        delete((void*)(*(int*)_This));
    }

    /// <summary>
    /// Address of the node's next link at offset 0.
    /// </summary>
    internal static unsafe std.byb** aoba(std.byb* _Pnode)
    {
        return (std.byb**)_Pnode;
    }

    /// <summary>
    /// Address of the node's previous link at offset 4.
    /// </summary>
    internal static unsafe std.byb** aobb(std.byb* _Pnode)
    {
        return (std.byb**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Iterator built from a node. The owning list argument is ignored.
    /// </summary>
    internal static unsafe std.bws* anyt(std.bws* _This, std.byb* _Pnode, std.byd* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe std.bwt* aobc(std.bwt* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Copies the node pointer into the other iterator type.
    /// </summary>
    internal static unsafe std.bxb* aobd(std.bwt* _This, std.bxb* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    internal static unsafe DLS.Region** aobe(std.bwt* _This)
    {
        return (DLS.Region**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Returns the raw node pointer held by the iterator.
    /// </summary>
    internal static unsafe std.byb* aobh(std.bxb* _This)
    {
        return (std.byb*)(*(int*)_This);
    }

    /// <summary>
    /// Forwards the list to aodd.
    /// </summary>
    internal static unsafe void aobi(std.bxn* _This)
    {
        aodd(_This);
    }

    /// <summary>
    /// Allocator-taking constructor. The head comes from aoff.
    /// </summary>
    internal static unsafe std.bxs* aobj(std.bxs* _This, std.bye* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aoff((std.byf*)_This, 0, 0);
        return _This;
    }

    internal static unsafe std.bye* aobk(std.bye* _This)
    {
        return _This;
    }

    internal static unsafe void aobl(std.byf* _This)
    {
        delete((void*)(*(int*)_This));
    }

    internal static unsafe std.byh** aobm(std.byh* _Pnode)
    {
        return (std.byh**)_Pnode;
    }

    internal static unsafe std.bxf* aobn(std.bxk* _This, std.bxf* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Forwards the list to aodh.
    /// </summary>
    internal static unsafe void aobp(std.bxk* _This)
    {
        aodh(_This);
    }

    /// <summary>
    /// Allocator-taking constructor. The head comes from aofi.
    /// </summary>
    internal static unsafe std.bxt* aobq(std.bxt* _This, std.byi* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofi((std.byk*)_This, 0, 0);
        return _This;
    }

    internal static unsafe void aobr(std.bxt* _This, std.byj* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe std.byi* aobs(std.byi* _This)
    {
        return _This;
    }

    internal static unsafe void aobt(std.byk* _This)
    {
        delete((void*)(*(int*)_This));
    }

    internal static unsafe std.byj** aobu(std.byj* _Pnode)
    {
        return (std.byj**)_Pnode;
    }

    /// <summary>
    /// Address of the node's previous link at offset 4.
    /// </summary>
    internal static unsafe std.byj** aobv(std.byj* _Pnode)
    {
        return (std.byj**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Iterator built from a node. The owning list argument is ignored.
    /// </summary>
    internal static unsafe std.bww* anzj(std.bww* _This, std.byj* _Pnode, std.byl* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe std.bwx* aobw(std.bwx* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    internal static unsafe DLS.Sample** aobx(std.bwx* _This)
    {
        return (DLS.Sample**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Returns the raw node pointer held by the iterator.
    /// </summary>
    internal static unsafe std.byj* aobz(std.bxc* _This)
    {
        return (std.byj*)(*(int*)_This);
    }

    internal static unsafe std.bxg* aoca(std.bxj* _This, std.bxg* _Result)
    {
        *(int*)_Result = *(int*)_This;
        return _Result;
    }

    /// <summary>
    /// Forwards the list to aodo.
    /// </summary>
    internal static unsafe void aocc(std.bxj* _This)
    {
        aodo(_This);
    }

    /// <summary>
    /// Allocator-taking constructor. The head comes from aofk.
    /// </summary>
    internal static unsafe std.bxu* aocd(std.bxu* _This, std.bym* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofk((std.byo*)_This, 0, 0);
        return _This;
    }

    internal static unsafe void aoce(std.bxu* _This, std.byn* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe std.bym* aocf(std.bym* _This)
    {
        return _This;
    }

    internal static unsafe void aocg(std.byo* _This)
    {
        delete((void*)(*(int*)_This));
    }

    internal static unsafe std.byn** aoch(std.byn* _Pnode)
    {
        return (std.byn**)_Pnode;
    }

    /// <summary>
    /// Address of the node's previous link at offset 4.
    /// </summary>
    internal static unsafe std.byn** aoci(std.byn* _Pnode)
    {
        return (std.byn**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.bwy* anzv(std.bwy* _This, std.byn* _Pnode, std.byp* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe std.bwz* aocj(std.bwz* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    internal static unsafe DLS.Instrument** aock(std.bwz* _This)
    {
        return (DLS.Instrument**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Returns the raw node pointer held by the iterator.
    /// </summary>
    internal static unsafe std.byn* aocm(std.bxd* _This)
    {
        return (std.byn*)(*(int*)_This);
    }

    internal static unsafe std.bxo* aocn(std.bxo* _This, std.byh* _Pnode, std.byg* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe RIFF.File** aoco(std.bxp* _This)
    {
        return (RIFF.File**)(*(int*)_This + 8);
    }

    /// <summary>
    /// Equal when both hold the same node pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aocp(std.bxp* _This, std.bxp* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    /// <summary>
    /// Constructor that calls aofa on itself directly.
    /// </summary>
    internal static unsafe std.bxx* aocr(std.bxx* _This, std.bxw* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofa(_This, 0, 0);
        return _This;
    }

    internal static unsafe void aocs(std.bxx* _This, std.bxz* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Address of the articulation stored at node offset 8.
    /// </summary>
    internal static unsafe DLS.Articulation** aoct(std.bxz* _Pnode)
    {
        return (DLS.Articulation**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.bxm* aoap(std.bxm* _This, std.bxz* _Pnode, std.bxy* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe std.bxa* aocv(std.bxa* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    internal static unsafe std.byc* aocx(std.byc* _This, std.bya* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofd(_This, 0, 0);
        return _This;
    }

    internal static unsafe void aocy(std.byc* _This, std.byb* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Returns _Result unchanged; nothing is written through it.
    /// </summary>
    internal static unsafe std.byq* aocz(std.byc* _This, std.byq* _Result)
    {
        return _Result;
    }

    /// <summary>
    /// Frees the node and ignores _Count, so it releases just one node per call.
    /// </summary>
    internal static unsafe void aoda(std.byq* _This, std.byb* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Address of the region stored at node offset 8.
    /// </summary>
    internal static unsafe DLS.Region** aodb(std.byb* _Pnode)
    {
        return (DLS.Region**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.bwt* aobc(std.bwt* _This, std.byb* _Pnode, std.byd* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe std.bxb* aodc(std.bxb* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Iterator built from a node. The owning list argument is ignored.
    /// </summary>
    internal static unsafe std.bxb* aodc(std.bxb* _This, std.byb* _Pnode, std.byd* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    /// <summary>
    /// Constructor that calls aoff on itself directly.
    /// </summary>
    internal static unsafe std.byf* aode(std.byf* _This, std.bye* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aoff(_This, 0, 0);
        return _This;
    }

    internal static unsafe void aodf(std.byf* _This, std.byh* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Address of the RIFF file stored at node offset 8.
    /// </summary>
    internal static unsafe RIFF.File** aodg(std.byh* _Pnode)
    {
        return (RIFF.File**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// Constructor that calls aofi on itself directly.
    /// </summary>
    internal static unsafe std.byk* aodi(std.byk* _This, std.byi* _Al)
    {
        *(int*)_This = 0;
        *(int*)((byte*)_This + 4) = 0;
        *(int*)_This = (int)aofi(_This, 0, 0);
        return _This;
    }

    internal static unsafe void aodj(std.byk* _This, std.byj* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Returns _Result unchanged; nothing is written through it.
    /// </summary>
    internal static unsafe std.byr* aodk(std.byk* _This, std.byr* _Result)
    {
        return _Result;
    }

    /// <summary>
    /// Frees the node and ignores _Count.
    /// </summary>
    internal static unsafe void aodl(std.byr* _This, std.byj* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }
}
