/*
 * Base class for scripts attached to entities, exposing overridable lifecycle and event hooks plus
 * iterator-based coroutines. InstanceId, WorldId and OwnerEntity must be set before Entity,
 * Transform or Enabled are used; Enabled is stored by the engine, keyed by world and instance id.
 * Coroutines are advanced by TickCoroutines once per phase, and each yielded value decides which
 * phase resumes it.
 */
using System;
using System.Collections.Generic;

namespace Velletor.EngineScripting;

public abstract class EntityScript
{
    private readonly List<Coroutine> coroutines = [];

    internal ulong InstanceId { get; set; }
    internal ulong WorldId { get; set; }
    internal Entity OwnerEntity { get; set; }
    public Entity Entity => OwnerEntity;
    public Transform Transform => OwnerEntity.Transform;

    public bool Enabled
    {
        get => ScriptInternals.GetScriptEnabled(WorldId, InstanceId);
        set => ScriptInternals.SetScriptEnabled(WorldId, InstanceId, value);
    }

    protected virtual void OnCreate() { }
    protected virtual void OnStart() { }
    protected virtual void OnEnable() { }
    protected virtual void OnDisable() { }
    protected virtual void OnUpdate(float deltaTime) { }
    protected virtual void OnFixedUpdate(float fixedDeltaTime) { }
    protected virtual void OnLateUpdate(float deltaTime) { }
    protected virtual void OnAnimationEvent(AnimationEvent animationEvent) { }
    protected virtual void OnNetworkMessage(NetworkMessage message) { }
    protected virtual void OnCollisionEnter(Collision collision) { }
    protected virtual void OnCollisionStay(Collision collision) { }
    protected virtual void OnCollisionExit(Collision collision) { }
    protected virtual void OnTriggerEnter(Entity other) { }
    protected virtual void OnTriggerExit(Entity other) { }

    protected Coroutine StartCoroutine(System.Collections.IEnumerator routine)
    {
        ArgumentNullException.ThrowIfNull(routine);
        Coroutine coroutine = new(routine);
        coroutines.Add(coroutine);
        // Runs the routine up to its first yield immediately, so code before that yield executes
        // inside StartCoroutine; a routine with no yield is already stopped when returned.
        AdvanceCoroutine(coroutine);
        return coroutine;
    }

    protected void StopCoroutine(Coroutine coroutine)
    {
        ArgumentNullException.ThrowIfNull(coroutine);
        // Only flags the coroutine; its list entry is dropped at the end of the next
        // TickCoroutines.
        coroutine.Stopped = true;
    }

    protected void StopAllCoroutines()
    {
        foreach (Coroutine coroutine in coroutines)
        {
            coroutine.Stopped = true;
        }
        coroutines.Clear();
    }

    internal void TickCoroutines(CoroutinePhase phase, float deltaTime)
    {
        // Iterates a copy because a resumed routine may start or stop coroutines; the Contains
        // check skips entries cleared by StopAllCoroutines earlier in this same tick.
        foreach (Coroutine coroutine in coroutines.ToArray())
        {
            if (coroutine.Stopped || !coroutines.Contains(coroutine)) continue;
            if (ShouldResumeCoroutine(coroutine, phase, deltaTime))
            {
                AdvanceCoroutine(coroutine);
            }
        }
        coroutines.RemoveAll(coroutine => coroutine.Stopped);
    }

    /// <summary>
    /// A YieldInstruction decides its own resumption; yielding null or any other value resumes only
    /// in the Update phase.
    /// </summary>
    private static bool ShouldResumeCoroutine(Coroutine coroutine, CoroutinePhase phase, float deltaTime) => coroutine.CurrentYield switch
    {
        YieldInstruction instruction => instruction.ShouldResume(phase, deltaTime),
        null => phase == CoroutinePhase.Update,
        _ => phase == CoroutinePhase.Update,
    };

    private static void AdvanceCoroutine(Coroutine coroutine)
    {
        // Once the iterator finishes, CurrentYield is cleared so the finished routine holds no
        // yielded object.
        if (!coroutine.Routine.MoveNext())
        {
            coroutine.Stopped = true;
            coroutine.CurrentYield = null;
            return;
        }
        coroutine.CurrentYield = coroutine.Routine.Current;
    }

    protected virtual void OnDestroy() { }
}
