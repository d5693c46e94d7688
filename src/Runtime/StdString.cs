// std::string / std::wstring assignment (uvp, uvl) and wide char compare (xic), in the layout the
// module reads: chars inline at offset 0 (or a pointer there once the capacity at offset 20
// reaches 16 narrow / 8 wide), size at offset 16, capacity at offset 20.
using System;

internal partial class Module1
{
    /// <summary>
    /// Both inline limits are 16 bytes: 16 narrow chars or 8 wide ones.
    /// </summary>
    private static unsafe byte* StrData(void* s, uint charSize)
    {
        uint inlineLimit = charSize == 1u ? 16u : 8u;
        // A capacity at or above the limit means offset 0 holds a heap pointer. For example,
        // narrow capacity 15 is inline and 31 is heap.
        return *(uint*)((byte*)s + 20) >= inlineLimit ? *(byte**)s : (byte*)s;
    }

    private static unsafe void StrEos(void* s, uint charSize, uint size)
    {
        *(uint*)((byte*)s + 16) = size;
        // The terminator goes one char past size. Buffers are allocated with capacity plus one so
        // there is room for it.
        byte* d = StrData(s, charSize) + size * charSize;
        if (charSize == 1u) *d = 0; else *(char*)d = '\0';
    }

    /// <summary>_Grow: makes room for newSize chars (keeping the old ones); false when newSize is 0.</summary>
    private static unsafe bool StrGrow(void* s, uint charSize, uint newSize)
    {
        // Requests above this size throw before any change is made.
        uint maxSize = charSize == 1u ? 4294967294u : 2147483646u;
        if (newSize > maxSize)
        {
            throw new ArgumentOutOfRangeException("newSize", "string too long");
        }
        uint res = *(uint*)((byte*)s + 20);
        // The string grows only when its capacity is too small. A smaller newSize keeps the
        // current buffer.
        if (res < newSize)
        {
            uint mask = charSize == 1u ? 15u : 7u;
            // The size is rounded up to fill the allocation granule. For example, narrow newSize
            // 20 becomes 20 | 15 = 31.
            uint newRes = newSize | mask;
            if (newRes > maxSize)
            {
                newRes = newSize;
            }
            else if (res / 2 > newRes / 3 && res <= maxSize - res / 2)
            {
                // The capacity grows by half when that beats the rounded size. For example,
                // capacity 100 with newSize 101: 101 | 15 = 111, and 50 > 37, so the result is
                // 150. Capacity 31 with newSize 32 keeps 47.
                newRes = res + res / 2;
            }
            uint oldLen = *(uint*)((byte*)s + 16);
            // One extra char holds the terminator.
            byte* block = (byte*)@new((newRes + 1) * charSize);
            if (block == null)
            {
                ayta();
            }
            // The old data pointer is taken before offset 0 is overwritten. After the overwrite,
            // StrData would return the new block.
            byte* old = StrData(s, charSize);
            if (oldLen != 0u)
            {
                memcpy(block, old, oldLen * charSize);
            }
            // Only a heap buffer is freed. Inline storage belongs to the string object itself.
            if (old != (byte*)s)
            {
                delete(old);
            }
            *(byte**)s = block;
            *(uint*)((byte*)s + 20) = newRes;
            // The old size is kept and its terminator is rewritten in the new block, so callers
            // can copy over it next.
            StrEos(s, charSize, oldLen);
        }
        else if (newSize == 0u)
        {
            // With newSize 0 and room to spare, the string is emptied here. The false return then
            // tells StrAssign to skip the copy.
            StrEos(s, charSize, 0u);
        }
        return newSize != 0u;
    }

    private static unsafe void* StrAssign(void* s, uint charSize, byte* ptr, uint count)
    {
        byte* data = StrData(s, charSize);
        uint size = *(uint*)((byte*)s + 16);
        // This finds a source that points into the string's own chars. Growing would free that
        // buffer before the copy.
        if (ptr != null && ptr >= data && ptr < data + size * charSize)
        {
            // The source lies inside the string itself: keep [off, off + count).
            uint off = (uint)(ptr - data) / charSize;
            // memmove is used because the ranges may overlap. For example, keeping chars 3 to 7 of
            // a 10-char string moves them to the front.
            memmove(data, data + off * charSize, count * charSize);
            StrEos(s, charSize, count);
            return s;
        }
        // count 0 makes StrGrow clear the string and return false, so assigning nothing leaves the
        // string empty.
        if (StrGrow(s, charSize, count))
        {
            // The data pointer is read again because StrGrow may have moved it to a new block.
            memcpy(StrData(s, charSize), ptr, count * charSize);
            StrEos(s, charSize, count);
        }
        return s;
    }

    private static unsafe void* StrAssignSub(void* s, void* right, uint charSize, uint roff, uint count)
    {
        uint rightSize = *(uint*)((byte*)right + 16);
        // roff equal to the size is allowed and gives an empty string.
        if (rightSize < roff)
        {
            throw new ArgumentOutOfRangeException("roff", "invalid string position");
        }
        uint num = rightSize - roff;
        if (count < num)
        {
            // count is clamped to what follows roff. For example, size 10, roff 4 and count
            // uint.MaxValue copy 6 chars.
            num = count;
        }
        return StrAssign(s, charSize, StrData(right, charSize) + roff * charSize, num);
    }

    /// <summary>string::assign(ptr, count).</summary>
    internal static unsafe std.cl* uvp(std.cl* self, sbyte* _Ptr, uint _Count)
    {
        return (std.cl*)StrAssign(self, 1u, (byte*)_Ptr, _Count);
    }

    /// <summary>string::assign(right, roff, count).</summary>
    internal static unsafe std.cl* uvp(std.cl* self, std.cl* _Right, uint _Roff, uint _Count)
    {
        return (std.cl*)StrAssignSub(self, _Right, 1u, _Roff, _Count);
    }

    /// <summary>string::assign(first, last) over a char pointer iterator.</summary>
    internal static unsafe std.cl* uvp(std.cl* self, std.bm _First, std.bm _Last)
    {
        // The iterator's first word is read as its char pointer.
        sbyte* first = *(sbyte**)&_First;
        sbyte* last = *(sbyte**)&_Last;
        // The length is the pointer difference. This assumes first is not after last.
        return (std.cl*)StrAssign(self, 1u, (byte*)first, (uint)(last - first));
    }

    /// <summary>wstring::assign(ptr, count).</summary>
    internal static unsafe std.cx* uvl(std.cx* self, char* _Ptr, uint _Count)
    {
        return (std.cx*)StrAssign(self, 2u, (byte*)_Ptr, _Count);
    }

    /// <summary>wstring::assign(right, roff, count).</summary>
    internal static unsafe std.cx* uvl(std.cx* self, std.cx* _Right, uint _Roff, uint _Count)
    {
        return (std.cx*)StrAssignSub(self, _Right, 2u, _Roff, _Count);
    }

    /// <summary>char_traits&lt;wchar_t&gt;::compare: sign of the first differing char, 0 when equal.</summary>
    internal static unsafe int xic(char* _First1, char* _First2, uint _Count)
    {
        for (uint i = 0; i < _Count; i++)
        {
            if (_First1[i] != _First2[i])
            {
                // Chars compare as unsigned UTF-16 code units. For example, 'a' (97) before 'b'
                // (98) gives -1.
                return _First1[i] < _First2[i] ? -1 : 1;
            }
        }
        // This also covers _Count 0.
        return 0;
    }
}
