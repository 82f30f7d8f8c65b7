/*
 * SaveReader holds a key-to-value map decoded by FromBytes, and SaveValueCodec defines the tagged
 * value encoding that both the reader and SaveWriter use. The byte layout is an Int32 pair count
 * followed by that many pairs, each a length-prefixed UTF-8 key and a tagged value, which matches
 * what SaveWriter.ToBytes produces. Lookups check the runtime type of the stored object, so a
 * value reads back only as the type it was written with.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>
/// Typed save reader. Missing values and type mismatches are never
/// faults: <see cref="Get{T}(string, T)"/> returns the fallback.
/// </summary>
public sealed class SaveReader
{
    private readonly Dictionary<string, object> values;

    /// <summary>
    /// Keeps the given dictionary as is without copying it.
    /// </summary>
    internal SaveReader(int version, Dictionary<string, object> values)
    {
        Version = version;
        this.values = values;
    }

    /// <summary>
    /// The save's version. Branch on it when reading data written by an
    /// older build.
    /// </summary>
    public int Version { get; }

    public IReadOnlyCollection<string> Keys => values.Keys;

    public bool Has(string key) => values.ContainsKey(key);

    /// <summary>
    /// Uses an exact type test on the boxed value. Example: a value saved with Set(key, 5) is an
    /// int, so Get&lt;long&gt;(key, -1) returns -1; T = object matches any stored value.
    /// </summary>
    public bool TryGet<T>(string key, out T value)
    {
        if (values.TryGetValue(key, out object? raw) && raw is T typed)
        {
            value = typed;
            return true;
        }

        value = default!;
        return false;
    }

    public T Get<T>(string key, T fallback = default!)
    {
        return TryGet(key, out T value) ? value : fallback;
    }

    /// <summary>
    /// The version is supplied by the caller, not read from the bytes. A repeated key keeps the
    /// last value. Truncated data makes BinaryReader throw EndOfStreamException, and an unknown tag
    /// throws InvalidDataException.
    /// </summary>
    internal static SaveReader FromBytes(int version, byte[] bytes)
    {
        var values = new Dictionary<string, object>(StringComparer.Ordinal);
        using var stream = new MemoryStream(bytes, writable: false);
        using var reader = new BinaryReader(stream,
            System.Text.Encoding.UTF8);
        // Only a negative count is rejected here; a count larger than the data ends in an
        // end-of-stream exception inside the loop.
        int count = reader.ReadInt32();
        if (count < 0)
        {
            throw new InvalidDataException("Negative save value count.");
        }

        for (int index = 0; index < count; index++)
        {
            string key = reader.ReadString();
            values[key] = SaveValueCodec.Read(reader);
        }

        return new SaveReader(version, values);
    }
}

/// <summary>
/// Tagged binary value codec shared by <see cref="SaveWriter"/> and
/// <see cref="SaveReader"/>.
/// </summary>
internal static class SaveValueCodec
{
    /// <summary>
    /// Tag numbers are written into save data, so existing values cannot be renumbered or reused
    /// without changing how stored saves decode.
    /// </summary>
    private const byte TagBool = 1;
    private const byte TagInt = 2;
    private const byte TagLong = 3;
    private const byte TagFloat = 4;
    private const byte TagDouble = 5;
    private const byte TagString = 6;
    private const byte TagVector2 = 7;
    private const byte TagVector3 = 8;
    private const byte TagVector4 = 9;
    private const byte TagQuaternion = 10;
    private const byte TagGuid = 11;
    private const byte TagBytes = 12;
    private const byte TagUInt = 13;

    /// <summary>
    /// Accepts the same 13 types that Write has cases for.
    /// </summary>
    internal static bool IsSupported(object value)
    {
        return value is bool or int or uint or long or float or double or
            string or Vector2 or Vector3 or Vector4 or Quaternion or Guid or
            byte[];
    }

    /// <summary>
    /// Writes one tag byte and then the payload using BinaryWriter's little-endian encoding;
    /// strings get BinaryWriter's own length prefix.
    /// </summary>
    internal static void Write(BinaryWriter writer, object value)
    {
        switch (value)
        {
            case bool boolValue:
                writer.Write(TagBool);
                writer.Write(boolValue);
                break;
            case int intValue:
                writer.Write(TagInt);
                writer.Write(intValue);
                break;
            case uint uintValue:
                writer.Write(TagUInt);
                writer.Write(uintValue);
                break;
            case long longValue:
                writer.Write(TagLong);
                writer.Write(longValue);
                break;
            case float floatValue:
                writer.Write(TagFloat);
                writer.Write(floatValue);
                break;
            case double doubleValue:
                writer.Write(TagDouble);
                writer.Write(doubleValue);
                break;
            case string stringValue:
                writer.Write(TagString);
                writer.Write(stringValue);
                break;
            case Vector2 v2:
                writer.Write(TagVector2);
                writer.Write(v2.X);
                writer.Write(v2.Y);
                break;
            case Vector3 v3:
                writer.Write(TagVector3);
                writer.Write(v3.X);
                writer.Write(v3.Y);
                writer.Write(v3.Z);
                break;
            case Vector4 v4:
                writer.Write(TagVector4);
                writer.Write(v4.X);
                writer.Write(v4.Y);
                writer.Write(v4.Z);
                writer.Write(v4.W);
                break;
            case Quaternion quaternion:
                writer.Write(TagQuaternion);
                writer.Write(quaternion.X);
                writer.Write(quaternion.Y);
                writer.Write(quaternion.Z);
                writer.Write(quaternion.W);
                break;
            case Guid guid:
                writer.Write(TagGuid);
                // A Guid is exactly 16 bytes with no length prefix, and Read reads back exactly
                // 16.
                writer.Write(guid.ToByteArray());
                break;
            case byte[] bytes:
                writer.Write(TagBytes);
                // An explicit Int32 length is needed because BinaryWriter.Write(byte[]) writes
                // only the raw bytes.
                writer.Write(bytes.Length);
                writer.Write(bytes);
                break;
            default:
                throw new NotSupportedException(
                    $"Save data cannot hold a value of type " +
                    $"{value.GetType().Name}.");
        }
    }

    internal static object Read(BinaryReader reader)
    {
        byte tag = reader.ReadByte();
        // Mirrors Write tag by tag. C# evaluates arguments left to right, so the ReadSingle calls
        // inside each constructor read X, Y, Z, W in the order they were written.
        return tag switch
        {
            TagBool => reader.ReadBoolean(),
            TagInt => reader.ReadInt32(),
            TagUInt => reader.ReadUInt32(),
            TagLong => reader.ReadInt64(),
            TagFloat => reader.ReadSingle(),
            TagDouble => reader.ReadDouble(),
            TagString => reader.ReadString(),
            TagVector2 => new Vector2(reader.ReadSingle(), reader.ReadSingle()),
            TagVector3 => new Vector3(
                reader.ReadSingle(),
                reader.ReadSingle(),
                reader.ReadSingle()),
            TagVector4 => new Vector4(
                reader.ReadSingle(),
                reader.ReadSingle(),
                reader.ReadSingle(),
                reader.ReadSingle()),
            TagQuaternion => new Quaternion(
                reader.ReadSingle(),
                reader.ReadSingle(),
                reader.ReadSingle(),
                reader.ReadSingle()),
            TagGuid => new Guid(reader.ReadBytes(16)),
            TagBytes => ReadBytes(reader),
            _ => throw new InvalidDataException($"Unknown save value tag {tag}."),
        };
    }

    /// <summary>
    /// Checks the declared length against the bytes left in the stream before allocating. Example:
    /// 10 bytes left and a length of 100 throws instead of allocating a buffer for data that is not
    /// there.
    /// </summary>
    private static byte[] ReadBytes(BinaryReader reader)
    {
        int length = reader.ReadInt32();
        if (length < 0 ||
            length > reader.BaseStream.Length - reader.BaseStream.Position)
        {
            throw new InvalidDataException(
                "Save value byte length exceeds the data.");
        }

        return reader.ReadBytes(length);
    }
}
