/*
 * Loads gameplay script assemblies and their managed and native dependencies into a named,
 * collectible load context so they can be unloaded later, while reusing the host's scripting API
 * assembly.
 */
using System.Reflection;
using System.Runtime.Loader;

namespace Velletor.EngineScriptRuntime;

internal sealed class ScriptAssemblyContext : AssemblyLoadContext
{
    private readonly AssemblyDependencyResolver resolver;

    public ScriptAssemblyContext(string mainAssemblyPath)
        : base("VelletorGameplayScripts", isCollectible: true)
    {
        resolver = new AssemblyDependencyResolver(mainAssemblyPath);
    }

    protected override Assembly? Load(AssemblyName assemblyName)
    {
        // Handing back the host's copy keeps EntityScript a single type; a second copy loaded here
        // would make script types fail assignability checks against it.
        if (string.Equals(assemblyName.Name, typeof(EngineScripting.EntityScript).Assembly.GetName().Name, StringComparison.Ordinal))
            return typeof(EngineScripting.EntityScript).Assembly;

        var path = resolver.ResolveAssemblyToPath(assemblyName);
        // A null result lets the default context try to resolve the name.
        return string.IsNullOrWhiteSpace(path) ? null : LoadFromAssemblyPath(path);
    }

    protected override nint LoadUnmanagedDll(string unmanagedDllName)
    {
        var path = resolver.ResolveUnmanagedDllToPath(unmanagedDllName);
        return path is null ? nint.Zero : LoadUnmanagedDllFromPath(path);
    }
}
