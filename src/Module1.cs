/*
 * Static helpers that read and write fields of native structures through raw pointers at fixed
 * byte offsets, alongside the memory, character, stream and error-code primitives the surrounding
 * code calls. The string helpers share one layout: a uint at offset 16 bounds the valid elements,
 * and a uint at offset 20 decides whether the first 16 bytes of the object hold the elements
 * themselves or a pointer to separate storage. Allocation helpers turn an element count into a
 * byte count for the one-argument @new, return null without allocating for a zero count, and call
 * ayta and return null on failure. Constructors zero the offset 16 and 20 fields before any other
 * routine sees the object, and assign-style methods return their first pointer so calls can chain.
 * The rest are one-line reads of bytes, words and flag bits in chunk, resource, save and date
 * records.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Empty body: the message, line and condition arguments are accepted and discarded, so a call
    /// has no effect beyond evaluating its arguments.
    /// </summary>
    internal static unsafe void _WARNING_OPOS(sbyte* message, uint line, [MarshalAs(UnmanagedType.U1)] bool condition)
    {
    }

    /// <summary>
    /// Delegates the copy to __ExceptionPtrCopy and returns target, so the result can feed a
    /// chained assignment.
    /// </summary>
    [SpecialName]
    internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* target, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy((void*)target, (void*)_Rhs);
        return target;
    }

    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        // The count is in characters; shifting left by one turns it into bytes because each char
        // is two bytes, so _N = 5 moves 10 bytes. memmove copies correctly even when the two
        // ranges overlap.
        return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    }

    /// <summary>
    /// Placement form: ignores size and returns the caller's storage unchanged, so nothing is
    /// allocated here.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Matching placement form with an empty body; the Construct helpers reach it only when their
    /// store does not complete.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Counts chars before the first '\0'. An empty string returns 0 without entering the loop; for
    /// "ab" end stops on the terminator two places on, giving 2. The input must be terminated or
    /// the scan runs past the buffer.
    /// </summary>
    internal static unsafe uint WideLength(char* _First)
    {
        uint length = 0u;
        if (*_First != '\0')
        {
            char* end = _First;
            do
            {
                end++;
            }
            while (*end != '\0');
            length = (uint)(end - _First);
        }
        return length;
    }

    internal static unsafe char* WideCopy(char* _First1, char* _First2, uint _Count)
    {
        // A zero count returns the destination without calling memmove, so no memory is touched in
        // that case.
        if (_Count == 0u)
        {
            return _First1;
        }
        // Byte count is _Count << 1, as in wmemmove.
        return (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
    }

    internal static unsafe void WideAssign(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Same scan as WideLength over single bytes; only a value of 0 ends it, so bytes above 127,
    /// which read as negative sbytes, still count.
    /// </summary>
    internal static unsafe uint NarrowLength(sbyte* _First)
    {
        uint length = 0u;
        if (*_First != 0)
        {
            sbyte* end = _First;
            do
            {
                end++;
            }
            while (*end != 0);
            length = (uint)(end - _First);
        }
        return length;
    }

    internal static unsafe sbyte* NarrowCopy(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        // A zero count returns at once; otherwise _Count is already a byte count, so no shift is
        // applied.
        if (_Count == 0u)
        {
            return _First1;
        }
        return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
    }

    internal static unsafe void NarrowAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Zeroes the int fields at offsets 0 and 4 before utj sees the object, so it starts from
    /// zeroed fields rather than leftover memory.
    /// </summary>
    [SpecialName]
    internal static unsafe std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* iterator, std._Iterator_base12* _Right)
    {
        *(int*)iterator = 0;
        *(int*)((byte*)iterator + 4) = 0;
        utj(iterator, _Right);
        return iterator;
    }

    internal static unsafe void DestroyIteratorBase(std._Iterator_base12* iterator)
    {
    }

    /// <summary>
    /// Returns target and reads nothing from source.
    /// </summary>
    [SpecialName]
    internal static unsafe std.cj* AssignTrivial(std.cj* target, std.cj* source)
    {
        return target;
    }

    internal static unsafe void DestroyRuntimeError(std.runtime_error* error)
    {
        // Passes the object to aytj viewed through its std.exception base; DestroySystemError and
        // DestroyIosFailure make the same call for their types.
        aytj((std.exception*)error);
    }

    /// <summary>
    /// Categories compare by address, so two distinct category objects are never equal, whatever
    /// their contents.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CategoriesEqual(std.error_category* category, std.error_category* _Right)
    {
        return category == _Right;
    }

    internal static unsafe int ErrorCodeValue(std.error_code* code)
    {
        // Both error_code and error_condition are read with the int value at offset 0 and the
        // category pointer stored directly after it at offset 4.
        return *(int*)code;
    }

    internal static unsafe std.error_category* ErrorCodeCategory(std.error_code* code)
    {
        return *(std.error_category**)((byte*)code + 4);
    }

    /// <summary>
    /// Writes value then category into that layout and returns the same pointer; MakeErrorCondition
    /// does the same with the category as its first argument.
    /// </summary>
    internal static unsafe std.error_condition* InitErrorCondition(std.error_condition* condition, int _Val, std.error_category* _Cat)
    {
        *(int*)condition = _Val;
        *(std.error_category**)((byte*)condition + 4) = _Cat;
        return condition;
    }

    internal static unsafe int ErrorConditionValue(std.error_condition* condition)
    {
        return *(int*)condition;
    }

    internal static unsafe std.error_category* ErrorConditionCategory(std.error_condition* condition)
    {
        return *(std.error_category**)((byte*)condition + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConditionsEqual(std.error_condition* condition, std.error_condition* _Right)
    {
        // Both fields must match: the same category address and the same int. Value 2 under two
        // different category objects compares unequal.
        return *(std.error_category**)((byte*)condition + 4) == *(std.error_category**)((byte*)_Right + 4)
            && *(int*)condition == *(int*)_Right;
    }

    internal static unsafe std.error_condition* MakeErrorCondition(std.error_category* category, std.error_condition* condition, int _Errval)
    {
        *(int*)condition = _Errval;
        *(std.error_category**)((byte*)condition + 4) = category;
        return condition;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CategoryEquivalent(std.error_category* category, std.error_code* _Code, int _Errval)
    {
        // True only when the code belongs to this exact category object and carries _Errval; a
        // code holding 5 with this category matches _Errval 5 but not 6.
        return category == *(std.error_category**)((byte*)_Code + 4) && *(int*)_Code == _Errval;
    }

    internal static unsafe void DestroySystemError(std.system_error* error)
    {
        aytj((std.exception*)error);
    }

    internal static unsafe void DestroyIosFailure(std.ios_base.failure* failure)
    {
        aytj((std.exception*)failure);
    }

    /// <summary>
    /// Zeroes offsets 16 and 20 first, then calls uvs with false, then uvp with the source and its
    /// length from NarrowLength, so _Ptr must be terminated.
    /// </summary>
    internal static unsafe std.cl* ConstructString(std.cl* text, sbyte* _Ptr)
    {
        *(int*)((byte*)text + 16) = 0;
        *(int*)((byte*)text + 20) = 0;
        uvs(text, false, 0u);
        uvp(text, _Ptr, NarrowLength(_Ptr));
        return text;
    }

    internal static unsafe void DestroyString(std.cl* text)
    {
        // Uses the same uvs as the constructors but with true in place of false.
        uvs(text, true, 0u);
    }

    internal static unsafe std.cx* ConstructWideString(std.cx* text)
    {
        *(int*)((byte*)text + 16) = 0;
        *(int*)((byte*)text + 20) = 0;
        // Same opening sequence as the narrow constructor, using uvz; this overload stops there
        // and copies no text.
        uvz(text, false, 0u);
        return text;
    }

    internal static unsafe std.cx* ConstructWideString(std.cx* text, char* _Ptr)
    {
        *(int*)((byte*)text + 16) = 0;
        *(int*)((byte*)text + 20) = 0;
        uvz(text, false, 0u);
        // Length comes from WideLength, so _Ptr must be '\0'-terminated.
        uvl(text, _Ptr, WideLength(_Ptr));
        return text;
    }

    internal static unsafe void DestroyWideString(std.cx* text)
    {
        uvz(text, true, 0u);
    }

    internal static unsafe std.cx* AssignWideString(std.cx* text, char* _Ptr)
    {
        return uvl(text, _Ptr, WideLength(_Ptr));
    }

    internal static unsafe uint WideStringSize(std.cx* text)
    {
        // The uint at offset 16, which IsInsideWideString uses as its upper bound;
        // WideStringLength reads the same field.
        return *(uint*)((byte*)text + 16);
    }

    internal static unsafe std.cl* AssignString(std.cl* text, sbyte* _Ptr)
    {
        return uvp(text, _Ptr, NarrowLength(_Ptr));
    }

    internal static unsafe uint StringSize(std.cl* text)
    {
        return *(uint*)((byte*)text + 16);
    }

    internal static unsafe std.ed* InitNarrowAllocator(std.ed* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Only the uints at 16 and 20 are cleared; allocator is not read and the first 16 bytes keep
    /// whatever they held.
    /// </summary>
    internal static unsafe std.ee* InitNarrowStringValue(std.ee* value, std.ed* allocator)
    {
        *(int*)((byte*)value + 16) = 0;
        *(int*)((byte*)value + 20) = 0;
        return value;
    }

    /// <summary>
    /// Returns the second argument; value is not read.
    /// </summary>
    internal static unsafe std.ef* NarrowAllocatorOf(std.ee* value, std.ef* allocator)
    {
        return allocator;
    }

    internal static unsafe uint WideStringLength(std.cx* text)
    {
        return *(uint*)((byte*)text + 16);
    }

    internal static unsafe void SetWideStringSize(std.cx* text, uint _Newsize)
    {
        *(uint*)((byte*)text + 16) = _Newsize;
        // When the uint at offset 20 is 8 or more, the first field is a pointer to separate
        // storage; otherwise the chars live in the object's own first 16 bytes, which hold 8 of
        // them.
        char* buffer = *(uint*)((byte*)text + 20) >= 8u ? *(char**)text : (char*)text;
        // Writes the terminator just after the last kept char, so _Newsize must fit the chosen
        // buffer: size 3 writes '\0' at index 3.
        buffer[_Newsize] = '\0';
    }

    internal static unsafe std.el* InitWideAllocator(std.el* allocator)
    {
        return allocator;
    }

    internal static unsafe std.em* InitWideStringValue(std.em* value, std.el* allocator)
    {
        *(int*)((byte*)value + 16) = 0;
        *(int*)((byte*)value + 20) = 0;
        return value;
    }

    internal static unsafe std.en* WideAllocatorOf(std.em* value, std.en* allocator)
    {
        return allocator;
    }

    internal static unsafe std.ef* InitNarrowAllocatorProxy(std.ef* allocator)
    {
        return allocator;
    }

    internal static unsafe void Deallocate(std.ef* allocator, sbyte* _Ptr, uint _Count)
    {
        // The count is not used; only the pointer goes to the one-argument delete.
        delete((void*)_Ptr);
    }

    internal static unsafe std.ei* InitNarrowStringStorage(std.ei* storage)
    {
        *(int*)((byte*)storage + 16) = 0;
        *(int*)((byte*)storage + 20) = 0;
        return storage;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInsideWideString(std.cx* text, char* _Ptr)
    {
        // A null pointer returns false without reading the object.
        if (_Ptr != null)
        {
            // Buffer chosen by the same threshold-of-8 rule as SetWideStringSize.
            char* buffer = *(uint*)((byte*)text + 20) >= 8u ? *(char**)text : (char*)text;
            // Half-open range: with size 4, indexes 0 to 3 give true, while the terminator at
            // buffer + 4 gives false.
            if (_Ptr >= buffer && buffer + *(uint*)((byte*)text + 16) > _Ptr)
            {
                return true;
            }
        }
        return false;
    }

    internal static unsafe std.en* InitWideAllocatorProxy(std.en* allocator)
    {
        return allocator;
    }

    internal static unsafe void Deallocate(std.en* allocator, char* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.eq* InitWideStringStorage(std.eq* storage)
    {
        *(int*)((byte*)storage + 16) = 0;
        *(int*)((byte*)storage + 20) = 0;
        return storage;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInsideString(std.cl* text, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            // The threshold is 16 here because each element is one byte, so it covers the same 16
            // inline bytes as the wide threshold of 8.
            sbyte* buffer = *(uint*)((byte*)text + 20) >= 16u ? *(sbyte**)text : (sbyte*)text;
            if (_Ptr >= buffer && buffer + *(uint*)((byte*)text + 16) > _Ptr)
            {
                return true;
            }
        }
        return false;
    }

    [SpecialName]
    internal static unsafe std.ed* AssignNarrowAllocator(std.ed* allocator, std.ed* other)
    {
        // Returns allocator; other is not read.
        return allocator;
    }

    internal static unsafe void Deallocate(std.ed* allocator, sbyte* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe uint MaxSize(std.cx* text)
    {
        // Fixed constant, one below what MaxSize returns for std.en; text is not read.
        return 2147483646u;
    }

    [SpecialName]
    internal static unsafe std.el* AssignWideAllocator(std.el* allocator, std.el* other)
    {
        return allocator;
    }

    internal static unsafe void Deallocate(std.el* allocator, char* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe uint MaxSize(std.cl* text)
    {
        // Fixed constant; text is not read.
        return 4294967294u;
    }

    internal static unsafe char* Allocate(std.en* allocator, uint _Count)
    {
        void* memory = null;
        // A zero count skips allocation and returns null.
        if (_Count != 0u)
        {
            // The guard comes before the shift: for _Count = 2147483648, _Count << 1 would wrap to
            // 0 in uint, so larger counts go to ayta and null.
            if (_Count > 2147483647u)
            {
                ayta();
                return null;
            }
            memory = @new(_Count << 1);
            // A null result from @new is also routed through ayta.
            if (memory == null)
            {
                ayta();
                return null;
            }
        }
        return (char*)memory;
    }

    internal static unsafe uint MaxSize(std.en* allocator)
    {
        return 2147483647u;
    }

    internal static unsafe sbyte* Allocate(std.ef* allocator, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            // One byte per element, so no overflow guard is needed before @new; only a null result
            // goes to ayta.
            memory = @new(_Count);
            if (memory == null)
            {
                ayta();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    internal static unsafe uint MaxSize(std.ef* allocator)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Same steps as the std.en overload, including the guard at 2147483647.
    /// </summary>
    internal static unsafe char* Allocate(std.el* allocator, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (_Count > 2147483647u)
            {
                ayta();
                return null;
            }
            memory = @new(_Count << 1);
            if (memory == null)
            {
                ayta();
                return null;
            }
        }
        return (char*)memory;
    }

    internal static unsafe uint TraitsMaxSize(std.el* _Al)
    {
        // Equal to the limit the wide Allocate overloads guard against; _Al is not read.
        return 2147483647u;
    }

    /// <summary>
    /// Same steps as the std.ef overload.
    /// </summary>
    internal static unsafe sbyte* Allocate(std.ed* allocator, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            memory = @new(_Count);
            if (memory == null)
            {
                ayta();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    internal static unsafe uint TraitsMaxSize(std.ed* _Al)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint MaxSize(std.el* allocator)
    {
        return 2147483647u;
    }

    internal static unsafe uint MaxSize(std.ed* allocator)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Stores the pointer value *_V0 into the slot at _Ptr when _Ptr is non-null; a null _Ptr skips
    /// the store but still sets constructed. The finally calls the placement delete only if the
    /// store did not finish, and that delete has an empty body.
    /// </summary>
    internal static unsafe void Construct(std.ef* allocator, sbyte** _Ptr, sbyte** _V0)
    {
        sbyte** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Empty body: a pointer-sized element holds nothing to release.
    /// </summary>
    internal static unsafe void Destroy(std.ef* allocator, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* Forward(sbyte* _Val)
    {
        // Returns its argument unchanged; each Forward overload does the same for its type.
        return _Val;
    }

    /// <summary>
    /// Same pattern as the std.ef overload, for char pointer slots.
    /// </summary>
    internal static unsafe void Construct(std.en* allocator, char** _Ptr, char** _V0)
    {
        char** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void Destroy(std.en* allocator, char** _Ptr)
    {
    }

    internal static unsafe char* Forward(char* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same checks as Allocate for std.en; hint is not read.
    /// </summary>
    internal static unsafe char* AllocateBuffer(uint _Count, char* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (_Count > 2147483647u)
            {
                ayta();
                return null;
            }
            memory = @new(_Count << 1);
            if (memory == null)
            {
                ayta();
                return null;
            }
        }
        return (char*)memory;
    }

    /// <summary>
    /// Same steps as the narrow Allocate overloads; hint is not read.
    /// </summary>
    internal static unsafe sbyte* AllocateBuffer(uint _Count, sbyte* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            memory = @new(_Count);
            if (memory == null)
            {
                ayta();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    internal static unsafe sbyte** Forward(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pattern as Construct for std.ef.
    /// </summary>
    internal static unsafe void TraitsConstruct(std.ed* _Al, sbyte** _Ptr, sbyte** _V0)
    {
        sbyte** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void TraitsDestroy(std.ed* _Al, sbyte** _Ptr)
    {
    }

    internal static unsafe char** Forward(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pattern as Construct for std.en.
    /// </summary>
    internal static unsafe void TraitsConstruct(std.el* _Al, char** _Ptr, char** _V0)
    {
        char** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void TraitsDestroy(std.el* _Al, char** _Ptr)
    {
    }

    internal static unsafe void Construct(std.ed* allocator, sbyte** _Ptr, sbyte** _V0)
    {
        sbyte** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void Destroy(std.ed* allocator, sbyte** _Ptr)
    {
    }

    internal static unsafe void Construct(std.el* allocator, char** _Ptr, char** _V0)
    {
        char** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void Destroy(std.el* allocator, char** _Ptr)
    {
    }

    /// <summary>
    /// Copy form: zeroes both fields, calls uvs with false, then calls the four-argument uvp with
    /// _Right, 0 and uint.MaxValue.
    /// </summary>
    [SpecialName]
    internal static unsafe std.cl* ConstructString(std.cl* text, std.cl* _Right)
    {
        *(int*)((byte*)text + 16) = 0;
        *(int*)((byte*)text + 20) = 0;
        uvs(text, false, 0u);
        uvp(text, _Right, 0u, uint.MaxValue);
        return text;
    }

    /// <summary>
    /// Default form stops after uvs and copies nothing.
    /// </summary>
    internal static unsafe std.cl* ConstructString(std.cl* text)
    {
        *(int*)((byte*)text + 16) = 0;
        *(int*)((byte*)text + 20) = 0;
        uvs(text, false, 0u);
        return text;
    }

    internal static unsafe std.ef* SelectNarrowAllocatorProxy(std.ef* allocator, std.ef* other)
    {
        // Returns other; the first argument is ignored, as in SelectNarrowAllocator.
        return other;
    }

    internal static unsafe std.ef* InitNarrowAllocatorProxy(std.ef* allocator, std.ed* _Right)
    {
        return allocator;
    }

    internal static unsafe std.ed* InitNarrowAllocator(std.ed* allocator, std.ed* _Al)
    {
        return allocator;
    }

    internal static unsafe std.ed* SelectNarrowAllocator(std.ed* allocator, std.ed* other)
    {
        return other;
    }

    /// <summary>
    /// Reads the flag byte at offset 3 and returns 1 only when bit 0 and bit 7 are both clear: 0x00
    /// gives 1, 0x01 gives 0, 0x80 gives 0.
    /// </summary>
    internal static unsafe int IdVrfIsUnmarked(SIdVRF* idVrf)
    {
        int result = 0;
        byte flags = *((byte*)idVrf + 3);
        if ((flags & 1) == 0)
        {
            result = (flags & 128) != 0 ? result : 1;
        }
        return result;
    }

    internal static unsafe int IdVrfKindIs0(SIdVRF* idVrf)
    {
        // Bits 1 and 2 (mask 6) form a two-bit field whose values are 0, 2, 4 or 6, and this and
        // the next three methods test it; a byte of 0x06 makes IdVrfKindIs6 and IdVrfKindIs4Or6
        // return 1 and the other two 0.
        return (*((byte*)idVrf + 3) & 6) == 0 ? 1 : 0;
    }

    internal static unsafe int IdVrfKindIs2(SIdVRF* idVrf)
    {
        return (*((byte*)idVrf + 3) & 6) == 2 ? 1 : 0;
    }

    internal static unsafe int IdVrfKindIs4Or6(SIdVRF* idVrf)
    {
        int kind = *((byte*)idVrf + 3) & 6;
        return kind == 4 || kind == 6 ? 1 : 0;
    }

    internal static unsafe int IdVrfKindIs6(SIdVRF* idVrf)
    {
        return (*((byte*)idVrf + 3) & 6) == 6 ? 1 : 0;
    }

    internal static unsafe int IdVrfBit0(SIdVRF* idVrf)
    {
        // Bit 0 alone, so the result is 0 or 1.
        return *((byte*)idVrf + 3) & 1;
    }

    internal static unsafe int IdVrfBit4(SIdVRF* idVrf)
    {
        // Shifts then masks with 1, so a byte of 0x10 yields 1; bits 3, 5 and 6 follow the same
        // pattern.
        return *((byte*)idVrf + 3) >> 4 & 1;
    }

    internal static unsafe int IdVrfBit3(SIdVRF* idVrf)
    {
        return *((byte*)idVrf + 3) >> 3 & 1;
    }

    internal static unsafe int IdVrfBit5(SIdVRF* idVrf)
    {
        return *((byte*)idVrf + 3) >> 5 & 1;
    }

    internal static unsafe int IdVrfBit6(SIdVRF* idVrf)
    {
        return *((byte*)idVrf + 3) >> 6 & 1;
    }

    internal static unsafe byte IdVrfByte0(SIdVRF* idVrf)
    {
        // Bytes 0 to 2 are returned as stored; byte 3 is the one holding the flag bits.
        return *(byte*)idVrf;
    }

    internal static unsafe byte IdVrfByte1(SIdVRF* idVrf)
    {
        return *((byte*)idVrf + 1);
    }

    internal static unsafe byte IdVrfByte2(SIdVRF* idVrf)
    {
        return *((byte*)idVrf + 2);
    }

    internal static unsafe sbyte MetaToChar(int* _Meta)
    {
        // Keeps only the low 8 bits, so 255 becomes -1 as an sbyte.
        return (sbyte)*_Meta;
    }

    internal static unsafe int CharToMeta(sbyte* _Ch)
    {
        // Widening through byte maps 0xFF to 255 instead of -1, so a real character never equals
        // Eof().
        return (byte)*_Ch;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MetasEqual(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    internal static unsafe int NotEof(int* _Meta)
    {
        int meta = *_Meta;
        // Maps -1 (the Eof value) to 0 and returns anything else unchanged, so the result is never
        // the end marker.
        return meta == -1 ? 0 : meta;
    }

    internal static int Eof()
    {
        return -1;
    }

    internal static unsafe void AdoptIterator(std._Iterator_base0* iterator, void* parent)
    {
    }

    internal static unsafe CChunkBase.EStatus ChunkStatus(CChunkBase* chunk)
    {
        // The int at offset 12, reinterpreted as EStatus.
        return (CChunkBase.EStatus)(*(int*)((byte*)chunk + 12));
    }

    internal static unsafe uint ChunkUsedSize(CChunkBase* chunk)
    {
        // The uint at offset 20; bytes 16 to 18 are read by the next three methods and byte 19
        // holds flag bits 3 and 4.
        return *(uint*)((byte*)chunk + 20);
    }

    internal static unsafe byte ChunkChannel(CChunkBase* chunk)
    {
        return *((byte*)chunk + 16);
    }

    internal static unsafe byte ChunkReserved(CChunkBase* chunk)
    {
        return *((byte*)chunk + 17);
    }

    internal static unsafe byte ChunkRelease(CChunkBase* chunk)
    {
        return *((byte*)chunk + 18);
    }

    internal static unsafe int ChunkFlagBit4(CChunkBase* chunk)
    {
        return *((byte*)chunk + 19) >> 4 & 1;
    }

    internal static unsafe int ChunkFlagBit3(CChunkBase* chunk)
    {
        return *((byte*)chunk + 19) >> 3 & 1;
    }

    /// <summary>
    /// Passes the source as raw bytes to wbw and returns uid itself; CopyUidFrom instead returns
    /// whatever wbw returns.
    /// </summary>
    [SpecialName]
    internal static unsafe CUID64* AssignUid(CUID64* uid, CUID64* rkoCopyFrom)
    {
        wbw(uid, (byte*)rkoCopyFrom);
        return uid;
    }

    internal static unsafe CUID64* CopyUidFrom(CUID64* uid, CUID64* rkoCopyFrom)
    {
        return wbw(uid, (byte*)rkoCopyFrom);
    }

    internal static unsafe byte* UidBytes(CUID64* uid)
    {
        // Same address, viewed as its bytes.
        return (byte*)uid;
    }

    internal static unsafe int PtrArrayCount(COmegaPtrArray* array)
    {
        // The int at offset 12.
        return *(int*)((byte*)array + 12);
    }

    internal static unsafe uint BackupUsedSize(CBackupChunk* chunk)
    {
        // Four consecutive uints at offsets 60, 64, 68 and 72 are read by this method and the next
        // three.
        return *(uint*)((byte*)chunk + 60);
    }

    internal static unsafe uint BackupSize(CBackupChunk* chunk)
    {
        return *(uint*)((byte*)chunk + 64);
    }

    internal static unsafe uint BackupOffsetInMemory(CBackupChunk* chunk)
    {
        return *(uint*)((byte*)chunk + 68);
    }

    internal static unsafe uint BackupOffsetInFile(CBackupChunk* chunk)
    {
        return *(uint*)((byte*)chunk + 72);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadByte(sbyte* _Byte, _iobuf* _File)
    {
        // fgetc returns -1 at end of file or on error and 0 to 255 otherwise; the check must come
        // before narrowing, since a data byte 0xFF would also read as -1 after the cast.
        int value = fgetc(_File);
        if (value == -1)
        {
            return false;
        }
        *_Byte = (sbyte)value;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WriteByte(sbyte _Byte, _iobuf* _File)
    {
        // fputc returns -1 on failure, so any other result counts as written.
        return fputc(_Byte, _File) != -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UngetByte(sbyte* _Byte, _iobuf* _File)
    {
        // Widening through byte pushes 0xFF back as 255; passing -1 would be the EOF value, which
        // ungetc refuses.
        return ungetc((byte)*_Byte, _File) != -1;
    }

    internal static unsafe void DestroyNodeValue(std.jb* node)
    {
        // The stored value begins 112 bytes into the node; vfg and then aytp are applied to that
        // address, the second viewing it as std.dp.
        std.jb* value = (std.jb*)((byte*)node + 112);
        vfg(value);
        aytp((std.dp*)value);
    }

    /// <summary>
    /// Each of the three bytes is set to -1 (0xFF); ResetTriplet writes the same pattern.
    /// </summary>
    internal static unsafe STriplet* InitTriplet(STriplet* triplet)
    {
        *(sbyte*)triplet = -1;
        *((sbyte*)triplet + 1) = -1;
        *((sbyte*)triplet + 2) = -1;
        return triplet;
    }

    /// <summary>
    /// Copies the three bytes unconditionally, since a freshly constructed object cannot alias its
    /// source.
    /// </summary>
    [SpecialName]
    internal static unsafe STriplet* InitTriplet(STriplet* triplet, STriplet* rktSrc)
    {
        *(byte*)triplet = *(byte*)rktSrc;
        *((byte*)triplet + 1) = *((byte*)rktSrc + 1);
        *((byte*)triplet + 2) = *((byte*)rktSrc + 2);
        return triplet;
    }

    internal static unsafe STriplet* AssignTriplet(STriplet* triplet, STriplet* rktOther)
    {
        // The address check skips the copy on self-assignment.
        if (triplet != rktOther)
        {
            *(byte*)triplet = *(byte*)rktOther;
            *((byte*)triplet + 1) = *((byte*)rktOther + 1);
            *((byte*)triplet + 2) = *((byte*)rktOther + 2);
        }
        return triplet;
    }

    internal static unsafe void ResetTriplet(STriplet* triplet)
    {
        *(sbyte*)triplet = -1;
        *((sbyte*)triplet + 1) = -1;
        *((sbyte*)triplet + 2) = -1;
    }

    internal static unsafe CDate* AssignDate(CDate* date, CDate* kroOther)
    {
        // Copies four bytes, one more than AssignTime.
        if (date != kroOther)
        {
            *(byte*)date = *(byte*)kroOther;
            *((byte*)date + 1) = *((byte*)kroOther + 1);
            *((byte*)date + 2) = *((byte*)kroOther + 2);
            *((byte*)date + 3) = *((byte*)kroOther + 3);
        }
        return date;
    }

    internal static unsafe COTime* AssignTime(COTime* time, COTime* kroOther)
    {
        if (time != kroOther)
        {
            *(byte*)time = *(byte*)kroOther;
            *((byte*)time + 1) = *((byte*)kroOther + 1);
            *((byte*)time + 2) = *((byte*)kroOther + 2);
        }
        return time;
    }

    /// <summary>
    /// The three leading bytes start at -1 as in InitTriplet and are overwritten from rktOther when
    /// the addresses differ; byte 3 is then copied from rktOther unconditionally.
    /// </summary>
    [SpecialName]
    internal static unsafe SDeleteSingleElem* CopyDeleteElem(SDeleteSingleElem* elem, SDeleteSingleElem* rktOther)
    {
        *(sbyte*)elem = -1;
        *((sbyte*)elem + 1) = -1;
        *((sbyte*)elem + 2) = -1;
        if (elem != rktOther)
        {
            *(byte*)elem = *(byte*)rktOther;
            *((byte*)elem + 1) = *((byte*)rktOther + 1);
            *((byte*)elem + 2) = *((byte*)rktOther + 2);
        }
        *((sbyte*)elem + 3) = *((sbyte*)rktOther + 3);
        return elem;
    }

    /// <summary>
    /// File handle at offset 48, ID at 40, version and release bytes at 44 and 45; the writes do
    /// not overlap, so their order does not matter.
    /// </summary>
    internal static unsafe void SetSaveFileInfo(SSaveSingleElem* elem, int kiFileHandle, int kiID, byte kbyVer, byte kbyRel)
    {
        *(int*)((byte*)elem + 48) = kiFileHandle;
        *(int*)((byte*)elem + 40) = kiID;
        *((byte*)elem + 44) = kbyVer;
        *((byte*)elem + 45) = kbyRel;
    }

    internal static unsafe void SetSaveUniqueId(SSaveSingleElem* elem, CUID64* rkoUniqueID)
    {
        // The CUID64 at offset 82 is handed to wbw together with the source's bytes.
        wbw((CUID64*)((byte*)elem + 82), (byte*)rkoUniqueID);
    }

    internal static unsafe void SetSaveSerialNumber(SSaveSingleElem* elem, CSerialNumber* rkoSerialNumber, byte kbySerialNumberAlgo, ushort kwVendorID, ushort kwFeatureID)
    {
        // The serial number at offset 52 goes through wco; then the algorithm byte at 76 and the
        // two ushorts at 78 and 80 are stored directly.
        wco((CSerialNumber*)((byte*)elem + 52), rkoSerialNumber);
        *((byte*)elem + 76) = kbySerialNumberAlgo;
        *(ushort*)((byte*)elem + 78) = kwVendorID;
        *(ushort*)((byte*)elem + 80) = kwFeatureID;
    }

    internal static unsafe void SetSaveDateTime(SSaveSingleElem* elem, SDateTime* rktDateTime)
    {
        // The SDateTime sits at offset 90 of the element.
        AssignDateTime((SDateTime*)((byte*)elem + 90), rktDateTime);
    }

    internal static unsafe SDateTime* AssignDateTime(SDateTime* dateTime, SDateTime* other)
    {
        // Copies seven bytes in two guarded steps: bytes 0 to 3 as AssignDate does, then bytes 4
        // to 6 as AssignTime does.
        if (dateTime != other)
        {
            *(byte*)dateTime = *(byte*)other;
            *((byte*)dateTime + 1) = *((byte*)other + 1);
            *((byte*)dateTime + 2) = *((byte*)other + 2);
            *((byte*)dateTime + 3) = *((byte*)other + 3);
        }
        byte* sourceTime = (byte*)other + 4;
        byte* targetTime = (byte*)dateTime + 4;
        if (targetTime != sourceTime)
        {
            *targetTime = *sourceTime;
            *(targetTime + 1) = *(sourceTime + 1);
            *(targetTime + 2) = *(sourceTime + 2);
        }
        return dateTime;
    }

    /// <summary>
    /// Copies two bytes with no address check; copying onto itself writes the same values back.
    /// </summary>
    [SpecialName]
    internal static unsafe SLoadBankOffset* CopyLoadBankOffset(SLoadBankOffset* offset, SLoadBankOffset* rktOther)
    {
        *(byte*)offset = *(byte*)rktOther;
        *((sbyte*)offset + 1) = *((sbyte*)rktOther + 1);
        return offset;
    }

    internal static unsafe byte ResMaxWaveChannels(CResInfo* info)
    {
        // Five consecutive bytes at offsets 28 to 32 are read by this method and the next four.
        return *((byte*)info + 28);
    }

    internal static unsafe byte ResMaxPitches(CResInfo* info)
    {
        return *((byte*)info + 29);
    }

    internal static unsafe byte ResMaxAmps(CResInfo* info)
    {
        return *((byte*)info + 30);
    }

    internal static unsafe byte ResMaxPulseWidths(CResInfo* info)
    {
        return *((byte*)info + 31);
    }

    internal static unsafe byte ResMaxPans(CResInfo* info)
    {
        return *((byte*)info + 32);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ResUsesNif(CResInfo* info)
    {
        // Any non-zero byte at offset 3 counts as true, not only 1.
        return *((byte*)info + 3) != 0;
    }

    internal static unsafe byte ResType(CResInfo* info)
    {
        // Bytes 0 and 1 are read by this method and ResId.
        return *(byte*)info;
    }

    internal static unsafe byte ResId(CResInfo* info)
    {
        return *((byte*)info + 1);
    }

    internal static unsafe byte ResVersion(CResInfo* info)
    {
        // Bytes 33 and 34 are read by this method and ResRelease, followed by ushorts at offsets
        // 36 and 38.
        return *((byte*)info + 33);
    }

    internal static unsafe byte ResRelease(CResInfo* info)
    {
        return *((byte*)info + 34);
    }

    internal static unsafe ushort ResVendorId(CResInfo* info)
    {
        return *(ushort*)((byte*)info + 36);
    }

    internal static unsafe ushort ResFeatureId(CResInfo* info)
    {
        return *(ushort*)((byte*)info + 38);
    }
}
