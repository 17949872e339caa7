/*
 * Wraps the host's player interface for a WebAssembly plugin. A Player object holds an integer
 * handle issued by the host, and its instance methods pass that handle, plus flattened arguments,
 * to imports in PlayerImportsInterop, then turn the raw results back into C# values. Scalars come
 * back directly. Strings, tuples, options and records come back through a stack buffer whose
 * address goes to the import; the host fills it and the method decodes it at fixed offsets.
 * Outgoing strings are UTF-8 byte arrays pinned for the length of the call, and Dispose returns
 * the handle to the host once and leaves it at 0.
 */
namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    public interface IPlayerImports
    {
        /// <summary>
        /// Mirrors the host's abilities record. GetAbilities decodes it from a 16-byte buffer, and
        /// SetAbilities sends its fields back as seven separate arguments in declaration order,
        /// with bools as 1 or 0.
        /// </summary>
        public struct PlayerAbilities
        {
            public bool invulnerable;
            public bool flying;
            public bool allowFlying;
            public bool creative;
            public bool allowModifyWorld;
            public float flySpeed;
            public float walkSpeed;
            public PlayerAbilities(bool invulnerable, bool flying, bool allowFlying, bool creative, bool allowModifyWorld, float flySpeed, float walkSpeed)
            {
                this.invulnerable = invulnerable;
                this.flying = flying;
                this.allowFlying = allowFlying;
                this.creative = creative;
                this.allowModifyWorld = allowModifyWorld;
                this.flySpeed = flySpeed;
                this.walkSpeed = walkSpeed;
            }
        }
        
        /// <summary>
        /// Texture value and signature returned by GetSkin; both strings are copied out of host
        /// memory into managed strings.
        /// </summary>
        public struct PlayerSkin
        {
            public string value;
            public string signature;
            public PlayerSkin(string value, string signature)
            {
                this.value = value;
                this.signature = signature;
            }
        }
        
        /// <summary>
        /// Owns one host player handle. Disposing the object releases that handle, and a Handle of
        /// 0 marks an object that has already been released.
        /// </summary>
        public class Player : System.IDisposable
        {
            
            /// <summary>
            /// Typed wrapper for a raw handle, so a bare int does not turn into a Player by
            /// accident; GetAllPlayers and GetPlayerByName build one from the ints the host
            /// returns.
            /// </summary>
            public readonly record struct THandle(int Handle);
            
            /// <summary>
            /// Host-issued resource index, internal so other wrappers can read it when they pass a
            /// player on, as ExecuteCommand does through CommandSender.AsPlayer; it becomes 0 after
            /// Dispose.
            /// </summary>
            internal int Handle { get; set; }
            
            public Player(THandle handle)
            {
                Handle = handle.Handle;
            }
            
            /// <summary>
            /// Releases the host handle. A second call finds Handle already 0 and does nothing.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            
            /// <summary>
            /// Component-model drop import for the player resource: the host removes this handle
            /// from its table, so the same number must not be sent again afterwards.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/player@0.1.0", EntryPoint = "[resource-drop]player"), System.Runtime.InteropServices.WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
            
            protected virtual void Dispose(bool disposing)
            {
                // The zero check and the reset below make release idempotent, so the same handle
                // is never dropped twice.
                if (Handle != 0)
                {
                    WasmImportDropResource(Handle);
                    Handle = 0;
                }
            }
            
            /// <summary>
            /// The returned Entity owns whatever handle the host returns and needs its own Dispose;
            /// disposing it does not touch this Player's Handle.
            /// </summary>
            public IWorldImports.Entity AsEntity()
            {
                return new IWorldImports.Entity(new IWorldImports.Entity.THandle(PlayerImportsInterop.Player.AsEntityWasmInterop.wasmImportAsEntity(Handle)));
            }
            
            public unsafe string GetId()
            {
                // One InteropString slot on the stack, a base pointer and a length, for the host
                // to write where the UTF-8 bytes of the id are and how many there are.
                var retArea = stackalloc InteropString[1];
                PlayerImportsInterop.Player.GetIdWasmInterop.wasmImportGetId(Handle, (nint) retArea);
                // Decodes Length bytes starting at Base as UTF-8 into a new managed string; a
                // Length of 0 gives an empty string.
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public unsafe string GetName()
            {
                var retArea = stackalloc InteropString[1];
                PlayerImportsInterop.Player.GetNameWasmInterop.wasmImportGetName(Handle, (nint) retArea);
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public unsafe (double, double, double) GetPosition()
            {
                // Room for three consecutive doubles that the host writes in x, y, z order; they
                // are returned as a tuple in the same order.
                var retArea = stackalloc double[3];
                PlayerImportsInterop.Player.GetPositionWasmInterop.wasmImportGetPosition(Handle, (nint) retArea);
                return (retArea[0], retArea[1], retArea[2]);
            }
            
            public float GetYaw()
            {
                return PlayerImportsInterop.Player.GetYawWasmInterop.wasmImportGetYaw(Handle);
            }
            
            public float GetPitch()
            {
                return PlayerImportsInterop.Player.GetPitchWasmInterop.wasmImportGetPitch(Handle);
            }
            
            public IWorldImports.World GetWorld()
            {
                return new IWorldImports.World(new IWorldImports.World.THandle(PlayerImportsInterop.Player.GetWorldWasmInterop.wasmImportGetWorld(Handle)));
            }
            
            public ICommonImports.GameMode GetGamemode()
            {
                // The integer from the host becomes the GameMode with the same number; nothing
                // checks that it names a defined member.
                return (ICommonImports.GameMode) PlayerImportsInterop.Player.GetGamemodeWasmInterop.wasmImportGetGamemode(Handle);
            }
            
            public bool SetGamemode(ICommonImports.GameMode mode)
            {
                // The mode goes out as its integer code, and any nonzero result from the host
                // reads as true.
                return PlayerImportsInterop.Player.SetGamemodeWasmInterop.wasmImportSetGamemode(Handle, (int) mode) != 0;
            }
            
            public unsafe string GetLocale()
            {
                var retArea = stackalloc InteropString[1];
                PlayerImportsInterop.Player.GetLocaleWasmInterop.wasmImportGetLocale(Handle, (nint) retArea);
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public uint GetPing()
            {
                // The host's 32-bit result is reinterpreted as unsigned with its bits kept, so -1
                // would read as 4294967295.
                return (uint) PlayerImportsInterop.Player.GetPingWasmInterop.wasmImportGetPing(Handle);
            }
            
            public IPermissionImports.PermissionLevel GetPermissionLevel()
            {
                // The host's integer becomes the PermissionLevel with the same number, unchecked,
                // just as GetGamemode does.
                return (IPermissionImports.PermissionLevel) PlayerImportsInterop.Player.GetPermissionLevelWasmInterop.wasmImportGetPermissionLevel(Handle);
            }
            
            public void SetPermissionLevel(IPermissionImports.PermissionLevel level)
            {
                PlayerImportsInterop.Player.SetPermissionLevelWasmInterop.wasmImportSetPermissionLevel(Handle, (int) level);
            }
            
            public unsafe void SetPermission(string node, bool value)
            {
                var utf8_node = System.Text.Encoding.UTF8.GetBytes(node);
                // Pinning keeps the byte array from moving while the host reads it through the
                // pointer; value travels as 1 or 0.
                fixed (byte* ptr_node = utf8_node)
                {
                    PlayerImportsInterop.Player.SetPermissionWasmInterop.wasmImportSetPermission(Handle, (nint) ptr_node, utf8_node.Length, value ? 1 : 0);
                }
            }
            
            public unsafe void UnsetPermission(string node)
            {
                // Same encoding as SetPermission, minus the value argument.
                var utf8_node = System.Text.Encoding.UTF8.GetBytes(node);
                fixed (byte* ptr_node = utf8_node)
                {
                    PlayerImportsInterop.Player.UnsetPermissionWasmInterop.wasmImportUnsetPermission(Handle, (nint) ptr_node, utf8_node.Length);
                }
            }
            
            public unsafe bool? HasPermissionSet(string node)
            {
                var utf8_node = System.Text.Encoding.UTF8.GetBytes(node);
                // option<bool>: a flag byte, then the value byte.
                var retArea = stackalloc byte[2];
                fixed (byte* ptr_node = utf8_node)
                {
                    PlayerImportsInterop.Player.HasPermissionSetWasmInterop.wasmImportHasPermissionSet(Handle, (nint) ptr_node, utf8_node.Length, (nint) retArea);
                }
                // A flag of 0 gives null whatever the value byte holds. A flag of 1 with value 0
                // gives false, and with value 1 gives true.
                return retArea[0] != 0 ? retArea[1] != 0 : null;
            }
            
            /// <summary>
            /// Unlike HasPermissionSet, this returns a plain bool, with any nonzero host result
            /// read as true.
            /// </summary>
            public unsafe bool HasPermission(string node)
            {
                var utf8_node = System.Text.Encoding.UTF8.GetBytes(node);
                fixed (byte* ptr_node = utf8_node)
                {
                    // Returning from inside the fixed block keeps the node bytes pinned until the
                    // host call has finished.
                    return PlayerImportsInterop.Player.HasPermissionWasmInterop.wasmImportHasPermission(Handle, (nint) ptr_node, utf8_node.Length) != 0;
                }
            }
            
            public ITextImports.TextComponent GetDisplayName()
            {
                // Wraps the handle the host returns in a new TextComponent that the caller then
                // owns and should dispose.
                return new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(PlayerImportsInterop.Player.GetDisplayNameWasmInterop.wasmImportGetDisplayName(Handle)));
            }
            
            public void SetDisplayName(ITextImports.TextComponent displayName)
            {
                // Only the component's handle crosses to the host; this method does not dispose
                // the wrapper.
                PlayerImportsInterop.Player.SetDisplayNameWasmInterop.wasmImportSetDisplayName(Handle, displayName.Handle);
            }
            
            public void SendSystemMessage(ITextImports.TextComponent text, bool overlay)
            {
                // overlay is flattened to 1 or 0 after the text handle.
                PlayerImportsInterop.Player.SendSystemMessageWasmInterop.wasmImportSendSystemMessage(Handle, text.Handle, overlay ? 1 : 0);
            }
            
            public void SetTabListHeaderFooter(ITextImports.TextComponent header, ITextImports.TextComponent footer)
            {
                // Header and footer go as two handles in that order; a disposed component would
                // send handle 0.
                PlayerImportsInterop.Player.SetTabListHeaderFooterWasmInterop.wasmImportSetTabListHeaderFooter(Handle, header.Handle, footer.Handle);
            }
            
            public void SetTabListOrder(int order)
            {
                PlayerImportsInterop.Player.SetTabListOrderWasmInterop.wasmImportSetTabListOrder(Handle, order);
            }
            
            public void SetTabListLatency(int latency)
            {
                PlayerImportsInterop.Player.SetTabListLatencyWasmInterop.wasmImportSetTabListLatency(Handle, latency);
            }
            
            public void SetTabListListed(bool listed)
            {
                // listed travels as 1 or 0; order and latency in the neighbouring setters go
                // through unchanged as ints.
                PlayerImportsInterop.Player.SetTabListListedWasmInterop.wasmImportSetTabListListed(Handle, listed ? 1 : 0);
            }
            
            public void ShowTitle(ITextImports.TextComponent text)
            {
                PlayerImportsInterop.Player.ShowTitleWasmInterop.wasmImportShowTitle(Handle, text.Handle);
            }
            
            public void ShowSubtitle(ITextImports.TextComponent text)
            {
                PlayerImportsInterop.Player.ShowSubtitleWasmInterop.wasmImportShowSubtitle(Handle, text.Handle);
            }
            
            public void ShowActionbar(ITextImports.TextComponent text)
            {
                PlayerImportsInterop.Player.ShowActionbarWasmInterop.wasmImportShowActionbar(Handle, text.Handle);
            }
            
            public void SendTitleAnimation(int fadeIn, int stay, int fadeOut)
            {
                // The three durations are passed as given, in fadeIn, stay, fadeOut order, with no
                // conversion here.
                PlayerImportsInterop.Player.SendTitleAnimationWasmInterop.wasmImportSendTitleAnimation(Handle, fadeIn, stay, fadeOut);
            }
            
            public void Teleport((double, double, double) position, float? yaw, float? pitch, IWorldImports.World world)
            {
                // Each optional angle flattens to a presence flag followed by a value: a null yaw
                // sends 0 then 0.0, and a yaw of 90f sends 1 then 90.
                PlayerImportsInterop.Player.TeleportWasmInterop.wasmImportTeleport(Handle, position.Item1, position.Item2, position.Item3, yaw.HasValue ? 1 : 0, yaw ?? 0, pitch.HasValue ? 1 : 0, pitch ?? 0, world.Handle);
            }
            
            public void TeleportWorld(IWorldImports.World worldRef, (double, double, double) position, float? yaw, float? pitch)
            {
                // Same flag-and-value flattening as Teleport, but here the world handle comes
                // right after this player's handle instead of last.
                PlayerImportsInterop.Player.TeleportWorldWasmInterop.wasmImportTeleportWorld(Handle, worldRef.Handle, position.Item1, position.Item2, position.Item3, yaw.HasValue ? 1 : 0, yaw ?? 0, pitch.HasValue ? 1 : 0, pitch ?? 0);
            }
            
            public void Kick(ITextImports.TextComponent message)
            {
                PlayerImportsInterop.Player.KickWasmInterop.wasmImportKick(Handle, message.Handle);
            }
            
            public void Respawn()
            {
                PlayerImportsInterop.Player.RespawnWasmInterop.wasmImportRespawn(Handle);
            }
            
            /// <summary>
            /// Passes this player's handle and the gui's handle; the gui wrapper is not disposed
            /// here.
            /// </summary>
            public void OpenGui(IGuiImports.Gui guiRef) => PlayerImportsInterop.Player.OpenGuiWasmInterop.wasmImportOpenGui(Handle, guiRef.Handle);
            
            public void Ban(ITextImports.TextComponent reason)
            {
                // The reason crosses as a present option: its flag, then the handle.
                PlayerImportsInterop.Player.BanWasmInterop.wasmImportBan(Handle, 1, reason.Handle);
            }
            
            public void BanIp(ITextImports.TextComponent reason)
            {
                // Same present-option encoding as Ban: flag 1, then the reason handle.
                PlayerImportsInterop.Player.BanIpWasmInterop.wasmImportBanIp(Handle, 1, reason.Handle);
            }
            
            public byte GetSelectedSlot()
            {
                // Narrowed to a byte, so only the low eight bits of the host's int survive; a slot
                // of 8 stays 8.
                return (byte) PlayerImportsInterop.Player.GetSelectedSlotWasmInterop.wasmImportGetSelectedSlot(Handle);
            }
            
            public unsafe ICommonImports.ItemStack? GetItemInHand(ICommonImports.Hand hand)
            {
                // The return struct lives in this frame, and its address goes to the host to fill;
                // hand travels as its enum integer.
                var retArea = default(GuiImportsInterop.Gui.GetItemWasmInterop.ReturnArea);
                PlayerImportsInterop.Player.GetItemInHandWasmInterop.wasmImportGetItemInHand(Handle, (int) hand, (nint) (&retArea));
                return LiftItemStack(&retArea);
            }
            
            public unsafe ICommonImports.ItemStack? GetInventoryItem(byte slot)
            {
                var retArea = default(GuiImportsInterop.Gui.GetItemWasmInterop.ReturnArea);
                // The slot byte goes to the host unchanged, and the result is decoded the same way
                // as in GetItemInHand.
                PlayerImportsInterop.Player.GetInventoryItemWasmInterop.wasmImportGetInventoryItem(Handle, slot, (nint) (&retArea));
                return LiftItemStack(&retArea);
            }
            
            /// <summary>
            /// option&lt;item-stack&gt;, laid out as a gui slot's item.
            /// </summary>
            private static unsafe ICommonImports.ItemStack? LiftItemStack(GuiImportsInterop.Gui.GetItemWasmInterop.ReturnArea* ret)
            {
                // An IsSome of 0 means no item and yields null, and the key and count fields are
                // not read at all.
                if (ret->IsSome == 0) return null;
                // Builds the ItemStack from the registry key decoded as UTF-8 and from the count
                // exactly as the host wrote it.
                return new ICommonImports.ItemStack(System.Text.Encoding.UTF8.GetString((byte*) ret->RegistryKey.Base, ret->RegistryKey.Length), ret->Count);
            }
            
            public float GetHealth()
            {
                return PlayerImportsInterop.Player.GetHealthWasmInterop.wasmImportGetHealth(Handle);
            }
            
            public void SetHealth(float health)
            {
                PlayerImportsInterop.Player.SetHealthWasmInterop.wasmImportSetHealth(Handle, health);
            }
            
            public float GetMaxHealth()
            {
                return PlayerImportsInterop.Player.GetMaxHealthWasmInterop.wasmImportGetMaxHealth(Handle);
            }
            
            public void SetMaxHealth(float maxHealth)
            {
                PlayerImportsInterop.Player.SetMaxHealthWasmInterop.wasmImportSetMaxHealth(Handle, maxHealth);
            }
            
            public byte GetFoodLevel()
            {
                // Narrowed to a byte like GetSelectedSlot, keeping only the low eight bits of the
                // host value.
                return (byte) PlayerImportsInterop.Player.GetFoodLevelWasmInterop.wasmImportGetFoodLevel(Handle);
            }
            
            public void SetFoodLevel(byte foodLevel)
            {
                PlayerImportsInterop.Player.SetFoodLevelWasmInterop.wasmImportSetFoodLevel(Handle, foodLevel);
            }
            
            public float GetSaturation()
            {
                return PlayerImportsInterop.Player.GetSaturationWasmInterop.wasmImportGetSaturation(Handle);
            }
            
            public void SetSaturation(float saturation)
            {
                PlayerImportsInterop.Player.SetSaturationWasmInterop.wasmImportSetSaturation(Handle, saturation);
            }
            
            public float GetExhaustion()
            {
                return PlayerImportsInterop.Player.GetExhaustionWasmInterop.wasmImportGetExhaustion(Handle);
            }
            
            public void SetExhaustion(float exhaustion)
            {
                PlayerImportsInterop.Player.SetExhaustionWasmInterop.wasmImportSetExhaustion(Handle, exhaustion);
            }
            
            public float GetAbsorption()
            {
                return PlayerImportsInterop.Player.GetAbsorptionWasmInterop.wasmImportGetAbsorption(Handle);
            }
            
            public void SetAbsorption(float absorption)
            {
                PlayerImportsInterop.Player.SetAbsorptionWasmInterop.wasmImportSetAbsorption(Handle, absorption);
            }
            
            public int GetExperienceLevel()
            {
                return PlayerImportsInterop.Player.GetExperienceLevelWasmInterop.wasmImportGetExperienceLevel(Handle);
            }
            
            public float GetExperienceProgress()
            {
                return PlayerImportsInterop.Player.GetExperienceProgressWasmInterop.wasmImportGetExperienceProgress(Handle);
            }
            
            public int GetExperiencePoints()
            {
                return PlayerImportsInterop.Player.GetExperiencePointsWasmInterop.wasmImportGetExperiencePoints(Handle);
            }
            
            public void SetExperienceLevel(int level)
            {
                PlayerImportsInterop.Player.SetExperienceLevelWasmInterop.wasmImportSetExperienceLevel(Handle, level);
            }
            
            public void SetExperienceProgress(float progress)
            {
                PlayerImportsInterop.Player.SetExperienceProgressWasmInterop.wasmImportSetExperienceProgress(Handle, progress);
            }
            
            public void SetExperiencePoints(int points)
            {
                PlayerImportsInterop.Player.SetExperiencePointsWasmInterop.wasmImportSetExperiencePoints(Handle, points);
            }
            
            public void AddExperienceLevels(int levels)
            {
                // The level delta is passed unchanged; the host applies it, so the sign is not
                // checked here.
                PlayerImportsInterop.Player.AddExperienceLevelsWasmInterop.wasmImportAddExperienceLevels(Handle, levels);
            }
            
            public void AddExperiencePoints(int points)
            {
                PlayerImportsInterop.Player.AddExperiencePointsWasmInterop.wasmImportAddExperiencePoints(Handle, points);
            }
            
            public bool IsFlying()
            {
                // Any nonzero host result counts as flying.
                return PlayerImportsInterop.Player.IsFlyingWasmInterop.wasmImportIsFlying(Handle) != 0;
            }
            
            public void SetFlying(bool flying)
            {
                PlayerImportsInterop.Player.SetFlyingWasmInterop.wasmImportSetFlying(Handle, flying ? 1 : 0);
            }
            
            public unsafe IPlayerImports.PlayerAbilities GetAbilities()
            {
                // Five bool bytes, then the two floats at 4-byte alignment.
                var retArea = stackalloc byte[16];
                PlayerImportsInterop.Player.GetAbilitiesWasmInterop.wasmImportGetAbilities(Handle, (nint) retArea);
                // Bytes 0 to 4 hold the five bools in declaration order and bytes 5 to 7 are
                // padding. The two floats are read by reinterpreting the bytes at offsets 8 and
                // 12.
                return new IPlayerImports.PlayerAbilities(retArea[0] != 0, retArea[1] != 0, retArea[2] != 0, retArea[3] != 0, retArea[4] != 0, *(float*) (retArea + 8), *(float*) (retArea + 12));
            }
            
            public void SetAbilities(IPlayerImports.PlayerAbilities abilities)
            {
                // The fields go out in the same order GetAbilities decodes them, so a record read
                // and written back unchanged stays the same.
                PlayerImportsInterop.Player.SetAbilitiesWasmInterop.wasmImportSetAbilities(Handle, abilities.invulnerable ? 1 : 0, abilities.flying ? 1 : 0, abilities.allowFlying ? 1 : 0, abilities.creative ? 1 : 0, abilities.allowModifyWorld ? 1 : 0, abilities.flySpeed, abilities.walkSpeed);
            }
            
            public unsafe string GetIp()
            {
                var retArea = stackalloc InteropString[1];
                PlayerImportsInterop.Player.GetIpWasmInterop.wasmImportGetIp(Handle, (nint) retArea);
                // Decoded from the InteropString the host filled, like GetId.
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public unsafe IPlayerImports.PlayerSkin? GetSkin()
            {
                // option<player-skin>: a flag byte, then value and signature at pointer alignment.
                var retArea = stackalloc nint[5];
                PlayerImportsInterop.Player.GetSkinWasmInterop.wasmImportGetSkin(Handle, (nint) retArea);
                // A flag byte of 0 means no skin, and the two strings after it are left unread.
                if (*(byte*) retArea == 0) return null;
                // Skips one pointer-sized slot to reach the first string. With 4-byte pointers,
                // value sits at offset 4 and signature at offset 12, which together fill the
                // 20-byte buffer.
                var skin = (InteropString*) ((byte*) retArea + sizeof(nint));
                return new IPlayerImports.PlayerSkin(System.Text.Encoding.UTF8.GetString((byte*) skin[0].Base, skin[0].Length), System.Text.Encoding.UTF8.GetString((byte*) skin[1].Base, skin[1].Length));
            }
            
            public IPlayerImports.SkinParts GetSkinParts()
            {
                // The host int is narrowed to the byte-backed flags enum with the combined bits
                // kept, so 65 reads as CAPE together with HAT.
                return (IPlayerImports.SkinParts) PlayerImportsInterop.Player.GetSkinPartsWasmInterop.wasmImportGetSkinParts(Handle);
            }
            
            public void SetSkinParts(IPlayerImports.SkinParts parts)
            {
                // The flags widen to int for the call; a value of 3 sends CAPE and JACKET
                // together.
                PlayerImportsInterop.Player.SetSkinPartsWasmInterop.wasmImportSetSkinParts(Handle, (int) parts);
            }
        }
        
        /// <summary>
        /// Bit flags, one per skin layer, combined with bitwise OR; the seven members together make
        /// 127.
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
