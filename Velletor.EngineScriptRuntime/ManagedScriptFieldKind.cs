/*
 * Lists the value kinds a script field can map to; save blobs store each kind as its byte value,
 * so the order of the members matters.
 */
namespace Velletor.EngineScriptRuntime;

public enum ManagedScriptFieldKind
{
    Bool,
    Int32,
    UInt32,
    Int64,
    Float,
    Double,
    String,
    Vector2,
    Vector3,
    Vector4,
    Quaternion,
    Color,
    EntityReference,
    AssetReference,
    Enum
}
