/*
 * Awards coins and unlocks the next level each time the mission-complete object is enabled.
 * OnEnable picks a fixed bonus from the saved zero-based "SelectLevel" index and adds it to
 * "TotalCoins", plus a time bonus for the first six levels. It then advances "SelectLevel" by one
 * and sets the unlock flag that the level-selection handlers read for the current map.
 */
using UnityEngine;


public class MissionComplete : MonoBehaviour
{
    /// <summary>
    /// These are static, so the last award can be read from any class without a reference to this
    /// component.
    /// </summary>
    public static int missionCompleteBonus;
    public static int timeBonus;

    private void OnEnable()
    {
        missionCompleteBonus = 0;
        // The cast binds before the division, so the time is truncated first and then divided as
        // an integer. A timeCount of 125.7 gives 125 / 10 = 12.
        timeBonus = (int)GameController.timeCount / 10;

        // Each branch re-reads the same key, and that key is written only after all these checks,
        // so at most one branch matches. An index outside 0 to 15 pays no coins.
        if (PlayerPrefs.GetInt("SelectLevel") == 0)
        {
            missionCompleteBonus = 20;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 1)
        {
            missionCompleteBonus = 20;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 2)
        {
            missionCompleteBonus = 30;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 3)
        {
            missionCompleteBonus = 40;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 4)
        {
            missionCompleteBonus = 50;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);

        }
        if (PlayerPrefs.GetInt("SelectLevel") == 5)
        {
            missionCompleteBonus = 60;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 6)
        {
            missionCompleteBonus = 70;
            // From index 6 on only the fixed bonus is added; timeBonus is still computed and
            // stored but not paid.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 7)
        {
            missionCompleteBonus = 80;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 8)
        {
            missionCompleteBonus = 90;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 9)
        {
            missionCompleteBonus = 100;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);

        }
        if (PlayerPrefs.GetInt("SelectLevel") == 10)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);

        }
        if (PlayerPrefs.GetInt("SelectLevel") == 11)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 12)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 13)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 14)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        if (PlayerPrefs.GetInt("SelectLevel") == 15)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        // Coins are paid before this point because the bonus is chosen by the level just played.
        // Values of 16 or more neither advance nor unlock anything.
        if (PlayerPrefs.GetInt("SelectLevel") < 16)
        {
            PlayerPrefs.SetInt("SelectLevel", PlayerPrefs.GetInt("SelectLevel") + 1);
            Debug.Log(PlayerPrefs.GetInt("SelectLevel"));

            // If the map name matches none of the four, SelectLevel still advances but no flag is
            // set.
            if (PlayerSelection_Script.loadedLevelName == "Only_de_aztec")
            {
                // Example: finishing the third level (index 2) raises SelectLevel to 3 and sets
                // "aztec_Level4" to 1, the flag that shows the fourth button. At index 15 the new
                // key is "aztec_Level17", which the handlers do not read.
                PlayerPrefs.SetInt("aztec_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
            }
            if (PlayerSelection_Script.loadedLevelName == "Only_de_city")
            {
                PlayerPrefs.SetInt("city_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
                Debug.Log(PlayerSelection_Script.loadedLevelName + " :SelectLevel :" + PlayerPrefs.GetInt("SelectLevel") + "city_Level :" + PlayerPrefs.GetInt("city_Level2") + "Valie" + PlayerPrefs.GetInt("city_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1)));
            }
            if (PlayerSelection_Script.loadedLevelName == "Only_de_dust")
            {
                PlayerPrefs.SetInt("dust_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
            }
            if (PlayerSelection_Script.loadedLevelName == "Only_de_nuke")
            {
                PlayerPrefs.SetInt("nuke_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
            }
        }
    }
}
