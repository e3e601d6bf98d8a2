/*
 * Resolves hero skill turns and monster skill turns in a battle, and plays out the final attacks
 * of both sides. Hero skills apply their effect through the Jin helpers, then either end the
 * battle when EnemyHp drops to zero or hand the turn on: the plain versions call DrawEnemyAttack
 * at once, and the Cham versions queue FirstRSP 1.2 s later. FinalSkillTest1 picks the monster's
 * move from its gauge f_MskillGage and its active buffs, and MonsterFChoice or MonsterFChoice2
 * picks a final skill by EnemyType, either arming a counter or queuing a final attack. Timing runs
 * on Unity Invoke calls by method name, so the order in which FirstRSP, damage and label calls are
 * queued matters; monster final attacks cancel the pending FirstRSP and queue their own. Shared
 * state lives in BattleManager fields and GameManager.instance.
 */
using UnityEngine;

public partial class BattleManager : MonoBehaviour {

	//---------------------함수들 정리---------------------
	public void HeroSpearAttack() {
		// The hero skills below share one pattern: apply the effect first, then read EnemyHp, so
		// the check sees the HP left after this hit. At zero or below, the enemy's Dead trigger
		// fires and ResultGame runs 1.2 s later, after the animation has time to play. At 1 or
		// more, the enemy answers at once through DrawEnemyAttack.
		HeroSpearAttackJin();

		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			DrawEnemyAttack();
		}
	}

	public void HeroBeamAtk() {
		HeroBeamAtkJin();

		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			DrawEnemyAttack();
		}
	}

	public void HeroBloodAtk() {
		HeroBloodAtkJin();

		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			DrawEnemyAttack();
		}
	}

	public void HeroDefend() {
		HeroDefendJin();
		
		// Shows the defend icon in slot 0 and, 0.6 s later, the hero heal label, before the usual
		// win-or-reply check.
		SkillIcon[0].SetActive(true);
		Invoke("HeroHealLabel", 0.6f);
		
		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			DrawEnemyAttack();
		}
	}

	public void HeroHealMasic() {
		HeroHealJin();
		
		// Caps heroHp after the heal, so a value of 104 with FullHp 100 is set back to 100; values
		// below FullHp are left as they are.
		if(GameManager.instance.heroHp >=GameManager.instance.FullHp) {
			GameManager.instance.heroHp  = GameManager.instance.FullHp;
		}
		
		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			DrawEnemyAttack();
		}
	}

	//------------------------------------------------------------------대화 할때는 Jin 기술, 결투동굴에서는 Cham기술-----------------------

	public void HeroAttack2() {
		// This is the plain attack, with the same win-or-reply tail as the skills above.
		HeroAttackJin();

		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			DrawEnemyAttack();
		}
	}

	public void HeroSpearAttackCham() {
		// Each Cham version uses the same Jin effect as its plain skill. When the enemy survives,
		// it does not answer at once; instead FirstRSP is queued 1.2 s later to start the next
		// round.
		HeroSpearAttackJin();

		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			Invoke("FirstRSP", 1.2f);
		}
	}

	public void HeroBeamAtkCham() {
		HeroBeamAtkJin();

		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			Invoke("FirstRSP", 1.2f);
		}
	}

	public void HeroBloodAtkCham() {
		HeroBloodAtkJin();

		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			Invoke("FirstRSP", 1.2f);
		}
	}

	public void HeroDefendCham() {
		HeroDefendJin();
		
		// As in HeroDefend, this shows icon slot 0 and then the heal label at 0.6 s.
		SkillIcon[0].SetActive(true);
		Invoke("HeroHealLabel", 0.6f);
		
		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			Invoke("FirstRSP", 1.2f);
		}
	}

	public void HeroHealMasicCham() {
		HeroHealJin();
		
		// This is the same cap as in HeroHealMasic: heroHp never stays above FullHp after this
		// heal.
		if(GameManager.instance.heroHp >=GameManager.instance.FullHp) {
			GameManager.instance.heroHp  = GameManager.instance.FullHp;
		}
		
		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			Invoke("FirstRSP", 1.2f);
		}
	}

	public void HeroAttackCham() {
		HeroAttackJin();
		if(EnemyHp <=0) {
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame" , 1.2f);
		}else if(EnemyHp >= 1) {
			Invoke("FirstRSP", 1.2f);
		}
	}

	//-----------------여기부터는 파이널 기술 나열------------
	
	
	//몬스터들 턴 스킬들----------**************************************
	public void MonsterDefend() {
		// Raises the enemy's defence buff, sets its counter label to 3 and starts the next round
		// 1.2 s later.
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Defend");

		// With int bounds, Random.Range leaves out the upper bound, so this gives 0 to 4. Values
		// 0-3 (4 in 5) give the normal buff and 4 (1 in 5) gives the critical one.
		int randomValue = Random.Range(0, 5);

		if(randomValue <= 3) {
			float defBuff = EnemyDfn;
			
			// The buff is never below 1, even when EnemyDfn is 0 or negative, so a defend always
			// adds something.
			if(defBuff <= 1) {
				defBuff = 1;
			}
			
			// FinalSkillTest1 reads EnemyDEFInB to tell whether a buff is active. Each defend
			// overwrites it and resets the counter to 3, so buffs do not stack.
			EnemyDEFInB = Mathf.Round(defBuff);
			
			E_defCountNum = 3;
			E_defLabel.text = string.Empty + E_defCountNum;

			
			enemyHealNum.text = string.Empty + EnemyDEFInB;
			
			// EnemyDEFInB is already whole after Mathf.Round, so adding 0.5 and casting gives the
			// same value; the label shows base plus buff.
			int totalMDfn = EnemyDfn + (int)(EnemyDEFInB +0.5f);
			
			bMDfnLabel.text =string.Empty + totalMDfn;
			
			SkillIcon[2].SetActive(true);
		}else if(randomValue >= 4) {
			CriticalLabel.SetActive(true);

			// The critical buff is 1.5 times EnemyDfn. Example: EnemyDfn 5 gives 7.5, and
			// Mathf.Round returns the even neighbour at .5, so the buff is 8 and the label shows 5
			// + 8 = 13.
			float defBuff = EnemyDfn + EnemyDfn * 0.5f;
			
			if(defBuff <= 1) {
				defBuff = 1;
			}
			
			EnemyDEFInB = Mathf.Round(defBuff);

			
			
			E_defCountNum = 3;
			E_defLabel.text = string.Empty + E_defCountNum;
			
			
			enemyHealNum.text = string.Empty + EnemyDEFInB;
			
			int totalMDfn = EnemyDfn + (int)(EnemyDEFInB +0.5f);
			
			bMDfnLabel.text =string.Empty + totalMDfn;
			
			SkillIcon[2].SetActive(true);
		}


		// Both branches end the same way: the heal label shows at 0.6 s and the next round starts
		// at 1.2 s.
		Invoke("EnemyHealLabel", 0.6f);
		Invoke("FirstRSP", 1.2f);

	}

	public void MonsterAttackUp() {
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("PowerUp");

		// The branch here depends on bonusDam, not on a roll made in this method. Below 1, the
		// buff equals EnemyAtk; at 1 or more it is doubled. Example: EnemyAtk 6 gives buff 6 and
		// total 12 normally, or buff 12 and total 18 on a critical.
		if(bonusDam <1) {
			float EnemyAtkFloat = EnemyAtk;

			EnemyATKInB = Mathf.Round(EnemyAtkFloat);

			// As with defence, each attack-up overwrites EnemyATKInB and resets its counter to 3.
			E_atkCountNum = 3;
			E_atkLabel.text = string.Empty + E_atkCountNum;
			
			enemyAtkNum.text = string.Empty + EnemyATKInB;
			
			int totalMAtk = EnemyAtk + (int)(EnemyATKInB +0.5f);
			
			bMAtkLabel.text = string.Empty + totalMAtk;

			SkillIcon[3].SetActive(true);

		}else if(bonusDam >= 1) {
			CriticalLabel.SetActive(true);

			float EnemyAtkFloat = EnemyAtk + EnemyAtk;
			
			EnemyATKInB = Mathf.Round(EnemyAtkFloat);
			
			E_atkCountNum = 3;
			E_atkLabel.text = string.Empty + E_atkCountNum;
			
			enemyAtkNum.text = string.Empty + EnemyATKInB;
			
			int totalMAtk = EnemyAtk + (int)(EnemyATKInB +0.5f);
			
			bMAtkLabel.text = string.Empty + totalMAtk;

			SkillIcon[3].SetActive(true);
		}


		// The attack label shows at 0.6 s and the next round starts at 1.2 s, whichever branch
		// ran.
		Invoke("EnemyAtkLabel", 0.6f);
		Invoke("FirstRSP", 1.2f);
	}

	//파이널 기술----------------------------------------**********************************파이널스킬***************************
	
	
	public void MonsterFChoice() {

		// Type 0 rolls 0-4. Rolls 0-2 (3 in 5) launch FinalMonsterAttack, 3 arms the reflect
		// counter at 3, and 4 arms the blood-absorb counter at 4.
		if(EnemyType == 0) {
			int randomFLines2 = Random.Range(0, 5);

			if(randomFLines2 <= 2) {
				// Invoke with a delay of 0 queues the call instead of running it now. FirstRSP at
				// the end of this method is therefore queued first, and FinalMonsterAttack's
				// CancelInvoke then removes it.
				Invoke("FinalMonsterAttack" , 0f);
			}else if(randomFLines2 == 3) {
				MonsterReflect = 3;
				E_QuestionLabel2.text = string.Empty+MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				// Arming a counter empties the gauge here. The attack branches leave the gauge
				// alone; the damage methods reset it when the hit lands.
				f_MskillGage =0;
			}else if(randomFLines2 >= 4) {
				MonsterBloodAbsorb = 4; 
				E_QuestionLabel4.text = string.Empty+MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}else if(EnemyType == 1) {
			// Type 1 rolls 0-5. Rolls 0-2 (half) arm attack-cancel at 3, 3 launches
			// FinalMonsterAttackNormal, and 4-5 arm blood-absorb at 4.
			int randomFLines2 = Random.Range(0, 6);
			
			if(randomFLines2 <= 2) {
				MonsterAtkCancel = 3; 
				E_QuestionLabel.text = string.Empty+MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 == 3) {
				Invoke("FinalMonsterAttackNormal" , 0f);
			}else if(randomFLines2 >= 4) {
				MonsterBloodAbsorb = 4;
				E_QuestionLabel4.text = string.Empty+MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}else if(EnemyType == 2) {
			// Type 2 never attacks here. Rolls 0-1 arm reflect at 3, 2-3 arm final-cancel at 4,
			// and 4-5 arm attack-cancel at 3.
			int randomFLines2 = Random.Range(0, 6);
			
			if(randomFLines2 <= 1) {
				MonsterReflect = 3;
				E_QuestionLabel2.text = string.Empty+MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 == 2 || randomFLines2 ==3) {
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = string.Empty+MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 >= 4) {
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = string.Empty+MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}else if(EnemyType == 3) {
			// Type 3 rolls 0-5. Rolls 0-1 arm final-cancel, 2 launches FinalMonsterAttack, 3 arms
			// attack-cancel, and 4-5 arm reflect.
			int randomFLines2 = Random.Range(0, 6);
			
			if(randomFLines2 <=1 ) {
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = string.Empty+MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 == 2) {
				Invoke("FinalMonsterAttack" , 0f);
			}else if(randomFLines2 == 3) {
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = string.Empty+MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 >= 4) {
				MonsterReflect = 3;
				E_QuestionLabel2.text = string.Empty+MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}

		// For an EnemyType outside 0-3, no skill is chosen and only this FirstRSP runs, 2 s later.
		Invoke("FirstRSP", 2f);

	}

	public void MonsterFChoice2() {


		
		// This matches MonsterFChoice except for type 3, where roll 2 launches
		// FinalMonsterAttackNormal instead.
		if(EnemyType == 0) {
			int randomFLines2 = Random.Range(0, 5);
			
			if(randomFLines2 <= 2) {
				Invoke("FinalMonsterAttack" , 0f);
			}else if(randomFLines2 == 3) {
				MonsterReflect = 3;
				E_QuestionLabel2.text = string.Empty+MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 >= 4) {
				MonsterBloodAbsorb = 4; 
				E_QuestionLabel4.text = string.Empty+MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}else if(EnemyType == 1) {
			int randomFLines2 = Random.Range(0, 6);
			
			if(randomFLines2 <= 2) {
				MonsterAtkCancel = 3; 
				E_QuestionLabel.text = string.Empty+MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 == 3) {
				Invoke("FinalMonsterAttackNormal" , 0f);
			}else if(randomFLines2 >= 4) {
				MonsterBloodAbsorb = 4;
				E_QuestionLabel4.text = string.Empty+MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}else if(EnemyType == 2) {
			int randomFLines2 = Random.Range(0, 6);
			
			if(randomFLines2 <= 1) {
				MonsterReflect = 3;
				E_QuestionLabel2.text = string.Empty+MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 == 2 || randomFLines2 ==3) {
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = string.Empty+MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 >= 4) {
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = string.Empty+MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}else if(EnemyType == 3) {
			int randomFLines2 = Random.Range(0, 6);
			
			if(randomFLines2 <=1 ) {
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = string.Empty+MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 == 2) {
				Invoke("FinalMonsterAttackNormal" , 0f);
			}else if(randomFLines2 == 3) {
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = string.Empty+MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}else if(randomFLines2 >= 4) {
				MonsterReflect = 3;
				E_QuestionLabel2.text = string.Empty+MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage =0;
			}
		}
		
		// Here too, a final attack cancels this queued FirstRSP and queues its own.
		Invoke("FirstRSP", 2f);
		
	}
	

	public void FinalSkillTest1() {
	

		// Nothing is queued when EnemyHp is 0 or less. Nothing is queued either when f_MskillGage
		// is above 10, because neither gauge branch matches.
		if(EnemyHp > 0) {


			// At exactly half HP this first branch is taken. The second branch holds the same
			// choices, so the move does not depend on which half of its HP the enemy is in.
			if(EnemyHp >= EnemyFullHp /2) {


				if(f_MskillGage == 10) {
				
					// With a full gauge the roll is 0-6. With no buff active, 0-3 (4 in 7) go to a
					// final skill through MonsterFChoice, 4 defends, 5 raises attack and 6 is a
					// plain EnemyAttack.
					E_AttackType = Random.Range(0, 7);
					
					if(EnemyDEFInB == 0 && EnemyATKInB == 0) {
						if(E_AttackType <= 3) {
							Invoke("MonsterFChoice" , 0);
						}else if(E_AttackType == 4) {
							Invoke("MonsterDefend" , 0);
						}else if(E_AttackType == 5) {
							Invoke("MonsterAttackUp" , 0);
						}else if(E_AttackType >= 6) {
							Invoke("EnemyAttack",0);
						}
					}else if(EnemyDEFInB > 0 || EnemyATKInB >0) {
						
						// While a buff is active, no further defend or attack-up is offered: rolls
						// 0-1 (2 in 3) pick a final skill and 2 picks a plain attack.
						int randomValueUpDef = Random.Range(0, 3);
						
						if(randomValueUpDef <2) {
							Invoke("MonsterFChoice" , 0);
						}else if(randomValueUpDef >=2) {
							Invoke("EnemyAttack",0);
						}
					}
					
				}else if(f_MskillGage < 10) {
					
					// Below a full gauge the roll is 0-5. With no buff active, 0-3 (4 in 6)
					// attack, 4 defends and 5 raises attack; with a buff active, the move is
					// always a plain attack.
					E_AttackType = Random.Range(0, 6);
					
					if(EnemyDEFInB == 0 && EnemyATKInB == 0) {
						if(E_AttackType <= 3) {
							Invoke("EnemyAttack",0);
						}else if(E_AttackType == 4) {
							Invoke("MonsterDefend" , 0);
						}else if(E_AttackType >= 5) {
							Invoke("MonsterAttackUp" , 0);
						}
					}else if(EnemyDEFInB > 0 || EnemyATKInB >0) {
						Invoke("EnemyAttack",0);
					}
				}
			
			}else if(EnemyHp <= EnemyFullHp /2) 
			{
				if(f_MskillGage == 10) {
				
					E_AttackType = Random.Range(0, 7);
					
					if(EnemyDEFInB == 0 && EnemyATKInB == 0) {
						if(E_AttackType <= 3) {
							Invoke("MonsterFChoice" , 0);
						}else if(E_AttackType == 4) {
							Invoke("MonsterDefend" , 0);
						}else if(E_AttackType == 5) {
							Invoke("MonsterAttackUp" , 0);
						}else if(E_AttackType >= 6) {
							Invoke("EnemyAttack",0);
						}
					}else if(EnemyDEFInB > 0 || EnemyATKInB >0) {
						
						int randomValueUpDef = Random.Range(0, 3);
						
						if(randomValueUpDef <2) {
							Invoke("MonsterFChoice" , 0);
						}else if(randomValueUpDef >=2) {
							Invoke("EnemyAttack",0);
						}
					}
					
				}else if(f_MskillGage < 10) {
				
					E_AttackType = Random.Range(0, 6);
						
					if(EnemyDEFInB == 0 && EnemyATKInB == 0) {
						if(E_AttackType <= 3) {
							Invoke("EnemyAttack",0);
						}else if(E_AttackType == 4) {
							Invoke("MonsterDefend" , 0);
						}else if(E_AttackType >= 5) {
							Invoke("MonsterAttackUp" , 0);
						}
					}else if(EnemyDEFInB > 0 || EnemyATKInB >0) {
						Invoke("EnemyAttack",0);
					}
				}
			}
		}
	}
	

	public void HeroFinalSelect() {
		// This only activates the finalSkill object; it neither starts an attack nor queues a
		// round.
		finalSkill.SetActive(true);
	}

	//기타-----------------------
	//몬스터 파이널 공격
	public void FinalMonsterAttack() {
		
		// Damage for this attack comes from HeroDamLabel1, which subtracts the hero's defence from
		// a tripled hit.
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("FinalAttack");

		// Damage lands at 2.2 s with the animation; the next round starts just after it, in place of
		// the one the monster's choice queued.
		CancelInvoke("FirstRSP");
		Invoke("HeroDamLabel1", 2.2f);
		Invoke("FirstRSP", 2.3f);
	}

	public void FinalMonsterAttackNormal() {
		// This version uses HeroDamLabel1Normal: damage still lands at 2.2 s, and the next round
		// starts at 2.4 s.
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("FinalAttack");
		
		CancelInvoke("FirstRSP");
		Invoke("HeroDamLabel1Normal", 2.2f);
		Invoke("FirstRSP", 2.4f);
	}

	////여기부터 기술
	public void HeroFinalAttack() { 
		

		//---------------튜토리얼 파이널 추가
		if(GameManager.instance.tutorialNum ==1) {
			// During tutorial step 1, this swaps tutorial hint 15 for hint 18.
			tutoLabel[15].SetActive(false);
			tutoLabel[18].SetActive(true);
		}
		
		// Resets the attack-type icons to slot 0, sets AttackType to 0, zeroes the three
		// finalSkillSumNum counters and hides finalAttackObj 1-3, so the next final starts from an
		// empty state.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_01");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		
		AttackType = 0;
		
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;

		finalAttackObj[1].SetActive(false);
		finalAttackObj[2].SetActive(false);
		finalAttackObj[3].SetActive(false);
		
		// With a reflect counter armed, HeroDamLabelFinal runs 9 s later. Unlike the _Win version,
		// this method queues no FirstRSP.
		if(MonsterReflect >= 1) {
			Invoke("HeroDamLabelFinal", 9);
		}
	} 

	public void HeroFinalAttack2() {   
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_02");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;

		volcanoObj[1].SetActive(false);
		volcanoObj[2].SetActive(false);
		volcanoObj[3].SetActive(false);
		if(MonsterReflect >= 1) {
			// The second final waits 10 s before its reflect damage and clears volcanoObj 1-3
			// instead.
			Invoke("HeroDamLabelFinal2", 10f);
		}

	}
	
	public void HeroFinalAttack3() {
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_03");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;
		
		// The third final clears healObj 1-3 and, in both versions, has no reflect check.
		healObj[1].SetActive(false);
		healObj[2].SetActive(false);
		healObj[3].SetActive(false);
	}



	//---------------------------승리셀프 파이널-----------------
	public void HeroFinalAttack_Win() { 
		// The _Win versions do the same setup but also queue FirstRSP themselves. Reflect damage
		// lands 0.5 s before the next round (8.5 s and 9 s, or 9.5 s and 10 s), and the third
		// final starts the next round at 7.5 s.
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_01");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		
		AttackType = 0;
		
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;

		finalAttackObj[1].SetActive(false);
		finalAttackObj[2].SetActive(false);
		finalAttackObj[3].SetActive(false);

		if(MonsterReflect >= 1) {
			Invoke("HeroDamLabelFinal", 8.5f);
		}
		Invoke("FirstRSP", 9f);
	} 
	
	public void HeroFinalAttack2_Win() {   
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_02");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;
		
		volcanoObj[1].SetActive(false);
		volcanoObj[2].SetActive(false);
		volcanoObj[3].SetActive(false);

		if(MonsterReflect >= 1) {
			Invoke("HeroDamLabelFinal2", 9.5f);
		}
		Invoke("FirstRSP", 10f);
		
	}
	
	public void HeroFinalAttack3_Win() {
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_03");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;
		
		healObj[1].SetActive(false);
		healObj[2].SetActive(false);
		healObj[3].SetActive(false);

		Invoke("FirstRSP", 7.5f);
	}

	//몬스터 파이널 스킬
	public void HeroDamLabel1Normal() {
		
		// Picks the hero's hit reaction: ShockBoth when both buffs are up, ShockAttack for the
		// attack buff alone, ShockDefend for defence alone, and Shock otherwise. PowerUpObj shows
		// whenever the attack buff is up.
		if(heroATKInB > 0) {
			
			if(heroATKInB > 0 && heroDEFInB > 0) {
				PowerUpObj.SetActive(true);
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			}else if(heroATKInB > 0) {
				PowerUpObj.SetActive(true);
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockAttack");
			}
			
		}else if(heroDEFInB > 0) {
			if(heroATKInB > 0 && heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			}else if(heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockDefend");
			}
		}else {
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock");
		}

		// Rolls 0-4: values 0-3 (4 in 5) are a normal hit and 4 is a critical.
		int randomValue = Random.Range(0, 5);
		
		if(randomValue <= 3) {
			// The normal hit ignores the hero's defence and never goes below 0. Example: EnemyAtk
			// 6 with buff 6 deals 12.
			int totalDam = EnemyAtk + (int)(EnemyATKInB);
			
			if(totalDam <= 0) {
				totalDam = 0;
			}
				
			heroDamNum.text = string.Empty + totalDam;
			GameManager.instance.heroHp -= totalDam;
			
			Invoke("HeroDamLabel", 0f);

			// Blood-absorb heals the enemy by exactly the damage dealt and shows that number 1 s
			// later.
			if(MonsterBloodAbsorb >=1) {
				EnemyHp +=totalDam;
				Invoke("EnemyHealLabel2", 1f );
				enemyHealNum2.text = string.Empty + totalDam;
				Invoke("HeroBloodAni", 0f);
			}
		}else if(randomValue >= 4) {
			CriticalLabel.SetActive(true);
			
			float damMathTotal;
			int damTotal;
			
			// The critical adds half of attack plus buff, rounded. Example: (6 + 6) × 0.5 = 6
			// gives 18; EnemyAtk 5 with no buff gives 2.5, which rounds to the even 2, so the hit
			// deals 7.
			damMathTotal = Mathf.Round((EnemyAtk + (int)(EnemyATKInB+0.5f)) * 0.5f);

			damTotal = (int)damMathTotal;
			
			int totalDam2 = EnemyAtk + (int)(EnemyATKInB) + damTotal ;
			
			heroDamNum.text = string.Empty + totalDam2;
			GameManager.instance.heroHp -= totalDam2;
			
			Invoke("HeroDamLabel", 0f);

			if(MonsterBloodAbsorb >=1) {
				EnemyHp +=totalDam2;
				Invoke("EnemyHealLabel2", 1f );
				enemyHealNum2.text = string.Empty + totalDam2;
				Invoke("HeroBloodAni", 0f);
			}
		}
		
		// Refreshes the hero labels after the hit; the shown attack and defence totals include the
		// rounded buffs.
		bHeroLvLabel.text = string.Empty + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp +" / " + GameManager.instance.FullHp;
		
		int totalAtk = GameManager.instance.totalAtk + (int)(heroATKInB +0.5f) ;
		
		bHeroAtkLabel.text = string.Empty + totalAtk;
		
		int totalDef = GameManager.instance.totalDef + (int)(heroDEFInB +0.5f);
		
		bHeroDfnLabel.text = string.Empty + totalDef;
		
		// Dividing by a float keeps the bar ratio's fraction instead of truncating.
		bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;


		// Emptying the gauge means FinalSkillTest1 next takes its below-10 branch.
		f_MskillGage =0;
	}

	public void HeroDamLabel1() {
		
		if(heroATKInB > 0) {
			
			if(heroATKInB > 0 && heroDEFInB > 0) {
				PowerUpObj.SetActive(true);
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			}else if(heroATKInB > 0) {
				PowerUpObj.SetActive(true);
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockAttack");
			}
			
		}else if(heroDEFInB > 0) {
			if(heroATKInB > 0 && heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			}else if(heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockDefend");
			}
		}else {
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock");
		}
		
		// bonusDam chooses between the normal hit and the critical one.
		if(bonusDam <1) {

			// Attack plus buff is tripled, then the hero's defence plus buff is subtracted, with a
			// floor of 0. Example: EnemyAtk 6, no buff, totalDef 10 gives 18 - 10 = 8.
			int totalDam = 
				((EnemyAtk + (int)( EnemyATKInB) ) *3) 
					- (GameManager.instance.totalDef + (int)( heroDEFInB+ 0.5f) );

			if(totalDam <=0) {
				totalDam = 0;
			}
				
			heroDamNum.text = string.Empty + totalDam;
			GameManager.instance.heroHp -= totalDam;
			
			Invoke("HeroDamLabel", 0f);

			if(MonsterBloodAbsorb >=1) {
				EnemyHp +=totalDam;
				Invoke("EnemyHealLabel2", 1f );
				enemyHealNum2.text = string.Empty + totalDam;
				Invoke("HeroBloodAni", 0f);
			}

		}else if(bonusDam >= 1) {
			CriticalLabel.SetActive(true);

			float damMathTotal;
			int damTotal;
			
			// damTotal equals attack plus buff, so the critical doubles the base before tripling.
			// Example: (6 + 0 + 6) × 3 - 10 = 26.
			damMathTotal = Mathf.Round((EnemyAtk + (int)(EnemyATKInB+0.5f)) * 1f);

			damTotal = (int)damMathTotal;
			
			int totalDam2 = 
				((EnemyAtk + (int)(EnemyATKInB) + damTotal) * 3)
					- (GameManager.instance.totalDef + (int)( heroDEFInB+ 0.5f) );

			if(totalDam2 <=0) {
				totalDam2 = 0;
			}

			
			heroDamNum.text = string.Empty + totalDam2;
			GameManager.instance.heroHp -= totalDam2;
			
			Invoke("HeroDamLabel", 0f);

			if(MonsterBloodAbsorb >=1) {
				EnemyHp +=totalDam2;
				Invoke("EnemyHealLabel2", 1f );
				enemyHealNum2.text = string.Empty + totalDam2;
				Invoke("HeroBloodAni", 0f);
			}

		}
		
		bHeroLvLabel.text = string.Empty + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp +" / " + GameManager.instance.FullHp;
		
		int totalAtk = GameManager.instance.totalAtk + (int)(heroATKInB +0.5f) ;
		
		bHeroAtkLabel.text = string.Empty + totalAtk;
		
		int totalDef = GameManager.instance.totalDef + (int)(heroDEFInB +0.5f);
		
		bHeroDfnLabel.text = string.Empty + totalDef;
		
		
		bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;

		// As in HeroDamLabel1Normal, the gauge empties once the monster's final has landed.
		f_MskillGage =0;
	}
}
