using System;
using System.IO;
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

public unsafe class L2SuperSetDatabaseTests
{
	static byte* Alloc(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) p[i] = 0;
		return p;
	}

	static void List(byte* p, params int[] items)
	{
		int* block = (int*)Alloc(4 * items.Length + 4);
		for (int i = 0; i < items.Length; i++) block[i] = items[i];
		*(int*)p = (int)block;
		*(int*)(p + 4) = *(int*)(p + 8) = (int)(block + items.Length);
	}

	static int Sample(byte bank, byte position) { byte* s = Alloc(116); s[108] = bank; s[109] = position; return (int)s; }
	static int Relative(byte bank, short number) { byte* r = Alloc(12); r[2] = bank; *(short*)r = number; return (int)r; }
	static int Multi(byte relatives) { byte* m = Alloc(168); m[156] = relatives; return (int)m; }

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
		byte* path = Alloc(24);
		*(IntPtr*)path = Marshal.StringToHGlobalUni(name);
		*(int*)(path + 16) = *(int*)(path + 20) = name.Length;
		Module1.zqc((CSuperSET*)set, (boost.filesystem.path*)path, null);
		byte[] file = File.ReadAllBytes(name);
		Assert.Equal(4 + 3 * 116 + 4 + 3 * 12 + 4 + 2 * 168 + 4 + 40 + 4 + 4 + 3, file.Length);
		Assert.Equal(3, BitConverter.ToInt32(file, 0));
		Assert.Equal(6, file[4 + 116 + 109]);
		Assert.Equal(1, BitConverter.ToInt32(file, 4 + 348 + 4 + 36 + 4 + 336));
		Assert.Equal(new byte[] { 1, 0, 0, 0, 3, 0, 0, 0, 9, 0, 7 }, new ArraySegment<byte>(file, file.Length - 11, 11));
		File.Delete(name);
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
		Assert.True(Module1.zru((CSuperSET*)set, 1) == null);
		Assert.True(Module1.zrt((CSuperSET*)set, 2) == (CPCMExtSample*)samples[2]);
		Module1.zpe((CSuperSET*)set, null);
		Assert.True(Module1.zrt((CSuperSET*)set, 1) == (CPCMExtSample*)samples[1]);
		Assert.True(Module1.zrt((CSuperSET*)set, 2) == null);
	}

	[Fact]
	public void DeletesTakeOrphanSamplesWhenAsked()
	{
		byte* set = Set(out int[] samples);
		Module1.zpx((CSuperSET*)set, 1, 0, true);
		// 1/6 is still named by the drum sample, 1/7 by nothing.
		Assert.True(Module1.zrt((CSuperSET*)set, 1) == (CPCMExtSample*)samples[1]);
		Assert.True(Module1.zrt((CSuperSET*)set, 2) == null);
		Module1.zpw((CSuperSET*)set, 0, 0, true);
		Assert.True(Module1.zrt((CSuperSET*)set, 0) == (CPCMExtSample*)samples[0]);
		Assert.True(Module1.zrt((CSuperSET*)set, 1) == null);
		// Multisample 0 names 1/5 through the first relative.
		Module1.zpx((CSuperSET*)set, 0, 0, true);
		Assert.True(Module1.zrt((CSuperSET*)set, 0) == null);
	}
}
