// Growth of the 4-byte-element vectors (begin +0, last +4, end of storage +8) used by the
// SysEx message descriptors and the recognizer tree.
internal partial class Module1
{
	/// <summary>
	/// Makes room for uCount more elements: the capacity grows by half (at least by uCount),
	/// the elements are moved to the new block and the old block is freed.
	/// </summary>
	private static unsafe void PointerVectorGrow(byte* v, uint uCount)
	{
		int* begin = *(int**)v;
		int* last = *(int**)(v + 4);
		int* end = *(int**)(v + 8);
		uint size = (uint)(last - begin);
		uint capacity = (uint)(end - begin);
		if (capacity - size >= uCount)
		{
			return;
		}
		uint grow = capacity / 2 > uCount ? capacity / 2 : uCount;
		uint newCapacity = capacity + grow;
		if (newCapacity > 1073741823u)
		{
			ayta();
			return;
		}
		int* block = (int*)@new(newCapacity * 4u);
		for (uint i = 0; i < size; i++)
		{
			block[i] = begin[i];
		}
		if (begin != null)
		{
			delete(begin);
		}
		*(int**)v = block;
		*(int**)(v + 4) = block + size;
		*(int**)(v + 8) = block + newCapacity;
	}

	internal static unsafe void arjx(std.cdu* self, uint _Count) { PointerVectorGrow((byte*)self, _Count); }

	internal static unsafe void arzu(std.chq* self, uint _Count) { PointerVectorGrow((byte*)self, _Count); }
}
