// Stand-in for the native Velletor engine: the plain engine state that the scripting table reads and writes.
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;
using Velletor.EngineScripting;

namespace Velletor.EngineStandIn;

internal sealed class EngineEntity
{
    public required uint Id { get; init; }
    public required ulong WorldId { get; init; }
    public required string Name { get; init; }
    public uint Parent { get; set; }
    public List<uint> Children { get; } = [];
    public Vector3 Position { get; set; }
    public Quaternion Rotation { get; set; } = Quaternion.Identity;
    public Vector3 Scale { get; set; } = Vector3.One;
    public SortedDictionary<(uint Type, uint Field), object> Components { get; } = new();
    public float Health { get; set; } = 100f;
    /// <summary>The Health component's max field once it is set, else the default of 100.</summary>
    public float MaxHealth => Components.GetValueOrDefault(((uint)ComponentType.Health, 2007353376u)) is float max ? max : 100f;
    public uint? Layer { get; set; }
}

internal sealed record NetMessage(uint SenderClientId, uint SenderNetId, uint TargetNetId, string Name, byte[] Payload);

internal sealed record SessionEvent(uint Type, uint ClientId, string Text, bool Flag);

internal sealed class SessionPlayer
{
    public required uint ClientId { get; init; }
    public required string Name { get; init; }
    public required uint EntityId { get; init; }
    public bool Ready { get; set; }
}

/// <summary>
/// One world of the engine. Entity ids count per world, so an entity spawned in the same order on the client and
/// the server has the same id, which is its net id. What arrives during a frame (network messages, session events, UI clicks)
/// is read in the next frame and cleared after it.
/// </summary>
internal sealed class EngineWorld
{
    public required ulong Id { get; init; }
    public required uint Kind { get; init; }
    public required string Label { get; init; }
    public uint NextEntityId { get; set; }
    public Dictionary<uint, EngineEntity> Entities { get; } = [];
    public List<NetMessage> Messages { get; private set; } = [];
    public List<NetMessage> IncomingMessages { get; private set; } = [];
    public List<SessionEvent> Events { get; private set; } = [];
    public List<SessionEvent> IncomingEvents { get; private set; } = [];
    /// <summary>Clicked actions, each with the value or text the click gave, or null.</summary>
    public Dictionary<uint, string?> Clicked { get; private set; } = [];
    public Dictionary<uint, string?> IncomingClicks { get; private set; } = [];
    public ulong EventSerial { get; private set; }
    public List<SessionPlayer> Players { get; } = [];
    public string Map { get; set; } = string.Empty;
    public string MatchState { get; set; } = string.Empty;

    public void BeginFrame()
    {
        (Messages, IncomingMessages) = (IncomingMessages, []);
        (Events, IncomingEvents) = (IncomingEvents, []);
        (Clicked, IncomingClicks) = (IncomingClicks, []);
        if (Clicked.Count > 0) EventSerial = ++EngineState.UiEventSerial;
    }

    public void EndFrame()
    {
        Messages.Clear();
        Events.Clear();
        Clicked.Clear();
    }

    public EngineEntity? FindByName(string name) => Entities.Values.FirstOrDefault(entity => entity.Name == name);
}

internal static class EngineState
{
    public const ulong EditorWorld = 1, ClientWorld = 2, ServerWorld = 3;

    private static readonly Dictionary<string, uint> StringIds = new(StringComparer.Ordinal);
    private static readonly List<string> Strings = [string.Empty];
    private static nint returnedText;
    private static string pendingError = string.Empty;

    public static TextWriter Output { get; set; } = Console.Out;
    public static bool Trace { get; set; }
    public static Dictionary<ulong, EngineWorld> Worlds { get; } = [];
    public static Dictionary<ulong, bool> ScriptEnabled { get; } = [];
    public static Dictionary<string, string> SaveSlots { get; } = new(StringComparer.Ordinal);
    public static HashSet<(ulong World, uint Entity)> DestroyedByScripts { get; } = [];
    public static float DeltaTime { get; set; } = 1f / 60f;
    /// <summary>The UI event serial, counted engine-wide; each world takes the next one when its clicks are published.</summary>
    public static ulong UiEventSerial { get; set; }
    /// <summary>Enabled flags that scripts changed, for the engine to answer with OnEnable/OnDisable once the call returns.</summary>
    public static Queue<(ulong Instance, bool Enabled)> EnabledChanges { get; } = [];
    public static unsafe int* PendingErrorFlag { get; private set; }
    /// <summary>The entity of the script the engine is running, sender of what that script sends.</summary>
    public static uint RunningEntity { get; set; }

    public static unsafe void Reset()
    {
        Worlds.Clear();
        ScriptEnabled.Clear();
        SaveSlots.Clear();
        DestroyedByScripts.Clear();
        EnabledChanges.Clear();
        UiEventSerial = 0;
        StringIds.Clear();
        Strings.RemoveRange(1, Strings.Count - 1);
        Trace = false;
        DeltaTime = 1f / 60f;
        RunningEntity = 0;
        Worlds[EditorWorld] = new EngineWorld { Id = EditorWorld, Kind = 1, Label = "editor" };
        Worlds[ClientWorld] = new EngineWorld { Id = ClientWorld, Kind = 2, Label = "client" };
        Worlds[ServerWorld] = new EngineWorld { Id = ServerWorld, Kind = 3, Label = "server" };
        if (PendingErrorFlag == null) PendingErrorFlag = (int*)Marshal.AllocHGlobal(sizeof(int));
        *PendingErrorFlag = 0;
    }

    public static EngineWorld? World(ulong id) => Worlds.GetValueOrDefault(id);

    /// <summary>A message sent from one world arrives in the other world's queue.</summary>
    public static void Deliver(ulong from, ulong to, NetMessage message)
    {
        Worlds[to].IncomingMessages.Add(message);
        Print($"network: {Worlds[from].Label} sent \"{message.Name}\" ({message.Payload.Length} bytes) to the {Worlds[to].Label}");
    }

    /// <summary>Sets a session player's ready flag; the server's scripts get the ready-changed event in the next frame.</summary>
    public static void SetReady(SessionPlayer player, bool ready)
    {
        player.Ready = ready;
        Worlds[ServerWorld].IncomingEvents.Add(new SessionEvent(2, player.ClientId, string.Empty, ready));
        Print($"session: {player.Name} ready {Format(ready)}");
    }

    public static EngineEntity Spawn(ulong worldId, string name)
    {
        EngineEntity entity = new() { Id = ++Worlds[worldId].NextEntityId, WorldId = worldId, Name = name };
        Worlds[worldId].Entities[entity.Id] = entity;
        return entity;
    }

    public static void Destroy(EngineEntity entity)
    {
        EngineWorld world = Worlds[entity.WorldId];
        foreach (uint child in entity.Children.ToArray())
        {
            if (world.Entities.TryGetValue(child, out EngineEntity? childEntity)) Destroy(childEntity);
        }
        if (world.Entities.TryGetValue(entity.Parent, out EngineEntity? parent)) parent.Children.Remove(entity.Id);
        world.Entities.Remove(entity.Id);
    }

    /// <summary>The live entity, or null with a pending native error naming the call.</summary>
    public static EngineEntity? Entity(string function, ulong worldId, uint entityId)
    {
        if (World(worldId)?.Entities.GetValueOrDefault(entityId) is { } entity) return entity;
        SetError($"{function}: entity {entityId} does not exist in world {worldId}.");
        return null;
    }

    public static unsafe void SetError(string message)
    {
        pendingError = message;
        *PendingErrorFlag = 1;
    }

    public static unsafe byte* TakeError()
    {
        *PendingErrorFlag = 0;
        return Text(pendingError);
    }

    /// <summary>Text handed back to the runtime; valid until the next text is returned.</summary>
    public static unsafe byte* Text(string text)
    {
        if (returnedText != 0) Marshal.FreeCoTaskMem(returnedText);
        returnedText = Marshal.StringToCoTaskMemUTF8(text);
        return (byte*)returnedText;
    }

    public static unsafe string Read(byte* text) => text == null ? string.Empty : Marshal.PtrToStringUTF8((nint)text) ?? string.Empty;

    public static uint Intern(string text)
    {
        if (!StringIds.TryGetValue(text, out uint id))
        {
            id = (uint)Strings.Count;
            Strings.Add(text);
            StringIds[text] = id;
        }
        return id;
    }

    public static string NameOf(uint stringId) => stringId < Strings.Count ? Strings[(int)stringId] : $"#{stringId}";

    public static void Print(string line) => Output.WriteLine(line);

    public static string Format(object? value) => value switch
    {
        float number => number.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture),
        Vector3 v => $"({Format(v.X)}, {Format(v.Y)}, {Format(v.Z)})",
        Quaternion q => $"({Format(q.X)}, {Format(q.Y)}, {Format(q.Z)}, {Format(q.W)})",
        string text => $"\"{text}\"",
        _ => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? "null"
    };
}
