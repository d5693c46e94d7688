// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace DLS
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct Articulation
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct Connection
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		public partial struct conn_block_t
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 100)]
	public partial struct File
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 424)]
	public partial struct Info
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct string_length_t
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct Instrument
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 112)]
	public partial struct Region
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct Resource
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	public partial struct Sample
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct Sampler
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct conn_dst_t
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct conn_src_t
	{
	}
}
