/*
 * Checks the set name of a type 3 song entry, reached through its style performance: admo writes
 * the name, admn reads it into a wide string, and admm, admn and admr all answer false once the
 * performance's pointer at 64 is cleared. Entry chains the song entry at 384 to the performance
 * storage, and that storage at 64 to the record that asmf initialises.
 */
using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

public unsafe class SetNameTests
{
	static byte* Zeroed(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) p[i] = 0;
		return p;
	}

	/// <summary>
	/// Builds an inline wide string: up to seven chars in the first 16 bytes, length at 16 and
	/// capacity 7 at 20; Text reads the chars inline, so it fits only strings built this way.
	/// </summary>
	static std.cx* Wide(string text)
	{
		byte* s = Zeroed(24);
		for (int i = 0; i < text.Length; i++) ((char*)s)[i] = text[i];
		*(uint*)(s + 16) = (uint)text.Length;
		*(uint*)(s + 20) = 7u;
		return (std.cx*)s;
	}

	static string Text(std.cx* s) => new string((char*)s, 0, (int)*(uint*)((byte*)s + 16));

	// A type 3 song entry whose style performance holds a middle-layout record built by asmf.
	static SingleSBSongStorage* Entry(out byte* perf, out byte* data)
	{
		perf = Zeroed(72);
		// The record pointer goes at 64, where a kind 7 storage keeps the middle layout;
		// SongHandleTests puts the newest layout at 68.
		perf[28] = 7;
		data = Zeroed(36328);
		Module1.asmf((DrariVio.Z104A.V1_00.XFoMan.CPerformanceData*)data);
		*(int*)(perf + 64) = (int)data;
		byte* entry = Zeroed(392);
		entry[52] = 3;
		*(int*)(entry + 384) = (int)perf;
		return (SingleSBSongStorage*)entry;
	}

	[Fact]
	public void SetNameWrittenIsReadBack()
	{
		SingleSBSongStorage* song = Entry(out byte* perf, out byte* data);
		Assert.True(Module1.admm(song));
		Module1.admo(song, Wide("MySet"));
		std.cx* read = Wide("old");
		Assert.True(Module1.admn(song, read));
		Assert.Equal("MySet", Text(read));
		// Writing the name also sets byte 49 of the performance storage.
		Assert.Equal(1, perf[49]);
		// The record after STS 0..3 (2688 + 4 * 1568), name at 4 of its general info.
		Assert.Equal((byte)'M', data[8964]);
	}

	[Fact]
	public void FlagAndMissingLayoutOrType()
	{
		SingleSBSongStorage* song = Entry(out byte* perf, out byte* data);
		Assert.False(Module1.admr(song));
		*(int*)(data + 8960 + 40) = 1;
		Assert.True(Module1.admr(song));
		// A black box keeps no SET: nothing is read or written.
		*(int*)(perf + 64) = 0;
		std.cx* read = Wide("keep");
		Assert.False(Module1.admm(song));
		Assert.False(Module1.admn(song, read));
		Assert.Equal("keep", Text(read));
		Assert.False(Module1.admr(song));
	}
}
