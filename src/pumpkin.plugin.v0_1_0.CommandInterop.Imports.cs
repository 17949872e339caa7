namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Raw imports for command building, senders and consumed arguments.
    /// </summary>
    public static class CommandImportsInterop
    {
        internal static class Command
        {
            public static class ConstructorWasmInterop
            {
                /// <summary>
                /// Strings are lowered as pointer plus length pairs, so two strings give IntPtr,
                /// int, IntPtr, int.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[constructor]command"), WasmImportLinkage]
                public static extern int wasmImportConstructor(IntPtr p0, int p1, IntPtr p2, int p3);
            }

            public static class ExecuteWithHandlerIdWasmInterop
            {
                /// <summary>
                /// The handler id is an int the plugin chooses; the host later calls back with it,
                /// so it must map to a registered handler.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command.execute-with-handler-id"), WasmImportLinkage]
                public static extern void wasmImportExecuteWithHandlerId(int p0, int p1);
            }

            public static class ThenWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command.then"), WasmImportLinkage]
                public static extern void wasmImportThen(int p0, int p1);
            }

        }

        internal static class CommandNode
        {
            public static class ArgumentWasmInterop
            {
                /// <summary>
                /// The mixed int and long parameters are the flattened argument type variant; the
                /// longs carry 64-bit payload cases, so the order and widths must match the host
                /// exactly.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[static]command-node.argument"), WasmImportLinkage]
                public static extern int wasmImportArgument(IntPtr p0, int p1, int p2, IntPtr p3, long p4, int p5, long p6);
            }

            public static class ExecuteWithHandlerIdWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-node.execute-with-handler-id"), WasmImportLinkage]
                public static extern void wasmImportExecuteWithHandlerId(int p0, int p1);
            }

            public static class LiteralWasmInterop
            {
                /// <summary>
                /// Only the literal text is passed, as a pointer and length.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[static]command-node.literal"), WasmImportLinkage]
                public static extern int wasmImportLiteral(IntPtr p0, int p1);
            }

            public static class RequireWithHandlerIdWasmInterop
            {
                /// <summary>
                /// Registers a requirement predicate by handler id, in the same way as execute
                /// handlers.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-node.require-with-handler-id"), WasmImportLinkage]
                public static extern void wasmImportRequireWithHandlerId(int p0, int p1);
            }

            public static class ThenWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-node.then"), WasmImportLinkage]
                public static extern void wasmImportThen(int p0, int p1);
            }

        }

        internal static class CommandSender
        {
            public static class AsPlayerWasmInterop
            {
                /// <summary>
                /// The optional player result is written to the return area, with a discriminant
                /// before the payload.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.as-player"), WasmImportLinkage]
                public static extern void wasmImportAsPlayer(int p0, IntPtr p1);
            }

            public static class GetCommandSenderTypeWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.get-command-sender-type"), WasmImportLinkage]
                public static extern void wasmImportGetCommandSenderType(int p0, IntPtr p1);
            }

            public static class GetLocaleWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.get-locale"), WasmImportLinkage]
                public static extern int wasmImportGetLocale(int p0);
            }

            public static class HasPermissionLevelWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.has-permission-level"), WasmImportLinkage]
                public static extern int wasmImportHasPermissionLevel(int p0, int p1);
            }

            public static class HasPermissionWasmInterop
            {
                /// <summary>
                /// The leading int after the handle is lowered into the call before the pointer and
                /// length permission string.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.has-permission"), WasmImportLinkage]
                public static extern int wasmImportHasPermission(int p0, int p1, IntPtr p2, int p3);
            }

            public static class IsConsoleWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.is-console"), WasmImportLinkage]
                public static extern int wasmImportIsConsole(int p0);
            }

            public static class IsPlayerWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.is-player"), WasmImportLinkage]
                public static extern int wasmImportIsPlayer(int p0);
            }

            public static class PermissionLevelWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.permission-level"), WasmImportLinkage]
                public static extern int wasmImportPermissionLevel(int p0);
            }

            public static class PositionWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.position"), WasmImportLinkage]
                public static extern void wasmImportPosition(int p0, IntPtr p1);
            }

            public static class SendMessageWasmInterop
            {
                /// <summary>
                /// The message is passed as a text resource handle, not as a string.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.send-message"), WasmImportLinkage]
                public static extern void wasmImportSendMessage(int p0, int p1);
            }

            public static class SetSuccessCountWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.set-success-count"), WasmImportLinkage]
                public static extern void wasmImportSetSuccessCount(int p0, int p1);
            }

            public static class ShouldBroadcastConsoleToOpsWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.should-broadcast-console-to-ops"), WasmImportLinkage]
                public static extern int wasmImportShouldBroadcastConsoleToOps(int p0);
            }

            public static class ShouldReceiveFeedbackWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.should-receive-feedback"), WasmImportLinkage]
                public static extern int wasmImportShouldReceiveFeedback(int p0);
            }

            public static class ShouldTrackOutputWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.should-track-output"), WasmImportLinkage]
                public static extern int wasmImportShouldTrackOutput(int p0);
            }

            public static class WorldWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.world"), WasmImportLinkage]
                public static extern void wasmImportWorld(int p0, IntPtr p1);
            }

        }

        internal static class ConsumedArgs
        {
            public static class GetValueWasmInterop
            {
                /// <summary>
                /// The key goes in as a pointer and length, and the value, possibly absent, comes
                /// out through the return area.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]consumed-args.get-value"), WasmImportLinkage]
                public static extern void wasmImportGetValue(int p0, IntPtr p1, int p2, IntPtr p3);
            }

        }

    }
}
