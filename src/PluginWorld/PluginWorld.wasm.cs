/*
 * Declares what a plugin must export to the host, as static abstract members that a plugin type
 * implements: initialization, load and unload with a context, plus event, command and task
 * handlers. It also defines a fixed-size, 8-byte-aligned buffer for export results.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PluginWorld
{
    public interface IPluginWorldExports
    {
        static abstract void InitPlugin();
        
        static abstract void OnLoad(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context context);
        
        static abstract void OnUnload(PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context context);
        
        /// <summary>
        /// Receives the event and returns an Event wrapper to the host.
        /// </summary>
        static abstract PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.Event HandleEvent(uint eventId, PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server server, PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.Event @event);
        
        /// <summary>
        /// Returns an int result code to the host for the given command id.
        /// </summary>
        static abstract int HandleCommand(uint commandId, PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.CommandSender sender, PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server server, PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.ConsumedArgs args);
        
        static abstract void HandleTask(uint handlerId, PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server server);
    }
    
    public static class InteropReturnArea
    {
        
        /// <summary>
        /// Nine ulong elements make a 72-byte inline buffer aligned to 8 bytes.
        /// </summary>
        [InlineArray(9)]
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct ReturnArea
        {
            /// <summary>
            /// The single declared element that InlineArray repeats nine times.
            /// </summary>
            private ulong buffer;
        }
    }
}
