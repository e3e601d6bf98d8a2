using UnityEngine;
using UnityEngine.SceneManagement;

public partial class BattleManager : MonoBehaviour {

// ==========Attack Labels------Hero
	public void HeroDamLabel2()
	{
		// PowerUpObj appears only when the attack buff is positive. A defence-only buff plays
		// ShockDefend without it.
		if (heroATKInB > 0) 
		{
			if (heroATKInB > 0 && heroDEFInB > 0) 
			{
					PowerUpObj.SetActive (true);
				
					HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			} 
			else if (heroATKInB > 0) 
			{
					PowerUpObj.SetActive (true);
				
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockAttack");
			}
		} 
		else if (heroDEFInB > 0) 
		{
			
			if (heroATKInB > 0 && heroDEFInB > 0) 
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			} 
			else if (heroDEFInB > 0) 
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockDefend");
			}
		} 
		else 
		{
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock");
		}
		
		// (int)(x+0.5f) rounds a non-negative buff half up: 2.5 → 3 and 2.4 → 2. A negative buff
		// truncates toward zero instead, so -2.6 → -2. The stat labels below use the same
		// rounding, so the shown Atk and Dfn match the numbers used here.
		int H1Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H1DamFinal = H1Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
		{
			// Damage below zero counts as zero, so a high defence never heals the target. heroHp
			// itself has no floor.
			if (H1DamFinal <=0)
			{ H1DamFinal =0;
				}
				heroDamNum2.text = "" + H1DamFinal;
		 		GameManager.instance.heroHp = GameManager.instance.heroHp-H1DamFinal;
				
		}
		// Invoke with zero delay still runs later, not inline, so HeroDamLabel22 sees the HP and
		// labels set in the rest of this method. Invoke finds the method by name, so renaming it
		// breaks the call without a compile error.
		Invoke("HeroDamLabel22",0);
		
		if (MonsterBloodAbsorb>=1)
		{
			// H1DamFinal was floored at zero above, so the drain can only raise EnemyHp, and by
			// exactly the damage dealt. EnemyHp is not capped at EnemyFullHp here.
			EnemyHp= EnemyHp+H1DamFinal;
		Invoke("EnemyHealLabel2",1);
		
		// This is set now, before EnemyHealLabel2 runs a second later, so that label shows this
		// hit's amount.
		enemyHealNum2.text = "" + H1DamFinal;
        
		Invoke("HeroBloodAni",0);
		}
		
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int H1Atk  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + H1Atk;
		int H1Dfn = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + H1Dfn;
			
			// Dividing by a float avoids integer division: 30 of 120 fills 0.25 rather than 0.
			// FullHp must be non-zero.
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			f_MskillGage =0;
	}
	
	/// <summary>
	/// Monster final-skill hit on the hero: eight times the normal hit. The gauge reset and label
	/// refresh match HeroDamLabel2.
	/// </summary>
	public void HeroDamLabelFinal()
	{
		if (heroATKInB > 0) 
		{
			if (heroATKInB > 0 && heroDEFInB > 0) 
			{
					PowerUpObj.SetActive (true);
				
					HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			} 
			else if (heroATKInB > 0) 
			{
					PowerUpObj.SetActive (true);
				
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockAttack");
			}
		} 
		else if (heroDEFInB > 0) 
		{
			
			if (heroATKInB > 0 && heroDEFInB > 0) 
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			} 
			else if (heroDEFInB > 0) 
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockDefend");
			}
		} 
		else 
		{
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock");
		}
		
		int H1Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							// Defence is subtracted before the ×8, and the floor comes after it.
							// Attack 20 against defence 12 gives (20-12)*8 = 64, and any base at
							// or below zero ends as 0. This path has no life drain.
							int H1DamFinal = (H1Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f))*8;
		{
			if (H1DamFinal <=0)
			{ H1DamFinal =0;
				}
				heroDamNum2.text = "" + H1DamFinal;
		 		GameManager.instance.heroHp = GameManager.instance.heroHp-H1DamFinal;
				
		}
		
		MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
		
		Invoke("HeroDamLabel22",0);
		
			bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int H1Atk  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + H1Atk;
		int H1Dfn = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + H1Dfn;
			
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			f_MskillGage =0;
	}

/// <summary>
/// Second final-skill variant: five times the hero's attack plus buff, with no defence involved.
/// </summary>
public void HeroDamLabelFinal2()
	{
		if (heroATKInB > 0) 
		{
			if (heroATKInB > 0 && heroDEFInB > 0) 
			{
					PowerUpObj.SetActive (true);
				
					HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			} 
			else if (heroATKInB > 0) 
			{
					PowerUpObj.SetActive (true);
				
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockAttack");
			}
		} 
		else if (heroDEFInB > 0) 
		{
			
			if (heroATKInB > 0 && heroDEFInB > 0) 
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			} 
			else if (heroDEFInB > 0) 
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockDefend");
			}
		} 
		else 
		{
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock");
		}
		
		float H2 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
		
		float H2_2= Mathf.Round(H2);
		
		// The cast binds before *5, so a total of 20 deals 100. Defence is not subtracted, so the
		// floor below matters only when attack plus buff is at or below zero.
		int H3 = (int)(H2_2+0.5f)*5;
		
		if (H3 <=0)
		{ H3 = 0;}
				heroDamNum2.text = "" + H3;
		 		GameManager.instance.heroHp = GameManager.instance.heroHp - H3;
		
		MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
		
		Invoke("HeroDamLabel22",0);
		
			bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int H2Atk  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + H2Atk;
		int H2Dfn = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + H2Dfn;
			
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			f_MskillGage =0;
	}
	
	/// <summary>
	/// Full heal of the hero, shown in heroFinalHealNum.
	/// </summary>
	public void HeroHealLabel1()
	{
		// This heals exactly the missing HP: FullHp 120 at heroHp 45 heals 75. If heroHp is
		// already at or above FullHp, the amount floors to 0, so this never lowers HP.
		int H1Dam = GameManager.instance.FullHp - GameManager.instance.heroHp;
		
		{
			if (H1Dam <=0)
			{ H1Dam =0;}
				heroFinalHealNum.text = "" + H1Dam;
		 		GameManager.instance.heroHp = GameManager.instance.heroHp+H1Dam;
				
		}
		Invoke("HeroFinalHealLabel",0);
		
			bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int H1Atk  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + H1Atk;
		int H1Dfn = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + H1Dfn;
		
		
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			// This resets the hero's gauge and redraws its bar. The damage methods above reset
			// f_MskillGage without redrawing anything.
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
	}
		


// ==========Attack Labels------Enemy
	public void EnemyDamLabel1 () 
	{
		// EnemyListNum must index an entry of EnemyNumB, or this throws before any damage is
		// applied.
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		// Only bonusDam 0 and 1 deal damage. Any other value leaves EnemyHp and enemyDamNum1
		// unchanged, but the labels are still refreshed and the number object is still shown.
		if (bonusDam==0)
		{
			int H1Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H1DamFinal = H1Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			// An active attack cancel zeroes the hit after it has been worked out. AtkCancel plays
			// on every hit it stops, with or without the bonus.
			if (MonsterAtkCancel>=1)
			{
				H1DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1DamFinal <=0)
				{ H1DamFinal =0;}
				enemyDamNum1.text = ""+H1DamFinal;
		 		// EnemyHp may go below zero here, and this method does not test for death.
		 		EnemyHp = EnemyHp-H1DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			// Mathf.Round rounds halves to the even number, so the bonus is half the attack
			// rounded that way. Attack 25 gives 12.5 → 12 and a total of 37 before defence; attack
			// 27 gives 13.5 → 14 and a total of 41.
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H1_2_5 = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H1_2_5 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1_2_5 <=0)
				{ H1_2_5 =0;}
				enemyDamNum1.text = ""+H1_2_5;
		 		EnemyHp = EnemyHp-H1_2_5;
		}
		}
		
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		// The shown defence is base plus rounded buff, the same sum the damage formula subtracts.
		int H1Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H1Dfn;
		int H1Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H1Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			// Each hit empties the hero's skill gauge. f_Full_skillGage must be non-zero, or 0/0
			// gives fillAmount a NaN.
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam1.SetActive (true);
	}
	
	public void EnemyDamLabel2()
	{
		if (bonusDam==0)
		{
			
			int H2Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H2DamFinal = H2Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				H2DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
				
				
			{
				if (H2DamFinal <=0)
				{ H2DamFinal =0;}
				enemyDamNum2.text = ""+H2DamFinal;
		 		EnemyHp = EnemyHp-H2DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H2Dam = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H2Dam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
				
				
			{
				if (H2Dam <=0)
				{ H2Dam =0;}
				enemyDamNum2.text = ""+H2Dam;
		 		EnemyHp = EnemyHp-H2Dam;
		}
		}
		 	
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H2Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H2Dfn;
		int H2Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H2Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam2.SetActive (true);
	}
	
	public void EnemyDamLabel3()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		
		if (bonusDam==0)
		{
			
			int H3Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H3DamFinal = H3Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				H3DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H3DamFinal <=0)
				{ H3DamFinal =0;}
				enemyDamNum3.text = ""+H3DamFinal;
		 		EnemyHp = EnemyHp-H3DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H3Dam = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H3Dam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H3Dam <=0)
				{ H3Dam =0;}
				enemyDamNum3.text = ""+H3Dam;
		 		EnemyHp = EnemyHp-H3Dam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H3Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H3Dfn;
		int H3Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H3Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam3.SetActive (true);
	}
	
		public void EnemyDamLabel4()
	{
		
		if (bonusDam==0)
		{
			int H3Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H3DamFinal = H3Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				H3DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H3DamFinal <=0)
				{ H3DamFinal =0;}
				enemyDamNum4.text = ""+H3DamFinal;
		 		EnemyHp = EnemyHp-H3DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H3Dam = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H3Dam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H3Dam <=0)
				{ H3Dam =0;}
				enemyDamNum4.text = ""+H3Dam;
		 		EnemyHp = EnemyHp-H3Dam;
		}
		}
		 	
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H3Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H3Dfn;
		int H3Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H3Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam4.SetActive (true);
	}
	
	public void	EnemyDamLabel5()
	{
		
		if (bonusDam==0)
		{
			int H4Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H4DamFinal = H4Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H4DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (H4DamFinal <=0)
				{ H4DamFinal =0;}
				enemyDamNum5.text = ""+H4DamFinal;
		 		EnemyHp = EnemyHp-H4DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H4Dam = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H4Dam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (H4Dam <=0)
				{ H4Dam =0;}
				enemyDamNum5.text = ""+H4Dam;
		 		EnemyHp = EnemyHp-H4Dam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H4Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H4Dfn;
		int H4Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H4Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam5.SetActive (true);
	}
	
		public void	EnemyDamLabel6()
	{
		if (bonusDam==0)
		{
			int H5Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H5DamFinal = H5Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				H5DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (H5DamFinal <=0)
				{ H5DamFinal =0;}
				enemyDamNum6.text = ""+H5DamFinal;
		 		EnemyHp = EnemyHp-H5DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H5Dam = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H5Dam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (H5Dam <=0)
				{ H5Dam =0;}
				enemyDamNum6.text = ""+H5Dam;
		 		EnemyHp = EnemyHp-H5Dam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H5Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H5Dfn;
		int H5Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H5Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam6.SetActive (true);
	}
	
	public void	EnemyDamLabel7()
	{
		if (bonusDam==0)
		{
			int H5Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H5DamFinal = H5Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				H5DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (H5DamFinal <=0)
				{ H5DamFinal =0;}
				enemyDamNum7.text = ""+H5DamFinal;
		 		EnemyHp = EnemyHp-H5DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H5Dam = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H5Dam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (H5Dam <=0)
				{ H5Dam =0;}
				enemyDamNum7.text = ""+H5Dam;
		 		EnemyHp = EnemyHp-H5Dam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H5Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H5Dfn;
		int H5Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H5Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam7.SetActive (true);
	}
	
		public void	EnemyDamLabel8()
	{
		if (bonusDam==0)
		{
			int H6Dam = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int H6DamFinal = H6Dam - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				H6DamFinal = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			
			{
				if (H6DamFinal <=0)
				{ H6DamFinal =0;}
				enemyDamNum8.text = ""+H6DamFinal;
		 		EnemyHp = EnemyHp-H6DamFinal;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1*0.5f);
			
			int H1_2_3 = (int)H1_2_2;
							int H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+H1_2_3;
			int H6Dam = H1_2_4 - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H6Dam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			
			{
				if (H6Dam <=0)
				{ H6Dam =0;}
				enemyDamNum8.text = ""+H6Dam;
		 		EnemyHp = EnemyHp-H6Dam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H6Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H6Dfn;
		int H6Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H6Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam8.SetActive (true);
			
			// Only this method tests for death. The 1.2 second delay gives the Dead animation time
			// to play before ResultGame runs.
			if (EnemyHp <=0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			
			Invoke("ResultGame",1.2f);
			}
	}

	/// <summary>
	/// Hero hits for the 2_x series: attack plus buff with no enemy defence, or 1.5× that with the
	/// bonus.
	/// </summary>
	public void EnemyDamLabel2_1 () 
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		
		if (bonusDam==0)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1);
			
			// H1_2_2 is already a whole number, so adding 0.5 and truncating leaves it unchanged.
			// The hit is plain attack plus rounded buff, with no enemy defence taken off.
			int H1_2_3 = (int)(H1_2_2+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H1_2_3 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1_2_3 <=0)
				{ H1_2_3 =0;}
				enemyDamNum1.text = ""+H1_2_3;
		 		EnemyHp = EnemyHp-H1_2_3;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			// The bonus hit is 1.5× attack, rounded half-to-even by Mathf.Round: 25 → 37.5 → 38,
			// and 27 → 40.5 → 40. Enemy defence is not subtracted on this path.
			float H1_2_5 = H1_2_4+ H1_2_4*0.5f;
			
			float H1_2_6 = Mathf.Round(H1_2_5);
			
			int H1_2_7 = (int)(H1_2_6+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H1_2_7 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1_2_7 <=0)
				{ H1_2_7 =0;}
				enemyDamNum1.text = ""+H1_2_7;
		 		EnemyHp = EnemyHp-H1_2_7;
		}
		}
		
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H1Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H1Dfn;
		int H1Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H1Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam1.SetActive (true);
	}
	
	public void EnemyDamLabel2_2()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		if (bonusDam==0)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1);
			
			int H1_2_3 = (int)(H1_2_2+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H1_2_3 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1_2_3 <=0)
				{ H1_2_3 =0;}
				enemyDamNum2.text = ""+H1_2_3;
		 		EnemyHp = EnemyHp-H1_2_3;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_5 = H1_2_4+ H1_2_4*0.5f;
			
			float H1_2_6 = Mathf.Round(H1_2_5);
			
			int H1_2_7 = (int)(H1_2_6+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H1_2_7 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1_2_7 <=0)
				{ H1_2_7 =0;}
				enemyDamNum2.text = ""+H1_2_7;
		 		EnemyHp = EnemyHp-H1_2_7;
		}
		}
		
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H1Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H1Dfn;
		int H1Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H1Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam2.SetActive (true);
	}
	
	public void EnemyDamLabel2_3()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		if (bonusDam==0)
		{
			float H1_2_1 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_2 = Mathf.Round(H1_2_1);
			
			int H1_2_3 = (int)(H1_2_2+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H1_2_3 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1_2_3 <=0)
				{ H1_2_3 =0;}
				enemyDamNum3.text = ""+H1_2_3;
		 		EnemyHp = EnemyHp-H1_2_3;
		}
		}
		else if (bonusDam==1)
		{
			float H1_2_4 = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float H1_2_5 = H1_2_4+ H1_2_4*0.5f;
			
			float H1_2_6 = Mathf.Round(H1_2_5);
			
			int H1_2_7 = (int)(H1_2_6+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				H1_2_7 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (H1_2_7 <=0)
				{ H1_2_7 =0;}
				enemyDamNum3.text = ""+H1_2_7;
		 		EnemyHp = EnemyHp-H1_2_7;
		}
		}
		
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int H1Dfn = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + H1Dfn;
		int H1Atk  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + H1Atk;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam3.SetActive (true);
	}
}
