/*
 * Loads a StartApp ad at startup, and when Escape is released, quits the app unless the StartApp
 * wrapper handles the back press.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
    {
		StartApp.StartAppWrapper.loadAd();
	}
	

	void Update ()
    {
		if (Input.GetKeyUp(KeyCode.Escape))
        {
			if( !StartApp.StartAppWrapper.onBackPressed(gameObject.name) )
            {
				exit();
			}
		}
	}
	
	void exit()
    {
		Application.Quit();
	}
}
