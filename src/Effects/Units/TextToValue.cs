// zu_fsto1000i takes the typed text; most handlers hold that text's address as a 32-bit int (the
// word at pfp+12 on the text message).
namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        internal static unsafe int zu_fsto1000i(int s)
        {
            return zu_fsto1000i((sbyte*)s);
        }
    }
}
