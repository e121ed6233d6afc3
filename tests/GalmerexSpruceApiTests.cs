/*
 * Checks what GalmerexSpruceApi returns on open and close, on reopening after a close, and on a
 * repeated Dispose.
 */
using TeldeRo;
using Xunit;

public class GalmerexSpruceApiTests
{
    [Fact]
    public void OpenThenCloseSucceedOnceEach()
    {
        using var api = new GalmerexSpruceApi();
        Assert.True(api.OpenInterface());
        Assert.True(api.CloseInterface());
        Assert.False(api.CloseInterface());
    }

    [Fact]
    public void EnsureOpenedOpensAgainAfterClose()
    {
        using var api = new GalmerexSpruceApi();
        api.EnsureOpened();
        Assert.True(api.CloseInterface());
        api.EnsureOpened();
        Assert.True(api.CloseInterface());
    }

    [Fact]
    public void SecondDisposeIsHarmless()
    {
        // There is no using here, because the test calls Dispose itself, twice.
        var api = new GalmerexSpruceApi();
        api.Dispose();
        api.Dispose();
        // After disposal, opening is expected to fail.
        Assert.False(api.OpenInterface());
    }
}
