/*
 * Forwards each script-facing engine call to the matching NativeApi entry point, one native call
 * per method. Entity handles arrive as 64-bit values and are narrowed to 32-bit ids by Id before
 * crossing. Names of input actions, contexts, animator parameters and UI widgets or actions become
 * numeric ids through StringIds.Get, which caches what NativeApi.StringIntern returns and yields 0
 * for null text or an unbound API. Initialize must run before any other call so the cache and the
 * native table start together, and methods that pass pointers pin their arrays or use a stack
 * local only for the length of the native call.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting;

// The managed facade over the compact C ABI. Raw pointers and output
// writeback are encapsulated here: the internal methods expose a single,
// blittable call per operation.
internal static class InternalCalls
{
    // Called by the host's managed bootstrap before the first script
    // runs; clears the intern cache and copies the API table.
    internal static void Initialize(IntPtr nativeApiTable)
    {
        // The cache is emptied before the new table is bound, so a name cached under an earlier
        // table is not reused; the next StringIds.Get for any name goes back to
        // NativeApi.StringIntern.
        StringIds.Clear();
        NativeApi.Bind(nativeApiTable);
    }

    /// <summary>
    /// The cast keeps only the low 32 bits and drops the upper 32: 0x0000_0005_0000_002A becomes
    /// 0x2A (42). Every entity-addressed forward below passes its handle through here, so anything
    /// carried in the upper half never reaches native code.
    /// </summary>
    private static uint Id(ulong entityHandle) => (uint)entityHandle;

    /// <summary>
    /// Reports on the narrowed id only, so two handles that differ only in their upper 32 bits ask
    /// about the same entity.
    /// </summary>
    internal static bool Entity_IsAlive(ulong worldId, ulong entityHandle)
        => NativeApi.EntityIsAlive(worldId, Id(entityHandle));

    /// <summary>
    /// The string comes back from NativeApi as is; this layer adds no null or empty handling.
    /// </summary>
    internal static string Entity_GetName(ulong worldId, ulong entityHandle)
        => NativeApi.EntityGetName(worldId, Id(entityHandle));

    /// <summary>
    /// The Transform getters and setters are plain forwards. Besides the value, native code
    /// receives only the world id and the narrowed entity id.
    /// </summary>
    internal static Vector3 Transform_GetPosition(ulong worldId, ulong entityHandle)
        => NativeApi.TransformGetPosition(worldId, Id(entityHandle));

    internal static void Transform_SetPosition(ulong worldId, ulong entityHandle, Vector3 value)
        => NativeApi.TransformSetPosition(worldId, Id(entityHandle), value);

    internal static Quaternion Transform_GetRotation(ulong worldId, ulong entityHandle)
        => NativeApi.TransformGetRotation(worldId, Id(entityHandle));

    internal static void Transform_SetRotation(ulong worldId, ulong entityHandle, Quaternion value)
        => NativeApi.TransformSetRotation(worldId, Id(entityHandle), value);

    internal static Vector3 Transform_GetScale(ulong worldId, ulong entityHandle)
        => NativeApi.TransformGetScale(worldId, Id(entityHandle));

    internal static void Transform_SetScale(ulong worldId, ulong entityHandle, Vector3 value)
        => NativeApi.TransformSetScale(worldId, Id(entityHandle), value);

    /// <summary>
    /// The world-space accessors go to separate native entry points from the local Position,
    /// Rotation and Scale ones above.
    /// </summary>
    internal static Vector3 Transform_GetWorldPosition(ulong worldId, ulong entityHandle)
        => NativeApi.TransformGetWorldPosition(worldId, Id(entityHandle));

    internal static void Transform_SetWorldPosition(ulong worldId, ulong entityHandle, Vector3 value)
        => NativeApi.TransformSetWorldPosition(worldId, Id(entityHandle), value);

    internal static Quaternion Transform_GetWorldRotation(ulong worldId, ulong entityHandle)
        => NativeApi.TransformGetWorldRotation(worldId, Id(entityHandle));

    internal static void Transform_SetWorldRotation(ulong worldId, ulong entityHandle, Quaternion value)
        => NativeApi.TransformSetWorldRotation(worldId, Id(entityHandle), value);

    // Render-smoothed placement. Server worlds have no render frame,
    // so these fall back to the straight authoritative values.
    private static bool IsServerWorld(ulong worldId)
        => worldId != 0 && (WorldKind)NativeApi.WorldGetKind(worldId) == WorldKind.Server;

    /// <summary>
    /// World id 0 never counts as a server, so it takes the interpolated path. Only a nonzero world
    /// whose kind reads back as WorldKind.Server gets the plain world position. For example, world
    /// 7 of kind Server calls TransformGetWorldPosition, and world 0 calls
    /// TransformGetInterpolatedWorldPosition without ever querying WorldGetKind.
    /// </summary>
    internal static Vector3 Transform_GetInterpolatedWorldPosition(ulong worldId, ulong entityHandle)
    {
        if (!IsServerWorld(worldId))
        {
            return NativeApi.TransformGetInterpolatedWorldPosition(worldId, Id(entityHandle));
        }
        return NativeApi.TransformGetWorldPosition(worldId, Id(entityHandle));
    }

    /// <summary>
    /// Makes the same server test as the position variant, falling back to
    /// TransformGetWorldRotation for server worlds.
    /// </summary>
    internal static Quaternion Transform_GetInterpolatedWorldRotation(ulong worldId, ulong entityHandle)
    {
        if (!IsServerWorld(worldId))
        {
            return NativeApi.TransformGetInterpolatedWorldRotation(worldId, Id(entityHandle));
        }
        return NativeApi.TransformGetWorldRotation(worldId, Id(entityHandle));
    }

    internal static Vector3 Transform_GetWorldScale(ulong worldId, ulong entityHandle)
        => NativeApi.TransformGetWorldScale(worldId, Id(entityHandle));

    internal static void Transform_SetWorldScale(ulong worldId, ulong entityHandle, Vector3 value)
        => NativeApi.TransformSetWorldScale(worldId, Id(entityHandle), value);

    /// <summary>
    /// The returned handle is passed through at full 64-bit width; narrowing happens only when a
    /// handle is passed back in.
    /// </summary>
    internal static ulong Scene_SpawnEntity(ulong worldId, string name)
        => NativeApi.SceneSpawnEntity(worldId, name);

    internal static ulong Scene_InstantiatePrefab(ulong worldId, string contentPath)
        => NativeApi.SceneInstantiatePrefab(worldId, contentPath);

    internal static void Scene_DestroyEntity(ulong worldId, ulong entityHandle)
        => NativeApi.SceneDestroyEntity(worldId, Id(entityHandle));

    /// <summary>
    /// Like spawn, this returns native's 64-bit value untouched.
    /// </summary>
    internal static ulong Scene_GetParent(ulong worldId, ulong entityHandle)
        => NativeApi.SceneGetParent(worldId, Id(entityHandle));

    /// <summary>
    /// Both the child and the parent handle are narrowed through Id before the call.
    /// </summary>
    internal static void Scene_SetParent(ulong worldId, ulong entityHandle, ulong parentHandle)
        => NativeApi.SceneSetParent(worldId, Id(entityHandle), Id(parentHandle));

    /// <summary>
    /// Math.Max clamps a negative native count, such as -1, to 0, so a loop from 0 up to the count
    /// runs no iterations.
    /// </summary>
    internal static int Scene_GetChildCount(ulong worldId, ulong entityHandle)
        => Math.Max(0, NativeApi.SceneGetChildCount(worldId, Id(entityHandle)));

    /// <summary>
    /// childIndex goes to native unchecked against Scene_GetChildCount.
    /// </summary>
    internal static ulong Scene_GetChild(ulong worldId, ulong entityHandle, int childIndex)
        => NativeApi.SceneGetChild(worldId, Id(entityHandle), childIndex);

    internal static ulong Scene_FindChild(ulong worldId, ulong entityHandle, string name, bool recursive)
        => NativeApi.SceneFindChild(worldId, Id(entityHandle), name, recursive);

    /// <summary>
    /// The component type travels as its underlying numeric value cast to uint.
    /// </summary>
    internal static ulong Scene_FindAncestorWithComponent(ulong worldId, ulong entityHandle, ComponentType componentType)
        => NativeApi.SceneFindAncestorWithComponent(worldId, Id(entityHandle), (uint)componentType);

    /// <summary>
    /// Native code writes through the address of a stack local, which needs no fixed statement
    /// because locals do not move. The local starts as default, so the out value is zeroed unless
    /// native code fills it. A nonzero native int becomes true.
    /// </summary>
    internal static unsafe bool Physics_Raycast(ulong worldId, Vector3 origin, Vector3 direction, float distance, uint gameplayLayerMask, bool includeTriggers, bool debugDraw, float debugDrawDurationSeconds, out NativeRaycastHit hit)
    {
        NativeRaycastHit value = default;
        bool hitResult = NativeApi.PhysicsRaycast(worldId, origin, direction, distance, gameplayLayerMask, includeTriggers, debugDraw, debugDrawDurationSeconds, &value) != 0;
        hit = value;
        return hitResult;
    }

    /// <summary>
    /// hits.Length is the capacity native code may fill, and the return value is native's count.
    /// </summary>
    internal static unsafe int Physics_RaycastAll(ulong worldId, Vector3 origin, Vector3 direction, float distance, uint gameplayLayerMask, bool includeTriggers, bool collectAllHits, bool debugDraw, float debugDrawDurationSeconds, NativeRaycastHit[] hits)
    {
        // An empty array returns 0 before pinning and without calling native code.
        if (hits.Length == 0) return 0;
        fixed (NativeRaycastHit* pHits = hits)
        {
            return NativeApi.PhysicsRaycastAll(worldId, origin, direction, distance, gameplayLayerMask, includeTriggers, collectAllHits, debugDraw, debugDrawDurationSeconds, pHits, hits.Length);
        }
    }

    /// <summary>
    /// The return value is the native result for the clamped count.
    /// </summary>
    internal static unsafe int Physics_RaycastBatch(ulong worldId, RaycastCommand[] commands, NativeRaycastHit[] hits, int count)
    {
        // A zero-length array or a non-positive count returns 0 without any native call.
        if (commands.Length == 0 || hits.Length == 0 || count <= 0) return 0;
        // The count is clamped to the shorter array so native code stays inside both pinned
        // buffers. For example, a requested count of 10 with 8 commands and 6 hit slots becomes 6.
        count = Math.Min(count, Math.Min(commands.Length, hits.Length));
        fixed (RaycastCommand* pCommands = commands)
        fixed (NativeRaycastHit* pHits = hits)
        {
            return NativeApi.PhysicsRaycastBatch(worldId, pCommands, pHits, count);
        }
    }

    /// <summary>
    /// Key codes and mouse buttons pass through as raw ints, with no interning or range check.
    /// </summary>
    internal static bool Input_IsKeyDown(int keyCode) => NativeApi.InputIsKeyDown(keyCode);
    internal static bool Input_IsKeyPressed(int keyCode) => NativeApi.InputIsKeyPressed(keyCode);
    internal static bool Input_IsKeyReleased(int keyCode) => NativeApi.InputIsKeyReleased(keyCode);
    internal static bool Input_IsMouseButtonDown(int button) => NativeApi.InputIsMouseButtonDown(button);
    internal static bool Input_IsMouseButtonPressed(int button) => NativeApi.InputIsMouseButtonPressed(button);
    internal static bool Input_IsMouseButtonReleased(int button) => NativeApi.InputIsMouseButtonReleased(button);

    /// <summary>
    /// The Vector2 results come straight from native code for the current input state, with no
    /// world id involved.
    /// </summary>
    internal static Vector2 Input_GetMousePosition() => NativeApi.InputGetMousePosition();
    internal static Vector2 Input_GetMouseDelta() => NativeApi.InputGetMouseDelta();
    internal static Vector2 Input_GetScrollDelta() => NativeApi.InputGetScrollDelta();

    /// <summary>
    /// The action name is interned on each call. After the first nonzero id, later calls with the
    /// same text are served from the cache. A result of 0 is never cached, so a name that fails to
    /// intern reaches StringIntern every time, and null text sends id 0 to native code.
    /// </summary>
    internal static bool Input_IsActionPressed(string action) => NativeApi.InputIsActionPressed(StringIds.Get(action));
    internal static bool Input_IsActionHeld(string action) => NativeApi.InputIsActionHeld(StringIds.Get(action));
    internal static bool Input_IsActionReleased(string action) => NativeApi.InputIsActionReleased(StringIds.Get(action));
    internal static float Input_GetAxis(string action) => NativeApi.InputGetAxis(StringIds.Get(action));
    internal static Vector2 Input_GetAxis2D(string action) => NativeApi.InputGetAxis2D(StringIds.Get(action));
    /// <summary>
    /// The context name is interned the same way as action names and shares their cache.
    /// </summary>
    internal static void Input_SetContextEnabled(string context, bool enabled) => NativeApi.InputSetContextEnabled(StringIds.Get(context), enabled);

    /// <summary>
    /// These overloads add a player index that passes to native code unchanged next to the interned
    /// name.
    /// </summary>
    internal static uint Input_GetActionState(string action, int player) => NativeApi.InputGetActionState(StringIds.Get(action), player);
    internal static float Input_GetActionAxis(string action, int player) => NativeApi.InputGetActionAxis(StringIds.Get(action), player);
    internal static Vector2 Input_GetActionAxis2D(string action, int player) => NativeApi.InputGetActionAxis2D(StringIds.Get(action), player);
    internal static bool Input_IsContextEnabled(string context) => NativeApi.InputIsContextEnabled(StringIds.Get(context));
    internal static void Input_PushContext(string context) => NativeApi.InputPushContext(StringIds.Get(context));
    internal static void Input_PopContext(string context) => NativeApi.InputPopContext(StringIds.Get(context));
    /// <summary>
    /// Gamepad queries take only the player, button and axis ints, with no interning.
    /// </summary>
    internal static int Input_GetGamepadCount() => NativeApi.InputGetGamepadCount();
    internal static bool Input_IsGamepadConnected(int player) => NativeApi.InputIsGamepadConnected(player);
    internal static bool Input_IsGamepadButtonDown(int player, int button) => NativeApi.InputIsGamepadButtonDown(player, button);
    internal static float Input_GetGamepadAxis(int player, int axis) => NativeApi.InputGetGamepadAxis(player, axis);
    /// <summary>
    /// Returns native's int control code for the player as it is.
    /// </summary>
    internal static int Input_GetPressedControl(int player) => NativeApi.InputGetPressedControl(player);
    /// <summary>
    /// The binding index passes through unchecked against this count.
    /// </summary>
    internal static int Input_GetBindingCount(string action) => NativeApi.InputGetBindingCount(StringIds.Get(action));
    internal static int Input_GetBindingControl(string action, int bindingIndex, int player) => NativeApi.InputGetBindingControl(StringIds.Get(action), bindingIndex, player);
    /// <summary>
    /// Returns native's int result unchanged; the conflict flag is passed as given.
    /// </summary>
    internal static int Input_RebindAction(string action, int bindingIndex, int control, int player, bool allowConflicts)
        => NativeApi.InputRebindAction(StringIds.Get(action), bindingIndex, control, player, allowConflicts);
    internal static void Input_ResetBindings(int player) => NativeApi.InputResetBindings(player);
    /// <summary>
    /// Takes no arguments and returns native's bool, so the set of bindings saved is decided
    /// entirely on the native side.
    /// </summary>
    internal static bool Input_SaveBindings() => NativeApi.InputSaveBindings();

    /// <summary>
    /// The time values are read per world id, so different worlds can report different deltas.
    /// </summary>
    internal static float Time_GetDeltaTime(ulong worldId) => NativeApi.TimeGetDeltaTime(worldId);
    internal static float Time_GetFixedDeltaTime(ulong worldId) => NativeApi.TimeGetFixedDeltaTime(worldId);
    internal static float Time_GetFixedAlpha(ulong worldId) => NativeApi.TimeGetFixedAlpha(worldId);

    /// <summary>
    /// Component access is addressed by the component type's numeric value and a numeric fieldId.
    /// Unlike animator or UI names, fields are not interned here.
    /// </summary>
    internal static bool Component_Has(ulong worldId, ulong entityHandle, ComponentType componentType)
        => NativeApi.ComponentHas(worldId, Id(entityHandle), (uint)componentType);

    internal static bool Component_GetBool(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId)
        => NativeApi.ComponentGetBool(worldId, Id(entityHandle), (uint)componentType, fieldId);
    internal static void Component_SetBool(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId, bool value)
        => NativeApi.ComponentSetBool(worldId, Id(entityHandle), (uint)componentType, fieldId, value);

    internal static float Component_GetFloat(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId)
        => NativeApi.ComponentGetFloat(worldId, Id(entityHandle), (uint)componentType, fieldId);
    internal static void Component_SetFloat(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId, float value)
        => NativeApi.ComponentSetFloat(worldId, Id(entityHandle), (uint)componentType, fieldId, value);

    internal static uint Component_GetUInt(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId)
        => NativeApi.ComponentGetUInt(worldId, Id(entityHandle), (uint)componentType, fieldId);
    internal static void Component_SetUInt(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId, uint value)
        => NativeApi.ComponentSetUInt(worldId, Id(entityHandle), (uint)componentType, fieldId, value);

    internal static ulong Component_GetULong(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId)
        => NativeApi.ComponentGetULong(worldId, Id(entityHandle), (uint)componentType, fieldId);
    internal static void Component_SetULong(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId, ulong value)
        => NativeApi.ComponentSetULong(worldId, Id(entityHandle), (uint)componentType, fieldId, value);

    internal static Vector3 Component_GetVector3(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId)
        => NativeApi.ComponentGetVector3(worldId, Id(entityHandle), (uint)componentType, fieldId);
    internal static void Component_SetVector3(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId, Vector3 value)
        => NativeApi.ComponentSetVector3(worldId, Id(entityHandle), (uint)componentType, fieldId, value);

    /// <summary>
    /// The string getter and setter pass managed strings straight to NativeApi.
    /// </summary>
    internal static string Component_GetString(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId)
        => NativeApi.ComponentGetString(worldId, Id(entityHandle), (uint)componentType, fieldId);
    internal static void Component_SetString(ulong worldId, ulong entityHandle, ComponentType componentType, uint fieldId, string value)
        => NativeApi.ComponentSetString(worldId, Id(entityHandle), (uint)componentType, fieldId, value);

    /// <summary>
    /// Health calls carry only the narrowed entity id and a float; any clamping of the value is
    /// left to native code.
    /// </summary>
    internal static bool Health_Has(ulong worldId, ulong entityHandle) => NativeApi.HealthHas(worldId, Id(entityHandle));
    internal static float Health_GetCurrent(ulong worldId, ulong entityHandle) => NativeApi.HealthGetCurrent(worldId, Id(entityHandle));
    internal static float Health_GetMax(ulong worldId, ulong entityHandle) => NativeApi.HealthGetMax(worldId, Id(entityHandle));
    internal static void Health_SetCurrent(ulong worldId, ulong entityHandle, float value) => NativeApi.HealthSetCurrent(worldId, Id(entityHandle), value);
    internal static void Health_ApplyDamage(ulong worldId, ulong entityHandle, float amount) => NativeApi.HealthApplyDamage(worldId, Id(entityHandle), amount);

    /// <summary>
    /// Unlike GameplayLayer_Get just below, this has no unbound fallback and forwards directly.
    /// </summary>
    internal static bool GameplayLayer_Has(ulong worldId, ulong entityHandle) => NativeApi.GameplayLayerHas(worldId, Id(entityHandle));

    // The C ABI transports layers as their fixed numeric values;
    // an unbound API yields Default.
    internal static GameplayLayer GameplayLayer_Get(ulong worldId, ulong entityHandle)
        => NativeApi.IsBound ? (GameplayLayer)NativeApi.GameplayLayerGet(worldId, Id(entityHandle)) : GameplayLayer.Default;

    /// <summary>
    /// Unlike GameplayLayer_Get, this makes no IsBound check; the enum goes over as its uint value.
    /// </summary>
    internal static void GameplayLayer_Set(ulong worldId, ulong entityHandle, GameplayLayer layer)
        => NativeApi.GameplayLayerSet(worldId, Id(entityHandle), (uint)layer);

    /// <summary>
    /// The level is a raw int and the message a managed string, both passed straight to native
    /// code.
    /// </summary>
    internal static void Debug_Log(int level, string message) => NativeApi.DebugLog(level, message);

    /// <summary>
    /// Script instances are addressed by a full 64-bit instanceId, which does not pass through Id.
    /// </summary>
    internal static bool Script_GetEnabled(ulong worldId, ulong instanceId) => NativeApi.ScriptGetEnabled(worldId, instanceId);
    internal static void Script_SetEnabled(ulong worldId, ulong instanceId, bool enabled) => NativeApi.ScriptSetEnabled(worldId, instanceId, enabled);

    // Animator. Parameter names are interned through the managed
    // string id cache.
    internal static bool Animator_Has(ulong worldId, ulong entityHandle) => NativeApi.AnimatorHas(worldId, Id(entityHandle));
    /// <summary>
    /// HasParameter lets a caller check an interned name before using the typed getters and setters
    /// below.
    /// </summary>
    internal static bool Animator_HasParameter(ulong worldId, ulong entityHandle, string name) => NativeApi.AnimatorHasParameter(worldId, Id(entityHandle), StringIds.Get(name));
    internal static bool Animator_GetBool(ulong worldId, ulong entityHandle, string name) => NativeApi.AnimatorGetBool(worldId, Id(entityHandle), StringIds.Get(name));
    internal static void Animator_SetBool(ulong worldId, ulong entityHandle, string name, bool value) => NativeApi.AnimatorSetBool(worldId, Id(entityHandle), StringIds.Get(name), value);
    internal static float Animator_GetFloat(ulong worldId, ulong entityHandle, string name) => NativeApi.AnimatorGetFloat(worldId, Id(entityHandle), StringIds.Get(name));
    internal static void Animator_SetFloat(ulong worldId, ulong entityHandle, string name, float value) => NativeApi.AnimatorSetFloat(worldId, Id(entityHandle), StringIds.Get(name), value);
    internal static int Animator_GetInt(ulong worldId, ulong entityHandle, string name) => NativeApi.AnimatorGetInt(worldId, Id(entityHandle), StringIds.Get(name));
    internal static void Animator_SetInt(ulong worldId, ulong entityHandle, string name, int value) => NativeApi.AnimatorSetInt(worldId, Id(entityHandle), StringIds.Get(name), value);
    /// <summary>
    /// Trigger set and reset take only the interned name, with no value.
    /// </summary>
    internal static void Animator_SetTrigger(ulong worldId, ulong entityHandle, string name) => NativeApi.AnimatorSetTrigger(worldId, Id(entityHandle), StringIds.Get(name));
    internal static void Animator_ResetTrigger(ulong worldId, ulong entityHandle, string name) => NativeApi.AnimatorResetTrigger(worldId, Id(entityHandle), StringIds.Get(name));
    // Clip animation events, polled by index.
    internal static int Animator_GetEventCount(ulong worldId, ulong entityHandle) => NativeApi.AnimatorGetEventCount(worldId, Id(entityHandle));
    /// <summary>
    /// Events are addressed by a uint index while the count above is an int, so a caller converts
    /// between them when looping from 0 to the count.
    /// </summary>
    internal static string Animator_GetEventName(ulong worldId, ulong entityHandle, uint eventIndex) => NativeApi.AnimatorGetEventName(worldId, Id(entityHandle), eventIndex);
    internal static string Animator_GetEventStringPayload(ulong worldId, ulong entityHandle, uint eventIndex) => NativeApi.AnimatorGetEventStringPayload(worldId, Id(entityHandle), eventIndex);
    internal static string Animator_GetEventFunctionName(ulong worldId, ulong entityHandle, uint eventIndex) => NativeApi.AnimatorGetEventFunctionName(worldId, Id(entityHandle), eventIndex);
    /// <summary>
    /// Checks whether an event carries a float payload before Animator_GetEventPayload is read.
    /// </summary>
    internal static bool Animator_EventHasPayload(ulong worldId, ulong entityHandle, uint eventIndex) => NativeApi.AnimatorEventHasPayload(worldId, Id(entityHandle), eventIndex);
    internal static float Animator_GetEventPayload(ulong worldId, ulong entityHandle, uint eventIndex) => NativeApi.AnimatorGetEventPayload(worldId, Id(entityHandle), eventIndex);

    // Procedural head look-at weight by name.
    internal static bool Animator_SetLookAtWeight(ulong worldId, ulong entityHandle, string name, float weight)
        => NativeApi.AnimatorSetLookAtWeight(worldId, Id(entityHandle), StringIds.Get(name), weight) != 0;

    // Spine lean by angle along a forward direction.
    internal static bool Animator_SetSpineLean(ulong worldId, ulong entityHandle, float degrees, float forwardX, float forwardY, float forwardZ)
        => NativeApi.AnimatorSetSpineLean(worldId, Id(entityHandle), degrees, forwardX, forwardY, forwardZ) != 0;

    // UI widget imperative control and action polling.
    internal static bool UI_SetText(ulong worldId, ulong entityHandle, string widgetId, string text)
        => NativeApi.UiSetText(worldId, Id(entityHandle), StringIds.Get(widgetId), text) != 0;

    /// <summary>
    /// The UI setters share one pattern: the widget id is interned, the remaining arguments pass as
    /// given, and a nonzero native int becomes true.
    /// </summary>
    internal static bool UI_SetVisible(ulong worldId, ulong entityHandle, string widgetId, bool visible)
        => NativeApi.UiSetVisible(worldId, Id(entityHandle), StringIds.Get(widgetId), visible) != 0;

    internal static bool UI_SetProgress(ulong worldId, ulong entityHandle, string widgetId, float value)
        => NativeApi.UiSetProgress(worldId, Id(entityHandle), StringIds.Get(widgetId), value) != 0;

    internal static bool UI_SetBackground(ulong worldId, ulong entityHandle, string widgetId, float red, float green, float blue, float alpha)
        => NativeApi.UiSetBackground(worldId, Id(entityHandle), StringIds.Get(widgetId), red, green, blue, alpha) != 0;

    internal static bool UI_SetOffset(ulong worldId, ulong entityHandle, string widgetId, float x, float y)
        => NativeApi.UiSetOffset(worldId, Id(entityHandle), StringIds.Get(widgetId), x, y) != 0;

    /// <summary>
    /// UI action queries take no entity, only the world and the interned action name.
    /// </summary>
    internal static float UI_GetSliderValue(ulong worldId, string action)
        => NativeApi.UiGetSliderValue(worldId, StringIds.Get(action));

    internal static string UI_GetActionText(ulong worldId, string action)
        => NativeApi.UiGetActionText(worldId, StringIds.Get(action));

    internal static bool UI_IsActionClicked(ulong worldId, string action)
        => NativeApi.UiIsActionClicked(worldId, StringIds.Get(action));

    /// <summary>
    /// Returns native's 64-bit serial for the world as it is.
    /// </summary>
    internal static ulong UI_GetEventSerial(ulong worldId)
        => NativeApi.UiGetEventSerial(worldId);

    // Host-owned character-model replacement by content path.
    internal static bool Scene_SetCharacterModel(ulong worldId, ulong entityHandle, string contentPath)
        => NativeApi.SceneSetCharacterModel(worldId, Id(entityHandle), contentPath) != 0;

    /// <summary>
    /// parentId is already a uint and is not narrowed through Id, and the new effect's id comes
    /// back as a uint rather than a 64-bit handle.
    /// </summary>
    internal static uint Vfx_Spawn(ulong worldId, string contentPath, uint parentId, float x, float y, float z)
        => NativeApi.VfxSpawn(worldId, contentPath, parentId, x, y, z);

    internal static bool Vfx_SetEffect(ulong worldId, ulong entityHandle, string contentPath)
        => NativeApi.VfxSetEffect(worldId, Id(entityHandle), contentPath) != 0;

    /// <summary>
    /// The command is a raw int and value a float, with no validation on the managed side.
    /// </summary>
    internal static bool Vfx_Command(ulong worldId, ulong entityHandle, int command, float value)
        => NativeApi.VfxCommand(worldId, Id(entityHandle), command, value) != 0;

    internal static bool Vfx_SetTint(ulong worldId, ulong entityHandle, float red, float green, float blue, float alpha)
        => NativeApi.VfxSetTint(worldId, Id(entityHandle), red, green, blue, alpha) != 0;

    /// <summary>
    /// Returns native's int state code unchanged.
    /// </summary>
    internal static int Vfx_GetState(ulong worldId, ulong entityHandle)
        => NativeApi.VfxGetState(worldId, Id(entityHandle));

    /// <summary>
    /// VFX parameter names go to native code as managed strings and are not interned, unlike
    /// animator and UI names.
    /// </summary>
    internal static bool Vfx_SetParameter(ulong worldId, ulong entityHandle, string name, float x, float y, float z, float w)
        => NativeApi.VfxSetParameter(worldId, Id(entityHandle), name, x, y, z, w) != 0;

    /// <summary>
    /// component is a raw int passed to native code to pick which part of the parameter to return.
    /// </summary>
    internal static float Vfx_GetParameter(ulong worldId, ulong entityHandle, string name, int component)
        => NativeApi.VfxGetParameter(worldId, Id(entityHandle), name, component);

    internal static bool Vfx_HasParameter(ulong worldId, ulong entityHandle, string name)
        => NativeApi.VfxHasParameter(worldId, Id(entityHandle), name) != 0;

    internal static bool Vfx_ResetParameter(ulong worldId, ulong entityHandle, string name)
        => NativeApi.VfxResetParameter(worldId, Id(entityHandle), name) != 0;

    /// <summary>
    /// Returns native's string for the next event unchanged.
    /// </summary>
    internal static string Vfx_PollEvent(ulong worldId, ulong entityHandle)
        => NativeApi.VfxPollEvent(worldId, Id(entityHandle));

    /// <summary>
    /// The position comes from native code; this layer does not track which event it belongs to.
    /// </summary>
    internal static Vector3 Vfx_LastEventPosition(ulong worldId, ulong entityHandle)
        => NativeApi.VfxLastEventPosition(worldId, Id(entityHandle));

    // World-level application requests: host presence, quit,
    // cursor capture and window/control settings.
    internal static bool Game_HasHost(ulong worldId) => NativeApi.GameHasHost(worldId);
    /// <summary>
    /// Game requests are forwarded per world with their flags and key codes unchanged.
    /// </summary>
    internal static void Game_Quit(ulong worldId) => NativeApi.GameQuit(worldId);
    internal static void Game_SetCursorCaptured(ulong worldId, bool captured) => NativeApi.GameSetCursorCaptured(worldId, captured);
    internal static void Game_SetFullscreen(ulong worldId, bool fullscreen) => NativeApi.GameSetFullscreen(worldId, fullscreen);
    internal static void Game_SetInvertLook(ulong worldId, bool horizontal, bool vertical) => NativeApi.GameSetInvertLook(worldId, horizontal, vertical);
    internal static void Game_SetMovementKeys(ulong worldId, int forward, int back, int left, int right, int jump)
        => NativeApi.GameSetMovementKeys(worldId, forward, back, left, right, jump);

    // Transport-backed networking. The managed forwarders only adapt
    // types: byte[] payloads through a pinned buffer, and the message
    // payload through a size-then-copy call.
    internal static bool Network_Connect(ulong worldId, string address, string playerName)
        => NativeApi.NetworkConnect(worldId, address, playerName);
    /// <summary>
    /// The connection and server-list queries are plain forwards keyed by the world id.
    /// </summary>
    internal static void Network_Disconnect(ulong worldId) => NativeApi.NetworkDisconnect(worldId);
    internal static uint Network_GetConnectionState(ulong worldId) => NativeApi.NetworkGetConnectionState(worldId);
    internal static void Network_SearchServers(ulong worldId) => NativeApi.NetworkSearchServers(worldId);
    internal static uint Network_GetServerCount(ulong worldId) => NativeApi.NetworkGetServerCount(worldId);
    /// <summary>
    /// Server entries are addressed by a uint index and a numeric field selector for both the text
    /// and number forms.
    /// </summary>
    internal static string Network_GetServerText(ulong worldId, uint index, uint field) => NativeApi.NetworkGetServerText(worldId, index, field);
    internal static uint Network_GetServerNumber(ulong worldId, uint index, uint field) => NativeApi.NetworkGetServerNumber(worldId, index, field);
    internal static uint Network_GetMode(ulong worldId) => NativeApi.NetworkGetMode(worldId);
    internal static bool Network_IsConnected(ulong worldId) => NativeApi.NetworkIsConnected(worldId);
    internal static uint Network_GetLocalClientId(ulong worldId) => NativeApi.NetworkGetLocalClientId(worldId);
    internal static uint Network_GetLocalNetId(ulong worldId) => NativeApi.NetworkGetLocalNetId(worldId);

    /// <summary>
    /// The network message is passed as a name, a byte pointer and an explicit length.
    /// </summary>
    internal static unsafe bool Network_SendMessage(ulong worldId, uint target, uint clientId, uint targetNetId, string name, byte[] payload, uint delivery)
    {
        // A null payload is replaced by the shared empty array so fixed always has an array to
        // pin. In C#, pinning an empty array yields a null pointer, so native code gets a null
        // pointer with length 0.
        fixed (byte* pPayload = payload ?? System.Array.Empty<byte>())
        {
            // The length comes from payload, so a null payload is sent with length 0.
            return NativeApi.NetworkSendMessage(worldId, target, clientId, targetNetId, name, pPayload,
                (uint)(payload?.Length ?? 0), delivery);
        }
    }

    /// <summary>
    /// Messages are read by uint index from 0 up to this count.
    /// </summary>
    internal static uint Network_GetMessageCount(ulong worldId) => NativeApi.NetworkGetMessageCount(worldId);
    internal static uint Network_GetMessageSenderClientId(ulong worldId, uint index) => NativeApi.NetworkGetMessageSenderClientId(worldId, index);
    internal static uint Network_GetMessageSenderNetId(ulong worldId, uint index) => NativeApi.NetworkGetMessageSenderNetId(worldId, index);
    internal static uint Network_GetMessageTargetNetId(ulong worldId, uint index) => NativeApi.NetworkGetMessageTargetNetId(worldId, index);
    internal static string Network_GetMessageName(ulong worldId, uint index) => NativeApi.NetworkGetMessageName(worldId, index);

    // Size-then-copy contract: query the payload length, copy
    // into a pinned buffer; a shorter copy trims the buffer.
    internal static unsafe byte[] Network_GetMessagePayload(ulong worldId, uint index)
    {
        // A size of 0 returns the shared empty array and skips the read call entirely.
        uint size = NativeApi.NetworkGetMessagePayloadSize(worldId, index);
        if (size == 0) return System.Array.Empty<byte>();
        byte[] buffer = new byte[size];
        fixed (byte* pBuffer = buffer)
        {
            // native code is told the buffer's capacity, and copied is how many bytes it reports
            // writing.
            uint copied = NativeApi.NetworkReadMessagePayload(worldId, index, pBuffer, size);
            // When the copy falls short, the array is trimmed. For example, size 64 and copied 40
            // leaves a 40-byte array. If copied exceeds size, Math.Min caps it, so 64 and 80
            // resize to 64, which is the same length as before.
            if (copied != size) System.Array.Resize(ref buffer, (int)System.Math.Min(copied, size));
        }
        return buffer;
    }

    /// <summary>
    /// Clears the world's message queue in native code; the index-based reads above act on whatever
    /// the queue holds when they are called.
    /// </summary>
    internal static void Network_ClearMessages(ulong worldId) => NativeApi.NetworkClearMessages(worldId);

    // Managed views of the C ABI's blittable vector transport types.
    internal struct NativeVector2 { public float X, Y; public Vector2 ToManaged() => new Vector2(X, Y); public static NativeVector2 FromManaged(Vector2 value) => new NativeVector2 { X = value.X, Y = value.Y }; }
    /// <summary>
    /// The field order X, Y, Z is the layout native code reads and writes, for example inside
    /// NativeRaycastHit.
    /// </summary>
    internal struct NativeVector3 { public float X, Y, Z; public Vector3 ToManaged() => new Vector3(X, Y, Z); public static NativeVector3 FromManaged(Vector3 value) => new NativeVector3 { X = value.X, Y = value.Y, Z = value.Z }; }
    /// <summary>
    /// The order X, Y, Z, W matches the System.Numerics.Quaternion constructor used by ToManaged.
    /// </summary>
    internal struct NativeQuaternion { public float X, Y, Z, W; public Quaternion ToManaged() => new Quaternion(X, Y, Z, W); public static NativeQuaternion FromManaged(Quaternion value) => new NativeQuaternion { X = value.X, Y = value.Y, Z = value.Z, W = value.W }; }

    /// <summary>
    /// Derives from InvalidOperationException, so handlers written for that base type also catch
    /// it.
    /// </summary>
    internal sealed class NativeApiTableException : InvalidOperationException
    {
        public NativeApiTableException(string message) : base(message) { }
    }

    /// <summary>
    /// The struct is filled by native code through a pointer, so its field order and types form the
    /// layout contract. Every field is a uint, int, float or float vector, which keeps it blittable
    /// so arrays of it can be pinned directly.
    /// </summary>
    internal struct NativeRaycastHit
    {
        public uint EntityId;
        /// <summary>
        /// Point and Normal use NativeVector3, which can be converted with ToManaged.
        /// </summary>
        public NativeVector3 Point;
        public NativeVector3 Normal;
        public float Distance;
        /// <summary>
        /// The layer arrives as a uint, the same numeric form GameplayLayer_Get casts to the enum.
        /// </summary>
        public uint GameplayLayer;
        /// <summary>
        /// The hit flags are ints rather than bool, which keeps the struct blittable.
        /// </summary>
        public int Trigger;
        public int Ragdoll;
        public int BoneIndex;
        /// <summary>
        /// BoneEntityId is a 32-bit id in the same form Id produces, not a full 64-bit handle.
        /// </summary>
        public uint BoneEntityId;
    }
}
