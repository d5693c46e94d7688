using System.Runtime.InteropServices;

// The super group: the bank numbering part of a group (lo, lq, lr, lx), at offset 12 of the group.
// Layout used here (the group's numbering mode follows at group + 80, its capacity at group + 84):
//   +0  first bank number the group accepts (uint)
//   +4  last bank number the group accepts (uint)
//   +8  positions per bank (uint)
//   +12 begin, +16 end, +20 capacity end of a byte list: the bank numbers in use, in order
internal partial class Module1
{
	/// <summary>Positions per bank.</summary>
	internal static unsafe uint wfo(CSuperGroup* superGroup)
	{
		return *(uint*)((byte*)superGroup + 8);
	}

	/// <summary>Number of banks in use.</summary>
	internal static unsafe uint wfu(CSuperGroup* superGroup)
	{
		return (uint)(*(int*)((byte*)superGroup + 16) - *(int*)((byte*)superGroup + 12));
	}

	/// <summary>Bank number of the bank at ordinal BankIndex.</summary>
	internal static unsafe uint wfw(CSuperGroup* superGroup, int BankIndex)
	{
		return *(byte*)(*(int*)((byte*)superGroup + 12) + BankIndex);
	}

	/// <summary>True when AbsBank lies in the range of bank numbers the group accepts.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool wfx(CSuperGroup* superGroup, uint AbsBank)
	{
		return *(uint*)superGroup <= AbsBank && AbsBank <= *(uint*)((byte*)superGroup + 4);
	}

	/// <summary>Ordinal of bank number Bank among the banks in use, or -1 when it is not in use.</summary>
	internal static unsafe int wfv(CSuperGroup* superGroup, byte Bank)
	{
		byte* begin = *(byte**)((byte*)superGroup + 12);
		byte* end = *(byte**)((byte*)superGroup + 16);
		for (byte* p = begin; p < end; p++)
		{
			if (*p == Bank)
			{
				return (int)(p - begin);
			}
		}
		return -1;
	}
}
