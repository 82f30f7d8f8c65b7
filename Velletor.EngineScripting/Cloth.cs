/*
 * Gives scripts typed access to a cloth simulation component, where each member reads or writes
 * one field through ComponentAccess. A field is addressed by ComponentType.Cloth plus a
 * ScriptFields.Cloth id. Values travel as bool, uint, float, Vector3 or ulong, with the pin mode
 * enum stored as a uint and meshes as ulong handles. Reset reads nothing back; it only raises a
 * request flag on the component. The second partial block adds an overload that turns a typed mesh
 * asset reference into a handle and hands it to the plain ulong setter, so both routes write the
 * same field. No state lives in the class itself.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

public static partial class Cloth
{
    const ComponentType Type = ComponentType.Cloth;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Cloth);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.Enabled, value);
    /// <summary>
    /// Paused and Enabled are separate flags, and neither setter touches the other.
    /// </summary>
    public static bool IsPaused(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.Paused);
    public static void SetPaused(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.Paused, value);
    /// <summary>
    /// Reset only writes true into ResetRequested; it never clears the flag, waits, or returns
    /// anything. Calling it twice leaves the same single true value in the field, so the field
    /// cannot count repeated requests.
    /// </summary>
    public static void Reset(Entity e) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ResetRequested, true);
    public static bool IsDebugDrawEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.DebugDraw);
    public static void SetDebugDraw(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.DebugDraw, value);
    public static bool FollowsSkinning(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.FollowSkinning);
    public static void SetFollowSkinning(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.FollowSkinning, value);
    public static bool IsSelfCollisionEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SelfCollisionEnabled);
    public static void SetSelfCollisionEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SelfCollisionEnabled, value);
    public static bool IsPinPaintingEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.PaintPinsInViewport);
    public static void SetPinPaintingEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.PaintPinsInViewport, value);
    /// <summary>
    /// UseWorldGravity and the Gravity vector below are stored as separate fields, and setting one
    /// does not change the other here.
    /// </summary>
    public static bool UsesWorldGravity(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsUseWorldGravity);
    public static void SetUseWorldGravity(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsUseWorldGravity, value);
    public static bool IsCollisionEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsCollisionEnabled);
    public static void SetCollisionEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsCollisionEnabled, value);
    public static bool CollidesWithOwnerHierarchy(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsCollideWithOwnerHierarchy);
    public static void SetCollideWithOwnerHierarchy(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsCollideWithOwnerHierarchy, value);
    public static float GetPinPaintRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.PinPaintRadius);
    public static void SetPinPaintRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.PinPaintRadius, value);
    public static float GetPinPaintStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.PinPaintStrength);
    public static void SetPinPaintStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.PinPaintStrength, value);
    /// <summary>
    /// Wind strength and wind direction are separate fields. SetWindDirection stores the vector
    /// exactly as passed, and no normalisation happens in this class.
    /// </summary>
    public static float GetWindStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsWindStrength);
    public static void SetWindStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsWindStrength, value);
    public static float GetDamping(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsDamping);
    public static void SetDamping(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsDamping, value);
    public static float GetAnimatedMotionTransfer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsAnimatedMotionTransfer);
    public static void SetAnimatedMotionTransfer(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsAnimatedMotionTransfer, value);
    public static float GetStretchStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsStretchStiffness);
    public static void SetStretchStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsStretchStiffness, value);
    public static float GetShearStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsShearStiffness);
    public static void SetShearStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsShearStiffness, value);
    public static float GetBendStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsBendStiffness);
    public static void SetBendStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsBendStiffness, value);
    public static float GetParticleRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsParticleRadius);
    public static void SetParticleRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsParticleRadius, value);
    /// <summary>
    /// Solver iterations, substeps and the collision mask are uint, so negative values cannot be
    /// passed. Zero, like any upper value, is written through unchanged.
    /// </summary>
    public static uint GetSolverIterations(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsSolverIterations);
    public static void SetSolverIterations(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsSolverIterations, value);
    public static uint GetSubsteps(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsSubsteps);
    public static void SetSubsteps(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsSubsteps, value);
    /// <summary>
    /// The mask is a plain uint handed over whole, so changing one bit means reading it, altering
    /// that bit and writing it back. For example, 0b0101 with bit 1 set becomes 0b0111.
    /// </summary>
    public static uint GetCollisionMask(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsCollisionMask);
    public static void SetCollisionMask(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsCollisionMask, value);
    /// <summary>
    /// The pin mode is cast from its stored uint with no check, so an unnamed number comes back as
    /// a ClothPinMode value. SetPinMode stores the enum's underlying number.
    /// </summary>
    public static ClothPinMode GetPinMode(Entity e) => (ClothPinMode)ComponentAccess.GetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsPinMode);
    public static void SetPinMode(Entity e, ClothPinMode value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsPinMode, (uint)value);
    public static Vector3 GetGravity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsGravity);
    public static void SetGravity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsGravity, value);
    public static Vector3 GetWindDirection(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsWindDirection);
    public static void SetWindDirection(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Cloth, ScriptFields.Cloth.SettingsWindDirection, value);
    /// <summary>
    /// Meshes are passed as raw ulong handles, and SetSourceMesh writes whatever number it is
    /// given. The AssetRef overload further down derives that number through AssetHandles.ToHandle.
    /// </summary>
    public static ulong GetSourceMesh(Entity e) => ComponentAccess.GetULong(e, ComponentType.Cloth, ScriptFields.Cloth.SourceMesh);
    public static void SetSourceMesh(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Cloth, ScriptFields.Cloth.SourceMesh, value);
    /// <summary>
    /// RuntimeMesh has a getter only, so scripts can read this handle but not replace it.
    /// </summary>
    public static ulong GetRuntimeMesh(Entity e) => ComponentAccess.GetULong(e, ComponentType.Cloth, ScriptFields.Cloth.RuntimeMesh);
    /// <summary>
    /// The four Show flags are plain bools, each read and written independently of the others.
    /// </summary>
    public static bool GetShowParticles(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowParticles);
    public static void SetShowParticles(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowParticles, value);
    public static bool GetShowConstraints(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowConstraints);
    public static void SetShowConstraints(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowConstraints, value);
    public static bool GetShowPinned(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowPinned);
    public static void SetShowPinned(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowPinned, value);
    public static bool GetShowColliders(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowColliders);
    public static void SetShowColliders(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, ScriptFields.Cloth.ShowColliders, value);
}

public static partial class Cloth
{
    /// <summary>
    /// Converts the asset reference to its ulong handle and delegates to the ulong SetSourceMesh,
    /// so this overload and the raw one end up writing the same SourceMesh field.
    /// </summary>
    public static void SetSourceMesh(Entity e, AssetRef<MeshAsset> value)
    {
        SetSourceMesh(e, AssetHandles.ToHandle(value));
    }
}
