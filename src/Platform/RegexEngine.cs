// Called from Module1.MultiSamplesAndRegex.cs and Module1.RegexStlInternals.cs (boost::regex over char). The compiled regex engine is
// outside code, so compiling and matching hand on to System.Text.RegularExpressions; the objects
// keep the layouts the first commit reads:
//   basic_regex (8): implementation pointer, shared count block.
//   implementation: +0 named sub-expressions (vector of {index, hash}), +20 flags, +24 status,
//     +28 expression text, +32 its length, +36 mark count, +48 start map (256 bytes).
//   match_results (44): +0 vector of 12-byte sub_matches (slot 0 suffix, 1 prefix, 2.. groups),
//     +12 base, +16 null sub_match, +28 shared pointer to the named sub-expressions, +36 last
//     closed paren, +40 singular flag.
//   sub_match (12): first, second, matched byte.
//   perl_matcher: +0 the results, +12 base, +16 last, +36 the regex, +48 match flags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;

internal partial class Module1
{
    private const uint RegexLiteral = 2u;
    private const uint RegexNoExcept = 1u << 18;
    private const uint RegexIcase = 1u << 20;
    private const uint RegexNoSubs = 1u << 22;
    private const int RegexImplementationSize = 320;

    private static readonly Dictionary<int, Regex> compiledExpressions = new Dictionary<int, Regex>();

    private static unsafe string Latin1(sbyte* first, sbyte* last)
    {
        int length = (int)(last - first);
        char[] chars = new char[length];
        for (int i = 0; i < length; i++)
        {
            chars[i] = (char)(byte)first[i];
        }
        return new string(chars);
    }

    /// <summary>boost::re_detail::hash_value_from_capture_name: hash_range folded into [10000, INT_MAX).</summary>
    private static unsafe int CaptureNameHash(sbyte* first, sbyte* last)
    {
        uint seed = 0;
        for (sbyte* p = first; p != last; p++)
        {
            seed ^= (uint)(byte)*p + 0x9e3779b9u + (seed << 6) + (seed >> 2);
        }
        seed %= (uint)(int.MaxValue - 10001);
        return (int)(seed + 10000u);
    }

    /// <summary>
    /// basic_regex::do_assign: compiles [p1, p2) with flags f into a fresh implementation. A
    /// pattern that does not compile leaves status 2 (error_bad_pattern), which is thrown unless
    /// f has no_except.
    /// </summary>
    internal static unsafe boost.als* aiqn(boost.als* self, sbyte* p1, sbyte* p2, uint f)
    {
        byte* impl = (byte*)@new(RegexImplementationSize);
        if (impl == null)
        {
            ayta();
        }
        for (int i = 0; i < RegexImplementationSize; i++)
        {
            impl[i] = 0;
        }
        int length = (int)(p2 - p1);
        byte* text = (byte*)@new((uint)length + 1u);
        for (int i = 0; i < length; i++)
        {
            text[i] = (byte)p1[i];
        }
        text[length] = 0;
        *(uint*)(impl + 20) = f;
        *(int*)(impl + 28) = (int)text;
        *(int*)(impl + 32) = length;

        string pattern = Latin1(p1, p2);
        if ((f & RegexLiteral) != 0)
        {
            pattern = Regex.Escape(pattern);
        }
        RegexOptions options = RegexOptions.CultureInvariant;
        if ((f & RegexIcase) != 0)
        {
            options |= RegexOptions.IgnoreCase;
        }
        if ((f & RegexNoSubs) != 0)
        {
            options |= RegexOptions.ExplicitCapture;
        }
        Regex compiled = null;
        try
        {
            compiled = new Regex(pattern, options);
        }
        catch (ArgumentException)
        {
            *(int*)(impl + 24) = 2;
        }
        if (compiled != null)
        {
            lock (compiledExpressions)
            {
                compiledExpressions[(int)impl] = compiled;
            }
            *(int*)(impl + 36) = compiled.GetGroupNumbers().Length;
            FillNamedSubexpressions(impl, compiled);
            for (int c = 0; c < 256; c++)
            {
                impl[48 + c] = 1;
            }
        }

        int oldCount = *(int*)((byte*)self + 4);
        *(int*)self = (int)impl;
        *(int*)((byte*)self + 4) = NewCountBlock(&DisposeRegexImplementation, impl);
        if (oldCount != 0)
        {
            vbt((uint)oldCount);
        }
        if (compiled == null && (f & RegexNoExcept) == 0)
        {
            throw new ArgumentException("Invalid regular expression: " + Latin1(p1, p2));
        }
        return self;
    }

    /// <summary>The implementation's dispose (word 0 of its count block): named sub-expressions, text, compiled form.</summary>
    private static unsafe void DisposeRegexImplementation(void* impl)
    {
        lock (compiledExpressions)
        {
            compiledExpressions.Remove((int)impl);
        }
        delete((void*)*(int*)impl);
        delete((void*)*(int*)((byte*)impl + 28));
        delete(impl);
    }

    private static unsafe void FillNamedSubexpressions(byte* impl, Regex compiled)
    {
        var names = new List<KeyValuePair<int, int>>();
        foreach (string name in compiled.GetGroupNames())
        {
            int ignored;
            if (int.TryParse(name, NumberStyles.None, CultureInfo.InvariantCulture, out ignored))
            {
                continue;
            }
            byte[] bytes = new byte[name.Length];
            for (int i = 0; i < name.Length; i++)
            {
                bytes[i] = (byte)name[i];
            }
            fixed (byte* b = bytes)
            {
                names.Add(new KeyValuePair<int, int>(CaptureNameHash((sbyte*)b, (sbyte*)b + bytes.Length), compiled.GroupNumberFromName(name)));
            }
        }
        if (names.Count == 0)
        {
            return;
        }
        names.Sort((a, b) => a.Key.CompareTo(b.Key));
        int* entries = (int*)@new((uint)names.Count * 8u);
        for (int i = 0; i < names.Count; i++)
        {
            entries[i * 2] = names[i].Value;
            entries[i * 2 + 1] = names[i].Key;
        }
        *(int*)impl = (int)entries;
        *(int*)(impl + 4) = (int)(entries + names.Count * 2);
        *(int*)(impl + 8) = (int)(entries + names.Count * 2);
    }

    private static unsafe Regex CompiledExpression(boost.als* e)
    {
        int impl = *(int*)e;
        if (impl == 0 || *(int*)(impl + 24) != 0)
        {
            return null;
        }
        lock (compiledExpressions)
        {
            Regex compiled;
            return compiledExpressions.TryGetValue(impl, out compiled) ? compiled : null;
        }
    }

    /// <summary>
    /// basic_regex::compare: the same implementation is equal; an empty regex sorts first; then
    /// status, flags and the expression text decide.
    /// </summary>
    internal static unsafe int aikm(boost.als* self, boost.als* that)
    {
        int a = *(int*)self, b = *(int*)that;
        if (a == b)
        {
            return 0;
        }
        if (a == 0)
        {
            return -1;
        }
        if (b == 0)
        {
            return 1;
        }
        if (*(int*)(a + 24) != *(int*)(b + 24))
        {
            return *(int*)(a + 24) - *(int*)(b + 24);
        }
        if (*(int*)(a + 20) != *(int*)(b + 20))
        {
            return *(int*)(a + 20) - *(int*)(b + 20);
        }
        return CompareBytes((sbyte*)*(int*)(a + 28), *(uint*)(a + 32), (sbyte*)*(int*)(b + 28), *(uint*)(b + 32));
    }

    /// <summary>shared_ptr copy construction (the regex implementation pointer and its count).</summary>
    internal static unsafe void aina(boost.alw* self, boost.alw* that) { SharedPtrCopyConstruct(self, that); }

    /// <summary>shared_ptr copy construction of the named sub-expressions pointer.</summary>
    internal static unsafe void aimz(boost.alx* self, boost.alx* that) { SharedPtrCopyConstruct(self, that); }

    internal static unsafe void aiwi(boost.alx* self, boost.alx* that) { SwapWords(self, that, 2); }

    internal static unsafe void aiyh(std.ama* self, std.ama* that) { SwapWords(self, that, 3); }

    /// <summary>sub_match swap: first, second and the matched byte.</summary>
    internal static unsafe void aiwk(boost.alv* self, boost.alv* that)
    {
        SwapWords(self, that, 2);
        byte m = *((byte*)self + 8);
        *((byte*)self + 8) = *((byte*)that + 8);
        *((byte*)that + 8) = m;
    }

    private static unsafe void SwapWords(void* a, void* b, int words)
    {
        for (int i = 0; i < words; i++)
        {
            int t = ((int*)a)[i];
            ((int*)a)[i] = ((int*)b)[i];
            ((int*)b)[i] = t;
        }
    }

    /// <summary>vector&lt;sub_match&gt; copy construction.</summary>
    internal static unsafe void ainc(std.ama* self, std.ama* that)
    {
        CopySubMatchVector((int*)self, (int*)that);
    }

    private static unsafe void CopySubMatchVector(int* target, int* source)
    {
        uint bytes = (uint)(source[1] - source[0]);
        target[0] = target[1] = target[2] = 0;
        if (bytes == 0)
        {
            return;
        }
        byte* block = (byte*)@new(bytes);
        if (block == null)
        {
            ayta();
        }
        Buffer.MemoryCopy((void*)source[0], block, bytes, bytes);
        target[0] = (int)block;
        target[1] = target[2] = (int)(block + bytes);
    }

    /// <summary>match_results::raise_logic_error: a singular (never filled) results object was read.</summary>
    internal static void acev()
    {
        throw new InvalidOperationException("Attempt to access an uninitialzed boost::match_results<> class.");
    }

    internal static void agot() { acev(); }

    /// <summary>sub_match::length of the record at address sub.</summary>
    internal static unsafe int ainj(int sub)
    {
        return *(byte*)(sub + 8) != 0 ? *(int*)(sub + 4) - *(int*)sub : 0;
    }

    /// <summary>sub_match::compare: matched before unmatched, then the matched text.</summary>
    private static unsafe int CompareSubMatch(byte* a, byte* b)
    {
        int am = a[8] != 0 ? 1 : 0, bm = b[8] != 0 ? 1 : 0;
        if (am != bm)
        {
            return am - bm;
        }
        uint al = am != 0 ? (uint)(*(int*)(a + 4) - *(int*)a) : 0u;
        uint bl = bm != 0 ? (uint)(*(int*)(b + 4) - *(int*)b) : 0u;
        return CompareBytes(*(sbyte**)a, al, *(sbyte**)b, bl);
    }

    internal static unsafe int ajll(boost.alv* self, boost.alv* that) { return CompareSubMatch((byte*)self, (byte*)that); }

    internal static unsafe int ajlm(boost.azb* self, boost.azb* that) { return CompareSubMatch((byte*)self, (byte*)that); }

    /// <summary>vector&lt;sub_match&gt; ==: same size and every element compares equal.</summary>
    private static unsafe bool SubMatchVectorsEqual(int* a, int* b)
    {
        if (a[1] - a[0] != b[1] - b[0])
        {
            return false;
        }
        for (int p = a[0], q = b[0]; p != a[1]; p += 12, q += 12)
        {
            if (CompareSubMatch((byte*)p, (byte*)q) != 0)
            {
                return false;
            }
        }
        return true;
    }

    internal static unsafe bool aiwm(std.ama* self, std.ama* that) { return SubMatchVectorsEqual((int*)self, (int*)that); }

    internal static unsafe bool aiwr(std.azc* self, std.azc* that) { return SubMatchVectorsEqual((int*)self, (int*)that); }

    /// <summary>
    /// match_results::named_subexpression_index: the names with the hash of [p, end), preferring
    /// one whose group matched; -20 when the name is unknown.
    /// </summary>
    private static unsafe int NamedSubexpressionIndex(byte* results, sbyte* p, sbyte* end)
    {
        if (results[40] != 0)
        {
            acev();
        }
        int names = *(int*)(results + 28);
        if (names == 0)
        {
            return -20;
        }
        int hash = CaptureNameHash(p, end);
        int found = -20;
        int count = (*(int*)(results + 4) - *(int*)results) / 12;
        for (int entry = *(int*)names; entry != *(int*)(names + 4); entry += 8)
        {
            if (*(int*)(entry + 4) != hash)
            {
                continue;
            }
            int index = *(int*)entry;
            if (found == -20)
            {
                found = index;
            }
            if (index + 2 < count && *(byte*)(*(int*)results + (index + 2) * 12 + 8) != 0)
            {
                return index;
            }
        }
        return found;
    }

    internal static unsafe int ailj(boost.alu* results, sbyte* p, sbyte* end) { return NamedSubexpressionIndex((byte*)results, p, end); }

    internal static unsafe int agvi(boost.aza* results, sbyte* p, sbyte* end) { return NamedSubexpressionIndex((byte*)results, p, end); }

    /// <summary>match_results::operator[](sub): slot sub+2, or the null sub_match when out of range.</summary>
    private static unsafe byte* SubMatchAt(byte* results, int sub)
    {
        if (results[40] != 0)
        {
            acev();
        }
        sub += 2;
        int first = *(int*)results;
        if (sub < (*(int*)(results + 4) - first) / 12 && sub >= 0)
        {
            return (byte*)(first + sub * 12);
        }
        return results + 16;
    }

    internal static unsafe boost.alv* aili(boost.alu* results, sbyte* p, sbyte* end) { return (boost.alv*)SubMatchAt((byte*)results, ailj(results, p, end)); }

    internal static unsafe boost.azb* agvh(boost.aza* results, sbyte* p, sbyte* end) { return (boost.azb*)SubMatchAt((byte*)results, agvi(results, p, end)); }

    /// <summary>match_results::length(sub) of the second instantiation, as MatchLength does.</summary>
    internal static unsafe int agpi(boost.aza* results, int sub)
    {
        if (*((byte*)results + 40) != 0)
        {
            agot();
        }
        sub += 2;
        int first = *(int*)results;
        if (sub < (*(int*)((byte*)results + 4) - first) / 12 && sub > 0)
        {
            return ainj(sub * 12 + first);
        }
        return 0;
    }

    /// <summary>match_results::position(sub) of the second instantiation, as MatchPosition does.</summary>
    internal static unsafe int aimf(boost.aza* results, uint sub)
    {
        if (*((byte*)results + 40) != 0)
        {
            agot();
        }
        sub += 2u;
        int first = *(int*)results;
        if (sub < (uint)((*(int*)((byte*)results + 4) - first) / 12))
        {
            byte* match = (byte*)(sub * 12u + (uint)first);
            if (match[8] != 0 || sub == 2u)
            {
                return *(int*)match - *(int*)((byte*)results + 12);
            }
        }
        return -1;
    }

    /// <summary>vector&lt;sub_match&gt;::_Insert_n: _Count copies of *_Val before _Where.</summary>
    internal static unsafe void aiot(std.ama* self, std.bez* result, std.bey _Where, uint _Count, boost.alv* _Val)
    {
        byte* value = (byte*)_Val;
        byte* gap = VectorStorageOpenGap(self, *(byte**)&_Where, _Count, 12u, 357913941u, ref value);
        for (uint i = 0; i < _Count; i++)
        {
            *(int*)(gap + i * 12) = *(int*)value;
            *(int*)(gap + i * 12 + 4) = *(int*)(value + 4);
            gap[i * 12 + 8] = value[8];
        }
        *(int*)result = (int)gap;
    }

    /// <summary>
    /// perl_matcher::match: the whole of [base, last) must match the regex. On success the
    /// results get the suffix, prefix and group sub_matches and stop being singular.
    /// </summary>
    private static unsafe bool FullMatch(byte* matcher)
    {
        byte* results = *(byte**)matcher;
        sbyte* first = *(sbyte**)(matcher + 12);
        sbyte* last = *(sbyte**)(matcher + 16);
        boost.als* e = *(boost.als**)(matcher + 36);
        Regex compiled = CompiledExpression(e);
        if (compiled == null)
        {
            return false;
        }
        string text = Latin1(first, last);
        Match m = new Regex("\\A(?:" + compiled.ToString() + ")\\z", compiled.Options).Match(text);
        if (!m.Success)
        {
            return false;
        }
        int[] numbers = compiled.GetGroupNumbers();
        int slots = 2;
        foreach (int n in numbers)
        {
            slots = Math.Max(slots, n + 3);
        }
        int* v = (int*)results;
        if (v[0] != 0)
        {
            delete((void*)v[0]);
        }
        byte* block = (byte*)@new((uint)slots * 12u);
        v[0] = (int)block;
        v[1] = v[2] = (int)(block + slots * 12);
        for (int s = 0; s < slots; s++)
        {
            SetSubMatch(block + s * 12, last, last, false);
        }
        SetSubMatch(block + 12, first, first, false);
        Group lastClosed = null;
        foreach (int n in numbers)
        {
            Group g = m.Groups[n];
            if (g.Success)
            {
                SetSubMatch(block + (n + 2) * 12, first + g.Index, first + g.Index + g.Length, true);
                if (n > 0)
                {
                    lastClosed = g;
                }
            }
        }
        *(int*)(results + 12) = (int)first;
        SetSubMatch(results + 16, last, last, false);
        int count = *(int*)(results + 32);
        *(int*)(results + 28) = 0;
        *(int*)(results + 32) = 0;
        if (count != 0)
        {
            vbt((uint)count);
        }
        if (*(int*)*(int*)e != 0)
        {
            SharedPtrCopyConstruct(results + 28, e);
        }
        *(int*)(results + 36) = lastClosed == null ? 0 : compiled.GroupNumberFromName(lastClosed.Name);
        results[40] = 0;
        return true;
    }

    private static unsafe void SetSubMatch(byte* sub, sbyte* first, sbyte* second, bool matched)
    {
        *(int*)sub = (int)first;
        *(int*)(sub + 4) = (int)second;
        sub[8] = (byte)(matched ? 1 : 0);
    }

    internal static unsafe bool airx(boost.re_detail.amv* matcher) { return FullMatch((byte*)matcher); }

    internal static unsafe bool aius(boost.re_detail.azp* matcher) { return FullMatch((byte*)matcher); }

    /// <summary>get_mem_block: a 4096-byte block for the matcher's saved-state stack.</summary>
    internal static unsafe void* aonk()
    {
        void* block = @new(4096u);
        if (block == null)
        {
            ayta();
        }
        return block;
    }

    /// <summary>
    /// w32_regex_traits_char_layer&lt;char&gt;::init: +4 the syntax type of each char, +260 its
    /// lower case, +516 its character type bits (C1_UPPER 1, LOWER 2, DIGIT 4, SPACE 8, PUNCT
    /// 0x10, CNTRL 0x20, BLANK 0x40, XDIGIT 0x80, ALPHA 0x100) in code page 1252.
    /// </summary>
    internal static unsafe void alpd(boost.re_detail.aoh* traits)
    {
        byte* t = (byte*)traits;
        System.Text.Encoding cp = CodePage1252();
        for (int c = 0; c < 256; c++)
        {
            char ch = cp.GetChars(new[] { (byte)c })[0];
            t[4 + c] = SyntaxType((char)c);
            char lower = char.ToLowerInvariant(ch);
            byte[] lowerBytes = cp.GetBytes(new[] { lower });
            t[260 + c] = lowerBytes.Length == 1 && cp.GetChars(lowerBytes)[0] == lower ? lowerBytes[0] : (byte)c;
            ushort type = 0;
            if (char.IsUpper(ch)) type |= 1;
            if (char.IsLower(ch)) type |= 2;
            if (ch >= '0' && ch <= '9') type |= 4;
            if (char.IsWhiteSpace(ch)) type |= 8;
            if (char.IsPunctuation(ch) || char.IsSymbol(ch)) type |= 0x10;
            if (char.IsControl(ch)) type |= 0x20;
            if (ch == ' ' || ch == '\t') type |= 0x40;
            if (Uri.IsHexDigit(ch)) type |= 0x80;
            if (char.IsLetter(ch)) type |= 0x100;
            *(ushort*)(t + 516 + c * 2) = type;
        }
    }

    private static System.Text.Encoding CodePage1252()
    {
        try
        {
            return System.Text.Encoding.GetEncoding(1252);
        }
        catch (Exception)
        {
            return System.Text.Encoding.GetEncoding("iso-8859-1");
        }
    }

    /// <summary>boost's default syntax types of the perl syntax characters; 0 for a plain char.</summary>
    private static byte SyntaxType(char c)
    {
        switch (c)
        {
            case '(': return 1;
            case ')': return 2;
            case '$': return 3;
            case '^': return 4;
            case '.': return 5;
            case '*': return 6;
            case '+': return 7;
            case '?': return 8;
            case '[': return 9;
            case ']': return 10;
            case '|': return 11;
            case '\\': return 12;
            case '#': return 13;
            case '-': return 14;
            case '{': return 15;
            case '}': return 16;
            case '\n': return 26;
            case ',': return 27;
            case ':': return 36;
            case '=': return 37;
            case '!': return 53;
            default: return (byte)(c >= '0' && c <= '9' ? 17 : 0);
        }
    }

    /// <summary>w32_get_default_locale: the user's default locale id.</summary>
    internal static uint alpe()
    {
        return (uint)CultureInfo.CurrentCulture.LCID;
    }

    /// <summary>
    /// w32_regex_traits construction: a shared implementation (the char layer InitCharTraits
    /// fills) for the locale l.
    /// </summary>
    internal static unsafe void ajgk(boost.bah* self, uint l)
    {
        boost.re_detail.aoh* impl = (boost.re_detail.aoh*)@new((uint)sizeof(boost.re_detail.aoh));
        if (impl == null)
        {
            ayta();
        }
        InitCharTraits(impl, l);
        *(int*)self = (int)impl;
        *(int*)((byte*)self + 4) = NewCountBlock(&delete, impl);
    }

    /// <summary>
    /// lookup_classname: the type bits of a character class name ([p1, p2), case-insensitive);
    /// 0 for an unknown name.
    /// </summary>
    internal static unsafe uint ajln(int traits, sbyte* p1, sbyte* p2)
    {
        switch (Latin1(p1, p2).ToLowerInvariant())
        {
            case "alnum": return 0x100u | 4u;
            case "alpha": return 0x100u;
            case "blank": return 0x40u;
            case "cntrl": return 0x20u;
            case "d":
            case "digit": return 4u;
            case "graph": return 0x100u | 4u | 0x10u;
            case "l":
            case "lower": return 2u;
            case "print": return 0x100u | 4u | 0x10u | 0x40u;
            case "punct": return 0x10u;
            case "s":
            case "space": return 8u;
            case "u":
            case "upper": return 1u;
            case "w":
            case "word": return 0x100u | 4u;
            case "xdigit": return 0x80u;
            default: return 0u;
        }
    }

    /// <summary>
    /// raw_storage::resize: the buffer (capacity end 0, start 4, used end 8) grows to at least n
    /// bytes, doubling from 1024 or its present size, rounded up to a multiple of 4; the used
    /// bytes move along.
    /// </summary>
    internal static unsafe void aomx(boost.re_detail.raw_storage* storage, uint n)
    {
        int* s = (int*)storage;
        uint newSize = s[1] != 0 ? (uint)(s[0] - s[1]) : 1024u;
        if (newSize == 0)
        {
            newSize = 1024u;
        }
        while (newSize < n)
        {
            newSize *= 2u;
        }
        newSize = (newSize + 3u) & ~3u;
        uint used = (uint)(s[2] - s[1]);
        byte* block = (byte*)@new(newSize);
        if (block == null)
        {
            ayta();
        }
        if (used != 0)
        {
            Buffer.MemoryCopy((void*)s[1], block, used, used);
        }
        if (s[1] != 0)
        {
            delete((void*)s[1]);
        }
        s[1] = (int)block;
        s[2] = (int)(block + used);
        s[0] = (int)(block + newSize);
    }

    /// <summary>The what() text of a std::exception (its message pointer at offset 4).</summary>
    private static unsafe string ExceptionText(void* ex)
    {
        sbyte* what = *(sbyte**)((byte*)ex + 4);
        return what == null ? "Unknown exception" : new string(what);
    }

    /// <summary>boost::throw_exception of a regex_error: raised as a managed exception with its text.</summary>
    internal static unsafe void aonp(boost.regex_error* ex)
    {
        throw new ArgumentException(ExceptionText(ex));
    }

    /// <summary>re_detail::raise_runtime_error: raised as a managed exception with its text.</summary>
    internal static unsafe void ajnc(std.runtime_error* ex)
    {
        throw new InvalidOperationException(ExceptionText(ex));
    }
}
