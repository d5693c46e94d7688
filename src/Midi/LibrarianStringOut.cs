namespace DrariVio.Librarian
{
internal unsafe partial class Module1
{
	/// <summary>
	/// Writes uCount UCS-2 characters of the string to the output stream, each byte-swapped
	/// for big-endian output.
	/// </summary>
	internal static unsafe void xey(COut* self, std.cx* rkoString, uint uCount, bool bBigEndian)
	{
		char* data = *(uint*)((byte*)rkoString + 20) >= 8u ? *(char**)rkoString : (char*)rkoString;
		for (uint i = 0; i < uCount; i++)
		{
			char c = bBigEndian ? vug(data[i]) : data[i];
			ardo((CMStream*)self, &c, 2u);
		}
	}
}
}
