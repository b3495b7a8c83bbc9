/*
 * Each frame, reads saved equip flags from PlayerPrefs and marks the matching WeaponBehavior in
 * Weapons as owned. A value of 1 sets haveWeapon to true, and any other value leaves it as it is,
 * so ownership is never cleared here.
 */
using UnityEngine;

public class GunsPurchasing : MonoBehaviour {
	
	/// <summary>
	/// Needs at least six entries, since indices 0 to 5 are read every frame.
	/// </summary>
	public GameObject[] Weapons;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(PlayerPrefs.GetInt("equippedMP5") == 1)
		{ 
			Weapons[0].GetComponent<WeaponBehavior>().haveWeapon = true;
		}
		
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{ 
			Weapons[3].GetComponent<WeaponBehavior>().haveWeapon = true;
		}
		
		if(PlayerPrefs.GetInt("equippedAK47") == 1)
		{ 
			Weapons[1].GetComponent<WeaponBehavior>().haveWeapon = true;
		}
		
		if(PlayerPrefs.GetInt("equippedSnipperGun") == 1)
		{ 
			Weapons[5].GetComponent<WeaponBehavior>().haveWeapon = true;
		}
		
		
		if(PlayerPrefs.GetInt("equippedKatanaSword") == 1)
		{ 
			Weapons[4].GetComponent<WeaponBehavior>().haveWeapon = true;
		}
		
		if(PlayerPrefs.GetInt("equippedShotGun") == 1)
		{ 
			Weapons[2].GetComponent<WeaponBehavior>().haveWeapon = true;
		}
		
		
	}
	
		
}
