/*
 * Converts plug-in settings between objects and XML strings using XmlSerializer. Saving also
 * strips the XML declaration and the xmlns attributes on the root, so only the bare root element
 * is returned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace Jalrofen.SandcastleExtensions.Utilities
{
    internal class ConfigurationSerializer
    {
        public static T LoadConfiguration<T>(string configuration)
        {
            // Deserialize throws if the string is not XML with the root element that T expects.
            StringReader tr = new StringReader(configuration);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            T settings = (T)serializer.Deserialize(tr);
            tr.Close();
            return settings;
        }

        public static string SaveConfiguration<T>(T configuration)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), String.Empty);
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            StringWriter tw = new StringWriter();
            serializer.Serialize(tw, configuration, namespaces);
            string result = tw.ToString();
            tw.Close();

            // workaround Sandcastle Help File Builder bug
            XmlDocument xmlDoc = new XmlDocument();
            // Reparsing the text lets the declaration and the root's namespace attributes be
            // removed as nodes.
            xmlDoc.LoadXml(result);
            // remove XML declaration
            foreach (XmlNode n in xmlDoc.ChildNodes)
            {
                if (n.NodeType == XmlNodeType.XmlDeclaration)
                {
                    xmlDoc.RemoveChild(n);
                }
            }

            // remove namespace defs
            List<XmlAttribute> attributes = new List<XmlAttribute>();
            // Matches are collected first and removed afterwards, because removing attributes
            // while iterating would change the collection mid-loop.
            foreach (XmlAttribute attr in xmlDoc.DocumentElement.Attributes)
            {
                if (attr.Name.ToLower().StartsWith("xmlns"))
                {
                    attributes.Add(attr);
                }
            }
            attributes.ForEach(delegate(XmlAttribute attribute)
            {
                xmlDoc.DocumentElement.Attributes.Remove(attribute);
            });


            // With the declaration gone, InnerXml is just the root element, for example
            // <configuration><targets><target files="*.xml" base="C:\Docs" type="Index"
            // recurse="true" active="true" /></targets></configuration>.
            result = xmlDoc.InnerXml;
            return result;
        }
    }
}
