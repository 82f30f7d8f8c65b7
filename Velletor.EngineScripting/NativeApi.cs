/*
 * Script-facing engine calls go through these static wrappers, which keep no state of their own:
 * entities, transforms, physics, input, components, health, animation, UI, VFX, audio, networking,
 * sessions, save games, navigation and AI. A wrapper first marshals its managed arguments, turning
 * bools into 1 or 0 and System.Numerics values into InternalCalls structs via FromManaged. It then
 * calls the matching native entry and runs ThrowPendingError, and only after that converts the
 * result: ints become bools by comparing with 0, native vectors and quaternions go through
 * ToManaged. String arguments are held in Utf8Argument values seeded with a stackalloc of
 * Utf8Argument.StackBytes and pinned with fixed for the call and the error check. The native
 * entries and bridgePendingErrorFlag must be set up before any wrapper runs, since nothing here
 * checks them; ReportTableMismatch alone works from a raw table pointer instead.
 */
using System;

namespace Velletor.EngineScripting;

// The managed wrappers over the native scripting table that Bind copies:
// one per entry, in EntryNames order. Text goes in as UTF-8 and comes back
// through Utf8ToString; a native error left pending by the engine is thrown
// after the call, so it surfaces in the script that made it.
internal static partial class NativeApi
{
    /// <summary>
    /// Turns an error the engine left behind into an InvalidOperationException carrying the text
    /// from bridgeTakePendingError. The wrappers call it right after their native call and before
    /// converting the result, so when it throws, that call's result is dropped and never reaches
    /// the script.
    /// </summary>
    private unsafe static void ThrowPendingError()
    {
        // The flag is dereferenced on every check, so it reflects whatever the engine last wrote.
        // Any nonzero value counts as pending; 0 lets the caller carry on at the cost of one
        // memory read.
        if (*bridgePendingErrorFlag != 0)
        {
            // The error text pointer is fetched and converted only once the flag is set, so a
            // successful call never asks the engine for a message.
            throw new InvalidOperationException(Utf8ToString(bridgeTakePendingError()));
        }
    }

    /// <summary>
    /// Logs a message about a native table that does not match, using the table's own first entry
    /// as the logger rather than the debugLog entry the other wrappers use. It makes no
    /// pending-error check. When the ABI version differs it returns without logging.
    /// </summary>
    private unsafe static void ReportTableMismatch(nint table, bool abiVersionMatches, string message)
    {
        // Only the size differs: slot 0 is still the engine's debugLog, so its own log shows the mismatch.
        if (!abiVersionMatches)
        {
            // With a different ABI version nothing about the table layout is relied on, so no slot
            // is called and the message is dropped.
            return;
        }
        // Slot 0 lies HeaderSize bytes past the table start. The pointer stored there is
        // reinterpreted as a Cdecl function taking an int level and UTF-8 text, which holds only
        // if that first entry really has this signature.
        delegate* unmanaged[Cdecl]<int, byte*, void> log = (delegate* unmanaged[Cdecl]<int, byte*, void>)(*(nint*)((byte*)table + HeaderSize));
        using Utf8Argument messageText = new Utf8Argument(message, stackalloc byte[Utf8Argument.StackBytes]);
        // The UTF-8 pointer is pinned only inside this block, so the log call must stay within it;
        // the using declaration above disposes the buffer when the method exits.
        fixed (byte* messageUtf8 = messageText)
        {
            // LogLevel.Error is cast to int because the native logger takes the level as a plain
            // int, the same form DebugLog forwards.
            log((int)LogLevel.Error, messageUtf8);
        }
    }

    /// <summary>
    /// Forwards a log line at the given integer level without validating the level. A null message
    /// is handed to Utf8Argument as is, and its conversion decides what bytes the engine receives.
    /// </summary>
    internal unsafe static void DebugLog(int level, string? message)
    {
        using Utf8Argument messageText = new Utf8Argument(message, stackalloc byte[Utf8Argument.StackBytes]);
        // messageUtf8 is valid only inside this fixed block, so both the native call and the error
        // check sit here. An exception from ThrowPendingError still runs the using disposal on its
        // way out.
        fixed (byte* messageUtf8 = messageText)
        {
            debugLog(level, messageUtf8);
            ThrowPendingError();
        }
    }

    /// <summary>
    /// Reports whether the world and entity id pair names a live entity. The native answer is an
    /// int, and any nonzero value reads as true, not only 1.
    /// </summary>
    internal unsafe static bool EntityIsAlive(ulong worldId, uint entityId)
    {
        int result = entityIsAlive(worldId, entityId);
        // The check comes before the comparison, so a failed lookup throws instead of returning
        // whatever int the engine produced.
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Returns the entity's name. The engine's UTF-8 pointer is read only after the pending-error
    /// check, so a failing call never has its pointer converted.
    /// </summary>
    internal unsafe static string EntityGetName(ulong worldId, uint entityId)
    {
        byte* result = entityGetName(worldId, entityId);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// The native NativeVector3 is converted to System.Numerics.Vector3 by ToManaged once the error
    /// check has passed.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 TransformGetPosition(ulong worldId, uint entityId)
    {
        InternalCalls.NativeVector3 result = transformGetPosition(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// The value is converted with NativeVector3.FromManaged before the call, so the engine only
    /// sees the native layout. There is no return value, so a rejected write shows up only as the
    /// thrown exception.
    /// </summary>
    internal unsafe static void TransformSetPosition(ulong worldId, uint entityId, System.Numerics.Vector3 value)
    {
        transformSetPosition(worldId, entityId, InternalCalls.NativeVector3.FromManaged(value));
        ThrowPendingError();
    }

    /// <summary>
    /// Same get, check, convert order as the position getter, with InternalCalls.NativeQuaternion
    /// as the native form.
    /// </summary>
    internal unsafe static System.Numerics.Quaternion TransformGetRotation(ulong worldId, uint entityId)
    {
        InternalCalls.NativeQuaternion result = transformGetRotation(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// The quaternion is passed on as given; this wrapper neither normalises it nor checks that it
    /// is a unit rotation.
    /// </summary>
    internal unsafe static void TransformSetRotation(ulong worldId, uint entityId, System.Numerics.Quaternion value)
    {
        transformSetRotation(worldId, entityId, InternalCalls.NativeQuaternion.FromManaged(value));
        ThrowPendingError();
    }

    /// <summary>
    /// Scale is a Vector3 like position and follows the same conversion after the error check.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 TransformGetScale(ulong worldId, uint entityId)
    {
        InternalCalls.NativeVector3 result = transformGetScale(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// Scale values are not validated here; zero or negative components reach the engine unchanged.
    /// </summary>
    internal unsafe static void TransformSetScale(ulong worldId, uint entityId, System.Numerics.Vector3 value)
    {
        transformSetScale(worldId, entityId, InternalCalls.NativeVector3.FromManaged(value));
        ThrowPendingError();
    }

    /// <summary>
    /// The world-space getters and setters take the same world and entity ids as the ones above and
    /// differ only in which native entry they call.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 TransformGetWorldPosition(ulong worldId, uint entityId)
    {
        InternalCalls.NativeVector3 result = transformGetWorldPosition(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// Marshalled exactly like TransformSetPosition; how a world-space value maps onto the entity's
    /// own transform is decided by the engine.
    /// </summary>
    internal unsafe static void TransformSetWorldPosition(ulong worldId, uint entityId, System.Numerics.Vector3 value)
    {
        transformSetWorldPosition(worldId, entityId, InternalCalls.NativeVector3.FromManaged(value));
        ThrowPendingError();
    }

    /// <summary>
    /// World rotation comes back as NativeQuaternion and goes through ToManaged after the check.
    /// </summary>
    internal unsafe static System.Numerics.Quaternion TransformGetWorldRotation(ulong worldId, uint entityId)
    {
        InternalCalls.NativeQuaternion result = transformGetWorldRotation(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// The world rotation is converted with NativeQuaternion.FromManaged and sent as given.
    /// </summary>
    internal unsafe static void TransformSetWorldRotation(ulong worldId, uint entityId, System.Numerics.Quaternion value)
    {
        transformSetWorldRotation(worldId, entityId, InternalCalls.NativeQuaternion.FromManaged(value));
        ThrowPendingError();
    }

    /// <summary>
    /// World scale reads follow the same order: native call, error check, then ToManaged.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 TransformGetWorldScale(ulong worldId, uint entityId)
    {
        InternalCalls.NativeVector3 result = transformGetWorldScale(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// World scale writes pass the converted vector unchanged and return nothing.
    /// </summary>
    internal unsafe static void TransformSetWorldScale(ulong worldId, uint entityId, System.Numerics.Vector3 value)
    {
        transformSetWorldScale(worldId, entityId, InternalCalls.NativeVector3.FromManaged(value));
        ThrowPendingError();
    }

    /// <summary>
    /// Creates an entity in worldId and returns the engine's uint id unchanged. The name crosses as
    /// UTF-8 and may be null, in which case Utf8Argument decides what pointer is sent.
    /// </summary>
    internal unsafe static uint SceneSpawnEntity(ulong worldId, string? name)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            // The id is held in a local so the error check runs before returning; if the engine
            // reported an error, the id is discarded.
            uint result = sceneSpawnEntity(worldId, nameUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// No value comes back, so a script learns that destruction failed only through the exception.
    /// </summary>
    internal unsafe static void SceneDestroyEntity(ulong worldId, uint entityId)
    {
        sceneDestroyEntity(worldId, entityId);
        ThrowPendingError();
    }

    /// <summary>
    /// Instantiates from a content path given as text, not an asset handle, and returns the
    /// engine's uint id.
    /// </summary>
    internal unsafe static uint SceneInstantiatePrefab(ulong worldId, string? contentPath)
    {
        using Utf8Argument contentPathText = new Utf8Argument(contentPath, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* contentPathUtf8 = contentPathText)
        {
            uint result = sceneInstantiatePrefab(worldId, contentPathUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Casts one ray and lets the engine write into hit, a caller-owned NativeRaycastHit. The
    /// wrapper neither checks nor pins that pointer, so it must stay valid and writable for the
    /// call. The int result is returned exactly as the engine gave it.
    /// </summary>
    internal unsafe static int PhysicsRaycast(ulong worldId, System.Numerics.Vector3 origin, System.Numerics.Vector3 direction, float distance, uint gameplayLayerMask, bool includeTriggers, bool debugDraw, float debugDrawDurationSeconds, InternalCalls.NativeRaycastHit* hit)
    {
        // includeTriggers and debugDraw become 1 or 0, and both vectors become NativeVector3, in
        // the positional order the native entry expects.
        int result = physicsRaycast(worldId, InternalCalls.NativeVector3.FromManaged(origin), InternalCalls.NativeVector3.FromManaged(direction), distance, gameplayLayerMask, includeTriggers ? 1 : 0, debugDraw ? 1 : 0, debugDrawDurationSeconds, hit);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Takes a hit buffer instead of a single hit. pHits and capacity cross untouched, so the
    /// caller must supply at least capacity writable NativeRaycastHit slots. collectAllHits travels
    /// as 1 or 0 between includeTriggers and debugDraw.
    /// </summary>
    internal unsafe static int PhysicsRaycastAll(ulong worldId, System.Numerics.Vector3 origin, System.Numerics.Vector3 direction, float distance, uint gameplayLayerMask, bool includeTriggers, bool collectAllHits, bool debugDraw, float debugDrawDurationSeconds, InternalCalls.NativeRaycastHit* pHits, int capacity)
    {
        int result = physicsRaycastAll(worldId, InternalCalls.NativeVector3.FromManaged(origin), InternalCalls.NativeVector3.FromManaged(direction), distance, gameplayLayerMask, includeTriggers ? 1 : 0, collectAllHits ? 1 : 0, debugDraw ? 1 : 0, debugDrawDurationSeconds, pHits, capacity);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Runs a batch of queries in one native call. pCommands and pHits share the single count, and
    /// both raw pointers are caller-owned and unchecked here.
    /// </summary>
    internal unsafe static int PhysicsRaycastBatch(ulong worldId, RaycastCommand* pCommands, InternalCalls.NativeRaycastHit* pHits, int count)
    {
        int result = physicsRaycastBatch(worldId, pCommands, pHits, count);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The key is a plain int; a KeyCode value cast to int fits it, so KeyCode.Space sends 32. Any
    /// nonzero native result reads as true.
    /// </summary>
    internal unsafe static bool InputIsKeyDown(int keyCode)
    {
        int result = inputIsKeyDown(keyCode);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Pressed, Released and Down are separate native entries; which frames each one reports is
    /// decided by the engine, not here.
    /// </summary>
    internal unsafe static bool InputIsKeyPressed(int keyCode)
    {
        int result = inputIsKeyPressed(keyCode);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Same int key and nonzero-means-true conversion as the other key queries.
    /// </summary>
    internal unsafe static bool InputIsKeyReleased(int keyCode)
    {
        int result = inputIsKeyReleased(keyCode);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// The button is a plain int; a MouseButton cast to int fits it, Left being 0.
    /// </summary>
    internal unsafe static bool InputIsMouseButtonDown(int button)
    {
        int result = inputIsMouseButtonDown(button);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Pressed and Released for mouse buttons mirror the key queries, each with its own native
    /// entry.
    /// </summary>
    internal unsafe static bool InputIsMouseButtonPressed(int button)
    {
        int result = inputIsMouseButtonPressed(button);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Same button numbering and int-to-bool conversion as InputIsMouseButtonDown.
    /// </summary>
    internal unsafe static bool InputIsMouseButtonReleased(int button)
    {
        int result = inputIsMouseButtonReleased(button);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Mouse position, mouse delta and scroll delta all come back as NativeVector2 and go through
    /// ToManaged after the check; units and origin are set by the engine.
    /// </summary>
    internal unsafe static System.Numerics.Vector2 InputGetMousePosition()
    {
        InternalCalls.NativeVector2 result = inputGetMousePosition();
        ThrowPendingError();
        return result.ToManaged();
    }

    internal unsafe static System.Numerics.Vector2 InputGetMouseDelta()
    {
        InternalCalls.NativeVector2 result = inputGetMouseDelta();
        ThrowPendingError();
        return result.ToManaged();
    }

    internal unsafe static System.Numerics.Vector2 InputGetScrollDelta()
    {
        InternalCalls.NativeVector2 result = inputGetScrollDelta();
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// Action queries take a uint action id instead of a key, so the answer follows whatever
    /// bindings the engine holds for that action.
    /// </summary>
    internal unsafe static bool InputIsActionPressed(uint actionId)
    {
        int result = inputIsActionPressed(actionId);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static bool InputIsActionHeld(uint actionId)
    {
        int result = inputIsActionHeld(actionId);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static bool InputIsActionReleased(uint actionId)
    {
        int result = inputIsActionReleased(actionId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// The axis value is returned as the engine's float, with no clamping or dead zone applied
    /// here.
    /// </summary>
    internal unsafe static float InputGetAxis(uint actionId)
    {
        float result = inputGetAxis(actionId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The two-axis form comes back as NativeVector2 and is converted with ToManaged.
    /// </summary>
    internal unsafe static System.Numerics.Vector2 InputGetAxis2D(uint actionId)
    {
        InternalCalls.NativeVector2 result = inputGetAxis2D(actionId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// enabled crosses as 1 or 0; the call returns nothing, so failure surfaces only as the
    /// exception.
    /// </summary>
    internal unsafe static void InputSetContextEnabled(uint contextId, bool enabled)
    {
        inputSetContextEnabled(contextId, enabled ? 1 : 0);
        ThrowPendingError();
    }

    /// <summary>
    /// Per-player action state is a raw uint; its bits or values are not decoded here.
    /// </summary>
    internal unsafe static uint InputGetActionState(uint actionId, int player)
    {
        uint result = inputGetActionState(actionId, player);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// player is passed as an int and is not range-checked on this side.
    /// </summary>
    internal unsafe static float InputGetActionAxis(uint actionId, int player)
    {
        float result = inputGetActionAxis(actionId, player);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The per-player two-axis value converts like InputGetAxis2D.
    /// </summary>
    internal unsafe static System.Numerics.Vector2 InputGetActionAxis2D(uint actionId, int player)
    {
        InternalCalls.NativeVector2 result = inputGetActionAxis2D(actionId, player);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// The enabled flag reads as true for any nonzero native int.
    /// </summary>
    internal unsafe static bool InputIsContextEnabled(uint contextId)
    {
        int result = inputIsContextEnabled(contextId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Push and Pop both take a context id; no stack is kept on this side, so context ordering
    /// rules belong to the engine.
    /// </summary>
    internal unsafe static void InputPushContext(uint contextId)
    {
        inputPushContext(contextId);
        ThrowPendingError();
    }

    internal unsafe static void InputPopContext(uint contextId)
    {
        inputPopContext(contextId);
        ThrowPendingError();
    }

    /// <summary>
    /// Gamepad count needs no player index and is returned unchanged.
    /// </summary>
    internal unsafe static int InputGetGamepadCount()
    {
        int result = inputGetGamepadCount();
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// player is forwarded unchecked, so an index past InputGetGamepadCount still reaches the
    /// engine.
    /// </summary>
    internal unsafe static bool InputIsGamepadConnected(int player)
    {
        int result = inputIsGamepadConnected(player);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// button is a plain int; a GamepadButton cast to int fits it, so DpadLeft sends 14.
    /// </summary>
    internal unsafe static bool InputIsGamepadButtonDown(int player, int button)
    {
        int result = inputIsGamepadButtonDown(player, button);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// axis is a plain int that a GamepadAxis fits. The float comes back unchanged, so stick and
    /// trigger ranges are whatever the engine produces.
    /// </summary>
    internal unsafe static float InputGetGamepadAxis(int player, int axis)
    {
        float result = inputGetGamepadAxis(player, axis);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The control is returned as the engine encodes it, as an int of the same kind
    /// InputGetBindingControl returns and InputRebindAction accepts.
    /// </summary>
    internal unsafe static int InputGetPressedControl(int player)
    {
        int result = inputGetPressedControl(player);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Together with InputGetBindingControl this lets a caller walk an action's bindings, for
    /// example indices 0, 1 and 2 when the count is 3.
    /// </summary>
    internal unsafe static int InputGetBindingCount(uint actionId)
    {
        int result = inputGetBindingCount(actionId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// bindingIndex and player are forwarded without a range check.
    /// </summary>
    internal unsafe static int InputGetBindingControl(uint actionId, int bindingIndex, int player)
    {
        int result = inputGetBindingControl(actionId, bindingIndex, player);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Rebinds one slot. allowConflicts crosses as 1 or 0, and the int result is returned raw
    /// instead of being turned into a bool.
    /// </summary>
    internal unsafe static int InputRebindAction(uint actionId, int bindingIndex, int control, int player, bool allowConflicts)
    {
        int result = inputRebindAction(actionId, bindingIndex, control, player, allowConflicts ? 1 : 0);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Resets one player's bindings and returns nothing.
    /// </summary>
    internal unsafe static void InputResetBindings(int player)
    {
        inputResetBindings(player);
        ThrowPendingError();
    }

    /// <summary>
    /// Neither a path nor a player is passed, so what gets saved is up to the engine; nonzero means
    /// success.
    /// </summary>
    internal unsafe static bool InputSaveBindings()
    {
        int result = inputSaveBindings();
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Delta times are read per world, so different worlds can report different values.
    /// </summary>
    internal unsafe static float TimeGetDeltaTime(ulong worldId)
    {
        float result = timeGetDeltaTime(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The fixed-step delta is a separate entry from the frame delta and is returned as the
    /// engine's float.
    /// </summary>
    internal unsafe static float TimeGetFixedDeltaTime(ulong worldId)
    {
        float result = timeGetFixedDeltaTime(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Components are named by a uint type id. The accessors below pick a field by componentType
    /// plus fieldId and use one native entry per value type.
    /// </summary>
    internal unsafe static bool ComponentHas(ulong worldId, uint entityId, uint componentType)
    {
        int result = componentHas(worldId, entityId, componentType);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Bool fields cross as int both ways: reads treat any nonzero value as true.
    /// </summary>
    internal unsafe static bool ComponentGetBool(ulong worldId, uint entityId, uint componentType, uint fieldId)
    {
        int result = componentGetBool(worldId, entityId, componentType, fieldId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// The write sends 1 for true and 0 for false.
    /// </summary>
    internal unsafe static void ComponentSetBool(ulong worldId, uint entityId, uint componentType, uint fieldId, bool value)
    {
        componentSetBool(worldId, entityId, componentType, fieldId, value ? 1 : 0);
        ThrowPendingError();
    }

    /// <summary>
    /// Float fields pass through unchanged in both directions.
    /// </summary>
    internal unsafe static float ComponentGetFloat(ulong worldId, uint entityId, uint componentType, uint fieldId)
    {
        float result = componentGetFloat(worldId, entityId, componentType, fieldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static void ComponentSetFloat(ulong worldId, uint entityId, uint componentType, uint fieldId, float value)
    {
        componentSetFloat(worldId, entityId, componentType, fieldId, value);
        ThrowPendingError();
    }

    /// <summary>
    /// Unsigned 32-bit and 64-bit fields have their own entries, so values cross without truncation
    /// or sign change.
    /// </summary>
    internal unsafe static uint ComponentGetUInt(ulong worldId, uint entityId, uint componentType, uint fieldId)
    {
        uint result = componentGetUInt(worldId, entityId, componentType, fieldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static void ComponentSetUInt(ulong worldId, uint entityId, uint componentType, uint fieldId, uint value)
    {
        componentSetUInt(worldId, entityId, componentType, fieldId, value);
        ThrowPendingError();
    }

    /// <summary>
    /// The ulong read keeps the full 64 bits the engine returns.
    /// </summary>
    internal unsafe static ulong ComponentGetULong(ulong worldId, uint entityId, uint componentType, uint fieldId)
    {
        ulong result = componentGetULong(worldId, entityId, componentType, fieldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static void ComponentSetULong(ulong worldId, uint entityId, uint componentType, uint fieldId, ulong value)
    {
        componentSetULong(worldId, entityId, componentType, fieldId, value);
        ThrowPendingError();
    }

    /// <summary>
    /// Vector3 fields use the same NativeVector3 conversion as the transform wrappers.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 ComponentGetVector3(ulong worldId, uint entityId, uint componentType, uint fieldId)
    {
        InternalCalls.NativeVector3 result = componentGetVector3(worldId, entityId, componentType, fieldId);
        ThrowPendingError();
        return result.ToManaged();
    }

    internal unsafe static void ComponentSetVector3(ulong worldId, uint entityId, uint componentType, uint fieldId, System.Numerics.Vector3 value)
    {
        componentSetVector3(worldId, entityId, componentType, fieldId, InternalCalls.NativeVector3.FromManaged(value));
        ThrowPendingError();
    }

    /// <summary>
    /// String field reads produce a managed string from the engine's UTF-8 pointer after the error
    /// check.
    /// </summary>
    internal unsafe static string ComponentGetString(ulong worldId, uint entityId, uint componentType, uint fieldId)
    {
        byte* result = componentGetString(worldId, entityId, componentType, fieldId);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// The UTF-8 bytes are pinned only for this call, so the pointer the engine receives stops
    /// being valid once the fixed block ends.
    /// </summary>
    internal unsafe static void ComponentSetString(ulong worldId, uint entityId, uint componentType, uint fieldId, string? value)
    {
        using Utf8Argument valueText = new Utf8Argument(value, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* valueUtf8 = valueText)
        {
            componentSetString(worldId, entityId, componentType, fieldId, valueUtf8);
            ThrowPendingError();
        }
    }

    /// <summary>
    /// Health wrappers take only the world and entity; HealthHas lets a caller test for the
    /// component before reading or writing.
    /// </summary>
    internal unsafe static bool HealthHas(ulong worldId, uint entityId)
    {
        int result = healthHas(worldId, entityId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Current and maximum health are separate reads, each returned as the engine's float.
    /// </summary>
    internal unsafe static float HealthGetCurrent(ulong worldId, uint entityId)
    {
        float result = healthGetCurrent(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static float HealthGetMax(ulong worldId, uint entityId)
    {
        float result = healthGetMax(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Sets current health to the value as given, with no clamp against HealthGetMax on this side.
    /// </summary>
    internal unsafe static void HealthSetCurrent(ulong worldId, uint entityId, float value)
    {
        healthSetCurrent(worldId, entityId, value);
        ThrowPendingError();
    }

    /// <summary>
    /// The damage amount is forwarded unchanged, and a negative amount is not rejected here.
    /// </summary>
    internal unsafe static void HealthApplyDamage(ulong worldId, uint entityId, float amount)
    {
        healthApplyDamage(worldId, entityId, amount);
        ThrowPendingError();
    }

    /// <summary>
    /// An entity's gameplay layer is one uint; GameplayLayerHas tells whether there is one to read.
    /// </summary>
    internal unsafe static bool GameplayLayerHas(ulong worldId, uint entityId)
    {
        int result = gameplayLayerHas(worldId, entityId);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static uint GameplayLayerGet(ulong worldId, uint entityId)
    {
        uint result = gameplayLayerGet(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// layer is passed as a raw uint and not validated here.
    /// </summary>
    internal unsafe static void GameplayLayerSet(ulong worldId, uint entityId, uint layer)
    {
        gameplayLayerSet(worldId, entityId, layer);
        ThrowPendingError();
    }

    /// <summary>
    /// Script enable state is keyed by a ulong instance id rather than the uint entity id most
    /// wrappers use, so a script instance is addressed apart from its entity.
    /// </summary>
    internal unsafe static bool ScriptGetEnabled(ulong worldId, ulong instanceId)
    {
        int result = scriptGetEnabled(worldId, instanceId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// enabled crosses as 1 or 0.
    /// </summary>
    internal unsafe static void ScriptSetEnabled(ulong worldId, ulong instanceId, bool enabled)
    {
        scriptSetEnabled(worldId, instanceId, enabled ? 1 : 0);
        ThrowPendingError();
    }

    /// <summary>
    /// Animator wrappers name parameters by a uint nameId rather than by text and pass it
    /// unchanged.
    /// </summary>
    internal unsafe static bool AnimatorHas(ulong worldId, uint entityId)
    {
        int result = animatorHas(worldId, entityId);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static bool AnimatorHasParameter(ulong worldId, uint entityId, uint nameId)
    {
        int result = animatorHasParameter(worldId, entityId, nameId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Bool parameters cross as int: a nonzero read is true, and a write sends 1 or 0.
    /// </summary>
    internal unsafe static bool AnimatorGetBool(ulong worldId, uint entityId, uint nameId)
    {
        int result = animatorGetBool(worldId, entityId, nameId);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static void AnimatorSetBool(ulong worldId, uint entityId, uint nameId, bool value)
    {
        animatorSetBool(worldId, entityId, nameId, value ? 1 : 0);
        ThrowPendingError();
    }

    /// <summary>
    /// Float and int parameters pass through in both directions without conversion.
    /// </summary>
    internal unsafe static float AnimatorGetFloat(ulong worldId, uint entityId, uint nameId)
    {
        float result = animatorGetFloat(worldId, entityId, nameId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static void AnimatorSetFloat(ulong worldId, uint entityId, uint nameId, float value)
    {
        animatorSetFloat(worldId, entityId, nameId, value);
        ThrowPendingError();
    }

    internal unsafe static int AnimatorGetInt(ulong worldId, uint entityId, uint nameId)
    {
        int result = animatorGetInt(worldId, entityId, nameId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static void AnimatorSetInt(ulong worldId, uint entityId, uint nameId, int value)
    {
        animatorSetInt(worldId, entityId, nameId, value);
        ThrowPendingError();
    }

    /// <summary>
    /// Triggers have set and reset entries here but no getter.
    /// </summary>
    internal unsafe static void AnimatorSetTrigger(ulong worldId, uint entityId, uint nameId)
    {
        animatorSetTrigger(worldId, entityId, nameId);
        ThrowPendingError();
    }

    internal unsafe static void AnimatorResetTrigger(ulong worldId, uint entityId, uint nameId)
    {
        animatorResetTrigger(worldId, entityId, nameId);
        ThrowPendingError();
    }

    /// <summary>
    /// The count is an int while the event accessors take a uint index, so a caller looping from 0
    /// to count minus 1 has to cast each index.
    /// </summary>
    internal unsafe static int AnimatorGetEventCount(ulong worldId, uint entityId)
    {
        int result = animatorGetEventCount(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Event name, string payload and function name each come back through Utf8ToString after the
    /// check.
    /// </summary>
    internal unsafe static string AnimatorGetEventName(ulong worldId, uint entityId, uint eventIndex)
    {
        byte* result = animatorGetEventName(worldId, entityId, eventIndex);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// Any nonzero int from the engine means the event has a payload.
    /// </summary>
    internal unsafe static bool AnimatorEventHasPayload(ulong worldId, uint entityId, uint eventIndex)
    {
        int result = animatorEventHasPayload(worldId, entityId, eventIndex);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static float AnimatorGetEventPayload(ulong worldId, uint entityId, uint eventIndex)
    {
        float result = animatorGetEventPayload(worldId, entityId, eventIndex);
        ThrowPendingError();
        return result;
    }

    internal unsafe static string AnimatorGetEventStringPayload(ulong worldId, uint entityId, uint eventIndex)
    {
        byte* result = animatorGetEventStringPayload(worldId, entityId, eventIndex);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    internal unsafe static string AnimatorGetEventFunctionName(ulong worldId, uint entityId, uint eventIndex)
    {
        byte* result = animatorGetEventFunctionName(worldId, entityId, eventIndex);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// UI clicks are queried per world, unlike InputIsActionPressed, which takes no worldId.
    /// </summary>
    internal unsafe static bool UiIsActionClicked(ulong worldId, uint actionId)
    {
        int result = uiIsActionClicked(worldId, actionId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// The parent comes back as a raw uint, and no value is given a special meaning on this side.
    /// </summary>
    internal unsafe static uint SceneGetParent(ulong worldId, uint entityId)
    {
        uint result = sceneGetParent(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// parentId is forwarded unchecked; an invalid or circular parenting can only be refused by the
    /// engine raising a pending error.
    /// </summary>
    internal unsafe static void SceneSetParent(ulong worldId, uint entityId, uint parentId)
    {
        sceneSetParent(worldId, entityId, parentId);
        ThrowPendingError();
    }

    /// <summary>
    /// Child count and child index together let a caller visit children 0 to count minus 1;
    /// childIndex is not range-checked here.
    /// </summary>
    internal unsafe static int SceneGetChildCount(ulong worldId, uint entityId)
    {
        int result = sceneGetChildCount(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint SceneGetChild(ulong worldId, uint entityId, int childIndex)
    {
        uint result = sceneGetChild(worldId, entityId, childIndex);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The name crosses as UTF-8 and recursive as 1 or 0; the uint result is returned unchanged.
    /// </summary>
    internal unsafe static uint SceneFindChild(ulong worldId, uint entityId, string? name, bool recursive)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            uint result = sceneFindChild(worldId, entityId, nameUtf8, recursive ? 1 : 0);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Searches upward from the entity for a component type id and returns the engine's uint
    /// unchanged.
    /// </summary>
    internal unsafe static uint SceneFindAncestorWithComponent(ulong worldId, uint entityId, uint componentType)
    {
        uint result = sceneFindAncestorWithComponent(worldId, entityId, componentType);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Network mode and the local ids are raw uints; their meanings are not decoded here.
    /// </summary>
    internal unsafe static uint NetworkGetMode(ulong worldId)
    {
        uint result = networkGetMode(worldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static bool NetworkIsConnected(ulong worldId)
    {
        int result = networkIsConnected(worldId);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static uint NetworkGetLocalClientId(ulong worldId)
    {
        uint result = networkGetLocalClientId(worldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint NetworkGetLocalNetId(ulong worldId)
    {
        uint result = networkGetLocalNetId(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Only name is marshalled. payload and payloadLength are a caller-owned buffer passed through
    /// as they are, so payloadLength must not exceed the bytes behind payload. target, clientId,
    /// targetNetId and delivery go across as plain uints.
    /// </summary>
    internal unsafe static bool NetworkSendMessage(ulong worldId, uint target, uint clientId, uint targetNetId, string? name, byte* payload, uint payloadLength, uint delivery)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            int result = networkSendMessage(worldId, target, clientId, targetNetId, nameUtf8, payload, payloadLength, delivery);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Received messages are read by index: every accessor below takes worldId plus an index from 0
    /// to this count minus 1.
    /// </summary>
    internal unsafe static uint NetworkGetMessageCount(ulong worldId)
    {
        uint result = networkGetMessageCount(worldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint NetworkGetMessageSenderClientId(ulong worldId, uint index)
    {
        uint result = networkGetMessageSenderClientId(worldId, index);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint NetworkGetMessageSenderNetId(ulong worldId, uint index)
    {
        uint result = networkGetMessageSenderNetId(worldId, index);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint NetworkGetMessageTargetNetId(ulong worldId, uint index)
    {
        uint result = networkGetMessageTargetNetId(worldId, index);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The message name is converted from the engine's UTF-8 pointer only after the check.
    /// </summary>
    internal unsafe static string NetworkGetMessageName(ulong worldId, uint index)
    {
        byte* result = networkGetMessageName(worldId, index);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// The size lets a caller allocate a buffer before calling NetworkReadMessagePayload.
    /// </summary>
    internal unsafe static uint NetworkGetMessagePayloadSize(ulong worldId, uint index)
    {
        uint result = networkGetMessagePayloadSize(worldId, index);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// buffer and size cross as a raw pointer and length, and nothing here checks that size matches
    /// the buffer; the uint result is the engine's.
    /// </summary>
    internal unsafe static uint NetworkReadMessagePayload(ulong worldId, uint index, byte* buffer, uint size)
    {
        uint result = networkReadMessagePayload(worldId, index, buffer, size);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Clears received messages for the world and returns nothing.
    /// </summary>
    internal unsafe static void NetworkClearMessages(ulong worldId)
    {
        networkClearMessages(worldId);
        ThrowPendingError();
    }

    /// <summary>
    /// The weight is a float sent as given, and the int result is returned raw.
    /// </summary>
    internal unsafe static int AnimatorSetLookAtWeight(ulong worldId, uint entityId, uint nameId, float weight)
    {
        int result = animatorSetLookAtWeight(worldId, entityId, nameId, weight);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// UI setters address a widget by entity plus a uint widgetStringId and return the engine's int
    /// raw; text is marshalled like any string argument.
    /// </summary>
    internal unsafe static int UiSetText(ulong worldId, uint entityId, uint widgetStringId, string? text)
    {
        using Utf8Argument textText = new Utf8Argument(text, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* textUtf8 = textText)
        {
            int result = uiSetText(worldId, entityId, widgetStringId, textUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// visible crosses as 1 or 0.
    /// </summary>
    internal unsafe static int UiSetVisible(ulong worldId, uint entityId, uint widgetStringId, bool visible)
    {
        int result = uiSetVisible(worldId, entityId, widgetStringId, visible ? 1 : 0);
        ThrowPendingError();
        return result;
    }

    internal unsafe static int UiSetProgress(ulong worldId, uint entityId, uint widgetStringId, float value)
    {
        int result = uiSetProgress(worldId, entityId, widgetStringId, value);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The colour crosses as four separate floats, and no range is enforced here.
    /// </summary>
    internal unsafe static int UiSetBackground(ulong worldId, uint entityId, uint widgetStringId, float red, float green, float blue, float alpha)
    {
        int result = uiSetBackground(worldId, entityId, widgetStringId, red, green, blue, alpha);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Slider values are looked up by world and action id, not by widget.
    /// </summary>
    internal unsafe static float UiGetSliderValue(ulong worldId, uint actionId)
    {
        float result = uiGetSliderValue(worldId, actionId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The only text getter in this class that can return null: its pointer goes through
    /// Utf8ToNullableString instead of Utf8ToString.
    /// </summary>
    internal unsafe static string? UiGetActionText(ulong worldId, uint actionId)
    {
        byte* result = uiGetActionText(worldId, actionId);
        ThrowPendingError();
        return Utf8ToNullableString(result);
    }

    /// <summary>
    /// The offset is two floats, sent without conversion.
    /// </summary>
    internal unsafe static int UiSetOffset(ulong worldId, uint entityId, uint widgetStringId, float x, float y)
    {
        int result = uiSetOffset(worldId, entityId, widgetStringId, x, y);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Swaps the character model from a content path and returns the engine's int raw.
    /// </summary>
    internal unsafe static int SceneSetCharacterModel(ulong worldId, uint entityId, string? contentPath)
    {
        using Utf8Argument contentPathText = new Utf8Argument(contentPath, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* contentPathUtf8 = contentPathText)
        {
            int result = sceneSetCharacterModel(worldId, entityId, contentPathUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Spawns an effect under parentId at x, y, z, given as three floats rather than a Vector3, and
    /// returns the engine's uint id.
    /// </summary>
    internal unsafe static uint VfxSpawn(ulong worldId, string? contentPath, uint parentId, float x, float y, float z)
    {
        using Utf8Argument contentPathText = new Utf8Argument(contentPath, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* contentPathUtf8 = contentPathText)
        {
            uint result = vfxSpawn(worldId, contentPathUtf8, parentId, x, y, z);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// The content path is marshalled as UTF-8, and the int result is returned raw.
    /// </summary>
    internal unsafe static int VfxSetEffect(ulong worldId, uint entityId, string? contentPath)
    {
        using Utf8Argument contentPathText = new Utf8Argument(contentPath, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* contentPathUtf8 = contentPathText)
        {
            int result = vfxSetEffect(worldId, entityId, contentPathUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// command is a plain int and value a float; neither is interpreted here.
    /// </summary>
    internal unsafe static int VfxCommand(ulong worldId, uint entityId, int command, float value)
    {
        int result = vfxCommand(worldId, entityId, command, value);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The tint crosses as four floats in red, green, blue, alpha order.
    /// </summary>
    internal unsafe static int VfxSetTint(ulong worldId, uint entityId, float red, float green, float blue, float alpha)
    {
        int result = vfxSetTint(worldId, entityId, red, green, blue, alpha);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// The state is the engine's int, passed back undecoded.
    /// </summary>
    internal unsafe static int VfxGetState(ulong worldId, uint entityId)
    {
        int result = vfxGetState(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Named VFX parameters use a string marshalled on each call; the value is four floats in x, y,
    /// z, w order.
    /// </summary>
    internal unsafe static int VfxSetParameter(ulong worldId, uint entityId, string? name, float x, float y, float z, float w)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            int result = vfxSetParameter(worldId, entityId, nameUtf8, x, y, z, w);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Reads one float, with component choosing which of the four values; component is not
    /// range-checked here.
    /// </summary>
    internal unsafe static float VfxGetParameter(ulong worldId, uint entityId, string? name, int component)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            float result = vfxGetParameter(worldId, entityId, nameUtf8, component);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Returns the int raw, unlike the other Has wrappers in this class, which all return bool.
    /// </summary>
    internal unsafe static int VfxHasParameter(ulong worldId, uint entityId, string? name)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            int result = vfxHasParameter(worldId, entityId, nameUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Resetting a parameter takes only its name and returns the engine's int.
    /// </summary>
    internal unsafe static int VfxResetParameter(ulong worldId, uint entityId, string? name)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            int result = vfxResetParameter(worldId, entityId, nameUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Polls one event name as a string.
    /// </summary>
    internal unsafe static string VfxPollEvent(ulong worldId, uint entityId)
    {
        byte* result = vfxPollEvent(worldId, entityId);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// This getter takes no index, so it can only report the position the engine holds for the
    /// entity's last event.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 VfxLastEventPosition(ulong worldId, uint entityId)
    {
        InternalCalls.NativeVector3 result = vfxLastEventPosition(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// Any nonzero result means the world has a host.
    /// </summary>
    internal unsafe static bool GameHasHost(ulong worldId)
    {
        int result = gameHasHost(worldId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Quit is per world and returns nothing.
    /// </summary>
    internal unsafe static void GameQuit(ulong worldId)
    {
        gameQuit(worldId);
        ThrowPendingError();
    }

    /// <summary>
    /// captured crosses as 1 or 0.
    /// </summary>
    internal unsafe static void GameSetCursorCaptured(ulong worldId, bool captured)
    {
        gameSetCursorCaptured(worldId, captured ? 1 : 0);
        ThrowPendingError();
    }

    /// <summary>
    /// Horizontal and vertical inversion each cross as 1 or 0, in that order.
    /// </summary>
    internal unsafe static void GameSetInvertLook(ulong worldId, bool horizontal, bool vertical)
    {
        gameSetInvertLook(worldId, horizontal ? 1 : 0, vertical ? 1 : 0);
        ThrowPendingError();
    }

    /// <summary>
    /// The five keys are plain ints in forward, back, left, right, jump order, matched only by
    /// position.
    /// </summary>
    internal unsafe static void GameSetMovementKeys(ulong worldId, int forward, int back, int left, int right, int jump)
    {
        gameSetMovementKeys(worldId, forward, back, left, right, jump);
        ThrowPendingError();
    }

    /// <summary>
    /// Two strings mean two Utf8Arguments, each with its own StackBytes stackalloc, and two stacked
    /// fixed statements; both pointers are valid only inside the shared block.
    /// </summary>
    internal unsafe static bool NetworkConnect(ulong worldId, string? address, string? playerName)
    {
        using Utf8Argument addressText = new Utf8Argument(address, stackalloc byte[Utf8Argument.StackBytes]);
        using Utf8Argument playerNameText = new Utf8Argument(playerName, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* addressUtf8 = addressText)
        fixed (byte* playerNameUtf8 = playerNameText)
        {
            int result = networkConnect(worldId, addressUtf8, playerNameUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Disconnect returns nothing; its outcome can be read through NetworkGetConnectionState.
    /// </summary>
    internal unsafe static void NetworkDisconnect(ulong worldId)
    {
        networkDisconnect(worldId);
        ThrowPendingError();
    }

    /// <summary>
    /// The connection state is a raw uint, not decoded here.
    /// </summary>
    internal unsafe static uint NetworkGetConnectionState(ulong worldId)
    {
        uint result = networkGetConnectionState(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Starts a search. The results are read by count and index through the server wrappers below.
    /// </summary>
    internal unsafe static void NetworkSearchServers(ulong worldId)
    {
        networkSearchServers(worldId);
        ThrowPendingError();
    }

    internal unsafe static uint NetworkGetServerCount(ulong worldId)
    {
        uint result = networkGetServerCount(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// field picks which text is returned and is forwarded unchecked.
    /// </summary>
    internal unsafe static string NetworkGetServerText(ulong worldId, uint index, uint field)
    {
        byte* result = networkGetServerText(worldId, index, field);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// The numeric form of a server entry uses the same index and field pair.
    /// </summary>
    internal unsafe static uint NetworkGetServerNumber(ulong worldId, uint index, uint field)
    {
        uint result = networkGetServerNumber(worldId, index, field);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// fullscreen crosses as 1 or 0.
    /// </summary>
    internal unsafe static void GameSetFullscreen(ulong worldId, bool fullscreen)
    {
        gameSetFullscreen(worldId, fullscreen ? 1 : 0);
        ThrowPendingError();
    }

    /// <summary>
    /// The lean takes an angle in degrees and a forward direction as three floats; the direction is
    /// not normalised here.
    /// </summary>
    internal unsafe static int AnimatorSetSpineLean(ulong worldId, uint entityId, float degrees, float forwardX, float forwardY, float forwardZ)
    {
        int result = animatorSetSpineLean(worldId, entityId, degrees, forwardX, forwardY, forwardZ);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Turns text into a uint id; the call takes no worldId, so the id does not depend on which
    /// world asks.
    /// </summary>
    internal unsafe static uint StringIntern(string? text)
    {
        using Utf8Argument textText = new Utf8Argument(text, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* textUtf8 = textText)
        {
            uint result = stringIntern(textUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// The world kind is a raw uint.
    /// </summary>
    internal unsafe static uint WorldGetKind(ulong worldId)
    {
        uint result = worldGetKind(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// NativeGuid is passed and returned by value with no conversion. AssetFindByGuid maps it to a
    /// ulong handle, and AssetGetGuid maps a handle back.
    /// </summary>
    internal unsafe static ulong AssetFindByGuid(ulong worldId, NativeGuid guid)
    {
        ulong result = assetFindByGuid(worldId, guid);
        ThrowPendingError();
        return result;
    }

    internal unsafe static NativeGuid AssetGetGuid(ulong worldId, ulong handle)
    {
        NativeGuid result = assetGetGuid(worldId, handle);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Every shape parameter is sent on each call: radius, halfHeight and halfExtents all cross
    /// whatever shapeType is, and the engine picks among them. Two masks are passed,
    /// collisionLayerMask before gameplayLayerMask, and unlike PhysicsRaycast there is no debug
    /// draw duration.
    /// </summary>
    internal unsafe static int PhysicsShapeCast(ulong worldId, int shapeType, System.Numerics.Vector3 origin, System.Numerics.Quaternion rotation, System.Numerics.Vector3 direction, float distance, float radius, float halfHeight, System.Numerics.Vector3 halfExtents, uint collisionLayerMask, uint gameplayLayerMask, bool includeTriggers, bool debugDraw, InternalCalls.NativeRaycastHit* hit)
    {
        int result = physicsShapeCast(worldId, shapeType, InternalCalls.NativeVector3.FromManaged(origin), InternalCalls.NativeQuaternion.FromManaged(rotation), InternalCalls.NativeVector3.FromManaged(direction), distance, radius, halfHeight, InternalCalls.NativeVector3.FromManaged(halfExtents), collisionLayerMask, gameplayLayerMask, includeTriggers ? 1 : 0, debugDraw ? 1 : 0, hit);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// hitBuffer and capacity cross as a raw pointer and length. center and rotation convert as in
    /// PhysicsShapeCast, but there is no direction or distance.
    /// </summary>
    internal unsafe static int PhysicsOverlap(ulong worldId, int shapeType, System.Numerics.Vector3 center, System.Numerics.Quaternion rotation, float radius, float halfHeight, System.Numerics.Vector3 halfExtents, uint collisionLayerMask, uint gameplayLayerMask, bool includeTriggers, bool debugDraw, InternalCalls.NativeRaycastHit* hitBuffer, int capacity)
    {
        int result = physicsOverlap(worldId, shapeType, InternalCalls.NativeVector3.FromManaged(center), InternalCalls.NativeQuaternion.FromManaged(rotation), radius, halfHeight, InternalCalls.NativeVector3.FromManaged(halfExtents), collisionLayerMask, gameplayLayerMask, includeTriggers ? 1 : 0, debugDraw ? 1 : 0, hitBuffer, capacity);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Audio bus wrappers take no worldId, so the bus name alone identifies the bus; nonzero means
    /// success.
    /// </summary>
    internal unsafe static bool AudioSetBusVolume(string? bus, float volume)
    {
        using Utf8Argument busText = new Utf8Argument(bus, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* busUtf8 = busText)
        {
            int result = audioSetBusVolume(busUtf8, volume);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// The volume is the engine's float, with no scaling applied here.
    /// </summary>
    internal unsafe static float AudioGetBusVolume(string? bus)
    {
        using Utf8Argument busText = new Utf8Argument(bus, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* busUtf8 = busText)
        {
            float result = audioGetBusVolume(busUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// muted crosses as 1 or 0.
    /// </summary>
    internal unsafe static bool AudioSetBusMuted(string? bus, bool muted)
    {
        using Utf8Argument busText = new Utf8Argument(bus, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* busUtf8 = busText)
        {
            int result = audioSetBusMuted(busUtf8, muted ? 1 : 0);
            ThrowPendingError();
            return result != 0;
        }
    }

    internal unsafe static bool AudioIsBusMuted(string? bus)
    {
        using Utf8Argument busText = new Utf8Argument(bus, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* busUtf8 = busText)
        {
            int result = audioIsBusMuted(busUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// The cutoff frequency is a float sent as given.
    /// </summary>
    internal unsafe static bool AudioSetBusLowPass(string? bus, float cutoffHz)
    {
        using Utf8Argument busText = new Utf8Argument(bus, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* busUtf8 = busText)
        {
            int result = audioSetBusLowPass(busUtf8, cutoffHz);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Both names are pinned together for the call, and either may be null.
    /// </summary>
    internal unsafe static bool AudioCreateBus(string? name, string? parent)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        using Utf8Argument parentText = new Utf8Argument(parent, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        fixed (byte* parentUtf8 = parentText)
        {
            int result = audioCreateBus(nameUtf8, parentUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Two bus names are followed by three floats in order: duckVolume, attackSeconds,
    /// releaseSeconds.
    /// </summary>
    internal unsafe static bool AudioSetDucking(string? target, string? trigger, float duckVolume, float attackSeconds, float releaseSeconds)
    {
        using Utf8Argument targetText = new Utf8Argument(target, stackalloc byte[Utf8Argument.StackBytes]);
        using Utf8Argument triggerText = new Utf8Argument(trigger, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* targetUtf8 = targetText)
        fixed (byte* triggerUtf8 = triggerText)
        {
            int result = audioSetDucking(targetUtf8, triggerUtf8, duckVolume, attackSeconds, releaseSeconds);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Clearing takes the same pair of bus names as AudioSetDucking.
    /// </summary>
    internal unsafe static bool AudioClearDucking(string? target, string? trigger)
    {
        using Utf8Argument targetText = new Utf8Argument(target, stackalloc byte[Utf8Argument.StackBytes]);
        using Utf8Argument triggerText = new Utf8Argument(trigger, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* targetUtf8 = targetText)
        fixed (byte* triggerUtf8 = triggerText)
        {
            int result = audioClearDucking(targetUtf8, triggerUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// The slot name and the metadata record are both pinned for the call; nonzero means the save
    /// succeeded.
    /// </summary>
    internal unsafe static bool SaveGameSave(ulong worldId, string? slot, string? metadataRecord)
    {
        using Utf8Argument slotText = new Utf8Argument(slot, stackalloc byte[Utf8Argument.StackBytes]);
        using Utf8Argument metadataRecordText = new Utf8Argument(metadataRecord, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* slotUtf8 = slotText)
        fixed (byte* metadataRecordUtf8 = metadataRecordText)
        {
            int result = saveGameSave(worldId, slotUtf8, metadataRecordUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Load and delete take only the slot name.
    /// </summary>
    internal unsafe static bool SaveGameLoad(ulong worldId, string? slot)
    {
        using Utf8Argument slotText = new Utf8Argument(slot, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* slotUtf8 = slotText)
        {
            int result = saveGameLoad(worldId, slotUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    internal unsafe static bool SaveGameDelete(ulong worldId, string? slot)
    {
        using Utf8Argument slotText = new Utf8Argument(slot, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* slotUtf8 = slotText)
        {
            int result = saveGameDelete(worldId, slotUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Autosave takes no slot; where it writes is up to the engine.
    /// </summary>
    internal unsafe static bool SaveGameAutosave(ulong worldId)
    {
        int result = saveGameAutosave(worldId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Returns the engine's uint unchanged; slot names are read by uint index through
    /// SaveGameGetSlotName.
    /// </summary>
    internal unsafe static uint SaveGameListSlots(ulong worldId)
    {
        uint result = saveGameListSlots(worldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static string SaveGameGetSlotName(ulong worldId, uint index)
    {
        byte* result = saveGameGetSlotName(worldId, index);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// Metadata is looked up by slot name, not by index.
    /// </summary>
    internal unsafe static string SaveGameGetMetadata(ulong worldId, string? slot)
    {
        using Utf8Argument slotText = new Utf8Argument(slot, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* slotUtf8 = slotText)
        {
            byte* result = saveGameGetMetadata(worldId, slotUtf8);
            ThrowPendingError();
            return Utf8ToString(result);
        }
    }

    /// <summary>
    /// Navigation readiness is per world and reads as true for any nonzero int.
    /// </summary>
    internal unsafe static bool NavIsReady(ulong worldId)
    {
        int result = navIsReady(worldId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Returns a raw int. NavGetPathPoint and NavGetPathStatus take no path argument, so they read
    /// what the engine holds for the world.
    /// </summary>
    internal unsafe static int NavFindPath(ulong worldId, System.Numerics.Vector3 start, System.Numerics.Vector3 end)
    {
        int result = navFindPath(worldId, InternalCalls.NativeVector3.FromManaged(start), InternalCalls.NativeVector3.FromManaged(end));
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// index is forwarded unchecked, and the point converts with ToManaged.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 NavGetPathPoint(ulong worldId, uint index)
    {
        InternalCalls.NativeVector3 result = navGetPathPoint(worldId, index);
        ThrowPendingError();
        return result.ToManaged();
    }

    internal unsafe static uint NavGetPathStatus(ulong worldId)
    {
        uint result = navGetPathStatus(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Returns only a found flag. NavGetQueryPoint and NavGetQueryNormal, which take just worldId,
    /// are the wrappers that return a position and a normal.
    /// </summary>
    internal unsafe static bool NavFindNearestPoint(ulong worldId, System.Numerics.Vector3 point, float searchRadius)
    {
        int result = navFindNearestPoint(worldId, InternalCalls.NativeVector3.FromManaged(point), searchRadius);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Start and end are converted to NativeVector3; the result is nonzero-means-true.
    /// </summary>
    internal unsafe static bool NavRaycast(ulong worldId, System.Numerics.Vector3 start, System.Numerics.Vector3 end)
    {
        int result = navRaycast(worldId, InternalCalls.NativeVector3.FromManaged(start), InternalCalls.NativeVector3.FromManaged(end));
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static System.Numerics.Vector3 NavGetQueryPoint(ulong worldId)
    {
        InternalCalls.NativeVector3 result = navGetQueryPoint(worldId);
        ThrowPendingError();
        return result.ToManaged();
    }

    internal unsafe static System.Numerics.Vector3 NavGetQueryNormal(ulong worldId)
    {
        InternalCalls.NativeVector3 result = navGetQueryNormal(worldId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// Agent commands address an entity. destination is converted to NativeVector3, and success
    /// comes back as nonzero.
    /// </summary>
    internal unsafe static bool NavAgentSetDestination(ulong worldId, uint entityId, System.Numerics.Vector3 destination)
    {
        int result = navAgentSetDestination(worldId, entityId, InternalCalls.NativeVector3.FromManaged(destination));
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static bool NavAgentStop(ulong worldId, uint entityId)
    {
        int result = navAgentStop(worldId, entityId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// The agent status is a raw uint; the velocity converts with ToManaged.
    /// </summary>
    internal unsafe static uint NavAgentGetStatus(ulong worldId, uint entityId)
    {
        uint result = navAgentGetStatus(worldId, entityId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static System.Numerics.Vector3 NavAgentGetVelocity(ulong worldId, uint entityId)
    {
        InternalCalls.NativeVector3 result = navAgentGetVelocity(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// The active task name comes back as a string. AiCompleteTask reports success as 1 or 0 for
    /// that entity.
    /// </summary>
    internal unsafe static string AiGetActiveTask(ulong worldId, uint entityId)
    {
        byte* result = aiGetActiveTask(worldId, entityId);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    internal unsafe static bool AiCompleteTask(ulong worldId, uint entityId, bool success)
    {
        int result = aiCompleteTask(worldId, entityId, success ? 1 : 0);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Noise reports take a position, radius and instigator id and return nothing.
    /// </summary>
    internal unsafe static void AiReportNoise(ulong worldId, System.Numerics.Vector3 position, float radius, uint instigatorId)
    {
        aiReportNoise(worldId, InternalCalls.NativeVector3.FromManaged(position), radius, instigatorId);
        ThrowPendingError();
    }

    /// <summary>
    /// Blackboard entries are named by a string key marshalled on each call, with one native entry
    /// per value type; setters return nonzero on success.
    /// </summary>
    internal unsafe static bool AiSetBlackboardBool(ulong worldId, uint entityId, string? key, bool value)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            int result = aiSetBlackboardBool(worldId, entityId, keyUtf8, value ? 1 : 0);
            ThrowPendingError();
            return result != 0;
        }
    }

    internal unsafe static bool AiSetBlackboardFloat(ulong worldId, uint entityId, string? key, float value)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            int result = aiSetBlackboardFloat(worldId, entityId, keyUtf8, value);
            ThrowPendingError();
            return result != 0;
        }
    }

    internal unsafe static bool AiSetBlackboardVector(ulong worldId, uint entityId, string? key, System.Numerics.Vector3 value)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            int result = aiSetBlackboardVector(worldId, entityId, keyUtf8, InternalCalls.NativeVector3.FromManaged(value));
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Key and value are both strings, so two buffers are pinned at once.
    /// </summary>
    internal unsafe static bool AiSetBlackboardString(ulong worldId, uint entityId, string? key, string? value)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        using Utf8Argument valueText = new Utf8Argument(value, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        fixed (byte* valueUtf8 = valueText)
        {
            int result = aiSetBlackboardString(worldId, entityId, keyUtf8, valueUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Entity values are stored as uint ids.
    /// </summary>
    internal unsafe static bool AiSetBlackboardEntity(ulong worldId, uint entityId, string? key, uint valueId)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            int result = aiSetBlackboardEntity(worldId, entityId, keyUtf8, valueId);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Bool reads treat any nonzero int as true.
    /// </summary>
    internal unsafe static bool AiGetBlackboardBool(ulong worldId, uint entityId, string? key)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            int result = aiGetBlackboardBool(worldId, entityId, keyUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    internal unsafe static float AiGetBlackboardFloat(ulong worldId, uint entityId, string? key)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            float result = aiGetBlackboardFloat(worldId, entityId, keyUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Vector reads convert with ToManaged after the check, while the key is still pinned.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 AiGetBlackboardVector(ulong worldId, uint entityId, string? key)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            InternalCalls.NativeVector3 result = aiGetBlackboardVector(worldId, entityId, keyUtf8);
            ThrowPendingError();
            return result.ToManaged();
        }
    }

    /// <summary>
    /// String reads convert the engine's pointer only after the check.
    /// </summary>
    internal unsafe static string AiGetBlackboardString(ulong worldId, uint entityId, string? key)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            byte* result = aiGetBlackboardString(worldId, entityId, keyUtf8);
            ThrowPendingError();
            return Utf8ToString(result);
        }
    }

    internal unsafe static uint AiGetBlackboardEntity(ulong worldId, uint entityId, string? key)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            uint result = aiGetBlackboardEntity(worldId, entityId, keyUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// The event serial is the engine's ulong, returned unchanged.
    /// </summary>
    internal unsafe static ulong UiGetEventSerial(ulong worldId)
    {
        ulong result = uiGetEventSerial(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Interpolated forms of the world getters are separate native entries and convert the same
    /// way.
    /// </summary>
    internal unsafe static System.Numerics.Vector3 TransformGetInterpolatedWorldPosition(ulong worldId, uint entityId)
    {
        InternalCalls.NativeVector3 result = transformGetInterpolatedWorldPosition(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    internal unsafe static System.Numerics.Quaternion TransformGetInterpolatedWorldRotation(ulong worldId, uint entityId)
    {
        InternalCalls.NativeQuaternion result = transformGetInterpolatedWorldRotation(worldId, entityId);
        ThrowPendingError();
        return result.ToManaged();
    }

    /// <summary>
    /// The fixed-step alpha is the engine's float, unchanged.
    /// </summary>
    internal unsafe static float TimeGetFixedAlpha(ulong worldId)
    {
        float result = timeGetFixedAlpha(worldId);
        ThrowPendingError();
        return result;
    }

    /// <summary>
    /// Session events are read by index: type, client, text and flag each come from a separate call
    /// with the same index.
    /// </summary>
    internal unsafe static uint SessionGetEventCount(ulong worldId)
    {
        uint result = sessionGetEventCount(worldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint SessionGetEventType(ulong worldId, uint index)
    {
        uint result = sessionGetEventType(worldId, index);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint SessionGetEventClient(ulong worldId, uint index)
    {
        uint result = sessionGetEventClient(worldId, index);
        ThrowPendingError();
        return result;
    }

    internal unsafe static string SessionGetEventText(ulong worldId, uint index)
    {
        byte* result = sessionGetEventText(worldId, index);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    internal unsafe static bool SessionGetEventFlag(ulong worldId, uint index)
    {
        int result = sessionGetEventFlag(worldId, index);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Players are listed by index only to get a client id. SessionGetPlayerClientId takes the
    /// index, while the name, entity, ready and bot wrappers take that client id.
    /// </summary>
    internal unsafe static uint SessionGetPlayerCount(ulong worldId)
    {
        uint result = sessionGetPlayerCount(worldId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static uint SessionGetPlayerClientId(ulong worldId, uint index)
    {
        uint result = sessionGetPlayerClientId(worldId, index);
        ThrowPendingError();
        return result;
    }

    internal unsafe static string SessionGetPlayerName(ulong worldId, uint clientId)
    {
        byte* result = sessionGetPlayerName(worldId, clientId);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    internal unsafe static uint SessionGetPlayerEntity(ulong worldId, uint clientId)
    {
        uint result = sessionGetPlayerEntity(worldId, clientId);
        ThrowPendingError();
        return result;
    }

    internal unsafe static bool SessionIsPlayerReady(ulong worldId, uint clientId)
    {
        int result = sessionIsPlayerReady(worldId, clientId);
        ThrowPendingError();
        return result != 0;
    }

    internal unsafe static bool SessionIsPlayerBot(ulong worldId, uint clientId)
    {
        int result = sessionIsPlayerBot(worldId, clientId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// ready crosses as 1 or 0, and success is nonzero.
    /// </summary>
    internal unsafe static bool SessionSetPlayerReady(ulong worldId, uint clientId, bool ready)
    {
        int result = sessionSetPlayerReady(worldId, clientId, ready ? 1 : 0);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// The reason is marshalled as UTF-8 and may be null.
    /// </summary>
    internal unsafe static bool SessionKickPlayer(ulong worldId, uint clientId, string? reason)
    {
        using Utf8Argument reasonText = new Utf8Argument(reason, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* reasonUtf8 = reasonText)
        {
            int result = sessionKickPlayer(worldId, clientId, reasonUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// The scene path is text, and nonzero means the travel was accepted.
    /// </summary>
    internal unsafe static bool SessionTravel(ulong worldId, string? scenePath)
    {
        using Utf8Argument scenePathText = new Utf8Argument(scenePath, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* scenePathUtf8 = scenePathText)
        {
            int result = sessionTravel(worldId, scenePathUtf8);
            ThrowPendingError();
            return result != 0;
        }
    }

    /// <summary>
    /// Map and match state both come back as strings.
    /// </summary>
    internal unsafe static string SessionGetMap(ulong worldId)
    {
        byte* result = sessionGetMap(worldId);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    internal unsafe static string SessionGetMatchState(ulong worldId)
    {
        byte* result = sessionGetMatchState(worldId);
        ThrowPendingError();
        return Utf8ToString(result);
    }

    /// <summary>
    /// The match state is written as text and nothing is returned.
    /// </summary>
    internal unsafe static void SessionSetMatchState(ulong worldId, string? value)
    {
        using Utf8Argument valueText = new Utf8Argument(value, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* valueUtf8 = valueText)
        {
            sessionSetMatchState(worldId, valueUtf8);
            ThrowPendingError();
        }
    }

    /// <summary>
    /// Settings are looked up by a string key, and the value comes back as a string.
    /// </summary>
    internal unsafe static string SessionGetSetting(ulong worldId, string? key)
    {
        using Utf8Argument keyText = new Utf8Argument(key, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* keyUtf8 = keyText)
        {
            byte* result = sessionGetSetting(worldId, keyUtf8);
            ThrowPendingError();
            return Utf8ToString(result);
        }
    }

    /// <summary>
    /// The bot name is marshalled, and the engine's uint is returned unchanged.
    /// </summary>
    internal unsafe static uint SessionAddBot(ulong worldId, string? name)
    {
        using Utf8Argument nameText = new Utf8Argument(name, stackalloc byte[Utf8Argument.StackBytes]);
        fixed (byte* nameUtf8 = nameText)
        {
            uint result = sessionAddBot(worldId, nameUtf8);
            ThrowPendingError();
            return result;
        }
    }

    /// <summary>
    /// Bots are removed by client id, not by name.
    /// </summary>
    internal unsafe static bool SessionRemoveBot(ulong worldId, uint clientId)
    {
        int result = sessionRemoveBot(worldId, clientId);
        ThrowPendingError();
        return result != 0;
    }

    /// <summary>
    /// Bot input is movement on two axes, a yaw in degrees, and jump and sprint as 1 or 0; none of
    /// the values is clamped here.
    /// </summary>
    internal unsafe static bool SessionSetBotInput(ulong worldId, uint clientId, float moveX, float moveY, float yawDegrees, bool jump, bool sprint)
    {
        int result = sessionSetBotInput(worldId, clientId, moveX, moveY, yawDegrees, jump ? 1 : 0, sprint ? 1 : 0);
        ThrowPendingError();
        return result != 0;
    }
}
