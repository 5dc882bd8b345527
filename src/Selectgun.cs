/*
 * Marks weapons as owned when the game starts, based on purchase flags saved in PlayerPrefs. Each
 * flag is an int stored under a key built from a weapon number, and only a stored value of 1 sets
 * that weapon's haveWeapon to true. A missing key reads as 0, so the weapon keeps whatever
 * haveWeapon value it already had. haveWeapon is only ever set to true here, never cleared.
 */
using UnityEngine;
using  UnityEngine.UI;

public class SelectGun : MonoBehaviour {

    
	/// <summary>
	/// The WeaponBehavior references are assigned in the inspector, and Start dereferences each one
	/// whose flag is 1, so each of those needs an assignment.
	/// </summary>
	public WeaponBehavior mp5behavious;
	public WeaponBehavior mp5behavious2;
	public WeaponBehavior mp5behavious3;
	public WeaponBehavior m4behavious;
	public WeaponBehavior m4behavious2;
	public WeaponBehavior m4behavious3;
	public WeaponBehavior ak47behavious;
	public WeaponBehavior ak47behavious2;
	public WeaponBehavior ak47behavious3;
	public WeaponBehavior shotgunbehavious;
	public WeaponBehavior shotgunbehavious2;
	public WeaponBehavior shotgunbehavious3;
	public WeaponBehavior sniperbehavious;
	public WeaponBehavior sniperbehavious2;
	public WeaponBehavior sniperbehavious3;
	
   
	// Use this for initialization
	void Start () {
		// The int is concatenated into the key, so weapon 1 reads "isWeapon1Purchased". Numbers do
		// not follow the field order: 1 is the first AK-47 and 2 is the first MP5.
		if (PlayerPrefs.GetInt ("isWeapon" + 1 + "Purchased") == 1) {
			ak47behavious.haveWeapon = true;
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 2 + "Purchased") == 1) {
			mp5behavious.haveWeapon = true;
			
		}

		if (PlayerPrefs.GetInt ("isWeapon" + 3 + "Purchased") == 1) {
			m4behavious.haveWeapon = true;
			
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 4 + "Purchased") == 1) {
			shotgunbehavious.haveWeapon = true;
			
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 5 + "Purchased") == 1) {
			sniperbehavious.haveWeapon = true;
			
		}

		// Keys 7 through 16 cover the second and third variant of each weapon, two numbers per
		// weapon.
		if (PlayerPrefs.GetInt ("isWeapon" + 7 + "Purchased") == 1) {
			ak47behavious2.haveWeapon = true;
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 8 + "Purchased") == 1) {
			ak47behavious3.haveWeapon = true;
			
		}

		if (PlayerPrefs.GetInt ("isWeapon" + 9 + "Purchased") == 1) {
			mp5behavious2.haveWeapon = true;
			
		}

		
		if (PlayerPrefs.GetInt ("isWeapon" + 10 + "Purchased") == 1) {
			mp5behavious3.haveWeapon = true;
			
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 11 + "Purchased") == 1) {
			m4behavious2.haveWeapon = true;
			
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 12 + "Purchased") == 1) {
			m4behavious3.haveWeapon = true;
			
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 13 + "Purchased") == 1) {
			shotgunbehavious2.haveWeapon = true;
			
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 14 + "Purchased") == 1) {
			shotgunbehavious3.haveWeapon = true;
			
		}

		if (PlayerPrefs.GetInt ("isWeapon" + 15 + "Purchased") == 1) {
			sniperbehavious2.haveWeapon = true;
			
		}
		
		if (PlayerPrefs.GetInt ("isWeapon" + 16 + "Purchased") == 1) {
			sniperbehavious3.haveWeapon = true;
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	

	}
}
