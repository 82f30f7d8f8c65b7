/*
 * Reads and writes one component property, identified by a ComponentType and a uint property id,
 * through InternalCalls. Every getter and setter first checks entity.IsAlive. For a dead entity,
 * setters skip the call and getters return false, 0, Vector3.Zero or an empty string. The Entity
 * accessors are built on the ULong ones, so they get the same guard.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>Typed accessors for one single-valued component property.</summary>
internal static class ComponentAccess
{
    /// <summary>
    /// Same check as Components.Has: false for a dead entity with no native call.
    /// </summary>
    public static bool Has(Entity entity, ComponentType type)
        => entity.IsAlive && InternalCalls.Component_Has(entity.WorldId, entity.Handle, type);

    /// <summary>
    /// &amp;&amp; short-circuits, so a dead entity returns false without touching native code.
    /// </summary>
    public static bool GetBool(Entity entity, ComponentType type, uint property)
        => entity.IsAlive && InternalCalls.Component_GetBool(entity.WorldId, entity.Handle, type, property);

    public static void SetBool(Entity entity, ComponentType type, uint property, bool value)
    {
        if (entity.IsAlive) InternalCalls.Component_SetBool(entity.WorldId, entity.Handle, type, property, value);
    }

    /// <summary>
    /// Returns 0f for a dead entity, which looks the same as a stored zero.
    /// </summary>
    public static float GetFloat(Entity entity, ComponentType type, uint property)
        => entity.IsAlive ? InternalCalls.Component_GetFloat(entity.WorldId, entity.Handle, type, property) : 0f;

    public static void SetFloat(Entity entity, ComponentType type, uint property, float value)
    {
        if (entity.IsAlive) InternalCalls.Component_SetFloat(entity.WorldId, entity.Handle, type, property, value);
    }

    /// <summary>
    /// Returns 0U for a dead entity.
    /// </summary>
    public static uint GetUInt(Entity entity, ComponentType type, uint property)
        => entity.IsAlive ? InternalCalls.Component_GetUInt(entity.WorldId, entity.Handle, type, property) : 0U;

    public static void SetUInt(Entity entity, ComponentType type, uint property, uint value)
    {
        if (entity.IsAlive) InternalCalls.Component_SetUInt(entity.WorldId, entity.Handle, type, property, value);
    }

    /// <summary>
    /// Returns 0UL for a dead entity; GetEntity relies on this default.
    /// </summary>
    public static ulong GetULong(Entity entity, ComponentType type, uint property)
        => entity.IsAlive ? InternalCalls.Component_GetULong(entity.WorldId, entity.Handle, type, property) : 0UL;

    public static void SetULong(Entity entity, ComponentType type, uint property, ulong value)
    {
        if (entity.IsAlive) InternalCalls.Component_SetULong(entity.WorldId, entity.Handle, type, property, value);
    }

    /// <summary>
    /// The handle is paired with the owner's WorldId; a dead owner yields handle 0, an Entity whose
    /// IsValid is false.
    /// </summary>
    public static Entity GetEntity(Entity entity, ComponentType type, uint property)
        => new(entity.WorldId, GetULong(entity, type, property));

    /// <summary>
    /// Only value.Handle is written, not its world, so reading it back through GetEntity always
    /// uses the owner's world.
    /// </summary>
    public static void SetEntity(Entity entity, ComponentType type, uint property, Entity value)
        => SetULong(entity, type, property, value.Handle);

    /// <summary>
    /// Returns Vector3.Zero for a dead entity.
    /// </summary>
    public static Vector3 GetVector3(Entity entity, ComponentType type, uint property)
        => entity.IsAlive ? InternalCalls.Component_GetVector3(entity.WorldId, entity.Handle, type, property) : Vector3.Zero;

    public static void SetVector3(Entity entity, ComponentType type, uint property, Vector3 value)
    {
        if (entity.IsAlive) InternalCalls.Component_SetVector3(entity.WorldId, entity.Handle, type, property, value);
    }

    /// <summary>
    /// Returns string.Empty for a dead entity, never null from this branch.
    /// </summary>
    public static string GetString(Entity entity, ComponentType type, uint property)
        => entity.IsAlive ? InternalCalls.Component_GetString(entity.WorldId, entity.Handle, type, property) : string.Empty;

    public static void SetString(Entity entity, ComponentType type, uint property, string value)
    {
        if (entity.IsAlive) InternalCalls.Component_SetString(entity.WorldId, entity.Handle, type, property, value);
    }
}
