namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    /// <summary>
    /// Server and its results are host resources; each returned Player or World holds its own
    /// handle and should be disposed.
    /// </summary>
    public interface IServerImports
    {
        
        /// <summary>
        /// CommandSender is a tagged union whose Tag holds one of the Tags constants. AsPlayer only
        /// matches a sender built by Player(...).
        /// </summary>
        public class CommandSender
        {
            
            public readonly byte Tag;
            
            public static IServerImports.CommandSender Console() => throw null;
            
            public static IServerImports.CommandSender Player(IPlayerImports.Player player) => throw null;
            
            public IPlayerImports.Player AsPlayer { get { throw null; } }
            
            public class Tags
            {
                /// <summary>
                /// These tag values are the case indices sent to the host, so their numbers must
                /// keep this order.
                /// </summary>
                public const byte Console = 0;
                public const byte Player = 1;
            }
        }
        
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
            
            public IServerImports.Difficulty GetDifficulty() => throw null;
            
            public uint GetPlayerCount()
            {
                return (uint) ServerImportsInterop.Server.GetPlayerCountWasmInterop.wasmImportGetPlayerCount(Handle);
            }
            
            public double GetMspt() => throw null;
            
            public double GetTps() => throw null;
            
            /// <summary>
            /// Each call returns a new list. Every Player in it is a separate handle to be
            /// disposed.
            /// </summary>
            public System.Collections.Generic.List<IPlayerImports.Player> GetAllPlayers() => throw null;
            
            public IPlayerImports.Player GetPlayerByName(string name) => throw null;
            
            public IPlayerImports.Player GetPlayerByUuid(string id) => throw null;
            
            public System.Collections.Generic.List<IWorldImports.World> GetAllWorlds() => throw null;
            
            public IWorldImports.World GetWorldByName(string name) => throw null;
            
            /// <summary>
            /// The sender decides which identity the command runs as, whether the console or a
            /// given player.
            /// </summary>
            public void ExecuteCommand(string command, IServerImports.CommandSender sender) => throw null;
            
            public IWorldImports.World CreateWorld(string name, IServerImports.Dimension dimension) => throw null;
            
            public unsafe void Broadcast(string message)
            {
                var utf8_message = System.Text.Encoding.UTF8.GetBytes(message);
                fixed (byte* ptr_message = utf8_message)
                {
                    ServerImportsInterop.Server.BroadcastWasmInterop.wasmImportBroadcast(Handle, (nint) ptr_message, utf8_message.Length);
                }
            }
            
            public void BroadcastTabListHeaderFooter(ITextImports.TextComponent header, ITextImports.TextComponent footer) => throw null;
            
            public uint GetMaxPlayers() => throw null;
            
            public bool IsHardcore() => throw null;
            
            public bool IsOnlineMode() => throw null;
            
            public string GetMotd() => throw null;
            
            public bool HasWhitelist() => throw null;
            
            public bool GetAllowNether() => throw null;
            
            public bool GetAllowEnd() => throw null;
            
            public byte GetViewDistance() => throw null;
            
            public byte GetSimulationDistance() => throw null;
            
            public ICommonImports.GameMode GetDefaultGamemode() => throw null;
        }
        
        public enum Difficulty : int
        {
            PEACEFUL = 0,
            EASY = 1,
            NORMAL = 2,
            HARD = 3,
        }
        
        public enum Dimension : int
        {
            OVERWORLD = 0,
            NETHER = 1,
            END = 2,
        }
    }
}
