// Stand-in for the game server: the host program's calls into the server part of the C library.
namespace Host;

internal static unsafe partial class Native
{
    [System.Runtime.InteropServices.DllImport(Library)] public static extern nint host_player_uuid(int player);
}
