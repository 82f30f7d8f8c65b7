using System.Numerics;

namespace Velletor.EngineScripting;

public static class Terrain
{
    private const ComponentType Type = ComponentType.Terrain;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Terrain);
    public static float GetWidth(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, 980513731);
    public static void SetWidth(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, 980513731, value);
    public static float GetLength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, 2777450449);
    public static void SetLength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, 2777450449, value);
    public static float GetHeightScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, 1092871932);
    public static void SetHeightScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, 1092871932, value);
    public static uint GetResolutionX(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Terrain, 2461355481);
    public static void SetResolutionX(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, 2461355481, value);
    public static uint GetResolutionZ(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Terrain, 2427800243);
    public static void SetResolutionZ(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, 2427800243, value);
    public static TerrainBrushMode GetBrushMode(Entity e) => (TerrainBrushMode)ComponentAccess.GetUInt(e, ComponentType.Terrain, 549414144);
    public static void SetBrushMode(Entity e, TerrainBrushMode value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, 549414144, (uint)value);
    public static GameplayLayer GetSurfaceLayer(Entity e) => (GameplayLayer)ComponentAccess.GetUInt(e, ComponentType.Terrain, 3103284309);
    public static void SetSurfaceLayer(Entity e, GameplayLayer value) => ComponentAccess.SetUInt(e, ComponentType.Terrain, 3103284309, (uint)value);
    public static float GetBrushRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, 683087637);
    public static void SetBrushRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, 683087637, value);
    public static float GetBrushStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, 2141672402);
    public static void SetBrushStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, 2141672402, value);
    public static ulong GetMaterial(Entity e) => ComponentAccess.GetULong(e, ComponentType.Terrain, 315810276);
    public static void SetMaterial(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Terrain, 315810276, value);
    public static float GetFlattenHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Terrain, 793878290);
    public static void SetFlattenHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Terrain, 793878290, value);
}

public static class MeshRenderer
{
    private const ComponentType Type = ComponentType.MeshRenderer;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.MeshRenderer);
    public static bool IsVisible(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, 3088457802);
    public static void SetVisible(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, 3088457802, value);
    public static bool IsOccluder(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, 3391275779);
    public static void SetOccluder(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, 3391275779, value);
    public static bool AllowsOcclusion(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, 3277259150);
    public static void SetAllowOcclusion(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, 3277259150, value);
    public static bool IsLodEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, 2318728954);
    public static void SetLodEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, 2318728954, value);
    public static bool IsForceLodEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, 356243772);
    public static void SetForceLodEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, 356243772, value);
    public static uint GetForcedLodLevel(Entity e) => ComponentAccess.GetUInt(e, ComponentType.MeshRenderer, 516891254);
    public static void SetForcedLodLevel(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.MeshRenderer, 516891254, value);
    public static float GetLodDistanceScale(Entity e) => ComponentAccess.GetFloat(e, ComponentType.MeshRenderer, 2483002370);
    public static void SetLodDistanceScale(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.MeshRenderer, 2483002370, value);
    public static float GetMaxDrawDistance(Entity e) => ComponentAccess.GetFloat(e, ComponentType.MeshRenderer, 953032299);
    public static void SetMaxDrawDistance(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.MeshRenderer, 953032299, value);
    public static ulong GetMesh(Entity e) => ComponentAccess.GetULong(e, ComponentType.MeshRenderer, 3566505021);
    public static void SetMesh(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.MeshRenderer, 3566505021, value);
    public static ulong GetMaterial(Entity e) => ComponentAccess.GetULong(e, ComponentType.MeshRenderer, 2362884369);
    public static void SetMaterial(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.MeshRenderer, 2362884369, value);
    public static ulong GetSkeleton(Entity e) => ComponentAccess.GetULong(e, ComponentType.MeshRenderer, 1750318655);
    public static void SetSkeleton(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.MeshRenderer, 1750318655, value);
    public static bool GetSkinningEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.MeshRenderer, 1686080280);
    public static void SetSkinningEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.MeshRenderer, 1686080280, value);
}

public static class Billboard
{
    private const ComponentType Type = ComponentType.Billboard;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Billboard);
    public static bool IsVisible(Entity e) => ComponentAccess.GetBool(e, ComponentType.Billboard, 1100512795);
    public static void SetVisible(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Billboard, 1100512795, value);
    public static BillboardFacingMode GetFacingMode(Entity e) => (BillboardFacingMode)ComponentAccess.GetUInt(e, ComponentType.Billboard, 4278034326);
    public static void SetFacingMode(Entity e, BillboardFacingMode value) => ComponentAccess.SetUInt(e, ComponentType.Billboard, 4278034326, (uint)value);
    public static Vector3 GetSize(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Billboard, 3696459438);
    public static void SetSize(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Billboard, 3696459438, value);
    public static Vector3 GetPivot(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Billboard, 2757482653);
    public static void SetPivot(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Billboard, 2757482653, value);
    public static float GetRotationDegrees(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Billboard, 4132881762);
    public static void SetRotationDegrees(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Billboard, 4132881762, value);
    public static ulong GetMaterial(Entity e) => ComponentAccess.GetULong(e, ComponentType.Billboard, 14879086);
    public static void SetMaterial(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Billboard, 14879086, value);
    public static bool GetAllowOcclusion(Entity e) => ComponentAccess.GetBool(e, ComponentType.Billboard, 3913459737);
    public static void SetAllowOcclusion(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Billboard, 3913459737, value);
    public static float GetSortBias(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Billboard, 1786134982);
    public static void SetSortBias(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Billboard, 1786134982, value);
}

public static class Ragdoll
{
    private const ComponentType Type = ComponentType.Ragdoll;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Ragdoll);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Ragdoll, 4074404544);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Ragdoll, 4074404544, value);
    public static bool UsesPhysicsPose(Entity e) => ComponentAccess.GetBool(e, ComponentType.Ragdoll, 80634154);
    public static void SetUsePhysicsPose(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Ragdoll, 80634154, value);
    public static RagdollMode GetMode(Entity e) => (RagdollMode)ComponentAccess.GetUInt(e, ComponentType.Ragdoll, 833818628);
    public static void SetMode(Entity e, RagdollMode mode) => ComponentAccess.SetUInt(e, ComponentType.Ragdoll, 833818628, (uint)mode);
    public static float GetPhysicsBlendWeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, 880983175);
    public static void SetPhysicsBlendWeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, 880983175, value);
    public static float GetMotorStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, 1726820625);
    public static void SetMotorStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, 1726820625, value);
    public static float GetBlendInTime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, 2607151146);
    public static void SetBlendInTime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, 2607151146, value);
    public static float GetBlendOutTime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, 3205850859);
    public static void SetBlendOutTime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Ragdoll, 3205850859, value);
    public static float GetPhysicsWeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Ragdoll, 2660136017);
    public static ulong GetRigDefinition(Entity e) => ComponentAccess.GetULong(e, ComponentType.Ragdoll, 1031411918);
    public static void SetRigDefinition(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Ragdoll, 1031411918, value);
    public static uint GetCollisionLayer(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Ragdoll, 4206907102);
    public static void SetCollisionLayer(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Ragdoll, 4206907102, value);
}

public static class Camera
{
    private const ComponentType Type = ComponentType.Camera;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Camera);
    public static bool IsPrimary(Entity e) => ComponentAccess.GetBool(e, ComponentType.Camera, 3685237965);
    public static void SetPrimary(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Camera, 3685237965, value);
    public static float GetFov(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Camera, 2034578567);
    public static void SetFov(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Camera, 2034578567, value);
    public static float GetNearClip(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Camera, 3849456885);
    public static void SetNearClip(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Camera, 3849456885, value);
    public static float GetFarClip(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Camera, 1489211332);
    public static void SetFarClip(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Camera, 1489211332, value);
}

public static class CharacterController
{
    private const ComponentType Type = ComponentType.CharacterController;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.CharacterController);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 206918416);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 206918416, value);
    public static bool IsGrounded(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 3703543685);
    public static bool HasGroundContact(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 4053993992);
    public static float GetGroundedGrace(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 2031516320);
    public static void SetGroundedGrace(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 2031516320, value);
    public static Vector3 GetAchievedVelocity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, 4033345573);
    public static bool IsRotateWithMouseEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 2551491707);
    public static void SetRotateWithMouse(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 2551491707, value);
    public static bool RequiresRightMouseLook(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 2497724690);
    public static void SetRequireRightMouseLook(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 2497724690, value);
    public static bool IsScriptMotion(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 2534749686);
    public static void SetScriptMotion(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 2534749686, value);
    public static void SetScriptMove(Entity e, Vector3 direction) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, 1978225422, direction);
    public static bool IsJumpPending(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 1807677830);
    public static void SetJumpPending(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 1807677830, value);
    public static float GetHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3027233828);
    public static void SetHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3027233828, value);
    public static float GetRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 2638105545);
    public static void SetRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 2638105545, value);
    public static float GetWalkSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3195327337);
    public static void SetWalkSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3195327337, value);
    public static float GetRunMultiplier(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3629931507);
    public static void SetRunMultiplier(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3629931507, value);
    public static float GetJumpSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3337898770);
    public static void SetJumpSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3337898770, value);
    public static float GetGravity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 4055388467);
    public static void SetGravity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 4055388467, value);
    public static float GetMaxSlopeAngle(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 105391514);
    public static void SetMaxSlopeAngle(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 105391514, value);
    public static float GetGroundCheckDistance(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 991649255);
    public static void SetGroundCheckDistance(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 991649255, value);
    public static float GetMouseSensitivity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3802529445);
    public static void SetMouseSensitivity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3802529445, value);
    public static float GetJumpImpulseDelay(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3807497630);
    public static void SetJumpImpulseDelay(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3807497630, value);
    public static float GetCoyoteTime(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3783281908);
    public static void SetCoyoteTime(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3783281908, value);
    public static float GetJumpBuffer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3072431794);
    public static void SetJumpBuffer(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3072431794, value);
    public static float GetAirControl(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 1202043678);
    public static void SetAirControl(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 1202043678, value);
    public static float GetJumpDelayTimer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 1651134247);
    public static float GetJumpBufferTimer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 1979716778);
    public static float GetGroundedGraceTimer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 2713570000);
    public static Vector3 GetVisualLocalPosition(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, 1932560465);
    public static void SetVisualLocalPosition(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, 1932560465, value);
    public static Vector3 GetVisualLocalRotation(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, 1356947820);
    public static void SetVisualLocalRotation(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, 1356947820, value);
    public static Vector3 GetVisualLocalScale(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, 3975206020);
    public static void SetVisualLocalScale(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, 3975206020, value);
    public static Vector3 GetVelocity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.CharacterController, 1656100796);
    public static void SetVelocity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.CharacterController, 1656100796, value);
    public static Entity GetVisualRoot(Entity e) => ComponentAccess.GetEntity(e, ComponentType.CharacterController, 1751983883);
    public static Entity FindPlayer(Entity e) => ComponentAccess.GetEntity(e, ComponentType.CharacterController, 3811167613);
    public static void SetVisualRoot(Entity e, Entity visualRoot) => ComponentAccess.SetEntity(e, ComponentType.CharacterController, 1751983883, visualRoot);
    public static bool IsCrouched(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 4210169752);
    public static void SetCrouch(Entity e, bool crouch) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 3542430807, crouch);
    public static float GetCrouchHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 4150929830);
    public static void SetCrouchHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 4150929830, value);
    public static float GetMaxStepHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 2516434086);
    public static void SetMaxStepHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 2516434086, value);
    public static bool GetPushRigidBodies(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 1848575238);
    public static void SetPushRigidBodies(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 1848575238, value);
    public static float GetPushForce(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 505190810);
    public static void SetPushForce(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 505190810, value);
    public static float GetPushMaxMass(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 2261263019);
    public static void SetPushMaxMass(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 2261263019, value);
    public static float GetPushMinClosingSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 846481243);
    public static void SetPushMinClosingSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 846481243, value);
    public static uint GetPushGameplayLayerMask(Entity e) => ComponentAccess.GetUInt(e, ComponentType.CharacterController, 2821321468);
    public static void SetPushGameplayLayerMask(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.CharacterController, 2821321468, value);
    public static bool GetSyncVisualTransform(Entity e) => ComponentAccess.GetBool(e, ComponentType.CharacterController, 2317317292);
    public static void SetSyncVisualTransform(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.CharacterController, 2317317292, value);
    public static float GetCrouchSpeedMultiplier(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 3816417443);
    public static void SetCrouchSpeedMultiplier(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 3816417443, value);
    public static float GetMass(Entity e) => ComponentAccess.GetFloat(e, ComponentType.CharacterController, 1071297415);
    public static void SetMass(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.CharacterController, 1071297415, value);
    public static uint GetCollisionLayer(Entity e) => ComponentAccess.GetUInt(e, ComponentType.CharacterController, 368196462);
    public static void SetCollisionLayer(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.CharacterController, 368196462, value);
}

public static class FirstPersonCamera
{
    private const ComponentType Type = ComponentType.FirstPersonCamera;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.FirstPersonCamera);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.FirstPersonCamera, 2348378605);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.FirstPersonCamera, 2348378605, value);
    public static float GetMouseSensitivity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, 2311196666);
    public static void SetMouseSensitivity(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, 2311196666, value);
    public static float GetEyeHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, 969761902);
    public static void SetEyeHeight(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, 969761902, value);
    public static float GetMinPitch(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, 3008015919);
    public static void SetMinPitch(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, 3008015919, value);
    public static float GetMaxPitch(Entity e) => ComponentAccess.GetFloat(e, ComponentType.FirstPersonCamera, 1624282081);
    public static void SetMaxPitch(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.FirstPersonCamera, 1624282081, value);
    public static bool RequiresRightMouse(Entity e) => ComponentAccess.GetBool(e, ComponentType.FirstPersonCamera, 2513164482);
    public static void SetRequireRightMouse(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.FirstPersonCamera, 2513164482, value);
}
