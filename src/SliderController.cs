using UnityEngine;

/// <summary>
/// Sits on the main menu panel. When the player comes back through "DogSelection", the menu opens
/// on the selection screen instead of the main menu.
/// </summary>
public class SliderController : MonoBehaviour
{
    public static bool dogSelection;

    public GameObject BIKESelection;

    void Start()
    {
        if (dogSelection)
        {
            BIKESelection.SetActive(true);
            this.gameObject.SetActive(false);
        }
    }
}
