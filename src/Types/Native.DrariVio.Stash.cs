// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace DrariVio.Stash
{
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct CProgramChangeRemapTable
	{
		[StructLayout(LayoutKind.Sequential, Size = 36)]
		public partial struct Element
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CTripletRemapTable
	{
		[StructLayout(LayoutKind.Sequential, Size = 36)]
		public partial struct Element
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CXMLNodeWide
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct IProgressUIListener
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct IView
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	public partial struct SOpenTagInfo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 124)]
	public partial struct apo
	{
	}
}
