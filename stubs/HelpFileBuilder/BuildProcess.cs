// Stand-in for the help-file builder host program: the build process and its project, only the
// members that the plug-ins and example/ call. The host itself is not rebuilt.
using System;
using System.IO;

namespace SandcastleBuilder.Utils
{
    /// <summary>
    /// The steps of a build, in the order in which the build runs them.
    /// </summary>
    public enum BuildStep
    {
        MergeCustomConfigs,
        BuildReferenceTopics,
        ExtractingHtmlInformation,
        CreatingHelpFile
    }

    public class BuilderException : Exception
    {
        public BuilderException(string message) : base(message)
        {
        }
    }

    public class Project
    {
        public string HtmlHelpName { get; set; }
    }

    public class BuildProcess
    {
        public BuildProcess(Project project, string workingFolder, string templateFolder, string outputFolder)
        {
            CurrentProject = project;
            WorkingFolder = WithSeparator(workingFolder);
            TemplateFolder = WithSeparator(templateFolder);
            OutputFolder = WithSeparator(outputFolder);
        }

        public Project CurrentProject { get; private set; }
        public string WorkingFolder { get; private set; }
        public string TemplateFolder { get; private set; }
        public string OutputFolder { get; private set; }

        public void ReportProgress(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }

        /// <summary>
        /// Copies sourceFolder + template to destFolder + template, with each {@HtmlHelpName}
        /// replaced by the project's HtmlHelpName.
        /// </summary>
        public void TransformTemplate(string template, string sourceFolder, string destFolder)
        {
            string text = File.ReadAllText(sourceFolder + template);
            File.WriteAllText(destFolder + template, text.Replace("{@HtmlHelpName}", CurrentProject.HtmlHelpName));
        }

        private static string WithSeparator(string folder)
        {
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }
    }
}
