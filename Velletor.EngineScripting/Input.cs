using System.Numerics;

namespace Velletor.EngineScripting;

public static class Input
{
    #region Actions
    public static bool IsActionPressed(string action)
    {
        return InternalCalls.Input_IsActionPressed(action);
    }

    /// <summary>
    /// Pressed-this-tick edge for the given player. Bit 1 of
    /// <see cref="InternalCalls.Input_GetActionState"/>.
    /// </summary>
    public static bool IsActionPressed(string action, int player)
    {
        // Bit 0 is held, bit 1 pressed this tick, bit 2 released this tick. A state of 3 reports
        // both held and pressed, and 4 reports released only.
        return (InternalCalls.Input_GetActionState(action, player) & 2u) != 0;
    }

    public static bool IsActionHeld(string action)
    {
        return InternalCalls.Input_IsActionHeld(action);
    }

    /// <summary>Held-state level for the given player. Bit 0.</summary>
    public static bool IsActionHeld(string action, int player)
    {
        return (InternalCalls.Input_GetActionState(action, player) & 1u) != 0;
    }

    public static bool IsActionReleased(string action)
    {
        return InternalCalls.Input_IsActionReleased(action);
    }

    /// <summary>Released-this-tick edge for the given player. Bit 2.</summary>
    public static bool IsActionReleased(string action, int player)
    {
        return (InternalCalls.Input_GetActionState(action, player) & 4u) != 0;
    }

    public static float GetAxis(string action)
    {
        return InternalCalls.Input_GetAxis(action);
    }

    public static Vector2 GetAxis2D(string action)
    {
        return InternalCalls.Input_GetAxis2D(action);
    }

    /// <summary>Player-targeted 1D axis.</summary>
    public static float GetAxis(string action, int player)
    {
        // The player overloads use the action-axis queries, not the ones behind the
        // single-argument GetAxis and GetAxis2D.
        return InternalCalls.Input_GetActionAxis(action, player);
    }

    /// <summary>Player-targeted 2D axis.</summary>
    public static Vector2 GetAxis2D(string action, int player)
    {
        return InternalCalls.Input_GetActionAxis2D(action, player);
    }

    /// <summary>Enable or disable an input context by name.</summary>
    public static void SetContextEnabled(string context, bool enabled)
    {
        InternalCalls.Input_SetContextEnabled(context, enabled);
    }

    /// <summary>True when the named context is currently enabled.</summary>
    public static bool IsContextEnabled(string context)
    {
        return InternalCalls.Input_IsContextEnabled(context);
    }

    /// <summary>Push a modal context onto the context stack.</summary>
    public static void PushContext(string context)
    {
        InternalCalls.Input_PushContext(context);
    }

    /// <summary>Pop a modal context from the context stack.</summary>
    public static void PopContext(string context)
    {
        InternalCalls.Input_PopContext(context);
    }
    #endregion Actions

    #region Gamepad
    public static int GamepadCount => InternalCalls.Input_GetGamepadCount();

    public static bool IsGamepadConnected(int player = 0)
    {
        return InternalCalls.Input_IsGamepadConnected(player);
    }

    public static bool IsGamepadButtonDown(GamepadButton button, int player = 0)
    {
        // The native gamepad calls take the player first, unlike the action queries, which take it
        // last.
        return InternalCalls.Input_IsGamepadButtonDown(player, (int)button);
    }

    public static float GetGamepadAxis(GamepadAxis axis, int player = 0)
    {
        return InternalCalls.Input_GetGamepadAxis(player, (int)axis);
    }
    #endregion Gamepad

    #region Rebinding & Control Capture
    /// <summary>
    /// Reads the currently active <see cref="InputControl"/> for the given player.
    /// The returned <see cref="InputControl"/> can be passed directly to
    /// <see cref="Rebind(string, int, InputControl, int, bool)"/>.
    /// Returns false if no control is currently active.
    /// </summary>
    public static bool TryGetPressedControl(out InputControl control, int player = 0)
    {
        InputControl? result = InputControl.Decode(InternalCalls.Input_GetPressedControl(player));
        // When nothing is active, control is default rather than a real control, so check the
        // return value before using it.
        control = result ?? default;
        return result.HasValue;
    }

    /// <summary>
    /// Returns the count of bindings for the named action.
    /// </summary>
    public static int GetBindingCount(string action)
    {
        return InternalCalls.Input_GetBindingCount(action);
    }

    /// <summary>
    /// Returns the binding at the given slot index, or null when there is none.
    /// </summary>
    public static InputControl? GetBinding(string action, int index, int player = 0)
    {
        // Decode yields null for an empty slot, which is what this method returns.
        return InputControl.Decode(InternalCalls.Input_GetBindingControl(action, index, player));
    }

    /// <summary>
    /// Rebinds the named action's slot. Pass <paramref name="allowConflicts"/>
    /// as true to apply a binding that conflicts with another action.
    /// </summary>
    public static RebindResult Rebind(string action, int index, InputControl control, int player = 0, bool allowConflicts = false)
    {
        // The enum cast does not check the value, so an undefined code reaches the caller
        // unchanged.
        return (RebindResult)InternalCalls.Input_RebindAction(action, index, control.Encode(), player, allowConflicts);
    }

    /// <summary>
    /// Restores the player's bindings to their defaults.
    /// </summary>
    public static void ResetBindings(int player = 0)
    {
        InternalCalls.Input_ResetBindings(player);
    }

    /// <summary>
    /// Persists the current bindings. Returns false on failure.
    /// </summary>
    public static bool SaveBindings()
    {
        return InternalCalls.Input_SaveBindings();
    }
    #endregion Rebinding & Control Capture

    #region Raw device/key queries

    public static bool IsKeyDown(KeyCode keyCode) => InternalCalls.Input_IsKeyDown((int)keyCode);
    /// <summary>
    /// IsKeyPressed is the edge query; the alias GetKeyDown maps here, not to the held-state
    /// IsKeyDown.
    /// </summary>
    public static bool IsKeyPressed(KeyCode keyCode) => InternalCalls.Input_IsKeyPressed((int)keyCode);
    /// <summary>Unity-style alias for <see cref="IsKeyPressed"/>.</summary>
    public static bool GetKeyDown(KeyCode keyCode) => IsKeyPressed(keyCode);
    public static bool IsKeyReleased(KeyCode keyCode) => InternalCalls.Input_IsKeyReleased((int)keyCode);
    /// <summary>Unity-style alias for <see cref="IsKeyReleased"/>.</summary>
    public static bool GetKeyUp(KeyCode keyCode) => IsKeyReleased(keyCode);

    public static bool IsMouseButtonDown(MouseButton button) => InternalCalls.Input_IsMouseButtonDown((int)button);
    /// <summary>
    /// GetMouseButtonDown maps to this edge query, not to the held-state IsMouseButtonDown.
    /// </summary>
    public static bool IsMouseButtonPressed(MouseButton button) => InternalCalls.Input_IsMouseButtonPressed((int)button);
    /// <summary>Unity-style alias for <see cref="IsMouseButtonPressed"/>.</summary>
    public static bool GetMouseButtonDown(MouseButton button) => IsMouseButtonPressed(button);
    public static bool IsMouseButtonReleased(MouseButton button) => InternalCalls.Input_IsMouseButtonReleased((int)button);
    /// <summary>Unity-style alias for <see cref="IsMouseButtonReleased"/>.</summary>
    public static bool GetMouseButtonUp(MouseButton button) => IsMouseButtonReleased(button);
    /// <summary>
    /// Each read of these properties makes a new native call.
    /// </summary>
    public static Vector2 MousePosition => InternalCalls.Input_GetMousePosition();
    public static Vector2 MouseDelta => InternalCalls.Input_GetMouseDelta();
    public static Vector2 ScrollDelta => InternalCalls.Input_GetScrollDelta();

    #endregion
}
