/*
 * Drives super-set, program-store and drum-kit-store routines over zeroed unmanaged blocks whose
 * fields are written by byte offset. The database block hangs off the set at +12 and holds four
 * begin, end and capacity lists: samples at +0, relatives at +12, multisamples at +24 and drum
 * samples at +36. Each test fills only the offsets the routine under test reads, then checks the
 * pointers, flags or file bytes it yields.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

public unsafe class StoresAndSuperSetTests
{
	/// <summary>
	/// Zero-filling makes every field a test leaves unset read as 0 or null, which the tests rely
	/// on for absent maps, banks and browsers.
	/// </summary>
	static byte* Alloc(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) p[i] = 0;
		return p;
	}

	// A list of begin, end, capacity end words at p holding the given pointers.
	static void List(byte* p, params int[] items)
	{
		// Items are stored as 4-byte words, and end and capacity both point just past the last
		// item, so the list is full; the extra 4 bytes keep the block non-empty when no items are
		// given.
		int* block = (int*)Alloc(4 * items.Length + 4);
		for (int i = 0; i < items.Length; i++) block[i] = items[i];
		*(int*)p = (int)block;
		*(int*)(p + 4) = (int)(block + items.Length);
		*(int*)(p + 8) = (int)(block + items.Length);
	}

	/// <summary>
	/// A 168-byte multisample record whose 64-bit ID sits at +160, the value zqb hands back.
	/// </summary>
	static byte* Sample(long uid)
	{
		byte* s = Alloc(168);
		*(long*)(s + 160) = uid;
		return s;
	}

	[Fact]
	public void SuperSetDeletesMultisampleAndFindsByIndex()
	{
		byte* set = Alloc(404);
		byte* database = Alloc(48);
		*(int*)(set + 12) = (int)database;
		byte* a = Sample(11), b = Sample(22), c = Sample(33);
		List(database + 24, (int)a, (int)b, (int)c);
		List(database + 36, (int)Sample(44));
		// Removing multisample 1 (b) closes the gap: c moves to index 1 and index 2 falls out of
		// range.
		Module1.zpx((CSuperSET*)set, 1, 0, false);
		Assert.True(Module1.zrv((CSuperSET*)set, 0) == (CPCMExtMultiSample*)a);
		Assert.True(Module1.zrv((CSuperSET*)set, 1) == (CPCMExtMultiSample*)c);
		Assert.True(Module1.zrv((CSuperSET*)set, 2) == null);
		CUID64 uid;
		// zqb copies the ID of the multisample at an index and returns false once the index is
		// past the end.
		Assert.True(Module1.zqb((CSuperSET*)set, 1, &uid));
		Assert.Equal(33L, *(long*)&uid);
		Assert.False(Module1.zqb((CSuperSET*)set, 2, &uid));
		// A negative index becomes a huge unsigned one: nothing is removed.
		Module1.zpx((CSuperSET*)set, -1, 0, false);
		Assert.True(Module1.zrv((CSuperSET*)set, 1) == (CPCMExtMultiSample*)c);
		// zpw removes drum sample 0, the only one, leaving the drum list empty.
		Module1.zpw((CSuperSET*)set, 0, 0, false);
		Assert.True(Module1.zrw((CSuperSET*)set, 0) == null);
	}

	[Fact]
	public void SuperSetPhysicalBanksGiveDataAndSize()
	{
		byte* set = Alloc(404);
		byte* banks = Alloc(32);
		byte* image = Alloc(64);
		// Bank 1: data at image + 8, end at image + 40.
		*(int*)(banks + 16 + 4) = 8;
		*(int*)(banks + 16 + 8) = (int)(image + 40);
		*(int*)(banks + 16 + 12) = (int)image;
		*(int*)(set + 184) = (int)banks;
		*(int*)(set + 188) = (int)(banks + 32);
		// Banks are 16-byte records from +184 to +188; zpo adds the offset word at +4 to the base
		// at +12, giving image + 8. Bank 0 has a null base and bank 2 lies past the end, so both
		// give null.
		Assert.True(Module1.zpo((CSuperSET*)set, 1) == image + 8);
		Assert.True(Module1.zpo((CSuperSET*)set, 0) == null);
		Assert.True(Module1.zpo((CSuperSET*)set, 2) == null);
		// zpp yields 0 while the word at +4 of the set is 0; once it is 1, bank 1 reports 40, the
		// end word minus the base, not minus the data start, which would be 32.
		Assert.Equal(0u, Module1.zpp((CSuperSET*)set, 1));
		*(int*)(set + 4) = 1;
		Assert.Equal(40u, Module1.zpp((CSuperSET*)set, 1));
		Assert.Equal(0u, Module1.zpp((CSuperSET*)set, 2));
	}

	[Fact]
	public void SuperSetBrowserRootFolder()
	{
		byte* set = Alloc(404);
		// With no browser at +220 zro returns null; otherwise it returns the folder pointer stored
		// at +64 of the browser.
		Assert.True(Module1.zro((CSuperSET*)set) == null);
		byte* browser = Alloc(80);
		byte* folder = Alloc(16);
		*(int*)(browser + 64) = (int)folder;
		*(int*)(set + 220) = (int)browser;
		Assert.True(Module1.zro((CSuperSET*)set) == (SoundsBrowserFolder*)folder);
	}

	[Fact]
	public void ProgramStoreMapLifecycle()
	{
		byte* store = Alloc(180);
		// Without a map at +172 the pool counts as empty.
		Assert.True(Module1.IsEmptyPool((ProgramsStore*)store));
		Module1.ResetMap((ProgramsStore*)store);
		byte* map = *(byte**)(store + 172);
		Assert.True(map != null);
		Assert.True(Module1.IsEmptyPool((ProgramsStore*)store));
		// A second ResetMap keeps the existing map rather than making a new one.
		Module1.ResetMap((ProgramsStore*)store);
		Assert.True(*(byte**)(store + 172) == map);
		*(ushort*)(map + 70 + 5 * 2) = 3;
		// Setting entry 5 of the ushort array at map +70 to 3 is enough to make the pool
		// non-empty.
		Assert.False(Module1.IsEmptyPool((ProgramsStore*)store));
		// Destroy marks both the map, at byte 996, and the store, at byte 169; InitPCMInfo with
		// null clears both marks again.
		Module1.Destroy((ProgramsStore*)store);
		Assert.Equal(1, map[996]);
		Assert.Equal(1, store[169]);
		Module1.InitPCMInfo((ProgramsStore*)store, null);
		Assert.Equal(0, map[996]);
		Assert.Equal(0, store[169]);
	}

	[Fact]
	public void DrumKitStoreFindsKitByProtocolAndNumber()
	{
		byte* store = Alloc(180);
		Assert.False(Module1.FindKitInMap((DrumKitsStore*)store, (EMIDIProtocol)0, 1));
		Module1.ResetMap((DrumKitsStore*)store);
		byte* map = *(byte**)(store + 172);
		Assert.True(Module1.IsEmptyPool((DrumKitsStore*)store));
		*(int*)(map + 216 + 25 * 8) = 1234;
		// Kit numbers index 8-byte entries from map +216, and a nonzero first word marks kit 25
		// present for protocol 0, the one this map answers.
		Assert.False(Module1.IsEmptyPool((DrumKitsStore*)store));
		Assert.True(Module1.FindKitInMap((DrumKitsStore*)store, (EMIDIProtocol)0, 25));
		Assert.False(Module1.FindKitInMap((DrumKitsStore*)store, (EMIDIProtocol)0, 24));
		// Number 128 is refused even though nothing is stored for it.
		Assert.False(Module1.FindKitInMap((DrumKitsStore*)store, (EMIDIProtocol)0, 128));
		Assert.False(Module1.FindKitInMap((DrumKitsStore*)store, (EMIDIProtocol)3, 25));
		// A second map linked at +80 answers for its own protocol.
		byte* other = Alloc(1272);
		*(int*)(other + 72) = 3;
		*(int*)(other + 216 + 7 * 8) = 1;
		*(int*)(map + 80) = (int)other;
		Assert.True(Module1.FindKitInMap((DrumKitsStore*)store, (EMIDIProtocol)3, 7));
		Assert.False(Module1.FindKitInMap((DrumKitsStore*)store, (EMIDIProtocol)0, 7));
	}

	[Fact]
	public void ProgramStoreNumbersEntriesByBank()
	{
		// Entry list at +8 (40 entries), super group at +12: banks 4, 6, 9 of 16 positions.
		byte* store = Alloc(180);
		byte* entries = Alloc(12);
		*(int*)entries = 1000;
		*(int*)(entries + 4) = 1000 + 40 * 8;
		*(int*)(store + 8) = (int)entries;
		byte* banks = Alloc(3);
		banks[0] = 4; banks[1] = 6; banks[2] = 9;
		*(uint*)(store + 12) = 4;
		*(uint*)(store + 16) = 9;
		*(uint*)(store + 20) = 16;
		*(int*)(store + 24) = (int)banks;
		*(int*)(store + 28) = (int)(banks + 3);
		*(int*)(store + 84) = 48;
		byte bank, pos;
		// Entries fill the listed banks in order, 16 to a bank: indices 0 to 15 go to bank 4, 16
		// to 31 to bank 6 and 32 to 39 to bank 9, so index 20 is bank 6, position 20 − 16 = 4.
		Module1.GetBankAndPosInBankByIndex((ProgramsStore*)store, 20, &bank, &pos);
		Assert.Equal(6, bank);
		Assert.Equal(4, pos);
		// Index 39 is position 39 − 32 = 7 in bank 9.
		Module1.GetBankAndPosInBankByIndex((ProgramsStore*)store, 39, &bank, &pos);
		Assert.Equal(9, bank);
		Assert.Equal(7, pos);
	}

	/// <summary>
	/// A 116-byte sample record with its bank at +108 and position at +109.
	/// </summary>
	static int Sample(byte bank, byte position) { byte* s = Alloc(116); s[108] = bank; s[109] = position; return (int)s; }
	/// <summary>
	/// A 12-byte relative with its number at +0 and bank at +2.
	/// </summary>
	static int Relative(byte bank, short number) { byte* r = Alloc(12); r[2] = bank; *(short*)r = number; return (int)r; }
	/// <summary>
	/// A 168-byte multisample with its relative count at +156.
	/// </summary>
	static int Multi(byte relatives) { byte* m = Alloc(168); m[156] = relatives; return (int)m; }

	/// <summary>
	/// A 40-byte drum sample with four number slots from +24, all -1 but the second, and its bank
	/// at +32 with bit 7 set.
	/// </summary>
	static int Drum(byte bank, short number)
	{
		byte* d = Alloc(40);
		for (int i = 0; i < 4; i++) *(short*)(d + 24 + i * 2) = -1;
		d[32] = (byte)(bank | 128);
		*(short*)(d + 26) = number;
		return (int)d;
	}

	// Samples 1/5, 1/6, 1/7; multisample 0 names 1/5, multisample 1 names 1/6 and 1/7; the drum
	// sample names 1/6.
	static byte* Set(out int[] samples)
	{
		byte* set = Alloc(404);
		byte* database = Alloc(48);
		*(int*)(set + 12) = (int)database;
		samples = new[] { Sample(1, 5), Sample(1, 6), Sample(1, 7) };
		List(database, samples);
		List(database + 12, Relative(1, 5), Relative(1, 6), Relative(1, 7));
		// The relative counts 1 and 2 are what split the three relatives between the two
		// multisamples.
		List(database + 24, Multi(1), Multi(2));
		List(database + 36, Drum(1, 6));
		return set;
	}

	[Fact]
	public void WritersWriteListsAndBanks()
	{
		byte* set = Set(out _);
		byte* banks = Alloc(16);
		byte* image = Alloc(3);
		image[0] = 9; image[2] = 7;
		*(int*)(banks + 4) = (int)image;
		*(int*)(banks + 8) = 3;
		*(int*)(set + 184) = (int)banks;
		*(int*)(set + 188) = (int)(banks + 16);
		*(int*)(set + 4) = 1;
		string name = Path.GetTempFileName();
		// The path object is laid out like the wide strings in TextTests: character pointer at +0,
		// size at +16 and capacity at +20.
		byte* path = Alloc(24);
		*(IntPtr*)path = Marshal.StringToHGlobalUni(name);
		*(int*)(path + 16) = *(int*)(path + 20) = name.Length;
		Module1.zqc((CSuperSET*)set, (boost.filesystem.path*)path, null);
		byte[] file = File.ReadAllBytes(name);
		// Each list goes out as a 4-byte count and then its records: 3 samples of 116 bytes, 3
		// relatives of 12, 2 multisamples of 168 and 1 drum sample of 40. The bank part follows as
		// two words and the 3 image bytes, 787 bytes in all.
		Assert.Equal(4 + 3 * 116 + 4 + 3 * 12 + 4 + 2 * 168 + 4 + 40 + 4 + 4 + 3, file.Length);
		Assert.Equal(3, BitConverter.ToInt32(file, 0));
		// Byte 109 of the second sample record is its position, 6.
		Assert.Equal(6, file[4 + 116 + 109]);
		// This offset skips the three earlier lists and lands on the drum list's count, 1.
		Assert.Equal(1, BitConverter.ToInt32(file, 4 + 348 + 4 + 36 + 4 + 336));
		// The file ends with a word holding 1, the image size 3 taken from +8 of the bank record,
		// and the image bytes themselves.
		Assert.Equal(new byte[] { 1, 0, 0, 0, 3, 0, 0, 0, 9, 0, 7 }, new ArraySegment<byte>(file, file.Length - 11, 11));
		File.Delete(name);
		// zqd writes the same bytes as zqc for this set.
		Module1.zqd((CSuperSET*)set, (boost.filesystem.path*)path, null);
		Assert.Equal(file, File.ReadAllBytes(name));
		File.Delete(name);
	}

	[Fact]
	public void RunRemovesUnusedSamples()
	{
		byte* set = Set(out int[] samples);
		// Multisample 1 goes with its relatives, without its samples.
		Module1.zpx((CSuperSET*)set, 1, 0, false);
		// Only one relative is left, so index 1 is empty, while the sample list is untouched.
		Assert.True(Module1.zru((CSuperSET*)set, 1) == null);
		Assert.True(Module1.zrt((CSuperSET*)set, 2) == (CPCMExtSample*)samples[2]);
		// zpe keeps 1/6, still named by the drum sample, and drops 1/7, which nothing names.
		Module1.zpe((CSuperSET*)set, null);
		Assert.True(Module1.zrt((CSuperSET*)set, 1) == (CPCMExtSample*)samples[1]);
		Assert.True(Module1.zrt((CSuperSET*)set, 2) == null);
	}

	[Fact]
	public void DeletesTakeOrphanSamplesWhenAsked()
	{
		byte* set = Set(out int[] samples);
		// With the last argument true, the delete also drops samples left unnamed, at once rather
		// than waiting for zpe.
		Module1.zpx((CSuperSET*)set, 1, 0, true);
		// 1/6 is still named by the drum sample, 1/7 by nothing.
		Assert.True(Module1.zrt((CSuperSET*)set, 1) == (CPCMExtSample*)samples[1]);
		Assert.True(Module1.zrt((CSuperSET*)set, 2) == null);
		// Deleting the drum sample leaves 1/6 unnamed, so it goes too, and only 1/5 remains at
		// index 0.
		Module1.zpw((CSuperSET*)set, 0, 0, true);
		Assert.True(Module1.zrt((CSuperSET*)set, 0) == (CPCMExtSample*)samples[0]);
		Assert.True(Module1.zrt((CSuperSET*)set, 1) == null);
		// Multisample 0 names 1/5 through the first relative.
		Module1.zpx((CSuperSET*)set, 0, 0, true);
		Assert.True(Module1.zrt((CSuperSET*)set, 0) == null);
	}
}
