namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

public static class ScoreboardImportsInterop
{
    /// <summary>
    /// Represents a scoreboard.
    /// </summary>
    internal static class Scoreboard
    {
        public static class AddObjectiveWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.add-objective"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportAddObjective(int p0, nint p1, int p2, int p3, int p4);

        }
        public static class AddPlayerToTeamWasmInterop
        {
            /// <summary>
            /// This import takes two strings, the team name then the player name, each passed as
            /// its own pointer and length pair. Swapping the two pairs would swap the names
            /// without any type error.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.add-player-to-team"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportAddPlayerToTeam(int p0, nint p1, int p2, nint p3, int p4);

        }
        public static class CreateTeamWasmInterop
        {
            /// <summary>
            /// Takes eleven flat parameters: the handle, one pointer and length, then eight i32
            /// values. That stays under the canonical ABI's limit of 16 flat parameters. Past that
            /// limit, all arguments would go through a single pointer to memory, so adding fields
            /// could change the whole signature shape. Update-team has the same layout.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.create-team"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportCreateTeam(int p0, nint p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10);

        }
        public static class RemoveObjectiveWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.remove-objective"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportRemoveObjective(int p0, nint p1, int p2);

        }
        public static class RemovePlayerFromTeamWasmInterop
        {
            /// <summary>
            /// Has the same core shape as add-player-to-team and remove-score, so these can be
            /// swapped with no compile or link error. Only the entry point string tells them apart.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.remove-player-from-team"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportRemovePlayerFromTeam(int p0, nint p1, int p2, nint p3, int p4);

        }
        public static class RemoveScoreWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.remove-score"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportRemoveScore(int p0, nint p1, int p2, nint p3, int p4);

        }
        public static class RemoveTeamWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.remove-team"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportRemoveTeam(int p0, nint p1, int p2);

        }
        public static class SetDisplaySlotWasmInterop
        {
            /// <summary>
            /// Here an i32 sits between the handle and the text pair, whereas in the other
            /// scoreboard imports the text follows the handle directly.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.set-display-slot"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetDisplaySlot(int p0, int p1, nint p2, int p3);

        }
        public static class UpdateScoreWasmInterop
        {
            /// <summary>
            /// Takes two pointer and length pairs, then one i32 as the final argument after both
            /// texts.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.update-score"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportUpdateScore(int p0, nint p1, int p2, nint p3, int p4, int p5);

        }
        public static class UpdateTeamWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scoreboard@0.1.0", EntryPoint = "[method]scoreboard.update-team"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportUpdateTeam(int p0, nint p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10);

        }
    }
}
