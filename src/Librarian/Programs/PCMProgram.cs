using System.Runtime.InteropServices;

// Members of the PCM program editor and of the multisample/drum-sample bank sync.
// A program is a 332-byte header (oscillator count in the low 6 bits of byte 306, see alif)
// followed by its 204-byte oscillators; a drum kit keeps its parts from offset 3100.
// IMSBank, as used here, is one node of the chain of multisample banks that starts at
// pStartMSBank:
//   +0 next bank (IMSBank*), +4 bank number (byte), +6 multisample count (ushort),
//   +8 drum sample count (ushort)
internal partial class Module1
{
	/// <summary>
	/// Sets one modulation source byte of the edited program. Bit (7 - NewSource) of AllowedMask
	/// tells whether NewSource may be used there, so source 0 is bit 7. A source outside the mask,
	/// or an editor with no program, leaves the byte unchanged and gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alhs(CPCMProgramEditor* editor, byte* pSource, byte NewSource, int AllowedMask)
	{
		if (*(int*)editor == 0)
		{
			return false;
		}
		if (NewSource > 7 || (AllowedMask & (128 >> NewSource)) == 0)
		{
			return false;
		}
		*pSource = NewSource;
		return true;
	}

	/// <summary>Oscillator OscIndex of a program: 204-byte oscillators after the 332-byte header.</summary>
	internal static unsafe CPCMOsc* aayl(CPCMProgram* program, byte OscIndex)
	{
		return (CPCMOsc*)((byte*)program + 332 + OscIndex * 204);
	}

	internal static unsafe CPCMDrumKit.CPart* adds(CPCMDrumKit* drumKit, int PartIndex)
	{
		return GetDrumKitPart(drumKit, PartIndex);
	}

	private static unsafe IMSBank* FindMSBank(IMSBank* pStartMSBank, byte BankNumber)
	{
		for (IMSBank* bank = pStartMSBank; bank != null; bank = *(IMSBank**)bank)
		{
			if (*((byte*)bank + 4) == BankNumber)
			{
				return bank;
			}
		}
		return null;
	}

	/// <summary>
	/// A multisample (bank byte at 12, number at 8) is in sync when its bank is in the chain and
	/// its number is below that bank's multisample count.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool aoqb(CPCMOsc.CMultiSample* rMS, IMSBank* pStartMSBank, EMSMap eSourceMSMap)
	{
		IMSBank* bank = FindMSBank(pStartMSBank, *((byte*)rMS + 12));
		return bank != null && *(ushort*)((byte*)rMS + 8) < *(ushort*)((byte*)bank + 6);
	}

	/// <summary>
	/// A drum part (bank byte at 0, drum sample number at 2) is in sync when its bank is in the
	/// chain and its number is below that bank's drum sample count.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool alji(CPCMDrumKit.CPart* pPart, IMSBank* pStartMSBank, [MarshalAs(UnmanagedType.U1)] bool IsExt, EMSMap eSourceMSMap)
	{
		IMSBank* bank = FindMSBank(pStartMSBank, *(byte*)pPart);
		return bank != null && *(ushort*)((byte*)pPart + 2) < *(ushort*)((byte*)bank + 8);
	}

	/// <summary>
	/// Multisample number a reference falls back to, in bank 0, when it cannot be synced: 0, the
	/// number aoqa and aljh reset to, for every map (README: what the code does not show).
	/// </summary>
	internal static ushort aliq(EMSMap eSourceMSMap)
	{
		return 0;
	}

	/// <summary>Drum sample counterpart of aliq.</summary>
	internal static ushort alir(EMSMap eSourceMSMap)
	{
		return 0;
	}

	/// <summary>
	/// Drops a multisample reference whose bank is not in the chain: it goes back to bank 0,
	/// number 0.
	/// </summary>
	internal static unsafe void aoqa(CPCMOsc.CMultiSample* rMS, IMSBank* pStartMSBank)
	{
		if (*((byte*)rMS + 12) != 0 && FindMSBank(pStartMSBank, *((byte*)rMS + 12)) == null)
		{
			*((byte*)rMS + 12) = 0;
			*(short*)((byte*)rMS + 8) = 0;
		}
	}

	/// <summary>Drum part counterpart of aoqa.</summary>
	internal static unsafe void aljj(CPCMDrumKit.CExtPart* pPart, IMSBank* pStartMSBank)
	{
		if (*(byte*)pPart != 0 && FindMSBank(pStartMSBank, *(byte*)pPart) == null)
		{
			*(byte*)pPart = 0;
			*(short*)((byte*)pPart + 2) = 0;
		}
	}
}

internal partial class Module1
{
	internal static unsafe void aopm(CPCMOsc.CPitchEG* pitchEG)
	{
		InitPitchEG(pitchEG);
	}

	/// <summary>Takes nothing and gives nothing: the part reset needs no work from it.</summary>
	internal static void aoqt()
	{
	}
}
