// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace DrariVio.Z102A.V1_11
{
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
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct SArrgParams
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
}

namespace DrariVio.Z102A.V1_11.XFoMan
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CPRealT
	{
		[StructLayout(LayoutKind.Sequential, Size = 1660)]
		public partial struct SPRealTData
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 144)]
	public partial struct CPStyle
	{
		[StructLayout(LayoutKind.Sequential, Size = 2880)]
		public partial struct SPStyleData
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 39692)]
	public partial struct CPerformanceData
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct SPad
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 156)]
	public partial struct STrackParams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	public partial struct TXFoArrInfo
	{
	}
}
