/*
 * Low-level helpers over raw object memory, reached through fixed byte offsets with pointers
 * stored as 32-bit integers. They cover marker and note lists, a growable memory stream, an
 * encoder window that an encode resource carves out of that stream's free space, two-byte
 * encodings of length, duration and track, a chord packed into one 32-bit word, a 64-node note
 * pool with a free list, message and field descriptors, and a vector of field-descriptor pointers.
 * arfn binds the encoder window to the stream's unused space, arfp enlarges it and arfo commits it
 * back, so encoding runs between arfn and arfo.
 */
using DrariVio.Omega.SysEx;

internal partial class Module1
{
    /// <summary>
    /// Returns the tick of the photo at position iNumPhoto in the marker list, or uint.MaxValue
    /// when aray rejects the node that was reached.
    /// </summary>
    internal static unsafe uint arbj(CMarkersList* a, int iNumPhoto)
    {
        // The list head is at offset 8 of the list; each node links to the next through its own
        // offset 8 and keeps its tick at offset 4.
        CPhoto* poPhoto = (CPhoto*)*(int*)((nint)a + 8);
        // Index 0 skips the walk and keeps the head. For index 2, the loop steps head to second to
        // third node, stopping early if the list ends first.
        if (iNumPhoto != 0)
        {
            do
            {
                iNumPhoto -= 1;
                if (poPhoto == null)
                {
                    break;
                }
                poPhoto = (CPhoto*)*(int*)((nint)poPhoto + 8);
            }
            while (iNumPhoto != 0);
        }
        // Reads the node's tick only when aray returns nonzero.
        return aray((CPhotosListBase*)a, poPhoto) != 0 ? (uint)*(int*)((nint)poPhoto + 4) : uint.MaxValue;
    }

    /// <summary>
    /// Linear search for the first photo whose tick at offset 4 equals tAbsTick. It returns that
    /// tick, or uint.MaxValue when aray returns zero for the node the search stopped on.
    /// </summary>
    internal static unsafe uint arbk(CMarkersList* a, uint tAbsTick)
    {
        CPhoto* poPhoto = (CPhoto*)*(int*)((nint)a + 8);
        if (poPhoto != null)
        {
            // The comparison is between raw 32-bit values, so tAbsTick is matched bit for bit.
            while (*(int*)((nint)poPhoto + 4) != (int)tAbsTick)
            {
                poPhoto = (CPhoto*)*(int*)((nint)poPhoto + 8);
                if (poPhoto == null)
                {
                    break;
                }
            }
        }
        return aray((CPhotosListBase*)a, poPhoto) != 0 ? (uint)*(int*)((nint)poPhoto + 4) : uint.MaxValue;
    }

    /// <summary>
    /// Rounds the write position at offset 24 up to the next multiple of 4. For example 0x1005
    /// becomes 0x1008, while 0x1008 stays as it is.
    /// </summary>
    internal static unsafe void arbn(CMStream* aStream)
    {
        *(int*)((nint)aStream + 24) = (*(int*)((nint)aStream + 24) + 3) & ~3;
    }

    /// <summary>
    /// Always reports that the requested extra size cannot be provided.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool arbo(CDMStream* a, int iAdditionalSizeReq)
    {
        return false;
    }

    /// <summary>
    /// Stores kuiDelta at offset 16. ardo and ardq add that field when they compute the size they
    /// ask ardr for.
    /// </summary>
    internal static unsafe void arbs(CDMStream* a, uint kuiDelta)
    {
        *(int*)((nint)a + 16) = (int)kuiDelta;
    }

    /// <summary>
    /// Registers a runtime class in the global class list. On first use it creates that list by
    /// calling arqa with 8 and 16.
    /// </summary>
    internal static unsafe SClassReg* arbt(SClassReg* a, SRTClass* pkoNewClass)
    {
        if (g_poRTClassList == null)
        {
            bool flag = false;
            CRTClassList* crtclassList;
            // The try/finally frees the raw block only if arqa throws. Once construction finishes,
            // or the block is null, the flag keeps it alive.
            CRTClassList* memory = (CRTClassList*)@new(12U);
            try
            {
                if (memory != (CRTClassList*)null)
                {
                    crtclassList = arqa(memory, (ushort)8, (ushort)16);
                    flag = true;
                }
                else
                {
                    crtclassList = (CRTClassList*)null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                    delete((void*)memory);
            }
            g_poRTClassList = crtclassList;
        }
        arqc(g_poRTClassList, pkoNewClass);
        return a;
    }

    /// <summary>
    /// These members return fixed values and ignore their arguments.
    /// </summary>
    internal static unsafe int arcs(CPhotogenic* a, int bHighDetail)
    {
        return 0;
    }

    internal static unsafe int arct(CPhotogenic* a, CPhoto* roPhoto, int bHighDetail)
    {
        return 1;
    }

    internal static unsafe int arcu(CPhotogenic* a, CPhoto* roPhoto, int bHighDetail)
    {
        return 1;
    }

    internal static unsafe CDecBase.SDecBaseState* arcv(CDecBase.SDecBaseState* a)
    {
        return a;
    }

    internal static unsafe int ardb(CDecBase* a, int bHighDetail)
    {
        return 4;
    }

    /// <summary>
    /// Copies tNumByte bytes from pkvSource to the write position and advances it. The stream
    /// layout is begin at 20, write position at 24, end at 28, error flags at 32 and status at 36.
    /// </summary>
    internal static unsafe uint ardo(CMStream* a, void* pkvSource, uint tNumByte)
    {
        uint num = *(uint*)((nint)a + 24);
        // Growth is asked for only when the write would pass the end. The requested size is the
        // offset-16 field plus the bytes already written plus tNumByte. If ardr fails, error bit 4
        // is set and nothing is written.
        if (num + tNumByte > (uint)*(int*)((nint)a + 28) && !ardr(a, (uint)(*(int*)((nint)a + 16) - *(int*)((nint)a + 20)) + num + tNumByte))
        {
            *(int*)((nint)a + 32) |= 4;
            return 0;
        }
        // The write position is read again after growth because ardr may have moved the buffer.
        memcpy((void*)*(int*)((nint)a + 24), pkvSource, tNumByte);
        *(int*)((nint)a + 24) += (int)tNumByte;
        return tNumByte;
    }

    /// <summary>
    /// Returns the write position, guaranteeing at least uMinCapacity bytes after it. With
    /// uMinCapacity 0 the capacity test can never fail, so arfn, arfo and arfp use this call simply
    /// to fetch the write pointer.
    /// </summary>
    internal static unsafe void* ardq(CMStream* a, uint uMinCapacity)
    {
        if (aqqf(a) < uMinCapacity && !ardr(a, (uint)(*(int*)((nint)a + 24) - *(int*)((nint)a + 20) + *(int*)((nint)a + 16)) + uMinCapacity))
        {
            *(int*)((nint)a + 32) |= 4;
            return null;
        }
        return (void*)*(int*)((nint)a + 24);
    }

    /// <summary>
    /// Clears only the given bits in the error flags at offset 32 and keeps the others.
    /// </summary>
    internal static unsafe void ards(CMStream* a, IIOBase.EResultType eErrorToBeCleared)
    {
        *(int*)((nint)a + 32) &= ~(int)eErrorToBeCleared;
    }

    /// <summary>
    /// Attaches the stream to a caller-owned buffer. Begin and write position both start at
    /// pbyBufBegin, and the end is ulBufSize bytes later. Any mode other than READ opens for
    /// writing.
    /// </summary>
    internal static unsafe void ardt(
      CMStream* a,
      CMStream.EOpenMode eMode,
      byte* pbyBufBegin,
      uint ulBufSize)
    {
        CMStream.EStatus eStatus = eMode != CMStream.EOpenMode.READ ? CMStream.EStatus.OPEN_WRITE : CMStream.EStatus.OPEN_READ;
        *(int*)((nint)a + 36) = (int)eStatus;
        *(int*)((nint)a + 20) = (int)pbyBufBegin;
        *(int*)((nint)a + 24) = (int)pbyBufBegin;
        *(int*)((nint)a + 28) = (int)((nint)pbyBufBegin + (int)ulBufSize);
    }

    internal static unsafe void ardu(CMStream* a)
    {
        *(int*)((nint)a + 36) = 0;
    }

    /// <summary>
    /// Moves the stream to a new buffer while keeping the write offset. For example, offset 100
    /// with a new buffer of 64 bytes puts the write position at pbyBuffer+64, because it is clamped
    /// to the new end.
    /// </summary>
    internal static unsafe void ardv(CMStream* a, byte* pbyBuffer, int iSize)
    {
        int num = *(int*)((nint)a + 24) - *(int*)((nint)a + 20);
        *(int*)((nint)a + 20) = (int)pbyBuffer;
        int int32_1 = (int)((nint)pbyBuffer + num);
        *(int*)((nint)a + 24) = int32_1;
        int int32_2 = (int)(iSize + (nint)pbyBuffer);
        *(int*)((nint)a + 28) = int32_2;
        // Unsigned compare, so the clamp works on addresses as unsigned values.
        if ((uint)int32_1 <= (uint)int32_2)
            return;
        *(int*)((nint)a + 24) = int32_2;
    }

    internal static unsafe uint aree(CEncoderBase* a)
    {
        return (uint)*(int*)((nint)a + 28);
    }

    /// <summary>
    /// Writes wLen as two bytes: wLen&gt;&gt;7 first, then the low 7 bits. For example, 300 gives 2
    /// and 44. The first byte is not masked, so only lengths below 16384 keep it within 7 bits.
    /// Returns the position after the second byte.
    /// </summary>
    internal static unsafe byte* PropFormEncodeLen(ushort wLen, byte* pbyDst)
    {
        *pbyDst = (byte)((uint)wLen >> 7);
        nint num;
        pbyDst = (byte*)(num = (nint)pbyDst + 1);
        *pbyDst = (byte)((uint)wLen & sbyte.MaxValue);
        return (byte*)(num + 1);
    }

    /// <summary>
    /// Writes a duration as two 7-bit bytes, high then low, and returns the position after them.
    /// Values up to 8191 are stored exactly.
    /// </summary>
    internal static unsafe byte* PropFormEncodeDuration(uint dwDuration, byte* pbyDst)
    {
        // Durations from 8192 to 131056 are stored in steps of 16 with bit 6 of the first byte
        // set. For example, 10000 becomes (10000|131072)>>4 = 8817, which is written as 68 and
        // 113; 68 includes the 64 flag.
        if (dwDuration > 8191U)
        {
            // Anything larger saturates to 16383, which is written as 127, 127. The value 131056
            // itself also encodes to 16383.
            if (dwDuration > 131056U)
                dwDuration = 16383U;
            else
                dwDuration = (dwDuration | 131072U) >> 4;
        }
        *pbyDst = (byte)(dwDuration >> 7 & sbyte.MaxValue);
        nint num;
        pbyDst = (byte*)(num = (nint)pbyDst + 1);
        *pbyDst = (byte)((int)(byte)dwDuration & sbyte.MaxValue);
        return (byte*)(num + 1);
    }

    /// <summary>
    /// Stores a track as its distance from the current track, modulo 128. For example, current 5
    /// and track 3 give (3-5)&amp;127 = 126. PropFormDecodeTrack reverses this: (5+126)&amp;127 =
    /// 3.
    /// </summary>
    internal static byte PropFormEncodeTrack(byte byCurrTrack, byte byTrack)
    {
        return (byte)((uint)(byte)((uint)byTrack - byCurrTrack) & sbyte.MaxValue);
    }

    internal static byte PropFormDecodeTrack(byte byCurrTrack, byte byCodedTrack)
    {
        return (byte)((uint)byCurrTrack + byCodedTrack & sbyte.MaxValue);
    }

    /// <summary>
    /// Returns 1 when the tracer's note list, whose head is at offset 4, is empty, and 0 otherwise.
    /// </summary>
    internal static unsafe int aref(CNotesTracer* a)
    {
        return *(int*)((nint)a + 4) != 0 ? 0 : 1;
    }

    /// <summary>
    /// The null filter converter accepts every event and ignores the notifications below.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool areg(
      CEncoderProp.CFilterConverterNull* a,
      IFilterConverterOwner* roOwner,
      uint tAbsTick,
      CEvent* kroEvent)
    {
        return true;
    }

    internal static unsafe void areh(
      CEncoderProp.CFilterConverterNull* a,
      IFilterConverterOwner* roOwner,
      uint tAbsTick,
      CEvent* kroEvent)
    {
    }

    internal static unsafe void arei(
      CEncoderProp.CFilterConverterNull* a,
      IFilterConverterOwner* roOwner,
      uint tAbsTick,
      CEvent* kroEvent)
    {
    }

    internal static unsafe void arej(
      CEncoderProp.CFilterConverterNull* a,
      IFilterConverterOwner* roOwner,
      byte* pbyCurrPos)
    {
    }

    /// <summary>
    /// Encoder window layout: begin at 52, write position at 56, end at 60. This method returns the
    /// bytes still free between the write position and the end.
    /// </summary>
    internal static unsafe int arek(CEncoderProp* a)
    {
        return *(int*)((nint)a + 60) - *(int*)((nint)a + 56);
    }

    internal static unsafe void arer(CEncoderProp* a, int isEnabled)
    {
        *(int*)((nint)a + 68) = isEnabled;
    }

    /// <summary>
    /// Both overloads set begin and write position to pbyBuff. The first takes an end pointer; the
    /// second takes a byte count.
    /// </summary>
    internal static unsafe void ares(CEncoderProp* a, byte* pbyBuff, byte* pbyEndBuff)
    {
        *(int*)((nint)a + 52) = (int)pbyBuff;
        *(int*)((nint)a + 60) = (int)pbyEndBuff;
        *(int*)((nint)a + 56) = (int)pbyBuff;
    }

    internal static unsafe void ares(CEncoderProp* a, byte* pbyBuff, int lSize)
    {
        *(int*)((nint)a + 52) = (int)pbyBuff;
        *(int*)((nint)a + 60) = (int)(lSize + (nint)pbyBuff);
        *(int*)((nint)a + 56) = (int)pbyBuff;
    }

    /// <summary>
    /// Resets per-run encoder state, but only when aqeh returns nonzero. It clears offset 64,
    /// resets both note tracers, zeroes the latest note-off tick at 88, and sets the note-off limit
    /// at 92 to -1, which reads as uint.MaxValue.
    /// </summary>
    internal static unsafe int aret(CEncoderProp* a)
    {
        if (aqeh((CEncoderBase*)a) == 0)
            return 0;
        *(int*)((nint)a + 64) = 0;
        arhq((CNotesTracer*)((nint)a + 80));
        arhq((CNotesTracer*)((nint)a + 72));
        *(int*)((nint)a + 88) = 0;
        *(int*)((nint)a + 92) = -1;
        return 1;
    }

    internal static unsafe int areu(CEncoderProp* a)
    {
        return aqei((CEncoderBase*)a) != 0 ? 1 : 0;
    }

    internal static unsafe int arew(CEncoderProp* a, int lRequestedBytes)
    {
        return 0;
    }

    /// <summary>
    /// Fills in a note's duration and release velocity at byte offset lPosStream from the window
    /// start, after the note was emitted. tTickOff is first capped at the limit stored at 92.
    /// </summary>
    internal static unsafe int arfe(CEncoderProp* a, int lPosStream, uint tTickOn, uint tTickOff, byte byVelOff)
    {
        uint num = *(uint*)((nint)a + 92);
        if (num < tTickOff)
            tTickOff = num;
        byte* pbyDst = (byte*)(*(int*)((nint)a + 52) + lPosStream);
        // Writes the two duration bytes from tTickOff-tTickOn, then the velocity with bit 7 set.
        // For example, on 100, off 400 and velocity 64 produce 2, 44, 192.
        PropFormEncodeDuration(tTickOff - tTickOn, pbyDst)[0] = (byte)((int)byVelOff | 128);
        // Keeps the greatest note-off tick seen since aret.
        if ((uint)*(int*)((nint)a + 88) < tTickOff)
            *(int*)((nint)a + 88) = (int)tTickOff;
        return 1;
    }

    /// <summary>
    /// Calls arfi first. A null converter leaves offset 96 holding whatever value it already had.
    /// </summary>
    internal static unsafe void arfh(CEncoderProp* a, IEncoderFilterConverter* poFilterConverter)
    {
        arfi(a);
        if (poFilterConverter == null)
            return;
        *(int*)((nint)a + 96) = (int)poFilterConverter;
    }

    internal static unsafe byte* arfj(CEncoderProp* a)
    {
        return (byte*)*(int*)((nint)a + 56);
    }

    /// <summary>
    /// Capacity of the stream in bytes, from begin to end, regardless of the write position.
    /// </summary>
    internal static unsafe uint arfk(CMStream* a)
    {
        return (uint)(*(int*)((nint)a + 28) - *(int*)((nint)a + 20));
    }

    /// <summary>
    /// Binds the encoder window to the stream's free space. The stream pointer is at 100, and
    /// offset 108 holds the size of a tail block that sits just after the stream's write position.
    /// </summary>
    internal static unsafe int arfn(CEncResource* a)
    {
        CMStream* stream = (CMStream*)*(int*)((nint)a + 100);
        // This reduces to end minus write position minus tail size. The result is the window
        // length left once the tail is parked at the buffer's end.
        int num1 = *(int*)((nint)stream + 20) - *(int*)((nint)stream + 24) - *(int*)((nint)stream + 20) + *(int*)((nint)stream + 28) - *(int*)((nint)a + 108);
        int num2 = *(int*)((nint)a + 108);
        byte* pbyWorkBefore = (byte*)((nint)ardq(stream, 0U) + num2);
        byte* pbyWorkAfter = (byte*)((nint)pbyWorkBefore + num1);
        int num3;
        // Copies the tail backwards so it ends exactly at the stream's end. Copying from the top
        // down is needed because the source and destination can overlap with the destination
        // higher. For example, a tail of 4 bytes with 100 free bytes moves up by 96.
        if ((num3 = num2) != 0)
        {
            do
            {
                pbyWorkBefore = (byte*)((nint)pbyWorkBefore - 1);
                pbyWorkAfter = (byte*)((nint)pbyWorkAfter - 1);
                *pbyWorkAfter = *pbyWorkBefore;
            }
            while (--num3 != 0);
        }
        // The window starts at the stream's write position and has length num1, so encoding cannot
        // overwrite the parked tail. aret then resets the encoder state.
        ares((CEncoderProp*)a, (byte*)ardq((CMStream*)*(int*)((nint)a + 100), 0U), num1);
        return aret((CEncoderProp*)a);
    }

    /// <summary>
    /// Commits the encoder window back into the stream, but only when areu returns nonzero.
    /// </summary>
    internal static unsafe int arfo(CEncResource* a)
    {
        if (areu((CEncoderProp*)a) == 0)
            return 0;
        byte* numPtr1 = (byte*)*(int*)((nint)a + 56);
        CMStream* stream = (CMStream*)*(int*)((nint)a + 100);
        aqqf(stream);
        byte* numPtr2 = (byte*)*(int*)((nint)stream + 24);
        CMStream* streamPtr1 = (CMStream*)*(int*)((nint)a + 100);
        CMStream* streamPtr2 = streamPtr1;
        // This reduces to stream end minus tail size, which is where arfn parked the tail.
        int num1 = *(int*)((nint)streamPtr1 + 20) - *(int*)((nint)streamPtr2 + 24) - *(int*)((nint)streamPtr2 + 20) + *(int*)((nint)streamPtr2 + 28) - *(int*)((nint)a + 108) + (int)numPtr2;
        int num2;
        // Copies the tail forward so it sits directly after the encoded bytes. The copy runs
        // upwards because the destination is never above the source.
        if ((num2 = *(int*)((nint)a + 108)) != 0)
        {
            do
            {
                *numPtr1 = *(byte*)num1;
                numPtr1 = (byte*)((nint)numPtr1 + 1);
                num1 = (int)((nint)num1 + 1);
            }
            while (--num2 != 0);
        }
        CMStream* streamPtr3 = (CMStream*)*(int*)((nint)a + 100);
        *(int*)((nint)streamPtr3 + 24) = *(int*)((nint)streamPtr3 + 24) + (*(int*)((nint)a + 56) - *(int*)((nint)a + 52) + *(int*)((nint)a + 108));
        return 1;
    }

    /// <summary>
    /// Grows the stream so the encoder window gains at least ulRequestedBytes beyond what is left
    /// in it, plus the amount stored at offset 104. The tail stays parked after the window, and
    /// bytes already encoded keep their offset.
    /// </summary>
    internal static unsafe int arfp(CEncResource* a, int ulRequestedBytes)
    {
        int num1 = *(int*)((nint)a + 56);
        int num2 = num1 - *(int*)((nint)a + 52);
        int num3 = *(int*)((nint)a + 104) - *(int*)((nint)a + 60) + num1 + ulRequestedBytes;
        CMStream* stream = (CMStream*)*(int*)((nint)a + 100);
        int num4 = *(int*)((nint)stream + 28) - *(int*)((nint)stream + 20);
        // Asks ardr for the old capacity plus that shortfall. On failure it returns 0 and nothing
        // is moved.
        if (!ardr(stream, (uint)(num4 + num3)))
            return 0;
        CMStream* streamPtr1 = (CMStream*)*(int*)((nint)a + 100);
        CMStream* streamPtr2 = streamPtr1;
        uint num5 = (uint)(*(int*)((nint)streamPtr2 + 24) - *(int*)((nint)streamPtr2 + 20));
        // This is begin plus the old capacity, which is the old end where the tail was parked. The
        // backward copy shifts the tail up by the shortfall num3.
        byte* numPtr1 = (byte*)((nint)ardq(streamPtr1, 0U) + (num4 - (int)num5));
        byte* numPtr2 = (byte*)((nint)numPtr1 + num3);
        int num6;
        if ((num6 = *(int*)((nint)a + 108)) != 0)
        {
            do
            {
                numPtr1 = (byte*)((nint)numPtr1 - 1);
                numPtr2 = (byte*)((nint)numPtr2 - 1);
                *numPtr2 = *numPtr1;
            }
            while (--num6 != 0);
        }
        CMStream* streamPtr3 = (CMStream*)*(int*)((nint)a + 100);
        CMStream* streamPtr4 = streamPtr3;
        uint num7 = (uint)(*(int*)((nint)streamPtr4 + 28) - *(int*)((nint)streamPtr4 + 20));
        CMStream* streamPtr5 = streamPtr3;
        CMStream* streamPtr6 = streamPtr5;
        uint num8 = (uint)(*(int*)((nint)streamPtr6 + 24) - *(int*)((nint)streamPtr6 + 20));
        // The window is rebuilt from the write position to just before the tail. The write
        // position is then set back to begin plus the bytes encoded before growth.
        ares((CEncoderProp*)a, (byte*)ardq(streamPtr3, 0U), (int)num7 - *(int*)((nint)a + 108) - (int)num8);
        *(int*)((nint)a + 56) = *(int*)((nint)a + 52) + num2;
        return 1;
    }

    internal static unsafe CDecBase* arfy(CDecStream* a)
    {
        return (CDecBase*)a;
    }

    internal static unsafe int arfz(CDecStream* a)
    {
        return 0;
    }

    internal static unsafe void arga(CDecStream* a)
    {
    }

    internal static unsafe void argb(CDecStream* a)
    {
    }

    /// <summary>
    /// Stores the current and maximum waiting ticks at offsets 44 and 48.
    /// </summary>
    internal static unsafe void argd(CDecStream* a, uint tTicksForWaiting, uint m_tMaxTicksForWaiting)
    {
        *(int*)((nint)a + 44) = (int)tTicksForWaiting;
        *(int*)((nint)a + 48) = (int)m_tMaxTicksForWaiting;
    }

    /// <summary>
    /// Returns 1 only when the state at offset 56 is 3 and the value at 60 is zero.
    /// </summary>
    internal static unsafe int arge(CDecStream* a)
    {
        return *(int*)((nint)a + 56) == 3 && *(int*)((nint)a + 60) == 0 ? 1 : 0;
    }

    /// <summary>
    /// The chord is one 32-bit word. Bits 0-5 hold tensions, bits 8-11 the root, bits 12-14 one
    /// inflection, bits 16-19 the bass, bits 20-22 another inflection and bits 24-31 the type. This
    /// method sets the type byte to all ones and clears every other field, so argg then returns -1.
    /// </summary>
    internal static unsafe CChord* argf(CChord* a)
    {
        *(int*)a = -16777216;
        return a;
    }

    internal static unsafe CChord.EChordType argg(CChord* a)
    {
        return (CChord.EChordType)(*(sbyte*)((nint)a + 3));
    }

    /// <summary>
    /// Packs tension 9 into bits 0-1, 11 into bits 2-3 and 13 into bits 4-5, keeping bits 6 and up.
    /// The inputs are not masked, so each value must fit its two bits; argn computes the same
    /// six-bit value.
    /// </summary>
    internal static unsafe void argh(
      CChord* a,
      CChord.EChordTension9 eTension9,
      CChord.EChordTension11 eTension11,
      CChord.EChordTension13 eTension13)
    {
        *(int*)a = (int)(byte)((uint)eTension11 << 2 | (uint)eTension13 << 4) | *(int*)a & -64 | (int)(byte)eTension9;
    }

    internal static unsafe void argh(CChord* a, byte byTension)
    {
        *(int*)a = (int)byTension | *(int*)a & -64;
    }

    /// <summary>
    /// Only the low four bits belong to the root field, since the value is shifted in without
    /// masking; the bass setter argj works the same way on bits 16-19.
    /// </summary>
    internal static unsafe void argi(CChord* a, byte byRoot)
    {
        *(int*)a = (int)byRoot << 8 | *(int*)a & -3841;
    }

    internal static unsafe void argj(CChord* a, byte byBass)
    {
        *(int*)a = (int)byBass << 16 | *(int*)a & -983041;
    }

    internal static unsafe void argk(CChord* a, CChord.EChordType eType)
    {
        *(int*)a = (int)eType << 24 | *(int*)a & 16777215;
    }

    /// <summary>
    /// The two inflection setters write the same enum into different fields, bits 20-22 here and
    /// bits 12-14 in argm. Each value must fit in three bits.
    /// </summary>
    internal static unsafe void argl(CChord* a, CChord.EInflection eInflection)
    {
        *(int*)a = (int)eInflection << 20 | *(int*)a & -7340033;
    }

    internal static unsafe void argm(CChord* a, CChord.EInflection eInflection)
    {
        *(int*)a = (int)eInflection << 12 | *(int*)a & -28673;
    }

    internal static sbyte argn(
      CChord.EChordTension9 eTension9,
      CChord.EChordTension11 eTension11,
      CChord.EChordTension13 eTension13)
    {
        return (sbyte)((uint)eTension11 << 2 | (uint)eTension13 << 4 | (uint)eTension9);
    }

    internal static uint arhc(uint first, uint second)
    {
        return first <= second ? first : second;
    }

    /// <summary>
    /// Clears the note's link at offset 16.
    /// </summary>
    internal static unsafe SNoteInfo* arhj(SNoteInfo* a)
    {
        *(int*)((nint)a + 16) = 0;
        return a;
    }

    /// <summary>
    /// Pushes the note onto the pool's free list, whose head is at offset 1280.
    /// </summary>
    internal static unsafe void arhl(CNoteInfoPool* a, SNoteInfo* poNoteToFree)
    {
        *(int*)((nint)poNoteToFree + 16) = *(int*)((nint)a + 1280);
        *(int*)((nint)a + 1280) = (int)poNoteToFree;
    }

    /// <summary>
    /// Adds tAbsTickOffset to the absolute tick at offset 8 of every note in the tracer's list.
    /// </summary>
    internal static unsafe void arhs(CNotesTracer* a, int tAbsTickOffset)
    {
        SNoteInfo* snoteInfo = (SNoteInfo*)*(int*)((nint)a + 4);
        if (snoteInfo == null)
            return;
        do
        {
            *(int*)((nint)snoteInfo + 8) += tAbsTickOffset;
            snoteInfo = (SNoteInfo*)*(int*)((nint)snoteInfo + 16);
        }
        while (snoteInfo != null);
    }

    /// <summary>
    /// Finds the first note whose 16-bit key at offset 0 equals wKeyTrack. It outputs that note's
    /// tick offset and original absolute tick and returns 1, or returns 0 when no note matches.
    /// </summary>
    internal static unsafe int arhv(CNotesTracer* a, ushort wKeyTrack, short* tTickOffset, uint* tOriginalAbsTick)
    {
        SNoteInfo* snoteInfo = (SNoteInfo*)*(int*)((nint)a + 4);
        while (snoteInfo != null)
        {
            if (*(ushort*)snoteInfo == wKeyTrack)
            {
                *tTickOffset = *(short*)((nint)snoteInfo + 4);
                *(int*)tOriginalAbsTick = *(int*)((nint)snoteInfo + 8);
                return 1;
            }
            snoteInfo = (SNoteInfo*)*(int*)((nint)snoteInfo + 16);
        }
        return 0;
    }

    /// <summary>
    /// Sets up a pool of 64 nodes of 20 bytes each, 1280 bytes in total, and chains them into a
    /// free list.
    /// </summary>
    internal static unsafe CNoteInfoPool* arhx(CNoteInfoPool* a)
    {
        // Loops 64 times, from 63 down to 0, clearing each node's link at node offset 16.
        int num = 63;
        CNoteInfoPool* ppNext = (CNoteInfoPool*)((nint)a + 16);
        do
        {
            *(int*)ppNext = 0;
            ppNext = (CNoteInfoPool*)((nint)ppNext + 20);
            --num;
        }
        while (num >= 0);
        CNoteInfoPool* noteInfoPoolPtr = (CNoteInfoPool*)((nint)a + 16);
        // Loops 63 times, pointing node k's link at node k+1. Node 0's link at 16 becomes the pool
        // start plus 20, and the last node keeps its null link.
        uint num1 = 63;
        do
        {
            *(int*)noteInfoPoolPtr = (int)((nint)noteInfoPoolPtr + 4);
            noteInfoPoolPtr = (CNoteInfoPool*)((nint)noteInfoPoolPtr + 20);
            --num1;
        }
        while (num1 > 0U);
        *(int*)((nint)a + 1276) = 0;
        *(int*)((nint)a + 1280) = (int)a;
        return a;
    }

    internal static unsafe uint arhy(CConstantField* a)
    {
        return 1;
    }

    internal static unsafe uint arhz(CParameterField* a)
    {
        return 1;
    }

    /// <summary>
    /// The long parameter field's size is the byte at offset 20, and the buffer field's size is the
    /// int at offset 16; constant, parameter and local value fields report 1.
    /// </summary>
    internal static unsafe uint aria(CLongParameterField* a)
    {
        return *((byte*)a + 20);
    }

    internal static unsafe uint arib(CBufferField* a)
    {
        return (uint)*(int*)((nint)a + 16);
    }

    /// <summary>
    /// Heap copy of rCM made through ario. It returns null if the allocation returns null, and
    /// frees the block only if ario throws.
    /// </summary>
    internal static unsafe IFieldDescriptor* arir(CLongParameterField* rCM)
    {
        bool flag = false;
        CLongParameterField* longParameterFieldPtr1 = (CLongParameterField*)null;
        CLongParameterField* memory = (CLongParameterField*)@new(32U);
        try
        {
            if (memory != (CLongParameterField*)null)
            {
                longParameterFieldPtr1 = ario(memory, rCM);
                flag = true;
            }
            else
            {
                longParameterFieldPtr1 = (CLongParameterField*)0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*)memory);
        }
        return (IFieldDescriptor*)longParameterFieldPtr1;
    }

    /// <summary>
    /// Heap copy of rCM made through aris, with the same null and exception handling as arir.
    /// </summary>
    internal static unsafe IFieldDescriptor* ariv(CBufferField* rCM)
    {
        bool flag = false;
        CBufferField* cbufferFieldPtr1 = (CBufferField*)null;
        CBufferField* memory = (CBufferField*)@new(24U);
        try
        {
            if (memory != (CBufferField*)null)
            {
                cbufferFieldPtr1 = aris(memory, rCM);
                flag = true;
            }
            else
            {
                cbufferFieldPtr1 = (CBufferField*)0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*)memory);
        }
        return (IFieldDescriptor*)cbufferFieldPtr1;
    }

    internal static unsafe uint ariz(CLocalValueField* a)
    {
        return 1;
    }

    internal static unsafe void arjc(IFieldDescriptor* a, uint O)
    {
        *(int*)((nint)a + 4) = (int)O;
    }

    /// <summary>
    /// Counts the message's fields from offset 36, adding one when the checksum mode at offset 40
    /// equals 1.
    /// </summary>
    internal static unsafe uint arjf(CMessageDescriptor* pkThis)
    {
        uint num = *(uint*)((nint)pkThis + 36);
        if (*(int*)((nint)pkThis + 40) == 1)
            ++num;
        return num;
    }

    internal static unsafe void arjj(CFieldDumper* a)
    {
        uvs((std.cl*)((nint)a + 4), true, 0U);
    }

    /// <summary>
    /// Sets the message name. An empty string passes length 0 without calling strlen.
    /// </summary>
    internal static unsafe CMessageDescriptor* arjk(CMessageDescriptor* rMsg, sbyte* aName)
    {
        uint cName = *aName == (sbyte)0 ? 0U : strlen(aName);
        uvp((std.cl*)rMsg, aName, cName);
        return rMsg;
    }

    /// <summary>
    /// Appends a new constant field holding Val. If allocation returns null, arjg receives a null
    /// descriptor.
    /// </summary>
    internal static unsafe CMessageDescriptor* arjk(CMessageDescriptor* rMsg, byte Val)
    {
        bool flag = false;
        CConstantField* constantFieldPtr1 = (CConstantField*)null;
        CConstantField* memory = (CConstantField*)@new(12U);
        try
        {
            if (memory != (CConstantField*)null)
            {
                constantFieldPtr1 = arif(memory, Val);
                flag = true;
            }
            else
            {
                constantFieldPtr1 = (CConstantField*)0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*)memory);
        }
        arjg(rMsg, (IFieldDescriptor*)constantFieldPtr1);
        return rMsg;
    }

    internal static unsafe CMessageDescriptor* arjk(CMessageDescriptor* rMsg, ELocalValues Loc)
    {
        bool flag = false;
        CLocalValueField* localValueFieldPtr1 = (CLocalValueField*)null;
        CLocalValueField* memory = (CLocalValueField*)@new(12U);
        try
        {
            if (memory != (CLocalValueField*)null)
            {
                localValueFieldPtr1 = ariw(memory, Loc);
                flag = true;
            }
            else
            {
                localValueFieldPtr1 = (CLocalValueField*)0;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                delete((void*)memory);
        }
        arjg(rMsg, (IFieldDescriptor*)localValueFieldPtr1);
        return rMsg;
    }

    /// <summary>
    /// Sets the checksum mode that arjf reads.
    /// </summary>
    internal static unsafe CMessageDescriptor* arjk(CMessageDescriptor* rMsg, CMessageDescriptor.ECheckSum Chk)
    {
        *(int*)((nint)rMsg + 40) = (int)Chk;
        return rMsg;
    }

    /// <summary>
    /// The vector layout is first element at 0, last at 4 and end of storage at 8, each an array of
    /// 4-byte pointers. arjl returns an iterator at the first element and arjm one at the last.
    /// </summary>
    internal static unsafe std.cgv* arjl(std.cdu* a, std.cgv* result)
    {
        *(int*)result = *(int*)a;
        return result;
    }

    internal static unsafe std.cgw* arjl(std.cdu* a, std.cgw* result)
    {
        *(int*)result = *(int*)a;
        return result;
    }

    internal static unsafe std.cgv* arjm(std.cdu* a, std.cgv* result)
    {
        *(int*)result = *(int*)((nint)a + 4);
        return result;
    }

    internal static unsafe std.cgw* arjm(std.cdu* a, std.cgw* result)
    {
        *(int*)result = *(int*)((nint)a + 4);
        return result;
    }

    /// <summary>
    /// Element count: (last-first)&gt;&gt;2, since each pointer takes 4 bytes.
    /// </summary>
    internal static unsafe uint arjn(std.cdu* a)
    {
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 2);
    }

    /// <summary>
    /// Appends *_Val. When _Val points into the vector itself, its index is saved before arjx may
    /// reallocate, and the element is read again from the new storage.
    /// </summary>
    internal static unsafe void arjo(std.cdu* a, IFieldDescriptor** _Val)
    {
        uint last = (uint)*(int*)((nint)a + 4);
        int num = (nuint)_Val < last && (uint)*(int*)a <= (nuint)_Val ? 1 : 0;
        if (num != 0)
        {
            nint index = (nint)_Val - *(int*)a >> 2;
            // Storage is full when last equals end of storage, so one more slot is reserved first.
            if ((int)last == *(int*)((nint)a + 8))
                arjx(a, 1U);
            IFieldDescriptor** numPtr2 = (IFieldDescriptor**)(index * 4 + *(int*)a);
            bool flag = false;
            IFieldDescriptor** memory = (IFieldDescriptor**)*(int*)((nint)a + 4);
            try
            {
                if (memory != (IFieldDescriptor**)null)
                {
                    *(int*)memory = *(int*)numPtr2;
                    flag = true;
                }
                else
                    flag = true;
            }
            finally
            {
                if (!flag)
                    delete((void*)memory, (void*)memory);
            }
            *(int*)((nint)a + 4) += 4;
        }
        else
        {
            if ((int)last == *(int*)((nint)a + 8))
                arjx(a, 1U);
            IFieldDescriptor** numPtr1 = (IFieldDescriptor**)*(int*)((nint)a + 4);
            if (numPtr1 != null)
                *(int*)numPtr1 = *(int*)_Val;
            *(int*)((nint)a + 4) += 4;
        }
    }

    /// <summary>
    /// Empties the vector by moving last back to first, after calling aytk.
    /// </summary>
    internal static unsafe void arjp(std.cdu* a)
    {
        aytk((std._Container_base0*)a);
        *(int*)((nint)a + 4) = *(int*)a;
    }

    internal static unsafe IFieldDescriptor** arjq(std.cgv* a)
    {
        return (IFieldDescriptor**)*(int*)a;
    }

    /// <summary>
    /// Iterator increment steps one 4-byte pointer.
    /// </summary>
    internal static unsafe std.cgv* arjr(std.cgv* a)
    {
        *(int*)a += 4;
        return a;
    }

    internal static unsafe IFieldDescriptor** arjs(std.cgw* a)
    {
        return (IFieldDescriptor**)*(int*)a;
    }

    internal static unsafe std.cgw* arjt(std.cgw* a)
    {
        *(int*)a += 4;
        return a;
    }

    /// <summary>
    /// Distance between two iterators, in elements.
    /// </summary>
    internal static unsafe int arju(std.cgw* a, std.cgw* _Right)
    {
        return *(int*)a - *(int*)_Right >> 2;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool arjv(std.cgw* a, std.cgw* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }

    /// <summary>
    /// True when _Ptr lies in the occupied range, from first inclusive to last exclusive.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool arjw(std.cdu* a, IFieldDescriptor** _Ptr)
    {
        int num = (nuint)_Ptr < (uint)*(int*)((nint)a + 4) && (uint)*(int*)a <= (nuint)_Ptr ? 1 : 0;
        return num != 0;
    }

    internal static unsafe void arjy(std.cdu* a, IFieldDescriptor** A_0, IFieldDescriptor** A_1)
    {
    }

    internal static unsafe std.cgv* arjz(std.cgv* a, IFieldDescriptor** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    internal static unsafe std.cgw* arka(std.cgw* a, IFieldDescriptor** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool arkb(std.cgw* a, std.cgw* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe void arkc(std.cgw* a, std.cgw* A_0)
    {
    }

    /// <summary>
    /// Unused slots between last and end of storage.
    /// </summary>
    internal static unsafe uint arkd(std.cdu* a)
    {
        return (uint)(*(int*)((nint)a + 8) - *(int*)((nint)a + 4) >> 2);
    }

    /// <summary>
    /// Maximum element count: 1073741823 is the largest count whose size in bytes, at 4 bytes each,
    /// fits in 32 bits.
    /// </summary>
    internal static unsafe uint arke(std.cdu* a)
    {
        return 1073741823U;
    }

    /// <summary>
    /// New capacity is the old capacity plus half of it, but at least _Count. For example, capacity
    /// 10 and _Count 11 give 15. If growing by half would pass the maximum, the result is just
    /// _Count.
    /// </summary>
    internal static unsafe uint arkf(std.cdu* a, uint _Count)
    {
        uint num1 = (uint)(*(int*)((nint)a + 8) - *(int*)a >> 2);
        uint num2 = num1 >> 1;
        uint num3 = 1073741823U - num2 < num1 ? 0U : num2 + num1;
        uint num4 = num3;
        return num3 >= _Count ? num4 : _Count;
    }

    internal static unsafe uint arki(std.cdu* a)
    {
        return (uint)(*(int*)((nint)a + 8) - *(int*)a >> 2);
    }

    /// <summary>
    /// Allocates _Count pointers. Zero returns null without allocating. A count above the maximum,
    /// or a null allocation, calls ayta and returns null. arkl does the same.
    /// </summary>
    internal static unsafe IFieldDescriptor** arkj(std.cdx* a, uint _Count)
    {
        void* memory = (void*)0;
        if (_Count != 0U)
        {
            if (_Count > 1073741823U)
            {
                ayta();
                return (IFieldDescriptor**)0;
            }
            memory = @new(_Count << 2);
            if (memory == null)
            {
                ayta();
                return (IFieldDescriptor**)0;
            }
        }
        return (IFieldDescriptor**)memory;
    }

    internal static unsafe uint arkk(std.cdx* a)
    {
        return 1073741823U;
    }

    internal static unsafe IFieldDescriptor** arkl(std.cdv* a, uint _Count)
    {
        void* memory = (void*)0;
        if (_Count != 0U)
        {
            if (_Count > 1073741823U)
            {
                ayta();
                return (IFieldDescriptor**)0;
            }
            memory = @new(_Count << 2);
            if (memory == null)
            {
                ayta();
                return (IFieldDescriptor**)0;
            }
        }
        return (IFieldDescriptor**)memory;
    }

    internal static unsafe uint arkm(std.cdv* _Al)
    {
        return 1073741823U;
    }

    internal static unsafe uint arkn(std.cdv* a)
    {
        return 1073741823U;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe IFieldDescriptor** arkr(IFieldDescriptor** _Val)
    {
        return _Val;
    }
}
