// Stand-in for the native Velletor engine: the entries of the native scripting table that keep engine state.
// Every other entry is in ScriptingTable.Neutral.cs.
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Velletor.EngineScripting;
using static Velletor.EngineStandIn.EngineState;

namespace Velletor.EngineStandIn;

[StructLayout(LayoutKind.Sequential)]
internal struct NativeVector2 { public float X, Y; }

[StructLayout(LayoutKind.Sequential)]
internal struct NativeVector3
{
    public float X, Y, Z;
    public static implicit operator Vector3(NativeVector3 v) => new(v.X, v.Y, v.Z);
    public static implicit operator NativeVector3(Vector3 v) => new() { X = v.X, Y = v.Y, Z = v.Z };
}

[StructLayout(LayoutKind.Sequential)]
internal struct NativeQuaternion
{
    public float X, Y, Z, W;
    public static implicit operator Quaternion(NativeQuaternion q) => new(q.X, q.Y, q.Z, q.W);
    public static implicit operator NativeQuaternion(Quaternion q) => new() { X = q.X, Y = q.Y, Z = q.Z, W = q.W };
}

[StructLayout(LayoutKind.Sequential)]
internal struct NativeGuid { public ulong High, Low; }

internal static unsafe partial class ScriptingTable
{
    internal const uint AbiVersion = 2254389814u;
    internal const int FunctionCount = 218;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void DebugLog(int level, byte* message)
        => Print($"[{(level switch { 1 => "Warning", 2 => "Error", _ => "Info" })}] {Read(message)}");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int EntityIsAlive(ulong world, uint entity) => World(world)?.Entities.ContainsKey(entity) == true ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* EntityGetName(ulong world, uint entity) => Text(Entity("entityGetName", world, entity)?.Name ?? string.Empty);

    // Transforms: local values are kept; world values are composed through the parents.
    private static Vector3 WorldPosition(EngineEntity entity) => entity.Parent == 0 || Parent(entity) is not { } parent
        ? entity.Position
        : WorldPosition(parent) + Vector3.Transform(entity.Position * WorldScale(parent), WorldRotation(parent));

    private static Quaternion WorldRotation(EngineEntity entity) => entity.Parent == 0 || Parent(entity) is not { } parent
        ? entity.Rotation
        : WorldRotation(parent) * entity.Rotation;

    private static Vector3 WorldScale(EngineEntity entity) => entity.Parent == 0 || Parent(entity) is not { } parent
        ? entity.Scale
        : WorldScale(parent) * entity.Scale;

    private static EngineEntity? Parent(EngineEntity entity) => Worlds[entity.WorldId].Entities.GetValueOrDefault(entity.Parent);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 TransformGetPosition(ulong world, uint entity) => Entity("transformGetPosition", world, entity)?.Position ?? Vector3.Zero;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void TransformSetPosition(ulong world, uint entity, NativeVector3 value)
    {
        if (Entity("transformSetPosition", world, entity) is { } found) found.Position = value;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeQuaternion TransformGetRotation(ulong world, uint entity) => Entity("transformGetRotation", world, entity)?.Rotation ?? Quaternion.Identity;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void TransformSetRotation(ulong world, uint entity, NativeQuaternion value)
    {
        if (Entity("transformSetRotation", world, entity) is { } found) found.Rotation = value;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 TransformGetScale(ulong world, uint entity) => Entity("transformGetScale", world, entity)?.Scale ?? Vector3.One;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void TransformSetScale(ulong world, uint entity, NativeVector3 value)
    {
        if (Entity("transformSetScale", world, entity) is { } found) found.Scale = value;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 TransformGetWorldPosition(ulong world, uint entity)
        => Entity("transformGetWorldPosition", world, entity) is { } found ? WorldPosition(found) : Vector3.Zero;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 TransformGetInterpolatedWorldPosition(ulong world, uint entity)
        => Entity("transformGetInterpolatedWorldPosition", world, entity) is { } found ? WorldPosition(found) : Vector3.Zero;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void TransformSetWorldPosition(ulong world, uint entity, NativeVector3 value)
    {
        if (Entity("transformSetWorldPosition", world, entity) is not { } found) return;
        found.Position = Parent(found) is { } parent
            ? Vector3.Transform((Vector3)value - WorldPosition(parent), Quaternion.Inverse(WorldRotation(parent))) / WorldScale(parent)
            : value;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeQuaternion TransformGetWorldRotation(ulong world, uint entity)
        => Entity("transformGetWorldRotation", world, entity) is { } found ? WorldRotation(found) : Quaternion.Identity;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeQuaternion TransformGetInterpolatedWorldRotation(ulong world, uint entity)
        => Entity("transformGetInterpolatedWorldRotation", world, entity) is { } found ? WorldRotation(found) : Quaternion.Identity;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void TransformSetWorldRotation(ulong world, uint entity, NativeQuaternion value)
    {
        if (Entity("transformSetWorldRotation", world, entity) is not { } found) return;
        found.Rotation = Parent(found) is { } parent ? Quaternion.Inverse(WorldRotation(parent)) * value : value;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 TransformGetWorldScale(ulong world, uint entity)
        => Entity("transformGetWorldScale", world, entity) is { } found ? WorldScale(found) : Vector3.One;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void TransformSetWorldScale(ulong world, uint entity, NativeVector3 value)
    {
        if (Entity("transformSetWorldScale", world, entity) is not { } found) return;
        found.Scale = Parent(found) is { } parent ? (Vector3)value / WorldScale(parent) : value;
    }

    // Scene and hierarchy.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SceneSpawnEntity(ulong world, byte* name) => World(world) is null ? 0 : Spawn(world, Read(name)).Id;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SceneInstantiatePrefab(ulong world, byte* contentPath)
        => World(world) is null ? 0 : Spawn(world, Path.GetFileNameWithoutExtension(Read(contentPath))).Id;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void SceneDestroyEntity(ulong world, uint entity)
    {
        if (Entity("sceneDestroyEntity", world, entity) is not { } found) return;
        DestroyedByScripts.Add((world, found.Id));
        Destroy(found);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SceneGetParent(ulong world, uint entity) => Entity("sceneGetParent", world, entity)?.Parent ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void SceneSetParent(ulong world, uint entity, uint parent)
    {
        if (Entity("sceneSetParent", world, entity) is not { } child) return;
        if (parent != 0 && Entity("sceneSetParent", world, parent) is null) return;
        if (Parent(child) is { } former) former.Children.Remove(child.Id);
        child.Parent = parent;
        if (parent != 0) Worlds[world].Entities[parent].Children.Add(child.Id);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SceneGetChildCount(ulong world, uint entity) => Entity("sceneGetChildCount", world, entity)?.Children.Count ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SceneGetChild(ulong world, uint entity, int index)
        => Entity("sceneGetChild", world, entity) is { } found && index >= 0 && index < found.Children.Count ? found.Children[index] : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SceneFindChild(ulong world, uint entity, byte* name, int recursive)
        => Entity("sceneFindChild", world, entity) is { } found ? FindChild(found, Read(name), recursive != 0) : 0;

    private static uint FindChild(EngineEntity entity, string name, bool recursive)
    {
        foreach (uint id in entity.Children)
        {
            EngineEntity child = Worlds[entity.WorldId].Entities[id];
            if (child.Name == name) return id;
            if (recursive && FindChild(child, name, true) is var found and not 0) return found;
        }
        return 0;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SceneFindAncestorWithComponent(ulong world, uint entity, uint componentType)
    {
        for (EngineEntity? current = Entity("sceneFindAncestorWithComponent", world, entity); current is not null; current = Parent(current))
        {
            if (current.Components.Keys.Any(key => key.Type == componentType)) return current.Id;
        }
        return 0;
    }

    // Components: a field set through componentSet* is kept per entity, component type and field id.
    private static T ComponentGet<T>(string function, ulong world, uint entity, uint type, uint field, T fallback)
        => Entity(function, world, entity)?.Components.GetValueOrDefault((type, field)) is T value ? value : fallback;

    private static void ComponentSet(string function, ulong world, uint entity, uint type, uint field, object value)
    {
        if (Entity(function, world, entity) is { } found) found.Components[(type, field)] = value;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int ComponentHas(ulong world, uint entity, uint type)
        => Entity("componentHas", world, entity)?.Components.Keys.Any(key => key.Type == type) == true ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int ComponentGetBool(ulong world, uint entity, uint type, uint field) => ComponentGet("componentGetBool", world, entity, type, field, false) ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ComponentSetBool(ulong world, uint entity, uint type, uint field, int value) => ComponentSet("componentSetBool", world, entity, type, field, value != 0);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float ComponentGetFloat(ulong world, uint entity, uint type, uint field) => ComponentGet("componentGetFloat", world, entity, type, field, 0f);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ComponentSetFloat(ulong world, uint entity, uint type, uint field, float value) => ComponentSet("componentSetFloat", world, entity, type, field, value);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint ComponentGetUInt(ulong world, uint entity, uint type, uint field) => ComponentGet("componentGetUInt", world, entity, type, field, 0u);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ComponentSetUInt(ulong world, uint entity, uint type, uint field, uint value) => ComponentSet("componentSetUInt", world, entity, type, field, value);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static ulong ComponentGetULong(ulong world, uint entity, uint type, uint field) => ComponentGet("componentGetULong", world, entity, type, field, 0ul);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ComponentSetULong(ulong world, uint entity, uint type, uint field, ulong value) => ComponentSet("componentSetULong", world, entity, type, field, value);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static NativeVector3 ComponentGetVector3(ulong world, uint entity, uint type, uint field) => ComponentGet("componentGetVector3", world, entity, type, field, Vector3.Zero);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ComponentSetVector3(ulong world, uint entity, uint type, uint field, NativeVector3 value) => ComponentSet("componentSetVector3", world, entity, type, field, (Vector3)value);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* ComponentGetString(ulong world, uint entity, uint type, uint field) => Text(ComponentGet("componentGetString", world, entity, type, field, string.Empty));

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ComponentSetString(ulong world, uint entity, uint type, uint field, byte* value) => ComponentSet("componentSetString", world, entity, type, field, Read(value));

    // Health, gameplay layer, script enabled flags.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int HealthHas(ulong world, uint entity) => World(world)?.Entities.ContainsKey(entity) == true ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float HealthGetCurrent(ulong world, uint entity) => Entity("healthGetCurrent", world, entity)?.Health ?? 0f;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float HealthGetMax(ulong world, uint entity) => Entity("healthGetMax", world, entity)?.MaxHealth ?? 0f;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void HealthSetCurrent(ulong world, uint entity, float value)
    {
        if (Entity("healthSetCurrent", world, entity) is { } found) found.Health = Math.Clamp(value, 0f, found.MaxHealth);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void HealthApplyDamage(ulong world, uint entity, float amount)
    {
        if (Entity("healthApplyDamage", world, entity) is { } found) found.Health = Math.Clamp(found.Health - amount, 0f, found.MaxHealth);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int GameplayLayerHas(ulong world, uint entity) => Entity("gameplayLayerHas", world, entity)?.Layer is not null ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint GameplayLayerGet(ulong world, uint entity) => Entity("gameplayLayerGet", world, entity)?.Layer ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void GameplayLayerSet(ulong world, uint entity, uint layer)
    {
        if (Entity("gameplayLayerSet", world, entity) is { } found) found.Layer = layer;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int ScriptGetEnabled(ulong world, ulong instance) => ScriptEnabled.GetValueOrDefault(instance, true) ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ScriptSetEnabled(ulong world, ulong instance, int enabled)
    {
        if (ScriptEnabled.GetValueOrDefault(instance, true) != (enabled != 0)) EnabledChanges.Enqueue((instance, enabled != 0));
        ScriptEnabled[instance] = enabled != 0;
    }

    // Time, strings, worlds.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float TimeGetDeltaTime(ulong world) => DeltaTime;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float TimeGetFixedDeltaTime(ulong world) => DeltaTime;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float TimeGetFixedAlpha(ulong world) => 1f;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint StringIntern(byte* text) => Intern(Read(text));

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint WorldGetKind(ulong world) => World(world)?.Kind ?? 0;

    // Network: what one world sends arrives in the other world's queue. The stand-in's client world is client 1.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetMode(ulong world) => world switch { ServerWorld => 2u, ClientWorld => 1u, _ => 0u };

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NetworkIsConnected(ulong world) => world is ServerWorld or ClientWorld ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetLocalClientId(ulong world) => world == ClientWorld ? 1u : 0u;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int NetworkSendMessage(ulong world, uint target, uint clientId, uint targetNetId, byte* name, byte* payload, uint length, uint delivery)
    {
        ulong destination = world switch { ClientWorld => ServerWorld, ServerWorld => ClientWorld, _ => 0 };
        if (destination == 0) return 0;
        NetMessage message = new(world == ClientWorld ? 1u : 0u, RunningEntity, targetNetId, Read(name), new ReadOnlySpan<byte>(payload, (int)length).ToArray());
        // From the server, target 1 reaches the one client named and target 3 every client but the one named.
        if (world == ServerWorld && (target == 1 && clientId != 1 || target == 3 && clientId == 1))
        {
            Print($"network: server sent \"{message.Name}\" to no client");
            return target == 1 ? 0 : 1;
        }
        // The session reads a client's ready message itself.
        if (destination == ServerWorld && message.Name == GameSession.ReadyMessage && Player(ServerWorld, message.SenderClientId) is { } player)
        {
            SetReady(player, message.Payload is [1]);
            return 1;
        }
        Deliver(world, destination, message);
        return 1;
    }

    private static NetMessage? Message(ulong world, uint index) => World(world)?.Messages is { } messages && index < messages.Count ? messages[(int)index] : null;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetMessageCount(ulong world) => (uint)(World(world)?.Messages.Count ?? 0);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetMessageSenderClientId(ulong world, uint index) => Message(world, index)?.SenderClientId ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetMessageSenderNetId(ulong world, uint index) => Message(world, index)?.SenderNetId ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetMessageTargetNetId(ulong world, uint index) => Message(world, index)?.TargetNetId ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* NetworkGetMessageName(ulong world, uint index) => Text(Message(world, index)?.Name ?? string.Empty);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkGetMessagePayloadSize(ulong world, uint index) => (uint)(Message(world, index)?.Payload.Length ?? 0);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint NetworkReadMessagePayload(ulong world, uint index, byte* buffer, uint size)
    {
        byte[] payload = Message(world, index)?.Payload ?? [];
        int copied = (int)Math.Min(size, (uint)payload.Length);
        payload.AsSpan(0, copied).CopyTo(new Span<byte>(buffer, copied));
        return (uint)copied;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void NetworkClearMessages(ulong world) => World(world)?.Messages.Clear();

    // Session of the server world.
    private static SessionEvent? Event(ulong world, uint index) => World(world)?.Events is { } events && index < events.Count ? events[(int)index] : null;

    private static SessionPlayer? Player(ulong world, uint clientId) => World(world)?.Players.Find(player => player.ClientId == clientId);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SessionGetEventCount(ulong world) => (uint)(World(world)?.Events.Count ?? 0);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SessionGetEventType(ulong world, uint index) => Event(world, index)?.Type ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SessionGetEventClient(ulong world, uint index) => Event(world, index)?.ClientId ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* SessionGetEventText(ulong world, uint index) => Text(Event(world, index)?.Text ?? string.Empty);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionGetEventFlag(ulong world, uint index) => Event(world, index)?.Flag == true ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SessionGetPlayerCount(ulong world) => (uint)(World(world)?.Players.Count ?? 0);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SessionGetPlayerClientId(ulong world, uint index)
        => World(world)?.Players is { } players && index < players.Count ? players[(int)index].ClientId : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* SessionGetPlayerName(ulong world, uint clientId) => Text(Player(world, clientId)?.Name ?? string.Empty);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SessionGetPlayerEntity(ulong world, uint clientId) => Player(world, clientId)?.EntityId ?? 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionIsPlayerReady(ulong world, uint clientId) => Player(world, clientId)?.Ready == true ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionSetPlayerReady(ulong world, uint clientId, int ready)
    {
        if (Player(world, clientId) is not { } player) return 0;
        SetReady(player, ready != 0);
        return 1;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SessionTravel(ulong world, byte* map)
    {
        if (World(world) is not { Kind: 3 } server) return 0;
        server.Map = Read(map);
        server.IncomingEvents.Add(new SessionEvent(3, 0, server.Map, false));
        Print($"session: travel to {server.Map}");
        SendToClient(GameSession.TravelMessage, server.Map);
        return 1;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* SessionGetMap(ulong world) => Text(World(world)?.Map ?? string.Empty);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* SessionGetMatchState(ulong world) => Text(World(world)?.MatchState ?? string.Empty);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void SessionSetMatchState(ulong world, byte* state)
    {
        if (World(world) is not { Kind: 3 } server) return;
        server.MatchState = Read(state);
        server.IncomingEvents.Add(new SessionEvent(4, 0, server.MatchState, false));
        Print($"session: match state {server.MatchState}");
        SendToClient(GameSession.MatchStateMessage, server.MatchState);
    }

    /// <summary>The server's session tells the client of its transitions.</summary>
    private static void SendToClient(string name, string text)
    {
        NetworkWriter writer = new();
        writer.WriteString(text);
        Deliver(ServerWorld, ClientWorld, new NetMessage(0, 0, 0, name, writer.ToArray()));
    }

    // UI: an action named by the click command reads as clicked for the next frame, with the value or text the click gave.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int UiIsActionClicked(ulong world, uint action) => World(world)?.Clicked.ContainsKey(action) == true ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static float UiGetSliderValue(ulong world, uint action)
        => float.TryParse(World(world)?.Clicked.GetValueOrDefault(action), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0f;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* UiGetActionText(ulong world, uint action) => Text(World(world)?.Clicked.GetValueOrDefault(action) ?? string.Empty);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static ulong UiGetEventSerial(ulong world) => World(world)?.EventSerial ?? 0;

    private static int UiSet(string what, ulong world, uint canvas, uint widget, string value)
    {
        if (Entity("ui" + what, world, canvas) is not { } found) return 0;
        Print($"ui: {found.Name}/{NameOf(widget)} {what} {value}");
        return 1;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int UiSetText(ulong world, uint canvas, uint widget, byte* text) => UiSet("text", world, canvas, widget, Format(Read(text)));

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int UiSetVisible(ulong world, uint canvas, uint widget, int visible) => UiSet("visible", world, canvas, widget, Format(visible != 0));

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int UiSetProgress(ulong world, uint canvas, uint widget, float value) => UiSet("progress", world, canvas, widget, Format(value));

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int UiSetBackground(ulong world, uint canvas, uint widget, float red, float green, float blue, float alpha)
        => UiSet("background", world, canvas, widget, $"({Format(red)}, {Format(green)}, {Format(blue)}, {Format(alpha)})");

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int UiSetOffset(ulong world, uint canvas, uint widget, float x, float y) => UiSet("offset", world, canvas, widget, $"({Format(x)}, {Format(y)})");

    // Save game slots, kept in memory.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SaveGameSave(ulong world, byte* slot, byte* metadata)
    {
        SaveSlots[Read(slot)] = Read(metadata);
        Print($"savegame: saved {Read(slot)}");
        return 1;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SaveGameLoad(ulong world, byte* slot) => SaveSlots.ContainsKey(Read(slot)) ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SaveGameDelete(ulong world, byte* slot) => SaveSlots.Remove(Read(slot)) ? 1 : 0;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static int SaveGameAutosave(ulong world)
    {
        SaveSlots["autosave"] = string.Empty;
        return 1;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static uint SaveGameListSlots(ulong world) => (uint)SaveSlots.Count;

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* SaveGameGetSlotName(ulong world, uint index) => Text(index < SaveSlots.Count ? SaveSlots.Keys.ElementAt((int)index) : string.Empty);

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* SaveGameGetMetadata(ulong world, byte* slot) => Text(SaveSlots.TryGetValue(Read(slot), out string? record) ? "#" + record : string.Empty);

    // The bridge: a native error stays pending until the runtime takes it.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static byte* BridgeTakePendingError() => TakeError();
}
