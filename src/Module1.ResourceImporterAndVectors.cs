/*
 * Low-level helpers that read and write native object layouts through raw byte offsets: the
 * importer's family selection flags, its map vectors and shared-pointer members, three-word
 * vectors with iterators that step 8 bytes at a time, and two-word shared pointers. The importer
 * keeps two 32-byte flag arrays, a live one at offset 104 and a saved copy at 138, and several
 * routines copy one into the other around a call so the live flags can be changed for a while and
 * then put back. SelectFamily and CountResources share one rule: family 2 or 11 pulls in family 7,
 * which CountResources counts in a separate pass unless the black-box byte at 137 is set.
 * ImportResource and ApplySetResource route each item by its family byte at 29 and bank byte at
 * 30, and mark the byte at 204 when certain handlers succeed. Vectors are read as begin, end and
 * capacity words, and a size comes from subtracting begin from end and shifting by the element
 * width.
 */
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

internal partial class Module1 {
  /// <summary>
  /// Returns its argument unchanged; the element pointer and its raw address are the same value
  /// here, so nothing needs converting.
  /// </summary>
  internal unsafe static DrariVio.Librarian.CProduct** Unfancy(DrariVio.Librarian.CProduct** _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Stores the CProduct pointer held at _V0 into the slot _Ptr; when _Ptr is null, no slot is
  /// written and the call does nothing.
  /// </summary>
  internal unsafe static void Construct(std.aak* _Al, DrariVio.Librarian.CProduct** _Ptr, DrariVio.Librarian.CProduct** _V0)
  {
    if (_Ptr != default(void*)) {
      *_Ptr = *_V0; // just copy the pointer address!
    }
  }

  internal unsafe static DrariVio.Librarian.CProduct** AddressOf(DrariVio.Librarian.CProduct** _Arg)
  {
    return _Arg;
  }

  internal unsafe static void ConstructAt(std.aak* _Al, DrariVio.Librarian.CProduct** _Ptr, DrariVio.Librarian.CProduct** _V0)
  {
    if (_Ptr != default(void*)) {
      *_Ptr = *_V0; // just copy the pointer address!
    }
  }

  internal unsafe static DrariVio.Librarian.CMSMap** Unfancy(DrariVio.Librarian.CMSMap** _Arg)
  {
    return _Arg;
  }

  internal unsafe static void Construct(std.aap* _Al, DrariVio.Librarian.CMSMap** _Ptr, DrariVio.Librarian.CMSMap** _V0)
  {
    if (_Ptr != default(void*)) {
      *_Ptr = *_V0; // just copy the pointer address!
    }
  }

  internal unsafe static DrariVio.Librarian.CMSMap** AddressOf(DrariVio.Librarian.CMSMap** _Arg)
  {
    return _Arg;
  }

  internal unsafe static void ConstructAt(std.aap* _Al, DrariVio.Librarian.CMSMap** _Ptr, DrariVio.Librarian.CMSMap** _V0)
  {
    if (_Ptr != default(void*)) {
      *_Ptr = *_V0; // just copy the pointer address!
    }
  }

  /// <summary>
  /// Returns an empty tag whose type alone selects the DestroyRange and UninitializedMove overloads
  /// that treat the elements as plain pointers.
  /// </summary>
  internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(DrariVio.Librarian.CProduct** first, DrariVio.Librarian.CProduct** last)
  {
    return default(std._Scalar_ptr_iterator_tag);
  }

  /// <summary>
  /// Elements are plain pointers, so destroying the range [_First, _Last) takes no work and the
  /// method returns at once.
  /// </summary>
  internal unsafe static void DestroyRange(DrariVio.Librarian.CProduct** _First, DrariVio.Librarian.CProduct** _Last, std.aam* _Al, std._Scalar_ptr_iterator_tag tag)
  {
    return;
  }

  internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(DrariVio.Librarian.CMSMap** first, DrariVio.Librarian.CMSMap** last)
  {
    return default(std._Scalar_ptr_iterator_tag);
  }

  internal unsafe static void DestroyRange(DrariVio.Librarian.CMSMap** _First, DrariVio.Librarian.CMSMap** _Last, std.aar* _Al, std._Scalar_ptr_iterator_tag tag)
  {
    return;
  }

  /// <summary>
  /// Copies the pointer range [_First, _Last) to _Dest as raw bytes and returns the address just
  /// past the last copied element.
  /// </summary>
  internal unsafe static DrariVio.Librarian.CProduct** UninitializedCopy(DrariVio.Librarian.CProduct** _First, DrariVio.Librarian.CProduct** _Last, DrariVio.Librarian.CProduct** _Dest, std.aam* _Al)
  {
    // The byte distance is shifted right by 2 and multiplied by 4, which rounds it down to whole
    // 4-byte pointers; _First at 0x1000 and _Last at 0x100C give a distance of 12, so 3 elements
    // and 12 bytes.
    uint _Count = (uint) ((((int) _Last - (int) _First) >> 2) * 4);
    // memmove copies correctly even when the source and destination ranges overlap; adding _Count
    // to its result gives the new end, so with the example above and _Dest at 0x2000 the return
    // value is 0x200C.
    return (DrariVio.Librarian.CProduct**) ((byte*) memmove(_Dest, _First, _Count) + _Count);
  }

  internal unsafe static DrariVio.Librarian.CMSMap** UninitializedCopy(DrariVio.Librarian.CMSMap** _First, DrariVio.Librarian.CMSMap** _Last, DrariVio.Librarian.CMSMap** _Dest, std.aar* _Al)
  {
    uint _Count = (uint) ((((int) _Last - (int) _First) >> 2) * 4);
    return (DrariVio.Librarian.CMSMap**) ((byte*) memmove(_Dest, _First, _Count) + _Count);
  }

  internal unsafe static void ConstructValue(std.aak* allocator, DrariVio.Librarian.CProduct** _Ptr, DrariVio.Librarian.CProduct** _Val)
  {
    if (_Ptr != default(void*))
    {
      *_Ptr = *_Val;
    }
  }

  internal unsafe static void ConstructValue(std.aap* allocator, DrariVio.Librarian.CMSMap** _Ptr, DrariVio.Librarian.CMSMap** _Val)
  {
    if (_Ptr != default(void*))
    {
      *_Ptr = *_Val;
    }
  }

  internal unsafe static void ConstructCopy(std.aak* allocator, DrariVio.Librarian.CProduct** _Ptr, DrariVio.Librarian.CProduct** _V0)
  {
    if (_Ptr != default(void*)) {
      *_Ptr = *_V0; // just copy the pointer address!
    }
  }

  internal unsafe static void ConstructCopy(std.aap* allocator, DrariVio.Librarian.CMSMap** _Ptr, DrariVio.Librarian.CMSMap** _V0)
  {
    if (_Ptr != default(void*)) {
      *_Ptr = *_V0; // just copy the pointer address!
    }
  }

  /// <summary>
  /// Returns null; only the pointer type of the result matters, because it picks the
  /// UninitializedMove overload.
  /// </summary>
  internal unsafe static DrariVio.Librarian.CProduct** ValueTypeOf(DrariVio.Librarian.CProduct** pointer)
  {
    return null;
  }

  /// <summary>
  /// Moving plain pointers needs no per-element work, so this does the same byte copy as
  /// UninitializedCopy and returns the new end.
  /// </summary>
  internal unsafe static DrariVio.Librarian.CProduct** UninitializedMove(DrariVio.Librarian.CProduct** _First, DrariVio.Librarian.CProduct** _Last, DrariVio.Librarian.CProduct** _Dest, std.aam* allocator, DrariVio.Librarian.CProduct** valueType, std._Scalar_ptr_iterator_tag tag)
  {
    uint _Count = (uint) ((((int) _Last - (int) _First) >> 2) * 4);
    return (DrariVio.Librarian.CProduct**) ((byte*) memmove(_Dest, _First, _Count) + _Count);
  }

  internal unsafe static DrariVio.Librarian.CMSMap** ValueTypeOf(DrariVio.Librarian.CMSMap** pointer)
  {
    return null;
  }

  internal unsafe static DrariVio.Librarian.CMSMap** UninitializedMove(DrariVio.Librarian.CMSMap** _First, DrariVio.Librarian.CMSMap** _Last, DrariVio.Librarian.CMSMap** _Dest, std.aar* allocator, DrariVio.Librarian.CMSMap** valueType, std._Scalar_ptr_iterator_tag tag)
  {
    uint _Count = (uint) ((((int) _Last - (int) _First) >> 2) * 4);
    return (DrariVio.Librarian.CMSMap**) ((byte*) memmove(_Dest, _First, _Count) + _Count);
  }

  internal static void EnableSharedFromThisHook(boost.detail.sp_any_pointer owner, boost.detail.sp_any_pointer pointer, boost.detail.sp_any_pointer shared)
  {
    return;
  }

  /// <summary>
  /// Stores the result of acsz in eqt; InitializeErj does the same for erj, and InitializeEre uses
  /// acsx for ere.
  /// </summary>
  internal unsafe static void InitializeEqt()
  {
    eqt = acsz();
    return;
  }

  internal unsafe static void InitializeErj()
  {
    erj = acsz();
    return;
  }

  internal unsafe static void InitializeEre()
  {
    ere = acsx();
    return;
  }

  /// <summary>
  /// Writes three bytes at the start of triplet, with the family at byte 0, the bank at byte 1 and
  /// the position at byte 2; later bytes are left as they were, and the same pointer is returned so
  /// calls can be chained.
  /// </summary>
  internal unsafe static STriplet* SetTriplet(STriplet* triplet, byte kbyFamily, byte kbyBank, byte kbyPosition)
  {
    byte* bytes = (byte*) triplet;
    bytes[0] = kbyFamily;
    bytes[1] = kbyBank;
    bytes[2] = kbyPosition;
    return triplet;
  }

  /// <summary>
  /// Packs the three bytes into one key, with the family in bits 24 to 31, the bank in bits 16 to
  /// 23 and the position in bits 0 to 7, leaving bits 8 to 15 zero; family 2, bank 3 and position 5
  /// give (2*256+3)*65536+5 = 33751045, which is 0x02030005, so keys order by family, then bank,
  /// then position.
  /// </summary>
  internal unsafe static uint TripletToKey(STriplet* triplet)
  {
    byte* bytes = (byte*) triplet;
    return (bytes[0] * 256u + bytes[1]) * 65536u + bytes[2];
  }

  /// <summary>
  /// Reads the byte at offset 28 of the item; offsets 29 and 30, read by the next two helpers, are
  /// the family and bank bytes that ImportResource and ApplySetResource also read directly.
  /// </summary>
  internal unsafe static byte GetItemByte28(DrariVio.Librarian.ChunkedFileReaderItem* item) {
    return *((byte*) item + 28);
  }

  internal unsafe static byte GetItemFamily(DrariVio.Librarian.ChunkedFileReaderItem* item) {
    return *((byte*) item + 29);
  }

  internal unsafe static byte GetItemBank(DrariVio.Librarian.ChunkedFileReaderItem* item) {
    return *((byte*) item + 30);
  }

  /// <summary>
  /// The shared pointer's second word, at offset 4, holds its count block; vbt is called with that
  /// address only when it is nonzero, so an empty pointer needs no work, and the pointee word at
  /// offset 0 is not touched.
  /// </summary>
  internal unsafe static void ReleaseSharedPtr(boost.jl* pointer) {
    uint countedBase = (uint) *(int*) ((byte*) pointer + 4);
    if (countedBase != 0) {
      vbt(countedBase);
    }
  }

  internal unsafe static void ReleaseSharedPtr(boost.jm* pointer) {
    uint countedBase = (uint) *(int*) ((byte*) pointer + 4);
    if (countedBase != 0) {
      vbt(countedBase);
    }
  }

  /// <summary>
  /// Counts the 4-byte elements of the vector stored at offset 196 of the set, using its begin word
  /// at 196 and its end word at 200; begin 0x3000 and end 0x3010 give 16 bytes, which shifted right
  /// by 2 is 4.
  /// </summary>
  internal unsafe static uint GetDestinationVoicesCount(DrariVio.Librarian.CSuperSET* superSet) {
    byte* bytes = (byte*) superSet;
    return (uint) ((*(int*) (bytes + 196 + 4) - *(int*) (bytes + 196)) >> 2);
  }

  /// <summary>
  /// Same count for the vector at offset 208, with begin at 208 and end at 212.
  /// </summary>
  internal unsafe static uint GetVoiceOffsetsCount(DrariVio.Librarian.CSuperSET* superSet) {
    byte* bytes = (byte*) superSet;
    return (uint) ((*(int*) (bytes + 208 + 4) - *(int*) (bytes + 208)) >> 2);
  }

  internal unsafe static void ReleaseSharedPtr(boost.js* pointer) {
    uint countedBase = (uint) *(int*) ((byte*) pointer + 4);
    if (countedBase != 0) {
      vbt(countedBase);
    }
  }

  internal unsafe static void ReleaseSharedPtr(boost.abi* pointer) {
    uint countedBase = (uint) *(int*) ((byte*) pointer + 4);
    if (countedBase != 0) {
      vbt(countedBase);
    }
  }

  /// <summary>
  /// Appends Map to the variations-map vector at offset 172 of the importer through yvh, but only
  /// when Map holds a pointee; an empty shared pointer is skipped.
  /// </summary>
  internal unsafe static void AddVariationsMap(DrariVio.Librarian.ResourceFileImporter* importer, boost.jl* Map) {
    if (!IsNull(Map))
    {
      yvh((std.abl*) ((byte*) importer + 172), Map);
    }
  }

  /// <summary>
  /// Same as AddVariationsMap, but for the drum-kits vector at offset 184, through yvn.
  /// </summary>
  internal unsafe static void AddDrumKitsMap(DrariVio.Librarian.ResourceFileImporter* importer, boost.jm* Map) {
    if (!IsNull(Map))
    {
      yvn((std.abn*) ((byte*) importer + 184), Map);
    }
  }

  /// <summary>
  /// Passes the shared-pointer member at offset 196 and Browser to yvq; unlike the map adders,
  /// there is no null check, so an empty Browser is passed on as well.
  /// </summary>
  internal unsafe static void SetSoundsBrowser(DrariVio.Librarian.ResourceFileImporter* importer, boost.abi* Browser) {
    yvq((boost.abi*) ((byte*) importer + 196), Browser);
  }

  /// <summary>
  /// Stores the raw store pointer at offset 216; Reset sets it back to null.
  /// </summary>
  internal unsafe static void SetSongsStore(DrariVio.Librarian.ResourceFileImporter* importer, DrariVio.Librarian.CSBSongsStore* SongsStore) {
    *(DrariVio.Librarian.CSBSongsStore**) ((byte*) importer + 216) = SongsStore;
  }

  /// <summary>
  /// Bytes 104 to 135 hold one selection flag for each family from 0 to 31; a family of 32 or more
  /// is ignored.
  /// </summary>
  internal unsafe static void SelectFamily(DrariVio.Librarian.ResourceFileImporter* importer, byte Family) {
    byte* selections = (byte*) importer + 104;
    if (Family < 32)
    {
      selections[Family] = 1;
      // Selecting family 2 or 11 also selects family 7, which CountResources then counts in its
      // own pass.
      if ((Family == 2) || (Family == 11))
      {
        selections[7] = 1;
      }
    }
  }

  /// <summary>
  /// Reads the family's flag byte; any nonzero byte counts as selected, and families 32 and up are
  /// never selected.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsFamilySelected(DrariVio.Librarian.ResourceFileImporter* importer, byte Family) {
    if (Family >= 32)
    {
      return false;
    }
    return *((byte*) importer + 104 + Family) != 0;
  }

  internal unsafe static void ReleaseSharedPtr(boost.abj* pointer) {
    uint countedBase = (uint) *(int*) ((byte*) pointer + 4);
    if (countedBase != 0) {
      vbt(countedBase);
    }
  }

  /// <summary>
  /// Writes Show into all 32 flags, family 7 included; the byte counter runs from 0 to 31, and the
  /// do-while stops when it reaches 32.
  /// </summary>
  internal unsafe static void SelectAllFamilies(DrariVio.Librarian.ResourceFileImporter* importer, [MarshalAs(UnmanagedType.U1)] bool Show)
  {
    byte i = 0;
    do {
      *(bool*) ((byte*) importer + 104 + i) = Show;
      i = unchecked((byte) (i + 1U));
    } while (i < 32);
  }

  /// <summary>
  /// Offset 137 holds the black-box flag; when it is set, CountResources counts once with the live
  /// selections and skips the family 7 handling.
  /// </summary>
  internal unsafe static void SetBlackBoxMode(DrariVio.Librarian.ResourceFileImporter* importer, [MarshalAs(UnmanagedType.U1)] bool BlackBoxMode) {
    *(bool*) ((byte*) importer + 137) = BlackBoxMode;
  }

  /// <summary>
  /// Hands the vector stored at offset 4 of the importer to yuw.
  /// </summary>
  internal unsafe static void ClearDisplayedContent(DrariVio.Librarian.ResourceFileImporter* importer) {
    yuw((std.li*) ((byte*) importer + 4));
  }

  /// <summary>
  /// Counts resources for the current family selections by calling yua, after yuh has run on the
  /// importer.
  /// </summary>
  internal unsafe static int CountResources(DrariVio.Librarian.ResourceFileImporter* importer) {
    byte* bytes = (byte*) importer;
    byte* selections = bytes + 104;
    byte* savedSelections = bytes + 138;
    byte i;
    int total;
    yuh(importer);
    // Outside black-box mode, the live flags are first copied to the saved area at 138 so the
    // changes below can be undone; family 7 is then cleared so the first count leaves it out.
    if (bytes[137] == 0)
    {
      i = 0;
      do {
        savedSelections[i] = selections[i];
        i = unchecked((byte) (i + 1U));
      } while (i < 32);
      selections[7] = 0;
    }
    total = yua(importer);
    if (bytes[137] == 0)
    {
      // When family 2 or 11 is selected, a second count is made with family 7 as the only selected
      // family and is added to the first; for example, a first count of 10 and a family 7 count of
      // 3 give 13.
      if ((selections[2] != 0) || (selections[11] != 0))
      {
        i = 0;
        do {
          selections[i] = 0;
          i = unchecked((byte) (i + 1U));
        } while (i < 32);
        selections[7] = 1;
        total = yua(importer) + total;
      }
      // Restores every live flag, family 7 included, from the saved copy, so the caller sees the
      // same selections as before the call.
      i = 0;
      do {
        selections[i] = savedSelections[i];
        i = unchecked((byte) (i + 1U));
      } while (i < 32);
    }
    return total;
  }

  /// <summary>
  /// Items whose adzw result has byte 16 equal to 7 and whose adzq result is 0 get special handling
  /// when they are family 7 or 8 with bank 127; every other item goes to aedp, and its result is
  /// returned.
  /// </summary>
  internal unsafe static DrariVio.Librarian.SingleResourceStorage* ImportResource(DrariVio.Librarian.ResourceFileImporter* importer, DrariVio.Librarian.ChunkedFileReaderItem* pSource)
  {
    if ((*((byte*) adzw(pSource) + 16) == 7) && (adzq(pSource) == 0))
    {
      byte family = *((byte*) pSource + 29);
      if ((family == 7) && (*((byte*) pSource + 30) == 127))
      {
        // The handled item produces no storage, so null is returned whether yum succeeds or not;
        // only success sets the byte at offset 204.
        if (yum(importer, pSource))
        {
          *((byte*) importer + 204) = 1;
        }
        return null;
      }
      if ((family == 8) && (*((byte*) pSource + 30) == 127))
      {
        if (yun(importer, pSource))
        {
          *((byte*) importer + 204) = 1;
        }
        return null;
      }
    }
    return (DrariVio.Librarian.SingleResourceStorage*) aedp(pSource);
  }

  /// <summary>
  /// Dispatches a set item by its family byte at 29 and bank byte at 30 and always returns null; it
  /// reports success through the byte at offset 204 and failure through *rHasError.
  /// </summary>
  internal unsafe static DrariVio.Librarian.SingleResourceStorage* ApplySetResource(DrariVio.Librarian.ResourceFileImporter* importer, DrariVio.Librarian.ChunkedFileReaderItem* pSource, bool* rHasError)
  {
    byte family = *((byte*) pSource + 29);
    if ((family == 2) || (family == 8))
    {
      switch (*((byte*) pSource + 30)) {
        case 0:
        case 1:
        case 7:
        case 8:
        case 9:
        case 10:
        case 11:
        {
          // A failing handler sets *rHasError to true, but nothing here sets it back to false, so
          // the caller must start it at false and can collect errors across many items.
          if (yuk(importer, pSource))
          {
            *((byte*) importer + 204) = 1;
          }
          else
          {
            *rHasError = true;
          }
          break;
        }
        case 2:
        case 3:
        case 12:
        {
          if (yul(importer, pSource))
          {
            *((byte*) importer + 204) = 1;
          }
          else
          {
            *rHasError = true;
          }
          break;
        }
        // Banks 4 and 5, and any bank outside the listed cases, are skipped without touching
        // either flag.
        case 4:
        case 5:
        {
          break;
        }
        case 6:
        {
          // Reads the pointee word of the shared pointer at offset 208; the item goes to aeqn only
          // when that word is nonzero, and this branch leaves both the offset 204 flag and
          // *rHasError unchanged.
          uint remapTables = (uint) *(int*) ((byte*) importer + 208);
          if (remapTables != 0)
          {
            aeqn(remapTables, pSource);
          }
          break;
        }
      }
    }
    else
    {
      // Family 9 items need both the sounds browser at offset 196 and erw to be set; otherwise
      // nothing is done and no flag changes.
      if (family == 9)
      {
        uint browser = (uint) *(int*) ((byte*) importer + 196);
        if ((browser != 0) && (erw != null))
        {
          aegn(browser, pSource);
          *((byte*) importer + 204) = 1;
        }
      }
    }
    return null;
  }

  /// <summary>
  /// Puts the importer back into its start state: it zeroes the words at 220 and 224, passes the
  /// members at 184, 196 and 208 to yvo, yvr and yvv, clears the offset 204 flag and the songs
  /// store, and turns black-box mode off.
  /// </summary>
  internal unsafe static void Reset(DrariVio.Librarian.ResourceFileImporter* importer, [MarshalAs(UnmanagedType.U1)] bool ShowsAllFamilies) {
    byte* bytes = (byte*) importer;
    bytes[136] = 1;
    *(int*) (bytes + 224) = 0;
    *(int*) (bytes + 220) = 0;
    // The variations-map vector's first two words are its begin and end; the elements in [begin,
    // end) go through yxn, then end is set back to begin, so the size becomes zero while the third
    // word is left as it was.
    std.abl* variationsMaps = (std.abl*) (bytes + 172);
    int* variationsBounds = (int*) variationsMaps;
    aytk((std._Container_base0*) variationsMaps);
    yxn(variationsMaps, variationsBounds[0], variationsBounds[1]);
    variationsBounds[1] = variationsBounds[0];
    yvo((std.abn*) (bytes + 184));
    yvr((boost.abi*) (bytes + 196));
    yvv((boost.js*) (bytes + 208));
    bytes[204] = 0;
    *(int*) (bytes + 216) = 0;
    // When ShowsAllFamilies is false, the selection flags are left as they were, not cleared.
    if (ShowsAllFamilies)
    {
      byte i = 0;
      do {
        bytes[104 + i] = 1;
        i = unchecked((byte) (i + 1U));
      } while (i < 32);
    }
    bytes[137] = 0;
    // Runs apmn on the member at offset 228 last, after the other fields have been reset.
    apmn((IDeserializableTripletStrategy*) (bytes + 228));
  }

  /// <summary>
  /// Copies the 32 live flags at 104 to the saved area at 138, and RestoreFamilySelections copies
  /// them back; a second save overwrites the first, so saves do not nest.
  /// </summary>
  internal unsafe static void SaveFamilySelections(DrariVio.Librarian.ResourceFileImporter* importer) {
    byte* bytes = (byte*) importer;
    byte i = 0;
    do {
      bytes[138 + i] = bytes[104 + i];
      i = unchecked((byte) (i + 1U));
    } while (i < 32);
  }

  internal unsafe static void RestoreFamilySelections(DrariVio.Librarian.ResourceFileImporter* importer) {
    byte* bytes = (byte*) importer;
    byte i = 0;
    do {
      bytes[104 + i] = bytes[138 + i];
      i = unchecked((byte) (i + 1U));
    } while (i < 32);
  }

  /// <summary>
  /// Zeroes the begin, end and capacity words, giving an empty vector with no storage, for which
  /// the size helpers return 0.
  /// </summary>
  internal unsafe static std.li* ConstructVector(std.li* vector)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static void DestroyVector(std.li* vector)
  {
    ywy(vector);
    return;
  }

  /// <summary>
  /// Copies the begin word into result and returns result; VectorEnd does the same with the end
  /// word at offset 4.
  /// </summary>
  internal unsafe static std.abk* VectorBegin(std.li* vector, std.abk* result)
  {
    *(int*) result = *(int*) vector;
    return result;
  }

  internal unsafe static std.abk* VectorEnd(std.li* vector, std.abk* result)
  {
    *(int*) result = *(int*) ((byte*) vector + 4);
    return result;
  }

  /// <summary>
  /// Elements are 8 bytes wide, so position 3 is begin plus 24 bytes; _Pos is not checked against
  /// the size.
  /// </summary>
  internal unsafe static boost.hx* VectorAt(std.li* vector, uint _Pos)
  {
    return (boost.hx*) ((int) (_Pos * 8u) + *(int*) vector);
  }

  /// <summary>
  /// Inserts one copy of *_Val before _Where through ywz, passing a count of 1, and returns result
  /// as filled in by that call.
  /// </summary>
  internal unsafe static std.abk* VectorInsert(std.li* vector, std.abk* result, std.abe _Where, boost.hx* _Val)
  {
    ywz(vector, result, _Where, 1u, _Val);
    return result;
  }

  internal unsafe static std.lj* ConstructVector(std.lj* vector)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static void DestroyVector(std.lj* vector)
  {
    yxh(vector);
    return;
  }

  /// <summary>
  /// lj elements are 8 bytes, so the byte distance is shifted right by 3; begin 0x1000 and end
  /// 0x1018 give 24 bytes, so 3 elements.
  /// </summary>
  internal unsafe static uint VectorSize(std.lj* vector)
  {
    return (uint) ((*(int*) ((byte*) vector + 4) - *(int*) vector) >> 3);
  }

  internal unsafe static std.abl* ConstructVector(std.abl* vector)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static void DestroyVector(std.abl* vector)
  {
    yxq(vector);
    return;
  }

  internal unsafe static std.abm* VectorBegin(std.abl* vector, std.abm* result)
  {
    *(int*) result = *(int*) vector;
    return result;
  }

  internal unsafe static std.abm* VectorEnd(std.abl* vector, std.abm* result)
  {
    *(int*) result = *(int*) ((byte*) vector + 4);
    return result;
  }

  internal unsafe static std.abn* ConstructVector(std.abn* vector)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static void DestroyVector(std.abn* vector)
  {
    yxy(vector);
    return;
  }

  internal unsafe static std.abo* VectorBegin(std.abn* vector, std.abo* result)
  {
    *(int*) result = *(int*) vector;
    return result;
  }

  internal unsafe static std.abo* VectorEnd(std.abn* vector, std.abo* result)
  {
    *(int*) result = *(int*) ((byte*) vector + 4);
    return result;
  }

  /// <summary>
  /// A shared pointer here is two words, the pointee at offset 0 and the count block at offset 4;
  /// both set to zero is the empty state that IsNull and ReleaseSharedPtr test for.
  /// </summary>
  internal unsafe static boost.abi* ConstructSharedPtr(boost.abi* pointer)
  {
    int* words = (int*) pointer;
    words[0] = 0;
    words[1] = 0;
    return pointer;
  }

  /// <summary>
  /// Reads the pointee word; Dereference returns the same word for the other pointer types.
  /// </summary>
  internal unsafe static DrariVio.Librarian.SoundsBrowser* GetPointer(boost.abi* pointer)
  {
    return *(DrariVio.Librarian.SoundsBrowser**) pointer;
  }

  internal unsafe static boost.js* ConstructSharedPtr(boost.js* pointer)
  {
    int* words = (int*) pointer;
    words[0] = 0;
    words[1] = 0;
    return pointer;
  }

  internal unsafe static DrariVio.Librarian.MSRemapTables* GetPointer(boost.js* pointer)
  {
    return *(DrariVio.Librarian.MSRemapTables**) pointer;
  }

  internal unsafe static DrariVio.Librarian.MSRemapTables* Dereference(boost.js* pointer)
  {
    return *(DrariVio.Librarian.MSRemapTables**) pointer;
  }

  internal unsafe static DrariVio.Librarian.VariationsMap* Dereference(boost.jl* pointer)
  {
    return *(DrariVio.Librarian.VariationsMap**) pointer;
  }

  /// <summary>
  /// Tests only the pointee word; the count word is not read.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsNull(boost.jl* pointer)
  {
    return *(int*) pointer == 0;
  }

  internal unsafe static DrariVio.Librarian.DrumKitsMap* Dereference(boost.jm* pointer)
  {
    return *(DrariVio.Librarian.DrumKitsMap**) pointer;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsNull(boost.jm* pointer)
  {
    return *(int*) pointer == 0;
  }

  /// <summary>
  /// ls and lt hold 4-byte elements, so the byte distance is shifted right by 2.
  /// </summary>
  internal unsafe static uint VectorSize(std.ls* vector)
  {
    return (uint) ((*(int*) ((byte*) vector + 4) - *(int*) vector) >> 2);
  }

  internal unsafe static uint VectorSize(std.lt* vector)
  {
    return (uint) ((*(int*) ((byte*) vector + 4) - *(int*) vector) >> 2);
  }

  /// <summary>
  /// Zeroes both words of the 8-byte element that the li vector holds, so a new kit starts empty.
  /// </summary>
  internal unsafe static boost.hx* ConstructDisplayedKit(boost.hx* kit)
  {
    int* words = (int*) kit;
    words[0] = 0;
    words[1] = 0;
    return kit;
  }

  /// <summary>
  /// Returns the current element address; together with IteratorIncrement and the VectorBegin and
  /// VectorEnd pair, this walks the li vector one 8-byte element at a time.
  /// </summary>
  internal unsafe static boost.hx* IteratorGet(std.abk* iterator)
  {
    return *(boost.hx**) iterator;
  }

  /// <summary>
  /// Steps the iterator by one 8-byte element, with no bounds check against the vector's end.
  /// </summary>
  internal unsafe static std.abk* IteratorIncrement(std.abk* iterator)
  {
    *(int*) iterator = *(int*) iterator + 8;
    return iterator;
  }

  /// <summary>
  /// Two iterators are equal when they hold the same address.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IteratorEquals(std.abe* iterator, std.abe* _Right)
  {
    return *(int*) iterator == *(int*) _Right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IteratorNotEquals(std.abe* iterator, std.abe* _Right)
  {
    return *(int*) iterator != *(int*) _Right;
  }

  /// <summary>
  /// Compares the addresses as unsigned values, so addresses above 0x7FFFFFFF still order
  /// correctly.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IteratorLess(std.abe* iterator, std.abe* _Right)
  {
    return (uint) *(int*) iterator < (uint) *(int*) _Right;
  }

  internal unsafe static boost.abj* ConstructSharedPtr(boost.abj* pointer)
  {
    int* words = (int*) pointer;
    words[0] = 0;
    words[1] = 0;
    return pointer;
  }

  internal unsafe static DrariVio.Librarian.ChunkedFileReaderItem* GetPointer(boost.abj* pointer)
  {
    return *(DrariVio.Librarian.ChunkedFileReaderItem**) pointer;
  }

  internal unsafe static DrariVio.Librarian.ChunkedFileReaderItem* Dereference(boost.abj* pointer)
  {
    return *(DrariVio.Librarian.ChunkedFileReaderItem**) pointer;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsNull(boost.abj* pointer)
  {
    return *(int*) pointer == 0;
  }

  /// <summary>
  /// Returns the iterator's address as a pointer to the current variations-map shared pointer;
  /// IteratorIncrement below then steps 8 bytes, the size of one shared pointer.
  /// </summary>
  internal unsafe static boost.jl* IteratorGet(std.abm* iterator)
  {
    return *(boost.jl**) iterator;
  }

  internal unsafe static std.abm* IteratorIncrement(std.abm* iterator)
  {
    *(int*) iterator = *(int*) iterator + 8;
    return iterator;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IteratorNotEquals(std.abq* iterator, std.abq* _Right)
  {
    return *(int*) iterator != *(int*) _Right;
  }

  internal unsafe static boost.jm* IteratorGet(std.abo* iterator)
  {
    return *(boost.jm**) iterator;
  }

  internal unsafe static std.abo* IteratorIncrement(std.abo* iterator)
  {
    *(int*) iterator = *(int*) iterator + 8;
    return iterator;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IteratorNotEquals(std.abr* iterator, std.abr* _Right)
  {
    return *(int*) iterator != *(int*) _Right;
  }

  /// <summary>
  /// True only when _Ptr lies in the half-open range from begin up to, but not including, end; the
  /// end address itself gives false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool VectorContains(std.li* vector, boost.hx* _Ptr)
  {
    return ((uint) _Ptr < (uint) *(int*) ((byte*) vector + 4)) && ((uint) *(int*) vector <= (uint) _Ptr);
  }

  internal unsafe static void VectorOrphanRange(std.li* vector, boost.hx* _First, boost.hx* _Last)
  {
    return;
  }

  internal unsafe static std.abt* GetAllocator(std.abt* allocator)
  {
    return allocator;
  }

  internal unsafe static std.abu* ConstructVector(std.abu* vector, std.abt* _Al)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static std.abv* ForwardResult(std.abu* vector, std.abv* result)
  {
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool VectorContains(std.lj* vector, boost.abj* _Ptr)
  {
    return ((uint) _Ptr < (uint) *(int*) ((byte*) vector + 4)) && ((uint) *(int*) vector <= (uint) _Ptr);
  }

  internal unsafe static void VectorOrphanRange(std.lj* vector, boost.abj* _First, boost.abj* _Last)
  {
    return;
  }

  internal unsafe static std.aby* GetAllocator(std.aby* allocator)
  {
    return allocator;
  }

  internal unsafe static std.abz* ConstructVector(std.abz* vector, std.aby* _Al)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static std.aca* ForwardResult(std.abz* vector, std.aca* result)
  {
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool VectorContains(std.abl* vector, boost.jl* _Ptr)
  {
    return ((uint) _Ptr < (uint) *(int*) ((byte*) vector + 4)) && ((uint) *(int*) vector <= (uint) _Ptr);
  }

  internal unsafe static void VectorOrphanRange(std.abl* vector, boost.jl* _First, boost.jl* _Last)
  {
    return;
  }

  internal unsafe static std.acd* GetAllocator(std.acd* allocator)
  {
    return allocator;
  }

  internal unsafe static std.ace* ConstructVector(std.ace* vector, std.acd* _Al)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static std.acf* ForwardResult(std.ace* vector, std.acf* result)
  {
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool VectorContains(std.abn* vector, boost.jm* _Ptr)
  {
    return ((uint) _Ptr < (uint) *(int*) ((byte*) vector + 4)) && ((uint) *(int*) vector <= (uint) _Ptr);
  }

  internal unsafe static void VectorOrphanRange(std.abn* vector, boost.jm* _First, boost.jm* _Last)
  {
    return;
  }

  internal unsafe static std.aci* GetAllocator(std.aci* allocator)
  {
    return allocator;
  }

  internal unsafe static std.acj* ConstructVector(std.acj* vector, std.aci* _Al)
  {
    int* words = (int*) vector;
    words[0] = 0;
    words[1] = 0;
    words[2] = 0;
    return vector;
  }

  internal unsafe static std.ack* ForwardResult(std.acj* vector, std.ack* result)
  {
    return result;
  }

  internal unsafe static void DestroyHolder(boost.abi*** holder)
  {
    return;
  }

  /// <summary>
  /// Swaps the pointee words and then the count-block words of the two pointers without changing
  /// any count; if pointer holds A with block X and other holds B with block Y, afterwards pointer
  /// holds B and Y and other holds A and X.
  /// </summary>
  internal unsafe static void SwapSharedPtr(boost.abi* pointer, boost.abi* other)
  {
    DrariVio.Librarian.SoundsBrowser* savedPx;
    boost.detail.sp_counted_base* savedPi;
    savedPx = *(DrariVio.Librarian.SoundsBrowser**) pointer;
    *(int*) pointer = *(int*) other;
    *(DrariVio.Librarian.SoundsBrowser**) other = savedPx;
    savedPi = *(boost.detail.sp_counted_base**) ((byte*) other + 4);
    *(int*) ((byte*) other + 4) = *(int*) ((byte*) pointer + 4);
    *(boost.detail.sp_counted_base**) ((byte*) pointer + 4) = savedPi;
    return;
  }

  internal unsafe static void SwapSharedPtr(boost.js* pointer, boost.js* other)
  {
    DrariVio.Librarian.MSRemapTables* savedPx;
    boost.detail.sp_counted_base* savedPi;
    savedPx = *(DrariVio.Librarian.MSRemapTables**) pointer;
    *(int*) pointer = *(int*) other;
    *(DrariVio.Librarian.MSRemapTables**) other = savedPx;
    savedPi = *(boost.detail.sp_counted_base**) ((byte*) other + 4);
    *(int*) ((byte*) other + 4) = *(int*) ((byte*) pointer + 4);
    *(boost.detail.sp_counted_base**) ((byte*) pointer + 4) = savedPi;
    return;
  }

  /// <summary>
  /// Stores _Parg as the iterator's position and returns the iterator.
  /// </summary>
  internal unsafe static std.abk* IteratorFrom(std.abk* iterator, boost.hx* _Parg, std._Container_base0* _Pvector)
  {
    *(boost.hx**) iterator = _Parg;
    return iterator;
  }

  /// <summary>
  /// Moves by _Off elements of 8 bytes each, so _Off 3 adds 24 bytes and _Off -2 subtracts 16.
  /// </summary>
  internal unsafe static std.abk* IteratorAdvance(std.abk* iterator, int _Off)
  {
    *(int*) iterator = *(int*) iterator + (_Off << 3);
    return iterator;
  }

  internal unsafe static boost.hx* IteratorGet(std.abe* iterator)
  {
    return *(boost.hx**) iterator;
  }

  internal unsafe static std.abe* IteratorIncrement(std.abe* iterator)
  {
    *(int*) iterator = *(int*) iterator + 8;
    return iterator;
  }

  internal unsafe static void IteratorCompat(std.abe* left, std.abe* right)
  {
    return;
  }

  internal unsafe static std.abm* IteratorFrom(std.abm* iterator, boost.jl* _Parg, std._Container_base0* _Pvector)
  {
    *(boost.jl**) iterator = _Parg;
    return iterator;
  }

  /// <summary>
  /// Reads the variations-map shared pointer at the abq iterator's address; IteratorIncrement below
  /// steps it by 8 bytes, like the abm iterator.
  /// </summary>
  internal unsafe static boost.jl* IteratorGet(std.abq* iterator)
  {
    return *(boost.jl**) iterator;
  }

  internal unsafe static std.abq* IteratorIncrement(std.abq* iterator)
  {
    *(int*) iterator = *(int*) iterator + 8;
    return iterator;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IteratorEquals(std.abq* iterator, std.abq* _Right)
  {
    return *(int*) iterator == *(int*) _Right;
  }

  internal unsafe static std.abo* IteratorFrom(std.abo* iterator, boost.jm* _Parg, std._Container_base0* _Pvector)
  {
    *(boost.jm**) iterator = _Parg;
    return iterator;
  }

  /// <summary>
  /// Returns the address held by the abr iterator as a drum-kits shared pointer.
  /// </summary>
  internal unsafe static boost.jm* IteratorGet(std.abr* iterator)
  {
    return *(boost.jm**) iterator;
  }
}
