// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace RIFF
{
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public partial struct Chunk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 100)]
	public partial struct File
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 60)]
	public partial struct List
	{
	}
	public enum endian_t
	{
		endian_big,
	}
	public enum stream_mode_t
	{
	}
	public enum stream_whence_t
	{
		stream_whence_seek_cur,
		stream_whence_seek_end,
		stream_whence_seek_end_inverse,
	}
}
