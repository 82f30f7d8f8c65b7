/*
 * Exposes the reflection probe and probe volume components to scripts through static accessors.
 * Each class holds one ComponentType constant and forwards it, with a ScriptFields field id, to a
 * typed ComponentAccess call. Values pass through unchanged, except the int properties, which are
 * cast to and from uint fields. Both classes share the enable, intensity, bake-request, box and
 * blend fields. The probe volume adds per-axis probe counts and a normal bias, and keeps its baked
 * result in BakedData instead of BakedTexture.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

// Hand-written mirrors of the probe components → mod.Rendering.ReflectionProbes.*.Component.
public static class ReflectionProbe
{
    /// <summary>
    /// Every ReflectionProbe accessor passes this constant together with a
    /// ScriptFields.ReflectionProbe field id.
    /// </summary>
    private const ComponentType Type = ComponentType.ReflectionProbe;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ReflectionProbe.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ReflectionProbe.Enabled, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ReflectionProbe.Intensity);
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ReflectionProbe.Intensity, value);

    /// <summary>
    /// SetBakeRequested only writes the flag; no bake is started from this class.
    /// </summary>
    public static bool IsBakeRequested(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ReflectionProbe.BakeRequested);
    public static void SetBakeRequested(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ReflectionProbe.BakeRequested, value);

    /// <summary>
    /// Extents and offset are separate Vector3 fields. Neither setter checks for zero or negative
    /// extents.
    /// </summary>
    public static Vector3 GetBoxExtents(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.ReflectionProbe.BoxExtents);
    public static void SetBoxExtents(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.ReflectionProbe.BoxExtents, value);

    public static Vector3 GetBoxOffset(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.ReflectionProbe.BoxOffset);
    public static void SetBoxOffset(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.ReflectionProbe.BoxOffset, value);

    /// <summary>
    /// The blend distance is a float stored as given, with no range check.
    /// </summary>
    public static float GetBlendDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ReflectionProbe.BlendDistance);
    public static void SetBlendDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ReflectionProbe.BlendDistance, value);

    /// <summary>
    /// Priority is stored as a uint but exposed as an int. In an unchecked context, SetPriority(-1)
    /// stores 4294967295 and GetPriority casts it back to -1, so negative priorities round-trip.
    /// </summary>
    public static int GetPriority(Entity e) => (int)ComponentAccess.GetUInt(e, Type, ScriptFields.ReflectionProbe.Priority);
    public static void SetPriority(Entity e, int value) => ComponentAccess.SetUInt(e, Type, ScriptFields.ReflectionProbe.Priority, (uint)value);

    public static bool GetParallaxCorrection(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ReflectionProbe.ParallaxCorrection);
    public static void SetParallaxCorrection(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ReflectionProbe.ParallaxCorrection, value);

    /// <summary>
    /// BakeOnStart is a plain bool field, separate from BakeRequested.
    /// </summary>
    public static bool GetBakeOnStart(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ReflectionProbe.BakeOnStart);
    public static void SetBakeOnStart(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ReflectionProbe.BakeOnStart, value);

    // The baked texture handle is surfaced as a ulong.
    public static ulong GetBakedTexture(Entity e) => ComponentAccess.GetULong(e, Type, ScriptFields.ReflectionProbe.BakedTexture);
    /// <summary>
    /// The setter writes any ulong, including zero; nothing here checks that it refers to a
    /// texture.
    /// </summary>
    public static void SetBakedTexture(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, ScriptFields.ReflectionProbe.BakedTexture, value);
}

/// <summary>
/// Same accessor pattern as ReflectionProbe, keyed through ComponentType.ProbeVolume and
/// ScriptFields.ProbeVolume.
/// </summary>
public static class ProbeVolume
{
    private const ComponentType Type = ComponentType.ProbeVolume;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ProbeVolume.Enabled);
    public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ProbeVolume.Enabled, value);

    public static float GetIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ProbeVolume.Intensity);
    /// <summary>
    /// Intensity is a float written unchanged.
    /// </summary>
    public static void SetIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ProbeVolume.Intensity, value);

    public static bool IsBakeRequested(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.ProbeVolume.BakeRequested);
    public static void SetBakeRequested(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.ProbeVolume.BakeRequested, value);

    /// <summary>
    /// The box extents and offset are Vector3 fields with no validation in these setters.
    /// </summary>
    public static Vector3 GetBoxExtents(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.ProbeVolume.BoxExtents);
    public static void SetBoxExtents(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.ProbeVolume.BoxExtents, value);

    public static Vector3 GetBoxOffset(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.ProbeVolume.BoxOffset);
    public static void SetBoxOffset(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.ProbeVolume.BoxOffset, value);

    /// <summary>
    /// Each axis count is its own uint field, cast to and from int. In an unchecked context,
    /// SetProbeCountX(-2) stores 4294967294, and no minimum of one probe is enforced here. The
    /// three axes are set by separate calls.
    /// </summary>
    public static int GetProbeCountX(Entity e) => (int)ComponentAccess.GetUInt(e, Type, ScriptFields.ProbeVolume.ProbeCountX);
    public static void SetProbeCountX(Entity e, int value) => ComponentAccess.SetUInt(e, Type, ScriptFields.ProbeVolume.ProbeCountX, (uint)value);

    public static int GetProbeCountY(Entity e) => (int)ComponentAccess.GetUInt(e, Type, ScriptFields.ProbeVolume.ProbeCountY);
    public static void SetProbeCountY(Entity e, int value) => ComponentAccess.SetUInt(e, Type, ScriptFields.ProbeVolume.ProbeCountY, (uint)value);

    public static int GetProbeCountZ(Entity e) => (int)ComponentAccess.GetUInt(e, Type, ScriptFields.ProbeVolume.ProbeCountZ);
    public static void SetProbeCountZ(Entity e, int value) => ComponentAccess.SetUInt(e, Type, ScriptFields.ProbeVolume.ProbeCountZ, (uint)value);

    public static float GetBlendDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ProbeVolume.BlendDistance);
    public static void SetBlendDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ProbeVolume.BlendDistance, value);

    /// <summary>
    /// The normal bias is forwarded as a float without clamping.
    /// </summary>
    public static float GetNormalBias(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.ProbeVolume.NormalBias);
    public static void SetNormalBias(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.ProbeVolume.NormalBias, value);

    /// <summary>
    /// Uses the same int-to-uint cast as ReflectionProbe.SetPriority, so -1 is stored as 4294967295
    /// and read back as -1 in an unchecked context.
    /// </summary>
    public static int GetPriority(Entity e) => (int)ComponentAccess.GetUInt(e, Type, ScriptFields.ProbeVolume.Priority);
    public static void SetPriority(Entity e, int value) => ComponentAccess.SetUInt(e, Type, ScriptFields.ProbeVolume.Priority, (uint)value);

    /// <summary>
    /// BakedData is read and written as a raw ulong with no conversion.
    /// </summary>
    public static ulong GetBakedData(Entity e) => ComponentAccess.GetULong(e, Type, ScriptFields.ProbeVolume.BakedData);
    public static void SetBakedData(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, ScriptFields.ProbeVolume.BakedData, value);
}
