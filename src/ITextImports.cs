namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    /// <summary>
    /// Text components are host resources and are changed in place. The styling calls alter this
    /// component and return nothing.
    /// </summary>
    public interface ITextImports
    {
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
            /// The handle is cleared after it is dropped, so a second Dispose does nothing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (Handle != 0)
                {
                    WasmImportDropResource(Handle);
                    Handle = 0;
                }
            }
            
            public static unsafe ITextImports.TextComponent Text(string plain)
            {
                var utf8_plain = System.Text.Encoding.UTF8.GetBytes(plain);
                fixed (byte* ptr_plain = utf8_plain)
                {
                    return new TextComponent(new THandle(TextImportsInterop.TextComponent.TextWasmInterop.wasmImportText((nint) ptr_plain, utf8_plain.Length)));
                }
            }
            
            /// <summary>
            /// The components in the with list fill in the arguments of the translation key, in
            /// order.
            /// </summary>
            public static ITextImports.TextComponent Translate(string key, System.Collections.Generic.List<ITextImports.TextComponent> with) => throw null;
            
            /// <summary>
            /// AddChild attaches child to this component as a child.
            /// </summary>
            public void AddChild(ITextImports.TextComponent child) => throw null;
            
            public void AddText(string text) => throw null;
            
            public string GetText() => throw null;
            
            /// <summary>
            /// Encode returns the host's serialized bytes for the component tree.
            /// </summary>
            public byte[] Encode() => throw null;
            
            public void ColorNamed(ICommonImports.NamedColor color) => throw null;
            
            public void ColorRgb(ICommonImports.RgbColor color) => throw null;
            
            public void Bold(bool value) => throw null;
            
            public void Italic(bool value) => throw null;
            
            public void Underlined(bool value) => throw null;
            
            public void Strikethrough(bool value) => throw null;
            
            public void Obfuscated(bool value) => throw null;
            
            public void Insertion(string text) => throw null;
            
            public void Font(string font) => throw null;
            
            public void ShadowColor(ICommonImports.ArgbColor color) => throw null;
            
            public void ClickOpenUrl(string url) => throw null;
            
            public void ClickRunCommand(string command) => throw null;
            
            public void ClickSuggestCommand(string command) => throw null;
            
            public void ClickCopyToClipboard(string text) => throw null;
            
            public void HoverShowText(ITextImports.TextComponent text) => throw null;
            
            public void HoverShowItem(string item) => throw null;
            
            public void HoverShowEntity(string entityType, string id, ITextImports.TextComponent name) => throw null;
        }
    }
}
