using System;
using System.Xml.XPath;
using SandcastleBuilder.Utils.PlugIn;
using SandcastleBuilder.Utils;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Jalrofen.SandcastleExtensions.PlugIns
{
    /// <summary>
    /// This plugin Help2 registration files using h2reg.exe utility.
    /// </summary>
    public class Help2RegistrationPlugIn : IPlugIn, IDisposable
    {
        #region Private Data members
        //=====================================================================
        // Private data members

        private ExecutionPointCollection _executionPoints;
        private BuildProcess _buildProcess;

        #endregion

        /// <summary>
        /// This method is used to configure the plug-in.
        /// </summary>
        /// <param name="currentConfig">The current configuration XML fragment.</param>
        /// <returns>A string containing the new configuration XML fragment.</returns>
        /// <remarks>No configuration is required.</remarks>
        public string ConfigurePlugIn(string currentConfig)
        {
            // Returns the configuration unchanged, so the project settings stay as they are.
            MessageBox.Show("This plugin does not need any configuration", "Help2RegistrationPlugIn", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return currentConfig;
        }

        /// <summary>
        /// This read-only property returns a copyright statement for the plug-in.
        /// </summary>
        public string Copyright
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                System.Reflection.AssemblyCopyrightAttribute copyright
                    = (System.Reflection.AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(
                    assembly, typeof(System.Reflection.AssemblyCopyrightAttribute));

                return copyright.Copyright;
            }
        }

        /// <summary>
        /// This read-only property returns a brief description of the plug-in.
        /// </summary>
        public string Description
        {
            get
            {
                return "Generates a set of Help2 collection (HxC), TOC (HxT) and index (HxK) files to register help documentation with H2Reg utility";
            }
        }

        /// <summary>
        /// This read-only property returns the version of the plug-in
        /// </summary>
        public Version Version
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                // ProductVersion must parse as major.minor[.build[.revision]], or the Version
                // constructor throws.
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);                
                return new Version(fileVersionInfo.ProductVersion);
            }
        }

        /// <summary>
        /// This method is used to execute the plug-in during the build process.
        /// </summary>
        /// <param name="context">The execution context</param>
        /// <remarks>
        /// Properties in the context include: CurrentProject (project configuration including
        /// imports), CurrentTopic (current file with processing instructions), CurrentConfig
        /// (current configuration), BuildStep (current build step), and Behavior
        /// </remarks>
        public void Execute(ExecutionContext context)
        {
            // All generated files take the project's help file name as their prefix, e.g. "MyDocs"
            // gives "MyDocs.HxC" and "MyDocs_K.HxK".
            string fileNamePrefix = _buildProcess.CurrentProject.HtmlHelpName;

            _buildProcess.ReportProgress("Info: Generating Help2 registration files");

            ApplyTransformation("h2reg.HxC", fileNamePrefix + ".HxC");
            ApplyTransformation("h2reg.HxT", fileNamePrefix + ".HxT");

            // HxK files denote indices of distinct types.
            ApplyTransformation("h2reg_A.HxK", fileNamePrefix + "_A.HxK");
            ApplyTransformation("h2reg_B.HxK", fileNamePrefix + "_B.HxK");
            ApplyTransformation("h2reg_F.HxK", fileNamePrefix + "_F.HxK");
            ApplyTransformation("h2reg_K.HxK", fileNamePrefix + "_K.HxK");            
            ApplyTransformation("h2reg_N.HxK", fileNamePrefix + "_N.HxK");
            ApplyTransformation("h2reg_S.HxK", fileNamePrefix + "_S.HxK");

            // This file keeps its template name in the output folder instead of taking the prefix.
            ApplyTransformation("h2reg.ini", "h2reg.ini");
            
            context.Executed = true;
        }

        /// <summary>
        /// This read-only property returns an enumerable list of
        /// <see cref="ExecutionPoint" />s that define when the plug-in should
        /// be invoked by the build process.
        /// </summary>
        public ExecutionPointCollection ExecutionPoints
        {
            get 
            {
                if (_executionPoints == null)
                {
                    _executionPoints = new ExecutionPointCollection();
                    // Runs only after the help file is created, so the output folder already
                    // exists to receive the files.
                    _executionPoints.Add(new ExecutionPoint(BuildStep.CreatingHelpFile, ExecutionBehaviors.After));
                    
                }

                return _executionPoints; 
            }
        }

        /// <summary>
        /// This method is used to initialize the plug-in at the start of the
        /// build process.
        /// </summary>
        /// <param name="buildProcess">A reference to the current build process.</param>
        /// <param name="configuration">The configuration data that the plug-in should
        /// use to initialize itself.</param>
        public void Initialize(BuildProcess buildProcess, XPathNavigator configuration)
        {
            _buildProcess = buildProcess;
        }

        /// <summary>
        /// This read-only property returns the friendly name of the plug-ing
        /// </summary>
        public string Name
        {
            get { return "Help2 Registration PlugIn"; }
        }

        /// <summary>
        /// This read-only property returns true if the plug-in should act in a
        /// partial build.
        /// </summary>
        public bool RunsInPartialBuild
        {
            get { return true; }
        }

        #region Destructor/Dispose
        //=====================================================================
        // Destructor/Dispose

        /// <summary>
        /// Destructor
        /// </summary>
        ~Help2RegistrationPlugIn()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// This implements the Dispose interface
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of the object
        /// </summary>
        /// <param name="disposing">Pass true to dispose of the managed and unmanaged resources or false to just
        /// dispose of the unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {

        }
        #endregion

        #region Private members for plugin

        ///XML stylesheet transformation
        private void ApplyTransformation(string inputFileName, string outputFileName)
        {
            // Paths are joined by plain concatenation, so each folder from the build process must
            // end with a directory separator.
            string inputFullName = _buildProcess.TemplateFolder + inputFileName;
            string tempFullName = _buildProcess.WorkingFolder + inputFileName;
            string outputFullName = _buildProcess.OutputFolder + outputFileName;

            // each transcoded file will have to same name as tmplate name but will be located in temp folder
            _buildProcess.TransformTemplate(inputFileName, _buildProcess.TemplateFolder, _buildProcess.WorkingFolder);

            // File.Move throws if the destination exists, so an existing output from an earlier
            // build is deleted first.
            if (File.Exists(outputFullName))
            {
                _buildProcess.ReportProgress(@"Warning: File '{0}' already exists. It will be replaced.", outputFileName);
                File.Delete(outputFullName);
            }
            File.Move(tempFullName, outputFullName);                        
        }
        #endregion
    }
}
