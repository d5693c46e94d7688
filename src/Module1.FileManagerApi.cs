/*
 * Static functions in the partial class Module1 stand in for the methods of native-layout objects:
 * each takes its object as an explicit self pointer, such as CZ for text, CApiBase for the API
 * lifetime, and CFMApiImplWin32 for the file-manager entry points. Real work is done only in a few
 * places: the CZ accessors read raw fields at fixed byte offsets, the wide-character memory
 * helpers feed the char-traits wrappers, and FMExtractDrive copies a drive prefix. The other entry
 * points return a fixed value without reading their arguments: 0, false or null through default,
 * -1 for unit handles, or EFMApiReturn.NotSupported. None of them writes to an out pointer, fills
 * a list or invokes a callback passed to it, and none keeps state between calls, so no call order
 * is needed.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns 0 for every message value and does not read self.
    /// </summary>
    internal static unsafe int HandleGlobalMessage(CGlobalObjectBase* self, uint uniqueMessage)
    {
        return default;
    }

    /// <summary>
    /// Returns 0 without touching self, so initialisation has no effect that a later call could
    /// observe.
    /// </summary>
    internal static unsafe int ApiInitialize(CApiBase* self)
    {
        return default;
    }

    /// <summary>
    /// Like ApiInitialize, this returns 0 and changes nothing, so calling it before or after any
    /// other entry point makes no difference.
    /// </summary>
    internal static unsafe int ApiTerminate(CApiBase* self)
    {
        return default;
    }

    /// <summary>
    /// Treats the first pointer-sized field of the CZ object as the text pointer and returns it
    /// unchanged. The characters are not copied, so the result points into storage that CZ owns and
    /// is valid only while that storage is.
    /// </summary>
    internal static unsafe sbyte* GetText(CZ* self)
    {
        return *(sbyte**) self;
    }

    /// <summary>
    /// Passes the text to wrh with uint.MaxValue as the third argument, then returns self so that
    /// calls can be chained.
    /// </summary>
    internal static unsafe CZ* AssignText(CZ* self, sbyte* sText)
    {
        wrh(self, sText, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// Returns a pointer into the text held at offset 0, moved forward by uiFrom characters but
    /// never past the stored length. The start is clamped, so an index that is too large gives a
    /// pointer to the end of the text instead of one past it.
    /// </summary>
    internal static unsafe sbyte* GetTextFrom(CZ* self, uint uiFrom)
    {
        // The length is read as a uint from byte offset 8 of the object, the field that follows
        // the text pointer in this layout.
        uint length = *(uint*) ((byte*) self + 8);
        // Example: with a stored length of 5, uiFrom 9 becomes 5 and the result points just past
        // the last character; uiFrom 3 is kept and points to the fourth character.
        if (uiFrom > length)
        {
            uiFrom = length;
        }

        return *(sbyte**) self + uiFrom;
    }

    /// <summary>
    /// Searches for the first _C among the next _N UTF-16 units and returns a pointer to it, or
    /// null if there is no match. The search does not stop at a zero character, so _N alone sets
    /// how far it reads.
    /// </summary>
    internal static unsafe char* wmemchr(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
    {
        // The count goes down and the pointer goes up on each pass. With _N equal to 0 the body
        // never runs and the result is null. For example, searching "abca" with _C 'c' and _N 4
        // returns a pointer to index 2.
        for (; 0 < _N; --_N, ++_S)
        {
            if (*_S == _C)
            {
                return _S;
            }
        }

        return null;
    }

    /// <summary>
    /// Compares _N UTF-16 units in order and returns at the first difference, so later units are
    /// never read. It does not stop at a zero character, and _N 0 returns 0.
    /// </summary>
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        for (; 0 < _N; --_N, ++_S1, ++_S2)
        {
            if (*_S1 != *_S2)
            {
                // Gives only the sign, as -1 or 1, never the difference of the values. Because
                // char is unsigned 16-bit, 'a' (0x61) against 0xE9 gives -1. Comparing "ab" with
                // "ac" over 2 units gives -1 at index 1.
                return *_S1 < *_S2 ? -1 : 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Forwards to wmemcmp unchanged, so the result is -1, 0 or 1 and a count of 0 compares equal.
    /// </summary>
    internal static unsafe int CharTraitsCompare(char* _First1, char* _First2, uint _Count)
    {
        return wmemcmp(_First1, _First2, _Count);
    }

    /// <summary>
    /// Finds the character that _Ch points to among the first _Count units of _First, returning a
    /// pointer to it or null.
    /// </summary>
    internal static unsafe char* CharTraitsFind(char* _First, uint _Count, char* _Ch)
    {
        // Returning before the dereference means _Ch is not read at all when the count is 0, so an
        // empty search is allowed to pass a pointer that cannot be read.
        if (_Count == 0)
        {
            return null;
        }

        return wmemchr(_First, *_Ch, _Count);
    }

    /// <summary>
    /// Compares the single characters that the two pointers point to. Nothing beyond the first unit
    /// is read, and no length or terminator is checked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharTraitsEqual(char* _Left, char* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Reinterprets self as a CGlobalObjectBase and gives it to xpz, so CApiBase must have a layout
    /// that starts with a CGlobalObjectBase for this cast to hold.
    /// </summary>
    internal static unsafe void ApiDestruct(CApiBase* self)
    {
        xpz((CGlobalObjectBase*) self);
    }

    /// <summary>
    /// Keeps no record of roConstructor, and FMUnregisterDriverFactory has nothing to remove.
    /// </summary>
    internal static unsafe void FMRegisterDriverFactory(CFMApiImplWin32* self, CFMDriverFactory* roConstructor)
    {
    }

    internal static unsafe void FMUnregisterDriverFactory(CFMApiImplWin32* self, CFMDriverFactory* roConstructor)
    {
    }

    /// <summary>
    /// Returns null for any class name, including names whose factories were passed to
    /// FMRegisterDriverFactory, since no registration is stored.
    /// </summary>
    internal static unsafe CFMDriverFactory* FMFindDriverFactory(CFMApiImplWin32* self, sbyte* pkcClassName)
    {
        return default;
    }

    /// <summary>
    /// This method and the driver-management methods after it, up to FMIsDriverRegistered, return 0
    /// whatever driver name, task or flags they are given, and do not change any state.
    /// </summary>
    internal static unsafe int FMAddDriver(CFMApiImplWin32* self, sbyte* pkcDrvName)
    {
        return default;
    }

    internal static unsafe int FMRemoveDriver(CFMApiImplWin32* self, sbyte* pkcDrvName)
    {
        return default;
    }

    internal static unsafe int FMRegisterDriver(CFMApiImplWin32* self, CFMDriverTaskBase* poDriverTask, sbyte* pkcParams)
    {
        return default;
    }

    /// <summary>
    /// The extra partition count, cache size, description and label arguments are not read, so this
    /// overload acts the same as the one that takes only pkcParams.
    /// </summary>
    internal static unsafe int FMRegisterDriver(CFMApiImplWin32* self, CFMDriverTaskBase* poDriverTask, sbyte* pkcBaseUnitName,
        int bRegisterUnits, uint dwMaxNumOfPartitions, uint uiKbCache, sbyte* pkcDescriptions, sbyte* pkcLabel)
    {
        return default;
    }

    internal static unsafe int FMDriverExists(CFMApiImplWin32* self, sbyte* pkcDrvName)
    {
        return default;
    }

    internal static unsafe int FMEnableDriver(CFMApiImplWin32* self, sbyte* pkcDrvName, int kbEnable)
    {
        return default;
    }

    internal static unsafe int FMIsDriverEnabled(CFMApiImplWin32* self, sbyte* pkcDrvName)
    {
        return default;
    }

    internal static unsafe int FMIsDriverReady(CFMApiImplWin32* self, sbyte* pkcDrvName)
    {
        return default;
    }

    internal static unsafe int FMRegisterDriver(CFMApiImplWin32* self, CFMDriverTaskBase* poDriverTask, int bRegisterUnits,
        uint dwMaxNumOfPartitions, uint uiKbCache, sbyte* pkcDescriptions, sbyte* pkcLabel)
    {
        return default;
    }

    /// <summary>
    /// bDestroyDriver is not used, so poDriverTask is neither released nor changed here.
    /// </summary>
    internal static unsafe int FMUnregisterDriver(CFMApiImplWin32* self, CFMDriverTaskBase* poDriverTask,
        [MarshalAs(UnmanagedType.U1)] bool bDestroyDriver)
    {
        return default;
    }

    internal static unsafe int FMIsDriverRegistered(CFMApiImplWin32* self, CFMDriverTaskBase* poDriverTask)
    {
        return default;
    }

    /// <summary>
    /// Returns NotSupported without reading rktPercentages. Like the two partition methods after
    /// it, it writes nothing to its out pointers, so ruiNumPartitions and rbyBusyRate keep whatever
    /// the caller stored in them before the call.
    /// </summary>
    internal static unsafe EFMApiReturn FMMakePartitions(CFMApiImplWin32* self, sbyte* pkcDrvName, EMakePartitionType keType,
        xb* rktPercentages)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMGetPartitionInfo(CFMApiImplWin32* self, sbyte* pkcDrvName, uint* ruiNumPartitions,
        byte* rbyBusyRate)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMDeletePartitions(CFMApiImplWin32* self, sbyte* pkcDrvName, uint kuiNumPartToDel)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// The 1-based and 0-based lookups both return 0 and do not write the partition number, so the
    /// out value is not defined by this call.
    /// </summary>
    internal static unsafe int FMGetPartitionNumber1Based(CFMApiImplWin32* self, g.ax* rktUnitName, uint* rdwPartitionNum1Based)
    {
        return default;
    }

    internal static unsafe int FMGetPartitionNumber0Based(CFMApiImplWin32* self, g.ax* rktUnitName, uint* rdwPartitionNum0Based)
    {
        return default;
    }

    internal static unsafe int FMGetMaxNumOfManagedPartitions(CFMApiImplWin32* self, sbyte* pkcDrvName, uint* rdwMaxNumOfManagedPartitions)
    {
        return default;
    }

    /// <summary>
    /// Returns the pointer held in efo for every handle, so all units report the same name text.
    /// </summary>
    internal static unsafe sbyte* FMGetUnitName(CFMApiImplWin32* self, int kiUnitHandle)
    {
        return efo;
    }

    /// <summary>
    /// Returns false and leaves rwsUnitName as the caller passed it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FMGetUnitName(CFMApiImplWin32* self, int kiUnitHandle, std.cx* rwsUnitName)
    {
        return default;
    }

    /// <summary>
    /// Returns -1 for every drive name; callers can read this as "no unit" because it can never be
    /// a real handle.
    /// </summary>
    internal static unsafe int FMGetUnitHandle(CFMApiImplWin32* self, g.ax* rktDrive)
    {
        return -1;
    }

    /// <summary>
    /// The std.cx overload matches the g.ax one and also returns -1.
    /// </summary>
    internal static unsafe int FMGetUnitHandle(CFMApiImplWin32* self, std.cx* rkoDrive)
    {
        return -1;
    }

    /// <summary>
    /// The status and type queries return 0 and do not write reDrvType, so the out value stays as
    /// the caller set it.
    /// </summary>
    internal static unsafe int FMGetDriverStatus(CFMApiImplWin32* self, sbyte* pkcDrvName)
    {
        return default;
    }

    internal static unsafe int FMGetDriverType(CFMApiImplWin32* self, sbyte* pkcDrvName, EDriverType* reDrvType)
    {
        return default;
    }

    internal static unsafe int FMGetDriverType(CFMApiImplWin32* self, std.cx* rkowDrvName, EDriverType* reDrvType)
    {
        return default;
    }

    /// <summary>
    /// Returns 0 without assigning rsDrvLabel, which keeps the text it had before the call.
    /// </summary>
    internal static unsafe int FMGetDriverLabel(CFMApiImplWin32* self, sbyte* pkcDrvName, CZ* rsDrvLabel)
    {
        return default;
    }

    /// <summary>
    /// None of the FMGetDriverNames overloads adds to roDriverNames, so the list the caller passes
    /// in comes back unchanged.
    /// </summary>
    internal static unsafe void FMGetDriverNames(CFMApiImplWin32* self, sbyte* pkcPrefixDrvName, std.un* roDriverNames)
    {
    }

    internal static unsafe void FMGetDriverNames(CFMApiImplWin32* self, EDriverType keType, std.un* roDriverNames)
    {
    }

    internal static unsafe void FMGetDriverNames(CFMApiImplWin32* self, std.un* roDriverNames)
    {
    }

    /// <summary>
    /// bClearVector is not checked, so the vector is neither cleared nor filled and any old entries
    /// stay in it.
    /// </summary>
    internal static unsafe int FMGetUnitNames(CFMApiImplWin32* self, sbyte* pkcDrvName, std.ku* roUnitNames,
        [MarshalAs(UnmanagedType.U1)] bool bClearVector)
    {
        return default;
    }

    internal static unsafe int FMGetUnitNames(CFMApiImplWin32* self, sbyte* pkcDrvName, xc* roUnitNames,
        [MarshalAs(UnmanagedType.U1)] bool bClearVector)
    {
        return default;
    }

    /// <summary>
    /// The filtered and description-based unit-name queries leave roUnitNames unchanged for any
    /// type, label or filter.
    /// </summary>
    internal static unsafe void FMGetUnitNamesFiltered(CFMApiImplWin32* self, EDriverType keType, xc* roUnitNames)
    {
    }

    internal static unsafe void FMGetUnitNamesFiltered(CFMApiImplWin32* self, g.wx* krtLabel, xc* roUnitNames)
    {
    }

    /// <summary>
    /// Returns 0 and writes nothing to rtUnitName for any kiHFile.
    /// </summary>
    internal static unsafe int FMGetUnitName(CFMApiImplWin32* self, g.wy* rtUnitName, int kiHFile)
    {
        return default;
    }

    internal static unsafe void FMGetUnitNamesByDescription(CFMApiImplWin32* self, CZ* rkoDriverDescription, xc* roUnitNames,
        EListFilterType keType)
    {
    }

    /// <summary>
    /// The base-unit-name and unit-name checks return 0 without reading or changing the CZ strings.
    /// </summary>
    internal static unsafe int FMGetBaseUnitName(CFMApiImplWin32* self, CZ* roBaseUnitName)
    {
        return default;
    }

    internal static unsafe int FMCheckUnitName(CFMApiImplWin32* self, CZ* rkoUnitName)
    {
        return default;
    }

    /// <summary>
    /// Each FMGetDriverName overload returns 0 and leaves its output string unchanged, whichever
    /// string type is used.
    /// </summary>
    internal static unsafe int FMGetDriverName(CFMApiImplWin32* self, g.ax* rktUnitName, CZ* roDriverName)
    {
        return default;
    }

    internal static unsafe int FMGetDriverName(CFMApiImplWin32* self, std.cl* rkoUnitName, std.cl* roDriverName)
    {
        return default;
    }

    internal static unsafe int FMGetDriverName(CFMApiImplWin32* self, std.cx* rkowUnitName, std.cx* rowDriverName)
    {
        return default;
    }

    internal static unsafe int FMGetDriverName(CFMApiImplWin32* self, std.cx* rkowUnitName, std.cl* roDriverName)
    {
        return default;
    }

    /// <summary>
    /// The two partition-support queries return 0 and do not set rbPartitionsSupported.
    /// </summary>
    internal static unsafe int FMUnitSupportsPartitions(CFMApiImplWin32* self, g.ax* rktUnitName, int* rbPartitionsSupported)
    {
        return default;
    }

    internal static unsafe int FMDriverSupportsPartitions(CFMApiImplWin32* self, sbyte* pkcDrvName, int* rbPartitionsSupported)
    {
        return default;
    }

    /// <summary>
    /// The sector count and sector size queries return 0 and leave their out values untouched, so
    /// callers must not divide by the value they read back.
    /// </summary>
    internal static unsafe int FMGetNumSectors(CFMApiImplWin32* self, sbyte* pkcDrvName, uint* rdwNumSectors)
    {
        return default;
    }

    internal static unsafe int FMGetSectorSize(CFMApiImplWin32* self, sbyte* pkcDrvName, uint* rdwSectorSize)
    {
        return default;
    }

    /// <summary>
    /// Reports false for every driver name.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FMIsDriverMounted(CFMApiImplWin32* self, sbyte* pkcDrvName)
    {
        return default;
    }

    /// <summary>
    /// Returns false and leaves rsURI unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FMGetDriverURI(CFMApiImplWin32* self, sbyte* pkcDrvName, std.cl* rsURI)
    {
        return default;
    }

    /// <summary>
    /// The description queries, both by unit and by driver, return 0 and do not write
    /// roDriverDescription or rdwNumDescriptions, whatever position is asked for.
    /// </summary>
    internal static unsafe int FMGetUnitDescription(CFMApiImplWin32* self, g.ax* rktUnitName, uint kdwDescriptionPos0Based,
        CZ* roDriverDescription)
    {
        return default;
    }

    internal static unsafe int FMGetDriverDescription(CFMApiImplWin32* self, sbyte* pkcDrvName, uint kdwDescriptionPos0Based,
        CZ* roDriverDescription)
    {
        return default;
    }

    internal static unsafe int FMGetUnitNumDescriptions(CFMApiImplWin32* self, g.ax* rktUnitName, uint* rdwNumDescriptions)
    {
        return default;
    }

    internal static unsafe int FMGetDriverNumDescriptions(CFMApiImplWin32* self, sbyte* pkcDrvName, uint* rdwNumDescriptions)
    {
        return default;
    }

    /// <summary>
    /// Mounting and unmounting a logic unit both return 0 and change no state.
    /// </summary>
    internal static unsafe int FMMountLogicUnit(CFMApiImplWin32* self, g.ax* rktLogicUnitName)
    {
        return default;
    }

    internal static unsafe int FMUnmountLogicUnit(CFMApiImplWin32* self, g.ax* rktLogicUnitName)
    {
        return default;
    }

    /// <summary>
    /// Returns 0, so callers that loop over units by count do no passes.
    /// </summary>
    internal static unsafe uint FMGetNumUnits(CFMApiImplWin32* self)
    {
        return default;
    }

    /// <summary>
    /// Returns 0 and writes nothing into pcUnitNames, even when kdwBufferLength is large enough.
    /// </summary>
    internal static unsafe uint FMGetUnitNamesBuffer(CFMApiImplWin32* self, uint kdwBufferLength, sbyte* pcUnitNames)
    {
        return default;
    }

    /// <summary>
    /// kbEnable is not stored, so FMIsEnabled still returns 0 after any call to this method.
    /// </summary>
    internal static unsafe void FMSetEnabled(CFMApiImplWin32* self, int kbEnable)
    {
    }

    internal static unsafe int FMIsEnabled(CFMApiImplWin32* self)
    {
        return default;
    }

    /// <summary>
    /// Returns the default enum value, that is the ECDMixedMode member with value 0;
    /// FMSetCDMixedMode keeps nothing, so later reads are the same.
    /// </summary>
    internal static unsafe ECDMixedMode FMGetCDMixedMode(CFMApiImplWin32* self)
    {
        return default;
    }

    internal static unsafe void FMSetCDMixedMode(CFMApiImplWin32* self, ECDMixedMode keMode)
    {
    }

    /// <summary>
    /// Both FMIsMixedCD overloads return 0 and do not write rbIsMixedCD.
    /// </summary>
    internal static unsafe int FMIsMixedCD(CFMApiImplWin32* self, g.ax* rktCDUnitName, int* rbIsMixedCD)
    {
        return default;
    }

    internal static unsafe int FMIsMixedCD(CFMApiImplWin32* self, std.cx* rkowUnitName, int* rbIsMixedCD)
    {
        return default;
    }

    /// <summary>
    /// Returns false for any name and either kbEnable value; FMGetLogicUnitStatus then returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FMEnableLogicUnit(CFMApiImplWin32* self, sbyte* pkcLogicUnitName,
        [MarshalAs(UnmanagedType.U1)] bool kbEnable)
    {
        return default;
    }

    internal static unsafe uint FMGetLogicUnitStatus(CFMApiImplWin32* self, sbyte* pkcLogicUnitName)
    {
        return default;
    }

    /// <summary>
    /// Returns 0 without splitting the path; the drive, directory, name and extension buffers are
    /// not written.
    /// </summary>
    internal static unsafe int FMSplitPath(CFMApiImplWin32* self, sbyte* pkcPath, sbyte* pcDrive, sbyte* pcDir, sbyte* pcName,
        sbyte* pcExt)
    {
        return default;
    }

    /// <summary>
    /// Copies the drive prefix of pkcPath, up to and including the first ':', into rtDrive as a
    /// zero-terminated byte string, or leaves an empty string if there is no such prefix.
    /// </summary>
    internal static unsafe void FMExtractDrive(CFMApiImplWin32* self, sbyte* pkcPath, g.wy* rtDrive)
    {
        // rtDrive is written as raw bytes, so its storage must hold at least 7 bytes: up to 5
        // copied characters, the ':' and the terminator.
        sbyte* drive = (sbyte*) rtDrive;
        // Clearing the first byte first makes a null path give an empty string instead of leaving
        // old contents.
        drive[0] = 0;
        if (pkcPath != null)
        {
            var i = 0;
            // The scan stops at ':', at the terminator, or after 5 characters, so a prefix of 6 or
            // more characters before the colon is never accepted.
            for (; i < 5 && pkcPath[i] != ':' && pkcPath[i] != 0; i++)
            {
                drive[i] = pkcPath[i];
            }

            // Example: "C:\dir" stops at i 1 and gives "C:"; "ABCDE:" stops at i 5 and gives
            // "ABCDE:". With "ABCDEF:", index 5 holds 'F', so the result is empty.
            if (pkcPath[i] == ':')
            {
                drive[i] = (sbyte) ':';
                drive[i + 1] = 0;
            }
            else
            {
                // Only the first byte is reset, so bytes copied by the loop stay in the buffer
                // after the terminator, but the string read from it is empty. "abc", which has no
                // colon, ends up here.
                drive[0] = 0;
            }
        }
    }

    /// <summary>
    /// Returns false and leaves rsParentPath as the caller passed it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FMGetParentPath(CFMApiImplWin32* self, std.cl* rksPath, std.cl* rsParentPath)
    {
        return default;
    }

    /// <summary>
    /// Returns null for any path; the std.cx overload of FMGetFileExtension further down leaves
    /// rsExt unchanged.
    /// </summary>
    internal static unsafe sbyte* FMGetFileExtension(CFMApiImplWin32* self, sbyte* pkcPath)
    {
        return default;
    }

    /// <summary>
    /// None of the FMAppendChars overloads writes to pcDest, so the destination keeps its current
    /// contents.
    /// </summary>
    internal static unsafe void FMAppendChars(CFMApiImplWin32* self, sbyte* pcDest, sbyte* pkcCharToAppend, uint uiByteToAppend)
    {
    }

    internal static unsafe void FMAppendChars(CFMApiImplWin32* self, sbyte* pcDest, sbyte* pkcCharToAppend)
    {
    }

    internal static unsafe void FMAppendChars(CFMApiImplWin32* self, sbyte* pcDest, sbyte kcCharToAppend)
    {
    }

    /// <summary>
    /// Returns null and does not move *rpcPath forward, so a loop that calls it until it gets null
    /// stops on the first call.
    /// </summary>
    internal static unsafe sbyte* FMNextToken(CFMApiImplWin32* self, sbyte kcSep, sbyte** rpcPath)
    {
        return default;
    }

    /// <summary>
    /// This and the following character, name, label and path checks return 0 for every input, so
    /// every character and path tests as not matching the check.
    /// </summary>
    internal static unsafe int FMIsPathSeparator(CFMApiImplWin32* self, sbyte kc)
    {
        return default;
    }

    internal static unsafe int FMIsValidNameChar(CFMApiImplWin32* self, sbyte kc)
    {
        return default;
    }

    internal static unsafe int FMIsValidNameChar(CFMApiImplWin32* self, [MarshalAs(UnmanagedType.U2)] char kc)
    {
        return default;
    }

    internal static unsafe int FMIsWildcardChar(CFMApiImplWin32* self, sbyte kc)
    {
        return default;
    }

    internal static unsafe int FMIsValidName(CFMApiImplWin32* self, sbyte* pkcName)
    {
        return default;
    }

    internal static unsafe int FMIsReservedName(CFMApiImplWin32* self, sbyte* pkcName)
    {
        return default;
    }

    internal static unsafe int FMIsValidLabel(CFMApiImplWin32* self, sbyte* pkcLabel)
    {
        return default;
    }

    internal static unsafe int FMIsValidPath(CFMApiImplWin32* self, sbyte* pkcPath)
    {
        return default;
    }

    internal static unsafe int FMIsAbsolutePath(CFMApiImplWin32* self, sbyte* pkcPath)
    {
        return default;
    }

    /// <summary>
    /// Returns 0 whatever the path and kuiLen.
    /// </summary>
    internal static unsafe int FMCheckPathLength(CFMApiImplWin32* self, sbyte* pkcPath, uint kuiLen)
    {
        return default;
    }

    /// <summary>
    /// Both FMConvertPath overloads return 0 and write nothing into the destination buffer.
    /// </summary>
    internal static unsafe uint FMConvertPath(CFMApiImplWin32* self, sbyte* pcDest, sbyte* pkcSrc, uint kuiByteToConvert)
    {
        return default;
    }

    internal static unsafe uint FMConvertPath(CFMApiImplWin32* self, sbyte* pcDestNullTermenated, sbyte* pkcSrcNullTermenated)
    {
        return default;
    }

    /// <summary>
    /// Both overloads of FMResolveLabelPath return 0 and do not change the path they are given.
    /// </summary>
    internal static unsafe int FMResolveLabelPath(CFMApiImplWin32* self, sbyte* pkcPathwithlabel)
    {
        return default;
    }

    /// <summary>
    /// Returns false and does not assign roOutPath.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FMNormalizePath(CFMApiImplWin32* self, sbyte* pkcPath, std.cl* roOutPath)
    {
        return default;
    }

    /// <summary>
    /// The std.cx helpers for file name, extension and normalisation leave their output strings
    /// unchanged.
    /// </summary>
    internal static unsafe void FMGetFileName(CFMApiImplWin32* self, std.cx* rksPath, std.cx* rsName)
    {
    }

    internal static unsafe void FMGetFileExtension(CFMApiImplWin32* self, std.cx* rksPath, std.cx* rsExt)
    {
    }

    internal static unsafe void FMNormalizeFileName(CFMApiImplWin32* self, std.cx* rsFileName)
    {
    }

    internal static unsafe int FMIsValidPath(CFMApiImplWin32* self, std.cx* rwsPath)
    {
        return default;
    }

    /// <summary>
    /// Returns false for any handle and leaves rsFullPath unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FMGetFullPathFromHandle(CFMApiImplWin32* self, int kiHandle, std.cx* rsFullPath)
    {
        return default;
    }

    /// <summary>
    /// The wide-character and std.cx overloads of FMSplitPath return 0 without writing their out
    /// parts.
    /// </summary>
    internal static unsafe int FMSplitPath(CFMApiImplWin32* self, char* pkwcPath, char* pkwcDrive, char* pkwcDir, char* pkwcName,
        char* pkwcExt)
    {
        return default;
    }

    internal static unsafe int FMSplitPath(CFMApiImplWin32* self, std.cx* rksPath, std.cx* rsDrive, std.cx* rsDir,
        std.cx* rsName, std.cx* rsExt)
    {
        return default;
    }

    internal static unsafe int FMResolveLabelPath(CFMApiImplWin32* self, std.cx* rksPathwithlabel)
    {
        return default;
    }

    /// <summary>
    /// Path conversion in both directions returns NotSupported and leaves the output string
    /// untouched.
    /// </summary>
    internal static unsafe EFMApiReturn FMInternalToDriverPath(CFMApiImplWin32* self, char* pkwcInternalPath, std.cx* rwsDriverPath)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMDriverToInternalPath(CFMApiImplWin32* self, char* pkwcDriverPath, std.cx* rwsInternalPath)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// All three combine methods return NotSupported whatever the two inputs are, including when
    /// both are successes.
    /// </summary>
    internal static unsafe EFMApiReturn FMCombineResult(CFMApiImplWin32* self, EFMApiReturn keMainRes, EFMApiReturn keSingleRes)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMCombineResultForCopy(CFMApiImplWin32* self, EFMApiReturn keMainRes, EFMApiReturn keSingleRes)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMCombineResultForDelete(CFMApiImplWin32* self, EFMApiReturn keMainRes, EFMApiReturn keSingleRes)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Does nothing with the path and does not notify poOwner.
    /// </summary>
    internal static unsafe void FMNotifyPathChanged(CFMApiImplWin32* self, std.cx* rksPathName, CCallBack* poOwner)
    {
    }

    /// <summary>
    /// Returns NotSupported at once. piHFile is not written and pfnCallBack is never invoked, so
    /// callers waiting on the callback must go by this return value.
    /// </summary>
    internal static unsafe EFMApiReturn FMOpenFile(CFMApiImplWin32* self, sbyte* pkcPathName, EOpenMode eOpMode, int* piHFile,
        byte kbyAttributesToIgnoreWhenDel, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMOpenFile(CFMApiImplWin32* self, std.cx* rksPathName, EOpenMode eOpMode, int* piHFile,
        byte kbyAttributesToIgnoreWhenDel, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMFormatUnit(CFMApiImplWin32* self, sbyte* pkcUnitName, sbyte* pkcUnitLabel,
        int bEnableLowLevelFormat, EFormatType eType, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Close, read, write and flush return NotSupported without using the handle; the read and
    /// write methods leave *ptNumByte unchanged, so the byte counts are not updated.
    /// </summary>
    internal static unsafe EFMApiReturn FMCloseFile(CFMApiImplWin32* self, int iHFile, CCallBack* poOwner, g.vi pfnCallBack,
        uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMReadFile(CFMApiImplWin32* self, int iHFile, byte* pbyMyArea, uint* ptNumByte,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMWriteFile(CFMApiImplWin32* self, int iHFile, byte* pkbyMyArea, uint* ptNumByte,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMFlushFile(CFMApiImplWin32* self, int iHFile, CCallBack* poOwner, g.vi pfnCallBack,
        uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Seek, tell and the length methods return NotSupported, and pulPosition and pulLength are not
    /// written.
    /// </summary>
    internal static unsafe EFMApiReturn FMSeekFile(CFMApiImplWin32* self, int iHFile, int lPosition, ESeekType eType,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMTellFile(CFMApiImplWin32* self, int iHFile, uint* pulPosition, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMGetFileLength(CFMApiImplWin32* self, int iHFile, uint* pulLength, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMSetFileLength(CFMApiImplWin32* self, int iHFile, uint ulLength, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// The date-time and attribute queries return NotSupported and do not write to ptDateTime or
    /// pbyAttrib.
    /// </summary>
    internal static unsafe EFMApiReturn FMGetFileDateTime(CFMApiImplWin32* self, int iHFile, SDateTime* ptDateTime,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMGetFileAttributes(CFMApiImplWin32* self, int iHFile, byte* pbyAttrib, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Directory creation and removal return NotSupported for both the byte-string and std.cx path
    /// forms.
    /// </summary>
    internal static unsafe EFMApiReturn FMMakeDirectory(CFMApiImplWin32* self, sbyte* pkcPathName, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMMakeDirectory(CFMApiImplWin32* self, std.cx* rksPathName, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// The delete and rename overloads return NotSupported; kbyAttributesToIgnore is not read.
    /// </summary>
    internal static unsafe EFMApiReturn FMDeleteFile(CFMApiImplWin32* self, sbyte* pkcPathName, byte kbyAttributesToIgnore,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMDeleteFile(CFMApiImplWin32* self, std.cx* rksPathName, byte kbyAttributesToIgnore,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMRemoveDirectory(CFMApiImplWin32* self, sbyte* pkcPathName, byte kbyAttributesToIgnore,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMRemoveDirectory(CFMApiImplWin32* self, std.cx* rksPathName, byte kbyAttributesToIgnore,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMRenameFile(CFMApiImplWin32* self, sbyte* pkcPathName, sbyte* pkcNewNameExt,
        byte kbyAttributesToIgnore, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMRenameFile(CFMApiImplWin32* self, std.cx* rksPathName, std.cx* rksNewNameExt,
        byte kbyAttributesToIgnore, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// The copy and move overloads return NotSupported whatever the mode and the option to preserve
    /// source info.
    /// </summary>
    internal static unsafe EFMApiReturn FMCopyFile(CFMApiImplWin32* self, sbyte* pkcPathName, sbyte* pkcNewPathName,
        ECopyType eMode,
        EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMCopyFile(CFMApiImplWin32* self, std.cx* rksPathName, std.cx* rksNewPathName,
        ECopyType eMode, EPreserveSourceInfo kePreserveSourceInfo,
        byte kbyAttributesToIgnoreWhenDel, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMMoveFile(CFMApiImplWin32* self, sbyte* pkcPathName, sbyte* pkcNewPathName,
        EMoveType eMode,
        EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMMoveFile(CFMApiImplWin32* self, std.cx* rksPathName, std.cx* rksNewPathName,
        EMoveType eMode, EPreserveSourceInfo kePreserveSourceInfo,
        byte kbyAttributesToIgnoreWhenDel, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Every FMGetEntryInfo overload returns NotSupported and, where poInfo is given, leaves it
    /// unchanged.
    /// </summary>
    internal static unsafe EFMApiReturn FMGetEntryInfo(CFMApiImplWin32* self, sbyte* pkcPathName, CDirEntry* poInfo,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMGetEntryInfo(CFMApiImplWin32* self, std.cx* rksPathName, CDirEntry* poInfo,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMGetEntryInfo(CFMApiImplWin32* self, sbyte* pkcPathName, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMGetEntryInfo(CFMApiImplWin32* self, std.cx* rksPathName, CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// The fragmentation queries return NotSupported and write neither fragment count.
    /// </summary>
    internal static unsafe EFMApiReturn FMGetFragmentation(CFMApiImplWin32* self, sbyte* pkcAbsPathASCII, uint* puiNumFragments,
        uint* puiMaxNumFragments, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMGetFragmentation(CFMApiImplWin32* self, std.cx* rksAbsPath, uint* puiNumFragments,
        uint* puiMaxNumFragments, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Returns NotSupported, so no file of kuiExpectedByteSize is created.
    /// </summary>
    internal static unsafe EFMApiReturn FMCreateContiguousFile(CFMApiImplWin32* self, sbyte* pkcAbsPathASCII, uint kuiExpectedByteSize,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMCreateContiguousFile(CFMApiImplWin32* self, std.cx* rksAbsPath, uint kuiExpectedByteSize,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// The FMSetFileAttributes overloads return NotSupported, whatever is in the new-attribute and
    /// change masks.
    /// </summary>
    internal static unsafe EFMApiReturn FMSetFileAttributes(CFMApiImplWin32* self, sbyte* pkcPathName, byte kbyNewAttrib,
        byte kbyAttribToChange, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMSetFileAttributes(CFMApiImplWin32* self, std.cx* rksPathName, byte kbyNewAttrib,
        byte kbyAttribToChange, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMSetFileDateTime(CFMApiImplWin32* self, sbyte* pkcPathName, SDateTime ktNewDateTime,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMSetFileDateTime(CFMApiImplWin32* self, std.cx* rksPathName, SDateTime ktNewDateTime,
        CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Even the FMSetFileDateTime overloads that take no callback return NotSupported.
    /// </summary>
    internal static unsafe EFMApiReturn FMSetFileDateTime(CFMApiImplWin32* self, sbyte* pkcPathName, SDateTime kbyNewDateTime)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMSetFileDateTime(CFMApiImplWin32* self, std.cx* rksPathName, SDateTime kbyNewDateTime)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// The recursive forms return NotSupported and do not notify poRunningNotifiesOwner.
    /// </summary>
    internal static unsafe EFMApiReturn FMSetFileDateTime(CFMApiImplWin32* self, sbyte* pkcPathName, SDateTime kbyNewDateTime,
        int kbIsRecursive,
        int kbOnlySrcDirContent, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.NotSupported;
    }

    internal static unsafe EFMApiReturn FMSetFileDateTime(CFMApiImplWin32* self, std.cx* rksPathName, SDateTime kbyNewDateTime,
        int kbIsRecursive,
        int kbOnlySrcDirContent, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.NotSupported;
    }

    /// <summary>
    /// Returns NotSupported and does not write puiNumSect.
    /// </summary>
    internal static unsafe EFMApiReturn FMGetUnitNumSectors(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect,
        CCallBack* poOwner,
        g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.NotSupported;
    }
}
