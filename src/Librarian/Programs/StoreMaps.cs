using System.Runtime.InteropServices;
using DrariVio.Librarian;

// Variations maps (1000 bytes) and drum kit maps (1272 bytes) held by the program and drum kit
// stores at store + 172, and the store checks that use them.
internal partial class Module1
{
	/// <summary>Undoes adss: the map is in use again (flag at 996 cleared).</summary>
	internal static unsafe void adst(uint map)
	{
		*((byte*)map + 996) = 0;
	}

	/// <summary>A variations map is empty while all 128 start slots at 70 are 0xFFFF.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adtc(uint map)
	{
		for (int i = 0; i < 128; i++)
		{
			if (*(ushort*)((byte*)map + 70 + i * 2) != ushort.MaxValue)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Constructs a variations map in the 1000-byte block: all zero, every start slot at 70 set
	/// to 0xFFFF (unused) and every length byte at 326 to 0xFF.
	/// </summary>
	internal static unsafe VariationsMap* adsf(VariationsMap* map, ProgramsStore* store)
	{
		byte* p = (byte*)map;
		for (int i = 0; i < 1000; i++)
		{
			p[i] = 0;
		}
		for (int i = 0; i < 128; i++)
		{
			*(ushort*)(p + 70 + i * 2) = ushort.MaxValue;
			p[326 + i] = 0xFF;
		}
		return map;
	}

	/// <summary>Undoes adxc: clears the flag at 1268 on the map and on each linked map at +80.</summary>
	internal static unsafe void adxd(uint map)
	{
		for (byte* m = (byte*)map; m != null; m = *(byte**)(m + 80))
		{
			m[1268] = 0;
		}
	}

	/// <summary>A drum kit map is empty while none of its 128 entries at 216 holds a kit.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adxe(uint map)
	{
		for (int i = 0; i < 128; i++)
		{
			if (*(int*)((byte*)map + 216 + i * 8) != 0)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>Constructs an empty drum kit map in the 1272-byte block.</summary>
	internal static unsafe DrumKitsMap* adwg(DrumKitsMap* map, DrumKitsStore* store)
	{
		byte* p = (byte*)map;
		for (int i = 0; i < 1272; i++)
		{
			p[i] = 0;
		}
		return map;
	}

	/// <summary>
	/// The store's map (held at +172) or the map linked from it at +80 whose protocol (+72) is
	/// the one asked for; null when none is.
	/// </summary>
	internal static unsafe DrumKitsMap* ahsp(DrumKitsStore* store, EMIDIProtocol protocol)
	{
		for (byte* m = *(byte**)((byte*)store + 172); m != null; m = *(byte**)(m + 80))
		{
			if (*(int*)(m + 72) == (int)protocol)
			{
				return (DrumKitsMap*)m;
			}
		}
		return null;
	}

	/// <summary>True when program number 0..127 has a kit in the map's entry table at 216.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adww(DrumKitsMap* map, int programNumber)
	{
		if ((uint)programNumber > 127u)
		{
			return false;
		}
		return *(int*)((byte*)map + 216 + programNumber * 8) != 0;
	}

	/// <summary>
	/// True when the store is full (entry count equals the capacity at +84), so that its last
	/// entry sits at the last position of the last bank.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ahkt(ProgramsStore* store)
	{
		int entries = *(int*)((byte*)store + 8);
		int count = (*(int*)(entries + 4) - *(int*)entries) >> 3;
		return count == *(int*)((byte*)store + 84);
	}
}
