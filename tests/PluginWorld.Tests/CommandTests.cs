using Host;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;
using static PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports;

namespace PluginWorld.Tests;

public class CommandTests
{
    [Fact]
    public void GreetRunsThroughTheHostForAPlayerAndTheConsole()
    {
        var output = HostRun.Run("join Alice", "Alice /greet Bob", "console /greet Carol", "stop");
        // Each sender's message is printed before the result code 1 that greet returned, so the
        // order and the newlines are part of the check.
        Assert.Contains("Alice got: Hello, Bob!\nresult: 1\n", output);
        Assert.Contains("console got: Hello, Carol!\nresult: 1\n", output);
    }

    [Fact]
    public void MissingOrMalformedArgumentsAndUnknownNamesAreReportedAndTheHostGoesOn()
    {
        var output = HostRun.Run("join Alice", "Alice /greet", "Alice /greet Bob Carol", "Bob /greet Alice", "console /nope", "Alice /greet Dave", "stop");
        // Each bad line prints its own error and the host reads on, so the last greet still runs.
        // Bob never joined, so his line fails before any parsing.
        Assert.Contains("missing argument: name\nunexpected argument: Carol\nunknown player: Bob\nunknown command: /nope\nAlice got: Hello, Dave!\nresult: 1\n", output);
    }

    [Fact]
    public void AHandlerThatThrowsReachesTheHostAsAnError()
    {
        // The plugin's greet handler reads "name" as a string; here "name" is an integer.
        var output = new StringWriter();
        var host = new HostConsole(output, Path.GetTempPath());
        host.Start();
        // Registering greet again replaces its argument with an integer node under handler id 1.
        Register("greet", 1, CommandNode.Argument("name", ArgumentType.Integer((null, null))));
        host.RunCommandAs(Native.host_console_sender(), "greet 5");
        host.RunCommandAs(Native.host_console_sender(), "greet five");
        // "greet 5" parses, but the handler then fails reading the value as a string, which
        // reaches RunCommandAs as a command error. "greet five" already fails in parsing.
        Assert.Equal("command failed: expected Simple, got 20\nmalformed argument name: five\n", output.ToString());
    }

    [Fact]
    public void NumbersReachThePluginWithTheBoundsTheNodeGave()
    {
        HostRun.Start();
        // A value outside its node's bounds comes back as an error that holds the value and the
        // bound it broke. For example, 12 against (1, 10) gives an upper-bound error (12, 10), and
        // 0.25 against a minimum of 0.5 gives a lower-bound error (0.25, 0.5). 4000000000 lies
        // within a maximum of 5000000000, so it comes back as Ok.
        var args = Parse("t 12 0.25 -3 4000000000 hello there",
            CommandNode.Argument("n", ArgumentType.Integer((1, 10))), CommandNode.Argument("d", ArgumentType.@double((0.5, null))),
            CommandNode.Argument("f", ArgumentType.@float((-2.5f, 2.5f))), CommandNode.Argument("l", ArgumentType.@long((null, 5_000_000_000))),
            CommandNode.Argument("s", ArgumentType.@string(StringType.GREEDY)));
        var n = args.GetValue("n").AsNum.AsErr.AsUpperBound;
        Assert.Equal((12, 10), (n.Item1.AsInt32, n.Item2.AsInt32));
        var d = args.GetValue("d").AsNum.AsErr.AsLowerBound;
        Assert.Equal((0.25, 0.5), (d.Item1.AsFloat64, d.Item2.AsFloat64));
        var f = args.GetValue("f").AsNum.AsErr.AsLowerBound;
        Assert.Equal((-3f, -2.5f), (f.Item1.AsFloat32, f.Item2.AsFloat32));
        Assert.Equal(4_000_000_000, args.GetValue("l").AsNum.AsOk.AsInt64);
        // The greedy string node takes the rest of the line, spaces included.
        Assert.Equal("hello there", args.GetValue("s").AsSimple);
    }

    [Fact]
    public void PositionsSelectorsAndResourcesLiftAsTheirCases()
    {
        HostRun.Start();
        Native.host_join("Alice");
        Native.host_join("Bob");
        // "~2" in the block position lifts as plain 2, while the rotation keeps each tilde as a
        // relative flag, so "~10 -5" gives (10, true, -5, false). "@a" lists both joined players
        // in join order.
        var args = Parse("u 1 ~2 -3 ~10 -5 @a flame",
            CommandNode.Argument("pos", ArgumentType.BlockPos()), CommandNode.Argument("rot", ArgumentType.Rotation()),
            CommandNode.Argument("who", ArgumentType.Players()), CommandNode.Argument("p", ArgumentType.Resource("particle")));
        Assert.Equal((1, 2, -3), args.GetValue("pos").AsBlockPos);
        Assert.Equal((10f, true, -5f, false), args.GetValue("rot").AsRotation);
        Assert.Equal(["Alice", "Bob"], args.GetValue("who").AsPlayers.Select(p => p.GetName()));
        Assert.Equal("flame", args.GetValue("p").AsParticle);
    }

    [Fact]
    public void SendersTellTheirKind()
    {
        HostRun.Start();
        var alice = new CommandSender(new(Native.host_player_sender(Native.host_join("Alice"))));
        Assert.Equal("Alice", alice.GetCommandSenderType().AsPlayer.GetName());
        Assert.Equal("Alice", alice.AsPlayer().GetName());
        var console = new CommandSender(new(Native.host_console_sender()));
        // The console has no position and holds any permission node asked of it.
        Assert.True(console.IsConsole() && console.Position() is null && console.HasPermission(new(new(Native.host_new_server())), "any.node"));
    }

    /// <summary>
    /// The last node gets the handler id, then each node becomes the child of the one before it,
    /// working from the end. The first node hangs under the command literal, and the permission is
    /// the name plus ".use".
    /// </summary>
    private static void Register(string name, uint handler, params CommandNode[] chain)
    {
        chain[^1].ExecuteWithHandlerId(handler);
        for (int i = chain.Length - 1; i > 0; i--) chain[i - 1].Then(chain[i]);
        var command = new Command(name);
        command.Then(chain[0]);
        new IContextImports.Context(new(Native.host_new_context())).RegisterCommand(command, name + ".use");
    }

    /// <summary>
    /// The chain is registered under the line's first word with handler 7 and parsed as the
    /// console. The handler check proves the line reached the registered node; the error buffer is
    /// not read here.
    /// </summary>
    private static unsafe ConsumedArgs Parse(string line, params CommandNode[] chain)
    {
        Register(line.Split(' ')[0], 7, chain);
        var error = new byte[256];
        int handler, args;
        fixed (byte* e = error) args = Native.host_command_parse(Native.host_console_sender(), line, &handler, e, error.Length);
        Assert.Equal(7, handler);
        return new ConsumedArgs(new(args));
    }
}
