using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using Xunit;

// The engine stand-in and the scripts' statics are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the example's scenes from a fresh install and drives them as a player would.</summary>
static class Play
{
    static Play()
    {
        Scenes.Register();
    }

    /// <summary>A fresh install: no saved prefs, the statics as at launch.</summary>
    public static void Fresh()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        PlayerSelection_Script.loadedLevelName = null;
        SliderController.dogSelection = false;
        WeaponCaches.IsHealth = WeaponCaches.IsWeapon = false;
        Advertisement.ready = true;
        Advertisement.notLoaded.Clear();
        Advertisement.result = ShowResult.Finished;
        EventSystem.current.currentSelectedGameObject = null;
        EngineHost.openedURL = null;
        EngineHost.quitAsked = false;
    }

    /// <summary>Loads the scene as Loading would, and plays its first frame.</summary>
    public static void Load(string scene)
    {
        PlayerSelection_Script.loadedLevelName = scene;
        EngineHost.Load(scene);
        EngineHost.Step(0.1f);
    }

    public static void Menu()
    {
        Fresh();
        Load("Menu");
    }

    public static GuiController Map(string map = "Only_de_aztec", int level = 0)
    {
        Fresh();
        PlayerPrefs.SetInt("SelectLevel", level);
        Load(map);
        return EngineHost.Find<GuiController>();
    }

    /// <summary>Clicks the named button: the EventSystem selects it, then its handler runs.</summary>
    public static void Click(string button, System.Action handler)
    {
        EventSystem.current.currentSelectedGameObject = GameObject.Find(button);
        handler();
    }

    public static void KillAll()
    {
        foreach (var enemy in GameObject.FindGameObjectsWithTag("Flesh"))
        {
            GameObject.Destroy(enemy);
        }
    }
}
