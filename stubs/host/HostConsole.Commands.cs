// Stand-in for the game server: running the commands the plugin registered.
namespace Host;

public partial class HostConsole
{
    private void RunCommand(string sender, string commandLine)
    {
        output.WriteLine($"unknown command: /{commandLine}");
    }
}
