/*
 * Gameplay scripts whose callbacks write to Debug.Log, so tests can check which engine events
 * reached them and in what order. Lifecycle covers every lifecycle callback, each supported field
 * kind and a coroutine. Other scripts cover self-disabling, collisions and triggers, network
 * messages, game-mode session flow, UI widget events, save state, engine service calls,
 * server/client-only markers and renamed types and fields. Every script derives from EntityScript
 * except Lobby, which derives from GameMode.
 */
using System.Collections;
using System.Numerics;
using Velletor.EngineScripting;

// Gameplay scripts that the runtime tests load, as the engine does, from this assembly's own file.
namespace Velletor.Tests.Scripts;

public enum Team
{
    Red,
    Blue
}

/// <summary>
/// Order 10 against Early's -10 gives the two scripts different execution priorities for ordering
/// checks.
/// </summary>
[DefaultExecutionOrder(10)]
public sealed class Lifecycle : EntityScript
{
    /// <summary>
    /// One public field per supported field kind; OnCreate prints them all, so a test can see which
    /// values were set before creation.
    /// </summary>
    public bool Flag;
    public int Count;
    public uint Mask;
    public long Big;
    public float Speed;
    public double Precise;
    public string Label = string.Empty;
    public Vector2 Size;
    public Vector3 Offset;
    public Vector4 Corners;
    public Quaternion Turn;
    public Color Tint;
    public EntityRef Target;
    public AssetRef<Asset> Model;
    public Team Team;
    public ComponentType Component;

    /// <summary>
    /// Tint appears only as its alpha, Target as its entity guid and Model as its asset id.
    /// </summary>
    protected override void OnCreate() => Debug.Log($"create {Flag} {Count} {Mask} {Big} {Speed} {Precise} {Label} {Size} {Offset} {Corners} {Turn} {Tint.A} {Target.EntityGuid} {Model.AssetId} {Team} {Component}");
    protected override void OnEnable() => Debug.Log("enable");
    protected override void OnStart()
    {
        Debug.Log("start");
        StartCoroutine(Routine());
    }

    private IEnumerator Routine()
    {
        // Each wait resumes at a different point: after a fixed update, after a late update, then
        // once 0.05 seconds have passed.
        yield return new WaitForFixedUpdate();
        Debug.Log("coroutine after fixed update");
        yield return new WaitForLateUpdate();
        Debug.Log("coroutine after late update");
        yield return new WaitForSeconds(0.05f);
        Debug.Log("coroutine after seconds");
    }

    protected override void OnFixedUpdate(float fixedDeltaTime) => Debug.Log("fixed update");
    protected override void OnUpdate(float deltaTime) => Debug.Log($"update {deltaTime}");
    protected override void OnLateUpdate(float deltaTime) => Debug.Log("late update");
    protected override void OnDisable() => Debug.Log("disable");
    protected override void OnDestroy() => Debug.Log("destroy");
}

[DefaultExecutionOrder(-10)]
public sealed class Early : EntityScript
{
    protected override void OnUpdate(float deltaTime) => Debug.Log("early update");
}

public sealed class Napper : EntityScript
{
    protected override void OnUpdate(float deltaTime)
    {
        Debug.Log("nap update");
        // Disables itself during its first update, so "nap disable" should follow "nap update".
        Enabled = false;
    }

    protected override void OnDisable() => Debug.Log("nap disable");
}

public sealed class Sensor : EntityScript
{
    protected override void OnCollisionEnter(Collision collision) => Debug.Log($"collision enter {collision.Other.Name} at {collision.Point}");
    protected override void OnCollisionStay(Collision collision) => Debug.Log($"collision stay {collision.Other.Name}");
    protected override void OnCollisionExit(Collision collision) => Debug.Log($"collision exit {collision.Other.Name}");
    protected override void OnTriggerEnter(Entity other) => Debug.Log($"trigger enter {other.Name}");
    protected override void OnTriggerExit(Entity other) => Debug.Log($"trigger exit {other.Name}");
    protected override void OnAnimationEvent(AnimationEvent animationEvent)
        => Debug.Log($"animation {animationEvent.Name} {animationEvent.HasPayload} {animationEvent.Payload} {animationEvent.StringPayload}");
}

public sealed class Messenger : EntityScript
{
    public string Send = string.Empty;
    public uint Client;

    protected override void OnUpdate(float deltaTime)
    {
        // An empty Send means nothing to send; clearing it after sending limits each value to one
        // message.
        if (Send.Length == 0) return;
        NetworkWriter writer = new();
        writer.WriteString($"{Send} from {Entity.Name}");
        // Client 0 routes to the server; any other value targets that client id.
        _ = Client == 0 ? Network.SendToServer("Chat", writer) : Network.SendToClient(Client, "Chat", writer);
        Send = string.Empty;
    }

    protected override void OnNetworkMessage(NetworkMessage message)
    {
        // Travel and match-state messages are recognized first; any other message is printed with
        // its string payload, or empty text if it has no payload.
        if (GameSession.TryReadTravel(message, out string map)) Debug.Log($"{Entity.Name} told travel {map}");
        else if (GameSession.TryReadMatchState(message, out string state)) Debug.Log($"{Entity.Name} told match {state}");
        else Debug.Log($"{Entity.Name} got {message.Name} \"{(message.Payload.Length > 0 ? message.CreateReader().ReadString() : string.Empty)}\" from client {message.SenderClientId} sender {message.SenderNetId.Value}");
    }
}

[ClientOnly]
public sealed class Guest : EntityScript
{
    /// <summary>
    /// Client-only, so only client worlds ask to be marked ready on start.
    /// </summary>
    protected override void OnStart() => GameSession.RequestReady();
}

public sealed class Lobby : GameMode
{
    protected override void OnPlayerJoined(Player player) => Debug.Log($"joined {player.Name} {player.IsInSession} of {GameSession.PlayerCount}");
    protected override void OnPlayerLeft(Player player) => Debug.Log($"left {player.ClientId}");
    protected override void OnPlayerReadyChanged(Player player, bool ready)
    {
        Debug.Log($"ready {player.Name} {ready} all {GameSession.AllPlayersReady}");
        // Once every player is ready, the match state changes and then the session travels to the
        // arena scene.
        if (GameSession.AllPlayersReady)
        {
            GameSession.MatchState = "Playing";
            GameSession.Travel("Scenes/Arena.kscene");
        }
    }
    protected override void OnTravelled(string map) => Debug.Log($"travelled {map} {GameSession.Map}");
    protected override void OnMatchStateChanged(string state) => Debug.Log($"match {state}");
}

public sealed class Hud : EntityScript
{
    protected override void OnStart()
    {
        // Handlers are attached before the text and progress are set, so later widget events reach
        // them.
        UIWidget play = UI.GetWidget(Entity, "Play");
        play.OnClick += () => Debug.Log($"play clicked in {World.Current.Kind}");
        UI.GetWidget(Entity, "Volume").OnChanged += value => Debug.Log($"volume {value}");
        UI.GetWidget(Entity, "Name").OnTextChanged += text => Debug.Log($"name {text}");
        play.Text = "Start";
        UI.SetProgress(Entity, "Bar", 0.5f);
    }
}

public sealed class Keeper : EntityScript, ISaveable
{
    /// <summary>
    /// Score is a public field, note is a private field marked SerializeField, and Coins goes
    /// through OnSave and OnLoad, so restore tests can tell each path apart.
    /// </summary>
    public int Score;
    [SerializeField] private string note = "first";
    public int Coins;

    public int SaveVersion => 2;

    public void OnSave(SaveWriter writer) => writer.Set("coins", Coins);

    public void OnLoad(SaveReader reader)
    {
        // The TryGet result is ignored, and Coins takes whatever coins holds after the call.
        reader.TryGet("coins", out int coins);
        Coins = coins;
    }

    protected override void OnUpdate(float deltaTime)
    {
        Debug.Log($"keeper {Score} {note} {Coins}");
        // Each update changes all three values, so a restored state shows which ones came back.
        Score++;
        Coins += 10;
        note = "changed";
    }
}

public sealed class EngineUser : EntityScript
{
    protected override void OnStart()
    {
        // The child is spawned and parented, and both positions are set before its WorldPosition
        // is read.
        Entity child = Scene.Spawn("Child");
        Hierarchy.SetParent(child, Entity);
        Transform parent = Transform;
        parent.Position = new Vector3(10f, 0f, 0f);
        Transform childTransform = child.Transform;
        childTransform.Position = new Vector3(1f, 0f, 0f);
        Debug.Log($"child {Hierarchy.GetChildCount(Entity)} {Hierarchy.FindChild(Entity, "Child").Name} world {child.Transform.WorldPosition}");
        // Writes field 7 of the Health component as a float and reads the same field back.
        ComponentAccess.SetFloat(Entity, ComponentType.Health, 7u, 2.5f);
        Debug.Log($"component {ComponentAccess.Has(Entity, ComponentType.Health)} {ComponentAccess.GetFloat(Entity, ComponentType.Health, 7u)}");
        // Current is set above the max before damage is applied, and the logged pair shows what
        // the engine made of it.
        Health.SetMax(Entity, 250f);
        Health.SetCurrent(Entity, 500f);
        Health.ApplyDamage(Entity, 30f);
        Gameplay.SetLayer(Entity, GameplayLayer.Floor);
        Debug.Log($"health {Health.GetCurrent(Entity)}/{Health.GetMax(Entity)} layer {Gameplay.GetLayer(Entity)} time {Time.DeltaTime}");
        Debug.LogWarning($"input {Input.IsKeyDown(KeyCode.Space)} ray {Physics.Raycast(Vector3.Zero, -Vector3.UnitY, 10f, out RaycastHit _)}");
        SaveGame.Save("slot1", new Dictionary<string, string> { ["level"] = "3" });
        Debug.Log($"savegame {SaveGame.GetMetadata("slot1")!["level"]} {World.Current.Kind}");
        child.Destroy();
        Debug.Log($"never {child.Transform.Position}");
    }
}

/// <summary>
/// Marked server-only and client-only in turn; Contradiction carries both markers at once.
/// </summary>
[ServerOnly]
public sealed class ServerRule : EntityScript;

[ClientOnly]
public sealed class ClientView : EntityScript;

[ServerOnly, ClientOnly]
public sealed class Contradiction : EntityScript;

/// <summary>
/// The former type name and field name let data saved as OldName with oldSpeed be matched to this
/// type; OnStart prints Speed to show whether the value arrived.
/// </summary>
[FormerTypeName("Velletor.Tests.Scripts.OldName")]
public sealed class Renamed : EntityScript
{
    [FormerlySerializedAs("oldSpeed")]
    public float Speed;

    protected override void OnStart() => Debug.Log($"renamed speed {Speed}");
}
