// Called from Module1.StyleEditAndUnicode.cs: the UTF-16 to UTF-8 converter beside its siblings, the event buffer pool
// allocation that apxi/apxj free and copy, the style size and pattern lookups (forwarded to the
// CNstStyle/CNstChordVar members of Module1.EventEncoderAndNstStyle).
using System;

internal partial class Module1
{
    /// <summary>
    /// UTF-16 to UTF-8 in the manner of the UTF-16 to UTF-32 converter: a lone high surrogate at
    /// the end gives sourceExhausted, an unpaired surrogate under strictConversion sourceIllegal,
    /// and a unit that does not fit leaves the source before it with targetExhausted.
    /// </summary>
    internal static unsafe ConversionResult ConvertUTF16toUTF8(ushort** sourceStart, ushort* sourceEnd, byte** targetStart, byte* targetEnd, ConversionFlags flags)
    {
        ConversionResult result = ConversionResult.conversionOK;
        ushort* source = *sourceStart;
        byte* target = *targetStart;
        while (source < sourceEnd)
        {
            ushort* oldSource = source;
            uint ch = *source++;
            if (ch >= 0xD800 && ch <= 0xDBFF)
            {
                if (source >= sourceEnd)
                {
                    --source;
                    result = ConversionResult.sourceExhausted;
                    break;
                }
                uint ch2 = *source;
                if (ch2 >= 0xDC00 && ch2 <= 0xDFFF)
                {
                    ch = ((ch - 0xD800) << 10) + (ch2 - 0xDC00) + 0x10000;
                    ++source;
                }
                else if (flags == ConversionFlags.strictConversion)
                {
                    --source;
                    result = ConversionResult.sourceIllegal;
                    break;
                }
            }
            else if (flags == ConversionFlags.strictConversion && ch >= 0xDC00 && ch <= 0xDFFF)
            {
                --source;
                result = ConversionResult.sourceIllegal;
                break;
            }
            int bytesToWrite = ch < 0x80 ? 1 : ch < 0x800 ? 2 : ch < 0x10000 ? 3 : ch < 0x110000 ? 4 : 3;
            if (ch >= 0x110000)
            {
                ch = 0xFFFD;
            }
            if (target + bytesToWrite > targetEnd)
            {
                source = oldSource;
                result = ConversionResult.targetExhausted;
                break;
            }
            byte first = bytesToWrite == 1 ? (byte)0 : bytesToWrite == 2 ? (byte)0xC0 : bytesToWrite == 3 ? (byte)0xE0 : (byte)0xF0;
            for (int i = bytesToWrite - 1; i > 0; i--)
            {
                target[i] = (byte)((ch | 0x80) & 0xBF);
                ch >>= 6;
            }
            target[0] = (byte)(ch | first);
            target += bytesToWrite;
        }
        *sourceStart = source;
        *targetStart = target;
        return result;
    }

    /// <summary>
    /// Takes a pool object of size bytes: 16 from the small free list (pool word 1), 128 from the
    /// large one (pool word 3), anything else from the heap as kind 2 with its size in header
    /// bytes 2..3. The header's reference count starts at 1; the payload follows the 4-byte header.
    /// </summary>
    internal static unsafe void* apxh(CEvBuffersPool* pool, int size)
    {
        byte* block;
        if (size == 16 || size == 128)
        {
            int listSlot = size == 16 ? 1 : 3;
            int linkOffset = size == 16 ? 20 : 132;
            HAL_DisableInterrupts();
            block = (byte*)*((int*)pool + listSlot);
            if (block != null)
            {
                *((int*)pool + listSlot) = *(int*)(block + linkOffset);
            }
            HAL_EnableInterrupts();
            if (block == null)
            {
                block = (byte*)@new((uint)(linkOffset + 4));
                if (size == 16)
                {
                    apxd((CSmallBlock*)block);
                }
                else
                {
                    apxe((CLargeBlock*)block);
                }
            }
            *(int*)(block + linkOffset) = 0;
        }
        else
        {
            block = (byte*)@new((uint)(size + 4));
            *block = 2;
            *(ushort*)(block + 2) = (ushort)size;
        }
        *(block + 1) = 1;
        return block + 4;
    }

    /// <summary>The style's size with loops expanded or not (apsl adds its 55000 header).</summary>
    internal static unsafe uint aqgl(CNstStyle* style, int bExpandLoops) { return CNstStyle_GetSize(style, bExpandLoops); }
    internal static unsafe CNstPattern* aqfn(CNstChordVar* chordVar, byte byPNr) { return CNstChordVar_GetPattern(chordVar, byPNr); }
    /// <summary>
    /// CDecProp construction over a PropForm block (88 bytes: data at 44, its size at 36, see
    /// DecPropSetData): every field cleared, the data set and the decoder rewound to its first
    /// event. The last argument is not read by any code here.
    /// </summary>
    internal static unsafe CDecProp* aqqx(CDecProp* prop, byte* data, uint length, int owns)
    {
        for (int i = 0; i < 88; i++)
        {
            ((byte*)prop)[i] = 0;
        }
        *(int*)((byte*)prop + 20) = -1;
        DecPropSetData(prop, data, length);
        return prop;
    }

    /// <summary>CDecProp construction with no data yet (CreateDecProp): DecPropSetData adds it.</summary>
    internal static unsafe CDecProp* aqqx(CDecProp* prop, int owns)
    {
        return aqqx(prop, null, 0u, owns);
    }
}
