/*
 * Spins its entity every frame around a chosen axis at a set rate, after shifting it by an offset
 * and logging a greeting once at start.
 */
using System.Numerics;
using Velletor.EngineScripting;

namespace SampleGame;

public enum SpinAxis
{
    X,
    Y,
    Z
}

/// <summary>Turns its entity around an axis and says hello when it starts.</summary>
[ScriptDisplayName("Spinner")]
public sealed class Spinner : EntityScript
{
    [Range(0f, 720f)]
    public float DegreesPerSecond = 90f;

    public Vector3 Offset = new(0f, 1f, 0f);

    public Color Tint = new(1f, 0.5f, 0f);

    public SpinAxis Axis = SpinAxis.Y;

    [SerializeField]
    private string greeting = "Hello from Spinner";

    protected override void OnStart()
    {
        Debug.Log($"{greeting} on {Entity.Name}");
        Transform transform = Transform;
        transform.Position += Offset;
    }

    protected override void OnUpdate(float deltaTime)
    {
        // Any value other than X or Z falls back to the Y axis.
        Vector3 axis = Axis switch
        {
            SpinAxis.X => Vector3.UnitX,
            SpinAxis.Z => Vector3.UnitZ,
            _ => Vector3.UnitY
        };
        // Converts degrees to radians and scales by frame time; at 90 degrees per second and 0.5 s
        // this gives about 0.785 radians.
        float radians = DegreesPerSecond * deltaTime * MathF.PI / 180f;
        Transform transform = Transform;
        // Normalizing after each multiply stops rounding drift from building up over many frames.
        transform.Rotation = Quaternion.Normalize(transform.Rotation * Quaternion.CreateFromAxisAngle(axis, radians));
    }
}
