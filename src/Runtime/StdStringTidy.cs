// std::string / std::wstring _Tidy (uvs narrow, uvz wide) and the wide assign from a C string (uvj),
// in the layout of Runtime/StdString.cs: chars inline at 0 or a pointer there, size at 16,
// capacity at 20.
internal partial class Module1
{
    /// <summary>
    /// Frees the heap block of a built string (keeping its first newSize chars inline), then puts
    /// the string back to the inline state: capacity 15 narrow / 7 wide, size newSize.
    /// </summary>
    private static unsafe void StrTidy(void* s, uint charSize, bool built, uint newSize)
    {
        uint inlineLimit = charSize == 1u ? 16u : 8u;
        if (built && *(uint*)((byte*)s + 20) >= inlineLimit)
        {
            byte* heap = *(byte**)s;
            if (newSize != 0u)
            {
                memcpy(s, heap, newSize * charSize);
            }
            delete(heap);
        }
        *(uint*)((byte*)s + 20) = inlineLimit - 1u;
        StrEos(s, charSize, newSize);
    }

    internal static unsafe void uvs(void* s, bool is_always_equal, uint newSize)
    {
        StrTidy(s, 1u, is_always_equal, newSize);
    }

    internal static unsafe void uvz(void* s, bool is_always_equal, uint newSize)
    {
        StrTidy(s, 2u, is_always_equal, newSize);
    }

    internal static unsafe std.cx* uvj(std.cx* self, char* _Ptr)
    {
        return AssignWideString(self, _Ptr);
    }
}
