/*
 * Low-level helpers that work directly on raw 32-bit memory layouts: growable arrays of 32-byte
 * CBank.SoundsGroup records and of 8-byte entries, a token iterator that walks a character range,
 * field accessors for drum kits and remap items, and a singly linked list of remap maps. Each
 * array keeps three 32-bit pointers at offsets 0, 4 and 8 (start, end of used elements, end of
 * storage). The capacity, growth and allocation helpers all read or size against that triple, and
 * the per-element construct helpers fill the slots the allocators return. The tokenizer state
 * holds a range at +60/+64, a validity byte at +68 and the current token string at +72.
 * InitTokenIterator or ReadNextToken must run before the token is read, and TokenIteratorsEqual
 * uses the validity byte so that a finished iterator matches an end iterator. Pointers are stored
 * as int throughout, so every layout here assumes 4-byte addresses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using DrariVio.Librarian;

namespace DrariVio.Librarian {
    internal unsafe static partial class Module1 {
        internal unsafe static CBank.SoundsGroup* ForwardSoundsGroup(CBank.SoundsGroup* _Val) {
            return _Val;
        }

        internal unsafe static std.aqc* GetIteratorTarget(std.aqa* self) {
            // Reads the first 4 bytes of the iterator as the element address. InitEntryIterator
            // stores the address there and AdvanceEntryIterator moves it in 8-byte steps.
            return (std.aqc*)(*(int*)self);
        }

        internal unsafe static boost.app* CopyAssignSeparator(boost.app* self, boost.app* source) {
            // The object is copied piece by piece. vfe handles the two sub-objects at offsets 0
            // and 24, then the bytes at 48, 49 and 56 and the int at 52 are copied raw. Bytes 50
            // and 51 are left as they were.
            vfe((std.cl*)self, (std.cl*)source);
            vfe((std.cl*)((nint)self + 24), (std.cl*)((nint)source + 24));
            *(byte*)((nint)self + 48) = *(byte*)((nint)source + 48);
            *(byte*)((nint)self + 49) = *(byte*)((nint)source + 49);
            *(int*)((nint)self + 52) = *(int*)((nint)source + 52);
            *(byte*)((nint)self + 56) = *(byte*)((nint)source + 56);
            return self;
        }

        /// <summary>
        /// Zeroes only the first int, the stored position; nothing else in the iterator changes.
        /// </summary>
        internal unsafe static std.bm* ClearIterator(std.bm* self) {
            *(int*)self = 0;
            return self;
        }

        internal unsafe static uint SoundsGroupUnusedCapacity(std.kv* self) {
            // Free slots are (storage end at +8 minus used end at +4) divided by 32 through the
            // shift; for example, 96 spare bytes give 3. The subtraction is done in int before the
            // cast to uint.
            return (uint)(*(int*)((nint)self + 8) - *(int*)((nint)self + 4) >> 5);
        }

        internal unsafe static uint SoundsGroupVectorMaxSize(std.kv* self) {
            // 134217727 is uint.MaxValue divided by 32, so any count up to it still fits in 32
            // bits once multiplied by 32: 134217727 * 32 = 4294967264.
            return 134217727u;
        }

        internal unsafe static void DestroySoundsGroupRange(std.kv* self, CBank.SoundsGroup* _First, CBank.SoundsGroup* _Last) {
            CBank.SoundsGroup* pointer = _First;
            // Calls actz once per 32-byte record in the half-open range [_First, _Last). Equal
            // pointers make an empty range with no call. _Last must be reachable from _First in
            // 32-byte steps for the loop to stop.
            if (pointer != (void*)_Last) {
                do {
                    actz(pointer);
                    pointer = (CBank.SoundsGroup*)((nint)pointer + 32);
                } while (pointer != (void*)_Last);
            }
        }

        internal unsafe static uint SoundsGroupGrowTo(std.kv* self, uint _Count) {
            // Current capacity in elements is storage end minus start, divided by 32.
            uint num = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 5);
            uint num2 = num >> 1;
            uint num3;
            // Growth is by half again, so capacity 10 gives 15. If adding the half would pass the
            // 134217727 limit, the candidate becomes 0, which makes the requested _Count the
            // result.
            if (134217727u - num2 < num) {
                num3 = 0u;
            } else {
                num3 = num2 + num;
            }
            uint num4 = num3;
            uint num5;
            // The larger of the candidate and _Count wins. With capacity 10, a _Count of 20
            // returns 20 and a _Count of 12 returns 15.
            if (num4 >= _Count) {
                num5 = num4;
            } else {
                num5 = _Count;
            }
            num4 = num5;
            return num4;
        }

        internal unsafe static std.apv* SoundsGroupAllocatorSelf(std.apv* self) {
            return self;
        }

        internal unsafe static void DeallocateSoundsGroups(std.apv* self, CBank.SoundsGroup* _Ptr, uint _Count) {
            // _Count is ignored and the whole block goes to delete in one call, so _Ptr has to be
            // the start of a block from one of the allocate helpers.
            delete(_Ptr);
        }

        /// <summary>
        /// Zeroing start, used end and storage end gives an empty vector with no storage, so the
        /// size and capacity helpers return 0 for it.
        /// </summary>
        internal unsafe static std.aqf* InitEmptyVector(std.aqf* self) {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
            return self;
        }

        internal unsafe static void SwapAllocators(std.apq* self, std.apq* other) {
        }

        internal unsafe static void ClearEntryVector(std.aps* self) {
            // After aytk runs on the container base, the used-end pointer at +4 is reset to the
            // start at +0. Size becomes 0 while the storage and its end at +8 stay.
            aytk((std._Container_base0*)self);
            *(int*)((nint)self + 4) = *(int*)self;
        }

        internal unsafe static void DestroyEntryRange(std.aps* self, std.aqc* _First, std.aqc* _Last) {
        }

        internal unsafe static std.aqk* EntryAllocatorSelf(std.aqk* self) {
            return self;
        }

        internal unsafe static std.aql* InitEntryVectorStorage(std.aql* self, std.aqk* allocator) {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
            return self;
        }

        internal unsafe static std.aqm* GetEntryAllocator(std.aql* self, std.aqm* allocator) {
            return allocator;
        }

        internal unsafe static void DeallocateEntries(std.aqm* self, std.aqc* _Ptr, uint _Count) {
            delete(_Ptr);
        }

        internal unsafe static std.aqa* InitEntryIterator(std.aqa* self, std.aqc* _Parg, std._Container_base0* _Pvector) {
            *(int*)self = (int)_Parg;
            return self;
        }

        internal unsafe static std.aqc* DereferenceEntryIterator(std.aqa* self) {
            return (std.aqc*)(*(int*)self);
        }

        internal unsafe static std.aqa* AdvanceEntryIterator(std.aqa* self, int _Off) {
            *(int*)self = *(int*)self + (_Off << 3);
            return self;
        }

        /// <summary>
        /// An entry is two 32-bit fields at offsets 0 and 4, and both are zeroed here.
        /// </summary>
        internal unsafe static std.aqc* InitEntry(std.aqc* self) {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }

        internal unsafe static std.cl* GetCurrentToken(boost.aqp* self) {
            // The current token string sits at offset 72 of the iterator state. Its contents are
            // replaced on each ReadNextToken.
            return (std.cl*)((nint)self + 72);
        }

        internal unsafe static boost.aqe* InitTokenIterator(boost.aqp* self) {
            // The position is at +60 and the end at +64. If they differ, the first token is read
            // at once and the validity byte is set from the result. An empty range leaves the byte
            // false, so the iterator compares equal to an end iterator.
            if (*(int*)((nint)self + 60) != *(int*)((nint)self + 64)) {
                ReadNextToken((boost.aqe*)self);
            } else {
                *(bool*)((nint)self + 68) = false;
            }
            return (boost.aqe*)self;
        }

        internal unsafe static std.aqc* AddressOfEntry(std.aqc* _Val) {
            return _Val;
        }

        internal unsafe static uint SoundsGroupCapacity(std.kv* self) {
            // Total slots are (storage end minus start) divided by 32; SoundsGroupUnusedCapacity
            // gives only the free part.
            return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 5);
        }

        internal unsafe static void FreeSoundsGroups(std.apt* self, CBank.SoundsGroup* _Ptr, uint count) {
            delete(_Ptr);
        }

        internal unsafe static CBank.SoundsGroup* AllocateSoundsGroups(std.apv* self, uint _Count) {
            void* pointer = null;
            // A count of 0 returns null without calling @new.
            if (_Count != 0u) {
                // Counts above 134217727 would overflow count * 32 in 32 bits, so ayta is called
                // and null is returned instead of allocating.
                if (134217727u < _Count) {
                    ayta();
                    return null;
                }
                pointer = @new(_Count * 32u);
                // A null from @new also goes through ayta. Both failure paths return null whenever
                // ayta returns.
                if (pointer == null) {
                    ayta();
                    return null;
                }
            }
            return (CBank.SoundsGroup*)pointer;
        }

        internal unsafe static uint SoundsGroupAllocatorMaxSize(std.apv* self) {
            return 134217727u;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool EntryPointerInRange(std.aps* self, std.aqc* _Ptr) {
            int num;
            // True when start (+0) <= _Ptr < used end (+4). A pointer equal to the used end, or
            // one into spare capacity, counts as outside.
            if (!((nuint)(void*)_Ptr >= (uint)(*(int*)((nint)self + 4))) &&
                !((uint)(*(int*)self) > (nuint)(void*)_Ptr)) {
                num = 1;
            } else {
                num = 0;
            }
            return num != 0;
        }

        internal unsafe static void OrphanEntryRange(std.aps* self, std.aqc* first, std.aqc* last) {
        }

        internal unsafe static void FreeEntries(std.aqk* self, std.aqc* _Ptr, uint count) {
            delete(_Ptr);
        }

        internal unsafe static std.aqm* EntryAllocatorCopy(std.aqm* self) {
            return self;
        }

        internal unsafe static std.aqr* InitEmptyEntryVector(std.aqr* self) {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
            return self;
        }

        internal unsafe static boost.aqe* TokenIteratorBase(boost.aqp* self) {
            return (boost.aqe*)self;
        }

        internal unsafe static boost.aqe* TokenIteratorBaseConst(boost.aqp* self) {
            return (boost.aqe*)self;
        }

        internal unsafe static CBank.SoundsGroup* AllocateSoundsGroupsRaw(std.apt* self, uint _Count) {
            void* pointer = null;
            if (_Count != 0u) {
                if (134217727u < _Count) {
                    ayta();
                    return null;
                }
                pointer = @new(_Count * 32u);
                if (pointer == null) {
                    ayta();
                    return null;
                }
            }
            return (CBank.SoundsGroup*)pointer;
        }

        internal unsafe static uint SoundsGroupMaxSizeOf(std.apt* _Al) {
            return 134217727u;
        }

        internal unsafe static uint EntryUnusedCapacity(std.aps* self) {
            // Free entry slots are (storage end minus used end) >> 3, since each entry is 8 bytes;
            // 40 spare bytes give 5.
            return (uint)(*(int*)((nint)self + 8) - *(int*)((nint)self + 4) >> 3);
        }

        internal unsafe static uint EntryVectorMaxSize(std.aps* self) {
            // 536870911 is uint.MaxValue divided by 8, so count << 3 stays within 32 bits:
            // 536870911 * 8 = 4294967288.
            return 536870911u;
        }

        internal unsafe static uint EntryGrowTo(std.aps* self, uint _Count) {
            // Uses the same growth rule as SoundsGroupGrowTo, on 8-byte entries. Capacity 8 grows
            // to 12, or to _Count if that is larger, and near the 536870911 limit _Count itself is
            // returned.
            uint num = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
            uint num2 = num >> 1;
            uint num3;
            if (536870911u - num2 < num) {
                num3 = 0u;
            } else {
                num3 = num2 + num;
            }
            uint num4 = num3;
            uint num5;
            if (num4 >= _Count) {
                num5 = num4;
            } else {
                num5 = _Count;
            }
            num4 = num5;
            return num4;
        }

        internal unsafe static void InitializeToken(boost.aqe* self) {
            // Runs only while no token is held (validity byte 0). An iterator that already holds a
            // token is left alone, so repeated calls do not skip tokens.
            if (*(byte*)((nint)self + 68) == 0) {
                bool value;
                void* ptr = (void*)((nint)self + 64);
                bool flag;
                void* ptr2 = (void*)((nint)self + 60);
                // When the position equals the end there is nothing to read and the byte stays
                // false. Otherwise adaf receives the state (as the separator at offset 0), a
                // pointer to the position so it can advance it, the end by value and the token
                // buffer. Its result becomes the validity byte.
                flag = (*(int*)ptr2 != *(int*)ptr) ? true : false;
                if (flag) {
                    value = adaf((boost.app*)self, (std.bm*)ptr2, *(std.bm*)ptr, (std.cl*)((nint)self + 72));
                } else {
                    value = false;
                }
                *(bool*)((nint)self + 68) = value;
            }
        }

        internal unsafe static uint SoundsGroupMaxCount(std.apt* self) {
            return 134217727u;
        }

        internal unsafe static void ResetSeparator(boost.app* self) {
        }

        internal unsafe static uint EntryCapacity(std.aps* self) {
            // Entry capacity is (storage end minus start) divided by 8.
            return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
        }

        internal unsafe static std.aqc* AllocateEntries(std.aqm* self, uint _Count) {
            void* pointer = null;
            if (_Count != 0u) {
                // Follows the same pattern as the 32-byte allocators, with an 8-byte element and a
                // 536870911 limit; 10 entries need _Count << 3 = 80 bytes.
                if (536870911u < _Count) {
                    ayta();
                    return null;
                }
                pointer = @new(_Count << 3);
                if (pointer == null) {
                    ayta();
                    return null;
                }
            }
            return (std.aqc*)pointer;
        }

        internal unsafe static uint EntryAllocatorMaxSize(std.aqm* self) {
            return 536870911u;
        }

        /// <summary>
        /// Applies the same checks and sizing as AllocateEntries.
        /// </summary>
        internal unsafe static std.aqc* AllocateEntriesRaw(std.aqk* self, uint _Count) {
            void* pointer = null;
            if (_Count != 0u) {
                if (536870911u < _Count) {
                    ayta();
                    return null;
                }
                pointer = @new(_Count << 3);
                if (pointer == null) {
                    ayta();
                    return null;
                }
            }
            return (std.aqc*)pointer;
        }

        internal unsafe static uint EntryMaxSizeOf(std.aqk* _Al) {
            return 536870911u;
        }

        internal unsafe static uint EntryMaxCount(std.aqk* self) {
            return 536870911u;
        }

        internal unsafe static std.cx* AddressOfString(std.cx* _Val) {
            return _Val;
        }

        internal unsafe static void ConstructString(std.ajl* self, std.cx* _Ptr, std.cx* _V0) {
            // ConstructString forwards to ConstructStringAtCopy, and ConstructStringCopy forwards
            // to ConstructStringAt; both targets run the same steps.
            ConstructStringAtCopy((std.ajj*)self, _Ptr, _V0);
        }

        internal unsafe static void ConstructStringCopy(std.ajl* self, std.cx* _Ptr, std.cx* _V0) {
            ConstructStringAt((std.ajj*)self, _Ptr, _V0);
        }

        internal unsafe static CBank.SoundsGroup* AddressOfSoundsGroup(CBank.SoundsGroup* _Val) {
            return _Val;
        }

        internal unsafe static void ConstructSoundsGroup(std.apv* self, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            // flag turns true only after vcm returns. If vcm throws, the finally block passes _Ptr
            // to the two-argument delete and the exception continues. A null _Ptr skips vcm and
            // counts as success.
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void ConstructSoundsGroupCopy(std.apv* self, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            // Identical to ConstructSoundsGroup; the same guard pattern repeats in each
            // SoundsGroup construct helper below.
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static boost.aqd* InitTokenizer(boost.aqd* self, std.cl* c, boost.app* f) {
            sbyte* ptr;
            // When the int at c+20 is below 16, the characters sit inline starting at c; otherwise
            // c holds a pointer to them. The same test is repeated for the second read.
            sbyte* ptr2 = ((16u > (uint)(*(int*)((nint)c + 20))) ? ((sbyte*)c) : (*(sbyte**)c));
            *(int*)self = (int)ptr2;
            ptr = ((16u > (uint)(*(int*)((nint)c + 20))) ? ((sbyte*)c) : (*(sbyte**)c));
            *(int*)((nint)self + 4) = (int)(*(int*)((nint)c + 16) + (nint)ptr);
            // acww copies the separator into the tokenizer at offset 8.
            acww((boost.app*)((nint)self + 8), f);
            return (boost.aqd*)self;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool TokenIteratorsDiffer(boost.aqp* lhs, boost.aqp* rhs) {
            // Returns the negation of TokenIteratorsEqual.
            return !TokenIteratorsEqual((boost.aqe*)lhs, (boost.aqe*)rhs) ? true : false;
        }

        /// <summary>
        /// Runs the same loop as DestroySoundsGroupRange, but takes no vector object.
        /// </summary>
        internal unsafe static void DestroySoundsGroups(CBank.SoundsGroup* _First, CBank.SoundsGroup* _Last, std.apv* _Al) {
            CBank.SoundsGroup* pointer = _First;
            if (pointer != (void*)_Last) {
                do {
                    actz(pointer);
                    pointer = (CBank.SoundsGroup*)((nint)pointer + 32);
                } while (pointer != (void*)_Last);
            }
        }

        internal unsafe static std.aqc* ForwardEntry(std.aqc* _Val) {
            return _Val;
        }

        internal unsafe static void DestroyEntries(std.aqc* _First, std.aqc* _Last, std.aqm* _Al) {
        }

        internal unsafe static std.cl* TokenOf(boost.aqe* f) {
            return (std.cl*)((nint)f + 72);
        }

        internal unsafe static void IncrementTokenIterator(boost.aqe* f) {
            // Advancing only reads the next token. Once adaf returns false, the validity byte
            // drops and the iterator equals an end iterator.
            ReadNextToken(f);
        }

        /// <summary>
        /// hint is ignored; the checks match the other 32-byte allocators.
        /// </summary>
        internal unsafe static CBank.SoundsGroup* AllocateSoundsGroupBlock(uint _Count, CBank.SoundsGroup* hint) {
            void* pointer = null;
            if (_Count != 0u) {
                if (134217727u < _Count) {
                    ayta();
                    return null;
                }
                pointer = @new(_Count * 32u);
                if (pointer == null) {
                    ayta();
                    return null;
                }
            }
            return (CBank.SoundsGroup*)pointer;
        }

        /// <summary>
        /// hint is ignored; the checks match the other 8-byte allocators.
        /// </summary>
        internal unsafe static std.aqc* AllocateEntryBlock(uint _Count, std.aqc* hint) {
            void* pointer = null;
            if (_Count != 0u) {
                if (536870911u < _Count) {
                    ayta();
                    return null;
                }
                pointer = @new(_Count << 3);
                if (pointer == null) {
                    ayta();
                    return null;
                }
            }
            return (std.aqc*)pointer;
        }

        /// <summary>
        /// Reads one token from the range +60..+64 into the string at +72, letting adaf move the
        /// position. The boolean result goes to +68, which TokenIteratorsEqual and InitializeToken
        /// test.
        /// </summary>
        internal unsafe static void ReadNextToken(boost.aqe* self) {
            *(bool*)((nint)self + 68) = adaf((boost.app*)self, (std.bm*)((nint)self + 60), *(std.bm*)((nint)self + 64), (std.cl*)((nint)self + 72));
        }

        internal unsafe static std.cl* CurrentTokenOf(boost.aqe* self) {
            return (std.cl*)((nint)self + 72);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsSeparatorSpace(sbyte c) {
            // isspace and ispunct from the C runtime return nonzero for whitespace and for
            // punctuation, and the result is folded to a bool. IsSpaceChar and IsPunctChar below
            // run the same tests.
            return (isspace(c) == 0) ? false : true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsSeparatorPunct(sbyte c) {
            return (ispunct(c) == 0) ? false : true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsSpaceChar(sbyte c) {
            return (isspace(c) == 0) ? false : true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsPunctChar(sbyte c) {
            return (ispunct(c) == 0) ? false : true;
        }

        internal unsafe static std.cx* ForwardString(std.cx* _Arg) {
            return _Arg;
        }

        internal unsafe static void AllocatorConstructString(std.ajj* _Al, std.cx* _Ptr, std.cx* _V0) {
            ConstructStringAtCopy(_Al, _Ptr, _V0);
        }

        internal unsafe static std.cx* ForwardStringArg(std.cx* _Arg) {
            return _Arg;
        }

        internal unsafe static void AllocatorConstructStringCopy(std.ajj* _Al, std.cx* _Ptr, std.cx* _V0) {
            ConstructStringAt(_Al, _Ptr, _V0);
        }

        internal unsafe static CBank.SoundsGroup* ForwardSoundsGroupArg(CBank.SoundsGroup* _Arg) {
            return _Arg;
        }

        internal unsafe static void AllocatorConstructSoundsGroup(std.apt* _Al, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static CBank.SoundsGroup* MoveSoundsGroupArg(CBank.SoundsGroup* _Arg) {
            return _Arg;
        }

        internal unsafe static void AllocatorConstructSoundsGroupCopy(std.apt* _Al, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool TokenIteratorsEqualUnary(boost.aqe* f1, boost.aqe* f2, boost.mpl.ii tag) {
            return TokenIteratorsEqual(f1, f2);
        }

        internal unsafe static std._Nonscalar_ptr_iterator_tag SoundsGroupIteratorCategory(CBank.SoundsGroup* first, CBank.SoundsGroup* last) {
            return default(std._Nonscalar_ptr_iterator_tag);
        }

        internal unsafe static void DestroySoundsGroups(CBank.SoundsGroup* _First, CBank.SoundsGroup* _Last, std.apv* _Al, std._Nonscalar_ptr_iterator_tag tag) {
            if (_First != (void*)_Last) {
                do {
                    actz(_First);
                    _First = (CBank.SoundsGroup*)((nint)_First + 32);
                } while (_First != (void*)_Last);
            }
        }

        internal unsafe static CBank.SoundsGroup* MoveSoundsGroupsUninitialized(CBank.SoundsGroup* _First, CBank.SoundsGroup* _Last, CBank.SoundsGroup* _Dest, std.apv* _Al) {
            // The tag carries no data and is only passed along.
            std._Nonscalar_ptr_iterator_tag typ = default(std._Nonscalar_ptr_iterator_tag);
            std._Nonscalar_ptr_iterator_tag typ2 = default(std._Nonscalar_ptr_iterator_tag);
            typ = typ2;
            // Forwards to adbx with an extra 0 argument and returns the pointer adbx returns.
            return adbx(_First, _Last, _Dest, _Al, 0, typ);
        }

        internal unsafe static std.aqc* ForwardEntryArg(std.aqc* _Arg) {
            return _Arg;
        }

        internal unsafe static std.aqc* MoveEntryArg(std.aqc* _Arg) {
            return _Arg;
        }

        internal unsafe static std._Nonscalar_ptr_iterator_tag EntryIteratorCategory(std.aqc* first, std.aqc* last) {
            return default(std._Nonscalar_ptr_iterator_tag);
        }

        internal unsafe static void DestroyEntries(std.aqc* _First, std.aqc* _Last, std.aqm* _Al, std._Nonscalar_ptr_iterator_tag tag) {
        }

        internal unsafe static std.aqc* MoveEntriesUninitialized(std.aqc* _First, std.aqc* _Last, std.aqc* _Dest, std.aqm* _Al) {
            std._Nonscalar_ptr_iterator_tag typ = default(std._Nonscalar_ptr_iterator_tag);
            std._Nonscalar_ptr_iterator_tag typ2 = default(std._Nonscalar_ptr_iterator_tag);
            typ = typ2;
            // Entry counterpart of MoveSoundsGroupsUninitialized, forwarding to adcb in the same
            // way.
            return adcb(_First, _Last, _Dest, _Al, 0, typ);
        }

        internal unsafe static void ClearTokenString(std.cl* token) {
        }

        internal unsafe static void AssignTokenString(std.cl* token, sbyte* text) {
        }

        internal unsafe static void AssignTokenRange(std.bm b, std.bm e, std.cl* t) {
            // Passes the token buffer first, then the begin and end positions, to uvp.
            uvp(t, b, e);
        }

        internal unsafe static void ConstructStringAt(std.ajj* self, std.cx* _Ptr, std.cx* _Val) {
            bool flag = false;
            try {
                // The ints at +16 and +20 are zeroed before uvz and uvl run, so those calls start
                // from known values instead of whatever the raw slot held.
                if (_Ptr != null) {
                    *(int*)((nint)_Ptr + 16) = 0;
                    *(int*)((nint)_Ptr + 20) = 0;
                    uvz(_Ptr, false, 0u);
                    uvl(_Ptr, _Val, 0u, uint.MaxValue);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void ConstructSoundsGroupAt(std.apt* self, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _Val) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _Val);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        /// <summary>
        /// Runs the same steps as ConstructStringAt.
        /// </summary>
        internal unsafe static void ConstructStringAtCopy(std.ajj* self, std.cx* _Ptr, std.cx* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    *(int*)((nint)_Ptr + 16) = 0;
                    *(int*)((nint)_Ptr + 20) = 0;
                    uvz(_Ptr, false, 0u);
                    uvl(_Ptr, _V0, 0u, uint.MaxValue);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void ConstructSoundsGroupAtCopy(std.apt* self, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool TokenIteratorsEqual(boost.aqe* lhs, boost.aqe* rhs) {
            bool flag;
            // Two iterators that both hold a token are equal only when both position (+60) and end
            // (+64) match; the token text itself is not compared.
            byte rhsValid = *(byte*)((nint)rhs + 68);
            if (rhsValid != 0 && *(byte*)((nint)lhs + 68) != 0) {
                if ((*(int*)((nint)rhs + 60) == *(int*)((nint)lhs + 60)) ? true : false) {
                    if ((*(int*)((nint)rhs + 64) == *(int*)((nint)lhs + 64)) ? true : false) {
                        flag = true;
                    } else {
                        flag = false;
                    }
                } else {
                    flag = false;
                }
            } else {
                // If either iterator lacks a token, the flag bytes are compared directly. Flags 0
                // and 0 give true, so two finished iterators match, while flags 0 and 1 give
                // false.
                flag = rhsValid == *(byte*)((nint)lhs + 68);
            }
            return flag ? true : false;
        }

        internal unsafe static void DestroySoundsGroupAt(std.apv* self, CBank.SoundsGroup* _Ptr) {
            actz(_Ptr);
        }

        internal unsafe static CBank.SoundsGroup* NullSoundsGroup(CBank.SoundsGroup* value) {
            // Ignores its argument and always returns null.
            return null;
        }

        internal unsafe static void DestroyEntryAt(std.aqm* self, std.aqc* _Ptr) {
        }

        internal unsafe static std.aqc* NullEntry(std.aqc* value) {
            return null;
        }

        internal unsafe static void AllocatorDestroySoundsGroup(std.apt* _Al, CBank.SoundsGroup* _Ptr) {
            actz(_Ptr);
        }

        internal unsafe static void PlaceSoundsGroup(std.apv* self, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void AllocatorDestroyEntry(std.aqk* _Al, std.aqc* _Ptr) {
        }

        internal unsafe static void PlaceEntry(std.aqm* self, std.aqc* _Ptr, std.aqc* _V0) {
            // Copies the entry as its two 32-bit fields at offsets 0 and 4; a null _Ptr skips the
            // copy.
            bool flag = false;
            try {
                if (_Ptr != null) {
                    *(int*)_Ptr = *(int*)_V0;
                    *(int*)((nint)_Ptr + 4) = *(int*)((nint)_V0 + 4);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void DestroySoundsGroupElement(std.apt* self, CBank.SoundsGroup* _Ptr) {
            actz(_Ptr);
        }

        internal unsafe static CBank.SoundsGroup* ForwardSoundsGroupValue(CBank.SoundsGroup* _Arg) {
            return _Arg;
        }

        internal unsafe static void EmplaceSoundsGroup(std.apt* _Al, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void DestroyEntryElement(std.aqk* self, std.aqc* _Ptr) {
        }

        internal unsafe static std.aqc* AddressOfEntryArg(std.aqc* _Arg) {
            return _Arg;
        }

        internal unsafe static void EmplaceEntry(std.aqk* _Al, std.aqc* _Ptr, std.aqc* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    *(int*)_Ptr = *(int*)_V0;
                    *(int*)((nint)_Ptr + 4) = *(int*)((nint)_V0 + 4);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void* DeleteSoundsGroup(CBank.SoundsGroup* self, uint flags) {
            // actz runs on the record in every case. Memory is freed only when bit 0 of flags is
            // set, so flags 0 leaves the storage to the caller. The same pointer is returned even
            // after it is freed.
            actz(self);
            if ((flags & 1u) != 0u) {
                delete(self);
            }
            return (void*)self;
        }

        internal unsafe static void PushSoundsGroup(std.apt* self, CBank.SoundsGroup* _Ptr, CBank.SoundsGroup* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    vcm(_Ptr, _V0);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        internal unsafe static void PushEntry(std.aqk* self, std.aqc* _Ptr, std.aqc* _V0) {
            bool flag = false;
            try {
                if (_Ptr != null) {
                    *(int*)_Ptr = *(int*)_V0;
                    *(int*)((nint)_Ptr + 4) = *(int*)((nint)_V0 + 4);
                }
                flag = true;
            } finally {
                if (!flag) {
                    delete((void*)_Ptr, _Ptr);
                }
            }
        }

        /// <summary>
        /// proxy is ignored; the entry is copied as two ints.
        /// </summary>
        internal unsafe static std.aqc* CopyEntry(std.aqc* self, std.aqc* _Right, void** proxy) {
            *(int*)self = *(int*)_Right;
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            return self;
        }

        internal unsafe static int* ForwardInt(int* _Arg) {
            return _Arg;
        }

        internal unsafe static void RegisterAtExit() {
            // Registers adcs through _atexit_m.
            _atexit_m(&adcs);
        }

        /// <summary>
        /// Stores wNumber as a 16-bit value at offset 8 of the multi-sample.
        /// </summary>
        internal unsafe static void SetMultiSampleNumber(CPCMOsc.CMultiSample* self, ushort wNumber) {
            *(ushort*)((nint)self + 8) = wNumber;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool IsDrumKitExtended(CPCMDrumKit* self) {
            // The flag is bit 15 of the ushort at offset 3096, so any value of 0x8000 or above
            // gives true.
            return *(ushort*)((nint)self + 3096) >> 15 != 0;
        }

        internal unsafe static CPCMDrumKit.CPart* GetDrumKitPart(CPCMDrumKit* self, int iIdx) {
            // Parts start at offset 3100. The same bit picks a stride of 34 bytes when set and 26
            // when clear, so part 2 is at offset 3168 or 3152. iIdx is not range-checked here.
            return (*(ushort*)((nint)self + 3096) >> 15 == 0) ? ((CPCMDrumKit.CPart*)((nint)self + iIdx * 26 + 3100)) : ((CPCMDrumKit.CPart*)((nint)self + iIdx * 34 + 3100));
        }

        /// <summary>
        /// Packs the bank into the top 8 bits and the index into the low 16, leaving bits 16-23
        /// zero; bank 2 with index 0x0105 gives 0x02000105.
        /// </summary>
        internal unsafe static void SetRemapSource(SMSRemapTableItem* self, byte byBank, ushort wIndex) {
            *(int*)self = (byBank << 24) | wIndex;
        }

        /// <summary>
        /// Uses the same packing at offset 4 for the target half of the item.
        /// </summary>
        internal unsafe static void SetRemapTarget(SMSRemapTableItem* self, byte byBank, ushort wIndex) {
            *(int*)((nint)self + 4) = (byBank << 24) | wIndex;
        }

        internal unsafe static byte GetRemapSourceBank(SMSRemapTableItem* self) {
            // On a little-endian machine, byte 3 is the top byte of the int at offset 0, which is
            // where SetRemapSource put the bank.
            return *(byte*)((nint)self + 3);
        }

        internal unsafe static ushort GetRemapSourceIndex(SMSRemapTableItem* self) {
            // Truncating the int to 16 bits gives back the index.
            return (ushort)(*(int*)self);
        }

        internal unsafe static byte GetRemapTargetBank(SMSRemapTableItem* self) {
            // Byte 7 is the top byte of the int at offset 4, which holds the target bank.
            return *(byte*)((nint)self + 7);
        }

        internal unsafe static ushort GetRemapTargetIndex(SMSRemapTableItem* self) {
            return (ushort)(*(int*)((nint)self + 4));
        }

        /// <summary>
        /// Stores the result of acsz in fty; InitFug does the same for fug, and InitFub stores the
        /// result of acsx in fub.
        /// </summary>
        internal static void InitFty() {
            fty = acsz();
        }

        internal static void InitFug() {
            fug = acsz();
        }

        internal static void InitFub() {
            fub = acsx();
        }

        /// <summary>
        /// Node layout is previous node at +0, map at +4 and next node at +8. A new node starts
        /// with no next node.
        /// </summary>
        internal unsafe static CMSRemapper.SMapsListNode* InitMapsListNode(CMSRemapper.SMapsListNode* self, CMSRemapper.SMapsListNode* poPreviousNode, SMSRemapTable* poMap) {
            *(int*)self = (int)poPreviousNode;
            *(int*)((nint)self + 4) = (int)poMap;
            *(int*)((nint)self + 8) = 0;
            return self;
        }

        internal unsafe static void DeleteMapsListTail(CMSRemapper.SMapsListNode* self) {
            // Frees every node after this one, deepest first, because the recursion runs before
            // delete; self is not freed.
            CMSRemapper.SMapsListNode* pointer = (CMSRemapper.SMapsListNode*)(*(int*)((nint)self + 8));
            if (pointer != null) {
                DeleteMapsListTail(pointer);
                delete(pointer);
            }
        }

        internal unsafe static uint CountMapsListNodes(CMSRemapper.SMapsListNode* self) {
            // Starts at 1 to count self, then follows the +8 links until null, so a node with two
            // successors gives 3.
            uint num = 1u;
            CMSRemapper.SMapsListNode* pointer = (CMSRemapper.SMapsListNode*)(*(int*)((nint)self + 8));
            if (pointer != null) {
                do {
                    num = num + 1u;
                    CMSRemapper.SMapsListNode* pointer2 = (CMSRemapper.SMapsListNode*)(*(int*)((nint)pointer + 8));
                    pointer = pointer2;
                } while (pointer != null);
            }
            return num;
        }

        internal unsafe static void* DeleteMapsListNode(CMSRemapper.SMapsListNode* self, uint flags) {
            // Each following node is deleted with flags 1, so the whole tail is freed recursively;
            // self is then freed only if bit 0 of flags is set.
            CMSRemapper.SMapsListNode* pointer = (CMSRemapper.SMapsListNode*)(*(int*)((nint)self + 8));
            if (pointer != null) {
                DeleteMapsListNode(pointer, 1u);
            }
            if ((flags & 1u) != 0u) {
                delete(self);
            }
            return (void*)self;
        }
    }
}
