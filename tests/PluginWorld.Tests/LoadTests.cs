/*
 * Checks the plugin's lifecycle through the host console: a normal run prints its metadata and
 * load lines, and a failing load is reported while the host carries on. It also checks how the
 * logging wrappers format their lines. The lifecycle tests feed console lines to a host with the
 * plugin loaded, while the logging test calls the wrappers directly on a host started without it.
 */
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace PluginWorld.Tests;

public class LoadTests
{
    [Fact]
    public void LoadsPrintsMetadataAndUnloadsAtStop()
    {
        var output = HostRun.Run("stop");
        Assert.Contains("plugin: greeter 0.1.0", output);
        Assert.Contains("description: Greets players and answers /greet", output);
        Assert.Contains("[INFO] [greeter] greeter initialised", output);
        Assert.Contains("greeter loaded, data in", output);
        Assert.DoesNotContain("failed", output);
        // The unload line must be the very last output, so nothing may be printed after the plugin
        // is unloaded at stop.
        Assert.EndsWith("[INFO] [greeter] greeter unloaded" + Environment.NewLine, output);
    }

    [Fact]
    public void FailingOnLoadReachesTheHostAsAnErrorAndTheHostGoesOn()
    {
        // The data root is a file, so the plugin cannot make its data folder.
        var file = Path.GetTempFileName();
        var output = HostRun.RunIn(file, "tick 1", "stop");
        Assert.Contains("on-load failed: plugin error", output);
        Assert.Contains("greeter unloaded", output);
    }

    [Fact]
    public void LogLinesCarryTheirLevelAndTracingEventsTheirBytes()
    {
        var output = HostRun.Start();
        ILoggingImports.Log(ILoggingImports.Level.WARN, "low on disk");
        ILoggingImports.LogTracing(System.Text.Encoding.UTF8.GetBytes("span entered"));
        Assert.Equal(["[WARN] [] low on disk", "[TRACE] [] span entered"], output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
