/*
 * Reports the managed size of each native struct by name so it can be compared with the size the
 * native side reports. StructNames lists the names, and SizeOf maps each name to sizeof of the
 * struct with that name, returning -1 for any other string. Walking StructNames and calling SizeOf
 * on each entry gives one managed size per struct. The array and the switch spell every name the
 * same way and in the same order, so a struct added to one needs an entry in the other. The class
 * is unsafe because sizeof on a user-defined struct is allowed only in an unsafe context.
 */
using System.Runtime.InteropServices;

namespace BrimeTor.Native;

/// <summary>
/// Every native struct the managed side declares, by name, with its managed size so it can
/// be compared against the size the native side reports.
/// </summary>
public static unsafe class VelletorNativeLayout
{
    /// <summary>
    /// Each name here has a SizeOf arm with identical spelling, so SizeOf never returns -1 for an
    /// entry of this array; the match is exact and case-sensitive, so "velletorhost" gives -1.
    /// Sizes from sizeof depend on pointer width for structs holding pointers: VelletorByteSink has
    /// a void* and a function pointer, so SizeOf returns 16 in a 64-bit process and 8 in a 32-bit
    /// one. VelletorDrawArgs, one uint and three floats, is 16 bytes in both.
    /// </summary>
    public static readonly string[] StructNames = new[]
    {
        "VelletorVersion", "VelletorGuid", "VelletorTransform", "VelletorStringView",
        "VelletorValue",
        "VelletorModuleInfo", "VelletorPluginCallbacks",
        "VelletorFieldDesc", "VelletorComponentTypeDesc", "VelletorLogEntry", "VelletorLogVisitor", "VelletorCoreApi",
        "VelletorComponentTypeInfo", "VelletorFieldInfo", "VelletorSceneApi",
        "VelletorTaskJob", "VelletorTaskDesc", "VelletorTaskCallbacks", "VelletorTaskApi",
        "VelletorUiApi",
        "VelletorCommandDesc", "VelletorCommandCallbacks", "VelletorPanelDesc", "VelletorDrawArgs", "VelletorDrawCallbacks", "VelletorSettingsPageDesc",
        "VelletorFileJob", "VelletorImporterDesc", "VelletorExporterDesc", "VelletorFileJobCallbacks",
        "VelletorByteSink", "VelletorAssetTypeDesc", "VelletorAssetTypeCallbacks",
        "VelletorServiceCallbacks", "VelletorAutomationJob", "VelletorAutomationCallbacks", "VelletorOperationCallbacks",
        "VelletorEditorApi",
        "VelletorViewportToolDesc", "VelletorViewportInput", "VelletorViewportToolCallbacks", "VelletorCameraInfo", "VelletorViewportApi",
        "VelletorSystemDesc", "VelletorTickArgs", "VelletorSystemCallbacks",
        "VelletorRuntimeApi",
        "VelletorAssetInfo", "VelletorAssetApi",
        "VelletorNetApi",
        "VelletorHost",
    };

    /// <summary>The managed size of the named struct, or -1 for an unknown name.</summary>
    public static int SizeOf(string name) => name switch
    {
        "VelletorVersion" => sizeof(VelletorVersion),
        "VelletorGuid" => sizeof(VelletorGuid),
        "VelletorTransform" => sizeof(VelletorTransform),
        "VelletorStringView" => sizeof(VelletorStringView),
        "VelletorValue" => sizeof(VelletorValue),
        "VelletorModuleInfo" => sizeof(VelletorModuleInfo),
        "VelletorPluginCallbacks" => sizeof(VelletorPluginCallbacks),
        "VelletorFieldDesc" => sizeof(VelletorFieldDesc),
        "VelletorComponentTypeDesc" => sizeof(VelletorComponentTypeDesc),
        "VelletorLogEntry" => sizeof(VelletorLogEntry),
        "VelletorLogVisitor" => sizeof(VelletorLogVisitor),
        "VelletorCoreApi" => sizeof(VelletorCoreApi),
        "VelletorComponentTypeInfo" => sizeof(VelletorComponentTypeInfo),
        "VelletorFieldInfo" => sizeof(VelletorFieldInfo),
        "VelletorSceneApi" => sizeof(VelletorSceneApi),
        "VelletorTaskJob" => sizeof(VelletorTaskJob),
        "VelletorTaskDesc" => sizeof(VelletorTaskDesc),
        "VelletorTaskCallbacks" => sizeof(VelletorTaskCallbacks),
        "VelletorTaskApi" => sizeof(VelletorTaskApi),
        "VelletorUiApi" => sizeof(VelletorUiApi),
        "VelletorCommandDesc" => sizeof(VelletorCommandDesc),
        "VelletorCommandCallbacks" => sizeof(VelletorCommandCallbacks),
        "VelletorPanelDesc" => sizeof(VelletorPanelDesc),
        "VelletorDrawArgs" => sizeof(VelletorDrawArgs),
        "VelletorDrawCallbacks" => sizeof(VelletorDrawCallbacks),
        "VelletorSettingsPageDesc" => sizeof(VelletorSettingsPageDesc),
        "VelletorFileJob" => sizeof(VelletorFileJob),
        "VelletorImporterDesc" => sizeof(VelletorImporterDesc),
        "VelletorExporterDesc" => sizeof(VelletorExporterDesc),
        "VelletorFileJobCallbacks" => sizeof(VelletorFileJobCallbacks),
        "VelletorByteSink" => sizeof(VelletorByteSink),
        "VelletorAssetTypeDesc" => sizeof(VelletorAssetTypeDesc),
        "VelletorAssetTypeCallbacks" => sizeof(VelletorAssetTypeCallbacks),
        "VelletorServiceCallbacks" => sizeof(VelletorServiceCallbacks),
        "VelletorAutomationJob" => sizeof(VelletorAutomationJob),
        "VelletorAutomationCallbacks" => sizeof(VelletorAutomationCallbacks),
        "VelletorOperationCallbacks" => sizeof(VelletorOperationCallbacks),
        "VelletorEditorApi" => sizeof(VelletorEditorApi),
        "VelletorViewportToolDesc" => sizeof(VelletorViewportToolDesc),
        "VelletorViewportInput" => sizeof(VelletorViewportInput),
        "VelletorViewportToolCallbacks" => sizeof(VelletorViewportToolCallbacks),
        "VelletorCameraInfo" => sizeof(VelletorCameraInfo),
        "VelletorViewportApi" => sizeof(VelletorViewportApi),
        "VelletorSystemDesc" => sizeof(VelletorSystemDesc),
        "VelletorTickArgs" => sizeof(VelletorTickArgs),
        "VelletorSystemCallbacks" => sizeof(VelletorSystemCallbacks),
        "VelletorRuntimeApi" => sizeof(VelletorRuntimeApi),
        "VelletorAssetInfo" => sizeof(VelletorAssetInfo),
        "VelletorAssetApi" => sizeof(VelletorAssetApi),
        "VelletorNetApi" => sizeof(VelletorNetApi),
        "VelletorHost" => sizeof(VelletorHost),
        _ => -1,
    };
}
