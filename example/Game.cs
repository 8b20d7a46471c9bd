// The engine's part, done by a console program: the build settings, every scene built in code with
// blank placeholder art, the frame loop, and typed commands turned into clicks, shots and triggers.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    /// <summary>
    /// Build order: Application.LoadLevel(int) indexes this array and LoadLevel(string) looks a
    /// name up in it. Splash must stay at index 0 for Boot. A name not listed yields index -1,
    /// which the engine loop reads as no load pending.
    /// </summary>
    public static readonly string[] Scenes =
    {
        "Splash", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Level10",
        "MainMenu", "LevelsScene", "Weapon_Selection", "GamePlayNormal", "GamePlayFoggy", "GamePlayRainy",
    };

    /// <summary>
    /// WeaponNames and Prices are read by the same index, so entry i of each describes one weapon;
    /// the Pistol is priced 0. Prices needs at least as many entries as WeaponNames.
    /// </summary>
    static readonly string[] WeaponNames = { "Pistol", "Rifle", "Shotgun", "Sniper" };
    static readonly int[] Prices = { 0, 500, 1000, 2000 };
    /// <summary>
    /// Made once per Boot and handed to both the shop's Weapon_Selection and each playing scene's
    /// PlayerManager, so both builders work on the same asset.
    /// </summary>
    static WeaponsData weapons;

    /// <summary>
    /// Reads one command per input line until input ends or Application.Quit sets Engine.quit.
    /// </summary>
    static void Main()
    {
        Boot();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line.Trim());
    }

    /// <summary>Starts the game afresh at the Splash scene, with a new weapons asset.</summary>
    public static void Boot()
    {
        // Destroys all roots, kept ones included, so a second Boot starts with no objects. Reset
        // does not touch PlayerPrefs values or Time.time, so they carry over.
        Engine.Reset();
        // Both must be set before the first load, since the engine's Load looks the scene name up
        // in scenes and passes it to build.
        Engine.scenes = Scenes;
        Engine.build = Build;
        // Holds the weapon objects. It is made inactive before any child is added, so their
        // scripts never wake, get no Start or Update, and stay out of Find and FindObjectsOfType.
        // DontDestroyOnLoad keeps it through every scene load.
        var assets = new GameObject("Assets");
        assets.SetActive(false);
        Object.DontDestroyOnLoad(assets);
        weapons = new WeaponsData { all_Weapons = new Weapons[WeaponNames.Length] };
        for (int i = 0; i < WeaponNames.Length; i++)
        {
            // One player object per weapon, such as PistolPlayer, carrying the first-person
            // components.
            var player = Obj(WeaponNames[i] + "Player", assets.transform);
            player.AddComponent<FPSController>();
            player.AddComponent<FPSInputController>();
            // Only index 0, the Pistol at price 0, starts as bought.
            weapons.all_Weapons[i] = new Weapons
            {
                price = Prices[i], isBuy = i == 0, weaponPlayer = player,
                Weaponmodel = Obj(WeaponNames[i] + "Model", assets.transform),
            };
        }
        // LoadLevel only marks the scene as pending, and the load happens at the end of the frame
        // that Frame runs. Frame's second call then gives the Splash scripts their Start and first
        // Update before the first command is read.
        Application.LoadLevel(0);
        Frame();
    }

    /// <summary>Runs a frame, and the first frame of a scene that it loads.</summary>
    static void Frame()
    {
        // Only one extra frame is run. If that frame itself requests another scene, the load
        // happens at its end, but the new scene gets no frame until the next command.
        if (Engine.Frame()) Engine.Frame();
    }

    /// <summary>Carries out one typed command.</summary>
    public static void Run(string line)
    {
        // Splits at the first space only: "enter Player" gives the command enter and the argument
        // Player, and a bare word gives an empty argument.
        var words = line.Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "wait":
                // Converts seconds to frames of 0.02 s: wait 1 runs 50 frames, wait 0.5 runs 25,
                // and a value under 0.01 rounds to 0 and runs none. A missing or non-numeric
                // argument makes float.Parse throw, and nothing here catches it. With
                // Time.timeScale at 0 the frames still run, but game time does not advance.
                for (int i = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / 0.02f); i > 0; i--) Frame();
                // wait returns here, so it skips the extra frame at the end of Run.
                return;
            case "show":
                Console.WriteLine(Application.loadedLevelName);
                // Lists only Text components on active objects, so labels of panels that are still
                // inactive are left out.
                foreach (var text in Object.FindObjectsOfType<Text>()) Console.WriteLine(text.name + ": " + text.text);
                return;
            case "shoot":
                // Picks the first active collider whose object is named exactly as the argument.
                // With no match nothing is sent, but the frame still runs.
                var target = Object.FindObjectsOfType<Collider>().FirstOrDefault(c => c.name == arg);
                if (target != null) Touch(target.gameObject, "OnCollisionEnter", "Bullet", target.transform.position);
                break;
            case "enter":
            case "exit":
                var vehicle = GameObject.Find("Vehicle");
                // The argument becomes the tag of the object that enters or leaves the Vehicle.
                // For example, "enter Player" sends OnTriggerEnter with a Player-tagged collider.
                // Without an active Vehicle nothing is sent.
                if (vehicle != null) Touch(vehicle, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", arg, vehicle.transform.position);
                break;
            case "key":
                // A name that is not a KeyCode leaves the key at None, since TryParse sets its out
                // value to default on failure. Engine.Frame clears the key at its end, so the key
                // counts as pressed only in the frame run below.
                Enum.TryParse(arg, out Engine.key);
                break;
            default:
                // Any other line is taken whole as a button name. A locked button, one that is not
                // interactable, is skipped without a message.
                var button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == line);
                if (button == null) Console.WriteLine("No button " + line);
                else if (button.interactable) button.onClick.Invoke();
                break;
        }
        // The frame after the command lets Update scripts see the key and carries out any scene
        // load that a click requested.
        Frame();
    }

    /// <summary>An object with the given tag and a collider meets the receiver, then goes.</summary>
    static void Touch(GameObject receiver, string message, string tag, Vector3 position)
    {
        // The temporary object is created with no parent, so it is a root of the current scene,
        // and it is named after its tag.
        var other = Obj(tag, null);
        other.tag = tag;
        other.transform.position = position;
        var collider = other.AddComponent<BoxCollider>();
        // OnCollisionEnter receivers get a Collision wrapped around the collider, while trigger
        // receivers get the collider itself. SendMessage reaches every script on the receiver that
        // has that method.
        receiver.SendMessage(message, message == "OnCollisionEnter" ? new Collision { collider = collider } : collider);
        // The object is destroyed straight after the message, so a receiver cannot use it after
        // the call.
        Object.Destroy(other);
    }

    /// <summary>
    /// Called by the engine during a load with the scene's name. Every name not listed below,
    /// meaning Level1 to Level10 and the three GamePlay scenes, gets the playing scene. While this
    /// runs the engine defers Awake and OnEnable, so fields set after AddComponent are in place
    /// before the scripts wake.
    /// </summary>
    static void Build(string scene)
    {
        switch (scene)
        {
            case "Splash":
                Label("Splash", "Splash", null).AddComponent<Splash>();
                Obj("AdsManager", null).AddComponent<AdsManager>();
                break;
            case "MainMenu":
                BuildMainMenu();
                break;
            case "Weapon_Selection":
                BuildWeaponSelection();
                break;
            case "LevelsScene":
                BuildLevelsScene();
                break;
            default:
                BuildPlayingScene(scene);
                break;
        }
    }

    static void BuildMainMenu()
    {
        // The Canvas object carries both the title text and the MainMenu script, whose methods the
        // buttons call.
        var canvas = Label("Canvas", "Main Menu", null).transform;
        var menu = canvas.gameObject.AddComponent<MainMenu>();
        Btn("Play", canvas, menu.PlayBtn);
        Btn("Next", canvas, menu.NextButton);
        Btn("More", canvas, menu.MoreBtn);
        Btn("RateUs", canvas, menu.RateUsBtn);
        Btn("Exit", canvas, menu.ExitBtn);
        // Only the main menu's sound button gets an AudioSource; the one built for playing scenes
        // has none.
        SoundButton(canvas).gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Builds the sound toggle: a Button calling OnSoundButtonClick and an Image that first shows
    /// the SoundOn sprite. The sprites and the roar clip are empty named placeholders.
    /// </summary>
    static soundManager SoundButton(Transform canvas)
    {
        var sound = Obj("Sound", canvas).AddComponent<soundManager>();
        sound.gameObject.AddComponent<Button>().onClick.AddListener(sound.OnSoundButtonClick);
        sound.soundImage = sound.gameObject.AddComponent<Image>();
        sound.soundOn = new Sprite { name = "SoundOn" };
        sound.SoundOff = new Sprite { name = "SoundOff" };
        sound.dinoroar = new AudioClip { name = "DinoRoar" };
        sound.soundImage.sprite = sound.soundOn;
        return sound;
    }

    static void BuildWeaponSelection()
    {
        var canvas = Label("Canvas", "Weapon Shop", null).transform;
        var shop = canvas.gameObject.AddComponent<Weapon_Selection>();
        // A separate MainMenu, not on the canvas, so that the Continue button can call its
        // PlayBtn.
        var menu = Obj("MainMenu", null).AddComponent<MainMenu>();
        shop.allWeapons = weapons;
        shop.totalCoins = Label("Coins", "", canvas).GetComponent<Text>();
        shop.priceObject = Obj("PriceTag", canvas);
        shop.priceText = Label("Price", "", shop.priceObject.transform).GetComponent<Text>();
        Btn("Next", canvas, shop.Next);
        Btn("Previous", canvas, shop.Previous);
        shop.buyButton = Btn("Buy", canvas, shop.BuyWeapon);
        shop.nextButton = Btn("Continue", canvas, menu.PlayBtn);
        // One inactive label per weapon, in the same order as weapons.all_Weapons. All of them are
        // named Weapon, so they can only be told apart by index.
        shop.weaponsProperties = WeaponNames.Select(n => Label("Weapon", n, canvas, false)).ToArray();
    }

    static void BuildLevelsScene()
    {
        var canvas = Label("Canvas", "Levels", null).transform;
        var list = canvas.gameObject.AddComponent<LevelsSceneScript>();
        var maps = canvas.gameObject.AddComponent<DinoLevels>();
        // The same inactive Loading label serves both scripts.
        list.Loading = maps.Loading = Label("Loading", "Loading...", canvas, false);
        UnityAction[] clicks = { list.Level1, list.Level2, list.Level3, list.Level4, list.Level5, list.Level6, list.Level7, list.Level8, list.Level9, list.Level10 };
        // Button i is named Level(i+1) and calls the i-th click; for example, index 0 gives Level1
        // bound to list.Level1. All ten start locked, and levels keeps them in that order.
        list.levels = clicks.Select((click, i) => Locked("Level" + (i + 1), canvas, click)).ToArray();
        Btn("Back", canvas, list.Back);
        maps.Scoring = Label("Score", "", canvas).GetComponent<Text>();
        Btn("Normal", canvas, maps.NormalBtn);
        // Foggy and Rainy start locked. The lock labels only show text, and no amount is checked
        // here.
        maps.Foggy = Locked("Foggy", canvas, maps.FoggyBtn);
        maps.FoggyLock = Label("FoggyLock", "Foggy: 4000 to unlock", canvas);
        maps.Rainy = Locked("Rainy", canvas, maps.RainyBtn);
        maps.RainyLock = Label("RainyLock", "Rainy: 8000 to unlock", canvas);
        Btn("MapBack", canvas, maps.Back);
    }

    /// <summary>
    /// Makes a button that starts not interactable, so a typed click is ignored until a script
    /// makes it interactable. It gets a Lock child holding an Image.
    /// </summary>
    static GameObject Locked(string name, Transform parent, UnityAction click)
    {
        var button = Btn(name, parent, click);
        button.GetComponent<Button>().interactable = false;
        Obj("Lock", button.transform).AddComponent<Image>();
        return button;
    }

    /// <summary>
    /// Used for every level and GamePlay scene; Level1 differs only in its vehicle script.
    /// </summary>
    static void BuildPlayingScene(string scene)
    {
        // All the HUD scripts sit on the one Canvas object.
        var canvas = Obj("Canvas", null).transform;
        var states = canvas.gameObject.AddComponent<GameStates>();
        var enemies = canvas.gameObject.AddComponent<EnemyCount>();
        var health = canvas.gameObject.AddComponent<PlayerHealth>();
        var play = canvas.gameObject.AddComponent<GamePlayScript>();
        var timer = canvas.gameObject.AddComponent<timerscript>();
        // On each of these two lines one Text is shared by two scripts, so whichever script writes
        // last is what show prints.
        states.totalscore = play.Score = Label("Score", "", canvas).GetComponent<Text>();
        states.levelscoretext = play.Coins = Label("LevelScore", "", canvas).GetComponent<Text>();
        // TotalEnemies is fixed at 5 and the timer at 300, whatever the scene.
        enemies.TotalEnemies = 5;
        enemies.TotalEnemiesText = Label("Enemies", "", canvas).GetComponent<Text>();
        enemies.KilledEnemiesText = Label("Killed", "", canvas).GetComponent<Text>();
        timer.time = 300;
        timer.timetext = Label("Timer", "", canvas).GetComponent<Text>();
        health.heathslider = Obj("Health", canvas).AddComponent<Slider>();
        Btn("Pause", canvas, play.PauseButton);
        Btn("Objective", canvas, play.ObjectiveBtn);
        SoundButton(canvas);
        // Each panel starts inactive and holds its own button plus a MainMenu button.
        play.PausePanel = Panel("PausePanel", "Paused", canvas, "Resume", play.ResumeBtn, play);
        states.LevelCompPanel = Panel("LevelCompPanel", "Level Complete", canvas, "Next", play.NextButton, play);
        states.LevelFailPanel = Panel("LevelFailPanel", "Level Failed", canvas, "Replay", play.Replay, play);
        // Starts inactive, and its Button has no listener, so clicking it does nothing.
        var changeControls = Label("ChangeControls", "Change Controls", canvas, false);
        changeControls.AddComponent<Button>();
        Label("InfoPopUp", "Shoot the dinosaurs, spare the other animals", canvas).AddComponent<InfoPopUp>();

        var spawn = Obj("SpawnPoint", null).transform;
        spawn.position = new Vector3(5, 0, -5);
        // The player manager gets the shared weapons asset and the spawn transform.
        var manager = Obj("PlayerManager", null).AddComponent<PlayerManager>();
        manager.data = weapons;
        manager.playerSpawnPos = spawn;

        // Templates go under an inactive holder so they never wake and are not found. A clone is
        // made with no parent and copies its template's own active flag, so a copy of Dino is live
        // even though the template is not.
        var prefabs = Obj("Prefabs", null);
        prefabs.SetActive(false);
        var blood = Obj("Blood", prefabs.transform);
        var dino = Dino("Dino", prefabs.transform, new Vector3(0, 0, 0), spawn, blood);
        // Three live dinos named Dino1 to Dino3 at x = -50 + 30i: (-20, 0, 50), (10, 0, 50) and
        // (40, 0, 50). Their colliders make them targets for shoot.
        for (int i = 1; i <= 3; i++) Dino("Dino" + i, null, new Vector3(-50 + 30 * i, 0, 50), spawn, blood);
        var deer = Animal(prefabs.transform);
        // One live deer at (-40, 0, 20), beside the inactive template.
        Animal(null).transform.position = new Vector3(-40, 0, 20);
        var dinoSpawner = Obj("DinoSpawner", null).AddComponent<InstantiatingDinos>();
        dinoSpawner.transform.position = new Vector3(60, 0, 60);
        dinoSpawner.delay = 5;
        // All four entries are the same template.
        dinoSpawner.dino = new[] { dino, dino, dino, dino };
        var animalSpawner = Obj("AnimalSpawner", null).AddComponent<AnimalSpawner>();
        animalSpawner.transform.position = new Vector3(-60, 0, 60);
        animalSpawner.animals = new[] { deer };

        var vehicle = Obj("Vehicle", null);
        vehicle.transform.position = new Vector3(20, 0, -20);
        // Only Level1 gets VehicleColLevel1 and an inactive controls panel; every other playing
        // scene gets VehicleCol.
        if (scene == "Level1")
        {
            var level1 = vehicle.AddComponent<VehicleColLevel1>();
            level1.ChangeControls = changeControls;
            level1.controlsPanel = Label("ControlsPanel", "Controls", canvas, false);
        }
        else
        {
            vehicle.AddComponent<VehicleCol>().ChangeControls = changeControls;
        }
        var rain = Obj("Rain", null).AddComponent<RainEffect>();
        // rainPrefab is an inactive labelled child of the rain object.
        rain.rainPrefab = Label("RainDrops", "Rain", rain.transform, false);
        var arrow = Obj("Arrow", null).AddComponent<LookAt>();
        arrow.transform.position = new Vector3(0, 2, 0);
        // The arrow at (0, 2, 0) is given the vehicle as its Destination.
        arrow.Destination = vehicle.transform;
    }

    static GameObject Panel(string name, string title, Transform canvas, string button, UnityAction click, GamePlayScript play)
    {
        var panel = Label(name, title, canvas, false);
        Btn(button, panel.transform, click);
        Btn("MainMenu", panel.transform, play.MainMenu);
        return panel;
    }

    /// <summary>
    /// Assembles a dinosaur from the scripts and placeholder clips. DeadDino starts disabled, so it
    /// is still woken with Awake but gets no OnEnable, Start or Update while disabled.
    /// </summary>
    static GameObject Dino(string name, Transform parent, Vector3 position, Transform player, GameObject blood)
    {
        var dino = Obj(name, parent);
        dino.transform.position = position;
        dino.AddComponent<Animation>();
        dino.AddComponent<BoxCollider>();
        dino.AddComponent<CharacterController>();
        dino.AddComponent<Hit_Body>();
        dino.AddComponent<AS_BulletHiter>();
        dino.AddComponent<DinoHealth>();
        var hit = dino.AddComponent<BulletHitScript>();
        hit.Run = Clip("Run");
        hit.Attack = Clip("Attack");
        hit.blood = blood;
        hit.Player = player;
        hit.AttackDist = 3;
        hit.delay = 1;
        var dead = dino.AddComponent<DeadDino>();
        dead.Death = Clip("Death");
        dead.enabled = false;
        // Cractor gets speed 2 with the Idle and Walk clips.
        var wander = dino.AddComponent<Cractor>();
        wander.speed = 2;
        wander.idle = Clip("Idle");
        wander.move = Clip("Walk");
        return dino;
    }

    /// <summary>
    /// A deer tagged Deer. With a null parent it is a live root; under Prefabs it is the inactive
    /// template.
    /// </summary>
    static GameObject Animal(Transform parent)
    {
        var deer = Obj("Deer", parent);
        deer.tag = "Deer";
        deer.AddComponent<Animation>();
        deer.AddComponent<BoxCollider>();
        deer.AddComponent<SWS.splineMove>();
        deer.AddComponent<HealthScript>();
        return deer;
    }

    /// <summary>
    /// An empty clip that carries only its name.
    /// </summary>
    static AnimationClip Clip(string name)
    {
        return new AnimationClip { name = name };
    }

    /// <summary>
    /// Sets activeSelf directly rather than through SetActive, so no Wake or Sleep runs here.
    /// Scripts added later to an object made inactive do not wake, because AddComponent only wakes
    /// objects that are active in the hierarchy.
    /// </summary>
    static GameObject Obj(string name, Transform parent, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.parent = parent;
        g.activeSelf = active;
        return g;
    }

    /// <summary>
    /// An object with a Text component holding the given text.
    /// </summary>
    static GameObject Label(string name, string text, Transform parent, bool active = true)
    {
        var g = Obj(name, parent, active);
        g.AddComponent<Text>().text = text;
        return g;
    }

    /// <summary>
    /// An object whose Button calls the given action when clicked.
    /// </summary>
    static GameObject Btn(string name, Transform parent, UnityAction click)
    {
        var g = Obj(name, parent);
        g.AddComponent<Button>().onClick.AddListener(click);
        return g;
    }
}
