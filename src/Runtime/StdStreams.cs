// Stream and exception teardown the module calls: basic_filebuf (vfg narrow, zid wide) closes a
// file it opened, basic_streambuf (aytp narrow, ayvt wide) drops its locale, std::exception (aytj)
// frees an owned message; and ctype classification (ayxa) in the "C" locale.
internal partial class Module1
{
    // basic_filebuf: the close flag at offset 72 and the FILE* at offset 76 follow the 60-byte
    // basic_streambuf (vtable, lock, six buffer pointers, two counts, count pointers, locale at 56).
    private static unsafe void FilebufClose(byte* self)
    {
        if (*(int*)(self + 72) != 0 && *(int*)(self + 76) != 0)
        {
            fclose((_iobuf*)*(int*)(self + 76));
            *(int*)(self + 76) = 0;
        }
    }

    private static unsafe void StreambufDestroy(byte* self)
    {
        int locale = *(int*)(self + 56);
        if (locale != 0)
        {
            delete((void*)locale);
            *(int*)(self + 56) = 0;
        }
    }

    internal static unsafe void vfg(std.jb* self)
    {
        FilebufClose((byte*)self);
    }

    internal static unsafe void zid(std.lm* self)
    {
        FilebufClose((byte*)self);
    }

    internal static unsafe void aytp(std.dp* self)
    {
        StreambufDestroy((byte*)self);
    }

    internal static unsafe void ayvt(std.dq* self)
    {
        StreambufDestroy((byte*)self);
    }

    /// <summary>std::exception: the message at offset 4 is freed when the flag at 8 says it is owned.</summary>
    internal static unsafe void aytj(std.exception* self)
    {
        if (*((byte*)self + 8) != 0)
        {
            free((void*)*(int*)((byte*)self + 4));
        }
        *(int*)((byte*)self + 4) = 0;
        *((byte*)self + 8) = 0;
    }

    /// <summary>ctype::is(mask, ch): upper 1, lower 2, digit 4, space 8, punct 16, control 32,
    /// blank 64, hex 128, alpha 256.</summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ayxa(void* facet, short mask, char ch)
    {
        int m = 0;
        if (ch < 128)
        {
            if (ch >= 'A' && ch <= 'Z') m |= 1 | 256;
            if (ch >= 'a' && ch <= 'z') m |= 2 | 256;
            if (isdigit(ch) != 0) m |= 4;
            if (isspace(ch) != 0) m |= 8;
            if (ispunct(ch) != 0) m |= 16;
            if (ch < 32 || ch == 127) m |= 32;
            if (ch == ' ' || ch == '\t') m |= 64;
            if (isdigit(ch) != 0 || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F')) m |= 128;
        }
        else
        {
            if (char.IsUpper(ch)) m |= 1 | 256;
            if (char.IsLower(ch)) m |= 2 | 256;
            if (char.IsLetter(ch)) m |= 256;
            if (char.IsWhiteSpace(ch)) m |= 8;
            if (char.IsPunctuation(ch) || char.IsSymbol(ch)) m |= 16;
            if (char.IsControl(ch)) m |= 32;
        }
        return (m & mask) != 0;
    }
}
