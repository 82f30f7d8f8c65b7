/*
 * Exports the entry points a native host calls to run managed gameplay scripts. These entry points
 * initialize with the native API table, load a gameplay assembly, create and destroy script
 * instances, write editor field values, drive lifecycle, physics, animation and update hooks, and
 * capture or restore save state. Loading an assembly fills TypesByName with a compiled constructor
 * and hook delegates for each concrete EntityScript subclass. CreateInstance builds a script from
 * that cache and stores it in InstancesById under the host-chosen id; every later call looks that
 * id up, sets ScriptInternals.CurrentWorldId to the instance's world, and runs the cached
 * delegate. Each UnmanagedCallersOnly entry point wraps its work in a catch-all that logs and
 * returns a status: 0 for success, -1 for failure, and -2 from Initialize for a mismatched table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Linq.Expressions;
using System.Linq;
using System.Numerics;
using System.Reflection;
using Velletor.EngineScripting;

namespace Velletor.EngineScriptRuntime;

/// <summary>
/// Native binary interface exported to the C++ runtime.
///
/// The C++ side declares matching signatures; do not modify those and this side in isolation.
/// </summary>
public static class NativeExports
{
    /// <summary>
    /// Holds the active gameplay assembly. RebuildTypeCache reads its LoadedAssembly, and
    /// GetLoadedClasses returns its Classes.
    /// </summary>
    private static readonly GameplayAssemblyCatalog Catalog = new();
    /// <summary>
    /// Maps a script type name to its cached constructor and hooks. The keys are each type's
    /// FullName (or Name when FullName is null) plus every FormerTypeName. Keys are compared
    /// ordinally, so "Game.Player" and "game.player" are different keys. The whole map is rebuilt
    /// on each load.
    /// </summary>
    private static readonly Dictionary<string, ManagedScriptType> TypesByName = new(StringComparer.Ordinal);
    /// <summary>
    /// Live instances, keyed by the id the host allocates. Every lookup-based export returns -1
    /// when the id is absent. CreateInstance overwrites any entry already stored under the same id.
    /// </summary>
    private static readonly Dictionary<ulong, ManagedScriptInstance> InstancesById = new();
    /// <summary>
    /// Kept distinct from the generic -1 so the host can tell a mismatched native API table from
    /// any other initialization failure.
    /// </summary>
    private const int NativeApiTableMismatch = -2;
    /// <summary>
    /// Pin for the most recent CaptureSaveState buffer. Only one is held at a time, and it is freed
    /// by the next capture or by Shutdown.
    /// </summary>
    private static GCHandle lastSaveStateHandle;

    /// <summary>
    /// Logs the full exception text, including type and stack trace, through the script log, and
    /// falls back to stderr when logging itself throws. It always returns -1, so callers can return
    /// its result directly as their status.
    /// </summary>
    private static int ReportException(Exception exception)
    {
        string message = exception.ToString();
        try
        {
            ScriptInternals.Log(LogLevel.Error, message);
        }
        catch
        {
            Console.Error.WriteLine(message);
        }
        return -1;
    }

    /// <summary>
    /// Called once after the runtime is created, with the native API function table.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_Initialize", CallConvs = [typeof(CallConvCdecl)])]
    public static int Initialize(nint nativeApiTable)
    {
        // Hands the table to InternalCalls. A NativeApiTableException yields -2, and any other
        // exception is logged and yields -1.
        try
        {
            InternalCalls.Initialize(nativeApiTable);
            return 0;
        }
        catch (InternalCalls.NativeApiTableException exception)
        {
            // Written to stderr: this fires only when the API table itself does not match.
            Console.Error.WriteLine(exception.Message);
            return NativeApiTableMismatch;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    /// <summary>Drops all live instances and unloads the active gameplay assembly.</summary>
    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_Shutdown", CallConvs = [typeof(CallConvCdecl)])]
    public static void Shutdown()
    {
        // The pinned save buffer is released first. The instance and type tables are emptied
        // before Catalog.Unload runs, so neither holds scripts or compiled delegates from the
        // assembly being unloaded. The native binding and string ids are dropped last. Any
        // exception stops the remaining steps and is only logged, because this export returns
        // nothing.
        try
        {
            ReleaseSaveState();
            InstancesById.Clear();
            TypesByName.Clear();
            Catalog.Unload();
            NativeApi.Unbind();
            StringIds.Clear();
        }
        catch (Exception exception)
        {
            ReportException(exception);
        }
    }

    /// <summary>
    /// Replaces the active gameplay/app script catalog. Returns 0 on success.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_LoadGameplayAssembly", CallConvs = [typeof(CallConvCdecl)])]
    public static int LoadGameplayAssembly(nint assemblyPathUtf8)
    {
        try
        {
            // A null pointer reads as an empty string, which the whitespace check rejects with -1
            // before the catalog is touched.
            string assemblyPath = Marshal.PtrToStringUTF8(assemblyPathUtf8) ?? string.Empty;
            if (string.IsNullOrWhiteSpace(assemblyPath)) return -1;

            // The new assembly replaces the active one before the cache is rebuilt. InstancesById
            // is not cleared, so instances created earlier keep the ManagedScriptType they were
            // built with. If RebuildTypeCache throws, the new assembly stays loaded, TypesByName
            // holds only the types added before the throw, and the call returns -1.
            Catalog.Load(assemblyPath);
            RebuildTypeCache();
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    /// <summary>Returns metadata for every EntityScript subclass in the loaded assembly.</summary>
    public static IReadOnlyList<ManagedScriptClassMetadata> GetLoadedClasses() => Catalog.Classes;

    /// <summary>
    /// Creates one gameplay instance. instanceId is allocated by C++ and passed to every
    /// other lifecycle call.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_CreateInstance", CallConvs = [typeof(CallConvCdecl)])]
    public static int CreateInstance(ulong worldId, uint entityId, ulong instanceId, nint typeNameUtf8)
    {
        try
        {
            // The name may be a type's full name or any of its FormerTypeName values. An unknown
            // name returns -1 without constructing anything.
            string typeName = Marshal.PtrToStringUTF8(typeNameUtf8) ?? string.Empty;
            if (!TypesByName.TryGetValue(typeName, out ManagedScriptType? scriptType)) return -1;

            // Defense in depth: the native host must never gain authority by instantiating a
            // script in the wrong kind of world, even if C++-side placement has a bug.
            if (CheckScriptSide(scriptType, worldId) is { } violation)
            {
                ScriptInternals.Log(LogLevel.Error, violation);
                return -1;
            }

            // Construction happens only after the side check passes, and the ids and owner entity
            // are assigned before the script is stored. No hook runs here, so SetFieldValue can
            // fill fields before InvokeCreate runs OnCreate.
            EntityScript script = scriptType.Constructor();
            script.InstanceId = instanceId;
            script.WorldId = worldId;
            script.OwnerEntity = new Entity(worldId, entityId);
            // Indexer assignment replaces an instance already stored under this id rather than
            // failing. The replaced script gets no OnDestroy call.
            InstancesById[instanceId] = new ManagedScriptInstance
            {
                InstanceId = instanceId,
                WorldId = worldId,
                EntityId = entityId,
                Script = script,
                Type = scriptType
            };
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    /// <summary>
    /// Writes one editor-authored [ScriptField] value into a newly constructed instance
    /// by reflection, before OnCreate. fieldKind is the native scripting field-kind ordinal;
    /// the runtime refuses on disagreement between it and the managed field type. Editor-entered
    /// text is parsed with InvariantCulture — locale decimal/group separators must not corrupt it.
    /// Returns 0 on success, -1 for an unknown instance/field or an unparseable value.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_SetFieldValue", CallConvs = [typeof(CallConvCdecl)])]
    public static int SetFieldValue(ulong instanceId, nint fieldNameUtf8, ushort fieldKind, nint valueUtf8)
    {
        try
        {
            // Failure checks run in a fixed order: unknown instance, then unknown field name, then
            // kind mismatch, then parse failure. FieldsByName also holds FormerlySerializedAs
            // names. Each failure returns -1 and leaves the field unchanged.
            if (!InstancesById.TryGetValue(instanceId, out ManagedScriptInstance? instance)) return -1;
            string fieldName = Marshal.PtrToStringUTF8(fieldNameUtf8) ?? string.Empty;
            string valueText = Marshal.PtrToStringUTF8(valueUtf8) ?? string.Empty;
            if (!instance.Type.FieldsByName.TryGetValue(fieldName, out FieldInfo? field))
            {
                return -1;
            }
            // Refuses when the managed field type does not map to exactly the kind the
            // native side resolved.
            if (!SerializedScriptFields.TryMapFieldType(field.FieldType, out ManagedScriptFieldKind actualKind)
                || (int)actualKind != fieldKind)
            {
                return -1;
            }
            // Example: if the field's type maps to Float but fieldKind carries another ordinal,
            // the call returns -1 before any parsing. With matching ordinals, "2.5" parses to 2.5f
            // in any locale and is written with FieldInfo.SetValue.
            if (!TryParseFieldValue(field.FieldType, actualKind, valueText, out object? parsed)) return -1;
            field.SetValue(instance.Script, parsed);
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_DestroyInstance", CallConvs = [typeof(CallConvCdecl)])]
    public static void DestroyInstance(ulong instanceId)
    {
        try
        {
            // OnDestroy runs only through InvokeDestroy, which must come first, because once the
            // entry is removed the id no longer resolves. Removing an unknown id does nothing.
            InstancesById.Remove(instanceId);
        }
        catch (Exception exception)
        {
            ReportException(exception);
        }
    }

    /// <summary>
    /// Each lifecycle export runs only a hook the script type declares itself. When the type does
    /// not declare it, the delegate is null and the call still returns 0 for a known id.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeCreate", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeCreate(ulong instanceId) => InvokeNoArgs(instanceId, static instance =>
    {
        instance.Type.OnCreate?.Invoke(instance.Script);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeStart", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeStart(ulong instanceId) => InvokeNoArgs(instanceId, static instance =>
    {
        instance.Type.OnStart?.Invoke(instance.Script);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeEnable", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeEnable(ulong instanceId) => InvokeNoArgs(instanceId, static instance =>
    {
        instance.Type.OnEnable?.Invoke(instance.Script);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeDisable", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeDisable(ulong instanceId) => InvokeNoArgs(instanceId, static instance =>
    {
        instance.Type.OnDisable?.Invoke(instance.Script);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeFixedUpdate", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeFixedUpdate(ulong instanceId, float fixedDeltaTime)
        => InvokeDelta(instanceId, fixedDeltaTime, static (instance, deltaTime) =>
    {
        // A GameMode's session events are dispatched before its OnFixedUpdate, even when the type
        // declares no OnFixedUpdate.
        if (instance.Script is GameMode gameMode) gameMode.DispatchSessionEvents();
        instance.Type.OnFixedUpdate?.Invoke(instance.Script, deltaTime);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeUpdate", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeUpdate(ulong instanceId, float deltaTime)
        => InvokeDelta(instanceId, deltaTime, static (instance, delta) =>
    {
        // For each instance, network messages are dispatched first, then widget events, then
        // OnUpdate, so both dispatches finish before OnUpdate runs. UI.DispatchWidgetEvents takes
        // no instance, and it is called once for every instance updated.
        DispatchNetworkMessages(instance);
        UI.DispatchWidgetEvents();
        instance.Type.OnUpdate?.Invoke(instance.Script, delta);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeCoroutineUpdate", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeCoroutineUpdate(ulong instanceId, int phase, float deltaTime)
        => InvokeDelta(instanceId, deltaTime, (instance, delta) =>
    {
        // Casting an int to an enum in C# performs no range check, so a phase value with no named
        // member reaches TickCoroutines unchanged. Coroutines tick whether or not the type
        // declares any update hook.
        instance.Script.TickCoroutines((CoroutinePhase)phase, delta);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeLateUpdate", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeLateUpdate(ulong instanceId, float deltaTime)
        => InvokeDelta(instanceId, deltaTime, static (instance, delta) =>
    {
        instance.Type.OnLateUpdate?.Invoke(instance.Script, delta);
    });

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeAnimationEvent", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeAnimationEvent(
        ulong instanceId,
        nint nameUtf8,
        float timeSeconds,
        float normalizedTime,
        int hasPayload,
        float payload,
        nint stringPayloadUtf8,
        nint functionNameUtf8,
        int actionType,
        ulong audioClipHandle,
        float audioVolume,
        int audioSpatial,
        nint particleTargetNameUtf8)
    {
        // Strings are marshaled before the instance is looked up. A null pointer becomes an empty
        // string, and any nonzero flag becomes true; for example, hasPayload 2 reads as true.
        AnimationEvent animationEvent;
        try
        {
            animationEvent = new AnimationEvent(
                Marshal.PtrToStringUTF8(nameUtf8) ?? string.Empty,
                timeSeconds,
                normalizedTime,
                hasPayload != 0,
                payload,
                Marshal.PtrToStringUTF8(stringPayloadUtf8) ?? string.Empty,
                Marshal.PtrToStringUTF8(functionNameUtf8) ?? string.Empty,
                actionType,
                audioClipHandle,
                audioVolume,
                audioSpatial != 0,
                Marshal.PtrToStringUTF8(particleTargetNameUtf8) ?? string.Empty);
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }

        // The lookup, world selection and hook call happen in InvokeAnimationEventPayload, which
        // has its own catch, so a marshaling failure above and a hook failure are reported
        // separately.
        return InvokeAnimationEventPayload(instanceId, animationEvent);
    }

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokePhysicsEvent", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokePhysicsEvent(
        ulong instanceId,
        int eventType,
        uint otherEntityId,
        float pointX,
        float pointY,
        float pointZ,
        float normalX,
        float normalY,
        float normalZ,
        float penetrationDepth)
    {
        try
        {
            if (!InstancesById.TryGetValue(instanceId, out ManagedScriptInstance? instance)) return -1;
            // The other entity is built with the instance's world id, so the host's otherEntityId
            // is always read as belonging to that same world.
            ScriptInternals.CurrentWorldId = instance.WorldId;
            Entity other = new(instance.WorldId, otherEntityId);

            // Codes 0, 1 and 2 are collision enter, stay and exit; 3 and 4 are trigger enter and
            // exit. Any other code runs nothing and still returns 0; for example, eventType 7 is
            // accepted silently.
            switch (eventType)
            {
            case 0:
            case 1:
            case 2:
            {
                // Codes 0 and 1 select enter and stay. The outer case limits this switch to 0–2,
                // so the discard arm only ever sees 2 and selects exit.
                Action<EntityScript, Collision>? callback = eventType switch
                {
                    0 => instance.Type.OnCollisionEnter,
                    1 => instance.Type.OnCollisionStay,
                    _ => instance.Type.OnCollisionExit
                };
                // The Collision is built only when a callback exists. It uses the contact point,
                // normal and depth exactly as given, with no normalization of the normal.
                callback?.Invoke(instance.Script, new Collision(other, new Vector3(pointX, pointY, pointZ), new Vector3(normalX, normalY, normalZ), penetrationDepth));
                break;
            }
            case 3:
                instance.Type.OnTriggerEnter?.Invoke(instance.Script, other);
                break;
            case 4:
                instance.Type.OnTriggerExit?.Invoke(instance.Script, other);
                break;
            }

            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_InvokeDestroy", CallConvs = [typeof(CallConvCdecl)])]
    public static int InvokeDestroy(ulong instanceId) => InvokeNoArgs(instanceId, static instance =>
    {
        instance.Type.OnDestroy?.Invoke(instance.Script);
    });

    private static void ReleaseSaveState()
    {
        // IsAllocated is false for a default or already freed handle, so calling this before any
        // capture or twice in a row does nothing.
        if (lastSaveStateHandle.IsAllocated) lastSaveStateHandle.Free();
    }

    // *data receives the address (not the handle) of the pinned capture buffer.
    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_CaptureSaveState", CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int CaptureSaveState(ulong instanceId, nint* data, int* length)
    {
        try
        {
            *data = nint.Zero;
            *length = 0;
            if (!InstancesById.TryGetValue(instanceId, out ManagedScriptInstance? instance)) return -1;
            ScriptInternals.CurrentWorldId = instance.WorldId;
            // Capture runs before the old buffer is freed, so if it throws, the previously
            // returned pinned buffer stays valid.
            byte[] state = ScriptSaveState.Capture(instance.Script, instance.Type.FieldsByName);
            // One pinned buffer, valid until the next capture or shutdown; the previous
            // buffer is freed here.
            ReleaseSaveState();
            // Pinning stops the garbage collector from moving the array while the host reads it
            // through the raw address. Even an empty state gets a pinned handle and length 0.
            lastSaveStateHandle = GCHandle.Alloc(state, GCHandleType.Pinned);
            *data = lastSaveStateHandle.AddrOfPinnedObject();
            *length = state.Length;
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "Velletor_ScriptRuntime_RestoreSaveState", CallConvs = [typeof(CallConvCdecl)])]
    public static int RestoreSaveState(ulong instanceId, nint data, int length)
    {
        try
        {
            // Rejects an unknown id, a negative length, or a null pointer with a positive length.
            // Length 0 with a null pointer is accepted and restores from an empty array.
            if (!InstancesById.TryGetValue(instanceId, out ManagedScriptInstance? instance)
                || length < 0
                || length > 0 && data == nint.Zero) return -1;
            byte[] state = new byte[length];
            // The bytes are copied into a managed array first, so Restore never reads host memory.
            // The host can therefore release its buffer once this call returns.
            if (length > 0) Marshal.Copy(data, state, 0, length);
            ScriptInternals.CurrentWorldId = instance.WorldId;
            ScriptSaveState.Restore(instance.Script, instance.Type.FieldsByName, state);
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    /// <summary>
    /// Shared body for the argument-less hooks. It resolves the id, switches the current world to
    /// the instance's world before any script code runs, and runs the invoker. A missing id maps to
    /// -1, and any throw maps to a logged -1.
    /// </summary>
    private static int InvokeNoArgs(ulong instanceId, Action<ManagedScriptInstance> invoker)
    {
        try
        {
            if (!InstancesById.TryGetValue(instanceId, out ManagedScriptInstance? instance)) return -1;
            ScriptInternals.CurrentWorldId = instance.WorldId;
            invoker(instance);
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    /// <summary>
    /// Same steps as InvokeNoArgs, but the delta is forwarded unchanged. Zero or negative values
    /// reach script code as given.
    /// </summary>
    private static int InvokeDelta(ulong instanceId, float deltaTime, Action<ManagedScriptInstance, float> invoker)
    {
        try
        {
            if (!InstancesById.TryGetValue(instanceId, out ManagedScriptInstance? instance)) return -1;
            ScriptInternals.CurrentWorldId = instance.WorldId;
            invoker(instance, deltaTime);
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    private static int InvokeAnimationEventPayload(
        ulong instanceId,
        AnimationEvent animationEvent)
    {
        try
        {
            if (!InstancesById.TryGetValue(instanceId, out ManagedScriptInstance? instance)) return -1;

            ScriptInternals.CurrentWorldId = instance.WorldId;
            instance.Type.OnAnimationEvent?.Invoke(instance.Script, animationEvent);
            return 0;
        }
        catch (Exception exception)
        {
            return ReportException(exception);
        }
    }

    private static void RebuildTypeCache()
    {
        // Clearing first means a missing assembly or a failed rebuild leaves no types from the
        // previous load.
        TypesByName.Clear();

        Assembly? assembly = Catalog.LoadedAssembly;
        // With no loaded assembly the cache stays empty, so every CreateInstance returns -1.
        if (assembly is null) return;

        foreach (Type type in assembly.GetTypes())
        {
            // Only concrete subclasses of EntityScript are registered; EntityScript itself and
            // abstract types are skipped.
            if (!typeof(EntityScript).IsAssignableFrom(type) || type == typeof(EntityScript) || type.IsAbstract) continue;

            // Every hook is compiled once per load, so per-frame calls go through cached delegates
            // rather than reflection. FieldsByName maps each serialized field's own name and each
            // FormerlySerializedAs name to the same FieldInfo. For example, a field speed formerly
            // named moveSpeed is reachable under both keys. ToDictionary throws on a duplicate
            // key, so a former name equal to another field's name fails the whole load with -1.
            ManagedScriptType scriptType = new ManagedScriptType
            {
                RuntimeType = type,
                Constructor = BuildConstructor(type),
                FieldsByName = SerializedScriptFields.Enumerate(type)
                    .SelectMany(static entry => entry.Field.GetCustomAttributes<FormerlySerializedAsAttribute>()
                        .Select(static former => former.Name)
                        .Prepend(entry.Field.Name)
                        .Select(name => (Name: name, entry.Field)))
                    .ToDictionary(static entry => entry.Name, static entry => entry.Field, StringComparer.Ordinal),
                OnCreate = BuildAction(type, "OnCreate"),
                OnStart = BuildAction(type, "OnStart"),
                OnEnable = BuildAction(type, "OnEnable"),
                OnDisable = BuildAction(type, "OnDisable"),
                OnFixedUpdate = BuildFloatAction(type, "OnFixedUpdate"),
                OnUpdate = BuildFloatAction(type, "OnUpdate"),
                OnLateUpdate = BuildFloatAction(type, "OnLateUpdate"),
                OnAnimationEvent = BuildAnimationEventAction(type),
                OnNetworkMessage = BuildNetworkMessageAction(type),
                OnCollisionEnter = BuildSingleArgumentAction<Collision>(type, "OnCollisionEnter"),
                OnCollisionStay = BuildSingleArgumentAction<Collision>(type, "OnCollisionStay"),
                OnCollisionExit = BuildSingleArgumentAction<Collision>(type, "OnCollisionExit"),
                OnTriggerEnter = BuildSingleArgumentAction<Entity>(type, "OnTriggerEnter"),
                OnTriggerExit = BuildSingleArgumentAction<Entity>(type, "OnTriggerExit"),
                OnDestroy = BuildAction(type, "OnDestroy")
            };
            // The current name is written before the former names. When two types claim the same
            // name, whichever entry is written last in GetTypes order wins.
            TypesByName[type.FullName ?? type.Name] = scriptType;
            foreach (FormerTypeNameAttribute former in type.GetCustomAttributes<FormerTypeNameAttribute>())
            {
                TypesByName[former.FullName] = scriptType;
            }
        }
    }

    /// <summary>
    /// Returns why a script of this type must not run in the host's world kind, or null
    /// when placement is valid:
    ///   - A [ServerOnly] type may run only on the dedicated server, never in a client or
    ///     editor world.
    ///   - A [ClientOnly] type runs anywhere except a dedicated server world.
    ///   - A type marked both is a contradiction and denied everywhere.
    /// </summary>
    private static string? CheckScriptSide(ManagedScriptType scriptType, ulong worldId)
    {
        // The world kind is read from the host on every call, so the same type can be accepted in
        // one world and refused in another.
        WorldKind kind = (WorldKind)NativeApi.WorldGetKind(worldId);
        Type type = scriptType.RuntimeType;
        // inherit: true makes an attribute placed on a base class apply to every subclass as well.
        bool serverOnly = type.IsDefined(typeof(ServerOnlyAttribute), inherit: true);
        bool clientOnly = type.IsDefined(typeof(ClientOnlyAttribute), inherit: true);

        // Example: a type marked only [ServerOnly] in a Server world passes every check and gets
        // null. The same type in a Client world gets the server-only message.
        if (serverOnly && clientOnly)
        {
            return $"{type.FullName} is marked both [ServerOnly] and [ClientOnly]; remove one.";
        }
        if (serverOnly && kind is WorldKind.Client or WorldKind.EditorPlay)
        {
            return $"{type.FullName} is a server-only script ([ServerOnly] or a GameMode); it runs on the dedicated server " +
                   $"(--game-mode or --server-script), not in {kind}.";
        }
        // World kinds other than Client, EditorPlay and Server pass both side checks for a type
        // marked only one way.
        if (clientOnly && kind == WorldKind.Server)
        {
            return $"{type.FullName} is a client-only script ([ClientOnly]); the dedicated server does not run it.";
        }
        return null;
    }

    private static Func<EntityScript> BuildConstructor(Type type)
    {
        // Expression.New needs a parameterless constructor. A script type without one throws here,
        // during the cache rebuild, and the assembly load returns -1.
        NewExpression constructor = Expression.New(type);
        Expression conversion = Expression.Convert(constructor, typeof(EntityScript));
        // Converting to EntityScript lets one delegate type serve every script class.
        return Expression.Lambda<Func<EntityScript>>(conversion).Compile();
    }

    private static Action<EntityScript>? BuildAction(Type type, string methodName)
    {
        // The lookup covers non-public instance methods only, so a public method with this name is
        // not found. Several overloads with this name make GetMethod throw.
        MethodInfo? method = type.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);
        // A method whose declaring type is EntityScript is the base version, not an override. The
        // hook therefore stays null, and invocation is skipped entirely.
        if (method is null || method.DeclaringType == typeof(EntityScript)) return null;

        ParameterExpression scriptParameter = Expression.Parameter(typeof(EntityScript), "script");
        // The parameter is typed EntityScript and converted to the concrete type inside the
        // compiled lambda, so the delegate fits the shared slot. A found method that takes
        // parameters makes Expression.Call throw and fails the load.
        UnaryExpression typedScript = Expression.Convert(scriptParameter, type);
        MethodCallExpression call = Expression.Call(typedScript, method);
        return Expression.Lambda<Action<EntityScript>>(call, scriptParameter).Compile();
    }

    private static Action<EntityScript, float>? BuildFloatAction(Type type, string methodName)
    {
        MethodInfo? method = type.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);
        if (method is null || method.DeclaringType == typeof(EntityScript)) return null;

        ParameterExpression scriptParameter = Expression.Parameter(typeof(EntityScript), "script");
        ParameterExpression deltaParameter = Expression.Parameter(typeof(float), "deltaTime");
        UnaryExpression typedScript = Expression.Convert(scriptParameter, type);
        // If the found method does not take exactly one float, Expression.Call throws and the load
        // fails.
        MethodCallExpression call = Expression.Call(typedScript, method, deltaParameter);
        return Expression.Lambda<Action<EntityScript, float>>(call, scriptParameter, deltaParameter).Compile();
    }

    private static Action<EntityScript, TArgument>? BuildSingleArgumentAction<TArgument>(Type type, string methodName)
    {
        // The parameter-type filter selects only the overload taking exactly TArgument. Other
        // overloads with this name are ignored instead of making the lookup ambiguous.
        MethodInfo? method = type.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance, null, [typeof(TArgument)], null);
        if (method is null || method.DeclaringType == typeof(EntityScript)) return null;

        ParameterExpression scriptParameter = Expression.Parameter(typeof(EntityScript), "script");
        ParameterExpression argumentParameter = Expression.Parameter(typeof(TArgument), "argument");
        UnaryExpression typedScript = Expression.Convert(scriptParameter, type);
        MethodCallExpression call = Expression.Call(typedScript, method, argumentParameter);
        return Expression.Lambda<Action<EntityScript, TArgument>>(call, scriptParameter, argumentParameter).Compile();
    }

    private static Action<EntityScript, AnimationEvent>? BuildAnimationEventAction(Type type)
    {
        MethodInfo? method = type.GetMethod("OnAnimationEvent", BindingFlags.NonPublic | BindingFlags.Instance);
        if (method is null || method.DeclaringType == typeof(EntityScript)) return null;

        ParameterInfo[] parameters = method.GetParameters();
        // Unlike BuildAction, a found method with the wrong signature just leaves the hook null
        // rather than failing the load.
        if (parameters.Length != 1 || parameters[0].ParameterType != typeof(AnimationEvent)) return null;

        ParameterExpression scriptParameter = Expression.Parameter(typeof(EntityScript), "script");
        ParameterExpression eventParameter = Expression.Parameter(typeof(AnimationEvent), "animationEvent");
        UnaryExpression typedScript = Expression.Convert(scriptParameter, type);
        MethodCallExpression call = Expression.Call(typedScript, method, eventParameter);
        return Expression.Lambda<Action<EntityScript, AnimationEvent>>(
            call,
            scriptParameter,
            eventParameter).Compile();
    }

    private static Action<EntityScript, NetworkMessage>? BuildNetworkMessageAction(Type type)
    {
        MethodInfo? method = type.GetMethod("OnNetworkMessage", BindingFlags.NonPublic | BindingFlags.Instance);
        if (method is null || method.DeclaringType == typeof(EntityScript)) return null;

        ParameterInfo[] parameters = method.GetParameters();
        // Same guard as the animation hook: the method must take exactly one NetworkMessage
        // parameter, or there is no hook.
        if (parameters.Length != 1 || parameters[0].ParameterType != typeof(NetworkMessage)) return null;

        ParameterExpression scriptParameter = Expression.Parameter(typeof(EntityScript), "script");
        ParameterExpression messageParameter = Expression.Parameter(typeof(NetworkMessage), "message");
        UnaryExpression typedScript = Expression.Convert(scriptParameter, type);
        MethodCallExpression call = Expression.Call(typedScript, method, messageParameter);
        return Expression.Lambda<Action<EntityScript, NetworkMessage>>(
            call,
            scriptParameter,
            messageParameter).Compile();
    }

    private static void DispatchNetworkMessages(ManagedScriptInstance instance)
    {
        // Types without the hook skip the message scan entirely.
        if (instance.Type.OnNetworkMessage is null) return;

        // On a server, a message targeted at a specific entity goes only to that entity's
        // own instance. Everything else, including any message in a client process, still
        // reaches every instance.
        foreach (NetworkMessage message in Network.Messages)
        {
            // A message counts as targeted only when its target is neither Entity.Invalid nor
            // handle 0.
            bool targeted = message.Target != Entity.Invalid && message.Target.Handle != 0;
            if (Network.IsServer && targeted && message.Target != instance.Script.Entity) continue;
            // On a server, an untargeted message that names a Sender reaches only that
            // sender's instance. Messages without a Sender stay broadcast.
            if (Network.IsServer && !targeted
                && message.Sender != Entity.Invalid && message.Sender.Handle != 0
                && message.Sender != instance.Script.Entity)
            {
                continue;
            }
            // Worked cases on a server: a message targeted at entity A is skipped for B's
            // instance, and an untargeted message with Sender A reaches only A's instance. A
            // message with neither target nor sender reaches every instance. On a client both
            // filters are off.
            instance.Type.OnNetworkMessage(instance.Script, message);
        }
    }

    private static bool TryParseFieldValue(
        Type targetType,
        ManagedScriptFieldKind fieldKind,
        string valueText,
        out object? value)
    {
        CultureInfo invariant = CultureInfo.InvariantCulture;
        switch (fieldKind)
        {
        case ManagedScriptFieldKind.Bool:
            // bool.TryParse accepts True or False in any letter case, with surrounding whitespace;
            // "1" and "yes" fail.
            if (bool.TryParse(valueText, out bool boolValue))
            {
                value = boolValue;
                return true;
            }
            break;
        case ManagedScriptFieldKind.Int32:
            // NumberStyles.Integer permits a leading sign and surrounding whitespace but no
            // decimal point, so "3.0" fails. An out-of-range value also fails, such as "-1" for
            // UInt32.
            if (int.TryParse(valueText, NumberStyles.Integer, invariant, out int intValue))
            {
                value = intValue;
                return true;
            }
            break;
        case ManagedScriptFieldKind.UInt32:
            if (uint.TryParse(valueText, NumberStyles.Integer, invariant, out uint uintValue))
            {
                value = uintValue;
                return true;
            }
            break;
        case ManagedScriptFieldKind.Int64:
            if (long.TryParse(valueText, NumberStyles.Integer, invariant, out long longValue))
            {
                value = longValue;
                return true;
            }
            break;
        case ManagedScriptFieldKind.Float:
            // NumberStyles.Float allows a decimal point and an exponent, so "1e3" parses to 1000.
            // It does not allow thousands separators.
            if (float.TryParse(valueText, NumberStyles.Float, invariant, out float floatValue))
            {
                value = floatValue;
                return true;
            }
            break;
        case ManagedScriptFieldKind.Double:
            if (double.TryParse(valueText, NumberStyles.Float, invariant, out double doubleValue))
            {
                value = doubleValue;
                return true;
            }
            break;
        case ManagedScriptFieldKind.String:
            // The text is stored as received. A null pointer yields an empty string here, not
            // null.
            value = valueText;
            return true;
        case ManagedScriptFieldKind.Vector2:
        {
            // Components are split on commas before parsing, so AllowThousands never sees a comma
            // inside a part. For example, "1,000,2" splits into three parts and fails as a
            // Vector2. TrimEntries lets " 1, 2 " parse to (1, 2).
            string[] parts = valueText.Split(',', StringSplitOptions.TrimEntries);
            if (parts.Length == 2
                && float.TryParse(parts[0], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float x)
                && float.TryParse(parts[1], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float y))
            {
                value = new Vector2(x, y);
                return true;
            }
            break;
        }
        case ManagedScriptFieldKind.Vector3:
        {
            string[] parts = valueText.Split(',', StringSplitOptions.TrimEntries);
            if (parts.Length == 3
                && float.TryParse(parts[0], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float x)
                && float.TryParse(parts[1], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float y)
                && float.TryParse(parts[2], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float z))
            {
                value = new Vector3(x, y, z);
                return true;
            }
            break;
        }
        case ManagedScriptFieldKind.Vector4:
        {
            string[] parts = valueText.Split(',', StringSplitOptions.TrimEntries);
            if (parts.Length == 4
                && float.TryParse(parts[0], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float x)
                && float.TryParse(parts[1], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float y)
                && float.TryParse(parts[2], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float z)
                && float.TryParse(parts[3], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float w))
            {
                value = new Vector4(x, y, z, w);
                return true;
            }
            break;
        }
        case ManagedScriptFieldKind.Quaternion:
        {
            // Exactly four components, stored as authored (not normalized), in (X, Y, Z, W) order.
            string[] parts = valueText.Split(',', StringSplitOptions.TrimEntries);
            if (parts.Length == 4
                && float.TryParse(parts[0], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float x)
                && float.TryParse(parts[1], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float y)
                && float.TryParse(parts[2], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float z)
                && float.TryParse(parts[3], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float w))
            {
                value = new Quaternion(x, y, z, w);
                return true;
            }
            break;
        }
        case ManagedScriptFieldKind.Color:
        {
            // Three components (alpha fixed opaque) or four (authored alpha).
            string[] parts = valueText.Split(',', StringSplitOptions.TrimEntries);
            if (parts.Length == 3
                && float.TryParse(parts[0], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float r)
                && float.TryParse(parts[1], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float g)
                && float.TryParse(parts[2], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float b))
            {
                // Example: "1, 0.5, 0" becomes Color(1, 0.5, 0, 1), and "1, 0.5, 0, 0.25" keeps
                // 0.25 as alpha. Any other part count fails.
                value = new Color(r, g, b, 1f);
                return true;
            }
            if (parts.Length == 4
                && float.TryParse(parts[0], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out r)
                && float.TryParse(parts[1], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out g)
                && float.TryParse(parts[2], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out b)
                && float.TryParse(parts[3], NumberStyles.Float | NumberStyles.AllowThousands, invariant, out float a))
            {
                value = new Color(r, g, b, a);
                return true;
            }
            break;
        }
        case ManagedScriptFieldKind.EntityReference:
            // Guid.TryParse accepts the standard textual formats, with or without braces and
            // hyphens; any other text fails with -1.
            if (Guid.TryParse(valueText, out Guid entityGuid))
            {
                value = new EntityRef(entityGuid);
                return true;
            }
            break;
        case ManagedScriptFieldKind.AssetReference:
            // The field type must be a closed AssetRef<> so that its constructor can receive the
            // path. Any other type with this kind fails.
            if (targetType.IsGenericType
                && targetType.GetGenericTypeDefinition() == typeof(AssetRef<>))
            {
                // The path is held exactly as authored; nothing touches the asset system.
                value = Activator.CreateInstance(targetType, [valueText]);
                // Activator.CreateInstance needs a constructor taking one string. It throws when
                // none exists, which SetFieldValue reports as -1.
                return value is not null;
            }
            break;
        case ManagedScriptFieldKind.Enum:
            // The enum arrives as its numeric value, not its name. Enum.ToObject accepts any
            // integer, including one with no named member.
            if (long.TryParse(valueText, NumberStyles.Integer, invariant, out long enumOrdinal))
            {
                value = Enum.ToObject(targetType, enumOrdinal);
                return true;
            }
            break;
        }

        // Every parse failure, and any kind without a case, ends here with a null value.
        value = null;
        return false;
    }

    /// <summary>
    /// Per-type cache built once per load by RebuildTypeCache and shared by all instances of that
    /// type. Each hook is null when the type does not declare that method itself, and the callers
    /// check for null before invoking.
    /// </summary>
    private sealed class ManagedScriptType
    {
        public required Type RuntimeType { get; init; }
        public required Func<EntityScript> Constructor { get; init; }
        /// <summary>All serialized script fields by name, cached once per assembly load;
        /// backs the reflection-time field writes in SetFieldValue.</summary>
        public required Dictionary<string, FieldInfo> FieldsByName { get; init; }
        public Action<EntityScript>? OnCreate { get; init; }
        public Action<EntityScript>? OnStart { get; init; }
        public Action<EntityScript>? OnEnable { get; init; }
        public Action<EntityScript>? OnDisable { get; init; }
        public Action<EntityScript, float>? OnFixedUpdate { get; init; }
        public Action<EntityScript, float>? OnUpdate { get; init; }
        public Action<EntityScript, float>? OnLateUpdate { get; init; }
        public Action<EntityScript, AnimationEvent>? OnAnimationEvent { get; init; }
        public Action<EntityScript, NetworkMessage>? OnNetworkMessage { get; init; }
        public Action<EntityScript, Collision>? OnCollisionEnter { get; init; }
        public Action<EntityScript, Collision>? OnCollisionStay { get; init; }
        public Action<EntityScript, Collision>? OnCollisionExit { get; init; }
        public Action<EntityScript, Entity>? OnTriggerEnter { get; init; }
        public Action<EntityScript, Entity>? OnTriggerExit { get; init; }
        public Action<EntityScript>? OnDestroy { get; init; }
    }

    /// <summary>
    /// One live script together with the ids the host gave it. WorldId is what each call sets as
    /// the current world before it runs script code.
    /// </summary>
    private sealed class ManagedScriptInstance
    {
        public required ulong InstanceId { get; init; }
        public required ulong WorldId { get; init; }
        public required uint EntityId { get; init; }
        public required EntityScript Script { get; init; }
        public required ManagedScriptType Type { get; init; }
    }
}
