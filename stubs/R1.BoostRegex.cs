// Stand-in for boost::regex_match (achq): the compiled boost regex engine is outside code that
// can't be had here, and its expression object is opaque, so no match is ever reported.
internal partial class Module1
{
    internal static unsafe bool achq(sbyte* first, sbyte* last, boost.alu* m, boost.als* e, boost.regex_constants._match_flags flags)
    {
        return false;
    }
}
