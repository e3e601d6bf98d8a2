/*
 * Applies the hero's follow-up hits to the enemy, runs the cham-cham-cham direction minigame, and
 * fills in skill description text, all on fields shared across the BattleManager partial class.
 * The three EnemyDamLabel2_ methods work out damage from GameManager.instance.totalAtk plus the
 * hero's rounded battle buff, subtract it from EnemyHp, and then refresh the enemy's stat labels,
 * HP bar and skill gauge; of the three, only EnemyDamLabel2_6 checks whether the enemy died.
 * ChamChamCham has to run before ChamLeft, ChamRight or ChamCenter, because it sets CCCOn, the two
 * delays, MonFaceRand and the enemy's preview animation, and the choice handlers then act on that
 * state together with ChamNum. The remaining short methods either switch on one prepared label
 * object or store an index in AttackType or heroDialogNum. All player-facing strings are picked by
 * MainScene.instance.mLanguage.
 */
using UnityEngine;
using System;

public partial class BattleManager : MonoBehaviour {

	/// <summary>
	/// Works out one hit and shows it in enemyDamNum4. Example without bonus: totalAtk 20 and
	/// heroATKInB 3.6 give 20 + 4 = 24, so EnemyHp drops by 24. The labels are refreshed afterwards
	/// and enemyDam4 is shown.
	/// </summary>
	public void EnemyDamLabel2_4()
	{
		EnemyNumB [EnemyListNum].GetComponent<Animator> ().SetTrigger ("Shock");
		// A bonusDam of 0 means plain damage and 1 means 1.5 times damage. Any other value skips
		// the damage entirely, but the labels are still refreshed and the skill gauge is still
		// emptied.
		if(bonusDam==0)
		{
			// The (int)(x + 0.5f) cast rounds a non-negative buff half up, so 3.6 becomes 4 and
			// 3.4 becomes 3. A negative buff is truncated toward zero instead, so -3.6 becomes -3.
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			float totAtkFin = Mathf.Round (totAtk);
			// totAtkFin is already a whole number, so adding 0.5 and truncating returns the same
			// integer for non-negative values, for example 24 becomes 24.5 and then 24.
			int totAtkFin2 = (int)(totAtkFin + 0.5f);
			// An active attack cancel overrides the computed damage in both branches, so the hit
			// does nothing and the AtkCancel animation plays instead.
			if(MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
			}
			// Clamping at zero stops a negative total from raising EnemyHp when it is subtracted.
			if(totAtkFin2<=0)
			{
				totAtkFin2=0;
			}
			enemyDamNum4.text = string.Empty + totAtkFin2;
			// Nothing in this method clamps EnemyHp, so it can fall below zero and the HP label
			// will show that negative value.
			EnemyHp = EnemyHp - totAtkFin2;
		}
		else if(bonusDam==1)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			// Mathf.Round sends exact halves to the even integer. A total of 25 gives 37.5, which
			// rounds to 38; a total of 27 gives 40.5, which rounds to 40.
			float totAtkFin = Mathf.Round (totAtk + totAtk * 0.5f);
			int totAtkFin2 = (int)(totAtkFin + 0.5f);
			if(MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
			}
			if(totAtkFin2<=0)
			{
				totAtkFin2=0;
			}
			enemyDamNum4.text = string.Empty + totAtkFin2;
			EnemyHp = EnemyHp - totAtkFin2;
		}
		bMLvLabel.text = string.Empty + EnemyLv;
		bMHpLabel.text = string.Empty + EnemyHp + " / " + EnemyFullHp;
		// The displayed defense and attack are the base stat plus the battle buff, rounded half up
		// the same way as the damage. EnemyDfn and EnemyAtk themselves are not changed.
		int endDFN = EnemyDfn + (int)(EnemyDEFInB+0.5f);
		bMDfnLabel.text = string.Empty + endDFN;
		int endATK = EnemyAtk + (int)(EnemyATKInB+0.5f);
		bMAtkLabel.text = string.Empty + endATK;
		// The division is in floats, so an EnemyFullHp of zero gives Infinity or NaN instead of
		// throwing.
		bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		// Every call empties the skill gauge, even when bonusDam matched neither branch and no
		// damage was dealt.
		f_skillGage = 0;
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
		enemyDam4.SetActive(true);
	}
	/// <summary>
	/// Same steps as EnemyDamLabel2_4, except that it writes enemyDamNum5 and shows enemyDam5.
	/// </summary>
	public void EnemyDamLabel2_5()
	{
		EnemyNumB [EnemyListNum].GetComponent<Animator> ().SetTrigger ("Shock");
		if(bonusDam==0)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			float totAtkFin = Mathf.Round (totAtk);
			int totAtkFin2 = (int)(totAtkFin + 0.5f);
			if(MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
			}
			if(totAtkFin2<=0)
			{
				totAtkFin2=0;
			}
			enemyDamNum5.text = string.Empty + totAtkFin2;
			EnemyHp = EnemyHp - totAtkFin2;

		}
		else if(bonusDam==1)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			float totAtkFin = Mathf.Round (totAtk + totAtk * 0.5f);
			int totAtkFin2 = (int)(totAtkFin + 0.5f);
			if(MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
			}
			if(totAtkFin2<=0)
			{
				totAtkFin2=0;
			}
			enemyDamNum5.text = string.Empty + totAtkFin2;
			EnemyHp = EnemyHp - totAtkFin2;

		}
		bMLvLabel.text = string.Empty + EnemyLv;
		bMHpLabel.text = string.Empty + EnemyHp + " / " + EnemyFullHp;
		int endDFN = EnemyDfn + (int)(EnemyDEFInB+0.5f);
		bMDfnLabel.text = string.Empty + endDFN;
		int endATK = EnemyAtk + (int)(EnemyATKInB+0.5f);
		bMAtkLabel.text = string.Empty + endATK;
		bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		f_skillGage = 0;
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
		enemyDam5.SetActive(true);
	}
	/// <summary>
	/// Same damage steps as EnemyDamLabel2_4, but it writes to enemyDamNum6 and enemyDam6. It plays
	/// no Shock trigger, and it is the only one of the three that ends the fight when HP runs out.
	/// </summary>
	public void EnemyDamLabel2_6()
	{
		if(bonusDam==0)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			float totAtkFin = Mathf.Round (totAtk);
			int totAtkFin2 = (int)(totAtkFin + 0.5f);
			if(MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
			}
			if(totAtkFin2<=0)
			{
				totAtkFin2=0;
			}
			enemyDamNum6.text = string.Empty + totAtkFin2;
			EnemyHp = EnemyHp - totAtkFin2;

		}
		else if(bonusDam==1)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			float totAtkFin = Mathf.Round (totAtk + totAtk * 0.5f);
			int totAtkFin2 = (int)(totAtkFin + 0.5f);
			if(MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
			}
			if(totAtkFin2<=0)
			{
				totAtkFin2=0;
			}
			enemyDamNum6.text = string.Empty + totAtkFin2;
			EnemyHp = EnemyHp - totAtkFin2;

		}
		bMLvLabel.text = string.Empty + EnemyLv;
		bMHpLabel.text = string.Empty + EnemyHp + " / " + EnemyFullHp;
		int endDFN = EnemyDfn + (int)(EnemyDEFInB+0.5f);
		bMDfnLabel.text = string.Empty + endDFN;
		int endATK = EnemyAtk + (int)(EnemyATKInB+0.5f);
		bMAtkLabel.text = string.Empty + endATK;
		bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		f_skillGage = 0;
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
		enemyDam6.SetActive(true);
		// The check runs after the labels are updated, and an HP of exactly zero counts as dead.
		// ResultGame is called by name 1.2 seconds later, which leaves the Dead animation time to
		// play. Renaming ResultGame would not cause a compile error here.
		if(EnemyHp<=0)
		{
			EnemyNumB [EnemyListNum].GetComponent<Animator> ().SetTrigger ("Dead");
			Invoke ("ResultGame", 1.2f);
		}

	}
	/// <summary>
	/// Each of these one-line methods only activates one prepared label object. None of them sets
	/// text or hides the object again.
	/// </summary>
	public void EnemyDamLabel()
	{
		enemyDam.SetActive(true);
	}
	public void EnemyDamLabelBlood()
	{
		enemyDam9.SetActive(true);
	}
	public void EnemyHealLabel()
	{
		enemyHealDam.SetActive(true);
	}
	public void EnemyHealLabel2()
	{
		enemyHealDam2.SetActive(true);
	}
	public void EnemyAtkLabel()
	{
		enemyAtkDam.SetActive(true);
	}
	public void HeroDamLabel()
	{
		heroDam.SetActive(true);
	}
	public void HeroDamLabel22()
	{
		heroDam2.SetActive(true);
	}
	public void HeroHealLabel()
	{
		heroHealDam.SetActive(true);
	}

	public void HeroFinalHealLabel()
	{
		heroFinalHealDam.SetActive(true);
	}
	public void HeroHealPotionLabel()
	{
		heroHealPotionDam.SetActive(true);
	}
	public void HeroAtkLabel()
	{
		heroAtkDam.SetActive(true);
	}
	/// <summary>
	/// Plays Blood on MonsterFinalEffect, the same animator that the damage methods use for
	/// AtkCancel.
	/// </summary>
	public void HeroBloodAni()
	{
		MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("Blood");
	}

	/// <summary>
	/// Sets up one round of the direction minigame. Common UI is reset first, then the ChamNum
	/// branch decides whether the hero points at the enemy (0) or dodges the enemy's hand (1). Any
	/// other ChamNum value gets only the common setup.
	/// </summary>
	public void ChamChamCham()
	{
		// Resetting MonFaceRand here means a ChamNum 1 round always leaves it at 0.
		MonFaceRand = 0;
		HeroBackCham.SetActive (false);
		HeroBackChamFirst [0].SetActive (false);
		HeroBackChamFirst [1].SetActive (false);
		HeroBackChamFirst [2].SetActive (false);
		EnemyBackCham.SetActive (false);
		Rsp.SetActive (false);
		BattleR.SetActive (false);
		Chamx3 [0].SetActive (true);
		Chamx3 [1].SetActive (true);
		ChamChoiceBtn.SetActive (true);
		this.ChamHand.SetActive (true);
		if(ChamNum==0)
		{
			CCCOn = 1;
			CCCTime_Delay = 5;
			CCCTimeFail_Delay = 6.5f;
			HeroBackCham.SetActive (false);
			EnemyBackCham.SetActive (true);
			// Random.Range with ints excludes the upper bound, so the value is 0, 1 or 2. The Pre
			// trigger previews the facing that the choice handlers play later: 0 pairs PreC with
			// Center, 1 pairs PreR with Right, and 2 pairs PreL with Left.
			MonFaceRand = UnityEngine.Random.Range(0, 3);
			if (MonFaceRand == 0)
			{
				EnemyBackCham.GetComponent<Animator>().SetTrigger("PreC");
			}
			else if (MonFaceRand == 1)
			{
				EnemyBackCham.GetComponent<Animator>().SetTrigger("PreR");
			}
			else if (MonFaceRand == 2)
			{
				EnemyBackCham.GetComponent<Animator>().SetTrigger("PreL");
			}
			// Each floor subtracts its own fixed offset from EnemyNum to get the index into the
			// EnemyBackCham arrays. For example, floor 2 with EnemyNum 15 uses index 3. EnemyNum
			// must be at least the floor's offset, otherwise the negative index throws. Floors
			// outside 0 to 9 show no enemy pose objects.
			if(GameManager.instance.FloorNum==0)
			{
				int ENumB = EnemyNum;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==1)
			{
				int ENumB = EnemyNum-1;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==2)
			{
				int ENumB = EnemyNum-12;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==3)
			{
				int ENumB = EnemyNum-55;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==4)
			{
				int ENumB = EnemyNum-76;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==5)
			{
				int ENumB = EnemyNum-142;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==6)
			{
				int ENumB = EnemyNum-183;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==7)
			{
				int ENumB = EnemyNum-227;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==8)
			{
				int ENumB = EnemyNum-298;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			else if(GameManager.instance.FloorNum==9)
			{
				int ENumB = EnemyNum-332;
				EnemyBackChamF [ENumB].SetActive (true);
				EnemyBackChamL [ENumB].SetActive (true);
				EnemyBackChamR [ENumB].SetActive (true);
			}
			// Languages 0 to 6 each have their own string, every value of 7 or more shares one
			// string, and a negative value leaves the previous text in place.
			if (MainScene.instance.mLanguage == 0) {
				ChamTextinfor.text = "아래 버튼을 눌러 움직이는 적을 맞추세요!";
			} else if (MainScene.instance.mLanguage == 1) {
				ChamTextinfor.text = "Click the button below to strike moving enemy!";
			} else if (MainScene.instance.mLanguage == 2) {
				ChamTextinfor.text = "下のボタンを押して動いている敵に当ててください！";
			} else if (MainScene.instance.mLanguage == 3) {
				ChamTextinfor.text = "点击下面的按钮打击移动敌人！";
			} else if (MainScene.instance.mLanguage == 4) {
				ChamTextinfor.text = "Clique no botão abaixo para atacar o inimigo em movimento!";
			} else if (MainScene.instance.mLanguage == 5) {
				ChamTextinfor.text = "Clicca qui sotto per colpire il nemico in movimento!";
			} else if (MainScene.instance.mLanguage == 6) {
				ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы нанести удар врагу!";
			} else if (MainScene.instance.mLanguage >= 7) {
				ChamTextinfor.text = "Haga un clic en el botón de abajo para atacar al enemigo en movimiento!";
			}
		}
		else if(ChamNum==1)
		{
			// On the enemy's turn CCCOn stays 0 and the fail delay is shorter. The hero's back
			// view starts on pose 0, the same pose that ChamCenter selects.
			CCCOn = 0;
			CCCTime_Delay = 5;
			CCCTimeFail_Delay = 2.5f;
			HeroBackCham.SetActive (true);
			HeroBackChamFirst [0].SetActive (true);
			HeroBackChamFirst [1].SetActive (false);
			HeroBackChamFirst [2].SetActive (false);
			EnemyBackCham.SetActive (false);
			// This uses the same per-floor offsets as the ChamNum 0 branch so that it hides the
			// objects that branch showed. If one table changes, the other must change with it.
			if(GameManager.instance.FloorNum==0)
			{
				int ENumB = EnemyNum;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==1)
			{
				int ENumB = EnemyNum-1;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==2)
			{
				int ENumB = EnemyNum-12;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==3)
			{
				int ENumB = EnemyNum-55;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==4)
			{
				int ENumB = EnemyNum-76;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==5)
			{
				int ENumB = EnemyNum-142;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==6)
			{
				int ENumB = EnemyNum-183;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==7)
			{
				int ENumB = EnemyNum-227;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==8)
			{
				int ENumB = EnemyNum-298;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			else if(GameManager.instance.FloorNum==9)
			{
				int ENumB = EnemyNum-332;
				EnemyBackChamF [ENumB].SetActive (false);
				EnemyBackChamL [ENumB].SetActive (false);
				EnemyBackChamR [ENumB].SetActive (false);
			}
			EnemyBackCham.SetActive (false);
			if(MainScene.instance.mLanguage==0)
			{
				ChamTextinfor.text = "아래 버튼을 눌러 적의 참참참을 피하세요!";
			}
			else if(MainScene.instance.mLanguage==1)
			{
				ChamTextinfor.text = "Click the button below to avoid the enemy’s Cham cham cham!";
			}
			else if (MainScene.instance.mLanguage == 2) {
				ChamTextinfor.text = "下のボタンを押して敵の「あっち向いてホイ」を回避してください！";
			} 
			else if (MainScene.instance.mLanguage == 3) {
				ChamTextinfor.text = "点击下面的按钮回避敌人的指头！";
			} 
			else if (MainScene.instance.mLanguage == 4) {
				ChamTextinfor.text = "Clique no botão abaixo para evitar o Cham cham cham do inimigo!";
			} 
			else if (MainScene.instance.mLanguage == 5) {
				ChamTextinfor.text = "Clicca qui sotto per evitare il Cham Cham Cham del nemico!";
			}else if (MainScene.instance.mLanguage == 6) {
				ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы избежать вражеского Чам-чам-чам!";
			}else if (MainScene.instance.mLanguage >= 7) {
				ChamTextinfor.text = "Haga un clic en el botón de abajo para evitar el cham cham cham del enemigo!";
			}
			// Picks the enemy hand trigger from game mode, stage floor and enemy type. In mode 1
			// up to floor 3, types 0 and 3 use 6 to 9 and types 1 and 2 use 0 to 2. From floor 4
			// on, and in mode 2, types 0 and 3 use 3 to 5 and types 1 and 2 use 6 to 9. Any other
			// mode or type fires no trigger.
			if(MainScene.instance.gameModeNum==1)
			{
				if(MainScene.instance.stageFloor<=3)
				{
					if(EnemyType==0 || EnemyType == 3)
					{
						// Range(6, 10) gives 6 to 9, and the number is passed to the animator as a
						// trigger name string.
						int d = UnityEngine.Random.Range(6, 10);
						string s = d.ToString();
						// StillPower is scheduled through Invoke by name with zero delay rather
						// than called directly, so renaming it would not cause a compile error.
						Invoke ("StillPower", 0f);
						this.ChamHand.GetComponent<Animator> ().SetTrigger (s);
					}
					else if(EnemyType==1 || EnemyType == 2)
					{
						int d = UnityEngine.Random.Range(0, 3);
						string s = d.ToString();
						Invoke ("StillPower", 0f);
						this.ChamHand.GetComponent<Animator> ().SetTrigger (s);
					}
				}
				else if(MainScene.instance.stageFloor>=4)
				{
					if(EnemyType==0 || EnemyType == 3)
					{
						int d = UnityEngine.Random.Range(3, 6);
						string s = d.ToString();
						Invoke ("StillPower", 0f);
						this.ChamHand.GetComponent<Animator> ().SetTrigger (s);
					}
					else if(EnemyType==1 || EnemyType == 2)
					{
						int d = UnityEngine.Random.Range(6, 10);
						string s = d.ToString();
						Invoke ("StillPower", 0f);
						this.ChamHand.GetComponent<Animator> ().SetTrigger (s);
					}
				}
			}
			else if(MainScene.instance.gameModeNum==2)
			{
				if(EnemyType==0 || EnemyType == 3)
				{
					int d = UnityEngine.Random.Range(3, 6);
					string s = d.ToString();
					Invoke ("StillPower", 0f);
					this.ChamHand.GetComponent<Animator> ().SetTrigger (s);
				}
				else if(EnemyType==1 || EnemyType == 2)
				{
					int d = UnityEngine.Random.Range(6, 10);
					string s = d.ToString();
					Invoke ("StillPower", 0f);
					this.ChamHand.GetComponent<Animator> ().SetTrigger (s);
				}
			}
		}
	}

	/// <summary>
	/// Handles the left button. tutorialNum 1 runs a scripted path, tutorialNum 0 runs the normal
	/// one, and any other value does nothing.
	/// </summary>
	public void ChamLeft()
	{
		if(GameManager.instance.tutorialNum==1)
		{
			tutoObj [10].SetActive (false);
			tutoLabel [3].SetActive (false);
			if(ChamNum==0)
			{
				CCCOn = 0;
				CCCTime_Delay = 5;
				this.ChamHand.GetComponent<Animator> ().SetTrigger ("Left");
				// In the tutorial the enemy always turns Right, whatever MonFaceRand holds.
				EnemyBackCham.GetComponent<Animator> ().SetTrigger ("Right");
				ChamChoiceBtn.SetActive (false);
				CCCTimeFail_Delay = 2.5f;
			}
			else if(ChamNum==1)
			{
				// Pose index 1 is the left pose; ChamCenter uses 0 and ChamRight uses 2. Here the
				// choice button stays active.
				HeroBackChamFirst[0].SetActive (false);
				HeroBackChamFirst[1].SetActive (true);
				HeroBackChamFirst[2].SetActive (false);
			}
		}
		else if(GameManager.instance.tutorialNum==0)
		{
			if(ChamNum==0)
			{
				CCCOn = 0;
				CCCTime_Delay = 5;
				this.ChamHand.GetComponent<Animator> ().SetTrigger ("Left");
				// The enemy's final turn follows the MonFaceRand value drawn in ChamChamCham, so
				// it matches the direction that was previewed.
				if (MonFaceRand == 0)
				{
					EnemyBackCham.GetComponent<Animator>().SetTrigger("Center");
				}
				else if (MonFaceRand == 1)
				{
					EnemyBackCham.GetComponent<Animator>().SetTrigger("Right");
				}
				else if (MonFaceRand == 2)
				{
					EnemyBackCham.GetComponent<Animator>().SetTrigger("Left");
				}
				ChamChoiceBtn.SetActive (false);
				CCCTimeFail_Delay = 2.5f;
			}
			else if(ChamNum==1)
			{
				HeroBackChamFirst[0].SetActive (false);
				HeroBackChamFirst[1].SetActive (true);
				HeroBackChamFirst[2].SetActive (false);
			}
		}
		

	}
	/// <summary>
	/// Handles the right button, with the same split by tutorialNum as ChamLeft.
	/// </summary>
	public void ChamRight()
	{
		if(GameManager.instance.tutorialNum==1)
		{
			tutoObj [11].SetActive (false);
			tutoLabel [7].SetActive (false);
			// The tutorial moves on by hiding step 11 and its label and showing tutoObj 15.
			tutoObj [15].SetActive (true);
			if(ChamNum==0)
			{
				CCCOn = 0;
				CCCTime_Delay = 5;
				Invoke ("StillPower", 0f);
				this.ChamHand.GetComponent<Animator> ().SetTrigger ("Right");
				CCCTimeFail_Delay = 2.5f;
			}
			else if(ChamNum==1)
			{
				Invoke ("StillPower", 0f);
				// On the enemy's tutorial turn the hand always plays trigger 2, so no random draw
				// is involved.
				this.ChamHand.GetComponent<Animator> ().SetTrigger ("2");
				HeroBackChamFirst[0].SetActive (false);
				HeroBackChamFirst[1].SetActive (false);
				HeroBackChamFirst[2].SetActive (true);
			}
			// In the tutorial the button is hidden for both ChamNum values. Outside the tutorial
			// only a ChamNum 0 choice hides it.
			ChamChoiceBtn.SetActive (false);
		}
		else if(GameManager.instance.tutorialNum==0)
		{
			if(ChamNum==0)
			{
				CCCOn = 0;
				CCCTime_Delay = 5;
				this.ChamHand.GetComponent<Animator> ().SetTrigger ("Right");
				// MonFaceRand maps to the enemy's turn here the same way it does in ChamLeft and
				// ChamCenter.
				if (MonFaceRand == 0)
				{
					EnemyBackCham.GetComponent<Animator>().SetTrigger("Center");
				}
				else if (MonFaceRand == 1)
				{
					EnemyBackCham.GetComponent<Animator>().SetTrigger("Right");
				}
				else if (MonFaceRand == 2)
				{
					EnemyBackCham.GetComponent<Animator>().SetTrigger("Left");
				}
				ChamChoiceBtn.SetActive (false);
				CCCTimeFail_Delay = 2.5f;
			}
			else if(ChamNum==1)
			{
				HeroBackChamFirst[0].SetActive (false);
				HeroBackChamFirst[1].SetActive (false);
				HeroBackChamFirst[2].SetActive (true);
			}
		}

	}
	/// <summary>
	/// Handles the center button. Unlike the left and right handlers it has no tutorial branch, so
	/// it behaves the same whatever tutorialNum is.
	/// </summary>
	public void ChamCenter()
	{
		if(ChamNum==0)
		{
			CCCOn = 0;
			CCCTime_Delay = 5;
			this.ChamHand.GetComponent<Animator> ().SetTrigger ("Center");
			if (MonFaceRand == 0)
			{
				EnemyBackCham.GetComponent<Animator>().SetTrigger("Center");
			}
			else if (MonFaceRand == 1)
			{
				EnemyBackCham.GetComponent<Animator>().SetTrigger("Right");
			}
			else if (MonFaceRand == 2)
			{
				EnemyBackCham.GetComponent<Animator>().SetTrigger("Left");
			}
			ChamChoiceBtn.SetActive (false);
			CCCTimeFail_Delay = 2.5f;
		}
		else if(ChamNum==1)
		{
			HeroBackChamFirst[0].SetActive (true);
			HeroBackChamFirst[1].SetActive (false);
			HeroBackChamFirst[2].SetActive (false);
		}
	}

	/// <summary>
	/// AttackType is zero-based, so each method stores one less than the number in its name.
	/// </summary>
	public void AtkTypeNum1()
	{
		AttackType = 0;
	}
	public void AtkTypeNum2()
	{
		AttackType = 1;
	}
	public void AtkTypeNum3()
	{
		AttackType = 2;
	}


	/// <summary>
	/// Each HeroSkillNum method writes the skill's description and stores its index in
	/// heroDialogNum, one less than the number in the method name. Every language of 6 or more
	/// falls back to the English text.
	/// </summary>
	public void HeroSkillNum1()
	{
		if(MainScene.instance.mLanguage==0)
		{
			heroDialog.text = "ATK 80% 방어무시 공격.";
		}
		else if(MainScene.instance.mLanguage==1)
		{
			heroDialog.text = "ATK 80% Defense ignore attack.";
		}
		else if (MainScene.instance.mLanguage == 2) {
			heroDialog.text = "ATK80% 防御無視攻撃";
		} 
		else if (MainScene.instance.mLanguage == 3) {
			heroDialog.text = "ATK 80% 无视防御 攻击。";
		} 
		else if (MainScene.instance.mLanguage == 4) {
			heroDialog.text = "ATK 80% Defesa do ataque.";
		} 
		else if (MainScene.instance.mLanguage == 5) {
			heroDialog.text = "ATT 80% Attacco che ignora la difesa.";
		}else if (MainScene.instance.mLanguage >= 6) {
			heroDialog.text = "ATK 80% Defense ignore attack.";
		}
		heroDialogNum = 0;
	}
	public void HeroSkillNum2()
	{
		if(MainScene.instance.mLanguage==0)
		{
			heroDialog.text = "DFN 200% 2턴 방어 업.";
		}
		else if(MainScene.instance.mLanguage==1)
		{
			heroDialog.text = "DFN 200% 2turn Defense Up.";
		}
		else if (MainScene.instance.mLanguage == 2) {
			heroDialog.text = "DFN200% 2ターンの間防御アップ";
		} 
		else if (MainScene.instance.mLanguage == 3) {
			heroDialog.text = "DFN 200% 2回 加强防御。";
		} 
		else if (MainScene.instance.mLanguage == 4) {
			heroDialog.text = "DFN 200% Defesa 2 melhorada.";
		} 
		else if (MainScene.instance.mLanguage == 5) {
			heroDialog.text = "DIF 200% Aumento Difesa per 2 turno.";
		}else if (MainScene.instance.mLanguage >= 6) {
			heroDialog.text = "DFN 200% 2turn Defense Up.";
		}
		heroDialogNum = 1;
	}
	public void HeroSkillNum3()
	{
		if(MainScene.instance.mLanguage==0)
		{
			heroDialog.text = "ATK 130% 공격.";
		}
		else if(MainScene.instance.mLanguage==1)
		{
			heroDialog.text = "ATK 130% attack.";
		}
		else if (MainScene.instance.mLanguage == 2) {
			heroDialog.text = "ATK 130％ 攻撃";
		} 
		else if (MainScene.instance.mLanguage == 3) {
			heroDialog.text = "ATK 130% 攻击。";
		} 
		else if (MainScene.instance.mLanguage == 4) {
			heroDialog.text = "ATK ataque de 130%.";
		} 
		else if (MainScene.instance.mLanguage == 5) {
			heroDialog.text = "ATT 130% Attacco.";
		}else if (MainScene.instance.mLanguage >= 6) {
			heroDialog.text = "ATK 130% attack.";
		}
		heroDialogNum = 2;
	}
	public void HeroSkillNum4()
	{
		if(MainScene.instance.mLanguage==0)
		{
			heroDialog.text = "ATK 200% 1턴 공격 업.";
		}
		else if(MainScene.instance.mLanguage==1)
		{
			heroDialog.text = "ATK 200% 1turn Attack up.";
		}
		else if (MainScene.instance.mLanguage == 2) {
			heroDialog.text = "ATK200% 1ターンの間攻撃アップ";
		} 
		else if (MainScene.instance.mLanguage == 3) {
			heroDialog.text = "ATK 200% 1回 加强攻击。";
		} 
		else if (MainScene.instance.mLanguage == 4) {
			heroDialog.text = "ATK 200% Ataque 2 melhorado.";
		} 
		else if (MainScene.instance.mLanguage == 5) {
			heroDialog.text = "ATK 200% Aumento Attacco per 2 turno.";
		}else if (MainScene.instance.mLanguage >= 6) {
			heroDialog.text = "ATK 200% 1turn Attack up.";
		}
		heroDialogNum = 3;
	}
	public void HeroSkillNum5()
	{
		if(MainScene.instance.mLanguage==0)
		{
			heroDialog.text = "ATK 70% 만큼 에너지 회복.";
		}
		else if(MainScene.instance.mLanguage==1)
		{
			heroDialog.text = "Energy Recovery by ATK 70%.";
		}
		else if (MainScene.instance.mLanguage == 2) {
			heroDialog.text = "ATK 70%分エネルギー回復";
		} 
		else if (MainScene.instance.mLanguage == 3) {
			heroDialog.text = "ATK 回复70% 的元气。";
		} 
		else if (MainScene.instance.mLanguage == 4) {
			heroDialog.text = "Recuperação de Energia por ATK 70%";
		} 
		else if (MainScene.instance.mLanguage == 5) {
			heroDialog.text = "Ripristino Energia con ATK 70%";
		}else if (MainScene.instance.mLanguage >= 6) {
			heroDialog.text = "Energy Recovery by ATK 70%.";
		}
		heroDialogNum = 4;
	}
	public void HeroSkillNum6()
	{
		if(MainScene.instance.mLanguage==0)
		{
			heroDialog.text = "ATK 300% HP 10% 감소 공격.";
		}
		else if(MainScene.instance.mLanguage==1)
		{
			heroDialog.text = "ATK 300% HP 10% Decrease Attack.";
		}
		else if (MainScene.instance.mLanguage == 2) {
			heroDialog.text = "ATK 300％ HP 10%減少攻撃";
		} 
		else if (MainScene.instance.mLanguage == 3) {
			heroDialog.text = "ATK 300% HP 10% 减少 攻击。";
		} 
		else if (MainScene.instance.mLanguage == 4) {
			heroDialog.text = "ATK 300% HP 10% Ataque reduzido.";
		} 
		else if (MainScene.instance.mLanguage == 5) {
			heroDialog.text = "ATK 300% HP 10% Diminuisce l'attacco.";
		}else if (MainScene.instance.mLanguage >= 6) {
			heroDialog.text = "ATK 300% HP 10% Decrease Attack.";
		}
		heroDialogNum = 5;
	}
	/// <summary>
	/// Here language 6 gets Russian and 7 or more gets Spanish.
	/// </summary>
	public void HeroSkillNum0()
	{
		// Unlike the numbered skill methods, this one never writes heroDialogNum, so that field
		// keeps whatever index the last skill method stored.
		if(MainScene.instance.mLanguage==0)
		{
			heroDialog.text = "뭘 내야할까?.";
		}
		else if(MainScene.instance.mLanguage==1)
		{
			heroDialog.text = "What should I show?";
		}
		else if (MainScene.instance.mLanguage == 2) {
			heroDialog.text = "どれを出そうか？";
		} 
		else if (MainScene.instance.mLanguage == 3) {
			heroDialog.text = "该要出什么？";
		} 
		else if (MainScene.instance.mLanguage == 4) {
			heroDialog.text = "O que devo mostrar?";
		} 
		else if (MainScene.instance.mLanguage == 5) {
			heroDialog.text = "Che mossa scelgo?";
		}else if (MainScene.instance.mLanguage == 6) {
			heroDialog.text = "Что я должен показать?";
		}else if (MainScene.instance.mLanguage >= 7) {
			heroDialog.text = "¿Que debo de sacar?";
		}

	}
}
