/*
 * Plays one session by hand. The host loads the Menu, then presses buttons by calling the scripts'
 * handlers directly and moves time on with Run and Step, since nothing happens between those
 * calls. Scripts are looked up with EngineHost.Find after each scene load, and PlayerPrefs carries
 * coins and unlocks from one scene to the next. It ends back at the Menu, listing the aztec levels
 * a second time to set beside the first listing.
 */
using System;
using System.Linq;
using UnityEngine;

// Does the engine's part: registers the game's scenes, loads the Menu and plays one mission
// through the game's own scripts, printing what each step shows.
Scenes.Register();
EngineHost.Load("Menu");
// Run steps whole 0.1-second frames, here 5 (0.5 / 0.1, rounded), so each script has had its Start
// before the first button is pressed.
EngineHost.Run(0.5f);

var menu = EngineHost.Find<MainMenu_Script>();
menu.WatchVideo("100");
Show("Rewarded video watched, coins: " + PlayerPrefs.GetInt("TotalCoins"));

menu.BtnController("Play");
var squad = EngineHost.Find<botManager>();
squad.botControl(1);
Show("Squad shop: " + squad.acknowledgment.text + ", two soldiers " + squad.twotext.text + ", coins: " + PlayerPrefs.GetInt("TotalCoins"));

menu.BtnController("Bot Selection Next");
ShowLevels();
var levels = EngineHost.Find<LevelSelection_Script>();
levels.BtnController("LevelSelection1");
Show("Level 1 chosen, loading: " + levels.loading.activeSelf);
// These are 11 frames, because a load asked for through Application.LoadLevel happens only at the
// end of a Step, never at the call itself.
EngineHost.Run(1.1f);
Show("Scene loaded: " + PlayerSelection_Script.loadedLevelName + " (build index " + Application.loadedLevel + ")");

// Load gives the map's scripts Awake and OnEnable but not Start, so this frame is the one that
// runs Start.
EngineHost.Step(0.1f);
var gui = EngineHost.Find<GuiController>();
Show("Enemies spawned: " + GameObject.FindGameObjectsWithTag("Flesh").Length
    + ", squad bots active: " + EngineHost.Find<botControl>().bots.Count(b => b.activeSelf)
    + ", clock " + gui.timeText.text + ", kills " + gui.enemiesText.text);
EngineHost.Run(0.5f);
Show("Half a second later, clock " + gui.timeText.text + ", navigator shown: " + GameObject.Find("Navigator").activeSelf);

foreach (var enemy in GameObject.FindGameObjectsWithTag("Flesh"))
{
    GameObject.Destroy(enemy);
}
EngineHost.Step(0.1f);
Show("All enemies shot, kills " + gui.enemiesText.text);
EngineHost.Run(3.5f);
Show("Mission complete panel: " + gui.MissionCompletePanel.activeSelf + ", mission bonus " + gui.missionBonusText.text
    + ", time bonus " + gui.timeBonusText.text + ", total " + gui.totalScoreText.text);
Show("aztec level 2 unlocked: " + (PlayerPrefs.GetInt("aztec_Level2") == 1) + ", SelectLevel now " + PlayerPrefs.GetInt("SelectLevel"));

var dog = EngineHost.Find<GameOverDogMovemet>();
ShowDog();
EngineHost.Run(4.4f);
ShowDog();
EngineHost.Run(1f);
ShowDog();

gui.BtnController("Menu");
EngineHost.Run(1.1f);
Show("Scene loaded: " + PlayerSelection_Script.loadedLevelName + " (build index " + Application.loadedLevel + ")");
EngineHost.Run(0.2f);
// The reload destroyed the old menu, so the script has to be looked up again.
menu = EngineHost.Find<MainMenu_Script>();
menu.BtnController("Play");
menu.BtnController("Bot Selection Next");
ShowLevels();

void ShowLevels()
{
    EngineHost.Find<PlayerSelection_Script>().BtnController("Only_de_aztec");
    EngineHost.Step(0.1f);
    // Entry i is level i + 1, and a locked level shows as "-", so the line has 16 entries.
    var open = EngineHost.Find<LevelSelection_Script>().de_aztec_UnLockedButton.Select((b, i) => b.activeSelf ? (i + 1).ToString() : "-");
    Show("Only_de_aztec level panel, open levels: " + string.Join(" ", open));
}

void ShowDog()
{
    Show("Dog at " + dog.transform.position + ", " + (dog.target1.position - dog.transform.position).magnitude.ToString("F1")
        + " from target 1, " + (dog.target2.position - dog.transform.position).magnitude.ToString("F1") + " from target 2");
}

static void Show(string what)
{
    Console.WriteLine("== " + what);
}
