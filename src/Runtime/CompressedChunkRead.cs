// Reading compressed chunk data (xdr): the COComp (vtable at 0, cleared by its constructor xdk at
// 4, 8 and 20) holds the compressed input it was handed, its pointer at 4 and its length at 8,
// and decompresses it through OCDecompress.
internal partial class Module1
{
    /// <summary>Decompresses the input (pointer at 4, length at 8) into pbyDest; returns the
    /// decompressed length, or 0 when there is no input or the data is bad.</summary>
    internal static unsafe uint xdr(COComp* a, byte* pbyDest, int unused)
    {
        byte* input = *(byte**)((byte*)a + 4);
        uint length = *(uint*)((byte*)a + 8);
        if (input == null || length == 0u)
        {
            return 0u;
        }
        uint outLength = 0u;
        if (OCDecompress(input, length, pbyDest, &outLength) != 0)
        {
            return 0u;
        }
        return outLength;
    }

}
