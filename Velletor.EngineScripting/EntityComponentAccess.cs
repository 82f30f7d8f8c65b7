/*
 * Exposes engine components to scripts as static classes, one for each component type, each made
 * of one-line get and set wrappers over ComponentAccess. Every wrapper passes the entity, its
 * class's ComponentType value and a field key from the matching nested ScriptFields class, so
 * these classes hold no state and ComponentAccess does all the actual reading and writing.
 * Enum-valued fields travel as uint and are cast at this boundary, references to assets travel as
 * raw ulong, and vectors travel as System.Numerics.Vector3. Some fields have only a getter and one
 * has only a setter, so scripts can use those fields in one direction only through these classes.
 * No accessor calls Has itself, so checking that the component is present is left to the caller.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>
/// Wraps the Terrain component, which holds the terrain's shape (Width, Length, HeightScale, grid
/// resolution) and its brush settings (mode, radius, strength, flatten height) together with a
/// surface layer and a material reference.
/// </summary>
public static class Terrain
{
    private const ComponentType Type = ComponentType.Terrain;

    /// <summary>
    /// Returns what ComponentAccess.Has reports for the Terrain type; none of the accessors below
    /// consult it before reading or writing.
    /// </summary>
    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Terrain);
    public static float GetWidth(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.Width);
    public static void SetWidth(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.Width, value);
    public static float GetLength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.Length);
    public static void SetLength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.Length, value);
    public static float GetHeightScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.HeightScale);
    public static void SetHeightScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.HeightScale, value);
    /// <summary>
    /// Resolution is read and written as uint, so a negative count cannot be passed in, but nothing
    /// here rejects zero or caps the value before it is stored; X and Z are separate keys and can
    /// differ.
    /// </summary>
    public static uint GetResolutionX(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.ResolutionX);
    public static void SetResolutionX(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.ResolutionX, value);
    public static uint GetResolutionZ(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.ResolutionZ);
    public static void SetResolutionZ(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.ResolutionZ, value);
    /// <summary>
    /// The stored uint is cast straight to TerrainBrushMode, and C# enum casts do not check
    /// membership, so a stored number with no named member comes back as an unnamed enum value
    /// rather than raising an error.
    /// </summary>
    public static TerrainBrushMode GetBrushMode(Entity e) => (TerrainBrushMode)ComponentAccess.GetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.BrushMode);
    /// <summary>
    /// Casts the enum back to uint, the inverse of the getter's cast, so the field only ever holds
    /// a uint whichever mode is chosen.
    /// </summary>
    public static void SetBrushMode(Entity e, TerrainBrushMode value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.BrushMode, (uint)value);
    /// <summary>
    /// Same cast pattern as the brush mode, into GameplayLayer; compare CharacterController's push
    /// layer mask, which leaves its layer value as a raw uint.
    /// </summary>
    public static GameplayLayer GetSurfaceLayer(Entity e) => (GameplayLayer)ComponentAccess.GetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.SurfaceLayer);
    public static void SetSurfaceLayer(Entity e, GameplayLayer value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, ScriptFields.Terrain.SurfaceLayer, (uint)value);
    /// <summary>
    /// Radius and strength are plain floats passed through unchanged; nothing here clamps them or
    /// rejects negative values.
    /// </summary>
    public static float GetBrushRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.BrushRadius);
    public static void SetBrushRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.BrushRadius, value);
    public static float GetBrushStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.BrushStrength);
    public static void SetBrushStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.BrushStrength, value);
    /// <summary>
    /// The material is an opaque ulong passed through unchanged; this class neither resolves it nor
    /// checks that it refers to an existing asset.
    /// </summary>
    public static ulong GetMaterial(Entity e) => ComponentAccess.GetULong(e, ComponentType.Terrain, ScriptFields.Terrain.Material);
    public static void SetMaterial(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Terrain, ScriptFields.Terrain.Material, value);
    public static float GetFlattenHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.FlattenHeight);
    public static void SetFlattenHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, ScriptFields.Terrain.FlattenHeight, value);
}

/// <summary>
/// Wraps the MeshRenderer component: visibility and occlusion flags, level-of-detail control, a
/// maximum draw distance, and independent mesh, material and skeleton references plus a skinning
/// flag.
/// </summary>
public static class MeshRenderer
{
    private const ComponentType Type = ComponentType.MeshRenderer;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.MeshRenderer);
    public static bool IsVisible(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Visible);
    public static void SetVisible(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Visible, value);
    /// <summary>
    /// Occluder and AllowOcclusion are two independent bool keys, so either can be set without the
    /// other; nothing here keeps them consistent with each other or with Visible.
    /// </summary>
    public static bool IsOccluder(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Occluder);
    public static void SetOccluder(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Occluder, value);
    public static bool AllowsOcclusion(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.AllowOcclusion);
    public static void SetAllowOcclusion(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.AllowOcclusion, value);
    /// <summary>
    /// EnableLod is one flag; the forced-level flag and the forced level below are separate keys,
    /// so turning LOD off here leaves them as they were.
    /// </summary>
    public static bool IsLodEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.EnableLod);
    public static void SetLodEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.EnableLod, value);
    /// <summary>
    /// The flag lives under ForceLodLevel while the level itself lives under ForcedLodLevel; these
    /// are two different keys, a bool and a uint, so setting a level does not turn the flag on and
    /// clearing the flag does not reset the level.
    /// </summary>
    public static bool IsForceLodEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.ForceLodLevel);
    public static void SetForceLodEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.ForceLodLevel, value);
    /// <summary>
    /// A raw uint level; nothing here checks it against how many levels the current mesh actually
    /// has.
    /// </summary>
    public static uint GetForcedLodLevel(Entity e) => ComponentAccess.GetUInt(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.ForcedLodLevel);
    public static void SetForcedLodLevel(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.ForcedLodLevel, value);
    /// <summary>
    /// Scale and maximum distance are plain floats stored as given, with no check for zero or
    /// negative values.
    /// </summary>
    public static float GetLodDistanceScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.LodDistanceScale);
    public static void SetLodDistanceScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.LodDistanceScale, value);
    public static float GetMaxDrawDistance(Entity e) => ComponentAccess.GetFloat(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.MaxDrawDistance);
    public static void SetMaxDrawDistance(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.MaxDrawDistance, value);
    /// <summary>
    /// Mesh, material and skeleton are three independent ulong references under their own keys, so
    /// changing the mesh does not touch the skeleton or the skinning flag.
    /// </summary>
    public static ulong GetMesh(Entity e) => ComponentAccess.GetULong(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Mesh);
    public static void SetMesh(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Mesh, value);
    public static ulong GetMaterial(Entity e) => ComponentAccess.GetULong(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Material);
    public static void SetMaterial(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Material, value);
    public static ulong GetSkeleton(Entity e) => ComponentAccess.GetULong(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Skeleton);
    public static void SetSkeleton(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.Skeleton, value);
    /// <summary>
    /// Named Get rather than Is, but reads a bool under SkinningEnabled exactly as the other flags
    /// do.
    /// </summary>
    public static bool GetSkinningEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.SkinningEnabled);
    public static void SetSkinningEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, ScriptFields.MeshRenderer.SkinningEnabled, value);
}

/// <summary>
/// Wraps the Billboard component: visibility, facing mode, size and pivot vectors, a single
/// rotation angle, a material reference, an occlusion flag and a sort bias.
/// </summary>
public static class Billboard
{
    private const ComponentType Type = ComponentType.Billboard;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Billboard);
    public static bool IsVisible(Entity e) => ComponentAccess.GetBool(e, ComponentType.Billboard, ScriptFields.Billboard.Visible);
    public static void SetVisible(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Billboard, ScriptFields.Billboard.Visible, value);
    /// <summary>
    /// Facing mode uses the same uint-to-enum cast as the terrain brush mode, so an unnamed stored
    /// number reads back as an unnamed BillboardFacingMode value.
    /// </summary>
    public static BillboardFacingMode GetFacingMode(Entity e) => (BillboardFacingMode)ComponentAccess.GetUInt(e, ComponentType.Billboard, ScriptFields.Billboard.FacingMode);
    public static void SetFacingMode(Entity e, BillboardFacingMode value) => ComponentAccess.SetUInt(e, ComponentType.Billboard, ScriptFields.Billboard.FacingMode, (uint)value);
    /// <summary>
    /// Size is a full Vector3 rather than a 2D pair, and all three components are stored exactly as
    /// given.
    /// </summary>
    public static Vector3 GetSize(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Billboard, ScriptFields.Billboard.Size);
    public static void SetSize(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Billboard, ScriptFields.Billboard.Size, value);
    /// <summary>
    /// Pivot is likewise a Vector3 stored as given; nothing here limits its components to any
    /// range.
    /// </summary>
    public static Vector3 GetPivot(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Billboard, ScriptFields.Billboard.Pivot);
    public static void SetPivot(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Billboard, ScriptFields.Billboard.Pivot, value);
    /// <summary>
    /// Rotation is one float rather than a vector, held under the RotationDegrees key.
    /// </summary>
    public static float GetRotationDegrees(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Billboard, ScriptFields.Billboard.RotationDegrees);
    public static void SetRotationDegrees(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Billboard, ScriptFields.Billboard.RotationDegrees, value);
    public static ulong GetMaterial(Entity e) => ComponentAccess.GetULong(e, ComponentType.Billboard, ScriptFields.Billboard.Material);
    public static void SetMaterial(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Billboard, ScriptFields.Billboard.Material, value);
    /// <summary>
    /// This key belongs to the Billboard type, so it is separate from MeshRenderer's AllowOcclusion
    /// even though the ScriptFields members share a name.
    /// </summary>
    public static bool GetAllowOcclusion(Entity e) => ComponentAccess.GetBool(e, ComponentType.Billboard, ScriptFields.Billboard.AllowOcclusion);
    public static void SetAllowOcclusion(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Billboard, ScriptFields.Billboard.AllowOcclusion, value);
    /// <summary>
    /// Sort bias is a plain float, positive or negative, passed through without a range check.
    /// </summary>
    public static float GetSortBias(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Billboard, ScriptFields.Billboard.SortBias);
    public static void SetSortBias(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Billboard, ScriptFields.Billboard.SortBias, value);
}

/// <summary>
/// Wraps the Ragdoll component: enable and pose flags, a mode, blend settings, a read-only current
/// physics weight, a rig reference and a collision layer.
/// </summary>
public static class Ragdoll
{
    private const ComponentType Type = ComponentType.Ragdoll;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Ragdoll);
    /// <summary>
    /// Enabled and UsePhysicsPose are separate keys, so either flag can be on while the other is
    /// off.
    /// </summary>
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.Enabled, value);
    public static bool UsesPhysicsPose(Entity e) => ComponentAccess.GetBool(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.UsePhysicsPose);
    public static void SetUsePhysicsPose(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.UsePhysicsPose, value);
    /// <summary>
    /// Mode uses the same unchecked cast into RagdollMode as the other enum fields.
    /// </summary>
    public static RagdollMode GetMode(Entity e) => (RagdollMode)ComponentAccess.GetUInt(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.Mode);
    public static void SetMode(Entity e, RagdollMode mode) => ComponentAccess.SetUInt(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.Mode, (uint)mode);
    /// <summary>
    /// The blend weight is stored as given; nothing here clamps it to any range.
    /// </summary>
    public static float GetPhysicsBlendWeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.PhysicsBlendWeight);
    public static void SetPhysicsBlendWeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.PhysicsBlendWeight, value);
    public static float GetMotorStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.MotorStrength);
    public static void SetMotorStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.MotorStrength, value);
    /// <summary>
    /// The method name says Time but the key is BlendInSeconds; the blend-out pair below follows
    /// the same naming.
    /// </summary>
    public static float GetBlendInTime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.BlendInSeconds);
    public static void SetBlendInTime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.BlendInSeconds, value);
    public static float GetBlendOutTime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.BlendOutSeconds);
    public static void SetBlendOutTime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.BlendOutSeconds, value);
    /// <summary>
    /// Reads CurrentPhysicsWeight, a different key from PhysicsBlendWeight, and there is no setter
    /// for it here, so SetPhysicsBlendWeight is not a way to write this value.
    /// </summary>
    public static float GetPhysicsWeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.CurrentPhysicsWeight);
    /// <summary>
    /// The rig definition is an opaque ulong reference passed through unchanged.
    /// </summary>
    public static ulong GetRigDefinition(Entity e) => ComponentAccess.GetULong(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.RigDefinition);
    public static void SetRigDefinition(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.RigDefinition, value);
    /// <summary>
    /// The collision layer is a raw uint, not cast to any enum, so scripts handle it as a plain
    /// number.
    /// </summary>
    public static uint GetCollisionLayer(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.CollisionLayer);
    public static void SetCollisionLayer(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Ragdoll, ScriptFields.Ragdoll.CollisionLayer, value);
}

/// <summary>
/// Wraps the Camera component: a primary flag, vertical field of view and near and far clip
/// distances.
/// </summary>
public static class Camera
{
    private const ComponentType Type = ComponentType.Camera;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Camera);
    /// <summary>
    /// Only this entity's flag is written; nothing here clears Primary on any other camera, so
    /// several cameras can hold it at once.
    /// </summary>
    public static bool IsPrimary(Entity e) => ComponentAccess.GetBool(e, ComponentType.Camera, ScriptFields.Camera.Primary);
    public static void SetPrimary(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Camera, ScriptFields.Camera.Primary, value);
    /// <summary>
    /// The key is VerticalFovDegrees, so the value read or written is the one stored under that key
    /// even though the method name says only Fov.
    /// </summary>
    public static float GetFov(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Camera, ScriptFields.Camera.VerticalFovDegrees);
    public static void SetFov(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Camera, ScriptFields.Camera.VerticalFovDegrees, value);
    /// <summary>
    /// Near and far clips are written independently; nothing here keeps NearClip above zero or
    /// below FarClip.
    /// </summary>
    public static float GetNearClip(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Camera, ScriptFields.Camera.NearClip);
    public static void SetNearClip(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Camera, ScriptFields.Camera.NearClip, value);
    public static float GetFarClip(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Camera, ScriptFields.Camera.FarClip);
    public static void SetFarClip(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Camera, ScriptFields.Camera.FarClip, value);
}

/// <summary>
/// Wraps the CharacterController component, which mixes tuning values scripts can set, state they
/// can only read (ground flags, achieved velocity, timers), and request fields they write (move
/// direction, jump, crouch), along with visual-root transform and body-pushing settings.
/// </summary>
public static class CharacterController
{
    private const ComponentType Type = ComponentType.CharacterController;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.CharacterController);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.Enabled, value);
    /// <summary>
    /// IsGrounded and HasGroundContact read two separate keys, Grounded and GroundContact, and
    /// neither has a setter here, so scripts can observe them but not change them.
    /// </summary>
    public static bool IsGrounded(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.Grounded);
    public static bool HasGroundContact(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.GroundContact);
    /// <summary>
    /// The tuning value under GroundedGraceSeconds; its running countdown is read separately
    /// through GetGroundedGraceTimer.
    /// </summary>
    public static float GetGroundedGrace(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.GroundedGraceSeconds);
    public static void SetGroundedGrace(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.GroundedGraceSeconds, value);
    /// <summary>
    /// Read-only, and a different key from Velocity, which has both a getter and a setter further
    /// down.
    /// </summary>
    public static Vector3 GetAchievedVelocity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.AchievedVelocity);
    /// <summary>
    /// RotateWithMouse and RequireRightMouseForMouseLook are separate flags under this component,
    /// distinct from the FirstPersonCamera flags of similar name.
    /// </summary>
    public static bool IsRotateWithMouseEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.RotateWithMouse);
    public static void SetRotateWithMouse(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.RotateWithMouse, value);
    public static bool RequiresRightMouseLook(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.RequireRightMouseForMouseLook);
    public static void SetRequireRightMouseLook(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.RequireRightMouseForMouseLook, value);
    /// <summary>
    /// ScriptMotion is a flag of its own; writing a move direction below does not set it.
    /// </summary>
    public static bool IsScriptMotion(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.ScriptMotion);
    public static void SetScriptMotion(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.ScriptMotion, value);
    /// <summary>
    /// Write-only, with no getter for ScriptMoveDirection here; the vector is stored as given with
    /// no normalisation, so (2, 0, 0) stays (2, 0, 0) rather than becoming (1, 0, 0).
    /// </summary>
    public static void SetScriptMove(Entity e, Vector3 direction) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.ScriptMoveDirection, direction);
    /// <summary>
    /// JumpPending has both a getter and a setter, so a script can raise the flag and later read or
    /// clear it.
    /// </summary>
    public static bool IsJumpPending(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpPending);
    public static void SetJumpPending(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpPending, value);
    /// <summary>
    /// Height and Radius are independent floats; nothing here checks that the height can contain
    /// twice the radius or that either is positive.
    /// </summary>
    public static float GetHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Height);
    public static void SetHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Height, value);
    public static float GetRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Radius);
    public static void SetRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Radius, value);
    public static float GetWalkSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.WalkSpeed);
    public static void SetWalkSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.WalkSpeed, value);
    /// <summary>
    /// Run multiplier is stored as a plain float; nothing in this class applies it to WalkSpeed.
    /// </summary>
    public static float GetRunMultiplier(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.RunMultiplier);
    public static void SetRunMultiplier(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.RunMultiplier, value);
    public static float GetJumpSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpSpeed);
    public static void SetJumpSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpSpeed, value);
    public static float GetGravity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Gravity);
    public static void SetGravity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Gravity, value);
    /// <summary>
    /// The key is MaxSlopeAngleDegrees; the method name drops the unit.
    /// </summary>
    public static float GetMaxSlopeAngle(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.MaxSlopeAngleDegrees);
    public static void SetMaxSlopeAngle(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.MaxSlopeAngleDegrees, value);
    public static float GetGroundCheckDistance(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.GroundCheckDistance);
    public static void SetGroundCheckDistance(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.GroundCheckDistance, value);
    public static float GetMouseSensitivity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.MouseSensitivity);
    public static void SetMouseSensitivity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.MouseSensitivity, value);
    /// <summary>
    /// Tuning value under JumpImpulseDelaySeconds; coyote time and jump buffer below follow the
    /// same Seconds naming.
    /// </summary>
    public static float GetJumpImpulseDelay(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpImpulseDelaySeconds);
    public static void SetJumpImpulseDelay(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpImpulseDelaySeconds, value);
    public static float GetCoyoteTime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.CoyoteTimeSeconds);
    public static void SetCoyoteTime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.CoyoteTimeSeconds, value);
    public static float GetJumpBuffer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpBufferSeconds);
    public static void SetJumpBuffer(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpBufferSeconds, value);
    public static float GetAirControl(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.AirControl);
    public static void SetAirControl(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.AirControl, value);
    /// <summary>
    /// These three timers have no setters here, unlike the similarly named tuning values above, so
    /// scripts can only read their current values.
    /// </summary>
    public static float GetJumpDelayTimer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpDelayTimer);
    public static float GetJumpBufferTimer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.JumpBufferTimer);
    public static float GetGroundedGraceTimer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.GroundedGraceTimer);
    /// <summary>
    /// Visual-root position, rotation and scale are three separate Vector3 keys; setting one leaves
    /// the other two untouched.
    /// </summary>
    public static Vector3 GetVisualLocalPosition(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualLocalPosition);
    public static void SetVisualLocalPosition(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualLocalPosition, value);
    /// <summary>
    /// Rotation travels as three Vector3 components, not a Quaternion, so a
    /// System.Numerics.Quaternion must be converted before it can be passed here.
    /// </summary>
    public static Vector3 GetVisualLocalRotation(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualLocalRotation);
    public static void SetVisualLocalRotation(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualLocalRotation, value);
    public static Vector3 GetVisualLocalScale(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualLocalScale);
    public static void SetVisualLocalScale(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualLocalScale, value);
    /// <summary>
    /// Velocity can be written, unlike AchievedVelocity above, which is a separate key with no
    /// setter.
    /// </summary>
    public static Vector3 GetVelocity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.Velocity);
    public static void SetVelocity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, ScriptFields.CharacterController.Velocity, value);
    /// <summary>
    /// Reads an Entity through ComponentAccess.GetEntity rather than a number; SetVisualRoot below
    /// writes the same key.
    /// </summary>
    public static Entity GetVisualRoot(Entity e) => ComponentAccess.GetEntity(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualRoot);
    /// <summary>
    /// No search happens in this method: it is a plain read of the Entity stored under the
    /// FindPlayer key of this entity's controller, through the same GetEntity call as
    /// GetVisualRoot, and there is no setter for that key.
    /// </summary>
    public static Entity FindPlayer(Entity e) => ComponentAccess.GetEntity(e, ComponentType.CharacterController, ScriptFields.CharacterController.FindPlayer);
    public static void SetVisualRoot(Entity e, Entity visualRoot) => ComponentAccess.SetEntity(e, ComponentType.CharacterController, ScriptFields.CharacterController.VisualRoot, visualRoot);
    /// <summary>
    /// IsCrouched reads Crouched while SetCrouch writes CrouchRequested, so a read straight after
    /// SetCrouch(true) returns whatever Crouched holds, not the true just written, and the request
    /// itself has no getter.
    /// </summary>
    public static bool IsCrouched(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.Crouched);
    public static void SetCrouch(Entity e, bool crouch) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.CrouchRequested, crouch);
    /// <summary>
    /// Crouch height and standing height are separate keys; nothing here keeps CrouchHeight at or
    /// below Height.
    /// </summary>
    public static float GetCrouchHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.CrouchHeight);
    public static void SetCrouchHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.CrouchHeight, value);
    /// <summary>
    /// Step height is stored as given, with no check against Height.
    /// </summary>
    public static float GetMaxStepHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.MaxStepHeight);
    public static void SetMaxStepHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.MaxStepHeight, value);
    /// <summary>
    /// PushRigidBodies is one flag; the force, maximum mass, minimum closing speed and layer mask
    /// below are stored separately and keep their values whichever way it is set.
    /// </summary>
    public static bool GetPushRigidBodies(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushRigidBodies);
    public static void SetPushRigidBodies(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushRigidBodies, value);
    public static float GetPushForce(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushForce);
    public static void SetPushForce(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushForce, value);
    public static float GetPushMaxMass(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushMaxMass);
    public static void SetPushMaxMass(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushMaxMass, value);
    public static float GetPushMinClosingSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushMinClosingSpeed);
    public static void SetPushMinClosingSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushMinClosingSpeed, value);
    /// <summary>
    /// The mask is a raw uint; unlike Terrain's surface layer it is not cast to GameplayLayer, so
    /// scripts handle it as a plain number.
    /// </summary>
    public static uint GetPushGameplayLayerMask(Entity e) => ComponentAccess.GetUInt(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushGameplayLayerMask);
    public static void SetPushGameplayLayerMask(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.CharacterController, ScriptFields.CharacterController.PushGameplayLayerMask, value);
    /// <summary>
    /// SyncVisualTransform is a bool stored on its own; setting it does not write the visual
    /// position, rotation or scale keys above.
    /// </summary>
    public static bool GetSyncVisualTransform(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.SyncVisualTransform);
    public static void SetSyncVisualTransform(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, ScriptFields.CharacterController.SyncVisualTransform, value);
    /// <summary>
    /// Crouch speed multiplier is a plain float, applied nowhere in this class.
    /// </summary>
    public static float GetCrouchSpeedMultiplier(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.CrouchSpeedMultiplier);
    public static void SetCrouchSpeedMultiplier(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.CrouchSpeedMultiplier, value);
    /// <summary>
    /// Mass is stored as given; nothing here rejects zero or negative values.
    /// </summary>
    public static float GetMass(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Mass);
    public static void SetMass(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, ScriptFields.CharacterController.Mass, value);
    /// <summary>
    /// Collision layer is a raw uint, as in Ragdoll, not cast to any enum.
    /// </summary>
    public static uint GetCollisionLayer(Entity e) => ComponentAccess.GetUInt(e, ComponentType.CharacterController, ScriptFields.CharacterController.CollisionLayer);
    public static void SetCollisionLayer(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.CharacterController, ScriptFields.CharacterController.CollisionLayer, value);
}

/// <summary>
/// Wraps the FirstPersonCamera component: an enable flag, mouse sensitivity, eye height, pitch
/// limits and a right-mouse requirement.
/// </summary>
public static class FirstPersonCamera
{
    private const ComponentType Type = ComponentType.FirstPersonCamera;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.FirstPersonCamera);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.Enabled, value);
    /// <summary>
    /// This sensitivity belongs to FirstPersonCamera; CharacterController has its own
    /// MouseSensitivity key, and setting one here does not write the other.
    /// </summary>
    public static float GetMouseSensitivity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.MouseSensitivity);
    public static void SetMouseSensitivity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.MouseSensitivity, value);
    public static float GetEyeHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.EyeHeight);
    public static void SetEyeHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.EyeHeight, value);
    /// <summary>
    /// Min and max pitch use keys named with Degrees and are written independently, so nothing here
    /// stops MinPitch from being set above MaxPitch.
    /// </summary>
    public static float GetMinPitch(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.MinPitchDegrees);
    public static void SetMinPitch(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.MinPitchDegrees, value);
    public static float GetMaxPitch(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.MaxPitchDegrees);
    public static void SetMaxPitch(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.MaxPitchDegrees, value);
    /// <summary>
    /// RequireRightMouse is this component's own key, separate from CharacterController's
    /// RequireRightMouseForMouseLook.
    /// </summary>
    public static bool RequiresRightMouse(Entity e) => ComponentAccess.GetBool(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.RequireRightMouse);
    public static void SetRequireRightMouse(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.FirstPersonCamera, ScriptFields.FirstPersonCamera.RequireRightMouse, value);
}
