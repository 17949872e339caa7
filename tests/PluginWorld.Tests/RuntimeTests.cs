using PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0;

namespace PluginWorld.Tests;

public class RuntimeTests
{
    [Fact]
    public void PendingExceptionIsTakenOnceAndAPlainOneCarriesItsMessage()
    {
        WitExceptionStore.SetPending(new InvalidOperationException("boom"));
        var taken = Assert.IsType<WitException<IHandleErrorImports.HandlerError<string>>>(WitExceptionStore.ThrowIfException());
        Assert.Equal("boom", taken.TypedValue.AsValue);
        Assert.Null(WitExceptionStore.ThrowIfException());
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
}
