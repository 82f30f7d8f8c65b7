
namespace Velletor.EngineScripting;

// Hand-written mirror of SpawnPoint.cs → mod.Gameplay.SpawnPoint.Component.
public static class SpawnPoint
{
    private const ComponentType Type = ComponentType.SpawnPoint;

    public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

    public static bool IsPlayerSpawn(Entity e) => ComponentAccess.GetBool(e, Type, 3964075371u);
    public static void SetPlayerSpawn(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3964075371u, value);

    public static string GetTag(Entity e) => ComponentAccess.GetString(e, Type, 1659810159u);
    public static void SetTag(Entity e, string value) => ComponentAccess.SetString(e, Type, 1659810159u, value);
}
