/*
 * Low-level helpers that work on raw memory at fixed byte offsets, with addresses held as 32-bit
 * ints. One group handles 12-byte remap elements (an int at 0, an int at 4 and a byte at 8): it
 * copies single elements and ranges, steps iterators, measures distances and rotates a range in
 * place (acjq and ackb go through ackm). Another group reads chunks from a file: acnm fills the
 * reader's current-chunk slot, acnj looks at that chunk and acnk takes ownership of it, and adzo
 * later frees it for an item. The rest manage arrays of 8-byte entries with begin, end and
 * capacity words at 0, 4 and 8, destroy loops over 56-byte records, and initializers that store
 * acsz or acsx results in static fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;
using boost;
using boost.re_detail;
using boost.detail;
using DrariVio.Stash;
using DrariVio.Librarian;

internal partial class Module1
{
	/// <summary>
	/// Copies one element into _Ptr: the ints at 0 and 4 and the byte at 8; bytes 9 to 11 of the
	/// target are left untouched. A null _Ptr makes the call a no-op, and if the copy throws, _Ptr
	/// is deleted and the exception is rethrown.
	/// </summary>
	internal unsafe static void acie(nl* allocator, CProgramChangeRemapTable.Element* _Ptr, CProgramChangeRemapTable.Element* _Val)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			*(int*)_Ptr = *(int*)_Val;
			*(int*)((long)_Ptr + 4L) = *(int*)((long)_Val + 4L);
			*(byte*)((long)_Ptr + 8L) = *(byte*)((long)_Val + 8L);
		}
		catch
		{
			Module1.delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	/// <summary>
	/// Passes all four arguments to aiqn unchanged and returns its result.
	/// </summary>
	internal unsafe static als* acif(als* self, sbyte* p1, sbyte* p2, uint f)
	{
		return Module1.aiqn(self, p1, p2, f);
	}

	/// <summary>
	/// Does the same 9-byte copy as acie, but with no null check, and returns target so calls can
	/// be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static CProgramChangeRemapTable.Element* acdf(CProgramChangeRemapTable.Element* target, CProgramChangeRemapTable.Element* source)
	{
		*(int*)target = *(int*)source;
		*(int*)((long)target + 4L) = *(int*)((long)source + 4L);
		*(byte*)((long)target + 8L) = *(byte*)((long)source + 8L);
		return target;
	}

	/// <summary>
	/// Moves the address at offset 0 by whole 12-byte elements, so _Off = 3 adds 36 bytes and a
	/// negative _Off moves it back.
	/// </summary>
	internal unsafe static alp* acih(alp* iterator, int _Off)
	{
		*(int*)iterator += _Off*12;
		return iterator;
	}

	internal unsafe static ld* acii(ld* iterator, int _Off)
	{
		*(int*)iterator += _Off*12;
		return iterator;
	}

	/// <summary>
	/// Returns tag unchanged and does not read iterator.
	/// </summary>
	internal unsafe static random_access_iterator_tag* acij(random_access_iterator_tag* tag, ld* iterator)
	{
		return tag;
	}

	/// <summary>
	/// Copies like acie, including the null no-op and the delete-and-rethrow if the copy throws.
	/// </summary>
	internal unsafe static void acil(nl* allocator, CProgramChangeRemapTable.Element* _Ptr, CProgramChangeRemapTable.Element* _V0)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			*(int*)((long)_Ptr + 4L) = *(int*)((long)_V0 + 4L);
			*(byte*)((long)_Ptr + 8L) = *(byte*)((long)_V0 + 8L);
		}
		catch
		{
			Module1.delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	internal unsafe static CProgramChangeRemapTable.Element* acim(CProgramChangeRemapTable.Element* element)
	{
		return null;
	}

	internal unsafe static void acio(aml* allocator, alv* _Ptr)
	{
	}

	/// <summary>
	/// Copies [_First, _Last) front to back into _Dest and returns one past the last element
	/// written. An empty range returns _Dest unchanged. The distance between the two ends must be a
	/// multiple of 12, or the loop never meets _Last.
	/// </summary>
	internal unsafe static CProgramChangeRemapTable.Element* acic(CProgramChangeRemapTable.Element* _First, CProgramChangeRemapTable.Element* _Last, CProgramChangeRemapTable.Element* _Dest, _Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				*(int*)_Dest = *(int*)_First;
				*(int*)((long)_Dest + 4L) = *(int*)((long)_First + 4L);
				*(byte*)((long)_Dest + 8L) = *(byte*)((long)_First + 8L);
				_Dest = (CProgramChangeRemapTable.Element*)((long)_Dest + 12L);
				_First = (CProgramChangeRemapTable.Element*)((long)_First + 12L);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	internal unsafe static CProgramChangeRemapTable.Element* aciq(CProgramChangeRemapTable.Element* target, CProgramChangeRemapTable.Element* source)
	{
		*(int*)target = *(int*)source;
		*(int*)((long)target + 4L) = *(int*)((long)source + 4L);
		*(byte*)((long)target + 8L) = *(byte*)((long)source + 8L);
		return target;
	}

	/// <summary>
	/// Calls acjw with 1 on the pointer stored at offset 0, and only when that pointer is non-null.
	/// </summary>
	internal unsafe static void acit(amw* self)
	{
		alu* ptr = (alu*)(*(int*)self);
		if (ptr != null)
		{
			Module1.acjw(ptr, 1u);
		}
	}

	internal unsafe static void aciv(amy* self)
	{
		Module1.acjc(self);
	}

	internal unsafe static amz* acix(alw* self)
	{
		return (amz*)(*(int*)self);
	}

	internal unsafe static amz* aciy(alw* self)
	{
		return (amz*)(*(int*)self);
	}

	/// <summary>
	/// Stores p as a 32-bit address at offset 0.
	/// </summary>
	internal unsafe static amw* aciz(amw* self, alu* p)
	{
		*(int*)self = (int)p;
		return self;
	}

	/// <summary>
	/// Sets the four ints to s, 0, -1 and 0.
	/// </summary>
	internal unsafe static amx* acja(amx* self, amx** s)
	{
		*(int*)self = (int)s;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = -1;
		*(int*)((long)self + 12L) = 0;
		return self;
	}

	internal unsafe static amy* acjb(amy* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// A zero begin pointer means nothing is held, so a second call does nothing. Otherwise the
	/// method calls aytk, destroys each 56-byte record between begin and end, frees the buffer and
	/// zeroes all three words.
	/// </summary>
	internal unsafe static void acjc(amy* self)
	{
		if (*(int*)self != 0)
		{
			Module1.aytk((_Container_base0*)self);
			Module1.acje(self, (ana*)(*(int*)self), (ana*)(*(int*)((long)self + 4L)));
			Module1.delete((void*)(*(int*)self));
			*(int*)self = 0;
			*(int*)((long)self + 4L) = 0;
			*(int*)((long)self + 8L) = 0;
		}
	}

	internal unsafe static uint acjd(amz* self)
	{
		return (uint)(*(int*)((long)self + 20L));
	}

	/// <summary>
	/// Runs ackw on each 56-byte record from _First up to _Last without freeing the storage; self
	/// is not used.
	/// </summary>
	internal unsafe static void acje(amy* self, ana* _First, ana* _Last)
	{
		ana* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.ackw(ptr);
				ptr = (ana*)((long)ptr + 56L);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static anb* acjf(anb* self)
	{
		return self;
	}

	internal unsafe static anc* acjg(anc* self, anb* allocator)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal unsafe static ane* acjh(anc* self, ane* result)
	{
		return result;
	}

	/// <summary>
	/// Frees _Ptr; _Count is ignored.
	/// </summary>
	internal unsafe static void acji(ane* allocator, ana* _Ptr, uint _Count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal unsafe static aos* acjj(amz* self)
	{
		return (aos*)(*(int*)((long)self + 12L));
	}

	internal unsafe static void acjk(anb* allocator, ana* _Ptr, uint count)
	{
		Module1.delete((void*)_Ptr);
	}

	internal unsafe static ane* acjl(ane* self)
	{
		return self;
	}

	internal unsafe static anh* acjm(anh* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal unsafe static aos* acjn(ani* self)
	{
		return (aos*)(*(int*)self);
	}

	/// <summary>
	/// Rotates the range so _Mid becomes first, and returns where the old first element now sits,
	/// which is _First plus (_Last - _Mid) in whole elements. With 5 elements and _Mid at index 2,
	/// it returns _First + 36 bytes. If _First == _Mid it returns _Last; if _Mid == _Last it
	/// returns _First.
	/// </summary>
	internal unsafe static CProgramChangeRemapTable.Element* acjq(CProgramChangeRemapTable.Element* _First, CProgramChangeRemapTable.Element* _Mid, CProgramChangeRemapTable.Element* _Last)
	{
		if (_First != _Mid && _Mid != _Last)
		{
			Module1.ackm(_First, _Mid, _Last, null, null);
		}
		return (CProgramChangeRemapTable.Element*)(((long)_Last - (long)_Mid)/12*12 + (long)_First);
	}

	/// <summary>
	/// Same copy as acie, with a different allocator type that is not read.
	/// </summary>
	internal unsafe static void acjr(mv* allocator, CProgramChangeRemapTable.Element* _Ptr, CProgramChangeRemapTable.Element* _V0)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			*(int*)((long)_Ptr + 4L) = *(int*)((long)_V0 + 4L);
			*(byte*)((long)_Ptr + 8L) = *(byte*)((long)_V0 + 8L);
		}
		catch
		{
			Module1.delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	internal unsafe static void acjs(alt* _Al, alv* _Ptr)
	{
	}

	internal unsafe static CProgramChangeRemapTable.Element* acjt(CProgramChangeRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Calls acjw with 1 on x, and only when x is non-null.
	/// </summary>
	internal unsafe static void acju(alu* x)
	{
		if (x != null)
		{
			Module1.acjw(x, 1u);
		}
	}

	/// <summary>
	/// Same loop as acje: ackw on each 56-byte record in the range; _Al is unused.
	/// </summary>
	internal unsafe static void acjv(ana* _First, ana* _Last, ane* _Al)
	{
		ana* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.ackw(ptr);
				ptr = (ana*)((long)ptr + 56L);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Forwards to ackk with a default nonscalar tag.
	/// </summary>
	internal unsafe static CProgramChangeRemapTable.Element* acjy(ld _First, ld _Last, CProgramChangeRemapTable.Element* _Dest, mv* _Al)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		return Module1.ackk(_First, _Last, _Dest, _Al, tag);
	}

	internal unsafe static CProgramChangeRemapTable.Element* acjz(CProgramChangeRemapTable.Element* _Src)
	{
		return _Src;
	}

	internal unsafe static random_access_iterator_tag* acka(random_access_iterator_tag* tag, CProgramChangeRemapTable.Element** iterator)
	{
		return tag;
	}

	/// <summary>
	/// Calls ackm with no check for an empty half. ackm does nothing then anyway, because the gcd
	/// it computes equals the total count.
	/// </summary>
	internal unsafe static void ackb(CProgramChangeRemapTable.Element* _First, CProgramChangeRemapTable.Element* _Mid, CProgramChangeRemapTable.Element* _Last, random_access_iterator_tag tag)
	{
		Module1.ackm(_First, _Mid, _Last, null, null);
	}

	/// <summary>
	/// Element count between the two pointers; a byte distance that is not a multiple of 12 is
	/// truncated.
	/// </summary>
	internal unsafe static int ackc(CProgramChangeRemapTable.Element* _First, CProgramChangeRemapTable.Element* _Last)
	{
		return (int)(((long)_Last - (long)_First)/12);
	}

	/// <summary>
	/// Advances the pointer stored at _Where in place by _Off elements of 12 bytes.
	/// </summary>
	internal unsafe static void ackd(CProgramChangeRemapTable.Element** _Where, int _Off)
	{
		*(int*)_Where += _Off*12;
	}

	internal unsafe static CProgramChangeRemapTable.Element* acke(CProgramChangeRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ackf(nl* _Al, CProgramChangeRemapTable.Element* _Ptr, CProgramChangeRemapTable.Element* _V0)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			*(int*)((long)_Ptr + 4L) = *(int*)((long)_V0 + 4L);
			*(byte*)((long)_Ptr + 8L) = *(byte*)((long)_V0 + 8L);
		}
		catch
		{
			Module1.delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	internal unsafe static void ackg(alt* allocator, alv* _Ptr)
	{
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag ackh(ana* first, ana* last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same destroy loop as the other acjv, stepping _First itself.
	/// </summary>
	internal unsafe static void acjv(ana* _First, ana* _Last, ane* _Al, _Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				Module1.ackw(_First);
				_First = (ana*)((long)_First + 56L);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Distance in elements between two 12-byte iterators, so addresses 48 bytes apart give 4.
	/// </summary>
	internal unsafe static int acki(ld* self, ld* _Right)
	{
		return (*(int*)self - *(int*)_Right)/12;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag ackj(ld* source, CProgramChangeRemapTable.Element** target)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static int* ackl(CProgramChangeRemapTable.Element* element)
	{
		return null;
	}

	/// <summary>
	/// Rotates [_First, _Last) left by (_Mid - _First) by following cycles; difference and value
	/// are not used.
	/// </summary>
	internal unsafe static void ackm(CProgramChangeRemapTable.Element* _First, CProgramChangeRemapTable.Element* _Mid, CProgramChangeRemapTable.Element* _Last, int* difference, CProgramChangeRemapTable.Element* value)
	{
		int shiftCount = (int)(((long)_Mid - (long)_First)/12);
		int totalCount = (int)(((long)_Last - (long)_First)/12);
		// Euclid's algorithm on (total, shift) gives the number of independent cycles of the
		// rotation.
		int gcd = totalCount;
		for (int divisor = shiftCount; divisor != 0; )
		{
			int remainder = gcd%divisor;
			gcd = divisor;
			divisor = remainder;
		}
		// When gcd equals the total, the shift is 0 or the whole range and nothing moves. gcd is 0
		// only for an empty range.
		if (gcd < totalCount && 0 < gcd)
		{
			int shiftBytes = shiftCount*12;
			// Cycles start at element index gcd, then gcd - 1, down to 1. Index gcd belongs to the
			// same residue class as 0, so every class is visited once.
			CProgramChangeRemapTable.Element* hole = (CProgramChangeRemapTable.Element*)((long)gcd * 12L + (long)_First);
			do
			{
				CProgramChangeRemapTable.Element* current = hole;
				// Each cycle visits hole, hole + shift, hole + 2·shift and so on, wrapping past
				// _Last back to _First. For total 6 and shift 4, gcd is 2: the cycles are 2→0→4
				// and 1→5→3, and ackt is applied to each neighbouring pair.
				CProgramChangeRemapTable.Element* next = (((long)shiftBytes + (long)hole == (long)_Last) ? _First : (CProgramChangeRemapTable.Element*)((long)shiftBytes + (long)hole));
				do
				{
					Module1.ackt(current, next);
					current = next;
					int remaining = (int)(((long)_Last - (long)next)/12);
					// When shift reaches or passes _Last, the next index is shift minus the
					// elements left from next to _Last, counted from _First.
					if (shiftCount < remaining)
					{
						next = (CProgramChangeRemapTable.Element*)((long)shiftBytes + (long)next);
					}
					else
					{
						next = (CProgramChangeRemapTable.Element*)((long)(shiftCount - remaining) * 12L + (long)_First);
					}
				}
				while (next != hole);
				gcd--;
				hole = (CProgramChangeRemapTable.Element*)((long)hole - 12L);
			}
			while (gcd > 0);
		}
	}

	/// <summary>
	/// Adds the range's element count to *_Off.
	/// </summary>
	internal unsafe static void ackn(CProgramChangeRemapTable.Element* _First, CProgramChangeRemapTable.Element* _Last, int* _Off, random_access_iterator_tag tag)
	{
		*_Off += (int)(((long)_Last - (long)_First)/12);
	}

	internal unsafe static void acko(CProgramChangeRemapTable.Element** _Where, int _Off, random_access_iterator_tag tag)
	{
		*(int*)_Where += _Off*12;
	}

	internal unsafe static void ackp(nl* allocator, CProgramChangeRemapTable.Element* _Ptr, CProgramChangeRemapTable.Element* _V0)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			*(int*)((long)_Ptr + 4L) = *(int*)((long)_V0 + 4L);
			*(byte*)((long)_Ptr + 8L) = *(byte*)((long)_V0 + 8L);
		}
		catch
		{
			Module1.delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	/// <summary>
	/// Destroys one 56-byte record with ackw without freeing it; the allocator is unused.
	/// </summary>
	internal unsafe static void ackq(ane* allocator, ana* _Ptr)
	{
		Module1.ackw(_Ptr);
	}

	internal unsafe static void ackr(CProgramChangeRemapTable.Element* _Left, CProgramChangeRemapTable.Element* _Right)
	{
		Module1.ackt(_Left, _Right);
	}

	internal unsafe static void acks(anb* _Al, ana* _Ptr)
	{
		Module1.ackw(_Ptr);
	}

	internal unsafe static void acku(anb* allocator, ana* _Ptr)
	{
		Module1.ackw(_Ptr);
	}

	/// <summary>
	/// Destroys the record with ackw and frees it only when bit 0 of flags is set. It returns self
	/// either way, so with the bit set the caller gets a freed address.
	/// </summary>
	internal unsafe static void* ackv(ana* self, uint flags)
	{
		Module1.ackw(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static CProgramChangeRemapTable.Element* ackx(CProgramChangeRemapTable.Element* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores acsz's result in a static field; acsx feeds other fields the same way.
	/// </summary>
	internal unsafe static void acli()
	{
		Module1.flj = Module1.acsz();
	}

	internal unsafe static void aclj()
	{
		Module1.flu = Module1.acsz();
	}

	internal unsafe static void aclk()
	{
		Module1.flo = Module1.acsx();
	}

	/// <summary>
	/// Reads the int at offset 156; aclm reads 160, acor 172 and acos 176.
	/// </summary>
	internal unsafe static int acll(CProductVersion* self)
	{
		return *(int*)((long)self + 156L);
	}

	internal unsafe static int aclm(CProductVersion* self)
	{
		return *(int*)((long)self + 160L);
	}

	/// <summary>
	/// True when the int at offset 4 is non-zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aclp(CNstEditIfc* self)
	{
		return ((*(int*)((long)self + 4L) != 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Runs apse, then frees self only if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* aclt(CNstEditIfc* self, uint flags)
	{
		Module1.apse(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static SingleResourceStorage* aclu(SingleStyleStorage* self)
	{
		return null;
	}

	/// <summary>
	/// A zero filter at offset 52 lets every index pass. Otherwise apsh decides, with ElementIdx
	/// cut to a byte, so 260 is passed as 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acmk(SingleStyleStorage* self, int ElementIdx)
	{
		uint filter = (uint)(*(int*)((long)self + 52L));
		if (filter == 0u)
		{
			return true;
		}
		return Module1.apsh(filter, (byte)ElementIdx);
	}

	/// <summary>
	/// Calls afiu only when the value at offset 56 is non-zero.
	/// </summary>
	internal unsafe static void acmo(SingleStyleStorage* self, CTripletRemapTable* RemapTable)
	{
		uint target = (uint)(*(int*)((long)self + 56L));
		if (target != 0u)
		{
			Module1.afiu(target, RemapTable);
		}
	}

	internal static int acmp()
	{
		return 15;
	}

	internal static int acmq()
	{
		return 8;
	}

	internal unsafe static void acmz()
	{
		Module1.flz = Module1.acsz();
	}

	internal unsafe static void acna()
	{
		Module1.fmo = Module1.acsz();
	}

	internal unsafe static void acnb()
	{
		Module1.fmi = Module1.acsx();
	}

	/// <summary>
	/// Mask 191 clears bit 6 (value 64) of byte 3 before e is ORed in. Any other bits set in e are
	/// set as well.
	/// </summary>
	internal unsafe static void vvt(SIdVRF* self, SIdVRF.ECrypt e)
	{
		*(sbyte*)((long)self + 3L) = (sbyte)((*(byte*)((long)self + 3L) & 191) | (int)e);
	}

	/// <summary>
	/// Runs apxm, then frees self when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* acni(CRMIndex* self, uint flags)
	{
		Module1.apxm(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Makes sure a chunk is loaded, then returns it without taking it. Repeated calls return the
	/// same chunk until acnk takes it, and null after the end of the file.
	/// </summary>
	internal unsafe static CChunk* acnj(ChunkedFileReader* self)
	{
		Module1.acnm(self);
		return (CChunk*)(*(int*)((long)self + 44L));
	}

	/// <summary>
	/// Hands the chunk to the caller and clears the slot, so the next acnj or acnk reads the
	/// following chunk. The caller then owns both the chunk and its data buffer.
	/// </summary>
	internal unsafe static CChunkOrphan* acnk(ChunkedFileReader* self)
	{
		Module1.acnm(self);
		CChunkOrphan* orphan = (CChunkOrphan*)(*(int*)((long)self + 44L));
		*(int*)((long)self + 44L) = 0;
		return orphan;
	}

	/// <summary>
	/// Brings the current chunk (offset 44) up to date: while the reader holds none (none read yet,
	/// or acnk took it), the next chunk is read from the open file at offset 0. The file keeps a
	/// chunk as the 8 bytes a CChunkBase holds at 16 (id, version, release, flags, used size),
	/// then its data. The file offset of that header goes to 48 and the count of chunks read at 28
	/// grows; at the end of the file byte 52 is set and nothing more is read.
	/// </summary>
	internal unsafe static void acnm(ChunkedFileReader* self)
	{
		// Once the end flag is set, no more reads happen, even though the file is still open.
		if (*(int*)((long)self + 44L) != 0 || *(byte*)((long)self + 52L) != 0)
		{
			return;
		}
		_iobuf* file = (_iobuf*)(*(int*)self);
		byte* header = stackalloc byte[8];
		// The position is taken before the header is read, so the value stored at 48 points at the
		// header.
		int position = (file != null) ? Module1.ftell(file) : -1;
		uint size = 0u;
		byte* data = null;
		// A short header read counts as end of file.
		bool complete = file != null && Module1.fread(header, 1u, 8u, file) == 8u;
		if (complete)
		{
			size = *(uint*)(header + 4);
			if (size != 0u)
			{
				// A size of 0 allocates nothing and leaves the data pointer null.
				data = (byte*)Module1.@new(size);
				complete = Module1.fread(data, 1u, size, file) == size;
			}
		}
		// A short data read frees the buffer already allocated. When the header read failed, data
		// is still null here.
		if (!complete)
		{
			Module1.delete(data);
			*(sbyte*)((long)self + 52L) = 1;
			return;
		}
		// Bytes 0 to 15 are zeroed before the data pointer goes to 4, and bytes 16 to 23 are
		// filled from the header, so no byte of the 24 is left unset.
		byte* chunk = (byte*)Module1.@new(24u);
		Module1.memset(chunk, 0, 16u);
		*(int*)(chunk + 4) = (int)data;
		*(long*)(chunk + 16) = *(long*)header;
		*(int*)((long)self + 44L) = (int)chunk;
		*(int*)((long)self + 48L) = position;
		*(int*)((long)self + 28L) = *(int*)((long)self + 28L) + 1;
	}

	/// <summary>
	/// Resets the reader's state: acay clears the object at 4, counters go to zero, 48 goes to -1
	/// as for a missing file, and 72 and 73 become 0xFF. Clearing 52 lets acnm read again. The file
	/// pointer at 0 is not changed, and the slot at 44 is zeroed without being freed.
	/// </summary>
	internal unsafe static void acno(ChunkedFileReader* self)
	{
		Module1.acay((cx*)((long)self + 4L), 0u, '\0');
		*(int*)((long)self + 28L) = 0;
		*(int*)((long)self + 32L) = 0;
		*(sbyte*)((long)self + 36L) = 1;
		*(int*)((long)self + 40L) = 0;
		*(int*)((long)self + 44L) = 0;
		*(int*)((long)self + 48L) = -1;
		*(int*)((long)self + 60L) = 0;
		*(sbyte*)((long)self + 52L) = 0;
		*(int*)((long)self + 64L) = 0;
		*(int*)((long)self + 68L) = 0;
		*(sbyte*)((long)self + 72L) = unchecked((sbyte)byte.MaxValue);
		*(sbyte*)((long)self + 73L) = unchecked((sbyte)byte.MaxValue);
		*(short*)((long)self + 74L) = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acnr(jb* self)
	{
		return ((*(int*)((long)self + 96L) != 0) ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acns(ju* self)
	{
		return ((*(int*)((long)self + 80L) != 0) ? 1 : 0) != 0;
	}

	internal unsafe static sp_any_pointer* acoe(sp_any_pointer* self, abj* pointer)
	{
		return self;
	}

	internal unsafe static sp_any_pointer* acof(sp_any_pointer* self, ChunkedFileReaderItem* pointer)
	{
		return self;
	}

	/// <summary>
	/// Passes the item stored at offset 12 to acom, which destroys and frees it.
	/// </summary>
	internal unsafe static void acoh(ape* self)
	{
		Module1.acom((ChunkedFileReaderItem*)(*(int*)((long)self + 12L)));
	}

	internal unsafe static void* acoi(ape* self, type_info* type)
	{
		return null;
	}

	internal unsafe static void* acoj(ape* self)
	{
		return null;
	}

	/// <summary>
	/// Null does nothing; otherwise the item's chunk is released and then the item itself.
	/// </summary>
	internal unsafe static void acom(ChunkedFileReaderItem* x)
	{
		if (x != null)
		{
			Module1.adzo(x);
			Module1.delete((void*)x);
		}
	}

	/// <summary>
	/// The item owns the chunk it was given (at 84, taken from the reader by acnk): the chunk's
	/// data (at 4) and the chunk are freed.
	/// </summary>
	internal unsafe static void adzo(ChunkedFileReaderItem* self)
	{
		CChunk* chunk = Module1.adzw(self);
		if (chunk != null)
		{
			// The data is freed first because its address is stored inside the chunk.
			Module1.delete((void*)(*(int*)((long)chunk + 4L)));
			Module1.delete((void*)chunk);
			*(int*)((long)self + 84L) = 0;
		}
	}

	/// <summary>
	/// Releases the chunk via adzo, then frees the item when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* acon(ChunkedFileReaderItem* self, uint flags)
	{
		Module1.adzo(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void acoo()
	{
		Module1.fmv = Module1.acsz();
	}

	internal unsafe static void acop()
	{
		Module1.fnc = Module1.acsz();
	}

	internal unsafe static void acoq()
	{
		Module1.fmy = Module1.acsx();
	}

	internal unsafe static int acor(CProductVersion* self)
	{
		return *(int*)((long)self + 172L);
	}

	internal unsafe static int acos(CProductVersion* self)
	{
		return *(int*)((long)self + 176L);
	}

	/// <summary>
	/// Returns true without reading any argument; acpd and acpf do the same, and acpc and acph do
	/// nothing.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acpb(SingleSBListStorage* self, IStore* Caller, hx* Res, uint* pos)
	{
		return true;
	}

	internal unsafe static void acpc(SingleSBListStorage* self, IStore* Caller, hx* Res, uint* pos)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acpd(SingleSBListStorage* self, IStore* Caller, hx* Res)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acpf(SingleSBListStorage* self, IStore* Caller, hx* OldRes, hx* NewRes)
	{
		return true;
	}

	internal unsafe static void acph(SingleSBListStorage* self, IStore* Caller)
	{
	}

	/// <summary>
	/// Passes the entry array at offset 4 to acpn.
	/// </summary>
	internal unsafe static void acpi(SingleSBListStorage* self, IStore* Caller)
	{
		Module1.acpn((lu*)((long)self + 4L));
	}

	/// <summary>
	/// Zeroes begin, end and capacity, the layout the following methods read.
	/// </summary>
	internal unsafe static lu* vhd(lu* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal unsafe static abf* vin(lu* self, abf* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static abf* vio(lu* self, abf* result)
	{
		*(int*)result = *(int*)((long)self + 4L);
		return result;
	}

	/// <summary>
	/// Address of entry _Pos, begin + 8·_Pos, so _Pos 3 gives begin + 24. _Pos is not compared with
	/// the count.
	/// </summary>
	internal unsafe static lv* acpk(lu* self, uint _Pos)
	{
		return (lv*)((int)(_Pos * 8u) + *(int*)self);
	}

	/// <summary>
	/// Inserts one copy of _Val at _Where through acpz; result receives the iterator acpz writes.
	/// </summary>
	internal unsafe static abf* acpl(lu* self, abf* result, ig _Where, lv* _Val)
	{
		Module1.acpz(self, result, _Where, 1u, _Val);
		return result;
	}

	/// <summary>
	/// Counts the entries of the array whose address is at offset 8: (end - begin) &gt;&gt; 3, so
	/// 40 bytes give 5.
	/// </summary>
	internal unsafe static uint acpo(abp* self)
	{
		lu* ptr = (lu*)(*(int*)((long)self + 8L));
		return (uint)((*(int*)((long)ptr + 4L) - *(int*)ptr) >> 3);
	}

	/// <summary>
	/// An entry's first word is a SingleSBSongStorage address; acqc shows a counter at 4.
	/// </summary>
	internal unsafe static SingleSBSongStorage* acpq(lv* self)
	{
		return (SingleSBSongStorage*)(*(int*)self);
	}

	internal unsafe static SingleSBSongStorage* acpr(lv* self)
	{
		return (SingleSBSongStorage*)(*(int*)self);
	}

	internal unsafe static lv* acpt(abf* self)
	{
		return (lv*)(*(int*)self);
	}

	/// <summary>
	/// Steps the iterator one 8-byte entry forward.
	/// </summary>
	internal unsafe static abf* acpu(abf* self)
	{
		*(int*)self += 8;
		return self;
	}

	internal unsafe static int acpw(abf* self, ig* _Right)
	{
		return (*(int*)self - *(int*)_Right) >> 3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acpx(ig* self, ig* _Right)
	{
		// Compares the addresses as unsigned values.
		return (((uint)(*(int*)self) < (uint)(*(int*)_Right)) ? 1 : 0) != 0;
	}

	internal unsafe static void acqb(lv*** pointer)
	{
	}

	/// <summary>
	/// Swaps both words of two entries, so each keeps its pointer paired with its own counter.
	/// </summary>
	internal unsafe static void acqc(lv* self, lv* other)
	{
		SingleSBSongStorage* storage = (SingleSBSongStorage*)(*(int*)self);
		*(int*)self = *(int*)other;
		*(int*)other = (int)storage;
		sp_counted_base* counter = (sp_counted_base*)(*(int*)((long)other + 4L));
		*(int*)((long)other + 4L) = *(int*)((long)self + 4L);
		*(int*)((long)self + 4L) = (int)counter;
	}

	internal unsafe static abf* acqd(abf* self, lv* _Parg, _Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Moves the iterator by _Off entries (_Off &lt;&lt; 3 bytes); a negative _Off moves back.
	/// </summary>
	internal unsafe static abf* acqe(abf* self, int _Off)
	{
		*(int*)self += _Off << 3;
		return self;
	}

	internal unsafe static int acqf(ig* self, ig* _Right)
	{
		return (*(int*)self - *(int*)_Right) >> 3;
	}

	/// <summary>
	/// Spare room in entries: (capacity end - end) &gt;&gt; 3.
	/// </summary>
	internal unsafe static uint acqg(lu* self)
	{
		return (uint)((*(int*)((long)self + 8L) - *(int*)((long)self + 4L)) >> 3);
	}

	/// <summary>
	/// Grows capacity by half unless 536870911 minus half is below capacity, in which case grown is
	/// 0 and _Count wins. With capacity 10 and _Count 12 the result is 15; with _Count 20 it is 20.
	/// </summary>
	internal unsafe static uint acqh(lu* self, uint _Count)
	{
		uint capacity = (uint)((*(int*)((long)self + 8L) - *(int*)self) >> 3);
		uint half = capacity >> 1;
		uint grown = ((536870911u - half < capacity) ? 0u : (half + capacity));
		return ((grown < _Count) ? _Count : grown);
	}

	internal unsafe static void acqj(lu* self, lv* first, lv* last)
	{
	}

	internal unsafe static ig* acqk(ig* self, int _Off)
	{
		*(int*)self += _Off << 3;
		return self;
	}

	/// <summary>
	/// Capacity in entries: (capacity end - begin) &gt;&gt; 3.
	/// </summary>
	internal unsafe static uint acql(lu* self)
	{
		return (uint)((*(int*)((long)self + 8L) - *(int*)self) >> 3);
	}

	/// <summary>
	/// Applies azdb to each destination and source entry pair, front to back, and returns the end
	/// of the written range.
	/// </summary>
	internal unsafe static lv* acqr(lv* _First, lv* _Last, lv* _Dest)
	{
		lv* dest = _Dest;
		lv* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.azdb(dest, ptr);
				dest = (lv*)((long)dest + 8L);
				ptr = (lv*)((long)ptr + 8L);
			}
			while (ptr != _Last);
		}
		return dest;
	}

	internal unsafe static lv* acqs(lv* _Val)
	{
		return _Val;
	}

	internal unsafe static lv* acqu(lv* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Applies acpp with _Val to every entry in the range.
	/// </summary>
	internal unsafe static void acqv(lv* _First, lv* _Last, lv* _Val)
	{
		lv* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.acpp(ptr, _Val);
				ptr = (lv*)((long)ptr + 8L);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Works back to front from _Last and returns the start of the written range. A destination
	/// that overlaps the source at higher addresses is therefore read before it is overwritten.
	/// </summary>
	internal unsafe static lv* acqw(lv* _First, lv* _Last, lv* _Dest)
	{
		lv* dest = _Dest;
		lv* source = _Last;
		if (_First != _Last)
		{
			do
			{
				source = (lv*)((long)source - 8L);
				dest = (lv*)((long)dest - 8L);
				Module1.acpp(dest, source);
			}
			while (source != _First);
		}
		return dest;
	}

	/// <summary>
	/// Swaps the two raw pointers.
	/// </summary>
	internal unsafe static void acqx(SingleSBSongStorage** _Left, SingleSBSongStorage** _Right)
	{
		SingleSBSongStorage* ptr = (SingleSBSongStorage*)(*(int*)_Left);
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = (int)ptr;
	}

	/// <summary>
	/// Forwards to acrk with a null argument and a nonscalar tag.
	/// </summary>
	internal unsafe static void acqy(lv* _First, uint _Count, lv* _Pval, mj* _Al)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		Module1.acrk(_First, _Count, _Pval, _Al, null, tag);
	}

	/// <summary>
	/// Zeroes both words of an entry, the pointer and its counter.
	/// </summary>
	internal unsafe static lv* von(lv* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}
}
