// Stand-in for the game server: players joining and chatting, and the events they fire.
namespace Host;

public partial class HostConsole
{
    private void Join(string name)
    {
        Native.host_join(name);
        output.WriteLine($"{name} joined");
    }

    private void Chat(string name, string text)
    {
        if (Native.host_player_find(name) < 0) { output.WriteLine($"unknown player: {name}"); return; }
        output.WriteLine($"<{name}> {text}");
    }
}
