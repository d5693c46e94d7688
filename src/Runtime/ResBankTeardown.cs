// The resource bank destructor (aflk), which tears down its resource vector.
internal partial class Module1
{
    /// <summary>Resource bank destructor: tears down the resource vector at offset 4.</summary>
    internal static unsafe void aflk(DrariVio.Librarian.CResBank* a)
    {
        aflu((std.adn*)((byte*)a + 4));
    }
}
