/*
 * Turns on the first 2, 3 or 5 bots when the scene starts, matching the saved Bots value. Other
 * values turn none on, and bots must hold that many entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class botControl : MonoBehaviour {
	public GameObject[] bots;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("Bots") == 2) {
			for (int i = 0; i < 2; i++) {
				bots [i].SetActive (true);
			}
		}

		else if (PlayerPrefs.GetInt ("Bots") == 3) {
			for (int i = 0; i < 3; i++) {
				bots [i].SetActive (true);
			}
		}

		else if (PlayerPrefs.GetInt ("Bots") == 5) {
			for (int i = 0; i < 5; i++) {
				bots [i].SetActive (true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
