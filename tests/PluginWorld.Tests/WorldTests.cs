/*
 * Checks the world, entity and scoreboard wrappers against the host's worlds, which the native
 * calls index as 0 for the overworld and 1 for the nether. Results are read back through the
 * wrappers, or through the host's own dump helpers for scoreboards and text.
 */
using Host;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;
using static PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IWorldImports;

namespace PluginWorld.Tests;

public class WorldTests
{
    private static World Overworld() => new(new(Native.host_world_handle(0)));

    /// <summary>
    /// Joins a player and wraps its entity handle rather than a player handle.
    /// </summary>
    private static Entity Join(string name) => new(new(Native.host_player_entity(Native.host_join(name))));

    [Fact]
    public void BlockSetIsReadBackWithItsState()
    {
        var output = HostRun.Start();
        var world = Overworld();
        // The host prints NOTIFY_NEIGHBORS | NOTIFY_LISTENERS combined as flags 3.
        world.SetBlockState(new BlockPos(1, 70, -2), 102, BlockFlags.NOTIFY_NEIGHBORS | BlockFlags.NOTIFY_LISTENERS);
        Assert.Equal(102, world.GetBlockStateId(new BlockPos(1, 70, -2)));
        var lava = world.GetBlockState(new BlockPos(1, 70, -2));
        // State 102 reads back with the properties the host reports for lava, while the unset
        // block above it stays air.
        Assert.Equal((102, 15, 100f, true, false, PistonBehavior.DESTROY, true),
            (lava.id, lava.luminance, lava.hardness, lava.isLiquid, lava.isSolid, lava.pistonBehavior, lava.hasRandomTicks));
        Assert.True(world.GetBlockState(new BlockPos(1, 71, -2)).isAir);
        Assert.Contains("[overworld] block (1, 70, -2) set to lava, flags 3", output.ToString());
    }

    [Fact]
    public void TimeAndWeatherFollowTheirSetters()
    {
        HostRun.Start();
        var world = Overworld();
        // Five billion is past the 32-bit range and must round-trip as an unsigned 64-bit value.
        world.SetTimeOfDay(5_000_000_000);
        world.SetRaining(true);
        world.SetThundering(true);
        Assert.Equal(5_000_000_000UL, world.GetTimeOfDay());
        Assert.True(world.IsRaining() && world.IsThundering());
        world.SetThundering(false);
        Assert.False(world.IsThundering());
    }

    [Fact]
    public void EntityMovesAndReportsIt()
    {
        HostRun.Start();
        var alice = Join("Alice");
        var nether = new World(new(Native.host_world_handle(1)));
        alice.Teleport((1.5, 40, -2.25), nether);
        Assert.Equal((1.5, 40.0, -2.25), alice.GetPosition());
        Assert.Equal("the_nether", alice.GetWorld().GetId());
        // After the teleport, the player is the nether's only entity and the overworld has none.
        Assert.Equal(alice.GetUuid(), Assert.Single(nether.GetEntities()).GetUuid());
        Assert.Empty(Overworld().GetEntities());
    }

    [Fact]
    public void ScoreSetOnAnObjectiveIsReadBackByTheHost()
    {
        HostRun.Start();
        var scoreboard = Overworld().GetScoreboard();
        scoreboard.AddObjective("kills", ITextImports.TextComponent.Text("Kills"), IScoreboardImports.RenderType.INTEGER);
        scoreboard.UpdateScore("Alice", "kills", 7);
        Assert.Contains("score Alice kills 7", HostConsole.ScoreboardOf(0));
    }

    [Fact]
    public void RaycastHitGivesTheBlockAndTheFaceItEntered()
    {
        HostRun.Start();
        var world = Overworld();
        var alice = Join("Alice");   // eyes at (0.5, 65.62, 0.5), looking south (+z)
        world.SetBlockState(new BlockPos(0, 65, 2), 86, 0);
        world.SetBlockState(new BlockPos(0, 65, 4), 1, 0);
        // With false, the ray passes the block at z 2 and stops at z 4, entering through its north
        // face. With true, the hit is at z 2. A range of 3 reaches neither block when passing z 2,
        // because z 4 lies 3.5 from the eyes.
        var past = alice.Raycast(10, false)!.Value;
        Assert.Equal((0, 65, 4, BlockDirection.NORTH), (past.pos.x, past.pos.y, past.pos.z, past.face));
        Assert.Equal(2, alice.Raycast(10, true)!.Value.pos.z);
        Assert.Null(alice.Raycast(3, false));
    }

    [Fact]
    public void CustomNameIsNoneUntilSet()
    {
        HostRun.Start();
        var alice = Join("Alice");
        Assert.Null(alice.GetCustomName());
        alice.SetCustomName(ITextImports.TextComponent.Text("Queen"));
        Assert.Equal("Queen", HostConsole.TextOf(alice.GetCustomName().Handle));
    }

    [Fact]
    public void TeamSettingsReachTheHostInOrder()
    {
        HostRun.Start();
        var text = ITextImports.TextComponent.Text;
        Overworld().GetScoreboard().CreateTeam("red", new IScoreboardImports.TeamSettings(text("Red"), true, false,
            IScoreboardImports.NametagVisibility.HIDE_FOR_OWN_TEAM, IScoreboardImports.CollisionRule.PUSH_OTHER_TEAMS,
            ICommonImports.NamedColor.RED, text("[R] "), text("!")));
        // The enums reach the host as numbers: HIDE_FOR_OWN_TEAM as 3, PUSH_OTHER_TEAMS as 2 and
        // RED as 12. The two booleans arrive as 1 and 0.
        Assert.Contains("team red \"Red\" friendly-fire 1 see-invisibles 0 nametag 3 collision 2 color 12 prefix \"[R] \" suffix \"!\"",
            HostConsole.ScoreboardOf(0));
    }
}
