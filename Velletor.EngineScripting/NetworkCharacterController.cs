/*
 * Exposes a networked character controller component to scripts through ComponentAccess, reading
 * each field by ComponentType.NetworkCharacterController and a ScriptFields id. Velocity is the
 * only field with a setter. Everything else, including grounded and jump state and the movement
 * tuning values, can only be read here.
 */
using System.Numerics;

namespace Velletor.EngineScripting;

public static class NetworkCharacterController
{
    const ComponentType Type = ComponentType.NetworkCharacterController;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.NetworkCharacterController);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.Enabled);
    public static bool IsGrounded(Entity e) => ComponentAccess.GetBool(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.Grounded);
    /// <summary>
    /// IsJumpPressed reads the JumpPending field, and below it GetMoveSpeed and GetSprintMultiplier
    /// read WalkSpeed and RunMultiplier. A search by field name will therefore not match these
    /// method names.
    /// </summary>
    public static bool IsJumpPressed(Entity e) => ComponentAccess.GetBool(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.JumpPending);
    public static float GetHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.Height);
    public static float GetRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.Radius);
    public static float GetMoveSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.WalkSpeed);
    public static float GetSprintMultiplier(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.RunMultiplier);
    public static float GetJumpSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.JumpSpeed);
    public static float GetGravity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.Gravity);
    public static float GetAirControl(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.AirControl);
    public static Vector3 GetVelocity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.Velocity);
    /// <summary>
    /// Velocity is written as a whole Vector3, so to change one axis, read the vector, edit that
    /// component and write it back.
    /// </summary>
    public static void SetVelocity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.NetworkCharacterController, ScriptFields.NetworkCharacterController.Velocity, value);
}
