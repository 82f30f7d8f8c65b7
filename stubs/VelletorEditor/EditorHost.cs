// Stand-in for the native Velletor editor: hosts the plugin SDK through HostExports and drives the plugin's callbacks.
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrimeTor;
using BrimeTor.Native;
using static BrimeTor.Native.VelletorConstants;
using static Velletor.EditorStandIn.EditorTables;

namespace Velletor.EditorStandIn;

/// <summary>The editor's side of a plugin: one command a line, each printing what it did.</summary>
internal sealed unsafe class EditorHost
{
    private readonly VelletorHost* host;
    private VelletorPluginCallbacks callbacks;
    private long session;

    public EditorHost(TextWriter output)
    {
        Output = output;
        host = Build();
    }

    /// <summary>A HostExports method as a native host finds it: by name, as an unmanaged entry point.</summary>
    public static nint Export(string name)
        => typeof(EditorPlugin).Assembly.GetType("BrimeTor.Hosting.HostExports")!
            .GetMethod(name, BindingFlags.Public | BindingFlags.Static)!.MethodHandle.GetFunctionPointer();

    /// <summary>This editor's size of every native struct it shares with the SDK.</summary>
    public static (string Name, uint Size)[] StructSizes() => [.. typeof(VelletorHost).Assembly.GetTypes()
        .Where(type => type.Namespace == "BrimeTor.Native" && type.IsValueType && !type.IsEnum && !type.IsNested && type.Name != "VelletorValueUnion")
        .Select(type => (type.Name, (uint)RuntimeHelpers.SizeOf(type.TypeHandle)))];

    public static string Verify((string Name, uint Size)[] structs)
    {
        nint[] names = [.. structs.Select(entry => Marshal.StringToCoTaskMemUTF8(entry.Name))];
        uint[] sizes = [.. structs.Select(entry => entry.Size)];
        byte* error = stackalloc byte[4096];
        try
        {
            fixed (nint* namePointers = names)
            fixed (uint* sizePointers = sizes)
            {
                int result = ((delegate* unmanaged[Cdecl]<byte**, uint*, int, byte*, int, int>)Export("VerifyLayout"))((byte**)namePointers, sizePointers, names.Length, error, 4096);
                return result == VELLETOR_OK ? "layout ok" : "error: " + Read(error);
            }
        }
        finally
        {
            foreach (nint name in names) Marshal.FreeCoTaskMem(name);
        }
    }

    /// <summary>Runs one command; false once the editor quits.</summary>
    public bool Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith('#')) return true;
        try
        {
            switch (words[0])
            {
            case "verify": Print(Verify(StructSizes())); break;
            case "load": Load(words[1]); break;
            case "list":
                foreach (EditorRegistration registration in Registrations) Print($"{registration.Kind} {registration.Id} (handle {registration.Handle})");
                break;
            case "run": Run(Find<VelletorCommandCallbacks>("command", words[1])); break;
            case "draw": DrawPanel(words[1], words.Length > 3 ? Parse(words[2]) : 400, words.Length > 3 ? Parse(words[3]) : 300); break;
            case "import" or "export": FileJob(words[0], Find<VelletorFileJobCallbacks>(words[0] + "er", words[1]), words[2], words[3]); break;
            case "asset": Asset(Find<VelletorAssetTypeCallbacks>("asset type", words[1]), words[2], words.ElementAtOrDefault(3)); break;
            case "tick":
                float seconds = words.Length > 1 ? Parse(words[1]) : 1f / 60f;
                foreach (EditorRegistration service in Registrations.Where(registration => registration.Kind == "service").ToArray())
                {
                    VelletorServiceCallbacks tick = (VelletorServiceCallbacks)service.Callbacks;
                    tick.Tick(tick.userData, seconds);
                }
                Print($"tick {seconds}");
                break;
            case "automation": Automation(words[1], words.ElementAtOrDefault(2) ?? string.Empty, words.ElementAtOrDefault(3) ?? Directory.GetCurrentDirectory()); break;
            case "tool": Tool(Find<VelletorViewportToolCallbacks>("viewport tool", words[1]), words[2], words.Skip(3).Select(Parse).ToArray()); break;
            case "tasks": RunTasks(words.ElementAtOrDefault(1) == "cancel"); break;
            case "posted":
                foreach ((nint function, nint userData) in Posted.ToArray())
                {
                    Posted.RemoveAt(0);
                    ((delegate* unmanaged[Cdecl]<void*, void>)function)((void*)userData);
                }
                Print("posted actions ran");
                break;
            case "unload": Unload(); break;
            case "quit": return false;
            default: Print($"error: unknown command '{words[0]}'"); break;
            }
        }
        catch (Exception exception) when (exception is IndexOutOfRangeException or FormatException or KeyNotFoundException or IOException or UnauthorizedAccessException)
        {
            Print($"error: {line.Trim()}: {(exception is IndexOutOfRangeException ? "missing argument" : exception.Message)}");
        }
        return true;
    }

    private static float Parse(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    private static T Find<T>(string kind, string id)
        => Registrations.Find(registration => registration.Kind == kind && registration.Id == id)?.Callbacks is T callbacks
            ? callbacks
            : throw new KeyNotFoundException($"no {kind} '{id}' is registered");

    /// <summary>Loads one plugin at a time; a refused load leaves nothing behind.</summary>
    private void Load(string path)
    {
        if (session != 0)
        {
            Print("error: a plugin is loaded; unload it first");
            return;
        }
        string fullPath = Path.GetFullPath(path), folder = PluginFolder;
        PluginFolder = Path.GetDirectoryName(fullPath)!;
        nint utf8 = Marshal.StringToCoTaskMemUTF8(fullPath);
        byte* error = stackalloc byte[4096];
        VelletorPluginCallbacks loaded = new() { structSize = (uint)sizeof(VelletorPluginCallbacks) };
        long token;
        int result = ((delegate* unmanaged[Cdecl]<VelletorHost*, byte*, VelletorPluginCallbacks*, long*, byte*, int, int>)Export("Load"))(host, (byte*)utf8, &loaded, &token, error, 4096);
        Marshal.FreeCoTaskMem(utf8);
        if (result != VELLETOR_OK)
        {
            PluginFolder = folder;
            Drop();
            Print("error: " + Read(error));
            return;
        }
        callbacks = loaded;
        session = token;
        Print($"loaded {Path.GetFileName(fullPath)} (session {token}), {Registrations.Count} registration(s)");
        foreach (EditorRegistration registration in Registrations) Print($"  {registration.Kind} {registration.Id}");
    }

    private static void Run(VelletorCommandCallbacks command)
    {
        bool enabled = command.IsEnabled(command.userData) != 0;
        if (enabled) command.Execute(command.userData);
        Print($"command {(enabled ? "ran" : "is disabled")}, checked {command.IsChecked(command.userData) != 0}");
    }

    private static void DrawPanel(string id, float width, float height)
    {
        EditorRegistration registration = Registrations.Find(candidate => candidate.Kind is "panel" or "settings page" && candidate.Id == id)
            ?? throw new KeyNotFoundException($"no panel or settings page '{id}' is registered");
        VelletorDrawCallbacks draw = (VelletorDrawCallbacks)registration.Callbacks;
        VelletorDrawArgs args = new() { structSize = (uint)sizeof(VelletorDrawArgs), deltaSeconds = 1f / 60f, width = width, height = height };
        Print($"draw {registration.Kind} {id} ({width}x{height})");
        draw.Draw(draw.userData, &args);
    }

    private static void FileJob(string kind, VelletorFileJobCallbacks run, string source, string output)
    {
        nint sourceUtf8 = Marshal.StringToCoTaskMemUTF8(Path.GetFullPath(source)), outputUtf8 = Marshal.StringToCoTaskMemUTF8(Path.GetFullPath(output));
        VelletorFileJob job = new()
        {
            structSize = (uint)sizeof(VelletorFileJob),
            sourcePath = (byte*)sourceUtf8,
            outputPath = (byte*)outputUtf8,
            IsCancelled = &IsCancelled,
            SetProgress = &Progress,
            Warning = &Warning,
            Error = &Error,
        };
        int result = run.Run(run.userData, &job);
        Marshal.FreeCoTaskMem(sourceUtf8);
        Marshal.FreeCoTaskMem(outputUtf8);
        Print($"{kind} {source} -> {output}: {Outcome(result)}");
    }

    private static string Outcome(int result) => result switch
    {
        VELLETOR_OK => "ok",
        VELLETOR_E_FAILED => "failed (E_FAILED)",
        VELLETOR_E_CANCELLED => "cancelled (E_CANCELLED)",
        VELLETOR_E_UNSUPPORTED => "unsupported (E_UNSUPPORTED)",
        _ => $"result {result}",
    };

    private static void Asset(VelletorAssetTypeCallbacks asset, string action, string? file)
    {
        nint path = Marshal.StringToCoTaskMemUTF8(file is null ? string.Empty : Path.GetFullPath(file));
        List<byte> received = [];
        GCHandle handle = GCHandle.Alloc(received);
        VelletorByteSink sink = new() { sinkContext = (void*)GCHandle.ToIntPtr(handle), Write = &Collect };
        try
        {
            switch (action)
            {
            case "new" or "save":
                int result = action == "new" ? asset.CreateDefault(asset.userData, &sink) : asset.Save(asset.userData, (byte*)path, &sink);
                if (result == VELLETOR_OK) File.WriteAllBytes(file ?? throw new FormatException("a file name is needed"), [.. received]);
                Print($"asset {action}: {Outcome(result)}, {received.Count} byte(s){(result == VELLETOR_OK ? " written to " + file : string.Empty)}");
                break;
            case "load":
                byte[] content = File.ReadAllBytes(file ?? throw new FormatException("a file name is needed"));
                byte* summary = stackalloc byte[1024];
                summary[0] = 0;
                fixed (byte* data = content)
                {
                    int loaded = asset.Load(asset.userData, (byte*)path, data, (nuint)content.Length, summary, 1024);
                    Print($"asset load: {(loaded == VELLETOR_OK ? "valid" : "not valid")}: {Read(summary)}");
                }
                break;
            case "open":
                Print($"asset open: {Outcome(asset.Open(asset.userData, (byte*)path))}");
                break;
            default: throw new FormatException("asset takes new, load, save or open");
            }
        }
        finally
        {
            handle.Free();
            Marshal.FreeCoTaskMem(path);
        }
    }

    private static void Automation(string step, string argument, string outputFolder)
    {
        VelletorAutomationCallbacks run = Find<VelletorAutomationCallbacks>("automation step", step);
        nint argumentUtf8 = Marshal.StringToCoTaskMemUTF8(argument), folder = Marshal.StringToCoTaskMemUTF8(outputFolder);
        VelletorAutomationJob job = new() { structSize = (uint)sizeof(VelletorAutomationJob), outputFolder = (byte*)folder, Hold = &Hold, Fail = &Error };
        int result = run.Run(run.userData, (byte*)argumentUtf8, &job);
        Marshal.FreeCoTaskMem(argumentUtf8);
        Marshal.FreeCoTaskMem(folder);
        Print($"automation {step}: {Outcome(result)}");
    }

    private static void Tool(VelletorViewportToolCallbacks tool, string action, float[] point)
    {
        switch (action)
        {
        case "activate" or "deactivate":
            tool.OnActivate(tool.userData, action == "activate" ? 1 : 0);
            Print($"tool {action}d");
            break;
        case "click":
            VelletorViewportInput input = new()
            {
                structSize = (uint)sizeof(VelletorViewportInput),
                hovered = 1,
                mouseX = point[0],
                mouseY = point[1],
                viewportWidth = 800,
                viewportHeight = 600,
                buttonsDown = 1,
                buttonsPressed = 1,
            };
            input.rayDirection[2] = -1;
            Print($"tool click: {(tool.OnInput(tool.userData, &input) != 0 ? "handled" : "not handled")}");
            break;
        case "draw":
            VelletorDrawArgs args = new() { structSize = (uint)sizeof(VelletorDrawArgs), deltaSeconds = 1f / 60f, width = 800, height = 600 };
            Print("tool draw");
            tool.Draw(tool.userData, &args);
            break;
        default: throw new FormatException("tool takes activate, deactivate, click <x> <y> or draw");
        }
    }

    private static void RunTasks(bool cancel)
    {
        foreach (QueuedTask task in Tasks.ToArray())
        {
            Tasks.Remove(task);
            JobError = string.Empty;
            VelletorTaskJob job = new() { structSize = (uint)sizeof(VelletorTaskJob), jobContext = cancel ? (void*)1 : null, IsCancelled = &IsCancelled, Report = &Report, Fail = &Error };
            int result = task.Callbacks.Run(task.Callbacks.userData, &job);
            nint message = Marshal.StringToCoTaskMemUTF8(result == VELLETOR_OK ? string.Empty : JobError.Length > 0 ? JobError : Outcome(result));
            task.Callbacks.Complete(task.Callbacks.userData, result == VELLETOR_OK ? 1 : 0, (byte*)message);
            task.Callbacks.Release(task.Callbacks.userData);
            Marshal.FreeCoTaskMem(message);
            Print($"task {task.Name}: {Outcome(result)}");
        }
    }

    private void Unload()
    {
        if (session == 0) throw new KeyNotFoundException("no plugin is loaded");
        callbacks.OnUnload(callbacks.userData);
        foreach (EditorRegistration left in Registrations) Print($"removed what the plugin left: {left.Kind} {left.Id}");
        Drop();
        ((delegate* unmanaged[Cdecl]<long, void>)Export("Release"))(session);
        bool collected = ((delegate* unmanaged[Cdecl]<long, int, int>)Export("IsCollected"))(session, 10) != 0;
        Print($"unloaded session {session}; context collected: {collected}");
        session = 0;
    }

    /// <summary>Removes what the plugin registered or queued, as the editor does when it drops a plugin.</summary>
    private static void Drop()
    {
        Registrations.Clear();
        Tasks.Clear();
        Posted.Clear();
    }
}
