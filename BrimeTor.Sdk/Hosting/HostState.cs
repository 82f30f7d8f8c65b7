using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using BrimeTor;
using BrimeTor.Native;

namespace BrimeTor.Hosting;

/// <summary>
/// Collectible isolation for one plugin: every assembly is loaded here, never in
/// the default context, so an unload can release it.
/// </summary>
internal sealed class PluginLoadContext : System.Runtime.Loader.AssemblyLoadContext
{
    private readonly string directory;

    /// <summary>
    /// Collectibility is what lets Unload free the plugin's assemblies; the prefix names the
    /// context in diagnostics.
    /// </summary>
    public PluginLoadContext(string name, string directory)
        : base("VelletorPlugin:" + name, isCollectible: true)
    {
        this.directory = directory;
    }

    /// <summary>Loads a plugin DLL from its bytes, without locking the file on disk.</summary>
    public System.Reflection.Assembly LoadFromFileInMemory(string path)
    {
        using MemoryStream image = new(File.ReadAllBytes(path));
        // Symbols are loaded from memory too when a .pdb sits beside the DLL, so neither file
        // stays open.
        string symbols = Path.ChangeExtension(path, ".pdb");
        if (File.Exists(symbols))
        {
            using MemoryStream symbolBytes = new(File.ReadAllBytes(symbols));
            return LoadFromStream(image, symbolBytes);
        }

        return LoadFromStream(image);
    }

    protected override System.Reflection.Assembly? Load(System.Reflection.AssemblyName assemblyName)
    {
        // The shared SDK assembly is the host's own; everything else is this plugin's copy.
        System.Reflection.Assembly shared = typeof(EditorPlugin).Assembly;
        // The plugin must see the host's SDK types; a second copy would make the EditorPlugin
        // check in FindPluginType and the cast in Load fail.
        if (string.Equals(assemblyName.Name, shared.GetName().Name, StringComparison.OrdinalIgnoreCase))
        {
            return shared;
        }

        string? name = assemblyName.Name;
        if (name is null)
        {
            // Returning null defers resolution to the default context.
            return null;
        }

        string candidate = Path.Combine(directory, name + ".dll");
        // Dependencies come only from the plugin's own directory, read into memory like the main
        // DLL; if absent, the default context is tried.
        return File.Exists(candidate) ? LoadFromFileInMemory(candidate) : null;
    }
}

/// <summary>
/// One loaded plugin: its context, its host projection, and the last registered
/// callback states. States are pinned (GCHandle) so natively stored function
/// pointers stay valid, and every registration is removed before release.
/// </summary>
internal sealed class PluginSession
{
    /// <summary>
    /// Incremented before use, so the first token is 1 and zero is never issued.
    /// </summary>
    private static long nextToken;
    private static readonly ConcurrentDictionary<long, PluginSession> running = new();
    /// <summary>
    /// Released contexts are held weakly by token, for IsCollected to probe.
    /// </summary>
    private static readonly ConcurrentDictionary<long, WeakReference> released = new();

    public unsafe PluginSession(VelletorHost* host, PluginLoadContext loadContext, string name)
    {
        Host = host;
        // Copied now, so Context stays readable after Release clears Host.
        Context = host->context;
        this.loadContext = loadContext;
        Name = name;
        Token = Interlocked.Increment(ref nextToken);
        // Registered so Find can resolve the token the engine passes back.
        _ = running[Token] = this;
    }

    public long Token { get; }

    public string Name { get; }

    public unsafe VelletorHost* Host { get; private set; }

    public nint Context { get; }

    /// <summary>The plugin instance, kept alive by the host's managed object.</summary>
    public EditorPlugin? Plugin { get; set; }

    /// <summary>True once teardown completed; no callback may run after this.</summary>
    public bool IsReleased => releasedFlag;

    public static PluginSession? Find(long token) => running.TryGetValue(token, out PluginSession? session) ? session : null;

    /// <summary>Pins a registered callback state so the native side can hold its handle.</summary>
    /// <remarks>The state is tracked until it is explicitly forgotten at
    /// unload or before a replacing registration, so its identity always resolves.</remarks>
    public T Track<T>(T state) where T : CallbackState
    {
        lock (gate)
        {
            // A normal handle keeps the state reachable until freed; its IntPtr is what native
            // code stores as userData.
            state.Handle = GCHandle.Alloc(state);
            _ = states.Add(state);
            return state;
        }
    }

    /// <summary>Stops tracking a replaced or removed registration's state and frees its handle.</summary>
    public void Forget(CallbackState state)
    {
        lock (gate)
        {
            // An untracked state returns early, so a second Forget, or a Forget after Release
            // cleared the set, frees nothing twice.
            if (!states.Remove(state))
            {
                return;
            }

            if (state.Handle.IsAllocated)
            {
                state.Handle.Free();
            }
        }
    }

    /// <summary>Finds the live tracked state owning an engine registration handle.</summary>
    public CallbackState? FindRegistration(ulong handle)
    {
        lock (gate)
        {
            // The first tracked state whose Registration equals the handle wins.
            foreach (CallbackState state in states)
            {
                if (state.Registration == handle)
                {
                    return state;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Reports a plugin callback's failure to the engine. Runs inside the trampolines' catch
    /// blocks, so it never throws, and does nothing once the session is released.
    /// </summary>
    public unsafe void Fail(string what, Exception exception)
    {
        try
        {
            // Read once, so the null check and the call use the same pointer.
            VelletorHost* host = Host;
            if (releasedFlag || host is null)
            {
                return;
            }

            using NativeUtf8 text = new(Name + ": " + what + " failed: " + exception);
            host->core->ReportFailure(Context, text.Pointer);
        }
        catch
        {
            // No throw leaves a trampoline.
        }
    }

    /// <summary>
    /// Frees the pinned states and lets the load context go. The engine must have
    /// already removed this plugin's registrations (owner-thread unload).
    /// </summary>
    public unsafe void Release()
    {
        // A second Release does nothing.
        if (releasedFlag)
        {
            return;
        }

        // Set first, so State<T> and Fail reject every callback from here on.
        releasedFlag = true;
        _ = running.TryRemove(Token, out _);

        lock (gate)
        {
            // After this, any userData the engine still holds points at a freed handle; that is
            // why the engine must drop registrations first.
            foreach (CallbackState state in states)
            {
                if (state.Handle.IsAllocated)
                {
                    state.Handle.Free();
                }
            }

            states.Clear();
        }

        // Dropping these references keeps nothing from this session holding plugin types
        // reachable.
        Plugin = null;
        Host = null;
        PluginLoadContext? toUnload = loadContext;
        loadContext = null;
        if (toUnload is not null)
        {
            // trackResurrection keeps the weak reference alive through finalization, so it dies
            // only when the context is really gone.
            released[Token] = new(toUnload, trackResurrection: true);
            // Unload only begins the process; collection waits until no references to the context
            // remain.
            toUnload.Unload();
        }
    }

    /// <summary>
    /// True once the load context was truly collected (the host's unload test).
    /// Collects up to <paramref name="attempts"/> times, stopping once the weak reference dies.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Performance", "CA1806:Do not ignore method results",
        Justification = "TryRemove's result does not change the collection probe's answer: a gone entry also means collected.")]
    public static bool IsCollected(long token, int attempts)
    {
        // No entry means either still running (false) or already found collected and removed
        // (true); an unknown token also answers true.
        if (!released.TryGetValue(token, out WeakReference? weak))
        {
            return !running.ContainsKey(token);
        }

        // At least one collection runs even when attempts is zero or negative; attempts 3 gives up
        // to three rounds, stopping once the reference dies.
        for (int attempt = 0; attempt < Math.Max(1, attempts) && weak.IsAlive; attempt++)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        if (!weak.IsAlive)
        {
            // Removed, so later calls take the first branch and still answer true.
            _ = released.TryRemove(token, out _);
            return true;
        }

        return false;
    }

    private PluginLoadContext? loadContext;

    private volatile bool releasedFlag;

    /// <summary>Guards the tracked-state set against the pinned callbacks' reads.</summary>
    private readonly object gate = new();

    /// <summary>Every callback state this session registered that is not yet forgotten.</summary>
    private readonly HashSet<CallbackState> states = [];
}

/// <summary>A registered callback state, identified by its registration handle.</summary>
internal abstract class CallbackState(PluginSession session, string what)
{
    public PluginSession Session { get; } = session;

    public string What { get; } = what;

    /// <summary>
    /// Set by Track; freed by Forget or Release.
    /// </summary>
    public GCHandle Handle { get; set; }

    /// <summary>The engine's handle for the registration, or zero when unknown.</summary>
    public ulong Registration { get; set; }
}

internal sealed class CommandState(PluginSession session, string what, Action execute, Func<bool>? isEnabled, Func<bool>? isChecked)
    : CallbackState(session, what)
{
    public Action Execute { get; } = execute;

    public Func<bool>? IsEnabled { get; } = isEnabled;

    public Func<bool>? IsChecked { get; } = isChecked;
}

internal sealed class DrawState(PluginSession session, string what, Action<Ui> draw, Ui ui) : CallbackState(session, what)
{
    public Action<Ui> Draw { get; } = draw;

    public Ui Ui { get; } = ui;
}

internal sealed class ServiceState(PluginSession session, string what, Action<float> tick)
    : CallbackState(session, what)
{
    public Action<float> Tick { get; } = tick;
}

internal sealed class AutomationState(PluginSession session, string what, Func<string, AutomationJob, bool> run) : CallbackState(session, what)
{
    public Func<string, AutomationJob, bool> Run { get; } = run;
}

internal sealed class FileJobState(PluginSession session, string what, Action<FileJob> run) : CallbackState(session, what)
{
    public Action<FileJob> Run { get; } = run;
}

internal sealed class AssetTypeState(PluginSession session, string what, AssetTypeHandlers handlers) : CallbackState(session, what)
{
    public AssetTypeHandlers Handlers { get; } = handlers;
}

internal sealed class ToolState(PluginSession session, string what, ViewportToolHandlers handlers, Viewport viewport)
    : CallbackState(session, what)
{
    public ViewportToolHandlers Handlers { get; } = handlers;

    public Viewport Viewport { get; } = viewport;
}

internal sealed class TaskState(PluginSession session, string what, Action<TaskProgress> run, Action<bool, string>? complete)
    : CallbackState(session, what)
{
    public Action<TaskProgress> Run { get; } = run;

    public Action<bool, string>? Complete { get; } = complete;
}

internal sealed class PostState(PluginSession session, string what, Action action) : CallbackState(session, what)
{
    public Action Action { get; } = action;
}

internal sealed class UnloadState(PluginSession session) : CallbackState(session, "OnUnload")
{
}
