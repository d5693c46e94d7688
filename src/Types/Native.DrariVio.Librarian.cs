// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace DrariVio.Librarian
{
	[StructLayout(LayoutKind.Sequential, Size = 776)]
	public partial struct CBank
	{
		[StructLayout(LayoutKind.Sequential, Size = 36)]
		public partial struct SoundsGroup
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CDLSExporter
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		public partial struct Sample2Sample
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CMSMap
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct CPhysicalBank
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct EEndianStyle
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	public partial struct CProduct
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 208)]
	public partial struct CProductVersion
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CResBank
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CResourcesNames
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CSBSongsStore
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 404)]
	public partial struct CSuperSET
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 100)]
	public partial struct ChunkedFileReaderItem
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1272)]
	public partial struct DrumKitsMap
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 180)]
	public partial struct DrumKitsStore
	{
	}
	/// <summary>
	/// There are three numbering modes, each reachable under several names. Aliases share one
	/// value, so comparisons treat them as equal. Two aliases of the same value cannot both be case
	/// labels in one switch.
	/// </summary>
	public enum EGroupNumberingMode
	{
		/// <summary>
		/// AUTO is 0, so default(EGroupNumberingMode) and zeroed memory read as automatic
		/// numbering.
		/// </summary>
		AUTO = 0,
		/// <summary>
		/// Enum.ToString on a value with aliases may return any of its names, so code should
		/// compare values, not names.
		/// </summary>
		Auto = AUTO,
		MANUAL = 1,
		Manual = MANUAL,
		/// <summary>
		/// NotNumbered has two aliases. Enum.Parse accepts all three spellings and yields 2; it is
		/// case-sensitive unless told otherwise.
		/// </summary>
		NotNumbered = 2,
		UNNUMBERED = NotNumbered,
		Unnumbered = NotNumbered,
	}
	/// <summary>
	/// This enum has no members. Any value, 0 included, has no name, and ToString prints the
	/// number.
	/// </summary>
	public enum ESoundsBrowserStyle
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct IStoreObserver
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 68)]
	public partial struct MSRemapTables
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 180)]
	public partial struct ProgramsStore
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 124)]
	public partial struct ResourceFileExporter
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 220)]
	public partial struct ResourceFileImporter
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct SRelocation
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 136)]
	public partial struct SingleDrumKitStorage
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 132)]
	public partial struct SinglePCMDataStorage
	{
		/// <summary>
		/// The values are implicit, 0 to 3 in declared order. Reordering or inserting members
		/// changes stored numbers.
		/// </summary>
		public enum EType
		{
			/// <summary>
			/// eTypeFP32 is 0, so default or zeroed storage reads as FP32, not as eTypeNone.
			/// </summary>
			eTypeFP32,
			eTypeInt16,
			eTypeInt24,
			/// <summary>
			/// eTypeNone is 3, not 0. Checking for "no type" needs this member explicitly.
			/// </summary>
			eTypeNone,
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct SinglePCMInfoStorage
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct SinglePadStorage
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 128)]
	public partial struct SingleProgramStorage
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	public partial struct SingleResourceStorage
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 392)]
	public partial struct SingleSBSongStorage
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 76)]
	public partial struct SingleSoundStorage
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct EParameters
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 72)]
	public partial struct SingleStylePerfStorage
	{
		/// <summary>
		/// K1ME is 0 and K2ME is 1, so the default value is K1ME.
		/// </summary>
		public enum EInternalVersion
		{
			K1ME,
			K2ME,
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct SoundsBankMIDIProtocol
	{
		/// <summary>
		/// This enum is also empty, so every value is unnamed.
		/// </summary>
		public enum EValues
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 68)]
	public partial struct SoundsBrowser
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 128)]
	public partial struct SoundsBrowserFolder
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1000)]
	public partial struct VariationsMap
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	public partial struct lo
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CAutoNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CManualNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CUnnumberedStrategy
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	public partial struct lq
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CAutoNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CManualNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CUnnumberedStrategy
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	public partial struct lr
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CAutoNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CManualNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CUnnumberedStrategy
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	public partial struct lx
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CAutoNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CManualNumberingStrategy
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CUnnumberedStrategy
		{
		}
	}
}
