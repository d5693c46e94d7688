/*
 * Checks the mapping between a flat index and a (bank, position) pair within a group whose banks
 * in use form a byte list, each bank holding a fixed number of positions.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class BankNumberingTests
{
	// A group with its super group at +12: banks 4..9 accepted, 16 positions, banks 4, 6, 9 in use.
	static byte* Group()
	{
		// From +12 the layout is: lowest and highest accepted bank, positions per bank, then
		// begin, end and capacity of the in-use bank list, all stored as 32-bit words.
		byte* group = (byte*)Marshal.AllocHGlobal(100);
		for (int i = 0; i < 100; i++) group[i] = 0;
		byte* banks = (byte*)Marshal.AllocHGlobal(3);
		banks[0] = 4; banks[1] = 6; banks[2] = 9;
		*(uint*)(group + 12) = 4;
		*(uint*)(group + 16) = 9;
		*(uint*)(group + 20) = 16;
		*(int*)(group + 24) = (int)banks;
		*(int*)(group + 28) = (int)(banks + 3);
		*(int*)(group + 32) = (int)(banks + 3);
		return group;
	}

	[Fact]
	public void IndexAndBankPositionRoundTrip()
	{
		byte* group = Group();
		byte bank, pos;
		// 37 is 2 × 16 + 5, so it falls in the third bank in use, bank 9, at position 5.
		Module1.IndexToBankPosition((DrariVio.Librarian.lo*)group, 37, &bank, &pos);
		Assert.Equal(9, bank);
		Assert.Equal(5, pos);
		Assert.Equal(37u, Module1.BankPositionToIndex((DrariVio.Librarian.lo*)group, 9, 5));
		// Bank 4 is first in the list, so its position 5 is index 5.
		Assert.Equal(5u, Module1.BankPositionToIndex((DrariVio.Librarian.lo*)group, 4, 5));
	}

	[Fact]
	public void RejectedBanksPositionsAndIndexes()
	{
		byte* group = Group();
		// Bank 5 is in range but not in use; bank 10 is out of range; position 16 is past the bank.
		Assert.Equal(uint.MaxValue, Module1.BankPositionToIndex((DrariVio.Librarian.lo*)group, 5, 0));
		Assert.Equal(uint.MaxValue, Module1.BankPositionToIndex((DrariVio.Librarian.lo*)group, 10, 0));
		Assert.Equal(uint.MaxValue, Module1.BankPositionToIndex((DrariVio.Librarian.lo*)group, 6, 16));
		byte bank, pos;
		// 48 is 3 × 16, one past the last of the three banks, so both outputs become 255.
		Module1.IndexToBankPosition((DrariVio.Librarian.lo*)group, 48, &bank, &pos);
		Assert.Equal(255, bank);
		Assert.Equal(255, pos);
		Module1.IndexToBankPosition((DrariVio.Librarian.lo*)group, uint.MaxValue, &bank, &pos);
		Assert.Equal(255, bank);
	}
}
