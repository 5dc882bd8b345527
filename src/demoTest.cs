using UnityEngine;

/// <summary>
/// Test screen with buttons that trigger the native ad formats.
/// </summary>
public class demoTest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void NativeLarge()
    {
        // This relies on an AdsManager singleton instance existing in the scene.
        AdsManager.Instance.nativeadd();
    }

    public void NativeSmall()
    {
        AdsManager.Instance.ShownativeaddsmallTopLeft();
    }
}
