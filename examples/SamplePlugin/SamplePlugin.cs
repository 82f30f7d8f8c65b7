/*
 * Registers a menu command that counts and logs greetings, a panel whose section reads that count,
 * and a text importer. Each registration handle is kept so that unloading can undo it.
 */
using BrimeTor;

namespace SamplePlugin;

/// <summary>Registers a command that logs, a panel with a section, and an importer that upper-cases text.</summary>
public sealed class SamplePlugin : EditorPlugin
{
    /// <summary>
    /// Holds every handle returned by the host so that OnUnload can unregister each one.
    /// </summary>
    private readonly List<Registration> registrations = [];
    private int greetings;

    public override void OnLoad()
    {
        PluginHost host = Host!;
        // The callback increments the counter that the panel also reads.
        registrations.Add(host.RegisterCommand(new CommandOptions("sample.greet", "Greet") { Menu = "Tools/Sample" }, () =>
        {
            greetings++;
            host.Log(Severity.Success, $"Hello from the sample plugin ({greetings})");
        }));
        registrations.Add(host.RegisterPanel(new PanelOptions("sample.panel", "Sample"), ui =>
            ui.Section("Greetings", () =>
            {
                using (ui.Id("count"))
                using (ui.Disabled(greetings == 0))
                {
                }
            })));
        // Reads the whole source file and writes it upper-cased using the invariant culture, so
        // "abc" becomes "ABC".
        registrations.Add(host.RegisterImporter(new ImporterOptions("sample.upper", "Upper-case text", ".txt", ".upper"), job =>
            File.WriteAllText(job.OutputPath, File.ReadAllText(job.SourcePath).ToUpperInvariant())));
    }

    public override void OnUnload()
    {
        foreach (Registration registration in registrations)
        {
            Host!.Unregister(registration);
        }
        // Clearing keeps a later unload from unregistering the same handles again.
        registrations.Clear();
    }
}
