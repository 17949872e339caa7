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
        int resource = this.handle;
        unsafe
        {
          // A single InteropString on the stack receives the pointer and length from the host. The
          // bytes are copied into a managed string before the stack area goes out of scope.
          InteropString* wasmRet = stackalloc InteropString[1];
          BlockEntityImportsInterop.BlockEntity.ResourceLocationWasmInterop.wasmImportResourceLocation(resource, (nint)wasmRet);
          return System.Text.Encoding.UTF8.GetString((byte*) wasmRet->Base, wasmRet->Length);
        }
      }
      
      /// <summary>
      /// x, y, z
      /// </summary>
      public global::System.ValueTuple<int, int, int> GetPosition()
      {
        int resource = this.handle;
        // The host writes x, y and z as three ints into the return area.
        int* wasmRet = stackalloc int[3];
        BlockEntityImportsInterop.BlockEntity.GetPositionWasmInterop.wasmImportGetPosition(resource, (nint)wasmRet);
        return new global::System.ValueTuple<int, int, int>(wasmRet[0], wasmRet[1], wasmRet[2]);
      }
      
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public uint GetId()
      {
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.BlockEntity.GetIdWasmInterop.wasmImportGetId(resource);
        // The host returns the value in a signed int. The cast reinterprets the bits, so values
        // above int.MaxValue come back correctly as uint.
        return (uint) wasmRet;
      }
      
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public bool IsDirty()
      {
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.BlockEntity.IsDirtyWasmInterop.wasmImportIsDirty(resource);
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
        int resource = this.handle;
        BlockEntityImportsInterop.BlockEntity.ClearDirtyWasmInterop.wasmImportClearDirty(resource);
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
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.CommandBlockEntity.GetBlockEntityWasmInterop.wasmImportGetBlockEntity(resource);
        unsafe 
        {
          // The host result is the handle itself. The new BlockEntity owns that handle and should
          // be disposed.
          return new BlockEntity(new BlockEntity.THandle(wasmRet));
        }
      }
      public string LastOutput()
      {
        int resource = this.handle;
        unsafe
        {
          InteropString* wasmRet = stackalloc InteropString[1];
          BlockEntityImportsInterop.CommandBlockEntity.LastOutputWasmInterop.wasmImportLastOutput(resource, (nint)wasmRet);
          return System.Text.Encoding.UTF8.GetString((byte*) wasmRet->Base, wasmRet->Length);
        }
      }
      public bool TrackOutput()
      {
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.CommandBlockEntity.TrackOutputWasmInterop.wasmImportTrackOutput(resource);
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      public uint SuccessCount()
      {
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.CommandBlockEntity.SuccessCountWasmInterop.wasmImportSuccessCount(resource);
        return (uint) wasmRet;
      }
      public string Command()
      {
        int resource = this.handle;
        unsafe
        {
          InteropString* wasmRet = stackalloc InteropString[1];
          BlockEntityImportsInterop.CommandBlockEntity.CommandWasmInterop.wasmImportCommand(resource, (nint)wasmRet);
          return System.Text.Encoding.UTF8.GetString((byte*) wasmRet->Base, wasmRet->Length);
        }
      }
      public bool Auto()
      {
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.CommandBlockEntity.AutoWasmInterop.wasmImportAuto(resource);
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      public bool ConditionMet()
      {
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.CommandBlockEntity.ConditionMetWasmInterop.wasmImportConditionMet(resource);
        if (wasmRet > 1) {
          _ = new InternalException($"invalid bool discriminant {wasmRet}");
        }
        return wasmRet == 1;
      }
      public bool Powered()
      {
        int resource = this.handle;
        var wasmRet = BlockEntityImportsInterop.CommandBlockEntity.PoweredWasmInterop.wasmImportPowered(resource);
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
      
      /// <summary>
      /// Makes a new bar on the host. The title is only borrowed; the caller still owns and
      /// disposes it.
      /// </summary>
      public BossBar(ITextImports.TextComponent title, IBossBarImports.BossBarColor color, IBossBarImports.BossBarDivision division)
      {
        this.handle = BossBarImportsInterop.BossBar.ConstructorWasmInterop.wasmImportConstructor(title.Handle, (int) color, (int) division);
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
      /// @since = 0.1.0
      /// </summary>
      public ITextImports.TextComponent GetTitle()
      {
        int resource = this.handle;
        var wasmRet = BossBarImportsInterop.BossBar.GetTitleWasmInterop.wasmImportGetTitle(resource);
        unsafe 
        {
          // The host result is the handle itself; the new TextComponent wraps and owns that handle.
          return new ITextImports.TextComponent(new ITextImports.TextComponent.THandle(wasmRet));
        }
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetTitle(ITextImports.TextComponent title)
      {
        int resource = this.handle;
        // A null title throws NullReferenceException before any host call is made.
        BossBarImportsInterop.BossBar.SetTitleWasmInterop.wasmImportSetTitle(resource, title.Handle);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public float GetHealth()
      {
        int resource = this.handle;
        var wasmRet = BossBarImportsInterop.BossBar.GetHealthWasmInterop.wasmImportGetHealth(resource);
        // The float crosses the boundary as a 32-bit float, so NaN and infinities come through
        // unchanged.
        return wasmRet;
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetHealth(float health)
      {
        int resource = this.handle;
        // The float is sent as a 32-bit float, not as a converted integer.
        BossBarImportsInterop.BossBar.SetHealthWasmInterop.wasmImportSetHealth(resource, health);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public IBossBarImports.BossBarColor GetColor()
      {
        int resource = this.handle;
        var wasmRet = BossBarImportsInterop.BossBar.GetColorWasmInterop.wasmImportGetColor(resource);
        // The cast does no range check, so a value outside the enum stays as a bare number.
        return (IBossBarImports.BossBarColor) wasmRet;
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetColor(IBossBarImports.BossBarColor color)
      {
        int resource = this.handle;
        BossBarImportsInterop.BossBar.SetColorWasmInterop.wasmImportSetColor(resource, (int) color);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public IBossBarImports.BossBarDivision GetDivision()
      {
        int resource = this.handle;
        var wasmRet = BossBarImportsInterop.BossBar.GetDivisionWasmInterop.wasmImportGetDivision(resource);
        return (IBossBarImports.BossBarDivision) wasmRet;
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetDivision(IBossBarImports.BossBarDivision division)
      {
        int resource = this.handle;
        BossBarImportsInterop.BossBar.SetDivisionWasmInterop.wasmImportSetDivision(resource, (int) division);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public IBossBarImports.BossBarMetadata GetMetadata()
      {
        int resource = this.handle;
        // One byte per flag, in the order darkenSky, dragonBar, createFog.
        byte* returnArea = stackalloc byte[3];
        BossBarImportsInterop.BossBar.GetMetadataWasmInterop.wasmImportGetMetadata(resource, (nint)returnArea);
        int int2 = returnArea[0];
        if (int2 > 1) {
          _ = new InternalException($"invalid bool discriminant {int2}");
        }
        int int3 = returnArea[1];
        if (int3 > 1) {
          _ = new InternalException($"invalid bool discriminant {int3}");
        }
        int int4 = returnArea[2];
        if (int4 > 1) {
          _ = new InternalException($"invalid bool discriminant {int4}");
        }
        // A flag is true only when its byte is exactly 1.
        return new IBossBarImports.BossBarMetadata (int2 == 1, int3 == 1, int4 == 1);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void SetMetadata(IBossBarImports.BossBarMetadata metadata)
      {
        int resource = this.handle;
        var (darkenSky, dragonBar, createFog) = (metadata.darkenSky, metadata.dragonBar, metadata.createFog);
        // Each bool is lowered as exactly 0 or 1.
        int int0 = darkenSky ? 1 : 0;
        int int1 = dragonBar ? 1 : 0;
        int int2 = createFog ? 1 : 0;
        BossBarImportsInterop.BossBar.SetMetadataWasmInterop.wasmImportSetMetadata(resource, int0, int1, int2);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void AddPlayer(IPlayerImports.Player player)
      {
        int resource = this.handle;
        BossBarImportsInterop.BossBar.AddPlayerWasmInterop.wasmImportAddPlayer(resource, player.Handle);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public void RemovePlayer(IPlayerImports.Player player)
      {
        int resource = this.handle;
        BossBarImportsInterop.BossBar.RemovePlayerWasmInterop.wasmImportRemovePlayer(resource, player.Handle);
      }
      /// <summary>
      /// @since = 0.1.0
      /// </summary>
      public List<IPlayerImports.Player> GetPlayers()
      {
        int resource = this.handle;
        // The host writes a pointer to the player handle array, then the element count as an int.
        byte* returnArea = stackalloc byte[2 * sizeof(nint)];
        BossBarImportsInterop.BossBar.GetPlayersWasmInterop.wasmImportGetPlayers(resource, (nint)returnArea);
        var ptr0 = *(nint*) (returnArea + 0);
        var len0 = *(int*) (returnArea + sizeof(nint));
        List<IPlayerImports.Player> result0;
        unsafe {
          {
            result0 = new List<IPlayerImports.Player>(len0);
            for (int i0 = 0; i0 < len0; i0++) {
              // Each element is one 4-byte handle.
              nint base0 = ptr0 + (i0 * 4);
              int playerHandle = *(int*) base0;
              // Each handle gets a new owned Player wrapper held by the returned list. An empty
              // array gives an empty list.
              result0.Add(new IPlayerImports.Player(new IPlayerImports.Player.THandle(playerHandle)));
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
        int resource = this.handle;
        BossBarImportsInterop.BossBar.RemoveAllWasmInterop.wasmImportRemoveAll(resource);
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

    private Result(byte tag, object value)
    {
      Tag = tag;
      this.value = value;
    }
    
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

  public WitException(object value, uint nestingLevel) : base(value?.ToString())
  {
    Value = value!;
    NestingLevel = nestingLevel;
  }

  public WitException(string message) : this(message, 0)
  {
  }
}
  
  public class WitException<T> : WitException
  {
    public T TypedValue { get; }

    public WitException(T value, uint nestingLevel) : base(value!, nestingLevel)
    {
      TypedValue = value;
    }
  }

  /// <summary>
  /// Exceptions that cross to the host by index: AddException hands out indices from 1 (0 means
  /// no error), the pending one is what a failed handler left for its export to report.
  /// </summary>
  public static class WitExceptionStore
  {
    private static readonly Dictionary<int, WitException> exceptions = new();
    private static int nextIndex = 1;
    [ThreadStatic] private static WitException? pending;

    public static int AddException(WitException exception)
    {
      exceptions[nextIndex] = exception;
      return nextIndex++;
    }

    public static void SetPending(Exception exception)
    {
      pending = exception as WitException
        ?? new WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<string>>(new(exception.Message), 0);
    }

    /// <summary>
    /// Takes the pending exception, if any, so that it is reported once.
    /// </summary>
    public static WitException? TakePending()
    {
      var exception = pending;
      pending = null;
      return exception;
    }

    /// <summary>
    /// The host read the error and gives it back: the entry is freed.
    /// </summary>
    public static void FreeOrOwnException(int index) => exceptions.Remove(index);

    /// <summary>
    /// The host keeps the error: the plugin no longer tracks it.
    /// </summary>
    public static void MarkExceptionAsForeign(int index) => exceptions.Remove(index);
  }

  public class InternalException : Exception
  {
    public InternalException(string message) : base(message)
    {
    }
  }

  /// <summary>
  /// A string as the host hands it over: pointer then byte length.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct InteropString
  {
    public nint Base;
    public int Length;
  }

  public static unsafe class SharedLowering
  {
    /// <summary>
    /// Copies the string's UTF-8 bytes into memory the export owns (freed by its cabi_post).
    /// </summary>
    public static nint ExportSpan(string value, bool nullTerminated)
    {
      var bytes = System.Text.Encoding.UTF8.GetBytes(value);
      var ptr = Marshal.AllocHGlobal(bytes.Length + (nullTerminated ? 1 : 0));
      Marshal.Copy(bytes, 0, ptr, bytes.Length);
      if (nullTerminated) ((byte*)ptr)[bytes.Length] = 0;
      return ptr;
    }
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
      var stackPointer = ((nint)stackAddress);
      // The address is moved up by one less than the alignment and then masked to a multiple of it,
      // so the result is the first aligned address at or above the input. For example, address 100
      // with alignment 8 gives 107 & ~7 = 104. The alignment must be a power of two for the mask to
      // work.
      return (void*)((stackPointer + ((nint)(alignment - 1))) & (~((nint)(alignment - 1))));
    }
  }
}

namespace PluginWorld
{
  using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

  /// <summary>
  /// The plugin: a greet command, a join message of its own and a repeating announcement.
  /// </summary>
  public class PluginWorldExportsImpl : PluginWorld.IPluginWorldExports
  {
    private const uint GreetHandler = 1;
    private const uint JoinHandler = 2;
    private const uint AnnounceHandler = 3;

    public static void InitPlugin()
    {
      ILoggingImports.Log(ILoggingImports.Level.INFO, "greeter initialised");
    }

    public static void OnLoad(IContextImports.Context context)
    {
      using var name = ICommandImports.CommandNode.Argument("name", ICommandImports.ArgumentType.@string(ICommandImports.StringType.SINGLE_WORD));
      name.ExecuteWithHandlerId(GreetHandler);
      var greet = new ICommandImports.Command("greet");
      greet.Then(name);
      context.RegisterCommand(greet, "greeter.greet");
      context.RegisterEvent(JoinHandler, IEventImports.EventType.PLAYER_JOIN_EVENT, IEventImports.EventPriority.NORMAL, true);
      ISchedulerImports.ScheduleRepeatingTask(AnnounceHandler, 20, 20);
      var dataFolder = System.IO.Directory.CreateDirectory(context.GetDataFolder());
      ILoggingImports.Log(ILoggingImports.Level.INFO, "greeter loaded, data in " + dataFolder.FullName);
    }

    public static void OnUnload(IContextImports.Context context)
    {
      ILoggingImports.Log(ILoggingImports.Level.INFO, "greeter unloaded");
    }

    public static IEventImports.Event HandleEvent(uint eventId, IServerImports.Server server, IEventImports.Event @event)
    {
      if (@event.Tag != IEventImports.Event.Tags.PlayerJoinEvent) {
        return @event;
      }
      var join = @event.AsPlayerJoinEvent;
      join.joinMessage.Dispose();
      join.joinMessage = ITextImports.TextComponent.Text("Welcome, " + join.player.GetName() + "!");
      return IEventImports.Event.PlayerJoinEvent(join);
    }

    public static int HandleCommand(uint commandId, ICommandImports.CommandSender sender, IServerImports.Server server, ICommandImports.ConsumedArgs args)
    {
      var name = args.GetValue("name").AsSimple;
      using var answer = ITextImports.TextComponent.Text("Hello, " + name + "!");
      sender.SendMessage(answer);
      return 1;
    }

    public static void HandleTask(uint handlerId, IServerImports.Server server)
    {
      server.Broadcast("greeter: " + server.GetPlayerCount() + " player(s) online");
    }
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
      
      // The return area is the record in field order: name, version, authors, description and
      // dependencies, each a pointer then a byte length or element count (two pointer-sized
      // slots). It stays allocated until the matching cabi_post export frees it.
      var retArea = (byte*)Marshal.AllocHGlobal(10 * sizeof(nint));
      LowerString(retArea, ret.name);
      LowerString(retArea + 2 * sizeof(nint), ret.version);
      LowerStrings(retArea + 4 * sizeof(nint), ret.authors);
      LowerString(retArea + 6 * sizeof(nint), ret.description);
      LowerStrings(retArea + 8 * sizeof(nint), ret.dependencies);
      return ((nint)retArea);
    }
    
    private static void LowerString(byte* slot, string value)
    {
      var (ptr, len) = AllocUtf8(value);
      *(nint*)slot = ptr;
      *(int*)(slot + sizeof(nint)) = len;
    }
    
    /// <summary>
    /// Each element is a string of two pointer-sized slots. The checked multiply throws
    /// OverflowException instead of allocating a wrapped size.
    /// </summary>
    private static void LowerStrings(byte* slot, List<string> values)
    {
      var count = values?.Count ?? 0;
      var elements = (byte*)Marshal.AllocHGlobal(checked(count * 2 * sizeof(nint)));
      for (int i = 0; i < count; i++) {
        LowerString(elements + i * 2 * sizeof(nint), values![i]);
      }
      *(nint*)slot = (nint)elements;
      *(int*)(slot + sizeof(nint)) = count;
    }
    
    /// <summary>
    /// The host calls this after it has read the get-metadata result. It frees every string, both
    /// lists, and last the return area itself. The return area must be freed last because every
    /// other pointer is read out of it.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "cabi_post_pumpkin:plugin/metadata@0.1.0#get-metadata")]
    public static void cabi_post_wasmExportGetMetadata(nint p0)
    {
      var area = (byte*)p0;
      Marshal.FreeHGlobal(*(nint*)area);
      Marshal.FreeHGlobal(*(nint*)(area + 2 * sizeof(nint)));
      FreeStrings(area + 4 * sizeof(nint));
      Marshal.FreeHGlobal(*(nint*)(area + 6 * sizeof(nint)));
      FreeStrings(area + 8 * sizeof(nint));
      Marshal.FreeHGlobal(p0);
    }
    
    private static void FreeStrings(byte* slot)
    {
      var elements = *(byte**)slot;
      var count = *(int*)(slot + sizeof(nint));
      for (int i = 0; i < count; i++) {
        Marshal.FreeHGlobal(*(nint*)(elements + i * 2 * sizeof(nint)));
      }
      Marshal.FreeHGlobal((nint)elements);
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
    
    /// <summary>
    /// Load the translations of a plugin for a locale
    /// </summary>
    public static unsafe void LoadTranslations(string pluginName, string translations, ICommonImports.Locale locale)
    {
      var utf8_pluginName = System.Text.Encoding.UTF8.GetBytes(pluginName);
      var utf8_translations = System.Text.Encoding.UTF8.GetBytes(translations);
      fixed (byte* ptr_pluginName = utf8_pluginName, ptr_translations = utf8_translations) {
        I18nImportsInterop.LoadTranslationsWasmInterop.wasmImportLoadTranslations((nint) ptr_pluginName, utf8_pluginName.Length, (nint) ptr_translations, utf8_translations.Length, (int) locale);
      }
    }
    
    /// <summary>
    /// Translate a key for a locale; the host returns the key itself where it has no translation
    /// </summary>
    public static unsafe string Translate(string key, ICommonImports.Locale locale)
    {
      var utf8_key = System.Text.Encoding.UTF8.GetBytes(key);
      var retArea = stackalloc InteropString[1];
      fixed (byte* ptr_key = utf8_key) {
        I18nImportsInterop.TranslateWasmInterop.wasmImportTranslate((nint) ptr_key, utf8_key.Length, (int) locale, (nint) retArea);
      }
      return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
    }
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
    /// Log a message at a level
    /// </summary>
    public static unsafe void Log(Level level, string message)
    {
      var utf8_message = System.Text.Encoding.UTF8.GetBytes(message);
      fixed (byte* ptr_message = utf8_message) {
        LoggingImportsInterop.LogWasmInterop.wasmImportLog((int) level, (nint) ptr_message, utf8_message.Length);
      }
    }
    /// <summary>
    /// Log a tracing event
    /// </summary>
    public static unsafe void LogTracing(Span<byte> @event)
    {
      fixed (byte* ptr_event = @event) {
        LoggingImportsInterop.LogTracingWasmInterop.wasmImportLogTracing((nint) ptr_event, @event.Length);
      }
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
    
    /// <summary>
    /// Run the task of handlerId once, after delayTicks; returns the task id
    /// </summary>
    public static uint ScheduleDelayedTask(uint handlerId, ulong delayTicks)
    {
      return (uint) SchedulerImportsInterop.ScheduleDelayedTaskWasmInterop.wasmImportScheduleDelayedTask((int) handlerId, (long) delayTicks);
    }
    
    /// <summary>
    /// Run the task of handlerId after delayTicks, then every periodTicks; returns the task id
    /// </summary>
    public static uint ScheduleRepeatingTask(uint handlerId, ulong delayTicks, ulong periodTicks)
    {
      return (uint) SchedulerImportsInterop.ScheduleRepeatingTaskWasmInterop.wasmImportScheduleRepeatingTask((int) handlerId, (long) delayTicks, (long) periodTicks);
    }
    
    public static void CancelTask(uint taskId)
    {
      SchedulerImportsInterop.CancelTaskWasmInterop.wasmImportCancelTask((int) taskId);
    }
  }

  /// <summary>
  /// What a handler's export reports to the host when the handler fails.
  /// </summary>
  public interface IHandleErrorImports {

    public enum HandlerInvocationError
    {
      UNKNOWN_HANDLER,
    }

    /// <summary>
    /// The error value a handler failed with: a message, or a HandlerInvocationError.
    /// </summary>
    public class HandlerError<T>
    {
      public T AsValue { get; }

      public HandlerError(T value)
      {
        AsValue = value;
      }
    }
  }
}

namespace PluginWorld.wit.Exports.pumpkin.plugin.v0_1_0
{
  /// <summary>
  /// Plugin metadata export interface
  /// </summary>
  public class MetadataExportsImpl : PluginWorld.wit.Exports.pumpkin.plugin.v0_1_0.IMetadataExports
  {
    public static IMetadataExports.PluginMetadata GetMetadata()
    {
      return new IMetadataExports.PluginMetadata("greeter", "0.1.0", new List<string> { "greeter authors" }, "Greets players and answers /greet", new List<string>());
    }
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
        var context = new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context (new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context.THandle(p0));
        try {
          PluginWorld.PluginWorldExportsImpl.OnLoad(context);
          variantValue = 0;
        } catch(System.Exception e) {
          WitException exn = new WitException(e.ToString(), 0);
          variantValue = WitExceptionStore.AddException(exn);
        } finally {
        }
        result0[0] = variantValue;
        // The context handle is dropped after OnLoad returns or throws. Code in OnLoad must not
        // keep the context for use after the call.
        if (p0 != 0)
        {
          PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context.WasmImportDropResource(p0);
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
          var index = *((int*) (p0 + 0));
          WitExceptionStore.FreeOrOwnException(index);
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
        var context = new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context (new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context.THandle(p0));
        try {
          PluginWorld.PluginWorldExportsImpl.OnUnload(context);
          variantValue = 0;
        } catch(System.Exception e) {
          WitException exn = new WitException(e.ToString(), 0);
          variantValue = WitExceptionStore.AddException(exn);
        } finally {
        }
        // The result slot is written only after the try block, so it holds either 0 or a store
        // index, never an uninitialised value.
        result0[0] = variantValue;
        if (p0 != 0)
        {
          PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IContextImports.Context.WasmImportDropResource(p0);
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
          var index = *((int*) (p0 + 0));
          WitExceptionStore.FreeOrOwnException(index);
        }
        Marshal.FreeHGlobal(p0);
      }
    }
    
    [UnmanagedCallersOnly(EntryPoint = "handle-event")]
    public static nint wasmExportHandleEvent(nint p0)
    {
      unsafe
      {
        
        // The argument block is the event id, the server handle, then the event variant at offset
        // 8. In the result, the low byte of word 0 is 1 for an error and the next byte is the error
        // case; from offset 8 on comes the returned event, or the error payload.
        var result0 = (int*)Marshal.AllocHGlobal(8 + Math.Max(2 * sizeof(nint), PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.EventInterop.Size));
        PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.Event? result = null;
        try {
          result = PluginWorld.PluginWorldExportsImpl.HandleEvent((*((uint*) (p0 + 0))), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server (new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server.THandle(*((int*) (p0 + 4)))), PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.EventInterop.LiftEvent((byte*) (p0 + 8)));
        } catch (System.Exception e) {
          WitExceptionStore.SetPending(e);
        }
        // The server handle is not dropped by this export.
        if (result is not null) {
          PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.EventInterop.LowerEvent(result, (byte*) (result0 + 2));
        }
        try {
          
          int variantValue = 0;
          WitException? exn = WitExceptionStore.TakePending();
          if (exn is not null) {
            variantValue = 1;
            int temp;
            if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<string>> typed) {
              // The case number goes in the second byte. For example, case 1 gives 1 << 8 = 256,
              // and OR-ing in the error flag gives 257, which is bytes 01 01 in little-endian
              // order.
              temp = 0 << 8;
              var message = typed.TypedValue.AsValue;
              // For a string error, offset 8 holds the exported buffer pointer, followed by its
              // byte length.
              *(nint*)(result0 + 2) = SharedLowering.ExportSpan(message, false);
              *(int*)((byte*)(result0 + 2) + sizeof(nint)) = System.Text.Encoding.UTF8.GetByteCount(message);
            } else if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerInvocationError>> invocationError) {
              temp = 1 << 8;
              result0[2] = (int) invocationError.TypedValue.AsValue;
            } else {
              // A WitException<object?> is turned into a plain WitException that carries its text;
              // any other is stored as it is, as case 2.
              if (exn is WitException<object?> untyped) {
                exn = new WitException($"{untyped.TypedValue?.ToString()}");
              }
              temp = 2 << 8;
              var exnStoreIndex = WitExceptionStore.AddException(exn);
              result0[2] = exnStoreIndex;
            }
            variantValue = temp | variantValue;
          }
          
          result0[0] = variantValue;
          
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
        // byte 1 is the case. Case 0 exported a string at offset 8; case 2 stores an
        // exception-store index there.
        if ((*((byte*) (p0 + 0))) == 0) {
          PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IEventImports.EventInterop.FreeEvent((byte*) (p0 + 8));
        }
        if ((*((byte*) (p0 + 0))) == 1) {
          switch ((*((byte*) (p0 + 1)))) {
            case 0: {
              Marshal.FreeHGlobal(*((nint*) (p0 + 8)));
              break;
            }
            case 1: {
              break;
            }
            default: {
              var index = *((int*) (p0 + 8));
              WitExceptionStore.MarkExceptionAsForeign(index);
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
        
        // The low byte of word 0 is 1 for an error and the next byte is the error case; word 1 is
        // the result code; from offset 8 on comes the error payload.
        var result0 = (int*)Marshal.AllocHGlobal(8 + 2 * sizeof(nint));
        // The arguments wrapper is built before the call. Of the three handles, only the server
        // handle is dropped here; the sender and the arguments are not.
        var args = new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.ConsumedArgs (new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.ConsumedArgs.THandle(p3));
        int result = 0;
        try {
          result = PluginWorld.PluginWorldExportsImpl.HandleCommand(((uint) p0), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.CommandSender (new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.ICommandImports.CommandSender.THandle(p1)), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server (new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server.THandle(p2)), args);
        } catch (System.Exception e) {
          WitExceptionStore.SetPending(e);
        }
        if (p2 != 0)
        {
          PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server.WasmImportDropResource(p2);
        }
        result0[1] = result;
        try {
          
          int variantValue = 0;
          WitException? exn = WitExceptionStore.TakePending();
          if (exn is not null) {
            variantValue = 1;
            int temp;
            if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<string>> typed) {
              temp = 0 << 8;
              var message = typed.TypedValue.AsValue;
              *(nint*)(result0 + 2) = SharedLowering.ExportSpan(message, false);
              *(int*)((byte*)(result0 + 2) + sizeof(nint)) = System.Text.Encoding.UTF8.GetByteCount(message);
            } else if (exn is WitException<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerError<PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IHandleErrorImports.HandlerInvocationError>> invocationError) {
              temp = 1 << 8;
              result0[2] = (int) invocationError.TypedValue.AsValue;
            } else {
              if (exn is WitException<object?> untyped) {
                exn = new WitException($"{untyped.TypedValue?.ToString()}");
              }
              temp = 2 << 8;
              var exnStoreIndex = WitExceptionStore.AddException(exn);
              result0[2] = exnStoreIndex;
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
        
        // The error layout is the same as for handle-event: case 0 exported a string at offset 8,
        // case 2 carries a store index there.
        if ((*((byte*) (p0 + 0))) == 1) {
          switch ((*((byte*) (p0 + 1)))) {
            case 0: {
              Marshal.FreeHGlobal(*((nint*) (p0 + 8)));
              break;
            }
            case 1: {
              break;
            }
            default: {
              var index = *((int*) (p0 + 8));
              WitExceptionStore.MarkExceptionAsForeign(index);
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
      PluginWorld.PluginWorldExportsImpl.HandleTask(((uint) p0), new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server (new PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0.IServerImports.Server.THandle(p1)));
    }
  }
}
