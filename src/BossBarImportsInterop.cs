namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds only extern declarations; every boss-bar method import takes the bar's i32 handle as
    /// p0.
    /// </summary>
    public static class BossBarImportsInterop
    {
        internal static class BossBar
        {
            public static class AddPlayerWasmInterop
            {
                /// <summary>
                /// p1 identifies the player as a single i32 that follows the bar's handle.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.add-player"), WasmImportLinkage]
                public static extern void wasmImportAddPlayer(int p0, int p1);
            }

            public static class ConstructorWasmInterop
            {
                /// <summary>
                /// Three i32 arguments go in and the new bar's handle comes out; the caller owns
                /// that handle until it is passed to WasmImportDropResource.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[constructor]boss-bar"), WasmImportLinkage]
                public static extern int wasmImportConstructor(int p0, int p1, int p2);
            }

            public static class GetColorWasmInterop
            {
                /// <summary>
                /// The color comes back as one i32, the same form set-color takes.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.get-color"), WasmImportLinkage]
                public static extern int wasmImportGetColor(int p0);
            }

            public static class GetDivisionWasmInterop
            {
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.get-division"), WasmImportLinkage]
                public static extern int wasmImportGetDivision(int p0);
            }

            public static class GetHealthWasmInterop
            {
                /// <summary>
                /// Health crosses as a 32-bit float in both directions.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.get-health"), WasmImportLinkage]
                public static extern float wasmImportGetHealth(int p0);
            }

            public static class GetMetadataWasmInterop
            {
                /// <summary>
                /// The metadata record (three one-byte bools) is too wide for a return value, so it
                /// goes through the return-area pointer.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.get-metadata"), WasmImportLinkage]
                public static extern void wasmImportGetMetadata(int p0, IntPtr p1);
            }

            public static class GetPlayersWasmInterop
            {
                /// <summary>
                /// The result needs more than one flat value, so the host writes it at the address
                /// p1 instead of returning it.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.get-players"), WasmImportLinkage]
                public static extern void wasmImportGetPlayers(int p0, IntPtr p1);
            }

            public static class GetTitleWasmInterop
            {
                /// <summary>
                /// The title is a single i32 in both directions; a string would need a pointer and
                /// a length.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.get-title"), WasmImportLinkage]
                public static extern int wasmImportGetTitle(int p0);
            }

            public static class RemoveAllWasmInterop
            {
                /// <summary>
                /// Takes only the bar's handle and no further arguments.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.remove-all"), WasmImportLinkage]
                public static extern void wasmImportRemoveAll(int p0);
            }

            public static class RemovePlayerWasmInterop
            {
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.remove-player"), WasmImportLinkage]
                public static extern void wasmImportRemovePlayer(int p0, int p1);
            }

            public static class SetColorWasmInterop
            {
                /// <summary>
                /// The color, like the division, travels as one i32 after the handle.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.set-color"), WasmImportLinkage]
                public static extern void wasmImportSetColor(int p0, int p1);
            }

            public static class SetDivisionWasmInterop
            {
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.set-division"), WasmImportLinkage]
                public static extern void wasmImportSetDivision(int p0, int p1);
            }

            public static class SetHealthWasmInterop
            {
                /// <summary>
                /// A double narrowed to float before this call loses precision beyond about seven
                /// significant digits.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.set-health"), WasmImportLinkage]
                public static extern void wasmImportSetHealth(int p0, float p1);
            }

            public static class SetMetadataWasmInterop
            {
                /// <summary>
                /// The three one-byte flags of get-metadata's record arrive here as three separate
                /// i32 arguments, p1 to p3, in the record's field order.
                /// </summary>
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.set-metadata"), WasmImportLinkage]
                public static extern void wasmImportSetMetadata(int p0, int p1, int p2, int p3);
            }

            public static class SetTitleWasmInterop
            {
                [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[method]boss-bar.set-title"), WasmImportLinkage]
                public static extern void wasmImportSetTitle(int p0, int p1);
            }

        }

    }

    public partial interface IBossBarImports
    {
        public partial class BossBar
        {
            /// <summary>
            /// The host's i32 for this bar, passed as p0 to every method import.
            /// </summary>
            internal int handle;

            /// <summary>
            /// Releases the host's bar; after this call the handle must not be passed to any import
            /// again.
            /// </summary>
            [DllImport("pumpkin:plugin/boss-bar@0.1.0", EntryPoint = "[resource-drop]boss-bar"), WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
        }
    }
}
