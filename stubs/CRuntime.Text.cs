// Stand-in for the C runtime string and character functions (strlen, wcslen, strcpy, strncpy,
// strcmp, strncmp, isdigit, iswdigit, isspace, ispunct, isprint, toupper, tolower, towupper, towlower) in the "C"
// locale, and pow from the math library.
using System;

internal partial class Module1
{
    internal static unsafe uint strlen(sbyte* str)
    {
        sbyte* p = str;
        while (*p != 0)
        {
            p++;
        }
        return (uint)(p - str);
    }

    internal static unsafe uint wcslen(char* str)
    {
        char* p = str;
        while (*p != '\0')
        {
            p++;
        }
        return (uint)(p - str);
    }

    internal static unsafe sbyte* strcpy(sbyte* dest, sbyte* src)
    {
        sbyte* d = dest;
        while ((*d++ = *src++) != 0)
        {
        }
        return dest;
    }

    /// <summary>Copies at most count chars; pads with zeros when src is shorter, and adds no
    /// terminator when it is not.</summary>
    internal static unsafe sbyte* strncpy(sbyte* dest, sbyte* src, uint count)
    {
        uint i = 0;
        for (; i < count && src[i] != 0; i++)
        {
            dest[i] = src[i];
        }
        for (; i < count; i++)
        {
            dest[i] = 0;
        }
        return dest;
    }

    internal static unsafe int strcmp(sbyte* s1, sbyte* s2)
    {
        return strncmp(s1, s2, uint.MaxValue);
    }

    internal static unsafe int strncmp(sbyte* s1, sbyte* s2, uint count)
    {
        for (uint i = 0; i < count; i++)
        {
            byte a = (byte)s1[i];
            byte b = (byte)s2[i];
            if (a != b)
            {
                return a < b ? -1 : 1;
            }
            if (a == 0)
            {
                break;
            }
        }
        return 0;
    }

    internal static int isdigit(int c)
    {
        return c >= '0' && c <= '9' ? 4 : 0;
    }

    internal static int iswdigit(ushort c)
    {
        return c >= '0' && c <= '9' ? 4 : 0;
    }

    internal static int isspace(int c)
    {
        return c == ' ' || (c >= 9 && c <= 13) ? 8 : 0;
    }

    internal static int ispunct(int c)
    {
        return c > 32 && c < 127 && !(c >= '0' && c <= '9') && !(c >= 'A' && c <= 'Z') && !(c >= 'a' && c <= 'z') ? 16 : 0;
    }

    internal static int isprint(int c)
    {
        return c >= 32 && c < 127 ? 1 : 0;
    }

    internal static int toupper(int c)
    {
        return c >= 'a' && c <= 'z' ? c - 32 : c;
    }

    internal static int tolower(int c)
    {
        return c >= 'A' && c <= 'Z' ? c + 32 : c;
    }

    internal static ushort towupper(ushort c)
    {
        return (ushort)char.ToUpperInvariant((char)c);
    }

    internal static ushort towlower(ushort c)
    {
        return (ushort)char.ToLowerInvariant((char)c);
    }

    internal static double pow(double x, double y)
    {
        return Math.Pow(x, y);
    }
}
