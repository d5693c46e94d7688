/*
 * Checks that MSXMLRootNodeHelper reads an XmlDocument: the tag, typed attributes with defaults,
 * element children and parent links. The comment node isn't counted among the children, and the
 * name lookup with group finds Group. An index past the end gives null, and a child's parent is
 * the same root object.
 */
using System.Xml;
using DrariVio.Repository;
using Xunit;

public class MSXMLNodeHelperTests
{
    [Fact]
    public void ReadsTagsAttributesChildrenAndParent()
    {
        var doc = new XmlDocument();
        doc.LoadXml("<Bank name='User' size='12' locked='yes'><!-- c --><Sound>Piano</Sound><Group id='3'/></Bank>");
        using (var root = new MSXMLRootNodeHelper(doc.DocumentElement))
        {
            Assert.Equal("Bank", root.GetTag());
            Assert.Equal("User", root.GetAttributeString("name", "?"));
            Assert.Equal(12, root.GetAttributeInt("size", 0));
            Assert.Equal(7, root.GetAttributeInt("missing", 7));
            Assert.True(root.GetAttributeBool("locked", false));
            Assert.Equal(2, root.GetNumChildren());
            Assert.Equal("Piano", root.GetChild(0).GetContent());
            Assert.Equal(3, root.GetChild("group").GetAttributeInt("id", 0));
            Assert.Null(root.GetChild(2));
            Assert.Same(root, root.GetChild(1).GetParent());
        }
    }
}
