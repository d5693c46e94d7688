// Members Module1.BankNamesAndRemapTable.cs calls: the remap-element vector, the pointer vector growth, the
// vector<wstring> teardown, the map<int,string> iterators and the string/remap element copies.
using DrariVio.Stash;

internal partial class Module1
{
    // Error category pointers set by InitializeHxs/InitializeHyb/InitializeHxw.
    internal static unsafe boost.system.error_category* hxs;
    internal static unsafe boost.system.error_category* hyb;
    internal static unsafe boost.system.error_category* hxw;

    /// <summary>Tree iterator default construction: no node.</summary>
    internal static unsafe std.bhz* akrz(std.bhz* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.bjt* aksa(std.bjt* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Builds a pair whose string comes first (as DestroyBitString shows) and an int after the
    /// 24-byte string, copying both from _V0.
    /// </summary>
    internal static unsafe void akvv(std.bmc* _Al, std.bit* _Ptr, std.ble* _V0)
    {
        if (_Ptr == null)
        {
            return;
        }
        ConstructString((std.cl*)_Ptr, (std.cl*)_V0);
        *(int*)((byte*)_Ptr + 24) = *(int*)((byte*)_V0 + 24);
    }

    /// <summary>string::assign(_Right): the whole of _Right.</summary>
    internal static unsafe std.cl* xzj(std.cl* self, std.cl* _Right)
    {
        uvp(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    /// <summary>~vector&lt;wstring&gt;: each 24-byte string is released, then the buffer.</summary>
    internal static unsafe void abjf(std.ku* self)
    {
        int first = *(int*)self;
        if (first != 0)
        {
            for (int p = first; p != *(int*)((byte*)self + 4); p += 24)
            {
                uvz((std.cx*)p, true, 0u);
            }
            delete((void*)first);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>vector&lt;ku*&gt;::_Reserve.</summary>
    internal static unsafe void akye(std.bnt* vector, uint _Count)
    {
        VectorStorageReserveMore(vector, _Count, 4u, MaxSize(vector));
    }

    /// <summary>_Container_base0::_Orphan_all: this container base keeps no iterator list.</summary>
    internal static unsafe void aytk(std._Container_base0* container)
    {
    }

    /// <summary>Default-constructs _Count empty wide strings from _First.</summary>
    internal static unsafe void alaa(std.cx* _First, uint _Count, std.ajl* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _Count != 0; _Count--)
        {
            ConstructEmptyStringAjl(_Al, _First);
            _First = (std.cx*)((byte*)_First + 24);
        }
    }

    /// <summary>~vector of 32-byte remap elements: each element's string, then the buffer.</summary>
    internal static unsafe void albk(std.le* vector)
    {
        int first = *(int*)vector;
        if (first != 0)
        {
            for (int p = first; p != *(int*)((byte*)vector + 4); p += 32)
            {
                DestroyRemapElement((CTripletRemapTable.Element*)p);
            }
            delete((void*)first);
            *(int*)vector = 0;
            *(int*)((byte*)vector + 4) = 0;
            *(int*)((byte*)vector + 8) = 0;
        }
    }

    /// <summary>_Reserve for the remap element vector (32-byte elements).</summary>
    internal static unsafe void albj(std.le* vector, uint _Count)
    {
        VectorStorageReserveMore(vector, _Count, 32u, 134217727u);
    }

    /// <summary>
    /// Copy-constructs a remap element: the six triplet bytes and the flag byte, then the string
    /// at offset 8.
    /// </summary>
    internal static unsafe void alak(CTripletRemapTable.Element* _Ptr, CTripletRemapTable.Element* _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
        *(int*)((byte*)_Ptr + 4) = *(int*)((byte*)_Val + 4);
        ConstructString((std.cl*)((byte*)_Ptr + 8), (std.cl*)((byte*)_Val + 8));
    }
}
