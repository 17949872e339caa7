// Stand-in for the game server: loads the plugin through its exports, as the server would, and
// runs the console lines of ../../README.md against it. Not the real server.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using PluginWorld.Exports;
using PluginWorld.wit.Exports.pumpkin.plugin.v0_1_0;

namespace Host;

public unsafe partial class HostConsole
{
    private static TextWriter? current;
    private static HostConsole? running;
    private static bool resolverInstalled;
    private readonly TextWriter output;
    private readonly string dataRoot;

    public HostConsole(TextWriter output, string dataRoot)
    {
        this.output = output;
        this.dataRoot = dataRoot;
    }

    /// <summary>
    /// Every module string of the plugin's imports resolves to the stand-in's C library.
    /// </summary>
    public static void InstallResolver()
    {
        if (resolverInstalled) return;
        resolverInstalled = true;
        var library = NativeLibrary.Load(Path.Combine(AppContext.BaseDirectory, "libhost.so"));
        DllImportResolver resolve = (_, _, _) => library;
        NativeLibrary.SetDllImportResolver(typeof(PluginWorldInterop).Assembly, resolve);
        NativeLibrary.SetDllImportResolver(typeof(HostConsole).Assembly, resolve);
    }

    [UnmanagedCallersOnly]
    private static void Print(byte* line) => current?.WriteLine(Marshal.PtrToStringUTF8((nint)line));

    /// <summary>
    /// A command the plugin has the server execute runs as the console runs one.
    /// </summary>
    [UnmanagedCallersOnly]
    private static void RunExecuted(int sender, byte* line) => running?.RunCommandAs(sender, Marshal.PtrToStringUTF8((nint)line)!);

    /// <summary>
    /// A host in its first state, printing to this console's output, with no plugin loaded yet.
    /// </summary>
    public void Start()
    {
        InstallResolver();
        current = output;
        running = this;
        Native.host_set_printer(&Print);
        Native.host_set_command_runner(&RunExecuted);
        Native.host_reset();
        Native.host_set_data_folder(dataRoot);
    }

    public void Run(TextReader input)
    {
        Start();
        Load();
        string? line;
        while ((line = input.ReadLine()) != null && line.Trim() != "stop")
        {
            if (line.Trim().Length > 0) Dispatch(line.Trim());
        }
        Unload();
    }

    private void Dispatch(string line)
    {
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        var rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "join" when rest.Length > 0 && !rest.Contains(' '):
                Join(rest);
                break;
            case "chat" when rest.Contains(' '):
                var chat = rest.Split(' ', 2);
                Chat(chat[0], chat[1]);
                break;
            case "tick" when int.TryParse(rest, out var ticks) && ticks >= 0:
                Tick(ticks);
                break;
            case "commandblock":
                CommandBlock(line, rest);
                break;
            default:
                if (rest.StartsWith('/')) RunCommand(words[0], rest.Substring(1));
                else output.WriteLine($"unknown line: {line}");
                break;
        }
    }

    private void Load()
    {
        var metadata = ((delegate* unmanaged<nint>)&MetadataExportsInterop.wasmExportGetMetadata)();
        var record = (byte*)metadata;
        var name = ReadString(record);
        output.WriteLine($"plugin: {name} {ReadString(record + 2 * sizeof(nint))}");
        output.WriteLine($"authors: {string.Join(", ", ReadStrings(record + 4 * sizeof(nint)))}");
        output.WriteLine($"description: {ReadString(record + 6 * sizeof(nint))}");
        output.WriteLine($"dependencies: {string.Join(", ", ReadStrings(record + 8 * sizeof(nint)))}");
        ((delegate* unmanaged<nint, void>)&MetadataExportsInterop.cabi_post_wasmExportGetMetadata)(metadata);
        Native.host_set_plugin_name(name);
        ((delegate* unmanaged<void>)&PluginWorldInterop.wasmExportInitPlugin)();
        CallWithContext(&PluginWorldInterop.wasmExportOnLoad, &PluginWorldInterop.cabi_post_wasmExportOnLoad, "on-load");
    }

    private void Unload() =>
        CallWithContext(&PluginWorldInterop.wasmExportOnUnload, &PluginWorldInterop.cabi_post_wasmExportOnUnload, "on-unload");

    /// <summary>
    /// on-load and on-unload get a context the host made and answer 0, or the index of the error.
    /// </summary>
    private void CallWithContext(delegate* unmanaged<int, nint> export, delegate* unmanaged<nint, void> post, string name)
    {
        var result = export(Native.host_new_context());
        var error = *(int*)result;
        if (error != 0) output.WriteLine($"{name} failed: plugin error {error}");
        post(result);
    }

    internal static string ReadString(byte* slot) =>
        Encoding.UTF8.GetString(*(byte**)slot, *(int*)(slot + sizeof(nint)));

    internal static List<string> ReadStrings(byte* slot)
    {
        var elements = *(byte**)slot;
        var list = new List<string>();
        for (int i = 0; i < *(int*)(slot + sizeof(nint)); i++) list.Add(ReadString(elements + i * 2 * sizeof(nint)));
        return list;
    }

    internal static string TextOf(int handle)
    {
        var buf = new byte[4096];
        fixed (byte* b = buf) Native.host_text_plain(handle, b, buf.Length);
        return Encoding.UTF8.GetString(buf, 0, Array.IndexOf(buf, (byte)0));
    }
}

/// <summary>
/// The host program's own calls into the stand-in's C library.
/// </summary>
internal static unsafe partial class Native
{
    private const string Library = "host";

    [DllImport(Library)] public static extern void host_set_printer(delegate* unmanaged<byte*, void> printer);
    [DllImport(Library)] public static extern void host_reset();
    [DllImport(Library)] public static extern void host_set_command_runner(delegate* unmanaged<int, byte*, void> runner);
    [DllImport(Library)] public static extern void host_set_plugin_name([MarshalAs(UnmanagedType.LPUTF8Str)] string name);
    [DllImport(Library)] public static extern void host_set_data_folder([MarshalAs(UnmanagedType.LPUTF8Str)] string folder);
    [DllImport(Library)] public static extern int host_new_context();
    [DllImport(Library)] public static extern int host_new_server();
    [DllImport(Library)] public static extern int host_join([MarshalAs(UnmanagedType.LPUTF8Str)] string name);
    [DllImport(Library)] public static extern int host_player_find([MarshalAs(UnmanagedType.LPUTF8Str)] string name);
    [DllImport(Library)] public static extern int host_player_handle(int player);
    [DllImport(Library)] public static extern int host_text_handle([MarshalAs(UnmanagedType.LPUTF8Str)] string plain);
    [DllImport(Library)] public static extern void host_text_plain(int handle, byte* buf, int size);
}
