/*
 * Handles parameter messages and effect-block callbacks for a group of effects. Handlers that do
 * their own work read a UPFParam by byte offset: the incoming value is an int at 8, the block is a
 * short at 12 (the same offset is read as an int reading on display messages), and the
 * CEffectMemory pointer is at 16. They convert the value and pass it to aumd under a fixed index,
 * or turn a display reading back into a parameter value, and hand other messages on, usually to
 * auiy. Several handlers rebuild one output from two or three stored parameters fetched with
 * gp_getparamvalue, using the short at offset 0, so writing any one input rederives the same
 * result. The tempo-delay handlers share the static oez as their fallback tempo, and avxq
 * refreshes it from aujc.
 */
namespace DrariVio.Librarian {
  internal partial class Module1 {
    /// <summary>
    /// Delegates to xutl_store with index 3. The neighbouring one-line handlers follow the same
    /// pattern and differ only in the helper and the fixed indices they pass to it.
    /// </summary>
    internal static unsafe int avtf(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 3);
    }

    internal static unsafe int avth(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_phase(msg, pfp, 4, 10);
    }

    internal static unsafe int avti(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_frqpf(msg, pfp, 5);
    }

    /// <summary>
    /// Converts the incoming value through frequency to a coefficient and writes it at index 6.
    /// Display readings go back through xutl_frq2val.
    /// </summary>
    internal static unsafe int avtj(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          // The value is doubled before xutl_val2frq, and the display case below halves the
          // xutl_frq2val result, so both directions work on the same doubled scale.
          int coe = xutl_frq2coe(xutl_val2frq((*(int*)((byte*)pfp + 8)) * 2));
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 6, coe);
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = xutl_frq2val(zu_fsto1000i(*(int*)((byte*)pfp + 12))) / 2;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avtk(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 7);
    }

    internal static unsafe int avtl(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 8);
    }

    internal static unsafe int avtm(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_wetdry_ln1(msg, pfp, 11);
    }

    /// <summary>
    /// After the basic block change, runs xutl_masterfx_drymix1 for the two fixed values 97 and
    /// 105. avue and avwi repeat this shape with their own pairs.
    /// </summary>
    internal static unsafe void avtn(CEffectMemory* fxmem, short block) {
      xutl_change_basic(fxmem, block, 1);
      xutl_masterfx_drymix1(fxmem, block, 97);
      xutl_masterfx_drymix1(fxmem, block, 105);
    }

    /// <summary>
    /// Does nothing when on is zero. Otherwise it forwards the modulation source and value with
    /// indices 9, 10, 11 and 11.
    /// </summary>
    internal static unsafe void avto(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
      if (on != 0) {
        xutl_dmod_out_ln(fxmem, block, pid, modsrc, val, 9, 10, 11, 11, 0, 0, 0);
      }
    }

    /// <summary>
    /// Uses indices 9 and 11, which avto also passes, and 11 is the index avtm gives
    /// xutl_wetdry_ln1.
    /// </summary>
    internal static unsafe void avtp(CEffectMemory* fxmem, short block, short pid, int on) {
      xutl_onoff_ln1(fxmem, block, pid, 9, 11, on);
    }

    internal static unsafe int avtq(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_wavepf(msg, pfp, 1, 0);
    }

    internal static unsafe int avtr(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 2);
    }

    internal static unsafe int avtt(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          // The product is computed in 64-bit arithmetic so it cannot overflow int before the
          // offset is subtracted. For example, 0 gives -2147483648, 9 gives 1073741823 -
          // 2147483648 = -1073741825, and 18 gives -1.
          int c = (int)(((*(int*)((byte*)pfp + 8)) * 2147483647L / 18) - 2147483648L);
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 3, c);
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 10000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// avtu to avtz all pass the same first index 4 and the same nxf field, and draw their other
    /// indices from 3 and 6 to 10. avum to avur mirror this with 0 and nzx, and avvx to avwc with 4
    /// and occ.
    /// </summary>
    internal static unsafe int avtu(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_frqpf_tempo(msg, pfp, 4, 6);
    }

    internal static unsafe int avtv(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int avtw(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_bpmmidipf(msg, pfp, 4, 3, 7, 8, 9, 10, nxf);
    }

    internal static unsafe int avtx(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_bpmpf(msg, pfp, 4, 6, 8, 9, 10, nxf);
    }

    internal static unsafe int avty(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_basepf(msg, pfp, 4, 6, 7, 9, nxf);
    }

    internal static unsafe int avtz(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_timespf(msg, pfp, 4, 6, 7, 8, nxf);
    }

    internal static unsafe int avua(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 5);
    }

    internal static unsafe int avub(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_wetdry_ln2(msg, pfp, 7, 8);
    }

    /// <summary>
    /// On a write, the incoming LFO type drives three patch calls. The last argument of the
    /// speed-phase call, 15, equals the index avud gives xutl_cmnlfo_ofspf; avvi and avvj pair 22
    /// the same way, and avwg and avwh pair 16. Every message except a write, display included,
    /// goes to xutl_cmnlfo_typepf rather than auiy.
    /// </summary>
    internal static unsafe int avuc(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        eFxLFOType a = (eFxLFOType)(*(int*)((byte*)pfp + 8));
        xutl_cmnlfopatch_SHIFT((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 12);
        xutl_cmnlfopatch_SPEEDPHASE((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 13, 4, 15);
        xutl_cmnlfopatch_SOURCE((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 14);
      } else {
        result = xutl_cmnlfo_typepf(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avud(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_cmnlfo_ofspf(msg, pfp, 15);
    }

    internal static unsafe void avue(CEffectMemory* fxmem, short block) {
      xutl_change_basic(fxmem, block, 1);
      xutl_masterfx_drymix1(fxmem, block, 74);
      xutl_masterfx_drymix1(fxmem, block, 87);
    }

    /// <summary>
    /// Passes 7 and 8, the same indices avub gives xutl_wetdry_ln2.
    /// </summary>
    internal static unsafe void avug(CEffectMemory* fxmem, short block, short pid, int on) {
      xutl_onoff_ln2(fxmem, block, pid, 14, 7, 8, on);
    }

    /// <summary>
    /// Derives three values from type and diff and writes them as one group. A type below 3 writes
    /// 0 at index 1, and 3 or more writes 0x7FFFFFFF. The remainder of type by 3 then picks an
    /// offset of 45 for remainder 1 or 0 otherwise. It also picks a base angle of 0, 90 or 180 for
    /// remainders 0, 1 and 2.
    /// </summary>
    internal static unsafe void avuh(CEffectMemory* fxmem, short block, int type, int diff) {
      int u0;
      if (type >= 3) {
        u0 = 0x7FFFFFFF;
      } else {
        u0 = 0;
      }

      int d = u0;
      // This is the truncating remainder. For a negative type it is zero or negative, so neither
      // the 1 nor the 2 branch is taken, and the offset and base both stay 0.
      int m = type - ((type / 3) * 3);
      int s;
      if (m != 1) {
        s = 0;
      } else {
        s = 45;
      }

      int w = s;
      // Example with type 4 and diff 1: the remainder is 1, so a = 2 * 90 - 45 = 135 and b = 90.
      // The writes below scale these by 2^31/180 to 1610612736 and 1073741824, while index 1 gets
      // 0x7FFFFFFF.
      double a = (((diff + 1) * 90) - w);
      int b;
      if (m == 2) {
        b = 180;
      } else {
        int z;
        if (m != 1) {
          z = 0;
        } else {
          z = 90;
        }

        b = z;
      }

      // The three writes sit between aumf(fxmem, 0) and aumg(fxmem, 0). Any further write for this
      // group belongs inside that pair as well.
      aumf(fxmem, 0);
      aumd((fxmem), block, 1, d);
      aumd((fxmem), block, 2, ((int)((a * 2147483648.0d) / 180)));
      aumd((fxmem), block, 3, ((int)((b * 2147483648.0d) / 180)));
      aumg(fxmem, 0);
    }

    /// <summary>
    /// The written value is used as type and is paired with stored parameter 1 as diff, so avuh
    /// always sees both current inputs. avul is the reverse pairing.
    /// </summary>
    internal static unsafe int avuj(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        {
          avuh((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), (*(int*)((byte*)pfp + 8)), gp_getparamvalue(*(short*)((pfp)), 1, 0, 0));
        }

      } else {
        result = auiy(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avul(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          // Here the incoming value is the diff and stored parameter 0 supplies the type, the
          // opposite of avuj.
          avuh((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), gp_getparamvalue(*(short*)((pfp)), 0, 0, 0), (*(int*)((byte*)pfp + 8)));
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 90000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avum(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_frqpf_tempo(msg, pfp, 0, 5);
    }

    internal static unsafe int avun(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int avuo(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_bpmmidipf(msg, pfp, 0, 2, 6, 7, 8, 9, nzx);
    }

    internal static unsafe int avup(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_bpmpf(msg, pfp, 0, 5, 7, 8, 9, nzx);
    }

    internal static unsafe int avuq(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_basepf(msg, pfp, 0, 5, 6, 8, nzx);
    }

    internal static unsafe int avur(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_timespf(msg, pfp, 0, 5, 6, 7, nzx);
    }

    internal static unsafe int avus(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 4);
    }

    internal static unsafe int avuu(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          int h = (*(int*)((byte*)pfp + 8));
          // The value is doubled before xutl_val2dpth2, the same doubling avtj and avva apply
          // before their conversions.
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 5, xutl_val2dpth2((h * 2)));
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 2000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Only converts display readings. A data write is not handled here and goes to auiy along with
    /// every other message; avvg works the same way.
    /// </summary>
    internal static unsafe int avuw(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
        result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 2000;
      } else {
        result = auiy(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avuy(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          // The multiply is done in double so 50 * 2147483647 fits, and the cast truncates toward
          // zero: 50 gives 2147483647 and 25 gives 1073741823. avvc and avve write the same scale
          // to indices 9 and 10.
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 6, ((int)((*(int*)((byte*)pfp + 8)) * 2147483647.0d / 50)));
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 2000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avva(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          int y = (*(int*)((byte*)pfp + 8));
          int x;
          // One doubled value feeds both the wet and the dry conversion, and the results go to
          // indices 7 and 8, so a single parameter sets both.
          int q = xutl_val2wet((y * 2));
          x = xutl_val2dry((y * 2));
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 7, q);
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 8, x);
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 2000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avvc(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 9, ((int)((*(int*)((byte*)pfp + 8)) * 2147483647.0d / 50)));
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 2000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avve(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 10, ((int)((*(int*)((byte*)pfp + 8)) * 2147483647.0d / 50)));
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 2000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avvg(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
        result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 2000;
      } else {
        result = auiy(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avvh(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_wetdry_ln1(msg, pfp, 11);
    }

    internal static unsafe int avvi(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        eFxLFOType a = (eFxLFOType)(*(int*)((byte*)pfp + 8));
        xutl_cmnlfopatch_SHIFT((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 0);
        xutl_cmnlfopatch_SPEEDPHASE((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 1, 0, 22);
        xutl_cmnlfopatch_SOURCE((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 2);
      } else {
        result = xutl_cmnlfo_typepf(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avvj(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_cmnlfo_ofspf(msg, pfp, 22);
    }

    /// <summary>
    /// Unlike the drymix variants, this pairs 84 with 87 and 85 with 88 through
    /// xutl_masterfx_monopara.
    /// </summary>
    internal static unsafe void avvk(CEffectMemory* fxmem, short block) {
      xutl_change_basic(fxmem, block, 1);
      xutl_masterfx_monopara(fxmem, block, 84, 87);
      xutl_masterfx_monopara(fxmem, block, 85, 88);
    }

    /// <summary>
    /// Uses index 11, the same index avvh gives xutl_wetdry_ln1.
    /// </summary>
    internal static unsafe void avvm(CEffectMemory* fxmem, short block, short pid, int on) {
      xutl_onoff_ln1(fxmem, block, pid, 20, 11, on);
    }

    /// <summary>
    /// Expands a compact value piecewise and keeps its sign. Magnitudes below 20 pass through
    /// unchanged. From 20 to 117 the result steps by 10, from 20 up to 990. From 118 upward it
    /// steps by 100, starting at 1000. So 19 gives 19, 50 gives 320, 130 gives 2200, and -50 gives
    /// -320.
    /// </summary>
    internal static int avvn(int val) {
      int u1;
      if (val < 0) {
        u1 = (-1 * val);
      } else {
        u1 = val;
      }

      int a = u1;
      int i;
      if (a < 20) {
        i = a;
      } else {
        int r;
        if (a < 118) {
          r = ((a - 18) * 10);
        } else {
          r = ((a - 108) * 100);
        }

        i = r;
      }

      int g = i;
      int t;
      if (val < 0) {
        t = (-1 * g);
      } else {
        t = g;
      }

      int e = t;
      return e;
    }

    /// <summary>
    /// Inverts avvn for a reading scaled by 1000, truncating within each step. 320000 gives (320000
    /// - 20000) / 10000 + 20 = 50, and 2200000 gives 12 + 118 = 130. A reading between steps rounds
    /// down, so 325000 also gives 50. The sign is handled as in avvn.
    /// </summary>
    internal static int avvo(int tkval) {
      int u2;
      if (tkval < 0) {
        u2 = (-1 * tkval);
      } else {
        u2 = tkval;
      }

      int m = u2;
      int i;
      if (m < 20000) {
        i = (m / 1000);
      } else {
        int s;
        if (m < 1000000) {
          s = ((m - 20000) / 10000) + 20;
        } else {
          s = ((m - 1000000) / 100000) + 118;
        }

        i = s;
      }

      int n = i;
      int q;
      if (tkval < 0) {
        q = (-1 * n);
      } else {
        q = n;
      }

      int k = q;
      return k;
    }

    internal static unsafe int avvp(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 0);
    }

    /// <summary>
    /// Expands fval with avvn, scales it by 512/375 with integer truncation, then multiplies by
    /// 65536. For fval 50: 320 * 512 / 375 = 436, and the write is 436 * 65536 = 28573696. Only
    /// mode 0 writes; any other mode leaves the effect memory unchanged.
    /// </summary>
    internal static unsafe void avvr(UPFParam* pfp, int fval, int mode) {
      int u3 = ((avvn(fval) * 512) / 375);
      switch (mode) {
        case 0: {
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 1, (u3 * 65536));
          break;
        }
      }
    }

    /// <summary>
    /// The incoming value is the mode and stored parameter 2 supplies fval; avvu pairs them the
    /// other way, with parameter 1 as mode. This handler also passes every message, including a
    /// write, to auiy.
    /// </summary>
    internal static unsafe int avvs(EParamFuncMessage msg, UPFParam* pfp) {
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        int k = (*(int*)((byte*)pfp + 8));
        int g;
        g = gp_getparamvalue(*(short*)((pfp)), 2, 0, 0);
        avvr((pfp), g, k);
      }

      return auiy(msg, pfp);
    }

    /// <summary>
    /// Uses the same avvn expansion as the write path before xutl_fc_Hz.
    /// </summary>
    internal static unsafe void avvt(CGrafSpace* gs, int val, CPEInfo* poPEInfo, int bIsMaster) {
      int d = avvn(val);
      xutl_fc_Hz((gs), d);
    }

    internal static unsafe int avvu(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          uint m;
          // Value and mode pass through uint and back to int, which leaves their bits unchanged.
          uint v = (uint)(*(int*)((byte*)pfp + 8));
          m = (uint)(gp_getparamvalue(*(short*)((pfp)), 1, 0, 0));
          avvr((pfp), ((int)(v)), ((int)(m)));
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          // avvo turns the display reading back into the compact value that avvn expands.
          result = avvo(zu_fsto1000i(*(int*)((byte*)pfp + 12)));
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avvw(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      if (msg == EParamFuncMessage.PFM_DISPLAY_TO_VALUE) {
        // Returns half of the avvo result, so a reading that avvo maps to 50 gives 25.
        result = avvo(zu_fsto1000i(*(int*)((byte*)pfp + 12))) / 2;
      } else {
        result = auiy(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avvx(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_frqpf_tempo(msg, pfp, 4, 11);
    }

    internal static unsafe int avvy(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_frqamtpf(msg, pfp);
    }

    internal static unsafe int avvz(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_bpmmidipf(msg, pfp, 4, 8, 12, 13, 14, 15, occ);
    }

    internal static unsafe int avwa(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_bpmpf(msg, pfp, 4, 11, 13, 14, 15, occ);
    }

    internal static unsafe int avwb(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_basepf(msg, pfp, 4, 11, 12, 14, occ);
    }

    internal static unsafe int avwc(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_timespf(msg, pfp, 4, 11, 12, 13, occ);
    }

    internal static unsafe int avwd(EParamFuncMessage msg, UPFParam* pfp) {
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        // Scales by 655/100 with integer steps, then shifts left by 16 bits. For example, 50 gives
        // 327 * 65536 = 21430272 and 100 gives 42926080. The message is then passed to auiy as
        // well.
        aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 5, (((*(int*)((byte*)pfp + 8)) * 655 / 100) * 65536));
      }

      return auiy(msg, pfp);
    }

    internal static unsafe int avwe(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_store(msg, pfp, 17);
    }

    internal static unsafe int avwf(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_wetdry(msg, pfp, 7, 8);
    }

    internal static unsafe int avwg(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        eFxLFOType a = (eFxLFOType)(*(int*)((byte*)pfp + 8));
        xutl_cmnlfopatch_SHIFT((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 12);
        xutl_cmnlfopatch_SPEEDPHASE((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 13, 4, 16);
        xutl_cmnlfopatch_SOURCE((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), a, 14);
      } else {
        result = xutl_cmnlfo_typepf(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avwh(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_cmnlfo_ofspf(msg, pfp, 16);
    }

    internal static unsafe void avwi(CEffectMemory* fxmem, short block) {
      xutl_change_basic(fxmem, block, 1);
      xutl_masterfx_drymix1(fxmem, block, 49);
      xutl_masterfx_drymix1(fxmem, block, 51);
    }

    /// <summary>
    /// Uses 7 and 8, the same indices avwf gives xutl_wetdry.
    /// </summary>
    internal static unsafe void avwk(CEffectMemory* fxmem, short block, short pid, int on) {
      xutl_onoff(fxmem, block, pid, 19, 7, 8, on);
    }

    /// <summary>
    /// Writes the avwl result shifted left by 8 at index 7. At index 6 it writes 0x7FFFFFFF when
    /// that result is zero and 0 otherwise, so the two indices change together. avwu repeats this
    /// pair under modulation.
    /// </summary>
    internal static unsafe int avwm(EParamFuncMessage msg, UPFParam* pfp) {
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        CEffectMemory* u9 = (*(CEffectMemory**)((byte*)pfp + 16));
        short h = (*(short*)((byte*)pfp + 12));
        int g = avwl((*(int*)((byte*)pfp + 8)));
        aumd((u9), h, 7, (g << 8));
        int k;
        if (g != 0) {
          k = 0;
        } else {
          k = 0x7FFFFFFF;
        }

        int i = k;
        aumd((u9), h, 6, i);
      }

      return auiy(msg, pfp);
    }

    /// <summary>
    /// Identical to avwx: the value goes through xutl_val2dly_l with 0 to index 11, and display
    /// readings come back through xutl_dly2val_l.
    /// </summary>
    internal static unsafe int avwo(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          int x = xutl_val2dly_l((*(int*)((byte*)pfp + 8)), 0);
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 11, x);
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = xutl_dly2val_l(zu_fsto1000i(*(int*)((byte*)pfp + 12)));
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// avwp, avwq, avwy and avxd differ only in the index given to LinearUpParameter, which is 12
    /// here and 13 in the others.
    /// </summary>
    internal static unsafe int avwp(EParamFuncMessage msg, UPFParam* pfp) {
      return LinearUpParameter(msg, pfp, 12, 2147483647, 100);
    }

    internal static unsafe int avwq(EParamFuncMessage msg, UPFParam* pfp) {
      return LinearUpParameter(msg, pfp, 13, 2147483647, 100);
    }

    /// <summary>
    /// xutl_inputmod_store always receives stored parameter 6 first and parameter 7 second. Here
    /// the incoming value takes parameter 6's place, and avws puts its incoming value second, so a
    /// write to either parameter rebuilds the same pair.
    /// </summary>
    internal static unsafe int avwr(EParamFuncMessage msg, UPFParam* pfp) {
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        int h;
        int y = (*(int*)((byte*)pfp + 8));
        h = gp_getparamvalue(*(short*)((pfp)), 7, 0, 0);
        xutl_inputmod_store((pfp), y, h, 3, 1073741824);
      }

      return auiy(msg, pfp);
    }

    internal static unsafe int avws(EParamFuncMessage msg, UPFParam* pfp) {
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        int h;
        h = gp_getparamvalue(*(short*)((pfp)), 6, 0, 0);
        xutl_inputmod_store((pfp), h, (*(int*)((byte*)pfp + 8)), 3, 1073741824);
      }

      return auiy(msg, pfp);
    }

    internal static unsafe int avwt(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_wetdry(msg, pfp, 1, 2);
    }

    /// <summary>
    /// Runs only when on is nonzero. If the modulation source equals stored parameter 1, the target
    /// is parameter 0 plus parameter 2 * val / 127. For example, with parameter 2 at 50, val 127
    /// and parameter 0 at 10, it passes 60 to avwl and writes indices 7 and 6 as avwm does. The
    /// input-level and output modulation calls run for every source.
    /// </summary>
    internal static unsafe void avwu(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
      if (on != 0) {
        if ((int)modsrc == gp_getparamvalue(pid, 1, 0, 0)) {
          int m = gp_getparamvalue(pid, 0, 0, 0);
          int n;
          n = avwl(((gp_getparamvalue(pid, 2, 0, 0) * val) / 127) + m);
          aumd((fxmem), block, 7, (n << 8));
          int q;
          if (n != 0) {
            q = 0;
          } else {
            q = 0x7FFFFFFF;
          }

          int p = q;
          aumd((fxmem), block, 6, p);
        }

        // Uses the same 6, 7, 3 and 1073741824 that avwr and avws give xutl_inputmod_store.
        xutl_dmod_inputlvl(fxmem, block, pid, modsrc, val, 6, 7, 3, 1073741824);
        xutl_dmod_out(fxmem, block, pid, modsrc, val, 8, 9, 10, 1, 2, 0);
      }
    }

    internal static unsafe void avwv(CEffectMemory* fxmem, short block, short pid, int on) {
      // Uses 1 and 2, the same indices avwt gives xutl_wetdry.
      xutl_onoff(fxmem, block, pid, 8, 1, 2, on);
    }

    internal static unsafe int avwx(EParamFuncMessage msg, UPFParam* pfp) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          int x = xutl_val2dly_l((*(int*)((byte*)pfp + 8)), 0);
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 11, x);
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = xutl_dly2val_l(zu_fsto1000i(*(int*)((byte*)pfp + 12)));
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avwy(EParamFuncMessage msg, UPFParam* pfp) {
      return LinearUpParameter(msg, pfp, 13, 2147483647, 100);
    }

    internal static unsafe void avwz(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
      if (on != 0) {
        PitchShifter_dmod_common((fxmem), block, pid, modsrc, val);
      }
    }

    internal static unsafe void avxa(CEffectMemory* fxmem, short block, short pid, int on) {
      xutl_onoff(fxmem, block, pid, 12, 1, 2, on);
    }

    /// <summary>
    /// Reads the first short stored at the CPEInfo pointer.
    /// </summary>
    internal static unsafe short avxc(CPEInfo* a) {
      return *(short*)a;
    }

    internal static unsafe int avxd(EParamFuncMessage msg, UPFParam* pfp) {
      return LinearUpParameter(msg, pfp, 13, 2147483647, 100);
    }

    /// <summary>
    /// Tempo handler whose incoming value is the BPM. A BPM below lBpmMin is replaced by
    /// lTempoMidiValue, combined with the stored base and times through xutl_bpm2dly, clamped to
    /// lDelayMax and written at sDelayAdrs.
    /// </summary>
    internal static unsafe int avxf(EParamFuncMessage msg, UPFParam* pfp, short sDelayAdrs, short sSidBase, short sSidTimes, short sSidTempoMidiSrc, int lTempoMidiValue, int lDelayMax, int lBpmMin) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          int a;
          int h = (*(int*)((byte*)pfp + 8));
          int i;
          if (h >= lBpmMin) {
            i = h;
          } else {
            i = lTempoMidiValue;
          }

          int n;
          int m;
          m = gp_getparamvalue(*(short*)((pfp)), sSidBase, 0, 0);
          n = gp_getparamvalue(*(short*)((pfp)), sSidTimes, 0, 0);
          // xutl_bpm2dly takes BPM, times and base in that order, each cut to short.
          a = xutl_bpm2dly(((short)(i)), ((short)(n)), ((short)(m)), 0);
          int s;
          if (a <= lDelayMax) {
            s = a;
          } else {
            s = lDelayMax;
          }

          a = s;
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), sDelayAdrs, a);
          int t;
          if (h < lBpmMin) {
            t = 1;
          } else {
            t = 0;
          }

          int j = t;
          // Stores 1 when the incoming BPM was below the minimum and the fallback was used, and 0
          // otherwise. avxg passes 6 for this parameter, which avxq checks.
          gp_directstorevalue(*(short*)((pfp)), sSidTempoMidiSrc, j);
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          int x = zu_fsto100000i(*(int*)((byte*)pfp + 12));
          int u;
          int q;
          // The single unsigned compare catches readings from 1 to 3999999 and raises them to
          // 4000000; 0, negative readings and readings from 4000000 up pass unchanged. After the
          // division by 1000, 2500000 shows as 4000, 5000000 as 5000 and 0 as 0.
          if ((uint)(x - 1) > ((uint)3999998)) {
            q = x;
          } else {
            q = 4000000;
          }

          u = q;
          int r = (u / 1000);
          result = r;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avxg(EParamFuncMessage msg, UPFParam* pfp) {
      // Binds the tempo handler to delay index 11, base parameter 16, times parameter 17 and flag
      // parameter 6, with the shared oez fallback, the 253952 limit and a minimum of 4000. avxj
      // and avxm use the same set, with the BPM at parameter 15.
      return avxf(msg, pfp, 11, 16, 17, 6, oez, 253952, 4000);
    }

    /// <summary>
    /// Counterpart of avxf for when the base is written. The BPM comes from stored parameter
    /// sSidBpm, so the flag reflects that stored value. There is no display case; every other
    /// message goes to auiy.
    /// </summary>
    internal static unsafe int avxh(EParamFuncMessage msg, UPFParam* pfp, short sDelayAdrs, short sSidBpm, short sSidTimes, short sSidTempo, int lTempoMidiValue, int lDelayMax, int lBpmMin) {
      int result = 0;
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        int a;
        short m = *(short*)((pfp));
        int l;
        l = gp_getparamvalue(m, sSidBpm, 0, 0);
        int n;
        if (l >= lBpmMin) {
          n = l;
        } else {
          n = lTempoMidiValue;
        }

        int q;
        int s = (*(int*)((byte*)pfp + 8));
        q = gp_getparamvalue(m, sSidTimes, 0, 0);
        a = xutl_bpm2dly(((short)(n)), ((short)(q)), ((short)(s)), 0);
        int r;
        if (a <= lDelayMax) {
          r = a;
        } else {
          r = lDelayMax;
        }

        a = r;
        aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), sDelayAdrs, a);
        int t;
        if (l < lBpmMin) {
          t = 1;
        } else {
          t = 0;
        }

        int j = t;
        gp_directstorevalue(m, sSidTempo, j);
      } else {
        result = auiy(msg, pfp);
      }

      return result;
    }

    internal static unsafe int avxj(EParamFuncMessage msg, UPFParam* pfp) {
      return avxh(msg, pfp, 11, 15, 17, 6, oez, 253952, 4000);
    }

    /// <summary>
    /// Variant for when the times value is written. BPM and base come from stored parameters and
    /// the delay is rewritten the same way, but the fallback flag is left untouched.
    /// </summary>
    internal static unsafe int avxl(EParamFuncMessage msg, UPFParam* pfp, short sDelayAdrs, short sSidBpm, short sSidBase, int lTempoMidiValue, int lDelayMax, int lBpmMin) {
      int result = 0;
      switch (msg) {
        case EParamFuncMessage.PARAMFUNC_DATAWRITE: {
          int a;
          short m = *(short*)((pfp));
          int l;
          l = gp_getparamvalue(m, sSidBpm, 0, 0);
          int n;
          if (l >= lBpmMin) {
            n = l;
          } else {
            n = lTempoMidiValue;
          }

          int p;
          int q;
          q = gp_getparamvalue(m, sSidBase, 0, 0);
          p = (*(int*)((byte*)pfp + 8));
          a = xutl_bpm2dly(((short)(n)), ((short)(p)), ((short)(q)), 0);
          int r;
          if (a <= lDelayMax) {
            r = a;
          } else {
            r = lDelayMax;
          }

          a = r;
          aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), sDelayAdrs, a);
          break;
        }

        case EParamFuncMessage.PFM_DISPLAY_TO_VALUE: {
          result = zu_fsto1000i(*(int*)((byte*)pfp + 12)) / 1000;
          break;
        }

        default: {
          result = auiy(msg, pfp);
          break;
        }
      }

      return result;
    }

    internal static unsafe int avxm(EParamFuncMessage msg, UPFParam* pfp) {
      return avxl(msg, pfp, 11, 15, 16, oez, 253952, 4000);
    }

    /// <summary>
    /// Computes the delay for the given base and times without clamping, using stored parameter 15
    /// as the BPM and falling back to oez below 4000. avxo returns 1 when this exceeds 253952, the
    /// limit the write paths clamp to.
    /// </summary>
    internal static int avxn(short pid, int @base, int times) {
      int g = gp_getparamvalue(pid, 15, 0, 0);
      int i;
      if (g >= 4000) {
        i = g;
      } else {
        i = oez;
      }

      return xutl_bpm2dly(((short)(i)), ((short)(times)), ((short)(@base)), 0);
    }

    internal static int avxo(short pid, int @base, int times) {
      return (avxn(pid, @base, times) > 253952) ? 1 : 0;
    }

    /// <summary>
    /// After the common pitch-shifter modulation, and only for MODSRC_BKSFX4 with parameter 6 equal
    /// to 1, it stores aujc's result into the shared oez. It then rebuilds index 11 from parameters
    /// 15, 16 and 17 with the same fallback and clamp. The tempo handlers pass whatever oez holds
    /// when they run.
    /// </summary>
    internal static unsafe void avxq(CEffectMemory* fxmem, short block, int on, short pid, EDynaModSrc modsrc, int val) {
      if (on != 0) {
        PitchShifter_dmod_common((fxmem), block, pid, modsrc, val);
        if (modsrc == EDynaModSrc.MODSRC_BKSFX4 && gp_getparamvalue(pid, 6, 0, 0) == 1) {
          oez = aujc();
          int d;
          int f = gp_getparamvalue(pid, 15, 0, 0);
          int i;
          if (f >= 4000) {
            i = f;
          } else {
            i = oez;
          }

          int l;
          int m = gp_getparamvalue(pid, 16, 0, 0);
          l = gp_getparamvalue(pid, 17, 0, 0);
          d = xutl_bpm2dly(((short)(i)), ((short)(l)), ((short)(m)), 0);
          int n;
          if (d <= 253952) {
            n = d;
          } else {
            n = 253952;
          }

          d = n;
          aumd((fxmem), block, 11, d);
        }
      }
    }

    internal static unsafe void avxr(CEffectMemory* fxmem, short block, short pid, int on) {
      xutl_onoff(fxmem, block, pid, 12, 1, 2, on);
    }

    /// <summary>
    /// Every write puts the avxt result at index 1 and the fixed 1024 at index 2, then hands the
    /// message to auiy as well.
    /// </summary>
    internal static unsafe int avxu(EParamFuncMessage msg, UPFParam* pfp) {
      if (msg == EParamFuncMessage.PARAMFUNC_DATAWRITE) {
        aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 1, avxt((*(int*)((byte*)pfp + 8))));
        aumd((*(CEffectMemory**)((byte*)pfp + 16)), (*(short*)((byte*)pfp + 12)), 2, 1024);
      }

      return auiy(msg, pfp);
    }

    internal static unsafe int avxw(EParamFuncMessage msg, UPFParam* pfp) {
      return xutl_wavepf(msg, pfp, 5, 6);
    }
  }
}
