namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds only extern declarations and converts nothing, so callers pass raw handles and
    /// return-area addresses themselves.
    /// </summary>
    public static class BlockEntityImportsInterop
    {
        /// <summary>
        /// Imports on the block-entity resource; each one takes the resource's i32 handle as p0.
        /// </summary>
        internal static class BlockEntity
        {
            public static class ClearDirtyWasmInterop
            {
                /// <summary>
                /// Takes only the handle; the host clears the dirty flag.
                /// </summary>
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]block-entity.clear-dirty"), WasmImportLinkage]
                public static extern void wasmImportClearDirty(int p0);
            }

            /// <summary>
            /// The id fits in one i32, so it comes back as the return value with no return area.
            /// </summary>
            public static class GetIdWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]block-entity.get-id"), WasmImportLinkage]
                public static extern int wasmImportGetId(int p0);
            }

            /// <summary>
            /// p1 is the address of a caller-owned return area that the host fills with the
            /// position; it must be large enough and stay valid until the call returns.
            /// </summary>
            public static class GetPositionWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]block-entity.get-position"), WasmImportLinkage]
                public static extern void wasmImportGetPosition(int p0, IntPtr p1);
            }

            /// <summary>
            /// The result comes back as an i32 rather than a byte, because flat core wasm results
            /// are at least 32 bits wide.
            /// </summary>
            public static class IsDirtyWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]block-entity.is-dirty"), WasmImportLinkage]
                public static extern int wasmImportIsDirty(int p0);
            }

            /// <summary>
            /// Writes its result through the return area at p1 instead of returning it, because the
            /// result needs more than one flat value.
            /// </summary>
            public static class ResourceLocationWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]block-entity.resource-location"), WasmImportLinkage]
                public static extern void wasmImportResourceLocation(int p0, IntPtr p1);
            }

        }

        /// <summary>
        /// Imports on the command-block-entity resource, with its handle as p0; command and
        /// last-output fill a return area, and the others return one i32.
        /// </summary>
        internal static class CommandBlockEntity
        {
            public static class AutoWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.auto"), WasmImportLinkage]
                public static extern int wasmImportAuto(int p0);
            }

            public static class CommandWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.command"), WasmImportLinkage]
                public static extern void wasmImportCommand(int p0, IntPtr p1);
            }

            public static class ConditionMetWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.condition-met"), WasmImportLinkage]
                public static extern int wasmImportConditionMet(int p0);
            }

            public static class GetBlockEntityWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.get-block-entity"), WasmImportLinkage]
                public static extern int wasmImportGetBlockEntity(int p0);
            }

            public static class LastOutputWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.last-output"), WasmImportLinkage]
                public static extern void wasmImportLastOutput(int p0, IntPtr p1);
            }

            public static class PoweredWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.powered"), WasmImportLinkage]
                public static extern int wasmImportPowered(int p0);
            }

            public static class SuccessCountWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.success-count"), WasmImportLinkage]
                public static extern int wasmImportSuccessCount(int p0);
            }

            public static class TrackOutputWasmInterop
            {
                [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[method]command-block-entity.track-output"), WasmImportLinkage]
                public static extern int wasmImportTrackOutput(int p0);
            }

        }

    }

    public partial interface IBlockEntityImports
    {
        public partial class BlockEntityType
        {
            /// <summary>
            /// The payload of the case that Tag names, boxed as object; it may be null.
            /// </summary>
            private readonly object? value;

            /// <summary>
            /// Stores the tag and payload as given and does not check that they agree.
            /// </summary>
            internal BlockEntityType(byte tag, object? value)
            {
                this.Tag = tag;
                this.value = value;
            }
        }

        public partial class BlockEntity
        {
            /// <summary>
            /// The host's i32 for this resource, passed as p0 to every method import of the
            /// block-entity resource.
            /// </summary>
            internal int handle;

            /// <summary>
            /// Releases the host resource behind a handle; after this call the handle must not be
            /// passed to any import again.
            /// </summary>
            [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[resource-drop]block-entity"), WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
        }

        public partial class CommandBlockEntity
        {
            /// <summary>
            /// The command-block-entity counterpart of BlockEntity.handle, passed as p0 to that
            /// resource's method imports.
            /// </summary>
            internal int handle;

            [DllImport("pumpkin:plugin/block-entity@0.1.0", EntryPoint = "[resource-drop]command-block-entity"), WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
        }
    }
}
