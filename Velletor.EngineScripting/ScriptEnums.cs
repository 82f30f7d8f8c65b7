/*
 * Defines three uint-backed enums, for session events, terrain brush modes and UI canvas space,
 * each numbered from zero.
 */
namespace Velletor.EngineScripting;

public enum SessionEventType : uint
{
    PlayerJoined = 0,
    PlayerLeft = 1,
    PlayerReadyChanged = 2,
    Travelled = 3,
    MatchStateChanged = 4
}

public enum TerrainBrushMode : uint
{
    RaiseLower = 0,
    Smooth = 1,
    Flatten = 2,
    Paint = 3
}

public enum UICanvasSpace : uint
{
    Screen = 0,
    WorldBillboard = 1
}
