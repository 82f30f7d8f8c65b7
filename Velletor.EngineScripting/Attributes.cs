/*
 * Attribute types that only keep their constructor arguments in get-only properties. Their
 * AttributeUsage flags limit what they can target and whether they can repeat.
 */
using System;

namespace Velletor.EngineScripting;

/// <summary>
/// Inherited = false, so a subclass does not pick up its base class's display name through
/// reflection.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class ScriptDisplayNameAttribute : Attribute
{
    public ScriptDisplayNameAttribute(string name) => Name = name;
    public string Name { get; }
}

[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class DefaultExecutionOrderAttribute : Attribute
{
    public DefaultExecutionOrderAttribute(int order) => Order = order;
    public int Order { get; }
}

[AttributeUsage(AttributeTargets.Field)]
public sealed class SerializeFieldAttribute : Attribute;

[AttributeUsage(AttributeTargets.Field)]
public sealed class HideInInspectorAttribute : Attribute;

[AttributeUsage(AttributeTargets.Field)]
public sealed class ReadOnlyAttribute : Attribute;

[AttributeUsage(AttributeTargets.Field)]
public sealed class RangeAttribute : Attribute
{
    /// <summary>
    /// Min and Max are stored as given; nothing checks that Min is at most Max.
    /// </summary>
    public RangeAttribute(float min, float max)
    {
        Min = min;
        Max = max;
    }

    public float Min { get; }
    public float Max { get; }
}

/// <summary>
/// AllowMultiple lets one class list several earlier full type names.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class FormerTypeNameAttribute : Attribute
{
    public FormerTypeNameAttribute(string fullName) => FullName = fullName;
    public string FullName { get; }
}

/// <summary>
/// AllowMultiple lets one field carry several earlier serialized names.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public sealed class FormerlySerializedAsAttribute : Attribute
{
    public FormerlySerializedAsAttribute(string name) => Name = name;
    public string Name { get; }
}
