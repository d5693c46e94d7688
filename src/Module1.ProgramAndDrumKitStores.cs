/*
 * Raw-memory helpers for program stores and drum-kit stores. They include an in-place rotation of
 * a char range, conversion between a flat index and a bank/position pair, and creation and
 * teardown of the map pointer each store keeps at byte offset 172. A family of list, allocator and
 * copy helpers works over 8-byte entries. Lists are read as three 32-bit words at offsets 0, 4 and
 * 8: size is (word 4 minus word 0) / 8 and capacity is (word 8 minus word 0) / 8. Entries and
 * shared holders keep a counter word at offset 4, which is passed to vbt only when it is nonzero.
 * The drum-kit helpers mirror the program helpers with their own map routines.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{

internal static unsafe void RotateChars(
char* first,char* mid,char* last,
int* unused1,char* unused2)

{
  // Rotates [first, last) left so the char at mid becomes the first one, using gcd(length, shift)
  // swap cycles instead of a temporary buffer. For "abcde" with shift 2 the gcd is 1 and one cycle
  // from index 1 swaps positions 1↔3, 3↔0, 0↔2 and 2↔4, giving "cdeab".
  int shift = (int)(mid - first);
  int length = (int)(last - first);
  // The loop below is Euclid's algorithm: afterwards cycles holds gcd(length, shift), and that is
  // the number of independent swap cycles.
  int cycles = length;
  int divisor = shift;
  while (divisor != 0) {
    int remainder = cycles % divisor;
    cycles = divisor;
    divisor = remainder;
  }
  // A gcd equal to length means shift is 0 or length, and a gcd of 0 means an empty range; nothing
  // moves in any of these cases.
  if (cycles < length && 0 < cycles) {
    // Cycles start at first+gcd and go down to first+1; these cover every residue modulo the gcd,
    // so each char is visited exactly once.
    char* start = first + cycles;
    do {
      char* hole = start;
      char* next = start + shift;
      // Wraps the first step when start+shift lands exactly on last.
      if (next == last) {
        next = first;
      }
      do {
        char saved = *hole;
        *hole = *next;
        *next = saved;
        hole = next;
        // Each step advances by shift and wraps back past first, so next stays inside the range as
        // long as shift does not exceed length.
        int remaining = (int)(last - next);
        if (shift < remaining) {
          next = next + shift;
        }
        else {
          next = first + (shift - remaining);
        }
      } while (next != start);
      cycles = cycles - 1;
      start = start - 1;
    } while (0 < cycles);
  }
}



internal static unsafe void AddDistance(
char* first,char* last,int* offset,
std.random_access_iterator_tag category)

{
  *offset = (int)(*offset + (last - first));
}



internal static unsafe void AdvanceCharPointer(
char** where,int offset,
std.random_access_iterator_tag category)

{
  *where += offset;
}



internal static unsafe void InitializeHgf()

{
  hgf = acsz();
}



internal static unsafe void InitializeHhk()

{
  hhk = acsz();
}



internal static unsafe void InitializeHgv()

{
  hgv = acsx();
}



[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool ProtocolsEqual(
DrariVio.Librarian.SoundsBankMIDIProtocol* protocol,DrariVio.Librarian.SoundsBankMIDIProtocol* other)

{
  // Only the first 32-bit word of each protocol is compared; any bytes after it are ignored.
  return *(int*)protocol == *(int*)other;
}



internal static unsafe void SetLoadingError(
DrariVio.Librarian.SingleSoundStorage* storage,[MarshalAs(UnmanagedType.U1)]
bool error)

{
  *(bool*)((byte*)storage + 61) = error;
}



internal static unsafe byte GetMapType(
DrariVio.Librarian.VariationsMap* map)

{
  return *((byte*)map + 69);
}



internal static unsafe void SetPCMInfo(
DrariVio.Librarian.ProgramsStore* store,boost.jp* pcmInfo)

{
  // The store's holder at offset 156 and the caller's holder are both handed to ahle; the drum-kit
  // overload uses the same offset.
  ahle((boost.jp*)((byte*)store + 156),pcmInfo);
}



internal static unsafe void FillGroupNumbering(
DrariVio.Librarian.ProgramsStore* store,DrariVio.Librarian.EGroupNumberingMode numberingMode)

{
}



internal static unsafe void GetBankAndPosInBankByIndex(
DrariVio.Librarian.ProgramsStore* store,uint index,byte* bank,byte* pos)

{
  std.nt* entries = *(std.nt**)((byte*)store + 8);
  // The list pointer sits at offset 8 of the store, and dividing its byte span by 8 gives the
  // entry count.
  int count = (*(int*)((byte*)entries + 4) - *(int*)entries) >> 3;
  // If the list is empty, count-1 is -1, which equals (int)uint.MaxValue. In that case the
  // sentinel index also enters this branch when ahkt returns true.
  if ((int)index == count - 1 && ahkt(store))
  {
    *bank = (byte)wfw((CSuperGroup*)((byte*)store + 12),(int)wfu((CSuperGroup*)((byte*)store + 12)) - 1);
    *pos = (byte)((int)wfo((CSuperGroup*)((byte*)store + 12)) - 1);
  }
  else {
    // Every other index is mapped arithmetically by the group overload, with the store
    // reinterpreted as that group type.
    GetBankAndPosInBankByIndex((DrariVio.Librarian.lq*)store,index,bank,pos);
  }
}



internal static unsafe void ReleaseSharedProgram(
boost.bdu* shared)

{
  // The second word of the holder is only handed to vbt when it is nonzero. The pointer word is
  // neither read nor cleared.
  uint counter = *(uint*)((byte*)shared + 4);
  if (counter != 0u) {
    vbt(counter);
  }
}



internal static unsafe void SetMidiMapPatch(
DrariVio.Librarian.ProgramsStore* store,DrariVio.Librarian.CBank* newBank)

{
}



internal static unsafe void Destroy(
DrariVio.Librarian.ProgramsStore* store)

{
  *((byte*)store + 169) = 1;
  // Byte 169 is set to 1 before the map is torn down. The map pointer itself stays in its slot at
  // offset 172.
  uint map = *(uint*)((byte*)store + 172);
  if (map != 0u) {
    adss((DrariVio.Librarian.VariationsMap*)map);
  }
}



internal static unsafe void InitPCMInfo(
DrariVio.Librarian.ProgramsStore* store,DrariVio.Librarian.SinglePCMInfoStorage* pcmInfo)

{
  // The map is processed first, and byte 169 is cleared only afterwards. The pcmInfo argument is
  // not read.
  uint map = *(uint*)((byte*)store + 172);
  if (map != 0u) {
    adst(map);
  }
  *((byte*)store + 169) = 0;
}



[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsEmptyPool(
DrariVio.Librarian.ProgramsStore* store)

{
  uint map = *(uint*)((byte*)store + 172);
  // A store with no map counts as empty, so adtc is never called with a zero map.
  if (map == 0u) {
    return true;
  }
  return adtc(map);
}



internal static unsafe void ResetMap(
DrariVio.Librarian.ProgramsStore* store)

{
  DrariVio.Librarian.ProgramsStore* mapHolder = (DrariVio.Librarian.ProgramsStore*)((byte*)store + 172);
  // The map is only created when the slot at offset 172 is still zero; later calls leave an
  // existing map alone.
  if (*(int*)mapHolder == 0) {
    DrariVio.Librarian.VariationsMap* allocated = (DrariVio.Librarian.VariationsMap*)@new(1000u);
    DrariVio.Librarian.VariationsMap* map;
    bool constructed = false;
    try {
      if (allocated != null) {
        map = adsf(allocated,store);
      }
      else {
        map = null;
      }
      // constructed becomes true only if adsf returns without throwing. The finally block
      // therefore frees the raw 1000-byte block only when construction failed.
      constructed = true;
    }
    finally {
      if (!constructed) {
        delete(allocated);
      }
    }
    // The map is passed to ahmg even when it is null, which happens when @new returned null.
    ahmg((boost.jl*)mapHolder,map);
  }
}



internal static unsafe boost.jp* InitSharedPCMInfo(
boost.jp* shared)

{
  *(int*)shared = 0;
  *(int*)((byte*)shared + 4) = 0;
  // Both words are zeroed: the stored pointer and the counter at offset 4.
  return shared;
}



internal static unsafe DrariVio.Librarian.SinglePCMInfoStorage* GetSharedPCMInfo(
boost.jp* shared)

{
  // Returns the pointer word only; the counter word is left untouched.
  return *(DrariVio.Librarian.SinglePCMInfoStorage**)shared;
}



internal static unsafe boost.jl* InitSharedVariationsMap(
boost.jl* shared)

{
  *(int*)shared = 0;
  *(int*)((byte*)shared + 4) = 0;
  return shared;
}



internal static unsafe DrariVio.Librarian.SingleProgramStorage* AccessSharedProgram(
boost.bdu* shared)

{
  return *(DrariVio.Librarian.SingleProgramStorage**)shared;
}



internal static unsafe DrariVio.Librarian.SingleProgramStorage* GetSharedProgram(
boost.bdu* shared)

{
  return *(DrariVio.Librarian.SingleProgramStorage**)shared;
}



internal static unsafe void SwapShared(
boost.jp* shared,boost.jp* other)

{
  // The pointer words and the counter words are swapped as two separate steps. Each holder keeps a
  // matching pointer/counter pair only because both steps run.
  DrariVio.Librarian.SinglePCMInfoStorage* pointer = *(DrariVio.Librarian.SinglePCMInfoStorage**)shared;
  *(DrariVio.Librarian.SinglePCMInfoStorage**)shared = *(DrariVio.Librarian.SinglePCMInfoStorage**)other;
  *(DrariVio.Librarian.SinglePCMInfoStorage**)other = pointer;
  boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)((byte*)other + 4);
  *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)shared + 4);
  *(boost.detail.sp_counted_base**)((byte*)shared + 4) = counter;
}



internal static unsafe void SwapShared(
boost.jl* shared,boost.jl* other)

{
  DrariVio.Librarian.VariationsMap* pointer = *(DrariVio.Librarian.VariationsMap**)shared;
  *(DrariVio.Librarian.VariationsMap**)shared = *(DrariVio.Librarian.VariationsMap**)other;
  *(DrariVio.Librarian.VariationsMap**)other = pointer;
  boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)((byte*)other + 4);
  *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)shared + 4);
  *(boost.detail.sp_counted_base**)((byte*)shared + 4) = counter;
}



internal static unsafe void GetBankAndPosInBankByIndex(
DrariVio.Librarian.lq* group,uint index,byte* bank,byte* pos)

{
  // uint.MaxValue is the "no index" input, and it yields 0xff for both bank and position.
  if (index == uint.MaxValue) {
    *bank = 0xff;
    *pos = 0xff;
  }
  else {
    // For example, if wfo returns 128, index 300 gives bank index 2 and position 300 % 128 = 44.
    // The bank written out is wfw's value for index 2, not 2 itself.
    byte bankIndex = (byte)(index / wfo((CSuperGroup*)((byte*)group + 12)));
    // A bank index at or above wfu's count also yields 0xff for both outputs.
    if (bankIndex >= wfu((CSuperGroup*)((byte*)group + 12))) {
      *bank = 0xff;
      *pos = 0xff;
    }
    else {
      *bank = (byte)wfw((CSuperGroup*)((byte*)group + 12),bankIndex);
      *pos = (byte)(index % wfo((CSuperGroup*)((byte*)group + 12)));
    }
  }
}



internal static unsafe uint GetIndexByBankAndPos(
DrariVio.Librarian.lq* group,byte bank,byte pos)

{
  CSuperGroup* superGroup = (CSuperGroup*)((byte*)group + 12);
  // This is the inverse of GetBankAndPosInBankByIndex. Both wfx must accept the bank and pos must
  // be below wfo before any arithmetic is done.
  if (wfx(superGroup,(uint)bank) && pos < wfo(superGroup)) {
    int bankIndex = wfv(superGroup,bank);
    if (bankIndex == -1) {
      return uint.MaxValue;
    }
    uint offset = 0u;
    if (bankIndex > 0) {
      // For example, with wfo returning 128 and wfv returning 2, pos 44 gives 256 + 44 = 300, the
      // same index the forward mapping splits.
      offset = wfo(superGroup) * (uint)bankIndex;
    }
    return pos + offset;
  }
  // An unknown bank or an out-of-range position returns the uint.MaxValue sentinel.
  return uint.MaxValue;
}



internal static unsafe void Swap(
DrariVio.Librarian.SinglePCMInfoStorage** left,DrariVio.Librarian.SinglePCMInfoStorage** right)

{
  DrariVio.Librarian.SinglePCMInfoStorage* value = *left;
  *left = *right;
  *right = value;
}



internal static unsafe void Swap(
DrariVio.Librarian.VariationsMap** left,DrariVio.Librarian.VariationsMap** right)

{
  DrariVio.Librarian.VariationsMap* value = *left;
  *left = *right;
  *right = value;
}



internal static unsafe void* DeleteEntryList(
std.nt* list,uint flags)

{
  // Clears the contents first. Bit 0 of flags decides whether the list block itself is also freed.
  // The pointer is returned either way, so callers must not use it when bit 0 was set.
  ahmy(list);
  if ((flags & 1u) != 0u) {
    delete(list);
  }
  return list;
}



internal static unsafe std.nt* InitEntryList(
std.nt* list)

{
  *(int*)list = 0;
  *(int*)((byte*)list + 4) = 0;
  *(int*)((byte*)list + 8) = 0;
  // Three zero words describe an empty list with no storage, giving size 0 and capacity 0.
  return list;
}



internal static unsafe void ClearEntryList(
std.nt* list)

{
  ahmy(list);
}



internal static unsafe boost.bdu* InitSharedProgram(
boost.bdu* shared)

{
  *(int*)shared = 0;
  *(int*)((byte*)shared + 4) = 0;
  return shared;
}



internal static unsafe DrariVio.Librarian.EGroupNumberingMode GetNumberingMode(
DrariVio.Librarian.lq.CAutoNumberingStrategy* strategy)

{
  return DrariVio.Librarian.EGroupNumberingMode.AUTO;
}



internal static unsafe DrariVio.Librarian.EGroupNumberingMode GetNumberingMode(
DrariVio.Librarian.lq.CManualNumberingStrategy* strategy)

{
  return DrariVio.Librarian.EGroupNumberingMode.MANUAL;
}



internal static unsafe DrariVio.Librarian.EGroupNumberingMode GetNumberingMode(
DrariVio.Librarian.lq.CUnnumberedStrategy* strategy)

{
  return DrariVio.Librarian.EGroupNumberingMode.UNNUMBERED;
}



internal static unsafe std.oz* PassAllocator(
std.oz* allocator)

{
  return allocator;
}



internal static unsafe std.oj* InitEntryStorage(
std.oj* storage,std.oz* allocator)

{
  *(int*)storage = 0;
  *(int*)((byte*)storage + 4) = 0;
  *(int*)((byte*)storage + 8) = 0;
  return storage;
}



internal static unsafe uint GetUnusedCapacity(
std.nt* list)

{
  // Counts the free slots between the end word and the capacity word, in 8-byte entries.
  return (uint)((*(int*)((byte*)list + 8) - *(int*)((byte*)list + 4)) >> 3);
}



internal static unsafe uint GetMaxSize(
std.nt* list)

{
  // 0x1fffffff is the largest count whose byte size, count << 3, still fits in 32 bits
  // (0xFFFFFFF8).
  return 0x1fffffff;
}



internal static unsafe uint CalculateGrowth(
std.nt* list,uint count)

{
  // Growth is 1.5x the current capacity, raised to count if that is larger. For example, capacity
  // 10 becomes 15, and a request for 20 gets 20.
  uint capacity = (uint)((*(int*)((byte*)list + 8) - *(int*)list) >> 3);
  uint half = capacity >> 1;
  uint newCapacity;
  // This check stops capacity + capacity/2 from going over the maximum. In that case the result
  // falls back to count alone.
  if (0x1fffffffu - half < capacity) {
    newCapacity = 0;
  }
  else {
    newCapacity = half + capacity;
  }
  if (newCapacity < count) {
    newCapacity = count;
  }
  return newCapacity;
}



internal static unsafe void DestroyRangeNoOp(
std.nt* list,boost.jn* first,boost.jn* last)

{
}



internal static unsafe std.ok* GetAllocator(
std.oj* storage,std.ok* allocator)

{
  return allocator;
}



internal static unsafe boost.jn* Allocate(
std.ok* allocator,uint count)

{
  // A zero count allocates nothing and returns null without calling ayta.
  if (count == 0u) {
    return null;
  }
  // The bound keeps count << 3 from overflowing. An oversized count or a null block from @new
  // falls through to ayta, and null is returned if ayta comes back.
  if (count <= 0x1fffffffu) {
    void* block = @new(count << 3);
    if (block != null) {
      return (boost.jn*)block;
    }
  }
  ayta();
  return null;
}



internal static unsafe void Deallocate(
std.ok* allocator,boost.jn* pointer,uint count)

{
  // The count is ignored; the block is freed with a single delete.
  delete(pointer);
}



internal static unsafe std.bdv* InitEntryBuffer(
std.bdv* buffer)

{
  *(int*)buffer = 0;
  *(int*)((byte*)buffer + 4) = 0;
  *(int*)((byte*)buffer + 8) = 0;
  return buffer;
}



internal static unsafe uint GetCapacity(
std.nt* list)

{
  return (uint)((*(int*)((byte*)list + 8) - *(int*)list) >> 3);
}



internal static unsafe void Deallocate(
std.oz* allocator,boost.jn* pointer,uint count)

{
  delete(pointer);
}



internal static unsafe boost.jn* Allocate(
std.oz* allocator,uint count)

{
  if (count == 0u) {
    return null;
  }
  if (count <= 0x1fffffffu) {
    void* block = @new(count << 3);
    if (block != null) {
      return (boost.jn*)block;
    }
  }
  ayta();
  return null;
}



internal static unsafe std.ok* PassAllocator(
std.ok* allocator)

{
  return allocator;
}



internal static unsafe uint GetMaxSize(
std.ok* allocator)

{
  return 0x1fffffff;
}



internal static unsafe uint GetAllocatorMaxSize(
std.oz* allocator)

{
  return 0x1fffffff;
}



internal static unsafe uint GetMaxSize(
std.oz* allocator)

{
  return 0x1fffffff;
}



[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool FormatBankAndPosCaption(
DrariVio.Librarian.lq.CAutoNumberingStrategy* strategy,boost.jn* result,byte bank,byte pos)

{
  return false;
}



internal static unsafe void FillGroupNumberingData(
DrariVio.Librarian.lq.CUnnumberedStrategy* strategy)

{
}



[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool FormatBankAndPosCaption(
DrariVio.Librarian.lq.CUnnumberedStrategy* strategy,boost.jn* result,byte bank,byte pos)

{
  return false;
}



internal static void EmptyAction()

{
}



internal static unsafe DrariVio.Librarian.SinglePCMInfoStorage** Unwrap(
DrariVio.Librarian.SinglePCMInfoStorage** pointer)

{
  return pointer;
}



internal static unsafe DrariVio.Librarian.VariationsMap** Unwrap(
DrariVio.Librarian.VariationsMap** pointer)

{
  return pointer;
}



internal static unsafe boost.jn* CopyEntries(
boost.jn* first,boost.jn* last,boost.jn* dest)

{
  boost.jn* target = dest;
  boost.jn* source = first;
  if (first != last) {
    do {
      // Each 8-byte entry is passed to zuk in ascending order. The return value is one past the
      // last written destination entry.
      zuk(target,source);
      target = (boost.jn*)((byte*)target + 8);
      source = (boost.jn*)((byte*)source + 8);
    } while (source != last);
  }
  return target;
}



internal static unsafe boost.jn* PassEntry(
boost.jn* value)

{
  return value;
}



internal static unsafe void FillEntries(
boost.jn* first,boost.jn* last,boost.jn* value)

{
  boost.jn* current = first;
  if (first != last) {
    do {
      // The same value is applied to every entry of [first, last) through azcm.
      azcm(current,value);
      current = (boost.jn*)((byte*)current + 8);
    } while (current != last);
  }
}



internal static unsafe boost.jn* CopyEntriesBackward(
boost.jn* first,boost.jn* last,boost.jn* dest)

{
  boost.jn* target = dest;
  boost.jn* source = last;
  if (first != last) {
    do {
      // Copying runs from the top down. When the destination overlaps the source from above, each
      // source entry is read before it is overwritten. The return value is the lowest destination
      // written.
      source = (boost.jn*)((byte*)source - 8);
      target = (boost.jn*)((byte*)target - 8);
      azcm(target,source);
    } while (source != first);
  }
  return target;
}



internal static unsafe void DestroyEntries(
boost.jn* first,boost.jn* last,std.ok* allocator)

{
  boost.jn* current = first;
  if (first != last) {
    do {
      // Each entry's counter word at offset 4 goes to vbt when nonzero. The entries' memory is not
      // freed here.
      uint counter = *(uint*)((byte*)current + 4);
      if (counter != 0u) {
        vbt(counter);
      }
      current = (boost.jn*)((byte*)current + 8);
    } while (current != last);
  }
}



internal static unsafe void UninitializedFill(
boost.jn* first,uint count,boost.jn* value,
std.ok* allocator)

{
  // Forwards to ahqp with a count instead of an end pointer.
  ahqp(first,count,value,allocator,0,default(std._Nonscalar_ptr_iterator_tag));
}



internal static unsafe boost.jn* Allocate(
uint count,boost.jn* unused)

{
  if (count == 0u) {
    return null;
  }
  if (count <= 0x1fffffffu) {
    void* block = @new(count << 3);
    if (block != null) {
      return (boost.jn*)block;
    }
  }
  ayta();
  return null;
}



internal static unsafe std.il* InsertEntries(
std.nt* list,std.il* result,std.iy where,boost.jn* value)

{
  // Inserts a single copy of value by calling the counted form with 1.
  ahmz(list,result,where,1u,value);
  return result;
}



internal static unsafe int GetDistance(
std.il* iterator,std.iy* right)

{
  // The iterator words are byte addresses, so shifting by 3 turns their byte difference into an
  // entry count.
  return (*(int*)iterator - *(int*)right) >> 3;
}



[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsWithinRange(
std.nt* list,boost.jn* pointer)

{
  // True only for pointers in the half-open range [list begin word, list end word), meaning inside
  // the live entries.
  return (byte*)pointer < *(byte**)((byte*)list + 4) && *(byte**)list <= (byte*)pointer;
}



internal static unsafe int GetDistance(
std.iy* iterator,std.iy* right)

{
  return (*(int*)iterator - *(int*)right) >> 3;
}



internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorCategory(
boost.jn* first,boost.jn* last)

{
  return default(std._Nonscalar_ptr_iterator_tag);
}



internal static unsafe boost.jn* CopyEntries(
boost.jn* first,boost.jn* last,boost.jn* dest,
std._Nonscalar_ptr_iterator_tag category)

{
  if (first != last) {
    do {
      zuk(dest,first);
      dest = (boost.jn*)((byte*)dest + 8);
      first = (boost.jn*)((byte*)first + 8);
    } while (first != last);
  }
  return dest;
}



internal static unsafe boost.jn* MoveEntries(
boost.jn* first,boost.jn* last,boost.jn* dest,
std.ok* allocator)

{
  // Forwards the range, destination and allocator to ahqy.
  return ahqy(first,last,dest,allocator,0,default(std._Nonscalar_ptr_iterator_tag));
}



internal static unsafe boost.jn* PassSource(
boost.jn* source)

{
  return source;
}



internal static unsafe void FillEntriesUnchecked(
boost.jn* first,boost.jn* last,boost.jn* value)

{
  if (first != last) {
    do {
      azcm(first,value);
      first = (boost.jn*)((byte*)first + 8);
    } while (first != last);
  }
}



internal static unsafe boost.jn* CopyEntriesBackward(
boost.jn* first,boost.jn* last,boost.jn* dest,
std._Nonscalar_ptr_iterator_tag category)

{
  if (first != last) {
    do {
      last = (boost.jn*)((byte*)last - 8);
      dest = (boost.jn*)((byte*)dest - 8);
      azcm(dest,last);
    } while (last != first);
  }
  return dest;
}



internal static unsafe void DestroyEntries(
boost.jn* first,boost.jn* last,std.ok* allocator,
std._Nonscalar_ptr_iterator_tag category)

{
  if (first != last) {
    do {
      uint counter = *(uint*)((byte*)first + 4);
      if (counter != 0u) {
        vbt(counter);
      }
      first = (boost.jn*)((byte*)first + 8);
    } while (first != last);
  }
}



internal static unsafe boost.jn* GetNullEntry(
boost.jn* entry)

{
  return null;
}



internal static unsafe std.il* InsertEntries(
std.nt* list,std.il* result,std.iy where,uint count,
boost.jn* value)

{
  ahmz(list,result,where,count,value);
  return result;
}



internal static void EmptyCleanup()

{
}



internal static unsafe boost.detail.sp_any_pointer* ConstructDeleter(
boost.detail.sp_any_pointer* deleter,boost.jl* shared)

{
  return deleter;
}



internal static unsafe boost.detail.sp_any_pointer* ConstructDeleter(
boost.detail.sp_any_pointer* deleter,DrariVio.Librarian.VariationsMap* map)

{
  return deleter;
}



internal static unsafe boost.jn* PassConstEntry(
boost.jn* entry)

{
  return entry;
}



internal static unsafe void ReleaseEntry(
std.ok* allocator,boost.jn* pointer)

{
  // Releases only the counter word; the entry's memory stays allocated.
  uint counter = *(uint*)((byte*)pointer + 4);
  if (counter != 0u) {
    vbt(counter);
  }
}



internal static unsafe boost.jn* UnwrapEntry(
boost.jn* entry)

{
  return entry;
}



internal static unsafe boost.jn* GetMarkedEntry(
boost.jn* entry)

{
  return entry;
}



internal static unsafe void* GetDeleter(
boost.detail.bdw* counted,type_info* type)

{
  return null;
}



internal static unsafe void* GetUntypedDeleter(
boost.detail.bdw* counted)

{
  return null;
}



internal static unsafe void ReleaseEntry(
std.oz* allocator,boost.jn* pointer)

{
  uint counter = *(uint*)((byte*)pointer + 4);
  if (counter != 0u) {
    vbt(counter);
  }
}



internal static unsafe boost.jn* UnwrapEntryPointer(
boost.jn* entry)

{
  return entry;
}



internal static unsafe void DestroyEntry(
std.oz* allocator,boost.jn* pointer)

{
  uint counter = *(uint*)((byte*)pointer + 4);
  if (counter != 0u) {
    vbt(counter);
  }
}



internal static unsafe void* DeleteEntry(
boost.jn* entry,uint flags)

{
  // Releases the counter word first and then, if bit 0 of flags is set, frees the entry itself.
  uint counter = *(uint*)((byte*)entry + 4);
  if (counter != 0u) {
    vbt(counter);
  }
  if ((flags & 1u) != 0u) {
    delete(entry);
  }
  return entry;
}



internal static unsafe void InitializeHii()

{
  // hii and hjm are filled from acsz(), and hja from acsx(), in the same way as hgf, hhk and hgv
  // above.
  hii = acsz();
}



internal static unsafe void InitializeHjm()

{
  hjm = acsz();
}



internal static unsafe void InitializeHja()

{
  hja = acsx();
}



internal static unsafe void SetPCMInfo(
DrariVio.Librarian.DrumKitsStore* store,boost.jp* pcmInfo)

{
  ahle((boost.jp*)((byte*)store + 156),pcmInfo);
}



internal static unsafe void FillGroupNumbering(
DrariVio.Librarian.DrumKitsStore* store,DrariVio.Librarian.EGroupNumberingMode numberingMode)

{
}



internal static unsafe void Destroy(
DrariVio.Librarian.DrumKitsStore* store)

{
  *((byte*)store + 169) = 1;
  // Mirrors the program-store Destroy, but tears the map down through adxc.
  uint map = *(uint*)((byte*)store + 172);
  if (map != 0u) {
    adxc((DrariVio.Librarian.DrumKitsMap*)map);
  }
}



internal static unsafe void InitPCMInfo(
DrariVio.Librarian.DrumKitsStore* store,DrariVio.Librarian.SinglePCMInfoStorage* pcmInfo)

{
  uint map = *(uint*)((byte*)store + 172);
  if (map != 0u) {
    // Byte 169 is cleared after adxd has processed the map.
    adxd(map);
  }
  *((byte*)store + 169) = 0;
}



[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsEmptyPool(
DrariVio.Librarian.DrumKitsStore* store)

{
  uint map = *(uint*)((byte*)store + 172);
  if (map == 0u) {
    return true;
  }
  return adxe(map);
}



[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool FindKitInMap(
DrariVio.Librarian.DrumKitsStore* store,EMIDIProtocol protocol,int programNumber)

{
  // ahsp picks the map for the given protocol. Without a map the answer is false; otherwise adww
  // decides for programNumber.
  DrariVio.Librarian.DrumKitsMap* map = ahsp(store,protocol);
  if (map == null) {
    return false;
  }
  return adww(map,programNumber);
}



internal static unsafe void ResetMap(
DrariVio.Librarian.DrumKitsStore* store)

{
  DrariVio.Librarian.DrumKitsStore* mapHolder = (DrariVio.Librarian.DrumKitsStore*)((byte*)store + 172);
  // Same lazy creation as the program store: a 1272-byte block is built by adwg, freed if adwg
  // throws, and handed to adym.
  if (*(int*)mapHolder == 0) {
    DrariVio.Librarian.DrumKitsMap* allocated = (DrariVio.Librarian.DrumKitsMap*)@new(1272u);
    DrariVio.Librarian.DrumKitsMap* map;
    bool constructed = false;
    try {
      if (allocated != null) {
        map = adwg(allocated,store);
      }
      else {
        map = null;
      }
      constructed = true;
    }
    finally {
      if (!constructed) {
        delete(allocated);
      }
    }
    adym((boost.jm*)mapHolder,map);
  }
}



internal static unsafe uint GetEntryCount(
DrariVio.Librarian.lr* group)

{
  std.nu* entries = *(std.nu**)((byte*)group + 8);
  // Entry count of the list whose pointer sits at offset 8 of the group, in 8-byte entries.
  return (uint)((*(int*)((byte*)entries + 4) - *(int*)entries) >> 3);
}



internal static unsafe void GetBankAndPosInBankByIndex(
DrariVio.Librarian.lr* group,uint index,byte* bank,byte* pos)

{
  // Same index-to-bank mapping as the lq overload, with 0xff written for both outputs when the
  // index is the sentinel or out of range.
  if (index == uint.MaxValue) {
    *bank = 0xff;
    *pos = 0xff;
  }
  else {
    byte bankIndex = (byte)(index / wfo((CSuperGroup*)((byte*)group + 12)));
    if (bankIndex >= wfu((CSuperGroup*)((byte*)group + 12))) {
      *bank = 0xff;
      *pos = 0xff;
    }
    else {
      *bank = (byte)wfw((CSuperGroup*)((byte*)group + 12),bankIndex);
      *pos = (byte)(index % wfo((CSuperGroup*)((byte*)group + 12)));
    }
  }
}



internal static unsafe uint GetIndexByBankAndPos(
DrariVio.Librarian.lr* group,byte bank,byte pos)

{
  CSuperGroup* superGroup = (CSuperGroup*)((byte*)group + 12);
  // Same inverse mapping as the lq overload: result = pos + wfo * wfv(bank), or uint.MaxValue if
  // the bank or position is rejected.
  if (wfx(superGroup,(uint)bank) && pos < wfo(superGroup)) {
    int bankIndex = wfv(superGroup,bank);
    if (bankIndex == -1) {
      return uint.MaxValue;
    }
    uint offset = 0u;
    if (bankIndex > 0) {
      offset = wfo(superGroup) * (uint)bankIndex;
    }
    return pos + offset;
  }
  return uint.MaxValue;
}



internal static unsafe void* DeleteEntryList(
std.nu* list,uint flags)

{
  // ahug clears the contents. Bit 0 of flags then decides whether the list block is freed.
  ahug(list);
  if ((flags & 1u) != 0u) {
    delete(list);
  }
  return list;
}



internal static unsafe std.nu* InitEntryList(
std.nu* list)

{
  *(int*)list = 0;
  *(int*)((byte*)list + 4) = 0;
  *(int*)((byte*)list + 8) = 0;
  return list;
}



internal static unsafe void ClearEntryList(
std.nu* list)

{
  ahug(list);
}



internal static unsafe DrariVio.Librarian.EGroupNumberingMode GetNumberingMode(
DrariVio.Librarian.lr.CAutoNumberingStrategy* strategy)

{
  return DrariVio.Librarian.EGroupNumberingMode.AUTO;
}



internal static unsafe DrariVio.Librarian.EGroupNumberingMode GetNumberingMode(
DrariVio.Librarian.lr.CManualNumberingStrategy* strategy)

{
  return DrariVio.Librarian.EGroupNumberingMode.MANUAL;
}



internal static unsafe DrariVio.Librarian.EGroupNumberingMode GetNumberingMode(
DrariVio.Librarian.lr.CUnnumberedStrategy* strategy)

{
  return DrariVio.Librarian.EGroupNumberingMode.UNNUMBERED;
}



internal static unsafe std.pa* PassAllocator(
std.pa* allocator)

{
  return allocator;
}



internal static unsafe std.oo* InitEntryStorage(
std.oo* storage,std.pa* allocator)

{
  *(int*)storage = 0;
  *(int*)((byte*)storage + 4) = 0;
  *(int*)((byte*)storage + 8) = 0;
  return storage;
}



internal static unsafe uint GetUnusedCapacity(
std.nu* list)

{
  return (uint)((*(int*)((byte*)list + 8) - *(int*)((byte*)list + 4)) >> 3);
}



internal static unsafe uint GetMaxSize(
std.nu* list)

{
  return 0x1fffffff;
}



internal static unsafe uint CalculateGrowth(
std.nu* list,uint count)

{
  uint capacity = (uint)((*(int*)((byte*)list + 8) - *(int*)list) >> 3);
  uint half = capacity >> 1;
  uint newCapacity;
  // Same 1.5x growth rule as the other list type, bounded by the 0x1fffffff maximum and raised to
  // count.
  if (0x1fffffffu - half < capacity) {
    newCapacity = 0;
  }
  else {
    newCapacity = half + capacity;
  }
  if (newCapacity < count) {
    newCapacity = count;
  }
  return newCapacity;
}



internal static unsafe void DestroyRangeNoOp(
std.nu* list,boost.jo* first,boost.jo* last)

{
}



internal static unsafe std.op* GetAllocator(
std.oo* storage,std.op* allocator)

{
  return allocator;
}



internal static unsafe boost.jo* Allocate(
std.op* allocator,uint count)

{
  if (count == 0u) {
    return null;
  }
  if (count <= 0x1fffffffu) {
    // The byte size is count << 3, so the 0x1fffffff bound keeps it inside 32 bits.
    void* block = @new(count << 3);
    if (block != null) {
      return (boost.jo*)block;
    }
  }
  ayta();
  return null;
}



internal static unsafe void Deallocate(
std.op* allocator,boost.jo* pointer,uint count)

{
  delete(pointer);
}



internal static unsafe std.bdz* InitEntryBuffer(
std.bdz* buffer)

{
  *(int*)buffer = 0;
  *(int*)((byte*)buffer + 4) = 0;
  *(int*)((byte*)buffer + 8) = 0;
  return buffer;
}



internal static unsafe std.im* AdvanceIterator(
std.im* iterator,int offset)

{
  *(int*)iterator = *(int*)iterator + (offset << 3);
  return iterator;
}



internal static unsafe uint GetCapacity(
std.nu* list)

{
  return (uint)((*(int*)((byte*)list + 8) - *(int*)list) >> 3);
}



internal static unsafe void Deallocate(
std.pa* allocator,boost.jo* pointer,uint count)

{
  delete(pointer);
}



internal static unsafe boost.jo* Allocate(
std.pa* allocator,uint count)

{
  if (count == 0u) {
    return null;
  }
  if (count <= 0x1fffffffu) {
    void* block = @new(count << 3);
    if (block != null) {
      return (boost.jo*)block;
    }
  }
  ayta();
  return null;
}



internal static unsafe std.op* PassAllocator(
std.op* allocator)

{
  return allocator;
}



internal static unsafe uint GetMaxSize(
std.op* allocator)

{
  return 0x1fffffff;
}



internal static unsafe std.iz* AdvanceIterator(
std.iz* iterator,int offset)

{
  *(int*)iterator = *(int*)iterator + (offset << 3);
  return iterator;
}



internal static unsafe uint GetAllocatorMaxSize(
std.pa* allocator)

{
  return 0x1fffffff;
}



internal static unsafe uint GetMaxSize(
std.pa* allocator)

{
  return 0x1fffffff;
}


}
