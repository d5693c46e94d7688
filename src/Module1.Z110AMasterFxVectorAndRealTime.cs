using DrariVio.Z110A.V1_00;
using DrariVio.Z110A.V1_00.XFoMan;
using SPStyleData = DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData;
using SPRealTData = DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData;
using TPRealTDataStructureDescriptor = DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData.TPRealTDataStructureDescriptor;
using SArrgParams = DrariVio.Z110A.V1_00.XFoMan.SArrgParams;
using SEnsemble = DrariVio.Z110A.V1_00.XFoMan.SEnsemble;
using SGenParams = DrariVio.Z110A.V1_00.XFoMan.SGenParams;
using SInputSetUp = DrariVio.Z110A.V1_00.XFoMan.SInputSetUp;
using SPad = DrariVio.Z110A.V1_00.XFoMan.SPad;
using STrackParams = DrariVio.Z110A.V1_00.XFoMan.STrackParams;
using SUserDB = DrariVio.Z110A.V1_00.XFoMan.SUserDB;

internal partial class Module1
{
    // Layout of the effect vectors: begin, end and end of storage pointers
    private const int knVectorBeginOffset = 4;
    private const int knVectorEndOffset = 8;
    private const int knVectorStorageEndOffset = 12;
    private const uint kuInsertFXSize = 80;
    private const uint kuMasterFXSize = 76;

    /// <summary>
    /// Processes the track parameters 4 to 8 of a style
    /// </summary>
    internal static unsafe void StyleDataProcessUpperTrackParams(SPStyleData* pStyleData)
    {
        // This handles tracks 4 to 8 of the parameter block at offset 608.
        atud((STrackParams*)((byte*)pStyleData + 608), 4u, 8u);
    }

    /// <summary>
    /// Links every insert fx of the eight insert fx lists to its list index
    /// </summary>
    internal static unsafe void StyleDataLinkInsertFX(SPStyleData* pStyleData)
    {
        for (byte ucList = 0; ucList < 8; ucList++)
        {
            // The eight insert fx vectors lie 16 bytes apart from offset 2748. Each element gets
            // its list index at +76, and its byte at +72 is set to 4.
            avg* koVector = (avg*)((byte*)pStyleData + 2748 + ucList * 16);
            CInsertFX* pFX = InsertFXVectorField(koVector, knVectorBeginOffset);

            // An empty list leaves begin equal to end, so nothing is written.
            while (pFX != InsertFXVectorField(koVector, knVectorEndOffset))
            {
                *(int*)((byte*)pFX + 76) = (sbyte)ucList;
                *(sbyte*)((byte*)pFX + 72) = 4;
                pFX = (CInsertFX*)((byte*)pFX + kuInsertFXSize);
            }
        }
    }

    /// <summary>
    /// Returns true if no serialization mode is set
    /// </summary>
    internal static bool IsSerializationModeNone()
    {
        return kpf == 0;
    }

    /// <summary>
    /// Retrieves the deserialization flag
    /// </summary>
    /// <returns>True if a chord sequence serializer is set</returns>
    internal static unsafe bool GetDeserializationState(bool* rbPerforDeserializationInProgress)
    {
        *rbPerforDeserializationInProgress = kpb;
        // The return value reports whether a serializer is set, independent of the flag written to
        // the out parameter.
        return kpe != null;
    }

    /// <summary>
    /// Sets the deserialization flag
    /// </summary>
    internal static void SetDeserializationInProgress(bool bPerforDeserializationInProgress)
    {
        kpb = bPerforDeserializationInProgress;
    }

    /// <summary>
    /// Gets the chord sequence serializer
    /// </summary>
    internal static unsafe CChordSequenceSerializer* GetChordSequenceSerializer()
    {
        return kpe;
    }

    /// <summary>
    /// Sets the chord sequence serializer
    /// </summary>
    internal static unsafe void SetChordSequenceSerializer(CChordSequenceSerializer* pkoChordSequenceSerializer)
    {
        kpe = pkoChordSequenceSerializer;
    }

    /// <summary>
    /// Clears the chord sequence serializer
    /// </summary>
    internal static unsafe void ClearChordSequenceSerializer()
    {
        kpe = null;
    }

    /// <summary>
    /// Clears the deserialization flag
    /// </summary>
    internal static void ClearDeserializationInProgress()
    {
        kpb = false;
    }

    /// <summary>
    /// Loads the style's fx descriptors from its master fx list
    /// </summary>
    internal static unsafe void StyleDataLoadMasterFX(SPStyleData* pStyleData)
    {
        avh* koMasterFXs = (avh*)((byte*)pStyleData + 2732);

        // The first two master fx entries must exist. The third is read only when the byte at 196
        // is 1.
        atsa((SFxDescriptor*)((byte*)pStyleData + 12), MasterFXVectorField(koMasterFXs, knVectorBeginOffset));
        atsa((SFxDescriptor*)((byte*)pStyleData + 100), MasterFXOffset(MasterFXVectorField(koMasterFXs, knVectorBeginOffset), 1u));
        if (*((byte*)pStyleData + 196) == 1)
        {
            atsa((SFxDescriptor*)((byte*)pStyleData + 188), MasterFXOffset(MasterFXVectorField(koMasterFXs, knVectorBeginOffset), 2u));
        }
    }

    /// <summary>
    /// Gets an insert fx by index
    /// </summary>
    internal static unsafe CInsertFX* InsertFXVectorAt(avg* koVector, uint uIndex)
    {
        return (CInsertFX*)((byte*)InsertFXVectorField(koVector, knVectorBeginOffset) + uIndex * kuInsertFXSize);
    }

    /// <summary>
    /// Gets a master fx by index
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorAt(avh* koVector, uint uIndex)
    {
        return MasterFXOffset(MasterFXVectorField(koVector, knVectorBeginOffset), uIndex);
    }

    /// <summary>
    /// Appends a master fx
    /// </summary>
    internal static unsafe avh* MasterFXVectorPushBack(avh* koVector, CMasterFX* value)
    {
        return MasterFXVectorAppend(koVector, value, MasterFXOffset(value, 1u));
    }

    /// <summary>
    /// Removes all master fxs
    /// </summary>
    internal static unsafe avh* MasterFXVectorClear(avh* koVector)
    {
        CMasterFX* pEnd = MasterFXVectorField(koVector, knVectorEndOffset);
        CMasterFX* pBegin = MasterFXVectorField(koVector, knVectorBeginOffset);
        return MasterFXVectorErase(koVector, pBegin, pEnd);
    }

    /// <summary>
    /// Gets the first master fx
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorBegin(avh* koVector)
    {
        return MasterFXVectorField(koVector, knVectorBeginOffset);
    }

    /// <summary>
    /// Gets the end of the master fxs
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorEnd(avh* koVector)
    {
        return MasterFXVectorField(koVector, knVectorEndOffset);
    }

    /// <summary>
    /// Checks an insert fx index
    /// </summary>
    internal static unsafe bool InsertFXVectorIsValidIndex(avg* koVector, uint uIndex)
    {
        CInsertFX* pBegin = InsertFXVectorField(koVector, knVectorBeginOffset);
        CInsertFX* pEnd = InsertFXVectorField(koVector, knVectorEndOffset);
        // Valid insert indices are 0 to count-1, where each element is 80 bytes.
        return uIndex < (uint)(((byte*)pEnd - (byte*)pBegin) / kuInsertFXSize);
    }

    /// <summary>
    /// Gets the first master fx (read only)
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorConstBegin(avh* koVector)
    {
        return MasterFXVectorField(koVector, knVectorBeginOffset);
    }

    /// <summary>
    /// Gets the end of the master fxs (read only)
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorConstEnd(avh* koVector)
    {
        return MasterFXVectorField(koVector, knVectorEndOffset);
    }

    /// <summary>
    /// Gets a master fx by index (read only)
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorConstAt(avh* koVector, uint uIndex)
    {
        return MasterFXOffset(MasterFXVectorField(koVector, knVectorBeginOffset), uIndex);
    }

    /// <summary>
    /// Checks a master fx index
    /// </summary>
    internal static unsafe bool MasterFXVectorIsValidIndex(avh* koVector, uint uIndex)
    {
        return uIndex < MasterFXVectorSize(koVector);
    }

    /// <summary>
    /// Gets the number of master fxs
    /// </summary>
    internal static unsafe uint MasterFXVectorSize(avh* koVector)
    {
        return MasterFXCount(MasterFXVectorField(koVector, knVectorBeginOffset), MasterFXVectorField(koVector, knVectorEndOffset));
    }

    /// <summary>
    /// Replaces the master fxs with a copy of another list
    /// </summary>
    internal static unsafe avh* MasterFXVectorAssign(avh* koVector, avh* rkoOtherVector)
    {
        // Self-assignment is skipped, because erasing first would empty the source as well.
        if (koVector != rkoOtherVector)
        {
            CMasterFX** ppBegin = (CMasterFX**)((byte*)koVector + knVectorBeginOffset);
            MasterFXVectorErase(koVector, MasterFXVectorField(koVector, knVectorBeginOffset), MasterFXVectorField(koVector, knVectorEndOffset));
            // After the erase, begin equals end, so this insert takes the append path and may
            // reallocate. ppBegin points at the begin field itself.
            MasterFXVectorInsert(koVector, ppBegin, MasterFXVectorField(rkoOtherVector, knVectorBeginOffset), MasterFXVectorField(rkoOtherVector, knVectorEndOffset));
        }

        return koVector;
    }

    /// <summary>
    /// Appends a range of master fxs that is not part of the list
    /// </summary>
    internal static unsafe avh* MasterFXVectorAppend(avh* koVector, CMasterFX* begin, CMasterFX* end)
    {
        // A source inside this list's storage is refused, because growing would free it before it
        // is copied.
        if (MasterFXVectorIsValidRange(koVector, begin, end) && !MasterFXVectorIsInStorage(koVector, begin))
        {
            uint uCount = MasterFXCount(begin, end);
            CMasterFX* pVectorBegin = MasterFXVectorField(koVector, knVectorBeginOffset);
            CMasterFX* pVectorEnd = MasterFXVectorField(koVector, knVectorEndOffset);

            // Storage only grows when the free slots between end and storage end cannot take the
            // range. Otherwise atfz constructs the elements at the current end.
            if (uCount > MasterFXCount(pVectorEnd, MasterFXVectorField(koVector, knVectorStorageEndOffset)))
            {
                MasterFXVectorGrow(koVector, MasterFXCount(pVectorBegin, pVectorEnd) + uCount);
            }

            MasterFXVectorSetField(koVector, knVectorEndOffset, atfz(koVector, MasterFXVectorField(koVector, knVectorEndOffset), begin, end));
        }

        return koVector;
    }

    /// <summary>
    /// Removes a range of master fxs
    /// </summary>
    internal static unsafe avh* MasterFXVectorErase(avh* koVector, CMasterFX* begin, CMasterFX* end)
    {
        // Both bounds must lie within begin..end inclusive, and the range must be whole elements.
        // Otherwise the list is left unchanged.
        if (MasterFXVectorIsValidRange(koVector, begin, end)
            && MasterFXVectorIsValidPosition(koVector, begin)
            && MasterFXVectorIsValidPosition(koVector, end))
        {
            CMasterFX* pVectorEnd = MasterFXVectorField(koVector, knVectorEndOffset);
            CMasterFX* pDst = begin;

            // The elements after the erased range are moved down by assignment. The new end is the
            // slot after the last moved one, so the erased count drops off the end.
            for (CMasterFX* pSrc = end; pSrc != pVectorEnd; pSrc = MasterFXOffset(pSrc, 1u))
            {
                atqu(pDst, pSrc);
                pDst = MasterFXOffset(pDst, 1u);
            }

            MasterFXVectorSetField(koVector, knVectorEndOffset, pDst);
        }

        return koVector;
    }

    /// <summary>
    /// Sets the description of the list (not used)
    /// </summary>
    internal static unsafe void MasterFXVectorSetDescription(avh* koVector, sbyte* ksDescription)
    {
    }

    /// <summary>
    /// Makes room for at least the given number of further master fxs
    /// </summary>
    internal static unsafe avh* MasterFXVectorReserve(avh* koVector, uint uMinReserve)
    {
        // Reserve counts free slots beyond the current end, not total capacity.
        if (uMinReserve > MasterFXVectorFreeSlots(koVector))
        {
            MasterFXVectorGrow(koVector, MasterFXVectorSize(koVector) + uMinReserve);
        }

        return koVector;
    }

    /// <summary>
    /// Checks that a range is ordered and made of whole master fxs
    /// </summary>
    internal static unsafe bool MasterFXVectorIsValidRange(avh* koVector, CMasterFX* begin, CMasterFX* end)
    {
        // For example, 152 bytes between begin and end is valid (2 elements), while 100 bytes is
        // not.
        return begin <= end && ((byte*)end - (byte*)begin) % kuMasterFXSize == 0;
    }

    /// <summary>
    /// Checks whether a pointer lies in the list's storage
    /// </summary>
    internal static unsafe bool MasterFXVectorIsInStorage(avh* koVector, CMasterFX* sample)
    {
        // The end of storage is used rather than the list end, so a pointer into the unused slots
        // also counts.
        return sample >= MasterFXVectorField(koVector, knVectorBeginOffset)
            && sample < MasterFXVectorField(koVector, knVectorStorageEndOffset);
    }

    /// <summary>
    /// Checks whether a pointer is a position of the list, end included
    /// </summary>
    internal static unsafe bool MasterFXVectorIsValidPosition(avh* koVector, CMasterFX* sample)
    {
        // End is included, so the list end is a valid insertion or erase boundary.
        return sample >= MasterFXVectorField(koVector, knVectorBeginOffset)
            && sample <= MasterFXVectorField(koVector, knVectorEndOffset);
    }

    /// <summary>
    /// Assigns a range of master fxs to existing ones
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorCopy(avh* koVector, CMasterFX* dst, CMasterFX* srcBegin, CMasterFX* srcEnd)
    {
        for (; srcBegin != srcEnd; srcBegin = MasterFXOffset(srcBegin, 1u))
        {
            atqu(dst, srcBegin);
            dst = MasterFXOffset(dst, 1u);
        }

        return dst;
    }

    /// <summary>
    /// Gets the number of master fxs that fit without growing
    /// </summary>
    internal static unsafe uint MasterFXVectorFreeSlots(avh* koVector)
    {
        return MasterFXCount(MasterFXVectorField(koVector, knVectorEndOffset), MasterFXVectorField(koVector, knVectorStorageEndOffset));
    }

    /// <summary>
    /// Inserts a range of master fxs that is not part of the list
    /// </summary>
    internal static unsafe avh* MasterFXVectorInsert(avh* koVector, CMasterFX** rtInsPoint, CMasterFX* srcBegin, CMasterFX* srcEnd)
    {
        CMasterFX* pInsPoint = *rtInsPoint;
        CMasterFX* pVectorEnd = MasterFXVectorField(koVector, knVectorEndOffset);

        // Inserting at the end is an append
        if (pInsPoint == pVectorEnd)
        {
            // The index is saved before appending because the append may move storage. The
            // insertion point is rebuilt from the new begin.
            uint uIndex = MasterFXCount(MasterFXVectorField(koVector, knVectorBeginOffset), pVectorEnd);
            MasterFXVectorAppend(koVector, srcBegin, srcEnd);
            *rtInsPoint = MasterFXOffset(MasterFXVectorField(koVector, knVectorBeginOffset), uIndex);
            return koVector;
        }

        // Nothing is inserted for an unordered or partial range, a source inside this list's
        // storage, or an insertion point that is not an element.
        if (!MasterFXVectorIsValidRange(koVector, srcBegin, srcEnd)
            || MasterFXVectorIsInStorage(koVector, srcBegin)
            || !MasterFXVectorIsValidElement(koVector, pInsPoint))
        {
            return koVector;
        }

        uint uCount = MasterFXCount(srcBegin, srcEnd);

        // The new elements do not fit in the spare slots, so the whole list is rebuilt in new
        // storage. Otherwise elements are shifted in place.
        if (uCount > MasterFXVectorFreeSlots(koVector))
        {
            // Build the list again in a larger storage
            CMasterFX* pOldBegin = MasterFXVectorField(koVector, knVectorBeginOffset);
            // Capacity is rounded up to a power of two. For example, 3 existing plus 2 inserted
            // gives 5, which rounds to 8 slots, or 608 bytes.
            uint uBytes = MasterFXVectorRoundCapacity(koVector, uCount + MasterFXCount(pOldBegin, pVectorEnd)) * kuMasterFXSize;
            CMasterFX* pStorage = (CMasterFX*)@new(uBytes);

            // The new storage is laid out as the prefix, then the inserted range, then the old
            // tail. pInserted becomes the returned insertion point.
            CMasterFX* pInserted = MasterFXConstructRange(pStorage, pOldBegin, pInsPoint);
            CMasterFX* pRest = MasterFXConstructRange(pInserted, srcBegin, srcEnd);
            CMasterFX* pNewEnd = MasterFXConstructRange(pRest, pInsPoint, pVectorEnd);

            // The end is written before begin is replaced. The old begin is still read from the
            // field so that it can be deleted.
            MasterFXVectorSetField(koVector, knVectorEndOffset, pNewEnd);
            delete(MasterFXVectorField(koVector, knVectorBeginOffset));
            MasterFXVectorSetField(koVector, knVectorBeginOffset, pStorage);
            MasterFXVectorSetField(koVector, knVectorStorageEndOffset, (CMasterFX*)((byte*)pStorage + uBytes));
            *rtInsPoint = pInserted;
        }
        else
        {
            uint uTail = MasterFXCount(pInsPoint, pVectorEnd);

            // When the tail is longer than the inserted range, the last uCount elements are
            // constructed past the end and the rest are shifted back by assignment. An empty range
            // leaves everything unchanged.
            if (uTail > uCount)
            {
                if (uCount != 0u)
                {
                    // Move the last elements past the end, then shift the rest
                    CMasterFX* pMoved = MasterFXBack(pVectorEnd, uCount);
                    MasterFXConstructRange(pVectorEnd, pMoved, pVectorEnd);

                    CMasterFX* pSrc = pMoved;
                    CMasterFX* pDst = pVectorEnd;
                    // Copying runs backwards so that overlapping source and destination slots are
                    // not overwritten before they are read.
                    while (pSrc != pInsPoint)
                    {
                        pSrc = MasterFXBack(pSrc, 1u);
                        pDst = MasterFXBack(pDst, 1u);
                        atqu(pDst, pSrc);
                    }

                    MasterFXVectorCopy(koVector, pInsPoint, srcBegin, srcEnd);
                }
            }
            else
            {
                // When the tail is no longer than the range, the whole tail is constructed at
                // insPoint+count. The first uTail source elements are then assigned over the old
                // tail slots, and the rest are constructed at the old end. For example, with tail
                // 2 and count 3, 2 elements are assigned and 1 is constructed.
                atfz(koVector, MasterFXOffset(pInsPoint, uCount), pInsPoint, pVectorEnd);
                CMasterFX* pSrcMiddle = MasterFXOffset(srcBegin, uTail);
                MasterFXVectorCopy(koVector, pInsPoint, srcBegin, pSrcMiddle);
                // The end field still holds the old end here. It is only advanced by uCount
                // afterwards.
                atfz(koVector, MasterFXVectorField(koVector, knVectorEndOffset), pSrcMiddle, srcEnd);
            }

            MasterFXVectorSetField(koVector, knVectorEndOffset, MasterFXOffset(MasterFXVectorField(koVector, knVectorEndOffset), uCount));
        }

        return koVector;
    }

    /// <summary>
    /// Grows the storage to hold at least the given number of master fxs
    /// </summary>
    internal static unsafe void MasterFXVectorGrow(avh* koVector, uint uMinCapacity)
    {
        // Storage only grows when the request exceeds the current capacity, and growth never
        // shrinks the list.
        if (uMinCapacity > MasterFXVectorCapacity(koVector))
        {
            uint uBytes = MasterFXVectorRoundCapacity(koVector, uMinCapacity) * kuMasterFXSize;
            CMasterFX* pStorage = (CMasterFX*)@new(uBytes);

            // The end is rebuilt from the new storage before the old begin is deleted. The old
            // begin is read again from the field, so this order matters.
            MasterFXVectorSetField(koVector, knVectorEndOffset, atgj(koVector, pStorage, MasterFXVectorField(koVector, knVectorBeginOffset), MasterFXVectorField(koVector, knVectorEndOffset)));
            delete(MasterFXVectorField(koVector, knVectorBeginOffset));
            MasterFXVectorSetField(koVector, knVectorBeginOffset, pStorage);
            MasterFXVectorSetField(koVector, knVectorStorageEndOffset, (CMasterFX*)((byte*)pStorage + uBytes));
        }
    }

    /// <summary>
    /// Gets the number of master fxs the storage can hold
    /// </summary>
    internal static unsafe uint MasterFXVectorCapacity(avh* koVector)
    {
        return MasterFXCount(MasterFXVectorField(koVector, knVectorBeginOffset), MasterFXVectorField(koVector, knVectorStorageEndOffset));
    }

    /// <summary>
    /// Checks whether a pointer is an element of the list
    /// </summary>
    internal static unsafe bool MasterFXVectorIsValidElement(avh* koVector, CMasterFX* sample)
    {
        // End is excluded, so an empty list has no valid element.
        return sample >= MasterFXVectorField(koVector, knVectorBeginOffset)
            && sample < MasterFXVectorField(koVector, knVectorEndOffset);
    }

    /// <summary>
    /// Allocates storage for master fxs
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorAllocate(avh* koVector, uint uNumObjects)
    {
        return (CMasterFX*)@new(uNumObjects * kuMasterFXSize);
    }

    /// <summary>
    /// Assigns master fxs going backwards
    /// </summary>
    internal static unsafe CMasterFX* MasterFXVectorCopyBackward(avh* koVector, CMasterFX* dst, CMasterFX* srcBegin, CMasterFX* srcEnd)
    {
        // Here srcBegin is the upper bound. The loop walks down from it until it reaches srcEnd,
        // and dst is the upper end of the destination.
        if (srcBegin != srcEnd)
        {
            CMasterFX* pSrc = srcBegin;
            do
            {
                dst = MasterFXBack(dst, 1u);
                pSrc = MasterFXBack(pSrc, 1u);
                atqu(dst, pSrc);
            } while (pSrc != srcEnd);
        }

        return dst;
    }

    /// <summary>
    /// Rounds a capacity up to a power of two
    /// </summary>
    internal static unsafe uint MasterFXVectorRoundCapacity(avh* koVector, uint uReqCapacity)
    {
        // A request of 0 or 1 gives 1. A request of 5 gives 8.
        uint uCapacity = 1u;
        while (uCapacity < uReqCapacity)
        {
            uCapacity = uCapacity * 2u;
        }

        return uCapacity;
    }

    /// <summary>
    /// Initializes a real time data descriptor
    /// </summary>
    internal static unsafe TPRealTDataStructureDescriptor* RealTimeDescriptorInit(TPRealTDataStructureDescriptor* pDescriptor)
    {
        *(byte*)pDescriptor = 255;
        return pDescriptor;
    }

    /// <summary>
    /// Detects the identifier in the track descriptors
    /// </summary>
    internal static unsafe bool RealTimeDataHasIdentifier(SPRealTData* pRealTData)
    {
        bool bFound = false;
        byte* pIdentifier = (byte*)pRealTData + 568;

        // This checks four track descriptors, 260 bytes apart from offset 568, and stops at the
        // first match.
        for (int nTrack = 0; !bFound && nTrack < 4; nTrack++)
        {
            bFound = *(int*)pIdentifier == 2038366224;
            pIdentifier += 260;
        }

        return bFound;
    }

    /// <summary>
    /// Sets the real time data flag to its default
    /// </summary>
    internal static unsafe void RealTimeDataSetDefaultFlag(SPRealTData* pRealTData)
    {
        *((byte*)pRealTData + 1656) = kqb;
    }

    /// <summary>
    /// Checks whether a track lies within the bounds
    /// </summary>
    internal static bool IsTrackInRange(ushort wTrack, uint uLowerBound, uint uUpperBound)
    {
        // A lower bound of 0 leaves only the upper check, because an unsigned track is never
        // negative.
        if (uLowerBound == 0u)
        {
            return wTrack <= uUpperBound;
        }

        // Both bounds are inclusive.
        return wTrack <= uUpperBound && wTrack >= uLowerBound;
    }

    /// <summary>
    /// Initializes a real time object
    /// </summary>
    internal static unsafe CPRealT* RealTimeConstruct(CPRealT* pRealT)
    {
        *(sbyte*)pRealT = 3;
        *(sbyte*)((byte*)pRealT + 1) = 0;
        *(sbyte*)((byte*)pRealT + 2) = 0;
        // The real time data starts 4 bytes into the object, after the three header bytes.
        atgt((SPRealTData*)((byte*)pRealT + 4));
        return pRealT;
    }

    /// <summary>
    /// Deserializes a real time object
    /// </summary>
    internal static unsafe bool RealTimeDeserialize(CPRealT* pRealT, CDMStream* roDMStream)
    {
        return atgz((SPRealTData*)((byte*)pRealT + 4), roDMStream);
    }

    /// <summary>
    /// Serializes a real time object (not supported)
    /// </summary>
    internal static unsafe bool RealTimeSerialize(CPRealT* pRealT, CDMStream* roDMStream)
    {
        return false;
    }

    /// <summary>
    /// Copies real time data
    /// </summary>
    internal static unsafe void RealTimeDataAssign(SPRealTData* pRealTData, SPRealTData* rktPRealTData)
    {
        byte* pDst = (byte*)pRealTData;
        byte* pSrc = (byte*)rktPRealTData;

        atyb((SGeneralInfo*)pDst, (SGeneralInfo*)pSrc);
        atyp((SGenParams*)(pDst + 48), (SGenParams*)(pSrc + 48));
        atzc((SInputSetUp*)(pDst + 60), (SInputSetUp*)(pSrc + 60));
        atzp((SEnsemble*)(pDst + 65), (SEnsemble*)(pSrc + 65));
        auac((SScale*)(pDst + 80), (SScale*)(pSrc + 80));

        // There are four fx descriptors of 88 bytes from offset 96.
        for (int nIndex = 0; nIndex < 4; nIndex++)
        {
            atru((SFxDescriptor*)(pDst + 96 + nIndex * 88), (SFxDescriptor*)(pSrc + 96 + nIndex * 88));
        }

        auaq((SArrgParams*)(pDst + 448), (SArrgParams*)(pSrc + 448));

        // There are four pads of 17 bytes from offset 456.
        for (int nIndex = 0; nIndex < 4; nIndex++)
        {
            atsp((SPad*)(pDst + 456 + nIndex * 17), (SPad*)(pSrc + 456 + nIndex * 17));
        }

        // There are four switches of 8 bytes from offset 524.
        for (int nIndex = 0; nIndex < 4; nIndex++)
        {
            aubf((SSwitch*)(pDst + 524 + nIndex * 8), (SSwitch*)(pSrc + 524 + nIndex * 8));
        }

        // There are four track parameter blocks of 260 bytes from offset 556, the same block used
        // by the track processing below.
        for (int nIndex = 0; nIndex < 4; nIndex++)
        {
            atbx((STrackParams*)(pDst + 556 + nIndex * 260), (STrackParams*)(pSrc + 556 + nIndex * 260));
        }

        atth((SUserDB*)(pDst + 1596), (SUserDB*)(pSrc + 1596));
        // The master fx list is copied element by element rather than by pointer, so the two data
        // objects never share storage.
        MasterFXVectorAssign((avh*)(pDst + 1640), (avh*)(pSrc + 1640));
        *(pDst + 1656) = *(pSrc + 1656);
    }

    /// <summary>
    /// Prepares the track parameters of real time data
    /// </summary>
    internal static unsafe void RealTimeDataPrepareTrackParams(SPRealTData* pRealTData)
    {
        // This prepares tracks 0 to 4 of the parameter block at offset 556.
        atuc((STrackParams*)((byte*)pRealTData + 556), 0u, 4u);
    }

    /// <summary>
    /// Processes the track parameters of real time data
    /// </summary>
    internal static unsafe void RealTimeDataProcessTrackParams(SPRealTData* pRealTData)
    {
        // Same range as the prepare step.
        atud((STrackParams*)((byte*)pRealTData + 556), 0u, 4u);
    }

    private static unsafe CInsertFX* InsertFXVectorField(avg* koVector, int nOffset)
    {
        // Vector pointers are stored as 32-bit ints at fixed offsets, so this layout only holds in
        // a 32-bit process. The same applies to MasterFXVectorSetField.
        return (CInsertFX*)*(int*)((byte*)koVector + nOffset);
    }

    private static unsafe CMasterFX* MasterFXVectorField(avh* koVector, int nOffset)
    {
        return (CMasterFX*)*(int*)((byte*)koVector + nOffset);
    }

    private static unsafe void MasterFXVectorSetField(avh* koVector, int nOffset, CMasterFX* pValue)
    {
        *(int*)((byte*)koVector + nOffset) = (int)pValue;
    }

    private static unsafe CMasterFX* MasterFXOffset(CMasterFX* pFX, uint uCount)
    {
        return (CMasterFX*)((byte*)pFX + uCount * kuMasterFXSize);
    }

    private static unsafe CMasterFX* MasterFXBack(CMasterFX* pFX, uint uCount)
    {
        return (CMasterFX*)((byte*)pFX - uCount * kuMasterFXSize);
    }

    private static unsafe uint MasterFXCount(CMasterFX* pBegin, CMasterFX* pEnd)
    {
        // Counts are whole 76-byte elements. A partial remainder is dropped.
        return (uint)(((byte*)pEnd - (byte*)pBegin) / kuMasterFXSize);
    }

    private static unsafe CMasterFX* MasterFXConstructRange(CMasterFX* pDst, CMasterFX* pSrcBegin, CMasterFX* pSrcEnd)
    {
        for (CMasterFX* pSrc = pSrcBegin; pSrc != pSrcEnd; pSrc = MasterFXOffset(pSrc, 1u))
        {
            // A null destination skips construction, but the pointer still advances, so the
            // returned end stays consistent.
            if (pDst != null)
            {
                atgb(pDst, pSrc);
            }

            pDst = MasterFXOffset(pDst, 1u);
        }

        return pDst;
    }
}
