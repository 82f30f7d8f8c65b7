/*
 * AssetGuid keeps a 128-bit identity in two ulongs. It converts to NativeGuid to look up an asset
 * handle in the current script world, and back from a handle. It also parses and formats
 * 32-hex-digit text in 8-4-4-4-12 groups. AssetRef stores the identity as text and parses it again
 * through AssetGuid.TryParse each time Guid is read. Asset is an empty base whose sealed
 * subclasses only tag the asset kind.
 */
using System;
using System.Globalization;

namespace Velletor.EngineScripting;

/// <summary>
/// A stable asset identity copied by value. Use AssetRef when a serialized field
/// should resolve to a script-visible asset object.
/// </summary>
public readonly struct AssetGuid : IEquatable<AssetGuid>
{
    public AssetGuid(ulong high, ulong low)
    {
        High = high;
        Low = low;
    }

    public ulong High { get; }

    public ulong Low { get; }

    /// <summary>
    /// Only the all-zero pair is invalid, so default(AssetGuid) reports false.
    /// </summary>
    public bool IsValid => High != 0 || Low != 0;

    internal NativeGuid ToNative() => new() { High = High, Low = Low };

    /// <summary>
    /// An invalid guid returns 0 without a native lookup; lookups use the current script world, not
    /// an entity's world.
    /// </summary>
    internal ulong Resolve() => IsValid
        ? NativeApi.AssetFindByGuid(ScriptInternals.CurrentWorldId, ToNative())
        : 0;

    /// <summary>
    /// Handle 0 skips the native call and builds the result from new NativeGuid().
    /// </summary>
    internal static AssetGuid FromHandle(ulong handle)
    {
        NativeGuid guid = handle == 0
            ? new NativeGuid()
            : NativeApi.AssetGetGuid(ScriptInternals.CurrentWorldId, handle);
        return new AssetGuid(guid.High, guid.Low);
    }

    public static bool TryParse(string text, out AssetGuid guid)
    {
        guid = default;
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        // Holds exactly the 32 hex digits; hyphens are skipped wherever they appear, so 32 digits
        // with no hyphens parse as well.
        Span<char> digits = stackalloc char[32];
        int count = 0;
        foreach (char value in text.Trim().AsSpan())
        {
            if (value == '-')
            {
                continue;
            }
            // A 33rd digit fails here before it would write past the buffer; any non-hex
            // character, including inner spaces, also fails, while outer whitespace was trimmed.
            if (count == digits.Length || !Uri.IsHexDigit(value))
            {
                return false;
            }
            digits[count++] = value;
        }

        // The first 16 digits become High and the last 16 become Low; 16 hex digits always fit a
        // ulong, and upper and lower case both parse.
        if (count != digits.Length ||
            !ulong.TryParse(digits[..16], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong high) ||
            !ulong.TryParse(digits[16..], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong low))
        {
            return false;
        }

        guid = new AssetGuid(high, low);
        return true;
    }

    public static AssetGuid Parse(string text)
        => TryParse(text, out AssetGuid guid)
            ? guid
            : throw new FormatException($"'{text}' is not an asset GUID.");

    /// <summary>
    /// Each half is written as 16 lowercase zero-padded hex digits; for example, High=1 and Low=2
    /// gives 00000000-0000-0001-0000-000000000002, which TryParse reads back exactly.
    /// </summary>
    public override string ToString()
    {
        string hex = High.ToString("x16", CultureInfo.InvariantCulture) +
                     Low.ToString("x16", CultureInfo.InvariantCulture);
        return $"{hex[..8]}-{hex[8..12]}-{hex[12..16]}-{hex[16..20]}-{hex[20..]}";
    }

    public bool Equals(AssetGuid other) => High == other.High && Low == other.Low;

    public override bool Equals(object? obj) => obj is AssetGuid other && Equals(other);

    public override int GetHashCode() => HashCode.Combine(High, Low);

    public static bool operator ==(AssetGuid left, AssetGuid right) => left.Equals(right);

    public static bool operator !=(AssetGuid left, AssetGuid right) => !left.Equals(right);
}

/// <summary>A stable serialized reference to an imported asset.</summary>
public readonly struct AssetRef<TAsset> where TAsset : Asset
{
    public AssetRef(string assetId)
    {
        // Null becomes empty, so AssetId is never null.
        AssetId = assetId ?? string.Empty;
    }

    public AssetRef(AssetGuid guid)
    {
        // An invalid guid is stored as empty text rather than as zero digits.
        AssetId = guid.IsValid ? guid.ToString() : string.Empty;
    }

    public string AssetId { get; }

    /// <summary>The serialized reference converted to an identity value.</summary>
    public AssetGuid Guid => AssetGuid.TryParse(AssetId, out AssetGuid guid) ? guid : default;

    /// <summary>
    /// Checks only that the text is not blank; a non-blank id that fails TryParse is still valid
    /// here while Guid returns default.
    /// </summary>
    public bool IsValid => !string.IsNullOrWhiteSpace(AssetId);

    public override string ToString() => AssetId;
}

/// <summary>Base class for asset objects resolved from AssetRef fields.</summary>
public abstract class Asset
{
    /// <summary>
    /// A protected constructor limits creation to the subclasses.
    /// </summary>
    protected Asset() { }
}

/// <summary>Script-visible wrapper for mesh assets.</summary>
public sealed class MeshAsset : Asset { public MeshAsset() { } }

/// <summary>Script-visible wrapper for material assets.</summary>
public sealed class MaterialAsset : Asset { public MaterialAsset() { } }

/// <summary>Script-visible wrapper for texture assets.</summary>
public sealed class TextureAsset : Asset { public TextureAsset() { } }

/// <summary>Script-visible wrapper for playable audio-clip assets.</summary>
public sealed class AudioClipAsset : Asset { public AudioClipAsset() { } }
