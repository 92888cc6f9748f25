using Xunit;

public class RoutingTests
{
    readonly Host host = new();

    [Fact]
    public void RouteCommandAsksForTheSourceOnTheOutputAndTheReplyShowsIt()
    {
        host.Set(15, 3); // HDMI_SIGNALSOURCE_SWITCH[2]: source 3 on output 2
        Assert.Equal(new[] { "s in 3 av out 2!\r" }, host.Take());

        host.Reply("input 3 -> output 2\r");
        Assert.Equal(3, host.Analog(14)); // FB_HDMI_SIGNALSOURCE_SWITCH[2]
    }
}
