/*
 * Declares the particle emitter shape options and whether particles simulate in local or world
 * space.
 */
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting;

public enum ParticleEmitterShape : uint
{
    Point = 0,
    Sphere = 1,
    Box = 2,
    Cone = 3,
    Circle = 4,
    Line = 5,
    Cylinder = 6,
    MeshSurface = 7,
    MeshVolume = 8
}

public enum ParticleSimulationSpace : uint
{
    Local = 0,
    World = 1
}
