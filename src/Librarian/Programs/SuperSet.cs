using System.Runtime.InteropServices;
using DrariVio.Librarian;

// The sample database a SuperSET keeps at +12 (passed on as an int): four lists (begin, end,
// capacity end) of element pointers:
//   +0 extended samples, +12 relative samples, +24 extended multisamples, +36 drum samples.
// An extended multisample is a multisample (UpdateExtMultiSample) with its 64-bit UID at +160 (aigg).
// A multisample's relative samples (its count at +156, see UpdateMultiSampleCount) follow those of
// the multisamples before it in the relative list. A sample is named by bank and number: a relative
// by its bank (+2) and number (+0), a drum sample by its bank (+32, low 7 bits) and its four
// numbers at +24; the extended sample so named is the one placed at that bank (+108) and
// position (+109).
internal partial class Module1
{
	private static unsafe int DatabaseItem(int database, int list, uint index)
	{
		int begin = *(int*)(database + list);
		int end = *(int*)(database + list + 4);
		if (index >= (uint)((end - begin) >> 2))
		{
			return 0;
		}
		return *(int*)(begin + (int)index * 4);
	}

	private static unsafe void DatabaseErase(int database, int list, uint index)
	{
		int begin = *(int*)(database + list);
		int end = *(int*)(database + list + 4);
		uint count = (uint)((end - begin) >> 2);
		if (index >= count)
		{
			return;
		}
		int at = begin + (int)index * 4;
		memmove((void*)at, (void*)(at + 4), (uint)(end - at - 4));
		*(int*)(database + list + 4) = end - 4;
	}

	internal static unsafe CPCMExtSample* abbj(int database, uint Idx) { return (CPCMExtSample*)DatabaseItem(database, 0, Idx); }
	internal static unsafe CPCMSampleRelative* abbk(int database, uint Idx) { return (CPCMSampleRelative*)DatabaseItem(database, 12, Idx); }
	internal static unsafe CPCMExtMultiSample* abbl(int database, uint Idx) { return (CPCMExtMultiSample*)DatabaseItem(database, 24, Idx); }
	internal static unsafe CPCMExtDrumSample* abbm(int database, uint Idx) { return (CPCMExtDrumSample*)DatabaseItem(database, 36, Idx); }

	private static unsafe uint DatabaseCount(int database, int list)
	{
		return (uint)((*(int*)(database + list + 4) - *(int*)(database + list)) >> 2);
	}

	/// <summary>True when a relative sample or a drum sample of the database names bank/number.</summary>
	private static unsafe bool SampleInUse(int database, int bank, int number)
	{
		for (uint i = 0u; i < DatabaseCount(database, 12); i++)
		{
			byte* relative = (byte*)DatabaseItem(database, 12, i);
			if (relative[2] == bank && *(short*)relative == number)
			{
				return true;
			}
		}
		for (uint i = 0u; i < DatabaseCount(database, 36); i++)
		{
			byte* drum = (byte*)DatabaseItem(database, 36, i);
			for (int slot = 0; slot < 4; slot++)
			{
				if ((drum[32] & 127) == bank && *(short*)(drum + 24 + slot * 2) == number)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Removes the extended samples that nothing in the database names any more: every such
	/// sample when bank is -1, else the one placed at bank/number.
	/// </summary>
	private static unsafe void EraseOrphanSamples(int database, int bank, int number)
	{
		for (uint i = DatabaseCount(database, 0); i-- > 0u;)
		{
			byte* sample = (byte*)DatabaseItem(database, 0, i);
			if ((bank < 0 || (sample[108] == bank && sample[109] == number)) && !SampleInUse(database, sample[108], sample[109]))
			{
				DatabaseErase(database, 0, i);
			}
		}
	}

	/// <summary>
	/// Removes drum sample iDelDS from the list; the pointers after it move up. With
	/// deleteOrphanSamples the samples it named that nothing else names go too.
	/// </summary>
	internal static unsafe void abdi(int database, uint iDelDS, [MarshalAs(UnmanagedType.U1)] bool deleteOrphanSamples)
	{
		byte* drum = (byte*)DatabaseItem(database, 36, iDelDS);
		DatabaseErase(database, 36, iDelDS);
		if (drum != null && deleteOrphanSamples)
		{
			for (int slot = 0; slot < 4; slot++)
			{
				EraseOrphanSamples(database, drum[32] & 127, *(short*)(drum + 24 + slot * 2));
			}
		}
	}

	/// <summary>
	/// Removes multisample iDelMS and its relative samples from their lists; the pointers after
	/// them move up. With deleteOrphanSamples the samples they named that nothing else names go too.
	/// </summary>
	internal static unsafe void abdj(int database, uint iDelMS, [MarshalAs(UnmanagedType.U1)] bool deleteOrphanSamples)
	{
		byte* multiSample = (byte*)DatabaseItem(database, 24, iDelMS);
		if (multiSample == null)
		{
			return;
		}
		uint first = 0u;
		for (uint i = 0u; i < iDelMS; i++)
		{
			first += *((byte*)DatabaseItem(database, 24, i) + 156);
		}
		DatabaseErase(database, 24, iDelMS);
		int[] relatives = new int[multiSample[156]];
		for (int k = 0; k < relatives.Length; k++)
		{
			relatives[k] = DatabaseItem(database, 12, first);
			DatabaseErase(database, 12, first);
		}
		for (int k = 0; k < relatives.Length && deleteOrphanSamples; k++)
		{
			if (relatives[k] != 0)
			{
				EraseOrphanSamples(database, *((byte*)relatives[k] + 2), *(short*)relatives[k]);
			}
		}
	}

	/// <summary>Copies the UID of multisample Idx into *rUID; false when there is no such multisample.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool abcx(int database, uint Idx, CUID64* rUID)
	{
		int item = DatabaseItem(database, 24, Idx);
		if (item == 0)
		{
			return false;
		}
		*(long*)rUID = *(long*)(item + 160);
		return true;
	}

	/// <summary>zpe's run: removes every extended sample that nothing in the database names.</summary>
	internal static unsafe void abcl(int database, DrariVio.Stash.IProgressUIListener* pProgress)
	{
		EraseOrphanSamples(database, -1, 0);
	}

	/// <summary>
	/// Writes the set to OutFile: each list of the database in order (extended samples 116 bytes,
	/// relative samples 12, extended multisamples 168: the 160-byte multisample and the UID aigg
	/// keeps after it, drum samples 40) as a 32-bit count and its records, then the physical banks
	/// as a 32-bit count and, for each, the size zpp gives and the bytes zpo gives.
	/// </summary>
	internal static unsafe void abbu(int database, boost.filesystem.path* OutFile, CSuperSET* superSet, DrariVio.Stash.IProgressUIListener* pUI)
	{
		int[] sizes = { 116, 12, 168, 40 };
		using (var file = new System.IO.BinaryWriter(System.IO.File.Create(WideText((std.cx*)OutFile))))
		{
			for (int list = 0; list < 4; list++)
			{
				uint count = DatabaseCount(database, list * 12);
				file.Write(count);
				for (uint i = 0u; i < count; i++)
				{
					byte* record = (byte*)DatabaseItem(database, list * 12, i);
					for (int b = 0; b < sizes[list]; b++)
					{
						file.Write(record[b]);
					}
				}
			}
			uint banks = (uint)((*(int*)((byte*)superSet + 188) - *(int*)((byte*)superSet + 184)) >> 4);
			file.Write(banks);
			for (uint bank = 0u; bank < banks; bank++)
			{
				uint size = zpp(superSet, bank);
				byte* data = zpo(superSet, bank);
				file.Write(size);
				for (uint b = 0u; b < size; b++)
				{
					file.Write(data[b]);
				}
			}
		}
	}

	/// <summary>The second writer: nothing in the code tells it from abbu, so it writes the same file.</summary>
	internal static unsafe void abbx(int database, boost.filesystem.path* OutFile, CSuperSET* superSet, DrariVio.Stash.IProgressUIListener* pUI)
	{
		abbu(database, OutFile, superSet, pUI);
	}

	/// <summary>The browser's style, kept at +68 after its root folder at +64.</summary>
	internal static unsafe ESoundsBrowserStyle aegl(uint browser)
	{
		return (ESoundsBrowserStyle)(*(int*)((byte*)browser + 68));
	}

	/// <summary>Keeps the first NewSize entries of the group's entry list and releases the rest.</summary>
	internal static unsafe void aaeo(lo* group, uint NewSize)
	{
		int list = *(int*)((byte*)group + 8);
		int begin = *(int*)list;
		int end = *(int*)(list + 4);
		int newEnd = begin + (int)NewSize * 8;
		if (newEnd >= end)
		{
			return;
		}
		for (int p = newEnd; p != end; p += 8)
		{
			int counter = *(int*)(p + 4);
			if (counter != 0)
			{
				vbt((uint)counter);
			}
		}
		*(int*)(list + 4) = newEnd;
	}
}
