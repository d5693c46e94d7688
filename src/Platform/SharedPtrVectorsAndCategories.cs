// The shared_ptr/element vectors of Module1.RemapElementsAndSongLists, ErrorCodesAndSoundsGroups
// and DlsExportAndDrumSamples, string
// compare (wgu), the category pointers and the regex match_results teardown.
using System;
using std;
using boost;
using DrariVio.Stash;
using DrariVio.Librarian;

internal partial class Module1
{
    internal static unsafe boost.system.error_category* flj, flu, flo, flz, fmo, fmi, fmv, fnc, fmy;
    internal static unsafe boost.system.error_category* hkf, hkm, hki, hkr, hkz, hku, hlc, hlj, hlf;
    internal static unsafe CPCMSampleMan* ixf;
    internal static unsafe sbyte* ecm;
    internal static unsafe sbyte* ecl;

    private static unsafe int CompareBytes(sbyte* left, uint leftSize, sbyte* right, uint rightSize)
    {
        uint n = leftSize < rightSize ? leftSize : rightSize;
        for (uint i = 0; i < n; i++)
        {
            if (left[i] != right[i])
            {
                return (byte)left[i] < (byte)right[i] ? -1 : 1;
            }
        }
        return leftSize < rightSize ? -1 : leftSize == rightSize ? 0 : 1;
    }

    private static unsafe sbyte* NarrowData(std.cl* s)
    {
        return *(uint*)((byte*)s + 20) >= 16u ? *(sbyte**)s : (sbyte*)s;
    }

    /// <summary>string::compare(const char*).</summary>
    internal static unsafe int wgu(std.cl* self, sbyte* ptr)
    {
        uint length = 0;
        while (ptr[length] != 0)
        {
            length++;
        }
        return CompareBytes(NarrowData(self), *(uint*)((byte*)self + 16), ptr, length);
    }

    /// <summary>string::compare(const string&amp;).</summary>
    internal static unsafe int wgu(std.cl* self, std.cl* right)
    {
        return CompareBytes(NarrowData(self), *(uint*)((byte*)self + 16), NarrowData(right), *(uint*)((byte*)right + 16));
    }

    // shared_ptr element copies of the song list (lv) and program (jo) vectors
    internal static unsafe void azdb(lv* _Dest, lv* _Src) { SharedPtrCopyConstruct(_Dest, _Src); }
    internal static unsafe void acpp(lv* _Dest, lv* _Src) { SharedPtrAssign(_Dest, _Src); }
    internal static unsafe void azde(jo* _Dest, jo* _Src) { SharedPtrCopyConstruct(_Dest, _Src); }
    internal static unsafe void adya(jo* _Dest, jo* _Src) { SharedPtrAssign(_Dest, _Src); }

    internal static unsafe lv* acrm(lv* _First, lv* _Last, lv* _Dest, mj* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        return acqr(_First, _Last, _Dest);
    }

    internal static unsafe void acrk(lv* _First, uint _Count, lv* _Pval, mj* _Al, lv* unused, _Nonscalar_ptr_iterator_tag tag)
    {
        for (; _Count != 0; _Count--, _First = (lv*)((byte*)_First + 8))
        {
            SharedPtrCopyConstruct(_First, _Pval);
        }
    }

    internal static unsafe jo* ahyb(jo* _First, jo* _Last, jo* _Dest, op* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        return UninitializedCopy(_First, _Last, _Dest, tag);
    }

    internal static unsafe void ahxv(jo* _First, uint _Count, jo* _Pval, op* _Al, int unused, _Nonscalar_ptr_iterator_tag tag)
    {
        for (; _Count != 0; _Count--, _First = (jo*)((byte*)_First + 8))
        {
            SharedPtrCopyConstruct(_First, _Pval);
        }
    }

    /// <summary>vector&lt;shared_ptr&gt;::_Insert_n for the song list.</summary>
    internal static unsafe void acpz(lu* self, abf* result, ig _Where, uint _Count, lv* _Val)
    {
        byte* value = (byte*)_Val;
        byte* gap = VectorStorageOpenGap(self, *(byte**)&_Where, _Count, 8u, 536870911u, ref value);
        for (uint i = 0; i < _Count; i++)
        {
            SharedPtrCopyConstruct(gap + i * 8, value);
        }
        *(int*)result = (int)gap;
    }

    /// <summary>vector&lt;shared_ptr&gt;::_Insert_n for the program vector.</summary>
    internal static unsafe void ahuh(nu* self, im* result, iz _Where, uint _Count, jo* _Val)
    {
        byte* value = (byte*)_Val;
        byte* gap = VectorStorageOpenGap(self, *(byte**)&_Where, _Count, 8u, 536870911u, ref value);
        for (uint i = 0; i < _Count; i++)
        {
            SharedPtrCopyConstruct(gap + i * 8, value);
        }
        *(int*)result = (int)gap;
    }

    /// <summary>Song list clear: every element's count released, the buffer kept.</summary>
    internal static unsafe void acpn(lu* self)
    {
        for (int p = *(int*)self; p != *(int*)((byte*)self + 4); p += 8)
        {
            int counter = *(int*)(p + 4);
            if (counter != 0)
            {
                vbt((uint)counter);
            }
        }
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    /// <summary>Uninitialized copy of 12-byte remap elements (two ints and a byte).</summary>
    internal static unsafe CProgramChangeRemapTable.Element* ackk(ld _First, ld _Last, CProgramChangeRemapTable.Element* _Dest, mv* _Al, _Nonscalar_ptr_iterator_tag tag)
    {
        return acic(*(CProgramChangeRemapTable.Element**)&_First, *(CProgramChangeRemapTable.Element**)&_Last, _Dest, tag);
    }

    /// <summary>iter_swap of two 12-byte remap elements.</summary>
    internal static unsafe void ackt(CProgramChangeRemapTable.Element* _Left, CProgramChangeRemapTable.Element* _Right)
    {
        int a = *(int*)_Left, b = *(int*)((byte*)_Left + 4);
        byte c = *((byte*)_Left + 8);
        *(int*)_Left = *(int*)_Right;
        *(int*)((byte*)_Left + 4) = *(int*)((byte*)_Right + 4);
        *((byte*)_Left + 8) = *((byte*)_Right + 8);
        *(int*)_Right = a;
        *(int*)((byte*)_Right + 4) = b;
        *((byte*)_Right + 8) = c;
    }

    /// <summary>~match_results: the sub-match vector buffer and the named-subexpression pointer.</summary>
    private static unsafe void DestroyMatchResults(byte* results)
    {
        if (*(int*)results != 0)
        {
            delete((void*)*(int*)results);
        }
        int counter = *(int*)(results + 32);
        if (counter != 0)
        {
            vbt((uint)counter);
        }
    }

    /// <summary>~recursion_info (56 bytes): its match_results live at offset 8.</summary>
    internal static unsafe void ackw(boost.re_detail.ana* self)
    {
        DestroyMatchResults((byte*)self + 8);
    }

    internal static unsafe void acjw(alu* self, uint flags)
    {
        DestroyMatchResults((byte*)self);
        if ((flags & 1u) != 0)
        {
            delete(self);
        }
    }

    /// <summary>The super group's byte list of banks in use is freed.</summary>
    internal static unsafe void wfi(CSuperGroup* superGroup)
    {
        int begin = *(int*)((byte*)superGroup + 12);
        if (begin != 0)
        {
            delete((void*)begin);
        }
        *(int*)((byte*)superGroup + 12) = 0;
        *(int*)((byte*)superGroup + 16) = 0;
        *(int*)((byte*)superGroup + 20) = 0;
    }

    internal static unsafe int acuz(DrariVio.Librarian.CBank* bank)
    {
        return acvc(bank);
    }

    internal static unsafe std.cx* azei(DrariVio.Librarian.CResourcesNames* names, uint Bank)
    {
        return GetBankName((global::CResourcesNames*)names, Bank);
    }

    /// <summary>
    /// Slot name: the names hold, after the bank name vector at 8, a vector at 20 of pointers to
    /// one name vector per bank (std.bnt of std.ku*, whose members sit beside GetBankName); a bank
    /// or slot out of range, or a bank with no name vector, gives the string at 56 as
    /// GetBankName does.
    /// </summary>
    internal static unsafe std.cx* azej(DrariVio.Librarian.CResourcesNames* names, uint Bank, uint Pos)
    {
        std.bnt* banks = (std.bnt*)((byte*)names + 20);
        if (Bank < Size(banks))
        {
            std.ku* slots = *ElementAt(banks, Bank);
            if (slots != null && Pos < (uint)((*(int*)((byte*)slots + 4) - *(int*)slots) / 24))
            {
                return ElementAtKu(slots, Pos);
            }
        }
        return (std.cx*)((byte*)names + 56);
    }
    internal static void aonj() { }
}

namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        internal static void xbl() { }

    }
}
