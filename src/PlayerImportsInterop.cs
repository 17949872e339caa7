namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

/// <summary>
/// The outer class is only a static container: nothing here is instantiated, and the externs are
/// reached through their nested class names.
/// </summary>
public static class PlayerImportsInterop
{
    /// <summary>
    /// Represents a player.
    /// </summary>
    internal static class Player
    {
        public static class AddExperienceLevelsWasmInterop
        {
            /// <summary>
            /// The entry point string must match the host's function name exactly, including the
            /// "[method]" prefix and kebab-case name. .NET emits it as the import field, with the
            /// DllImport library name as the module. A mismatch shows up when the module is
            /// instantiated, not at compile time. Here p1 is the one i32 argument after the handle.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.add-experience-levels"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportAddExperienceLevels(int p0, int p1);

        }
        public static class AddExperiencePointsWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.add-experience-points"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportAddExperiencePoints(int p0, int p1);

        }
        public static class AsEntityWasmInterop
        {
            /// <summary>
            /// Whatever the declared result type is, it fits one core i32, so it is returned
            /// directly and no return area is passed.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.as-entity"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportAsEntity(int p0);

        }
        public static class BanIpWasmInterop
        {
            /// <summary>
            /// Takes the handle and two more i32 values. Ban has the identical core signature, so
            /// swapping the two entry points or their arguments would still compile and link and
            /// would only misbehave at run time.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.ban-ip"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportBanIp(int p0, int p1, int p2);

        }
        public static class BanWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.ban"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportBan(int p0, int p1, int p2);

        }
        public static class GetAbilitiesWasmInterop
        {
            /// <summary>
            /// Returns nothing directly: the host writes the result into guest linear memory at p1.
            /// The canonical ABI allows at most one flat result value, so any larger result takes
            /// this form. The caller must pass memory sized and aligned for the whole result and
            /// read the fields only after the call returns.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-abilities"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetAbilities(int p0, nint p1);

        }
        public static class GetAbsorptionWasmInterop
        {
            /// <summary>
            /// A plain f32 result returns directly as one core value with no memory involved. The
            /// same holds for get-health, get-max-health, get-saturation, get-exhaustion,
            /// get-experience-progress, get-pitch and get-yaw.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-absorption"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetAbsorption(int p0);

        }
        public static class GetDisplayNameWasmInterop
        {
            /// <summary>
            /// Unlike get-name, which fills a return area, this returns one i32. That is not a
            /// flattened pointer and length pair, so it cannot be read as text laid out in memory.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-display-name"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetDisplayName(int p0);

        }
        public static class GetExhaustionWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-exhaustion"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetExhaustion(int p0);

        }
        public static class GetExperienceLevelWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-experience-level"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetExperienceLevel(int p0);

        }
        public static class GetExperiencePointsWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-experience-points"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetExperiencePoints(int p0);

        }
        public static class GetExperienceProgressWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-experience-progress"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetExperienceProgress(int p0);

        }
        public static class GetFoodLevelWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-food-level"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetFoodLevel(int p0);

        }
        public static class GetGamemodeWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-gamemode"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetGamemode(int p0);

        }
        public static class GetHealthWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-health"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetHealth(int p0);

        }
        public static class GetIdWasmInterop
        {
            /// <summary>
            /// The result needs more than one core value, so the host writes it to the return area
            /// at p1. The buffer must be read before it is reused for another import call, or the
            /// second call overwrites the first result.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-id"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetId(int p0, nint p1);

        }
        public static class GetInventoryItemWasmInterop
        {
            /// <summary>
            /// The canonical ABI appends the return-area pointer after all arguments, so the order
            /// is handle, one i32 argument, then the pointer. Adding an argument would shift the
            /// pointer's position. Get-item-in-hand has the same core shape.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-inventory-item"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetInventoryItem(int p0, int p1, nint p2);

        }
        public static class GetIpWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-ip"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetIp(int p0, nint p1);

        }
        public static class GetItemInHandWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-item-in-hand"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetItemInHand(int p0, int p1, nint p2);

        }
        public static class GetLocaleWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-locale"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetLocale(int p0, nint p1);

        }
        public static class GetMaxHealthWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-max-health"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetMaxHealth(int p0);

        }
        public static class GetNameWasmInterop
        {
            /// <summary>
            /// If a result written to a return area holds text, the host stores a pointer and
            /// length there. The bytes live in guest memory allocated through the guest's own
            /// allocation export, so the guest owns that memory afterwards. Only the written length
            /// is valid to read.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-name"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetName(int p0, nint p1);

        }
        public static class GetPermissionLevelWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-permission-level"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetPermissionLevel(int p0);

        }
        public static class GetPingWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-ping"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetPing(int p0);

        }
        public static class GetPitchWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-pitch"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetPitch(int p0);

        }
        public static class GetPositionWasmInterop
        {
            /// <summary>
            /// A multi-field result cannot come back as several core return values, because the
            /// canonical ABI permits one at most. It is therefore written through the return area
            /// at p1.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-position"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetPosition(int p0, nint p1);

        }
        public static class GetSaturationWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-saturation"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetSaturation(int p0);

        }
        public static class GetSelectedSlotWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-selected-slot"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetSelectedSlot(int p0);

        }
        public static class GetSkinPartsWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-skin-parts"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetSkinParts(int p0);

        }
        public static class GetSkinWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-skin"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportGetSkin(int p0, nint p1);

        }
        public static class GetWorldWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-world"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportGetWorld(int p0);

        }
        public static class GetYawWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.get-yaw"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern float wasmImportGetYaw(int p0);

        }
        public static class HasPermissionSetWasmInterop
        {
            /// <summary>
            /// The order is handle, then a pointer and length for a text argument, then the
            /// return-area pointer. On wasm32, nint and int both lower to i32, so mixing up the
            /// pointer, length and return-area slots still compiles and links and fails only at run
            /// time.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.has-permission-set"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportHasPermissionSet(int p0, nint p1, int p2, nint p3);

        }
        public static class HasPermissionWasmInterop
        {
            /// <summary>
            /// Takes the same handle, pointer and length as has-permission-set, but here the result
            /// fits one i32 and is returned directly, so no return area is passed. The text memory
            /// has to stay valid only for the duration of the call.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.has-permission"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportHasPermission(int p0, nint p1, int p2);

        }
        public static class IsFlyingWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.is-flying"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportIsFlying(int p0);

        }
        public static class KickWasmInterop
        {
            /// <summary>
            /// Takes a single i32 after the handle rather than a pointer and length pair, so
            /// whatever it carries is not laid out in linear memory for this call. Show-title,
            /// show-subtitle, show-actionbar, set-display-name and open-gui share this same two-i32
            /// shape.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.kick"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportKick(int p0, int p1);

        }
        public static class OpenGuiWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.open-gui"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportOpenGui(int p0, int p1);

        }
        public static class RespawnWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.respawn"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportRespawn(int p0);

        }
        public static class SendSystemMessageWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.send-system-message"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSendSystemMessage(int p0, int p1, int p2);

        }
        public static class SendTitleAnimationWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.send-title-animation"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSendTitleAnimation(int p0, int p1, int p2, int p3);

        }
        public static class SetAbilitiesWasmInterop
        {
            /// <summary>
            /// Arguments are flattened into consecutive core parameters in declaration order. The
            /// five i32 values and two f32 values after the handle must therefore be supplied in
            /// exactly that order. The floats are distinct types, but the five ints are
            /// interchangeable to the compiler.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-abilities"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetAbilities(int p0, int p1, int p2, int p3, int p4, int p5, float p6, float p7);

        }
        public static class SetAbsorptionWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-absorption"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetAbsorption(int p0, float p1);

        }
        public static class SetDisplayNameWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-display-name"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetDisplayName(int p0, int p1);

        }
        public static class SetExhaustionWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-exhaustion"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetExhaustion(int p0, float p1);

        }
        public static class SetExperienceLevelWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-experience-level"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetExperienceLevel(int p0, int p1);

        }
        public static class SetExperiencePointsWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-experience-points"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetExperiencePoints(int p0, int p1);

        }
        public static class SetExperienceProgressWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-experience-progress"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetExperienceProgress(int p0, float p1);

        }
        public static class SetFlyingWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-flying"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetFlying(int p0, int p1);

        }
        public static class SetFoodLevelWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-food-level"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetFoodLevel(int p0, int p1);

        }
        public static class SetGamemodeWasmInterop
        {
            /// <summary>
            /// Every other setter here returns void, but this one returns an i32, so the host
            /// reports a value back from the change and the caller should read it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-gamemode"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern int wasmImportSetGamemode(int p0, int p1);

        }
        public static class SetHealthWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-health"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetHealth(int p0, float p1);

        }
        public static class SetMaxHealthWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-max-health"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetMaxHealth(int p0, float p1);

        }
        public static class SetPermissionLevelWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-permission-level"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetPermissionLevel(int p0, int p1);

        }
        public static class SetPermissionWasmInterop
        {
            /// <summary>
            /// Takes the handle, then a pointer and length for a text argument, then one more i32
            /// value. Unset-permission has the same shape without the trailing i32.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-permission"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetPermission(int p0, nint p1, int p2, int p3);

        }
        public static class SetSaturationWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-saturation"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetSaturation(int p0, float p1);

        }
        public static class SetSkinPartsWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-skin-parts"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetSkinParts(int p0, int p1);

        }
        public static class SetTabListHeaderFooterWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-tab-list-header-footer"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetTabListHeaderFooter(int p0, int p1, int p2);

        }
        public static class SetTabListLatencyWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-tab-list-latency"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetTabListLatency(int p0, int p1);

        }
        public static class SetTabListListedWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-tab-list-listed"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetTabListListed(int p0, int p1);

        }
        public static class SetTabListOrderWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.set-tab-list-order"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportSetTabListOrder(int p0, int p1);

        }
        public static class ShowActionbarWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.show-actionbar"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportShowActionbar(int p0, int p1);

        }
        public static class ShowSubtitleWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.show-subtitle"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportShowSubtitle(int p0, int p1);

        }
        public static class ShowTitleWasmInterop
        {
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.show-title"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportShowTitle(int p0, int p1);

        }
        public static class TeleportWasmInterop
        {
            /// <summary>
            /// After the handle come three f64 values, then alternating i32 and f32 slots, ending
            /// with an i32. All nine parameters stay under the canonical ABI's limit of 16 flat
            /// parameters, so they pass directly rather than through memory. Swapping two i32 slots
            /// would still link.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.teleport"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportTeleport(int p0, double p1, double p2, double p3, int p4, float p5, int p6, float p7, int p8);

        }
        public static class TeleportWorldWasmInterop
        {
            /// <summary>
            /// Like teleport, but an extra i32 sits right after the player handle, before the three
            /// f64 values, and teleport's trailing i32 is absent. The two signatures therefore do
            /// not line up position by position.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.teleport-world"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportTeleportWorld(int p0, int p1, double p2, double p3, double p4, int p5, float p6, int p7, float p8);

        }
        public static class UnsetPermissionWasmInterop
        {
            /// <summary>
            /// Takes the handle and a pointer and length pair, with no result; the text memory must
            /// stay valid until the call returns.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[method]player.unset-permission"), System.Runtime.InteropServices.WasmImportLinkage]
            public static extern void wasmImportUnsetPermission(int p0, nint p1, int p2);

        }
    }
}
