// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace g
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ax
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct vi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct vq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct wx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct wy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct wz
	{
	}
}
