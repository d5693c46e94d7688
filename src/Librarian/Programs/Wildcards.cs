using System.Runtime.InteropServices;

// DOS wildcards ('*' any run, '?' any one character). A wildcard is a shared pointer to its
// implementation; the implementation block is: +0 ignore-case flag (byte), +4 pattern length,
// +8 the pattern bytes. No count block is made, so the implementation is never freed.
internal partial class Module1
{
	internal static unsafe void agmg(boost.dos_wildcard* wildcard, sbyte* begin, sbyte* end, [MarshalAs(UnmanagedType.U1)] bool ignore_case)
	{
		int length = (int)(end - begin);
		byte* implementation = (byte*)@new((uint)(length + 8));
		if (implementation == null)
		{
			ayta();
			return;
		}
		*implementation = (byte)(ignore_case ? 1 : 0);
		*(int*)(implementation + 4) = length;
		for (int i = 0; i < length; i++)
		{
			implementation[8 + i] = (byte)begin[i];
		}
		*(int*)wildcard = (int)implementation;
		*(int*)((byte*)wildcard + 4) = 0;
	}

	/// <summary>True when the whole range [first, last) matches the wildcard.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool agni(sbyte* first, sbyte* last, boost.als* implementation, boost.regex_constants._match_flags flags)
	{
		byte* impl = (byte*)implementation;
		bool ignoreCase = *impl != 0;
		byte* pattern = impl + 8;
		int patternLength = *(int*)(impl + 4);
		int textLength = (int)(last - first);
		int p = 0, t = 0, starP = -1, starT = 0;
		while (t < textLength)
		{
			if (p < patternLength && pattern[p] == (byte)'*')
			{
				starP = p++;
				starT = t;
			}
			else if (p < patternLength && (pattern[p] == (byte)'?' || SameChar(pattern[p], (byte)first[t], ignoreCase)))
			{
				p++;
				t++;
			}
			else if (starP >= 0)
			{
				p = starP + 1;
				t = ++starT;
			}
			else
			{
				return false;
			}
		}
		while (p < patternLength && pattern[p] == (byte)'*')
		{
			p++;
		}
		return p == patternLength;
	}

	private static bool SameChar(byte a, byte b, bool ignoreCase)
	{
		if (ignoreCase)
		{
			if (a >= (byte)'a' && a <= (byte)'z') a = (byte)(a - 32);
			if (b >= (byte)'a' && b <= (byte)'z') b = (byte)(b - 32);
		}
		return a == b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool agme(boost.dos_wildcard* wildcard, std.cl* text)
	{
		sbyte* data = StringData(text);
		return agni(data, data + *(uint*)((byte*)text + 16), (boost.als*)(*(int*)wildcard), boost.regex_constants._match_flags.match_default);
	}
}
