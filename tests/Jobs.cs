/*
 * Runs the example host in-process on scripted input lines and checks its printed frames for
 * walking direction and sprint, returning to a saved spot, mouse look with cursor lock, and the
 * wrapping of the water's wave offset.
 */
#:package xunit.v3@3.2.2
#:project ../Program.csproj
using UnityEngine;
using Xunit;

public class JobTests
{
    static string[][] Play(string input)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        typeof(ControleCamPos).Assembly.EntryPoint!.Invoke(null, [Array.Empty<string>()]);
        Console.SetOut(console);
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(") (")).ToArray();
    }

    [Fact]
    public void WalkTurnedByYawSprintAndKeepVelocityInAir()
    {
        var frames = Play("0 1 90 0\n0 1 0 0 shift\n1 0 0 0 air\n");
        Assert.Equal("0.00, 0.00, 5.00", frames[1][1]);
        Assert.Equal("10.00, 0.00, 0.00", frames[2][1]);
        Assert.Equal("10.00, 0.00, 0.00", frames[3][1]);
    }

    [Fact]
    public void ContinueReturnsToSavedSpot()
    {
        var frames = Play("1 0 0 0\n0 1 0 0 save\n0 1 0 0\n0 0 0 0 continue\n");
        Assert.NotEqual(frames[2][0], frames[3][0]);
        Assert.Equal(frames[2][0], frames[4][0]);
    }

    [Fact]
    public void MouseLookHoldsPitchAndLocksCursor()
    {
        var frames = Play("0 0 200 50\n0 0 200 -80\n");
        Assert.Equal("False Locked", frames[0][0]);
        Assert.Equal("-40.00, 200.00, 0.00", frames[1][2]);
        Assert.Equal("30.00, 400.00, 0.00", frames[2][2]);
    }

    [Fact]
    public void WaveOffsetWrapsIntoZeroToOne()
    {
        // Time.time is static and is never reset by the host, so the value set here carries into
        // the single frame, which advances it by 0.02.
        Time.time = 29.98f;
        Assert.Equal("0.50, 0.00, 0.00, 0.00)", Play("0 0 0 0\n")[1][3]);
    }
}
