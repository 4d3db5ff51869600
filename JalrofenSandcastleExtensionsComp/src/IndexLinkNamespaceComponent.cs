/*
 * Reads pairs of managed namespace and help namespace from the component's configuration, then
 * tags matching help index links in each document with the mapped help namespace. The constructor
 * fills one sorted list, which Apply only reads. Apply takes each mshelp:link keyword, drops its
 * first two characters, and shortens the dotted name from the right until a mapped prefix is
 * found, so the longest configured prefix wins.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Ddue.Tools;
using Jalrofen.SandcastleExtensions.Utilities;

namespace Jalrofen.SandcastleExtensions.Components {
    public sealed class IndexLinkNamespaceComponent : BuildComponent {
        /// <summary>
        /// Keyed by managed namespace; SortedList.Add throws on a duplicate key, so a repeated
        /// managedNamespace stops construction.
        /// </summary>
        private SortedList<String, String> _namespaceList = new SortedList<String,String>();

        public IndexLinkNamespaceComponent(BuildAssembler assembler, XPathNavigator configuration) : base(assembler, configuration) {
            WriteMessage(MessageLevel.Info, InfoHelper.GetFormattedInfo("Index Link Namespace Component"));

            XPathNodeIterator mappingsIterator = configuration.Select("mappings/mapping");
            while (mappingsIterator.MoveNext()) {
                XPathNavigator mappingNavigator = mappingsIterator.Current;
                String managedNamespace = mappingNavigator.GetAttribute("managedNamespace", String.Empty);
                String helpNamespace = mappingNavigator.GetAttribute("helpNamespace", String.Empty);

                // GetAttribute returns an empty string for a missing attribute, so absent and
                // empty values are rejected alike.
                if (String.IsNullOrEmpty(managedNamespace) || String.IsNullOrEmpty(helpNamespace)) {
                    throw new ConfigurationErrorsException("You must specify 'managedNamespace' and 'helpNamespace' attributes on the <mapping> element.");
                }

                _namespaceList.Add(managedNamespace, helpNamespace);
            }
            WriteMessage(MessageLevel.Info, String.Format("Loaded {0} namespace mapping(s)", _namespaceList.Keys.Count));
        }

        public override void Apply(XmlDocument document, String key) {
            // The mshelp prefix must be registered here for the XPath on the next lines to
            // resolve.
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(document.NameTable);
            namespaceManager.AddNamespace("mshelp", "http://msdn.microsoft.com/mshelp");
            XmlNodeList links = document.SelectNodes("//mshelp:link", namespaceManager);
            WriteMessage(MessageLevel.Info, String.Format("{0} link nodes found", links.Count));
            
            foreach (XmlNode link in links) {
                XmlAttribute attr = link.Attributes["keywords"];
                if (attr != null && !String.IsNullOrEmpty(attr.Value)) {
                    // For example, a keyword value "N:A.B.C" yields "A.B.C".
                    String ns = attr.Value.Substring(2);
                    if (!String.IsNullOrEmpty(ns)) {
                        XmlAttribute namespaceAttr = null;
                        // With only "A" mapped, "A.B.C" is tried, then "A.B", then "A", which
                        // matches and gets the attribute; a dotless name with no mapping leaves
                        // the link unchanged.
                        while (true) {
                            if (_namespaceList.ContainsKey(ns)) {
                                namespaceAttr = document.CreateAttribute("namespace");
                                namespaceAttr.Value = _namespaceList[ns];
                                link.Attributes.Append(namespaceAttr);
                                break;
                            } else if (ns.IndexOf(".") != -1) {
                                ns = ns.Substring(0, ns.LastIndexOf("."));
                            } else {
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
