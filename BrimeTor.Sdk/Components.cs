/*
 * Describes a component type for registration: a named list of typed fields, each with optional
 * display text, flags, a default and numeric bounds.
 */
using System.Collections.Generic;
using BrimeTor.Native;

namespace BrimeTor;

public sealed record ComponentField(string Name, VelletorValueType Type)
{
    public string? DisplayName { get; init; }
    public string? Tooltip { get; init; }
    public uint Flags { get; init; }
    public object? Default { get; init; }
    public float? Minimum { get; init; }
    public float? Maximum { get; init; }
}

public sealed record ComponentTypeOptions(string Name, IReadOnlyList<ComponentField> Fields)
{
    public string? DisplayName { get; init; }
    public string? Category { get; init; }
    public string? Description { get; init; }
    /// <summary>
    /// The schema version is 1 unless the caller sets another value.
    /// </summary>
    public uint SchemaVersion { get; init; } = 1;
    public uint Flags { get; init; }
}
