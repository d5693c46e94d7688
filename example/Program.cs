// The host's part and no more: loads the XML file named on the command line through
// MSXMLRootNodeHelper and prints its tree, then sends one parameter change (the write message)
// to an effect handler and prints the effect memory words it wrote.
using System;
using System.Runtime.InteropServices;
using System.Xml;
using DrariVio.Repository;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Example FILE.xml");
            return 2;
        }
        var doc = new XmlDocument();
        doc.Load(args[0]);
        using (var root = new MSXMLRootNodeHelper(doc.DocumentElement))
            Print(root, 0);
        SendParameterChange();
        return 0;
    }

    private static unsafe void SendParameterChange()
    {
        const int size = 1640;
        var mem = (CEffectMemory*)Marshal.AllocHGlobal(size);
        Module1.aumb(mem);
        var before = new byte[size];
        Marshal.Copy((IntPtr)mem, before, 0, size);

        // Parameter 701 of block 1 (the gain knob of auqh) set to 18, 6 steps below its centre.
        UPFParam p = default;
        p.pid = 701;
        p.value = 18;
        p.block = 1;
        p.fxmem = mem;
        Console.WriteLine("auqh: value 18 to block 1");
        Module1.auqh(EParamFuncMessage.PARAMFUNC_DATAWRITE, &p);

        for (int off = 0; off < size; off += 4)
        {
            int word = *(int*)((byte*)mem + off);
            if (word != BitConverter.ToInt32(before, off))
                Console.WriteLine("  word at +{0}: 0x{1:X8}", off, word);
        }
        Marshal.FreeHGlobal((IntPtr)mem);
    }

    private static void Print(MSXMLNodeHelper node, int depth)
    {
        Console.Write(new string(' ', 2 * depth) + node.GetTag());
        if (node.GetContent().Length > 0)
            Console.Write(" = " + node.GetContent());
        Console.WriteLine();
        for (int i = 0; i < node.GetNumChildren(); i++)
            Print(node.GetChild(i), depth + 1);
    }
}
