// Stand-in for the game server: the host program's calls into the C library's worlds, entities
// and scoreboards. Not the real server.
using System.Runtime.InteropServices;
using System.Text;

namespace Host;

public unsafe partial class HostConsole
{
    /// <summary>
    /// A world's scoreboard as the host holds it, one line per objective, slot, score, team, member.
    /// </summary>
    internal static string ScoreboardOf(int world)
    {
        var buf = new byte[16384];
        fixed (byte* b = buf) Native.host_scoreboard_text(world, b, buf.Length);
        return Encoding.UTF8.GetString(buf, 0, Array.IndexOf(buf, (byte)0));
    }
}

internal static unsafe partial class Native
{
    [DllImport(Library)] public static extern int host_world_handle(int world);
    [DllImport(Library)] public static extern void host_world_tick(int ticks);
    [DllImport(Library)] public static extern int host_player_entity(int player);
    [DllImport(Library)] public static extern void host_scoreboard_text(int world, byte* buf, int size);
}
