// Stand-in for the game server: the scheduler's ticks.
using System.Runtime.InteropServices;
using PluginWorld.Exports;

namespace Host;

public unsafe partial class HostConsole
{
    /// <summary>
    /// Advances the scheduler one tick at a time; at each tick every due task goes to handle-task
    /// with its handler id and a server handle the host lends for the call and drops after.
    /// </summary>
    internal static void Tick(int ticks)
    {
        for (int i = 0; i < ticks; i++)
        {
            Native.host_tick();
            Native.host_world_tick(1);
            uint handler;
            while (Native.host_next_due(&handler) != 0)
            {
                var server = Native.host_new_server();
                ((delegate* unmanaged<int, int, void>)&PluginWorldInterop.wasmExportHandleTask)((int)handler, server);
                Native.server_drop(server);
            }
        }
    }
}

internal static unsafe partial class Native
{
    [DllImport(Library)] public static extern void host_tick();
    [DllImport(Library)] public static extern int host_next_due(uint* handler);
    [DllImport(Library, EntryPoint = "[resource-drop]server")] public static extern void server_drop(int handle);
}
