/*
 * Tests PCM program routines on zeroed 4096-byte program images. The image holds the oscillator
 * count at byte 306, oscillators of 204 bytes from 332, the kit flag in bit 1 of byte 0 and the
 * part count at 3096. Bank builds records linked through a next pointer at offset 0. The sync
 * routines walk that chain to check that a referenced multisample or drum sample exists, and reset
 * the bank byte to 0 when it doesn't.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class PCMProgramTests
{
	static byte* Alloc(int size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++) p[i] = 0;
		return p;
	}

	[Fact]
	public void EditorSetterWritesOnlyAllowedSources()
	{
		byte* program = Alloc(4096);
		byte* editor = Alloc(12);
		program[306] = 1;
		// algk initializes the editor, and algm points it at the program's first oscillator,
		// stored at offset 4.
		Module1.algk((CPCMProgramEditor*)editor);
		Module1.algm((CPCMProgramEditor*)editor, (CPCMProgram*)program);
		byte* osc = program + 332;
		Assert.True(*(int*)(editor + 4) == (int)osc);
		// Mask 198 allows sources 0, 1, 5 and 6.
		Assert.True(Module1.algp((CPCMProgramEditor*)editor, 1));
		Assert.Equal(1, osc[74]);
		// Source 2 isn't in the mask and 8 is beyond it, so both calls fail and byte 74 keeps 1.
		Assert.False(Module1.algp((CPCMProgramEditor*)editor, 2));
		Assert.False(Module1.algp((CPCMProgramEditor*)editor, 8));
		Assert.Equal(1, osc[74]);
		// An editor with no program changes nothing.
		Module1.algm((CPCMProgramEditor*)editor, null);
		Assert.False(Module1.algt((CPCMProgramEditor*)editor, 0));
	}

	static byte* Bank(byte number, ushort multisamples, ushort drumSamples, byte* next)
	{
		byte* bank = Alloc(12);
		*(int*)bank = (int)next;
		bank[4] = number;
		*(ushort*)(bank + 6) = multisamples;
		*(ushort*)(bank + 8) = drumSamples;
		return bank;
	}

	[Fact]
	public void SyncMSKeepsKnownAndResetsUnknownMultisamples()
	{
		// Bank 3 holds 10 multisamples, so index 9 is valid; index 10 is out of range and resets
		// the bank byte to 0, and bank 7 isn't in the chain at all.
		byte* chain = Bank(0, 100, 50, Bank(3, 10, 5, null));
		byte* ms = Alloc(16);
		ms[12] = 3; *(ushort*)(ms + 8) = 9;
		Assert.True(Module1.SyncMS((CPCMOsc.CMultiSample*)ms, (IMSBank*)chain, (EMSMap)0));
		Assert.Equal(3, ms[12]);
		*(ushort*)(ms + 8) = 10;
		Assert.False(Module1.SyncMS((CPCMOsc.CMultiSample*)ms, (IMSBank*)chain, (EMSMap)0));
		Assert.Equal(0, ms[12]);
		ms[12] = 7; *(ushort*)(ms + 8) = 1;
		Assert.False(Module1.SyncMS((CPCMOsc.CMultiSample*)ms, (IMSBank*)chain, (EMSMap)0));
	}

	[Fact]
	public void SyncPartChecksDrumSampleCountAndNullPart()
	{
		byte* chain = Bank(3, 10, 5, null);
		byte* part = Alloc(34);
		part[0] = 3; *(ushort*)(part + 2) = 4;
		// Bank 3 has 5 drum samples, so index 4 passes and 5 fails, which clears the part's bank
		// byte; a null part counts as in sync.
		Assert.True(Module1.SyncPart((CPCMDrumKit.CPart*)part, (IMSBank*)chain, false, (EMSMap)0));
		*(ushort*)(part + 2) = 5;
		Assert.False(Module1.SyncPart((CPCMDrumKit.CPart*)part, (IMSBank*)chain, false, (EMSMap)0));
		Assert.Equal(0, part[0]);
		Assert.True(Module1.SyncPart(null, (IMSBank*)chain, false, (EMSMap)0));
	}

	[Fact]
	public void ProgramSyncCountsBothMultisamplesOfEachOscillatorAndDrumParts()
	{
		byte* chain = Bank(0, 100, 50, Bank(3, 10, 5, null));
		byte* program = Alloc(4096);
		program[306] = 2;
		// Each oscillator has two multisamples with bank bytes at 12 and 28. Only the second one
		// of oscillator 1 uses index 11, beyond bank 3's 10, so only it is reset and the first
		// call fails; the second call then finds everything in range.
		byte* osc0 = program + 332, osc1 = program + 536;
		osc0[12] = 3; osc0[28] = 3; osc1[12] = 3; osc1[28] = 3;
		*(ushort*)(osc1 + 24) = 11;
		Assert.False(Module1.alig((CPCMProgram*)program, (IMSBank*)chain, (EMSMap)0));
		Assert.Equal(3, osc1[12]);
		Assert.Equal(0, osc1[28]);
		Assert.True(Module1.alig((CPCMProgram*)program, (IMSBank*)chain, (EMSMap)0));
		// A drum kit: bit 1 of byte 0, two extended parts of 34 bytes from 3100.
		program[0] = 2;
		*(ushort*)(program + 3096) = 0x8002;
		program[3100] = 3; *(ushort*)(program + 3102) = 1;
		// 0x8002 marks two extended 34-byte parts. Part 0 (bank 3, index 1) is valid, and part 1
		// with bank 9 is reset to 0.
		program[3134] = 9;
		Assert.False(Module1.alig((CPCMProgram*)program, (IMSBank*)chain, (EMSMap)0));
		Assert.Equal(0, program[3134]);
		Assert.Equal(3, program[3100]);
	}

	[Fact]
	public void ProgramSizeFollowsOscillatorAndPartCounts()
	{
		byte* program = Alloc(4096);
		program[306] = 3;
		// With 3 oscillators the size is 536 plus 204 for each oscillator after the first, which
		// is 944.
		Assert.Equal(2u * 204u + 536u, Module1.alif((CPCMProgram*)program));
		program[0] = 2;
		*(ushort*)(program + 3096) = 4;
		// A kit is 3128 plus 26 bytes for each part after the first, so 4 parts give 3206; with
		// the 0x8000 flag, parts are 34 bytes plus 8 extra, which gives 3238.
		Assert.Equal(3u * 26u + 3128u, Module1.alif((CPCMProgram*)program));
		*(ushort*)(program + 3096) = 0x8004;
		Assert.Equal(3u * 34u + 8u + 3128u, Module1.alif((CPCMProgram*)program));
	}

	[Fact]
	public void TriggerKeepsItsDelayAndReadsCodesBack()
	{
		byte* trigger = Alloc(48);
		byte mode, delay;
		// Each mode and delay written reads back unchanged, with the third argument at 0 both
		// times.
		Module1.SetTrigger((CPCMOsc.CTrigger*)trigger, 2, 98, 0);
		Module1.GetTrigger((CPCMOsc.CTrigger*)trigger, &mode, &delay);
		Assert.Equal(2, mode);
		Assert.Equal(98, delay);
		Module1.SetTrigger((CPCMOsc.CTrigger*)trigger, 3, 10, 0);
		Module1.GetTrigger((CPCMOsc.CTrigger*)trigger, &mode, &delay);
		Assert.Equal(3, mode);
		Assert.Equal(10, delay);
	}

	[Fact]
	public void ChunkFormatAndSetChunk()
	{
		// Id 7 version 0 gives format 0 for release 0 and 3 for release 4, but -1 for release 1;
		// id 16 starts at 4, version 5 gives 9, and version 6 gives -1.
		Assert.Equal(0, Module1.GetChunkFormat(7, 0, 0));
		Assert.Equal(-1, Module1.GetChunkFormat(7, 0, 1));
		Assert.Equal(3, Module1.GetChunkFormat(7, 0, 4));
		Assert.Equal(4, Module1.GetChunkFormat(16, 0, 0));
		Assert.Equal(9, Module1.GetChunkFormat(16, 5, 0));
		Assert.Equal(-1, Module1.GetChunkFormat(16, 6, 0));
		// The version table of the program file and the format table agree.
		for (int id = 0; id < 10; id++)
		{
			byte c, v, r;
			// algb returns the id, version and release for each format from 0 to 9, and mapping
			// them back gives the same format.
			Assert.True(Module1.algb(id, &c, &v, &r));
			Assert.Equal(id, Module1.GetChunkFormat(c, v, r));
		}
		byte* io = Alloc(24);
		byte* chunk = Alloc(32);
		chunk[16] = 16; chunk[17] = 2;
		// The chunk is stored at 12 and its format at 16, so id 16 version 2 gives 6. An id with
		// no format clears the pointer, and null stores -1.
		Assert.True(Module1.SetChunk((CPCMProgramChunkIO*)io, (CChunk*)chunk));
		Assert.Equal(6, *(int*)(io + 16));
		Assert.Equal((int)chunk, *(int*)(io + 12));
		chunk[16] = 8;
		Assert.False(Module1.SetChunk((CPCMProgramChunkIO*)io, (CChunk*)chunk));
		Assert.Equal(0, *(int*)(io + 12));
		Assert.False(Module1.SetChunk((CPCMProgramChunkIO*)io, null));
		Assert.Equal(-1, *(int*)(io + 16));
	}
}
