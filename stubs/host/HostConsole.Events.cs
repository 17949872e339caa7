// Stand-in for the game server: players joining and chatting, and the events they fire.
using System.Runtime.InteropServices;
using System.Text;
using PluginWorld.Exports;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace Host;

public unsafe partial class HostConsole
{
    /// <summary>
    /// The join message goes through every join handler the plugin registered; none, it is not sent.
    /// </summary>
    internal void Join(string name)
    {
        var player = Native.host_join(name);
        var message = $"{name} joined the game";
        var cancelled = false;
        foreach (var id in Handlers(IEventImports.EventType.PLAYER_JOIN_EVENT))
            Fire(Native.host_join_event(id, player, message, cancelled ? 1 : 0), ref message, ref cancelled);
        output.WriteLine(cancelled ? $"join of {name} cancelled" : message);
    }

    internal void Chat(string name, string text)
    {
        var player = Native.host_player_find(name);
        if (player < 0) { output.WriteLine($"unknown player: {name}"); return; }
        var cancelled = false;
        foreach (var id in Handlers(IEventImports.EventType.PLAYER_CHAT_EVENT))
            Fire(Native.host_chat_event(id, player, text, cancelled ? 1 : 0), ref text, ref cancelled);
        output.WriteLine(cancelled ? $"chat of {name} cancelled: {text}" : $"<{name}> {text}");
    }

    private static uint[] Handlers(IEventImports.EventType type)
    {
        var ids = new uint[256];
        fixed (uint* p = ids) return ids[..Native.host_event_handlers((int)type, p, ids.Length)];
    }

    /// <summary>
    /// One handle-event call (the handler id is the event id): the returned event gives the
    /// message and the cancelled flag, or the error is shown.
    /// </summary>
    private void Fire(nint call, ref string message, ref bool cancelled)
    {
        var result = ((delegate* unmanaged<nint, nint>)&PluginWorldInterop.wasmExportHandleEvent)(call);
        Native.host_event_free(call);
        var buf = new byte[4096];
        int flag = cancelled ? 1 : 0, tag;
        fixed (byte* b = buf) tag = Native.host_event_result(result, b, buf.Length, &flag);
        var text = Encoding.UTF8.GetString(buf, 0, Array.IndexOf(buf, (byte)0));
        if (tag < 0) output.WriteLine($"handle-event failed: {text}");
        else { message = text; cancelled = flag != 0; }
        ((delegate* unmanaged<nint, void>)&PluginWorldInterop.cabi_post_wasmExportHandleEvent)(result);
    }
}

internal static unsafe partial class Native
{
    [DllImport(Library)] public static extern int host_event_handlers(int type, uint* ids, int max);
    [DllImport(Library)] public static extern nint host_join_event(uint id, int player, [MarshalAs(UnmanagedType.LPUTF8Str)] string message, int cancelled);
    [DllImport(Library)] public static extern nint host_chat_event(uint id, int player, [MarshalAs(UnmanagedType.LPUTF8Str)] string message, int cancelled);
    [DllImport(Library)] public static extern void host_event_free(nint call);
    [DllImport(Library)] public static extern int host_event_result(nint result, byte* buf, int size, int* cancelled);
}
