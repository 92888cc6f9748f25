using Xunit;

public class ReplyTests
{
    readonly Host host = new();

    [Fact]
    public void VolumeAndMuteRepliesSetTheirOutputsFeedback()
    {
        host.Reply("coaxial_analog output 3 audio volume 17\r");
        Assert.Equal(17, host.Analog(11)); // FB_SLIDER_VOLUME_SET[3]

        host.Reply("coaxial_analog output 3 audio mute on\r");
        Assert.Equal(1, host.Digital(4)); // FB_COAXIAL_VOLUME_MUTE[3]
        host.Reply("coaxial_analog output 3 audio mute off\r");
        Assert.Equal(0, host.Digital(4));
    }
}
