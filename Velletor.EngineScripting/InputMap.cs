namespace Velletor.EngineScripting;

/// <summary>
/// A single physical input that can be bound to an action. Modifiers are
/// keyboard modifiers that must be held while this control is pressed.
/// </summary>
public readonly record struct InputControl(
    InputDevice Device,
    int Code,
    InputModifiers Modifiers = InputModifiers.None)
{
    public static InputControl Key(KeyCode key, InputModifiers modifiers = InputModifiers.None) =>
        new(InputDevice.Keyboard, (int)key, modifiers);

    public static InputControl Mouse(MouseButton button, InputModifiers modifiers = InputModifiers.None) =>
        new(InputDevice.MouseButton, (int)button, modifiers);

    /// <summary>
    /// Gamepad buttons and axes never carry modifiers.
    /// </summary>
    public static InputControl Gamepad(GamepadButton button) =>
        new(InputDevice.GamepadButton, (int)button);

    public static InputControl Axis(GamepadAxis axis) =>
        new(InputDevice.GamepadAxis, (int)axis);

    /// <summary>
    /// Device goes in bits 24–31, modifiers in bits 16–18 and the code in bits 0–15. Higher
    /// modifier and code bits are dropped. Key(KeyCode.A) puts 0x0041 in the low half.
    /// </summary>
    internal int Encode() => ((int)Device << 24) | (((int)Modifiers & 0x07) << 16) | (Code & 0xFFFF);

    internal static InputControl? Decode(int encoded)
    {
        // A set top bit reads as no control, so a device value of 128 or more cannot round-trip.
        if (encoded < 0) return null;
        return new InputControl(
            (InputDevice)((encoded >> 24) & 0xFF),
            encoded & 0xFFFF,
            (InputModifiers)((encoded >> 16) & 0x07));
    }
}
