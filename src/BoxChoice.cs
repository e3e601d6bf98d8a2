/*
 * Equips one item chosen from a box. EquipBoxItem reads ChangeBoxNum and hides the first ten
 * entries of the rightW, rightA and rightR arrays. It then writes one slot's attack and defence
 * into GameManager, records the item number in GameManager and PlayerPrefs, and hides one
 * ItemLifeManager item. Weapon, armor and ring each have their own pair of stat fields, so a
 * choice changes only its own slot. BattleOver later adds these slot values to the hero's base
 * stats to get total attack and defence.
 */
using UnityEngine;

public class BoxChoice : MonoBehaviour {

	/// <summary>
	/// Awake keeps the first BoxChoice as instance; a later one leaves it in place.
	/// </summary>
	public static BoxChoice instance;

	/// <summary>
	/// Selects the item, from 0 to 21. Any other value only hides the array entries and changes no
	/// stat or saved number.
	/// </summary>
	public int ChangeBoxNum;
	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}
	/// <summary>
	/// The slot is overwritten without looking at the item it held, so the old item's stats are
	/// simply replaced.
	/// </summary>
	public void EquipBoxItem () {

		// Each loop touches indices 0 to 9, so each array needs at least ten entries.
		for (int i = 0; i < 10; i++) {
			GameManager.instance.rightW [i].SetActive (false);
		}
		for (int i = 0; i < 10; i++) {
			GameManager.instance.rightA [i].SetActive (false);
		}
		for (int i = 0; i < 10; i++) {
			GameManager.instance.rightR [i].SetActive (false);
		}

		// Each case writes both stats of its slot, 0 where the item gives none, so nothing stays
		// from the item it replaces. Only the item number goes to PlayerPrefs; the stat values
		// stay in memory.
		if (ChangeBoxNum == 0) {
			GameManager.instance.weaponATK = 1;
			GameManager.instance.weaponDEF = 0;
			GameManager.instance.WeaponNum = 1;
			PlayerPrefs.SetInt ("WeaponNum", 1);
			ItemLifeManager.instance.items[6].SetActive(false);
		} else if (ChangeBoxNum == 1) {
			GameManager.instance.armorDEF = 1;
			GameManager.instance.armorATK = 0;
			GameManager.instance.ArmorNum = 1;
			PlayerPrefs.SetInt ("ArmorNum", 1);
			ItemLifeManager.instance.items[7].SetActive(false);
		} else if (ChangeBoxNum == 2) {
			// This ring gives 1 attack and 1 defence.
			GameManager.instance.ringATK = 1;
			GameManager.instance.ringNum = 1;
			GameManager.instance.ringDEF = 1;
			PlayerPrefs.SetInt ("ringNum", 1);
			ItemLifeManager.instance.items[26].SetActive(false);
		} else if (ChangeBoxNum == 3) {
			GameManager.instance.ringATK = 5;
			GameManager.instance.ringDEF = 0;
			GameManager.instance.ringNum = 2;
			PlayerPrefs.SetInt ("ringNum", 2);
			ItemLifeManager.instance.items[27].SetActive(false);
		} else if (ChangeBoxNum == 4) {
			GameManager.instance.ringDEF = 5;
			GameManager.instance.ringATK = 0;
			GameManager.instance.ringNum = 3;
			PlayerPrefs.SetInt ("ringNum", 3);
			ItemLifeManager.instance.items[28].SetActive(false);
		} else if (ChangeBoxNum == 5) {
			GameManager.instance.weaponATK = 5;
			GameManager.instance.weaponDEF = 0;
			GameManager.instance.WeaponNum = 3;
			PlayerPrefs.SetInt ("WeaponNum", 3);
			ItemLifeManager.instance.items[29].SetActive(false);
		} else if (ChangeBoxNum == 6) {
			// Item numbers do not follow box order: case 6 stores ArmorNum 4, case 12 stores 6 and
			// case 10 stores 7.
			GameManager.instance.armorDEF = 10;
			GameManager.instance.armorATK = 0;
			GameManager.instance.ArmorNum = 4;
			PlayerPrefs.SetInt ("ArmorNum", 4);
			ItemLifeManager.instance.items[30].SetActive(false);
		} else if (ChangeBoxNum == 7) {
			GameManager.instance.weaponATK = 10;
			GameManager.instance.weaponDEF = 0;
			GameManager.instance.WeaponNum = 4;
			PlayerPrefs.SetInt ("WeaponNum", 4);
			ItemLifeManager.instance.items[22].SetActive(false);
		} else if (ChangeBoxNum == 8) {
			GameManager.instance.ringATK = 10;
			GameManager.instance.ringDEF = 0;
			GameManager.instance.ringNum = 4;
			PlayerPrefs.SetInt ("ringNum", 4);
			ItemLifeManager.instance.items[16].SetActive(false);
		} else if (ChangeBoxNum == 9) {
			GameManager.instance.weaponATK = 35;
			GameManager.instance.weaponDEF = 0;
			GameManager.instance.WeaponNum = 5;
			PlayerPrefs.SetInt ("WeaponNum", 5);
			ItemLifeManager.instance.items[36].SetActive(false);
		} else if (ChangeBoxNum == 10) {
			GameManager.instance.armorDEF = 50;
			GameManager.instance.armorATK = 0;
			GameManager.instance.ArmorNum = 7;
			PlayerPrefs.SetInt ("ArmorNum", 7);
			ItemLifeManager.instance.items[37].SetActive(false);
		} else if (ChangeBoxNum == 11) {
			GameManager.instance.ringDEF = 10;
			GameManager.instance.ringATK = 0;
			GameManager.instance.ringNum = 5;
			PlayerPrefs.SetInt ("ringNum", 5);
			ItemLifeManager.instance.items[38].SetActive(false);
		} else if (ChangeBoxNum == 12) {
			GameManager.instance.armorDEF = 35;
			GameManager.instance.armorATK = 0;
			GameManager.instance.ArmorNum = 6;
			PlayerPrefs.SetInt ("ArmorNum", 6);
			ItemLifeManager.instance.items[23].SetActive(false);
		} else if (ChangeBoxNum == 13) {
			// This weapon also adds 10 defence, as does the one in case 19.
			GameManager.instance.weaponATK = 50;
			GameManager.instance.weaponDEF = 10;
			GameManager.instance.WeaponNum = 6;
			PlayerPrefs.SetInt ("WeaponNum", 6);
			ItemLifeManager.instance.items[22].SetActive(false);
		} else if (ChangeBoxNum == 14) {
			GameManager.instance.ringATK = 10;
			GameManager.instance.ringDEF = 10;
			GameManager.instance.ringNum = 6;
			PlayerPrefs.SetInt ("ringNum", 6);
			ItemLifeManager.instance.items[15].SetActive(false);
		} else if (ChangeBoxNum == 15) {
			// Negative armor attack lowers total attack: heroAtk 30 + weaponATK 70 + armorATK -20
			// + ringATK 0 gives 80.
			GameManager.instance.armorATK = -20;
			GameManager.instance.armorDEF = 150;
			GameManager.instance.ArmorNum = 8;
			PlayerPrefs.SetInt ("ArmorNum", 8);
			ItemLifeManager.instance.items[16].SetActive(false);
		} else if (ChangeBoxNum == 16) {
			GameManager.instance.weaponATK = 70;
			GameManager.instance.weaponDEF = 0;
			GameManager.instance.WeaponNum = 7;
			PlayerPrefs.SetInt ("WeaponNum", 7);
			ItemLifeManager.instance.items[17].SetActive(false);
		} else if (ChangeBoxNum == 17) {
			GameManager.instance.ringATK = 30;
			GameManager.instance.ringDEF = 0;
			GameManager.instance.ringNum = 7;
			PlayerPrefs.SetInt ("ringNum", 7);
			ItemLifeManager.instance.items[18].SetActive(false);
		} else if (ChangeBoxNum == 18) {
			GameManager.instance.weaponATK = 120;
			GameManager.instance.weaponDEF = 0;
			GameManager.instance.WeaponNum = 8;
			PlayerPrefs.SetInt ("WeaponNum", 8);
			ItemLifeManager.instance.items[15].SetActive(false);
		} else if (ChangeBoxNum == 19) {
			GameManager.instance.weaponATK = 150;
			GameManager.instance.weaponDEF = 10;
			GameManager.instance.WeaponNum = 9;
			PlayerPrefs.SetInt ("WeaponNum", 9);
			ItemLifeManager.instance.items[16].SetActive(false);
		} else if (ChangeBoxNum == 20) {
			GameManager.instance.armorDEF = 120;
			GameManager.instance.armorATK = 0;
			GameManager.instance.ArmorNum = 9;
			PlayerPrefs.SetInt ("ArmorNum", 9);
			ItemLifeManager.instance.items[17].SetActive(false);
		} else if (ChangeBoxNum == 21) {
			GameManager.instance.ringATK = 50;
			GameManager.instance.ringDEF = 0;
			GameManager.instance.ringNum = 9;
			PlayerPrefs.SetInt ("ringNum", 9);
			ItemLifeManager.instance.items[18].SetActive(false);
		}
	}
} 
