/*
 * Exercises the player wrappers on a host started without the plugin: each test joins a player
 * through native host calls, wraps its handle, and reads back what setters and the host's own
 * state changed. The permission tests register nodes through fresh contexts and check how
 * registered defaults, explicit settings, unsetting and parent grants combine.
 */
using Host;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;
using static PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IPermissionImports;

namespace PluginWorld.Tests;

public class PlayerTests
{
    /// <summary>
    /// The join index is handed back as well because the host-side setters for skin and items take
    /// the index, not the wrapper.
    /// </summary>
    private static IPlayerImports.Player Join(string name, out int index)
    {
        index = Native.host_join(name);
        return new IPlayerImports.Player(new(Native.host_player_handle(index)));
    }

    private static ITextImports.TextComponent Text(string plain) => ITextImports.TextComponent.Text(plain);

    [Fact]
    public void SettersAndTheHostsStateAgreeWithTheGetters()
    {
        var output = HostRun.Start();
        using var alice = Join("Alice", out var index);
        Native.host_player_set_skin(index, "skin-value", "skin-signature");
        Native.host_player_set_item(index, 0, "minecraft:stone", 12);
        // Slot 0 comes back as the item in the right hand and slot 40 through the inventory
        // getter, while slot 1 stays empty and reads as null.
        Native.host_player_set_item(index, 40, "minecraft:shield", 1);

        using var world = alice.GetWorld();
        alice.TeleportWorld(world, (1.5, 70, -3), 90, 10);
        alice.SetHealth(7.5f);
        alice.SetFoodLevel(9);
        alice.AddExperienceLevels(2);
        alice.AddExperienceLevels(3);
        alice.SetAbilities(new(true, false, true, false, true, 0.2f, 0.3f));
        // Setting flying after the abilities record overrides its false flying flag, so the
        // abilities read back with flying true.
        alice.SetFlying(true);
        alice.SetSkinParts(IPlayerImports.SkinParts.CAPE | IPlayerImports.SkinParts.HAT);
        alice.SetDisplayName(Text("Queen Alice"));
        alice.SetPermissionLevel(PermissionLevel.THREE);

        Assert.True(alice.SetGamemode(ICommonImports.GameMode.CREATIVE));
        // The call returns true when the mode changes and false when the player already has that
        // mode.
        Assert.False(alice.SetGamemode(ICommonImports.GameMode.CREATIVE));
        Assert.Equal(ICommonImports.GameMode.CREATIVE, alice.GetGamemode());
        Assert.Equal((1.5, 70.0, -3.0), alice.GetPosition());
        Assert.Equal((90f, 10f), (alice.GetYaw(), alice.GetPitch()));
        Assert.Equal((7.5f, (byte) 9, 5), (alice.GetHealth(), alice.GetFoodLevel(), alice.GetExperienceLevel()));
        var abilities = alice.GetAbilities();
        Assert.Equal((true, true, true, false, true, 0.2f, 0.3f), (abilities.invulnerable, abilities.flying, abilities.allowFlying, abilities.creative, abilities.allowModifyWorld, abilities.flySpeed, abilities.walkSpeed));
        Assert.Equal(IPlayerImports.SkinParts.CAPE | IPlayerImports.SkinParts.HAT, alice.GetSkinParts());
        Assert.Equal("Queen Alice", HostConsole.TextOf(alice.GetDisplayName().Handle));
        Assert.Equal(PermissionLevel.THREE, alice.GetPermissionLevel());
        var (skin, hand) = (alice.GetSkin()!.Value, alice.GetItemInHand(ICommonImports.Hand.RIGHT)!.Value);
        Assert.Equal(("skin-value", "skin-signature", "minecraft:stone", (byte) 12), (skin.value, skin.signature, hand.registryKey, hand.count));
        Assert.Equal("minecraft:shield", alice.GetInventoryItem(40)!.Value.registryKey);
        Assert.Null(alice.GetInventoryItem(1));
        Assert.NotEqual(0, alice.AsEntity().Handle);

        alice.SendSystemMessage(Text("hi there"), false);
        alice.ShowTitle(Text("Welcome"));
        alice.Kick(Text("too loud"));
        alice.Ban(Text("cheating"));
        Assert.Contains("Alice got: hi there", output.ToString());
        Assert.Contains("Alice title: Welcome", output.ToString());
        Assert.Contains("Alice was kicked: too loud", output.ToString());
        Assert.Contains("Alice was banned: cheating", output.ToString());
        // None of the calls above may reach the host with a handle it reports as not held.
        Assert.DoesNotContain("not held", output.ToString());
    }

    private static IContextImports.Context Context() => new(new(Native.host_new_context()));

    [Fact]
    public void ARegisteredDefaultAnswersUntilSetOrUnset()
    {
        HostRun.Start();
        using var alice = Join("Alice", out _);
        // The default grants the node at permission level TWO, so Alice gains it when her level is
        // raised. She loses it when it is set false explicitly and regains it from the default
        // after unset. An unregistered node reads false.
        Context().RegisterPermission(new("greeter.admin", "admin commands", PermissionDefault.Op(PermissionLevel.TWO), new()));

        Assert.False(alice.HasPermission("greeter.admin"));
        alice.SetPermissionLevel(PermissionLevel.TWO);
        Assert.True(alice.HasPermission("greeter.admin"));
        alice.SetPermission("greeter.admin", false);
        Assert.False(alice.HasPermission("greeter.admin"));
        alice.UnsetPermission("greeter.admin");
        Assert.True(alice.HasPermission("greeter.admin"));
        Assert.False(alice.HasPermission("greeter.unregistered"));

        // Registering the same node twice throws a WitException whose message names the node.
        var error = Assert.Throws<WitException>(() => Context().RegisterPermission(new("greeter.admin", "again", PermissionDefault.Allow(), new())));
        Assert.Contains("greeter.admin", error.Message);
    }

    [Fact]
    public void HasPermissionSetTellsUnsetFromSetFalse()
    {
        HostRun.Start();
        using var alice = Join("Alice", out _);
        Context().RegisterPermission(new("greeter.greet", "greet", PermissionDefault.Allow(), new()));

        // Null means there is no explicit setting, while false and true are explicit values.
        // Unsetting returns the node to null even though its default allows it.
        Assert.Null(alice.HasPermissionSet("greeter.greet"));
        alice.SetPermission("greeter.greet", false);
        Assert.False(alice.HasPermissionSet("greeter.greet"));
        alice.SetPermission("greeter.greet", true);
        Assert.True(alice.HasPermissionSet("greeter.greet"));
        alice.UnsetPermission("greeter.greet");
        Assert.Null(alice.HasPermissionSet("greeter.greet"));
    }

    [Fact]
    public void ChildrenFollowTheirParentWhenItIsGranted()
    {
        HostRun.Start();
        using var alice = Join("Alice", out _);
        Context().RegisterPermission(new("greeter.greet", "greet", PermissionDefault.Allow(), new()));
        // Granting the parent applies each child's listed value over that child's own state.
        // greeter.greet drops from its Allow default to false, and greeter.wave, which is
        // registered only as a child, becomes true.
        Context().RegisterPermission(new("greeter.*", "all", PermissionDefault.Deny(), new() { new("greeter.greet", false), new("greeter.wave", true) }));

        Assert.True(alice.HasPermission("greeter.greet"));
        Assert.False(alice.HasPermission("greeter.wave"));
        alice.SetPermission("greeter.*", true);
        Assert.False(alice.HasPermission("greeter.greet"));
        Assert.True(alice.HasPermission("greeter.wave"));
    }

    [Fact]
    public void TeleportLeavesAnAbsentYawOrPitchAsItWas()
    {
        HostRun.Start();
        using var alice = Join("Alice", out _);
        using var world = alice.GetWorld();
        alice.Teleport((1, 2, 3), 45, 30, world);
        // A null yaw or pitch keeps the current value: here yaw stays 45 while pitch becomes -10,
        // and the next call keeps pitch at -10 while yaw becomes 90.
        alice.Teleport((4, 5, 6), null, -10, world);
        Assert.Equal((45f, -10f), (alice.GetYaw(), alice.GetPitch()));
        alice.TeleportWorld(world, (7, 8, 9), 90, null);
        Assert.Equal((90f, -10f), (alice.GetYaw(), alice.GetPitch()));
        Assert.Equal((7.0, 8.0, 9.0), alice.GetPosition());
    }
}
