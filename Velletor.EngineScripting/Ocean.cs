namespace Velletor.EngineScripting;

using System.Numerics;

/// <summary>
/// Script access to the Ocean component. Each get/set pair reads or writes one field through
/// ComponentAccess, and this wrapper adds no range or consistency checks of its own.
/// </summary>
public static class Ocean
{
  /// <summary>
  /// Every accessor passes this constant, so all fields here belong to the Ocean component.
  /// </summary>
  private const ComponentType Type = ComponentType.Ocean;

  /// <summary>Returns true when the entity has the Ocean component.</summary>
  public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

  /// <summary>Ocean.Enabled — Whether this ocean should simulate and render water surfaces.</summary>
  public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.Ocean.Enabled);
  /// <summary>
  /// Turning this off stops both simulation and rendering, not just drawing.
  /// </summary>
  public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.Ocean.Enabled, value);

  /// <summary>Ocean.Visible — Whether the water surface itself is visible.</summary>
  public static bool IsVisible(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.Ocean.Visible);
  /// <summary>
  /// Narrower than SetEnabled: this controls only whether the surface shows, not whether the ocean
  /// simulates.
  /// </summary>
  public static void SetVisible(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.Ocean.Visible, value);

  /// <summary>Ocean.CausticsOnSurface — Project caustics onto the water surface itself. Disabled by default to avoid harsh "scratched glass" artifacts.</summary>
  public static bool IsCausticsOnSurfaceEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.Ocean.CausticsOnSurface);
  /// <summary>
  /// Off by default. Enabling it adds caustics to the surface itself and brings back the risk of
  /// the scratched-glass look.
  /// </summary>
  public static void SetCausticsOnSurface(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.Ocean.CausticsOnSurface, value);

  /// <summary>Ocean.SurfaceQuality — Water-specific wave detail, below the global Performance quality presets.</summary>
  public static OceanSurfaceQuality GetQuality(Entity e) => (OceanSurfaceQuality)ComponentAccess.GetUInt(e, Type, ScriptFields.Ocean.Quality);
  /// <summary>
  /// Stored as a uint and cast without a range check, so GetQuality can return a number that is no
  /// named OceanSurfaceQuality member.
  /// </summary>
  public static void SetQuality(Entity e, OceanSurfaceQuality value) => ComponentAccess.SetUInt(e, Type, ScriptFields.Ocean.Quality, (uint)value);

  /// <summary>Ocean.Preset — Quickly configure wave shape, color, reflection, and underwater mood while keeping the values fully editable.</summary>
  public static OceanSurfacePreset GetPreset(Entity e) => (OceanSurfacePreset)ComponentAccess.GetUInt(e, Type, ScriptFields.Ocean.Preset);
  /// <summary>
  /// Set the preset before fine-tuning single fields, because the preset configures those same
  /// values; cast to uint as with SetQuality.
  /// </summary>
  public static void SetPreset(Entity e, OceanSurfacePreset value) => ComponentAccess.SetUInt(e, Type, ScriptFields.Ocean.Preset, (uint)value);

  /// <summary>Ocean.BodyMode — Render an open-water surface, or a transparent liquid volume. Volume mode never alters terrain.</summary>
  public static WaterBodyMode GetBodyMode(Entity e) => (WaterBodyMode)ComponentAccess.GetUInt(e, Type, ScriptFields.Ocean.BodyMode);
  /// <summary>
  /// VolumeDepth and VolumeColor describe the Volume mode. Like the other enums, the value is
  /// stored as an unchecked uint.
  /// </summary>
  public static void SetBodyMode(Entity e, WaterBodyMode value) => ComponentAccess.SetUInt(e, Type, ScriptFields.Ocean.BodyMode, (uint)value);

  /// <summary>Ocean.VolumeDepth — How far below the object's origin a Volume surface extends.</summary>
  public static float GetVolumeDepth(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.VolumeDepth);
  /// <summary>
  /// Measured downward from the entity's origin and used by the Volume body mode.
  /// </summary>
  public static void SetVolumeDepth(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.VolumeDepth, value);

  /// <summary>Ocean.RenderDistance — How far from the camera the gigantic ocean mesh should reach before the water fades out. 0 renders far camera clipping.</summary>
  public static float GetRenderDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.RenderDistance);
  /// <summary>
  /// 0 means the camera's far clip, not a zero distance.
  /// </summary>
  public static void SetRenderDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.RenderDistance, value);

  /// <summary>Ocean.WindSpeed — Strength of the directional wind driving the waves.</summary>
  public static float GetWindSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.WindSpeed);
  /// <summary>
  /// Speed only. Direction comes from SetWindDirection, and wave size also depends on Fetch.
  /// </summary>
  public static void SetWindSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.WindSpeed, value);

  /// <summary>Ocean.Fetch — Upwind fetch distance. Higher values grow larger, more established wind waves and lengthen the decay of faster wavelengths.</summary>
  public static float GetFetch(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.Fetch);
  /// <summary>
  /// Larger values grow bigger, more established waves at the same wind speed.
  /// </summary>
  public static void SetFetch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.Fetch, value);

  /// <summary>Ocean.WaveHeight — Overall vertical height of the wave field.</summary>
  public static float GetWaveHeight(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.WaveHeight);
  /// <summary>
  /// FoamThreshold is compared against wave height, so raising this can spread foam to more of the
  /// surface.
  /// </summary>
  public static void SetWaveHeight(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.WaveHeight, value);

  /// <summary>Ocean.Swell — Low-frequency swell contribution added to the waveform.</summary>
  public static float GetSwell(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.Swell);
  /// <summary>
  /// Added on top of the waveform as a low-frequency part, separate from the short-wave component.
  /// </summary>
  public static void SetSwell(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.Swell, value);

  /// <summary>Ocean.Choppiness — Horizontal vertex displacement strength for rougher swells.</summary>
  public static float GetChoppiness(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.Choppiness);
  /// <summary>
  /// Displaces vertices sideways, so high values change the silhouette as well as the height.
  /// </summary>
  public static void SetChoppiness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.Choppiness, value);

  /// <summary>Ocean.DirectionalSpread — Concentrates waves from zero, a shared oblique direction through circular spread, to fourteen independent gust directions around the wind. Sea Foam follows the same spectrum; it is never an unrelated overlay.</summary>
  public static float GetDirectionalSpread(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.DirectionalSpread);
  /// <summary>
  /// Foam follows the same spectrum, so changing the spread also reshapes the foam pattern.
  /// </summary>
  public static void SetDirectionalSpread(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.DirectionalSpread, value);

  /// <summary>Ocean.ShortWaveStrength — Amplitude of the high-frequency capillary and near-capillary component.</summary>
  public static float GetShortWaveStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.ShortWaveStrength);
  /// <summary>
  /// Amplitude only. The wavelength of this component is set by SetShortWaveScale.
  /// </summary>
  public static void SetShortWaveStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.ShortWaveStrength, value);

  /// <summary>Ocean.ShortWaveScale — Separate physical wavelength of the short-wave component before animation, so texture scaling never changes its speed or direction.</summary>
  public static float GetShortWaveScale(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.ShortWaveScale);
  /// <summary>
  /// Sets the physical wavelength before animation, so changing it leaves short-wave speed and
  /// direction as they were.
  /// </summary>
  public static void SetShortWaveScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.ShortWaveScale, value);

  /// <summary>Ocean.AnimationSpeed — Phase animation scale. Values above zero advance with the Scene clock; amplitude and direction remain unchanged.</summary>
  public static float GetAnimationSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.AnimationSpeed);
  /// <summary>
  /// Zero freezes the wave phase, since only values above zero advance with the Scene clock.
  /// </summary>
  public static void SetAnimationSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.AnimationSpeed, value);

  /// <summary>Ocean.Reflectivity — Strength of the surface reflection lift while screen-space reflections remain resolver-owned.</summary>
  public static float GetReflectivity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.Reflectivity);
  /// <summary>
  /// Does not drive screen-space reflections; those use SetScreenSpaceReflectionIntensity.
  /// </summary>
  public static void SetReflectivity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.Reflectivity, value);

  /// <summary>Ocean.Roughness — Reduces highlight intensity and flattens the ocean normal.</summary>
  public static float GetRoughness(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.Roughness);
  public static void SetRoughness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.Roughness, value);

  /// <summary>Ocean.FresnelPower — Controls the grazing-angle reflection curve. Higher values suppress grazing reflections and stabilize the clean sea sheen.</summary>
  public static float GetFresnelPower(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.FresnelPower);
  public static void SetFresnelPower(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.FresnelPower, value);

  /// <summary>Ocean.RefractionStrength — Clean view-dependent depth tint while above water. It reads refraction lighting, not the current water refraction color.</summary>
  public static float GetRefractionStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.RefractionStrength);
  /// <summary>
  /// Applies only while viewed from above water. The underwater look comes from the Underwater
  /// setters.
  /// </summary>
  public static void SetRefractionStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.RefractionStrength, value);

  /// <summary>Ocean.NormalStrength — Strength of the generated high-frequency ocean normal detail.</summary>
  public static float GetNormalStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.NormalStrength);
  /// <summary>
  /// Changes shading detail of the normal, not wave amplitude. Roughness flattens the same normal.
  /// </summary>
  public static void SetNormalStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.NormalStrength, value);

  /// <summary>Ocean.FoamIntensity — Peak visibility of patched wind sea foam on the surface and immediately beneath it. Off by default; warm wet-foam detail is not a separate texture.</summary>
  public static float GetFoamIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.FoamIntensity);
  /// <summary>
  /// Foam is off by default, so wave foam appears only once this is raised; FoamThreshold then
  /// decides where.
  /// </summary>
  public static void SetFoamIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.FoamIntensity, value);

  /// <summary>Ocean.FoamThreshold — Wave-height required before an area starts receiving sea foam. Higher values leave more of the surface clean.</summary>
  public static float GetFoamThreshold(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.FoamThreshold);
  /// <summary>
  /// Gates where foam starts without changing its peak, which stays with FoamIntensity.
  /// </summary>
  public static void SetFoamThreshold(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.FoamThreshold, value);

  /// <summary>Ocean.ShoreFoamIntensity — Separate strength of the closed shore-band mask. It is never multiplied by wave Foam Intensity, so enabling beaches remains independent of sea spray.</summary>
  public static float GetShoreFoamIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.ShoreFoamIntensity);
  /// <summary>
  /// Independent of SetFoamIntensity, so shore foam can show while wave foam stays off.
  /// </summary>
  public static void SetShoreFoamIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.ShoreFoamIntensity, value);

  /// <summary>Ocean.ShoreFoamDistance — Horizontal radius, in metres, sampled for terrain shore along each water fragment edge; this is separate from the below-water GPU fade distance.</summary>
  public static float GetShoreFoamDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.ShoreFoamDistance);
  /// <summary>
  /// In metres. It is not the below-water GPU fade distance, so changing it leaves that fade
  /// unchanged.
  /// </summary>
  public static void SetShoreFoamDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.ShoreFoamDistance, value);

  /// <summary>Ocean.FoamScale — Texture scale of the wetted sea-spray mix.</summary>
  public static float GetFoamScale(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.FoamScale);
  /// <summary>
  /// Texture scale only. Where foam appears is set by FoamThreshold.
  /// </summary>
  public static void SetFoamScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.FoamScale, value);

  /// <summary>Ocean.UnderwaterVisibility — How far underwater scene details remain visible before the color blends into the water tint.</summary>
  public static float GetUnderwaterVisibility(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.UnderwaterVisibility);
  /// <summary>
  /// Distance before the scene blends into the tint; how strong that tint is comes from
  /// SetUnderwaterTintStrength.
  /// </summary>
  public static void SetUnderwaterVisibility(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.UnderwaterVisibility, value);

  /// <summary>Ocean.UnderwaterTintStrength — How much the underwater color tones the normally lit scene; lighting and depth remain visible.</summary>
  public static float GetUnderwaterTintStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.UnderwaterTintStrength);
  public static void SetUnderwaterTintStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.UnderwaterTintStrength, value);

  /// <summary>Ocean.UnderwaterBrightness — Adjusts the final luminance of the lit underwater scene.</summary>
  public static float GetUnderwaterBrightness(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.UnderwaterBrightness);
  /// <summary>
  /// Acts on the final luminance of the lit underwater scene, after lighting, together with
  /// contrast and tint.
  /// </summary>
  public static void SetUnderwaterBrightness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.UnderwaterBrightness, value);

  /// <summary>Ocean.UnderwaterContrast — Adjusts separation between bright and dark underwater details.</summary>
  public static float GetUnderwaterContrast(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.UnderwaterContrast);
  public static void SetUnderwaterContrast(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.UnderwaterContrast, value);

  /// <summary>Ocean.AbsorptionStrength — Controls the deep-water color transition, shallow-to-deep tint, and transparent liquid depth.</summary>
  public static float GetAbsorptionStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.AbsorptionStrength);
  /// <summary>
  /// Also sets how deep a transparent Volume body looks, not only the open-water tint.
  /// </summary>
  public static void SetAbsorptionStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.AbsorptionStrength, value);

  /// <summary>Ocean.UnderwaterDistortionStrength — Applies a small screen-space distortion closest to the surface, reducing toward the deep-water tint.</summary>
  public static float GetUnderwaterDistortionStrength(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.UnderwaterDistortionStrength);
  public static void SetUnderwaterDistortionStrength(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.UnderwaterDistortionStrength, value);

  /// <summary>Ocean.UnderwaterDistortionScale — Separate frequency for underwater distortion and the mobile caustic fallback.</summary>
  public static float GetUnderwaterDistortionScale(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.UnderwaterDistortionScale);
  /// <summary>
  /// Also drives the mobile caustic fallback, so changing it alters caustics there too.
  /// </summary>
  public static void SetUnderwaterDistortionScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.UnderwaterDistortionScale, value);

  /// <summary>Ocean.UnderwaterDistortionSpeed — Animation speed for underwater distortion and the mobile caustic fallback.</summary>
  public static float GetUnderwaterDistortionSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.UnderwaterDistortionSpeed);
  /// <summary>
  /// Shared with the mobile caustic fallback, like the distortion scale.
  /// </summary>
  public static void SetUnderwaterDistortionSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.UnderwaterDistortionSpeed, value);

  /// <summary>Ocean.WaterlineSoftness — Softens the transition where surface light meets deeper scene color.</summary>
  public static float GetWaterlineSoftness(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.WaterlineSoftness);
  public static void SetWaterlineSoftness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.WaterlineSoftness, value);

  /// <summary>Ocean.CausticsIntensity — UI-controlled caustic brightness in 0 to 10; the shader converts it to physical irradiance without hiding light under the final exposure.</summary>
  public static float GetCausticsIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.CausticsIntensity);
  /// <summary>
  /// 0 to 10 is the UI range. This setter does not clamp, so a script can pass values outside it.
  /// </summary>
  public static void SetCausticsIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.CausticsIntensity, value);

  /// <summary>Ocean.CausticsScale — Scale of the generated, tileable caustic mask. The default is a restrained noise field rather than faint white dots.</summary>
  public static float GetCausticsScale(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.CausticsScale);
  /// <summary>
  /// Changes the size of the tileable pattern, not its brightness (SetCausticsIntensity) or
  /// contrast (SetCausticsSharpness).
  /// </summary>
  public static void SetCausticsScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.CausticsScale, value);

  /// <summary>Ocean.CausticsSpeed — Drift speed of the standardized caustic mask.</summary>
  public static float GetCausticsSpeed(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.CausticsSpeed);
  public static void SetCausticsSpeed(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.CausticsSpeed, value);

  /// <summary>Ocean.GodRaysIntensity — Brightness of surface-projected light beams beneath the water surface.</summary>
  public static float GetGodRaysIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.GodRaysIntensity);
  public static void SetGodRaysIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.GodRaysIntensity, value);

  /// <summary>Ocean.GodRaysScale — Width of broader underwater ray bands.</summary>
  public static float GetGodRaysScale(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.GodRaysScale);
  public static void SetGodRaysScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.GodRaysScale, value);

  /// <summary>Ocean.EnvironmentReflectionIntensity — Visibility of the global reflection probe through the water surface. Disabled by default for the cleanest sea surface.</summary>
  public static float GetEnvironmentReflectionIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.EnvironmentReflectionIntensity);
  /// <summary>
  /// Probe reflections are disabled by default, so a script must raise this to see the global probe
  /// through the water.
  /// </summary>
  public static void SetEnvironmentReflectionIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.EnvironmentReflectionIntensity, value);

  /// <summary>Ocean.EnvironmentReflectionBlur — Selects a mip of the authored global probe before ocean normal detail broadens only that glossy reflection.</summary>
  public static float GetEnvironmentReflectionBlur(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.EnvironmentReflectionBlur);
  /// <summary>
  /// Picks a mip of the global probe, so it affects only this probe reflection and not SSR.
  /// </summary>
  public static void SetEnvironmentReflectionBlur(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.EnvironmentReflectionBlur, value);

  /// <summary>Ocean.ScreenSpaceReflectionIntensity — Shared high-basis SSR blend for the sea surface. It never adds a separate probe copy and disables automatically when SSR is off.</summary>
  public static float GetScreenSpaceReflectionIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.ScreenSpaceReflectionIntensity);
  /// <summary>
  /// A nonzero value does not turn SSR on; the blend applies only while SSR is enabled.
  /// </summary>
  public static void SetScreenSpaceReflectionIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.ScreenSpaceReflectionIntensity, value);

  /// <summary>Ocean.SunSpecularIntensity — UI-controlled specular brightness in 0 to 10; the shader converts it to physical radiance without hiding the highlight under final exposure.</summary>
  public static float GetSunSpecularIntensity(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.SunSpecularIntensity);
  /// <summary>
  /// 0 to 10 is the UI range, as with caustics intensity, and this setter does not clamp.
  /// </summary>
  public static void SetSunSpecularIntensity(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.SunSpecularIntensity, value);

  /// <summary>Ocean.ReflectionHighlightLimit — Limits the final reflection, sky, lighting, and specular highlight luminance of a visible sea surface.</summary>
  public static float GetReflectionHighlightLimit(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.ReflectionHighlightLimit);
  /// <summary>
  /// Caps the final luminance of the visible surface, so it also bounds SunSpecularIntensity and
  /// the reflection settings above.
  /// </summary>
  public static void SetReflectionHighlightLimit(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.ReflectionHighlightLimit, value);

  /// <summary>Ocean.CausticsSharpness — Contrast of the patterned mask relative to its noise floor.</summary>
  public static float GetCausticsSharpness(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.CausticsSharpness);
  /// <summary>
  /// Raises mask contrast against its noise floor. Overall brightness stays with
  /// SetCausticsIntensity.
  /// </summary>
  public static void SetCausticsSharpness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.CausticsSharpness, value);

  /// <summary>Ocean.CausticsDepthFade — Fades projected caustics with depth below the surface. 0 is unlimited; positive values are in metres.</summary>
  public static float GetCausticsDepthFade(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.Ocean.CausticsDepthFade);
  /// <summary>
  /// 0 means no depth limit rather than an instant fade; positive values are metres below the
  /// surface.
  /// </summary>
  public static void SetCausticsDepthFade(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.Ocean.CausticsDepthFade, value);

  /// <summary>Ocean.ShallowColor — Water color near the surface.</summary>
  public static Vector3 GetShallowColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.Ocean.ShallowColor);
  public static void SetShallowColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.Ocean.ShallowColor, value);

  /// <summary>Ocean.DeepColor — Water color at depth.</summary>
  public static Vector3 GetDeepColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.Ocean.DeepColor);
  public static void SetDeepColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.Ocean.DeepColor, value);

  /// <summary>Ocean.FoamColor — Color of the generated sea-spray mix.</summary>
  public static Vector3 GetFoamColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.Ocean.FoamColor);
  public static void SetFoamColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.Ocean.FoamColor, value);

  /// <summary>Ocean.VolumeColor — Tint of the Volume body from its surface down to the floor.</summary>
  public static Vector3 GetVolumeColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.Ocean.VolumeColor);
  /// <summary>
  /// Used by the Volume body mode, from the surface down to the floor.
  /// </summary>
  public static void SetVolumeColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.Ocean.VolumeColor, value);

  /// <summary>Ocean.WindDirection — Authored wind vector. Y is ignored and XZ is normalized by the simulation.</summary>
  public static Vector3 GetWindDirection(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.Ocean.WindDirection);
  /// <summary>
  /// Y is ignored and XZ is normalized, so (3, 5, 4) acts as (0.6, 0, 0.8) and only direction
  /// matters; strength comes from SetWindSpeed.
  /// </summary>
  public static void SetWindDirection(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.Ocean.WindDirection, value);

  /// <summary>Ocean.BodySize — Render-only X/Z mesh bounds. Setting this explicitly opts the ocean out of automatic water-body sizing.</summary>
  public static Vector3 GetBodySize(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.Ocean.BodySize);
  /// <summary>
  /// Only X and Z bound the mesh. Any script that sets this takes the ocean out of automatic
  /// water-body sizing.
  /// </summary>
  public static void SetBodySize(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.Ocean.BodySize, value);

  /// <summary>Ocean.CausticsColor — Caustic tint.</summary>
  public static Vector3 GetCausticsColor(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.Ocean.CausticsColor);
  public static void SetCausticsColor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.Ocean.CausticsColor, value);

  /// Ocean.RuntimeMesh — Scene-owned generated render mesh. Read-only. Clone or enable RuntimeMeshState.IncludeInPackage for packaging.
  public static ulong GetRuntimeMesh(Entity e) => ComponentAccess.GetULong(e, Type, ScriptFields.Ocean.RuntimeMesh);
}
