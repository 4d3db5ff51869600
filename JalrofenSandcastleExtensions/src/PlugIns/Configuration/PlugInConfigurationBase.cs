/*
 * Empty base type that maps plug-in settings to an unqualified configuration root element.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Jalrofen.SandcastleExtensions.PlugIns.Configuration
{
    [XmlRoot("configuration", Namespace = "")]
    public class PlugInConfigurationBase
    {
    }
}
