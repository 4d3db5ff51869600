/*
 * Edits the plug-in's list of targets. The constructor turns the XML string into settings and
 * binds the grid to their Targets collection, so adding, removing and ticking check boxes change
 * that collection directly. Pressing OK serializes the settings back into the string that
 * Configuration returns. Any other close leaves the string as it was passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using Jalrofen.SandcastleExtensions.Utilities;

namespace Jalrofen.SandcastleExtensions.PlugIns.Configuration
{
    public partial class ResolveReferenceConfigDlg : Form
    {
        private ResolveReferencePlugInConfiguration _settings;
        private string _configuration;
        #region Constructor
        public ResolveReferenceConfigDlg(string configuration)
        {
            InitializeComponent();
            _settings = ConfigurationSerializer.LoadConfiguration<ResolveReferencePlugInConfiguration>(configuration);
            _configuration = configuration;
							
            // Because the grid is bound to the live collection, nothing needs copying back before
            // the settings are saved.
            targetsBindingSource.DataSource = _settings.Targets;			
        }
        #endregion

        private void ResolveReferenceConfigDlg_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Holds the constructor's input until OK replaces it with the re-serialized settings.
        /// </summary>
        public string Configuration
        {
            get { return _configuration; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            _configuration = ConfigurationSerializer.SaveConfiguration<ResolveReferencePlugInConfiguration>(_settings);
            // The designer sets this button's DialogResult to OK, so the caller sees OK after
            // Close.
            Close();
        }

        private void addDirButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.ShowNewFolderButton = false;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // A directory entry covers every XML file below it, including subfolders; for
                    // example, C:\Docs becomes base C:\Docs with files *.xml.
                    targetsBindingSource.Add(new TargetItem(fbd.SelectedPath, "*.xml", true));
                    targetsBindingSource.EndEdit();
                }                
            }
        }        

        private void addFileButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.AddExtension = true;
                ofd.DefaultExt = "*.xml";
                ofd.Filter = "Xml files (*.xml)|*.xml";
                ofd.FilterIndex = 0;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;                
                ofd.ValidateNames = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    foreach (string file in ofd.FileNames)
                    {
                        // Each file is split into a base and a name, with no recursion; for
                        // example, C:\Docs\a.xml becomes base C:\Docs with files a.xml.
                        targetsBindingSource.Add(new TargetItem(Path.GetDirectoryName(file), Path.GetFileName(file), false));
                        targetsBindingSource.EndEdit();
                    }
                }
            }
        }        
 
        private void deleteAllButton_Click(object sender, EventArgs e)
        {
            targetsBindingSource.Clear();
            targetsBindingSource.EndEdit();
        }

        private void removeItemButton_Click(object sender, EventArgs e)
        {
            // The grid allows at most one selected row, so only the first selected row is removed.
            if (targetsGridView.SelectedRows.Count > 0)
            {
                TargetItem ti = targetsGridView.SelectedRows[0].DataBoundItem as TargetItem;
                targetsBindingSource.Remove(ti);
                targetsBindingSource.EndEdit();
            }
        }
    }
}
