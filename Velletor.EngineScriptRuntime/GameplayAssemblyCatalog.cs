/*
 * Loads a gameplay assembly from a temporary copy of its whole directory into its own
 * ScriptAssemblyContext and scans it for script class metadata. Unloading releases the context,
 * forces garbage collection and deletes the copy. Load always calls Unload first, so the catalog
 * holds at most one context and one copy directory at a time. The context and shadowDirectoryPath
 * fields carry that state between the two calls.
 */
using System.Reflection;

namespace Velletor.EngineScriptRuntime;

public sealed class GameplayAssemblyCatalog
{
    private ScriptAssemblyContext? context;
    private string? shadowDirectoryPath;

    public Assembly? LoadedAssembly { get; private set; }
    public IReadOnlyList<ManagedScriptClassMetadata> Classes { get; private set; } = Array.Empty<ManagedScriptClassMetadata>();

    public void Load(string assemblyPath)
    {
        // Clears the previous assembly, context and copy directory before the new copy is made.
        Unload();

        var absolutePath = Path.GetFullPath(assemblyPath);
        // The context and the load both use the copied path, not the original one.
        var loadablePath = CreateShadowCopy(absolutePath);
        context = new ScriptAssemblyContext(loadablePath);
        LoadedAssembly = context.LoadFromAssemblyPath(loadablePath);
        // Classes is filled only after the assembly has loaded; if any step above throws, the
        // catalog stays in its unloaded state.
        Classes = new ScriptMetadataScanner().Scan(LoadedAssembly);
    }

    public void Unload()
    {
        Classes = Array.Empty<ManagedScriptClassMetadata>();
        LoadedAssembly = null;
        if (context is not null)
        {
            context.Unload();
            context = null;
            // Collect, wait for finalizers, then collect again, so objects that finalizers release
            // are also reclaimed before the copy directory is deleted.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        if (!string.IsNullOrWhiteSpace(shadowDirectoryPath) && Directory.Exists(shadowDirectoryPath))
        {
            try
            {
                Directory.Delete(shadowDirectoryPath, true);
            }
            catch
            {
            }
            finally
            {
                // The path is cleared even when the delete throws, so a later Unload does not try
                // that directory again.
                shadowDirectoryPath = null;
            }
        }
    }

    private string CreateShadowCopy(string sourceAssemblyPath)
    {
        var sourceDirectory = Path.GetDirectoryName(sourceAssemblyPath) ?? throw new InvalidOperationException("Gameplay assembly path does not have a parent directory.");
        // Each load gets a new directory named by a GUID in "N" format (32 hex digits, no
        // hyphens), so copies from separate loads do not collide.
        var shadowDirectory = Path.Combine(Path.GetTempPath(), "VelletorEngine", "ScriptShadowCopies", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(shadowDirectory);

        // Copies every file under the source directory, including subdirectories, and keeps the
        // relative layout, so the files next to the assembly are present in the copy too.
        foreach (var file in Directory.EnumerateFiles(sourceDirectory, "*", SearchOption.AllDirectories))
        {
            var relative = Path.GetRelativePath(sourceDirectory, file);
            var destination = Path.Combine(shadowDirectory, relative);
            var destinationParent = Path.GetDirectoryName(destination);
            if (!string.IsNullOrWhiteSpace(destinationParent))
            {
                Directory.CreateDirectory(destinationParent);
            }

            File.Copy(file, destination, true);
        }

        shadowDirectoryPath = shadowDirectory;
        // For example, bin/Game.dll maps to
        // <temp>/VelletorEngine/ScriptShadowCopies/<guid>/Game.dll.
        return Path.Combine(shadowDirectory, Path.GetFileName(sourceAssemblyPath));
    }
}
