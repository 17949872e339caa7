using Host;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;
using static PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IBossBarImports;

namespace PluginWorld.Tests;

public class BossBarGuiBlockTests
{
    /// <summary>
    /// host_join gives the host's index of the new player, and host_player_handle turns that index
    /// into the handle the Player binding wraps, so tests can dispose it with using.
    /// </summary>
    private static IPlayerImports.Player Join(string name) => new(new(Native.host_player_handle(Native.host_join(name))));

    private static ITextImports.TextComponent Text(string plain) => new(new(Native.host_text_handle(plain)));

    [Fact]
    public void BossBarSettersReadBackAndItsPlayersAreListed()
    {
        HostRun.Start();
        using var alice = Join("Alice");
        using var bob = Join("Bob");
        // The bar starts red with no division, so each later getter shows that its setter replaced
        // the value it began with.
        using var bar = new BossBar(Text("Raid"), BossBarColor.RED, BossBarDivision.NO_DIVISION);
        bar.SetTitle(Text("Raid: wave 2"));
        bar.SetHealth(0.25f);
        bar.SetColor(BossBarColor.PURPLE);
        bar.SetDivision(BossBarDivision.NOTCHES_10);
        bar.SetMetadata(new BossBarMetadata(false, true, true));
        bar.AddPlayer(alice);
        bar.AddPlayer(bob);
        // Alice is added twice and Bob is removed, yet only Alice is listed at the end, so adding
        // a player who is already on the bar does not list them twice.
        bar.AddPlayer(alice);
        bar.RemovePlayer(bob);

        Assert.Equal("Raid: wave 2", HostConsole.TextOf(bar.GetTitle().Handle));
        Assert.Equal(0.25f, bar.GetHealth());
        Assert.Equal(BossBarColor.PURPLE, bar.GetColor());
        Assert.Equal(BossBarDivision.NOTCHES_10, bar.GetDivision());
        Assert.Equal(new BossBarMetadata(false, true, true), bar.GetMetadata());
        Assert.Equal(["Alice"], bar.GetPlayers().Select(p => p.GetName()));
        bar.RemoveAll();
        Assert.Empty(bar.GetPlayers());
    }

    [Fact]
    public void GuiItemsReadBackAndItOpensForAPlayer()
    {
        // What HostRun.Start returns collects the host's printed lines, which is how the open
        // message further on can be checked.
        var output = HostRun.Start();
        using var alice = Join("Alice");
        using var gui = new IGuiImports.Gui(IGuiImports.GuiType.GENERIC_9X3, Text("Shop"));
        // A 9x3 gui has 27 slots, so 26 is the last valid index, as the printed "(27 slots)"
        // confirms.
        gui.SetItem(26, new ICommonImports.ItemStack("minecraft:diamond", 3));
        gui.SetAllowGrabItems(false);

        Assert.Equal(new ICommonImports.ItemStack("minecraft:diamond", 3), gui.GetItem(26));
        Assert.Null(gui.GetItem(0));
        Assert.False(gui.GetAllowGrabItems());
        // Only grabbing was turned off, so putting items keeps the value the gui began with.
        Assert.True(gui.GetAllowPutItems());
        alice.OpenGui(gui);
        Assert.Contains("Alice opened gui \"Shop\" (27 slots)", output.ToString());
        gui.ClearItems();
        Assert.Null(gui.GetItem(26));
        var handle = gui.Handle;
        gui.Dispose();
        using var again = new IGuiImports.Gui(IGuiImports.GuiType.HOPPER, Text("Bin"));
        // The second gui gets the same handle number as the disposed one, so the host hands out a
        // freed handle again.
        Assert.Equal(handle, again.Handle);
    }

    [Fact]
    public void ACommandBlockSenderLetsThePluginReadItsBlock()
    {
        // The first check drives the whole console path, and the host prints what the
        // command-block sender got under the name "command block". A fresh host then builds the
        // same block by hand so the test can hold its sender.
        Assert.Contains("command block got: Hello, Bob!", HostRun.Run("commandblock 10 64 -5 /greet Bob"));
        HostRun.Start();
        var block = Native.host_command_block(10, 64, -5, "/greet Bob");
        // host_command_block gives the block's index and host_command_block_handle its handle; the
        // 0 is passed as the sender's world.
        using var sender = new ICommandImports.CommandSender(new(Native.host_command_block_sender(Native.host_command_block_handle(block), 0)));

        var (commandBlock, world) = sender.GetCommandSenderType().AsCommandBlock;
        Assert.Equal("/greet Bob", commandBlock.Command());
        Assert.True(commandBlock.TrackOutput());
        // This block was created but never run, so its success count is still 0.
        Assert.Equal(0u, commandBlock.SuccessCount());
        using var entity = commandBlock.GetBlockEntity();
        Assert.Equal("minecraft:command_block", entity.ResourceLocation());
        Assert.Equal((10, 64, -5), entity.GetPosition());
        Assert.True(entity.IsDirty());
        entity.ClearDirty();
        Assert.False(entity.IsDirty());
        // The command block and world come out of a deconstruction, which cannot take using, so
        // they are disposed by hand.
        commandBlock.Dispose();
        world.Dispose();
    }
}
