using System.Numerics;

namespace Velletor.EngineScripting;

// Hand-written mirror of Lighting.cs → mod.Rendering.Lighting.DirectionalLight.Component.
public static class DirectionalLight
{
    private const ComponentType Type = ComponentType.DirectionalLight;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 4047225699u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 4047225699u, value);

    public static bool CastsShadows(Entity e) => ComponentAccess.GetBool(e, Type, 3284097283u);
    public static void SetCastsShadows(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3284097283u, value);

    public static bool ShowsCascadeDebug(Entity e) => ComponentAccess.GetBool(e, Type, 3330166738u);
    public static void SetShowCascadeDebug(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3330166738u, value);

    public static Vector3 GetColor(Entity e) => ComponentAccess.GetVector3(e, Type, 85718425u);
    public static void SetColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 85718425u, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 2612121223u);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2612121223u, value);

    public static float GetShadowBias(Entity e) => ComponentAccess.GetFloat(e, Type, 2698388283u);
    public static void SetShadowBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2698388283u, value);

    public static float GetShadowNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, 3221383076u);
    public static void SetShadowNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3221383076u, value);

    public static float GetShadowSlopeBias(Entity e) => ComponentAccess.GetFloat(e, Type, 2850334232u);
    public static void SetShadowSlopeBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2850334232u, value);

    public static float GetShadowStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 3021107647u);
    public static void SetShadowStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3021107647u, value);

    public static float GetShadowMaxDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 3293523555u);
    public static void SetShadowMaxDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3293523555u, value);

    public static float GetShadowCascadeLambda(Entity e) => ComponentAccess.GetFloat(e, Type, 3186001171u);
    public static void SetShadowCascadeLambda(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3186001171u, value);

    public static uint GetShadowPcfRadius(Entity e) => ComponentAccess.GetUInt(e, Type, 1003710973u);
    public static void SetShadowPcfRadius(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 1003710973u, value);

    public static uint GetShadowResolution(Entity e) => ComponentAccess.GetUInt(e, Type, 2090578884u);
    public static void SetShadowResolution(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 2090578884u, value);

    public static uint GetShadowCascadeCount(Entity e) => ComponentAccess.GetUInt(e, Type, 2557260519u);
    public static void SetShadowCascadeCount(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 2557260519u, value);
}

// Hand-written mirror → mod.Rendering.Lighting.PointLight.Component.
public static class PointLight
{
    private const ComponentType Type = ComponentType.PointLight;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 3029401689u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3029401689u, value);

    public static bool CastsShadows(Entity e) => ComponentAccess.GetBool(e, Type, 218374273u);
    public static void SetCastsShadows(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 218374273u, value);

    public static Vector3 GetColor(Entity e) => ComponentAccess.GetVector3(e, Type, 3597914271u);
    public static void SetColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 3597914271u, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 2706505u);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2706505u, value);

    public static float GetRange(Entity e) => ComponentAccess.GetFloat(e, Type, 627740221u);
    public static void SetRange(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 627740221u, value);

    public static float GetShadowBias(Entity e) => ComponentAccess.GetFloat(e, Type, 1191516321u);
    public static void SetShadowBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1191516321u, value);

    public static float GetShadowNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, 1280794038u);
    public static void SetShadowNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1280794038u, value);

    public static float GetShadowSlopeBias(Entity e) => ComponentAccess.GetFloat(e, Type, 2947091586u);
    public static void SetShadowSlopeBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2947091586u, value);

    public static float GetShadowStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 2635201877u);
    public static void SetShadowStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2635201877u, value);

    public static float GetShadowNearPlane(Entity e) => ComponentAccess.GetFloat(e, Type, 1406781904u);
    public static void SetShadowNearPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1406781904u, value);

    public static float GetShadowFarPlane(Entity e) => ComponentAccess.GetFloat(e, Type, 3670642157u);
    public static void SetShadowFarPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3670642157u, value);

    public static uint GetShadowPcfRadius(Entity e) => ComponentAccess.GetUInt(e, Type, 902248151u);
    public static void SetShadowPcfRadius(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 902248151u, value);

    public static uint GetShadowResolution(Entity e) => ComponentAccess.GetUInt(e, Type, 454581014u);
    public static void SetShadowResolution(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 454581014u, value);

    public static bool GetInverseSquareFalloff(Entity e) => ComponentAccess.GetBool(e, Type, 1267418919u);
    public static void SetInverseSquareFalloff(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1267418919u, value);
}

// Hand-written mirror → mod.Rendering.Lighting.SpotLight.Component.
public static class SpotLight
{
    private const ComponentType Type = ComponentType.SpotLight;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 2232364741u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2232364741u, value);

    public static bool CastsShadows(Entity e) => ComponentAccess.GetBool(e, Type, 641432925u);
    public static void SetCastsShadows(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 641432925u, value);

    public static Vector3 GetColor(Entity e) => ComponentAccess.GetVector3(e, Type, 364369515u);
    public static void SetColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 364369515u, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 3183030357u);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3183030357u, value);

    public static float GetRange(Entity e) => ComponentAccess.GetFloat(e, Type, 3133078697u);
    public static void SetRange(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3133078697u, value);

    public static float GetInnerAngle(Entity e) => ComponentAccess.GetFloat(e, Type, 2683450128u);
    public static void SetInnerAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2683450128u, value);

    public static float GetOuterAngle(Entity e) => ComponentAccess.GetFloat(e, Type, 4126635903u);
    public static void SetOuterAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 4126635903u, value);

    public static float GetShadowBias(Entity e) => ComponentAccess.GetFloat(e, Type, 3492853349u);
    public static void SetShadowBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3492853349u, value);

    public static float GetShadowNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, 1352485962u);
    public static void SetShadowNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1352485962u, value);

    public static float GetShadowSlopeBias(Entity e) => ComponentAccess.GetFloat(e, Type, 1280825542u);
    public static void SetShadowSlopeBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1280825542u, value);

    public static float GetShadowStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 277209633u);
    public static void SetShadowStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 277209633u, value);

    public static float GetShadowNearPlane(Entity e) => ComponentAccess.GetFloat(e, Type, 2799268564u);
    public static void SetShadowNearPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2799268564u, value);

    public static float GetShadowFarPlane(Entity e) => ComponentAccess.GetFloat(e, Type, 512931409u);
    public static void SetShadowFarPlane(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 512931409u, value);

    public static uint GetShadowPcfRadius(Entity e) => ComponentAccess.GetUInt(e, Type, 3480551291u);
    public static void SetShadowPcfRadius(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 3480551291u, value);

    public static uint GetShadowResolution(Entity e) => ComponentAccess.GetUInt(e, Type, 2574158530u);
    public static void SetShadowResolution(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 2574158530u, value);

    public static bool GetInverseSquareFalloff(Entity e) => ComponentAccess.GetBool(e, Type, 1328462611u);
    public static void SetInverseSquareFalloff(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1328462611u, value);
}
