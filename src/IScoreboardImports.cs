/*
 * Wraps the host's scoreboard resource. A Scoreboard object owns a handle, and its methods send
 * strings as pinned UTF-8 pointer and length pairs, components as handles and enums as their
 * integer codes to ScoreboardImportsInterop. TeamSettings gathers the team options that CreateTeam
 * and UpdateTeam flatten into the same argument sequence. The enum numbers are the codes the host
 * receives, so they have to match what the host expects. None of the calls return a value, so
 * nothing about their outcome comes back to the plugin.
 */
namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    /// <summary>
    /// Scoreboard calls refer to objectives, teams and entries by their string names; only the
    /// scoreboard itself and the text components passed in are handles.
    /// </summary>
    public interface IScoreboardImports
    {
        /// <summary>
        /// Holds references to three TextComponent wrappers whose handles are read only when the
        /// settings are sent. A component disposed before then would send handle 0.
        /// </summary>
        public struct TeamSettings
        {
            public ITextImports.TextComponent displayName;
            public bool friendlyFire;
            public bool seeFriendlyInvisibles;
            public IScoreboardImports.NametagVisibility nametagVisibility;
            public IScoreboardImports.CollisionRule collisionRule;
            public ICommonImports.NamedColor color;
            public ITextImports.TextComponent prefix;
            public ITextImports.TextComponent suffix;
            public TeamSettings(ITextImports.TextComponent displayName, bool friendlyFire, bool seeFriendlyInvisibles, IScoreboardImports.NametagVisibility nametagVisibility, IScoreboardImports.CollisionRule collisionRule, ICommonImports.NamedColor color, ITextImports.TextComponent prefix, ITextImports.TextComponent suffix)
            {
                this.displayName = displayName;
                this.friendlyFire = friendlyFire;
                this.seeFriendlyInvisibles = seeFriendlyInvisibles;
                this.nametagVisibility = nametagVisibility;
                this.collisionRule = collisionRule;
                this.color = color;
                this.prefix = prefix;
                this.suffix = suffix;
            }
        }
        
        /// <summary>
        /// Returned by World.GetScoreboard; it owns its handle and releases it on Dispose.
        /// </summary>
        public class Scoreboard : System.IDisposable
        {
            
            public readonly record struct THandle(int Handle);
            
            internal int Handle { get; set; }
            
            public Scoreboard(THandle handle)
            {
                Handle = handle.Handle;
            }
            
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[resource-drop]scoreboard"), System.Runtime.InteropServices.WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
            
            /// <summary>
            /// Idempotent: the zero check and the reset keep the handle from being dropped twice.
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
            /// name is pinned for the duration of the call; displayName goes by handle and
            /// renderType as its code, so HEARTS sends 1.
            /// </summary>
            public unsafe void AddObjective(string name, ITextImports.TextComponent displayName, IScoreboardImports.RenderType renderType)
            {
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    ScoreboardImportsInterop.Scoreboard.AddObjectiveWasmInterop.wasmImportAddObjective(Handle, (nint) ptr_name, utf8_name.Length, displayName.Handle, (int) renderType);
                }
            }
            
            /// <summary>
            /// The objective is identified only by its name bytes.
            /// </summary>
            public unsafe void RemoveObjective(string name)
            {
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    ScoreboardImportsInterop.Scoreboard.RemoveObjectiveWasmInterop.wasmImportRemoveObjective(Handle, (nint) ptr_name, utf8_name.Length);
                }
            }
            
            public unsafe void SetDisplaySlot(IScoreboardImports.DisplaySlot slot, string objectiveName)
            {
                var utf8_objectiveName = System.Text.Encoding.UTF8.GetBytes(objectiveName);
                fixed (byte* ptr_objectiveName = utf8_objectiveName)
                {
                    // The slot goes first as its code, for example SIDEBAR as 1, followed by the
                    // objective name's pointer and length.
                    ScoreboardImportsInterop.Scoreboard.SetDisplaySlotWasmInterop.wasmImportSetDisplaySlot(Handle, (int) slot, (nint) ptr_objectiveName, utf8_objectiveName.Length);
                }
            }
            
            public unsafe void UpdateScore(string entityName, string objectiveName, int value)
            {
                // Both strings are encoded before either is pinned, and the nested fixed blocks
                // keep both buffers pinned while the host reads them.
                var utf8_entityName = System.Text.Encoding.UTF8.GetBytes(entityName);
                var utf8_objectiveName = System.Text.Encoding.UTF8.GetBytes(objectiveName);
                fixed (byte* ptr_entityName = utf8_entityName)
                {
                    fixed (byte* ptr_objectiveName = utf8_objectiveName)
                    {
                        // Argument order is entity name, then objective name, then the score
                        // value; swapping the two names would address a different entry.
                        ScoreboardImportsInterop.Scoreboard.UpdateScoreWasmInterop.wasmImportUpdateScore(Handle, (nint) ptr_entityName, utf8_entityName.Length, (nint) ptr_objectiveName, utf8_objectiveName.Length, value);
                    }
                }
            }
            
            public unsafe void RemoveScore(string entityName, string objectiveName)
            {
                // Same two-string pinning as UpdateScore, without the value.
                var utf8_entityName = System.Text.Encoding.UTF8.GetBytes(entityName);
                var utf8_objectiveName = System.Text.Encoding.UTF8.GetBytes(objectiveName);
                fixed (byte* ptr_entityName = utf8_entityName)
                {
                    fixed (byte* ptr_objectiveName = utf8_objectiveName)
                    {
                        ScoreboardImportsInterop.Scoreboard.RemoveScoreWasmInterop.wasmImportRemoveScore(Handle, (nint) ptr_entityName, utf8_entityName.Length, (nint) ptr_objectiveName, utf8_objectiveName.Length);
                    }
                }
            }
            
            public unsafe void CreateTeam(string name, IScoreboardImports.TeamSettings settings)
            {
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    // Settings spread into eight arguments in field order: display name handle,
                    // two bools as 1 or 0, three enums as ints, then prefix and suffix handles.
                    ScoreboardImportsInterop.Scoreboard.CreateTeamWasmInterop.wasmImportCreateTeam(Handle, (nint) ptr_name, utf8_name.Length, settings.displayName.Handle, settings.friendlyFire ? 1 : 0, settings.seeFriendlyInvisibles ? 1 : 0, (int) settings.nametagVisibility, (int) settings.collisionRule, (int) settings.color, settings.prefix.Handle, settings.suffix.Handle);
                }
            }
            
            public unsafe void RemoveTeam(string name)
            {
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    ScoreboardImportsInterop.Scoreboard.RemoveTeamWasmInterop.wasmImportRemoveTeam(Handle, (nint) ptr_name, utf8_name.Length);
                }
            }
            
            public unsafe void UpdateTeam(string name, IScoreboardImports.TeamSettings settings)
            {
                var utf8_name = System.Text.Encoding.UTF8.GetBytes(name);
                fixed (byte* ptr_name = utf8_name)
                {
                    // Uses exactly the argument layout of CreateTeam, so the whole settings record
                    // is sent again, not only the fields that changed.
                    ScoreboardImportsInterop.Scoreboard.UpdateTeamWasmInterop.wasmImportUpdateTeam(Handle, (nint) ptr_name, utf8_name.Length, settings.displayName.Handle, settings.friendlyFire ? 1 : 0, settings.seeFriendlyInvisibles ? 1 : 0, (int) settings.nametagVisibility, (int) settings.collisionRule, (int) settings.color, settings.prefix.Handle, settings.suffix.Handle);
                }
            }
            
            public unsafe void AddPlayerToTeam(string teamName, string playerName)
            {
                // Team and player are both identified by name strings rather than Player handles,
                // so no player wrapper is involved.
                var utf8_teamName = System.Text.Encoding.UTF8.GetBytes(teamName);
                var utf8_playerName = System.Text.Encoding.UTF8.GetBytes(playerName);
                fixed (byte* ptr_teamName = utf8_teamName)
                {
                    fixed (byte* ptr_playerName = utf8_playerName)
                    {
                        ScoreboardImportsInterop.Scoreboard.AddPlayerToTeamWasmInterop.wasmImportAddPlayerToTeam(Handle, (nint) ptr_teamName, utf8_teamName.Length, (nint) ptr_playerName, utf8_playerName.Length);
                    }
                }
            }
            
            public unsafe void RemovePlayerFromTeam(string teamName, string playerName)
            {
                var utf8_teamName = System.Text.Encoding.UTF8.GetBytes(teamName);
                var utf8_playerName = System.Text.Encoding.UTF8.GetBytes(playerName);
                fixed (byte* ptr_teamName = utf8_teamName)
                {
                    fixed (byte* ptr_playerName = utf8_playerName)
                    {
                        ScoreboardImportsInterop.Scoreboard.RemovePlayerFromTeamWasmInterop.wasmImportRemovePlayerFromTeam(Handle, (nint) ptr_teamName, utf8_teamName.Length, (nint) ptr_playerName, utf8_playerName.Length);
                    }
                }
            }
        }
        
        /// <summary>
        /// Integer codes sent for a team's collision setting by CreateTeam and UpdateTeam.
        /// </summary>
        public enum CollisionRule : int
        {
            ALWAYS = 0,
            NEVER = 1,
            PUSH_OTHER_TEAMS = 2,
            PUSH_OWN_TEAM = 3,
        }
        
        /// <summary>
        /// Codes 3 through 18 give one team-colour sidebar each, sixteen in all, after the three
        /// general slots 0 to 2.
        /// </summary>
        public enum DisplaySlot : int
        {
            PLAYER_LIST = 0,
            SIDEBAR = 1,
            BELOW_NAME = 2,
            SIDEBAR_TEAM_BLACK = 3,
            SIDEBAR_TEAM_DARK_BLUE = 4,
            SIDEBAR_TEAM_DARK_GREEN = 5,
            SIDEBAR_TEAM_DARK_AQUA = 6,
            SIDEBAR_TEAM_DARK_RED = 7,
            SIDEBAR_TEAM_DARK_PURPLE = 8,
            SIDEBAR_TEAM_GOLD = 9,
            SIDEBAR_TEAM_GRAY = 10,
            SIDEBAR_TEAM_DARK_GRAY = 11,
            SIDEBAR_TEAM_BLUE = 12,
            SIDEBAR_TEAM_GREEN = 13,
            SIDEBAR_TEAM_AQUA = 14,
            SIDEBAR_TEAM_RED = 15,
            SIDEBAR_TEAM_LIGHT_PURPLE = 16,
            SIDEBAR_TEAM_YELLOW = 17,
            SIDEBAR_TEAM_WHITE = 18,
        }
        
        /// <summary>
        /// Integer codes sent for a team's nametag setting.
        /// </summary>
        public enum NametagVisibility : int
        {
            ALWAYS = 0,
            NEVER = 1,
            HIDE_FOR_OTHER_TEAMS = 2,
            HIDE_FOR_OWN_TEAM = 3,
        }
        
        /// <summary>
        /// Codes for how an objective's scores are drawn, sent by AddObjective.
        /// </summary>
        public enum RenderType : int
        {
            INTEGER = 0,
            HEARTS = 1,
        }
    }
}
