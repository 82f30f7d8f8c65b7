using System;
using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>
/// Every member acts on the world in ScriptInternals.CurrentWorldId at the time of the call.
/// </summary>
public static class Game
{
    public static bool IsStandalone => InternalCalls.Game_HasHost(ScriptInternals.CurrentWorldId);

    public static void Quit() => InternalCalls.Game_Quit(ScriptInternals.CurrentWorldId);

    public static void SetCursorCaptured(bool captured) => InternalCalls.Game_SetCursorCaptured(ScriptInternals.CurrentWorldId, captured);

    public static void SetFullscreen(bool fullscreen) => InternalCalls.Game_SetFullscreen(ScriptInternals.CurrentWorldId, fullscreen);

    public static void SetInvertLook(bool horizontal, bool vertical) => InternalCalls.Game_SetInvertLook(ScriptInternals.CurrentWorldId, horizontal, vertical);

    /// <summary>
    /// Keys cross to native code as their underlying int values.
    /// </summary>
    public static void SetMovementKeys(KeyCode forward, KeyCode back, KeyCode left, KeyCode right, KeyCode jump)
        => InternalCalls.Game_SetMovementKeys(ScriptInternals.CurrentWorldId, (int)forward, (int)back, (int)left, (int)right, (int)jump);
}

public static class Gameplay
{
    /// <summary>
    /// A dead entity never reaches native code. HasLayer is false, GetLayer returns Default and
    /// SetLayer does nothing.
    /// </summary>
    public static bool HasLayer(Entity entity) => entity.IsAlive && InternalCalls.GameplayLayer_Has(entity.WorldId, entity.Handle);

    public static GameplayLayer GetLayer(Entity entity) => entity.IsAlive
        ? InternalCalls.GameplayLayer_Get(entity.WorldId, entity.Handle)
        : GameplayLayer.Default;

    public static void SetLayer(Entity entity, GameplayLayer layer)
    {
        if (entity.IsAlive) InternalCalls.GameplayLayer_Set(entity.WorldId, entity.Handle, layer);
    }

    /// <summary>
    /// Because a dead entity reads as Default, IsLayer(dead, GameplayLayer.Default) is true.
    /// </summary>
    public static bool IsLayer(Entity entity, GameplayLayer layer) => GetLayer(entity) == layer;
}

/// <summary>
/// Marks a script to run only on a dedicated server. Inherited by derived
/// types, so a whole server gameplay class tree can opt in by tagging its root.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = true)]
public sealed class ServerOnlyAttribute : Attribute
{
}

/// <summary>
/// Marks a script to run only on a client. Inverse of
/// <see cref="ServerOnlyAttribute"/>; inherited by derived types.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = true)]
public sealed class ClientOnlyAttribute : Attribute
{
}
