/*
 * Decides which fields of a script type are serialized and which value kind each maps to, shared
 * by metadata scanning and save state. Enumerate walks from the script type up to, but not
 * including, EntityScript. It keeps non-static, non-const, non-readonly fields that are public or
 * marked SerializeField and not NonSerialized. TryMapFieldType accepts an exact set of types plus
 * any enum and any AssetRef<T>.
 */
using System.Reflection;
using Velletor.EngineScripting;

namespace Velletor.EngineScriptRuntime;

/// <summary>
/// 可编辑脚本字段的枚举与字段类型映射（与 <see cref="ScriptMetadataScanner"/> 共用）。
/// Unity 风格的公开或 SerializeField 标记的实例字段，按 <see cref="ManagedScriptFieldKind"/> 可映射。
/// </summary>
internal static class SerializedScriptFields
{
    internal static IEnumerable<(FieldInfo Field, ManagedScriptFieldKind Kind)> Enumerate(Type scriptType)
    {
        var seenNames = new HashSet<string>(StringComparer.Ordinal);
        // A type outside EntityScript's hierarchy walks up to object and stops at null.
        for (var type = scriptType; type != null && type != typeof(EntityScript); type = type.BaseType)
        {
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Static
                                                  | BindingFlags.Public | BindingFlags.NonPublic
                                                  | BindingFlags.DeclaredOnly))
            {
                // The name is recorded before the other checks, so even a skipped derived field,
                // such as a static or readonly one, hides a base field of the same name.
                if (!seenNames.Add(field.Name) || field.IsStatic || field.IsLiteral || field.IsInitOnly)
                    continue;
                if (field.IsDefined(typeof(NonSerializedAttribute), false))
                    continue;
                if (!field.IsPublic && field.GetCustomAttribute<SerializeFieldAttribute>() is null)
                    continue;
                if (!TryMapFieldType(field.FieldType, out var kind))
                    continue;
                yield return (field, kind);
            }
        }
    }

    /// <summary>
    /// Types must match exactly, so a Nullable&lt;int&gt; or an int array is not mapped.
    /// </summary>
    internal static bool TryMapFieldType(Type type, out ManagedScriptFieldKind fieldKind)
    {
        if (type == typeof(bool)) { fieldKind = ManagedScriptFieldKind.Bool; return true; }
        if (type == typeof(int)) { fieldKind = ManagedScriptFieldKind.Int32; return true; }
        if (type == typeof(uint)) { fieldKind = ManagedScriptFieldKind.UInt32; return true; }
        if (type == typeof(long)) { fieldKind = ManagedScriptFieldKind.Int64; return true; }
        if (type == typeof(float)) { fieldKind = ManagedScriptFieldKind.Float; return true; }
        if (type == typeof(double)) { fieldKind = ManagedScriptFieldKind.Double; return true; }
        if (type == typeof(string)) { fieldKind = ManagedScriptFieldKind.String; return true; }
        if (type == typeof(System.Numerics.Vector2)) { fieldKind = ManagedScriptFieldKind.Vector2; return true; }
        if (type == typeof(System.Numerics.Vector3)) { fieldKind = ManagedScriptFieldKind.Vector3; return true; }
        if (type == typeof(System.Numerics.Vector4)) { fieldKind = ManagedScriptFieldKind.Vector4; return true; }
        if (type == typeof(System.Numerics.Quaternion)) { fieldKind = ManagedScriptFieldKind.Quaternion; return true; }
        if (type == typeof(EngineScripting.Color)) { fieldKind = ManagedScriptFieldKind.Color; return true; }
        if (type == typeof(EntityRef)) { fieldKind = ManagedScriptFieldKind.EntityReference; return true; }
        if (type.IsEnum) { fieldKind = ManagedScriptFieldKind.Enum; return true; }
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(AssetRef<>))
        {
            fieldKind = ManagedScriptFieldKind.AssetReference;
            return true;
        }
        // The out value must be assigned; Bool here carries no meaning, and callers check the
        // return value first.
        fieldKind = ManagedScriptFieldKind.Bool;
        return false;
    }
}
