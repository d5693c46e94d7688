using System;

// Shared pointers (8 bytes: object pointer, then count block pointer) and the vectors that hold
// them (begin, end, capacity end). A count block keeps its use count at +4; vbt releases one.
internal partial class Module1
{
	private static unsafe void SpAddRef(int counter)
	{
		if (counter != 0)
		{
			*(int*)(counter + 4) += 1;
		}
	}

	/// <summary>Copy-constructs the shared pointer at dest from source.</summary>
	private static unsafe void SpConstruct(void* dest, void* source)
	{
		int counter = *(int*)((byte*)source + 4);
		SpAddRef(counter);
		*(int*)dest = *(int*)source;
		*(int*)((byte*)dest + 4) = counter;
	}

	/// <summary>Assigns source to the live shared pointer at dest.</summary>
	private static unsafe void SpAssign(void* dest, void* source)
	{
		int counter = *(int*)((byte*)source + 4);
		SpAddRef(counter);
		int old = *(int*)((byte*)dest + 4);
		*(int*)dest = *(int*)source;
		*(int*)((byte*)dest + 4) = counter;
		if (old != 0)
		{
			vbt((uint)old);
		}
	}

	/// <summary>Releases every element, frees the buffer and leaves the vector empty.</summary>
	private static unsafe void SpVectorTidy(void* vector)
	{
		int begin = *(int*)vector;
		if (begin == 0)
		{
			return;
		}
		int end = *(int*)((byte*)vector + 4);
		for (int p = begin; p != end; p += 8)
		{
			int counter = *(int*)(p + 4);
			if (counter != 0)
			{
				vbt((uint)counter);
			}
		}
		delete((void*)begin);
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
	}

	/// <summary>
	/// Inserts Count copies of *Val before Where and stores the position of the first one in
	/// *result. Val may point into the vector, so it is copied first.
	/// </summary>
	private static unsafe void SpVectorInsertN(void* vector, int* result, int Where, uint Count, void* Val)
	{
		int begin = *(int*)vector;
		int end = *(int*)((byte*)vector + 4);
		int capEnd = *(int*)((byte*)vector + 8);
		int index = (Where - begin) >> 3;
		if (Count == 0u)
		{
			*result = Where;
			return;
		}
		long value = *(long*)Val;
		SpAddRef((int)(value >> 32));
		uint size = (uint)((end - begin) >> 3);
		uint capacity = (uint)((capEnd - begin) >> 3);
		if (size + Count > capacity)
		{
			uint newCapacity = capacity + (capacity >> 1);
			if (newCapacity < size + Count)
			{
				newCapacity = size + Count;
			}
			int block = (int)@new(newCapacity << 3);
			if (block == 0)
			{
				ayta();
				return;
			}
			// Elements move bitwise: their references go with them.
			memmove((void*)block, (void*)begin, (uint)(index << 3));
			memmove((void*)(block + ((index + (int)Count) << 3)), (void*)(begin + (index << 3)), (uint)((int)(size - (uint)index) << 3));
			if (begin != 0)
			{
				delete((void*)begin);
			}
			begin = block;
			*(int*)vector = block;
			*(int*)((byte*)vector + 8) = block + (int)(newCapacity << 3);
		}
		else
		{
			memmove((void*)(begin + ((index + (int)Count) << 3)), (void*)(begin + (index << 3)), (uint)((int)(size - (uint)index) << 3));
		}
		for (uint i = 0u; i < Count; i++)
		{
			long* slot = (long*)(begin + ((index + (int)i) << 3));
			*slot = value;
			if (i != 0u)
			{
				SpAddRef((int)(value >> 32));
			}
		}
		*(int*)((byte*)vector + 4) = begin + (int)((size + Count) << 3);
		*result = begin + (index << 3);
	}

	private static unsafe void SpFill(void* first, uint count, void* value)
	{
		for (uint i = 0u; i < count; i++)
		{
			SpConstruct((byte*)first + i * 8, value);
		}
	}

	private static unsafe void* SpCopyRange(void* first, void* last, void* dest)
	{
		byte* target = (byte*)dest;
		for (byte* source = (byte*)first; source != (byte*)last; source += 8)
		{
			SpConstruct(target, source);
			target += 8;
		}
		return target;
	}

	// Program data shared pointers (boost.jr) and their vector std.mg.
	internal static unsafe void agje(boost.jr* dest, boost.jr* source) { SpAssign(dest, source); }
	internal static unsafe void azdm(boost.jr* dest, boost.jr* source) { SpConstruct(dest, source); }
	internal static unsafe void agkd(boost.jr* first, uint count, boost.jr* value, std.og* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag) { SpFill(first, count, value); }
	internal static unsafe boost.jr* agkk(boost.jr* first, boost.jr* last, boost.jr* dest, std.og* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag) { return (boost.jr*)SpCopyRange(first, last, dest); }
	internal static unsafe void aggj(std.mg* vector) { SpVectorTidy(vector); }
	internal static unsafe void aggk(std.mg* vector, std.ij* result, std.ix where, uint count, boost.jr* value) { SpVectorInsertN(vector, (int*)result, *(int*)&where, count, value); }

	// Entry shared pointers (boost.jn) and their list std.nt.
	internal static unsafe void zuk(boost.jn* dest, boost.jn* source) { SpConstruct(dest, source); }
	internal static unsafe void azcm(boost.jn* dest, boost.jn* source) { SpAssign(dest, source); }
	internal static unsafe void ahqp(boost.jn* first, uint count, boost.jn* value, std.ok* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag) { SpFill(first, count, value); }
	internal static unsafe boost.jn* ahqy(boost.jn* first, boost.jn* last, boost.jn* dest, std.ok* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag) { return (boost.jn*)SpCopyRange(first, last, dest); }
	internal static unsafe void ahmy(std.nt* list) { SpVectorTidy(list); }
	internal static unsafe void ahmz(std.nt* list, std.il* result, std.iy where, uint count, boost.jn* value) { SpVectorInsertN(list, (int*)result, *(int*)&where, count, value); }

	// The drum kit entry list (std.nu) and the PCM data list (std.nv) hold 8-byte shared pointers too.
	internal static unsafe void ahug(std.nu* list) { SpVectorTidy(list); }
	internal static unsafe void aakq(std.nv* vector) { SpVectorTidy(vector); }

	// Single shared pointers: directory iterator implementation, wildcard, PCM info, maps.
	internal static unsafe void zsi(boost.je* dest, boost.je* source) { SpAssign(dest, source); }
	internal static unsafe void agmm(boost.ayx* dest, boost.ayx* source) { SpConstruct(dest, source); }
	internal static unsafe void ahle(boost.jp* dest, boost.jp* source) { SpAssign(dest, source); }

	/// <summary>Resets the holder to own map. No count block is made, so the holder never frees it.</summary>
	internal static unsafe void ahmg(boost.jl* holder, DrariVio.Librarian.VariationsMap* map) { SpReset(holder, map); }
	internal static unsafe void adym(boost.jm* holder, DrariVio.Librarian.DrumKitsMap* map) { SpReset(holder, map); }

	private static unsafe void SpReset(void* holder, void* pointer)
	{
		int old = *(int*)((byte*)holder + 4);
		*(int*)holder = (int)pointer;
		*(int*)((byte*)holder + 4) = 0;
		if (old != 0)
		{
			vbt((uint)old);
		}
	}
}
