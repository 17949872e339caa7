/*
 * Wraps the host's server resource and a tagged command sender. Server owns a host handle and
 * forwards queries and actions to ServerImportsInterop, decoding lists, options and strings from
 * stack buffers the host fills. CommandSender is a two-case variant, console or player, and
 * ExecuteCommand flattens its tag and optional player into two arguments. Lookups that find
 * nothing return null. Player and world results are wrapped in new owning objects that the caller
 * should dispose.
 */
namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    public interface IServerImports
    {
        
        /// <summary>
        /// A closed variant: with a private constructor, instances come only from Console or
        /// Player, so Tag is always one of the two Tags constants.
        /// </summary>
        public class CommandSender
        {
            
            /// <summary>
            /// Discriminant sent to the host unchanged: 0 for the console, 1 for a player.
            /// </summary>
            public readonly byte Tag;
            /// <summary>
            /// Payload: the Player in the player case, null for the console.
            /// </summary>
            private readonly object? _value;
            
            private CommandSender(byte tag, object? value)
            {
                this.Tag = tag;
                this._value = value;
            }
            
            public static IServerImports.CommandSender Console() => new CommandSender(Tags.Console, null);
            
            /// <summary>
            /// Stores the Player reference, not a copy of its handle, so the handle is read only
            /// when the sender is used. If the player is disposed first, the sender carries handle
            /// 0.
            /// </summary>
            public static IServerImports.CommandSender Player(IPlayerImports.Player player) => new CommandSender(Tags.Player, player);
            
            public IPlayerImports.Player AsPlayer
            {
                get
                {
                    // Reading AsPlayer on a console sender throws, with the tag in the message,
                    // for example "expected Player, got '0'".
                    if (this.Tag != Tags.Player) {
                        throw new System.ArgumentException("expected Player, got '" + this.Tag + "'");
                    }
                    return (IPlayerImports.Player)_value!;
                }
            }
            
            /// <summary>
            /// Constants shared by the factories, AsPlayer and ExecuteCommand; their values are the
            /// case numbers the host sees.
            /// </summary>
            public class Tags
            {
                public const byte Console = 0;
                public const byte Player = 1;
            }
        }
        
        /// <summary>
        /// Reaches the plugin as an argument of the exported handlers in IPluginWorldExports, and
        /// owns a host handle that Dispose releases.
        /// </summary>
        public class Server : System.IDisposable
        {
            
            public readonly record struct THandle(int Handle);
            
            internal int Handle { get; set; }
            
            public Server(THandle handle)
            {
                Handle = handle.Handle;
            }
            
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/server@0.1.0", EntryPoint = "[resource-drop]server"), System.Runtime.InteropServices.WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
            
            protected virtual void Dispose(bool disposing)
            {
                if (Handle != 0)
                {
                    WasmImportDropResource(Handle);
                    Handle = 0;
                }
            }
            
            public IServerImports.Difficulty GetDifficulty()
            {
                // The host's integer becomes the Difficulty with the same number, unchecked.
                return (IServerImports.Difficulty) ServerImportsInterop.Server.GetDifficultyWasmInterop.wasmImportGetDifficulty(Handle);
            }
            
            public uint GetPlayerCount()
            {
                // Reinterpreted as unsigned with the bits kept, like Player.GetPing.
                return (uint) ServerImportsInterop.Server.GetPlayerCountWasmInterop.wasmImportGetPlayerCount(Handle);
            }
            
            public double GetMspt()
            {
                return ServerImportsInterop.Server.GetMsptWasmInterop.wasmImportGetMspt(Handle);
            }
            
            public double GetTps()
            {
                return ServerImportsInterop.Server.GetTpsWasmInterop.wasmImportGetTps(Handle);
            }
            
            public unsafe System.Collections.Generic.List<IPlayerImports.Player> GetAllPlayers()
            {
                // The host writes a pointer to the array of player handles, then their count.
                var retArea = stackalloc byte[2 * sizeof(nint)];
                ServerImportsInterop.Server.GetAllPlayersWasmInterop.wasmImportGetAllPlayers(Handle, (nint) retArea);
                // The first pointer-sized slot holds the address of the int array the host wrote.
                var handles = *(int**) retArea;
                var players = new System.Collections.Generic.List<IPlayerImports.Player>();
                // The count is read from the second slot, one pointer width in; with a count of 3
                // the loop wraps handles[0], handles[1] and handles[2], and a count of 0 gives an
                // empty list.
                for (int i = 0; i < *(int*) (retArea + sizeof(nint)); i++)
                {
                    // Each handle becomes its own owning Player, so every element of the returned
                    // list needs its own Dispose.
                    players.Add(new IPlayerImports.Player(new IPlayerImports.Player.THandle(handles[i])));
                }
                return players;
            }
            
            /// <summary>
            /// A name no player has gives null.
            /// </summary>
            public unsafe IPlayerImports.Player GetPlayerByName(string name)
            {
                // The option's flag byte at 0, the player handle at 4.
                var retArea = stackalloc int[2];
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    ServerImportsInterop.Server.GetPlayerByNameWasmInterop.wasmImportGetPlayerByName(Handle, (nint) ptr_name, utf8_name.Length, (nint) retArea);
                }
                // null! suppresses the nullable warning, so callers must test for null even though
                // the return type is not marked nullable.
                return *(byte*) retArea == 0 ? null! : new IPlayerImports.Player(new IPlayerImports.Player.THandle(retArea[1]));
            }
            
            /// <summary>
            /// A uuid no player has gives null.
            /// </summary>
            public unsafe IPlayerImports.Player GetPlayerByUuid(string id)
            {
                // Same option layout as GetPlayerByName: flag byte at offset 0, handle in the
                // second int.
                var retArea = stackalloc int[2];
                var utf8_id = System.Text.Encoding.UTF8.GetBytes(id);
                fixed (byte* ptr_id = utf8_id)
                {
                    ServerImportsInterop.Server.GetPlayerByUuidWasmInterop.wasmImportGetPlayerByUuid(Handle, (nint) ptr_id, utf8_id.Length, (nint) retArea);
                }
                return *(byte*) retArea == 0 ? null! : new IPlayerImports.Player(new IPlayerImports.Player.THandle(retArea[1]));
            }
            
            public unsafe System.Collections.Generic.List<IWorldImports.World> GetAllWorlds()
            {
                var retArea = stackalloc byte[2 * sizeof(nint)];
                ServerImportsInterop.Server.GetAllWorldsWasmInterop.wasmImportGetAllWorlds(Handle, (nint) retArea);
                // Same pointer-then-count decoding as GetAllPlayers, here producing owning World
                // wrappers.
                var handles = *(int**) retArea;
                var worlds = new System.Collections.Generic.List<IWorldImports.World>();
                for (int i = 0; i < *(int*) (retArea + sizeof(nint)); i++)
                {
                    worlds.Add(new IWorldImports.World(new IWorldImports.World.THandle(handles[i])));
                }
                return worlds;
            }
            
            /// <summary>
            /// A name no world has gives null.
            /// </summary>
            public unsafe IWorldImports.World GetWorldByName(string name)
            {
                var retArea = stackalloc int[2];
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    ServerImportsInterop.Server.GetWorldByNameWasmInterop.wasmImportGetWorldByName(Handle, (nint) ptr_name, utf8_name.Length, (nint) retArea);
                }
                // A flag byte of 0 returns null, otherwise the second int becomes a World the
                // caller owns.
                return *(byte*) retArea == 0 ? null! : new IWorldImports.World(new IWorldImports.World.THandle(retArea[1]));
            }
            
            public unsafe void ExecuteCommand(string command, IServerImports.CommandSender sender)
            {
                // The sender goes as its tag, then its payload: the player's handle, or 0 for the console.
                var playerHandle = sender.Tag == CommandSender.Tags.Player ? sender.AsPlayer.Handle : 0;
                var utf8_command = System.Text.Encoding.UTF8.GetBytes(command);
                fixed (byte* ptr_command = utf8_command)
                {
                    // sender.Tag goes as the variant case, followed by the payload computed above;
                    // for the console that payload is 0.
                    ServerImportsInterop.Server.ExecuteCommandWasmInterop.wasmImportExecuteCommand(Handle, (nint) ptr_command, utf8_command.Length, sender.Tag, playerHandle);
                }
                // Keeps the sender reachable until the host call has returned.
                System.GC.KeepAlive(sender);
            }
            
            public unsafe IWorldImports.World CreateWorld(string name, IServerImports.Dimension dimension)
            {
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    // The new world's handle becomes an owning World; dimension goes as its code,
                    // so NETHER sends 1.
                    return new IWorldImports.World(new IWorldImports.World.THandle(ServerImportsInterop.Server.CreateWorldWasmInterop.wasmImportCreateWorld(Handle, (nint) ptr_name, utf8_name.Length, (int) dimension)));
                }
            }
            
            public unsafe void Broadcast(string message)
            {
                // Sends a plain string, unlike BroadcastTabListHeaderFooter, which takes text
                // components.
                var utf8_message = System.Text.Encoding.UTF8.GetBytes(message);
                fixed (byte* ptr_message = utf8_message)
                {
                    ServerImportsInterop.Server.BroadcastWasmInterop.wasmImportBroadcast(Handle, (nint) ptr_message, utf8_message.Length);
                }
            }
            
            /// <summary>
            /// The header and footer are only borrowed; the caller still disposes them.
            /// </summary>
            public void BroadcastTabListHeaderFooter(ITextImports.TextComponent header, ITextImports.TextComponent footer)
            {
                ServerImportsInterop.Server.BroadcastTabListHeaderFooterWasmInterop.wasmImportBroadcastTabListHeaderFooter(Handle, header.Handle, footer.Handle);
                // Both components stay reachable until after the host has read their handles.
                System.GC.KeepAlive(header);
                System.GC.KeepAlive(footer);
            }
            
            public uint GetMaxPlayers()
            {
                // Reinterpreted as unsigned with the bits kept.
                return (uint) ServerImportsInterop.Server.GetMaxPlayersWasmInterop.wasmImportGetMaxPlayers(Handle);
            }
            
            public bool IsHardcore()
            {
                return ServerImportsInterop.Server.IsHardcoreWasmInterop.wasmImportIsHardcore(Handle) != 0;
            }
            
            public bool IsOnlineMode()
            {
                return ServerImportsInterop.Server.IsOnlineModeWasmInterop.wasmImportIsOnlineMode(Handle) != 0;
            }
            
            public unsafe string GetMotd()
            {
                var retArea = stackalloc InteropString[1];
                ServerImportsInterop.Server.GetMotdWasmInterop.wasmImportGetMotd(Handle, (nint) retArea);
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public bool HasWhitelist()
            {
                return ServerImportsInterop.Server.HasWhitelistWasmInterop.wasmImportHasWhitelist(Handle) != 0;
            }
            
            public bool GetAllowNether()
            {
                return ServerImportsInterop.Server.GetAllowNetherWasmInterop.wasmImportGetAllowNether(Handle) != 0;
            }
            
            public bool GetAllowEnd()
            {
                return ServerImportsInterop.Server.GetAllowEndWasmInterop.wasmImportGetAllowEnd(Handle) != 0;
            }
            
            public byte GetViewDistance()
            {
                // Narrowed to a byte, keeping only the low eight bits of the host's int;
                // GetSimulationDistance does the same.
                return (byte) ServerImportsInterop.Server.GetViewDistanceWasmInterop.wasmImportGetViewDistance(Handle);
            }
            
            public byte GetSimulationDistance()
            {
                return (byte) ServerImportsInterop.Server.GetSimulationDistanceWasmInterop.wasmImportGetSimulationDistance(Handle);
            }
            
            public ICommonImports.GameMode GetDefaultGamemode()
            {
                // Cast unchecked to GameMode, like Player.GetGamemode.
                return (ICommonImports.GameMode) ServerImportsInterop.Server.GetDefaultGamemodeWasmInterop.wasmImportGetDefaultGamemode(Handle);
            }
        }
        
        /// <summary>
        /// Integer codes returned by GetDifficulty.
        /// </summary>
        public enum Difficulty : int
        {
            PEACEFUL = 0,
            EASY = 1,
            NORMAL = 2,
            HARD = 3,
        }
        
        /// <summary>
        /// Integer codes sent by CreateWorld.
        /// </summary>
        public enum Dimension : int
        {
            OVERWORLD = 0,
            NETHER = 1,
            END = 2,
        }
    }
}
