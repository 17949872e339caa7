using System;
using System.Text;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
  public interface IContextImports
  {
    /// <summary>
    /// Handle to the plugin's host context, used for registration, the data folder and reaching the
    /// server.
    /// </summary>
    public class Context : IDisposable {
      
      internal int Handle { get; set; }
      
      public readonly record struct THandle(int Handle);
      
      public Context(THandle handle) {
        Handle = handle.Handle;
      }
      
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_drop", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportResourceDrop(int p0);
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-register-event", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportRegisterEvent(int p0, int p1, int p2, int p3, int p4);
      
      
      /// <summary>
      /// Register events
      /// </summary>
      public void RegisterEvent(uint handlerId, IEventImports.EventType eventType, IEventImports.EventPriority eventPriority, bool blocking) {
        // Enums go through lowering helpers instead of direct casts, and blocking is sent as 1 or
        // 0.
        wasmImportRegisterEvent(this.Handle, (int) (handlerId), (int) EventTypeInterop.LowerEventType(eventType), (int) EventPriorityInterop.LowerEventPriority(eventPriority), blocking ? 1 : 0);
        GC.KeepAlive(this);
      }
      
      
      /// <summary>
      /// Register commands
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-register-command", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe void wasmImportRegisterCommand(int p0, int p1, byte* p2, nint p3);
      
      
      /// <summary>
      /// Ownership of the command moves to the host, so its handle is zeroed afterwards and the
      /// Command must not be used again; disposing it is then a no-op.
      /// </summary>
      public unsafe void RegisterCommand(ICommandImports.Command command, string permission) {
        var utf8_permission = System.Text.Encoding.UTF8.GetBytes((permission));
        fixed (byte* ptr_permission = utf8_permission) {wasmImportRegisterCommand(this.Handle, (int) command.Handle, (byte*) (ptr_permission), (nint) (utf8_permission.Length));
          // Set after the call returns so the host already holds the command before the wrapper
          // forgets it.
          command.Handle = 0;
          GC.KeepAlive(this);
          return;
        }
      }
      
      
      /// <summary>
      /// Register permissions
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-register-permission", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportRegisterPermission(int p0, int p1);
      
      
      /// <summary>
      /// Unlike RegisterCommand, the permission handle is kept, so the caller still disposes it.
      /// </summary>
      public void RegisterPermission(IPermissionImports.Permission permission) {
        wasmImportRegisterPermission(this.Handle, (int) permission.Handle);
        GC.KeepAlive(permission);
        GC.KeepAlive(this);
      }
      
      /// <summary>
      /// Get data folder
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-get-data-folder", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe void wasmImportGetDataFolder(int p0, byte* p1);
      
      public unsafe string GetDataFolder() {
        // Receives a pointer and byte length from the host describing a UTF-8 string in linear
        // memory.
        var retArea = stackalloc int[2];
        wasmImportGetDataFolder(this.Handle, (byte*) retArea);
        GC.KeepAlive(this);
        // The pointer is kept in an int slot and widened through nint to a byte pointer; the
        // string is decoded into a managed copy.
        return System.Text.Encoding.UTF8.GetString((byte*) (nint) retArea[0], retArea[1]);
      }
      
      
      /// <summary>
      /// Get server reference
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-get-server", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  int wasmImportGetServer(int p0);
      
      /// <summary>
      /// Server is passed as handled resource
      /// </summary>
      public IServerImports.Server GetServer() {
        var ret = wasmImportGetServer(this.Handle);
        // Each call wraps a new Server handle that the caller owns and should dispose.
        var ret1 = new IServerImports.Server(new IServerImports.Server.THandle(ret));
        GC.KeepAlive(this);
        return ret1;
      }

      protected virtual void Dispose(bool disposing) {
        if (disposing && Handle != 0) {
          wasmImportResourceDrop(Handle);
          Handle = 0;
        }
      }
      
    }
  }
}
