/*
 * Helpers for runtime tests: Run drives an EngineHost with text commands and returns its printed
 * output, and the other methods call the runtime's unmanaged exports through Cdecl function
 * pointers. The assembly attribute turns off parallel test runs for this whole test assembly. Load
 * points the engine at this assembly, which holds the gameplay scripts.
 */
using System.Runtime.InteropServices;
using Velletor.EngineScriptRuntime;
using Velletor.EngineStandIn;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velletor.Tests;

/// <summary>Runs engine stand-in commands against the script runtime and returns what the engine printed.</summary>
internal static unsafe class EngineRun
{
    public static readonly string Load = "load " + typeof(EngineRun).Assembly.Location;

    public static string Run(params string[] commands) => Run(_ => { }, commands);

    /// <summary>
    /// between runs after every command and before quit, while the loaded scripts are still alive.
    /// </summary>
    public static string Run(Action<EngineHost> between, params string[] commands)
    {
        StringWriter output = new();
        EngineHost host = new(output);
        foreach (string command in commands) host.Execute(command);
        between(host);
        host.Execute("quit");
        return output.ToString();
    }

    public static int SetField(ulong instanceId, string name, ManagedScriptFieldKind kind, string value)
    {
        // Both strings are copied to unmanaged UTF-8 memory, and the finally block frees them even
        // if the call throws.
        nint nameUtf8 = Marshal.StringToCoTaskMemUTF8(name), valueUtf8 = Marshal.StringToCoTaskMemUTF8(value);
        try
        {
            // kind is narrowed to ushort to match the export's parameter type.
            return ((delegate* unmanaged[Cdecl]<ulong, nint, ushort, nint, int>)&NativeExports.SetFieldValue)(instanceId, nameUtf8, (ushort)kind, valueUtf8);
        }
        finally
        {
            Marshal.FreeCoTaskMem(nameUtf8);
            Marshal.FreeCoTaskMem(valueUtf8);
        }
    }

    public static int Restore(ulong instanceId, byte[] state)
    {
        // fixed pins the array so the pointer stays valid for the whole call.
        fixed (byte* data = state)
        {
            return ((delegate* unmanaged[Cdecl]<ulong, nint, int, int>)&NativeExports.RestoreSaveState)(instanceId, (nint)data, state.Length);
        }
    }

    public static int Initialize(nint table) => ((delegate* unmanaged[Cdecl]<nint, int>)&NativeExports.Initialize)(table);
}
