namespace DrariVio.Repository
{
    public partial class MSXMLNodeHelper
    {
        /// <summary>
        /// Releases the helpers of the subtree, children first, and drops the wrapped node.
        /// </summary>
        protected unsafe virtual void Dispose(bool disposing)
        {
            if (disposing && m_HelpersChildrenNodes != null)
            {
                foreach (MSXMLNodeHelper child in m_HelpersChildrenNodes)
                    child.Dispose();
                m_HelpersChildrenNodes.Clear();
            }
            m_NativeNode = null;
            m_theMSXMLNode = null;
        }
    }
}
