// Does the two hosts' part, and no more: the build assembler passing a topic through the
// index-link component, and the help-file builder running and configuring the plug-ins.
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Jalrofen.SandcastleExtensions.Components;
using Jalrofen.SandcastleExtensions.PlugIns;
using Microsoft.Ddue.Tools;
using SandcastleBuilder.Utils;
using SandcastleBuilder.Utils.PlugIn;

/// <summary>
/// Command-line driver with three modes picked by the first argument. Each mode runs once, and Main
/// returns 0 after it or 2 after printing the usage text.
/// </summary>
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        // The argument count is checked together with the verb, so "assemble topic.xml" with only
        // two arguments falls through to the usage text and returns 2.
        if (args.Length == 3 && args[0] == "assemble")
        {
            Assemble(args[1], args[2]);
        }
        else if (args.Length == 5 && args[0] == "build")
        {
            Build(args[1], args[2], args[3], args[4]);
        }
        else if (args.Length == 3 && args[0] == "configure")
        {
            Configure(args[1], args[2]);
        }
        else
        {
            Console.Error.WriteLine("usage: example.exe assemble <component.xml> <topic.xml>");
            Console.Error.WriteLine("       example.exe build <HtmlHelpName> <working folder> <output folder> <settings.xml>");
            Console.Error.WriteLine("       example.exe configure ResolveReferencePlugIn|Help2RegistrationPlugIn <settings.xml>");
            return 2;
        }
        return 0;
    }

    private static void Assemble(string componentFile, string topicFile)
    {
        // The component file's root element must be named component. If it is not,
        // SelectSingleNode returns null and that null is what the component's constructor
        // receives.
        XPathNavigator configuration = new XPathDocument(componentFile).CreateNavigator().SelectSingleNode("component");
        BuildComponent component = new IndexLinkNamespaceComponent(new BuildAssembler(), configuration);
        XmlDocument topic = new XmlDocument();
        // Whitespace is preserved because the topic is saved back over its own input file, so its
        // layout should survive apart from what the component changes.
        topic.PreserveWhitespace = true;
        topic.Load(topicFile);
        // The topic's file name without extension serves as the key, e.g. "T_Foo" for "T_Foo.xml".
        component.Apply(topic, Path.GetFileNameWithoutExtension(topicFile));
        topic.Save(topicFile);
    }

    private static void Build(string htmlHelpName, string workingFolder, string outputFolder, string settingsFile)
    {
        // Templates are looked for in a Templates folder next to the executable, not in the
        // working folder.
        string templateFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
        // The output folder is created up front because the registration plug-in writes its files
        // there.
        Directory.CreateDirectory(outputFolder);
        BuildProcess buildProcess = new BuildProcess(new Project { HtmlHelpName = htmlHelpName }, workingFolder, templateFolder, outputFolder);

        IPlugIn[] plugIns = { new ResolveReferencePlugIn(), new Help2RegistrationPlugIn() };
        // Only the first plug-in reads the settings file. The second gets an empty configuration
        // element.
        plugIns[0].Initialize(buildProcess, Navigator(File.ReadAllText(settingsFile)));
        plugIns[1].Initialize(buildProcess, Navigator("<configuration />"));

        // Enum.GetValues returns the steps in ascending value order, which is BuildStep's
        // declaration order, so plug-ins run in the build's step order.
        foreach (BuildStep step in Enum.GetValues(typeof(BuildStep)))
        {
            // This runs before any plug-in's work for this step, so the reported count covers only
            // the targets written at earlier steps.
            if (step == BuildStep.BuildReferenceTopics)
            {
                // Here the host's build assembler reads sandcastle.config with the targets it holds now.
                XmlDocument config = new XmlDocument();
                // WorkingFolder always ends with a separator, so plain concatenation gives a valid
                // path. The file must already exist there, because nothing here creates it.
                config.Load(buildProcess.WorkingFolder + "sandcastle.config");
                buildProcess.ReportProgress("Building reference topics with {0} link target(s)", config.SelectNodes("//component/targets").Count);
            }
            foreach (IPlugIn plugIn in plugIns)
            {
                foreach (ExecutionPoint point in plugIn.ExecutionPoints)
                {
                    // A plug-in with several points at the same step gets one Execute call per
                    // point, each carrying that point's Behavior.
                    if (point.BuildStep == step)
                    {
                        plugIn.Execute(new ExecutionContext(step, point.Behavior));
                    }
                }
            }
        }
        // Dispose runs only after every step has finished. The cast throws InvalidCastException
        // for a plug-in that does not implement IDisposable.
        foreach (IPlugIn plugIn in plugIns)
        {
            ((IDisposable)plugIn).Dispose();
        }
    }

    private static void Configure(string plugInName, string settingsFile)
    {
        // Passing true makes GetType throw for an unknown name instead of returning null. For
        // example, "Help2RegistrationPlugIn" becomes
        // "Jalrofen.SandcastleExtensions.PlugIns.Help2RegistrationPlugIn".
        Type type = typeof(ResolveReferencePlugIn).Assembly.GetType("Jalrofen.SandcastleExtensions.PlugIns." + plugInName, true);
        // CreateInstance needs a public parameterless constructor.
        IPlugIn plugIn = (IPlugIn)Activator.CreateInstance(type);
        Console.WriteLine("{0} {1}", plugIn.Name, plugIn.Version);
        Console.WriteLine(plugIn.Copyright);
        Console.WriteLine(plugIn.Description);

        string currentConfig = File.ReadAllText(settingsFile);
        string newConfig = plugIn.ConfigurePlugIn(currentConfig);
        // The file is rewritten only when the text changed. After Cancel, ConfigurePlugIn hands
        // back the text it was given, so the settings file stays untouched.
        if (newConfig != currentConfig)
        {
            File.WriteAllText(settingsFile, newConfig);
        }
    }

    // The root of the fragment, whose InnerXml is the fragment itself.
    private static XPathNavigator Navigator(string fragment)
    {
        return new XPathDocument(new StringReader(fragment)).CreateNavigator();
    }
}
