using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algb(int VersionID, byte* rChunkId, byte* rVer, byte* rRel)
	{
		switch (VersionID)
		{
			case 0: *rChunkId = 7; *rVer = 0; *rRel = 0; return true;
			case 1: *rChunkId = 7; *rVer = 0; *rRel = 2; return true;
			case 2: *rChunkId = 7; *rVer = 0; *rRel = 3; return true;
			case 3: *rChunkId = 7; *rVer = 0; *rRel = 4; return true;
			case 4: *rChunkId = 16; *rVer = 0; *rRel = 0; return true;
			case 5: *rChunkId = 16; *rVer = 1; *rRel = 0; return true;
			case 6: *rChunkId = 16; *rVer = 2; *rRel = 0; return true;
			case 7: *rChunkId = 16; *rVer = 3; *rRel = 0; return true;
			case 8: *rChunkId = 16; *rVer = 4; *rRel = 0; return true;
			case 9: *rChunkId = 16; *rVer = 5; *rRel = 0; return true;
			default: return false;
		}
	}

	internal static CPCMProgramEditor* algk(CPCMProgramEditor* editor)
	{
		*(int*)editor = 0;
		*(int*)((byte*)editor + 4) = 0;
		*(int*)((byte*)editor + 8) = -1;
		return editor;
	}

	internal static void algl(CPCMProgramEditor* editor)
	{
	}

	internal static void algm(CPCMProgramEditor* editor, CPCMProgram* pProgram)
	{
		*(CPCMProgram**)editor = pProgram;
		if (pProgram != null)
		{
			*(CPCMOsc**)((byte*)editor + 4) = aayl(pProgram, 0);
			*(int*)((byte*)editor + 8) = 0;
		}
		else
		{
			*(int*)((byte*)editor + 4) = 0;
			*(int*)((byte*)editor + 8) = -1;
		}
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algp(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 74, NewSource, 198);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algq(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 78, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algr(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 90, NewSource, 231);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algs(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 92, NewSource, 231);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algt(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)editor + 324, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algu(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)editor + 320, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algv(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)editor + 322, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algw(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 99, NewSource, 192);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algx(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 100, NewSource, 231);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algy(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 101, NewSource, 231);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool algz(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 97, NewSource, 255);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alha(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 104, NewSource, 197);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhb(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 106, NewSource, 197);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhc(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 120, NewSource, 197);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhd(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 122, NewSource, 197);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhe(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 146, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhf(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 148, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhg(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 150, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhh(CPCMProgramEditor* editor, byte AmsNumber, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 159 + AmsNumber * 2, NewSource, 67);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhi(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 165, NewSource, 231);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhj(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 167, NewSource, 231);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhk(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 180, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhl(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 182, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhm(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 184, NewSource, 224);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhn(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 56, NewSource, 247);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alho(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 58, NewSource, 247);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhp(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 66, NewSource, 239);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhq(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 68, NewSource, 239);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alhr(CPCMProgramEditor* editor, byte NewSource)
	{
		return alhs(editor, *(byte**)((byte*)editor + 4) + 202, NewSource, 255);
	}

	internal static void alic(CPCMOscCommon* common)
	{
		aopm((CPCMOsc.CPitchEG*)common);
		*(short*)((byte*)common + 14) = 15;
		*((byte*)common + 16) = 5;
	}

	internal static void alid(CPCMDrumKit.CPart* part, ushort wSampleNumber)
	{
		*(ushort*)((byte*)part + 2) = wSampleNumber;
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool SyncMS(CPCMOsc.CMultiSample* rMS, IMSBank* pStartMSBank, EMSMap eSourceMSMap)
	{
		bool synced = aoqb(rMS, pStartMSBank, eSourceMSMap);
		if (!synced)
		{
			*((byte*)rMS + 12) = 0;
			*(short*)((byte*)rMS + 8) = (short)aliq(eSourceMSMap);
		}
		return synced;
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool SyncPart(CPCMDrumKit.CPart* pPart, IMSBank* pStartMSBank, [MarshalAs(UnmanagedType.U1)] bool IsExt, EMSMap eSourceMSMap)
	{
		if (pPart == null)
		{
			return true;
		}
		bool synced = alji(pPart, pStartMSBank, IsExt, eSourceMSMap);
		if (!synced)
		{
			*(byte*)pPart = 0;
			*(short*)((byte*)pPart + 2) = (short)alir(eSourceMSMap);
		}
		return synced;
	}

	internal static uint alif(CPCMProgram* program)
	{
		uint size = 0u;
		if (((*(byte*)program >> 1) & 1) != 0)
		{
			ushort partInfo = *(ushort*)((byte*)program + 3096);
			bool isExt = (partInfo & 32768u) != 0;
			uint partSize = isExt ? 34u : 26u;
			size = isExt ? 8u : size;
			size = ((partInfo & 32767u) - 1u) * partSize + size + 3128u;
		}
		else
		{
			size = ((*((byte*)program + 306) & 63u) - 1u) * 204u + 536u;
		}
		return size;
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alig(CPCMProgram* program, IMSBank* pStartMSBank, EMSMap eSourceMSMap)
	{
		bool allSynced = true;
		for (uint oscIndex = 0u; oscIndex < (uint)(*((byte*)program + 306) & 63); oscIndex++)
		{
			CPCMOsc* osc = aayl(program, (byte)oscIndex);
			bool firstSynced = aoqb((CPCMOsc.CMultiSample*)osc, pStartMSBank, eSourceMSMap);
			if (!firstSynced)
			{
				*((byte*)osc + 12) = 0;
				*(short*)((byte*)osc + 8) = (short)aliq(eSourceMSMap);
			}
			allSynced = firstSynced & allSynced;
			bool secondSynced = aoqb((CPCMOsc.CMultiSample*)((byte*)osc + 16), pStartMSBank, eSourceMSMap);
			if (!secondSynced)
			{
				*((byte*)osc + 16 + 12) = 0;
				*(short*)((byte*)osc + 16 + 8) = (short)aliq(eSourceMSMap);
			}
			allSynced = secondSynced & allSynced;
		}
		if (((*(byte*)program >> 1) & 1) != 0)
		{
			ushort partInfo = *(ushort*)((byte*)program + 3096);
			bool isExt = (partInfo >> 15) != 0;
			ushort partCount = (ushort)(partInfo & 32767u);
			for (ushort partIndex = 0; partIndex < partCount; partIndex++)
			{
				CPCMDrumKit.CPart* part = adds((CPCMDrumKit*)program, partIndex);
				bool partSynced;
				if (part == null)
				{
					partSynced = true;
				}
				else
				{
					partSynced = alji(part, pStartMSBank, isExt, eSourceMSMap);
					if (!partSynced)
					{
						*(byte*)part = 0;
						*(short*)((byte*)part + 2) = (short)alir(eSourceMSMap);
					}
				}
				allSynced = partSynced & allSynced;
			}
		}
		return allSynced;
	}

	internal static void alih(CPCMProgram* program, IMSBank* pStartMSBank)
	{
		if (((*(byte*)program >> 1) & 1) != 0)
		{
			ushort partInfo = *(ushort*)((byte*)program + 3096);
			if ((partInfo >> 15) != 0)
			{
				ushort partCount = (ushort)(partInfo & 32767u);
				for (ushort partIndex = 0; partIndex < partCount; partIndex++)
				{
					CPCMDrumKit.CExtPart* extPart = (CPCMDrumKit.CExtPart*)((byte*)program + partIndex * 34 + 3100);
					if (extPart != null)
					{
						aljj(extPart, pStartMSBank);
					}
				}
			}
		}
		else
		{
			for (uint oscIndex = 0u; oscIndex < (uint)(*((byte*)program + 306) & 63); oscIndex++)
			{
				CPCMOsc* osc = aayl(program, (byte)oscIndex);
				aoqa((CPCMOsc.CMultiSample*)osc, pStartMSBank);
				aoqa((CPCMOsc.CMultiSample*)((byte*)osc + 16), pStartMSBank);
			}
		}
	}

	internal static int alis(CPCMDrumKit.CInstrument* instrument)
	{
		return *((byte*)instrument + 10);
	}

	internal static void alit(CPCMSampleMan* sampleManager, uint* result, uint* where)
	{
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool aliv(CPCMDrumKit* drumKit, byte MSBank, ushort DSIndex)
	{
		ushort partCount = (ushort)(*(ushort*)((byte*)drumKit + 3096) & 32767u);
		for (ushort partIndex = 0; partIndex < partCount; partIndex++)
		{
			CPCMDrumKit.CPart* part = adds(drumKit, partIndex);
			if (part != null && *(byte*)part == MSBank && *(ushort*)((byte*)part + 2) == DSIndex)
			{
				return true;
			}
		}
		return false;
	}

	internal static void alix(CPCMDrumKit.CInstrument* instrument, ushort wLevel)
	{
		*(ushort*)((byte*)instrument + 2) = wLevel;
	}

	internal static void aliy(CPCMDrumKit.CPart* part)
	{
		byte* data = (byte*)part;
		data[0] = 0;
		data[1] = 0;
		*(short*)(data + 2) = 0;
		*(ushort*)(data + 4) = 32768;
		data[8] = 0;
		data[9] = 0;
		data[10] = 0;
		data[11] = 0;
		data[13] = 0;
		data[14] = 0;
		*(short*)(data + 6) = 8018;
		data[12] = 10;
		data[15] = 1;
		data[16] = 99;
		data[17] = 0;
		data[18] = 90;
		data[19] = 0;
		data[20] = 0;
		data[21] = 0;
		data[24] = 15;
		data[25] = 0;
	}

	internal static void aliz(CPCMDrumKit.CPart* part)
	{
		*(short*)((byte*)part + 6) = 8018;
		*((byte*)part + 12) = 10;
	}

	internal static void alja(CPCMDrumKit.CPart* part)
	{
		byte* data = (byte*)part;
		data[15] = 1;
		data[16] = 99;
		data[17] = 0;
		data[18] = 90;
		data[19] = 0;
		data[20] = 0;
	}

	internal static void aljb(CPCMDrumKit.CPart* part)
	{
		byte* data = (byte*)part;
		data[21] = 0;
		data[24] = 15;
		data[25] = 0;
	}

	internal static void aljc(CPCMDrumKit.CPart* part, byte byFlags)
	{
		byte* data = (byte*)part;
		data[1] = (byte)(byFlags & 2);
		byte flags = (byte)(data[21] & 31u);
		data[21] = flags;
		if ((byFlags & 1) != 0)
		{
			data[21] = (byte)((flags & 224) | 8);
		}
		else
		{
			data[21] = (byte)(flags & 224);
		}
	}

	internal static sbyte aljd(CPCMDrumKit.CPart* part)
	{
		sbyte value = (sbyte)((*(ushort*)((byte*)part + 4) - 32768) / 330);
		if (value < -99)
		{
			value = -99;
		}
		if (value > 99)
		{
			value = 99;
		}
		return value;
	}

	internal static void alje(CPCMDrumKit.CPart* part, sbyte val)
	{
		*(short*)((byte*)part + 4) = (short)(val * 330 + 32768);
	}

	internal static sbyte aljf(CPCMDrumKit.CPart* part)
	{
		sbyte value = (sbyte)((*(ushort*)((byte*)part + 6) - 32768) / 330);
		if (value < -99)
		{
			value = -99;
		}
		if (value > 99)
		{
			value = 99;
		}
		return value;
	}

	internal static void aljg(CPCMDrumKit.CPart* part, sbyte val)
	{
		*(short*)((byte*)part + 6) = (short)(val * 330 + 32768);
	}

	internal static void aljh(CPCMDrumKit.CPart* part)
	{
		aoqt();
		*(byte*)part = 0;
		*(short*)((byte*)part + 2) = 0;
	}

	internal static void aljt()
	{
		ial = acsz();
	}

	internal static void alju()
	{
		iav = acsz();
	}

	internal static void aljv()
	{
		iar = acsx();
	}

	internal static boost.filesystem.file_status* afss(boost.filesystem.file_status* status, boost.filesystem.path* p)
	{
		afvm(status, p, 0);
		return status;
	}

	internal static void aljy(std.aim* fileBuffer)
	{
		std.aim* inner = (std.aim*)((byte*)fileBuffer + 96);
		alkp(inner);
		aytp((std.dp*)inner);
	}

	internal static DrariVio.Stash.SOpenTagInfo* alkh(DrariVio.Stash.SOpenTagInfo* target, DrariVio.Stash.SOpenTagInfo* source)
	{
		vfe((std.cl*)target, (std.cl*)source);
		*((byte*)target + 24) = *((byte*)source + 24);
		vfe((std.cl*)((byte*)target + 28), (std.cl*)((byte*)source + 28));
		return target;
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool alkq(std.aim* fileBuffer)
	{
		return *(int*)((byte*)fileBuffer + 84) != 0;
	}

	internal static void azca(std.xn* stream, std.cl* _Newstr)
	{
		azcb((std.xv*)((byte*)stream + 4), _Newstr);
	}

	internal static std.bou* alkt(std.bou* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		return vector;
	}

	internal static void alku(std.bou* vector)
	{
		alle(vector);
	}

	internal static uint alkv(std.bou* vector)
	{
		return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) / 52);
	}

	internal static void alky(std.bou* vector)
	{
		DrariVio.Stash.SOpenTagInfo* last = *(DrariVio.Stash.SOpenTagInfo**)((byte*)vector + 4);
		if (*(DrariVio.Stash.SOpenTagInfo**)vector != last)
		{
			alni((DrariVio.Stash.SOpenTagInfo*)((byte*)last - 52), 0u);
			*(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) - 52;
		}
	}

	internal static void azcb(std.xv* stream, std.cl* _Newstr)
	{
		yal(stream);
		sbyte* chars;
		uint length = *(uint*)((byte*)_Newstr + 16);
		if (16u <= *(uint*)((byte*)_Newstr + 20))
		{
			chars = *(sbyte**)_Newstr;
		}
		else
		{
			chars = (sbyte*)_Newstr;
		}
		ybv(stream, chars, length, *(int*)((byte*)stream + 60));
	}

	internal static std.bov* alla(std.bou* vector, std.bov* iterator)
	{
		*(int*)iterator = *(int*)((byte*)vector + 4);
		return iterator;
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool allb(std.bou* vector)
	{
		return *(int*)vector == *(int*)((byte*)vector + 4);
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static bool allc(std.bou* vector, DrariVio.Stash.SOpenTagInfo* _Ptr)
	{
		return _Ptr < *(DrariVio.Stash.SOpenTagInfo**)((byte*)vector + 4) && *(DrariVio.Stash.SOpenTagInfo**)vector <= _Ptr;
	}

	internal static void alle(std.bou* vector)
	{
		if (*(int*)vector != 0)
		{
			aytk((std._Container_base0*)vector);
			DrariVio.Stash.SOpenTagInfo* last = *(DrariVio.Stash.SOpenTagInfo**)((byte*)vector + 4);
			DrariVio.Stash.SOpenTagInfo* current = *(DrariVio.Stash.SOpenTagInfo**)vector;
			while (current != last)
			{
				alni(current, 0u);
				current = (DrariVio.Stash.SOpenTagInfo*)((byte*)current + 52);
			}
			delete(*(void**)vector);
			*(int*)vector = 0;
			*(int*)((byte*)vector + 4) = 0;
			*(int*)((byte*)vector + 8) = 0;
		}
	}

	internal static void allf(std.bou* vector, DrariVio.Stash.SOpenTagInfo* first, DrariVio.Stash.SOpenTagInfo* last)
	{
	}

	internal static std.bow* allg(std.bow* allocator)
	{
		return allocator;
	}

	internal static std.boy* allh(std.boy* storage, std.bow* allocator)
	{
		*(int*)storage = 0;
		*(int*)((byte*)storage + 4) = 0;
		*(int*)((byte*)storage + 8) = 0;
		return storage;
	}

	internal static std.boz* alli(std.boy* storage, std.boz* allocator)
	{
		return allocator;
	}

	internal static DrariVio.Stash.SOpenTagInfo* allj(std.bov* iterator)
	{
		return *(DrariVio.Stash.SOpenTagInfo**)iterator;
	}

	internal static uint alll(std.bou* vector)
	{
		return (uint)((*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4)) / 52);
	}

	internal static uint allm(std.bou* vector)
	{
		return 82595524u;
	}

	internal static void alln(std.bou* vector, DrariVio.Stash.SOpenTagInfo* _First, DrariVio.Stash.SOpenTagInfo* _Last)
	{
		DrariVio.Stash.SOpenTagInfo* current = _First;
		while (current != _Last)
		{
			alni(current, 0u);
			current = (DrariVio.Stash.SOpenTagInfo*)((byte*)current + 52);
		}
	}

	internal static uint allo(std.bou* vector, uint _Count)
	{
		uint capacity = (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 52);
		uint half = capacity >> 1;
		uint newCapacity;
		if (82595524u - half < capacity)
		{
			newCapacity = 0u;
		}
		else
		{
			newCapacity = half + capacity;
		}
		if (newCapacity < _Count)
		{
			newCapacity = _Count;
		}
		return newCapacity;
	}

	internal static std.boz* allr(std.boz* allocator)
	{
		return allocator;
	}

	internal static void alls(std.boz* allocator, DrariVio.Stash.SOpenTagInfo* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal static std.bpc* allt(std.bpc* storage)
	{
		*(int*)storage = 0;
		*(int*)((byte*)storage + 4) = 0;
		*(int*)((byte*)storage + 8) = 0;
		return storage;
	}

	internal static std.bov* allu(std.bov* iterator, DrariVio.Stash.SOpenTagInfo* _Parg, std._Container_base0* _Pvector)
	{
		*(DrariVio.Stash.SOpenTagInfo**)iterator = _Parg;
		return iterator;
	}

	internal static std.bov* allv(std.bov* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator + _Off * -52;
		return iterator;
	}

	internal static DrariVio.Stash.SOpenTagInfo* allw(std.bpd* iterator)
	{
		return *(DrariVio.Stash.SOpenTagInfo**)iterator;
	}

	internal static uint allx(std.bou* vector)
	{
		return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 52);
	}

	internal static void ally(std.bow* allocator, DrariVio.Stash.SOpenTagInfo* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static DrariVio.Stash.SOpenTagInfo* allz(std.boz* allocator, uint _Count)
	{
		void* block = null;
		if (_Count != 0u)
		{
			if (82595524u < _Count)
			{
				ayta();
				return null;
			}
			block = @new(_Count * 52u);
			if (block == null)
			{
				ayta();
				return null;
			}
		}
		return (DrariVio.Stash.SOpenTagInfo*)block;
	}

	internal static uint alma(std.boz* allocator)
	{
		return 82595524u;
	}

	internal static std.bov* almb(std.bov* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator + _Off * 52;
		return iterator;
	}

	internal static std.bpd* almc(std.bpd* iterator, DrariVio.Stash.SOpenTagInfo* _Parg, std._Container_base0* _Pvector)
	{
		*(DrariVio.Stash.SOpenTagInfo**)iterator = _Parg;
		return iterator;
	}

	internal static DrariVio.Stash.SOpenTagInfo* almd(std.bow* allocator, uint _Count)
	{
		void* block = null;
		if (_Count != 0u)
		{
			if (82595524u < _Count)
			{
				ayta();
				return null;
			}
			block = @new(_Count * 52u);
			if (block == null)
			{
				ayta();
				return null;
			}
		}
		return (DrariVio.Stash.SOpenTagInfo*)block;
	}

	internal static uint alme(std.bow* _Al)
	{
		return 82595524u;
	}

	internal static std.bpd* almf(std.bpd* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator + _Off * 52;
		return iterator;
	}

	internal static uint almg(std.bow* allocator)
	{
		return 82595524u;
	}

	internal static DrariVio.Stash.SOpenTagInfo* almk(DrariVio.Stash.SOpenTagInfo* _Val)
	{
		return _Val;
	}
}
