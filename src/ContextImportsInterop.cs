namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Raw imports for the plugin context handed to the plugin at load.
    /// </summary>
    public static class ContextImportsInterop
    {
        internal static class Context
        {
            public static class GetDataFolderWasmInterop
            {
                [DllImport("pumpkin:plugin/context@0.1.0", EntryPoint = "[method]context.get-data-folder"), WasmImportLinkage]
                public static extern void wasmImportGetDataFolder(int p0, IntPtr p1);
            }

            public static class GetServerWasmInterop
            {
                [DllImport("pumpkin:plugin/context@0.1.0", EntryPoint = "[method]context.get-server"), WasmImportLinkage]
                public static extern int wasmImportGetServer(int p0);
            }

            public static class RegisterCommandWasmInterop
            {
                /// <summary>
                /// Takes a command handle followed by a permission string as a pointer and length.
                /// </summary>
                [DllImport("pumpkin:plugin/context@0.1.0", EntryPoint = "[method]context.register-command"), WasmImportLinkage]
                public static extern void wasmImportRegisterCommand(int p0, int p1, IntPtr p2, int p3);
            }

            public static class RegisterEventWasmInterop
            {
                /// <summary>
                /// All five ints are flattened into the call; the event and priority data must keep
                /// the host's order.
                /// </summary>
                [DllImport("pumpkin:plugin/context@0.1.0", EntryPoint = "[method]context.register-event"), WasmImportLinkage]
                public static extern void wasmImportRegisterEvent(int p0, int p1, int p2, int p3, int p4);
            }

            public static class RegisterPermissionWasmInterop
            {
                /// <summary>
                /// The record is flattened: node and description as pointer and length, the default's
                /// tag and Op level, the children list as pointer and count, then the return area
                /// for the result; adding a field shifts every later slot.
                /// </summary>
                [DllImport("pumpkin:plugin/context@0.1.0", EntryPoint = "[method]context.register-permission"), WasmImportLinkage]
                public static extern void wasmImportRegisterPermission(int p0, IntPtr p1, int p2, IntPtr p3, int p4, int p5, int p6, IntPtr p7, int p8, IntPtr p9);
            }

        }

    }
}
