internal partial class Module1
{
    /// <summary>
    /// Maps a format version to the byte size of an extended multisample record. Versions 3 and 4
    /// give 32, 5 gives 40 and 1 gives 22. Version 2 and any unlisted version fall through with the
    /// initial 0, so callers must treat 0 as "no such record for this version".
    /// </summary>
    internal static uint GetExtMultiSampleSize(int iVersionID)
    {
        var result = 0u;
        switch (iVersionID)
        {
            case 1:
                result = 22u;
                break;
            case 2:
                break;
            case 3:
                result = 32u;
                break;
            case 4:
                result = 32u;
                break;
            case 5:
                result = 40u;
                break;
        }
        return result;
    }

    /// <summary>
    /// Recomputes the stored sample count through the base multisample view first, then passes the
    /// record to aigg with the conflict tester and a false flag. The cast works because both views
    /// are reached through the same pointer.
    /// </summary>
    internal static unsafe void UpdateExtMultiSample(CPCMExtMultiSample* sample, IUIDConflictTester* rkoConflictTester)
    {
        UpdateMultiSampleCount((CPCMMultiSample*) sample);
        aigg(sample, rkoConflictTester, false);
    }

    internal static unsafe CPCMMultiSample* InitMultiSample(CPCMMultiSample* sample)
    {
        // Passes the record to aigz with 0 and hands back the same pointer, so a call can be
        // chained into a declaration.
        aigz(sample, 0);
        return sample;
    }

    internal static unsafe void SetMultiSampleName(CPCMMultiSample* sample, sbyte* pkcName)
    {
        // The name field is the first 24 bytes of the record. With a null name only the first byte
        // is zeroed, which leaves an empty string and does not touch the rest of the field.
        if (pkcName != null)
        {
            strncpy((sbyte*) sample, pkcName, 24u);
        }
        else
        {
            *(sbyte*) sample = 0;
        }
    }

    internal static unsafe void SetMultiSampleNum(CPCMMultiSample* sample, byte byNum)
    {
        // The count byte sits at offset 157. Any value above 8 is ignored and the old byte stays,
        // so 9 or 255 change nothing.
        if (byNum <= 8u)
        {
            *(byte*) ((int) sample + 157) = byNum;
        }
    }

    internal static unsafe void SetMultiSampleExt(CPCMMultiSample* sample, bool bExt)
    {
        // The extension marker is bit 15 of the 16-bit word at offset 24. The true branch ORs in
        // 0x8000 and the false branch masks with 0x7FFF, so the lower 15 bits are kept either way.
        if (bExt)
        {
            *(short*) ((int) sample + 24) = (short) (*(ushort*) ((int) sample + 24) | 32768);
        }
        else
        {
            *(short*) ((int) sample + 24) = (short) (*(ushort*) ((int) sample + 24) & 32767);
        }
    }

    /// <summary>
    /// Scans 128 signed bytes at offsets 28 through 155, four per pass over 32 passes. It keeps the
    /// largest value, then stores that value plus one at offset 156 and returns it. If all entries
    /// are -1 the result is 0. If the largest is 3 the result is 4. Bytes of 128 or more read as
    /// negative, so they never raise the maximum.
    /// </summary>
    internal static unsafe byte UpdateMultiSampleCount(CPCMMultiSample* sample)
    {
        sbyte highest = -1;
        // The cursor starts one byte past the table start, so cursor - 1 is offset 28 and
        // cursor[2] is the fourth byte of each group.
        var cursor = (sbyte*) ((int) sample + 29);
        var remaining = 32u;
        do
        {
            var first = *(cursor - 1);
            sbyte afterFirst;
            if (first > highest)
            {
                afterFirst = first;
            }
            else
            {
                afterFirst = highest;
            }
            highest = afterFirst;
            var second = *cursor;
            sbyte afterSecond;
            if (second > highest)
            {
                afterSecond = second;
            }
            else
            {
                afterSecond = highest;
            }
            highest = afterSecond;
            var third = cursor[1];
            sbyte afterThird;
            if (third > highest)
            {
                afterThird = third;
            }
            else
            {
                afterThird = highest;
            }
            highest = afterThird;
            var fourth = cursor[2];
            sbyte afterFourth;
            if (fourth > highest)
            {
                afterFourth = fourth;
            }
            else
            {
                afterFourth = highest;
            }
            highest = afterFourth;
            cursor += 4;
            remaining -= 1u;
        } while (remaining > 0u);
        // The addition is done in int and then narrowed. A maximum of 127 therefore gives 128,
        // which still fits in the stored byte.
        var result = (byte) (highest + 1);
        *(byte*) ((int) sample + 156) = result;
        return result;
    }

    /// <summary>
    /// Same version mapping as the extended size, for the base multisample record: 148 for version
    /// 1, 158 for versions 3 to 5, and 0 for version 2 or anything unlisted.
    /// </summary>
    internal static uint GetMultiSampleSize(int iVersionID)
    {
        var result = 0u;
        switch (iVersionID)
        {
            case 1:
                result = 148u;
                break;
            case 2:
                break;
            case 3:
                result = 158u;
                break;
            case 4:
                result = 158u;
                break;
            case 5:
                result = 158u;
                break;
        }
        return result;
    }

    internal static unsafe sbyte GetSampleRelativeCent(CPCMSampleRelative* relative)
    {
        // Takes the 16-bit value at offset 6 modulo 100. C# remainder keeps the sign of the
        // dividend, so 250 gives 50 and -250 gives -50. SetTune and SetSemiCent write this same
        // field.
        return (sbyte) (*(short*) ((int) relative + 6)%100);
    }

    internal static unsafe CPCMSampleRelative* InitSampleRelative(CPCMSampleRelative* relative)
    {
        // Fills every field with its reset default and then returns the pointer, so construction
        // and reset stay identical.
        ResetSampleRelative(relative);
        return relative;
    }

    internal static unsafe void SetSampleNumber(CPCMSampleRelative* relative, short wSampleNumber)
    {
        *(short*) relative = wSampleNumber;
    }

    internal static unsafe void SetSampleBank(CPCMSampleRelative* relative, byte bySampleBank)
    {
        *(byte*) ((int) relative + 2) = bySampleBank;
    }

    internal static unsafe void SetTopKey(CPCMSampleRelative* relative, byte byTopKey)
    {
        *(byte*) ((int) relative + 3) = byTopKey;
    }

    internal static unsafe void SetOriginalKey(CPCMSampleRelative* relative, byte byOriginalKey)
    {
        *(byte*) ((int) relative + 4) = byOriginalKey;
    }

    internal static unsafe void SetTune(CPCMSampleRelative* relative, sbyte cTune)
    {
        *(short*) ((int) relative + 6) = cTune;
    }

    internal static unsafe void SetSemiCent(CPCMSampleRelative* relative, short sSemiCent)
    {
        *(short*) ((int) relative + 6) = sSemiCent;
    }

    internal static unsafe void SetLevel(CPCMSampleRelative* relative, byte byLevel)
    {
        *(sbyte*) ((int) relative + 8) = (sbyte) byLevel;
    }

    /// <summary>
    /// The status lives in bit 0 of the flag byte at offset 5. Passing false sets that bit and
    /// keeps the other bits.
    /// </summary>
    internal static unsafe void SetStatus(CPCMSampleRelative* relative, bool bStatus)
    {
        if (bStatus)
        {
            var flags = *(byte*) ((int) relative + 5);
            *(sbyte*) ((int) relative + 5) = (sbyte) (~flags & flags);
        }
        else
        {
            *(sbyte*) ((int) relative + 5) = (sbyte) (*(byte*) ((int) relative + 5) | 1);
        }
    }

    /// <summary>
    /// Writes the reset defaults: sample number -1 (all bits set), bank 255, top key 127, original
    /// key 48, and zero for the flags, the 16-bit tune at offset 6 and bytes 8 through 11.
    /// </summary>
    internal static unsafe void ResetSampleRelative(CPCMSampleRelative* relative)
    {
        *(short*) relative = -1;
        *(sbyte*) ((int) relative + 2) = unchecked((sbyte) 255);
        *(sbyte*) ((int) relative + 3) = 127;
        *(sbyte*) ((int) relative + 4) = 48;
        *(sbyte*) ((int) relative + 5) = 0;
        *(short*) ((int) relative + 6) = 0;
        *(sbyte*) ((int) relative + 8) = 0;
        *(sbyte*) ((int) relative + 9) = 0;
        *(sbyte*) ((int) relative + 10) = 0;
        *(sbyte*) ((int) relative + 11) = 0;
    }

    /// <summary>
    /// Record size of a sample-relative entry by version: 8 for version 1, 20 for versions 3 to 5,
    /// and 0 otherwise, including version 2.
    /// </summary>
    internal static uint GetSampleRelativeSize(int iVersionID)
    {
        var result = 0u;
        switch (iVersionID)
        {
            case 1:
                result = 8u;
                break;
            case 2:
                break;
            case 3:
                result = 20u;
                break;
            case 4:
                result = 20u;
                break;
            case 5:
                result = 20u;
                break;
        }
        return result;
    }

    internal static sbyte CharMaxValue()
    {
        return (sbyte) 127;
    }

    internal static uint UIntMaxValue()
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Both destroy helpers cast the error to its exception base and hand it to aytj, so they rely
    /// on that base sitting at the start of the object.
    /// </summary>
    internal static unsafe void DestroyInvalidArgument(std.invalid_argument* error)
    {
        aytj((std.exception*) error);
    }

    internal static unsafe void DestroyOutOfRange(std.out_of_range* error)
    {
        aytj((std.exception*) error);
    }

    internal static unsafe void ReleaseReference(boost.jd* reference)
    {
        // The word at offset 4 is the counted handle. A zero handle means nothing is held, so vbt
        // is only called when it is non-zero.
        var handle = (uint) (*(int*) ((int) reference + 4));
        if (handle != 0u)
        {
            vbt(handle);
        }
    }

    /// <summary>
    /// Both predicates ignore their argument and always report no match.
    /// </summary>
    internal static bool NoMatchForChar(sbyte c)
    {
        return false;
    }

    internal static bool NoMatchForCharAlt(sbyte c)
    {
        return false;
    }

    /// <summary>
    /// Accepts exactly three control codes: line feed (10), carriage return (13) and form feed
    /// (12). Every other value, including 0, gives false.
    /// </summary>
    internal static bool IsLineSeparator(sbyte c)
    {
        var result = false;
        switch (c)
        {
            case 10:
                result = true;
                break;
            case 13:
                result = true;
                break;
            case 12:
                result = true;
                break;
        }
        return result;
    }

    internal static unsafe bool IsLocked(boost.scoped_static_mutex_lock* mutexLock)
    {
        // The lock state is the byte at offset 4; any non-zero value counts as locked.
        return *(byte*) ((int) mutexLock + 4) > 0;
    }

    /// <summary>
    /// Stores l in the first word before calling alpd, so alpd can read it while filling the
    /// translation and class tables.
    /// </summary>
    internal static unsafe boost.re_detail.aoh* InitCharTraits(boost.re_detail.aoh* traits, uint l)
    {
        *(int*) traits = (int) l;
        alpd(traits);
        return traits;
    }

    internal static unsafe byte TranslateChar(boost.re_detail.aoh* traits, sbyte c)
    {
        // The translation table is 256 bytes starting at offset 4. It is indexed by the character
        // taken as unsigned, so -1 reads entry 255.
        return *(byte*) ((int) traits + (int) (byte) c + 4);
    }

    internal static unsafe byte TranslateCharNoCase(boost.re_detail.aoh* traits, sbyte c)
    {
        // Reads the same table as TranslateChar, so case-insensitive lookup gives the same byte
        // here.
        return *(byte*) ((int) traits + (int) (byte) c + 4);
    }

    internal static unsafe bool IsCharOfClass(boost.re_detail.aoh* traits, uint mask, sbyte c)
    {
        byte matches;
        // The class table holds 256 16-bit masks starting at offset 516, indexed by the unsigned
        // character. For c = -1 the mask is read at offset 516 + 510. Any bit shared with the
        // requested mask makes the character a member.
        if ((*(ushort*) ((int) (byte) c*2 + (int) traits + 516) & mask) == 0u)
        {
            matches = 0;
        }
        else
        {
            matches = 1;
        }
        var result = matches != 0;
        return result;
    }

    internal static boost.regex_constants._match_flags ComplementFlags(boost.regex_constants._match_flags m1)
    {
        // Flips every bit, so the result can be ANDed in to clear exactly the flags in m1.
        return (boost.regex_constants._match_flags) ~(int) m1;
    }

    /// <summary>
    /// Combines in place and returns the same pointer, so the call can be nested in a larger
    /// expression.
    /// </summary>
    internal static unsafe boost.regex_constants._match_flags* AndAssignFlags(boost.regex_constants._match_flags* m1, boost.regex_constants._match_flags m2)
    {
        *(int*) m1 = *(int*) m1 & (int) m2;
        return m1;
    }

    internal static unsafe void DestroyRawStorage(boost.re_detail.raw_storage* storage)
    {
        // The buffer start pointer at offset 4 is the only allocation owned by the storage, so
        // that is what gets released.
        delete(*(void**) ((int) storage + 4));
    }

    /// <summary>
    /// Layout: offset 0 is the capacity end, 4 the buffer start, and 8 the end of the used area. If
    /// fewer than n bytes remain, aomx is asked for the used size plus n. For start 1000, used end
    /// 1010, capacity end 1016 and n = 8, the 6 free bytes are too few and the request is 18. The
    /// old used end is returned as the new block and the used end moves forward by n.
    /// </summary>
    internal static unsafe void* ExtendRawStorage(boost.re_detail.raw_storage* storage, uint n)
    {
        var end = (uint) (*(int*) ((int) storage + 8));
        if ((uint) (*(int*) storage - *(int*) ((int) storage + 8)) < n)
        {
            aomx(storage, end - (uint) (*(int*) ((int) storage + 4)) + n);
        }
        // End is read from the structure again after aomx and not reused. The returned block is
        // then taken from whatever buffer the structure holds after growth.
        end = (uint) (*(int*) ((int) storage + 8));
        var result = end;
        *(int*) ((int) storage + 8) = (int) (end + n);
        return (void*) result;
    }

    internal static unsafe uint RawStorageSize(boost.re_detail.raw_storage* storage)
    {
        // Used size in bytes, measured from buffer start to used end. Capacity beyond that is not
        // counted.
        return (uint) (*(int*) ((int) storage + 8) - *(int*) ((int) storage + 4));
    }

    internal static unsafe void* RawStorageData(boost.re_detail.raw_storage* storage)
    {
        return *(void**) ((int) storage + 4);
    }

    /// <summary>
    /// Empties the storage by moving the used end back to the start. The buffer itself is kept for
    /// reuse.
    /// </summary>
    internal static unsafe void ClearRawStorage(boost.re_detail.raw_storage* storage)
    {
        *(int*) ((int) storage + 8) = *(int*) ((int) storage + 4);
    }

    /// <summary>
    /// Rounds the used size up to the next multiple of 4, measured from the buffer start. With
    /// start 1000 and end 1005 the size 5 becomes (5 + 3) &amp; -4 = 8, so end becomes 1008. An end
    /// that is already aligned stays put.
    /// </summary>
    internal static unsafe void AlignRawStorage(boost.re_detail.raw_storage* storage)
    {
        var start = *(int*) ((int) storage + 4);
        *(int*) ((int) storage + 8) = (*(int*) ((int) storage + 8) - start + 3 & -4) + start;
    }

    /// <summary>
    /// All three pointers start at zero, which TidyVector-style cleanup and RawStorageSize read as
    /// an empty storage with no buffer.
    /// </summary>
    internal static unsafe boost.re_detail.raw_storage* InitRawStorage(boost.re_detail.raw_storage* storage)
    {
        *(int*) ((int) storage + 8) = 0;
        *(int*) ((int) storage + 4) = 0;
        *(int*) storage = 0;
        return storage;
    }

    /// <summary>
    /// Offset 0 holds the subexpression index and offset 4 the hash, in that order even though the
    /// parameters arrive hash first.
    /// </summary>
    internal static unsafe boost.re_detail.named_subexpressions.name* InitSubexpressionName(boost.re_detail.named_subexpressions.name* entry, int h, int idx)
    {
        *(int*) entry = idx;
        *(int*) ((int) entry + 4) = h;
        return entry;
    }

    internal static unsafe bool SubexpressionNameEquals(boost.re_detail.named_subexpressions.name* entry, boost.re_detail.named_subexpressions.name* other)
    {
        // Compares only the hash at offset 4. Two entries with different indexes but equal hashes
        // count as equal, which lets a lookup find all indexes for one name.
        return *(int*) ((int) entry + 4) == *(int*) ((int) other + 4);
    }

    /// <summary>
    /// Swaps both words field by field, so each entry keeps its own index and hash pair.
    /// </summary>
    internal static unsafe void SwapSubexpressionName(boost.re_detail.named_subexpressions.name* entry, boost.re_detail.named_subexpressions.name* other)
    {
        var temp = *(int*) entry;
        *(int*) entry = *(int*) other;
        *(int*) other = temp;
        temp = *(int*) ((int) entry + 4);
        *(int*) ((int) entry + 4) = *(int*) ((int) other + 4);
        *(int*) ((int) other + 4) = temp;
    }

    internal static unsafe boost.re_detail.named_subexpressions* InitNamedSubexpressions(boost.re_detail.named_subexpressions* names)
    {
        *(int*) names = 0;
        *(int*) ((int) names + 4) = 0;
        *(int*) ((int) names + 8) = 0;
        return names;
    }

    internal static bool CharLess(sbyte t1, sbyte t2)
    {
        // Compares as unsigned bytes, so characters at 128 and above sort after ASCII. For example
        // -1 (255) is greater than 'a'.
        return (byte) t1 < (byte) t2;
    }

    internal static unsafe bool CanStart(sbyte c, byte* map, byte mask)
    {
        byte matches;
        // The start map is indexed by the unsigned character value. A character can start a match
        // when its map byte shares any bit with the mask.
        if ((*(byte*) ((byte) c + (int) map) & mask) == 0)
        {
            matches = 0;
        }
        else
        {
            matches = 1;
        }
        var result = matches != 0;
        return result;
    }

    /// <summary>
    /// Only the state identifier in the first word is written; any other fields of the state are
    /// left as they are.
    /// </summary>
    internal static unsafe boost.re_detail.saved_state* InitSavedState(boost.re_detail.saved_state* state, uint i)
    {
        *(int*) state = (int) i;
        return state;
    }

    internal static unsafe boost.re_detail.saved_extra_block* InitSavedExtraBlock(boost.re_detail.saved_extra_block* block, boost.re_detail.saved_state* b, boost.re_detail.saved_state* e)
    {
        *(int*) block = 6;
        *(int*) ((int) block + 4) = (int) b;
        *(int*) ((int) block + 8) = (int) e;
        return block;
    }

    /// <summary>
    /// Records where the base pointer lives, then takes a fresh block from aonk and makes it the
    /// stack base. The end pointer is set 4092 bytes in, and a zero word is written there, filling
    /// bytes 4092 to 4095. Callers must own both base and end, since both are written through.
    /// </summary>
    internal static unsafe boost.re_detail.save_state_init* InitSaveStateInit(boost.re_detail.save_state_init* init, boost.re_detail.saved_state** @base, boost.re_detail.saved_state** end)
    {
        *(int*) init = (int) @base;
        var block = aonk();
        *(int*) @base = (int) block;
        var blockEnd = (void*) ((int) block + 4092);
        *(int*) end = (int) blockEnd;
        if (blockEnd != null)
        {
            *(int*) blockEnd = 0;
        }
        return init;
    }

    /// <summary>
    /// Both the target word and the counted handle start at zero. ReleaseReference reads a zero
    /// handle as holding nothing.
    /// </summary>
    internal static unsafe boost.jd* InitReference(boost.jd* reference)
    {
        *(int*) reference = 0;
        *(int*) ((int) reference + 4) = 0;
        return reference;
    }

    internal static unsafe boost.re_detail.alq* InitTraitsBase(boost.re_detail.alq* traits, uint l)
    {
        *(int*) traits = (int) l;
        return traits;
    }

    internal static unsafe std.alr* InitVector(std.alr* vector)
    {
        *(int*) vector = 0;
        *(int*) ((int) vector + 4) = 0;
        *(int*) ((int) vector + 8) = 0;
        return vector;
    }

    internal static unsafe void DestroyVector(std.alr* vector)
    {
        TidyVector(vector);
    }

    /// <summary>
    /// Copy construction goes through aina on the shared-pointer view, so both objects end up
    /// sharing the same implementation.
    /// </summary>
    internal static unsafe boost.als* ConstructRegex(boost.als* regex, boost.als* that)
    {
        aina((boost.alw*) regex, (boost.alw*) that);
        return regex;
    }

    /// <summary>
    /// Measures the NUL-terminated pattern by hand. An empty string gives length 0, and otherwise
    /// the cursor stops on the terminator, so "abc" gives 3. The pattern is then compiled from the
    /// half-open range [ptr, ptr + length) with flags 0.
    /// </summary>
    internal static unsafe boost.als* ConstructRegex(boost.als* regex, sbyte* ptr)
    {
        uint length;
        if (*ptr == 0)
        {
            length = 0u;
        }
        else
        {
            var cursor = ptr;
            do
            {
                cursor += 1;
            } while (*cursor != 0);
            length = (uint) ((int) cursor - (int) ptr);
        }
        return aiqn(regex, ptr, (sbyte*) ((int) length + (int) ptr), 0u);
    }

    internal static unsafe boost.als* AssignRegex(boost.als* regex, boost.als* that)
    {
        aina((boost.alw*) regex, (boost.alw*) that);
        return regex;
    }

    internal static unsafe boost.als* AssignRegex(boost.als* regex, sbyte* p, uint len, uint f)
    {
        // The range is half-open, so len counts pattern bytes without any terminator and f is
        // passed straight through as the syntax flags.
        return aiqn(regex, p, (sbyte*) ((int) p + (int) len), f);
    }

    internal static unsafe sbyte* RegexBegin(boost.als* regex)
    {
        sbyte* result;
        void* impl;
        // The first word points to the implementation. A zero pointer means no pattern is held,
        // and the result is null.
        uint implAddress = (uint) (*(int*) regex);
        if (implAddress != 0u)
        {
            impl = (void*) implAddress;
            int begin;
            // A non-zero status word at offset 24 also yields null. Otherwise the pattern start
            // stored at offset 28 is returned.
            if (*(int*) ((int) impl + 24) != 0)
            {
                begin = 0;
            }
            else
            {
                begin = *(int*) ((int) impl + 28);
            }
            result = (sbyte*) begin;
        }
        else
        {
            result = null;
        }
        return result;
    }

    internal static unsafe sbyte* RegexEnd(boost.als* regex)
    {
        sbyte* result;
        void* impl;
        uint implAddress = (uint) (*(int*) regex);
        if (implAddress != 0u)
        {
            impl = (void*) implAddress;
            int end;
            if (*(int*) ((int) impl + 24) != 0)
            {
                end = 0;
            }
            else
            {
                // The end is the stored start plus the length at offset 32. With start 5000 and
                // length 7 the end is 5007, one past the last pattern byte.
                end = *(int*) ((int) impl + 32) + *(int*) ((int) impl + 28);
            }
            result = (sbyte*) end;
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Swaps the implementation pointer and the counter word at offset 4 as two independent
    /// exchanges. No counts change, because ownership just trades places.
    /// </summary>
    internal static unsafe void SwapRegex(boost.als* regex, boost.als* that)
    {
        var impl = *(void**) regex;
        *(int*) regex = *(int*) that;
        *(void**) that = impl;
        var counter = *(void**) ((int) that + 4);
        *(int*) ((int) that + 4) = *(int*) ((int) regex + 4);
        *(void**) ((int) regex + 4) = counter;
    }

    internal static unsafe uint RegexMaxSize(boost.als* regex)
    {
        // Ignores the object and always returns the largest unsigned value.
        return uint.MaxValue;
    }

    internal static unsafe bool RegexEquals(boost.als* regex, boost.als* e)
    {
        // All six comparisons turn the three-way result of aikm into a bool: zero means equal, and
        // the sign gives the order.
        return aikm(regex, e) == 0;
    }

    internal static unsafe bool RegexNotEquals(boost.als* regex, boost.als* e)
    {
        int differs;
        if (aikm(regex, e) == 0)
        {
            differs = 0;
        }
        else
        {
            differs = 1;
        }
        return (byte) differs != 0;
    }

    internal static unsafe bool RegexLess(boost.als* regex, boost.als* e)
    {
        return aikm(regex, e) < 0;
    }

    internal static unsafe bool RegexGreater(boost.als* regex, boost.als* e)
    {
        return aikm(regex, e) > 0;
    }

    internal static unsafe bool RegexLessOrEqual(boost.als* regex, boost.als* e)
    {
        int notGreater;
        if (aikm(regex, e) > 0)
        {
            notGreater = 0;
        }
        else
        {
            notGreater = 1;
        }
        return (byte) notGreater != 0;
    }

    internal static unsafe bool RegexGreaterOrEqual(boost.als* regex, boost.als* e)
    {
        int notLess;
        if (aikm(regex, e) < 0)
        {
            notLess = 0;
        }
        else
        {
            notLess = 1;
        }
        return (byte) notLess != 0;
    }

    internal static unsafe byte* RegexStartMap(boost.als* regex)
    {
        // Returns the address 48 bytes into the object that the first word points to. The pointer
        // is not null-checked here, so the regex must hold a compiled pattern.
        return (byte*) (*(int*) regex + 48);
    }

    /// <summary>
    /// Layout used from here on: offsets 0 and 4 bound a vector of 12-byte sub-matches. Offset 12
    /// is the search base and 16 a 12-byte null sub-match. Offset 28 holds the named-subexpression
    /// pointer, 36 the last closed paren and 40 the singular flag. Base and null sub-match are
    /// copied only from a non-singular source.
    /// </summary>
    internal static unsafe boost.alu* CopyMatchResults(boost.alu* results, boost.alu* m)
    {
        ainc((std.ama*) results, (std.ama*) m);
        aimz((boost.alx*) ((int) results + 28), (boost.alx*) ((int) m + 28));
        *(int*) ((int) results + 36) = *(int*) ((int) m + 36);
        var singular = *((byte*) m + 40);
        *((byte*) results + 40) = singular;
        if (singular == 0)
        {
            *(int*) ((int) results + 12) = *(int*) ((int) m + 12);
            *(int*) ((int) results + 16) = *(int*) ((int) m + 16);
            *(int*) ((int) results + 16 + 4) = *(int*) ((int) m + 16 + 4);
            *((byte*) results + 16 + 8) = *((byte*) m + 16 + 8);
        }
        return results;
    }

    internal static unsafe uint MatchResultsSize(boost.alu* results)
    {
        // The first two vector slots are the two special sub-matches, so five slots give a size of
        // 3. Fewer than two slots reports 0 instead of going negative.
        var count = (*(int*) ((int) results + 4) - *(int*) results)/12;
        int result;
        if ((byte) ((uint) count < 2u ? 1 : 0) != 0)
        {
            result = 0;
        }
        else
        {
            result = count - 2;
        }
        return (uint) result;
    }

    internal static unsafe uint MatchResultsMaxSize(boost.alu* results)
    {
        // The value equals uint.MaxValue divided by the 12-byte element size, rounded down.
        return 357913941u;
    }

    internal static unsafe bool MatchResultsEmpty(boost.alu* results)
    {
        return (uint) ((*(int*) ((int) results + 4) - *(int*) results)/12) < 2u;
    }

    internal static unsafe int MatchLength(boost.alu* results, int sub)
    {
        // A singular result, one that has not been filled by a match, is handed to acev before any
        // slot is read.
        if (*((byte*) results + 40) != 0)
        {
            acev();
        }
        // Sub-match n lives in slot n + 2. The check then accepts sub = -1 (slot 1) but rejects -2
        // (slot 0). Sub 0 reads the slot at first + 24. Anything out of range returns 0 and does
        // not fail.
        sub += 2;
        var first = *(int*) results;
        if (sub < (*(int*) ((int) results + 4) - first)/12 && sub > 0)
        {
            return ainj(sub*12 + first);
        }
        return 0;
    }

    internal static unsafe int MatchLength(boost.alu* results, sbyte* sub)
    {
        if (*((byte*) results + 40) != 0)
        {
            acev();
        }
        var end = sub;
        if (*sub != 0)
        {
            do
            {
                end += 1;
            } while (*end != 0);
        }
        // The name is measured to its terminator, and ailj turns it into an index. The integer
        // overload then does the range check, so an unknown name ends up as a length of 0 when its
        // index falls out of range.
        return MatchLength(results, ailj(results, sub, end));
    }

    internal static unsafe int MatchPosition(boost.alu* results, uint sub)
    {
        if (*((byte*) results + 40) != 0)
        {
            acev();
        }
        // The index is unsigned, so sub = uint.MaxValue wraps to slot 1 and is still
        // range-checked.
        sub += 2u;
        var first = *(int*) results;
        if (sub < (uint) ((*(int*) ((int) results + 4) - first)/12))
        {
            var match = (void*) (sub*12u + (uint) first);
            // A position is only reported for a matched slot, or for slot 2 (the whole match). It
            // is the slot start minus the base. With base 1000 and slot start 1004 the result is
            // 4. All other cases give -1.
            if (*((byte*) match + 8) != 0 || sub == 2u)
            {
                return *(int*) match - *(int*) ((int) results + 12);
            }
        }
        return -1;
    }

    internal static unsafe int MatchPosition(boost.alu* results, sbyte* sub)
    {
        var end = sub;
        if (*sub != 0)
        {
            do
            {
                end += 1;
            } while (*end != 0);
        }
        // Unlike the length overload, this one does not test the singular flag itself before
        // looking up the name.
        return MatchPosition(results, (uint) ailj(results, sub, end));
    }

    internal static unsafe boost.alv* NamedSubMatch(boost.alu* results, sbyte* p)
    {
        var end = p;
        if (*p != 0)
        {
            do
            {
                end += 1;
            } while (*end != 0);
        }
        return aili(results, p, end);
    }

    internal static unsafe boost.alv* MatchPrefix(boost.alu* results)
    {
        if (*((byte*) results + 40) != 0)
        {
            acev();
        }
        // Index -1 selects the prefix slot and -2 the suffix slot. acec handles the slot lookup,
        // after the same singular test used by the other accessors.
        return acec(results, -1);
    }

    internal static unsafe boost.alv* MatchSuffix(boost.alu* results)
    {
        if (*((byte*) results + 40) != 0)
        {
            acev();
        }
        return acec(results, -2);
    }

    internal static unsafe std.bey* MatchResultsEnd(boost.alu* results, std.bey* b)
    {
        *(int*) b = *(int*) ((int) results + 4);
        return b;
    }

    internal static unsafe boost.alv* LastClosedParen(boost.alu* results)
    {
        if (*((byte*) results + 40) != 0)
        {
            acev();
        }
        // A last-paren value of 0 means no group has closed. In that case the embedded null
        // sub-match at offset 16 is returned, so the caller never gets a null pointer.
        var lastParen = *(int*) ((int) results + 36);
        void* result;
        if (lastParen == 0)
        {
            result = (void*) ((int) results + 16);
        }
        else
        {
            result = acec(results, lastParen);
        }
        return (boost.alv*) result;
    }

    internal static unsafe std.alt* MatchResultsAllocator(boost.alu* results, std.alt* b)
    {
        return b;
    }

    /// <summary>
    /// Vectors, named-subexpression pointers and last-paren values are always exchanged. The base
    /// and null sub-match are only valid in non-singular objects, so they are handled according to
    /// the two singular flags before those flags are swapped at the end.
    /// </summary>
    internal static unsafe void SwapMatchResults(boost.alu* results, boost.alu* that)
    {
        aiyh((std.ama*) results, (std.ama*) that);
        aiwi((boost.alx*) ((int) results + 28), (boost.alx*) ((int) that + 28));
        var lastParen = *(int*) ((int) results + 36);
        *(int*) ((int) results + 36) = *(int*) ((int) that + 36);
        *(int*) ((int) that + 36) = lastParen;
        boost.alu* otherSingular;
        void* ownBase;
        boost.alu* otherBase;
        // If only this object is singular, the other's base and null sub-match are copied in. The
        // other side keeps its copy, which it will no longer need once the flags trade.
        if (*((byte*) results + 40) != 0)
        {
            otherSingular = (boost.alu*) ((int) that + 40);
            if (*(byte*) otherSingular == 0)
            {
                otherBase = (boost.alu*) ((int) that + 12);
                ownBase = (void*) ((int) results + 12);
                *(int*) ownBase = *(int*) otherBase;
                *(int*) ((int) results + 16) = *(int*) ((int) that + 16);
                *(int*) ((int) results + 16 + 4) = *(int*) ((int) that + 16 + 4);
                *((byte*) results + 16 + 8) = *((byte*) that + 16 + 8);
            }
        }
        else
        {
            otherSingular = (boost.alu*) ((int) that + 40);
            // If only the other is singular, this object's values are copied across. When neither
            // is singular both are truly swapped. When both are singular nothing is copied.
            if (*(byte*) otherSingular != 0)
            {
                ownBase = (void*) ((int) results + 12);
                otherBase = (boost.alu*) ((int) that + 12);
                *(int*) otherBase = *(int*) ownBase;
                *(int*) ((int) that + 16) = *(int*) ((int) results + 16);
                *(int*) ((int) that + 16 + 4) = *(int*) ((int) results + 16 + 4);
                *((byte*) that + 16 + 8) = *((byte*) results + 16 + 8);
            }
            else
            {
                var basePosition = *(int*) ((int) results + 12);
                *(int*) ((int) results + 12) = *(int*) ((int) that + 12);
                *(int*) ((int) that + 12) = basePosition;
                var otherNull = (boost.alu*) ((int) that + 16);
                aiwk((boost.alv*) ((int) results + 16), (boost.alv*) otherNull);
            }
        }
        // The flags are swapped last, because the branches above need the original values to
        // decide which way to copy.
        var flag = *((byte*) results + 40) != 0;
        *((byte*) results + 40) = *(byte*) otherSingular;
        *(bool*) otherSingular = flag;
    }

    internal static unsafe bool MatchResultsEqual(boost.alu* results, boost.alu* that)
    {
        bool result;
        // Two singular objects are equal and a singular one never equals a filled one. Otherwise
        // the vectors, bases and last-paren values must all agree; the named-subexpression pointer
        // is not compared.
        if (*((byte*) results + 40) != 0)
        {
            result = *((byte*) that + 40) != 0;
        }
        else if (*((byte*) that + 40) != 0)
        {
            result = false;
        }
        else
        {
            int same;
            if (aiwm((std.ama*) results, (std.ama*) that) && *(int*) ((int) results + 12) == *(int*) ((int) that + 12) && *(int*) ((int) results + 36) == *(int*) ((int) that + 36))
            {
                same = 1;
            }
            else
            {
                same = 0;
            }
            result = (byte) same != 0;
        }
        return result;
    }

    internal static unsafe bool MatchResultsNotEqual(boost.alu* results, boost.alu* that)
    {
        return !MatchResultsEqual(results, that);
    }

    internal static unsafe void SetMatchBase(boost.alu* results, sbyte* pos)
    {
        *(int*) ((int) results + 12) = (int) pos;
    }

    internal static unsafe sbyte* GetMatchBase(boost.alu* results)
    {
        return (sbyte*) *(void**) ((int) results + 12);
    }

    /// <summary>
    /// The match flags are the word at offset 48 of the matcher. Setting ORs bits in, and clearing
    /// ANDs with their complement, so other flags stay untouched.
    /// </summary>
    internal static unsafe void SetMatchFlags(boost.re_detail.amv* matcher, boost.regex_constants._match_flags f)
    {
        *(int*) ((int) matcher + 48) = *(int*) ((int) matcher + 48) | (int) f;
    }

    internal static unsafe void ClearMatchFlags(boost.re_detail.amv* matcher, boost.regex_constants._match_flags f)
    {
        *(int*) ((int) matcher + 48) = *(int*) ((int) matcher + 48) & ~(int) f;
    }

    internal static unsafe bool PerformMatch(boost.re_detail.amv* matcher)
    {
        return airx(matcher);
    }

    /// <summary>
    /// Returns the target unchanged; other is not read at all.
    /// </summary>
    internal static unsafe boost.re_detail.amv* AssignMatcher(boost.re_detail.amv* matcher, boost.re_detail.amv* other)
    {
        return matcher;
    }

    /// <summary>
    /// The second result type uses the same layout and element size as the first, so the same
    /// maximum applies.
    /// </summary>
    internal static unsafe uint AltMatchResultsMaxSize(boost.aza* results)
    {
        return 357913941u;
    }

    internal static unsafe int AltMatchLength(boost.aza* results, sbyte* sub)
    {
        if (*((byte*) results + 40) != 0)
        {
            agot();
        }
        var end = sub;
        if (*sub != 0)
        {
            do
            {
                end += 1;
            } while (*end != 0);
        }
        // Same pattern as MatchLength by name, but the index is resolved by agvi and the length by
        // agpi, with agot as the singular check.
        return agpi(results, agvi(results, sub, end));
    }

    internal static unsafe int AltMatchPosition(boost.aza* results, sbyte* sub)
    {
        var end = sub;
        if (*sub != 0)
        {
            do
            {
                end += 1;
            } while (*end != 0);
        }
        return aimf(results, (uint) agvi(results, sub, end));
    }

    internal static unsafe boost.azb* AltNamedSubMatch(boost.aza* results, sbyte* p)
    {
        var end = p;
        if (*p != 0)
        {
            do
            {
                end += 1;
            } while (*end != 0);
        }
        return agvh(results, p, end);
    }

    internal static unsafe std.ayu* AltMatchResultsEnd(boost.aza* results, std.ayu* b)
    {
        *(int*) b = *(int*) ((int) results + 4);
        return b;
    }

    internal static unsafe std.azf* AltMatchResultsAllocator(boost.aza* results, std.azf* b)
    {
        return b;
    }

    internal static unsafe bool AltMatchResultsEqual(boost.aza* results, boost.aza* that)
    {
        bool result;
        // Same equality rules as MatchResultsEqual, with aiwr comparing the sub-match vectors.
        if (*((byte*) results + 40) != 0)
        {
            result = *((byte*) that + 40) != 0;
        }
        else if (*((byte*) that + 40) != 0)
        {
            result = false;
        }
        else
        {
            int same;
            if (aiwr((std.azc*) results, (std.azc*) that) && *(int*) ((int) results + 12) == *(int*) ((int) that + 12) && *(int*) ((int) results + 36) == *(int*) ((int) that + 36))
            {
                same = 1;
            }
            else
            {
                same = 0;
            }
            result = (byte) same != 0;
        }
        return result;
    }

    internal static unsafe bool AltMatchResultsNotEqual(boost.aza* results, boost.aza* that)
    {
        return !AltMatchResultsEqual(results, that);
    }

    /// <summary>
    /// Matcher flags again live in the word at offset 48, with the same OR and AND-NOT updates as
    /// the first matcher type.
    /// </summary>
    internal static unsafe void AltSetMatchFlags(boost.re_detail.azp* matcher, boost.regex_constants._match_flags f)
    {
        *(int*) ((int) matcher + 48) = *(int*) ((int) matcher + 48) | (int) f;
    }

    internal static unsafe void AltClearMatchFlags(boost.re_detail.azp* matcher, boost.regex_constants._match_flags f)
    {
        *(int*) ((int) matcher + 48) = *(int*) ((int) matcher + 48) & ~(int) f;
    }

    internal static unsafe bool AltPerformMatch(boost.re_detail.azp* matcher)
    {
        return aius(matcher);
    }

    internal static unsafe boost.re_detail.azp* AltAssignMatcher(boost.re_detail.azp* matcher, boost.re_detail.azp* other)
    {
        return matcher;
    }

    /// <summary>
    /// Does nothing for a vector with no buffer. Otherwise it hands the container base to aytk,
    /// frees the buffer, and zeroes all three pointers so a second call is harmless.
    /// </summary>
    internal static unsafe void TidyVector(std.alr* vector)
    {
        if (*(int*) vector != 0)
        {
            aytk((std._Container_base0*) vector);
            delete(*(void**) vector);
            *(int*) vector = 0;
            *(int*) ((int) vector + 4) = 0;
            *(int*) ((int) vector + 8) = 0;
        }
    }

    internal static unsafe std.aly* CreateAllocator(std.aly* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The allocator argument is not stored. Only the three pointers are zeroed, giving an empty
    /// vector.
    /// </summary>
    internal static unsafe std.alz* InitVectorWithAllocator(std.alz* vector, std.aly* allocator)
    {
        *(int*) vector = 0;
        *(int*) ((int) vector + 4) = 0;
        *(int*) ((int) vector + 8) = 0;
        return vector;
    }

    /// <summary>
    /// Swaps the target and counter words separately, the same exchange SwapRegex does.
    /// </summary>
    internal static unsafe void SwapSharedPtr(boost.alw* pointer, boost.alw* other)
    {
        var target = *(void**) pointer;
        *(int*) pointer = *(int*) other;
        *(void**) other = target;
        var counter = *(void**) ((int) other + 4);
        *(int*) ((int) other + 4) = *(int*) ((int) pointer + 4);
        *(void**) ((int) pointer + 4) = counter;
    }

    /// <summary>
    /// Each begin and end overload writes the chosen raw pointer into the caller's iterator b and
    /// returns b. Begin is offset 0 and end is offset 4.
    /// </summary>
    internal static unsafe std.bez* VectorBegin(std.ama* vector, std.bez* b)
    {
        *(int*) b = *(int*) vector;
        return b;
    }

    internal static unsafe std.bey* VectorBegin(std.ama* vector, std.bey* b)
    {
        *(int*) b = *(int*) vector;
        return b;
    }

    internal static unsafe std.bez* VectorEnd(std.ama* vector, std.bez* b)
    {
        *(int*) b = *(int*) ((int) vector + 4);
        return b;
    }

    internal static unsafe std.bey* VectorEnd(std.ama* vector, std.bey* b)
    {
        *(int*) b = *(int*) ((int) vector + 4);
        return b;
    }

    internal static unsafe uint VectorMaxSize(std.ama* vector)
    {
        return 357913941u;
    }

    internal static unsafe std.alt* VectorAllocator(std.ama* vector, std.alt* b)
    {
        return b;
    }

    internal static unsafe boost.alv* VectorAt(std.ama* vector, uint _Pos)
    {
        // The address is begin plus 12 times pos. The position is not range-checked, so pos must
        // be below the element count.
        return (boost.alv*) ((int) (_Pos*12u) + *(int*) vector);
    }

    internal static unsafe std.bez* VectorInsert(std.ama* vector, std.bez* b, std.bey _Where, uint _Count, boost.alv* _Val)
    {
        aiot(vector, b, _Where, _Count, _Val);
        return b;
    }

    /// <summary>
    /// Both ends start at i with the matched flag clear, giving an empty, unmatched range that
    /// MatchPosition reports as -1 for any slot other than 2.
    /// </summary>
    internal static unsafe boost.alv* InitSubMatch(boost.alv* subMatch, sbyte* i)
    {
        *(int*) subMatch = (int) i;
        *(int*) ((int) subMatch + 4) = (int) i;
        *((byte*) subMatch + 8) = 0;
        return subMatch;
    }
}
