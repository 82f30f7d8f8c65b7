/*
 * Declares the data a raycast hit carries, the outcome codes of an input rebind, the audio
 * attenuation models, and the fixed uint identifiers for the engine's component types.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting;

/// <summary>
/// A plain struct with public mutable fields; a default instance has a default Entity, zero
/// vectors, zero Distance and Layer GameplayLayer.Default.
/// </summary>
public struct RaycastHit
{
    public Entity Entity;
    public Vector3 Point;
    public Vector3 Normal;
    public float Distance;
    public GameplayLayer Layer;
    public bool Trigger;
    public bool IsRagdoll;
    public int BoneIndex;
    public Entity BoneEntity;
}

public enum RebindResult : int
{
    /// <summary>
    /// Applied is zero, so a default RebindResult reads as Applied.
    /// </summary>
    Applied = 0,
    Conflict = 1,
    NotFound = 2,
    Invalid = 3
}

public enum AudioAttenuationModel : uint
{
    Smooth = 0, Linear = 1, Inverse = 2, Custom = 3
}

public enum ComponentType : uint
{
    /// <summary>
    /// Values are explicit 32-bit constants rather than a sequence, so changing one changes the
    /// number produced wherever this enum is cast to uint.
    /// </summary>
    GameplayLayer = 2206410950u, Terrain = 2818509998u, MeshRenderer = 2735736987u, Billboard = 2802141700u, Animator = 3348314932u, Ragdoll = 1328149480u, Camera = 3880549230u,
    CharacterController = 2633190040u, FirstPersonCamera = 1466541235u, ThirdPersonCamera = 1355123780u, Health = 2556511663u, SpawnPoint = 1918008334u,
    DirectionalLight = 848175905u, PointLight = 782866619u, SpotLight = 1077287143u, ReflectionProbe = 71616870u, ProbeVolume = 3589153883u, Rotator = 4088708410u,
    UICanvas = 4156607063u, RigidBody = 169359080u, Collider = 754720349u, Constraint = 2769990010u, ParticleEmitter = 1031809439u, AudioSource = 2075236772u, AudioListener = 4217515005u,
    Ocean = 2049690417u, Cloth = 2995012523u, NetworkCharacterController = 217434296u,
    Buoyancy = 872844915u
}
