using System;
using System.Collections.Generic;
using PluginWorld.wit;
using System.Diagnostics.CodeAnalysis;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    /// <summary>
    /// Binding types for the gui interface: a container screen handle with its slot and rule calls,
    /// and the enumeration of screen kinds.
    /// </summary>
    public interface IGuiImports
    {
        public class Gui : IDisposable
        {
            /// <summary>
            /// A value wrapper around the host's integer handle; equality and hashing use only that
            /// integer, so two wrappers with the same number count as the same screen.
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

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The dispose hook does nothing in this class, so Dispose here releases no host
            /// resource unless a subclass overrides it.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
            }

            /// <summary>
            /// Every call passes the object itself and is lowered to a host import; the slot is
            /// unsigned, and whether it must be below GetSize is not checked on this side.
            /// </summary>
            public void SetItem(uint slot, ICommonImports.ItemStack item)
            {
                PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiSetItem.wasmImportGuiSetItem(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiSetItem.ToJava(this, slot, item));
            }

            /// <summary>
            /// Returns null for an empty slot rather than throwing.
            /// </summary>
            public ICommonImports.ItemStack? GetItem(uint slot)
            {
                uint ret = PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetItem.wasmImportGuiGetItem(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetItem.ToJava(this, slot));
                return PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetItem.FromJava(ret);
            }

            /// <summary>
            /// This hides object.GetType for anything typed as Gui; code that needs the runtime
            /// type must cast to object first.
            /// </summary>
            public GuiType GetType()
            {
                byte ret = PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetType.wasmImportGuiGetType(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetType.ToJava(this));
                return PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetType.FromJava(ret);
            }

            public ITextImports.TextComponent GetTitle()
            {
                int ret = PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetTitle.wasmImportGuiGetTitle(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetTitle.ToJava(this));
                return PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetTitle.FromJava(ret);
            }

            public uint GetSize()
            {
                uint ret = PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetSize.wasmImportGuiGetSize(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetSize.ToJava(this));
                return PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetSize.FromJava(ret);
            }

            public void ClearItems()
            {
                PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiClearItems.wasmImportGuiClearItems(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiClearItems.ToJava(this));
            }

            /// <summary>
            /// Grab and put are separate flags, so a screen can let items be taken out but not put
            /// in, or the other way round.
            /// </summary>
            public void SetAllowGrabItems(bool allow)
            {
                PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiSetAllowGrabItems.wasmImportGuiSetAllowGrabItems(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiSetAllowGrabItems.ToJava(this, allow));
            }

            public bool GetAllowGrabItems()
            {
                byte ret = PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetAllowGrabItems.wasmImportGuiGetAllowGrabItems(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetAllowGrabItems.ToJava(this));
                return PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetAllowGrabItems.FromJava(ret);
            }

            public void SetAllowPutItems(bool allow)
            {
                PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiSetAllowPutItems.wasmImportGuiSetAllowPutItems(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiSetAllowPutItems.ToJava(this, allow));
            }

            public bool GetAllowPutItems()
            {
                byte ret = PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetAllowPutItems.wasmImportGuiGetAllowPutItems(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetAllowPutItems.ToJava(this));
                return PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.Method_IGuiImports_GuiGetAllowPutItems.FromJava(ret);
            }
        }


        /// <summary>
        /// For the generic kinds, the 9xN and 3x3 suffixes give columns by rows, so GENERIC_9X3 has
        /// 27 slots.
        /// </summary>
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
