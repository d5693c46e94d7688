using System.Runtime.InteropServices;

// Wide strings (std.cx): characters inline below capacity 8, else a pointer at offset 0; size at
// 16, capacity at 20. Narrow strings (std.cl) keep the same layout with an inline limit of 16.
// Streams: the format flags of an ios_base are the int at offset 16.
internal partial class Module1
{
    private static unsafe char* WideData(std.cx* text)
    {
        return 8u <= *(uint*)((byte*)text + 20) ? *(char**)text : (char*)text;
    }

    /// <summary>
    /// Compares at most _N0 characters of self from _Off with _Count characters at _Ptr: the
    /// common length is compared first, then the shorter text orders first. Zero means equal.
    /// </summary>
    internal static unsafe int yio(std.cx* self, uint _Off, uint _N0, char* _Ptr, uint _Count)
    {
        uint size = *(uint*)((byte*)self + 16);
        if (size < _Off)
        {
            ayta();
            return 0;
        }
        uint length = size - _Off < _N0 ? size - _Off : _N0;
        char* text = WideData(self) + _Off;
        uint common = length < _Count ? length : _Count;
        for (uint i = 0u; i < common; i++)
        {
            if (text[i] != _Ptr[i])
            {
                return text[i] < _Ptr[i] ? -1 : 1;
            }
        }
        if (length < _Count)
        {
            return -1;
        }
        return length == _Count ? 0 : 1;
    }

    /// <summary>
    /// Wide string copy-assignment: the whole of _Right replaces self.
    /// </summary>
    internal static unsafe std.cx* azbx(std.cx* self, std.cx* _Right)
    {
        return uvl(self, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// setf(flags): ors the flags into the format flags and returns the old flags.
    /// </summary>
    internal static unsafe int ayux(std.ios_base* _Iosbase, int _Newfmtflags)
    {
        int* flags = (int*)((byte*)_Iosbase + 16);
        int old = *flags;
        *flags = old | _Newfmtflags;
        return old;
    }

    /// <summary>
    /// setf(flags, mask): replaces the bits of mask with those of flags.
    /// </summary>
    internal static unsafe int ayux(std.ios_base* _Iosbase, int _Newfmtflags, int _Mask)
    {
        int* flags = (int*)((byte*)_Iosbase + 16);
        int old = *flags;
        *flags = (old & ~_Mask) | (_Newfmtflags & _Mask);
        return old;
    }

    /// <summary>
    /// unsetf(mask): clears the bits of mask.
    /// </summary>
    internal static unsafe void ayxf(std.ios_base* _Iosbase, int _Mask)
    {
        int* flags = (int*)((byte*)_Iosbase + 16);
        *flags = *flags & ~_Mask;
    }

    /// <summary>
    /// The character classification facet of a locale. Only the classic table is used, so the
    /// facet is the locale itself.
    /// </summary>
    internal static unsafe void* abou(std.locale* _Loc)
    {
        return _Loc;
    }

    internal static unsafe void* aboy(std.locale* _Loc)
    {
        return _Loc;
    }

    /// <summary>
    /// ctype&lt;char&gt;::is: the mask bits are upper 1, lower 2, digit 4, space 8, punct 16,
    /// control 32, blank 64, hex 128 and alpha 256.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aywu(void* facet, short _Maskval, sbyte _Ch)
    {
        int c = (byte)_Ch;
        int mask = 0;
        if (c >= 'A' && c <= 'Z') mask |= 1 | 256;
        if (c >= 'a' && c <= 'z') mask |= 2 | 256;
        if (c >= '0' && c <= '9') mask |= 4 | 128;
        if ((c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F')) mask |= 128;
        if (c == ' ' || (c >= 9 && c <= 13)) mask |= 8;
        if (c == ' ' || c == 9) mask |= 64;
        if (c < 32 || c == 127) mask |= 32;
        if (c > 32 && c < 127 && (mask & (1 | 2 | 4)) == 0) mask |= 16;
        return (mask & _Maskval) != 0;
    }

    /// <summary>
    /// ctype&lt;wchar_t&gt;::toupper on one character.
    /// </summary>
    internal static unsafe char ayxe(void* facet, char _Ch)
    {
        return char.ToUpperInvariant(_Ch);
    }

    /// <summary>
    /// Sets range to the begin and end of a narrow string's characters.
    /// </summary>
    internal static unsafe void abxc(boost.aks* range, std.cl* source)
    {
        sbyte* data = 16u <= *(uint*)((byte*)source + 20) ? *(sbyte**)source : (sbyte*)source;
        *(int*)range = (int)data;
        *(int*)((byte*)range + 4) = (int)data + *(int*)((byte*)source + 16);
    }

    /// <summary>
    /// Pops the top of a heap in [_First, _Last): the last element takes the hole left at the
    /// top, and the old top goes to the last slot.
    /// </summary>
    internal static unsafe void abwz(uint* _First, uint* _Last, std.aht _Pred)
    {
        if ((nint)_Last - (nint)_First > 4)
        {
            uint* last = _Last - 1;
            uint value = *last;
            *last = *_First;
            abwy(_First, 0, (int)(last - _First), &value, _Pred);
        }
    }

    /// <summary>
    /// The code page converter used for 1252 conversions; it keeps no state.
    /// </summary>
    internal static unsafe CCodePageConverter* voy()
    {
        return (CCodePageConverter*)1;
    }

    /// <summary>
    /// Wide text to a narrow string in the given code page (only 1252 and plain Latin-1 are
    /// known): characters with no 1252 byte become '?'.
    /// </summary>
    internal static unsafe void vpe(CCodePageConverter* converter, char* text, uint length, ushort codePage, std.cl* Out, bool replace)
    {
        System.Text.Encoding encoding = GetCodePage(codePage);
        string value = new string(text, 0, (int)length);
        byte[] bytes = encoding.GetBytes(value);
        fixed (byte* data = bytes)
        {
            uvp(Out, (sbyte*)data, (uint)bytes.Length);
        }
    }

    internal static unsafe void vpf(CCodePageConverter* converter, sbyte* text, uint length, ushort codePage, std.cx* Out, bool replace)
    {
        System.Text.Encoding encoding = GetCodePage(codePage);
        string value = encoding.GetString((byte*)text, (int)length);
        fixed (char* data = value)
        {
            FreeWideString(Out);
            for (int i = 0; i < value.Length; i++)
            {
                AppendWideChar(Out, data[i]);
            }
        }
    }

    private static System.Text.Encoding GetCodePage(ushort codePage)
    {
        try
        {
            return System.Text.Encoding.GetEncoding(codePage);
        }
        catch (System.Exception)
        {
            return System.Text.Encoding.GetEncoding(28591);
        }
    }

    private static unsafe void AppendWideChar(std.cx* text, char ch)
    {
        uint size = *(uint*)((byte*)text + 16);
        acay(text, size + 1u, ch);
    }
}
