/*
 * Turns native callbacks into calls on managed handler objects. The engine keeps a GCHandle
 * pointer as its context and passes it back on each call, and State<T> turns it into the expected
 * CallbackState subtype or null once its session is released. Each entry point then runs the
 * plugin's delegate inside try/catch, reports exceptions through Session.Fail with a label built
 * from What, and converts the outcome into the int or VELLETOR_* code the native side reads.
 * TaskRelease and Posted resolve their handle without the released check, so their state is still
 * forgotten. WriteSink and WriteText copy managed results into an engine sink or buffer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrimeTor.Native;

namespace BrimeTor.Hosting;

/// <summary>
/// Native-callable callbacks. Native code calls these C# entry points with an opaque context pointer.
///
/// Each one resolves its context to a live <see cref="CallbackState"/> first: a null context,
/// a context of the wrong type, or one whose session has been released resolves to null and
/// the callback does nothing.
/// </summary>
internal static unsafe partial class Trampolines
{
    /// <summary>
    /// GCHandle.FromIntPtr recovers the handle from the raw pointer; the `as T` cast gives null for
    /// a target of another type, and the property pattern rejects both null and a released session,
    /// so callers need only one null check.
    /// </summary>
    private static T? State<T>(void* userData) where T : CallbackState
    {
        if (userData == null)
        {
            return null;
        }

        var candidate = GCHandle.FromIntPtr((IntPtr)userData).Target as T;
        return candidate is { Session.IsReleased: false } ? candidate : null;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void CommandExecute(void* userData)
    {
        var state = State<CommandState>(userData);
        if (state == null)
        {
            return;
        }

        // An exception escaping an UnmanagedCallersOnly method cannot reach the native caller and
        // ends the process, so each callback that runs plugin code catches and reports through
        // Session.Fail instead.
        try
        {
            state.Execute();
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What, exception);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static int CommandIsEnabled(void* userData)
    {
        var state = State<CommandState>(userData);
        // A live command without an IsEnabled delegate counts as enabled (1); a null, mistyped or
        // released context gives 0, so such a command shows as disabled.
        if (state?.IsEnabled == null)
        {
            return state != null ? 1 : 0;
        }

        try
        {
            return state.IsEnabled() ? 1 : 0;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (IsEnabled)", exception);
            // A predicate that throws reads as disabled, after the failure has been reported.
            return 0;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static int CommandIsChecked(void* userData)
    {
        var state = State<CommandState>(userData);
        // With no IsChecked delegate or no live state, the command reports unchecked (0).
        if (state?.IsChecked == null)
        {
            return 0;
        }

        try
        {
            return state.IsChecked() ? 1 : 0;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (IsChecked)", exception);
            return 0;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe void Draw(void* userData, VelletorDrawArgs* args)
    {
        var state = State<DrawState>(userData);
        if (state == null)
        {
            return;
        }

        // Begin runs before the try and End in finally, so once Begin has returned, End runs even
        // when the plugin's Draw throws.
        state.Ui.Begin(args);
        try
        {
            state.Draw(state.Ui);
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What, exception);
        }
        finally
        {
            state.Ui.End();
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void ServiceTick(void* userData, float deltaSeconds)
    {
        var state = State<ServiceState>(userData);
        if (state == null)
        {
            return;
        }

        try
        {
            state.Tick(deltaSeconds);
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What, exception);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int AutomationRun(void* userData, byte* argument, VelletorAutomationJob* job)
    {
        var state = State<AutomationState>(userData);
        if (state == null)
        {
            // Job callbacks answer a dead context with VELLETOR_E_STATE (-8) rather than silently
            // returning as the void callbacks do.
            return VelletorConstants.VELLETOR_E_STATE;
        }

        try
        {
            // The argument is decoded from native UTF-8 and the job pointer wrapped for the
            // handler; its bool maps to VELLETOR_OK (0) or VELLETOR_E_FAILED (-1).
            return state.Run(NativeUtf8.Read(argument), new AutomationJob(job))
                ? VelletorConstants.VELLETOR_OK
                : VelletorConstants.VELLETOR_E_FAILED;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What, exception);
            return VelletorConstants.VELLETOR_E_FAILED;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int FileJobRun(void* userData, VelletorFileJob* job)
    {
        var state = State<FileJobState>(userData);
        if (state == null)
        {
            return VelletorConstants.VELLETOR_E_STATE;
        }

        try
        {
            var handle = new FileJob(job);
            // The handler returns nothing; failure is read back from the FileJob wrapper's Failed
            // flag after Run returns.
            state.Run(handle);
            return handle.Failed ? VelletorConstants.VELLETOR_E_FAILED : VelletorConstants.VELLETOR_OK;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What, exception);
            return VelletorConstants.VELLETOR_E_FAILED;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int AssetCreateDefault(void* userData, VelletorByteSink* sink)
    {
        var state = State<AssetTypeState>(userData);
        // A missing CreateDefault handler and a dead context both give VELLETOR_E_UNSUPPORTED
        // (-6); Load, Open and Save follow the same rule for their own handlers.
        if (state?.Handlers.CreateDefault == null)
        {
            return VelletorConstants.VELLETOR_E_UNSUPPORTED;
        }

        try
        {
            WriteSink(sink, state.Handlers.CreateDefault());
            return VelletorConstants.VELLETOR_OK;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (CreateDefault)", exception);
            return VelletorConstants.VELLETOR_E_FAILED;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int AssetLoad(void* userData, byte* path, void* bytes, nuint size, byte* summary, uint summaryCapacity)
    {
        var state = State<AssetTypeState>(userData);
        if (state?.Handlers.Load == null)
        {
            return VelletorConstants.VELLETOR_E_UNSUPPORTED;
        }

        try
        {
            // ToArray copies the native bytes into a managed array, so the handler may keep
            // content after this call returns; the checked cast throws OverflowException for a
            // size above int.MaxValue, which the catch reports as a failed load.
            var content = new ReadOnlySpan<byte>(bytes, checked((int)size)).ToArray();
            var result = state.Handlers.Load(NativeUtf8.Read(path), content);
            // The summary is written whether or not the load is valid; only Valid decides the
            // status code.
            WriteText(summary, summaryCapacity, result.Summary);
            return result.Valid ? VelletorConstants.VELLETOR_OK : VelletorConstants.VELLETOR_E_FAILED;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (Load)", exception);
            return VelletorConstants.VELLETOR_E_FAILED;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int AssetOpen(void* userData, byte* path)
    {
        var state = State<AssetTypeState>(userData);
        if (state?.Handlers.Open == null)
        {
            return VelletorConstants.VELLETOR_E_UNSUPPORTED;
        }

        try
        {
            state.Handlers.Open(NativeUtf8.Read(path));
            return VelletorConstants.VELLETOR_OK;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (Open)", exception);
            return VelletorConstants.VELLETOR_E_FAILED;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int AssetSave(void* userData, byte* path, VelletorByteSink* sink)
    {
        var state = State<AssetTypeState>(userData);
        if (state?.Handlers.Save == null)
        {
            return VelletorConstants.VELLETOR_E_UNSUPPORTED;
        }

        try
        {
            WriteSink(sink, state.Handlers.Save(NativeUtf8.Read(path)));
            return VelletorConstants.VELLETOR_OK;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (Save)", exception);
            return VelletorConstants.VELLETOR_E_FAILED;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe void ToolActivate(void* userData, int active)
    {
        var state = State<ToolState>(userData);
        if (state?.Handlers.OnActivate == null)
        {
            return;
        }

        try
        {
            // Native code passes active as an int, and any nonzero value becomes true.
            state.Handlers.OnActivate(active != 0);
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (OnActivate)", exception);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int ToolInput(void* userData, VelletorViewportInput* input)
    {
        var state = State<ToolState>(userData);
        // A null input pointer is handled like a missing handler and returns 0 without calling
        // OnInput.
        if (state?.Handlers.OnInput == null || input == null)
        {
            return 0;
        }

        try
        {
            return state.Handlers.OnInput(ViewportInput.From(input)) ? 1 : 0;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (OnInput)", exception);
            return 0;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe void ToolDraw(void* userData, VelletorDrawArgs* args)
    {
        var state = State<ToolState>(userData);
        if (state?.Handlers.Draw == null)
        {
            return;
        }

        try
        {
            // A null args pointer still calls the handler, with default DrawArgs whose three
            // values are all zero.
            state.Handlers.Draw(state.Viewport,
                args != null
                    ? new DrawArgs(args->deltaSeconds, args->width, args->height)
                    : default);
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (Draw)", exception);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int TaskRun(void* userData, VelletorTaskJob* job)
    {
        var state = State<TaskState>(userData);
        if (state == null)
        {
            return VelletorConstants.VELLETOR_E_STATE;
        }

        try
        {
            // The handler reports failure through the TaskProgress wrapper; a normal return
            // without Failed set gives VELLETOR_OK.
            var progress = new TaskProgress(job);
            state.Run(progress);
            return progress.Failed ? VelletorConstants.VELLETOR_E_FAILED : VelletorConstants.VELLETOR_OK;
        }
        catch (OperationCanceledException)
        {
            return VelletorConstants.VELLETOR_E_CANCELLED;
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What, exception);
            return VelletorConstants.VELLETOR_E_FAILED;
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe void TaskComplete(void* userData, int succeeded, byte* message)
    {
        var state = State<TaskState>(userData);
        if (state?.Complete == null)
        {
            return;
        }

        try
        {
            // succeeded arrives as an int, nonzero meaning success, and message is decoded from
            // UTF-8 before the handler sees it.
            state.Complete(succeeded != 0, NativeUtf8.Read(message));
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What + " (Complete)", exception);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe void TaskRelease(void* userData)
    {
        if (userData == null)
        {
            return;
        }

        // Resolves the handle directly instead of through State<T>, so the task state is forgotten
        // even after its session is released.
        if (GCHandle.FromIntPtr((IntPtr)userData).Target is TaskState state)
        {
            state.Session.Forget(state);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe void Posted(void* userData)
    {
        if (userData == null)
        {
            return;
        }

        if (GCHandle.FromIntPtr((IntPtr)userData).Target is not PostState state)
        {
            return;
        }

        // Forget runs before the released check, so the posted state is dropped whether or not the
        // action runs; the action itself runs only while the session is live.
        state.Session.Forget(state);
        if (state.Session.IsReleased)
        {
            return;
        }

        try
        {
            state.Action();
        }
        catch (Exception exception)
        {
            state.Session.Fail(state.What, exception);
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe void OnUnload(void* userData)
    {
        var state = State<UnloadState>(userData);
        // The unload hook needs both a live state and a plugin object; if either is null nothing
        // is called.
        var plugin = state?.Session.Plugin;
        if (state == null || plugin == null)
        {
            return;
        }

        try
        {
            plugin.OnUnload();
        }
        catch (Exception exception)
        {
            // nameof yields just "OnUnload", which becomes the failure label.
            state.Session.Fail(nameof(plugin.OnUnload), exception);
        }
    }

    /// <summary>Hands <paramref name="bytes"/> to the engine's sink in one write.</summary>
    private static unsafe void WriteSink(VelletorByteSink* sink, byte[] bytes)
    {
        // fixed pins the array so the garbage collector cannot move it while native Write reads
        // from it; the whole array goes in one call with sinkContext passed back as the first
        // argument, and an empty array gives a null pointer with length 0.
        fixed (byte* data = bytes)
        {
            sink->Write(sink->sinkContext, data, (nuint)bytes.Length);
        }
    }

    /// <summary>Copies <paramref name="text"/> into a caller buffer, always NUL-terminated.</summary>
    private static unsafe void WriteText(byte* buffer, uint capacity, string text)
    {
        // A null buffer or zero capacity leaves no room even for the terminator, so nothing is
        // written.
        if (buffer == null || capacity == 0)
        {
            return;
        }

        var bytes = System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty);
        // One byte of capacity is kept for the terminator: with capacity 4 and text "hello", count
        // is 3, "hel" is copied and buffer[3] becomes 0; a null text copies nothing and leaves
        // only the terminator.
        var count = Math.Min(bytes.Length, (int)capacity - 1);
        Marshal.Copy(bytes, 0, (IntPtr)buffer, count);
        buffer[count] = 0;
    }
}
