/*
 * Gives scripts get and set access to an entity's UI canvas component: visibility, input, canvas
 * space, screen offset, world size and a document value. Every method forwards to ComponentAccess
 * with ComponentType.UICanvas and the key that its paired getter or setter also uses. Nothing is
 * stored or checked here.
 */
using System;
using System.Numerics;
namespace Velletor.EngineScripting
{
    public static class UICanvas
    {
        private const ComponentType Type = ComponentType.UICanvas;
        public static bool Has(Entity e) => ComponentAccess.Has(e, Type);

        public static bool IsVisible(Entity e) => ComponentAccess.GetBool(e, Type, 881702838u);
        public static void SetVisible(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 881702838u, value);

        public static bool ReceivesInput(Entity e) => ComponentAccess.GetBool(e, Type, 1011689679u);
        public static void SetReceiveInput(Entity e, bool value) => ComponentAccess.SetBool(e, Type, 1011689679u, value);

        /// <summary>
        /// The space enum is stored as a uint and cast back on read without checking that it names
        /// a UICanvasSpace member.
        /// </summary>
        public static UICanvasSpace GetSpace(Entity e) => (UICanvasSpace)ComponentAccess.GetUInt(e, Type, 616085034u);
        public static void SetSpace(Entity e, UICanvasSpace value) => ComponentAccess.SetUInt(e, Type, 616085034u, (uint)value);

        public static Vector3 GetScreenOffset(Entity e) => ComponentAccess.GetVector3(e, Type, 403757987u);
        public static void SetScreenOffset(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 403757987u, value);

        public static Vector3 GetWorldSize(Entity e) => ComponentAccess.GetVector3(e, Type, 3087212545u);
        public static void SetWorldSize(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, Type, 3087212545u, value);

        /// <summary>
        /// The document is a raw ulong, passed through unchanged in both directions.
        /// </summary>
        public static ulong GetDocument(Entity e) => ComponentAccess.GetULong(e, Type, 2108897589u);
        public static void SetDocument(Entity e, ulong value) => ComponentAccess.SetULong(e, Type, 2108897589u, value);

    }
}
