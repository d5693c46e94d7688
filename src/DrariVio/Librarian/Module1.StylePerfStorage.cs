/*
 * Raw memory helpers that write fixed default values into native structures at hard-coded byte
 * offsets, and that query or change a SingleStylePerfStorage object through three optional data
 * pointers at offsets 60, 64 and 68. Every storage query checks offset 68 first, then 64, then 60,
 * and the first nonzero pointer decides which data layout, and so which inner offsets, apply.
 * LoadPerformanceStorage picks a reader by pairing a version byte in the source chunk with the
 * product version int at offset 148 of CProductVersion. Each Construct helper returns its argument
 * so the call can be chained, and each Reset helper restores the defaults its constructor sets.
 * New storage objects come from @new(72u) and are freed with delete if construction throws.
 */
using System.Runtime.InteropServices;

namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>
        /// Writes -1 at byte 136 and zero at bytes 137 to 139, calls atkn on eight 40-byte blocks,
        /// and clears byte 0. The blocks run from offset 140 to 459, so the object must span at
        /// least 460 bytes.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.CPStyle* ConstructPStyle(DrariVio.Z110A.V1_00.CPStyle* a)
        {
            *(sbyte*)((int)a + 2 + 134) = unchecked((sbyte)(-1));
            *(sbyte*)((int)a + 2 + 135) = (sbyte)(0);
            *(sbyte*)((int)a + 2 + 136) = (sbyte)(0);
            *(sbyte*)((int)a + 2 + 137) = (sbyte)(0);
            // The blocks start at offset 140 + i * 40, so i = 7 gives offset 420, the last block.
            for (int i = 0; i < 8; i++)
            {
                DrariVio.Z110A.V1_00.STrackParams* trackParams = (DrariVio.Z110A.V1_00.STrackParams*)((int)a + 140 + i * 40);
                atkn(trackParams);
            }

            *(sbyte*)(a) = (sbyte)(0);
            // Returning the same pointer lets callers construct in place and use the result
            // directly.
            return a;
        }

        /// <summary>
        /// Delegates to ResetUserDBData so that a new and a reset structure always hold the same
        /// defaults.
        /// </summary>
        internal static unsafe DrariVio.Z110A.V1_00.SUserDB* ConstructUserDBData(DrariVio.Z110A.V1_00.SUserDB* a)
        {
            ResetUserDBData(a);
            return a;
        }

        /// <summary>
        /// Sets nine shorts at offsets 0 to 16 to 7, 7, 6, 5 and then five zeros, and sets single
        /// bytes at offsets 18 to 25. In total it writes the first 26 bytes. Because the byte
        /// writes hit distinct offsets, their order has no effect.
        /// </summary>
        internal static unsafe void ResetUserDBData(DrariVio.Z110A.V1_00.SUserDB* a)
        {
            *(short*)(a) = (short)(7);
            *(short*)((int)a + 2) = (short)(7);
            *(short*)((int)a + 4) = (short)(6);
            *(short*)((int)a + 6) = (short)(5);
            *(short*)((int)a + 8) = (short)(0);
            *(short*)((int)a + 10) = (short)(0);
            *(short*)((int)a + 12) = (short)(0);
            *(short*)((int)a + 14) = (short)(0);
            *(short*)((int)a + 16) = (short)(0);
            *(sbyte*)((int)a + 18) = (sbyte)(1);
            *(sbyte*)((int)a + 19) = (sbyte)(50);
            *(sbyte*)((int)a + 20) = (sbyte)(127);
            *(sbyte*)((int)a + 24) = (sbyte)(0);
            *(sbyte*)((int)a + 21) = (sbyte)(0);
            *(sbyte*)((int)a + 22) = (sbyte)(1);
            *(sbyte*)((int)a + 23) = (sbyte)(0);
            *(sbyte*)((int)a + 25) = (sbyte)(0);
        }

        /// <summary>
        /// Fills the first 26 bytes with the SUserDB defaults, then zeros the int at offset 28 and
        /// sets byte 32 and the short at 34 to all ones (-1).
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.CUserDB* ConstructUserDB(DrariVio.Z110A.V1_00.CUserDB* a)
        {
            // The cast works only while CUserDB begins with the same byte layout as SUserDB. If a
            // field is inserted ahead of that part, the reset writes into the wrong fields.
            ResetUserDBData((DrariVio.Z110A.V1_00.SUserDB*)a);
            *(int*)((int)a + 28) = 0;
            *(sbyte*)((int)a + 32) = unchecked((sbyte)(-1));
            *(short*)((int)a + 34) = unchecked((short)(0xFFFF));
            return a;
        }

        /// <summary>
        /// Bytes 1 to 6 are zeroed here and then ResetArrInfo zeroes bytes 0 to 6. On return, all
        /// seven bytes from offset 0 are zero.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.SXArrInfo* ConstructArrInfo(DrariVio.Z110A.V1_00.SXArrInfo* a)
        {
            *(sbyte*)((int)a + 1) = (sbyte)(0);
            *(sbyte*)((int)a + 1 + 1) = (sbyte)(0);
            *(sbyte*)((int)a + 1 + 2) = (sbyte)(0);
            *(sbyte*)((int)a + 1 + 3) = (sbyte)(0);
            *(sbyte*)((int)a + 1 + 4) = (sbyte)(0);
            *(sbyte*)((int)a + 1 + 5) = (sbyte)(0);
            ResetArrInfo(a);
            return a;
        }

        /// <summary>
        /// Clears the seven bytes at offsets 0 through 6 one at a time. It writes nothing beyond
        /// offset 6.
        /// </summary>
        internal static unsafe void ResetArrInfo(DrariVio.Z110A.V1_00.SXArrInfo* a)
        {
            *(sbyte*)((int)a + 0) = (sbyte)0;
            *(sbyte*)((int)a + 1) = (sbyte)0;
            *(sbyte*)((int)a + 2) = (sbyte)0;
            *(sbyte*)((int)a + 3) = (sbyte)0;
            *(sbyte*)((int)a + 4) = (sbyte)0;
            *(sbyte*)((int)a + 5) = (sbyte)0;
            *(sbyte*)((int)a + 6) = (sbyte)0;
        }

        /// <summary>
        /// Shares its defaults with ResetGrooveQuantize through delegation, so new and reset
        /// objects match.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.SGrooveQuantize* ConstructGrooveQuantize(DrariVio.Z110A.V1_00.SGrooveQuantize* a)
        {
            ResetGrooveQuantize(a);
            return a;
        }

        /// <summary>
        /// Writes nine consecutive ints covering bytes 0 to 35, with the values 96, 192, 100, 50,
        /// 100, 96, 0, 1 and 0 in offset order.
        /// </summary>
        internal static unsafe void ResetGrooveQuantize(DrariVio.Z110A.V1_00.SGrooveQuantize* a)
        {
            *(int*)((int)a + 0) = (int)(96);
            *(int*)((int)a + 4) = (int)(192);
            *(int*)((int)a + 8) = (int)(100);
            *(int*)((int)a + 12) = (int)(50);
            *(int*)((int)a + 16) = (int)(100);
            *(int*)((int)a + 20) = (int)(96);
            *(int*)((int)a + 0x18) = (int)(0);
            *(int*)((int)a + 0x1C) = (int)(1);
            *(int*)((int)a + 32) = (int)(0);
        }

        /// <summary>
        /// Zeros the int at offset 0 and the four bytes at 4 to 7, which are the same 8 bytes
        /// ResetArrgParams writes. ConstructRealTime repeats this pattern at offset 52.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.SArrgParams* ConstructArrgParams(DrariVio.Z110A.V1_00.SArrgParams* a)
        {
            *(int*)((int)a + 0) = (int)(0);
            *(sbyte*)((int)a + 4) = (sbyte)(0);
            *(sbyte*)((int)a + 5) = (sbyte)(0);
            *(sbyte*)((int)a + 6) = (sbyte)(0);
            *(sbyte*)((int)a + 7) = (sbyte)(0);
            return a;
        }

        /// <summary>
        /// Writes the same values as ConstructArrgParams, so a reset object cannot be told apart
        /// from a new one.
        /// </summary>
        internal static unsafe void ResetArrgParams(DrariVio.Z110A.V1_00.SArrgParams* a)
        {
            *(int*)((int)a + 0) = (int)(0);
            *(sbyte*)((int)a + 4) = (sbyte)0;
            *(sbyte*)((int)a + 5) = (sbyte)0;
            *(sbyte*)((int)a + 6) = (sbyte)0;
            *(sbyte*)((int)a + 7) = (sbyte)0;
        }

        /// <summary>
        /// Zeros the ints at offsets 0 and 8 and sets byte 4 to 60, leaving bytes 5 to 7 as they
        /// were. ConstructRealTime and ResetRealTime write the same pattern at offset 40.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.SGenParams* ConstructGenParams(DrariVio.Z110A.V1_00.SGenParams* a)
        {
            *(int*)((int)a + 0) = (int)(0);
            *(sbyte*)((int)a + 4) = (sbyte)(60);
            *(int*)((int)a + 8) = (int)(0);
            return a;
        }

        /// <summary>
        /// Matches ConstructGenParams field for field. If a default changes here, the copy at
        /// offset 40 in the real-time helpers must change with it.
        /// </summary>
        internal unsafe static void ResetGenParams(DrariVio.Z110A.V1_00.SGenParams* a)
        {
            *(int*)((int)a + 0) = (int)(0);
            *(sbyte*)((int)a + 4) = (sbyte)(60);
            *(int*)((int)a + 8) = (int)(0);
        }

        /// <summary>
        /// All initialization of the track block is left to atlu, so constructing and resetting
        /// this type run the same code.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.SXTrkParams* ConstructTrackParams(DrariVio.Z110A.V1_00.SXTrkParams* a)
        {
            atlu(a);
            return a;
        }

        /// <summary>
        /// Writes the GenParams pattern at offset 40 and the ArrgParams pattern at offset 52,
        /// initializes four pads and four track blocks, and then calls ResetRealTime. Pads get atjk
        /// here and atjl during the reset, so each pad sees both calls in that order.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.CXpRealT* ConstructRealTime(DrariVio.Z110A.V1_00.CXpRealT* a)
        {
            *(int*)((int)a + 40) = (int)(0);
            *(sbyte*)((int)a + 40 + 4) = (sbyte)(60);
            *(int*)((int)a + 40 + 8) = (int)(0);
            *(int*)((int)a + 52) = (int)(0);
            *(sbyte*)((int)a + 52 + 4) = (sbyte)0;
            *(sbyte*)((int)a + 52 + 5) = (sbyte)0;
            *(sbyte*)((int)a + 52 + 6) = (sbyte)0;
            *(sbyte*)((int)a + 52 + 7) = (sbyte)0;
            // The four 10-byte pads fill bytes 60 to 99, starting at offsets 60, 70, 80 and 90.
            for (int i = 0; i < 4; i++)
            {
                DrariVio.Z110A.V1_00.SPad* pad = (DrariVio.Z110A.V1_00.SPad*)((int)a + 60 + i * 10);
                atjk(pad);
            }

            for (int i = 0; i < 4; i++)
            {
                // The four 20-byte track blocks fill bytes 100 to 179, starting at offsets 100,
                // 120, 140 and 160.
                DrariVio.Z110A.V1_00.SXTrkParams* trackParams = (DrariVio.Z110A.V1_00.SXTrkParams*)((int)a + 100 + i * 20);
                atlu(trackParams);
            }

            // Besides repeating the writes above, the reset also clears byte 0 and the int at
            // offset 36. The constructor itself sets those only through this call.
            ResetRealTime(a);
            return a;
        }

        /// <summary>
        /// Restores every field the constructor sets: byte 0, the int at 36, the blocks at 40 and
        /// 52, then atjl on each pad and atlu on each track block.
        /// </summary>
        internal static unsafe void ResetRealTime(DrariVio.Z110A.V1_00.CXpRealT* a)
        {
            *(sbyte*)((int)a + 0) = (sbyte)0;
            *(int*)((int)a + 36) = (int)(0);
            *(int*)((int)a + 40 + 0) = (int)(0);
            *(sbyte*)((int)a + 40 + 4) = (sbyte)(60);
            *(int*)((int)a + 40 + 8) = (int)(0);
            *(int*)((int)a + 52 + 0) = (int)(0);
            *(sbyte*)((int)a + 52 + 4) = (sbyte)0;
            *(sbyte*)((int)a + 52 + 5) = (sbyte)0;
            *(sbyte*)((int)a + 52 + 6) = (sbyte)0;
            *(sbyte*)((int)a + 52 + 7) = (sbyte)0;
            // Offsets below are added to a byte pointer, so they count bytes, the same as the
            // int-based arithmetic in the constructor.
            uint i;
            for (i = 0; i < 4; i++)
            {
                DrariVio.Z110A.V1_00.SPad* pad = (DrariVio.Z110A.V1_00.SPad*)((byte*)a + 60 + i * 10);
                atjl(pad);
            }

            for (i = 0; i < 4; i++)
            {
                DrariVio.Z110A.V1_00.SXTrkParams* trackParams = (DrariVio.Z110A.V1_00.SXTrkParams*)((byte*)a + 100 + i * 20);
                atlu(trackParams);
            }
        }

        /// <summary>
        /// Lays out eight 20-byte track blocks at bytes 0 to 159 and four 10-byte pads at bytes 160
        /// to 199. Pads get atjk first, then the reset runs atlu on the tracks again and atjl on
        /// the pads.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.CXpStyle* ConstructXpStyle(DrariVio.Z110A.V1_00.CXpStyle* a)
        {
            for (int i = 0; i < 8; i++)
            {
                DrariVio.Z110A.V1_00.SXTrkParams* trackParams = (DrariVio.Z110A.V1_00.SXTrkParams*)((int)a + i * 20);
                atlu(trackParams);
            }

            for (int i = 0; i < 4; i++)
            {
                DrariVio.Z110A.V1_00.SPad* pad = (DrariVio.Z110A.V1_00.SPad*)((int)a + 160 + i * 10);
                atjk(pad);
            }

            ResetXpStyle(a);
            return a;
        }

        /// <summary>
        /// Re-runs atlu on all eight track blocks and atjl on all four pads. It touches no other
        /// bytes of the object.
        /// </summary>
        internal unsafe static void ResetXpStyle(DrariVio.Z110A.V1_00.CXpStyle* a)
        {
            uint i;
            for (i = 0; i < 8; i++)
            {
                DrariVio.Z110A.V1_00.SXTrkParams* trackParams = (DrariVio.Z110A.V1_00.SXTrkParams*)((byte*)a + i * 20);
                atlu(trackParams);
            }

            for (i = 0; i < 4; i++)
            {
                DrariVio.Z110A.V1_00.SPad* pad = (DrariVio.Z110A.V1_00.SPad*)((byte*)a + 160 + i * 10);
                atjl(pad);
            }
        }

        /// <summary>
        /// Runs afee on the object first, then frees its memory with delete only when bit 0 of A_0
        /// is set. For example, A_0 = 1 or 3 frees it, while 0 or 2 does not. The pointer is
        /// returned either way, so when the bit was set the caller must not dereference the result.
        /// </summary>
        internal unsafe static void* DeletePerformanceData(DrariVio.Z110A.V1_00.XFoMan.CPerformanceData* a, uint A_0)
        {
            afee(a);
            if ((A_0 & 1) != 0)
            {
                delete(a);
            }

            return a;
        }

        /// <summary>
        /// Passes the address four bytes into the object, where its data part begins, to atee.
        /// </summary>
        internal unsafe static void DestroyPStyle(DrariVio.Z110A.V1_00.XFoMan.CPStyle* a)
        {
            atee((DrariVio.Z110A.V1_00.XFoMan.CPStyle.SPStyleData*)((int)a + 4));
        }

        /// <summary>
        /// Here the data part starts at offset 0, so the object pointer itself goes to afej.
        /// </summary>
        internal unsafe static void DestroyPSong(DrariVio.Z110A.V1_00.XFoMan.CPSong* a)
        {
            afej((DrariVio.Z110A.V1_00.XFoMan.CPSong.SPSongData*)a);
        }

        internal unsafe static DrariVio.Librarian.SingleResourceStorage* ClonePerformanceStorage(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            SingleStylePerfStorage* storage = (SingleStylePerfStorage*)@new(72u);
            // This flag is set only after afea returns, so it stays false exactly when
            // construction threw.
            bool constructed = false;
            SingleStylePerfStorage* result;
            try
            {
                result = storage != null ? afea(storage, a) : null;
                constructed = true;
            }
            finally
            {
                // Freeing here prevents a leak of the raw 72 bytes when the constructor fails
                // partway.
                if (!constructed)
                {
                    delete(storage);
                }
            }

            return (SingleResourceStorage*)result;
        }

        /// <summary>
        /// Returns null for a null source, an item kind other than 1 or 7, or a missing chunk. With
        /// no load context, it builds storage around the source's black box. Otherwise it
        /// dispatches on the chunk version and the product version, and any unlisted pair yields
        /// null.
        /// </summary>
        internal unsafe static DrariVio.Librarian.SingleStylePerfStorage* LoadPerformanceStorage(DrariVio.Librarian.ChunkedFileReaderItem* pSource, DrariVio.Librarian.CProductVersion* pLoadContext)
        {
            if (pSource == null)
            {
                return null;
            }

            // The kind byte at offset 28 must be 1 or 7. Every other value is rejected before any
            // chunk work is done.
            byte itemKind = *(byte*)((int)pSource + 28);
            if (itemKind != 1)
            {
                if (itemKind != 7)
                {
                    return null;
                }
            }

            // adzw must return a chunk. Without one, no version byte can be read, so the method
            // returns null.
            CChunk* chunk = adzw(pSource);
            if (chunk == null)
            {
                return null;
            }

            SingleStylePerfStorage* result = null;
            // Without a context there is no product version to match, so the only option is to
            // wrap the raw black box. If adps returns null, the result is null.
            if (pLoadContext == null)
            {
                // Uses the same allocate, construct and free-on-throw pattern as
                // ClonePerformanceStorage, but calls the afea overload that takes the source and
                // the black box.
                BlackBoxStorage* blackBox = adps(pSource);
                if (blackBox != null)
                {
                    SingleStylePerfStorage* storage = (SingleStylePerfStorage*)@new(72u);
                    bool constructed = false;
                    SingleStylePerfStorage* created;
                    try
                    {
                        created = storage != null ? afea(storage, pSource, blackBox) : null;
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            delete(storage);
                        }
                    }

                    result = created;
                }

                return result;
            }

            // The product version is the int at offset 148, which the version helpers below also
            // read. The chunk version is the byte at offset 17.
            int productVersion = *(int*)((int)pLoadContext + 148);
            byte chunkVersion = *(byte*)((int)chunk + 17);
            // Chunk version 2 is read only for product version 3. For example, chunk 2 with
            // product 2 returns null.
            if (chunkVersion == 2)
            {
                if (productVersion == 3)
                {
                    result = afes(pSource, pLoadContext);
                }
            }
            else if (chunkVersion == 1)
            {
                // Chunk version 1 maps products 3, 2 and 1 to afes, afet and afeu. Any other
                // product value returns null.
                if (productVersion == 3)
                {
                    result = afes(pSource, pLoadContext);
                }
                else if (productVersion == 2)
                {
                    result = afet(pSource, pLoadContext);
                }
                else if (productVersion == 1)
                {
                    result = afeu(pSource, pLoadContext);
                }
            }
            else if (chunkVersion == 0)
            {
                // Chunk version 0 maps products 3, 2 and 1 to afev, afey and afez. Only this chunk
                // version falls back to the black box for other products. Chunk versions of 3 or
                // more match no branch and return null.
                if (productVersion == 3)
                {
                    result = afev(pSource, pLoadContext);
                }
                else if (productVersion == 2)
                {
                    result = afey(pSource, pLoadContext);
                }
                else if (productVersion == 1)
                {
                    result = afez(pSource, pLoadContext);
                }
                else
                {
                    // This is the same black box fallback as the no-context path. It yields null
                    // when adps finds no black box.
                    BlackBoxStorage* blackBox = adps(pSource);
                    if (blackBox != null)
                    {
                        SingleStylePerfStorage* storage = (SingleStylePerfStorage*)@new(72u);
                        bool constructed = false;
                        SingleStylePerfStorage* created;
                        try
                        {
                            created = storage != null ? afea(storage, pSource, blackBox) : null;
                            constructed = true;
                        }
                        finally
                        {
                            if (!constructed)
                            {
                                delete(storage);
                            }
                        }

                        result = created;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true only when the pointer is non-null and the product version at offset 148 is
        /// nonzero.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool IsVersionKnown(DrariVio.Librarian.CProductVersion* pVer)
        {
            if (pVer == null)
            {
                return 0 != 0;
            }

            return (*(int*)((int)pVer + 148) != 0 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Uses exactly the same test as IsVersionKnown, so the two always agree.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool IsVersionSupported(DrariVio.Librarian.CProductVersion* pVer)
        {
            if (pVer == null)
            {
                return 0 != 0;
            }

            return (*(int*)((int)pVer + 148) != 0 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Returns 16 for any argument, including null.
        /// </summary>
        internal static unsafe int GetPerformanceSlotCount(DrariVio.Librarian.CProductVersion* pVer)
        {
            return 16;
        }

        /// <summary>
        /// With a null pointer or a product version below 3, the range is 30 to 250. A version of 3
        /// or more raises the maximum to 300. For example, version 2 gives 30 to 250. Both output
        /// pointers must be valid, because they are written on every path.
        /// </summary>
        internal static unsafe void GetTempoRange(DrariVio.Librarian.CProductVersion* pVer, int* rMin, int* rMax)
        {
            if (pVer == null)
            {
                *rMin = 30;
                *rMax = 250;
                return;
            }

            if (*(int*)((int)pVer + 148) >= 3)
            {
                *rMin = 30;
                *rMax = 300;
            }
            else
            {
                *rMin = 30;
                *rMax = 250;
            }
        }

        /// <summary>
        /// Sets bytes 2 to 4 to all ones, which is 255 and stored as -1 in an sbyte. It then zeros
        /// the three ints of the std.aux block that starts at offset 8. DestroyResourceInfo later
        /// hands that block to afiy.
        /// </summary>
        internal unsafe static DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo* ConstructResourceInfo(DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo* a)
        {
            sbyte* triplet = (sbyte*)((int)a + 2);
            *triplet = unchecked((sbyte)(255));
            *(triplet + 1) = unchecked((sbyte)(255));
            *(triplet + 2) = unchecked((sbyte)(255));
            // Offset 2 + 6 is byte 8, so the aux block covers bytes 8 to 19. The zeroing is the
            // same as ConstructAux.
            std.aux* aux1 = (std.aux*)((int)a + 2 + 6);
            *(int*)((int)aux1 + 0) = (int)(0);
            *(int*)((int)aux1 + 4) = (int)(0);
            *(int*)((int)aux1 + 8) = (int)(0);
            return a;
        }

        /// <summary>
        /// Releases the aux block at byte 8 that ConstructResourceInfo zeroed. Both methods must
        /// keep using the same offset.
        /// </summary>
        internal unsafe static void DestroyResourceInfo(DrariVio.Z110A.V1_00.COldPerformancesChunkReader.TResourceInfo* a)
        {
            afiy((std.aux*)((int)a + 2 + 6));
        }

        /// <summary>
        /// Scans the context's banks in index order. For the first bank whose inclusive range from
        /// acuz to acva contains the bank byte, it rewrites the byte by subtracting acvc and
        /// returns true. If no bank matches, or the context is null, it returns false and leaves
        /// the byte unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool ConvertStyleBank(byte* rStyleBank, DrariVio.Librarian.CProductVersion* pContext)
        {
            if (pContext == null)
            {
                return 0 != 0;
            }

            // The count is the difference between the ints at offsets 60 and 56, divided by 4 by
            // the right shift. For example, values 1000 and 1012 give 3 banks.
            int bankCount = (*(int*)((int)pContext + 56 + 4) - *(int*)((int)pContext + 56)) >> 2;
            for (int i = 0; i < bankCount; i++)
            {
                CBank* bank = yjs(pContext, (uint)i);
                // For example, a byte of 20 with bounds 16 to 31 and acvc 16 becomes 4. The result
                // is stored back as a single byte, so only the low 8 bits are kept.
                if (*rStyleBank >= acuz(bank))
                {
                    if (*rStyleBank <= acva(bank))
                    {
                        *(sbyte*)rStyleBank = (sbyte)(*rStyleBank - acvc(bank));
                        return 1 != 0;
                    }
                }
            }

            return 0 != 0;
        }

        /// <summary>
        /// The zero test runs before the switch. Zero therefore yields 2 even if an enum member has
        /// that value. K1ME and K2ME yield 256, and any other value yields 512.
        /// </summary>
        internal static ushort GetInternalVersionNumber(SingleStylePerfStorage.EInternalVersion V)
        {
            if (V == 0)
            {
                return 2;
            }

            switch (V)
            {
                case SingleStylePerfStorage.EInternalVersion.K1ME:
                    return 256;

                case SingleStylePerfStorage.EInternalVersion.K2ME:
                    return 256;

                default:
                    return 512;
            }
        }

        /// <summary>
        /// Only releases 2 and 3 count as supported. Every other value, including 0 and 1, returns
        /// false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsSupportedRelease(ushort VerRel)
        {
            var isSupported = VerRel == 2 || VerRel == 3;
            return isSupported;
        }

        /// <summary>
        /// The storage is passed to abzv as its SingleResourceStorage base, so the bank is assigned
        /// through the base type's handling.
        /// </summary>
        internal unsafe static void AssignBank(DrariVio.Librarian.SingleStylePerfStorage* a, DrariVio.Librarian.CBank* Target)
        {
            abzv((SingleResourceStorage*)a, Target);
        }

        /// <summary>
        /// Compatible means the int at offset 52 of the storage is no greater than the target's
        /// product version at offset 148. For example, storage 2 against target 3 is true, and 3
        /// against 2 is false. A null target is always false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool IsCompatibleWith(DrariVio.Librarian.SingleStylePerfStorage* a, DrariVio.Librarian.CProductVersion* pTarget)
        {
            if (pTarget == null)
            {
                return 0 != 0;
            }

            return (*(int*)((int)a + 52) <= *(int*)((int)pTarget + 148) ? 1 : 0) != 0;
        }

        /// <summary>
        /// Reads three consecutive bytes, in the order ID, version and release, from the first data
        /// block present. The byte offset depends on the layout: 39684 for offset 68, 36324 for 64,
        /// and 36312 for 60. When no block exists, it returns false and writes none of the outputs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool GetPerformanceId(DrariVio.Librarian.SingleStylePerfStorage* a, byte* rID, byte* rVersion, byte* rRelease)
        {
            uint latestData;
            if ((latestData = (uint)(*(int*)((int)a + 68))) != 0)
            {
                *rID = *(byte*)((int)latestData + 39684);
                *rVersion = *(byte*)((int)latestData + 39685);
                *rRelease = *(byte*)((int)latestData + 39686);
                return 1 != 0;
            }

            uint middleData;
            if ((middleData = (uint)(*(int*)((int)a + 64))) != 0)
            {
                *rID = *(byte*)((int)middleData + 36324);
                *rVersion = *(byte*)((int)middleData + 36325);
                *rRelease = *(byte*)((int)middleData + 36326);
                return 1 != 0;
            }

            uint oldestData;
            if ((oldestData = (uint)(*(int*)((int)a + 60))) != 0)
            {
                *rID = *(byte*)((int)oldestData + 36312);
                *rVersion = *(byte*)((int)oldestData + 36313);
                *rRelease = *(byte*)((int)oldestData + 36314);
                return 1 != 0;
            }

            return 0 != 0;
        }

        /// <summary>
        /// True only when the data pointer at offset 68 is set. The pointers at 64 and 60 are
        /// ignored here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool IsLatestFormat(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            return (*(int*)((int)a + 68) != 0 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Only the layout at offset 68 carries a triplet, which apmk copies from 96 bytes into
        /// that block. Storage in the other layouts returns false and leaves rOut untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool GetTriplet(DrariVio.Librarian.SingleStylePerfStorage* a, CSerializableTriplet* rOut)
        {
            uint latestData;
            if ((latestData = (uint)(*(int*)((int)a + 68))) != 0)
            {
                apmk(rOut, latestData + 96u);
                return 1 != 0;
            }

            return 0 != 0;
        }

        /// <summary>
        /// True when either of the two newer data pointers, at 64 or 68, is set. Storage holding
        /// only the block at offset 60 returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool HasExtendedFormat(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            return (*(int*)((int)a + 64) != 0 || *(int*)((int)a + 68) != 0 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Only storage with data at offset 68 allows up to 300. The other three branches all give
        /// 30 to 250, which matches the product-version overload above for versions below 3.
        /// </summary>
        internal unsafe static void GetTempoRange(DrariVio.Librarian.SingleStylePerfStorage* a, int* rMin, int* rMax)
        {
            if (*(int*)((int)a + 68) != 0)
            {
                *rMin = 30;
                *rMax = 300;
            }
            else if (*(int*)((int)a + 64) != 0)
            {
                *rMin = 30;
                *rMax = 250;
            }
            else if (*(int*)((int)a + 60) != 0)
            {
                *rMin = 30;
                *rMax = 250;
            }
            else
            {
                *rMin = 30;
                *rMax = 250;
            }
        }

        /// <summary>
        /// Uses the same maximum as GetTempoRange and raises values below 30 to 30. For example, 20
        /// becomes 30. With data at offset 68, 320 becomes 300. Without it, 280 becomes 250, and
        /// 120 is left unchanged.
        /// </summary>
        internal unsafe static void ClampTempo(DrariVio.Librarian.SingleStylePerfStorage* a, int* rTempo)
        {
            int maxTempo = 250;
            if (*(int*)((int)a + 68) != 0)
            {
                maxTempo = 300;
            }
            else if (*(int*)((int)a + 64) != 0)
            {
                maxTempo = 250;
            }
            else
            {
                maxTempo = 250;
            }

            int tmp = *rTempo;
            if (tmp >= 30)
            {
                if (tmp > maxTempo)
                {
                    *rTempo = maxTempo;
                }
            }
            else
            {
                *rTempo = 30;
            }
        }

        /// <summary>
        /// Returns a pointer to eight wrap bytes inside the active data block, at offset 34 in the
        /// newest layout and 33 in the other two. It returns null and a count of 0 when the storage
        /// holds no data.
        /// </summary>
        internal unsafe static void GetWraps(DrariVio.Librarian.SingleStylePerfStorage* a, byte** raWraps, int* rNumItems)
        {
            uint latestData;
            if ((latestData = (uint)(*(int*)((int)a + 68))) != 0)
            {
                *(int*)raWraps = (int)latestData + 34;
                *rNumItems = 8;
            }
            else
            {
                uint middleData;
                if ((middleData = (uint)(*(int*)((int)a + 64))) != 0)
                {
                    *(int*)raWraps = (int)middleData + 33;
                    *rNumItems = 8;
                }
                else
                {
                    uint oldestData;
                    if ((oldestData = (uint)(*(int*)((int)a + 60))) != 0)
                    {
                        *(int*)raWraps = (int)oldestData + 33;
                        *rNumItems = 8;
                    }
                    else
                    {
                        *(int*)raWraps = (int)0;
                        *rNumItems = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The limits are the eight bytes right after the wraps. They start at 42, which is 34 + 8,
        /// in the newest layout and at 41, which is 33 + 8, in the other two. Storage with no data
        /// gives null and 0.
        /// </summary>
        internal unsafe static void GetLimits(DrariVio.Librarian.SingleStylePerfStorage* a, byte** raLimits, int* rNumItems)
        {
            uint latestData;
            if ((latestData = (uint)(*(int*)((int)a + 68))) != 0)
            {
                *(int*)raLimits = (int)latestData + 42;
                *rNumItems = 8;
            }
            else
            {
                uint middleData;
                if ((middleData = (uint)(*(int*)((int)a + 64))) != 0)
                {
                    *(int*)raLimits = (int)middleData + 41;
                    *rNumItems = 8;
                }
                else
                {
                    uint oldestData;
                    if ((oldestData = (uint)(*(int*)((int)a + 60))) != 0)
                    {
                        *(int*)raLimits = (int)oldestData + 41;
                        *rNumItems = 8;
                    }
                    else
                    {
                        *(int*)raLimits = (int)0;
                        *rNumItems = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Any of the three data pointers gives 15. Storage with no data gives 0.
        /// </summary>
        internal unsafe static int GetMaxChannelIndex(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            if (*(int*)((int)a + 68) != 0)
            {
                return 15;
            }
            else if (*(int*)((int)a + 64) != 0)
            {
                return 15;
            }
            else if (*(int*)((int)a + 60) == 0)
            {
                return 0;
            }
            else
            {
                return 15;
            }
        }

        /// <summary>
        /// True when any of the three data pointers is set. The checks run in the same order as the
        /// other accessors.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool HasPerformanceData(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            if (*(int*)((int)a + 68) != 0)
            {
                return 1 != 0;
            }
            else if (*(int*)((int)a + 64) != 0)
            {
                return 1 != 0;
            }
            else if (*(int*)((int)a + 60) != 0)
            {
                return 1 != 0;
            }
            else
            {
                return 0 != 0;
            }
        }

        /// <summary>
        /// Uses the kind byte at offset 28, the same byte LoadPerformanceStorage checks. Kind 1
        /// gives 4, kind 7 gives 0, and any other kind gives -1. With GetLastSTSIndex, this makes
        /// the inclusive ranges 4..4, 0..3 and -1..-1.
        /// </summary>
        internal unsafe static int GetFirstSTSIndex(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            byte itemKind = *(byte*)((int)a + 28);
            if (itemKind == 1)
            {
                return 4;
            }

            int firstIndex = 0;
            if (itemKind != 7)
            {
                // Bitwise NOT of 0 is -1, the value returned for kinds other than 1 and 7.
                firstIndex = ~firstIndex;
            }

            return firstIndex;
        }

        /// <summary>
        /// Pairs with GetFirstSTSIndex. Kind 7 ends at 3, so it has four valid indices, which
        /// matches GetSTSCount.
        /// </summary>
        internal unsafe static int GetLastSTSIndex(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            byte itemKind = *(byte*)((int)a + 28);
            if (itemKind == 1)
            {
                return 4;
            }
            else if (itemKind != 7)
            {
                return -1;
            }
            else
            {
                return 3;
            }
        }

        /// <summary>
        /// Both indices must fall in the ranges given by GetFirstSTSIndex and GetLastSTSIndex for
        /// each object's kind, and the source must not be null. The newest layout present in the
        /// destination picks the copy routine, and the source must have that same layout, or the
        /// method returns false. After a successful copy, acai runs on the destination.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool CopySTS(DrariVio.Librarian.SingleStylePerfStorage* a, int DestSTSIndex, DrariVio.Librarian.SingleStylePerfStorage* pSourcePerf, int SourceSTSIndex)
        {
            byte destKind = *(byte*)((int)a + 28);
            // This repeats GetFirstSTSIndex and GetLastSTSIndex inline. If those rules change,
            // these four expressions must change with them.
            int destFirst = destKind == 1 ? 4 : (destKind != 7 ? -1 : 0);
            if (DestSTSIndex >= destFirst)
            {
                int destLast = destKind == 1 ? 4 : (destKind != 7 ? -1 : 3);
                if (DestSTSIndex <= destLast)
                {
                    if (pSourcePerf == null)
                    {
                        return 0 != 0;
                    }

                    byte sourceKind = *(byte*)((int)pSourcePerf + 28);
                    int sourceFirst = sourceKind == 1 ? 4 : (sourceKind != 7 ? -1 : 0);
                    if (SourceSTSIndex >= sourceFirst)
                    {
                        int sourceLast = sourceKind == 1 ? 4 : (sourceKind != 7 ? -1 : 3);
                        if (SourceSTSIndex <= sourceLast)
                        {
                            uint destLatest;
                            if ((destLatest = (uint)(*(int*)((int)a + 68))) != 0)
                            {
                                uint sourceLatest;
                                if ((sourceLatest = (uint)(*(int*)((int)pSourcePerf + 68))) == 0)
                                {
                                    return 0 != 0;
                                }

                                // Each entry in the newest layout is 1664 bytes and starts 3072
                                // bytes into the data. For example, index 2 starts at 3072 + 3328
                                // = 6400.
                                atgu((int)destLatest + (byte)DestSTSIndex * 1664 + 3072, (int)sourceLatest + (byte)SourceSTSIndex * 1664 + 3072);
                                // acai runs only after a copy has been made. No failed path
                                // reaches it.
                                acai((SingleResourceStorage*)a);
                                return 1 != 0;
                            }

                            uint destMiddle;
                            if ((destMiddle = (uint)(*(int*)((int)a + 64))) != 0)
                            {
                                uint sourceMiddle;
                                if ((sourceMiddle = (uint)(*(int*)((int)pSourcePerf + 64))) == 0)
                                {
                                    return 0 != 0;
                                }

                                // Entries in the middle layout are 1568 bytes starting at offset
                                // 2688. For example, index 1 starts at 4256.
                                ashs((int)destMiddle + (byte)DestSTSIndex * 1568 + 2688, (int)sourceMiddle + (byte)SourceSTSIndex * 1568 + 2688);
                                acai((SingleResourceStorage*)a);
                                return 1 != 0;
                            }

                            uint destOldest;
                            if ((destOldest = (uint)(*(int*)((int)a + 60))) != 0)
                            {
                                uint sourceOldest;
                                if ((sourceOldest = (uint)(*(int*)((int)pSourcePerf + 60))) == 0)
                                {
                                    return 0 != 0;
                                }

                                // Entries in the oldest layout are also 1568 bytes, but they start
                                // at 2676, twelve bytes earlier than in the middle layout.
                                ayxg((DrariVio.Z102A.V1_11.XFoMan.CPRealT.SPRealTData*)((int)destOldest + (byte)DestSTSIndex * 1568 + 2676), (DrariVio.Z102A.V1_11.XFoMan.CPRealT.SPRealTData*)((int)sourceOldest + (byte)SourceSTSIndex * 1568 + 2676));
                                acai((SingleResourceStorage*)a);
                                return 1 != 0;
                            }

                            return 0 != 0;
                        }
                    }

                    return 0 != 0;
                }
            }

            return 0 != 0;
        }

        /// <summary>
        /// Returns 16 whatever the storage holds, the same as the product-version overload.
        /// </summary>
        internal unsafe static int GetPerformanceSlotCount(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            return 16;
        }

        /// <summary>
        /// Any data block gives 4. Storage with no data gives 0.
        /// </summary>
        internal unsafe static int GetSTSCount(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            if (*(int*)((int)a + 68) != 0)
            {
                return 4;
            }
            else if (*(int*)((int)a + 64) != 0)
            {
                return 4;
            }
            else if (*(int*)((int)a + 60) == 0)
            {
                return 0;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// Any data block gives 8 tracks. Storage with no data gives 0.
        /// </summary>
        internal unsafe static int GetTrackCount(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            if (*(int*)((int)a + 68) != 0)
            {
                return 8;
            }
            else if (*(int*)((int)a + 64) != 0)
            {
                return 8;
            }
            else if (*(int*)((int)a + 60) == 0)
            {
                return 0;
            }
            else
            {
                return 8;
            }
        }

        /// <summary>
        /// Checks that 0 &lt;= iTrack &lt; the track count from GetTrackCount, then reads an int
        /// from the track's block in the active layout. Negative indices, indices of 8 or more, and
        /// storage with no data all return false without writing rPackedPC.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool GetTrackProgramChange(DrariVio.Librarian.SingleStylePerfStorage* a, int iTrack, uint* rPackedPC)
        {
            if (iTrack >= 0)
            {
                int trackCount;
                uint latestData = (uint)(*(int*)((int)a + 68));
                if (latestData != 0)
                {
                    trackCount = 8;
                }
                else if (*(int*)((int)a + 64) != 0)
                {
                    trackCount = 8;
                }
                else if (*(int*)((int)a + 60) == 0)
                {
                    trackCount = 0;
                }
                else
                {
                    trackCount = 8;
                }

                // Since the track count is at most 8, passing this test also means iTrack < 8, so
                // the pointer below is always computed from the index.
                if (iTrack < trackCount)
                {
                    if (latestData != 0)
                    {
                        byte* trackParams;
                        if (iTrack >= 8)
                        {
                            trackParams = null;
                        }
                        else
                        {
                            // Track blocks are 260 bytes starting at 788, and the packed value
                            // sits 12 bytes in. For example, track 3 starts at 788 + 780 = 1568
                            // and is read at 1580.
                            trackParams = (byte*)((int)latestData + iTrack * 260 + 788);
                        }

                        *(int*)rPackedPC = *(int*)(trackParams + 12);
                        return 1 != 0;
                    }

                    uint middleData;
                    if ((middleData = (uint)(*(int*)((int)a + 64))) != 0)
                    {
                        byte* trackParams;
                        if (iTrack >= 8)
                        {
                            trackParams = null;
                        }
                        else
                        {
                            // Track blocks in the middle layout are 240 bytes starting at 716, and
                            // the packed value sits 8 bytes in. For example, track 1 is read at
                            // 716 + 240 + 8 = 964.
                            trackParams = (byte*)((int)middleData + iTrack * 240 + 716);
                        }

                        *(int*)rPackedPC = *(int*)(trackParams + 8);
                        return 1 != 0;
                    }

                    uint oldestData;
                    if ((oldestData = (uint)(*(int*)((int)a + 60))) != 0)
                    {
                        byte* trackParams;
                        if (iTrack >= 8)
                        {
                            trackParams = null;
                        }
                        else
                        {
                            // The oldest layout uses the same 240-byte blocks, but they start at
                            // 704, twelve bytes earlier than in the middle layout.
                            trackParams = (byte*)((int)oldestData + iTrack * 240 + 704);
                        }

                        *(int*)rPackedPC = *(int*)(trackParams + 8);
                        return 1 != 0;
                    }

                    return 0 != 0;
                }
            }

            return 0 != 0;
        }

        /// <summary>
        /// Any data block gives 4 pads. Storage with no data gives 0.
        /// </summary>
        internal unsafe static int GetPadCount(DrariVio.Librarian.SingleStylePerfStorage* a)
        {
            if (*(int*)((int)a + 68) != 0)
            {
                return 4;
            }
            else if (*(int*)((int)a + 64) != 0)
            {
                return 4;
            }
            else if (*(int*)((int)a + 60) == 0)
            {
                return 0;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// Zeros the 12 bytes that make up the aux block. ConstructResourceInfo does the same for
        /// its embedded block.
        /// </summary>
        internal unsafe static std.aux* ConstructAux(std.aux* a)
        {
            *(int*)((int)a + 0) = (int)(0);
            *(int*)((int)a + 4) = (int)(0);
            *(int*)((int)a + 8) = (int)(0);
            return a;
        }

        /// <summary>
        /// Pairs with ConstructAux by passing the block to afiy, the same call DestroyResourceInfo
        /// makes.
        /// </summary>
        internal unsafe static void DestroyAux(std.aux* a)
        {
            afiy(a);
        }
    }
}
