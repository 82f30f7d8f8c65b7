// Stand-in for the native Velletor engine: starts the script runtime through its exports and drives it by commands.
using System.Globalization;
using System.Numerics;
using System.Runtime.InteropServices;
using Velletor.EngineScripting;
using Velletor.EngineScriptRuntime;
using static Velletor.EngineStandIn.EngineState;

namespace Velletor.EngineStandIn;

internal sealed class ScriptInstance
{
    public required ulong Id { get; init; }
    public required ulong WorldId { get; init; }
    public required uint EntityId { get; init; }
    public required int Order { get; init; }
    public bool Started { get; set; }
}

/// <summary>The engine's side of the script runtime: one command a line, each printing what it did.</summary>
internal sealed unsafe class EngineHost
{
    private readonly List<ScriptInstance> instances = [];
    private readonly Dictionary<ulong, byte[]> savedStates = [];
    private IReadOnlyList<ManagedScriptClassMetadata> classes = [];
    private ulong world = EditorWorld;
    private ulong nextInstanceId;
    private uint nextClientId;

    public EngineHost(TextWriter output)
    {
        Reset();
        Output = output;
        Table = ScriptingTable.Build();
        if (Export("Initialize", ((delegate* unmanaged[Cdecl]<nint, int>)&NativeExports.Initialize)(Table)) == 0)
        {
            Print("runtime initialized");
        }
    }

    public nint Table { get; }

    /// <summary>Reports a failed export; once it returns, answers the enabled flags its scripts changed.</summary>
    private int Export(string name, int result)
    {
        if (result != 0) Print($"error: {name} returned {result}");
        while (EnabledChanges.TryDequeue(out (ulong Instance, bool Enabled) change))
        {
            if (instances.Find(instance => instance.Id == change.Instance) is not { } changed) continue;
            Invoke(changed, change.Enabled ? "InvokeEnable" : "InvokeDisable", change.Enabled ? &NativeExports.InvokeEnable : &NativeExports.InvokeDisable);
        }
        return result;
    }

    private int Export(string name, string text, Func<nint, int> call)
    {
        nint utf8 = Marshal.StringToCoTaskMemUTF8(text);
        try
        {
            return Export(name, call(utf8));
        }
        finally
        {
            Marshal.FreeCoTaskMem(utf8);
        }
    }

    /// <summary>Runs one command; false once the engine quits.</summary>
    public bool Execute(string line)
    {
        string[] words = Split(line);
        if (words.Length == 0 || words[0].StartsWith('#')) return true;
        try
        {
            switch (words[0])
            {
            case "load": Load(words[1]); break;
            case "world": SelectWorld(words[1]); break;
            case "spawn": SpawnScript(words[1], words[2], words.Skip(3)); break;
            case "tick": Tick(words.Length > 1 ? int.Parse(words[1], CultureInfo.InvariantCulture) : 1, words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 1f / 60f); break;
            case "show": Show(Find(words[1])); break;
            case "collide": Physics(words[1], words[2], Array.IndexOf(["enter", "stay", "exit"], words.ElementAtOrDefault(3) ?? "enter")); break;
            case "trigger": Physics(words[1], words[2], Array.IndexOf(["enter", "exit"], words.ElementAtOrDefault(3) ?? "enter") is var kind and >= 0 ? 3 + kind : -1); break;
            case "animation": Animation(Find(words[1]), words[2], words.ElementAtOrDefault(3)); break;
            case "message": Message(words[1], words.Skip(2).ToArray()); break;
            case "join": Join(words[1]); break;
            case "leave": Leave(SessionPlayer(words[1])); break;
            case "ready": SetReady(SessionPlayer(words[1]), words.Length < 3 || bool.Parse(words[2])); break;
            case "click":
                Worlds[world].IncomingClicks[Intern(words[1])] = words.ElementAtOrDefault(2);
                Print($"click: {words[1]} reads as clicked in the next frame{(words.Length > 2 ? $" with {Format(words[2])}" : string.Empty)}");
                break;
            case "save": Save(Find(words[1])); break;
            case "restore": Restore(Find(words[1])); break;
            case "enable": SetEnabled(Find(words[1]), true); break;
            case "disable": SetEnabled(Find(words[1]), false); break;
            case "destroy": DestroyEntity(Find(words[1])); break;
            case "trace":
                Trace = words[1] switch { "on" => true, "off" => false, _ => throw new FormatException("trace takes on or off.") };
                Print($"trace {words[1]}");
                break;
            case "quit":
                ((delegate* unmanaged[Cdecl]<void>)&NativeExports.Shutdown)();
                instances.Clear();
                Print("runtime shut down");
                return false;
            default: Print($"error: unknown command '{words[0]}'"); break;
            }
        }
        catch (Exception exception) when (exception is IndexOutOfRangeException or FormatException or ArgumentException or KeyNotFoundException)
        {
            Print($"error: {line.Trim()}: {(exception is IndexOutOfRangeException ? "missing argument" : exception.Message)}");
        }
        return true;
    }

    private static string[] Split(string line)
    {
        List<string> words = [];
        System.Text.StringBuilder word = new();
        bool quoted = false, any = false;
        foreach (char c in line)
        {
            if (c == '"') { quoted = !quoted; any = true; }
            else if (char.IsWhiteSpace(c) && !quoted)
            {
                if (any) words.Add(word.ToString());
                word.Clear();
                any = false;
            }
            else { word.Append(c); any = true; }
        }
        if (any) words.Add(word.ToString());
        return [.. words];
    }

    private EngineEntity Find(string name)
        => Worlds[world].FindByName(name) ?? throw new KeyNotFoundException($"no entity '{name}' in the {Worlds[world].Label} world");

    private IEnumerable<ScriptInstance> On(EngineEntity entity) => instances.Where(instance => instance.EntityId == entity.Id && instance.WorldId == entity.WorldId).ToArray();

    private void Load(string path)
    {
        if (Export("LoadGameplayAssembly", Path.GetFullPath(path), utf8 => ((delegate* unmanaged[Cdecl]<nint, int>)&NativeExports.LoadGameplayAssembly)(utf8)) != 0) return;
        classes = NativeExports.GetLoadedClasses();
        Print($"loaded {Path.GetFileName(path)}: {classes.Count} script class(es)");
        foreach (ManagedScriptClassMetadata metadata in classes)
        {
            Print($"  class {metadata.NamespaceName}.{metadata.ClassName}{(metadata.IsAbstract ? " (abstract)" : string.Empty)}, order {metadata.DefaultExecutionOrder}");
            foreach (ManagedScriptFieldMetadata field in metadata.Fields)
            {
                Print($"    field {field.Name}: {field.FieldKind} = {field.DefaultValueText}");
            }
        }
    }

    private void SelectWorld(string name)
    {
        world = Worlds.Values.FirstOrDefault(candidate => candidate.Label == name)?.Id
            ?? throw new FormatException("world takes editor, client or server.");
        Print($"world {name}");
    }

    private void SpawnScript(string entityName, string typeName, IEnumerable<string> assignments)
    {
        EngineEntity entity = Worlds[world].FindByName(entityName) ?? Spawn(world, entityName);
        ulong instanceId = ++nextInstanceId;
        if (Export("CreateInstance", typeName, utf8 => ((delegate* unmanaged[Cdecl]<ulong, uint, ulong, nint, int>)&NativeExports.CreateInstance)(world, entity.Id, instanceId, utf8)) != 0) return;
        ManagedScriptClassMetadata? metadata = classes.FirstOrDefault(candidate => $"{candidate.NamespaceName}.{candidate.ClassName}" == typeName);
        ScriptInstance instance = new() { Id = instanceId, WorldId = world, EntityId = entity.Id, Order = metadata?.DefaultExecutionOrder ?? 0 };
        instances.Add(instance);
        foreach (string assignment in assignments)
        {
            string[] pair = assignment.Split('=', 2);
            ManagedScriptFieldMetadata? field = metadata?.Fields.FirstOrDefault(candidate => candidate.Name == pair[0]);
            if (pair.Length != 2 || field is null)
            {
                Print($"error: {typeName} has no field '{pair[0]}'");
                continue;
            }
            nint name = Marshal.StringToCoTaskMemUTF8(pair[0]), value = Marshal.StringToCoTaskMemUTF8(pair[1]);
            if (Export("SetFieldValue", ((delegate* unmanaged[Cdecl]<ulong, nint, ushort, nint, int>)&NativeExports.SetFieldValue)(instanceId, name, (ushort)field.FieldKind, value)) == 0)
            {
                Print($"  {pair[0]} = {pair[1]}");
            }
            Marshal.FreeCoTaskMem(name);
            Marshal.FreeCoTaskMem(value);
        }
        Invoke(instance, "InvokeCreate", &NativeExports.InvokeCreate);
        Invoke(instance, "InvokeEnable", &NativeExports.InvokeEnable);
        Print($"spawned {typeName} on {entity.Name} (entity {entity.Id}, instance {instanceId}) in the {Worlds[world].Label} world");
    }

    private int Invoke(ScriptInstance instance, string name, delegate* unmanaged[Cdecl]<ulong, int> export)
    {
        RunningEntity = instance.EntityId;
        return Export(name, export(instance.Id));
    }

    private int Invoke(ScriptInstance instance, string name, delegate* unmanaged[Cdecl]<ulong, float, int> export)
    {
        RunningEntity = instance.EntityId;
        return Export(name, export(instance.Id, DeltaTime));
    }

    private void Coroutines(ScriptInstance instance, CoroutinePhase phase)
    {
        RunningEntity = instance.EntityId;
        Export("InvokeCoroutineUpdate", ((delegate* unmanaged[Cdecl]<ulong, int, float, int>)&NativeExports.InvokeCoroutineUpdate)(instance.Id, (int)phase, DeltaTime));
    }

    private void Tick(int frames, float seconds)
    {
        DeltaTime = seconds;
        for (int frame = 0; frame < frames; frame++)
        {
            foreach (EngineWorld each in Worlds.Values) each.BeginFrame();
            ScriptInstance[] running() => instances
                .Where(instance => ScriptEnabled.GetValueOrDefault(instance.Id, true) && Worlds[instance.WorldId].Entities.ContainsKey(instance.EntityId))
                .OrderBy(instance => instance.Order).ThenBy(instance => instance.Id).ToArray();
            foreach (ScriptInstance instance in running().Where(instance => !instance.Started))
            {
                instance.Started = true;
                Invoke(instance, "InvokeStart", &NativeExports.InvokeStart);
            }
            foreach (ScriptInstance instance in running())
            {
                Invoke(instance, "InvokeFixedUpdate", &NativeExports.InvokeFixedUpdate);
                Coroutines(instance, CoroutinePhase.FixedUpdate);
            }
            foreach (ScriptInstance instance in running())
            {
                Invoke(instance, "InvokeUpdate", &NativeExports.InvokeUpdate);
                Coroutines(instance, CoroutinePhase.Update);
            }
            foreach (ScriptInstance instance in running())
            {
                Invoke(instance, "InvokeLateUpdate", &NativeExports.InvokeLateUpdate);
                Coroutines(instance, CoroutinePhase.LateUpdate);
            }
            foreach (EngineWorld each in Worlds.Values) each.EndFrame();
            foreach (ScriptInstance instance in instances.Where(instance => DestroyedByScripts.Contains((instance.WorldId, instance.EntityId))).ToArray())
            {
                DestroyScript(instance);
            }
            DestroyedByScripts.Clear();
        }
        Print($"tick: {frames} frame(s) of {Format(seconds)} s");
    }

    private void Show(EngineEntity entity)
    {
        string parent = Worlds[entity.WorldId].Entities.GetValueOrDefault(entity.Parent)?.Name ?? "none";
        Print($"{entity.Name} (entity {entity.Id}): position {Format(entity.Position)} rotation {Format(entity.Rotation)} scale {Format(entity.Scale)} parent {parent} health {Format(entity.Health)}/{Format(entity.MaxHealth)}{(entity.Layer is { } layer ? $" layer {layer}" : string.Empty)}");
        foreach (((uint type, uint field), object value) in entity.Components)
        {
            Print($"  component {(Enum.IsDefined(typeof(ComponentType), type) ? ((ComponentType)type).ToString() : type.ToString(CultureInfo.InvariantCulture))} field {NameOf(field)} = {Format(value)}");
        }
    }

    private void Physics(string entityName, string otherName, int eventType)
    {
        if (eventType < 0) throw new FormatException("unknown physics event.");
        EngineEntity entity = Find(entityName), other = Find(otherName);
        Vector3 normal = entity.Position - other.Position;
        normal = normal == Vector3.Zero ? Vector3.UnitY : Vector3.Normalize(normal);
        foreach (ScriptInstance instance in On(entity))
        {
            RunningEntity = instance.EntityId;
            Export("InvokePhysicsEvent", ((delegate* unmanaged[Cdecl]<ulong, int, uint, float, float, float, float, float, float, float, int>)&NativeExports.InvokePhysicsEvent)(
                instance.Id, eventType, other.Id, other.Position.X, other.Position.Y, other.Position.Z, normal.X, normal.Y, normal.Z, 0f));
        }
        Print($"{(eventType < 3 ? "collision" : "trigger")} {entity.Name} with {other.Name}");
    }

    private void Animation(EngineEntity entity, string name, string? payload)
    {
        bool numeric = float.TryParse(payload, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        nint[] texts = [Marshal.StringToCoTaskMemUTF8(name), Marshal.StringToCoTaskMemUTF8(numeric ? string.Empty : payload ?? string.Empty), Marshal.StringToCoTaskMemUTF8(string.Empty)];
        foreach (ScriptInstance instance in On(entity))
        {
            RunningEntity = instance.EntityId;
            Export("InvokeAnimationEvent", ((delegate* unmanaged[Cdecl]<ulong, nint, float, float, int, float, nint, nint, int, ulong, float, int, nint, int>)&NativeExports.InvokeAnimationEvent)(
                instance.Id, texts[0], 0f, 0f, payload is null ? 0 : 1, number, texts[1], texts[2], 0, 0, 0f, 0, texts[2]));
        }
        foreach (nint text in texts) Marshal.FreeCoTaskMem(text);
        Print($"animation event {name} on {entity.Name}");
    }

    private void Message(string name, string[] rest)
    {
        int to = Array.IndexOf(rest, "to");
        string[] text = to < 0 ? rest : rest[..to];
        uint target = to < 0 ? 0 : Find(rest[to + 1]).Id;
        NetworkWriter writer = new();
        if (text.Length > 0) writer.WriteString(string.Join(' ', text));
        Worlds[world].IncomingMessages.Add(new NetMessage(1, 0, target, name, writer.ToArray()));
        Print($"message {name} from client 1 arrives in the {Worlds[world].Label} world{(target != 0 ? $" for entity {target}" : string.Empty)}");
    }

    private static SessionPlayer SessionPlayer(string name)
        => Worlds[ServerWorld].Players.Find(player => player.Name == name) ?? throw new KeyNotFoundException($"no player '{name}' in the session");

    private void Join(string name)
    {
        SessionPlayer player = new() { ClientId = ++nextClientId, Name = name, EntityId = Spawn(ServerWorld, name).Id };
        Worlds[ServerWorld].Players.Add(player);
        Worlds[ServerWorld].IncomingEvents.Add(new SessionEvent(0, player.ClientId, string.Empty, false));
        Print($"session: {name} joined as client {player.ClientId} (entity {player.EntityId})");
    }

    private static void Leave(SessionPlayer player)
    {
        Worlds[ServerWorld].Players.Remove(player);
        Worlds[ServerWorld].IncomingEvents.Add(new SessionEvent(1, player.ClientId, string.Empty, false));
        if (Worlds[ServerWorld].Entities.GetValueOrDefault(player.EntityId) is { } entity) EngineState.Destroy(entity);
        Print($"session: {player.Name} left");
    }

    private void Save(EngineEntity entity)
    {
        foreach (ScriptInstance instance in On(entity))
        {
            nint data;
            int length;
            if (Export("CaptureSaveState", ((delegate* unmanaged[Cdecl]<ulong, nint*, int*, int>)&NativeExports.CaptureSaveState)(instance.Id, &data, &length)) != 0) continue;
            byte[] state = new byte[length];
            Marshal.Copy(data, state, 0, length);
            savedStates[instance.Id] = state;
            Print($"saved instance {instance.Id} of {entity.Name} ({length} bytes)");
        }
    }

    private void Restore(EngineEntity entity)
    {
        foreach (ScriptInstance instance in On(entity))
        {
            if (!savedStates.TryGetValue(instance.Id, out byte[]? state))
            {
                Print($"error: instance {instance.Id} of {entity.Name} has no saved state");
                continue;
            }
            fixed (byte* data = state)
            {
                if (Export("RestoreSaveState", ((delegate* unmanaged[Cdecl]<ulong, nint, int, int>)&NativeExports.RestoreSaveState)(instance.Id, (nint)data, state.Length)) == 0)
                {
                    Print($"restored instance {instance.Id} of {entity.Name}");
                }
            }
        }
    }

    private void SetEnabled(EngineEntity entity, bool enabled)
    {
        foreach (ScriptInstance instance in On(entity))
        {
            ScriptEnabled[instance.Id] = enabled;
            Invoke(instance, enabled ? "InvokeEnable" : "InvokeDisable", enabled ? &NativeExports.InvokeEnable : &NativeExports.InvokeDisable);
        }
        Print($"{(enabled ? "enabled" : "disabled")} {entity.Name}");
    }

    private void DestroyScript(ScriptInstance instance)
    {
        Invoke(instance, "InvokeDisable", &NativeExports.InvokeDisable);
        Invoke(instance, "InvokeDestroy", &NativeExports.InvokeDestroy);
        ((delegate* unmanaged[Cdecl]<ulong, void>)&NativeExports.DestroyInstance)(instance.Id);
        instances.Remove(instance);
    }

    private void DestroyEntity(EngineEntity entity)
    {
        foreach (ScriptInstance instance in On(entity)) DestroyScript(instance);
        EngineState.Destroy(entity);
        Print($"destroyed {entity.Name}");
    }
}
