/*
 * Feeds device replies into the serial buffer and checks the digital and analog feedback the
 * module sets from them. xUnit builds a new class instance for each test, so each test starts from
 * a fresh Host with every output at 0.
 */
using Xunit;

public class ReplyTests
{
    readonly Host host = new();

    /// <summary>
    /// Join is the digital state output for port 2 of that kind; hdmi input 1 is join 6 (see the
    /// line-by-line test), so port 2 is 7.
    /// </summary>
    [Theory]
    [InlineData("hdmi input", 7u)]
    [InlineData("hdmi output", 11u)]
    [InlineData("hdbt output", 15u)]
    public void ConnectionRepliesSetAndClearTheStateOfTheirPort(string port, uint join)
    {
        host.Reply($"{port} 2: connect\r");
        Assert.Equal(1, host.Digital(join));
        host.Reply($"{port} 2: disconnect\r");
        Assert.Equal(0, host.Digital(join));
    }

    [Fact]
    public void VolumeAndMuteRepliesSetTheirOutputsFeedback()
    {
        // Output 1's level is analog 9, so output 3 is 9 + 2 = 11; output 1's mute is digital 2,
        // so output 3 is 4.
        host.Reply("coaxial_analog output 3 audio volume 17\r");
        Assert.Equal(17, host.Analog(11)); // FB_SLIDER_VOLUME_SET[3]

        host.Reply("coaxial_analog output 3 audio mute on\r");
        Assert.Equal(1, host.Digital(4)); // FB_COAXIAL_VOLUME_MUTE[3]
        host.Reply("coaxial_analog output 3 audio mute off\r");
        Assert.Equal(0, host.Digital(4));
    }

    [Fact]
    public void RepliesAreHandledLineByLineOnceTheirCarriageReturnArrives()
    {
        host.Reply("power o");
        Assert.Equal(0, host.Digital(0));

        // "n\r" completes the held "power o" into "power on". The next full line connects input 1.
        // "hdmi input 2: con" waits in the buffer.
        host.Reply("n\rhdmi input 1: connect\rhdmi input 2: con");
        Assert.Equal(1, host.Digital(0));
        Assert.Equal(1, host.Digital(6));
        Assert.Equal(0, host.Digital(7));

        host.Reply("nect\r");
        Assert.Equal(1, host.Digital(7));
    }

    [Theory]
    [InlineData("input 5 -> output 2\r")]
    [InlineData("input 3 -> output 5\r")]
    [InlineData("hdmi/hdbt output 5 audio from hdmi input 3\r")]
    [InlineData("coaxial_analog output 5 audio from hdmi input 3\r")]
    public void ReplyOutsideOneToFourChangesNothing(string reply)
    {
        // An output only reports a change, and all start at 0, so any analog feedback still at 0
        // means the reply moved nothing.
        host.Reply(reply);
        Assert.All(host.Module.m_AnalogOutputList.Values, output => Assert.Equal(0, output.Value));
    }
}
