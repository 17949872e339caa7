// Stand-in for the game server: command blocks sending the command they hold.
using System.Runtime.InteropServices;

namespace Host;

public unsafe partial class HostConsole
{
    /// <summary>
    /// `commandblock X Y Z /COMMAND ARGS…`: a command block at that position in the overworld,
    /// holding that command, runs it; the block keeps the last message it was sent and the
    /// sender's success count.
    /// </summary>
    private void CommandBlock(string line, string rest)
    {
        var words = rest.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length < 4 || !int.TryParse(words[0], out var x) || !int.TryParse(words[1], out var y)
            || !int.TryParse(words[2], out var z) || !words[3].StartsWith('/'))
        {
            output.WriteLine($"unknown line: {line}");
            return;
        }
        var block = Native.host_command_block(x, y, z, words[3]);
        // The sender hands the plugin a handle of its own for each time it is asked its type.
        var sender = Native.host_command_block_sender(block, 0);
        RunCommandAs(sender, words[3].Substring(1));
        var messages = Native.host_sender_message_count(sender);
        Native.host_command_block_result(block, messages > 0 ? Native.host_sender_message(sender, messages - 1) : 0, Native.host_sender_success_count(sender));
        Native.command_sender_drop(sender);
        Native.command_block_drop(block);
    }
}

internal static unsafe partial class Native
{
    [DllImport(Library)] public static extern int host_command_block(int x, int y, int z, [MarshalAs(UnmanagedType.LPUTF8Str)] string command);
    [DllImport(Library)] public static extern int host_command_block_handle(int commandBlockEntity);
    [DllImport(Library)] public static extern void host_command_block_result(int commandBlockEntity, nint output, int successCount);
    [DllImport(Library)] public static extern int host_sender_success_count(int sender);
    [DllImport(Library, EntryPoint = "[resource-drop]command-block-entity")] public static extern void command_block_drop(int commandBlockEntity);
}
