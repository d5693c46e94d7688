/*
 * Pointer-level helpers for a vector of 3-byte chunk-info records (iterator step, capacity, growth
 * and allocation), plus fixed-offset copy, compare and init routines for effect, pad, transpose,
 * module-config and style records. Effect settings move between three layouts: runtime objects
 * (CInsertFX/CMasterFX), data records (CIFXData/CMFXData) and SFxDescriptor. In the runtime and
 * descriptor layouts the 16-bit effect type keeps a flag in its top bit, while data records split
 * it into a flag byte at 1 and a 15-bit int at 4. The signed byte at offset 74 of an insert data
 * record is held one higher in the runtime and descriptor layouts.
 */
using System.Runtime.InteropServices;
using TChunkInfo = DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo.TChunkInfo;
using CInsertFX = DrariVio.Z110A.V1_00.CInsertFX;
using CMasterFX = DrariVio.Z110A.V1_00.CMasterFX;
using FxPackData = DrariVio.Z110A.V1_00.FxPackData;
using SPadPreset = DrariVio.Z110A.V1_00.SPadPreset;
using SPStyleData = DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData;
using SPRealTData = DrariVio.Z110A.V1_00.XFoMan.CPRealT.SPRealTData;
using SModuleConfig = DrariVio.Z110A.V1_00.XFoMan.SModuleConfig;
using SDKFamiliesParams = DrariVio.Z110A.V1_00.XFoMan.SDKFamiliesParams;
using SMasterTransposeParams = DrariVio.Z110A.V1_00.XFoMan.SMasterTransposeParams;
using SFxDescriptor = DrariVio.Z110A.V1_00.XFoMan.SFxDescriptor;
using SPad = DrariVio.Z110A.V1_00.XFoMan.SPad;
using SUserDBData = DrariVio.Z110A.V1_00.XFoMan.SUserDBData;

internal partial class Module1 {
    // Largest number of 3-byte chunk infos that fit in the address space
    private const uint MaxChunkInfoCount = 1431655765u;

    /// <summary>
    /// Count of effect parameter bytes copied or compared as one block: at offset 8 in runtime
    /// objects and data records, 24 in descriptors and 2 in FxPackData.
    /// </summary>
    private const int FxParamsLength = 64;

    /// <summary>
    /// Bytes 1, 3, 7, 8, 9 and 10 are not listed, so two parameter sets that differ only there
    /// compare equal.
    /// </summary>
    private static readonly int[] DKFamiliesParamsComparedOffsets = { 0, 2, 4, 5, 6, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21 };

    /// <summary>
    /// Copies forward one byte at a time; a count of zero or less copies nothing.
    /// </summary>
    private static unsafe void CopyBytes(byte* destination, byte* source, int count) {
        for (int index = 0; index < count; index++) {
            destination[index] = source[index];
        }
    }

    /// <summary>
    /// The iterator holds an element address as a 32-bit int, so adding 3 steps to the next 3-byte
    /// record.
    /// </summary>
    internal static unsafe std.auy* IncrementChunkInfoIterator(std.auy* iterator) {
        *(int*)iterator += 3;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ChunkInfoIteratorEquals(std.auy* iterator, std.auy* other) {
        // Equal only when both iterators hold the same stored address.
        return *(int*)iterator == *(int*)other;
    }

    internal static unsafe TChunkInfo* ChunkInfoAddressOf(TChunkInfo* value) {
        return value;
    }

    /// <summary>
    /// The vector stores three 32-bit addresses: first element at 0, end of used elements at 4, end
    /// of storage at 8.
    /// </summary>
    internal static unsafe uint ChunkInfoVectorUnusedCapacity(std.aux* vector) {
        byte* fields = (byte*)vector;
        // Example: used end 0x100C and storage end 0x1018 give 12 bytes, so 4 free records.
        return (uint)((*(int*)(fields + 8) - *(int*)(fields + 4)) / 3);
    }

    internal static unsafe uint ChunkInfoVectorMaxSize(std.aux* vector) {
        return MaxChunkInfoCount;
    }

    /// <summary>
    /// Growth adds half the current capacity, then takes whichever is larger, that or the requested
    /// count.
    /// </summary>
    internal static unsafe uint ChunkInfoVectorGrowTo(std.aux* vector, uint count) {
        uint capacity = ChunkInfoVectorCapacity(vector);
        uint half = capacity >> 1;
        // Example: capacity 10 gives 15, so a request for 12 returns 15 and a request for 20
        // returns 20. When adding half would pass MaxChunkInfoCount, grown becomes 0 and the
        // requested count alone is returned.
        uint grown = MaxChunkInfoCount - half < capacity ? 0u : half + capacity;
        return grown >= count ? grown : count;
    }

    /// <summary>
    /// Intentionally empty; the two iterators are not compared.
    /// </summary>
    internal static unsafe void CheckChunkInfoIteratorCompatibility(std.auy* iterator, std.auy* other) {
    }

    internal static unsafe uint ChunkInfoVectorCapacity(std.aux* vector) {
        byte* fields = (byte*)vector;
        return (uint)((*(int*)(fields + 8) - *(int*)fields) / 3);
    }

    /// <summary>
    /// A count of zero returns null without allocating.
    /// </summary>
    private static unsafe TChunkInfo* AllocateChunkInfoMemory(uint count) {
        void* memory = null;
        if (count != 0u) {
            // Larger counts skip allocation, so memory stays null and the failure branch runs. The
            // limit makes count * 3 at most 4294967295, which still fits in a uint.
            if (count <= MaxChunkInfoCount) {
                memory = @new(count * 3u);
            }
            // Reached for an over-limit count or a failed allocation; ayta is called and null is
            // returned.
            if (memory == null) {
                ayta();
                return null;
            }
        }
        return (TChunkInfo*)memory;
    }

    /// <summary>
    /// The allocator argument is unused; sizing and failure handling come from
    /// AllocateChunkInfoMemory.
    /// </summary>
    internal static unsafe TChunkInfo* AllocateChunkInfos(std.avc* allocator, uint count) {
        return AllocateChunkInfoMemory(count);
    }

    internal static unsafe uint ChunkInfoAllocatorMaxSize(std.avc* allocator) {
        return MaxChunkInfoCount;
    }

    internal static unsafe TChunkInfo* WrapAllocateChunkInfos(std.auz* allocator, uint count) {
        return AllocateChunkInfoMemory(count);
    }

    internal static unsafe uint ChunkInfoAllocatorTraitsMaxSize(std.auz* allocator) {
        return MaxChunkInfoCount;
    }

    internal static unsafe uint ChunkInfoWrapAllocatorMaxSize(std.auz* allocator) {
        return MaxChunkInfoCount;
    }

    internal static unsafe TChunkInfo* ChunkInfoUnfancy(TChunkInfo* value) {
        return value;
    }

    internal static unsafe TChunkInfo* ChunkInfoForward(TChunkInfo* argument) {
        return argument;
    }

    internal static unsafe TChunkInfo* ChunkInfoMove(TChunkInfo* value) {
        return value;
    }

    internal static unsafe TChunkInfo* AllocateChunkInfoArray(uint count, TChunkInfo* typeHint) {
        return AllocateChunkInfoMemory(count);
    }

    internal static unsafe TChunkInfo* UninitializedMoveChunkInfos(TChunkInfo* first, TChunkInfo* last, TChunkInfo* destination, std.avc* allocator) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // Delegates to atpm with a default non-scalar pointer tag and a null extra argument.
        return atpm(first, last, destination, allocator, null, tag);
    }

    /// <summary>
    /// Returns null whatever pointer is passed.
    /// </summary>
    internal static unsafe TChunkInfo* GetNullChunkInfo(TChunkInfo* value) {
        return null;
    }

    /// <summary>
    /// Clears only the byte at offset 2876; the rest of the style data is left as is.
    /// </summary>
    internal static unsafe void ResetStyleDataState(SPStyleData* styleData) {
        *((byte*)styleData + 2876) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRealTimeDataIndexValid(SPRealTData* realTimeData) {
        // Valid when the byte at 1656 is below kqb, compared as unsigned values.
        return *((byte*)realTimeData + 1656) < (uint)kqb;
    }

    /// <summary>
    /// Zero counts as valid by the check above only when kqb is greater than zero.
    /// </summary>
    internal static unsafe void ResetRealTimeDataIndex(SPRealTData* realTimeData) {
        *((byte*)realTimeData + 1656) = 0;
    }

    /// <summary>
    /// Packs the arguments into a 20-byte layout. The two pointers are stored as 32-bit ints, so
    /// this layout assumes 32-bit addresses.
    /// </summary>
    internal static unsafe SModuleConfig* InitModuleConfig(SModuleConfig* config, EControlFunc* pktFunctionsForProgrammableSwitchArray, int kiFunctionsForProgrammableSwitchArraySize, byte kbyNumberOfMasterFX_GroupA, byte kbyNumberOfMasterFX_GroupB, byte kbyNumberOfInsertFXPerTrack, byte kbyNumberOfInsertFXPerDrumFamily, void* pChunkVerRelArray, sbyte* pcStartupPerformanceName) {
        byte* fields = (byte*)config;
        *(int*)fields = (int)pktFunctionsForProgrammableSwitchArray;
        *(int*)(fields + 4) = kiFunctionsForProgrammableSwitchArraySize;
        fields[8] = kbyNumberOfMasterFX_GroupA;
        fields[9] = kbyNumberOfMasterFX_GroupB;
        fields[10] = kbyNumberOfInsertFXPerTrack;
        fields[11] = kbyNumberOfInsertFXPerDrumFamily;
        *(int*)(fields + 12) = (int)pChunkVerRelArray;
        *(int*)(fields + 16) = (int)pcStartupPerformanceName;
        return config;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DKFamiliesParamsEquals(SDKFamiliesParams* familiesParams, SDKFamiliesParams* rktDKFamiliesParams) {
        byte* left = (byte*)familiesParams;
        byte* right = (byte*)rktDKFamiliesParams;
        foreach (int offset in DKFamiliesParamsComparedOffsets) {
            if (left[offset] != right[offset]) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runtime-to-runtime copy of every field used here, including the int at 76 that the
    /// master-effect copy does not carry.
    /// </summary>
    internal static unsafe void AssignInsertFX(CInsertFX* insertFX, CInsertFX* rkoInsert) {
        byte* target = (byte*)insertFX;
        byte* source = (byte*)rkoInsert;
        target[4] = source[4];
        target[72] = source[72];
        target[73] = source[73];
        *(int*)(target + 76) = *(int*)(source + 76);
        *(short*)(target + 6) = *(short*)(source + 6);
        CopyBytes(target + 8, source + 8, FxParamsLength);
    }

    /// <summary>
    /// The data record's int type at 4 is cut to 16 bits, and its flag byte at 1 is not read, so
    /// bit 15 comes only from the int itself.
    /// </summary>
    internal static unsafe void AssignInsertFX(CInsertFX* insertFX, CIFXData* rktFx) {
        byte* target = (byte*)insertFX;
        byte* source = (byte*)rktFx;
        target[4] = source[0];
        target[72] = source[72];
        *(sbyte*)(target + 73) = (sbyte)(*(sbyte*)(source + 74) + 1);
        *(int*)(target + 76) = *(int*)(source + 76);
        *(short*)(target + 6) = (short)*(int*)(source + 4);
        CopyBytes(target + 8, source + 8, FxParamsLength);
    }

    /// <summary>
    /// Splits the packed type. Example: 0x8005 (short −32763) gives the int 5 and flag byte 1, and
    /// 0x0005 gives 5 and flag 0.
    /// </summary>
    internal static unsafe void StoreInsertFXToData(CInsertFX* insertFX, CIFXData* roIFX) {
        byte* source = (byte*)insertFX;
        byte* target = (byte*)roIFX;
        short packedType = *(short*)(source + 6);
        target[0] = source[4];
        *(int*)(target + 4) = packedType & 0x7FFF;
        target[1] = (byte)(packedType < 0 ? 1 : 0);
        target[72] = source[72];
        *(sbyte*)(target + 74) = (sbyte)((sbyte)source[73] - 1);
        *(int*)(target + 76) = *(int*)(source + 76);
        CopyBytes(target + 8, source + 8, FxParamsLength);
        // Written after the copy, so byte 73 of the data record always ends as 255.
        target[73] = 255;
    }

    /// <summary>
    /// Same as the insert copy, except that no int at 76 is copied.
    /// </summary>
    internal static unsafe void AssignMasterFX(CMasterFX* masterFX, CMasterFX* rkoInsert) {
        byte* target = (byte*)masterFX;
        byte* source = (byte*)rkoInsert;
        target[4] = source[4];
        target[72] = source[72];
        target[73] = source[73];
        *(short*)(target + 6) = *(short*)(source + 6);
        CopyBytes(target + 8, source + 8, FxParamsLength);
    }

    internal static unsafe void AssignMasterFX(CMasterFX* masterFX, CMFXData* rktFx) {
        byte* target = (byte*)masterFX;
        byte* source = (byte*)rktFx;
        target[4] = source[0];
        target[72] = source[72];
        target[73] = source[73];
        // Only a flag byte of exactly 1 sets bit 15. Example: type 5 with flag 1 becomes 0x8005,
        // while flag 2 leaves 0x0005.
        int flagBit = source[1] != 1 ? 0 : 0x8000;
        *(short*)(target + 6) = unchecked((short)(*(int*)(source + 4) | flagBit));
        CopyBytes(target + 8, source + 8, FxParamsLength);
    }

    /// <summary>
    /// Inverse of the data-record overload above: top bit to byte 1, low 15 bits to the int at 4,
    /// and bytes 72 and 73 copied unchanged.
    /// </summary>
    internal static unsafe void StoreMasterFXToData(CMasterFX* masterFX, CMFXData* roMFX) {
        byte* source = (byte*)masterFX;
        byte* target = (byte*)roMFX;
        short packedType = *(short*)(source + 6);
        target[0] = source[4];
        *(int*)(target + 4) = packedType & 0x7FFF;
        target[1] = (byte)(packedType < 0 ? 1 : 0);
        target[72] = source[72];
        target[73] = source[73];
        CopyBytes(target + 8, source + 8, FxParamsLength);
    }

    /// <summary>
    /// Defaults are 6 for byte 2 and zero for bytes 0, 1, 3 and 4.
    /// </summary>
    internal static unsafe SMasterTransposeParams* InitMasterTransposeParams(SMasterTransposeParams* transposeParams) {
        byte* fields = (byte*)transposeParams;
        fields[2] = 6;
        fields[3] = 0;
        fields[4] = 0;
        fields[0] = 0;
        fields[1] = 0;
        return transposeParams;
    }

    /// <summary>
    /// Copies only bytes 0 and 1; bytes 2 to 4 of the target keep their values.
    /// </summary>
    internal static unsafe void AssignMasterTransposeParams(SMasterTransposeParams* transposeParams, SMasterTransposeParams* rktMasterTransposeParams) {
        byte* target = (byte*)transposeParams;
        byte* source = (byte*)rktMasterTransposeParams;
        target[0] = source[0];
        target[1] = source[1];
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FxPackDataEquals(FxPackData* packData, FxPackData* rktFxPackData) {
        byte* left = (byte*)packData;
        byte* right = (byte*)rktFxPackData;
        if (*(short*)left != *(short*)right) {
            return false;
        }
        for (int index = 2; index < 2 + FxParamsLength; index++) {
            if (left[index] != right[index]) {
                return false;
            }
        }
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FxDescriptorsMatchAny(SFxDescriptor* descriptor, SFxDescriptor* rktFxDescriptor) {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MasterFxDescriptorEquals(SFxDescriptor* descriptor, SFxDescriptor* rktFxDescriptor) {
        byte* left = (byte*)descriptor;
        byte* right = (byte*)rktFxDescriptor;
        return left[21] == right[21]
            && left[8] == right[8]
            && FxPackDataEquals((FxPackData*)(left + 22), (FxPackData*)(right + 22));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InsertFxDescriptorEquals(SFxDescriptor* descriptor, SFxDescriptor* rktFxDescriptor) {
        byte* left = (byte*)descriptor;
        byte* right = (byte*)rktFxDescriptor;
        return *(int*)(left + 16) == *(int*)(right + 16)
            && left[8] == right[8]
            && FxPackDataEquals((FxPackData*)(left + 22), (FxPackData*)(right + 22));
    }

    /// <summary>
    /// Fills only the master-related descriptor fields (8, 20, 21, 22 and 24 on); bytes 9, 12 and
    /// 16 keep their old values.
    /// </summary>
    internal static unsafe void AssignFxDescriptor(SFxDescriptor* descriptor, CMFXData* rktFx) {
        byte* target = (byte*)descriptor;
        byte* source = (byte*)rktFx;
        target[8] = source[0];
        target[20] = source[72];
        target[21] = source[73];
        *(short*)(target + 22) = (short)*(int*)(source + 4);
        CopyBytes(target + 24, source + 8, FxParamsLength);
    }

    /// <summary>
    /// Refreshes only the type and parameters; bytes 8, 20 and 21 are left alone.
    /// </summary>
    internal static unsafe void UpdateFxDescriptorParams(SFxDescriptor* descriptor, CMFXData* rkoMFX) {
        byte* target = (byte*)descriptor;
        byte* source = (byte*)rkoMFX;
        *(short*)(target + 22) = (short)*(int*)(source + 4);
        CopyBytes(target + 24, source + 8, FxParamsLength);
    }

    /// <summary>
    /// The int at 12 receives the data record's signed byte at 74 plus one, e.g. −1 becomes 0.
    /// Bytes 20 and 21 are not written.
    /// </summary>
    internal static unsafe void AssignFxDescriptor(SFxDescriptor* descriptor, CIFXData* rktFx) {
        byte* target = (byte*)descriptor;
        byte* source = (byte*)rktFx;
        target[8] = source[0];
        target[9] = source[72];
        *(int*)(target + 12) = *(sbyte*)(source + 74) + 1;
        *(int*)(target + 16) = *(int*)(source + 76);
        *(short*)(target + 22) = (short)*(int*)(source + 4);
        CopyBytes(target + 24, source + 8, FxParamsLength);
    }

    /// <summary>
    /// Recovers the flag and 15-bit type from the descriptor's packed short, as in the runtime
    /// stores.
    /// </summary>
    internal static unsafe void StoreFxDescriptorToMasterFXData(SFxDescriptor* descriptor, CMFXData* roMFX) {
        byte* source = (byte*)descriptor;
        byte* target = (byte*)roMFX;
        short packedType = *(short*)(source + 22);
        target[0] = source[8];
        *(int*)(target + 4) = packedType & 0x7FFF;
        target[1] = (byte)(packedType < 0 ? 1 : 0);
        target[72] = source[20];
        target[73] = source[21];
        CopyBytes(target + 8, source + 24, FxParamsLength);
    }

    /// <summary>
    /// The int at 12 is cut to a signed byte and then decreased by one, reversing the +1 from
    /// AssignFxDescriptor.
    /// </summary>
    internal static unsafe void StoreFxDescriptorToInsertFXData(SFxDescriptor* descriptor, CIFXData* roIFX) {
        byte* source = (byte*)descriptor;
        byte* target = (byte*)roIFX;
        short packedType = *(short*)(source + 22);
        target[0] = source[8];
        *(int*)(target + 4) = packedType & 0x7FFF;
        target[1] = (byte)(packedType < 0 ? 1 : 0);
        target[72] = source[9];
        *(sbyte*)(target + 74) = (sbyte)((sbyte)*(int*)(source + 12) - 1);
        *(int*)(target + 76) = *(int*)(source + 16);
        CopyBytes(target + 8, source + 24, FxParamsLength);
    }

    /// <summary>
    /// Bytes 0 to 2 become 255 and bytes 14 to 16 become 8, 0, 0; ResetPadParams then sets bytes 3
    /// to 13.
    /// </summary>
    internal static unsafe SPad* InitPad(SPad* pad) {
        byte* fields = (byte*)pad;
        fields[0] = 255;
        fields[1] = 255;
        fields[2] = 255;
        fields[14] = 8;
        fields[15] = 0;
        fields[16] = 0;
        ResetPadParams(pad);
        return pad;
    }

    /// <summary>
    /// Touches only bytes 3 to 13; bytes 0 to 2 and 14 onward keep their values.
    /// </summary>
    internal static unsafe void ResetPadParams(SPad* pad) {
        byte* fields = (byte*)pad;
        fields[3] = 100;
        fields[4] = 64;
        fields[5] = 127;
        fields[6] = 127;
        fields[7] = 0;
        fields[8] = 0;
        fields[9] = 0;
        fields[10] = 0;
        fields[11] = 0;
        fields[12] = 0;
        fields[13] = 90;
    }

    /// <summary>
    /// Copies 14 bytes. The leading three are skipped when both pointers are the same; bytes 3 to
    /// 13 are always copied, and bytes from 14 on never are.
    /// </summary>
    private static unsafe void CopyPadFields(byte* target, byte* source) {
        if (target != source) {
            CopyBytes(target, source, 3);
        }
        CopyBytes(target + 3, source + 3, 11);
    }

    internal static unsafe void AssignPad(SPad* pad, SPad* rktPad) {
        CopyPadFields((byte*)pad, (byte*)rktPad);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PadEquals(SPad* pad, SPad* rktPad) {
        // adjn compares the leading three-byte part before bytes 3 to 13 are checked one by one;
        // bytes 14 onward are ignored.
        if (!adjn((STriplet*)pad, (STriplet*)rktPad)) {
            return false;
        }
        byte* left = (byte*)pad;
        byte* right = (byte*)rktPad;
        for (int index = 3; index <= 13; index++) {
            if (left[index] != right[index]) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The arguments are swapped relative to AssignPad: the preset is the destination and the pad
    /// is the source.
    /// </summary>
    internal static unsafe void StorePadToPreset(SPad* pad, SPadPreset* rtPadPreset) {
        CopyPadFields((byte*)rtPadPreset, (byte*)pad);
    }

    internal static unsafe SUserDBData* InitUserDBData(SUserDBData* userDBData) {
        // All initialization is done by attd; the same pointer is returned.
        attd(userDBData);
        return userDBData;
    }
}
