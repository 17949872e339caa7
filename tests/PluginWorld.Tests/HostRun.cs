using Host;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PluginWorld.Tests;

/// <summary>
/// Runs console lines through the stand-in host with the plugin loaded, in a fresh state.
/// </summary>
public static class HostRun
{
    public static string Run(params string[] lines) => RunIn(Path.Combine(Path.GetTempPath(), "plugin-tests", Guid.NewGuid().ToString()), lines);

    /// <summary>
    /// A fresh stand-in host without the plugin loaded, for calling the library's wrappers
    /// directly; what the host prints goes to the returned writer.
    /// </summary>
    public static StringWriter Start()
    {
        var output = new StringWriter();
        new HostConsole(output, Path.GetTempPath()).Start();
        return output;
    }

    public static string RunIn(string dataRoot, params string[] lines)
    {
        var output = new StringWriter();
        new HostConsole(output, dataRoot).Run(new StringReader(string.Join("\n", lines)));
        return output.ToString();
    }
}
