// Stand-in for the game server: the host's own state of a player, which the plugin can read but
// has no setter for (its skin, what it holds).
using System.Runtime.InteropServices;

namespace Host;

internal static unsafe partial class Native
{
    [DllImport(Library)] public static extern void host_player_set_skin(int player, [MarshalAs(UnmanagedType.LPUTF8Str)] string value, [MarshalAs(UnmanagedType.LPUTF8Str)] string signature);
    [DllImport(Library)] public static extern void host_player_set_item(int player, int slot, [MarshalAs(UnmanagedType.LPUTF8Str)] string key, int count);
}
