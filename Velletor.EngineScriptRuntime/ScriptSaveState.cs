/*
 * Turns a script's mappable fields, plus any ISaveable payload, into a versioned binary blob and
 * applies such a blob back. Capture writes a format version, a count, and name/kind/value entries
 * sorted by name, followed by a flag with the ISaveable version, length and bytes. Restore parses
 * the whole blob first, drops entries whose name or kind no longer match, and only then sets
 * fields and calls OnLoad.
 */
using System.Globalization;
using System.Reflection;
using Velletor.EngineScripting;

namespace Velletor.EngineScriptRuntime;

/// <summary>
/// 脚本序列化字段与 <see cref="EngineScripting.ISaveable"/> 存档数据的状态快照。
/// </summary>
internal static class ScriptSaveState
{
    /// <summary>
    /// Restore accepts versions from 1 up to this value.
    /// </summary>
    private const int FormatVersion = 1;

    internal static byte[] Capture(
        EntityScript script,
        IReadOnlyDictionary<string, FieldInfo> fields)
    {
        using var stream = new MemoryStream();
        using var writer = new BinaryWriter(stream);
        writer.Write(FormatVersion);

        var entries = new List<(string Name, ManagedScriptFieldKind Kind, object Value)>();
        // Ordinal name order makes the blob identical for identical field values, whatever the
        // dictionary's order.
        foreach (var (name, field) in fields.OrderBy(static entry => entry.Key, StringComparer.Ordinal))
        {
            // Fields of unmappable types are skipped rather than failing the capture.
            if (!SerializedScriptFields.TryMapFieldType(field.FieldType, out var kind))
                continue;
            var value = ToStoredValue(kind, field.GetValue(script));
            // A null from ToStoredValue leaves the field out of the blob, so Restore leaves that
            // field as it is.
            if (value is not null)
                entries.Add((name, kind, value));
        }

        writer.Write(entries.Count);
        foreach (var (name, kind, value) in entries)
        {
            writer.Write(name);
            // The kind byte lets Restore drop an entry whose field type now maps to a different
            // kind.
            writer.Write((byte)kind);
            SaveValueCodec.Write(writer, value);
        }

        if (script is ISaveable saveable)
        {
            var saveWriter = new SaveWriter();
            saveable.OnSave(saveWriter);
            var data = saveWriter.ToBytes();
            writer.Write(true);
            writer.Write(saveable.SaveVersion);
            writer.Write(data.Length);
            writer.Write(data);
        }
        else
        {
            writer.Write(false);
        }

        return stream.ToArray();
    }

    internal static void Restore(
        EntityScript script,
        IReadOnlyDictionary<string, FieldInfo> fields,
        byte[] blob)
    {
        using var stream = new MemoryStream(blob, writable: false);
        using var reader = new BinaryReader(stream);

        // Versions below 1 or newer than this code are rejected before anything is applied.
        var formatVersion = reader.ReadInt32();
        if (formatVersion is < 1 or > FormatVersion)
            throw new InvalidDataException($"Unsupported script save state version {formatVersion}.");

        var count = reader.ReadInt32();
        if (count < 0)
            throw new InvalidDataException("Negative script field count.");

        var restored = new List<(FieldInfo Field, object Value)>();
        for (var i = 0; i < count; i++)
        {
            var name = reader.ReadString();
            var kind = (ManagedScriptFieldKind)reader.ReadByte();
            // The value is read even when the entry is dropped, which keeps the reader aligned
            // with the next entry.
            var stored = SaveValueCodec.Read(reader);
            if (!fields.TryGetValue(name, out var field))
                continue;
            // A kind byte that differs from the field's mapped kind, including an out-of-range
            // byte, drops the entry.
            if (!SerializedScriptFields.TryMapFieldType(field.FieldType, out var expected) || expected != kind)
                continue;
            if (TryFromStoredValue(field.FieldType, kind, stored, out var value))
                restored.Add((field, value));
        }

        var hasSaveable = reader.ReadBoolean();
        SaveReader? saveReader = null;
        if (hasSaveable)
        {
            var version = reader.ReadInt32();
            var length = reader.ReadInt32();
            // The payload length must fit in the bytes left, so a corrupt length throws instead of
            // yielding a short payload.
            if (length < 0 || length > stream.Length - stream.Position)
                throw new InvalidDataException("Script save data length exceeds the state.");
            saveReader = SaveReader.FromBytes(version, reader.ReadBytes(length));
        }

        // Nothing is written to the script until the whole blob has parsed, so a throw above
        // leaves it unchanged; fields are set before OnLoad so the handler sees the restored
        // values.
        foreach (var (field, value) in restored)
            field.SetValue(script, value);

        if (saveReader is not null && script is ISaveable saveable)
            saveable.OnLoad(saveReader);
    }

    /// <summary>
    /// Maps a field value to what SaveValueCodec stores. Color becomes a Vector4 that keeps alpha,
    /// EntityRef becomes its Guid, an asset reference becomes its AssetId string, and an enum
    /// becomes an Int64; a null string becomes empty. Other kinds pass through only when the codec
    /// supports them, otherwise null.
    /// </summary>
    private static object? ToStoredValue(ManagedScriptFieldKind kind, object? value)
    {
        return kind switch
        {
            ManagedScriptFieldKind.String => value as string ?? string.Empty,
            ManagedScriptFieldKind.Color => value is EngineScripting.Color color
                ? new System.Numerics.Vector4(color.R, color.G, color.B, color.A)
                : new System.Numerics.Vector4(0, 0, 0, 0),
            ManagedScriptFieldKind.EntityReference => value is EngineScripting.EntityRef entityRef
                ? entityRef.EntityGuid
                : Guid.Empty,
            ManagedScriptFieldKind.AssetReference => value?.GetType().GetProperty("AssetId")?.GetValue(value) as string
                ?? string.Empty,
            ManagedScriptFieldKind.Enum => value is null
                ? 0L
                : Convert.ToInt64(value, CultureInfo.InvariantCulture),
            _ => value is not null && SaveValueCodec.IsSupported(value) ? value : null
        };
    }

    /// <summary>
    /// Reverses ToStoredValue and returns false when the stored value has the wrong shape; other
    /// kinds need a stored object already of the field's type, so null never restores.
    /// </summary>
    private static bool TryFromStoredValue(
        Type fieldType,
        ManagedScriptFieldKind kind,
        object? stored,
        out object? value)
    {
        value = null;
        switch (kind)
        {
            case ManagedScriptFieldKind.Color:
                if (stored is System.Numerics.Vector4 rgba)
                    value = new EngineScripting.Color(rgba.X, rgba.Y, rgba.Z, rgba.W);
                break;
            case ManagedScriptFieldKind.EntityReference:
                if (stored is Guid guid)
                    value = new EngineScripting.EntityRef(guid);
                break;
            case ManagedScriptFieldKind.AssetReference:
                // The asset reference type needs a public constructor taking the id string.
                if (stored is string assetId)
                    value = Activator.CreateInstance(fieldType, assetId);
                break;
            case ManagedScriptFieldKind.Enum:
                if (stored is long enumValue)
                    value = Enum.ToObject(fieldType, enumValue);
                break;
            default:
                if (fieldType.IsInstanceOfType(stored))
                    value = stored;
                break;
        }
        return value is not null;
    }
}
