// Stand-in for the first-person character package the game builds on: the player's hit points and
// the weapons' ownership flag, the members the game's scripts use.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100f;
}

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}
