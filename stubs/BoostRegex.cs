// Stand-in for boost::regex_match (achq): the compiled boost engine is outside code, so the match
// is handed on, through a perl_matcher laid out as the first commit reads it (+0 the results, +12
// base, +16 last, +36 the regex, +48 the match flags), to airx, which matches the whole range with
// System.Text.RegularExpressions over the expression the regex holds and fills the results.
internal partial class Module1
{
    internal static unsafe bool achq(sbyte* first, sbyte* last, boost.alu* m, boost.als* e, boost.regex_constants._match_flags flags)
    {
        int* matcher = stackalloc int[16];
        matcher[0] = (int)m;
        matcher[3] = (int)first;
        matcher[4] = (int)last;
        matcher[9] = (int)e;
        matcher[12] = (int)flags;
        return airx((boost.re_detail.amv*)matcher);
    }
}
