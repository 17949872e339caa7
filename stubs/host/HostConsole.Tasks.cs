// Stand-in for the game server: the scheduler's ticks.
namespace Host;

public partial class HostConsole
{
    private void Tick(int ticks)
    {
    }
}
