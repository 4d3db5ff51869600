using System;
using System.Linq;
using System.Xml.XPath;
using SandcastleBuilder.Utils.PlugIn;
using SandcastleBuilder.Utils;
using System.Reflection;
using System.Diagnostics;
using System.Configuration;
using Jalrofen.SandcastleExtensions.PlugIns.Configuration;
using System.Windows.Forms;
using Jalrofen.SandcastleExtensions.Utilities;
using System.Xml;

namespace Jalrofen.SandcastleExtensions.PlugIns
{
    /// <summary>
    /// This plugin can be configure <see cref="Microsoft.Ddue.Tools.ResolveReferenceLinksComponent2"/> components to
    /// get references from targets defined in configuration and not only in Help folder in SHfb.
    /// </summary>
    public class ResolveReferencePlugIn : IPlugIn, IDisposable
    {
        #region Private Data members
        //=====================================================================
        // The name of the component that this plugin manage
        private const string COMPONENT_NAME = "Microsoft.Ddue.Tools.ResolveReferenceLinksComponent2";
        // XPath for finding right component node
        private readonly string COMPONENT_XPATH = string.Format("//components/component[@type='{0}']",COMPONENT_NAME);

        // Private data members

        private ExecutionPointCollection _executionPoints;
        private BuildProcess _buildProcess;
        private ResolveReferencePlugInConfiguration _settings;

        #endregion

        /// <summary>
        /// This method is used to configure the plug-in.
        /// </summary>
        /// <param name="currentConfig">The current configuration XML fragment.</param>
        /// <returns>A string containing the new configuration XML fragment.</returns>
        public string ConfigurePlugIn(string currentConfig)
        {
            using (ResolveReferenceConfigDlg dlg = new ResolveReferenceConfigDlg(currentConfig))
            {                
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return dlg.Configuration;
                }
            }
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
            get { 
                return "This plugin provides management of additional targets for resolving index links to custom components"; 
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
            // only for execution point after the custom configurations are merged
            if ((context.BuildStep != BuildStep.MergeCustomConfigs) && (context.Behavior != ExecutionBehaviors.After))
            {
                context.Executed = false;
                return;
            }

            // The generated build configuration is edited in place in the working folder and saved
            // back under the same name.
            string sandcastleConfigFile = _buildProcess.WorkingFolder + "sandcastle.config";
            XmlDocument doc = new XmlDocument();
            doc.Load(sandcastleConfigFile);

            // try to find component node
            XmlNodeList nl = doc.SelectNodes(COMPONENT_XPATH);

            // Zero or several matching components throw BuilderException and stop the build, since
            // it would be unclear where the targets belong.
            if (nl.Count != 1)
            {
                throw new BuilderException("Required component configuration node not found or defined twice or more");
            }

            // attach targets at first component that was found
            XmlNode componentNode = nl[0];                                        

            // Entries with Active unchecked stay in the settings but add nothing to the build
            // configuration.
            foreach (TargetItem ti in _settings.Targets)
            {
                if (ti.Active) {
                    // Each entry becomes a targets element on the component, e.g. base="C:\refs"
                    // files="*.xml" recurse="True" type="Index"; bool.ToString gives "True" or
                    // "False".
                    XmlElement newItem = doc.CreateElement("targets");
                    newItem.Attributes.Append(doc.CreateAttribute("base")).Value = ti.BaseDir;
                    newItem.Attributes.Append(doc.CreateAttribute("files")).Value = ti.Files;
                    newItem.Attributes.Append(doc.CreateAttribute("recurse")).Value = ti.Recurse.ToString();
                    newItem.Attributes.Append(doc.CreateAttribute("type")).Value = ti.LinkType;
                    componentNode.AppendChild(newItem);
                }
            }            
            doc.Save(sandcastleConfigFile);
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
                    // The generated build configuration is edited after the custom configurations
                    // are merged, before the build assembler reads it to build the topics.
                    _executionPoints.Add(new ExecutionPoint(BuildStep.MergeCustomConfigs, ExecutionBehaviors.After));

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
            // The inner XML must be the saved settings fragment with a "configuration" root, or
            // deserialization throws and initialization fails.
            _settings = ConfigurationSerializer.LoadConfiguration<ResolveReferencePlugInConfiguration>(configuration.InnerXml);
        }

        /// <summary>
        /// This read-only property returns the friendly name of the plug-ing
        /// </summary>
        public string Name
        {
            get { return "Resolve Reference Link PlugIn"; }
        }

        /// <summary>
        /// This read-only property returns true if the plug-in should act in a
        /// partial build.
        /// </summary>
        public bool RunsInPartialBuild
        {
            // Partial builds skip this plug-in, so the extra targets are added only in full
            // builds.
            get { return false; }
        }

        #region Destructor/Dispose
        //=====================================================================
        // Destructor/Dispose

        /// <summary>
        /// Destructor
        /// </summary>
        ~ResolveReferencePlugIn()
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
    }
}
