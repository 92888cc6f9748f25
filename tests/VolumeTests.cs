/*
 * Tests the coaxial/analog volume controls: up and down steps, hold-to-repeat through waits,
 * sliders, mute and the level limits. The asserts check both the texts sent and the level and mute
 * feedback. The hold test depends on real time because the repeat runs on wait timer threads.
 */
using System.Threading;
using Xunit;

public class VolumeTests
{
    readonly Host host = new();

    [Fact]
    public void UpAndDownStepOneOutputAndSendItsLevel()
    {
        // Up for output 1 is join 7 and down is 15, so output 2 uses 8 and 16. The level goes 0,
        // 1, 2, 1, and only output 2's feedback (analog 10) moves.
        host.Push(8);  // COAXIAL_VOLUME_UP[2]
        host.Push(8);
        host.Push(16); // COAXIAL_VOLUME_DOWN[2]
        Assert.Equal(new[]
        {
            "s coax_analog out 2 audio vol 1!\r", "s coax_analog out 2 audio vol 2!\r", "s coax_analog out 2 audio vol 1!\r",
        }, host.Take());
        Assert.Equal(1, host.Analog(10)); // FB_SLIDER_VOLUME_SET[2]
        Assert.Equal(0, host.Analog(9));
    }

    [Fact]
    public void HoldingRepeatsAfterOneSecondAndReleaseStopsIt()
    {
        host.Push(7);
        // Push releases at once, so after 1.3 s the level is still the single step to 1.
        Thread.Sleep(1300);
        Assert.Equal(1, host.Analog(9)); // a release before 1 s cancels the repeat

        host.Press(7);
        Thread.Sleep(700);
        // At 0.7 s held there is one step, from 1 to 2. The wait of 0.8 s more passes the 1 s
        // mark, so the repeat has begun by release.
        Assert.Equal(2, host.Analog(9));
        Thread.Sleep(800);
        host.Release(7);
        Thread.Sleep(300);
        int level = host.Analog(9);
        Assert.True(level >= 3);
        // The level stays put for 0.5 s after release, which shows that release cancelled the
        // repeat.
        Thread.Sleep(500);
        Assert.Equal(level, host.Analog(9));
    }

    [Fact]
    public void MuteTogglesAndUnmuteRestoresTheReportedLevel()
    {
        host.Reply("coaxial_analog output 1 audio volume 12\r");
        host.Push(11); // COAXIAL_VOLUME_MUTE[1]
        Assert.Equal(1, host.Digital(2)); // FB_COAXIAL_VOLUME_MUTE[1]

        // Analog input 10 is output 1's slider; while muted, it updates feedback 9 but sends
        // nothing.
        host.Set(10, 20); // a slider move while muted shows but sends nothing
        Assert.Equal(20, host.Analog(9));

        host.Push(11);
        Assert.Equal(0, host.Digital(2));
        // Unmute restores the last reported level of 12, not the slider's 20.
        Assert.Equal(12, host.Analog(9));
        Assert.Equal(new[] { "s coax_analog out 1 audio mute 1!\r", "s coax_analog out 1 audio mute 0!\r" }, host.Take());
    }

    [Fact]
    public void UpWhileMutedUnmutesAndRestoresTheReportedLevel()
    {
        host.Reply("coaxial_analog output 1 audio volume 12\r");
        host.Push(11);
        host.Take();

        host.Push(7);
        // Up while muted unmutes first and then sends the reported level 12, not a step to 13.
        Assert.Equal(new[] { "s coax_analog out 1 audio mute 0!\r", "s coax_analog out 1 audio vol 12!\r" }, host.Take());
        Assert.Equal(0, host.Digital(2));
    }

    [Fact]
    public void SliderSendsItsLevel()
    {
        host.Set(11, 15); // SLIDER_VOLUME_SET[2]
        Assert.Equal(new[] { "s coax_analog out 2 audio vol 15!\r" }, host.Take());
        Assert.Equal(15, host.Analog(10));
    }

    [Fact]
    public void VolumeIsPinnedAtThirtyAndNotSteppedBelowZero()
    {
        host.Set(10, 30);
        host.Take();
        // At 30 the up push sends nothing and the level stays 30; at 0 the down push sends no
        // "vol" text.
        host.Push(7);
        Assert.Empty(host.Take());
        Assert.Equal(30, host.Analog(9));

        host.Set(10, 0);
        host.Take();
        host.Push(15);
        Assert.DoesNotContain(host.Take(), text => text.Contains("vol"));
        Assert.Equal(0, host.Analog(9));
    }

    [Fact]
    public void VolumeEchoClearsAReportedMuteButNotOneJustSent()
    {
        host.Reply("coaxial_analog output 1 audio mute on\r");
        host.Reply("coaxial_analog output 1 audio volume 12\r");
        Assert.Equal(0, host.Digital(2));

        host.Push(11);
        // After a local mute push, the same volume echo leaves mute feedback at 1, unlike the
        // reported mute above.
        host.Reply("coaxial_analog output 1 audio volume 12\r");
        Assert.Equal(1, host.Digital(2));
    }
}
