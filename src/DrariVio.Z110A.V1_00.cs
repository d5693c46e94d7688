/*
 * Keeps three groups of helpers that work on raw memory through fixed byte offsets. The drum send
 * helpers write three send bytes in a row of 22-byte entries inside a track parameter block, then
 * fold per-block gains into them. Both helpers skip the block when its byte 28 is nonzero. The
 * InsertFx helpers manage a growable array of 80-byte CInsertFX elements. Its begin, end and
 * capacity-end addresses are 32-bit ints at offsets 4, 8 and 12 of the avg header, and atdc fills
 * raw slots while atqq assigns into live ones. The style helpers set up a CPStyle, stream its
 * SPStyleData blocks in a fixed order and read a versioned chunk, upgrading version 0 data.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
	/// <summary>
	/// Each send is the product of a send and its matching family send, shifted right by 6, so 64
	/// acts as unity. For example, byM1Send 100 with byM1DFSend 64 gives 100*64&gt;&gt;6 = 100, and
	/// 32 gives 50. Only the low eight bits are stored, so 255*255&gt;&gt;6 = 1016 lands as 248.
	/// </summary>
	static internal unsafe void SetDrumFamilySends(DrariVio.Z110A.V1_00.XFoMan.STrackParams* track, EDrumFamily eDrumFamily, byte byM1Send, byte byM2Send, byte byM3Send, byte byM1DFSend, byte byM2DFSend, byte byM3DFSend) {
		// The whole update is skipped when byte 28 of the block is nonzero; ScaleDrumFamilySends
		// uses the same gate.
		if (*(byte*)((nint)track + 28) == 0) {
			DrariVio.Z110A.V1_00.XFoMan.STrackParams* familyEntry;
			byte familyIndex;
			unchecked{
			familyIndex = ((byte)(int)eDrumFamily);
			}
			// Entries are 22 bytes apart from the block start, so family index 2 writes bytes
			// 44+85 to 44+87. The index is not range-checked here, so it has to be one of the
			// eight entries (0 to 7) that ScaleDrumFamilySends also works on.
			familyEntry = (DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((nint)track + familyIndex * 22);
			unchecked{
			*(sbyte*)((nint)familyEntry + 85) = ((sbyte)((byM1Send*byM1DFSend>>6)));
			}
			unchecked{
			*(sbyte*)((nint)familyEntry + 86) = ((sbyte)((byM2Send*byM2DFSend>>6)));
			}
			unchecked{
			*(sbyte*)((nint)familyEntry + 87) = ((sbyte)((byM3Send*byM3DFSend>>6)));
			}
		}
	}
	/// <summary>
	/// Each new send is gain * send * factor &gt;&gt; 13, so factor/8192 times the gain scales the
	/// send. With gain 128 and factor 64 the product is 8192 and the send is unchanged; with gain
	/// 64 a send of 100 becomes 50. All three gain bytes (31, 32, 47) are zeroed afterwards. A
	/// second call therefore multiplies every send by 0.
	/// </summary>
	static internal unsafe void ScaleDrumFamilySends(DrariVio.Z110A.V1_00.XFoMan.STrackParams* track) {
		if (*(byte*)((nint)track + 28) == 0) {
			// Send 1 (byte 85) uses gain byte 31 with per-entry factors 12, 64, 32, 64, 64, 50,
			// 50, 50 for entries 0 to 7. Entry 0 with gain 128 and send 100 gives 128*100*12>>13 =
			// 18.
			unchecked{
			*(sbyte*)((nint)track + 85) = ((sbyte)(((*(byte*)((nint)track + 31))*(*(byte*)((nint)track + 85))*12>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 22 + 85) = ((sbyte)(((*(byte*)((nint)track + 31))*(*(byte*)((nint)track + 22 + 85))*64>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 44 + 85) = ((sbyte)(((*(byte*)((nint)track + 44 + 85))*(*(byte*)((nint)track + 31))*32>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 66 + 85) = ((sbyte)(((*(byte*)((nint)track + 66 + 85))*(*(byte*)((nint)track + 31))*64>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 88 + 85) = ((sbyte)(((*(byte*)((nint)track + 88 + 85))*(*(byte*)((nint)track + 31))*64>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 110 + 85) = ((sbyte)(((*(byte*)((nint)track + 31))*(*(byte*)((nint)track + 110 + 85))*50>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 132 + 85) = ((sbyte)(((*(byte*)((nint)track + 132 + 85))*(*(byte*)((nint)track + 31))*50>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 154 + 85) = ((sbyte)(((*(byte*)((nint)track + 31))*(*(byte*)((nint)track + 154 + 85))*50>>13)));
			}
			// Byte 31 is cleared only after all eight send-1 products have read it; clearing it
			// earlier would zero them.
			unchecked{
			*(sbyte*)((nint)track + 31) = ((sbyte)0);
			}
			// For send 2 (byte 86), only entry 1 keeps a value, scaled by gain byte 32 with factor
			// 64. Entries 0 and 2 to 7 are set to 0.
			unchecked{
			*(sbyte*)((nint)track + 86) = ((sbyte)0);
			}
			unchecked{
			*(sbyte*)((nint)track + 22 + 86) = ((sbyte)(((*(byte*)((nint)track + 22 + 86))*(*(byte*)((nint)track + 32))*64>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 44 + 86) = ((sbyte)0);
			}
			unchecked{
			*(sbyte*)((nint)track + 66 + 86) = ((sbyte)0);
			}
			unchecked{
			*(sbyte*)((nint)track + 88 + 86) = ((sbyte)0);
			}
			unchecked{
			*(sbyte*)((nint)track + 110 + 86) = ((sbyte)0);
			}
			unchecked{
			*(sbyte*)((nint)track + 132 + 86) = ((sbyte)0);
			}
			unchecked{
			*(sbyte*)((nint)track + 154 + 86) = ((sbyte)0);
			}
			// Gain byte 32 is cleared only after entry 1 has used it.
			unchecked{
			*(sbyte*)((nint)track + 32) = ((sbyte)0);
			}
			// Send 3 (byte 87) of every entry uses gain byte 47 with the same factor 96. Gain 128
			// and send 100 give 128*100*96>>13 = 150.
			unchecked{
			*(sbyte*)((nint)track + 87) = ((sbyte)(((*(byte*)((nint)track + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 22 + 87) = ((sbyte)(((*(byte*)((nint)track + 22 + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 44 + 87) = ((sbyte)(((*(byte*)((nint)track + 44 + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 66 + 87) = ((sbyte)(((*(byte*)((nint)track + 66 + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 88 + 87) = ((sbyte)(((*(byte*)((nint)track + 88 + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 110 + 87) = ((sbyte)(((*(byte*)((nint)track + 110 + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 132 + 87) = ((sbyte)(((*(byte*)((nint)track + 132 + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			unchecked{
			*(sbyte*)((nint)track + 154 + 87) = ((sbyte)(((*(byte*)((nint)track + 154 + 87))*(*(byte*)((nint)track + 47))*96>>13)));
			}
			// Clearing byte 47 completes the fold, so all three gain bytes now read 0.
			unchecked{
			*(sbyte*)((nint)track + 47) = ((sbyte)0);
			}
		}
	}
	/// <summary>
	/// The begin address is kept as a 32-bit int at header offset 4 and turned back into a pointer
	/// on every read, as all the InsertFx helpers do.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorBegin(avg* vector) {
		return (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 4));
	}
	/// <summary>
	/// End (offset 8) is one past the last live element; (end - begin) / 80 is the element count.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorEnd(avg* vector) {
		return (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
	}
	/// <summary>
	/// Appends one element by passing it as the one-element range [value, value + 80). A value
	/// lying inside this vector's own allocation is not appended, by InsertFxVectorAppend's rule.
	/// </summary>
	static internal unsafe avg* InsertFxVectorPushBack(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* value) {
		return InsertFxVectorAppend(vector, value, (DrariVio.Z110A.V1_00.CInsertFX*)((nint)value + 80));
	}
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorConstBegin(avg* vector) {
		return (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 4));
	}
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorConstEnd(avg* vector) {
		return (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
	}
	/// <summary>
	/// Replaces the contents with copies of rkoOtherVector's elements. Self-assignment is skipped
	/// because erasing first would empty the source.
	/// </summary>
	static internal unsafe avg* InsertFxVectorAssign(avg* vector, avg* rkoOtherVector) {
		if ((nint)vector != (nint)rkoOtherVector) {
			avg* storage;
			// The begin field itself is passed as Insert's insertion-point slot. After the erase
			// begin equals end, so Insert takes its append path and writes begin + 0*80 back into
			// that field. This keeps the field equal to the possibly new begin.
			storage = (avg*)((nint)vector + 4);
			InsertFxVectorErase(vector, (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)storage), (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8)));
			InsertFxVectorInsert(vector, (DrariVio.Z110A.V1_00.CInsertFX**)storage, (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)rkoOtherVector + 4)), (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)rkoOtherVector + 8)));
		}
		return vector;
	}
	/// <summary>
	/// Copy-constructs [begin, end) after the last element. Nothing happens when the range is
	/// reversed, is not a whole number of 80-byte elements, or starts inside this vector's
	/// allocation, since growing frees that block. Example: with size 3 and capacity 4, appending 2
	/// finds only 1 free slot, so InsertFxVectorGrow(5) raises capacity to 8 first.
	/// </summary>
	static internal unsafe avg* InsertFxVectorAppend(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* begin, DrariVio.Z110A.V1_00.CInsertFX* end) {
		if ((nuint)(nint)begin <= (nuint)(nint)end && ((nuint)((nint)end - (nint)begin)) % (nuint)80 == 0) {
			int endAddress;
			int count;
			int sourceInStorage;
			uint beginAddress;
			beginAddress = ((uint)(*(int*)((nint)vector + 4)));
			// The source test spans the whole allocation up to capacity end, not only the live
			// elements.
			if (!((nuint)(nint)begin < beginAddress || (nuint)(nint)begin >= (uint)(*(int*)((nint)vector + 12)))) {
				sourceInStorage = 1;
			} else {
				sourceInStorage = 0;
			}
			if (sourceInStorage == 0) {
				count = (int)(((nint)end - (nint)begin)/80);
				endAddress = (*(int*)((nint)vector + 8));
				// Free slots are (capacity end - end) / 80, and growth asks for size + count in
				// total rather than count alone.
				if ((uint)count > (uint)((*(int*)((nint)vector + 12) - endAddress)/80)) {
					InsertFxVectorGrow(vector, (uint)((endAddress - (int)beginAddress)/80 + count));
				}
				DrariVio.Z110A.V1_00.CInsertFX* target;
				DrariVio.Z110A.V1_00.CInsertFX* source;
				source = begin;
				// End is reread from offset 8 because the grow call may have moved the storage.
				target = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
				if ((nint)begin != (nint)end) {
					do {
						// A null slot address gets no construction, but both cursors still advance
						// by one element.
						if (target != null) {
							atdc(target, source);
						}
						unchecked{
						target = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)target + 80);
						}
						unchecked{
						source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source + 80);
						}
					} while ((nint)source != (nint)end);
				}
				(*(int*)((nint)vector + 8)) = ((int)target);
				return vector;
			}
		}
		return vector;
	}
	/// <summary>
	/// uMinReserve counts elements beyond the current size, not total capacity. With size 3 and
	/// capacity 4, reserving 2 finds 1 free slot, so Grow(5) raises capacity to 8. A request
	/// already covered by free slots changes nothing.
	/// </summary>
	static internal unsafe avg* InsertFxVectorReserve(avg* vector, uint uMinReserve) {
		int endAddress;
		endAddress = (*(int*)((nint)vector + 8));
		if (uMinReserve > (uint)((*(int*)((nint)vector + 12) - endAddress)/80)) {
			InsertFxVectorGrow(vector, (uint)((endAddress - *(int*)((nint)vector + 4))/80) + uMinReserve);
		}
		return vector;
	}
	/// <summary>
	/// Erases the whole live range, which sets end equal to begin; the allocation and capacity are
	/// kept.
	/// </summary>
	static internal unsafe avg* InsertFxVectorClear(avg* vector) {
		DrariVio.Z110A.V1_00.CInsertFX* end;
		DrariVio.Z110A.V1_00.CInsertFX* begin;
		end = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
		begin = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 4));
		return InsertFxVectorErase(vector, begin, end);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool InsertFxVectorIsValidRange(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* begin, DrariVio.Z110A.V1_00.CInsertFX* end) {
		int valid;
		if ((nuint)(nint)begin <= (nuint)(nint)end && ((nuint)((nint)end - (nint)begin)) % (nuint)80 == 0) {
			valid = 1;
		} else {
			valid = 0;
		}
		return valid != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool InsertFxVectorIsInStorage(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* sample) {
		int inStorage;
		if (!((nuint)(nint)sample < (uint)(*(int*)((nint)vector + 4)) || (nuint)(nint)sample >= (uint)(*(int*)((nint)vector + 12)))) {
			inStorage = 1;
		} else {
			inStorage = 0;
		}
		return inStorage != 0;
	}
	/// <summary>
	/// Copy-constructs each element of [begin, end) into consecutive raw slots from dst and returns
	/// the slot after the last one written, or dst itself for an empty range. Insert uses it to
	/// place a tail into slots past end.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorCopyTo(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* dst, DrariVio.Z110A.V1_00.CInsertFX* begin, DrariVio.Z110A.V1_00.CInsertFX* end) {
		if ((nint)begin != (nint)end) {
			DrariVio.Z110A.V1_00.CInsertFX* source;
			source = begin;
			do {
				if (dst != null) {
					atdc(dst, source);
				}
				unchecked{
				dst = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)dst + 80);
				}
				unchecked{
				source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source + 80);
				}
			} while ((nint)source != (nint)end);
		}
		return dst;
	}
	static internal unsafe uint InsertFxVectorSize(avg* vector) {
		return (uint)(((*(int*)((nint)vector + 8)) - (*(int*)((nint)vector + 4)))/80);
	}
	/// <summary>
	/// Counts the unused slots between end and capacity end; Append, Reserve and Insert compare
	/// their requests against this same quotient.
	/// </summary>
	static internal unsafe uint InsertFxVectorFreeCapacity(avg* vector) {
		return (uint)(((*(int*)((nint)vector + 12)) - (*(int*)((nint)vector + 8)))/80);
	}
	static internal unsafe void InsertFxVectorConstruct(avg* vector, void* pvDestAddr, DrariVio.Z110A.V1_00.CInsertFX* rkoIniValue) {
		if (pvDestAddr != null) {
			atdc((DrariVio.Z110A.V1_00.CInsertFX*)pvDestAddr, rkoIniValue);
		}
	}
	/// <summary>
	/// Inserts copies of [srcBegin, srcEnd) before *rtInsPoint, then leaves *rtInsPoint at the
	/// first inserted element, since storage may move. Nothing changes when the range is invalid,
	/// begins inside this vector's allocation, or the point is outside [begin, end) and not equal
	/// to end. Otherwise there are three cases: a point at end appends, an insert that does not fit
	/// rebuilds into a new block, and one that fits shifts elements in place.
	/// </summary>
	static internal unsafe avg* InsertFxVectorInsert(avg* vector, DrariVio.Z110A.V1_00.CInsertFX** rtInsPoint, DrariVio.Z110A.V1_00.CInsertFX* srcBegin, DrariVio.Z110A.V1_00.CInsertFX* srcEnd) {
		uint insertAddress;
		uint endAddress;
		int validRange;
		int sourceInStorage;
		int insertInRange;
		int beginAddress;
		insertAddress = (uint)(*(int*)rtInsPoint);
		endAddress = (uint)(*(int*)((nint)vector + 8));
		// The index is taken before appending because the append may reallocate. With two elements
		// the index is 2, and afterwards the slot becomes the new begin + 160.
		if (insertAddress == endAddress) {
			uint insertIndex;
			insertIndex = ((uint)(((int)endAddress - (*(int*)((nint)vector + 4)))/80));
			InsertFxVectorAppend(vector, srcBegin, srcEnd);
			unchecked{
			(*(int*)rtInsPoint) = ((int)insertIndex*80) + *(int*)((nint)vector + 4);
			}
			return vector;
		}
		if ((nuint)(nint)srcBegin <= (nuint)(nint)srcEnd && ((nuint)((nint)srcEnd - (nint)srcBegin)) % (nuint)80 == 0) {
			validRange = 1;
		} else {
			validRange = 0;
		}
		if (validRange != 0) {
			beginAddress = (*(int*)((nint)vector + 4));
			if (!((nuint)(nint)srcBegin < (uint)beginAddress || (nuint)(nint)srcBegin >= (uint)(*(int*)((nint)vector + 12)))) {
				sourceInStorage = 1;
			} else {
				sourceInStorage = 0;
			}
			if (sourceInStorage == 0) {
				DrariVio.Z110A.V1_00.CInsertFX* insertPoint;
				insertPoint = (DrariVio.Z110A.V1_00.CInsertFX*)insertAddress;
				if (!((nuint)(nint)insertPoint < (uint)beginAddress || (nuint)(nint)insertPoint >= endAddress)) {
					insertInRange = 1;
				} else {
					insertInRange = 0;
				}
				if (insertInRange != 0) {
					uint count;
					count = ((uint)(int)(((nint)srcEnd - (nint)srcBegin)/80));
					// The new capacity is the smallest power of two not below size + count. For
					// example, 5 + 2 = 7 rounds to 8 elements, or 640 bytes.
					if (count > (uint)((*(int*)((nint)vector + 12) - (int)endAddress)/80)) {
						uint size;
						uint capacity;
						size = (uint)(((int)endAddress - beginAddress)/80);
						capacity = 1u;
						if (1u < count + size) {
							do {
								unchecked{
								capacity *= 2;
								}
							} while (capacity < (count + size));
						}
						uint byteCount;
						unchecked{
						byteCount = (capacity*80);
						}
						DrariVio.Z110A.V1_00.CInsertFX* newStorage;
						DrariVio.Z110A.V1_00.CInsertFX* oldInsertPoint;
						DrariVio.Z110A.V1_00.CInsertFX* headSource;
						DrariVio.Z110A.V1_00.CInsertFX* newInsertPoint;
						// The new block is filled by copy-construction in three passes: the head
						// [begin, insertion point), then the source range, then the tail
						// [insertion point, end). The old block stays readable throughout.
						newStorage = ((DrariVio.Z110A.V1_00.CInsertFX*)@new(byteCount));
						oldInsertPoint = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)rtInsPoint);
						headSource = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 4));
						newInsertPoint = newStorage;
						if ((nint)headSource != (nint)oldInsertPoint) {
							do {
								if (newInsertPoint != null) {
									atdc(newInsertPoint, headSource);
								}
								unchecked{
								newInsertPoint = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)newInsertPoint + 80);
								}
								unchecked{
								headSource = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)headSource + 80);
								}
							} while ((nint)headSource != (nint)oldInsertPoint);
						}
						DrariVio.Z110A.V1_00.CInsertFX* insertedEnd;
						insertedEnd = newInsertPoint;
						if ((nint)srcBegin != (nint)srcEnd) {
							int sourceOffset;
							// sourceOffset is the fixed distance from each target slot to its
							// source element, so one cursor walks both. The loop ends when target
							// + offset reaches srcEnd.
							sourceOffset = (int)((nint)srcBegin - (nint)newInsertPoint);
							do {
								if (insertedEnd != null) {
									atdc(insertedEnd, (DrariVio.Z110A.V1_00.CInsertFX*)(sourceOffset + (nint)insertedEnd));
								}
								unchecked{
								insertedEnd = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)insertedEnd + 80);
								}
							} while ((sourceOffset + (nint)insertedEnd) != (nint)srcEnd);
						}
						DrariVio.Z110A.V1_00.CInsertFX* oldEnd;
						DrariVio.Z110A.V1_00.CInsertFX* tailSource;
						DrariVio.Z110A.V1_00.CInsertFX* newEnd;
						oldEnd = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
						tailSource = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)rtInsPoint);
						newEnd = insertedEnd;
						if ((nint)tailSource != (nint)oldEnd) {
							do {
								if (newEnd != null) {
									atdc(newEnd, tailSource);
								}
								unchecked{
								newEnd = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)newEnd + 80);
								}
								unchecked{
								tailSource = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)tailSource + 80);
								}
							} while ((nint)tailSource != (nint)oldEnd);
						}
						(*(int*)((nint)vector + 8)) = ((int)newEnd);
						// The old block is freed only after all three passes have read from it.
						// Begin and capacity end then move to the new block, and the insertion
						// slot gets the start of the inserted run.
						delete((void*)(*(int*)((nint)vector + 4)));
						unchecked{
						(*(int*)((nint)vector + 4)) = ((int)newStorage);
						}
						unchecked{
						(*(int*)((nint)vector + 12)) = ((int)((int)byteCount + (nint)newStorage));
						}
						(*(int*)rtInsPoint) = ((int)newInsertPoint);
					} else {
						uint tailCount;
						// tailCount is the number of live elements from the insertion point to
						// end; comparing it with count picks how the existing elements are moved.
						tailCount = (uint)((int)(endAddress - insertAddress)/80);
						// Example: A B C D E, inserting X Y at index 1 (tail 4 > 2). D and E are
						// constructed into the raw slots 5 and 6. C then B are assigned into slots
						// 4 and 3, and X and Y are assigned into slots 1 and 2, giving A X Y B C D
						// E.
						if (tailCount > count) {
							if (count != 0) {
								DrariVio.Z110A.V1_00.CInsertFX* oldEnd;
								DrariVio.Z110A.V1_00.CInsertFX* source;
								DrariVio.Z110A.V1_00.CInsertFX* target;
								int byteCount;
								oldEnd = (DrariVio.Z110A.V1_00.CInsertFX*)endAddress;
								byteCount = ((int)count*80);
								source = ((DrariVio.Z110A.V1_00.CInsertFX*)((int)endAddress - byteCount));
								target = (DrariVio.Z110A.V1_00.CInsertFX*)endAddress;
								// The last count live elements are copy-constructed into raw slots
								// past end, since those slots hold no elements yet.
								if ((nint)source != (nint)oldEnd) {
									do {
										if (target != null) {
											atdc(target, source);
										}
										unchecked{
										target = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)target + 80);
										}
										unchecked{
										source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source + 80);
										}
									} while ((nint)source != (nint)oldEnd);
								}
								DrariVio.Z110A.V1_00.CInsertFX* currentInsertPoint;
								DrariVio.Z110A.V1_00.CInsertFX* moveSource;
								DrariVio.Z110A.V1_00.CInsertFX* moveTarget;
								currentInsertPoint = ((DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)rtInsPoint));
								// End has not been advanced yet, so moveSource is the start of the
								// last count live elements, which were just duplicated.
								endAddress = (uint)(*(int*)((nint)vector + 8));
								moveSource = ((DrariVio.Z110A.V1_00.CInsertFX*)((int)endAddress - byteCount));
								moveTarget = (DrariVio.Z110A.V1_00.CInsertFX*)endAddress;
								// Shifting runs from back to front with atqq, so each overlapping
								// slot is read before it is overwritten.
								if ((nint)moveSource != (nint)currentInsertPoint) {
									do {
										unchecked{
										moveSource = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)moveSource - 80);
										}
										unchecked{
										moveTarget = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)moveTarget - 80);
										}
										atqq(moveTarget, moveSource);
									} while ((nint)moveSource != (nint)currentInsertPoint);
								}
								DrariVio.Z110A.V1_00.CInsertFX* copySource;
								DrariVio.Z110A.V1_00.CInsertFX* copyTarget;
								copySource = srcBegin;
								copyTarget = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)rtInsPoint);
								if ((nint)srcBegin != (nint)srcEnd) {
									do {
										DrariVio.Z110A.V1_00.CInsertFX* current;
										current = copyTarget;
										unchecked{
										copyTarget = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)copyTarget + 80);
										}
										atqq(current, copySource);
										unchecked{
										copySource = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)copySource + 80);
										}
									} while ((nint)copySource != (nint)srcEnd);
								}
							}
						} else {
							// Example: A B C, inserting X Y at index 2 (tail 1 <= 2). C is
							// constructed at slot 4, X is assigned over the old C at slot 2, and Y
							// is constructed at slot 3, giving A B X Y C.
							InsertFxVectorCopyTo(vector, (DrariVio.Z110A.V1_00.CInsertFX*)(count*80u + insertAddress), (DrariVio.Z110A.V1_00.CInsertFX*)insertAddress, (DrariVio.Z110A.V1_00.CInsertFX*)endAddress);
							DrariVio.Z110A.V1_00.CInsertFX* source;
							DrariVio.Z110A.V1_00.CInsertFX* target;
							DrariVio.Z110A.V1_00.CInsertFX* splitPoint;
							source = srcBegin;
							target = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)rtInsPoint);
							unchecked{
							splitPoint = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)srcBegin + (int)(tailCount*80u));
							}
							if ((nint)srcBegin != (nint)splitPoint) {
								do {
									DrariVio.Z110A.V1_00.CInsertFX* current;
									current = target;
									unchecked{
									target = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)target + 80);
									}
									atqq(current, source);
									unchecked{
									source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source + 80);
									}
								} while ((nint)source != (nint)splitPoint);
							}
							DrariVio.Z110A.V1_00.CInsertFX* restSource;
							DrariVio.Z110A.V1_00.CInsertFX* restTarget;
							restSource = splitPoint;
							// Offset 8 still holds the old end, so the rest of the source goes
							// into the raw slots from old end up to insertion point + count*80.
							restTarget = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
							if ((nint)splitPoint != (nint)srcEnd) {
								do {
									if (restTarget != null) {
										atdc(restTarget, restSource);
									}
									unchecked{
									restTarget = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)restTarget + 80);
									}
									unchecked{
									restSource = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)restSource + 80);
									}
								} while ((nint)restSource != (nint)srcEnd);
							}
						}
						// Both in-place branches finish by advancing end by count*80, which leaves
						// it unchanged when count is 0.
						unchecked{
						(*(int*)((nint)vector + 8)) = (*(int*)((nint)vector + 8)) + (int)count*80;
						}
					}
					return vector;
				}
			}
		}
		return vector;
	}
	/// <summary>
	/// Removes [begin, end) by assigning each later element down over the gap and pulling end back.
	/// Both bounds must lie within [begin, end] inclusive, or nothing happens. Example: with five
	/// elements, erasing [slot 1, slot 3) assigns slots 3 and 4 into 1 and 2, and end becomes slot
	/// 3.
	/// </summary>
	static internal unsafe avg* InsertFxVectorErase(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* begin, DrariVio.Z110A.V1_00.CInsertFX* end) {
		if ((nuint)(nint)begin <= (nuint)(nint)end && ((nuint)((nint)end - (nint)begin)) % (nuint)80 == 0) {
			int endInRange;
			int beginInRange;
			DrariVio.Z110A.V1_00.CInsertFX* oldEnd;
			DrariVio.Z110A.V1_00.CInsertFX* source;
			DrariVio.Z110A.V1_00.CInsertFX* target;
			uint beginAddress;
			beginAddress = ((uint)(*(int*)((nint)vector + 4)));
			if (!((nuint)(nint)begin < beginAddress || (nuint)(nint)begin > (uint)(*(int*)((nint)vector + 8)))) {
				beginInRange = 1;
			} else {
				beginInRange = 0;
			}
			if (beginInRange != 0) {
				if (!((nuint)(nint)end < beginAddress || (nuint)(nint)end > (uint)(*(int*)((nint)vector + 8)))) {
					endInRange = 1;
				} else {
					endInRange = 0;
				}
				if (endInRange != 0) {
					oldEnd = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
					source = end;
					target = begin;
					if ((nint)end != (nint)oldEnd) {
						do {
							DrariVio.Z110A.V1_00.CInsertFX* current;
							current = target;
							unchecked{
							target = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)target + 80);
							}
							atqq(current, source);
							unchecked{
							source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source + 80);
							}
						} while ((nint)source != (nint)oldEnd);
					}
					(*(int*)((nint)vector + 8)) = ((int)target);
					return vector;
				}
			}
		}
		return vector;
	}
	/// <summary>
	/// Reallocates only when uMinCapacity exceeds the current capacity. The new capacity is rounded
	/// up to a power of two, so 5 becomes 8 and 640 bytes are allocated. Every live element is
	/// copy-constructed into the new block before the old one is freed. The size is kept, while
	/// begin, end and capacity end all move to the new block.
	/// </summary>
	static internal unsafe void InsertFxVectorGrow(avg* vector, uint uMinCapacity) {
		if (uMinCapacity > (uint)((*(int*)((nint)vector + 12) - (*(int*)((nint)vector + 4)))/80)) {
			DrariVio.Z110A.V1_00.CInsertFX* target;
			DrariVio.Z110A.V1_00.CInsertFX* source;
			uint capacity;
			uint byteCount;
			DrariVio.Z110A.V1_00.CInsertFX* newStorage;
			DrariVio.Z110A.V1_00.CInsertFX* oldEnd;
			capacity = 1u;
			if (1u < uMinCapacity) {
				do {
					unchecked{
					capacity *= 2;
					}
				} while (capacity < uMinCapacity);
			}
			unchecked{
			byteCount = (capacity*80);
			}
			newStorage = ((DrariVio.Z110A.V1_00.CInsertFX*)@new(byteCount));
			oldEnd = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 8));
			source = (DrariVio.Z110A.V1_00.CInsertFX*)(*(int*)((nint)vector + 4));
			target = newStorage;
			if ((nint)source != (nint)oldEnd) {
				do {
					if (target != null) {
						atdc(target, source);
					}
					unchecked{
					target = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)target + 80);
					}
					unchecked{
					source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source + 80);
					}
				} while ((nint)source != (nint)oldEnd);
			}
			(*(int*)((nint)vector + 8)) = ((int)target);
			// The old block is freed only after the copy loop has read it and end already points
			// into the new block.
			delete((void*)(*(int*)((nint)vector + 4)));
			unchecked{
			(*(int*)((nint)vector + 4)) = ((int)newStorage);
			}
			unchecked{
			(*(int*)((nint)vector + 12)) = ((int)((int)byteCount + (nint)newStorage));
			}
		}
	}
	static internal unsafe void InsertFxVectorSetDescription(avg* vector, sbyte* ksDescription) {
	}
	static internal unsafe uint InsertFxVectorCapacity(avg* vector) {
		return (uint)(((*(int*)((nint)vector + 12)) - (*(int*)((nint)vector + 4)))/80);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool InsertFxVectorIsInRange(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* sample) {
		int inRange;
		if (!((nuint)(nint)sample < (uint)(*(int*)((nint)vector + 4)) || (nuint)(nint)sample > (uint)(*(int*)((nint)vector + 8)))) {
			inRange = 1;
		} else {
			inRange = 0;
		}
		return inRange != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool InsertFxVectorIsElement(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* sample) {
		int isElement;
		if (!((nuint)(nint)sample < (uint)(*(int*)((nint)vector + 4)) || (nuint)(nint)sample >= (uint)(*(int*)((nint)vector + 8)))) {
			isElement = 1;
		} else {
			isElement = 0;
		}
		return isElement != 0;
	}
	/// <summary>
	/// Returns raw storage for uNumObjects elements (uNumObjects*80 bytes) without constructing any
	/// of them or changing the vector.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorAllocate(avg* vector, uint uNumObjects) {
		return ((DrariVio.Z110A.V1_00.CInsertFX*)@new((uint)(uNumObjects*80u)));
	}
	/// <summary>
	/// Copy-constructs into raw slots from dst in ascending order and returns the slot after the
	/// last one written, like InsertFxVectorCopyTo.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorConstructRange(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* dst, DrariVio.Z110A.V1_00.CInsertFX* srcBegin, DrariVio.Z110A.V1_00.CInsertFX* srcEnd) {
		if ((nint)srcBegin != (nint)srcEnd) {
			DrariVio.Z110A.V1_00.CInsertFX* source;
			source = srcBegin;
			do {
				if (dst != null) {
					atdc(dst, source);
				}
				unchecked{
				dst = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)dst + 80);
				}
				unchecked{
				source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source + 80);
				}
			} while ((nint)source != (nint)srcEnd);
		}
		return dst;
	}
	/// <summary>
	/// Assigns with atqq into already constructed slots in ascending order and returns the slot
	/// after the last one. This order reads each source before overwriting it when the destination
	/// lies below an overlapping source.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorCopyForward(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* dst, DrariVio.Z110A.V1_00.CInsertFX* srcBegin, DrariVio.Z110A.V1_00.CInsertFX* srcEnd) {
		if ((nint)srcBegin != (nint)srcEnd) {
			do {
				DrariVio.Z110A.V1_00.CInsertFX* current;
				current = dst;
				unchecked{
				dst = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)dst + 80);
				}
				atqq(current, srcBegin);
				unchecked{
				srcBegin = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)srcBegin + 80);
				}
			} while ((nint)srcBegin != (nint)srcEnd);
		}
		return dst;
	}
	/// <summary>
	/// srcBegin is the upper bound (one past the last element copied) and srcEnd the lower bound.
	/// Both cursors step down 80 bytes before each assignment, so a destination overlapping from
	/// above reads each element before overwriting it. The lowest written slot is returned.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.CInsertFX* InsertFxVectorCopyBackward(avg* vector, DrariVio.Z110A.V1_00.CInsertFX* dst, DrariVio.Z110A.V1_00.CInsertFX* srcBegin, DrariVio.Z110A.V1_00.CInsertFX* srcEnd) {
		if ((nint)srcBegin != (nint)srcEnd) {
			DrariVio.Z110A.V1_00.CInsertFX* source;
			source = srcBegin;
			do {
				unchecked{
				dst = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)dst - 80);
				}
				unchecked{
				source = (DrariVio.Z110A.V1_00.CInsertFX*)((nint)source - 80);
				}
				atqq(dst, source);
			} while ((nint)source != (nint)srcEnd);
		}
		return dst;
	}
	/// <summary>
	/// Returns the smallest power of two not below uReqCapacity, with 1 as the minimum: 0 and 1
	/// give 1, 5 gives 8, and 8 stays 8. Grow and Insert use the same loop.
	/// </summary>
	static internal unsafe uint InsertFxVectorRoundCapacity(avg* vector, uint uReqCapacity) {
		uint capacity;
		capacity = 1u;
		if (1u < uReqCapacity) {
			do {
				unchecked{
				capacity *= 2;
				}
			} while (capacity < uReqCapacity);
		}
		return capacity;
	}
	static internal byte GetStyleConstant1() {
		return kue;
	}
	static internal byte GetStyleConstant2() {
		return kuh;
	}
	static internal byte GetStyleConstant3() {
		return kug;
	}
	static internal byte GetStyleConstant4() {
		return kuf;
	}
	/// <summary>
	/// Sets the first two bytes to 255 and returns the same pointer, so the call can be used inside
	/// an expression.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData.TPStyleDataStructureDescriptor* InitStyleDataDescriptor(DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData.TPStyleDataStructureDescriptor* descriptor) {
		unchecked{
		*(sbyte*)descriptor = ((sbyte)255);
		}
		unchecked{
		*(sbyte*)((nint)descriptor + 1) = ((sbyte)255);
		}
		return descriptor;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool StyleDataHasUserDbTrack(DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* styleData) {
		DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* trackEntry;
		int trackIndex;
		bool found;
		found = false;
		trackIndex = 0;
		trackEntry = ((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)styleData + 620));
		while (!found) {
			found = *(int*)trackEntry == 2038366224;
			unchecked{
			trackIndex = trackIndex + 1;
			}
			unchecked{
			trackEntry = (DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)trackEntry + 260);
			}
			if (trackIndex >= 8) {
				break;
			}
		}
		return found;
	}
	/// <summary>
	/// Writes kpf into byte 2876, the same version byte that StyleDataReadChunk fills from a chunk.
	/// </summary>
	static internal unsafe void StyleDataSetCurrentVersion(DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* styleData) {
		unchecked{
		*(byte*)((nint)styleData + 2876) = kpf;
		}
	}
	/// <summary>
	/// Sets header bytes 0, 1 and 2 to 2, 0 and 0, then passes the SPStyleData at offset 4 to atec,
	/// and returns the style for chaining.
	/// </summary>
	static internal unsafe DrariVio.Z110A.V1_00.XFoMan.CPStyle* InitPStyle(DrariVio.Z110A.V1_00.XFoMan.CPStyle* style) {
		DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* styleData;
		styleData = ((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)style + 4));
		unchecked{
		*(sbyte*)style = ((sbyte)2);
		}
		unchecked{
		*(sbyte*)((nint)style + 1) = ((sbyte)0);
		}
		unchecked{
		*(sbyte*)((nint)style + 2) = ((sbyte)0);
		}
		atec(styleData);
		return style;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool PStyleStream(DrariVio.Z110A.V1_00.XFoMan.CPStyle* style, CDMStream* roDMStream) {
		return StyleDataStream(((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)style + 4)), roDMStream);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool PStyleStreamNotSupported(DrariVio.Z110A.V1_00.XFoMan.CPStyle* style, CDMStream* roDMStream) {
		return false;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool StyleDataStream(DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* styleData, CDMStream* roDMStream) {
		bool success;
		bool result;
		int index;
		success = true;
		result = atri(((DrariVio.Z110A.V1_00.XFoMan.SMasterTransposeParams*)((nint)styleData + 4)), roDMStream);
		if (!result) {
			return false;
		}
		index = 0;
		DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* fxEntry;
		fxEntry = ((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)styleData + 12));
		// result == success means the previous call returned true, so a failure skips the rest of
		// this loop and the later ones.
		while (result == success) {
			result = atry(((DrariVio.Z110A.V1_00.XFoMan.SFxDescriptor*)fxEntry), roDMStream);
			unchecked{
			index = index + 1;
			}
			unchecked{
			fxEntry = (DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)fxEntry + 88);
			}
			if (index >= 6) {
				break;
			}
		}
		index = 0;
		DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* padEntry;
		padEntry = ((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)styleData + 540));
		while (result == success) {
			result = atsr(((DrariVio.Z110A.V1_00.XFoMan.SPad*)padEntry), roDMStream);
			unchecked{
			index = index + 1;
			}
			unchecked{
			padEntry = (DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)padEntry + 17);
			}
			if (index >= 4) {
				break;
			}
		}
		index = 0;
		DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* trackEntry;
		trackEntry = ((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)styleData + 608));
		while (result == success) {
			result = atbz(((DrariVio.Z110A.V1_00.XFoMan.STrackParams*)trackEntry), roDMStream);
			unchecked{
			index = index + 1;
			}
			unchecked{
			trackEntry = (DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((nint)trackEntry + 260);
			}
			if (index >= 8) {
				break;
			}
		}
		// The SUserDB block is included only when a track entry holds the constant, so its
		// presence depends on track data streamed just before.
		if (result == success && StyleDataHasUserDbTrack(styleData) == success) {
			result = attj(((DrariVio.Z110A.V1_00.XFoMan.SUserDB*)((nint)styleData + 2688)), roDMStream);
			if (!result) {
				return false;
			}
		}
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool StyleDataReadChunk(DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* styleData, CChunk* roSrcChunk) {
		byte version;
		bool result;
		result = *(byte*)((nint)roSrcChunk + 16) == 5;
		version = (*(byte*)((nint)roSrcChunk + 17));
		unchecked{
		*(byte*)((nint)styleData + 2876) = version;
		}
		if ((uint)version <= ((uint)kpf)) {
			int versionNumber;
			byte subVersion;
			subVersion = (*(byte*)((nint)roSrcChunk + 18));
			versionNumber = version;
			if (versionNumber != 0) {
				if (versionNumber == 1 && subVersion == 0) {
					result = atej(styleData, roSrcChunk);
				}
			} else if (subVersion == 0) {
				result = atej(styleData, roSrcChunk);
				// Version 0 data older than kpf goes through a fixed sequence of calls on the
				// track blocks at 608 and the FX descriptors at 12. The version byte is then
				// raised to kpf. Version 1 chunks skip this sequence.
				if ((uint)version < ((uint)kpf)) {
					atuc(((DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((nint)styleData + 608)), 4u, 8u);
					atud(((DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((nint)styleData + 608)), 4u, 8u);
					ater(styleData);
					ateo(styleData);
					atvi(styleData, ((DrariVio.Z110A.V1_00.XFoMan.SFxDescriptor*)((nint)styleData + 12)), 4, 4, 8);
					atez(styleData);
					unchecked{
					*(byte*)((nint)styleData + 2876) = kpf;
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Makes the same atuc call, with 4 and 8 on the track blocks at 608, that starts the upgrade
	/// of a version 0 chunk.
	/// </summary>
	static internal unsafe void StyleDataUpdateTracks(DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData* styleData) {
		atuc(((DrariVio.Z110A.V1_00.XFoMan.STrackParams*)((nint)styleData + 608)), 4u, 8u);
	}
}
