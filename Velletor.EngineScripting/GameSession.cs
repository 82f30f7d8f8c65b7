using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;

namespace Velletor.EngineScripting;

/// <summary>
/// A session player, identified by their session client id.
/// </summary>
public readonly struct Player : IEquatable<Player>
{
    public Player(uint clientId) => ClientId = clientId;

    public uint ClientId { get; }
    /// <summary>
    /// Client id 0 is the invalid player, so default(Player) is invalid.
    /// </summary>
    public bool IsValid => ClientId != 0;

    /// <summary>True while the player is valid and has a character entity.</summary>
    public bool IsInSession => IsValid && NativeApi.SessionGetPlayerEntity(GameSession.WorldId, ClientId) != 0;

    public string Name => NativeApi.SessionGetPlayerName(GameSession.WorldId, ClientId);

    /// <summary>The player's character entity.</summary>
    public Entity Entity => new(GameSession.WorldId, NativeApi.SessionGetPlayerEntity(GameSession.WorldId, ClientId));

    /// <summary>Network identity of the player's character.</summary>
    public NetId NetId => new(NativeApi.SessionGetPlayerEntity(GameSession.WorldId, ClientId));

    public bool IsReady => NativeApi.SessionIsPlayerReady(GameSession.WorldId, ClientId);
    public bool IsBot => NativeApi.SessionIsPlayerBot(GameSession.WorldId, ClientId);

    /// <summary>
    /// Equality uses only ClientId. The world is not part of identity.
    /// </summary>
    public bool Equals(Player other) => ClientId == other.ClientId;
    public override bool Equals(object? obj) => obj is Player other && Equals(other);
    public override int GetHashCode() => ClientId.GetHashCode();
    public override string ToString() => $"Player({ClientId})";
    public static bool operator ==(Player left, Player right) => left.Equals(right);
    public static bool operator !=(Player left, Player right) => !left.Equals(right);
}

/// <summary>
/// The multiplayer session of the running world. The dedicated server owns it:
/// it tracks players, readiness, travel and match state. Clients use
/// <see cref="PlayerCount"/>/<see cref="Players"/> to mirror the lobby,
/// <see cref="RequestReady"/> to ready up, and
/// <see cref="TryReadTravel"/>/<see cref="TryReadMatchState"/> to react to server
/// transitions. Server-only operations throw outside a server world.
/// </summary>
public static class GameSession
{
    public const string ReadyMessage = "Velletor.Session.Ready";
    public const string TravelMessage = "Velletor.Session.Travel";
    public const string MatchStateMessage = "Velletor.Session.MatchState";

    internal static ulong WorldId => ScriptInternals.CurrentWorldId;

    /// <summary>
    /// Only the Server world kind has authority. Any other kind makes RequireAuthority throw.
    /// </summary>
    public static bool IsAuthority => World.Current.Kind == WorldKind.Server;

    /// <summary>
    /// Throws on anything but a server world. For individual call sites inside
    /// scripts that run on both server and client.
    /// </summary>
    public static void RequireAuthority(string operation = "This operation")
    {
        if (!IsAuthority)
        {
            throw new InvalidOperationException(
                $"{operation} runs only on the dedicated server (server authority); " +
                $"this script runs in {World.Current.Kind}.");
        }
    }

    public static IReadOnlyList<Player> Players
    {
        get
        {
            // Each read builds a new array from the count and per-index ids, so it is a snapshot,
            // not a live view.
            ulong world = WorldId;
            uint count = NativeApi.SessionGetPlayerCount(world);
            Player[] players = new Player[count];
            for (uint i = 0; i < count; i++)
                players[i] = new Player(NativeApi.SessionGetPlayerClientId(world, i));
            return players;
        }
    }

    public static int PlayerCount => (int)NativeApi.SessionGetPlayerCount(WorldId);

    public static bool AllPlayersReady
    {
        get
        {
            // Bots are skipped. With no human players the result is false, so an empty or bot-only
            // lobby never counts as ready.
            bool any = false;
            foreach (Player player in Players)
            {
                if (player.IsBot) continue;
                any = true;
                if (!player.IsReady) return false;
            }
            return any;
        }
    }

    /// <summary>Scene path the server is currently serving.</summary>
    public static string Map => NativeApi.SessionGetMap(WorldId);

    /// <summary>Free-form match state. Server assignment only.</summary>
    public static string MatchState
    {
        get => NativeApi.SessionGetMatchState(WorldId);
        set
        {
            RequireAuthority("GameSession.MatchState");
            // Null is stored as an empty string.
            NativeApi.SessionSetMatchState(WorldId, value ?? string.Empty);
        }
    }

    public static string GetSetting(string key) => NativeApi.SessionGetSetting(WorldId, key);

    /// <summary>
    /// Parsing uses the invariant culture, and an unparsable value, null included, gives the
    /// fallback. In the float overload "2,5" falls back because NumberStyles.Float allows no group
    /// separators, while "2.5" parses as 2.5.
    /// </summary>
    public static int GetSetting(string key, int fallback)
        => int.TryParse(GetSetting(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : fallback;

    public static float GetSetting(string key, float fallback)
        => float.TryParse(GetSetting(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : fallback;

    /// <summary>
    /// Sets a player's readiness. Server only.
    /// </summary>
    public static bool SetReady(Player player, bool ready)
    {
        RequireAuthority("GameSession.SetReady");
        return NativeApi.SessionSetPlayerReady(WorldId, player.ClientId, ready);
    }

    public static bool Kick(Player player, string reason = "Kicked")
    {
        RequireAuthority("GameSession.Kick");
        return NativeApi.SessionKickPlayer(WorldId, player.ClientId, reason);
    }

    /// <summary>Orders travel to a new scene. Server only.</summary>
    public static bool Travel(string scenePath)
    {
        RequireAuthority("GameSession.Travel");
        return NativeApi.SessionTravel(WorldId, scenePath);
    }

    public static Player AddBot(string name = "")
    {
        RequireAuthority("GameSession.AddBot");
        return new Player(NativeApi.SessionAddBot(WorldId, name));
    }

    public static bool RemoveBot(Player bot)
    {
        RequireAuthority("GameSession.RemoveBot");
        return NativeApi.SessionRemoveBot(WorldId, bot.ClientId);
    }

    /// <summary>
    /// Client side: tells the server this player is ready (or withdraws
    /// readiness).
    /// </summary>
    public static bool RequestReady(bool ready = true)
    {
        // The payload is one byte: 1 for ready, 0 for withdrawn. Reliable ordered delivery keeps
        // quick toggles in sequence.
        byte[] payload = [ready ? (byte)1 : (byte)0];
        return Network.SendToServer(ReadyMessage, payload, NetworkDelivery.ReliableOrdered);
    }

    /// <summary>
    /// Reads a server-sent travel order.
    /// </summary>
    public static bool TryReadTravel(NetworkMessage message, out string map)
    {
        // The out value is set before the name check, so a false return leaves an empty string.
        map = string.Empty;
        if (message.Name != TravelMessage) return false;
        // The travel payload is read as a single string.
        map = message.CreateReader().ReadString();
        return true;
    }

    /// <summary>Reads a server match-state push.</summary>
    public static bool TryReadMatchState(NetworkMessage message, out string state)
    {
        state = string.Empty;
        if (message.Name != MatchStateMessage) return false;
        state = message.CreateReader().ReadString();
        return true;
    }
}

/// <summary>
/// Bot control. A bot is a session player driven through
/// <see cref="SetInput"/>. Server authority only.
/// </summary>
public static class Bot
{
    /// <summary>
    /// Drives a bot's character. <paramref name="move"/> is the
    /// local-space direction (x strafe, y forward, magnitude 0..1);
    /// <paramref name="yawDegrees"/> is the absolute facing. Stop a bot by
    /// passing <see cref="Vector2.Zero"/>.
    /// </summary>
    public static bool SetInput(Player bot, Vector2 move, float yawDegrees, bool jump = false, bool sprint = false)
    {
        // Throws outside a server world before any input reaches native code.
        GameSession.RequireAuthority("Bot.SetInput");
        return NativeApi.SessionSetBotInput(GameSession.WorldId, bot.ClientId, move.X, move.Y, yawDegrees, jump, sprint);
    }

    /// <summary>
    /// Keeps the bot's current facing rather than snapping to yaw 0.
    /// </summary>
    public static bool Stop(Player bot)
        => SetInput(bot, Vector2.Zero, YawOf(bot));

    /// <summary>
    /// Walks a bot toward a world position, turning to face it. Returns false
    /// and stops once within <paramref name="arriveDistance"/>.
    /// </summary>
    public static bool MoveToward(Player bot, Vector3 target, float arriveDistance = 0.5f, bool sprint = false)
    {
        Vector3 position = bot.Entity.Transform.WorldPosition;
        Vector3 toTarget = target - position;
        // Height is ignored, so a target above or below still counts as reached. The squared
        // comparison avoids a square root: arriveDistance 0.5 means within 0.25 squared units.
        toTarget.Y = 0f;
        if (toTarget.LengthSquared() <= arriveDistance * arriveDistance)
        {
            Stop(bot);
            return false;
        }
        // Full forward input, magnitude 1. YawToward puts -Z at 0 degrees and -X at 90, so a
        // target due -X gives yaw 90.
        SetInput(bot, Vector2.UnitY, YawToward(toTarget), false, sprint);
        return true;
    }

    /// <summary>Yaw in degrees of a horizontal direction.</summary>
    public static float YawToward(Vector3 direction)
        => MathF.Atan2(-direction.X, -direction.Z) * (180f / MathF.PI);

    /// <summary>Yaw in degrees of a bot's current facing.</summary>
    public static float YawOf(Player bot)
        => YawToward(Vector3.Transform(-Vector3.UnitZ, bot.Entity.Transform.WorldRotation));
}

/// <summary>
/// Server-only game-mode base class. It carries
/// <see cref="ServerOnlyAttribute"/>, which derived modes inherit; override:
/// <code>
/// public sealed class DuelMode : GameMode
/// {
///     protected override void OnPlayerReadyChanged(Player player, bool ready)
///     {
///         if (GameSession.AllPlayersReady)
///             GameSession.Travel("Scenes/Arena.kscene");
///     }
/// }
/// </code>
/// </summary>
[ServerOnly]
public abstract class GameMode : EntityScript
{
    protected virtual void OnPlayerJoined(Player player) { }
    protected virtual void OnPlayerLeft(Player player) { }
    protected virtual void OnPlayerReadyChanged(Player player, bool ready) { }
    protected virtual void OnTravelled(string map) { }
    protected virtual void OnMatchStateChanged(string state) { }

    /// <summary>
    /// Events are handled in native index order against a count read once. A client id is read for
    /// every event, including Travelled and MatchStateChanged, and unknown types are ignored.
    /// </summary>
    internal void DispatchSessionEvents()
    {
        ulong world = WorldId;
        uint count = NativeApi.SessionGetEventCount(world);
        for (uint i = 0; i < count; i++)
        {
            Player player = new(NativeApi.SessionGetEventClient(world, i));
            switch ((SessionEventType)NativeApi.SessionGetEventType(world, i))
            {
                case SessionEventType.PlayerJoined: OnPlayerJoined(player); break;
                case SessionEventType.PlayerLeft: OnPlayerLeft(player); break;
                // The flag is read only for ready changes and passed on as the new readiness.
                case SessionEventType.PlayerReadyChanged: OnPlayerReadyChanged(player, NativeApi.SessionGetEventFlag(world, i)); break;
                case SessionEventType.Travelled: OnTravelled(NativeApi.SessionGetEventText(world, i)); break;
                case SessionEventType.MatchStateChanged: OnMatchStateChanged(NativeApi.SessionGetEventText(world, i)); break;
            }
        }
    }
}
