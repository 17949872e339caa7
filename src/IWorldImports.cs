/*
 * Wraps the host's world interface: plain structs for block states, positions and raycast hits,
 * plus two handle-owning classes, Entity and World. Their methods pass the object's handle and
 * flattened scalars to WorldImportsInterop. Results with several values come back in small stack
 * buffers that the host fills and the method decodes at fixed byte offsets. Methods returning an
 * Entity, World, Scoreboard or TextComponent wrap a fresh host handle that the caller then owns,
 * and the enums fix the integer codes exchanged with the host.
 */
namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    public interface IWorldImports
    {
        /// <summary>
        /// Filled by World.GetBlockState from a 16-byte buffer; the constructor's parameter order
        /// is the order that decoder passes the decoded bytes in.
        /// </summary>
        public struct BlockState
        {
            public ushort id;
            public byte luminance;
            public byte opacity;
            public float hardness;
            public bool isAir;
            public bool isLiquid;
            public bool isSolid;
            public bool isFullCube;
            public IWorldImports.PistonBehavior pistonBehavior;
            public bool hasRandomTicks;
            public BlockState(ushort id, byte luminance, byte opacity, float hardness, bool isAir, bool isLiquid, bool isSolid, bool isFullCube, IWorldImports.PistonBehavior pistonBehavior, bool hasRandomTicks)
            {
                this.id = id;
                this.luminance = luminance;
                this.opacity = opacity;
                this.hardness = hardness;
                this.isAir = isAir;
                this.isLiquid = isLiquid;
                this.isSolid = isSolid;
                this.isFullCube = isFullCube;
                this.pistonBehavior = pistonBehavior;
                this.hasRandomTicks = hasRandomTicks;
            }
        }
        
        /// <summary>
        /// Single-field wrapper around the same 16-bit state id that GetBlockStateId returns as a
        /// bare ushort.
        /// </summary>
        public struct BlockStateId
        {
            public ushort id;
            public BlockStateId(ushort id)
            {
                this.id = id;
            }
        }
        
        /// <summary>
        /// Integer block coordinates, sent to the host as three separate ints in x, y, z order.
        /// </summary>
        public struct BlockPos
        {
            public int x;
            public int y;
            public int z;
            public BlockPos(int x, int y, int z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }
        }
        
        /// <summary>
        /// Built by Entity.Raycast from the hit block's coordinates and the face byte.
        /// </summary>
        public struct RaycastResult
        {
            public IWorldImports.BlockPos pos;
            public IWorldImports.BlockDirection face;
            public RaycastResult(IWorldImports.BlockPos pos, IWorldImports.BlockDirection face)
            {
                this.pos = pos;
                this.face = face;
            }
        }
        
        /// <summary>
        /// Owns a host entity handle; Player.AsEntity and World.GetEntities produce these.
        /// </summary>
        public class Entity : System.IDisposable
        {
            
            public readonly record struct THandle(int Handle);
            
            internal int Handle { get; set; }
            
            public Entity(THandle handle)
            {
                Handle = handle.Handle;
            }
            
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[resource-drop]entity"), System.Runtime.InteropServices.WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
            
            /// <summary>
            /// Idempotent: the zero check and reset keep the handle from being dropped twice.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (Handle != 0)
                {
                    WasmImportDropResource(Handle);
                    Handle = 0;
                }
            }
            
            public uint GetId()
            {
                // Reinterpreted as unsigned with the bits kept.
                return (uint) WorldImportsInterop.Entity.GetIdWasmInterop.wasmImportGetId(Handle);
            }
            
            public unsafe string GetUuid()
            {
                var retArea = stackalloc InteropString[1];
                WorldImportsInterop.Entity.GetUuidWasmInterop.wasmImportGetUuid(Handle, (nint) retArea);
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            /// <summary>
            /// Hides object.GetType and returns the host's entity type string instead; code that
            /// needs the runtime type must call it through an object reference.
            /// </summary>
            public unsafe string GetType()
            {
                var retArea = stackalloc InteropString[1];
                WorldImportsInterop.Entity.GetTypeWasmInterop.wasmImportGetType(Handle, (nint) retArea);
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public unsafe (double, double, double) GetPosition()
            {
                // Three doubles written by the host in x, y, z order.
                var retArea = stackalloc double[3];
                WorldImportsInterop.Entity.GetPositionWasmInterop.wasmImportGetPosition(Handle, (nint) retArea);
                return (retArea[0], retArea[1], retArea[2]);
            }
            
            public IWorldImports.World GetWorld()
            {
                // Wraps the returned handle in a new World the caller owns.
                return new IWorldImports.World(new IWorldImports.World.THandle(WorldImportsInterop.Entity.GetWorldWasmInterop.wasmImportGetWorld(Handle)));
            }
            
            public float GetYaw()
            {
                return WorldImportsInterop.Entity.GetYawWasmInterop.wasmImportGetYaw(Handle);
            }
            
            public float GetPitch()
            {
                return WorldImportsInterop.Entity.GetPitchWasmInterop.wasmImportGetPitch(Handle);
            }
            
            public float GetHeadYaw()
            {
                return WorldImportsInterop.Entity.GetHeadYawWasmInterop.wasmImportGetHeadYaw(Handle);
            }
            
            public bool IsOnGround()
            {
                // Each boolean getter here reads any nonzero host result as true, and each setter
                // sends 1 or 0.
                return WorldImportsInterop.Entity.IsOnGroundWasmInterop.wasmImportIsOnGround(Handle) != 0;
            }
            
            public bool IsSneaking()
            {
                return WorldImportsInterop.Entity.IsSneakingWasmInterop.wasmImportIsSneaking(Handle) != 0;
            }
            
            public void SetSneaking(bool sneaking)
            {
                WorldImportsInterop.Entity.SetSneakingWasmInterop.wasmImportSetSneaking(Handle, sneaking ? 1 : 0);
            }
            
            public bool IsSprinting()
            {
                return WorldImportsInterop.Entity.IsSprintingWasmInterop.wasmImportIsSprinting(Handle) != 0;
            }
            
            public void SetSprinting(bool sprinting)
            {
                WorldImportsInterop.Entity.SetSprintingWasmInterop.wasmImportSetSprinting(Handle, sprinting ? 1 : 0);
            }
            
            public bool IsSwimming()
            {
                return WorldImportsInterop.Entity.IsSwimmingWasmInterop.wasmImportIsSwimming(Handle) != 0;
            }
            
            public void SetSwimming(bool swimming)
            {
                WorldImportsInterop.Entity.SetSwimmingWasmInterop.wasmImportSetSwimming(Handle, swimming ? 1 : 0);
            }
            
            public bool IsInvisible()
            {
                return WorldImportsInterop.Entity.IsInvisibleWasmInterop.wasmImportIsInvisible(Handle) != 0;
            }
            
            public void SetInvisible(bool invisible)
            {
                WorldImportsInterop.Entity.SetInvisibleWasmInterop.wasmImportSetInvisible(Handle, invisible ? 1 : 0);
            }
            
            public bool IsGlowing()
            {
                return WorldImportsInterop.Entity.IsGlowingWasmInterop.wasmImportIsGlowing(Handle) != 0;
            }
            
            public void SetGlowing(bool glowing)
            {
                WorldImportsInterop.Entity.SetGlowingWasmInterop.wasmImportSetGlowing(Handle, glowing ? 1 : 0);
            }
            
            public bool IsFallFlying()
            {
                return WorldImportsInterop.Entity.IsFallFlyingWasmInterop.wasmImportIsFallFlying(Handle) != 0;
            }
            
            public void SetFallFlying(bool fallFlying)
            {
                WorldImportsInterop.Entity.SetFallFlyingWasmInterop.wasmImportSetFallFlying(Handle, fallFlying ? 1 : 0);
            }
            
            public bool IsOnFire()
            {
                return WorldImportsInterop.Entity.IsOnFireWasmInterop.wasmImportIsOnFire(Handle) != 0;
            }
            
            public void SetOnFire(bool onFire)
            {
                WorldImportsInterop.Entity.SetOnFireWasmInterop.wasmImportSetOnFire(Handle, onFire ? 1 : 0);
            }
            
            public void Teleport((double, double, double) pos, IWorldImports.World worldRef)
            {
                // The position flattens to three doubles, followed by the target world's handle.
                WorldImportsInterop.Entity.TeleportWasmInterop.wasmImportTeleport(Handle, pos.Item1, pos.Item2, pos.Item3, worldRef.Handle);
            }
            
            public void SetVelocity((double, double, double) velocity)
            {
                // Velocity flattens to three doubles in x, y, z order, the same layout GetVelocity
                // reads back.
                WorldImportsInterop.Entity.SetVelocityWasmInterop.wasmImportSetVelocity(Handle, velocity.Item1, velocity.Item2, velocity.Item3);
            }
            
            public unsafe (double, double, double) GetVelocity()
            {
                var retArea = stackalloc double[3];
                WorldImportsInterop.Entity.GetVelocityWasmInterop.wasmImportGetVelocity(Handle, (nint) retArea);
                return (retArea[0], retArea[1], retArea[2]);
            }
            
            public ICommonImports.EntityPose GetPose()
            {
                // Cast unchecked from the host's integer to EntityPose.
                return (ICommonImports.EntityPose) WorldImportsInterop.Entity.GetPoseWasmInterop.wasmImportGetPose(Handle);
            }
            
            public ITextImports.TextComponent GetName()
            {
                // Returns a new owning TextComponent; unlike GetCustomName, the result is never
                // null here.
                return new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(WorldImportsInterop.Entity.GetNameWasmInterop.wasmImportGetName(Handle)));
            }
            
            public void SetCustomName(ITextImports.TextComponent name)
            {
                // The name goes by handle and is not disposed here.
                WorldImportsInterop.Entity.SetCustomNameWasmInterop.wasmImportSetCustomName(Handle, name.Handle);
            }
            
            public unsafe ITextImports.TextComponent GetCustomName()
            {
                // An option: a flag byte, then the text handle at offset 4; none gives null.
                var retArea = stackalloc int[2];
                WorldImportsInterop.Entity.GetCustomNameWasmInterop.wasmImportGetCustomName(Handle, (nint) retArea);
                // A nonzero flag wraps the second int in a new TextComponent the caller owns; a
                // flag of 0 returns null even though the return type is not nullable.
                return *(byte*) retArea != 0 ? new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(retArea[1])) : null!;
            }
            
            public void SetCustomNameVisible(bool visible)
            {
                WorldImportsInterop.Entity.SetCustomNameVisibleWasmInterop.wasmImportSetCustomNameVisible(Handle, visible ? 1 : 0);
            }
            
            public bool IsCustomNameVisible()
            {
                return WorldImportsInterop.Entity.IsCustomNameVisibleWasmInterop.wasmImportIsCustomNameVisible(Handle) != 0;
            }
            
            public bool IsInvulnerable()
            {
                return WorldImportsInterop.Entity.IsInvulnerableWasmInterop.wasmImportIsInvulnerable(Handle) != 0;
            }
            
            public void SetInvulnerable(bool invulnerable)
            {
                WorldImportsInterop.Entity.SetInvulnerableWasmInterop.wasmImportSetInvulnerable(Handle, invulnerable ? 1 : 0);
            }
            
            public int GetFireTicks()
            {
                return WorldImportsInterop.Entity.GetFireTicksWasmInterop.wasmImportGetFireTicks(Handle);
            }
            
            public void SetFireTicks(int ticks)
            {
                // Ticks pass through unchanged as an int.
                WorldImportsInterop.Entity.SetFireTicksWasmInterop.wasmImportSetFireTicks(Handle, ticks);
            }
            
            public void Remove()
            {
                // Asks the host to remove the entity; this wrapper keeps its Handle and still
                // needs Dispose afterwards.
                WorldImportsInterop.Entity.RemoveWasmInterop.wasmImportRemove(Handle);
            }
            
            public unsafe IWorldImports.RaycastResult? Raycast(double maxDistance, bool fluidHandling)
            {
                // An option: a flag byte, then x, y, z as ints from offset 4 and the face as a byte at offset 16.
                var retArea = stackalloc int[5];
                // fluidHandling goes as 1 or 0 after the distance, followed by the buffer address.
                WorldImportsInterop.Entity.RaycastWasmInterop.wasmImportRaycast(Handle, maxDistance, fluidHandling ? 1 : 0, (nint) retArea);
                // A flag byte of 0 means nothing was hit, and the coordinates are not read.
                if (*(byte*) retArea == 0) return null;
                // retArea points to ints, so retArea + 4 is byte offset 16, where the face byte
                // sits; a byte of 1 decodes to UP.
                return new IWorldImports.RaycastResult(new IWorldImports.BlockPos(retArea[1], retArea[2], retArea[3]), (IWorldImports.BlockDirection) (*(byte*) (retArea + 4)));
            }
        }
        
        /// <summary>
        /// Owns a host world handle; comes from Server lookups and CreateWorld, Player.GetWorld and
        /// Entity.GetWorld.
        /// </summary>
        public class World : System.IDisposable
        {
            
            public readonly record struct THandle(int Handle);
            
            internal int Handle { get; set; }
            
            public World(THandle handle)
            {
                Handle = handle.Handle;
            }
            
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            
            [System.Runtime.InteropServices.DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[resource-drop]world"), System.Runtime.InteropServices.WasmImportLinkage]
            internal static extern void WasmImportDropResource(int p0);
            
            protected virtual void Dispose(bool disposing)
            {
                if (Handle != 0)
                {
                    WasmImportDropResource(Handle);
                    Handle = 0;
                }
            }
            
            public unsafe string GetId()
            {
                var retArea = stackalloc InteropString[1];
                WorldImportsInterop.World.GetIdWasmInterop.wasmImportGetId(Handle, (nint) retArea);
                // Copied from the host's UTF-8 bytes like the other string getters.
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public ushort GetBlockStateId(IWorldImports.BlockPos pos)
            {
                // The host's integer is narrowed to 16 bits, the same width as BlockState.id.
                return (ushort) WorldImportsInterop.World.GetBlockStateIdWasmInterop.wasmImportGetBlockStateId(Handle, pos.x, pos.y, pos.z);
            }
            
            public unsafe IWorldImports.BlockState GetBlockState(IWorldImports.BlockPos pos)
            {
                // id (2 bytes), luminance, opacity, hardness (float at 4), then one byte each from offset 8:
                // isAir, isLiquid, isSolid, isFullCube, pistonBehavior, hasRandomTicks.
                var retArea = stackalloc byte[16];
                WorldImportsInterop.World.GetBlockStateWasmInterop.wasmImportGetBlockState(Handle, pos.x, pos.y, pos.z, (nint) retArea);
                // id is read as a ushort at offset 0, luminance and opacity from bytes 2 and 3,
                // and each bool as a nonzero test on its byte. pistonBehavior comes from a single
                // byte although the enum is int-backed, so a byte of 2 gives BLOCK.
                return new IWorldImports.BlockState(*(ushort*) retArea, retArea[2], retArea[3], *(float*) (retArea + 4), retArea[8] != 0, retArea[9] != 0,
                    retArea[10] != 0, retArea[11] != 0, (IWorldImports.PistonBehavior) retArea[12], retArea[13] != 0);
            }
            
            public void SetBlockState(IWorldImports.BlockPos pos, ushort state, IWorldImports.BlockFlags updateFlags)
            {
                // updateFlags combine by OR and widen to int, so NOTIFY_NEIGHBORS together with
                // NOTIFY_LISTENERS sends 3.
                WorldImportsInterop.World.SetBlockStateWasmInterop.wasmImportSetBlockState(Handle, pos.x, pos.y, pos.z, state, (int) updateFlags);
            }
            
            public ulong GetTimeOfDay()
            {
                // The host's signed 64-bit value is reinterpreted as ulong with its bits kept.
                return (ulong) WorldImportsInterop.World.GetTimeOfDayWasmInterop.wasmImportGetTimeOfDay(Handle);
            }
            
            public void SetTimeOfDay(ulong time)
            {
                // Converted back to long for the call; values above long.MaxValue keep their bits
                // and arrive as negative numbers.
                WorldImportsInterop.World.SetTimeOfDayWasmInterop.wasmImportSetTimeOfDay(Handle, (long) time);
            }
            
            public ulong GetWorldAge()
            {
                // Reinterpreted as ulong like GetTimeOfDay.
                return (ulong) WorldImportsInterop.World.GetWorldAgeWasmInterop.wasmImportGetWorldAge(Handle);
            }
            
            public unsafe string GetDimension()
            {
                var retArea = stackalloc InteropString[1];
                WorldImportsInterop.World.GetDimensionWasmInterop.wasmImportGetDimension(Handle, (nint) retArea);
                return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
            }
            
            public int GetTopBlockY(int x, int z)
            {
                // Column coordinates only; the host picks the y.
                return WorldImportsInterop.World.GetTopBlockYWasmInterop.wasmImportGetTopBlockY(Handle, x, z);
            }
            
            public int GetMotionBlockingHeight(int x, int z)
            {
                return WorldImportsInterop.World.GetMotionBlockingHeightWasmInterop.wasmImportGetMotionBlockingHeight(Handle, x, z);
            }
            
            public bool IsRaining()
            {
                return WorldImportsInterop.World.IsRainingWasmInterop.wasmImportIsRaining(Handle) != 0;
            }
            
            public void SetRaining(bool raining)
            {
                WorldImportsInterop.World.SetRainingWasmInterop.wasmImportSetRaining(Handle, raining ? 1 : 0);
            }
            
            public bool IsThundering()
            {
                return WorldImportsInterop.World.IsThunderingWasmInterop.wasmImportIsThundering(Handle) != 0;
            }
            
            public void SetThundering(bool thundering)
            {
                WorldImportsInterop.World.SetThunderingWasmInterop.wasmImportSetThundering(Handle, thundering ? 1 : 0);
            }
            
            public void BroadcastSystemMessage(ITextImports.TextComponent message, bool overlay)
            {
                WorldImportsInterop.World.BroadcastSystemMessageWasmInterop.wasmImportBroadcastSystemMessage(Handle, message.Handle, overlay ? 1 : 0);
            }
            
            public IScoreboardImports.Scoreboard GetScoreboard()
            {
                // Each call wraps the newly returned handle in a new Scoreboard that the caller
                // should dispose.
                return new IScoreboardImports.Scoreboard(new IScoreboardImports.Scoreboard.THandle(WorldImportsInterop.World.GetScoreboardWasmInterop.wasmImportGetScoreboard(Handle)));
            }
            
            public unsafe void PlaySound(string sound, IWorldImports.SoundCategory category, (double, double, double) pos, float volume, float pitch)
            {
                var utf8_sound = System.Text.Encoding.UTF8.GetBytes(sound);
                fixed (byte* ptr_sound = utf8_sound)
                {
                    // The sound name is UTF-8; category goes as its code, for example PLAYERS as
                    // 7, then x, y, z, volume and pitch.
                    WorldImportsInterop.World.PlaySoundWasmInterop.wasmImportPlaySound(Handle, (nint) ptr_sound, utf8_sound.Length, (int) category, pos.Item1, pos.Item2, pos.Item3, volume, pitch);
                }
            }
            
            public unsafe void SpawnParticle(string particle, (double, double, double) pos, (double, double, double) offset, float maxSpeed, int count)
            {
                var utf8_particle = System.Text.Encoding.UTF8.GetBytes(particle);
                fixed (byte* ptr_particle = utf8_particle)
                {
                    // Position and spread offset each flatten to three doubles, followed by
                    // maxSpeed and count.
                    WorldImportsInterop.World.SpawnParticleWasmInterop.wasmImportSpawnParticle(Handle, (nint) ptr_particle, utf8_particle.Length, pos.Item1, pos.Item2, pos.Item3, offset.Item1, offset.Item2, offset.Item3, maxSpeed, count);
                }
            }
            
            public void CreateExplosion((double, double, double) pos, float power, bool createFire, IWorldImports.ExplosionInteraction interaction)
            {
                // createFire goes as 1 or 0 and interaction as its code, for example TNT as 3.
                WorldImportsInterop.World.CreateExplosionWasmInterop.wasmImportCreateExplosion(Handle, pos.Item1, pos.Item2, pos.Item3, power, createFire ? 1 : 0, (int) interaction);
            }
            
            public int GetSeaLevel()
            {
                return WorldImportsInterop.World.GetSeaLevelWasmInterop.wasmImportGetSeaLevel(Handle);
            }
            
            /// <summary>
            /// GetMinY gives the lowest build height, the smallest valid BlockPos.y.
            /// </summary>
            public int GetMinY()
            {
                return WorldImportsInterop.World.GetMinYWasmInterop.wasmImportGetMinY(Handle);
            }
            
            public unsafe System.Collections.Generic.List<IWorldImports.Entity> GetEntities()
            {
                // The host writes a pointer to the entity handles, then their count as an int.
                var retArea = stackalloc byte[2 * sizeof(nint)];
                WorldImportsInterop.World.GetEntitiesWasmInterop.wasmImportGetEntities(Handle, (nint) retArea);
                // The first pointer-sized slot holds the address of the host's handle array, and
                // the count sits one pointer width later.
                var handles = *(int**) retArea;
                var entities = new System.Collections.Generic.List<IWorldImports.Entity>();
                // Each handle becomes its own owning Entity; a count of 0 yields an empty list.
                for (int i = 0; i < *(int*) (retArea + sizeof(nint)); i++) entities.Add(new IWorldImports.Entity(new IWorldImports.Entity.THandle(handles[i])));
                return entities;
            }
        }
        
        /// <summary>
        /// Face codes, read back from Raycast's single face byte.
        /// </summary>
        public enum BlockDirection : int
        {
            DOWN = 0,
            UP = 1,
            NORTH = 2,
            SOUTH = 3,
            WEST = 4,
            EAST = 5,
        }
        
        /// <summary>
        /// Bit flags combined with OR; all eight together make 255, which still fits the byte
        /// backing.
        /// </summary>
        public enum BlockFlags : byte
        {
            NOTIFY_NEIGHBORS = 1,
            NOTIFY_LISTENERS = 2,
            FORCE_STATE = 4,
            SKIP_DROPS = 8,
            MOVED = 16,
            SKIP_REDSTONE_WIRE_STATE_REPLACEMENT = 32,
            SKIP_BLOCK_ENTITY_REPLACED_CALLBACK = 64,
            SKIP_BLOCK_ADDED_CALLBACK = 128,
        }
        
        /// <summary>
        /// Integer codes sent by CreateExplosion.
        /// </summary>
        public enum ExplosionInteraction : int
        {
            NONE = 0,
            BLOCK = 1,
            MOB = 2,
            TNT = 3,
            TRIGGER = 4,
        }
        
        /// <summary>
        /// Decoded from a single byte by GetBlockState even though the enum is int-backed.
        /// </summary>
        public enum PistonBehavior : int
        {
            NORMAL = 0,
            DESTROY = 1,
            BLOCK = 2,
            IGNORE = 3,
            PUSH_ONLY = 4,
        }
        
        /// <summary>
        /// Integer codes sent by PlaySound.
        /// </summary>
        public enum SoundCategory : int
        {
            MASTER = 0,
            MUSIC = 1,
            RECORDS = 2,
            WEATHER = 3,
            BLOCKS = 4,
            HOSTILE = 5,
            NEUTRAL = 6,
            PLAYERS = 7,
            AMBIENT = 8,
            VOICE = 9,
        }
    }
}
