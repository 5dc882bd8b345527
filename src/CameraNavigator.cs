using UnityEngine;

/// <summary>
/// Sits on the Main Camera and receives GameController's "ShowNavigator" message every frame.
/// </summary>
public class CameraNavigator : MonoBehaviour
{
    public GameObject navigator;

    void ShowNavigator(bool show)
    {
        navigator.SetActive(show);
    }
}
