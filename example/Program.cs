// The host's part and no more: loads the XML file named on the command line through
// MSXMLRootNodeHelper and prints its tree.
using System;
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
        return 0;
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
