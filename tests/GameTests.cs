/*
 * Scripted end-to-end checks of the game: each test drives scenes through text commands passed to
 * Game.Run, such as a button name, "wait <seconds>", "shoot <object>", "enter"/"exit" <trigger> or
 * "key <name>". Each test then asserts on live scene objects, PlayerPrefs, Time.timeScale and
 * lines the game writes to the console. xUnit builds a new GameTests for every test, so each test
 * begins with an empty capture buffer, cleared prefs and a fresh Game.Boot. Because
 * Console.SetOut, PlayerPrefs and Unity's static state are shared by the whole process, test
 * parallelization is switched off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of the game, each run through the example's scenes.</summary>
public class GameTests
{
    /// <summary>
    /// Collects everything the game prints for the current test; Count reads it, and it is never
    /// reset within a test, so counts add up across scene loads.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Order matters: output is redirected before Boot so boot-time lines are captured, and prefs
    /// are cleared first so Boot sees no saved progress, score or weapons.
    /// </summary>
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

    /// <summary>
    /// The short wait after LoadLevel gives the new scene a little game time before callers make
    /// their checks.
    /// </summary>
    static void Open(string scene)
    {
        Application.LoadLevel(scene);
        Do("wait 0.02");
    }

    /// <summary>
    /// Five shots is what the dinosaur test shows is needed for a kill; the trailing 0.1 s lets the
    /// death register before the next step.
    /// </summary>
    static void Kill(string dino)
    {
        Do("shoot " + dino, "shoot " + dino, "shoot " + dino, "shoot " + dino, "shoot " + dino, "wait 0.1");
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so this is false both for hidden panels and for
    /// destroyed objects.
    /// </summary>
    static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// Throws when no active object has this name, so call it only for objects expected to be
    /// shown.
    /// </summary>
    static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>
    /// Matches whole lines only; TrimEnd drops a trailing '\r' so Windows line endings still match,
    /// and a line that merely contains the text is not counted.
    /// </summary>
    int Count(string line)
    {
        return output.ToString().Split('\n').Count(l => l.TrimEnd() == line);
    }

    [Fact]
    public void SplashLoadsTheMainMenuAfterThreeSeconds()
    {
        // The waits bracket the three-second mark: still Splash at 2.9 s, MainMenu by 3.1 s.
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
        // The three placed dinosaurs die first; the 10 s wait lets two "Dino(Clone)" spawns
        // appear, and each is killed in turn.
        Do("wait 10");
        Kill("Dino(Clone)");
        Kill("Dino(Clone)");
        // EnemyCount.wait() and GameStates.Waittocomplete() wait 2 s each.
        Do("wait 3.8");
        Assert.False(Shown("LevelCompPanel"));
        Do("wait 0.2");
        Assert.True(Shown("LevelCompPanel"));
        Assert.Equal(0, Time.timeScale);
        // Per row: finishing Level1 expects "opl" to be 1, while finishing Level10 expects it to
        // stay 0.
        Assert.Equal(progress, PlayerPrefs.GetInt("opl"));
    }

    [Fact]
    public void MainMenuOpensWithTheBannerAndItsButtonsLeadOn()
    {
        // Time is stopped before loading so the assert below proves the menu itself restores
        // timeScale to 1.
        Time.timeScale = 0;
        Open("MainMenu");
        Assert.Equal(1, Count("Banner shown"));
        Assert.Equal(1, Time.timeScale);
        Do("More", "RateUs");
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=", output.ToString());
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=", output.ToString());
        Do("Play");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        // Play and Next leave the menu, so it is reopened before each further button.
        Open("MainMenu");
        Do("Next");
        Assert.Equal("Weapon_Selection", Application.loadedLevelName);
        Open("MainMenu");
        Do("Exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SoundButtonMutesAndUnmutesAndTheMenuRoarsEveryThirtySeconds()
    {
        Open("MainMenu");
        // The first roar is due at about 2 s: none at 1.9 s, one by 2.1 s.
        Do("wait 1.9");
        Assert.Equal(0, Count("Sound: DinoRoar"));
        Do("wait 0.2");
        Assert.Equal(1, Count("Sound: DinoRoar"));
        // While muted, 30 s pass with no new roar line; after unmuting, the next 30 s bring the
        // second one.
        Do("Sound", "wait 30");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("SoundOff", Get<Image>("Sound").sprite.name);
        Assert.Equal(1, Count("Sound: DinoRoar"));
        Do("Sound", "wait 30");
        Assert.Equal("SoundOn", Get<Image>("Sound").sprite.name);
        Assert.Equal(2, Count("Sound: DinoRoar"));
    }

    [Fact]
    public void WeaponShopBrowsesBothWaysAndWraps()
    {
        Open("Weapon_Selection");
        // Four weapons, indices 0 to 3: Pistol 0, Rifle 1, Shotgun 2, Sniper 3; Previous from 0
        // wraps to 3 and Next from 3 wraps to 0.
        Assert.Equal("Pistol", Get<Text>("Weapon").text);
        Do("Previous");
        Assert.Equal("Sniper", Get<Text>("Weapon").text);
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentPlayer"));
        Do("Next");
        Assert.Equal("Pistol", Get<Text>("Weapon").text);
        Do("Next");
        Assert.Equal("Rifle", Get<Text>("Weapon").text);
        Assert.Equal("500", Get<Text>("Price").text);
    }

    [Fact]
    public void BuyingSpendsTheScoreOnlyOnAnAffordableUnownedWeapon()
    {
        PlayerPrefs.SetInt("Score", 700);
        Open("Weapon_Selection");
        // Two Nexts reach the Shotgun; with 700 in hand the purchase is refused, leaving score and
        // ownership unchanged.
        Do("Next", "Next", "Buy");
        Assert.Equal(700, PlayerPrefs.GetInt("Score"));
        Assert.Equal(0, PlayerPrefs.GetInt("Weapon_2"));
        // Rifle costs 500, so 700 - 500 = 200 is left and Weapon_1 becomes owned.
        Do("Previous", "Buy");
        Assert.Equal(200, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("Weapon_1"));
        Assert.Equal("200", Get<Text>("Coins").text);
        Assert.False(Shown("Buy"));
        Assert.True(Shown("Continue"));
        // Calling BuyWeapon again on the owned Rifle with 600 in hand must not charge, so
        // ownership blocks a repeat purchase.
        PlayerPrefs.SetInt("Score", 600);
        Get<Weapon_Selection>("Canvas").BuyWeapon();
        Assert.Equal(600, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void OwnedWeaponsAndTheLastShownComeBackAndContinueGoesToTheLevels()
    {
        // The shop should open on the saved CurrentPlayer index and, since Weapon_2 is owned, hide
        // Buy.
        PlayerPrefs.SetInt("Weapon_2", 1);
        PlayerPrefs.SetInt("CurrentPlayer", 2);
        Open("Weapon_Selection");
        Assert.Equal("Shotgun", Get<Text>("Weapon").text);
        Assert.False(Shown("Buy"));
        Do("Continue");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
    }

    [Fact]
    public void LevelsUnlockUpToTheSavedProgressAndLoadByBuildIndex()
    {
        // With "opl" at 2, levels 1 to 3 (progress + 1) are expected to be playable and 4 to 10
        // locked.
        PlayerPrefs.SetInt("opl", 2);
        Open("LevelsScene");
        for (int i = 1; i <= 10; i++)
        {
            var level = GameObject.Find("Level" + i);
            Assert.Equal(i <= 3, level.GetComponent<Button>().interactable);
            Assert.Equal(i > 3, level.transform.FindChild("Lock").GetComponent<Image>().enabled);
        }
        // A locked level's button must do nothing.
        Do("Level4");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        // Level3 is called directly; the Loading object shows at once and build index 3 loads
        // after a short wait.
        Get<LevelsSceneScript>("Canvas").Level3();
        Assert.True(Shown("Loading"));
        Do("wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void LevelListBackShowsAnAdAndEscapeGoesToTheMainMenu()
    {
        Open("LevelsScene");
        Do("Back");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // Back shows one ad; the Escape key leads to the same menu.
        Assert.Equal(1, Count("Ad shown"));
        Open("LevelsScene");
        Do("key Escape");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(3999, false, false)]
    [InlineData(4000, true, false)]
    [InlineData(8000, true, true)]
    public void MapsUnlockAtTheirScore(int score, bool foggy, bool rainy)
    {
        // Thresholds: Foggy opens at 4000 and Rainy at 8000; 3999 checks the edge just below
        // Foggy.
        PlayerPrefs.SetInt("Score", score);
        Open("LevelsScene");
        Assert.Equal(score.ToString(), Get<Text>("Score").text);
        Assert.Equal(foggy, Get<Button>("Foggy").interactable);
        Assert.Equal(!foggy, Shown("FoggyLock"));
        Assert.Equal(rainy, Get<Button>("Rainy").interactable);
        Assert.Equal(!rainy, Shown("RainyLock"));
    }

    [Fact]
    public void MapButtonsLoadTheirSceneWithAnAd()
    {
        // 8000 opens every map; since output is never cleared, each button must add exactly one ad
        // line, giving a running count of i + 1.
        PlayerPrefs.SetInt("Score", 8000);
        string[][] buttons = { new[] { "Normal", "GamePlayNormal" }, new[] { "Foggy", "GamePlayFoggy" }, new[] { "Rainy", "GamePlayRainy" }, new[] { "MapBack", "MainMenu" } };
        for (int i = 0; i < buttons.Length; i++)
        {
            Open("LevelsScene");
            Do(buttons[i][0]);
            Assert.Equal(buttons[i][1], Application.loadedLevelName);
            Assert.Equal(i + 1, Count("Ad shown"));
        }
    }

    [Fact]
    public void LevelStartsWithTheChosenWeaponAtTheSpawnPoint()
    {
        // CurrentPlayer 1 picks the rifle prefab; the Score text shows the saved total while
        // LevelScore starts at 0.
        PlayerPrefs.SetInt("Score", 340);
        PlayerPrefs.SetInt("CurrentPlayer", 1);
        Time.timeScale = 0;
        Open("Level2");
        var player = Object.FindObjectOfType<FPSController>();
        Assert.Equal("RiflePlayer(Clone)", player.name);
        Assert.Equal(GameObject.Find("SpawnPoint").transform.position, player.transform.position);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("340", Get<Text>("Score").text);
        Assert.Equal("0", Get<Text>("LevelScore").text);
    }

    [Fact]
    public void PauseStopsTimeAndResumeBringsItBack()
    {
        Open("Level1");
        Do("Pause");
        Assert.True(Shown("PausePanel"));
        // FindObjectOfType skips inactive objects, so null means pausing deactivates the player
        // controller.
        Assert.Null(Object.FindObjectOfType<FPSController>());
        Assert.Equal(0, Time.timeScale);
        // Objective restores timeScale to 1 while the pause panel is still shown; Resume then
        // hides the panel and brings the controller back.
        Do("Objective");
        Assert.Equal(1, Time.timeScale);
        Do("Resume");
        Assert.False(Shown("PausePanel"));
        Assert.NotNull(Object.FindObjectOfType<FPSController>());
    }

    [Fact]
    public void EndPanelButtonsLeaveTheLevelWithAnAd()
    {
        Open("Level1");
        // Completing the level directly and waiting past 2 s lets the completion panel show before
        // Next is pressed.
        Get<GameStates>("Canvas").LevelComplete();
        Do("wait 2.1", "Next");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        Open("Level1");
        // Walking into the Bear fails the level, so Replay here is pressed on the fail panel.
        Do("enter Bear", "Replay");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        Open("Level1");
        Do("Pause", "MainMenu");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // Each of the three exits is expected to show one ad.
        Assert.Equal(3, Count("Ad shown"));
    }

    [Fact]
    public void ShotDinosaurBleedsChargesAndDiesOnTheFifthShot()
    {
        PlayerPrefs.SetInt("Score", 100);
        Open("Level1");
        var dino = GameObject.Find("Dino1");
        var player = GameObject.Find("SpawnPoint").transform.position;
        float distance = Vector3.Distance(dino.transform.position, player);
        // The first shot bleeds, removes the Cractor component and starts the Run animation toward
        // the spawn point.
        Do("shoot Dino1");
        Assert.True(Shown("Blood(Clone)"));
        Assert.Null(dino.GetComponent<Cractor>());
        Assert.True(dino.GetComponent<Animation>().IsPlaying("Run"));
        Do("wait 1");
        // In 1 s the gap shrinks by 5 to 5.2 units, matching a run speed of about 5.
        Assert.InRange(distance - Vector3.Distance(dino.transform.position, player), 5f, 5.2f);
        Do("shoot Dino1", "shoot Dino1", "shoot Dino1", "wait 0.1");
        Assert.False(dino.GetComponent<DeadDino>().enabled);
        // A sixth shot after the death still leaves BulletHits at 5, so a dead dinosaur takes no
        // further hits.
        Do("shoot Dino1", "wait 0.1", "shoot Dino1");
        Assert.Equal(5, Count("BulletHits"));
        Assert.True(dino.GetComponent<Animation>().IsPlaying("Death"));
        Assert.Equal("1", Get<Text>("Killed").text);
        // One kill is worth 20: the saved score goes 100 to 120 and LevelScore shows 20.
        Assert.Equal(120, PlayerPrefs.GetInt("Score"));
        Assert.Equal("20", Get<Text>("LevelScore").text);
        // The body stays for about 5 s: present at 4.8 s, gone by 5.0 s.
        Do("wait 4.8");
        Assert.True(Shown("Dino1"));
        Do("wait 0.2");
        Assert.False(Shown("Dino1"));
    }

    [Fact]
    public void DinosaurInReachTakesThreeHealthEachDelayUntilTheLevelFails()
    {
        Open("Level1");
        var health = Get<PlayerHealth>("Canvas");
        // The shot makes Dino2 charge; 12 s is long enough for it to reach and attack the player.
        Do("shoot Dino2", "wait 12");
        Assert.True(GameObject.Find("Dino2").GetComponent<Animation>().IsPlaying("Attack"));
        int left = health.health;
        // Damage comes only in steps of 3, so whatever is lost is a multiple of 3.
        Assert.True(left < 100 && (100 - left) % 3 == 0);
        Do("wait 1.1");
        Assert.Equal(left - 3, health.health);
        var player = Get<BulletHitScript>("Dino2").Player;
        var reach = player.position;
        // Moving the player 20 units away must stop the damage; moving back lets it go on until
        // the fail panel shows.
        player.position = reach + new Vector3(0, 0, -20);
        Do("wait 0.02");
        int away = health.health;
        Do("wait 5");
        Assert.Equal(away, health.health);
        player.position = reach;
        Assert.False(Shown("LevelFailPanel"));
        Do("wait 36");
        Assert.True(Shown("LevelFailPanel"));
    }

    [Fact]
    public void DinosaursRunFasterAsKillsReachFiveTenFifteenAndTwenty()
    {
        Open("Level1");
        var enemies = Get<EnemyCount>("Canvas");
        var dino = Get<BulletHitScript>("Dino1");
        // Four kills leave the speed at 5. In the loop the first pass adds one kill (total 5,
        // speed 10) and each later pass adds five: 10 kills give 15, 15 give 20 and 20 give 25.
        for (int i = 0; i < 4; i++) enemies.EnemyKill();
        Do("wait 0.02");
        Assert.Equal(5, dino.runspeed);
        foreach (int speed in new[] { 10, 15, 20, 25 })
        {
            for (int i = speed == 10 ? 4 : 0; i < 5; i++) enemies.EnemyKill();
            Do("wait 0.02");
            Assert.Equal(speed, dino.runspeed);
        }
    }

    [Fact]
    public void LevelFailsOnceOnly()
    {
        Open("Level3");
        // Health is set to 0 and a full second of frames runs; a single Vibrate line shows the
        // failure runs once, not every frame.
        Get<PlayerHealth>("Canvas").health = 0;
        Do("wait 1");
        Assert.Equal(1, Count("Vibrate"));
        Assert.True(Shown("LevelFailPanel"));
        Assert.Null(Object.FindObjectOfType<FPSController>());
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TimerCountsDownAndFailsTheLevelAtZero()
    {
        Open("Level3");
        Assert.Equal("04:59", Get<Text>("Timer").text);
        // Setting 61.01 s and letting 0.02 s pass expects "01:00", then one more second "00:59",
        // and the fail panel once it reaches "00:00".
        Get<timerscript>("Canvas").time = 61.01f;
        Do("wait 0.02");
        Assert.Equal("01:00", Get<Text>("Timer").text);
        Do("wait 1");
        Assert.Equal("00:59", Get<Text>("Timer").text);
        Assert.False(Shown("LevelFailPanel"));
        Do("wait 60");
        Assert.Equal("00:00", Get<Text>("Timer").text);
        Assert.True(Shown("LevelFailPanel"));
    }

    [Fact]
    public void SpawnersAddDinosaursAndAnimalsButNothingMovesOrSpawnsWhilePaused()
    {
        Open("Level4");
        // Spawners fire near 5 s: 3 dinosaurs and 1 animal at 4.9 s, then 4 and 2 by 5.1 s.
        Do("shoot Dino1", "wait 4.9");
        Assert.Equal(3, Object.FindObjectsOfType<DinoHealth>().Length);
        Assert.Single(Object.FindObjectsOfType<HealthScript>());
        Do("wait 0.2");
        Assert.Equal(4, Object.FindObjectsOfType<DinoHealth>().Length);
        Assert.Equal(2, Object.FindObjectsOfType<HealthScript>().Length);
        Do("Pause");
        var charging = GameObject.Find("Dino1").transform.position;
        var wandering = GameObject.Find("Dino3").transform.position;
        // During 30 paused seconds neither the charging Dino1 nor the wandering Dino3 moves, and
        // nothing spawns.
        Do("wait 30");
        Assert.Equal(charging, GameObject.Find("Dino1").transform.position);
        Assert.Equal(wandering, GameObject.Find("Dino3").transform.position);
        Assert.Equal(4, Object.FindObjectsOfType<DinoHealth>().Length);
        Assert.Equal(2, Object.FindObjectsOfType<HealthScript>().Length);
        // After resuming, 15.1 s adds three dinosaurs and one animal.
        Do("Resume", "wait 15.1");
        Assert.Equal(7, Object.FindObjectsOfType<DinoHealth>().Length);
        Assert.Equal(3, Object.FindObjectsOfType<HealthScript>().Length);
        var spawner = Object.FindObjectOfType<InstantiatingDinos>();
        // Replacing the fourth prefab entry and zeroing the delay shows the spawner picks from
        // index 3 too.
        spawner.dino[3] = new GameObject("Fourth");
        spawner.delay = 0;
        Do("wait 1");
        Assert.True(Shown("Fourth(Clone)"));
    }

    [Fact]
    public void ProtectedAnimalFailsTheLevelWhenShotAndLeavesAfterAMinute()
    {
        Open("Level5");
        // An unshot Deer leaves at 60 s: present at 59.9 s, gone by 60.1 s.
        Do("wait 59.9");
        Assert.True(Shown("Deer"));
        Do("wait 0.2");
        Assert.False(Shown("Deer"));
        Open("Level5");
        Do("shoot Deer");
        Assert.True(Get<Animation>("Deer").IsPlaying("Death"));
        // The fail panel follows the Deer's death by 2 s: hidden at 1.9 s, shown by 2.1 s.
        Do("wait 1.9");
        Assert.False(Shown("LevelFailPanel"));
        Do("wait 0.2");
        Assert.True(Shown("LevelFailPanel"));
    }

    [Theory]
    [InlineData("Level1")]
    [InlineData("Level2")]
    public void VehicleShowsControlsAtTheEndPointAndFailsOnAnAnimal(string level)
    {
        Open(level);
        Do("enter EndingPoint");
        Assert.True(Shown("ChangeControls"));
        // ChangeControls shows on both levels, but the ControlsPanel only on Level1.
        Assert.Equal(level == "Level1", Shown("ControlsPanel"));
        Do("exit EndingPoint", "enter Tree");
        Assert.False(Shown("ChangeControls") || Shown("ControlsPanel") || Shown("LevelFailPanel"));
        foreach (var animal in new[] { "Deer", "Zebra", "Hippopotamus", "Elephant", "Bear" })
        {
            // The level is reopened for each animal because a fail panel stays up once shown.
            Open(level);
            Do("enter " + animal);
            Assert.True(Shown("LevelFailPanel"));
        }
    }

    [Fact]
    public void WanderingAnimalsWalkTurnAndStandIdleWithANewChoiceEveryHundredFrames()
    {
        Open("Level6");
        var dino = GameObject.Find("Dino3");
        var animation = dino.GetComponent<Animation>();
        // At 1.36 s the wanderer is expected to be playing neither Walk nor Idle.
        Do("wait 1.36");
        Assert.False(animation.IsPlaying("Walk") || animation.IsPlaying("Idle"));
        bool walked = false, idled = false;
        // Choices are random, so up to 50 periods are sampled until both a walk and an idle have
        // been seen.
        for (int pick = 0; pick < 50 && !(walked && idled); pick++)
        {
            // Each pass covers one 2 s choice period (0.02 + 1.98 s, a hundred 0.02 s frames).
            // Idle must leave the position unchanged; walking must move it and face one of 0, 90,
            // 180, 270 or 315 degrees.
            Do("wait 0.02");
            var from = dino.transform.position;
            Do("wait 1.98");
            if (animation.IsPlaying("Idle"))
            {
                idled = true;
                Assert.Equal(from, dino.transform.position);
            }
            else
            {
                walked = animation.IsPlaying("Walk");
                Assert.NotEqual(from, dino.transform.position);
                Assert.Contains(dino.transform.eulerAngles.y, new[] { 0f, 90, 180, 270, 315 });
            }
        }
        Assert.True(walked && idled);
    }

    [Fact]
    public void RainShowsInTheRainyMapOnlyThePopUpHidesAndTheArrowFacesItsTarget()
    {
        Open("GamePlayRainy");
        Assert.True(Shown("RainDrops"));
        Open("GamePlayFoggy");
        Assert.False(Shown("RainDrops"));
        // The pop-up shows until 3 s: present at 2.9 s, hidden by 3.1 s.
        Do("wait 2.9");
        Assert.True(Shown("InfoPopUp"));
        Do("wait 0.2");
        Assert.False(Shown("InfoPopUp"));
        var arrow = GameObject.Find("Arrow").transform;
        var toTarget = GameObject.Find("Vehicle").transform.position - arrow.position;
        // The arrow's forward axis, scaled to the target distance, must land within 0.01 of the
        // vector to Vehicle, meaning it points at it.
        var facing = arrow.TransformDirection(Vector3.forward) * toTarget.magnitude;
        Assert.True(Vector3.Distance(facing, toTarget) < 0.01f);
    }
}
