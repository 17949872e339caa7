/*
 * Defines the event payloads a plugin exchanges with the host, and the code that moves them across
 * the boundary. Event is a tagged union: a factory picks the byte tag and boxes the payload
 * struct, and As* getters check the tag before reading it back. EventInterop turns an Event into a
 * raw block and back. Byte 0 holds the tag and the payload starts at offset 8. Walk visits the
 * tag's fields in a fixed order while a Cursor reads, writes, frees or only measures each one. A
 * block must hold at least Size bytes, and FreeEvent belongs after LowerEvent on the same block;
 * EventType and EventPriority cross as plain ints.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{

    /// <summary>
    /// Holds only nested types: the payload structs, their enums, the Event union and the classes
    /// that lift and lower them.
    /// </summary>
    public interface IEventImports
    {

        /// <summary>
        /// Payload for Tags.PlayerJoinEvent. Walk moves player and joinMessage as host handles and
        /// cancelled as one byte, in that order. The data crosses only through that walk, so a new
        /// field also needs a matching Cursor call there.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerJoinEventData
        {
            public IPlayerImports.Player player;
            public ITextImports.TextComponent joinMessage;
            /// <summary>
            /// Lifted as true for any nonzero byte and lowered as exactly 1 or 0.
            /// </summary>
            public bool cancelled;

            public PlayerJoinEventData(IPlayerImports.Player player, ITextImports.TextComponent joinMessage, bool cancelled)
            {
                this.player = player;
                this.joinMessage = joinMessage;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Same shape and walk as the join payload, with leaveMessage in the text slot; a lifted
        /// leaveMessage is a new TextComponent wrapping the handle read from the block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerLeaveEventData
        {
            public IPlayerImports.Player player;
            public ITextImports.TextComponent leaveMessage;
            public bool cancelled;

            public PlayerLeaveEventData(IPlayerImports.Player player, ITextImports.TextComponent leaveMessage, bool cancelled)
            {
                this.player = player;
                this.leaveMessage = leaveMessage;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Laid out like the join payload; kickMessage takes the text slot.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerLoginEventData
        {
            public IPlayerImports.Player player;
            public ITextImports.TextComponent kickMessage;
            public bool cancelled;

            public PlayerLoginEventData(IPlayerImports.Player player, ITextImports.TextComponent kickMessage, bool cancelled)
            {
                this.player = player;
                this.kickMessage = kickMessage;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Payload for Tags.PlayerChatEvent. message crosses as UTF-8 bytes and recipients as an
        /// array of player handles; lowering allocates unmanaged memory for each, which FreeEvent
        /// releases.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerChatEventData
        {
            public IPlayerImports.Player player;
            public string message;
            /// <summary>
            /// Lifting builds a fresh list of new Player wrappers; lowering needs a non-null list
            /// whose players are all non-null, since each one's Handle is read.
            /// </summary>
            public List<IPlayerImports.Player> recipients;
            public bool cancelled;

            public PlayerChatEventData(IPlayerImports.Player player, string message, List<IPlayerImports.Player> recipients, bool cancelled)
            {
                this.player = player;
                this.message = message;
                this.recipients = recipients;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Player handle, then the command as a UTF-8 string slot, then the cancel byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerCommandSendEventData
        {
            public IPlayerImports.Player player;
            public string command;
            public bool cancelled;

            public PlayerCommandSendEventData(IPlayerImports.Player player, string command, bool cancelled)
            {
                this.player = player;
                this.command = command;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// permissionResult sits where other payloads put cancelled: a single byte, last in the
        /// payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerPermissionCheckEventData
        {
            public IPlayerImports.Player player;
            public string permission;
            public bool permissionResult;

            public PlayerPermissionCheckEventData(IPlayerImports.Player player, string permission, bool permissionResult)
            {
                this.player = player;
                this.permission = permission;
                this.permissionResult = permissionResult;
            }
        }


        /// <summary>
        /// Payload for Tags.PlayerMoveEvent. Each position is three doubles, each placed at the
        /// next multiple of 8 by Cursor.Value, so any gap after the player handle is padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerMoveEventData
        {
            public IPlayerImports.Player player;
            public (double, double, double) fromPosition;
            public (double, double, double) toPosition;
            public bool cancelled;

            public PlayerMoveEventData(IPlayerImports.Player player, (double, double, double) fromPosition, (double, double, double) toPosition, bool cancelled)
            {
                this.player = player;
                this.fromPosition = fromPosition;
                this.toPosition = toPosition;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Same fields and the same layout as the move payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerTeleportEventData
        {
            public IPlayerImports.Player player;
            public (double, double, double) fromPosition;
            public (double, double, double) toPosition;
            public bool cancelled;

            public PlayerTeleportEventData(IPlayerImports.Player player, (double, double, double) fromPosition, (double, double, double) toPosition, bool cancelled)
            {
                this.player = player;
                this.fromPosition = fromPosition;
                this.toPosition = toPosition;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Payload for Tags.PlayerChangeWorldEvent: two world handles after the player, then a
        /// double triple, then yaw and pitch as 4-byte floats and a cancel byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerChangeWorldEventData
        {
            public IPlayerImports.Player player;
            public IWorldImports.World previousWorld;
            public IWorldImports.World newWorld;
            public (double, double, double) position;
            public float yaw;
            public float pitch;
            public bool cancelled;

            public PlayerChangeWorldEventData(IPlayerImports.Player player, IWorldImports.World previousWorld, IWorldImports.World newWorld, (double, double, double) position, float yaw, float pitch, bool cancelled)
            {
                this.player = player;
                this.previousWorld = previousWorld;
                this.newWorld = newWorld;
                this.position = position;
                this.yaw = yaw;
                this.pitch = pitch;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Carries no cancel flag; amount is a 4-byte int aligned to 4 after the player handle.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerExpChangeEventData
        {
            public IPlayerImports.Player player;
            public int amount;

            public PlayerExpChangeEventData(IPlayerImports.Player player, int amount)
            {
                this.player = player;
                this.amount = amount;
            }
        }


        /// <summary>
        /// Both slots cross as single bytes with no alignment padding, back to back before the
        /// cancel byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerItemHeldEventData
        {
            public IPlayerImports.Player player;
            public byte previousSlot;
            public byte newSlot;
            public bool cancelled;

            public PlayerItemHeldEventData(IPlayerImports.Player player, byte previousSlot, byte newSlot, bool cancelled)
            {
                this.player = player;
                this.previousSlot = previousSlot;
                this.newSlot = newSlot;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// mainHand crosses as one byte holding the enum's numeric value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerChangedMainHandEventData
        {
            public IPlayerImports.Player player;
            public ICommonImports.Hand mainHand;

            public PlayerChangedMainHandEventData(IPlayerImports.Player player, ICommonImports.Hand mainHand)
            {
                this.player = player;
                this.mainHand = mainHand;
            }
        }


        /// <summary>
        /// Both game modes cross as one byte each through Cursor.EnumCase, followed by the cancel
        /// byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerGamemodeChangeEventData
        {
            public IPlayerImports.Player player;
            public ICommonImports.GameMode previousGamemode;
            public ICommonImports.GameMode newGamemode;
            public bool cancelled;

            public PlayerGamemodeChangeEventData(IPlayerImports.Player player, ICommonImports.GameMode previousGamemode, ICommonImports.GameMode newGamemode, bool cancelled)
            {
                this.player = player;
                this.previousGamemode = previousGamemode;
                this.newGamemode = newGamemode;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// data is copied in both directions. Lifting makes a new managed array, and lowering makes
        /// an unmanaged copy that FreeEvent releases.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerCustomPayloadEventData
        {
            public IPlayerImports.Player player;
            public string channel;
            public byte[] data;

            public PlayerCustomPayloadEventData(IPlayerImports.Player player, string channel, byte[] data)
            {
                this.player = player;
                this.channel = channel;
                this.data = data;
            }
        }


        /// <summary>
        /// Payload for Tags.PlayerFishEvent. Each nullable string crosses as an option: a flag byte
        /// at pointer alignment, then the string slot, whose room is kept even when the flag is 0.
        /// state and hand follow as one byte each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerFishEventData
        {
            public IPlayerImports.Player player;
            public string? caughtUuid;
            public string? caughtType;
            public string? hookUuid;
            public PlayerFishState state;
            public ICommonImports.Hand hand;
            public int expToDrop;
            public bool cancelled;

            public PlayerFishEventData(IPlayerImports.Player player, string? caughtUuid, string? caughtType, string? hookUuid, PlayerFishState state, ICommonImports.Hand hand, int expToDrop, bool cancelled)
            {
                this.player = player;
                this.caughtUuid = caughtUuid;
                this.caughtType = caughtType;
                this.hookUuid = hookUuid;
                this.state = state;
                this.hand = hand;
                this.expToDrop = expToDrop;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// eggUuid and hatchingType must not be null when lowering, since Cursor.String encodes
        /// them with UTF8.GetBytes; numHatches is a single byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerEggThrowEventData
        {
            public IPlayerImports.Player player;
            public string eggUuid;
            public bool hatching;
            public byte numHatches;
            public string hatchingType;
            public bool cancelled;

            public PlayerEggThrowEventData(IPlayerImports.Player player, string eggUuid, bool hatching, byte numHatches, string hatchingType, bool cancelled)
            {
                this.player = player;
                this.eggUuid = eggUuid;
                this.hatching = hatching;
                this.numHatches = numHatches;
                this.hatchingType = hatchingType;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Payload for Tags.PlayerInteractEvent. clickedPos is an option aligned to 4: a flag byte,
        /// then three ints whose 12 bytes stay reserved when it is absent.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerInteractEventData
        {
            public IPlayerImports.Player player;
            public InteractAction action;
            public (int, int, int)? clickedPos;
            public string block;
            public bool cancelled;

            public PlayerInteractEventData(IPlayerImports.Player player, InteractAction action, (int, int, int)? clickedPos, string block, bool cancelled)
            {
                this.player = player;
                this.action = action;
                this.clickedPos = clickedPos;
                this.block = block;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Two consecutive bytes follow the player handle: the new state, then the cancel flag.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerToggleSneakEventData
        {
            public IPlayerImports.Player player;
            public bool isSneaking;
            public bool cancelled;

            public PlayerToggleSneakEventData(IPlayerImports.Player player, bool isSneaking, bool cancelled)
            {
                this.player = player;
                this.isSneaking = isSneaking;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Same two-byte tail as the sneak payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerToggleFlightEventData
        {
            public IPlayerImports.Player player;
            public bool isFlying;
            public bool cancelled;

            public PlayerToggleFlightEventData(IPlayerImports.Player player, bool isFlying, bool cancelled)
            {
                this.player = player;
                this.isFlying = isFlying;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Same two-byte tail as the sneak payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerToggleSprintEventData
        {
            public IPlayerImports.Player player;
            public bool isSprinting;
            public bool cancelled;

            public PlayerToggleSprintEventData(IPlayerImports.Player player, bool isSprinting, bool cancelled)
            {
                this.player = player;
                this.isSprinting = isSprinting;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// entityId is a raw 4-byte int, not a handle wrapper, and action crosses as one byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PlayerInteractUnknownEntityEventData
        {
            public IPlayerImports.Player player;
            public int entityId;
            public EntityInteractionAction action;
            public bool cancelled;

            public PlayerInteractUnknownEntityEventData(IPlayerImports.Player player, int entityId, EntityInteractionAction action, bool cancelled)
            {
                this.player = player;
                this.entityId = entityId;
                this.action = action;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Payload for Tags.InventoryClickEvent. slot and rawSlot are 2-byte shorts. clickedItem
        /// and cursor are options aligned to the pointer size: each is a flag byte, then a
        /// registry-key string and a count, padded out to pointer alignment.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct InventoryClickEventData
        {
            public IPlayerImports.Player player;
            public string windowType;
            public ICommonImports.ClickType clickType;
            public short slot;
            public short rawSlot;
            public ICommonImports.ItemStack? clickedItem;
            public ICommonImports.ItemStack? cursor;
            public int hotbarButton;
            public bool cancelled;

            public InventoryClickEventData(IPlayerImports.Player player, string windowType, ICommonImports.ClickType clickType, short slot, short rawSlot, ICommonImports.ItemStack? clickedItem, ICommonImports.ItemStack? cursor, int hotbarButton, bool cancelled)
            {
                this.player = player;
                this.windowType = windowType;
                this.clickType = clickType;
                this.slot = slot;
                this.rawSlot = rawSlot;
                this.clickedItem = clickedItem;
                this.cursor = cursor;
                this.hotbarButton = hotbarButton;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Carries no cancel flag: only the player handle and the window type string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct InventoryCloseEventData
        {
            public IPlayerImports.Player player;
            public string windowType;

            public InventoryCloseEventData(IPlayerImports.Player player, string windowType)
            {
                this.player = player;
                this.windowType = windowType;
            }
        }


        /// <summary>
        /// Starts with a world handle rather than a player; stateId is a 2-byte ushort placed at an
        /// even offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BlockRedstoneEventData
        {
            public IWorldImports.World targetWorld;
            public ushort stateId;
            public (int, int, int) blockPosition;
            public int oldCurrent;
            public int newCurrent;
            public bool cancelled;

            public BlockRedstoneEventData(IWorldImports.World targetWorld, ushort stateId, (int, int, int) blockPosition, int oldCurrent, int newCurrent, bool cancelled)
            {
                this.targetWorld = targetWorld;
                this.stateId = stateId;
                this.blockPosition = blockPosition;
                this.oldCurrent = oldCurrent;
                this.newCurrent = newCurrent;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// player is optional here, with its flag byte aligned to 4 and the handle slot kept even
        /// when no player is given; exp is a 4-byte unsigned int.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BlockBreakEventData
        {
            public IPlayerImports.Player? player;
            public string block;
            public (int, int, int) blockPosition;
            public uint exp;
            public bool shouldDrop;
            public bool cancelled;

            public BlockBreakEventData(IPlayerImports.Player? player, string block, (int, int, int) blockPosition, uint exp, bool shouldDrop, bool cancelled)
            {
                this.player = player;
                this.block = block;
                this.blockPosition = blockPosition;
                this.exp = exp;
                this.shouldDrop = shouldDrop;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Carries no player or position; ignitingBlock is an optional string, block a required
        /// one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BlockBurnEventData
        {
            public string? ignitingBlock;
            public string block;
            public bool cancelled;

            public BlockBurnEventData(string? ignitingBlock, string block, bool cancelled)
            {
                this.ignitingBlock = ignitingBlock;
                this.block = block;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Field order mixes kinds: a string, a byte, an optional player, a second string, the
        /// cancel byte. Walk follows exactly this order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BlockCanBuildEventData
        {
            public string blockToBuild;
            public bool buildable;
            public IPlayerImports.Player? player;
            public string block;
            public bool cancelled;

            public BlockCanBuildEventData(string blockToBuild, bool buildable, IPlayerImports.Player? player, string block, bool cancelled)
            {
                this.blockToBuild = blockToBuild;
                this.buildable = buildable;
                this.player = player;
                this.block = block;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Block names cross as strings and each state as a 2-byte ushort, then comes an int
        /// position and the cancel byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BlockGrowEventData
        {
            public IWorldImports.World targetWorld;
            public string oldBlock;
            public ushort oldStateId;
            public string newBlock;
            public ushort newStateId;
            public (int, int, int) blockPosition;
            public bool cancelled;

            public BlockGrowEventData(IWorldImports.World targetWorld, string oldBlock, ushort oldStateId, string newBlock, ushort newStateId, (int, int, int) blockPosition, bool cancelled)
            {
                this.targetWorld = targetWorld;
                this.oldBlock = oldBlock;
                this.oldStateId = oldStateId;
                this.newBlock = newBlock;
                this.newStateId = newStateId;
                this.blockPosition = blockPosition;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Like the break payload, but the player is required and canBuild precedes the cancel
        /// byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BlockPlaceEventData
        {
            public IPlayerImports.Player player;
            public string blockPlaced;
            public string blockPlacedAgainst;
            public (int, int, int) blockPosition;
            public bool canBuild;
            public bool cancelled;

            public BlockPlaceEventData(IPlayerImports.Player player, string blockPlaced, string blockPlacedAgainst, (int, int, int) blockPosition, bool canBuild, bool cancelled)
            {
                this.player = player;
                this.blockPlaced = blockPlaced;
                this.blockPlacedAgainst = blockPlacedAgainst;
                this.blockPosition = blockPosition;
                this.canBuild = canBuild;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Only a UTF-8 command and a cancel byte; no player.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ServerCommandEventData
        {
            public string command;
            public bool cancelled;

            public ServerCommandEventData(string command, bool cancelled)
            {
                this.command = command;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Carries no cancel flag. Positions here are int triples, unlike the double positions of
        /// move and teleport, and each is followed by its own yaw and pitch floats.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SpawnChangeEventData
        {
            public IWorldImports.World targetWorld;
            public (int, int, int) previousPosition;
            public float previousYaw;
            public float previousPitch;
            public (int, int, int) newPosition;
            public float newYaw;
            public float newPitch;

            public SpawnChangeEventData(IWorldImports.World targetWorld, (int, int, int) previousPosition, float previousYaw, float previousPitch, (int, int, int) newPosition, float newYaw, float newPitch)
            {
                this.targetWorld = targetWorld;
                this.previousPosition = previousPosition;
                this.previousYaw = previousYaw;
                this.previousPitch = previousPitch;
                this.newPosition = newPosition;
                this.newYaw = newYaw;
                this.newPitch = newPitch;
            }
        }


        /// <summary>
        /// Two text handles; sender is a TextComponent, not a player.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ServerBroadcastEventData
        {
            public ITextImports.TextComponent message;
            public ITextImports.TextComponent sender;
            public bool cancelled;

            public ServerBroadcastEventData(ITextImports.TextComponent message, ITextImports.TextComponent sender, bool cancelled)
            {
                this.message = message;
                this.sender = sender;
                this.cancelled = cancelled;
            }
        }


        /// <summary>
        /// Crosses as one byte holding its numeric value: INTERACT 0, ATTACK 1, INTERACT_AT 2.
        /// </summary>
        public enum EntityInteractionAction
        {
            INTERACT,
            ATTACK,
            INTERACT_AT,
        }


        /// <summary>
        /// Lowered by EventPriorityInterop as the member's numeric value.
        /// </summary>
        public enum EventPriority
        {
            HIGHEST,
            HIGH,
            NORMAL,
            LOW,
            LOWEST,
        }


        /// <summary>
        /// This list follows the same order as Event.Tags.
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// Lowered by EventTypeInterop as the position here, so PLAYER_JOIN_EVENT is 0 and
            /// SERVER_BROADCAST_EVENT 31; inserting a member renumbers every member after it.
            /// </summary>
            PLAYER_JOIN_EVENT,
            PLAYER_LEAVE_EVENT,
            PLAYER_LOGIN_EVENT,
            PLAYER_CHAT_EVENT,
            PLAYER_COMMAND_SEND_EVENT,
            PLAYER_PERMISSION_CHECK_EVENT,
            PLAYER_MOVE_EVENT,
            PLAYER_TELEPORT_EVENT,
            PLAYER_CHANGE_WORLD_EVENT,
            PLAYER_EXP_CHANGE_EVENT,
            PLAYER_ITEM_HELD_EVENT,
            PLAYER_CHANGED_MAIN_HAND_EVENT,
            PLAYER_GAMEMODE_CHANGE_EVENT,
            PLAYER_CUSTOM_PAYLOAD_EVENT,
            PLAYER_FISH_EVENT,
            PLAYER_EGG_THROW_EVENT,
            PLAYER_INTERACT_UNKNOWN_ENTITY_EVENT,
            PLAYER_INTERACT_EVENT,
            PLAYER_TOGGLE_SNEAK_EVENT,
            PLAYER_TOGGLE_FLIGHT_EVENT,
            PLAYER_TOGGLE_SPRINT_EVENT,
            INVENTORY_CLICK_EVENT,
            INVENTORY_CLOSE_EVENT,
            BLOCK_REDSTONE_EVENT,
            BLOCK_BREAK_EVENT,
            BLOCK_BURN_EVENT,
            BLOCK_CAN_BUILD_EVENT,
            BLOCK_GROW_EVENT,
            BLOCK_PLACE_EVENT,
            SERVER_COMMAND_EVENT,
            SPAWN_CHANGE_EVENT,
            SERVER_BROADCAST_EVENT,
        }


        /// <summary>
        /// Lifts the event variant from a block the host laid out and lowers the returned one.
        /// </summary>
        internal static unsafe class EventInterop
        {
            // The variant is a byte tag, then the payload at the largest alignment among the cases:
            // 8, for the doubles (and the pointers, where they are 8 bytes).
            private const int PayloadOffset = 8;

            /// <summary>
            /// Computed once, by Measure, when the class is first used; a block passed to
            /// LowerEvent needs at least this many bytes. String slots and option alignments depend
            /// on sizeof(nint), so the figure is for the running platform.
            /// </summary>
            public static int Size { get; } = Measure();

            /// <summary>
            /// Reads the tag from byte 0 and lets Walk build a fresh Event from the payload; an
            /// unknown tag throws ArgumentException. Strings, byte arrays and player lists are
            /// copied into managed objects, so the Event does not point into the block.
            /// </summary>
            public static Event LiftEvent(byte* block) => Walk(new Cursor(block, Cursor.Mode.Lift), block[0], null);

            /// <summary>
            /// Writes the tag first, then the payload; the strings and lists it allocates stay
            /// allocated until FreeEvent runs on the same block.
            /// </summary>
            public static void LowerEvent(Event @event, byte* block)
            {
                // FreeEvent reads this byte to decide which slots hold allocations, so it has to
                // describe the payload written after it.
                block[0] = @event.Tag;
                Walk(new Cursor(block, Cursor.Mode.Lower), @event.Tag, @event);
            }

            /// <summary>
            /// Frees the strings and lists LowerEvent allocated; the block itself is the caller's.
            /// </summary>
            public static void FreeEvent(byte* block) => Walk(new Cursor(block, Cursor.Mode.Free), block[0], null);

            /// <summary>
            /// The tag's slot and the largest payload, rounded to the payload's alignment.
            /// </summary>
            private static int Measure()
            {
                var size = 0;
                // Tries every tag from 0 up to ServerBroadcastEvent, the highest; a case numbered
                // above it would be left out of Size.
                for (byte tag = 0; tag <= Event.Tags.ServerBroadcastEvent; tag++) {
                    // A fresh cursor per tag starts at PayloadOffset, so each measured size
                    // includes the tag's 8-byte slot; its null block is never dereferenced in
                    // Measure mode.
                    var cursor = new Cursor(null, Cursor.Mode.Measure);
                    Walk(cursor, tag, null);
                    // Rounds each end up to a multiple of 8: a case ending at offset 21 counts as
                    // 24, and one ending at 24 stays 24.
                    size = Math.Max(size, Cursor.Align(cursor.Offset, PayloadOffset));
                }
                return size;
            }

            /// <summary>
            /// Each case's fields in declaration order; @event is given only when lowering.
            /// </summary>
            private static Event Walk(Cursor c, byte tag, Event? @event)
            {
                switch (tag) {
                    case Event.Tags.PlayerJoinEvent: {
                        // Lowering starts from the event's own data, read through its As getter;
                        // the other modes start from default, which lifting then fills in. Every
                        // case repeats this pattern.
                        var d = @event?.AsPlayerJoinEvent ?? default;
                        // The call order is the layout: each call places its field after the
                        // previous one, so swapping two calls changes every offset after them.
                        c.Player(ref d.player); c.Text(ref d.joinMessage); c.Bool(ref d.cancelled);
                        // Only the lifted result is used; LowerEvent, FreeEvent and Measure
                        // discard it.
                        return Event.PlayerJoinEvent(d);
                    }
                    case Event.Tags.PlayerLeaveEvent: {
                        var d = @event?.AsPlayerLeaveEvent ?? default;
                        c.Player(ref d.player); c.Text(ref d.leaveMessage); c.Bool(ref d.cancelled);
                        return Event.PlayerLeaveEvent(d);
                    }
                    case Event.Tags.PlayerLoginEvent: {
                        var d = @event?.AsPlayerLoginEvent ?? default;
                        c.Player(ref d.player); c.Text(ref d.kickMessage); c.Bool(ref d.cancelled);
                        return Event.PlayerLoginEvent(d);
                    }
                    case Event.Tags.PlayerChatEvent: {
                        var d = @event?.AsPlayerChatEvent ?? default;
                        // message and recipients each take a pointer-and-length slot at pointer
                        // alignment.
                        c.Player(ref d.player); c.String(ref d.message); c.Players(ref d.recipients); c.Bool(ref d.cancelled);
                        return Event.PlayerChatEvent(d);
                    }
                    case Event.Tags.PlayerCommandSendEvent: {
                        var d = @event?.AsPlayerCommandSendEvent ?? default;
                        c.Player(ref d.player); c.String(ref d.command); c.Bool(ref d.cancelled);
                        return Event.PlayerCommandSendEvent(d);
                    }
                    case Event.Tags.PlayerPermissionCheckEvent: {
                        var d = @event?.AsPlayerPermissionCheckEvent ?? default;
                        c.Player(ref d.player); c.String(ref d.permission); c.Bool(ref d.permissionResult);
                        return Event.PlayerPermissionCheckEvent(d);
                    }
                    case Event.Tags.PlayerMoveEvent: {
                        var d = @event?.AsPlayerMoveEvent ?? default;
                        // The doubles need 8-byte alignment, the largest any field asks for.
                        c.Player(ref d.player); c.Triple(ref d.fromPosition); c.Triple(ref d.toPosition); c.Bool(ref d.cancelled);
                        return Event.PlayerMoveEvent(d);
                    }
                    case Event.Tags.PlayerTeleportEvent: {
                        var d = @event?.AsPlayerTeleportEvent ?? default;
                        c.Player(ref d.player); c.Triple(ref d.fromPosition); c.Triple(ref d.toPosition); c.Bool(ref d.cancelled);
                        return Event.PlayerTeleportEvent(d);
                    }
                    case Event.Tags.PlayerChangeWorldEvent: {
                        var d = @event?.AsPlayerChangeWorldEvent ?? default;
                        c.Player(ref d.player); c.World(ref d.previousWorld); c.World(ref d.newWorld); c.Triple(ref d.position);
                        // yaw and pitch are floats, each aligned to 4 after the doubles end.
                        c.Value(ref d.yaw); c.Value(ref d.pitch); c.Bool(ref d.cancelled);
                        return Event.PlayerChangeWorldEvent(d);
                    }
                    case Event.Tags.PlayerExpChangeEvent: {
                        var d = @event?.AsPlayerExpChangeEvent ?? default;
                        c.Player(ref d.player); c.Value(ref d.amount);
                        return Event.PlayerExpChangeEvent(d);
                    }
                    case Event.Tags.PlayerItemHeldEvent: {
                        var d = @event?.AsPlayerItemHeldEvent ?? default;
                        // Two slot bytes with no padding between them.
                        c.Player(ref d.player); c.Value(ref d.previousSlot); c.Value(ref d.newSlot); c.Bool(ref d.cancelled);
                        return Event.PlayerItemHeldEvent(d);
                    }
                    case Event.Tags.PlayerChangedMainHandEvent: {
                        var d = @event?.AsPlayerChangedMainHandEvent ?? default;
                        c.Player(ref d.player); c.EnumCase(ref d.mainHand);
                        return Event.PlayerChangedMainHandEvent(d);
                    }
                    case Event.Tags.PlayerGamemodeChangeEvent: {
                        var d = @event?.AsPlayerGamemodeChangeEvent ?? default;
                        c.Player(ref d.player); c.EnumCase(ref d.previousGamemode); c.EnumCase(ref d.newGamemode); c.Bool(ref d.cancelled);
                        return Event.PlayerGamemodeChangeEvent(d);
                    }
                    case Event.Tags.PlayerCustomPayloadEvent: {
                        var d = @event?.AsPlayerCustomPayloadEvent ?? default;
                        c.Player(ref d.player); c.String(ref d.channel); c.Bytes(ref d.data);
                        return Event.PlayerCustomPayloadEvent(d);
                    }
                    case Event.Tags.PlayerFishEvent: {
                        var d = @event?.AsPlayerFishEvent ?? default;
                        // Three options in a row, each flag at the next pointer-aligned offset.
                        c.Player(ref d.player); c.OptionalString(ref d.caughtUuid); c.OptionalString(ref d.caughtType); c.OptionalString(ref d.hookUuid);
                        c.EnumCase(ref d.state); c.EnumCase(ref d.hand); c.Value(ref d.expToDrop); c.Bool(ref d.cancelled);
                        return Event.PlayerFishEvent(d);
                    }
                    case Event.Tags.PlayerEggThrowEvent: {
                        var d = @event?.AsPlayerEggThrowEvent ?? default;
                        c.Player(ref d.player); c.String(ref d.eggUuid); c.Bool(ref d.hatching); c.Value(ref d.numHatches);
                        c.String(ref d.hatchingType); c.Bool(ref d.cancelled);
                        return Event.PlayerEggThrowEvent(d);
                    }
                    case Event.Tags.PlayerInteractUnknownEntityEvent: {
                        var d = @event?.AsPlayerInteractUnknownEntityEvent ?? default;
                        c.Player(ref d.player); c.Value(ref d.entityId); c.EnumCase(ref d.action); c.Bool(ref d.cancelled);
                        return Event.PlayerInteractUnknownEntityEvent(d);
                    }
                    case Event.Tags.PlayerInteractEvent: {
                        var d = @event?.AsPlayerInteractEvent ?? default;
                        // The action byte is followed by the 4-aligned flag of the clickedPos
                        // option.
                        c.Player(ref d.player); c.EnumCase(ref d.action); c.OptionalTriple(ref d.clickedPos); c.String(ref d.block); c.Bool(ref d.cancelled);
                        return Event.PlayerInteractEvent(d);
                    }
                    case Event.Tags.PlayerToggleSneakEvent: {
                        var d = @event?.AsPlayerToggleSneakEvent ?? default;
                        c.Player(ref d.player); c.Bool(ref d.isSneaking); c.Bool(ref d.cancelled);
                        return Event.PlayerToggleSneakEvent(d);
                    }
                    case Event.Tags.PlayerToggleFlightEvent: {
                        var d = @event?.AsPlayerToggleFlightEvent ?? default;
                        c.Player(ref d.player); c.Bool(ref d.isFlying); c.Bool(ref d.cancelled);
                        return Event.PlayerToggleFlightEvent(d);
                    }
                    case Event.Tags.PlayerToggleSprintEvent: {
                        var d = @event?.AsPlayerToggleSprintEvent ?? default;
                        c.Player(ref d.player); c.Bool(ref d.isSprinting); c.Bool(ref d.cancelled);
                        return Event.PlayerToggleSprintEvent(d);
                    }
                    case Event.Tags.InventoryClickEvent: {
                        var d = @event?.AsInventoryClickEvent ?? default;
                        // slot and rawSlot are shorts, each aligned to 2.
                        c.Player(ref d.player); c.String(ref d.windowType); c.EnumCase(ref d.clickType); c.Value(ref d.slot); c.Value(ref d.rawSlot);
                        // Each item option ends padded to pointer alignment through
                        // Cursor.ItemStack.
                        c.OptionalItemStack(ref d.clickedItem); c.OptionalItemStack(ref d.cursor); c.Value(ref d.hotbarButton); c.Bool(ref d.cancelled);
                        return Event.InventoryClickEvent(d);
                    }
                    case Event.Tags.InventoryCloseEvent: {
                        var d = @event?.AsInventoryCloseEvent ?? default;
                        c.Player(ref d.player); c.String(ref d.windowType);
                        return Event.InventoryCloseEvent(d);
                    }
                    case Event.Tags.BlockRedstoneEvent: {
                        var d = @event?.AsBlockRedstoneEvent ?? default;
                        c.World(ref d.targetWorld); c.Value(ref d.stateId); c.Triple(ref d.blockPosition); c.Value(ref d.oldCurrent);
                        c.Value(ref d.newCurrent); c.Bool(ref d.cancelled);
                        return Event.BlockRedstoneEvent(d);
                    }
                    case Event.Tags.BlockBreakEvent: {
                        var d = @event?.AsBlockBreakEvent ?? default;
                        // The optional player comes first, so its flag lands at Align(8, 4) = 8,
                        // the very start of the payload.
                        c.OptionalPlayer(ref d.player); c.String(ref d.block); c.Triple(ref d.blockPosition); c.Value(ref d.exp);
                        c.Bool(ref d.shouldDrop); c.Bool(ref d.cancelled);
                        return Event.BlockBreakEvent(d);
                    }
                    case Event.Tags.BlockBurnEvent: {
                        var d = @event?.AsBlockBurnEvent ?? default;
                        // Starts with an optional string, whose flag sits at the pointer-aligned
                        // offset 8.
                        c.OptionalString(ref d.ignitingBlock); c.String(ref d.block); c.Bool(ref d.cancelled);
                        return Event.BlockBurnEvent(d);
                    }
                    case Event.Tags.BlockCanBuildEvent: {
                        var d = @event?.AsBlockCanBuildEvent ?? default;
                        c.String(ref d.blockToBuild); c.Bool(ref d.buildable); c.OptionalPlayer(ref d.player); c.String(ref d.block); c.Bool(ref d.cancelled);
                        return Event.BlockCanBuildEvent(d);
                    }
                    case Event.Tags.BlockGrowEvent: {
                        var d = @event?.AsBlockGrowEvent ?? default;
                        c.World(ref d.targetWorld); c.String(ref d.oldBlock); c.Value(ref d.oldStateId); c.String(ref d.newBlock);
                        // Both state ids are 2-byte ushorts aligned to 2.
                        c.Value(ref d.newStateId); c.Triple(ref d.blockPosition); c.Bool(ref d.cancelled);
                        return Event.BlockGrowEvent(d);
                    }
                    case Event.Tags.BlockPlaceEvent: {
                        var d = @event?.AsBlockPlaceEvent ?? default;
                        c.Player(ref d.player); c.String(ref d.blockPlaced); c.String(ref d.blockPlacedAgainst); c.Triple(ref d.blockPosition);
                        c.Bool(ref d.canBuild); c.Bool(ref d.cancelled);
                        return Event.BlockPlaceEvent(d);
                    }
                    case Event.Tags.ServerCommandEvent: {
                        var d = @event?.AsServerCommandEvent ?? default;
                        c.String(ref d.command); c.Bool(ref d.cancelled);
                        return Event.ServerCommandEvent(d);
                    }
                    case Event.Tags.SpawnChangeEvent: {
                        var d = @event?.AsSpawnChangeEvent ?? default;
                        c.World(ref d.targetWorld); c.Triple(ref d.previousPosition); c.Value(ref d.previousYaw); c.Value(ref d.previousPitch);
                        // The new position and angles follow the old ones in the same order.
                        c.Triple(ref d.newPosition); c.Value(ref d.newYaw); c.Value(ref d.newPitch);
                        return Event.SpawnChangeEvent(d);
                    }
                    case Event.Tags.ServerBroadcastEvent: {
                        var d = @event?.AsServerBroadcastEvent ?? default;
                        // Only handles and a byte cross: the text itself is not copied, just its
                        // handles.
                        c.Text(ref d.message); c.Text(ref d.sender); c.Bool(ref d.cancelled);
                        return Event.ServerBroadcastEvent(d);
                    }
                    // Reached for tags above 31 read from a block; Measure never passes one.
                    default:
                        throw new ArgumentException("unknown event tag '" + tag + "'");
                }
            }

            /// <summary>
            /// Passes over a payload field by field, each at its natural alignment (a string or list
            /// is a pointer then an int length, at pointer alignment; an option a byte flag then the
            /// value; bools and enums one byte): reading it, writing it, freeing what writing
            /// allocated, or only counting its room.
            /// </summary>
            private sealed class Cursor
            {
                /// <summary>
                /// Lift reads the block into fields, Lower writes fields into it, Free releases the
                /// unmanaged memory Lower allocated, and Measure only advances Offset.
                /// </summary>
                public enum Mode { Lift, Lower, Free, Measure }

                /// <summary>
                /// Lets Option take any field method, such as String or Triple, and apply it under
                /// its flag.
                /// </summary>
                private delegate void Field<T>(ref T value);

                /// <summary>
                /// Null for Measure; the other modes index from it, with byte 0 holding the tag.
                /// </summary>
                private readonly byte* block;
                /// <summary>
                /// Not readonly, because Option switches it to Measure for an absent value and then
                /// restores it.
                /// </summary>
                private Mode mode;

                /// <summary>
                /// Starts after the tag's slot; after a walk it holds the end of the last field,
                /// which Measure reads.
                /// </summary>
                public int Offset { get; private set; } = PayloadOffset;

                public Cursor(byte* block, Mode mode)
                {
                    this.block = block;
                    this.mode = mode;
                }

                /// <summary>
                /// Rounds offset up to a multiple of alignment, which must be a power of two:
                /// Align(13, 8) = 20 &amp; ~7 = 16, and Align(16, 8) = 16.
                /// </summary>
                public static int Align(int offset, int alignment) => (offset + alignment - 1) & ~(alignment - 1);

                /// <summary>
                /// Aligns first, hands out the field's address, then moves past it: from Offset 9 a
                /// double goes at 16 and leaves Offset at 24. In Measure mode the pointer comes
                /// from a null block and is never read.
                /// </summary>
                private byte* Next(int size, int alignment)
                {
                    Offset = Align(Offset, alignment);
                    var at = block + Offset;
                    Offset += size;
                    return at;
                }

                public void Value<T>(ref T value) where T : unmanaged
                {
                    // A value's alignment is taken to be its size, so a ushort lands on an even
                    // offset and a double on a multiple of 8. Free and Measure only advance.
                    var at = (T*) Next(sizeof(T), sizeof(T));
                    if (mode == Mode.Lift) value = *at;
                    if (mode == Mode.Lower) *at = value;
                }

                public void Bool(ref bool value)
                {
                    var at = Next(1, 1);
                    // Any nonzero byte lifts as true.
                    if (mode == Mode.Lift) value = *at != 0;
                    if (mode == Mode.Lower) *at = value ? (byte) 1 : (byte) 0;
                }

                public void EnumCase<T>(ref T value) where T : struct, Enum
                {
                    var at = Next(1, 1);
                    // Enum.ToObject does not check that the byte names a declared member; the
                    // number is kept as given.
                    if (mode == Mode.Lift) value = (T) Enum.ToObject(typeof(T), *at);
                    // Convert.ToByte takes the enum's underlying number and throws
                    // OverflowException for a value above 255.
                    if (mode == Mode.Lower) *at = Convert.ToByte(value);
                }

                public void Triple<T>(ref (T, T, T) value) where T : unmanaged
                {
                    // Three separately aligned values; for int or double triples they sit back to
                    // back with no padding.
                    Value(ref value.Item1);
                    Value(ref value.Item2);
                    Value(ref value.Item3);
                }

                public void Player(ref IPlayerImports.Player value)
                {
                    // A null wrapper lowers as handle 0. When lifting, handle starts at 0 and
                    // Value overwrites it from the block.
                    var handle = value?.Handle ?? 0;
                    Value(ref handle);
                    // Lifting wraps the read handle in a new Player object rather than reusing the
                    // one passed in.
                    if (mode == Mode.Lift) value = new IPlayerImports.Player(new IPlayerImports.Player.THandle(handle));
                }

                public void World(ref IWorldImports.World value)
                {
                    // Same handling as Player, for world handles.
                    var handle = value?.Handle ?? 0;
                    Value(ref handle);
                    if (mode == Mode.Lift) value = new IWorldImports.World(new IWorldImports.World.THandle(handle));
                }

                public void Text(ref ITextImports.TextComponent value)
                {
                    // Same handling as Player, for text handles.
                    var handle = value?.Handle ?? 0;
                    Value(ref handle);
                    if (mode == Mode.Lift) value = new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(handle));
                }

                /// <summary>
                /// A pointer then an int count of elements; what Lower allocates, Free frees.
                /// </summary>
                private void Elements<T>(ref T[] value) where T : unmanaged
                {
                    // Reuses InteropString's base-and-length shape for every element type; the
                    // slot is aligned to the pointer size.
                    var at = (InteropString*) Next(sizeof(InteropString), sizeof(nint));
                    switch (mode) {
                        case Mode.Lift:
                            // Copies Length elements out, so the array stays valid whatever later
                            // happens to the block's memory.
                            value = new ReadOnlySpan<T>((void*) at->Base, at->Length).ToArray();
                            break;
                        case Mode.Lower:
                            // Allocates Length × sizeof(T) bytes: a 5-byte array takes 5 bytes,
                            // and a string of three 2-byte UTF-8 characters takes 6. FreeEvent on
                            // the block releases it.
                            at->Base = Marshal.AllocHGlobal(value.Length * sizeof(T));
                            at->Length = value.Length;
                            value.CopyTo(new Span<T>((void*) at->Base, value.Length));
                            break;
                        case Mode.Free:
                            // Frees whatever pointer the slot holds, so the block must be one that
                            // LowerEvent filled.
                            Marshal.FreeHGlobal(at->Base);
                            break;
                    }
                }

                public void Bytes(ref byte[] value) => Elements(ref value);

                public void String(ref string value)
                {
                    // Only lowering needs the bytes; the other modes pass a null placeholder that
                    // Elements never reads. A null string cannot be lowered, as UTF8.GetBytes
                    // throws ArgumentNullException.
                    var bytes = mode == Mode.Lower ? System.Text.Encoding.UTF8.GetBytes(value) : null!;
                    Elements(ref bytes);
                    // Decodes the copied bytes as UTF-8.
                    if (mode == Mode.Lift) value = System.Text.Encoding.UTF8.GetString(bytes);
                }

                public void Players(ref List<IPlayerImports.Player> value)
                {
                    // Lowering flattens the list to an array of handles, so every player in it
                    // must be non-null.
                    var handles = mode == Mode.Lower ? value.ConvertAll(player => player.Handle).ToArray() : null!;
                    Elements(ref handles);
                    // Lifting rebuilds the list from the handles, each in a new Player.
                    if (mode == Mode.Lift) value = new List<IPlayerImports.Player>(Array.ConvertAll(handles, handle => new IPlayerImports.Player(new IPlayerImports.Player.THandle(handle))));
                }

                public void ItemStack(ref ICommonImports.ItemStack value)
                {
                    // The registry key comes first as a string slot, then the count at its own
                    // size's alignment.
                    String(ref value.registryKey);
                    Value(ref value.count);
                    // Pads the end to pointer alignment, so whatever follows starts past the
                    // item's rounded-up size.
                    Offset = Align(Offset, sizeof(nint));
                }

                /// <summary>
                /// A byte flag, then the value; both at the value's alignment. An absent value's room is
                /// only passed over. Gives whether the value is there.
                /// </summary>
                private bool Option<T>(bool present, int alignment, ref T value, Field<T> field)
                {
                    // The flag takes the value's alignment: for an int-aligned option at Offset 9
                    // the flag sits at 12 and the value's first int at 16.
                    var flag = Next(1, alignment);
                    if (mode == Mode.Lower) *flag = present ? (byte) 1 : (byte) 0;
                    // Lift and Free read the flag, and Lower reads back the one it just wrote;
                    // Measure skips this because its block is null, and keeps the caller's answer.
                    if (mode != Mode.Measure) present = *flag != 0;
                    var saved = mode;
                    // An absent value is walked in Measure mode, so its room is passed over
                    // without being read, written or freed, and the option takes the same size
                    // whether present or not.
                    if (!present) mode = Mode.Measure;
                    field(ref value);
                    // Restores the outer mode so that later fields are handled normally.
                    mode = saved;
                    // Callers assign the field only when this is true, which leaves absent values
                    // null.
                    return present;
                }

                public void OptionalString(ref string? value)
                {
                    // some may be null here; it reaches String in a live mode only when present,
                    // and otherwise only under Measure.
                    var some = value!;
                    if (Option(value != null, sizeof(nint), ref some, String)) value = some;
                }

                public void OptionalPlayer(ref IPlayerImports.Player? value)
                {
                    var some = value!;
                    // The flag and handle align to 4, not to the pointer size.
                    if (Option(value != null, sizeof(int), ref some, Player)) value = some;
                }

                public void OptionalTriple(ref (int, int, int)? value)
                {
                    var some = value ?? default;
                    // An absent triple is walked as (0, 0, 0) under Measure, and the field stays
                    // null.
                    if (Option(value.HasValue, sizeof(int), ref some, Triple)) value = some;
                }

                public void OptionalItemStack(ref ICommonImports.ItemStack? value)
                {
                    var some = value ?? default;
                    // Aligns to the pointer size because the item starts with a string slot.
                    if (Option(value.HasValue, sizeof(nint), ref some, ItemStack)) value = some;
                }
            }
        }


        /// <summary>
        /// An EventType crosses as its case index in the order above (not as an Event tag).
        /// </summary>
        internal static class EventTypeInterop
        {
            /// <summary>
            /// PLAYER_CHAT_EVENT lowers to 3.
            /// </summary>
            public static int LowerEventType(EventType eventType) => (int) eventType;
        }


        internal static class EventPriorityInterop
        {
            /// <summary>
            /// HIGHEST lowers to 0, NORMAL to 2, LOWEST to 4.
            /// </summary>
            public static int LowerEventPriority(EventPriority eventPriority) => (int) eventPriority;
        }


        public enum InteractAction
        {
            /// <summary>
            /// Crosses as one byte holding its index, LEFT_CLICK_BLOCK 0 through RIGHT_CLICK_BLOCK
            /// 3.
            /// </summary>
            LEFT_CLICK_BLOCK,
            LEFT_CLICK_AIR,
            RIGHT_CLICK_AIR,
            RIGHT_CLICK_BLOCK,
        }


        public enum PlayerFishState
        {
            /// <summary>
            /// Crosses as one byte holding its index, FISHING 0 through BITE 6.
            /// </summary>
            FISHING,
            CAUGHT_FISH,
            CAUGHT_ENTITY,
            IN_GROUND,
            FAILED_ATTEMPT,
            REEL_IN,
            BITE,
        }


        /// <summary>
        /// Tagged union of event payloads. Tag picks the case and _value holds that case's data
        /// struct, boxed. The constructor is private and the factories below are its only callers,
        /// so each tag is paired with its own struct type.
        /// </summary>
        public class Event
        {
            /// <summary>
            /// The byte LowerEvent writes first and the As getters compare against.
            /// </summary>
            public readonly byte Tag;
            private readonly object? _value;
            /// <summary>
            /// Numbers shared by the factories, the As getters and EventInterop.Walk;
            /// ServerBroadcastEvent must stay the highest, since Measure loops up to it.
            /// </summary>
            public class Tags
            {
                public const byte PlayerJoinEvent = 0;
                public const byte PlayerLeaveEvent = 1;
                public const byte PlayerLoginEvent = 2;
                public const byte PlayerChatEvent = 3;
                public const byte PlayerCommandSendEvent = 4;
                public const byte PlayerPermissionCheckEvent = 5;
                public const byte PlayerMoveEvent = 6;
                public const byte PlayerTeleportEvent = 7;
                public const byte PlayerChangeWorldEvent = 8;
                public const byte PlayerExpChangeEvent = 9;
                public const byte PlayerItemHeldEvent = 10;
                public const byte PlayerChangedMainHandEvent = 11;
                public const byte PlayerGamemodeChangeEvent = 12;
                public const byte PlayerCustomPayloadEvent = 13;
                public const byte PlayerFishEvent = 14;
                public const byte PlayerEggThrowEvent = 15;
                public const byte PlayerInteractUnknownEntityEvent = 16;
                public const byte PlayerInteractEvent = 17;
                public const byte PlayerToggleSneakEvent = 18;
                public const byte PlayerToggleFlightEvent = 19;
                public const byte PlayerToggleSprintEvent = 20;
                public const byte InventoryClickEvent = 21;
                public const byte InventoryCloseEvent = 22;
                public const byte BlockRedstoneEvent = 23;
                public const byte BlockBreakEvent = 24;
                public const byte BlockBurnEvent = 25;
                public const byte BlockCanBuildEvent = 26;
                public const byte BlockGrowEvent = 27;
                public const byte BlockPlaceEvent = 28;
                public const byte ServerCommandEvent = 29;
                public const byte SpawnChangeEvent = 30;
                public const byte ServerBroadcastEvent = 31;
            }

            private Event(byte tag, object? value)
            {
                this.Tag = tag;
                this._value = value;
            }

            /// <summary>
            /// Boxes the struct, so later changes to the caller's copy are not seen by the event;
            /// lists and arrays inside it are still shared.
            /// </summary>
            public static Event PlayerJoinEvent(PlayerJoinEventData playerJoinEvent)
            {
                return new Event(Tags.PlayerJoinEvent, playerJoinEvent);
            }

            public static Event PlayerLeaveEvent(PlayerLeaveEventData playerLeaveEvent)
            {
                return new Event(Tags.PlayerLeaveEvent, playerLeaveEvent);
            }

            public static Event PlayerLoginEvent(PlayerLoginEventData playerLoginEvent)
            {
                return new Event(Tags.PlayerLoginEvent, playerLoginEvent);
            }

            public static Event PlayerChatEvent(PlayerChatEventData playerChatEvent)
            {
                return new Event(Tags.PlayerChatEvent, playerChatEvent);
            }

            public static Event PlayerCommandSendEvent(PlayerCommandSendEventData playerCommandSendEvent)
            {
                return new Event(Tags.PlayerCommandSendEvent, playerCommandSendEvent);
            }

            public static Event PlayerPermissionCheckEvent(PlayerPermissionCheckEventData playerPermissionCheckEvent)
            {
                return new Event(Tags.PlayerPermissionCheckEvent, playerPermissionCheckEvent);
            }

            public static Event PlayerMoveEvent(PlayerMoveEventData playerMoveEvent)
            {
                return new Event(Tags.PlayerMoveEvent, playerMoveEvent);
            }

            public static Event PlayerTeleportEvent(PlayerTeleportEventData playerTeleportEvent)
            {
                return new Event(Tags.PlayerTeleportEvent, playerTeleportEvent);
            }

            public static Event PlayerChangeWorldEvent(PlayerChangeWorldEventData playerChangeWorldEvent)
            {
                return new Event(Tags.PlayerChangeWorldEvent, playerChangeWorldEvent);
            }

            public static Event PlayerExpChangeEvent(PlayerExpChangeEventData playerExpChangeEvent)
            {
                return new Event(Tags.PlayerExpChangeEvent, playerExpChangeEvent);
            }

            public static Event PlayerItemHeldEvent(PlayerItemHeldEventData playerItemHeldEvent)
            {
                return new Event(Tags.PlayerItemHeldEvent, playerItemHeldEvent);
            }

            public static Event PlayerChangedMainHandEvent(PlayerChangedMainHandEventData playerChangedMainHandEvent)
            {
                return new Event(Tags.PlayerChangedMainHandEvent, playerChangedMainHandEvent);
            }

            public static Event PlayerGamemodeChangeEvent(PlayerGamemodeChangeEventData playerGamemodeChangeEvent)
            {
                return new Event(Tags.PlayerGamemodeChangeEvent, playerGamemodeChangeEvent);
            }

            public static Event PlayerCustomPayloadEvent(PlayerCustomPayloadEventData playerCustomPayloadEvent)
            {
                return new Event(Tags.PlayerCustomPayloadEvent, playerCustomPayloadEvent);
            }

            public static Event PlayerFishEvent(PlayerFishEventData playerFishEvent)
            {
                return new Event(Tags.PlayerFishEvent, playerFishEvent);
            }

            public static Event PlayerEggThrowEvent(PlayerEggThrowEventData playerEggThrowEvent)
            {
                return new Event(Tags.PlayerEggThrowEvent, playerEggThrowEvent);
            }

            public static Event PlayerInteractUnknownEntityEvent(PlayerInteractUnknownEntityEventData playerInteractUnknownEntityEvent)
            {
                return new Event(Tags.PlayerInteractUnknownEntityEvent, playerInteractUnknownEntityEvent);
            }

            public static Event PlayerInteractEvent(PlayerInteractEventData playerInteractEvent)
            {
                return new Event(Tags.PlayerInteractEvent, playerInteractEvent);
            }

            public static Event PlayerToggleSneakEvent(PlayerToggleSneakEventData playerToggleSneakEvent)
            {
                return new Event(Tags.PlayerToggleSneakEvent, playerToggleSneakEvent);
            }

            public static Event PlayerToggleFlightEvent(PlayerToggleFlightEventData playerToggleFlightEvent)
            {
                return new Event(Tags.PlayerToggleFlightEvent, playerToggleFlightEvent);
            }

            public static Event PlayerToggleSprintEvent(PlayerToggleSprintEventData playerToggleSprintEvent)
            {
                return new Event(Tags.PlayerToggleSprintEvent, playerToggleSprintEvent);
            }

            public static Event InventoryClickEvent(InventoryClickEventData inventoryClickEvent)
            {
                return new Event(Tags.InventoryClickEvent, inventoryClickEvent);
            }

            public static Event InventoryCloseEvent(InventoryCloseEventData inventoryCloseEvent)
            {
                return new Event(Tags.InventoryCloseEvent, inventoryCloseEvent);
            }

            public static Event BlockRedstoneEvent(BlockRedstoneEventData blockRedstoneEvent)
            {
                return new Event(Tags.BlockRedstoneEvent, blockRedstoneEvent);
            }

            public static Event BlockBreakEvent(BlockBreakEventData blockBreakEvent)
            {
                return new Event(Tags.BlockBreakEvent, blockBreakEvent);
            }

            public static Event BlockBurnEvent(BlockBurnEventData blockBurnEvent)
            {
                return new Event(Tags.BlockBurnEvent, blockBurnEvent);
            }

            public static Event BlockCanBuildEvent(BlockCanBuildEventData blockCanBuildEvent)
            {
                return new Event(Tags.BlockCanBuildEvent, blockCanBuildEvent);
            }

            public static Event BlockGrowEvent(BlockGrowEventData blockGrowEvent)
            {
                return new Event(Tags.BlockGrowEvent, blockGrowEvent);
            }

            public static Event BlockPlaceEvent(BlockPlaceEventData blockPlaceEvent)
            {
                return new Event(Tags.BlockPlaceEvent, blockPlaceEvent);
            }

            public static Event ServerCommandEvent(ServerCommandEventData serverCommandEvent)
            {
                return new Event(Tags.ServerCommandEvent, serverCommandEvent);
            }

            public static Event SpawnChangeEvent(SpawnChangeEventData spawnChangeEvent)
            {
                return new Event(Tags.SpawnChangeEvent, spawnChangeEvent);
            }

            /// <summary>
            /// Tag 31, the highest, where Measure's loop stops.
            /// </summary>
            public static Event ServerBroadcastEvent(ServerBroadcastEventData serverBroadcastEvent)
            {
                return new Event(Tags.ServerBroadcastEvent, serverBroadcastEvent);
            }

            /// <summary>
            /// Checks the tag before unboxing: on a chat event (tag 3) it throws ArgumentException
            /// with "expected PlayerJoinEvent, got '3'". The result is an unboxed copy, so changing
            /// it leaves the event as it was; build a new Event to change the data.
            /// </summary>
            public PlayerJoinEventData AsPlayerJoinEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerJoinEvent) {
                        throw new ArgumentException("expected PlayerJoinEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerJoinEventData)_value!;
                }
            }

            public PlayerLeaveEventData AsPlayerLeaveEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerLeaveEvent) {
                        throw new ArgumentException("expected PlayerLeaveEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerLeaveEventData)_value!;
                }
            }

            public PlayerLoginEventData AsPlayerLoginEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerLoginEvent) {
                        throw new ArgumentException("expected PlayerLoginEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerLoginEventData)_value!;
                }
            }

            public PlayerChatEventData AsPlayerChatEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerChatEvent) {
                        throw new ArgumentException("expected PlayerChatEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerChatEventData)_value!;
                }
            }

            public PlayerCommandSendEventData AsPlayerCommandSendEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerCommandSendEvent) {
                        throw new ArgumentException("expected PlayerCommandSendEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerCommandSendEventData)_value!;
                }
            }

            public PlayerPermissionCheckEventData AsPlayerPermissionCheckEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerPermissionCheckEvent) {
                        throw new ArgumentException("expected PlayerPermissionCheckEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerPermissionCheckEventData)_value!;
                }
            }

            public PlayerMoveEventData AsPlayerMoveEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerMoveEvent) {
                        throw new ArgumentException("expected PlayerMoveEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerMoveEventData)_value!;
                }
            }

            public PlayerTeleportEventData AsPlayerTeleportEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerTeleportEvent) {
                        throw new ArgumentException("expected PlayerTeleportEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerTeleportEventData)_value!;
                }
            }

            public PlayerChangeWorldEventData AsPlayerChangeWorldEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerChangeWorldEvent) {
                        throw new ArgumentException("expected PlayerChangeWorldEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerChangeWorldEventData)_value!;
                }
            }

            public PlayerExpChangeEventData AsPlayerExpChangeEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerExpChangeEvent) {
                        throw new ArgumentException("expected PlayerExpChangeEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerExpChangeEventData)_value!;
                }
            }

            public PlayerItemHeldEventData AsPlayerItemHeldEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerItemHeldEvent) {
                        throw new ArgumentException("expected PlayerItemHeldEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerItemHeldEventData)_value!;
                }
            }

            public PlayerChangedMainHandEventData AsPlayerChangedMainHandEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerChangedMainHandEvent) {
                        throw new ArgumentException("expected PlayerChangedMainHandEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerChangedMainHandEventData)_value!;
                }
            }

            public PlayerGamemodeChangeEventData AsPlayerGamemodeChangeEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerGamemodeChangeEvent) {
                        throw new ArgumentException("expected PlayerGamemodeChangeEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerGamemodeChangeEventData)_value!;
                }
            }

            public PlayerCustomPayloadEventData AsPlayerCustomPayloadEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerCustomPayloadEvent) {
                        throw new ArgumentException("expected PlayerCustomPayloadEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerCustomPayloadEventData)_value!;
                }
            }

            public PlayerFishEventData AsPlayerFishEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerFishEvent) {
                        throw new ArgumentException("expected PlayerFishEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerFishEventData)_value!;
                }
            }

            public PlayerEggThrowEventData AsPlayerEggThrowEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerEggThrowEvent) {
                        throw new ArgumentException("expected PlayerEggThrowEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerEggThrowEventData)_value!;
                }
            }

            public PlayerInteractUnknownEntityEventData AsPlayerInteractUnknownEntityEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerInteractUnknownEntityEvent) {
                        throw new ArgumentException("expected PlayerInteractUnknownEntityEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerInteractUnknownEntityEventData)_value!;
                }
            }

            public PlayerInteractEventData AsPlayerInteractEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerInteractEvent) {
                        throw new ArgumentException("expected PlayerInteractEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerInteractEventData)_value!;
                }
            }

            public PlayerToggleSneakEventData AsPlayerToggleSneakEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerToggleSneakEvent) {
                        throw new ArgumentException("expected PlayerToggleSneakEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerToggleSneakEventData)_value!;
                }
            }

            public PlayerToggleFlightEventData AsPlayerToggleFlightEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerToggleFlightEvent) {
                        throw new ArgumentException("expected PlayerToggleFlightEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerToggleFlightEventData)_value!;
                }
            }

            public PlayerToggleSprintEventData AsPlayerToggleSprintEvent
            {
                get
                {
                    if (this.Tag != Tags.PlayerToggleSprintEvent) {
                        throw new ArgumentException("expected PlayerToggleSprintEvent, got '" + this.Tag + "'");
                    }

                    return (PlayerToggleSprintEventData)_value!;
                }
            }

            public InventoryClickEventData AsInventoryClickEvent
            {
                get
                {
                    if (this.Tag != Tags.InventoryClickEvent) {
                        throw new ArgumentException("expected InventoryClickEvent, got '" + this.Tag + "'");
                    }

                    return (InventoryClickEventData)_value!;
                }
            }

            public InventoryCloseEventData AsInventoryCloseEvent
            {
                get
                {
                    if (this.Tag != Tags.InventoryCloseEvent) {
                        throw new ArgumentException("expected InventoryCloseEvent, got '" + this.Tag + "'");
                    }

                    return (InventoryCloseEventData)_value!;
                }
            }

            public BlockRedstoneEventData AsBlockRedstoneEvent
            {
                get
                {
                    if (this.Tag != Tags.BlockRedstoneEvent) {
                        throw new ArgumentException("expected BlockRedstoneEvent, got '" + this.Tag + "'");
                    }

                    return (BlockRedstoneEventData)_value!;
                }
            }

            /// <summary>
            /// Walk reads these getters when lowering; the tag there comes from the same event, so
            /// the check passes.
            /// </summary>
            public BlockBreakEventData AsBlockBreakEvent
            {
                get
                {
                    if (this.Tag != Tags.BlockBreakEvent) {
                        throw new ArgumentException("expected BlockBreakEvent, got '" + this.Tag + "'");
                    }

                    return (BlockBreakEventData)_value!;
                }
            }

            public BlockBurnEventData AsBlockBurnEvent
            {
                get
                {
                    if (this.Tag != Tags.BlockBurnEvent) {
                        throw new ArgumentException("expected BlockBurnEvent, got '" + this.Tag + "'");
                    }

                    return (BlockBurnEventData)_value!;
                }
            }

            public BlockCanBuildEventData AsBlockCanBuildEvent
            {
                get
                {
                    if (this.Tag != Tags.BlockCanBuildEvent) {
                        throw new ArgumentException("expected BlockCanBuildEvent, got '" + this.Tag + "'");
                    }

                    return (BlockCanBuildEventData)_value!;
                }
            }

            public BlockGrowEventData AsBlockGrowEvent
            {
                get
                {
                    if (this.Tag != Tags.BlockGrowEvent) {
                        throw new ArgumentException("expected BlockGrowEvent, got '" + this.Tag + "'");
                    }

                    return (BlockGrowEventData)_value!;
                }
            }

            public BlockPlaceEventData AsBlockPlaceEvent
            {
                get
                {
                    if (this.Tag != Tags.BlockPlaceEvent) {
                        throw new ArgumentException("expected BlockPlaceEvent, got '" + this.Tag + "'");
                    }

                    return (BlockPlaceEventData)_value!;
                }
            }

            public ServerCommandEventData AsServerCommandEvent
            {
                get
                {
                    if (this.Tag != Tags.ServerCommandEvent) {
                        throw new ArgumentException("expected ServerCommandEvent, got '" + this.Tag + "'");
                    }

                    return (ServerCommandEventData)_value!;
                }
            }

            public SpawnChangeEventData AsSpawnChangeEvent
            {
                get
                {
                    if (this.Tag != Tags.SpawnChangeEvent) {
                        throw new ArgumentException("expected SpawnChangeEvent, got '" + this.Tag + "'");
                    }

                    return (SpawnChangeEventData)_value!;
                }
            }

            /// <summary>
            /// The getter for tag 31, read by Walk when lowering a broadcast event.
            /// </summary>
            public ServerBroadcastEventData AsServerBroadcastEvent
            {
                get
                {
                    if (this.Tag != Tags.ServerBroadcastEvent) {
                        throw new ArgumentException("expected ServerBroadcastEvent, got '" + this.Tag + "'");
                    }

                    return (ServerBroadcastEventData)_value!;
                }
            }
        }

    }
}
