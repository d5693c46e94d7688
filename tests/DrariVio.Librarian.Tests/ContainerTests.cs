/*
 * These tests drive Module1's container routines directly on unmanaged memory, using vectors of
 * pointers, of shared-pointer pairs, of bits and of 32-byte group records, plus a move over a
 * range of recursion records. Each test builds or zeroes the container header by hand and reads
 * its fields back as raw ints. The first field is the storage start and the second is its end, so
 * the end minus the start gives the used bytes. Every address is cast to int, so the layout
 * assumes 4-byte pointers.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ContainerTests
{
    [Fact]
    public void PointerVectorPushBackGrowsAndKeepsOrder()
    {
        // The 12 bytes are the vector header, and ConstructPointerVector must fill it before any
        // PushBack.
        byte* v = (byte*)Marshal.AllocHGlobal(12);
        Module1.ConstructPointerVector((std.bnt*)v);
        for (int i = 1; i <= 5; i++)
        {
            // The values 16, 32 … 80 are fake pointers that are only stored and compared, never
            // dereferenced.
            std.ku* value = (std.ku*)(i * 16);
            Module1.PushBack((std.bnt*)v, &value);
        }
        Assert.Equal(5u, Module1.Size((std.bnt*)v));
        for (uint i = 0; i < 5; i++)
        {
            // ElementAt returns the slot's address, and reading it as int gives the stored
            // pointer: slot 2 holds (2 + 1) × 16 = 48.
            Assert.Equal((int)((i + 1) * 16), *(int*)Module1.ElementAt((std.bnt*)v, i));
        }
        // Pushing an element of the vector itself while it must grow copies the right value.
        Module1.PushBack((std.bnt*)v, Module1.ElementAt((std.bnt*)v, 1));
        // Slot 1 held 32, so the new sixth element at index 5 must be 32 too.
        Assert.Equal(32, *(int*)Module1.ElementAt((std.bnt*)v, 5));
        // Tidy releases the element storage while the header still points at it, so it must run
        // before FreeHGlobal.
        Module1.Tidy((std.bnt*)v);
        Marshal.FreeHGlobal((IntPtr)v);
    }

    [Fact]
    public void SharedPtrVectorInsertCountsReferences()
    {
        byte* v = (byte*)Marshal.AllocHGlobal(12);
        // The counter block is three ints, and counter[1] starts at 1; inserting three copies
        // raises it to 4, one per copy.
        int* counter = (int*)Marshal.AllocHGlobal(12);
        counter[0] = 0; counter[1] = 1; counter[2] = 1;
        // The 64-bit pair keeps the marker 0x1234 in its low word and the counter block's address
        // in its high word.
        long sp = ((long)(int)counter << 32) | 0x1234;
        *(int*)v = 0; *(int*)(v + 4) = 0; *(int*)(v + 8) = 0;
        byte* result = stackalloc byte[4];
        std.iz where = default;
        Module1.Insert((std.nu*)v, (std.im*)result, where, 3u, (boost.jo*)&sp);
        // Three inserted elements of 8 bytes each span 24 bytes.
        Assert.Equal(24, *(int*)(v + 4) - *(int*)v);
        Assert.Equal(4, counter[1]);
        // Offset 16 is the third element's first word, which holds the copied marker.
        Assert.Equal(0x1234, *(int*)(*(int*)v + 16));
        Marshal.FreeHGlobal((IntPtr)v);
        Marshal.FreeHGlobal((IntPtr)counter);
    }
}

public unsafe class MoreContainerTests
{
    [Fact]
    public void BitVectorResizeFillsNewBitsAndKeepsOldOnes()
    {
        byte* v = stackalloc byte[16];
        for (int i = 0; i < 16; i++) v[i] = 0;
        bool t = true, f = false;
        // The first call grows to 5 bits filled with true, and the second grows to 40 bits filled
        // with false.
        Module1.ajkx((std.auj*)v, 5u, &t);
        Module1.ajkx((std.auj*)v, 40u, &f);
        Assert.Equal(40u, Module1.BitVectorSize((std.auj*)v));
        // 40 bits need two 32-bit words, which is 8 bytes.
        Assert.Equal(8, *(int*)(v + 4) - *(int*)v);
        // The five set bits give 0x1F in word 0, and the 35 false bits leave word 1 at 0.
        Assert.Equal(0x1Fu, **(uint**)v);
        Assert.Equal(0u, *(*(uint**)v + 1));
        // Shrinking keeps only the words the bits need.
        Module1.ajkx((std.auj*)v, 3u, &t);
        Assert.Equal(4, *(int*)(v + 4) - *(int*)v);
    }

    [Fact]
    public void RecursionInfoMoveCopiesTheSubMatches()
    {
        byte* src = stackalloc byte[56];
        byte* dst = stackalloc byte[56];
        for (int i = 0; i < 56; i++) { src[i] = 0; dst[i] = 0; }
        int* subs = (int*)Marshal.AllocHGlobal(36);
        for (int i = 0; i < 9; i++) subs[i] = i;
        *(int*)src = 3;
        *(int*)(src + 8) = (int)subs;
        *(int*)(src + 12) = (int)(subs + 9);
        *(int*)(src + 16) = (int)(subs + 9);
        // One 56-byte record moves from src to dst, and the call returns the end of the
        // destination range.
        byte* end = (byte*)Module1.ajkl((boost.re_detail.ana*)src, (boost.re_detail.ana*)(src + 56), (boost.re_detail.ana*)dst, null);
        Assert.Equal((int)(dst + 56), (int)end);
        Assert.Equal(3, *(int*)dst);
        // The destination gets its own sub-match buffer rather than src's pointer.
        Assert.NotEqual(*(int*)(src + 8), *(int*)(dst + 8));
        // All 9 ints, 36 bytes, were copied.
        Assert.Equal(36, *(int*)(dst + 12) - *(int*)(dst + 8));
        Assert.Equal(8, ((int*)*(int*)(dst + 8))[8]);
    }

    [Fact]
    public void SoundsGroupPushBackCopiesNameAndWordsWhileGrowing()
    {
        byte* v = stackalloc byte[12];
        for (int i = 0; i < 12; i++) v[i] = 0;
        byte* group = stackalloc byte[32];
        sbyte* name = stackalloc sbyte[] { (sbyte)'P', (sbyte)'i', (sbyte)'a', (sbyte)'n', (sbyte)'o', 0 };
        // The name string fills the first 24 bytes of the 32-byte record, and the two words follow
        // at +24 and +28.
        Module1.ConstructString((std.cl*)group, name);
        *(int*)(group + 24) = 11;
        *(int*)(group + 28) = 22;
        for (int n = 0; n < 3; n++)
        {
            Module1.SoundsGroupVectorPushBack((std.kv*)v, (DrariVio.Librarian.CBank.SoundsGroup*)group);
        }
        // An element of the vector itself, pushed while the vector must grow.
        Module1.SoundsGroupVectorPushBack((std.kv*)v, (DrariVio.Librarian.CBank.SoundsGroup*)(*(int*)v + 32));
        // Four records of 32 bytes each.
        Assert.Equal(4 * 32, *(int*)(v + 4) - *(int*)v);
        // Record 3 is the copy of record 1, which was pushed from inside the vector.
        byte* last = (byte*)(*(int*)v + 96);
        // Offset 16 is the string's length, 5 for "Piano".
        Assert.Equal(5, *(int*)(last + 16));
        Assert.Equal((sbyte)'P', *(sbyte*)last);
        Assert.Equal(22, *(int*)(last + 28));
    }
}
