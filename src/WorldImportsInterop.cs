namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds no state or logic; each nested class wraps exactly one import so the raw binding can be
/// called by its full nested name.
/// </summary>
public static class WorldImportsInterop {
    /// <summary>
    /// Methods of the entity resource: p0 is always the entity handle, and each EntryPoint has the
    /// form "[method]entity.name", which the host must export exactly under that module string or
    /// the module fails to link.
    /// </summary>
    internal static class Entity {
        public static class GetCustomNameWasmInterop {
            /// <summary>
            /// The result goes to memory at p1 rather than through the return value, so p1 must
            /// point at writable memory large and aligned enough for the host's layout of the
            /// result. Read it only after the call returns.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-custom-name"), WasmImportLinkage]
            public static extern void wasmImportGetCustomName(int p0, nint p1);
            
        }
        public static class GetFireTicksWasmInterop {
            /// <summary>
            /// A single int result fits the return value, so no return-area pointer is needed here,
            /// unlike get-custom-name.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-fire-ticks"), WasmImportLinkage]
            public static extern int wasmImportGetFireTicks(int p0);
            
        }
        public static class GetHeadYawWasmInterop {
            /// <summary>
            /// The float comes back directly; the import's core type is fixed, so changing float to
            /// double would no longer match the host function and linking would fail.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-head-yaw"), WasmImportLinkage]
            public static extern float wasmImportGetHeadYaw(int p0);
            
        }
        public static class GetIdWasmInterop {
            /// <summary>
            /// The entity id is returned as an int, while world.get-id below writes its result
            /// through a pointer, so the two are not interchangeable.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-id"), WasmImportLinkage]
            public static extern int wasmImportGetId(int p0);
            
        }
        public static class GetNameWasmInterop {
            /// <summary>
            /// Returns the name's text-component handle, which the caller owns; get-custom-name's
            /// optional result comes through a pointer instead.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-name"), WasmImportLinkage]
            public static extern int wasmImportGetName(int p0);
            
        }
        public static class GetPitchWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-pitch"), WasmImportLinkage]
            public static extern float wasmImportGetPitch(int p0);
            
        }
        public static class GetPoseWasmInterop {
            /// <summary>
            /// Pose arrives as a plain int code, which the caller has to turn back into its own
            /// representation.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-pose"), WasmImportLinkage]
            public static extern int wasmImportGetPose(int p0);
            
        }
        public static class GetPositionWasmInterop {
            /// <summary>
            /// A position spans more than one core value, so it cannot be returned directly and is
            /// written at p1 instead; get-yaw and get-pitch, with one float each, return directly.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-position"), WasmImportLinkage]
            public static extern void wasmImportGetPosition(int p0, nint p1);
            
        }
        public static class GetTypeWasmInterop {
            /// <summary>
            /// Like get-position, the type result goes through the memory at p1.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-type"), WasmImportLinkage]
            public static extern void wasmImportGetType(int p0, nint p1);
            
        }
        public static class GetUuidWasmInterop {
            /// <summary>
            /// The UUID is written into the memory at p1; the caller must read it from there after
            /// the call.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-uuid"), WasmImportLinkage]
            public static extern void wasmImportGetUuid(int p0, nint p1);
            
        }
        public static class GetVelocityWasmInterop {
            /// <summary>
            /// Velocity is read back through p1, yet set-velocity below sends its three components
            /// as separate doubles.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-velocity"), WasmImportLinkage]
            public static extern void wasmImportGetVelocity(int p0, nint p1);
            
        }
        public static class GetWorldWasmInterop {
            /// <summary>
            /// The returned int is a world handle, which the World methods take as their p0.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-world"), WasmImportLinkage]
            public static extern int wasmImportGetWorld(int p0);
            
        }
        public static class GetYawWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.get-yaw"), WasmImportLinkage]
            public static extern float wasmImportGetYaw(int p0);
            
        }
        public static class IsCustomNameVisibleWasmInterop {
            /// <summary>
            /// Boolean queries come back as an int, 0 for false and 1 for true, so this and every
            /// is-* import below return int rather than bool.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-custom-name-visible"), WasmImportLinkage]
            public static extern int wasmImportIsCustomNameVisible(int p0);
            
        }
        public static class IsFallFlyingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-fall-flying"), WasmImportLinkage]
            public static extern int wasmImportIsFallFlying(int p0);
            
        }
        public static class IsGlowingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-glowing"), WasmImportLinkage]
            public static extern int wasmImportIsGlowing(int p0);
            
        }
        public static class IsInvisibleWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-invisible"), WasmImportLinkage]
            public static extern int wasmImportIsInvisible(int p0);
            
        }
        public static class IsInvulnerableWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-invulnerable"), WasmImportLinkage]
            public static extern int wasmImportIsInvulnerable(int p0);
            
        }
        public static class IsOnFireWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-on-fire"), WasmImportLinkage]
            public static extern int wasmImportIsOnFire(int p0);
            
        }
        public static class IsOnGroundWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-on-ground"), WasmImportLinkage]
            public static extern int wasmImportIsOnGround(int p0);
            
        }
        public static class IsSneakingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-sneaking"), WasmImportLinkage]
            public static extern int wasmImportIsSneaking(int p0);
            
        }
        public static class IsSprintingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-sprinting"), WasmImportLinkage]
            public static extern int wasmImportIsSprinting(int p0);
            
        }
        public static class IsSwimmingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.is-swimming"), WasmImportLinkage]
            public static extern int wasmImportIsSwimming(int p0);
            
        }
        public static class RaycastWasmInterop {
            /// <summary>
            /// Takes the entity handle, a double, an int and a pointer; the result is written at
            /// p3, so p3 must have room for it before the call.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.raycast"), WasmImportLinkage]
            public static extern void wasmImportRaycast(int p0, double p1, int p2, nint p3);
            
        }
        public static class RemoveWasmInterop {
            /// <summary>
            /// Takes only the handle and returns nothing; the host acts on the entity that p0
            /// names.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.remove"), WasmImportLinkage]
            public static extern void wasmImportRemove(int p0);
            
        }
        public static class SetCustomNameVisibleWasmInterop {
            /// <summary>
            /// Boolean setters pass the flag as an int in p1, 0 for false and 1 for true; the same
            /// holds for each set-* flag import below.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-custom-name-visible"), WasmImportLinkage]
            public static extern void wasmImportSetCustomNameVisible(int p0, int p1);
            
        }
        public static class SetCustomNameWasmInterop {
            /// <summary>
            /// Takes only one int after the handle, unlike the pointer-based getter: p1 is the new
            /// name's text-component handle.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-custom-name"), WasmImportLinkage]
            public static extern void wasmImportSetCustomName(int p0, int p1);
            
        }
        public static class SetFallFlyingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-fall-flying"), WasmImportLinkage]
            public static extern void wasmImportSetFallFlying(int p0, int p1);
            
        }
        public static class SetFireTicksWasmInterop {
            /// <summary>
            /// Unlike the boolean setters, p1 here is a count of ticks, sent as a plain int.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-fire-ticks"), WasmImportLinkage]
            public static extern void wasmImportSetFireTicks(int p0, int p1);
            
        }
        public static class SetGlowingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-glowing"), WasmImportLinkage]
            public static extern void wasmImportSetGlowing(int p0, int p1);
            
        }
        public static class SetInvisibleWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-invisible"), WasmImportLinkage]
            public static extern void wasmImportSetInvisible(int p0, int p1);
            
        }
        public static class SetInvulnerableWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-invulnerable"), WasmImportLinkage]
            public static extern void wasmImportSetInvulnerable(int p0, int p1);
            
        }
        public static class SetOnFireWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-on-fire"), WasmImportLinkage]
            public static extern void wasmImportSetOnFire(int p0, int p1);
            
        }
        public static class SetSneakingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-sneaking"), WasmImportLinkage]
            public static extern void wasmImportSetSneaking(int p0, int p1);
            
        }
        public static class SetSprintingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-sprinting"), WasmImportLinkage]
            public static extern void wasmImportSetSprinting(int p0, int p1);
            
        }
        public static class SetSwimmingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-swimming"), WasmImportLinkage]
            public static extern void wasmImportSetSwimming(int p0, int p1);
            
        }
        public static class SetVelocityWasmInterop {
            /// <summary>
            /// The three velocity components go flat as doubles p1 to p3, so no memory is needed
            /// for the call.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.set-velocity"), WasmImportLinkage]
            public static extern void wasmImportSetVelocity(int p0, double p1, double p2, double p3);
            
        }
        public static class TeleportWasmInterop {
            /// <summary>
            /// Three double coordinates follow the handle, then one more int, p4; argument order
            /// must match the host exactly, since all three doubles share a type and a swap would
            /// not fail to link.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]entity.teleport"), WasmImportLinkage]
            public static extern void wasmImportTeleport(int p0, double p1, double p2, double p3, int p4);
            
        }
    }
    /// <summary>
    /// Methods of the world resource: p0 is always the world handle, for example the value returned
    /// by entity.get-world.
    /// </summary>
    internal static class World {
        public static class BroadcastSystemMessageWasmInterop {
            /// <summary>
            /// p1 is the message's text-component handle and p2 the overlay flag (0 or 1).
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.broadcast-system-message"), WasmImportLinkage]
            public static extern void wasmImportBroadcastSystemMessage(int p0, int p1, int p2);
            
        }
        public static class CreateExplosionWasmInterop {
            /// <summary>
            /// After the handle come three doubles, a float and two ints; the core types alone fix
            /// this order, so reordering arguments of the same type compiles and links but passes
            /// wrong values.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.create-explosion"), WasmImportLinkage]
            public static extern void wasmImportCreateExplosion(int p0, double p1, double p2, double p3, float p4, int p5, int p6);
            
        }
        public static class GetBlockStateIdWasmInterop {
            /// <summary>
            /// Returns the block state as an int directly from the handle plus three ints, while
            /// get-block-state below needs a pointer p4 for its larger result.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-block-state-id"), WasmImportLinkage]
            public static extern int wasmImportGetBlockStateId(int p0, int p1, int p2, int p3);
            
        }
        public static class GetBlockStateWasmInterop {
            /// <summary>
            /// The host writes the block-state result at p4, so p4 must point at memory the caller
            /// owns until it has read the result back.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-block-state"), WasmImportLinkage]
            public static extern void wasmImportGetBlockState(int p0, int p1, int p2, int p3, nint p4);
            
        }
        public static class GetDimensionWasmInterop {
            /// <summary>
            /// The dimension result comes back through the memory at p1.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-dimension"), WasmImportLinkage]
            public static extern void wasmImportGetDimension(int p0, nint p1);
            
        }
        public static class GetEntitiesWasmInterop {
            /// <summary>
            /// Entities arrive through the memory at p1, because a collection cannot fit a single
            /// return value.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-entities"), WasmImportLinkage]
            public static extern void wasmImportGetEntities(int p0, nint p1);
            
        }
        public static class GetIdWasmInterop {
            /// <summary>
            /// Unlike entity.get-id, the world id is written at p1 instead of being returned.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-id"), WasmImportLinkage]
            public static extern void wasmImportGetId(int p0, nint p1);
            
        }
        public static class GetMinYWasmInterop {
            /// <summary>
            /// The minimum Y comes back directly as an int.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-min-y"), WasmImportLinkage]
            public static extern int wasmImportGetMinY(int p0);
            
        }
        public static class GetMotionBlockingHeightWasmInterop {
            /// <summary>
            /// Takes the handle and two ints and returns one int height directly.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-motion-blocking-height"), WasmImportLinkage]
            public static extern int wasmImportGetMotionBlockingHeight(int p0, int p1, int p2);
            
        }
        public static class GetScoreboardWasmInterop {
            /// <summary>
            /// The int returned is a scoreboard handle rather than a plain number.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-scoreboard"), WasmImportLinkage]
            public static extern int wasmImportGetScoreboard(int p0);
            
        }
        public static class GetSeaLevelWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-sea-level"), WasmImportLinkage]
            public static extern int wasmImportGetSeaLevel(int p0);
            
        }
        public static class GetTimeOfDayWasmInterop {
            /// <summary>
            /// Time of day is a 64-bit long; narrowing it to int would change the core signature
            /// and break linking.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-time-of-day"), WasmImportLinkage]
            public static extern long wasmImportGetTimeOfDay(int p0);
            
        }
        public static class GetTopBlockYWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-top-block-y"), WasmImportLinkage]
            public static extern int wasmImportGetTopBlockY(int p0, int p1, int p2);
            
        }
        public static class GetWorldAgeWasmInterop {
            /// <summary>
            /// World age is also a 64-bit long returned directly.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.get-world-age"), WasmImportLinkage]
            public static extern long wasmImportGetWorldAge(int p0);
            
        }
        public static class IsRainingWasmInterop {
            /// <summary>
            /// Weather queries return 0 or 1 as an int, like the entity boolean queries.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.is-raining"), WasmImportLinkage]
            public static extern int wasmImportIsRaining(int p0);
            
        }
        public static class IsThunderingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.is-thundering"), WasmImportLinkage]
            public static extern int wasmImportIsThundering(int p0);
            
        }
        public static class PlaySoundWasmInterop {
            /// <summary>
            /// p1 is a pointer into linear memory followed by an int p2, then three double
            /// coordinates and two floats; the memory at p1 must stay valid for the whole call.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.play-sound"), WasmImportLinkage]
            public static extern void wasmImportPlaySound(int p0, nint p1, int p2, int p3, double p4, double p5, double p6, float p7, float p8);
            
        }
        public static class SetBlockStateWasmInterop {
            /// <summary>
            /// p4 (the block state id) and p5 (the BlockFlags bits) follow the three
            /// coordinates.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.set-block-state"), WasmImportLinkage]
            public static extern void wasmImportSetBlockState(int p0, int p1, int p2, int p3, int p4, int p5);
            
        }
        public static class SetRainingWasmInterop {
            /// <summary>
            /// The raining flag is passed in p1 as 0 or 1.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.set-raining"), WasmImportLinkage]
            public static extern void wasmImportSetRaining(int p0, int p1);
            
        }
        public static class SetThunderingWasmInterop {
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.set-thundering"), WasmImportLinkage]
            public static extern void wasmImportSetThundering(int p0, int p1);
            
        }
        public static class SetTimeOfDayWasmInterop {
            /// <summary>
            /// The new time goes as a 64-bit long, matching what get-time-of-day returns.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.set-time-of-day"), WasmImportLinkage]
            public static extern void wasmImportSetTimeOfDay(int p0, long p1);
            
        }
        public static class SpawnParticleWasmInterop {
            /// <summary>
            /// p1 points into linear memory with an int p2 after it, then six doubles, a float and
            /// a final int; with this many same-typed doubles, keep their order exactly as the host
            /// expects.
            /// </summary>
            [DllImport("pumpkin:plugin/world@0.1.0", EntryPoint = "[method]world.spawn-particle"), WasmImportLinkage]
            public static extern void wasmImportSpawnParticle(int p0, nint p1, int p2, double p3, double p4, double p5, double p6, double p7, double p8, float p9, int p10);
            
        }
    }
}
