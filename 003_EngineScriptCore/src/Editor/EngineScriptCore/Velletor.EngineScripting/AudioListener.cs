namespace Velletor.EngineScripting;

using System.Numerics;

public static class AudioListener
{
  private const ComponentType Type = ComponentType.AudioListener;

  /// <summary>Returns true when the entity has the AudioListener component.</summary>
  public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

  /// <summary>AudioListener.Enabled — Whether this listener is active.</summary>
  public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 3800168975u);
  public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3800168975u, value);

  /// <summary>AudioListener.Gain — Master gain applied after listener processing.</summary>
  public static float GetGain(Entity e) => ComponentAccess.GetFloat(e, Type, 390498085u);
  public static void SetGain(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 390498085u, value);
}
