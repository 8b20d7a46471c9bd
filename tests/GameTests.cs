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

    static void Open(string scene)
    {
        Application.LoadLevel(scene);
        Do("wait 0.02");
    }

    static void Kill(string dino)
    {
        Do("shoot " + dino, "shoot " + dino, "shoot " + dino, "shoot " + dino, "shoot " + dino, "wait 0.1");
    }

    static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    [Fact]
    public void SplashLoadsTheMainMenuAfterThreeSeconds()
    {
        Do("wait 2.9");
        Assert.Equal("Splash", Application.loadedLevelName);
        Do("wait 0.2");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("Level1", 1)]
    [InlineData("Level10", 0)]
    public void KillingEveryEnemyCompletesTheLevel(string level, int progress)
    {
        Open(level);
        Kill("Dino1");
        Kill("Dino2");
        Kill("Dino3");
        Do("wait 10");
        Kill("Dino(Clone)");
        Kill("Dino(Clone)");
        // EnemyCount.wait() and GameStates.Waittocomplete() wait 2 s each.
        Do("wait 3.8");
        Assert.False(Shown("LevelCompPanel"));
        Do("wait 0.2");
        Assert.True(Shown("LevelCompPanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(progress, PlayerPrefs.GetInt("opl"));
    }
}
