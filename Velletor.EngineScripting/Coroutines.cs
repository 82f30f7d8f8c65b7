/*
 * Declares the save and load contract for saveable objects, the update phase a coroutine runs in,
 * gameplay layers, navigation path and agent states, input device and modifier kinds, log levels,
 * and a 128-bit GUID layout.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

public interface ISaveable
{
    /// <summary>
    /// Version number reported by the implementing object.
    /// </summary>
    int SaveVersion { get; }
    void OnSave(SaveWriter writer);
    void OnLoad(SaveReader reader);
}

public enum CoroutinePhase
{
    Update = 0,
    FixedUpdate = 1,
    LateUpdate = 2
}

public enum GameplayLayer : uint
{
    Default = 0,
    Floor = 1,
    Wall = 2,
    Ceiling = 3,
    Obstacle = 4,
    Player = 5,
    Enemy = 6,
    NPC = 7,
    Projectile = 8,
    Pickup = 9,
    Trigger = 10,
    Climbable = 11,
    Water = 12,
    DamageZone = 13,
    NoNav = 14,
    Cover = 15,
    Interactable = 16
}

public enum NavPathStatus : uint { Failed = 0, Complete = 1, Partial = 2 }

public enum NavAgentStatus : uint
{
    Idle = 0, Moving = 1, Arrived = 2, Unreachable = 3, NoNavMesh = 4
}

public enum InputDevice : int
{
    Keyboard = 0,
    MouseButton = 1,
    GamepadButton = 2,
    GamepadAxis = 3,
    MouseDelta = 4,
    MouseWheel = 5
}

/// <summary>
/// Values are powers of two so modifiers combine; for example, Shift | Control is 3 and Shift | Alt
/// is 5.
/// </summary>
[Flags] public enum InputModifiers : int { None = 0, Shift = 1, Control = 2, Alt = 4 }

public enum LogLevel : int
{
    Info = 0,
    Warning = 1,
    Error = 2
}

/// <summary>
/// Holds a 128-bit GUID as two 64-bit halves.
/// </summary>
internal struct NativeGuid { public ulong High; public ulong Low; }
