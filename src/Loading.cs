/*
 * After a one-second wait, starts a coroutine that polls each frame until an ad is ready and shows
 * it, then begins loading asynchronously the scene named in
 * PlayerSelection_Script.loadedLevelName.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class Loading : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        StartCoroutine(ShowAdWhenReady());

        Debug.Log(PlayerSelection_Script.loadedLevelName);
        Application.LoadLevelAsync(PlayerSelection_Script.loadedLevelName);
    }


    IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
        {
            yield return null;
        }

        Advertisement.Show();
        AdsManager.Instance.ShowStartApp();
    }
}
