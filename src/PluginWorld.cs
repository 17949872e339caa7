using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
  public unsafe partial interface IBlockEntityImports {
    /// <summary>
    /// @since = 0.1.0
    /// </summary>
    public partial class BlockEntityType
    {
      public readonly byte Tag;
      
      public static BlockEntityType CommandBlockEntity(IBlockEntityImports.CommandBlockEntity commandBlockEntity) {
        return new BlockEntityType(Tags.CommandBlockEntity, commandBlockEntity);
      }
      
      public IBlockEntityImports.CommandBlockEntity AsCommandBlockEntity {
        get {
          // Reading the value under the wrong tag throws instead of returning a wrong cast.
          if ((this.Tag != Tags.CommandBlockEntity)) {
            throw new ArgumentException("expected CommandBlockEntity, got " + this.Tag);
          }
          return (IBlockEntityImports.CommandBlockEntity)this.value!;
        }
      }
      
      
      public class Tags
      {
        public const byte CommandBlockEntity = 0;
      }
    }
    /// <summary>
    /// An owned handle.
    /// </summary>
    public partial class BlockEntity : IDisposable
    {
    #pragma warning disable CS8618
      internal BlockEntity(THandle handle)
      #pragma warning restore CS8618
      {
        var resourceHandleValue = handle.Handle;
        // A handle of 0 is rejected because Dispose uses 0 to mark an already-dropped handle.
        if (resourceHandleValue == 0)
        {
          throw new ArgumentException();
        }
        
        this.handle = resourceHandleValue;
      }
      
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      protected virtual void Dispose(bool disposing)
      {
        // The handle is cleared after it is dropped, so calling Dispose twice drops it only once.
        var resourceHandleValue = handle;
        if (resourceHandleValue != 0)
        {
          WasmImportDropResource(resourceHandleValue);
          handle = default;
        }
      }
      
      /// <summary>
      /// Some block entites need accsess to a world or private methods we dont expose (yet)
      /// </summary>
      public string ResourceLocation()
      {
        int resource = (int)this.handle;
        unsafe
        {
          // A single InteropString on the stack receives the pointer and length from the host. The
          // bytes are copied into a managed string before the stack area goes out of scope.
          InteropString* wasmRetUnsafe = stackalloc InteropString[1];
          wasmImportBlockEntityMethodsResourceLocation(resource, (int)wasmRetUnsafe);
          var wasmRet = (InteropString*) wasmRetUnsafe;
          var dotnetRet = System.Text.Encoding.UTF8.GetString((byte*) (*wasmRet).Base, (int) (*wasmRet).Length);
          return dotnetRet;
        }
      }
      
      /// <summary>
      /// x, y, z
      /// </summary>
      public global::System.ValueTuple<int, int, int> GetPosition()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportBlockEntityMethodsGetPosition(resource);
        return new global::System.ValueTuple<int, int, int>(wasmRet.f0, wasmRet.f1, wasmRet.f2);
      }
      
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public uint GetId()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportBlockEntityMethodsGetId(resource);
        // The host returns the value in a signed int. The cast reinterprets the bits, so values
        // above int.MaxValue come back correctly as uint.
        return (uint) wasmRet;
      }
      
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public bool IsDirty()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportBlockEntityMethodsIsDirty(resource);
        // Only the value 1 gives true; every other value returns false.
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void ClearDirty()
      {
        int resource = (int)this.handle;
        wasmImportBlockEntityMethodsClearDirty(resource);
      }
      
      /// <summary>
      /// Borrowed handle to access resource methods.
      /// </summary>
      public readonly struct THandle : IEquatable<THandle>
      {
        public int Handle { get; init; }
        public THandle(int Handle)
        {
          this.Handle = Handle;
        }
        
        
        public override string ToString()
        {
          return $"{nameof(THandle)} {{ " + $"{nameof(Handle)} = {Handle}" + " }";
        }
        public static bool operator!=(THandle left, THandle right)
        {
          return !left.Equals(right);
        }
        
        public static bool operator==(THandle left, THandle right)
        {
          return left.Equals(right);
        }
        
        public override int GetHashCode()
        {
          return System.HashCode.Combine(Handle);
        }
        
        public override bool Equals(object? obj)
        {
          return (obj is THandle other) && Equals(other);
        }
        
        /// <summary>
        /// Two handles are equal exactly when their integer values match.
        /// </summary>
        public bool Equals(THandle other)
        {
          return 
          EqualityComparer<int>.Default.Equals(Handle, other.Handle);
        }
        
        public void Deconstruct(out int Handle)
        {
          Handle = this.Handle;
        }
      }
    }
    
    /// <summary>
    /// An owned handle.
    /// </summary>
    public partial class CommandBlockEntity : IDisposable
    {
    #pragma warning disable CS8618
      internal CommandBlockEntity(THandle handle)
      #pragma warning restore CS8618
      {
        var resourceHandleValue = handle.Handle;
        if (resourceHandleValue == 0)
        {
          throw new ArgumentException();
        }
        
        this.handle = resourceHandleValue;
      }
      
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      protected virtual void Dispose(bool disposing)
      {
        // The handle is cleared after it is dropped, so a second Dispose does nothing.
        var resourceHandleValue = handle;
        if (resourceHandleValue != 0)
        {
          WasmImportDropResource(resourceHandleValue);
          handle = default;
        }
      }
      public BlockEntity GetBlockEntity()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportCommandBlockEntityMethodsGetBlockEntity(resource);
        unsafe 
        {
          // The host result is treated as a pointer to a 4-byte handle. The new BlockEntity owns
          // that handle and should be disposed.
          return new BlockEntity(new BlockEntity.THandle(*(int*) wasmRet));
        }
      }
      public string LastOutput()
      {
        int resource = (int)this.handle;
        unsafe
        {
          InteropString* wasmRetUnsafe = stackalloc InteropString[1];
          wasmImportCommandBlockEntityMethodsLastOutput(resource, (int)wasmRetUnsafe);
          var wasmRet = (InteropString*) wasmRetUnsafe;
          var dotnetRet = System.Text.Encoding.UTF8.GetString((byte*) (*wasmRet).Base, (int) (*wasmRet).Length);
          return dotnetRet;
        }
      }
      public bool TrackOutput()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportCommandBlockEntityMethodsTrackOutput(resource);
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      public uint SuccessCount()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportCommandBlockEntityMethodsSuccessCount(resource);
        return (uint) wasmRet;
      }
      public string Command()
      {
        int resource = (int)this.handle;
        unsafe
        {
          InteropString* wasmRetUnsafe = stackalloc InteropString[1];
          wasmImportCommandBlockEntityMethodsCommand(resource, (int)wasmRetUnsafe);
          var wasmRet = (InteropString*) wasmRetUnsafe;
          var dotnetRet = System.Text.Encoding.UTF8.GetString((byte*) (*wasmRet).Base, (int) (*wasmRet).Length);
          return dotnetRet;
        }
      }
      public bool Auto()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportCommandBlockEntityMethodsAuto(resource);
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      public bool ConditionMet()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportCommandBlockEntityMethodsConditionMet(resource);
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      public bool Powered()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportCommandBlockEntityMethodsPowered(resource);
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      
      /// <summary>
      /// Borrowed handle to access resource methods.
      /// </summary>
      public readonly struct THandle : IEquatable<THandle>
      {
        public int Handle { get; init; }
        public THandle(int Handle)
        {
          this.Handle = Handle;
        }
        
        
        public override string ToString()
        {
          return $"{nameof(THandle)} {{ " + $"{nameof(Handle)} = {Handle}" + " }";
        }
        public static bool operator!=(THandle left, THandle right)
        {
          return !left.Equals(right);
        }
        
        public static bool operator==(THandle left, THandle right)
        {
          return left.Equals(right);
        }
        
        public override int GetHashCode()
        {
          return System.HashCode.Combine(Handle);
        }
        
        public override bool Equals(object? obj)
        {
          return (obj is THandle other) && Equals(other);
        }
        
        public bool Equals(THandle other)
        {
          return 
          EqualityComparer<int>.Default.Equals(Handle, other.Handle);
        }
        
        public void Deconstruct(out int Handle)
        {
          Handle = this.Handle;
        }
      }
    }
  }
}

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
  using System.Collections.Generic;
  
  
  public unsafe partial interface IBossBarImports {
    /// <summary>
    /// @since = 0.1.0
    /// </summary>
    public enum BossBarColor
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
    /// @since = 0.1.0
    /// </summary>
    public enum BossBarDivision
    {
      NO_DIVISION, 
      NOTCHES_6, 
      NOTCHES_10, 
      NOTCHES_12, 
      NOTCHES_20,
    }
    /// <summary>
    /// @since = 0.1.0
    /// </summary>
    public struct BossBarMetadata
    {
      public bool darkenSky;
      public bool dragonBar;
      public bool createFog;
      
      public BossBarMetadata(bool darkenSky, bool dragonBar, bool createFog)
      {
        this.darkenSky = darkenSky;
        this.dragonBar = dragonBar;
        this.createFog = createFog;
      }
    }
    
    /// <summary>
    /// An owned handle.
    /// </summary>
    public partial class BossBar : IDisposable
    {
      private BossBar()
      {
        // The handle is 0 here, so Dispose never drops anything for an instance made this way.
        this.handle = 0;
      }
      
    #pragma warning disable CS8618
      internal BossBar(THandle handle)
      #pragma warning restore CS8618
      {
        var resourceHandleValue = handle.Handle;
        if (resourceHandleValue == 0)
        {
          throw new ArgumentException();
        }
        
        this.handle = resourceHandleValue;
      }
      
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      protected virtual void Dispose(bool disposing)
      {
        // The handle is cleared after it is dropped, so a second Dispose does nothing.
        var resourceHandleValue = handle;
        if (resourceHandleValue != 0)
        {
          WasmImportDropResource(resourceHandleValue);
          handle = default;
        }
      }
      /// <summary>
      /// Methods
      /// </summary>
      public ITextImports.TextComponent GetTitle()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportBossBarMethodsGetTitle(resource);
        unsafe 
        {
          // The new TextComponent wraps the handle read through the returned pointer and owns that
          // handle.
          return new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(*(int*) wasmRet));
        }
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetTitle(ITextImports.TextComponent title)
      {
        int resource = (int)this.handle;
        // A null title throws NullReferenceException before any host call is made.
        int title2 = title.handle;
        wasmImportBossBarMethodsSetTitle(resource, title2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public float GetHealth()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportBossBarMethodsGetHealth(resource);
        // The float crosses the boundary as its raw 32 bits, so NaN and infinities come through
        // unchanged.
        return BitConverter.Int32BitsToSingle((int)wasmRet);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetHealth(float health)
      {
        int resource = (int)this.handle;
        // The float is sent as its bit pattern, not as a converted integer.
        int health2 = BitConverter.SingleToInt32Bits(health);
        wasmImportBossBarMethodsSetHealth(resource, health2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public IBossBarImports.BossBarColor GetColor()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportBossBarMethodsGetColor(resource);
        // The cast does no range check, so a value outside the enum stays as a bare number.
        return (IBossBarImports.BossBarColor) wasmRet;
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetColor(IBossBarImports.BossBarColor color)
      {
        int resource = (int)this.handle;
        int color2 = (int) color;
        wasmImportBossBarMethodsSetColor(resource, color2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public IBossBarImports.BossBarDivision GetDivision()
      {
        int resource = (int)this.handle;
        var wasmRet = wasmImportBossBarMethodsGetDivision(resource);
        return (IBossBarImports.BossBarDivision) wasmRet;
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetDivision(IBossBarImports.BossBarDivision division)
      {
        int resource = (int)this.handle;
        int division2 = (int) division;
        wasmImportBossBarMethodsSetDivision(resource, division2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public IBossBarImports.BossBarMetadata GetMetadata()
      {
        int resource = (int)this.handle;
        // One byte per flag, in the order darkenSky, dragonBar, createFog.
        byte* returnArea = stackalloc byte[3];
        wasmImportBossBarMethodsGetMetadata(resource, (int)returnArea);
        int int2 = (int)(returnArea[0]);
        if (int2 > 1) {
          _ = new InternalException($"invalid bool discriminant {int2}");
        }
        int int3 = (int)(returnArea[1]);
        if (int3 > 1) {
          _ = new InternalException($"invalid bool discriminant {int3}");
        }
        int int4 = (int)(returnArea[2]);
        if (int4 > 1) {
          _ = new InternalException($"invalid bool discriminant {int4}");
        }
        // A flag is true only when its byte is exactly 1.
        return new IBossBarImports.BossBarMetadata (int2 == 1 ? true : false, int3 == 1 ? true : false, int4 == 1 ? true : false);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetMetadata(IBossBarImports.BossBarMetadata metadata)
      {
        int resource = (int)this.handle;
        var (darkenSky, dragonBar, createFog) = (metadata.darkenSky, metadata.dragonBar, metadata.createFog);
        // Each bool is lowered as exactly 0 or 1.
        int int0 = darkenSky ? 1 : 0;
        int int1 = dragonBar ? 1 : 0;
        int int2 = createFog ? 1 : 0;
        wasmImportBossBarMethodsSetMetadata(resource, int0, int1, int2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void AddPlayer(IPlayerImports.Player player)
      {
        int resource = (int)this.handle;
        int player2 = player.handle;
        wasmImportBossBarMethodsAddPlayer(resource, player2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void RemovePlayer(IPlayerImports.Player player)
      {
        int resource = (int)this.handle;
        int player2 = player.handle;
        wasmImportBossBarMethodsRemovePlayer(resource, player2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public List<IPlayerImports.Player> GetPlayers()
      {
        int resource = (int)this.handle;
        // The host writes two words: a pointer to the player handle array and the element count.
        byte* returnArea = stackalloc byte[8];
        wasmImportBossBarMethodsGetPlayers(resource, (int)returnArea);
        var ptr0 = *(int*) (returnArea + 0);
        var len0 = *(int*) (returnArea + 4);
        List<IPlayerImports.Player> result0;
        unsafe {
          {
            result0 = new List<IPlayerImports.Player>((int) len0);
            for (int i0 = 0; i0 < (int) len0; i0++) {
              // Each element is one 4-byte handle.
              int base0 = (int) (ptr0 + (i0 * 4));
              int unsafeCast = *(int*) base0;
              // Each handle gets a new owned Player wrapper held by the returned list. An empty
              // array gives an empty list.
              result0.Add(new IPlayerImports.Player(new IPlayerImports.Player.THandle(unsafeCast)));
            }
          }
        }
        return result0;
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void RemoveAll()
      {
        int resource = (int)this.handle;
        wasmImportBossBarMethodsRemoveAll(resource);
      }
      
      /// <summary>
      /// Borrowed handle to access resource methods.
      /// </summary>
      public readonly struct THandle : IEquatable<THandle>
      {
        public int Handle { get; init; }
        public THandle(int Handle)
        {
          this.Handle = Handle;
        }
        
        
        public override string ToString()
        {
          return $"{nameof(THandle)} {{ " + $"{nameof(Handle)} = {Handle}" + " }";
        }
        public static bool operator!=(THandle left, THandle right)
        {
          return !left.Equals(right);
        }
        
        public static bool operator==(THandle left, THandle right)
        {
          return left.Equals(right);
        }
        
        public override int GetHashCode()
        {
          return System.HashCode.Combine(Handle);
        }
        
        public override bool Equals(object? obj)
        {
          return (obj is THandle other) && Equals(other);
        }
        
        public bool Equals(THandle other)
        {
          return 
          EqualityComparer<int>.Default.Equals(Handle, other.Handle);
        }
        
        public void Deconstruct(out int Handle)
        {
          Handle = this.Handle;
        }
      }
    }
  }
}

namespace PluginWorld
{
  /// <summary>
  /// Discriminated union representing a Result type with distinct Ok and Err cases.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public readonly partial struct Result<TOk, TErr>
  {
    /// <summary>
    /// default(Result) has tag 0, so it reads as Ok with a null value.
    /// </summary>
    public readonly byte Tag;
    private readonly object value;
    
    public static Result<TOk, TErr> Ok(TOk ok)
    {
      return new Result<TOk, TErr>(Tags.Ok, ok!);
    }
    
    public static Result<TOk, TErr> Err(TErr err)
    {
      return new Result<TOk, TErr>(Tags.Err, err!);
    }
    
    public bool IsOk => Tag == Tags.Ok;
    public bool IsErr => Tag == Tags.Err;
    
    public TOk AsOk
    {
      get
      {
        // Reading the case that is not held throws ArgumentException.
        if (Tag != Tags.Ok) throw new ArgumentException($"expected Ok, got {Tag}");
        return (TOk)value;
      }
    }
    
    public TErr AsErr
    {
      get
      {
        if (Tag != Tags.Err) throw new ArgumentException($"expected Err, got {Tag}");
        return (TErr)value;
      }
    }
    
    /// <summary>
    /// Discriminant tag constants for <see cref="Result{TOk, TErr}"/>.
    /// </summary>
    public class Tags
    {
      public const byte Ok = 0;
      public const byte Err = 1;
    }
  }
  
  /// <summary>
  /// Represents a Canonical ABI optional (Option) value with nullable semantics.
  /// Replaces System.Nullable for Component Model interop.
  /// </summary>
  public class Option<T>
  {
    /// <summary>
    /// An empty optional representing absence of a value.
    /// </summary>
    public static Option<T> None
    {
      get {
        // Each call returns a new instance, so two None values are not the same reference.
        return new Option<T>();
      }
    }

    /// <summary>
    /// Returns true if this optional contains a value.
    /// </summary>
    [MemberNotNullWhen(true, nameof(Value))]
    public bool HasValue { get; }
    
    /// <summary>
    /// Gets the contained value if <see cref="HasValue"/> is true.
    /// </summary>
    public T Value { get; }
  }
public class WitException : Exception
{
  public object Value { get; }
  public uint NestingLevel { get; }
}
  
  public class WitException<T> : WitException
  {
    public T TypedValue { get; }
  }
}
namespace PluginWorld
{
  /// <summary>
  /// Provides low-level stack allocation utilities for interop with unmanaged code.
  /// </summary>
  public static unsafe class MemoryHelper  
  {
    /// <summary>
    /// Aligns a stack pointer to the specified boundary for proper memory alignment.
    /// </summary>
    public static unsafe void* AlignStackPtr(void* stackAddress, uint alignment)
    {
      var stackPointer = ((int)stackAddress);
      // The address is moved down by a full alignment and then masked to a multiple of it, so the
      // result is always below the input. For example, address 100 with alignment 8 gives 92 & ~7
      // = 88. The alignment must be a power of two for the mask to work.
      return (void*)(((int)(stackPointer - ((int)alignment))) & (~((int)(alignment - 1))));
    }
  }
}

namespace PluginWorld
{
  public class PluginWorldExportsImpl : PluginWorld.IPluginWorldExports
  {
  }
}

namespace PluginWorld.wit.Exports.pumpkin.plugin.v0_1_0
{
  /// <summary>
  /// Exports interop utility.
  /// </summary>
  public static unsafe class MetadataExportsInterop
  {
    [UnmanagedCallersOnly(EntryPoint = "pumpkin:plugin/metadata@0.1.0#get-metadata")]
    public static nint wasmExportGetMetadata()
    {
      
      var ret = MetadataExportsImpl.GetMetadata();
      
      // The 16-byte return area holds four 32-bit words: offset 0 is the dependency array pointer,
      // 4 is the dependency count, 8 is the description pointer and 12 is the description byte
      // length. It stays allocated until the matching cabi_post export frees it.
      var retArea = (byte*)Marshal.AllocHGlobal(16);
      
      var pair4 = ret.description;
      var (ptr1, len2) = AllocUtf8(pair4);
      
      var str26 = ((nint)ptr1);
      var str37 = ((int)len2);
      
      *(int*)(retArea + 12) = str37;
      *(int*)(retArea + 8) = (int) str26;
      var pair9 = ret.dependencies;
      
      var vec16 = pair9;
      var len16 = vec16.Count;
      // Each dependency takes 12 bytes: a name pointer, a name byte length and an optional flag
      // stored as 0 or 1. For example, 3 dependencies need 36 bytes. The checked multiply throws
      // OverflowException instead of allocating a wrapped size.
      var result16 = (byte*)Marshal.AllocHGlobal(checked((int) len16 * 12));
      for (int i16 = 0; i16 < vec16.Count; i16++) {
        var e16 = vec16[i16];
        var base16 = result16 + (i16 * 12);
        {
          var (ptr11, len12) = AllocUtf8(e16.pair0);
          
          var str14 = ((nint)ptr11);
          var str15 = ((int)len12);
          
          *(int*)(base16 + 4) = str15;
          *(int*)(base16 + 0) = (int) str14;
        }
        *(int*)(base16 + 8) = e16.optional1 ? (int)1 : (int)0;
      }
      *(int*)(retArea + 4) = len16;
      *(int*)(retArea + 0) = (int) result16;
      return ((nint)retArea);
    }
    
    /// <summary>
    /// The host calls this after it has read the get-metadata result. It frees every dependency
    /// name, then the dependency array, then the description, and last the return area itself. The
    /// return area must be freed last because every other pointer is read out of it.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "cabi_post_pumpkin:plugin/metadata@0.1.0#get-metadata")]
    public static void cabi_post_wasmExportGetMetadata(nint p0)
    {
      var ptr0 = *((int*) (p0 + 0));
      var len0 = *((int*) (p0 + 4));
      for (int i0 = 0; i0 < len0; i0++) {
        var base0 = ptr0 + (i0 * 12);
        var ptr1 = *((int*) (base0 + 0));
        Marshal.FreeHGlobal(((nint) ptr1));
      }
      Marshal.FreeHGlobal(((nint) ptr0));
      var ptr2 = *((int*) (p0 + 8));
      Marshal.FreeHGlobal(((nint) ptr2));
      Marshal.FreeHGlobal(p0);
    }
    
    private static (nint, int) AllocUtf8(string value)
    {
      // A null string is lowered as an empty string, so the length is 0 and a zero-byte block is
      // still allocated and later freed.
      var bytes = System.Text.Encoding.UTF8.GetBytes(value ?? string.Empty);
      var ptr = Marshal.AllocHGlobal(bytes.Length);
      Marshal.Copy(bytes, 0, ptr, bytes.Length);
      return (ptr, bytes.Length);
    }
  }
}

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
  /// <summary>
  /// Internationalization using MiniMessage format with translations.
  /// </summary>
  public interface II18nImports {
  }
  
  /// <summary>
  /// Logging interface for plugins to output messages
  /// </summary>
  public interface ILoggingImports {
    
    /// <summary>
    /// @since = 0.1.0
    /// </summary>
    public enum Level
    {
      TRACE, 
      DEBUG, 
      INFO, 
      WARN, 
      ERROR,
    }
    /// <summary>
    /// Log a tracing event
    /// </summary>
    public static void LogTracing(byte[] @event)
    {
      // Both overloads forward to the span overload, so the bytes are logged the same way
      // whichever form is passed.
      LogTracing((System.Span<byte>)@event);
    }
    /// <summary>
    /// Log a tracing event
    /// </summary>
    public static void LogTracing(Memory<byte> @event)
    {
      LogTracing(@event.Span);
    }
  }
  
  
  
  /// <summary>
  /// Task scheduling interface for scheduling delayed and repeating tasks
  /// </summary>
  public interface ISchedulerImports {
  }
}

namespace PluginWorld.wit.Exports.pumpkin.plugin.v0_1_0
{
  /// <summary>
  /// Plugin metadata export interface
  /// </summary>
  public class MetadataExportsImpl : PluginWorld.wit.Exports.pumpkin.plugin.v0_1_0.IMetadataExports
  {
  }
}

namespace PluginWorld.Exports
{
  /// <summary>
  /// Exports interop utility.
  /// </summary>
  public static unsafe partial class PluginWorldInterop
  {
    [UnmanagedCallersOnly(EntryPoint = "init-plugin")]
    public static void wasmExportInitPlugin()
    {
      
      PluginWorld.PluginWorldExportsImpl.InitPlugin();
    }
    
    [UnmanagedCallersOnly(EntryPoint = "on-load")]
    public static nint wasmExportOnLoad(int p0)
    {
      unsafe
      {
        
        int variantValue;
        // The 4-byte result is 0 when OnLoad returned normally. Otherwise it holds the index that
        // WitExceptionStore gave the caught exception.
        var result0 = (int*)Marshal.AllocHGlobal(4);
        var context = new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context (((int) p0));
        try {
          PluginWorld.PluginWorldExportsImpl.OnLoad(context);
          variantValue = 0;
        } catch(System.Exception e) {
          WitException exn = new WitException($"{e.ToString()}", 0);
          var exn_ptr = WitExceptionStore.AddException(exn);
          variantValue = ((int) exn_ptr);
        } finally {
        }
        result0[0] = (int) variantValue;
        // The context handle is dropped after OnLoad returns or throws. Code in OnLoad must not
        // keep the context for use after the call.
        var refCellValue = ((int) p0);
        if (refCellValue != 0)
        {
          WasmImportDropResource(refCellValue);
        }
        return ((nint)result0);
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "cabi_post_on-load")]
    public static void cabi_post_wasmExportOnLoad(nint p0)
    {
      unsafe
      {
        
        var flag0 = *((int*) (p0 + 0));
        if (flag0 != 0) {
          var ptr = *((int*) (p0 + 0));
          WitExceptionStore.FreeOrOwnException(ptr);
        }
        Marshal.FreeHGlobal(p0);
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "on-unload")]
    public static nint wasmExportOnUnload(int p0)
    {
      unsafe
      {
        
        int variantValue;
        var result0 = (int*)Marshal.AllocHGlobal(4);
        var context = new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context (((int) p0));
        try {
          PluginWorld.PluginWorldExportsImpl.OnUnload(context);
          variantValue = 0;
        } catch(System.Exception e) {
          WitException exn = new WitException($"{e.ToString()}", 0);
          var exn_ptr = WitExceptionStore.AddException(exn);
          variantValue = ((int) exn_ptr);
        } finally {
        }
        // The result slot is written only after the try block, so it holds either 0 or a store
        // index, never an uninitialised value.
        result0[0] = (int) variantValue;
        var refCellValue = ((int) p0);
        if (refCellValue != 0)
        {
          WasmImportDropResource(refCellValue);
        }
        return ((nint)result0);
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "cabi_post_on-unload")]
    public static void cabi_post_wasmExportOnUnload(nint p0)
    {
      unsafe
      {
        
        var flag0 = *((int*) (p0 + 0));
        if (flag0 != 0) {
          var ptr = *((int*) (p0 + 0));
          WitExceptionStore.FreeOrOwnException(ptr);
        }
        Marshal.FreeHGlobal(p0);
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "handle-event")]
    public static nint wasmExportHandleEvent(nint p0)
    {
      unsafe
      {
        
        // The 16-byte result has four words. In word 0, the low byte is 1 for an error and the
        // next byte is the error case. Word 1 is the returned handle. Words 2 and 3 hold the error
        // payload.
        var result0 = (int*)Marshal.AllocHGlobal(16);
        var result = PluginWorld.PluginWorldExportsImpl.HandleEvent((*((uint*) (p0 + 0))), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server (((int) (*((int*) (p0 + 4))))), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.Event (((int) (*((int*) (p0 + 8))))));
        // Only the event handle is dropped here, after HandleEvent has returned. The server handle
        // is not dropped by this export.
        var refCellValue = ((int) (*((int*) (p0 + 8))));
        if (refCellValue != 0)
        {
          WasmImportDropResource(refCellValue);
        }
        result0[1] = (int) (result).handle;
        try {
          
          int variantValue2 = 0;
          WitException? exn = WitExceptionStore.ThrowIfException();
          if (exn is not null) {
            variantValue2 = 1;
            int temp;
            if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<string>> typed) {
              // The case number goes in the second byte. For example, case 1 gives 1 << 8 = 256,
              // and OR-ing in the error flag gives 257, which is bytes 01 01 in little-endian
              // order.
              temp = 0 << 8;
              var payload3 = typed.TypedValue.AsValue;
              // For a string error, word 2 is the exported buffer pointer and word 3 is its
              // length.
              var ptr = (int*)SharedLowering.ExportSpan(payload3, false);
              result0[2] = (int) (((int) ptr));
              result0[3] = (int)(payload3.Length);
            } else if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerInvocationError>> typed4) {
              temp = 1 << 8;
              int innerPayload = ((int) (typed4.TypedValue.AsValue));
              result0[2] = (int) (innerPayload);
            } else {
              // An exception of unknown type is turned into a plain WitException that carries its
              // text, so that case 2 can store it.
              if (exn is WitException<object?> unknownTypedException5) {
                exn = new WitException($"{(unknownTypedException5.TypedValue?.ToString())}"
          );
              }
              temp = 2 << 8;
              var exnStoreIndex = WitExceptionStore.AddException(exn);
              result0[2] = (int) exnStoreIndex;
            }
            variantValue2 = temp | variantValue2;
          }
          
          result0[0] = variantValue2;
          
          return ((nint)result0);
        } finally {
        }
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "cabi_post_handle-event")]
    public static void cabi_post_wasmExportHandleEvent(nint p0)
    {
      unsafe
      {
        
        // These byte reads match the layout written by handle-event: byte 0 is the error flag and
        // byte 1 is the case. Only case 2 stores an exception-store index, at offset 8, which is
        // word 2.
        if ((*((byte*) (p0 + 0))) == 1) {
          switch ((*((byte*) (p0 + 1)))) {
            case 0:
            case 1: {
              break;
            }
            default: {
              var ptr = *((int*) (p0 + 8));
              WitExceptionStore.MarkExceptionAsForeign(ptr);
              break;
            }
          }
        }
        Marshal.FreeHGlobal(p0);
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "handle-command")]
    public static nint wasmExportHandleCommand(int p0, int p1, int p2, int p3)
    {
      unsafe
      {
        
        var result0 = (int*)Marshal.AllocHGlobal(16);
        // The arguments wrapper is built before the call. Of the four handles, only the server
        // handle is dropped here; the sender and the arguments are not.
        var args = new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.ConsumedArgs (((int) p3));
        var result = PluginWorld.PluginWorldExportsImpl.HandleCommand(((uint) p0), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.CommandSender (((int) p1)), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server (((int) p2)), args);
        var refCellValue = ((int) p2);
        if (refCellValue != 0)
        {
          WasmImportDropResource(refCellValue);
        }
        result0[1] = (int) (result);
        try {
          
          int variantValue = 0;
          WitException? exn = WitExceptionStore.ThrowIfException();
          if (exn is not null) {
            variantValue = 1;
            int temp;
            if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<string>> typed) {
              temp = 0 << 8;
              var payload2 = typed.TypedValue.AsValue;
              var ptr = (int*)SharedLowering.ExportSpan(payload2, false);
              result0[2] = (int) (((int) ptr));
              result0[3] = (int)(payload2.Length);
            } else if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerInvocationError>> typed3) {
              temp = 1 << 8;
              int innerPayload = ((int) (typed3.TypedValue.AsValue));
              result0[2] = (int) (innerPayload);
            } else {
              if (exn is WitException<object?> unknownTypedException4) {
                exn = new WitException($"{(unknownTypedException4.TypedValue?.ToString())}"
          );
              }
              temp = 2 << 8;
              var exnStoreIndex = WitExceptionStore.AddException(exn);
              result0[2] = (int) exnStoreIndex;
            }
            variantValue = temp | variantValue;
          }
          
          result0[0] = variantValue;
          
          return ((nint)result0);
        } finally {
        }
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "cabi_post_handle-command")]
    public static void cabi_post_wasmExportHandleCommand(nint p0)
    {
      unsafe
      {
        
        // The layout is the same as for handle-event: only case 2 carries a store index in word 2.
        if ((*((byte*) (p0 + 0))) == 1) {
          switch ((*((byte*) (p0 + 1)))) {
            case 0:
            case 1: {
              break;
            }
            default: {
              var ptr = *((int*) (p0 + 8));
              WitExceptionStore.MarkExceptionAsForeign(ptr);
              break;
            }
          }
        }
        Marshal.FreeHGlobal(p0);
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "handle-task")]
    public static void wasmExportHandleTask(int p0, int p1)
    {
      // The server handle is passed through and is not dropped by this export.
      PluginWorld.PluginWorldExportsImpl.HandleTask(((uint) p0), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server (((int) p1)));
    }
  }
}
