namespace Velletor.EngineScripting;

using System.Numerics;

public static class AudioSource
{
  private const ComponentType Type = ComponentType.AudioSource;

  /// <summary>Returns true when the entity has the AudioSource component.</summary>
  public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

  /// <summary>AudioSource.Enabled — Whether the source participates in playback and 3D updates.</summary>
  public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 795084876u);
  public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 795084876u, value);

  /// <summary>AudioSource.Playing — Editor play toggle. Runtime start/stop uses Play() and Stop(); this mirrors that state in SoA.</summary>
  public static bool IsPlaying(Entity e) => ComponentAccess.GetBool(e, Type, 930224347u);
  public static void Play(Entity e) => ComponentAccess.SetBool(e, Type, 930224347u, true);
  public static void Stop(Entity e) => ComponentAccess.SetBool(e, Type, 930224347u, false);

  /// <summary>AudioSource.PlayOnAwake — Tracked only; runtime playback is driven by Play(), not by the default viewport simulation tick.</summary>
  public static bool IsPlayOnAwake(Entity e) => ComponentAccess.GetBool(e, Type, 2991079795u);
  public static void SetPlayOnAwake(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2991079795u, value);

  /// <summary>AudioSource.Loop — Restart the clip when it reaches the end.</summary>
  public static bool IsLooping(Entity e) => ComponentAccess.GetBool(e, Type, 226929853u);
  public static void SetLooping(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 226929853u, value);

  /// <summary>AudioSource.Is3D — Use the entity transform as the 3D emitter position.</summary>
  public static bool IsSpatial(Entity e) => ComponentAccess.GetBool(e, Type, 1599909877u);
  public static void SetSpatial(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1599909877u, value);

  /// <summary>AudioSource.Mute — Silence output while still updating playback timing.</summary>
  public static bool IsMuted(Entity e) => ComponentAccess.GetBool(e, Type, 1004255470u);
  public static void SetMuted(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1004255470u, value);

  /// <summary>AudioSource.PreviewInEditor — OFF: stopped in Edit mode. ON: one source plays on Simulate start, stops on stop/editor.</summary>
  public static bool IsPreviewInEditor(Entity e) => ComponentAccess.GetBool(e, Type, 2719455955u);
  public static void SetPreviewInEditor(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2719455955u, value);

  /// <summary>AudioSource.Clip — Audio clip bound to this source.</summary>
  public static ulong GetClip(Entity e) => ComponentAccess.GetULong(e, Type, 2665851505u);
  public static void SetClip(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, 2665851505u, value);

  /// <summary>AudioSource.Volume — Linear amplitude gain.</summary>
  public static float GetVolume(Entity e) => ComponentAccess.GetFloat(e, Type, 1582265121u);
  public static void SetVolume(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1582265121u, value);

  /// <summary>AudioSource.Pitch — Playback rate multiplier.</summary>
  public static float GetPitch(Entity e) => ComponentAccess.GetFloat(e, Type, 836187379u);
  public static void SetPitch(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 836187379u, value);

  /// <summary>AudioSource.MinDistance — Full volume up to this distance.</summary>
  public static float GetMinDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 1095648430u);
  public static void SetMinDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1095648430u, value);

  /// <summary>AudioSource.MaxDistance — Silence beyond this distance.</summary>
  public static float GetMaxDistance(Entity e) => ComponentAccess.GetFloat(e, Type, 3078478104u);
  public static void SetMaxDistance(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3078478104u, value);

  /// <summary>AudioSource.Rolloff — Attenuation slope between min and max.</summary>
  public static float GetRolloff(Entity e) => ComponentAccess.GetFloat(e, Type, 3666532941u);
  public static void SetRolloff(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3666532941u, value);

  /// <summary>AudioSource.DopplerScale — Doppler effect intensity (0 to disable).</summary>
  public static float GetDopplerScale(Entity e) => ComponentAccess.GetFloat(e, Type, 985895913u);
  public static void SetDopplerScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 985895913u, value);

  /// <summary>AudioSource.Bus — Named bus for submix routing.</summary>
  public static string GetBus(Entity e) => ComponentAccess.GetString(e, Type, 3911984583u);
  public static void SetBus(Entity e, string value) => ComponentAccess.SetString(e, Type, 3911984583u, value);

  /// <summary>AudioSource.Priority — Lower numbers are more important when voices are limited.</summary>
  public static uint GetPriority(Entity e) => ComponentAccess.GetUInt(e, Type, 1958121247u);
  public static void SetPriority(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 1958121247u, value);

  /// <summary>AudioSource.Attenuation — Distance falloff model for spatial playback.</summary>
  public static AudioAttenuationModel GetAttenuation(Entity e) => (AudioAttenuationModel)ComponentAccess.GetUInt(e, Type, 384572857u);
  public static void SetAttenuation(Entity e, AudioAttenuationModel value) => ComponentAccess.SetUInt(e, Type, 384572857u, (uint)value);

  /// <summary>AudioSource.CustomCurve — Piecewise control points when Attenuation is Custom: (distanceNormalized, gain, 0) in XYZ.</summary>
  public static Vector3 GetCustomCurve(Entity e) => ComponentAccess.GetVector3(e, Type, 1647987311u);
  public static void SetCustomCurve(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 1647987311u, value);

  /// <summary>AudioSource.Spread — Stereo spread in degrees from 0 (mono) to 360.</summary>
  public static float GetSpread(Entity e) => ComponentAccess.GetFloat(e, Type, 3240564104u);
  public static void SetSpread(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3240564104u, value);

  /// <summary>AudioSource.ConeInnerAngle — Inner cone half-angle in degrees where volume is unscaled.</summary>
  public static float GetConeInnerAngle(Entity e) => ComponentAccess.GetFloat(e, Type, 360836275u);
  public static void SetConeInnerAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 360836275u, value);

  /// <summary>AudioSource.ConeOuterAngle — Outer cone half-angle in degrees where OuterVolume applies outside it.</summary>
  public static float GetConeOuterAngle(Entity e) => ComponentAccess.GetFloat(e, Type, 1738542578u);
  public static void SetConeOuterAngle(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1738542578u, value);

  /// <summary>AudioSource.ConeOuterVolume — Gain applied outside the outer cone.</summary>
  public static float GetConeOuterVolume(Entity e) => ComponentAccess.GetFloat(e, Type, 3741560877u);
  public static void SetConeOuterVolume(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3741560877u, value);

  /// <summary>AudioSource.LowPassCutoff — Low-pass filter cutoff frequency in Hz. Zero disables filtering.</summary>
  public static float GetLowPassCutoff(Entity e) => ComponentAccess.GetFloat(e, Type, 2304326279u);
  public static void SetLowPassCutoff(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2304326279u, value);

  public static void SetClip(Entity e, AssetRef<AudioClipAsset> value) => SetClip(e, AssetHandles.ToHandle(value));
}
