using UnityEngine;

/// <summary>
/// The map selection screen. Each map button passes its scene name, which Loading loads and
/// LevelSelection_Script reads to show that map's levels.
/// </summary>
public class PlayerSelection_Script : MonoBehaviour
{
    public static string loadedLevelName;

    public GameObject LevelSelection;

    public void BtnController(string btnName)
    {
        loadedLevelName = btnName;
        LevelSelection.SetActive(true);
        this.gameObject.SetActive(false);
    }
}
