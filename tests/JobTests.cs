/*
 * Runs the example program in-process with chosen arguments and checks its printed lines.
 * PlayerPrefs, Application and the named-object table are static, so state carries from one run to
 * the next.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    const string NineBalls = " Ball Ball Ball Ball Ball Ball Ball Ball Ball";

    static string Run(string arguments)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(TargetController).Assembly.EntryPoint.Invoke(null, [arguments.Split(' ')]);
        return output.ToString();
    }

    [Fact]
    public void BallHitsCountDownToZeroAndSoundOnlyWhenOn()
    {
        var output = Run("1" + NineBalls + " Ball Ball");
        // The first words run 9 down to 0, then 0 again, then the summary line.
        Assert.StartsWith("9 8 7 6 5 4 3 2 1 0 0 unlocked", string.Join(" ", Array.ConvertAll(output.Split('\n'), line => line.Split(' ')[0])));
        Assert.Contains("target sound 11", output);

        PlayerPrefs.SetInt("SoundBoolean", 1);
        output = Run("1 Ball");
        PlayerPrefs.SetInt("SoundBoolean", 0);
        Assert.Contains("target sound 0", output);
    }

    [Fact]
    public void TenHitsUnlockAndLoadTheNextLevel()
    {
        Assert.Contains("unlocked 1, curtain CurtainClosure, level 6,", Run("5 Ball" + NineBalls));
        Assert.Contains("level Menu,", Run("100 Ball" + NineBalls));
        Assert.Contains("unlocked 0, curtain , level 7,", Run("7" + NineBalls));
    }

    [Fact]
    public void TeleportMovesBallsOnlyAndUntagsThem()
    {
        // Ball lands at the second portal's x, untagged; Wall stays at the origin, tagged, and
        // does not count.
        Assert.StartsWith("9 <2, 0, 0> Untagged\n9 <0, 0, 0> Wall\n", Run("2 Ball Wall"));
    }
}
