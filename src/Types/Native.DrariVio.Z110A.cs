// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace DrariVio.Z110A.V1_00
{
	[StructLayout(LayoutKind.Sequential, Size = 84)]
	public partial struct CInsertFX
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CMasterFX
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct COldPerformancesChunkReader
	{
		/// <summary>
		/// Nested in COldPerformancesChunkReader and names no members. An instrument-class value is
		/// an int cast to this type, and only the zero default comes without a cast.
		/// </summary>
		public enum EInstrumentClass
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		public partial struct TResourceInfo
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			public partial struct TChunkInfo
			{
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct COutLinkArrCmdRT
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct SPackedArrangementData
		{
			[StructLayout(LayoutKind.Sequential, Size = 4)]
			public partial struct SDrumMap
			{
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 144)]
	public partial struct CPStyle
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 3316)]
	public partial struct CPerformance
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 2376)]
	public partial struct CPrfBase
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	public partial struct CUserDB
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	public partial struct CXpRealT
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 164)]
	public partial struct CXpStyle
	{
	}
	/// <summary>
	/// Shares its name with the EFXBlock of DrariVio.Z104A.V1_00 but is a separate type with
	/// different members. Both number from 0, yet moving a value between them needs an explicit
	/// cast.
	/// </summary>
	public enum EFXBlock
	{
		/// <summary>
		/// Implicit 0, so default(EFXBlock) in this namespace reads as eFxBlock_Song.
		/// </summary>
		eFxBlock_Song,
		/// <summary>
		/// Implicit 1. Reordering these two members would swap the numbers each one stands for.
		/// </summary>
		eFxBlock_Arr,
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct FxPackData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct IChordDataOwner
	{
		[StructLayout(LayoutKind.Sequential, Size = 36)]
		public partial struct SWriteChordSequenceData
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SArrgParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SCorrectionParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 140)]
	public partial struct SEffectGroup
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct SEnsemble
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SGenParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	public partial struct SGrooveQuantize
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SInputSetUp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct SPad
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct SPadPreset
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 156)]
	public partial struct STrackParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	public partial struct SUserDB
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SXArrInfo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct SXTrkParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct TArrInfo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct TRetrieve
	{
	}
}

namespace DrariVio.Z110A.V1_00.XFoMan
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CPRealT
	{
		[StructLayout(LayoutKind.Sequential, Size = 1660)]
		public partial struct SPRealTData
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			public partial struct TPRealTDataStructureDescriptor
			{
				/// <summary>
				/// Nested three levels deep inside CPRealT. Its single member makes 0 the only
				/// named value.
				/// </summary>
				public enum EPRealTDatatructureDescriptorParamID
				{
					/// <summary>
					/// Value 0. The same name appears in the song and style descriptor enums below,
					/// where it is also 0, but the three enums are distinct types, so comparing
					/// their values needs casts to int.
					/// </summary>
					SSDPI_DataFormatID,
				}
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 5324)]
	public partial struct CPSong
	{
		[StructLayout(LayoutKind.Sequential, Size = 5324)]
		public partial struct SPSongData
		{
			[StructLayout(LayoutKind.Sequential, Size = 8)]
			public partial struct TPSongDataStructureDescriptor
			{
				/// <summary>
				/// Three members numbered 0 to 2 by position. It is the only descriptor enum in
				/// this namespace with more than two members.
				/// </summary>
				public enum EPSongDatatructureDescriptorParamID
				{
					/// <summary>
					/// Value 0, as in the other descriptor enums of this namespace, and the default
					/// for this type.
					/// </summary>
					SSDPI_DataFormatID,
					/// <summary>
					/// Value 1. Inserting a member above it would turn it into 2, and previously
					/// stored numbers would then name the member before it.
					/// </summary>
					SSDPI_StyleReleaseForSong,
					/// <summary>
					/// Value 2, the highest name. (EPSongDatatructureDescriptorParamID)3 is still a
					/// legal cast, which Enum.IsDefined reports as undefined.
					/// </summary>
					SSDPI_StyleReleaseForSongWithSGT,
				}
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 144)]
	public partial struct CPStyle
	{
		[StructLayout(LayoutKind.Sequential, Size = 2880)]
		public partial struct SPStyleData
		{
			[StructLayout(LayoutKind.Sequential, Size = 8)]
			public partial struct TPStyleDataStructureDescriptor
			{
				/// <summary>
				/// Style counterpart of the song descriptor enum, with two members numbered 0 and 1
				/// by position.
				/// </summary>
				public enum EPStyleDatatructureDescriptorParamID
				{
					/// <summary>
					/// Value 0, which is also the default, so a zeroed style descriptor parameter
					/// reads as this ID.
					/// </summary>
					SSDPI_DataFormatID,
					/// <summary>
					/// Value 1, the same number SSDPI_StyleReleaseForSong carries in the song enum.
					/// The two match only as numbers, because their types differ.
					/// </summary>
					SSDPI_StyleSource,
				}
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct CPerfCommonParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 39692)]
	public partial struct CPerformanceData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SArrgParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public partial struct SDKFamiliesParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct SEnsemble
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public partial struct SFxDescriptor
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SGenParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	public partial struct SGeneralInfo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SInputSetUp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SMasterTransposeParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct SModuleConfig
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct SPad
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SScale
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct SSplitSetting
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SSwitch
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 156)]
	public partial struct STrackParams
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct TTrackStructureDescriptor
		{
			/// <summary>
			/// Nested in the XFoMan STrackParams through TTrackStructureDescriptor. The V1_00
			/// STrackParams nests nothing.
			/// </summary>
			public enum ETrackStructureDescriptorParamID
			{
				/// <summary>
				/// The only member, with value 0, so default(ETrackStructureDescriptorParamID)
				/// equals SSDPI_TrackType, and any other ID must be cast from an int.
				/// </summary>
				SSDPI_TrackType,
			}
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	public partial struct SUserDB
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	public partial struct SUserDBData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SVocalProcessorPreset
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	public partial struct TXFoArrInfo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	public partial struct TXFoArrInfo_BPMExtendedSize
	{
	}
}
