/*
 * Provides low-level helpers for growable arrays of 8-byte elements. Each element pairs an object
 * pointer at offset 0 with a shared-count pointer at offset 4, the same two words zei swaps. Array
 * headers keep three 32-bit addresses at offsets 0, 4 and 8, which act as start, used end and
 * storage end. Size, spare-room and capacity helpers subtract two of these words and shift by 3,
 * and the growth helpers turn a requested count into a new capacity. Storage comes from
 * count-checked allocators and is returned through delete, element ranges are copied forward or
 * backward through azch or zeh, and ranges are released by passing each nonzero count word to vbt.
 * The last part holds 16-bit character helpers, static initialisers, path wrappers and routines
 * that destroy an object and free it only when asked.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Moves the position stored in the first word forward by one element, which is 8 bytes. It
	/// changes the object in place and returns the same pointer, so calls can be chained.
	/// </summary>
	internal unsafe static std.abr* yyr(std.abr* a)
	{
		*(int*)((nint)a + 0) = (int)((nint)(*(int*)((nint)a + 0))) + (int)(8);
		return a;
	}

	/// <summary>
	/// Two positions are equal only when their first words hold the same address. No other field is
	/// compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool yys(std.abr* a, std.abr* _Right)
	{
		return ((int)(*(int*)((nint)a + 0)) == (int)(*(int*)((nint)_Right + 0))) ? true : false;
	}

	/// <summary>
	/// Counts the free 8-byte slots between the used end (word at 4) and the storage end (word at
	/// 8). Example: a used end of 0x1010 and a storage end of 0x1040 differ by 48 bytes, which
	/// gives 6.
	/// </summary>
	internal unsafe static uint yyt(std.li* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 4)) >> 3);
	}

	/// <summary>
	/// 536870911 is the largest count whose byte size, count times 8 = 4294967288, still fits in 32
	/// bits. The allocators below refuse any count above it.
	/// </summary>
	internal unsafe static uint yyu(std.li* a)
	{
		return 536870911u;
	}

	/// <summary>
	/// Computes the capacity to grow to. Old capacity is (storage end minus start) / 8, grown by
	/// half of itself. Example: capacity 10 gives half 5 and a growth target of 15; a request of 12
	/// returns 15, and a request of 20 returns 20.
	/// </summary>
	internal unsafe static uint yyv(std.li* a, uint _Count)
	{
		uint _Oldcapacity = (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
		uint _Half = _Oldcapacity >> 1;
		uint _Geometric = 0u;
		// Subtracting first checks for wrap-around before adding: if old plus half would pass the
		// limit, the growth target becomes 0. The larger-of step below then returns _Count
		// exactly.
		if (536870911u - _Half < _Oldcapacity)
		{
			_Geometric = 0u;
		}
		else
		{
			_Geometric = _Half + _Oldcapacity;
		}
		uint _Capacity = _Geometric;
		uint _Result = 0u;
		// Whichever is larger wins. An empty array (capacity 0, half 0) has a growth target of 0,
		// so the first growth returns exactly the requested count.
		if (_Capacity >= _Count)
		{
			_Result = _Capacity;
		}
		else
		{
			_Result = _Count;
		}
		_Capacity = _Result;
		return _Capacity;
	}

	internal unsafe static std.abv* yyz(std.abv* a)
	{
		return a;
	}

	internal unsafe static boost.hx* yza(std.abv* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				// The byte size is _Count shifted left by 3. The limit check just above keeps this
				// shift from overflowing.
				_Ptr = @new(_Count << 3);
			}
			// Reached with null either when @new returned null or when _Count was over the limit
			// and @new was never called. In both cases ayta runs and null is returned.
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.hx*)_Ptr;
	}

	/// <summary>
	/// The count is not used. The block is handed straight to delete.
	/// </summary>
	internal unsafe static void yzb(std.abv* a, boost.hx* _Ptr, uint _Count)
	{
		delete((void*)(_Ptr));
	}

	/// <summary>
	/// Zeroes all three header words. Start, used end and storage end then match, so size, spare
	/// room and capacity all compute to 0.
	/// </summary>
	internal unsafe static std.acn* yzc(std.acn* a)
	{
		*(int*)((nint)a + 0) = (int)0u;
		*(int*)((nint)a + 4) = (int)0u;
		*(int*)((nint)a + 8) = (int)0u;
		return a;
	}

	/// <summary>
	/// Same spare-room calculation as yyt, applied to this header type: (word at 8 minus word at 4)
	/// / 8.
	/// </summary>
	internal unsafe static uint yzd(std.lj* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 4)) >> 3);
	}

	internal unsafe static uint yze(std.lj* a)
	{
		return 536870911u;
	}

	/// <summary>
	/// Same growth rule as yyv: 1.5 times the old capacity unless that would pass 536870911, and
	/// never less than _Count.
	/// </summary>
	internal unsafe static uint yzf(std.lj* a, uint _Count)
	{
		uint _Oldcapacity = (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
		uint _Half = _Oldcapacity >> 1;
		uint _Geometric = 0u;
		if (536870911u - _Half < _Oldcapacity)
		{
			_Geometric = 0u;
		}
		else
		{
			_Geometric = _Half + _Oldcapacity;
		}
		uint _Capacity = _Geometric;
		uint _Result = 0u;
		if (_Capacity >= _Count)
		{
			_Result = _Capacity;
		}
		else
		{
			_Result = _Count;
		}
		_Capacity = _Result;
		return _Capacity;
	}

	internal unsafe static std.aca* yzi(std.aca* a)
	{
		return a;
	}

	internal unsafe static void yzj(std.aca* a, boost.abj* _Ptr, uint _Count)
	{
		delete((void*)(_Ptr));
	}

	internal unsafe static std.aco* yzk(std.aco* a)
	{
		*(int*)((nint)a + 0) = (int)0u;
		*(int*)((nint)a + 4) = (int)0u;
		*(int*)((nint)a + 8) = (int)0u;
		return a;
	}

	/// <summary>
	/// Spare room: (storage end at 8 minus used end at 4) / 8.
	/// </summary>
	internal unsafe static uint yzl(std.abl* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 4)) >> 3);
	}

	/// <summary>
	/// Element count: (used end at 4 minus start at 0) / 8. Example: a start of 0x3000 and a used
	/// end of 0x3018 give 3 elements.
	/// </summary>
	internal unsafe static uint yzm(std.abl* a)
	{
		return (uint)((int)(*(int*)((nint)a + 4)) - (int)(*(int*)((nint)a + 0)) >> 3);
	}

	internal unsafe static uint yzn(std.abl* a)
	{
		return 536870911u;
	}

	/// <summary>
	/// Growth rule identical to yyv, reading the old capacity as (word at 8 minus word at 0) / 8.
	/// </summary>
	internal unsafe static uint yzo(std.abl* a, uint _Count)
	{
		uint _Oldcapacity = (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
		uint _Half = _Oldcapacity >> 1;
		uint _Geometric = 0u;
		if (536870911u - _Half < _Oldcapacity)
		{
			_Geometric = 0u;
		}
		else
		{
			_Geometric = _Half + _Oldcapacity;
		}
		uint _Capacity = _Geometric;
		uint _Result = 0u;
		if (_Capacity >= _Count)
		{
			_Result = _Capacity;
		}
		else
		{
			_Result = _Count;
		}
		_Capacity = _Result;
		return _Capacity;
	}

	internal unsafe static std.acf* yzr(std.acf* a)
	{
		return a;
	}

	internal unsafe static void yzs(std.acf* a, boost.jl* _Ptr, uint _Count)
	{
		delete((void*)(_Ptr));
	}

	internal unsafe static std.acp* yzt(std.acp* a)
	{
		*(int*)((nint)a + 0) = (int)0u;
		*(int*)((nint)a + 4) = (int)0u;
		*(int*)((nint)a + 8) = (int)0u;
		return a;
	}

	/// <summary>
	/// Spare room for this header type, computed the same way as yzl.
	/// </summary>
	internal unsafe static uint yzu(std.abn* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 4)) >> 3);
	}

	/// <summary>
	/// Element count for this header type, computed the same way as yzm.
	/// </summary>
	internal unsafe static uint yzv(std.abn* a)
	{
		return (uint)((int)(*(int*)((nint)a + 4)) - (int)(*(int*)((nint)a + 0)) >> 3);
	}

	internal unsafe static uint yzw(std.abn* a)
	{
		return 536870911u;
	}

	/// <summary>
	/// Growth rule identical to yyv for this header type.
	/// </summary>
	internal unsafe static uint yzx(std.abn* a, uint _Count)
	{
		uint _Oldcapacity = (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
		uint _Half = _Oldcapacity >> 1;
		uint _Geometric = 0u;
		if (536870911u - _Half < _Oldcapacity)
		{
			_Geometric = 0u;
		}
		else
		{
			_Geometric = _Half + _Oldcapacity;
		}
		uint _Capacity = _Geometric;
		uint _Result = 0u;
		if (_Capacity >= _Count)
		{
			_Result = _Capacity;
		}
		else
		{
			_Result = _Count;
		}
		_Capacity = _Result;
		return _Capacity;
	}

	internal unsafe static std.ack* zaa(std.ack* a)
	{
		return a;
	}

	internal unsafe static void zab(std.ack* a, boost.jm* _Ptr, uint _Count)
	{
		delete((void*)(_Ptr));
	}

	internal unsafe static std.acq* zac(std.acq* a)
	{
		*(int*)((nint)a + 0) = (int)0u;
		*(int*)((nint)a + 4) = (int)0u;
		*(int*)((nint)a + 8) = (int)0u;
		return a;
	}

	/// <summary>
	/// Stores the element address as the position's only word. The container pointer is ignored, so
	/// the position keeps no link back to its array.
	/// </summary>
	internal unsafe static std.abe* zad(std.abe* a, boost.hx* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)((nint)a + 0) = (int)_Parg;
		return a;
	}

	/// <summary>
	/// Moves the position by _Off elements. The offset is shifted as an unsigned value and then
	/// read back as signed, so negative offsets move backward. Example: -1 becomes 0xFFFFFFF8,
	/// which is -8 bytes.
	/// </summary>
	internal unsafe static std.abe* zae(std.abe* a, int _Off)
	{
		*(int*)((nint)a + 0) = (int)((int)(*(int*)((nint)a + 0)) + (int)((int)((uint)_Off << (int)(3))));
		return a;
	}

	/// <summary>
	/// Same as zad: only the element address is stored, and the container argument is dropped.
	/// </summary>
	internal unsafe static std.abq* zaf(std.abq* a, boost.jl* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)((nint)a + 0) = (int)_Parg;
		return a;
	}

	/// <summary>
	/// Has an empty body, so nothing happens when one position is set from another here.
	/// </summary>
	internal unsafe static void zag(std.abq* a, std.abq* A_0)
	{}

	internal unsafe static std.abr* zah(std.abr* a, boost.jm* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)((nint)a + 0) = (int)_Parg;
		return a;
	}

	internal unsafe static void zai(std.abr* a, std.abr* A_0)
	{}

	/// <summary>
	/// Capacity: (storage end at 8 minus start at 0) / 8. This is the same quantity yyv reads as
	/// its old capacity.
	/// </summary>
	internal unsafe static uint zaj(std.li* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
	}

	/// <summary>
	/// Frees the block through delete. The count argument is ignored.
	/// </summary>
	internal unsafe static void zak(std.abt* a, boost.hx* _Ptr, uint __unnamed001)
	{
		delete((void*)(_Ptr));
	}

	internal unsafe static boost.hx* zal(std.abt* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.hx*)_Ptr;
	}

	internal unsafe static uint zam(std.abv* a)
	{
		return 536870911u;
	}

	internal unsafe static uint zan(std.lj* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
	}

	internal unsafe static void zao(std.aby* a, boost.abj* _Ptr, uint __unnamed001)
	{
		delete((void*)(_Ptr));
	}

	/// <summary>
	/// Allocation with the same zero and over-limit handling as yza, returning the block typed for
	/// this element type.
	/// </summary>
	internal unsafe static boost.abj* zap(std.aca* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.abj*)_Ptr;
	}

	internal unsafe static uint zaq(std.aca* a)
	{
		return 536870911u;
	}

	internal unsafe static uint zar(std.abl* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
	}

	internal unsafe static void zas(std.acd* a, boost.jl* _Ptr, uint __unnamed001)
	{
		delete((void*)(_Ptr));
	}

	internal unsafe static boost.jl* zat(std.acf* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.jl*)_Ptr;
	}

	internal unsafe static uint zau(std.acf* a)
	{
		return 536870911u;
	}

	internal unsafe static uint zav(std.abn* a)
	{
		return (uint)((int)(*(int*)((nint)a + 8)) - (int)(*(int*)((nint)a + 0)) >> 3);
	}

	internal unsafe static void zaw(std.aci* a, boost.jm* _Ptr, uint __unnamed001)
	{
		delete((void*)(_Ptr));
	}

	internal unsafe static boost.jm* zax(std.ack* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.jm*)_Ptr;
	}

	internal unsafe static uint zay(std.ack* a)
	{
		return 536870911u;
	}

	/// <summary>
	/// Each maximum-count query in this group returns the fixed 536870911 limit, whatever the
	/// argument.
	/// </summary>
	internal unsafe static uint zaz(std.abt* _Al)
	{
		return 536870911u;
	}

	/// <summary>
	/// Allocation with the same zero and over-limit handling as yza.
	/// </summary>
	internal unsafe static boost.abj* zba(std.aby* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.abj*)_Ptr;
	}

	internal unsafe static uint zbb(std.aby* _Al)
	{
		return 536870911u;
	}

	internal unsafe static boost.jl* zbc(std.acd* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.jl*)_Ptr;
	}

	internal unsafe static uint zbd(std.acd* _Al)
	{
		return 536870911u;
	}

	internal unsafe static boost.jm* zbe(std.aci* a, uint _Count)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.jm*)_Ptr;
	}

	internal unsafe static uint zbf(std.aci* _Al)
	{
		return 536870911u;
	}

	internal unsafe static uint zbg(std.abt* a)
	{
		return 536870911u;
	}

	internal unsafe static uint zbh(std.aby* a)
	{
		return 536870911u;
	}

	internal unsafe static uint zbi(std.acd* a)
	{
		return 536870911u;
	}

	internal unsafe static uint zbj(std.aci* a)
	{
		return 536870911u;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static boost.hx* zbo(boost.hx* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies [_First, _Last) forward into _Dest, building each destination element with azch. It
	/// returns the address just past the last element written. An empty range writes nothing and
	/// returns _Dest.
	/// </summary>
	internal unsafe static boost.hx* zbr(boost.hx* _First, boost.hx* _Last, boost.hx* _Dest)
	{
		boost.hx* _Cur = _First;
		boost.hx* _Out = _Dest;
		if (_First != _Last)
		{
			do
			{
				azch(_Out, _Cur);
				_Out = (boost.hx*)((nint)_Out + 8);
				_Cur = (boost.hx*)((nint)_Cur + 8);
			} while (_Cur != _Last);
		}
		return _Out;
	}

	internal unsafe static boost.abj* zbs(boost.abj* _Val)
	{
		return _Val;
	}

	internal unsafe static boost.jl* zbv(boost.jl* _Val)
	{
		return _Val;
	}

	internal unsafe static boost.jm* zby(boost.jm* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Releases each element in [_First, _Last) by reading its count word at offset 4 and passing
	/// it to vbt when nonzero. Elements with a zero count word are skipped. The words themselves
	/// are not cleared and the storage is not freed.
	/// </summary>
	internal unsafe static void zcb(boost.hx* _First, boost.hx* _Last, std.abv* _Al)
	{
		uint _Val = default(uint);
		if (_First != _Last)
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.hx*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	internal unsafe static boost.hx* zcd(boost.hx* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Assigns *_Val to every element of [_First, _Last) through zeh, one 8-byte step at a time.
	/// </summary>
	internal unsafe static void zce(boost.hx* _First, boost.hx* _Last, boost.hx* _Val)
	{
		if ((_First) != (_Last))
		{
			do
			{
				zeh((boost.hx*)(_First), (boost.hx*)(_Val));
				(_First) = (boost.hx*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	/// <summary>
	/// Copies backward from _Last down to _First, writing just below _Dest, and returns the lowest
	/// address written. Because it runs backward, a destination that overlaps the source to the
	/// right still reads each source element before it is overwritten. Example: source [p, p+16)
	/// with destination end p+24 writes p+16 from p+8 and then p+8 from p, returning p+8.
	/// </summary>
	internal unsafe static boost.hx* zcf(boost.hx* _First, boost.hx* _Last, boost.hx* _Dest)
	{
		boost.hx* _Cur = _Last;
		boost.hx* _Out = _Dest;
		if (_First != _Last)
		{
			do
			{
				_Cur = (boost.hx*)((nint)_Cur - 8);
				_Out = (boost.hx*)((nint)_Out - 8);
				zeh(_Out, _Cur);
			} while (_Cur != _First);
		}
		return _Out;
	}

	/// <summary>
	/// Same release loop as zcb for this element type: each nonzero count word at offset 4 goes to
	/// vbt.
	/// </summary>
	internal unsafe static void zcg(boost.abj* _First, boost.abj* _Last, std.aca* _Al)
	{
		uint _Val = default(uint);
		if ((_First) != (_Last))
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.abj*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	internal unsafe static void zch(boost.jl* _First, boost.jl* _Last, std.acf* _Al)
	{
		uint _Val = default(uint);
		if ((_First) != (_Last))
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.jl*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	internal unsafe static void zci(boost.jm* _First, boost.jm* _Last, std.ack* _Al)
	{
		uint _Val = default(uint);
		if ((_First) != (_Last))
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.jm*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	/// <summary>
	/// Exchanges the two pointers stored at _Left and _Right through a temporary.
	/// </summary>
	internal unsafe static void zcj(DrariVio.Librarian.SoundsBrowser** _Left, DrariVio.Librarian.SoundsBrowser** _Right)
	{
		DrariVio.Librarian.SoundsBrowser* _Ptr = default(DrariVio.Librarian.SoundsBrowser*);
		(_Ptr) = (DrariVio.Librarian.SoundsBrowser*)(*(DrariVio.Librarian.SoundsBrowser**)((nint)_Left + 0));
		*(DrariVio.Librarian.SoundsBrowser**) ((nint)_Left + 0) = (DrariVio.Librarian.SoundsBrowser*)(*(DrariVio.Librarian.SoundsBrowser**)((nint)_Right + 0));
		*(DrariVio.Librarian.SoundsBrowser**) ((nint)_Right + 0) = (DrariVio.Librarian.SoundsBrowser*)(_Ptr);
	}

	internal unsafe static void zck(DrariVio.Librarian.MSRemapTables** _Left, DrariVio.Librarian.MSRemapTables** _Right)
	{
		DrariVio.Librarian.MSRemapTables* _Ptr = default(DrariVio.Librarian.MSRemapTables*);
		(_Ptr) = (DrariVio.Librarian.MSRemapTables*)(*(DrariVio.Librarian.MSRemapTables**)((nint)_Left + 0));
		*(DrariVio.Librarian.MSRemapTables**) ((nint)_Left + 0) = (DrariVio.Librarian.MSRemapTables*)(*(DrariVio.Librarian.MSRemapTables**)((nint)_Right + 0));
		*(DrariVio.Librarian.MSRemapTables**) ((nint)_Right + 0) = (DrariVio.Librarian.MSRemapTables*)(_Ptr);
	}

	/// <summary>
	/// Forwards to zdz with a zero extra argument and a default tag value.
	/// </summary>
	internal unsafe static void zcl(boost.hx* _First, uint _Count, boost.hx* _Pval, std.abv* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
		zdz(_First, _Count, _Pval, _Al, 0, _Tag);
	}

	/// <summary>
	/// Allocates without an allocator object. The second argument is unused and only fixes the
	/// return type. The zero and over-limit handling matches yza.
	/// </summary>
	internal unsafe static boost.hx* zcp(uint _Count, boost.hx* __unnamed001)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.hx*)_Ptr;
	}

	internal unsafe static boost.abj* zcq(uint _Count, boost.abj* __unnamed001)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.abj*)_Ptr;
	}

	internal unsafe static boost.jl* zcr(uint _Count, boost.jl* __unnamed001)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.jl*)_Ptr;
	}

	internal unsafe static boost.jm* zcs(uint _Count, boost.jm* __unnamed001)
	{
		void* _Ptr = null;
		if (_Count != 0u)
		{
			if (536870911u >= _Count)
			{
				_Ptr = @new(_Count << 3);
			}
			if (_Ptr == null)
			{
				ayta();
				return null;
			}
		}
		return (boost.jm*)_Ptr;
	}

	internal unsafe static boost.hx* zcz(boost.hx* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.hx* zdb(boost.hx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns a default tag. Its arguments are not read.
	/// </summary>
	internal unsafe static std._Nonscalar_ptr_iterator_tag zdd(boost.hx* A_0, boost.hx* A_1)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Tag overload of the forward copy. It behaves like zbr but advances _First and _Dest
	/// directly, so the returned _Dest is one past the last element built.
	/// </summary>
	internal unsafe static boost.hx* zbr(boost.hx* _First, boost.hx* _Last, boost.hx* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				azch(_Dest, _First);
				_Dest = (boost.hx*)((nint)_Dest + 8);
				_First = (boost.hx*)((nint)_First + 8);
			} while (_First != _Last);
		}
		return _Dest;
	}

	internal unsafe static boost.abj* zde(boost.abj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.abj* zdg(boost.abj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.jl* zdi(boost.jl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.jl* zdk(boost.jl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.jm* zdm(boost.jm* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.jm* zdo(boost.jm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Tag overload of zcb with the same per-element release of nonzero count words.
	/// </summary>
	internal unsafe static void zcb(boost.hx* _First, boost.hx* _Last, std.abv* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		uint _Val = default(uint);
		if (_First != _Last)
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.hx*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	/// <summary>
	/// Forwards to zes with a zero extra argument and a default tag.
	/// </summary>
	internal unsafe static boost.hx* zdq(boost.hx* _First, boost.hx* _Last, boost.hx* _Dest, std.abv* _Al)
	{
		std._Nonscalar_ptr_iterator_tag __formal = default(std._Nonscalar_ptr_iterator_tag);
		return zes(_First, _Last, _Dest, _Al, 0, __formal);
	}

	internal unsafe static boost.hx* zdr(boost.hx* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Same fill as zce: zeh assigns *_Val into each element of the range.
	/// </summary>
	internal unsafe static void zds(boost.hx* _First, boost.hx* _Last, boost.hx* _Val)
	{
		if ((_First) != (_Last))
		{
			do
			{
				zeh((boost.hx*)(_First), (boost.hx*)(_Val));
				(_First) = (boost.hx*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	/// <summary>
	/// Tag overload of the backward copy. It walks _Last and _Dest downward together and returns
	/// the lowest destination element written.
	/// </summary>
	internal unsafe static boost.hx* zcf(boost.hx* _First, boost.hx* _Last, boost.hx* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (boost.hx*)((nint)_Last - 8);
				_Dest = (boost.hx*)((nint)_Dest - 8);
				zeh(_Dest, _Last);
			} while (_Last != _First);
		}
		return _Dest;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag zdt(boost.abj* A_0, boost.abj* A_1)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void zcg(boost.abj* _First, boost.abj* _Last, std.aca* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		uint _Val = default(uint);
		if ((_First) != (_Last))
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.abj*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag zdu(boost.jl* A_0, boost.jl* A_1)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void zch(boost.jl* _First, boost.jl* _Last, std.acf* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		uint _Val = default(uint);
		if ((_First) != (_Last))
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.jl*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag zdv(boost.jm* A_0, boost.jm* A_1)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void zci(boost.jm* _First, boost.jm* _Last, std.ack* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		uint _Val = default(uint);
		if ((_First) != (_Last))
		{
			do
			{
				(_Val) = (uint)(*(int*)((nint)(_First) + (4)));
				if ((uint)(_Val) != (uint)(int)0u)
				{
					vbt((uint)(_Val));
				}
				(_First) = (boost.jm*)((nint)(_First) + (8));
			} while ((_First) != (_Last));
		}
	}

	internal unsafe static DrariVio.Librarian.SoundsBrowser** zdw(DrariVio.Librarian.SoundsBrowser** _Arg)
	{
		return _Arg;
	}

	internal unsafe static DrariVio.Librarian.MSRemapTables** zdx(DrariVio.Librarian.MSRemapTables** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns null regardless of the argument.
	/// </summary>
	internal unsafe static boost.hx* zdy(boost.hx* A_0)
	{
		return (boost.hx*)null;
	}

	/// <summary>
	/// Forwards to zex with a zero extra argument and a default tag.
	/// </summary>
	internal unsafe static boost.abj* zea(boost.abj* _First, boost.abj* _Last, boost.abj* _Dest, std.aca* _Al)
	{
		std._Nonscalar_ptr_iterator_tag __formal = default(std._Nonscalar_ptr_iterator_tag);
		return zex(_First, _Last, _Dest, _Al, 0, __formal);
	}

	internal unsafe static boost.jl* zeb(boost.jl* _First, boost.jl* _Last, boost.jl* _Dest, std.acf* _Al)
	{
		std._Nonscalar_ptr_iterator_tag __formal = default(std._Nonscalar_ptr_iterator_tag);
		return zez(_First, _Last, _Dest, _Al, 0, __formal);
	}

	internal unsafe static boost.jm* zec(boost.jm* _First, boost.jm* _Last, boost.jm* _Dest, std.ack* _Al)
	{
		std._Nonscalar_ptr_iterator_tag __formal = default(std._Nonscalar_ptr_iterator_tag);
		return zfb(_First, _Last, _Dest, _Al, 0, __formal);
	}

	/// <summary>
	/// Swaps two shared-pointer pairs word by word: the object pointers at offset 0, then the count
	/// pointers at offset 4. Each count travels with its object, and no count function is called.
	/// </summary>
	internal unsafe static void zei(boost.hx* a, boost.hx* other)
	{
		DrariVio.Librarian.SingleResourceStorage* _Px = default(DrariVio.Librarian.SingleResourceStorage*);
		boost.detail.sp_counted_base* _Pn = default(boost.detail.sp_counted_base*);
		(_Px) = (DrariVio.Librarian.SingleResourceStorage*)(*(DrariVio.Librarian.SingleResourceStorage**) ((nint)a + (0)));
		*(DrariVio.Librarian.SingleResourceStorage**) ((nint)a + (0)) = (DrariVio.Librarian.SingleResourceStorage*)(*(DrariVio.Librarian.SingleResourceStorage**) ((nint)other + (0)));
		*(DrariVio.Librarian.SingleResourceStorage**) ((nint)other + (0)) = (DrariVio.Librarian.SingleResourceStorage*)(_Px);
		(_Pn) = (boost.detail.sp_counted_base*)(*(boost.detail.sp_counted_base**) ((nint)other + (4)));
		*(boost.detail.sp_counted_base**)((nint)other + (4)) = (boost.detail.sp_counted_base*)(*(boost.detail.sp_counted_base**)((nint)a + (4)));
		*(boost.detail.sp_counted_base**) ((nint)a + (4)) = (boost.detail.sp_counted_base*)(_Pn);
	}

	/// <summary>
	/// Returns a unchanged. The second argument is not stored.
	/// </summary>
	internal unsafe static boost.detail.sp_any_pointer* zek(boost.detail.sp_any_pointer* a, boost.hx* A_0)
	{
		return a;
	}

	internal unsafe static boost.detail.sp_any_pointer* zel(boost.detail.sp_any_pointer* a, DrariVio.Librarian.SingleResourceStorage* A_0)
	{
		return a;
	}

	internal unsafe static boost.hx* zen(boost.hx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Single-element form of the release loop: the count word at offset 4 goes to vbt only when
	/// nonzero.
	/// </summary>
	internal unsafe static void zer(std.abv* a, boost.hx* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zet(std.aca* a, boost.abj* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zeu(std.acf* a, boost.jl* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zev(std.ack* a, boost.jm* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static boost.abj* zew(boost.abj* A_0)
	{
		return (boost.abj*)null;
	}

	internal unsafe static boost.jl* zey(boost.jl* A_0)
	{
		return (boost.jl*)null;
	}

	internal unsafe static boost.jm* zfa(boost.jm* A_0)
	{
		return (boost.jm*)null;
	}

	/// <summary>
	/// Exchanges the two pointers stored at _Left and _Right through a temporary.
	/// </summary>
	internal unsafe static void zfc(DrariVio.Librarian.SingleResourceStorage** _Left, DrariVio.Librarian.SingleResourceStorage** _Right)
	{
		DrariVio.Librarian.SingleResourceStorage* _Ptr = default(DrariVio.Librarian.SingleResourceStorage*);
		(_Ptr) = (DrariVio.Librarian.SingleResourceStorage*)(*(DrariVio.Librarian.SingleResourceStorage**)((nint)_Left + 0));
		*(DrariVio.Librarian.SingleResourceStorage**) ((nint)_Left + 0) = (DrariVio.Librarian.SingleResourceStorage*)(*(DrariVio.Librarian.SingleResourceStorage**)((nint)_Right + 0));
		*(DrariVio.Librarian.SingleResourceStorage**) ((nint)_Right + 0) = (DrariVio.Librarian.SingleResourceStorage*)(_Ptr);
	}

	/// <summary>
	/// Returns null and reads neither argument.
	/// </summary>
	internal unsafe static void* zff(boost.detail.ade* a, type_info* A_0)
	{
		return (void*)null;
	}

	internal unsafe static void* zfg(boost.detail.ade* a)
	{
		return (void*)null;
	}

	/// <summary>
	/// Releases one element the same way as zer, with the allocator argument unused.
	/// </summary>
	internal unsafe static void zfk(std.abt* _Al, boost.hx* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zfm(std.aby* _Al, boost.abj* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zfn(std.acd* _Al, boost.jl* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zfo(std.aci* _Al, boost.jm* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static DrariVio.Librarian.SingleResourceStorage** zfs(DrariVio.Librarian.SingleResourceStorage** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void zft(std.abt* a, boost.hx* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static boost.hx* zfu(boost.hx* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void zfw(std.aby* a, boost.abj* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zfx(std.acd* a, boost.jl* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static void zfy(std.aci* a, boost.jm* _Ptr)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(_Ptr) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
	}

	internal unsafe static boost.abj* zfz(boost.abj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.jl* zgb(boost.jl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static boost.jm* zgd(boost.jm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Releases the count word at offset 4 when it is nonzero. Then, only if bit 0 of A_0 is set,
	/// it frees the element's own memory. The address is returned either way, and after a freeing
	/// call it must not be dereferenced.
	/// </summary>
	internal unsafe static void* zgf(boost.abj* a, uint A_0)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(a) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
		if (((uint)(A_0) & (uint)(1u)) != (uint)(int)0u)
		{
			delete((void*)(a));
		}
		return (void*)(a);
	}

	/// <summary>
	/// Same release-then-maybe-free sequence as zgf for this element type.
	/// </summary>
	internal unsafe static void* zgg(boost.jl* a, uint A_0)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(a) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
		if (((uint)(A_0) & (uint)(1u)) != (uint)(int)0u)
		{
			delete((void*)(a));
		}
		return (void*)(a);
	}

	/// <summary>
	/// Same release-then-maybe-free sequence as zgf for this element type.
	/// </summary>
	internal unsafe static void* zgh(boost.jm* a, uint A_0)
	{
		uint _Val = default(uint);
		(_Val) = (uint)(*(int*)((nint)(a) + (4)));
		if ((uint)(_Val) != (uint)(int)0u)
		{
			vbt((uint)(_Val));
		}
		if (((uint)(A_0) & (uint)(1u)) != (uint)(int)0u)
		{
			delete((void*)(a));
		}
		return (void*)(a);
	}

	/// <summary>
	/// Reads the 16-bit value at _Meta and returns it as a char with no translation.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char zgm(ushort* _Meta)
	{
		ushort _D = default(ushort);
		(_D) = (ushort)(*_Meta);
		return (char)((char)(_D));
	}

	/// <summary>
	/// Reads the char at _Ch as its raw 16-bit value.
	/// </summary>
	internal unsafe static ushort zgn(char* _Ch)
	{
		return *(ushort*)_Ch;
	}

	/// <summary>
	/// Equal only when both 16-bit values are identical.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool zgo(ushort* _Left, ushort* _Right)
	{
		return ((int)(*_Left) == (int)(*_Right)) ? true : false;
	}

	/// <summary>
	/// Passes the value through unless it is 65535, which becomes 0. Example: 0x41 returns 0x41,
	/// and 0xFFFF returns 0.
	/// </summary>
	internal unsafe static ushort zgp(ushort* _Meta)
	{
		ushort _Result = default(ushort);
		ushort _Ans = default(ushort);
		(_Ans) = (ushort)(*_Meta);
		if ((uint)(_Ans) != (uint)(int)65535)
		{
			(_Result) = (ushort)((int)(_Ans));
		}
		else
		{
			(_Result) = (ushort)0u;
		}
		return (ushort)_Result;
	}

	/// <summary>
	/// Returns 65535, the same value zgp replaces with 0.
	/// </summary>
	internal static ushort zgq()
	{
		return 65535;
	}

	/// <summary>
	/// Stores the result of acsz in esd. zgs calls acsz again for etk, so each field receives its
	/// own call's result.
	/// </summary>
	internal unsafe static void zgr()
	{
		esd = acsz();
	}

	internal unsafe static void zgs()
	{
		etk = acsz();
	}

	/// <summary>
	/// Stores the result of acsx in ess.
	/// </summary>
	internal unsafe static void zgt()
	{
		ess = acsx();
	}

	/// <summary>
	/// Hands the range [from, from_end) to vqq with the target first. The fourth argument is not
	/// used.
	/// </summary>
	internal unsafe static void zgu(char* from, char* from_end, std.cx* to, std.cm* __unnamed003)
	{
		vqq((std.cx*)to, (char*)from, (char*)from_end);
	}

	/// <summary>
	/// Zeroes the words at 16 and 20 before calling uvz on the path's leading std.cx part. Because
	/// the word at 16 is zero afterwards, zgx reports true for a path built here.
	/// </summary>
	internal unsafe static boost.filesystem.path* vch(boost.filesystem.path* a)
	{
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
		uvz((std.cx*)a, false, 0u);
		return a;
	}

	/// <summary>
	/// Copies p into a by calling azbx on the std.cx parts at the start of both paths, then returns
	/// a.
	/// </summary>
	internal unsafe static boost.filesystem.path* zgv(boost.filesystem.path* a, boost.filesystem.path* p)
	{
		azbx((std.cx*)a, (std.cx*)p);
		return a;
	}

	/// <summary>
	/// Returns the same address typed as std.cx, because the path begins with that object.
	/// </summary>
	internal unsafe static std.cx* zgw(boost.filesystem.path* a)
	{
		return (std.cx*)a;
	}

	/// <summary>
	/// True exactly when the word at offset 16 is zero, which is the state vch leaves.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool zgx(boost.filesystem.path* a)
	{
		return ((int)(*(int*)((nint)a + 16)) == (int)0) ? true : false;
	}

	/// <summary>
	/// Counts the 4-byte entries between the words at offsets 108 and 112. Example: 0x2000 and
	/// 0x2010 give 4.
	/// </summary>
	internal unsafe static uint zgz(DrariVio.Librarian.ResourceFileExporter* a)
	{
		return (uint)((int)(*(int*)((nint)a + 108 + 4)) - (int)(*(int*)((nint)a + 108)) >> 2);
	}

	/// <summary>
	/// Counts the 8-byte entries between the words at offsets 4 and 8.
	/// </summary>
	internal unsafe static uint zha(DrariVio.Librarian.CResBank* a)
	{
		return (uint)((int)(*(int*)((nint)a + 4 + 4)) - (int)(*(int*)((nint)a + 4)) >> 3);
	}

	/// <summary>
	/// Works on the sub-object at offset 80. zid runs first and ayvt second on the same address.
	/// </summary>
	internal unsafe static void zhd(std.lm* a)
	{
		std.lm* _PDest = (std.lm*)((nint)a + 80);
		zid((std.lm*)_PDest);
		ayvt((std.dq*)_PDest);
	}

	/// <summary>
	/// Runs aflk on the object, then frees it only when bit 0 of A_0 is set, and returns the
	/// original address either way.
	/// </summary>
	internal unsafe static void* zhf(DrariVio.Librarian.CResBank* a, uint A_0)
	{
		aflk((DrariVio.Librarian.CResBank*)a);
		if (((uint)(A_0) & (uint)(1u)) != (uint)(int)0u)
		{
			delete((void*)(a));
		}
		return (void*)(a);
	}

	/// <summary>
	/// Same pattern with xdl: run it, free the object if bit 0 of A_0 is set, and return the
	/// address.
	/// </summary>
	internal unsafe static void* zhg(COComp* a, uint A_0)
	{
		xdl((COComp*)a);
		if (((uint)(A_0) & (uint)(1u)) != (uint)(int)0u)
		{
			delete((void*)(a));
		}
		return (void*)(a);
	}
}
