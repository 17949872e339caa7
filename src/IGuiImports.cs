/*
 * Wraps a host-side screen resource behind an integer handle. A Gui either adopts an existing
 * handle or asks the host to create one from a GuiType and a title. Each method passes Handle,
 * plus any lowered arguments, to a matching import in GuiImportsInterop and converts the int
 * result back. GC.KeepAlive after each call keeps the wrapper reachable until the import returns.
 * Dispose drops the resource on the host and sets Handle to 0, which marks that nothing is left to
 * drop.
 */
using System;
using System.Collections.Generic;
using PluginWorld.wit;
using System.Diagnostics.CodeAnalysis;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    public interface IGuiImports
    {
        public class Gui : IDisposable
        {
            /// <summary>
            /// Typed carrier for a raw handle; two values are equal exactly when their ints are.
            /// </summary>
            public readonly struct THandle : IEquatable<THandle>
            {
                public int Handle { get; init; }

                public THandle(int Handle)
                {
                    this.Handle = Handle;
                }

                public override string ToString()
                {
                    List<string> fields = new();
                    fields.Add($"Handle: {Handle}");
                    return $"THandle {{ {String.Join(", ", fields)} }}";
                }

                public static bool operator ==(THandle left, THandle right)
                {
                    return left.Equals(right);
                }

                public static bool operator !=(THandle left, THandle right)
                {
                    return !(left == right);
                }

                public override int GetHashCode()
                {
                    return HashCode.Combine(Handle);
                }

                public override bool Equals([NotNullWhen(true)] object? value)
                {
                    return value is THandle && Equals((THandle)value);
                }

                public bool Equals(THandle other)
                {
                    return 
                        this.Handle.Equals(other.Handle)
                        ;
                }

                public void Deconstruct(out int Handle)
                {
                    Handle = this.Handle;
                }
            }

            /// <summary>
            /// 0 means no resource is held; Dispose sets it after dropping.
            /// </summary>
            internal int Handle { get; set; }

            /// <summary>
            /// Takes over the given handle, so disposing this Gui drops it on the host.
            /// </summary>
            public Gui(THandle handle)
            {
                Handle = handle.Handle;
            }

            /// <summary>
            /// Makes a new screen on the host. The title is only borrowed; the caller still owns and
            /// disposes it.
            /// </summary>
            public Gui(GuiType type, ITextImports.TextComponent title)
            {
                // GuiType is passed as its index, so GENERIC_9X3 is 2 and ANVIL 8.
                Handle = GuiImportsInterop.Gui.ConstructorWasmInterop.wasmImportConstructor((int) type, title.Handle);
                // Keeps title reachable until the host has read its handle.
                GC.KeepAlive(title);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/gui@0.1.0", EntryPoint = "[resource-drop]gui"), System.Runtime.InteropServices.WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);

            protected virtual void Dispose(bool disposing)
            {
                // This check makes a second Dispose do nothing: the first one drops the handle and
                // zeroes it.
                if (Handle != 0)
                {
                    WasmImportDropResource(Handle);
                    Handle = 0;
                }
            }

            public unsafe void SetItem(uint slot, ICommonImports.ItemStack item)
            {
                // The item is lowered as its registry key (UTF-8 pointer and byte length), then its
                // count.
                var utf8_key = System.Text.Encoding.UTF8.GetBytes(item.registryKey);
                // Pins the UTF-8 bytes so their address stays valid during the import call.
                fixed (byte* ptr_key = utf8_key)
                {
                    GuiImportsInterop.Gui.SetItemWasmInterop.wasmImportSetItem(Handle, (int) slot, (nint) ptr_key, utf8_key.Length, item.count);
                }
                GC.KeepAlive(this);
            }

            public unsafe ICommonImports.ItemStack? GetItem(uint slot)
            {
                // A stack area the host fills in with a presence flag, a key pointer and length,
                // and a count.
                var ret = default(GuiImportsInterop.Gui.GetItemWasmInterop.ReturnArea);
                GuiImportsInterop.Gui.GetItemWasmInterop.wasmImportGetItem(Handle, (int) slot, (nint) (&ret));
                GC.KeepAlive(this);
                // A zero flag means the slot is empty, and the key and count are not read.
                if (ret.IsSome == 0)
                {
                    return null;
                }
                // Copies the key out of the memory the host pointed at, decoding it as UTF-8.
                return new ICommonImports.ItemStack(System.Text.Encoding.UTF8.GetString((byte*) ret.RegistryKey.Base, ret.RegistryKey.Length), ret.Count);
            }

            /// <summary>
            /// Hides object.GetType: through a Gui reference it returns the screen kind, and a cast
            /// to object reaches the runtime type.
            /// </summary>
            public GuiType GetType()
            {
                int ret = GuiImportsInterop.Gui.GetTypeWasmInterop.wasmImportGetType(Handle);
                GC.KeepAlive(this);
                // The host's int is taken as an index into GuiType.
                return (GuiType) ret;
            }

            public ITextImports.TextComponent GetTitle()
            {
                int ret = GuiImportsInterop.Gui.GetTitleWasmInterop.wasmImportGetTitle(Handle);
                GC.KeepAlive(this);
                return new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(ret));
            }

            public uint GetSize()
            {
                int ret = GuiImportsInterop.Gui.GetSizeWasmInterop.wasmImportGetSize(Handle);
                GC.KeepAlive(this);
                return (uint) ret;
            }

            public void ClearItems()
            {
                GuiImportsInterop.Gui.ClearItemsWasmInterop.wasmImportClearItems(Handle);
                GC.KeepAlive(this);
            }

            public void SetAllowGrabItems(bool allow)
            {
                // Booleans cross as 1 or 0; the matching getters treat any nonzero result as true.
                GuiImportsInterop.Gui.SetAllowGrabItemsWasmInterop.wasmImportSetAllowGrabItems(Handle, allow ? 1 : 0);
                GC.KeepAlive(this);
            }

            public bool GetAllowGrabItems()
            {
                int ret = GuiImportsInterop.Gui.GetAllowGrabItemsWasmInterop.wasmImportGetAllowGrabItems(Handle);
                GC.KeepAlive(this);
                return ret != 0;
            }

            public void SetAllowPutItems(bool allow)
            {
                GuiImportsInterop.Gui.SetAllowPutItemsWasmInterop.wasmImportSetAllowPutItems(Handle, allow ? 1 : 0);
                GC.KeepAlive(this);
            }

            public bool GetAllowPutItems()
            {
                int ret = GuiImportsInterop.Gui.GetAllowPutItemsWasmInterop.wasmImportGetAllowPutItems(Handle);
                GC.KeepAlive(this);
                return ret != 0;
            }
        }


        public enum GuiType
        {
            GENERIC_9X1,
            GENERIC_9X2,
            GENERIC_9X3,
            GENERIC_9X4,
            GENERIC_9X5,
            GENERIC_9X6,
            GENERIC_3X3,
            CRAFTER_3X3,
            ANVIL,
            BEACON,
            BLAST_FURNACE,
            BREWING_STAND,
            CRAFTING,
            ENCHANTMENT,
            FURNACE,
            GRINDSTONE,
            HOPPER,
            LECTERN,
            LOOM,
            MERCHANT,
            SHULKER_BOX,
            SMITHING,
            SMOKER,
            CARTOGRAPHY_TABLE,
            STONECUTTER,
        }

    }
}
