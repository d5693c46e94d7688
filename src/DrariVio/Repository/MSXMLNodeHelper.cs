/*
 * Wraps a System.Xml node tree in a parallel tree of helper objects that the constructor builds
 * eagerly and recursively. Each element child gets its own helper linked back to its parent, and
 * the node's text children set its content. Accessors read tag names and attributes from the
 * wrapped node, and children from the cached helper list. The attribute getters return a
 * caller-supplied default when the attribute is absent, and the int and bool variants build on the
 * string one. Callers create a tree through the derived root class, because the base constructor
 * is protected.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;
using DrariVio.Omega.XML;

namespace DrariVio.Repository
{
    public partial class MSXMLNodeHelper: System.IDisposable
    {
        public string GetTag()
        {
            XmlNode theNode = m_theMSXMLNode;
            // A helper that wraps null reports an empty tag instead of failing.
            return theNode != null ? theNode.Name : string.Empty;
        }
        public string GetContent()
        {
            return m_Content;
        }
        public int GetNumAttributes()
        {
            return m_theMSXMLNode.Attributes.Count;
        }
        public string GetAttributeString(string AttrName, string defaultVal)
        {
            string ret = defaultVal;

            XmlNode theNode = m_theMSXMLNode;
            if (theNode != null && theNode.Attributes != null)
            {
                XmlNode nAttr;
                // A missing attribute yields null here, so the default is kept.
                nAttr = m_theMSXMLNode.Attributes[AttrName];
                if (nAttr != null)
                    ret = nAttr.Value;
            }
            return ret;
        }
        public int GetAttributeInt(string AttrName, int defaultVal)
        {
            int ret = defaultVal;
            // A null default tells an absent attribute apart from an empty one. int.Parse then
            // throws on text that is not a number, such as "abc" or "".
            string attrVal = GetAttributeString(AttrName, null);
            if (attrVal != null)
                ret = int.Parse(attrVal);
            return ret;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetAttributeBool(string AttrName, [MarshalAs(UnmanagedType.U1)]  bool defaultVal)
        {
            string ab;
            bool ret = defaultVal;
            ab = this.GetAttributeString(AttrName, null);
            if (ab != null && ab.Length > 0)
            {
                StringComparer comp = StringComparer.CurrentCultureIgnoreCase;
                // Only the first character is tested, and case-sensitively: "yes" and "1x" give
                // true, "no" gives false. "Yes" falls through to the whole-word test below.
                if (ab[0] == '1' || ab[0] == 'y')
                    ret = true;
                else if (ab[0] == '0' || ab[0] == 'n')
                    ret = false;
                else
                {
                    // The whole words are compared ignoring case, so "TRUE" and "False" work.
                    // Anything else, such as "Yes", leaves the default.
                    if (comp.Compare(ab, "true") == 0)
                        ret = true;
                    else if (comp.Compare(ab, "false") == 0)
                        ret = false;
                }
            }
            return ret;
        }
        public int GetNumChildren()
        {
            return m_HelpersChildrenNodes.Count;
        }
        public MSXMLNodeHelper GetChild(string Tag)
        {
            int i, nCounts;
            MSXMLNodeHelper ret = null;
            string strtag;
            StringComparer stdcompare = StringComparer.CurrentCultureIgnoreCase;
            XmlNode n;
            nCounts = m_HelpersChildrenNodes.Count;
            // The scan returns the first child whose tag matches ignoring case, or null if none
            // does.
            for (i = 0; i < nCounts; i++)
            {
                n = (m_HelpersChildrenNodes[i] as MSXMLNodeHelper).m_theMSXMLNode;
                strtag = n != null ? n.Name : string.Empty;
                if (stdcompare.Compare(Tag, strtag) == 0)
                {
                    ret = (m_HelpersChildrenNodes[i] as MSXMLNodeHelper);
                    break;
                }
            }
            return ret;
        }
        public MSXMLNodeHelper GetChild(int iChildIdx)
        {
            // An index at or past the child count returns null.
            if (iChildIdx < m_HelpersChildrenNodes.Count)
                return (m_HelpersChildrenNodes[iChildIdx] as MSXMLNodeHelper);
            return null;
        }
        public MSXMLNodeHelper GetParent()
        {
            return m_HelperParentNode;
        }
        protected unsafe MSXMLNodeHelper(XmlNode theMSXMLNode, MSXMLNodeHelper HelperParentNode)
        {
            m_theMSXMLNode = theMSXMLNode;
            m_HelperParentNode = HelperParentNode;
            m_HelpersChildrenNodes = new ArrayList();
            m_Content = string.Empty;
            m_NativeNode = null;

            int i, cc;
            XmlNode n;
            XmlNode theNode = m_theMSXMLNode;
            if (theNode != null)
            {
                cc = theNode.ChildNodes.Count;
                for (i = 0; i < cc; i++)
                {
                    n = m_theMSXMLNode.ChildNodes[i];
                    // Only element children get helpers, and other node kinds such as comments are
                    // skipped. Each text child overwrites the content, so the last one wins.
                    if (n.NodeType == XmlNodeType.Element)
                    {
                        // The recursion builds the whole subtree during construction, with this
                        // helper as each child's parent.
                        MSXMLNodeHelper childHelper = new MSXMLNodeHelper(n, this);
                        m_HelpersChildrenNodes.Add(childHelper);
                    }
                    else if (n.NodeType == XmlNodeType.Text)
                        m_Content = n.Value;
                }
            }
        }
        private XmlNode m_theMSXMLNode;
        private MSXMLNodeHelper m_HelperParentNode;
        private ArrayList m_HelpersChildrenNodes;
        private string m_Content;
        private unsafe IXMLNode* m_NativeNode;
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class MSXMLRootNodeHelper: MSXMLNodeHelper
    {
        /// <summary>
        /// The root has no parent, so GetParent returns null on it.
        /// </summary>
        public MSXMLRootNodeHelper(XmlNode node) : base(node, null)
        {
        }
    }
}
