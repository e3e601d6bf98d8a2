/*
 * Ends a battle, won or lost, and runs the per-frame battle checks. BattleOver returns the game to
 * its walking state: it clears battle flags and per-battle bonuses, rebuilds total attack and
 * defence from hero and equipment, restores music, panels, time scale and pitch, and rewrites
 * every status label and bar. Gameover shows a defeat screen in the chosen language and starts
 * Count, a 12-second countdown that either flags the save for reset or returns to the title with
 * part of the HP. SkillBlock maps skill gauge and hero level onto two rows of six blocking
 * overlays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public partial class BattleManager : MonoBehaviour {

	public void BattleOver() {
		GameManager.instance.herowalkNum = 1;
		battleOverNum = 1;
		// This boss check and the one further down are exclusive: with LastBossNum 1 the event
		// dialog opens and the boss track plays; otherwise the non-battle track is played below.
		if (EventFloorManager.instance.LastBossNum == 1) {
			EventFloorManager.instance.eventDiaBlock.SetActive(true);
			EventFloorManager.instance.eventDialog.SetActive(true);
			SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.BossBgm;
			SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
		}
		// Zero stops Update from running the battle checks. The RSP, CCC and FNS flags below go
		// back to RSP on and the others off, the same values Gameover writes.
		battleTimeControl = 0; //== 1 battle
		Rsp.SetActive (false);
		BattleR.SetActive (false);
		Chamx3[0].SetActive (false);
		Chamx3[1].SetActive (false);

		RSPOn = 1;
		CCCOn = 0;
		FNSOn = 0;
		FNSOn2 = 0;

		// Shows the first speed button and hides the second, in line with the time scale of 1 set
		// below.
		speed2x [0].SetActive (true);
		speed2x [1].SetActive (false);


		battleBlack.SetActive (false);

		// Per-battle bonuses and counters go to zero, so the totals below come from base stats and
		// equipment alone.
		heroATKInB = 0;
		heroDEFInB = 0;

		EnemyATKInB = 0;
		EnemyDEFInB = 0;
		H_defCountNum = 0;
		H_atkCountNum = 0;
		E_defCountNum = 0;
		E_atkCountNum = 0;
		// Each total is the base stat plus the three equipment slots that BoxChoice writes. A slot
		// can be negative: heroAtk 20 + weaponATK 10 + armorATK -20 + ringATK 5 gives 15.
		GameManager.instance.totalAtk = GameManager.instance.heroAtk + GameManager.instance.weaponATK + GameManager.instance.armorATK + GameManager.instance.ringATK;
		GameManager.instance.totalDef = GameManager.instance.heroDfn + GameManager.instance.weaponDEF + GameManager.instance.armorDEF + GameManager.instance.ringDEF;
		if (EventFloorManager.instance.LastBossNum != 1) {
			SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.nonBattleBg;
			SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
		}
		GameManager.instance.NormalUI [0].SetActive (true);
		GameManager.instance.NormalUI [1].SetActive (true);
		GameManager.instance.BattleUI [0].SetActive (false);
		GameManager.instance.BattleUI [1].SetActive (false);
		// Time scale and music pitch both return to 1, whatever values the battle left.
		Time.timeScale = 1;
		SoundManager.instance.myAudio.pitch = 1f;
		// string.Empty + value turns each number into label text. HP and EXP show as current /
		// full, e.g. "30 / 120".
		GameManager.instance.heroLvLabel.text = string.Empty + GameManager.instance.heroLv;
		GameManager.instance.heroHpLabel.text = string.Empty + GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		GameManager.instance.heroExpLabel.text = string.Empty + GameManager.instance.heroExp + " / " + GameManager.instance.FullExp;
		GameManager.instance.heroAtkLabel.text = string.Empty + GameManager.instance.totalAtk;
		GameManager.instance.heroDfnLabel.text = string.Empty + GameManager.instance.totalDef;
		GameManager.instance.goldLabel.text = string.Empty + GameManager.instance.gold;
		GameManager.instance.heroNormalKeyLabel.text = string.Empty + GameManager.instance.normalKey;
		GameManager.instance.heroRareKeyLabel.text = string.Empty + GameManager.instance.rareKey;
		GameManager.instance.heroUniqeKeyLabel.text = string.Empty + GameManager.instance.uniqeKey;
		GameManager.instance.statPointLabel.text = string.Empty + GameManager.instance.statPoint;
		GameManager.instance.floorNumLabel.text = string.Empty + GameManager.instance.FloorNum;

		// The 1.0f factor makes the division floating point, so 30 HP of 120 fills the bar to
		// 0.25.
		GameManager.instance.heroHpBar.fillAmount = 1.0f * GameManager.instance.heroHp / GameManager.instance.FullHp;
		GameManager.instance.heroExpBar.fillAmount = 1.0f * GameManager.instance.heroExp / GameManager.instance.FullExp;

		for (int i = 0; i < EnemyNumB.Length; i++) {
			EnemyNumB [i].SetActive (false);
		}
		GameManager.instance.StatReset ();
	}

	public void FadeFalse() {
		BattleFade.SetActive (false);
	}

	/// <summary>
	/// The game-over button is shown only when GHeroLifeNum is below 1, and hidden otherwise.
	/// </summary>
	public void Gameover() {
		if (GameManager.instance.GHeroLifeNum < 1)
			GameManager.instance.GameOverBtn.SetActive (true);
		else
			GameManager.instance.GameOverBtn.SetActive (false);
		SoundManager.instance.normalBg.GetComponent<AudioSource>().Stop();
		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.gameOverSnd);
		// The time scale must be 1 before Count starts, because WaitForSeconds counts scaled time;
		// a scale of 2 would halve each 2-second step.
		Time.timeScale = 1;
		SoundManager.instance.myAudio.pitch = 1f;

		battleTimeControl = 0; //== 1 battle
		Rsp.SetActive (false);
		BattleR.SetActive (false);
		Chamx3[0].SetActive (false);
		Chamx3[1].SetActive (false);

		RSPOn = 1;
		CCCOn = 0;
		FNSOn = 0;
		FNSOn2 = 0;
		gameOver.SetActive (true);
		// Language index 0 to 5 picks the text, and 6 or above uses the same English as 1. A
		// negative index matches no branch and leaves the labels as they were.
		if (MainScene.instance.mLanguage == 0) {
			goLabel1.text = "당신의 의지, 이곳에 잠들다..";
			goLabel2.text = "다시, 의지를 불태워라!!";
			goLabel3.text = "세이브 파일 초기화 방지";
			goLabel4.text = "-1";
			goLabel5.text = "남은 라이프 갯수는?";
		} else if (MainScene.instance.mLanguage == 1) {
			goLabel1.text = "Your will sleeps here....";
			goLabel2.text = "Burn your will again!!";
			goLabel3.text = "Prevent save file initialization";
			goLabel4.text = "-1";
			goLabel5.text = "How many Hero's Life left?";
		} else if (MainScene.instance.mLanguage == 2) {
			goLabel1.text = "あなたの意志、ここで挫ける";
			goLabel2.text = "もう一度、意志を燃やせ！！";
			goLabel3.text = "セーブデータ初期化防止";
			goLabel4.text = "-1";
			goLabel5.text = "残っているライフの数は？";
		} else if (MainScene.instance.mLanguage == 3) {
			goLabel1.text = "您的意志，睡在这里..";
			goLabel2.text = "重新，激奋意志！！";
			goLabel3.text = "预防保存文档初始化";
			goLabel4.text = "-1";
			goLabel5.text = "剩下的游戏性命？";
		} else if (MainScene.instance.mLanguage == 4) {
			goLabel1.text = "A sua vontade dorme aqui....";
			goLabel2.text = "Queime a sua vontade novamente!!";
			goLabel3.text = "Impedir salvar inicialização de arquivo";
			goLabel4.text = "-1";
			goLabel5.text = "Quantas vidas de heróis são deixados";
		} else if (MainScene.instance.mLanguage == 5) {
			goLabel1.text = "Dormirai qui ....";
			goLabel2.text = "Fai accendere di nuovo la tua volontà !!";
			goLabel3.text = "Impedisci l'inizializzazione dei file salvati";
			goLabel4.text = "-1";
			goLabel5.text = "Quanti anni ha lasciato la vita di un eroe?";
		} else if (MainScene.instance.mLanguage >= 6) {
			goLabel1.text = "Your will sleeps here....";
			goLabel2.text = "Burn your will again!!";
			goLabel3.text = "Prevent save file initialization";
			goLabel4.text = "-1";
			goLabel5.text = "How many Hero's Life left?";
		}

		// goLabel6 shows GtempCoin.
		goLabel6.text = string.Empty + GameManager.instance.GtempCoin;
		countNum.text = "5";
		StartCoroutine(Count());
	}

	/// <summary>
	/// Counts from 5 down to 0 with a click sound and a 2-second wait per digit, so the outcome
	/// comes 12 seconds after the start.
	/// </summary>
	IEnumerator Count() {
		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
		countNum.text = "5";
		yield return new WaitForSeconds(2f);

		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
		countNum.text = "4";
		yield return new WaitForSeconds(2f);

		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
		countNum.text = "3";
		yield return new WaitForSeconds(2f);

		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
		countNum.text = "2";
		yield return new WaitForSeconds(2f);

		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
		countNum.text = "1";
		yield return new WaitForSeconds(2f);

		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
		countNum.text = "0";
		yield return new WaitForSeconds(2f);

		// With GSaveProtect 0 the save is marked for reset: the next load target becomes
		// MainTitle, battleSaveReset 1 is stored and the black overlay appears, with no scene load
		// here. Any value other than 0 or 1 does nothing after the countdown.
		if (GameManager.instance.GSaveProtect == 0) {
			PlayerPrefs.SetString ("MapNumLoding", "MainTitle");
			MainScene.instance.battleSaveReset = 1;
			PlayerPrefs.SetInt ("battleSaveReset", MainScene.instance.battleSaveReset);

			gameOverBlack.SetActive (true);
		} else if (GameManager.instance.GSaveProtect == 1) {
			// LoadScene takes effect later, so the writes after it still run in this step. The
			// reset flag is cleared and the hero restarts with 10% of full HP, e.g. FullHp 134
			// gives 13.4, rounded to 13.
			SceneManager.LoadScene ("MainTitle");
			PlayerPrefs.SetInt ("battleSaveReset", 0);

			float restHpNum = Mathf.Round (GameManager.instance.FullHp * 0.1f);
			int restHp = (int)restHpNum;
			PlayerPrefs.SetInt ("MainHeroHp", restHp);
		}
	}



	/// <summary>
	/// Ends the run in the same way as the unprotected branch of Count, and also stores gameStart
	/// 0.
	/// </summary>
	public void GameFinall() {
		MainScene.instance.battleSaveReset = 1;
		PlayerPrefs.SetInt ("battleSaveReset", MainScene.instance.battleSaveReset);
		PlayerPrefs.SetString ("MapNumLoding", "MainTitle");
		MainScene.instance.gameStart = 0;
		PlayerPrefs.SetInt ("gameStart", MainScene.instance.gameStart);
		gameOverBlack.SetActive (true);
	}

	public void SkillBlock() {
		// Gauge values are compared exactly: 0 blocks all six skills, 0.5 frees index 0, 1 through
		// 2.5 free 0 to 4, and 3 or more frees all. A value between steps, such as 0.7, matches no
		// branch and leaves the overlays unchanged.
		if (f_skillGage == 0) {
			skillBlockBtn [0].SetActive (true);
			skillBlockBtn [1].SetActive (true);
			skillBlockBtn [2].SetActive (true);
			skillBlockBtn [3].SetActive (true);
			skillBlockBtn [4].SetActive (true);
			skillBlockBtn [5].SetActive (true);
		} else if (f_skillGage == 0.5) {
			skillBlockBtn [0].SetActive (false);
			skillBlockBtn [1].SetActive (true);
			skillBlockBtn [2].SetActive (true);
			skillBlockBtn [3].SetActive (true);
			skillBlockBtn [4].SetActive (true);
			skillBlockBtn [5].SetActive (true);
		} else if (f_skillGage == 1) {
			skillBlockBtn [0].SetActive (false);
			skillBlockBtn [1].SetActive (false);
			skillBlockBtn [2].SetActive (false);
			skillBlockBtn [3].SetActive (false);
			skillBlockBtn [4].SetActive (false);
			skillBlockBtn [5].SetActive (true);
		} else if (f_skillGage == 1.5f || f_skillGage == 2.0f || f_skillGage == 2.5f) {
			skillBlockBtn [0].SetActive (false);
			skillBlockBtn [1].SetActive (false);
			skillBlockBtn [2].SetActive (false);
			skillBlockBtn [3].SetActive (false);
			skillBlockBtn [4].SetActive (false);
			skillBlockBtn [5].SetActive (true);
		} else if (f_skillGage >= 3) {
			skillBlockBtn [0].SetActive (false);
			skillBlockBtn [1].SetActive (false);
			skillBlockBtn [2].SetActive (false);
			skillBlockBtn [3].SetActive (false);
			skillBlockBtn [4].SetActive (false);
			skillBlockBtn [5].SetActive (false);
		}
		// Each level band frees one more skill; for example, level 12 frees indices 0 to 3. Below
		// level 3, index 0 depends on tutorialNum: blocked at 0, free at 1, and left unchanged for
		// any other value.
		if (GameManager.instance.heroLv < 3) {
			if(GameManager.instance.tutorialNum == 0)
				skillLVBlockBtn [0].SetActive (true);
			else if(GameManager.instance.tutorialNum == 1)
				skillLVBlockBtn [0].SetActive (false);
			
			skillLVBlockBtn [1].SetActive (true);
			skillLVBlockBtn [2].SetActive (true);
			skillLVBlockBtn [3].SetActive (true);
			skillLVBlockBtn [4].SetActive (true);
			skillLVBlockBtn [5].SetActive (true);
		} else if (GameManager.instance.heroLv == 3 || GameManager.instance.heroLv == 4) {
			skillLVBlockBtn [0].SetActive (false);
			skillLVBlockBtn [1].SetActive (true);
			skillLVBlockBtn [2].SetActive (true);
			skillLVBlockBtn [3].SetActive (true);
			skillLVBlockBtn [4].SetActive (true);
			skillLVBlockBtn [5].SetActive (true);
		} else if (GameManager.instance.heroLv == 5 || GameManager.instance.heroLv == 6 || GameManager.instance.heroLv == 7
		           || GameManager.instance.heroLv == 8 || GameManager.instance.heroLv == 9 ) {
			skillLVBlockBtn [0].SetActive (false);
			skillLVBlockBtn [1].SetActive (false);
			skillLVBlockBtn [2].SetActive (true);
			skillLVBlockBtn [3].SetActive (true);
			skillLVBlockBtn [4].SetActive (true);
			skillLVBlockBtn [5].SetActive (true);
		} else if (GameManager.instance.heroLv == 10 || GameManager.instance.heroLv == 11) {
			skillLVBlockBtn [0].SetActive (false);
			skillLVBlockBtn [1].SetActive (false);
			skillLVBlockBtn [2].SetActive (false);
			skillLVBlockBtn [3].SetActive (true);
			skillLVBlockBtn [4].SetActive (true);
			skillLVBlockBtn [5].SetActive (true);
		} else if (GameManager.instance.heroLv == 12 || GameManager.instance.heroLv == 13 || GameManager.instance.heroLv == 14) {
			skillLVBlockBtn [0].SetActive (false);
			skillLVBlockBtn [1].SetActive (false);
			skillLVBlockBtn [2].SetActive (false);
			skillLVBlockBtn [3].SetActive (false);
			skillLVBlockBtn [4].SetActive (true);
			skillLVBlockBtn [5].SetActive (true);
		} else if (GameManager.instance.heroLv == 15 || GameManager.instance.heroLv == 16 || GameManager.instance.heroLv == 17
		           || GameManager.instance.heroLv == 18 || GameManager.instance.heroLv == 19 ) {
			skillLVBlockBtn [0].SetActive (false);
			skillLVBlockBtn [1].SetActive (false);
			skillLVBlockBtn [2].SetActive (false);
			skillLVBlockBtn [3].SetActive (false);
			skillLVBlockBtn [4].SetActive (false);
			skillLVBlockBtn [5].SetActive (true);
		} else if (GameManager.instance.heroLv >= 20) {
			skillLVBlockBtn [0].SetActive (false);
			skillLVBlockBtn [1].SetActive (false);
			skillLVBlockBtn [2].SetActive (false);
			skillLVBlockBtn [3].SetActive (false);
			skillLVBlockBtn [4].SetActive (false);
			skillLVBlockBtn [5].SetActive (false);
		}
	}

	/// <summary>
	/// Setting tutorialNum to 0, in memory and in PlayerPrefs, moves Update to the full set of
	/// checks, which then run only while battleTimeControl is 1.
	/// </summary>
	public void TutoCancel() {
		GameManager.instance.tutorialNum = 0;
		PlayerPrefs.SetInt ("MaintutoNum", 0);
	}

	void Update () {
		// In normal play the five checks run only during a battle. In tutorial mode (1) only the
		// two FNS checks run, every frame, whatever battleTimeControl is. Any other tutorialNum
		// runs nothing.
		if (GameManager.instance.tutorialNum == 0 ) {
			if (battleTimeControl == 1) {
				CheckFNSTimeDraw();
				CheckFNSTime ();
				CheckRSPTime ();
				CheckCCCTime ();
				CheckCCCTimeFail();
			}
		} else if (GameManager.instance.tutorialNum == 1) {
			CheckFNSTimeDraw();
			CheckFNSTime ();
		}
	}
}
