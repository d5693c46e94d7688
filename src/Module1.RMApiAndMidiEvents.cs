/*
 * Provides a resource-manager API surface over a CRMApiImplWin32 pointer, byte-order helpers, and
 * accessors that read and write fixed byte offsets inside unmanaged MIDI event, encoder, style and
 * pattern structures. Nearly every RMApi_ method returns a fixed value without reading its
 * arguments; RMApi_GetResult is the exception and returns a pointer into the instance itself. The
 * event helpers pack code, track and two data bytes into one 32-bit word, and the top bit of that
 * word marks data held behind the pointer at offset 4. Encoder helpers share a running tick at
 * offset 8, which Encoder_AddEvents advances and MemEncoder_AddEventsAt turns from absolute to
 * relative form. Offsets and 4-byte pointer strides assume the 32-bit little-endian layout these
 * structures are read with.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Narrow-path overload (sbyte*); the next one takes a UTF-16 path (char*). Both return 0
    /// without opening the file, touching the filters or calling back poOwner, so a caller sees the
    /// same result whatever path it passes.
    /// </summary>
    internal static unsafe int RMApi_LoadFile(CRMApiImplWin32* self, sbyte* pkcFilePath, cdb* rkoFilters, cdc* kpkoBankOffsets, [MarshalAs(UnmanagedType.U1)] bool kbUseMemoryCache, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_LoadFile(CRMApiImplWin32* self, char* pkwcFilePath, cdb* rkoFilters, cdc* kpkoBankOffsets, [MarshalAs(UnmanagedType.U1)] bool kbUseMemoryCache, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    /// <summary>
    /// Load and release by family, bank and position both return 0; no resource table is consulted,
    /// so repeated or unmatched release calls behave the same as matched ones.
    /// </summary>
    internal static unsafe int RMApi_LoadResource(CRMApiImplWin32* self, byte byFamily, byte byBank, byte byPosition, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_ReleaseResource(CRMApiImplWin32* self, byte byFamily, byte byBank, byte byPosition)
    {
        return 0;
    }

    /// <summary>
    /// Four ReadResList overloads differ only in narrow or UTF-16 path and in list type (cdd with
    /// bank offsets, or cde without); all return 0 and leave rkoResList as it was.
    /// </summary>
    internal static unsafe int RMApi_ReadResList(CRMApiImplWin32* self, sbyte* pkcFilePath, cdd* rkoResList, cdc* kpkoBankOffsets, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_ReadResList(CRMApiImplWin32* self, sbyte* pkcFilePath, cde* rkoResList, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_ReadResList(CRMApiImplWin32* self, char* pkwcFilePath, cdd* rkoResList, cdc* kpkoBankOffsets, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_ReadResList(CRMApiImplWin32* self, char* pkwcFilePath, cde* rkoResList, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_CheckResource(CRMApiImplWin32* self, byte byFamily, byte byBank, byte byPosition, int iChkServerHandle, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    /// <summary>
    /// The int parameters act as flags, but both SaveResources and DeleteResources return 0 without
    /// reading them, so every combination gives the same result.
    /// </summary>
    internal static unsafe int RMApi_SaveResources(CRMApiImplWin32* self, sbyte* pkcSrcFile, sbyte* pkcDestFile, int kbIsDestSystemFile, cdf* rkoSaveList, CRMApiCallBack* poOwner, int kbDestroyAllResInDestFile, int kbMergeResWithDestFile)
    {
        return 0;
    }

    internal static unsafe int RMApi_SaveResources(CRMApiImplWin32* self, char* pkwcSrcFile, char* pkwcDestFile, int kbIsDestSystemFile, cdf* rkoSaveList, CRMApiCallBack* poOwner, int kbDestroyAllResInDestFile, int kbMergeResWithDestFile)
    {
        return 0;
    }

    internal static unsafe int RMApi_DeleteResources(CRMApiImplWin32* self, sbyte* pkcSrcFile, sbyte* pkcDestFile, int kbIsDestSystemFile, cdg* rkoDeleteList, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_DeleteResources(CRMApiImplWin32* self, char* pkwcSrcFile, char* pkwcDestFile, int kbIsDestSystemFile, cdg* rkoDeleteList, CRMApiCallBack* poOwner)
    {
        return 0;
    }

    internal static unsafe int RMApi_CheckFile(CRMApiImplWin32* self, sbyte* pkcFile, byte kbyAttributesToIgnore)
    {
        return 0;
    }

    internal static unsafe int RMApi_CheckFile(CRMApiImplWin32* self, char* pkwcFile, byte kbyAttributesToIgnore)
    {
        return 0;
    }

    /// <summary>
    /// Returns an address inside the instance, 76 bytes past self, rather than a copy, so the
    /// CRMResult lives exactly as long as self and shows any later writes to that region.
    /// </summary>
    internal static unsafe CRMResult* RMApi_GetResult(CRMApiImplWin32* self)
    {
        return (CRMResult*)((byte*)self + 76);
    }

    /// <summary>
    /// Both ResetResult and SetResult have empty bodies, so the region RMApi_GetResult points at is
    /// not changed through them.
    /// </summary>
    internal static unsafe void RMApi_ResetResult(CRMApiImplWin32* self)
    {
    }

    internal static unsafe void RMApi_SetResult(CRMApiImplWin32* self, CRMResult* rkoResult)
    {
    }

    /// <summary>
    /// Returns -1 for every converter, so no id is ever handed out; UnregisterConverter and
    /// GetConverterCount in turn return 0.
    /// </summary>
    internal static unsafe int RMApi_RegisterConverter(CRMApiImplWin32* self, CResConvBase* poConv)
    {
        return -1;
    }

    internal static unsafe int RMApi_UnregisterConverter(CRMApiImplWin32* self, int iConvID)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetConverterCount(CRMApiImplWin32* self)
    {
        return 0;
    }

    /// <summary>
    /// First and next id both return -1, so a loop that starts at GetFirstConverterId and stops on
    /// -1 runs zero times, and GetConverter returns null for any id.
    /// </summary>
    internal static unsafe int RMApi_GetFirstConverterId(CRMApiImplWin32* self)
    {
        return -1;
    }

    internal static unsafe int RMApi_GetNextConverterId(CRMApiImplWin32* self, int iConvID)
    {
        return -1;
    }

    internal static unsafe CResConvBase* RMApi_GetConverter(CRMApiImplWin32* self, int iConvID)
    {
        return null;
    }

    /// <summary>
    /// Returns the static pointer jbz whatever family is asked for; GetFileName and
    /// GetGroupExtension hand back the same pointer.
    /// </summary>
    internal static unsafe sbyte* RMApi_GetFamilyName(CRMApiImplWin32* self, byte byFamily)
    {
        return jbz;
    }

    /// <summary>
    /// Returns 255 for any name, the same byte that Triplet_IsValid and NstPattern_IsValid treat as
    /// marking an invalid entry.
    /// </summary>
    internal static unsafe byte RMApi_GetFamilyId(CRMApiImplWin32* self, sbyte* pkcFamilyName)
    {
        return 255;
    }

    internal static unsafe uint RMApi_GetGroupCount(CRMApiImplWin32* self, byte byFamily)
    {
        return 0u;
    }

    /// <summary>
    /// Family, bank and position counts all return uint.MaxValue, while GetGroupCount returns 0, so
    /// a caller iterating groups sees none.
    /// </summary>
    internal static unsafe uint RMApi_GetFamilyCount(CRMApiImplWin32* self)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint RMApi_GetBankCount(CRMApiImplWin32* self)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint RMApi_GetPositionCount(CRMApiImplWin32* self)
    {
        return uint.MaxValue;
    }

    internal static unsafe void RMApi_GetGroupRelativePath(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos, std.cl* rsRelativePath)
    {
    }

    internal static unsafe void RMApi_GetGroupRelativePath(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos, std.cx* rwsRelativePath)
    {
    }

    internal static unsafe uint RMApi_GetBankBase(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return 0u;
    }

    internal static unsafe uint RMApi_GetBankBase(CRMApiImplWin32* self, byte byFamily)
    {
        return 0u;
    }

    internal static unsafe uint RMApi_GetGroupBankCount(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return 0u;
    }

    /// <summary>
    /// First bank, last bank, group position count, absolute bank and bank group all return
    /// uint.MaxValue; GetBankBase and GetGroupBankCount return 0.
    /// </summary>
    internal static unsafe uint RMApi_GetGroupFirstBank(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint RMApi_GetGroupLastBank(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return uint.MaxValue;
    }

    internal static unsafe sbyte* RMApi_GetFileName(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos, int* rbIsPrefix)
    {
        return jbz;
    }

    internal static unsafe void RMApi_GetFileName(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos, int* rbIsPrefix, std.cx* rwsFileName)
    {
    }

    internal static unsafe uint RMApi_GetGroupPositionCount(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return uint.MaxValue;
    }

    internal static unsafe sbyte* RMApi_GetGroupExtension(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return jbz;
    }

    internal static unsafe void RMApi_GetGroupExtension(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos, std.cx* rwsExt)
    {
    }

    internal static unsafe int RMApi_IsGroupHidden(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return 0;
    }

    internal static unsafe int RMApi_IsGroupSystem(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return 0;
    }

    internal static unsafe int RMApi_IsGroupMultiFile(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_IsResourceLocked(CRMApiImplWin32* self, STriplet* kroRes)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_IsGroupProtected(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_IsGroupProtected(CRMApiImplWin32* self, byte byFamily, sbyte* pkcGroupName)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_IsBankProtected(CRMApiImplWin32* self, byte byFamily, byte byAbsBank)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_SetGroupProtected(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos, [MarshalAs(UnmanagedType.U1)] bool bProtected)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_SetGroupProtected(CRMApiImplWin32* self, byte byFamily, sbyte* pkcGroupName, [MarshalAs(UnmanagedType.U1)] bool bProtected)
    {
        return false;
    }

    internal static unsafe uint RMApi_GetAbsBank(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos, byte byRelBank)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint RMApi_GetBankGroup(CRMApiImplWin32* self, byte byFamily, byte byAbsBank)
    {
        return uint.MaxValue;
    }

    internal static unsafe int RMApi_GetBankPath(CRMApiImplWin32* self, byte byFamily, byte byAbsBank, std.cl* rsPath)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetBankPath(CRMApiImplWin32* self, byte byFamily, byte byAbsBank, std.cx* rwsPath)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetBankPath(CRMApiImplWin32* self, sbyte* pkcGroupPath, byte byFamily, byte byAbsBank, std.cl* rsPath)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetBankPath(CRMApiImplWin32* self, sbyte* pkcGroupPath, byte byFamily, byte byAbsBank, std.cx* rwsPath)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetBankPath(CRMApiImplWin32* self, char* pkwcGroupPath, byte byFamily, byte byAbsBank, std.cx* rwsPath)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetFileName(CRMApiImplWin32* self, byte byFamily, byte byAbsBank, std.cl* roFileName)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetFileName(CRMApiImplWin32* self, byte byFamily, byte byAbsBank, std.cx* rwsFileName)
    {
        return 0;
    }

    /// <summary>
    /// Alias lookups report failure (false) and a count of 0, and SetAliasRootPath stores nothing,
    /// so a later GetAliasRootPath still returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_GetAliasRootPath(CRMApiImplWin32* self, sbyte* pkcAlias, std.cx* rwsRootPath)
    {
        return false;
    }

    internal static unsafe void RMApi_SetAliasRootPath(CRMApiImplWin32* self, sbyte* pkcAlias, char* pkwcRootPath, [MarshalAs(UnmanagedType.U1)] bool bIsStatic)
    {
    }

    internal static unsafe uint RMApi_GetAliasCount(CRMApiImplWin32* self)
    {
        return 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RMApi_GetAlias(CRMApiImplWin32* self, uint uiIndexZeroBased, std.cl* rsAlias, std.cx* rwsRootPath, bool* rbIsStatic)
    {
        return false;
    }

    internal static unsafe void RMApi_GetSuperGroups(CRMApiImplWin32* self, sbyte* pkcAlias, std.cdh* roSuperGroups)
    {
    }

    internal static unsafe void RMApi_GetBankGroups(CRMApiImplWin32* self, sbyte* pkcAlias, std.cdi* roBankGroups)
    {
    }

    internal static unsafe int RMApi_GetFamilyFromPath(CRMApiImplWin32* self, char* pkwcPath)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetFamilyFromExtension(CRMApiImplWin32* self, char* pkwcExt)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetFamilyFromExtension(CRMApiImplWin32* self, sbyte* pkcExt)
    {
        return 0;
    }

    internal static unsafe int RMApi_GetGroupType(CRMApiImplWin32* self, byte byFamily, uint uiGroupPos)
    {
        return -1;
    }

    /// <summary>
    /// Always reports version 2; GetDefaultGroup below returns uint.MaxValue for every family.
    /// </summary>
    internal static unsafe byte RMApi_GetVersion(CRMApiImplWin32* self)
    {
        return 2;
    }

    internal static unsafe uint RMApi_GetDefaultGroup(CRMApiImplWin32* self, byte byFamily)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Fills a two-slot scope: the implementation pointer at offset 0 and the name pointer at
    /// offset 4, which assumes 4-byte pointers. Both are stored as given, so they must outlive the
    /// scope.
    /// </summary>
    internal static unsafe kx* ApiScope_Construct(kx* self, CRMApi* rImpl, sbyte* pName)
    {
        *(CRMApi**)self = rImpl;
        *(sbyte**)((byte*)self + 4) = pName;
        return self;
    }

    /// <summary>
    /// An entry counts as valid when its first byte is anything but 255.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Triplet_IsValid(STriplet* self)
    {
        return *(byte*)self != 255;
    }

    /// <summary>
    /// Compares as many bytes as the first range holds, so the second range must be at least that
    /// long; an empty first range gives length 0 and memcmp returns 0, so the result is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RangeEquals(byte* _First1, byte* _Last1, byte* _First2)
    {
        return memcmp(_First1, _First2, (uint)(_Last1 - _First1)) == 0;
    }

    /// <summary>
    /// Copies the four leading bytes one by one, then the two std.cl members at offsets 4 and 28
    /// through vfe and the std.gx at offset 52 through apmw.
    /// </summary>
    internal static unsafe void SerializableTriplet_CopyFrom(CSerializableTriplet* self, CSerializableTriplet* krOther)
    {
        byte* target = (byte*)self;
        byte* source = (byte*)krOther;
        target[0] = source[0];
        target[3] = source[3];
        target[2] = source[2];
        target[1] = source[1];
        // The std.cl members are 24 bytes apart (4 and 28), and the std.gx follows at 52.
        vfe((std.cl*)(target + 4), (std.cl*)(source + 4));
        vfe((std.cl*)(target + 28), (std.cl*)(source + 28));
        apmw((std.gx*)(target + 52), (std.gx*)(source + 52));
    }

    /// <summary>
    /// Compares the same fields CopyFrom copies, in the same order, so two triplets equal after a
    /// copy as long as vfe and apmw reproduce what wgu and apnd compare.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SerializableTriplet_Equals(CSerializableTriplet* self, CSerializableTriplet* krOther)
    {
        byte* left = (byte*)self;
        byte* right = (byte*)krOther;
        // Short-circuits on the four cheap byte compares before calling wgu and apnd; wgu must
        // return 0 for a match.
        return left[0] == right[0]
            && left[3] == right[3]
            && left[2] == right[2]
            && left[1] == right[1]
            && wgu((std.cl*)(left + 4), (std.cl*)(right + 4)) == 0
            && wgu((std.cl*)(left + 28), (std.cl*)(right + 28)) == 0
            && apnd((std.gx*)(left + 52), (std.gx*)(right + 52));
    }

    /// <summary>
    /// Returns self so assignments can be chained.
    /// </summary>
    internal static unsafe CSerializableTriplet* SerializableTriplet_Assign(CSerializableTriplet* self, CSerializableTriplet* krOther)
    {
        // When an object is assigned to itself the copy is skipped, so it is left untouched.
        if (self != krOther)
        {
            SerializableTriplet_CopyFrom(self, krOther);
        }
        return self;
    }

    /// <summary>
    /// Calls uvm on rOut first, then passes vun the std.gx at offset 52 with start 0 and a length
    /// equal to the difference of its first two ints.
    /// </summary>
    internal static unsafe void SerializableTriplet_GetData(CSerializableTriplet* self, std.cx* rOut)
    {
        uvm(rOut);
        std.gx* data = (std.gx*)((byte*)self + 52);
        int* bounds = (int*)data;
        // For a byte vector whose two bounds are 1000 and 1012, the length passed is 12.
        vun(data, 0u, (uint)(bounds[1] - bounds[0]), rOut);
    }

    /// <summary>
    /// Stores the strategy in the static jch, so one strategy is shared by every triplet; the
    /// pointer is kept as given and no null check is made.
    /// </summary>
    internal static unsafe void SerializableTriplet_SetStrategy(IDeserializableTripletStrategy* pStrategy)
    {
        jch = pStrategy;
    }

    /// <summary>
    /// Adds the std.gx byte count (end minus start, at offsets 56 and 52) to the int at offset 16
    /// within each std.cl (absolute offsets 20 and 44), plus 10.
    /// </summary>
    internal static unsafe uint SerializableTriplet_GetSize(CSerializableTriplet* self)
    {
        byte* p = (byte*)self;
        // Example: bounds 1000 and 1005 give 5, ints 2 and 3 at offsets 20 and 44, so the size is
        // 5 + 3 + 2 + 10 = 20.
        return (uint)(*(int*)(p + 56) + *(int*)(p + 44) + *(int*)(p + 20) - *(int*)(p + 52) + 10);
    }

    /// <summary>
    /// Uses the same formula as SerializableTriplet_GetSize; a change to one must be made to the
    /// other for the two to stay in agreement.
    /// </summary>
    internal static unsafe uint SerializableTriplet_GetSerializedSize(CSerializableTriplet* self)
    {
        byte* p = (byte*)self;
        return (uint)(*(int*)(p + 56) + *(int*)(p + 44) + *(int*)(p + 20) - *(int*)(p + 52) + 10);
    }

    /// <summary>
    /// Treats the first two ints of the vector as its bounds; equal bounds mean zero bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ByteVector_IsEmpty(std.gx* self)
    {
        return *(int*)self == *((int*)self + 1);
    }

    /// <summary>
    /// Empty body; the allocator comparisons below return fixed results (NotEquals false, Equals
    /// true), so any two allocators are treated as interchangeable.
    /// </summary>
    internal static unsafe void Allocator_Construct(std.th* self, std.tj* other)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Allocator_NotEquals(std.tj* _Left, std.tj* _Right)
    {
        return false;
    }

    /// <summary>
    /// Uses memmove, so the source and destination ranges may overlap. Returns the end of the
    /// written range so calls can be chained; _Last must not precede _First.
    /// </summary>
    internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest)
    {
        int count = (int)(_Last - _First);
        memmove(_Dest, _First, (uint)count);
        return _Dest + count;
    }

    /// <summary>
    /// Same byte copy as CopyBytes; self is not read, and the return value points just past the
    /// last byte written at _Ptr.
    /// </summary>
    internal static unsafe byte* ByteVector_MoveBytes(std.gx* self, byte* _First, byte* _Last, byte* _Ptr)
    {
        uint count = (uint)(int)(_Last - _First);
        return (byte*)memmove(_Ptr, _First, count) + (int)count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Allocator_Equals(std.tj* _Left, std.tj* _Right)
    {
        return true;
    }

    internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest, std._Scalar_ptr_iterator_tag iteratorTag)
    {
        int count = (int)(_Last - _First);
        memmove(_Dest, _First, (uint)count);
        return _Dest + count;
    }

    /// <summary>
    /// Copies raw bytes with memmove and returns the end of the destination range; the allocator
    /// argument is not used.
    /// </summary>
    internal static unsafe byte* UninitializedCopyBytes(byte* _First, byte* _Last, byte* _Dest, std.tj* _Al)
    {
        uint count = (uint)(int)(_Last - _First);
        return (byte*)memmove(_Dest, _First, count) + (int)count;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.tg* Allocator_Assign(std.tg* self, std.tg* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Allocator_Equals(std.tg* left, std.tg* right)
    {
        return true;
    }

    internal static unsafe byte* UninitializedCopyBytes(byte* _First, byte* _Last, byte* _Dest, std.tj* allocator, std._Scalar_ptr_iterator_tag iteratorTag)
    {
        uint count = (uint)(int)(_Last - _First);
        return (byte*)memmove(_Dest, _First, count) + (int)count;
    }

    /// <summary>
    /// Returns the pointer stored in the first slot of the buffer.
    /// </summary>
    internal static unsafe byte* Buffer_GetData(std.sy* self)
    {
        return *(byte**)self;
    }

    /// <summary>
    /// Swaps the two bytes: 0x1234 becomes 0x3412. Working in ushort makes the right shift fill
    /// with zeros rather than the sign bit.
    /// </summary>
    internal static short SwapBytes(short ss)
    {
        ushort value = (ushort)ss;
        return (short)(value << 8 | value >> 8);
    }

    /// <summary>
    /// Reverses all four bytes. The masks only look different from a plain byte-by-byte swap; the
    /// trace below shows the result is the same.
    /// </summary>
    internal static int SwapBytes(int si)
    {
        uint value = (uint)si;
        // Trace for 0x11223344: (0x3300 | 0x33440000) << 8 = 0x44330000 and (0x220000 | 0x1122) >>
        // 8 = 0x2211, which OR to 0x44332211.
        return (int)((value & 65280u | value << 16) << 8 | (value & 16711680u | value >> 16) >> 8);
    }

    /// <summary>
    /// Swaps each element in place. A null buffer or a count of 0 leaves memory alone; any other
    /// count must not exceed the buffer.
    /// </summary>
    internal static unsafe void SwapBytes(ushort* pBuffer, uint NumElements)
    {
        // Testing for zero before the do-while matters: the loop body runs at least once, and with
        // a count of 0 the decrement would wrap to uint.MaxValue.
        if (pBuffer != null && 0u < NumElements)
        {
            uint remaining = NumElements;
            do
            {
                ushort value = *pBuffer;
                *pBuffer = (ushort)((ushort)(value << 8) | value >> 8);
                pBuffer++;
                remaining--;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Signed variant of the in-place swap; each element is widened to ushort first so the shift
    /// does not carry in sign bits.
    /// </summary>
    internal static unsafe void SwapBytes(short* pBuffer, uint NumElements)
    {
        if (pBuffer != null && 0u < NumElements)
        {
            uint remaining = NumElements;
            do
            {
                ushort value = (ushort)*pBuffer;
                *pBuffer = (short)(value << 8 | value >> 8);
                pBuffer++;
                remaining--;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// In-place four-byte reversal using the same expression as SwapBytes(int), applied element by
    /// element.
    /// </summary>
    internal static unsafe void SwapBytes(uint* pBuffer, uint NumElements)
    {
        if (pBuffer != null && 0u < NumElements)
        {
            uint remaining = NumElements;
            do
            {
                uint value = *pBuffer;
                *pBuffer = (value & 16711680u | value >> 16) >> 8 | (value & 65280u | value << 16) << 8;
                pBuffer++;
                remaining--;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Signed in-place four-byte reversal; each element is treated as uint so the right shifts fill
    /// with zeros.
    /// </summary>
    internal static unsafe void SwapBytes(int* pBuffer, uint NumElements)
    {
        if (pBuffer != null && 0u < NumElements)
        {
            uint remaining = NumElements;
            do
            {
                uint value = (uint)*pBuffer;
                *pBuffer = (int)((value & 16711680u | value >> 16) >> 8 | (value & 65280u | value << 16) << 8);
                pBuffer++;
                remaining--;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Calls apoh on the string first, then returns whatever aqcg reports for the UTF-16 input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KString_AssignUcs2(DrariVio.Omega.String.kstring* self, char* UCS2_array)
    {
        apoh(self);
        return aqcg(self, UCS2_array);
    }

    /// <summary>
    /// Reads the int at offset 24; KString_GetLength reads a separate field at offset 16, so the
    /// two counts can differ.
    /// </summary>
    internal static unsafe uint KString_GetCharCount(DrariVio.Omega.String.kstring* self)
    {
        return (uint)*(int*)((byte*)self + 24);
    }

    /// <summary>
    /// Reads the int at offset 16, the same relative offset SerializableTriplet_GetSize reads
    /// inside each of its std.cl members.
    /// </summary>
    internal static unsafe uint KString_GetLength(DrariVio.Omega.String.kstring* self)
    {
        return (uint)*(int*)((byte*)self + 16);
    }

    /// <summary>
    /// Treats the kstring as a std.cl and calls uvs with true and 0.
    /// </summary>
    internal static unsafe void KString_Clear(DrariVio.Omega.String.kstring* self)
    {
        uvs((std.cl*)self, true, 0u);
    }

    internal static DrariVio.Omega.Utils.ETextFileEncoding KString_GetDefaultEncoding()
    {
        return DrariVio.Omega.Utils.ETextFileEncoding.UTF8;
    }

    /// <summary>
    /// The protocol goes in byte 0 and the other bytes are left as they were.
    /// </summary>
    internal static unsafe void ProgramChange_SetProtocol(CFullProgramChange* self, EMIDIProtocol a_Protocol)
    {
        *(sbyte*)self = (sbyte)a_Protocol;
    }

    /// <summary>
    /// Byte layout: 0 protocol, 1 bank MSB, 2 bank LSB, 3 program number.
    /// </summary>
    internal static unsafe void ProgramChange_Set(CFullProgramChange* self, EMIDIProtocol a_Protocol, byte a_BankMSB, byte a_BankLSB, byte a_Number)
    {
        byte* p = (byte*)self;
        *(sbyte*)p = (sbyte)a_Protocol;
        p[1] = a_BankMSB;
        p[2] = a_BankLSB;
        p[3] = a_Number;
    }

    /// <summary>
    /// The protocol byte is not checked; only the three number bytes must differ from 255.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProgramChange_IsValid(CFullProgramChange* self)
    {
        byte* p = (byte*)self;
        // Example: bank MSB 0, LSB 255, number 5 is invalid because byte 2 is 255.
        return p[1] != 255 && p[2] != 255 && p[3] != 255;
    }

    /// <summary>
    /// pvObject points at out-of-line event data; this clears bit 7 of the byte three bytes before
    /// it, the same step Event_Release takes for an event flagged as holding such data.
    /// </summary>
    internal static unsafe void Event_ReleaseData(void* pvObject)
    {
        // The header byte sits before the data, so pvObject must be the exact data pointer and not
        // an offset into it.
        byte* header = (byte*)pvObject - 3;
        *header = (byte)(*header & 127);
    }

    /// <summary>
    /// Writes 15 into the packed word: code 15, while track, data1 and data2 are 0, so the high
    /// flag bit is clear and the event counts as holding inline data.
    /// </summary>
    internal static unsafe CEvent* Event_Construct(CEvent* self)
    {
        *(int*)self = 15;
        return self;
    }

    /// <summary>
    /// Packs little-endian: byte 0 code, byte 1 track, byte 2 data, byte 3 zero. So Event_GetCode,
    /// Event_GetTrack and Event_GetData1 read back exactly these values.
    /// </summary>
    internal static unsafe void Event_Set(CEvent* self, byte byCode, byte byTrack, byte byData)
    {
        *(int*)self = (byData << 8 | byTrack) << 8 | byCode;
    }

    /// <summary>
    /// data2 is masked to 7 bits so bit 31 of the word, the flag Event_Release and Event_GetData
    /// test for out-of-line data, always stays clear. Example: data2 200 is stored as 72.
    /// </summary>
    internal static unsafe void Event_Set(CEvent* self, byte byCode, byte byTrack, byte byData1, byte byData2)
    {
        *(int*)self = (((byData2 & 127) << 8 | byData1) << 8 | byTrack) << 8 | byCode;
    }

    internal static unsafe void Event_SetCode(CEvent* self, byte byCode)
    {
        *(byte*)self = byCode;
    }

    internal static unsafe void Event_SetTrack(CEvent* self, byte byTrack)
    {
        ((byte*)self)[1] = byTrack;
    }

    internal static unsafe void Event_SetData1(CEvent* self, byte byData)
    {
        ((byte*)self)[2] = byData;
    }

    /// <summary>
    /// Masking to 7 bits keeps the out-of-line data flag in bit 7 of byte 3 clear, just as
    /// Event_Set does.
    /// </summary>
    internal static unsafe void Event_SetData2(CEvent* self, byte byData)
    {
        ((byte*)self)[3] = (byte)(byData & 127);
    }

    internal static unsafe byte Event_GetCode(CEvent* self)
    {
        // The low byte of the word is byte 0 on little-endian layout, matching Event_SetCode.
        return (byte)*(int*)self;
    }

    internal static unsafe byte Event_GetTrack(CEvent* self)
    {
        return (byte)(*(uint*)self >> 8);
    }

    /// <summary>
    /// Reads the ushort at offset 2 and keeps its low byte, which on little-endian layout is byte 2
    /// (data1).
    /// </summary>
    internal static unsafe byte Event_GetData1(CEvent* self)
    {
        return (byte)*(ushort*)((byte*)self + 2);
    }

    internal static unsafe byte Event_GetData2(CEvent* self)
    {
        return ((byte*)self)[3];
    }

    /// <summary>
    /// Only an event with bit 31 set has a data pointer at offset 4; for it, bit 7 of the byte
    /// three bytes before that data is cleared, as in Event_ReleaseData. Inline events are left
    /// alone.
    /// </summary>
    internal static unsafe void Event_Release(CEvent* self)
    {
        // Bit 31 is the top bit of byte 3; Event_Set and Event_SetData2 never set it.
        if ((*(int*)self & int.MinValue) != 0)
        {
            byte* data = *(byte**)((byte*)self + 4);
            data[-3] = (byte)(data[-3] & 127);
        }
    }

    /// <summary>
    /// Reads byte 1, the same byte Event_GetTrack returns, so a meta event keeps its type where
    /// other events keep their track.
    /// </summary>
    internal static unsafe EMetaEventType Event_GetMetaType(CEvent* self)
    {
        return (EMetaEventType)((byte*)self)[1];
    }

    /// <summary>
    /// Takes 15 bits from bytes 2 and 3 together and drops bit 31, the out-of-line flag; lengths
    /// range from 0 to 32767.
    /// </summary>
    internal static unsafe int Event_GetDataLength(CEvent* self)
    {
        // Example: bytes 2 and 3 holding 0x10 and 0x81 give 0x8110 & 0x7FFF = 0x0110, a length of
        // 272, with the flag set.
        return *(ushort*)((byte*)self + 2) & 32767;
    }

    /// <summary>
    /// With the flag set, offset 4 holds a pointer to the data; without it, the data bytes sit at
    /// offset 4 inside the event itself.
    /// </summary>
    internal static unsafe byte* Event_GetData(CEvent* self)
    {
        if ((*(int*)self & int.MinValue) != 0)
        {
            return *(byte**)((byte*)self + 4);
        }
        return (byte*)self + 4;
    }

    /// <summary>
    /// Prepends the chain head..tail to the free list at offset 4 without walking it, so head and
    /// tail must be non-null and the tail must be reachable from the head.
    /// </summary>
    internal static unsafe void EventsPool_ReleaseList(CEventsPool* self, CLinkedEvent* poListHead, CLinkedEvent* poListTail)
    {
        // Interrupts stay disabled across both writes so nothing sees the free list while the tail
        // already points to the old head but the head is not yet updated.
        HAL_DisableInterrupts();
        // The tail's next pointer (offset 8) is linked to the old free-list head before the head
        // is replaced; reversing the order would lose the old free list.
        CLinkedEvent** freeList = (CLinkedEvent**)((byte*)self + 4);
        *(CLinkedEvent**)((byte*)poListTail + 8) = *freeList;
        *freeList = poListHead;
        HAL_EnableInterrupts();
    }

    /// <summary>
    /// Returns the event just linked, so calls can be chained along a list.
    /// </summary>
    internal static unsafe CLinkedEvent* LinkedEvent_SetNext(CLinkedEvent* self, CLinkedEvent* poEvent)
    {
        *(CLinkedEvent**)((byte*)self + 8) = poEvent;
        return poEvent;
    }

    /// <summary>
    /// Unlinks the rest of the list from self and returns it; self's next becomes null.
    /// </summary>
    internal static unsafe CLinkedEvent* LinkedEvent_DetachNext(CLinkedEvent* self)
    {
        CLinkedEvent** next = (CLinkedEvent**)((byte*)self + 8);
        CLinkedEvent* detached = *next;
        *next = null;
        return detached;
    }

    internal static unsafe CLinkedEvent* LinkedEvent_GetNext(CLinkedEvent* self)
    {
        return *(CLinkedEvent**)((byte*)self + 8);
    }

    /// <summary>
    /// The tick at offset 8 is a running sum of the deltas passed to Encoder_AddEvents.
    /// </summary>
    internal static unsafe uint Encoder_GetCurrentTick(CEncoderBase* self)
    {
        return (uint)*(int*)((byte*)self + 8);
    }

    /// <summary>
    /// Advances the running tick by tDeltaTick before any check, so the tick moves even when the
    /// call returns 0. When the int at offset 16 is positive, aqen runs first and aqel encodes;
    /// otherwise aqek encodes.
    /// </summary>
    internal static unsafe int Encoder_AddEvents(CEncoderBase* self, uint tDeltaTick, CLinkedEvent* kroEvents)
    {
        // Offsets: 8 is the running tick, 16 selects the path, 28 gets the tick the events are
        // encoded at.
        byte* p = (byte*)self;
        *(int*)(p + 8) = *(int*)(p + 8) + (int)tDeltaTick;
        uint currentTick = (uint)*(int*)(p + 8);
        // A result of 0 from aqen ends the call with 0 before offset 28 is written or any event is
        // encoded.
        if (*(int*)(p + 16) > 0)
        {
            if (aqen(self) == 0)
            {
                return 0;
            }
            // The tick is read again after aqen, so any change aqen makes to offset 8 is what goes
            // to offset 28 and to aqel.
            uint flushedTick = (uint)*(int*)(p + 8);
            *(int*)(p + 28) = (int)flushedTick;
            return aqel(self, flushedTick, kroEvents);
        }
        *(int*)(p + 28) = (int)currentTick;
        return aqek(self, currentTick, kroEvents);
    }

    /// <summary>
    /// Returns the start pointer at offset 52; EncoderProp_GetSize measures from it to the end
    /// pointer at 56.
    /// </summary>
    internal static unsafe byte* EncoderProp_GetBuffer(CEncoderProp* self)
    {
        return *(byte**)((byte*)self + 52);
    }

    /// <summary>
    /// Size is end minus start, so it is 0 when no bytes have been written.
    /// </summary>
    internal static unsafe int EncoderProp_GetSize(CEncoderProp* self)
    {
        byte* p = (byte*)self;
        return *(int*)(p + 56) - *(int*)(p + 52);
    }

    /// <summary>
    /// Returns 1 only when the int at offset 60 is 0 and the one at offset 52 is not; otherwise 0.
    /// </summary>
    internal static unsafe int DecProp_IsReady(CDecProp* self)
    {
        byte* p = (byte*)self;
        return *(int*)(p + 60) == 0 && *(int*)(p + 52) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Same end-minus-start count as EncoderProp_GetSize over offsets 56 and 52.
    /// </summary>
    internal static unsafe uint MemEncoder_GetSize(CMemEncoder* self)
    {
        byte* p = (byte*)self;
        return (uint)(*(int*)(p + 56) - *(int*)(p + 52));
    }

    internal static unsafe byte* MemEncoder_GetBuffer(CMemEncoder* self)
    {
        return *(byte**)((byte*)self + 52);
    }

    /// <summary>
    /// Clears the int at offset 100, then returns the buffer start. The pointers at 52 and 56 are
    /// not touched, so MemEncoder_GetBuffer and MemEncoder_GetSize still report the same buffer.
    /// </summary>
    internal static unsafe byte* MemEncoder_DetachBuffer(CMemEncoder* self)
    {
        byte* p = (byte*)self;
        *(int*)(p + 100) = 0;
        return *(byte**)(p + 52);
    }

    /// <summary>
    /// Turns an absolute tick into a delta from the running tick at offset 8. Example: running tick
    /// 480 and tAbsTick 960 give a delta of 480, so the running tick ends at 960.
    /// </summary>
    internal static unsafe void MemEncoder_AddEventsAt(CMemEncoder* self, uint tAbsTick, CLinkedEvent* roEvent)
    {
        Encoder_AddEvents((CEncoderBase*)self, tAbsTick - (uint)*(int*)((byte*)self + 8), roEvent);
    }

    /// <summary>
    /// Shifts 1536 right by byte 1: byte 1 = 2 gives 384 and 3 gives 192. From 11 on the result is
    /// 0, and C# masks the shift count to its low 5 bits.
    /// </summary>
    internal static unsafe uint TimeSign_GetBeatTicks(CTimeSign* self)
    {
        return (uint)(1536 >> ((byte*)self)[1]);
    }

    /// <summary>
    /// Beat ticks times the count in byte 0. Example: byte 0 = 3, byte 1 = 2 gives 384 * 3 = 1152;
    /// a count of 0 gives 0.
    /// </summary>
    internal static unsafe uint TimeSign_GetBarTicks(CTimeSign* self)
    {
        byte* p = (byte*)self;
        return (uint)((1536 >> p[1]) * p[0]);
    }

    /// <summary>
    /// Any nonzero byte 17 counts as looping.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NstPattern_IsLoop(CNstPattern* self)
    {
        return ((byte*)self)[17] != 0;
    }

    /// <summary>
    /// Same invalid marker as Triplet_IsValid: 255 in byte 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NstPattern_IsValid(CNstPattern* self)
    {
        return *(byte*)self != 255;
    }

    /// <summary>
    /// Pattern layout: length at 4, data size at 8, data pointer at 12, channel at 16, loop flag at
    /// 17.
    /// </summary>
    internal static unsafe byte* NstPattern_GetData(CNstPattern* self)
    {
        return *(byte**)((byte*)self + 12);
    }

    internal static unsafe uint NstPattern_GetDataSize(CNstPattern* self)
    {
        return (uint)*(int*)((byte*)self + 8);
    }

    internal static unsafe uint NstPattern_GetLength(CNstPattern* self)
    {
        return (uint)*(int*)((byte*)self + 4);
    }

    internal static unsafe byte NstPattern_GetChannel(CNstPattern* self)
    {
        return ((byte*)self)[16];
    }

    /// <summary>
    /// Chord-variation length is the int at offset 4, read and written directly by the getter and
    /// setter.
    /// </summary>
    internal static unsafe uint NstChordVar_GetLength(CNstChordVar* self)
    {
        return (uint)*(int*)((byte*)self + 4);
    }

    internal static unsafe void NstChordVar_SetLength(CNstChordVar* self, uint tNrTicks)
    {
        *(int*)((byte*)self + 4) = (int)tNrTicks;
    }

    /// <summary>
    /// The data size at offset 168 and the pointer at 172 are separate fields; nothing here keeps
    /// them consistent.
    /// </summary>
    internal static unsafe uint NstChordVar_GetDataSize(CNstChordVar* self)
    {
        return (uint)*(int*)((byte*)self + 168);
    }

    internal static unsafe byte* NstChordVar_GetData(CNstChordVar* self)
    {
        return *(byte**)((byte*)self + 172);
    }

    /// <summary>
    /// Fills 13 bytes with fixed starting values; the structure must be at least 13 bytes long.
    /// </summary>
    internal static unsafe TNstTrkInit* NstTrkInit_Construct(TNstTrkInit* self)
    {
        byte* p = (byte*)self;
        p[0] = 100;
        p[1] = 0;
        p[2] = 0;
        p[3] = 0;
        p[4] = 21;
        p[5] = 108;
        p[6] = 0;
        p[7] = 0;
        p[8] = 0;
        p[9] = 0;
        p[10] = 0;
        p[11] = 0;
        p[12] = 4;
        return self;
    }

    /// <summary>
    /// The counts are single bytes, pattern count at 146 and chord-variation count at 145, so each
    /// is at most 255.
    /// </summary>
    internal static unsafe byte NstStyleElem_GetPatternCount(CNstStyleElem* self)
    {
        return ((byte*)self)[146];
    }

    internal static unsafe byte NstStyleElem_GetChordVarCount(CNstStyleElem* self)
    {
        return ((byte*)self)[145];
    }

    /// <summary>
    /// Style elements are pointers in 4-byte slots starting at offset 72; bySeNr 2 reads offset 80.
    /// The index is not range-checked.
    /// </summary>
    internal static unsafe CNstStyleElem* NstStyle_GetStyleElem(CNstStyle* self, byte bySeNr)
    {
        return *(CNstStyleElem**)((byte*)self + 72 + bySeNr * 4);
    }

    /// <summary>
    /// Looks up the style element the same way, then passes it and byCvNr to aqfx.
    /// </summary>
    internal static unsafe CNstChordVar* NstStyle_GetChordVar(CNstStyle* self, byte bySeNr, byte byCvNr)
    {
        return aqfx(*(CNstStyleElem**)((byte*)self + 72 + bySeNr * 4), byCvNr);
    }

    /// <summary>
    /// Chains the element lookup, aqfx and aqfn.
    /// </summary>
    internal static unsafe CNstPattern* NstStyle_GetPattern(CNstStyle* self, byte bySeNr, byte byCvNr, byte byPNr)
    {
        return aqfn(aqfx(*(CNstStyleElem**)((byte*)self + 72 + bySeNr * 4), byCvNr), byPNr);
    }

    /// <summary>
    /// The data pointer lives at offset 8 and the size at offset 12.
    /// </summary>
    internal static unsafe byte* ChunkNav_GetData(CChunkNav* self)
    {
        return *(byte**)((byte*)self + 8);
    }

    internal static unsafe uint ChunkNav_GetSize(CChunkNav* self)
    {
        return (uint)*(int*)((byte*)self + 12);
    }

    /// <summary>
    /// When the int at offset 132 is 1, the channel comes from a per-pattern byte table in self
    /// starting at offset 136 (byPNr 3 reads offset 139). Otherwise it comes from byte 16 of the
    /// pattern, as NstPattern_GetChannel does.
    /// </summary>
    internal static unsafe byte NstPaIfc_GetPatternChannel(CNstPaIfc* self, CNstPattern* roNstPattern, byte byPNr)
    {
        byte* p = (byte*)self;
        // Only the exact value 1 selects the table; any other value falls back to the pattern's
        // own channel.
        if (*(int*)(p + 132) == 1)
        {
            return p[byPNr + 136];
        }
        return ((byte*)roNstPattern)[16];
    }

    /// <summary>
    /// The version is a plain int at offset 148, stored and returned unchanged.
    /// </summary>
    internal static unsafe void NstPaIfc_SetVersion(CNstPaIfc* self, int iVersion)
    {
        *(int*)((byte*)self + 148) = iVersion;
    }

    internal static unsafe int NstPaIfc_GetVersion(CNstPaIfc* self)
    {
        return *(int*)((byte*)self + 148);
    }
}
