// Stand-in for the native Velletor engine: the entries of the native scripting table that keep no engine state here.
// Each answers the neutral value (false, 0, empty text, no hit); with trace on it prints its name and arguments.
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Velletor.EngineStandIn.EngineState;

namespace Velletor.EngineStandIn;

internal static unsafe partial class ScriptingTable
{
    private static void Neutral(string entry, params object[] arguments)
    {
        if (Trace) Print($"trace: {entry}({string.Join(", ", arguments)})");
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int PhysicsRaycast(ulong worldId, NativeVector3 origin, NativeVector3 direction, float distance, uint gameplayLayerMask, int includeTriggers, int debugDraw, float debugDrawDurationSeconds, nint hit)
    {
        Neutral("physicsRaycast", worldId, Format((Vector3)origin), Format((Vector3)direction), Format(distance), gameplayLayerMask, includeTriggers, debugDraw, Format(debugDrawDurationSeconds), $"0x{hit:X}");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int PhysicsRaycastAll(ulong worldId, NativeVector3 origin, NativeVector3 direction, float distance, uint gameplayLayerMask, int includeTriggers, int collectAllHits, int debugDraw, float debugDrawDurationSeconds, nint pHits, int capacity)
    {
        Neutral("physicsRaycastAll", worldId, Format((Vector3)origin), Format((Vector3)direction), Format(distance), gameplayLayerMask, includeTriggers, collectAllHits, debugDraw, Format(debugDrawDurationSeconds), $"0x{pHits:X}", capacity);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int PhysicsRaycastBatch(ulong worldId, nint pCommands, nint pHits, int count)
    {
        Neutral("physicsRaycastBatch", worldId, $"0x{pCommands:X}", $"0x{pHits:X}", count);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsKeyDown(int keyCode)
    {
        Neutral("inputIsKeyDown", keyCode);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsKeyPressed(int keyCode)
    {
        Neutral("inputIsKeyPressed", keyCode);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsKeyReleased(int keyCode)
    {
        Neutral("inputIsKeyReleased", keyCode);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsMouseButtonDown(int button)
    {
        Neutral("inputIsMouseButtonDown", button);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsMouseButtonPressed(int button)
    {
        Neutral("inputIsMouseButtonPressed", button);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsMouseButtonReleased(int button)
    {
        Neutral("inputIsMouseButtonReleased", button);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector2 InputGetMousePosition()
    {
        Neutral("inputGetMousePosition");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector2 InputGetMouseDelta()
    {
        Neutral("inputGetMouseDelta");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector2 InputGetScrollDelta()
    {
        Neutral("inputGetScrollDelta");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsActionPressed(uint actionId)
    {
        Neutral("inputIsActionPressed", actionId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsActionHeld(uint actionId)
    {
        Neutral("inputIsActionHeld", actionId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsActionReleased(uint actionId)
    {
        Neutral("inputIsActionReleased", actionId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float InputGetAxis(uint actionId)
    {
        Neutral("inputGetAxis", actionId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector2 InputGetAxis2D(uint actionId)
    {
        Neutral("inputGetAxis2D", actionId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void InputSetContextEnabled(uint contextId, int enabled)
    {
        Neutral("inputSetContextEnabled", contextId, enabled);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint InputGetActionState(uint actionId, int player)
    {
        Neutral("inputGetActionState", actionId, player);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float InputGetActionAxis(uint actionId, int player)
    {
        Neutral("inputGetActionAxis", actionId, player);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector2 InputGetActionAxis2D(uint actionId, int player)
    {
        Neutral("inputGetActionAxis2D", actionId, player);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsContextEnabled(uint contextId)
    {
        Neutral("inputIsContextEnabled", contextId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void InputPushContext(uint contextId)
    {
        Neutral("inputPushContext", contextId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void InputPopContext(uint contextId)
    {
        Neutral("inputPopContext", contextId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputGetGamepadCount()
    {
        Neutral("inputGetGamepadCount");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsGamepadConnected(int player)
    {
        Neutral("inputIsGamepadConnected", player);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputIsGamepadButtonDown(int player, int button)
    {
        Neutral("inputIsGamepadButtonDown", player, button);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float InputGetGamepadAxis(int player, int axis)
    {
        Neutral("inputGetGamepadAxis", player, axis);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputGetPressedControl(int player)
    {
        Neutral("inputGetPressedControl", player);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputGetBindingCount(uint actionId)
    {
        Neutral("inputGetBindingCount", actionId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputGetBindingControl(uint actionId, int bindingIndex, int player)
    {
        Neutral("inputGetBindingControl", actionId, bindingIndex, player);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputRebindAction(uint actionId, int bindingIndex, int control, int player, int allowConflicts)
    {
        Neutral("inputRebindAction", actionId, bindingIndex, control, player, allowConflicts);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void InputResetBindings(int player)
    {
        Neutral("inputResetBindings", player);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int InputSaveBindings()
    {
        Neutral("inputSaveBindings");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorHas(ulong worldId, uint entityId)
    {
        Neutral("animatorHas", worldId, entityId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorHasParameter(ulong worldId, uint entityId, uint nameId)
    {
        Neutral("animatorHasParameter", worldId, entityId, nameId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorGetBool(ulong worldId, uint entityId, uint nameId)
    {
        Neutral("animatorGetBool", worldId, entityId, nameId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void AnimatorSetBool(ulong worldId, uint entityId, uint nameId, int value)
    {
        Neutral("animatorSetBool", worldId, entityId, nameId, value);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float AnimatorGetFloat(ulong worldId, uint entityId, uint nameId)
    {
        Neutral("animatorGetFloat", worldId, entityId, nameId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void AnimatorSetFloat(ulong worldId, uint entityId, uint nameId, float value)
    {
        Neutral("animatorSetFloat", worldId, entityId, nameId, Format(value));
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorGetInt(ulong worldId, uint entityId, uint nameId)
    {
        Neutral("animatorGetInt", worldId, entityId, nameId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void AnimatorSetInt(ulong worldId, uint entityId, uint nameId, int value)
    {
        Neutral("animatorSetInt", worldId, entityId, nameId, value);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void AnimatorSetTrigger(ulong worldId, uint entityId, uint nameId)
    {
        Neutral("animatorSetTrigger", worldId, entityId, nameId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void AnimatorResetTrigger(ulong worldId, uint entityId, uint nameId)
    {
        Neutral("animatorResetTrigger", worldId, entityId, nameId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorGetEventCount(ulong worldId, uint entityId)
    {
        Neutral("animatorGetEventCount", worldId, entityId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* AnimatorGetEventName(ulong worldId, uint entityId, uint eventIndex)
    {
        Neutral("animatorGetEventName", worldId, entityId, eventIndex);
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorEventHasPayload(ulong worldId, uint entityId, uint eventIndex)
    {
        Neutral("animatorEventHasPayload", worldId, entityId, eventIndex);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float AnimatorGetEventPayload(ulong worldId, uint entityId, uint eventIndex)
    {
        Neutral("animatorGetEventPayload", worldId, entityId, eventIndex);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* AnimatorGetEventStringPayload(ulong worldId, uint entityId, uint eventIndex)
    {
        Neutral("animatorGetEventStringPayload", worldId, entityId, eventIndex);
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* AnimatorGetEventFunctionName(ulong worldId, uint entityId, uint eventIndex)
    {
        Neutral("animatorGetEventFunctionName", worldId, entityId, eventIndex);
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetLocalNetId(ulong worldId)
    {
        Neutral("networkGetLocalNetId", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorSetLookAtWeight(ulong worldId, uint entityId, uint nameId, float weight)
    {
        Neutral("animatorSetLookAtWeight", worldId, entityId, nameId, Format(weight));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SceneSetCharacterModel(ulong worldId, uint entityId, byte* contentPath)
    {
        Neutral("sceneSetCharacterModel", worldId, entityId, Format(Read(contentPath)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint VfxSpawn(ulong worldId, byte* contentPath, uint parentId, float x, float y, float z)
    {
        Neutral("vfxSpawn", worldId, Format(Read(contentPath)), parentId, Format(x), Format(y), Format(z));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int VfxSetEffect(ulong worldId, uint entityId, byte* contentPath)
    {
        Neutral("vfxSetEffect", worldId, entityId, Format(Read(contentPath)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int VfxCommand(ulong worldId, uint entityId, int command, float value)
    {
        Neutral("vfxCommand", worldId, entityId, command, Format(value));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int VfxSetTint(ulong worldId, uint entityId, float red, float green, float blue, float alpha)
    {
        Neutral("vfxSetTint", worldId, entityId, Format(red), Format(green), Format(blue), Format(alpha));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int VfxGetState(ulong worldId, uint entityId)
    {
        Neutral("vfxGetState", worldId, entityId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int VfxSetParameter(ulong worldId, uint entityId, byte* name, float x, float y, float z, float w)
    {
        Neutral("vfxSetParameter", worldId, entityId, Format(Read(name)), Format(x), Format(y), Format(z), Format(w));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float VfxGetParameter(ulong worldId, uint entityId, byte* name, int component)
    {
        Neutral("vfxGetParameter", worldId, entityId, Format(Read(name)), component);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int VfxHasParameter(ulong worldId, uint entityId, byte* name)
    {
        Neutral("vfxHasParameter", worldId, entityId, Format(Read(name)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int VfxResetParameter(ulong worldId, uint entityId, byte* name)
    {
        Neutral("vfxResetParameter", worldId, entityId, Format(Read(name)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* VfxPollEvent(ulong worldId, uint entityId)
    {
        Neutral("vfxPollEvent", worldId, entityId);
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 VfxLastEventPosition(ulong worldId, uint entityId)
    {
        Neutral("vfxLastEventPosition", worldId, entityId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int GameHasHost(ulong worldId)
    {
        Neutral("gameHasHost", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void GameQuit(ulong worldId)
    {
        Neutral("gameQuit", worldId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void GameSetCursorCaptured(ulong worldId, int captured)
    {
        Neutral("gameSetCursorCaptured", worldId, captured);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void GameSetInvertLook(ulong worldId, int horizontal, int vertical)
    {
        Neutral("gameSetInvertLook", worldId, horizontal, vertical);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void GameSetMovementKeys(ulong worldId, int forward, int back, int left, int right, int jump)
    {
        Neutral("gameSetMovementKeys", worldId, forward, back, left, right, jump);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NetworkConnect(ulong worldId, byte* address, byte* playerName)
    {
        Neutral("networkConnect", worldId, Format(Read(address)), Format(Read(playerName)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void NetworkDisconnect(ulong worldId)
    {
        Neutral("networkDisconnect", worldId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetConnectionState(ulong worldId)
    {
        Neutral("networkGetConnectionState", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void NetworkSearchServers(ulong worldId)
    {
        Neutral("networkSearchServers", worldId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetServerCount(ulong worldId)
    {
        Neutral("networkGetServerCount", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* NetworkGetServerText(ulong worldId, uint index, uint field)
    {
        Neutral("networkGetServerText", worldId, index, field);
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetServerNumber(ulong worldId, uint index, uint field)
    {
        Neutral("networkGetServerNumber", worldId, index, field);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void GameSetFullscreen(ulong worldId, int fullscreen)
    {
        Neutral("gameSetFullscreen", worldId, fullscreen);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AnimatorSetSpineLean(ulong worldId, uint entityId, float degrees, float forwardX, float forwardY, float forwardZ)
    {
        Neutral("animatorSetSpineLean", worldId, entityId, Format(degrees), Format(forwardX), Format(forwardY), Format(forwardZ));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static ulong AssetFindByGuid(ulong worldId, NativeGuid guid)
    {
        Neutral("assetFindByGuid", worldId, $"{guid.High:X16}{guid.Low:X16}");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeGuid AssetGetGuid(ulong worldId, ulong handle)
    {
        Neutral("assetGetGuid", worldId, handle);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int PhysicsShapeCast(ulong worldId, int shapeType, NativeVector3 origin, NativeQuaternion rotation, NativeVector3 direction, float distance, float radius, float halfHeight, NativeVector3 halfExtents, uint collisionLayerMask, uint gameplayLayerMask, int includeTriggers, int debugDraw, nint hit)
    {
        Neutral("physicsShapeCast", worldId, shapeType, Format((Vector3)origin), Format((Quaternion)rotation), Format((Vector3)direction), Format(distance), Format(radius), Format(halfHeight), Format((Vector3)halfExtents), collisionLayerMask, gameplayLayerMask, includeTriggers, debugDraw, $"0x{hit:X}");
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int PhysicsOverlap(ulong worldId, int shapeType, NativeVector3 center, NativeQuaternion rotation, float radius, float halfHeight, NativeVector3 halfExtents, uint collisionLayerMask, uint gameplayLayerMask, int includeTriggers, int debugDraw, nint hitBuffer, int capacity)
    {
        Neutral("physicsOverlap", worldId, shapeType, Format((Vector3)center), Format((Quaternion)rotation), Format(radius), Format(halfHeight), Format((Vector3)halfExtents), collisionLayerMask, gameplayLayerMask, includeTriggers, debugDraw, $"0x{hitBuffer:X}", capacity);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AudioSetBusVolume(byte* bus, float volume)
    {
        Neutral("audioSetBusVolume", Format(Read(bus)), Format(volume));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float AudioGetBusVolume(byte* bus)
    {
        Neutral("audioGetBusVolume", Format(Read(bus)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AudioSetBusMuted(byte* bus, int muted)
    {
        Neutral("audioSetBusMuted", Format(Read(bus)), muted);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AudioIsBusMuted(byte* bus)
    {
        Neutral("audioIsBusMuted", Format(Read(bus)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AudioSetBusLowPass(byte* bus, float cutoffHz)
    {
        Neutral("audioSetBusLowPass", Format(Read(bus)), Format(cutoffHz));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AudioCreateBus(byte* name, byte* parent)
    {
        Neutral("audioCreateBus", Format(Read(name)), Format(Read(parent)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AudioSetDucking(byte* target, byte* trigger, float duckVolume, float attackSeconds, float releaseSeconds)
    {
        Neutral("audioSetDucking", Format(Read(target)), Format(Read(trigger)), Format(duckVolume), Format(attackSeconds), Format(releaseSeconds));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AudioClearDucking(byte* target, byte* trigger)
    {
        Neutral("audioClearDucking", Format(Read(target)), Format(Read(trigger)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NavIsReady(ulong worldId)
    {
        Neutral("navIsReady", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NavFindPath(ulong worldId, NativeVector3 start, NativeVector3 end)
    {
        Neutral("navFindPath", worldId, Format((Vector3)start), Format((Vector3)end));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 NavGetPathPoint(ulong worldId, uint index)
    {
        Neutral("navGetPathPoint", worldId, index);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NavGetPathStatus(ulong worldId)
    {
        Neutral("navGetPathStatus", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NavFindNearestPoint(ulong worldId, NativeVector3 point, float searchRadius)
    {
        Neutral("navFindNearestPoint", worldId, Format((Vector3)point), Format(searchRadius));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NavRaycast(ulong worldId, NativeVector3 start, NativeVector3 end)
    {
        Neutral("navRaycast", worldId, Format((Vector3)start), Format((Vector3)end));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 NavGetQueryPoint(ulong worldId)
    {
        Neutral("navGetQueryPoint", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 NavGetQueryNormal(ulong worldId)
    {
        Neutral("navGetQueryNormal", worldId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NavAgentSetDestination(ulong worldId, uint entityId, NativeVector3 destination)
    {
        Neutral("navAgentSetDestination", worldId, entityId, Format((Vector3)destination));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NavAgentStop(ulong worldId, uint entityId)
    {
        Neutral("navAgentStop", worldId, entityId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NavAgentGetStatus(ulong worldId, uint entityId)
    {
        Neutral("navAgentGetStatus", worldId, entityId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 NavAgentGetVelocity(ulong worldId, uint entityId)
    {
        Neutral("navAgentGetVelocity", worldId, entityId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* AiGetActiveTask(ulong worldId, uint entityId)
    {
        Neutral("aiGetActiveTask", worldId, entityId);
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AiCompleteTask(ulong worldId, uint entityId, int success)
    {
        Neutral("aiCompleteTask", worldId, entityId, success);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void AiReportNoise(ulong worldId, NativeVector3 position, float radius, uint instigatorId)
    {
        Neutral("aiReportNoise", worldId, Format((Vector3)position), Format(radius), instigatorId);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AiSetBlackboardBool(ulong worldId, uint entityId, byte* key, int value)
    {
        Neutral("aiSetBlackboardBool", worldId, entityId, Format(Read(key)), value);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AiSetBlackboardFloat(ulong worldId, uint entityId, byte* key, float value)
    {
        Neutral("aiSetBlackboardFloat", worldId, entityId, Format(Read(key)), Format(value));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AiSetBlackboardVector(ulong worldId, uint entityId, byte* key, NativeVector3 value)
    {
        Neutral("aiSetBlackboardVector", worldId, entityId, Format(Read(key)), Format((Vector3)value));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AiSetBlackboardString(ulong worldId, uint entityId, byte* key, byte* value)
    {
        Neutral("aiSetBlackboardString", worldId, entityId, Format(Read(key)), Format(Read(value)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AiSetBlackboardEntity(ulong worldId, uint entityId, byte* key, uint valueId)
    {
        Neutral("aiSetBlackboardEntity", worldId, entityId, Format(Read(key)), valueId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int AiGetBlackboardBool(ulong worldId, uint entityId, byte* key)
    {
        Neutral("aiGetBlackboardBool", worldId, entityId, Format(Read(key)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float AiGetBlackboardFloat(ulong worldId, uint entityId, byte* key)
    {
        Neutral("aiGetBlackboardFloat", worldId, entityId, Format(Read(key)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 AiGetBlackboardVector(ulong worldId, uint entityId, byte* key)
    {
        Neutral("aiGetBlackboardVector", worldId, entityId, Format(Read(key)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* AiGetBlackboardString(ulong worldId, uint entityId, byte* key)
    {
        Neutral("aiGetBlackboardString", worldId, entityId, Format(Read(key)));
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint AiGetBlackboardEntity(ulong worldId, uint entityId, byte* key)
    {
        Neutral("aiGetBlackboardEntity", worldId, entityId, Format(Read(key)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionIsPlayerBot(ulong worldId, uint clientId)
    {
        Neutral("sessionIsPlayerBot", worldId, clientId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionKickPlayer(ulong worldId, uint clientId, byte* reason)
    {
        Neutral("sessionKickPlayer", worldId, clientId, Format(Read(reason)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* SessionGetSetting(ulong worldId, byte* key)
    {
        Neutral("sessionGetSetting", worldId, Format(Read(key)));
        return Text(string.Empty);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SessionAddBot(ulong worldId, byte* name)
    {
        Neutral("sessionAddBot", worldId, Format(Read(name)));
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionRemoveBot(ulong worldId, uint clientId)
    {
        Neutral("sessionRemoveBot", worldId, clientId);
        return default;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionSetBotInput(ulong worldId, uint clientId, float moveX, float moveY, float yawDegrees, int jump, int sprint)
    {
        Neutral("sessionSetBotInput", worldId, clientId, Format(moveX), Format(moveY), Format(yawDegrees), jump, sprint);
        return default;
    }

    /// <summary>The table as ValidateTable reads it: size, ABI version, the entries in order, then the bridge.</summary>
    internal static nint Build()
    {
        nint table = Marshal.AllocHGlobal(8 + (FunctionCount + 2) * nint.Size);
        Marshal.WriteInt32(table, 0, 8 + (FunctionCount + 2) * nint.Size);
        Marshal.WriteInt32(table, 4, unchecked((int)AbiVersion));
        nint* entries = (nint*)(table + 8);
        entries[0] = (nint)(delegate* unmanaged[Cdecl]<int, byte*, void>)&DebugLog;
        entries[1] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&EntityIsAlive;
        entries[2] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&EntityGetName;
        entries[3] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&TransformGetPosition;
        entries[4] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3, void>)&TransformSetPosition;
        entries[5] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeQuaternion>)&TransformGetRotation;
        entries[6] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeQuaternion, void>)&TransformSetRotation;
        entries[7] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&TransformGetScale;
        entries[8] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3, void>)&TransformSetScale;
        entries[9] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&TransformGetWorldPosition;
        entries[10] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3, void>)&TransformSetWorldPosition;
        entries[11] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeQuaternion>)&TransformGetWorldRotation;
        entries[12] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeQuaternion, void>)&TransformSetWorldRotation;
        entries[13] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&TransformGetWorldScale;
        entries[14] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3, void>)&TransformSetWorldScale;
        entries[15] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, uint>)&SceneSpawnEntity;
        entries[16] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, void>)&SceneDestroyEntity;
        entries[17] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, uint>)&SceneInstantiatePrefab;
        entries[18] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3, NativeVector3, float, uint, int, int, float, nint, int>)&PhysicsRaycast;
        entries[19] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3, NativeVector3, float, uint, int, int, int, float, nint, int, int>)&PhysicsRaycastAll;
        entries[20] = (nint)(delegate* unmanaged[Cdecl]<ulong, nint, nint, int, int>)&PhysicsRaycastBatch;
        entries[21] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputIsKeyDown;
        entries[22] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputIsKeyPressed;
        entries[23] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputIsKeyReleased;
        entries[24] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputIsMouseButtonDown;
        entries[25] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputIsMouseButtonPressed;
        entries[26] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputIsMouseButtonReleased;
        entries[27] = (nint)(delegate* unmanaged[Cdecl]<NativeVector2>)&InputGetMousePosition;
        entries[28] = (nint)(delegate* unmanaged[Cdecl]<NativeVector2>)&InputGetMouseDelta;
        entries[29] = (nint)(delegate* unmanaged[Cdecl]<NativeVector2>)&InputGetScrollDelta;
        entries[30] = (nint)(delegate* unmanaged[Cdecl]<uint, int>)&InputIsActionPressed;
        entries[31] = (nint)(delegate* unmanaged[Cdecl]<uint, int>)&InputIsActionHeld;
        entries[32] = (nint)(delegate* unmanaged[Cdecl]<uint, int>)&InputIsActionReleased;
        entries[33] = (nint)(delegate* unmanaged[Cdecl]<uint, float>)&InputGetAxis;
        entries[34] = (nint)(delegate* unmanaged[Cdecl]<uint, NativeVector2>)&InputGetAxis2D;
        entries[35] = (nint)(delegate* unmanaged[Cdecl]<uint, int, void>)&InputSetContextEnabled;
        entries[36] = (nint)(delegate* unmanaged[Cdecl]<uint, int, uint>)&InputGetActionState;
        entries[37] = (nint)(delegate* unmanaged[Cdecl]<uint, int, float>)&InputGetActionAxis;
        entries[38] = (nint)(delegate* unmanaged[Cdecl]<uint, int, NativeVector2>)&InputGetActionAxis2D;
        entries[39] = (nint)(delegate* unmanaged[Cdecl]<uint, int>)&InputIsContextEnabled;
        entries[40] = (nint)(delegate* unmanaged[Cdecl]<uint, void>)&InputPushContext;
        entries[41] = (nint)(delegate* unmanaged[Cdecl]<uint, void>)&InputPopContext;
        entries[42] = (nint)(delegate* unmanaged[Cdecl]<int>)&InputGetGamepadCount;
        entries[43] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputIsGamepadConnected;
        entries[44] = (nint)(delegate* unmanaged[Cdecl]<int, int, int>)&InputIsGamepadButtonDown;
        entries[45] = (nint)(delegate* unmanaged[Cdecl]<int, int, float>)&InputGetGamepadAxis;
        entries[46] = (nint)(delegate* unmanaged[Cdecl]<int, int>)&InputGetPressedControl;
        entries[47] = (nint)(delegate* unmanaged[Cdecl]<uint, int>)&InputGetBindingCount;
        entries[48] = (nint)(delegate* unmanaged[Cdecl]<uint, int, int, int>)&InputGetBindingControl;
        entries[49] = (nint)(delegate* unmanaged[Cdecl]<uint, int, int, int, int, int>)&InputRebindAction;
        entries[50] = (nint)(delegate* unmanaged[Cdecl]<int, void>)&InputResetBindings;
        entries[51] = (nint)(delegate* unmanaged[Cdecl]<int>)&InputSaveBindings;
        entries[52] = (nint)(delegate* unmanaged[Cdecl]<ulong, float>)&TimeGetDeltaTime;
        entries[53] = (nint)(delegate* unmanaged[Cdecl]<ulong, float>)&TimeGetFixedDeltaTime;
        entries[54] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)&ComponentHas;
        entries[55] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, int>)&ComponentGetBool;
        entries[56] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, int, void>)&ComponentSetBool;
        entries[57] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, float>)&ComponentGetFloat;
        entries[58] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, float, void>)&ComponentSetFloat;
        entries[59] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, uint>)&ComponentGetUInt;
        entries[60] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, uint, void>)&ComponentSetUInt;
        entries[61] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, ulong>)&ComponentGetULong;
        entries[62] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, ulong, void>)&ComponentSetULong;
        entries[63] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, NativeVector3>)&ComponentGetVector3;
        entries[64] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, NativeVector3, void>)&ComponentSetVector3;
        entries[65] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*>)&ComponentGetString;
        entries[66] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*, void>)&ComponentSetString;
        entries[67] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&HealthHas;
        entries[68] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float>)&HealthGetCurrent;
        entries[69] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float>)&HealthGetMax;
        entries[70] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float, void>)&HealthSetCurrent;
        entries[71] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float, void>)&HealthApplyDamage;
        entries[72] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&GameplayLayerHas;
        entries[73] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&GameplayLayerGet;
        entries[74] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)&GameplayLayerSet;
        entries[75] = (nint)(delegate* unmanaged[Cdecl]<ulong, ulong, int>)&ScriptGetEnabled;
        entries[76] = (nint)(delegate* unmanaged[Cdecl]<ulong, ulong, int, void>)&ScriptSetEnabled;
        entries[77] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&AnimatorHas;
        entries[78] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)&AnimatorHasParameter;
        entries[79] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)&AnimatorGetBool;
        entries[80] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int, void>)&AnimatorSetBool;
        entries[81] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, float>)&AnimatorGetFloat;
        entries[82] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, float, void>)&AnimatorSetFloat;
        entries[83] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)&AnimatorGetInt;
        entries[84] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int, void>)&AnimatorSetInt;
        entries[85] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)&AnimatorSetTrigger;
        entries[86] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)&AnimatorResetTrigger;
        entries[87] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&AnimatorGetEventCount;
        entries[88] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)&AnimatorGetEventName;
        entries[89] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int>)&AnimatorEventHasPayload;
        entries[90] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, float>)&AnimatorGetEventPayload;
        entries[91] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)&AnimatorGetEventStringPayload;
        entries[92] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)&AnimatorGetEventFunctionName;
        entries[93] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&UiIsActionClicked;
        entries[94] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&SceneGetParent;
        entries[95] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, void>)&SceneSetParent;
        entries[96] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&SceneGetChildCount;
        entries[97] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int, uint>)&SceneGetChild;
        entries[98] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, uint>)&SceneFindChild;
        entries[99] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint>)&SceneFindAncestorWithComponent;
        entries[100] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&NetworkGetMode;
        entries[101] = (nint)(delegate* unmanaged[Cdecl]<ulong, int>)&NetworkIsConnected;
        entries[102] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&NetworkGetLocalClientId;
        entries[103] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&NetworkGetLocalNetId;
        entries[104] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint, byte*, byte*, uint, uint, int>)&NetworkSendMessage;
        entries[105] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&NetworkGetMessageCount;
        entries[106] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&NetworkGetMessageSenderClientId;
        entries[107] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&NetworkGetMessageSenderNetId;
        entries[108] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&NetworkGetMessageTargetNetId;
        entries[109] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&NetworkGetMessageName;
        entries[110] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&NetworkGetMessagePayloadSize;
        entries[111] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint, uint>)&NetworkReadMessagePayload;
        entries[112] = (nint)(delegate* unmanaged[Cdecl]<ulong, void>)&NetworkClearMessages;
        entries[113] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, float, int>)&AnimatorSetLookAtWeight;
        entries[114] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*, int>)&UiSetText;
        entries[115] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, int, int>)&UiSetVisible;
        entries[116] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, float, int>)&UiSetProgress;
        entries[117] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, float, float, float, float, int>)&UiSetBackground;
        entries[118] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float>)&UiGetSliderValue;
        entries[119] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&UiGetActionText;
        entries[120] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, float, float, int>)&UiSetOffset;
        entries[121] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)&SceneSetCharacterModel;
        entries[122] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, uint, float, float, float, uint>)&VfxSpawn;
        entries[123] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)&VfxSetEffect;
        entries[124] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int, float, int>)&VfxCommand;
        entries[125] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, float, int>)&VfxSetTint;
        entries[126] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&VfxGetState;
        entries[127] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, float, float, float, float, int>)&VfxSetParameter;
        entries[128] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, float>)&VfxGetParameter;
        entries[129] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)&VfxHasParameter;
        entries[130] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)&VfxResetParameter;
        entries[131] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&VfxPollEvent;
        entries[132] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&VfxLastEventPosition;
        entries[133] = (nint)(delegate* unmanaged[Cdecl]<ulong, int>)&GameHasHost;
        entries[134] = (nint)(delegate* unmanaged[Cdecl]<ulong, void>)&GameQuit;
        entries[135] = (nint)(delegate* unmanaged[Cdecl]<ulong, int, void>)&GameSetCursorCaptured;
        entries[136] = (nint)(delegate* unmanaged[Cdecl]<ulong, int, int, void>)&GameSetInvertLook;
        entries[137] = (nint)(delegate* unmanaged[Cdecl]<ulong, int, int, int, int, int, void>)&GameSetMovementKeys;
        entries[138] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, byte*, int>)&NetworkConnect;
        entries[139] = (nint)(delegate* unmanaged[Cdecl]<ulong, void>)&NetworkDisconnect;
        entries[140] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&NetworkGetConnectionState;
        entries[141] = (nint)(delegate* unmanaged[Cdecl]<ulong, void>)&NetworkSearchServers;
        entries[142] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&NetworkGetServerCount;
        entries[143] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, byte*>)&NetworkGetServerText;
        entries[144] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint, uint>)&NetworkGetServerNumber;
        entries[145] = (nint)(delegate* unmanaged[Cdecl]<ulong, int, void>)&GameSetFullscreen;
        entries[146] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, float, int>)&AnimatorSetSpineLean;
        entries[147] = (nint)(delegate* unmanaged[Cdecl]<byte*, uint>)&StringIntern;
        entries[148] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&WorldGetKind;
        entries[149] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeGuid, ulong>)&AssetFindByGuid;
        entries[150] = (nint)(delegate* unmanaged[Cdecl]<ulong, ulong, NativeGuid>)&AssetGetGuid;
        entries[151] = (nint)(delegate* unmanaged[Cdecl]<ulong, int, NativeVector3, NativeQuaternion, NativeVector3, float, float, float, NativeVector3, uint, uint, int, int, nint, int>)&PhysicsShapeCast;
        entries[152] = (nint)(delegate* unmanaged[Cdecl]<ulong, int, NativeVector3, NativeQuaternion, float, float, NativeVector3, uint, uint, int, int, nint, int, int>)&PhysicsOverlap;
        entries[153] = (nint)(delegate* unmanaged[Cdecl]<byte*, float, int>)&AudioSetBusVolume;
        entries[154] = (nint)(delegate* unmanaged[Cdecl]<byte*, float>)&AudioGetBusVolume;
        entries[155] = (nint)(delegate* unmanaged[Cdecl]<byte*, int, int>)&AudioSetBusMuted;
        entries[156] = (nint)(delegate* unmanaged[Cdecl]<byte*, int>)&AudioIsBusMuted;
        entries[157] = (nint)(delegate* unmanaged[Cdecl]<byte*, float, int>)&AudioSetBusLowPass;
        entries[158] = (nint)(delegate* unmanaged[Cdecl]<byte*, byte*, int>)&AudioCreateBus;
        entries[159] = (nint)(delegate* unmanaged[Cdecl]<byte*, byte*, float, float, float, int>)&AudioSetDucking;
        entries[160] = (nint)(delegate* unmanaged[Cdecl]<byte*, byte*, int>)&AudioClearDucking;
        entries[161] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, byte*, int>)&SaveGameSave;
        entries[162] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, int>)&SaveGameLoad;
        entries[163] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, int>)&SaveGameDelete;
        entries[164] = (nint)(delegate* unmanaged[Cdecl]<ulong, int>)&SaveGameAutosave;
        entries[165] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&SaveGameListSlots;
        entries[166] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&SaveGameGetSlotName;
        entries[167] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, byte*>)&SaveGameGetMetadata;
        entries[168] = (nint)(delegate* unmanaged[Cdecl]<ulong, int>)&NavIsReady;
        entries[169] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3, NativeVector3, int>)&NavFindPath;
        entries[170] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&NavGetPathPoint;
        entries[171] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&NavGetPathStatus;
        entries[172] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3, float, int>)&NavFindNearestPoint;
        entries[173] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3, NativeVector3, int>)&NavRaycast;
        entries[174] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3>)&NavGetQueryPoint;
        entries[175] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3>)&NavGetQueryNormal;
        entries[176] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3, int>)&NavAgentSetDestination;
        entries[177] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&NavAgentStop;
        entries[178] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&NavAgentGetStatus;
        entries[179] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&NavAgentGetVelocity;
        entries[180] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&AiGetActiveTask;
        entries[181] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int, int>)&AiCompleteTask;
        entries[182] = (nint)(delegate* unmanaged[Cdecl]<ulong, NativeVector3, float, uint, void>)&AiReportNoise;
        entries[183] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int, int>)&AiSetBlackboardBool;
        entries[184] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, float, int>)&AiSetBlackboardFloat;
        entries[185] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, NativeVector3, int>)&AiSetBlackboardVector;
        entries[186] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, byte*, int>)&AiSetBlackboardString;
        entries[187] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint, int>)&AiSetBlackboardEntity;
        entries[188] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)&AiGetBlackboardBool;
        entries[189] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, float>)&AiGetBlackboardFloat;
        entries[190] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, NativeVector3>)&AiGetBlackboardVector;
        entries[191] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, byte*>)&AiGetBlackboardString;
        entries[192] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, uint>)&AiGetBlackboardEntity;
        entries[193] = (nint)(delegate* unmanaged[Cdecl]<ulong, ulong>)&UiGetEventSerial;
        entries[194] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeVector3>)&TransformGetInterpolatedWorldPosition;
        entries[195] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, NativeQuaternion>)&TransformGetInterpolatedWorldRotation;
        entries[196] = (nint)(delegate* unmanaged[Cdecl]<ulong, float>)&TimeGetFixedAlpha;
        entries[197] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&SessionGetEventCount;
        entries[198] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&SessionGetEventType;
        entries[199] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&SessionGetEventClient;
        entries[200] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&SessionGetEventText;
        entries[201] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&SessionGetEventFlag;
        entries[202] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint>)&SessionGetPlayerCount;
        entries[203] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&SessionGetPlayerClientId;
        entries[204] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*>)&SessionGetPlayerName;
        entries[205] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, uint>)&SessionGetPlayerEntity;
        entries[206] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&SessionIsPlayerReady;
        entries[207] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&SessionIsPlayerBot;
        entries[208] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int, int>)&SessionSetPlayerReady;
        entries[209] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, byte*, int>)&SessionKickPlayer;
        entries[210] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, int>)&SessionTravel;
        entries[211] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*>)&SessionGetMap;
        entries[212] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*>)&SessionGetMatchState;
        entries[213] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, void>)&SessionSetMatchState;
        entries[214] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, byte*>)&SessionGetSetting;
        entries[215] = (nint)(delegate* unmanaged[Cdecl]<ulong, byte*, uint>)&SessionAddBot;
        entries[216] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, int>)&SessionRemoveBot;
        entries[217] = (nint)(delegate* unmanaged[Cdecl]<ulong, uint, float, float, float, int, int, int>)&SessionSetBotInput;
        entries[FunctionCount] = (nint)PendingErrorFlag;
        entries[FunctionCount + 1] = (nint)(delegate* unmanaged[Cdecl]<byte*>)&BridgeTakePendingError;
        return table;
    }
}
