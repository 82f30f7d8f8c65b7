/*
 * Gives scripts get and set access to an entity's constraint component. Each call is forwarded to
 * ComponentAccess with ComponentType.Constraint and a fixed uint key shared by the getter and
 * setter of each property. No state is kept here and no value is checked before it is passed on.
 */
using System;
using System.Numerics;
namespace Velletor.EngineScripting
{
    public static class Constraint
    {
        private const ComponentType Type = ComponentType.Constraint;
        public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

        public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 1027653134u);
        public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1027653134u, value);

        /// <summary>
        /// The connected entity goes through GetEntity and SetEntity rather than a raw number, so
        /// scripts pass the Entity value itself.
        /// </summary>
        public static Entity GetConnectedEntity(Entity e) => ComponentAccess.GetEntity(e, Type, 3308626875u);
        public static void SetConnectedEntity(Entity e, Entity value) => ComponentAccess.SetEntity(e, Type, 3308626875u, value);

        public static Vector3 GetLocalAnchor(Entity e) => ComponentAccess.GetVector3(e, Type, 2307795769u);
        public static void SetLocalAnchor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 2307795769u, value);

        public static Vector3 GetConnectedAnchor(Entity e) => ComponentAccess.GetVector3(e, Type, 2690869841u);
        public static void SetConnectedAnchor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 2690869841u, value);

        public static float GetLinearStiffness(Entity e) => ComponentAccess.GetFloat(e, Type, 2073383533u);
        public static void SetLinearStiffness(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2073383533u, value);

        public static bool GetDebugDraw(Entity e) => ComponentAccess.GetBool(e, Type, 2128429994u);
        public static void SetDebugDraw(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2128429994u, value);

    }
}
