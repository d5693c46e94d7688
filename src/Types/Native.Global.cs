// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 144)]
public partial struct BlackBoxStorage
{
}
[StructLayout(LayoutKind.Sequential, Size = 60)]
public partial struct C2LHEQCalc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CApiBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 164)]
public partial struct CBackupChunk
{
	/// <summary>
	/// Three result codes numbered by position: eChunkCorrupt 0, eDecompressError 1, eOk 2. Success
	/// is not 0, so default(EReadResult) and a zero-filled result read as eChunkCorrupt, and a
	/// result variable left unset reports corruption, not success.
	/// </summary>
	public enum EReadResult
	{
		/// <summary>
		/// Value 0 and the default. Moving another member above it would change which result an
		/// unset value reports.
		/// </summary>
		eChunkCorrupt,
		/// <summary>
		/// Value 1. A failure test written as a comparison against eOk catches this code and
		/// eChunkCorrupt alike.
		/// </summary>
		eDecompressError,
		/// <summary>
		/// Value 2. Because it is last, adding a member after it keeps all three numbers, while
		/// adding one before it shifts eOk upward.
		/// </summary>
		eOk,
	}
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public partial struct CBankGroup
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CBarc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CBufStream
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CCallBack
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CCentralService
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CFakeDispManager
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CFakePE
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CCharBuffer
{
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public partial struct CChord
{
	/// <summary>
	/// One of five nested enums in CChord, none of which names a member, so a tension value is an
	/// int cast to this type.
	/// </summary>
	public enum EChordTension11
	{
	}
	/// <summary>
	/// Names no members and is a distinct type from EChordTension11 and EChordTension9, so one
	/// tension value cannot be assigned to another tension enum without a cast.
	/// </summary>
	public enum EChordTension13
	{
	}
	/// <summary>
	/// Empty like the other tension enums, so default(EChordTension9) is 0.
	/// </summary>
	public enum EChordTension9
	{
	}
	/// <summary>
	/// Names no chord types, so each chord-type value comes from a cast to or from int.
	/// </summary>
	public enum EChordType
	{
	}
	/// <summary>
	/// Last of CChord's five empty enums. Its zero default is the one value available without a
	/// cast.
	/// </summary>
	public enum EInflection
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CChordSequenceSerializer
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CChordVarData
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CChunk
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CChunkBase
{
	/// <summary>
	/// Nested in CChunkBase and empty. It is distinct from CMStream.EStatus, which names OPEN_READ
	/// and OPEN_WRITE, although both use int as their underlying type.
	/// </summary>
	public enum EStatus
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CChunkInfoItem
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CChunkInfoList
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CChunkNav
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CVR
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CChunkNode
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CChunkOrphan
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CChunkRootBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
public partial struct CChunkRootWithSeek
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CChunkRootWithSeekWithCRC
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CCodePageConverter
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CConstantField
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CCosTab
{
}
[StructLayout(LayoutKind.Sequential, Size = 1032)]
public partial struct CCrc32
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CCrc8
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CCvPatInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CDMSerial
{
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
public partial struct CDMStream
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CDate
{
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
public partial struct CDecBase
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct SDecBaseState
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 88)]
public partial struct CDecProp
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SDecPropState
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CDecSMF0
{
	/// <summary>
	/// Empty nested enum of CDecSMF0. The value 0 is available through default(EType), and anything
	/// else needs a cast.
	/// </summary>
	public enum EType
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 64)]
public partial struct CDecStream
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CDeviceParams
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CDirEntry
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CDoubleResoIIRCoef
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CDynBitArray
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CDynaManager
{
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public partial struct CDynaMod
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CDynaModDeallocator
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CEncDynBuf
{
}
[StructLayout(LayoutKind.Sequential, Size = 112)]
public partial struct CEncResource
{
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
public partial struct CEncoderBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 100)]
public partial struct CEncoderProp
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CFilterConverterNull
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 96)]
public partial struct CEncoderSMF1
{
}
[StructLayout(LayoutKind.Sequential, Size = 76)]
public partial struct CEncoderSMFBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CErrorBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CEvBuffersPool
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CEvent
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CEventBuilder
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CEventsPool
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CFMApi
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CFMApiImplWin32
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CFMDriverFactory
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CFMDriverTaskBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 496)]
public partial struct CFXLibInterface
{
	/// <summary>
	/// Nested in the 496-byte CFXLibInterface beside SBoxInfo. One endian mode is named.
	/// </summary>
	public enum EEndianMode
	{
		/// <summary>
		/// Value 0, so default(EEndianMode) and a zeroed field both read as EM_LITTLE. No other
		/// mode has a name here.
		/// </summary>
		EM_LITTLE,
	}
	[StructLayout(LayoutKind.Sequential, Size = 2120)]
	public partial struct SBoxInfo
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CFinal
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CFixTrig
{
}
[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct CFixed
{
	/// <summary>
	/// Bytes 0–1, a signed 16-bit field. CFixed uses explicit offsets, so each field stays where
	/// FieldOffset puts it whatever the declaration order, and two fields given one offset would
	/// overlap without warning.
	/// </summary>
	[FieldOffset(0)] public short S;
	/// <summary>
	/// Bytes 2–3, unsigned 16-bit, right after S with no padding (offset 0 + 2 bytes = 2).
	/// </summary>
	[FieldOffset(2)] public ushort I;
	/// <summary>
	/// Bytes 4–7, unsigned 32-bit. Offset 4 + 4 bytes = 8 ends exactly at the declared Size, so the
	/// three fields fill CFixed with no gap, and a new field would need offset 8 and make the
	/// struct larger.
	/// </summary>
	[FieldOffset(4)] public uint F;
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CFullProgramChange
{
}
[StructLayout(LayoutKind.Sequential, Size = 912)]
public partial struct CFxProc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CFxProcDeallocator
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CGlobalObjectBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CGrafSpace
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct CHeap
{
}
[StructLayout(LayoutKind.Sequential, Size = 128)]
public partial struct CHeapableObject
{
}
[StructLayout(LayoutKind.Sequential, Size = 84)]
public partial struct CIFXData
{
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
public partial struct CImageStr
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CIn
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CInOut
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CJSMidiIn
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CJSMidiOut
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CKeySign
{
	/// <summary>
	/// Nested in CKeySign and names no modes, so mode values are ints cast to this type.
	/// </summary>
	public enum EMode
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CLargeBlock
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CLink
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CLinkedEvent
{
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
public partial struct CLinkedEventsList
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CLinkedTimedEvList
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CLocalValueField
{
}
[StructLayout(LayoutKind.Sequential, Size = 80)]
public partial struct CMFXData
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CMSRemapper
{
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SMapsListNode
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
public partial struct CMStream
{
	/// <summary>
	/// Inside CMStream this nested enum hides the top-level struct also named EOpenMode, so an
	/// unqualified EOpenMode written within CMStream means this enum. The struct is reached there
	/// as global::EOpenMode.
	/// </summary>
	public enum EOpenMode
	{
		/// <summary>
		/// Value 0, also what default(EOpenMode) gives inside CMStream.
		/// </summary>
		READ,
	}
	/// <summary>
	/// Likewise hides the top-level struct ESeekType within CMStream, which remains reachable as
	/// global::ESeekType.
	/// </summary>
	public enum ESeekType
	{
		/// <summary>
		/// Value 0 and the one seek type named.
		/// </summary>
		Begin,
	}
	/// <summary>
	/// Status codes nested in CMStream, separate from CChunkBase.EStatus. One read state and one
	/// write state are named.
	/// </summary>
	public enum EStatus
	{
		/// <summary>
		/// Value 0, so default(EStatus) inside CMStream reads as OPEN_READ.
		/// </summary>
		OPEN_READ,
		/// <summary>
		/// Value 1. Swapping the two members would swap which number means reading and which means
		/// writing.
		/// </summary>
		OPEN_WRITE,
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CMakeMark
{
}
[StructLayout(LayoutKind.Sequential, Size = 516)]
public partial struct CMarkerAlg
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CMarkersList
{
}
[StructLayout(LayoutKind.Sequential, Size = 116)]
public partial struct CMemEncoder
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CMemIn
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CMemOut
{
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
public partial struct CMemory
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CModule
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CModuleConstructor
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CMultipleHandle
{
}
[StructLayout(LayoutKind.Sequential, Size = 1284)]
public partial struct CNoteInfoPool
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CNotesTracer
{
}
[StructLayout(LayoutKind.Sequential, Size = 176)]
public partial struct CNstChordVar
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CNstEditIfc
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CNstFilterIfc
{
}
[StructLayout(LayoutKind.Sequential, Size = 152)]
public partial struct CNstPaIfc
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CNstPattern
{
}
[StructLayout(LayoutKind.Sequential, Size = 132)]
public partial struct CNstStyle
{
}
[StructLayout(LayoutKind.Sequential, Size = 152)]
public partial struct CNstStyleElem
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct COComp
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct COTime
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct COmegaPtrArray
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct COut
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct COutLink
{
}
[StructLayout(LayoutKind.Sequential, Size = 3100)]
public partial struct CPCMDrumKit
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CExtPart
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct CInstrument
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct CPart
	{
	}
	/// <summary>
	/// Nested in the 3100-byte CPCMDrumKit beside three nested structs, and names no play modes.
	/// </summary>
	public enum EPlayMode
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
public partial struct CPCMDrumSample
{
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
public partial struct CPCMExtDrumSample
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CPCMExtMultiSample
{
}
[StructLayout(LayoutKind.Sequential, Size = 116)]
public partial struct CPCMExtSample
{
}
[StructLayout(LayoutKind.Sequential, Size = 160)]
public partial struct CPCMMultiSample
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CPCMOsc
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CAmp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CAmpEG
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CDamper
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CEQ
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CFilter
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CFilterBlock
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CFilterEG
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CKeyTrack
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CLfo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct CMultiSample
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct COutput
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CPitch
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CPitchEG
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CTrigger
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CPCMOscCommon
{
}
[StructLayout(LayoutKind.Sequential, Size = 3100)]
public partial struct CPCMProgram
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CPCMProgramChunkIO
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CPCMProgramEditor
{
}
[StructLayout(LayoutKind.Sequential, Size = 84)]
public partial struct CPCMSample
{
	/// <summary>
	/// Three sample formats numbered by position, which here is alphabetical order. Re-sorting
	/// after a rename would change the numbers they carry.
	/// </summary>
	public enum ESampleType
	{
		/// <summary>
		/// Value 0 and the default sample type.
		/// </summary>
		esmTypeFP32,
		/// <summary>
		/// Value 1, one above esmTypeFP32.
		/// </summary>
		esmTypeInt16,
		/// <summary>
		/// Value 2, the highest named sample type.
		/// </summary>
		esmTypeInt24,
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CPCMSampleMan
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CPCMSampleRelative
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CPCMSoundEngine
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CPEInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CPEQGainTab
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CPSoundList
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CPage
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CPatInfoData
{
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
public partial struct CPatternData
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CPhoto
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CPhotogenic
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CPhotogenicWrapper
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CPhotosList
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CPhotosListBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public partial struct CPool
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct SPool
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SUserAlloc
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public partial struct CProductsDB
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CPropPattMerge
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct CPropPatt
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 84)]
public partial struct CPropPattUnmerge
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct CPropPatt
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CProprietaryChordStringsInterpreter
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct STextAndVal
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CRMApi
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CRMApiCallBack
{
}
[StructLayout(LayoutKind.Sequential, Size = 80)]
public partial struct CRMApiImplWin32
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CRMIndex
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CRMResult
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CRTClassList
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CRTClassListDestroyer
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CRTRouter
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CRTRouterApi
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct STrackConfig
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CRTTIBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct CRXNoiseConverter
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CResConvBase
{
}
[StructLayout(LayoutKind.Sequential, Size = 52)]
public partial struct CResInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CResourceChunk
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CResourcesNames
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CSeekPos
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct CSerialNumber
{
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
public partial struct CSerializableTriplet
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSingleResoIIRCoef
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSmallBlock
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CSmartId
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CStream
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct EAccessMode
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
public partial struct CStyleElementInfoData
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct CStyleElementTrackData
{
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public partial struct CStyleInfoData
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CStyleMsgFilter
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSuperGroup
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSwitch
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSyn
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSynStdio
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSysExApiV2
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CSysExApiV2Impl
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSystemApi
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CSystemApiImpl
{
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct CT1HEQCalc
{
	/// <summary>
	/// Nested in CT1HEQCalc and empty. It types the Fc field below, and as an int-based enum it
	/// takes 4 bytes at that offset.
	/// </summary>
	public enum HighEQFc
	{
	}
	/// <summary>
	/// Bytes 0–3. CT1HEQCalc places its six fields at 4-byte steps (0, 4, 8, 12, 16, 20), so they
	/// end at 24, the declared Size, with no gaps.
	/// </summary>
	[FieldOffset(0)] public int gain;
	/// <summary>
	/// Bytes 4–7. Like all six fields here, it is a signed 32-bit value.
	/// </summary>
	[FieldOffset(4)] public int shft;
	/// <summary>
	/// Bytes 8–11. Changing HighEQFc's underlying type to a smaller integer would shrink this field
	/// while b1 stays at offset 12, leaving unused bytes between them.
	/// </summary>
	[FieldOffset(8)] public HighEQFc Fc;
	/// <summary>
	/// Bytes 12–15, the same offset that b1 has in CT1LEQCalc.
	/// </summary>
	[FieldOffset(12)] public int b1;
	/// <summary>
	/// Bytes 16–19.
	/// </summary>
	[FieldOffset(16)] public int b0p1;
	/// <summary>
	/// Bytes 20–23, the last field. Size sets only a minimum, so a further field at offset 24 would
	/// make the struct larger than its declared 24 bytes.
	/// </summary>
	[FieldOffset(20)] public int p1;
}
[StructLayout(LayoutKind.Explicit, Size = 20)]
public partial struct CT1LEQCalc
{
	/// <summary>
	/// Empty nested enum that types CT1LEQCalc's Fc field, which takes 4 bytes as an int-based
	/// enum.
	/// </summary>
	public enum LowEQFc
	{
	}
	/// <summary>
	/// Bytes 0–3. CT1LEQCalc lays out five 4-byte fields at offsets 0 through 16, ending at 20, its
	/// declared Size.
	/// </summary>
	[FieldOffset(0)] public int gain;
	/// <summary>
	/// Bytes 4–7. The high-EQ counterpart keeps its Fc at offset 8, so code copying between the two
	/// structs must go field by field, not by raw bytes.
	/// </summary>
	[FieldOffset(4)] public LowEQFc Fc;
	/// <summary>
	/// Bytes 8–11.
	/// </summary>
	[FieldOffset(8)] public int z1;
	/// <summary>
	/// Bytes 12–15, at the same offset as b1 in CT1HEQCalc.
	/// </summary>
	[FieldOffset(12)] public int b1;
	/// <summary>
	/// Bytes 16–19, the last field, ending at the declared Size of 20.
	/// </summary>
	[FieldOffset(16)] public int a1;
}
[StructLayout(LayoutKind.Sequential, Size = 112)]
public partial struct CTDPEQCalc
{
}
[StructLayout(LayoutKind.Explicit, Size = 28)]
public partial struct CTEQCalc
{
	/// <summary>
	/// Bytes 0–3. CTEQCalc holds seven 4-byte fields at offsets 0 to 24, ending at 28, its declared
	/// Size.
	/// </summary>
	[FieldOffset(0)] public int gain;
	/// <summary>
	/// Bytes 4–7. The Fc fields of CT1HEQCalc and CT1LEQCalc are enum-typed, but this one is a
	/// plain int, so any value is stored here without a cast.
	/// </summary>
	[FieldOffset(4)] public int Fc;
	/// <summary>
	/// Bytes 8–11, typed with the top-level EFcType, whose 21 members are numbered 0 to 20.
	/// </summary>
	[FieldOffset(8)] public EFcType type;
	/// <summary>
	/// Bytes 12–15, a signed int.
	/// </summary>
	[FieldOffset(12)] public int Qx10;
	/// <summary>
	/// Bytes 16–19.
	/// </summary>
	[FieldOffset(16)] public int shft;
	/// <summary>
	/// Bytes 20–23, directly before the aiwk field at 24.
	/// </summary>
	[FieldOffset(20)] public int adj;
	// The coefficient store (CDRCoefD) made by New_CDRCoefD, held as a 32-bit pointer.
	[FieldOffset(24)] public int aiwk;
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CTGEQCalc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CTPEQCalc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CTask
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CTimeSign
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CTimedEvList
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct CTimedEventsNode
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CTimerObject
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct CTrackData
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CUID64
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct CWithRef
{
}
[StructLayout(LayoutKind.Sequential, Size = 172)]
public partial struct CXMLWriter
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct CZ
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ChunkedFileReader
{
}
/// <summary>
/// Two modes with explicit values 0 and 1, so their numbers hold even if the members are reordered.
/// </summary>
public enum ConversionFlags
{
	/// <summary>
	/// Value 0, and therefore also the default flag.
	/// </summary>
	strictConversion = 0,
	/// <summary>
	/// Value 1.
	/// </summary>
	lenientConversion = 1,
}
/// <summary>
/// Five result codes with explicit values 0 to 4. conversionOK is 0, so default(ConversionResult)
/// reads as success, and a test of result != conversionOK matches each of the other four codes.
/// </summary>
public enum ConversionResult
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	conversionOK = 0,
	/// <summary>
	/// Value 1.
	/// </summary>
	sourceExhausted = 1,
	/// <summary>
	/// Value 2.
	/// </summary>
	targetExhausted = 2,
	/// <summary>
	/// Value 3.
	/// </summary>
	sourceIllegal = 3,
	/// <summary>
	/// Value 4, the highest code.
	/// </summary>
	conversionLossy = 4,
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct DSPCore
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct IFXProcessor
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ECDMixedMode
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EChgSource
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EConnectionType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EControlFunc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ECopyTreeType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ECopyType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EDelTreeType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EDeviceAccess
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EDriverType
{
}
/// <summary>
/// Top-level enum with no named families, so family values enter through casts from int.
/// </summary>
public enum EDrumFamily
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EDrvIOCTLCmd
{
}
/// <summary>
/// Names one IOCTL result. Any other result is an int cast to this type.
/// </summary>
public enum EDrvIOCTLResult
{
	/// <summary>
	/// Implicit value 0, so default(EDrvIOCTLResult) and a zeroed result read as
	/// eDrvIR_CommandFailed.
	/// </summary>
	eDrvIR_CommandFailed,
}
/// <summary>
/// Names no event classes, so any class value is an int cast to this type.
/// </summary>
public enum EEventClass
{
}
/// <summary>
/// Two names for a single value.
/// </summary>
public enum EFMApiReturn
{
	/// <summary>
	/// Implicit value 0.
	/// </summary>
	NotSupported,
	/// <summary>
	/// Set equal to NotSupported, so both names mean 0 and compare equal. Enum.ToString on that
	/// value may return either name, so code should compare values, not strings.
	/// </summary>
	eFMApi_E_NotSupported = NotSupported,
}
/// <summary>
/// Twenty-one members in alphabetical order, numbered 0 to 20 by position because none has an
/// explicit value. For example, EFC_PEAKING is 0, HI1 is 6 and tpfRS2 is 20. Inserting a member in
/// sorted order would raise every later number by one, which changes what stored ints such as
/// CTEQCalc.type mean.
/// </summary>
public enum EFcType
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	EFC_PEAKING,
	/// <summary>
	/// Value 1.
	/// </summary>
	FC_T1,
	/// <summary>
	/// Value 2.
	/// </summary>
	FC_T2,
	/// <summary>
	/// Value 3.
	/// </summary>
	FC_T3,
	/// <summary>
	/// Value 4.
	/// </summary>
	FC_T4,
	/// <summary>
	/// Value 5.
	/// </summary>
	FreqTypeB,
	/// <summary>
	/// Value 6.
	/// </summary>
	HI1,
	/// <summary>
	/// Value 7.
	/// </summary>
	HI2,
	/// <summary>
	/// Value 8.
	/// </summary>
	LOW,
	/// <summary>
	/// Value 9.
	/// </summary>
	MID,
	/// <summary>
	/// Value 10.
	/// </summary>
	TDPEQ_BASE_KIID,
	/// <summary>
	/// Value 11.
	/// </summary>
	eFcType_HEQ,
	/// <summary>
	/// Value 12.
	/// </summary>
	eFcType_HMQ,
	/// <summary>
	/// Value 13.
	/// </summary>
	eFcType_LEQ,
	/// <summary>
	/// Value 14.
	/// </summary>
	eFcType_LMQ,
	/// <summary>
	/// Value 15.
	/// </summary>
	tpfHB,
	/// <summary>
	/// Value 16.
	/// </summary>
	tpfLB,
	/// <summary>
	/// Value 17.
	/// </summary>
	tpfPK1,
	/// <summary>
	/// Value 18.
	/// </summary>
	tpfPK3,
	/// <summary>
	/// Value 19.
	/// </summary>
	tpfRS1,
	/// <summary>
	/// Value 20, the highest member.
	/// </summary>
	tpfRS2,
}
/// <summary>
/// Names no sign values, so default(EFixedSign) is 0 and any other value needs a cast.
/// </summary>
public enum EFixedSign
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EForceBuffered
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EFormatType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EListFilterType
{
}
/// <summary>
/// Names no members, so local-value codes enter only through casts from int.
/// </summary>
public enum ELocalValues
{
}
/// <summary>
/// A single protocol is named.
/// </summary>
public enum EMIDIProtocol
{
	/// <summary>
	/// Value 0, so default(EMIDIProtocol) reads as PE2.
	/// </summary>
	PE2,
}
/// <summary>
/// Names no maps.
/// </summary>
public enum EMSMap
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EMakePartitionType
{
}
/// <summary>
/// Three values set explicitly in hexadecimal and listed out of numeric order. They equal the
/// Standard MIDI File meta-event type bytes for sequencer-specific data, tempo and end of track.
/// Because each value is explicit, reordering the members changes nothing.
/// </summary>
public enum EMetaEventType
{
	/// <summary>
	/// 0x7F is 127, the highest member. No member has the value 0, so default(EMetaEventType) has
	/// no name.
	/// </summary>
	Proprietary = 0x7F,
	/// <summary>
	/// 0x51 is 81.
	/// </summary>
	Tempo = 0x51,
	/// <summary>
	/// 0x2F is 47, the lowest member.
	/// </summary>
	meMetaEnd = 0x2F,
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EMoveTreeType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EMoveType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EOpenMode
{
}
/// <summary>
/// Thirteen members numbered 0 to 12 by position in alphabetical order: the seven EPT_ names come
/// first, then the six Int and UInt names, so Int16 is 7 and UInt8 is 12.
/// </summary>
public enum EParamType
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	EPT_CHAR,
	/// <summary>
	/// Value 1.
	/// </summary>
	EPT_FLOAT,
	/// <summary>
	/// Value 2.
	/// </summary>
	EPT_INT,
	/// <summary>
	/// Value 3.
	/// </summary>
	EPT_SHORT,
	/// <summary>
	/// Value 4.
	/// </summary>
	EPT_UCHAR,
	/// <summary>
	/// Value 5.
	/// </summary>
	EPT_UINT,
	/// <summary>
	/// Value 6, the last EPT_ name.
	/// </summary>
	EPT_USHORT,
	/// <summary>
	/// Value 7.
	/// </summary>
	Int16,
	/// <summary>
	/// Value 8.
	/// </summary>
	Int32,
	/// <summary>
	/// Value 9, which sorts after Int32 by name.
	/// </summary>
	Int8,
	/// <summary>
	/// Value 10.
	/// </summary>
	UInt16,
	/// <summary>
	/// Value 11.
	/// </summary>
	UInt32,
	/// <summary>
	/// Value 12, the highest member.
	/// </summary>
	UInt8,
}
/// <summary>
/// Names no bank types.
/// </summary>
public enum EPhysicalBankType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EPreserveSourceInfo
{
}
/// <summary>
/// A single song type is named.
/// </summary>
public enum ESBSongType
{
	/// <summary>
	/// Value 0, so a zeroed ESBSongType reads as Style.
	/// </summary>
	Style,
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EScanTreeType
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ESeekType
{
}
/// <summary>
/// Four results numbered by position. CQEFileManagementTableIfc__SOk sits at 2, not 0, so
/// default(ETableResult) reads as CQEFileManagementTableIfc__SErrCantFreeLockedResource.
/// </summary>
public enum ETableResult
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	CQEFileManagementTableIfc__SErrCantFreeLockedResource,
	/// <summary>
	/// Value 1.
	/// </summary>
	CQEFileManagementTableIfc__SErrInvalidIndexes,
	/// <summary>
	/// Value 2.
	/// </summary>
	CQEFileManagementTableIfc__SOk,
	/// <summary>
	/// Value 3, the last member. Adding a member after it keeps all existing numbers.
	/// </summary>
	NotFound,
}
/// <summary>
/// Names no task levels.
/// </summary>
public enum ETaskLevel
{
}
/// <summary>
/// Has a single member.
/// </summary>
public enum EValueVurve
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	Square,
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EffectDSPCoef
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct EffectDSPProg
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IDeserializableTripletStrategy
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IDriver
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IEncoderFilterConverter
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IFilterConverterOwner
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IIOBase
{
	/// <summary>
	/// Empty enum nested in IIOBase, so result values are ints cast to this type.
	/// </summary>
	public enum EResultType
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IMSBank
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IRTCDriver
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct Omegatm
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ISAXParser
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct SAttribute
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IStore
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct IUIDConflictTester
{
}
/// <summary>
/// Two band types numbered 0 and 1 by position.
/// </summary>
public enum ODBandType
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	eOverdriveBandType_Low,
	/// <summary>
	/// Value 1.
	/// </summary>
	eOverdriveBandType_Mid,
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ProductsDbHolder
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct SChunkHeader
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SClassReg
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SCompressionInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SDateTime
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SDeleteSingleElem
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SDynamicEntry
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SEffectAttr
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SEffectInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 52)]
public partial struct SGeneralInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SIdVRF
{
	/// <summary>
	/// First of four empty enums nested in the 8-byte SIdVRF. Each is a distinct type even though
	/// none names a value.
	/// </summary>
	public enum EComp
	{
	}
	/// <summary>
	/// Empty, and separate from EComp, so the two cannot be mixed without casts.
	/// </summary>
	public enum ECrypt
	{
	}
	/// <summary>
	/// Empty, so default(EFinal) is 0.
	/// </summary>
	public enum EFinal
	{
	}
	/// <summary>
	/// Empty. It is distinct from CDecSMF0.EType and SMSRemapTable.EType, which share the name.
	/// </summary>
	public enum EType
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public partial struct SLazyParams
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SLoadBankOffset
{
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
public partial struct SMSRemapTable
{
	/// <summary>
	/// Two members numbered by position, with Sample before Drumkit rather than in alphabetical
	/// order. Swapping them would swap 0 and 1.
	/// </summary>
	public enum EType
	{
		/// <summary>
		/// Value 0, so a zeroed table type reads as Sample.
		/// </summary>
		Sample,
		/// <summary>
		/// Value 1.
		/// </summary>
		Drumkit,
	}
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SMSRemapTableItem
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct SMatchParams
{
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
public partial struct SNoteInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SPackedArrangementData
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct SDrumMap
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct SParamAttr
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SParamInfo
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SRB_ExecSCSICmd
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SRTClass
{
}
[StructLayout(LayoutKind.Sequential, Size = 96)]
public partial struct SSaveSingleElem
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SScale
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct STriplet
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SV1GuitarAmpGroup
{
	/// <summary>
	/// Five amp types numbered 0 to 4 in alphabetical order. It is distinct from the empty
	/// top-level eGuitarAmpType, whose name differs only in the case of its first letter.
	/// </summary>
	public enum EGuitarAmpType
	{
		/// <summary>
		/// Value 0 and the default.
		/// </summary>
		Acoustic,
		/// <summary>
		/// Value 1.
		/// </summary>
		Bass,
		/// <summary>
		/// Value 2.
		/// </summary>
		HighGain,
		/// <summary>
		/// Value 3.
		/// </summary>
		Modern,
		/// <summary>
		/// Value 4, the highest member.
		/// </summary>
		Vintage,
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SingleSBListStorage
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct SingleStyleStorage
{
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
public partial struct SoundsBrowserItem
{
}
/// <summary>
/// Names a single ID.
/// </summary>
public enum TGId
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	DP,
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct TNstTrkInit
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TNstTrkMode
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct _iobuf
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct abf
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct abp
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct afl
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct afv
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct amw
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct amx
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct amy
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct anc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct anh
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct aoy
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ape
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ari
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct asi
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct asm
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct avg
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct avh
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct boj
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct bok
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct bon
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct cdb
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct cdc
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct cdd
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct cde
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct cdf
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct cdg
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct cgi
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct cju
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bitReference
	{
	}
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct coa
{
}
/// <summary>
/// Names no members, unlike eBassAmp2Type below.
/// </summary>
public enum eBassAmp1Type
{
}
/// <summary>
/// Names one value.
/// </summary>
public enum eBassAmp2Type
{
	/// <summary>
	/// Value 0, so default(eBassAmp2Type) reads as BA2_CLASSIC.
	/// </summary>
	BA2_CLASSIC,
}
/// <summary>
/// Names no cabinet types.
/// </summary>
public enum eCabinetType
{
}
/// <summary>
/// Names no members.
/// </summary>
public enum eEnvSrc
{
}
/// <summary>
/// Three filter types numbered 0 to 2 by position.
/// </summary>
public enum eFilterType
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	FT_BPF,
	/// <summary>
	/// Value 1.
	/// </summary>
	FT_HPF,
	/// <summary>
	/// Value 2, the highest member.
	/// </summary>
	FT_LIH,
}
/// <summary>
/// Names a single LFO type.
/// </summary>
public enum eFxLFOType
{
	/// <summary>
	/// Value 0, so default(eFxLFOType) reads as FXLFO_INSERT.
	/// </summary>
	FXLFO_INSERT,
}
/// <summary>
/// Empty, and distinct from SV1GuitarAmpGroup.EGuitarAmpType, which names five types, so values
/// move between the two only through casts.
/// </summary>
public enum eGuitarAmpType
{
}
/// <summary>
/// Names no input modes.
/// </summary>
public enum eInputMode
{
}
/// <summary>
/// Names no members.
/// </summary>
public enum eLFOFreqMod
{
}
/// <summary>
/// Names a single LFO mode.
/// </summary>
public enum eLFOMode
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	LFO_NOTE,
}
/// <summary>
/// Names no waveforms.
/// </summary>
public enum eLFOWaveform
{
}
/// <summary>
/// Names no members.
/// </summary>
public enum eLowMidFc
{
}
/// <summary>
/// Names no members.
/// </summary>
public enum eMicPosition
{
}
/// <summary>
/// Names no members.
/// </summary>
public enum eMicType
{
}
/// <summary>
/// Names no members.
/// </summary>
public enum eMidHighFc
{
}
/// <summary>
/// Five presets numbered 0 to 4 by position in alphabetical order.
/// </summary>
public enum ePresetType
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	ArtisticChorus,
	/// <summary>
	/// Value 1.
	/// </summary>
	GentleChorus,
	/// <summary>
	/// Value 2.
	/// </summary>
	GentleVibrato,
	/// <summary>
	/// Value 3.
	/// </summary>
	SilkyChorus,
	/// <summary>
	/// Value 4, the highest member.
	/// </summary>
	SilkyVibrato,
}
/// <summary>
/// Names a single sweep mode.
/// </summary>
public enum eSweepMode
{
	/// <summary>
	/// Value 0, so a zeroed field reads as Sweep_low1.
	/// </summary>
	Sweep_low1,
}
/// <summary>
/// Names a single member.
/// </summary>
public enum eVibLFOFreqMod
{
	/// <summary>
	/// Value 0, so default(eVibLFOFreqMod) and a zero-filled field read as On.
	/// </summary>
	On,
}
/// <summary>
/// Names a single wah mode.
/// </summary>
public enum eWahMode
{
	/// <summary>
	/// Value 0 and the default.
	/// </summary>
	Wah_classic,
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
public partial struct ig
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct jt
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ju
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct kx
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct locale
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct lu
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct ng
{
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct nq
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct tm
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct type_info
{
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct vl
{
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
public partial struct vm
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct windows_file_codecvt
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct xb
{
}
[StructLayout(LayoutKind.Sequential, Size = 1)]
public partial struct xc
{
}
