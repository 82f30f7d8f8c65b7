using System.Numerics;

namespace Velletor.EngineScripting;

// Hand-written mirrors of the probe components → mod.Rendering.ReflectionProbes.*.Component.
public static class ReflectionProbe
{
    private const ComponentType Type = ComponentType.ReflectionProbe;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 3678271562u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3678271562u, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 1192262550u);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1192262550u, value);

    public static bool IsBakeRequested(Entity e) => ComponentAccess.GetBool(e, Type, 1900878452u);
    public static void SetBakeRequested(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1900878452u, value);

    public static Vector3 GetBoxExtents(Entity e) => ComponentAccess.GetVector3(e, Type, 2443039811u);
    public static void SetBoxExtents(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 2443039811u, value);

    public static Vector3 GetBoxOffset(Entity e) => ComponentAccess.GetVector3(e, Type, 780557305u);
    public static void SetBoxOffset(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 780557305u, value);

    public static float GetBlendDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 735549671u);
    public static void SetBlendDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 735549671u, value);

    public static int GetPriority(Entity e) => (int)ComponentAccess.GetUInt(e, Type, 1254421829u);
    public static void SetPriority(Entity e, int value) => ComponentAccess.SetUInt(e, Type, 1254421829u, (uint)value);

    public static bool GetParallaxCorrection(Entity e) => ComponentAccess.GetBool(e, Type, 2979235802u);
    public static void SetParallaxCorrection(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2979235802u, value);

    public static bool GetBakeOnStart(Entity e) => ComponentAccess.GetBool(e, Type, 623322599u);
    public static void SetBakeOnStart(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 623322599u, value);

    // The baked texture handle is surfaced as a ulong.
    public static ulong GetBakedTexture(Entity e) => ComponentAccess.GetULong(e, Type, 1171216491u);
    public static void SetBakedTexture(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, 1171216491u, value);
}

public static class ProbeVolume
{
    private const ComponentType Type = ComponentType.ProbeVolume;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 112757689u);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 112757689u, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 2296348841u);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2296348841u, value);

    public static bool IsBakeRequested(Entity e) => ComponentAccess.GetBool(e, Type, 596636147u);
    public static void SetBakeRequested(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 596636147u, value);

    public static Vector3 GetBoxExtents(Entity e) => ComponentAccess.GetVector3(e, Type, 3291923194u);
    public static void SetBoxExtents(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 3291923194u, value);

    public static Vector3 GetBoxOffset(Entity e) => ComponentAccess.GetVector3(e, Type, 3547679838u);
    public static void SetBoxOffset(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 3547679838u, value);

    public static int GetProbeCountX(Entity e) => (int)ComponentAccess.GetUInt(e, Type, 1296471987u);
    public static void SetProbeCountX(Entity e, int value) => ComponentAccess.SetUInt(e, Type, 1296471987u, (uint)value);

    public static int GetProbeCountY(Entity e) => (int)ComponentAccess.GetUInt(e, Type, 1279694368u);
    public static void SetProbeCountY(Entity e, int value) => ComponentAccess.SetUInt(e, Type, 1279694368u, (uint)value);

    public static int GetProbeCountZ(Entity e) => (int)ComponentAccess.GetUInt(e, Type, 1330027225u);
    public static void SetProbeCountZ(Entity e, int value) => ComponentAccess.SetUInt(e, Type, 1330027225u, (uint)value);

    public static float GetBlendDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 697917292u);
    public static void SetBlendDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 697917292u, value);

    public static float GetNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, 3465079650u);
    public static void SetNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3465079650u, value);

    public static int GetPriority(Entity e) => (int)ComponentAccess.GetUInt(e, Type, 809116352u);
    public static void SetPriority(Entity e, int value) => ComponentAccess.SetUInt(e, Type, 809116352u, (uint)value);

    public static ulong GetBakedData(Entity e) => ComponentAccess.GetULong(e, Type, 1979842667u);
    public static void SetBakedData(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, 1979842667u, value);
}
