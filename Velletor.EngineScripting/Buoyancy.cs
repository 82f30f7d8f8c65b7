/*
 * Exposes a buoyancy component's settings and live state to scripts as static get/set pairs over
 * ComponentAccess. Each call addresses the component by ComponentType.Buoyancy plus a field id
 * from ScriptFields.Buoyancy. The first partial block maps fields directly onto bool, uint, float
 * and Vector3 accessors. The second converts values at the boundary: it turns a stored uint into
 * an Entity for the water body link, and casts uint storage to and from the force model and
 * sampling mode enums. Nothing is held in the class, so every call goes straight through to the
 * entity passed in, and calls can come in any order.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

public static partial class Buoyancy
{
    const ComponentType Type = ComponentType.Buoyancy;

    /// <summary>
    /// Answers whether the entity carries this component at all, so callers can test it before
    /// using the field accessors. What those accessors do on an entity without the component is
    /// decided inside ComponentAccess.
    /// </summary>
    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Buoyancy);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.Enabled, value);
    public static bool IsAutoFitColliderEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.AutoFitCollider);
    public static void SetAutoFitCollider(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.AutoFitCollider, value);
    public static bool IsDebugDrawEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.DebugDraw);
    public static void SetDebugDraw(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.DebugDraw, value);
    /// <summary>
    /// Submerged has a getter but no setter. The same holds for SubmergedFraction,
    /// EstimatedDisplacementVolume and MaximumSupportedMass further down, and these four are the
    /// only read-only fields here.
    /// </summary>
    public static bool IsSubmerged(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.Submerged);
    public static bool IsWakeGenerationEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.GenerateWake);
    public static void SetWakeGeneration(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.GenerateWake, value);
    public static bool CanFlip(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.CanFlip);
    public static void SetCanFlip(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.CanFlip, value);
    public static bool SimulatesInEditor(Entity e) => ComponentAccess.GetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SimulateInEditMode);
    public static void SetSimulateInEditor(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SimulateInEditMode, value);
    /// <summary>
    /// Counts travel as uint, so a script cannot pass a negative value. The number is written as
    /// given, with no clamping in this wrapper, so any limit on the point count is up to the
    /// component.
    /// </summary>
    public static uint GetSamplePointCount(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SamplePointCount);
    public static void SetSamplePointCount(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SamplePointCount, value);
    public static uint GetMaximumWakePoints(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.MaximumWakePoints);
    public static void SetMaximumWakePoints(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.MaximumWakePoints, value);
    /// <summary>
    /// This float setter and the ones after it pass the value through unchanged. A negative or NaN
    /// density reaches the component as is, since nothing in this class inspects it.
    /// </summary>
    public static float GetFluidDensity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.FluidDensity);
    public static void SetFluidDensity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.FluidDensity, value);
    public static float GetBuoyancyScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.BuoyancyScale);
    public static void SetBuoyancyScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.BuoyancyScale, value);
    public static float GetMaxSubmersionDepth(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.MaxSubmersionDepth);
    public static void SetMaxSubmersionDepth(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.MaxSubmersionDepth, value);
    public static float GetLinearDrag(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.LinearDrag);
    public static void SetLinearDrag(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.LinearDrag, value);
    public static float GetAngularDrag(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.AngularDrag);
    public static void SetAngularDrag(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.AngularDrag, value);
    public static float GetSurfaceAlignment(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SurfaceAlignment);
    public static void SetSurfaceAlignment(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SurfaceAlignment, value);
    public static float GetSubmergedFraction(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SubmergedFraction);
    public static float GetWakeStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeStrength);
    public static void SetWakeStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeStrength, value);
    public static float GetWakeWidth(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeWidth);
    public static void SetWakeWidth(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeWidth, value);
    public static float GetWakeLifetime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeLifetime);
    public static void SetWakeLifetime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeLifetime, value);
    public static float GetWakeSpacing(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeSpacing);
    public static void SetWakeSpacing(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeSpacing, value);
    public static float GetWakeMinimumSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeMinimumSpeed);
    public static void SetWakeMinimumSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WakeMinimumSpeed, value);
    public static float GetTargetSubmersion(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.TargetSubmersion);
    public static void SetTargetSubmersion(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.TargetSubmersion, value);
    public static float GetHullVolumeScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.HullVolumeScale);
    public static void SetHullVolumeScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.HullVolumeScale, value);
    public static float GetEstimatedDisplacementVolume(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.EstimatedDisplacementVolume);
    public static float GetMaximumSupportedMass(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.MaximumSupportedMass);
    public static float GetUprightStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.UprightStiffness);
    public static void SetUprightStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.UprightStiffness, value);
    public static float GetUprightDamping(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.UprightDamping);
    public static void SetUprightDamping(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.UprightDamping, value);
    /// <summary>
    /// LocalCenter and LocalHalfExtents are read and written as whole vectors, so changing one axis
    /// means reading, editing and writing back the full value. For example, if GetLocalHalfExtents
    /// returns (1, 0.5, 2), set Y to 1 and pass (1, 1, 2) to SetLocalHalfExtents.
    /// </summary>
    public static Vector3 GetLocalCenter(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.LocalCenter);
    public static void SetLocalCenter(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.LocalCenter, value);
    public static Vector3 GetLocalHalfExtents(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.LocalHalfExtents);
    public static void SetLocalHalfExtents(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.LocalHalfExtents, value);
}

public static partial class Buoyancy
{
    /// <summary>
    /// Rebuilds the linked water body from the stored uint and pairs it with the world id of e, so
    /// the link is always resolved in e's own world. The stored number reaches Entity.FromHandle
    /// unchanged.
    /// </summary>
    public static Entity GetWaterBody(Entity e) => Entity.FromHandle(e.WorldId, ComponentAccess.GetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WaterBody));
    /// <summary>
    /// Only a live entity's Id is recorded; a dead one stores 0 instead. For example, a live water
    /// body with Id 42 writes 42, and the same body after it dies writes 0. The chosen value is
    /// cast to uint because the field is written through SetUInt.
    /// </summary>
    public static void SetWaterBody(Entity e, Entity waterBody) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.WaterBody, (uint)(waterBody.IsAlive ? waterBody.Id : 0));
    /// <summary>
    /// The stored uint is cast straight to the enum with no check, so a number outside the declared
    /// members still comes back as a BuoyancyForceModel value, just one without a name.
    /// SetForceModel stores the enum's underlying number, so a round trip returns the same value.
    /// </summary>
    public static BuoyancyForceModel GetForceModel(Entity e) => (BuoyancyForceModel)ComponentAccess.GetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.ForceModel);
    public static void SetForceModel(Entity e, BuoyancyForceModel value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.ForceModel, (uint)value);
    /// <summary>
    /// Sampling mode uses the same uint-to-enum storage as the force model above.
    /// </summary>
    public static BuoyancySamplingMode GetSamplingMode(Entity e) => (BuoyancySamplingMode)ComponentAccess.GetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SamplingMode);
    public static void SetSamplingMode(Entity e, BuoyancySamplingMode value) => ComponentAccess.SetUInt(e, ComponentType.Buoyancy, ScriptFields.Buoyancy.SamplingMode, (uint)value);
}
