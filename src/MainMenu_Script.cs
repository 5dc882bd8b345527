/*
 * Runs the main menu. Button names passed to BtnController switch between the menu, bot, bike and
 * attachment panels, open store pages or quit. WatchVideo offers a rewarded video and keeps the
 * amount in cashAdded until the ad's result callback adds it to "TotalCoins" and shows a
 * congratulation panel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class MainMenu_Script : MonoBehaviour
{
    public GameObject BIKESelection;
    public GameObject AttachmentSystem;

    public GameObject gos_Cong;
    public GameObject gos_VideoNotAvaiable;
    public GameObject BotSelection;
    // Where we store the amount of cash to give the player.

    int cashAdded;
    string zoneId = "rewardedVideo";
    void Start()
    {
        // Stops the device screen from dimming or sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        TappxManagerUnity.instance.loadInterstitial();
    }

    void Update()
    {
        // Reset every frame, so a time scale left over from a paused game returns to normal while
        // this menu is active.
        Time.timeScale = 1f;
    }
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "Play":
                BotSelection.SetActive(true);
                this.gameObject.SetActive(false);
                // Invoke finds the method by its name string, so renaming adrequest or ShowAdmob
                // without changing these strings silently stops the call.
                Invoke("adrequest", 0.5f);
                break;
            case "Rate":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
                break;
            case "Bot Selection Next":
                BIKESelection.SetActive(true);
                BotSelection.SetActive(false);
                break;
            case "Bot Selection Back":
                BotSelection.SetActive(false);
                this.gameObject.SetActive(true);
                break;
            case "More":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                break;
            case "Attachments":

                Invoke("ShowAdmob", 0.5f);
                break;
            case "Exit":
                Application.Quit();
                break;
        }
    }

    void adrequest()
    {
    }

    void ShowAdmob()
    {
        AttachmentSystem.SetActive(true);
        this.gameObject.SetActive(false);
        AdsManager.Instance.ShowStartappSplash();
    }
    public void WatchVideo(string bonusPoints)
    {
        // int.Parse throws on text that is not a whole number, so the button must pass digits such
        // as "50".
        cashAdded = int.Parse(bonusPoints);
        if (string.IsNullOrEmpty(zoneId))
        {
            zoneId = null;
        }
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        StartCoroutine(ShowAdWhenReady(options));
    }

    IEnumerator ShowAdWhenReady(ShowOptions options)
    {
        // When the rewarded zone is not ready, the offer fails at once: the notice is shown,
        // hidden again after 2 seconds, and no coins are given.
        if (Advertisement.IsReady(zoneId))
        {
            Advertisement.Show(zoneId, options);

        }
        else
        {
            CloseDialogue();
            gos_VideoNotAvaiable.SetActive(true);
            Invoke("VideoNotShow", 2f);
        }

        while (!Advertisement.IsReady())
        {
            yield return null;
        }
    }

    void VideoNotShow()
    {
        gos_VideoNotAvaiable.SetActive(false);
    }
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // Example: with cashAdded 50 and 100 saved coins, TotalCoins becomes 150.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + cashAdded);

                CloseDialogue();
                Congratulaion();
                break;
            case ShowResult.Skipped:

                Debug.LogWarning("Video was skipped.");

                break;
            // A failed ad still shows the congratulation panel but adds no coins; only Finished
            // pays.
            case ShowResult.Failed:
                Debug.LogWarning("Video failed to show.");
                CloseDialogue();
                Congratulaion();

                break;
        }
    }

    public void Congratulaion()
    {
        gos_Cong.SetActive(true);
    }

    public void CloseDialogue()
    {
        gos_Cong.SetActive(false);
    }

}
