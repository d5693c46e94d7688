/*
 * Builds a zeroed style of 15 elements, each with 2 chord variations of 8 constructed patterns,
 * and wraps it in an edit interface that holds the style at +4 and a filter at +8. The tests then
 * write, clear and compact patterns through that interface and read back the size word at +16 of
 * each pattern.
 */
using Xunit;

public unsafe class StyleEditTests
{
    private static byte* Zeroed(uint size)
    {
        byte* p = (byte*)Module1.@new(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    // A style of 15 elements with 2 chord variations of 8 empty patterns, and its edit interface.
    private static CNstEditIfc* NewEditor()
    {
        byte* style = Zeroed(132);
        for (int se = 0; se < 15; se++)
        {
            byte* elem = Zeroed(152);
            elem[145] = 2;
            for (int cv = 0; cv < 2; cv++)
            {
                byte* chordVar = Zeroed(176);
                for (int p = 0; p < 8; p++) Module1.CNstPattern_Construct((CNstPattern*)(chordVar + 8 + p * 20));
                ((byte**)(elem + 4))[cv] = chordVar;
            }
            ((byte**)(style + 72))[se] = elem;
        }
        byte* edit = Zeroed(20);
        *(byte**)(edit + 4) = style;
        *(CNstFilterIfc**)(edit + 8) = Module1.CNstFilterIfc_Construct((CNstFilterIfc*)Zeroed(20), (CNstEditIfc*)edit);
        return (CNstEditIfc*)edit;
    }

    private static uint Write(CNstEditIfc* e, byte se, byte cv, byte p)
    {
        byte* data = stackalloc byte[3] { 0x81, 0x83, 0x00 };
        // aptf selects the element, chord variation and pattern, and aptg then writes the three
        // bytes into that selection.
        Module1.aptf(e, se, cv, p);
        Module1.aptg(e, data, 3);
        return *(uint*)((byte*)Module1.apsp(e, se, cv, p) + 16);
    }

    private static uint ReadSize(CNstEditIfc* e, byte se, byte cv, byte p)
    {
        return *(uint*)((byte*)Module1.apsp(e, se, cv, p) + 16);
    }

    [Fact]
    public void EditorWritesAPatternAndReadsItBack()
    {
        CNstEditIfc* e = NewEditor();
        Assert.Equal(3u, Write(e, 3, 1, 2));
        Assert.Equal(3, *(int*)e);
        byte* data = *(byte**)((byte*)Module1.apsp(e, 3, 1, 2) + 12);
        Assert.Equal(0x83, data[1]);
        // The editor keeps a pointer at +16 to the data it just wrote into the pattern.
        Assert.True(data == *(byte**)((byte*)e + 16));
        Assert.Equal(0u, ReadSize(e, 3, 1, 3));
        // aclt drops both the data pointer at +16 and the filter at +8.
        Module1.aclt(e, 0u);
        Assert.True(*(byte**)((byte*)e + 16) == null && *(byte**)((byte*)e + 8) == null);
    }

    [Fact]
    public void EditorClearsPatternChordVariationAndSection()
    {
        CNstEditIfc* e = NewEditor();
        byte* storage = Zeroed(60);
        // With no editor at +52 acmk answers true here; once an editor is set, it reports whether
        // the element holds data.
        Assert.True(Module1.acmk((SingleStyleStorage*)storage, 3));
        *(CNstEditIfc**)(storage + 52) = e;
        Write(e, 3, 1, 2);
        Assert.True(Module1.acmk((SingleStyleStorage*)storage, 3));
        Assert.False(Module1.acmk((SingleStyleStorage*)storage, 4));
        Module1.aptt(e, 3, 1, 2);
        Assert.Equal(0u, ReadSize(e, 3, 1, 2));
        Assert.False(Module1.acmk((SingleStyleStorage*)storage, 3));
        Write(e, 5, 0, 0);
        Write(e, 5, 1, 0);
        // apts empties chord variation 0 only, and aptr then empties the whole element.
        Module1.apts(e, 5, 0);
        Assert.Equal(0u, ReadSize(e, 5, 0, 0));
        Assert.Equal(3u, ReadSize(e, 5, 1, 0));
        Module1.aptr(e, 5);
        Assert.Equal(0u, ReadSize(e, 5, 1, 0));
        CNstStyle* style = *(CNstStyle**)((byte*)e + 4);
        // apso nulls the slot of element 5, which aptr left empty.
        Module1.apso((CNstPaIfc*)style);
        Assert.True(((byte**)((byte*)style + 72))[5] == null);
    }
}
