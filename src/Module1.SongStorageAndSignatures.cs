/*
 * Reads and writes the fields of song, sound, program, black-box and variation storage records by
 * fixed byte offsets, and packs time and key signatures into small integers. Most song-storage
 * members read a handle at offset 384. If that handle is zero they return a default; otherwise
 * they pass the handle to helper routines. Every member that changes a stored song or storage
 * setting calls acai afterwards. The remaining members are small iterator, string-comparison,
 * locale and one-time static-setup helpers.
 */
using System;
using DrariVio.Librarian;
using DrariVio.Stash;
using boost;
using boost.algorithm.detail;
using std;
using static Module1;

internal unsafe partial class Module1
{
    /// <summary>
    /// Passes the stream to ayxf with the value 32 and returns the same pointer, so the call can
    /// sit inside a chained stream expression.
    /// </summary>
    internal static unsafe ios_base* adjl(ios_base* _Iosbase)
    {
        ayxf(_Iosbase, 32);
        return _Iosbase;
    }

    /// <summary>
    /// Same shape as adjl, but passes the value 32 to ayux instead.
    /// </summary>
    internal static unsafe ios_base* adjm(ios_base* _Iosbase)
    {
        ayux(_Iosbase, 32);
        return _Iosbase;
    }

    /// <summary>
    /// The triplet is compared as three single bytes at offsets 0, 1 and 2. The result is true only
    /// when all three match.
    /// </summary>
    internal static unsafe bool adjn(STriplet* self, STriplet* rktOther)
    {
        return *(byte*)self == *(byte*)rktOther && *(byte*)((nint)self + 1) == *(byte*)((nint)rktOther + 1) && *(byte*)((nint)self + 2) == *(byte*)((nint)rktOther + 2) ? true : false;
    }

    /// <summary>
    /// Stores the result of acsz in the static gab. adjp and adjq below do the same for gar and
    /// gai.
    /// </summary>
    internal static unsafe void adjo()
    {
        gab = acsz();
    }

    internal static unsafe void adjp()
    {
        gar = acsz();
    }

    internal static unsafe void adjq()
    {
        gai = acsx();
    }

    /// <summary>
    /// Default time signature: byte 0 is set to 4 and byte 1 to 2. Packed with adjs, this gives
    /// 0x23.
    /// </summary>
    internal static unsafe CTimeSign* adjr(CTimeSign* self)
    {
        *(sbyte*)self = 4;
        *(sbyte*)((nint)self + 1) = 2;
        return self;
    }

    /// <summary>
    /// Unpacks a one-byte signature: the low nibble plus one goes to byte 0 and the high nibble to
    /// byte 1. For example, 0x23 gives byte 0 = 4 and byte 1 = 2.
    /// </summary>
    internal static unsafe CTimeSign* adjr(CTimeSign* self, byte byOneByteSign)
    {
        *(sbyte*)self = (sbyte)((byOneByteSign & 15) + 1);
        *(sbyte*)((nint)self + 1) = (sbyte)(byOneByteSign >> 4);
        return self;
    }

    /// <summary>
    /// Packs the signature back into one byte as (byte1 &lt;&lt; 4) | (byte0 - 1), the reverse of
    /// the byte constructor. This round-trips only while byte 0 is 1..16 and byte 1 is 0..15.
    /// </summary>
    internal static unsafe byte adjs(CTimeSign* self)
    {
        return (byte)((*(byte*)((nint)self + 1) << 4) | (byte)(*(byte*)self - 1));
    }

    /// <summary>
    /// Default key signature: zero accidentals in byte 0 and mode 0 in the int at offset 4.
    /// </summary>
    internal static unsafe CKeySign* adjt(CKeySign* self)
    {
        *(sbyte*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Accidentals are held as a signed 3-bit value. Non-negative input is masked with 7, giving
    /// 0..7, so 9 becomes 1. Negative input is ORed with 0xF8, giving -8..-1, so -3 stays -3 and
    /// -10 becomes -2.
    /// </summary>
    internal static unsafe CKeySign* adjt(CKeySign* self, CKeySign.EMode eMode, sbyte cAccidentals)
    {
        *(int*)((nint)self + 4) = (int)eMode;
        *(sbyte*)self = ((cAccidentals >= 0) ? ((sbyte)(cAccidentals & 7)) : ((sbyte)(cAccidentals | 0xF8)));
        return self;
    }

    /// <summary>
    /// Inequality test: true when either the accidentals byte or the mode int differs between the
    /// two signatures.
    /// </summary>
    internal static unsafe bool adju(CKeySign* self, CKeySign* rkoSrc)
    {
        return (*(sbyte*)self != *(sbyte*)rkoSrc || *(int*)((nint)self + 4) != *(int*)((nint)rkoSrc + 4)) ? true : false;
    }

    internal static unsafe CKeySign.EMode adjw(CKeySign* self)
    {
        return (CKeySign.EMode)(*(int*)((nint)self + 4));
    }

    internal static unsafe sbyte adjx(CKeySign* self)
    {
        return *(sbyte*)self;
    }

    /// <summary>
    /// Applies the same 3-bit signed folding as the adjt constructor before storing.
    /// </summary>
    internal static unsafe void adjy(CKeySign* self, sbyte cAccidentals)
    {
        *(sbyte*)self = ((cAccidentals >= 0) ? ((sbyte)(cAccidentals & 7)) : ((sbyte)(cAccidentals | 0xF8)));
    }

    /// <summary>
    /// Builds an iterator from the int at offset 4 of the table, which adnu and adnx later read
    /// back as an element pointer.
    /// </summary>
    internal static unsafe lf* adka(CTripletRemapTable* self, lf* iterator)
    {
        *(int*)iterator = *(int*)((nint)self + 4);
        return iterator;
    }

    internal static unsafe byte adkb(SingleSBSongStorage* self)
    {
        return *(byte*)((nint)self + 52);
    }

    internal static unsafe int adke(SingleSBSongStorage* self)
    {
        return *(ushort*)((nint)self + 104);
    }

    /// <summary>
    /// Master transpose value, the byte that adlr writes.
    /// </summary>
    internal static unsafe sbyte adkh(SingleSBSongStorage* self)
    {
        return *(sbyte*)((nint)self + 120);
    }

    /// <summary>
    /// Clones the song. 392 bytes are allocated and adkj builds the copy from self. If adkj throws,
    /// constructed stays false and the finally block frees the buffer before the exception
    /// propagates. A null allocation yields a null result.
    /// </summary>
    internal static unsafe SingleResourceStorage* adkn(SingleSBSongStorage* self)
    {
        SingleSBSongStorage* singleSBSongStorage = (SingleSBSongStorage*)@new(392u);
        bool constructed = false;
        SingleSBSongStorage* result;
        try
        {
            if (singleSBSongStorage != null)
            {
                result = adkj(singleSBSongStorage, self);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)singleSBSongStorage);
            }
        }
        return (SingleResourceStorage*)result;
    }

    /// <summary>
    /// With no handle this returns true; otherwise affm decides.
    /// </summary>
    internal static unsafe bool adle(SingleSBSongStorage* self, CProductVersion* pTarget)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return true;
        }
        return affm(handle, pTarget);
    }

    /// <summary>
    /// Sets the genre string held at offset 56.
    /// </summary>
    internal static unsafe void adlh(SingleSBSongStorage* self, cx* Genre)
    {
        SingleSBSongStorage* field = (SingleSBSongStorage*)((nint)self + 56);
        char* text;
        // The string's length is at offset 16. When the capacity at offset 20 is 8 or more, the
        // characters live behind the pointer at offset 0; otherwise they are stored inline at the
        // string's start.
        uint length = (uint)(*(int*)((nint)Genre + 16));
        if (8u <= (uint)(*(int*)((nint)Genre + 20)))
        {
            text = *(char**)Genre;
        }
        else
        {
            text = (char*)Genre;
        }
        // yio returns nonzero when the stored text differs from the new text. Equal text therefore
        // causes no assignment and no acai call.
        if (yio((cx*)field, 0u, (uint)(*(int*)((nint)field + 16)), text, length) != 0)
        {
            azbx((cx*)field, Genre);
            // Offset 72 is the length of the genre string (56 + 16). Anything longer than 19
            // characters is passed to acay with 19 and a null character.
            if ((uint)(*(int*)((nint)self + 72)) > 19u)
            {
                acay((cx*)field, 19u, '\0');
            }
            acai((SingleResourceStorage*)self);
        }
    }

    /// <summary>
    /// Author counterpart of adlh: the string is at offset 80 and its length at offset 96, with the
    /// same compare, assign and 19-character limit.
    /// </summary>
    internal static unsafe void adli(SingleSBSongStorage* self, cx* Author)
    {
        SingleSBSongStorage* field = (SingleSBSongStorage*)((nint)self + 80);
        char* text;
        uint length = (uint)(*(int*)((nint)Author + 16));
        if (8u <= (uint)(*(int*)((nint)Author + 20)))
        {
            text = *(char**)Author;
        }
        else
        {
            text = (char*)Author;
        }
        if (yio((cx*)field, 0u, (uint)(*(int*)((nint)field + 16)), text, length) != 0)
        {
            azbx((cx*)field, Author);
            if ((uint)(*(int*)((nint)self + 96)) > 19u)
            {
                acay((cx*)field, 19u, '\0');
            }
            acai((SingleResourceStorage*)self);
        }
    }

    /// <summary>
    /// Clears the flag byte at 116, calling acai only if the flag was set. adlm then runs in every
    /// case.
    /// </summary>
    internal static unsafe void adll(SingleSBSongStorage* self)
    {
        if (*(byte*)((nint)self + 116) != 0)
        {
            *(sbyte*)((nint)self + 116) = 0;
            acai((SingleResourceStorage*)self);
        }
        adlm(self);
    }

    /// <summary>
    /// Same pattern as adll for the flag byte at 119, followed by adlp.
    /// </summary>
    internal static unsafe void adln(SingleSBSongStorage* self)
    {
        if (*(byte*)((nint)self + 119) != 0)
        {
            *(sbyte*)((nint)self + 119) = 0;
            acai((SingleResourceStorage*)self);
        }
        adlp(self);
    }

    internal static unsafe bool adlr(SingleSBSongStorage* self, sbyte MasterTranspose)
    {
        // The byte cast accepts only -11..11. For example, -11 maps to 0 and 11 to 22, while -12
        // wraps to 255 and 12 maps to 23, so both are rejected.
        if ((byte)(MasterTranspose + 11) <= 22u)
        {
            uint handle = *(uint*)((nint)self + 384);
            if (handle == 0)
            {
                return false;
            }
            // An unchanged value returns true without calling afgg or acai.
            if (*(sbyte*)((nint)self + 120) == MasterTranspose)
            {
                return true;
            }
            // If afgg refuses the value, the stored transpose is left as it was.
            if (!afgg(handle, MasterTranspose))
            {
                return false;
            }
            *(sbyte*)((nint)self + 120) = MasterTranspose;
            acai((SingleResourceStorage*)self);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Acts only when the type byte at 52 is 1 or 2. It passes adna the string at 132 and the byte
    /// at 128 as targets.
    /// </summary>
    internal static unsafe void adls(SingleSBSongStorage* self, cx* FullPath)
    {
        byte type = *(byte*)((nint)self + 52);
        if (type == 1 || type == 2)
        {
            adna(self, FullPath, (cx*)((nint)self + 132), (byte*)((nint)self + 128));
        }
    }

    /// <summary>
    /// Split-path form of adls: unit, path and file go to adna with the flag false and the same
    /// 132/128 targets.
    /// </summary>
    internal static unsafe void adls(SingleSBSongStorage* self, cx* Unit, cx* Path, cx* File)
    {
        byte type = *(byte*)((nint)self + 52);
        if (type == 1 || type == 2)
        {
            adna(self, Unit, Path, File, (cx*)((nint)self + 132), false, (byte*)((nint)self + 128));
        }
    }

    /// <summary>
    /// Unlike adls, there is no type check here; the targets are the string at 160 and the byte at
    /// 156.
    /// </summary>
    internal static unsafe void adlt(SingleSBSongStorage* self, cx* FullPath)
    {
        adna(self, FullPath, (cx*)((nint)self + 160), (byte*)((nint)self + 156));
    }

    internal static unsafe void adlt(SingleSBSongStorage* self, cx* Unit, cx* Path, cx* File)
    {
        adna(self, Unit, Path, File, (cx*)((nint)self + 160), false, (byte*)((nint)self + 156));
    }

    /// <summary>
    /// Only type 3 songs with a handle are affected. affs and acai run only when affq reports a
    /// bank different from Bank.
    /// </summary>
    internal static unsafe void adma(SingleSBSongStorage* self, byte Bank)
    {
        if (*(byte*)((nint)self + 52) == 3)
        {
            uint handle = *(uint*)((nint)self + 384);
            if (handle != 0 && affq(handle) != Bank)
            {
                affs(*(int*)((nint)self + 384), Bank);
                acai((SingleResourceStorage*)self);
            }
        }
    }

    /// <summary>
    /// Position counterpart of adma, using affr to read and afft to write.
    /// </summary>
    internal static unsafe void admb(SingleSBSongStorage* self, byte Pos)
    {
        if (*(byte*)((nint)self + 52) == 3)
        {
            uint handle = *(uint*)((nint)self + 384);
            if (handle != 0 && affr(handle) != Pos)
            {
                afft(*(int*)((nint)self + 384), Pos);
                acai((SingleResourceStorage*)self);
            }
        }
    }

    internal static unsafe bool admh(SingleSBSongStorage* self)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return false;
        }
        return affx(handle);
    }

    internal static unsafe bool admj(SingleSBSongStorage* self, STriplet* rVPPreset)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return false;
        }
        return affz(handle, rVPPreset);
    }

    /// <summary>
    /// Returns 255 unless the song is type 3 with a handle. Otherwise it returns affq, the same
    /// value adma compares against.
    /// </summary>
    internal static unsafe byte admk(SingleSBSongStorage* self)
    {
        if (*(byte*)((nint)self + 52) != 3)
        {
            return byte.MaxValue;
        }
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return byte.MaxValue;
        }
        return affq(handle);
    }

    /// <summary>
    /// Returns 255 on the same conditions as admk; otherwise it returns affr.
    /// </summary>
    internal static unsafe byte adml(SingleSBSongStorage* self)
    {
        if (*(byte*)((nint)self + 52) != 3)
        {
            return byte.MaxValue;
        }
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return byte.MaxValue;
        }
        return affr(handle);
    }

    internal static unsafe bool admm(SingleSBSongStorage* self)
    {
        if (*(byte*)((nint)self + 52) != 3)
        {
            return false;
        }
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return false;
        }
        return afen(handle);
    }

    /// <summary>
    /// Reads through affu only for a type 3 song with a handle where afen is true; every other case
    /// returns false.
    /// </summary>
    internal static unsafe bool admn(SingleSBSongStorage* self, cx* rOut)
    {
        if (*(byte*)((nint)self + 52) == 3)
        {
            uint handle = *(uint*)((nint)self + 384);
            if (handle != 0 && afen(handle))
            {
                return affu(*(int*)((nint)self + 384), rOut);
            }
        }
        return false;
    }

    /// <summary>
    /// Writes through affw under the same three conditions as admn; otherwise it does nothing.
    /// </summary>
    internal static unsafe void admo(SingleSBSongStorage* self, cx* SET)
    {
        if (*(byte*)((nint)self + 52) == 3)
        {
            uint handle = *(uint*)((nint)self + 384);
            if (handle != 0)
            {
                if (afen(handle))
                {
                    affw(*(int*)((nint)self + 384), SET);
                }
            }
        }
    }

    internal static unsafe bool admr(SingleSBSongStorage* self)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return false;
        }
        return afep(handle);
    }

    /// <summary>
    /// Returns -1 when there is no handle. admt below uses the same convention.
    /// </summary>
    internal static unsafe int adms(SingleSBSongStorage* self)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return -1;
        }
        return afha(handle);
    }

    internal static unsafe int admt(SingleSBSongStorage* self)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return -1;
        }
        return afhb(handle);
    }

    internal static unsafe bool admu(SingleSBSongStorage* self, int STS, cx* rOut)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return false;
        }
        return afhc(handle, STS, rOut);
    }

    /// <summary>
    /// Returns false if there is no handle or afhd fails. After a successful rename it returns true
    /// whether or not acag is true; acag only decides whether acai runs.
    /// </summary>
    internal static unsafe bool admv(SingleSBSongStorage* self, int STS, cx* NewName)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return false;
        }
        if (!afhd(handle, STS, NewName))
        {
            return false;
        }
        if (acag(*(int*)((nint)self + 384)))
        {
            acai((SingleResourceStorage*)self);
        }
        return true;
    }

    /// <summary>
    /// Nothing happens without a source song or a handle, or when source and destination are the
    /// same song and the same index. The source's handle at 384 is passed to afhe.
    /// </summary>
    internal static unsafe void admw(SingleSBSongStorage* self, int DestSTSIndex, SingleSBSongStorage* pSourceSong, int SourceSTSIndex)
    {
        if (pSourceSong != null)
        {
            uint handle = *(uint*)((nint)self + 384);
            if (handle != 0 && ((nuint)pSourceSong != (nuint)self || SourceSTSIndex != DestSTSIndex))
            {
                afhe(handle, DestSTSIndex, *(int*)((nint)pSourceSong + 384), SourceSTSIndex);
                if (acag(*(int*)((nint)self + 384)))
                {
                    acai((SingleResourceStorage*)self);
                }
            }
        }
    }

    /// <summary>
    /// Returns 0 with no handle; otherwise returns afit's result, with acai gated by acag as in
    /// admv.
    /// </summary>
    internal static unsafe int admx(SingleSBSongStorage* self, CProgramChangeRemapTable* RemapTable)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return 0;
        }
        int result = afit(handle, RemapTable);
        if (acag(*(int*)((nint)self + 384)))
        {
            acai((SingleResourceStorage*)self);
        }
        return result;
    }

    /// <summary>
    /// Triplet-table counterpart of admx, using afiu.
    /// </summary>
    internal static unsafe int admy(SingleSBSongStorage* self, CTripletRemapTable* RemapTable)
    {
        uint handle = *(uint*)((nint)self + 384);
        if (handle == 0)
        {
            return 0;
        }
        int result = afiu(handle, RemapTable);
        if (acag(*(int*)((nint)self + 384)))
        {
            acai((SingleResourceStorage*)self);
        }
        return result;
    }

    /// <summary>
    /// 120 for Style, 0 for every other type.
    /// </summary>
    internal static int adnm(ESBSongType Type)
    {
        if (Type != ESBSongType.Style)
        {
            return 0;
        }
        return 120;
    }

    /// <summary>
    /// Returns 0 for every type.
    /// </summary>
    internal static sbyte adnn(ESBSongType Type)
    {
        return 0;
    }

    /// <summary>
    /// Returns 255 when the flag is false. Otherwise it packs the signature as adjs does and keeps
    /// the result only if it lies in 0x20..0x4F.
    /// </summary>
    internal static unsafe byte adnr(CTimeSign* rInput, bool IsKeySignatureValid)
    {
        if (!IsKeySignatureValid)
        {
            return byte.MaxValue;
        }
        byte packed = (byte)((*(byte*)((nint)rInput + 1) << 4) | (uint)(byte)(*(byte*)rInput - 1));
        // Adding 224 wraps the range: 0x20 becomes 0 and 0x4F becomes 47. So 0x23 passes, while
        // 0x50 becomes 48 and 0x1F becomes 255, and both give 255.
        return ((byte)(packed + 224) > 47u) ? byte.MaxValue : packed;
    }

    internal static unsafe lf* adnt(le* self, lf* iterator)
    {
        *(int*)iterator = *(int*)((nint)self + 4);
        return iterator;
    }

    internal static unsafe CTripletRemapTable.Element* adnu(lf* self)
    {
        return *(CTripletRemapTable.Element**)self;
    }

    /// <summary>
    /// Iterators are equal when their stored int words are equal.
    /// </summary>
    internal static unsafe bool adnv(lf* self, lf* _Right)
    {
        return (*(int*)self == *(int*)_Right) ? true : false;
    }

    /// <summary>
    /// Stores the element pointer as an int. The container argument is not used.
    /// </summary>
    internal static unsafe lf* adnw(lf* self, CTripletRemapTable.Element* _Parg, _Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe CTripletRemapTable.Element* adnx(lf* self)
    {
        return *(CTripletRemapTable.Element**)self;
    }

    internal static unsafe void adny(lf* self, lf* other)
    {
    }

    /// <summary>
    /// Moves the position back by two bytes per step. adob and adoc move it forward by the same
    /// amount, so an offset of 3 shifts it by 6 bytes.
    /// </summary>
    internal static unsafe es* adnz(es* self, int _Off)
    {
        *(int*)self = *(int*)self + _Off * -2;
        return self;
    }

    internal static unsafe CTripletRemapTable.Element* adoa(CTripletRemapTable.Element* _Val)
    {
        return _Val;
    }

    internal static unsafe es* adob(es* self, int _Off)
    {
        *(int*)self = *(int*)self + (_Off << 1);
        return self;
    }

    internal static unsafe bn* adoc(bn* self, int _Off)
    {
        *(int*)self = *(int*)self + (_Off << 1);
        return self;
    }

    /// <summary>
    /// True when yio reports no difference between the string and the terminated text.
    /// </summary>
    internal static unsafe bool yie(cx* _Left, char* _Right)
    {
        return (yio(_Left, _Right) == 0) ? true : false;
    }

    /// <summary>
    /// Returns the pointer to the smaller value. On a tie it returns _Left.
    /// </summary>
    internal static unsafe ushort* adoh(ushort* _Left, ushort* _Right)
    {
        ushort* result = ((uint)(*_Right) < (uint)(*_Left)) ? _Right : _Left;
        return result;
    }

    internal static unsafe CTripletRemapTable.Element* adoi(CTripletRemapTable.Element* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Counts 2-byte characters up to the zero terminator, then compares the whole string against
    /// that many characters. For "ab", end advances 4 bytes and 4 &gt;&gt; 1 gives a length of 2.
    /// An empty text gives length 0.
    /// </summary>
    internal static unsafe int yio(cx* self, char* _Ptr)
    {
        char* end = _Ptr;
        uint length;
        if (*(ushort*)_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            do
            {
                end = (char*)((nint)end + 2);
            }
            while (*(short*)end != 0);
            length = (uint)(int)(((nint)end - (nint)_Ptr) >> 1);
        }
        return yio(self, 0u, (uint)(*(int*)((nint)self + 16)), _Ptr, length);
    }

    /// <summary>
    /// Keeps the locale pointer in the first word; adpe reads it back.
    /// </summary>
    internal static unsafe asi* adom(asi* self, locale* Loc)
    {
        *(int*)self = (int)Loc;
        return self;
    }

    internal static unsafe asm* adop(asm* self, cx* r)
    {
        adow(self, r);
        return self;
    }

    /// <summary>
    /// Returns 0 for any text.
    /// </summary>
    internal static unsafe int ador(cx* text)
    {
        return 0;
    }

    /// <summary>
    /// Same as adop; the int argument is ignored.
    /// </summary>
    internal static unsafe asm* ados(asm* self, cx* r, int unused)
    {
        adow(self, r);
        return self;
    }

    internal static unsafe char* adpb(es* self)
    {
        return *(char**)self;
    }

    /// <summary>
    /// Converts the character through the facet aboy obtains from the stored locale. adpg does the
    /// same with a locale passed in.
    /// </summary>
    internal static unsafe char adpe(asi* self, char Ch)
    {
        return ayxe(aboy(*(locale**)self), Ch);
    }

    internal static unsafe char adpg(char _Ch, locale* _Loc)
    {
        return ayxe(aboy(_Loc), _Ch);
    }

    internal static unsafe void adpj()
    {
        gbh = acsz();
    }

    internal static unsafe void adpk()
    {
        gbq = acsz();
    }

    internal static unsafe void adpl()
    {
        gbm = acsx();
    }

    /// <summary>
    /// Returns the same address, viewed as resource info.
    /// </summary>
    internal static unsafe CResInfo* adpm(ChunkedFileReaderItem* self)
    {
        return (CResInfo*)self;
    }

    /// <summary>
    /// Clones black-box storage: 144 bytes are built by adpn and freed if adpn throws. adpr then
    /// runs with the copy and the source.
    /// </summary>
    internal static unsafe SingleResourceStorage* adpq(BlackBoxStorage* self)
    {
        BlackBoxStorage* copy = (BlackBoxStorage*)@new(144u);
        bool constructed = false;
        BlackBoxStorage* result;
        try
        {
            if (copy != null)
            {
                result = adpn(copy, self);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)copy);
            }
        }
        adpr(result, self);
        return (SingleResourceStorage*)result;
    }

    internal static unsafe BlackBoxStorage* adps(ChunkedFileReaderItem* pSource)
    {
        return adqg(pSource);
    }

    /// <summary>
    /// Stores the chunk size at 56. For a non-zero size, it allocates a buffer with ayuq, keeps it
    /// at 52, and succeeds only if vyx reads exactly that many bytes. A zero size returns false and
    /// leaves offset 52 unchanged.
    /// </summary>
    internal static unsafe bool adpt(BlackBoxStorage* self, CChunk* SourceChunk)
    {
        bool result = false;
        uint size = vxm((CChunkBase*)SourceChunk);
        *(int*)((nint)self + 56) = (int)size;
        if (size > 0)
        {
            void* buffer = ayuq(size);
            *(int*)((nint)self + 52) = (int)buffer;
            result = ((vyx((CChunkBase*)SourceChunk, buffer, (uint)(*(int*)((nint)self + 56))) != *(int*)((nint)self + 56)) ? false : true);
        }
        return result;
    }

    /// <summary>
    /// The bank is written to both offset 29 and offset 89. The method always returns true.
    /// </summary>
    internal static unsafe bool adpv(BlackBoxStorage* self, byte NewBank)
    {
        *(byte*)((nint)self + 89) = (*(byte*)((nint)self + 29) = NewBank);
        return true;
    }

    /// <summary>
    /// The position is written to both offset 30 and offset 90. The method always returns true.
    /// </summary>
    internal static unsafe bool adpw(BlackBoxStorage* self, byte NewPosition)
    {
        *(byte*)((nint)self + 90) = (*(byte*)((nint)self + 30) = NewPosition);
        return true;
    }

    /// <summary>
    /// Copies the four id bytes to 140..143, then copies byte 0 to offsets 36 and 31.
    /// </summary>
    internal static unsafe void adqa(BlackBoxStorage* self, SIdVRF* IdVRF)
    {
        *(byte*)((nint)self + 140) = *(byte*)IdVRF;
        *(byte*)((nint)self + 141) = *(byte*)((nint)IdVRF + 1);
        *(byte*)((nint)self + 142) = *(byte*)((nint)IdVRF + 2);
        *(byte*)((nint)self + 143) = *(byte*)((nint)IdVRF + 3);
        byte id = *(byte*)((nint)self + 140);
        *(byte*)((nint)self + 36) = id;
        *(byte*)((nint)self + 31) = id;
        // Bytes 1 and 2 are joined high byte first into a 16-bit value stored at 38 and 32. For
        // example, 0x01 and 0x02 give 0x0102, which is 258.
        ushort number = (ushort)((*(byte*)((nint)self + 141) << 8) | *(byte*)((nint)self + 142));
        *(ushort*)((nint)self + 38) = number;
        *(ushort*)((nint)self + 32) = number;
    }

    /// <summary>
    /// Clears bit 0x08 of byte 3 and ORs in e; the other bits are kept.
    /// </summary>
    internal static unsafe void vvt(SIdVRF* self, SIdVRF.EFinal e)
    {
        *(sbyte*)((nint)self + 3) = (sbyte)(*(byte*)((nint)self + 3) & 0xF7 | (int)e);
    }

    internal static unsafe void adqm()
    {
        gch = acsz();
    }

    internal static unsafe void adqn()
    {
        gdn = acsz();
    }

    internal static unsafe void adqo()
    {
        gdc = acsx();
    }

    /// <summary>
    /// The protocol is a single int at offset 0; adqq and adqr test it for equality and inequality.
    /// </summary>
    internal static unsafe SoundsBankMIDIProtocol.EValues adqp(SoundsBankMIDIProtocol* self)
    {
        return (SoundsBankMIDIProtocol.EValues)(*(int*)self);
    }

    internal static unsafe bool adqq(SoundsBankMIDIProtocol* self, SoundsBankMIDIProtocol.EValues V)
    {
        return (*(int*)self == (int)V) ? true : false;
    }

    internal static unsafe bool adqr(SoundsBankMIDIProtocol* self, SoundsBankMIDIProtocol.EValues V)
    {
        return (*(int*)self != (int)V) ? true : false;
    }

    internal static unsafe int adqs(SingleSoundStorage* self)
    {
        return *(byte*)((nint)self + 70);
    }

    internal static unsafe int adqt(SingleSoundStorage* self)
    {
        return *(byte*)((nint)self + 71);
    }

    internal static unsafe bool adqu(SingleProgramStorage* self)
    {
        return (*(byte*)((nint)self + 124) != 0) ? true : false;
    }

    /// <summary>
    /// Stores 1 for true and 0 for false in byte 124, which adqu reads.
    /// </summary>
    internal static unsafe void adqv(SingleProgramStorage* self, bool IsCapital)
    {
        *(byte*)((nint)self + 124) = ((IsCapital ? true : false) ? ((byte)1) : ((byte)0));
    }

    internal static unsafe void adqw(SingleProgramStorage* self, int C)
    {
        aeed((SingleSoundStorage*)self, C);
    }

    internal static unsafe int adqx(SingleProgramStorage* self)
    {
        return *(byte*)((nint)self + 71);
    }

    internal static unsafe void adqy(SingleProgramStorage* self, int CC32)
    {
        aeec((SingleSoundStorage*)self, CC32);
    }

    internal static unsafe int adqz(SingleProgramStorage* self)
    {
        return *(byte*)((nint)self + 70);
    }

    /// <summary>
    /// Returns null. The three members that follow always return false.
    /// </summary>
    internal static unsafe SingleResourceStorage* adrb(VariationsMap* self)
    {
        return null;
    }

    internal static unsafe bool adrc(VariationsMap* self, cx* name)
    {
        return false;
    }

    internal static unsafe bool adrd(VariationsMap* self, byte value)
    {
        return false;
    }

    internal static unsafe bool adre(VariationsMap* self, byte value)
    {
        return false;
    }

    internal static unsafe int adrk(CProductVersion* self)
    {
        return *(int*)((nint)self + 132);
    }

    internal static unsafe int adrl(CProductVersion* self)
    {
        return *(int*)((nint)self + 192);
    }

    internal static unsafe int adrm(CProductVersion* self)
    {
        return *(int*)((nint)self + 196);
    }

    internal static unsafe int adrn(CProductVersion* self)
    {
        return *(int*)((nint)self + 204);
    }

    /// <summary>
    /// Sets the byte at offset 996 to 1.
    /// </summary>
    internal static unsafe void adss(VariationsMap* self)
    {
        *(sbyte*)((nint)self + 996) = 1;
    }

    internal static unsafe void adsu(VariationsMap* self, EMIDIProtocol Protocol)
    {
        *(int*)((nint)self + 64) = (int)Protocol;
    }

    /// <summary>
    /// Always returns true; adtm below does nothing.
    /// </summary>
    internal static unsafe bool adti(VariationsMap* self, IStore* Caller, hx* Res)
    {
        return true;
    }

    internal static unsafe void adtm(VariationsMap* self, IStore* Caller)
    {
    }

    /// <summary>
    /// Caller and Mode are not used. adtx is called on the address 56 bytes before self.
    /// </summary>
    internal static unsafe void adtn(VariationsMap* self, IStore* Caller, EGroupNumberingMode Mode)
    {
        adtx((VariationsMap*)((nint)self - 56));
    }

    /// <summary>
    /// Computes the span for the start index at position Idx in the ushort table at offset 70,
    /// where 0xFFFF marks an empty slot. The result is stored as a signed byte at 326 + Idx.
    /// </summary>
    internal static unsafe void adtu(VariationsMap* self, int Idx, int C, int Count)
    {
        ushort start = *(ushort*)((Idx << 1) + (nint)self + 70);
        if (start != 65535)
        {
            // Skips empty slots to find the next used start below C.
            int next = Idx + 1;
            while (next < C && *(ushort*)((next << 1) + (nint)self + 70) == ushort.MaxValue)
            {
                next++;
            }
            // Span = next start - start - 1; if no used slot follows, the span is Count - start -
            // 1. For example, starts [0, empty, 5] with C = 3 and Count = 9 give 4 for index 0 and
            // 3 for index 2. Empty slots get -1.
            if (next < C)
            {
                *(sbyte*)((nint)self + Idx + 326) = (sbyte)(*(ushort*)((next << 1) + (nint)self + 70) - start - 1);
            }
            else
            {
                *(sbyte*)((nint)self + Idx + 326) = (sbyte)(Count - start - 1);
            }
        }
        else
        {
            *(sbyte*)((nint)self + Idx + 326) = -1;
        }
    }
}
