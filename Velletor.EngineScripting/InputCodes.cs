/*
 * Named integer codes for keyboard keys, mouse buttons, gamepad buttons and gamepad axes. Each
 * enum is int-backed, so a member cast to int fits the plain int parameters of the NativeApi input
 * wrappers.
 */
namespace Velletor.EngineScripting;

/// <summary>Keyboard keys, numbered as the engine's window layer (GLFW) numbers them.</summary>
public enum KeyCode : int
{
    Space = 32,
    /// <summary>
    /// Digit and letter keys equal the ASCII codes of their characters: '0' is 48 and 'A' is 65, so
    /// (KeyCode)'A' is KeyCode.A, while lowercase 'a' (97) matches no member.
    /// </summary>
    D0 = 48, D1 = 49, D2 = 50, D3 = 51, D4 = 52, D5 = 53, D6 = 54, D7 = 55, D8 = 56, D9 = 57,
    A = 65, B = 66, C = 67, D = 68, E = 69, F = 70, G = 71, H = 72, I = 73, J = 74, K = 75, L = 76, M = 77,
    N = 78, O = 79, P = 80, Q = 81, R = 82, S = 83, T = 84, U = 85, V = 86, W = 87, X = 88, Y = 89, Z = 90,
    Escape = 256,
    Enter = 257,
    Tab = 258,
    Backspace = 259,
    Right = 262,
    Left = 263,
    Down = 264,
    Up = 265,
    F1 = 290, F2 = 291, F3 = 292, F4 = 293, F5 = 294, F6 = 295,
    F7 = 296, F8 = 297, F9 = 298, F10 = 299, F11 = 300, F12 = 301,
    LeftShift = 340,
    LeftControl = 341,
    LeftAlt = 342,
    RightShift = 344,
    RightControl = 345,
    RightAlt = 346
}

/// <summary>
/// Left 0, Right 1 and Middle 2 follow GLFW's mouse button numbers.
/// </summary>
public enum MouseButton : int
{
    Left = 0,
    Right = 1,
    Middle = 2
}

/// <summary>
/// Same order and values as GLFW's gamepad buttons, from A at 0 to DpadLeft at 14.
/// </summary>
public enum GamepadButton : int
{
    A = 0,
    B = 1,
    X = 2,
    Y = 3,
    LeftBumper = 4,
    RightBumper = 5,
    Back = 6,
    Start = 7,
    Guide = 8,
    LeftThumb = 9,
    RightThumb = 10,
    DpadUp = 11,
    DpadRight = 12,
    DpadDown = 13,
    DpadLeft = 14
}

/// <summary>
/// Same values as GLFW's gamepad axes, sticks first and then the two triggers.
/// </summary>
public enum GamepadAxis : int
{
    LeftX = 0,
    LeftY = 1,
    RightX = 2,
    RightY = 3,
    LeftTrigger = 4,
    RightTrigger = 5
}
