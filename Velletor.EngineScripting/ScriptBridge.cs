/*
 * ScriptInternals holds the thread's current world id and forwards script enable state and logging
 * to native code. Transform is a value that pairs a world id with an entity handle, and every
 * property calls InternalCalls, so no transform data is kept on the managed side. Time reads frame
 * timing for the current world the same way.
 */
using System.Numerics;
using System.Resources;

namespace Velletor.EngineScripting;

internal static class ScriptInternals
{
    /// <summary>
    /// Thread-static, so each thread has its own value, and a thread that never sets it reads 0.
    /// </summary>
    [ThreadStatic] internal static ulong CurrentWorldId;

    internal static bool GetScriptEnabled(ulong worldId, ulong instanceId) =>
        InternalCalls.Script_GetEnabled(worldId, instanceId);

    internal static void SetScriptEnabled(
        ulong worldId,
        ulong instanceId,
        bool enabled) =>
        InternalCalls.Script_SetEnabled(worldId, instanceId, enabled);

    internal static void Log(LogLevel level, string message) =>
        InternalCalls.Debug_Log((int)level, message);
}

public readonly struct Transform
{
    internal Transform(ulong worldId, ulong entityHandle)
    {
        WorldId = worldId;
        EntityHandle = entityHandle;
    }

    internal ulong WorldId { get; }
    internal ulong EntityHandle { get; }

    /// <summary>
    /// These aliases work on local-space values, not world-space values.
    /// </summary>
    public Vector3 Position { get => LocalPosition; set => LocalPosition = value; }
    public Quaternion Rotation { get => LocalRotation; set => LocalRotation = value; }
    public Vector3 Scale { get => LocalScale; set => LocalScale = value; }

    public Vector3 LocalPosition
    {
        get => InternalCalls.Transform_GetPosition(WorldId, EntityHandle);
        set => InternalCalls.Transform_SetPosition(WorldId, EntityHandle, value);
    }

    public Quaternion LocalRotation
    {
        get => InternalCalls.Transform_GetRotation(WorldId, EntityHandle);
        set => InternalCalls.Transform_SetRotation(WorldId, EntityHandle, value);
    }

    public Vector3 LocalScale
    {
        get => InternalCalls.Transform_GetScale(WorldId, EntityHandle);
        set => InternalCalls.Transform_SetScale(WorldId, EntityHandle, value);
    }

    /// <summary>
    /// World-space position composed through the full entity hierarchy.
    /// </summary>
    public Vector3 WorldPosition
    {
        get => InternalCalls.Transform_GetWorldPosition(WorldId, EntityHandle);
        set => InternalCalls.Transform_SetWorldPosition(WorldId, EntityHandle, value);
    }

    /// <summary>
    /// World-space orientation composed through the full entity hierarchy.
    /// </summary>
    public Quaternion WorldRotation
    {
        get => InternalCalls.Transform_GetWorldRotation(WorldId, EntityHandle);
        set => InternalCalls.Transform_SetWorldRotation(WorldId, EntityHandle, value);
    }

    /// <summary>
    /// The interpolated world-space position for rendering this frame.
    /// </summary>
    public Vector3 InterpolatedPosition =>
        InternalCalls.Transform_GetInterpolatedWorldPosition(
            WorldId,
            EntityHandle);

    public Quaternion InterpolatedRotation =>
        InternalCalls.Transform_GetInterpolatedWorldRotation(
            WorldId,
            EntityHandle);

    public Vector3 WorldScale
    {
        get => InternalCalls.Transform_GetWorldScale(WorldId, EntityHandle);
        set => InternalCalls.Transform_SetWorldScale(WorldId, EntityHandle, value);
    }

    /// <summary>
    /// Rotates the -Z axis by the local rotation and normalizes the result; identity gives (0, 0,
    /// -1). For a child entity this can differ from WorldForward.
    /// </summary>
    public Vector3 Forward => Vector3.Normalize(Vector3.Transform(-Vector3.UnitZ, Rotation));
    public Vector3 Right => Vector3.Normalize(Vector3.Transform(Vector3.UnitX, Rotation));
    public Vector3 Up => Vector3.Normalize(Vector3.Transform(Vector3.UnitY, Rotation));

    public Vector3 WorldForward =>
        Vector3.Normalize(Vector3.Transform(-Vector3.UnitZ, WorldRotation));

    public Vector3 WorldRight =>
        Vector3.Normalize(Vector3.Transform(Vector3.UnitX, WorldRotation));

    public Vector3 WorldUp =>
        Vector3.Normalize(Vector3.Transform(Vector3.UnitY, WorldRotation));

    /// <summary>
    /// Builds an Entity from this transform's own ids and asks Hierarchy for its parent.
    /// </summary>
    public Entity Parent => Hierarchy.GetParent(new Entity(WorldId, EntityHandle));

    public static Entity GetParent(Entity entity)
    {
        return Hierarchy.GetParent(entity);
    }

    public static void SetParent(Entity entity, Entity parent)
    {
        Hierarchy.SetParent(entity, parent);
    }
}

public static class Time
{
    /// <summary>
    /// Both values are read from native code for the thread's current world each time they are
    /// accessed.
    /// </summary>
    public static float DeltaTime => InternalCalls.Time_GetDeltaTime(ScriptInternals.CurrentWorldId);
    public static float FixedDeltaTime => InternalCalls.Time_GetFixedDeltaTime(ScriptInternals.CurrentWorldId);

    /// <summary>
    /// Interpolation factor between fixed simulation steps for the
    /// current frame.
    /// </summary>
    public static float FixedAlpha => InternalCalls.Time_GetFixedAlpha(ScriptInternals.CurrentWorldId);
}
