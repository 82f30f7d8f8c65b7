using BrimeTor;
using Velletor.EditorStandIn;
using static Velletor.Tests.RuntimeTests;

namespace Velletor.Tests;

/// <summary>Two plugins in one assembly: the load refuses the assembly.</summary>
public sealed class FirstTwin : EditorPlugin
{
    public override void OnLoad() { }
}

public sealed class SecondTwin : EditorPlugin
{
    public override void OnLoad() { }
}

public class EditorTests
{
    /// <summary>
    /// The plugin assembly is expected to be copied next to the test binaries.
    /// </summary>
    private static readonly string Plugin = Path.Combine(AppContext.BaseDirectory, "TestPlugin.dll");

    /// <summary>
    /// Each call gets a new EditorHost, so no loaded plugin or registration carries over from an
    /// earlier call.
    /// </summary>
    private static string Edit(params string[] commands)
    {
        StringWriter output = new();
        EditorHost editor = new(output);
        foreach (string command in commands) editor.Execute(command);
        return output.ToString();
    }

    [Fact]
    public void LayoutMatchesAndMismatchesAreReported()
    {
        (string Name, uint Size)[] sizes = EditorHost.StructSizes();
        // The unchanged size table must verify cleanly.
        Assert.Equal("layout ok", EditorHost.Verify(sizes));

        // Growing VelletorHost by 8 bytes forces a mismatch report, and dropping the
        // VelletorNetApi entry checks the message for a struct the engine side lacks.
        string wrong = EditorHost.Verify([.. sizes.Select(entry => entry.Name == "VelletorHost" ? (entry.Name, entry.Size + 8) : entry)]);
        Assert.Contains("VelletorHost: engine ", wrong);
        Assert.Contains("VelletorNetApi is missing on the engine side.", EditorHost.Verify([.. sizes.Where(entry => entry.Name != "VelletorNetApi")]));
    }

    [Fact]
    public void LoadCreatesThePluginAndRefusesAssembliesWithoutExactlyOne()
    {
        // A private copy sits beside the "refuse" marker so only that load fails, while the shared
        // Plugin path stays loadable.
        string refused = Directory.CreateTempSubdirectory().FullName;
        File.Copy(Plugin, Path.Combine(refused, "TestPlugin.dll"));
        File.WriteAllText(Path.Combine(refused, "refuse"), string.Empty);

        // The sequence covers an assembly with two plugins, one with none, a plugin that throws,
        // then a good load, a second load refused while one is active, a run and an unload.
        string output = Edit("load " + typeof(FirstTwin).Assembly.Location, "load " + Path.Combine(AppContext.BaseDirectory, "Velletor.EngineScripting.dll"),
            "load " + Path.Combine(refused, "TestPlugin.dll"), "list", "load " + Plugin, "list", "load " + Plugin, "run toggle", "unload");

        InOrder(output, "error: Several classes derive from EditorPlugin (Velletor.Tests.FirstTwin, Velletor.Tests.SecondTwin); keep one per plugin.",
            "error: No class derives from BrimeTor.EditorPlugin in Velletor.EngineScripting.", "error: load refused",
            "loaded TestPlugin.dll (session", "command toggle", "viewport tool ruler", "command toggle (handle ",
            "error: a plugin is loaded; unload it first", "command ran, checked True", "context collected: True");
        Assert.DoesNotContain("early-", output);
    }

    [Fact]
    public void CommandsRunWithTheirStateAndAThrowingCommandIsReported()
    {
        // "run nothing" names no registered command and must produce an error rather than a crash.
        string output = Edit("load " + Plugin, "run toggle", "run never", "run throw", "run toggle", "run nothing");

        // toggle runs on both sides of the throwing command, and checked goes True then False, so
        // the failure leaves plugin state alone.
        InOrder(output, "command ran, checked True", "command is disabled, checked False",
            "[Error] plugin failure: TestPlugin: throw failed: System.InvalidOperationException: command broke", "command ran, checked False",
            "error: run nothing: no command 'nothing' is registered");
        Assert.DoesNotContain("never runs", output);
    }

    [Fact]
    public void PanelsAndPagesDrawThroughUiAndUiOutsideADrawIsRefused()
    {
        // stale-ui runs after both draws have finished, so the captured Ui is out of scope.
        string output = Edit("load " + Plugin, "draw panel 640 480", "draw page", "run stale-ui");

        // Each nesting level adds two spaces of indentation: section, then id, then disabled.
        InOrder(output, "draw panel panel (640x480)", "  section Main (open)", "    push id row", "      begin disabled True", "      end disabled",
            "    pop id", "  end section", "  section More (closed)", "[Info] drawn 640x480", "draw settings page page", "\n  section Options (open)",
            "TestPlugin: stale-ui failed: System.InvalidOperationException: Ui calls are valid only inside a panel or settings page draw callback.");
        Assert.DoesNotContain("closed content", output);
    }

    [Fact]
    public void FileJobsRunAndAJobThatReportsAnErrorFails()
    {
        // GetTempFileName creates the file; the importer is expected to overwrite the output
        // beside it.
        string source = Path.GetTempFileName(), output = source + ".out";
        File.WriteAllText(source, "data");

        string log = Edit("load " + Plugin, $"import copy {source} {output}", $"export refuse {source} {output}.2");

        Assert.Equal("data", File.ReadAllText(output));
        // The import reports ": ok", then the export prints the plugin's error line and fails with
        // E_FAILED.
        InOrder(log, ": ok", "  error: cannot export " + Path.GetFileName(source), ": failed (E_FAILED)");
    }

    [Fact]
    public void AssetTypesCreateLoadSaveAndOpen()
    {
        // bad holds "junk", which lacks the NOTE: prefix the loader checks for.
        string folder = Directory.CreateTempSubdirectory().FullName, file = Path.Combine(folder, "a.note"), bad = Path.Combine(folder, "b.note");
        File.WriteAllText(bad, "junk");

        string output = Edit("load " + Plugin, $"asset note new {file}", $"asset note load {file}", $"asset note load {bad}",
            $"asset note save {file}", $"asset note open {file}");

        // 10 bytes is the UTF-8 length of "NOTE:empty".
        InOrder(output, "asset new: ok, 10 byte(s)", "asset load: valid: note empty", "asset load: not valid: not a note",
            "asset save: ok", "[Info] opened a.note", "asset open: ok");
        Assert.Equal("NOTE:saved a.note", File.ReadAllText(file));
    }

    [Fact]
    public void ServicesAutomationToolsTasksAndPostedActionsRun()
    {
        // "posted" flushes the posted queue after the first submit; the second submit is followed
        // by "tasks cancel".
        string output = Edit("load " + Plugin, "tick 0.5", "automation capture shot /tmp/shots", "automation capture fail",
            "tool ruler activate", "tool ruler click 20 5", "tool ruler click 2 5", "tool ruler draw",
            "run submit", "tasks", "posted", "run submit", "tasks cancel");

        // The color (1, 0, 0, 1) prints as 0xFF0000FF.
        InOrder(output, "[Info] service tick 0.5", "[Info] automation shot into /tmp/shots", "automation capture: ok", "automation capture: failed (E_FAILED)",
            "[Info] ruler active True", "tool click: handled", "tool click: not handled", "  line (0, 0, 0) to (1, 0, 0) color 0xFF0000FF thickness 2",
            "[Info] task ran", "[Info] good complete True", "task good: ok", "  error: task broke", "[Info] bad complete False task broke", "task bad: failed (E_FAILED)",
            "[Info] stopped complete False", "task stopped: cancelled (E_CANCELLED)", "[Info] posted ran");
    }

    [Fact]
    public void HostServicesLogFoldersContentTransactionsComponentTypesAndUnregister()
    {
        // The plugin's services command reads this file back as "content from content".
        Directory.CreateDirectory("Content");
        File.WriteAllText(Path.Combine("Content", "note.txt"), "from content");

        string output = Edit("load " + Plugin, "run services", "run duplicate", "run unregister", "list");

        InOrder(output, "[Info] at Info", "[Warning] at Warning", "[Error] at Error", "[Success] at Success", "[Info] folders True True True True",
            "[Info] content from content", "transaction begins: Rename", "[Info] inside transaction", "transaction ends",
            "component type Spin (Speed:VELLETOR_VALUE_FLOAT [0, 10], Label:VELLETOR_VALUE_STRING, Turns:VELLETOR_VALUE_INT [1, 3.4028235E+38])", "[Info] component type True",
            "[Error] ReadContentFile failed (not found): no content file missing.txt",
            "[Error] -4 RegisterCommand failed (exists): a command with id 'toggle' is already registered", "unregistered command temporary");
        // After unregister, list must not show the temporary command.
        Assert.DoesNotContain("command temporary (handle", output);
    }

    [Fact]
    public unsafe void UnloadRunsOnUnloadReleasesAndCollectsTheContext()
    {
        StringWriter output = new();
        EditorHost editor = new(output);
        editor.Execute("load " + Plugin);
        // The native callback table is taken before unload so it can still be called after the
        // plugin is gone.
        BrimeTor.Native.VelletorCommandCallbacks toggle = (BrimeTor.Native.VelletorCommandCallbacks)EditorTables.Registrations.Single(registration => registration.Id == "toggle").Callbacks;
        editor.Execute("unload");
        editor.Execute("run toggle");

        InOrder(output.ToString(), "[Info] plugin unloading", "removed what the plugin left: command toggle", "context collected: True",
            "error: run toggle: no command 'toggle' is registered");
        // Calling the released callbacks must not throw, and IsEnabled must report 0.
        toggle.Execute(toggle.userData);
        Assert.Equal(0, toggle.IsEnabled(toggle.userData));
    }
}
