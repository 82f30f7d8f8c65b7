using System.Numerics;

namespace Velletor.EngineScripting;

public static partial class Cloth
{
    const ComponentType Type = ComponentType.Cloth;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.Cloth);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 2054977769u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 2054977769u, value);
    public static bool IsPaused(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 1373575866u);
    public static void SetPaused(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 1373575866u, value);
    public static void Reset(Entity e) => ComponentAccess.SetBool(e, ComponentType.Cloth, 1118036761u, true);
    public static bool IsDebugDrawEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 2888989869u);
    public static void SetDebugDraw(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 2888989869u, value);
    public static bool FollowsSkinning(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 42671566u);
    public static void SetFollowSkinning(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 42671566u, value);
    public static bool IsSelfCollisionEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 1648226143u);
    public static void SetSelfCollisionEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 1648226143u, value);
    public static bool IsPinPaintingEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 4103756501u);
    public static void SetPinPaintingEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 4103756501u, value);
    public static bool UsesWorldGravity(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 3377421370u);
    public static void SetUseWorldGravity(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 3377421370u, value);
    public static bool IsCollisionEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 2460977408u);
    public static void SetCollisionEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 2460977408u, value);
    public static bool CollidesWithOwnerHierarchy(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 1615112063u);
    public static void SetCollideWithOwnerHierarchy(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 1615112063u, value);
    public static float GetPinPaintRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 401726659u);
    public static void SetPinPaintRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 401726659u, value);
    public static float GetPinPaintStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 2185316320u);
    public static void SetPinPaintStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 2185316320u, value);
    public static float GetWindStrength(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 1418627038u);
    public static void SetWindStrength(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 1418627038u, value);
    public static float GetDamping(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 813262857u);
    public static void SetDamping(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 813262857u, value);
    public static float GetAnimatedMotionTransfer(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 1485668185u);
    public static void SetAnimatedMotionTransfer(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 1485668185u, value);
    public static float GetStretchStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 2436770511u);
    public static void SetStretchStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 2436770511u, value);
    public static float GetShearStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 937305499u);
    public static void SetShearStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 937305499u, value);
    public static float GetBendStiffness(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 1436617735u);
    public static void SetBendStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 1436617735u, value);
    public static float GetParticleRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.Cloth, 805361201u);
    public static void SetParticleRadius(Entity e, float value) => ComponentAccess.SetFloat(e, ComponentType.Cloth, 805361201u, value);
    public static uint GetSolverIterations(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Cloth, 75120886u);
    public static void SetSolverIterations(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, 75120886u, value);
    public static uint GetSubsteps(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Cloth, 388501944u);
    public static void SetSubsteps(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, 388501944u, value);
    public static uint GetCollisionMask(Entity e) => ComponentAccess.GetUInt(e, ComponentType.Cloth, 2860882031u);
    public static void SetCollisionMask(Entity e, uint value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, 2860882031u, value);
    public static ClothPinMode GetPinMode(Entity e) => (ClothPinMode)ComponentAccess.GetUInt(e, ComponentType.Cloth, 3106673171u);
    public static void SetPinMode(Entity e, ClothPinMode value) => ComponentAccess.SetUInt(e, ComponentType.Cloth, 3106673171u, (uint)value);
    public static Vector3 GetGravity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Cloth, 1970556241u);
    public static void SetGravity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Cloth, 1970556241u, value);
    public static Vector3 GetWindDirection(Entity e) => ComponentAccess.GetVector3(e, ComponentType.Cloth, 2953038996u);
    public static void SetWindDirection(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.Cloth, 2953038996u, value);
    public static ulong GetSourceMesh(Entity e) => ComponentAccess.GetULong(e, ComponentType.Cloth, 2690167300u);
    public static void SetSourceMesh(Entity e, ulong value) => ComponentAccess.SetULong(e, ComponentType.Cloth, 2690167300u, value);
    public static ulong GetRuntimeMesh(Entity e) => ComponentAccess.GetULong(e, ComponentType.Cloth, 3057988593u);
    public static bool GetShowParticles(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 2664105808u);
    public static void SetShowParticles(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 2664105808u, value);
    public static bool GetShowConstraints(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 3284941575u);
    public static void SetShowConstraints(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 3284941575u, value);
    public static bool GetShowPinned(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 2450619739u);
    public static void SetShowPinned(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 2450619739u, value);
    public static bool GetShowColliders(Entity e) => ComponentAccess.GetBool(e, ComponentType.Cloth, 3753009814u);
    public static void SetShowColliders(Entity e, bool value) => ComponentAccess.SetBool(e, ComponentType.Cloth, 3753009814u, value);
}

public static partial class Cloth
{
    public static void SetSourceMesh(Entity e, AssetRef<MeshAsset> value)
    {
        SetSourceMesh(e, AssetHandles.ToHandle(value));
    }
}
