using System.Numerics;

namespace Velletor.EngineScripting;

public static partial class Buoyancy
{
    const ComponentType Type = ComponentType.Buoyancy;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Buoyancy);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, 1991481697u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, 1991481697u, value);
    public static bool IsAutoFitColliderEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, 3293022030u);
    public static void SetAutoFitCollider(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, 3293022030u, value);
    public static bool IsDebugDrawEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, 1291284069u);
    public static void SetDebugDraw(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, 1291284069u, value);
    public static bool IsSubmerged(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, 3987857482u);
    public static bool IsWakeGenerationEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, 2610250735u);
    public static void SetWakeGeneration(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, 2610250735u, value);
    public static bool CanFlip(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, 4179504817u);
    public static void SetCanFlip(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, 4179504817u, value);
    public static bool SimulatesInEditor(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, 3331560110u);
    public static void SetSimulateInEditor(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, 3331560110u, value);
    public static uint GetSamplePointCount(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Buoyancy, 2450658187u);
    public static void SetSamplePointCount(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, 2450658187u, value);
    public static uint GetMaximumWakePoints(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Buoyancy, 1366713289u);
    public static void SetMaximumWakePoints(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, 1366713289u, value);
    public static float GetFluidDensity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 1971431944u);
    public static void SetFluidDensity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 1971431944u, value);
    public static float GetBuoyancyScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 2162682372u);
    public static void SetBuoyancyScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 2162682372u, value);
    public static float GetMaxSubmersionDepth(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 3135618222u);
    public static void SetMaxSubmersionDepth(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 3135618222u, value);
    public static float GetLinearDrag(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 2639846759u);
    public static void SetLinearDrag(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 2639846759u, value);
    public static float GetAngularDrag(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 325456392u);
    public static void SetAngularDrag(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 325456392u, value);
    public static float GetSurfaceAlignment(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 3049866212u);
    public static void SetSurfaceAlignment(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 3049866212u, value);
    public static float GetSubmergedFraction(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 2000717072u);
    public static float GetWakeStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 591532209u);
    public static void SetWakeStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 591532209u, value);
    public static float GetWakeWidth(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 1498125020u);
    public static void SetWakeWidth(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 1498125020u, value);
    public static float GetWakeLifetime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 447213667u);
    public static void SetWakeLifetime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 447213667u, value);
    public static float GetWakeSpacing(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 661463409u);
    public static void SetWakeSpacing(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 661463409u, value);
    public static float GetWakeMinimumSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 409349367u);
    public static void SetWakeMinimumSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 409349367u, value);
    public static float GetTargetSubmersion(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 3296827182u);
    public static void SetTargetSubmersion(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 3296827182u, value);
    public static float GetHullVolumeScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 3335568341u);
    public static void SetHullVolumeScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 3335568341u, value);
    public static float GetEstimatedDisplacementVolume(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 476151719u);
    public static float GetMaximumSupportedMass(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 4263083340u);
    public static float GetUprightStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 4132994390u);
    public static void SetUprightStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 4132994390u, value);
    public static float GetUprightDamping(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, 1308953165u);
    public static void SetUprightDamping(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, 1308953165u, value);
    public static Vector3 GetLocalCenter(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Buoyancy, 1996565934u);
    public static void SetLocalCenter(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Buoyancy, 1996565934u, value);
    public static Vector3 GetLocalHalfExtents(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Buoyancy, 3994086563u);
    public static void SetLocalHalfExtents(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Buoyancy, 3994086563u, value);
}

public static partial class Buoyancy
{
    public static Entity GetWaterBody(Entity e) => Entity.FromHandle(e.WorldId, ComponentAccess.GetUInt(e, ComponentType.Buoyancy, 2406925607u));
    public static void SetWaterBody(Entity e, Entity waterBody) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, 2406925607u, (uint)(waterBody.IsAlive ? waterBody.Id : 0));
    public static BuoyancyForceModel GetForceModel(Entity e) => (BuoyancyForceModel)ComponentAccess.GetUInt(e, ComponentType.Buoyancy, 1344974800u);
    public static void SetForceModel(Entity e, BuoyancyForceModel value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, 1344974800u, (uint)value);
    public static BuoyancySamplingMode GetSamplingMode(Entity e) => (BuoyancySamplingMode)ComponentAccess.GetUInt(e, ComponentType.Buoyancy, 177276562u);
    public static void SetSamplingMode(Entity e, BuoyancySamplingMode value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, 177276562u, (uint)value);
}
