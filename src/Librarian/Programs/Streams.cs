using DrariVio.Stash;

// Open tag records (52 bytes: string at 0, byte at 24, string at 28) and the stream helpers
// the PCM program file calls.
internal partial class Module1
{
	/// <summary>Destroys an open tag record; bit 0 of flags also frees it.</summary>
	internal static unsafe void* alni(SOpenTagInfo* info, uint flags)
	{
		uvs((std.cl*)((byte*)info + 28), true, 0u);
		uvs((std.cl*)info, true, 0u);
		if ((flags & 1u) != 0u)
		{
			delete(info);
		}
		return info;
	}

	/// <summary>The file stream's inner basic_filebuf (at +96) closes the file it opened.</summary>
	internal static unsafe void alkp(std.aim* fileBuffer)
	{
		vfg((std.jb*)fileBuffer);
	}

	// yal and ybv (string buffer reset and fill: only azca reaches them, and nothing calls azca),
	// aevf (PCM reload from a source the storage does not name) and aaom (path from a source
	// type nothing constructs) are left without work: no code shows the layouts they act on.

	internal static unsafe void yal(std.xv* stream)
	{
	}

	internal static unsafe void ybv(std.xv* stream, sbyte* chars, uint length, int mode)
	{
	}

	internal static unsafe void aevf(DrariVio.Librarian.SinglePCMDataStorage* storage, int buffer, uint size)
	{
	}

	internal static unsafe boost.filesystem.path* aaom(boost.filesystem.path* path, g.vq* source, std.cm* codecvt)
	{
		return path;
	}
}
