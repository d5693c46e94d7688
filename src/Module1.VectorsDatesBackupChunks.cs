/*
 * Provides raw-pointer helpers for a growable array of 24-byte CBankGroup elements, for fixed-size
 * date, time and date-time values, and for the fields of a backup chunk, all by reading and
 * writing bytes at fixed offsets. An array header holds three 4-byte pointers: the first element
 * at offset 0, the end of the used elements at 4 and the end of capacity at 8. The allocate
 * helpers cap a count at 178956970 so that the count times 24 still fits in a uint. Dates (4
 * bytes), times (3 bytes) and date-times (date then time, 7 bytes) mark an empty value by setting
 * every byte to 255, and they compare byte by byte starting from the first byte.
 * BackupChunkInitRead and BackupChunkInitWrite reset the counters and flags that
 * BackupChunkReadData, BackupChunkSkipData and BackupChunkRemainingBits later read, and they
 * attach a newly built synchronizer at offset 24.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
  /// <summary>
  /// Tests whether _Ptr lies in the half-open used range from the first-element pointer up to the
  /// end-of-used pointer. A pointer equal to the end-of-used pointer counts as outside, and an
  /// all-null header contains nothing.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool VectorInside(std.ul* vector, CBankGroup* _Ptr)
  {
    bool inside;
    if (_Ptr < *(CBankGroup**)((byte*)vector + 4) && *(CBankGroup**)vector <= _Ptr)
    {
      inside = true;
    }
    else
    {
      inside = false;
    }
    return inside;
  }
  /// <summary>
  /// Releases the element buffer and then nulls all three header pointers, so the header afterwards
  /// reads as an empty array. A header whose first pointer is already null is left untouched.
  /// </summary>
  internal static void VectorTidy(std.ul* vector)
  {
    if (*(CBankGroup**)vector != null)
    {
      aytk((std._Container_base0*)vector);
      delete(*(CBankGroup**)vector);
      *(CBankGroup**)vector = null;
      *(CBankGroup**)((byte*)vector + 4) = null;
      *(CBankGroup**)((byte*)vector + 8) = null;
    }
  }
  /// <summary>
  /// Has no body, so nothing is done for the elements in the range.
  /// </summary>
  internal static void VectorDestroy(std.ul* vector, CBankGroup* _First, CBankGroup* _Last)
  {
  }
  internal static std.up* AllocatorInit(std.up* allocator)
  {
    return allocator;
  }
  /// <summary>
  /// Sets all three header pointers to null. VectorUnusedCapacity and VectorGrowTo then see zero
  /// capacity, which is the same state VectorTidy leaves behind.
  /// </summary>
  internal static std.uq* VectorValInit(std.uq* vectorVal, std.up* _Al)
  {
    *(CBankGroup**)vectorVal = null;
    *(CBankGroup**)((byte*)vectorVal + 4) = null;
    *(CBankGroup**)((byte*)vectorVal + 8) = null;
    return vectorVal;
  }
  internal static void VectorValReleaseAllocator(std.uq* vectorVal, std.ur* _Al)
  {
  }
  internal static std.ur* VectorValGetAllocator(std.uq* vectorVal, std.ur* allocator)
  {
    return allocator;
  }
  /// <summary>
  /// Frees the block at _Ptr as a whole; _Count is not consulted.
  /// </summary>
  internal static void WrapAllocDeallocate(std.ur* allocator, CBankGroup* _Ptr, uint _Count)
  {
    delete(_Ptr);
  }
  /// <summary>
  /// Adds one to the int at the counter's start and returns the same counter, so calls can be
  /// chained.
  /// </summary>
  internal static std.bm* CounterIncrement(std.bm* counter)
  {
    *(int*)counter = *(int*)counter + 1;
    return counter;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool CounterEquals(std.bm* counter, std.bm* _Right)
  {
    return *(int*)counter == *(int*)_Right;
  }
  /// <summary>
  /// Stores only the element pointer and ignores the container argument, so an iterator here is a
  /// single CBankGroup pointer.
  /// </summary>
  internal static std.um* IteratorInit(std.um* iterator, CBankGroup* _Parg, std._Container_base0* _Pvector)
  {
    *(CBankGroup**)iterator = _Parg;
    return iterator;
  }
  /// <summary>
  /// Same as IteratorInit, for the const iterator.
  /// </summary>
  internal static std.uk* ConstIteratorInit(std.uk* iterator, CBankGroup* _Parg, std._Container_base0* _Pvector)
  {
    *(CBankGroup**)iterator = _Parg;
    return iterator;
  }
  internal static CBankGroup* ConstIteratorGet(std.uk* iterator)
  {
    return *(CBankGroup**)iterator;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ConstIteratorEquals(std.uk* iterator, std.uk* _Right)
  {
    return *(CBankGroup**)iterator == *(CBankGroup**)_Right;
  }
  internal static CBankGroup* AddressOf(CBankGroup* _Val)
  {
    return _Val;
  }
  /// <summary>
  /// Counts the free slots between the end-of-used pointer and the end-of-capacity pointer. For
  /// example, a gap of 72 bytes gives 72 / 24 = 3.
  /// </summary>
  internal static uint VectorUnusedCapacity(std.ul* vector)
  {
    return (uint)((*(byte**)((byte*)vector + 8) - *(byte**)((byte*)vector + 4)) / 24);
  }
  /// <summary>
  /// 178956970 is the largest count whose byte size stays within a uint: 178956970 * 24 =
  /// 4294967280.
  /// </summary>
  internal static uint VectorMaxSize(std.ul* vector)
  {
    return (uint)178956970;
  }
  /// <summary>
  /// Proposes a new capacity of one and a half times the current capacity, measured in elements
  /// from the first pointer to the end-of-capacity pointer, and never less than _Count. For
  /// example, capacity 10 gives half 5 and grown 15; a request of 12 yields 15 and a request of 20
  /// yields 20.
  /// </summary>
  internal static uint VectorGrowTo(std.ul* vector, uint _Count)
  {
    uint result;
    uint capacity = (uint)((*(byte**)((byte*)vector + 8) - *(byte**)vector) / 24);
    uint half = capacity / (uint)2;
    uint grown;
    // If adding half would pass the 178956970 limit, grown becomes 0, so the result falls back to
    // exactly _Count.
    if ((uint)178956970 - half < capacity)
    {
      grown = 0U;
    }
    else
    {
      grown = half + capacity;
    }
    if (grown < _Count)
    {
      result = _Count;
    }
    else
    {
      result = grown;
    }
    return result;
  }
  internal static void AllocatorDeallocate(std.up* allocator, CBankGroup* _Ptr, uint _Count)
  {
    delete(_Ptr);
  }
  internal static std.ur* WrapAllocInit(std.ur* allocator)
  {
    return allocator;
  }
  /// <summary>
  /// Allocates room for _Count elements of 24 bytes each. A count of zero returns null without
  /// allocating. A count above the limit, or a failed allocation, calls ayta and then returns null.
  /// </summary>
  internal static CBankGroup* WrapAllocAllocate(std.ur* allocator, uint _Count)
  {
    void* memory = null;
    if (_Count != 0)
    {
      if ((uint)178956970 < _Count || (memory = @new(_Count * (uint)24)) == null)
      {
        ayta();
        return null;
      }
    }
    return (CBankGroup*)memory;
  }
  /// <summary>
  /// Same null setup as VectorValInit, for the std.uw header.
  /// </summary>
  internal static std.uw* VectorInit(std.uw* vector)
  {
    *(CBankGroup**)vector = null;
    *(CBankGroup**)((byte*)vector + 4) = null;
    *(CBankGroup**)((byte*)vector + 8) = null;
    return vector;
  }
  internal static void CounterCompat(std.bm* counter, std.bm* _Right)
  {
  }
  internal static void ConstIteratorCompat(std.uk* iterator, std.uk* _Right)
  {
  }
  /// <summary>
  /// Same rules as WrapAllocAllocate: zero gives null, and an oversize count or failed allocation
  /// calls ayta and returns null.
  /// </summary>
  internal static CBankGroup* AllocatorAllocate(std.up* allocator, uint _Count)
  {
    void* memory = null;
    if (_Count != 0)
    {
      if ((uint)178956970 < _Count || (memory = @new(_Count * (uint)24)) == null)
      {
        ayta();
        return null;
      }
    }
    return (CBankGroup*)memory;
  }
  internal static uint WrapAllocMaxSize(std.ur* allocator)
  {
    return (uint)178956970;
  }
  /// <summary>
  /// Moves the stored pointer by _Off elements of 24 bytes each; a negative _Off moves backward, so
  /// -2 steps back 48 bytes.
  /// </summary>
  internal static std.um* IteratorAdvance(std.um* iterator, int _Off)
  {
    *(byte**)iterator = *(byte**)iterator + _Off * 24;
    return iterator;
  }
  internal static uint AllocatorTraitsMaxSize(std.up* _Al)
  {
    return (uint)178956970;
  }
  /// <summary>
  /// Same stepping as IteratorAdvance, for the const iterator.
  /// </summary>
  internal static std.uk* ConstIteratorAdvance(std.uk* iterator, int _Off)
  {
    *(byte**)iterator = *(byte**)iterator + _Off * 24;
    return iterator;
  }
  internal static uint AllocatorMaxSize(std.up* allocator)
  {
    return (uint)178956970;
  }
  /// <summary>
  /// Reports equal exactly when wgu returns zero for the pair.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool CompareEqual(std.cl* _Left, std.cl* _Right)
  {
    return wgu(_Left, _Right) == 0;
  }
  /// <summary>
  /// Returns a fixed false, matching WrapAllocEqual's fixed true for every pair.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool WrapAllocNotEqual(std.ur* _Left, std.ur* _Right)
  {
    return false;
  }
  /// <summary>
  /// Walks the source from _First up to but not including _Last, passing each destination and
  /// source pair to wzi in step. It returns the destination pointer just past the last pair, and an
  /// empty range returns _Dest unchanged.
  /// </summary>
  internal static CBankGroup* CopyRange(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest)
  {
    CBankGroup* source;
    CBankGroup* target = _Dest;
    source = _First;
    // This guard is required because the do-while body runs before its test. Without it, an empty
    // range would pass the slot at _Last to wzi, and the loop would never meet _Last again.
    if (_First != _Last)
    {
      do
      {
        wzi(target, source);
        target = (CBankGroup*)((byte*)target + 24);
        source = (CBankGroup*)((byte*)source + 24);
      }
      while (source != _Last);
    }
    return target;
  }
  internal static CBankGroup* Unchecked(CBankGroup* _Val)
  {
    return _Val;
  }
  internal static void DestroyRange(CBankGroup* _First, CBankGroup* _Last, std.ur* _Al)
  {
  }
  internal static CBankGroup* Unfancy(CBankGroup* _Val)
  {
    return _Val;
  }
  /// <summary>
  /// Passes every slot of the range to wzi together with the same _Val; an empty range does
  /// nothing.
  /// </summary>
  internal static void FillRange(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Val)
  {
    CBankGroup* current = _First;
    if (_First != _Last)
    {
      do
      {
        wzi(current, _Val);
        current = (CBankGroup*)((byte*)current + 24);
      }
      while (current != _Last);
    }
  }
  /// <summary>
  /// Walks both ranges backward. _Last and _Dest mark one past the end, and each step moves both
  /// back 24 bytes before calling wzi. The result is the lowest destination reached: three elements
  /// with _Dest at address 240 visit 216, 192 and 168, and 168 is returned.
  /// </summary>
  internal static CBankGroup* CopyBackward(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest)
  {
    CBankGroup* source;
    CBankGroup* target = _Dest;
    source = _Last;
    if (_First != _Last)
    {
      do
      {
        source = (CBankGroup*)((byte*)source - 24);
        target = (CBankGroup*)((byte*)target - 24);
        wzi(target, source);
      }
      while (source != _First);
    }
    return target;
  }
  internal static void UninitializedFill(CBankGroup* _First, uint _Count, CBankGroup* _Pval, std.ur* _Al)
  {
    wkh(_First, _Count, _Pval, _Al, default(int), new std._Nonscalar_ptr_iterator_tag());
  }
  /// <summary>
  /// Same allocation rules as WrapAllocAllocate; the _Ptr argument is ignored.
  /// </summary>
  internal static CBankGroup* AllocateElements(uint _Count, CBankGroup* _Ptr)
  {
    void* memory = null;
    if (_Count != 0)
    {
      if ((uint)178956970 < _Count || (memory = @new(_Count * (uint)24)) == null)
      {
        ayta();
        return null;
      }
    }
    return (CBankGroup*)memory;
  }
  /// <summary>
  /// Returns a fixed true, so every pair of these allocators counts as equal.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool WrapAllocEqual(std.ur* _Left, std.ur* _Right)
  {
    return true;
  }
  internal static std._Nonscalar_ptr_iterator_tag PtrCategory(CBankGroup* _First, CBankGroup* _Last)
  {
    return new std._Nonscalar_ptr_iterator_tag();
  }
  /// <summary>
  /// Same walk as the three-argument CopyRange, but it advances the parameters themselves; the tag
  /// is never read and only selects this overload.
  /// </summary>
  internal static CBankGroup* CopyRange(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest, std._Nonscalar_ptr_iterator_tag _Cat)
  {
    if (_First != _Last)
    {
      do
      {
        wzi(_Dest, _First);
        _Dest = (CBankGroup*)((byte*)_Dest + 24);
        _First = (CBankGroup*)((byte*)_First + 24);
      }
      while (_First != _Last);
    }
    return _Dest;
  }
  internal static CBankGroup* UninitializedCopy(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest, std.ur* _Al)
  {
    return wkk(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
  }
  /// <summary>
  /// Returns its argument unchanged; Move, MoveSource, Unchecked and Unfancy behave the same way.
  /// </summary>
  internal static CBankGroup* Forward(CBankGroup* _Arg)
  {
    return _Arg;
  }
  internal static CBankGroup* Move(CBankGroup* _Arg)
  {
    return _Arg;
  }
  internal static void DestroyRange(CBankGroup* _First, CBankGroup* _Last, std.ur* _Al, std._Nonscalar_ptr_iterator_tag _Cat)
  {
  }
  internal static CBankGroup* UninitializedMove(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest, std.ur* _Al)
  {
    return wkn(_First, _Last, _Dest, _Al, default(int), new std._Nonscalar_ptr_iterator_tag());
  }
  internal static CBankGroup* MoveSource(CBankGroup* _Src)
  {
    return _Src;
  }
  /// <summary>
  /// Same slot-by-slot walk as FillRange, advancing _First directly.
  /// </summary>
  internal static void FillRangeUnchecked(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Val)
  {
    if (_First != _Last)
    {
      do
      {
        wzi(_First, _Val);
        _First = (CBankGroup*)((byte*)_First + 24);
      }
      while (_First != _Last);
    }
  }
  /// <summary>
  /// Backward walk identical to the three-argument CopyBackward, returning the lowest destination
  /// written; the tag is not read.
  /// </summary>
  internal static CBankGroup* CopyBackward(CBankGroup* _First, CBankGroup* _Last, CBankGroup* _Dest, std._Nonscalar_ptr_iterator_tag _Cat)
  {
    if (_First != _Last)
    {
      do
      {
        _Last = (CBankGroup*)((byte*)_Last - 24);
        _Dest = (CBankGroup*)((byte*)_Dest - 24);
        wzi(_Dest, _Last);
      }
      while (_Last != _First);
    }
    return _Dest;
  }
  /// <summary>
  /// Ignores its argument and always returns null.
  /// </summary>
  internal static CBankGroup* NullPointer(CBankGroup* _Ptr)
  {
    return null;
  }
  [SpecialName]
  internal static std.up* AllocatorInit(std.up* allocator, std.up* _Right)
  {
    return allocator;
  }
  /// <summary>
  /// Returns a fixed true for every pair of allocators.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool AllocatorEqual(std.up* _Left, std.up* _Right)
  {
    return true;
  }
  internal static void WrapAllocDestroy(std.ur* allocator, CBankGroup* _Ptr)
  {
  }
  internal static void AllocatorTraitsDestroy(std.up* _Al, CBankGroup* _Ptr)
  {
  }
  internal static void AllocatorDestroy(std.up* allocator, CBankGroup* _Ptr)
  {
  }
  internal static CBankGroup* ForwardArgument(CBankGroup* _Arg)
  {
    return _Arg;
  }
  /// <summary>
  /// Reinterprets the pointer without any offset adjustment, so the CSystemApi view starts at the
  /// same address as the CSystemApiImpl object.
  /// </summary>
  internal static CSystemApi* ToSystemApi(CSystemApiImpl* systemApi)
  {
    return (CSystemApi*)systemApi;
  }
  /// <summary>
  /// Marks all four date bytes empty with 255, the pattern DateIsEmpty tests for.
  /// </summary>
  internal static CDate* DateInit(CDate* date)
  {
    byte* bytes = (byte*)date;
    bytes[0] = 255;
    bytes[1] = 255;
    bytes[2] = 255;
    bytes[3] = 255;
    return date;
  }
  internal static uint DateSize()
  {
    return (uint)(4);
  }
  internal static void DateClear(CDate* date)
  {
    byte* bytes = (byte*)date;
    bytes[0] = 255;
    bytes[1] = 255;
    bytes[2] = 255;
    bytes[3] = 255;
  }
  /// <summary>
  /// Copies exactly four bytes from the buffer into the date and returns 4, so the caller can
  /// advance its buffer position; the buffer must hold at least four bytes. DateWrite mirrors it.
  /// </summary>
  internal static uint DateRead(CDate* date, byte* pkbyBuffer)
  {
    byte* bytes = (byte*)date;
    bytes[0] = pkbyBuffer[0];
    bytes[1] = pkbyBuffer[1];
    bytes[2] = pkbyBuffer[2];
    bytes[3] = pkbyBuffer[3];
    return 4u;
  }
  internal static uint DateWrite(CDate* date, byte* pbyBuffer)
  {
    byte* bytes = (byte*)date;
    pbyBuffer[0] = bytes[0];
    pbyBuffer[1] = bytes[1];
    pbyBuffer[2] = bytes[2];
    pbyBuffer[3] = bytes[3];
    return 4u;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool DateIsEmpty(CDate* date)
  {
    byte* bytes = (byte*)date;
    return bytes[0] == 255 && bytes[1] == 255 && bytes[2] == 255 && bytes[3] == 255;
  }
  /// <summary>
  /// Lets the first differing byte of the four decide, returning 1 for less and 0 otherwise,
  /// including for equal dates. For example, {1,2,3,4} against {1,2,5,0} matches on bytes 0 and 1,
  /// then 3 &lt; 5 gives 1 and byte 3 is never examined. An empty date is never less than another.
  /// </summary>
  internal static int DateIsLess(CDate* date, CDate* kroOther)
  {
    byte* left = (byte*)date;
    byte* right = (byte*)kroOther;
    int result = left[0] < right[0] ? 1 : 0;
    if (left[0] == right[0])
    {
      result = left[1] < right[1] ? 1 : 0;
      if (left[1] == right[1])
      {
        result = left[2] < right[2] ? 1 : 0;
        if (left[2] == right[2])
        {
          result = left[3] < right[3] ? 1 : 0;
        }
      }
    }
    return result;
  }
  /// <summary>
  /// Mirror of DateIsLess with the comparison reversed. Equal dates give 0, and an empty date is
  /// greater than any non-empty one because 255 exceeds every other byte value.
  /// </summary>
  internal static int DateIsGreater(CDate* date, CDate* kroOther)
  {
    byte* left = (byte*)date;
    byte* right = (byte*)kroOther;
    int result = left[0] > right[0] ? 1 : 0;
    if (left[0] == right[0])
    {
      result = left[1] > right[1] ? 1 : 0;
      if (left[1] == right[1])
      {
        result = left[2] > right[2] ? 1 : 0;
        if (left[2] == right[2])
        {
          result = left[3] > right[3] ? 1 : 0;
        }
      }
    }
    return result;
  }
  internal static int DateIsEqual(CDate* date, CDate* kroOther)
  {
    byte* left = (byte*)date;
    byte* right = (byte*)kroOther;
    if (left[0] == right[0] && left[1] == right[1] && left[2] == right[2] && left[3] == right[3])
    {
      return 1;
    }
    return 0;
  }
  /// <summary>
  /// A time uses three bytes with 255 in each as its empty mark. TimeRead, TimeWrite and the time
  /// comparisons follow the date pattern with three bytes instead of four, and TimeRead and
  /// TimeWrite return 3.
  /// </summary>
  internal static COTime* TimeInit(COTime* time)
  {
    byte* bytes = (byte*)time;
    bytes[0] = 255;
    bytes[1] = 255;
    bytes[2] = 255;
    return time;
  }
  internal static void TimeClear(COTime* time)
  {
    byte* bytes = (byte*)time;
    bytes[0] = 255;
    bytes[1] = 255;
    bytes[2] = 255;
  }
  internal static uint TimeRead(COTime* time, byte* pkbyBuffer)
  {
    byte* bytes = (byte*)time;
    bytes[0] = pkbyBuffer[0];
    bytes[1] = pkbyBuffer[1];
    bytes[2] = pkbyBuffer[2];
    return 3u;
  }
  internal static uint TimeWrite(COTime* time, byte* pbyBuffer)
  {
    byte* bytes = (byte*)time;
    pbyBuffer[0] = bytes[0];
    pbyBuffer[1] = bytes[1];
    pbyBuffer[2] = bytes[2];
    return 3u;
  }
  internal static uint TimeSize()
  {
    return (uint)(3);
  }
  /// <summary>
  /// The first differing byte of the three decides; equal times give 0.
  /// </summary>
  internal static int TimeIsLess(COTime* time, COTime* kroOther)
  {
    byte* left = (byte*)time;
    byte* right = (byte*)kroOther;
    int result = left[0] < right[0] ? 1 : 0;
    if (left[0] == right[0])
    {
      result = left[1] < right[1] ? 1 : 0;
      if (left[1] == right[1])
      {
        result = left[2] < right[2] ? 1 : 0;
      }
    }
    return result;
  }
  internal static int TimeIsGreater(COTime* time, COTime* kroOther)
  {
    byte* left = (byte*)time;
    byte* right = (byte*)kroOther;
    int result = left[0] > right[0] ? 1 : 0;
    if (left[0] == right[0])
    {
      result = left[1] > right[1] ? 1 : 0;
      if (left[1] == right[1])
      {
        result = left[2] > right[2] ? 1 : 0;
      }
    }
    return result;
  }
  internal static int TimeIsEqual(COTime* time, COTime* kroOther)
  {
    byte* left = (byte*)time;
    byte* right = (byte*)kroOther;
    if (left[0] == right[0] && left[1] == right[1] && left[2] == right[2])
    {
      return 1;
    }
    return 0;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TimeIsEmpty(COTime* time)
  {
    byte* bytes = (byte*)time;
    return bytes[0] == 255 && bytes[1] == 255 && bytes[2] == 255;
  }
  /// <summary>
  /// Sets all seven bytes to 255, with the date at bytes 0 to 3 and the time at bytes 4 to 6, and
  /// then DateTimeClear writes the same pattern again, so the result reads as empty.
  /// </summary>
  internal static SDateTime* DateTimeInit(SDateTime* dateTime)
  {
    byte* bytes = (byte*)dateTime;
    bytes[0] = 255;
    bytes[1] = 255;
    bytes[2] = 255;
    bytes[3] = 255;
    bytes[4] = 255;
    bytes[4 + 1] = 255;
    bytes[4 + 2] = 255;
    DateTimeClear(dateTime);
    return dateTime;
  }
  /// <summary>
  /// Starts from the empty pattern and then copies the given date and time. Each copy is skipped
  /// when its source is the very field being filled, in which case that field stays as set by the
  /// 255 fill above.
  /// </summary>
  internal static SDateTime* DateTimeInit(SDateTime* dateTime, CDate* rkoDate, COTime* rkoTime)
  {
    byte* date = (byte*)dateTime;
    date[0] = 255;
    date[1] = 255;
    date[2] = 255;
    date[3] = 255;
    byte* time = date + 4;
    time[0] = 255;
    time[1] = 255;
    time[2] = 255;
    if (date != (byte*)rkoDate)
    {
      date[0] = ((byte*)rkoDate)[0];
      date[1] = ((byte*)rkoDate)[1];
      date[2] = ((byte*)rkoDate)[2];
      date[3] = ((byte*)rkoDate)[3];
    }
    if (time != (byte*)rkoTime)
    {
      time[0] = ((byte*)rkoTime)[0];
      time[1] = ((byte*)rkoTime)[1];
      time[2] = ((byte*)rkoTime)[2];
    }
    return dateTime;
  }
  internal static void DateTimeClear(SDateTime* dateTime)
  {
    byte* bytes = (byte*)dateTime;
    bytes[0] = 255;
    bytes[1] = 255;
    bytes[2] = 255;
    bytes[3] = 255;
    bytes[4] = 255;
    bytes[4 + 1] = 255;
    bytes[4 + 2] = 255;
  }
  /// <summary>
  /// Returns 1 only when both the date bytes and the time bytes match exactly.
  /// </summary>
  internal static int DateTimeIsEqual(SDateTime* dateTime, SDateTime* kroOther)
  {
    int result;
    if (DateIsEqual(((CDate*)dateTime), ((CDate*)kroOther)) != 0 && TimeIsEqual(((COTime*)((byte*)dateTime + 4)), ((COTime*)((byte*)kroOther + 4))) != 0)
    {
      result = 1;
    }
    else
    {
      result = 0;
    }
    return result;
  }
  /// <summary>
  /// The date comparison decides unless the dates are equal, in which case the time comparison
  /// does. For example, equal dates with times {10,0,0} and {9,59,0} give 0.
  /// </summary>
  internal static int DateTimeIsLess(SDateTime* dateTime, SDateTime* kroOther)
  {
    int result = DateIsLess(((CDate*)dateTime), ((CDate*)kroOther));
    if (DateIsEqual(((CDate*)dateTime), ((CDate*)kroOther)) != 0)
    {
      result = TimeIsLess(((COTime*)((byte*)dateTime + 4)), ((COTime*)((byte*)kroOther + 4)));
    }
    return result;
  }
  internal static int DateTimeIsGreater(SDateTime* dateTime, SDateTime* kroOther)
  {
    int result = DateIsGreater(((CDate*)dateTime), ((CDate*)kroOther));
    if (DateIsEqual(((CDate*)dateTime), ((CDate*)kroOther)) != 0)
    {
      result = TimeIsGreater(((COTime*)((byte*)dateTime + 4)), ((COTime*)((byte*)kroOther + 4)));
    }
    return result;
  }
  /// <summary>
  /// Reports empty when either the date part or the time part is all 255, not only when both are.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool DateTimeIsEmpty(SDateTime* dateTime)
  {
    bool empty;
    if (!DateIsEmpty((CDate*)dateTime) && !TimeIsEmpty((COTime*)((byte*)dateTime + 4)))
    {
      empty = false;
    }
    else
    {
      empty = true;
    }
    return empty;
  }
  /// <summary>
  /// Reads the date from buffer bytes 0 to 3 and the time from the next three bytes, returning 7.
  /// The buffer order therefore matches the in-memory layout, and DateTimeWrite mirrors it.
  /// </summary>
  internal static uint DateTimeRead(SDateTime* dateTime, byte* pkbyBuffer)
  {
    uint read = DateRead(((CDate*)dateTime), pkbyBuffer);
    byte* time = (byte*)dateTime + 4;
    time[0] = pkbyBuffer[read];
    time[1] = pkbyBuffer[read + 1];
    time[2] = pkbyBuffer[read + 1 + 1];
    return read + (uint)(3);
  }
  internal static uint DateTimeWrite(SDateTime* dateTime, byte* pbyBuffer)
  {
    uint written = DateWrite(((CDate*)dateTime), pbyBuffer);
    byte* time = (byte*)dateTime + 4;
    pbyBuffer[written] = time[0];
    pbyBuffer[written + 1] = time[1];
    pbyBuffer[written + 1 + 1] = time[2];
    return written + (uint)(3);
  }
  internal static uint DateTimeSize()
  {
    return (uint)(7);
  }
  /// <summary>
  /// Clears bits 1 and 2 of byte 3 with mask 249 and then ORs in e. For example, byte 0xFF with e
  /// equal to 2 becomes 0xF9 | 2 = 0xFB. e is not masked itself, so any bit of e outside bits 1 and
  /// 2 is set too.
  /// </summary>
  internal static void IdVrfSet(SIdVRF* id, SIdVRF.EType e)
  {
    byte* flags = (byte*)id + 3;
    *flags = (byte)(*flags & 249 | (int)e);
  }
  /// <summary>
  /// Same scheme for bit 5 of byte 3, which mask 223 clears before e is ORed in.
  /// </summary>
  internal static void IdVrfSet(SIdVRF* id, SIdVRF.EComp e)
  {
    byte* flags = (byte*)id + 3;
    *flags = (byte)(*flags & 223 | (int)e);
  }
  /// <summary>
  /// Matches when bytes 0 and 1 are equal and byte 3 differs at most in bit 5, since -33 clears the
  /// value 32. That bit is the one the EComp overload of IdVrfSet writes, and byte 2 is not
  /// compared.
  /// </summary>
  internal static int IdVrfEquals(SIdVRF* id, SIdVRF* rktRightOperand)
  {
    byte* left = (byte*)id;
    byte* right = (byte*)rktRightOperand;
    if (left[0] == right[0] && left[1] == right[1] && ((right[3] ^ left[3]) & -33) == 0)
    {
      return 1;
    }
    return 0;
  }
  /// <summary>
  /// Stores the offset as a uint at byte 36 of the chunk.
  /// </summary>
  internal static void ChunkSetOffset(CChunkRootWithSeek* chunk, uint dwOffset)
  {
    *(uint*)((byte*)chunk + 36) = dwOffset;
  }
  /// <summary>
  /// Returns the length plus one sixty-fourth of it plus 19. For example, 1024 gives 1024 + 16 + 19
  /// = 1059, and even a zero length yields 19.
  /// </summary>
  internal static uint CompressedBufferSize(uint dwUncompressedDataLen)
  {
    return dwUncompressedDataLen + (dwUncompressedDataLen >> 6) + 19u;
  }
  /// <summary>
  /// Reports the flag byte at 92, which BackupChunkSetCheckData sets to 1 and
  /// BackupChunkClearCheckData resets to 0.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool BackupChunkHasCheckData(CBackupChunk* chunk)
  {
    return *((byte*)chunk + 92) != 0;
  }
  /// <summary>
  /// Prepares a chunk for reading. It zeroes the words at 96, 100, 104, 144, 148 and 152, sets 108
  /// and 160 to 1, nulls the data pointer at 112, then attaches a synchronizer and calls wau.
  /// </summary>
  internal static void BackupChunkInitRead(CBackupChunk* chunk, std.cx* krsPath)
  {
    byte* fields = (byte*)chunk;
    *(uint*)(fields + 144) = 0;
    *(uint*)(fields + 160) = 1;
    *(byte**)(fields + 112) = null;
    *(uint*)(fields + 96) = 0;
    *(uint*)(fields + 100) = 0;
    *(uint*)(fields + 104) = 0;
    *(uint*)(fields + 108) = 1;
    *(uint*)(fields + 148) = 0;
    *(uint*)(fields + 152) = 0;
    // Builds a 96-byte CSyn through xdw from the path and 1. The constructed flag lets the finally
    // block free the raw memory only when xdw throws. A failed allocation stores a null
    // synchronizer at offset 24 instead.
    CSyn* memory = (CSyn*)@new((uint)96);
    bool constructed = false;
    CSyn* synchronizer;
    try
    {
      if (memory != null)
      {
        synchronizer = xdw(memory, krsPath, 1);
        constructed = true;
      }
      else
      {
        synchronizer = null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
      {
        delete(memory);
      }
    }
    *(CSyn**)(fields + 24) = synchronizer;
    wau(((CChunkRootBase*)chunk));
  }
  /// <summary>
  /// Prepares a chunk for writing with every reset the read setup does, plus clearing the header
  /// words at 60 to 72, the check data, and the words at 140 and 156. It then attaches a
  /// synchronizer the same way and calls wav rather than wau.
  /// </summary>
  internal static void BackupChunkInitWrite(CBackupChunk* chunk, std.cx* krsPath)
  {
    byte* fields = (byte*)chunk;
    *(uint*)(fields + 144) = 0;
    *(uint*)(fields + 160) = 1;
    *(uint*)(fields + 148) = 0;
    *(uint*)(fields + 152) = 0;
    *(byte**)(fields + 112) = null;
    *(uint*)(fields + 60) = 0;
    *(uint*)(fields + 64) = 0;
    *(uint*)(fields + 68) = 0;
    *(uint*)(fields + 72) = 0;
    // Clearing the check data sets the flag at 92 to 0, so BackupChunkHasCheckData reports false
    // until BackupChunkSetCheckData runs.
    BackupChunkClearCheckData(chunk);
    *(uint*)(fields + 96) = 0;
    *(uint*)(fields + 100) = 0;
    *(uint*)(fields + 104) = 0;
    *(uint*)(fields + 108) = 1;
    *(uint*)(fields + 140) = 0;
    *(uint*)(fields + 156) = 0;
    CSyn* memory = (CSyn*)@new((uint)96);
    bool constructed = false;
    CSyn* synchronizer;
    try
    {
      if (memory != null)
      {
        synchronizer = xdw(memory, krsPath, 1);
        constructed = true;
      }
      else
      {
        synchronizer = null;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
      {
        delete(memory);
      }
    }
    *(CSyn**)(fields + 24) = synchronizer;
    wav(((CChunkRootBase*)chunk));
  }
  internal static int BackupChunkCheckCrc(CBackupChunk* chunk)
  {
    return xcv(((CChunkRootWithSeekWithCRC*)chunk));
  }
  /// <summary>
  /// Returns eChunkCorrupt when the int at 12 is nonzero. Otherwise it fills pbyDestBuff by
  /// decompressing or by copying the stored bytes, and adds the byte count to the running total at
  /// 96.
  /// </summary>
  internal static CBackupChunk.EReadResult BackupChunkReadData(CBackupChunk* chunk, byte* pbyDestBuff)
  {
    byte* fields = (byte*)chunk;
    if (*(int*)(fields + 12) != 0)
    {
      return CBackupChunk.EReadResult.eChunkCorrupt;
    }
    uint count;
    // When the word at 148 is 1, the data goes through xdr on the COComp at offset 116. Its result
    // becomes the stored length at 152, and a result of 0 returns eDecompressError without
    // touching 96.
    if (*(uint*)(fields + 148) == 1U)
    {
      uint decompressed = xdr(((COComp*)(fields + 116)), pbyDestBuff, default(int));
      *(uint*)(fields + 152) = decompressed;
      if (decompressed == 0U)
      {
        return CBackupChunk.EReadResult.eDecompressError;
      }
      else
      {
        count = decompressed;
      }
    }
    else
    {
      // Without compression, the length at 152 is copied from the buffer at 112, one byte fewer
      // when the word at 160 is 1; a stored length of 100 then copies 99 bytes.
      count = *(uint*)(fields + 152);
      if (*(uint*)(fields + 160) == 1U)
      {
        count = count - 1;
      }
      memcpy(pbyDestBuff, *(void**)(fields + 112), count);
    }
    *(uint*)(fields + 96) = *(uint*)(fields + 96) + count;
    return CBackupChunk.EReadResult.eOk;
  }
  /// <summary>
  /// Advances past the data without copying. It uses the same corrupt check and the same one-byte
  /// reduction as the uncompressed read, but when compressed the count comes from xdo on the COComp
  /// at 116. The count is then added to 96.
  /// </summary>
  internal static CBackupChunk.EReadResult BackupChunkSkipData(CBackupChunk* chunk)
  {
    byte* fields = (byte*)chunk;
    if (*(int*)(fields + 12) != 0)
    {
      return CBackupChunk.EReadResult.eChunkCorrupt;
    }
    uint count = *(uint*)(fields + 152);
    if (*(uint*)(fields + 160) == 1U)
    {
      count = count - 1;
    }
    if (*(uint*)(fields + 148) == 1U)
    {
      count = xdo(((COComp*)(fields + 116)), *(int*)(fields + 112), count);
    }
    *(uint*)(fields + 96) = *(uint*)(fields + 96) + count;
    return CBackupChunk.EReadResult.eOk;
  }
  /// <summary>
  /// Subtracts from the word at 140 eight times the word at 104, the word at 100, and a fixed 56.
  /// For example, 1000, 10 and 3 give 1000 - 80 - 3 - 56 = 861. The sum is computed in int and cast
  /// to uint, so a negative result comes back as a large value.
  /// </summary>
  internal static uint BackupChunkRemainingBits(CBackupChunk* chunk)
  {
    byte* fields = (byte*)chunk;
    return (uint)(*(int*)(fields + 140) - (*(int*)(fields + 104) << 3) - *(int*)(fields + 100) - 56);
  }
  /// <summary>
  /// Returns 1 when the byte at 18 is zero and 0 otherwise.
  /// </summary>
  internal static int BackupChunkIsFlagClear(CBackupChunk* chunk)
  {
    return *((byte*)chunk + 18) == 0 ? 1 : 0;
  }
  /// <summary>
  /// Zeroes the four check words at 76 to 88 along with the flag at 92.
  /// </summary>
  internal static void BackupChunkClearCheckData(CBackupChunk* chunk)
  {
    byte* fields = (byte*)chunk;
    *(fields + 92) = 0;
    *(uint*)(fields + 76) = 0;
    *(uint*)(fields + 80) = 0;
    *(uint*)(fields + 84) = 0;
    *(uint*)(fields + 88) = 0;
  }
  /// <summary>
  /// Stores the four words at 76, 80, 84 and 88, then sets the flag at 92, so the flag is only
  /// raised once all four words are in place.
  /// </summary>
  internal static void BackupChunkSetCheckData(CBackupChunk* chunk, uint kdwData1, uint kdwData2, uint kdwData3, uint kdwData4)
  {
    byte* fields = (byte*)chunk;
    *(uint*)(fields + 76) = kdwData1;
    *(uint*)(fields + 80) = kdwData2;
    *(uint*)(fields + 84) = kdwData3;
    *(uint*)(fields + 88) = kdwData4;
    *(fields + 92) = 1;
  }
  /// <summary>
  /// Writes the four header words in parameter order at 60, 64, 68 and 72; BackupChunkClearHeader
  /// zeroes the same words.
  /// </summary>
  internal static void BackupChunkSetHeader(CBackupChunk* chunk, uint kdwTotalSize, uint kdwFileNumber, uint kdwCheckNumber, uint kdwStartAddress)
  {
    byte* fields = (byte*)chunk;
    *(uint*)(fields + 60) = kdwTotalSize;
    *(uint*)(fields + 64) = kdwFileNumber;
    *(uint*)(fields + 68) = kdwCheckNumber;
    *(uint*)(fields + 72) = kdwStartAddress;
  }
  internal static void BackupChunkClearHeader(CBackupChunk* chunk)
  {
    byte* fields = (byte*)chunk;
    *(uint*)(fields + 60) = 0;
    *(uint*)(fields + 64) = 0;
    *(uint*)(fields + 68) = 0;
    *(uint*)(fields + 72) = 0;
  }
}
