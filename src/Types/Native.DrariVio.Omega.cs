// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace DrariVio.Omega.String
{
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public partial struct kstring
	{
	}
}

namespace DrariVio.Omega.SysEx
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct CBufferField
	{
		/// <summary>
		/// No members are named, so a value of this nested type reaches C# only through a cast from
		/// an integer. Its underlying type is the default int, and default(EFormat) is 0.
		/// </summary>
		public enum EFormat
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public partial struct CFieldDumper
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public partial struct CLongParameterField
	{
		/// <summary>
		/// Declares no members, so any byte-order value must be cast from an int, and a zero-filled
		/// field of this type holds 0.
		/// </summary>
		public enum EByteOrder
		{
		}
		/// <summary>
		/// Like EByteOrder beside it, this nested enum has no named values, so comparing or storing
		/// one needs casts to or from int.
		/// </summary>
		public enum ESign
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	public partial struct CMessageDescriptor
	{
		[StructLayout(LayoutKind.Sequential, Size = 28)]
		public partial struct CFieldsConflictTester
		{
		}
		/// <summary>
		/// The one enum nested in CMessageDescriptor. It names no members, so code that handles it
		/// works with raw int values through casts.
		/// </summary>
		public enum ECheckSum
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct IVisitor
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct CParameterField
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public partial struct CRecognizerTree
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct IVisitor
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct CRecognizerTreeLeaf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	public partial struct CRecognizerTreeNode
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct CRecognizerTreeRoot
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct IFieldDescriptor
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct IVisitor
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ReceiverInfo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct Style
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CChoVarSelectionEventBuilder
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CChordVariationTrackParametersEventBuilder
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CStyleElementGtrTrackParametersEventBuilder
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CStyleElementTrackParametersEventBuilder
		{
		}
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct CStyleTrackParametersEventBuilder
		{
		}
	}
}

namespace DrariVio.Omega.SysEx.PA_OLD
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CSoundOffEventBuilder
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct CSoundOnEventBuilder
	{
	}
}

namespace DrariVio.Omega.Utils
{
	/// <summary>
	/// Top-level enum in DrariVio.Omega.Utils whose single named value is numbered implicitly.
	/// </summary>
	public enum ETextFileEncoding
	{
		/// <summary>
		/// Gets the implicit value 0, which is also what default(ETextFileEncoding) and a
		/// zero-filled field produce, so unset data reads as UTF8. Adding a member above it would
		/// shift this number.
		/// </summary>
		UTF8,
	}
}
