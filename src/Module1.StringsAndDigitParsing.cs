/*
 * Module1 collects low-level helpers that work on native objects through raw pointers and fixed
 * byte offsets rather than declared fields. The largest group manages a counted byte-string
 * record: buffer pointer at +0, capacity at +4, length at +8, and at +12 a flag that marks a
 * borrowed buffer, which must not be freed or regrown. For that record it provides constructors,
 * forward and backward search built on one comparison routine, and substring and hex-to-binary
 * extraction. Other groups count, check and parse decimal and hexadecimal digits in narrow and
 * wide text, walk a singly linked chunk-info list whose next pointer sits at +16, read from a
 * memory block, and read wide standard-string storage. The HAL functions return fixed answers,
 * adjust one shared counter or call thread primitives, and the last method fills a CRC-32 lookup
 * table.
 */
using System;
using System.Runtime.InteropServices;

static unsafe internal partial class Module1
{
    /// <summary>
    /// Sets the four ints at +96, +100, +104 and +108 to 0, 0, 0 and 1, and leaves the rest of the
    /// object unchanged.
    /// </summary>
    internal static void wnc(CBackupChunk* a)
    {
        *(int*)((byte*)a + 96) = 0;
        *(int*)((byte*)a + 100) = 0;
        *(int*)((byte*)a + 104) = 0;
        *(int*)((byte*)a + 108) = 1;
    }

    /// <summary>
    /// Reads the int stored 0x14 (20) bytes into the bit array.
    /// </summary>
    internal static int wnm(CDynBitArray* a)
    {
        return *(int *)((byte *)a + 0x14);
    }

    /// <summary>
    /// Sets or clears the inclusive bit range by calling woe when bValue is true and wof when it is
    /// false. The bounds are first put in ascending order, so (9, 3) and (3, 9) act alike. It
    /// returns a so calls can be chained.
    /// </summary>
    internal static unsafe CDynBitArray* wog(CDynBitArray* a, int iStart, int iEnd, [MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        if (iEnd < iStart)
        {
            var iTemp = iStart;
            iStart = iEnd;
            iEnd = iTemp;
        }

        if (bValue)
            woe(a, iStart, iEnd);
        else
            wof(a, iStart, iEnd);

        return a;
    }

    /// <summary>
    /// Returns the 1-based position of the highest set bit of *A_0, or -1 when the value is zero; a
    /// is not read. It first finds the highest nonzero byte, then scans that byte's bits from the
    /// top. For 0x00000100 the byte scan stops at uiBits 2 and the byte value is 1. The bit scan
    /// then stops at uiBits 1, which gives 1 + 16 - 8 = 9.
    /// </summary>
    internal static int woh(CDynBitArray* a, uint* A_0)
    {
        int uiBits;
        uint uiMask;
        int iByte,
            iOffset,
            iLast;
        uint uiValue;
        
		iLast = -1;
		uiMask = 0xFF000000;
		uiBits = 4;
		uiValue = (uint)A_0[0];
		// The mask moves down one byte per pass, so uiBits ends as the 1-based number of the
		// highest nonzero byte, or 0 when all four bytes are zero.
		while (((uiBits > 0) && ((uiValue & uiMask) == 0)))
        {
			uiMask >>= 8;
			uiBits -= 1;
        }

		if (uiBits == -1 || uiBits == 0)
		{
			return -1;
		}

		iByte = uiBits * 8;
		int iByte2 = iByte;
		// Isolates that byte and shifts it down into 0..255, so the bit scan below only has to
		// test 8 bits.
		uiValue = (uiValue & uiMask) >> (iByte - 8);
		uiBits = 8;
		while (uiBits > 0)
		{
			iOffset = uiBits - 1;
			if ((((1 << iOffset) & uiValue) != 0))
				break;
            
			uiBits = iOffset;
		}

		if (uiBits > 0)
		{
			iLast = (int)(uiBits + iByte2 - 8);
		}

		return iLast;
    }

    /// <summary>
    /// Works like woh in the other direction: it returns the 1-based position of the lowest set
    /// bit, or -1 for zero, scanning bytes from the low end and then bits upward. For 0x80000000
    /// the byte scan reaches uiBits 4 and the byte value is 0x80. The bit scan stops at uiBits 8,
    /// which gives 8 + 32 - 8 = 32.
    /// </summary>
    internal static int woi(CDynBitArray* a, uint* A_0)
    {
        int uiBits,
            iByte,
            iOffset,
            iFirst;
        uint uiMask;
        uint uiValue;
        
		iFirst = -1;
		uiMask = 0xFF;
		uiBits = 1;
		uiValue = (uint)A_0[0];
		while (uiBits <= 4 && (uiValue & uiMask) == 0)
        {
			uiMask <<= 8;
			uiBits = uiBits + 1;
        }

		// A uiBits value above 4 means no byte had a set bit, so the input was zero.
		if (uiBits > 4)
		{
			return -1;
		}

		iByte = uiBits * 8;

        int iByte2 = iByte;
        uiValue = (uiValue & uiMask) >> (iByte - 8);

        uiBits = 1;
        while (uiBits <= 8)
        {
            iOffset = uiBits - 1;
            if (((1 << iOffset) & uiValue) != 0)
                break;

            uiBits = uiBits + 1;
        }

		if (uiBits <= 8)
		{
			iFirst = (int)(uiBits + iByte2 - 8);
		}
		return iFirst;
    }

    internal static unsafe void woo(int* o1, int* o2)
    {
        var iTmp = *o1;
        *o1 = *o2;
        *o2 = iTmp;
    }

    /// <summary>
    /// Releases the buffer through delete unless the flag at +12 is set; the borrowing wrc overload
    /// sets that flag for a caller-supplied buffer.
    /// </summary>
    internal static unsafe void wqy(CZ* a)
    {
        if (*(int*)((byte*)a + 12) == 0)
            delete((void*)(*(int*)a));
    }

    /// <summary>
    /// Returns 1 when the stored length at +8 is zero, otherwise 0; capacity is not considered.
    /// </summary>
    internal static unsafe int wqz(CZ* a)
    {
        return *(int*)((byte*)a + 8) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Builds an empty owned string with length 0, borrowed flag 0, and a buffer of uiSize bytes.
    /// The size is raised to at least 1, so the terminator written at byte 0 always fits, and +4
    /// records the size actually allocated.
    /// </summary>
    internal static unsafe CZ* wrc(CZ* a, uint uiSize)
    {
        void* v2;
        unsafe
        {
            uint v3;
             *(int*)((byte*)a + 8) = 0;
             *(int*)((byte*)a + 12) = 0;
            if(uiSize >= 1)
                v3 = uiSize;
            else
                v3 = 1;


            uiSize = v3;
            v2 = @new(uiSize);
            *(int*)a = (int)v2;
            *(sbyte*)v2 = 0;
            *(int*)((byte*)a + 4) = (int)uiSize;
            return a;
        }
    }
    /// <summary>
    /// Builds an owned copy of sText, treating null as the empty string. Capacity is length +
    /// uiExtraSize + 1, so "abc" with uiExtraSize 5 gets a 9-byte buffer.
    /// </summary>
    internal static unsafe CZ* wrc(CZ* a, sbyte* sText, uint uiExtraSize)
    {
        uint v4;
        uint v5;
        *(int*)((byte*)a + 12) = 0;

        if(sText != null)
            v4 = strlen(sText);
        else
            v4 = 0;
                
        
        *(int*)((byte*)a + 8) = (int)v4;
        v5 = uiExtraSize + v4 + 1;
        *(int*)((byte*)a + 4) = (int)v5;
        var v2 = @new(v5);
        *(int*)a = (int)v2;
        if(sText != null)
            strcpy((sbyte *)v2, sText);
        else
            *(sbyte *)v2 = 0;
            
        return a;
    }

    /// <summary>
    /// Builds an owned copy of another record. The buffer is sized from roZ's stored length rather
    /// than from a new strlen, and strcpy then copies up to roZ's terminator.
    /// </summary>
    internal static unsafe CZ* wrc(CZ* a, CZ* roZ, uint uiExtraSize)
    {
        uint v3;
        v3 = (uint)*(int*)((byte*)roZ + 8);
        *(int*)((byte*)a + 8) = (int)v3;
        *(int*)((byte*)a + 12) = 0;
        var v4 = uiExtraSize + v3 + 1;
        *(int*)((byte*)a + 4) = (int)v4;
        var v5 = @new(v4);
        *(int*)a = (int)v5;
        strcpy((sbyte *)v5, (sbyte *)(*(int *)roZ));
        return a;
    }

    /// <summary>
    /// Builds a one-character string. Its capacity of uiExtraSize + 2 covers the character and its
    /// terminator.
    /// </summary>
    internal static unsafe CZ* wrc(CZ* a, sbyte cChar, uint uiExtraSize)
    {
        *(int*)((byte*)a + 8) = 1;
        *(int*)((byte*)a + 12) = 0;

        void* v3;
        uint v4;
        v4 = uiExtraSize + 2;
        *(int*)((byte*)a + 4) = (int)v4;
        v3 = @new(v4);
        *(int*)a = (int)v3;
        *(byte*)v3 = (byte)cChar;
        *((byte*)v3 + 1) = 0;

        return a;
    }

    /// <summary>
    /// Wraps the caller's sBuff instead of allocating. Setting +12 to 1 makes wqy leave the buffer
    /// alone and makes wrn refuse to replace it. sBuff must hold at least two bytes for the
    /// character and terminator written here.
    /// </summary>
    internal static unsafe CZ* wrc(CZ* a, sbyte* sBuff, uint uiSize, sbyte cChar)
    {
        *(int*)a = (int)sBuff;
        *(int*)((byte*)a + 4) = (int)uiSize;
        *(int*)((byte*)a + 8) = 1;
        *(int*)((byte*)a + 12) = 1;
        *sBuff = cChar;
        *(sbyte *)((byte*)sBuff + 1) = 0;
        return a;
    }


    /// <summary>
    /// Forward search that tries positions from 0 up to length minus pattern length and returns the
    /// first position where wrw reports a match. It returns uint.MaxValue when the pattern is
    /// longer than the stored text or nothing matches. For "abcabc" and "ca" it tries 0 and 1 and
    /// returns 2. An empty pattern returns 0, because wrw reports a zero-length comparison as a
    /// match.
    /// </summary>
    internal static unsafe uint wrd(CZ* a, sbyte* sText, int bIgnoreCase)
    {
        uint v3;
        uint v4;
        v4 = strlen(sText);
        v3 = 0;
        if(v4 <= (uint)(*(int*)((byte*)a + 8)))
        {
            while (wrw(a, (sbyte*)(*(int*)a + (int)v3), sText, v4, bIgnoreCase) == 0)
            {
                ++v3;
                if(v3 + v4 > (uint)(*(int*)((byte*)a + 8)))
                {
                    return uint.MaxValue;
                }
            }
        }
        else
        {
            v3 = uint.MaxValue;
        }
        return v3;
    }

    /// <summary>
    /// Backward search that starts at length minus pattern length and steps down to 0, so it finds
    /// the last occurrence. For "abcabc" and "bc" it starts at 4 and matches there. An empty
    /// pattern returns the stored length.
    /// </summary>
    internal static unsafe uint wre(CZ* a, sbyte* sText, int bIgnoreCase)
    {
        uint v3;
        uint v4;
        uint v5;
        v5 = strlen(sText);
        v4 = (uint)*(int*)((byte*)a + 8);
        if(v4 >= v5)
        {
            v3 = v4 - v5;
            if(v3 != uint.MaxValue)
            {
                while(wrw(a, (sbyte*)(*(int*)a + (int)v3), sText, v5, bIgnoreCase) == 0)
                {
                    --v3;
                    // Decrementing past 0 wraps to uint.MaxValue, and that value doubles as the
                    // not-found result.
                    if(v3 == uint.MaxValue)
                    {
                        return v3;
                    }
                }
            }
        }
        else
        {
            v3 = uint.MaxValue;
        }
        return v3;
    }

    /// <summary>
    /// Copies uiLength bytes starting at uiFrom into sText and always writes a terminator at
    /// sText[uiLength], so sText needs uiLength + 1 bytes. When uiFrom is at or past the stored
    /// length, sText becomes the empty string.
    /// </summary>
    internal static unsafe void wrf(CZ* a, sbyte* sText, uint uiFrom, uint uiLength)
    {
        if (uiFrom < (uint)(*(int*)((byte*)a + 8)))
        {
            strncpy(sText, (sbyte*)(*(int *)a + (int)uiFrom), uiLength);
        }
        else
        {
            uiLength = 0;
        }

        *((byte*)sText + (int)uiLength) = 0;
    }
    
    /// <summary>
    /// Decodes hex digit pairs, starting at uiFrom, into pbyBinBuf and returns the number of bytes
    /// written; it returns 0 when uiFrom is at or past the end. Characters up to '9' have '0'
    /// subtracted. Other characters are folded to lowercase by OR 0x20 and then have 87 subtracted,
    /// so 'a' and 'A' both give 10. For example, "1A" gives a high nibble of 1 and a low nibble of
    /// 10, producing byte 0x1A.
    /// </summary>
    internal static unsafe uint wrk(CZ *a, byte *pbyBinBuf, uint uiMaxBytes, uint uiFrom)
    {
        uint v4;
        uint v5;
        sbyte* v6;
        sbyte v9;
        sbyte v10;
        byte v11;
        uint v14;
        v5 = (uint)(*(int*)((byte*)a + 8));
        if(uiFrom >= v5)
        {
            return 0;
        }

        // The byte count is the remaining character count halved and rounded down, then capped at
        // uiMaxBytes. With 7 characters left, 3 bytes are produced and the last character is
        // ignored.
        v4 = (v5 - uiFrom) >> 1;
        if(uiMaxBytes <= v4)
        {
            v4 = uiMaxBytes;
        }

        v6 = (sbyte*)(*(int *)a + (int)uiFrom);
        v5 = 0;
        if(0 < v4)
        {
            v14 = v4;
            v5 = v4;
            do
            {
                v9 = *v6;
                if(v9 <= 57)
                {
                    v11 = (byte)(v9 - 48);
                }
                else
                {
                    v11 = (byte)((v9 | 0x20) - 87);
                }

                v6 = (sbyte* )((byte* )v6 + 1);
                v10 = *v6;
                if(v10 <= 57)
                {
                    v10 = (sbyte)(v10 - 48);
                }
                else
                {
                    v10 = (sbyte)((v10 | 0x20) - 87);
                }

                v6 = (sbyte* )((byte* )v6 + 1);
                *(byte* )pbyBinBuf = (byte)((byte)(v11 << 4) | (byte)v10);
                pbyBinBuf = (byte* )pbyBinBuf + 1;
                v14 = v14 - 1;
            } while (v14 > 0);
        }
        
        return v5;
    }
    

    /// <summary>
    /// Grows the buffer when uiSize exceeds the capacity; it does nothing for borrowed buffers or
    /// when the capacity already suffices. Growth of less than 20 is padded by 20, so capacity 16
    /// with a request for 30 becomes 50. With bCopy nonzero, stored-length bytes are copied into
    /// the new buffer. The old buffer is deleted either way, so a caller passing 0 must rewrite the
    /// content.
    /// </summary>
    internal static unsafe void wrn(CZ *a, uint uiSize, int bCopy)
    {
        if (*(int*)((byte*)a + 12) == 0)
		{
			uint v5 = (uint)*(int*)((byte*)a + 4);
			if (uiSize > v5)
			{
				var v3 = *(int *)a;
				if (uiSize - v5 < 20)
                    uiSize = uiSize + 20;

				void * v6;
				v6 = @new(uiSize);
                *(int*)a = (int)v6;
                
				if ((bCopy != 0))
                    memcpy((void *)v6, (void *)v3, (uint)(*(int*)((byte*)a + 8)));

				delete((void *)v3);
                *(int *)((byte*)a + 4) = (int)uiSize;
			}
		}
    }

    /// <summary>
    /// Copies uiCount bytes walking downward: both pointers address the last byte of their ranges.
    /// Copying from the high end keeps an overlapping shift toward higher addresses from
    /// overwriting bytes before they are read. a is not used.
    /// </summary>
    internal static unsafe void wro(CZ *a, sbyte *pcDest, sbyte *pcSource, uint uiCount)
    {
        if (uiCount != 0)
        {
            int v4;
            // Only the distance between the two pointers is kept, so each write lands at that
            // fixed offset from the current source byte.
            v4 = (int)((byte *)pcDest - (byte *)pcSource);
            do
            {
                *(sbyte *)(v4 + (byte*)pcSource) = *pcSource;
                uiCount = uiCount - 1;
                pcSource -= 1;
            } while (uiCount != 0);
        }
    }


    internal static unsafe void wrr(CZ* a)
    {
        wrp(a);
        wrq(a);
    }



    /// Return Type: _Bool->unsigned char
    internal static unsafe int wrw(CZ* a, sbyte* sText1, sbyte* sText2, uint uiLength, int bIgnoreCase)
    {
        // Returns 1 when uiLength characters of the two texts compare equal, otherwise 0. Without
        // bIgnoreCase this is strncmp. With it, bytes below 128 pass through toupper and bytes
        // with the top bit set are compared unchanged, so 'a' matches 'A' but high bytes are not
        // case-folded.
        int v5;

        sbyte* v8;
        sbyte v12;
        sbyte v13;
        sbyte v14;
        v5 = 1;
        if(bIgnoreCase != 0)
        {
            v8 = sText1;
            if(uiLength > 0)
            {
                do
                {
                    v12 = *v8;
                    if (*v8 == 0 || *((byte*)v8 + (int)((byte*)sText2 - (byte*)sText1)) == 0)
                        return v5;

                    if ((byte)(v12 & 128) != 0)
                        v13 = (sbyte)v12;
                    else
                        v13 = (sbyte)toupper(v12);

                    
                    // Reads sText2 at the same offset from its start as v8 has from sText1, using
                    // the distance between the two start pointers.
                    v14 = *((sbyte *)v8 + (int)((byte*)sText2 - (byte*)sText1));
                    if ((byte)(v14 & 128) != 0)
                        v14 = (sbyte)v14;
                    else
                        v14 = (sbyte)toupper(v14);

                    if (v13 != v14)
                    {
                        return 0;
                    }

                    --uiLength;
                    v8 = (sbyte *)((byte*)v8 + 1);
                }

                while (uiLength > 0);
            }
        }
        else
        {
            v5 = strncmp(sText1, sText2, uiLength) == 0 ? 1 : 0;
        }

        return (byte)v5;
    }

    /// <summary>
    /// Stores into b a pointer to the first character of the wide string a. When the value at +20
    /// is at least 8, the characters live in a separate block whose pointer is stored at +0;
    /// otherwise they are stored inline starting at a itself. wsh and wxe follow the same rule.
    /// </summary>
    internal static unsafe std.bn* wsg(std.cx* a, std.bn *b)
    {
        char *v3;
        if ( 8 <= (uint)(*(uint *)((byte*)a + 20)) )
            v3 = *(char **)a;
        else
            v3 = (char*)a;

        *(char **)b = v3;
        return (std.bn *)b;
    }

    /// <summary>
    /// The end pointer is the start pointer plus the size at +16 times two bytes per character, so
    /// a size of 5 lands 10 bytes past the start.
    /// </summary>
    internal static unsafe std.bn* wsh(std.cx* a, std.bn *b)
    {
        char *v3;
        if ( 8 <= (uint)(*(uint *)((byte*)a + 20)) )
            v3 = *(char **)a;
        else
            v3 = (char*)a;

        *(char **)b = (char*)(*(uint *)((byte*)a + 16) * 2 + (byte*)v3);
        return (std.bn *)b;
    }

    internal static unsafe char* wsi(std.bn* a)
    {
        return *(char **)a;
    }

    /// <summary>
    /// Advances the iterator by one character, which is two bytes through char pointer arithmetic,
    /// and returns it.
    /// </summary>
    internal static unsafe std.bn* wsj(std.bn* a)
    {
        *(char **)a = (*(char **)a) + 1;
        return a;
    }

    /// <summary>
    /// Returns true when the two iterators hold different pointers; wsm below is its complement.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wsk(std.bn* a, std.bn* _Right)
    {
        return ( *(char **)a == *(char **)_Right ? 1 : 0 )==0;
    }
    /// <summary>
    /// Stores _Parg as the iterator position; _Pstring is not used.
    /// </summary>
    internal static unsafe std.bn* wsl(std.bn* a, char *_Parg, std._Container_base0 *_Pstring)
    {
        *(char **)a = (char*)_Parg;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wsm(std.bn* a, std.bn* _Right)
    {
        return *(char **)a == *(char **)_Right ;
    }

    internal static unsafe void wsn(std.bn* a, std.bn *A_0)
    {
    }

    /// <summary>
    /// Forwards eMode to xez for the CInOut object located 20 bytes into a; poCaller is not used.
    /// </summary>
    internal static unsafe void wsz(CFinal *a, CStream.EAccessMode eMode, CWithRef *poCaller)
    {
        xez((CInOut*)((byte*)a + 20), eMode);
    }

    /// <summary>
    /// Records dwDataLength at +32 and a data pointer at +28. When the value at +40 is 3, the data
    /// is copied into a malloc block held by this object. Otherwise the caller's pointer is stored
    /// as given, so pbyData must stay valid for as long as the object reads from it.
    /// </summary>
    internal static unsafe void wtc(CMemory* a, byte* pbyData, uint dwDataLength)
    {
        void* v3;
        *(int*)((byte*)a + 32) = (int)dwDataLength;
        if(*(int*)((byte*)a + 40) == 3)
        {
            v3 = malloc(dwDataLength);
            *(int *)((byte*)a + 28) = (int)v3;
            memcpy(v3, (void *)pbyData, dwDataLength);
        }
        else
        {
            *(byte **)((byte*)a + 28) = pbyData;
        }
    }

    internal static unsafe int wtk(CMemory* a, uint uiNumByte)
    {
        return 0;
    }

    internal static unsafe int wtm(CMemory* a)
    {
        return 1;
    }

    /// Return Type: _Bool->unsigned char
    /// a: CMemory*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wto(CMemory* a, byte* Buff, uint* Length, uint *Offset)
    {
        // Copies *Length bytes from offset *Offset of the stored data into Buff. It fails without
        // copying when the range would end past the length at +32. With 100 bytes stored, offset
        // 90 and length 10 succeed by ending exactly at the end, while length 11 fails. Neither
        // *Length nor *Offset is updated.
        uint v5;
        uint v6;
        v6 = *(uint *)Length;
        v5 = *(uint *)Offset;
        if ( v5 + v6 > *(uint *)((byte*)a + 32) )
            return false;

        memcpy((void *)Buff, *(byte **)((byte*)a + 28) + v5, v6);
        return true;
    }

    /// <summary>
    /// Initializes an item. It copies five bytes to +2..+6, keeps a second copy of byRelNestLev at
    /// +20, allocates a byRelNestLev-byte block at +12 without filling it, copies pkcLongName
    /// (empty for null) into its own block at +8, and clears the next pointer at +16. The byte at
    /// +0 is the name size including its terminator, plus byRelNestLev, plus 6: name "AB" at level
    /// 2 gives 3 + 2 + 6 = 11.
    /// </summary>
    internal static unsafe CChunkInfoItem* wue(CChunkInfoItem* a, byte byRelNestLev, byte byType, byte byUser1, byte byUser2, byte byRelease, sbyte *pkcLongName)
    {
        *(sbyte *)((byte*)a + 1) = 0;
        *(byte *)((byte*)a + 2) = byRelNestLev;
        *(byte *)((byte*)a + 3) = byType;
        *(byte *)((byte*)a + 4) = byUser1;
        *(byte *)((byte*)a + 5) = byUser2;
        *(byte *)((byte*)a + 6) = byRelease;
        *(byte *)((byte*)a + 20) = byRelNestLev;
        *(int *)((byte*)a + 12) = (int)malloc(byRelNestLev);

        uint v3;
        uint v4;
        if (pkcLongName == null)
        {
            v3 = 1u;

            var v6 = malloc(1);
            *(int *)((byte*)a + 8) = (int)v6;
            *(sbyte *)v6 = 0;
        }
        else
        {
            v3 = strlen(pkcLongName) + 1;
            v4 = v3;
            var v5 = malloc(v3);
            *(int *)((byte*)a + 8) = (int)v5;
            // Copying v3 bytes includes the terminator, since v3 counts it.
            strncpy((sbyte *)v5, pkcLongName, v4);
        }

        *(sbyte *)a = (sbyte)(v3 + byRelNestLev + 6);
        *(int *)((byte*)a + 16) = 0;
        return a;
    }

    //  CChunkInfoItem*
    internal static unsafe CChunkInfoItem* wue(CChunkInfoItem* a)
    {
        *(sbyte *)((byte*)a + 2) = 0;
        *(sbyte *)((byte*)a + 20) = 0;
        *(int *)((byte*)a + 12) = 0;
        // Default initialization follows the same size formula with an empty name and level 0,
        // giving 1 + 0 + 6 = 7. The +12 block stays null.
        var v2 = malloc(1);
        *(int*)((byte*)a + 8) = (int)v2;
        *(sbyte *)v2 = 0;
        *(sbyte *)a = 7;
        *(int *)((byte*)a + 16) = 0;
        return a;
    }

    //  CChunkInfoItem*
    internal static unsafe void wuf(CChunkInfoItem* a)
    {
        // Frees the two blocks allocated by wue. After default initialization the +12 pointer is
        // null, which free accepts.
        free((void *)(*(int *)((byte*)a + 12)));
        free((void *)(*(int *)((byte*)a + 8)));
    }

    /// <summary>
    /// An empty list is a null head pointer.
    /// </summary>
    internal static unsafe CChunkInfoList* wuj(CChunkInfoList* a)
    {
        *(int *)a = 0;
        return a;
    }

    /// <summary>
    /// Clearing is done by wul; the list is left empty and usable.
    /// </summary>
    internal static unsafe void wuk(CChunkInfoList* a)
    {
        wul(a);
        return;
    }

    /// CChunkInfoList*
    internal static unsafe void wul(CChunkInfoList* a)
    {
        // Empties the list from the head. Each pass moves the head to the removed item's successor
        // before handing the removed item to vzw with 1, so the successor is read before vzw runs.
        // The head is null at the end.
        CChunkInfoItem *v1;
        CChunkInfoItem *v4;
        v4 = *(CChunkInfoItem **)a;
        v1 = v4;
        if (v4 != null)
        {
            do
            {
                if (v4 != null)
                    v4 = *(CChunkInfoItem **)((byte*)v4 + 16);
                else
                    v4 = *(CChunkInfoItem* *)a;

                *(CChunkInfoItem* *)a = v4;
                if (v1 != null)
                    vzw(v1, 1);
                v4 = *(CChunkInfoItem **)a;
                v1 = v4;
            } while (v4 != null);
        }
    }

    /// <summary>
    /// Calls wuh with poChunk on every item in list order, starting at the head.
    /// </summary>
    internal static unsafe void wum(CChunkInfoList* a, CChunk* poChunk)
    {
        CChunkInfoItem *v3;
        v3 = *(CChunkInfoItem **)a;
        if (v3 != null)
        {
            do
            {
                wuh(v3, poChunk);
                if (v3 != null)
                    v3 = *(CChunkInfoItem **)((byte*)v3 + 16);
                else
                    v3 = *(CChunkInfoItem **)a;

            } while (v3 != null);
        }
    }

    /// <summary>
    /// Appends poItem at the tail unless an existing item has the same byte at +2 and equal +12
    /// blocks, compared over that many bytes. It returns 0 for a duplicate and 1 when the item is
    /// added, including when an empty list makes it the head. Two items with level 0 always count
    /// as duplicates. poItem's own next pointer is left as it is.
    /// </summary>
    internal static unsafe int wuo(CChunkInfoList* a, CChunkInfoItem* poItem)
    {
        CChunkInfoItem *v4;
        CChunkInfoItem *v5;
        byte v6;

        v4 = *(CChunkInfoItem **)a;
        if(v4 != null)
        {
            v6 = *(byte *)((byte*)poItem + 2);
            do
            {
                if ( *(byte *)((byte*)v4 + 2) == v6 && memcmp(*(void **)((byte*)v4 + 12), *(void **)((byte*)poItem + 12), v6) == 0)
                {
                    return 0;
                }

                v5 = v4;
                v4 = *(CChunkInfoItem **)((byte*)v4 + 16);
            } while (v4 != null);

            if(v5 != null)
            {
                *(int *)((byte*)v5 + 16) = (int)poItem;
                return 1;
            }
        }

        *(int *)a = (int)poItem;
        return 1;
    }

    /// <summary>
    /// Iteration step: null yields the head and an item yields its successor, so a loop starts from
    /// null and stops when null comes back.
    /// </summary>
    internal static unsafe CChunkInfoItem* wup(CChunkInfoList* a, CChunkInfoItem *kpkoItem)
    {
        if(kpkoItem != null)
            return *(CChunkInfoItem **)((byte*)kpkoItem + 16);

        return *(CChunkInfoItem **)a;
    }


    /// Return Type: unsigned int
    internal static unsafe uint www(sbyte *pInput)
    {
        return www(pInput, strlen(pInput));
    }

    /// Return Type: unsigned int
    internal static unsafe uint www(char *pInput)
    {
        // Counts the characters of the terminated wide string for which iswdigit is nonzero, so
        // "a1b22" gives 3.
        uint v2;
        char* v3;
        uint v4;
        v4 = wcslen(pInput);
        v2 = 0;
        v3 = pInput;
        if(v4 != 0)
        {
            do
            {
                if (iswdigit((ushort)(*(char *)v3)) != 0)
                    v2 = v2 + 1;

                v4 = v4 - 1;
                v3 = v3 + 1;
            }
            while (v4 != 0);
        }
        return v2;
    }

    /// Return Type: unsigned int
    internal static unsafe uint www(sbyte *pInput, uint Num)
    {
        // Examines exactly Num bytes without stopping at a terminator, so Num must stay within the
        // buffer.
        uint v4;
        sbyte *v5;
        uint v6;
        
        v6 = Num;
        v5 = pInput;
        v4 = 0;
        if(Num != 0)
        {
            do
            {
                if (isdigit(*v5) != 0)
                    v4 = v4 + 1;

                v6 = v6 - 1;
                v5 = &v5[1];
            } while (v6 != 0);
        }

        return v4;
    }

    /// Return Type: unsigned int
    internal static unsafe uint www(char *pInput, uint Num)
    {
        uint v3;
        char *v4;
        uint v5;
        
        v5 = Num;
        v4 = pInput;
        v3 = 0;
        if(Num != 0)
        {
            do
            {
                if (iswdigit((ushort)*v4) != 0)
                    v3 = v3 + 1;

                v5 = v5 - 1;
                v4 = v4 + 1;
            } while (v5 != 0);
        }
        
        return v3;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwx(sbyte *pInput)
    {
        // Returns true when the text contains no decimal digit, which includes the empty string.
        return www(pInput, strlen(pInput)) == 0;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwx(char *pInput)
    {
        return www(pInput) == 0;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwx(sbyte *pInput, uint Num)
    {
        return www(pInput, Num) == 0;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwx(char *pInput, uint Num)
    {
        char *v4;
        uint v3;
        uint v6;

        v6 = Num;
        v4 = pInput;
        v3 = 0;
        if(Num != 0)
        {
            do
            {
                if (iswdigit((ushort)*v4) != 0)
                    v3 = v3 + 1;

                v6 -= 1;
                v4 = &v4[1];
            } while (v6 != 0);
        }

        return v3 == 0;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwy(sbyte *pInput)
    {
        // Returns true only when every character before the terminator is a decimal digit,
        // stopping at the first non-digit. The empty string returns true, and wwz relies on that
        // for a lone "-".
        var v2 = strlen(pInput);
        sbyte *v3 = pInput;
        
        if(v2 != 0)
        {
            do
            {
                if (isdigit(*v3) == 0)
                {
                    return false;
                }

                v2 = v2 - 1;
                v3 = v3 + 1;
            } while (v2 != 0);
        }

        return true;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwy(char *pInput)
    {
        var v2 = wcslen(pInput);
        char *v3 = pInput;

        if(v2 != 0)
        {
            do
            {
                if (iswdigit((ushort)*v3) == 0)
                {
                    return false;
                }

                v2 = v2 - 1;
                v3 = v3 + 1;
            } while (v2 != 0);
        }

        return true;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwy(sbyte *pInput, uint Num)
    {
        // Checks exactly Num characters, ignoring any terminator.
        if(Num != 0)
        {
            do
            {
                if (isdigit(*pInput) == 0)
                {
                    return false;
                }

                Num = Num - 1;
                pInput = pInput + 1;
            } while (Num != 0);
        }

        return true;
    }

    /// Return Type: _Bool->unsigned char
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwy(char *pInput, uint Num)
    {
        if(Num != 0)
        {
            do
            {
                if (iswdigit((ushort)*pInput) == 0)
                {
                    return false;
                }

                Num = Num - 1;
                pInput = pInput + 1;
            } while (Num != 0);
        }

        return true;
    }

    /// Return Type: _Bool->unsigned char
    /// result: int*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwz(sbyte *pInput, int *rOutput)
    {
        return wwz(pInput, strlen(pInput), rOutput);
    }

    /// Return Type: _Bool->unsigned char
    /// result: int*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwz(char *pInput, int *rOutput)
    {
        return wwz(pInput, wcslen(pInput), rOutput);
    }

    /// Return Type: _Bool->unsigned char
    /// result: int*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwz(sbyte *pInput, uint Num, int *rOutput)
    {
        // Parses an optional '-' followed by decimal digits into *rOutput. It returns false on
        // empty text, a non-digit, too many digits, or a value outside int, and writes *rOutput
        // only on success. The span is limited to min(Num, strlen) characters, and v6 marks its
        // end.
        bool bTakes2 = true;
        double iTakes1;
        uint uiTakesX;
        sbyte *v6;
        sbyte* v7;
        uint v4;
        uint v8;
        bool v9;
        uint v11;
        uint v12;

        v12 = strlen(pInput);
        if(Num >= v12)
        {
            v4 = v12;
        }
        else
        {
            v4 = Num;
        }

        v11 = v4;
        if(v11 == 0)
        {
            return false;
        }

        v9 = false;
        v8 = 32u;
        v6 = (sbyte *)((int)v11 + (byte*)pInput);
        // A leading minus marks the result negative and lowers the highest allowed power of ten
        // from 32 to 31.
        if(*pInput == 45)
        {
            v8 = 31u;
            v9 = true;
            pInput = &pInput[1];
        }

        // wwy checks everything up to the terminator, not just the Num-limited span. A lone "-"
        // passes here, because an empty remainder counts as all digits.
        if (!wwy(pInput))
        {
            return false;
        }

        // Leading zeros are skipped; if zeros run up to the terminator, the result is 0, as for
        // "000" or "-0".
        if(*pInput == 48)
        {
            do
            {
                v7 = &pInput[1];
                if(*v7 == 0)
                {
                    *rOutput = 0;
                    return true;
                }
                pInput = v7;
            }while (*pInput == 48);
        }

        iTakes1 = 0;
        // uiTakesX is the power of ten of the first remaining digit, which is the digits left
        // minus one, so "-42" gives 1. For a lone "-", pInput already equals v6, so the
        // subtraction wraps to uint.MaxValue and the check below rejects it.
        uiTakesX = (uint)((byte*)v6 - (byte*)pInput - 1);
        if(uiTakesX > v8)
        {
            return false;
        }

        if(pInput != v6)
        {
            do
            {
                var v16 = *pInput;
                // Each digit is weighted by a power of ten computed in floating point, so "123"
                // sums 100*1 + 10*2 + 1*3.
                iTakes1 = pow(10, uiTakesX) * (v16 - 48) + iTakes1;
                pInput = &pInput[1];
                uiTakesX = uiTakesX - 1;
            } while (pInput != v6);
        }

        // bTakes2 is always true, so this negates exactly when a minus was seen: "-42" accumulates
        // 42 and becomes -42.
        if(v9 == bTakes2)
        {
            iTakes1 = -iTakes1;
        }

        // A value outside the int range is rejected.
        if (iTakes1 < int.MinValue || iTakes1 > int.MaxValue)
        {
            return false;
        }

        *rOutput = (int)iTakes1;
        return true;
    }

    /// Return Type: _Bool->unsigned char
    /// result: int*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wwz(char *pInput, uint Num, int *rOutput)
    {
        // The wide version follows the same steps, building the end pointer at two bytes per
        // character.
        bool bTakes2 = true;
        double iTakes1;
        uint uiTakesX;
        char *v6;
        char* v7;
        uint v4;
        uint v8;
        bool v9;
        uint v11;
        uint v12;

        v12 = wcslen(pInput);
        if(Num >= v12)
        {
            v4 = v12;
        }
        else
        {
            v4 = Num;
        }

        v11 = v4;
        if(v11 == 0)
        {
            return false;
        }

        v9 = false;
        v8 = 32u;
        v6 = (char *)((int)(v11 * 2) + (byte*)pInput);
        if((ushort)*pInput == 45)
        {
            v8 = 31u;
            v9 = true;
            pInput = &pInput[1];
        }

        if (!wwy(pInput))
        {
            return false;
        }

        if((ushort)*pInput == '0')
        {
            do
            {
                v7 = &pInput[1];
                if((ushort)*v7 == 0)
                {
                    *rOutput = 0;
                    return true;
                }
                pInput = v7;
            }while ((ushort)*pInput == '0');
        }

        iTakes1 = 0;
        // The byte distance is halved to count characters: 3 characters left span 6 bytes, and (6
        // >> 1) - 1 = 2 makes the first digit the hundreds digit.
        uiTakesX = (uint)((((byte*)v6 - (byte*)pInput)>>1) - 1);
        if(uiTakesX > v8)
        {
            return false;
        }
        
        if(pInput != v6)
        {
            do
            {
                var v16 = *pInput;
                iTakes1 = pow(10, uiTakesX) * (v16 - 48) + iTakes1;
                pInput = &pInput[1];
                uiTakesX = uiTakesX - 1;
            } while (pInput != v6);
        }

        if(v9 == bTakes2)
        {
            iTakes1 = -iTakes1;
        }

        // A value outside the int range is rejected.
        if (iTakes1 < int.MinValue || iTakes1 > int.MaxValue)
        {
            return false;
        }

        *rOutput = (int)iTakes1;
        return true;
    }

    /// Return Type: _Bool->unsigned char
    /// Result: unsigned int*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wxb(sbyte Input, uint *rOutput)
    {
        *rOutput = 0;
        // Converts one hex digit of either case to 0..15, and zeroes *rOutput first so a failure
        // leaves 0. Each range test adds the negated lower bound in byte arithmetic, so characters
        // below the bound wrap to large values and fail a single upper test. 'c' gives 99 - 87 =
        // 12 and 'C' gives 67 - 55 = 12.
        if ((byte)(Input+208) <= 9)
        {
            *rOutput = (uint)(sbyte)(Input - 48);
            return true;
        }

        if ((byte)(Input+191) <= 5)
        {
            *rOutput = (uint)(sbyte)(Input - 55);
            return true;
        }

        if ((byte)(Input+159) > 5)
        {
            return false;
        }

        *rOutput = (uint)(sbyte)(Input - 87);
        return true;

    }

    /// Return Type: _Bool->unsigned char
    /// Result: unsigned int*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wxb([MarshalAs(UnmanagedType.U2)] char Input, uint *rOutput)
    {
        *rOutput = 0;
        // The same tests use 16-bit wraparound for wide characters.
        if ((ushort)(Input+(ushort)/* -48 */65488) <= 9)
        {
            *rOutput = (uint)(sbyte)(Input - 48);
            return true;
        }

        if ((ushort)(Input+(ushort)/* -65 */65471) <= 5)
        {
            *rOutput = (uint)(sbyte)(Input - 55);
            return true;
        }

        if ((ushort)(Input+(ushort)/* -97 */65439) > 5)
        {
            return false;
        }

        *rOutput = (uint)(sbyte)(Input - 87);
        return true;

    }

    /// Return Type: _Bool->unsigned char
    /// Input: unsigned int
    /// RetChar: char*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wxd(uint Input, sbyte *rOutput)
    {
        // Converts 0..15 to an uppercase hex digit, so 11 gives 'B' (11 + 55 = 66). Values of 16
        // or more return false and leave *rOutput untouched.
        if (Input < 10)
        {
            *rOutput = (sbyte)(Input + 48);
            return true;
        }

        if (Input >= 16)
        {
            return false;
        }

        *rOutput = (sbyte)(Input + 55);
        return true;
        
    }

    /// Return Type: _Bool->unsigned char
    /// Input: unsigned int
    /// RetChar: char*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wxd(uint Input, char *rOutput)
    {
        if (Input < 10)
        {
            *(ushort*)rOutput = (ushort)(Input + 48);
            return true;
        }

        if (Input >= 16)
        {
            return false;
        }

        *(ushort*)rOutput = (ushort)(Input + 55);
        return true;
        
    }

    /// char*
    internal static unsafe char* wxe(std.cx* a, uint _Off)
    {
        // Returns a pointer to character _Off of the wide string, scaling the offset by two bytes
        // under the same inline-or-block rule as wsg.
        char *v3;
        if ( 8 <= (uint)(*(int *)((byte*)a + 20)) )
            v3 = *(char **)a;
        else
            v3 = (char*)a;

        return (char *)((_Off * 2) + (byte*)v3);
    }

    /// <summary>
    /// Moves the stored pointer by _Off bytes rather than characters, because the addition is done
    /// on a byte pointer.
    /// </summary>
    internal static unsafe std.bm* wxg(std.bm* a, int _Off)
    {
        *(char **)a = (char*)((byte*)*(char **)a + _Off);
        return a;
    }

    internal static void HAL_SetSNLength(byte Len)
    {
        // The value is kept in g_bySNLength, which HAL_GetSNLength returns.
        g_bySNLength = Len;
        return;
    }

    internal static byte HAL_GetSNLength()
    {
        return g_bySNLength;
    }

    /// CHAL
    internal static uint HAL_GetScheduleInterval()
    {
        return 10;
    }

    /// CHAL*
    internal static void HAL_DoNothing()
    {
        // Sleep(0) gives the rest of the time slice to other ready threads without blocking
        // longer.
        Sleep(0);
    }

    /// CHAL*
    internal static void HAL_EnableInterrupts()
    {
        // Enabling and disabling interrupts only adjusts the shared counter _enabled: disable
        // increments it and enable decrements it, so nested disables need the same number of
        // enables to restore the starting value.
        _enabled--;
    }

    /// CHAL*
    internal static void HAL_DisableInterrupts()
    {
        _enabled++;
    }


    /// CHAL*
    internal static unsafe int HAL_TestAndSet(int *ptFlag)
    {
        // InterlockedExchange writes 1 atomically and returns the previous value, so 0 tells the
        // caller it set the flag first.
        return InterlockedExchange(ptFlag, 1);
    }


    /// CHAL*
    internal static unsafe int HAL_TestAndReset(int *ptFlag)
    {
        // Atomically writes 0 and returns the previous value.
        return InterlockedExchange(ptFlag, 0);
    }


    /// CHAL*
    internal static unsafe int HAL_SendHostMessage(sbyte *pkcMessage)
    {
        return 0;
    }

    /// CHAL*
    internal static unsafe sbyte *HAL_GetHostMessage()
    {
        return null;
    }

    /// CHAL*
    internal static unsafe byte *HAL_MakeUncached(byte *pbyAddress)
    {
        return pbyAddress;
    }

    /// CHAL*
    internal static unsafe byte *HAL_MakeCached(byte *pbyAddress)
    {
        return pbyAddress;
    }

    /// CHAL*
    internal static unsafe int HAL_IsUncached(byte *pbyAddress)
    {
        // Every address is reported as uncached.
        return 1;
    }

    /// CHAL*
    internal static TGId HAL_GetTGId()
    {
        return TGId.DP;
    }

    /// CHAL*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HAL_GetTestingActived()
    {
        return isTesting;
    }

    /// CHAL*
    internal static int HAL_GetMachineId()
    {
        return 0;
    }

    // HAL_WaitMs
    internal static void HAL_WaitMs(uint dwMs)
    {
        // Busy-waits by polling HAL_GetSystemTime until the difference from the entry time reaches
        // dwMs. Unsigned subtraction keeps that difference correct across a wraparound of the
        // counter.
        uint uiEntryTime = HAL_GetSystemTime();
        while(HAL_GetSystemTime() - uiEntryTime < dwMs)
        {
            
        }
    }
    

    /// CHAL*
    internal static void HAL_Suspend(uint dwMs)
    {
        // Unlike HAL_WaitMs, this blocks the thread in Sleep instead of spinning.
        Sleep(dwMs);
    }

    /// CHAL*
    internal static void HAL_DisableScheduler()
    {
        // Shares _enabled with the interrupt pair and moves it in the same directions.
        _enabled++;
    }

    /// CHAL*
    internal static void HAL_EnableScheduler()
    {
        _enabled--;
    }


    /// <summary>
    /// Initializes a CRC-32 engine: polynomial at +0, start value at +4, and a 256-entry uint table
    /// at +8. Each entry places its index in the top byte and runs eight shift-and-XOR steps, most
    /// significant bit first. Index 0 gives 0. Index 1 starts as 0x01000000 and reaches bit 31
    /// after seven shifts, so the eighth step shifts it out and XORs, leaving exactly dwPoly.
    /// </summary>
    internal static unsafe CCrc32* wxr(CCrc32* a, uint dwPoly, uint dwStart)
    {
        *(int *)a = (int)dwPoly;
        *(int*)((byte*)a + 4) = (int)dwStart;
        
        uint uiIdx = 0;
        uint v3;
        // The table cursor is typed as CCrc32* only to hold an address; it advances 4 bytes per
        // entry.
        CCrc32* iTable = (CCrc32*)((byte*)a + 8);
        do
        {
            v3 = uiIdx * 0x1000000;
            for (int j = 8; j > 0; j--)
            {
                var iBit = (v3 & uint.MaxValue) >> 31;  // Get the top bit
                v3 = v3 * 2;                            // Shift the whole byte up
                if (iBit != 0)                          // If bit31 was set
                    v3 = v3 ^ *(uint*)a;                // Apply polynomial
            }
            
            *(int *)iTable = (int)v3;
            uiIdx = uiIdx + 1;
            iTable = (CCrc32*)((byte*)iTable + 4);
        }while(uiIdx < 256);

        return a;
    }
}
