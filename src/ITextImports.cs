/*
 * Wraps the host's text-component resource, a message tree the plugin builds and then hands to
 * other calls by handle. Text and Translate create new components. The instance methods append
 * children or text and set colour, style, font, click and hover behaviour on the host side, each
 * passing this component's handle and flattened arguments to TextImportsInterop. Strings travel as
 * pinned UTF-8 pointer and length pairs, and other components as handles kept reachable with
 * GC.KeepAlive. GetText and Encode copy host bytes back into managed memory.
 */
namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    public interface ITextImports
    {
        /// <summary>
        /// Owns one host handle. Player, World, Scoreboard and Server read its Handle whenever a
        /// component is passed to them, so it must stay undisposed until those calls are made.
        /// </summary>
        public class TextComponent : System.IDisposable
        {
            
            public readonly record struct THandle(int Handle);
            
            internal int Handle { get; set; }
            
            public TextComponent(THandle handle)
            {
                Handle = handle.Handle;
            }
            
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/text@0.1.0", EntryPoint = "[resource-drop]text-component"), System.Runtime.InteropServices.WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
            
            /// <summary>
            /// Idempotent: a second Dispose sees Handle 0 and drops nothing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (Handle != 0)
                {
                    WasmImportDropResource(Handle);
                    Handle = 0;
                }
            }
            
            /// <summary>
            /// Creates a new component from plain text; the returned wrapper owns the new handle
            /// and should be disposed.
            /// </summary>
            public static unsafe ITextImports.TextComponent Text(string plain)
            {
                var utf8_plain = System.Text.Encoding.UTF8.GetBytes(plain);
                fixed (byte* ptr_plain = utf8_plain)
                {
                    return new TextComponent(new THandle(TextImportsInterop.TextComponent.TextWasmInterop.wasmImportText((nint) ptr_plain, utf8_plain.Length)));
                }
            }
            
            public static unsafe ITextImports.TextComponent Translate(string key, System.Collections.Generic.List<ITextImports.TextComponent> with)
            {
                // The arguments go as an array of their handles, borrowed: the caller still disposes them.
                var handles = new int[with.Count];
                // Copies the handles in list order, so two arguments give [h0, h1] with length 2,
                // and an empty list sends a zero-length array.
                for (int i = 0; i < with.Count; i++) handles[i] = with[i].Handle;
                var utf8_key = System.Text.Encoding.UTF8.GetBytes(key);
                // The key bytes and the handle array are pinned together for the one host call.
                fixed (byte* ptr_key = utf8_key)
                fixed (int* ptr_with = handles)
                {
                    var handle = TextImportsInterop.TextComponent.TranslateWasmInterop.wasmImportTranslate((nint) ptr_key, utf8_key.Length, (nint) ptr_with, handles.Length);
                    // Keeps the argument list, and through it each argument wrapper, reachable
                    // until the host has read the handles.
                    System.GC.KeepAlive(with);
                    return new TextComponent(new THandle(handle));
                }
            }
            
            public void AddChild(ITextImports.TextComponent child)
            {
                // child goes by handle and is not disposed here; KeepAlive holds it until the host
                // call returns.
                TextImportsInterop.TextComponent.AddChildWasmInterop.wasmImportAddChild(Handle, child.Handle);
                System.GC.KeepAlive(child);
            }
            
            public unsafe void AddText(string text)
            {
                var utf8_text = System.Text.Encoding.UTF8.GetBytes(text);
                fixed (byte* ptr_text = utf8_text)
                {
                    // Appends the UTF-8 text to this component on the host side; the string is
                    // pinned only for the call.
                    TextImportsInterop.TextComponent.AddTextWasmInterop.wasmImportAddText(Handle, (nint) ptr_text, utf8_text.Length);
                }
            }
            
            public unsafe string GetText()
            {
                var retArea = stackalloc InteropString[1];
                TextImportsInterop.TextComponent.GetTextWasmInterop.wasmImportGetText(Handle, (nint) retArea);
                // Copies the host's UTF-8 bytes into a managed string, as the other string getters
                // do.
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public unsafe byte[] Encode()
            {
                // A list of bytes: pointer, then length.
                var retArea = stackalloc InteropString[1];
                TextImportsInterop.TextComponent.EncodeWasmInterop.wasmImportEncode(Handle, (nint) retArea);
                // Copies Length bytes into a new managed array, so the result no longer refers to
                // host memory; a length of 0 gives an empty array.
                return new System.Span<byte>((byte*) retArea[0].Base, retArea[0].Length).ToArray();
            }
            
            public void ColorNamed(ICommonImports.NamedColor color)
            {
                // The named colour is sent as its integer code.
                TextImportsInterop.TextComponent.ColorNamedWasmInterop.wasmImportColorNamed(Handle, (int) color);
            }
            
            public void ColorRgb(ICommonImports.RgbColor color)
            {
                // The three channels go as separate arguments in r, g, b order.
                TextImportsInterop.TextComponent.ColorRgbWasmInterop.wasmImportColorRgb(Handle, color.r, color.g, color.b);
            }
            
            public void Bold(bool value)
            {
                // Each style setter sends its flag as 1 or 0, so passing false sends 0 to the host
                // for that style.
                TextImportsInterop.TextComponent.BoldWasmInterop.wasmImportBold(Handle, value ? 1 : 0);
            }
            
            public void Italic(bool value)
            {
                TextImportsInterop.TextComponent.ItalicWasmInterop.wasmImportItalic(Handle, value ? 1 : 0);
            }
            
            public void Underlined(bool value)
            {
                TextImportsInterop.TextComponent.UnderlinedWasmInterop.wasmImportUnderlined(Handle, value ? 1 : 0);
            }
            
            public void Strikethrough(bool value)
            {
                TextImportsInterop.TextComponent.StrikethroughWasmInterop.wasmImportStrikethrough(Handle, value ? 1 : 0);
            }
            
            public void Obfuscated(bool value)
            {
                TextImportsInterop.TextComponent.ObfuscatedWasmInterop.wasmImportObfuscated(Handle, value ? 1 : 0);
            }
            
            public unsafe void Insertion(string text)
            {
                var utf8_text = System.Text.Encoding.UTF8.GetBytes(text);
                fixed (byte* ptr_text = utf8_text)
                {
                    TextImportsInterop.TextComponent.InsertionWasmInterop.wasmImportInsertion(Handle, (nint) ptr_text, utf8_text.Length);
                }
            }
            
            public unsafe void Font(string font)
            {
                var utf8_font = System.Text.Encoding.UTF8.GetBytes(font);
                fixed (byte* ptr_font = utf8_font)
                {
                    TextImportsInterop.TextComponent.FontWasmInterop.wasmImportFont(Handle, (nint) ptr_font, utf8_font.Length);
                }
            }
            
            public void ShadowColor(ICommonImports.ArgbColor color)
            {
                // Alpha goes first, then r, g, b.
                TextImportsInterop.TextComponent.ShadowColorWasmInterop.wasmImportShadowColor(Handle, color.a, color.r, color.g, color.b);
            }
            
            public unsafe void ClickOpenUrl(string url)
            {
                var utf8_url = System.Text.Encoding.UTF8.GetBytes(url);
                fixed (byte* ptr_url = utf8_url)
                {
                    // Each click setter sends one UTF-8 string, pinned only for the call.
                    TextImportsInterop.TextComponent.ClickOpenUrlWasmInterop.wasmImportClickOpenUrl(Handle, (nint) ptr_url, utf8_url.Length);
                }
            }
            
            public unsafe void ClickRunCommand(string command)
            {
                var utf8_command = System.Text.Encoding.UTF8.GetBytes(command);
                fixed (byte* ptr_command = utf8_command)
                {
                    TextImportsInterop.TextComponent.ClickRunCommandWasmInterop.wasmImportClickRunCommand(Handle, (nint) ptr_command, utf8_command.Length);
                }
            }
            
            public unsafe void ClickSuggestCommand(string command)
            {
                var utf8_command = System.Text.Encoding.UTF8.GetBytes(command);
                fixed (byte* ptr_command = utf8_command)
                {
                    TextImportsInterop.TextComponent.ClickSuggestCommandWasmInterop.wasmImportClickSuggestCommand(Handle, (nint) ptr_command, utf8_command.Length);
                }
            }
            
            public unsafe void ClickCopyToClipboard(string text)
            {
                var utf8_text = System.Text.Encoding.UTF8.GetBytes(text);
                fixed (byte* ptr_text = utf8_text)
                {
                    TextImportsInterop.TextComponent.ClickCopyToClipboardWasmInterop.wasmImportClickCopyToClipboard(Handle, (nint) ptr_text, utf8_text.Length);
                }
            }
            
            public void HoverShowText(ITextImports.TextComponent text)
            {
                TextImportsInterop.TextComponent.HoverShowTextWasmInterop.wasmImportHoverShowText(Handle, text.Handle);
                // text goes by handle and KeepAlive holds it until the host has read it; the
                // caller still owns it.
                System.GC.KeepAlive(text);
            }
            
            public unsafe void HoverShowItem(string item)
            {
                var utf8_item = System.Text.Encoding.UTF8.GetBytes(item);
                fixed (byte* ptr_item = utf8_item)
                {
                    // The item is identified by a UTF-8 string.
                    TextImportsInterop.TextComponent.HoverShowItemWasmInterop.wasmImportHoverShowItem(Handle, (nint) ptr_item, utf8_item.Length);
                }
            }
            
            /// <summary>
            /// name may be null: the entity then shows without a name.
            /// </summary>
            public unsafe void HoverShowEntity(string entityType, string id, ITextImports.TextComponent name)
            {
                // name is an option: a flag, then the handle (0 when absent).
                var utf8_entityType = System.Text.Encoding.UTF8.GetBytes(entityType);
                var utf8_id = System.Text.Encoding.UTF8.GetBytes(id);
                // Only the two strings need pinning; the optional name crosses as an int handle.
                fixed (byte* ptr_entityType = utf8_entityType)
                fixed (byte* ptr_id = utf8_id)
                {
                    TextImportsInterop.TextComponent.HoverShowEntityWasmInterop.wasmImportHoverShowEntity(Handle, (nint) ptr_entityType, utf8_entityType.Length, (nint) ptr_id, utf8_id.Length, name is null ? 0 : 1, name is null ? 0 : name.Handle);
                }
                // GC.KeepAlive accepts null, so the absent-name case needs no separate branch.
                System.GC.KeepAlive(name);
            }
        }
    }
}
