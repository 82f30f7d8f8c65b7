/*
 * Creates entities in the current world, by name, from a prefab, or from a prefab placed at a
 * world position, and sets a live character's model; each returned Entity pairs the native handle
 * with the world id read at the start of the call.
 */
namespace Velletor.EngineScripting;

public static class Scene
{
    public static Entity Spawn(string name)
    {
        ulong worldId = ScriptInternals.CurrentWorldId;
        ulong handle = InternalCalls.Scene_SpawnEntity(worldId, name);
        return new Entity(worldId, handle);
    }

    public static Entity Instantiate(string contentPath)
    {
        ulong worldId = ScriptInternals.CurrentWorldId;
        ulong handle = InternalCalls.Scene_InstantiatePrefab(
            worldId,
            contentPath);
        return new Entity(worldId, handle);
    }

    /// <summary>
    /// A dead entity returns false without a native call. The call uses the entity's own WorldId
    /// rather than the current one.
    /// </summary>
    public static bool SetCharacterModel(Entity character, string modelContentPath)
    {
        return character.IsAlive &&
            InternalCalls.Scene_SetCharacterModel(
                character.WorldId,
                character.Handle,
                modelContentPath);
    }

    /// <summary>
    /// Instantiate the prefab and, if it is alive, move it to
    /// <paramref name="position"/> in world space.
    /// </summary>
    public static Entity Instantiate(
        string contentPath,
        System.Numerics.Vector3 position)
    {
        Entity entity = Instantiate(contentPath);
        if (entity.IsAlive)
        {
            // Transform is a struct that holds only ids, so setting a property on this local copy
            // still writes to the engine.
            Transform transform = entity.Transform;
            transform.WorldPosition = position;
        }

        return entity;
    }
}
