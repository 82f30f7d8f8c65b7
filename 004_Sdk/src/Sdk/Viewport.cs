using System;
using System.Numerics;

namespace BrimeTor;

public sealed record ViewportToolOptions(string Id, string Label)
{
    public string? Icon { get; init; }
    public string? Tooltip { get; init; }
    public bool AlwaysDraw { get; init; }
}

public sealed class ViewportToolHandlers
{
    public Action<bool>? OnActivate { get; init; }
    public Func<ViewportInput, bool>? OnInput { get; init; }
    public Action<Viewport, DrawArgs>? Draw { get; init; }
}

public readonly record struct ViewportInput(
    bool Hovered, Vector2 Mouse, Vector2 ViewportSize,
    Vector3 RayOrigin, Vector3 RayDirection,
    uint ButtonsDown, uint ButtonsPressed, uint ButtonsReleased,
    uint Modifiers, float Wheel)
{
    public bool LeftPressed => (ButtonsPressed & (1u << 0)) != 0;
}
