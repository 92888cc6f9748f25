/*
 * Covers the module's whole-system controls: the start and status queries, reboot with its
 * re-query, presets, and the power and beep toggles. Each test drives digital and analog inputs or
 * replies through Host and compares the exact DATA_TX texts.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

public class StartAndStatusTests
{
    readonly Host host = new();

    [Fact]
    public void StartQueriesPowerThenTheWholeState()
    {
        // Calling FunctionMain on the test thread means all of its sends are recorded before Take
        // runs.
        host.Module.FunctionMain(null!);
        Assert.Equal(new[] { "r power!\r" }.Concat(Host.StatusQueries), host.Take());
    }

    [Fact]
    public void StatusQueriesTheWholeState()
    {
        host.Push(6);
        Assert.Equal(Host.StatusQueries, host.Take());
    }
}

public class RebootTests
{
    readonly Host host = new();

    [Fact]
    public void RebootIsSentOnlyWhilePowerIsOnAndItsRepliesClearThenRequeryTheState()
    {
        // With power feedback still 0, the reboot push sends nothing.
        host.Push(5);
        Assert.Empty(host.Take());

        host.Reply("power on\r");
        // This state is set first so that the "Reboot..." reply can be seen to clear it.
        host.Reply("hdmi input 1: connect\r");
        host.Push(5);
        // Reboot, power and beep commands end in \r\n, while routing and volume commands end in \r
        // only.
        Assert.Equal(new[] { "s reboot!\r\n" }, host.Take());

        host.Reply("Reboot...\r");
        Assert.Equal(0, host.Digital(0)); // FB_SYSTEM_POWER
        Assert.Equal(0, host.Digital(6)); // FB_HDMI_INPUT_STATE[1]

        var clock = Stopwatch.StartNew();
        // Reply returns only after at least 13 s, so the module waits on the reply's own thread
        // before it sends the status queries.
        host.Reply("Initialization Finished\r");
        Assert.True(clock.Elapsed >= TimeSpan.FromSeconds(13));
        Assert.Equal(Host.StatusQueries, host.Take());
    }
}

public class SystemTests
{
    readonly Host host = new();

    [Fact]
    public void PresetButtonsSendTheSelectedNumber()
    {
        // Analog input 0 holds the preset number that digital inputs 0, 1 and 2 use; these
        // commands have no line ending.
        host.Set(0, 7);
        host.Push(0);
        host.Push(1);
        host.Push(2);
        Assert.Equal(new[] { "s save preset 7!", "s recall preset 7!", "s clear preset 7!" }, host.Take());
    }

    [Fact]
    public void PowerTogglesFromTheReportedStateAndPowerOffClearsAllFeedback()
    {
        host.Push(3);
        host.Push(3);
        host.Reply("power on\r");
        Assert.Equal(1, host.Digital(0));
        host.Push(3);
        // The second push sends 0 with no reply between, so each push flips a kept state. The
        // "power on" reply sets that state to 1, so the third push sends 0.
        Assert.Equal(new[] { "s power 1!\r\n", "s power 0!\r\n", "s power 0!\r\n" }, host.Take());

        host.Reply("hdmi input 1: connect\r");
        host.Reply("power off\r");
        Assert.Equal(0, host.Digital(0));
        Assert.Equal(0, host.Digital(6));
    }

    [Fact]
    public void BeepTogglesFromTheReportedState()
    {
        host.Push(4);
        host.Push(4);
        host.Reply("beep on\r");
        Assert.Equal(1, host.Digital(1)); // FB_SYSTEM_BEEP
        host.Push(4);
        Assert.Equal(new[] { "s beep 1!\r\n", "s beep 0!\r\n", "s beep 0!\r\n" }, host.Take());

        host.Reply("beep off\r");
        Assert.Equal(0, host.Digital(1));
    }
}
