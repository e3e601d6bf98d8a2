/*
 * Applies the numbers of single hits in a battle and rebuilds the battle panels afterwards.
 * Hero-side methods lower or restore GameManager.instance.heroHp and pick an Animator trigger on
 * HeroAttackMotion from the hero's in-battle attack and defence buffs. Enemy-side methods lower
 * EnemyHp: bonusDam chooses a plain or enlarged hit, and MonsterAtkCancel can cancel it; each
 * method writes into its own numbered label and shows its own numbered object. Follow-up label and
 * animation methods are queued by name through Invoke rather than called. Every method also resets
 * a skill gauge.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class BattleManager : MonoBehaviour {

// ==========Attack Labels------Hero
	public void HeroDamLabel2()
	{
		// The branches map the two buffs to one trigger: attack and defence both positive give
		// ShockBoth, attack only gives ShockAttack, defence only gives ShockDefend, and neither
		// gives Shock. PowerUpObj is shown only when the attack buff is positive.
		if (heroATKInB > 0) 
		{
			if (heroATKInB > 0 && heroDEFInB > 0) 
			{
					PowerUpObj.SetActive (true);
				
					HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			} 
			else if (heroATKInB > 0) 
			{
					// PowerUpObj is only ever activated in these methods; nothing in this file
					// turns it off again.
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
		
		// (int)(x+0.5f) rounds a non-negative buff half up, so 2.5 becomes 3 and 2.4 becomes 2.
		// With totalAtk 20 and heroATKInB 2.6, points is 20 + 3 = 23.
		int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							// The hero is hurt by the hero's own buffed attack less the enemy's
							// buffed defence: with points 23, EnemyDfn 10 and EnemyDEFInB 1.4, the
							// hit is 23 - 10 - 1 = 12.
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
		{
			// A defence at or above the attack gives a negative number that would add HP, so it is
			// clamped to zero. heroHp itself is not floored here and can drop below zero.
			if (finalDam <=0)
			{ finalDam =0;
				}
				heroDamNum2.text = "" + finalDam;
		 		GameManager.instance.heroHp = GameManager.instance.heroHp-finalDam;
				
		}
		// Invoke by name with zero delay queues HeroDamLabel22 rather than running it now, so it
		// runs after this method has finished changing HP and labels.
		Invoke("HeroDamLabel22",0);
		
		// The drain step runs only when MonsterBloodAbsorb is 1 or more. It reuses finalDam after
		// the clamp, so a blocked hit drains nothing.
		if (MonsterBloodAbsorb>=1)
		{
			// finalDam was floored at zero above, so the drain can only raise EnemyHp, and by
			// exactly the damage dealt. EnemyHp is not capped at EnemyFullHp here.
			EnemyHp= EnemyHp+finalDam;
		// EnemyHealLabel2 is deferred by one second, but enemyHealNum2 is filled in straight away,
		// before that delay runs out.
		Invoke("EnemyHealLabel2",1);
		
		enemyHealNum2.text = "" + finalDam;
        
		// HeroBloodAni is queued with zero delay, so it also runs only after this method returns.
		Invoke("HeroBloodAni",0);
		}
		
		// The hero panel is rebuilt in full: level, HP as "current / full", and attack and defence
		// with the buffs rounded half up, the same way the damage sum uses them.
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int heroAtkInbTotal  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + heroAtkInbTotal;
		int heroDefInbTotal = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + heroDefInbTotal;
			
			// Dividing by a float avoids integer division: 30 of 120 fills 0.25 rather than 0.
			// FullHp must be non-zero.
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			// The monster-side gauge is set to zero after each hit the hero takes here; no bar is
			// redrawn for it in this method.
			f_MskillGage =0;
	}
	
	/// <summary>
	/// Same trigger choice, panel refresh and gauge reset as HeroDamLabel2. Here the hit is eight
	/// times the difference and there is no drain step. A Reflect trigger also plays on
	/// MonsterFinalEffect.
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
		
		int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							// The multiply comes before the clamp: attack 23 against defence 11
							// gives 12 × 8 = 96. Any negative difference stays negative after
							// multiplying and is clamped to 0 below.
							int finalDam = (points - EnemyDfn-(int)(EnemyDEFInB+0.5f))*8;
		{
			if (finalDam <=0)
			{ finalDam =0;
				}
				heroDamNum2.text = "" + finalDam;
		 		// heroHp is not floored at zero here either, so a large hit can push it negative,
		 		// and the bar fill below then becomes a negative fraction.
		 		GameManager.instance.heroHp = GameManager.instance.heroHp-finalDam;
				
		}
		
		MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
		
		Invoke("HeroDamLabel22",0);
		
			bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int heroAtkInbTotal  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + heroAtkInbTotal;
		int heroDefInbTotal = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + heroDefInbTotal;
			
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			f_MskillGage =0;
	}

/// <summary>
/// A variant whose hit ignores all defence: it is the hero's buffed attack times five, with the
/// same triggers, Reflect effect and panel refresh as HeroDamLabelFinal.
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
		
		// The sum is made of ints, so totAtk already holds a whole number. The Mathf.Round and the
		// +0.5 truncation that follow leave it unchanged whenever it is zero or more.
		float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
		
		float totAtkFin= Mathf.Round(totAtk);
		
		// The cast binds before the multiply, so the whole attack is multiplied: 23 gives 115. The
		// zero clamp below only matters if attack plus buff is negative.
		int finalDam = (int)(totAtkFin+0.5f)*5;
		
		if (finalDam <=0)
		{ finalDam = 0;}
				heroDamNum2.text = "" + finalDam;
		 		GameManager.instance.heroHp = GameManager.instance.heroHp - finalDam;
		
		MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
		
		Invoke("HeroDamLabel22",0);
		
			bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int heroAtkInbTotal  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + heroAtkInbTotal;
		int heroDefInbTotal = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + heroDefInbTotal;
			
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			f_MskillGage =0;
	}
	
	/// <summary>
	/// Restores the hero to exactly FullHp, because heal is the missing amount: with 120 full and
	/// 45 current, heal is 75 and heroHp ends at 120. If heroHp is already at or above FullHp, heal
	/// is clamped to 0 and HP stays as it is.
	/// </summary>
	public void HeroHealLabel1()
	{
		int heal = GameManager.instance.FullHp - GameManager.instance.heroHp;
		
		{
			if (heal <=0)
			{ heal =0;}
				heroFinalHealNum.text = "" + heal;
		 		GameManager.instance.heroHp = GameManager.instance.heroHp+heal;
				
		}
		// HeroFinalHealLabel is queued by name, and heroFinalHealNum already holds the amount by
		// the time it runs.
		Invoke("HeroFinalHealLabel",0);
		
			bHeroLvLabel.text = "" + GameManager.instance.heroLv;
			bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
			
		int heroAtkInbTotal  = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);		
			bHeroAtkLabel.text = "" + heroAtkInbTotal;
		int heroDefInbTotal = GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);		
			bHeroDfnLabel.text = "" + heroDefInbTotal;
		
		
			bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
			
			// This method clears the hero-side gauge f_skillGage and redraws its bar. The damage
			// methods above clear f_MskillGage and draw no bar.
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
	}
		


// ==========Attack Labels------Enemy
	public void EnemyDamLabel1 () 
	{
		// Among EnemyDamLabel1 to 8, only hits 1 and 3 fire Shock on EnemyNumB[EnemyListNum], so
		// EnemyListNum must be a valid index into that array.
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		// bonusDam picks the size of the hit: 0 gives a plain hit and 1 adds half the attack. Any
		// other value skips both branches, so EnemyHp and enemyDamNum1 keep their old values,
		// while the panel still refreshes and enemyDam1 is still shown.
		if (bonusDam==0)
		{
			// The hit is the hero's total attack plus the buff rounded half up, less the enemy's
			// defence plus its buff rounded the same way.
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			// Attack cancel wins over any damage: the hit becomes 0 and AtkCancel plays on
			// MonsterFinalEffect, whatever the sum was.
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				// The clamp keeps a weak hit from adding to EnemyHp. EnemyHp itself is not clamped
				// and can fall below zero, and the HP label then shows a negative number.
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum1.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			// The attack is worked out once as a float for halving and again as an int in the sum
			// below; both hold the same whole number.
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			// Mathf.Round sends halves to the even neighbour: attack 23 gives 11.5, which rounds
			// to 12, while attack 21 gives 10.5, which rounds to 10.
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							// With attack 23 the bonus makes points 23 + 12 = 35, so against a
							// buffed defence of 11 the hit is 24.
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum1.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		
			// The enemy panel is rebuilt after the hit, showing defence and attack with their
			// buffs rounded half up.
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			// Each enemy hit empties the hero skill gauge and redraws its bar at zero.
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			// Each numbered method shows its own enemyDamN object and writes its own enemyDamNumN
			// label, so the hit number always lands in the slot that matches the method.
			enemyDam1.SetActive (true);
	}
	
	/// <summary>
	/// Same calculation, cancel handling and refresh as EnemyDamLabel1, but it writes to
	/// enemyDamNum2 and enemyDam2 and fires no Shock trigger.
	/// </summary>
	public void EnemyDamLabel2()
	{
		if (bonusDam==0)
		{
			
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
				
				
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum2.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
				
				
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum2.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		 	
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam2.SetActive (true);
	}
	
	/// <summary>
	/// Same as EnemyDamLabel1, Shock trigger included, except that it writes to enemyDamNum3 and
	/// shows enemyDam3.
	/// </summary>
	public void EnemyDamLabel3()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		
		if (bonusDam==0)
		{
			
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum3.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum3.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam3.SetActive (true);
	}
	
		/// <summary>
		/// Fourth copy of the hit. It uses enemyDamNum4 and enemyDam4 and fires no Shock trigger.
		/// </summary>
		public void EnemyDamLabel4()
	{
		
		if (bonusDam==0)
		{
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum4.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum4.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		 	
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam4.SetActive (true);
	}
	
	/// <summary>
	/// Fifth copy of the hit. It uses enemyDamNum5 and enemyDam5 and fires no Shock trigger.
	/// </summary>
	public void	EnemyDamLabel5()
	{
		
		if (bonusDam==0)
		{
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum5.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum5.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam5.SetActive (true);
	}
	
		/// <summary>
		/// Sixth copy of the hit. It uses enemyDamNum6 and enemyDam6 and fires no Shock trigger.
		/// </summary>
		public void	EnemyDamLabel6()
	{
		if (bonusDam==0)
		{
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum6.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum6.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam6.SetActive (true);
	}
	
	/// <summary>
	/// Seventh copy of the hit. It uses enemyDamNum7 and enemyDam7 and fires no Shock trigger.
	/// </summary>
	public void	EnemyDamLabel7()
	{
		if (bonusDam==0)
		{
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum7.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum7.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam7.SetActive (true);
	}
	
		/// <summary>
		/// Eighth copy of the hit. Of the eight numbered hits, it is the only one that checks for
		/// the enemy's death after applying damage.
		/// </summary>
		public void	EnemyDamLabel8()
	{
		if (bonusDam==0)
		{
			int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
							int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
				
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum8.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		else if (bonusDam==1)
		{
			float pointsNum = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float halfToNum = Mathf.Round(pointsNum*0.5f);
			
			int halfToInt = (int)halfToNum;
							int points = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f)+halfToInt;
			int finalDam = points - EnemyDfn-(int)(EnemyDEFInB+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				finalDam = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			
			
			{
				if (finalDam <=0)
				{ finalDam =0;}
				enemyDamNum8.text = ""+finalDam;
		 		EnemyHp = EnemyHp-finalDam;
		}
		}
		 	 
		 
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam8.SetActive (true);
			
			// The check runs after the panel refresh, so the final HP is on screen when Dead
			// plays. ResultGame is queued by name 1.2 seconds later and is not scheduled while
			// EnemyHp is above zero.
			if (EnemyHp <=0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			
			Invoke("ResultGame",1.2f);
			}
	}

	/// <summary>
	/// A second series of hits for slots 1 to 3 that leaves enemy defence out of the sum. Shock
	/// fires on the current enemy in all three.
	/// </summary>
	public void EnemyDamLabel2_1 () 
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		
		if (bonusDam==0)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float totAtkFin = Mathf.Round(totAtk);
			
			// totAtkFin is already a whole number, so adding 0.5 and truncating leaves it unchanged.
			// The hit is plain attack plus rounded buff, with no enemy defence taken off.
			int totAtkFin2 = (int)(totAtkFin+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (totAtkFin2 <=0)
				{ totAtkFin2 =0;}
				enemyDamNum1.text = ""+totAtkFin2;
		 		EnemyHp = EnemyHp-totAtkFin2;
		}
		}
		else if (bonusDam==1)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			// The bonus is applied to the whole attack before rounding: 23 × 1.5 = 34.5, which
			// Mathf.Round sends to 34. The EnemyDamLabel series rounds the half on its own first
			// and gives 35 for the same attack.
			float totAtkBonus = totAtk+ totAtk*0.5f;
			
			float totAtkFin = Mathf.Round(totAtkBonus);
			
			// For a non-negative rounded value, the +0.5 truncation changes nothing; it only turns
			// the float into an int.
			int totAtkFin2 = (int)(totAtkFin+0.5f);
			
			// The cancel check comes after the bonus, so a cancelled hit shows 0 whatever bonusDam
			// was.
			if (MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (totAtkFin2 <=0)
				{ totAtkFin2 =0;}
				enemyDamNum1.text = ""+totAtkFin2;
		 		EnemyHp = EnemyHp-totAtkFin2;
		}
		}
		
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			// This method shares enemyDam1 and enemyDamNum1 with EnemyDamLabel1, so whichever of
			// the two ran last sets the text shown.
			enemyDam1.SetActive (true);
	}
	
	/// <summary>
	/// Copy of EnemyDamLabel2_1 that writes enemyDamNum2 and shows enemyDam2.
	/// </summary>
	public void EnemyDamLabel2_2()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		if (bonusDam==0)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float totAtkFin = Mathf.Round(totAtk);
			
			int totAtkFin2 = (int)(totAtkFin+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (totAtkFin2 <=0)
				{ totAtkFin2 =0;}
				enemyDamNum2.text = ""+totAtkFin2;
		 		EnemyHp = EnemyHp-totAtkFin2;
		}
		}
		else if (bonusDam==1)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float totAtkBonus = totAtk+ totAtk*0.5f;
			
			float totAtkFin = Mathf.Round(totAtkBonus);
			
			int totAtkFin2 = (int)(totAtkFin+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (totAtkFin2 <=0)
				{ totAtkFin2 =0;}
				enemyDamNum2.text = ""+totAtkFin2;
		 		EnemyHp = EnemyHp-totAtkFin2;
		}
		}
		
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam2.SetActive (true);
	}
	
	/// <summary>
	/// Copy of EnemyDamLabel2_1 that writes enemyDamNum3 and shows enemyDam3.
	/// </summary>
	public void EnemyDamLabel2_3()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
		if (bonusDam==0)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float totAtkFin = Mathf.Round(totAtk);
			
			int totAtkFin2 = (int)(totAtkFin+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (totAtkFin2 <=0)
				{ totAtkFin2 =0;}
				enemyDamNum3.text = ""+totAtkFin2;
		 		EnemyHp = EnemyHp-totAtkFin2;
		}
		}
		else if (bonusDam==1)
		{
			float totAtk = GameManager.instance.totalAtk + (int)(heroATKInB+0.5f);
			
			float totAtkBonus = totAtk+ totAtk*0.5f;
			
			float totAtkFin = Mathf.Round(totAtkBonus);
			
			int totAtkFin2 = (int)(totAtkFin+0.5f);
			
			if (MonsterAtkCancel>=1)
			{
				totAtkFin2 = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
				}
			
			{
				if (totAtkFin2 <=0)
				{ totAtkFin2 =0;}
				enemyDamNum3.text = ""+totAtkFin2;
		 		EnemyHp = EnemyHp-totAtkFin2;
		}
		}
		
			bMLvLabel.text = "" + EnemyLv;
			bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
			
		int enemyDefInbTotal = EnemyDfn+(int)(EnemyDEFInB+0.5f);		
			bMDfnLabel.text = "" + enemyDefInbTotal;
		int enemyAtkInbTotal  = EnemyAtk + (int)(EnemyATKInB+0.5f);		
			bMAtkLabel.text = "" + enemyAtkInbTotal;
		
			bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			
			f_skillGage =0;
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			
			enemyDam3.SetActive (true);
	}
}
