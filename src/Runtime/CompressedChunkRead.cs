// Reading compressed chunk data (xdr): the COComp holds the input pointer at 0 and its length
// at 4, and decompresses through OCDecompress.
internal partial class Module1
{
    /// <summary>Decompresses the input (pointer at 0, length at 4) into pbyDest; returns the
    /// decompressed length, or 0 when the data is bad.</summary>
    internal static unsafe uint xdr(COComp* a, byte* pbyDest, int unused)
    {
        uint outLength = 0u;
        if (OCDecompress(*(byte**)a, *(uint*)((byte*)a + 4), pbyDest, &outLength) != 0)
        {
            return 0u;
        }
        return outLength;
    }

}
