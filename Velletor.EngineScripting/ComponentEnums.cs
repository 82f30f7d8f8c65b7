/*
 * Declares uint-backed option sets for physics body types, collider shapes, mesh collider
 * geometry, billboard facing, ragdoll modes, buoyancy force and sampling, and cloth pinning.
 */
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting;

public enum BodyType : uint
{
    Static = 0,
    Dynamic = 1,
    Kinematic = 2
}

public enum ColliderShapeType : uint
{
    Box = 0,
    Sphere = 1,
    Capsule = 2,
    Mesh = 3
}

public enum MeshColliderGeometry : uint
{
    /// <summary>
    /// Auto is zero, so a zero-initialized geometry setting reads as Auto.
    /// </summary>
    Auto = 0,
    TriangleMesh = 1,
    ConvexHull = 2,
    BoundsBox = 3
}

public enum BillboardFacingMode : uint
{
    ScreenAligned = 0,
    WorldUp = 1,
}

public enum RagdollMode : uint
{
    Animated = 0,
    Simulated = 1,
    Blend = 2
}

public enum BuoyancyForceModel : uint
{
    AutoTrim = 0,
    PhysicalDisplacement = 1
}

public enum BuoyancySamplingMode : uint
{
    HullBounds = 0,
    CustomPoints = 1
}

public enum ClothPinMode : uint
{
    TopEdge = 0,
    VertexColorRed = 1,
    BoneWeights = 2,
    Painted = 3
}
