namespace Velletor.EngineScripting;

using System.Numerics;

public static class Ocean
{
  private const ComponentType Type = ComponentType.Ocean;

  /// <summary>Returns true when the entity has the Ocean component.</summary>
  public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

  /// <summary>Ocean.Enabled — Whether this ocean should simulate and render water surfaces.</summary>
  public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 2019231507u);
  public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2019231507u, value);

  /// <summary>Ocean.Visible — Whether the water surface itself is visible.</summary>
  public static bool IsVisible(Entity e) => ComponentAccess.GetBool(e, Type, 4134811160u);
  public static void SetVisible(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 4134811160u, value);

  /// <summary>Ocean.CausticsOnSurface — Project caustics onto the water surface itself. Disabled by default to avoid harsh "scratched glass" artifacts.</summary>
  public static bool IsCausticsOnSurfaceEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 348058977u);
  public static void SetCausticsOnSurface(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 348058977u, value);

  /// <summary>Ocean.SurfaceQuality — Water-specific wave detail, below the global Performance quality presets.</summary>
  public static OceanSurfaceQuality GetQuality(Entity e) => (OceanSurfaceQuality)ComponentAccess.GetUInt(e, Type, 1369450691u);
  public static void SetQuality(Entity e, OceanSurfaceQuality value) => ComponentAccess.SetUInt(e, Type, 1369450691u, (uint)value);

  /// <summary>Ocean.Preset — Quickly configure wave shape, color, reflection, and underwater mood while keeping the values fully editable.</summary>
  public static OceanSurfacePreset GetPreset(Entity e) => (OceanSurfacePreset)ComponentAccess.GetUInt(e, Type, 1085325749u);
  public static void SetPreset(Entity e, OceanSurfacePreset value) => ComponentAccess.SetUInt(e, Type, 1085325749u, (uint)value);

  /// <summary>Ocean.BodyMode — Render an open-water surface, or a transparent liquid volume. Volume mode never alters terrain.</summary>
  public static WaterBodyMode GetBodyMode(Entity e) => (WaterBodyMode)ComponentAccess.GetUInt(e, Type, 3094706017u);
  public static void SetBodyMode(Entity e, WaterBodyMode value) => ComponentAccess.SetUInt(e, Type, 3094706017u, (uint)value);

  /// <summary>Ocean.VolumeDepth — How far below the object's origin a Volume surface extends.</summary>
  public static float GetVolumeDepth(Entity e) => ComponentAccess.GetFloat(e, Type, 3087364253u);
  public static void SetVolumeDepth(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3087364253u, value);

  /// <summary>Ocean.RenderDistance — How far from the camera the gigantic ocean mesh should reach before the water fades out. 0 renders far camera clipping.</summary>
  public static float GetRenderDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 2876848209u);
  public static void SetRenderDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2876848209u, value);

  /// <summary>Ocean.WindSpeed — Strength of the directional wind driving the waves.</summary>
  public static float GetWindSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, 1063594519u);
  public static void SetWindSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1063594519u, value);

  /// <summary>Ocean.Fetch — Upwind fetch distance. Higher values grow larger, more established wind waves and lengthen the decay of faster wavelengths.</summary>
  public static float GetFetch(Entity e) => ComponentAccess.GetFloat(e, Type, 3158291546u);
  public static void SetFetch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3158291546u, value);

  /// <summary>Ocean.WaveHeight — Overall vertical height of the wave field.</summary>
  public static float GetWaveHeight(Entity e) => ComponentAccess.GetFloat(e, Type, 928170672u);
  public static void SetWaveHeight(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 928170672u, value);

  /// <summary>Ocean.Swell — Low-frequency swell contribution added to the waveform.</summary>
  public static float GetSwell(Entity e) => ComponentAccess.GetFloat(e, Type, 580436727u);
  public static void SetSwell(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 580436727u, value);

  /// <summary>Ocean.Choppiness — Horizontal vertex displacement strength for rougher swells.</summary>
  public static float GetChoppiness(Entity e) => ComponentAccess.GetFloat(e, Type, 1277573210u);
  public static void SetChoppiness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1277573210u, value);

  /// <summary>Ocean.DirectionalSpread — Concentrates waves from zero, a shared oblique direction through circular spread, to fourteen independent gust directions around the wind. Sea Foam follows the same spectrum; it is never an unrelated overlay.</summary>
  public static float GetDirectionalSpread(Entity e) => ComponentAccess.GetFloat(e, Type, 2540902317u);
  public static void SetDirectionalSpread(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2540902317u, value);

  /// <summary>Ocean.ShortWaveStrength — Amplitude of the high-frequency capillary and near-capillary component.</summary>
  public static float GetShortWaveStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 2447004276u);
  public static void SetShortWaveStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2447004276u, value);

  /// <summary>Ocean.ShortWaveScale — Separate physical wavelength of the short-wave component before animation, so texture scaling never changes its speed or direction.</summary>
  public static float GetShortWaveScale(Entity e) => ComponentAccess.GetFloat(e, Type, 869687781u);
  public static void SetShortWaveScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 869687781u, value);

  /// <summary>Ocean.AnimationSpeed — Phase animation scale. Values above zero advance with the Scene clock; amplitude and direction remain unchanged.</summary>
  public static float GetAnimationSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, 1713102959u);
  public static void SetAnimationSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1713102959u, value);

  /// <summary>Ocean.Reflectivity — Strength of the surface reflection lift while screen-space reflections remain resolver-owned.</summary>
  public static float GetReflectivity(Entity e) => ComponentAccess.GetFloat(e, Type, 1130667708u);
  public static void SetReflectivity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1130667708u, value);

  /// <summary>Ocean.Roughness — Reduces highlight intensity and flattens the ocean normal.</summary>
  public static float GetRoughness(Entity e) => ComponentAccess.GetFloat(e, Type, 1413825620u);
  public static void SetRoughness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1413825620u, value);

  /// <summary>Ocean.FresnelPower — Controls the grazing-angle reflection curve. Higher values suppress grazing reflections and stabilize the clean sea sheen.</summary>
  public static float GetFresnelPower(Entity e) => ComponentAccess.GetFloat(e, Type, 258668874u);
  public static void SetFresnelPower(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 258668874u, value);

  /// <summary>Ocean.RefractionStrength — Clean view-dependent depth tint while above water. It reads refraction lighting, not the current water refraction color.</summary>
  public static float GetRefractionStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 1728262976u);
  public static void SetRefractionStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1728262976u, value);

  /// <summary>Ocean.NormalStrength — Strength of the generated high-frequency ocean normal detail.</summary>
  public static float GetNormalStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 3842655968u);
  public static void SetNormalStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3842655968u, value);

  /// <summary>Ocean.FoamIntensity — Peak visibility of patched wind sea foam on the surface and immediately beneath it. Off by default; warm wet-foam detail is not a separate texture.</summary>
  public static float GetFoamIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 1503085368u);
  public static void SetFoamIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1503085368u, value);

  /// <summary>Ocean.FoamThreshold — Wave-height required before an area starts receiving sea foam. Higher values leave more of the surface clean.</summary>
  public static float GetFoamThreshold(Entity e) => ComponentAccess.GetFloat(e, Type, 2881690934u);
  public static void SetFoamThreshold(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2881690934u, value);

  /// <summary>Ocean.ShoreFoamIntensity — Separate strength of the closed shore-band mask. It is never multiplied by wave Foam Intensity, so enabling beaches remains independent of sea spray.</summary>
  public static float GetShoreFoamIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 837237643u);
  public static void SetShoreFoamIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 837237643u, value);

  /// <summary>Ocean.ShoreFoamDistance — Horizontal radius, in metres, sampled for terrain shore along each water fragment edge; this is separate from the below-water GPU fade distance.</summary>
  public static float GetShoreFoamDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 425084929u);
  public static void SetShoreFoamDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 425084929u, value);

  /// <summary>Ocean.FoamScale — Texture scale of the wetted sea-spray mix.</summary>
  public static float GetFoamScale(Entity e) => ComponentAccess.GetFloat(e, Type, 609268659u);
  public static void SetFoamScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 609268659u, value);

  /// <summary>Ocean.UnderwaterVisibility — How far underwater scene details remain visible before the color blends into the water tint.</summary>
  public static float GetUnderwaterVisibility(Entity e) => ComponentAccess.GetFloat(e, Type, 2951334555u);
  public static void SetUnderwaterVisibility(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2951334555u, value);

  /// <summary>Ocean.UnderwaterTintStrength — How much the underwater color tones the normally lit scene; lighting and depth remain visible.</summary>
  public static float GetUnderwaterTintStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 3922134515u);
  public static void SetUnderwaterTintStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3922134515u, value);

  /// <summary>Ocean.UnderwaterBrightness — Adjusts the final luminance of the lit underwater scene.</summary>
  public static float GetUnderwaterBrightness(Entity e) => ComponentAccess.GetFloat(e, Type, 335029540u);
  public static void SetUnderwaterBrightness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 335029540u, value);

  /// <summary>Ocean.UnderwaterContrast — Adjusts separation between bright and dark underwater details.</summary>
  public static float GetUnderwaterContrast(Entity e) => ComponentAccess.GetFloat(e, Type, 506399017u);
  public static void SetUnderwaterContrast(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 506399017u, value);

  /// <summary>Ocean.AbsorptionStrength — Controls the deep-water color transition, shallow-to-deep tint, and transparent liquid depth.</summary>
  public static float GetAbsorptionStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 1489213194u);
  public static void SetAbsorptionStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1489213194u, value);

  /// <summary>Ocean.UnderwaterDistortionStrength — Applies a small screen-space distortion closest to the surface, reducing toward the deep-water tint.</summary>
  public static float GetUnderwaterDistortionStrength(Entity e) => ComponentAccess.GetFloat(e, Type, 604295001u);
  public static void SetUnderwaterDistortionStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 604295001u, value);

  /// <summary>Ocean.UnderwaterDistortionScale — Separate frequency for underwater distortion and the mobile caustic fallback.</summary>
  public static float GetUnderwaterDistortionScale(Entity e) => ComponentAccess.GetFloat(e, Type, 3758062042u);
  public static void SetUnderwaterDistortionScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3758062042u, value);

  /// <summary>Ocean.UnderwaterDistortionSpeed — Animation speed for underwater distortion and the mobile caustic fallback.</summary>
  public static float GetUnderwaterDistortionSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, 2616955059u);
  public static void SetUnderwaterDistortionSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2616955059u, value);

  /// <summary>Ocean.WaterlineSoftness — Softens the transition where surface light meets deeper scene color.</summary>
  public static float GetWaterlineSoftness(Entity e) => ComponentAccess.GetFloat(e, Type, 595051832u);
  public static void SetWaterlineSoftness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 595051832u, value);

  /// <summary>Ocean.CausticsIntensity — UI-controlled caustic brightness in 0 to 10; the shader converts it to physical irradiance without hiding light under the final exposure.</summary>
  public static float GetCausticsIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 321803444u);
  public static void SetCausticsIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 321803444u, value);

  /// <summary>Ocean.CausticsScale — Scale of the generated, tileable caustic mask. The default is a restrained noise field rather than faint white dots.</summary>
  public static float GetCausticsScale(Entity e) => ComponentAccess.GetFloat(e, Type, 1186242071u);
  public static void SetCausticsScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1186242071u, value);

  /// <summary>Ocean.CausticsSpeed — Drift speed of the standardized caustic mask.</summary>
  public static float GetCausticsSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, 4075130018u);
  public static void SetCausticsSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 4075130018u, value);

  /// <summary>Ocean.GodRaysIntensity — Brightness of surface-projected light beams beneath the water surface.</summary>
  public static float GetGodRaysIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 3985147626u);
  public static void SetGodRaysIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3985147626u, value);

  /// <summary>Ocean.GodRaysScale — Width of broader underwater ray bands.</summary>
  public static float GetGodRaysScale(Entity e) => ComponentAccess.GetFloat(e, Type, 2240637265u);
  public static void SetGodRaysScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2240637265u, value);

  /// <summary>Ocean.EnvironmentReflectionIntensity — Visibility of the global reflection probe through the water surface. Disabled by default for the cleanest sea surface.</summary>
  public static float GetEnvironmentReflectionIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 2967857959u);
  public static void SetEnvironmentReflectionIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2967857959u, value);

  /// <summary>Ocean.EnvironmentReflectionBlur — Selects a mip of the authored global probe before ocean normal detail broadens only that glossy reflection.</summary>
  public static float GetEnvironmentReflectionBlur(Entity e) => ComponentAccess.GetFloat(e, Type, 2629936503u);
  public static void SetEnvironmentReflectionBlur(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2629936503u, value);

  /// <summary>Ocean.ScreenSpaceReflectionIntensity — Shared high-basis SSR blend for the sea surface. It never adds a separate probe copy and disables automatically when SSR is off.</summary>
  public static float GetScreenSpaceReflectionIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 4064284606u);
  public static void SetScreenSpaceReflectionIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 4064284606u, value);

  /// <summary>Ocean.SunSpecularIntensity — UI-controlled specular brightness in 0 to 10; the shader converts it to physical radiance without hiding the highlight under final exposure.</summary>
  public static float GetSunSpecularIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, 2302977526u);
  public static void SetSunSpecularIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2302977526u, value);

  /// <summary>Ocean.ReflectionHighlightLimit — Limits the final reflection, sky, lighting, and specular highlight luminance of a visible sea surface.</summary>
  public static float GetReflectionHighlightLimit(Entity e) => ComponentAccess.GetFloat(e, Type, 201476812u);
  public static void SetReflectionHighlightLimit(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 201476812u, value);

  /// <summary>Ocean.CausticsSharpness — Contrast of the patterned mask relative to its noise floor.</summary>
  public static float GetCausticsSharpness(Entity e) => ComponentAccess.GetFloat(e, Type, 2629225746u);
  public static void SetCausticsSharpness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2629225746u, value);

  /// <summary>Ocean.CausticsDepthFade — Fades projected caustics with depth below the surface. 0 is unlimited; positive values are in metres.</summary>
  public static float GetCausticsDepthFade(Entity e) => ComponentAccess.GetFloat(e, Type, 34404038u);
  public static void SetCausticsDepthFade(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 34404038u, value);

  /// <summary>Ocean.ShallowColor — Water color near the surface.</summary>
  public static Vector3 GetShallowColor(Entity e) => ComponentAccess.GetVector3(e, Type, 4231876389u);
  public static void SetShallowColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 4231876389u, value);

  /// <summary>Ocean.DeepColor — Water color at depth.</summary>
  public static Vector3 GetDeepColor(Entity e) => ComponentAccess.GetVector3(e, Type, 226919731u);
  public static void SetDeepColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 226919731u, value);

  /// <summary>Ocean.FoamColor — Color of the generated sea-spray mix.</summary>
  public static Vector3 GetFoamColor(Entity e) => ComponentAccess.GetVector3(e, Type, 1392727322u);
  public static void SetFoamColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 1392727322u, value);

  /// <summary>Ocean.VolumeColor — Tint of the Volume body from its surface down to the floor.</summary>
  public static Vector3 GetVolumeColor(Entity e) => ComponentAccess.GetVector3(e, Type, 1164952399u);
  public static void SetVolumeColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 1164952399u, value);

  /// <summary>Ocean.WindDirection — Authored wind vector. Y is ignored and XZ is normalized by the simulation.</summary>
  public static Vector3 GetWindDirection(Entity e) => ComponentAccess.GetVector3(e, Type, 1227585645u);
  public static void SetWindDirection(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 1227585645u, value);

  /// <summary>Ocean.BodySize — Render-only X/Z mesh bounds. Setting this explicitly opts the ocean out of automatic water-body sizing.</summary>
  public static Vector3 GetBodySize(Entity e) => ComponentAccess.GetVector3(e, Type, 2154761155u);
  public static void SetBodySize(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 2154761155u, value);

  /// <summary>Ocean.CausticsColor — Caustic tint.</summary>
  public static Vector3 GetCausticsColor(Entity e) => ComponentAccess.GetVector3(e, Type, 757369702u);
  public static void SetCausticsColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 757369702u, value);

  /// Ocean.RuntimeMesh — Scene-owned generated render mesh. Read-only. Clone or enable RuntimeMeshState.IncludeInPackage for packaging.
  public static ulong GetRuntimeMesh(Entity e) => ComponentAccess.GetULong(e, Type, 2431265591u);
}
