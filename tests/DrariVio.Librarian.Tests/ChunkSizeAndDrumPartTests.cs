/*
 * Tests program chunk sizes computed from a program's oscillator count, file format and drum-kit
 * part count, the drum kit's parts word and part fields, and a sample's conversion between word
 * and byte addresses. Drum-kit sizes add to the program size, so each expected sum reads as
 * oscillators × per-oscillator size + fixed size, plus parts × per-part size + kit block.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ChunkSizeAndDrumPartTests
{
	static byte* Alloc(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) p[i] = 0;
		return p;
	}

	[Fact]
	public void ChunkSizeByFormatOscillatorsAndDrumParts()
	{
		byte* io = Alloc(24);
		Module1.ConstructChunkIO((CPCMProgramChunkIO*)io, false);
		byte* data = Alloc(4096);
		data[306] = 0x42; // two oscillators; the bits above the low 6 do not count
		// Format 7 gives 152 bytes per oscillator plus 74: 2 × 152 + 74 = 378.
		Assert.Equal(2u * 152u + 74u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 7, 0, 0));
		// The chunk IO keeps the data pointer it was last given at byte 20.
		Assert.Equal((int)data, *(int*)(io + 20));
		Assert.Equal(2u * 198u + 313u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 16, 5, 0));
		// A nonzero last argument gives size 0, as does null data.
		Assert.Equal(0u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 7, 0, 1));
		Assert.Equal(0u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, null, 7, 0, 0));
		// A drum kit: format 0 adds a flat block, later formats a block per part.
		data[0] = 2;
		*(ushort*)(data + 3096) = 0x800A;
		// The parts word 0x800A gives 10 parts, with the top bit not counted; format 7 adds a flat
		// 4096 whatever the count.
		Assert.Equal(2u * 152u + 74u + 4096u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 7, 0, 0));
		// Format 16 variant 5 gives 2 × 198 + 313 + 10 × 24 + 2563 = 3512.
		Assert.Equal(2u * 198u + 313u + 10u * 24u + 2563u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 16, 5, 0));
		Assert.Equal(2u * 191u + 325u + 10u * 22u + 2306u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 16, 2, 0));
		Assert.Equal(2u * 177u + 183u + 10u * 12u + 2306u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 16, 0, 0));
		// Drum kits made extended on loading take parts 8 bytes bigger.
		Module1.ConstructChunkIO((CPCMProgramChunkIO*)io, true);
		// Extended parts are 32 bytes instead of 24.
		Assert.Equal(2u * 198u + 313u + 10u * 32u + 2563u, Module1.GetChunkSize((CPCMProgramChunkIO*)io, data, 16, 5, 0));
	}

	[Fact]
	public void DrumPartsKeepFlagsAndFindSamples()
	{
		byte* kit = Alloc(4096);
		Module1.SetTotalParts((CPCMDrumKit*)kit, 3);
		Module1.SetUsing((CPCMDrumKit*)kit, true);
		Module1.SetTotalParts((CPCMDrumKit*)kit, 2);
		// Changing the count keeps the top bit set by SetUsing: 0x8000 | 2.
		Assert.Equal(0x8002, Module1.GetPartsWord((CPCMDrumKit*)kit));
		CPCMDrumKit.CPart* part1 = DrariVio.Librarian.Module1.GetDrumKitPart((CPCMDrumKit*)kit, 1);
		// Part 1 starts at byte 3134 of the kit.
		Assert.True((byte*)part1 == kit + 3134);
		Module1.aliy(part1);
		Assert.Equal(0, Module1.aljd(part1));
		Module1.alje(part1, -20);
		Assert.Equal(-20, Module1.aljd(part1));
		Module1.aljg(part1, 99);
		Assert.Equal(99, Module1.aljf(part1));
		Module1.SetPartNumber(part1, 37);
		Module1.SetStartType(part1, 2);
		Module1.SetStartType(part1, 3);
		// After these setters, byte 21 of the part holds 0x45.
		Assert.Equal(0x45, ((byte*)part1)[21]);
		Assert.Equal(1, Module1.GetPartState(part1));
		*(byte*)part1 = 3;
		Module1.alid(part1, 17);
		// Byte 0 of the part is the bank and alid sets the index at byte 2, so bank 3 index 17 is
		// found in use.
		Assert.True(Module1.aliv((CPCMDrumKit*)kit, 3, 17));
		Assert.False(Module1.aliv((CPCMDrumKit*)kit, 3, 16));
		Module1.aljh(part1);
		Assert.False(Module1.aliv((CPCMDrumKit*)kit, 3, 17));
		// aljh clears the index to 0, so the sample is no longer found.
		Assert.Equal(0, *(ushort*)((byte*)part1 + 2));
	}

	[Fact]
	public void SampleAddressesConvertByFormat()
	{
		byte* sample = Alloc(128);
		// A word address doubles to a byte address, plus 1 when the last argument is true; the
		// reverse halves the address and drops the low bit.
		Assert.Equal(0x200u, Module1.WordToByteAddress((CPCMSample*)sample, 0x100, false));
		Assert.Equal(0x201u, Module1.WordToByteAddress((CPCMSample*)sample, 0x100, true));
		Assert.Equal(0x100u, Module1.ByteToWordAddress((CPCMSample*)sample, 0x201));
		// Format 2 (8-bit) addresses are bytes already.
		*(ushort*)(sample + 4) = 0x12;
		// In this format the address passes through unchanged both ways.
		Assert.Equal(0x100u, Module1.WordToByteAddress((CPCMSample*)sample, 0x100, true));
		Assert.Equal(0x201u, Module1.ByteToWordAddress((CPCMSample*)sample, 0x201));
		// The start, loop and end getters OR in the base at 68.
		*(int*)(sample + 68) = 0x10000;
		*(int*)(sample + 48) = 0x20;
		*(int*)(sample + 60) = 0x80;
		Assert.Equal(0x10020u, Module1.GetSampleStartAddress((CPCMSample*)sample));
		Assert.Equal(0x10080u, Module1.GetSampleEndAddress((CPCMSample*)sample));
	}
}
