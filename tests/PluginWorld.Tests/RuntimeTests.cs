/*
 * Checks the exception store and the stack alignment helper directly, without starting a host.
 */
using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace PluginWorld.Tests;

public class RuntimeTests
{
    [Fact]
    public void PendingExceptionIsTakenOnceAndAPlainOneCarriesItsMessage()
    {
        // A plain pending exception comes back wrapped as a string handler error carrying its
        // message. Taking again gives null, because taking clears the pending slot.
        WitExceptionStore.SetPending(new InvalidOperationException("boom"));
        var taken = Assert.IsType<WitException<IHandleErrorImports.HandlerError<string>>>(WitExceptionStore.TakePending());
        Assert.Equal("boom", taken.TypedValue.AsValue);
        Assert.Null(WitExceptionStore.TakePending());
    }

    [Fact]
    public void StoredExceptionsGetDistinctIndicesAboveZero()
    {
        var first = WitExceptionStore.AddException(new WitException("a"));
        var second = WitExceptionStore.AddException(new WitException("b"));
        Assert.True(first > 0);
        Assert.NotEqual(first, second);
        WitExceptionStore.FreeOrOwnException(first);
        WitExceptionStore.MarkExceptionAsForeign(second);
    }

    [Fact]
    public unsafe void AlignedPointerStaysInsideItsBuffer()
    {
        var area = stackalloc byte[16];
        // Aligning an address one byte into the buffer to 8 must land within the next 8 bytes and
        // on a multiple of 8. An already aligned address comes back unchanged.
        var aligned = (byte*) PluginWorld.MemoryHelper.AlignStackPtr(area + 1, 8);
        Assert.True(aligned >= area + 1 && aligned < area + 9);
        Assert.Equal(0, (nint) aligned % 8);
        Assert.Equal((nint) aligned, (nint) PluginWorld.MemoryHelper.AlignStackPtr(aligned, 8));
    }
}
