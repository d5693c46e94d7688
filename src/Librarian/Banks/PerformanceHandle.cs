using DrariVio.Librarian;

// Members of the performance handle a song book entry keeps at 384 (a SingleStylePerfStorage).
// Each loaded record layout keeps the values at its own offsets (see DrariVio/Librarian/Module1.StylePerfStorage,
// Module1.Z102Z104Performance, Module1.Z104Z110Performance and Module1.Z104APerformanceSubRecords):
//   layout (pointer in the storage)  packed arrangement  master transpose  STS data      STS stride
//   newest Z110A (68)                20                  184 (style 180+4) 3072          1664
//   middle Z104A (64)                21 (arr 18 + 3)     112 (style 112)   2688          1568
//   oldest Z102A (60)                21 (arr 18 + 3)     100 (style 100)   2676          1568
// The packed arrangement starts with the style bank and position (255 each when unset, see afda).
// An STS (SPRealTData) starts with its general info: the name is the zero-ended text at 4, 33
// bytes with the terminator (bytes 4..36, see atya/asny), and its four tracks start at 556.
// The SET name and flag are those of the real-time record after the four STS (index 4).
internal partial class Module1
{
    private const int knSTSNameOffset = 4;
    private const int knSTSNameBytes = 33;
    private const int knSETRecordIndex = 4;
    private const int knSETFlagOffset = 40;

    /// <summary>
    /// The data of the newest loaded layout and the offsets of its fields; false for a storage that
    /// keeps only a black box.
    /// </summary>
    private static unsafe bool GetPerfLayout(uint handle, out byte* data, out int arrangement, out int transpose, out int stsStart, out int stsStride)
    {
        byte* storage = (byte*)handle;
        if ((data = (byte*)*(int*)(storage + 68)) != null)
        {
            arrangement = 20;
            transpose = 184;
            stsStart = 3072;
            stsStride = 1664;
            return true;
        }
        if ((data = (byte*)*(int*)(storage + 64)) != null)
        {
            arrangement = 21;
            transpose = 112;
            stsStart = 2688;
            stsStride = 1568;
            return true;
        }
        if ((data = (byte*)*(int*)(storage + 60)) != null)
        {
            arrangement = 21;
            transpose = 100;
            stsStart = 2676;
            stsStride = 1568;
            return true;
        }
        arrangement = transpose = stsStart = stsStride = 0;
        return false;
    }

    private static unsafe byte GetArrangementByte(uint handle, int index)
    {
        if (!GetPerfLayout(handle, out byte* data, out int arrangement, out _, out _, out _))
        {
            return byte.MaxValue;
        }
        return data[arrangement + index];
    }

    private static unsafe void SetArrangementByte(uint handle, int index, byte value)
    {
        if (GetPerfLayout(handle, out byte* data, out int arrangement, out _, out _, out _) && data[arrangement + index] != value)
        {
            data[arrangement + index] = value;
            acai((SingleResourceStorage*)handle);
        }
    }

    /// <summary>
    /// Style bank of the performance; 255 when no layout is loaded.
    /// </summary>
    internal static unsafe byte affq(uint handle)
    {
        return GetArrangementByte(handle, 0);
    }

    /// <summary>
    /// Style position of the performance; 255 when no layout is loaded.
    /// </summary>
    internal static unsafe byte affr(uint handle)
    {
        return GetArrangementByte(handle, 1);
    }

    internal static unsafe void affs(int handle, byte Bank)
    {
        SetArrangementByte((uint)handle, 0, Bank);
    }

    internal static unsafe void afft(int handle, byte Pos)
    {
        SetArrangementByte((uint)handle, 1, Pos);
    }

    /// <summary>
    /// Stands just before affz (GetTriplet) as IsLatestFormat does in Module1.StylePerfStorage.
    /// </summary>
    internal static unsafe bool affx(uint handle)
    {
        return IsLatestFormat((SingleStylePerfStorage*)handle);
    }

    /// <summary>
    /// Writes the master transpose into the loaded layout; a black box cannot take it.
    /// </summary>
    internal static unsafe bool afgg(uint handle, sbyte MasterTranspose)
    {
        if (!GetPerfLayout(handle, out byte* data, out _, out int transpose, out _, out _))
        {
            return false;
        }
        if (*(sbyte*)(data + transpose) != MasterTranspose)
        {
            *(sbyte*)(data + transpose) = MasterTranspose;
            acai((SingleResourceStorage*)handle);
        }
        return true;
    }

    /// <summary>
    /// The name field of single-touch setting STS, or null when the index is outside the range
    /// GetFirstSTSIndex..GetLastSTSIndex or no layout is loaded. As in CopySTS only the low
    /// eight bits of the index address the block.
    /// </summary>
    private static unsafe sbyte* GetSTSName(uint handle, int STS)
    {
        SingleStylePerfStorage* storage = (SingleStylePerfStorage*)handle;
        if (STS < GetFirstSTSIndex(storage) || STS > GetLastSTSIndex(storage))
        {
            return null;
        }
        if (!GetPerfLayout(handle, out byte* data, out _, out _, out int stsStart, out int stsStride))
        {
            return null;
        }
        return (sbyte*)(data + stsStart + (byte)STS * stsStride + knSTSNameOffset);
    }

    internal static unsafe bool afhc(uint handle, int STS, std.cx* rOut)
    {
        return ReadRecordName(GetSTSName(handle, STS), rOut);
    }

    /// <summary>
    /// Stores NewName in code page 1252, cut to 32 characters; the storage is marked changed only
    /// when the stored text differs.
    /// </summary>
    internal static unsafe bool afhd(uint handle, int STS, std.cx* NewName)
    {
        return WriteRecordName(handle, GetSTSName(handle, STS), NewName);
    }

    private static unsafe bool ReadRecordName(sbyte* name, std.cx* rOut)
    {
        if (name == null)
        {
            return false;
        }
        uint length = 0u;
        while (length < knSTSNameBytes - 1 && name[length] != 0)
        {
            length++;
        }
        vpf(voy(), name, length, (ushort)1252, rOut, true);
        return true;
    }

    private static unsafe bool WriteRecordName(uint handle, sbyte* name, std.cx* NewName)
    {
        if (name == null)
        {
            return false;
        }
        uint length = *(uint*)((byte*)NewName + 16);
        byte[] bytes = GetCodePage(1252).GetBytes(new string(WideData(NewName), 0, (int)length));
        int count = bytes.Length < knSTSNameBytes - 1 ? bytes.Length : knSTSNameBytes - 1;
        bool changed = name[count] != 0;
        for (int i = 0; i < count; i++)
        {
            if (name[i] != (sbyte)bytes[i])
            {
                changed = true;
                name[i] = (sbyte)bytes[i];
            }
        }
        name[count] = 0;
        if (changed)
        {
            acai((SingleResourceStorage*)handle);
        }
        return true;
    }

    /// <summary>
    /// The SET is the performance's own real-time record, the one after STS 0..3 that the record
    /// transfers (atmu, asml) carry with the style; null when no layout is loaded.
    /// </summary>
    private static unsafe byte* GetSETRecord(uint handle)
    {
        if (!GetPerfLayout(handle, out byte* data, out _, out _, out int stsStart, out int stsStride))
        {
            return null;
        }
        return data + stsStart + knSETRecordIndex * stsStride;
    }

    internal static unsafe bool afen(uint handle)
    {
        return GetSETRecord(handle) != null;
    }

    internal static unsafe bool affu(int handle, std.cx* rOut)
    {
        byte* record = GetSETRecord((uint)handle);
        return ReadRecordName(record == null ? null : (sbyte*)(record + knSTSNameOffset), rOut);
    }

    internal static unsafe void affw(int handle, std.cx* SET)
    {
        byte* record = GetSETRecord((uint)handle);
        WriteRecordName((uint)handle, record == null ? null : (sbyte*)(record + knSTSNameOffset), SET);
    }

    /// <summary>
    /// The SET flag: the int at 40 of the record's general info, copied with the name (asnz, atyb).
    /// </summary>
    internal static unsafe bool afep(uint handle)
    {
        byte* record = GetSETRecord(handle);
        return record != null && *(int*)(record + knSETFlagOffset) != 0;
    }

    /// <summary>
    /// Replaces every track program change (the style's eight tracks and the four tracks of each
    /// single-touch setting) that the table maps from (element word 0) with its target (word 4),
    /// and returns how many were replaced.
    /// </summary>
    internal static unsafe int afit(uint handle, DrariVio.Stash.CProgramChangeRemapTable* RemapTable)
    {
        SingleStylePerfStorage* storage = (SingleStylePerfStorage*)handle;
        if (RemapTable == null || !GetPerfLayout(handle, out byte* data, out _, out _, out int stsStart, out int stsStride))
        {
            return 0;
        }
        bool newest = *(int*)((byte*)handle + 68) != 0;
        int trackSize = newest ? 260 : 240;
        int pcOffset = newest ? 12 : 8;
        // The style tracks follow the same offsets GetTrackProgramChange reads.
        int styleTracks = newest ? 788 : (*(int*)((byte*)handle + 64) != 0 ? 716 : 704);
        int count = 0;
        for (int i = 0; i < 8; i++)
        {
            count += RemapProgramChange((uint*)(data + styleTracks + i * trackSize + pcOffset), RemapTable);
        }
        int first = GetFirstSTSIndex(storage);
        int last = GetLastSTSIndex(storage);
        for (int sts = first; sts >= 0 && sts <= last; sts++)
        {
            byte* block = data + stsStart + sts * stsStride;
            for (int i = 0; i < 4; i++)
            {
                count += RemapProgramChange((uint*)(block + 556 + i * trackSize + pcOffset), RemapTable);
            }
        }
        if (count != 0)
        {
            acai((SingleResourceStorage*)handle);
        }
        return count;
    }

    private static unsafe int RemapProgramChange(uint* packedPC, DrariVio.Stash.CProgramChangeRemapTable* RemapTable)
    {
        byte* element = (byte*)*(int*)RemapTable;
        byte* end = (byte*)*(int*)((byte*)RemapTable + 4);
        for (; element != null && element < end; element += 12)
        {
            if (*(uint*)element == *packedPC)
            {
                if (*(uint*)(element + 4) == *packedPC)
                {
                    return 0;
                }
                *packedPC = *(uint*)(element + 4);
                return 1;
            }
        }
        return 0;
    }
}
