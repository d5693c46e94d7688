namespace DrariVio.Librarian
{
    internal partial class Module1
    {
        /// <summary>
        /// Writes the master bypass source offset of a block: one word at (block, address) of the
        /// effect memory.
        /// </summary>
        internal static unsafe void __pfMasterBypassOfs(CEffectMemory* effectMemory, short block, int address, int offset)
        {
            aumd(effectMemory, block, address, offset);
        }

        internal static unsafe void __pfMasterBypassOfs(int effectMemory, short block, int address, int offset)
        {
            aumd(effectMemory, block, address, offset);
        }
    }
}
