/*
 * Exposes the collider component of an entity to scripts as pairs of static get and set methods,
 * one pair per property. Every method forwards to ComponentAccess with the entity, the component
 * type fixed in Type and a constant uint key. The getter and setter of a pair pass the same key,
 * so they read and write one stored value. The class keeps no state of its own, and no method
 * validates a value or checks for the component before forwarding. Has is the only query here for
 * whether the component is present.
 */
using System;
using System.Numerics;
namespace Velletor.EngineScripting
{
    public static class Collider
    {
        /// <summary>
        /// Passed with every key below, so each lookup names both the component and the property.
        /// </summary>
        private const ComponentType Type = ComponentType.Collider;
        public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

        /// <summary>
        /// The shape is stored as a uint: the setter casts the enum to uint and the getter casts
        /// back. The cast does not check that the number names a ColliderShapeType member, so any
        /// uint under this key comes back as-is.
        /// </summary>
        public static ColliderShapeType GetShape(Entity e) => (ColliderShapeType)ComponentAccess.GetUInt(e, Type, 2707293215u);
        public static void SetShape(Entity e, ColliderShapeType value) => ComponentAccess.SetUInt(e, Type, 2707293215u, (uint)value);

        /// <summary>
        /// Same uint round trip as the shape, here for GameplayLayer, again with no check for a
        /// named member.
        /// </summary>
        public static GameplayLayer GetGameplayLayer(Entity e) => (GameplayLayer)ComponentAccess.GetUInt(e, Type, 1863327679u);
        public static void SetGameplayLayer(Entity e, GameplayLayer value) => ComponentAccess.SetUInt(e, Type, 1863327679u, (uint)value);

        /// <summary>
        /// The mesh geometry enum follows the same unchecked uint round trip.
        /// </summary>
        public static MeshColliderGeometry GetMeshGeometry(Entity e) => (MeshColliderGeometry)ComponentAccess.GetUInt(e, Type, 1682819075u);
        public static void SetMeshGeometry(Entity e, MeshColliderGeometry value) => ComponentAccess.SetUInt(e, Type, 1682819075u, (uint)value);

        /// <summary>
        /// A plain uint with no bound enforced here, so zero or very large values pass straight to
        /// ComponentAccess.
        /// </summary>
        public static uint GetConvexHullMaxPoints(Entity e) => ComponentAccess.GetUInt(e, Type, 895719263u);
        public static void SetConvexHullMaxPoints(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 895719263u, value);

        /// <summary>
        /// The bool getters have different names from their setters (IsEnabled, IsTrigger,
        /// DebugDraws, UsesMeshFromRenderer), but each pair still shares one key.
        /// </summary>
        public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, Type, 448885167u);
        public static void SetEnabled(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 448885167u, value);

        public static bool IsTrigger(Entity e) => ComponentAccess.GetBool(e, Type, 3239255054u);
        public static void SetTrigger(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3239255054u, value);

        public static bool DebugDraws(Entity e) => ComponentAccess.GetBool(e, Type, 3268464563u);
        public static void SetDebugDraw(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 3268464563u, value);

        public static bool UsesMeshFromRenderer(Entity e) => ComponentAccess.GetBool(e, Type, 4045894307u);
        public static void SetUseMeshFromRenderer(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 4045894307u, value);

        /// <summary>
        /// Vector3 properties are read and written whole; to change one axis, read the vector, edit
        /// the copy and write it back, since there is no per-axis setter.
        /// </summary>
        public static Vector3 GetLocalOffset(Entity e) => ComponentAccess.GetVector3(e, Type, 1288454182u);
        public static void SetLocalOffset(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 1288454182u, value);

        public static Vector3 GetLocalRotation(Entity e) => ComponentAccess.GetVector3(e, Type, 2033350875u);
        public static void SetLocalRotation(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 2033350875u, value);

        public static Vector3 GetBoxHalfExtents(Entity e) => ComponentAccess.GetVector3(e, Type, 2064880087u);
        public static void SetBoxHalfExtents(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 2064880087u, value);

        /// <summary>
        /// Radius, height, friction and restitution floats are forwarded unchecked, so negative or
        /// NaN values are not rejected here.
        /// </summary>
        public static float GetSphereRadius(Entity e) => ComponentAccess.GetFloat(e, Type, 4082774829u);
        public static void SetSphereRadius(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 4082774829u, value);

        public static float GetCapsuleRadius(Entity e) => ComponentAccess.GetFloat(e, Type, 119020587u);
        public static void SetCapsuleRadius(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 119020587u, value);

        public static float GetCapsuleHeight(Entity e) => ComponentAccess.GetFloat(e, Type, 726664602u);
        public static void SetCapsuleHeight(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 726664602u, value);

        /// <summary>
        /// Layer and mask are plain uints with no bit or range check in these accessors.
        /// </summary>
        public static uint GetCollisionLayer(Entity e) => ComponentAccess.GetUInt(e, Type, 551820443u);
        public static void SetCollisionLayer(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 551820443u, value);

        public static uint GetCollisionMask(Entity e) => ComponentAccess.GetUInt(e, Type, 2321482086u);
        public static void SetCollisionMask(Entity e, uint value) => ComponentAccess.SetUInt(e, Type, 2321482086u, value);

        public static float GetStaticFriction(Entity e) => ComponentAccess.GetFloat(e, Type, 3810344407u);
        public static void SetStaticFriction(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 3810344407u, value);

        public static float GetDynamicFriction(Entity e) => ComponentAccess.GetFloat(e, Type, 850282530u);
        public static void SetDynamicFriction(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 850282530u, value);

        public static float GetRestitution(Entity e) => ComponentAccess.GetFloat(e, Type, 2935882873u);
        public static void SetRestitution(Entity e, float value) => ComponentAccess.SetFloat(e, Type, 2935882873u, value);

        /// <summary>
        /// The mesh is returned and set as a raw ulong; nothing here checks what the number refers
        /// to.
        /// </summary>
        public static ulong GetMesh(Entity e) => ComponentAccess.GetULong(e, Type, 228674795u);
        public static void SetMesh(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, 228674795u, value);

    }
}
