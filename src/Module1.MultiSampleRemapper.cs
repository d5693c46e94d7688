/*
 * Walks PCM programs and applies multisample remap tables to them through a CMSRemapper. It also
 * supplies the pointer-level helpers for two growable arrays, one holding SMSRemapTable* elements
 * and one holding SMapsListNode* elements. Tables of type 0 are applied to oscillator
 * multisamples, and tables of type 1 to drum kit parts. The entry points either take one table, or
 * ask ader for a chain of tables between two EMSMap values and apply each table in it. These paths
 * share one piece of state: the word at offset 16 of the remapper holds the table in use, is set
 * just before the two-argument adep or adeq runs, and is reset to zero afterward. The array
 * helpers treat each array as three 32-bit words (begin, end and capacity end) with 4-byte
 * elements.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	#region Module functions

	/// <summary>
	/// Counts the 4-byte entries between the remapper's first two words as (end - begin) &gt;&gt;
	/// 2. For example, begin 0x1000 and end 0x100C give 3.
	/// </summary>
	internal static unsafe uint adel(CMSRemapper* remapper)
	{
		return (uint)(*(int*)((nint)remapper + 4) - *(int*)remapper >> 2);
	}

	/// <summary>
	/// Applies one table to every slot of a program and counts in NumChanges how many calls report
	/// true. The return value is always true, whatever the table type. A type other than 0 or 1
	/// leaves NumChanges at zero. The table stays parked at remapper offset 16 for the whole pass
	/// and is cleared at the end.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adeo(CMSRemapper* remapper, SMSRemapTable* ptMap, CPCMProgram* poPCMProgram, int* NumChanges)
	{
		// changed is a constant true, so the comparisons below simply count calls that return
		// true.
		bool changed = true;
		uint num;
		uint num2;
		uint num3;
		*(int*)((nint)remapper + 16) = (int)ptMap;
		*NumChanges = 0;
		// Type 0 is a sample table, and it acts on the program's oscillators.
		if (*(int*)ptMap == 0)
		{
			num2 = 0u;
			// The low six bits of the byte at offset 306 give the oscillator count, so at most 63
			// oscillators are visited. A count of zero skips the loop.
			uint num4 = *(byte*)((nint)poPCMProgram + 306) & 63u;
			if (0u < num4)
			{
				while (true)
				{
					// The loop index is truncated to a byte for aayl, which is safe here because
					// the count never exceeds 63.
					CPCMOsc* pSamplerParam = aayl(poPCMProgram, (byte)num2);
					if (adep(remapper, (CPCMOsc.CMultiSample*)pSamplerParam) == changed)
					{
						*NumChanges = *NumChanges + 1;
					}
					// Each oscillator holds two multisample records, one at its start and one 16
					// bytes in. Both are remapped, so one oscillator can add up to 2 to
					// NumChanges.
					if (adep(remapper, (CPCMOsc.CMultiSample*)((nint)pSamplerParam + 16)) == changed)
					{
						*NumChanges = *NumChanges + 1;
					}
					num2++;
					// The test comes after the increment, so the loop runs exactly num4 times,
					// covering indexes 0 to num4 - 1.
					if (num2 >= num4)
					{
						break;
					}
				}
			}
		}
		// Type 1 is a drum kit table. Its parts are visited only when bit 1 of the program's first
		// byte is set; otherwise nothing is counted.
		if (*(int*)ptMap == 1)
		{
			if (((*(byte*)poPCMProgram >> 1) & 1) != 0)
			{
				num = 0u;
				// The part count is the low 15 bits of the 16-bit word at offset 3096, giving a
				// range of 0 to 32767.
				num3 = (uint)*(ushort*)((nint)poPCMProgram + 3096) & 32767u;
				if (0u < num3)
				{
					while (true)
					{
						// The program is handed to adds as a CPCMDrumKit, and adds returns the
						// part for index num.
						CPCMDrumKit.CPart* poPart = adds((CPCMDrumKit*)poPCMProgram, (int)num);
						if (adeq(remapper, poPart) == changed)
						{
							*NumChanges = *NumChanges + 1;
						}
						num++;
						if (num >= num3)
						{
							break;
						}
					}
				}
			}
		}
		*(int*)((nint)remapper + 16) = 0;
		return true;
	}

	/// <summary>
	/// Applies every table in the chain ader returns for eFrom to eTo to one multisample. Equal
	/// maps return true with nothing done, and a missing chain returns false. The result is the AND
	/// of all nodes, so one null or non-sample table makes it false. The loop never stops early,
	/// though, so the remaining tables are still applied.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adep(CMSRemapper* remapper, EMSMap eFrom, EMSMap eTo, CPCMOsc.CMultiSample* poMS)
	{
		if (eFrom == eTo)
		{
			return true;
		}
		// This method owns the chain ader returns and releases it before returning.
		CMSRemapper.SMapsListNode* ptMap = ader(remapper, SMSRemapTable.EType.Sample, eFrom, eTo, 0);
		if (ptMap == null)
		{
			return false;
		}
		CMSRemapper.SMapsListNode* pNode = ptMap;
		bool flag = true;
		bool flag2;
		bool flag3;
		do
		{
			// Node layout as read here: the table pointer sits at offset 4 and the next node at
			// offset 8.
			SMSRemapTable* ptr = *(SMSRemapTable**)((nint)pNode + 4);
			if (ptr == null)
			{
				flag2 = false;
			}
			else if (*(int*)ptr != 0)
			{
				flag2 = false;
			}
			else
			{
				*(int*)((nint)remapper + 16) = (int)ptr;
				// The table is parked at offset 16 only for this one call and cleared right after,
				// so each node's call sees only its own table.
				bool flag4 = adep(remapper, poMS);
				*(int*)((nint)remapper + 16) = 0;
				flag2 = flag4;
			}
			flag3 = flag2;
			pNode = *(CMSRemapper.SMapsListNode**)((nint)pNode + 8);
			flag &= flag3;
		}
		while (pNode != null);
		// The chain is released after the walk. Nodes after the head go to adef with argument 1,
		// then the head itself is deleted. A single-node chain skips adef.
		pNode = *(CMSRemapper.SMapsListNode**)((nint)ptMap + 8);
		if (pNode != null)
		{
			adef(pNode, 1u);
		}
		delete(ptMap);
		return flag;
	}

	/// <summary>
	/// Single-table form. It rejects a null or non-type-0 table with false; otherwise it returns
	/// whatever the two-argument adep returns while the table sits at offset 16.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adep(CMSRemapper* remapper, SMSRemapTable* ptMap, CPCMOsc.CMultiSample* poMS)
	{
		if (ptMap == null)
		{
			return false;
		}
		if (*(int*)ptMap != 0)
		{
			return false;
		}
		*(int*)((nint)remapper + 16) = (int)ptMap;
		bool flag = adep(remapper, poMS);
		*(int*)((nint)remapper + 16) = 0;
		return flag;
	}

	/// <summary>
	/// Drum kit counterpart of the chain form of adep, but it handles results differently. Null or
	/// non-type-1 tables are skipped silently, and the two-argument adeq result is ignored. It
	/// returns true whenever ader found a chain or the maps are equal, and false only when there is
	/// no chain.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adeq(CMSRemapper* remapper, EMSMap eFrom, EMSMap eTo, CPCMDrumKit.CPart* poPart)
	{
		if (eFrom == eTo)
		{
			return true;
		}
		CMSRemapper.SMapsListNode* ptMap = ader(remapper, SMSRemapTable.EType.Drumkit, eFrom, eTo, 0);
		if (ptMap == null)
		{
			return false;
		}
		CMSRemapper.SMapsListNode* pNode = ptMap;
		do
		{
			SMSRemapTable* ptr = *(SMSRemapTable**)((nint)pNode + 4);
			// The short-circuit && keeps a null table from being dereferenced.
			if (ptr != null && *(int*)ptr == 1)
			{
				*(int*)((nint)remapper + 16) = (int)ptr;
				adeq(remapper, poPart);
				*(int*)((nint)remapper + 16) = 0;
			}
			pNode = *(CMSRemapper.SMapsListNode**)((nint)pNode + 8);
		}
		while (pNode != null);
		// The chain is released in the same order as in adep: the tail goes through adef, then the
		// head is deleted.
		pNode = *(CMSRemapper.SMapsListNode**)((nint)ptMap + 8);
		if (pNode != null)
		{
			adef(pNode, 1u);
		}
		delete(ptMap);
		return true;
	}

	/// <summary>
	/// Returns false only for a null or non-type-1 table. Otherwise it returns true, whatever the
	/// part remap does.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adeq(CMSRemapper* remapper, SMSRemapTable* ptMap, CPCMDrumKit.CPart* poPart)
	{
		if (ptMap == null)
		{
			return false;
		}
		if (*(int*)ptMap != 1)
		{
			return false;
		}
		*(int*)((nint)remapper + 16) = (int)ptMap;
		adeq(remapper, poPart);
		*(int*)((nint)remapper + 16) = 0;
		return true;
	}

	/// <summary>
	/// Makes an empty array by zeroing begin, end and capacity end. Size and spare room then both
	/// read 0, and adfw has nothing to free.
	/// </summary>
	internal static unsafe std.arf* adet(std.arf* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Destroys the array by handing it to adfw.
	/// </summary>
	internal static unsafe void adeu(std.arf* self)
	{
		adfw(self);
	}

	/// <summary>
	/// The begin iterator is a copy of the begin pointer. The arg and arh overloads behave the same
	/// way.
	/// </summary>
	internal static unsafe std.arg* adev(std.arf* self, std.arg* iterator)
	{
		*(int*)iterator = *(int*)self;
		return iterator;
	}

	internal static unsafe std.arh* adev(std.arf* self, std.arh* iterator)
	{
		*(int*)iterator = *(int*)self;
		return iterator;
	}

	/// <summary>
	/// The end iterator copies the end pointer, which is one past the last element.
	/// </summary>
	internal static unsafe std.arg* adew(std.arf* self, std.arg* iterator)
	{
		*(int*)iterator = *(int*)((nint)self + 4);
		return iterator;
	}

	internal static unsafe std.arh* adew(std.arf* self, std.arh* iterator)
	{
		*(int*)iterator = *(int*)((nint)self + 4);
		return iterator;
	}

	/// <summary>
	/// Element count is (end - begin) / 4. It is 0 for an empty array because both words are 0.
	/// </summary>
	internal static unsafe uint adex(std.arf* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Appends the pointer stored at *_Val. When _Val points into this array's own live range, the
	/// value may move if the buffer grows. So the element's index is saved first, and its address
	/// is rebuilt from the begin pointer read after adfv. For example, _Val = begin + 8 gives index
	/// 2, and the value is then read from the new begin + 8.
	/// </summary>
	internal static unsafe void adez(std.arf* self, SMSRemapTable** _Val)
	{
		SMSRemapTable** value = _Val;
		// The end pointer is read once here. adfv(self, 1) runs only when end equals capacity end,
		// meaning no room is left.
		uint num = *(uint*)((nint)self + 4);
		int num2;
		if (((uint)value < num) && (*(uint*)self <= (uint)value))
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		if (num2 != 0)
		{
			nint num3 = ((nint)value - *(int*)self >> 2);
			if (num == *(uint*)((nint)self + 8))
			{
				adfv(self, 1u);
			}
			// num3 * 4 turns the saved index back into a byte offset from the current begin
			// pointer.
			SMSRemapTable** ArgList = (SMSRemapTable**)((nint)((num3 * 4L) + *(uint*)self));
			SMSRemapTable** ptr;
			// End is reread because it may have changed during adfv. The new element is written at
			// that address.
			SMSRemapTable** ptr2 = ptr = *(SMSRemapTable***)((nint)self + 4);
			bool flag = false;
			try
			{
				if (ptr == null)
				{
					flag = true;
				}
				else
				{
					*ptr = *ArgList;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr2, ptr);
				}
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
		}
		else
		{
			if (num == *(uint*)((nint)self + 8))
			{
				adfv(self, 1u);
			}
			// In the non-aliased case, the value is read straight from _Val after any growth,
			// since it lies outside this array's live range.
			SMSRemapTable** ptr3 = *(SMSRemapTable***)((nint)self + 4);
			if (ptr3 != null)
			{
				*ptr3 = *value;
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
		}
	}

	/// <summary>
	/// The remapper holder starts empty, with a null pointer.
	/// </summary>
	internal static unsafe ari* adfa(ari* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Works on a local copy of the holder. If the held remapper pointer is non-null, it runs adej
	/// on it and then deletes it.
	/// </summary>
	internal static unsafe void adfb(ari* self)
	{
		ari nThis2 = *self;
		ari* nThis3 = &nThis2;
		CMSRemapper* ptr = *(CMSRemapper**)nThis3;
		if (ptr != null)
		{
			adej(ptr);
			delete(ptr);
		}
	}

	/// <summary>
	/// Overwrites the holder's only word with the instance pointer. adfb later tears down whatever
	/// pointer is stored here.
	/// </summary>
	internal static unsafe void adfc(ari* self, CMSRemapper* poTheInstance)
	{
		*(int*)self = (int)poTheInstance;
	}

	internal static unsafe std.arg* adfd(std.arg* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Dereferencing the iterator yields the element address it holds.
	/// </summary>
	internal static unsafe SMSRemapTable** adfe(std.arg* self)
	{
		return *(SMSRemapTable***)self;
	}

	/// <summary>
	/// Incrementing moves the address by 4 bytes, which is one pointer element in this 32-bit
	/// layout.
	/// </summary>
	internal static unsafe std.arg* adff(std.arg* self)
	{
		*(int*)self = *(int*)self + 4;
		return self;
	}

	internal static unsafe SMSRemapTable** adfg(std.arh* self)
	{
		return *(SMSRemapTable***)self;
	}

	internal static unsafe std.arh* adfh(std.arh* self)
	{
		*(int*)self = *(int*)self + 4;
		return self;
	}

	/// <summary>
	/// Iterators compare by raw address: adfi is the not-equal test and adgd the equal test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adfi(std.arh* self, std.arh* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// The SMapsListNode* array helpers below mirror the SMSRemapTable* ones above, with the same
	/// three-word layout. In this array adgg frees the buffer and adgf is the growth call.
	/// </summary>
	internal static unsafe std.arj* adfj(std.arj* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe void adfk(std.arj* self)
	{
		adgg(self);
	}

	internal static unsafe std.ark* adfl(std.arj* self, std.ark* iterator)
	{
		*(int*)iterator = *(int*)self;
		return iterator;
	}

	internal static unsafe std.ark* adfm(std.arj* self, std.ark* iterator)
	{
		*(int*)iterator = *(int*)((nint)self + 4);
		return iterator;
	}

	internal static unsafe uint adfn(std.arj* self)
	{
		return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Same append logic as adez, including the index-based handling when _Val points into this
	/// array.
	/// </summary>
	internal static unsafe void adfo(std.arj* self, CMSRemapper.SMapsListNode** _Val)
	{
		CMSRemapper.SMapsListNode** value = _Val;
		uint num = *(uint*)((nint)self + 4);
		int num2;
		if (((uint)value < num) && (*(uint*)self <= (uint)value))
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		if (num2 != 0)
		{
			nint num3 = ((nint)value - *(int*)self >> 2);
			if (num == *(uint*)((nint)self + 8))
			{
				adgf(self, 1u);
			}
			CMSRemapper.SMapsListNode** ArgList = (CMSRemapper.SMapsListNode**)((nint)((num3 * 4L) + *(uint*)self));
			CMSRemapper.SMapsListNode** ptr;
			CMSRemapper.SMapsListNode** ptr2 = ptr = *(CMSRemapper.SMapsListNode***)((nint)self + 4);
			bool flag = false;
			try
			{
				if (ptr == null)
				{
					flag = true;
				}
				else
				{
					*ptr = *ArgList;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr2, ptr);
				}
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
		}
		else
		{
			if (num == *(uint*)((nint)self + 8))
			{
				adgf(self, 1u);
			}
			CMSRemapper.SMapsListNode** ptr3 = *(CMSRemapper.SMapsListNode***)((nint)self + 4);
			if (ptr3 != null)
			{
				*ptr3 = *value;
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
		}
	}

	internal static unsafe std.ark* adfp(std.ark* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe CMSRemapper.SMapsListNode** adfq(std.ark* self)
	{
		return *(CMSRemapper.SMapsListNode***)self;
	}

	internal static unsafe std.ark* adfr(std.ark* self)
	{
		*(int*)self = *(int*)self + 4;
		return self;
	}

	/// <summary>
	/// Not-equal test on the raw addresses of two arl iterators. adgo is the matching equal test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adfs(std.arl* self, std.arl* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Runs adej on the remapper, and frees its memory only when bit 0 of flags is set. The
	/// original pointer is returned either way, so with flags 1 it no longer refers to live memory.
	/// </summary>
	internal static unsafe void* adft(CMSRemapper* self, uint flags)
	{
		adej(self);
		if ((flags & 1) != 0)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// True only when _Ptr lies in [begin, end). A pointer equal to end, or one into the spare
	/// capacity, counts as outside. This is the same test adez makes before appending.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adfu(std.arf* self, SMSRemapTable** _Ptr)
	{
		SMSRemapTable** pointer = _Ptr;
		bool result;
		if (((uint)pointer < *(uint*)((nint)self + 4)) && (*(uint*)self <= (uint)pointer))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Frees the buffer only when begin is non-null, calling aytk on the container base first. All
	/// three words are then zeroed, leaving the array empty so a repeated call does nothing.
	/// </summary>
	internal static unsafe void adfw(std.arf* self)
	{
		if (*(int*)self != 0)
		{
			aytk((std._Container_base0*)self);
			delete(*(void**)self);
			*(int*)self = 0;
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
	}

	/// <summary>
	/// Pointer elements need no destruction, so the range is ignored.
	/// </summary>
	internal static unsafe void adfy(std.arf* self, SMSRemapTable** first, SMSRemapTable** last)
	{
	}

	internal static unsafe std.arm* adfz(std.arm* self)
	{
		return self;
	}

	/// <summary>
	/// Zeroes the three words; the allocator argument is never read.
	/// </summary>
	internal static unsafe std.arn* adga(std.arn* self, std.arm* allocator)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Returns result untouched; nothing is written into it.
	/// </summary>
	internal static unsafe std.aro* adgb(std.arn* self, std.aro* result)
	{
		return result;
	}

	/// <summary>
	/// Builds an iterator from an element address; the container pointer is not used.
	/// </summary>
	internal static unsafe std.arg* adfd(std.arg* self, SMSRemapTable** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe std.arh* adgc(std.arh* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.arh* adgc(std.arh* self, SMSRemapTable** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adgd(std.arh* self, std.arh* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Node-pointer counterpart of adfu: true only for an address in [begin, end).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adge(std.arj* self, CMSRemapper.SMapsListNode** _Ptr)
	{
		CMSRemapper.SMapsListNode** pointer = _Ptr;
		bool result;
		if (((uint)pointer < *(uint*)((nint)self + 4)) && (*(uint*)self <= (uint)pointer))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Node-pointer counterpart of adfw, with the same free-then-zero order.
	/// </summary>
	internal static unsafe void adgg(std.arj* self)
	{
		if (*(int*)self != 0)
		{
			aytk((std._Container_base0*)self);
			delete(*(void**)self);
			*(int*)self = 0;
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
	}

	internal static unsafe void adgh(std.arj* self, CMSRemapper.SMapsListNode** first, CMSRemapper.SMapsListNode** last)
	{
	}

	internal static unsafe std.ars* adgi(std.ars* self)
	{
		return self;
	}

	internal static unsafe std.art* adgj(std.art* self, std.ars* allocator)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe std.aru* adgk(std.art* self, std.aru* result)
	{
		return result;
	}

	internal static unsafe std.ark* adfp(std.ark* self, CMSRemapper.SMapsListNode** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe std.arl* adgl(std.arl* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe CMSRemapper.SMapsListNode** adgm(std.arl* self)
	{
		return *(CMSRemapper.SMapsListNode***)self;
	}

	internal static unsafe std.arl* adgn(std.arl* self)
	{
		*(int*)self = *(int*)self + 4;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adgo(std.arl* self, std.arl* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Spare room in elements is (capacity end - end) / 4. It is 0 when the array is full, which is
	/// the case in which adez calls adfv.
	/// </summary>
	internal static unsafe uint adgp(std.arf* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)((nint)self + 4) >> 2);
	}

	/// <summary>
	/// This is the largest element count whose byte size, count * 4, still fits in 32 bits:
	/// 1073741823 * 4 = 4294967292.
	/// </summary>
	internal static unsafe uint adgq(std.arf* self)
	{
		return 1073741823u;
	}

	internal static unsafe void adgr(std.arf* self, SMSRemapTable** _First, SMSRemapTable** _Last)
	{
	}

	/// <summary>
	/// Chooses a new capacity: the current capacity plus half of it, or _Count if that is larger.
	/// Capacity 10 grows to 10 + 5 = 15, so a request for 11 gets 15 and a request for 20 gets 20.
	/// An empty array has capacity 0 and so gets exactly _Count.
	/// </summary>
	internal static unsafe uint adgs(std.arf* self, uint _Count)
	{
		uint num = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
		uint num2 = num >> 1;
		uint num3;
		// If adding half would pass the maximum count, the grown size is taken as 0, so _Count
		// alone decides the result.
		if (1073741823u - num2 < num)
		{
			num3 = 0u;
		}
		else
		{
			num3 = num2 + num;
		}
		uint num4 = num3;
		uint num5;
		if (num3 >= _Count)
		{
			num5 = num4;
		}
		else
		{
			num5 = _Count;
		}
		num4 = num5;
		return num4;
	}

	internal static unsafe std.aro* adgv(std.aro* self)
	{
		return self;
	}

	/// <summary>
	/// Frees the block; delete does not need the count.
	/// </summary>
	internal static unsafe void adgw(std.aro* self, SMSRemapTable** _Ptr, uint _Count)
	{
		SMSRemapTable** ptr = _Ptr;
		delete(ptr);
	}

	internal static unsafe std.arx* adgx(std.arx* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe void adgy(std.arh* self, std.arh* other)
	{
	}

	internal static unsafe uint adgz(std.arj* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)((nint)self + 4) >> 2);
	}

	internal static unsafe uint adha(std.arj* self)
	{
		return 1073741823u;
	}

	internal static unsafe void adhb(std.arj* self, CMSRemapper.SMapsListNode** _First, CMSRemapper.SMapsListNode** _Last)
	{
	}

	/// <summary>
	/// Same growth rule as adgs, applied to the node-pointer array.
	/// </summary>
	internal static unsafe uint adhc(std.arj* self, uint _Count)
	{
		uint num = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
		uint num2 = num >> 1;
		uint num3;
		if (1073741823u - num2 < num)
		{
			num3 = 0u;
		}
		else
		{
			num3 = num2 + num;
		}
		uint num4 = num3;
		uint num5;
		if (num3 >= _Count)
		{
			num5 = num4;
		}
		else
		{
			num5 = _Count;
		}
		num4 = num5;
		return num4;
	}

	internal static unsafe std.aru* adhf(std.aru* self)
	{
		return self;
	}

	internal static unsafe void adhg(std.aru* self, CMSRemapper.SMapsListNode** _Ptr, uint _Count)
	{
		CMSRemapper.SMapsListNode** ptr = _Ptr;
		delete(ptr);
	}

	internal static unsafe std.ary* adhh(std.ary* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe std.arl* adgl(std.arl* self, CMSRemapper.SMapsListNode** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe void adhi(std.arl* self, std.arl* other)
	{
	}

	/// <summary>
	/// Capacity in elements is (capacity end - begin) / 4.
	/// </summary>
	internal static unsafe uint adhj(std.arf* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
	}

	internal static unsafe void adhk(std.arm* self, SMSRemapTable** _Ptr, uint count)
	{
		SMSRemapTable** ptr = _Ptr;
		delete(ptr);
	}

	/// <summary>
	/// Allocates room for _Count pointers. A count of 0 returns null without allocating. A count
	/// over 1073741823, or a failed allocation, calls ayta and returns null. For _Count 3 the
	/// request is 3 &lt;&lt; 2 = 12 bytes.
	/// </summary>
	internal static unsafe SMSRemapTable** adhl(std.aro* self, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			// The limit is checked before the shift because _Count << 2 would wrap in 32 bits
			// above it.
			if (1073741823u < _Count)
			{
				ayta();
				return null;
			}
			result = @new(_Count << 2);
			if (result == null)
			{
				ayta();
				return null;
			}
		}
		return (SMSRemapTable**)result;
	}

	internal static unsafe uint adhm(std.aro* self)
	{
		return 1073741823u;
	}

	internal static unsafe uint adhn(std.arj* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
	}

	internal static unsafe void adho(std.ars* self, CMSRemapper.SMapsListNode** _Ptr, uint count)
	{
		CMSRemapper.SMapsListNode** ptr = _Ptr;
		delete(ptr);
	}

	/// <summary>
	/// Same allocation rule as adhl, for node pointers. adhr, adht, adik and adil repeat the same
	/// rule.
	/// </summary>
	internal static unsafe CMSRemapper.SMapsListNode** adhp(std.aru* self, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (1073741823u < _Count)
			{
				ayta();
				return null;
			}
			result = @new(_Count << 2);
			if (result == null)
			{
				ayta();
				return null;
			}
		}
		return (CMSRemapper.SMapsListNode**)result;
	}

	internal static unsafe uint adhq(std.aru* self)
	{
		return 1073741823u;
	}

	internal static unsafe SMSRemapTable** adhr(std.arm* self, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (1073741823u < _Count)
			{
				ayta();
				return null;
			}
			result = @new(_Count << 2);
			if (result == null)
			{
				ayta();
				return null;
			}
		}
		return (SMSRemapTable**)result;
	}

	internal static unsafe uint adhs(std.arm* _Al)
	{
		return 1073741823u;
	}

	internal static unsafe CMSRemapper.SMapsListNode** adht(std.ars* self, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (1073741823u < _Count)
			{
				ayta();
				return null;
			}
			result = @new(_Count << 2);
			if (result == null)
			{
				ayta();
				return null;
			}
		}
		return (CMSRemapper.SMapsListNode**)result;
	}

	internal static unsafe uint adhu(std.ars* _Al)
	{
		return 1073741823u;
	}

	internal static unsafe uint adhv(std.arm* self)
	{
		return 1073741823u;
	}

	internal static unsafe uint adhw(std.ars* self)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Identity helper that returns its argument unchanged.
	/// </summary>
	internal static unsafe SMSRemapTable** adia(SMSRemapTable** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the pointer at *_V0 into the slot _Ptr, leaving a null slot unwritten. The finally
	/// block reaches delete only if the store did not complete.
	/// </summary>
	internal static unsafe void adib(std.aro* self, SMSRemapTable** _Ptr, SMSRemapTable** _V0)
	{
		SMSRemapTable** ptr;
		SMSRemapTable** ptr2 = ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*ptr = *_V0;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	/// <summary>
	/// Same copy as adib, but without the try/finally guard.
	/// </summary>
	internal static unsafe void adic(std.aro* self, SMSRemapTable** _Ptr, SMSRemapTable** _V0)
	{
		SMSRemapTable** ptr = _Ptr;
		if (ptr != null)
		{
			*ptr = *_V0;
		}
	}

	internal static unsafe CMSRemapper.SMapsListNode** adid(CMSRemapper.SMapsListNode** _Val)
	{
		return _Val;
	}

	internal static unsafe void adie(std.aru* self, CMSRemapper.SMapsListNode** _Ptr, CMSRemapper.SMapsListNode** _V0)
	{
		CMSRemapper.SMapsListNode** ptr;
		CMSRemapper.SMapsListNode** ptr2 = ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*ptr = *_V0;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	internal static unsafe void adif(std.aru* self, CMSRemapper.SMapsListNode** _Ptr, CMSRemapper.SMapsListNode** _V0)
	{
		CMSRemapper.SMapsListNode** ptr = _Ptr;
		if (ptr != null)
		{
			*ptr = *_V0;
		}
	}

	internal static unsafe void adig(SMSRemapTable** _First, SMSRemapTable** _Last, std.aro* _Al)
	{
	}

	/// <summary>
	/// Moves the range [_First, _Last) to _Ptr and returns the address just past the last copied
	/// element. memmove allows the source and destination to overlap. Three elements move 12 bytes
	/// and return _Ptr + 3.
	/// </summary>
	internal static unsafe SMSRemapTable** adih(std.arf* self, SMSRemapTable** _First, SMSRemapTable** _Last, SMSRemapTable** _Ptr)
	{
		SMSRemapTable** argument = _First;
		// The byte count is rounded down to whole 4-byte elements before memmove.
		uint count = (uint)((int)((nint)_Last - (nint)_First >> 2) * 4L);
		SMSRemapTable** result = (SMSRemapTable**)((nint)memmove(_Ptr, argument, count) + (int)count);
		return result;
	}

	internal static unsafe void adii(CMSRemapper.SMapsListNode** _First, CMSRemapper.SMapsListNode** _Last, std.aru* _Al)
	{
	}

	internal static unsafe CMSRemapper.SMapsListNode** adij(std.arj* self, CMSRemapper.SMapsListNode** _First, CMSRemapper.SMapsListNode** _Last, CMSRemapper.SMapsListNode** _Ptr)
	{
		CMSRemapper.SMapsListNode** argument = _First;
		uint count = (uint)((int)((nint)_Last - (nint)_First >> 2) * 4L);
		CMSRemapper.SMapsListNode** result = (CMSRemapper.SMapsListNode**)((nint)memmove(_Ptr, argument, count) + (int)count);
		return result;
	}

	internal static unsafe SMSRemapTable** adik(uint _Count, SMSRemapTable** typeHint)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (1073741823u < _Count)
			{
				ayta();
				return null;
			}
			result = @new(_Count << 2);
			if (result == null)
			{
				ayta();
				return null;
			}
		}
		return (SMSRemapTable**)result;
	}

	internal static unsafe CMSRemapper.SMapsListNode** adil(uint _Count, CMSRemapper.SMapsListNode** typeHint)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (1073741823u < _Count)
			{
				ayta();
				return null;
			}
			result = @new(_Count << 2);
			if (result == null)
			{
				ayta();
				return null;
			}
		}
		return (CMSRemapper.SMapsListNode**)result;
	}

	internal static unsafe SMSRemapTable** adir(SMSRemapTable** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void adis(std.arm* _Al, SMSRemapTable** _Ptr, SMSRemapTable** _V0)
	{
		SMSRemapTable** ptr;
		SMSRemapTable** ptr2 = ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*ptr = *_V0;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	internal static unsafe SMSRemapTable** adit(SMSRemapTable** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void adiu(std.arm* _Al, SMSRemapTable** _Ptr, SMSRemapTable** _V0)
	{
		SMSRemapTable** ptr = _Ptr;
		if (ptr != null)
		{
			*ptr = *_V0;
		}
	}

	internal static unsafe CMSRemapper.SMapsListNode** adiv(CMSRemapper.SMapsListNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void adiw(std.ars* _Al, CMSRemapper.SMapsListNode** _Ptr, CMSRemapper.SMapsListNode** _V0)
	{
		CMSRemapper.SMapsListNode** ptr;
		CMSRemapper.SMapsListNode** ptr2 = ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*ptr = *_V0;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	internal static unsafe CMSRemapper.SMapsListNode** adix(CMSRemapper.SMapsListNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void adiy(std.ars* _Al, CMSRemapper.SMapsListNode** _Ptr, CMSRemapper.SMapsListNode** _V0)
	{
		CMSRemapper.SMapsListNode** ptr = _Ptr;
		if (ptr != null)
		{
			*ptr = *_V0;
		}
	}

	/// <summary>
	/// Returns an empty tag value whose only role is to select the overloads that take
	/// std._Scalar_ptr_iterator_tag.
	/// </summary>
	internal static unsafe std._Scalar_ptr_iterator_tag adiz(SMSRemapTable** first, SMSRemapTable** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// No work is needed for pointer elements.
	/// </summary>
	internal static unsafe void adig(SMSRemapTable** _First, SMSRemapTable** _Last, std.aro* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal static unsafe SMSRemapTable** adja(SMSRemapTable** _First, SMSRemapTable** _Last, SMSRemapTable** _Dest, std.aro* _Al)
	{
		SMSRemapTable** argument = _First;
		uint count = (uint)((int)((nint)_Last - (nint)_First >> 2) * 4L);
		return (SMSRemapTable**)((nint)memmove(_Dest, argument, count) + (int)count);
	}

	internal static unsafe std._Scalar_ptr_iterator_tag adjb(CMSRemapper.SMapsListNode** first, CMSRemapper.SMapsListNode** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal static unsafe void adii(CMSRemapper.SMapsListNode** _First, CMSRemapper.SMapsListNode** _Last, std.aru* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal static unsafe CMSRemapper.SMapsListNode** adjc(CMSRemapper.SMapsListNode** _First, CMSRemapper.SMapsListNode** _Last, CMSRemapper.SMapsListNode** _Dest, std.aru* _Al)
	{
		CMSRemapper.SMapsListNode** argument = _First;
		uint count = (uint)((int)((nint)_Last - (nint)_First >> 2) * 4L);
		return (CMSRemapper.SMapsListNode**)((nint)memmove(_Dest, argument, count) + (int)count);
	}

	/// <summary>
	/// Stores *_Val into _Ptr when the slot is non-null. adje does the same for node pointers.
	/// </summary>
	internal static unsafe void adjd(std.arm* self, SMSRemapTable** _Ptr, SMSRemapTable** _Val)
	{
		SMSRemapTable** ptr = _Ptr;
		if (ptr != null)
		{
			*ptr = *_Val;
		}
	}

	internal static unsafe void adje(std.ars* self, CMSRemapper.SMapsListNode** _Ptr, CMSRemapper.SMapsListNode** _Val)
	{
		CMSRemapper.SMapsListNode** ptr = _Ptr;
		if (ptr != null)
		{
			*ptr = *_Val;
		}
	}

	/// <summary>
	/// Guarded copy in the same form as adib.
	/// </summary>
	internal static unsafe void adjf(std.arm* self, SMSRemapTable** _Ptr, SMSRemapTable** _V0)
	{
		SMSRemapTable** ptr;
		SMSRemapTable** ptr2 = ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*ptr = *_V0;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	internal static unsafe void adjg(std.ars* self, CMSRemapper.SMapsListNode** _Ptr, CMSRemapper.SMapsListNode** _V0)
	{
		CMSRemapper.SMapsListNode** ptr;
		CMSRemapper.SMapsListNode** ptr2 = ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*ptr = *_V0;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr2, ptr);
			}
		}
	}

	/// <summary>
	/// Returns null regardless of value.
	/// </summary>
	internal static unsafe SMSRemapTable** adjh(SMSRemapTable** value)
	{
		return null;
	}

	/// <summary>
	/// Same memmove-based copy as adih. The allocator, type hint and tag are not read.
	/// </summary>
	internal static unsafe SMSRemapTable** adji(SMSRemapTable** _First, SMSRemapTable** _Last, SMSRemapTable** _Dest, std.aro* allocator, SMSRemapTable** typeHint, std._Scalar_ptr_iterator_tag tag)
	{
		SMSRemapTable** argument = _First;
		uint count = (uint)((int)((nint)_Last - (nint)_First >> 2) * 4L);
		return (SMSRemapTable**)((nint)memmove(_Dest, argument, count) + (int)count);
	}

	internal static unsafe CMSRemapper.SMapsListNode** adjj(CMSRemapper.SMapsListNode** value)
	{
		return null;
	}

	/// <summary>
	/// Node-pointer counterpart of adji, returning the address just past the copied range.
	/// </summary>
	internal static unsafe CMSRemapper.SMapsListNode** adjk(CMSRemapper.SMapsListNode** _First, CMSRemapper.SMapsListNode** _Last, CMSRemapper.SMapsListNode** _Dest, std.aru* allocator, CMSRemapper.SMapsListNode** typeHint, std._Scalar_ptr_iterator_tag tag)
	{
		CMSRemapper.SMapsListNode** argument = _First;
		uint count = (uint)((int)((nint)_Last - (nint)_First >> 2) * 4L);
		return (CMSRemapper.SMapsListNode**)((nint)memmove(_Dest, argument, count) + (int)count);
	}

	#endregion
}
