/*
 * Exposes the directional, point and spot light components to scripts as static get/set pairs.
 * Each class holds one ComponentType constant. Every accessor forwards that constant and a field
 * id from the matching ScriptFields group to a typed ComponentAccess call (bool, float, uint or
 * Vector3), and passes values through unchanged. No state is kept here, so calls can come in any
 * order. Has reports whether the entity carries the component, but no accessor checks it first.
 * Point and spot lights share most fields; spot adds cone angles, and directional adds cascade
 * settings and a maximum shadow distance.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

// Hand-written mirror of Lighting.cs → mod.Rendering.Lighting.DirectionalLight.Component.
public static class DirectionalLight
{
    /// <summary>
    /// Every accessor in DirectionalLight passes this constant. Changing it would send all of them
    /// to a different component while they still use the DirectionalLight field ids.
    /// </summary>
    private const ComponentType Type = ComponentType.DirectionalLight;

    /// <summary>
    /// Asks ComponentAccess.Has with the component type alone; no field id is involved.
    /// </summary>
    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    /// <summary>
    /// Enabled is a separate bool field from CastsShadows, so switching the light off leaves its
    /// shadow setting as it was.
    /// </summary>
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.DirectionalLight.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.DirectionalLight.Enabled, value);

    public static bool CastsShadows(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.DirectionalLight.CastsShadows);
    public static void SetCastsShadows(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.DirectionalLight.CastsShadows, value);

    /// <summary>
    /// The getter is named ShowsCascadeDebug and the setter SetShowCascadeDebug, but both address
    /// the single ShowCascadeDebug field.
    /// </summary>
    public static bool ShowsCascadeDebug(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.DirectionalLight.ShowCascadeDebug);
    public static void SetShowCascadeDebug(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.DirectionalLight.ShowCascadeDebug, value);

    /// <summary>
    /// The color is a Vector3 handed over as given; nothing here clamps its components or rejects
    /// negative values.
    /// </summary>
    public static Vector3 GetColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.DirectionalLight.Color);
    public static void SetColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.DirectionalLight.Color, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.DirectionalLight.Intensity);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.DirectionalLight.Intensity, value);

    /// <summary>
    /// Depth, normal and slope bias are three separate float fields. Each setter writes only its
    /// own field and leaves the other two untouched.
    /// </summary>
    public static float GetShadowBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.DirectionalLight.ShadowBias);
    public static void SetShadowBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.DirectionalLight.ShadowBias, value);

    public static float GetShadowNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.DirectionalLight.ShadowNormalBias);
    public static void SetShadowNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.DirectionalLight.ShadowNormalBias, value);

    public static float GetShadowSlopeBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.DirectionalLight.ShadowSlopeBias);
    public static void SetShadowSlopeBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.DirectionalLight.ShadowSlopeBias, value);

    /// <summary>
    /// Shadow strength is written as given, with no range check in this method.
    /// </summary>
    public static float GetShadowStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.DirectionalLight.ShadowStrength);
    public static void SetShadowStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.DirectionalLight.ShadowStrength, value);

    /// <summary>
    /// Stored as given; nothing here ties this distance to the cascade count or the cascade lambda.
    /// </summary>
    public static float GetShadowMaxDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.DirectionalLight.ShadowMaxDistance);
    public static void SetShadowMaxDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.DirectionalLight.ShadowMaxDistance, value);

    /// <summary>
    /// The cascade lambda is a float passed through without any range check here.
    /// </summary>
    public static float GetShadowCascadeLambda(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.DirectionalLight.ShadowCascadeLambda);
    public static void SetShadowCascadeLambda(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.DirectionalLight.ShadowCascadeLambda, value);

    /// <summary>
    /// The PCF radius, resolution and cascade count are uint fields, so the signatures already rule
    /// out negative values. Zero is not rejected here.
    /// </summary>
    public static uint GetShadowPcfRadius(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.DirectionalLight.ShadowPcfRadius);
    public static void SetShadowPcfRadius(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.DirectionalLight.ShadowPcfRadius, value);

    /// <summary>
    /// The resolution is written as given; this setter does not round it or limit it.
    /// </summary>
    public static uint GetShadowResolution(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.DirectionalLight.ShadowResolution);
    public static void SetShadowResolution(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.DirectionalLight.ShadowResolution, value);

    /// <summary>
    /// This setter applies no upper or lower bound to the cascade count.
    /// </summary>
    public static uint GetShadowCascadeCount(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.DirectionalLight.ShadowCascadeCount);
    public static void SetShadowCascadeCount(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.DirectionalLight.ShadowCascadeCount, value);
}

// Hand-written mirror → mod.Rendering.Lighting.PointLight.Component.
public static class PointLight
{
    /// <summary>
    /// Same pattern as DirectionalLight, but every field id comes from ScriptFields.PointLight.
    /// </summary>
    private const ComponentType Type = ComponentType.PointLight;

    /// <summary>
    /// Presence test only. The accessors below do not call it, so callers that need the check must
    /// make it themselves.
    /// </summary>
    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.PointLight.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.PointLight.Enabled, value);

    /// <summary>
    /// CastsShadows is independent of Enabled; each flag is written by its own call.
    /// </summary>
    public static bool CastsShadows(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.PointLight.CastsShadows);
    public static void SetCastsShadows(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.PointLight.CastsShadows, value);

    /// <summary>
    /// The color is forwarded as a Vector3 with no clamping or normalising.
    /// </summary>
    public static Vector3 GetColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.PointLight.Color);
    public static void SetColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.PointLight.Color, value);

    /// <summary>
    /// Intensity is written as given; negative or zero values are not rejected here.
    /// </summary>
    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.Intensity);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.Intensity, value);

    /// <summary>
    /// Range is a plain float field. Nothing here checks that it is positive or that it agrees with
    /// ShadowFarPlane.
    /// </summary>
    public static float GetRange(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.Range);
    public static void SetRange(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.Range, value);

    public static float GetShadowBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.ShadowBias);
    public static void SetShadowBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.ShadowBias, value);

    public static float GetShadowNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.ShadowNormalBias);
    public static void SetShadowNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.ShadowNormalBias, value);

    public static float GetShadowSlopeBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.ShadowSlopeBias);
    public static void SetShadowSlopeBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.ShadowSlopeBias, value);

    public static float GetShadowStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.ShadowStrength);
    public static void SetShadowStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.ShadowStrength, value);

    /// <summary>
    /// Near and far planes are separate fields written by separate calls, so nothing here keeps
    /// near below far.
    /// </summary>
    public static float GetShadowNearPlane(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.ShadowNearPlane);
    public static void SetShadowNearPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.ShadowNearPlane, value);

    public static float GetShadowFarPlane(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.PointLight.ShadowFarPlane);
    public static void SetShadowFarPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.PointLight.ShadowFarPlane, value);

    /// <summary>
    /// The PCF radius is a uint, so negative radii cannot be passed; no upper limit is applied.
    /// </summary>
    public static uint GetShadowPcfRadius(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.PointLight.ShadowPcfRadius);
    public static void SetShadowPcfRadius(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.PointLight.ShadowPcfRadius, value);

    public static uint GetShadowResolution(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.PointLight.ShadowResolution);
    public static void SetShadowResolution(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.PointLight.ShadowResolution, value);

    /// <summary>
    /// Unlike the other bool accessors, this getter uses a Get prefix rather than Is; it reads the
    /// InverseSquareFalloff field.
    /// </summary>
    public static bool GetInverseSquareFalloff(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.PointLight.InverseSquareFalloff);
    public static void SetInverseSquareFalloff(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.PointLight.InverseSquareFalloff, value);
}

// Hand-written mirror → mod.Rendering.Lighting.SpotLight.Component.
public static class SpotLight
{
    /// <summary>
    /// SpotLight has the same fields as PointLight plus the inner and outer cone angles, all keyed
    /// through ScriptFields.SpotLight.
    /// </summary>
    private const ComponentType Type = ComponentType.SpotLight;

    /// <summary>
    /// Presence test only; no accessor in this class calls it before reading or writing.
    /// </summary>
    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.SpotLight.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.SpotLight.Enabled, value);

    public static bool CastsShadows(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.SpotLight.CastsShadows);
    public static void SetCastsShadows(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.SpotLight.CastsShadows, value);

    /// <summary>
    /// The Vector3 color is passed through unchanged.
    /// </summary>
    public static Vector3 GetColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.SpotLight.Color);
    public static void SetColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.SpotLight.Color, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.Intensity);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.Intensity, value);

    /// <summary>
    /// Range is a float stored as given, with no check against the shadow far plane.
    /// </summary>
    public static float GetRange(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.Range);
    public static void SetRange(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.Range, value);

    /// <summary>
    /// GetInnerAngle and SetInnerAngle drop the unit from their names but target the
    /// InnerAngleDegrees field. The value is stored with no conversion, so callers work in that
    /// field's unit.
    /// </summary>
    public static float GetInnerAngle(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.InnerAngleDegrees);
    public static void SetInnerAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.InnerAngleDegrees, value);

    /// <summary>
    /// The outer angle is its own field. These calls do not keep it at or above the inner angle.
    /// </summary>
    public static float GetOuterAngle(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.OuterAngleDegrees);
    public static void SetOuterAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.OuterAngleDegrees, value);

    public static float GetShadowBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.ShadowBias);
    public static void SetShadowBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.ShadowBias, value);

    public static float GetShadowNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.ShadowNormalBias);
    public static void SetShadowNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.ShadowNormalBias, value);

    public static float GetShadowSlopeBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.ShadowSlopeBias);
    public static void SetShadowSlopeBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.ShadowSlopeBias, value);

    /// <summary>
    /// Shadow strength is forwarded unchanged, with no clamp.
    /// </summary>
    public static float GetShadowStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.ShadowStrength);
    public static void SetShadowStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.ShadowStrength, value);

    /// <summary>
    /// As with PointLight, near and far planes are written separately and nothing here orders them.
    /// </summary>
    public static float GetShadowNearPlane(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.ShadowNearPlane);
    public static void SetShadowNearPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.ShadowNearPlane, value);

    public static float GetShadowFarPlane(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.SpotLight.ShadowFarPlane);
    public static void SetShadowFarPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.SpotLight.ShadowFarPlane, value);

    /// <summary>
    /// A uint radius, written as given.
    /// </summary>
    public static uint GetShadowPcfRadius(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.SpotLight.ShadowPcfRadius);
    public static void SetShadowPcfRadius(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.SpotLight.ShadowPcfRadius, value);

    public static uint GetShadowResolution(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.SpotLight.ShadowResolution);
    public static void SetShadowResolution(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.SpotLight.ShadowResolution, value);

    /// <summary>
    /// Same Get-prefixed bool accessor pair as PointLight, reading and writing
    /// ScriptFields.SpotLight.InverseSquareFalloff.
    /// </summary>
    public static bool GetInverseSquareFalloff(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.SpotLight.InverseSquareFalloff);
    public static void SetInverseSquareFalloff(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.SpotLight.InverseSquareFalloff, value);
}
