using System.Runtime.InteropServices;
using DrariVio.Librarian;
using Xunit;

public unsafe class PerformanceVersionTests
{
	// A kind 7 item whose chunk (data at 4, version at 17, size at 20) carries a newest-layout
	// record with every byte 9.
	static byte* Load(byte chunkVersion)
	{
		byte* payload = (byte*)Marshal.AllocHGlobal(39688);
		for (int i = 0; i < 39688; i++) payload[i] = 9;
		byte* chunk = (byte*)Marshal.AllocHGlobal(324), item = chunk + 64, context = chunk + 164;
		for (int i = 0; i < 324; i++) chunk[i] = 0;
		*(int*)(chunk + 4) = (int)payload;
		chunk[17] = chunkVersion;
		*(uint*)(chunk + 20) = 39688u;
		item[28] = 7;
		*(int*)(item + 84) = (int)chunk;
		*(int*)(context + 148) = 3;
		byte* perf = (byte*)DrariVio.Librarian.Module1.LoadPerformanceStorage((ChunkedFileReaderItem*)item, (CProductVersion*)context);
		return (byte*)*(int*)(perf + 68);
	}

	[Fact]
	public void VersionZeroBringsStyleAndRealTimeTracksUpToDate()
	{
		byte* v0 = Load(0), v1 = Load(1);
		// The first drum family of style track 0 (180 + 608 + 68) and of the last real-time
		// record's track 3 (3072 + 4 * 1664 + 556 + 3 * 260 + 68) get their defaults, and the
		// style's version byte (180 + 2876) is set to kpf.
		Assert.Equal(127, v0[856]);
		Assert.Equal(127, v0[11132]);
		Assert.Equal(global::Module1.kpf, v0[3056]);
		Assert.Equal(9, v1[856]);
		Assert.Equal(9, v1[11132]);
		Assert.Equal(9, v1[3056]);
	}
}
