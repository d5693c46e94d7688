/*
 * Low-level helpers that work on objects through fixed byte offsets, with pointers stored as
 * 32-bit words. They cover encoder buffer growth and tick shifting, per-track pattern tables and a
 * linked list of merge nodes, pattern-data serialisation, a marker state tracker fed by events,
 * builders that append tagged fields to an event, a variable-length number writer, a fixed-block
 * pool with an array of 12-byte pool records, and linked lists of tick-stamped photos. Most
 * methods read or update one object's offsets and then forward to helpers such as ares, aqut or
 * arnc. The CMarkerAlg methods share the state at offsets 0 to 514: aqvg sets its baseline, aqvj
 * changes it per event, and aqvh and aqvi compare it with that baseline. Blocks from new are
 * released with delete, and pool blocks from malloc are released with free.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Subtracts 48 from self to reach the enclosing CEncoderProp, then passes the tick and event to
  /// arfd unchanged.
  /// </summary>
  internal static unsafe void aqts(CEncoderProp* self, uint tAbsTick, CEvent* kroEvent)
  {
    arfd((CEncoderProp*)((nint)self - 48), tAbsTick, kroEvent);
  }

  /// <summary>
  /// Shifts the base encoder state (through aqeu) and the two CNotesTracer objects at offsets 80
  /// and 72 by the same tick offset, so all three stay aligned in time.
  /// </summary>
  internal static unsafe void aqtt(CEncoderProp* self, int tAbsTickOffset)
  {
    aqeu((CEncoderBase*)self, tAbsTickOffset);
    arhs((CNotesTracer*)((nint)self + 80), tAbsTickOffset);
    arhs((CNotesTracer*)((nint)self + 72), tAbsTickOffset);
  }

  /// <summary>
  /// Sets the write cursor at offset 56 to the buffer start at offset 52 plus lOffset. A start of
  /// 0x1000 and an lOffset of 12 give 0x100C.
  /// </summary>
  internal static unsafe void aqtu(CEncoderProp* self, int lOffset)
  {
    *(int*)((nint)self + 56) = *(int*)((nint)self + 52) + lOffset;
  }

  /// <summary>
  /// Returns the count kept at offset 4. aqtz resets that count to 0 without touching the stored
  /// entries.
  /// </summary>
  internal static unsafe int aqtv(CHeap* self)
  {
    return *(int*)((nint)self + 4);
  }

  /// <summary>
  /// aqtx and aqty pass straight through to aqgy and aqha.
  /// </summary>
  internal static unsafe void aqtx(CHeap* self, uint kdwInfo, uint dwPriority)
  {
    aqgy(self, kdwInfo, dwPriority);
  }

  internal static unsafe uint aqty(CHeap* self)
  {
    return aqha(self);
  }

  internal static unsafe void aqtz(CHeap* self)
  {
    *(int*)((nint)self + 4) = 0;
  }

  /// <summary>
  /// If aret fails, returns 0 and leaves the word at offset 112 untouched. That word is cleared
  /// only on success.
  /// </summary>
  internal static unsafe int aqud(CMemEncoder* self)
  {
    if (aret((CEncoderProp*)self) == 0)
      return 0;
    *(int*)((nint)self + 112) = 0;
    return 1;
  }

  internal static unsafe int aque(CMemEncoder* self)
  {
    int result;
    // Turns any non-zero areu result into 1.
    if (areu((CEncoderProp*)self) != 0)
      result = 1;
    else
      result = 0;
    return result;
  }

  internal static unsafe int aquf(CMemEncoder* self, uint tAbsTick)
  {
    // When the word at offset 104 is set, reports success without calling aqug.
    if (*(int*)((nint)self + 104) != 0)
      return 1;
    return aqug(self, tAbsTick);
  }

  /// <summary>
  /// Grows the output buffer so that lRequestedBytes more bytes fit, keeping the bytes already
  /// written. Returns 1 on growth.
  /// </summary>
  internal static unsafe int aquj(CMemEncoder* self, int lRequestedBytes)
  {
    // Refuses to grow, returning 0, while the word at offset 100 is zero.
    if (*(int*)((nint)self + 100) == 0)
      return 0;

    uint uUsedBytes;
    byte* pbtmp;
    uint uToAllocate;
    byte* pbStart;

    pbStart = (byte*)(*(int*)((nint)self + 52));
    uUsedBytes = (uint)(*(int*)((nint)self + 56) - (int)pbStart);
    // The new size is the used bytes plus the requested bytes plus 2000 bytes of slack. 500 bytes
    // used and 100 requested give 2600.
    uToAllocate = (uint)lRequestedBytes + uUsedBytes + 2000u;

    pbtmp = (byte*)@new(uToAllocate);

    // The copy must come before the delete, because the old block is the copy's source.
    memcpy((void*)pbtmp, (void*)pbStart, uUsedBytes);

    delete((void*)pbStart);

    // ares installs the new block. The cursor at offset 56 is then rebuilt from the start read
    // back at offset 52 plus the saved used count, so writing resumes at the same relative
    // position.
    ares((CEncoderProp*)self, pbtmp, (int)uToAllocate);
    *(int*)((nint)self + 56) = (int)uUsedBytes + *(int*)((nint)self + 52);
    return 1;
  }

  /// <summary>
  /// Fills a 16-byte pattern: the encoder pointer at offset 0, the output track at 4, the
  /// channel-only flag at 8 and a zero word at 12.
  /// </summary>
  internal static unsafe CPropPattUnmerge.CPropPatt* aqul(CPropPattUnmerge.CPropPatt* self, CEncoderBase* roEncoder, byte byTrackOut, int bChMsgOnly)
  {
    *(int*)self = (int)roEncoder;
    *(byte*)((nint)self + 4) = byTrackOut;
    *(int*)((nint)self + 8) = bChMsgOnly;
    *(int*)((nint)self + 12) = 0;
    return self;
  }

  /// <summary>
  /// Deletes the 16 per-track pattern pointers at offsets 16 to 76 and then the default pattern at
  /// offset 80. Slots holding 0 are skipped.
  /// </summary>
  internal static unsafe void aquo(CPropPattUnmerge* self)
  {
    uint uIndex;

    CPropPattUnmerge* poTrk = (CPropPattUnmerge*)((nint)self + 16);
    uIndex = 16u;
    uint puMem;
    do
    {
      puMem = (uint)(*(int*)poTrk);
      if (puMem != 0u)
      {
        delete((void*)puMem);
      }
      poTrk = (CPropPattUnmerge*)((nint)poTrk + 4);
      uIndex--;
    }
    while (uIndex > 0u);
    uint puDefaultPatt = (uint)(*(int*)((nint)self + 80));
    if (puDefaultPatt != 0u)
    {
      delete((void*)puDefaultPatt);
    }
  }

  internal static unsafe void aqup(CPropPattUnmerge* self, CEncoderBase* roEncoder)
  {
    CPropPattUnmerge.CPropPatt* pPatt;

    // Builds a pattern with output track 0xFF and the channel-only flag cleared, and stores it as
    // the default at offset 80. A failed allocation stores 0.
    CPropPattUnmerge.CPropPatt* pNewPatt = (CPropPattUnmerge.CPropPatt*)@new(16u);
    // bConstructed is set on both branches, so the finally block deletes the block only if
    // construction is left before either branch finishes.
    bool bConstructed = false;
    try
    {
      if (pNewPatt != null)
      {
        *(int*)pNewPatt = (int)roEncoder;
        *(sbyte*)((nint)pNewPatt + 4) = (sbyte)-1;
        *(int*)((nint)pNewPatt + 8) = 0;
        *(int*)((nint)pNewPatt + 12) = 0;
        pPatt = pNewPatt;
        bConstructed = true;
      }
      else
      {
        pPatt = null;
        bConstructed = true;
      }
    }
    finally
    {
      if (!bConstructed)
      {
        delete((void*)pNewPatt);
      }
    }
    *(int*)((nint)self + 80) = (int)pPatt;
  }

  /// <summary>
  /// Stores a new pattern in the slot at offset 16 + 4 × byTrackIn, so track 3 lands at offset 28.
  /// It then sets the word at offset 4 to 1.
  /// </summary>
  internal static unsafe void aquq(CPropPattUnmerge* self, CEncoderBase* roEncoder, byte byTrackIn, byte byTrackOut)
  {
    CPropPattUnmerge.CPropPatt* pPatt;
    // An input track of 16 or more sets the word at offset 0 to 1 and is redirected to slot 0,
    // which keeps the write inside the 16-slot table.
    if (byTrackIn >= 16u)
    {
      *(int*)self = 1;
      byTrackIn = 0;
    }
    // Per-track patterns carry the caller's output track and set the channel-only flag to 1,
    // unlike the default pattern.
    CPropPattUnmerge.CPropPatt* pNewPatt = (CPropPattUnmerge.CPropPatt*)@new(16u);
    bool bConstructed = false;
    try
    {
      if (pNewPatt != null)
      {
        *(int*)pNewPatt = (int)roEncoder;
        *(byte*)((nint)pNewPatt + 4) = byTrackOut;
        *(int*)((nint)pNewPatt + 8) = 1;
        *(int*)((nint)pNewPatt + 12) = 0;
        pPatt = pNewPatt;
        bConstructed = true;
      }
      else
      {
        pPatt = null;
        bConstructed = true;
      }
    }
    finally
    {
      if (!bConstructed)
      {
        delete((void*)pNewPatt);
      }
    }
    *(int*)(byTrackIn * 4 + (nint)self + 16) = (int)pPatt;
    *(int*)((nint)self + 4) = 1;
  }

  /// <summary>
  /// Fills a 24-byte merge node: link at 0, a zero word at 4, the apqc value for the decoder at 8,
  /// the tick limit at 12, the decoder at 16 and the track number at 20.
  /// </summary>
  internal static unsafe CPropPattMerge.CPropPatt* aqus(CPropPattMerge.CPropPatt* self, CDecBase* roDecoder, byte byTrackNr, uint tMaxTick)
  {
    *(int*)((nint)self + 16) = (int)roDecoder;
    *(int*)((nint)self + 4) = 0;
    *(int*)self = 0;
    *(byte*)((nint)self + 20) = byTrackNr;
    *(int*)((nint)self + 8) = (int)apqc(roDecoder);
    *(int*)((nint)self + 12) = (int)tMaxTick;
    return self;
  }

  /// <summary>
  /// The list head at offset 4 starts at 0, meaning an empty list.
  /// </summary>
  internal static unsafe CPropPattMerge* aquw(CPropPattMerge* self, CEncoderBase* roEncoder)
  {
    *(int*)self = (int)roEncoder;
    *(int*)((nint)self + 4) = 0;
    return self;
  }

  /// <summary>
  /// Repeatedly moves the head at offset 4 to the link word of the head node and then deletes the
  /// old head, until the list is empty.
  /// </summary>
  internal static unsafe void aqux(CPropPattMerge* self)
  {
    if (*(int*)((nint)self + 4) != 0)
    {
      do
      {
        CPropPattMerge.CPropPatt* pNext = (CPropPattMerge.CPropPatt*)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)pNext;
        delete((void*)pNext);
      }
      while (*(int*)((nint)self + 4) != 0);
    }
  }

  internal static unsafe void aquy(CPropPattMerge* self, CDecBase* roDecoder, byte byTrackNr)
  {
    CPropPattMerge.CPropPatt* pPrev;

    // Builds a node with the aqus layout written inline and a tick limit of 0xFFFFFFFF (stored as
    // -1). It then hands the node and the address of the list head to aqut. A failed allocation
    // passes null.
    CPropPattMerge.CPropPatt* pNew = (CPropPattMerge.CPropPatt*)@new(24u);
    bool bConstructed = false;
    try
    {
      if (pNew != null)
      {
        *(int*)((nint)pNew + 16) = (int)roDecoder;
        *(int*)((nint)pNew + 4) = 0;
        *(int*)pNew = 0;
        *(byte*)((nint)pNew + 20) = byTrackNr;
        *(int*)((nint)pNew + 8) = (int)apqc(roDecoder);
        *(int*)((nint)pNew + 12) = -1;
        pPrev = pNew;
        bConstructed = true;
      }
      else
      {
        pPrev = null;
        bConstructed = true;
      }
    }
    finally
    {
      if (!bConstructed)
      {
        delete((void*)pNew);
      }
    }
    aqut(pPrev, (CPropPattMerge.CPropPatt**)((nint)self + 4));
  }

  internal static unsafe void aquz(CPropPattMerge* self, CDecBase* roDecoder, uint tMaxTick)
  {
    CPropPattMerge.CPropPatt* pPrev;

    // Same as aquy, except the track is 0xFF and the tick limit comes from the caller.
    CPropPattMerge.CPropPatt* pNewPatt = (CPropPattMerge.CPropPatt*)@new(24u);
    bool bConstructed = false;
    try
    {
      if (pNewPatt != null)
      {
        *(int*)((nint)pNewPatt + 16) = (int)roDecoder;
        *(int*)((nint)pNewPatt + 4) = 0;
        *(int*)pNewPatt = 0;
        *(sbyte*)((nint)pNewPatt + 20) = unchecked((sbyte)-1);
        *(int*)((nint)pNewPatt + 8) = (int)apqc(roDecoder);
        *(int*)((nint)pNewPatt + 12) = (int)tMaxTick;
        pPrev = pNewPatt;
        bConstructed = true;
      }
      else
      {
        pPrev = null;
        bConstructed = true;
      }
    }
    finally
    {
      if (!bConstructed)
      {
        delete((void*)pNewPatt);
      }
    }
    aqut(pPrev, (CPropPattMerge.CPropPatt**)((nint)self + 4));
  }

  /// <summary>
  /// Zeroes every field except byte 0, which takes byId. CPatternData_GetSize and
  /// CPatternData_Write treat byte 0 as the type.
  /// </summary>
  internal static unsafe CPatternData* CPatternData_Construct(CPatternData* self, byte byId)
  {
    *(byte*)self = byId;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    *(int*)((nint)self + 16) = 0;
    *(sbyte*)((nint)self + 12) = 0;
    *(sbyte*)((nint)self + 13) = 0;
    *(int*)((nint)self + 20) = 0;
    *(int*)((nint)self + 24) = 0;
    *(int*)((nint)self + 28) = 0;
    return self;
  }

  /// <summary>
  /// Releases the block whose pointer is held at offset 28, if there is one.
  /// </summary>
  internal static unsafe void CPatternData_Destroy(CPatternData* self)
  {
    uint puMem = (uint)(*(int*)((nint)self + 28));
    if (puMem != 0u)
    {
      delete((void*)puMem);
    }
  }

  /// <summary>
  /// Serialized size is the payload length plus an 8-byte header of two big-endian words. Types 3
  /// to 5 add 2 more bytes, for a total of 10. Other types add only the header, so CPatternData_Write must write the same
  /// layout.
  /// </summary>
  internal static unsafe uint CPatternData_GetSize(CPatternData* self)
  {
    uint uLength = (uint)(*(int*)((nint)self + 8));
    int byType = *(byte*)self;
    if (byType != 2)
    {
      // Taken as unsigned, byType - 3 <= 2 tests for 3 to 5. Types below 3 wrap to large values
      // and take the 8-byte branch.
      if ((uint)(byType - 3) <= 2u)
      {
        uLength += 10u;
      }
      else
      {
        uLength += 8u;
      }
    }
    else
    {
      uLength += 8u;
    }
    return uLength;
  }

  internal static unsafe void CPatternData_Write(CPatternData* self, byte* pbyData)
  {
    // Writes the word at offset 4 and then the payload length, both big-endian, followed by the
    // payload copied from the pointer at offset 16. For length 20 and type 4 this fills 30 bytes,
    // which matches CPatternData_GetSize. pbyData needs that much room.
    writeDWBigEndian(pbyData, (uint)(*(int*)((nint)self + 4)));
    writeDWBigEndian((byte*)((nint)pbyData + 4), (uint)(*(int*)((nint)self + 8)));
    memcpy((void*)((nint)pbyData + 8), (void*)(*(int*)((nint)self + 16)), (uint)(*(int*)((nint)self + 8)));
    
    byte byType = *(byte*)self;
    switch (byType)
    {
    // Types 3 to 5 append the bytes at offsets 12 and 13 straight after the payload, at positions
    // 8 + length and 9 + length.
    case 3:
    case 4:
    case 5:
      *(byte*)((nint)pbyData + *(int*)((nint)self + 8) + 8) = *(byte*)((nint)self + 12);
      *(byte*)((nint)pbyData + *(int*)((nint)self + 8) + 9) = *(byte*)((nint)self + 13);
      break;
    }
  }

  /// <summary>
  /// Resets the tracker. Per index i from 0 to 127, it zeroes the counter tables at bytes i and 128
  /// + i and copies the reference byte at 384 + i into the value table at 256 + i. The word at 512
  /// becomes 64 and the byte at 514 becomes 0.
  /// </summary>
  internal static unsafe void aqvg(CMarkerAlg* self)
  {
    uint uCounter = 128u;
    CMarkerAlg* pElem = (CMarkerAlg*)((nint)self + 128);
    do
    {
      *(sbyte*)((nint)pElem - 128) = 0;
      *(sbyte*)pElem = 0;
      *(byte*)((nint)pElem + 128) = *(byte*)((nint)pElem + 256);
      pElem = (CMarkerAlg*)((nint)pElem + 1);
      uCounter--;
    }
    while (uCounter > 0u);

    *(short*)((nint)self + 512) = 64;
    *(sbyte*)((nint)self + 514) = 0;
  }

  /// <summary>
  /// Returns 1 only when the state equals the aqvg baseline. That means word 512 is 64, byte 514 is
  /// 0, no counter in either table is positive, and each value matches its reference. Reference
  /// bytes of 128 or more are exempt from the value check.
  /// </summary>
  internal static unsafe int aqvh(CMarkerAlg* self)
  {
    if (*(ushort*)((nint)self + 512) != 64)
      return 0;
    if (*(byte*)((nint)self + 514) != 0)
      return 0;
    int i = 0;
    do
    {
      if (*(sbyte*)(i + (nint)self) > 0 || *(sbyte*)((nint)self + i + 128) > 0)
        return 0;
      byte stableCount = *(byte*)((nint)self + i + 384);
      if (stableCount < 128u && stableCount != *(byte*)((nint)self + i + 256))
        return 0;
      i++;
    }
    while (i < 128);
    return 1;
  }

  /// <summary>
  /// Returns a bit mask of the ways the state differs from the baseline: 2 for word 512, 32 for
  /// byte 514, 8 or 16 for a positive counter in the first or second table, and 4 for a mismatched
  /// value. The result is 0 exactly when aqvh would return 1.
  /// </summary>
  internal static unsafe byte aqvi(CMarkerAlg* self)
  {
    byte byFlags = 0;
    byte byInit = byFlags;
    if (*(ushort*)((nint)self + 512) != 64)
    {
      byInit = 2;
    }
    byFlags = byInit;
    if (*(byte*)((nint)self + 514) != 0)
    {
      byFlags |= 32;
    }

    // The scan checks the first table before the second at each index and stops at the first
    // positive entry, so at most one of 8 and 16 is set.
    int i = 0;
    while (i < 128)
    {
      if (*(sbyte*)(i + (nint)self) > 0)
      {
        byFlags |= 8;
        break;
      }
      if (*(sbyte*)((nint)self + i + 128) > 0)
      {
        byFlags |= 16;
        break;
      }
      i++;
    }
    i = 0;
    byte byValue;
    do
    {
      byValue = *(byte*)(i + (nint)self + 384);
      if (byValue < 128u && byValue != *(byte*)((nint)self + i + 256))
      {
        byFlags |= 4;
        break;
      }
      i++;
    }
    while (i < 128);

    return byFlags;
  }

  /// <summary>
  /// Decodes the event word as a code in the low byte, an index in byte 2 and a value in byte 3,
  /// then updates the tracker. Returns 1 when an event code is not handled, a counter went below
  /// zero, or a value write is refused.
  /// </summary>
  internal static unsafe int aqvj(CMarkerAlg* self, CEvent* poEvent)
  {
    uint uData2Data0MetCode = *(uint*)poEvent;
    int uTrack = (byte)uData2Data0MetCode;
    int iResult = 0;
    CMarkerAlg* pTmp;
    switch (uTrack)
    {
    case 0:
      // Decrements the first-table counter for the index. If the counter goes below zero, it is
      // clamped back to 0 and reported. The low byte of the ushort at offset 2 is the same byte 2.
      pTmp = (CMarkerAlg*)((nint)self + (byte)(uData2Data0MetCode >> 16));
      *(sbyte*)pTmp = (sbyte)(*(sbyte*)pTmp - 1);
      pTmp = (CMarkerAlg*)((nint)self + (byte)(*(ushort*)((nint)poEvent + 2)));
      if (*(sbyte*)pTmp < 0)
      {
        *(sbyte*)pTmp = 0;
        iResult = 1;
      }
      break;
    case 1:
      pTmp = (CMarkerAlg*)((nint)self + (byte)(uData2Data0MetCode >> 16));
      *(sbyte*)pTmp = (sbyte)(*(sbyte*)pTmp + 1);
      break;
    case 3:
      {
        byte index = (byte)(uData2Data0MetCode >> 16);
        CMarkerAlg* pTargetTrackVelocity = (CMarkerAlg*)((nint)self + index);
        // A reference byte of 254 blocks the value write and reports 1.
        if (*(byte*)((nint)pTargetTrackVelocity + 384) == 254)
        {
          iResult = 1;
          break;
        }
        else
        {
          *(sbyte*)((nint)pTargetTrackVelocity + 256) = (sbyte)(uData2Data0MetCode >> 24);
          break;
        }
      }
    case 5:
      *(sbyte*)((nint)self + 514) = (sbyte)(uData2Data0MetCode >> 16);
      break;
    case 6:
      {
        // Ends with word 512 holding byte 2 as its high byte and byte 3 as its low byte. Index
        // 0x00 with value 0x40 gives 64, the baseline.
        ushort uData1 = (byte)(uData2Data0MetCode >> 16);
        *(ushort*)((nint)self + 512) = uData1;
        *(short*)((nint)self + 512) = (short)((uData1 << 8) | *((byte*)poEvent + 3));
        break;
      }
    // Codes 12 and 13 mirror codes 0 and 1 on the second counter table at offset 128.
    case 12:
      pTmp = (CMarkerAlg*)((nint)self + (byte)(uData2Data0MetCode >> 16) + 128);
      *(sbyte*)pTmp = (sbyte)(*(sbyte*)pTmp - 1);
      pTmp = (CMarkerAlg*)((nint)self + (byte)(*(ushort*)((nint)poEvent + 2)) + 128);
      if (*(sbyte*)pTmp < 0)
      {
        *(sbyte*)pTmp = 0;
        iResult = 1;
      }
      break;
    case 13:
      pTmp = (CMarkerAlg*)((nint)self + (byte)(uData2Data0MetCode >> 16) + 128);
      *(sbyte*)pTmp = (sbyte)(*(sbyte*)pTmp + 1);
      break;
    // Any other code is left unapplied and reported as 1.
    default:
      iResult = 1;
      break;
    }

    return iResult;
  }

  internal static unsafe void aqvq(DrariVio.Omega.SysEx.CParameterField* self)
  {
    arie((DrariVio.Omega.SysEx.IFieldDescriptor*)self);
  }

  internal static unsafe void aqvt(DrariVio.Omega.SysEx.CBufferField* self)
  {
    arie((DrariVio.Omega.SysEx.IFieldDescriptor*)self);
  }

  internal static unsafe void aqvu(DrariVio.Omega.SysEx.CLongParameterField* self)
  {
    arie((DrariVio.Omega.SysEx.IFieldDescriptor*)self);
  }

  /// <summary>
  /// Starts the event with arnb, adds the chord variation field only if the style-element field
  /// succeeded, and always finishes with arnf.
  /// </summary>
  internal static unsafe void aqwa(DrariVio.Omega.SysEx.Style.CChoVarSelectionEventBuilder* self, CEvent* pEmptyEvent, byte byStyElem, byte byChordVar)
  {
    arnb(*(int*)self, pEmptyEvent);
    if (arnc(*(int*)self, 69, byStyElem))
    {
      arnc(*(int*)self, 86, byChordVar);
    }
    arnf(*(int*)self);
  }

  /// <summary>
  /// Fields go in a fixed order, and each arnc runs only if every earlier one succeeded. A failure
  /// drops the remaining fields, but arnf still runs to close the event.
  /// </summary>
  internal static unsafe void aqwd(DrariVio.Omega.SysEx.Style.CStyleTrackParametersEventBuilder* self, CEvent* pEmptyEvent, byte byTrack, byte byType, byte byTrackMode, byte byTensEnabled, byte byDrumMap, byte byWrapAroundDeg)
  {
    arnb(*(int*)self, pEmptyEvent);
    int bDrumMapSet;
    int bTensSet;
    int bModeSet;
    int bTypeSet;
    if (arnc(*(int*)self, 84, byTrack) && arnc(*(int*)self, 89, byType))
    {
      bTypeSet = 1;
    }
    else
    {
      bTypeSet = 0;
    }
    if ((byte)bTypeSet != 0 && arnc(*(int*)self, 71, byTrackMode))
    {
      bModeSet = 1;
    }
    else
    {
      bModeSet = 0;
    }
    if ((byte)bModeSet != 0 && arnc(*(int*)self, 69, byTensEnabled))
    {
      bTensSet = 1;
    }
    else
    {
      bTensSet = 0;
    }
    if ((byte)bTensSet != 0 && arnc(*(int*)self, 68, byDrumMap))
    {
      bDrumMapSet = 1;
    }
    else
    {
      bDrumMapSet = 0;
    }
    if ((byte)bDrumMapSet != 0)
    {
      arnc(*(int*)self, 87, byWrapAroundDeg);
    }
    arnf(*(int*)self);
  }

  /// <summary>
  /// Uses the same short-circuit chain as aqwd, with eight fields.
  /// </summary>
  internal static unsafe void aqwj(DrariVio.Omega.SysEx.Style.CStyleElementTrackParametersEventBuilder* self, CEvent* pEmptyEvent, byte byStyEl, byte byTrack, byte byRangeLow, byte byRangeHigh, byte byNoise, byte byFloatTrig, byte byNTT, byte byNTR)
  {
    arnb(*(int*)self, pEmptyEvent);
    int bNTTSet;
    int bFloatTrigSet;
    int bNoiseSet;
    int bRangeHighSet;
    int bRangeLowSet;
    int bTrackSet;
    if (arnc(*(int*)self, 69, byStyEl) && arnc(*(int*)self, 84, byTrack))
    {
      bTrackSet = 1;
    }
    else
    {
      bTrackSet = 0;
    }
    if ((byte)bTrackSet != 0 && arnc(*(int*)self, 107, byRangeLow))
    {
      bRangeLowSet = 1;
    }
    else
    {
      bRangeLowSet = 0;
    }
    if ((byte)bRangeLowSet != 0 && arnc(*(int*)self, 75, byRangeHigh))
    {
      bRangeHighSet = 1;
    }
    else
    {
      bRangeHighSet = 0;
    }
    if ((byte)bRangeHighSet != 0 && arnc(*(int*)self, 78, byNoise))
    {
      bNoiseSet = 1;
    }
    else
    {
      bNoiseSet = 0;
    }
    if ((byte)bNoiseSet != 0 && arnc(*(int*)self, 70, byFloatTrig))
    {
      bFloatTrigSet = 1;
    }
    else
    {
      bFloatTrigSet = 0;
    }
    if ((byte)bFloatTrigSet != 0 && arnc(*(int*)self, 116, byNTT))
    {
      bNTTSet = 1;
    }
    else
    {
      bNTTSet = 0;
    }
    if ((byte)bNTTSet != 0)
    {
      arnc(*(int*)self, 114, byNTR);
    }
    arnf(*(int*)self);
  }

  /// <summary>
  /// Uses the same short-circuit chain, adding the capo and the high and low string fields after
  /// the style element and track.
  /// </summary>
  internal static unsafe void aqwm(DrariVio.Omega.SysEx.Style.CStyleElementGtrTrackParametersEventBuilder* self, CEvent* pEmptyEvent, byte byStyEl, byte byTrack, byte byCapo, byte byStringHigh, byte byStringLow)
  {
    arnb(*(int*)self, pEmptyEvent);
    int bStringHighSet;
    int bCapoSet;
    int bTrackSet;
    if (arnc(*(int*)self, 69, byStyEl) && arnc(*(int*)self, 84, byTrack))
    {
      bTrackSet = 1;
    }
    else
    {
      bTrackSet = 0;
    }
    if ((byte)bTrackSet != 0 && arnc(*(int*)self, 71, byCapo))
    {
      bCapoSet = 1;
    }
    else
    {
      bCapoSet = 0;
    }
    if ((byte)bCapoSet != 0 && arnc(*(int*)self, 83, byStringHigh))
    {
      bStringHighSet = 1;
    }
    else
    {
      bStringHighSet = 0;
    }
    if ((byte)bStringHighSet != 0)
    {
      arnc(*(int*)self, 115, byStringLow);
    }
    arnf(*(int*)self);
  }

  /// <summary>
  /// Uses the same short-circuit chain: style element, chord variation, track, root, then chord.
  /// </summary>
  internal static unsafe void aqwp(DrariVio.Omega.SysEx.Style.CChordVariationTrackParametersEventBuilder* self, CEvent* pEmptyEvent, byte byStyEl, byte byCV, byte byTrack, byte byRoot, byte byChord)
  {
    arnb(*(int*)self, pEmptyEvent);
    int bRootSet;
    int bTrackSet;
    int bCVSet;
    if (arnc(*(int*)self, 69, byStyEl) && arnc(*(int*)self, 86, byCV))
    {
      bCVSet = 1;
    }
    else
    {
      bCVSet = 0;
    }
    if ((byte)bCVSet != 0 && arnc(*(int*)self, 84, byTrack))
    {
      bTrackSet = 1;
    }
    else
    {
      bTrackSet = 0;
    }
    if ((byte)bTrackSet != 0 && arnc(*(int*)self, 82, byRoot))
    {
      bRootSet = 1;
    }
    else
    {
      bRootSet = 0;
    }
    if ((byte)bRootSet != 0)
    {
      arnc(*(int*)self, 67, byChord);
    }
    arnf(*(int*)self);
  }

  /// <summary>
  /// Stores the packed word with bit 31 cleared. aqwz reads the upper 16 bits of the same word with
  /// that bit masked off.
  /// </summary>
  internal static unsafe void appi(CEvent* self, uint dwData2Data1TrackCode)
  {
    *(int*)self = (int)dwData2Data1TrackCode & int.MaxValue;
  }

  /// <summary>
  /// Returns the data pointer stored at offset 4.
  /// </summary>
  internal static unsafe byte* aqwy(CEvent* self)
  {
    return (byte*)(*(int*)((nint)self + 4));
  }

  internal static unsafe int aqwz(CEvent* self)
  {
    return *(ushort*)((nint)self + 2) & 32767;
  }

  internal static unsafe int aqxh(CEncoderSMFBase* self, uint tAbsTick)
  {
    return aqxi(self, tAbsTick);
  }

  /// <summary>
  /// Writes dwValue as big-endian 7-bit groups. Every byte except the last has bit 7 set, leading
  /// zero groups are skipped, and the byte count is returned.
  /// </summary>
  internal static unsafe int aqxp(uint dwValue, byte* pbyDestBuff)
  {
    uint clampValue;
    // Values need at most 28 bits, so anything larger is clamped to 0x0FFFFFFF, which fits in 4
    // bytes.
    if (dwValue >= 268435456u)
    {
      clampValue = 268435455u;
    }
    else
    {
      clampValue = dwValue;
    }
    dwValue = clampValue;
    int iShift = 21;
    int iCount = 1;
    do
    {
      byte bySeptet = (byte)((dwValue >> iShift) & 127u);
      // Once the first non-zero group has been written (iCount > 1), later zero groups are still
      // emitted. 16384 becomes 0x81 0x80 0x00, and the method returns 3.
      if (bySeptet > 0 || iCount > 1)
      {
        *(sbyte*)pbyDestBuff = (sbyte)(bySeptet | 128);
        pbyDestBuff = (byte*)((nint)pbyDestBuff + 1);
        iCount++;
      }
      iShift -= 7;
    }
    while (iShift > 0);
    *(sbyte*)pbyDestBuff = (sbyte)((byte)dwValue & 127);
    // The final byte carries the low 7 bits without bit 7. 200 becomes 0x81 0x48, and the method
    // returns 2.
    return iCount;
  }

  /// <summary>
  /// Stores the track count big-endian at offsets 63 and 64, then calls aqxf.
  /// </summary>
  internal static unsafe int aqxq(CEncoderSMFBase* self, ushort wNumOfTracks)
  {
    *(sbyte*)((nint)self + 63) = (sbyte)(wNumOfTracks >> 8);
    *(sbyte*)((nint)self + 64) = (sbyte)wNumOfTracks;
    return aqxf(self);
  }

  /// <summary>
  /// Returns 0 without writing the track count if aqxe fails. Otherwise uses the count held at
  /// offset 92.
  /// </summary>
  internal static unsafe int aqya(CEncoderSMF1* self)
  {
    if (aqxe((CEncoderSMFBase*)self) == 0)
    {
      return 0;
    }
    return aqxq((CEncoderSMFBase*)self, *(ushort*)((nint)self + 92));
  }

  /// <summary>
  /// Calls aqyk with 3 on the block at offset 0 when there is one.
  /// </summary>
  internal static unsafe void aqyl(CEventsPool* self)
  {
    CLinkedEvent* pMem = (CLinkedEvent*)(*(int*)self);
    if (pMem != null)
    {
      aqyk(pMem, 3u);
    }
  }

  internal static unsafe void aqyr(aoy* self)
  {
    aqys(self);
  }

  internal static unsafe void aqzb(nq* self, void* p)
  {
    delete(p);
  }

  internal static unsafe void aqzc(nq* self, CPool.SPool* dstBegin, CPool.SPool* dstEnd)
  {
  }

  internal static unsafe void aqzd(nq* self, CPool.SPool* poDest)
  {
  }

  /// <summary>
  /// Clears the three words of a pool record: block pointer, size and a third word.
  /// </summary>
  internal static unsafe CPool.SPool* aqze(CPool.SPool* self)
  {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Rounds the object size up to a multiple of 4 and adds the 8-byte allocation header. A size of
  /// 5 gives 16.
  /// </summary>
  internal static uint aqzf(uint tSizeOfObject)
  {
    return (tSizeOfObject + 3u & 4294967292u) + 8u;
  }

  /// <summary>
  /// aqzg and aqzh convert between a header and the user pointer 8 bytes after it.
  /// </summary>
  internal static unsafe void* aqzg(CPool.SUserAlloc* p)
  {
    return (void*)((nint)p + 8);
  }

  internal static unsafe CPool.SUserAlloc* aqzh(void* v)
  {
    return (CPool.SUserAlloc*)((nint)v - 8);
  }

  /// <summary>
  /// Returns a block to this pool's free list at offset 8. Blocks that are null or whose header
  /// does not name this pool are ignored, as is any block whose link word is already non-zero.
  /// </summary>
  internal static unsafe void aqzl(CPool* self, void* p)
  {
    if (p != null)
    {
      CPool.SUserAlloc* puAlloc = (CPool.SUserAlloc*)((nint)p - 8);
      if (!((nint)(nuint)(uint)(*(int*)puAlloc) != (nint)self))
      {
        if (*(int*)((nint)puAlloc + 4) == 0)
        {
          // The link and the list head are updated with interrupts disabled, so both writes happen
          // together.
          HAL_DisableInterrupts();
          *(int*)((nint)puAlloc + 4) = *(int*)((nint)self + 8);
          *(int*)((nint)self + 8) = (int)puAlloc;
          HAL_EnableInterrupts();
        }
      }
    }
  }

  /// <summary>
  /// Frees every non-null block pointer in the 12-byte records from the address at offset 20 up to
  /// the address at offset 24, reading the end again on each pass. Always returns 0.
  /// </summary>
  internal static unsafe int aqzm(CPool* self, uint dwFlag)
  {
    CPool.SPool* pPool = (CPool.SPool*)(*(int*)((nint)self + 20));
    CPool.SPool* pBegin = (CPool.SPool*)(*(int*)((nint)self + 24));
    if (!((nint)pPool == (nint)pBegin))
    {
      do
      {
        uint puPtr = (uint)(*(int*)pPool);
        if (puPtr != 0u)
        {
          free((void*)puPtr);
        }
        pPool = (CPool.SPool*)((nint)pPool + 12);
      }
      while ((nint)pPool != (nint)(nuint)(uint)(*(int*)((nint)self + 24)));
    }
    return 0;
  }

  /// <summary>
  /// Fills a pool record with the malloc result, the size and a zero word. On failure it resets the
  /// size to 0 and returns false, so the record describes no block.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool aqzn(CPool.SPool* rtNewPool, uint tExpansionAmount)
  {
    void* pNewBlock = malloc(tExpansionAmount);
    *(int*)rtNewPool = (int)pNewBlock;
    *(int*)((nint)rtNewPool + 4) = (int)tExpansionAmount;
    *(int*)((nint)rtNewPool + 8) = 0;
    if (pNewBlock == null)
    {
      *(int*)((nint)rtNewPool + 4) = 0;
      return false;
    }
    else
    {
      return true;
    }
  }

  /// <summary>
  /// The words at offsets 4, 8 and 12 act as begin, end and capacity end of an array of 12-byte
  /// records. Grows through aqzu only when the spare slots number fewer than uMinReserve. The new
  /// capacity is the used count plus uMinReserve, so 4 used with 1 spare and a reserve of 3 gives
  /// 7.
  /// </summary>
  internal static unsafe nq* aqzp(nq* self, uint uMinReserve)
  {
    int lpBegin = *(int*)((nint)self + 8);
    var lpOldBegin = *(int*)((nint)self + 4);
    if (uMinReserve > (uint)(((*(int*)((nint)self + 12)) - lpBegin) / 12))
    {
      uint uCapacity = (uint)((lpBegin - lpOldBegin) / 12) + uMinReserve;
      aqzu(self, uCapacity);
    }
    return self;
  }

  internal static unsafe CPool.SPool* aqzq(nq* self)
  {
    return (CPool.SPool*)(*(int*)((nint)self + 4));
  }

  internal static unsafe CPool.SPool* aqzr(nq* self)
  {
    return (CPool.SPool*)(*(int*)((nint)self + 8));
  }

  /// <summary>
  /// Passes the one-record range from value to value + 12.
  /// </summary>
  internal static unsafe nq* aqzs(nq* self, CPool.SPool* value)
  {
    return aqzs(self, value, (CPool.SPool*)((nint)value + 12));
  }

  /// <summary>
  /// aqzt, aqzp and aqzv return the used, spare and total record counts, found by dividing the byte
  /// distances by 12.
  /// </summary>
  internal static unsafe uint aqzt(nq* self)
  {
    return (uint)(((*(int*)((nint)self + 8)) - (*(int*)((nint)self + 4))) / 12);
  }

  internal static unsafe uint aqzp(nq* self)
  {
    return (uint)(((*(int*)((nint)self + 12)) - (*(int*)((nint)self + 8))) / 12);
  }

  internal static unsafe uint aqzv(nq* self)
  {
    return (uint)(((*(int*)((nint)self + 12)) - (*(int*)((nint)self + 4))) / 12);
  }

  /// <summary>
  /// True when begin does not exceed end and the byte distance between them is a whole number of
  /// 12-byte records.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool aqzw(nq* self, CPool.SPool* begin, CPool.SPool* end)
  {
    int result;
    if ((nuint)(nint)begin <= (nuint)(nint)end && (nint)((nuint)((nint)end - (nint)begin) % unchecked((nuint)(nint)12)) == 0)
      result = 1;
    else
      result = 0;
    return (byte)result != 0;
  }

  /// <summary>
  /// True when sample lies between begin and the capacity end at offset 12, begin included and the
  /// capacity end excluded.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool aqzx(nq* self, CPool.SPool* sample)
  {
    int result;
    if (!((nuint)(nint)sample < (uint)(*(int*)((nint)self + 4))) && !((nuint)(nint)sample >= (uint)(*(int*)((nint)self + 12))))
      result = 1;
    else
      result = 0;
    return (byte)result != 0;
  }

  /// <summary>
  /// Allocates room for uNumObjects records of 12 bytes each, with no construction.
  /// </summary>
  internal static unsafe CPool.SPool* aqzy(nq* self, uint uNumObjects)
  {
    return (CPool.SPool*)@new(uNumObjects * 12u);
  }

  /// <summary>
  /// Starts at 10 and doubles until the capacity reaches the request. 25 gives 40, and any request
  /// of 10 or less gives 10.
  /// </summary>
  internal static unsafe uint arac(nq* self, uint uReqCapacity)
  {
    uint uCapacity = 10u;
    if (10u < uReqCapacity)
    {
      do
      {
        uCapacity = uCapacity * 2u;
      }
      while (uCapacity < uReqCapacity);
    }
    return uCapacity;
  }

  internal static unsafe void arad(nq* self, sbyte* ksDescription)
  {
  }

  /// <summary>
  /// A photo holds its tick at offset 4, the next photo at 8, a buffer start at 12 and a cursor at
  /// 16. This returns the tick.
  /// </summary>
  internal static unsafe uint arae(CPhoto* self)
  {
    return (uint)(*(int*)((nint)self + 4));
  }

  /// <summary>
  /// Rewinds the cursor to the buffer start.
  /// </summary>
  internal static unsafe void arah(CPhoto* self)
  {
    *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
  }

  internal static unsafe void arai(CPhoto* self)
  {
    *(int*)((nint)self + 16) = 0;
  }

  /// <summary>
  /// Returns 1 when a buffer has been allocated.
  /// </summary>
  internal static unsafe int araj(CPhoto* self)
  {
    int result;
    if (*(int*)((nint)self + 12) == 0)
      result = 0;
    else
      result = 1;
    return result;
  }

  internal static unsafe CPhoto* arak(CPhoto* self)
  {
    return (CPhoto*)(*(int*)((nint)self + 8));
  }

  internal static unsafe CPhotogenicWrapper* aram(CPhotogenicWrapper* self, CPhotogenic* poObj)
  {
    *(int*)self = (int)poObj;
    *(int*)((nint)self + 4) = 0;
    return self;
  }

  internal static unsafe CPhoto* aran(CPhotosListBase* self)
  {
    return (CPhoto*)(*(int*)((nint)self + 8));
  }

  /// <summary>
  /// Sizes of zero or less leave the buffer fields unchanged. Otherwise both the start and the
  /// cursor point to the new block.
  /// </summary>
  internal static unsafe void arao(CPhoto* self, int iPhotoSize)
  {
    if (iPhotoSize > 0)
    {
      void* pObj = @new((uint)iPhotoSize);
      *(int*)((nint)self + 12) = (int)pObj;
      *(int*)((nint)self + 16) = (int)pObj;
    }
  }

  /// <summary>
  /// Frees the buffer and zeroes both the start and the cursor, so araj then reports no buffer.
  /// </summary>
  internal static unsafe void arap(CPhoto* self)
  {
    uint puMem = (uint)(*(int*)((nint)self + 12));
    if (puMem != 0u)
    {
      delete((void*)puMem);
    }
    *(int*)((nint)self + 16) = 0;
    *(int*)((nint)self + 12) = 0;
  }

  /// <summary>
  /// Frees the buffer of each photo in the list but keeps the photos linked.
  /// </summary>
  internal static unsafe void arau(CPhotosListBase* self)
  {
    CPhoto* pPhoto = (CPhoto*)(*(int*)((nint)self + 8));
    if (pPhoto != null)
    {
      do
      {
        arap(pPhoto);
        pPhoto = (CPhoto*)(*(int*)((nint)pPhoto + 8));
      }
      while (pPhoto != null);
    }
  }

  /// <summary>
  /// Returns the first photo whose tick equals tAbsTick, or null if there is none.
  /// </summary>
  internal static unsafe CPhoto* arba(CPhotosListBase* self, uint tAbsTick)
  {
    CPhoto* pPhoto = (CPhoto*)(*(int*)((nint)self + 8));
    if (pPhoto != null)
    {
      do
      {
        if (*(int*)((nint)pPhoto + 4) == (int)tAbsTick)
        {
          break;
        }
        pPhoto = (CPhoto*)(*(int*)((nint)pPhoto + 8));
      }
      while (pPhoto != null);
      return pPhoto;
    }
    return null;
  }

  /// <summary>
  /// Returns the tick of the last photo, or 0 for an empty list.
  /// </summary>
  internal static unsafe uint arbf(CPhotosList* self)
  {
    CPhoto* poCur;
    uint nextCandidate = (uint)(*(int*)((nint)self + 8));
    if (nextCandidate == 0u)
    {
      return 0u;
    }
    poCur = (CPhoto*)nextCandidate;
    uint uNext = (uint)(*(int*)((nint)poCur + 8));
    if (uNext != 0u)
    {
      do
      {
        poCur = (CPhoto*)uNext;
        uNext = (uint)(*(int*)((nint)poCur + 8));
      }
      while (uNext != 0u);
    }
    return (uint)(*(int*)((nint)poCur + 4));
  }

  /// <summary>
  /// Returns the tick of the photo that araz finds, or 0 when aray rejects it.
  /// </summary>
  internal static unsafe uint arbg(CPhotosList* self, uint tAbsTick)
  {
    CPhoto* lpPhoto = araz((CPhotosListBase*)self, tAbsTick);
    int result;
    if (aray((CPhotosListBase*)self, lpPhoto) != 0)
    {
      result = *(int*)((nint)lpPhoto + 4);
    }
    else
    {
      result = 0;
    }
    return (uint)result;
  }

  /// <summary>
  /// Returns the distance from tTick to the nearest photo tick, or tTick itself when the list is
  /// empty.
  /// </summary>
  internal static unsafe uint arbh(CPhotosList* self, uint tTick)
  {
    uint uDistance;
    CPhoto* pPhoto = (CPhoto*)(*(int*)((nint)self + 8));
    if (pPhoto == null)
    {
      return tTick;
    }
    int iDistNext;
    int iDistPrev;
    uint uNext;
    uint nextCandidate = 0u;
    uint candidate = (uint)(*(int*)((nint)pPhoto + 4));

    // Walks forward while photo ticks are below tTick, keeping the previous tick. With ticks 100
    // and 200 and a tTick of 250, the walk stops at the last photo and the result is 50.
    if (candidate < tTick)
    {
      do
      {
        uNext = (uint)(*(int*)((nint)pPhoto + 8));
        if (uNext == 0u)
        {
          break;
        }
        nextCandidate = candidate;
        pPhoto = (CPhoto*)uNext;
        candidate = (uint)(*(int*)((nint)pPhoto + 4));
      }
      while (candidate < tTick);
    }
    if (tTick >= candidate)
    {
      return tTick - candidate;
    }
    // Here tTick lies before the current photo, and the smaller gap is returned. Ticks 100 and 200
    // with a tTick of 150 give 50. When the first photo is already past tTick, the previous tick
    // counts as 0.
    iDistPrev = (int)(tTick - nextCandidate);
    iDistNext = (int)(candidate - tTick);
    int minimum;
    if (iDistPrev >= iDistNext)
    {
      minimum = iDistNext;
    }
    else
    {
      minimum = iDistPrev;
    }
    uDistance = (uint)minimum;
    return uDistance;
  }

  /// <summary>
  /// Returns the tick of the photo at index iNumPhoto, counting from 0. With ticks 0, 480 and 960,
  /// an index of 2 gives 960 and an index of 3 gives uint.MaxValue.
  /// </summary>
  internal static unsafe uint arbi(CMarkersList* self, int iNumPhoto)
  {
    CPhoto* pPhoto = (CPhoto*)(*(int*)((nint)self + 8));
    if (iNumPhoto != 0)
    {
      do
      {
        iNumPhoto--;
        if (pPhoto == null)
          break;
        pPhoto = (CPhoto*)(*(int*)((nint)pPhoto + 8));
      }
      while (iNumPhoto != 0);
    }
    if (pPhoto == null)
    {
      return uint.MaxValue;
    }
    return (uint)(*(int*)((nint)pPhoto + 4));
  }
}
