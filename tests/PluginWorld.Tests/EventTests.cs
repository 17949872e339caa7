/*
 * Checks events in two ways. A join and a chat run through HostConsole to show that only an event
 * type with a registered handler reaches the plugin. Every Event case is also lowered into native
 * memory and lifted back through EventInterop to show its fields survive the round trip. Same
 * compares handle-backed values by handle number and lists element by element.
 */
using System.Runtime.InteropServices;
using Host;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;
using static PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommonImports;
using static PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports;

namespace PluginWorld.Tests;

public unsafe class EventTests
{
    [Fact]
    public void JoinGoesOnlyToARegisteredHandlerAndComesBackChanged()
    {
        var output = new StringWriter();
        var host = new HostConsole(output, Path.GetTempPath());
        host.Start();
        host.Join("Alice");
        // Alice joins before any handler exists, so her message is printed unchanged. After
        // handler 2 is registered for joins, Bob's join goes to the plugin and comes back as
        // "Welcome, Bob!". Chat has no handler, so "<Bob> hi" is printed as typed.
        new IContextImports.Context(new(Native.host_new_context())).RegisterEvent(2, EventType.PLAYER_JOIN_EVENT, EventPriority.NORMAL, true);
        host.Join("Bob");
        host.Chat("Bob", "hi");
        Assert.Equal(["Alice joined the game", "Welcome, Bob!", "<Bob> hi"], output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>
    /// These wrap bare numbers as handles. The round trip only carries the numbers and Same
    /// compares them by number, so they need not name anything in the host.
    /// </summary>
    private static IPlayerImports.Player P(int handle) => new(new(handle));
    private static IWorldImports.World W(int handle) => new(new(handle));
    private static ITextImports.TextComponent T(int handle) => new(new(handle));

    [Fact]
    public void EveryEventCaseLoweredAndLiftedComesBackTheSame()
    {
        // Every number differs from the others, so a field swapped or shifted in the layout shows
        // up as a mismatch. The null fields cover the absent option case, and "é" makes the
        // string's byte length differ from its character count.
        Event[] events = [
            Event.PlayerJoinEvent(new(P(1), T(2), true)),
            Event.PlayerLeaveEvent(new(P(3), T(4), true)),
            Event.PlayerLoginEvent(new(P(5), T(6), true)),
            Event.PlayerChatEvent(new(P(7), "hi é", [P(8), P(9)], true)),
            Event.PlayerCommandSendEvent(new(P(10), "/greet Bob", true)),
            Event.PlayerPermissionCheckEvent(new(P(11), "greeter.greet", true)),
            Event.PlayerMoveEvent(new(P(12), (1.5, 2.5, 3.5), (4.5, 5.5, 6.5), true)),
            Event.PlayerTeleportEvent(new(P(13), (-1.5, -2.5, -3.5), (7.25, 8.25, 9.25), true)),
            Event.PlayerChangeWorldEvent(new(P(14), W(15), W(16), (10.5, 11.5, 12.5), 90.5f, -45.5f, true)),
            Event.PlayerExpChangeEvent(new(P(17), -18)),
            Event.PlayerItemHeldEvent(new(P(19), 20, 21, true)),
            Event.PlayerChangedMainHandEvent(new(P(22), Hand.RIGHT)),
            Event.PlayerGamemodeChangeEvent(new(P(23), GameMode.CREATIVE, GameMode.SPECTATOR, true)),
            Event.PlayerCustomPayloadEvent(new(P(24), "greeter:channel", [25, 26, 27])),
            Event.PlayerFishEvent(new(P(28), "uuid-29", null, "uuid-30", PlayerFishState.BITE, Hand.RIGHT, 31, true)),
            Event.PlayerEggThrowEvent(new(P(32), "egg-33", true, 34, "chicken", false)),
            Event.PlayerInteractUnknownEntityEvent(new(P(35), 36, EntityInteractionAction.INTERACT_AT, true)),
            Event.PlayerInteractEvent(new(P(37), InteractAction.RIGHT_CLICK_BLOCK, (38, 39, 40), "oak_door", true)),
            Event.PlayerToggleSneakEvent(new(P(41), true, false)),
            Event.PlayerToggleFlightEvent(new(P(42), false, true)),
            Event.PlayerToggleSprintEvent(new(P(43), true, false)),
            Event.InventoryClickEvent(new(P(44), "chest", ClickType.NUMBER_KEY, -45, 46, new ItemStack("stone", 47), null, 48, true)),
            Event.InventoryCloseEvent(new(P(49), "furnace")),
            Event.BlockRedstoneEvent(new(W(50), 51, (52, 53, 54), 55, 56, true)),
            Event.BlockBreakEvent(new(P(57), "dirt", (58, 59, 60), 61, false, true)),
            Event.BlockBurnEvent(new("lava", "planks", true)),
            Event.BlockCanBuildEvent(new("torch", true, null, "wall", false)),
            Event.BlockGrowEvent(new(W(62), "wheat", 63, "wheat_ripe", 64, (65, 66, 67), true)),
            Event.BlockPlaceEvent(new(P(68), "stone", "grass_block", (69, 70, 71), false, true)),
            Event.ServerCommandEvent(new("say hi", true)),
            Event.SpawnChangeEvent(new(W(72), (73, 74, 75), 76.5f, 77.5f, (78, 79, 80), 81.5f, 82.5f)),
            Event.ServerBroadcastEvent(new(T(83), T(84), true)),
        ];
        // 32 distinct tags make sure no case is listed twice, and that the list's 32 entries are
        // 32 different cases.
        Assert.Equal(32, events.Select(e => e.Tag).Distinct().Count());
        // One zeroed block of EventInterop.Size bytes is reused for every case. FreeEvent runs
        // after each lift, before the next case is lowered into the same block.
        var block = (byte*)NativeMemory.AllocZeroed((nuint)EventInterop.Size);
        foreach (var sent in events)
        {
            EventInterop.LowerEvent(sent, block);
            var back = EventInterop.LiftEvent(block);
            EventInterop.FreeEvent(block);
            Assert.Equal(sent.Tag, back.Tag);
            // Fields are compared by reflection over the payload type's public fields, and the
            // message names the tag and field that differ.
            var (payload, lifted) = (Payload(sent), Payload(back));
            foreach (var field in payload.GetType().GetFields())
                Assert.True(Same(field.GetValue(payload), field.GetValue(lifted)), $"tag {sent.Tag}: {field.Name}");
        }
        NativeMemory.Free(block);
    }

    /// <summary>
    /// This finds the Tags constant whose value equals the event's tag and reads the property named
    /// "As" plus that constant's name. It needs each tag constant to share its name with the
    /// matching As property.
    /// </summary>
    private static object Payload(Event e) =>
        typeof(Event).GetProperty("As" + typeof(Event.Tags).GetFields().Single(f => (byte)f.GetValue(null)! == e.Tag).Name)!.GetValue(e)!;

    /// <summary>
    /// Each lift builds new wrapper objects, so resources compare by handle. Lists compare element
    /// by element through Same, since lists are otherwise compared by reference. Everything else
    /// falls to Equals.
    /// </summary>
    private static bool Same(object? a, object? b) => (a, b) switch
    {
        (IPlayerImports.Player x, IPlayerImports.Player y) => x.Handle == y.Handle,
        (IWorldImports.World x, IWorldImports.World y) => x.Handle == y.Handle,
        (ITextImports.TextComponent x, ITextImports.TextComponent y) => x.Handle == y.Handle,
        (System.Collections.IList x, System.Collections.IList y) => x.Count == y.Count && Enumerable.Range(0, x.Count).All(i => Same(x[i], y[i])),
        _ => Equals(a, b),
    };
}
