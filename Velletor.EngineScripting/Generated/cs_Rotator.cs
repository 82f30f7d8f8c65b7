/*
 * Lets scripts check for an entity's rotator component and read or write its one float property,
 * degrees per second, through ComponentAccess with a single fixed key.
 */
using System;
using System.Numerics;
namespace Velletor.EngineScripting
{
    public static class Rotator
    {
        private const ComponentType Type = ComponentType.Rotator;
        public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

        public static float GetDegreesPerSecond(Entity e) => ComponentAccess.GetFloat(e, Type, 1372957493u);
        public static void SetDegreesPerSecond(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 1372957493u, value);

    }
}
