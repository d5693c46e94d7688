using DrariVio.Librarian;
using DrariVio.Stash;

// Triplet remap of a performance handle (a SingleStylePerfStorage), the sibling of the
// program-change remap afit in PerformanceHandle.cs. Triplets (family, bank, position; 3 bytes,
// first byte 255 when unset) stand in each record layout at:
//   the six performance triplets at 0..17 of the data (asmk, atmt copy them),
//   the four 17-byte pads of the style data (a triplet at the start of each pad: asrr/AssignPad),
//     style data at 180 / 112 / 100 with its pads at 540 / 536 / 536 (atef, SPStyleData_Copy),
//   the four pads of each single-touch setting, 17 bytes apart from 456 of the block (ashs,
//     RealTimeDataAssign).
// A remap table element is 32 bytes: source triplet at 0, target triplet at 3 (see
// ConstructRemapElement).
internal partial class Module1
{
    private const int knTripletRemapElementSize = 32;

    /// <summary>
    /// Replaces every triplet of the performance that the table maps from (element bytes 0..2)
    /// with its target (bytes 3..5), and returns how many were replaced.
    /// </summary>
    internal static unsafe int afiu(uint target, CTripletRemapTable* RemapTable)
    {
        SingleStylePerfStorage* storage = (SingleStylePerfStorage*)target;
        if (RemapTable == null || !GetPerfLayout(target, out byte* data, out _, out _, out int stsStart, out int stsStride))
        {
            return 0;
        }
        int stylePads = *(int*)((byte*)target + 68) != 0 ? 180 + 540 : (*(int*)((byte*)target + 64) != 0 ? 112 + 536 : 100 + 536);
        int count = 0;
        for (int i = 0; i < 6; i++)
        {
            count += RemapTriplet(data + i * 3, RemapTable);
        }
        for (int i = 0; i < 4; i++)
        {
            count += RemapTriplet(data + stylePads + i * 17, RemapTable);
        }
        int first = GetFirstSTSIndex(storage);
        int last = GetLastSTSIndex(storage);
        for (int sts = first; sts >= 0 && sts <= last; sts++)
        {
            byte* block = data + stsStart + sts * stsStride;
            for (int i = 0; i < 4; i++)
            {
                count += RemapTriplet(block + 456 + i * 17, RemapTable);
            }
        }
        if (count != 0)
        {
            acai((SingleResourceStorage*)target);
        }
        return count;
    }

    /// <summary>
    /// An unset triplet (first byte 255) is never matched, and an unset target never overwrites
    /// the stored one, as in the triplet setters (asmo).
    /// </summary>
    private static unsafe int RemapTriplet(byte* triplet, CTripletRemapTable* RemapTable)
    {
        if (triplet[0] == byte.MaxValue)
        {
            return 0;
        }
        byte* element = (byte*)*(int*)RemapTable;
        byte* end = (byte*)*(int*)((byte*)RemapTable + 4);
        for (; element != null && element < end; element += knTripletRemapElementSize)
        {
            if (element[0] == triplet[0] && element[1] == triplet[1] && element[2] == triplet[2])
            {
                if (element[3] == byte.MaxValue || (element[3] == triplet[0] && element[4] == triplet[1] && element[5] == triplet[2]))
                {
                    return 0;
                }
                triplet[0] = element[3];
                triplet[1] = element[4];
                triplet[2] = element[5];
                return 1;
            }
        }
        return 0;
    }
}
