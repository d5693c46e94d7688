// Style engine, photo and heap helpers. Style element: chord variation pointers from +4 (one
// per chord variation, count at +145). Chord variation: 8 pattern slots of 20 bytes from +8,
// its own data size at +168 and data at +172. Heap: +0 dimension, +4 count, +8 growth step,
// +12 the 8-byte items (key word, info word). Photo: +4 tick, +8 next, +12 buffer, +16 cursor.
// Style: elements from +72 (15).
internal partial class Module1
{
	internal static unsafe CNstChordVar* aqfx(CNstStyleElem* self, byte byCvNr)
	{
		return ((CNstChordVar**)((byte*)self + 4))[byCvNr];
	}

	internal static unsafe CNstChordVar* aqfx(CNstChordVar* self, byte byCvNr)
	{
		return aqfx((CNstStyleElem*)self, byCvNr);
	}

	/// <summary>
	/// Clears a pattern: frees its data and zeroes loop length, size and the empty flag set.
	/// </summary>
	internal static unsafe void aqfb(CNstPattern* self)
	{
		void* data = *(void**)((byte*)self + 12);
		if (data != null)
		{
			delete(data);
		}
		*(void**)((byte*)self + 12) = null;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*((byte*)self + 17) = 1;
	}

	/// <summary>
	/// Sets the pattern data to a copy of ulSize bytes at pbyData and its loop length.
	/// </summary>
	internal static unsafe void aqff(CNstPattern* self, uint pbyData, uint ulSize, uint tLength)
	{
		aqfb(self);
		*(uint*)((byte*)self + 4) = tLength;
		*(uint*)((byte*)self + 8) = ulSize;
		if (ulSize != 0)
		{
			void* copy = @new(ulSize);
			memcpy(copy, (void*)pbyData, ulSize);
			*(void**)((byte*)self + 12) = copy;
			*((byte*)self + 17) = 0;
		}
	}

	/// <summary>
	/// Destroys a chord variation: the 8 patterns and its own data block.
	/// </summary>
	internal static unsafe void aqfi(CNstChordVar* self)
	{
		for (int i = 0; i < 8; i++)
		{
			CNstPattern_Destroy((CNstPattern*)((byte*)self + 8 + i * 20));
		}
		void* data = *(void**)((byte*)self + 172);
		if (data != null)
		{
			delete(data);
			*(void**)((byte*)self + 172) = null;
		}
	}

	/// <summary>
	/// Destroys a style element: every chord variation it holds.
	/// </summary>
	internal static unsafe void aqft(CNstStyleElem* self)
	{
		byte count = *((byte*)self + 145);
		for (byte i = 0; i < count; i++)
		{
			CNstChordVar* chordVar = aqfx(self, i);
			if (chordVar != null)
			{
				CNstChordVar_DeletingDestructor(chordVar, 1u);
				((CNstChordVar**)((byte*)self + 4))[i] = null;
			}
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool aqfz(CNstStyleElem* self)
	{
		byte count = *((byte*)self + 145);
		for (byte i = 0; i < count; i++)
		{
			if (!CNstChordVar_IsEmpty(aqfx(self, i)))
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe uint aqga(CNstStyleElem* self, int bExpandLoops)
	{
		uint size = 152u;
		byte count = *((byte*)self + 145);
		for (byte i = 0; i < count; i++)
		{
			size += CNstChordVar_GetSize(aqfx(self, i), bExpandLoops);
		}
		return size;
	}

	/// <summary>
	/// Copies chord variations from roElem: one (byCvNr below the count, to byToCvNr or the
	/// same number) or all, each through CNstChordVar_CopyFrom with the pattern numbers.
	/// </summary>
	internal static unsafe void aqgb(CNstStyleElem* self, CNstStyleElem* roElem, byte byCvNr, byte byPNr, byte byToCvNr, byte byToPNr)
	{
		byte count = *((byte*)roElem + 145);
		byte ownCount = *((byte*)self + 145);
		int first = 0;
		int last = count - 1;
		int target = 0;
		if (byCvNr < count)
		{
			first = byCvNr;
			last = byCvNr;
			target = byToCvNr < ownCount ? byToCvNr : byCvNr;
		}
		for (int cv = first; cv <= last && target < ownCount; cv++, target++)
		{
			CNstChordVar_CopyFrom(aqfx(self, (byte)target), aqfx(roElem, (byte)cv), byPNr, byToPNr);
		}
		if (byCvNr >= count)
		{
			for (int i = 0; i < 24; i++)
			{
				((byte*)self)[106 + i] = ((byte*)roElem)[106 + i];
			}
		}
	}

	/// <summary>
	/// Destroys a style: every style element it holds (apso runs it for a CNstPaIfc).
	/// </summary>
	internal static unsafe void aqgf(CNstStyle* style)
	{
		CNstStyleElem** elements = (CNstStyleElem**)((byte*)style + 72);
		for (int i = 0; i < 15; i++)
		{
			if (elements[i] != null)
			{
				CNstStyleElem_DeletingDestructor(elements[i], 1u);
				elements[i] = null;
			}
		}
	}

	/// <summary>
	/// Clears a style element: every chord variation it holds.
	/// </summary>
	internal static unsafe void aqgh(CNstStyle* style, byte bySeNr)
	{
		byte count = NstStyleElem_GetChordVarCount(NstStyle_GetStyleElem(style, bySeNr));
		for (byte i = 0; i < count; i++)
		{
			aqgi(style, bySeNr, i);
		}
	}

	/// <summary>
	/// Clears a chord variation: its 8 patterns and its own data block.
	/// </summary>
	internal static unsafe void aqgi(CNstStyle* style, byte bySeNr, byte byCvNr)
	{
		CNstChordVar* chordVar = NstStyle_GetChordVar(style, bySeNr, byCvNr);
		for (byte i = 0; i < 8; i++)
		{
			CNstPattern_Clear((CNstPattern*)((byte*)chordVar + 8 + i * 20));
		}
		void* data = *(void**)((byte*)chordVar + 172);
		if (data != null)
		{
			delete(data);
		}
		*(void**)((byte*)chordVar + 172) = null;
		*(int*)((byte*)chordVar + 168) = 0;
	}

	internal static unsafe void aqgj(CNstStyle* style, byte bySeNr, byte byCvNr, byte byPNr)
	{
		CNstPattern_Clear(NstStyle_GetPattern(style, bySeNr, byCvNr, byPNr));
	}

	// Edit interface (20 bytes): +0 the value aptj last returned, +4 the style, +8 its filter,
	// +12..14 the section, chord variation and pattern aptf chose, +16 the buffer apsp reads
	// into. Filter (20 bytes): +0 its edit interface, +12 the data it shows, +16 their size.

	/// <summary>
	/// Destroys an edit interface: its filter and its read buffer. The style is not its own.
	/// </summary>
	internal static unsafe void apse(CNstEditIfc* self)
	{
		CNstFilterIfc* filter = *(CNstFilterIfc**)((byte*)self + 8);
		if (filter != null)
		{
			apsf(filter, 1u);
			*(CNstFilterIfc**)((byte*)self + 8) = null;
		}
		apsq(self);
	}

	/// <summary>
	/// Whether section bySeNr of the interface's style holds data; a style storage shows only
	/// those (acmk).
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool apsh(uint filter, byte elementIdx)
	{
		CNstStyle* style = *(CNstStyle**)((byte*)filter + 4);
		return style != null && !aqfz(NstStyle_GetStyleElem(style, elementIdx));
	}

	/// <summary>
	/// Copies a pattern's data into a new buffer (null when it has none) and returns its size.
	/// The last argument, the value aptg recorded, is not read here.
	/// </summary>
	internal static unsafe uint aptd(CNstEditIfc* editIfc, byte** buffer, byte bySeNr, byte byCvNr, byte byPNr, int length)
	{
		CNstPattern* pattern = NstStyle_GetPattern(*(CNstStyle**)((byte*)editIfc + 4), bySeNr, byCvNr, byPNr);
		uint size = NstPattern_GetDataSize(pattern);
		*buffer = null;
		if (size != 0)
		{
			*buffer = (byte*)ayuq(size);
			memcpy(*buffer, NstPattern_GetData(pattern), size);
		}
		return size;
	}

	/// <summary>
	/// Sets a pattern's data to a copy of dwLength bytes, keeping its length in ticks; no bytes
	/// clear it. Returns the size now held.
	/// </summary>
	internal static unsafe int aptj(CNstEditIfc* editIfc, byte* pbyData, uint dwLength, byte bySeNr, byte byCvNr, byte byPNr)
	{
		CNstPattern* pattern = NstStyle_GetPattern(*(CNstStyle**)((byte*)editIfc + 4), bySeNr, byCvNr, byPNr);
		aqff(pattern, (uint)pbyData, dwLength, NstPattern_GetLength(pattern));
		return (int)NstPattern_GetDataSize(pattern);
	}

	/// <summary>
	/// The filter shows data of the given size (apsp: a pattern read out).
	/// </summary>
	internal static unsafe CNstFilterIfc* aqhs(CNstFilterIfc* filter, byte* data, uint length)
	{
		*(byte**)((byte*)filter + 12) = data;
		*(uint*)((byte*)filter + 16) = length;
		return filter;
	}

	/// <summary>
	/// The filter shows no data (aptf: a pattern about to be written).
	/// </summary>
	internal static unsafe CNstFilterIfc* aqhu(CNstFilterIfc* filter)
	{
		return aqhs(filter, null, 0u);
	}

	/// <summary>
	/// Filter release: the data it shows belong to its edit interface.
	/// </summary>
	internal static unsafe void aqhr(CNstFilterIfc* filter)
	{
		aqhu(filter);
	}

	/// <summary>
	/// Reads the item count that opens a heap photo.
	/// </summary>
	internal static unsafe int aqgt(CPhoto* roPhoto)
	{
		int count;
		CPhoto_Read(roPhoto, &count, 4);
		return count;
	}

	/// <summary>
	/// Resizes the item array to iNewDimension items, keeping the items in use.
	/// </summary>
	internal static unsafe void aqhf(CHeap* self, int iNewDimension)
	{
		byte* items = (byte*)@new((uint)iNewDimension * 8u);
		byte* old = *(byte**)((byte*)self + 12);
		int count = *(int*)((byte*)self + 4);
		for (int i = 0; i < iNewDimension * 8; i++)
		{
			items[i] = 0;
		}
		if (old != null)
		{
			// The old array holds at most its dimension (+0), whatever the count says: a
			// restore sets the new count before it grows the array.
			int keep = count < *(int*)self ? count : *(int*)self;
			keep = keep < iNewDimension ? keep : iNewDimension;
			memcpy(items, old, (uint)keep * 8u);
			delete(old);
		}
		*(byte**)((byte*)self + 12) = items;
		*(int*)self = iNewDimension;
	}

	/// <summary>
	/// Moves item i up while it is greater than its parent.
	/// </summary>
	internal static unsafe void aqhd(CHeap* self, int i)
	{
		ulong* items = *(ulong**)((byte*)self + 12);
		while (i > 0)
		{
			int parent = CHeap_Parent(self, i);
			if (CHeapableObject_IsGreater((CHeapableObject*)(items + i), (CHeapableObject*)(items + parent)) == 0)
			{
				break;
			}
			ulong swap = items[i];
			items[i] = items[parent];
			items[parent] = swap;
			i = parent;
		}
	}

	/// <summary>
	/// Inserts an item (priority as key, kdwInfo as info), growing the array when full.
	/// </summary>
	internal static unsafe void aqgy(CHeap* self, uint kdwInfo, uint dwPriority)
	{
		int count = *(int*)((byte*)self + 4);
		if (count >= *(int*)self)
		{
			aqhf(self, *(int*)self + (*(int*)((byte*)self + 8) > 0 ? *(int*)((byte*)self + 8) : 1));
		}
		uint* item = (uint*)(*(byte**)((byte*)self + 12) + count * 8);
		item[0] = dwPriority;
		item[1] = kdwInfo;
		*(int*)((byte*)self + 4) = count + 1;
		aqhd(self, count);
	}

	/// <summary>
	/// Removes the greatest item and returns its info word.
	/// </summary>
	internal static unsafe uint aqha(CHeap* self)
	{
		int count = *(int*)((byte*)self + 4);
		ulong* items = *(ulong**)((byte*)self + 12);
		uint info = ((uint*)items)[1];
		count--;
		*(int*)((byte*)self + 4) = count;
		items[0] = items[count];
		int i = 0;
		while (true)
		{
			int left = CHeap_LeftChild(self, i);
			if (left >= count)
			{
				break;
			}
			int bigger = left;
			if (left + 1 < count && CHeapableObject_IsGreater((CHeapableObject*)(items + left + 1), (CHeapableObject*)(items + left)) != 0)
			{
				bigger = left + 1;
			}
			if (CHeapableObject_IsGreater((CHeapableObject*)(items + bigger), (CHeapableObject*)(items + i)) == 0)
			{
				break;
			}
			ulong swap = items[i];
			items[i] = items[bigger];
			items[bigger] = swap;
			i = bigger;
		}
		return info;
	}

	// Photos list: +4 the objects (wrapper: object, next), +8 the photos sorted by tick.

	/// <summary>
	/// Adds roObject once (wrapper appended); 1 when added, 0 when it was there already.
	/// </summary>
	internal static unsafe int arav(CPhotosListBase* self, CPhotogenic* roObject, int iUnused)
	{
		if (araw(self, roObject) >= 0)
		{
			return 0;
		}
		CPhotogenicWrapper* wrapper = (CPhotogenicWrapper*)@new(8u);
		aram(wrapper, roObject);
		CPhotogenicWrapper** link = (CPhotogenicWrapper**)((byte*)self + 4);
		while (*link != null)
		{
			link = (CPhotogenicWrapper**)((byte*)*link + 4);
		}
		*link = wrapper;
		return 1;
	}

	/// <summary>
	/// Position of pkoObject among the objects, or -1.
	/// </summary>
	internal static unsafe int araw(CPhotosListBase* self, CPhotogenic* pkoObject)
	{
		int index = 0;
		for (byte* w = *(byte**)((byte*)self + 4); w != null; w = *(byte**)(w + 4), index++)
		{
			if (*(CPhotogenic**)w == pkoObject)
			{
				return index;
			}
		}
		return -1;
	}

	/// <summary>
	/// The set of objects changed: every photo taken so far is dropped.
	/// </summary>
	internal static unsafe void arat(CPhotosListBase* self)
	{
		CPhoto* photo = *(CPhoto**)((byte*)self + 8);
		while (photo != null)
		{
			CPhoto* next = *(CPhoto**)((byte*)photo + 8);
			arap(photo);
			delete(photo);
			photo = next;
		}
		*(CPhoto**)((byte*)self + 8) = null;
	}

	internal static unsafe void aras(CPhotosListBase* self)
	{
		arat(self);
		byte* w = *(byte**)((byte*)self + 4);
		while (w != null)
		{
			byte* next = *(byte**)(w + 4);
			delete(w);
			w = next;
		}
		*(byte**)((byte*)self + 4) = null;
	}

	/// <summary>
	/// Restores every object from roPhoto; 0 for a null photo or when an object fails.
	/// </summary>
	internal static unsafe int aray(CPhotosListBase* self, CPhoto* roPhoto)
	{
		if (roPhoto == null)
		{
			return 0;
		}
		arah(roPhoto);
		for (byte* w = *(byte**)((byte*)self + 4); w != null; w = *(byte**)(w + 4))
		{
			if (arcu(*(CPhotogenic**)w, roPhoto, 1) == 0)
			{
				return 0;
			}
		}
		return 1;
	}

	/// <summary>
	/// The photo at tAbsTick: the one already taken, or a new one of every object, linked in
	/// tick order.
	/// </summary>
	internal static unsafe CPhoto* araz(CPhotosListBase* self, uint tAbsTick)
	{
		CPhoto* photo = arba(self, tAbsTick);
		if (photo != null)
		{
			return photo;
		}
		photo = (CPhoto*)@new(20u);
		for (int i = 0; i < 20; i++)
		{
			((byte*)photo)[i] = 0;
		}
		*(uint*)((byte*)photo + 4) = tAbsTick;
		int size = 0;
		for (byte* w = *(byte**)((byte*)self + 4); w != null; w = *(byte**)(w + 4))
		{
			size += arcs(*(CPhotogenic**)w, 1);
		}
		arao(photo, size);
		for (byte* w = *(byte**)((byte*)self + 4); w != null; w = *(byte**)(w + 4))
		{
			arct(*(CPhotogenic**)w, photo, 1);
		}
		CPhoto** link = (CPhoto**)((byte*)self + 8);
		while (*link != null && *(uint*)((byte*)*link + 4) < tAbsTick)
		{
			link = (CPhoto**)((byte*)*link + 8);
		}
		*(CPhoto**)((byte*)photo + 8) = *link;
		*link = photo;
		return photo;
	}
}
