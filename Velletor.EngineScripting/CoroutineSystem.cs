/*
 * Yield instructions that decide, for each coroutine phase and frame delta, whether a waiting
 * coroutine should resume.
 */
using System;

namespace Velletor.EngineScripting;

public abstract class YieldInstruction
{
    internal abstract bool ShouldResume(CoroutinePhase phase, float deltaTime);
}

public sealed class WaitForSeconds : YieldInstruction
{
    private float remainingSeconds;

    public WaitForSeconds(float seconds)
    {
        // Negative durations clamp to 0, so they resume on the first Update phase.
        remainingSeconds = MathF.Max(0f, seconds);
    }

    /// <summary>
    /// Counts down only during Update and ignores negative deltas; for example,
    /// WaitForSeconds(0.1f) with two 0.06 updates resumes on the second.
    /// </summary>
    internal override bool ShouldResume(CoroutinePhase phase, float deltaTime)
    {
        if (phase != CoroutinePhase.Update)
        {
            return false;
        }

        remainingSeconds -= MathF.Max(0f, deltaTime);
        return remainingSeconds <= 0f;
    }
}

public sealed class WaitForFixedUpdate : YieldInstruction
{
    internal override bool ShouldResume(CoroutinePhase phase, float deltaTime) => phase == CoroutinePhase.FixedUpdate;
}

public sealed class WaitForLateUpdate : YieldInstruction
{
    internal override bool ShouldResume(CoroutinePhase phase, float deltaTime) => phase == CoroutinePhase.LateUpdate;
}
