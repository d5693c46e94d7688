/*
 * Helpers for DLS export and PCM drum samples: they read and write fields of native sample,
 * drum-kit and exporter structures at fixed byte offsets, and convert levels, times, pitches and
 * gains into DLS fixed-point units. A second group manages raw arrays of boost.jo elements and a
 * three-pointer vector of CDLSExporter.Sample2Sample records, with begin, end and end-of-storage
 * at offsets 0, 4 and 8 and a 12-byte record stride. DestroyRange, DestroyElement, DestroyValue
 * and DeletingDestructor all release a boost.jo element the same way: they read the 32-bit word at
 * offset 4 and pass it to vbt when it is nonzero. Drum samples keep four 16-bit sample slots at
 * offsets 24 to 30, with -1 meaning empty, a bank byte at 32 whose top bit is the extended flag,
 * and five signed levels at 35 to 39. Extended samples count as placed only while the bytes at 108
 * and 109 both differ from 255.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    #region Emitted global members

    // Global functions

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AutoNumberingStrategy_CanPlace(DrariVio.Librarian.lr.CAutoNumberingStrategy* self, boost.jo* Res, byte Bank, byte Pos)
    {
        // Reports false for every bank and position without reading Res, so this strategy never
        // offers a slot.
        return false;
    }


    internal static unsafe void UnnumberedStrategy_Destruct(DrariVio.Librarian.lr.CUnnumberedStrategy* self)
    {
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnnumberedStrategy_CanPlace(DrariVio.Librarian.lr.CUnnumberedStrategy* self, boost.jo* Res, byte Bank, byte Pos)
    {
        // Same answer as AutoNumberingStrategy_CanPlace: false for any bank and position.
        return false;
    }


    /// <summary>
    /// Walks [_First, _Last) in step with _Dest and calls azde on each pair. It returns the
    /// destination position just past the last element handled; an empty range returns _Dest
    /// unchanged.
    /// </summary>
    internal static unsafe boost.jo* UninitializedCopy(boost.jo* _First, boost.jo* _Last, boost.jo* _Dest)
    {
        boost.jo* dest = _Dest;
        boost.jo* source = _First;

        if (_First != _Last) {
            do {
                azde(dest, source);
                // Pointer steps go through int, so addresses are handled as 32-bit values and each
                // step moves one element's size in bytes.
                dest = (boost.jo*)(((int)dest) + (sizeof(boost.jo)));
                source = (boost.jo*)(((int)source) + (sizeof(boost.jo)));
            } while (source != _Last);
        }

        return dest;
    }


    internal static unsafe boost.jo* Unchecked(boost.jo* _Val)
    {
        return _Val;
    }


    internal static unsafe boost.jo* Rechecked(boost.jo* _Val)
    {
        return _Val;
    }


    /// <summary>
    /// Calls adya on each element of [_First, _Last) with the same _Val; an empty range does
    /// nothing.
    /// </summary>
    internal static unsafe void Fill(boost.jo* _First, boost.jo* _Last, boost.jo* _Val)
    {
        boost.jo* current = _First;

        if (_First != _Last) {
            do {
                adya(current, _Val);
                current = (boost.jo*)(((int)current) + (sizeof(boost.jo)));
            } while (current != _Last);
        }
    }


    /// <summary>
    /// Works from the back: _Last and _Dest are one-past-end positions, both stepped down before
    /// each adya call, and the return is the lowest destination written. Example: three elements
    /// with _Dest at d+3 return d.
    /// </summary>
    internal static unsafe boost.jo* CopyBackward(boost.jo* _First, boost.jo* _Last, boost.jo* _Dest)
    {
        boost.jo* source = _Last;
        boost.jo* dest = _Dest;

        if (_First != _Last) {
            do {
                source = (boost.jo*)(((int)source) - (sizeof(boost.jo)));
                dest = (boost.jo*)(((int)dest) - (sizeof(boost.jo)));
                adya(dest, source);
            } while (source != _First);
        }

        return dest;
    }


    /// <summary>
    /// For each element, the word at byte offset 4 is passed to vbt only when it is nonzero, so
    /// elements holding zero there are skipped. _Al is not read.
    /// </summary>
    internal static unsafe void DestroyRange(boost.jo* _First, boost.jo* _Last, std.op* _Al)
    {
        boost.jo* current = _First;

        if (_First != _Last) {
            do {
                uint counter = ((uint*)(((int)current) + 4))[0];

                if (counter != 0) {
                    vbt(counter);
                }

                current = (boost.jo*)(((int)current) + (sizeof(boost.jo)));
            } while (current != _Last);
        }
    }


    /// <summary>
    /// Forwards to ahxv with a default iterator tag and 0 as the extra argument.
    /// </summary>
    internal static unsafe void UninitializedFillN(boost.jo* _First, uint _Count, boost.jo* _Pval, std.op* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        ahxv(_First, _Count, _Pval, _Al, 0, category);
    }


    internal static unsafe boost.jo* Allocate(uint _Count, boost.jo* hint)
    {
        void* memory = null;

        if (_Count != 0) {
            if (536870911 < _Count || (memory = @new(_Count * (uint)sizeof(boost.jo))) == null) {
                ayta();
                return null;
            }
        }

        return ((boost.jo*)(memory));
    }


    /// <summary>
    /// Passes count 1 to ahuh together with _Where and _Val, then hands back the caller's result
    /// slot, which holds whatever ahuh wrote there.
    /// </summary>
    internal static unsafe std.im* Insert(std.nu* self, std.im* result, std.iz _Where, boost.jo* _Val)
    {
        ahuh(self, result, _Where, 1, _Val);
        return result;
    }


    /// <summary>
    /// Gives the element distance as the byte difference of the two stored pointers divided by
    /// sizeof(boost.jo). It is negative when self lies before _Right.
    /// </summary>
    internal static unsafe int IteratorDifference(std.im* self, std.iz* _Right)
    {
        return (int)((((*(int*)(self)) - (*(int*)(_Right))) / (sizeof(boost.jo))));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.nu* self, boost.jo* _Ptr)
    {
        // True only when begin (offset 0) <= _Ptr < end (offset 4), compared as unsigned
        // addresses. A pointer equal to end counts as outside.
        char inside = (char)((!((uint)_Ptr >= (*(uint*)(((int)self) + 4))) && !((*(uint*)(self)) > ((uint)_Ptr))) ? 1 : 0);
        return (byte)(inside) != 0;
    }


    internal static unsafe int ConstIteratorDifference(std.iz* self, std.iz* _Right)
    {
        return (int)((((*(int*)(self)) - (*(int*)(_Right))) / (sizeof(boost.jo))));
    }


    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(boost.jo* first, boost.jo* last)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }


    /// <summary>
    /// Runs the same loop as the three-argument UninitializedCopy but advances the parameters
    /// themselves; the tag only selects this overload.
    /// </summary>
    internal static unsafe boost.jo* UninitializedCopy(boost.jo* _First, boost.jo* _Last, boost.jo* _Dest, std._Nonscalar_ptr_iterator_tag category)
    {
        if (_First != _Last) {
            do {
                azde(_Dest, _First);
                _Dest = (boost.jo*)(((int)_Dest) + (sizeof(boost.jo)));
                _First = (boost.jo*)(((int)_First) + (sizeof(boost.jo)));
            } while (_First != _Last);
        }

        return _Dest;
    }


    internal static unsafe boost.jo* UninitializedMove(boost.jo* _First, boost.jo* _Last, boost.jo* _Dest, std.op* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        // Forwards to ahyb with a default tag and 0; _Al is passed through.
        return ahyb(_First, _Last, _Dest, _Al, 0, category);
    }


    internal static unsafe boost.jo* Unfancy(boost.jo* _Src)
    {
        return _Src;
    }


    internal static unsafe void FillRange(boost.jo* _First, boost.jo* _Last, boost.jo* _Val)
    {
        if (_First != _Last) {
            do {
                adya(_First, _Val);
                _First = (boost.jo*)(((int)_First) + (sizeof(boost.jo)));
            } while (_First != _Last);
        }
    }


    /// <summary>
    /// Tagged twin of CopyBackward: it steps _Last and _Dest down before each adya call and returns
    /// the first destination written.
    /// </summary>
    internal static unsafe boost.jo* CopyBackward(boost.jo* _First, boost.jo* _Last, boost.jo* _Dest, std._Nonscalar_ptr_iterator_tag category)
    {
        if (_First != _Last) {
            do {
                _Last = (boost.jo*)(((int)_Last) - (sizeof(boost.jo)));
                _Dest = (boost.jo*)(((int)_Dest) - (sizeof(boost.jo)));
                adya(_Dest, _Last);
            } while (_Last != _First);
        }

        return _Dest;
    }


    /// <summary>
    /// Applies the same offset-4 release as the untagged DestroyRange; the tag and _Al are not
    /// read.
    /// </summary>
    internal static unsafe void DestroyRange(boost.jo* _First, boost.jo* _Last, std.op* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
        if (_First != _Last) {
            do {
                uint counter = ((uint*)(((int)_First) + 4))[0];

                if (counter != 0) {
                    vbt(counter);
                }

                _First = (boost.jo*)(((int)_First) + (sizeof(boost.jo)));
            } while (_First != _Last);
        }
    }


    /// <summary>
    /// Returns null for every input, so the result carries no address.
    /// </summary>
    internal static unsafe boost.jo* ValueTypeOf(boost.jo* value)
    {
        return null;
    }


    /// <summary>
    /// Passes the caller's count to ahuh; with _Count 1 this matches the single-value Insert.
    /// </summary>
    internal static unsafe std.im* Insert(std.nu* self, std.im* result, std.iz _Where, uint _Count, boost.jo* _Val)
    {
        ahuh(self, result, _Where, _Count, _Val);
        return result;
    }


    internal static void DoNothing()
    {
    }


    internal static unsafe boost.jo* Forward(boost.jo* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Releases one element by the offset-4 rule; self is not read.
    /// </summary>
    internal static unsafe void DestroyElement(std.op* self, boost.jo* _Ptr)
    {
        uint counter = ((uint*)(((int)_Ptr) + 4))[0];

        if (counter != 0) {
            vbt(counter);
        }
    }


    internal static unsafe boost.jo* Move(boost.jo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe boost.jo* AddressOf(boost.jo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void DestroyElement(std.pa* _Al, boost.jo* _Ptr)
    {
        uint counter = ((uint*)(((int)_Ptr) + 4))[0];

        if (counter != 0) {
            vbt(counter);
        }
    }


    internal static unsafe boost.jo* ForwardElement(boost.jo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void DestroyValue(std.pa* self, boost.jo* _Ptr)
    {
        uint counter = ((uint*)(((int)_Ptr) + 4))[0];

        if (counter != 0) {
            vbt(counter);
        }
    }


    /// <summary>
    /// Runs the offset-4 release, then calls delete on self only when bit 0 of flags is set. Self
    /// is returned in both cases.
    /// </summary>
    internal static unsafe void* DeletingDestructor(boost.jo* self, uint flags)
    {
        uint counter = ((uint*)(((int)self) + 4))[0];

        if (counter != 0) {
            vbt(counter);
        }

        if ((flags & 1) != 0) {
            delete(self);
        }

        return self;
    }


    internal static float log10f(float _X)
    {
        // Computes in double and narrows the result to float. Zero gives negative infinity and a
        // negative input gives NaN.
        return (float)(Math.Log10(_X));
    }


    internal static float log10(float _X)
    {
        // Same computation as log10f, with a float argument and a float result.
        return (float)(Math.Log10(_X));
    }


    /// <summary>
    /// Stores the result of acsz in hkf. The errno variant also uses acsz, the native variant uses
    /// acsx, and the numbered copies below repeat this for other fields.
    /// </summary>
    internal static unsafe void InitializePosixCategory()
    {
        hkf = acsz();
    }


    internal static unsafe void InitializeErrnoCategory()
    {
        hkm = acsz();
    }


    internal static unsafe void InitializeNativeCategory()
    {
        hki = acsx();
    }


    internal static unsafe short DrumSample_GetSampleNumber(CPCMDrumSample* self, int iIdx)
    {
        // Indexes the four 16-bit slots that start at byte 24, since short index 12 is byte 24:
        // iIdx 0 to 3 reach offsets 24, 26, 28 and 30, so iIdx must stay in that range.
        return ((short*)((iIdx * (sizeof(short))) + ((int)self)))[12];
    }


    internal static unsafe int Part_GetValueAt8(CPCMDrumKit.CPart* self)
    {
        // Widens the signed byte at offset 8 to int, so 0xFF reads as -1; Part_GetValueAt9 does
        // the same for byte 9.
        return (int)(((sbyte*)(((int)self) + 8))[0]);
    }


    internal static unsafe int Part_GetValueAt9(CPCMDrumKit.CPart* self)
    {
        return (int)(((sbyte*)(((int)self) + 9))[0]);
    }


    /// <summary>
    /// Combines the int at offset 52 with the int at offset 68 by bitwise OR, the same merge
    /// ExtSample_CopyFrom applies to its addresses.
    /// </summary>
    internal static unsafe uint Sample_GetSecondAddress(CPCMSample* self)
    {
        return (uint)((*(int*)(((int)self) + 68)) | (*(int*)(((int)self) + 52)));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Sample_IsFlagBit10Set(CPCMSample* self)
    {
        // Tests bit 10 (mask 0x400) of the 16-bit flag word at offset 4, the word Sample_GetFlags
        // returns.
        char flag = (char)(((byte)((((ushort*)(((int)self) + 4))[0]) >> 10) & 1));
        return ((flag) != 0 ? true : false);
    }


    internal static unsafe sbyte* MultiSample_GetName(CPCMMultiSample* self)
    {
        // The name occupies the start of the structure, so the object's address is also the
        // string's address.
        return ((sbyte*)(self));
    }


    internal static unsafe byte SampleRelative_GetLowKey(CPCMSampleRelative* self)
    {
        // Byte 3 holds the low key and byte 4 the high key; both are reinterpreted as unsigned.
        return (byte)(((sbyte*)(((int)self) + 3))[0]);
    }


    internal static unsafe byte SampleRelative_GetHighKey(CPCMSampleRelative* self)
    {
        return (byte)(((sbyte*)(((int)self) + 4))[0]);
    }


    internal static unsafe short SampleRelative_GetPitch(CPCMSampleRelative* self)
    {
        // Pitch is a signed 16-bit value at offset 6; the level follows as a signed byte at offset
        // 8.
        return ((short*)(((int)self) + 6))[0];
    }


    internal static unsafe sbyte SampleRelative_GetLevel(CPCMSampleRelative* self)
    {
        return ((sbyte*)(((int)self) + 8))[0];
    }


    internal static unsafe float RelativeLevelToDecibels(DrariVio.Librarian.CDLSExporter* exporter, CPCMSampleRelative* pSR)
    {
        sbyte level = (sbyte)((((sbyte*)(((int)pSR) + 8))[0]));
        // Treats the signed level as an offset from 100 percent and converts the ratio to
        // decibels. Level 0 gives 1.0 and 0 dB, -50 gives 0.5 and about -6.02 dB, and 100 gives
        // 2.0 and about +6.02 dB. At -100 the ratio is 0 and the result is negative infinity. The
        // exporter is not read.
        return (float)(((float)(Math.Log10((float)((level + 100) / 100.0)))) * 20.0);
    }


    internal static unsafe float PartLevelToDecibels(DrariVio.Librarian.CDLSExporter* exporter, CPCMDrumKit.CExtPart* pPart, CPCMExtDrumSample* pXDS)
    {
        // Maps the signed byte at offset 35 onto 0..127. Level 0 gives 32767 >> 8 = 127, and level
        // -50 gives (-16550 + 32767) >> 8 = 63. Results above 127 are clamped to 127.
        uint level = (uint)((((sbyte*)(((int)pXDS) + 35))[0]) * 331 + 32767) >> 8;

        if (level > 127) {
            level = 127;
        }

        // Builds a 16-bit magnitude with the level as high byte and the low byte of the part's
        // word at offset 4 as low byte, scales it by 2^-15, and converts to decibels. Example:
        // level 127 with low byte 0 gives 32512 / 32768 ≈ 0.992, about -0.07 dB; level 63 gives
        // 16128 / 32768 ≈ 0.492, about -6.16 dB.
        uint value = (uint)(((((ushort*)(((int)pPart) + 4))[0]) & 255) | (int)(level << 8));
        return (float)(((float)(Math.Log10((float)(value * 3.0517578125e-05)))) * 20.0);
    }


    internal static int SecondsToTimeUnits(float Time_sec)
    {
        // Times at or below zero return int.MinValue instead of taking a logarithm. Below one
        // second the result is negative: 0.5 s gives -1200 * 65536 = -78643200.
        if (Time_sec <= 0) {
            return int.MinValue;
        }

        // DLS time cents: 1200 times the base-2 logarithm, in 16.16 fixed point. 1 s gives 0 and 2
        // s gives 1200 * 65536 = 78643200.
        return (int)((((float)(Math.Log(Time_sec, 2.0))) * 1200.00000) * 65536.0000);
    }


    internal static int PitchToDlsUnits(float Pitch_SemiCents)
    {
        // Non-positive pitches map to 0; others are scaled into 16.16 fixed point, so 100 gives
        // 6553600.
        if (Pitch_SemiCents <= 0) {
            return 0;
        }

        return (int)((Pitch_SemiCents * 65536.0000));
    }


    internal static int GainToDlsUnits(float Gain_dB)
    {
        // DLS gain is counted in units of 1/655360 dB, that is tenths of a dB in 16.16 fixed
        // point: -6 dB gives -3932160. Unlike PitchToDlsUnits, negative values are kept.
        return (int)((Gain_dB * 655360.0));
    }


    /// <summary>
    /// Zeros begin (offset 0), end (offset 4) and end-of-storage (offset 8), giving an empty vector
    /// that owns no storage.
    /// </summary>
    internal static unsafe std.bec* Vector_Construct(std.bec* self)
    {
        *(int*)(self) = 0;
        *(int*)(((int)self) + 4) = 0;
        *(int*)(((int)self) + 8) = 0;
        return self;
    }


    internal static unsafe void Vector_Destruct(std.bec* self)
    {
        // All release work happens in Vector_Tidy.
        Vector_Tidy(self);
    }


    /// <summary>
    /// Copies the raw begin pointer into the caller's iterator slot and returns that slot;
    /// Vector_End does the same with the end pointer.
    /// </summary>
    internal static unsafe std.bed* Vector_Begin(std.bec* self, std.bed* result)
    {
        *(int*)(result) = *(int*)(self);
        return result;
    }


    internal static unsafe std.bed* Vector_End(std.bec* self, std.bed* result)
    {
        *(int*)(result) = *(int*)(((int)self) + 4);
        return result;
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* Iterator_Dereference(std.bee* self)
    {
        return (DrariVio.Librarian.CDLSExporter.Sample2Sample*)(*(int*)(self));
    }


    /// <summary>
    /// Advances by 12 bytes, one Sample2Sample record, matching the divisor used by Vector_Size and
    /// Vector_Capacity.
    /// </summary>
    internal static unsafe std.bee* Iterator_Increment(std.bee* self)
    {
        *(int*)(self) = (*(int*)(self)) + 12;
        return self;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Iterator_NotEquals(std.bee* self, std.bee* _Right)
    {
        // Compares only the stored addresses; nothing checks that both iterators belong to the
        // same vector.
        char notEqual = (char)(((*(int*)(self)) == (*(int*)(_Right)) ? 1 : 0) == 0 ? 1 : 0);
        return (byte)(notEqual) != 0;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.bec* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Ptr)
    {
        // Same half-open [begin, end) test as the boost.jo overload, applied to Sample2Sample
        // records.
        char inside = (char)((!((uint)_Ptr >= (*(uint*)(((int)self) + 4))) && !((*(uint*)(self)) > ((uint)_Ptr))) ? 1 : 0);
        return (byte)(inside) != 0;
    }


    internal static unsafe void Vector_Tidy(std.bec* self)
    {
        // Only a vector that owns storage is released: aytk runs first, then the block is deleted
        // and all three pointers are reset, so a second Tidy finds begin null and does nothing.
        if ((*(int*)(self)) != 0) {
            aytk((std._Container_base0*)self);
            delete((void*)(*(int*)(self)));
            *(int*)(self) = 0;
            *(int*)(((int)self) + 4) = 0;
            *(int*)(((int)self) + 8) = 0;
        }
    }


    internal static unsafe void Vector_OrphanRange(std.bec* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* first, DrariVio.Librarian.CDLSExporter.Sample2Sample* last)
    {
    }


    internal static unsafe std.bef* Allocator_Construct(std.bef* self)
    {
        return self;
    }


    /// <summary>
    /// Uses the same zeroed three-pointer layout as Vector_Construct; the allocator argument is not
    /// read.
    /// </summary>
    internal static unsafe std.beg* VectorValue_Construct(std.beg* self, std.bef* allocator)
    {
        *(int*)(self) = 0;
        *(int*)(((int)self) + 4) = 0;
        *(int*)(((int)self) + 8) = 0;
        return self;
    }


    internal static unsafe std.beh* VectorValue_GetAllocator(std.beg* self, std.beh* result)
    {
        return result;
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* ConstIterator_Dereference(std.bee* self)
    {
        return (DrariVio.Librarian.CDLSExporter.Sample2Sample*)(*(int*)(self));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Iterator_Equals(std.bee* self, std.bee* _Right)
    {
        return (byte)((*(int*)(self)) == (*(int*)(_Right)) ? 1 : 0) != 0;
    }


    /// <summary>
    /// Keeps only _Parg as the iterator's single word; _Pvector is not stored. Iterator_Construct
    /// below behaves the same way.
    /// </summary>
    internal static unsafe std.bed* ConstIterator_Construct(std.bed* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(self) = (int)_Parg;
        return self;
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* Forward(DrariVio.Librarian.CDLSExporter.Sample2Sample* _Val)
    {
        return _Val;
    }


    internal static unsafe uint Vector_UnusedCapacity(std.bec* self)
    {
        // Computes (end-of-storage - end) / 12, the records that still fit. Example: begin 0x1000,
        // end 0x1018, storage end 0x1030 gives 2 spare, size 2 and capacity 4.
        return (uint)((((*(int*)(((int)self) + 8)) - (*(int*)(((int)self) + 4))) / 12));
    }


    internal static unsafe uint Vector_Size(std.bec* self)
    {
        // Computes (end - begin) / 12; an empty or zeroed vector gives 0.
        return (uint)((((*(int*)(((int)self) + 4)) - (*(int*)(self))) / 12));
    }


    internal static unsafe uint Vector_MaxSize(std.bec* self)
    {
        // 0x15555555 equals 357913941, the same limit that Allocator_Allocate and
        // Allocator_MaxSize use.
        return 0x15555555;
    }


    internal static unsafe void Vector_Destroy(std.bec* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _First, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Last)
    {
    }


    internal static unsafe uint Vector_GrowTo(std.bec* self, uint _Count)
    {
        // Capacity is taken from begin to end-of-storage, not from the current size.
        uint capacity = (uint)((((*(int*)(((int)self) + 8)) - (*(int*)(self))) / 12));
        uint half = capacity >> 1;
        uint newCapacity;

        // If capacity plus half would pass 357913941, growth drops to 0 and the result falls back
        // to _Count alone.
        if (357913941 - half < capacity) {
            newCapacity = 0;
        } else {
            newCapacity = half + capacity;
        }

        // Otherwise capacity grows by half: capacity 10 gives 15, and a request for 20 then raises
        // the result to 20.
        if (newCapacity < _Count) {
            newCapacity = _Count;
        }

        return newCapacity;
    }


    internal static unsafe std.beh* Allocator_Construct(std.beh* self)
    {
        return self;
    }


    internal static unsafe void Allocator_Deallocate(std.beh* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Ptr, uint _Count)
    {
        // _Count is not read; the whole block goes to delete.
        delete(_Ptr);
    }


    internal static unsafe std.bel* Vector_Construct(std.bel* self)
    {
        *(int*)(self) = 0;
        *(int*)(((int)self) + 4) = 0;
        *(int*)(((int)self) + 8) = 0;
        return self;
    }


    internal static unsafe std.bee* Iterator_Construct(std.bee* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(self) = (int)_Parg;
        return self;
    }


    internal static unsafe void Iterator_Compat(std.bee* self, std.bee* other)
    {
    }


    internal static unsafe uint Vector_Capacity(std.bec* self)
    {
        return (uint)((((*(int*)(((int)self) + 8)) - (*(int*)(self))) / 12));
    }


    internal static unsafe void Allocator_Deallocate(std.bef* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Ptr, uint count)
    {
        delete(_Ptr);
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* Allocator_Allocate(std.beh* self, uint _Count)
    {
        void* memory = null;

        if (_Count != 0) {
            // With the 12-byte record stride, 357913941 records stay below 2^32 bytes, so the
            // multiply fits in uint for accepted counts. A larger count or a null from @new calls
            // ayta and returns null, and a count of zero returns null without allocating.
            if (357913941 < _Count || (memory = @new(_Count * (uint)sizeof(DrariVio.Librarian.CDLSExporter.Sample2Sample))) == null) {
                ayta();
                return null;
            }
        }

        return ((DrariVio.Librarian.CDLSExporter.Sample2Sample*)(memory));
    }


    internal static unsafe uint Allocator_MaxSize(std.beh* self)
    {
        return 357913941;
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* Allocator_Allocate(std.bef* self, uint _Count)
    {
        void* memory = null;

        if (_Count != 0) {
            if (357913941 < _Count || (memory = @new(_Count * (uint)sizeof(DrariVio.Librarian.CDLSExporter.Sample2Sample))) == null) {
                ayta();
                return null;
            }
        }

        return ((DrariVio.Librarian.CDLSExporter.Sample2Sample*)(memory));
    }


    internal static unsafe uint AllocatorTraits_MaxSize(std.bef* _Al)
    {
        return 357913941;
    }


    internal static unsafe uint Allocator_MaxSize(std.bef* self)
    {
        return 357913941;
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* Move(DrariVio.Librarian.CDLSExporter.Sample2Sample* _Val)
    {
        return _Val;
    }


    /// <summary>
    /// Does no per-record work; Sample2Sample records are dropped as raw memory.
    /// </summary>
    internal static unsafe void DestroyRange(DrariVio.Librarian.CDLSExporter.Sample2Sample* _First, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Last, std.beh* _Al)
    {
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* Allocate(uint _Count, DrariVio.Librarian.CDLSExporter.Sample2Sample* hint)
    {
        void* memory = null;

        if (_Count != 0) {
            if (357913941 < _Count || (memory = @new(_Count * (uint)sizeof(DrariVio.Librarian.CDLSExporter.Sample2Sample))) == null) {
                ayta();
                return null;
            }
        }

        return ((DrariVio.Librarian.CDLSExporter.Sample2Sample*)(memory));
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* AddressOf(DrariVio.Librarian.CDLSExporter.Sample2Sample* _Arg)
    {
        return _Arg;
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* ForwardElement(DrariVio.Librarian.CDLSExporter.Sample2Sample* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(DrariVio.Librarian.CDLSExporter.Sample2Sample* first, DrariVio.Librarian.CDLSExporter.Sample2Sample* last)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }


    internal static unsafe void DestroyRange(DrariVio.Librarian.CDLSExporter.Sample2Sample* _First, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Last, std.beh* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* UninitializedMove(DrariVio.Librarian.CDLSExporter.Sample2Sample* _First, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Last, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Dest, std.beh* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        // Forwards to aiby with a default tag and 0, passing _Al through.
        return aiby(_First, _Last, _Dest, _Al, 0, category);
    }


    internal static unsafe void Allocator_Destroy(std.beh* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Ptr)
    {
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* ValueTypeOf(DrariVio.Librarian.CDLSExporter.Sample2Sample* value)
    {
        return null;
    }


    internal static unsafe void AllocatorTraits_Destroy(std.bef* _Al, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Ptr)
    {
    }


    internal static unsafe void Allocator_Destroy(std.bef* self, DrariVio.Librarian.CDLSExporter.Sample2Sample* _Ptr)
    {
    }


    internal static unsafe DrariVio.Librarian.CDLSExporter.Sample2Sample* Unfancy(DrariVio.Librarian.CDLSExporter.Sample2Sample* _Arg)
    {
        return _Arg;
    }


    internal static unsafe ushort Sample_GetFlags(CPCMSample* self)
    {
        return ((ushort*)(((int)self) + 4))[0];
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExtSample_IsPlaced(CPCMExtSample* self)
    {
        // Placed means both the bank byte (108) and the position byte (109) differ from 255.
        char placed = (char)((((byte*)(((int)self) + 108))[0]) != 255 && (((byte*)(((int)self) + 109))[0]) != 255 ? 1 : 0);
        return (byte)(placed) != 0;
    }


    internal static unsafe void ExtSample_CopyFrom(CPCMExtSample* self, CPCMSample* rkoOther)
    {
        // Copies from a plain sample field by field: the shorts at 0 and 2 go through agbg and
        // agbi, and the word at 8 is passed twice to agcg.
        agbg((CPCMSample*)self, *(short*)(rkoOther));
        agbi((CPCMSample*)self, *(short*)(((int)rkoOther) + 2));
        uint index;
        ushort val = ((ushort*)(((int)rkoOther) + 8))[0];
        agcg((CPCMSample*)self, val, val);
        ((ushort*)(((int)self) + 4))[0] = ((ushort*)(((int)rkoOther) + 4))[0];
        // The flag word at offset 4 has just been copied directly; agcd is then called with true,
        // and the byte at 6 goes to agbk.
        agcd((CPCMSample*)self, true);
        agbk((CPCMSample*)self, ((byte*)(((int)rkoOther) + 6))[0]);
        *(int*)(((int)self) + 80) = *(int*)(((int)rkoOther) + 80);
        // Each address taken from rkoOther is ORed with its word at offset 68 before it is set, as
        // in Sample_GetSecondAddress. The field at offset 64 is the only one passed without that
        // OR.
        agbl((CPCMSample*)self, (uint)((*(int*)(((int)rkoOther) + 12)) | (*(int*)(((int)rkoOther) + 68))));
        index = 0;

        do {
            // Sets eight 32-bit addresses from offsets 16, 20 and on up to 44, by slot index 0 to
            // 7.
            agbm((CPCMSample*)self, (uint)((*(int*)((int)((byte)index * 4) + ((int)rkoOther) + 16)) | (*(int*)(((int)rkoOther) + 68))), (int)(index));
            index = (uint)((index + 1));
        } while (index < 8);

        agbn((CPCMSample*)self, (uint)((*(int*)(((int)rkoOther) + 48)) | (*(int*)(((int)rkoOther) + 68))));
        agbo((CPCMSample*)self, (uint)((*(int*)(((int)rkoOther) + 52)) | (*(int*)(((int)rkoOther) + 68))));
        agbp((CPCMSample*)self, (uint)((*(int*)(((int)rkoOther) + 56)) | (*(int*)(((int)rkoOther) + 68))));
        agbq((CPCMSample*)self, (uint)((*(int*)(((int)rkoOther) + 60)) | (*(int*)(((int)rkoOther) + 68))));
        agce((CPCMSample*)self, (uint)((*(int*)(((int)rkoOther) + 64))));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExtSample_Relocate(CPCMExtSample* self, uint dwNewuint8_tAddress, uint uNewBank, uint dwNewBankSize)
    {
        // Accepts every relocation and changes nothing; all arguments are ignored.
        return true;
    }


    /// <summary>
    /// Writes 255 to both placement bytes, which is the state ExtSample_IsPlaced reports as
    /// unplaced. A full unplace also calls agcj with true; a partial one skips that call.
    /// </summary>
    internal static unsafe void ExtSample_Unplace(CPCMExtSample* self, [MarshalAs(UnmanagedType.U1)] bool Partial)
    {
        ((sbyte*)(((int)self) + 108))[0] = unchecked((sbyte)255);
        ((sbyte*)(((int)self) + 109))[0] = unchecked((sbyte)255);

        if (!(Partial)) {
            agcj((CPCMSample*)self, true);
        }
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExtSample_GetName(CPCMExtSample* self, sbyte* buf, uint bufSize)
    {
        // Needs a buffer of at least 17 bytes. strncpy adds no terminator when the stored name
        // fills all 16 bytes, so byte 16 is set to 0 here. A null buffer, or one of 16 bytes or
        // fewer, returns false and writes nothing.
        if (buf != null && bufSize > 16) {
            strncpy(buf, (sbyte*)(((int)self) + 84), 16);
            ((sbyte*)(((int)buf) + 16))[0] = 0;
            return true;
        }

        return false;
    }


    internal static unsafe void ExtSample_SetName(CPCMExtSample* self, sbyte* pkcNewName)
    {
        // A null name empties the field by zeroing its first byte. Otherwise strncpy fills all 16
        // bytes, padding shorter names with zeros and leaving a 16-character name unterminated,
        // which ExtSample_GetName handles.
        if (pkcNewName == null) {
            ((sbyte*)(((int)self) + 84))[0] = 0;
        } else {
            strncpy((sbyte*)(((int)self) + 84), pkcNewName, 16);
        }
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExtSample_WasCrypted(CPCMExtSample* self)
    {
        byte bank = ((byte*)(((int)self) + 108))[0];
        char placed = (char)((bank != 255 && (((byte*)(((int)self) + 109))[0]) != 255) ? 1 : 0);

        // An unplaced sample always reports false. A placed one is looked up by bank (byte 108)
        // and position (byte 109), with 6 as the first argument.
        if (placed == 0) {
            return false;
        }

        return GetWasCryptedFlag(6, (uint)bank, (uint)(((byte*)(((int)self) + 109))[0]));
    }


    internal static unsafe void InitializePosixCategory2()
    {
        hkr = acsz();
    }


    internal static unsafe void InitializeErrnoCategory2()
    {
        hkz = acsz();
    }


    internal static unsafe void InitializeNativeCategory2()
    {
        hku = acsx();
    }


    internal static unsafe void DirectoryIteratorHandle_Destruct(boost.detail.bew* self)
    {
        // Calls uvz on the object with true and 0.
        uvz((std.cx*)self, true, 0);
    }


    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.detail.bew* DirectoryIteratorHandle_Assign(boost.detail.bew* self, boost.detail.bew* other)
    {
        // Passes both objects to afsy as directory_entry pointers and returns self so assignments
        // can chain.
        afsy((boost.filesystem.directory_entry*)self, (boost.filesystem.directory_entry*)other);
        return self;
    }


    internal static unsafe boost.detail.bew* DirectoryIteratorHandle_Assign(boost.detail.bew* self, boost.ael* x)
    {
        // x holds a pointer in its first word; that target, not x itself, is what afsy receives.
        boost.filesystem.detail.dir_itr_imp* py = (boost.filesystem.detail.dir_itr_imp*)(*(int*)(x));
        afsy((boost.filesystem.directory_entry*)self, (boost.filesystem.directory_entry*)py);
        return self;
    }


    internal static unsafe void InitializePosixCategory3()
    {
        hlc = acsz();
    }


    internal static unsafe void InitializeErrnoCategory3()
    {
        hlj = acsz();
    }


    internal static unsafe void InitializeNativeCategory3()
    {
        hlf = acsx();
    }


    internal static unsafe void DirectoryIteratorHandle_Destruct(boost.detail.bex* self)
    {
        uvz((std.cx*)self, true, 0);
    }


    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.detail.bex* DirectoryIteratorHandle_Assign(boost.detail.bex* self, boost.detail.bex* other)
    {
        afsy((boost.filesystem.directory_entry*)self, (boost.filesystem.directory_entry*)other);
        return self;
    }


    internal static unsafe boost.detail.bex* DirectoryIteratorHandle_Assign(boost.detail.bex* self, boost.aen* x)
    {
        boost.filesystem.detail.dir_itr_imp* py = (boost.filesystem.detail.dir_itr_imp*)(*(int*)(x));
        afsy((boost.filesystem.directory_entry*)self, (boost.filesystem.directory_entry*)py);
        return self;
    }


    internal static unsafe CPCMDrumSample* DrumSample_Construct(CPCMDrumSample* self)
    {
        // DrumSample_Initialize leaves the bank byte at 32 alone, so it is cleared here, giving
        // bank 0 with the extended bit off.
        DrumSample_Initialize(self);
        ((sbyte*)(((int)self) + 32))[0] = 0;
        return self;
    }


    /// <summary>
    /// Sets the four sample slots to -1 (0xFFFF) and byte 33 to 255, zeroes byte 34 and all five
    /// levels at 35 to 39, and writes the 8-character name New Drum with its terminator at byte 8.
    /// </summary>
    internal static unsafe void DrumSample_Initialize(CPCMDrumSample* self)
    {
        ((short*)(((int)self) + 24))[0] = unchecked((short)65535);
        ((short*)(((int)self) + 26))[0] = unchecked((short)65535);
        ((short*)(((int)self) + 28))[0] = unchecked((short)65535);
        ((short*)(((int)self) + 30))[0] = unchecked((short)65535);
        ((sbyte*)(((int)self) + 33))[0] = unchecked((sbyte)255);
        ((sbyte*)(((int)self) + 35))[0] = 0;
        ((sbyte*)(((int)self) + 36))[0] = 0;
        ((sbyte*)(((int)self) + 0))[0] = (sbyte)'N';
        ((sbyte*)(((int)self) + 1))[0] = (sbyte)'e';
        ((sbyte*)(((int)self) + 2))[0] = (sbyte)'w';
        ((sbyte*)(((int)self) + 3))[0] = (sbyte)' ';
        ((sbyte*)(((int)self) + 4))[0] = (sbyte)'D';
        ((sbyte*)(((int)self) + 5))[0] = (sbyte)'r';
        ((sbyte*)(((int)self) + 6))[0] = (sbyte)'u';
        ((sbyte*)(((int)self) + 7))[0] = (sbyte)'m';
        ((sbyte*)(((int)self) + 8))[0] = (sbyte)'\0';
        ((sbyte*)(((int)self) + 34))[0] = 0;
        ((sbyte*)(((int)self) + 37))[0] = 0;
        ((sbyte*)(((int)self) + 38))[0] = 0;
        ((sbyte*)(((int)self) + 39))[0] = 0;
    }


    internal static unsafe void DrumSample_SetFirstSample(CPCMDrumSample* self, short swNum)
    {
        // Any negative number is stored as -1, the empty-slot value: -5 becomes -1 and 7 stays 7.
        // SetSecondSample applies the same rule to slot 1.
        short number = unchecked((short)(swNum >= 0 ? swNum : -1));
        ((short*)(((int)self) + 24))[0] = (short)number;
    }


    internal static unsafe void DrumSample_SetSecondSample(CPCMDrumSample* self, short swNum)
    {
        short number = unchecked((short)(swNum >= 0 ? swNum : -1));
        ((short*)(((int)self) + 26))[0] = (short)number;
    }


    /// <summary>
    /// Unlike SetFirstSample and SetSecondSample, this stores negatives exactly as given; iIdx must
    /// be 0 to 3.
    /// </summary>
    internal static unsafe void DrumSample_SetSampleNumber(CPCMDrumSample* self, int iIdx, short swNum)
    {
        ((short*)((iIdx * (sizeof(short))) + ((int)self)))[12] = swNum;
    }


    /// <summary>
    /// Merges with an XOR mask, taking the low 7 bits from byBank and keeping bit 7 of the old
    /// byte. Example: old 0x80 and byBank 5 give (5 ^ 0x80) &amp; 127 = 5, then 5 ^ 0x80 = 0x85, so
    /// the extended bit survives.
    /// </summary>
    internal static unsafe void DrumSample_SetBank(CPCMDrumSample* self, byte byBank)
    {
        ((sbyte*)(((int)self) + 32))[0] = (sbyte)((byBank ^ (((sbyte*)(((int)self) + 32))[0])) & 127 ^ (((sbyte*)(((int)self) + 32))[0]));
    }


    /// <summary>
    /// The five level setters write signed bytes 35 to 39 directly, with no clamping.
    /// </summary>
    internal static unsafe void DrumSample_SetFirstLevel(CPCMDrumSample* self, sbyte sbyLevel)
    {
        ((sbyte*)(((int)self) + 35))[0] = sbyLevel;
    }


    internal static unsafe void DrumSample_SetSecondLevel(CPCMDrumSample* self, sbyte sbyLevel)
    {
        ((sbyte*)(((int)self) + 36))[0] = sbyLevel;
    }


    internal static unsafe void DrumSample_SetThirdLevel(CPCMDrumSample* self, sbyte sbyLev)
    {
        ((sbyte*)(((int)self) + 37))[0] = sbyLev;
    }


    internal static unsafe void DrumSample_SetFourthLevel(CPCMDrumSample* self, sbyte sbyLev)
    {
        ((sbyte*)(((int)self) + 38))[0] = sbyLev;
    }


    internal static unsafe void DrumSample_SetFifthLevel(CPCMDrumSample* self, sbyte sbyLev)
    {
        ((sbyte*)(((int)self) + 39))[0] = sbyLev;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrumSample_UsesSample(CPCMDrumSample* self, short swSmpNumber)
    {
        // Scans the four slots at offsets 24 to 30 in order. Searching for -1 returns true
        // whenever any slot is empty, because -1 is the empty marker.
        short* sample = (short*)(((int)self) + 24);
        int index = 0;

        do {
            if (*sample == swSmpNumber) {
                return true;
            }

            index = (int)((index + 1));
            sample = (short*)(((int)sample) + 2);
        } while (index < 4);

        return false;
    }


    internal static unsafe void DrumSample_SetExtended(CPCMDrumSample* self, [MarshalAs(UnmanagedType.U1)] bool bExt)
    {
        // Sets or clears only bit 7 of byte 32, leaving the 7-bit bank written by
        // DrumSample_SetBank intact.
        if (bExt) {
            ((sbyte*)(((int)self) + 32))[0] = (sbyte)((byte)(((sbyte*)(((int)self) + 32))[0]) | 128);
        } else {
            ((sbyte*)(((int)self) + 32))[0] = (sbyte)((byte)(((sbyte*)(((int)self) + 32))[0]) & 127);
        }
    }

    #endregion Emitted global members
}
