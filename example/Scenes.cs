/*
 * Register adds the Menu first and then the four maps in Maps order, so the Menu is build index 0
 * and the maps are 1 to 4, all built by the same BuildMap. Each build method makes objects through
 * Obj, Objs and Label and wires them into the scripts' public fields. It runs while EngineHost is
 * building, so nothing wakes until the build ends. Panels the player reaches later start inactive
 * and are skipped by the wake-up pass at the end of Load, while the first screen of each scene
 * starts active.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of the game: builds its scenes from code, with the objects, names, tags and
/// field links that the scripts look up, in place of scene files. Nothing is drawn.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Order matters here: with the Menu registered first, a map's build index is its position in
    /// this array plus one, so Only_de_city is 2.
    /// </summary>
    public static readonly string[] Maps = { "Only_de_aztec", "Only_de_city", "Only_de_dust", "Only_de_nuke" };

    public static void Register()
    {
        EngineHost.RegisterScene("Menu", BuildMenu);
        foreach (string map in Maps)
        {
            EngineHost.RegisterScene(map, BuildMap);
        }
    }

    static GameObject Obj(string name, bool active = true)
    {
        var gameObject = new GameObject(name);
        // Setting the state during a build wakes nothing, because Activate returns while building
        // and Load afterwards wakes only the objects that are still active.
        gameObject.SetActive(active);
        return gameObject;
    }

    static GameObject[] Objs(string name, int count, bool active)
    {
        // Names are numbered from 1, so Objs("Bot", 5, false) makes Bot1 to Bot5.
        return Enumerable.Range(1, count).Select(i => Obj(name + i, active)).ToArray();
    }

    static Text Label(string name, string text = "")
    {
        var label = Obj(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static void BuildMenu()
    {
        var mainMenu = Obj("MainMenuPanel");
        var squadShop = Obj("BotSelectionPanel", false);
        var selection = Obj("BIKESelection", false);
        var levels = Obj("LevelSelectionPanel", false);
        var shop = Obj("AttachmentSystem", false);
        var loading = Obj("LoadingPanel", false);
        loading.AddComponent<Loading>();

        var menu = mainMenu.AddComponent<MainMenu_Script>();
        menu.BIKESelection = selection;
        menu.AttachmentSystem = shop;
        menu.BotSelection = squadShop;
        menu.gos_Cong = Obj("CongratulationPanel", false);
        menu.gos_VideoNotAvaiable = Obj("VideoNotAvailablePanel", false);
        // It gets the same selection object as the menu, so at Start it can open the selection
        // screen in place of the main panel.
        mainMenu.AddComponent<SliderController>().BIKESelection = selection;
        mainMenu.AddComponent<StartAppBackPlugin>();

        var squad = squadShop.AddComponent<botManager>();
        squad.acknowledgment = Label("Acknowledgment");
        squad.BotMenu = squadShop;
        squad.freetext = Label("FreeText", "Free");
        squad.twotext = Label("TwoText", "100");
        squad.threetext = Label("ThreeText", "300");
        squad.fivetext = Label("FiveText", "500");
        squad.imageFree = Obj("ImageFree");
        squad.image2bots = Obj("Image2Bots", false);
        squad.image3bots = Obj("Image3Bots", false);
        squad.image5bots = Obj("Image5Bots", false);

        // A map button on this screen turns on the level panel and hides the selection screen.
        selection.AddComponent<PlayerSelection_Script>().LevelSelection = levels;

        var level = levels.AddComponent<LevelSelection_Script>();
        level.loading = loading;
        level.menuObj = selection;
        level.levelObj = levels;
        level.de_aztec = Obj("de_aztec", false);
        // Each map has 16 buttons, with index 0 being level 1. Every unlocked button starts hidden
        // and every locked one starts shown.
        level.de_aztec_UnLockedButton = Objs("aztec_UnLocked", 16, false);
        level.de_aztec_LockedButton = Objs("aztec_Locked", 16, true);
        level.de_city = Obj("de_city", false);
        level.de_city_UnLockedButton = Objs("city_UnLocked", 16, false);
        level.de_city_LockedButton = Objs("city_Locked", 16, true);
        level.de_dust = Obj("de_dust", false);
        level.de_dust_UnLockedButton = Objs("dust_UnLocked", 16, false);
        level.de_dust_LockedButton = Objs("dust_Locked", 16, true);
        level.de_nuke = Obj("de_nuke", false);
        level.de_nuke_UnLockedButton = Objs("nuke_UnLocked", 16, false);
        level.de_nuke_LockedButton = Objs("nuke_Locked", 16, true);

        var caches = shop.AddComponent<WeaponCaches>();
        caches.ak47panel = Obj("ak47Panel", false);
        caches.mp5panel = Obj("mp5Panel", false);
        caches.sniperpanel = Obj("sniperPanel", false);
        caches.m4panel = Obj("m4Panel", false);
        caches.shotgunPanel = Obj("shotgunPanel", false);
        caches.gos_Menu = mainMenu;
        caches.gos_WeaponSystem = Obj("WeaponSystem");
        caches.gos_HealthSystem = Obj("HealthSystem", false);
        caches.AttachmentSystem = shop;
        caches.buyAlert = Label("BuyAlert");
        caches.WeaponText = Enumerable.Range(0, 17).Select(i => Label("WeaponPrice" + i)).ToArray();
        // Prices grow by 100 per slot, so slot 0 is free and slot 3 costs 300.
        caches.WeaponPrice = Enumerable.Range(0, 17).Select(i => 100 * i).ToArray();
        caches.HealthText = Enumerable.Range(0, 3).Select(i => Label("HealthPrice" + i)).ToArray();
        caches.HealthPrice = new[] { 50, 100, 150 };
        foreach (var button in Objs("BuyWeapon", 16, true).Concat(Objs("BuyHealth", 3, true)))
        {
            button.AddComponent<Button>();
        }
    }

    static void BuildMap()
    {
        // Program reads whether the Navigator object is active, and CameraNavigator is what sets
        // that.
        Obj("Main Camera").AddComponent<CameraNavigator>().navigator = Obj("Navigator");

        var player = Obj("FPS Player");
        player.AddComponent<FPSPlayer>();
        var guns = player.AddComponent<SelectGun>();
        // Reflection gives each public WeaponBehavior field of SelectGun its own object, named
        // after the field, so a gun added to SelectGun needs no change here.
        foreach (var field in typeof(SelectGun).GetFields().Where(f => f.FieldType == typeof(WeaponBehavior)))
        {
            field.SetValue(guns, Obj(field.Name).AddComponent<WeaponBehavior>());
        }

        // Made before GameController, whose OnEnable counts the enemies this spawns in Awake.
        var spawner = Obj("EnemySpawner").AddComponent<EnemySpawner>();
        spawner.gameObject.AddComponent<AudioSource>();
        spawner.go_Clip = new AudioClip { name = "go_go_go" };
        // Prefab keeps the template out of the scene list and never wakes it, and its tag is set
        // before any copy is made.
        spawner.enemyPref = EngineHost.Prefab("Enemy");
        spawner.enemyPref.tag = "Flesh";
        spawner.enemies = Objs("SpawnPoint", 12, true);
        // Spawn points stand 5 apart along x at z = 20, so SpawnPoint4 (i = 3) is at (15, 0, 20).
        for (int i = 0; i < spawner.enemies.Length; i++)
        {
            spawner.enemies[i].transform.position = new Vector3(5 * i, 0, 20);
        }

        // Only GamePlayPanel starts active; the pause, game over, mission complete, setting and
        // loading panels wait to be turned on.
        var gui = Obj("GUI").AddComponent<GuiController>();
        gui.GamePlayPanel = Obj("GamePlayPanel");
        gui.PausePanel = Obj("PausePanel", false);
        gui.GameOverPanel = Obj("GameOverPanel", false);
        gui.MissionCompletePanel = Obj("MissionCompletePanel", false);
        gui.MissionCompletePanel.AddComponent<MissionComplete>();
        gui.settingPannel = Obj("SettingPanel", false);
        gui.loadingPanel = Obj("LoadingPanel", false);
        gui.loadingPanel.AddComponent<Loading>();
        gui.missionBonusText = Label("MissionBonusText");
        gui.timeBonusText = Label("TimeBonusText");
        gui.totalScoreText = Label("TotalScoreText");
        gui.timeText = Label("TimeText");
        gui.enemiesText = Label("EnemiesText");

        Obj("GameController").AddComponent<GameController>();
        // There are five squad bots, all hidden, and Program counts how many are active once the
        // map starts.
        Obj("Bots").AddComponent<botControl>().bots = Objs("Bot", 5, false);

        var hostage = Obj("Hostage");
        hostage.AddComponent<Animator>();
        hostage.AddComponent<AnimatorControllers>();

        var dog = Obj("Dog");
        dog.AddComponent<Animation>();
        var walk = dog.AddComponent<GameOverDogMovemet>();
        walk.target1 = Obj("DogTarget1").transform;
        // The targets sit 20 apart on the x axis, at x = 10 and x = -10, and Program prints the
        // dog's distance to each.
        walk.target1.position = new Vector3(10, 0, 0);
        walk.target2 = Obj("DogTarget2").transform;
        walk.target2.position = new Vector3(-10, 0, 0);
        var followPoint = Obj("FollowPoint");
        followPoint.tag = "followPoint";
        followPoint.transform.parent = dog.transform;

        Obj("Alert").AddComponent<AlertDisable>();
    }
}
