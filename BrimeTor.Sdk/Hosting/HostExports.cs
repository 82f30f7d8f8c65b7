/*
 * Exposes the entry points the native engine calls into the managed side, and none of them lets an
 * exception escape. VerifyLayout compares the struct sizes the engine reports with the sizes the
 * managed mirror expects. Load runs a plugin's startup in order: collectible context, the one
 * plugin type, a session token written back to the engine, the host object, a pinned unload state
 * wired into the callbacks, and finally OnLoad. Release and IsCollected act later on the token
 * Load wrote. Failures come back as a Result code, with text copied into the caller's buffer.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BrimeTor;
using BrimeTor.Native;

namespace BrimeTor.Hosting;

/// <summary>
/// The functions the engine calls into the managed side through.
/// </summary>
internal static class HostExports
{
    /// <summary>Compares the engine's struct sizes with the C# mirror.</summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int VerifyLayout(byte** names, uint* sizes, int count, byte* error, int errorCapacity)
    {
        // An exception escaping an UnmanagedCallersOnly method ends the process, so any fault here
        // becomes Failed plus its text.
        try
        {
            StringBuilder problems = new();
            // Ordinal comparison makes engine names match mirror names exactly; the set feeds the
            // missing-struct pass below.
            HashSet<string> seen = new(StringComparer.Ordinal);

            // names and sizes are parallel arrays of count entries. A count of zero runs no
            // iterations, so every mirror struct is then reported missing.
            for (int i = 0; i < count; i++)
            {
                string name = NativeUtf8.Read(names[i]);
                _ = seen.Add(name);

                int expected = VelletorNativeLayout.SizeOf(name);
                // The cast can wrap a huge engine size to a negative int, so the message prints it
                // back as uint to show the engine's own value.
                int actual = (int)sizes[i];
                if (expected != actual)
                {
                    // Example: the engine reports 48 and the mirror expects 40, giving "Name:
                    // engine 48 bytes, C# mirror 40. ".
                    _ = problems.Append(name).Append(": engine ")
                                .Append((uint)actual).Append(" bytes, C# mirror ").Append(expected).Append(". ");
                }
            }

            // The second pass catches structs the mirror knows that the engine never listed.
            foreach (string expected in VelletorNativeLayout.StructNames)
            {
                if (!seen.Contains(expected))
                {
                    _ = problems.Append(expected).Append(" is missing on the engine side. ");
                }
            }

            // All mismatches are gathered before failing so one message lists every one; Trim
            // drops the trailing space after the last ". ".
            if (problems.Length > 0)
            {
                WriteError(error, errorCapacity,
                    "The C# Plugin SDK mirror does not match the engine (rebuild BrimeTor.Sdk): " + problems.ToString().Trim());
                return (int)Result.Failed;
            }

            return (int)Result.Ok;
        }
        catch (Exception exception)
        {
            WriteError(error, errorCapacity, exception.ToString());
            return (int)Result.Failed;
        }
    }

    /// <summary>
    /// Loads a plugin assembly in its own collectible context, creates its one EditorPlugin
    /// with a host, fills the plugin callbacks and runs OnLoad.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int Load(VelletorHost* host, byte* assemblyPath, VelletorPluginCallbacks* callbacks, long* session, byte* error, int errorCapacity)
    {
        PluginLoadContext? loadContext = null;
        PluginSession? loaded = null;
        try
        {
            // GetFullPath resolves a relative path, so GetDirectoryName yields the folder the
            // context later searches for dependency DLLs.
            string path = Path.GetFullPath(NativeUtf8.Read(assemblyPath));
            string name = Path.GetFileNameWithoutExtension(path);
            loadContext = new PluginLoadContext(name, Path.GetDirectoryName(path)!);
            Type type = FindPluginType(loadContext.LoadFromFileInMemory(path));

            // The session constructor enters the token into the running table. If a later step
            // throws, the catch releases the session, so a later Release with this token finds
            // nothing.
            loaded = new PluginSession(host, loadContext, name);
            *session = loaded.Token;
            EditorPlugin plugin = (EditorPlugin)Activator.CreateInstance(type)!;
            // Host is assigned after construction, so the plugin's constructor cannot reach it;
            // OnLoad is the first point where it is set.
            plugin.Host = new PluginHost(loaded);
            loaded.Plugin = plugin;

            // Track pins the state, and the pinned handle's pointer becomes the userData the
            // engine passes back to the OnUnload trampoline.
            UnloadState unload = loaded.Track(new UnloadState(loaded));
            callbacks->userData = (void*)GCHandle.ToIntPtr(unload.Handle);
            callbacks->OnUnload = &Trampolines.OnUnload;

            // OnLoad runs last, after the callbacks are wired. If it throws, the catch tears down
            // everything built above.
            plugin.OnLoad();
            return (int)Result.Ok;
        }
        catch (Exception exception)
        {
            WriteError(error, errorCapacity, exception.Message);
            // Once a session exists, its Release frees the pinned states and unloads the context;
            // before that, only the context needs unloading.
            if (loaded is not null)
            {
                loaded.Release();
            }
            else
            {
                loadContext?.Unload();
            }

            return (int)Result.Failed;
        }
    }

    /// <summary>Releases a session's pinned states and its load context.</summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static void Release(long session)
    {
        try
        {
            // An unknown or already released token finds no session, so repeated calls do nothing.
            PluginSession.Find(session)?.Release();
        }
        catch
        {
            // No throw crosses back into the host.
        }
    }

    /// <summary>Reports whether the load context was truly unloaded, for the host test.</summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static int IsCollected(long session, int attempts)
    {
        try
        {
            return PluginSession.IsCollected(session, attempts) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>Finds the one EditorPlugin declared in the plugin's binding assembly.</summary>
    private static Type FindPluginType(Assembly assembly)
    {
        Type[] types;
        try
        {
            // GetTypes throws ReflectionTypeLoadException when some types fail to load; the
            // loadable ones are kept and the null slots dropped.
            types = assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException fault)
        {
            types = [.. fault.Types.Where(type => type is not null)];
        }

        // Only concrete classes count, so an abstract base class deriving from EditorPlugin is
        // ignored.
        List<Type> candidates = [.. types.Where(type => type.IsClass && !type.IsAbstract && typeof(EditorPlugin).IsAssignableFrom(type))];

        return candidates.Count switch
        {
            0 => throw new InvalidOperationException(
                "No class derives from BrimeTor.EditorPlugin in " + assembly.GetName().Name + "."),
            > 1 => throw new InvalidOperationException(
                "Several classes derive from EditorPlugin (" + string.Join(", ", candidates.Select(type => type.FullName)) + "); keep one per plugin."),
            _ => candidates[0],
        };
    }

    /// <summary>Copies a fault message into the host's fixed buffer, always terminated.</summary>
    private static unsafe void WriteError(byte* buffer, int capacity, string text)
    {
        if (buffer is null || capacity <= 0)
        {
            return;
        }

        byte[] bytes = Encoding.UTF8.GetBytes(text);
        // One byte is kept for the terminator: with capacity 8 and a 20-byte message, 7 bytes are
        // copied and buffer[7] is set to 0.
        int copied = Math.Min(bytes.Length, capacity - 1);
        Marshal.Copy(bytes, 0, (nint)buffer, copied);
        buffer[copied] = 0;
    }
}
