using UnityEngine;

public class EnemySpawner : MonoBehaviour {

	public GameObject enemyPref;
	public GameObject[]enemies;
	public AudioClip go_Clip;
	AudioSource audio;
	
	public int minimumEnemies=8;

	void Awake () {
	     for(int i =0;i<enemies.Length;i++)
		 {
			// Spawns minimumEnemies plus the "SelectLevel" index, capped by the spawn points: with
			// the default 8, index 3 (level 4) spawns 11.
			if(i<minimumEnemies+PlayerPrefs.GetInt("SelectLevel"))
			{ 
			Instantiate(enemyPref,enemies[i].transform.position,Quaternion.identity);
			}
		 }
         audio = GetComponent<AudioSource>();
	}
	
	 void OnEnable()
    {
        // Awake runs before OnEnable, so audio is assigned before this delayed clip plays.
        Invoke("Go_Go_Go", 1);
    }
    
    void Go_Go_Go()
    {
        audio.PlayOneShot(go_Clip);
    }

}
