/*
 * Declares the blittable structs, enums and unmanaged function-pointer tables through which
 * managed plugin code and a native host exchange data, with each field placed at the offset the
 * native side expects. A VelletorHost holds pointers to per-area API tables, and every entry in
 * those tables is a Cdecl function pointer whose first argument is an nint. In the other
 * direction, plugin code fills callback structs that carry a userData pointer and Cdecl pointers
 * whose first parameter is a void*, then passes them to the Register, Submit and similar entries.
 * Many structs begin with structSize and carry reserved fields that fix padding. Strings cross as
 * byte pointers, and entities and returned handles cross as ulong.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BrimeTor.Native;

/// <summary>
/// Three 32-bit parts with no padding, 12 bytes in all. It is embedded by value in VelletorHost and
/// VelletorModuleInfo, so resizing it moves every later field of both structs.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VelletorVersion
{
    public uint major;
    public uint minor;
    public uint patch;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorGuid
{
    /// <summary>
    /// The fixed buffer keeps all 16 bytes inline, so the struct is exactly 16 bytes and can be
    /// copied or pointed to without a separate array. Indexing it needs an unsafe context, and only
    /// indexes 0 to 15 lie inside the struct.
    /// </summary>
    public fixed byte bytes[16];
}

[StructLayout(LayoutKind.Sequential)]
public struct VelletorStringView
{
    /// <summary>
    /// This is a raw pointer that the garbage collector does not track. If it refers to managed
    /// memory, that memory must stay pinned for as long as the view can be read.
    /// </summary>
    public unsafe byte* data;
    public uint length;
    /// <summary>
    /// In a 64-bit process the 8-byte pointer plus length and reserved make the view 16 bytes. That
    /// matches VelletorGuid and the four-float vector, so none of them enlarges the union.
    /// </summary>
    public uint reserved;
}

public enum VelletorValueType : int
{
    /// <summary>
    /// Values run from 0 for NONE to 9 for ENTITY in declaration order. VelletorValue.type is a
    /// uint, so these are cast when stored or compared, and inserting a member renumbers every
    /// later one.
    /// </summary>
    VELLETOR_VALUE_NONE,
    VELLETOR_VALUE_BOOL,
    VELLETOR_VALUE_INT,
    VELLETOR_VALUE_FLOAT,
    VELLETOR_VALUE_VEC2,
    VELLETOR_VALUE_VEC3,
    VELLETOR_VALUE_VEC4,
    VELLETOR_VALUE_STRING,
    VELLETOR_VALUE_GUID,
    VELLETOR_VALUE_ENTITY
}

/// <summary>
/// Every member starts at offset 0, so the union is as large as its largest members, 16 bytes, with
/// 8-byte alignment. Only the member that matches the owning value's tag holds meaningful data;
/// reading another member reinterprets the same bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct VelletorValueUnion
{
    /// <summary>
    /// The boolean member is a 4-byte int, so writing it leaves bytes 4 to 15 holding whatever the
    /// union held before.
    /// </summary>
    [FieldOffset(0)] public int boolean;
    [FieldOffset(0)] public long integer;
    [FieldOffset(0)] public double number;
    /// <summary>
    /// Four floats take 16 bytes. Writing fewer elements leaves the rest unchanged, so start from a
    /// zeroed value if those bytes matter.
    /// </summary>
    [FieldOffset(0)] public fixed float vector[4];
    [FieldOffset(0)] public VelletorStringView @string;
    [FieldOffset(0)] public VelletorGuid guid;
    [FieldOffset(0)] public ulong entity;
}

[StructLayout(LayoutKind.Sequential)]
public struct VelletorValue
{
    /// <summary>
    /// The tag holds a VelletorValueType number as a uint. The reserved field then keeps the union
    /// at offset 8, its natural alignment, for a 24-byte struct.
    /// </summary>
    public uint type;
    public uint reserved;
    public VelletorValueUnion @as;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorHost
{
    /// <summary>
    /// Offsets on 64-bit: sdkVersion fills bytes 8 to 19, four padding bytes put context at 24, and
    /// the nine API pointers run from 32 to 96, so the struct ends at 104.
    /// </summary>
    public uint structSize;
    public uint target;
    public VelletorVersion sdkVersion;
    public nint context;
    /// <summary>
    /// Nothing in the struct says whether a given table pointer is set, so check for null before
    /// dereferencing one.
    /// </summary>
    public VelletorCoreApi* core;
    public VelletorSceneApi* scene;
    public VelletorAssetApi* assets;
    public VelletorRuntimeApi* runtime;
    public VelletorEditorApi* editor;
    public VelletorUiApi* ui;
    public VelletorTaskApi* tasks;
    public VelletorNetApi* net;
    public VelletorViewportApi* viewport;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorModuleInfo
{
    public uint structSize;
    public uint targets;
    public VelletorVersion sdkVersion;
    /// <summary>
    /// The native side reads these byte pointers directly. Whatever buffer they point to must
    /// outlive every such read, which a managed string does not ensure on its own.
    /// </summary>
    public byte* pluginId;
    public byte* pluginVersion;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorPluginCallbacks
{
    public uint structSize;
    public uint reserved;
    /// <summary>
    /// userData is opaque here; its type matches the void* first parameter of every callback below.
    /// </summary>
    public void* userData;
    /// <summary>
    /// Taking a method's address with &amp; for these slots requires a static method marked
    /// UnmanagedCallersOnly with the Cdecl convention. An exception that leaves such a method ends
    /// the process, so each callback body needs its own catch.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, void> OnUnload;
    public delegate* unmanaged[Cdecl]<void*, nint, void> OnWorldStarted;
    public delegate* unmanaged[Cdecl]<void*, nint, void> OnWorldStopping;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorLogEntry
{
    public uint structSize;
    public int severity;
    /// <summary>
    /// The two 4-byte fields before sequence put it at offset 8 with no padding, and the three
    /// string pointers follow at 16, 24 and 32, giving 40 bytes.
    /// </summary>
    public ulong sequence;
    public byte* category;
    public byte* message;
    public byte* timestamp;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorLogVisitor
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    /// <summary>
    /// Visit gets the entry by pointer. Copying the entry's byte pointers does not copy the text
    /// they refer to.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, VelletorLogEntry*, void> Visit;
}

public enum VelletorThemeColor : int
{
    /// <summary>
    /// Positions run from 0 (TEXT) to 13 (BORDER). As an int enum it has the width of the int
    /// argument that VelletorUiApi.ThemeColor takes, so reordering members changes which index each
    /// name yields.
    /// </summary>
    VELLETOR_COLOR_TEXT,
    VELLETOR_COLOR_TEXT_SECONDARY,
    VELLETOR_COLOR_TEXT_DISABLED,
    VELLETOR_COLOR_ACCENT,
    VELLETOR_COLOR_SUCCESS,
    VELLETOR_COLOR_WARNING,
    VELLETOR_COLOR_ERROR,
    VELLETOR_COLOR_INFO,
    VELLETOR_COLOR_AXIS_X,
    VELLETOR_COLOR_AXIS_Y,
    VELLETOR_COLOR_AXIS_Z,
    VELLETOR_COLOR_HIGHLIGHT,
    VELLETOR_COLOR_SURFACE,
    VELLETOR_COLOR_BORDER,
}

public enum VelletorThemeMetric : int
{
    /// <summary>
    /// Positions run from 0 (SPACING_XS) to 7 (FONT_SIZE), the width of the int argument of
    /// VelletorUiApi.ThemeMetric, which returns a float.
    /// </summary>
    VELLETOR_METRIC_SPACING_XS,
    VELLETOR_METRIC_SPACING_SM,
    VELLETOR_METRIC_SPACING_MD,
    VELLETOR_METRIC_SPACING_LG,
    VELLETOR_METRIC_SPACING_XL,
    VELLETOR_METRIC_RADIUS,
    VELLETOR_METRIC_UI_SCALE,
    VELLETOR_METRIC_FONT_SIZE,
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorUiApi
{
    /// <summary>
    /// Entries are read by position. Inserting or removing a pointer shifts every later slot by 8
    /// bytes on 64-bit, so the order must track the native table exactly.
    /// </summary>
    public uint structSize;
    public uint reserved;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> Text;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> TextWrapped;
    public delegate* unmanaged[Cdecl]<nint, int, byte*, void> TextColored;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> Heading;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> Icon;
    public delegate* unmanaged[Cdecl]<nint, byte*, uint, int> Button;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, byte*, int> IconButton;
    /// <summary>
    /// Checkbox, InputInt, InputFloat, SliderFloat, DragFloat3 and ColorEdit4 take the edited value
    /// by pointer. A value that lives on the managed heap must be pinned, or copied to a local,
    /// before its address is passed.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, byte*, int*, int> Checkbox;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, uint, uint, int> InputText;
    public delegate* unmanaged[Cdecl]<nint, byte*, int*, int> InputInt;
    public delegate* unmanaged[Cdecl]<nint, byte*, float*, int> InputFloat;
    public delegate* unmanaged[Cdecl]<nint, byte*, float*, float, float, int> SliderFloat;
    public delegate* unmanaged[Cdecl]<nint, byte*, float*, float, int> DragFloat3;
    /// <summary>
    /// The item strings cross as a byte** array beside a uint. Each element pointer must remain
    /// valid for the whole call.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, byte*, int*, byte**, uint, int> Combo;
    public delegate* unmanaged[Cdecl]<nint, byte*, int, int> Selectable;
    public delegate* unmanaged[Cdecl]<nint, void> SameLine;
    public delegate* unmanaged[Cdecl]<nint, void> Spacing;
    public delegate* unmanaged[Cdecl]<nint, void> Separator;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> SeparatorText;
    public delegate* unmanaged[Cdecl]<nint, void> Indent;
    public delegate* unmanaged[Cdecl]<nint, void> Unindent;
    public delegate* unmanaged[Cdecl]<nint, float, void> SetNextItemWidth;
    public delegate* unmanaged[Cdecl]<nint, float> AvailableWidth;
    public delegate* unmanaged[Cdecl]<nint, int, void> BeginDisabled;
    public delegate* unmanaged[Cdecl]<nint, void> EndDisabled;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> PushId;
    public delegate* unmanaged[Cdecl]<nint, void> PopId;
    public delegate* unmanaged[Cdecl]<nint, byte*, uint, int> BeginSection;
    public delegate* unmanaged[Cdecl]<nint, void> EndSection;
    public delegate* unmanaged[Cdecl]<nint, byte*, uint, uint, int> BeginTable;
    public delegate* unmanaged[Cdecl]<nint, byte*, float, void> TableSetupColumn;
    public delegate* unmanaged[Cdecl]<nint, void> TableHeadersRow;
    public delegate* unmanaged[Cdecl]<nint, void> TableNextRow;
    public delegate* unmanaged[Cdecl]<nint, int> TableNextColumn;
    public delegate* unmanaged[Cdecl]<nint, void> EndTable;
    public delegate* unmanaged[Cdecl]<nint, byte*, uint, int> TreeNode;
    public delegate* unmanaged[Cdecl]<nint, void> TreePop;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> Tooltip;
    public delegate* unmanaged[Cdecl]<nint, int> IsItemHovered;
    public delegate* unmanaged[Cdecl]<nint, int> IsItemClicked;
    public delegate* unmanaged[Cdecl]<nint, int, uint> ThemeColor;
    public delegate* unmanaged[Cdecl]<nint, int, float> ThemeMetric;
    public delegate* unmanaged[Cdecl]<nint, float, byte*, void> ProgressBar;
    public delegate* unmanaged[Cdecl]<nint, byte*, float*, int> ColorEdit4;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorTransform
{
    /// <summary>
    /// Three inline float[3] buffers give 36 contiguous bytes: position at 0, rotationDegrees at 12
    /// and scale at 24.
    /// </summary>
    public fixed float position[3];
    public fixed float rotationDegrees[3];
    public fixed float scale[3];
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorFieldDesc
{
    /// <summary>
    /// On 64-bit the offsets are name 0, displayName 8, tooltip 16, type 24, flags 28, defaultValue
    /// 32 to 56, minimum 56, maximum 60, hasRange 64 and reserved 68, for 72 bytes. hasRange is an
    /// int rather than a C# bool, so it stays 4 bytes.
    /// </summary>
    public byte* name;
    public byte* displayName;
    public byte* tooltip;
    public uint type;
    public uint flags;
    public VelletorValue defaultValue;
    public float minimum;
    public float maximum;
    public int hasRange;
    public uint reserved;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorFieldInfo
{
    /// <summary>
    /// Unlike VelletorFieldDesc, the four 4-byte fields come first here. That puts path at 16 and
    /// minimum and maximum at 40 and 44, for 48 bytes, so the two structs are not interchangeable.
    /// </summary>
    public uint structSize;
    public uint type;
    public uint flags;
    public int hasRange;
    public byte* path;
    public byte* displayName;
    public byte* tooltip;
    public float minimum;
    public float maximum;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorSceneApi
{
    public uint structSize;
    public uint reserved;
    public delegate* unmanaged[Cdecl]<nint, byte*, ulong> FindComponentType;
    /// <summary>
    /// From here through QueryEntities each entry takes a second nint. It has the type of
    /// VelletorTickArgs.world and of what VelletorEditorApi.DocumentWorld returns; the
    /// component-type entries after QueryEntities omit it.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, nint, uint> EntityCount;
    public delegate* unmanaged[Cdecl]<nint, nint, uint, ulong> EntityAt;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, int> IsAlive;

    public delegate* unmanaged[Cdecl]<nint, nint, byte*, ulong> FindByName;
    public delegate* unmanaged[Cdecl]<nint, nint, VelletorGuid*, ulong> FindByGuid;
    /// <summary>
    /// The new ulong is written through the pointer, so the int result is separate from the handle
    /// and the pointer must reference writable storage.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, nint, byte*, ulong, ulong*, int> CreateEntity;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, int> DestroyEntity;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, byte*> GetName;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, byte*, int> SetName;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, VelletorGuid*, int> GetGuid;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong> GetParent;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong, int> SetParent;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, VelletorTransform*, int> GetTransform;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, VelletorTransform*, int> SetTransform;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong, int> HasComponent;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong, int> AddComponent;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong, int> RemoveComponent;

    /// <summary>
    /// Both entries pass a VelletorValue by pointer. Set its type tag before filling the union, and
    /// read the tag before reading the union back.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong, byte*, VelletorValue*, int> GetField;
    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong, byte*, VelletorValue*, int> SetField;

    public delegate* unmanaged[Cdecl]<nint, nint, ulong, ulong*, uint, uint> QueryEntities;
    public delegate* unmanaged[Cdecl]<nint, uint> ComponentTypeCount;
    public delegate* unmanaged[Cdecl]<nint, uint, ulong> ComponentTypeAt;
    public delegate* unmanaged[Cdecl]<nint, ulong, VelletorComponentTypeInfo*, int> GetComponentTypeInfo;
    public delegate* unmanaged[Cdecl]<nint, ulong, uint> FieldCount;
    public delegate* unmanaged[Cdecl]<nint, ulong, uint, VelletorFieldInfo*, int> GetFieldInfo;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorSystemDesc
{
    /// <summary>
    /// On 64-bit the offsets are name 8, reads 16, readCount 24, writeCount 28 and writes 32, for
    /// 40 bytes. Moving writeCount next to writes would change these offsets.
    /// </summary>
    public uint structSize;
    public uint phase;
    public byte* name;
    public byte** reads;
    public uint readCount;
    public uint writeCount;
    public byte** writes;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorTickArgs
{
    /// <summary>
    /// world sits at offset 8, and reserved after deltaSeconds places simulationTimeSeconds at 24,
    /// aligned for a double, giving 32 bytes.
    /// </summary>
    public uint structSize;
    public uint phase;
    public nint world;
    public float deltaSeconds;
    public float reserved;
    public double simulationTimeSeconds;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorSystemCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    public delegate* unmanaged[Cdecl]<void*, VelletorTickArgs*, void> Tick;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorRuntimeApi
{
    public uint structSize;
    public uint reserved;
    public delegate* unmanaged[Cdecl]<nint, VelletorSystemDesc*, VelletorSystemCallbacks*, ulong*, int> RegisterSystem;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorTaskDesc
{
    public uint structSize;
    public uint reserved;
    public byte* name;
    public byte* lane;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorTaskJob
{
    public uint structSize;
    public uint reserved;
    /// <summary>
    /// VelletorTaskCallbacks.Run receives this struct by pointer. Every function pointer in it
    /// takes a void* first, the type of jobContext.
    /// </summary>
    public void* jobContext;
    public delegate* unmanaged[Cdecl]<void*, int> IsCancelled;
    public delegate* unmanaged[Cdecl]<void*, float, byte*, void> Report;
    public delegate* unmanaged[Cdecl]<void*, byte*, void> Fail;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorTaskCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    /// <summary>
    /// Run and Complete both exchange an int with the other side, and Release takes only userData.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, VelletorTaskJob*, int> Run;
    public delegate* unmanaged[Cdecl]<void*, int, byte*, void> Complete;
    public delegate* unmanaged[Cdecl]<void*, void> Release;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorTaskApi
{
    public uint structSize;
    public uint reserved;
    public delegate* unmanaged[Cdecl]<nint, VelletorTaskDesc*, VelletorTaskCallbacks*, ulong*, int> Submit;
    public delegate* unmanaged[Cdecl]<nint, ulong, int> Cancel;
    /// <summary>
    /// Post takes a Cdecl pointer of the same shape as OnUnload (void* in, nothing out) plus a
    /// void*.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, delegate* unmanaged[Cdecl]<void*, void>, void*, int> Post;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorDrawCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    public delegate* unmanaged[Cdecl]<void*, VelletorDrawArgs*, void> Draw;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorPanelDesc
{
    public uint structSize;
    /// <summary>
    /// openByDefault is a 4-byte int beside structSize, so id starts at 8, and category and slot
    /// land at 32 and 36 in a 40-byte struct.
    /// </summary>
    public int openByDefault;
    public byte* id;
    public byte* title;
    public byte* icon;
    public uint category;
    public uint slot;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorSettingsPageDesc
{
    public uint structSize;
    public uint reserved;
    public byte* id;
    public byte* title;
    public byte* description;
    public byte* keywords;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorFileJob
{
    public uint structSize;
    public uint reserved;
    public byte* sourcePath;
    public byte* outputPath;
    /// <summary>
    /// As with VelletorTaskJob, each function pointer below takes a void* first, matching
    /// jobContext. The two path pointers precede it at 8 and 16.
    /// </summary>
    public void* jobContext;
    public delegate* unmanaged[Cdecl]<void*, int> IsCancelled;
    public delegate* unmanaged[Cdecl]<void*, float, void> SetProgress;
    public delegate* unmanaged[Cdecl]<void*, byte*, void> Warning;
    public delegate* unmanaged[Cdecl]<void*, byte*, void> Error;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorFileJobCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    public delegate* unmanaged[Cdecl]<void*, VelletorFileJob*, int> Run;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorImporterDesc
{
    public uint structSize;
    public uint reserved;
    public byte* id;
    public byte* displayName;
    public byte* extensions;
    public byte* outputExtension;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorExporterDesc
{
    public uint structSize;
    public uint reserved;
    public byte* id;
    public byte* displayName;
    public byte* sourceExtensions;
    public byte* outputExtension;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorOperationCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    public delegate* unmanaged[Cdecl]<void*, float, byte*, void> Progress;
    /// <summary>
    /// Complete passes an int and two byte pointers to the callback, and Release takes only
    /// userData.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, int, byte*, byte*, void> Complete;
    public delegate* unmanaged[Cdecl]<void*, void> Release;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorViewportInput
{
    /// <summary>
    /// Every field is 4 bytes, so nothing is padded: rayOrigin sits at 24, rayDirection at 36,
    /// buttonsDown at 48, modifiers at 60 and wheel at 64, for 72 bytes.
    /// </summary>
    public uint structSize;
    public int hovered;
    public float mouseX;
    public float mouseY;
    public float viewportWidth;
    public float viewportHeight;
    public fixed float rayOrigin[3];
    public fixed float rayDirection[3];
    public uint buttonsDown;
    public uint buttonsPressed;
    public uint buttonsReleased;
    public uint modifiers;
    public float wheel;
    public uint reserved;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorViewportToolCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    public delegate* unmanaged[Cdecl]<void*, int, void> OnActivate;
    /// <summary>
    /// OnInput returns an int to the caller, unlike OnActivate and Draw, which return nothing.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, VelletorViewportInput*, int> OnInput;
    public delegate* unmanaged[Cdecl]<void*, VelletorDrawArgs*, void> Draw;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorViewportToolDesc
{
    public uint structSize;
    public int alwaysDraw;
    public byte* id;
    public byte* label;
    public byte* icon;
    public byte* tooltip;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorViewportApi
{
    public uint structSize;
    public uint reserved;
    public delegate* unmanaged[Cdecl]<nint, VelletorViewportToolDesc*, VelletorViewportToolCallbacks*, ulong*, int> RegisterTool;
    public delegate* unmanaged[Cdecl]<nint, byte*, int> ActivateTool;
    public delegate* unmanaged[Cdecl]<nint, VelletorCameraInfo*, int> GetCamera;
    public delegate* unmanaged[Cdecl]<nint, float*, float*, int> WorldToScreen;
    /// <summary>
    /// Positions go in as float* and colors as uint, the same width as the value
    /// VelletorUiApi.ThemeColor returns. Each pointer must reference enough consecutive floats for
    /// the call.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, float*, float*, uint, float, void> DrawLine;
    public delegate* unmanaged[Cdecl]<nint, float*, float*, float, uint, float, void> DrawCircle;
    public delegate* unmanaged[Cdecl]<nint, float*, float*, uint, float, void> DrawBox;
    public delegate* unmanaged[Cdecl]<nint, float*, float, uint, void> DrawPoint;
    public delegate* unmanaged[Cdecl]<nint, float*, byte*, uint, void> DrawLabel;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorServiceCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    /// <summary>
    /// Tick receives userData and a float. Its shape differs from the system Tick, which receives
    /// VelletorTickArgs.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, float, void> Tick;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorEditorApi
{
    public uint structSize;
    public uint reserved;
    /// <summary>
    /// Every Register entry writes a ulong through its last pointer parameter, and most of them
    /// take a descriptor struct. The byte pointers in those descriptors must stay valid for as long
    /// as the host may read them.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, VelletorCommandDesc*, VelletorCommandCallbacks*, ulong*, int> RegisterCommand;
    public delegate* unmanaged[Cdecl]<nint, VelletorPanelDesc*, VelletorDrawCallbacks*, ulong*, int> RegisterPanel;
    public delegate* unmanaged[Cdecl]<nint, VelletorSettingsPageDesc*, VelletorDrawCallbacks*, ulong*, int> RegisterSettingsPage;
    public delegate* unmanaged[Cdecl]<nint, VelletorImporterDesc*, VelletorFileJobCallbacks*, ulong*, int> RegisterImporter;
    public delegate* unmanaged[Cdecl]<nint, VelletorExporterDesc*, VelletorFileJobCallbacks*, ulong*, int> RegisterExporter;
    public delegate* unmanaged[Cdecl]<nint, VelletorAssetTypeDesc*, VelletorAssetTypeCallbacks*, ulong*, int> RegisterAssetType;
    public delegate* unmanaged[Cdecl]<nint, byte*, VelletorServiceCallbacks*, ulong*, int> RegisterService;
    public delegate* unmanaged[Cdecl]<nint, byte*, VelletorAutomationCallbacks*, ulong*, int> RegisterAutomationStep;
    public delegate* unmanaged[Cdecl]<nint, byte*, int> ExecuteCommand;
    public delegate* unmanaged[Cdecl]<nint, int, byte*, byte*, void> Notify;
    public delegate* unmanaged[Cdecl]<nint, nint> DocumentWorld;
    public delegate* unmanaged[Cdecl]<nint, int> IsPlaying;
    public delegate* unmanaged[Cdecl]<nint, uint> SelectionCount;
    public delegate* unmanaged[Cdecl]<nint, uint, ulong> SelectionAt;
    public delegate* unmanaged[Cdecl]<nint, ulong*, uint, int> SetSelection;
    public delegate* unmanaged[Cdecl]<nint, byte*, int> BeginTransaction;
    public delegate* unmanaged[Cdecl]<nint, int> EndTransaction;
    public delegate* unmanaged[Cdecl]<nint, byte*, int, int> SetPanelOpen;
    public delegate* unmanaged[Cdecl]<nint, byte*, int> MarkAssetDirty;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, byte*, int> ExportFile;
    public delegate* unmanaged[Cdecl]<nint, int> Undo;
    public delegate* unmanaged[Cdecl]<nint, int> Redo;
    public delegate* unmanaged[Cdecl]<nint, int, byte*> HistoryLabel;
    public delegate* unmanaged[Cdecl]<nint, byte*, ulong, ulong*, int> InstantiatePrefab;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, VelletorOperationCallbacks*, ulong*, int> StartOperation;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct VelletorNetApi
{
    public uint structSize;
    public uint reserved;
    /// <summary>
    /// OpenListener takes a ushort port (0 to 65535) and writes a ulong through its pointer, as
    /// Accept also does.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, ushort, ulong*, int> OpenListener;
    public delegate* unmanaged[Cdecl]<nint, ulong, ushort> ListenerPort;
    public delegate* unmanaged[Cdecl]<nint, ulong, byte*> ListenerAddress;
    public delegate* unmanaged[Cdecl]<nint, ulong, ulong*, int> Accept;
    /// <summary>
    /// Buffers pass as void* with a nuint length, the width of a C size_t. The signed long result
    /// can hold values that the unsigned length cannot.
    /// </summary>
    public delegate* unmanaged[Cdecl]<nint, ulong, void*, nuint, long> Receive;
    public delegate* unmanaged[Cdecl]<nint, ulong, void*, nuint, long> Send;
    public delegate* unmanaged[Cdecl]<nint, ulong, int> Close;
}
