/*
 * Static helpers that work on native object layouts through raw 32-bit pointer arithmetic, storing
 * addresses as int words. Several methods read the word at offset 12 of a set object and pass it,
 * with their own arguments, to other members of this partial class. Count helpers share one
 * layout: a first-element word at offset 0, an end word at 4 and a capacity-end word at 8. They
 * return (end - begin) shifted right by the element size. Append helpers for 4- and 16-byte
 * elements call a growth routine when end equals capacity, write into the end slot, then advance
 * end. Iterator helpers hold one address word, which they read, step by the element size and
 * compare.
 */
using System.Runtime.InteropServices;
using System.Windows;

#pragma warning disable 109 // new on static method
#pragma warning disable 169 // never used field
#pragma warning disable 284 // match for bool operator
#pragma warning disable 626 // 'extern' method without implementation
#pragma warning disable 660,661 // equals
#pragma warning disable 628 // protected in sealed
#pragma warning disable 67 // unused event

internal unsafe partial class Module1 {

  /// <summary>
  /// Passes the word at offset 12 of the set, unchanged, to abcl along with the progress listener.
  /// </summary>
  internal static unsafe void  zpe(DrariVio.Librarian.CSuperSET* self, DrariVio.Stash.IProgressUIListener* pProgress) {
    abcl(*(int*)((sbyte*)self + 12), pProgress);
  }

  /// <summary>
  /// Bank entries are 16 bytes, with the first at the word at offset 184 and the end at 188, so the
  /// count is (end - begin) &gt;&gt; 4. For example, begin 0x1000 and end 0x1040 give 4 banks. Bank
  /// 2 then passes 0x1020 to agdh, and Bank 4 returns null.
  /// </summary>
  internal static unsafe byte* zpo(DrariVio.Librarian.CSuperSET* self, uint Bank) {
    int banksBegin;
    banksBegin = *(int*)((sbyte*)self + 184);
    // Bank is unsigned, so a caller's negative int arrives as a very large value, fails this test
    // and also gets null.
    if (Bank >= (uint)((*(int*)((sbyte*)self + 184 + 4) - banksBegin) >> 4)) {
      return (byte*)0;
    }
    return agdh((int)(Bank * 16u) + banksBegin);
  }

  /// <summary>
  /// Returns 0 when the word at offset 4 is zero, without looking at the banks. Otherwise it uses
  /// the same 16-byte bounds test as zpo and returns agdi's result, or 0 for an index past the end.
  /// </summary>
  internal static unsafe uint zpp(DrariVio.Librarian.CSuperSET* self, uint Bank) {
    int rawValueSize;
    if (*(int*)((sbyte*)self + 4) == 0) {
      return 0u;
    }
    rawValueSize = 0;
    int banksBegin = *(int*)((sbyte*)self + 184);
    if (Bank < (uint)((*(int*)((sbyte*)self + 184 + 4) - banksBegin) >> 4)) {
      rawValueSize = (int)agdi((int)(Bank * 16u) + banksBegin);
    }
    return (uint)rawValueSize;
  }

  /// <summary>
  /// The index is reinterpreted as unsigned, so -1 reaches abdi as 0xFFFFFFFF, with the
  /// orphan-samples flag passed straight through.
  /// </summary>
  internal static unsafe void zpw(DrariVio.Librarian.CSuperSET* self, int iDelDS, int iReplace, [MarshalAs(UnmanagedType.U1)] bool deleteOrphanSamples) {
    abdi(*(int*)((sbyte*)self + 12), (uint)iDelDS, deleteOrphanSamples);
  }

  /// <summary>
  /// Same forwarding shape as zpw, but the call goes to abdj.
  /// </summary>
  internal static unsafe void zpx(DrariVio.Librarian.CSuperSET* self, int iDelMS, int iReplace, [MarshalAs(UnmanagedType.U1)] bool deleteOrphanSamples) {
    abdj(*(int*)((sbyte*)self + 12), (uint)iDelMS, deleteOrphanSamples);
  }

  /// <summary>
  /// The result is marshalled as a single byte. Idx is cast to unsigned before it is handed to
  /// abcx, and rUID is passed through as given.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zqb(DrariVio.Librarian.CSuperSET* self, int Idx, CUID64* rUID) {
    return abcx(*(int*)((sbyte*)self + 12), (uint)Idx, rUID);
  }

  /// <summary>
  /// Both the word at offset 12 and the set pointer itself are passed on, so abbu receives the set
  /// as well as its member.
  /// </summary>
  internal static unsafe void  zqc(DrariVio.Librarian.CSuperSET* self, boost.filesystem.path* OutFile, DrariVio.Stash.IProgressUIListener* pUI) {
    abbu(*(int*)((sbyte*)self + 12), OutFile, self, pUI);
  }

  /// <summary>
  /// Same argument order as zqc, but the call goes to abbx.
  /// </summary>
  internal static unsafe void  zqd(DrariVio.Librarian.CSuperSET* self, boost.filesystem.path* OutFile, DrariVio.Stash.IProgressUIListener* pUI) {
    abbx(*(int*)((sbyte*)self + 12), OutFile, self, pUI);
  }

  /// <summary>
  /// Copies member by member in layout order: the pair at offset 0 and the pair at 16 go through
  /// zsi, and the wildcard member at 8 goes through agye. It returns self so the call can be
  /// chained like an assignment.
  /// </summary>
  internal static unsafe boost.aen*  zqg(boost.aen* self, boost.aen* source) {
    zsi(((boost.je*)self), ((boost.je*)source));
    agye(((boost.dos_wildcard_wide*)((sbyte*)self + 8)), ((boost.dos_wildcard_wide*)((sbyte*)source + 8)));
    zsi(((boost.je*)((sbyte*)self + 16)), ((boost.je*)((sbyte*)source + 16)));
    return self;
  }

  /// <summary>
  /// Copies only the leading pair at offset 0 through zsi.
  /// </summary>
  internal static unsafe boost.aeo*  zqh(boost.aeo* self, boost.aeo* source) {
    zsi(((boost.je*)self), ((boost.je*)source));
    return self;
  }

  /// <summary>
  /// The word at offset 220 holds the browser address. Zero means there is none, and the enum's
  /// default (zero) value comes back without calling aegl.
  /// </summary>
  internal static unsafe DrariVio.Librarian.ESoundsBrowserStyle  zrn(DrariVio.Librarian.CSuperSET* self) {
    uint browser;
    browser = (uint)*(int*)((sbyte*)self + 220);
    if (browser == 0u) {
      return default(DrariVio.Librarian.ESoundsBrowserStyle);
    }
    return aegl(browser);
  }

  /// <summary>
  /// Uses the same zero test on the word at offset 220 as zrn, but returns null here instead of a
  /// default enum value.
  /// </summary>
  internal static unsafe DrariVio.Librarian.SoundsBrowserFolder*  zro(DrariVio.Librarian.CSuperSET* self) {
    uint browser;
    browser = (uint)*(int*)((sbyte*)self + 220);
    if (browser == 0u) {
      return null;
    }
    return aegv((DrariVio.Librarian.SoundsBrowser*)browser);
  }

  /// <summary>
  /// Forwards the word at offset 12 and the index to abbj. The three accessors that follow use the
  /// same shape with abbk, abbl and abbm.
  /// </summary>
  internal static unsafe CPCMExtSample*  zrt(DrariVio.Librarian.CSuperSET* self, uint Idx) {
    return abbj(*(int*)((sbyte*)self + 12), Idx);
  }

  internal static unsafe CPCMSampleRelative*  zru(DrariVio.Librarian.CSuperSET* self, uint Idx) {
    return abbk(*(int*)((sbyte*)self + 12), Idx);
  }

  internal static unsafe CPCMExtMultiSample*  zrv(DrariVio.Librarian.CSuperSET* self, uint Idx) {
    return abbl(*(int*)((sbyte*)self + 12), Idx);
  }

  internal static unsafe CPCMExtDrumSample*  zrw(DrariVio.Librarian.CSuperSET* self, uint Idx) {
    return abbm(*(int*)((sbyte*)self + 12), Idx);
  }

  /// <summary>
  /// Alt picks which container address to use: the one stored at offset 400 or the one at 244. The
  /// count assumes 8-byte elements. For example, begin 0x2000 and end 0x2028 give 0x28 &gt;&gt; 3 =
  /// 5.
  /// </summary>
  internal static unsafe int  zrx(DrariVio.Librarian.CSuperSET* self, [MarshalAs(UnmanagedType.U1)] bool Alt) {
    std.nv* VarsPCMData;
    if (Alt) {
      VarsPCMData = *(std.nv**)((sbyte*)self + 400);
      return (*(int*)((sbyte*)VarsPCMData + 4) - *(int*)VarsPCMData) >> 3;
    }
    VarsPCMData = *(std.nv**)((sbyte*)self + 244);
    return (*(int*)((sbyte*)VarsPCMData + 4) - *(int*)VarsPCMData) >> 3;
  }

  /// <summary>
  /// 392 + 8 and 236 + 8 are the same addresses zrx reads, so the result is the word at block + 84
  /// minus zrx's count for the same Alt. For example, 10 minus 4 elements gives 6. The type is int,
  /// so the result is negative if the count exceeds that word.
  /// </summary>
  internal static unsafe int  zry(DrariVio.Librarian.CSuperSET* self, [MarshalAs(UnmanagedType.U1)] bool Alt) {
    std.nv* VarsPCMData;
    if (Alt) {
      VarsPCMData = *(std.nv**)((sbyte*)self + 392 + 8);
      return *(int*)((sbyte*)self + 392 + 84) - ((*(int*)((sbyte*)VarsPCMData + 4) - *(int*)VarsPCMData) >> 3);
    }
    VarsPCMData = *(std.nv**)((sbyte*)self + 236 + 8);
    return *(int*)((sbyte*)self + 236 + 84) - ((*(int*)((sbyte*)VarsPCMData + 4) - *(int*)VarsPCMData) >> 3);
  }

  /// <summary>
  /// Reads word 0 of the object as a directory_entry pointer.
  /// </summary>
  internal static unsafe boost.filesystem.directory_entry*  zsg(boost.ks* self) {
    return *(boost.filesystem.directory_entry**)self;
  }

  /// <summary>
  /// Calls afvy with 0 on the object viewed as a directory_iterator, then returns the same address
  /// under that type.
  /// </summary>
  internal static unsafe boost.filesystem.directory_iterator*  zsh(boost.ks* self) {
    afvy(((boost.filesystem.directory_iterator*)self), 0);
    return ((boost.filesystem.directory_iterator*)self);
  }

  /// <summary>
  /// Zeroes both words of the pair: the implementation pointer at 0 and the counter pointer at 4,
  /// the same two words zwi swaps.
  /// </summary>
  internal static unsafe boost.je*  vnk(boost.je* self) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    return self;
  }

  /// <summary>
  /// Returns the implementation pointer kept in word 0 of the pair.
  /// </summary>
  internal static unsafe boost.filesystem.detail.dir_itr_imp*  zsj(boost.je* self) {
    return *(boost.filesystem.detail.dir_itr_imp**)self;
  }

  /// <summary>
  /// This container's elements are 32 bytes, hence the shift by 5.
  /// </summary>
  internal static unsafe uint  zsk(std.kv* self) {
    return (uint)((*(int*)((sbyte*)self + 4) - *(int*)self) >> 5);
  }

  /// <summary>
  /// Writes the begin word into the caller's iterator buffer and returns that buffer, so the call
  /// can be used directly as a value.
  /// </summary>
  internal static unsafe std.aer*  zsl(std.lh* self, std.aer* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  /// <summary>
  /// Writes the end word in the same way, for use as the loop's stop position.
  /// </summary>
  internal static unsafe std.aer*  zsm(std.lh* self, std.aer* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  /// <summary>
  /// The container address is stored at offset 8 of the object, and its elements are 8 bytes each.
  /// </summary>
  internal static unsafe uint  zsn(DrariVio.Librarian.lo* self) {
    std.mg* ContentGridBaked;
    ContentGridBaked = *(std.mg**)((sbyte*)self + 8);
    return (uint)((*(int*)((sbyte*)ContentGridBaked + 4) - *(int*)ContentGridBaked) >> 3);
  }

  /// <summary>
  /// Forwards to aaeo with a second argument of 0.
  /// </summary>
  internal static unsafe void  zso(DrariVio.Librarian.lo* self) {
    aaeo(self, 0);
  }

  /// <summary>
  /// Same count shape as zsn, reading the container address at offset 8 and assuming 8-byte
  /// elements.
  /// </summary>
  internal static unsafe uint  zsp(DrariVio.Librarian.lq* self) {
    std.nt* ListKaoss;
    ListKaoss = *(std.nt**)((sbyte*)self + 8);
    return (uint)((*(int*)((sbyte*)ListKaoss + 4) - *(int*)ListKaoss) >> 3);
  }

  /// <summary>
  /// Returns the word at offset 84 (the value zwk reads) minus the element count. With 12 there and
  /// 5 elements, the result is 7.
  /// </summary>
  internal static unsafe uint  zsq(DrariVio.Librarian.lq* self) {
    std.nt* ListKaoss;
    ListKaoss = *(std.nt**)((sbyte*)self + 8);
    return (uint)(*(int*)((sbyte*)self + 84) - ((*(int*)((sbyte*)ListKaoss + 4) - *(int*)ListKaoss) >> 3));
  }

  /// <summary>
  /// Passes the address of the sub-object at offset 12, viewed as a CSuperGroup, to wfx.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zsr(DrariVio.Librarian.lq* self, uint AbsBank) {
    return wfx(((CSuperGroup*)((sbyte*)self + 12)), AbsBank);
  }

  /// <summary>
  /// Reads word 0 as the held pointer. The same shape is used for other types further down.
  /// </summary>
  internal static unsafe DrariVio.Librarian.VariationsMap*  zss(boost.jl* self) {
    return *(DrariVio.Librarian.VariationsMap**)self;
  }

  internal static unsafe uint  zst(DrariVio.Librarian.lr* self) {
    std.nu* ListMulti;
    ListMulti = *(std.nu**)((sbyte*)self + 8);
    return (uint)((*(int*)((sbyte*)ListMulti + 4) - *(int*)ListMulti) >> 3);
  }

  internal static unsafe uint  zsu(DrariVio.Librarian.lr* self) {
    std.nu* ListMulti;
    ListMulti = *(std.nu**)((sbyte*)self + 8);
    return (uint)(*(int*)((sbyte*)self + 84) - ((*(int*)((sbyte*)ListMulti + 4) - *(int*)ListMulti) >> 3));
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zsv(DrariVio.Librarian.lr* self, uint AbsBank) {
    return wfx(((CSuperGroup*)((sbyte*)self + 12)), AbsBank);
  }

  internal static unsafe std.iz*  zsw(std.nu* self, std.iz* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  internal static unsafe std.iz*  zsx(std.nu* self, std.iz* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  internal static unsafe DrariVio.Librarian.DrumKitsMap*  zsy(boost.jm* self) {
    return *(DrariVio.Librarian.DrumKitsMap**)self;
  }

  internal static unsafe DrariVio.Librarian.SoundsBrowser*  zsz(boost.abi* self) {
    return *(DrariVio.Librarian.SoundsBrowser**)self;
  }

  /// <summary>
  /// True exactly when word 0 is zero, that is, when the held pointer is null.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zta(boost.abi* self) {
    return *(int*)self == 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  ztc(boost.jo* self) {
    return *(int*)self == 0;
  }

  /// <summary>
  /// Zeroes the begin, end and capacity words, leaving an empty buffer with no storage.
  /// </summary>
  internal static unsafe std.ls*  ztd(std.ls* self) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    *(int*)((sbyte*)self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Release goes through zws, which does nothing if storage was never allocated.
  /// </summary>
  internal static unsafe void  zte(std.ls* self) {
    zws(self);
  }

  /// <summary>
  /// The two overloads of ztf differ only in iterator type, and both copy the begin word.
  /// </summary>
  internal static unsafe std.aes*  ztf(std.ls* self, std.aes* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  internal static unsafe std.aeg*  ztf(std.ls* self, std.aeg* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  /// <summary>
  /// Both overloads of ztg copy the end word.
  /// </summary>
  internal static unsafe std.aes*  ztg(std.ls* self, std.aes* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  internal static unsafe std.aeg*  ztg(std.ls* self, std.aeg* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  /// <summary>
  /// Appends a copy of one pointer-sized element. When _Val points inside this buffer, its position
  /// is saved as an index first. The source is then rebuilt from the begin word read after zwr,
  /// which runs when end equals capacity. For example, begin 0x3000 and _Val 0x3008 give index 2.
  /// If begin is 0x5000 after growth, the source becomes 0x5008.
  /// </summary>
  internal static unsafe void  ztj(std.ls* self, DrariVio.Librarian.ProgramsStore** _Val) {
    uint last = (uint)*(int*)((sbyte*)self + 4);
    // Unsigned range test for the half-open range [begin, end).
    if ((uint)_Val < last && (uint)*(int*)self <= (uint)_Val) {
      int index = ((int)_Val - *(int*)self) >> 2;
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zwr(self, 1u);
      }
      DrariVio.Librarian.ProgramsStore** source = (DrariVio.Librarian.ProgramsStore**)(index * 4 + *(int*)self);
      DrariVio.Librarian.ProgramsStore** slot = *(DrariVio.Librarian.ProgramsStore***)((sbyte*)self + 4);
      bool constructed = false;
      try {
        if (slot != null) {
          *slot = *source;
        }
        // constructed stays false only if the element write throws, and in that case the finally
        // block calls delete on the slot.
        constructed = true;
      } finally {
        if (!constructed) {
          delete((void*)slot, (void*)slot);
        }
      }
      *(int*)((sbyte*)self + 4) += 4;
    } else {
      // _Val lies outside this buffer here, so it is read directly after any growth.
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zwr(self, 1u);
      }
      DrariVio.Librarian.ProgramsStore** slot = *(DrariVio.Librarian.ProgramsStore***)((sbyte*)self + 4);
      if (slot != null) {
        *slot = *_Val;
      }
      *(int*)((sbyte*)self + 4) += 4;
    }
  }

  /// <summary>
  /// Zeroes the begin, end and capacity words, as ztd does for the other element type.
  /// </summary>
  internal static unsafe std.lt*  ztk(std.lt* self) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    *(int*)((sbyte*)self + 8) = 0;
    return self;
  }

  internal static unsafe void  ztl(std.lt* self) {
    zxb(self);
  }

  internal static unsafe std.aet*  ztm(std.lt* self, std.aet* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  internal static unsafe std.aeh*  ztm(std.lt* self, std.aeh* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  internal static unsafe std.aet*  ztn(std.lt* self, std.aet* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  internal static unsafe std.aeh*  ztn(std.lt* self, std.aeh* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  /// <summary>
  /// Same append logic as ztj for DrumKitsStore pointers, with zxa as the growth call.
  /// </summary>
  internal static unsafe void  ztq(std.lt* self, DrariVio.Librarian.DrumKitsStore** _Val) {
    uint last = (uint)*(int*)((sbyte*)self + 4);
    if ((uint)_Val < last && (uint)*(int*)self <= (uint)_Val) {
      int index = ((int)_Val - *(int*)self) >> 2;
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zxa(self, 1u);
      }
      DrariVio.Librarian.DrumKitsStore** source = (DrariVio.Librarian.DrumKitsStore**)(index * 4 + *(int*)self);
      DrariVio.Librarian.DrumKitsStore** slot = *(DrariVio.Librarian.DrumKitsStore***)((sbyte*)self + 4);
      bool constructed = false;
      try {
        if (slot != null) {
          *slot = *source;
        }
        constructed = true;
      } finally {
        if (!constructed) {
          delete((void*)slot, (void*)slot);
        }
      }
      *(int*)((sbyte*)self + 4) += 4;
    } else {
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zxa(self, 1u);
      }
      DrariVio.Librarian.DrumKitsStore** slot = *(DrariVio.Librarian.DrumKitsStore***)((sbyte*)self + 4);
      if (slot != null) {
        *slot = *_Val;
      }
      *(int*)((sbyte*)self + 4) += 4;
    }
  }

  /// <summary>
  /// Zeroes all three words of the 16-byte bank buffer.
  /// </summary>
  internal static unsafe std.lw*  ztr(std.lw* self) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    *(int*)((sbyte*)self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Same append logic with 16-byte elements, so the index shift is 4 and elements are copied with
  /// agde rather than a word store. For example, begin 0x4000 and _Val 0x4020 give index 2, and the
  /// source is rebuilt as new begin + 32.
  /// </summary>
  internal static unsafe void  zts(std.lw* self, DrariVio.Librarian.CPhysicalBank* _Val) {
    uint last = (uint)*(int*)((sbyte*)self + 4);
    if ((uint)_Val < last && (uint)*(int*)self <= (uint)_Val) {
      int index = ((int)_Val - *(int*)self) >> 4;
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zxo(self, 1u);
      }
      DrariVio.Librarian.CPhysicalBank* source = (DrariVio.Librarian.CPhysicalBank*)(index * 16 + *(int*)self);
      DrariVio.Librarian.CPhysicalBank* slot = *(DrariVio.Librarian.CPhysicalBank**)((sbyte*)self + 4);
      bool constructed = false;
      try {
        if (slot != null) {
          agde(slot, source);
        }
        constructed = true;
      } finally {
        if (!constructed) {
          delete((void*)slot, (void*)slot);
        }
      }
      *(int*)((sbyte*)self + 4) += 16;
    } else {
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zxo(self, 1u);
      }
      DrariVio.Librarian.CPhysicalBank* slot = *(DrariVio.Librarian.CPhysicalBank**)((sbyte*)self + 4);
      // Unlike ztj, a failing agde copy on this outside-buffer path also reaches the delete in
      // finally.
      bool constructed = false;
      try {
        if (slot != null) {
          agde(slot, _Val);
        }
        constructed = true;
      } finally {
        if (!constructed) {
          delete((void*)slot, (void*)slot);
        }
      }
      *(int*)((sbyte*)self + 4) += 16;
    }
  }

  /// <summary>
  /// Release goes through zxp.
  /// </summary>
  internal static unsafe void  ztt(std.lw* self) {
    zxp(self);
  }

  /// <summary>
  /// Count of 16-byte banks. For example, 0x60 bytes between begin and end gives 6.
  /// </summary>
  internal static unsafe uint  ztw(std.lw* self) {
    return (uint)((*(int*)((sbyte*)self + 4) - *(int*)self) >> 4);
  }

  /// <summary>
  /// Returns begin + _Pos * 16 with no bounds test. Callers must keep _Pos below ztw's count. azcl
  /// below computes the same address.
  /// </summary>
  internal static unsafe DrariVio.Librarian.CPhysicalBank*  ztx(std.lw* self, uint _Pos) {
    return (DrariVio.Librarian.CPhysicalBank*)((int)(_Pos * 16u) + *(int*)self);
  }

  internal static unsafe DrariVio.Librarian.CPhysicalBank*  azcl(std.lw* self, uint _Pos) {
    return (DrariVio.Librarian.CPhysicalBank*)((int)(_Pos * 16u) + *(int*)self);
  }

  /// <summary>
  /// Same count shape as zsn, reading the container address at offset 8 and assuming 8-byte
  /// elements.
  /// </summary>
  internal static unsafe uint  zua(DrariVio.Librarian.lx* self) {
    std.nv* VarsPCMData;
    VarsPCMData = *(std.nv**)((sbyte*)self + 8);
    return (uint)((*(int*)((sbyte*)VarsPCMData + 4) - *(int*)VarsPCMData) >> 3);
  }

  /// <summary>
  /// Returns the word at offset 84 minus the count from zua.
  /// </summary>
  internal static unsafe uint  zub(DrariVio.Librarian.lx* self) {
    std.nv* VarsPCMData;
    VarsPCMData = *(std.nv**)((sbyte*)self + 8);
    return (uint)(*(int*)((sbyte*)self + 84) - ((*(int*)((sbyte*)VarsPCMData + 4) - *(int*)VarsPCMData) >> 3));
  }

  /// <summary>
  /// Sets the one-byte field at offset 100 to 1. Nothing in this class clears it.
  /// </summary>
  internal static unsafe void  zuh(DrariVio.Librarian.lx* self) {
    *((sbyte*)self + 100) = 1;
  }

  /// <summary>
  /// Reads word 0 as the held storage pointer. zul and zum below read it the same way.
  /// </summary>
  internal static unsafe DrariVio.Librarian.SinglePCMDataStorage*  zui(boost.jr* self) {
    return *(DrariVio.Librarian.SinglePCMDataStorage**)self;
  }

  internal static unsafe DrariVio.Librarian.SingleProgramStorage*  zul(boost.jn* self) {
    return *(DrariVio.Librarian.SingleProgramStorage**)self;
  }

  internal static unsafe DrariVio.Librarian.SingleProgramStorage*  zum(boost.jn* self) {
    return *(DrariVio.Librarian.SingleProgramStorage**)self;
  }

  /// <summary>
  /// True when the held pointer word is zero.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zuo(boost.jn* self) {
    return *(int*)self == 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zup(boost.hy* self) {
    return *(int*)self == 0;
  }

  /// <summary>
  /// Reads word 0 as a directory_entry pointer.
  /// </summary>
  internal static unsafe boost.filesystem.directory_entry*  zuq(boost.aeu* self) {
    return *(boost.filesystem.directory_entry**)self;
  }

  /// <summary>
  /// Calls afvy with 0, then aaky, on the same object, and returns it under a third type.
  /// </summary>
  internal static unsafe boost.ael*  zur(boost.aeu* self) {
    afvy(((boost.filesystem.directory_iterator*)self), 0);
    aaky((boost.ael*)self);
    return (boost.ael*)self;
  }

  internal static unsafe boost.filesystem.directory_entry*  zus(boost.aev* self) {
    return *(boost.filesystem.directory_entry**)self;
  }

  /// <summary>
  /// Same sequence as zur, but the second call is aala and the return type is boost.aen.
  /// </summary>
  internal static unsafe boost.aen*  zut(boost.aev* self) {
    afvy(((boost.filesystem.directory_iterator*)self), 0);
    aala((boost.aen*)self);
    return (boost.aen*)self;
  }

  /// <summary>
  /// Dereferencing yields the stored element address, and advancing moves by one 4-byte pointer.
  /// </summary>
  internal static unsafe DrariVio.Librarian.ProgramsStore**  zuu(std.aes* self) {
    return *(DrariVio.Librarian.ProgramsStore***)self;
  }

  internal static unsafe std.aes*  zuv(std.aes* self) {
    *(int*)self += 4;
    return self;
  }

  internal static unsafe DrariVio.Librarian.ProgramsStore**  zuw(std.aeg* self) {
    return *(DrariVio.Librarian.ProgramsStore***)self;
  }

  internal static unsafe std.aeg*  zux(std.aeg* self) {
    *(int*)self += 4;
    return self;
  }

  /// <summary>
  /// Iterators compare by their single address word.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zuy(std.aeg* self, std.aeg* _Right) {
    return *(int*)self != *(int*)_Right;
  }

  /// <summary>
  /// Same read, step and compare trio as above, for DrumKitsStore pointers.
  /// </summary>
  internal static unsafe DrariVio.Librarian.DrumKitsStore**  zuz(std.aet* self) {
    return *(DrariVio.Librarian.DrumKitsStore***)self;
  }

  internal static unsafe std.aet*  zva(std.aet* self) {
    *(int*)self += 4;
    return self;
  }

  internal static unsafe DrariVio.Librarian.DrumKitsStore**  zvb(std.aeh* self) {
    return *(DrariVio.Librarian.DrumKitsStore***)self;
  }

  internal static unsafe std.aeh*  zvc(std.aeh* self) {
    *(int*)self += 4;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zvd(std.aeh* self, std.aeh* _Right) {
    return *(int*)self != *(int*)_Right;
  }

  /// <summary>
  /// Iterator over uint elements, which also steps by 4 bytes.
  /// </summary>
  internal static unsafe uint*  zve(std.aer* self) {
    return *(uint**)self;
  }

  internal static unsafe std.aer*  zvf(std.aer* self) {
    *(int*)self += 4;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zvg(std.aer* self, std.aer* _Right) {
    return *(int*)self != *(int*)_Right;
  }

  /// <summary>
  /// These elements are 8 bytes, so advancing adds 8.
  /// </summary>
  internal static unsafe boost.jo*  zvh(std.iz* self) {
    return *(boost.jo**)self;
  }

  internal static unsafe std.iz*  zvi(std.iz* self) {
    *(int*)self += 8;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zvj(std.iz* self, std.iz* _Right) {
    return *(int*)self != *(int*)_Right;
  }

  /// <summary>
  /// Zeroes the three words, leaving an empty relocation buffer.
  /// </summary>
  internal static unsafe std.aeq*  zvk(std.aeq* self) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    *(int*)((sbyte*)self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Release goes through zyu.
  /// </summary>
  internal static unsafe void  zvm(std.aeq* self) {
    zyu(self);
  }

  internal static unsafe std.aew*  zvn(std.aeq* self, std.aew* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  internal static unsafe std.aew*  zvo(std.aeq* self, std.aew* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  /// <summary>
  /// Empties the buffer by setting end equal to begin after calling aytk. Storage and the capacity
  /// word are kept, so later appends can reuse them.
  /// </summary>
  internal static unsafe void  zvq(std.aeq* self) {
    aytk(((std._Container_base0*)self));
    *(int*)((sbyte*)self + 4) = *(int*)self;
  }

  internal static unsafe DrariVio.Librarian.SRelocation*  zvr(std.aew* self) {
    return *(DrariVio.Librarian.SRelocation**)self;
  }

  /// <summary>
  /// SRelocation elements are 12 bytes, so each step adds 12.
  /// </summary>
  internal static unsafe std.aew*  zvs(std.aew* self) {
    *(int*)self += 12;
    return self;
  }

  /// <summary>
  /// zvt and zvu are exact opposites, comparing only the address word.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zvt(std.aef* self, std.aef* _Right) {
    return *(int*)self == *(int*)_Right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zvu(std.aef* self, std.aef* _Right) {
    return *(int*)self != *(int*)_Right;
  }

  /// <summary>
  /// Begin and end iterators for a buffer whose elements are 8 bytes wide, matching zvz's step.
  /// </summary>
  internal static unsafe std.aex*  zvw(std.ly* self, std.aex* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  internal static unsafe std.aex*  zvx(std.ly* self, std.aex* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  internal static unsafe boost.hz*  zvy(std.aex* self) {
    return *(boost.hz**)self;
  }

  internal static unsafe std.aex*  zvz(std.aex* self) {
    *(int*)self += 8;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zwa(std.aey* self, std.aey* _Right) {
    return *(int*)self != *(int*)_Right;
  }

  internal static unsafe std.aez*  zwb(std.aez* self) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    *(int*)((sbyte*)self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Appends one uint, using the same index-and-rebuild handling as ztj for values taken from
  /// inside the buffer. zzl is the growth call, and this version guards both paths with the
  /// try/finally.
  /// </summary>
  internal static unsafe void  zwc(std.aez* self, uint* _Val) {
    uint last = (uint)*(int*)((sbyte*)self + 4);
    if ((uint)_Val < last && (uint)*(int*)self <= (uint)_Val) {
      int index = ((int)_Val - *(int*)self) >> 2;
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zzl(self, 1u);
      }
      uint* source = (uint*)(index * 4 + *(int*)self);
      uint* slot = *(uint**)((sbyte*)self + 4);
      bool constructed = false;
      try {
        if (slot != null) {
          *slot = *source;
        }
        constructed = true;
      } finally {
        if (!constructed) {
          delete((void*)slot, (void*)slot);
        }
      }
      *(int*)((sbyte*)self + 4) += 4;
    } else {
      if ((int)last == *(int*)((sbyte*)self + 8)) {
        zzl(self, 1u);
      }
      uint* slot = *(uint**)((sbyte*)self + 4);
      bool constructed = false;
      try {
        if (slot != null) {
          *slot = *_Val;
        }
        constructed = true;
      } finally {
        if (!constructed) {
          delete((void*)slot, (void*)slot);
        }
      }
      *(int*)((sbyte*)self + 4) += 4;
    }
  }

  /// <summary>
  /// Release goes through zzm.
  /// </summary>
  internal static unsafe void  zwd(std.aez* self) {
    zzm(self);
  }

  /// <summary>
  /// Returns begin + _Pos * 4 with no bounds test.
  /// </summary>
  internal static unsafe uint*  zwe(std.aez* self, uint _Pos) {
    return (uint*)((int)(_Pos * 4u) + *(int*)self);
  }

  /// <summary>
  /// Returns the same address viewed as a directory_iterator, with no call made. azcn below does
  /// the same.
  /// </summary>
  internal static unsafe boost.filesystem.directory_iterator*  zwg(boost.ks* self) {
    return ((boost.filesystem.directory_iterator*)self);
  }

  internal static unsafe boost.filesystem.directory_iterator*  azcn(boost.ks* self) {
    return ((boost.filesystem.directory_iterator*)self);
  }

  /// <summary>
  /// Identity function, returning x unchanged.
  /// </summary>
  internal static unsafe boost.filesystem.directory_entry*  zwh(boost.filesystem.directory_entry* x) {
    return x;
  }

  /// <summary>
  /// Swaps the implementation pointers at 0 and the counter pointers at 4 between the two pairs. No
  /// count is read or changed, so ownership simply trades places.
  /// </summary>
  internal static unsafe void  zwi(boost.je* self, boost.je* other) {
    boost.detail.sp_counted_base* pi_;
    boost.filesystem.detail.dir_itr_imp* pc_;
    pc_ = *(boost.filesystem.detail.dir_itr_imp**)self;
    *(boost.filesystem.detail.dir_itr_imp**)self = *(boost.filesystem.detail.dir_itr_imp**)other;
    *(boost.filesystem.detail.dir_itr_imp**)other = pc_;
    pi_ = *(boost.detail.sp_counted_base**)((sbyte*)other + 4);
    *(boost.detail.sp_counted_base**)((sbyte*)other + 4) = *(boost.detail.sp_counted_base**)((sbyte*)self + 4);
    *(boost.detail.sp_counted_base**)((sbyte*)self + 4) = pi_;
  }

  internal static unsafe uint  zwj(std.mg* self) {
    return (uint)((*(int*)((sbyte*)self + 4) - *(int*)self) >> 3);
  }

  /// <summary>
  /// Raw word at offset 84, the minuend used by zsq.
  /// </summary>
  internal static unsafe uint  zwk(DrariVio.Librarian.lq* self) {
    return (uint)*(int*)((sbyte*)self + 84);
  }

  internal static unsafe uint  zwl(std.nt* self) {
    return (uint)((*(int*)((sbyte*)self + 4) - *(int*)self) >> 3);
  }

  /// <summary>
  /// Raw word at offset 84, the minuend used by zsu.
  /// </summary>
  internal static unsafe uint  zwm(DrariVio.Librarian.lr* self) {
    return (uint)*(int*)((sbyte*)self + 84);
  }

  internal static unsafe uint  zwn(std.nu* self) {
    return (uint)((*(int*)((sbyte*)self + 4) - *(int*)self) >> 3);
  }

  internal static unsafe void  zwo(boost.jo*** value) {
  }

  /// <summary>
  /// Same half-open range test as in ztj. It is true when _Ptr lies inside the current elements.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zwq(std.ls* self, DrariVio.Librarian.ProgramsStore** _Ptr) {
    return (uint)_Ptr < (uint)*(int*)((sbyte*)self + 4) && (uint)*(int*)self <= (uint)_Ptr;
  }

  /// <summary>
  /// Works only when begin is non-zero: it calls aytk, deletes the storage, then zeroes all three
  /// words. A second call sees begin zero and does nothing.
  /// </summary>
  internal static unsafe void  zws(std.ls* self) {
    if (*(int*)self != 0) {
      aytk(((std._Container_base0*)self));
      delete(*(void**)self);
      *(int*)self = 0;
      *(int*)((sbyte*)self + 4) = 0;
      *(int*)((sbyte*)self + 8) = 0;
    }
  }

  internal static unsafe void  zwu(std.ls* self, DrariVio.Librarian.ProgramsStore** first, DrariVio.Librarian.ProgramsStore** last) {
  }

  /// <summary>
  /// Returns self unchanged.
  /// </summary>
  internal static unsafe std.afa*  zwv(std.afa* self) {
    return self;
  }

  /// <summary>
  /// Starts the three words at zero, whatever allocator is passed.
  /// </summary>
  internal static unsafe std.afb*  zww(std.afb* self, std.afa* allocator) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    *(int*)((sbyte*)self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Returns result untouched.
  /// </summary>
  internal static unsafe std.afc*  zwx(std.afb* self, std.afc* result) {
    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool  zwz(std.lt* self, DrariVio.Librarian.DrumKitsStore** _Ptr) {
    return (uint)_Ptr < (uint)*(int*)((sbyte*)self + 4) && (uint)*(int*)self <= (uint)_Ptr;
  }

  /// <summary>
  /// Same release sequence as zws, for the DrumKitsStore buffer.
  /// </summary>
  internal static unsafe void  zxb(std.lt* self) {
    if (*(int*)self != 0) {
      aytk(((std._Container_base0*)self));
      delete(*(void**)self);
      *(int*)self = 0;
      *(int*)((sbyte*)self + 4) = 0;
      *(int*)((sbyte*)self + 8) = 0;
    }
  }

  internal static unsafe void  zxd(std.lt* self, DrariVio.Librarian.DrumKitsStore** first, DrariVio.Librarian.DrumKitsStore** last) {
  }

  /// <summary>
  /// Returns self unchanged, and zxf below zeroes its three words in the same way as zww.
  /// </summary>
  internal static unsafe std.aff*  zxe(std.aff* self) {
    return self;
  }

  internal static unsafe std.afg*  zxf(std.afg* self, std.aff* allocator) {
    *(int*)self = 0;
    *(int*)((sbyte*)self + 4) = 0;
    *(int*)((sbyte*)self + 8) = 0;
    return self;
  }

  internal static unsafe std.afh*  zxg(std.afg* self, std.afh* result) {
    return result;
  }

  /// <summary>
  /// Capacity in 16-byte elements, using the capacity-end word at 8 rather than end. For example,
  /// 0x100 bytes gives 16.
  /// </summary>
  internal static unsafe uint  zxh(std.lw* self) {
    return (uint)((*(int*)((sbyte*)self + 8) - *(int*)self) >> 4);
  }

  /// <summary>
  /// Begin and end iterators over the bank buffer.
  /// </summary>
  internal static unsafe std.afk*  zxi(std.lw* self, std.afk* result) {
    *(int*)result = *(int*)self;
    return result;
  }

  internal static unsafe std.afk*  zxj(std.lw* self, std.afk* result) {
    *(int*)result = *(int*)((sbyte*)self + 4);
    return result;
  }

  /// <summary>
  /// A fixed value that does not depend on the buffer's contents. It equals 0xFFFFFFFF / 16 rounded
  /// down, which matches the 16-byte element size used by ztw and zxh.
  /// </summary>
  internal static unsafe uint  zxk(std.lw* self) {
    return 268435455u;
  }
}
