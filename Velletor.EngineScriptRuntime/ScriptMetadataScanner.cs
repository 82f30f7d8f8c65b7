/*
 * Reflects over a loaded script assembly to build editor metadata for each EntityScript subclass,
 * abstract ones included. For each type it tries to build a default instance, then lists the
 * fields chosen by SerializedScriptFields and renders each field's initial value as
 * invariant-culture text. Attribute lookups supply the display name, execution order, inspector
 * visibility, read-only state and range. When there is no instance, each default falls back to the
 * kind's zero text.
 */
using System.Globalization;
using System.Reflection;
using Velletor.EngineScripting;

namespace Velletor.EngineScriptRuntime;

public sealed class ScriptMetadataScanner
{
    /// <summary>
    /// GetTypes throws if any type in the assembly cannot be loaded, so one bad type fails the
    /// whole scan.
    /// </summary>
    public IReadOnlyList<ManagedScriptClassMetadata> Scan(Assembly assembly)
    {
        var scripts = new List<ManagedScriptClassMetadata>();
        foreach (var type in assembly.GetTypes())
        {
            // Indirect subclasses count too; only EntityScript itself and types outside its
            // hierarchy are skipped.
            if (!typeof(EntityScript).IsAssignableFrom(type) || type == typeof(EntityScript))
                continue;

            // Constructing the instance runs the script's constructor and field initializers, and
            // that is how initializer values reach DefaultValueText.
            var defaultInstance = CreateDefaultInstance(type);
            scripts.Add(new ManagedScriptClassMetadata
            {
                AssemblyName = assembly.GetName().Name ?? string.Empty,
                NamespaceName = type.Namespace ?? string.Empty,
                ClassName = type.Name,
                DisplayName = type.GetCustomAttribute<ScriptDisplayNameAttribute>()?.Name ?? type.FullName ?? type.Name,
                IsAbstract = type.IsAbstract,
                DefaultExecutionOrder = type.GetCustomAttribute<DefaultExecutionOrderAttribute>()?.Order ?? 0,
                Fields = ScanFields(type, defaultInstance)
            });
        }
        return scripts;
    }

    private static IReadOnlyList<ManagedScriptFieldMetadata> ScanFields(Type scriptType, EntityScript? defaultInstance)
    {
        var fields = new List<ManagedScriptFieldMetadata>();
        // Enumerate yields fields from the most derived type first, so a redeclared name reports
        // the subclass field.
        foreach (var (field, fieldKind) in SerializedScriptFields.Enumerate(scriptType))
        {
            fields.Add(new ManagedScriptFieldMetadata
            {
                Name = field.Name,
                DisplayName = field.Name,
                ManagedTypeName = field.FieldType.FullName ?? field.FieldType.Name,
                DefaultValueText = BuildDefaultValueText(field, fieldKind, defaultInstance),
                FieldKind = fieldKind,
                Serialized = true,
                Editable = field.GetCustomAttribute<HideInInspectorAttribute>() == null,
                ReadOnly = field.GetCustomAttribute<ReadOnlyAttribute>() != null || field.IsInitOnly,
                IsPublic = field.IsPublic,
                HasRange = field.GetCustomAttribute<RangeAttribute>() != null,
                RangeMin = field.GetCustomAttribute<RangeAttribute>()?.Min ?? 0,
                RangeMax = field.GetCustomAttribute<RangeAttribute>()?.Max ?? 0,
                Tooltip = string.Empty
            });
        }
        return fields;
    }

    /// <summary>
    /// Returns null for abstract types, for types without a public parameterless constructor, and
    /// when construction throws; any exception is swallowed.
    /// </summary>
    private static EntityScript? CreateDefaultInstance(Type scriptType)
    {
        if (scriptType.IsAbstract)
            return null;
        try
        {
            return Activator.CreateInstance(scriptType) as EntityScript;
        }
        catch
        {
            return null;
        }
    }

    private static string BuildDefaultValueText(FieldInfo field, ManagedScriptFieldKind fieldKind, EntityScript? defaultInstance)
    {
        // With no instance the value is null, and every case below takes its fallback text.
        var value = defaultInstance is null ? null : field.GetValue(defaultInstance);
        var invariant = CultureInfo.InvariantCulture;
        // Floats use G9 and doubles G17, so the text parses back to the same value. Vectors are
        // comma-joined components, so a Vector3 of (1, 0.5, -2) gives "1,0.5,-2". Color writes
        // only R, G and B. The Quaternion fallback is identity, "0,0,0,1". Enums render as their
        // Int64 value, so a member equal to 3 gives "3". Bools are lower-case.
        return fieldKind switch
        {
            ManagedScriptFieldKind.Bool => value is bool b && b ? bool.TrueString.ToLowerInvariant() : bool.FalseString.ToLowerInvariant(),
            ManagedScriptFieldKind.Int32 => value is int i32 ? i32.ToString(invariant) : "0",
            ManagedScriptFieldKind.UInt32 => value is uint u32 ? u32.ToString(invariant) : "0",
            ManagedScriptFieldKind.Int64 => value is long i64 ? i64.ToString(invariant) : "0",
            ManagedScriptFieldKind.Float => value is float f32 ? f32.ToString("G9", invariant) : "0",
            ManagedScriptFieldKind.Double => value is double f64 ? f64.ToString("G17", invariant) : "0",
            ManagedScriptFieldKind.String => value as string ?? string.Empty,
            ManagedScriptFieldKind.Vector2 => value is System.Numerics.Vector2 v2 ? $"{v2.X.ToString("G9", invariant)},{v2.Y.ToString("G9", invariant)}" : "0,0",
            ManagedScriptFieldKind.Vector3 => value is System.Numerics.Vector3 v3 ? $"{v3.X.ToString("G9", invariant)},{v3.Y.ToString("G9", invariant)},{v3.Z.ToString("G9", invariant)}" : "0,0,0",
            ManagedScriptFieldKind.Vector4 => value is System.Numerics.Vector4 v4 ? $"{v4.X.ToString("G9", invariant)},{v4.Y.ToString("G9", invariant)},{v4.Z.ToString("G9", invariant)},{v4.W.ToString("G9", invariant)}" : "0,0,0,0",
            ManagedScriptFieldKind.Quaternion => value is System.Numerics.Quaternion q ? $"{q.X.ToString("G9", invariant)},{q.Y.ToString("G9", invariant)},{q.Z.ToString("G9", invariant)},{q.W.ToString("G9", invariant)}" : "0,0,0,1",
            ManagedScriptFieldKind.Color => value is EngineScripting.Color c ? $"{c.R.ToString("G9", invariant)},{c.G.ToString("G9", invariant)},{c.B.ToString("G9", invariant)}" : "0,0,0",
            ManagedScriptFieldKind.EntityReference => value is EngineScripting.EntityRef e ? e.EntityGuid.ToString() : Guid.Empty.ToString(),
            ManagedScriptFieldKind.AssetReference => value?.GetType().GetProperty("AssetId")?.GetValue(value) as string ?? string.Empty,
            ManagedScriptFieldKind.Enum => value is null ? "0" : Convert.ToInt64(value, invariant).ToString(invariant),
            _ => string.Empty
        };
    }
}
