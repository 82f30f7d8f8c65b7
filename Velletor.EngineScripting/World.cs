namespace Velletor.EngineScripting;

/// <summary>
/// Value handle to a native world: editor play, client or server.
/// </summary>
public readonly struct World
{
    internal World(ulong id)
    {
        Id = id;
    }

    internal ulong Id { get; }

    public static World Current => new(ScriptInternals.CurrentWorldId);

    /// <summary>
    /// Id 0 stands for no world, so the native kind query is skipped.
    /// </summary>
    public WorldKind Kind => Id == 0 ? WorldKind.None : (WorldKind)NativeApi.WorldGetKind(Id);
}
