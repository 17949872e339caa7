/*
 * Checks the scheduler and translation wrappers. A firing is counted from the greeter's
 * player-count broadcast. The direct tests start a host with no players, so each firing prints a
 * count of zero.
 */
using System.Text.RegularExpressions;
using Host;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace PluginWorld.Tests;

public class TaskTests
{
    private static int Fired(StringWriter output) => Regex.Matches(output.ToString(), "greeter: 0 player").Count;

    [Fact]
    public void TickFiresThePluginsRepeatingTaskAtItsTicks()
    {
        // The plugin's task: delay 20, period 20; the player count tells which tick fired it.
        var output = HostRun.Run("tick 19", "join Alice", "tick 1", "join Bob", "tick 40", "stop");
        Assert.DoesNotContain("0 player(s)", output);
        Assert.Single(Regex.Matches(output, @"\[broadcast\] greeter: 1 player\(s\) online"));
        Assert.Equal(2, Regex.Matches(output, @"\[broadcast\] greeter: 2 player\(s\) online").Count);
    }

    [Fact]
    public void CancelledTaskStopsFiring()
    {
        var output = HostRun.Start();
        var task = ISchedulerImports.ScheduleRepeatingTask(3, 1, 1);
        // The two ticks before cancelling give the two firings counted, and the five ticks after
        // cancelling add none.
        HostConsole.Tick(2);
        ISchedulerImports.CancelTask(task);
        HostConsole.Tick(5);
        Assert.Equal(2, Fired(output));
    }

    [Fact]
    public void DelayedTaskFiresOnce()
    {
        var output = HostRun.Start();
        // One tick does not cover the delay, and ten more ticks fire the task only once.
        ISchedulerImports.ScheduleDelayedTask(3, 2);
        HostConsole.Tick(1);
        Assert.Equal(0, Fired(output));
        HostConsole.Tick(10);
        Assert.Equal(1, Fired(output));
    }

    [Fact]
    public void LoadedTranslationComesBackForItsLocale()
    {
        HostRun.Start();
        II18nImports.LoadTranslations("greeter", "greet=Hallo, <name>!\nbye=Tschüss", ICommonImports.Locale.DE_DE);
        Assert.Equal("Tschüss", II18nImports.Translate("bye", ICommonImports.Locale.DE_DE));
    }

    [Fact]
    public void MissingKeyOrOtherLocaleComesBackAsTheKey()
    {
        HostRun.Start();
        // A key missing from the loaded locale, or a loaded key asked for in another locale, comes
        // back unchanged.
        II18nImports.LoadTranslations("greeter", "bye=Tschüss", ICommonImports.Locale.DE_DE);
        Assert.Equal("greet", II18nImports.Translate("greet", ICommonImports.Locale.DE_DE));
        Assert.Equal("bye", II18nImports.Translate("bye", ICommonImports.Locale.EN_US));
    }
}
