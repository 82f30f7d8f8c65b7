/*
 * Connects the managed scripting layer to a table of native function pointers that the engine
 * passes as a single address. Bind first has ValidateTable check the 8-byte header (table size and
 * ABI version) and reject any zero slot. It then casts each slot, in EntryNames order, into a
 * typed unmanaged Cdecl function-pointer field, and finishes with the two bridge slots. Unbind
 * sets the same fields back to null, and IsBound reads only the last bridge field, which both
 * methods set in their final step. Utf8ToString, Utf8ToNullableString and Utf8Argument move text
 * between managed strings and NUL-terminated UTF-8 buffers in each direction.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting;

internal static partial class NativeApi
{
    /// <summary>
    /// ValidateTable compares this against the 32-bit value the engine writes at byte offset 4 of
    /// the table header. A table whose size matches but whose version differs is still rejected, so
    /// this value must change in step with the native table layout.
    /// </summary>
    internal const uint AbiVersion = 2254389814u;

    /// <summary>
    /// Counts the callable slots, indices 0 through 217. The two bridge slots at 218 and 219 are
    /// not included here, which is why every size calculation in this class uses FunctionCount + 2.
    /// </summary>
    internal const int FunctionCount = 218;

    /// <summary>
    /// Holds one name per table slot in slot order: 220 names, with the two bridge names last, so
    /// entryNames[i] names functions[i]. ValidateTable uses the array length to decide how many
    /// slots to check and uses the names only in its error message. A new call needs its name, its
    /// field and its cast in Bind all placed at the same index.
    /// </summary>
    private static readonly string[] EntryNames = new string[]
    {
        "debugLog",
        "entityIsAlive",
        "entityGetName",
        "transformGetPosition",
        "transformSetPosition",
        "transformGetRotation",
        "transformSetRotation",
        "transformGetScale",
        "transformSetScale",
        "transformGetWorldPosition",
        "transformSetWorldPosition",
        "transformGetWorldRotation",
        "transformSetWorldRotation",
        "transformGetWorldScale",
        "transformSetWorldScale",
        "sceneSpawnEntity",
        "sceneDestroyEntity",
        "sceneInstantiatePrefab",
        "physicsRaycast",
        "physicsRaycastAll",
        "physicsRaycastBatch",
        "inputIsKeyDown",
        "inputIsKeyPressed",
        "inputIsKeyReleased",
        "inputIsMouseButtonDown",
        "inputIsMouseButtonPressed",
        "inputIsMouseButtonReleased",
        "inputGetMousePosition",
        "inputGetMouseDelta",
        "inputGetScrollDelta",
        "inputIsActionPressed",
        "inputIsActionHeld",
        "inputIsActionReleased",
        "inputGetAxis",
        "inputGetAxis2D",
        "inputSetContextEnabled",
        "inputGetActionState",
        "inputGetActionAxis",
        "inputGetActionAxis2D",
        "inputIsContextEnabled",
        "inputPushContext",
        "inputPopContext",
        "inputGetGamepadCount",
        "inputIsGamepadConnected",
        "inputIsGamepadButtonDown",
        "inputGetGamepadAxis",
        "inputGetPressedControl",
        "inputGetBindingCount",
        "inputGetBindingControl",
        "inputRebindAction",
        "inputResetBindings",
        "inputSaveBindings",
        "timeGetDeltaTime",
        "timeGetFixedDeltaTime",
        "componentHas",
        "componentGetBool",
        "componentSetBool",
        "componentGetFloat",
        "componentSetFloat",
        "componentGetUInt",
        "componentSetUInt",
        "componentGetULong",
        "componentSetULong",
        "componentGetVector3",
        "componentSetVector3",
        "componentGetString",
        "componentSetString",
        "healthHas",
        "healthGetCurrent",
        "healthGetMax",
        "healthSetCurrent",
        "healthApplyDamage",
        "gameplayLayerHas",
        "gameplayLayerGet",
        "gameplayLayerSet",
        "scriptGetEnabled",
        "scriptSetEnabled",
        "animatorHas",
        "animatorHasParameter",
        "animatorGetBool",
        "animatorSetBool",
        "animatorGetFloat",
        "animatorSetFloat",
        "animatorGetInt",
        "animatorSetInt",
        "animatorSetTrigger",
        "animatorResetTrigger",
        "animatorGetEventCount",
        "animatorGetEventName",
        "animatorEventHasPayload",
        "animatorGetEventPayload",
        "animatorGetEventStringPayload",
        "animatorGetEventFunctionName",
        "uiIsActionClicked",
        "sceneGetParent",
        "sceneSetParent",
        "sceneGetChildCount",
        "sceneGetChild",
        "sceneFindChild",
        "sceneFindAncestorWithComponent",
        "networkGetMode",
        "networkIsConnected",
        "networkGetLocalClientId",
        "networkGetLocalNetId",
        "networkSendMessage",
        "networkGetMessageCount",
        "networkGetMessageSenderClientId",
        "networkGetMessageSenderNetId",
        "networkGetMessageTargetNetId",
        "networkGetMessageName",
        "networkGetMessagePayloadSize",
        "networkReadMessagePayload",
        "networkClearMessages",
        "animatorSetLookAtWeight",
        "uiSetText",
        "uiSetVisible",
        "uiSetProgress",
        "uiSetBackground",
        "uiGetSliderValue",
        "uiGetActionText",
        "uiSetOffset",
        "sceneSetCharacterModel",
        "vfxSpawn",
        "vfxSetEffect",
        "vfxCommand",
        "vfxSetTint",
        "vfxGetState",
        "vfxSetParameter",
        "vfxGetParameter",
        "vfxHasParameter",
        "vfxResetParameter",
        "vfxPollEvent",
        "vfxLastEventPosition",
        "gameHasHost",
        "gameQuit",
        "gameSetCursorCaptured",
        "gameSetInvertLook",
        "gameSetMovementKeys",
        "networkConnect",
        "networkDisconnect",
        "networkGetConnectionState",
        "networkSearchServers",
        "networkGetServerCount",
        "networkGetServerText",
        "networkGetServerNumber",
        "gameSetFullscreen",
        "animatorSetSpineLean",
        "stringIntern",
        "worldGetKind",
        "assetFindByGuid",
        "assetGetGuid",
        "physicsShapeCast",
        "physicsOverlap",
        "audioSetBusVolume",
        "audioGetBusVolume",
        "audioSetBusMuted",
        "audioIsBusMuted",
        "audioSetBusLowPass",
        "audioCreateBus",
        "audioSetDucking",
        "audioClearDucking",
        "saveGameSave",
        "saveGameLoad",
        "saveGameDelete",
        "saveGameAutosave",
        "saveGameListSlots",
        "saveGameGetSlotName",
        "saveGameGetMetadata",
        "navIsReady",
        "navFindPath",
        "navGetPathPoint",
        "navGetPathStatus",
        "navFindNearestPoint",
        "navRaycast",
        "navGetQueryPoint",
        "navGetQueryNormal",
        "navAgentSetDestination",
        "navAgentStop",
        "navAgentGetStatus",
        "navAgentGetVelocity",
        "aiGetActiveTask",
        "aiCompleteTask",
        "aiReportNoise",
        "aiSetBlackboardBool",
        "aiSetBlackboardFloat",
        "aiSetBlackboardVector",
        "aiSetBlackboardString",
        "aiSetBlackboardEntity",
        "aiGetBlackboardBool",
        "aiGetBlackboardFloat",
        "aiGetBlackboardVector",
        "aiGetBlackboardString",
        "aiGetBlackboardEntity",
        "uiGetEventSerial",
        "transformGetInterpolatedWorldPosition",
        "transformGetInterpolatedWorldRotation",
        "timeGetFixedAlpha",
        "sessionGetEventCount",
        "sessionGetEventType",
        "sessionGetEventClient",
        "sessionGetEventText",
        "sessionGetEventFlag",
        "sessionGetPlayerCount",
        "sessionGetPlayerClientId",
        "sessionGetPlayerName",
        "sessionGetPlayerEntity",
        "sessionIsPlayerReady",
        "sessionIsPlayerBot",
        "sessionSetPlayerReady",
        "sessionKickPlayer",
        "sessionTravel",
        "sessionGetMap",
        "sessionGetMatchState",
        "sessionSetMatchState",
        "sessionGetSetting",
        "sessionAddBot",
        "sessionRemoveBot",
        "sessionSetBotInput",
        "bridgePendingErrorFlag",
        "bridgeTakePendingError"
    };

    /// <summary>
    /// Two 32-bit values come before the pointer array: the total table size in bytes at offset 0
    /// and the ABI version at offset 4. Pointer slot 0 therefore starts at table + 8 on both 32-bit
    /// and 64-bit processes.
    /// </summary>
    private const int HeaderSize = 8;

    /// <summary>
    /// Each field below is a raw unmanaged Cdecl function pointer. A call through one jumps
    /// straight into native code with no marshalling, so argument and return types must match the
    /// native declaration exactly. Each field stays null until Bind runs and becomes null again
    /// after Unbind.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<int, byte*, void> debugLog;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> entityIsAlive;
    /// <summary>
    /// Returns a byte pointer rather than a string. Utf8ToString and Utf8ToNullableString read
    /// pointers like this as NUL-terminated UTF-8, stopping at the first zero byte.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> entityGetName;
    /// <summary>
    /// The transform calls share one shape. Getters take a ulong and a uint and return a
    /// NativeVector3 or NativeQuaternion by value; setters take the same two values plus the new
    /// one and return nothing.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> transformGetPosition;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void> transformSetPosition;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion> transformGetRotation;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion, void> transformSetRotation;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> transformGetScale;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void> transformSetScale;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> transformGetWorldPosition;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void> transformSetWorldPosition;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion> transformGetWorldRotation;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion, void> transformSetWorldRotation;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> transformGetWorldScale;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void> transformSetWorldScale;
    /// <summary>
    /// Text arguments cross as byte pointers. Utf8Argument builds NUL-terminated buffers of this
    /// kind, and its pinnable reference supplies the pointer.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, uint> sceneSpawnEntity;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, void> sceneDestroyEntity;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, uint> sceneInstantiatePrefab;
    /// <summary>
    /// The start and direction vectors are passed by value. Hit data comes back through the
    /// NativeRaycastHit pointer into memory the caller provides, and the int result is returned
    /// separately.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, float, uint, int, int, float, InternalCalls.NativeRaycastHit*, int> physicsRaycast;
    /// <summary>
    /// Takes one more int than physicsRaycast before the trailing float, and one more after the hit
    /// pointer. These positions must line up with the native signature because nothing checks them.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, float, uint, int, int, int, float, InternalCalls.NativeRaycastHit*, int, int> physicsRaycastAll;
    /// <summary>
    /// Passes a RaycastCommand pointer and a NativeRaycastHit pointer plus an int, so a whole batch
    /// of commands crosses in one native call.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, RaycastCommand*, InternalCalls.NativeRaycastHit*, int, int> physicsRaycastBatch;
    /// <summary>
    /// The key and mouse-button queries take only an int and have no leading ulong, unlike most of
    /// the scene and component calls.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputIsKeyDown;
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputIsKeyPressed;
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputIsKeyReleased;
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputIsMouseButtonDown;
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputIsMouseButtonPressed;
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputIsMouseButtonReleased;
    /// <summary>
    /// Takes no arguments and returns a NativeVector2 by value, as the mouse-delta and scroll-delta
    /// fields that follow also do.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<InternalCalls.NativeVector2> inputGetMousePosition;
    private static unsafe delegate* unmanaged[Cdecl]<InternalCalls.NativeVector2> inputGetMouseDelta;
    private static unsafe delegate* unmanaged[Cdecl]<InternalCalls.NativeVector2> inputGetScrollDelta;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int> inputIsActionPressed;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int> inputIsActionHeld;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int> inputIsActionReleased;
    /// <summary>
    /// The action queries are keyed by a uint, where the key and button queries above use an int.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<uint, float> inputGetAxis;
    private static unsafe delegate* unmanaged[Cdecl]<uint, InternalCalls.NativeVector2> inputGetAxis2D;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int, void> inputSetContextEnabled;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int, uint> inputGetActionState;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int, float> inputGetActionAxis;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int, InternalCalls.NativeVector2> inputGetActionAxis2D;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int> inputIsContextEnabled;
    private static unsafe delegate* unmanaged[Cdecl]<uint, void> inputPushContext;
    private static unsafe delegate* unmanaged[Cdecl]<uint, void> inputPopContext;
    private static unsafe delegate* unmanaged[Cdecl]<int> inputGetGamepadCount;
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputIsGamepadConnected;
    private static unsafe delegate* unmanaged[Cdecl]<int, int, int> inputIsGamepadButtonDown;
    private static unsafe delegate* unmanaged[Cdecl]<int, int, float> inputGetGamepadAxis;
    private static unsafe delegate* unmanaged[Cdecl]<int, int> inputGetPressedControl;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int> inputGetBindingCount;
    private static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int> inputGetBindingControl;
    /// <summary>
    /// Takes a uint followed by four ints and returns an int. The order of the four ints must match
    /// the native declaration.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<uint, int, int, int, int, int> inputRebindAction;
    private static unsafe delegate* unmanaged[Cdecl]<int, void> inputResetBindings;
    private static unsafe delegate* unmanaged[Cdecl]<int> inputSaveBindings;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, float> timeGetDeltaTime;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, float> timeGetFixedDeltaTime;
    /// <summary>
    /// The component accessors are keyed by a ulong and two uints for componentHas. The typed
    /// getters and setters add a third uint; setters then add the value and return nothing.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int> componentHas;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, int> componentGetBool;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, int, void> componentSetBool;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, float> componentGetFloat;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, float, void> componentSetFloat;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, uint> componentGetUInt;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, uint, void> componentSetUInt;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, ulong> componentGetULong;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, ulong, void> componentSetULong;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, InternalCalls.NativeVector3> componentGetVector3;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, InternalCalls.NativeVector3, void> componentSetVector3;
    /// <summary>
    /// Component strings travel both ways as byte pointers: this getter returns one, and
    /// componentSetString on the next line receives one.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*> componentGetString;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*, void> componentSetString;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> healthHas;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float> healthGetCurrent;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float> healthGetMax;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float, void> healthSetCurrent;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float, void> healthApplyDamage;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> gameplayLayerHas;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> gameplayLayerGet;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, void> gameplayLayerSet;
    /// <summary>
    /// Takes two ulongs, where the calls around it use a ulong and a uint.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, ulong, int> scriptGetEnabled;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, ulong, int, void> scriptSetEnabled;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> animatorHas;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int> animatorHasParameter;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int> animatorGetBool;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int, void> animatorSetBool;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, float> animatorGetFloat;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, float, void> animatorSetFloat;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int> animatorGetInt;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int, void> animatorSetInt;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, void> animatorSetTrigger;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, void> animatorResetTrigger;
    /// <summary>
    /// Returns an int. The per-event getters that follow take an extra uint after the leading ulong
    /// and uint.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> animatorGetEventCount;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*> animatorGetEventName;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int> animatorEventHasPayload;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, float> animatorGetEventPayload;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*> animatorGetEventStringPayload;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*> animatorGetEventFunctionName;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> uiIsActionClicked;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> sceneGetParent;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, void> sceneSetParent;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> sceneGetChildCount;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int, uint> sceneGetChild;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, uint> sceneFindChild;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint> sceneFindAncestorWithComponent;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> networkGetMode;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int> networkIsConnected;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> networkGetLocalClientId;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> networkGetLocalNetId;
    /// <summary>
    /// Takes three uints, two byte pointers and two more uints, and returns an int.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*, byte*, uint, uint, int> networkSendMessage;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> networkGetMessageCount;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> networkGetMessageSenderClientId;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> networkGetMessageSenderNetId;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> networkGetMessageTargetNetId;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> networkGetMessageName;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> networkGetMessagePayloadSize;
    /// <summary>
    /// Writes into the caller's byte buffer, whose address is followed by a uint, and returns a
    /// uint.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint, uint> networkReadMessagePayload;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, void> networkClearMessages;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, float, int> animatorSetLookAtWeight;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*, int> uiSetText;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, int, int> uiSetVisible;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, float, int> uiSetProgress;
    /// <summary>
    /// Takes four floats after the two uints. uiSetOffset takes two, and each call returns an int.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, float, float, float, float, int> uiSetBackground;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float> uiGetSliderValue;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> uiGetActionText;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, float, float, int> uiSetOffset;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int> sceneSetCharacterModel;
    /// <summary>
    /// Takes a byte pointer, a uint and three floats and returns a uint, the same type the other
    /// vfx calls take as their second argument.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, uint, float, float, float, uint> vfxSpawn;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int> vfxSetEffect;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int, float, int> vfxCommand;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, float, int> vfxSetTint;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> vfxGetState;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, float, float, float, float, int> vfxSetParameter;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, float> vfxGetParameter;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int> vfxHasParameter;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int> vfxResetParameter;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> vfxPollEvent;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> vfxLastEventPosition;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int> gameHasHost;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, void> gameQuit;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int, void> gameSetCursorCaptured;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int, int, void> gameSetInvertLook;
    /// <summary>
    /// Takes five ints after the ulong and returns nothing.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int, int, int, int, int, void> gameSetMovementKeys;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, byte*, int> networkConnect;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, void> networkDisconnect;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> networkGetConnectionState;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, void> networkSearchServers;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> networkGetServerCount;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*> networkGetServerText;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint, uint> networkGetServerNumber;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int, void> gameSetFullscreen;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, float, int> animatorSetSpineLean;
    /// <summary>
    /// Takes only a byte pointer, with no leading ulong, and returns a uint.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<byte*, uint> stringIntern;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> worldGetKind;
    /// <summary>
    /// NativeGuid crosses by value in both directions: it is an argument here and a return value in
    /// assetGetGuid.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, NativeGuid, ulong> assetFindByGuid;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, ulong, NativeGuid> assetGetGuid;
    /// <summary>
    /// Has the longest signature in the table. Any change to the native parameter order has to be
    /// mirrored here and in the matching cast in Bind.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int, InternalCalls.NativeVector3, InternalCalls.NativeQuaternion, InternalCalls.NativeVector3, float, float, float, InternalCalls.NativeVector3, uint, uint, int, int, InternalCalls.NativeRaycastHit*, int> physicsShapeCast;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int, InternalCalls.NativeVector3, InternalCalls.NativeQuaternion, float, float, InternalCalls.NativeVector3, uint, uint, int, int, InternalCalls.NativeRaycastHit*, int, int> physicsOverlap;
    /// <summary>
    /// The audio bus calls take a byte pointer first and no leading ulong.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<byte*, float, int> audioSetBusVolume;
    private static unsafe delegate* unmanaged[Cdecl]<byte*, float> audioGetBusVolume;
    private static unsafe delegate* unmanaged[Cdecl]<byte*, int, int> audioSetBusMuted;
    private static unsafe delegate* unmanaged[Cdecl]<byte*, int> audioIsBusMuted;
    private static unsafe delegate* unmanaged[Cdecl]<byte*, float, int> audioSetBusLowPass;
    private static unsafe delegate* unmanaged[Cdecl]<byte*, byte*, int> audioCreateBus;
    private static unsafe delegate* unmanaged[Cdecl]<byte*, byte*, float, float, float, int> audioSetDucking;
    private static unsafe delegate* unmanaged[Cdecl]<byte*, byte*, int> audioClearDucking;
    /// <summary>
    /// The save-game calls take a ulong and byte pointers. saveGameGetMetadata takes a byte pointer
    /// and returns one.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, byte*, int> saveGameSave;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, int> saveGameLoad;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, int> saveGameDelete;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int> saveGameAutosave;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> saveGameListSlots;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> saveGameGetSlotName;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, byte*> saveGameGetMetadata;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, int> navIsReady;
    /// <summary>
    /// The navigation calls pass NativeVector3 by value and return an int or a uint. The
    /// query-point and query-normal getters take only the ulong.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, int> navFindPath;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> navGetPathPoint;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> navGetPathStatus;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, float, int> navFindNearestPoint;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, int> navRaycast;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3> navGetQueryPoint;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3> navGetQueryNormal;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, int> navAgentSetDestination;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> navAgentStop;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> navAgentGetStatus;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> navAgentGetVelocity;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> aiGetActiveTask;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int, int> aiCompleteTask;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, float, uint, void> aiReportNoise;
    /// <summary>
    /// The blackboard setters take a ulong, a uint and a byte pointer, then the value, and return
    /// an int. The getters on the following lines drop the value and return it instead.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, int> aiSetBlackboardBool;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, float, int> aiSetBlackboardFloat;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, InternalCalls.NativeVector3, int> aiSetBlackboardVector;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, byte*, int> aiSetBlackboardString;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint, int> aiSetBlackboardEntity;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int> aiGetBlackboardBool;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, float> aiGetBlackboardFloat;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, InternalCalls.NativeVector3> aiGetBlackboardVector;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, byte*> aiGetBlackboardString;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint> aiGetBlackboardEntity;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, ulong> uiGetEventSerial;
    /// <summary>
    /// Takes the same arguments as transformGetWorldPosition and has the same return type.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3> transformGetInterpolatedWorldPosition;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion> transformGetInterpolatedWorldRotation;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, float> timeGetFixedAlpha;
    /// <summary>
    /// Returns a uint. The per-event session getters that follow take a uint after the ulong.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> sessionGetEventCount;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> sessionGetEventType;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> sessionGetEventClient;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> sessionGetEventText;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> sessionGetEventFlag;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint> sessionGetPlayerCount;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> sessionGetPlayerClientId;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*> sessionGetPlayerName;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, uint> sessionGetPlayerEntity;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> sessionIsPlayerReady;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> sessionIsPlayerBot;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int, int> sessionSetPlayerReady;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, byte*, int> sessionKickPlayer;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, int> sessionTravel;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*> sessionGetMap;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*> sessionGetMatchState;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, void> sessionSetMatchState;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, byte*> sessionGetSetting;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, byte*, uint> sessionAddBot;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, int> sessionRemoveBot;
    private static unsafe delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, int, int, int> sessionSetBotInput;
    /// <summary>
    /// Unlike the other fields, this is a plain int pointer into memory the engine provides, not a
    /// function. It is read and written by dereferencing it. It comes from slot FunctionCount.
    /// </summary>
    private static unsafe int* bridgePendingErrorFlag;
    /// <summary>
    /// Takes no arguments and returns a byte pointer. Whether this field is null is the only thing
    /// IsBound checks.
    /// </summary>
    private static unsafe delegate* unmanaged[Cdecl]<byte*> bridgeTakePendingError;

    /// <summary>
    /// Validates the engine table, then fills every field from its slot. ValidateTable throws
    /// NativeApiTableException before any assignment, so a failed Bind leaves the fields exactly as
    /// they were.
    /// </summary>
    internal unsafe static void Bind(nint table)
    {
        // Returns the address of slot 0, which is table + HeaderSize, after the size, version and
        // zero-slot checks have passed.
        nint* functions = ValidateTable(table, AbiVersion, FunctionCount, EntryNames);
        // The index in each cast must equal the field's position in EntryNames. The cast to a
        // delegate type is not checked at runtime, so a wrong index or signature only shows up
        // when the call is made.
        debugLog = (delegate* unmanaged[Cdecl]<int, byte*, void>)functions[0];
        entityIsAlive = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[1];
        entityGetName = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[2];
        transformGetPosition = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[3];
        transformSetPosition = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void>)functions[4];
        transformGetRotation = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion>)functions[5];
        transformSetRotation = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion, void>)functions[6];
        transformGetScale = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[7];
        transformSetScale = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void>)functions[8];
        transformGetWorldPosition = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[9];
        transformSetWorldPosition = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void>)functions[10];
        transformGetWorldRotation = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion>)functions[11];
        transformSetWorldRotation = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion, void>)functions[12];
        transformGetWorldScale = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[13];
        transformSetWorldScale = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, void>)functions[14];
        sceneSpawnEntity = (delegate* unmanaged[Cdecl]<ulong, byte*, uint>)functions[15];
        sceneDestroyEntity = (delegate* unmanaged[Cdecl]<ulong, uint, void>)functions[16];
        sceneInstantiatePrefab = (delegate* unmanaged[Cdecl]<ulong, byte*, uint>)functions[17];
        // Each index is written out explicitly, so inserting a slot in the middle means
        // renumbering every cast after it.
        physicsRaycast = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, float, uint, int, int, float, InternalCalls.NativeRaycastHit*, int>)functions[18];
        physicsRaycastAll = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, float, uint, int, int, int, float, InternalCalls.NativeRaycastHit*, int, int>)functions[19];
        physicsRaycastBatch = (delegate* unmanaged[Cdecl]<ulong, RaycastCommand*, InternalCalls.NativeRaycastHit*, int, int>)functions[20];
        inputIsKeyDown = (delegate* unmanaged[Cdecl]<int, int>)functions[21];
        inputIsKeyPressed = (delegate* unmanaged[Cdecl]<int, int>)functions[22];
        inputIsKeyReleased = (delegate* unmanaged[Cdecl]<int, int>)functions[23];
        inputIsMouseButtonDown = (delegate* unmanaged[Cdecl]<int, int>)functions[24];
        inputIsMouseButtonPressed = (delegate* unmanaged[Cdecl]<int, int>)functions[25];
        inputIsMouseButtonReleased = (delegate* unmanaged[Cdecl]<int, int>)functions[26];
        inputGetMousePosition = (delegate* unmanaged[Cdecl]<InternalCalls.NativeVector2>)functions[27];
        inputGetMouseDelta = (delegate* unmanaged[Cdecl]<InternalCalls.NativeVector2>)functions[28];
        inputGetScrollDelta = (delegate* unmanaged[Cdecl]<InternalCalls.NativeVector2>)functions[29];
        inputIsActionPressed = (delegate* unmanaged[Cdecl]<uint, int>)functions[30];
        inputIsActionHeld = (delegate* unmanaged[Cdecl]<uint, int>)functions[31];
        inputIsActionReleased = (delegate* unmanaged[Cdecl]<uint, int>)functions[32];
        inputGetAxis = (delegate* unmanaged[Cdecl]<uint, float>)functions[33];
        inputGetAxis2D = (delegate* unmanaged[Cdecl]<uint, InternalCalls.NativeVector2>)functions[34];
        inputSetContextEnabled = (delegate* unmanaged[Cdecl]<uint, int, void>)functions[35];
        inputGetActionState = (delegate* unmanaged[Cdecl]<uint, int, uint>)functions[36];
        inputGetActionAxis = (delegate* unmanaged[Cdecl]<uint, int, float>)functions[37];
        inputGetActionAxis2D = (delegate* unmanaged[Cdecl]<uint, int, InternalCalls.NativeVector2>)functions[38];
        inputIsContextEnabled = (delegate* unmanaged[Cdecl]<uint, int>)functions[39];
        inputPushContext = (delegate* unmanaged[Cdecl]<uint, void>)functions[40];
        inputPopContext = (delegate* unmanaged[Cdecl]<uint, void>)functions[41];
        inputGetGamepadCount = (delegate* unmanaged[Cdecl]<int>)functions[42];
        inputIsGamepadConnected = (delegate* unmanaged[Cdecl]<int, int>)functions[43];
        inputIsGamepadButtonDown = (delegate* unmanaged[Cdecl]<int, int, int>)functions[44];
        inputGetGamepadAxis = (delegate* unmanaged[Cdecl]<int, int, float>)functions[45];
        inputGetPressedControl = (delegate* unmanaged[Cdecl]<int, int>)functions[46];
        inputGetBindingCount = (delegate* unmanaged[Cdecl]<uint, int>)functions[47];
        inputGetBindingControl = (delegate* unmanaged[Cdecl]<uint, int, int, int>)functions[48];
        inputRebindAction = (delegate* unmanaged[Cdecl]<uint, int, int, int, int, int>)functions[49];
        inputResetBindings = (delegate* unmanaged[Cdecl]<int, void>)functions[50];
        inputSaveBindings = (delegate* unmanaged[Cdecl]<int>)functions[51];
        timeGetDeltaTime = (delegate* unmanaged[Cdecl]<ulong, float>)functions[52];
        timeGetFixedDeltaTime = (delegate* unmanaged[Cdecl]<ulong, float>)functions[53];
        componentHas = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)functions[54];
        componentGetBool = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, int>)functions[55];
        componentSetBool = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, int, void>)functions[56];
        componentGetFloat = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, float>)functions[57];
        componentSetFloat = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, float, void>)functions[58];
        componentGetUInt = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, uint>)functions[59];
        componentSetUInt = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, uint, void>)functions[60];
        componentGetULong = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, ulong>)functions[61];
        componentSetULong = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, ulong, void>)functions[62];
        componentGetVector3 = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, InternalCalls.NativeVector3>)functions[63];
        componentSetVector3 = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, InternalCalls.NativeVector3, void>)functions[64];
        componentGetString = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*>)functions[65];
        componentSetString = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*, void>)functions[66];
        healthHas = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[67];
        healthGetCurrent = (delegate* unmanaged[Cdecl]<ulong, uint, float>)functions[68];
        healthGetMax = (delegate* unmanaged[Cdecl]<ulong, uint, float>)functions[69];
        healthSetCurrent = (delegate* unmanaged[Cdecl]<ulong, uint, float, void>)functions[70];
        healthApplyDamage = (delegate* unmanaged[Cdecl]<ulong, uint, float, void>)functions[71];
        gameplayLayerHas = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[72];
        gameplayLayerGet = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[73];
        gameplayLayerSet = (delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)functions[74];
        scriptGetEnabled = (delegate* unmanaged[Cdecl]<ulong, ulong, int>)functions[75];
        scriptSetEnabled = (delegate* unmanaged[Cdecl]<ulong, ulong, int, void>)functions[76];
        animatorHas = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[77];
        animatorHasParameter = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)functions[78];
        animatorGetBool = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)functions[79];
        animatorSetBool = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int, void>)functions[80];
        animatorGetFloat = (delegate* unmanaged[Cdecl]<ulong, uint, uint, float>)functions[81];
        animatorSetFloat = (delegate* unmanaged[Cdecl]<ulong, uint, uint, float, void>)functions[82];
        animatorGetInt = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)functions[83];
        animatorSetInt = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int, void>)functions[84];
        animatorSetTrigger = (delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)functions[85];
        animatorResetTrigger = (delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)functions[86];
        animatorGetEventCount = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[87];
        animatorGetEventName = (delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)functions[88];
        animatorEventHasPayload = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)functions[89];
        animatorGetEventPayload = (delegate* unmanaged[Cdecl]<ulong, uint, uint, float>)functions[90];
        animatorGetEventStringPayload = (delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)functions[91];
        animatorGetEventFunctionName = (delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)functions[92];
        uiIsActionClicked = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[93];
        sceneGetParent = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[94];
        sceneSetParent = (delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)functions[95];
        sceneGetChildCount = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[96];
        sceneGetChild = (delegate* unmanaged[Cdecl]<ulong, uint, int, uint>)functions[97];
        sceneFindChild = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, uint>)functions[98];
        sceneFindAncestorWithComponent = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint>)functions[99];
        networkGetMode = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[100];
        networkIsConnected = (delegate* unmanaged[Cdecl]<ulong, int>)functions[101];
        networkGetLocalClientId = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[102];
        networkGetLocalNetId = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[103];
        networkSendMessage = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*, byte*, uint, uint, int>)functions[104];
        networkGetMessageCount = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[105];
        networkGetMessageSenderClientId = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[106];
        networkGetMessageSenderNetId = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[107];
        networkGetMessageTargetNetId = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[108];
        networkGetMessageName = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[109];
        networkGetMessagePayloadSize = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[110];
        networkReadMessagePayload = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint, uint>)functions[111];
        networkClearMessages = (delegate* unmanaged[Cdecl]<ulong, void>)functions[112];
        animatorSetLookAtWeight = (delegate* unmanaged[Cdecl]<ulong, uint, uint, float, int>)functions[113];
        uiSetText = (delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*, int>)functions[114];
        uiSetVisible = (delegate* unmanaged[Cdecl]<ulong, uint, uint, int, int>)functions[115];
        uiSetProgress = (delegate* unmanaged[Cdecl]<ulong, uint, uint, float, int>)functions[116];
        uiSetBackground = (delegate* unmanaged[Cdecl]<ulong, uint, uint, float, float, float, float, int>)functions[117];
        uiGetSliderValue = (delegate* unmanaged[Cdecl]<ulong, uint, float>)functions[118];
        uiGetActionText = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[119];
        uiSetOffset = (delegate* unmanaged[Cdecl]<ulong, uint, uint, float, float, int>)functions[120];
        sceneSetCharacterModel = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)functions[121];
        vfxSpawn = (delegate* unmanaged[Cdecl]<ulong, byte*, uint, float, float, float, uint>)functions[122];
        vfxSetEffect = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)functions[123];
        vfxCommand = (delegate* unmanaged[Cdecl]<ulong, uint, int, float, int>)functions[124];
        vfxSetTint = (delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, float, int>)functions[125];
        vfxGetState = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[126];
        vfxSetParameter = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, float, float, float, float, int>)functions[127];
        vfxGetParameter = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, float>)functions[128];
        vfxHasParameter = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)functions[129];
        vfxResetParameter = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)functions[130];
        vfxPollEvent = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[131];
        vfxLastEventPosition = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[132];
        gameHasHost = (delegate* unmanaged[Cdecl]<ulong, int>)functions[133];
        gameQuit = (delegate* unmanaged[Cdecl]<ulong, void>)functions[134];
        gameSetCursorCaptured = (delegate* unmanaged[Cdecl]<ulong, int, void>)functions[135];
        gameSetInvertLook = (delegate* unmanaged[Cdecl]<ulong, int, int, void>)functions[136];
        gameSetMovementKeys = (delegate* unmanaged[Cdecl]<ulong, int, int, int, int, int, void>)functions[137];
        networkConnect = (delegate* unmanaged[Cdecl]<ulong, byte*, byte*, int>)functions[138];
        networkDisconnect = (delegate* unmanaged[Cdecl]<ulong, void>)functions[139];
        networkGetConnectionState = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[140];
        networkSearchServers = (delegate* unmanaged[Cdecl]<ulong, void>)functions[141];
        networkGetServerCount = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[142];
        networkGetServerText = (delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)functions[143];
        networkGetServerNumber = (delegate* unmanaged[Cdecl]<ulong, uint, uint, uint>)functions[144];
        gameSetFullscreen = (delegate* unmanaged[Cdecl]<ulong, int, void>)functions[145];
        animatorSetSpineLean = (delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, float, int>)functions[146];
        stringIntern = (delegate* unmanaged[Cdecl]<byte*, uint>)functions[147];
        worldGetKind = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[148];
        assetFindByGuid = (delegate* unmanaged[Cdecl]<ulong, NativeGuid, ulong>)functions[149];
        assetGetGuid = (delegate* unmanaged[Cdecl]<ulong, ulong, NativeGuid>)functions[150];
        physicsShapeCast = (delegate* unmanaged[Cdecl]<ulong, int, InternalCalls.NativeVector3, InternalCalls.NativeQuaternion, InternalCalls.NativeVector3, float, float, float, InternalCalls.NativeVector3, uint, uint, int, int, InternalCalls.NativeRaycastHit*, int>)functions[151];
        physicsOverlap = (delegate* unmanaged[Cdecl]<ulong, int, InternalCalls.NativeVector3, InternalCalls.NativeQuaternion, float, float, InternalCalls.NativeVector3, uint, uint, int, int, InternalCalls.NativeRaycastHit*, int, int>)functions[152];
        audioSetBusVolume = (delegate* unmanaged[Cdecl]<byte*, float, int>)functions[153];
        audioGetBusVolume = (delegate* unmanaged[Cdecl]<byte*, float>)functions[154];
        audioSetBusMuted = (delegate* unmanaged[Cdecl]<byte*, int, int>)functions[155];
        audioIsBusMuted = (delegate* unmanaged[Cdecl]<byte*, int>)functions[156];
        audioSetBusLowPass = (delegate* unmanaged[Cdecl]<byte*, float, int>)functions[157];
        audioCreateBus = (delegate* unmanaged[Cdecl]<byte*, byte*, int>)functions[158];
        audioSetDucking = (delegate* unmanaged[Cdecl]<byte*, byte*, float, float, float, int>)functions[159];
        audioClearDucking = (delegate* unmanaged[Cdecl]<byte*, byte*, int>)functions[160];
        saveGameSave = (delegate* unmanaged[Cdecl]<ulong, byte*, byte*, int>)functions[161];
        saveGameLoad = (delegate* unmanaged[Cdecl]<ulong, byte*, int>)functions[162];
        saveGameDelete = (delegate* unmanaged[Cdecl]<ulong, byte*, int>)functions[163];
        saveGameAutosave = (delegate* unmanaged[Cdecl]<ulong, int>)functions[164];
        saveGameListSlots = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[165];
        saveGameGetSlotName = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[166];
        saveGameGetMetadata = (delegate* unmanaged[Cdecl]<ulong, byte*, byte*>)functions[167];
        navIsReady = (delegate* unmanaged[Cdecl]<ulong, int>)functions[168];
        navFindPath = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, int>)functions[169];
        navGetPathPoint = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[170];
        navGetPathStatus = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[171];
        navFindNearestPoint = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, float, int>)functions[172];
        navRaycast = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, InternalCalls.NativeVector3, int>)functions[173];
        navGetQueryPoint = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3>)functions[174];
        navGetQueryNormal = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3>)functions[175];
        navAgentSetDestination = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3, int>)functions[176];
        navAgentStop = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[177];
        navAgentGetStatus = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[178];
        navAgentGetVelocity = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[179];
        aiGetActiveTask = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[180];
        aiCompleteTask = (delegate* unmanaged[Cdecl]<ulong, uint, int, int>)functions[181];
        aiReportNoise = (delegate* unmanaged[Cdecl]<ulong, InternalCalls.NativeVector3, float, uint, void>)functions[182];
        aiSetBlackboardBool = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, int>)functions[183];
        aiSetBlackboardFloat = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, float, int>)functions[184];
        aiSetBlackboardVector = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, InternalCalls.NativeVector3, int>)functions[185];
        aiSetBlackboardString = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, byte*, int>)functions[186];
        aiSetBlackboardEntity = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint, int>)functions[187];
        aiGetBlackboardBool = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)functions[188];
        aiGetBlackboardFloat = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, float>)functions[189];
        aiGetBlackboardVector = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, InternalCalls.NativeVector3>)functions[190];
        aiGetBlackboardString = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, byte*>)functions[191];
        aiGetBlackboardEntity = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint>)functions[192];
        uiGetEventSerial = (delegate* unmanaged[Cdecl]<ulong, ulong>)functions[193];
        transformGetInterpolatedWorldPosition = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeVector3>)functions[194];
        transformGetInterpolatedWorldRotation = (delegate* unmanaged[Cdecl]<ulong, uint, InternalCalls.NativeQuaternion>)functions[195];
        timeGetFixedAlpha = (delegate* unmanaged[Cdecl]<ulong, float>)functions[196];
        sessionGetEventCount = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[197];
        sessionGetEventType = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[198];
        sessionGetEventClient = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[199];
        sessionGetEventText = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[200];
        sessionGetEventFlag = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[201];
        sessionGetPlayerCount = (delegate* unmanaged[Cdecl]<ulong, uint>)functions[202];
        sessionGetPlayerClientId = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[203];
        sessionGetPlayerName = (delegate* unmanaged[Cdecl]<ulong, uint, byte*>)functions[204];
        sessionGetPlayerEntity = (delegate* unmanaged[Cdecl]<ulong, uint, uint>)functions[205];
        sessionIsPlayerReady = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[206];
        sessionIsPlayerBot = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[207];
        sessionSetPlayerReady = (delegate* unmanaged[Cdecl]<ulong, uint, int, int>)functions[208];
        sessionKickPlayer = (delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)functions[209];
        sessionTravel = (delegate* unmanaged[Cdecl]<ulong, byte*, int>)functions[210];
        sessionGetMap = (delegate* unmanaged[Cdecl]<ulong, byte*>)functions[211];
        sessionGetMatchState = (delegate* unmanaged[Cdecl]<ulong, byte*>)functions[212];
        sessionSetMatchState = (delegate* unmanaged[Cdecl]<ulong, byte*, void>)functions[213];
        sessionGetSetting = (delegate* unmanaged[Cdecl]<ulong, byte*, byte*>)functions[214];
        sessionAddBot = (delegate* unmanaged[Cdecl]<ulong, byte*, uint>)functions[215];
        sessionRemoveBot = (delegate* unmanaged[Cdecl]<ulong, uint, int>)functions[216];
        sessionSetBotInput = (delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, int, int, int>)functions[217];
        // Slot FunctionCount (218) is reinterpreted as the int flag pointer and slot 219 as the
        // error-taking function. This assignment comes last, so IsBound turns true only after
        // every other field has been set.
        BindBridge((int*)functions[FunctionCount], (delegate* unmanaged[Cdecl]<byte*>)functions[219]);
    }

    /// <summary>
    /// Resets every field to null and never touches the engine's table. No call through these
    /// fields is valid again until Bind runs.
    /// </summary>
    internal unsafe static void Unbind()
    {
        // The fields are cleared in the same order Bind assigns them.
        debugLog = null;
        entityIsAlive = null;
        entityGetName = null;
        transformGetPosition = null;
        transformSetPosition = null;
        transformGetRotation = null;
        transformSetRotation = null;
        transformGetScale = null;
        transformSetScale = null;
        transformGetWorldPosition = null;
        transformSetWorldPosition = null;
        transformGetWorldRotation = null;
        transformSetWorldRotation = null;
        transformGetWorldScale = null;
        transformSetWorldScale = null;
        sceneSpawnEntity = null;
        sceneDestroyEntity = null;
        sceneInstantiatePrefab = null;
        physicsRaycast = null;
        physicsRaycastAll = null;
        physicsRaycastBatch = null;
        inputIsKeyDown = null;
        inputIsKeyPressed = null;
        inputIsKeyReleased = null;
        inputIsMouseButtonDown = null;
        inputIsMouseButtonPressed = null;
        inputIsMouseButtonReleased = null;
        inputGetMousePosition = null;
        inputGetMouseDelta = null;
        inputGetScrollDelta = null;
        inputIsActionPressed = null;
        inputIsActionHeld = null;
        inputIsActionReleased = null;
        inputGetAxis = null;
        inputGetAxis2D = null;
        inputSetContextEnabled = null;
        inputGetActionState = null;
        inputGetActionAxis = null;
        inputGetActionAxis2D = null;
        inputIsContextEnabled = null;
        inputPushContext = null;
        inputPopContext = null;
        inputGetGamepadCount = null;
        inputIsGamepadConnected = null;
        inputIsGamepadButtonDown = null;
        inputGetGamepadAxis = null;
        inputGetPressedControl = null;
        inputGetBindingCount = null;
        inputGetBindingControl = null;
        inputRebindAction = null;
        inputResetBindings = null;
        inputSaveBindings = null;
        timeGetDeltaTime = null;
        timeGetFixedDeltaTime = null;
        componentHas = null;
        componentGetBool = null;
        componentSetBool = null;
        componentGetFloat = null;
        componentSetFloat = null;
        componentGetUInt = null;
        componentSetUInt = null;
        componentGetULong = null;
        componentSetULong = null;
        componentGetVector3 = null;
        componentSetVector3 = null;
        componentGetString = null;
        componentSetString = null;
        healthHas = null;
        healthGetCurrent = null;
        healthGetMax = null;
        healthSetCurrent = null;
        healthApplyDamage = null;
        gameplayLayerHas = null;
        gameplayLayerGet = null;
        gameplayLayerSet = null;
        scriptGetEnabled = null;
        scriptSetEnabled = null;
        animatorHas = null;
        animatorHasParameter = null;
        animatorGetBool = null;
        animatorSetBool = null;
        animatorGetFloat = null;
        animatorSetFloat = null;
        animatorGetInt = null;
        animatorSetInt = null;
        animatorSetTrigger = null;
        animatorResetTrigger = null;
        animatorGetEventCount = null;
        animatorGetEventName = null;
        animatorEventHasPayload = null;
        animatorGetEventPayload = null;
        animatorGetEventStringPayload = null;
        animatorGetEventFunctionName = null;
        uiIsActionClicked = null;
        sceneGetParent = null;
        sceneSetParent = null;
        sceneGetChildCount = null;
        sceneGetChild = null;
        sceneFindChild = null;
        sceneFindAncestorWithComponent = null;
        networkGetMode = null;
        networkIsConnected = null;
        networkGetLocalClientId = null;
        networkGetLocalNetId = null;
        networkSendMessage = null;
        networkGetMessageCount = null;
        networkGetMessageSenderClientId = null;
        networkGetMessageSenderNetId = null;
        networkGetMessageTargetNetId = null;
        networkGetMessageName = null;
        networkGetMessagePayloadSize = null;
        networkReadMessagePayload = null;
        networkClearMessages = null;
        animatorSetLookAtWeight = null;
        uiSetText = null;
        uiSetVisible = null;
        uiSetProgress = null;
        uiSetBackground = null;
        uiGetSliderValue = null;
        uiGetActionText = null;
        uiSetOffset = null;
        sceneSetCharacterModel = null;
        vfxSpawn = null;
        vfxSetEffect = null;
        vfxCommand = null;
        vfxSetTint = null;
        vfxGetState = null;
        vfxSetParameter = null;
        vfxGetParameter = null;
        vfxHasParameter = null;
        vfxResetParameter = null;
        vfxPollEvent = null;
        vfxLastEventPosition = null;
        gameHasHost = null;
        gameQuit = null;
        gameSetCursorCaptured = null;
        gameSetInvertLook = null;
        gameSetMovementKeys = null;
        networkConnect = null;
        networkDisconnect = null;
        networkGetConnectionState = null;
        networkSearchServers = null;
        networkGetServerCount = null;
        networkGetServerText = null;
        networkGetServerNumber = null;
        gameSetFullscreen = null;
        animatorSetSpineLean = null;
        stringIntern = null;
        worldGetKind = null;
        assetFindByGuid = null;
        assetGetGuid = null;
        physicsShapeCast = null;
        physicsOverlap = null;
        audioSetBusVolume = null;
        audioGetBusVolume = null;
        audioSetBusMuted = null;
        audioIsBusMuted = null;
        audioSetBusLowPass = null;
        audioCreateBus = null;
        audioSetDucking = null;
        audioClearDucking = null;
        saveGameSave = null;
        saveGameLoad = null;
        saveGameDelete = null;
        saveGameAutosave = null;
        saveGameListSlots = null;
        saveGameGetSlotName = null;
        saveGameGetMetadata = null;
        navIsReady = null;
        navFindPath = null;
        navGetPathPoint = null;
        navGetPathStatus = null;
        navFindNearestPoint = null;
        navRaycast = null;
        navGetQueryPoint = null;
        navGetQueryNormal = null;
        navAgentSetDestination = null;
        navAgentStop = null;
        navAgentGetStatus = null;
        navAgentGetVelocity = null;
        aiGetActiveTask = null;
        aiCompleteTask = null;
        aiReportNoise = null;
        aiSetBlackboardBool = null;
        aiSetBlackboardFloat = null;
        aiSetBlackboardVector = null;
        aiSetBlackboardString = null;
        aiSetBlackboardEntity = null;
        aiGetBlackboardBool = null;
        aiGetBlackboardFloat = null;
        aiGetBlackboardVector = null;
        aiGetBlackboardString = null;
        aiGetBlackboardEntity = null;
        uiGetEventSerial = null;
        transformGetInterpolatedWorldPosition = null;
        transformGetInterpolatedWorldRotation = null;
        timeGetFixedAlpha = null;
        sessionGetEventCount = null;
        sessionGetEventType = null;
        sessionGetEventClient = null;
        sessionGetEventText = null;
        sessionGetEventFlag = null;
        sessionGetPlayerCount = null;
        sessionGetPlayerClientId = null;
        sessionGetPlayerName = null;
        sessionGetPlayerEntity = null;
        sessionIsPlayerReady = null;
        sessionIsPlayerBot = null;
        sessionSetPlayerReady = null;
        sessionKickPlayer = null;
        sessionTravel = null;
        sessionGetMap = null;
        sessionGetMatchState = null;
        sessionSetMatchState = null;
        sessionGetSetting = null;
        sessionAddBot = null;
        sessionRemoveBot = null;
        sessionSetBotInput = null;
        // Clears the bridge pair last, so IsBound reports false only after this final step has
        // run.
        BindBridge(null, null);
    }

    /// <summary>
    /// Looks only at the error-taking function pointer, which Bind sets last and Unbind clears
    /// last.
    /// </summary>
    internal unsafe static bool IsBound => bridgeTakePendingError != null;

    /// <summary>
    /// Uses the same formula ValidateTable applies: 8 + 220 × 8 = 1768 bytes in a 64-bit process,
    /// and 8 + 220 × 4 = 888 bytes in a 32-bit one.
    /// </summary>
    internal static int ExpectedTableSize => HeaderSize + ((FunctionCount + 2) * nint.Size);

    /// <summary>
    /// Checks the table before any slot is used, throwing NativeApiTableException on a zero
    /// address, a header mismatch or zero slots. On success it returns the address of the first
    /// slot.
    /// </summary>
    private unsafe static nint* ValidateTable(nint table, uint abiVersion, int functionCount, string[] entryNames)
    {
        // A zero address fails here, before any memory is read.
        if (table == nint.Zero)
        {
            throw new InternalCalls.NativeApiTableException("The engine passed no native scripting table.");
        }
        // Both header fields are read as Int32 and cast to uint, so comparisons and the X8
        // formatting in the message treat them as unsigned.
        uint structSize = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(table, 0);
        uint boundAbiVersion = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(table, 4);
        // Built from the functionCount parameter plus the two bridge slots, so passing
        // FunctionCount reproduces ExpectedTableSize.
        uint expectedStructSize = (uint)(HeaderSize + ((functionCount + 2) * nint.Size));
        // Either mismatch rejects the table. Both checks run before the slot loop, because a table
        // of a different size could be shorter than the range the loop walks.
        if ((boundAbiVersion != abiVersion) || (structSize != expectedStructSize))
        {
            // The message gives both sides' ABI version in hex and both table sizes in bytes.
            string message = $"Native scripting table mismatch: the engine provides ABI version 0x{boundAbiVersion:X8} with a {structSize}-byte table, but EngineScriptCore expects ABI version 0x{abiVersion:X8} with a {expectedStructSize}-byte table. Both sides are generated from VelletorEngine/Scripting/Bindings/ScriptApi.json; rebuild the engine and the managed scripting assemblies together (python Tools/GenerateScriptBindings.py --check reports stale generated files).";
            // Receives the table address, the message, and a flag that is true only when the
            // versions agree, which means the size alone differs.
            ReportTableMismatch(table, boundAbiVersion == abiVersion, message);
            // This throws whatever ReportTableMismatch did, so the mismatch path never reaches the
            // slot loop.
            throw new InternalCalls.NativeApiTableException(message);
        }
        // Moves past the 8-byte header by byte arithmetic, then treats what follows as an array of
        // pointer-sized slots.
        nint* functions = (nint*)((byte*)table + HeaderSize);
        // Gathers every empty slot rather than stopping at the first, so one exception names them
        // all.
        List<string> missing = new List<string>();
        // Walks entryNames.Length slots. That length must equal FunctionCount + 2, the slot count
        // the size check just confirmed, or the loop would read past the checked table or leave
        // slots unchecked.
        for (int i = 0; i < entryNames.Length; i++)
        {
            // The bridge flag slot is also tested for zero, although it holds a data address
            // rather than a function.
            if (functions[i] == nint.Zero)
            {
                missing.Add(entryNames[i]);
            }
        }
        if (missing.Count > 0)
        {
            // Joins the names with commas. For example, two empty slots at 122 and 173 produce
            // "...null entries: vfxSpawn, navRaycast."
            throw new InternalCalls.NativeApiTableException("The native scripting table has null entries: " + string.Join(", ", missing) + ". Every engine host must provide every entry (the generated builders add stubs for unavailable calls).");
        }
        return functions;
    }

    /// <summary>
    /// Sets the two bridge fields together; Bind passes table slots and Unbind passes two nulls, so
    /// the pair is always assigned at the same moment.
    /// </summary>
    private unsafe static void BindBridge(int* pendingErrorFlag, delegate* unmanaged[Cdecl]<byte*> takePendingError)
    {
        bridgePendingErrorFlag = pendingErrorFlag;
        bridgeTakePendingError = takePendingError;
    }

    /// <summary>
    /// A null pointer gives an empty string; otherwise the bytes up to the first zero are decoded
    /// as UTF-8. The ?? keeps the result non-null in every case.
    /// </summary>
    private unsafe static string Utf8ToString(byte* text)
    {
        return text != null ? System.Runtime.InteropServices.Marshal.PtrToStringUTF8((nint)text) ?? string.Empty : string.Empty;
    }

    /// <summary>
    /// Like Utf8ToString but keeps a null pointer as null, so callers can tell "no text" apart from
    /// empty text.
    /// </summary>
    private unsafe static string? Utf8ToNullableString(byte* text)
    {
        return text != null ? System.Runtime.InteropServices.Marshal.PtrToStringUTF8((nint)text) : null;
    }

    /// <summary>
    /// Encodes a managed string into a NUL-terminated UTF-8 buffer that native calls can take as a
    /// byte pointer. It writes into a caller-supplied scratch span and falls back to a pooled
    /// array. Being a ref struct, it cannot outlive the method that creates it. Callers pin it with
    /// fixed through GetPinnableReference and must call Dispose so any rented array goes back to
    /// the pool.
    /// </summary>
    internal ref struct Utf8Argument
    {
        /// <summary>
        /// A scratch span of this many bytes holds any text whose UTF-8 form plus terminator is at
        /// most 256 bytes, so such text needs no rented array.
        /// </summary>
        internal const int StackBytes = 256;

        /// <summary>
        /// A view of the encoded text including its terminator, in either the scratch span or the
        /// rented array. It is default for null text.
        /// </summary>
        private System.Span<byte> bytes;

        /// <summary>
        /// Non-null only when the scratch span was too small. Dispose returns this array to the
        /// shared pool.
        /// </summary>
        private byte[]? rented;

        /// <summary>
        /// Lets GetPinnableReference hand out a null reference for null text, as opposed to a
        /// one-byte buffer holding only the terminator for empty text.
        /// </summary>
        private bool isNull;

        /// <summary>
        /// Encodes text into scratch when it fits, otherwise into a pooled array. Null text
        /// produces no buffer at all.
        /// </summary>
        public Utf8Argument(string? text, System.Span<byte> scratch)
        {
            // Set before any early return so Dispose has nothing to return on the null path.
            rented = null;
            // A null string yields no bytes and no rental, so the pinned pointer will be null.
            if (text == null)
            {
                isNull = true;
                bytes = default(System.Span<byte>);
                return;
            }
            isNull = false;
            // The worst-case UTF-8 size avoids a counting pass for short strings, and the + 1
            // reserves room for the terminator. For 80 chars the bound is (80 + 1) × 3 = 243, plus
            // 1 gives 244, which fits in 256 bytes.
            int maxBytes = System.Text.Encoding.UTF8.GetMaxByteCount(text.Length) + 1;
            // Defaults to the caller's span and is replaced by a rented array only when the exact
            // size still does not fit.
            System.Span<byte> target = scratch;
            // Only when the worst case exceeds the scratch space does the exact byte count get
            // measured.
            if (maxBytes > scratch.Length)
            {
                // An exact count often fits where the bound did not. For 100 ASCII chars the bound
                // is 304 bytes, but the exact need is 101, so scratch is still used.
                maxBytes = System.Text.Encoding.UTF8.GetByteCount(text) + 1;
                if (maxBytes > scratch.Length)
                {
                    // The pool may return a larger array than requested; only the first written +
                    // 1 bytes are used.
                    rented = System.Buffers.ArrayPool<byte>.Shared.Rent(maxBytes);
                    target = rented;
                }
            }
            // Returns the number of bytes written, which excludes the terminator because the input
            // string carries none.
            int written = System.Text.Encoding.UTF8.GetBytes(text.AsSpan(), target);
            // Writes the terminator into the slot reserved by the + 1 above, so native code can
            // find where the text ends.
            target[written] = 0;
            // The slice includes the terminator, so pinning its first byte gives a complete
            // C-style string. Empty text gives a one-byte slice holding only the terminator.
            bytes = target.Slice(0, written + 1);
        }

        /// <summary>
        /// Makes the struct usable directly in a fixed statement. For null text it returns a null
        /// reference, which yields a null pointer; otherwise it returns the first encoded byte.
        /// </summary>
        public readonly ref byte GetPinnableReference() => ref (isNull ? ref Unsafe.NullRef<byte>() : ref System.Runtime.InteropServices.MemoryMarshal.GetReference(bytes));

        /// <summary>
        /// Returns a rented array to the shared pool and does nothing when scratch was used. Any
        /// pointer pinned from this argument must not be used after this call.
        /// </summary>
        public void Dispose()
        {
            // Null both when scratch sufficed and after an earlier Dispose, so repeated calls
            // return the array at most once.
            if (rented != null)
            {
                System.Buffers.ArrayPool<byte>.Shared.Return(rented);
                // Cleared so that a second Dispose call does not return the same array to the pool
                // twice.
                rented = null;
            }
        }
    }
}
