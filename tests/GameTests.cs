using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of the game, each run through the example's scenes.</summary>
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Game.Boot();
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands) Game.Run(command);
    }

    [Fact]
    public void SplashLoadsTheMainMenuAfterThreeSeconds()
    {
        Do("wait 2.9");
        Assert.Equal("Splash", Application.loadedLevelName);
        Do("wait 0.2");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
