using System.Buffers;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrimeTor.Hosting;
using BrimeTor.Native;

namespace BrimeTor;

/// <summary>The connection to the Velletor Engine a plugin talks to.</summary>
public sealed partial class PluginHost
{
    /// <summary>Builds the host projection for one loaded session.</summary>
    internal PluginHost(PluginSession session)
    {
        // Viewport keeps this host and reads Raw on each use, so it also throws after unload.
        this.session = session;
        Viewport = new(this);
    }

    private readonly PluginSession session;

    /// <summary>The raw host; throws once the plugin is unloaded.</summary>
    public unsafe VelletorHost* Raw
    {
        get
        {
            // Host becomes null on unload; every API member goes through here and throws from then
            // on.
            VelletorHost* raw = session.Host;
            return raw is not null ? raw : throw new ObjectDisposedException(nameof(PluginHost), "The plugin was unloaded.");
        }
    }

    /// <summary>
    /// The engine's opaque context; pass it as any API's <c>context</c> argument.
    /// </summary>
    public nint Context => session.Context;

    /// <summary>The SDK version of the engine this plugin was loaded into.</summary>
    public unsafe Version SdkVersion
    {
        get
        {
            VelletorVersion version = Raw->sdkVersion;
            return new((int)version.major, (int)version.minor, (int)version.patch);
        }
    }

    /// <summary>The Scene viewport camera and projection.</summary>
    public Viewport Viewport { get; }

    /// <summary>
    /// Ok is absent because Check returns before asking. An unlisted code such as -42 reads "error
    /// -42".
    /// </summary>
    internal static string ResultName(int result) => result switch
    {
        (int)Result.Failed => "failed",
        (int)Result.InvalidArgument => "invalid argument",
        (int)Result.NotFound => "not found",
        (int)Result.Exists => "exists",
        (int)Result.Denied => "denied",
        (int)Result.Unsupported => "unsupported",
        (int)Result.WrongThread => "wrong thread",
        (int)Result.WrongState => "wrong state",
        (int)Result.BufferTooSmall => "buffer too small",
        (int)Result.Cancelled => "cancelled",
        (int)Result.Limit => "limit reached",
        _ => "error " + result,
    };

    private T Track<T>(T state) where T : CallbackState => session.Track(state);

    /// <summary>
    /// Check always throws on a non-Ok result, so the handle is stored only after success.
    /// </summary>
    private Registration Registered<T>(T state, int result, ulong handle, string function)
        where T : CallbackState
    {
        if ((Result)result != Result.Ok)
        {
            session.Forget(state);
            Check(result, function);
        }

        state.Registration = handle;
        return new(handle);
    }

    /// <summary>
    /// Native code holds the state's handle, not its address, so the GC may still move the state.
    /// </summary>
    private static unsafe void* UserData(CallbackState state) => (void*)GCHandle.ToIntPtr(state.Handle);

    /// <summary>Writes an information line to the engine log.</summary>
    public void Log(string message) => Log(Severity.Info, message);

    /// <summary>Writes a warning line to the engine log.</summary>
    public void LogWarning(string message) => Log(Severity.Warning, message);

    /// <summary>Writes an error line to the engine log.</summary>
    public void LogError(string message) => Log(Severity.Error, message);

    /// <summary>Writes a line to the engine log at any severity, <see cref="Severity.Success"/> included.</summary>
    public unsafe void Log(Severity severity, string message)
    {
        using NativeUtf8 text = new(message);
        Raw->core->Log(Context, (int)severity, text.Pointer);
    }

    /// <summary>
    /// Read from the engine on every property access; nothing is cached.
    /// </summary>
    private unsafe string GetPath(int kind) => NativeUtf8.Read(Raw->core->GetPath(Context, kind));

    /// <summary>Throws a <see cref="VelletorException"/> naming the function and the engine's reason unless the result is Ok.</summary>
    internal unsafe void Check(int result, string function)
    {
        if ((Result)result == Result.Ok)
        {
            return;
        }

        // Example message: "RegisterPanel failed (exists): " followed by the engine's last error
        // text. After unload, Raw throws ObjectDisposedException instead.
        throw new VelletorException(result, function + " failed (" + ResultName(result) + "): " + NativeUtf8.Read(Raw->core->LastError(Context)));
    }

    /// <summary>The folder this plugin was loaded from.</summary>
    public string PluginFolder => GetPath(VelletorConstants.VELLETOR_PATH_PLUGIN);

    /// <summary>The open project's folder.</summary>
    public string ProjectFolder => GetPath(VelletorConstants.VELLETOR_PATH_PROJECT);

    /// <summary>The project's content folder.</summary>
    public string ContentFolder => GetPath(VelletorConstants.VELLETOR_PATH_CONTENT);

    /// <summary>The plugin's data folder.</summary>
    public string DataFolder => GetPath(VelletorConstants.VELLETOR_PATH_PLUGIN_DATA);

    /// <summary>Appends native bytes to the pinned list the context handle names.</summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void CollectBytes(void* context, void* data, nuint size)
    {
        // With no list or no data there is nothing to append.
        if (context is null || data is null)
        {
            return;
        }

        // A handle whose target is not a List<byte> is ignored.
        if (GCHandle.FromIntPtr((nint)context).Target is List<byte> bytes)
        {
            // A chunk larger than int.MaxValue bytes fails the checked cast rather than wrapping.
            // ToArray copies the bytes out of the native buffer.
            bytes.AddRange(new ReadOnlySpan<byte>(data, checked((int)size)).ToArray());
        }
    }

    /// <summary>Lends a native UTF-8 copy of a string, remembered for later release; null stays null.</summary>
    private static nint Lend(string? text, ref LentStrings lent)
    {
        // Null maps to a null pointer, so optional descriptor fields can be left unset.
        if (text is null)
        {
            return 0;
        }

        // CoTaskMem memory must be freed with FreeCoTaskMem, which Release does.
        nint pointer = Marshal.StringToCoTaskMemUTF8(text);
        lent.strings.Add(pointer);
        return pointer;
    }

    private sealed partial class TransactionScope : IDisposable
    {
        private PluginHost host;
        private bool disposed;

        public TransactionScope(PluginHost host)
        {
            this.host = host;
        }

        /// <summary>Ends the transaction, once.</summary>
        public unsafe void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Set before EndTransaction, so a second Dispose after a throwing end does not try
            // again.
            disposed = true;
            host.Check(host.Raw->editor->EndTransaction(host.Context), "EndTransaction");
        }
    }

    /// <summary>The native strings lent during one call.</summary>
    [StructLayout(LayoutKind.Auto)]
    private struct LentStrings
    {
        public List<nint> strings;

        /// <summary>Frees what <see cref="Lend"/> lent during the call.</summary>
        public readonly void Release()
        {
            foreach (nint pointer in strings)
            {
                Marshal.FreeCoTaskMem(pointer);
            }

            // Clearing means a second Release frees nothing twice.
            strings.Clear();
        }
    }
}
