/*
 * Supports a SysEx message recognizer tree with raw-pointer helpers that read and write 32-bit
 * slots at fixed byte offsets, so every offset assumes 4-byte pointers. The helpers fall into four
 * groups: accessors for descriptor, node and leaf fields; a pair of routines that move the high
 * bit of each data byte into one carry byte and back; API entry points that ignore their arguments
 * and return a fixed value; and growable pointer arrays laid out as three words (first, last, end
 * of storage). aryf advances a tree one field per call, descending through nodes while more than
 * one field remains and resolving a leaf on the last step. The arrays have a fixed lifecycle:
 * aryh, aryp or aryv zero them; arym and aryt append; aryo and aryu empty them; arzv, asad and
 * asak release their storage.
 */
using System.Runtime.InteropServices;

#pragma warning disable IDE1006 // Stili di denominazione
#pragma warning disable IDE0060 // Rimuovere il parametro inutilizzato

internal partial class Module1
{
    /// <summary>
    /// Reads the 32-bit value at byte offset 16 of the field and reinterprets it as the sign enum,
    /// with no range check on the stored number.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.CLongParameterField.ESign arth(DrariVio.Omega.SysEx.CLongParameterField* a)
    {
        return (DrariVio.Omega.SysEx.CLongParameterField.ESign)(*(int*)(((nint)a) + 16));
    }

    /// <summary>
    /// Reads the 32-bit value at byte offset 24 and returns it as unsigned, so a stored negative
    /// value comes back as a large uint.
    /// </summary>
    internal static unsafe uint arti(DrariVio.Omega.SysEx.CLongParameterField* a)
    {
        return (uint)(*(int*)(((nint)a) + 24));
    }

    /// <summary>
    /// Returns the single byte at offset 28 of the field.
    /// </summary>
    internal static unsafe byte artj(DrariVio.Omega.SysEx.CLongParameterField* a)
    {
        return *(byte*)(((nint)a) + 28);
    }

    /// <summary>
    /// Inverse of arto: ORs saved high bits back into Count data bytes. The carry is shifted left
    /// before each test, so bit 6 goes to byte 0, bit 5 to byte 1, and so on; bit 7 of Carries is
    /// never used. Example: Carries 0x60 with Count 3 sets bit 7 of bytes 0 and 1 and leaves byte 2
    /// alone. Bits that are already set stay set, because the store only ORs.
    /// </summary>
    internal static unsafe void artn(byte* pData, byte Carries, byte Count)
    {
        int i = 0;
        // With Count 0 the loop never runs and the buffer is untouched.
        if ((uint)0 < Count)
        {
            do
            {
                Carries = (byte)((uint)Carries << 1);
                *(sbyte*)(((nint)pData) + i) = (sbyte)((Carries & (byte)128) | *(byte*)(((nint)pData) + i));
                i = i + 1;
            } while (i < Count);
        }
    }

    /// <summary>
    /// Strips bit 7 from each of the first Count bytes and gathers the stripped bits into one byte,
    /// so the data becomes 7-bit clean while artn can restore it later. Example: bytes 0x81, 0x05
    /// with Count 2 become 0x01, 0x05, and the method returns 0x40.
    /// </summary>
    internal static unsafe byte arto(byte* pData, byte Count)
    {
        int i;
        byte CarryTemporary = (byte)0;
        i = 0;
        if ((uint)0 < Count)
        {
            do
            {
                // The accumulator is shifted before the test, so earlier bytes end up in higher
                // bit positions.
                CarryTemporary = (byte)((uint)CarryTemporary << 1);
                byte DataValue = *(byte*)(((nint)pData) + i);
                // Only bytes whose top bit is set are rewritten; all other bytes keep their value.
                if ((((DataValue & (byte)128) != 0) ? 1 : 0) != 0)
                {
                    CarryTemporary = (byte)(CarryTemporary | 1U);
                    *(sbyte*)(((nint)pData) + i) = (sbyte)(DataValue & 127);
                }

                i = i + 1;
            } while (i < Count);
        }

        // Left-aligns the gathered bits just below bit 7. After i bytes the shift is 7 - i, so
        // with Count up to 7 the bit for byte k lands at bit 6 - k, the position artn reads. With
        // Count 0 the result is 0.
        return (byte)(CarryTemporary << 7 - i);
    }

    /// <summary>
    /// Passes the API object, viewed as its global-object base, to xpz.
    /// </summary>
    internal static unsafe void arub(CSysExApiV2* a)
    {
        xpz((CGlobalObjectBase*)a);
    }

    /// <summary>
    /// Ignores the router argument and always returns uint.MaxValue. aruh, arui and aruj behave the
    /// same way, so callers of these ID lookups always get uint.MaxValue back.
    /// </summary>
    internal static unsafe uint arug(CSysExApiV2Impl* a, CRTRouter* pReceiver)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint aruh(CSysExApiV2Impl* a, CRTRouter* pSender)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint arui(CSysExApiV2Impl* a, sbyte* pModuleName)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint aruj(CSysExApiV2Impl* a, sbyte* pModuleName)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Ignores the ID and returns null, as arul does for sender IDs.
    /// </summary>
    internal static unsafe CModule* aruk(CSysExApiV2Impl* a, uint ReceiverID)
    {
        return null;
    }

    internal static unsafe CModule* arul(CSysExApiV2Impl* a, uint SenderID)
    {
        return null;
    }

    /// <summary>
    /// Always reports 0; arun does the same.
    /// </summary>
    internal static unsafe uint arum(CSysExApiV2Impl* a)
    {
        return 0U;
    }

    internal static unsafe uint arun(CSysExApiV2Impl* a)
    {
        return 0U;
    }

    /// <summary>
    /// The recognizer tree is embedded 4 bytes into the implementation object. Its lookup result
    /// from aryd for the message descriptor is returned as an untyped pointer.
    /// </summary>
    internal static unsafe void* aruo(CSysExApiV2Impl* a, DrariVio.Omega.SysEx.CMessageDescriptor* rMsg)
    {
        return (void*)aryd((DrariVio.Omega.SysEx.CRecognizerTree*)(((nint)a) + 4), rMsg);
    }

    /// <summary>
    /// Returns false without reading any argument. Every bool entry point from here through aruz
    /// behaves the same way, so callers always see a failed operation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arup(CSysExApiV2Impl* a, CRTRouter* pRouter, uint ReceiverID, [MarshalAs(UnmanagedType.U1)] bool Set)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aruq(CSysExApiV2Impl* a, uint ReceiverID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arur(CSysExApiV2Impl* a, uint SenderID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arus(CSysExApiV2Impl* a, uint SenderIDSenderID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arut(CSysExApiV2Impl* a, uint Sender)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aruu(CSysExApiV2Impl* a, uint ReceiverID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aruv(CSysExApiV2Impl* a, uint ReceiverID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aruw(CSysExApiV2Impl* a, uint ReceiverID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arux(CSysExApiV2Impl* a, uint SenderID, uint ReceiverID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aruy(CSysExApiV2Impl* a, uint SenderID, uint ReceiverID)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aruz(CSysExApiV2Impl* a, uint SenderID, uint ReceiverID)
    {
        return false;
    }

    /// <summary>
    /// Returns false and never writes through rValue, so the caller's variable keeps whatever it
    /// held before. arvc behaves the same way for 32-bit values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arvb(CSysExApiV2Impl* a, CEvent* pEvent, void* MessageID, sbyte ParameterID, byte* rValue)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arvc(CSysExApiV2Impl* a, CEvent* pEvent, void* MessageID, sbyte ParameterID, uint* rValue)
    {
        return false;
    }

    /// <summary>
    /// Always returns 0 whatever message or parameter ID is given.
    /// </summary>
    internal static unsafe uint arvd(CSysExApiV2Impl* a, void* MessageID, sbyte ParameterID)
    {
        return 0U;
    }

    /// <summary>
    /// Returns false and leaves pDest unwritten for any DestSize.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arve(CSysExApiV2Impl* a, CEvent* pEvent, void* MessageID, sbyte ParameterID, byte* pDest, uint DestSize)
    {
        return false;
    }

    internal static unsafe uint arvf(CSysExApiV2Impl* a, void* MessageID, sbyte ParameterID)
    {
        return 0U;
    }

    /// <summary>
    /// Returns a null name pointer for every message ID.
    /// </summary>
    internal static unsafe sbyte* arvg(CSysExApiV2Impl* a, void* MessageID)
    {
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arvh(CSysExApiV2Impl* a, byte ID)
    {
        return false;
    }

    internal static unsafe byte arvi(CSysExApiV2Impl* a)
    {
        return (byte)0;
    }

    /// <summary>
    /// Does nothing; the Relax flag has no effect.
    /// </summary>
    internal static unsafe void arvj(CSysExApiV2Impl* a, [MarshalAs(UnmanagedType.U1)] bool Relax)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arvk(CSysExApiV2Impl* a)
    {
        return false;
    }

    /// <summary>
    /// Leaves rOut unchanged; arvm below does the same.
    /// </summary>
    internal static unsafe void arvl(CSysExApiV2Impl* a, std.cl* rOut)
    {
    }

    internal static unsafe void arvm(CSysExApiV2Impl* a, std.cl* rOut)
    {
    }

    /// <summary>
    /// Stores the two pointers into the first two 32-bit slots of a and returns a, so calls can be
    /// chained. Only the address of pName is kept, not the characters, so the name must stay valid
    /// as long as a is used.
    /// </summary>
    internal static unsafe cgi* arvn(cgi* a, CSysExApiV2* rImpl, sbyte* pName)
    {
        *(int*)(void*)a = (int)(void*)rImpl;
        *(int*)((nint)a + 4) = (int)(void*)pName;
        return a;
    }

    /// <summary>
    /// Opens the stream in read mode directly over the caller's buffer of ulBufDim bytes, so the
    /// buffer must outlive reads from the stream.
    /// </summary>
    internal static unsafe void arvy(CBufStream* a, byte* pkbyBufBegin, uint ulBufDim)
    {
        ardt((CMStream*)a, CMStream.EOpenMode.READ, pkbyBufBegin, ulBufDim);
    }

    /// <summary>
    /// Fills an empty event through the builder held in the first slot of a. arnb starts the build,
    /// arnc sets one field per numeric ID, and arnf finishes it. The Key is set only if setting
    /// Channel succeeded, and Velocity only if both succeeded. arnf runs even after a failure, so
    /// the build is always closed.
    /// </summary>
    internal static unsafe void arwb(DrariVio.Omega.SysEx.PA_OLD.CSoundOnEventBuilder* a, CEvent* pEmptyEvent, byte Channel, byte Key, byte Velocity)
    {
        arnb(*(int*)(void*)a, pEmptyEvent);
        bool ok;
        if (arnc(*(int*)(void*)a, 67, Channel))
        {
            ok = arnc(*(int*)(void*)a, 75, Key);
        }
        else
        {
            ok = false;
        }

        if (ok ? true : false)
        {
            arnc(*(int*)(void*)a, 86, Velocity);
        }

        arnf(*(int*)(void*)a);
    }

    /// <summary>
    /// Same sequence as arwb with the same field IDs, applied through the sound-off builder.
    /// </summary>
    internal static unsafe void arwe(DrariVio.Omega.SysEx.PA_OLD.CSoundOffEventBuilder* a, CEvent* pEmptyEvent, byte Channel, byte Key, byte Velocity)
    {
        arnb(*(int*)(void*)a, pEmptyEvent);
        bool ok;
        if (arnc(*(int*)(void*)a, 67, Channel))
        {
            ok = arnc(*(int*)(void*)a, 75, Key);
        }
        else
        {
            ok = false;
        }

        if (ok ? true : false)
        {
            arnc(*(int*)(void*)a, 86, Velocity);
        }

        arnf(*(int*)(void*)a);
    }

    /// <summary>
    /// Returns the 32-bit value stored 4 bytes into the field descriptor.
    /// </summary>
    internal static unsafe uint arwp(DrariVio.Omega.SysEx.IFieldDescriptor* a)
    {
        return (uint)(*(int*)((nint)a + 4));
    }

    /// <summary>
    /// Counts the 4-byte entries between the two pointers at offsets 24 and 28. Example: 0x1000 and
    /// 0x100C give 3.
    /// </summary>
    internal static unsafe uint arwr(DrariVio.Omega.SysEx.CMessageDescriptor* a)
    {
        return (uint)((long)((ulong)((nuint)(*(int*)((nint)a + 24 + 4)) - (nuint)(*(int*)((nint)a + 24)))) >> 2);
    }

    /// <summary>
    /// The node keeps its field descriptor pointer at offset 40.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.IFieldDescriptor* arwu(DrariVio.Omega.SysEx.CRecognizerTreeNode* a)
    {
        return (DrariVio.Omega.SysEx.IFieldDescriptor*)(*(int*)((nint)a + 40));
    }

    /// <summary>
    /// Returns the address of the object embedded at offset 4, not a value read from it, so the
    /// caller works on the dumper's own storage.
    /// </summary>
    internal static unsafe std.cl* arwv(DrariVio.Omega.SysEx.CFieldDumper* a)
    {
        return (std.cl*)((nint)a + 4);
    }

    /// <summary>
    /// Returns the link at offset 8, which is the same slot arxk follows as the left node.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.CRecognizerTreeNode* arxa(DrariVio.Omega.SysEx.CRecognizerTreeNode* a)
    {
        return (DrariVio.Omega.SysEx.CRecognizerTreeNode*)(*(int*)((nint)a + 8));
    }

    /// <summary>
    /// Sets the offset-36 slot to -1 on this node and on every node reached by following the
    /// offset-8 link, stopping at the first null link. Other branches are not visited.
    /// </summary>
    internal static unsafe void arxk(DrariVio.Omega.SysEx.CRecognizerTreeNode* a)
    {
        *(int*)((nint)a + 36) = -1;
        DrariVio.Omega.SysEx.CRecognizerTreeNode* LeftNode = (DrariVio.Omega.SysEx.CRecognizerTreeNode*)((nint)a + 8);
        if ((uint)(*(int*)LeftNode) != 0U)
        {
            do
            {
                a = (DrariVio.Omega.SysEx.CRecognizerTreeNode*)(*(int*)LeftNode);
                *(int*)((nint)a + 36) = -1;
                LeftNode = (DrariVio.Omega.SysEx.CRecognizerTreeNode*)((nint)a + 8);
            } while ((uint)(*(int*)LeftNode) != 0U);
        }
    }

    /// <summary>
    /// Always returns null, and arxq always returns 0.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.CRecognizerTreeNode* arxp(DrariVio.Omega.SysEx.CRecognizerTreeRoot* a)
    {
        return null;
    }

    internal static unsafe uint arxq(DrariVio.Omega.SysEx.CRecognizerTreeRoot* a)
    {
        return 0U;
    }

    /// <summary>
    /// Always reports 1 for any root.
    /// </summary>
    internal static unsafe uint arxr(DrariVio.Omega.SysEx.CRecognizerTreeRoot* a)
    {
        return 1U;
    }

    /// <summary>
    /// Returns false only for a null visitor. Otherwise it runs arxg over the root, viewed as a
    /// plain node, and returns true no matter what arxg found.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arxs(DrariVio.Omega.SysEx.CRecognizerTreeRoot* a, DrariVio.Omega.SysEx.CRecognizerTree.IVisitor* pTreeVisitor)
    {
        if ((void*)pTreeVisitor == null)
        {
            return false;
        }

        arxg((DrariVio.Omega.SysEx.CRecognizerTreeNode*)a, pTreeVisitor);
        return true;
    }

    /// <summary>
    /// This overload ignores the field visitor and does nothing.
    /// </summary>
    internal static unsafe void arxs(DrariVio.Omega.SysEx.CRecognizerTreeRoot* a, DrariVio.Omega.SysEx.IFieldDescriptor.IVisitor* pFieldVisitor)
    {
    }

    /// <summary>
    /// A leaf keeps its node link at offset 8, like arxa reads from a node.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.CRecognizerTreeNode* arxw(DrariVio.Omega.SysEx.CRecognizerTreeLeaf* a)
    {
        return (DrariVio.Omega.SysEx.CRecognizerTreeNode*)(*(int*)((nint)a + 8));
    }

    /// <summary>
    /// Advances the tree by one field. Offset 8 holds the fields still expected, offset 16 the
    /// current node and offset 20 the resolved leaf; offset 12 is passed through to arxf and aryg.
    /// Example: starting at 3, two calls descend through nodes (3 to 2, 2 to 1) and the third call
    /// resolves a leaf (1 to 0). On failure the count is left unchanged and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aryf(DrariVio.Omega.SysEx.CRecognizerTree* a, DrariVio.Omega.SysEx.IFieldDescriptor* pField)
    {
        DrariVio.Omega.SysEx.CRecognizerTreeNode* pChildNode;
        uint LeftNode;
        DrariVio.Omega.SysEx.CRecognizerTreeLeaf* pChildLeaf;
        // A count of 0 also takes the leaf branch, not only a count of 1.
        if ((uint)(*(int*)((nint)a + 8)) > 1U)
        {
            pChildNode = (DrariVio.Omega.SysEx.CRecognizerTreeNode*)(void*)arxe(*(int*)((nint)a + 16), pField);
            if ((void*)pChildNode == null)
            {
                // Reports the mismatch with false (node step) and then lets arxl act on the node
                // where matching stopped, before giving up.
                aryg(a, false, *(int*)((nint)a + 12), pField, *(int*)((nint)a + 16));
                arxl(*(int*)((nint)a + 16));
                return false;
            }

            *(int*)((nint)a + 16) = (int)(void*)pChildNode;
        }
        else
        {
            // The leaf is stored even when null, so offset 20 always reflects the latest attempt.
            pChildLeaf = (DrariVio.Omega.SysEx.CRecognizerTreeLeaf*)(void*)arxf(*(int*)((nint)a + 16), pField, *(int*)((nint)a + 12));
            *(int*)((nint)a + 20) = (int)(void*)pChildLeaf;
            if ((void*)pChildLeaf == null)
            {
                aryg(a, true, *(int*)((nint)a + 12), pField, *(int*)((nint)a + 16));
                arxl(*(int*)((nint)a + 16));
                return false;
            }

            // After a successful leaf match the current node and its whole left chain get -1 at
            // offset 36. arxk marks its own argument too, so this covers every node on that chain.
            pChildNode = (DrariVio.Omega.SysEx.CRecognizerTreeNode*)(void*)(*(int*)((nint)a + 16));
            *(int*)((nint)pChildNode + 36) = -1;
            LeftNode = (uint)(*(int*)((nint)pChildNode + 8));
            if ((uint)LeftNode != 0U)
            {
                arxk((DrariVio.Omega.SysEx.CRecognizerTreeNode*)LeftNode);
            }
        }

        *(int*)((nint)a + 8) = *(int*)((nint)a + 8) + -1;
        return true;
    }

    /// <summary>
    /// Sets first, last and end of storage to zero: an empty array with no storage. aryi and the
    /// clear routine depend on this state.
    /// </summary>
    internal static unsafe std.chq* aryh(std.chq* a)
    {
        *(int*)(void*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Releases the node array through arzv.
    /// </summary>
    internal static unsafe void aryi(std.chq* a)
    {
        arzv(a);
    }

    /// <summary>
    /// Builds an iterator at the first element; aryk builds one at last, the position just past the
    /// final element.
    /// </summary>
    internal static unsafe std.chr* aryj(std.chq* a, std.chr* b)
    {
        *(int*)(void*)b = *(int*)(void*)a;
        return b;
    }

    internal static unsafe std.chp* aryj(std.chq* a, std.chp* b)
    {
        *(int*)(void*)b = *(int*)(void*)a;
        return b;
    }

    internal static unsafe std.chr* aryk(std.chq* a, std.chr* b)
    {
        *(int*)(void*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.chp* aryk(std.chq* a, std.chp* b)
    {
        *(int*)(void*)b = *(int*)((nint)a + 4);
        return b;
    }

    /// <summary>
    /// Element count is (last - first) / 4. Example: 0x2000 and 0x200C give 3.
    /// </summary>
    internal static unsafe uint aryl(std.chq* a)
    {
        return (uint)((long)((ulong)((nuint)(*(int*)((nint)a + 4)) - (nuint)(*(int*)(void*)a))) >> 2);
    }

    /// <summary>
    /// Appends the node pointer that _Val points to. The first branch handles a _Val outside
    /// [first, last): it grows storage if it is full, writes at last and advances last by one
    /// element.
    /// </summary>
    internal static unsafe void arym(std.chq* a, DrariVio.Omega.SysEx.CRecognizerTreeNode** _Val)
    {
        DrariVio.Omega.SysEx.CRecognizerTreeNode** pFirst;
        if ((_Val >= (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 4))) || ((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a) > _Val))
        {
            if ((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 4)) == (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 8)))
            {
                arzu(a, 1U);
            }

            DrariVio.Omega.SysEx.CRecognizerTreeNode** pEnd = (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 4));
            if (pEnd != null)
            {
                *(int*)(void*)pEnd = *(int*)(void*)_Val;
            }

            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 4;
            return;
        }

        // _Val points inside the array, and growing may move the storage and leave it dangling. So
        // its index is taken first and the element is re-read from the new first afterwards.
        // Example: first 0x2000 and _Val 0x2008 give index 2.
        nint Index = ((nint)_Val - *(int*)(void*)a) >> 2;
        if ((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 4)) == (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 8)))
        {
            arzu(a, 1U);
        }

        DrariVio.Omega.SysEx.CRecognizerTreeNode** pDest = (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 4));
        pFirst = pDest;
        bool Constructed = false;
        // Constructed becomes true on both paths before the try ends, so the finally block only
        // frees the block if the copy itself throws.
        try
        {
            if (pDest == null)
            {
                Constructed = true;
            }
            else
            {
                *(int*)(void*)pDest = *(int*)(void*)((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(Index * 4 + *(int*)(void*)a));
                Constructed = true;
            }
        }
        finally
        {
            if (!Constructed)
            {
                delete((void*)pFirst, (void*)pDest);
            }
        }

        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 4;
    }

    /// <summary>
    /// Empties the array by moving last back to first. The allocated capacity is kept for reuse.
    /// </summary>
    internal static unsafe void aryo(std.chq* a)
    {
        aytk((std._Container_base0*)a);
        *(int*)((nint)a + 4) = *(int*)(void*)a;
    }

    /// <summary>
    /// Leaf-array counterpart of aryh, with the same three-slot layout.
    /// </summary>
    internal static unsafe std.chs* aryp(std.chs* a)
    {
        *(int*)(void*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Releases the leaf array through asad.
    /// </summary>
    internal static unsafe void aryq(std.chs* a)
    {
        asad(a);
    }

    /// <summary>
    /// Leaf-array iterators: aryr starts at first, arys at last.
    /// </summary>
    internal static unsafe std.cht* aryr(std.chs* a, std.cht* b)
    {
        *(int*)(void*)b = *(int*)(void*)a;
        return b;
    }

    internal static unsafe std.chu* aryr(std.chs* a, std.chu* b)
    {
        *(int*)(void*)b = *(int*)(void*)a;
        return b;
    }

    internal static unsafe std.cht* arys(std.chs* a, std.cht* b)
    {
        *(int*)(void*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.chu* arys(std.chs* a, std.chu* b)
    {
        *(int*)(void*)b = *(int*)((nint)a + 4);
        return b;
    }

    /// <summary>
    /// Leaf-array append, with the same aliasing handling as arym: an element taken from inside the
    /// array is located by index, because asac may move the storage.
    /// </summary>
    internal static unsafe void aryt(std.chs* a, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _Val)
    {
        DrariVio.Omega.SysEx.CRecognizerTreeLeaf** pFirst;
        if ((_Val >= (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 4))) || ((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a) > _Val))
        {
            if ((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 4)) == (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 8)))
            {
                asac(a, 1U);
            }

            DrariVio.Omega.SysEx.CRecognizerTreeLeaf** pEnd = (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 4));
            if (pEnd != null)
            {
                *(int*)(void*)pEnd = *(int*)(void*)_Val;
            }

            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 4;
            return;
        }

        nint Index = ((nint)_Val - *(int*)(void*)a) >> 2;
        if ((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 4)) == (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 8)))
        {
            asac(a, 1U);
        }

        DrariVio.Omega.SysEx.CRecognizerTreeLeaf** pDest = (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 4));
        pFirst = pDest;
        bool Constructed = false;
        try
        {
            if (pDest == null)
            {
                Constructed = true;
            }
            else
            {
                *(int*)(void*)pDest = *(int*)(void*)((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(Index * 4 + *(int*)(void*)a));
                Constructed = true;
            }
        }
        finally
        {
            if (!Constructed)
            {
                delete((void*)pFirst, (void*)pDest);
            }
        }

        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 4;
    }

    /// <summary>
    /// Empties the leaf array and keeps its capacity.
    /// </summary>
    internal static unsafe void aryu(std.chs* a)
    {
        aytk((std._Container_base0*)a);
        *(int*)((nint)a + 4) = *(int*)(void*)a;
    }

    /// <summary>
    /// Zeroes the receiver-info array in the same three-slot layout.
    /// </summary>
    internal static unsafe std.chv* aryv(std.chv* a)
    {
        *(int*)(void*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void aryw(std.chv* a)
    {
        asak(a);
    }

    /// <summary>
    /// Iterators over receiver-info entries: aryx starts at first, aryy at last.
    /// </summary>
    internal static unsafe std.chw* aryx(std.chv* a, std.chw* b)
    {
        *(int*)(void*)b = *(int*)(void*)a;
        return b;
    }

    internal static unsafe std.chw* aryy(std.chv* a, std.chw* b)
    {
        *(int*)(void*)b = *(int*)((nint)a + 4);
        return b;
    }

    /// <summary>
    /// Returns the position held by the iterator, not the node it points at.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.CRecognizerTreeNode** arza(std.chr* a)
    {
        return (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a);
    }

    /// <summary>
    /// Steps to the next node pointer, 4 bytes further on.
    /// </summary>
    internal static unsafe std.chr* arzb(std.chr* a)
    {
        *(int*)(void*)a = *(int*)(void*)a + 4;
        return a;
    }

    internal static unsafe DrariVio.Omega.SysEx.CRecognizerTreeNode** arzd(std.chp* a)
    {
        return (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a);
    }

    internal static unsafe std.chp* arze(std.chp* a)
    {
        *(int*)(void*)a = *(int*)(void*)a + 4;
        return a;
    }

    /// <summary>
    /// True when the two iterators hold different positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arzf(std.chp* a, std.chp* _Right)
    {
        return (((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a) == (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)_Right)) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Leaf iterators mirror the node ones: the getters return the position and the increments move
    /// 4 bytes.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.CRecognizerTreeLeaf** arzg(std.cht* a)
    {
        return (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a);
    }

    internal static unsafe std.cht* arzh(std.cht* a)
    {
        *(int*)(void*)a = *(int*)(void*)a + 4;
        return a;
    }

    internal static unsafe DrariVio.Omega.SysEx.CRecognizerTreeLeaf** arzi(std.chu* a)
    {
        return (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a);
    }

    internal static unsafe std.chu* arzj(std.chu* a)
    {
        *(int*)(void*)a = *(int*)(void*)a + 4;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arzk(std.chu* a, std.chu* _Right)
    {
        return (((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a) == (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)_Right)) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Makes a null iterator.
    /// </summary>
    internal static unsafe std.chw* arzl(std.chw* a)
    {
        *(int*)(void*)a = 0;
        return a;
    }

    internal static unsafe DrariVio.Omega.SysEx.ReceiverInfo* arzm(std.chw* a)
    {
        return (DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a);
    }

    internal static unsafe DrariVio.Omega.SysEx.ReceiverInfo* arzn(std.chw* a)
    {
        return (DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a);
    }

    /// <summary>
    /// Receiver-info entries are 8 bytes apart, so the step is 8 rather than 4.
    /// </summary>
    internal static unsafe std.chw* arzo(std.chw* a)
    {
        *(int*)(void*)a = *(int*)(void*)a + 8;
        return a;
    }

    /// <summary>
    /// arzp tests iterator equality and arzq its negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arzp(std.chx* a, std.chx* _Right)
    {
        return (((DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a) == (DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)_Right)) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arzq(std.chx* a, std.chx* _Right)
    {
        return (((DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a) == (DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)_Right)) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Empty body: the node range is left untouched, and arzw below does the same.
    /// </summary>
    internal static unsafe void arzs(std.chq* a, DrariVio.Omega.SysEx.CRecognizerTreeNode** _First, DrariVio.Omega.SysEx.CRecognizerTreeNode** _Last)
    {
    }

    /// <summary>
    /// True only when _Ptr lies in [first, last). This is the same test arym uses to detect an
    /// append from inside the array.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool arzt(std.chq* a, DrariVio.Omega.SysEx.CRecognizerTreeNode** _Ptr)
    {
        return ((_Ptr >= (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)((nint)a + 4))) || ((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a) > _Ptr)) ? false : true;
    }

    /// <summary>
    /// Does nothing when no storage was ever allocated. Otherwise it frees the block and zeroes all
    /// three slots, so a later call finds first null and returns at once.
    /// </summary>
    internal static unsafe void arzv(std.chq* a)
    {
        if ((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a) != null)
        {
            aytk((std._Container_base0*)a);
            delete((void*)(DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a));
            *(int*)(void*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal static unsafe void arzw(std.chq* a, DrariVio.Omega.SysEx.CRecognizerTreeNode** _First, DrariVio.Omega.SysEx.CRecognizerTreeNode** _Last)
    {
    }

    internal static unsafe std.chy* arzx(std.chy* a)
    {
        return a;
    }

    /// <summary>
    /// Zeroes the three slots; the allocator argument is not read.
    /// </summary>
    internal static unsafe std.chz* arzy(std.chz* a, std.chy* _Al)
    {
        *(int*)(void*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Returns b unchanged without touching a.
    /// </summary>
    internal static unsafe std.cia* arzz(std.chz* a, std.cia* b)
    {
        return b;
    }

    internal static unsafe void asaa(std.chs* a, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _First, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _Last)
    {
    }

    /// <summary>
    /// Leaf-array range test, matching arzt.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asab(std.chs* a, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _Ptr)
    {
        return ((_Ptr >= (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)((nint)a + 4))) || ((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a) > _Ptr)) ? false : true;
    }

    /// <summary>
    /// Leaf-array release, same steps as arzv.
    /// </summary>
    internal static unsafe void asad(std.chs* a)
    {
        if ((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a) != null)
        {
            aytk((std._Container_base0*)a);
            delete((void*)(DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a));
            *(int*)(void*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal static unsafe void asae(std.chs* a, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _First, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _Last)
    {
    }

    internal static unsafe std.cid* asaf(std.cid* a)
    {
        return a;
    }

    /// <summary>
    /// Zeroes the three slots and ignores the allocator.
    /// </summary>
    internal static unsafe std.cie* asag(std.cie* a, std.cid* _Al)
    {
        *(int*)(void*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe std.cif* asah(std.cie* a, std.cif* b)
    {
        return b;
    }

    /// <summary>
    /// True only for a receiver-info pointer in [first, last).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asai(std.chv* a, DrariVio.Omega.SysEx.ReceiverInfo* _Ptr)
    {
        return ((_Ptr >= (DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)((nint)a + 4))) || ((DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a) > _Ptr)) ? false : true;
    }

    /// <summary>
    /// Frees receiver-info storage and resets all three slots. Arrays that were never allocated are
    /// left as they are.
    /// </summary>
    internal static unsafe void asak(std.chv* a)
    {
        if ((DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a) != null)
        {
            aytk((std._Container_base0*)a);
            delete((void*)(DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a));
            *(int*)(void*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal static unsafe void asal(std.chv* a, DrariVio.Omega.SysEx.ReceiverInfo* _First, DrariVio.Omega.SysEx.ReceiverInfo* _Last)
    {
    }

    internal static unsafe std.cii* asam(std.cii* a)
    {
        return a;
    }

    /// <summary>
    /// Zeroes the three slots; _Al is not read.
    /// </summary>
    internal static unsafe std.cij* asan(std.cij* a, std.cii* _Al)
    {
        *(int*)(void*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe std.cik* asao(std.cij* a, std.cik* b)
    {
        return b;
    }

    /// <summary>
    /// Stores the raw position into the iterator; the container pointer is ignored.
    /// </summary>
    internal static unsafe std.chr* asap(std.chr* a, DrariVio.Omega.SysEx.CRecognizerTreeNode** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(void*)a = (int)(void*)_Parg;
        return a;
    }

    /// <summary>
    /// Moves by _Off elements of 4 bytes each, so a negative _Off moves back. Example: _Off -2
    /// moves back 8 bytes.
    /// </summary>
    internal static unsafe std.chr* asaq(std.chr* a, int _Off)
    {
        *(int*)(void*)a = *(int*)(void*)a + (_Off << 2);
        return a;
    }

    internal static unsafe std.chp* asar(std.chp* a, DrariVio.Omega.SysEx.CRecognizerTreeNode** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(void*)a = (int)(void*)_Parg;
        return a;
    }

    /// <summary>
    /// True when the two node iterators are at the same position.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asas(std.chp* a, std.chp* _Right)
    {
        return (((DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)a) == (DrariVio.Omega.SysEx.CRecognizerTreeNode**)(*(int*)(void*)_Right)) ? 1 : 0) != 0;
    }

    internal static unsafe std.cht* asat(std.cht* a, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(void*)a = (int)(void*)_Parg;
        return a;
    }

    internal static unsafe std.chu* asau(std.chu* a, DrariVio.Omega.SysEx.CRecognizerTreeLeaf** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(void*)a = (int)(void*)_Parg;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool asav(std.chu* a, std.chu* _Right)
    {
        return (((DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)a) == (DrariVio.Omega.SysEx.CRecognizerTreeLeaf**)(*(int*)(void*)_Right)) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Overload that places the iterator at _Parg and ignores the container argument.
    /// </summary>
    internal static unsafe std.chw* arzl(std.chw* a, DrariVio.Omega.SysEx.ReceiverInfo* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)(void*)a = (int)(void*)_Parg;
        return a;
    }

    internal static unsafe std.chx* asaw(std.chx* a)
    {
        *(int*)(void*)a = 0;
        return a;
    }

    internal static unsafe DrariVio.Omega.SysEx.ReceiverInfo* asax(std.chx* a)
    {
        return (DrariVio.Omega.SysEx.ReceiverInfo*)(*(int*)(void*)a);
    }

    /// <summary>
    /// Advances by one 8-byte receiver-info entry, as arzo does.
    /// </summary>
    internal static unsafe std.chx* asay(std.chx* a)
    {
        *(int*)(void*)a = *(int*)(void*)a + 8;
        return a;
    }

    internal static unsafe void asaz(std.chx* a, std.chx* _Right)
    {
    }

    /// <summary>
    /// Identity: returns the pointer it was given.
    /// </summary>
    internal static unsafe DrariVio.Omega.SysEx.ReceiverInfo* asba(DrariVio.Omega.SysEx.ReceiverInfo* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Spare capacity is (end of storage - last) / 4. arym compares last with end of storage
    /// directly to decide when to grow.
    /// </summary>
    internal static unsafe uint asbb(std.chq* a)
    {
        return (uint)((long)((ulong)((nuint)(*(int*)((nint)a + 8)) - (nuint)(*(int*)((nint)a + 4)))) >> 2);
    }

    /// <summary>
    /// Maximum element count. 1073741823 elements of 4 bytes still fit within a 32-bit byte size.
    /// </summary>
    internal static unsafe uint asbc(std.chq* a)
    {
        return 1073741823U;
    }

    /// <summary>
    /// Picks a new capacity: the current capacity grown by half, or the requested count if that is
    /// larger. Example: capacity 10 and request 11 give 15; capacity 0 and request 1 give 1. If
    /// growing by half would pass the maximum, the geometric value becomes 0, so the request is
    /// used.
    /// </summary>
    internal static unsafe uint asbd(std.chq* a, uint _Count)
    {
        uint Geometric;
        uint Ret;
        checked
        {
            uint Size = (uint)((long)((ulong)((nuint)(*(int*)((nint)a + 8)) - (nuint)(*(int*)(void*)a))) >> 2);
            uint Grown = (uint)((long)(Size) >> 1);
            // Compares against the remaining room instead of adding first, so the checked sum
            // below cannot overflow.
            if (1073741823U - Grown < Size)
            {
                Geometric = 0U;
            }
            else
            {
                Geometric = (uint)(Grown + Size);
            }
        }

        Ret = Geometric;
        uint Chosen;
        if (Ret >= _Count)
        {
            Chosen = Ret;
        }
        else
        {
            Chosen = _Count;
        }

        Ret = Chosen;
        return Ret;
    }

    internal static unsafe std.cia* asbg(std.cia* a)
    {
        return a;
    }

    /// <summary>
    /// Frees the block at _Ptr; _Count is not used.
    /// </summary>
    internal static unsafe void asbh(std.cia* a, DrariVio.Omega.SysEx.CRecognizerTreeNode** _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Zeroes the three slots of a fresh empty array.
    /// </summary>
    internal static unsafe std.cio* asbi(std.cio* a)
    {
        *(int*)(void*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Leaf-array spare capacity, computed as in asbb.
    /// </summary>
    internal static unsafe uint asbj(std.chs* a)
    {
        return (uint)((long)((ulong)((nuint)(*(int*)((nint)a + 8)) - (nuint)(*(int*)((nint)a + 4)))) >> 2);
    }

    /// <summary>
    /// Leaf-array element count, computed as in aryl.
    /// </summary>
    internal static unsafe uint asbk(std.chs* a)
    {
        return (uint)((long)((ulong)((nuint)(*(int*)((nint)a + 4)) - (nuint)(*(int*)(void*)a))) >> 2);
    }

    /// <summary>
    /// Leaf-array maximum, the same bound as asbc.
    /// </summary>
    internal static unsafe uint asbl(std.chs* a)
    {
        return 1073741823U;
    }
}
