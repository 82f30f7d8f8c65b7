using System.Numerics;

namespace Velletor.EngineScripting;

public readonly record struct VfxEvent(string Name, Vector3 Position);

public static class Vfx
{
    /// <summary>
    /// Spawns a freestanding runtime effect from an effect asset at a world position and returns
    /// the new entity.
    /// </summary>
    public static Entity Spawn(string effectPath, Vector3 position)
    {
        ulong worldId = ScriptInternals.CurrentWorldId;
        // A parent handle of 0 spawns the effect unattached, at the world position.
        return new Entity(worldId, InternalCalls.Vfx_Spawn(worldId, effectPath, 0, position.X, position.Y, position.Z));
    }

    public static Entity SpawnAttached(string effectPath, Entity parent, Vector3 localOffset)
    {
        // The effect lives in the parent's world. The offset is relative to the parent.
        ulong worldId = parent.WorldId;
        return new Entity(worldId, InternalCalls.Vfx_Spawn(worldId, effectPath, (uint)parent.Handle, localOffset.X, localOffset.Y, localOffset.Z));
    }

    public static bool SetEffect(Entity entity, string effectPath)
    {
        // A null path is sent as an empty string.
        return entity.IsAlive && InternalCalls.Vfx_SetEffect(entity.WorldId, entity.Handle, effectPath ?? string.Empty);
    }

    /// <summary>
    /// Command codes 0 to 7 go to Vfx_Command as they stand. These four send value 0.
    /// </summary>
    public static bool Play(Entity entity) => Command(entity, 0, 0.0f);
    public static bool Stop(Entity entity) => Command(entity, 1, 0.0f);
    public static bool Pause(Entity entity) => Command(entity, 2, 0.0f);
    public static bool Resume(Entity entity) => Command(entity, 3, 0.0f);
    /// <summary>
    /// The burst count is passed as a float value.
    /// </summary>
    public static bool Burst(Entity entity, int count) => Command(entity, 4, count);
    public static bool SetIntensity(Entity entity, float intensity) => Command(entity, 5, intensity);
    public static bool SetSize(Entity entity, float size) => Command(entity, 6, size);
    public static bool SetSpeed(Entity entity, float speed) => Command(entity, 7, speed);

    public static bool SetTint(Entity entity, float red, float green, float blue, float alpha = 1.0f)
    {
        return entity.IsAlive && InternalCalls.Vfx_SetTint(entity.WorldId, entity.Handle, red, green, blue, alpha);
    }

    /// <summary>
    /// The current VFX state. None is returned for entities that are no longer alive.
    /// </summary>
    public static VfxState GetState(Entity entity)
    {
        // The raw native state is cast straight to VfxState.
        return entity.IsAlive
            ? (VfxState)InternalCalls.Vfx_GetState(entity.WorldId, entity.Handle)
            : VfxState.None;
    }

    public static bool IsPlaying(Entity entity) => GetState(entity) == VfxState.Playing;

    /// <summary>
    /// Overrides a value the effect exposes by name. A single value is applied to every
    /// component. Returns false when the entity is not alive or the parameter can't be set.
    /// </summary>
    public static bool SetParameter(Entity entity, string name, float value)
    {
        // The float is copied into all four components.
        return entity.IsAlive && InternalCalls.Vfx_SetParameter(entity.WorldId, entity.Handle, name ?? string.Empty, value, value, value, value);
    }

    public static bool SetParameter(Entity entity, string name, bool value)
    {
        // Sent as 1 or 0 through the float overload.
        return SetParameter(entity, name, value ? 1.0f : 0.0f);
    }

    public static bool SetParameter(Entity entity, string name, Vector3 value)
    {
        // W is set to 0 for vector parameters.
        return entity.IsAlive && InternalCalls.Vfx_SetParameter(entity.WorldId, entity.Handle, name ?? string.Empty, value.X, value.Y, value.Z, 0.0f);
    }

    public static bool SetParameter(Entity entity, string name, float red, float green, float blue, float alpha = 1.0f)
    {
        return entity.IsAlive && InternalCalls.Vfx_SetParameter(entity.WorldId, entity.Handle, name ?? string.Empty, red, green, blue, alpha);
    }

    public static bool HasParameter(Entity entity, string name)
    {
        return entity.IsAlive && InternalCalls.Vfx_HasParameter(entity.WorldId, entity.Handle, name ?? string.Empty);
    }

    /// <summary>The current value of an exposed numeric parameter (0 when the entity is not alive).</summary>
    public static float GetParameter(Entity entity, string name)
    {
        // Component index 0 reads the X value.
        return entity.IsAlive ? InternalCalls.Vfx_GetParameter(entity.WorldId, entity.Handle, name ?? string.Empty, 0) : 0.0f;
    }

    /// <summary>The current X/Y/Z/W of a multi-component parameter in one call.</summary>
    public static Vector4 GetParameterVector(Entity entity, string name)
    {
        if (!entity.IsAlive)
        {
            return Vector4.Zero;
        }

        string resolved = name ?? string.Empty;
        // Four native calls, one per component index from 0 to 3.
        return new Vector4(
            InternalCalls.Vfx_GetParameter(entity.WorldId, entity.Handle, resolved, 0),
            InternalCalls.Vfx_GetParameter(entity.WorldId, entity.Handle, resolved, 1),
            InternalCalls.Vfx_GetParameter(entity.WorldId, entity.Handle, resolved, 2),
            InternalCalls.Vfx_GetParameter(entity.WorldId, entity.Handle, resolved, 3));
    }

    /// <summary>Clears one override so the asset value applies again.</summary>
    public static bool ResetParameter(Entity entity, string name)
    {
        return entity.IsAlive && InternalCalls.Vfx_ResetParameter(entity.WorldId, entity.Handle, name ?? string.Empty);
    }

    /// <summary>
    /// Drains one event fired during playback. The paired position is the last event position
    /// reported for the entity.
    /// </summary>
    public static bool PollEvent(Entity entity, out VfxEvent vfxEvent)
    {
        // vfxEvent is left default on every false return.
        vfxEvent = default;
        if (!entity.IsAlive)
        {
            return false;
        }

        string name = InternalCalls.Vfx_PollEvent(entity.WorldId, entity.Handle);
        // A null or empty name means no event is queued.
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }

        // The position is read after polling. It is the entity's last reported event position.
        vfxEvent = new VfxEvent(name, InternalCalls.Vfx_LastEventPosition(entity.WorldId, entity.Handle));
        return true;
    }

    private static bool Command(Entity entity, int command, float value)
    {
        // Dead entities return false without a native call.
        return entity.IsAlive && InternalCalls.Vfx_Command(entity.WorldId, entity.Handle, command, value);
    }
}
