namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    /// <summary>
    /// Player members are imported calls answered by the host; a Player wraps a host resource
    /// handle and stays valid only until it is disposed.
    /// </summary>
    public interface IPlayerImports
    {
        public struct PlayerAbilities
        {
            public bool invulnerable;
            public bool flying;
            public bool allowFlying;
            public bool creative;
            public bool allowModifyWorld;
            public float flySpeed;
            public float walkSpeed;
            public PlayerAbilities(bool invulnerable, bool flying, bool allowFlying, bool creative, bool allowModifyWorld, float flySpeed, float walkSpeed) => throw null;
        }
        
        public struct PlayerSkin
        {
            public string value;
            public string signature;
            public PlayerSkin(string value, string signature) => throw null;
        }
        
        /// <summary>
        /// Dispose releases the host-side handle, so every Player obtained from the host should be
        /// disposed once it is no longer needed.
        /// </summary>
        public class Player : System.IDisposable
        {
            
            /// <summary>
            /// THandle carries the raw resource index that the host gave out; it has no meaning
            /// outside the component instance it came from.
            /// </summary>
            public readonly record struct THandle(int Handle);
            
            internal int Handle { get; set; }
            
            public Player(THandle handle)
            {
                Handle = handle.Handle;
            }
            
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[resource-drop]player"), System.Runtime.InteropServices.WasmImportLinkage]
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
            
            public IWorldImports.Entity AsEntity() => throw null;
            
            public string GetId() => throw null;
            
            public unsafe string GetName()
            {
                var retArea = stackalloc InteropString[1];
                PlayerImportsInterop.Player.GetNameWasmInterop.wasmImportGetName(Handle, (nint) retArea);
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public (double, double, double) GetPosition() => throw null;
            
            public float GetYaw() => throw null;
            
            public float GetPitch() => throw null;
            
            public IWorldImports.World GetWorld() => throw null;
            
            public ICommonImports.GameMode GetGamemode() => throw null;
            
            public bool SetGamemode(ICommonImports.GameMode mode) => throw null;
            
            public string GetLocale() => throw null;
            
            public uint GetPing() => throw null;
            
            public IPermissionImports.PermissionLevel GetPermissionLevel() => throw null;
            
            public void SetPermissionLevel(IPermissionImports.PermissionLevel level) => throw null;
            
            public void SetPermission(string node, bool value) => throw null;
            
            public void UnsetPermission(string node) => throw null;
            
            /// <summary>
            /// This call is three-valued: null means the node is not set on this player, which is
            /// different from being set to false. HasPermission gives a single yes or no answer
            /// instead.
            /// </summary>
            public bool? HasPermissionSet(string node) => throw null;
            
            public bool HasPermission(string node) => throw null;
            
            public ITextImports.TextComponent GetDisplayName() => throw null;
            
            public void SetDisplayName(ITextImports.TextComponent displayName) => throw null;
            
            public void SendSystemMessage(ITextImports.TextComponent text, bool overlay) => throw null;
            
            public void SetTabListHeaderFooter(ITextImports.TextComponent header, ITextImports.TextComponent footer) => throw null;
            
            public void SetTabListOrder(int order) => throw null;
            
            public void SetTabListLatency(int latency) => throw null;
            
            public void SetTabListListed(bool listed) => throw null;
            
            public void ShowTitle(ITextImports.TextComponent text) => throw null;
            
            public void ShowSubtitle(ITextImports.TextComponent text) => throw null;
            
            public void ShowActionbar(ITextImports.TextComponent text) => throw null;
            
            public void SendTitleAnimation(int fadeIn, int stay, int fadeOut) => throw null;
            
            /// <summary>
            /// A null yaw or pitch leaves that angle out of the call; the world parameter is passed
            /// along with the position.
            /// </summary>
            public void Teleport((double, double, double) position, float? yaw, float? pitch, IWorldImports.World world) => throw null;
            
            /// <summary>
            /// This does the same job as Teleport but takes the world first. A tuple of (x, y, z)
            /// positions the player within worldRef.
            /// </summary>
            public void TeleportWorld(IWorldImports.World worldRef, (double, double, double) position, float? yaw, float? pitch) => throw null;
            
            public void Kick(ITextImports.TextComponent message) => throw null;
            
            public void Respawn() => throw null;
            
            public void OpenGui(IGuiImports.Gui guiRef) => PlayerImportsInterop.Player.OpenGuiWasmInterop.wasmImportOpenGui(Handle, guiRef.Handle);
            
            public void Ban(ITextImports.TextComponent reason) => throw null;
            
            public void BanIp(ITextImports.TextComponent reason) => throw null;
            
            /// <summary>
            /// The selected slot is a byte, and GetInventoryItem addresses slots with a byte as
            /// well.
            /// </summary>
            public byte GetSelectedSlot() => throw null;
            
            /// <summary>
            /// A null result means the host returned no stack for that hand.
            /// </summary>
            public ICommonImports.ItemStack? GetItemInHand(ICommonImports.Hand hand) => throw null;
            
            public ICommonImports.ItemStack? GetInventoryItem(byte slot) => throw null;
            
            public float GetHealth() => throw null;
            
            public void SetHealth(float health) => throw null;
            
            public float GetMaxHealth() => throw null;
            
            public void SetMaxHealth(float maxHealth) => throw null;
            
            public byte GetFoodLevel() => throw null;
            
            public void SetFoodLevel(byte foodLevel) => throw null;
            
            public float GetSaturation() => throw null;
            
            public void SetSaturation(float saturation) => throw null;
            
            public float GetExhaustion() => throw null;
            
            public void SetExhaustion(float exhaustion) => throw null;
            
            public float GetAbsorption() => throw null;
            
            public void SetAbsorption(float absorption) => throw null;
            
            public int GetExperienceLevel() => throw null;
            
            public float GetExperienceProgress() => throw null;
            
            public int GetExperiencePoints() => throw null;
            
            public void SetExperienceLevel(int level) => throw null;
            
            public void SetExperienceProgress(float progress) => throw null;
            
            public void SetExperiencePoints(int points) => throw null;
            
            public void AddExperienceLevels(int levels) => throw null;
            
            public void AddExperiencePoints(int points) => throw null;
            
            public bool IsFlying() => throw null;
            
            public void SetFlying(bool flying) => throw null;
            
            public IPlayerImports.PlayerAbilities GetAbilities() => throw null;
            
            public void SetAbilities(IPlayerImports.PlayerAbilities abilities) => throw null;
            
            public string GetIp() => throw null;
            
            /// <summary>
            /// A null skin means the host had no skin to report. If a skin is present, its value
            /// and signature travel together.
            /// </summary>
            public IPlayerImports.PlayerSkin? GetSkin() => throw null;
            
            public IPlayerImports.SkinParts GetSkinParts() => throw null;
            
            public void SetSkinParts(IPlayerImports.SkinParts parts) => throw null;
        }
        
        /// <summary>
        /// These are bit flags, one bit per part, so they can be combined. For example, CAPE | HAT
        /// is 1 + 64 = 65. No value is declared for zero or for all parts together.
        /// </summary>
        public enum SkinParts : byte
        {
            CAPE = 1,
            JACKET = 2,
            LEFT_SLEEVE = 4,
            RIGHT_SLEEVE = 8,
            LEFT_PANTS_LEG = 16,
            RIGHT_PANTS_LEG = 32,
            HAT = 64,
        }
    }
}
