/*
 * Defines what a viewport tool registers: an id, a label, display options and optional activation,
 * input and drawing callbacks, plus a managed copy of native viewport input.
 */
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
    /// <summary>
    /// Masks ButtonsPressed with the left-mouse constant; the other bits and ButtonsDown play no
    /// part.
    /// </summary>
    public bool LeftPressed => (ButtonsPressed & BrimeTor.Native.VelletorConstants.VELLETOR_MOUSE_LEFT) != 0;

    /// <summary>
    /// Copies each native field by value: a nonzero hovered flag becomes true and each
    /// three-element ray array becomes a Vector3, so the pointer only has to stay valid during this
    /// call.
    /// </summary>
    internal static unsafe ViewportInput From(BrimeTor.Native.VelletorViewportInput* input) => new(
        input->hovered != 0,
        new Vector2(input->mouseX, input->mouseY),
        new Vector2(input->viewportWidth, input->viewportHeight),
        new Vector3(input->rayOrigin[0], input->rayOrigin[1], input->rayOrigin[2]),
        new Vector3(input->rayDirection[0], input->rayDirection[1], input->rayDirection[2]),
        input->buttonsDown, input->buttonsPressed, input->buttonsReleased,
        input->modifiers, input->wheel);
}
