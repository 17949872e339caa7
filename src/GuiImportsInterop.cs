namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds only extern declarations; each method import takes the gui's i32 handle as p0, and
    /// only the constructor does not.
    /// </summary>
    public static class GuiImportsInterop
    {
        internal static class Gui
        {
            public static class ClearItemsWasmInterop
            {
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.clear-items"), WasmImportLinkage]
                public static extern void wasmImportClearItems(int p0);
            }

            public static class ConstructorWasmInterop
            {
                /// <summary>
                /// Two i32 arguments go in, and the new gui's handle comes out as the return value.
                /// </summary>
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[constructor]gui"), WasmImportLinkage]
                public static extern int wasmImportConstructor(int p0, int p1);
            }

            public static class GetAllowGrabItemsWasmInterop
            {
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.get-allow-grab-items"), WasmImportLinkage]
                public static extern int wasmImportGetAllowGrabItems(int p0);
            }

            public static class GetAllowPutItemsWasmInterop
            {
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.get-allow-put-items"), WasmImportLinkage]
                public static extern int wasmImportGetAllowPutItems(int p0);
            }

            public static class GetItemWasmInterop
            {
                /// <summary>
                /// p1 is an i32 after the handle; p2 is the address of a ReturnArea that the host
                /// fills before returning.
                /// </summary>
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.get-item"), WasmImportLinkage]
                public static extern void wasmImportGetItem(int p0, int p1, IntPtr p2);

                /// <summary>
                /// The optional item as the host writes it: a flag byte (1 = an item follows), then
                /// the item's registry key (pointer and byte length) and its count.
                /// </summary>
                [StructLayout(LayoutKind.Sequential)]
                public struct ReturnArea
                {
                    /// <summary>
                    /// Any value other than 0 counts as present; RegistryKey and Count are
                    /// meaningful only in that case.
                    /// </summary>
                    public byte IsSome;
                    /// <summary>
                    /// When IsSome is 0, these bytes are whatever the host left there and should
                    /// not be read.
                    /// </summary>
                    public InteropString RegistryKey;
                    /// <summary>
                    /// Because Count is a byte, a count above 255 cannot be represented here.
                    /// </summary>
                    public byte Count;
                }
            }

            public static class GetSizeWasmInterop
            {
                /// <summary>
                /// The size comes back directly as one i32, with no return area.
                /// </summary>
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.get-size"), WasmImportLinkage]
                public static extern int wasmImportGetSize(int p0);
            }

            public static class GetTitleWasmInterop
            {
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.get-title"), WasmImportLinkage]
                public static extern int wasmImportGetTitle(int p0);
            }

            public static class GetTypeWasmInterop
            {
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.get-type"), WasmImportLinkage]
                public static extern int wasmImportGetType(int p0);
            }

            public static class SetAllowGrabItemsWasmInterop
            {
                /// <summary>
                /// p1 carries the new setting as an i32 after the handle.
                /// </summary>
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.set-allow-grab-items"), WasmImportLinkage]
                public static extern void wasmImportSetAllowGrabItems(int p0, int p1);
            }

            public static class SetAllowPutItemsWasmInterop
            {
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.set-allow-put-items"), WasmImportLinkage]
                public static extern void wasmImportSetAllowPutItems(int p0, int p1);
            }

            public static class SetItemWasmInterop
            {
                /// <summary>
                /// p2 and p3 are a pointer and length into this module's memory; the bytes must
                /// stay in place until the call returns.
                /// </summary>
                [DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[method]gui.set-item"), WasmImportLinkage]
                public static extern void wasmImportSetItem(int p0, int p1, IntPtr p2, int p3, int p4);
            }

        }

    }
}
