// Stand-in for the game server: running the commands the plugin registered.
using System.Runtime.InteropServices;
using System.Text;
using PluginWorld.Exports;
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace Host;

public unsafe partial class HostConsole
{
    private void RunCommand(string sender, string commandLine)
    {
        int senderHandle;
        if (sender == "console") senderHandle = Native.host_console_sender();
        else
        {
            var player = Native.host_player_find(sender);
            if (player < 0) { output.WriteLine($"unknown player: {sender}"); return; }
            senderHandle = Native.host_player_sender(player);
        }
        RunCommandAs(senderHandle, commandLine);
        Native.command_sender_drop(senderHandle);
    }

    /// <summary>
    /// Parses the line by the registered command's tree, calls handle-command with the sender, a
    /// new server handle and the consumed args, and prints what the sender was sent and the result
    /// code, or the error. The sender stays the caller's.
    /// </summary>
    internal void RunCommandAs(int senderHandle, string commandLine)
    {
        var error = new byte[1024];
        int handler;
        int args;
        fixed (byte* e = error) args = Native.host_command_parse(senderHandle, commandLine, &handler, e, error.Length);
        if (args == 0)
        {
            output.WriteLine(Encoding.UTF8.GetString(error, 0, Array.IndexOf(error, (byte)0)));
            return;
        }
        var seen = Native.host_sender_message_count(senderHandle);
        var result = ((delegate* unmanaged<int, int, int, int, nint>)&PluginWorldInterop.wasmExportHandleCommand)(handler, senderHandle, Native.host_new_server(), args);
        var name = Marshal.PtrToStringUTF8(Native.host_sender_name(senderHandle));
        for (int i = seen; i < Native.host_sender_message_count(senderHandle); i++)
            output.WriteLine($"{name} got: {Marshal.PtrToStringUTF8(Native.host_sender_message(senderHandle, i))}");
        // Byte 0 is the error flag and byte 1 the error case; the result code is at 4, the error's
        // payload at 8.
        var block = (byte*)result;
        if (block[0] == 0) output.WriteLine($"result: {*(int*)(block + 4)}");
        else output.WriteLine($"command failed: {CommandError(block)}");
        ((delegate* unmanaged<nint, void>)&PluginWorldInterop.cabi_post_wasmExportHandleCommand)(result);
        Native.consumed_args_drop(args);
    }

    private static string CommandError(byte* block) => block[1] switch
    {
        0 => ReadString(block + 8),
        1 => ((IHandleErrorImports.HandlerInvocationError)block[8]).ToString(),
        _ => $"plugin error {*(int*)(block + 8)}",
    };
}

internal static unsafe partial class Native
{
    [DllImport(Library)] public static extern int host_console_sender();
    [DllImport(Library)] public static extern int host_player_sender(int player);
    [DllImport(Library)] public static extern int host_command_block_sender(int commandBlockEntity, int world);
    [DllImport(Library)] public static extern int host_command_parse(int sender, [MarshalAs(UnmanagedType.LPUTF8Str)] string line, int* handler, byte* error, int size);
    [DllImport(Library)] public static extern nint host_sender_name(int sender);
    [DllImport(Library)] public static extern int host_sender_message_count(int sender);
    [DllImport(Library)] public static extern nint host_sender_message(int sender, int index);
    [DllImport(Library, EntryPoint = "[resource-drop]command-sender")] public static extern void command_sender_drop(int sender);
    [DllImport(Library, EntryPoint = "[resource-drop]consumed-args")] public static extern void consumed_args_drop(int args);
}
