/*
 * Provides helpers that read and write fields at fixed byte offsets inside unmanaged objects. They
 * cover a table-driven CRC-32 update, a size-plus-buffer value with copy and compare, big- and
 * little-endian integer packing, and inclusive bank ranges with overlap tests. They also include
 * an array header, three-byte hashes with 32-slot pointer rotation, a byte XOR checksum and a
 * decompressor for a stream of literal runs and back-references. Most members are static methods
 * taking the object as a raw pointer, so each layout exists only as the offsets the methods use,
 * and a reader must agree with the writer (CDeviceParams keeps its size at offset 4 and its buffer
 * at offset 8). Buffers come from ayuq and are passed back to aytg before a CDeviceParams pointer
 * is replaced or an array is emptied. The members taking CSystemApiImpl return fixed values or do
 * nothing, except xat, which returns HAL_GetSystemTime.
 */
using System.Runtime;

namespace DrariVio.Librarian
{
    internal unsafe partial class Module1
    {
        /// <summary>
        /// Folds dwBufSize bytes into a running CRC kept at offset 4 of self, using a 256-entry
        /// uint table starting at offset 8. Each input byte is XORed with the CRC's top byte to
        /// pick an entry, then the CRC is shifted left one byte and XORed with that entry, so bits
        /// are taken most-significant first. Because the value is written back to offset 4, calls
        /// over consecutive chunks give the same result as one call over all the data; a zero size
        /// leaves it unchanged.
        /// </summary>
        internal static void wxs(CCrc32 *self, byte *pkbyBuf, uint dwBufSize)
        {
            uint crc;
            uint remaining;
            byte *current = pkbyBuf;
            remaining = dwBufSize;
            crc = *(uint *)((byte *)self + 4);
            // Without this check the do-while would run with remaining at zero, the decrement
            // would wrap to uint.MaxValue and the loop would read far past the buffer.
            if (0 != dwBufSize)
            {
                do
                {
                    remaining -= 1;
                    // Example: CRC 0xAB000000 and input byte 0x0F give index 0xAB ^ 0x0F = 0xA4,
                    // so table entry 164 is used.
                    uint index = crc >> 24 ^ *current;
                    current += 1;
                    crc = *(uint *)((byte *)self + 8 + index * 4) ^ crc << 8;
                }
                while (0 != remaining);
            }
            *(uint *)((byte *)self + 4) = crc;
        }

        /// <summary>
        /// Zeroes the first byte of self and returns self so the call can be used inline as an
        /// initialiser.
        /// </summary>
        internal static CCrc8 *wxt(CCrc8 *self)
        {
            *(byte *)self = 0;
            return self;
        }

        /// <summary>
        /// Hands the buffer to aytg, then nulls the pointer and zeroes the size so later GetData
        /// and GetSize calls report an empty value instead of the released buffer.
        /// </summary>
        internal static void CDeviceParams_Clear(CDeviceParams *self)
        {
            aytg(*(void **)((byte *)self + 8));
            *(void **)((byte *)self + 8) = null;
            *(uint *)((byte *)self + 4) = 0;
        }

        /// <summary>
        /// The self-check matters because CDeviceParams_Copy releases the destination buffer before
        /// reading the source one; with self == kroOther it would copy from the buffer it just
        /// released.
        /// </summary>
        internal static CDeviceParams *CDeviceParams_Assign(CDeviceParams *self, CDeviceParams *kroOther)
        {
            if (self != kroOther)
            {
                CDeviceParams_Copy(self, kroOther);
            }
            return self;
        }

        internal static uint CDeviceParams_GetSize(CDeviceParams *self)
        {
            return *(uint *)((byte *)self + 4);
        }

        internal static byte *CDeviceParams_GetData(CDeviceParams *self)
        {
            return *(byte **)((byte *)self + 8);
        }

        /// <summary>
        /// Returns the buffer pointer advanced past its first byte, or null when no buffer is held;
        /// a held buffer with size zero still yields a non-null pointer.
        /// </summary>
        internal static byte *wyg(CDeviceParams *self)
        {
            byte *data = *(byte **)((byte *)self + 8);
            byte *result;
            if (null != data)
            {
                result = data + 1;
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Copies the size first, releases the destination buffer, then, if the source holds one,
        /// takes a buffer of the source's size from ayuq and copies that many bytes into it. With a
        /// null source buffer the destination ends with a null buffer but the source's size, so
        /// size alone does not show whether data is present. Callers must filter out self-copy, as
        /// CDeviceParams_Assign does.
        /// </summary>
        internal static void CDeviceParams_Copy(CDeviceParams *self, CDeviceParams *kroOther)
        {
            *(uint *)((byte *)self + 4) = *(uint *)((byte *)kroOther + 4);
            aytg(*(void **)((byte *)self + 8));
            *(void **)((byte *)self + 8) = null;
            if (null != *(void **)((byte *)kroOther + 8))
            {
                void *iptr;
                iptr = ayuq(*(uint *)((byte *)kroOther + 4));
                *(void **)((byte *)self + 8) = iptr;
                memcpy(iptr, *(void **)((byte *)kroOther + 8), *(uint *)((byte *)kroOther + 4));
            }
        }

        /// <summary>
        /// Returns 1 when the sizes match and the buffers are either both null or both present with
        /// equal bytes over that size, otherwise 0. Two values with null buffers but different
        /// sizes are unequal because of the second size test. Example: size 3 with bytes 01 02 03
        /// on both sides gives 1; the same bytes with sizes 3 and 4 give 0.
        /// </summary>
        internal static int CDeviceParams_Equals(CDeviceParams *self, CDeviceParams *kroOther)
        {
            int result;
            bool dataEqual;
            byte *data = *(byte **)((byte *)self + 8);
            if (null == data)
            {
                dataEqual = (null == *(byte **)((byte *)kroOther + 8));
            }
            else
            {
                dataEqual = (*(uint *)((byte *)self + 4) == *(uint *)((byte *)kroOther + 4) && null != *(byte **)((byte *)kroOther + 8) && 0 == memcmp(data, *(byte **)((byte *)kroOther + 8), *(uint *)((byte *)self + 4)));
            }
            if (*(uint *)((byte *)self + 4) == *(uint *)((byte *)kroOther + 4) && dataEqual)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Reads two bytes as a big-endian unsigned 16-bit value: 0x12 0x34 gives 0x1234.
        /// </summary>
        internal static ushort wyu(byte *pkbyData)
        {
            return (ushort)((ushort)(*pkbyData << 8) + *(pkbyData + 1));
        }

        /// <summary>
        /// Builds a big-endian unsigned 32-bit value, most significant byte first: 0x12 0x34 0x56
        /// 0x78 gives 0x12345678. After two increments the last two bytes are read at the pointer
        /// and one past it.
        /// </summary>
        internal static uint wyv(byte *pkbyData)
        {
            uint value = (uint)*pkbyData << 24;
            pkbyData += 1;
            value = *pkbyData * 65536u + value;
            pkbyData += 1;
            return *(pkbyData + 1) + (value + *pkbyData * 256u);
        }

        /// <summary>
        /// Same big-endian assembly in signed int arithmetic, so a first byte of 0x80 or more gives
        /// a negative result: 0xFF 0xFF 0xFF 0xFE gives -16777216 + 16711680 + 65280 + 254 = -2.
        /// </summary>
        internal static int wyw(byte *pkbyData)
        {
            int value = *pkbyData << 24;
            pkbyData += 1;
            value = *pkbyData * 65536 + value;
            pkbyData += 1;
            return *(pkbyData + 1) + (value + *pkbyData * 256);
        }

        /// <summary>
        /// The shifted high byte is cast to short before the low byte is added, so 0xFF 0xFE gives
        /// -256 + 254 = -2.
        /// </summary>
        internal static short wyx(byte *pkbyData)
        {
            return (short)((short)(*pkbyData << 8) + *(pkbyData + 1));
        }

        /// <summary>
        /// Same signed big-endian 32-bit read as wyw.
        /// </summary>
        internal static int wyy(byte *pkbyData)
        {
            int value = *pkbyData << 24;
            pkbyData += 1;
            value = *pkbyData * 65536 + value;
            pkbyData += 1;
            return *(pkbyData + 1) + (value + *pkbyData * 256);
        }

        /// <summary>
        /// Same unsigned big-endian 32-bit read as wyv.
        /// </summary>
        internal static uint wyz(byte *pkbyData)
        {
            uint value = (uint)*pkbyData << 24;
            pkbyData += 1;
            value = *pkbyData * 65536u + value;
            pkbyData += 1;
            return *(pkbyData + 1) + (value + *pkbyData * 256u);
        }

        /// <summary>
        /// Same unsigned big-endian 16-bit read as wyu.
        /// </summary>
        internal static ushort wza(byte *pkbyData)
        {
            return (ushort)((ushort)(*pkbyData << 8) + *(pkbyData + 1));
        }

        /// <summary>
        /// Same unsigned big-endian 32-bit read as wyv.
        /// </summary>
        internal static uint wzb(byte *pkbyData)
        {
            uint value = (uint)*pkbyData << 24;
            pkbyData += 1;
            value = *pkbyData * 65536u + value;
            pkbyData += 1;
            return *(pkbyData + 1) + (value + *pkbyData * 256u);
        }

        /// <summary>
        /// Writes kuiData as four big-endian bytes, the inverse of wyv: 0x12345678 becomes 0x12
        /// 0x34 0x56 0x78. Each sbyte cast keeps only the low 8 bits of the shifted value.
        /// </summary>
        internal static void wzc(byte *pbyData, uint kuiData)
        {
            *(sbyte *)pbyData = (sbyte)(kuiData >> 24);
            pbyData += 1;
            *(sbyte *)pbyData = (sbyte)(kuiData >> 16);
            pbyData += 1;
            *(sbyte *)pbyData = (sbyte)(kuiData >> 8);
            *(sbyte *)(pbyData + 1) = ((sbyte)kuiData);
        }

        /// <summary>
        /// Reads three bytes as a big-endian 24-bit value, at most 0xFFFFFF: 0x01 0x02 0x03 gives
        /// 0x010203 (66051).
        /// </summary>
        internal static uint wzd(byte *pkbyData)
        {
            uint value = (uint)*pkbyData << 16;
            pkbyData += 1;
            return *(pkbyData + 1) + (value + *pkbyData * 256u);
        }

        /// <summary>
        /// Signed counterpart of wzc; negatives are written in two's complement, so -2 becomes 0xFF
        /// 0xFF 0xFF 0xFE and reads back unchanged through wyw.
        /// </summary>
        internal static void wze(byte *pbyData, int kiData)
        {
            *(sbyte *)pbyData = (sbyte)(kiData >> 24);
            pbyData += 1;
            *(sbyte *)pbyData = (sbyte)(kiData >> 16);
            pbyData += 1;
            *(sbyte *)pbyData = (sbyte)(kiData >> 8);
            *(sbyte *)(pbyData + 1) = ((sbyte)kiData);
        }

        /// <summary>
        /// Writes a 16-bit value high byte first, the inverse of wyu.
        /// </summary>
        internal static void wzf(byte *pbyData, ushort kwData)
        {
            *(sbyte *)pbyData = (sbyte)(kwData >> 8);
            *(sbyte *)(pbyData + 1) = ((sbyte)kwData);
        }

        /// <summary>
        /// Same big-endian four-byte write as wzc.
        /// </summary>
        internal static void wzg(byte *pbyData, uint kdwData)
        {
            *(sbyte *)pbyData = (sbyte)(kdwData >> 24);
            pbyData += 1;
            *(sbyte *)pbyData = (sbyte)(kdwData >> 16);
            pbyData += 1;
            *(sbyte *)pbyData = (sbyte)(kdwData >> 8);
            *(sbyte *)(pbyData + 1) = ((sbyte)kdwData);
        }

        /// <summary>
        /// Initialises a bank group: family id byte at offset 0, group position at 4, inclusive
        /// first and last absolute bank at 8 and 12, signed bank offset at 16 and position count at
        /// 20. The accessors and comparisons below read these same offsets.
        /// </summary>
        internal static CBankGroup *wzh(CBankGroup *self, byte kbyFamilyId, uint uiGroupPos, uint uiFirstAbsBank, uint uiLastAbsBank, int iBankOffset, uint uiNumBankPositions)
        {
            *(byte *)self = kbyFamilyId;
            *(uint *)((byte *)self + 4) = uiGroupPos;
            *(uint *)((byte *)self + 8) = uiFirstAbsBank;
            *(uint *)((byte *)self + 12) = uiLastAbsBank;
            *(int *)((byte *)self + 16) = iBankOffset;
            *(uint *)((byte *)self + 20) = uiNumBankPositions;
            return self;
        }

        /// <summary>
        /// Copies the six fields one by one; the int copies carry the same bits as the uint fields,
        /// so unsigned values are preserved.
        /// </summary>
        internal static CBankGroup *wzi(CBankGroup *self, CBankGroup *kroOther)
        {
            if (self != kroOther)
            {
                *(byte *)self = *(byte *)kroOther;
                *(int *)((byte *)self + 4) = *(int *)((byte *)kroOther + 4);
                *(int *)((byte *)self + 8) = *(int *)((byte *)kroOther + 8);
                *(int *)((byte *)self + 12) = *(int *)((byte *)kroOther + 12);
                *(int *)((byte *)self + 16) = *(int *)((byte *)kroOther + 16);
                *(int *)((byte *)self + 20) = *(int *)((byte *)kroOther + 20);
            }
            return self;
        }

        /// <summary>
        /// Equality looks only at family id and first and last bank. Group position, bank offset
        /// and position count are ignored, so two groups over the same range in the same family are
        /// equal even when those fields differ.
        /// </summary>
        unsafe internal static bool wzj(CBankGroup *self, CBankGroup *kroOther)
        {
            int result;
            if (*(byte *)self == *(byte *)kroOther && *(int *)((byte *)self + 8) == *(int *)((byte *)kroOther + 8) && *(int *)((byte *)self + 12) == *(int *)((byte *)kroOther + 12))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (1 == result);
        }

        /// <summary>
        /// Counts banks in the inclusive range: first 3 and last 7 give 7 - 3 + 1 = 5.
        /// </summary>
        internal static uint wzk(CBankGroup *self)
        {
            return (uint)(*(int *)((byte *)self + 12) - *(int *)((byte *)self + 8) + 1);
        }

        /// <summary>
        /// True when the families match and the inclusive ranges share at least one bank. Example:
        /// [3,7] and [7,9] overlap because 3 &lt;= 9 and 7 &gt;= 7, while [3,6] and [7,9] do not.
        /// </summary>
        unsafe internal static bool wzl(CBankGroup *self, CBankGroup *kroOther)
        {
            int result;
            if (*(byte *)self == *(byte *)kroOther && *(uint *)((byte *)self + 8) <= *(uint *)((byte *)kroOther + 12) && *(uint *)((byte *)self + 12) >= *(uint *)((byte *)kroOther + 8))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (1 == result);
        }

        internal static uint wzm(CBankGroup *self)
        {
            return *(uint *)((byte *)self + 8);
        }

        internal static uint wzn(CBankGroup *self)
        {
            return *(uint *)((byte *)self + 12);
        }

        internal static int wzo(CBankGroup *self)
        {
            return *(int *)((byte *)self + 16);
        }

        internal static uint wzp(CBankGroup *self)
        {
            return *(uint *)((byte *)self + 20);
        }

        internal static uint wzq(CBankGroup *self)
        {
            return *(uint *)((byte *)self + 4);
        }

        /// <summary>
        /// True when the families match and self's first bank is at or before kroOther's; last
        /// banks play no part.
        /// </summary>
        unsafe internal static bool wzr(CBankGroup *self, CBankGroup *kroOther)
        {
            int result;
            if (*(byte *)self == *(byte *)kroOther && *(uint *)((byte *)self + 8) <= *(uint *)((byte *)kroOther + 8))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return (1 == result);
        }

        internal static byte wzs(CBankGroup *self)
        {
            return *(byte *)self;
        }

        internal static uint wzv(CSystemApiImpl *self)
        {
            return 0;
        }

        internal static uint wzw(CSystemApiImpl *self)
        {
            return 0;
        }

        internal static uint wzx(CSystemApiImpl *self)
        {
            return 0;
        }

        internal static uint xac(CSystemApiImpl *self)
        {
            return 0;
        }

        internal static void xad(CSystemApiImpl *self, CModuleConstructor *constructor)
        {

        }

        internal static EConnectionType xae(CSystemApiImpl *self, sbyte *name1, sbyte *name2, sbyte *name3, sbyte *name4, sbyte *name5, EForceBuffered forceBuffered)
        {
            return default(EConnectionType);
        }

        internal static EConnectionType xae(CSystemApiImpl *self, COutLink *outLink, CTask *task, EForceBuffered forceBuffered)
        {
            return default(EConnectionType);
        }

        internal static int xaf(CSystemApiImpl *self, COutLink *outLink, CLink *link, CTask *task, int flag)
        {
            return 0;
        }

        internal static int xaf(CSystemApiImpl *self, COutLink *outLink, CTask *task, int flag)
        {
            return 0;
        }

        internal static int xaf(CSystemApiImpl *self, sbyte *name1, sbyte *name2, sbyte *name3, sbyte *name4, sbyte *name5, int flag)
        {
            return 0;
        }

        internal static void xag(CSystemApiImpl *self, COutLink *outLink)
        {

        }

        internal static void xag(CSystemApiImpl *self, sbyte *name1, sbyte *name2, sbyte *name3)
        {

        }

        internal static CModule *xah(CSystemApiImpl *self, sbyte *name)
        {
            return null;
        }

        internal static CTask *xai(CSystemApiImpl *self, sbyte *name1, sbyte *name2)
        {
            return null;
        }

        internal static COutLink *xaj(CSystemApiImpl *self, sbyte *name1, sbyte *name2, sbyte *name3)
        {
            return null;
        }

        internal static CLink *xak(CSystemApiImpl *self, sbyte *name1, sbyte *name2, sbyte *name3, sbyte *name4, sbyte *name5)
        {
            return null;
        }

        internal static CLink *xak(CSystemApiImpl *self, COutLink *outLink, CTask *task)
        {
            return null;
        }

        internal static int xal(CSystemApiImpl *self, int value)
        {
            return 0;
        }

        internal static void xam(CSystemApiImpl *self)
        {

        }

        internal static int xan(CSystemApiImpl *self)
        {
            return 0;
        }

        internal static int xao(CSystemApiImpl *self, ETaskLevel level, int value)
        {
            return 0;
        }

        internal static int xap(CSystemApiImpl *self, ETaskLevel level, int value)
        {
            return 0;
        }

        internal static uint xaq(CSystemApiImpl *self, CTask *task)
        {
            return 0;
        }

        internal static void xar(CSystemApiImpl *self, CErrorBase *error)
        {

        }

        internal static uint xas(CSystemApiImpl *self)
        {
            return 0;
        }

        /// <summary>
        /// Reads HAL_GetSystemTime on every call; nothing is stored in self.
        /// </summary>
        internal static uint xat(CSystemApiImpl *self)
        {
            return HAL_GetSystemTime();
        }

        internal static void xau(CSystemApiImpl *self, IRTCDriver.Omegatm *time)
        {

        }

        /// <summary>
        /// Returns 65535, ushort.MaxValue, whatever the state of self.
        /// </summary>
        internal static ushort xav(CSystemApiImpl *self)
        {
            return 65535;
        }

        internal static CApiBase *xaw(CSystemApiImpl *self, sbyte *name)
        {
            return null;
        }

        internal static int xax(CSystemApiImpl *self, sbyte *name, CApiBase *api)
        {
            return 0;
        }

        internal static uint xay(CSystemApiImpl *self)
        {
            return 0;
        }

        internal static IDriver *xaz(CSystemApiImpl *self, sbyte *name)
        {
            return null;
        }

        internal static IDriver *xaz(CSystemApiImpl *self, uint index)
        {
            return null;
        }

        internal static int xba(CSystemApiImpl *self, IDriver *driver)
        {
            return 0;
        }

        unsafe internal static bool xbc(CSystemApiImpl *self, CTimerObject *timer)
        {
            return false;
        }

        internal static int xbd(CSystemApiImpl *self, ETaskLevel level)
        {
            return 0;
        }

        internal static int xbe(CSystemApiImpl *self, ETaskLevel level)
        {
            return 0;
        }

        /// <summary>
        /// Returns -1 cast to ETaskLevel regardless of self; xbg returns the same value.
        /// </summary>
        internal static ETaskLevel xbf(CSystemApiImpl *self)
        {
            return (ETaskLevel)(-1);
        }

        internal static ETaskLevel xbg(CSystemApiImpl *self)
        {
            return (ETaskLevel)(-1);
        }

        internal static uint xbh(CSystemApiImpl *self, ETaskLevel level)
        {
            return 0;
        }

        internal static int xbi(CSystemApiImpl *self, ETaskLevel level)
        {
            return 0;
        }

        /// <summary>
        /// Passes the address of xbl to _atexit_m for exit-time invocation; xbl itself is not
        /// called here.
        /// </summary>
        internal static void xbk()
        {
            _atexit_m(&xbl);
        }

        /// <summary>
        /// Reinterprets self as CChunkRootBase and returns wbb's result unchanged.
        /// </summary>
        internal static int xbr(CChunkRootWithSeek *self)
        {
            return wbb((CChunkRootBase *)self);
        }

        internal static int xbv(CChunkRootWithSeek *self)
        {
            return waz((CChunkRootBase *)self);
        }

        /// <summary>
        /// Sums the byte lengths of ecm and ecl, four bytes per sub-chunk and four more. With 3
        /// sub-chunks that is both lengths plus 16. strlen stops at the first zero byte, so
        /// terminators are not counted.
        /// </summary>
        internal static uint xby(uint dwNumSubChunks)
        {
            return strlen(ecm) + strlen(ecl) + dwNumSubChunks * 4 + 4;
        }

        internal static int xbz(CChunkRootWithSeek *self, SIdVRF tIVRF)
        {
            return 0;
        }

        internal static uint xca(CChunkRootWithSeek *self)
        {
            return 0;
        }

        /// <summary>
        /// Returns the element count stored at offset 4.
        /// </summary>
        internal static int xcb(jt *self)
        {
            return *(int *)((byte *)self + 4);
        }

        /// <summary>
        /// Returns 1 when kiPosition is below the count at offset 4, else 0: with count 5, position
        /// 4 gives 1 and position 5 gives 0.
        /// </summary>
        internal static int xcc(jt *self, int kiPosition)
        {
            int result;
            if (kiPosition < *(int *)((byte *)self + 4))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Stores iStartDimension at offset 0, a zero count at 4, iDelta at 8, and a buffer of four
        /// bytes per slot from ayuq at 12. Dimensions above 0x3FFFFFFF would overflow the
        /// multiplication by four, so the request is clamped to uint.MaxValue; a negative dimension
        /// also lands there through the uint cast. Example: 10 slots request 40 bytes, and a zero
        /// dimension leaves the pointer null.
        /// </summary>
        internal static jt *xch(jt *self, int iDelta, int iStartDimension)
        {
            *(int *)self = iStartDimension;
            *(int *)((byte *)self + 4) = 0;
            *(int *)((byte *)self + 8) = iDelta;
            *(void **)((byte *)self + 12) = null;
            if (0 != iStartDimension)
            {
                uint size;
                if ((uint)iStartDimension <= 1073741823u)
                {
                    size = (uint)(iStartDimension << 2);
                }
                else
                {
                    size = uint.MaxValue;
                }
                *(void **)((byte *)self + 12) = ayuq(size);
            }
            return self;
        }

        /// <summary>
        /// Hands the slot buffer to aytg but leaves the pointer and counters as they were, so the
        /// object has to be set up again through xch before further use.
        /// </summary>
        internal static void xci(jt *self)
        {
            void *items = *(void **)((byte *)self + 12);
            if (null != items)
            {
                aytg(items);
            }
        }

        /// <summary>
        /// Zeroes the dimension and count, releases the slot buffer and nulls its pointer, and
        /// returns the count that was held before clearing.
        /// </summary>
        internal static int xck(jt *self)
        {
            int count;
            count = *(int *)((byte *)self + 4);
            *(int *)self = 0;
            *(int *)((byte *)self + 4) = 0;
            void *items = *(void **)((byte *)self + 12);
            if (null != items)
            {
                aytg(items);
                *(void **)((byte *)self + 12) = null;
            }
            return count;
        }

        /// <summary>
        /// Only the field at offset 4 is set; the rest of the structure keeps whatever the memory
        /// held.
        /// </summary>
        internal static SCompressionInfo *xdi(SCompressionInfo *self)
        {
            *(int *)((byte *)self + 4) = 0;
            return self;
        }

        internal static CBarc *xdj(CBarc *self)
        {
            return self;
        }

        /// <summary>
        /// Reads four bytes as little-endian, starting from the highest address and shifting left:
        /// 0x78 0x56 0x34 0x12 gives 0x12345678, the reverse byte order of wyv.
        /// </summary>
        internal static void vfnGetLittleEndianNumber4(byte *pbyBuffer, uint *pdwNum)
        {
            pbyBuffer += 3;
            *pdwNum = *pbyBuffer;
            pbyBuffer -= 1;
            *pdwNum = *pdwNum << 8 | *pbyBuffer;
            pbyBuffer -= 1;
            *pdwNum = *pdwNum << 8 | *pbyBuffer;
            *pdwNum = *pdwNum << 8 | *(pbyBuffer - 1);
        }

        /// <summary>
        /// Inverse of vfnGetLittleEndianNumber4: 0x12345678 is stored as 0x78 0x56 0x34 0x12.
        /// </summary>
        internal static void vfnSetLittleEndianNumber4(byte *pbyBuffer, uint pdwNum)
        {
            *pbyBuffer = (byte)pdwNum;
            pbyBuffer += 1;
            *pbyBuffer = (byte)(pdwNum >> 8);
            pbyBuffer += 1;
            *pbyBuffer = (byte)(pdwNum >> 16);
            *(pbyBuffer + 1) = (byte)(pdwNum >> 24);
        }

        /// <summary>
        /// Zeroes the fields at offsets 4 and 8 and nulls the buffer pointer at offset 20 that xdq
        /// sets.
        /// </summary>
        unsafe internal static COComp *xdk(COComp *self)
        {
            *(int *)((byte *)self + 4) = 0;
            *(int *)((byte *)self + 8) = 0;
            *(void **)((byte *)self + 20) = null;
            return self;
        }

        internal static void xdl(COComp *self)
        {

        }

        /// <summary>
        /// Stores pvBuffer at offset 20, the same field xdk clears; only the pointer is kept.
        /// </summary>
        internal static void xdq(COComp *self, void *pvBuffer)
        {
            *(void **)((byte *)self + 20) = pvBuffer;
        }

        internal static int xdt(CSyn *self)
        {
            return 1;
        }

        internal static int xdu(CSyn *self, uint uiNumByte)
        {
            return 0;
        }

        internal static uint xdv(CSyn *self)
        {
            return 0;
        }

        /// <summary>
        /// Returns the CFMApi pointer held in the first field of self.
        /// </summary>
        internal static CFMApi *xeh(vl *self)
        {
            return *(CFMApi **)self;
        }

        /// <summary>
        /// Swaps the two bytes of a 16-bit character: 0x1234 becomes 0x3412. The bits the left
        /// shift pushes above bit 15 are dropped by the char cast.
        /// </summary>
        unsafe internal static char vug(char wc)
        {
            return (char)((wc << 8) | ((uint)wc >> 8));
        }

        /// <summary>
        /// Forwards to the four-argument overload, passing the int at offset 16 of the string plus
        /// one as the count.
        /// </summary>
        internal static void xey(COut *self, std.cx *rkoString, bool bBigEndian)
        {
            xey(self, rkoString, (uint)(*(int *)((byte *)rkoString + 16) + 1), bBigEndian);
        }

        /// <summary>
        /// Picks one of two storage forms. When the value at offset 20 is 8 or more, the characters
        /// are in a separate buffer whose pointer sits at offset 0; otherwise they are stored
        /// inline starting at self. Adding _Off to a char pointer moves 2 * _Off bytes.
        /// </summary>
        internal static char *azbw(std.cx *self, uint _Off)
        {
            char *cptr;
            if (8 <= *(uint *)((byte *)self + 20))
            {
                cptr = *(char **)self;
            }
            else
            {
                cptr = (char *)self;
            }
            return cptr + _Off;
        }

        /// <summary>
        /// Reinterprets self as CMemory and forwards the access mode and caller to wte.
        /// </summary>
        internal static void xfm(CImageStr *self, CStream.EAccessMode eMode, CWithRef *poCaller)
        {
            wte((CMemory *)self, eMode, poCaller);
        }

        /// <summary>
        /// Sets the int at offset 12 to -2147483647, one above int.MinValue; nothing else is
        /// written.
        /// </summary>
        internal static SMatchParams *xgh(SMatchParams *self)
        {
            *(int *)((byte *)self + 12) = -2147483647;
            return self;
        }

        /// <summary>
        /// Writes the same -2147483647 value to the ints at offsets 24 and 8 only.
        /// </summary>
        internal static SLazyParams *xgi(SLazyParams *self)
        {
            *(int *)((byte *)self + 24) = -2147483647;
            *(int *)((byte *)self + 8) = -2147483647;
            return self;
        }

        /// <summary>
        /// Zeroes both 16-bit fields and the field at offset 4, the fields xgs reads.
        /// </summary>
        internal static SDynamicEntry *xgj(SDynamicEntry *self)
        {
            *(short *)((byte *)self + 2) = 0;
            *(short *)self = 0;
            *(int *)((byte *)self + 4) = 0;
            return self;
        }

        /// <summary>
        /// Hashes three bytes into 14 bits (0..16383) by shifting and XORing them, multiplying by
        /// 33 and shifting right 5. Example for bytes 1, 2, 3: ((3 &lt;&lt; 6 ^ 2) &lt;&lt; 5 ^ 1)
        /// = 6209, times 33 is 204897, and &gt;&gt; 5 gives 6403, which the mask keeps.
        /// </summary>
        internal static uint xgm(CBarc *self, byte *pbyP)
        {
            return (((uint)*(pbyP + 2) << 6 ^ *(pbyP + 1)) << 5 ^ *pbyP) * 33u >> 5 & 16383u;
        }

        /// <summary>
        /// The mask 0x7FE0 clears the low five bits, so results are multiples of 32 below 32768,
        /// matching the 32-slot block alignment used by xgq. Example for bytes 1, 2, 3: ((3
        /// &lt;&lt; 4 ^ 2) &lt;&lt; 2 ^ 1) = 201, times 36 is 7236, and masking gives 7232.
        /// </summary>
        internal static uint xgn(CBarc *self, byte *pbyP)
        {
            return (((uint)*(pbyP + 2) << 4 ^ *(pbyP + 1)) << 2 ^ *pbyP) * 36u & 32736u;
        }

        /// <summary>
        /// Same computation as xgm done in int and returned as ushort; the 14-bit mask keeps it
        /// inside ushort range.
        /// </summary>
        internal static ushort xgo(CBarc *self, byte *pbyP)
        {
            return (ushort)(((*(pbyP + 2) << 6 ^ *(pbyP + 1)) << 5 ^ *pbyP) * 33 >> 5 & 16383);
        }

        /// <summary>
        /// Inserts pbyNew at the front of the 32-pointer block containing dwIndex, in the table
        /// whose base pointer is at offset 0. dwIndex | 31 selects the block's last slot, and the
        /// loop moves the 31 entries before it up one, discarding the old last entry. The new
        /// pointer lands at dwIndex &amp; ~31. Example: dwIndex 70 moves slots 64..94 into 65..95
        /// and writes slot 64.
        /// </summary>
        unsafe internal static void xgq(CBarc *self, uint  dwIndex, byte *pbyNew)
        {
            byte **ppbyDest;
            ppbyDest = *(byte ***)self + (dwIndex | 31u);
            uint count;
            byte **ppbySrc;
            ppbySrc = ppbyDest - 1;
            for (count = 31; count > 0; --count)
            {
                *ppbyDest = *ppbySrc;
                --ppbyDest;
                --ppbySrc;
            }
            *ppbyDest = pbyNew;
        }

        /// <summary>
        /// Looks up 8-byte entry *rwIndex in the array whose pointer is stored at offset 4. When
        /// the entry's pointer at +4 is set, *rwIndex is replaced by the entry's first 16-bit field
        /// and that pointer is returned. Otherwise the result is null and *rwIndex is left
        /// unchanged.
        /// </summary>
        internal static byte *xgs(CBarc *self, ushort *rwIndex)
        {
            SDynamicEntry *poEntry;
            byte *pbyRecordRead;
            poEntry = (SDynamicEntry *)(*(byte **)((byte *)self + 4) + *rwIndex * 8);
            if (null != *(byte **)((byte *)poEntry + 4))
            {
                *rwIndex = *(ushort *)poEntry;
                pbyRecordRead = *(byte **)((byte *)poEntry + 4);
            }
            else
            {
                pbyRecordRead = null;
            }
            return pbyRecordRead;
        }

        /// <summary>
        /// Fixed value that does not depend on self, as with xgz and xhb below.
        /// </summary>
        internal static int xgx(CBarc *self)
        {
            return 524280;
        }

        internal static int xgz(CBarc *self)
        {
            return 131072;
        }

        internal static int xhb(CBarc *self)
        {
            return 65536;
        }

        /// <summary>
        /// Returns the XOR of all iLength bytes. On a 4-byte-aligned buffer, whole 16-byte blocks
        /// are XORed as four uints at a time and the word is then folded to one byte, which equals
        /// a byte-wise XOR. The remaining bytes, or all of them when the buffer is unaligned, are
        /// XORed one at a time. A zero length returns 0.
        /// </summary>
        internal static byte xhe(CBarc *self, byte *pbyBuffer, int iLength)
        {
            uint dwFuncResult;
            byte byFuncResult;
            dwFuncResult = 0;
            // The alignment test guards the uint reads; an unaligned buffer skips the block path
            // and starts from 0.
            if (0 == (3 & (uint)pbyBuffer))
            {
                if (iLength >= 16)
                {
                    uint dwCount;
                    // Example: iLength 37 gives 2 blocks covering 32 bytes, leaving 5 bytes for
                    // the byte loop.
                    dwCount = (uint)iLength >> 4;
                    iLength -= (int)dwCount * 16;
                    do
                    {
                        dwFuncResult = dwFuncResult ^ *(uint *)pbyBuffer;
                        pbyBuffer += 4;
                        dwFuncResult = dwFuncResult ^ *(uint *)pbyBuffer;
                        pbyBuffer += 4;
                        dwFuncResult = dwFuncResult ^ *(uint *)pbyBuffer;
                        pbyBuffer += 4;
                        dwFuncResult = dwFuncResult ^ *(uint *)pbyBuffer;
                        pbyBuffer += 4;
                        --dwCount;
                    }
                    while (0 != dwCount);
                }
                // The fold yields byte0 ^ byte1 ^ byte2 ^ byte3 of the accumulated word.
                byFuncResult = (byte)dwFuncResult;
                dwFuncResult >>= 8;
                byFuncResult ^= ((byte)dwFuncResult);
                dwFuncResult >>= 8;
                byFuncResult = ((byte)((dwFuncResult >> 8) ^ byFuncResult ^ dwFuncResult));
            }
            else
            {
                byFuncResult = 0;
            }
            if (iLength != 0)
            {
                do
                {
                    byFuncResult = ((byte)(*pbyBuffer ^ byFuncResult));
                    pbyBuffer += 1;
                    iLength -= 1;
                }
                while (0 != iLength);
            }
            return byFuncResult;
        }

        /// <summary>
        /// Expands a token stream from pbyInBuffer into pbyOutBuffer and stores the byte count
        /// written in *pdwOutLength. Tokens are literal runs copied from the input or matches that
        /// copy bytes already written, at some distance back from the current output position.
        /// Returns 0 when the end marker falls exactly at the end of input, -4 when decoding read
        /// past it and -8 when input remains. No output limit is passed, so the output buffer must
        /// hold the whole result.
        /// </summary>
        internal static int OCDecompress(byte *pbyInBuffer, uint dwInLenght, byte *pbyOutBuffer, uint *pdwOutLength)
        {
            // The states are: a fresh literal-run token, the token after a literal run, a
            // trailing-literal count check after a match, the copy of those trailing literals, a
            // general match token, and the end.
            const int StateLiteralRun = 0;
            const int StateFirstLiteralRun = 1;
            const int StateMatch = 2;
            const int StateMatchDone = 3;
            const int StateMatchNext = 4;
            const int StateEnd = 5;

            uint t = 0;
            byte *ip;
            byte *op;
            byte *m_pos = null;
            byte *m_end;
            int state;

            op = pbyOutBuffer;
            ip = pbyInBuffer;
            m_end = pbyInBuffer + dwInLenght;
            *pdwOutLength = 0;

            // A first byte above 17 encodes an initial literal count of byte - 17. Counts of 3 or
            // less go straight to copying those bytes and reading a match token. Larger counts are
            // copied here: a first byte of 22 copies 5 literals and continues in
            // StateFirstLiteralRun.
            if (*pbyInBuffer > 17)
            {
                t = *pbyInBuffer - 17u;
                ip = pbyInBuffer + 1;
                if (t < 4)
                {
                    state = StateMatchNext;
                }
                else
                {
                    do
                    {
                        *op = *ip;
                        op += 1;
                        ip += 1;
                        t -= 1;
                    }
                    while (t > 0);
                    state = StateFirstLiteralRun;
                }
            }
            else
            {
                state = StateLiteralRun;
            }

            while (state != StateEnd)
            {
                switch (state)
                {
                    case StateLiteralRun:
                        t = *ip;
                        ip += 1;
                        if (t >= 16)
                        {
                            state = StateMatch;
                            break;
                        }
                        // A zero token is extended: each following zero byte adds 255, then the
                        // next byte plus 15 completes the count. Token 0 followed by 05 gives 20;
                        // followed by 00 05 it gives 275.
                        if (0 == t)
                        {
                            while (0 == *ip)
                            {
                                t += 255;
                                ip += 1;
                            }
                            t = *ip + t + 15;
                            ip += 1;
                        }
                        *(int *)op = *(int *)ip;
                        op += 4;
                        ip += 4;
                        t -= 1;
                        while (t >= 4)
                        {
                            *(int *)op = *(int *)ip;
                            op += 4;
                            ip += 4;
                            t -= 4;
                        }
                        while (t > 0)
                        {
                            *op = *ip;
                            op += 1;
                            ip += 1;
                            t -= 1;
                        }
                        state = StateFirstLiteralRun;
                        break;

                    case StateFirstLiteralRun:
                        t = *ip;
                        ip += 1;
                        if (t >= 16)
                        {
                            state = StateMatch;
                            break;
                        }
                        // After a literal run, a token below 16 is a 3-byte match at distance
                        // (next byte << 2) + (t >> 2) + 2049, offset by 2049 instead of the 1 used
                        // by the two-byte form in StateMatch.
                        m_pos = op - (*ip << 2) - (int)(t >> 2) - 2049;
                        ip += 1;
                        *op = *m_pos;
                        op += 1;
                        m_pos += 1;
                        *op = *m_pos;
                        op += 1;
                        *op = *(m_pos + 1);
                        op += 1;
                        state = StateMatchDone;
                        break;

                    case StateMatchDone:
                        // The byte two positions back holds two low bits that none of the distance
                        // calculations use; they give 0 to 3 literal bytes following the match. A
                        // value of zero sends decoding back to reading a full literal-run token.
                        t = *(ip - 2) & 3u;
                        state = (0 == t) ? StateLiteralRun : StateMatchNext;
                        break;

                    // Copies those 1 to 3 literals, or the short initial run, then reads the next
                    // token, which is always decoded as a match.
                    case StateMatchNext:
                        do
                        {
                            *op = *ip;
                            op += 1;
                            ip += 1;
                            t -= 1;
                        }
                        while (t > 0);
                        t = *ip;
                        ip += 1;
                        state = StateMatch;
                        break;

                    case StateMatch:
                        // Tokens 64 and above carry both length and distance: (t >> 5) + 1 bytes
                        // at distance ((t >> 2) & 7) + (next byte << 3) + 1. Example: token 77
                        // with next byte 0 copies 3 bytes from 4 back.
                        if (t >= 64)
                        {
                            m_pos = op - (int)(t >> 2 & 7u) - (*ip << 3) - 1;
                            ip += 1;
                            t = (t >> 5) - 1;
                        }
                        else
                        {
                            // Tokens 32 to 63 copy (t & 31) + 2 bytes; a zero count is extended by
                            // 255 per zero byte plus the next byte plus 31. The distance comes
                            // from the following two bytes as (second << 6) + (first >> 2) + 1.
                            if (t >= 32)
                            {
                                t &= 31;
                                if (0 == t)
                                {
                                    while (0 == *ip)
                                    {
                                        t += 255;
                                        ip += 1;
                                    }
                                    t = *ip + t + 31;
                                    ip += 1;
                                }
                                m_pos = op - (*(ip + 1) << 6) - (*ip >> 2) - 1;
                                ip += 2;
                            }
                            else if (t >= 16)
                            {
                                // Tokens 16 to 31 reach farther. Bit 3 adds 16384 to the distance,
                                // and the low three bits give the length minus 2, extended the
                                // same way with 7. A distance of zero here is the end-of-stream
                                // marker; otherwise another 16384 is subtracted, so these matches
                                // begin 16384 back.
                                m_pos = op - (int)((t & 8u) << 11);
                                t &= 7;
                                if (0 == t)
                                {
                                    while (0 == *ip)
                                    {
                                        t += 255;
                                        ip += 1;
                                    }
                                    t = *ip + t + 7;
                                    ip += 1;
                                }
                                m_pos -= (*ip >> 2) + (*(ip + 1) << 6);
                                ip += 2;
                                if (m_pos == op)
                                {
                                    state = StateEnd;
                                    break;
                                }
                                m_pos -= 16384;
                            }
                            else
                            {
                                // A token below 16 here is a 2-byte match at distance (next byte
                                // << 2) + (t >> 2) + 1.
                                m_pos = op - (*ip << 2) - (int)(t >> 2) - 1;
                                ip += 1;
                                *op = *m_pos;
                                op += 1;
                                *op = *(m_pos + 1);
                                op += 1;
                                state = StateMatchDone;
                                break;
                            }
                            // Word copies require a distance of at least 4 so each 4-byte read
                            // completes before the bytes it overlaps are written. Shorter
                            // distances take the byte loop, which repeats the pattern; distance 1
                            // repeats one byte. This path copies t + 2 bytes, so t = 6 copies 4 +
                            // 4.
                            if (t >= 6 && (op - m_pos) >= 4)
                            {
                                *(int *)op = *(int *)m_pos;
                                op += 4;
                                m_pos += 4;
                                t -= 2;
                                do
                                {
                                    *(int *)op = *(int *)m_pos;
                                    op += 4;
                                    m_pos += 4;
                                    t -= 4;
                                }
                                while (t >= 4);
                                while (t > 0)
                                {
                                    *op = *m_pos;
                                    op += 1;
                                    m_pos += 1;
                                    t -= 1;
                                }
                                state = StateMatchDone;
                                break;
                            }
                        }
                        *op = *m_pos;
                        op += 1;
                        m_pos += 1;
                        *op = *m_pos;
                        op += 1;
                        m_pos += 1;
                        do
                        {
                            *op = *m_pos;
                            op += 1;
                            m_pos += 1;
                            t -= 1;
                        }
                        while (t > 0);
                        state = StateMatchDone;
                        break;
                }
            }

            *pdwOutLength = (uint)(op - pbyOutBuffer);
            // The output length is already stored at this point, so it is also available on the -4
            // and -8 returns.
            if (ip == m_end)
            {
                return 0;
            }
            return (ip >= m_end) ? -4 : -8;
        }

        internal static int xhu(CGlobalObjectBase *self, uint value)
        {
            return 0;
        }

        internal static int xhv(CGlobalObjectBase *self, uint value)
        {
            return 0;
        }

        internal static int xhw(CGlobalObjectBase *self, uint value)
        {
            return 0;
        }
    }
}
