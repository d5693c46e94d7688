/*
 * Lazily creates one zeroed remapper and implements the bit vector operations behind the remap
 * tables. Iterators hold a word pointer and a bit index, and bits are read and written through a
 * shift mask. aeuh fills a range, aeuf copies forward from the first bit, and aeui copies backward
 * from the last bit, as a backward copy does for overlapping ranges. aesk allocates the word
 * storage and sets end and capacity to the same place.
 */
using System.Runtime.InteropServices;

// The remap tables' bit vector (word vector at 0, bit count at 12) and its bit iterators
// (word pointer, bit index 0..31).
internal partial class Module1
{
	private static unsafe CMSRemapper* remapperInstance;

	/// <summary>The one remapper, made empty on first use.</summary>
	internal static unsafe CMSRemapper* adeg()
	{
		if (remapperInstance == null)
		{
			remapperInstance = (CMSRemapper*)Marshal.AllocHGlobal(20);
			// AllocHGlobal gives uninitialized memory, so all 20 bytes are zeroed here.
			for (int i = 0; i < 20; i++)
			{
				*((byte*)remapperInstance + i) = 0;
			}
		}
		return remapperInstance;
	}

	/// <summary>Erases every bit; the word buffer is kept.</summary>
	internal static unsafe void aerb(std.auj* vector)
	{
		ClearWordVector((std.aun*)vector);
		*(int*)((byte*)vector + 12) = 0;
	}

	internal static unsafe void aeqy(std.auj* vector, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Val)
	{
		ajkx(vector, _Newsize, &_Val);
	}

	/// <summary>Fills an empty word vector with _Count copies of *_Val.</summary>
	internal static unsafe void aesk(std.aun* vector, uint _Count, uint* _Val)
	{
		// A zero count leaves the vector's pointers untouched.
		if (_Count == 0u)
		{
			return;
		}
		uint value = *_Val;
		uint* block = (uint*)@new(_Count * 4u);
		if (block == null)
		{
			// On a failed allocation, ayta is called and the vector is left unchanged.
			ayta();
			return;
		}
		for (uint i = 0u; i < _Count; i++)
		{
			block[i] = value;
		}
		*(int*)vector = (int)block;
		*(int*)((byte*)vector + 4) = (int)(block + _Count);
		*(int*)((byte*)vector + 8) = (int)(block + _Count);
	}

	private static unsafe bool GetBit(std.aui* iterator)
	{
		// Example: the word 0b1010 with bit index 1 shifts to 0b101, and its low bit gives true.
		return ((**(uint**)iterator >> *(int*)((byte*)iterator + 4)) & 1u) != 0u;
	}

	private static unsafe void SetBit(std.aui* iterator, bool value)
	{
		uint mask = 1u << *(int*)((byte*)iterator + 4);
		if (value)
		{
			**(uint**)iterator |= mask;
		}
		else
		{
			**(uint**)iterator &= ~mask;
		}
	}

	private static unsafe bool SameBit(std.aui* left, std.aui* right)
	{
		// Two iterators are equal only when both the word pointer and the bit index match.
		return *(int*)left == *(int*)right && *(int*)((byte*)left + 4) == *(int*)((byte*)right + 4);
	}

	internal static unsafe void aeuh(std.aui _First, std.aui _Last, bool* _Val)
	{
		bool value = *_Val;
		while (!SameBit(&_First, &_Last))
		{
			SetBit(&_First, value);
			AdvanceBitIterator((std.auh*)&_First, 1);
		}
	}

	internal static unsafe std.aui* aeuf(std.aui* result, std.aui _First, std.aui _Last, std.aui _Dest, std._Nonscalar_ptr_iterator_tag category)
	{
		while (!SameBit(&_First, &_Last))
		{
			SetBit(&_Dest, GetBit(&_First));
			AdvanceBitIterator((std.auh*)&_First, 1);
			AdvanceBitIterator((std.auh*)&_Dest, 1);
		}
		*result = _Dest;
		return result;
	}

	internal static unsafe std.aui* aeui(std.aui* result, std.aui _First, std.aui _Last, std.aui _Dest, std._Nonscalar_ptr_iterator_tag category)
	{
		while (!SameBit(&_First, &_Last))
		{
			// Both iterators step back before the write, because _Last and _Dest start one past
			// the bits to copy.
			AdvanceBitIterator((std.auh*)&_Last, -1);
			AdvanceBitIterator((std.auh*)&_Dest, -1);
			SetBit(&_Dest, GetBit(&_Last));
		}
		*result = _Dest;
		return result;
	}
}
