/*
 * Runs the two plug-ins much as the host would, each test against its own fresh temporary build.
 * The reference plug-in reads an inline sandcastle.config plus its serialized settings, while the
 * registration plug-in writes its files into the output folder. RunBuild executes every execution
 * point in list order without stepping through BuildStep.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Jalrofen.SandcastleExtensions.PlugIns;
using Jalrofen.SandcastleExtensions.PlugIns.Configuration;
using Jalrofen.SandcastleExtensions.Utilities;
using SandcastleBuilder.Utils;
using SandcastleBuilder.Utils.PlugIn;
using Xunit;

public class PlugInTests
{
    /// <summary>
    /// The component the sandcastle.config must contain. The test at 356 uses a different type to
    /// show the build stops.
    /// </summary>
    private const string ComponentType = "Microsoft.Ddue.Tools.ResolveReferenceLinksComponent2";

    private static BuildProcess NewBuild()
    {
        // A GUID-named folder keeps tests from sharing files. The folders are not deleted
        // afterwards.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path.Combine(folder, "work"));
        Directory.CreateDirectory(Path.Combine(folder, "out"));
        // Templates come from the same location Program uses, next to the executable.
        string templates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");
        return new BuildProcess(new Project { HtmlHelpName = "MyDocs" }, Path.Combine(folder, "work"), templates, Path.Combine(folder, "out"));
    }

    private static void RunBuild(IPlugIn plugIn)
    {
        foreach (ExecutionPoint point in plugIn.ExecutionPoints)
        {
            // Points run in the order the plug-in lists them. Each gets its own step and behavior.
            plugIn.Execute(new ExecutionContext(point.BuildStep, point.Behavior));
        }
    }

    private static ResolveReferencePlugIn ResolveReference(BuildProcess build, string components)
    {
        // A minimal config holding only the components list at
        // configuration/dduetools/builder/components.
        File.WriteAllText(build.WorkingFolder + "sandcastle.config",
            "<configuration><dduetools><builder><components>" + components + "</components></builder></dduetools></configuration>");
        ResolveReferencePlugInConfiguration settings = new ResolveReferencePlugInConfiguration();
        settings.Targets.Add(new TargetItem("/refs", "*.xml", true));
        // The second target is made inactive, so ActiveTargetsAreAddedToTheComponent expects only
        // the first in the output.
        settings.Targets.Add(new TargetItem("/off", "one.xml", false) { Active = false });
        // The settings are serialized and read back through an XPath navigator, the form in which
        // Initialize receives them from the host.
        string configuration = ConfigurationSerializer.SaveConfiguration(settings);

        ResolveReferencePlugIn plugIn = new ResolveReferencePlugIn();
        plugIn.Initialize(build, new XPathDocument(new StringReader(configuration)).CreateNavigator());
        return plugIn;
    }

    [Fact]
    public void BothPlugInsReportVersionAndCopyright()
    {
        foreach (IPlugIn plugIn in new IPlugIn[] { new ResolveReferencePlugIn(), new Help2RegistrationPlugIn() })
        {
            Assert.Equal(new Version(1, 0, 0), plugIn.Version);
            Assert.False(string.IsNullOrEmpty(plugIn.Copyright));
        }
    }

    [Fact]
    public void ActiveTargetsAreAddedToTheComponent()
    {
        BuildProcess build = NewBuild();
        ResolveReferencePlugIn plugIn = ResolveReference(build, "<component type='" + ComponentType + "' />");
        RunBuild(plugIn);
        // The targets must be in place before the build assembler reads the configuration.
        Assert.All(plugIn.ExecutionPoints, point => Assert.True(point.BuildStep < BuildStep.BuildReferenceTopics));

        XmlDocument config = new XmlDocument();
        config.Load(build.WorkingFolder + "sandcastle.config");
        XmlNodeList targets = config.SelectNodes("//component/targets");
        // Only the active /refs target is written. The inactive /off target is left out.
        Assert.Equal(1, targets.Count);
        Assert.Equal("/refs", targets[0].Attributes["base"].Value);
        Assert.Equal("*.xml", targets[0].Attributes["files"].Value);
        Assert.Equal("Index", targets[0].Attributes["type"].Value);
    }

    [Fact]
    public void AConfigWithoutTheComponentStopsTheBuild()
    {
        ResolveReferencePlugIn plugIn = ResolveReference(NewBuild(), "<component type='Other' />");
        // The missing component is detected when the plug-in executes, not when it is initialized.
        Assert.Throws<BuilderException>(() => RunBuild(plugIn));
    }

    [Fact]
    public void RegistrationFilesAreWrittenAndReplaced()
    {
        BuildProcess build = NewBuild();
        Help2RegistrationPlugIn plugIn = new Help2RegistrationPlugIn();
        // A null configuration is passed, since this plug-in is given no settings here.
        plugIn.Initialize(build, null);
        // Every expected name derives from HtmlHelpName "MyDocs": the .HxC and .HxT files, six
        // .HxK indexes and h2reg.ini.
        string[] files = { "MyDocs.HxC", "MyDocs.HxT", "MyDocs_A.HxK", "MyDocs_B.HxK", "MyDocs_F.HxK",
            "MyDocs_K.HxK", "MyDocs_N.HxK", "MyDocs_S.HxK", "h2reg.ini" };

        RunBuild(plugIn);
        // The .HxC file is overwritten between runs so the assertion at 377 can show the second
        // run replaces existing files rather than keeping them.
        File.WriteAllText(build.OutputFolder + "MyDocs.HxC", "old");
        RunBuild(plugIn);

        foreach (string file in files)
        {
            Assert.True(File.Exists(build.OutputFolder + file), file);
        }
        // The template's {@HtmlHelpName} placeholder has been replaced with "MyDocs".
        Assert.Contains("<TOCDef File=\"MyDocs.HxT\"/>", File.ReadAllText(build.OutputFolder + "MyDocs.HxC"));
        Assert.Contains("MyDocs|MyDocs.HxC|", File.ReadAllText(build.OutputFolder + "h2reg.ini"));
    }
}
