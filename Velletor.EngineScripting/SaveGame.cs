/*
 * Save-slot operations for the current world: save with optional string metadata, load, delete,
 * autosave, read metadata back and list slot names, each delegating to NativeApi with
 * ScriptInternals.CurrentWorldId. Save flattens the metadata into one string, with pairs joined by
 * the record separator and each key split from its value by the unit separator. GetMetadata parses
 * that layout from a record that starts with '#'.
 */
using System.Numerics;
using System.Text;

namespace Velletor.EngineScripting;

public static class SaveGame
{
    /// <summary>
    /// GetMetadata splits on these two control characters, so one of them inside a key or value
    /// changes how that pair reads back.
    /// </summary>
    private const char UnitSeparator = '\u001F';
    private const char RecordSeparator = '\u001E';

    public static bool Save(
        string slot,
        IReadOnlyDictionary<string, string>? metadata = null)
    {
        // Null metadata sends an empty record. Example: a=1 and b=2 become a, unit separator, 1,
        // record separator, b, unit separator, 2, in the dictionary's enumeration order.
        var record = new StringBuilder();
        if (metadata is not null)
        {
            foreach (KeyValuePair<string, string> pair in metadata)
            {
                if (record.Length > 0)
                {
                    record.Append(RecordSeparator);
                }

                record.Append(pair.Key)
                    .Append(UnitSeparator)
                    .Append(pair.Value);
            }
        }

        return NativeApi.SaveGameSave(
            ScriptInternals.CurrentWorldId,
            slot,
            record.ToString());
    }

    public static bool Load(string slot)
    {
        return NativeApi.SaveGameLoad(ScriptInternals.CurrentWorldId, slot);
    }

    public static bool Delete(string slot)
    {
        return NativeApi.SaveGameDelete(
            ScriptInternals.CurrentWorldId,
            slot);
    }

    public static bool Autosave()
    {
        return NativeApi.SaveGameAutosave(ScriptInternals.CurrentWorldId);
    }

    /// <summary>
    /// Returns null when the record lacks the marker. Empty segments are dropped, and a repeated
    /// key keeps its last value.
    /// </summary>
    public static IReadOnlyDictionary<string, string>? GetMetadata(string slot)
    {
        ArgumentNullException.ThrowIfNull(slot);

        string record = NativeApi.SaveGameGetMetadata(
            ScriptInternals.CurrentWorldId,
            slot);
        // A record without the leading marker means no readable slot; a
        // marker with no pairs still yields an empty dictionary.
        if (record.Length == 0 || record[0] != '#')
        {
            return null;
        }

        var metadata = new Dictionary<string, string>(StringComparer.Ordinal);
        // Example: '#', then a, unit separator, 1, record separator, b, gives a = "1" and b = "".
        string[] pairs = record[1..]
            .Split(RecordSeparator, StringSplitOptions.RemoveEmptyEntries);
        foreach (string pair in pairs)
        {
            int separator = pair.IndexOf(UnitSeparator);
            if (separator < 0)
            {
                metadata[pair] = string.Empty;
            }
            else
            {
                // Splits at the first unit separator only, so the value may contain more of them.
                metadata[pair[..separator]] = pair[(separator + 1)..];
            }
        }

        return metadata;
    }

    /// <summary>
    /// Gets the slot count first and then each name by index, using one captured world id for every
    /// call.
    /// </summary>
    public static string[] ListSlots()
    {
        ulong worldId = ScriptInternals.CurrentWorldId;
        uint count = NativeApi.SaveGameListSlots(worldId);
        var slots = new string[count];
        for (uint index = 0; index < count; index++)
        {
            slots[index] = NativeApi.SaveGameGetSlotName(worldId, index);
        }

        return slots;
    }
}
