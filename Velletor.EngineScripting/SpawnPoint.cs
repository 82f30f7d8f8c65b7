
/*
 * Lets scripts test whether an entity has the spawn point component, and read or write its
 * player-spawn flag and string tag through ComponentAccess.
 */
namespace Velletor.EngineScripting;

// Hand-written mirror of SpawnPoint.cs → mod.Gameplay.SpawnPoint.Component.
public static class SpawnPoint
{
    private const ComponentType Type = ComponentType.SpawnPoint;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsPlayerSpawn(Entity e) => ComponentAccess.GetBool(e, Type, ScriptFields.SpawnPoint.PlayerSpawn);
    public static void SetPlayerSpawn(Entity e, bool value) => ComponentAccess.SetBool(e, Type, ScriptFields.SpawnPoint.PlayerSpawn, value);

    public static string GetTag(Entity e) => ComponentAccess.GetString(e, Type, ScriptFields.SpawnPoint.Tag);
    /// <summary>
    /// SetTag forwards the string without checking it for null or empty.
    /// </summary>
    public static void SetTag(Entity e, string value) => ComponentAccess.SetString(e, Type, ScriptFields.SpawnPoint.Tag, value);
}
