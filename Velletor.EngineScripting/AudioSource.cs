namespace Velletor.EngineScripting;

using System.Numerics;

/// <summary>
/// Static wrappers over ComponentAccess for the AudioSource component. Each member reads or writes
/// one ScriptFields.AudioSource field.
/// </summary>
public static class AudioSource
{
  private const ComponentType Type = ComponentType.AudioSource;

  /// <summary>Returns true when the entity has the AudioSource component.</summary>
  public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

  /// <summary>AudioSource.Enabled — Whether the source participates in playback and 3D updates.</summary>
  public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioSource.Enabled);
  public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.Enabled, value);

  /// <summary>AudioSource.Playing — Editor play toggle. Runtime start/stop uses Play() and Stop(); this mirrors that state in SoA.</summary>
  public static bool IsPlaying(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioSource.Playing);
  /// <summary>
  /// Play and Stop are the only writers of the Playing flag. They set it to true and false
  /// respectively; there is no SetPlaying.
  /// </summary>
  public static void Play(Entity e) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.Playing, true);
  public static void Stop(Entity e) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.Playing, false);

  /// <summary>AudioSource.PlayOnAwake — Tracked only; runtime playback is driven by Play(), not by the default viewport simulation tick.</summary>
  public static bool IsPlayOnAwake(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioSource.PlayOnAwake);
  /// <summary>
  /// Stored only. Scripts that want playback at start still call Play themselves.
  /// </summary>
  public static void SetPlayOnAwake(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.PlayOnAwake, value);

  /// <summary>AudioSource.Loop — Restart the clip when it reaches the end.</summary>
  public static bool IsLooping(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioSource.Loop);
  public static void SetLooping(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.Loop, value);

  /// <summary>AudioSource.Is3D — Use the entity transform as the 3D emitter position.</summary>
  public static bool IsSpatial(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioSource.Spatial);
  public static void SetSpatial(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.Spatial, value);

  /// <summary>AudioSource.Mute — Silence output while still updating playback timing.</summary>
  public static bool IsMuted(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioSource.Muted);
  public static void SetMuted(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.Muted, value);

  /// <summary>AudioSource.PreviewInEditor — OFF: stopped in Edit mode. ON: one source plays on Simulate start, stops on stop/editor.</summary>
  public static bool IsPreviewInEditor(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioSource.PreviewInEditor);
  public static void SetPreviewInEditor(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioSource.PreviewInEditor, value);

  /// <summary>AudioSource.Clip — Audio clip bound to this source.</summary>
  public static ulong GetClip(Entity e) => ComponentAccess.GetULong(e, Type, ScriptFields.AudioSource.Clip);
  /// <summary>
  /// Raw clip handle. The AssetRef overload at the end of this class writes the same field.
  /// </summary>
  public static void SetClip(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, ScriptFields.AudioSource.Clip, value);

  /// <summary>AudioSource.Volume — Linear amplitude gain.</summary>
  public static float GetVolume(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.Volume);
  public static void SetVolume(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.Volume, value);

  /// <summary>AudioSource.Pitch — Playback rate multiplier.</summary>
  public static float GetPitch(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.Pitch);
  public static void SetPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.Pitch, value);

  /// <summary>AudioSource.MinDistance — Full volume up to this distance.</summary>
  public static float GetMinDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.MinDistance);
  /// <summary>
  /// Neither distance setter checks that min is below max or that the value is non-negative. Values
  /// are stored as given.
  /// </summary>
  public static void SetMinDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.MinDistance, value);

  /// <summary>AudioSource.MaxDistance — Silence beyond this distance.</summary>
  public static float GetMaxDistance(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.MaxDistance);
  public static void SetMaxDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.MaxDistance, value);

  /// <summary>AudioSource.Rolloff — Attenuation slope between min and max.</summary>
  public static float GetRolloff(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.Rolloff);
  public static void SetRolloff(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.Rolloff, value);

  /// <summary>AudioSource.DopplerScale — Doppler effect intensity (0 to disable).</summary>
  public static float GetDopplerScale(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.DopplerScale);
  public static void SetDopplerScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.DopplerScale, value);

  /// <summary>AudioSource.Bus — Named bus for submix routing.</summary>
  public static string GetBus(Entity e) => ComponentAccess.GetString(e, Type, ScriptFields.AudioSource.Bus);
  public static void SetBus(Entity e, string value) => ComponentAccess.SetString(e, Type, ScriptFields.AudioSource.Bus, value);

  /// <summary>AudioSource.Priority — Lower numbers are more important when voices are limited.</summary>
  public static uint GetPriority(Entity e) => ComponentAccess.GetUInt(e, Type, ScriptFields.AudioSource.Priority);
  /// <summary>
  /// Stored as a uint, so priorities cannot be negative. Lower values win when voices are limited.
  /// </summary>
  public static void SetPriority(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, ScriptFields.AudioSource.Priority, value);

  /// <summary>AudioSource.Attenuation — Distance falloff model for spatial playback.</summary>
  public static AudioAttenuationModel GetAttenuation(Entity e) => (AudioAttenuationModel)ComponentAccess.GetUInt(e, Type, ScriptFields.AudioSource.Attenuation);
  /// <summary>
  /// The model is stored as a uint. The getter casts it back without a range check, so an unknown
  /// stored number comes back as an unnamed AudioAttenuationModel value.
  /// </summary>
  public static void SetAttenuation(Entity e, AudioAttenuationModel value) => ComponentAccess.SetUInt(e, Type, ScriptFields.AudioSource.Attenuation, (uint)value);

  /// <summary>AudioSource.CustomCurve — Piecewise control points when Attenuation is Custom: (distanceNormalized, gain, 0) in XYZ.</summary>
  public static Vector3 GetCustomCurve(Entity e) => ComponentAccess.GetVector3(e, Type, ScriptFields.AudioSource.CustomCurve);
  /// <summary>
  /// Holds a single Vector3, and its Z component is expected to be 0.
  /// </summary>
  public static void SetCustomCurve(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, ScriptFields.AudioSource.CustomCurve, value);

  /// <summary>AudioSource.Spread — Stereo spread in degrees from 0 (mono) to 360.</summary>
  public static float GetSpread(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.Spread);
  /// <summary>
  /// Spread is not clamped to the 0 to 360 range here.
  /// </summary>
  public static void SetSpread(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.Spread, value);

  /// <summary>AudioSource.ConeInnerAngle — Inner cone half-angle in degrees where volume is unscaled.</summary>
  public static float GetConeInnerAngle(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.ConeInnerAngle);
  public static void SetConeInnerAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.ConeInnerAngle, value);

  /// <summary>AudioSource.ConeOuterAngle — Outer cone half-angle in degrees where OuterVolume applies outside it.</summary>
  public static float GetConeOuterAngle(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.ConeOuterAngle);
  public static void SetConeOuterAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.ConeOuterAngle, value);

  /// <summary>AudioSource.ConeOuterVolume — Gain applied outside the outer cone.</summary>
  public static float GetConeOuterVolume(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.ConeOuterVolume);
  public static void SetConeOuterVolume(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.ConeOuterVolume, value);

  /// <summary>AudioSource.LowPassCutoff — Low-pass filter cutoff frequency in Hz. Zero disables filtering.</summary>
  public static float GetLowPassCutoff(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioSource.LowPassCutoff);
  /// <summary>
  /// Zero disables the filter, so writing 0 turns low-pass filtering off.
  /// </summary>
  public static void SetLowPassCutoff(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioSource.LowPassCutoff, value);

  /// <summary>
  /// Converts the typed asset reference with AssetHandles.ToHandle and stores it through the ulong
  /// overload.
  /// </summary>
  public static void SetClip(Entity e, AssetRef<AudioClipAsset> value) => SetClip(e, AssetHandles.ToHandle(value));
}
