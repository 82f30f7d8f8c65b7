/*
 * An editor plugin that, when loaded, registers one of each kind of extension point the host
 * offers: commands, a panel, a settings page, an importer and exporter, an asset type, a service,
 * an automation step and a viewport tool. Most callbacks report through host.Log, so tests can
 * match the editor transcript in order. The toggled field is shared between the toggle command and
 * its isChecked callback, and kept carries the Ui from a panel draw over to the stale-ui command.
 * A file named "refuse" in the plugin folder makes OnLoad throw partway through registration.
 */
using System.Numerics;
using System.Text;
using BrimeTor;
using BrimeTor.Native;

namespace TestPlugin;

public sealed class JobPlugin : EditorPlugin
{
    /// <summary>
    /// Flipped by the toggle command and read back by its isChecked callback, so the reported
    /// checked state follows the last run.
    /// </summary>
    private bool toggled;
    /// <summary>
    /// Set on each panel draw; stale-ui later calls into it outside any draw, where EditorTests
    /// expects an InvalidOperationException.
    /// </summary>
    private Ui? kept;

    public override void OnLoad()
    {
        PluginHost host = Host!;
        // Copied beside a file named "refuse", the plugin registers two commands and then fails its load.
        if (File.Exists(Path.Combine(host.PluginFolder, "refuse")))
        {
            host.RegisterCommand(new CommandOptions("early-one", "Early One"), () => { });
            host.RegisterCommand(new CommandOptions("early-two", "Early Two"), () => { });
            // The throw comes after two registrations; EditorTests asserts that no "early-"
            // command appears, so a failed load must take back what it already registered.
            throw new InvalidOperationException("load refused");
        }
        host.RegisterCommand(new CommandOptions("toggle", "Toggle"), () => toggled = !toggled, isChecked: () => toggled);
        // isEnabled always returns false, so the host reports the command as disabled and "never
        // runs" is not logged.
        host.RegisterCommand(new CommandOptions("never", "Never"), () => host.Log("never runs"), isEnabled: () => false);
        // Fails on every run; the host reports it as an Error-level plugin failure and keeps
        // going, since later commands still run.
        host.RegisterCommand(new CommandOptions("throw", "Throw"), () => throw new InvalidOperationException("command broke"));
        host.RegisterCommand(new CommandOptions("stale-ui", "Stale Ui"), () => kept!.PushId("late"));
        host.RegisterCommand(new CommandOptions("services", "Services"), () =>
        {
            // Logs once per Severity value, in the order Enum.GetValues returns them.
            foreach (Severity severity in Enum.GetValues<Severity>()) host.Log(severity, "at " + severity);
            // Each comparison prints True or False; PluginFolder is compared with the base
            // directory minus its trailing slash.
            host.Log($"folders {host.PluginFolder == AppContext.BaseDirectory.TrimEnd('/')} {host.DataFolder.EndsWith("Data")} {host.ContentFolder.EndsWith("Content")} {host.ProjectFolder == Directory.GetCurrentDirectory()}");
            host.Log("content " + Encoding.UTF8.GetString(host.ReadContentFile("note.txt")));
            // Disposing the scope ends the transaction, so the log inside falls between its begin
            // and end lines.
            using (host.BeginTransaction("Rename"))
            {
                host.Log("inside transaction");
            }
            // Turns sets only a Minimum; the host prints its upper bound as float.MaxValue
            // (3.4028235E+38).
            ComponentType type = host.RegisterComponentType(new ComponentTypeOptions("Spin", [
                new ComponentField("Speed", VelletorValueType.VELLETOR_VALUE_FLOAT) { Default = 2f, Minimum = 0f, Maximum = 10f },
                new ComponentField("Label", VelletorValueType.VELLETOR_VALUE_STRING) { Default = "x" },
                new ComponentField("Turns", VelletorValueType.VELLETOR_VALUE_INT) { Minimum = 1f }]));
            host.Log($"component type {type.IsValid}");
            try
            {
                // No such content file exists, so this throws VelletorException and its message is
                // logged as an error.
                host.ReadContentFile("missing.txt");
            }
            catch (VelletorException exception)
            {
                host.LogError(exception.Message);
            }
        });
        host.RegisterCommand(new CommandOptions("duplicate", "Duplicate"), () =>
        {
            try
            {
                // "toggle" is already registered by OnLoad, so this throws; the logged Result is
                // -4 in EditorTests.
                host.RegisterCommand(new CommandOptions("toggle", "Again"), () => { });
            }
            catch (VelletorException exception)
            {
                host.LogError($"{exception.Result} {exception.Message}");
            }
        });
        // The handle is kept so the unregister command can remove exactly this registration.
        Registration temporary = host.RegisterCommand(new CommandOptions("temporary", "Temporary"), () => { });
        host.RegisterCommand(new CommandOptions("unregister", "Unregister"), () => host.Unregister(temporary));
        host.RegisterCommand(new CommandOptions("submit", "Submit"), () =>
        {
            // The three tasks cover success, progress.Fail (completion gets false plus the
            // message) and an OperationCanceledException, which the host reports as cancelled.
            host.SubmitTask("good", progress => host.Log("task ran"), (ok, message) => host.Log($"good complete {ok}"));
            host.SubmitTask("bad", progress => progress.Fail("task broke"), (ok, message) => host.Log($"bad complete {ok} {message}"));
            host.SubmitTask("stopped", progress => throw new OperationCanceledException(), (ok, message) => host.Log($"stopped complete {ok}"));
            // Runs only when the host drains its posted queue, which the test does with its
            // "posted" command.
            host.Post(() => host.Log("posted ran"));
        });

        host.RegisterPanel(new PanelOptions("panel", "Panel"), ui =>
        {
            kept = ui;
            ui.Section("Main", () =>
            {
                // Scopes close in reverse order, so disabled ends before the id is popped.
                using (ui.Id("row"))
                using (ui.Disabled())
                {
                }
            });
            // Starts closed, so the content callback is not invoked and "closed content" is never
            // logged.
            ui.Section("More", () => host.Log("closed content"), defaultOpen: false);
            host.Log($"drawn {ui.Width}x{ui.Height}");
        });
        host.RegisterSettingsPage(new SettingsPageOptions("page", "Page"), ui => ui.Section("Options", () => { }));

        host.RegisterImporter(new ImporterOptions("copy", "Copy", ".txt", ".out"), job => File.Copy(job.SourcePath, job.OutputPath, true));
        // job.Error marks the export as failed (E_FAILED) without throwing.
        host.RegisterExporter(new ExporterOptions("refuse", "Refuse", ".txt", ".out"), job => job.Error("cannot export " + Path.GetFileName(job.SourcePath)));

        host.RegisterAssetType(new AssetTypeOptions("note", "Note", ".note"), new AssetTypeHandlers
        {
            CreateDefault = () => Encoding.UTF8.GetBytes("NOTE:empty"),
            Load = (path, bytes) => Encoding.UTF8.GetString(bytes) is var text && text.StartsWith("NOTE:")
                ? new AssetLoadResult(true, "note " + text[5..])
                : new AssetLoadResult(false, "not a note"),
            Save = path => Encoding.UTF8.GetBytes("NOTE:saved " + Path.GetFileName(path)),
            Open = path => host.Log("opened " + Path.GetFileName(path)),
        });

        host.RegisterService("clock", seconds => host.Log($"service tick {seconds}"));
        host.RegisterAutomationStep("capture", (argument, job) =>
        {
            host.Log($"automation {argument} into {job.OutputFolder}");
            // Returning false for the argument "fail" makes the host report the step as failed.
            return argument != "fail";
        });
        host.RegisterViewportTool(new ViewportToolOptions("ruler", "Ruler"), new ViewportToolHandlers
        {
            OnActivate = active => host.Log($"ruler active {active}"),
            OnInput = input => input.LeftPressed && input.Mouse.X > 10,
            Draw = (viewport, args) => viewport.DrawLine(Vector3.Zero, Vector3.UnitX, new Vector4(1, 0, 0, 1), 2),
        });
    }

    /// <summary>
    /// Logs first in the unload transcript, before the host removes leftover registrations.
    /// </summary>
    public override void OnUnload() => Host!.Log("plugin unloading");
}
