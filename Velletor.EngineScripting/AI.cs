/*
 * Static wrappers pass an entity's own world id and id to NativeApi to read and complete its
 * behavior task and to get or set typed blackboard values; only ReportNoise uses the script's
 * current world instead. RunTasks ties these together: it reads the active task name, hands it to
 * a caller's handler, and completes the task only once the handler returns something other than
 * Running. BehaviorTreeAgent calls RunTasks on every update, so a subclass only maps task names to
 * a status.
 */
using System;
using System.Numerics;

namespace Velletor.EngineScripting;

public static class AI
{
    /// <summary>
    /// Read from ScriptInternals on every access rather than cached, so ReportNoise always uses
    /// whichever world is current at call time.
    /// </summary>
    private static ulong ActiveWorldId => ScriptInternals.CurrentWorldId;

    public static string GetActiveTask(Entity entity)
    {
        return NativeApi.AiGetActiveTask(entity.WorldId, entity.Id);
    }

    public static bool CompleteTask(Entity entity, bool success)
    {
        return NativeApi.AiCompleteTask(entity.WorldId, entity.Id, success);
    }

    /// <summary>
    /// The default instigator has handle 0, so its Id is 0.
    /// </summary>
    public static void ReportNoise(Vector3 position, float radius, Entity instigator = default)
    {
        NativeApi.AiReportNoise(ActiveWorldId, position, radius, instigator.Id);
    }

    public static bool SetBlackboard(Entity entity, string key, bool value)
    {
        return NativeApi.AiSetBlackboardBool(entity.WorldId, entity.Id, key, value);
    }

    public static bool SetBlackboard(Entity entity, string key, float value)
    {
        return NativeApi.AiSetBlackboardFloat(entity.WorldId, entity.Id, key, value);
    }

    public static bool SetBlackboard(Entity entity, string key, Vector3 value)
    {
        return NativeApi.AiSetBlackboardVector(entity.WorldId, entity.Id, key, value);
    }

    public static bool SetBlackboard(Entity entity, string key, string value)
    {
        return NativeApi.AiSetBlackboardString(entity.WorldId, entity.Id, key, value);
    }

    public static bool SetBlackboard(Entity entity, string key, Entity value)
    {
        // Only the 32-bit Id of the value is stored, not its world; GetBlackboardEntity rebuilds
        // it with the owner's world id.
        return NativeApi.AiSetBlackboardEntity(entity.WorldId, entity.Id, key, value.Id);
    }

    public static bool GetBlackboardBool(Entity entity, string key)
    {
        return NativeApi.AiGetBlackboardBool(entity.WorldId, entity.Id, key);
    }

    public static float GetBlackboardFloat(Entity entity, string key)
    {
        return NativeApi.AiGetBlackboardFloat(entity.WorldId, entity.Id, key);
    }

    public static Vector3 GetBlackboardVector(Entity entity, string key)
    {
        return NativeApi.AiGetBlackboardVector(entity.WorldId, entity.Id, key);
    }

    public static string GetBlackboardString(Entity entity, string key)
    {
        return NativeApi.AiGetBlackboardString(entity.WorldId, entity.Id, key);
    }

    public static Entity GetBlackboardEntity(Entity entity, string key)
    {
        // The stored id is paired with the owner entity's WorldId, so the result always lands in
        // the owner's world even if the stored entity came from another one.
        return Entity.FromHandle(entity.WorldId, NativeApi.AiGetBlackboardEntity(entity.WorldId, entity.Id, key));
    }

    public static AITaskStatus RunTasks(Entity entity, Func<string, AITaskStatus> handler)
    {
        var task = GetActiveTask(entity);
        // With no task (null or empty) the handler is not called and nothing is completed; Running
        // is returned so the caller just tries again next frame.
        if (string.IsNullOrEmpty(task))
        {
            return AITaskStatus.Running;
        }

        var status = handler(task);
        // Any status other than Running finishes the task, and only Success counts as success; for
        // example, a Failure status calls CompleteTask(entity, false).
        if (status != AITaskStatus.Running)
        {
            CompleteTask(entity, status == AITaskStatus.Success);
        }
        return status;
    }
}

/// <summary>
/// Base class for scripts that handle native behavior-tree tasks.
/// </summary>
public abstract class BehaviorTreeAgent : EntityScript
{
    /// <summary>
    /// Receives the task name from the native side plus the frame's deltaTime, and returns Running
    /// to keep the task active.
    /// </summary>
    protected abstract AITaskStatus OnBehaviorTask(string task, float deltaTime);

    protected override void OnUpdate(float deltaTime)
    {
        // The lambda captures this frame's deltaTime; the status from RunTasks is discarded
        // because completion is already handled there.
        AI.RunTasks(Entity, task => OnBehaviorTask(task, deltaTime));
    }
}
