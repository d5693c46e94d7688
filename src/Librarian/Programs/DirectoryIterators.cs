using System.Collections.Generic;
using System.Runtime.InteropServices;

// Directory iteration. A directory iterator is a shared pointer to its implementation, whose
// first member is the current directory entry (its path, a wide string, at +0); +40 holds a
// GC handle to the enumerator of the remaining entry paths (0 when none). An iterator whose
// pointer is null is the end iterator.
internal partial class Module1
{
	/// <summary>
	/// Moves to the next entry. With no next entry the enumerator is freed and the iterator
	/// becomes the end iterator.
	/// </summary>
	internal static unsafe void afvy(boost.filesystem.directory_iterator* iterator, boost.system.error_code* ec)
	{
		int implementation = *(int*)iterator;
		if (implementation == 0)
		{
			return;
		}
		int handle = *(int*)(implementation + 40);
		if (handle != 0)
		{
			GCHandle gc = GCHandle.FromIntPtr((System.IntPtr)handle);
			IEnumerator<string> entries = gc.Target as IEnumerator<string>;
			if (entries != null && entries.MoveNext())
			{
				fixed (char* path = entries.Current)
				{
					AssignWideString((std.cx*)implementation, path);
				}
				return;
			}
			gc.Free();
			*(int*)(implementation + 40) = 0;
		}
		int counter = *(int*)((byte*)iterator + 4);
		*(int*)iterator = 0;
		*(int*)((byte*)iterator + 4) = 0;
		if (counter != 0)
		{
			vbt((uint)counter);
		}
	}

	/// <summary>The form called with a literal 0 for the error code.</summary>
	internal static unsafe void afvy(boost.filesystem.directory_iterator* iterator, int ec)
	{
		afvy(iterator, (boost.system.error_code*)ec);
	}

	internal static unsafe void agye(boost.dos_wildcard_wide* dest, boost.dos_wildcard_wide* source)
	{
		SpAssign(dest, source);
	}
}

internal partial class Module1
{
	/// <summary>
	/// Brings a filtered iterator to the next entry its filter accepts. This filter has no test
	/// that can fail, so the entry reached by afvy (or the end) is kept.
	/// </summary>
	internal static unsafe void aaky(boost.ael* iterator)
	{
	}

	/// <summary>
	/// Wildcard-filtered iterator (iterator at 0, wide wildcard at 8): entries are skipped while
	/// the wildcard has an implementation whose pattern the entry's path does not match.
	/// An empty wildcard accepts every entry.
	/// </summary>
	internal static unsafe void aala(boost.aen* iterator)
	{
		while (*(int*)iterator != 0)
		{
			int implementation = *(int*)((byte*)iterator + 8);
			if (implementation == 0 || WideWildcardMatches((char*)(implementation + 8), *(int*)(implementation + 4), *(byte*)implementation != 0, (std.cx*)(*(int*)iterator)))
			{
				return;
			}
			afvy((boost.filesystem.directory_iterator*)iterator, null);
		}
	}

	/// <summary>Matches the file name part of a wide path against a wide DOS wildcard.</summary>
	private static unsafe bool WideWildcardMatches(char* pattern, int patternLength, bool ignoreCase, std.cx* path)
	{
		char* text = *(uint*)((byte*)path + 20) >= 8u ? *(char**)path : (char*)path;
		int length = *(int*)((byte*)path + 16);
		int start = length;
		while (start > 0 && text[start - 1] != '\\' && text[start - 1] != '/')
		{
			start--;
		}
		string name = new string(text, start, length - start);
		string wild = new string(pattern, 0, patternLength);
		string rx = "^" + System.Text.RegularExpressions.Regex.Escape(wild).Replace("\\*", ".*").Replace("\\?", ".") + "$";
		return System.Text.RegularExpressions.Regex.IsMatch(name, rx, ignoreCase ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None);
	}
}
