namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    /// <summary>
    /// World and Entity are host resource handles; positions given as tuples are (x, y, z) in
    /// doubles, and BlockPos uses integers.
    /// </summary>
    public interface IWorldImports
    {
        /// <summary>
        /// BlockState is a copy of the block's properties at the time of the call, and it does not
        /// follow later changes to the world.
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
            public BlockState(ushort id, byte luminance, byte opacity, float hardness, bool isAir, bool isLiquid, bool isSolid, bool isFullCube, IWorldImports.PistonBehavior pistonBehavior, bool hasRandomTicks) => throw null;
        }
        
        /// <summary>
        /// BlockStateId wraps the same ushort id that GetBlockStateId returns and SetBlockState
        /// takes.
        /// </summary>
        public struct BlockStateId
        {
            public ushort id;
            public BlockStateId(ushort id) => throw null;
        }
        
        public struct BlockPos
        {
            public int x;
            public int y;
            public int z;
            public BlockPos(int x, int y, int z) => throw null;
        }
        
        public struct RaycastResult
        {
            public IWorldImports.BlockPos pos;
            public IWorldImports.BlockDirection face;
            public RaycastResult(IWorldImports.BlockPos pos, IWorldImports.BlockDirection face) => throw null;
        }
        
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
            
            /// <summary>
            /// This numeric id is distinct from GetUuid, and Player.GetId returns a string.
            /// </summary>
            public uint GetId() => throw null;
            
            public string GetUuid() => throw null;
            
            /// <summary>
            /// This GetType hides object.GetType, so calling it on an Entity returns the host's
            /// type string, not a System.Type.
            /// </summary>
            public string GetType() => throw null;
            
            public (double, double, double) GetPosition() => throw null;
            
            public IWorldImports.World GetWorld() => throw null;
            
            public float GetYaw() => throw null;
            
            public float GetPitch() => throw null;
            
            public float GetHeadYaw() => throw null;
            
            public bool IsOnGround() => throw null;
            
            public bool IsSneaking() => throw null;
            
            public void SetSneaking(bool sneaking) => throw null;
            
            public bool IsSprinting() => throw null;
            
            public void SetSprinting(bool sprinting) => throw null;
            
            public bool IsSwimming() => throw null;
            
            public void SetSwimming(bool swimming) => throw null;
            
            public bool IsInvisible() => throw null;
            
            public void SetInvisible(bool invisible) => throw null;
            
            public bool IsGlowing() => throw null;
            
            public void SetGlowing(bool glowing) => throw null;
            
            public bool IsFallFlying() => throw null;
            
            public void SetFallFlying(bool fallFlying) => throw null;
            
            public bool IsOnFire() => throw null;
            
            public void SetOnFire(bool onFire) => throw null;
            
            public void Teleport((double, double, double) pos, IWorldImports.World worldRef) => throw null;
            
            public void SetVelocity((double, double, double) velocity) => throw null;
            
            public (double, double, double) GetVelocity() => throw null;
            
            public ICommonImports.EntityPose GetPose() => throw null;
            
            public ITextImports.TextComponent GetName() => throw null;
            
            public void SetCustomName(ITextImports.TextComponent name) => throw null;
            
            public ITextImports.TextComponent GetCustomName() => throw null;
            
            public void SetCustomNameVisible(bool visible) => throw null;
            
            public bool IsCustomNameVisible() => throw null;
            
            public bool IsInvulnerable() => throw null;
            
            public void SetInvulnerable(bool invulnerable) => throw null;
            
            public int GetFireTicks() => throw null;
            
            public void SetFireTicks(int ticks) => throw null;
            
            public void Remove() => throw null;
            
            /// <summary>
            /// A null result means the ray reached maxDistance without hitting a block.
            /// fluidHandling controls whether fluids count as hits.
            /// </summary>
            public IWorldImports.RaycastResult? Raycast(double maxDistance, bool fluidHandling) => throw null;
        }
        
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
            
            public string GetId() => throw null;
            
            /// <summary>
            /// This returns only the state id; GetBlockState gives the full set of properties.
            /// </summary>
            public ushort GetBlockStateId(IWorldImports.BlockPos pos) => throw null;
            
            public IWorldImports.BlockState GetBlockState(IWorldImports.BlockPos pos) => throw null;
            
            /// <summary>
            /// updateFlags is a bit set of BlockFlags values. For example, NOTIFY_NEIGHBORS |
            /// NOTIFY_LISTENERS is 1 + 2 = 3.
            /// </summary>
            public void SetBlockState(IWorldImports.BlockPos pos, ushort state, IWorldImports.BlockFlags updateFlags) => throw null;
            
            public ulong GetTimeOfDay() => throw null;
            
            /// <summary>
            /// Time is unsigned, so any value passed in must be zero or greater.
            /// </summary>
            public void SetTimeOfDay(ulong time) => throw null;
            
            public ulong GetWorldAge() => throw null;
            
            public string GetDimension() => throw null;
            
            public int GetTopBlockY(int x, int z) => throw null;
            
            public int GetMotionBlockingHeight(int x, int z) => throw null;
            
            public bool IsRaining() => throw null;
            
            public void SetRaining(bool raining) => throw null;
            
            public bool IsThundering() => throw null;
            
            public void SetThundering(bool thundering) => throw null;
            
            public void BroadcastSystemMessage(ITextImports.TextComponent message, bool overlay) => throw null;
            
            public IScoreboardImports.Scoreboard GetScoreboard() => throw null;
            
            public void PlaySound(string sound, IWorldImports.SoundCategory category, (double, double, double) pos, float volume, float pitch) => throw null;
            
            /// <summary>
            /// count is an int and maxSpeed is a float; offset is the (x, y, z) spread around pos.
            /// </summary>
            public void SpawnParticle(string particle, (double, double, double) pos, (double, double, double) offset, float maxSpeed, int count) => throw null;
            
            public void CreateExplosion((double, double, double) pos, float power, bool createFire, IWorldImports.ExplosionInteraction interaction) => throw null;
            
            public int GetSeaLevel() => throw null;
            
            /// <summary>
            /// GetMinY gives the lowest build height, which together with the top block Y bounds
            /// valid BlockPos.y values.
            /// </summary>
            public int GetMinY() => throw null;
            
            public System.Collections.Generic.List<IWorldImports.Entity> GetEntities() => throw null;
        }
        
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
        /// These are bit flags, and the eight values fill the whole byte. Combine them with a
        /// bitwise OR.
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
        
        public enum ExplosionInteraction : int
        {
            NONE = 0,
            BLOCK = 1,
            MOB = 2,
            TNT = 3,
            TRIGGER = 4,
        }
        
        public enum PistonBehavior : int
        {
            NORMAL = 0,
            DESTROY = 1,
            BLOCK = 2,
            IGNORE = 3,
            PUSH_ONLY = 4,
        }
        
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
