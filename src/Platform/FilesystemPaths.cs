// boost::filesystem (Windows flavour) as Module1.ResBankAndFilesystem.cs calls it: path element iteration over the
// wide string a path holds (chars inline below capacity 8, size at 16, capacity at 20), path
// compare, root name/directory tests, status through System.IO, copy, plus the shared_ptr vector
// and wide string pieces of the same file.
using System;
using System.Collections.Generic;
using System.IO;

internal partial class Module1
{
    internal static unsafe boost.system.error_category* grg;
    internal static unsafe boost.system.error_category* grp;
    internal static unsafe boost.system.error_category* grl;
    internal static unsafe boost.system.error_category* gsd;
    internal static unsafe boost.system.error_category* gss;
    internal static unsafe boost.system.error_category* gsl;

    private static unsafe string WideText(std.cx* s)
    {
        int size = *(int*)((byte*)s + 16);
        char* data = *(uint*)((byte*)s + 20) >= 8u ? *(char**)s : (char*)s;
        return new string(data, 0, size);
    }

    private static unsafe void SetWideText(std.cx* s, string text)
    {
        fixed (char* p = text)
        {
            uvl(s, p, (uint)text.Length);
        }
    }

    private static bool IsPathSeparator(char c)
    {
        return c == '/' || c == '\\';
    }

    /// <summary>Index where the root directory starts, or uint.MaxValue when there is none.</summary>
    private static uint PathRootDirectoryStart(string path, uint size)
    {
        if (size > 2 && path[1] == ':' && IsPathSeparator(path[2]))
        {
            return 2u;
        }
        if (size == 2 && IsPathSeparator(path[0]) && IsPathSeparator(path[1]))
        {
            return uint.MaxValue;
        }
        if (size > 3 && IsPathSeparator(path[0]) && IsPathSeparator(path[1]) && !IsPathSeparator(path[2]))
        {
            int pos = path.IndexOfAny(new[] { '/', '\\' }, 2);
            return pos >= 0 && (uint)pos < size ? (uint)pos : uint.MaxValue;
        }
        if (size > 0 && IsPathSeparator(path[0]))
        {
            return 0u;
        }
        return uint.MaxValue;
    }

    /// <summary>Start of the last element of the first endPos chars.</summary>
    private static uint PathFilenamePos(string str, uint endPos)
    {
        if (endPos == 2 && IsPathSeparator(str[0]) && IsPathSeparator(str[1]))
        {
            return 0u;
        }
        if (endPos != 0 && IsPathSeparator(str[(int)endPos - 1]))
        {
            return endPos - 1;
        }
        int pos = endPos == 0 ? -1 : str.LastIndexOfAny(new[] { '/', '\\' }, (int)endPos - 1);
        if (pos < 0 && endPos >= 2)
        {
            pos = str.LastIndexOf(':', (int)endPos - 2);
        }
        return pos < 0 || (pos == 1 && IsPathSeparator(str[0])) ? 0u : (uint)pos + 1;
    }

    private static bool PathIsNonRootSeparator(string str, int pos)
    {
        while (pos > 0 && IsPathSeparator(str[pos - 1]))
        {
            pos--;
        }
        return pos != 0 && !(pos == 2 && str[1] == ':') && (uint)pos != PathRootDirectoryStart(str, (uint)pos);
    }

    /// <summary>The first element of a path: its start and length.</summary>
    private static void PathFirstElement(string src, out int elementPos, out int elementSize)
    {
        int size = src.Length;
        elementPos = 0;
        elementSize = 0;
        if (size == 0)
        {
            return;
        }
        int cur = 0;
        if (size >= 2 && IsPathSeparator(src[0]) && IsPathSeparator(src[1]) && (size == 2 || !IsPathSeparator(src[2])))
        {
            cur += 2;
            elementSize += 2;
        }
        else if (IsPathSeparator(src[0]))
        {
            elementSize++;
            while (cur + 1 < size && IsPathSeparator(src[cur + 1]))
            {
                cur++;
                elementPos++;
            }
            return;
        }
        while (cur < size && !IsPathSeparator(src[cur]) && src[cur] != ':')
        {
            cur++;
            elementSize++;
        }
        if (cur != size && src[cur] == ':')
        {
            elementSize++;
        }
    }

    /// <summary>One step forward from the element at pos; pos == path length marks the end.</summary>
    private static void PathIncrement(string path, ref int pos, ref string element)
    {
        pos += element.Length;
        if (pos == path.Length)
        {
            element = "";
            return;
        }
        bool wasNet = element.Length > 2 && IsPathSeparator(element[0]) && IsPathSeparator(element[1]) && !IsPathSeparator(element[2]);
        if (IsPathSeparator(path[pos]))
        {
            if (wasNet || (element.Length != 0 && element[element.Length - 1] == ':'))
            {
                element = "/";
                return;
            }
            while (pos != path.Length && IsPathSeparator(path[pos]))
            {
                pos++;
            }
            if (pos == path.Length && PathIsNonRootSeparator(path, pos - 1))
            {
                pos--;
                element = ".";
                return;
            }
        }
        int endPos = path.IndexOfAny(new[] { '/', '\\' }, pos);
        if (endPos < 0)
        {
            endPos = path.Length;
        }
        element = path.Substring(pos, endPos - pos);
    }

    private static void PathDecrement(string path, ref int pos, ref string element)
    {
        int endPos = pos;
        if (pos == path.Length && path.Length > 1 && IsPathSeparator(path[pos - 1]) && PathIsNonRootSeparator(path, pos - 1))
        {
            pos--;
            element = ".";
            return;
        }
        uint rootDirPos = PathRootDirectoryStart(path, (uint)endPos);
        for (; endPos > 0 && (uint)(endPos - 1) != rootDirPos && IsPathSeparator(path[endPos - 1]); endPos--)
        {
        }
        pos = (int)PathFilenamePos(path, (uint)endPos);
        element = path.Substring(pos, endPos - pos);
        if (element == "\\")
        {
            element = "/";
        }
    }

    private static List<string> PathElements(string path)
    {
        var elements = new List<string>();
        PathFirstElement(path, out int pos, out int size);
        string element = path.Substring(pos, size);
        if (element == "\\")
        {
            element = "/";
        }
        while (pos != path.Length)
        {
            elements.Add(element);
            PathIncrement(path, ref pos, ref element);
        }
        return elements;
    }

    /// <summary>path::iterator increment: element at 0, path pointer at 24, position at 28.</summary>
    internal static unsafe void afqd(boost.filesystem.path.iterator* self)
    {
        string path = WideText((std.cx*)*(int*)((byte*)self + 24));
        int pos = *(int*)((byte*)self + 28);
        string element = WideText((std.cx*)self);
        PathIncrement(path, ref pos, ref element);
        *(int*)((byte*)self + 28) = pos;
        SetWideText((std.cx*)self, element);
    }

    internal static unsafe void afqe(boost.filesystem.path.iterator* self)
    {
        string path = WideText((std.cx*)*(int*)((byte*)self + 24));
        int pos = *(int*)((byte*)self + 28);
        string element = WideText((std.cx*)self);
        PathDecrement(path, ref pos, ref element);
        *(int*)((byte*)self + 28) = pos;
        SetWideText((std.cx*)self, element);
    }

    /// <summary>filename_pos over the first endPos chars of the string.</summary>
    internal static unsafe uint afpx(std.cx* str, uint endPos)
    {
        return PathFilenamePos(WideText(str), endPos);
    }

    /// <summary>root_directory_start over the first size chars of the string.</summary>
    internal static unsafe uint afpy(std.cx* str, uint size)
    {
        return PathRootDirectoryStart(WideText(str), size);
    }

    /// <summary>path::compare: element by element; a path that runs out first is less.</summary>
    internal static unsafe int afpe(boost.filesystem.path* lhs, boost.filesystem.path* rhs)
    {
        List<string> left = PathElements(WideText((std.cx*)lhs));
        List<string> right = PathElements(WideText((std.cx*)rhs));
        int i = 0;
        for (; i < left.Count && i < right.Count; i++)
        {
            int c = string.CompareOrdinal(left[i], right[i]);
            if (c != 0)
            {
                return c < 0 ? -1 : 1;
            }
        }
        if (i == left.Count && i == right.Count)
        {
            return 0;
        }
        return i == left.Count ? -1 : 1;
    }

    /// <summary>has_root_name: the first element is a network name ("//x") or ends in ':'.</summary>
    internal static unsafe bool afse(boost.filesystem.path* self)
    {
        string path = WideText((std.cx*)self);
        PathFirstElement(path, out int pos, out int size);
        if (pos == path.Length)
        {
            return false;
        }
        string element = path.Substring(pos, size);
        return (element.Length > 1 && IsPathSeparator(element[0]) && IsPathSeparator(element[1]))
            || (element.Length != 0 && element[element.Length - 1] == ':');
    }

    /// <summary>has_root_directory.</summary>
    internal static unsafe bool afsf(boost.filesystem.path* self)
    {
        string path = WideText((std.cx*)self);
        return PathRootDirectoryStart(path, (uint)path.Length) != uint.MaxValue;
    }

    private static unsafe void SetErrorCode(boost.system.error_code* ec, int value, boost.system.error_category* category)
    {
        if (ec != null)
        {
            *(int*)ec = value;
            *(int*)((byte*)ec + 4) = (int)category;
        }
    }

    /// <summary>
    /// Status of the file a path names: directory or regular file with read bits (and write bits
    /// unless read-only, exe bits for .exe/.com/.bat/.cmd); a missing file is file_not_found with
    /// error 2 (ERROR_FILE_NOT_FOUND) reported through ec.
    /// </summary>
    internal static unsafe void afvm(boost.filesystem.file_status* self, boost.filesystem.path* p, boost.system.error_code* ec)
    {
        string path = WideText((std.cx*)p);
        int type;
        int prms = 292;
        FileAttributes attributes;
        if (Directory.Exists(path))
        {
            type = 3;
            attributes = new DirectoryInfo(path).Attributes;
        }
        else if (File.Exists(path))
        {
            type = 2;
            attributes = File.GetAttributes(path);
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".exe" || ext == ".com" || ext == ".bat" || ext == ".cmd")
            {
                prms |= 73;
            }
        }
        else
        {
            SetErrorCode(ec, 2, acsx());
            *(int*)self = 1;
            *(int*)((byte*)self + 4) = 0;
            return;
        }
        if ((attributes & FileAttributes.ReadOnly) == 0)
        {
            prms |= 146;
        }
        SetErrorCode(ec, 0, acsx());
        *(int*)self = type;
        *(int*)((byte*)self + 4) = prms;
    }

    /// <summary>symlink_status: the same as status here (System.IO follows no links apart).</summary>
    internal static unsafe void afvn(boost.filesystem.file_status* self, boost.filesystem.path* p, boost.system.error_code* ec)
    {
        afvm(self, p, ec);
    }

    /// <summary>
    /// Runs a file operation; a failure is reported through ec, or thrown when ec is null.
    /// </summary>
    private static unsafe bool RunFileOperation(boost.system.error_code* ec, Action operation)
    {
        try
        {
            operation();
            SetErrorCode(ec, 0, acsx());
            return true;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            if (ec == null)
            {
                throw;
            }
            int code = e is FileNotFoundException || e is DirectoryNotFoundException ? 2 : e is UnauthorizedAccessException ? 5 : 80;
            SetErrorCode(ec, code, acsx());
            return false;
        }
    }

    /// <summary>copy_directory: creates to (the attributes of from are not carried).</summary>
    internal static unsafe void afup(boost.filesystem.path* from, boost.filesystem.path* to, boost.system.error_code* ec)
    {
        string source = WideText((std.cx*)from);
        string target = WideText((std.cx*)to);
        RunFileOperation(ec, () =>
        {
            if (!Directory.Exists(source))
            {
                throw new DirectoryNotFoundException(source);
            }
            Directory.CreateDirectory(target);
        });
    }

    /// <summary>copy_file; fail_if_exists (0) refuses an existing target.</summary>
    internal static unsafe void afuq(boost.filesystem.path* from, boost.filesystem.path* to, boost.filesystem.copy_option option, boost.system.error_code* ec)
    {
        string source = WideText((std.cx*)from);
        string target = WideText((std.cx*)to);
        RunFileOperation(ec, () => File.Copy(source, target, option == boost.filesystem.copy_option.overwrite_if_exists));
    }

    /// <summary>copy_symlink: the link's target file is copied (no links are made here).</summary>
    internal static unsafe void afur(boost.filesystem.path* existing_symlink, boost.filesystem.path* new_symlink, boost.system.error_code* ec)
    {
        afuq(existing_symlink, new_symlink, boost.filesystem.copy_option.fail_if_exists, ec);
    }

    /// <summary>create_directory: true when it made the directory, false when it already existed.</summary>
    internal static unsafe bool afus(boost.filesystem.path* p, boost.system.error_code* ec)
    {
        string path = WideText((std.cx*)p);
        if (Directory.Exists(path))
        {
            SetErrorCode(ec, 0, acsx());
            return false;
        }
        return RunFileOperation(ec, () =>
        {
            if (File.Exists(path))
            {
                throw new IOException(path);
            }
            Directory.CreateDirectory(path);
        });
    }

    /// <summary>directory_entry assignment: the path string, then both cached statuses.</summary>
    internal static unsafe void afsy(boost.filesystem.directory_entry* self, boost.filesystem.directory_entry* other)
    {
        xof((std.cx*)self, (std.cx*)other);
        *(long*)((byte*)self + 24) = *(long*)((byte*)other + 24);
        *(long*)((byte*)self + 32) = *(long*)((byte*)other + 32);
    }

    /// <summary>wstring::append(ptr, count).</summary>
    internal static unsafe void vqq(std.cx* to, char* from, uint length)
    {
        SetWideText(to, WideText(to) + new string(from, 0, (int)length));
    }

    /// <summary>wstring::append(first, last).</summary>
    internal static unsafe void vqq(std.cx* to, char* from, char* fromEnd)
    {
        vqq(to, from, (uint)(fromEnd - from));
    }

    /// <summary>wstring::append(count, ch).</summary>
    internal static unsafe void vqq(std.cx* to, uint count, char ch)
    {
        SetWideText(to, WideText(to) + new string(ch, (int)count));
    }

    // The codecvt facet the path conversions use; aftp (run at exit) lets go of it.
    private static int pathCodecvt;

    /// <summary>Address of the slot holding the path codecvt facet pointer.</summary>
    internal static unsafe int* afqi()
    {
        fixed (int* slot = &pathCodecvt)
        {
            return slot;
        }
    }

    internal static void aftp()
    {
        pathCodecvt = 0;
    }

    /// <summary>codecvt base destructor: the facet holds nothing of its own.</summary>
    internal static unsafe void ayxy(std.cm* self)
    {
    }

    /// <summary>~vector&lt;shared_ptr&gt;: each element's count released, then the buffer.</summary>
    internal static unsafe void aflz(std.adn* self)
    {
        int first = *(int*)self;
        if (first != 0)
        {
            for (int p = first; p != *(int*)((byte*)self + 4); p += 8)
            {
                int counter = *(int*)(p + 4);
                if (counter != 0)
                {
                    vbt((uint)counter);
                }
            }
            delete((void*)first);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>Uninitialized move of shared_ptr elements: each is copied into the new slot.</summary>
    internal static unsafe boost.jk* afny(boost.jk* _First, boost.jk* _Last, boost.jk* _Dest, std.awi* _Al, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (boost.jk*)((byte*)_First + 8), _Dest = (boost.jk*)((byte*)_Dest + 8))
        {
            SharedPtrCopyConstruct(_Dest, _First);
        }
        return _Dest;
    }

    /// <summary>
    /// Builds a pad storage (56 bytes) for a reader item: cleared, with the item kind at 28 as
    /// the other storages keep it.
    /// </summary>
    internal static unsafe DrariVio.Librarian.SinglePadStorage* afkh(DrariVio.Librarian.SinglePadStorage* storage, DrariVio.Librarian.ChunkedFileReaderItem* pSource)
    {
        byte* b = (byte*)storage;
        for (int i = 0; i < 56; i++)
        {
            b[i] = 0;
        }
        b[28] = *((byte*)pSource + 28);
        return storage;
    }
}
