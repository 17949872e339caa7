/*
 * Wraps the host context resource that a plugin uses to register event handlers, commands and
 * permissions, find its data folder and reach the server. Each method passes the context handle
 * plus lowered arguments to a host import and keeps the wrapper alive until the call returns.
 * Ownership differs by call. RegisterCommand takes the command over and zeroes its handle.
 * RegisterEvent and RegisterPermission send plain values and pinned data, and GetServer returns a
 * new Server wrapper around the handle the host gives back.
 */
using System;
using System.Text;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
  /// <summary>
  /// A container only. Its single member is the Context wrapper.
  /// </summary>
  public interface IContextImports
  {
    /// <summary>
    /// Holds one host handle. Dispose drops it once and leaves Handle at 0.
    /// </summary>
    public class Context : IDisposable {
      
      internal int Handle { get; set; }
      
      public readonly record struct THandle(int Handle);
      
      /// <summary>
      /// Adopts the handle without calling the host.
      /// </summary>
      public Context(THandle handle) {
        Handle = handle.Handle;
      }
      
      /// <summary>
      /// Calls Dispose(true) and suppresses finalization. Repeat calls find Handle at 0 and do
      /// nothing.
      /// </summary>
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_drop", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportResourceDrop(int p0);
      
      /// <summary>
      /// The import that Dispose(bool) uses to release the context.
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("pumpkin:plugin/context@0.1.0", EntryPoint = "[resource-drop]context"), global::System.Runtime.InteropServices.WasmImportLinkage]
      internal static extern void WasmImportDropResource(int p0);
      
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-register-event", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  void wasmImportRegisterEvent(int p0, int p1, int p2, int p3, int p4);
      
      
      /// <summary>
      /// Register events
      /// </summary>
      public void RegisterEvent(uint handlerId, IEventImports.EventType eventType, IEventImports.EventPriority eventPriority, bool blocking) {
        // handlerId is cast to int unchecked, and blocking becomes 1 or 0. The event type and
        // priority go through their own lowering helpers before the call.
        ContextImportsInterop.Context.RegisterEventWasmInterop.wasmImportRegisterEvent(this.Handle, (int) (handlerId), IEventImports.EventTypeInterop.LowerEventType(eventType), IEventImports.EventPriorityInterop.LowerEventPriority(eventPriority), blocking ? 1 : 0);
        GC.KeepAlive(this);
      }
      
      
      /// <summary>
      /// Register commands
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-register-command", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe void wasmImportRegisterCommand(int p0, int p1, byte* p2, nint p3);
      
      
      /// <summary>
      /// Hands the command to the host together with the permission string. The Command wrapper is
      /// left without a handle afterwards.
      /// </summary>
      public unsafe void RegisterCommand(ICommandImports.Command command, string permission) {
        // The permission is sent as UTF-8 bytes plus a byte length. A null string throws before
        // the host call, leaving the command's handle untouched.
        var utf8_permission = System.Text.Encoding.UTF8.GetBytes((permission));
        fixed (byte* ptr_permission = utf8_permission) {ContextImportsInterop.Context.RegisterCommandWasmInterop.wasmImportRegisterCommand(this.Handle, command.Handle, (nint) (ptr_permission), utf8_permission.Length);
          // Ownership of the command moves to the host here. Zeroing the handle makes the
          // Command's later Dispose a no-op, and any further call on it would send handle 0.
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
      /// Unlike RegisterCommand, the permission is a plain record: nothing is handed over.
      /// </summary>
      public unsafe void RegisterPermission(IPermissionImports.Permission permission) {
        // Permission is a record: node, description, the default's tag and Op level, and the
        // children as a list of (node, value): a string, then a one-byte bool.
        var utf8_node = System.Text.Encoding.UTF8.GetBytes(permission.node);
        var utf8_description = System.Text.Encoding.UTF8.GetBytes(permission.description);
        var children = permission.children;
        // One GCHandle per child keeps that child's node bytes pinned while childArea points at
        // them.
        var pinnedNodes = new System.Runtime.InteropServices.GCHandle[children.Count];
        // Sized by the child count. With zero children, nothing is pinned and an empty list is
        // sent.
        var childArea = stackalloc LoweredPermissionChild[children.Count];
        var retArea = stackalloc InteropString[2];
        try {
          for (int i = 0; i < children.Count; i++) {
            var bytes = System.Text.Encoding.UTF8.GetBytes(children[i].node);
            // Pinned with GCHandle because the number of children varies, and fixed statements
            // cannot be nested to a runtime count.
            pinnedNodes[i] = System.Runtime.InteropServices.GCHandle.Alloc(bytes, System.Runtime.InteropServices.GCHandleType.Pinned);
            // The child's bool goes out as one byte, 1 for true and 0 for false.
            childArea[i] = new LoweredPermissionChild { node = new InteropString { Base = pinnedNodes[i].AddrOfPinnedObject(), Length = bytes.Length }, value = (byte) (children[i].value ? 1 : 0) };
          }
          var @default = permission.@default;
          // Pins the node and description bytes only for the duration of the host call.
          fixed (byte* ptr_node = utf8_node, ptr_description = utf8_description) {
            // The Op level is sent only when the default's tag is Op. Other defaults send 0 in
            // that slot.
            ContextImportsInterop.Context.RegisterPermissionWasmInterop.wasmImportRegisterPermission(this.Handle, (nint) ptr_node, utf8_node.Length, (nint) ptr_description, utf8_description.Length, @default.Tag, @default.Tag == IPermissionImports.PermissionDefault.Tags.Op ? (int) @default.AsOp : 0, (nint) childArea, children.Count, (nint) retArea);
          }
        } finally {
          // Runs even if encoding or pinning throws partway. Entries never reached are default
          // handles, which IsAllocated skips.
          foreach (var pinned in pinnedNodes) {
            if (pinned.IsAllocated) pinned.Free();
          }
        }
        GC.KeepAlive(this);
        // The host answers with result<_, string>: a tag byte, then the error message.
        if (*(byte*) retArea != 0) {
          // The message follows the tag byte at offset sizeof(nint), so it starts at 4 where nint
          // is 4 bytes.
          var message = (InteropString*) ((byte*) retArea + sizeof(nint));
          // The error text is copied into a managed string and raised as WitException.
          throw new WitException(System.Text.Encoding.UTF8.GetString((byte*) message->Base, message->Length));
        }
      }
      
      /// <summary>
      /// Lowered form of one child: the node string's base and length, then its bool as one byte.
      /// </summary>
      private struct LoweredPermissionChild
      {
        public InteropString node;
        public byte value;
      }
      
      /// <summary>
      /// Get data folder
      /// </summary>
      [global::System.Runtime.InteropServices.DllImport("wit-pumpkin%2Eplugin%2Ev0%2E1%2E0", EntryPoint = "wit_pumpkin_v0%2E1%2E0_context_context-get-data-folder", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
      internal static extern  unsafe void wasmImportGetDataFolder(int p0, byte* p1);
      
      /// <summary>
      /// The host writes a string's base and length into a one-entry return area, which is decoded
      /// from UTF-8 after the call.
      /// </summary>
      public unsafe string GetDataFolder() {
        var retArea = stackalloc InteropString[1];
        // The return area lives on this method's stack, so it is read before the method returns.
        ContextImportsInterop.Context.GetDataFolderWasmInterop.wasmImportGetDataFolder(this.Handle, (nint) retArea);
        GC.KeepAlive(this);
        // The string is decoded into a managed copy.
        return System.Text.Encoding.UTF8.GetString((byte*) retArea[0].Base, retArea[0].Length);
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
        // The host returns the server handle directly as the int result.
        var ret = ContextImportsInterop.Context.GetServerWasmInterop.wasmImportGetServer(this.Handle);
        // Wraps that handle in a new Server object.
        var ret1 = new IServerImports.Server(new IServerImports.Server.THandle(ret));
        GC.KeepAlive(this);
        return ret1;
      }

      /// <summary>
      /// Releases the context once and clears the handle.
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
