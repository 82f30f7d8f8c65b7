/*
 * Turns the plugin's delegates into engine registrations. Each Register* method first builds a
 * CallbackState subclass holding the delegates, which the session pins. Then, inside the native
 * call, it fills a desc with borrowed UTF-8 copies of the option strings and fills a callbacks
 * struct with trampoline pointers plus the pinned handle as userData. On a non-Ok result the state
 * is forgotten and a VelletorException is thrown. On Ok, the engine's handle is stored on the
 * state so Unregister can find it later. The borrowed strings are freed once the call returns,
 * whether it succeeded or threw. Component types, content reads, posts and transactions follow the
 * same borrow-and-free pattern.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using BrimeTor.Hosting;
using BrimeTor.Native;

namespace BrimeTor;

/// <summary>A handle to one engine registration.</summary>
/// <remarks>Zero, the default, names nothing.</remarks>
public readonly record struct Registration(ulong Handle)
{
    /// <summary>True when this handle names a registration.</summary>
    public bool IsValid => Handle != 0;
}

/// <summary>A world object, by the engine's identity.</summary>
/// <remarks>The default value names nothing.</remarks>
public readonly record struct Entity(ulong Id)
{
    /// <summary>The identity that names no object.</summary>
    public static readonly Entity None = new(0);

    /// <summary>True when this identifies no object.</summary>
    public bool IsNone => Id == 0;
}

/// <summary>The name of a component kind.</summary>
public readonly record struct ComponentType(ulong Id)
{
    /// <summary>True when this handle names a component kind.</summary>
    public bool IsValid => Id != 0;
}

/// <summary>
/// The frame time and the available size for one draw.
/// </summary>
public readonly record struct DrawArgs(float DeltaSeconds, float Width, float Height);

/// <summary>The registrations, services and requests a plugin makes through its host.</summary>
public sealed partial class PluginHost
{
    /// <summary>
    /// lent is passed by ref so every Lend inside the lambda appends to the list that Register
    /// frees. handle is the slot the engine writes the new registration's handle into.
    /// </summary>
    private unsafe delegate int RegisterCall(ref LentStrings lent, void* userData, ulong* handle);

    /// <summary>Tracks the state, makes the native call with the lent strings, and releases them after it.</summary>
    private unsafe Registration Register<T>(T state, string function, RegisterCall call) where T : CallbackState
    {
        // Tracking comes first because it allocates the GCHandle that UserData turns into the
        // pointer handed to the engine.
        Track(state);
        // The list starts empty, and each non-null string lent during the call is added to it.
        LentStrings lent = new() { strings = [] };
        try
        {
            // The handle stays 0, the value that names nothing, unless the engine writes it.
            ulong handle = 0;
            int result = call(ref lent, UserData(state), &handle);
            // Registered forgets the state and throws on a non-Ok result; the finally below still
            // runs on that throw.
            return Registered(state, result, handle, function);
        }
        finally
        {
            // Freed after the call whether it returned or threw, so pointers placed in a desc are
            // only valid while the engine call runs.
            lent.Release();
        }
    }

    /// <summary>
    /// The command id doubles as the state's name. Null option strings are lent as null pointers.
    /// </summary>
    public unsafe Registration RegisterCommand(CommandOptions options, Action execute, Func<bool>? isEnabled = null, Func<bool>? isChecked = null) =>
        Register(new CommandState(session, options.Id, execute, isEnabled, isChecked), "RegisterCommand", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorCommandDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorCommandDesc),
                toolbar = options.Toolbar ? 1 : 0,
                id = (byte*)Lend(options.Id, ref lent),
                label = (byte*)Lend(options.Label, ref lent),
                category = (byte*)Lend(options.Category, ref lent),
                description = (byte*)Lend(options.Description, ref lent),
                keywords = (byte*)Lend(options.Keywords, ref lent),
                menu = (byte*)Lend(options.Menu, ref lent),
                icon = (byte*)Lend(options.Icon, ref lent),
                shortcut = (byte*)Lend(options.Shortcut, ref lent),
            };
            // All three trampolines are wired even when isEnabled or isChecked is null; the state
            // keeps those null delegates.
            VelletorCommandCallbacks callbacks = new()
            {
                structSize = (uint)sizeof(VelletorCommandCallbacks),
                userData = userData,
                Execute = &Trampolines.CommandExecute,
                IsEnabled = &Trampolines.CommandIsEnabled,
                IsChecked = &Trampolines.CommandIsChecked,
            };
            // desc and callbacks are stack locals, so their addresses are valid only for this
            // call.
            return Raw->editor->RegisterCommand(Context, &desc, &callbacks, handle);
        });

    /// <summary>
    /// The argument expressions, including Raw, are evaluated before Register runs, so an unloaded
    /// host throws ObjectDisposedException before anything is tracked.
    /// </summary>
    public unsafe Registration RegisterPanel(PanelOptions options, Action<Ui> draw) =>
        Register(new DrawState(session, options.Id, draw, new Ui(Raw->ui, Context)), "RegisterPanel", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorPanelDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorPanelDesc),
                openByDefault = options.OpenByDefault ? 1 : 0,
                id = (byte*)Lend(options.Id, ref lent),
                title = (byte*)Lend(options.Title, ref lent),
                icon = (byte*)Lend(options.Icon, ref lent),
                category = (uint)options.Category,
                slot = (uint)options.Slot,
            };
            // Panels and settings pages share one callbacks shape and the single Draw trampoline;
            // only the desc and the engine function differ.
            VelletorDrawCallbacks callbacks = DrawCallbacks(userData);
            return Raw->editor->RegisterPanel(Context, &desc, &callbacks, handle);
        });

    public unsafe Registration RegisterSettingsPage(SettingsPageOptions options, Action<Ui> draw) =>
        Register(new DrawState(session, options.Id, draw, new Ui(Raw->ui, Context)), "RegisterSettingsPage", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorSettingsPageDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorSettingsPageDesc),
                id = (byte*)Lend(options.Id, ref lent),
                title = (byte*)Lend(options.Title, ref lent),
                description = (byte*)Lend(options.Description, ref lent),
                keywords = (byte*)Lend(options.Keywords, ref lent),
            };
            VelletorDrawCallbacks callbacks = DrawCallbacks(userData);
            return Raw->editor->RegisterSettingsPage(Context, &desc, &callbacks, handle);
        });

    /// <summary>
    /// A shared builder, so both draw registrations wire identical callbacks around their own
    /// userData.
    /// </summary>
    private static unsafe VelletorDrawCallbacks DrawCallbacks(void* userData) => new()
    {
        structSize = (uint)sizeof(VelletorDrawCallbacks),
        userData = userData,
        Draw = &Trampolines.Draw,
    };

    /// <summary>
    /// Importers and exporters share FileJobState and the FileJobRun trampoline; they differ only
    /// in their desc and the engine function called.
    /// </summary>
    public unsafe Registration RegisterImporter(ImporterOptions options, Action<FileJob> run) =>
        Register(new FileJobState(session, options.Id, run), "RegisterImporter", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorImporterDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorImporterDesc),
                id = (byte*)Lend(options.Id, ref lent),
                displayName = (byte*)Lend(options.DisplayName, ref lent),
                extensions = (byte*)Lend(options.Extensions, ref lent),
                outputExtension = (byte*)Lend(options.OutputExtension, ref lent),
            };
            VelletorFileJobCallbacks callbacks = FileJobCallbacks(userData);
            return Raw->editor->RegisterImporter(Context, &desc, &callbacks, handle);
        });

    public unsafe Registration RegisterExporter(ExporterOptions options, Action<FileJob> run) =>
        Register(new FileJobState(session, options.Id, run), "RegisterExporter", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorExporterDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorExporterDesc),
                id = (byte*)Lend(options.Id, ref lent),
                displayName = (byte*)Lend(options.DisplayName, ref lent),
                sourceExtensions = (byte*)Lend(options.SourceExtensions, ref lent),
                outputExtension = (byte*)Lend(options.OutputExtension, ref lent),
            };
            VelletorFileJobCallbacks callbacks = FileJobCallbacks(userData);
            return Raw->editor->RegisterExporter(Context, &desc, &callbacks, handle);
        });

    private static unsafe VelletorFileJobCallbacks FileJobCallbacks(void* userData) => new()
    {
        structSize = (uint)sizeof(VelletorFileJobCallbacks),
        userData = userData,
        Run = &Trampolines.FileJobRun,
    };

    /// <summary>
    /// All four asset trampolines receive the same userData and so reach the same handlers object.
    /// </summary>
    public unsafe Registration RegisterAssetType(AssetTypeOptions options, AssetTypeHandlers handlers) =>
        Register(new AssetTypeState(session, options.Id, handlers), "RegisterAssetType", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorAssetTypeDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorAssetTypeDesc),
                creatable = options.Creatable ? 1 : 0,
                id = (byte*)Lend(options.Id, ref lent),
                displayName = (byte*)Lend(options.DisplayName, ref lent),
                @extension = (byte*)Lend(options.Extension, ref lent),
                icon = (byte*)Lend(options.Icon, ref lent),
            };
            VelletorAssetTypeCallbacks callbacks = new()
            {
                structSize = (uint)sizeof(VelletorAssetTypeCallbacks),
                userData = userData,
                CreateDefault = &Trampolines.AssetCreateDefault,
                Load = &Trampolines.AssetLoad,
                Open = &Trampolines.AssetOpen,
                Save = &Trampolines.AssetSave,
            };
            return Raw->editor->RegisterAssetType(Context, &desc, &callbacks, handle);
        });

    /// <summary>
    /// The service name serves both as the state's name and as the lent string passed to the
    /// engine; there is no desc struct.
    /// </summary>
    public unsafe Registration RegisterService(string name, Action<float> tick) =>
        Register(new ServiceState(session, name, tick), "RegisterService", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorServiceCallbacks callbacks = new()
            {
                structSize = (uint)sizeof(VelletorServiceCallbacks),
                userData = userData,
                Tick = &Trampolines.ServiceTick,
            };
            return Raw->editor->RegisterService(Context, (byte*)Lend(name, ref lent), &callbacks, handle);
        });

    public unsafe Registration RegisterAutomationStep(string name, Func<string, AutomationJob, bool> run) =>
        Register(new AutomationState(session, name, run), "RegisterAutomationStep", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorAutomationCallbacks callbacks = new()
            {
                structSize = (uint)sizeof(VelletorAutomationCallbacks),
                userData = userData,
                Run = &Trampolines.AutomationRun,
            };
            return Raw->editor->RegisterAutomationStep(Context, (byte*)Lend(name, ref lent), &callbacks, handle);
        });

    /// <summary>
    /// The state holds this host's Viewport together with the handlers, and the tool is registered
    /// through the viewport API, not the editor API.
    /// </summary>
    public unsafe Registration RegisterViewportTool(ViewportToolOptions options, ViewportToolHandlers handlers) =>
        Register(new ToolState(session, options.Id, handlers, Viewport), "RegisterViewportTool", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorViewportToolDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorViewportToolDesc),
                alwaysDraw = options.AlwaysDraw ? 1 : 0,
                id = (byte*)Lend(options.Id, ref lent),
                label = (byte*)Lend(options.Label, ref lent),
                icon = (byte*)Lend(options.Icon, ref lent),
                tooltip = (byte*)Lend(options.Tooltip, ref lent),
            };
            VelletorViewportToolCallbacks callbacks = new()
            {
                structSize = (uint)sizeof(VelletorViewportToolCallbacks),
                userData = userData,
                OnActivate = &Trampolines.ToolActivate,
                OnInput = &Trampolines.ToolInput,
                Draw = &Trampolines.ToolDraw,
            };
            return Raw->viewport->RegisterTool(Context, &desc, &callbacks, handle);
        });

    /// <summary>Runs <paramref name="run"/> as an editor task; <paramref name="complete"/> hears how it ended.</summary>
    public unsafe Registration SubmitTask(string name, Action<TaskProgress> run, Action<bool, string>? complete = null) =>
        Register(new TaskState(session, name, run, complete), "SubmitTask", (ref LentStrings lent, void* userData, ulong* handle) =>
        {
            VelletorTaskDesc desc = new()
            {
                structSize = (uint)sizeof(VelletorTaskDesc),
                name = (byte*)Lend(name, ref lent),
            };
            // Unlike the other registrations, tasks also wire a Release trampoline beside Run and
            // Complete.
            VelletorTaskCallbacks callbacks = new()
            {
                structSize = (uint)sizeof(VelletorTaskCallbacks),
                userData = userData,
                Run = &Trampolines.TaskRun,
                Complete = &Trampolines.TaskComplete,
                Release = &Trampolines.TaskRelease,
            };
            return Raw->tasks->Submit(Context, &desc, &callbacks, handle);
        });

    /// <summary>Runs <paramref name="action"/> on the editor's main thread.</summary>
    public unsafe void Post(Action action)
    {
        // Post bypasses Register: no strings are lent and no registration handle comes back, so
        // the state keeps Registration 0.
        PostState state = Track(new PostState(session, "Post", action));
        int result = Raw->tasks->Post(Context, &Trampolines.Posted, UserData(state));
        if ((Result)result != Result.Ok)
        {
            // Forget runs before Check because Check throws; this way a refused post leaves
            // nothing pinned.
            session.Forget(state);
            Check(result, "Post");
        }
    }

    /// <summary>Removes a registration and forgets its callbacks.</summary>
    public unsafe void Unregister(Registration registration)
    {
        // Check throws on failure, so a registration the engine refuses to remove keeps its state
        // tracked.
        Check(Raw->core->Unregister(Context, registration.Handle), "Unregister");
        // The state is found by handle among the tracked states; a handle with no tracked state,
        // such as one already forgotten, is skipped.
        if (session.FindRegistration(registration.Handle) is { } state)
        {
            session.Forget(state);
        }
    }

    /// <summary>Registers a component type with one field description per <see cref="ComponentField"/>.</summary>
    public unsafe ComponentType RegisterComponentType(ComponentTypeOptions options)
    {
        // The field strings and the type strings share one lent list, freed in the finally after
        // the native call.
        LentStrings lent = new() { strings = [] };
        try
        {
            VelletorFieldDesc[] fields = new VelletorFieldDesc[options.Fields.Count];
            for (int i = 0; i < fields.Length; i++)
            {
                ComponentField field = options.Fields[i];
                // An absent Minimum becomes float.MinValue and an absent Maximum float.MaxValue,
                // and hasRange is 1 if either is given. Example: Minimum 0 with no Maximum gives
                // [0, float.MaxValue] and hasRange 1.
                fields[i] = new()
                {
                    name = (byte*)Lend(field.Name, ref lent),
                    displayName = (byte*)Lend(field.DisplayName, ref lent),
                    tooltip = (byte*)Lend(field.Tooltip, ref lent),
                    type = (uint)field.Type,
                    flags = field.Flags,
                    defaultValue = Value(field.Type, field.Default, ref lent),
                    minimum = field.Minimum ?? float.MinValue,
                    maximum = field.Maximum ?? float.MaxValue,
                    hasRange = field.Minimum is not null || field.Maximum is not null ? 1 : 0,
                };
            }

            // fixed pins the managed array so the GC cannot move it while the engine reads
            // fieldDescs. fieldCount and fieldDescSize tell the engine how many entries there are
            // and how large each is.
            fixed (VelletorFieldDesc* fieldDescs = fields)
            {
                VelletorComponentTypeDesc desc = new()
                {
                    structSize = (uint)sizeof(VelletorComponentTypeDesc),
                    flags = options.Flags,
                    name = (byte*)Lend(options.Name, ref lent),
                    displayName = (byte*)Lend(options.DisplayName, ref lent),
                    category = (byte*)Lend(options.Category, ref lent),
                    description = (byte*)Lend(options.Description, ref lent),
                    schemaVersion = options.SchemaVersion,
                    fieldCount = (uint)fields.Length,
                    fields = fieldDescs,
                    fieldDescSize = (uint)sizeof(VelletorFieldDesc),
                };
                ulong id = 0;
                // Check throws on any non-Ok result, so past this line the engine reported
                // success.
                Check(Raw->core->RegisterComponentType(Context, &desc, &id), "RegisterComponentType");
                return new ComponentType(id);
            }
        }
        finally
        {
            lent.Release();
        }
    }

    /// <summary>A field default as a native value of its type.</summary>
    private static unsafe VelletorValue Value(VelletorValueType type, object? value, ref LentStrings lent)
    {
        // The type tag is set first and one union member per case. An unlisted type leaves the
        // union at its default.
        VelletorValue native = new() { type = (uint)type };
        switch (type)
        {
            // Only a boxed true gives 1; false, null or any other object gives 0.
            case VelletorValueType.VELLETOR_VALUE_BOOL: native.@as.boolean = value is true ? 1 : 0; break;
            // Null becomes 0. Convert accepts other numeric types and numeric strings under
            // invariant culture, and throws for values outside the long range, such as
            // ulong.MaxValue.
            case VelletorValueType.VELLETOR_VALUE_INT: native.@as.integer = Convert.ToInt64(value ?? 0L, System.Globalization.CultureInfo.InvariantCulture); break;
            case VelletorValueType.VELLETOR_VALUE_FLOAT: native.@as.number = Convert.ToDouble(value ?? 0d, System.Globalization.CultureInfo.InvariantCulture); break;
            case VelletorValueType.VELLETOR_VALUE_VEC2 or VelletorValueType.VELLETOR_VALUE_VEC3 or VelletorValueType.VELLETOR_VALUE_VEC4:
                // Shorter vectors are padded with zeros: Vector2(1, 2) becomes (1, 2, 0, 0). A
                // value that is not a vector gives all zeros.
                Vector4 vector = value switch { Vector2 v2 => new(v2, 0, 0), Vector3 v3 => new(v3, 0), Vector4 v4 => v4, _ => default };
                native.@as.vector[0] = vector.X;
                native.@as.vector[1] = vector.Y;
                native.@as.vector[2] = vector.Z;
                native.@as.vector[3] = vector.W;
                break;
            case VelletorValueType.VELLETOR_VALUE_STRING:
                string text = value as string ?? string.Empty;
                // length counts UTF-8 bytes, not characters: "é" is 1 char but 2 bytes. The data
                // pointer lives until RegisterComponentType's finally.
                native.@as.@string = new() { data = (byte*)Lend(text, ref lent), length = (uint)System.Text.Encoding.UTF8.GetByteCount(text) };
                break;
            case VelletorValueType.VELLETOR_VALUE_GUID:
                (value is Guid guid ? guid : Guid.Empty).TryWriteBytes(new Span<byte>(native.@as.guid.bytes, 16));
                break;
            // A value that is not an Entity gives 0, the id that names no object.
            case VelletorValueType.VELLETOR_VALUE_ENTITY: native.@as.entity = value is Entity entity ? entity.Id : 0; break;
        }

        return native;
    }

    /// <summary>Reads a file under the project's content folder.</summary>
    public unsafe byte[] ReadContentFile(string path)
    {
        // The engine pushes bytes through the sink, possibly over several writes, and CollectBytes
        // appends each chunk to this list.
        List<byte> bytes = [];
        // A normal handle, not a pinned one, is enough; it only lets the native context pointer
        // round-trip back to the list through GCHandle.FromIntPtr.
        GCHandle handle = GCHandle.Alloc(bytes);
        try
        {
            using NativeUtf8 text = new(path);
            VelletorByteSink sink = new() { sinkContext = (void*)GCHandle.ToIntPtr(handle), Write = &CollectBytes };
            // If Check throws, any bytes already collected are discarded and the finally still
            // frees the handle.
            Check(Raw->assets->ReadContentFile(Context, text.Pointer, &sink), "ReadContentFile");
            return [.. bytes];
        }
        finally
        {
            // The handle is freed as soon as the call returns, so the sink is usable only during
            // ReadContentFile.
            handle.Free();
        }
    }

    /// <summary>Opens an undoable transaction; dispose the result to end it.</summary>
    public unsafe IDisposable BeginTransaction(string label)
    {
        // The label's native copy is freed right after BeginTransaction returns, before the scope
        // is handed out.
        using (NativeUtf8 text = new(label))
        {
            Check(Raw->editor->BeginTransaction(Context, text.Pointer), "BeginTransaction");
        }

        // The returned scope calls EndTransaction on its first Dispose; later Dispose calls do
        // nothing.
        return new TransactionScope(this);
    }
}
