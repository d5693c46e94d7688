/*
 * Provides low-level helpers for raw arrays of 4-byte pointers, 8-byte two-word records and
 * 16-byte bank records. They allocate buffers with overflow-checked counts and report the matching
 * maximum counts. They copy, fill and tear down element ranges, and construct single elements in
 * place. Routines for 4-byte elements copy in one memmove, while those for 8-byte and 16-byte
 * elements walk the range one element at a time through helpers such as azcs, aari, agdf and agdg.
 * Several construct routines guard the store with a flag and a finally block, so a store that
 * throws passes the slot to delete. The max-count getters return the same limits the allocators
 * test.
 */
using System.Runtime.InteropServices;
using std;
using boost;
using boost.mpl;
using g;

namespace DrariVio.Librarian
{	
	internal partial class Module1
	{
		internal static unsafe IStoreObserver** aamq(oc* self, uint _Count)
		{
			void* result = null;
			bool flag = _Count != 0u;
			if (flag)
			{
				bool flag2 = 1073741823u >= _Count;
				if (flag2)
				{
					result = @new(_Count << 2);
				}
				// Covers both failures in one test: an over-limit count leaves result null and
				// flag2 false.
				bool flag3 = !flag2 || result == null;
				if (flag3)
				{
					ayta();
					return null;
				}
			}
			return (IStoreObserver**)result;
		}
		/// <summary>
		/// Returns the same 1073741823 limit that aamq tests, the largest 4-byte element count
		/// whose byte size fits in 32 bits.
		/// </summary>
		internal static unsafe uint aamr(oc* self)
		{
			return 1073741823u;
		}
		/// <summary>
		/// Counts 8-byte elements between the address stored at offset 0 and the one at offset 8.
		/// For 0x1000 and 0x1020, the 32-byte gap shifted right by 3 gives 4.
		/// </summary>
		internal static unsafe uint aams(nv* self)
		{
			return (uint)((int)(*(int*)((byte*)self + 8) - *(int*)self) >> 3);
		}
		/// <summary>
		/// Frees the buffer with delete; count is not read, so every size is released the same way.
		/// </summary>
		internal static unsafe void aamt(pb* self, hy* _Ptr, uint count)
		{
			delete(_Ptr);
		}
		/// <summary>
		/// Uses the same rule as aamq for 8-byte elements: the byte size is _Count &lt;&lt; 3, and
		/// 536870911 &lt;&lt; 3 = 4294967288 is the last count that fits in a uint.
		/// </summary>
		internal static unsafe hy* aamu(pb* self, uint _Count)
		{
			void* result = null;
			bool flag = _Count != 0u;
			if (flag)
			{
				bool flag2 = 536870911u >= _Count;
				if (flag2)
				{
					result = @new(_Count << 3);
				}
				bool flag3 = !flag2 || result == null;
				if (flag3)
				{
					ayta();
					return null;
				}
			}
			return (hy*)result;
		}
		internal static unsafe ou* aamv(ou* self)
		{
			return self;
		}
		/// <summary>
		/// Reports the 536870911 limit that aamu and aaqw test for 8-byte elements.
		/// </summary>
		internal static unsafe uint aamw(ou* self)
		{
			return 536870911u;
		}
		/// <summary>
		/// Moves the address at offset 0 by _Off elements of 8 bytes in place and returns the same
		/// object. For _Off = -2 the address drops by 16 bytes.
		/// </summary>
		internal static unsafe ja* aamx(ja* self, int _Off)
		{
			*(int*)self = (int)(*(int*)self + (_Off << 3));
			return self;
		}
		/// <summary>
		/// Uses the same allocation rule and 1073741823 limit as aamq.
		/// </summary>
		internal static unsafe IStoreObserver** aamy(ox* self, uint _Count)
		{
			void* result = null;
			bool flag = _Count != 0u;
			if (flag)
			{
				bool flag2 = 1073741823u >= _Count;
				if (flag2)
				{
					result = @new(_Count << 2);
				}
				bool flag3 = !flag2 || result == null;
				if (flag3)
				{
					ayta();
					return null;
				}
			}
			return (IStoreObserver**)result;
		}
		/// <summary>
		/// aamz and aanb return the 4-byte limit used by aamy, and aana and aanc return the 8-byte
		/// limit used by aamu, for the same self types.
		/// </summary>
		internal static unsafe uint aamz(ox* _Al)
		{
			return 1073741823u;
		}
		internal static unsafe uint aana(pb* _Al)
		{
			return 536870911u;
		}
		internal static unsafe uint aanb(ox* self)
		{
			return 1073741823u;
		}
		internal static unsafe uint aanc(pb* self)
		{
			return 536870911u;
		}
		/// <summary>
		/// Two iterators compare equal when their first 32-bit words match; tag is not read.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aanf(boost.filesystem.directory_iterator* f1, boost.filesystem.directory_iterator* f2, ii tag)
		{
			return *(int*)f1 == *(int*)f2;
		}
		/// <summary>
		/// Returns false without reading Res, Bank or Pos.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aano(lx.CAutoNumberingStrategy* self, hy* Res, byte Bank, byte Pos)
		{
			return false;
		}
		internal static unsafe void aaob(lx.CUnnumberedStrategy* self)
		{
		}
		/// <summary>
		/// Returns false for every input, like aano.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aaog(lx.CUnnumberedStrategy* self, hy* Res, byte Bank, byte Pos)
		{
			return false;
		}
		/// <summary>
		/// This method and the parameterless ones below have empty bodies, so calling them has no
		/// effect.
		/// </summary>
		internal static void aaoi()
		{
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aaon(ael* f1, ael* f2, ii tag)
		{
			return *(int*)f1 == *(int*)f2;
		}
		internal static void aaoo()
		{
		}
		internal static void aaop()
		{
		}
		internal static void aaoq()
		{
		}
		internal static void aaor()
		{
		}
		internal static void aaos()
		{
		}
		internal static void aaot()
		{
		}
		internal static void aaou()
		{
		}
		internal static void aaov()
		{
		}
		internal static void aaow()
		{
		}
		/// <summary>
		/// Compares the first 32-bit words only, as aanf and aaon do.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aaoy(aen* f1, aen* f2, ii tag)
		{
			return *(int*)f1 == *(int*)f2;
		}
		internal static void aaoz()
		{
		}
		internal static void aapa()
		{
		}
		/// <summary>
		/// Returns null whatever first holds.
		/// </summary>
		internal static unsafe ProgramsStore** aapb(ProgramsStore** first)
		{
			return null;
		}
		/// <summary>
		/// Returns the default scalar tag, the tag type that the memmove-based ProgramsStore**
		/// copies accept.
		/// </summary>
		internal static unsafe _Scalar_ptr_iterator_tag aapc(ProgramsStore** first, ProgramsStore** last)
		{
			return default(_Scalar_ptr_iterator_tag);
		}
		internal static unsafe ProgramsStore** aape(ProgramsStore** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Stores the 4-byte value read from _V0 into the slot _Ptr unless _Ptr is null. Both
		/// branches set the flag, so the finally block reaches delete only when the store throws
		/// first.
		/// </summary>
		internal static unsafe void aapf(afa* _Al, ProgramsStore** _Ptr, ProgramsStore** _V0)
		{
			ProgramsStore** ptr = _Ptr;
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				// The flag is still false here only if an exception left the try block early.
				bool flag3 = !flag;
				if (flag3)
				{
					delete(ptr, _Ptr);
				}
			}
		}
		internal static unsafe ProgramsStore** aapg(ProgramsStore** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Performs the same store as aapf without the exception guard; a null _Ptr skips it.
		/// </summary>
		internal static unsafe void aaph(afa* _Al, ProgramsStore** _Ptr, ProgramsStore** _V0)
		{
			bool flag = _Ptr != null;
			if (flag)
			{
				*(int*)_Ptr = *(int*)_V0;
			}
		}
		internal static unsafe DrumKitsStore** aapi(DrumKitsStore** first)
		{
			return null;
		}
		internal static unsafe _Scalar_ptr_iterator_tag aapj(DrumKitsStore** first, DrumKitsStore** last)
		{
			return default(_Scalar_ptr_iterator_tag);
		}
		internal static unsafe DrumKitsStore** aapl(DrumKitsStore** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Performs the same guarded store as aapf for DrumKitsStore** slots.
		/// </summary>
		internal static unsafe void aapm(aff* _Al, DrumKitsStore** _Ptr, DrumKitsStore** _V0)
		{
			DrumKitsStore** ptr = _Ptr;
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(ptr, _Ptr);
				}
			}
		}
		internal static unsafe DrumKitsStore** aapn(DrumKitsStore** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Performs the same unguarded store as aaph for DrumKitsStore** slots.
		/// </summary>
		internal static unsafe void aapo(aff* _Al, DrumKitsStore** _Ptr, DrumKitsStore** _V0)
		{
			bool flag = _Ptr != null;
			if (flag)
			{
				*(int*)_Ptr = *(int*)_V0;
			}
		}
		/// <summary>
		/// Builds the bank at _Ptr from _V0 through agde. If agde throws, the finally block passes
		/// _Ptr to delete. A null _Ptr does nothing.
		/// </summary>
		internal static unsafe void aapp(afl* _Al, CPhysicalBank* _Ptr, CPhysicalBank* _V0)
		{
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					agde(_Ptr, _V0);
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(_Ptr, _Ptr);
				}
			}
		}
		internal static unsafe CPhysicalBank* aapq(CPhysicalBank* first)
		{
			return null;
		}
		/// <summary>
		/// aahl and aahv take this non-scalar tag and loop element by element instead of using
		/// memmove.
		/// </summary>
		internal static unsafe _Nonscalar_ptr_iterator_tag aapr(CPhysicalBank* first, CPhysicalBank* last)
		{
			return default(_Nonscalar_ptr_iterator_tag);
		}
		internal static unsafe _Nonscalar_ptr_iterator_tag aapu(SRelocation* first, SRelocation* last)
		{
			return default(_Nonscalar_ptr_iterator_tag);
		}
		/// <summary>
		/// Performs the same guarded store as aapf for one 32-bit value.
		/// </summary>
		internal static unsafe void aapw(afv* _Al, uint* _Ptr, uint* _V0)
		{
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(_Ptr, _Ptr);
				}
			}
		}
		internal static unsafe boost.filesystem.detail.dir_itr_imp** aapx(boost.filesystem.detail.dir_itr_imp** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Copies the pointer range [_First, _Last) to _Dest with memmove and returns the end of
		/// the copied block. From 0x100 to 0x10C there are 3 elements, so 12 bytes move and the
		/// result is _Dest + 12.
		/// </summary>
		internal static unsafe ProgramsStore** aahj(ProgramsStore** _First, ProgramsStore** _Last, ProgramsStore** _Dest, _Scalar_ptr_iterator_tag tag)
		{
			// Shifting right by 2 and multiplying by 4 keeps the byte count a whole number of
			// 4-byte elements.
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			memmove((void*)_Dest, _First, (uint)num2);
			return (ProgramsStore**)(num + (byte*)_Dest);
		}
		/// <summary>
		/// Performs the same memmove copy as aahj for DrumKitsStore** ranges.
		/// </summary>
		internal static unsafe DrumKitsStore** aahk(DrumKitsStore** _First, DrumKitsStore** _Last, DrumKitsStore** _Dest, _Scalar_ptr_iterator_tag tag)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			memmove((void*)_Dest, _First, (uint)num2);
			return (DrumKitsStore**)(num + (byte*)_Dest);
		}
		/// <summary>
		/// Copies banks one at a time with agdf, stepping both pointers by the 16-byte element
		/// size, and returns the destination end. An empty range returns _Dest unchanged.
		/// </summary>
		internal static unsafe CPhysicalBank* aahl(CPhysicalBank* _First, CPhysicalBank* _Last, CPhysicalBank* _Dest, _Nonscalar_ptr_iterator_tag tag)
		{
			bool flag = _First != _Last;
			if (flag)
			{
				// The entry check stops the do-while from running once on an empty range.
				do
				{
					agdf(_Dest, _First);
					_Dest = (CPhysicalBank*)((byte*)_Dest + 16);
					_First = (CPhysicalBank*)((byte*)_First + 16);
				}
				while (_First != _Last);
			}
			return _Dest;
		}
		/// <summary>
		/// Forwards to aasw with a zero argument and a default non-scalar tag, and returns whatever
		/// aasw returns.
		/// </summary>
		internal static unsafe CPhysicalBank* aapy(CPhysicalBank* _First, CPhysicalBank* _Last, CPhysicalBank* _Dest, afn* _Al)
		{
			_Nonscalar_ptr_iterator_tag _First_Unchecked_Type = default(_Nonscalar_ptr_iterator_tag);
			return aasw(_First, _Last, _Dest, _Al, 0, _First_Unchecked_Type);
		}
		internal static unsafe SingleProgramStorage** aapz(SingleProgramStorage** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Does nothing for any range.
		/// </summary>
		internal static unsafe void aahq(SRelocation* _First, SRelocation* _Last, afs* _Al, _Nonscalar_ptr_iterator_tag tag)
		{
		}
		internal static unsafe void aahr(ProgramsStore** _First, ProgramsStore** _Last, afc* _Al, _Scalar_ptr_iterator_tag tag)
		{
		}
		/// <summary>
		/// Works like aahj, but takes the end from memmove's return value, which is _Dest.
		/// </summary>
		internal static unsafe ProgramsStore** aaqa(ProgramsStore** _First, ProgramsStore** _Last, ProgramsStore** _Dest, afc* _Al)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			void* result = memmove((void*)_Dest, _First, (uint)num2);
			return (ProgramsStore**)((byte*)result + num);
		}
		internal static unsafe void aaht(DrumKitsStore** _First, DrumKitsStore** _Last, afh* _Al, _Scalar_ptr_iterator_tag tag)
		{
		}
		internal static unsafe DrumKitsStore** aaqb(DrumKitsStore** _First, DrumKitsStore** _Last, DrumKitsStore** _Dest, afh* _Al)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			void* result = memmove((void*)_Dest, _First, (uint)num2);
			return (DrumKitsStore**)((byte*)result + num);
		}
		/// <summary>
		/// Runs agdg on each 16-byte bank from _First up to _Last; an empty range makes no call.
		/// </summary>
		internal static unsafe void aahv(CPhysicalBank* _First, CPhysicalBank* _Last, afn* _Al, _Nonscalar_ptr_iterator_tag tag)
		{
			bool flag = _First != _Last;
			if (flag)
			{
				do
				{
					agdg(_First);
					_First = (CPhysicalBank*)((byte*)_First + 16);
				}
				while (_First != _Last);
			}
		}
		/// <summary>
		/// Forwards to aatb with zero and a default non-scalar tag; aaqd does the same through
		/// aatd.
		/// </summary>
		internal static unsafe SRelocation* aaqc(SRelocation* _First, SRelocation* _Last, SRelocation* _Dest, afs* _Al)
		{
			_Nonscalar_ptr_iterator_tag _First_Unchecked_Type = default(_Nonscalar_ptr_iterator_tag);
			return aatb(_First, _Last, _Dest, _Al, 0, _First_Unchecked_Type);
		}
		internal static unsafe hz* aaqd(hz* _First, hz* _Last, hz* _Dest, ng* _Al)
		{
			_Nonscalar_ptr_iterator_tag _First_Unchecked_Type = default(_Nonscalar_ptr_iterator_tag);
			return aatd(_First, _Last, _Dest, _Al, 0, _First_Unchecked_Type);
		}
		internal static unsafe _Scalar_ptr_iterator_tag aaqe(uint* first, uint* last)
		{
			return default(_Scalar_ptr_iterator_tag);
		}
		internal static unsafe void aahy(uint* _First, uint* _Last, afx* _Al, _Scalar_ptr_iterator_tag tag)
		{
		}
		/// <summary>
		/// Copies 32-bit values with memmove, using the same byte count and end-pointer rule as
		/// aaqa.
		/// </summary>
		internal static unsafe uint* aaqf(uint* _First, uint* _Last, uint* _Dest, afx* _Al)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			void* result = memmove((void*)_Dest, _First, (uint)num2);
			return (uint*)((byte*)result + num);
		}
		/// <summary>
		/// Swaps the two 32-bit pointers stored at _Left and _Right through a temporary.
		/// </summary>
		internal static unsafe void aaqg(SinglePCMInfoStorage** _Left, SinglePCMInfoStorage** _Right)
		{
			SinglePCMInfoStorage* ptr = (SinglePCMInfoStorage*)(*(int*)_Left);
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)ptr;
		}
		internal static unsafe IStoreObserver** aaqh(IStoreObserver** _Val)
		{
			return _Val;
		}
		/// <summary>
		/// Performs the same guarded construct as aapf for observer slots.
		/// </summary>
		internal static unsafe void aaqi(oc* self, IStoreObserver** _Ptr, IStoreObserver** _V0)
		{
			IStoreObserver** ptr = _Ptr;
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(ptr, _Ptr);
				}
			}
		}
		/// <summary>
		/// Performs the same unguarded store as aaph for observer slots.
		/// </summary>
		internal static unsafe void aaqj(oc* self, IStoreObserver** _Ptr, IStoreObserver** _V0)
		{
			bool flag = _Ptr != null;
			if (flag)
			{
				*(int*)_Ptr = *(int*)_V0;
			}
		}
		/// <summary>
		/// Copies observer pointers with memmove and returns _Dest plus the number of bytes copied.
		/// </summary>
		internal static unsafe IStoreObserver** aaqk(IStoreObserver** _First, IStoreObserver** _Last, IStoreObserver** _Dest)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			memmove((void*)_Dest, _First, (uint)num2);
			return (IStoreObserver**)(num + (byte*)_Dest);
		}
		internal static unsafe void aaql(IStoreObserver** _First, IStoreObserver** _Last, oc* _Al)
		{
		}
		/// <summary>
		/// Copies 8-byte elements front to back through azcs and returns the destination end. In an
		/// overlap where _Dest lies below _First, each source element is read before any later
		/// write reaches it.
		/// </summary>
		internal static unsafe hy* aaqm(hy* _First, hy* _Last, hy* _Dest)
		{
			hy* ptr;
			hy* ptr2 = _Dest;
			ptr = _First;
			bool flag = _First != _Last;
			if (flag)
			{
				do
				{
					azcs(ptr2, ptr);
					ptr2 = (hy*)((byte*)ptr2 + 8);
					ptr = (hy*)((byte*)ptr + 8);
				}
				while (ptr != _Last);
			}
			return ptr2;
		}
		internal static unsafe hy* aaqn(hy* _Val)
		{
			return _Val;
		}
		internal static unsafe hy* aaqp(hy* _Val)
		{
			return _Val;
		}
		/// <summary>
		/// Applies aari with _Val to every 8-byte element in [_First, _Last); an empty range makes
		/// no call.
		/// </summary>
		internal static unsafe void aaqq(hy* _First, hy* _Last, hy* _Val)
		{
			hy* ptr = _First;
			bool flag = _First != _Last;
			if (flag)
			{
				do
				{
					aari(ptr, _Val);
					ptr = (hy*)((byte*)ptr + 8);
				}
				while (ptr != _Last);
			}
		}
		/// <summary>
		/// Copies 8-byte elements back to front through aari, decrementing both pointers before
		/// each call. Here _Dest marks the end of the destination, and the result is where the
		/// first element landed. For 3 elements and _Dest = 0x118, they go to 0x110, 0x108 and
		/// 0x100, and 0x100 is returned.
		/// </summary>
		internal static unsafe hy* aaqr(hy* _First, hy* _Last, hy* _Dest)
		{
			hy* ptr;
			hy* ptr2 = _Dest;
			ptr = _Last;
			bool flag = _First != _Last;
			if (flag)
			{
				do
				{
					ptr = (hy*)((byte*)ptr - 8);
					ptr2 = (hy*)((byte*)ptr2 - 8);
					aari(ptr2, ptr);
				}
				while (ptr != _First);
			}
			return ptr2;
		}
		/// <summary>
		/// Performs a memmove copy of observer pointers; self is not read.
		/// </summary>
		internal static unsafe IStoreObserver** aaqt(nw* self, IStoreObserver** _First, IStoreObserver** _Last, IStoreObserver** _Ptr)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			void* result = memmove((void*)_Ptr, _First, (uint)num2);
			return (IStoreObserver**)((byte*)result + num);
		}
		/// <summary>
		/// For each 8-byte element, reads the word at offset 4 and passes it to vbt if it is
		/// non-zero. Elements whose second word is zero are skipped.
		/// </summary>
		internal static unsafe void aaqu(hy* _First, hy* _Last, ou* _Al)
		{
			hy* ptr = _First;
			bool flag = _First != _Last;
			if (flag)
			{
				do
				{
					uint num = (uint)(*(int*)((byte*)ptr + 4));
					bool flag2 = num != 0u;
					if (flag2)
					{
						vbt(num);
					}
					ptr = (hy*)((byte*)ptr + 8);
				}
				while (ptr != _Last);
			}
		}
		/// <summary>
		/// Forwards to aats with a zero argument and a default non-scalar tag.
		/// </summary>
		internal static unsafe void aaqv(hy* _First, uint _Count, hy* _Pval, ou* _Al)
		{
			_Nonscalar_ptr_iterator_tag _Val_Unchecked_Type = default(_Nonscalar_ptr_iterator_tag);
			aats(_First, _Count, _Pval, _Al, 0, _Val_Unchecked_Type);
		}
		/// <summary>
		/// Follows the same allocation rule as aamu; hint is not read.
		/// </summary>
		internal static unsafe hy* aaqw(uint _Count, hy* hint)
		{
			void* result = null;
			bool flag = _Count != 0u;
			if (flag)
			{
				bool flag2 = 536870911u >= _Count;
				if (flag2)
				{
					result = @new(_Count << 3);
				}
				bool flag3 = !flag2 || result == null;
				if (flag3)
				{
					ayta();
					return null;
				}
			}
			return (hy*)result;
		}
		/// <summary>
		/// Follows the same allocation rule as aamq; hint is not read.
		/// </summary>
		internal static unsafe IStoreObserver** aaqx(uint _Count, IStoreObserver** hint)
		{
			void* result = null;
			bool flag = _Count != 0u;
			if (flag)
			{
				bool flag2 = 1073741823u >= _Count;
				if (flag2)
				{
					result = @new(_Count << 2);
				}
				bool flag3 = !flag2 || result == null;
				if (flag3)
				{
					ayta();
					return null;
				}
			}
			return (IStoreObserver**)result;
		}
		/// <summary>
		/// Copies the pointer at _Val into _Ptr unless _Ptr is null, with no exception guard.
		/// </summary>
		internal static unsafe void aarc(afa* self, ProgramsStore** _Ptr, ProgramsStore** _Val)
		{
			bool flag = _Ptr != null;
			if (flag)
			{
				*(int*)_Ptr = *(int*)_Val;
			}
		}
		internal static unsafe void aard(aff* self, DrumKitsStore** _Ptr, DrumKitsStore** _Val)
		{
			bool flag = _Ptr != null;
			if (flag)
			{
				*(int*)_Ptr = *(int*)_Val;
			}
		}
		/// <summary>
		/// Runs agde on _Ptr with no source argument, under the same flag and finally guard as
		/// aapp.
		/// </summary>
		internal static unsafe void aare(afn* self, CPhysicalBank* _Ptr)
		{
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					agde(_Ptr);
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(_Ptr, _Ptr);
				}
			}
		}
		/// <summary>
		/// Inserts one element by calling aakr with a count of 1 at _Where, writing into result,
		/// then returns result.
		/// </summary>
		internal static unsafe ip* aarh(nv* self, ip* result, ja _Where, hy* _Val)
		{
			aakr(self, result, _Where, 1u, _Val);
			return result;
		}
		/// <summary>
		/// Gives the distance in 8-byte elements between two stored addresses: 0x140 minus 0x100 is
		/// 64 bytes, and 64 shifted right by 3 gives 8.
		/// </summary>
		internal static unsafe int aarl(ip* self, ja* _Right)
		{
			return (int)(*(int*)self - *(int*)_Right >> 3);
		}
		/// <summary>
		/// Returns true when _Ptr lies from the address at offset 0 up to, but not including, the
		/// address at offset 4, compared as unsigned 32-bit values.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aarm(nv* self, hy* _Ptr)
		{
			return (uint)_Ptr < *((uint*)self + 1) && *(uint*)self <= (uint)_Ptr;
		}
		internal static unsafe void aaro(hy*** first)
		{
		}
		/// <summary>
		/// Swaps two 8-byte pairs word by word: first the words at offset 0, then the words at
		/// offset 4.
		/// </summary>
		internal static unsafe void aarp(hy* self, hy* other)
		{
			SingleStyleStorage* ptr = (SingleStyleStorage*)(*(int*)self);
			*(int*)self = *(int*)other;
			*(int*)other = (int)ptr;
			boost.detail.sp_counted_base* ptr2 = (boost.detail.sp_counted_base*)(*(int*)((byte*)other + 4));
			*(int*)((byte*)other + 4) = *(int*)((byte*)self + 4);
			*(int*)((byte*)self + 4) = (int)ptr2;
		}
		/// <summary>
		/// Uses the same element-distance rule as aarl.
		/// </summary>
		internal static unsafe int aarq(ja* self, ja* _Right)
		{
			return (int)(*(int*)self - *(int*)_Right >> 3);
		}
		/// <summary>
		/// Returns true when the first byte of x is zero.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aasf(vq* x)
		{
			return *(sbyte*)x == 0;
		}
		/// <summary>
		/// Tests equality of the first 32-bit word only.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aasg(aem* self, aem* x)
		{
			return *(int*)self == *(int*)x;
		}
		/// <summary>
		/// Returns self unchanged without reading pointer; aasj does the same.
		/// </summary>
		internal static unsafe boost.detail.sp_any_pointer* aasi(boost.detail.sp_any_pointer* self, jr* pointer)
		{
			return self;
		}
		internal static unsafe boost.detail.sp_any_pointer* aasj(boost.detail.sp_any_pointer* self, SinglePCMDataStorage* pointer)
		{
			return self;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool aask(aeo* self, aeo* x)
		{
			return *(int*)self == *(int*)x;
		}
		/// <summary>
		/// Writes the value at _Val into _Count consecutive 4-byte slots starting at _Dest and
		/// returns the slot after the last. A zero count returns _Dest untouched. For _Count = 3 at
		/// 0x200 the result is 0x20C.
		/// </summary>
		internal static unsafe ProgramsStore** aasl(ProgramsStore** _Dest, uint _Count, ProgramsStore** _Val)
		{
			bool flag = _Count > 0u;
			if (flag)
			{
				do
				{
					*(int*)_Dest = *(int*)_Val;
					_Count -= 1u;
					_Dest = (ProgramsStore**)((byte*)_Dest + 4);
				}
				while (_Count > 0u);
			}
			return _Dest;
		}
		/// <summary>
		/// Performs the same guarded construct as aapf.
		/// </summary>
		internal static unsafe void aasm(afa* self, ProgramsStore** _Ptr, ProgramsStore** _V0)
		{
			ProgramsStore** ptr = _Ptr;
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(ptr, _Ptr);
				}
			}
		}
		/// <summary>
		/// Performs the same fill as aasl for DrumKitsStore** slots.
		/// </summary>
		internal static unsafe DrumKitsStore** aasn(DrumKitsStore** _Dest, uint _Count, DrumKitsStore** _Val)
		{
			bool flag = _Count > 0u;
			if (flag)
			{
				do
				{
					*(int*)_Dest = *(int*)_Val;
					_Count -= 1u;
					_Dest = (DrumKitsStore**)((byte*)_Dest + 4);
				}
				while (_Count > 0u);
			}
			return _Dest;
		}
		/// <summary>
		/// Performs the same guarded construct as aapm.
		/// </summary>
		internal static unsafe void aaso(aff* self, DrumKitsStore** _Ptr, DrumKitsStore** _V0)
		{
			DrumKitsStore** ptr = _Ptr;
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(ptr, _Ptr);
				}
			}
		}
		/// <summary>
		/// Performs the same guarded agde construct as aapp.
		/// </summary>
		internal static unsafe void aasp(afl* self, CPhysicalBank* _Ptr, CPhysicalBank* _V0)
		{
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					agde(_Ptr, _V0);
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(_Ptr, _Ptr);
				}
			}
		}
		/// <summary>
		/// Runs agdg on one bank with no null check.
		/// </summary>
		internal static unsafe void aasq(afn* self, CPhysicalBank* _Ptr)
		{
			agdg(_Ptr);
		}
		internal static unsafe SRelocation* aass(SRelocation* _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Performs the same guarded 32-bit store as aapw.
		/// </summary>
		internal static unsafe void aasu(afv* self, uint* _Ptr, uint* _V0)
		{
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(_Ptr, _Ptr);
				}
			}
		}
		internal static unsafe CPhysicalBank* aasv(CPhysicalBank* _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Does nothing for any slot.
		/// </summary>
		internal static unsafe void aasx(afs* self, SRelocation* _Ptr)
		{
		}
		/// <summary>
		/// Performs the same memmove copy as aaqa; allocator, hint and tag are not read.
		/// </summary>
		internal static unsafe ProgramsStore** aasy(ProgramsStore** _First, ProgramsStore** _Last, ProgramsStore** _Dest, afc* allocator, ProgramsStore** hint, _Scalar_ptr_iterator_tag tag)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			void* result = memmove((void*)_Dest, _First, (uint)num2);
			return (ProgramsStore**)((byte*)result + num);
		}
		internal static unsafe DrumKitsStore** aasz(DrumKitsStore** _First, DrumKitsStore** _Last, DrumKitsStore** _Dest, afh* allocator, DrumKitsStore** hint, _Scalar_ptr_iterator_tag tag)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			void* result = memmove((void*)_Dest, _First, (uint)num2);
			return (DrumKitsStore**)((byte*)result + num);
		}
		/// <summary>
		/// Returns null whatever the argument; aatc and aate do the same.
		/// </summary>
		internal static unsafe SRelocation* aata(SRelocation* first)
		{
			return null;
		}
		internal static unsafe hz* aatc(hz* first)
		{
			return null;
		}
		internal static unsafe uint* aate(uint* first)
		{
			return null;
		}
		/// <summary>
		/// Performs the same memmove copy as aaqf; allocator, hint and tag are not read.
		/// </summary>
		internal static unsafe uint* aatf(uint* _First, uint* _Last, uint* _Dest, afx* allocator, uint* hint, _Scalar_ptr_iterator_tag tag)
		{
			uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
			uint num2 = num;
			void* result = memmove((void*)_Dest, _First, (uint)num2);
			return (uint*)((byte*)result + num);
		}
		internal static unsafe SinglePCMInfoStorage** aatg(SinglePCMInfoStorage** _Arg)
		{
			return _Arg;
		}
		internal static unsafe IStoreObserver** aath(IStoreObserver** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Performs the same guarded construct as aaqi.
		/// </summary>
		internal static unsafe void aati(ox* _Al, IStoreObserver** _Ptr, IStoreObserver** _V0)
		{
			IStoreObserver** ptr = _Ptr;
			bool flag = false;
			try
			{
				bool flag2 = _Ptr == null;
				if (flag2)
				{
					flag = true;
				}
				else
				{
					*(int*)_Ptr = *(int*)_V0;
					flag = true;
				}
			}
			finally
			{
				bool flag3 = !flag;
				if (flag3)
				{
					delete(ptr, _Ptr);
				}
			}
		}
		internal static unsafe IStoreObserver** aatj(IStoreObserver** _Arg)
		{
			return _Arg;
		}
		/// <summary>
		/// Performs the same unguarded store as aaqj.
		/// </summary>
		internal static unsafe void aatk(ox* _Al, IStoreObserver** _Ptr, IStoreObserver** _V0)
		{
			bool flag = _Ptr != null;
			if (flag)
			{
				*(int*)_Ptr = *(int*)_V0;
			}
		}
		/// <summary>
		/// Returns the default scalar tag for observer pointer ranges.
		/// </summary>
		internal static unsafe _Scalar_ptr_iterator_tag aatl(IStoreObserver** first, IStoreObserver** last)
		{
			return default(_Scalar_ptr_iterator_tag);
		}
	}
}
