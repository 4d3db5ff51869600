/*
 * One lookup target: a base directory plus a file name or pattern, with recurse and active flags.
 * Each field is serialized as an attribute of a target element. DisplayPath joins the base and the
 * files for the dialog's grid.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Jalrofen.SandcastleExtensions.PlugIns.Configuration
{
    public class TargetItem
    {        
        #region DataMembers
        private string _baseDir;
        private string _files;
        private bool _recurse;        
        private bool _active;
        #endregion

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; items built this way have an empty base
        /// and empty files and do not recurse.
        /// </summary>
        public TargetItem() : this(string.Empty, string.Empty, false) {}

        public TargetItem(string directory, string files, bool recurse)
        {
            this._baseDir = directory;
            this._files = files;
            this._recurse = recurse;
            // Every constructed item is active until the user clears its check box.
            this._active = true;
        }

        [XmlAttribute("files")]
        public string Files
        {            
            get { return this._files; }
            set { this._files = value; }
        }

        [XmlAttribute("base")]
        public string BaseDir
        {
            get { return this._baseDir; }
            set { this._baseDir = value; }
        }

        [XmlAttribute("type")]
        public string LinkType
        {
            // Always serializes as Index; any value read from XML is discarded.
            get { return "Index"; }
            set { }
        }

        [XmlAttribute("recurse")]
        public bool Recurse
        {
            get { return this._recurse; }
            set { this._recurse = value; }
        }
        #region Non-configurable Properties

        [XmlAttribute("active")]
        public bool Active
        {
            get { return this._active; }
            set { this._active = value; }
        }

        [XmlIgnore]
        public string DisplayPath
        {
            get
            {
                // For example, base C:\Docs and files a.xml give C:\Docs\a.xml; a null or empty
                // base shows the files alone.
                return (string.IsNullOrEmpty(BaseDir)) ? Files : BaseDir + "\\" + Files;                
            }
        }
        #endregion
    }
}
