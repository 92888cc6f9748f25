/*
 * Checks that each routing, output-mode and audio-source setting sends its command through
 * DATA_TX, and that the matching reply sets analog feedback. Settings are analog inputs and
 * feedback is analog outputs, so the same join number can name different signals on each side.
 */
using Xunit;

public class RoutingTests
{
    readonly Host host = new();

    [Fact]
    public void RouteCommandAsksForTheSourceOnTheOutputAndTheReplyShowsIt()
    {
        // The input's value is the source and its array place is the output; the feedback join is
        // a separate analog output.
        host.Set(15, 3); // HDMI_SIGNALSOURCE_SWITCH[2]: source 3 on output 2
        Assert.Equal(new[] { "s in 3 av out 2!\r" }, host.Take());

        host.Reply("input 3 -> output 2\r");
        Assert.Equal(3, host.Analog(14)); // FB_HDMI_SIGNALSOURCE_SWITCH[2]
    }

    /// <summary>
    /// Each setting has one join per output, starting at 18, 22, 26, 30, 34 and 38, so join 19 is
    /// output 2 of HDMI ARC. ARC and stream send 1 or 0, and the scaler sends its value as given.
    /// </summary>
    [Theory]
    [InlineData(18u, 1, "s hdmi 1 arc 1!\r")]
    [InlineData(22u, 1, "s hdmi 1 stream 1!\r")]
    [InlineData(26u, 2, "s hdmi 1 scaler 2!\r")]
    [InlineData(30u, 1, "s hdbt 1 arc 1!\r")]
    [InlineData(34u, 1, "s hdbt 1 stream 1!\r")]
    [InlineData(38u, 3, "s hdbt 1 scaler 3!\r")]
    // Any value other than 1 turns ARC and streaming off.
    [InlineData(19u, 2, "s hdmi 2 arc 0!\r")]
    [InlineData(23u, 2, "s hdmi 2 stream 0!\r")]
    [InlineData(31u, 2, "s hdbt 2 arc 0!\r")]
    [InlineData(35u, 2, "s hdbt 2 stream 0!\r")]
    public void OutputModeSettingsSendTheirCommand(uint join, int value, string command)
    {
        host.Set(join, (ushort)value);
        Assert.Equal(new[] { command }, host.Take());
    }

    /// <summary>
    /// Feedback uses 1 for on, Enable or bypass and 2 for off, Disable or 4k-&gt;1080p, the same
    /// values the settings take; auto gives 3.
    /// </summary>
    [Theory]
    [InlineData("hdmi output 2 arc on\r", 18u, 1)]
    [InlineData("hdmi output 2 arc off\r", 18u, 2)]
    [InlineData("hdmi output 2 stream: Enable\r", 22u, 1)]
    [InlineData("hdmi output 2 stream: Disable\r", 22u, 2)]
    [InlineData("hdmi output 2 set to bypass mode\r", 26u, 1)]
    [InlineData("hdmi output 2 set to 4k->1080p mode\r", 26u, 2)]
    [InlineData("hdmi output 2 set to auto mode\r", 26u, 3)]
    [InlineData("hdbt output 2 arc on\r", 30u, 1)]
    [InlineData("hdbt output 2 arc off\r", 30u, 2)]
    [InlineData("hdbt output 2 stream: Enable\r", 34u, 1)]
    [InlineData("hdbt output 2 stream: Disable\r", 34u, 2)]
    [InlineData("hdbt output 2 set to bypass mode\r", 38u, 1)]
    [InlineData("hdbt output 2 set to 4k->1080p mode\r", 38u, 2)]
    [InlineData("hdbt output 2 set to auto mode\r", 38u, 3)]
    public void OutputModeRepliesSetTheirFeedback(string reply, uint join, int value)
    {
        host.Reply(reply);
        Assert.Equal(value, host.Analog(join));
    }

    [Fact]
    public void AudioSourceSettingsSendTheirCommand()
    {
        host.Set(3, 5); // HDMI_HDBT_AUDIO_SWITCH[2]
        host.Set(7, 3); // COAXIAL_AUDIO_SWITCH[2]
        // Both commands come back in the order the two inputs were set.
        Assert.Equal(new[] { "s out 2 audio from 5!\r", "s coax_analog out 2 audio from 3!\r" }, host.Take());
    }

    [Theory]
    [InlineData("hdmi/hdbt output", 2u)]
    [InlineData("coaxial_analog output", 6u)]
    public void AudioSourceRepliesShowTheSourceInBanks(string output, uint join)
    {
        (string, int)[] sources =
        {
            ("from hdmi input 3", 3), ("from hdmi out 2", 6), ("from hdbt out 2", 10), ("from embed audio 4", 16), ("default", 0),
        };
        foreach (var (source, value) in sources)
        {
            host.Reply($"{output} 2 audio {source}\r");
            Assert.Equal(value, host.Analog(join));
        }
    }
}
