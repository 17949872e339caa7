/*
 * Declares the plugin-side types for the host's command interface: int-backed enums, tagged unions
 * that carry values across the boundary, and wrappers around host handles whose methods call host
 * imports. Each union holds a byte Tag and one boxed payload. A static factory picks the tag, and
 * the matching As accessor unboxes the payload or throws ArgumentException when the tag differs.
 * Each wrapper passes its int handle to the host, keeps itself reachable with GC.KeepAlive until
 * the call is done, and drops the host resource once on Dispose. A command is built by creating a
 * Command, chaining CommandNode trees onto it with Then, attaching handler ids, and passing it to
 * Context.RegisterCommand.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
  /// <summary>
  /// Serves only as a container: every member is a nested enum or class, reached as
  /// ICommandImports.Name.
  /// </summary>
  public interface ICommandImports
  {
    
    /// <summary>
    /// Values are the ints 0 through 6 in declaration order, so PINK is 0 and WHITE is 6.
    /// Reordering members changes what every stored or transmitted int means.
    /// </summary>
    public enum BossbarColor:int
    {
      PINK,
      BLUE,
      RED,
      GREEN,
      YELLOW,
      PURPLE,
      WHITE,
    }
    
    
    /// <summary>
    /// Style for boss bar notches
    /// </summary>
    public enum BossbarStyle:int
    {
      /// <summary>
      /// NO_DIVISION is 0 and each later member counts up by one, ending with NOTCHES20 at 4. The
      /// digits in the names are not the stored values.
      /// </summary>
      NO_DIVISION,
      NOTCHES6,
      NOTCHES10,
      NOTCHES12,
      NOTCHES20,
    }
    
    
    /// <summary>
    /// Anchor point for entity position
    /// </summary>
    public enum EntityAnchor:int
    {
      /// <summary>
      /// FEET is 0 and EYES is 1.
      /// </summary>
      FEET,
      EYES,
    }
    
    
    /// <summary>
    /// Game modes
    /// </summary>
    public enum Gamemode:int
    {
      /// <summary>
      /// Ints 0 to 3 follow declaration order. ICommonImports.GameMode lists the same four names in
      /// the same order as a separate type, so a cast through int moves a value between the two
      /// unchanged, for example CREATIVE stays 1.
      /// </summary>
      SURVIVAL,
      CREATIVE,
      ADVENTURE,
      SPECTATOR,
    }
    
    
    /// <summary>
    /// OP permission levels
    /// </summary>
    public enum PermissionLevel:int
    {
      /// <summary>
      /// Each member's int equals the level it names, so ZERO through FOUR are 0 through 4.
      /// CommandSender.PermissionLevel and HasPermissionLevel rely on this by casting straight
      /// between int and this enum.
      /// </summary>
      ZERO,
      ONE,
      TWO,
      THREE,
      FOUR,
    }
    
    
    /// <summary>
    /// Sound categories
    /// </summary>
    public enum SoundCategory:int
    {
      /// <summary>
      /// MASTER is 0 and UI is 10. The eleven members count up in the order listed.
      /// </summary>
      MASTER,
      MUSIC,
      RECORDS,
      WEATHER,
      BLOCKS,
      HOSTILE,
      NEUTRAL,
      PLAYERS,
      AMBIENT,
      VOICE,
      UI,
    }
    
    
    /// <summary>
    /// Payload of ArgumentType.@string. SINGLE_WORD, QUOTABLE and GREEDY are 0, 1 and 2.
    /// </summary>
    public enum StringType:int
    {
      SINGLE_WORD,
      QUOTABLE,
      GREEDY,
    }
    
    
    /// <summary>
    /// A number value that can be int, long, float, or double
    /// </summary>
    
    public class Number {
      /// <summary>
      /// Names the case that built this instance, and so the one As accessor that may be read. Its
      /// values come from Number.Tags.
      /// </summary>
      public readonly byte Tag;
      /// <summary>
      /// Boxed payload. Its runtime type always matches Tag, because the constructor is private and
      /// only the four factories below call it, each with its own tag.
      /// </summary>
      private object? value;
      
      /// <summary>
      /// Private, so an instance can only be made through a factory that pairs the right tag with
      /// the right payload.
      /// </summary>
      private Number(byte tag, object? value)
      {
        this.Tag = tag;
        this.value = value;
      }
      
      /// <summary>
      /// Boxes the double under tag 0. For example, Float64(1.5).AsFloat64 returns 1.5, while
      /// AsInt32 on the same instance throws.
      /// </summary>
      public static Number Float64(double float64)
      {
        return new Number(Tags.Float64, float64);
      }
      
      /// <summary>
      /// Boxes the float under tag 1. The accessors never convert between cases, so a Float32
      /// cannot be read through AsFloat64.
      /// </summary>
      public static Number Float32(float float32)
      {
        return new Number(Tags.Float32, float32);
      }
      
      /// <summary>
      /// Int32(7) stores a boxed int under tag 2. Reading AsInt64 on it throws instead of widening
      /// to 7L.
      /// </summary>
      public static Number Int32(int int32)
      {
        return new Number(Tags.Int32, int32);
      }
      
      /// <summary>
      /// Boxes the long under tag 3.
      /// </summary>
      public static Number Int64(long int64)
      {
        return new Number(Tags.Int64, int64);
      }
      
      /// <summary>
      /// Unboxes only when Tag is Float64. Any other tag throws ArgumentException whose message
      /// ends with the numeric tag, so an Int64 number gives "expected Float64, got 3".
      /// </summary>
      public double AsFloat64
      {
        get
        {
          if (Tag == Tags.Float64)
          {
            // The factory boxed a non-null double under this tag, so the unboxing cast cannot meet
            // null here.
            return (double) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Float64, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Same check-then-unbox pattern with tag 1. An exact float box is needed, which Float32
      /// always provides.
      /// </summary>
      public float AsFloat32
      {
        get
        {
          if (Tag == Tags.Float32)
          {
            return (float) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Float32, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Accepts only tag 2. A Number built by Int64 with a small value such as 5 still throws
      /// here.
      /// </summary>
      public int AsInt32
      {
        get
        {
          if (Tag == Tags.Int32)
          {
            return (int) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Int32, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Accepts only tag 3 and unboxes the stored long.
      /// </summary>
      public long AsInt64
      {
        get
        {
          if (Tag == Tags.Int64)
          {
            return (long) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Int64, got " + Tag);
          }
        }
      }
      
      /// <summary>
      /// Byte codes 0 to 3 in factory order. Tag holds them, and the error messages print them as
      /// numbers.
      /// </summary>
      public class Tags
      {
        public const byte Float64 = 0;
        public const byte Float32 = 1;
        public const byte Int32 = 2;
        public const byte Int64 = 3;
      }
    }

    
    
    /// <summary>
    /// Error when value is not within bounds
    /// </summary>
    
    public class NotInBounds {
      /// <summary>
      /// Tells which bound was violated, and so whether AsLowerBound or AsUpperBound may be read.
      /// </summary>
      public readonly byte Tag;
      private object? value;
      
      private NotInBounds(byte tag, object? value)
      {
        this.Tag = tag;
        this.value = value;
      }
      
      /// <summary>
      /// Stores the pair of Number values boxed as one tuple under tag 0. Neither element is
      /// checked or reordered.
      /// </summary>
      public static NotInBounds LowerBound((ICommandImports.Number, ICommandImports.Number) lowerBound)
      {
        return new NotInBounds(Tags.LowerBound, lowerBound);
      }
      
      /// <summary>
      /// Stores the pair under tag 1. Each Number inside keeps its own tag, so its elements may be
      /// of different number kinds.
      /// </summary>
      public static NotInBounds UpperBound((ICommandImports.Number, ICommandImports.Number) upperBound)
      {
        return new NotInBounds(Tags.UpperBound, upperBound);
      }
      
      /// <summary>
      /// Unboxes the pair when Tag is LowerBound. An UpperBound instance throws, so check Tag first
      /// when handling either case.
      /// </summary>
      public (ICommandImports.Number, ICommandImports.Number) AsLowerBound
      {
        get
        {
          if (Tag == Tags.LowerBound)
          {
            return ((ICommandImports.Number, ICommandImports.Number)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected LowerBound, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Accepts only tag 1. The tuple comes back as the same two Number references it was built
      /// with.
      /// </summary>
      public (ICommandImports.Number, ICommandImports.Number) AsUpperBound
      {
        get
        {
          if (Tag == Tags.UpperBound)
          {
            return ((ICommandImports.Number, ICommandImports.Number)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected UpperBound, got " + Tag);
          }
        }
      }
      
      /// <summary>
      /// LowerBound is 0 and UpperBound is 1.
      /// </summary>
      public class Tags
      {
        public const byte LowerBound = 0;
        public const byte UpperBound = 1;
      }
    }

    
    /// <summary>
    /// Consumed command argument value
    /// </summary>
    
    public class Arg {
      /// <summary>
      /// One of the 28 codes in Arg.Tags. It selects the single As accessor that returns without
      /// throwing.
      /// </summary>
      public readonly byte Tag;
      private object? value;
      
      /// <summary>
      /// Private. Each factory below pairs its own tag with its own payload type, which keeps every
      /// accessor's cast consistent with the tag it checks.
      /// </summary>
      private Arg(byte tag, object? value)
      {
        this.Tag = tag;
        this.value = value;
      }
      
      /// <summary>
      /// Entity selection (multiple)
      /// </summary>
      public static Arg Entities(List<IWorldImports.Entity> entities)
      {
        // The list is stored by reference, not copied, so later changes to it show through
        // AsEntities.
        return new Arg(Tags.Entities, entities);
      }
      
      /// <summary>
      /// Single entity selection
      /// </summary>
      public static Arg Entity(IWorldImports.Entity entity)
      {
        // Keeps the Entity wrapper object itself under tag 1.
        return new Arg(Tags.Entity, entity);
      }
      
      /// <summary>
      /// Player selection (multiple)
      /// </summary>
      public static Arg Players(List<IPlayerImports.Player> players)
      {
        // Also keeps the caller's list reference, under tag 2.
        return new Arg(Tags.Players, players);
      }
      
      /// <summary>
      /// Block position (integer x, y, z)
      /// </summary>
      public static Arg BlockPos((int, int, int) blockPos)
      {
        // The tuple is boxed, so AsBlockPos returns a copy. For example, BlockPos((1, 64, -3))
        // reads back as (1, 64, -3), and changing the returned tuple does not affect the Arg.
        return new Arg(Tags.BlockPos, blockPos);
      }
      
      /// <summary>
      /// 3D position (x, y, z as doubles)
      /// </summary>
      public static Arg Pos3d((double, double, double) pos3d)
      {
        // Stores the three doubles as one boxed tuple under tag 4.
        return new Arg(Tags.Pos3d, pos3d);
      }
      
      /// <summary>
      /// 2D position (x, z as doubles)
      /// </summary>
      public static Arg Pos2d((double, double) pos2d)
      {
        // Tag 5. Two doubles only, in the order given.
        return new Arg(Tags.Pos2d, pos2d);
      }
      
      /// <summary>
      /// Rotation (`yaw`, `is_relative_yaw`, `pitch`, `is_relative_pitch`)
      /// </summary>
      public static Arg Rotation((float, bool, float, bool) rotation)
      {
        // The four values are boxed together, so the bool flags stay paired with the angle that
        // precedes each one.
        return new Arg(Tags.Rotation, rotation);
      }
      
      /// <summary>
      /// Game mode value
      /// </summary>
      public static Arg GameMode(ICommandImports.Gamemode gameMode)
      {
        // Boxes the value as Gamemode, so AsGameMode unboxes it to exactly that type.
        return new Arg(Tags.GameMode, gameMode);
      }
      
      /// <summary>
      /// Difficulty value
      /// </summary>
      public static Arg Difficulty(IServerImports.Difficulty difficulty)
      {
        // Stores a Difficulty from IServerImports under tag 8.
        return new Arg(Tags.Difficulty, difficulty);
      }
      
      /// <summary>
      /// Item stack selection (registry key)
      /// </summary>
      public static Arg Item(string item)
      {
        // Many cases in this class are plain strings: Item, ItemPredicate, ResourceLocation,
        // Block, BlockPredicate, Particle, Msg, Simple, DamageType, Effect and Enchantment. Only
        // the tag tells them apart, and no factory checks the string's format.
        return new Arg(Tags.Item, item);
      }
      
      /// <summary>
      /// Item predicate (registry key)
      /// </summary>
      public static Arg ItemPredicate(string itemPredicate)
      {
        return new Arg(Tags.ItemPredicate, itemPredicate);
      }
      
      /// <summary>
      /// Resource/identifier (namespaced path)
      /// </summary>
      public static Arg ResourceLocation(string resourceLocation)
      {
        return new Arg(Tags.ResourceLocation, resourceLocation);
      }
      
      /// <summary>
      /// Block state (registry key)
      /// </summary>
      public static Arg Block(string block)
      {
        return new Arg(Tags.Block, block);
      }
      
      /// <summary>
      /// Block predicate (registry key)
      /// </summary>
      public static Arg BlockPredicate(string blockPredicate)
      {
        return new Arg(Tags.BlockPredicate, blockPredicate);
      }
      
      /// <summary>
      /// Bossbar color value
      /// </summary>
      public static Arg BossbarColor(ICommandImports.BossbarColor bossbarColor)
      {
        return new Arg(Tags.BossbarColor, bossbarColor);
      }
      
      /// <summary>
      /// Bossbar style value
      /// </summary>
      public static Arg BossbarStyle(ICommandImports.BossbarStyle bossbarStyle)
      {
        return new Arg(Tags.BossbarStyle, bossbarStyle);
      }
      
      /// <summary>
      /// Particle value (registry key)
      /// </summary>
      public static Arg Particle(string particle)
      {
        return new Arg(Tags.Particle, particle);
      }
      
      /// <summary>
      /// Message (plain string)
      /// </summary>
      public static Arg Msg(string msg)
      {
        return new Arg(Tags.Msg, msg);
      }
      
      /// <summary>
      /// Keeps the TextComponent wrapper object itself, not a copy of its handle, so the Arg shares
      /// whatever state that wrapper has.
      /// </summary>
      public static Arg TextComponent(ITextImports.TextComponent textComponent)
      {
        return new Arg(Tags.TextComponent, textComponent);
      }
      
      /// <summary>
      /// Time value (ticks)
      /// </summary>
      public static Arg Time(int time)
      {
        // Stores the tick count as given under tag 19. No range is checked, so a negative value
        // passes through.
        return new Arg(Tags.Time, time);
      }
      
      /// <summary>
      /// Number (int, long, float, double) - wrapped in result
      /// </summary>
      public static Arg Num(Result<ICommandImports.Number, ICommandImports.NotInBounds> num)
      {
        // Keeps the whole Result under tag 20, so both a parsed number and an out-of-bounds error
        // arrive as Num, and the caller must inspect the Result to tell which one it got.
        return new Arg(Tags.Num, num);
      }
      
      /// <summary>
      /// Bool value
      /// </summary>
      public static Arg @bool(bool @bool)
      {
        // Uses a verbatim identifier because bool is a keyword. It is read back through AsBool,
        // not a member named after the keyword.
        return new Arg(Tags.@bool, @bool);
      }
      
      /// <summary>
      /// Simple string (single word)
      /// </summary>
      public static Arg Simple(string simple)
      {
        // Tag 22. Stored unchanged, with no check that the string is a single word.
        return new Arg(Tags.Simple, simple);
      }
      
      /// <summary>
      /// Sound category value
      /// </summary>
      public static Arg SoundCategory(ICommandImports.SoundCategory soundCategory)
      {
        // Boxes a SoundCategory under tag 23.
        return new Arg(Tags.SoundCategory, soundCategory);
      }
      
      /// <summary>
      /// Damage type resource location
      /// </summary>
      public static Arg DamageType(string damageType)
      {
        return new Arg(Tags.DamageType, damageType);
      }
      
      /// <summary>
      /// Effect resource location (mob effect)
      /// </summary>
      public static Arg Effect(string effect)
      {
        return new Arg(Tags.Effect, effect);
      }
      
      /// <summary>
      /// Enchantment resource location
      /// </summary>
      public static Arg Enchantment(string enchantment)
      {
        return new Arg(Tags.Enchantment, enchantment);
      }
      
      /// <summary>
      /// Entity anchor value
      /// </summary>
      public static Arg EntityAnchor(ICommandImports.EntityAnchor entityAnchor)
      {
        // Last case, with tag 27.
        return new Arg(Tags.EntityAnchor, entityAnchor);
      }
      
      /// <summary>
      /// Returns the stored list reference. A null given to Entities comes back as null, because a
      /// reference-type cast does not throw on null.
      /// </summary>
      public List<IWorldImports.Entity> AsEntities
      {
        get
        {
          if (Tag == Tags.Entities)
          {
            return (List<IWorldImports.Entity>) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Entities, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Reference cast under tag 1. It returns the same Entity object that was passed to the
      /// factory.
      /// </summary>
      public IWorldImports.Entity AsEntity
      {
        get
        {
          if (Tag == Tags.Entity)
          {
            return (IWorldImports.Entity) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Entity, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Same reference behaviour as AsEntities, for the Players list.
      /// </summary>
      public List<IPlayerImports.Player> AsPlayers
      {
        get
        {
          if (Tag == Tags.Players)
          {
            return (List<IPlayerImports.Player>) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Players, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxing requires the exact tuple type that BlockPos boxed. This always holds, because
      /// only that factory uses tag 3.
      /// </summary>
      public (int, int, int) AsBlockPos
      {
        get
        {
          if (Tag == Tags.BlockPos)
          {
            return ((int, int, int)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected BlockPos, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Returns an unboxed copy of the three doubles.
      /// </summary>
      public (double, double, double) AsPos3d
      {
        get
        {
          if (Tag == Tags.Pos3d)
          {
            return ((double, double, double)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Pos3d, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 5 only. A Pos3d Arg throws here, and is never cut down to two coordinates.
      /// </summary>
      public (double, double) AsPos2d
      {
        get
        {
          if (Tag == Tags.Pos2d)
          {
            return ((double, double)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Pos2d, got " + Tag);
          }
        }
      }

      /// <summary>
      /// The four-part tuple comes back in the order Rotation stored it.
      /// </summary>
      public (float, bool, float, bool) AsRotation
      {
        get
        {
          if (Tag == Tags.Rotation)
          {
            return ((float, bool, float, bool)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Rotation, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the Gamemode stored by GameMode. The property name differs in case from the enum
      /// type.
      /// </summary>
      public ICommandImports.Gamemode AsGameMode
      {
        get
        {
          if (Tag == Tags.GameMode)
          {
            return (ICommandImports.Gamemode) this.value!;
          }
          else
          {
            throw new ArgumentException("expected GameMode, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 8 only. It returns the stored Difficulty unchanged.
      /// </summary>
      public IServerImports.Difficulty AsDifficulty
      {
        get
        {
          if (Tag == Tags.Difficulty)
          {
            return (IServerImports.Difficulty) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Difficulty, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Returns the registry key string exactly as stored. No format is checked on the way in or
      /// out.
      /// </summary>
      public string AsItem
      {
        get
        {
          if (Tag == Tags.Item)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Item, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Each string accessor checks only its own tag. An ItemPredicate Arg read through AsItem
      /// throws, even though both hold a string.
      /// </summary>
      public string AsItemPredicate
      {
        get
        {
          if (Tag == Tags.ItemPredicate)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected ItemPredicate, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 11 only.
      /// </summary>
      public string AsResourceLocation
      {
        get
        {
          if (Tag == Tags.ResourceLocation)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected ResourceLocation, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 12 only.
      /// </summary>
      public string AsBlock
      {
        get
        {
          if (Tag == Tags.Block)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Block, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 13 only.
      /// </summary>
      public string AsBlockPredicate
      {
        get
        {
          if (Tag == Tags.BlockPredicate)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected BlockPredicate, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the BossbarColor stored by the factory of the same name.
      /// </summary>
      public ICommandImports.BossbarColor AsBossbarColor
      {
        get
        {
          if (Tag == Tags.BossbarColor)
          {
            return (ICommandImports.BossbarColor) this.value!;
          }
          else
          {
            throw new ArgumentException("expected BossbarColor, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the BossbarStyle stored under tag 15.
      /// </summary>
      public ICommandImports.BossbarStyle AsBossbarStyle
      {
        get
        {
          if (Tag == Tags.BossbarStyle)
          {
            return (ICommandImports.BossbarStyle) this.value!;
          }
          else
          {
            throw new ArgumentException("expected BossbarStyle, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 16 only.
      /// </summary>
      public string AsParticle
      {
        get
        {
          if (Tag == Tags.Particle)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Particle, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 17 only. It returns the plain message string.
      /// </summary>
      public string AsMsg
      {
        get
        {
          if (Tag == Tags.Msg)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Msg, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Reference cast to the stored TextComponent wrapper.
      /// </summary>
      public ITextImports.TextComponent AsTextComponent
      {
        get
        {
          if (Tag == Tags.TextComponent)
          {
            return (ITextImports.TextComponent) this.value!;
          }
          else
          {
            throw new ArgumentException("expected TextComponent, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the int from tag 19. Since value types never arrive null, this cannot return a
      /// null-derived default.
      /// </summary>
      public int AsTime
      {
        get
        {
          if (Tag == Tags.Time)
          {
            return (int) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Time, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the Result stored by Num. Whether it holds a Number or a NotInBounds is left to
      /// the caller.
      /// </summary>
      public Result<ICommandImports.Number, ICommandImports.NotInBounds> AsNum
      {
        get
        {
          if (Tag == Tags.Num)
          {
            return (Result<ICommandImports.Number, ICommandImports.NotInBounds>) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Num, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Checks Tags.@bool. On mismatch the message reads "expected bool, got N" in lower case.
      /// </summary>
      public bool AsBool
      {
        get
        {
          if (Tag == Tags.@bool)
          {
            return (bool) this.value!;
          }
          else
          {
            throw new ArgumentException("expected bool, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 22 only.
      /// </summary>
      public string AsSimple
      {
        get
        {
          if (Tag == Tags.Simple)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Simple, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the SoundCategory from tag 23.
      /// </summary>
      public ICommandImports.SoundCategory AsSoundCategory
      {
        get
        {
          if (Tag == Tags.SoundCategory)
          {
            return (ICommandImports.SoundCategory) this.value!;
          }
          else
          {
            throw new ArgumentException("expected SoundCategory, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 24 only.
      /// </summary>
      public string AsDamageType
      {
        get
        {
          if (Tag == Tags.DamageType)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected DamageType, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 25 only.
      /// </summary>
      public string AsEffect
      {
        get
        {
          if (Tag == Tags.Effect)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Effect, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 26 only.
      /// </summary>
      public string AsEnchantment
      {
        get
        {
          if (Tag == Tags.Enchantment)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Enchantment, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the EntityAnchor stored under the last tag, 27.
      /// </summary>
      public ICommandImports.EntityAnchor AsEntityAnchor
      {
        get
        {
          if (Tag == Tags.EntityAnchor)
          {
            return (ICommandImports.EntityAnchor) this.value!;
          }
          else
          {
            throw new ArgumentException("expected EntityAnchor, got " + Tag);
          }
        }
      }
      
      /// <summary>
      /// Codes 0 to 27 in the same order as the factories. These numbers are independent of
      /// ArgumentType.Tags, so the two sets cannot be compared directly.
      /// </summary>
      public class Tags
      {
        public const byte Entities = 0;
        public const byte Entity = 1;
        public const byte Players = 2;
        public const byte BlockPos = 3;
        public const byte Pos3d = 4;
        public const byte Pos2d = 5;
        public const byte Rotation = 6;
        public const byte GameMode = 7;
        public const byte Difficulty = 8;
        public const byte Item = 9;
        public const byte ItemPredicate = 10;
        public const byte ResourceLocation = 11;
        public const byte Block = 12;
        public const byte BlockPredicate = 13;
        public const byte BossbarColor = 14;
        public const byte BossbarStyle = 15;
        public const byte Particle = 16;
        public const byte Msg = 17;
        public const byte TextComponent = 18;
        public const byte Time = 19;
        public const byte Num = 20;
        public const byte @bool = 21;
        public const byte Simple = 22;
        public const byte SoundCategory = 23;
        public const byte DamageType = 24;
        public const byte Effect = 25;
        public const byte Enchantment = 26;
        public const byte EntityAnchor = 27;
      }
    }

    
    /// <summary>
    /// Command sender type information
    /// </summary>
    
    public class CommandSenderType {
      /// <summary>
      /// Holds one of the five codes in CommandSenderType.Tags.
      /// </summary>
      public readonly byte Tag;
      private object? value;
      
      private CommandSenderType(byte tag, object? value)
      {
        this.Tag = tag;
        this.value = value;
      }
      
      /// <summary>
      /// Cases without a payload store null and have no accessor. Rcon, Console and Dummy are told
      /// apart only by Tag.
      /// </summary>
      public static CommandSenderType Rcon()
      {
        return new CommandSenderType(Tags.Rcon, null);
      }
      
      public static CommandSenderType Console()
      {
        return new CommandSenderType(Tags.Console, null);
      }
      
      /// <summary>
      /// Keeps the Player wrapper reference under tag 2.
      /// </summary>
      public static CommandSenderType Player(IPlayerImports.Player player)
      {
        return new CommandSenderType(Tags.Player, player);
      }
      
      /// <summary>
      /// Pairs the command block entity with its world as one boxed tuple under tag 3.
      /// </summary>
      public static CommandSenderType CommandBlock((IBlockEntityImports.CommandBlockEntity, IWorldImports.World) commandBlock)
      {
        return new CommandSenderType(Tags.CommandBlock, commandBlock);
      }
      
      public static CommandSenderType Dummy()
      {
        return new CommandSenderType(Tags.Dummy, null);
      }
      
      /// <summary>
      /// Reference cast under tag 2. Any other sender kind throws, including Console and Rcon.
      /// </summary>
      public IPlayerImports.Player AsPlayer
      {
        get
        {
          if (Tag == Tags.Player)
          {
            return (IPlayerImports.Player) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Player, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Unboxes the entity and world pair. Both wrappers come back as the same references given to
      /// the factory.
      /// </summary>
      public (IBlockEntityImports.CommandBlockEntity, IWorldImports.World) AsCommandBlock
      {
        get
        {
          if (Tag == Tags.CommandBlock)
          {
            return ((IBlockEntityImports.CommandBlockEntity, IWorldImports.World)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected CommandBlock, got " + Tag);
          }
        }
      }
      
      /// <summary>
      /// Rcon is 0 through Dummy at 4, in factory order.
      /// </summary>
      public class Tags
      {
        public const byte Rcon = 0;
        public const byte Console = 1;
        public const byte Player = 2;
        public const byte CommandBlock = 3;
        public const byte Dummy = 4;
      }
    }

    
    
    /// <summary>
    /// Command argument types
    /// </summary>
    
    public class ArgumentType {
      /// <summary>
      /// Selects the kind of argument a node parses, using the codes in ArgumentType.Tags.
      /// </summary>
      public readonly byte Tag;
      private object? value;
      
      /// <summary>
      /// Private. The factories pair each tag with its payload, and many of them store null.
      /// </summary>
      private ArgumentType(byte tag, object? value)
      {
        this.Tag = tag;
        this.value = value;
      }
      
      /// <summary>
      /// Has no payload. Like every parameterless case here, it stores null and exposes no
      /// accessor.
      /// </summary>
      public static ArgumentType @bool()
      {
        return new ArgumentType(Tags.@bool, null);
      }
      
      /// <summary>
      /// Either element of the pair may be null. The pair of nullable floats is boxed as one value,
      /// so (0f, null) reads back with its null second element intact.
      /// </summary>
      public static ArgumentType @float((float?, float?) @float)
      {
        return new ArgumentType(Tags.@float, @float);
      }
      
      public static ArgumentType @double((double?, double?) @double)
      {
        return new ArgumentType(Tags.@double, @double);
      }
      
      /// <summary>
      /// Nullable int pair under tag 3. Passing (null, null) is allowed and stored as is.
      /// </summary>
      public static ArgumentType Integer((int?, int?) integer)
      {
        return new ArgumentType(Tags.Integer, integer);
      }
      
      /// <summary>
      /// Nullable long pair under tag 4.
      /// </summary>
      public static ArgumentType @long((long?, long?) @long)
      {
        return new ArgumentType(Tags.@long, @long);
      }
      
      /// <summary>
      /// Stores which StringType parsing mode applies, under tag 5.
      /// </summary>
      public static ArgumentType @string(ICommandImports.StringType @string)
      {
        return new ArgumentType(Tags.@string, @string);
      }
      
      /// <summary>
      /// "#minecraft:players", `@e`
      /// </summary>
      public static ArgumentType Entities()
      {
        return new ArgumentType(Tags.Entities, null);
      }
      
      /// <summary>
      /// `@p`
      /// </summary>
      public static ArgumentType Entity()
      {
        return new ArgumentType(Tags.Entity, null);
      }
      
      /// <summary>
      /// `@a`
      /// </summary>
      public static ArgumentType Players()
      {
        return new ArgumentType(Tags.Players, null);
      }
      
      /// <summary>
      /// Cases 6 through 22 carry no data. The tag alone identifies them.
      /// </summary>
      public static ArgumentType GameProfile()
      {
        return new ArgumentType(Tags.GameProfile, null);
      }
      
      public static ArgumentType BlockPos()
      {
        return new ArgumentType(Tags.BlockPos, null);
      }
      
      public static ArgumentType Position3d()
      {
        return new ArgumentType(Tags.Position3d, null);
      }
      
      public static ArgumentType Position2d()
      {
        return new ArgumentType(Tags.Position2d, null);
      }
      
      public static ArgumentType BlockState()
      {
        return new ArgumentType(Tags.BlockState, null);
      }
      
      public static ArgumentType BlockPredicate()
      {
        return new ArgumentType(Tags.BlockPredicate, null);
      }
      
      public static ArgumentType Item()
      {
        return new ArgumentType(Tags.Item, null);
      }
      
      public static ArgumentType ItemPredicate()
      {
        return new ArgumentType(Tags.ItemPredicate, null);
      }
      
      public static ArgumentType Component()
      {
        return new ArgumentType(Tags.Component, null);
      }
      
      public static ArgumentType Rotation()
      {
        return new ArgumentType(Tags.Rotation, null);
      }
      
      public static ArgumentType ResourceLocation()
      {
        return new ArgumentType(Tags.ResourceLocation, null);
      }
      
      public static ArgumentType EntityAnchor()
      {
        return new ArgumentType(Tags.EntityAnchor, null);
      }
      
      public static ArgumentType Gamemode()
      {
        return new ArgumentType(Tags.Gamemode, null);
      }
      
      public static ArgumentType Difficulty()
      {
        return new ArgumentType(Tags.Difficulty, null);
      }
      
      /// <summary>
      /// Unlike the other simple cases, Time carries an int, which is stored boxed under tag 23.
      /// </summary>
      public static ArgumentType Time(int time)
      {
        return new ArgumentType(Tags.Time, time);
      }
      
      /// <summary>
      /// Resource (registry key)
      /// </summary>
      public static ArgumentType Resource(string resource)
      {
        // Stores the registry key under tag 24. It is not validated here.
        return new ArgumentType(Tags.Resource, resource);
      }
      
      /// <summary>
      /// Checks Tags.@float but reports "Float" in its message. For example, it gives "expected
      /// Float, got 3" when called on an Integer type.
      /// </summary>
      public (float?, float?) AsFloat
      {
        get
        {
          if (Tag == Tags.@float)
          {
            // Unboxes to exactly a pair of nullable floats, which matches what @float boxed.
            return ((float?, float?)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Float, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 2 only. It returns the nullable double pair.
      /// </summary>
      public (double?, double?) AsDouble
      {
        get
        {
          if (Tag == Tags.@double)
          {
            return ((double?, double?)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Double, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 3 only. Null elements come back as null.
      /// </summary>
      public (int?, int?) AsInteger
      {
        get
        {
          if (Tag == Tags.Integer)
          {
            return ((int?, int?)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Integer, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 4 only.
      /// </summary>
      public (long?, long?) AsLong
      {
        get
        {
          if (Tag == Tags.@long)
          {
            return ((long?, long?)) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Long, got " + Tag);
          }
        }
      }

      public ICommandImports.StringType AsString
      {
        get
        {
          if (Tag == Tags.@string)
          {
            return (ICommandImports.StringType) this.value!;
          }
          else
          {
            throw new ArgumentException("expected String, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 23 only. It returns the int given to Time.
      /// </summary>
      public int AsTime
      {
        get
        {
          if (Tag == Tags.Time)
          {
            return (int) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Time, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 24 only.
      /// </summary>
      public string AsResource
      {
        get
        {
          if (Tag == Tags.Resource)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected Resource, got " + Tag);
          }
        }
      }
      
      /// <summary>
      /// Codes 0 to 24. They differ from Arg.Tags: for example, BlockPos is 10 here but 3 in Arg.
      /// </summary>
      public class Tags
      {
        public const byte @bool = 0;
        public const byte @float = 1;
        public const byte @double = 2;
        public const byte Integer = 3;
        public const byte @long = 4;
        public const byte @string = 5;
        public const byte Entities = 6;
        public const byte Entity = 7;
        public const byte Players = 8;
        public const byte GameProfile = 9;
        public const byte BlockPos = 10;
        public const byte Position3d = 11;
        public const byte Position2d = 12;
        public const byte BlockState = 13;
        public const byte BlockPredicate = 14;
        public const byte Item = 15;
        public const byte ItemPredicate = 16;
        public const byte Component = 17;
        public const byte Rotation = 18;
        public const byte ResourceLocation = 19;
        public const byte EntityAnchor = 20;
        public const byte Gamemode = 21;
        public const byte Difficulty = 22;
        public const byte Time = 23;
        public const byte Resource = 24;
      }
    }

    
    /// <summary>
    /// Command execution result
    /// </summary>
    
    public class CommandError {
      /// <summary>
      /// Holds one of the four codes in CommandError.Tags.
      /// </summary>
      public readonly byte Tag;
      private object? value;
      
      private CommandError(byte tag, object? value)
      {
        this.Tag = tag;
        this.value = value;
      }
      
      /// <summary>
      /// Carries a plain string under tag 0, readable through AsInvalidConsumption.
      /// </summary>
      public static CommandError InvalidConsumption(string invalidConsumption)
      {
        return new CommandError(Tags.InvalidConsumption, invalidConsumption);
      }
      
      /// <summary>
      /// Has no payload. It stores null and is identified by Tag alone.
      /// </summary>
      public static CommandError InvalidRequirement()
      {
        return new CommandError(Tags.InvalidRequirement, null);
      }
      
      /// <summary>
      /// Also payload-free, under tag 2.
      /// </summary>
      public static CommandError PermissionDenied()
      {
        return new CommandError(Tags.PermissionDenied, null);
      }
      
      /// <summary>
      /// Command failed with message
      /// </summary>
      public static CommandError CommandFailed(ITextImports.TextComponent commandFailed)
      {
        // Keeps the TextComponent wrapper reference under tag 3.
        return new CommandError(Tags.CommandFailed, commandFailed);
      }
      
      /// <summary>
      /// Tag 0 only. A null string passed to the factory comes back as null.
      /// </summary>
      public string AsInvalidConsumption
      {
        get
        {
          if (Tag == Tags.InvalidConsumption)
          {
            return (string) this.value!;
          }
          else
          {
            throw new ArgumentException("expected InvalidConsumption, got " + Tag);
          }
        }
      }

      /// <summary>
      /// Tag 3 only. It returns the stored TextComponent reference.
      /// </summary>
      public ITextImports.TextComponent AsCommandFailed
      {
        get
        {
          if (Tag == Tags.CommandFailed)
          {
            return (ITextImports.TextComponent) this.value!;
          }
          else
          {
            throw new ArgumentException("expected CommandFailed, got " + Tag);
          }
        }
      }
      
      /// <summary>
      /// InvalidConsumption is 0 through CommandFailed at 3.
      /// </summary>
      public class Tags
      {
        public const byte InvalidConsumption = 0;
        public const byte InvalidRequirement = 1;
        public const byte PermissionDenied = 2;
        public const byte CommandFailed = 3;
      }
    }

    
    /// <summary>
    /// Represents the arguments passed to a command execution
    /// A consumed argument collection
    /// </summary>
    public class ConsumedArgs : IDisposable {
      
      /// <summary>
      /// Host resource handle. A value of 0 means the wrapper owns nothing, which Dispose checks
      /// before dropping.
      /// </summary>
      internal int Handle { get; set; }
      
      /// <summary>
      /// Public constructors take this wrapper rather than a raw int.
      /// </summary>
      public readonly record struct THandle(int Handle);
      
      /// <summary>
      /// Adopts the handle without calling the host. From then on, this wrapper drops it on
      /// Dispose.
      /// </summary>
      public ConsumedArgs(THandle handle) {
        Handle = handle.Handle;
      }
      
      /// <summary>
      /// Calls Dispose(true) and suppresses finalization. A second call finds Handle at 0 and does
      /// nothing more.
      /// </summary>
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_consumed-args_drop", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportResourceDrop(int p0);
      
      /// <summary>
      /// The import that Dispose(bool) calls to release the handle on the host.
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[resource-drop]consumed-args"), global::System.Runtime.InteropServices.WasmImportLinkage]
      internal static extern void WasmImportDropResource(int p0);
      
      /// <summary>
      /// Get an argument by key name
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_consumed-args-method-get-value", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe int wasmImportGetValue(int p0, byte* p1, nint p2, byte* p3);
      
      
      /// <summary>
      /// Encodes the key, lets the host write the selected argument into a stack return area, then
      /// lifts that area into an Arg. The returned Arg's Tag shows which As accessor applies.
      /// </summary>
      public unsafe ICommandImports.Arg GetValue(string key) {
        // Stack return area that the host fills with the lowered variant. It must stay in scope
        // until LiftCommandArg has read it.
        var ret = default(ConsumedArgsInterop.ReturnArea);
        byte* retptr = (byte*) &ret;
        // Keys go to the host as UTF-8 bytes plus a byte count, so "target" becomes 6 bytes. A
        // null key makes GetBytes throw before any host call.
        var utf8_key = System.Text.Encoding.UTF8.GetBytes((key));
        // fixed pins the array so the pointer stays valid for the whole host call. For an empty
        // key, the pointer is null and the length 0.
        fixed (byte* ptr_key = utf8_key) {
          CommandImportsInterop.ConsumedArgs.GetValueWasmInterop.wasmImportGetValue(this.Handle, (IntPtr) (ptr_key), utf8_key.Length, (IntPtr) retptr);
          // Reads the return area only after the host call has written it.
          var result_ = ConsumedArgsInterop.LiftCommandArg(retptr);
          // Keeps this wrapper reachable until both the host call and the lifting have finished.
          GC.KeepAlive(this);
          return result_;
        }
      }

      /// <summary>
      /// Drops the host resource only on an explicit dispose and only while a handle is held. It
      /// then clears the handle, so no handle is dropped twice.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        if (disposing && Handle != 0) {
          WasmImportDropResource(Handle);
          Handle = 0;
        }
      }
      
    }
    /// <summary>
    /// Represents a command sender (player, console, rcon, command block)
    /// </summary>
    public class CommandSender : IDisposable {
      
      /// <summary>
      /// Host handle for the sender. A value of 0 means nothing is owned.
      /// </summary>
      internal int Handle { get; set; }
      
      public readonly record struct THandle(int Handle);
      
      /// <summary>
      /// Adopts the given handle. This wrapper is then responsible for dropping it.
      /// </summary>
      public CommandSender(THandle handle) {
        Handle = handle.Handle;
      }
      
      /// <summary>
      /// Repeat calls are harmless, because Dispose(bool) zeroes Handle after the first drop.
      /// </summary>
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender_drop", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportResourceDrop(int p0);
      
      /// <summary>
      /// Used by Dispose(bool) to release the sender handle on the host.
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[resource-drop]command-sender"), global::System.Runtime.InteropServices.WasmImportLinkage]
      internal static extern void WasmImportDropResource(int p0);
      
      /// <summary>
      /// Get the sender type
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-get-command-sender-type", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportGetCommandSenderType(int p0);
      
      
      /// <summary>
      /// The host writes the sender kind into a stack return area. LiftCommandSenderType then
      /// builds the matching union case from it.
      /// </summary>
      public unsafe ICommandImports.CommandSenderType GetCommandSenderType() {
        var ret = default(CommandSenderInterop.ReturnArea);
        CommandImportsInterop.CommandSender.GetCommandSenderTypeWasmInterop.wasmImportGetCommandSenderType(this.Handle, (IntPtr) (&ret));
        // Lifts from the same stack area the host just filled. The pointer is only valid inside
        // this method.
        var ret1 = CommandSenderInterop.LiftCommandSenderType((byte*) &ret);
        GC.KeepAlive(this);
        return ret1;
      }
      
      
      /// <summary>
      /// Send a message to the sender
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-send-message", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportSendMessage(int p0, int p1);
      
      
      /// <summary>
      /// Borrows text: its handle is passed but not cleared, so the caller still disposes the
      /// component.
      /// </summary>
      public void SendMessage(ITextImports.TextComponent text) {
        CommandImportsInterop.CommandSender.SendMessageWasmInterop.wasmImportSendMessage(this.Handle, text.Handle);
        // Keeps the text wrapper reachable until the host call has returned.
        GC.KeepAlive(text);
        GC.KeepAlive(this);
      }
      
      
      /// <summary>
      /// Set success count result
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-set-success-count", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportSetSuccessCount(int p0, int p1);
      
      
      /// <summary>
      /// Passes the count to the host unchanged. Nothing here rejects zero or negative values.
      /// </summary>
      public void SetSuccessCount(int count) {
        CommandImportsInterop.CommandSender.SetSuccessCountWasmInterop.wasmImportSetSuccessCount(this.Handle, count);
        GC.KeepAlive(this);
      }
      
      
      /// <summary>
      /// Check if sender is a player
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-is-player", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportIsPlayer(int p0);
      
      
      /// <summary>
      /// Any nonzero int from the host counts as true, so 1 and 2 both give true, and only 0 gives
      /// false.
      /// </summary>
      public bool IsPlayer() {
        var ret = CommandImportsInterop.CommandSender.IsPlayerWasmInterop.wasmImportIsPlayer(this.Handle);
        GC.KeepAlive(this);
        return ret != 0;
      }
      
      
      /// <summary>
      /// Check if sender is console
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-is-console", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportIsConsole(int p0);
      
      
      /// <summary>
      /// Same nonzero-is-true rule as IsPlayer.
      /// </summary>
      public bool IsConsole() {
        var ret = CommandImportsInterop.CommandSender.IsConsoleWasmInterop.wasmImportIsConsole(this.Handle);
        GC.KeepAlive(this);
        return ret != 0;
      }
      
      
      /// <summary>
      /// For entity-related or cast operations
      /// Get as player (if applicable)
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-as-player", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportAsPlayer(int p0);
      
      
      /// <summary>
      /// Player is passed as handled resource
      /// </summary>
      public unsafe IPlayerImports.Player AsPlayer() {
        // A new Player wrapper is made from whatever handle comes back; there is no check here for
        // a non-player sender, so call IsPlayer first.
        // Return area: the option's flag byte at 0, the player handle at 4 (left 0 when absent).
        var retArea = stackalloc int[2];
        CommandImportsInterop.CommandSender.AsPlayerWasmInterop.wasmImportAsPlayer(this.Handle, (IntPtr) retArea);
        var ret = retArea[1];
        var ret1 = new IPlayerImports.Player(new IPlayerImports.Player.THandle(ret));
        GC.KeepAlive(this);
        return ret1;
      }
      
      
      /// <summary>
      /// Get the permission level
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-permission-level", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportPermissionLevel(int p0);
      
      
      /// <summary>
      /// Casts the host's int straight to the enum, so 2 becomes TWO. An int outside 0 to 4 still
      /// casts and yields an unnamed enum value.
      /// </summary>
      public ICommandImports.PermissionLevel PermissionLevel() {
        var ret = CommandImportsInterop.CommandSender.PermissionLevelWasmInterop.wasmImportPermissionLevel(this.Handle);
        GC.KeepAlive(this);
        return (ICommandImports.PermissionLevel) ret;
      }
      
      
      /// <summary>
      /// Check if sender has permission level
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-has-permission-level", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportHasPermissionLevel(int p0, int p1);
      
      
      /// <summary>
      /// Sends the level as its int, so THREE goes as 3. The host makes the comparison and answers
      /// nonzero for yes.
      /// </summary>
      public bool HasPermissionLevel(ICommandImports.PermissionLevel level) {
        var ret = CommandImportsInterop.CommandSender.HasPermissionLevelWasmInterop.wasmImportHasPermissionLevel(this.Handle, (int) level);
        GC.KeepAlive(this);
        return ret != 0;
      }
      
      
      /// <summary>
      /// Check if sender has permission
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-has-permission", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe int wasmImportHasPermission(int p0, int p1, byte* p2, nint p3);
      
      
      /// <summary>
      /// The server is borrowed: only its handle is passed. Both server and sender are kept alive
      /// until the call returns.
      /// </summary>
      public unsafe bool HasPermission(IServerImports.Server server, string node) {
        // The permission node is sent as UTF-8 bytes with its byte length. A null node throws
        // before the host is called.
        var utf8_node = System.Text.Encoding.UTF8.GetBytes((node));
        fixed (byte* ptr_node = utf8_node) {var result = CommandImportsInterop.CommandSender.HasPermissionWasmInterop.wasmImportHasPermission(this.Handle, server.Handle, (IntPtr) (ptr_node), utf8_node.Length);
          GC.KeepAlive(server);
          GC.KeepAlive(this);
          return result != 0;
        }
      }
      
      
      /// <summary>
      /// Get the position (if entity available)
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-position", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe void wasmImportPosition(int p0, byte* p1);
      
      /// <summary>
      /// Returns null when the host reports no position. Otherwise it reads three doubles from the
      /// return area.
      /// </summary>
      public unsafe (double, double, double)? Position() {
        // Four ulongs give 32 bytes aligned to 8. That holds a flag byte padded to 8, followed by
        // three doubles.
        var retArea = stackalloc ulong[4];
        byte* retptr = (byte*) retArea;
        CommandImportsInterop.CommandSender.PositionWasmInterop.wasmImportPosition(this.Handle, (IntPtr) retptr);
        GC.KeepAlive(this);
        // Byte 0 is the presence flag, and zero means no position.
        if (retptr[0] == 0) {
          return null;
        }
        // The doubles sit at offsets 8, 16 and 24 and are returned in that order.
        return (*(double*) (retptr + 8), *(double*) (retptr + 16), *(double*) (retptr + 24));
      }
      
      
      /// <summary>
      /// Get the world (if entity available)
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-world", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportWorld(int p0);
      
      /// <summary>
      /// World is passed as handled resource
      /// </summary>
      public unsafe IWorldImports.World World() {
        // Same two-int return area as AsPlayer. The handle is taken from the second int.
        var retArea = stackalloc int[2];
        CommandImportsInterop.CommandSender.WorldWasmInterop.wasmImportWorld(this.Handle, (IntPtr) retArea);
        var ret = retArea[1];
        // Wraps the handle in a new World object.
        var ret1 = new IWorldImports.World(new IWorldImports.World.THandle(ret));
        GC.KeepAlive(this);
        return ret1;
      }
      
      
      /// <summary>
      /// Get locale
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-get-locale", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportGetLocale(int p0);
      
      
      /// <summary>
      /// The int indexes Locale in declaration order, so 0 is AF_ZA and 25 is EN_US.
      /// </summary>
      public ICommonImports.Locale GetLocale() {
        var ret = CommandImportsInterop.CommandSender.GetLocaleWasmInterop.wasmImportGetLocale(this.Handle);
        GC.KeepAlive(this);
        return (ICommonImports.Locale) ret;
      }
      
      
      /// <summary>
      /// Check if sender should receive feedback
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-should-receive-feedback", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportShouldReceiveFeedback(int p0);
      
      
      /// <summary>
      /// Nonzero from the host means true.
      /// </summary>
      public bool ShouldReceiveFeedback() {
        var ret = CommandImportsInterop.CommandSender.ShouldReceiveFeedbackWasmInterop.wasmImportShouldReceiveFeedback(this.Handle);
        GC.KeepAlive(this);
        return ret != 0;
      }
      
      
      /// <summary>
      /// Check if sender should broadcast to ops
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-should-broadcast-console-to-ops", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportShouldBroadcastConsoleToOps(int p0);
      
      
      /// <summary>
      /// Nonzero from the host means true.
      /// </summary>
      public bool ShouldBroadcastConsoleToOps() {
        var ret = CommandImportsInterop.CommandSender.ShouldBroadcastConsoleToOpsWasmInterop.wasmImportShouldBroadcastConsoleToOps(this.Handle);
        GC.KeepAlive(this);
        return ret != 0;
      }
      
      
      /// <summary>
      /// Check if sender should track command output
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-sender-method-should-track-output", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportShouldTrackOutput(int p0);
      
      
      /// <summary>
      /// Nonzero from the host means true.
      /// </summary>
      public bool ShouldTrackOutput() {
        var ret = CommandImportsInterop.CommandSender.ShouldTrackOutputWasmInterop.wasmImportShouldTrackOutput(this.Handle);
        GC.KeepAlive(this);
        return ret != 0;
      }

      /// <summary>
      /// Same once-only drop as the other wrappers: the handle is released, then zeroed.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        if (disposing && Handle != 0) {
          WasmImportDropResource(Handle);
          Handle = 0;
        }
      }
      
    }
    /// <summary>
    /// Represents a command node in the argument tree
    /// </summary>
    public class CommandNode : IDisposable {
      
      /// <summary>
      /// Host handle for the node. A value of 0 means nothing is owned.
      /// </summary>
      internal int Handle { get; set; }
      
      public readonly record struct THandle(int Handle);
      
      /// <summary>
      /// Adopts an existing handle. Literal and Argument use this to wrap the handles the host
      /// returns.
      /// </summary>
      public CommandNode(THandle handle) {
        Handle = handle.Handle;
      }
      
      /// <summary>
      /// Safe to call repeatedly, because Dispose(bool) checks and clears Handle.
      /// </summary>
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-node_drop", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportResourceDrop(int p0);
      
      /// <summary>
      /// Called by Dispose(bool) to release the node on the host.
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[resource-drop]command-node"), global::System.Runtime.InteropServices.WasmImportLinkage]
      internal static extern void WasmImportDropResource(int p0);
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-node_literal", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe int wasmImportLiteral(byte* p0, nint p1);
      
      
      /// <summary>
      /// Create literal node (exact match)
      /// </summary>
      public static unsafe ICommandImports.CommandNode Literal(string name) {
        // The host creates the node from the UTF-8 name. The returned handle is owned by the new
        // wrapper, which the caller must dispose. An empty name is sent as a null pointer with
        // length 0.
        var utf8_name = System.Text.Encoding.UTF8.GetBytes((name));
        fixed (byte* ptr_name = utf8_name) {var result = CommandImportsInterop.CommandNode.LiteralWasmInterop.wasmImportLiteral((IntPtr) (ptr_name), utf8_name.Length);
          // Wraps the host's returned handle directly. No value is checked before wrapping.
          var ret = new ICommandImports.CommandNode(new ICommandImports.CommandNode.THandle(result));
          return ret;
        }
      }
      
      
      /// <summary>
      /// Create argument node (parse value with type)
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-node_argument", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe int wasmImportArgument(byte* p0, nint p1, int p2, int p3, int p4, long p5, long p6, int p7);
      
      
      public static unsafe ICommandImports.CommandNode Argument(string name, ICommandImports.ArgumentType argType) {
        // Flattens the variant into a tag plus four slots that match the import's IntPtr, long,
        // int, long parameters; unused slots are zero-filled by the lowering.
        var lowered = CommandNodeInterop.LowerArgumentType(argType);
        var utf8_name = System.Text.Encoding.UTF8.GetBytes((name));
        fixed (byte* ptr_name = utf8_name) {var result = CommandImportsInterop.CommandNode.ArgumentWasmInterop.wasmImportArgument((IntPtr) (ptr_name), utf8_name.Length, lowered.Tag, lowered.f0, lowered.f1, lowered.f2, lowered.f3);
          // Runs after the host call has returned, so the lowered data stays valid while the host
          // reads it.
          lowered.Free();
          var ret = new ICommandImports.CommandNode(new ICommandImports.CommandNode.THandle(result));
          // Keeps argType reachable until the lowered data built from it is no longer needed.
          GC.KeepAlive(argType);
          return ret;
        }
      }
      
      
      /// <summary>
      /// Then - chain
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-node-method-then", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportThen(int p0, int p1);
      
      
      /// <summary>
      /// The child's handle is passed but not cleared, so the child's own wrapper still owns it and
      /// must still be disposed.
      /// </summary>
      public void Then(ICommandImports.CommandNode node) {
        CommandImportsInterop.CommandNode.ThenWasmInterop.wasmImportThen(this.Handle, node.Handle);
        // Keeps the child wrapper alive until the host call that reads its handle has returned.
        GC.KeepAlive(node);
        GC.KeepAlive(this);
      }
      
      
      /// <summary>
      /// Execute - set callback handler (at most one per node)
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-node-method-execute-with-handler-id", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportExecuteWithHandlerId(int p0, int p1);
      
      
      /// <summary>
      /// The uint is reinterpreted as an int in the default unchecked context, so 4294967295 is
      /// sent as -1 with the same bits.
      /// </summary>
      public void ExecuteWithHandlerId(uint handlerId) {
        CommandImportsInterop.CommandNode.ExecuteWithHandlerIdWasmInterop.wasmImportExecuteWithHandlerId(this.Handle, (int) (handlerId));
        GC.KeepAlive(this);
      }
      
      
      /// <summary>
      /// Require - set requirement callback (at most one per node)
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-node-method-require-with-handler-id", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportRequireWithHandlerId(int p0, int p1);
      
      
      /// <summary>
      /// Same uint-to-int cast as ExecuteWithHandlerId. The id is passed as given.
      /// </summary>
      public void RequireWithHandlerId(uint handlerId) {
        CommandImportsInterop.CommandNode.RequireWithHandlerIdWasmInterop.wasmImportRequireWithHandlerId(this.Handle, (int) (handlerId));
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Releases the node's handle once. After Then, the parent and child wrappers each still drop
      /// their own handle.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        if (disposing && Handle != 0) {
          WasmImportDropResource(Handle);
          Handle = 0;
        }
      }
      
    }
    /// <summary>
    /// Represents an built command with a single root
    /// </summary>
    public class Command : IDisposable {
      
      /// <summary>
      /// Host handle for the command. It is set to 0 by Context.RegisterCommand when the host takes
      /// the command over.
      /// </summary>
      internal int Handle { get; set; }
      
      public readonly record struct THandle(int Handle);
      
      /// <summary>
      /// Adopts an existing handle. The string constructor chains here with the handle from Create.
      /// </summary>
      public Command(THandle handle) {
        Handle = handle.Handle;
      }
      
      /// <summary>
      /// After registration the handle is already 0, so this call drops nothing.
      /// </summary>
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command_drop", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportResourceDrop(int p0);
      
      /// <summary>
      /// Called by Dispose(bool) to release an unregistered command.
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/command@0.1.0", EntryPoint = "[resource-drop]command"), global::System.Runtime.InteropServices.WasmImportLinkage]
      internal static extern void WasmImportDropResource(int p0);
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command_new", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe int wasmImportConstructor(byte* p0, nint p1);
      
      
      /// <summary>
      /// Constructor
      /// </summary>
      public Command(string name) : this(new THandle(Create(name))) {}
      
      /// <summary>
      /// Runs while the constructor's arguments are evaluated, before any handle is stored. An
      /// encoding failure on a null name therefore throws before the wrapper holds a handle.
      /// </summary>
      private static unsafe int Create(string name) {
        // The name is sent as UTF-8 bytes with their byte count, so a non-ASCII name takes more
        // bytes than characters.
        var utf8_name = System.Text.Encoding.UTF8.GetBytes((name));
        fixed (byte* ptr_name = utf8_name) {
          // The host's constructor takes a second string after the name; nothing here supplies
          // one, so it goes empty.
          return CommandImportsInterop.Command.ConstructorWasmInterop.wasmImportConstructor((IntPtr) (ptr_name), utf8_name.Length, IntPtr.Zero, 0);
        }
      }
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-method-then", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportThen(int p0, int p1);
      
      /// <summary>
      /// Like CommandNode.Then, this passes the node's handle without clearing it, so the node
      /// wrapper keeps ownership and must still be disposed.
      /// </summary>
      public void Then(ICommandImports.CommandNode node) {
        CommandImportsInterop.Command.ThenWasmInterop.wasmImportThen(this.Handle, node.Handle);
        GC.KeepAlive(node);
        GC.KeepAlive(this);
      }
      
      
      /// <summary>
      /// Execute with callback handler (at most one `execute` node per node)
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_plugin_v0%2E1%2E0_command_command-method-execute-with-handler-id", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportExecuteWithHandlerId(int p0, int p1);
      
      /// <summary>
      /// The uint is cast to int unchecked, so ids above int.MaxValue arrive as negative ints with
      /// the same bits.
      /// </summary>
      public void ExecuteWithHandlerId(uint handlerId) {
        CommandImportsInterop.Command.ExecuteWithHandlerIdWasmInterop.wasmImportExecuteWithHandlerId(this.Handle, (int) (handlerId));
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Releases the handle only if it is still held. A registered command has Handle 0, so
      /// nothing is dropped.
      /// </summary>
      protected virtual void Dispose(bool disposing) {
        if (disposing && Handle != 0) {
          WasmImportDropResource(Handle);
          Handle = 0;
        }
      }
      
    }
  }

}
