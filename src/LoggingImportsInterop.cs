namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Logging imports; messages are passed as a pointer and length into linear memory.
    /// </summary>
    public static class LoggingImportsInterop
    {

        public static class LogTracingWasmInterop
        {
            [DllImport("pumpkin:plugin/logging@0.1.0", EntryPoint = "log-tracing"), WasmImportLinkage]
            public static extern void wasmImportLogTracing(IntPtr p0, int p1);
        }

        public static class LogWasmInterop
        {
            /// <summary>
            /// The leading int is the lowered level enum, so its values must match the host's case
            /// order.
            /// </summary>
            [DllImport("pumpkin:plugin/logging@0.1.0", EntryPoint = "log"), WasmImportLinkage]
            public static extern void wasmImportLog(int p0, IntPtr p1, int p2);
        }
    }
}
