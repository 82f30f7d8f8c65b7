using System.Numerics;

namespace Velletor.EngineScripting;

// Hand-written mirror of ThirdPersonCamera.cs → mod.Camera.ThirdPersonCamera.Component.
public static class ThirdPersonCamera
{
    private const ComponentType Type = ComponentType.ThirdPersonCamera;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 2464600716u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2464600716u, value);

    public static Entity GetTarget(Entity e) => ComponentAccess.GetEntity(e, Type, 1024813946u);
    public static void SetTarget(Entity e, Entity target) => ComponentAccess.SetEntity(e, Type, 1024813946u, target);

    public static float GetDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 1208593840u);
    public static void SetDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1208593840u, value);

    public static float GetHeight(Entity e) => ComponentAccess.GetFloat(e, Type, 1893543976u);
    public static void SetHeight(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1893543976u, value);

    public static float GetMouseSensitivity(Entity e) => ComponentAccess.GetFloat(e, Type, 1618427561u);
    public static void SetMouseSensitivity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1618427561u, value);

    public static float GetCollisionRadius(Entity e) => ComponentAccess.GetFloat(e, Type, 160169239u);
    public static void SetCollisionRadius(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 160169239u, value);

    public static float GetPitch(Entity e) => ComponentAccess.GetFloat(e, Type, 830556388u);
    public static void SetPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 830556388u, value);

    public static float GetMinPitch(Entity e) => ComponentAccess.GetFloat(e, Type, 2269851782u);
    public static void SetMinPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2269851782u, value);

    public static float GetMaxPitch(Entity e) => ComponentAccess.GetFloat(e, Type, 1055635084u);
    public static void SetMaxPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1055635084u, value);

    public static float GetShoulderOffset(Entity e) => ComponentAccess.GetFloat(e, Type, 3192409904u);
    public static void SetShoulderOffset(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3192409904u, value);

    public static bool IsCrosshairShown(Entity e) => ComponentAccess.GetBool(e, Type, 2922699874u);
    public static void SetCrosshairShown(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2922699874u, value);

    public static float GetCrosshairOffsetX(Entity e) => ComponentAccess.GetFloat(e, Type, 3826125373u);
    public static void SetCrosshairOffsetX(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3826125373u, value);

    public static float GetCrosshairOffsetY(Entity e) => ComponentAccess.GetFloat(e, Type, 3809347754u);
    public static void SetCrosshairOffsetY(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3809347754u, value);

    public static bool RequiresRightMouse(Entity e) => ComponentAccess.GetBool(e, Type, 1584207067u);
    public static void SetRequireRightMouse(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1584207067u, value);

    // Aim raycast.

    public static bool GetDriveAimTarget(Entity e) => ComponentAccess.GetBool(e, Type, 2794959503u);
    public static void SetDriveAimTarget(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2794959503u, value);

    public static Entity GetAimTarget(Entity e) => ComponentAccess.GetEntity(e, Type, 2933802813u);
    public static void SetAimTarget(Entity e, Entity value) => ComponentAccess.SetEntity(e, Type, 2933802813u, value);

    public static float GetAimDefaultDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 1558036870u);
    public static void SetAimDefaultDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1558036870u, value);

    public static float GetAimMaxDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 1370245865u);
    public static void SetAimMaxDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1370245865u, value);

    public static bool GetAimUsePhysicsRaycast(Entity e) => ComponentAccess.GetBool(e, Type, 451894439u);
    public static void SetAimUsePhysicsRaycast(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 451894439u, value);

    public static bool GetAimRotateTargetToCamera(Entity e) => ComponentAccess.GetBool(e, Type, 1226646716u);
    public static void SetAimRotateTargetToCamera(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1226646716u, value);

    public static float GetCrosshairGap(Entity e) => ComponentAccess.GetFloat(e, Type, 3917059603u);
    public static void SetCrosshairGap(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3917059603u, value);

    public static float GetCrosshairLength(Entity e) => ComponentAccess.GetFloat(e, Type, 2102001617u);
    public static void SetCrosshairLength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2102001617u, value);

    public static float GetCrosshairThickness(Entity e) => ComponentAccess.GetFloat(e, Type, 3143618617u);
    public static void SetCrosshairThickness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3143618617u, value);
}
