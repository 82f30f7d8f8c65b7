using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>
/// Details about a collision. Only guaranteed valid for the duration of the invocation.
/// </summary>
public readonly struct Collision
{
    /// <summary>
    /// Only this assembly can create collisions; scripts receive them but cannot build them.
    /// </summary>
    internal Collision(Entity other, Vector3 point, Vector3 normal, float penetrationDepth)
    {
        Other = other;
        Point = point;
        Normal = normal;
        PenetrationDepth = penetrationDepth;
    }

    public Entity Other { get; }

    public Vector3 Point { get; }

    public Vector3 Normal { get; }

    public float PenetrationDepth { get; }
}

/// <summary>
/// Mutable struct with public fields, so changing a field on a copy leaves the original unchanged.
/// </summary>
public struct Color
{
    public float R, G, B, A;
    
    /// <summary>
    /// Alpha defaults to 1, so a color given three components is opaque.
    /// </summary>
    public Color(float r, float g, float b, float a = 1f)
    {
        R = r;
        G = g;
        B = b;
        A = a;
    }
}
