using BrimeTor.Hosting;

namespace BrimeTor;

/// <summary>A handle to one engine registration.</summary>
/// <remarks>Zero, the default, names nothing.</remarks>
public readonly record struct Registration(ulong Handle)
{
    /// <summary>True when this handle names a registration.</summary>
    public bool IsValid => Handle != 0;
}

/// <summary>A world object, by the engine's identity.</summary>
/// <remarks>The default value names nothing.</remarks>
public readonly record struct Entity(ulong Id)
{
    /// <summary>The identity that names no object.</summary>
    public static readonly Entity None = new(0);

    /// <summary>True when this identifies no object.</summary>
    public bool IsNone => Id == 0;
}

/// <summary>The name of a component kind.</summary>
public readonly record struct ComponentType(ulong Id)
{
    /// <summary>True when this handle names a component kind.</summary>
    public bool IsValid => Id != 0;
}

/// <summary>
/// The frame time and the available size for one draw.
/// </summary>
public readonly record struct DrawArgs(float DeltaSeconds, float Width, float Height);
