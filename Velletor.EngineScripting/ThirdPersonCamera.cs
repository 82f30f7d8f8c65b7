/*
 * Exposes the third-person camera component to scripts as static get/set pairs over
 * ComponentAccess. Each pair passes the ThirdPersonCamera component type and a
 * ScriptFields.ThirdPersonCamera field id. Besides float and bool settings, two fields hold entity
 * references, read and written through GetEntity and SetEntity. Each call touches one field, so
 * related values such as pitch and its limits, or the two aim distances, are only as consistent as
 * the calling script keeps them.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

// Hand-written mirror of ThirdPersonCamera.cs → mod.Camera.ThirdPersonCamera.Component.
public static class ThirdPersonCamera
{
    /// <summary>
    /// Every accessor below passes this constant with its field id.
    /// </summary>
    private const ComponentType Type = ComponentType.ThirdPersonCamera;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ThirdPersonCamera.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ThirdPersonCamera.Enabled, value);

    /// <summary>
    /// Target is an entity-valued field. SetTarget stores the given entity without checking that it
    /// is alive or that it differs from the camera entity.
    /// </summary>
    public static Entity GetTarget(Entity e) => ComponentAccess.GetEntity(e, Type, ScriptFields.ThirdPersonCamera.Target);
    public static void SetTarget(Entity e, Entity target) => ComponentAccess.SetEntity(e, Type, ScriptFields.ThirdPersonCamera.Target, target);

    /// <summary>
    /// Distance and height are independent floats; neither setter clamps its value.
    /// </summary>
    public static float GetDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.Distance);
    public static void SetDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.Distance, value);

    public static float GetHeight(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.Height);
    public static void SetHeight(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.Height, value);

    /// <summary>
    /// Mouse sensitivity is written as given; zero or negative values are not rejected here.
    /// </summary>
    public static float GetMouseSensitivity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.MouseSensitivity);
    public static void SetMouseSensitivity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.MouseSensitivity, value);

    /// <summary>
    /// The collision radius is a float stored as given.
    /// </summary>
    public static float GetCollisionRadius(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.CollisionRadius);
    public static void SetCollisionRadius(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.CollisionRadius, value);

    /// <summary>
    /// Pitch goes to the PitchDegrees field as given. With MinPitch -30 and MaxPitch 60,
    /// SetPitch(120) still stores 120, because this setter does not clamp to the limits.
    /// </summary>
    public static float GetPitch(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.PitchDegrees);
    public static void SetPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.PitchDegrees, value);

    /// <summary>
    /// Min and max pitch are separate fields; setting min above max is not rejected here.
    /// </summary>
    public static float GetMinPitch(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.MinPitchDegrees);
    public static void SetMinPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.MinPitchDegrees, value);

    public static float GetMaxPitch(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.MaxPitchDegrees);
    public static void SetMaxPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.MaxPitchDegrees, value);

    /// <summary>
    /// The shoulder offset is a single float written unchanged.
    /// </summary>
    public static float GetShoulderOffset(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.ShoulderOffset);
    public static void SetShoulderOffset(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.ShoulderOffset, value);

    /// <summary>
    /// IsCrosshairShown and SetCrosshairShown both address the ShowCrosshair field.
    /// </summary>
    public static bool IsCrosshairShown(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ThirdPersonCamera.ShowCrosshair);
    public static void SetCrosshairShown(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ThirdPersonCamera.ShowCrosshair, value);

    /// <summary>
    /// The X and Y offsets go to the CrosshairOffsetPixelsX and CrosshairOffsetPixelsY fields
    /// without conversion, so callers pass values in those fields' unit.
    /// </summary>
    public static float GetCrosshairOffsetX(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairOffsetPixelsX);
    public static void SetCrosshairOffsetX(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairOffsetPixelsX, value);

    public static float GetCrosshairOffsetY(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairOffsetPixelsY);
    public static void SetCrosshairOffsetY(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairOffsetPixelsY, value);

    /// <summary>
    /// RequiresRightMouse and SetRequireRightMouse both address the RequireRightMouse field.
    /// </summary>
    public static bool RequiresRightMouse(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ThirdPersonCamera.RequireRightMouse);
    public static void SetRequireRightMouse(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ThirdPersonCamera.RequireRightMouse, value);

    // Aim raycast.

    public static bool GetDriveAimTarget(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ThirdPersonCamera.DriveAimTarget);
    /// <summary>
    /// Setting DriveAimTarget only writes the flag; this class performs no raycast itself.
    /// </summary>
    public static void SetDriveAimTarget(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ThirdPersonCamera.DriveAimTarget, value);

    /// <summary>
    /// AimTarget is a second entity-valued field, separate from Target; writing one leaves the
    /// other unchanged.
    /// </summary>
    public static Entity GetAimTarget(Entity e) => ComponentAccess.GetEntity(e, Type, ScriptFields.ThirdPersonCamera.AimTarget);
    public static void SetAimTarget(Entity e, Entity value) => ComponentAccess.SetEntity(e, Type, ScriptFields.ThirdPersonCamera.AimTarget, value);

    /// <summary>
    /// The default and maximum aim distances are separate fields; nothing here keeps the default at
    /// or below the maximum.
    /// </summary>
    public static float GetAimDefaultDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.AimDefaultDistance);
    public static void SetAimDefaultDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.AimDefaultDistance, value);

    public static float GetAimMaxDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.AimMaxDistance);
    public static void SetAimMaxDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.AimMaxDistance, value);

    /// <summary>
    /// A plain bool, written as given; it does not change any other aim field.
    /// </summary>
    public static bool GetAimUsePhysicsRaycast(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ThirdPersonCamera.AimUsePhysicsRaycast);
    public static void SetAimUsePhysicsRaycast(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ThirdPersonCamera.AimUsePhysicsRaycast, value);

    public static bool GetAimRotateTargetToCamera(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ThirdPersonCamera.AimRotateTargetToCamera);
    public static void SetAimRotateTargetToCamera(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ThirdPersonCamera.AimRotateTargetToCamera, value);

    /// <summary>
    /// Gap, length and thickness are independent floats, each written by its own call with no
    /// clamping.
    /// </summary>
    public static float GetCrosshairGap(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairGap);
    public static void SetCrosshairGap(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairGap, value);

    public static float GetCrosshairLength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairLength);
    public static void SetCrosshairLength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairLength, value);

    public static float GetCrosshairThickness(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairThickness);
    public static void SetCrosshairThickness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ThirdPersonCamera.CrosshairThickness, value);
}
