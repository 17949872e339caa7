/*
 * Declares the raw WebAssembly imports a plugin uses to call methods on the host's server resource
 * through the component-model canonical ABI. Each nested class wraps one extern function.
 * WasmImportLinkage turns its DllImport module string and EntryPoint name into the wasm import
 * module and field, so both strings must match what the host supplies when it instantiates the
 * component. Every entry is a [method] import, so its first i32 is the handle of the server being
 * called on, and that handle is borrowed rather than consumed. Arguments and results are already
 * flattened to i32, pointer-sized and f64 core values, so callers must lower .NET values into
 * these shapes before a call and lift the results afterwards. Nothing here holds state or requires
 * a call order beyond passing a live server handle.
 */
namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;


using PluginWorld;
using PluginWorld.wit;
using System;
using System.Runtime.InteropServices;
using Wit = global::PluginWorld.wit;

public static class ServerImportsInterop
{
    /// <summary>
    /// Because this class is internal, the public classes nested inside it can only be reached from
    /// within this assembly, whatever their own modifiers say.
    /// </summary>
    internal static class Server
    {
        public static class GetMaxPlayersWasmInterop
        {
            /// <summary>
            /// The result fits in one core value, so it comes back directly as an i32 with no
            /// return area. p0 is only borrowed for the call, so the same handle stays usable for
            /// later calls.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-max-players"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetMaxPlayers(int p0);
        }

        public static class GetPlayerCountWasmInterop
        {
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-player-count"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetPlayerCount(int p0);
        }

        public static class GetAllWorldsWasmInterop
        {
            /// <summary>
            /// There is no flat return value. The host writes the result into guest linear memory
            /// at the return-area pointer p1. The caller must reserve that area with the right size
            /// and alignment before the call, and read it only after the call returns.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-all-worlds"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportGetAllWorlds(int p0, nint p1);
        }

        public static class GetAllPlayersWasmInterop
        {
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-all-players"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportGetAllPlayers(int p0, nint p1);
        }

        public static class GetWorldByNameWasmInterop
        {
            /// <summary>
            /// p1 and p2 are the pointer and byte length of the name in guest memory. For a wit
            /// string that buffer holds UTF-8, so p2 counts bytes, not .NET chars: "café" is 4
            /// chars but 5 bytes. The buffer must stay valid and unmoved until the call returns.
            /// The result is written at p3.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-world-by-name"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportGetWorldByName(int p0, nint p1, int p2, nint p3);
        }

        public static class GetPlayerByNameWasmInterop
        {
            /// <summary>
            /// Same shape as the world lookup: a borrowed handle, a pointer/length pair for the
            /// name, then a return-area pointer. Since no value comes back flat, the caller learns
            /// the outcome only by reading the memory at p3.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-player-by-name"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportGetPlayerByName(int p0, nint p1, int p2, nint p3);
        }

        public static class GetPlayerByUuidWasmInterop
        {
            /// <summary>
            /// The lookup key is passed as a pointer/length pair, not as fixed-width integers, so
            /// the caller must lower it into a buffer first. As with the name lookups, the result
            /// is written at p3.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-player-by-uuid"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportGetPlayerByUuid(int p0, nint p1, int p2, nint p3);
        }

        public static class BroadcastWasmInterop
        {
            /// <summary>
            /// After the handle come a pointer and a length. There is no return value and no
            /// return-area pointer, so nothing comes back from this call.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.broadcast"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportBroadcast(int p0, nint p1, int p2);
        }

        public static class CreateWorldWasmInterop
        {
            /// <summary>
            /// Besides the handle and a pointer/length pair, it takes one more plain i32. The
            /// result fits a single core value, so it is returned as an i32 and no return area has
            /// to be allocated.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.create-world"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportCreateWorld(int p0, nint p1, int p2, int p3);
        }

        /// <summary>
        /// Takes only i32 values after the server handle: the header and footer text-component
        /// handles. They are only borrowed: the plugin still owns and disposes them.
        /// </summary>
        public static class BroadcastTabListHeaderFooterWasmInterop
        {
            /// <summary>
            /// There is no flat return and no return-area pointer, so the host reports nothing back
            /// through this import.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.broadcast-tab-list-header-footer"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportBroadcastTabListHeaderFooter(int p0, int p1, int p2);
        }

        public static class GetMsptWasmInterop
        {
            /// <summary>
            /// A floating-point scalar is one flat value in the canonical ABI, so the result comes
            /// back as a core f64 and needs no return area.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-mspt"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern double wasmImportGetMspt(int p0);
        }

        public static class GetTpsWasmInterop
        {
            /// <summary>
            /// Same direct f64 return as the mspt query; no memory is reserved or read.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-tps"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern double wasmImportGetTps(int p0);
        }

        public static class ExecuteCommandWasmInterop
        {
            /// <summary>
            /// After the handle, p1 and p2 form a pointer/length pair, and p3 and p4 are further
            /// i32 values. The signature has neither a flat return nor a return-area pointer, so
            /// nothing comes back from this call.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.execute-command"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportExecuteCommand(int p0, nint p1, int p2, int p3, int p4);
        }

        public static class IsHardcoreWasmInterop
        {
            /// <summary>
            /// A wit bool has no core type of its own and is lowered to i32, which is why the
            /// CA1414 suppression is attached. When lifting, treat any nonzero value as true, not
            /// only 1.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.is-hardcore"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportIsHardcore(int p0);
        }

        public static class IsOnlineModeWasmInterop
        {
            /// <summary>
            /// Uses the same i32-encoded bool as the hardcore query, so nonzero means true.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.is-online-mode"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportIsOnlineMode(int p0);
        }

        public static class HasWhitelistWasmInterop
        {
            /// <summary>
            /// The result is again a bool carried in an i32; a caller comparing against 1 instead
            /// of testing for nonzero could misread it.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.has-whitelist"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportHasWhitelist(int p0);
        }

        public static class GetDefaultGamemodeWasmInterop
        {
            /// <summary>
            /// The result comes back as a single raw i32. If the wit type is an enum, the value is
            /// the zero-based index of the case in declaration order, and the caller maps it back.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-default-gamemode"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetDefaultGamemode(int p0);
        }

        public static class GetAllowEndWasmInterop
        {
            /// <summary>
            /// The result is one raw i32; giving it meaning is left to the lifting code that calls
            /// this import.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-allow-end"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetAllowEnd(int p0);
        }

        public static class GetAllowNetherWasmInterop
        {
            /// <summary>
            /// The shape is identical to the allow-end query: a borrowed handle in, one i32 out.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-allow-nether"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetAllowNether(int p0);
        }

        public static class GetDifficultyWasmInterop
        {
            /// <summary>
            /// Like the default gamemode, this returns a single i32 that the caller lifts. An enum
            /// result would be its zero-based case index.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-difficulty"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetDifficulty(int p0);
        }

        public static class GetViewDistanceWasmInterop
        {
            /// <summary>
            /// The result is a raw i32. Signed and unsigned 32-bit wit types lower to the same core
            /// i32, so any sign interpretation happens in the lifting code, not here.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-view-distance"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetViewDistance(int p0);
        }

        public static class GetSimulationDistanceWasmInterop
        {
            /// <summary>
            /// The result is a raw i32 with the same signedness caveat as the view distance.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-simulation-distance"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportGetSimulationDistance(int p0);
        }

        public static class GetMotdWasmInterop
        {
            /// <summary>
            /// As with the list queries, the result goes into the caller-reserved return area at
            /// p1. A string stored there is a pointer and a byte length into guest memory. That
            /// memory is left to the guest after the call, so the caller reads it and is then
            /// responsible for it.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[method]server.get-motd"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportGetMotd(int p0, nint p1);
        }
    }
}
