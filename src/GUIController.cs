/*
 * Drives the in-game UI from static flags shared with GameController: pause, gameOver and
 * missionComplete. Each frame, Update refreshes the bonus, score, clock and enemy texts, and
 * GameManager then shows the panel that matches the flags. Buttons call BtnController with a name.
 * Its effect depends on which panel is active: it sets Time.timeScale and the flags, leaves or
 * reloads the level, and requests ads. Start resets the flags because static fields keep their
 * values when a scene reloads.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuiController : MonoBehaviour {

    public static bool gameOver, missionComplete;
    public static string strGameOverReason;
    public string[] message;
    
    public GameObject loadingPanel;
    
    
    public GameObject GamePlayPanel,PausePanel, GameOverPanel, MissionCompletePanel;
    public GameObject settingPannel;
        
    public Text missionBonusText, timeBonusText, totalScoreText, timeText, enemiesText;
    
    /// <summary>
    /// GameManager runs every frame, so this guard makes sure the delayed mission-complete dialog
    /// is scheduled only once.
    /// </summary>
    bool isMissionCompleteApear;
    int remain;
    public static bool pause = false;
    public void Setting()
    {
        GamePlayPanel.SetActive(false);
        settingPannel.SetActive(true);
        // With timeScale at 0, Time.deltaTime is 0, so GameController's countdown stops even
        // though pause is not set here.
        Time.timeScale = 0;
    }
    public void settingsResume()
    {
        GamePlayPanel.SetActive(true);
        settingPannel.SetActive(false);
        Time.timeScale = 1;
    }

	void Start () {
        Time.timeScale = 1;
        pause = false;
        gameOver = false;
        missionComplete = false;
        isMissionCompleteApear = false;
        PlayerPrefs.SetInt("missionComplete", 0);
	}
    void OnEnable()
    { 
    }

    void GameManager()
    {
        // Pause is checked first, so while paused neither the game-over nor the mission-complete
        // panel is shown.
        if (pause)
        {
            
            PausePanel.SetActive(true);
        }
        else if (gameOver)
        {
             PausePanel.SetActive(false);
             GamePlayPanel.SetActive(false);
            GameOverPanel.SetActive(true);
        }
        else if (missionComplete)
        {
            PausePanel.SetActive(false);
            GamePlayPanel.SetActive(false);
            if (!isMissionCompleteApear)
            {
                isMissionCompleteApear = true;
                Invoke("MissionCompleteDialogueApear", 1f);
            }
        }
    }
    void MissionCompleteDialogueApear()
    {
        MissionCompletePanel.SetActive(true);
    
    }

	void Update () {

        // Only timeBonusText is checked; the other text fields are used without their own null
        // check.
        if (timeBonusText)
        {
            timeBonusText.text = MissionComplete.timeBonus + "$";
            missionBonusText.text = MissionComplete.missionCompleteBonus + "$";
            totalScoreText.text = PlayerPrefs.GetInt("TotalCoins") + "$";

            //---(Time)care of  clock--//
            string clock = null;
            // The cast applies before the division. For example, timeCount 125.7 becomes 125,
            // giving minutes 2 and seconds 5, shown as "02:05".
            int seconds = (int)GameController.timeCount % 60;
            int minutes = (int)GameController.timeCount / 60;
            if (seconds < 10)
            {
                clock = "0" + minutes + ":0" + seconds;
            }
            else
            {
                clock = "0" + minutes + ":" + seconds;
            }
            timeText.text = clock;
            // Below 10 seconds the clock turns red, and it stays red until the scene reloads.
            if(GameController.timeCount<10)
            {
                timeText.color = Color.red;
            }



            // This counts enemies removed, not enemies left. With 12 in total and 9 Flesh-tagged
            // objects still present, the text reads "12/3".
            remain = GameController.TotalEnemies - GameObject.FindGameObjectsWithTag("Flesh").Length;
            enemiesText.text = GameController.TotalEnemies + "/" + remain;


        }
        GameManager();


    }

    /// <summary>
    /// GameObject.Find only returns active objects, so each block below runs only while its panel
    /// is shown. The same name, such as "Menu" or "Restart", acts differently per panel.
    /// </summary>
    public void BtnController(string btnName)
    {
        if (btnName == "Pause")
        {
            GamePlayPanel.SetActive(false);
            
            PausePanel.SetActive(true);
            // Setting pause makes GameController skip its countdown and its win and loss checks
            // until Resume clears it.
            pause = true;

            Heyzap.HZInterstitialAd.Show();
            //---pauses Time-----///
			Time.timeScale = 0;

             AdsManager.Instance.ShowStartApp();
            }


        if(GameObject.Find("PausePanel"))
        {
        if (btnName == "Resume")
        {
            pause = false;
            GamePlayPanel.SetActive(true);
            
            PausePanel.SetActive(false);
            AdsManager.Instance.ShowStartApp();
                Time.timeScale = 1;
        }
        if (btnName == "Restart")
        {
        	Time.timeScale = 1;
            // timeScale is global and keeps its value across a scene load, so it is reset before
            // the current level reloads.
            Application.LoadLevel(Application.loadedLevel);
            AdsManager.Instance.ShowStartApp();
        }
        if (btnName == "Menu")
        {
        	Time.timeScale = 1;
            SliderController.dogSelection = false;
            // Leaves the level by naming "Menu" for PlayerSelection_Script and showing the loading
            // panel.
            PlayerSelection_Script.loadedLevelName = "Menu";
            loadingPanel.SetActive(true);
            AdsManager.Instance.ShowStartappSplash();
        }
        }


        if (GameObject.Find("GameOverPanel"))
        {


        
        if (btnName == "Restart")
        {
            Time.timeScale = 1;
            Application.LoadLevel(Application.loadedLevel);
            AdsManager.Instance.ShowStartApp();
        }

        if (btnName == "Menu")
        {
            //--Show Video Ad--////
            SliderController.dogSelection = false;
            PlayerSelection_Script.loadedLevelName = "Menu";
            loadingPanel.SetActive(true);
            AdsManager.Instance.ShowUnityAdd();
        }

        if (btnName == "DogSelection")
        {
            SliderController.dogSelection = true;
            //--Dog Selection Scene--//
            PlayerSelection_Script.loadedLevelName = "Menu";
            loadingPanel.SetActive(true);
            AdsManager.Instance.ShowStartApp();
        }
        }
        if (GameObject.Find("MissionCompletePanel"))
        {

        
        if (btnName == "Next")
        {
            Time.timeScale = 1;
            loadingPanel.SetActive(true);
            AdsManager.Instance.ShowStartApp();
        }
        if (btnName == "Menu")
        {
            //--Show Video Ad--/
            SliderController.dogSelection = false;
            PlayerSelection_Script.loadedLevelName = "Menu";
            loadingPanel.SetActive(true);
            AdsManager.Instance.ShowUnityAdd();
        }
        if (btnName == "DogSelection")
        {
            SliderController.dogSelection = true;
            //--Dog Selection Scene--//
            PlayerSelection_Script.loadedLevelName = "Menu";
            loadingPanel.SetActive(true);
            AdsManager.Instance.ShowStartApp();

        }

        }
    }
}
