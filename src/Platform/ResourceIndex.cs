// Beside the resource index walk of Module1.StyleEditAndUnicode.cs (apxo, apxq, apxr): the resource info's set-up
// and record read (wdw, wdl) and the search by triplet (apxp); the resource chunk's id check
// (apzs) and the stdio synchronizer's close on a failed ftell (aqaq).
internal partial class Module1
{
    // An index record holds the info's bytes 0 to 32: type, id, byte 2, the valid flag at 3 that
    // apxr returns, the 24-byte name at 4 (wem), then family, bank, position, version and release
    // at 28 to 32 (abyd to abyh). The index's own version and release go to 33 and 34
    // (ResVersion, ResRelease), which the record does not carry.
    private const uint ResIndexRecordSize = 33u;

    /// <summary>Readies the info for a record of an index of this version and release.</summary>
    internal static unsafe void wdw(CResInfo* info, byte version, byte release)
    {
        *((byte*)info + 33) = version;
        *((byte*)info + 34) = release;
    }

    /// <summary>Reads the record at data into the info; returns the bytes it took.</summary>
    internal static unsafe uint wdl(CResInfo* info, byte* data)
    {
        memcpy(info, data, ResIndexRecordSize);
        return ResIndexRecordSize;
    }

    /// <summary>
    /// Walks the records below usedLength for the one whose family, bank and position are rktElem:
    /// true with its byte offset, its record number and the record in roElem. Not found, false
    /// with the offset and number at the end of the records.
    /// </summary>
    internal static unsafe bool apxp(CRMIndex* rmIndex, uint usedLength, STriplet* rktElem, uint* ruiOffset, uint* ruiPos, CResInfo* roElem)
    {
        uint offset = 0u;
        uint pos = 0u;
        while (offset + ResIndexRecordSize <= usedLength)
        {
            wdw(roElem, *((byte*)rmIndex + 13), *((byte*)rmIndex + 14));
            uint consumed = wdl(roElem, (byte*)*(int*)rmIndex + offset);
            if (adjn((STriplet*)((byte*)roElem + 28), rktElem))
            {
                *ruiOffset = offset;
                *ruiPos = pos;
                return true;
            }
            offset += consumed;
            pos++;
        }
        *ruiOffset = offset;
        *ruiPos = pos;
        return false;
    }

    /// <summary>
    /// The resource chunk's own id check beside the root's (xbz, apzt): like the root's, it
    /// claims no id (see README).
    /// </summary>
    internal static int apzs(SIdVRF tIVRF)
    {
        return 0;
    }

    /// <summary>A failed ftell (aqap) gives up the synchronizer's file: it is closed and the
    /// stream at 52 cleared, so the size (aqar) and later calls see no file.</summary>
    internal static unsafe void aqaq(CSynStdio* stdio)
    {
        _iobuf* file = (_iobuf*)*((int*)stdio + 13);
        if (file != null)
        {
            fclose(file);
            *((int*)stdio + 13) = 0;
        }
    }
}
