/*
 * Entity pairs a world id with a 64-bit handle. The low 32 bits split into a 20-bit index and a
 * 12-bit generation. Liveness, name and destroy calls go to InternalCalls, and parent and child
 * lookups go through Hierarchy. EntityRef holds a persisted Guid.
 */
using System;
using System.Runtime.InteropServices;

namespace Velletor.EngineScripting;

/// <summary>
/// Value handle to a native entity.
/// </summary>
public readonly struct Entity : IEquatable<Entity>
{
    // Must match the native scene handle encoding.
    internal const int IndexBits = 20;
    /// <summary>
    /// 20 low bits set, 0xFFFFF, so indices range from 0 to 1,048,575.
    /// </summary>
    internal const uint IndexMask = (1U << IndexBits) - 1U;
    /// <summary>
    /// The remaining 12 bits, 0xFFF, hold the generation.
    /// </summary>
    internal const uint GenerationMask = (1U << (32 - IndexBits)) - 1U;

    internal Entity(ulong worldId, ulong handle)
    {
        WorldId = worldId;
        Handle = handle;
    }

    internal ulong WorldId { get; }
    internal ulong Handle { get; }

    /// <summary>
    /// The uint id widens to ulong, so the upper 32 bits of Handle are zero.
    /// </summary>
    internal static Entity FromHandle(ulong worldId, uint id) => new(worldId, id);

    public static Entity Invalid => default;
    public uint Id => unchecked((uint)Handle);
    public uint Index => unchecked((uint)Handle) & IndexMask;
    /// <summary>
    /// For example, a low word of 0x00300005 gives Index 5 and Generation 3.
    /// </summary>
    public uint Generation => (unchecked((uint)Handle) >> IndexBits) & GenerationMask;
    public World World => new(WorldId);
    /// <summary>
    /// Checks only the low 32 bits and makes no native call; use IsAlive to learn whether the
    /// entity still exists.
    /// </summary>
    public bool IsValid => unchecked((uint)Handle) != 0;
    public bool IsAlive => InternalCalls.Entity_IsAlive(WorldId, Handle);
    public string Name => InternalCalls.Entity_GetName(WorldId, Handle);
    public Transform Transform => new(WorldId, Handle);
    public Entity Parent => Hierarchy.GetParent(this);
    public int ChildCount => Hierarchy.GetChildCount(this);

    public void Destroy()
    {
        InternalCalls.Scene_DestroyEntity(WorldId, Handle);
    }

    public Entity GetChild(int index) => Hierarchy.GetChild(this, index);
    public Entity FindChild(string name, bool recursive = false) => Hierarchy.FindChild(this, name, recursive);

    /// <summary>
    /// Compares both the world and the full 64-bit handle.
    /// </summary>
    public bool Equals(Entity other) => WorldId == other.WorldId && Handle == other.Handle;
    public override bool Equals(object? obj) => obj is Entity other && Equals(other);
    public override int GetHashCode() => HashCode.Combine(WorldId, Handle);

    public override string ToString()
        => IsValid ? $"Entity({Index}:{Generation})" : "Entity(Invalid)";

    public static bool operator ==(Entity left, Entity right) => left.Equals(right);
    public static bool operator !=(Entity left, Entity right) => !left.Equals(right);
}

/// <summary>A serialized reference to an entity by its persisted identity.</summary>
public readonly struct EntityRef
{
    public EntityRef(Guid entityGuid)
    {
        EntityGuid = entityGuid;
    }

    public Guid EntityGuid { get; }

    /// <summary>
    /// Only Guid.Empty counts as invalid.
    /// </summary>
    public bool IsValid => EntityGuid != Guid.Empty;

    public override string ToString() => EntityGuid.ToString();
}
