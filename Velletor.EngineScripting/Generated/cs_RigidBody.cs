/*
 * Exposes an entity's rigid body component to scripts: body type, gravity, sleep and wake
 * switches, mass and damping, velocities, inertia and per-axis position and rotation locks. Each
 * accessor forwards to ComponentAccess with ComponentType.RigidBody and a constant uint key that
 * its matching getter or setter shares. Two helpers at the end set all three position locks or all
 * three rotation locks by calling the single-axis setters in turn. The class holds no state, and
 * nothing here orders calls or checks values.
 */
using System;
using System.Numerics;
namespace Velletor.EngineScripting
{
    public static class RigidBody
    {
        private const ComponentType Type = ComponentType.RigidBody;
        public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

        /// <summary>
        /// BodyType makes a uint round trip: it is cast to uint on write and back on read, with no
        /// check that the stored number is a named member.
        /// </summary>
        public static BodyType GetBodyType(Entity e) => (BodyType)ComponentAccess.GetUInt(e, Type, 3382543483u);
        public static void SetBodyType(Entity e, BodyType value) => ComponentAccess.SetUInt(e, Type, 3382543483u, (uint)value);

        public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 1665020864u);
        public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1665020864u, value);

        public static bool UsesGravity(Entity e) => ComponentAccess.GetBool(e, Type, 765990352u);
        public static void SetUseGravity(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 765990352u, value);

        /// <summary>
        /// A plain bool write; this accessor does not look at AllowsSleep or any other property
        /// before storing it.
        /// </summary>
        public static bool IsAwake(Entity e) => ComponentAccess.GetBool(e, Type, 2188995082u);
        public static void SetAwake(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 2188995082u, value);

        /// <summary>
        /// Mass, damping and gravity scale are forwarded as-is, so zero, negative or NaN values are
        /// not rejected here.
        /// </summary>
        public static float GetMass(Entity e) => ComponentAccess.GetFloat(e, Type, 3694527383u);
        public static void SetMass(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3694527383u, value);

        public static float GetLinearDamping(Entity e) => ComponentAccess.GetFloat(e, Type, 3328037616u);
        public static void SetLinearDamping(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3328037616u, value);

        public static float GetAngularDamping(Entity e) => ComponentAccess.GetFloat(e, Type, 3127531331u);
        public static void SetAngularDamping(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3127531331u, value);

        public static float GetGravityScale(Entity e) => ComponentAccess.GetFloat(e, Type, 2815185435u);
        public static void SetGravityScale(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2815185435u, value);

        /// <summary>
        /// Velocities and the inertia tensor are whole Vector3 values, so changing one axis means
        /// reading the vector, editing the copy and writing it back.
        /// </summary>
        public static Vector3 GetLinearVelocity(Entity e) => ComponentAccess.GetVector3(e, Type, 2074289013u);
        public static void SetLinearVelocity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 2074289013u, value);

        public static Vector3 GetAngularVelocity(Entity e) => ComponentAccess.GetVector3(e, Type, 1240446464u);
        public static void SetAngularVelocity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 1240446464u, value);

        public static Vector3 GetInertiaTensor(Entity e) => ComponentAccess.GetVector3(e, Type, 621088674u);
        public static void SetInertiaTensor(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 621088674u, value);

        public static bool AllowsSleep(Entity e) => ComponentAccess.GetBool(e, Type, 992902975u);
        public static void SetAllowSleep(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 992902975u, value);

        /// <summary>
        /// Each lock has its own bool key, so the axes can be set one at a time or through the
        /// helpers below.
        /// </summary>
        public static bool GetLockPositionX(Entity e) => ComponentAccess.GetBool(e, Type, 4268826349u);
        public static void SetLockPositionX(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 4268826349u, value);

        public static bool GetLockPositionY(Entity e) => ComponentAccess.GetBool(e, Type, 4252048730u);
        public static void SetLockPositionY(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 4252048730u, value);

        public static bool GetLockPositionZ(Entity e) => ComponentAccess.GetBool(e, Type, 4235271111u);
        public static void SetLockPositionZ(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 4235271111u, value);

        public static bool GetLockRotationX(Entity e) => ComponentAccess.GetBool(e, Type, 1260435774u);
        public static void SetLockRotationX(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1260435774u, value);

        public static bool GetLockRotationY(Entity e) => ComponentAccess.GetBool(e, Type, 1277213393u);
        public static void SetLockRotationY(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1277213393u, value);

        public static bool GetLockRotationZ(Entity e) => ComponentAccess.GetBool(e, Type, 1226880536u);
        public static void SetLockRotationZ(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1226880536u, value);

        /// <summary>
        /// Writes X, then Y, then Z with three separate calls; if one throws, the axes after it
        /// keep their old values. To leave an axis unchanged, pass its current value, e.g.
        /// SetPositionLocks(e, true, GetLockPositionY(e), false).
        /// </summary>
        public static void SetPositionLocks(Entity e, bool x, bool y, bool z)
        {
            SetLockPositionX(e, x);
            SetLockPositionY(e, y);
            SetLockPositionZ(e, z);
        }

        /// <summary>
        /// The same pattern for rotation: three independent writes in X, Y, Z order, each through
        /// its single-axis setter.
        /// </summary>
        public static void SetRotationLocks(Entity e, bool x, bool y, bool z)
        {
            SetLockRotationX(e, x);
            SetLockRotationY(e, y);
            SetLockRotationZ(e, z);
        }

    }
}
