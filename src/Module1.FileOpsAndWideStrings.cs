internal partial class Module1
{
    /// <summary>
    /// All three callback overloads of xmv, for g.ax, std.cl and std.cx unit names, return
    /// eFMApi_E_NotSupported at once. pfnCallBack is never invoked, and poOwner and dwParam are not
    /// read, so a caller that waits on the callback for completion gets no notification.
    /// </summary>
    internal static unsafe EFMApiReturn xmv(CFMApiImplWin32* self, g.ax* rktUnitName, int* pbIsWP, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *pbIsWP is not written here, so it keeps whatever the caller stored. Check the return code
    /// before reading it.
    /// </summary>
    internal static unsafe EFMApiReturn xmv(CFMApiImplWin32* self, std.cl* rksUnitName, int* pbIsWP, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmv(CFMApiImplWin32* self, std.cx* rksUnitName, int* pbIsWP, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The callback form of xmw does no work and leaves *puiNumSect unchanged. The callback is not
    /// called.
    /// </summary>
    internal static unsafe EFMApiReturn xmw(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// xmx with a callback leaves *puiNumBytes unchanged, and the only result is the NotSupported
    /// code.
    /// </summary>
    internal static unsafe EFMApiReturn xmx(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumBytes, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// Both callback overloads of xmy, for g.ax and std.cx names, behave the same way: *puiNumSect
    /// is not written and the callback is not called.
    /// </summary>
    internal static unsafe EFMApiReturn xmy(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmy(CFMApiImplWin32* self, std.cx* rkowUnitName, uint* puiNumSect, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// iHFile is not looked up or validated. Any value, even one never returned by an open call,
    /// gives the same NotSupported code.
    /// </summary>
    internal static unsafe EFMApiReturn xmz(CFMApiImplWin32* self, int iHFile, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// pwsLabel is not modified, so its previous content survives the call.
    /// </summary>
    internal static unsafe EFMApiReturn xna(CFMApiImplWin32* self, g.ax* rktUnitName, std.cx* pwsLabel, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// pktLabelASCIIStandard is neither read nor written.
    /// </summary>
    internal static unsafe EFMApiReturn xnb(CFMApiImplWin32* self, g.ax* rktUnitName, g.wx* pktLabelASCIIStandard, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// xnc with a callback leaves *puiNumSect unchanged.
    /// </summary>
    internal static unsafe EFMApiReturn xnc(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *piHFile is never assigned by either xlx overload, so no new handle comes out of this call.
    /// Every handle-taking method in this class (xlz, xma, xmb, xmc through xmi, xmz) returns
    /// NotSupported for any handle anyway.
    /// </summary>
    internal static unsafe EFMApiReturn xlx(CFMApiImplWin32* self, sbyte* pkcPathName, EOpenMode eOpMode, int* piHFile, byte kbyAttributesToIgnoreWhenDel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xlx(CFMApiImplWin32* self, std.cx* rksPathName, EOpenMode eOpMode, int* piHFile, byte kbyAttributesToIgnoreWhenDel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The unit name and label are not dereferenced, and bEnableLowLevelFormat and eType are not
    /// read. The result is NotSupported whatever they hold.
    /// </summary>
    internal static unsafe EFMApiReturn xly(CFMApiImplWin32* self, sbyte* pkcUnitName, sbyte* pkcUnitLabel, int bEnableLowLevelFormat, EFormatType eType)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xlz(CFMApiImplWin32* self, int iHFile)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// pbyMyArea is not filled and *ptNumByte is not updated, so the count does not reflect any
    /// transfer.
    /// </summary>
    internal static unsafe EFMApiReturn xma(CFMApiImplWin32* self, int iHFile, byte* pbyMyArea, uint* ptNumByte)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// xmb does not read pkbyMyArea and does not change *ptNumByte.
    /// </summary>
    internal static unsafe EFMApiReturn xmb(CFMApiImplWin32* self, int iHFile, byte* pkbyMyArea, uint* ptNumByte)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmc(CFMApiImplWin32* self, int iHFile)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// lPosition and eType are not range-checked. Negative offsets and any seek type give the same
    /// code.
    /// </summary>
    internal static unsafe EFMApiReturn xmd(CFMApiImplWin32* self, int iHFile, int lPosition, ESeekType eType)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *pulPosition is not written.
    /// </summary>
    internal static unsafe EFMApiReturn xme(CFMApiImplWin32* self, int iHFile, uint* pulPosition)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *pulLength is not written. The caller's value stays as it was.
    /// </summary>
    internal static unsafe EFMApiReturn xmf(CFMApiImplWin32* self, int iHFile, uint* pulLength)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// ulLength is ignored, including zero.
    /// </summary>
    internal static unsafe EFMApiReturn xmg(CFMApiImplWin32* self, int iHFile, uint ulLength)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *ptDateTime is not filled.
    /// </summary>
    internal static unsafe EFMApiReturn xmh(CFMApiImplWin32* self, int iHFile, SDateTime* ptDateTime)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The sbyte* and std.cx* forms of xmj behave alike. The path is never dereferenced, so a null
    /// pointer returns NotSupported rather than faulting. The same holds for the path parameters of
    /// the other overloads in this class.
    /// </summary>
    internal static unsafe EFMApiReturn xmj(CFMApiImplWin32* self, sbyte* pkcPathName)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmj(CFMApiImplWin32* self, std.cx* rksPathName)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// Both xnd overloads ignore the path and return NotSupported.
    /// </summary>
    internal static unsafe EFMApiReturn xnd(CFMApiImplWin32* self, sbyte* pkcPathName)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnd(CFMApiImplWin32* self, std.cx* rksPathName)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// kbyAttributesToIgnore has no effect, and both xmk overloads return NotSupported.
    /// </summary>
    internal static unsafe EFMApiReturn xmk(CFMApiImplWin32* self, sbyte* pkcPathName, byte kbyAttributesToIgnore)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmk(CFMApiImplWin32* self, std.cx* rksPathName, byte kbyAttributesToIgnore)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// Both xml overloads return NotSupported whatever the path and attribute mask are.
    /// </summary>
    internal static unsafe EFMApiReturn xml(CFMApiImplWin32* self, sbyte* pkcPathName, byte kbyAttributesToIgnore)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xml(CFMApiImplWin32* self, std.cx* rksPathName, byte kbyAttributesToIgnore)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// Neither name passed to xmm is read, so nothing is renamed.
    /// </summary>
    internal static unsafe EFMApiReturn xmm(CFMApiImplWin32* self, sbyte* pkcPathName, sbyte* pkcNewNameExt, byte kbyAttributesToIgnore)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmm(CFMApiImplWin32* self, std.cx* rksPathName, std.cx* rksNewNameExt, byte kbyAttributesToIgnore)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// For xmn, the copy mode, kePreserveSourceInfo and the attribute mask do not change the
    /// result. Both string forms return NotSupported.
    /// </summary>
    internal static unsafe EFMApiReturn xmn(CFMApiImplWin32* self, sbyte* pkcPathName, sbyte* pkcNewPathName, ECopyType eMode, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmn(CFMApiImplWin32* self, std.cx* rksPathName, std.cx* rksNewPathName, ECopyType eMode, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// For xmo, the move mode and flags are ignored in both overloads.
    /// </summary>
    internal static unsafe EFMApiReturn xmo(CFMApiImplWin32* self, sbyte* pkcPathName, sbyte* pkcNewPathName, EMoveType eMode, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmo(CFMApiImplWin32* self, std.cx* rksPathName, std.cx* rksNewPathName, EMoveType eMode, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *poInfo is left as the caller set it. The two-argument xmp overloads below return the same
    /// code without any info parameter.
    /// </summary>
    internal static unsafe EFMApiReturn xmp(CFMApiImplWin32* self, sbyte* pkcPathName, CDirEntry* poInfo)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmp(CFMApiImplWin32* self, std.cx* rksPathName, CDirEntry* poInfo)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmp(CFMApiImplWin32* self, sbyte* pkcPathName)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmp(CFMApiImplWin32* self, std.cx* rksPathName)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *puiNumFragments and *puiMaxNumFragments are both left unchanged by either xmq overload.
    /// </summary>
    internal static unsafe EFMApiReturn xmq(CFMApiImplWin32* self, sbyte* pkcAbsPathASCII, uint* puiNumFragments, uint* puiMaxNumFragments)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmq(CFMApiImplWin32* self, std.cx* rksAbsPath, uint* puiNumFragments, uint* puiMaxNumFragments)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// kuiExpectedByteSize is not compared against anything. Both xmr forms return NotSupported.
    /// </summary>
    internal static unsafe EFMApiReturn xmr(CFMApiImplWin32* self, sbyte* pkcAbsPathASCII, uint kuiExpectedByteSize)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmr(CFMApiImplWin32* self, std.cx* rksAbsPath, uint kuiExpectedByteSize)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// All four xms overloads return NotSupported. The recursive forms never call back into
    /// poRunningNotifiesOwner, so no progress reports arrive.
    /// </summary>
    internal static unsafe EFMApiReturn xms(CFMApiImplWin32* self, sbyte* pkcPathName, byte kbyNewAttrib, byte kbyAttribToChange)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xms(CFMApiImplWin32* self, std.cx* rksPathName, byte kbyNewAttrib, byte kbyAttribToChange)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xms(CFMApiImplWin32* self, sbyte* pkcPathName, byte kbyNewAttrib, byte kbyAttribToChange, int kbIsRecursive, int kbOnlySrcDirContent, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xms(CFMApiImplWin32* self, std.cx* rksPathName, byte kbyNewAttrib, byte kbyAttribToChange, int kbIsRecursive, int kbOnlySrcDirContent, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The callback-free xmu, xmw, xmx and xmy overloads below mirror their callback forms above:
    /// the output count is not written.
    /// </summary>
    internal static unsafe EFMApiReturn xmu(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmu(CFMApiImplWin32* self, std.cx* rkowUnitName, uint* puiNumSect)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The xmv overloads without a callback, like those with one, leave *pbIsWP untouched.
    /// </summary>
    internal static unsafe EFMApiReturn xmv(CFMApiImplWin32* self, g.ax* rktUnitName, int* pbIsWP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmv(CFMApiImplWin32* self, std.cl* rktUnitName, int* pbIsWP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmv(CFMApiImplWin32* self, std.cx* rktUnitName, int* pbIsWP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmw(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmw(CFMApiImplWin32* self, std.cx* rkowUnitName, uint* puiNumSect)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmx(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumBytes)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmx(CFMApiImplWin32* self, std.cx* rkowUnitName, uint* puiNumBytes)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmy(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmy(CFMApiImplWin32* self, std.cx* rkowUnitName, uint* puiNumSect)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xmz(CFMApiImplWin32* self, int iHFile)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The four xna overloads, taking a g.ax or char* unit name and a g.wz or std.cx label, all
    /// return NotSupported without touching the label.
    /// </summary>
    internal static unsafe EFMApiReturn xna(CFMApiImplWin32* self, g.ax* rktUnitName, g.wz* ptLabel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xna(CFMApiImplWin32* self, g.ax* rktUnitName, std.cx* roLabel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xna(CFMApiImplWin32* self, char* pktUnitName, std.cx* roLabel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xna(CFMApiImplWin32* self, char* pktUnitName, g.wz* ptLabel)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The callback-free xnb returns the same code as its callback form.
    /// </summary>
    internal static unsafe EFMApiReturn xnb(CFMApiImplWin32* self, g.ax* rktUnitName, g.wx* pktLabelASCIIStandard)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnc(CFMApiImplWin32* self, g.ax* rktUnitName, uint* puiNumSect)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// Both xne overloads ignore eMode and the attribute mask, and make no calls to
    /// poRunningNotifiesOwner.
    /// </summary>
    internal static unsafe EFMApiReturn xne(CFMApiImplWin32* self, sbyte* kpkcDir, EDelTreeType eMode, byte kbyAttributesToIgnore, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xne(CFMApiImplWin32* self, std.cx* rksDir, EDelTreeType eMode, byte kbyAttributesToIgnore, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// xnf and xng take an int flag by value and change no state. xnh, below, does not write
    /// *pbIsRP.
    /// </summary>
    internal static unsafe EFMApiReturn xnf(CFMApiImplWin32* self, g.ax* rktUnitName, int bIsWP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xng(CFMApiImplWin32* self, g.ax* rktUnitName, int bIsRP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnh(CFMApiImplWin32* self, g.ax* rktUnitName, int* pbIsRP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// xni, xnj and xnk take an sbyte* drive name that is not dereferenced. The output flags of xnj
    /// and xnk are not written.
    /// </summary>
    internal static unsafe EFMApiReturn xni(CFMApiImplWin32* self, sbyte* pkcDrvName, int bIsWP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnj(CFMApiImplWin32* self, sbyte* pkcDrvName, int* pbIsWP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnk(CFMApiImplWin32* self, sbyte* pkcDrvName, int* pbWP)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *pbyNewAttrib is not written.
    /// </summary>
    internal static unsafe EFMApiReturn xmi(CFMApiImplWin32* self, int iHFile, byte* pbyNewAttrib)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// For both xnl overloads, eMode, kbOnlySrcDirContent, kePreserveSourceInfo and the attribute
    /// mask have no effect, and the notify owner gets no calls.
    /// </summary>
    internal static unsafe EFMApiReturn xnl(CFMApiImplWin32* self, sbyte* kpkcSrc, sbyte* kpkcDest, ECopyTreeType eMode, int kbOnlySrcDirContent, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnl(CFMApiImplWin32* self, std.cx* rksSrc, std.cx* rksDest, ECopyTreeType eMode, int kbOnlySrcDirContent, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// Both xnm overloads return NotSupported with no calls to poRunningNotifiesOwner.
    /// </summary>
    internal static unsafe EFMApiReturn xnm(CFMApiImplWin32* self, sbyte* kpkcSrc, sbyte* kpkcDest, EMoveTreeType eMode, int kbOnlySrcDirContent, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnm(CFMApiImplWin32* self, std.cx* rksSrc, std.cx* rksDest, EMoveTreeType eMode, int kbOnlySrcDirContent, EPreserveSourceInfo kePreserveSourceInfo, byte kbyAttributesToIgnoreWhenDel, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *piNumSectInDestUnit is not written by any xnn overload, so it holds the caller's value
    /// after the call.
    /// </summary>
    internal static unsafe EFMApiReturn xnn(CFMApiImplWin32* self, sbyte* kpkcSrcTree, sbyte* kpkcDestTree, EScanTreeType keMode, int kbOnlySrcDirContent, int* piNumSectInDestUnit, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnn(CFMApiImplWin32* self, std.cx* rksSrcTree, std.cx* rksDestTree, EScanTreeType keMode, int kbOnlySrcDirContent, int* piNumSectInDestUnit, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// No size arithmetic is done, so a kuiDestSectSize or kuiDestClusterSize of zero causes no
    /// division fault. *puiNumDir and *puiNumFile stay unchanged.
    /// </summary>
    internal static unsafe EFMApiReturn xnn(CFMApiImplWin32* self, sbyte* kpkcSrcTree, uint kuiDestSectSize, uint kuiDestClusterSize, byte kbyMaxDirEntrySize, uint* puiNumDir, uint* puiNumFile, int* piNumSectInDestUnit, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnn(CFMApiImplWin32* self, std.cx* rksSrcTree, uint kuiDestSectSize, uint kuiDestClusterSize, byte kbyMaxDirEntrySize, uint* puiNumDir, uint* puiNumFile, int* piNumSectInDestUnit, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The counters *piNumSect, *puiNumDir and *puiNumFile are not written by either xno overload.
    /// </summary>
    internal static unsafe EFMApiReturn xno(CFMApiImplWin32* self, sbyte* kpkcSrcTree, int* piNumSect, uint* puiNumDir, uint* puiNumFile, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xno(CFMApiImplWin32* self, std.cx* rksSrcTree, int* piNumSect, uint* puiNumDir, uint* puiNumFile, CCallBack* poRunningNotifiesOwner)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *pbIsDirEmpty is not written, so an uninitialised flag stays uninitialised.
    /// </summary>
    internal static unsafe EFMApiReturn xnp(CFMApiImplWin32* self, sbyte* kpkcDir, int* pbIsDirEmpty)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnp(CFMApiImplWin32* self, std.cx* rksDir, int* pbIsDirEmpty)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// riNumSectInDestUnit is a pointer here, and its target is not written.
    /// kbCheckIfItAlreadyExtsts is not read.
    /// </summary>
    internal static unsafe EFMApiReturn xnq(CFMApiImplWin32* self, uint kdwFileSizeInByte, sbyte* pkcDestPath, int* riNumSectInDestUnit, int kbCheckIfItAlreadyExtsts)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnq(CFMApiImplWin32* self, uint kdwFileSizeInByte, std.cx* rksDestPath, int* riNumSectInDestUnit, int kbCheckIfItAlreadyExtsts)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *ruiNumSectInDestUnit is not updated by either xnr overload.
    /// </summary>
    internal static unsafe EFMApiReturn xnr(CFMApiImplWin32* self, sbyte* pkcDestDirPath, uint* ruiNumSectInDestUnit)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnr(CFMApiImplWin32* self, std.cx* rksDestDirPath, uint* ruiNumSectInDestUnit)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// None of the four xns overloads fills rtFullPath or rsFullPath. uiEstimatedSize and kbyAttrib
    /// are not read.
    /// </summary>
    internal static unsafe EFMApiReturn xns(CFMApiImplWin32* self, std.cl* rtFullPath, uint uiEstimatedSize)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xns(CFMApiImplWin32* self, std.cx* rsFullPath, uint uiEstimatedSize)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xns(CFMApiImplWin32* self, sbyte* pkcTmpDirs, std.cl* rtFullPath, uint uiEstimatedSize, byte kbyAttrib)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xns(CFMApiImplWin32* self, std.cx* rksTmpDirs, std.cx* rsFullPath, uint uiEstimatedSize, byte kbyAttrib)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// Both xnt overloads return the constant 3 for any path, including null, because the path is
    /// not read. The result type is int, not EFMApiReturn, so there is no NotSupported code here to
    /// test for.
    /// </summary>
    internal static unsafe int xnt(CFMApiImplWin32* self, sbyte* pkcFullPath)
    {
        return 3;
    }
    internal static unsafe int xnt(CFMApiImplWin32* self, std.cx* rksFullPath)
    {
        return 3;
    }
    /// <summary>
    /// Both xnu overloads leave the given path object untouched.
    /// </summary>
    internal static unsafe EFMApiReturn xnu(CFMApiImplWin32* self, std.cl* rtFullPath)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnu(CFMApiImplWin32* self, std.cx* rsFullPath)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// xnv takes only self and returns NotSupported.
    /// </summary>
    internal static unsafe EFMApiReturn xnv(CFMApiImplWin32* self)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *piHandle is not written and *poInfo is not filled. xnx and xny with an int handle likewise
    /// return NotSupported for every handle value.
    /// </summary>
    internal static unsafe EFMApiReturn xnw(CFMApiImplWin32* self, sbyte* pkcDirPath, int* piHandle, CDirEntry* poInfo)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnw(CFMApiImplWin32* self, std.cx* rkoDirPath, int* piHandle, CDirEntry* poInfo)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnx(CFMApiImplWin32* self, int iHandle, CDirEntry* poInfo)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xny(CFMApiImplWin32* self, int iHandle)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The CMultipleHandle overloads of xnw, xnx and xny leave rtHandles, poInfo and roFullPath
    /// unmodified.
    /// </summary>
    internal static unsafe EFMApiReturn xnw(CFMApiImplWin32* self, sbyte* pkcDirPath, CMultipleHandle* rtHandles, CDirEntry* poInfo, std.cl* roFullPath)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnw(CFMApiImplWin32* self, std.cx* rkoDirPath, CMultipleHandle* rtHandles, CDirEntry* poInfo, std.cx* roFullPath)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnx(CFMApiImplWin32* self, CMultipleHandle* rtHandles, CDirEntry* poInfo, std.cl* roFullPath)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xnx(CFMApiImplWin32* self, CMultipleHandle* rtHandles, CDirEntry* poInfo, std.cx* roFullPath)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    internal static unsafe EFMApiReturn xny(CFMApiImplWin32* self, CMultipleHandle* rtHandles)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// *piDeviceHandle is not assigned, and keMode is ignored.
    /// </summary>
    internal static unsafe EFMApiReturn xnz(CFMApiImplWin32* self, sbyte* pkcDrvName, int* piDeviceHandle, EDeviceAccess keMode)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// This xoa overload returns an EDrvIOCTLResult, so the value it reports is
    /// eDrvIR_CommandFailed, not NotSupported. Neither buffer is touched and *pdwByteCount is not
    /// written.
    /// </summary>
    internal static unsafe EDrvIOCTLResult xoa(CFMApiImplWin32* self, int iDeviceHandle, EDrvIOCTLCmd keCmd, void* pvInBuffer, uint dwInBufferSize, void* pvOutBuffer, uint dwOutBufferSize, uint* pdwByteCount)
    {
        return EDrvIOCTLResult.eDrvIR_CommandFailed;
    }
    /// <summary>
    /// Unlike the overload above, this one leaves *peResultCode unset and reports only through the
    /// EFMApiReturn value.
    /// </summary>
    internal static unsafe EFMApiReturn xoa(CFMApiImplWin32* self, int iDeviceHandle, EDrvIOCTLCmd keCmd, void* pvInBuffer, uint dwInBufferSize, void* pvOutBuffer, uint dwOutBufferSize, uint* pdwByteCount, EDrvIOCTLResult* peResultCode)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// The callback variant also leaves *peResultCode unset and never calls pfnCallBack.
    /// </summary>
    internal static unsafe EFMApiReturn xoa(CFMApiImplWin32* self, int iDeviceHandle, EDrvIOCTLCmd keCmd, void* pvInBuffer, uint dwInBufferSize, void* pvOutBuffer, uint dwOutBufferSize, uint* pdwByteCount, EDrvIOCTLResult* peResultCode, CCallBack* poOwner, g.vi pfnCallBack, uint dwParam)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// ptCmd is not dereferenced, and every call yields eDrvIR_CommandFailed.
    /// </summary>
    internal static unsafe EDrvIOCTLResult xob(CFMApiImplWin32* self, int iDeviceHandle, SRB_ExecSCSICmd* ptCmd)
    {
        return EDrvIOCTLResult.eDrvIR_CommandFailed;
    }
    /// <summary>
    /// iDeviceHandle is not validated.
    /// </summary>
    internal static unsafe EFMApiReturn xoc(CFMApiImplWin32* self, int iDeviceHandle)
    {
        return EFMApiReturn.eFMApi_E_NotSupported;
    }
    /// <summary>
    /// vfe assigns a null-terminated narrow string to self by working out its length and handing
    /// pointer and length to uvp. _Ptr is dereferenced at once, so it must not be null.
    /// </summary>
    internal static unsafe std.cl* vfe(std.cl* self, sbyte* _Ptr)
    {
        uint _Count;
        // An empty string ("" whose first byte is 0) gets a count of 0 without calling strlen. For
        // "abc", strlen gives 3.
        if (*_Ptr == (sbyte)0)
        {
            _Count = (uint)0;
        }
        else
        {
            _Count = (uint)strlen(_Ptr);
        }
        // The terminator is not counted, so uvp receives exactly the visible characters.
        return uvp(self, _Ptr, _Count);
    }
    /// <summary>
    /// xof moves _Right into self and returns self, so calls can be chained.
    /// </summary>
    internal static unsafe std.cx* xof(std.cx* self, std.cx* _Right)
    {
        // Assigning an object to itself returns it unchanged. Without this check, uvz would run on
        // self before xok reads the same object as its source.
        if (self != _Right)
        {
            uvz(self, true, (uint)0);
            xok(self, _Right);
        }
        return self;
    }
    /// <summary>
    /// xoj stores the two pointers side by side. pName at byte offset 4 sits directly after a
    /// 4-byte rImpl, so this layout assumes 32-bit pointers.
    /// </summary>
    internal static unsafe vl* xoj(vl* self, CFMApi* rImpl, sbyte* pName)
    {
        *(CFMApi**)self = rImpl;
        *(sbyte**)((byte*)self + 4) = pName;
        return self;
    }
    /// <summary>
    /// uvj initialises self from _Count characters of _Right starting at _Roff, with the copying
    /// done by uvl.
    /// </summary>
    internal static unsafe std.cx* uvj(std.cx* self, std.cx* _Right, uint _Roff, uint _Count, std.el* _Al)
    {
        // size at offset 16, capacity at offset 20
        *(uint*)((byte*)self + 16) = 0;
        *(uint*)((byte*)self + 20) = 0;
        // Size (offset 16) and capacity (offset 20) are zeroed just above, so uvz works on an
        // empty object rather than on leftover memory.
        uvz(self, false, (uint)0);
        uvl(self, _Right, _Roff, _Count);
        return self;
    }
    /// <summary>
    /// xok moves _Right's contents into self. The layout used throughout is an 8-character inline
    /// buffer (16 bytes) at offset 0, size at offset 16 and capacity at offset 20. A capacity below
    /// 8 means the characters live inline, while 8 or more means offset 0 holds a pointer to
    /// separate storage.
    /// </summary>
    internal static unsafe void xok(std.cx* self, std.cx* _Right)
    {
        // Inline case: the characters are copied directly because they live inside the object.
        if (*(uint*)((byte*)_Right + 20) < (uint)8)
        {
            // The count includes the terminator. A size of 5 copies 6 chars. It would wrap to 0
            // only if size were uint.MaxValue, and the check below skips the copy in that case.
            uint charCount = *(uint*)((byte*)_Right + 16) + 1;
            if (charCount != (uint)0)
            {
                // The shift doubles the char count into a byte count, since each char is 2 bytes:
                // 6 chars gives 12 bytes.
                memmove(self, _Right, charCount << 1);
            }
        }
        else
        {
            // Heap case: the first 4 bytes (the storage pointer) are copied into self, then zeroed
            // in _Right, so afterwards only self refers to that storage.
            char** buffer = (char**)self;
            bool constructed = false;
            try
            {
                if (self != null)
                {
                    *(int*)self = *(int*)_Right;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(buffer);
                }
            }
            *(int*)_Right = 0;
        }
        *(uint*)((byte*)self + 16) = *(uint*)((byte*)_Right + 16);
        *(uint*)((byte*)self + 20) = *(uint*)((byte*)_Right + 20);
        // Size and capacity have already been copied into self when uvz resets _Right, so
        // resetting the source does not lose them.
        uvz(_Right, false, (uint)0);
    }
    /// <summary>
    /// wsg produces the begin position of a std.cx in result and returns result.
    /// </summary>
    internal static unsafe std.es* wsg(std.cx* self, std.es* result)
    {
        char* _Ptr;
        // A capacity below 8 selects the inline buffer at the object's own address. Otherwise the
        // stored pointer is used.
        if (*(uint*)((byte*)self + 20) < (uint)8)
        {
            _Ptr = (char*)self;
        }
        else
        {
            _Ptr = *(char**)self;
        }
        *(char**)result = _Ptr;
        return result;
    }
    /// <summary>
    /// wsh produces the end position: the data start plus size. With size 3, it points at index 3,
    /// one past the last character.
    /// </summary>
    internal static unsafe std.es* wsh(std.cx* self, std.es* result)
    {
        char* _Iter;
        if (*(uint*)((byte*)self + 20) < (uint)8)
        {
            _Iter = (char*)self;
        }
        else
        {
            _Iter = *(char**)self;
        }
        *(char**)result = _Iter + *(uint*)((byte*)self + 16);
        return result;
    }
    /// <summary>
    /// xog is a forward search for the _Count characters at _Ptr, starting at index _Off. It
    /// returns the index of the first match, or uint.MaxValue if there is none.
    /// </summary>
    internal static unsafe uint xog(std.cx* self, char* _Ptr, uint _Off, uint _Count)
    {
        uint size = *(uint*)((byte*)self + 16);
        // An empty pattern matches at _Off whenever _Off is within 0 to size inclusive. With size
        // 4, _Off 4 returns 4, and _Off 5 falls through to uint.MaxValue.
        if (_Count == (uint)0 && _Off <= size)
        {
            return _Off;
        }
        // A start at or past size, or a pattern longer than what remains, cannot match and ends at
        // uint.MaxValue.
        if (_Off < size)
        {
            uint remaining = size - _Off;
            if (_Count <= remaining)
            {
                // This counts the possible start positions. With size 10, _Off 2 and _Count 3,
                // remaining is 8 - 3 + 1 = 6, giving starts 2 to 7; start 7 covers indices 7, 8
                // and 9.
                remaining = remaining - _Count + 1;
                char* data = 8u <= *(uint*)((byte*)self + 20) ? *(char**)self : (char*)self;
                char* position = data + _Off;
                while (true)
                {
                    if (remaining == (uint)0)
                    {
                        break;
                    }
                    uint left = remaining;
                    char* scan = position;
                    char* match = null;
                    // Only the first pattern char is scanned for, across the remaining start
                    // positions. xic then checks the full pattern at a candidate.
                    ushort first = *(ushort*)_Ptr;
                    do
                    {
                        if (*(ushort*)scan == first)
                        {
                            match = scan;
                            break;
                        }
                        scan++;
                        left--;
                    } while ((uint)0 < left);
                    if (match == null)
                    {
                        break;
                    }
                    // A zero result from xic is taken as a full match, and the match offset from
                    // the data start is returned.
                    if (xic(match, _Ptr, _Count) == 0)
                    {
                        return (uint)(match - data);
                    }
                    // The search resumes one past the failed candidate. If position was index 2
                    // and the candidate was index 4, remaining goes from 6 to 6 - 2 - 1 = 3,
                    // covering starts 5, 6 and 7.
                    remaining = remaining - (uint)(match - position) - 1;
                    position = match + 1;
                }
            }
        }
        return uint.MaxValue;
    }
    /// <summary>
    /// xol is a reverse search. It returns the highest index at or below _Off where the _Count
    /// chars at _Ptr occur, or uint.MaxValue if there is none.
    /// </summary>
    internal static unsafe uint xol(std.cx* self, char* _Ptr, uint _Off, uint _Count)
    {
        uint size = *(uint*)((byte*)self + 16);
        // An empty pattern returns _Off clamped to size. With size 10, _Off 20 returns 10.
        if (_Count == (uint)0)
        {
            if (_Off >= size)
            {
                return size;
            }
            return _Off;
        }
        // A pattern longer than the string cannot match.
        if (_Count <= size)
        {
            uint last = size - _Count;
            uint start;
            // The start is clamped to size - _Count so the comparison never runs past the end.
            // With size 10 and _Count 3, _Off uint.MaxValue starts at index 7.
            if (_Off >= last)
            {
                start = last;
            }
            else
            {
                start = _Off;
            }
            char* data = 8u <= *(uint*)((byte*)self + 20) ? *(char**)self : (char*)self;
            char* position = data + start;
            // Each position is checked first by its leading char and then by xic, stepping
            // backwards.
            while (*(ushort*)position != *(ushort*)_Ptr || xic(position, _Ptr, _Count) != 0)
            {
                // Reaching index 0 without a match ends the search with uint.MaxValue.
                if (position == data)
                {
                    return uint.MaxValue;
                }
                position--;
            }
            return (uint)(position - data);
        }
        return uint.MaxValue;
    }
    /// <summary>
    /// xom returns result as passed and writes nothing into it.
    /// </summary>
    internal static unsafe std.el* xom(std.cx* self, std.el* result)
    {
        return result;
    }
    /// <summary>
    /// xon has an empty body.
    /// </summary>
    internal static unsafe void xon(std.em* self, std.en* other)
    {
    }
    /// <summary>
    /// xoo stores only the char pointer into the iterator. _Pstring is not recorded.
    /// </summary>
    internal static unsafe std.es* xoo(std.es* self, char* _Parg, std._Container_base0* _Pstring)
    {
        *(char**)self = _Parg;
        return self;
    }
    /// <summary>
    /// xoq subtracts the two stored addresses and halves the difference to turn bytes into 2-byte
    /// chars. Addresses 0x1010 and 0x1000 give 16 bytes, so 8. An arithmetic shift keeps negative
    /// distances negative.
    /// </summary>
    internal static unsafe int xoq(std.bn* self, std.bn* _Right)
    {
        return *(int*)self - *(int*)_Right >> 1;
    }
    /// <summary>
    /// xou returns its argument unchanged.
    /// </summary>
    internal static unsafe std.cx* xou(std.cx* _Arg)
    {
        return _Arg;
    }
}
