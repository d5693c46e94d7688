using System.Runtime.InteropServices;
using DrariVio.Librarian;

// Physical banks, 16 bytes: +0 type, +4 data block (0 when the bank has none), +8 size,
// +12 base 0. GetPhysicalBankData gives base + block and GetPhysicalBankSize gives
// size - base, so with base 0 they give the block and its size.
internal partial class Module1
{
	/// <summary>Sets the type and gives the bank a zeroed block of Size bytes (none for 0).</summary>
	internal static unsafe void agdj(CPhysicalBank* bank, EPhysicalBankType Type, uint Size)
	{
		int block = *(int*)((byte*)bank + 4);
		if (block != 0)
		{
			delete((void*)block);
		}
		*(int*)bank = (int)Type;
		*(int*)((byte*)bank + 4) = 0;
		*(int*)((byte*)bank + 8) = 0;
		*(int*)((byte*)bank + 12) = 0;
		if (Size != 0u)
		{
			byte* data = (byte*)@new(Size);
			if (data == null)
			{
				ayta();
				return;
			}
			for (uint i = 0u; i < Size; i++)
			{
				data[i] = 0;
			}
			*(int*)((byte*)bank + 4) = (int)data;
			*(int*)((byte*)bank + 8) = (int)Size;
		}
	}

	/// <summary>
	/// Binds the bank to its image file: unless the bank is empty, as much of the file as fits is
	/// read into the bank's data. A missing file leaves the data zeroed.
	/// </summary>
	internal static unsafe void agdk(CPhysicalBank* bank, std.cl* rImgFileName, CPhysicalBank.EEndianStyle Endian, [MarshalAs(UnmanagedType.U1)] bool isEmpty, int unused)
	{
		if (isEmpty)
		{
			return;
		}
		string path = new string(StringData(rImgFileName), 0, *(int*)((byte*)rImgFileName + 16));
		if (!System.IO.File.Exists(path))
		{
			return;
		}
		byte[] bytes = System.IO.File.ReadAllBytes(path);
		byte* data = GetPhysicalBankData(bank);
		uint size = GetPhysicalBankSize(bank);
		for (uint i = 0u; i < size && i < (uint)bytes.Length; i++)
		{
			data[i] = bytes[i];
		}
	}

	/// <summary>Two banks are equal when type, size and data bytes all match.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool azdl(CPhysicalBank* bank, CPhysicalBank* pOther)
	{
		uint size = GetPhysicalBankSize(bank);
		if (*(int*)bank != *(int*)pOther || size != GetPhysicalBankSize(pOther))
		{
			return false;
		}
		byte* a = GetPhysicalBankData(bank);
		byte* b = GetPhysicalBankData(pOther);
		for (uint i = 0u; i < size; i++)
		{
			if (a[i] != b[i])
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe void aaps(CPhysicalBank* _First, uint _Count, std.afn* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (uint i = 0u; i < _Count; i++)
		{
			ConstructPhysicalBank((CPhysicalBank*)((byte*)_First + i * 16));
		}
	}

	internal static unsafe byte* agdh(int bank)
	{
		return GetPhysicalBankData((CPhysicalBank*)bank);
	}

	internal static unsafe uint agdi(int bank)
	{
		return GetPhysicalBankSize((CPhysicalBank*)bank);
	}
}
