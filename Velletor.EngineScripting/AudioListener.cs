namespace Velletor.EngineScripting;

using System.Numerics;

/// <summary>
/// Static wrappers over ComponentAccess for the AudioListener component. Every member uses the Type
/// constant.
/// </summary>
public static class AudioListener
{
  private const ComponentType Type = ComponentType.AudioListener;

  /// <summary>Returns true when the entity has the AudioListener component.</summary>
  public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

  /// <summary>AudioListener.Enabled — Whether this listener is active.</summary>
  public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.AudioListener.Enabled);
  public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.AudioListener.Enabled, value);

  /// <summary>AudioListener.Gain — Master gain applied after listener processing.</summary>
  public static float GetGain(Entity e) => ComponentAccess.GetFloat(e, Type, ScriptFields.AudioListener.Gain);
  /// <summary>
  /// Gain is written as given, with no clamping here.
  /// </summary>
  public static void SetGain(Entity e, float value) => ComponentAccess.SetFloat(e, Type, ScriptFields.AudioListener.Gain, value);
}
