/*
 * Immutable descriptions of managed script classes and their fields. Each class record holds its
 * list of field records. Every property is required and is set only at initialization.
 */
namespace Velletor.EngineScriptRuntime;

public sealed class ManagedScriptFieldMetadata
{
    public required string Name { get; init; }
    public required string DisplayName { get; init; }
    public required string ManagedTypeName { get; init; }
    public required string DefaultValueText { get; init; }
    public required ManagedScriptFieldKind FieldKind { get; init; }
    public required bool Serialized { get; init; }
    public required bool Editable { get; init; }
    public required bool ReadOnly { get; init; }
    public required bool IsPublic { get; init; }
    /// <summary>
    /// RangeMin and RangeMax must be set even when HasRange is false, because they are required
    /// members.
    /// </summary>
    public required bool HasRange { get; init; }
    public required float RangeMin { get; init; }
    public required float RangeMax { get; init; }
    public required string Tooltip { get; init; }
}

public sealed class ManagedScriptClassMetadata
{
    public required string AssemblyName { get; init; }
    public required string NamespaceName { get; init; }
    public required string ClassName { get; init; }
    public required string DisplayName { get; init; }
    public required bool IsAbstract { get; init; }
    /// <summary>
    /// Every class record carries an integer execution order, even when no ordering was specified
    /// for that class.
    /// </summary>
    public required int DefaultExecutionOrder { get; init; }
    /// <summary>
    /// Holds the field records of this class.
    /// </summary>
    public required IReadOnlyList<ManagedScriptFieldMetadata> Fields { get; init; }
}
