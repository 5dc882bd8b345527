/*
 * Shows which levels of the current map can be played and records the level the player picks.
 * Every frame, Update reads the static map name in PlayerSelection_Script, activates only that
 * map's panel and calls the matching handler. The handler reads one saved PlayerPrefs flag per
 * level and, when the flag allows it, swaps that level's locked button for its unlocked one. A
 * level button passes its name to BtnController, which saves the zero-based level index under
 * "SelectLevel", shows the loading object and hides the level panel. MissionComplete reads
 * "SelectLevel" later and writes the flags this screen reads.
 */
using UnityEngine;

/// <summary>
/// Keeps no progress of its own beyond Inspector references. Progress lives in PlayerPrefs and the
/// map name in a static field of another class, so the screen rebuilds its look from those each
/// frame.
/// </summary>
public class LevelSelection_Script : MonoBehaviour
{
    /// <summary>
    /// One entry per aztec level in level order: element k is the button for level k+1, driven by
    /// the flag "aztec_Level{k+1}". The array needs at least as many elements as the highest level
    /// whose flag is 1, up to 16, or indexing throws.
    /// </summary>
    public GameObject[] de_aztec_UnLockedButton;
    /// <summary>
    /// Runs parallel to de_aztec_UnLockedButton: the same index is the locked look of the same
    /// level, and the handler hides it when it shows the unlocked one. Both arrays need the same
    /// order and enough length.
    /// </summary>
    public GameObject[] de_aztec_LockedButton;


    /// <summary>
    /// Same layout as the aztec arrays: index is level number minus one, driven by the "dust_Level"
    /// flags.
    /// </summary>
    public GameObject[] de_dust_UnLockedButton;
    public GameObject[] de_dust_LockedButton;

    /// <summary>
    /// Same layout as the aztec arrays, driven by the "city_Level" flags; element 0 is level 1.
    /// </summary>
    public GameObject[] de_city_UnLockedButton;
    public GameObject[] de_city_LockedButton;


    /// <summary>
    /// Same layout as the aztec arrays, driven by the "nuke_Level" flags; up to 16 elements are
    /// indexed.
    /// </summary>
    public GameObject[] de_nuke_UnLockedButton;
    public GameObject[] de_nuke_LockedButton;

    /// <summary>
    /// Every LevelSelection case in BtnController activates this object, and nothing in this class
    /// turns it off again.
    /// </summary>
    public GameObject loading;

    /// <summary>
    /// The "Back" case of BtnController shows this menu panel again.
    /// </summary>
    public GameObject menuObj;
    /// <summary>
    /// This level panel is hidden both when a level is chosen and when the player goes back to the
    /// menu.
    /// </summary>
    public GameObject levelObj;

    /// <summary>
    /// These are per-map containers. Update keeps exactly one of the four active, the one for the
    /// current map name, and leaves all four as they are when the name matches none.
    /// </summary>
    public GameObject de_aztec;
    public GameObject de_dust;
    public GameObject de_city;
    public GameObject de_nuke;

    void Start()
    {

    }

    /// <summary>
    /// Runs every frame, so the buttons follow the saved flags as soon as they change, at the cost
    /// of re-reading every flag of the map each frame. The four checks are separate ifs, but
    /// because the names differ at most one branch runs.
    /// </summary>
    void Update()
    {
        // The comparison is an exact, case-sensitive string match. Any other value, including
        // null, skips all four branches and leaves panels and buttons unchanged.
        if (PlayerSelection_Script.loadedLevelName == "Only_de_aztec")
        {
            // The buttons are switched before their map panel is activated. SetActive on a child
            // still records the child's own state while its parent is inactive, so the result
            // shows once the panel turns on.
            De_Aztec_LevelHandler();
            de_aztec.SetActive(true);
            de_dust.SetActive(false);
            de_city.SetActive(false);
            de_nuke.SetActive(false);
        }
        if (PlayerSelection_Script.loadedLevelName == "Only_de_city")
        {
            De_City_LevelHandler();
            de_aztec.SetActive(false);
            de_dust.SetActive(false);
            de_city.SetActive(true);
            de_nuke.SetActive(false);
        }
        if (PlayerSelection_Script.loadedLevelName == "Only_de_dust")
        {
            De_Dust_LevelHandler();
            de_aztec.SetActive(false);
            de_dust.SetActive(true);
            de_city.SetActive(false);
            de_nuke.SetActive(false);
        }
        if (PlayerSelection_Script.loadedLevelName == "Only_de_nuke")
        {
            De_Nuke_LevelHandler();
            de_aztec.SetActive(false);
            de_dust.SetActive(false);
            de_city.SetActive(false);
            de_nuke.SetActive(true);
        }
    }

    //De_Aztec Level Handler
    void De_Aztec_LevelHandler()
    {
        // GetInt returns 0 for a key that was never saved. Level 1 therefore counts as unlocked on
        // a fresh install as well as after its flag is set to 1; any other stored value, such as
        // 2, leaves it locked.
        if (PlayerPrefs.GetInt("aztec_Level1") == 0 || PlayerPrefs.GetInt("aztec_Level1") == 1)
        {
            // Buttons are only switched toward unlocked here. Nothing in this class turns a button
            // back to locked, so if a flag later drops from 1 the unlocked button keeps showing
            // while the scene stays loaded.
            de_aztec_UnLockedButton[0].SetActive(true);
            de_aztec_LockedButton[0].SetActive(false);
        }
        // Levels 2 to 16 unlock only on a stored value of exactly 1, and a missing key reads as 0
        // and stays locked. Each flag maps to its number minus one, for example "aztec_Level2" to
        // element 1.
        if (PlayerPrefs.GetInt("aztec_Level2") == 1)
        {
            de_aztec_UnLockedButton[1].SetActive(true);
            de_aztec_LockedButton[1].SetActive(false);
        }
        // Each level is tested on its own. Level 3 can show as unlocked even when level 2's flag
        // is not 1, because nothing requires the flags to be contiguous.
        if (PlayerPrefs.GetInt("aztec_Level3") == 1)
        {
            de_aztec_UnLockedButton[2].SetActive(true);
            de_aztec_LockedButton[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level4") == 1)
        {
            de_aztec_UnLockedButton[3].SetActive(true);
            de_aztec_LockedButton[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level5") == 1)
        {
            de_aztec_UnLockedButton[4].SetActive(true);
            de_aztec_LockedButton[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level6") == 1)
        {
            de_aztec_UnLockedButton[5].SetActive(true);
            de_aztec_LockedButton[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level7") == 1)
        {
            de_aztec_UnLockedButton[6].SetActive(true);
            de_aztec_LockedButton[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level8") == 1)
        {
            de_aztec_UnLockedButton[7].SetActive(true);
            de_aztec_LockedButton[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level9") == 1)
        {
            de_aztec_UnLockedButton[8].SetActive(true);
            de_aztec_LockedButton[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level10") == 1)
        {
            de_aztec_UnLockedButton[9].SetActive(true);
            de_aztec_LockedButton[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level11") == 1)
        {
            de_aztec_UnLockedButton[10].SetActive(true);
            de_aztec_LockedButton[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level12") == 1)
        {
            de_aztec_UnLockedButton[11].SetActive(true);
            de_aztec_LockedButton[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level13") == 1)
        {
            de_aztec_UnLockedButton[12].SetActive(true);
            de_aztec_LockedButton[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level14") == 1)
        {
            de_aztec_UnLockedButton[13].SetActive(true);
            de_aztec_LockedButton[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("aztec_Level15") == 1)
        {
            de_aztec_UnLockedButton[14].SetActive(true);
            de_aztec_LockedButton[14].SetActive(false);
        }
        // This is the highest index touched. When "aztec_Level16" is 1, both aztec arrays need at
        // least 16 elements.
        if (PlayerPrefs.GetInt("aztec_Level16") == 1)
        {
            de_aztec_UnLockedButton[15].SetActive(true);
            de_aztec_LockedButton[15].SetActive(false);
        }
    }

    //De_city Level Handler
    void De_City_LevelHandler()
    {
        // Same rule as the aztec handler: a missing or 1-valued "city_Level1" unlocks the first
        // city button at index 0.
        if (PlayerPrefs.GetInt("city_Level1") == 0 || PlayerPrefs.GetInt("city_Level1") == 1)
        {
            de_city_UnLockedButton[0].SetActive(true);
            de_city_LockedButton[0].SetActive(false);
        }
        // City flags 2 to 16 need exactly 1 and map to indices 1 to 15 of both city arrays.
        if (PlayerPrefs.GetInt("city_Level2") == 1)
        {
            de_city_UnLockedButton[1].SetActive(true);
            de_city_LockedButton[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level3") == 1)
        {
            de_city_UnLockedButton[2].SetActive(true);
            de_city_LockedButton[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level4") == 1)
        {
            de_city_UnLockedButton[3].SetActive(true);
            de_city_LockedButton[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level5") == 1)
        {
            de_city_UnLockedButton[4].SetActive(true);
            de_city_LockedButton[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level6") == 1)
        {
            de_city_UnLockedButton[5].SetActive(true);
            de_city_LockedButton[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level7") == 1)
        {
            de_city_UnLockedButton[6].SetActive(true);
            de_city_LockedButton[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level8") == 1)
        {
            de_city_UnLockedButton[7].SetActive(true);
            de_city_LockedButton[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level9") == 1)
        {
            de_city_UnLockedButton[8].SetActive(true);
            de_city_LockedButton[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level10") == 1)
        {
            de_city_UnLockedButton[9].SetActive(true);
            de_city_LockedButton[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level11") == 1)
        {
            de_city_UnLockedButton[10].SetActive(true);
            de_city_LockedButton[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level12") == 1)
        {
            de_city_UnLockedButton[11].SetActive(true);
            de_city_LockedButton[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level13") == 1)
        {
            de_city_UnLockedButton[12].SetActive(true);
            de_city_LockedButton[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level14") == 1)
        {
            de_city_UnLockedButton[13].SetActive(true);
            de_city_LockedButton[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("city_Level15") == 1)
        {
            de_city_UnLockedButton[14].SetActive(true);
            de_city_LockedButton[14].SetActive(false);
        }
        // When this last flag is 1, both city arrays must hold 16 elements.
        if (PlayerPrefs.GetInt("city_Level16") == 1)
        {
            de_city_UnLockedButton[15].SetActive(true);
            de_city_LockedButton[15].SetActive(false);
        }
    }

    //De_Dust Level Handler
    void De_Dust_LevelHandler()
    {
        // A missing key and a stored 1 both unlock the first dust level, so a new player always
        // has one dust level open.
        if (PlayerPrefs.GetInt("dust_Level1") == 0 || PlayerPrefs.GetInt("dust_Level1") == 1)
        {
            de_dust_UnLockedButton[0].SetActive(true);
            de_dust_LockedButton[0].SetActive(false);
        }
        // Dust levels 2 to 16 follow the same pattern: flag "dust_LevelN" equal to 1 swaps the
        // buttons at index N-1.
        if (PlayerPrefs.GetInt("dust_Level2") == 1)
        {
            de_dust_UnLockedButton[1].SetActive(true);
            de_dust_LockedButton[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level3") == 1)
        {
            de_dust_UnLockedButton[2].SetActive(true);
            de_dust_LockedButton[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level4") == 1)
        {
            de_dust_UnLockedButton[3].SetActive(true);
            de_dust_LockedButton[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level5") == 1)
        {
            de_dust_UnLockedButton[4].SetActive(true);
            de_dust_LockedButton[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level6") == 1)
        {
            de_dust_UnLockedButton[5].SetActive(true);
            de_dust_LockedButton[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level7") == 1)
        {
            de_dust_UnLockedButton[6].SetActive(true);
            de_dust_LockedButton[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level8") == 1)
        {
            de_dust_UnLockedButton[7].SetActive(true);
            de_dust_LockedButton[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level9") == 1)
        {
            de_dust_UnLockedButton[8].SetActive(true);
            de_dust_LockedButton[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level10") == 1)
        {
            de_dust_UnLockedButton[9].SetActive(true);
            de_dust_LockedButton[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level11") == 1)
        {
            de_dust_UnLockedButton[10].SetActive(true);
            de_dust_LockedButton[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level12") == 1)
        {
            de_dust_UnLockedButton[11].SetActive(true);
            de_dust_LockedButton[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level13") == 1)
        {
            de_dust_UnLockedButton[12].SetActive(true);
            de_dust_LockedButton[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level14") == 1)
        {
            de_dust_UnLockedButton[13].SetActive(true);
            de_dust_LockedButton[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("dust_Level15") == 1)
        {
            de_dust_UnLockedButton[14].SetActive(true);
            de_dust_LockedButton[14].SetActive(false);
        }
        // Reaching index 15 here requires 16 elements in both dust arrays.
        if (PlayerPrefs.GetInt("dust_Level16") == 1)
        {
            de_dust_UnLockedButton[15].SetActive(true);
            de_dust_LockedButton[15].SetActive(false);
        }
    }


    //De_Nuke Level Handler
    void De_Nuke_LevelHandler()
    {
        // The first nuke level is unlocked whether "nuke_Level1" is missing or 1, matching the
        // other three maps.
        if (PlayerPrefs.GetInt("nuke_Level1") == 0 || PlayerPrefs.GetInt("nuke_Level1") == 1)
        {
            de_nuke_UnLockedButton[0].SetActive(true);
            de_nuke_LockedButton[0].SetActive(false);
        }
        // Nuke levels 2 to 16 unlock only on an exact 1, each at index flag number minus one.
        if (PlayerPrefs.GetInt("nuke_Level2") == 1)
        {
            de_nuke_UnLockedButton[1].SetActive(true);
            de_nuke_LockedButton[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level3") == 1)
        {
            de_nuke_UnLockedButton[2].SetActive(true);
            de_nuke_LockedButton[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level4") == 1)
        {
            de_nuke_UnLockedButton[3].SetActive(true);
            de_nuke_LockedButton[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level5") == 1)
        {
            de_nuke_UnLockedButton[4].SetActive(true);
            de_nuke_LockedButton[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level6") == 1)
        {
            de_nuke_UnLockedButton[5].SetActive(true);
            de_nuke_LockedButton[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level7") == 1)
        {
            de_nuke_UnLockedButton[6].SetActive(true);
            de_nuke_LockedButton[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level8") == 1)
        {
            de_nuke_UnLockedButton[7].SetActive(true);
            de_nuke_LockedButton[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level9") == 1)
        {
            de_nuke_UnLockedButton[8].SetActive(true);
            de_nuke_LockedButton[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level10") == 1)
        {
            de_nuke_UnLockedButton[9].SetActive(true);
            de_nuke_LockedButton[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level11") == 1)
        {
            de_nuke_UnLockedButton[10].SetActive(true);
            de_nuke_LockedButton[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level12") == 1)
        {
            de_nuke_UnLockedButton[11].SetActive(true);
            de_nuke_LockedButton[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level13") == 1)
        {
            de_nuke_UnLockedButton[12].SetActive(true);
            de_nuke_LockedButton[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level14") == 1)
        {
            de_nuke_UnLockedButton[13].SetActive(true);
            de_nuke_LockedButton[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("nuke_Level15") == 1)
        {
            de_nuke_UnLockedButton[14].SetActive(true);
            de_nuke_LockedButton[14].SetActive(false);
        }
        // Index 15 is the last one touched and needs 16 elements in both nuke arrays.
        if (PlayerPrefs.GetInt("nuke_Level16") == 1)
        {
            de_nuke_UnLockedButton[15].SetActive(true);
            de_nuke_LockedButton[15].SetActive(false);
        }
    }

    /// <summary>
    /// A button calls this with its name string, so each case label must match that name exactly,
    /// and an unmatched name does nothing. No lock check is made here, so any caller that passes a
    /// level name selects that level.
    /// </summary>
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            // "LevelSelectionN" stores N-1: "LevelSelection1" saves 0 and "LevelSelection16" saves
            // 15. This is the same zero-based index the level's button has in the button arrays.
            case "LevelSelection1":
                // Stored in PlayerPrefs so the choice outlives the scene change. MissionComplete
                // reads it back to choose the reward and the next unlock.
                PlayerPrefs.SetInt("SelectLevel", 0);
                // The same key is saved whichever map is active. The map itself is carried
                // separately in PlayerSelection_Script.loadedLevelName, which Loading uses to pick
                // the scene.
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection2":
                PlayerPrefs.SetInt("SelectLevel", 1);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection3":
                PlayerPrefs.SetInt("SelectLevel", 2);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection4":
                PlayerPrefs.SetInt("SelectLevel", 3);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection5":
                PlayerPrefs.SetInt("SelectLevel", 4);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection6":
                PlayerPrefs.SetInt("SelectLevel", 5);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection7":
                PlayerPrefs.SetInt("SelectLevel", 6);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection8":
                PlayerPrefs.SetInt("SelectLevel", 7);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection9":
                PlayerPrefs.SetInt("SelectLevel", 8);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection10":
                PlayerPrefs.SetInt("SelectLevel", 9);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection11":
                PlayerPrefs.SetInt("SelectLevel", 10);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection12":
                PlayerPrefs.SetInt("SelectLevel", 11);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection13":
                PlayerPrefs.SetInt("SelectLevel", 12);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection14":
                PlayerPrefs.SetInt("SelectLevel", 13);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            case "LevelSelection15":
                PlayerPrefs.SetInt("SelectLevel", 14);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            // This is the last level case; it stores index 15, the highest value MissionComplete
            // pays a bonus for.
            case "LevelSelection16":
                PlayerPrefs.SetInt("SelectLevel", 15);
                loading.SetActive(true);
                levelObj.SetActive(false);
                break;
            // Returns to the menu panel inside this scene, unlike Back(), which loads a separate
            // scene.
            case "Back":
                menuObj.SetActive(true);
                levelObj.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Loads the scene named "Menu" by name. That scene has to be included in the build for the
    /// call to succeed.
    /// </summary>
    public void Back()
    {
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// Sets a flag of 1 for levels 2 up to the length of the aztec unlocked-button array.
    /// </summary>
    void Level_Locked_UnLocked()
    {
        // Starts at 2 and runs up to and including Length. With 16 buttons it writes Level2 to
        // Level16, fifteen keys, and with fewer than 2 buttons the body never runs.
        for (int i = 2; i <= de_aztec_UnLockedButton.Length; i++)
        {
            // Keys are "Level" followed by the number, with no map prefix, for example "Level5".
            PlayerPrefs.SetInt("Level" + i, 1);
        }
    }
}
