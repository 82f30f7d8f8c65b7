using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>
/// Queries whether an entity has a given component.
/// </summary>
public static class Components
{
    /// <summary>
    /// A dead entity reports false without a native component lookup.
    /// </summary>
    public static bool Has(Entity entity, ComponentType component)
    {
        return entity.IsAlive && InternalCalls.Component_Has(entity.WorldId, entity.Handle, component);
    }
}
