/*
 * Keeps the hero's stats, equipment values, counters and status-panel widgets as public fields on
 * one shared component, reached through its static instance. StatReset copies the current numbers
 * into the panel's labels and bars, so the panel changes only when it is called.
 */
using UnityEngine;

/// <summary>
/// The hero's stats, equipment, saved flags and the map's status panel, shared by every screen.
/// </summary>
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Set by the first Awake only; a later GameManager leaves it pointing at the first one.
	/// </summary>
	public static GameManager instance;

	public int WeaponNum, ArmorNum, ringNum;
	public int weaponATK, weaponDEF, armorATK, armorDEF, ringATK, ringDEF;
	public int heroAtk, heroDfn, buffAtk, buffDef, GUserAtk, GUserDef, totalAtk, totalDef;
	public int heroLv, heroHp, FullHp, heroExp, FullExp;
	public int gold, normalKey, rareKey, uniqeKey, statPoint, GtempCoin;
	public int FloorNum, herowalkNum, speedx, tutorialNum, finalBookNum, GUserRank;
	public int GPowerBoolNum, GHealBoolNum, GRareBoolNum, GHeroLifeNum, GSaveProtect;
	public int[] inGameMonLife;

	public GameObject[] rightW, rightA, rightR;
	public GameObject[] NormalUI, BattleUI;
	public GameObject GameOverBtn;

	public UILabel heroLvLabel, heroHpLabel, heroExpLabel, heroAtkLabel, heroDfnLabel, goldLabel;
	public UILabel heroNormalKeyLabel, heroRareKeyLabel, heroUniqeKeyLabel, statPointLabel, floorNumLabel, rCoinLabel;
	public UISprite heroHpBar, heroExpBar;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}

	/// <summary>
	/// Writes the status panel from the current values, so it shows what a battle changed.
	/// </summary>
	public void StatReset () {
		heroLvLabel.text = string.Empty + heroLv;
		// With heroHp 97 and FullHp 100, this gives "97 / 100".
		heroHpLabel.text = string.Empty + heroHp + " / " + FullHp;
		heroExpLabel.text = string.Empty + heroExp + " / " + FullExp;
		heroAtkLabel.text = string.Empty + totalAtk;
		heroDfnLabel.text = string.Empty + totalDef;
		goldLabel.text = string.Empty + gold;
		heroNormalKeyLabel.text = string.Empty + normalKey;
		heroRareKeyLabel.text = string.Empty + rareKey;
		heroUniqeKeyLabel.text = string.Empty + uniqeKey;
		statPointLabel.text = string.Empty + statPoint;
		floorNumLabel.text = string.Empty + FloorNum;
		rCoinLabel.text = string.Empty + GtempCoin;
		// Multiplying by 1.0f makes the division float: 97 / 100 gives 0.97, where int division
		// would give 0. A FullHp of 0 gives infinity or NaN instead of throwing.
		heroHpBar.fillAmount = 1.0f * heroHp / FullHp;
		heroExpBar.fillAmount = 1.0f * heroExp / FullExp;
	}
}
