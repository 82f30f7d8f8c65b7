/*
 * Drives the managed script runtime end to end through the static EngineRun helpers: each test
 * feeds text commands such as load, spawn, world, tick, collide, save and restore, and then
 * asserts on the combined log that the run returns. Some tests also pass a callback that calls
 * SetField, Restore or Initialize directly and checks their return codes. The tests cover binding
 * of the native function table, field metadata and values, server and client sides, lifecycle
 * phases and ordering, physics and animation events, messaging, sessions, UI, save state, engine
 * calls and shutdown. InOrder is the shared helper for checking order.
 */
using System.Runtime.InteropServices;
using Velletor.EngineScripting;
using Velletor.EngineScriptRuntime;
using Velletor.EngineStandIn;
using static Velletor.Tests.EngineRun;

namespace Velletor.Tests;

public class RuntimeTests
{
    /// <summary>
    /// Namespace prefix of the fixture scripts; appending a class name gives the full name that
    /// spawn and the expected log lines use.
    /// </summary>
    private const string Scripts = "Velletor.Tests.Scripts.";

    /// <summary>Asserts that the lines stand in the output in this order.</summary>
    internal static void InOrder(string output, params string[] lines)
    {
        int at = 0;
        foreach (string line in lines)
        {
            int found = output.IndexOf(line, at, StringComparison.Ordinal);
            Assert.True(found >= 0, $"'{line}' missing after position {at} in:\n{output}");
            at = found + line.Length;
        }
    }

    [Fact]
    public void EngineTableBindsAndTheRuntimeStarts()
    {
        // Even a run whose only spawn names a class that does not exist must begin with the
        // runtime's initialization line.
        string output = Run("world server", "spawn Probe " + Scripts + "Missing");

        Assert.StartsWith("runtime initialized", output);
        Assert.Contains("[Info] ", Run(Load, "spawn Box " + Scripts + "Lifecycle"));
    }

    [Fact]
    public unsafe void WrongVersionSizeOrNullEntryIsRefused()
    {
        StringWriter log = new();
        EngineHost host = new(log);
        // The copy covers an 8-byte header plus FunctionCount + 2 pointer slots; with 8-byte
        // pointers and, say, 40 functions that is 8 + 42 * 8 = 344 bytes.
        int size = 8 + (ScriptingTable.FunctionCount + 2) * nint.Size;
        // Each call copies the host's intact table into new memory, so every corruption starts
        // from a clean copy and the original stays usable for the final Initialize.
        int Refused(Action<nint> corrupt)
        {
            nint table = Marshal.AllocHGlobal(size);
            Buffer.MemoryCopy((void*)host.Table, (void*)table, size, size);
            corrupt(table);
            return Initialize(table);
        }

        // Writing an Int32 of 1 at offset 4 is refused without a mismatch message, while setting
        // the Int32 at offset 0 to size - 8 is refused with one.
        Assert.Equal(-2, Refused(table => Marshal.WriteInt32(table, 4, 1)));
        Assert.DoesNotContain("mismatch", log.ToString());
        Assert.Equal(-2, Refused(table => Marshal.WriteInt32(table, 0, size - 8)));
        Assert.Contains("[Error] Native scripting table mismatch", log.ToString());
        // Zeroing the pointer-sized slot at 8 + 5 * nint.Size is refused too.
        Assert.Equal(-2, Refused(table => Marshal.WriteIntPtr(table, 8 + 5 * nint.Size, 0)));
        // The untouched original table still binds and returns 0, and quit ends the host.
        Assert.Equal(0, Initialize(host.Table));
        host.Execute("quit");
    }

    [Fact]
    public void LoadListsScriptsWithTheirMetadata()
    {
        string output = Run(Load);

        Assert.Contains($"class {Scripts}Lifecycle, order 10", output);
        Assert.Contains("    field Component: Enum = 0", output);
        Assert.Contains("    field note: String = first", output);
        // Types from the engine scripting library are kept out of the listing; only the test
        // scripts appear.
        Assert.DoesNotContain("class Velletor.EngineScripting", output);
    }

    [Fact]
    public void SpawnSetsEditorValuesOfEveryKind()
    {
        string output = Run(Load, $"spawn Box {Scripts}Lifecycle Flag=true Count=-3 Mask=7 Big=5000000000 Speed=1.5 Precise=0.125 Label=\"two words\" Size=1,2 Offset=1,2,3 Corners=1,2,3,4 Turn=0,0,0,1 Tint=1,0,0 Target=11111111-2222-3333-4444-555555555555 Model=Content/Box.mesh Team=1 Component=4088708410");

        Assert.Contains("[Info] create True -3 7 5000000000 1.5 0.125 two words <1, 2> <1, 2, 3> <1, 2, 3, 4> {X:0 Y:0 Z:0 W:1} 1 11111111-2222-3333-4444-555555555555 Content/Box.mesh Blue Rotator", output);
        // The values set on the spawn line already show in the create log, so they are applied
        // before create, which comes before enable and the spawned line.
        InOrder(output, "[Info] create", "[Info] enable", "spawned");
    }

    [Fact]
    public void WrongKindUnparseableTextOrUnknownNamesAreRefused()
    {
        // The first spawn has three bad values: the word many, an empty value and 1,5 for a
        // floating-point field. The second names a class that does not exist, and the third names
        // a field the script lacks.
        string output = Run(Load, $"spawn Box {Scripts}Lifecycle Count=many Speed= Precise=1,5", $"spawn Box {Scripts}Nothing", $"spawn Box {Scripts}Lifecycle Absent=1");
        // Splitting on a phrase gives one more piece than it has occurrences, so subtracting 1
        // counts them: here 3, one for each bad value.
        Assert.Equal(3, output.Split("error: SetFieldValue returned -1").Length - 1);
        Assert.Contains("error: CreateInstance returned -1", output);
        Assert.Contains("has no field 'Absent'", output);

        Run(host =>
        {
            // Instance 1 is the script just spawned. A kind other than the field's own, an enum
            // given by name and the unknown instance 99 are each refused, and only a matching
            // Int32 text on instance 1 returns 0.
            Assert.Equal(-1, SetField(1, "Count", ManagedScriptFieldKind.Float, "1"));
            Assert.Equal(-1, SetField(1, "Team", ManagedScriptFieldKind.Enum, "blue"));
            Assert.Equal(-1, SetField(99, "Count", ManagedScriptFieldKind.Int32, "1"));
            Assert.Equal(0, SetField(1, "Count", ManagedScriptFieldKind.Int32, "1"));
        }, Load, $"spawn Box {Scripts}Lifecycle");
    }

    [Fact]
    public void ScriptSidesAreChecked()
    {
        string output = Run(Load,
            "world editor", $"spawn A {Scripts}ServerRule",
            "world client", $"spawn B {Scripts}ServerRule", $"spawn C {Scripts}ClientView", $"spawn D {Scripts}Lobby",
            "world server", $"spawn E {Scripts}ClientView", $"spawn F {Scripts}ServerRule", $"spawn G {Scripts}Contradiction");

        Assert.Contains("server-only script ([ServerOnly] or a GameMode); it runs on the dedicated server (--game-mode or --server-script), not in EditorPlay.", output);
        Assert.Contains($"[Error] {Scripts}Lobby is a server-only script", output);
        Assert.Contains($"[Error] {Scripts}ClientView is a client-only script", output);
        Assert.Contains($"[Error] {Scripts}Contradiction is marked both", output);
        Assert.Contains($"spawned {Scripts}ClientView on C", output);
        Assert.Contains($"spawned {Scripts}ServerRule on F", output);
        // A, B, D, E and G fail, five in all; only C and F spawn.
        Assert.Equal(5, output.Split("error: CreateInstance returned -1").Length - 1);
    }

    [Fact]
    public void LifecycleRunsInPhasesAndExecutionOrder()
    {
        string output = Run(Load, $"spawn Box {Scripts}Lifecycle", $"spawn Box {Scripts}Early", "tick 1 0.02", "disable Box", "tick", "enable Box", "destroy Box");

        InOrder(output, "[Info] start", "[Info] fixed update", "[Info] coroutine after fixed update", "[Info] early update", "[Info] update 0.02",
            "[Info] late update", "[Info] coroutine after late update", "tick: 1", "[Info] disable", "tick: 1", "[Info] enable", "[Info] disable", "[Info] destroy", "destroyed Box");
        // The tick after disable runs no update for the disabled script, so update appears once;
        // the [Info] prefix keeps "[Info] early update" out of the count.
        Assert.Equal(1, output.Split("[Info] update").Length - 1);

        string napped = Run(Load, $"spawn Nap {Scripts}Napper", "tick", "tick");
        InOrder(napped, "[Info] nap update", "[Info] nap disable", "tick: 1", "tick: 1");
        // Napper logs one update and a disable before the first tick summary, and the second tick
        // adds no further update.
        Assert.Equal(1, napped.Split("nap update").Length - 1);
    }

    [Fact]
    public void WaitForSecondsCountsUpdateTime()
    {
        // Three ticks of 0.02 give 0.06 of update time, which is not enough for the wait; four
        // ticks, 0.08, are enough.
        string waited = Run(Load, $"spawn Box {Scripts}Lifecycle", "tick 3 0.02");
        Assert.DoesNotContain("coroutine after seconds", waited);
        Assert.Contains("coroutine after seconds", Run(Load, $"spawn Box {Scripts}Lifecycle", "tick 4 0.02"));
    }

    [Fact]
    public void CollisionTriggerAndAnimationEventsReachScripts()
    {
        string output = Run(Load, $"spawn Box {Scripts}Sensor", "spawn Wall " + Scripts + "Early",
            "collide Box Wall", "collide Box Wall stay", "collide Box Wall exit", "trigger Box Wall", "trigger Box Wall exit",
            "animation Box Step 0.5", "animation Box Shout loud", "collide Box Wall sideways");

        // The last collide carries an unknown mode word and is reported as a command error after
        // all the valid events.
        InOrder(output, "[Info] collision enter Wall at <0, 0, 0>", "[Info] collision stay Wall", "[Info] collision exit Wall",
            "[Info] trigger enter Wall", "[Info] trigger exit Wall", "[Info] animation Step True 0.5 ", "[Info] animation Shout True 0 loud",
            "error: collide Box Wall sideways");
    }

    [Fact]
    public void ClientMessagesReachTheServerWithTheirSender()
    {
        string output = Run(Load, "world server", $"spawn Player {Scripts}Messenger", $"spawn Host {Scripts}Messenger",
            "world client", $"spawn Player {Scripts}Messenger Send=hello", "tick 2");

        Assert.Contains("network: client sent \"Chat\"", output);
        // Counting exactly one delivery makes a message that reached Player twice fail; Host,
        // another Messenger in the same world, gets nothing.
        Assert.Equal(1, output.Split("[Info] Player got Chat \"hello from Player\" from client 1 sender 1").Length - 1);
        Assert.DoesNotContain("Host got", output);
    }

    [Fact]
    public void ServerDeliversTargetedAndSenderMessagesToTheirEntityOnly()
    {
        // E addresses client 99 and F addresses client 1; only F's message arrives, at C in the
        // client world, and nothing from E appears.
        string output = Run(Load, "world server", $"spawn A {Scripts}Messenger", $"spawn B {Scripts}Messenger",
            "message Ping hi to B", "tick", "message Wave", "tick", "world client", $"spawn C {Scripts}Messenger", $"spawn D {Scripts}Messenger", "message Note to C", "tick",
            "world server", $"spawn E {Scripts}Messenger Send=far Client=99", $"spawn F {Scripts}Messenger Send=near Client=1", "tick 2");

        Assert.Contains("[Info] B got Ping \"hi\"", output);
        Assert.DoesNotContain("A got Ping", output);
        Assert.Contains("[Info] A got Wave", output);
        Assert.Contains("[Info] B got Wave", output);
        Assert.Contains("[Info] C got Note", output);
        Assert.Contains("[Info] D got Note", output);
        Assert.Contains("[Info] C got Chat \"near from F\" from client 0 sender 4", output);
        Assert.DoesNotContain("far from", output);
    }

    [Fact]
    public void GameModeGetsSessionEvents()
    {
        string output = Run(Load, "world server", $"spawn Rules {Scripts}Lobby", "join alice", "join bob", "tick",
            "world client", $"spawn Guest {Scripts}Guest", $"spawn Watcher {Scripts}Messenger", "tick 2", "ready bob", "tick 2", "leave bob", "tick", "ready nobody");

        // The session events must come in order: both joins, the ready states, the match change
        // and travel, the same news told to the client-side Watcher, the leave, and last the error
        // for a player that is not in the session.
        InOrder(output, "[Info] joined alice True of 2", "[Info] joined bob True of 2", "[Info] ready alice True all False",
            "[Info] ready bob True all True", "[Info] match Playing", "[Info] travelled Scenes/Arena.kscene Scenes/Arena.kscene",
            "[Info] Watcher told match Playing", "[Info] Watcher told travel Scenes/Arena.kscene", "[Info] left 2",
            "error: ready nobody: no player 'nobody' in the session");
        Assert.DoesNotContain("got Velletor.Session", output);
    }

    [Fact]
    public void WidgetEventsFireAndUiSettersReachTheEngine()
    {
        // Hud is spawned in the editor-play world and in the client world, and a click is sent in
        // each; a count of 2 shows that each click fires once and nothing else raises the event.
        string output = Run(Load, $"spawn Canvas {Scripts}Hud", "world client", $"spawn Canvas {Scripts}Hud", "tick",
            "world editor", "click @1:Play", "click ~1:Volume 0.75", "click ~1:Name \"hello\"", "tick", "world client", "click @1:Play", "tick", "tick");

        Assert.Contains("ui: Canvas/Play text \"Start\"", output);
        Assert.Contains("ui: Canvas/Bar progress 0.5", output);
        InOrder(output, "[Info] play clicked in EditorPlay", "[Info] volume 0.75", "[Info] name hello", "[Info] play clicked in Client");
        Assert.Equal(2, output.Split("[Info] play clicked").Length - 1);
    }

    [Fact]
    public void SaveStateCapturesFieldsAndSaveableData()
    {
        string output = Run(Load, $"spawn Box {Scripts}Keeper", "tick", "save Box", "tick", "restore Box", "tick", "world client", "restore Box");

        // The last restore targets the client world, where Box was never spawned, and fails with
        // an error naming that world.
        InOrder(output, "[Info] keeper 0 first 0", "saved instance 1 of Box", "[Info] keeper 1 changed 10", "restored instance 1 of Box", "[Info] keeper 1 changed 10",
            "error: restore Box: no entity 'Box' in the client world");
    }

    [Fact]
    public void CorruptOrNewerSaveStateIsRefused()
    {
        Run(host =>
        {
            // Three bytes are refused, and so are bytes led by an Int32 of 2, while the same bytes
            // led by 1 restore and return 0.
            Assert.Equal(-1, Restore(1, [1, 2, 3]));
            Assert.Equal(-1, Restore(1, BitConverter.GetBytes(2).Concat(BitConverter.GetBytes(0)).Append((byte)0).ToArray()));
            Assert.Equal(0, Restore(1, BitConverter.GetBytes(1).Concat(BitConverter.GetBytes(0)).Append((byte)0).ToArray()));
        }, Load, $"spawn Box {Scripts}Keeper");
    }

    [Fact]
    public void ScriptsCallTheEngineAndAPendingErrorIsThrownToTheScript()
    {
        // trace on makes the engine log native calls, which the trace: lines below match, before
        // show prints the engine-side state of each entity.
        string output = Run(Load, $"spawn Root {Scripts}EngineUser", "trace on", "tick", "show Root", "show Child");

        InOrder(output, "[Info] child 1 Child world <11, 0, 0>", "[Info] component True 2.5", "[Info] health 220/250 layer Floor time 0.016666668",
            "trace: inputIsKeyDown(32)", "trace: physicsRaycast(1, (0, 0, 0), (-0, -1, -0), 10,", "[Warning] input False ray False",
            "savegame: saved slot1", "[Info] savegame 3 EditorPlay",
            "[Error] System.InvalidOperationException: transformGetPosition: entity 2 does not exist in world 1.",
            "Root (entity 1): position (10, 0, 0)", "health 220/250 layer 1", "component Health field #7 = 2.5", "error: show Child");
        // Together with the InvalidOperationException logged above, this shows the script did not
        // reach the code that logs never.
        Assert.DoesNotContain("[Info] never", output);
    }

    [Fact]
    public void FormerTypeAndFieldNamesStillLand()
    {
        // oldSpeed is accepted as a field name of OldName, and after a tick the script logs that
        // value as speed 2.5.
        string output = Run(host => Assert.Equal(0, SetField(1, "oldSpeed", ManagedScriptFieldKind.Float, "2.5")), Load, $"spawn Box {Scripts}OldName");
        Assert.Contains($"spawned {Scripts}OldName on Box", output);

        Assert.Contains("[Info] renamed speed 2.5", Run(host =>
        {
            SetField(1, "oldSpeed", ManagedScriptFieldKind.Float, "2.5");
            host.Execute("tick");
        }, Load, $"spawn Box {Scripts}OldName"));
    }

    [Fact]
    public void DestroyShutdownAndUnload()
    {
        string output = Run(Load, $"spawn Box {Scripts}Lifecycle", "destroy Box", "tick", "show Box");

        // After destroy and a tick the entity is gone, and the run ends with the runtime shut
        // down; once Run returns, the native API is unbound and no classes remain loaded.
        InOrder(output, "[Info] disable", "[Info] destroy", "destroyed Box", "tick: 1", "error: show Box", "runtime shut down");
        // The script is destroyed before any tick, so start never runs.
        Assert.DoesNotContain("[Info] start", output);
        Assert.False(NativeApi.IsBound);
        Assert.Empty(NativeExports.GetLoadedClasses());
    }
}
