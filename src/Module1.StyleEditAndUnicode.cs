/*
 * Gathers low-level helpers that read and write objects through fixed byte or int offsets. These
 * include MIDI in/out and encoder accessors, a style-editing interface, a two-size event buffer
 * pool with per-block reference counts, and a cursor over a serialized resource index. It also has
 * resource-table and stdio-stream routines that mostly return fixed results, Unicode conversions
 * between UTF-32, UTF-16, UCS-2, UTF-8 and ASCII, and string copy and append helpers. The
 * edit-interface helpers share one layout: int 0 holds a data length, int 1 the style, int 2 the
 * filter, bytes 12 to 14 the stored section, variation and pattern numbers, and int 4 an owned
 * data buffer.
 */
using System;
using DrariVio.Omega.SysEx;

internal partial class Module1
{
    /// <summary>
    /// Clears only the first int of the mark and returns the same pointer, so it can be used in
    /// constructor-style chains.
    /// </summary>
    internal static unsafe CMakeMark* aprn(CMakeMark* mark)
    {
      *(int*)mark = 0;
      return mark;
    }

    /// <summary>
    /// Resets int 3 of the output object to zero, then returns the buffer pointer stored at int 2.
    /// </summary>
    internal static unsafe sbyte* aprr(CMemOut* memOut)
    {
      *((int*)memOut + 3) = 0;
      return (sbyte*)*((int*)memOut + 2);
    }

    internal static unsafe void aprs(CEncoderSMFBase* encoder, int bPreserve)
    {
        int flag;
        int value;

        // Stores the inverse of bPreserve at byte offset 72: zero gives 1 and any nonzero value
        // gives 0.
        if ( bPreserve == 0 )
            flag = 1;
        else
            flag = 0;
        value = flag;
        *(int*)( (byte*)encoder + 72 ) = value;
    }

    /// <summary>
    /// Returns the decoder pointer kept at int 13 of the MIDI input object; aprz and apsb read the
    /// same slot and forward to it.
    /// </summary>
    internal static unsafe CDecSMF0* aprw(CJSMidiIn* midiIn)
    {
      return (CDecSMF0*)*((int*)midiIn + 13);
    }

    /// <summary>
    /// Clears int 26 of the output object and returns the pointer stored at int 25, the same
    /// reset-then-fetch pattern as aprr.
    /// </summary>
    internal static unsafe sbyte* aprx(CJSMidiOut* midiOut)
    {
      *((int*)midiOut + 26) = 0;
      return (sbyte*)*((int*)midiOut + 25);
    }

    internal static unsafe uint aprz(CJSMidiIn* midiIn, CLinkedEvent** rpoEventList)
    {
      return apqb((CDecSMF0*)*((int*)midiIn + 13), rpoEventList);
    }

    internal static unsafe uint apsb(CJSMidiIn* midiIn)
    {
      return apqc((CDecSMF0*)*((int*)midiIn + 13));
    }

    /// <summary>
    /// Fills eight two-byte entries with first byte 0 and second byte 127; apwf later reads the
    /// list back in this same pairs-of-bytes layout.
    /// </summary>
    internal static unsafe CPSoundList* apsc(CPSoundList* soundList)
    {
      int index;

      index = 0;
      do
      {
        *((byte*)soundList + index * 2) = 0;
        *((byte*)soundList + index * 2 + 1) = 127;
        ++index;
      }
      while ( index < 8 );
      return soundList;
    }

    /// <summary>
    /// Runs aqhr on the filter first, then frees the memory only when bit 0 of deleteFlags is set,
    /// so a caller can clean up an object it does not own.
    /// </summary>
    internal static unsafe void* apsf(CNstFilterIfc* filter, uint deleteFlags)
    {
      aqhr(filter);
      if ( (deleteFlags & 1) != 0 )
        delete(filter);
      return filter;
    }

    /// <summary>
    /// Returns uint.MaxValue when no style is attached. Otherwise it returns aqgl(style, 1) plus
    /// 55000, so a result of 0 from aqgl becomes 55000.
    /// </summary>
    internal static unsafe uint apsl(CNstEditIfc* editIfc)
    {
      CNstStyle* style;

      style = (CNstStyle*)*((int*)editIfc + 1);
      if ( style != null )
        return aqgl(style, 1) + 55000;
      return uint.MaxValue;
    }

    internal static unsafe void apso(CNstPaIfc* paIfc)
    {
      aqgf((CNstStyle*)paIfc);
    }

    /// <summary>
    /// Rebuilds the owned buffer at int 4: the old one is deleted, aptd writes a new buffer pointer
    /// into that same slot and returns its length, and the filter at int 2 then receives that
    /// buffer. The current length in int 0 is passed to aptd as its last argument.
    /// </summary>
    internal static unsafe CNstFilterIfc* apsp(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr, byte byPNr)
    {
      byte* buffer;
      uint length;

      buffer = (byte*)*((int*)editIfc + 4);
      if ( buffer != null )
        delete(buffer);
      length = aptd(editIfc, (byte**)((int*)editIfc + 4), bySeNr, byCvNr, byPNr, *(int*)editIfc);
      return aqhs((CNstFilterIfc*)*((int*)editIfc + 2), (byte*)*((int*)editIfc + 4), length);
    }

    /// <summary>
    /// Releases the buffer at int 4 through aytg and clears the slot, so a later apsp will not
    /// delete it a second time.
    /// </summary>
    internal static unsafe void apsq(CNstEditIfc* editIfc)
    {
      aytg((byte*)*((int*)editIfc + 4));
      *((int*)editIfc + 4) = 0;
    }

    /// <summary>
    /// Stores the three numbers in bytes 12 to 14; aptg later reads them back from there, so aptf
    /// has to run before aptg.
    /// </summary>
    internal static unsafe CNstFilterIfc* aptf(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr, byte byPNr)
    {
      *((byte*)editIfc + 12) = bySeNr;
      *((byte*)editIfc + 13) = byCvNr;
      *((byte*)editIfc + 14) = byPNr;
      return aqhu((CNstFilterIfc*)*((int*)editIfc + 2));
    }

    /// <summary>
    /// Passes the data to aptj along with the section, variation and pattern numbers that aptf
    /// stored. The length in int 0 is replaced only when aptj returns a positive value, so zero or
    /// a negative result keeps the previous length.
    /// </summary>
    internal static unsafe void aptg(CNstEditIfc* editIfc, byte* pbyData, uint dwLength)
    {
      int length;

      length = aptj(editIfc, pbyData, dwLength, *((byte*)editIfc + 12), *((byte*)editIfc + 13), *((byte*)editIfc + 14));
      if ( length > 0 )
        *(int*)editIfc = length;
    }

    /// <summary>
    /// Returns 1 only when tAbsTick is below 0x14, the low byte of the event's first word is 3, and
    /// byte 2 of that word is 11. For example, with tick 5 and word 0x000B0003 it returns 1; with
    /// tick 20 it returns 0 whatever the event holds.
    /// </summary>
    internal static unsafe int aptn(CStyleMsgFilter* msgFilter, CLinkedEvent* rkoEvent, uint tAbsTick)
    {
      uint eventWord;

      if ( tAbsTick < 0x14 )
      {
        eventWord = (uint)*(int*)rkoEvent;
        if ( (byte)eventWord == 3 )
        {
          if ( (byte)(eventWord >> 16) == 11 )
            return 1;
        }
      }

      return 0;
    }

    /// <summary>
    /// aptr, apts and aptt each forward to the style at int 1 with one, two or three selector
    /// numbers.
    /// </summary>
    internal static unsafe void aptr(CNstEditIfc* editIfc, byte bySeNr)
    {
      aqgh((CNstStyle*)*((int*)editIfc + 1), bySeNr);
    }

    internal static unsafe void apts(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr)
    {
      aqgi((CNstStyle*)*((int*)editIfc + 1), bySeNr, byCvNr);
    }

    internal static unsafe void aptt(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr, byte byPNr)
    {
      aqgj((CNstStyle*)*((int*)editIfc + 1), bySeNr, byCvNr, byPNr);
    }

    /// <summary>
    /// Copies at most iMaxLen characters of the name that starts 4 bytes into the style, then
    /// writes a terminator at index iMaxLen. pcName must therefore hold iMaxLen + 1 bytes, because
    /// strncpy does not terminate a name that fills the whole limit.
    /// </summary>
    internal static unsafe void aptu(CNstEditIfc* editIfc, sbyte* pcName, int iMaxLen)
    {
      strncpy(pcName, (sbyte*)*((int*)editIfc + 1) + 4, (uint)iMaxLen);
      *(pcName + iMaxLen) = 0;
    }

    /// <summary>
    /// Walks style, then chord variation, then pattern. The variation list for bySE is found at int
    /// 18 + bySE of the style, and aqfx and aqfn select by byCV and byTrack.
    /// </summary>
    internal static unsafe CDecProp* apwd(CNstEditIfc* editIfc, byte bySE, byte byCV, byte byTrack)
    {
      CDecProp* result;
      CNstStyle* style;
      CNstChordVar* chordVar;
      CNstPattern* pattern;
      CDecProp* prop;
      byte* data;
      uint length;
      bool constructed;

      style = (CNstStyle*)*((int*)editIfc + 1);
      chordVar = aqfx((CNstChordVar*)*((int*)style + bySE + 18), byCV);
      pattern = aqfn(chordVar, byTrack);
      // Allocates 88 bytes and constructs them with aqqx over the pattern's data (int 3) and
      // length (int 2). If aqqx throws, constructed stays false and the finally block frees the
      // block. If the allocation returns null, the result is null.
      prop = (CDecProp*)@new(88u);
      constructed = false;
      try
      {
        if ( prop != null )
        {
          length = (uint)*((int*)pattern + 2);
          data = (byte*)*((int*)pattern + 3);
          result = aqqx(prop, data, length, 1);
        }
        else
        {
          result = null;
        }
        constructed = true;
      }
      finally
      {
        if ( !constructed )
          delete(prop);
      }
      return result;
    }

    /// <summary>
    /// Works like apwd one level higher: the property is built from the chord variation's own data
    /// at int 43 and length at int 42 rather than from a pattern.
    /// </summary>
    internal static unsafe CDecProp* apwe(CNstEditIfc* editIfc, byte bySE, byte byCV)
    {
      CDecProp* result;
      CNstStyle* style;
      CNstChordVar* chordVar;
      CDecProp* prop;
      byte* data;
      uint length;
      bool constructed;

      style = (CNstStyle*)*((int*)editIfc + 1);
      chordVar = aqfx((CNstChordVar*)*((int*)style + bySE + 18), byCV);
      prop = (CDecProp*)@new(88u);
      constructed = false;
      try
      {
        if ( prop != null )
        {
          length = (uint)*((int*)chordVar + 42);
          data = (byte*)*((int*)chordVar + 43);
          result = aqqx(prop, data, length, 1);
        }
        else
        {
          result = null;
        }
        constructed = true;
      }
      finally
      {
        if ( !constructed )
          delete(prop);
      }
      return result;
    }

    /// <summary>
    /// Calls the six-argument apwf once for each of the eight entries, passing the entry index with
    /// its first and second bytes.
    /// </summary>
    internal static unsafe void apwf(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr, CPSoundList* roSList)
    {
      int index;

      index = 0;
      do
      {
        apwf(editIfc, bySeNr, byCvNr, (byte)index, *((byte*)roSList + index * 2), *((byte*)roSList + index * 2 + 1));
        ++index;
      }
      while ( index < 8 );
    }

    /// <summary>
    /// Applies the four-argument apwg to indexes 0 through 7 of the given section and variation.
    /// </summary>
    internal static unsafe void apwg(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr)
    {
      byte i;

      for ( i = 0; i < 8u; ++i )
        apwg(editIfc, bySeNr, byCvNr, i);
    }

    /// <summary>
    /// Zeroes three consecutive pointer-sized fields. apwk treats a zero first field as empty.
    /// </summary>
    internal static unsafe std.cdu* apwi(std.cdu* vector)
    {
      std.cdu* result;

      result = vector;
      *(int*)vector = 0;
      *((int*)vector + 1) = 0;
      *((int*)vector + 2) = 0;
      return result;
    }

    internal static unsafe void apwj(std.cdu* vector)
    {
      apwk(vector);
    }

    /// <summary>
    /// Does nothing when the first field is zero. Otherwise it calls aytk on the container, frees
    /// the storage the first field points to, and zeroes all three fields so a second call does
    /// nothing.
    /// </summary>
    internal static unsafe void apwk(std.cdu* vector)
    {
      if ( *(int*)vector != 0 )
      {
        aytk((std._Container_base0*)vector);
        delete((void*)*(int*)vector);
        *(int*)vector = 0;
        *((int*)vector + 1) = 0;
        *((int*)vector + 2) = 0;
      }
    }

    internal static unsafe std.cdv* apwl(std.cdv* allocator)
    {
      return allocator;
    }

    internal static unsafe std.cdw* apwm(std.cdw* holder, std.cdv* allocator)
    {
      std.cdw* result;

      result = holder;
      *(int*)holder = 0;
      *((int*)holder + 1) = 0;
      *((int*)holder + 2) = 0;
      return result;
    }

    internal static unsafe void apwn(std.cdu* vector, IFieldDescriptor** _First, IFieldDescriptor** _Last)
    {
    }

    internal static unsafe std.cdx* apwo(std.cdw* holder, std.cdx* target)
    {
      return target;
    }

    /// <summary>
    /// Frees the block and ignores _Count; apwr behaves the same way.
    /// </summary>
    internal static unsafe void apwp(std.cdx* allocator, IFieldDescriptor** _Ptr, uint _Count)
    {
      delete(_Ptr);
    }

    internal static unsafe std.cea* apwq(std.cea* holder)
    {
      std.cea* result;

      result = holder;
      *(int*)holder = 0;
      *((int*)holder + 1) = 0;
      *((int*)holder + 2) = 0;
      return result;
    }

    internal static unsafe void apwr(std.cdv* allocator, IFieldDescriptor** _Ptr, uint count)
    {
      delete(_Ptr);
    }

    internal static unsafe std.cdx* apws(std.cdx* allocator)
    {
      return allocator;
    }

    internal static unsafe void apww(IFieldDescriptor** _First, IFieldDescriptor** _Last, std.cdx* _Al)
    {
    }

    internal static unsafe std._Scalar_ptr_iterator_tag apxc(IFieldDescriptor** first, IFieldDescriptor** last)
    {
      return new std._Scalar_ptr_iterator_tag();
    }

    internal static unsafe void apww(IFieldDescriptor** _First, IFieldDescriptor** _Last, std.cdx* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Marks the block as kind 0 in its first byte and clears the link at byte 20. apxi uses that
    /// byte offset to chain freed small blocks onto the pool.
    /// </summary>
    internal static unsafe CSmallBlock* apxd(CSmallBlock* block)
    {
        CSmallBlock* result;

        result = block;
        *(byte*)block = 0;
        *((int*)block + 5) = 0;
        return result;
    }

    /// <summary>
    /// Marks the block as kind 1 and clears the link at byte 132. apxi uses that offset to chain
    /// freed large blocks.
    /// </summary>
    internal static unsafe CLargeBlock* apxe(CLargeBlock* block)
    {
        CLargeBlock* result;

        result = block;
        *(byte*)block = 1;
        *((int*)block + 33) = 0;
        return result;
    }

    /// <summary>
    /// Frees the storage referenced from pool fields 0 and 2. Fields 1 and 3 are the free-list
    /// heads that apxi pushes onto.
    /// </summary>
    internal static unsafe void apxg(CEvBuffersPool* pool)
    {
      delete((void*)*(int*)pool);
      delete((void*)*((int*)pool + 2));
    }

    /// <summary>
    /// Each object has a 4-byte header just before it: byte 0 gives the kind and byte 1 holds a
    /// count in its low six bits. The count is decremented, and when those bits reach zero the
    /// block is returned to its pool.
    /// </summary>
    internal static unsafe void apxi(CEvBuffersPool* pool, void* pvObject)
    {
      byte* block;
      byte refCount;

      block = (byte*)pvObject - 4;
      refCount = (byte)(*(block + 1) - 1);
      *(block + 1) = refCount;
      if ( (refCount & 0x3F) == 0 )
      {
        // Kind 0 is pushed onto the list headed at pool int 1 and kind 1 onto the list at int 3,
        // with interrupts disabled while head and link change. Kind 2 is freed outright, and any
        // other kind is left as it is.
        switch ( *block ) {
            case 0:
                HAL_DisableInterrupts();
                *(int*)(block + 20) = *((int*)pool + 1);
                *((int*)pool + 1) = (int)block;
                HAL_EnableInterrupts();
                break;

            case 1:
                HAL_DisableInterrupts();
                *(int*)(block + 132) = *((int*)pool + 3);
                *((int*)pool + 3) = (int)block;
                HAL_EnableInterrupts();
                break;

            case 2:
                delete(block);
                break;
          }
      }
    }

    /// <summary>
    /// Prepares an object for writing. When the count in the low six bits is 1, the object is
    /// flagged with 0x80 and returned unchanged. Otherwise one reference is released and a private
    /// copy is returned.
    /// </summary>
    internal static unsafe void* apxj(CEvBuffersPool* pool, void* pvObject)
    {
      byte* refCount;
      byte* block;
      int size;

      refCount = (byte*)pvObject - 3;
      if ( (*refCount & 0x3F) == 1 )
      {
        *refCount = (byte)(*refCount | 0x80);
      }
      else
      {
        *refCount = (byte)(*refCount - 1);
        block = refCount - 1;
        // Works out the copy size from the kind byte: 16 bytes for kind 0, 128 for kind 1, and for
        // other kinds the 16-bit size stored at header byte 2. Data is copied from 4 bytes past
        // the header start into a new object obtained from apxh.
        switch ( *block ) {
            case 0:
                size = 16;
                break;

            case 1:
                size = 128;
                break;

            default:
                size = *(ushort*)(block + 2);
                break;
        }
        pvObject = apxh(pool, size);
        memcpy(pvObject, block + 4, (uint)size);
      }
      return pvObject;
    }

    internal static unsafe uint apxk(CRMIndex* rmIndex)
    {
      return (uint)*((int*)rmIndex + 1);
    }

    /// <summary>
    /// Creates an empty index with no buffer. Byte 12 is set to 1, and apxm and apxn free the
    /// buffer at int 0 when that byte is nonzero.
    /// </summary>
    internal static unsafe CRMIndex* apxl(CRMIndex* rmIndex)
    {
      CRMIndex* result;

      result = rmIndex;
      *(int*)rmIndex = 0;
      *((int*)rmIndex + 1) = 0;
      *((int*)rmIndex + 2) = 0;
      *((byte*)rmIndex + 12) = 1;
      *((byte*)rmIndex + 13) = 0;
      *((byte*)rmIndex + 14) = 0;
      *((int*)rmIndex + 4) = 0;
      return result;
    }

    /// <summary>
    /// Wraps a caller buffer: int 0 holds the pointer, int 1 its capacity and int 2 its used
    /// length. Byte 12 is 0, so the buffer is never freed here. Bytes 13 and 14 hold version and
    /// release, and the read cursor at int 4 starts at 0.
    /// </summary>
    internal static unsafe CRMIndex* apxl(CRMIndex* rmIndex, byte kbyVersion, byte kbyRelease, byte* pbyBuffer, uint kuiBufferLen, uint kuiUsedBufferLen)
    {
      CRMIndex* result;

      result = rmIndex;
      *(int*)rmIndex = (int)pbyBuffer;
      *((int*)rmIndex + 1) = (int)kuiBufferLen;
      *((int*)rmIndex + 2) = (int)kuiUsedBufferLen;
      *((byte*)rmIndex + 12) = 0;
      *((byte*)rmIndex + 13) = kbyVersion;
      *((byte*)rmIndex + 14) = kbyRelease;
      *((int*)rmIndex + 4) = 0;
      return result;
    }

    internal static unsafe void apxm(CRMIndex* rmIndex)
    {
      if ( *((byte*)rmIndex + 12) != 0 )
        free((void*)*(int*)rmIndex);
    }

    /// <summary>
    /// Frees the current buffer if the index owns it, then applies the same settings as the
    /// six-argument apxl. The new buffer is never owned.
    /// </summary>
    internal static unsafe void apxn(CRMIndex* rmIndex, byte kbyVersion, byte kbyRelease, byte* pbyBuffer, uint kuiBufferLen, uint kuiUsedBufferLen)
    {
      if ( *((byte*)rmIndex + 12) != 0 )
        free((void*)*(int*)rmIndex);
      *(int*)rmIndex = (int)pbyBuffer;
      *((int*)rmIndex + 1) = (int)kuiBufferLen;
      *((int*)rmIndex + 2) = (int)kuiUsedBufferLen;
      *((byte*)rmIndex + 12) = 0;
      *((byte*)rmIndex + 13) = kbyVersion;
      *((byte*)rmIndex + 14) = kbyRelease;
      *((int*)rmIndex + 4) = 0;
    }

    /// <summary>
    /// Forwards to apxp with the used length from int 2 as the search limit.
    /// </summary>
    internal static unsafe bool apxo(CRMIndex* rmIndex, STriplet* rktElem, uint* ruiOffset, uint* ruiPos, CResInfo* roElem)
    {
      return apxp(rmIndex, (uint)*((int*)rmIndex + 2), rktElem, ruiOffset, ruiPos, roElem);
    }

    /// <summary>
    /// Rewinds the cursor to 0 and reads the first element, so the order is apxq first and then
    /// apxr for each following element.
    /// </summary>
    internal static unsafe bool apxq(CRMIndex* rmIndex, CResInfo* roElem)
    {
      *((int*)rmIndex + 4) = 0;
      return apxr(rmIndex, roElem);
    }

    /// <summary>
    /// Fails when the cursor is uint.MaxValue or has reached the used length. Otherwise it prepares
    /// roElem with the stored version and release, decodes it from buffer + cursor, and moves the
    /// cursor forward by the bytes wdl consumed. For example, cursor 12 with 8 bytes consumed
    /// becomes 20. The return value is byte 3 of the decoded element.
    /// </summary>
    internal static unsafe bool apxr(CRMIndex* rmIndex, CResInfo* roElem)
    {
      uint position;
      uint consumed;

      position = (uint)*((int*)rmIndex + 4);
      if ( position == uint.MaxValue || position >= (uint)*((int*)rmIndex + 2) )
        return false;
      wdw(roElem, *((byte*)rmIndex + 13), *((byte*)rmIndex + 14));
      consumed = wdl(roElem, (byte*)(*(int*)rmIndex + *((int*)rmIndex + 4)));
      *((int*)rmIndex + 4) += (int)consumed;
      return *((byte*)roElem + 3) != 0;
    }

    internal static unsafe byte* apyj(CMemory* memory)
    {
      return (byte*)*((int*)memory + 7);
    }

    /// <summary>
    /// Picks the decoder by sample order: TGDecompSwapped when the input's samples are swapped,
    /// TGDecompLinear otherwise. Both receive the same arguments.
    /// </summary>
    internal static unsafe bool apzl(sbyte* pscIn, short* psOut, uint uLength, bool bInputHasSwappedSamples, short* psCoef, float fGain)
    {
      bool result;

      if ( bInputHasSwappedSamples )
        result = TGDecompSwapped(pscIn, psOut, uLength, psCoef, fGain);
      else
        result = TGDecompLinear(pscIn, psOut, uLength, psCoef, fGain);
      return result;
    }

    internal static unsafe int apzr(CResourceChunk* chunk)
    {
      return *((byte*)chunk + 18) == 1 ? 1 : 0;
    }

   internal static unsafe int apzt(CResourceChunk* chunk, SIdVRF tIVRF)
    {
      int result;

      // Returns 1 when either check is nonzero. Because of short-circuit evaluation, apzs runs
      // only when xbz returns 0.
      if ( xbz((CChunkRootWithSeek*)chunk, tIVRF) != 0 || apzs(tIVRF) != 0 )
        result = 1;
      else
        result = 0;
      return result;
    }

   internal static unsafe int aqac(CSynStdio* stdio)
    {
      return 1;
    }

   internal static unsafe int aqad(CSynStdio* stdio, uint uiNumByte)
    {
      return 0;
    }

   internal static unsafe uint aqae(CSynStdio* stdio)
    {
      return 0;
    }

   /// <summary>
   /// Reports 1 and calls aqaq when ftell on the stream stored at int 13 fails with -1; otherwise
   /// it reports 0.
   /// </summary>
   internal static unsafe void aqap(CSynStdio* stdio, int* pbResult)
    {
      if ( ftell((_iobuf*)*((int*)stdio + 13)) == -1 ) {
        aqaq(stdio);
        *pbResult = 1;
      } else {
            *pbResult = 0;
      }
    }

   /// <summary>
   /// Measures the stream by seeking to the end (origin 2), reading the position, and rewinding to
   /// the start (origin 0). Afterwards the stream is at offset 0, not at its earlier position. A
   /// null stream gives uint.MaxValue, and an ftell failure of -1 converts to the same value.
   /// </summary>
   internal static unsafe uint aqar(CSynStdio* stdio, _iobuf* Stream)
    {
      int size;

      if ( Stream != null )
      {
        fseek(Stream, 0, 2);
        size = ftell(Stream);
        fseek(Stream, 0, 0);
        return (uint)size;
      }
      else
      {
        return uint.MaxValue;
      }
    }

        internal static int CheckResIndexes(uint kuiX, uint kuiY, uint kuiZ)
        {
            return 1;
        }

        internal static int IsFreeRes(uint kuiX, uint kuiY, uint kuiZ)
        {
            return 1;
        }

        /// <summary>
        /// Reports success without writing rtHRes, so the handle keeps whatever value the caller
        /// put there.
        /// </summary>
        internal static unsafe ETableResult LockRes(uint kuiX, uint kuiY, uint kuiZ, void** rtHRes, int kbExclusiveAccess)
        {
            return ETableResult.CQEFileManagementTableIfc__SOk;
        }

        internal static unsafe ETableResult LockRes(uint kuiX, uint kuiY, uint kuiZ, CDMStream* roDMStream, int kbExclusiveAccess, CMStream.EOpenMode keAccessMode)
        {
            return ETableResult.CQEFileManagementTableIfc__SOk;
        }

        /// <summary>
        /// Always reports that the resource cannot be freed because it is locked, whatever indexes
        /// are given.
        /// </summary>
        internal static ETableResult DestroyRes(uint kuiX, uint kuiY, uint kuiZ)
        {
            return ETableResult.CQEFileManagementTableIfc__SErrCantFreeLockedResource;
        }

        /// <summary>
        /// Treats the handle as a heap block and resizes it with realloc, storing the returned
        /// pointer back through rtHRes; success is reported whatever realloc returns.
        /// </summary>
        internal static unsafe ETableResult ResizeRes(uint kdwNewSize, void** rtHRes)
        {
            *rtHRes = realloc(*rtHRes, kdwNewSize);
            return ETableResult.CQEFileManagementTableIfc__SOk;
        }

        internal static unsafe ETableResult UnlockRes(void* ktHRes)
        {
            return ETableResult.CQEFileManagementTableIfc__SOk;
        }

        internal static unsafe ETableResult UnlockRes(CDMStream* roDMStream)
        {
            return ETableResult.CQEFileManagementTableIfc__SOk;
        }

        /// <summary>
        /// Handles are plain heap pointers here, so the data pointer is the handle and the length
        /// comes from _msize, which requires a block from the C runtime heap. A null handle has
        /// length 0.
        /// </summary>
        internal static unsafe void* GetDataPointer(void* ktHRes)
        {
            return ktHRes;
        }

        internal static unsafe uint GetResLength(void* ktHRes)
        {
            if (ktHRes == null)
                return 0;
            else
                return _msize(ktHRes);
        }

        internal static unsafe int IsValidHandle(void* ktHRes)
        {
            return 0;
        }

        internal static unsafe ETableResult GetResIndexes(void* ktHRes, uint* ruiX, uint* ruiY, uint* ruiZ)
        {
            return ETableResult.CQEFileManagementTableIfc__SErrInvalidIndexes;
        }

        internal static bool GetWasCryptedFlag(uint kuiX, uint kuiY, uint kuiZ)
        {
            return false;
        }

        internal static unsafe bool GetWasCryptedFlag(void* ktHRes)
        {
            return false;
        }

internal static unsafe byte aqbm(IDeserializableTripletStrategy* strategy, CSerializableTriplet* rkSerializableTriplet)
{
  return *(byte*)rkSerializableTriplet;
}

internal static unsafe byte aqbn(IDeserializableTripletStrategy* strategy, CSerializableTriplet* rkSerializableTriplet)
{
  return *((byte*)rkSerializableTriplet + 2);
}

internal static unsafe byte aqbo(IDeserializableTripletStrategy* strategy, CSerializableTriplet* rkSerializableTriplet)
{
  return *((byte*)rkSerializableTriplet + 3);
}

/// <summary>
/// Returns the difference between ints 14 and 13 of the triplet, in bytes.
/// </summary>
internal static unsafe uint aqbr(IDeserializableTripletStrategy* strategy, CSerializableTriplet* rkSerializableTriplet)
{
  return (uint)(*((int*)rkSerializableTriplet + 14) - *((int*)rkSerializableTriplet + 13));
}

/// <summary>
/// Returns the address _Pos bytes past the text's buffer start; _Pos is not compared with the
/// length, so the caller must keep it in range.
/// </summary>
internal static unsafe byte* aqbt(std.gx* text, uint _Pos)
{
    return (byte*)(*(int*)text + (int)_Pos);
}

/// <summary>
/// Reads 32-bit code points until the source ends, the target fills, or strict mode meets an
/// illegal value. Both pointers are written back, so a call cut short by targetExhausted can resume
/// from the reported positions.
/// </summary>
internal static unsafe ConversionResult ConvertUTF32toUTF16(uint** sourceStart, uint* sourceEnd, ushort** targetStart, ushort* targetEnd, ConversionFlags flags)
{
  uint* source;
  ushort* target;
  uint ch;

  ConversionResult result = ConversionResult.conversionOK;
  source = *sourceStart;
  target = *targetStart;
  while ( source < sourceEnd )
  {
    if ( target >= targetEnd )
    {
      result = ConversionResult.targetExhausted;
      break;
    }
    ch = *source++;
    if ( ch <= 0xFFFF )
    {
      // The unsigned subtraction wraps for values below 0xD800, so this single test accepts
      // exactly 0xD800 to 0xDFFF, the surrogate range. In lenient mode such a value becomes
      // U+FFFD.
      if ( ch - 0xD800 <= 0x7FF )
      {
        if ( flags == ConversionFlags.strictConversion )
        {
          --source;
          result = ConversionResult.sourceIllegal;
          break;
        }
        *target++ = 0xFFFD;
      }
      else
      {
        *target++ = (ushort)ch;
      }
    }
    else if ( ch > 0x10FFFF )
    {
      if ( flags == ConversionFlags.strictConversion )
      {
        --source;
        result = ConversionResult.sourceIllegal;
        break;
      }
      else
        *target++ = 0xFFFD;
    }
    else
    {
      // A supplementary character needs two target units. When only one is left, the source is
      // moved back so that code point is converted on the next call.
      if ( target + 1 >= targetEnd )
      {
        --source;
        result = ConversionResult.targetExhausted;
        break;
      }
      // For example, U+1F600 minus 0x10000 gives 0xF600; the top ten bits 0x3D give the high unit
      // 0xD83D and the low ten bits 0x200 give 0xDE00.
      ch -= 0x10000;
      *target++ = (ushort)((ch >> 10) + 0xD800);
      *target++ = (ushort)((ch & 0x3FF) + 0xDC00);
    }
  }
  *sourceStart = source;
  *targetStart = target;
  return result;
}

/// <summary>
/// oldSource records where each code point starts. If the target is full after a pair was read,
/// both units are restored, so no half pair is ever consumed.
/// </summary>
internal static unsafe ConversionResult ConvertUTF16toUTF32(ushort** sourceStart, ushort* sourceEnd, uint** targetStart, uint* targetEnd, ConversionFlags flags)
{
  ushort* source;
  ushort* oldSource;
  uint* target;
  uint ch;
  uint ch2;

  ConversionResult result = ConversionResult.conversionOK;
  source = *sourceStart;
  target = *targetStart;
  while ( source < sourceEnd )
  {
    oldSource = source;
    ch = *source++;
    if ( ch >= 0xD800 && ch <= 0xDBFF )
    {
      // A high surrogate that is the last unit returns sourceExhausted with the source on that
      // surrogate, so the caller can supply more input and retry.
      if ( source >= sourceEnd )
      {
        --source;
        result = ConversionResult.sourceExhausted;
        break;
      }
      ch2 = *source;
      if ( ch2 >= 0xDC00 && ch2 <= 0xDFFF )
      {
        // For example, 0xD83D and 0xDE00 give (0x3D << 10) + 0x200 + 0x10000 = 0x1F600.
        ch = ((ch - 0xD800) << 10) + (ch2 - 0xDC00) + 0x10000;
        ++source;
      }
      else if ( flags == ConversionFlags.strictConversion )
      {
        --source;
        result = ConversionResult.sourceIllegal;
        break;
      }
    }
    else if ( flags == ConversionFlags.strictConversion && ch >= 0xDC00 && ch <= 0xDFFF )
    {
      --source;
      result = ConversionResult.sourceIllegal;
      break;
    }
    if ( target >= targetEnd )
    {
      source = oldSource;
      result = ConversionResult.targetExhausted;
      break;
    }
    *target++ = ch;
  }

  *sourceStart = source;
  *targetStart = target;
  return result;
}


/// <summary>
/// Checks one UTF-8 sequence of the given length, working from the last byte back to the lead byte.
/// It returns 0 for lengths outside 1 to 4.
/// </summary>
internal static unsafe int aqcc(byte* source, int length)
{
  byte* current;
  byte value;

  if ( length < 1 || length > 4 )
    return 0;

  current = source + length;

  if ( length >= 4 )
  {
    value = *--current;
    if ( value < 0x80 || value > 0xBF )
      return 0;
  }

  if ( length >= 3 )
  {
    value = *--current;
    if ( value < 0x80 || value > 0xBF )
      return 0;
  }

  if ( length >= 2 )
  {
    value = *--current;
    if ( value > 0xBF )
      return 0;

    // The second byte's allowed range depends on the lead byte: after 0xE0 it must be at least
    // 0xA0, after 0xED at most 0x9F, after 0xF0 at least 0x90, and after 0xF4 at most 0x8F. Other
    // leads need 0x80 to 0xBF. These limits reject overlong forms, encoded surrogates and values
    // above U+10FFFF.
    switch ( *source )
    {
      case 0xE0:
        if ( value < 0xA0 )
          return 0;
        break;
      case 0xED:
        if ( value > 0x9F )
          return 0;
        break;
      case 0xF0:
        if ( value < 0x90 )
          return 0;
        break;
      case 0xF4:
        if ( value > 0x8F )
          return 0;
        break;
      default:
        if ( value < 0x80 )
          return 0;
        break;
    }
  }

  // Lead bytes 0x80 to 0xC1 are never valid starts, and leads above 0xF4 are also rejected.
  if ( *source >= 0x80 && *source < 0xC2 )
    return 0;

  return *source <= 0xF4 ? 1 : 0;
}

/// <summary>
/// Any value that does not fit in one UCS-2 unit, whether above 0xFFFF or in the surrogate range,
/// becomes U+FFFD, and the call still returns conversionOK.
/// </summary>
internal static unsafe ConversionResult ConvertUTF32toUCS2(uint** sourceStart, uint* sourceEnd, ushort** targetStart, ushort* targetEnd, ConversionFlags flags)
{
  uint* source;
  ushort* target;
  uint ch;
  ConversionResult result = ConversionResult.conversionOK;

  source = *sourceStart;
  target = *targetStart;
  if ( source < sourceEnd )
  {
    do
    {
      if ( target >= targetEnd )
      {
        result = ConversionResult.targetExhausted;
        break;
      }

      ch = *source++;
      if ( ch > 0xFFFF || ch - 0xD800 <= 0x7FF )
      {
        *target = 0xFFFD;
      }
      else
      {
        *target = (ushort)ch;
      }

      ++target;
    } while ( source < sourceEnd );
  }

  *sourceStart = source;
  *targetStart = target;
  return result;
}

internal static unsafe ConversionResult ConvertUCS2toUTF8(ushort** sourceStart, ushort* sourceEnd, byte** targetStart, byte* targetEnd, ConversionFlags flags)
{
  return ConvertUTF16toUTF8(sourceStart, sourceEnd, targetStart, targetEnd, flags);
}

internal static unsafe ConversionResult ConvertUCS2toUTF32(ushort** sourceStart, ushort* sourceEnd, uint** targetStart, uint* targetEnd, ConversionFlags flags)
{
  return ConvertUTF16toUTF32(sourceStart, sourceEnd, targetStart, targetEnd, flags);
}

/// <summary>
/// Copies 16-bit units one for one with no surrogate checks, stopping when the target fills.
/// </summary>
internal static unsafe ConversionResult ConvertUCS2toUTF16(ushort** sourceStart, ushort* sourceEnd, ushort** targetStart, ushort* targetEnd, ConversionFlags flags)
{
  ushort* source = *sourceStart;
  ushort* target = *targetStart;
  ConversionResult result = ConversionResult.conversionOK;

  if ( source < sourceEnd )
  {
    do
    {
      if ( target >= targetEnd )
      {
        result = ConversionResult.targetExhausted;
        break;
      }
      *target++ = *source++;
    } while ( source < sourceEnd );
  }

  *sourceStart = source;
  *targetStart = target;

  return result;
}

/// <summary>
/// Surrogates become U+FFFD and the result becomes conversionLossy; a later targetExhausted
/// replaces that result. The test (ushort)(ch + 9216) &lt;= 0x3FF accepts exactly 0xDC00 to 0xDFFF,
/// because 0xDC00 + 9216 wraps to 0.
/// </summary>
internal static unsafe ConversionResult ConvertUTF16toUCS2(ushort** sourceStart, ushort* sourceEnd, ushort** targetStart, ushort* targetEnd, ConversionFlags flags)
{
  ushort* source = *sourceStart;
  ushort* target = *targetStart;
  ConversionResult result = ConversionResult.conversionOK;

  if ( source < sourceEnd )
  {
    do
    {
      if ( target >= targetEnd )
      {
        result = ConversionResult.targetExhausted;
        break;
      }
      ushort ch = *source++;
      if ( (ch >= 0xD800u && ch <= 0xDBFFu) || (ushort)(ch + 9216) <= 0x3FFu )
      {
        result = ConversionResult.conversionLossy;
        *target++ = 65533;
        // One replacement stands for a whole surrogate pair, so the low half following a high
        // surrogate is consumed too.
        if ( ch <= 0xDBFFu && source < sourceEnd && (ushort)(*source + 9216) <= 0x3FFu )
          ++source;
      }
      else
      {
        *target++ = ch;
      }
    } while ( source < sourceEnd );
  }

  *sourceStart = source;
  *targetStart = target;

  return result;
}

internal static unsafe ConversionResult ConvertASCIItoUCS2(byte** sourceStart, byte* sourceEnd, ushort** targetStart, ushort* targetEnd, ConversionFlags flags)
{
  byte* source;
  ushort* target;

  // The whole input is copied or nothing is. The target must have strictly more room than the
  // source has bytes: for 5 bytes it needs at least 6 units, otherwise both pointers stay
  // unchanged and targetExhausted is returned.
  if ( targetEnd - *targetStart > sourceEnd - *sourceStart )
  {
    source = *sourceStart;
    target = *targetStart;
    if ( source < sourceEnd )
    {
      do
      {
        *target++ = *source++;
      } while ( source < sourceEnd );
    }

    *sourceStart = source;
    *targetStart = target;
    return ConversionResult.conversionOK;
  }
  else
  {
    return ConversionResult.targetExhausted;
  }
}

internal static unsafe ConversionResult ConvertUCS2toASCII(ushort** sourceStart, ushort* sourceEnd, sbyte** targetStart, sbyte* targetEnd, ConversionFlags flags)
{
  ushort* source = *sourceStart;
  sbyte* target = *targetStart;
  ConversionResult result = ConversionResult.conversionOK;

  if ( source < sourceEnd )
  {
    do
    {
      if ( target >= targetEnd )
      {
        result = ConversionResult.targetExhausted;
        break;
      }
      ushort ch = *source++;
      // Units of 0x100 and above become 63 and mark the result lossy. Units from 0x80 to 0xFF are
      // stored as the same byte value in the signed target.
      if ( ch >= 0x100u )
      {
        *target++ = 63;
        result = ConversionResult.conversionLossy;
      }
      else
      {
        *target++ = (sbyte)ch;
      }

    } while ( source < sourceEnd );
  }

  *sourceStart = source;
  *targetStart = target;

  return result;
}

/// <summary>
/// Copies the text through vfe and then copies the extra int at slot 6 from rOther.
/// </summary>
internal static unsafe bool apog(DrariVio.Omega.String.kstring* target, DrariVio.Omega.String.kstring* rOther)
{
        vfe((std.cl*)target, (std.cl*)rOther);
        *((int*)target + 6) = *((int*)rOther + 6);

        return true;
}

/// <summary>
/// Appends all of rOther (from position 0 with length uint.MaxValue) and adds rOther's int at slot
/// 6 to this string's value.
/// </summary>
internal static unsafe bool aqcg(DrariVio.Omega.String.kstring* target, DrariVio.Omega.String.kstring* rOther)
{
  vhl((std.cl*)target, (std.cl*)rOther, 0u, uint.MaxValue);
  *((int*)target + 6) += *((int*)rOther + 6);
  return true;
}
}
