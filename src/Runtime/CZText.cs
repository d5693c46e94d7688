// The CZ string (text pointer at 0, capacity at 4, length at 8, not-owned flag at 12):
// assignment (wrh) and trimming of leading (wrp) and trailing (wrq) white space.
internal partial class Module1
{
    /// <summary>Assigns at most uiLength chars of sText (uint.MaxValue: all of it).</summary>
    internal static unsafe void wrh(CZ* a, sbyte* sText, uint uiLength)
    {
        uint length = sText != null ? strlen(sText) : 0u;
        if (uiLength < length)
        {
            length = uiLength;
        }
        // The text may lie in the current buffer, which wrn would drop, so it is copied first.
        sbyte* copy = (sbyte*)@new(length + 1u);
        memcpy(copy, sText, length);
        wrn(a, length + 1u, 0);
        uint capacity = (uint)*(int*)((byte*)a + 4);
        if (length + 1u > capacity)
        {
            // A buffer the object does not own is not grown: the text is cut to fit.
            length = capacity == 0u ? 0u : capacity - 1u;
        }
        if (capacity != 0u)
        {
            memcpy((void*)*(int*)a, copy, length);
            *((sbyte*)*(int*)a + length) = 0;
            *(int*)((byte*)a + 8) = (int)length;
        }
        delete(copy);
    }

    /// <summary>Drops leading white space.</summary>
    internal static unsafe void wrp(CZ* a)
    {
        sbyte* text = (sbyte*)*(int*)a;
        uint length = (uint)*(int*)((byte*)a + 8);
        uint skip = 0;
        while (skip < length && isspace((byte)text[skip]) != 0)
        {
            skip++;
        }
        if (skip != 0u)
        {
            memmove(text, text + skip, length - skip + 1u);
            *(int*)((byte*)a + 8) = (int)(length - skip);
        }
    }

    /// <summary>Drops trailing white space.</summary>
    internal static unsafe void wrq(CZ* a)
    {
        sbyte* text = (sbyte*)*(int*)a;
        uint length = (uint)*(int*)((byte*)a + 8);
        while (length != 0u && isspace((byte)text[length - 1u]) != 0)
        {
            length--;
        }
        if (length != (uint)*(int*)((byte*)a + 8))
        {
            text[length] = 0;
            *(int*)((byte*)a + 8) = (int)length;
        }
    }
}
