// Growth and release of vectors (begin, end, capacity end) whose elements move bitwise:
// pointers, uints, 12-byte relocations and 16-byte physical banks.
internal partial class Module1
{
	/// <summary>
	/// Makes room for Count more elements of ElementSize bytes. The capacity grows by half, or to
	/// exactly what is needed when that is more.
	/// </summary>
	private static unsafe void RawVectorReserveMore(void* vector, uint Count, int ElementSize)
	{
		int begin = *(int*)vector;
		int end = *(int*)((byte*)vector + 4);
		uint size = (uint)((end - begin) / ElementSize);
		uint capacity = (uint)((*(int*)((byte*)vector + 8) - begin) / ElementSize);
		if (size + Count <= capacity)
		{
			return;
		}
		uint newCapacity = capacity + (capacity >> 1);
		if (newCapacity < size + Count)
		{
			newCapacity = size + Count;
		}
		int block = (int)@new(newCapacity * (uint)ElementSize);
		if (block == 0)
		{
			ayta();
			return;
		}
		if (begin != 0)
		{
			memmove((void*)block, (void*)begin, (uint)(end - begin));
			delete((void*)begin);
		}
		*(int*)vector = block;
		*(int*)((byte*)vector + 4) = block + (end - begin);
		*(int*)((byte*)vector + 8) = block + (int)newCapacity * ElementSize;
	}

	private static unsafe void RawVectorTidy(void* vector)
	{
		int begin = *(int*)vector;
		if (begin != 0)
		{
			delete((void*)begin);
		}
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
	}

	internal static unsafe void zwr(std.ls* vector, uint Count) { RawVectorReserveMore(vector, Count, 4); }
	internal static unsafe void zxa(std.lt* vector, uint Count) { RawVectorReserveMore(vector, Count, 4); }
	internal static unsafe void zzl(std.aez* vector, uint Count) { RawVectorReserveMore(vector, Count, 4); }
	internal static unsafe void aakg(std.nw* vector, uint Count) { RawVectorReserveMore(vector, Count, 4); }
	internal static unsafe void zxo(std.lw* vector, uint Count) { RawVectorReserveMore(vector, Count, 16); }

	/// <summary>Destroys every physical bank through agdg, then frees the buffer.</summary>
	internal static unsafe void zxp(std.lw* vector)
	{
		int begin = *(int*)vector;
		int end = *(int*)((byte*)vector + 4);
		for (int p = begin; p != end; p += 16)
		{
			agdg((DrariVio.Librarian.CPhysicalBank*)p);
		}
		RawVectorTidy(vector);
	}

	internal static unsafe void zyu(std.aeq* vector) { RawVectorTidy(vector); }
	internal static unsafe void zzm(std.aez* vector) { RawVectorTidy(vector); }
}
