using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>Audio mixer (buses with volume/mute/low-pass) and side-chain ducking.</summary>
public static class Audio
{
    /// <summary>Names of the built-in mixer buses.</summary>
    public const string MasterBus = "Master";
    /// <summary>
    /// Buses are addressed by plain string names. These constants name the built-in buses, and
    /// CreateBus can add more under an existing parent.
    /// </summary>
    public const string MusicBus = "Music";
    public const string SfxBus = "SFX";
    public const string UiBus = "UI";
    public const string VoiceBus = "Voice";
    public const string AmbienceBus = "Ambience";

    /// <summary>
    /// The bus name is passed straight through to the native call, and its bool result is returned
    /// as is.
    /// </summary>
    public static bool SetBusVolume(string bus, float volume) => NativeApi.AudioSetBusVolume(bus, volume);
    public static float GetBusVolume(string bus) => NativeApi.AudioGetBusVolume(bus);
    public static bool SetBusMuted(string bus, bool muted) => NativeApi.AudioSetBusMuted(bus, muted);
    public static bool IsBusMuted(string bus) => NativeApi.AudioIsBusMuted(bus);

    /// <summary>Low-pass the bus (e.g. muffled music behind menus).</summary>
    public static bool SetBusLowPass(string bus, float cutoffHz) => NativeApi.AudioSetBusLowPass(bus, cutoffHz);

    /// <summary>Create a new mixer bus at runtime under an existing parent.</summary>
    public static bool CreateBus(string name, string parent = MasterBus) => NativeApi.AudioCreateBus(name, parent);

    /// <summary>Attenuate <paramref name="target"/> bus while the <paramref name="trigger"/> bus is active
    /// (e.g. voice ducking music/SFX).</summary>
    public static bool SetDucking(string target, string trigger, float duckVolume = 0.3f, float attackSeconds = 0.05f, float releaseSeconds = 0.5f)
        => NativeApi.AudioSetDucking(target, trigger, duckVolume, attackSeconds, releaseSeconds);

    /// <summary>
    /// Takes the same target and trigger pair that was given to SetDucking.
    /// </summary>
    public static bool ClearDucking(string target, string trigger) => NativeApi.AudioClearDucking(target, trigger);
}
