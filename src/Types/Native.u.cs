// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace u
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct system_error_category
	{
	}
}
