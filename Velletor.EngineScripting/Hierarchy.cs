/*
 * Wraps the engine's scene-graph calls. Every method checks, directly or through SetParent, that
 * the entity is alive; if it is not, the method returns Entity.Invalid, 0 or nothing without
 * calling the engine. Otherwise it passes the world id and handle to InternalCalls and wraps any
 * returned handle in an Entity of the same world.
 */
namespace Velletor.EngineScripting;

public static class Hierarchy
{
    public static Entity GetParent(Entity entity)
    {
        if (!entity.IsAlive)
            return Entity.Invalid;

        ulong parentHandle = InternalCalls.Scene_GetParent(entity.WorldId, entity.Handle);
        return new Entity(entity.WorldId, parentHandle);
    }

    public static void SetParent(Entity entity, Entity parent)
    {
        if (!entity.IsAlive)
            return;

        // Only the child's liveness is checked, and the parent's handle is passed as is, which is
        // how ClearParent detaches by passing Entity.Invalid.
        InternalCalls.Scene_SetParent(entity.WorldId, entity.Handle, parent.Handle);
    }

    public static void ClearParent(Entity entity)
    {
        SetParent(entity, Entity.Invalid);
    }

    public static int GetChildCount(Entity entity)
    {
        if (!entity.IsAlive)
            return 0;

        return InternalCalls.Scene_GetChildCount(entity.WorldId, entity.Handle);
    }

    public static Entity GetChild(Entity entity, int index)
    {
        // Negative indices are rejected here, while an index past the last child still goes to the
        // engine.
        if (!entity.IsAlive || index < 0)
            return Entity.Invalid;

        ulong childHandle = InternalCalls.Scene_GetChild(entity.WorldId, entity.Handle, index);
        return new Entity(entity.WorldId, childHandle);
    }

    public static Entity FindChild(Entity entity, string name, bool recursive = false)
    {
        if (!entity.IsAlive || string.IsNullOrWhiteSpace(name))
            return Entity.Invalid;

        ulong childHandle = InternalCalls.Scene_FindChild(entity.WorldId, entity.Handle, name, recursive);
        return new Entity(entity.WorldId, childHandle);
    }

    public static Entity FindAncestorWithComponent(Entity entity, ComponentType componentType)
    {
        if (!entity.IsAlive)
            return Entity.Invalid;

        ulong ancestorHandle = InternalCalls.Scene_FindAncestorWithComponent(entity.WorldId, entity.Handle, componentType);
        return new Entity(entity.WorldId, ancestorHandle);
    }
}
