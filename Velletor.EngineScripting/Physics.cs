/*
 * Wraps the engine's native physics queries for scripts: single and multi-hit raycasts, batched
 * raycasts, sphere/capsule/box casts and shape overlaps, each run against the world whose id is
 * current on the calling thread. The Raycast overloads all forward to one full overload that calls
 * InternalCalls.Physics_Raycast. The shape casts and overlaps forward to the private ShapeCast and
 * Overlap with a shape code of 0 for sphere, 1 for capsule and 2 for box. Native hit records
 * become RaycastHit values in FromNativeHit, which reads the current world id again when it builds
 * each Entity. RaycastBatchBuffer keeps reusable command and hit arrays, and RaycastCommand is the
 * fixed-layout record the native batch call reads.
 */
using System.Runtime.InteropServices;

namespace Velletor.EngineScripting;

public static class Physics
{
    /// <summary>
    /// Starting buffer size for RaycastAll and Overlap; when the native side reports more hits than
    /// this, the query is repeated with a buffer of the reported size.
    /// </summary>
    private const int InitialRaycastAllCapacity = 32;

    /// <summary>
    /// CurrentWorldId is thread-static, so this is read on every use and gives the calling thread's
    /// world.
    /// </summary>
    private static ulong ActiveWorldId => ScriptInternals.CurrentWorldId;

    /// <summary>
    /// Simplest form: every gameplay layer (uint.MaxValue), triggers excluded, no debug drawing.
    /// </summary>
    public static bool Raycast(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit)
    {
        return Raycast(
            origin,
            direction,
            distance,
            out hit,
            uint.MaxValue,
            false,
            false,
            0f);
    }

    /// <summary>
    /// Here the layer mask comes before the out parameter, unlike the full overload where it
    /// follows it.
    /// </summary>
    public static bool Raycast(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        uint gameplayLayerMask,
        out RaycastHit hit)
    {
        return Raycast(
            origin,
            direction,
            distance,
            out hit,
            gameplayLayerMask,
            false,
            false,
            0f);
    }

    /// <summary>
    /// Drawing is turned on only for a positive duration: 0.5 draws the ray with duration 0.5,
    /// while 0 or a negative value sends debugDraw false.
    /// </summary>
    public static bool Raycast(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        float debugDrawDurationSeconds)
    {
        return Raycast(
            origin,
            direction,
            distance,
            out hit,
            uint.MaxValue,
            false,
            debugDrawDurationSeconds > 0f,
            debugDrawDurationSeconds);
    }

    public static bool Raycast(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        bool debugDraw)
    {
        return Raycast(
            origin,
            direction,
            distance,
            out hit,
            uint.MaxValue,
            false,
            debugDraw,
            0f);
    }

    public static bool Raycast(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        bool debugDraw,
        float debugDrawDurationSeconds)
    {
        return Raycast(
            origin,
            direction,
            distance,
            out hit,
            uint.MaxValue,
            false,
            debugDraw,
            debugDrawDurationSeconds);
    }

    /// <summary>
    /// Full form that every other Raycast overload reaches. Unlike RaycastAll it does no checks of
    /// its own on distance or mask and leaves them to the native query.
    /// </summary>
    public static bool Raycast(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        uint gameplayLayerMask,
        bool includeTriggers,
        bool debugDraw = false,
        float debugDrawDurationSeconds = 0f)
    {
        // The out parameter has to be assigned on the miss path as well, so a miss returns false
        // with an all-default hit.
        hit = default;

        if (!InternalCalls.Physics_Raycast(
            ActiveWorldId,
            origin,
            direction,
            distance,
            gameplayLayerMask,
            includeTriggers,
            debugDraw,
            debugDrawDurationSeconds,
            out InternalCalls.NativeRaycastHit nativeHit))
        {
            return false;
        }

        hit = FromNativeHit(nativeHit);
        return true;
    }

    public static RaycastHit[] RaycastAll(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        uint gameplayLayerMask = uint.MaxValue,
        bool collectAllHits = true,
        bool includeTriggers = false,
        bool debugDraw = false,
        float debugDrawDurationSeconds = 0f)
    {
        // A distance of zero or less, or a mask with no bits set, returns an empty array without
        // calling native code.
        if (distance <= 0f || gameplayLayerMask == 0)
        {
            return Array.Empty<RaycastHit>();
        }

        var nativeHits = new InternalCalls.NativeRaycastHit[InitialRaycastAllCapacity];
        // The return value is the total number of hits, which can be larger than the buffer that
        // was passed; the loop below deals with that case.
        int totalHits = InternalCalls.Physics_RaycastAll(
            ActiveWorldId,
            origin,
            direction,
            distance,
            gameplayLayerMask,
            includeTriggers,
            collectAllHits,
            debugDraw,
            debugDrawDurationSeconds,
            nativeHits);

        if (totalHits <= 0)
        {
            return Array.Empty<RaycastHit>();
        }

        // Reallocates to exactly the reported count and queries again. Example: 40 hits are
        // reported against 32 slots, so a 40-slot array is made, the retry reports 40 and the loop
        // ends. Debug drawing is off on the retries so the ray is drawn by the first call only. If
        // a retry reports fewer hits, only that many are copied.
        while (totalHits > nativeHits.Length)
        {
            nativeHits = new InternalCalls.NativeRaycastHit[totalHits];
            totalHits = InternalCalls.Physics_RaycastAll(
                ActiveWorldId,
                origin,
                direction,
                distance,
                gameplayLayerMask,
                includeTriggers,
                collectAllHits,
                false,
                0f,
                nativeHits);
        }

        var hits = new RaycastHit[totalHits];
        for (int index = 0; index < totalHits; index++)
        {
            hits[index] = FromNativeHit(nativeHits[index]);
        }

        return hits;
    }

    /// <summary>
    /// Runs min(commands.Length, hits.Length) rays and returns the native count of rays cast. Every
    /// one of those hit slots is overwritten, including any that native code left at a zeroed
    /// record.
    /// </summary>
    public static int RaycastBatch(RaycastCommand[] commands, RaycastHit[] hits)
    {
        // An empty array on either side returns 0 without a native call.
        if (commands.Length == 0 || hits.Length == 0)
        {
            return 0;
        }

        // Example: 10 commands and 4 hit slots request 4 rays, and commands 4 to 9 are ignored.
        int count = Math.Min(commands.Length, hits.Length);
        // A new native buffer is allocated on every call; the RaycastBatchBuffer overload reuses
        // its own.
        var nativeHits = new InternalCalls.NativeRaycastHit[count];
        int castRays = InternalCalls.Physics_RaycastBatch(ActiveWorldId, commands, nativeHits, count);

        for (int index = 0; index < count; index++)
        {
            hits[index] = FromNativeHit(nativeHits[index]);
        }

        return castRays;
    }

    /// <summary>
    /// Works like the array overload but uses the buffer's preallocated arrays; a negative count
    /// means the whole buffer.
    /// </summary>
    public static int RaycastBatch(RaycastBatchBuffer buffer, int count = -1)
    {
        if (buffer.Count == 0)
        {
            return 0;
        }

        // Example: with Count 8, a count of -1 or 20 gives 8, 3 gives 3, and 0 requests no rays
        // and skips the copy loop.
        int executeCount = count < 0 ? buffer.Count : Math.Min(count, buffer.Count);
        int castRays = InternalCalls.Physics_RaycastBatch(
            ActiveWorldId,
            buffer.Commands,
            buffer.NativeHits,
            executeCount);

        // Only the first executeCount entries of Hits are replaced; later entries keep the values
        // from earlier executions.
        for (int index = 0; index < executeCount; index++)
        {
            buffer.Hits[index] = FromNativeHit(buffer.NativeHits[index]);
        }

        return castRays;
    }

    /// <summary>
    /// Sphere is shape code 0. Only the radius describes the shape, so rotation is identity and the
    /// half-height and half-extents are zero.
    /// </summary>
    public static bool SphereCast(
        System.Numerics.Vector3 origin,
        float radius,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        uint gameplayLayerMask = uint.MaxValue,
        uint collisionLayerMask = uint.MaxValue,
        bool includeTriggers = false,
        bool debugDraw = false)
    {
        return ShapeCast(
            0,
            origin,
            System.Numerics.Quaternion.Identity,
            radius,
            0f,
            System.Numerics.Vector3.Zero,
            direction,
            distance,
            out hit,
            gameplayLayerMask,
            collisionLayerMask,
            includeTriggers,
            debugDraw);
    }

    /// <summary>
    /// Capsule is shape code 1, described by rotation, radius and half-height; the half-extents are
    /// zero.
    /// </summary>
    public static bool CapsuleCast(
        System.Numerics.Vector3 origin,
        System.Numerics.Quaternion rotation,
        float radius,
        float halfHeight,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        uint gameplayLayerMask = uint.MaxValue,
        uint collisionLayerMask = uint.MaxValue,
        bool includeTriggers = false,
        bool debugDraw = false)
    {
        return ShapeCast(
            1,
            origin,
            rotation,
            radius,
            halfHeight,
            System.Numerics.Vector3.Zero,
            direction,
            distance,
            out hit,
            gameplayLayerMask,
            collisionLayerMask,
            includeTriggers,
            debugDraw);
    }

    /// <summary>
    /// Box is shape code 2, described by rotation and half-extents; radius and half-height are
    /// zero.
    /// </summary>
    public static bool BoxCast(
        System.Numerics.Vector3 origin,
        System.Numerics.Quaternion rotation,
        System.Numerics.Vector3 halfExtents,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        uint gameplayLayerMask = uint.MaxValue,
        uint collisionLayerMask = uint.MaxValue,
        bool includeTriggers = false,
        bool debugDraw = false)
    {
        return ShapeCast(
            2,
            origin,
            rotation,
            0f,
            0f,
            halfExtents,
            direction,
            distance,
            out hit,
            gameplayLayerMask,
            collisionLayerMask,
            includeTriggers,
            debugDraw);
    }

    /// <summary>
    /// Overlap queries return only the touched entities, not hit points or normals.
    /// </summary>
    public static Entity[] OverlapSphere(
        System.Numerics.Vector3 center,
        float radius,
        uint gameplayLayerMask = uint.MaxValue,
        uint collisionLayerMask = uint.MaxValue,
        bool includeTriggers = false,
        bool debugDraw = false)
    {
        return Overlap(
            0,
            center,
            System.Numerics.Quaternion.Identity,
            radius,
            0f,
            System.Numerics.Vector3.Zero,
            gameplayLayerMask,
            collisionLayerMask,
            includeTriggers,
            debugDraw);
    }

    public static Entity[] OverlapCapsule(
        System.Numerics.Vector3 center,
        System.Numerics.Quaternion rotation,
        float radius,
        float halfHeight,
        uint gameplayLayerMask = uint.MaxValue,
        uint collisionLayerMask = uint.MaxValue,
        bool includeTriggers = false,
        bool debugDraw = false)
    {
        return Overlap(
            1,
            center,
            rotation,
            radius,
            halfHeight,
            System.Numerics.Vector3.Zero,
            gameplayLayerMask,
            collisionLayerMask,
            includeTriggers,
            debugDraw);
    }

    public static Entity[] OverlapBox(
        System.Numerics.Vector3 center,
        System.Numerics.Quaternion rotation,
        System.Numerics.Vector3 halfExtents,
        uint gameplayLayerMask = uint.MaxValue,
        uint collisionLayerMask = uint.MaxValue,
        bool includeTriggers = false,
        bool debugDraw = false)
    {
        return Overlap(
            2,
            center,
            rotation,
            0f,
            0f,
            halfExtents,
            gameplayLayerMask,
            collisionLayerMask,
            includeTriggers,
            debugDraw);
    }

    /// <summary>
    /// Sets one bit per layer index in the range 0 to 31 and silently skips other indices. Example:
    /// (0, 3, 40) gives 1 | 8 = 9, with 40 ignored; no arguments give 0.
    /// </summary>
    public static uint CollisionLayerMask(params int[] layers)
    {
        uint mask = 0u;
        foreach (int layer in layers)
        {
            if (layer >= 0 && layer < 32)
            {
                mask |= (1u << layer);
            }
        }

        return mask;
    }

    /// <summary>
    /// Shared body for the three shape casts. The native call takes collisionLayerMask before
    /// gameplayLayerMask, and since both are uint a swapped argument would still compile. A nonzero
    /// native result means a hit.
    /// </summary>
    private static unsafe bool ShapeCast(
        int shapeType,
        System.Numerics.Vector3 origin,
        System.Numerics.Quaternion rotation,
        float radius,
        float halfHeight,
        System.Numerics.Vector3 halfExtents,
        System.Numerics.Vector3 direction,
        float distance,
        out RaycastHit hit,
        uint gameplayLayerMask,
        uint collisionLayerMask,
        bool includeTriggers,
        bool debugDraw)
    {
        hit = default;
        // A stack local, so its address can be passed with & and needs no fixed statement.
        var nativeHit = default(InternalCalls.NativeRaycastHit);

        int hasHit = NativeApi.PhysicsShapeCast(
                ActiveWorldId,
                shapeType,
                origin,
                rotation,
                direction,
                distance,
                radius,
                halfHeight,
                halfExtents,
                collisionLayerMask,
                gameplayLayerMask,
                includeTriggers,
                debugDraw,
                &nativeHit);

        if (hasHit == 0)
        {
            return false;
        }

        hit = FromNativeHit(nativeHit);
        return true;
    }

    /// <summary>
    /// Uses the same count-then-retry pattern as RaycastAll, but retries at most once and keeps
    /// only the entity id from each record.
    /// </summary>
    private static unsafe Entity[] Overlap(
        int shapeType,
        System.Numerics.Vector3 center,
        System.Numerics.Quaternion rotation,
        float radius,
        float halfHeight,
        System.Numerics.Vector3 halfExtents,
        uint gameplayLayerMask,
        uint collisionLayerMask,
        bool includeTriggers,
        bool debugDraw)
    {
        var nativeHits = new InternalCalls.NativeRaycastHit[InitialRaycastAllCapacity];
        int totalHits;
        // The array is pinned only inside this block, so native code may write through hitBuffer
        // only while it runs.
        fixed (InternalCalls.NativeRaycastHit* hitBuffer = nativeHits)
        {
            totalHits = NativeApi.PhysicsOverlap(
                ActiveWorldId,
                shapeType,
                center,
                rotation,
                radius,
                halfHeight,
                halfExtents,
                collisionLayerMask,
                gameplayLayerMask,
                includeTriggers,
                debugDraw,
                hitBuffer,
                nativeHits.Length);
        }
        if (totalHits <= 0)
        {
            return Array.Empty<Entity>();
        }

        // The single retry is sized to the first reported count and has debug drawing turned off,
        // so shapes are drawn once.
        if (totalHits > nativeHits.Length)
        {
            nativeHits = new InternalCalls.NativeRaycastHit[totalHits];
            fixed (InternalCalls.NativeRaycastHit* hitBuffer = nativeHits)
            {
                // Math.Min keeps the count within the new array even if the second query reports
                // more hits, and takes the smaller count if it reports fewer.
                totalHits = Math.Min(totalHits, NativeApi.PhysicsOverlap(
                    ActiveWorldId,
                    shapeType,
                    center,
                    rotation,
                    radius,
                    halfHeight,
                    halfExtents,
                    collisionLayerMask,
                    gameplayLayerMask,
                    includeTriggers,
                    false,
                    hitBuffer,
                    nativeHits.Length));
            }
        }

        var entities = new Entity[totalHits];
        for (int index = 0; index < totalHits; index++)
        {
            // Each entity is bound to the world that is current at conversion time.
            entities[index] = new Entity(ActiveWorldId, nativeHits[index].EntityId);
        }

        return entities;
    }

    /// <summary>
    /// Uses each enum value as a bit index. Values of 32 or more, including negative values that
    /// turn large when cast to uint, are skipped. Example: layers with values 1 and 4 give 2 | 16 =
    /// 18.
    /// </summary>
    public static uint LayerMask(params GameplayLayer[] layers)
    {
        uint mask = 0;

        foreach (GameplayLayer layer in layers)
        {
            uint bit = (uint)layer;
            if (bit >= 32)
            {
                continue;
            }

            mask |= (1u << (int)bit);
        }

        return mask;
    }

    /// <summary>
    /// Native flags are ints, and any nonzero value counts as true. The bone fields are copied only
    /// for ragdoll hits; otherwise BoneIndex is -1 and BoneEntity has handle 0, so callers can test
    /// them without reading IsRagdoll first.
    /// </summary>
    private static RaycastHit FromNativeHit(InternalCalls.NativeRaycastHit nativeHit)
    {
        return new RaycastHit
        {
            Entity = new Entity(ActiveWorldId, nativeHit.EntityId),
            Point = nativeHit.Point.ToManaged(),
            Normal = nativeHit.Normal.ToManaged(),
            Distance = nativeHit.Distance,
            Layer = (GameplayLayer)nativeHit.GameplayLayer,
            Trigger = nativeHit.Trigger != 0,
            IsRagdoll = nativeHit.Ragdoll != 0,
            BoneIndex = nativeHit.Ragdoll != 0 ? nativeHit.BoneIndex : -1,
            BoneEntity = new Entity(ActiveWorldId, nativeHit.Ragdoll != 0 ? nativeHit.BoneEntityId : 0u)
        };
    }
}

/// <summary>
/// Preallocated arrays for repeated batch raycasts: fill Commands, call Execute, then read Hits.
/// The capacity is fixed when the buffer is constructed.
/// </summary>
public sealed class RaycastBatchBuffer
{
    /// <summary>
    /// Native-side results, kept with the buffer so each execution reuses the array rather than
    /// allocating a new one.
    /// </summary>
    internal InternalCalls.NativeRaycastHit[] NativeHits { get; }

    public RaycastBatchBuffer(int count)
    {
        // A count of zero or less still gives one slot, so a constructed buffer never has Count 0.
        int capacity = count > 0 ? count : 1;
        Commands = new RaycastCommand[capacity];
        Hits = new RaycastHit[capacity];
        NativeHits = new InternalCalls.NativeRaycastHit[capacity];
    }

    public RaycastCommand[] Commands { get; }
    public RaycastHit[] Hits { get; }
    /// <summary>
    /// Count is the capacity, not the number of filled commands, so without an explicit count every
    /// slot is cast, including slots left at default.
    /// </summary>
    public int Count => Commands.Length;

    /// <summary>
    /// A negative count becomes Count; RaycastBatch then clamps any larger count down to Count.
    /// </summary>
    public int Execute(int count = -1)
    {
        return Physics.RaycastBatch(this, count < 0 ? Count : count);
    }
}

/// <summary>
/// Sequential layout with 4-byte packing, and all fields are 4-byte floats or ints, so the field
/// order and types set the record layout that the array gives to the native batch call.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct RaycastCommand
{
    public System.Numerics.Vector3 Origin;
    public System.Numerics.Vector3 Direction;
    public float Distance;
    public uint GameplayLayerMask;
    /// <summary>
    /// Filled from the entity's Handle by a cast to uint; the default Entity gives the default
    /// handle.
    /// </summary>
    public uint IgnoredEntityId;
    /// <summary>
    /// Flags are stored as int (1 or 0) rather than bool, so each field has a fixed 4-byte size in
    /// the record.
    /// </summary>
    public int IncludeTriggers;
    public int DebugDraw;
    public float DebugDrawDurationSeconds;

    public RaycastCommand(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        uint gameplayLayerMask = uint.MaxValue,
        Entity ignoredEntity = default,
        bool includeTriggers = false,
        bool debugDraw = false,
        float debugDrawDurationSeconds = 0f)
    {
        Origin = origin;
        Direction = direction;
        Distance = distance;
        GameplayLayerMask = gameplayLayerMask;
        IgnoredEntityId = (uint)ignoredEntity.Handle;
        IncludeTriggers = includeTriggers ? 1 : 0;
        DebugDraw = debugDraw ? 1 : 0;
        DebugDrawDurationSeconds = debugDrawDurationSeconds;
    }

    /// <summary>
    /// Overload without an ignored entity, so includeTriggers can be passed positionally after the
    /// mask; it forwards a default Entity.
    /// </summary>
    public RaycastCommand(
        System.Numerics.Vector3 origin,
        System.Numerics.Vector3 direction,
        float distance,
        uint gameplayLayerMask,
        bool includeTriggers,
        bool debugDraw = false,
        float debugDrawDurationSeconds = 0f)
        : this(
            origin,
            direction,
            distance,
            gameplayLayerMask,
            default,
            includeTriggers,
            debugDraw,
            debugDrawDurationSeconds)
    {
    }
}
