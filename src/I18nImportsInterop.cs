namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Free functions with no resource handle; strings go as a pointer and length.
    /// </summary>
    public static class I18nImportsInterop
    {
        public static class LoadTranslationsWasmInterop
        {
            /// <summary>
            /// Two strings and a trailing int, all flattened in host order.
            /// </summary>
            [DllImport("pumpkin:plugin/i18n@0.1.0", EntryPoint = "load-translations"), WasmImportLinkage]
            public static extern void wasmImportLoadTranslations(IntPtr p0, int p1, IntPtr p2, int p3, int p4);
        }

        public static class TranslateWasmInterop
        {
            /// <summary>
            /// The translated string is written to the return area as a pointer and length.
            /// </summary>
            [DllImport("pumpkin:plugin/i18n@0.1.0", EntryPoint = "translate"), WasmImportLinkage]
            public static extern void wasmImportTranslate(IntPtr p0, int p1, int p2, IntPtr p3);
        }
    }
}
