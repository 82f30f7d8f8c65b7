/*
 * Defines the enums and the placement struct that plugin code passes to and from the engine. Each
 * enum that crosses to native code takes its member values from VelletorConstants, so casting a
 * member to its underlying type gives exactly the native number. The flag enums add a zero member
 * that means no bits are set. ThemeColor and ThemeMetric have no native counterpart and number
 * their members from 0 in declaration order.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using BrimeTor;
using BrimeTor.Native;

namespace BrimeTor;

public enum Severity : int
{
    Info = VelletorConstants.VELLETOR_SEVERITY_INFO,
    Warning = VelletorConstants.VELLETOR_SEVERITY_WARNING,
    Error = VelletorConstants.VELLETOR_SEVERITY_ERROR,
    Success = VelletorConstants.VELLETOR_SEVERITY_SUCCESS,
}

/// <summary>
/// Status codes as the SDK sees them: Ok is 0 and each failure is a negative value from -1 to -11,
/// so any result below zero is an error.
/// </summary>
internal enum Result : int
{
    Ok = VelletorConstants.VELLETOR_OK,
    Failed = VelletorConstants.VELLETOR_E_FAILED,
    InvalidArgument = VelletorConstants.VELLETOR_E_INVALID_ARGUMENT,
    NotFound = VelletorConstants.VELLETOR_E_NOT_FOUND,
    Exists = VelletorConstants.VELLETOR_E_EXISTS,
    Denied = VelletorConstants.VELLETOR_E_DENIED,
    Unsupported = VelletorConstants.VELLETOR_E_UNSUPPORTED,
    WrongThread = VelletorConstants.VELLETOR_E_WRONG_THREAD,
    WrongState = VelletorConstants.VELLETOR_E_STATE,
    BufferTooSmall = VelletorConstants.VELLETOR_E_BUFFER_TOO_SMALL,
    Cancelled = VelletorConstants.VELLETOR_E_CANCELLED,
    Limit = VelletorConstants.VELLETOR_E_LIMIT,
}

/// <summary>
/// Consecutive values 0 to 3 rather than bits, unlike the [Flags] enums below.
/// </summary>
public enum PanelCategory : uint
{
    Authoring = VelletorConstants.VELLETOR_PANEL_CATEGORY_AUTHORING,
    World = VelletorConstants.VELLETOR_PANEL_CATEGORY_WORLD,
    Runtime = VelletorConstants.VELLETOR_PANEL_CATEGORY_RUNTIME,
    Diagnostics = VelletorConstants.VELLETOR_PANEL_CATEGORY_DIAGNOSTICS,
}

public enum PanelSlot : uint
{
    Floating = VelletorConstants.VELLETOR_PANEL_SLOT_FLOATING,
    Right = VelletorConstants.VELLETOR_PANEL_SLOT_RIGHT,
    Bottom = VelletorConstants.VELLETOR_PANEL_SLOT_BOTTOM,
    Left = VelletorConstants.VELLETOR_PANEL_SLOT_LEFT,
}

/// <summary>Semantic colour slots.</summary>
public enum ThemeColor
{
    /// <summary>
    /// Members take implicit values 0 through 13 in this order, so inserting or reordering a member
    /// renumbers every slot after it.
    /// </summary>
    Text,
    TextSecondary,
    TextDisabled,
    Accent,
    Success,
    Warning,
    Error,
    Info,
    AxisX,
    AxisY,
    AxisZ,
    Highlight,
    Surface,
    Border,
}

/// <summary>Spacing, shape and scale metrics.</summary>
public enum ThemeMetric
{
    /// <summary>
    /// Implicit values 0 through 7 in declaration order; the same renumbering applies if members
    /// move.
    /// </summary>
    SpacingXs,
    SpacingSm,
    SpacingMd,
    SpacingLg,
    SpacingXl,
    Radius,
    UiScale,
    FontSize,
}

[Flags]
public enum ButtonStyle : uint
{
    /// <summary>
    /// Members are single bits (1, 2, 4, 8) and combine with |; for example Primary | Fill is 9,
    /// and Default (0) sets no style bits.
    /// </summary>
    Default = 0,
    Primary = VelletorConstants.VELLETOR_UI_BUTTON_PRIMARY,
    Quiet = VelletorConstants.VELLETOR_UI_BUTTON_QUIET,
    Danger = VelletorConstants.VELLETOR_UI_BUTTON_DANGER,
    Fill = VelletorConstants.VELLETOR_UI_BUTTON_FILL,
}

[Flags]
public enum TreeFlags : uint
{
    None = 0,
    Leaf = VelletorConstants.VELLETOR_UI_TREE_LEAF,
    Selected = VelletorConstants.VELLETOR_UI_TREE_SELECTED,
    DefaultOpen = VelletorConstants.VELLETOR_UI_TREE_DEFAULT_OPEN,
}

[Flags]
public enum TableFlags : uint
{
    None = 0,
    Borders = VelletorConstants.VELLETOR_UI_TABLE_BORDERS,
    RowBackground = VelletorConstants.VELLETOR_UI_TABLE_ROW_BACKGROUND,
    Resizable = VelletorConstants.VELLETOR_UI_TABLE_RESIZABLE,
}

[Flags]
public enum InputFlags : uint
{
    None = 0,
    ReadOnly = VelletorConstants.VELLETOR_UI_INPUT_READ_ONLY,
    Password = VelletorConstants.VELLETOR_UI_INPUT_PASSWORD,
}

/// <summary>A placement in a scene, with rotation as Euler angles in degrees.</summary>
public struct Transform
{
    public Vector3 Position;
    public Vector3 RotationDegrees;
    public Vector3 Scale;
}
