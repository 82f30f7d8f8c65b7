/*
 * Holds the optional callbacks an asset type supplies to open, load, save or create default bytes,
 * and the result of a load.
 */
using System;
using System.Runtime.CompilerServices;
using BrimeTor.Native;

namespace BrimeTor;

public sealed class AssetTypeHandlers
{
    public Action<string>? Open { get; init; }
    public Func<string, byte[], AssetLoadResult>? Load { get; init; }
    public Func<string, byte[]>? Save { get; init; }
    public Func<byte[]>? CreateDefault { get; init; }
}

public readonly record struct AssetLoadResult(bool Valid, string Summary);
