using System.Collections.Generic;

namespace Velletor.EngineScripting;

// Process-wide memo of strings already resolved through the native
// string table, so hot semantic names avoid repeated native roundtrips.
// Cleared when the native API is bound.
internal static class StringIds
{
    private const uint InvalidStringId = 0;

    private static readonly Dictionary<string, uint> Cache = new(System.StringComparer.Ordinal);
    private static readonly object Gate = new();

    internal static uint Get(string text)
    {
        if (text == null || !NativeApi.IsBound) return InvalidStringId;
        lock (Gate)
        {
            if (Cache.TryGetValue(text, out uint found)) return found;
        }
        // Interned outside the lock, so two threads missing on the same text may both call native;
        // the later write wins.
        uint id = NativeApi.StringIntern(text);
        // Zero is never cached, so a failed intern is retried next call.
        if (id != InvalidStringId)
        {
            lock (Gate)
            {
                Cache[text] = id;
            }
        }
        return id;
    }

    internal static void Clear()
    {
        lock (Gate)
        {
            Cache.Clear();
        }
    }
}
