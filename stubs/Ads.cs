// Stand-ins for the ad networks the game calls (its AdsManager, Unity Ads, StartApp, Heyzap and
// Tappx). No ad is shown: each call writes to the log which ad was asked for.
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void ShowStartApp()
    {
        Debug.Log("Ad asked for: StartApp interstitial");
    }

    public void ShowStartappSplash()
    {
        Debug.Log("Ad asked for: StartApp splash");
    }

    public void ShowUnityAdd()
    {
        Debug.Log("Ad asked for: Unity Ads video");
    }

    public void nativeadd()
    {
        Debug.Log("Ad asked for: large native ad");
    }

    public void ShownativeaddsmallTopLeft()
    {
        Debug.Log("Ad asked for: small native ad, top left");
    }
}

public class TappxManagerUnity
{
    public static readonly TappxManagerUnity instance = new TappxManagerUnity();

    public void loadInterstitial()
    {
        Debug.Log("Ad asked for: Tappx interstitial");
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd()
        {
            Debug.Log("Ad asked for: StartApp load");
        }

        /// <summary>Shows no exit ad, so the answer is false and the game handles the back key itself.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            Debug.Log("Ad asked for: StartApp exit ad from " + gameObjectName);
            return false;
        }
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static void Show()
        {
            Debug.Log("Ad asked for: Heyzap interstitial");
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // Not Unity API: a video is ready and is watched to the end unless a test's own call says otherwise;
        // a placement named in notLoaded is not ready, and showing it fails.
        public static bool ready = true;
        public static readonly System.Collections.Generic.HashSet<string> notLoaded = new System.Collections.Generic.HashSet<string>();
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady()
        {
            return ready;
        }

        public static bool IsReady(string placementId)
        {
            return ready && !notLoaded.Contains(placementId);
        }

        public static void Show()
        {
            Debug.Log("Ad asked for: Unity Ads video");
        }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult shown = IsReady(placementId) ? result : ShowResult.Failed;
            Debug.Log("Ad asked for: Unity Ads " + placementId + ", " + shown);
            options.resultCallback(shown);
        }
    }
}
