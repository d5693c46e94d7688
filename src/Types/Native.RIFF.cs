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
	// 0 seeks from the start (SetChunkPos's default branch), as fseek's 0 does in the first
	// commit; cur and end follow fseek's 1 and 2.
	public enum stream_whence_t
	{
		stream_whence_seek_set = 0,
		stream_whence_seek_cur = 1,
		stream_whence_seek_end = 2,
		stream_whence_seek_end_inverse = 3,
	}
}
