using System.Runtime.InteropServices;

// Multisample remapper: a list of remap tables (vector of SMSRemapTable* at offset 0, the table
// being applied at offset 16). A table is: type at 0 (0 samples, 1 drum kit parts), source map at
// 4, target map at 8, and a vector of 8-byte SMSRemapTableItem entries at 12 (first, last, end).
// An item holds (bank << 24) | index for the source at 0 and for the target at 4.
internal partial class Module1
{
	/// <summary>
	/// Remaps one multisample reference (bank byte at 12, number at 8) through the table at offset
	/// 16 of the remapper. True when the reference was changed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adep(CMSRemapper* remapper, CPCMOsc.CMultiSample* poMS)
	{
		SMSRemapTable* table = *(SMSRemapTable**)((nint)remapper + 16);
		if (table == null || poMS == null)
		{
			return false;
		}
		return RemapReference(table, (byte*)poMS + 12, (ushort*)((byte*)poMS + 8));
	}

	/// <summary>
	/// Remaps one drum kit part (bank byte at 0, sample number at 2) through the table at offset 16.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool adeq(CMSRemapper* remapper, CPCMDrumKit.CPart* poPart)
	{
		SMSRemapTable* table = *(SMSRemapTable**)((nint)remapper + 16);
		if (table == null || poPart == null)
		{
			return false;
		}
		return RemapReference(table, (byte*)poPart, (ushort*)((byte*)poPart + 2));
	}

	private static unsafe bool RemapReference(SMSRemapTable* table, byte* bank, ushort* index)
	{
		int source = (*bank << 24) | *index;
		int item = *(int*)((nint)table + 12);
		int last = *(int*)((nint)table + 16);
		for (; item != 0 && item < last; item += 8)
		{
			if (*(int*)item == source)
			{
				int target = *(int*)(item + 4);
				if (target == source)
				{
					return false;
				}
				*bank = (byte)((uint)target >> 24);
				*index = (ushort)target;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Finds a chain of tables of the given type leading from eFrom to eTo and returns it as a
	/// list of nodes (previous at 0, table at 4, next at 8), or null when there is none. Depth
	/// counts the tables already in the chain; a chain never holds more tables than the remapper.
	/// </summary>
	internal static unsafe CMSRemapper.SMapsListNode* ader(CMSRemapper* remapper, SMSRemapTable.EType type, EMSMap eFrom, EMSMap eTo, int depth)
	{
		uint count = adel(remapper);
		if ((uint)depth >= count)
		{
			return null;
		}
		int* tables = *(int**)remapper;
		for (uint i = 0u; i < count; i++)
		{
			SMSRemapTable* table = (SMSRemapTable*)tables[i];
			if (table == null || *(int*)table != (int)type || *(int*)((nint)table + 4) != (int)eFrom)
			{
				continue;
			}
			EMSMap next = (EMSMap)(*(int*)((nint)table + 8));
			CMSRemapper.SMapsListNode* rest = null;
			if (next != eTo)
			{
				rest = ader(remapper, type, next, eTo, depth + 1);
				if (rest == null)
				{
					continue;
				}
			}
			CMSRemapper.SMapsListNode* node = (CMSRemapper.SMapsListNode*)@new(12u);
			if (node == null)
			{
				if (rest != null)
				{
					adef(rest, 1u);
				}
				return null;
			}
			InitMapsListNode(node, null, table);
			if (rest != null)
			{
				*(int*)((nint)node + 8) = (int)rest;
				*(int*)rest = (int)node;
			}
			return node;
		}
		return null;
	}

	internal static unsafe void* adef(CMSRemapper.SMapsListNode* node, uint flags)
	{
		return DeleteMapsListNode(node, flags);
	}

	/// <summary>
	/// Teardown: every table (with its item vector) is freed, then the table list itself.
	/// </summary>
	internal static unsafe void adej(CMSRemapper* remapper)
	{
		int* tables = *(int**)remapper;
		uint count = adel(remapper);
		for (uint i = 0u; i < count; i++)
		{
			int table = tables[i];
			if (table != 0)
			{
				if (*(int*)(table + 12) != 0)
				{
					delete((void*)*(int*)(table + 12));
				}
				delete((void*)table);
			}
		}
		*(int*)((nint)remapper + 16) = 0;
		adfw((std.arf*)remapper);
	}

	/// <summary>
	/// Makes room for _Count more table pointers, growing by half the capacity or to the size
	/// needed, whichever is larger.
	/// </summary>
	internal static unsafe void adfv(std.arf* self, uint _Count)
	{
		if (adgp(self) < _Count)
		{
			uint size = adex(self);
			if (adgq(self) - size < _Count)
			{
				ayta();
				return;
			}
			uint capacity = adgs(self, size + _Count);
			SMSRemapTable** buffer = adhl(null, capacity);
			SMSRemapTable** first = *(SMSRemapTable***)self;
			if (first != null)
			{
				adih(self, first, *(SMSRemapTable***)((nint)self + 4), buffer);
				aytk((std._Container_base0*)self);
				delete(first);
			}
			*(int*)self = (int)buffer;
			*(int*)((nint)self + 4) = (int)buffer + (int)(size * 4u);
			*(int*)((nint)self + 8) = (int)buffer + (int)(capacity * 4u);
		}
	}

	internal static unsafe void adgf(std.arj* self, uint _Count)
	{
		if (adgz(self) < _Count)
		{
			uint size = adfn(self);
			if (adha(self) - size < _Count)
			{
				ayta();
				return;
			}
			uint capacity = adhc(self, size + _Count);
			CMSRemapper.SMapsListNode** buffer = adhp(null, capacity);
			CMSRemapper.SMapsListNode** first = *(CMSRemapper.SMapsListNode***)self;
			if (first != null)
			{
				adij(self, first, *(CMSRemapper.SMapsListNode***)((nint)self + 4), buffer);
				aytk((std._Container_base0*)self);
				delete(first);
			}
			*(int*)self = (int)buffer;
			*(int*)((nint)self + 4) = (int)buffer + (int)(size * 4u);
			*(int*)((nint)self + 8) = (int)buffer + (int)(capacity * 4u);
		}
	}
}
