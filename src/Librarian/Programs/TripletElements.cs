// Triplet remap table elements: 32 bytes, a std::string at +8.
internal partial class Module1
{
	internal static unsafe DrariVio.Stash.CTripletRemapTable.Element* aldm(DrariVio.Stash.CTripletRemapTable.Element* _First, DrariVio.Stash.CTripletRemapTable.Element* _Last, DrariVio.Stash.CTripletRemapTable.Element* _Dest, bok* _Al, void* unused, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First = (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)_First + 32))
		{
			CopyConstructElement(_Dest, _First);
			_Dest = (DrariVio.Stash.CTripletRemapTable.Element*)((byte*)_Dest + 32);
		}
		return _Dest;
	}

	internal static unsafe DrariVio.Stash.CTripletRemapTable.Element* aleh(std.lf _First, std.lf _Last, DrariVio.Stash.CTripletRemapTable.Element* _Dest, bok* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		return aldm(*(DrariVio.Stash.CTripletRemapTable.Element**)&_First, *(DrariVio.Stash.CTripletRemapTable.Element**)&_Last, _Dest, _Al, null, tag);
	}

	/// <summary>Swaps two elements byte for byte; a string holds no pointer into itself.</summary>
	internal static unsafe void aleo(DrariVio.Stash.CTripletRemapTable.Element* _Left, DrariVio.Stash.CTripletRemapTable.Element* _Right)
	{
		for (int i = 0; i < 32; i += 4)
		{
			int saved = *(int*)((byte*)_Left + i);
			*(int*)((byte*)_Left + i) = *(int*)((byte*)_Right + i);
			*(int*)((byte*)_Right + i) = saved;
		}
	}

	/// <summary>Assigns the text of another string.</summary>
	internal static unsafe std.cl* vfe(std.cl* self, std.cl* _Right)
	{
		if (self != _Right)
		{
			uvp(self, StringData(_Right), *(uint*)((byte*)_Right + 16));
		}
		return self;
	}

	/// <summary>Text of a std::string: on the heap once the capacity at +20 is 16 or more.</summary>
	private static unsafe sbyte* StringData(std.cl* text)
	{
		return *(uint*)((byte*)text + 20) >= 16u ? *(sbyte**)text : (sbyte*)text;
	}
}
