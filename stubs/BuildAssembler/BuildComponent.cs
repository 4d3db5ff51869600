// Stand-in for the build-assembler host program: only the members that the component and
// example/ call. The host itself is not rebuilt.
using System;
using System.Xml;
using System.Xml.XPath;

namespace Microsoft.Ddue.Tools
{
    public class BuildAssembler
    {
    }

    public enum MessageLevel
    {
        Info
    }

    public abstract class BuildComponent
    {
        protected BuildComponent(BuildAssembler assembler, XPathNavigator configuration)
        {
        }

        protected void WriteMessage(MessageLevel level, string message)
        {
            Console.WriteLine("{0}: {1}: {2}", level, GetType().Name, message);
        }

        public abstract void Apply(XmlDocument document, string key);
    }
}
