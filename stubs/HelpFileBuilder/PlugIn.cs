// Stand-in for the help-file builder host program: the plug-in interface and the execution
// points, only the members that the plug-ins and example/ call. The host itself is not rebuilt.
using System;
using System.Collections.ObjectModel;
using System.Xml.XPath;

namespace SandcastleBuilder.Utils.PlugIn
{
    public interface IPlugIn
    {
        string Name { get; }
        Version Version { get; }
        string Copyright { get; }
        string Description { get; }
        bool RunsInPartialBuild { get; }
        ExecutionPointCollection ExecutionPoints { get; }
        string ConfigurePlugIn(string currentConfig);
        void Initialize(BuildProcess buildProcess, XPathNavigator configuration);
        void Execute(ExecutionContext context);
    }

    /// <summary>
    /// This stub defines only After, while the help-file builder's own enum also offers Before and
    /// InsteadOf behaviors.
    /// </summary>
    public enum ExecutionBehaviors
    {
        After
    }

    public class ExecutionPoint
    {
        public ExecutionPoint(BuildStep buildStep, ExecutionBehaviors behavior)
        {
            BuildStep = buildStep;
            Behavior = behavior;
        }

        public BuildStep BuildStep { get; private set; }
        public ExecutionBehaviors Behavior { get; private set; }
    }

    public class ExecutionPointCollection : Collection<ExecutionPoint>
    {
    }

    public class ExecutionContext
    {
        public ExecutionContext(BuildStep buildStep, ExecutionBehaviors behavior)
        {
            BuildStep = buildStep;
            Behavior = behavior;
        }

        public BuildStep BuildStep { get; private set; }
        public ExecutionBehaviors Behavior { get; private set; }
        public bool Executed { get; set; }
    }
}
