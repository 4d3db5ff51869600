/*
 * Settings root that holds the list of targets, serialized as configuration, then targets, then
 * one target element per item.
 */
using System.Collections.ObjectModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Jalrofen.SandcastleExtensions.PlugIns.Configuration
{
    [XmlRoot("configuration", Namespace = "")]
    public class ResolveReferencePlugInConfiguration : PlugInConfigurationBase
    {
        #region DataMembers
        /// <summary>
        /// Starts empty, so a configuration with no targets element gives an empty list.
        /// </summary>
        private Collection<TargetItem> _targets = new Collection<TargetItem>();
        #endregion

        public ResolveReferencePlugInConfiguration() : base()
        {
            
        }        

        /// <summary>
        /// The property is get-only, so deserialization fills the existing collection rather than
        /// assigning a new one.
        /// </summary>
        [XmlArray("targets")]
        [XmlArrayItem("target")]
        public Collection<TargetItem> Targets
        {
            get
            {
                return _targets;
            }
        }
    }
}
