/*
 * Runs native filesystem, error-category, wildcard and path routines through Module1 against a
 * real temporary folder. Wide and Text build and read the 24-byte wide-string layout that every
 * path argument uses. Each test keeps its status and error-code buffers on the stack and reads the
 * first int of each after a call. The iteration test builds an iterator by hand, with a GCHandle
 * to a .NET enumerator as its source, and advances it until the iterator pointer becomes zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class FilesAndWildcardTests
{
    /// <summary>
    /// Allocates the 24 bytes that Text reads as a wide string and lets ConstructWideString fill
    /// them; the text stays pinned only for that one call.
    /// </summary>
    private static std.cx* Wide(string text)
    {
        std.cx* s = (std.cx*)Marshal.AllocHGlobal(24);
        fixed (char* p = text)
        {
            Module1.ConstructWideString(s, p);
        }
        return s;
    }

    /// <summary>
    /// Reads the length from offset 16 and the capacity from offset 20. A capacity of 8 or more
    /// means the characters are in a separate buffer whose pointer is at offset 0; otherwise they
    /// sit inline from offset 0.
    /// </summary>
    private static string Text(std.cx* s)
    {
        int size = *(int*)((byte*)s + 16);
        char* data = *(uint*)((byte*)s + 20) >= 8u ? *(char**)s : (char*)s;
        return new string(data, 0, size);
    }

    /// <summary>
    /// Creates a folder with a GUID in its name so that runs don't collide; each test deletes it
    /// recursively in finally.
    /// </summary>
    private static string TempFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "r2fs-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void StatusCopyAndDirectoryIterationOnATempFolder()
    {
        string dir = TempFolder();
        try
        {
            File.WriteAllText(Path.Combine(dir, "a.sty"), "abc");
            byte* status = stackalloc byte[8];
            byte* ec = stackalloc byte[8];

            // afss writes the file type into the first int of status and an error value into the
            // first int of ec; the folder and the file each report their own type.
            Module1.afss((boost.filesystem.file_status*)status, (boost.filesystem.path*)Wide(dir), (boost.system.error_code*)ec);
            Assert.Equal((int)boost.filesystem.file_type.directory_file, *(int*)status);
            Module1.afss((boost.filesystem.file_status*)status, (boost.filesystem.path*)Wide(Path.Combine(dir, "a.sty")), (boost.system.error_code*)ec);
            Assert.Equal((int)boost.filesystem.file_type.regular_file, *(int*)status);
            // A successful status query leaves the error value at zero.
            Assert.Equal(0, *(int*)ec);

            // fail_if_exists doesn't block this copy, because b.sty doesn't exist yet.
            Module1.afsv((boost.filesystem.path*)Wide(Path.Combine(dir, "a.sty")), (boost.filesystem.path*)Wide(Path.Combine(dir, "b.sty")),
                boost.filesystem.copy_option.fail_if_exists, (boost.system.error_code*)ec);
            Assert.Equal(0, *(int*)ec);
            Assert.Equal("abc", File.ReadAllText(Path.Combine(dir, "b.sty")));

            // The iterator's implementation: current entry path at 0, enumerator handle at 40.
            byte* impl = (byte*)Marshal.AllocHGlobal(44);
            // Sets up the string at offset 0 before any entry path is written into it.
            Module1.ConstructWideString((std.cx*)impl);
            // GetFiles runs after the copy, so the list holds a.sty and b.sty; the asserts below
            // expect the handle stored at offset 40 to read zero once the iteration ends.
            IEnumerator<string> entries = ((IEnumerable<string>)Directory.GetFiles(dir)).GetEnumerator();
            *(int*)(impl + 40) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(entries));
            // The iterator is two ints, the implementation pointer and a zero field; zlz sets the
            // first to zero when the entries run out.
            int* iterator = stackalloc int[2];
            iterator[0] = (int)impl;
            iterator[1] = 0;
            var seen = new List<string>();
            // Two files need two advances plus a third that ends the iteration; the limit of five
            // stops the loop if the end never comes.
            for (int guard = 0; guard < 5; guard++)
            {
                Module1.zlz((boost.filesystem.directory_iterator*)iterator, (boost.system.error_code*)ec);
                if (iterator[0] == 0)
                {
                    break;
                }
                seen.Add(Path.GetFileName(Text((std.cx*)impl)));
            }
            // GetFiles returns names in no fixed order, so they are sorted before the comparison.
            seen.Sort();
            Assert.Equal(new[] { "a.sty", "b.sty" }, seen.ToArray());
            Assert.Equal(0, iterator[0]);
            Assert.Equal(0, *(int*)(impl + 40));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void MissingFileAndRefusedCopyReportSystemCodesThatMapToGenericConditions()
    {
        string dir = TempFolder();
        try
        {
            File.WriteAllText(Path.Combine(dir, "a"), "1");
            File.WriteAllText(Path.Combine(dir, "b"), "2");
            byte* status = stackalloc byte[8];
            byte* ec = stackalloc byte[8];
            byte* cond = stackalloc byte[8];
            // The acsx category pointer is kept for the default-condition calls below.
            var system = (u.system_error_category*)Module1.acsx();

            // A missing name reports file_not_found and puts the value 2 in ec.
            Module1.afss((boost.filesystem.file_status*)status, (boost.filesystem.path*)Wide(Path.Combine(dir, "none")), (boost.system.error_code*)ec);
            Assert.Equal((int)boost.filesystem.file_type.file_not_found, *(int*)status);
            Assert.Equal(2, *(int*)ec);
            // The code counts as equivalent only under the acsx category, not under acsz.
            Assert.True(Module1.ErrorCategoryEquivalent(Module1.acsx(), (boost.system.error_code*)ec, 2));
            Assert.False(Module1.ErrorCategoryEquivalent(Module1.acsz(), (boost.system.error_code*)ec, 2));
            // The condition is 8 bytes, with the value at offset 0 and the category pointer at
            // offset 4; code 2 keeps its value but moves to the acsz category.
            Module1.SystemCategoryDefaultCondition(system, (boost.system.error_condition*)cond, *(int*)ec);
            Assert.Equal(2, *(int*)cond);
            Assert.Equal((int)Module1.acsz(), *(int*)(cond + 4));

            // fail_if_exists refuses an existing target and leaves it as it was.
            Module1.afsv((boost.filesystem.path*)Wide(Path.Combine(dir, "a")), (boost.filesystem.path*)Wide(Path.Combine(dir, "b")),
                boost.filesystem.copy_option.fail_if_exists, (boost.system.error_code*)ec);
            Assert.Equal("2", File.ReadAllText(Path.Combine(dir, "b")));
            // The refused copy leaves a system code in ec whose default condition has the value
            // 17.
            Module1.SystemCategoryDefaultCondition(system, (boost.system.error_condition*)cond, *(int*)ec);
            Assert.Equal(17, *(int*)cond);
            // overwrite_if_exists replaces the contents of b with those of a and clears ec.
            Module1.afsv((boost.filesystem.path*)Wide(Path.Combine(dir, "a")), (boost.filesystem.path*)Wide(Path.Combine(dir, "b")),
                boost.filesystem.copy_option.overwrite_if_exists, (boost.system.error_code*)ec);
            Assert.Equal(0, *(int*)ec);
            Assert.Equal("1", File.ReadAllText(Path.Combine(dir, "b")));

            // A code with no mapping keeps its value in the system category.
            Module1.SystemCategoryDefaultCondition(system, (boost.system.error_condition*)cond, 9999);
            Assert.Equal(9999, *(int*)cond);
            Assert.Equal((int)Module1.acsx(), *(int*)(cond + 4));
            // Code 5 maps to a different value, 13, so the mapping isn't always the identity.
            Module1.SystemCategoryDefaultCondition(system, (boost.system.error_condition*)cond, 5);
            Assert.Equal(13, *(int*)cond);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void WildcardMatchesWholeTextAndHonoursCase()
    {
        // The wildcard takes two ints; the pattern buffer is reused by the second constructor.
        int* wildcard = stackalloc int[2];
        sbyte* pattern = (sbyte*)Marshal.StringToHGlobalAnsi("*.ST?");
        Module1.ConstructWildcardFrom((boost.dos_wildcard*)wildcard, pattern);
        // The pattern has to cover the whole name, so a trailing .bak or a missing last character
        // fails; this constructor matches sty against ST? without regard to case.
        Assert.True(Module1.WildcardMatch((boost.dos_wildcard*)wildcard, (sbyte*)Marshal.StringToHGlobalAnsi("pop.sty")));
        Assert.False(Module1.WildcardMatch((boost.dos_wildcard*)wildcard, (sbyte*)Marshal.StringToHGlobalAnsi("pop.sty.bak")));
        Assert.False(Module1.WildcardMatch((boost.dos_wildcard*)wildcard, (sbyte*)Marshal.StringToHGlobalAnsi("pop.st")));

        // With false, the lower-case sty no longer matches ST?, while a*b.STY matches because *
        // spans a*b and the case agrees.
        Module1.ConstructWildcardWithCase((boost.dos_wildcard*)wildcard, pattern, false);
        Assert.False(Module1.WildcardMatch((boost.dos_wildcard*)wildcard, (sbyte*)Marshal.StringToHGlobalAnsi("pop.sty")));
        Assert.True(Module1.WildcardMatch((boost.dos_wildcard*)wildcard, (sbyte*)Marshal.StringToHGlobalAnsi("a*b.STY")));
    }

    [Fact]
    public void PathRulesCompareByElementAndNeedRootNameAndDirectoryForAbsolute()
    {
        // afpe compares element by element, so backslashes and slashes give equal paths; a longer
        // path with the same prefix compares greater, and x/a is less than x/b.
        Assert.Equal(0, Module1.afpe((boost.filesystem.path*)Wide("c:\\x\\y"), (boost.filesystem.path*)Wide("c:/x/y")));
        Assert.Equal(1, Module1.afpe((boost.filesystem.path*)Wide("c:/x/y"), (boost.filesystem.path*)Wide("c:/x")));
        Assert.Equal(-1, Module1.afpe((boost.filesystem.path*)Wide("c:/x/a"), (boost.filesystem.path*)Wide("c:/x/b")));

        // The result is true only when both a root name and a root directory are present: c:styles
        // has no root directory and \styles has no root name.
        Assert.True(Module1.afsg((boost.filesystem.path*)Wide("c:\\styles")));
        Assert.False(Module1.afsg((boost.filesystem.path*)Wide("c:styles")));
        Assert.False(Module1.afsg((boost.filesystem.path*)Wide("\\styles")));

        // The parent path ends before the last element, keeping a root separator.
        Assert.Equal(4u, Module1.afpq((boost.filesystem.path*)Wide("c:/a/b")));
        // For example, c:/a/b ends its parent at 4, before /b; a//b drops both separators and
        // gives 1; c:/a keeps the root slash and gives 3; / has no parent and gives 0.
        Assert.Equal(1u, Module1.afpq((boost.filesystem.path*)Wide("a//b")));
        Assert.Equal(3u, Module1.afpq((boost.filesystem.path*)Wide("c:/a")));
        Assert.Equal(0u, Module1.afpq((boost.filesystem.path*)Wide("/")));
    }
}
