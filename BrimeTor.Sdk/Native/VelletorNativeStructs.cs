/*
 * Declares the managed mirrors of native structs with their fields in the native order. A struct
 * with default layout is laid out sequentially, so reordering fields shifts every later offset.
 * Every struct here except VelletorByteSink opens with a uint structSize. Callback tables pair a
 * userData pointer with Cdecl function pointers whose signatures match the entry points in
 * Trampolines, and API tables hold Cdecl function pointers whose first argument is an nint.
 * VelletorByteSink and VelletorAutomationJob carry a context pointer that is passed back as the
 * first argument of their own function pointers, as WriteSink does with sinkContext.
 */
namespace BrimeTor.Native;

public unsafe struct VelletorAssetApi
{
    public uint structSize;
    /// <summary>
    /// reserved makes the two leading uints fill 8 bytes, so in a 64-bit process the first function
    /// pointer sits at offset 8 with no padding.
    /// </summary>
    public uint reserved;
    public delegate* unmanaged[Cdecl]<nint, byte*, VelletorByteSink*, int> ReadContentFile;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, int> ImportFile;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, void*, nuint, int> CreateAssetFile;
    public delegate* unmanaged[Cdecl]<nint, uint> AssetCount;
    public delegate* unmanaged[Cdecl]<nint, uint, VelletorAssetInfo*, int> GetAssetInfo;
    public delegate* unmanaged[Cdecl]<nint, byte*, void*, nuint, byte*, int> ReplaceContentFile;
}

public unsafe struct VelletorAssetInfo
{
    public uint structSize;
    public uint reserved;
    public VelletorGuid guid;
    public byte* type;
    public byte* path;
    public byte* name;
    public byte* subKey;
}

public unsafe struct VelletorAssetTypeCallbacks
{
    public uint structSize;
    public uint reserved;
    /// <summary>
    /// Passed back as the first argument of each callback below, and read by the Trampolines asset
    /// entry points as a GCHandle pointer.
    /// </summary>
    public void* userData;
    public delegate* unmanaged[Cdecl]<void*, VelletorByteSink*, int> CreateDefault;
    /// <summary>
    /// Parameters line up with Trampolines.AssetLoad: path, content pointer and byte count, then a
    /// summary buffer and its capacity.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, byte*, void*, nuint, byte*, uint, int> Load;
    public delegate* unmanaged[Cdecl]<void*, byte*, int> Open;
    public delegate* unmanaged[Cdecl]<void*, byte*, VelletorByteSink*, int> Save;
}

public unsafe struct VelletorAssetTypeDesc
{
    public uint structSize;
    /// <summary>
    /// Here an int creatable, rather than a reserved uint, fills the 4 bytes beside structSize
    /// before the first pointer.
    /// </summary>
    public int creatable;
    public byte* id;
    public byte* displayName;
    public byte* @extension;
    public byte* icon;
}

public unsafe struct VelletorAutomationCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    public delegate* unmanaged[Cdecl]<void*, byte*, VelletorAutomationJob*, int> Run;
}

public unsafe struct VelletorAutomationJob
{
    public uint structSize;
    public uint reserved;
    public byte* outputFolder;
    public void* jobContext;
    public delegate* unmanaged[Cdecl]<void*, uint, void> Hold;
    public delegate* unmanaged[Cdecl]<void*, byte*, void> Fail;
}

public unsafe struct VelletorByteSink
{
    /// <summary>
    /// No structSize here: just the context and the Write pointer, and WriteSink hands sinkContext
    /// back as Write's first argument.
    /// </summary>
    public void* sinkContext;
    public delegate* unmanaged[Cdecl]<void*, void*, nuint, void> Write;
}

public unsafe struct VelletorCameraInfo
{
    public uint structSize;
    public int orthographic;
    /// <summary>
    /// Fixed buffers keep the floats inline, 3 for position and 16 for viewProjection, so the
    /// struct is 4 + 4 + 12 + 64 + 4 + 4 = 92 bytes.
    /// </summary>
    public fixed float position[3];
    public fixed float viewProjection[16];
    public float viewportWidth;
    public float viewportHeight;
}

public unsafe struct VelletorCommandCallbacks
{
    public uint structSize;
    public uint reserved;
    public void* userData;
    /// <summary>
    /// Execute, IsEnabled and IsChecked match the signatures of Trampolines.CommandExecute,
    /// CommandIsEnabled and CommandIsChecked.
    /// </summary>
    public delegate* unmanaged[Cdecl]<void*, void> Execute;
    public delegate* unmanaged[Cdecl]<void*, int> IsEnabled;
    public delegate* unmanaged[Cdecl]<void*, int> IsChecked;
}

public unsafe struct VelletorCommandDesc
{
    public uint structSize;
    public int toolbar;
    public byte* id;
    public byte* label;
    public byte* category;
    public byte* description;
    public byte* keywords;
    public byte* menu;
    public byte* icon;
    public byte* shortcut;
}

/// <summary>
/// In a 64-bit process this is 64 bytes with no padding: two uints, four string pointers, two
/// uints, the fields pointer at offset 48, then two more uints.
/// </summary>
public unsafe struct VelletorComponentTypeDesc
{
    public uint structSize;
    public uint flags;
    public byte* name;
    public byte* displayName;
    public byte* category;
    public byte* description;
    public uint schemaVersion;
    public uint fieldCount;
    public VelletorFieldDesc* fields;
    public uint fieldDescSize;
    public uint reserved;
}

public unsafe struct VelletorComponentTypeInfo
{
    public uint structSize;
    public uint flags;
    public byte* name;
    public byte* displayName;
    public byte* category;
}

public unsafe struct VelletorCoreApi
{
    public uint structSize;
    public uint reserved;
    public delegate* unmanaged[Cdecl]<nint, int, byte*, void> Log;
    public delegate* unmanaged[Cdecl]<nint, byte*> LastError;
    public delegate* unmanaged[Cdecl]<nint, byte*, void> ReportFailure;
    public delegate* unmanaged[Cdecl]<nint, byte*> PluginId;
    public delegate* unmanaged[Cdecl]<nint, int, byte*> GetPath;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, byte*> GetSetting;
    public delegate* unmanaged[Cdecl]<nint, byte*, byte*, int> SetSetting;
    public delegate* unmanaged[Cdecl]<nint, ulong, int> Unregister;
    public delegate* unmanaged[Cdecl]<nint, VelletorComponentTypeDesc*, ulong*, int> RegisterComponentType;
    public delegate* unmanaged[Cdecl]<nint, int> IsMainThread;
    public delegate* unmanaged[Cdecl]<nint, double> TimeSeconds;
    public delegate* unmanaged[Cdecl]<nint, ulong, uint, VelletorLogVisitor*, ulong> ReadLog;
}

public struct VelletorDrawArgs
{
    /// <summary>
    /// 16 bytes with no pointers; Trampolines.ToolDraw copies deltaSeconds, width and height but
    /// not structSize.
    /// </summary>
    public uint structSize;
    public float deltaSeconds;
    public float width;
    public float height;
}
