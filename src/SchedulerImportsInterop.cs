namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

/// <summary>
/// Scheduler imports are free functions, not "[method]" calls, so no resource handle is implied as
/// the first argument.
/// </summary>
public static class SchedulerImportsInterop
{
    public static class CancelTaskWasmInterop
    {
        [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scheduler@0.1.0", EntryPoint = "cancel-task"), System.Runtime.InteropServices.WasmImportLinkage]
        public static extern void wasmImportCancelTask(int p0);

    }
    public static class ScheduleDelayedTaskWasmInterop
    {
        /// <summary>
        /// The delay travels as a 64-bit long, so large values are not truncated to 32 bits at the
        /// boundary.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scheduler@0.1.0", EntryPoint = "schedule-delayed-task"), System.Runtime.InteropServices.WasmImportLinkage]
        public static extern int wasmImportScheduleDelayedTask(int p0, long p1);

    }
    public static class ScheduleRepeatingTaskWasmInterop
    {
        /// <summary>
        /// Both trailing values are 64-bit and are passed in declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("pumpkin:plugin/scheduler@0.1.0", EntryPoint = "schedule-repeating-task"), System.Runtime.InteropServices.WasmImportLinkage]
        public static extern int wasmImportScheduleRepeatingTask(int p0, long p1, long p2);

    }
}
