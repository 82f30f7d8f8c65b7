/*
 * Wraps a uint as a network entity id with value equality, where zero, which is also the default,
 * marks an invalid id.
 */
namespace Velletor.EngineScripting;

/// <summary>
/// Cross-peer entity identity. Zero is reserved/invalid.
/// </summary>
public readonly struct NetId : IEquatable<NetId>
{
    public NetId(uint value) => Value = value;

    /// <summary>
    /// default sets Value to 0, so Invalid.IsValid is false and new NetId(0) == Invalid.
    /// </summary>
    public static NetId Invalid => default;

    public uint Value { get; }

    public bool IsValid => Value != 0;

    public bool Equals(NetId other) => Value == other.Value;
    public override bool Equals(object? obj) => obj is NetId netId && Equals(netId);
    public override int GetHashCode() => Value.GetHashCode();
    public override string ToString() => $"NetId({Value})";

    public static bool operator ==(NetId left, NetId right) => left.Equals(right);
    public static bool operator !=(NetId left, NetId right) => !left.Equals(right);
}
