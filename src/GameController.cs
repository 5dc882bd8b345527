/*
 * Runs the level's timer and its win and loss checks. OnEnable starts an 8-minute countdown, finds
 * the camera and player, and counts Flesh-tagged enemies into static fields that GuiController
 * displays. While no GuiController flag stops play, Update ticks the timer down. It then schedules
 * game over or mission complete through delayed calls, which set GuiController's flags and request
 * one ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameController : MonoBehaviour
{
    GameObject MainCam;

    GameObject Player;
    
    public static int TotalEnemies;
    
    public static float timeCount;
    
    bool isMissionCompleted;

    public bool IsAdShown;
    // Use this for initialization
    void OnEnable()
    {
        timeCount = 480f;//This is the counter for allowing player to finish mission
        MainCam = GameObject.Find("Main Camera");
        Player = GameObject.Find("FPS Player");
        print("weltarex :"+Player);
        TotalEnemies = GameObject.FindGameObjectsWithTag("Flesh").Length;//This is the count of all enemies in a Level
        IsAdShown = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (!GuiController.gameOver && !GuiController.missionComplete && !GuiController.pause)
        {
            if (timeCount >= 0)
            {
                timeCount -= Time.deltaTime;
            }
            else
            {
                // When time runs out the player's hit points are zeroed, so the hit-point check
                // below ends the game.
                timeCount = 0f;
                Player.GetComponent<FPSPlayer>().hitPoints = 0;
            }

            // Invoke is scheduled again on every frame the condition holds. ShowGameOver cancels
            // the pending copies, and the flag it sets stops further scheduling.
            if (Player.GetComponent<FPSPlayer>().hitPoints <= 2)
            {
                Invoke("ShowGameOver", 2f);
            }
            if (GameObject.FindGameObjectsWithTag("Flesh").Length == 0)
            {
                Invoke("ShowMissionComplete", 2f);
            }
            MainCam.SendMessage("ShowNavigator", true);


        }
        else
        {

            MainCam.SendMessage("ShowNavigator", false);
        }
    }

    void ShowGameOver()
    {
        GuiController.gameOver = true;
        CancelInvoke("ShowGameOver");
        // IsAdShown is shared by both outcomes, so only one ad is requested per enable.
        if (!IsAdShown)
        {
            IsAdShown = true;
            Invoke("go_admob_call", 0.5f);
            AdsManager.Instance.ShowStartappSplash();
        }

    }

    void ShowMissionComplete()
    {
        
        GuiController.missionComplete = true;
        CancelInvoke("ShowMissionComplete");
        if (!IsAdShown)
        {
            IsAdShown = true;
            Invoke("go_unity_call", 0.5f);
            AdsManager.Instance.ShowStartappSplash();

        }
    }

    void go_admob_call()
    {
    }

    void go_unity_call()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
