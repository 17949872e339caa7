/*
 * Checks the server wrapper on a host whose players join through native calls. It covers counting
 * players, listing them in join order, finding them by name or uuid, broadcasting, and running
 * commands as the console or as a player. The command test calls the plugin's OnLoad itself so
 * that its greet command can run without the console loop.
 */
using System.Runtime.InteropServices;
using Host;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace PluginWorld.Tests;

public class ServerTests
{
    [Fact]
    public void JoinedPlayersCountAreListedAndFoundAndABroadcastShows()
    {
        var output = HostRun.Start();
        Native.host_join("Alice");
        var bob = Native.host_join("Bob");
        using var server = new IServerImports.Server(new(Native.host_new_server()));

        Assert.Equal(2u, server.GetPlayerCount());
        Assert.Equal(["Alice", "Bob"], server.GetAllPlayers().Select(p => p.GetName()));
        Assert.Equal("Alice", server.GetPlayerByName("Alice").GetName());
        // The host returns the uuid as a native UTF-8 string pointer, which is converted here
        // before the lookup.
        Assert.Equal("Bob", server.GetPlayerByUuid(Marshal.PtrToStringUTF8(Native.host_player_uuid(bob))!).GetName());
        // An unknown name gives null instead of throwing.
        Assert.Null(server.GetPlayerByName("Carol"));
        server.Broadcast("hello all");
        Assert.Contains("[broadcast] hello all", output.ToString());
        Assert.DoesNotContain("not held", output.ToString());
    }

    [Fact]
    public void ExecuteCommandRunsAsTheConsoleOrAsThePlayerGiven()
    {
        var output = HostRun.Start();
        PluginWorldExportsImpl.OnLoad(new IContextImports.Context(new(Native.host_new_context())));
        using var alice = new IPlayerImports.Player(new(Native.host_player_handle(Native.host_join("Alice"))));
        using var server = new IServerImports.Server(new(Native.host_new_server()));

        server.ExecuteCommand("greet Carol", IServerImports.CommandSender.Console());
        server.ExecuteCommand("greet Bob", IServerImports.CommandSender.Player(alice));
        // Line endings are normalised so the host's three consecutive lines match as one block:
        // who executed the command, the reply to the sender, and the result.
        Assert.Contains("[server] console executed: greet Carol\nconsole got: Hello, Carol!\nresult: 1", output.ToString().ReplaceLineEndings("\n"));
        Assert.Contains("[server] Alice executed: greet Bob\nAlice got: Hello, Bob!\nresult: 1", output.ToString().ReplaceLineEndings("\n"));
    }
}
