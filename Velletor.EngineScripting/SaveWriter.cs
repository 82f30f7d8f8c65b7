/*
 * Collects typed values by key, remembers the order in which each key was first set, and
 * serializes them through SaveValueCodec as an Int32 count followed by key/value pairs, which is
 * the layout SaveReader.FromBytes reads.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>
/// Typed save writer. Values keep their types and are written in
/// insertion order through <see cref="SaveValueCodec"/>.
/// </summary>
public sealed class SaveWriter
{
    private readonly Dictionary<string, object> values =
        new(StringComparer.Ordinal);
    /// <summary>
    /// A key takes its position on its first Set; later Sets replace the value but keep that
    /// position.
    /// </summary>
    private readonly List<string> order = [];

    internal SaveWriter()
    {
    }

    private void Put(string key, object value)
    {
        ArgumentNullException.ThrowIfNull(key);
        if (!values.ContainsKey(key))
        {
            order.Add(key);
        }

        values[key] = value;
    }

    public void Set(string key, bool value) => Put(key, value);
    public void Set(string key, int value) => Put(key, value);
    public void Set(string key, long value) => Put(key, value);
    public void Set(string key, float value) => Put(key, value);
    public void Set(string key, double value) => Put(key, value);
    /// <summary>
    /// A null string is stored as an empty string.
    /// </summary>
    public void Set(string key, string value) => Put(key, value ?? string.Empty);
    public void Set(string key, Vector2 value) => Put(key, value);
    public void Set(string key, Vector3 value) => Put(key, value);
    public void Set(string key, Vector4 value) => Put(key, value);
    public void Set(string key, Quaternion value) => Put(key, value);
    public void Set(string key, Guid value) => Put(key, value);
    /// <summary>
    /// The array is cloned so later changes by the caller do not alter saved data; null becomes an
    /// empty array.
    /// </summary>
    public void Set(string key, byte[] value) =>
        Put(key, (byte[])(value ?? []).Clone());

    internal byte[] ToBytes()
    {
        using var stream = new MemoryStream();
        // The inner using disposes, and so flushes, the writer before ToArray, and leaveOpen stops
        // it from closing the stream.
        using (var writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true))
        {
            writer.Write(order.Count);
            foreach (string key in order)
            {
                writer.Write(key);
                SaveValueCodec.Write(writer, values[key]);
            }
        }

        return stream.ToArray();
    }
}
