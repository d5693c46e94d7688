// Called from Module1.RegexStlInternals.cs: the containers behind boost::regex matching. sub_match records are 12
// bytes (first, second, matched byte); recursion_info is 56 bytes (index, return address, the
// 44-byte match_results at 8, repeater stack at 52); saved_recursion keeps its match_results at
// 12 after the state id, recursion id and return address. The int set is a tree whose nodes hold
// left, parent and right links at 0, 4 and 8, the nil byte at 13 and the key at 16; the set keeps
// its head node at 0 and its size at 4. vector&lt;bool&gt; is the word vector at 0 and the bit
// count at 12.
using System;

internal partial class Module1
{
    private static unsafe byte* CopySubMatches(byte* first, byte* last, byte* dest)
    {
        for (; first != last; first += 12, dest += 12)
        {
            *(int*)dest = *(int*)first;
            *(int*)(dest + 4) = *(int*)(first + 4);
            dest[8] = first[8];
        }
        return dest;
    }

    internal static unsafe boost.alv* ajjm(std.bey _First, std.bey _Last, boost.alv* _Dest, std.aml* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.alv*)CopySubMatches(*(byte**)&_First, *(byte**)&_Last, (byte*)_Dest);
    }

    internal static unsafe boost.alv* ajjo(boost.alv* _First, boost.alv* _Last, boost.alv* _Dest, std.aml* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.alv*)CopySubMatches((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe boost.azb* ajjr(boost.azb* _First, boost.azb* _Last, boost.azb* _Dest, std.azh* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.azb*)CopySubMatches((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe boost.alv* ajju(boost.alv* _First, boost.alv* _Last, boost.alv* _Dest, std.aml* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.alv*)CopySubMatches((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe boost.azb* ajjv(boost.azb* _First, boost.azb* _Last, boost.azb* _Dest, std.azh* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.azb*)CopySubMatches((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    /// <summary>match_results copy construction into raw storage (both instantiations).</summary>
    private static unsafe void CopyConstructMatchResults(byte* target, byte* source)
    {
        CopySubMatchVector((int*)target, (int*)source);
        SharedPtrCopyConstruct(target + 28, source + 28);
        *(int*)(target + 36) = *(int*)(source + 36);
        target[40] = source[40];
        *(int*)(target + 12) = *(int*)(source + 12);
        *(int*)(target + 16) = *(int*)(source + 16);
        *(int*)(target + 20) = *(int*)(source + 20);
        target[24] = source[24];
    }

    private static unsafe byte* MoveRecursionInfos(byte* first, byte* last, byte* dest)
    {
        for (; first != last; first += 56, dest += 56)
        {
            *(int*)dest = *(int*)first;
            *(int*)(dest + 4) = *(int*)(first + 4);
            CopyConstructMatchResults(dest + 8, first + 8);
            *(int*)(dest + 52) = *(int*)(first + 52);
        }
        return dest;
    }

    internal static unsafe boost.re_detail.ana* ajng(boost.re_detail.ana* _First, boost.re_detail.ana* _Last, boost.re_detail.ana* _Dest, std.ane* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.re_detail.ana*)MoveRecursionInfos((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    internal static unsafe boost.re_detail.azu* ajnk(boost.re_detail.azu* _First, boost.re_detail.azu* _Last, boost.re_detail.azu* _Dest, std.azx* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        return (boost.re_detail.azu*)MoveRecursionInfos((byte*)_First, (byte*)_Last, (byte*)_Dest);
    }

    /// <summary>~saved_recursion: its match_results at offset 12.</summary>
    internal static unsafe void ajhj(boost.re_detail.bgo* self) { DestroyMatchResults((byte*)self + 12); }

    internal static unsafe void ajhl(boost.re_detail.bgu* self) { DestroyMatchResults((byte*)self + 12); }

    /// <summary>set&lt;int&gt;::find: the node holding *_Keyval, or the head node when none does.</summary>
    internal static unsafe std.bhv* ajis(std.bhs* self, int* _Keyval)
    {
        byte* head = *(byte**)self;
        byte* node = *(byte**)(head + 4);
        byte* bound = head;
        while (node[13] == 0)
        {
            if (*(int*)(node + 16) < *_Keyval)
            {
                node = *(byte**)(node + 8);
            }
            else
            {
                bound = node;
                node = *(byte**)node;
            }
        }
        if (bound == head || *_Keyval < *(int*)(bound + 16))
        {
            return (std.bhv*)head;
        }
        return (std.bhv*)bound;
    }

    /// <summary>
    /// vector&lt;bool&gt;::resize(_Count, *_Val): new bits take the value, and the word vector
    /// keeps exactly the words the bits need.
    /// </summary>
    internal static unsafe void ajli(std.auj* self, uint _Count, bool* _Val)
    {
        int* words = (int*)self;
        uint size = *(uint*)((byte*)self + 12);
        uint needWords = (_Count + 31u) / 32u;
        uint haveWords = (uint)(words[1] - words[0]) / 4u;
        if (needWords > haveWords)
        {
            uint capacityWords = (uint)(words[2] - words[0]) / 4u;
            if (needWords > capacityWords)
            {
                VectorStorageReallocate(words, needWords, 4u, 1073741823u);
            }
            for (uint i = haveWords; i < needWords; i++)
            {
                ((uint*)words[0])[i] = 0u;
            }
            words[1] = words[0] + (int)(needWords * 4u);
        }
        for (uint bit = size; bit < _Count; bit++)
        {
            uint* word = (uint*)words[0] + bit / 32u;
            uint mask = 1u << (int)(bit % 32u);
            *word = *_Val ? (*word | mask) : (*word & ~mask);
        }
        *(uint*)((byte*)self + 12) = _Count;
        if (needWords < haveWords)
        {
            words[1] = words[0] + (int)(needWords * 4u);
        }
    }
}
