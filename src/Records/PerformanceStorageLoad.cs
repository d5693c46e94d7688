// The performance storage (SingleStylePerfStorage, 72 bytes): the item kind at 28, the product
// version at 52, a black-box copy of the chunk at 56 and one pointer per record layout: the
// oldest (Z102A) at 60, the middle (Z104A) at 64 and the newest (Z110A) at 68.
using Z104Fo = DrariVio.Z104A.V1_00.XFoMan;
using Z110Fo = DrariVio.Z110A.V1_00.XFoMan;

namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        private const uint knOldestPerformanceSize = 36316u;
        private const uint knMiddlePerformanceSize = 36328u;
        private const uint knNewestPerformanceSize = 39688u;

        private static unsafe void CopyStorageBytes(byte* target, byte* source, uint count)
        {
            for (uint i = 0u; i < count; i++)
            {
                target[i] = source[i];
            }
        }

        private static unsafe void InitPerfStorage(SingleStylePerfStorage* storage, ChunkedFileReaderItem* pSource)
        {
            byte* b = (byte*)storage;
            for (int i = 0; i < 72; i++)
            {
                b[i] = 0;
            }
            b[28] = *((byte*)pSource + 28);
        }

        /// <summary>
        /// Copy of a performance storage: the same fields, with each loaded layout copied into a
        /// block of its own.
        /// </summary>
        internal static unsafe SingleStylePerfStorage* afea(SingleStylePerfStorage* storage, SingleStylePerfStorage* source)
        {
            byte* b = (byte*)storage;
            byte* s = (byte*)source;
            CopyStorageBytes(b, s, 72u);
            if (*(int*)(s + 60) != 0)
            {
                byte* data = (byte*)@new(knOldestPerformanceSize);
                CopyStorageBytes(data, (byte*)*(int*)(s + 60), knOldestPerformanceSize);
                *(int*)(b + 60) = (int)data;
            }
            if (*(int*)(s + 64) != 0)
            {
                byte* data = (byte*)@new(knMiddlePerformanceSize);
                asmf((Z104Fo.CPerformanceData*)data);
                asmk((Z104Fo.CPerformanceData*)data, (Z104Fo.CPerformanceData*)*(int*)(s + 64));
                *(int*)(b + 64) = (int)data;
            }
            if (*(int*)(s + 68) != 0)
            {
                byte* data = (byte*)@new(knNewestPerformanceSize);
                CopyStorageBytes(data, (byte*)*(int*)(s + 68), knNewestPerformanceSize);
                *(int*)(b + 68) = (int)data;
            }
            return storage;
        }

        /// <summary>
        /// A storage that keeps the chunk only as a black box: no layout is loaded.
        /// </summary>
        internal static unsafe SingleStylePerfStorage* afea(SingleStylePerfStorage* storage, ChunkedFileReaderItem* pSource, BlackBoxStorage* blackBox)
        {
            InitPerfStorage(storage, pSource);
            *(int*)((byte*)storage + 56) = (int)blackBox;
            return storage;
        }

        /// <summary>
        /// Reads the item's chunk payload into a block of uSize bytes; null when the chunk is
        /// missing or shorter than the record.
        /// </summary>
        private static unsafe byte* ReadPerformanceChunk(ChunkedFileReaderItem* pSource, uint uSize)
        {
            CChunk* chunk = adzw(pSource);
            if (chunk == null || vxm((CChunkBase*)chunk) < uSize)
            {
                return null;
            }
            byte* data = (byte*)@new(uSize);
            if (vyx((CChunkBase*)chunk, data, uSize) != uSize)
            {
                delete(data);
                return null;
            }
            return data;
        }

        private static unsafe SingleStylePerfStorage* LoadPerfLayout(ChunkedFileReaderItem* pSource, CProductVersion* pLoadContext, int layoutOffset, uint uSize)
        {
            byte* data = ReadPerformanceChunk(pSource, uSize);
            if (data == null)
            {
                return null;
            }
            SingleStylePerfStorage* storage = (SingleStylePerfStorage*)@new(72u);
            InitPerfStorage(storage, pSource);
            *(int*)((byte*)storage + 52) = *(int*)((byte*)pLoadContext + 148);
            *(int*)((byte*)storage + layoutOffset) = (int)data;
            return storage;
        }

        // Product version 3 keeps the newest layout, 2 the middle one and 1 the oldest one. A
        // version-0 chunk has the bytes of version 1; in the newest layout its style data (at 180)
        // and its five real-time records (1664 bytes apart from 3072) are then brought up to date
        // as StyleDataReadChunk and athb bring up a version-0 record (README).
        internal static unsafe SingleStylePerfStorage* afes(ChunkedFileReaderItem* pSource, CProductVersion* pLoadContext) { return LoadPerfLayout(pSource, pLoadContext, 68, knNewestPerformanceSize); }
        internal static unsafe SingleStylePerfStorage* afet(ChunkedFileReaderItem* pSource, CProductVersion* pLoadContext) { return LoadPerfLayout(pSource, pLoadContext, 64, knMiddlePerformanceSize); }
        internal static unsafe SingleStylePerfStorage* afeu(ChunkedFileReaderItem* pSource, CProductVersion* pLoadContext) { return LoadPerfLayout(pSource, pLoadContext, 60, knOldestPerformanceSize); }
        internal static unsafe SingleStylePerfStorage* afev(ChunkedFileReaderItem* pSource, CProductVersion* pLoadContext)
        {
            SingleStylePerfStorage* storage = afes(pSource, pLoadContext);
            if (storage != null)
            {
                byte* data = (byte*)*(int*)((byte*)storage + 68);
                atuc((Z110Fo.STrackParams*)(data + 180 + 608), 4u, 8u);
                atud((Z110Fo.STrackParams*)(data + 180 + 608), 4u, 8u);
                data[180 + 2876] = kpf;
                for (byte* realTime = data + 3072; realTime < data + 3072 + 5 * 1664; realTime += 1664)
                {
                    atuc((Z110Fo.STrackParams*)(realTime + 556), 0u, 4u);
                    atud((Z110Fo.STrackParams*)(realTime + 556), 0u, 4u);
                    realTime[1656] = kqb;
                }
            }
            return storage;
        }
        internal static unsafe SingleStylePerfStorage* afey(ChunkedFileReaderItem* pSource, CProductVersion* pLoadContext) { return LoadPerfLayout(pSource, pLoadContext, 64, knMiddlePerformanceSize); }
        internal static unsafe SingleStylePerfStorage* afez(ChunkedFileReaderItem* pSource, CProductVersion* pLoadContext) { return LoadPerfLayout(pSource, pLoadContext, 60, knOldestPerformanceSize); }

        /// <summary>
        /// Bank i of the product's bank list (begin pointer at 56).
        /// </summary>
        internal static unsafe CBank* yjs(CProductVersion* pContext, uint i)
        {
            return ((CBank**)*(int*)((byte*)pContext + 56))[i];
        }

        /// <summary>
        /// Last primary bank of the bank (the range starts at 516, see GetPrimaryCapacity).
        /// </summary>
        internal static unsafe int acva(CBank* bank) { return *(int*)((byte*)bank + 520); }

        /// <summary>
        /// First primary bank, the base that bank numbers inside the range are counted from.
        /// </summary>
        internal static unsafe int acvc(CBank* bank) { return *(int*)((byte*)bank + 516); }
    }
}
