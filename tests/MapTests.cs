using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests
{
    [Fact]
    public void SpawnerAddsTheLevelIndexUpToItsSpawnPoints()
    {
        // Going from level 3 to level 6 adds only one enemy, 11 to 12, although the level rises by
        // three. GameController.TotalEnemies agrees with the tagged count.
        Play.Map("Only_de_dust", 3);
        Assert.Equal(11, GameObject.FindGameObjectsWithTag("Flesh").Length);
        Assert.Equal(11, GameController.TotalEnemies);

        Play.Map("Only_de_dust", 6);
        Assert.Equal(12, GameObject.FindGameObjectsWithTag("Flesh").Length);
    }

    [Fact]
    public void SquadAndBoughtWeaponsComeIntoTheMap()
    {
        // Each pass starts fresh so the previous pass's Bots pref can't carry over. The expected
        // row shows none of the five squad objects for bots = 1 and the first n for any larger n,
        // so 3 shows the first three and 5 shows all.
        foreach (int bots in new[] { 1, 2, 3, 5 })
        {
            Play.Fresh();
            PlayerPrefs.SetInt("Bots", bots);
            PlayerPrefs.SetInt("isWeapon1Purchased", 1);
            PlayerPrefs.SetInt("isWeapon16Purchased", 1);
            Play.Load("Only_de_city");
            var shown = EngineHost.Find<botControl>().bots.Select(b => b.activeSelf);
            Assert.Equal(Enumerable.Range(0, 5).Select(i => bots > 1 && i < bots), shown);
        }
        // guns comes from the last pass. The two purchased weapons appear as the ak47behavious and
        // sniperbehavious3 fields.
        var guns = EngineHost.Find<SelectGun>();
        Assert.True(guns.ak47behavious.haveWeapon);
        Assert.True(guns.sniperbehavious3.haveWeapon);
        // Counts the WeaponBehavior in every public SelectGun field, so a weapon granted by any
        // other field than the two purchased ones fails the test.
        Assert.Equal(2, typeof(SelectGun).GetFields().Select(f => f.GetValue(guns)).OfType<WeaponBehavior>().Count(w => w.haveWeapon));
    }

    [Fact]
    public void HostageAnimationFollowsTheLevel()
    {
        // Only level 0 sets IDleRun and only level 10 sets IDleWalk. Levels 0, 2 and 10 are the
        // rows that leave BombFixing false.
        var expected = new[]
        {
            (level: 0, walk: false, run: true, bomb: false),
            (level: 1, walk: false, run: false, bomb: true),
            (level: 2, walk: false, run: false, bomb: false),
            (level: 3, walk: false, run: false, bomb: true),
            (level: 8, walk: false, run: false, bomb: true),
            (level: 10, walk: true, run: false, bomb: false),
            (level: 11, walk: false, run: false, bomb: true),
        };
        foreach (var e in expected)
        {
            Play.Map("Only_de_nuke", e.level);
            var anim = EngineHost.Find<AnimatorControllers>().anim;
            // The level is in both tuples so that a failure names the level where it happened.
            Assert.Equal((e.level, e.walk, e.run, e.bomb), (e.level, anim.GetBool("IDleWalk"), anim.GetBool("IDleRun"), anim.GetBool("BombFixing")));
        }
    }

    [Fact]
    public void AllEnemiesGoneCompletesTheMissionAndHidesTheNavigator()
    {
        var gui = Play.Map();
        var navigator = EngineHost.Find<CameraNavigator>().navigator;
        Assert.True(navigator.activeSelf);
        gui.BtnController("Pause");
        // Pause hides the navigator within one 0.1 s frame, and Resume shows it again within one
        // more.
        EngineHost.Step(0.1f);
        Assert.False(navigator.activeSelf);
        gui.BtnController("Resume");
        EngineHost.Step(0.1f);
        Assert.True(navigator.activeSelf);

        // With every enemy gone, missionComplete is still false after 2 s and true by 2.1 s, so
        // the mission ends between those times of scaled time. The game-over flag stays false.
        Play.KillAll();
        EngineHost.Run(2f);
        Assert.False(GuiController.missionComplete);
        EngineHost.Run(0.1f);
        Assert.True(GuiController.missionComplete);
        Assert.False(GuiController.gameOver);
        // One more frame hides both the navigator and the gameplay panel.
        EngineHost.Step(0.1f);
        Assert.False(navigator.activeSelf);
        Assert.False(gui.GamePlayPanel.activeSelf);
    }

    [Fact]
    public void TimeRunningOutOrTwoHitPointsEndTheGame()
    {
        var gui = Play.Map();
        var player = EngineHost.Find<FPSPlayer>();
        // At 3 hit points 3 s pass without the game ending. At 2 the game ends within 2.2 s, and
        // the game-over panel replaces the gameplay panel.
        player.hitPoints = 3;
        EngineHost.Run(3f);
        Assert.False(GuiController.gameOver);
        player.hitPoints = 2;
        EngineHost.Run(2.2f);
        Assert.True(GuiController.gameOver);
        Assert.True(gui.GameOverPanel.activeSelf);
        Assert.False(gui.GamePlayPanel.activeSelf);

        Play.Map();
        // A clock of 0.05 s runs out within 0.2 s. It stops at 0 instead of going negative, the
        // player's hit points drop to 0, and game over follows within 2 more seconds.
        GameController.timeCount = 0.05f;
        EngineHost.Run(0.2f);
        Assert.Equal(0, EngineHost.Find<FPSPlayer>().hitPoints);
        Assert.Equal(0, GameController.timeCount);
        EngineHost.Run(2f);
        Assert.True(GuiController.gameOver);
    }

    [Fact]
    public void HudShowsClockKillsAndRewards()
    {
        // A fresh de_aztec level 0 shows 08:00 and 8/0, the enemy total followed by the killed
        // count.
        var gui = Play.Map();
        Assert.Equal("08:00", gui.timeText.text);
        Assert.Equal("8/0", gui.enemiesText.text);

        // Each frame lowers the clock by 0.1 s, and the fraction is dropped. 125.75 becomes
        // 125.65, shown as 02:05; 75.5 gives 01:15; 9.95 gives 9.85, shown as 00:09.
        GameController.timeCount = 125.75f;
        EngineHost.Step(0.1f);
        Assert.Equal("02:05", gui.timeText.text);
        GameController.timeCount = 75.5f;
        EngineHost.Step(0.1f);
        Assert.Equal("01:15", gui.timeText.text);
        Assert.NotEqual(Color.red, gui.timeText.color);
        GameController.timeCount = 9.95f;
        EngineHost.Step(0.1f);
        Assert.Equal("00:09", gui.timeText.text);
        // Below ten seconds the text turns red, while 75.5 s left it another color.
        Assert.Equal(Color.red, gui.timeText.color);

        // Two destroyed enemies raise the killed count to 2 while the total stays 8. On the next
        // frame the three reward texts show the two static bonuses and the saved coin total, each
        // followed by a dollar sign.
        GameObject.Destroy(GameObject.FindWithTag("Flesh"));
        GameObject.Destroy(GameObject.FindWithTag("Flesh"));
        MissionComplete.missionCompleteBonus = 40;
        MissionComplete.timeBonus = 7;
        PlayerPrefs.SetInt("TotalCoins", 55);
        EngineHost.Step(0.1f);
        Assert.Equal("8/2", gui.enemiesText.text);
        Assert.Equal(("40$", "7$", "55$"), (gui.missionBonusText.text, gui.timeBonusText.text, gui.totalScoreText.text));
    }

    [Fact]
    public void PauseStopsTimeAndSettingsFreezeIt()
    {
        var gui = Play.Map();
        // Pause sets timeScale to 0, so a second of Run leaves the clock unchanged. Resume sets it
        // back to 1.
        gui.BtnController("Pause");
        Assert.True(GuiController.pause);
        Assert.True(gui.PausePanel.activeSelf);
        Assert.False(gui.GamePlayPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        float clock = GameController.timeCount;
        EngineHost.Run(1f);
        Assert.Equal(clock, GameController.timeCount);

        gui.BtnController("Resume");
        Assert.False(GuiController.pause);
        Assert.False(gui.PausePanel.activeSelf);
        Assert.True(gui.GamePlayPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // The settings panel also stops the clock, as the unchanged value after a second shows.
        // settingsResume lets one frame lower it again.
        gui.Setting();
        Assert.True(gui.settingPannel.activeSelf);
        Assert.False(gui.GamePlayPanel.activeSelf);
        EngineHost.Run(1f);
        Assert.Equal(clock, GameController.timeCount);
        gui.settingsResume();
        Assert.False(gui.settingPannel.activeSelf);
        Assert.True(gui.GamePlayPanel.activeSelf);
        EngineHost.Step(0.1f);
        Assert.True(GameController.timeCount < clock);
    }

    [Fact]
    public void PanelButtonsLoadTheirScenesOnlyWhileTheirPanelIsShown()
    {
        var gui = Play.Map("Only_de_city", 2);
        // With no panel shown, Restart and Menu load nothing: after 1.5 s the same GuiController
        // is still found.
        gui.BtnController("Restart");
        gui.BtnController("Menu");
        EngineHost.Run(1.5f);
        Assert.Same(gui, EngineHost.Find<GuiController>());

        gui.BtnController("Pause");
        // From the pause panel, Restart replaces the scene within one frame. The next frame runs
        // at timeScale 1 with pause cleared, although the old scene was paused.
        gui.BtnController("Restart");
        EngineHost.Step(0.1f);
        Assert.NotSame(gui, EngineHost.Find<GuiController>());
        EngineHost.Step(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(GuiController.pause);

        gui = EngineHost.Find<GuiController>();
        // From the game-over panel, Menu loads scene 0 within 1.1 s, sets loadedLevelName to Menu
        // and shows the main menu.
        gui.GameOverPanel.SetActive(true);
        gui.BtnController("Menu");
        EngineHost.Run(1.1f);
        Assert.Equal("Menu", PlayerSelection_Script.loadedLevelName);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(EngineHost.Find<MainMenu_Script>().gameObject.activeSelf);

        gui = Play.Map("Only_de_city", 2);
        // Showing the panel raises SelectLevel from 2 to 3, as the reward test checks. Next then
        // loads scene 2 within 1.2 s, with 11 enemies.
        gui.MissionCompletePanel.SetActive(true);
        gui.BtnController("Next");
        EngineHost.Run(1.2f);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(11, GameObject.FindGameObjectsWithTag("Flesh").Length);
    }

    [Fact]
    public void MissionRewardPaysTheLevelBonusAndUnlocksTheNextLevel()
    {
        var gui = Play.Map("Only_de_city", 2);
        Play.KillAll();
        // The mission completes within 3.5 s. The time bonus is the clock's whole seconds divided
        // by ten: a clock between 470 and 480 gives 47. Level 2's bonus is 30, so TotalCoins is 30
        // + 47 = 77.
        EngineHost.Run(3.5f);
        Assert.True(gui.MissionCompletePanel.activeSelf);
        int timeBonus = (int)GameController.timeCount / 10;
        Assert.Equal(47, timeBonus);
        Assert.Equal(30 + timeBonus, PlayerPrefs.GetInt("TotalCoins"));
        // SelectLevel moves to 3, and the key two above the level index, city_Level4, unlocks on
        // this map only.
        Assert.Equal(3, PlayerPrefs.GetInt("SelectLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("city_Level4"));
        Assert.Equal(0, PlayerPrefs.GetInt("aztec_Level4"));
        Assert.Equal($"{30 + timeBonus}$", gui.totalScoreText.text);
    }

    [Fact]
    public void RewardDropsTheTimeBonusFromLevelSevenAndStopsAfterTheLast()
    {
        // Each row gives a level and the coins expected with the clock at 485 s. Up to level 5 the
        // pay is (level + 1) × 10 plus 485 / 10 = 48, so level 5 pays 60 + 48. Levels 6 and 15 get
        // only (level + 1) × 10, which is 70 and 150. Level 16 pays nothing.
        foreach (var (level, bonus) in new[] { (5, 60 + 48), (6, 70), (15, 150), (16, 0) })
        {
            var gui = Play.Map("Only_de_aztec", level);
            GameController.timeCount = 485f;
            gui.MissionCompletePanel.SetActive(true);
            Assert.Equal(bonus, PlayerPrefs.GetInt("TotalCoins"));
            // Below 16, SelectLevel rises by one and aztec_Level(level + 2) unlocks. At 16,
            // SelectLevel stays 16 and aztec_Level18 stays 0.
            Assert.Equal(level < 16 ? level + 1 : 16, PlayerPrefs.GetInt("SelectLevel"));
            Assert.Equal(level < 16 ? 1 : 0, PlayerPrefs.GetInt("aztec_Level" + (level + 2)));
        }
    }

    [Fact]
    public void DogWalksBetweenItsTargetsAfterMissionComplete()
    {
        Play.Map();
        var dog = EngineHost.Find<GameOverDogMovemet>();
        // Before the mission ends, the dog stays at its start for 2 s.
        var start = dog.transform.position;
        EngineHost.Run(2f);
        Assert.Equal(start, dog.transform.position);

        Play.KillAll();
        EngineHost.Run(2.1f);
        Assert.True(GuiController.missionComplete);
        var reached = new System.Collections.Generic.List<Transform>();
        // Over 300 frames of 0.1 s, a target counts when the dog comes within 1 unit of it and it
        // differs from the last target counted. The dog must reach target1, then target2, then
        // target1 again.
        for (int frame = 0; frame < 300; frame++)
        {
            EngineHost.Step(0.1f);
            foreach (var target in new[] { dog.target1, dog.target2 })
            {
                if ((target.position - dog.transform.position).magnitude < 1f && reached.LastOrDefault() != target)
                {
                    reached.Add(target);
                }
            }
        }
        Assert.Equal(new[] { dog.target1, dog.target2, dog.target1 }, reached);
        Assert.True(dog.GetComponent<Animation>().IsPlaying("walk"));
        // By then the dog plays walk, and the followPoint object has no parent.
        Assert.Null(GameObject.FindWithTag("followPoint").transform.parent);
    }

    [Fact]
    public void AlertHidesItselfAfterFourSecondsEachTimeItShows()
    {
        Play.Map();
        var alert = EngineHost.Find<AlertDisable>().gameObject;
        // With the 0.1 s frame that Play.Map plays, the alert is still shown 3.9 s into the scene
        // and hidden by 4.1 s. Shown again, it lasts past 3.9 s and is hidden by 4.0 s, so each
        // showing starts its own count.
        EngineHost.Run(3.8f);
        Assert.True(alert.activeSelf);
        EngineHost.Run(0.2f);
        Assert.False(alert.activeSelf);

        alert.SetActive(true);
        EngineHost.Run(3.9f);
        Assert.True(alert.activeSelf);
        EngineHost.Run(0.1f);
        Assert.False(alert.activeSelf);
    }
}
