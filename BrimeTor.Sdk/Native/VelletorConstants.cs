/*
 * Holds the numbers and strings shared with the native engine interface, grouped by what they
 * describe. Status codes put success at 0 and failures at negative values from -1 down to -11. The
 * field, component, button, tree, table, input, mouse and modifier groups use distinct powers of
 * two, so their members combine with bitwise OR. Panel categories and slots, update phases and
 * path kinds are consecutive values starting at 0. The enums in BrimeTor.Sdk.cs take their values
 * from here, so changing a number here changes what those enums send across.
 */
namespace BrimeTor.Native;

public static class VelletorConstants
{
    public const uint VELLETOR_SDK_VERSION_MAJOR = 2;
    public const uint VELLETOR_SDK_VERSION_MINOR = 2;
    public const uint VELLETOR_SDK_VERSION_PATCH = 0;

    /// <summary>
    /// These symbol names are plain strings matched as exact text, so any change in spelling or
    /// case names a different symbol.
    /// </summary>
    public const string VELLETOR_PLUGIN_GET_MODULE_INFO_SYMBOL = "VelletorPlugin_GetModuleInfo";
    public const string VELLETOR_PLUGIN_START_SYMBOL = "VelletorPlugin_Start";

    /// <summary>
    /// The Result enum has one member for each of these twelve codes, so a new code here needs a
    /// matching Result member before the SDK can name it.
    /// </summary>
    public const int VELLETOR_OK = 0;
    public const int VELLETOR_E_FAILED = -1;
    public const int VELLETOR_E_INVALID_ARGUMENT = -2;
    public const int VELLETOR_E_NOT_FOUND = -3;
    public const int VELLETOR_E_EXISTS = -4;
    public const int VELLETOR_E_DENIED = -5;
    public const int VELLETOR_E_UNSUPPORTED = -6;
    public const int VELLETOR_E_WRONG_THREAD = -7;
    public const int VELLETOR_E_STATE = -8;
    public const int VELLETOR_E_BUFFER_TOO_SMALL = -9;
    public const int VELLETOR_E_CANCELLED = -10;
    public const int VELLETOR_E_LIMIT = -11;

    public const uint VELLETOR_TARGET_EDITOR = 1;
    public const uint VELLETOR_TARGET_RUNTIME = 2;

    public const int VELLETOR_SEVERITY_INFO = 0;
    public const int VELLETOR_SEVERITY_WARNING = 1;
    public const int VELLETOR_SEVERITY_ERROR = 2;
    public const int VELLETOR_SEVERITY_SUCCESS = 3;

    public const int VELLETOR_PATH_PLUGIN = 0;
    public const int VELLETOR_PATH_PROJECT = 1;
    public const int VELLETOR_PATH_CONTENT = 2;
    public const int VELLETOR_PATH_PLUGIN_DATA = 3;

    /// <summary>
    /// Single bits up to 32; a field that is both hidden and read-only carries 1 | 2 = 3.
    /// </summary>
    public const uint VELLETOR_FIELD_HIDDEN = 1;
    public const uint VELLETOR_FIELD_READ_ONLY = 2;
    public const uint VELLETOR_FIELD_COLOR = 4;
    public const uint VELLETOR_FIELD_DEGREES = 8;
    public const uint VELLETOR_FIELD_RUNTIME_ONLY = 16;
    public const uint VELLETOR_FIELD_ENTITY_REFERENCE = 32;

    public const uint VELLETOR_COMPONENT_NOT_ADDABLE = 1;
    public const uint VELLETOR_COMPONENT_NOT_SAVED = 2;

    public const uint VELLETOR_COMPONENT_INFO_IDENTITY = 1;
    public const uint VELLETOR_COMPONENT_INFO_ADDABLE = 2;
    public const uint VELLETOR_COMPONENT_INFO_PLUGIN = 4;

    public const uint VELLETOR_UI_BUTTON_PRIMARY = 1;
    public const uint VELLETOR_UI_BUTTON_QUIET = 2;
    public const uint VELLETOR_UI_BUTTON_DANGER = 4;
    public const uint VELLETOR_UI_BUTTON_FILL = 8;

    public const uint VELLETOR_UI_SECTION_DEFAULT_OPEN = 1;

    public const uint VELLETOR_UI_TREE_LEAF = 1;
    public const uint VELLETOR_UI_TREE_SELECTED = 2;
    public const uint VELLETOR_UI_TREE_DEFAULT_OPEN = 4;

    public const uint VELLETOR_UI_TABLE_BORDERS = 1;
    public const uint VELLETOR_UI_TABLE_ROW_BACKGROUND = 2;
    public const uint VELLETOR_UI_TABLE_RESIZABLE = 4;

    public const uint VELLETOR_UI_INPUT_READ_ONLY = 1;
    public const uint VELLETOR_UI_INPUT_PASSWORD = 2;

    public const uint VELLETOR_PANEL_CATEGORY_AUTHORING = 0;
    public const uint VELLETOR_PANEL_CATEGORY_WORLD = 1;
    public const uint VELLETOR_PANEL_CATEGORY_RUNTIME = 2;
    public const uint VELLETOR_PANEL_CATEGORY_DIAGNOSTICS = 3;

    public const uint VELLETOR_PANEL_SLOT_FLOATING = 0;
    public const uint VELLETOR_PANEL_SLOT_RIGHT = 1;
    public const uint VELLETOR_PANEL_SLOT_BOTTOM = 2;
    public const uint VELLETOR_PANEL_SLOT_LEFT = 3;

    /// <summary>
    /// Mouse buttons and modifier keys are separate masks; with Ctrl and Shift both held, the
    /// modifier value is 1 | 2 = 3.
    /// </summary>
    public const uint VELLETOR_MOUSE_LEFT = 1;
    public const uint VELLETOR_MOUSE_RIGHT = 2;
    public const uint VELLETOR_MOUSE_MIDDLE = 4;

    public const uint VELLETOR_MODIFIER_CTRL = 1;
    public const uint VELLETOR_MODIFIER_SHIFT = 2;
    public const uint VELLETOR_MODIFIER_ALT = 4;

    public const uint VELLETOR_PHASE_PRE_UPDATE = 0;
    public const uint VELLETOR_PHASE_FIXED_UPDATE = 1;
    public const uint VELLETOR_PHASE_UPDATE = 2;
    public const uint VELLETOR_PHASE_LATE_UPDATE = 3;
    public const uint VELLETOR_PHASE_POST_UPDATE = 4;
}
