/*
 * Sets this object's starting animation when the scene starts. The Animator's bools are chosen
 * from the saved "SelectLevel" index.
 */
using UnityEngine;

public class AnimatorControllers : MonoBehaviour {

	public Animator anim;

	// Use this for initialization
	void Start () {

		anim = GetComponent<Animator>();

		if(PlayerPrefs.GetInt ("SelectLevel") == 0)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool ("IDleRun", true);
				
		}

		if(PlayerPrefs.GetInt ("SelectLevel") == 1)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool ("BombFixing", true);
				
		}

		if(PlayerPrefs.GetInt ("SelectLevel") == 3)
		{
			anim.SetBool("IDleWalk", false);
			anim.SetBool ("BombFixing", true);
				
		}

		if(PlayerPrefs.GetInt ("SelectLevel") >= 7 && PlayerPrefs.GetInt ("SelectLevel") < 10)
		{
			anim.SetBool("IDleWalk", false);
			anim.SetBool ("BombFixing", true);
				
		}

		// Index 10 is the only case that turns IDleWalk on. Indexes 2, 4, 5, 6 and any not listed
		// set no bool, so the Animator keeps its defaults.
		if (PlayerPrefs.GetInt ("SelectLevel") == 10) {

			anim.SetBool ("IDleWalk", true);
		}

		if(PlayerPrefs.GetInt ("SelectLevel") == 11)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool ("BombFixing", true);
				
		}
	
	}
	

}
