/*
 * Declares the raw WebAssembly imports for the host's text-component resource. Most entries are
 * [method] imports whose first i32 is the borrowed handle of the component being changed or read.
 * The two [static] entries at the end take no handle: they receive only pointer/length pairs and
 * return one i32. WasmImportLinkage turns each DllImport module and EntryPoint string into a wasm
 * import name, so these strings must match the host's exports exactly. Strings cross as a pointer
 * and a UTF-8 byte length into guest memory. Results that do not fit a single core value are
 * written at a caller-supplied return-area pointer.
 */
namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;


using PluginWorld;
using PluginWorld.wit;
using System;
using System.Runtime.InteropServices;
using Wit = global::PluginWorld.wit;

public static class TextImportsInterop
{
    /// <summary>
    /// Being internal, this class limits every public nested import class below to this assembly.
    /// </summary>
    internal static class TextComponent
    {
        public static class BoldWasmInterop
        {
            /// <summary>
            /// The single i32 after the handle carries the setting. If it is a wit bool, canonical
            /// lifting treats any nonzero value as true, so 0 and 1 are enough. There is no return,
            /// so the change is not confirmed back.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.bold"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportBold(int p0, int p1);
        }

        public static class ItalicWasmInterop
        {
            /// <summary>
            /// Same two-i32 shape as the bold setter: a borrowed handle plus one flag-sized value.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.italic"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportItalic(int p0, int p1);
        }

        public static class UnderlinedWasmInterop
        {
            /// <summary>
            /// Same two-i32 shape as the bold setter; nothing is returned.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.underlined"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportUnderlined(int p0, int p1);
        }

        public static class StrikethroughWasmInterop
        {
            /// <summary>
            /// Same two-i32 shape as the bold setter; nothing is returned.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.strikethrough"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportStrikethrough(int p0, int p1);
        }

        public static class ObfuscatedWasmInterop
        {
            /// <summary>
            /// Same two-i32 shape as the bold setter; nothing is returned.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.obfuscated"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportObfuscated(int p0, int p1);
        }

        public static class ShadowColorWasmInterop
        {
            /// <summary>
            /// After the handle come four separate i32 values, one core parameter each, in the
            /// order the wit signature declares them. They are not packed into one word, so a
            /// caller holding a packed value must split it before the call.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.shadow-color"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportShadowColor(int p0, int p1, int p2, int p3, int p4);
        }

        public static class ColorNamedWasmInterop
        {
            /// <summary>
            /// One i32 follows the handle. If it is a wit enum, it is the zero-based index of the
            /// case in declaration order, so reordering cases on either side would change its
            /// meaning.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.color-named"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportColorNamed(int p0, int p1);
        }

        public static class ColorRgbWasmInterop
        {
            /// <summary>
            /// Three separate i32 values follow the handle, each passed as its own core parameter
            /// rather than packed together.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.color-rgb"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportColorRgb(int p0, int p1, int p2, int p3);
        }

        public static class FontWasmInterop
        {
            /// <summary>
            /// p1 and p2 are a pointer and UTF-8 byte length in guest memory. The host reads the
            /// buffer during the call, so it only needs to stay valid and unmoved until the call
            /// returns.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.font"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportFont(int p0, nint p1, int p2);
        }

        public static class InsertionWasmInterop
        {
            /// <summary>
            /// The shape matches the font setter: a handle, then a pointer/length pair whose buffer
            /// must outlive only the call.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.insertion"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportInsertion(int p0, nint p1, int p2);
        }

        public static class ClickRunCommandWasmInterop
        {
            /// <summary>
            /// A pointer/length pair follows the handle. p2 counts UTF-8 bytes, so "/tp é" is 5
            /// chars but 6 bytes.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.click-run-command"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportClickRunCommand(int p0, nint p1, int p2);
        }

        public static class ClickSuggestCommandWasmInterop
        {
            /// <summary>
            /// This has the same pointer/length shape as the run-command setter and returns
            /// nothing.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.click-suggest-command"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportClickSuggestCommand(int p0, nint p1, int p2);
        }

        public static class ClickCopyToClipboardWasmInterop
        {
            /// <summary>
            /// This has the same pointer/length shape as the run-command setter and returns
            /// nothing.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.click-copy-to-clipboard"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportClickCopyToClipboard(int p0, nint p1, int p2);
        }

        public static class ClickOpenUrlWasmInterop
        {
            /// <summary>
            /// This has the same pointer/length shape as the other click setters; the buffer is
            /// read only during the call.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.click-open-url"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportClickOpenUrl(int p0, nint p1, int p2);
        }

        public static class HoverShowTextWasmInterop
        {
            /// <summary>
            /// Unlike the other hover imports, no buffer crosses here: only a second i32 follows
            /// the handle.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.hover-show-text"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportHoverShowText(int p0, int p1);
        }

        public static class HoverShowEntityWasmInterop
        {
            /// <summary>
            /// This is the widest signature in this interface. After the handle come two
            /// pointer/length pairs, (p1, p2) and (p3, p4), and then two more i32 values, p5 and
            /// p6. Both buffers must stay valid until the call returns.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.hover-show-entity"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportHoverShowEntity(int p0, nint p1, int p2, nint p3, int p4, int p5, int p6);
        }

        public static class HoverShowItemWasmInterop
        {
            /// <summary>
            /// A single pointer/length pair follows the handle, with no return value.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.hover-show-item"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportHoverShowItem(int p0, nint p1, int p2);
        }

        public static class AddTextWasmInterop
        {
            /// <summary>
            /// The text to add is passed as a pointer and UTF-8 byte length. An empty string is
            /// lowered with length 0.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.add-text"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportAddText(int p0, nint p1, int p2);
        }

        public static class AddChildWasmInterop
        {
            /// <summary>
            /// p1 is a second plain i32 after the handle. There is no return, so the host reports
            /// nothing about the resulting tree.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.add-child"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportAddChild(int p0, int p1);
        }

        public static class GetTextWasmInterop
        {
            /// <summary>
            /// There is no flat return; the result is written at the return area p1. If it is a
            /// string, that area holds a pointer and a byte length, each 4 bytes on wasm32, so the
            /// caller must reserve 8 bytes aligned to 4.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.get-text"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportGetText(int p0, nint p1);
        }

        public static class EncodeWasmInterop
        {
            /// <summary>
            /// This uses the same return-area pattern as the text getter. A list result likewise
            /// arrives as a pointer and an element count, and the caller reads both after the call
            /// returns.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[method]text-component.encode"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern void wasmImportEncode(int p0, nint p1);
        }

        public static class TextWasmInterop
        {
            /// <summary>
            /// As a [static] import it has no self handle; the pointer/length pair is the only
            /// input. The single i32 returned is produced by the host. If it is an owned resource
            /// handle, the caller becomes responsible for dropping it.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[static]text-component.text"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportText(nint p0, int p1);
        }

        public static class TranslateWasmInterop
        {
            /// <summary>
            /// This is also [static], so it takes no handle. It receives two consecutive
            /// pointer/length pairs, (p0, p1) and (p2, p3), both read during the call, and returns
            /// one i32 directly.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[static]text-component.translate"), global::System.Runtime.InteropServices.WasmImportLinkage]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ComponentModel", "CA1414:Mark boolean P/Invoke arguments with MarshalAs", Justification = "wit does not have a platform specific bool type")]
            public static extern int wasmImportTranslate(nint p0, int p1, nint p2, int p3);
        }
    }
}
