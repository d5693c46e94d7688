/*
 * Declares IXMLNode as an opaque 4-byte native struct with no fields.
 */
using System.Runtime.InteropServices;

namespace DrariVio.Omega.XML
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct IXMLNode { }
}
