/*
 * Loads a compiled gameplay assembly through the catalog and writes its script metadata to a
 * tab-separated text file. After a header line, each class gets a CLASS row, followed directly by
 * one FIELD row for each of its fields. Text values are escaped so that every record stays on one
 * line, and numbers are written in invariant culture. The catalog is unloaded after all rows are
 * written.
 */
using System.Globalization;
using Velletor.EngineScriptRuntime;

internal class Program
{
    private static int Main(string[] args)
    {
        // Both paths are required; a nonzero exit code reports the usage error.
        if (args.Length < 2) {
            Console.Error.WriteLine("Usage: ScriptMetadataTool <assembly-path> <output-path>");
            return 1;
        }

        string assemblyPath = Path.GetFullPath(args[0]);
        string outputPath = Path.GetFullPath(args[1]);

        var catalog = new GameplayAssemblyCatalog();
        catalog.Load(assemblyPath);
        // The path is already absolute, so it has a parent directory, which is created if missing.
        Directory.CreateDirectory(Path.GetDirectoryName(outputPath)!);
        // Passing false overwrites any existing output instead of appending to it.
        using var writer = new StreamWriter(outputPath, false);
        writer.WriteLine("# Velletor script metadata");
        foreach (ManagedScriptClassMetadata classMetadata in catalog.Classes) {
            writer.WriteLine(string.Join(
                '\t',
                "CLASS",
                EscapeField(classMetadata.AssemblyName),
                EscapeField(classMetadata.NamespaceName),
                EscapeField(classMetadata.ClassName),
                EscapeField(classMetadata.DisplayName),
                classMetadata.DefaultExecutionOrder.ToString(CultureInfo.InvariantCulture),
                classMetadata.IsAbstract ? "1" : "0"));
            foreach (ManagedScriptFieldMetadata field in classMetadata.Fields) {
                writer.WriteLine(string.Join(
                    '\t',
                    "FIELD",
                    EscapeField(field.Name),
                    EscapeField(field.DisplayName),
                    EscapeField(field.ManagedTypeName),
                    EscapeField(field.DefaultValueText),
                    ((int)field.FieldKind).ToString(CultureInfo.InvariantCulture),
                    field.Serialized ? "1" : "0",
                    field.Editable ? "1" : "0",
                    field.ReadOnly ? "1" : "0",
                    field.IsPublic ? "1" : "0",
                    field.HasRange ? "1" : "0",
                    field.RangeMin.ToString(CultureInfo.InvariantCulture),
                    field.RangeMax.ToString(CultureInfo.InvariantCulture),
                    EscapeField(field.Tooltip)));
            }
        }
        catalog.Unload();
        return 0;
    }

    /// <summary>
    /// Backslashes are escaped first so the backslashes added for tabs and newlines are not
    /// doubled; for example, a tab becomes a backslash followed by t, and carriage returns are
    /// dropped.
    /// </summary>
    internal static string EscapeField(string value) => value
        .Replace("\\", "\\\\", StringComparison.Ordinal)
        .Replace("\t", "\\t", StringComparison.Ordinal)
        .Replace("\n", "\\n", StringComparison.Ordinal)
        .Replace("\r", string.Empty, StringComparison.Ordinal);
}
