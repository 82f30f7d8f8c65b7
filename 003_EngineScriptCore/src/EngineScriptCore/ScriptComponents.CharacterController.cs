using System.Numerics;

namespace Velletor.EngineScripting;

public static class NetworkCharacterController
{
    const ComponentType Type = ComponentType.NetworkCharacterController;

    public static bool Has(Entity e) => ComponentAccess.Has(e, ComponentType.NetworkCharacterController);
    public static bool IsEnabled(Entity e) => ComponentAccess.GetBool(e, ComponentType.NetworkCharacterController, 206918416u);
    public static bool IsGrounded(Entity e) => ComponentAccess.GetBool(e, ComponentType.NetworkCharacterController, 3703543685u);
    public static bool IsJumpPressed(Entity e) => ComponentAccess.GetBool(e, ComponentType.NetworkCharacterController, 1807677830u);
    public static float GetHeight(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, 3027233828u);
    public static float GetRadius(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, 2638105545u);
    public static float GetMoveSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, 3195327337u);
    public static float GetSprintMultiplier(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, 3629931507u);
    public static float GetJumpSpeed(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, 3337898770u);
    public static float GetGravity(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, 4055388467u);
    public static float GetAirControl(Entity e) => ComponentAccess.GetFloat(e, ComponentType.NetworkCharacterController, 1202043678u);
    public static Vector3 GetVelocity(Entity e) => ComponentAccess.GetVector3(e, ComponentType.NetworkCharacterController, 1656100796u);
    public static void SetVelocity(Entity e, Vector3 value) => ComponentAccess.SetVector3(e, ComponentType.NetworkCharacterController, 1656100796u, value);
}
