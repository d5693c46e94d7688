using System.Runtime.InteropServices;
using DrariVio.Librarian;

// The sample database a SuperSET keeps at +12 (passed on as an int): four lists (begin, end,
// capacity end) of element pointers:
//   +0 extended samples, +12 relative samples, +24 extended multisamples, +36 drum samples.
// An extended multisample or drum sample keeps its 64-bit UID at +0.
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

	/// <summary>Removes drum sample iDelDS from the list; the pointers after it move up.</summary>
	internal static unsafe void abdi(int database, uint iDelDS, [MarshalAs(UnmanagedType.U1)] bool deleteOrphanSamples)
	{
		DatabaseErase(database, 36, iDelDS);
	}

	/// <summary>Removes multisample iDelMS from the list; the pointers after it move up.</summary>
	internal static unsafe void abdj(int database, uint iDelMS, [MarshalAs(UnmanagedType.U1)] bool deleteOrphanSamples)
	{
		DatabaseErase(database, 24, iDelMS);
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
		*(long*)rUID = *(long*)item;
		return true;
	}

	// abcl, abbu and abbx are left without work: nothing in the code shows what the database
	// does for them (zpe's run, or the two file writers).
	internal static unsafe void abcl(int database, DrariVio.Stash.IProgressUIListener* pProgress)
	{
	}

	internal static unsafe void abbu(int database, boost.filesystem.path* OutFile, CSuperSET* superSet, DrariVio.Stash.IProgressUIListener* pUI)
	{
	}

	internal static unsafe void abbx(int database, boost.filesystem.path* OutFile, CSuperSET* superSet, DrariVio.Stash.IProgressUIListener* pUI)
	{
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
