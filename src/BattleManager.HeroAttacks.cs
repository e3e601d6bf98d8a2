/*
 * Resolves the hero's moves in the rock-paper-scissors battle and resets the board for the next
 * round, all through fields shared by the partial BattleManager class and the GameManager and
 * MainScene singletons. Each attack method plays animator triggers, derives damage from
 * GameManager.instance.totalAtk plus the rounded attack buff heroATKInB, gives the +50% bonus when
 * bonusDam is 1, lowers EnemyHp, refreshes the enemy labels and then moves the two skill gauges,
 * each clamped to 0–10. HeroRockAttack is the only method here that checks enemy HP and then,
 * after 1.2 s, schedules either ResultGame or FirstRSP. FirstRSP counts down the buff and
 * monster-effect counters that HeroAttackJin, HeroDefendJin and other code set, then re-arms the
 * round timers and the choice UI.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class BattleManager : MonoBehaviour {

	//영웅 RockAttack 액션
	public void HeroRockAttack()
	{
		
		// Plays the hero's rock animation and the enemy's hit reaction before any numbers change.
		// The damage labels are shown later through Invoke.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Rock");
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		
		// bonusDam 0 gives normal damage and 1 adds half the attack total. Any other value deals
		// no damage, but the gauges and the follow-up below still run.
		if(bonusDam == 0)
		{		
			// The float buff is rounded by adding 0.5 and truncating, so 7.5 becomes 8. Example:
			// totalAtk 20 with heroATKInB 10 gives points 30, and EnemyDfn 8 with no defense buff
			// leaves finalDam 22.
			int points = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			int finalDam = points - EnemyDfn - (int)(EnemyDEFInB + 0.5f) ;

			// Any MonsterAtkCancel count of 1 or more cancels the whole hit. FirstRSP counts this
			// value down at each round start.
			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			// The clamp stops a defense higher than the attack from turning the hit into an enemy
			// heal.
			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			// Reflect does not lower the damage. The enemy still loses finalDam, and this only
			// queues HeroDamLabel2 after 1.2 s and plays the Reflect animation.
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum.text = ""+finalDam;
			// EnemyHp is not clamped at zero, so an overkill shows a negative value in the label
			// below.
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;
			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;

			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;
			
			// The float cast avoids integer division, which would give 0 for every HP below full.
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		}

		else if (bonusDam == 1)
		{
			// The bonus is half the attack total, rounded with Mathf.Round, which rounds .5 to the
			// even number: a total of 25 gives 12.5, which becomes 12.
			float halfToNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);
			int halfToInt = (int)halfToNum;
			
			int points = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + halfToInt;
			// The bonus is added before the defense is subtracted, so defense still counts once.
			// Example: total 30 plus 15 gives 45, and defense 8 leaves 37.
			int finalDam = points - EnemyDfn - (int)(EnemyDEFInB + 0.5f) ;
			
			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum.text = ""+finalDam;
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;
			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;

			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;

			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;	
		}
		
		// Mode 1 adds 1 and mode 2 adds 1.5. Any other mode leaves the monster gauge unchanged
		// before it is clamped at 10.
		if(MainScene.instance.gameModeNum == 1)
			f_MskillGage++;
		else if(MainScene.instance.gameModeNum == 2)
			f_MskillGage += 1.5f;

		if(f_MskillGage >= 10)
		{
			f_MskillGage = 10;
		}
		f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;
	
		// Rock refills the hero gauge by 0.5, while Spear, Beam and Blood drain it by 0.5, 1 and
		// 3.
		f_skillGage+=0.5f;
		if(f_skillGage >= 10)
		{
			f_skillGage = 10;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;

		// The damage label appears at 0.6 s, before the 1.2 s follow-ups scheduled below.
		Invoke("EnemyDamLabel", 0.6f);
		
		//EnemyHP 소진시 게임 오버
		if(EnemyHp <= 0)
		{
			// The check uses HP after this hit. A dead enemy goes to ResultGame and a live one to
			// FirstRSP, both after 1.2 s, so the hit and the label play out first.
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
			
		}
		//EnemyHP 0초과 일시 가위바위보 선택으로
		else
		{
			Invoke("FirstRSP", 1.2f);
		}
	}
	
	//가위바위보 초기
	public void FirstRSP()
	{	
		// Starts a new round. It hides the choice button, applies the per-round heal, shows
		// tutorial hints, counts down every buff and effect counter, re-arms the timers and
		// rebuilds the skill UI. It is reached through Invoke from HeroRockAttack.
		rspBtn.SetActive(false);
		instance.Test = 0;

		// When GHealBoolNum is 1, the hero regains 5% of FullHp, rounded and capped at FullHp:
		// FullHp 200 heals 10. The heal runs before the heroHp <= 0 check below, so it can lift
		// the hero above zero first.
		if(GameManager.instance.GHealBoolNum == 1)
		{
			float healP1 = Mathf.Round(GameManager.instance.FullHp*0.05f);
			int healP2 = (int)healP1;

			GameManager.instance.heroHp += healP2;

			heroHealPotionNum.text = ""+healP2;

			if(GameManager.instance.heroHp >= GameManager.instance.FullHp)
			{
				GameManager.instance.heroHp = GameManager.instance.FullHp;
			}
			SoundManager.instance.BtnSound();
			SkillIcon[9].SetActive(true);

			Invoke("HeroHealPotionLabel", 0);
		}
		else if(GameManager.instance.GHealBoolNum == 0)
		{
			SkillIcon[9].SetActive(false);
		}

		ChambackTrue[0].SetActive(true);
		ChambackTrue[1].SetActive(true);
		ChambackTrue[2].SetActive(true);

		//보너스 초기화
		bonusDam = 0;

		// Counts how many times a round has started, one per call.
		FirstRSPNum++;

		///튜토 시
		if(GameManager.instance.tutorialNum == 1)
		{
			// During the tutorial, tutoChoiceNum picks which hint label and object are shown. Step
			// 2 also fills the hero gauge so that the final skill checks further down see it as
			// full.
			if(tutoChoiceNum == 0)
			{
				
				tutoLabel[19].SetActive(true);
				tutoObj[18].SetActive(true);
				tutoObj[0].SetActive(false);
			}
			else if(tutoChoiceNum == 1)
			{
				tutoLabel[8].SetActive(true);
				tutoObj[13].SetActive(true);
				tutoObj[15].SetActive(false);

			}
			else if(tutoChoiceNum == 2)
			{
					f_skillGage = 10;
					finalSkillTypeNum = 0;

					tutoLabel[10].SetActive(true);
					tutoObj[0].SetActive(true);
			}
			else if(tutoChoiceNum == 3)
			{
				tutoLabel[16].SetActive(true);
				tutoLabel[18].SetActive(false);
				tutoObj[0].SetActive(true);
				

			}
		}
		

		if(GameManager.instance.GPowerBoolNum == 1)
		{
			SkillIcon[8].SetActive(true);
		}
		else if(GameManager.instance.GPowerBoolNum == 0)
		{
			SkillIcon[8].SetActive(false);
		}



		// Game over is only scheduled here, after 0.2 s. The rest of the method still runs in this
		// frame.
		if(GameManager.instance.heroHp <= 0)
		{
			Invoke("Gameover",0.2f);
			
		}
		
		for(var i=0; i < 6 ; i++)
		{
			heroskillSelect[i].SetActive(false);
		}

		E_AttackType = 0;

		for(int j = 0; j < 7 ; j++)
		{
			DialogBattle[j].SetActive(false);
		}
		// The int overload of Random.Range excludes its maximum, so this gives 0–6. That matches
		// the seven DialogBattle entries, and the chain turns on the entry at that index.
		DialogBattleNum = UnityEngine.Random.Range(0,7);
		if(DialogBattleNum == 0)
		{
			DialogBattle[0].SetActive(true);
		}
		else if(DialogBattleNum == 1)
		{
			DialogBattle[1].SetActive(true);
		}
		else if(DialogBattleNum == 2)
		{
			DialogBattle[2].SetActive(true);
		}
		else if(DialogBattleNum == 3)
		{
			DialogBattle[3].SetActive(true);
		}
		else if(DialogBattleNum == 4)
		{
			DialogBattle[4].SetActive(true);
		}
		else if(DialogBattleNum == 5)
		{
			DialogBattle[5].SetActive(true);
		}
		else if(DialogBattleNum == 6)
		{
			DialogBattle[6].SetActive(true);
		}
		
		Rsp.SetActive(true);
		
		
		BattleR.SetActive(false);
		Chamx3[0].SetActive(false);
		Chamx3[1].SetActive(false);
		

		// Turns RSPOn on with a delay of 10 and turns CCC and both FNS flags off, resetting their
		// delays to 5 and CCC's fail delay to 30. Every round therefore starts from the same timer
		// state.
		RSPOn = 1;
		RSPTime_Delay = 10f;

		CCCOn = 0;
		CCCTime_Delay = 5f;
		CCCTimeFail_Delay = 30f;

		FNSOn = 0;
		FNSTime_Delay = 5f;
		FNSOn2 = 0;
		FNSTime_Delay2 = 5f;

		bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;

		bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;
		bHeroHpLabel.text = GameManager.instance.heroHp+" / "+GameManager.instance.FullHp;
		
		//HeroDefCount 감소
		if(H_defCountNum <= 1)
		{	
			// A counter set to 3 by HeroDefendJin or HeroAttackJin goes 3→2, then 2→1, and at the
			// third round start it reaches 0. At that point the buff value is cleared and its icon
			// hidden.
			H_defCountNum = 0;
			SkillIcon[0].SetActive(false);

			defLabel.text = ""+H_defCountNum;
			heroDEFInB = 0;

		}
		else if(H_defCountNum > 1)
		{
			H_defCountNum--;

			defLabel.text = ""+H_defCountNum;
		}
		//HeroAtkCount 감소
		if(H_atkCountNum <= 1)
		{
			H_atkCountNum = 0;
			SkillIcon[1].SetActive(false);
			heroATKInB = 0;
			atkLabel.text = ""+H_atkCountNum;
		}
		else if(H_atkCountNum > 1)
		{
			H_atkCountNum--;
			atkLabel.text = ""+H_atkCountNum;
		}
		atkLabel.text = ""+H_atkCountNum;
		defLabel.text = ""+H_defCountNum;
		

		

		// The hero's displayed stats are rebuilt after the countdown, so a buff that just ended no
		// longer shows.
		int DFp2 = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
		bHeroDfnLabel.text = ""+DFp2;

		int ATKp2 = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		bHeroAtkLabel.text = ""+ATKp2;

		// The power-up marker stays visible only while the attack buff is positive. A negative
		// buff matches neither branch and leaves it as it was.
		if(heroATKInB > 0)
		{
			PowerUpObj.SetActive(true);
		}
		else if(heroATKInB == 0)
		{
			PowerUpObj.SetActive(false);
		}


		//EnemyDefCount 감소
		if(E_defCountNum <= 1)
		{	
			// Enemy buffs count down the same way. The >= 1 test in the else branch only ever sees
			// values above 1, because the first branch already takes 1.
			E_defCountNum = 0;
			SkillIcon[2].SetActive(false);

			E_defLabel.text = ""+E_defCountNum;
			EnemyDEFInB = 0;
			
		}
		else if(E_defCountNum >= 1)
		{
			E_defCountNum--;

			E_defLabel.text = ""+E_defCountNum;
		}
		//EnemyAtkCount 감소
		if(E_atkCountNum <= 1)
		{
			E_atkCountNum = 0;
			SkillIcon[3].SetActive(false);
			EnemyATKInB = 0;
			E_atkLabel.text = ""+E_atkCountNum;
		}
		else if(E_atkCountNum >= 1)
		{
			E_atkCountNum--;
			E_atkLabel.text = ""+E_atkCountNum;
		}

		//게이지바
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
		f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;

		// The gauges are clamped at 10, so == 10 means full. A full gauge removes the skillBlock
		// cover and lights the ready effect, and anything lower restores the cover.
		if(f_skillGage == 10)
		{
			skillBlock.SetActive(false);
			FinalEffect2[0].SetActive(true);
		}
		else if(f_skillGage < 10)
		{
			skillBlock.SetActive(true);
			FinalEffect2[0].SetActive(false);
		}

		if(f_MskillGage == 10)
		{
			FinalEffect2[1].SetActive(true);
		}
		else if(f_MskillGage < 10)
		{
			FinalEffect2[1].SetActive(false);
		}

		// The final skill panel is closed and its three sum counters are cleared at every round
		// start.
		finalSkill.SetActive(false);
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;

		// finalSkillTypeNum 0, 1 or 2 shows the base object of one skill family and hides its
		// three follow-up pieces. Any other value leaves all of them untouched.
		if(finalSkillTypeNum == 0)
		{
			finalAttackObj[0].SetActive(true);
			volcanoObj[0].SetActive(false);
			healObj[0].SetActive(false);

			finalAttackObj[1].SetActive(false);
			finalAttackObj[2].SetActive(false);
			finalAttackObj[3].SetActive(false);
		}
		else if(finalSkillTypeNum == 1)
		{
			finalAttackObj[0].SetActive(false);
			volcanoObj[0].SetActive(true);
			healObj[0].SetActive(false);

			volcanoObj[1].SetActive(false);
			volcanoObj[2].SetActive(false);
			volcanoObj[3].SetActive(false);
		}
		else if(finalSkillTypeNum == 2)
		{
			finalAttackObj[0].SetActive(false);
			volcanoObj[0].SetActive(false);
			healObj[0].SetActive(true);

			healObj[1].SetActive(false);
			healObj[2].SetActive(false);
			healObj[3].SetActive(false);
		}

		// Attacks test these counters with >= 1. A count of 2 becomes 1 here, so attacks in that
		// round are still cancelled or reflected, and the next round start clears it to 0.
		if(MonsterAtkCancel <= 1)
		{
			SkillIcon[4].SetActive(false);

			MonsterAtkCancel = 0;
		}
		else if(MonsterAtkCancel > 1)
		{
			MonsterAtkCancel--;
			E_QuestionLabel.text = ""+MonsterAtkCancel;
		}
		if(MonsterReflect <= 1)
		{
			MonsterReflect = 0;
			SkillIcon[5].SetActive(false);
		}
		else if(MonsterReflect > 1)
		{
			MonsterReflect--;
			E_QuestionLabel2.text = ""+MonsterReflect;
		}
		// While final-cancel time remains, the block item is shown and the FinalCancel animation
		// replays at each round start.
		if(MonsterFinalCancel <= 1)
		{
			MonsterFinalCancel = 0;
			SkillIcon[6].SetActive(false);
			FinalBlockItem2.SetActive(false);
		}
		else if(MonsterFinalCancel > 1)
		{
			MonsterFinalCancel--;
			E_QuestionLabel3.text = ""+MonsterFinalCancel;

			FinalBlockItem2.SetActive(true);
			MonsterFinalEffect.GetComponent<Animator>().SetTrigger("FinalCancel");
		}
		if(MonsterBloodAbsorb <= 1)
		{
			MonsterBloodAbsorb = 0;
			SkillIcon[7].SetActive(false);
		}
		else if(MonsterBloodAbsorb > 1)
		{
			MonsterBloodAbsorb--;
			E_QuestionLabel4.text = ""+MonsterBloodAbsorb;
		}
		
		//AttackType 초기화
		AttackType = 0;
		AtkTypeObj[0].SetActive(true);
		AtkTypeObj[1].SetActive(false);
		AtkTypeObj[2].SetActive(false);

		if(tutoChoiceNum == 1)
		{
			AttackType = 0;
			AtkTypeObj[0].SetActive(false);
			AtkTypeObj[1].SetActive(false);
			AtkTypeObj[2].SetActive(false);
		}
		if(tutoChoiceNum == 2)
		{
			AttackType = 0;
			AtkTypeObj[0].SetActive(false);
			AtkTypeObj[1].SetActive(false);
			AtkTypeObj[2].SetActive(false);
			// Tutorial step 2 forces the hero gauge full and the final skill unblocked. This runs
			// after the gauge UI above, so it overrides whatever that code set.
			f_skillGage = 10;
			finalSkillTypeNum = 0;

			skillBlock.SetActive(false);
			FinalBlockItem.SetActive(false);
			FinalBlockItem2.SetActive(false);
		}

		// Language codes 0–7 each set the hero's prompt. Any other code keeps the previous text.
		if(MainScene.instance.mLanguage == 0)
		{
			heroDialog.text = "뭘 내야할까?";
		}
		else if(MainScene.instance.mLanguage == 1)
		{
			heroDialog.text = "What should I show?";
		}
		else if(MainScene.instance.mLanguage == 2)
		{
			heroDialog.text = "どれを出そうか？";
		}
		else if(MainScene.instance.mLanguage == 3)
		{
			heroDialog.text = "该要出什么？";
		}
		else if(MainScene.instance.mLanguage == 4)
		{
			heroDialog.text = "O que devo mostrar?";
		}
		else if(MainScene.instance.mLanguage == 5)
		{
			heroDialog.text = "Che mossa scelgo?";
		}
		else if(MainScene.instance.mLanguage == 6)
		{
			heroDialog.text = "Что я должен показать?";
		}
		else if(MainScene.instance.mLanguage == 7)
		{
			heroDialog.text = "¿Que debo de sacar?";
		}
		heroDialogNum = 0;

		SkillWindow.SetActive(false);

		int DFp1 = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		bMDfnLabel.text = ""+DFp1;
		

		int ATKp1 = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		bMAtkLabel.text = ""+ATKp1;

		// When the battle is already over, the choice UI that was just shown is hidden again and
		// ResultGame is called at once, instead of waiting for a choice.
		if(battleOverNum == 1)
		{
			Rsp.SetActive(false);
			BattleR.SetActive(false);
			Chamx3[0].SetActive(false);
			Chamx3[1].SetActive(false);
			

			RSPOn = 1;
			CCCOn = 0;
			FNSOn = 0;
			FNSOn2 = 0;

			ResultGame();

		}
		CCCTimeFail_Delay = 30f;
	}

	//Shock 영웅 스킬
	public void HeroSpearAttackJin()
	{
		// Spear deals 80% of the attack total and ignores enemy defense: a total of 30 gives 24.
		// Unlike HeroRockAttack, it does not check enemy HP or schedule the next round.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Sissor");
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");

		if(bonusDam == 0)
		{
			// The product is rounded before the cast: a total of 27 gives 21.6, which becomes 22.
			float skillAtkNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.8f);
			int finalDam = (int)skillAtkNum;
			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum.text = ""+finalDam;
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;

			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;

			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		}

		else if (bonusDam == 1)
		{
			float skillAtkNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.8f);
			// The bonus is half of the already rounded skill value: 24 becomes 24 + 12 = 36.
			float halfToNum = Mathf.Round(skillAtkNum* 0.5f);
			int halfToInt = (int)halfToNum;
			int finalDam = (int)skillAtkNum + halfToInt;

			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum.text = ""+finalDam;
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;

			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;

			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		}
		if(MainScene.instance.gameModeNum == 1)
			f_MskillGage++;
		else if(MainScene.instance.gameModeNum == 2)
			f_MskillGage += 1.5f;

		if(f_MskillGage >= 10)
		{
			f_MskillGage = 10;
		}
		f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;

		// Spear drains the hero gauge by 0.5, with a floor at 0.
		f_skillGage-=0.5f;
		if(f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;

		Invoke("EnemyDamLabel", 0.6f);

		
	}
	public void HeroBeamAtkJin()
	{
		// Beam hits for 130% of the attack total and then subtracts enemy defense. Example: a
		// total of 20 gives 26, and defense 10 leaves 16.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Paper");
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");

		if(bonusDam == 0)
		{
			float skillAtkNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 1.3f);
			int skillAtk = (int)skillAtkNum;
			float finalDamNum = Mathf.Round(skillAtk - EnemyDfn - (int)(EnemyDEFInB + 0.5f));
			int finalDam = (int)finalDamNum;

			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum.text = ""+finalDam;
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;

			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;
			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		}

		else if (bonusDam == 1)
		{
			float skillAtkNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 1.3f);
			float halfToNum = Mathf.Round(skillAtkNum* 0.5f);
			int halfToInt = (int)halfToNum;
			int skillAtk = (int)skillAtkNum + halfToInt;
			// With the bonus, half the rounded 130% value is added before defense: 26 + 13 = 39,
			// and defense 10 leaves 29.
			float finalDamNum = Mathf.Round(skillAtk - EnemyDfn - (int)(EnemyDEFInB + 0.5f));
			int finalDam = (int)finalDamNum;

			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum.text = ""+finalDam;
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;

			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;

			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		}
		if(MainScene.instance.gameModeNum == 1)
			f_MskillGage++;
		else if(MainScene.instance.gameModeNum == 2)
			f_MskillGage += 1.5f;

		if(f_MskillGage >= 10)
		{
			f_MskillGage = 10;
		}
		f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;

		// Beam drains a full point from the hero gauge, with a floor at 0.
		f_skillGage--;
		if(f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;


		Invoke("EnemyDamLabel", 0.6f);

		
	}
	public void HeroBloodAtkJin()
	{
		// Blood hits for three times the attack total minus defense. It uses its own label,
		// enemyDamNum9, and its own EnemyDamLabelBlood callback. Example: a total of 20 gives 60,
		// and defense 10 leaves 50.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Blood");
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		

		if(bonusDam == 0)
		{
			float skillAtkNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 3);
			int skillAtk = (int)skillAtkNum;
			float finalDamNum = Mathf.Round(skillAtk - EnemyDfn - (int)(EnemyDEFInB + 0.5f));
			int finalDam = (int)finalDamNum;


			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum9.text = ""+finalDam;
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;

			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;
			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
		}

		else if (bonusDam == 1)
		{
			float skillAtkNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 3);
			float halfToNum = Mathf.Round(skillAtkNum* 0.5f);
			int halfToInt = (int)halfToNum;
			// The bonus adds half of the tripled value: 60 + 30 = 90, and defense 10 leaves 80.
			int skillAtk = (int)skillAtkNum + halfToInt;
			float finalDamNum = Mathf.Round(skillAtk - EnemyDfn - (int)(EnemyDEFInB + 0.5f));
			int finalDam = (int)finalDamNum;

			if(MonsterAtkCancel >= 1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			if(finalDam <= 0)
			{
				finalDam = 0;
			}
			if(MonsterReflect >= 1)
			{
				Invoke("HeroDamLabel2", 1.2f);
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
			}
			enemyDamNum9.text = ""+finalDam;
			EnemyHp = EnemyHp - finalDam;
		
			bMLvLabel.text = ""+EnemyLv;
			bMHpLabel.text = EnemyHp+" / "+EnemyFullHp;

			int DFp = EnemyDfn+ (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = ""+DFp;
			int ATKp = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = ""+ATKp;
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;

		}
		if(MainScene.instance.gameModeNum == 1)
			f_MskillGage++;
		else if(MainScene.instance.gameModeNum == 2)
			f_MskillGage += 1.5f;

		if(f_MskillGage >= 10)
		{
			f_MskillGage = 10;
		}
		f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;

		// Blood drains 3 points from the hero gauge, the most of any move here.
		f_skillGage-=3;
		if(f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
		Invoke("EnemyDamLabelBlood", 0.6f);

		// The hit costs 10% of FullHp, rounded: FullHp 150 costs 15. Hero HP is not clamped here,
		// and FirstRSP's heroHp <= 0 check is what schedules Gameover.
		float hpCostNum = Mathf.Round(GameManager.instance.FullHp* 0.1f);
		int hpCost = (int)hpCostNum;
		GameManager.instance.heroHp -= hpCost;

		heroDamNum.text = ""+hpCost;
		Invoke("HeroDamLabel", 0.7f);

		bHeroHpLabel.text = GameManager.instance.heroHp+" / "+GameManager.instance.FullHp;
		bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
		
	}

	public void HeroDefendJin()
	{
		// Defend sets a defense buff equal to totalDef, so the shown defense doubles: 10 becomes
		// 20. It lasts for the three-step countdown in FirstRSP. A new buff replaces the old one
		// instead of stacking.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Defend");
		
		if(bonusDam == 0)
		{
			float defBuff = GameManager.instance.totalDef;
			heroDEFInB = Mathf.Round(defBuff);
			H_defCountNum = 3;
			defLabel.text = ""+H_defCountNum;
			heroHealNum.text = ""+heroDEFInB;
			int DFp = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
			
			bHeroDfnLabel.text = ""+DFp;
		}
		else if(bonusDam == 1)
		{
			// The bonus buff is 1.5 times totalDef, rounded to the even number on .5: 15 gives
			// 22.5, which becomes 22.
			float defBuff = GameManager.instance.totalDef + GameManager.instance.totalDef*0.5f;
			heroDEFInB = Mathf.Round(defBuff);
			H_defCountNum = 3;
			defLabel.text = ""+H_defCountNum;
			heroHealNum.text = ""+heroDEFInB;
			int DFp = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
			
			bHeroDfnLabel.text = ""+DFp;

		}
		// Defend, Heal and the attack buff each drain one point from the hero gauge, with a floor
		// at 0.
		f_skillGage--;
		if(f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
	}
	
	public void HeroHealJin()
	{
		// Heal restores 70% of the attack total, including any active attack buff, capped at
		// FullHp. It does not touch the enemy or the monster gauge.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Heal");

		if(bonusDam == 0)
		{
			float healNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.7f);
			int heal = (int)healNum;

			heroFinalHealNum.text = ""+heal;
			GameManager.instance.heroHp += heal;
			if(GameManager.instance.heroHp >= GameManager.instance.FullHp)
			{
				GameManager.instance.heroHp = GameManager.instance.FullHp;
			}
		}
		else if(bonusDam == 1)
		{
			float healNum = Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.7f);
			// The bonus adds half on top of the 70% amount: attack 20 gives 14 normally and 21
			// with the bonus.
			float bonusHealNum = Mathf.Round(healNum + healNum* 0.5f);
			int heal = (int)bonusHealNum;

			heroFinalHealNum.text = ""+heal;
			GameManager.instance.heroHp += heal;
			if(GameManager.instance.heroHp >= GameManager.instance.FullHp)
			{
				GameManager.instance.heroHp = GameManager.instance.FullHp;
			}
		}
		// The heal label is scheduled with no delay, and the hero's level, HP label and HP bar are
		// refreshed at once.
		Invoke("HeroFinalHealLabel", 0);

		bHeroLvLabel.text = ""+GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp+" / "+GameManager.instance.FullHp;
		bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
		
		f_skillGage--;
		if(f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
	}

	public void HeroAttackJin()
	{
		// Sets an attack buff equal to totalAtk, or 1.5 times with the bonus, for three round
		// starts. Every damage formula above reads this buff through heroATKInB.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Attack");

		if(bonusDam == 0)
		{
			float atkBuff = GameManager.instance.totalAtk;
			heroATKInB = Mathf.Round(atkBuff);
			H_atkCountNum = 3;
			atkLabel.text = ""+H_atkCountNum;
			heroAtkNum.text = ""+heroATKInB;
			int ATKp = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			bHeroAtkLabel.text = ""+ATKp;
		}
		else if (bonusDam == 1)
		{
			float atkBuff = GameManager.instance.totalAtk + GameManager.instance.totalAtk*0.5f;
			heroATKInB = Mathf.Round(atkBuff);
			H_atkCountNum = 3;
			atkLabel.text = ""+H_atkCountNum;
			heroAtkNum.text = ""+heroATKInB;
			int ATKp = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			bHeroAtkLabel.text = ""+ATKp;

		}
		f_skillGage--;
		if(f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
		SkillIcon[1].SetActive(true);
								
		
		// The buff amount label appears after 0.6 s, while the power-up marker and the skill icon
		// show at once.
		Invoke("HeroAtkLabel", 0.6f);
		PowerUpObj.SetActive(true);
	}
}
