/*
 * Tests the index-link component by building it from an inline mappings fragment, applying it to a
 * small topic and checking the namespace attribute on each mshelp:link. A mapping without a
 * helpNamespace must be rejected when the component is constructed.
 */
using System.Configuration;
using System.Xml;
using System.Xml.XPath;
using Jalrofen.SandcastleExtensions.Components;
using Microsoft.Ddue.Tools;
using Xunit;

public class IndexLinkNamespaceComponentTests
{
    private static IndexLinkNamespaceComponent Create(string mappings)
    {
        // The mappings are wrapped in component/mappings and the component element is selected,
        // the same shape the component receives from a configuration file.
        XPathNavigator configuration = new XPathDocument(new System.IO.StringReader(
            "<component><mappings>" + mappings + "</mappings></component>")).CreateNavigator().SelectSingleNode("component");
        return new IndexLinkNamespaceComponent(new BuildAssembler(), configuration);
    }

    [Fact]
    public void LinksTakeTheHelpNamespaceOfTheLongestWholeSegmentMatch()
    {
        IndexLinkNamespaceComponent component = Create(
            "<mapping managedNamespace='System.Xml' helpNamespace='xml' />" +
            "<mapping managedNamespace='System.Xml.Linq' helpNamespace='linq' />");
        XmlDocument topic = new XmlDocument();
        topic.LoadXml("<html xmlns:mshelp='http://msdn.microsoft.com/mshelp'>" +
            "<mshelp:link keywords='T:System.Xml.XmlDocument' />" +
            "<mshelp:link keywords='T:System.Xml.Linq.XElement' />" +
            "<mshelp:link keywords='T:System.XmlFoo.Bar' />" +
            "<mshelp:link keywords='T:Other.Thing' /></html>");

        component.Apply(topic, "topic");

        XmlNodeList links = topic.DocumentElement.ChildNodes;
        Assert.Equal("xml", links[0].Attributes["namespace"].Value);
        // System.Xml.Linq.XElement matches both mappings, and the longer one, System.Xml.Linq,
        // wins.
        Assert.Equal("linq", links[1].Attributes["namespace"].Value);
        // System.XmlFoo starts with the text "System.Xml" but does not share a whole segment with
        // it, so no attribute is added.
        Assert.Null(links[2].Attributes["namespace"]);
        // With no mapping at all, the link keeps only its keywords attribute.
        Assert.Equal(1, links[3].Attributes.Count);
    }

    [Fact]
    public void AMappingWithoutHelpNamespaceIsRefused()
    {
        // The error surfaces in the constructor, so a bad mapping is refused before any topic is
        // processed.
        Assert.Throws<ConfigurationErrorsException>(() => Create("<mapping managedNamespace='System.Xml' />"));
    }
}
