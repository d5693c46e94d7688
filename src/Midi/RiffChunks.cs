using System;

// RIFF chunk tree kept in memory. Chunk layout (40 bytes): +4 chunk ID, +8 current size,
// +12 new size, +16 parent list, +20 file, +24 start position (the address of the body block
// in memory), +28 read/write position, +32 loaded data (a copy of the body), +36 size of the
// loaded data block. A list adds +40 list type, +44 the
// sub-chunk list (std.caj, nodes: next, prev, Chunk*), +48 the ID map (std.cao, value at node
// +16: ID, +20: Chunk*), +52 the chunk iterator and +56 the sub-list iterator (node pointers).
// A file is a list whose flag byte at +92 is 0 when the data is big endian and whose mode
// sits at +96.
internal partial class Module1
{
	private const uint RiffListId = 0x5453494C; // "LIST"
	private const uint RiffFileId = 0x46464952; // "RIFF"

	/// <summary>
	/// The chunk body kept in memory: the block at +24 (the start position, here an address)
	/// holds its capacity in its first word and the body bytes after it. Makes sure it holds at
	/// least uBytes bytes; new bytes read as zero. The loaded data block at +32 is a copy of
	/// it, so releasing that copy (aosh) loses nothing.
	/// </summary>
	private static unsafe byte* RiffEnsureData(RIFF.Chunk* self, uint uBytes)
	{
		byte* block = *(byte**)((byte*)self + 24);
		uint have = block == null ? 0u : *(uint*)block;
		if (block != null && have >= uBytes)
		{
			return block + 4;
		}
		uint size = uBytes == 0 ? 1u : uBytes;
		byte* fresh = (byte*)@new(size + 4u);
		if (fresh == null)
		{
			return null;
		}
		*(uint*)fresh = size;
		for (uint i = 0; i < size; i++)
		{
			fresh[4 + i] = i < have ? block[4 + i] : (byte)0;
		}
		if (block != null)
		{
			delete(block);
		}
		*(byte**)((byte*)self + 24) = fresh;
		return fresh + 4;
	}

	/// <summary>
	/// Body byte at index, zero where the body was never written.
	/// </summary>
	private static unsafe byte RiffBodyByte(RIFF.Chunk* self, uint index)
	{
		byte* block = *(byte**)((byte*)self + 24);
		return block != null && index < *(uint*)block ? block[4 + index] : (byte)0;
	}

	/// <summary>
	/// True when words must be byte-swapped: the file flag at +92 is 0 for big-endian data.
	/// </summary>
	private static unsafe bool RiffNeedsSwap(RIFF.Chunk* self)
	{
		byte* file = *(byte**)((byte*)self + 20);
		return file != null && file[92] == 0;
	}

	private static unsafe void RiffSwapWords(RIFF.Chunk* self, byte* p, uint WordCount, uint WordSize)
	{
		for (uint i = 0; i < WordCount; i++)
		{
			if (WordSize == 2)
			{
				Swap16(self, p + i * 2);
			}
			else if (WordSize == 4)
			{
				Swap32(self, p + i * 4);
			}
			else
			{
				SwapBytes(self, p + i * WordSize, WordSize);
			}
		}
	}

	/// <summary>
	/// Loads the chunk data: returns a copy of the body at +32, sized to the larger of the
	/// current and new chunk size (+36 keeps that size).
	/// </summary>
	internal static unsafe void* aosg(RIFF.Chunk* self)
	{
		uint current = *(uint*)((byte*)self + 8);
		uint wanted = *(uint*)((byte*)self + 12);
		uint size = current > wanted ? current : wanted;
		byte* loaded = *(byte**)((byte*)self + 32);
		if (loaded != null && *(uint*)((byte*)self + 36) >= size)
		{
			return loaded;
		}
		uint bytes = size == 0 ? 1u : size;
		byte* fresh = (byte*)@new(bytes);
		if (fresh == null)
		{
			return null;
		}
		for (uint i = 0; i < bytes; i++)
		{
			fresh[i] = RiffBodyByte(self, i);
		}
		if (loaded != null)
		{
			delete(loaded);
		}
		*(byte**)((byte*)self + 32) = fresh;
		*(uint*)((byte*)self + 36) = bytes;
		return fresh;
	}

	/// <summary>
	/// Reads up to WordCount words of WordSize bytes from the position on, never past the
	/// current chunk size, swapping bytes for big-endian files. Returns the words read.
	/// </summary>
	internal static unsafe uint aorr(RIFF.Chunk* self, void* pData, uint WordCount, uint WordSize)
	{
		uint pos = *(uint*)((byte*)self + 28);
		uint size = *(uint*)((byte*)self + 8);
		if (WordSize == 0 || pos >= size)
		{
			return 0;
		}
		if (pos + WordCount * WordSize > size)
		{
			WordCount = (size - pos) / WordSize;
		}
		uint bytes = WordCount * WordSize;
		for (uint i = 0; i < bytes; i++)
		{
			((byte*)pData)[i] = RiffBodyByte(self, pos + i);
		}
		if (WordSize > 1 && RiffNeedsSwap(self))
		{
			RiffSwapWords(self, (byte*)pData, WordCount, WordSize);
		}
		*(uint*)((byte*)self + 28) = pos + bytes;
		return WordCount;
	}

	/// <summary>
	/// Read that insists on the whole count: a short read is an error.
	/// </summary>
	internal static unsafe uint aort(RIFF.Chunk* self, void* pData, uint WordCount, uint WordSize)
	{
		uint read = aorr(self, pData, WordCount, WordSize);
		if (read != WordCount)
		{
			throw new System.IO.EndOfStreamException("End of chunk data reached.");
		}
		return read;
	}

	/// <summary>
	/// Writes up to WordCount words at the position, never past the new chunk size (+12). The
	/// caller's buffer is left as it is; big-endian files get swapped copies. The current size
	/// grows to cover what was written. Returns the words written.
	/// </summary>
	internal static unsafe uint aors(RIFF.Chunk* self, void* pData, uint WordCount, uint WordSize)
	{
		uint pos = *(uint*)((byte*)self + 28);
		uint limit = *(uint*)((byte*)self + 12);
		if (WordSize == 0 || pos >= limit)
		{
			return 0;
		}
		if (pos + WordCount * WordSize > limit)
		{
			WordCount = (limit - pos) / WordSize;
		}
		uint bytes = WordCount * WordSize;
		byte* data = RiffEnsureData(self, limit);
		if (data == null)
		{
			return 0;
		}
		for (uint i = 0; i < bytes; i++)
		{
			data[pos + i] = ((byte*)pData)[i];
		}
		if (WordSize > 1 && RiffNeedsSwap(self))
		{
			RiffSwapWords(self, data + pos, WordCount, WordSize);
		}
		// A loaded copy stays in step with the body.
		byte* loaded = *(byte**)((byte*)self + 32);
		uint loadedSize = *(uint*)((byte*)self + 36);
		for (uint i = 0; loaded != null && i < bytes && pos + i < loadedSize; i++)
		{
			loaded[pos + i] = data[pos + i];
		}
		*(uint*)((byte*)self + 28) = pos + bytes;
		if (*(uint*)((byte*)self + 8) < pos + bytes)
		{
			*(uint*)((byte*)self + 8) = pos + bytes;
		}
		return WordCount;
	}

	/// <summary>
	/// Sets the file's stream mode.
	/// </summary>
	internal static unsafe void aotq(RIFF.File* self, RIFF.stream_mode_t NewMode)
	{
		*(int*)((byte*)self + 96) = (int)NewMode;
	}

	/// <summary>
	/// The sub-chunk list of a list, made empty on first use.
	/// </summary>
	private static unsafe std.caj* RiffSubChunks(RIFF.List* self)
	{
		std.caj* chunks = *(std.caj**)((byte*)self + 44);
		if (chunks == null)
		{
			chunks = (std.caj*)@new(8u);
			aouc(chunks);
			*(std.caj**)((byte*)self + 44) = chunks;
			std.cao* map = (std.cao*)@new(8u);
			aouw((std.cak*)map);
			*(std.cao**)((byte*)self + 48) = map;
		}
		return chunks;
	}

	private static unsafe RIFF.Chunk* RiffNewChunk(RIFF.List* parent, uint id, uint size, uint bytes)
	{
		byte* chunk = (byte*)@new(bytes);
		for (uint i = 0; i < bytes; i++)
		{
			chunk[i] = 0;
		}
		*(uint*)(chunk + 4) = id;
		*(uint*)(chunk + 12) = size;
		*(RIFF.List**)(chunk + 16) = parent;
		*(int*)(chunk + 20) = *(int*)((byte*)parent + 20);
		std.caj* chunks = RiffSubChunks(parent);
		// Appended before the head node: next at +0, prev at +4, value at +8.
		std.caw* head = *(std.caw**)chunks;
		std.caw* last = *(std.caw**)((byte*)head + 4);
		std.caw* node = aozi((std.cax*)chunks, head, last);
		*(RIFF.Chunk**)((byte*)node + 8) = (RIFF.Chunk*)chunk;
		*(std.caw**)last = node;
		*(std.caw**)((byte*)head + 4) = node;
		*(int*)((byte*)chunks + 4) += 1;
		// The map keeps the latest chunk of each ID.
		std.cao* map = *(std.cao**)((byte*)parent + 48);
		std.cah found;
		aowi(map, &found, &id);
		if (*(std.cbg**)&found != *(std.cbg**)map)
		{
			*(RIFF.Chunk**)(*(byte**)&found + 20) = (RIFF.Chunk*)chunk;
		}
		else
		{
			std.cbu value;
			RIFF.Chunk* pChunk = (RIFF.Chunk*)chunk;
			apap(&value, &id, &pChunk, null);
			std.cag where;
			*(std.cbg**)&where = *(std.cbg**)map;
			std.cah inserted;
			apaq(map, &inserted, where, &value);
		}
		return (RIFF.Chunk*)chunk;
	}

	/// <summary>
	/// Adds a chunk of the given ID, to be written with ullBodySize bytes.
	/// </summary>
	internal static unsafe RIFF.Chunk* aota(RIFF.List* self, uint uiChunkID, uint ullBodySize)
	{
		return RiffNewChunk(self, uiChunkID, ullBodySize, 40u);
	}

	/// <summary>
	/// Adds an empty sub-list of the given list type.
	/// </summary>
	internal static unsafe RIFF.List* aotc(RIFF.List* self, uint uiListType)
	{
		RIFF.List* list = (RIFF.List*)RiffNewChunk(self, RiffListId, 4u, 60u);
		*(uint*)((byte*)list + 40) = uiListType;
		return list;
	}

	/// <summary>
	/// The chunk with the given ID, or null.
	/// </summary>
	internal static unsafe RIFF.Chunk* aoss(RIFF.List* self, uint ChunkID)
	{
		RiffSubChunks(self);
		std.cao* map = *(std.cao**)((byte*)self + 48);
		std.cah found;
		aowi(map, &found, &ChunkID);
		if (*(std.cbg**)&found == *(std.cbg**)map)
		{
			return null;
		}
		return *(RIFF.Chunk**)(*(byte**)&found + 20);
	}

	/// <summary>
	/// The first sub-list of the given list type, or null.
	/// </summary>
	internal static unsafe RIFF.List* aost(RIFF.List* self, uint ListType)
	{
		std.caj* chunks = RiffSubChunks(self);
		std.caw* head = *(std.caw**)chunks;
		for (std.caw* node = *(std.caw**)head; node != head; node = *(std.caw**)node)
		{
			byte* chunk = *(byte**)((byte*)node + 8);
			if (*(uint*)(chunk + 4) == RiffListId && *(uint*)(chunk + 40) == ListType)
			{
				return (RIFF.List*)chunk;
			}
		}
		return null;
	}

	/// <summary>
	/// Number of sub-chunks with the given ID.
	/// </summary>
	internal static unsafe uint aosy(RIFF.List* self, uint ChunkID)
	{
		std.caj* chunks = RiffSubChunks(self);
		std.caw* head = *(std.caw**)chunks;
		uint count = 0;
		for (std.caw* node = *(std.caw**)head; node != head; node = *(std.caw**)node)
		{
			if (*(uint*)(*(byte**)((byte*)node + 8) + 4) == ChunkID)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Walks on from node (inclusive) to the next sub-list, keeps the sub-list iterator at +56.
	/// </summary>
	private static unsafe RIFF.List* RiffSubListFrom(RIFF.List* self, std.caw* node)
	{
		std.caw* head = **(std.caw***)((byte*)self + 44);
		for (; node != head; node = *(std.caw**)node)
		{
			byte* chunk = *(byte**)((byte*)node + 8);
			if (*(uint*)(chunk + 4) == RiffListId)
			{
				*(std.caw**)((byte*)self + 56) = node;
				return (RIFF.List*)chunk;
			}
		}
		*(std.caw**)((byte*)self + 56) = head;
		return null;
	}

	internal static unsafe RIFF.List* aosw(RIFF.List* self)
	{
		std.caj* chunks = RiffSubChunks(self);
		return RiffSubListFrom(self, **(std.caw***)chunks);
	}

	internal static unsafe RIFF.List* aosx(RIFF.List* self)
	{
		RiffSubChunks(self);
		std.caw* at = *(std.caw**)((byte*)self + 56);
		std.caw* head = **(std.caw***)((byte*)self + 44);
		if (at == null || at == head)
		{
			return null;
		}
		return RiffSubListFrom(self, *(std.caw**)at);
	}

	/// <summary>
	/// Bytes the list needs in a file: its 12-byte header plus every sub-chunk with its
	/// 8-byte header, each padded to an even size. The 'RIFF' root is a list too.
	/// </summary>
	private static unsafe uint RiffRequiredSize(RIFF.Chunk* chunk)
	{
		uint id = *(uint*)((byte*)chunk + 4);
		if (id != RiffListId && id != RiffFileId)
		{
			uint body = *(uint*)((byte*)chunk + 12);
			if (body < *(uint*)((byte*)chunk + 8))
			{
				body = *(uint*)((byte*)chunk + 8);
			}
			return 8u + body + (body & 1u);
		}
		uint size = 12u;
		std.caj* chunks = RiffSubChunks((RIFF.List*)chunk);
		std.caw* head = *(std.caw**)chunks;
		for (std.caw* node = *(std.caw**)head; node != head; node = *(std.caw**)node)
		{
			size += RiffRequiredSize(*(RIFF.Chunk**)((byte*)node + 8));
		}
		return size;
	}

	/// <summary>
	/// The size the whole file needs; iOffsetSize is the file offset width in bytes, and
	/// only 4-byte offsets are used for RIFF, so it adds nothing here.
	/// </summary>
	internal static unsafe uint aoty(RIFF.File* self, int iOffsetSize)
	{
		return RiffRequiredSize((RIFF.Chunk*)self);
	}
}
