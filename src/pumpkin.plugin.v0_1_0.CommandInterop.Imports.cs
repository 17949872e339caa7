namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Groups the raw imports by resource; every [method] import takes that resource's i32 handle
    /// as p0, while constructors and static functions do not.
    /// </summary>
    public static class CommandImportsInterop
    {
        internal static class Command
        {
            public static class ConstructorWasmInterop
            {
                /// <summary>
                /// Two pointer-and-length pairs go in; the returned i32 is the new command's
                /// handle, owned by the caller.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[constructor]command"), WasmImportLinkage]
                public static extern int wasmImportConstructor(IntPtr p0, int p1, IntPtr p2, int p3);
            }

            public static class ExecuteWithHandlerIdWasmInterop
            {
                /// <summary>
                /// Only an i32 id crosses the boundary, never a delegate, so the handler is named
                /// by that number.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command.execute-with-handler-id"), WasmImportLinkage]
                public static extern void wasmImportExecuteWithHandlerId(int p0, int p1);
            }

            public static class ThenWasmInterop
            {
                /// <summary>
                /// The second i32 is the handle of the node being attached.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command.then"), WasmImportLinkage]
                public static extern void wasmImportThen(int p0, int p1);
            }

        }

        /// <summary>
        /// The two static imports build a node and return its handle; the three method imports take
        /// an existing node's handle first.
        /// </summary>
        internal static class CommandNode
        {
            public static class ArgumentWasmInterop
            {
                /// <summary>
                /// Takes a pointer and length (p0, p1), then the fields of a LoweredArgumentType in
                /// order: Tag as p2, f0 as p3, f1 as p4, f2 as p5 and f3 as p6. These parameter
                /// types must match that struct's field types exactly.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[static]command-node.argument"), WasmImportLinkage]
                public static extern int wasmImportArgument(IntPtr p0, int p1, int p2, IntPtr p3, long p4, int p5, long p6);
            }

            public static class ExecuteWithHandlerIdWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-node.execute-with-handler-id"), WasmImportLinkage]
                public static extern void wasmImportExecuteWithHandlerId(int p0, int p1);
            }

            public static class LiteralWasmInterop
            {
                /// <summary>
                /// Only a pointer and a length go in; the returned i32 is the new node's handle.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[static]command-node.literal"), WasmImportLinkage]
                public static extern int wasmImportLiteral(IntPtr p0, int p1);
            }

            public static class RequireWithHandlerIdWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-node.require-with-handler-id"), WasmImportLinkage]
                public static extern void wasmImportRequireWithHandlerId(int p0, int p1);
            }

            public static class ThenWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-node.then"), WasmImportLinkage]
                public static extern void wasmImportThen(int p0, int p1);
            }

        }

        /// <summary>
        /// The imports with an IntPtr last (as-player, get-command-sender-type, position, world)
        /// write into a return area at that address; the rest return a single i32 or nothing.
        /// </summary>
        internal static class CommandSender
        {
            public static class AsPlayerWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.as-player"), WasmImportLinkage]
                public static extern void wasmImportAsPlayer(int p0, IntPtr p1);
            }

            public static class GetCommandSenderTypeWasmInterop
            {
                /// <summary>
                /// Fills a CommandSenderInterop.ReturnArea, which LiftCommandSenderType then reads.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.get-command-sender-type"), WasmImportLinkage]
                public static extern void wasmImportGetCommandSenderType(int p0, IntPtr p1);
            }

            public static class GetLocaleWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.get-locale"), WasmImportLinkage]
                public static extern int wasmImportGetLocale(int p0);
            }

            public static class HasPermissionLevelWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.has-permission-level"), WasmImportLinkage]
                public static extern int wasmImportHasPermissionLevel(int p0, int p1);
            }

            public static class HasPermissionWasmInterop
            {
                /// <summary>
                /// After the handle come an i32 and then a pointer and length; the bytes at p2 must
                /// stay in place for the duration of the call.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.has-permission"), WasmImportLinkage]
                public static extern int wasmImportHasPermission(int p0, int p1, IntPtr p2, int p3);
            }

            public static class IsConsoleWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.is-console"), WasmImportLinkage]
                public static extern int wasmImportIsConsole(int p0);
            }

            public static class IsPlayerWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.is-player"), WasmImportLinkage]
                public static extern int wasmImportIsPlayer(int p0);
            }

            public static class PermissionLevelWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.permission-level"), WasmImportLinkage]
                public static extern int wasmImportPermissionLevel(int p0);
            }

            public static class PositionWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.position"), WasmImportLinkage]
                public static extern void wasmImportPosition(int p0, IntPtr p1);
            }

            public static class SendMessageWasmInterop
            {
                /// <summary>
                /// The message is passed as a single i32, not as a pointer and length.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.send-message"), WasmImportLinkage]
                public static extern void wasmImportSendMessage(int p0, int p1);
            }

            public static class SetSuccessCountWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.set-success-count"), WasmImportLinkage]
                public static extern void wasmImportSetSuccessCount(int p0, int p1);
            }

            public static class ShouldBroadcastConsoleToOpsWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.should-broadcast-console-to-ops"), WasmImportLinkage]
                public static extern int wasmImportShouldBroadcastConsoleToOps(int p0);
            }

            public static class ShouldReceiveFeedbackWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.should-receive-feedback"), WasmImportLinkage]
                public static extern int wasmImportShouldReceiveFeedback(int p0);
            }

            public static class ShouldTrackOutputWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.should-track-output"), WasmImportLinkage]
                public static extern int wasmImportShouldTrackOutput(int p0);
            }

            public static class WorldWasmInterop
            {
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]command-sender.world"), WasmImportLinkage]
                public static extern void wasmImportWorld(int p0, IntPtr p1);
            }

        }

        internal static class ConsumedArgs
        {
            public static class GetValueWasmInterop
            {
                /// <summary>
                /// p1 and p2 are a pointer and length; p3 is the address of a 56-byte
                /// ConsumedArgsInterop.ReturnArea, which LiftCommandArg reads after the call.
                /// </summary>
                [DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[method]consumed-args.get-value"), WasmImportLinkage]
                public static extern void wasmImportGetValue(int p0, IntPtr p1, int p2, IntPtr p3);
            }

        }

    }

    /// <summary>
    /// Lifts the Arg variant that get-value writes to its return area: the tag byte at 0, the
    /// payload at 8 (the largest alignment among the cases, set by the doubles).
    /// </summary>
    internal static unsafe class ConsumedArgsInterop
    {
        /// <summary>
        /// 56 bytes aligned to 8: the largest case is Num, a result (tag, then at 8 a number of 16
        /// bytes or a not-in-bounds of 40) of 48 bytes after the Arg's own 8.
        /// </summary>
        [System.Runtime.CompilerServices.InlineArray(7)]
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct ReturnArea
        {
            /// <summary>
            /// InlineArray repeats this single field 7 times, giving 56 bytes; the attribute
            /// requires the struct to have exactly one field.
            /// </summary>
            private ulong buffer;
        }

        /// <summary>
        /// Switches on the tag at ptr[0] and builds the matching Arg case from the payload. Each
        /// handle it reads is wrapped in a new resource object, and each string is copied into a
        /// managed string. ptr must point at a return area that the host has already filled.
        /// </summary>
        internal static ICommandImports.Arg LiftCommandArg(byte* ptr)
        {
            var payload = ptr + 8;
            switch (ptr[0])
            {
                case ICommandImports.Arg.Tags.Entities:
                {
                    var entities = new System.Collections.Generic.List<IWorldImports.Entity>();
                    // A list is a pointer followed by an i32 count; sizeof(nint) places the count
                    // right after the pointer, at payload + 4 on 32-bit wasm.
                    var handles = (int*) *(nint*) payload;
                    var count = *(int*) (payload + sizeof(nint));
                    // A count of 0 gives an empty list, and the handles pointer is then never
                    // dereferenced.
                    for (int i = 0; i < count; i++)
                    {
                        entities.Add(new IWorldImports.Entity(new IWorldImports.Entity.THandle(handles[i])));
                    }
                    return ICommandImports.Arg.Entities(entities);
                }
                case ICommandImports.Arg.Tags.Entity:
                    // A single handle read straight from the payload, with no pointer in between.
                    return ICommandImports.Arg.Entity(new IWorldImports.Entity(new IWorldImports.Entity.THandle(*(int*) payload)));
                case ICommandImports.Arg.Tags.Players:
                {
                    var players = new System.Collections.Generic.List<IPlayerImports.Player>();
                    var handles = (int*) *(nint*) payload;
                    var count = *(int*) (payload + sizeof(nint));
                    for (int i = 0; i < count; i++)
                    {
                        players.Add(new IPlayerImports.Player(new IPlayerImports.Player.THandle(handles[i])));
                    }
                    return ICommandImports.Arg.Players(players);
                }
                case ICommandImports.Arg.Tags.BlockPos:
                    // Three i32 coordinates packed at offsets 0, 4 and 8.
                    return ICommandImports.Arg.BlockPos((*(int*) payload, *(int*) (payload + 4), *(int*) (payload + 8)));
                case ICommandImports.Arg.Tags.Pos3d:
                    // Doubles at offsets 0, 8 and 16, 24 bytes in all.
                    return ICommandImports.Arg.Pos3d((*(double*) payload, *(double*) (payload + 8), *(double*) (payload + 16)));
                case ICommandImports.Arg.Tags.Pos2d:
                    return ICommandImports.Arg.Pos2d((*(double*) payload, *(double*) (payload + 8)));
                case ICommandImports.Arg.Tags.Rotation:
                    // A tuple of float, bool, float, bool. Each bool is one byte, padded so that
                    // the next float starts on a 4-byte boundary, which gives offsets 0, 4, 8 and
                    // 12. Any nonzero byte counts as true.
                    return ICommandImports.Arg.Rotation((*(float*) payload, payload[4] != 0, *(float*) (payload + 8), payload[12] != 0));
                case ICommandImports.Arg.Tags.GameMode:
                    // Enum cases are one byte, and the cast does not check that the value is a
                    // defined member.
                    return ICommandImports.Arg.GameMode((ICommandImports.Gamemode) payload[0]);
                case ICommandImports.Arg.Tags.Difficulty:
                    return ICommandImports.Arg.Difficulty((IServerImports.Difficulty) payload[0]);
                case ICommandImports.Arg.Tags.Item:
                    // Each string-carrying case, from Item through Enchantment, lifts its single
                    // string the same way through LiftString.
                    return ICommandImports.Arg.Item(LiftString(payload));
                case ICommandImports.Arg.Tags.ItemPredicate:
                    return ICommandImports.Arg.ItemPredicate(LiftString(payload));
                case ICommandImports.Arg.Tags.ResourceLocation:
                    return ICommandImports.Arg.ResourceLocation(LiftString(payload));
                case ICommandImports.Arg.Tags.Block:
                    return ICommandImports.Arg.Block(LiftString(payload));
                case ICommandImports.Arg.Tags.BlockPredicate:
                    return ICommandImports.Arg.BlockPredicate(LiftString(payload));
                case ICommandImports.Arg.Tags.BossbarColor:
                    return ICommandImports.Arg.BossbarColor((ICommandImports.BossbarColor) payload[0]);
                case ICommandImports.Arg.Tags.BossbarStyle:
                    return ICommandImports.Arg.BossbarStyle((ICommandImports.BossbarStyle) payload[0]);
                case ICommandImports.Arg.Tags.Particle:
                    return ICommandImports.Arg.Particle(LiftString(payload));
                case ICommandImports.Arg.Tags.Msg:
                    return ICommandImports.Arg.Msg(LiftString(payload));
                case ICommandImports.Arg.Tags.TextComponent:
                    // The text component arrives as one i32 handle and is wrapped without copying
                    // anything.
                    return ICommandImports.Arg.TextComponent(new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(*(int*) payload)));
                case ICommandImports.Arg.Tags.Time:
                    return ICommandImports.Arg.Time(*(int*) payload);
                case ICommandImports.Arg.Tags.Num:
                    // A result: its tag byte, then at 8 the number (Ok) or the not-in-bounds (Err).
                    if (payload[0] == PluginWorld.Result<ICommandImports.Number, ICommandImports.NotInBounds>.Tags.Ok)
                    {
                        // Example: for an Ok holding Int32 7, ptr[0] is Num's tag, payload[0] is
                        // the Ok tag, payload[8] (ptr + 16) is the Int32 tag, and the 7 sits at
                        // payload + 16.
                        return ICommandImports.Arg.Num(PluginWorld.Result<ICommandImports.Number, ICommandImports.NotInBounds>.Ok(LiftNumber(payload + 8)));
                    }
                    // Any result tag other than Ok is read as Err without further checking.
                    return ICommandImports.Arg.Num(PluginWorld.Result<ICommandImports.Number, ICommandImports.NotInBounds>.Err(LiftNotInBounds(payload + 8)));
                case ICommandImports.Arg.Tags.@bool:
                    // The bool is one byte, and any nonzero value counts as true.
                    return ICommandImports.Arg.@bool(payload[0] != 0);
                case ICommandImports.Arg.Tags.Simple:
                    return ICommandImports.Arg.Simple(LiftString(payload));
                case ICommandImports.Arg.Tags.SoundCategory:
                    return ICommandImports.Arg.SoundCategory((ICommandImports.SoundCategory) payload[0]);
                case ICommandImports.Arg.Tags.DamageType:
                    return ICommandImports.Arg.DamageType(LiftString(payload));
                case ICommandImports.Arg.Tags.Effect:
                    return ICommandImports.Arg.Effect(LiftString(payload));
                case ICommandImports.Arg.Tags.Enchantment:
                    return ICommandImports.Arg.Enchantment(LiftString(payload));
                case ICommandImports.Arg.Tags.EntityAnchor:
                    return ICommandImports.Arg.EntityAnchor((ICommandImports.EntityAnchor) payload[0]);
                default:
                    // An unknown tag throws before any payload byte is read.
                    throw new ArgumentException("invalid discriminant: " + ptr[0]);
            }
        }

        /// <summary>
        /// A number: its tag byte, then the value at 8.
        /// </summary>
        private static ICommandImports.Number LiftNumber(byte* ptr)
        {
            // Every case reads at ptr + 8, even the 4-byte Float32 and Int32 cases, because the
            // 8-byte cases set the payload's alignment; a number therefore occupies 16 bytes.
            switch (ptr[0])
            {
                case ICommandImports.Number.Tags.Float64:
                    return ICommandImports.Number.Float64(*(double*) (ptr + 8));
                case ICommandImports.Number.Tags.Float32:
                    return ICommandImports.Number.Float32(*(float*) (ptr + 8));
                case ICommandImports.Number.Tags.Int32:
                    return ICommandImports.Number.Int32(*(int*) (ptr + 8));
                case ICommandImports.Number.Tags.Int64:
                    return ICommandImports.Number.Int64(*(long*) (ptr + 8));
                default:
                    throw new ArgumentException("invalid discriminant: " + ptr[0]);
            }
        }

        /// <summary>
        /// Its tag byte, then at 8 the pair of numbers, 16 bytes each.
        /// </summary>
        private static ICommandImports.NotInBounds LiftNotInBounds(byte* ptr)
        {
            // Both numbers are lifted before the outer tag is checked, so a bad inner tag throws
            // first. The second number starts at 8 + 16 = 24, which makes 40 bytes in all.
            var pair = (LiftNumber(ptr + 8), LiftNumber(ptr + 24));
            switch (ptr[0])
            {
                case ICommandImports.NotInBounds.Tags.LowerBound:
                    return ICommandImports.NotInBounds.LowerBound(pair);
                case ICommandImports.NotInBounds.Tags.UpperBound:
                    return ICommandImports.NotInBounds.UpperBound(pair);
                default:
                    throw new ArgumentException("invalid discriminant: " + ptr[0]);
            }
        }

        /// <summary>
        /// A string the host malloc'd: pointer, then int byte length after it.
        /// </summary>
        private static string LiftString(byte* ptr)
        {
            // The length counts bytes, not characters: a one-character "é" has length 2. The bytes
            // are copied into a new managed string.
            return System.Text.Encoding.UTF8.GetString((byte*) *(nint*) ptr, *(int*) (ptr + sizeof(nint)));
        }
    }

    /// <summary>
    /// Lifts the command-sender-type variant from get-command-sender-type's return area.
    /// </summary>
    internal static unsafe class CommandSenderInterop
    {
        /// <summary>
        /// The tag byte at 0, then the payload at 4: the player handle, or the command block
        /// entity handle and the world handle.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct ReturnArea
        {
            public byte Tag;
            public int Handle0;
            /// <summary>
            /// Read only for CommandBlock, where it holds the world handle; for every other case
            /// these bytes are ignored.
            /// </summary>
            public int Handle1;
        }

        internal static ICommandImports.CommandSenderType LiftCommandSenderType(byte* ptr)
        {
            var area = (ReturnArea*) ptr;
            // Rcon, Console and Dummy carry no payload, Player reads only Handle0, and
            // CommandBlock reads both handles.
            switch (area->Tag)
            {
                case ICommandImports.CommandSenderType.Tags.Rcon:
                    return ICommandImports.CommandSenderType.Rcon();
                case ICommandImports.CommandSenderType.Tags.Console:
                    return ICommandImports.CommandSenderType.Console();
                case ICommandImports.CommandSenderType.Tags.Player:
                    return ICommandImports.CommandSenderType.Player(new IPlayerImports.Player(new IPlayerImports.Player.THandle(area->Handle0)));
                case ICommandImports.CommandSenderType.Tags.CommandBlock:
                    // The command block entity's handle and the world's handle are paired into a
                    // tuple.
                    return ICommandImports.CommandSenderType.CommandBlock((new IBlockEntityImports.CommandBlockEntity(new IBlockEntityImports.CommandBlockEntity.THandle(area->Handle0)), new IWorldImports.World(new IWorldImports.World.THandle(area->Handle1))));
                case ICommandImports.CommandSenderType.Tags.Dummy:
                    return ICommandImports.CommandSenderType.Dummy();
                default:
                    throw new ArgumentException("invalid discriminant: " + area->Tag);
            }
        }
    }

    /// <summary>
    /// Lowers an ArgumentType to the flat parameters of [static]command-node.argument.
    /// </summary>
    internal static class CommandNodeInterop
    {
        /// <summary>
        /// The tag, then the four slots every case shares: f0 (IntPtr) the first option's flag, the
        /// string type, the time or the resource's pointer; f1 (long) the first value's bits or the
        /// resource's byte length; f2 (int) the second option's flag; f3 (long) the second value's
        /// bits. 32-bit values sit in the low half of a long. Unused slots stay 0.
        /// </summary>
        internal struct LoweredArgumentType
        {
            /// <summary>
            /// Passed unchanged as the import's p2.
            /// </summary>
            public int Tag;
            /// <summary>
            /// An IntPtr because the resource case stores an address here; every other case stores
            /// a small integer.
            /// </summary>
            public IntPtr f0;
            public long f1;
            public int f2;
            public long f3;
            /// <summary>
            /// Keeps the resource's UTF-8 bytes pinned until the call returns; Free after it.
            /// </summary>
            internal GCHandle pin;

            /// <summary>
            /// Does nothing when nothing was pinned, so it can follow every lowering. Call it only
            /// after the import returns, because once the array is unpinned the garbage collector
            /// may move it.
            /// </summary>
            internal void Free()
            {
                if (pin.IsAllocated)
                {
                    pin.Free();
                }
            }
        }

        internal static LoweredArgumentType LowerArgumentType(ICommandImports.ArgumentType argType)
        {
            // Fills only the slots that the case uses; any tag not listed in the switch keeps all
            // slots at 0 and makes no pin.
            var lowered = new LoweredArgumentType { Tag = argType.Tag };
            switch (argType.Tag)
            {
                case ICommandImports.ArgumentType.Tags.@float:
                {
                    var (min, max) = argType.AsFloat;
                    // f0 is set to 1 or 0; the int converts to IntPtr implicitly.
                    lowered.f0 = min.HasValue ? 1 : 0;
                    // The uint cast zero-extends. For example, -1.0f has bits 0xBF800000, which
                    // would sign-extend to 0xFFFFFFFFBF800000 as a long; here it stays
                    // 0x00000000BF800000, with the upper half 0.
                    lowered.f1 = min.HasValue ? (long) (uint) BitConverter.SingleToInt32Bits(min.Value) : 0;
                    lowered.f2 = max.HasValue ? 1 : 0;
                    lowered.f3 = max.HasValue ? (long) (uint) BitConverter.SingleToInt32Bits(max.Value) : 0;
                    break;
                }
                case ICommandImports.ArgumentType.Tags.@double:
                {
                    var (min, max) = argType.AsDouble;
                    lowered.f0 = min.HasValue ? 1 : 0;
                    // A double needs all 64 bits, so its bits go in with no narrowing cast.
                    lowered.f1 = min.HasValue ? BitConverter.DoubleToInt64Bits(min.Value) : 0;
                    lowered.f2 = max.HasValue ? 1 : 0;
                    lowered.f3 = max.HasValue ? BitConverter.DoubleToInt64Bits(max.Value) : 0;
                    break;
                }
                case ICommandImports.ArgumentType.Tags.Integer:
                {
                    var (min, max) = argType.AsInteger;
                    lowered.f0 = min.HasValue ? 1 : 0;
                    // The same zero-extension as for floats: a min of -5 becomes 4294967291
                    // (0xFFFFFFFB) in f1.
                    lowered.f1 = min.HasValue ? (long) (uint) min.Value : 0;
                    lowered.f2 = max.HasValue ? 1 : 0;
                    lowered.f3 = max.HasValue ? (long) (uint) max.Value : 0;
                    break;
                }
                case ICommandImports.ArgumentType.Tags.@long:
                {
                    var (min, max) = argType.AsLong;
                    lowered.f0 = min.HasValue ? 1 : 0;
                    // A long already fills the whole slot, so it is stored as is.
                    lowered.f1 = min.HasValue ? min.Value : 0;
                    lowered.f2 = max.HasValue ? 1 : 0;
                    lowered.f3 = max.HasValue ? max.Value : 0;
                    break;
                }
                case ICommandImports.ArgumentType.Tags.@string:
                    // The string kind is an enum, so its integer value goes in f0 and every other
                    // slot stays 0.
                    lowered.f0 = (int) argType.AsString;
                    break;
                case ICommandImports.ArgumentType.Tags.Time:
                    // The time value goes in f0, and f1 to f3 stay 0.
                    lowered.f0 = argType.AsTime;
                    break;
                case ICommandImports.ArgumentType.Tags.Resource:
                {
                    // GetBytes makes a new array, and the pin stops the garbage collector from
                    // moving it while its address sits in f0.
                    var utf8 = System.Text.Encoding.UTF8.GetBytes(argType.AsResource);
                    lowered.pin = GCHandle.Alloc(utf8, GCHandleType.Pinned);
                    lowered.f0 = lowered.pin.AddrOfPinnedObject();
                    // f1 holds the byte count, which differs from the character count for any
                    // non-ASCII text.
                    lowered.f1 = utf8.Length;
                    break;
                }
            }
            // Returned by value; the caller holds the pin and must call Free on this copy after
            // the import returns.
            return lowered;
        }
    }
}
