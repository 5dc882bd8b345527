using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using Xunit;

// The engine stand-in and the scripts' statics are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene of the example's host part from a fresh start, as a new install would.</summary>
static class Play
{
    static Play()
    {
        Scenes.Register();
    }

    public static void Scene(string name, int level = 0, int bots = 0)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("SelectLevel", level);
        PlayerPrefs.SetInt("Bots", bots);
        Time.timeScale = 1;
        PlayerSelection_Script.loadedLevelName = name;
        SliderController.dogSelection = false;
        WeaponCaches.IsHealth = WeaponCaches.IsWeapon = false;
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
        EventSystem.current.currentSelectedGameObject = null;
        EngineHost.openedURL = null;
        EngineHost.quitAsked = false;
        EngineHost.Load(name);
        EngineHost.Step(0.1f);
    }

    public static T Find<T>() where T : Component
    {
        return EngineHost.Find<T>();
    }
}
