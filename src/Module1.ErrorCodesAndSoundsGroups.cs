using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

unsafe internal partial class Module1
{
    /// <summary>
    /// This copies 8-byte elements one by one into uninitialized storage at _Dest and returns the
    /// end of the written range. An empty range writes nothing and returns _Dest unchanged.
    /// </summary>
    unsafe internal static boost.lv* UninitializedCopy(boost.lv* _First, boost.lv* _Last, boost.lv* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((int)_First != unchecked((int)_Last))
        {
            do
            {
                azdb(_Dest, _First);
                _Dest = unchecked((boost.lv*)((int)_Dest + 8));
                _First = unchecked((boost.lv*)((int)_First + 8));
            } while (unchecked((int)_First) != unchecked((int)_Last));
        }
        return _Dest;
    }
    unsafe internal static boost.lv* UninitializedMove(boost.lv* _First, boost.lv* _Last, boost.lv* _Dest, std.mj* _Al)
    {
        std._Nonscalar_ptr_iterator_tag defaultTag, tag;

        defaultTag = default(std._Nonscalar_ptr_iterator_tag);
        tag = defaultTag;
        return acrm(_First, _Last, _Dest, _Al, 0, tag);
    }
    unsafe internal static boost.lv* MoveSource(boost.lv* _Src)
    {
        return _Src;
    }
    /// <summary>
    /// This assigns *_Val to every 8-byte element in [_First, _Last). An empty range does nothing.
    /// </summary>
    unsafe internal static void Fill(boost.lv* _First, boost.lv* _Last, boost.lv* _Val)
    {
        if ((int)_First != unchecked((int)_Last))
        {
            do
            {
                acpp(_First, _Val);
                _First = unchecked((boost.lv*)((int)_First + 8));
            } while (unchecked((int)_First) != unchecked((int)_Last));
        }
    }
    /// <summary>
    /// This copies from the back toward the front, so it stays correct when _Dest lies after _First
    /// and the ranges overlap. It returns the start of the written range.
    /// </summary>
    unsafe internal static boost.lv* CopyBackward(boost.lv* _First, boost.lv* _Last, boost.lv* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((int)_First != unchecked((int)_Last))
        {
            do
            {
                _Last = unchecked((boost.lv*)((int)_Last - 8));
                _Dest = unchecked((boost.lv*)((int)_Dest - 8));
                acpp(_Dest, _Last);
            } while (unchecked((int)_Last) != unchecked((int)_First));
        }
        return _Dest;
    }
    unsafe internal static DrariVio.Librarian.SingleSBSongStorage** ForwardSongStorage(DrariVio.Librarian.SingleSBSongStorage** _Arg)
    {
        return _Arg;
    }
    unsafe internal static boost.lv* NullValue(boost.lv* value)
    {
        return null;
    }
    unsafe internal static boost.lv* ForwardValue(boost.lv* _Arg)
    {
        return _Arg;
    }
    unsafe internal static boost.lv* ForwardArgument(boost.lv* _Arg)
    {
        return _Arg;
    }
    unsafe internal static boost.noncopyable_.noncopyable* NoncopyableConstruct(boost.noncopyable_.noncopyable* instance)
    {
        return instance;
    }
    unsafe internal static void NoncopyableDestroy(boost.noncopyable_.noncopyable* instance)
    {
    }
    /// <summary>
    /// Categories are compared by address, so two categories are equal only if they are the same
    /// object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool ErrorCategoryEquals(boost.system.error_category* category, boost.system.error_category* rhs)
    {
        return (unchecked((int)category) == unchecked((int)rhs)) != false;
    }
    /// <summary>
    /// Layout: the int value is at offset 0 and the category pointer at offset 4. This assumes
    /// 4-byte pointers, as every int cast in this file does.
    /// </summary>
    unsafe internal static boost.system.error_condition* ErrorConditionConstruct(boost.system.error_condition* condition, int val, boost.system.error_category* cat)
    {
        *(int*)condition = val;
        *(int*)unchecked((void*)((int)condition + 4)) = unchecked((int)cat);
        return condition;
    }
    /// <summary>
    /// Both the category pointer at +4 and the value at offset 0 must match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool ErrorConditionEquals(boost.system.error_condition* lhs, boost.system.error_condition* rhs)
    {
        int equal;

        if ((*(int*)unchecked((void*)((int)lhs + 4))) == (*(int*)unchecked((void*)((int)rhs + 4)))
         && ((*(int*)lhs) == (*(int*)rhs)))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return equal != 0;
    }
    /// <summary>
    /// A default error code holds value 0 in the acsx category, the same category
    /// SystemCategoryDefaultCondition uses for unmapped codes.
    /// </summary>
    unsafe internal static boost.system.error_code* ErrorCodeConstruct(boost.system.error_code* code)
    {
        *(int*)code = 0;
        *(int*)unchecked((void*)((int)code + 4)) = unchecked((int)acsx());
        return code;
    }
    unsafe internal static int ErrorCodeValue(boost.system.error_code* code)
    {
        return *(int*)code;
    }
    unsafe internal static boost.system.error_category* ErrorCodeCategory(boost.system.error_code* code)
    {
        return (boost.system.error_category*)(*(int*)unchecked((void*)((int)code + 4)));
    }
    unsafe internal static boost.system.error_condition* ErrorConditionFromErrc(boost.system.error_condition* condition, boost.system.errc.errc_t e)
    {
        boost.system.error_category* category;

        category = acsz();
        *(int*)condition = unchecked((int)e);
        *(int*)unchecked((void*)((int)condition + 4)) = unchecked((int)category);
        return condition;
    }
    unsafe internal static boost.system.error_condition* ErrorCategoryDefaultCondition(boost.system.error_category* category, boost.system.error_condition* condition, int ev)
    {
        *(int*)condition = ev;
        *(int*)unchecked((void*)((int)condition + 4)) = unchecked((int)category);
        return condition;
    }
    /// <summary>
    /// This is true only when the code belongs to this exact category and its value equals the
    /// condition.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool ErrorCategoryEquivalent(boost.system.error_category* category, boost.system.error_code* code, int condition)
    {
        int equivalent;

        if (((unchecked((int)category) == (*(int*)unchecked((void*)((int)code + 4)))) != false) && ((*(int*)code) == condition))
        {
            equivalent = 1;
        }
        else
        {
            equivalent = 0;
        }
        return equivalent != 0;
    }
    /// <summary>
    /// The holder takes ownership of p. Destroying it passes p to LocalFree, so p must not be freed
    /// elsewhere and the holder must be destroyed only once.
    /// </summary>
    unsafe internal static boost.system.detail.local_free_on_destruction* LocalFreeOnDestructionConstruct(boost.system.detail.local_free_on_destruction* holder, void* p)
    {
        *(int*)holder = unchecked((int)p);
        return holder;
    }
    unsafe internal static void LocalFreeOnDestructionDestroy(boost.system.detail.local_free_on_destruction* holder)
    {
        LocalFree((void*)(*(int*)holder));
    }
    unsafe internal static boost.system.error_condition* SystemCategoryDefaultCondition(u.system_error_category* category, boost.system.error_condition* condition, int ev)
    {
        boost.system.error_category* genericCategory, systemCategory;
        int value;

        // Each listed code is rewritten to a value in the acsz category. Any code not listed goes
        // to the default branch and keeps its original value in the acsx category, so unlisted
        // codes still compare equal only to themselves.
        switch (ev)
        {
        // Zero maps to zero, so a success code stays a success condition after translation.
        case 0: value = 0; break;
        case 1: value = 40; break;
        case 2:
        case 3: value = 2; break;
        case 4: value = 24; break;
        case 5: value = 13; break;
        case 6: value = 22; break;
        case 8: value = 12; break;
        case 12: value = 13; break;
        case 14: value = 12; break;
        case 15: value = 19; break;
        case 16: value = 13; break;
        case 17: value = 18; break;
        case 19: value = 13; break;
        case 20: value = 19; break;
        case 21: value = 11; break;
        case 25:
        case 29:
        case 30: value = 5; break;
        case 32: value = 13; break;
        case 33: value = 39; break;
        case 39: value = 28; break;
        case 55: value = 19; break;
        case 80: value = 17; break;
        case 82: value = 13; break;
        case 110: value = 5; break;
        case 111: value = 38; break;
        case 112: value = 28; break;
        case 123:
        case 131: value = 22; break;
        case 142: value = 16; break;
        case 145: value = 41; break;
        case 170: value = 16; break;
        case 183: value = 17; break;
        case 212: value = 39; break;
        case 267: value = 22; break;
        case 995: value = 105; break;
        case 998: value = 13; break;
        case 1011:
        case 1012:
        case 1013: value = 5; break;
        case 1237: value = 11; break;
        case 2401:
        case 2404: value = 16; break;
        case 10004: value = 4; break;
        case 10009: value = 9; break;
        case 10013: value = 13; break;
        case 10014: value = 14; break;
        case 10022: value = 22; break;
        case 10024: value = 24; break;
        case 10035: value = 140; break;
        case 10036: value = 112; break;
        case 10037: value = 103; break;
        case 10038: value = 128; break;
        case 10039: value = 109; break;
        case 10040: value = 115; break;
        case 10041: value = 136; break;
        case 10042: value = 123; break;
        case 10043: value = 135; break;
        case 10045: value = 130; break;
        case 10047: value = 102; break;
        case 10048: value = 100; break;
        case 10049: value = 101; break;
        case 10050: value = 116; break;
        case 10051: value = 118; break;
        case 10052: value = 117; break;
        case 10053: value = 106; break;
        case 10054: value = 108; break;
        case 10055: value = 119; break;
        case 10056: value = 113; break;
        case 10057: value = 126; break;
        case 10060: value = 138; break;
        case 10061: value = 107; break;
        case 10063: value = 38; break;
        case 10065: value = 110; break;
        // The default branch returns early so the generic-category write after the switch applies
        // only to the mapped codes.
        default:
            systemCategory = acsx();
            *(int*)condition = ev;
            *(int*)unchecked((void*)((int)condition + 4)) = unchecked((int)systemCategory);
            return condition;
        }
        genericCategory = acsz();
        *(int*)condition = value;
        *(int*)unchecked((void*)((int)condition + 4)) = unchecked((int)genericCategory);
        return condition;
    }
    unsafe internal static DrariVio.Stash.CXMLNodeWide* XmlNodeWideConstruct(DrariVio.Stash.CXMLNodeWide* node, DrariVio.Omega.XML.IXMLNode* pNode)
    {
        *(int*)node = unchecked((int)pNode);
        return node;
    }
#if BUILD_DUPLICATES // a second copy: the one built is named in the README
    /// <summary>
    /// These cache category pointers in statics so later comparisons can use pointer identity.
    /// </summary>
    unsafe internal static void InitializePosixCategory()
    {
        frz = acsz();
    }
    unsafe internal static void InitializeErrnoCategory()
    {
        fsz = acsz();
    }
    unsafe internal static void InitializeNativeCategory()
    {
        fse = acsx();
    }
#endif
    unsafe internal static DrariVio.Librarian.SoundsBankMIDIProtocol* SoundsBankMidiProtocolConstruct(DrariVio.Librarian.SoundsBankMIDIProtocol* protocol)
    {
        *(int*)protocol = 0;
        return protocol;
    }
    unsafe internal static DrariVio.Librarian.SoundsBankMIDIProtocol* SoundsBankMidiProtocolConstruct(DrariVio.Librarian.SoundsBankMIDIProtocol* protocol, DrariVio.Librarian.SoundsBankMIDIProtocol.EValues V)
    {
        *(int*)protocol = unchecked((int)V);
        return protocol;
    }
    unsafe internal static uint GetBankStringCount(DrariVio.Librarian.CBank* bank)
    {
        // Strings are 24 bytes each, so the count is the byte span divided by 24. For example, a
        // 72-byte span holds 3 strings.
        return (uint)((((*(int*)unchecked((void*)((int)bank + 772 + 4)))) - (*(int*)unchecked((void*)((int)bank + 772)))) / 24);
    }
    /// <summary>
    /// wfi always runs. Bit 0 of flags decides whether the memory is also released.
    /// </summary>
    unsafe internal static void* SuperGroupDeletingDestructor(CSuperGroup* superGroup, uint flags)
    {
        wfi(superGroup);
        if ((flags & 1u) != 0u)
        {
            delete(superGroup);
        }
        return superGroup;
    }
    unsafe internal static std.cx* GetProductVersionString(DrariVio.Librarian.CProductVersion* productVersion)
    {
        return unchecked((std.cx*)((int)productVersion + 32));
    }
#if BUILD_DUPLICATES // a second copy: the one built is named in the README
    unsafe internal static void RegisterExitHandler()
    {
        // This registers acue to run at process exit.
        _atexit_m((delegate* <void>)(&acue));
    }
#endif
    unsafe internal static uint GetPrimaryCapacity(DrariVio.Librarian.CBank* bank)
    {
        // Capacity is (last bank − first bank + 1) × (value at +524, plus 1), and it is 0 whenever
        // the flag byte at +512 is clear. With first 0, last 3 and 127 at +524, that is 4 × 128 =
        // 512.
        if ((*(byte*)unchecked((void*)((int)bank + 512))) != 0)
        {
            return (uint)(((((*(int*)unchecked((void*)((int)bank + 520)))) - (*(int*)unchecked((void*)((int)bank + 516)))) + 1) * (((*(int*)unchecked((void*)((int)bank + 524)))) + 1));
        }
        return 0u;
    }
    unsafe internal static std.cx* GetPrimaryBankName(DrariVio.Librarian.CBank* bank, int Bank)
    {
        // Bank is turned into an index relative to the first bank from acuz and passed as
        // unsigned. Bank must not be below that first bank.
        return azei(unchecked((DrariVio.Librarian.CResourcesNames*)((int)bank + 344)), unchecked((uint)unchecked(Bank - acuz(bank))));
    }
    unsafe internal static std.cx* GetPrimarySlotName(DrariVio.Librarian.CBank* bank, int Bank, int Pos)
    {
        return azej(unchecked((DrariVio.Librarian.CResourcesNames*)((int)bank + 344)), unchecked((uint)unchecked(Bank - acuz(bank))), unchecked((uint)Pos));
    }
    unsafe internal static std.cx* GetSecondaryBankName(DrariVio.Librarian.CBank* bank, int Bank)
    {
        int firstBank;

        // Secondary names are indexed from the first secondary bank stored at +596, not from acuz.
        firstBank = *(int*)unchecked((void*)((int)bank + 596));
        return azei(unchecked((DrariVio.Librarian.CResourcesNames*)((int)bank + 632)), unchecked((uint)unchecked(Bank - firstBank)));
    }
    unsafe internal static std.cx* GetSecondarySlotName(DrariVio.Librarian.CBank* bank, int Bank, int Pos)
    {
        int firstBank;

        firstBank = *(int*)unchecked((void*)((int)bank + 596));
        return azej(unchecked((DrariVio.Librarian.CResourcesNames*)((int)bank + 632)), unchecked((uint)unchecked(Bank - firstBank)), unchecked((uint)Pos));
    }
    /// <summary>
    /// This uses the same formula as the primary capacity on the fields at +580/+584/+588, but
    /// there is no flag check, so it always computes a product.
    /// </summary>
    unsafe internal static int GetSecondaryCapacity(DrariVio.Librarian.CBank* bank)
    {
        return (((((*(int*)unchecked((void*)((int)bank + 584)))) - (*(int*)unchecked((void*)((int)bank + 580)))) + 1) * (((*(int*)unchecked((void*)((int)bank + 588)))) + 1));
    }
    /// <summary>
    /// This indexes 24-byte strings from the buffer start without a bounds check, so _Pos must be
    /// below the string count.
    /// </summary>
    unsafe internal static std.cx* StringVectorAt(std.ku* vector, uint _Pos)
    {
        return unchecked((std.cx*)(unchecked((int)((int)_Pos * 24u)) + (*(int*)vector)));
    }
    /// <summary>
    /// An empty vector has begin, end and capacity end all zero, which Tidy relies on to skip
    /// freeing.
    /// </summary>
    unsafe internal static std.kv* SoundsGroupVectorConstruct(std.kv* vector)
    {
        *(int*)vector = 0;
        *(int*)unchecked((void*)((int)vector + 4)) = 0;
        *(int*)unchecked((void*)((int)vector + 8)) = 0;
        return vector;
    }
    unsafe internal static void SoundsGroupVectorDestroy(std.kv* vector)
    {
        SoundsGroupVectorTidy(vector);
    }
    /// <summary>
    /// Iterators are raw element pointers. Begin and end are simply the first and second words of
    /// the vector.
    /// </summary>
    unsafe internal static std.apq* SoundsGroupVectorBegin(std.kv* vector, std.apq* result)
    {
        *(int*)result = (*(int*)vector);
        return result;
    }
    unsafe internal static std.apq* SoundsGroupVectorEnd(std.kv* vector, std.apq* result)
    {
        *(int*)result = (*(int*)unchecked((void*)((int)vector + 4)));
        return result;
    }
    unsafe internal static void SoundsGroupVectorPushBack(std.kv* _Pthis, DrariVio.Librarian.CBank.SoundsGroup* _Val)
    {
        DrariVio.Librarian.CBank.SoundsGroup* last, lastCopy, element;
        uint oldLast;
        int inside, index;
        bool constructed;

        oldLast = (uint)(*(int*)unchecked((void*)((int)_Pthis + 4)));
        // This tests whether _Val points into the vector's own storage, in the range [begin, end).
        if (((uint)_Val < oldLast) && ((uint)(*(int*)_Pthis) <= (uint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if (inside != 0)
        {
            // The index is taken before acwl can change the buffer. The element address is then
            // rebuilt from the buffer start, so pushing back an element of this same vector copies
            // from its current location.
            index = ((int)_Val - (*(int*)_Pthis)) >> 5;
            // When end equals capacity end, the buffer is full and acwl is asked for room for one
            // more element.
            if (oldLast == (uint)(*(int*)unchecked((void*)((int)_Pthis + 8))))
            {
                acwl(_Pthis, 1u);
            }
            element = unchecked((DrariVio.Librarian.CBank.SoundsGroup*)(index * 32 + (*(int*)_Pthis)));
            last = (DrariVio.Librarian.CBank.SoundsGroup*)(*(int*)unchecked((void*)((int)_Pthis + 4)));
            lastCopy = last;
            constructed = false;
            try
            {
                if (last != null)
                {
                    vcm(last, element);
                }
                // This flag is set only after the copy returns. If vcm throws, the finally block
                // releases the slot and the end pointer is not advanced, so the size is unchanged.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)lastCopy, (void*)last);
                }
            }
            *(int*)unchecked((void*)((int)_Pthis + 4)) = (*(int*)unchecked((void*)((int)_Pthis + 4))) + 32;
        }
        else
        {
            if (oldLast == (uint)(*(int*)unchecked((void*)((int)_Pthis + 8))))
            {
                acwl(_Pthis, 1u);
            }
            last = (DrariVio.Librarian.CBank.SoundsGroup*)(*(int*)unchecked((void*)((int)_Pthis + 4)));
            lastCopy = last;
            constructed = false;
            try
            {
                if (last != null)
                {
                    vcm(last, _Val);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)lastCopy, (void*)last);
                }
            }
            *(int*)unchecked((void*)((int)_Pthis + 4)) = (*(int*)unchecked((void*)((int)_Pthis + 4))) + 32;
        }
    }
    unsafe internal static DrariVio.Librarian.CBank.SoundsGroup* SoundsGroupIteratorDereference(std.apq* iterator)
    {
        return (DrariVio.Librarian.CBank.SoundsGroup*)(*(int*)iterator);
    }
    /// <summary>
    /// This advances by one 32-byte sound group.
    /// </summary>
    unsafe internal static std.apq* SoundsGroupIteratorIncrement(std.apq* iterator)
    {
        *(int*)iterator = unchecked((int)((int)(*(int*)iterator) + 32));
        return iterator;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool SoundsGroupIteratorNotEquals(std.apq* iterator, std.apq* _Right)
    {
        return (*(int*)iterator != (*(int*)_Right)) != false;
    }
    /// <summary>
    /// These are 4-byte node pointers, and _Pos is not checked against the size.
    /// </summary>
    unsafe internal static DrariVio.Omega.XML.IXMLNode** XmlNodeVectorAt(std.xp* _Pthis, uint _Pos)
    {
        return unchecked((DrariVio.Omega.XML.IXMLNode**)(unchecked((int)((int)_Pos * 4u)) + (*(int*)_Pthis)));
    }
    unsafe internal static DrariVio.Omega.XML.IXMLNode** XmlNodeIteratorDereference(std.zd* iterator)
    {
        return (DrariVio.Omega.XML.IXMLNode**)(*(int*)iterator);
    }
    /// <summary>
    /// This advances by one 4-byte node pointer.
    /// </summary>
    unsafe internal static std.zd* XmlNodeIteratorIncrement(std.zd* iterator)
    {
        *(int*)iterator = unchecked((int)((int)(*(int*)iterator) + 4));
        return iterator;
    }
    unsafe internal static uint GetStashEntryCount(DrariVio.Stash.apo* _Pthis)
    {
        // Entries are 8 bytes, so the count is (end − begin) >> 3. For example, a 40-byte span
        // holds 5 entries.
        return (uint)unchecked(unchecked((int)unchecked((int)(*(int*)unchecked((void*)((int)_Pthis + 120 + 4))) - (*(int*)unchecked((void*)((int)_Pthis + 120))))) >> 3);
    }
    unsafe internal static void EntryVectorDestroy(std.aps* _Pthis)
    {
        EntryVectorTidy(_Pthis);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool SoundsGroupVectorInside(std.kv* _Pthis, DrariVio.Librarian.CBank.SoundsGroup* _Ptr)
    {
        int inside;

        // The end bound is exclusive, so a pointer equal to end is not inside.
        if ((unchecked((uint)_Ptr) < (uint)(*(int*)unchecked((void*)((int)_Pthis + 4))))
         && ((uint)(*(int*)_Pthis) <= (uint)_Ptr))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        return inside != 0;
    }
    /// <summary>
    /// Elements are destroyed by acxk before the buffer is freed. All three pointers are then
    /// zeroed, so a second call does nothing.
    /// </summary>
    unsafe internal static void SoundsGroupVectorTidy(std.kv* vector)
    {
        if ((*(int*)vector) != 0)
        {
            aytk(unchecked((std._Container_base0*)vector));
            acxk(vector, (DrariVio.Librarian.CBank.SoundsGroup*)(*(int*)vector), (DrariVio.Librarian.CBank.SoundsGroup*)(*(int*)unchecked((void*)((int)vector + 4))));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)unchecked((void*)((int)vector + 4)) = 0;
            *(int*)unchecked((void*)((int)vector + 8)) = 0;
        }
    }
    unsafe internal static void SoundsGroupVectorOrphanRange(std.kv* vector, DrariVio.Librarian.CBank.SoundsGroup* first, DrariVio.Librarian.CBank.SoundsGroup* last)
    {
    }
    unsafe internal static std.apt* AllocatorConstruct(std.apt* allocator)
    {
        return allocator;
    }
    unsafe internal static std.apu* VectorValueConstruct(std.apu* value, std.apt* allocator)
    {
        *(int*)value = 0;
        *(int*)unchecked((void*)((int)value + 4)) = 0;
        *(int*)unchecked((void*)((int)value + 8)) = 0;
        return value;
    }
    unsafe internal static std.apv* VectorValueSelect(std.apu* value, std.apv* result)
    {
        return result;
    }
    unsafe internal static std.apq* SoundsGroupIteratorConstruct(std.apq* iterator, DrariVio.Librarian.CBank.SoundsGroup* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)iterator = unchecked((int)_Parg);
        return iterator;
    }
    unsafe internal static DrariVio.Librarian.CBank.SoundsGroup* SoundsGroupIteratorGet(std.apq* iterator)
    {
        return (DrariVio.Librarian.CBank.SoundsGroup*)(*(int*)iterator);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool SoundsGroupIteratorEquals(std.apq* iterator, std.apq* _Right)
    {
        return ((*(int*)iterator) == (*(int*)_Right)) != false;
    }
    unsafe internal static std.aps* EntryVectorConstruct(std.aps* vector)
    {
        *(int*)vector = 0;
        *(int*)unchecked((void*)((int)vector + 4)) = 0;
        *(int*)unchecked((void*)((int)vector + 8)) = 0;
        return vector;
    }
    unsafe internal static std.aqa* EntryVectorBegin(std.aps* vector, std.aqa* result)
    {
        *(int*)result = (*(int*)vector);
        return result;
    }
    unsafe internal static uint EntryVectorSize(std.aps* vector)
    {
        // Entries are 8 bytes, so the size is the byte span shifted right by 3.
        return (uint)unchecked(unchecked((int)((*(int*)unchecked((void*)((int)vector + 4)))) - (*(int*)vector)) >> 3);
    }
    /// <summary>
    /// Only the buffer is freed here and no per-entry cleanup runs. The pointers are reset so
    /// repeated calls do nothing.
    /// </summary>
    unsafe internal static void EntryVectorTidy(std.aps* _Pthis)
    {
        if ((*(int*)_Pthis) != 0)
        {
            aytk(unchecked((std._Container_base0*)_Pthis));
            delete((void*)(*(int*)_Pthis));
            *(int*)_Pthis = 0;
            *(int*)unchecked((void*)((int)_Pthis + 4)) = 0;
            *(int*)unchecked((void*)((int)_Pthis + 8)) = 0;
        }
    }
}
