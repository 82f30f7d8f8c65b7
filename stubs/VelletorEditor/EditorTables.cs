// Stand-in for the native Velletor editor: the host's function tables, each entry doing the editor's plain part.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrimeTor.Native;
using static BrimeTor.Native.VelletorConstants;

namespace Velletor.EditorStandIn;

/// <summary>One registration the plugin made, with the callbacks it handed in.</summary>
internal sealed record EditorRegistration(string Kind, string Id, ulong Handle, object Callbacks);

internal sealed record QueuedTask(string Name, VelletorTaskCallbacks Callbacks);

internal static unsafe class EditorTables
{
    private static readonly Dictionary<string, nint> Texts = [];
    private static ulong nextHandle;
    private static int depth;

    public static TextWriter Output { get; set; } = Console.Out;
    public static List<EditorRegistration> Registrations { get; } = [];
    public static List<QueuedTask> Tasks { get; } = [];
    public static List<(nint Function, nint UserData)> Posted { get; } = [];
    public static Dictionary<ulong, string[]> ComponentTypes { get; } = [];
    public static string PluginFolder { get; set; } = string.Empty;
    public static string LastError { get; private set; } = string.Empty;

    public static void Print(string line) => Output.WriteLine(line);

    public static string Read(byte* text) => text == null ? string.Empty : Marshal.PtrToStringUTF8((nint)text) ?? string.Empty;

    /// <summary>Text handed to the plugin, kept per slot until the slot is written again.</summary>
    private static byte* Text(string slot, string text)
    {
        if (Texts.TryGetValue(slot, out nint old)) Marshal.FreeCoTaskMem(old);
        return (byte*)(Texts[slot] = Marshal.StringToCoTaskMemUTF8(text));
    }

    /// <summary>Builds the host: core, editor, ui, tasks, assets and viewport tables.</summary>
    public static VelletorHost* Build()
    {
        Registrations.Clear();
        Tasks.Clear();
        Posted.Clear();
        ComponentTypes.Clear();
        LastError = string.Empty;
        VelletorHost* host = (VelletorHost*)NativeMemory.AllocZeroed((nuint)sizeof(VelletorHost));
        host->structSize = (uint)sizeof(VelletorHost);
        host->target = VELLETOR_TARGET_EDITOR;
        host->sdkVersion = new VelletorVersion { major = 2, minor = 2, patch = 0 };
        host->context = 1;

        VelletorCoreApi* core = Table<VelletorCoreApi>();
        core->Log = &Log;
        core->LastError = &GetLastError;
        core->ReportFailure = &ReportFailure;
        core->GetPath = &GetPath;
        core->Unregister = &Unregister;
        core->RegisterComponentType = &RegisterComponentType;
        host->core = core;

        VelletorEditorApi* editor = Table<VelletorEditorApi>();
        editor->RegisterCommand = &RegisterCommand;
        editor->RegisterPanel = &RegisterPanel;
        editor->RegisterSettingsPage = &RegisterSettingsPage;
        editor->RegisterImporter = &RegisterImporter;
        editor->RegisterExporter = &RegisterExporter;
        editor->RegisterAssetType = &RegisterAssetType;
        editor->RegisterService = &RegisterService;
        editor->RegisterAutomationStep = &RegisterAutomationStep;
        editor->BeginTransaction = &BeginTransaction;
        editor->EndTransaction = &EndTransaction;
        host->editor = editor;

        VelletorUiApi* ui = Table<VelletorUiApi>();
        ui->BeginDisabled = &BeginDisabled;
        ui->EndDisabled = &EndDisabled;
        ui->PushId = &PushId;
        ui->PopId = &PopId;
        ui->BeginSection = &BeginSection;
        ui->EndSection = &EndSection;
        host->ui = ui;

        VelletorTaskApi* tasks = Table<VelletorTaskApi>();
        tasks->Submit = &Submit;
        tasks->Post = &Post;
        host->tasks = tasks;

        VelletorAssetApi* assets = Table<VelletorAssetApi>();
        assets->ReadContentFile = &ReadContentFile;
        host->assets = assets;

        VelletorViewportApi* viewport = Table<VelletorViewportApi>();
        viewport->RegisterTool = &RegisterTool;
        viewport->DrawLine = &DrawLine;
        host->viewport = viewport;
        return host;
    }

    private static T* Table<T>() where T : unmanaged
    {
        T* table = (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));
        *(uint*)table = (uint)sizeof(T);
        return table;
    }

    public static string ContentFolder => Path.Combine(Directory.GetCurrentDirectory(), "Content");

    // Core.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void Log(nint context, int severity, byte* message)
        => Print($"[{(severity switch { VELLETOR_SEVERITY_WARNING => "Warning", VELLETOR_SEVERITY_ERROR => "Error", VELLETOR_SEVERITY_SUCCESS => "Success", _ => "Info" })}] {Read(message)}");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* GetLastError(nint context) => Text("lastError", LastError);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ReportFailure(nint context, byte* message) => Print($"[Error] plugin failure: {Read(message)}");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* GetPath(nint context, int kind) => Text("path", kind switch
    {
        VELLETOR_PATH_PLUGIN => PluginFolder,
        VELLETOR_PATH_PROJECT => Directory.GetCurrentDirectory(),
        VELLETOR_PATH_CONTENT => ContentFolder,
        VELLETOR_PATH_PLUGIN_DATA => Path.Combine(PluginFolder, "Data"),
        _ => string.Empty,
    });

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int Unregister(nint context, ulong handle)
    {
        EditorRegistration? found = Registrations.Find(registration => registration.Handle == handle);
        if (found is null) return Refuse(VELLETOR_E_NOT_FOUND, $"no registration has handle {handle}");
        Registrations.Remove(found);
        Print($"unregistered {found.Kind} {found.Id}");
        return VELLETOR_OK;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterComponentType(nint context, VelletorComponentTypeDesc* desc, ulong* id)
    {
        string name = Read(desc->name);
        if (ComponentTypes.Values.Any(fields => fields[0] == name)) return Refuse(VELLETOR_E_EXISTS, $"a component type named '{name}' is already registered");
        string[] fields = new string[desc->fieldCount + 1];
        fields[0] = name;
        for (int i = 0; i < desc->fieldCount; i++)
        {
            VelletorFieldDesc* field = (VelletorFieldDesc*)((byte*)desc->fields + i * desc->fieldDescSize);
            fields[i + 1] = $"{Read(field->name)}:{(VelletorValueType)field->type}" + (field->hasRange != 0 ? $" [{field->minimum}, {field->maximum}]" : "");
        }
        *id = ++nextHandle;
        ComponentTypes[*id] = fields;
        Print($"component type {name} ({string.Join(", ", fields.Skip(1))})");
        return VELLETOR_OK;
    }

    private static int Refuse(int result, string why)
    {
        LastError = why;
        return result;
    }

    private static int Add(string kind, byte* id, object callbacks, ulong* handle)
    {
        string name = Read(id);
        if (Registrations.Any(registration => registration.Kind == kind && registration.Id == name))
        {
            return Refuse(VELLETOR_E_EXISTS, $"a {kind} with id '{name}' is already registered");
        }
        *handle = ++nextHandle;
        Registrations.Add(new EditorRegistration(kind, name, *handle, callbacks));
        return VELLETOR_OK;
    }

    // Editor registrations.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterCommand(nint context, VelletorCommandDesc* desc, VelletorCommandCallbacks* callbacks, ulong* handle) => Add("command", desc->id, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterPanel(nint context, VelletorPanelDesc* desc, VelletorDrawCallbacks* callbacks, ulong* handle) => Add("panel", desc->id, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterSettingsPage(nint context, VelletorSettingsPageDesc* desc, VelletorDrawCallbacks* callbacks, ulong* handle) => Add("settings page", desc->id, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterImporter(nint context, VelletorImporterDesc* desc, VelletorFileJobCallbacks* callbacks, ulong* handle) => Add("importer", desc->id, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterExporter(nint context, VelletorExporterDesc* desc, VelletorFileJobCallbacks* callbacks, ulong* handle) => Add("exporter", desc->id, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterAssetType(nint context, VelletorAssetTypeDesc* desc, VelletorAssetTypeCallbacks* callbacks, ulong* handle) => Add("asset type", desc->id, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterService(nint context, byte* name, VelletorServiceCallbacks* callbacks, ulong* handle) => Add("service", name, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterAutomationStep(nint context, byte* name, VelletorAutomationCallbacks* callbacks, ulong* handle) => Add("automation step", name, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int RegisterTool(nint context, VelletorViewportToolDesc* desc, VelletorViewportToolCallbacks* callbacks, ulong* handle) => Add("viewport tool", desc->id, *callbacks, handle);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int BeginTransaction(nint context, byte* label)
    {
        Print($"transaction begins: {Read(label)}");
        return VELLETOR_OK;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int EndTransaction(nint context)
    {
        Print("transaction ends");
        return VELLETOR_OK;
    }

    // Ui: each call printed as an indented line while a panel or page draws; a section is open as first drawn when its default-open flag is given.
    private static void Draw(string line, int change = 0)
    {
        if (change < 0) depth += change;
        Print(new string(' ', 2 * (depth + 1)) + line);
        if (change > 0) depth += change;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void BeginDisabled(nint context, int disabled) => Draw($"begin disabled {disabled != 0}", 1);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void EndDisabled(nint context) => Draw("end disabled", -1);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void PushId(nint context, byte* id) => Draw($"push id {Read(id)}", 1);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void PopId(nint context) => Draw("pop id", -1);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int BeginSection(nint context, byte* label, uint flags)
    {
        bool open = (flags & VELLETOR_UI_SECTION_DEFAULT_OPEN) != 0;
        Draw($"section {Read(label)} ({(open ? "open" : "closed")})", open ? 1 : 0);
        return open ? 1 : 0;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void EndSection(nint context) => Draw("end section", -1);

    // Tasks and posted actions wait for the tasks and posted commands.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int Submit(nint context, VelletorTaskDesc* desc, VelletorTaskCallbacks* callbacks, ulong* handle)
    {
        *handle = ++nextHandle;
        Tasks.Add(new QueuedTask(Read(desc->name), *callbacks));
        Print($"task queued: {Read(desc->name)}");
        return VELLETOR_OK;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int Post(nint context, delegate* unmanaged[Cdecl]<void*, void> function, void* userData)
    {
        Posted.Add(((nint)function, (nint)userData));
        return VELLETOR_OK;
    }

    // Assets: content files are read from the project's Content folder.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int ReadContentFile(nint context, byte* path, VelletorByteSink* sink)
    {
        string file = Path.Combine(ContentFolder, Read(path));
        if (!File.Exists(file)) return Refuse(VELLETOR_E_NOT_FOUND, $"no content file {Read(path)}");
        byte[] bytes = File.ReadAllBytes(file);
        fixed (byte* data = bytes)
        {
            sink->Write(sink->sinkContext, data, (nuint)bytes.Length);
        }
        return VELLETOR_OK;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void DrawLine(nint context, float* from, float* to, uint color, float thickness)
        => Print($"  line ({from[0]}, {from[1]}, {from[2]}) to ({to[0]}, {to[1]}, {to[2]}) color 0x{color:X8} thickness {thickness}");

    // Jobs the editor hands to callbacks.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static int IsCancelled(void* jobContext) => jobContext != null ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void Progress(void* jobContext, float progress) => Print($"  progress {progress}");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void Report(void* jobContext, float progress, byte* message) => Print($"  progress {progress} {Read(message)}");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void Warning(void* jobContext, byte* message) => Print($"  warning: {Read(message)}");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void Error(void* jobContext, byte* message)
    {
        JobError = Read(message);
        Print($"  error: {JobError}");
    }

    /// <summary>What the last job reported as its error.</summary>
    public static string JobError { get; set; } = string.Empty;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void Hold(void* jobContext, uint frames) => Print($"  hold {frames} frame(s)");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void Collect(void* sinkContext, void* data, nuint size)
        => ((List<byte>)GCHandle.FromIntPtr((nint)sinkContext).Target!).AddRange(new ReadOnlySpan<byte>(data, (int)size).ToArray());
}
