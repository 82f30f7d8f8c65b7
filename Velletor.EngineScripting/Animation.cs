/*
 * AnimationEvent is an immutable record of one timed animation event, filled through its
 * constructor. Animator is a static facade over an entity's animator component. Parameter, IK and
 * event calls go straight to InternalCalls, and each first checks entity.IsAlive, returning false,
 * 0 or an empty string without a native call when the entity is dead. Component settings such as
 * speed, state names, asset handles and debug flags go through ComponentAccess with
 * ComponentType.Animator and a ScriptFields.Animator property id, and get the same dead-entity
 * defaults there. So a getter on a dead entity returns the same value as a real false or zero.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>A read-only snapshot of a timed character animation event.</summary>
public readonly struct AnimationEvent
{
    public string Name { get; }
    public float TimeSeconds { get; }
    public float NormalizedTime { get; }
    public bool HasPayload { get; }
    public float Payload { get; }
    public string StringPayload { get; }
    public string FunctionName { get; }
    public int ActionType { get; }
    public ulong AudioClipHandle { get; }
    public float AudioVolume { get; }
    public bool AudioSpatial { get; }
    public string ParticleTargetName { get; }

    /// <summary>
    /// All twelve values are stored exactly as passed, with no checks between them; for instance,
    /// HasPayload is not derived from Payload. Animator here has per-index getters only for name,
    /// string payload, function name, payload flag and payload, so the other fields must be
    /// supplied by the caller.
    /// </summary>
    public AnimationEvent(string name, float timeSeconds, float normalizedTime, bool hasPayload, float payload, string stringPayload, string functionName, int actionType, ulong audioClipHandle, float audioVolume, bool audioSpatial, string particleTargetName)
    { Name = name; TimeSeconds = timeSeconds; NormalizedTime = normalizedTime; HasPayload = hasPayload; Payload = payload; StringPayload = stringPayload; FunctionName = functionName; ActionType = actionType; AudioClipHandle = audioClipHandle; AudioVolume = audioVolume; AudioSpatial = audioSpatial; ParticleTargetName = particleTargetName; }
}

public static class Animator
{
    private const ComponentType Type = ComponentType.Animator;

    // ---- Parameters ----
    public static bool Has(Entity entity) => entity.IsAlive && InternalCalls.Animator_Has(entity.WorldId, entity.Handle);
    /// <summary>
    /// Returns false both when the parameter is missing and when the entity is dead, so a false
    /// result does not prove the parameter is absent.
    /// </summary>
    public static bool HasParameter(Entity entity, string name) => entity.IsAlive && InternalCalls.Animator_HasParameter(entity.WorldId, entity.Handle, name);
    /// <summary>
    /// A dead entity yields false, which cannot be told apart from a parameter that is really
    /// false.
    /// </summary>
    public static bool GetBool(Entity entity, string name) => entity.IsAlive && InternalCalls.Animator_GetBool(entity.WorldId, entity.Handle, name);
    /// <summary>
    /// A dead entity makes this a silent no-op; there is no return value to show whether the write
    /// happened.
    /// </summary>
    public static void SetBool(Entity entity, string name, bool value) { if (entity.IsAlive) InternalCalls.Animator_SetBool(entity.WorldId, entity.Handle, name, value); }
    /// <summary>
    /// Returns 0f for a dead entity instead of failing.
    /// </summary>
    public static float GetFloat(Entity entity, string name) => entity.IsAlive ? InternalCalls.Animator_GetFloat(entity.WorldId, entity.Handle, name) : 0f;
    public static void SetFloat(Entity entity, string name, float value) { if (entity.IsAlive) InternalCalls.Animator_SetFloat(entity.WorldId, entity.Handle, name, value); }
    /// <summary>
    /// Returns 0 for a dead entity, the same as a parameter stored as 0.
    /// </summary>
    public static int GetInt(Entity entity, string name) => entity.IsAlive ? InternalCalls.Animator_GetInt(entity.WorldId, entity.Handle, name) : 0;
    public static void SetInt(Entity entity, string name, int value) { if (entity.IsAlive) InternalCalls.Animator_SetInt(entity.WorldId, entity.Handle, name, value); }
    /// <summary>
    /// Like the other setters, this is skipped when the entity is dead, so a trigger set on a
    /// destroyed entity is lost.
    /// </summary>
    public static void SetTrigger(Entity entity, string name) { if (entity.IsAlive) InternalCalls.Animator_SetTrigger(entity.WorldId, entity.Handle, name); }
    /// <summary>
    /// Guarded by IsAlive the same way as SetTrigger.
    /// </summary>
    public static void ResetTrigger(Entity entity, string name) { if (entity.IsAlive) InternalCalls.Animator_ResetTrigger(entity.WorldId, entity.Handle, name); }
    /// <summary>
    /// Short-circuits to false before any native call when the entity is dead, the bone name is
    /// null or empty, or the weight is NaN or infinite; for example, weight float.PositiveInfinity
    /// returns false and nothing changes.
    /// </summary>
    public static bool SetLookAtWeight(Entity entity, string name, float weight) => entity.IsAlive && !string.IsNullOrEmpty(name) && float.IsFinite(weight) && InternalCalls.Animator_SetLookAtWeight(entity.WorldId, entity.Handle, name, weight);
    /// <summary>
    /// Only degrees is checked for being finite; lookForward goes through unchecked as three
    /// floats, and its default is Vector3.Zero.
    /// </summary>
    public static bool SetSpineLean(Entity entity, float degrees, Vector3 lookForward = default) => entity.IsAlive && float.IsFinite(degrees) && InternalCalls.Animator_SetSpineLean(entity.WorldId, entity.Handle, degrees, lookForward.X, lookForward.Y, lookForward.Z);

    // ---- Animation Events ----
    /// <summary>Number of timed character animation events.</summary>
    public static int GetEventCount(Entity entity) => entity.IsAlive ? InternalCalls.Animator_GetEventCount(entity.WorldId, entity.Handle) : 0;
    /// <summary>
    /// A negative index returns an empty string before the cast to uint, so -1 never wraps to a
    /// large index; the upper bound is not checked here, so loop from 0 to GetEventCount.
    /// </summary>
    public static string GetEventName(Entity entity, int eventIndex) => entity.IsAlive && eventIndex >= 0 ? InternalCalls.Animator_GetEventName(entity.WorldId, entity.Handle, (uint)eventIndex) : string.Empty;
    /// <summary>
    /// Same guards as GetEventName: a dead entity or a negative index gives an empty string.
    /// </summary>
    public static string GetEventStringPayload(Entity entity, int eventIndex) => entity.IsAlive && eventIndex >= 0 ? InternalCalls.Animator_GetEventStringPayload(entity.WorldId, entity.Handle, (uint)eventIndex) : string.Empty;
    /// <summary>
    /// Same guards as GetEventName; an empty string may mean a dead entity, a bad index, or an
    /// empty function name.
    /// </summary>
    public static string GetEventFunctionName(Entity entity, int eventIndex) => entity.IsAlive && eventIndex >= 0 ? InternalCalls.Animator_GetEventFunctionName(entity.WorldId, entity.Handle, (uint)eventIndex) : string.Empty;
    /// <summary>
    /// Returns false for a dead entity or a negative index; read this before trusting
    /// GetEventPayload.
    /// </summary>
    public static bool EventHasPayload(Entity entity, int eventIndex) => entity.IsAlive && eventIndex >= 0 && InternalCalls.Animator_EventHasPayload(entity.WorldId, entity.Handle, (uint)eventIndex);
    /// <summary>
    /// A dead entity or a negative index returns 0f, which looks the same as a real zero payload.
    /// </summary>
    public static float GetEventPayload(Entity entity, int eventIndex) => entity.IsAlive && eventIndex >= 0 ? InternalCalls.Animator_GetEventPayload(entity.WorldId, entity.Handle, (uint)eventIndex) : 0f;

    // ---- Boolean ----
    public static bool IsEnabled(Entity entity) => ComponentAccess.GetBool(entity, ComponentType.Animator, ScriptFields.Animator.Enabled);
    /// <summary>
    /// This and every accessor below goes through ComponentAccess, which skips the write when the
    /// entity is dead; the matching getters return false, 0, Vector3.Zero or empty.
    /// </summary>
    public static void SetEnabled(Entity entity, bool value) => ComponentAccess.SetBool(entity, ComponentType.Animator, ScriptFields.Animator.Enabled, value);
    // ---- Boolean ----
    public static bool IsPlaying(Entity entity) => ComponentAccess.GetBool(entity, ComponentType.Animator, ScriptFields.Animator.Playing);
    /// <summary>
    /// Writes the Playing flag; a dead entity makes this a no-op.
    /// </summary>
    public static void SetPlaying(Entity entity, bool value) => ComponentAccess.SetBool(entity, ComponentType.Animator, ScriptFields.Animator.Playing, value);
    // ---- Boolean ----
    public static bool IsRootMotionApplied(Entity entity) => ComponentAccess.GetBool(entity, ComponentType.Animator, ScriptFields.Animator.ApplyRootMotion);
    /// <summary>
    /// Only the flag is written here; the root-motion deltas are exposed through getters only.
    /// </summary>
    public static void SetApplyRootMotion(Entity entity, bool value) => ComponentAccess.SetBool(entity, ComponentType.Animator, ScriptFields.Animator.ApplyRootMotion, value);
    // ---- Vector3 ----
    public static Vector3 GetLastRootMotionDelta(Entity entity) => ComponentAccess.GetVector3(entity, ComponentType.Animator, ScriptFields.Animator.LastRootMotionDelta);
    // ---- Vector3 ----
    public static Vector3 GetLastRootMotionEulerDelta(Entity entity) => ComponentAccess.GetVector3(entity, ComponentType.Animator, ScriptFields.Animator.LastRootMotionEulerDelta);
    // ---- Float ----
    public static float GetSpeed(Entity entity) => ComponentAccess.GetFloat(entity, ComponentType.Animator, ScriptFields.Animator.Speed);
    /// <summary>
    /// The value is passed through unchecked, so unlike SetLookAtWeight a NaN or infinite speed is
    /// not rejected here.
    /// </summary>
    public static void SetSpeed(Entity entity, float value) => ComponentAccess.SetFloat(entity, ComponentType.Animator, ScriptFields.Animator.Speed, value);
    // ---- Float ----
    public static float GetCurrentTime(Entity entity) => ComponentAccess.GetFloat(entity, ComponentType.Animator, ScriptFields.Animator.CurrentTime);
    /// <summary>
    /// No clamping or wrapping is done on this side; any float, including a negative one, reaches
    /// the native setter.
    /// </summary>
    public static void SetCurrentTime(Entity entity, float value) => ComponentAccess.SetFloat(entity, ComponentType.Animator, ScriptFields.Animator.CurrentTime, value);
    // ---- String ----
    public static string GetCurrentState(Entity entity) => ComponentAccess.GetString(entity, ComponentType.Animator, ScriptFields.Animator.CurrentState);
    // ---- String ----
    public static string GetNextState(Entity entity) => ComponentAccess.GetString(entity, ComponentType.Animator, ScriptFields.Animator.NextState);
    /// <summary>
    /// CurrentState has only a getter, so this setter and SetInitialState are the only ways here to
    /// steer state names.
    /// </summary>
    public static void SetNextState(Entity entity, string value) => ComponentAccess.SetString(entity, ComponentType.Animator, ScriptFields.Animator.NextState, value);
    // ---- Handle ----
    public static ulong GetSkeleton(Entity e) => ComponentAccess.GetULong(e, ComponentType.Animator, ScriptFields.Animator.Skeleton);
    /// <summary>
    /// Asset handles are raw ulong values; the getter returns 0 for a dead entity, so 0 cannot be
    /// read as "unset" with certainty.
    /// </summary>
    public static void SetSkeleton(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Animator, ScriptFields.Animator.Skeleton, value);
    // ---- Handle ----
    public static ulong GetRig(Entity e) => ComponentAccess.GetULong(e, ComponentType.Animator, ScriptFields.Animator.Rig);
    /// <summary>
    /// Raw handle setter with the same 0 ambiguity on the getter side as SetSkeleton.
    /// </summary>
    public static void SetRig(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Animator, ScriptFields.Animator.Rig, value);
    // ---- Handle ----
    public static ulong GetRigDefinition(Entity e) => ComponentAccess.GetULong(e, ComponentType.Animator, ScriptFields.Animator.RigDefinition);
    /// <summary>
    /// Raw handle write; the value is not checked on this side.
    /// </summary>
    public static void SetRigDefinition(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Animator, ScriptFields.Animator.RigDefinition, value);
    // ---- Handle ----
    public static ulong GetClip(Entity e) => ComponentAccess.GetULong(e, ComponentType.Animator, ScriptFields.Animator.Clip);
    /// <summary>
    /// Raw handle write; nothing here checks that the handle refers to a clip.
    /// </summary>
    public static void SetClip(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Animator, ScriptFields.Animator.Clip, value);
    // ---- Handle ----
    public static ulong GetController(Entity e) => ComponentAccess.GetULong(e, ComponentType.Animator, ScriptFields.Animator.Controller);
    /// <summary>
    /// Raw handle write for the Controller property, with no check on this side.
    /// </summary>
    public static void SetController(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Animator, ScriptFields.Animator.Controller, value);
    // ---- Boolean ----
    public static bool GetLoop(Entity e) => ComponentAccess.GetBool(e, ComponentType.Animator, ScriptFields.Animator.Loop);
    /// <summary>
    /// Boolean flag write; skipped when the entity is dead.
    /// </summary>
    public static void SetLoop(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Animator, ScriptFields.Animator.Loop, value);
    // ---- Boolean ----
    public static bool GetEnableAnimationLayers(Entity e) => ComponentAccess.GetBool(e, ComponentType.Animator, ScriptFields.Animator.EnableAnimationLayers);
    /// <summary>
    /// Boolean flag write through ComponentAccess.
    /// </summary>
    public static void SetEnableAnimationLayers(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Animator, ScriptFields.Animator.EnableAnimationLayers, value);
    // ---- Boolean ----
    public static bool GetEnableIk(Entity e) => ComponentAccess.GetBool(e, ComponentType.Animator, ScriptFields.Animator.EnableIk);
    /// <summary>
    /// Boolean flag write; the getter returns false for a dead entity.
    /// </summary>
    public static void SetEnableIk(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Animator, ScriptFields.Animator.EnableIk, value);
    // ---- String ----
    public static string GetInitialState(Entity e) => ComponentAccess.GetString(e, ComponentType.Animator, ScriptFields.Animator.InitialState);
    /// <summary>
    /// The string is passed through as given, including null or empty.
    /// </summary>
    public static void SetInitialState(Entity e, string value) => ComponentAccess.SetString(e, ComponentType.Animator, ScriptFields.Animator.InitialState, value);
    // ---- Boolean ----
    public static bool GetManualPoseEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Animator, ScriptFields.Animator.ManualPoseEnabled);
    /// <summary>
    /// Boolean flag write; skipped when the entity is dead.
    /// </summary>
    public static void SetManualPoseEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Animator, ScriptFields.Animator.ManualPoseEnabled, value);
    // ---- Boolean ----
    public static bool GetShowBones(Entity e) => ComponentAccess.GetBool(e, ComponentType.Animator, ScriptFields.Animator.ShowBones);
    /// <summary>
    /// Boolean flag write for the bone display setting.
    /// </summary>
    public static void SetShowBones(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Animator, ScriptFields.Animator.ShowBones, value);
    // ---- Boolean ----
    public static bool GetRenderBonesInFront(Entity e) => ComponentAccess.GetBool(e, ComponentType.Animator, ScriptFields.Animator.RenderBonesInFront);
    /// <summary>
    /// Boolean flag write; the getter reads the same property id.
    /// </summary>
    public static void SetRenderBonesInFront(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Animator, ScriptFields.Animator.RenderBonesInFront, value);
}
