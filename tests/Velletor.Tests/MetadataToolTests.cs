/*
 * Checks how gameplay script classes are described as metadata, both by running ScriptMetadataTool
 * in-process and by calling ScriptMetadataScanner directly. MetadataBase and MetadataProbe form a
 * two-level fixture hierarchy. Their fields cover each supported value kind, beside members that
 * must be left out: private unmarked, NonSerialized, readonly, static, const and object-typed. The
 * tool tests read the tab-separated lines the tool writes, and the scanner tests compare field
 * names, flags, kinds and default text.
 */
using System.Numerics;
using System.Reflection;
using Velletor.EngineScripting;
using Velletor.EngineScriptRuntime;

namespace Velletor.Tests;

public enum Mood
{
    Calm,
    Angry
}

/// <summary>
/// Contributes Inherited so the scanner tests can show that base-class fields are collected; it
/// also gets a CLASS line of its own in the tool output.
/// </summary>
public abstract class MetadataBase : EntityScript
{
    public int Inherited = 3;
}

[DefaultExecutionOrder(-5)]
public sealed class MetadataProbe : MetadataBase
{
    public bool Flag = true;
    public uint Count = 7;
    /// <summary>
    /// 1L &lt;&lt; 40 is 1099511627776, the exact text expected for Big, so a 64-bit default must
    /// not be narrowed on its way to text.
    /// </summary>
    public long Big = 1L << 40;
    public double Precise = 0.25;
    [Range(1f, 2f)] public float Speed = 1.5f;
    public Vector2 Size = new(1f, 2f);
    public Vector4 Corners = new(1f, 2f, 3f, 4f);
    public Quaternion Turn = Quaternion.Identity;
    /// <summary>
    /// Built with four components, yet the expected default text for Tint is "0.5,0.25,1", without
    /// the last one.
    /// </summary>
    public Color Tint = new(0.5f, 0.25f, 1f, 0.5f);
    public EntityRef Target;
    public AssetRef<Asset> Model = new("Content/Box.mesh");
    public Mood Mood = Mood.Angry;
    public ComponentType Component = ComponentType.Health;
    [SerializeField] private string secret = "kept";
    [HideInInspector] public int Hidden;
    private int notSerialized;
    [NonSerialized] public int Skipped;
    public readonly int Fixed = 1;
    public static int Shared;
    public const int Constant = 2;
    /// <summary>
    /// An object has no field kind, so Unmapped is expected to be absent from the metadata.
    /// </summary>
    public object Unmapped = new();

    public int Read() => secret.Length + notSerialized;
}

public class MetadataToolTests
{
    /// <summary>
    /// Scans the whole test assembly and keeps the one class named MetadataProbe; Single throws if
    /// the scanner returns none or more than one.
    /// </summary>
    private static ManagedScriptClassMetadata Probe() =>
        new ScriptMetadataScanner().Scan(typeof(MetadataProbe).Assembly).Single(c => c.ClassName == nameof(MetadataProbe));

    [Fact]
    public void ToolWritesClassAndFieldLinesOfAGameplayAssembly()
    {
        // A fresh GUID-named folder under the temp path that the test never creates, so the file
        // can only be read later if the tool writes it, folder included.
        string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "scripts.meta");
        MethodInfo main = Assembly.Load("ScriptMetadataTool").EntryPoint!;

        // Main takes a string array, so that array is passed as the single element of the
        // reflection argument list; the first path is the assembly to scan, the second the file to
        // write.
        int result = (int)main.Invoke(null, [new[] { typeof(MetadataProbe).Assembly.Location, output }])!;

        Assert.Equal(0, result);
        string[] lines = File.ReadAllLines(output);
        // The probe line carries -5 from its DefaultExecutionOrder attribute, while the base,
        // which has no attribute, has 0 in that column.
        Assert.Contains("CLASS\tVelletor.Tests\tVelletor.Tests\tMetadataProbe\tVelletor.Tests.MetadataProbe\t-5\t0", lines);
        Assert.Contains("CLASS\tVelletor.Tests\tVelletor.Tests\tMetadataBase\tVelletor.Tests.MetadataBase\t0\t1", lines);
        Assert.Contains("FIELD\tSpeed\tSpeed\tSystem.Single\t1.5\t4\t1\t1\t0\t1\t1\t1\t2\t", lines);
        Assert.Contains("FIELD\tComponent\tComponent\tVelletor.EngineScripting.ComponentType\t2556511663\t14\t1\t1\t0\t1\t0\t0\t0\t", lines);
    }

    [Fact]
    public void ToolWithoutBothArgumentsPrintsUsageAndFails()
    {
        MethodInfo main = Assembly.Load("ScriptMetadataTool").EntryPoint!;
        TextWriter error = Console.Error;
        StringWriter captured = new();
        // Console.Error is swapped for a StringWriter so the usage text can be read back, and the
        // finally puts the original back even when the assertion throws, so later tests do not
        // write into this buffer.
        Console.SetError(captured);
        try
        {
            Assert.Equal(1, (int)main.Invoke(null, [new[] { "only-one.dll" }])!);
        }
        finally
        {
            Console.SetError(error);
        }
        Assert.Contains("Usage: ScriptMetadataTool", captured.ToString());
    }

    [Fact]
    public void PublicAndSerializeFieldMembersCountUpTheHierarchyAndOthersDoNot()
    {
        string[] names = Probe().Fields.Select(f => f.Name).ToArray();

        Assert.Contains("secret", names);
        Assert.Contains("Inherited", names);
        Assert.Contains("Hidden", names);
        Assert.DoesNotContain("notSerialized", names);
        Assert.DoesNotContain("Skipped", names);
        Assert.DoesNotContain("Fixed", names);
        Assert.DoesNotContain("Shared", names);
        Assert.DoesNotContain("Constant", names);
        Assert.DoesNotContain("Unmapped", names);
        Assert.False(Probe().Fields.Single(f => f.Name == "Hidden").Editable);
        Assert.False(Probe().Fields.Single(f => f.Name == "secret").IsPublic);
    }

    [Fact]
    public void EachKindWritesItsDefaultText()
    {
        Dictionary<string, (ManagedScriptFieldKind Kind, string Text)> fields =
            Probe().Fields.ToDictionary(f => f.Name, f => (f.FieldKind, f.DefaultValueText));

        Assert.Equal((ManagedScriptFieldKind.Bool, "true"), fields["Flag"]);
        Assert.Equal((ManagedScriptFieldKind.Int32, "3"), fields["Inherited"]);
        Assert.Equal((ManagedScriptFieldKind.UInt32, "7"), fields["Count"]);
        Assert.Equal((ManagedScriptFieldKind.Int64, "1099511627776"), fields["Big"]);
        Assert.Equal((ManagedScriptFieldKind.Double, "0.25"), fields["Precise"]);
        Assert.Equal((ManagedScriptFieldKind.Vector2, "1,2"), fields["Size"]);
        Assert.Equal((ManagedScriptFieldKind.Vector4, "1,2,3,4"), fields["Corners"]);
        // Quaternion.Identity has X, Y and Z at 0 and W at 1, written in that order.
        Assert.Equal((ManagedScriptFieldKind.Quaternion, "0,0,0,1"), fields["Turn"]);
        Assert.Equal((ManagedScriptFieldKind.Color, "0.5,0.25,1"), fields["Tint"]);
        Assert.Equal((ManagedScriptFieldKind.EntityReference, Guid.Empty.ToString()), fields["Target"]);
        Assert.Equal((ManagedScriptFieldKind.AssetReference, "Content/Box.mesh"), fields["Model"]);
        // Mood.Angry is the second member, so its default is written as the number 1 and not as
        // its name.
        Assert.Equal((ManagedScriptFieldKind.Enum, "1"), fields["Mood"]);
        Assert.Equal((ManagedScriptFieldKind.String, "kept"), fields["secret"]);
    }
}
