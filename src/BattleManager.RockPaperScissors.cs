/*
 * Plays one rock-paper-scissors round of a battle and the damage steps that follow it. Each hand
 * handler hides the choice panel and gets the result from a 0–9 roll whose split depends on
 * DialogBattleNum, or from a fixed script while tutorialNum is 1. It then fires the matching
 * BattleR animator trigger and schedules by name either ChamChamCham or TutoCham with ChamNum set,
 * or StillPower followed by a draw wrapper that calls DrawResult. DrawResult branches on
 * AttackType: a direct hit on the monster followed, if the monster survives, by DrawEnemyAttack; a
 * hero-specific attack; or the rune panel for the special move. DrawEnemyAttack schedules one
 * monster action, and EnemyAttack takes HP from GameManager.instance.heroHp, advances both skill
 * gauges and schedules FirstRSP for the next round. All state lives in shared BattleManager fields
 * and the GameManager and MainScene singletons, and the order of steps rests on the Invoke delays.
 */
using UnityEngine;

public partial class BattleManager : MonoBehaviour {
	/// <summary>
	/// Handler for the Rock hand. The same reset opens all three hand handlers: RSPOn is cleared,
	/// RSPTime_Delay goes back to 10 and the choice panel is swapped for BattleR before any outcome
	/// is scheduled. HeroRSPNum is 0 here, 1 for Scissors and 2 for Paper.
	/// </summary>
	public void RockChoice(){
		RSPOn = 0;
		RSPTime_Delay = 10;
		Rsp.SetActive(false);
		BattleR.SetActive(true);
		HeroRSPNum = 0;
		if (GameManager.instance.tutorialNum == 0) {
			// Random.Range with int arguments excludes the upper bound, so the roll is 0 to 9 and
			// each value has a one-in-ten chance. DialogBattleNum decides how the ten values split
			// among draw, Win and Lose. Values outside 0 to 6 match no branch, so the panel is
			// hidden and nothing is scheduled.
			EnemyRSPNum = Random.Range (0, 10);
			// For 0 or 3, rolls 0–5 (60%) draw, 6–7 (20%) fire RockWin and 8–9 (20%) fire
			// RockLose. The same bands give Win in PaperChoice and Lose in SissorChoice, so each
			// band acts as one consistent enemy hand across the three handlers.
			if (DialogBattleNum == 0 || DialogBattleNum == 3) {
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고, 영웅도 바위
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("RockDraw");
					Invoke ("RockDrawResult", 1f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
					// ChamNum carries the outcome to ChamChamCham. It is 0 after every Win trigger
					// and 1 after every Lose trigger, in all three handlers and in the tutorial.
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고, 영웅은 바위를 냄
					BattleR.GetComponent<Animator> ().SetTrigger ("RockLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				}
			
			} else if (DialogBattleNum == 1 || DialogBattleNum == 4) {
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고
					BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("RockDraw");
					Invoke ("RockDrawResult", 1f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("RockLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				}
			} else if (DialogBattleNum == 2 || DialogBattleNum == 5) {
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고
					BattleR.GetComponent<Animator> ().SetTrigger ("RockLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고	
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("RockDraw");
					Invoke ("RockDrawResult", 1f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고
					BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				}		
			} else if (DialogBattleNum == 6) {
				if (EnemyRSPNum <= 3) {
					//몬스터는 바위를 냈고, 영웅도 바위
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("RockDraw");
					Invoke ("RockDrawResult", 1f);
				} else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6) {
					//몬스터는 보를 냈고
					BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 7) {
					//몬스터는 가위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("RockLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				}
			} 
		} else if (GameManager.instance.tutorialNum == 1) {
			tutoLabel [0].SetActive (false);
			tutoObj [7].SetActive (false);
			BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
			ChamNum = 0;
			Invoke ("TutoCham", 1.5f);
			tutoChoiceNum = 0;
		}

		
	}
	// 가위를 냄
	public void SissorChoice(){
		RSPOn = 0;
		RSPTime_Delay = 10;
		Rsp.SetActive(false);
		BattleR.SetActive(true);
		HeroRSPNum = 1;
		if (GameManager.instance.tutorialNum == 0) {
			
			EnemyRSPNum = Random.Range (0, 10);
			// For 0 or 3: 0–5 SissorLose, 6–7 draw, 8–9 SissorWin.
			if (DialogBattleNum == 0 || DialogBattleNum == 3) {
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
					Invoke ("SissorDrawResult", 1f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				}
			
			} else if (DialogBattleNum == 1 || DialogBattleNum == 4) {
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고	
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
					Invoke ("SissorDrawResult", 1f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고, 영웅도 가위
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				}
			} else if (DialogBattleNum == 2 || DialogBattleNum == 5) {
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고, 영웅도 가위
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
					Invoke ("SissorDrawResult", 1f);
				}		
			} else if (DialogBattleNum == 6) {
				if (EnemyRSPNum <= 3) {
					//몬스터는 바위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6) {
					//몬스터는 보를 냈고
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
					Invoke ("SissorDrawResult", 1f);
				} else if (EnemyRSPNum >= 7) {
					//몬스터는 가위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("SissorWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				}
			} 
		
		} else if (GameManager.instance.tutorialNum == 1) {
			// Tutorial steps are keyed on tutoChoiceNum: 0 gives a scripted loss and moves to 1,
			// and 2 gives a scripted draw and moves to 3. With 1, or 3 and above, nothing happens
			// beyond the reset. Rock sets 0 and Paper sets 2, so each of them arms one of these
			// steps.
			if(tutoChoiceNum == 0){
				// Only this tutorial step writes EnemyRSPNum; the other tutorial paths leave it at
				// its last value.
				EnemyRSPNum = 0;
				tutoLabel [4].SetActive (false);
				tutoObj [8].SetActive (false);
				//몬스터는 바위를 냈고	
				BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
				ChamNum = 1;
				Invoke ("TutoCham", 1.5f);
				tutoChoiceNum++;
			}else if(tutoChoiceNum == 2){
				tutoLabel [11].SetActive (false);
				tutoObj [8].SetActive (false);
				Invoke ("StillPower", 0.9f);
				BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
				Invoke ("SissorDrawResult", 1f);
				tutoChoiceNum++;
			}

		}
		

		

	}
	//보를 냄
	public void PaperChoice(){
		RSPOn = 0;
		RSPTime_Delay = 10;
		Rsp.SetActive(false);
		BattleR.SetActive(true);
		HeroRSPNum = 2;
		if (GameManager.instance.tutorialNum == 0) {
			EnemyRSPNum = Random.Range (0, 10);
			// For 0 or 3: 0–5 PaperWin, 6–7 PaperLose, 8–9 draw.
			if (DialogBattleNum == 0 || DialogBattleNum == 3) {
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고, 플레이어는 보를 냈다.
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
					Invoke ("PaperDrawResult", 1f);
				}

			} else if (DialogBattleNum == 1 || DialogBattleNum == 4) {
				// For 1 or 4: 0–5 PaperLose, 6–7 PaperWin, 8–9 draw.
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고, 플레이어는 보를 냈다.
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
					Invoke ("PaperDrawResult", 1f);
				}
			} else if (DialogBattleNum == 2 || DialogBattleNum == 5) {
				// For 2 or 5: 0–5 draw, 6–7 PaperWin, 8–9 PaperLose.
				if (EnemyRSPNum <= 5) {
					//몬스터는 바위를 냈고	
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
					Invoke ("PaperDrawResult", 1f);
				} else if (EnemyRSPNum == 6 || EnemyRSPNum == 7) {
					//몬스터는 보를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 8) {
					//몬스터는 가위를 냈고, 영웅은 보
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				}		
			} else if (DialogBattleNum == 6) {
				// For 6: 0–3 PaperWin, 4–6 PaperLose, 7–9 draw.
				if (EnemyRSPNum <= 3) {
					//몬스터는 바위를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperWin");
					ChamNum = 0;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6) {
					//몬스터는 보를 냈고	
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperLose");
					ChamNum = 1;
					Invoke ("ChamChamCham", 1.5f);
				} else if (EnemyRSPNum >= 7) {
					//몬스터는 가위를 냈고, 영웅은 보
					Invoke ("StillPower", 0.9f);
					BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
					Invoke ("PaperDrawResult", 1f);
				}
			}
		} else if (GameManager.instance.tutorialNum == 1) {
			// Tutorial Paper is always a draw and sets tutoChoiceNum to 2, which arms the scripted
			// Scissors draw step.
			tutoLabel [9].SetActive (false);
			tutoObj [9].SetActive (false);
			Invoke ("StillPower", 0.9f);
			BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
			Invoke ("PaperDrawResult", 1f);
			tutoChoiceNum = 2;
		}

	}
	/// <summary>
	/// Resolves one monster attack. It picks the hero's hit reaction from the hero's own buffs,
	/// takes the damage from the shared heroHp and refreshes the hero panel. It then fills both
	/// skill gauges and schedules FirstRSP to start the next round.
	/// </summary>
	public void EnemyAttack(){
		//몬스터 공격 애니
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger ("Attack");
		//히어로 피격
		if (heroATKInB > 0) {
			// Reaction trigger: ShockBoth when both hero buffs are positive, ShockAttack for the
			// attack buff only, ShockDefend for the defence buff only, and Shock for neither.
			// PowerUpObj is shown only when the attack buff is positive.
			if (heroATKInB > 0 && heroDEFInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth");
			} else if (heroATKInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockAttack");
			}
		} else if (heroDEFInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth");
			} else if (heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockDefend");
			}
		} else {
			HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("Shock");
		}
		// A bonusDam of 1 or more takes the critical branch; anything below 1, negatives included,
		// uses the plain formula.
		if (bonusDam < 1) {
			// The int casts truncate the buffs here, unlike the +0.5 rounding used for the labels
			// below. For example, EnemyAtk 12, EnemyATKInB 3.6, totalDef 5 and heroDEFInB 2.4 give
			// 12+3-5-2 = 8.
			int enemyDam = EnemyAtk + (int)(EnemyATKInB) - GameManager.instance.totalDef- (int)(heroDEFInB);
			// Damage is floored at 0, so a defence larger than the attack cannot heal the hero.
			if (enemyDam <= 0) {
				enemyDam = 0;
			}
			heroDamNum.text = "" + enemyDam;
			// The number is written first; HeroDamLabel shows it 0.6 s later.
			Invoke ("HeroDamLabel", 0.6f);
			// With blood absorb the monster regains exactly the damage dealt, and a zero hit heals
			// nothing. This method does not cap the sum at EnemyFullHp.
			if (MonsterBloodAbsorb >= 1) {
				EnemyHp = EnemyHp + enemyDam;
				Invoke ("EnemyHealLabel2", 1.0f);
				enemyHealNum2.text = "" + enemyDam;
				Invoke ("HeroBloodAni", 0f);
			}
			// heroHp is not clamped here, and this method makes no defeat check.
			GameManager.instance.heroHp -= enemyDam;

		} else if (bonusDam >= 1) {
			// The critical extra is half of EnemyAtk plus the rounded buff. With the numbers above
			// the extra is (12+4)*0.5 = 8, so the damage is 12+3+8-5-2 = 16.
			float halfToNum = Mathf.Round ((EnemyAtk + (int)(EnemyATKInB + 0.5f)) * 0.5f);
			int halfToInt = (int)halfToNum;
			int enemyDam = EnemyAtk + (int)(EnemyATKInB) + halfToInt - GameManager.instance.totalDef - (int)(heroDEFInB);

			// The critical label is shown even when the hit is floored to zero.
			CriticalLabel.SetActive (true);
			if (enemyDam <= 0) {
				enemyDam = 0;
			}
			heroDamNum.text = "" + enemyDam;
			Invoke ("HeroDamLabel", 0.6f);
			if (MonsterBloodAbsorb >= 1) {
				EnemyHp = EnemyHp + enemyDam;
				Invoke ("EnemyHealLabel2", 1.0f);
				enemyHealNum2.text = "" + enemyDam;
				Invoke ("HeroBloodAni", 0f);
			}
			GameManager.instance.heroHp -= enemyDam;
		}
		// The panel rounds each buff with +0.5, so a buff of 2.4 shows as 2 and 2.5 as 3, while
		// the damage above truncated it.
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		int TotalATK =GameManager.instance.totalAtk + (int)(heroATKInB +0.5f);
		bHeroAtkLabel.text = ""+ TotalATK;
		int TotalDEF =GameManager.instance.totalDef + (int)(heroDEFInB+0.5f);
		bHeroDfnLabel.text = ""+ TotalDEF;
		// The float cast keeps the ratio fractional, for example 45 of 60 gives a 0.75 fill.
		bHeroHpBar.fillAmount = GameManager.instance.heroHp / (float)GameManager.instance.FullHp;
		// Taking a hit adds 1 to the hero skill gauge, capped at 10, and the bar shows gauge over
		// f_Full_skillGage.
		f_skillGage = f_skillGage + 1;
		if (f_skillGage >= 10) {
			f_skillGage = 10;
		}
		f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
		// The monster gauge gains 0.5 in mode 1 and 1 in mode 2; any other gameModeNum leaves it
		// unchanged. The cap sets it to exactly 10, which DrawEnemyAttack needs because it tests
		// f_MskillGage == 10.
		if (MainScene.instance.gameModeNum == 1) {
			f_MskillGage = f_MskillGage + 0.5f;
		} else if (MainScene.instance.gameModeNum == 2) {
			f_MskillGage = f_MskillGage + 1;
		}
		if (f_MskillGage >= 10) {
			f_MskillGage = 10;

		}
		f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;
		//공격까지 딜레이
		Invoke("FirstRSP", 1.2f);
	}
	/// <summary>
	/// Chooses the monster's next action after the hero's direct draw hit and schedules it 1 s
	/// later. The two HP halves have identical bodies. In effect the choice rests on three tests:
	/// whether EnemyAtk exceeds totalDef, whether the monster gauge is exactly 10, and whether
	/// either monster buff is positive.
	/// </summary>
	public void DrawEnemyAttack(){
		if (EnemyHp >= (EnemyFullHp/2)) {
			//몬스터는 일방공격~50%
			if (EnemyAtk <= GameManager.instance.totalDef) {
				//방어력>공격력.
				if (f_MskillGage == 10) {
					// When the monster cannot out-hit the hero's defence and has no buff, it
					// always buffs its attack. With a buff active and a full gauge, a 0–2 roll
					// picks the special move on 0 or 1 (two in three) and a plain attack on 2. If
					// a buff is negative and none is positive, no branch matches and nothing is
					// scheduled.
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						Invoke ("MonsterAttackUp", 1f);
					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						int RandAction = Random.Range (0, 3);
						if (RandAction < 2) {
							Invoke ("MonsterFChoice", 1f);
						} else if (RandAction >= 2) {
							Invoke ("EnemyAttack", 1f);
						}
					}
				} else if (f_MskillGage < 10) {
					//필살기 풀게이지 아니면 갑옷/검 버프상태체크
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						Invoke ("MonsterAttackUp", 1f);
					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						Invoke ("EnemyAttack", 1f);
					}

				}


			} else {
				if (f_MskillGage == 10) {
					// The monster out-hits the defence and the gauge is full. With no buffs, the
					// 0–6 roll gives the special move on 0–3 (four in seven), defend on 4, attack
					// buff on 5 and a plain attack on 6.
					E_AttackType = Random.Range (0, 7);
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						//0~3:필살기, 4방어력, 5:버프, 6:공격
						if (E_AttackType <= 3) {
							Invoke ("MonsterFChoice", 1f);
						} else {
							if (E_AttackType == 4) {
								Invoke ("MonsterDefend", 1f);
							} else if (E_AttackType == 5) {
								Invoke ("MonsterAttackUp", 1f);
							} else if (E_AttackType >= 6) {
								Invoke ("EnemyAttack", 1f);
							}
						}

					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						int RandAction = Random.Range (0, 3);
						if (RandAction < 2) {
							Invoke ("MonsterFChoice", 1f);
						} else if (RandAction >= 2) {
							Invoke ("EnemyAttack", 1f);
						}
					}
				} else if (f_MskillGage < 10) {
					// Gauge not full. With no buffs, a 0–5 roll gives a plain attack on 0–3 (four
					// in six), defend on 4 and attack buff on 5. With a buff active it always
					// attacks.
					E_AttackType = Random.Range (0, 6);
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						//필살기 풀게이지 아니면 갑옷/검 버프상태체크
						if (E_AttackType <= 3) {
							Invoke ("EnemyAttack", 1f);
						} else if (E_AttackType == 4) {
							Invoke ("MonsterDefend", 1f);
						} else if (E_AttackType >= 5) {
							Invoke ("MonsterAttackUp", 1f);
						}
					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						Invoke ("EnemyAttack", 1f);
					}
				}
			}

		} else if (EnemyHp < (EnemyFullHp/2)) {
			//몬스터는 일방공격50%~0
			if (EnemyAtk <= GameManager.instance.totalDef) {
				//방어력>공격력.
				if (f_MskillGage == 10) {
					// Same rules as the upper half, applied when the monster is below half HP.
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						Invoke ("MonsterAttackUp", 1f);
					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						int RandAction = Random.Range (0, 3);
						if (RandAction < 2) {
							Invoke ("MonsterFChoice", 1f);
						} else if (RandAction >= 2) {
							Invoke ("EnemyAttack", 1f);
						}
					}
				} else if (f_MskillGage < 10) {
					//필살기 풀게이지 아니면 갑옷/검 버프상태체크
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						Invoke ("MonsterAttackUp", 1f);
					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						Invoke ("EnemyAttack", 1f);
					}
				}

			} else {
				if (f_MskillGage == 10) {
					E_AttackType = Random.Range (0, 7);
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						if (E_AttackType <= 3) {
							Invoke ("MonsterFChoice", 1f);
						} else {
							if (E_AttackType == 4) {
								Invoke ("MonsterDefend", 1f);
							} else if (E_AttackType == 5) {
								Invoke ("MonsterAttackUp", 1f);
							} else if (E_AttackType >= 6) {
								Invoke ("EnemyAttack", 1f);
							}
						}
					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						int RandAction = Random.Range (0, 3);
						if (RandAction < 2) {
							Invoke ("MonsterFChoice", 1f);
						} else if (RandAction >= 2) {
							Invoke ("EnemyAttack", 1f);
						}
					}
				} else if (f_MskillGage < 10) {
					E_AttackType = Random.Range (0, 6);
					if (EnemyDEFInB == 0 && EnemyATKInB == 0) {
						//필살기 풀게이지 아니면 갑옷/검 버프상태체크
						if (E_AttackType <= 3) {
							Invoke ("EnemyAttack", 1f);
						} else if (E_AttackType == 4) {
							Invoke ("MonsterDefend", 1f);
						} else if (E_AttackType >= 5) {
							Invoke ("MonsterAttackUp", 1f);
						}
					} else if (EnemyDEFInB > 0 || EnemyATKInB > 0) {
						Invoke ("EnemyAttack", 1f);
					}
				}
			}
		}
	}
	/// <summary>
	/// Runs after a drawn round, 1 s after the hand was picked, and acts on AttackType rather than
	/// on the hand. 0 is a direct hit on the monster, 1 hands off to the current hero's own attack
	/// method, and 2 opens the rune panel for the special move. Other AttackType values do nothing.
	/// </summary>
	public void DrawResult(){
		if (AttackType == 0) {
			HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("Rock");
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger ("Shock");
			//히어로 공격-적 방어력= 적 타격
			if (bonusDam == 0) {
				// Both buffs are rounded with +0.5 here. Example: totalAtk 20, heroATKInB 1.6
				// (rounds to 2), EnemyDfn 8 and EnemyDEFInB 2.5 (rounds to 3) give 22-8-3 = 11.
				int TotalATK =GameManager.instance.totalAtk + (int)(heroATKInB +0.5f);
				int enemyDam = TotalATK - EnemyDfn - (int)(EnemyDEFInB+0.5f);
				//critical counter
				if (MonsterAtkCancel >= 1) {
					enemyDam = 0;
					MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
				}
				//minus num
				if (enemyDam <= 0) {
					enemyDam = 0;
				}
				//reflec check
				if (MonsterReflect >= 1) {
					// Reflect only schedules HeroDamLabel2 and plays the effect; this method
					// itself makes no change to heroHp for it.
					Invoke ("HeroDamLabel2", 1.2f);
					MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("Reflect");
				}

				enemyDamNum.text = "" + enemyDam;
				// EnemyHp is not clamped, so an overkill leaves it negative; the death test below
				// uses <= 0.
				EnemyHp = EnemyHp - enemyDam;
				bMLvLabel.text = "" + EnemyLv;
				bMHpLabel.text = EnemyHp +" / "+ EnemyFullHp;
				int enemyDefInbTotal =EnemyDfn + (int)(EnemyDEFInB+0.5f);
				bMDfnLabel.text = "" + enemyDefInbTotal;
				int enemyAtkInbTotal =EnemyAtk + (int)(EnemyATKInB+0.5f);
				bMAtkLabel.text = "" + enemyAtkInbTotal;
				bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;


			} else if (bonusDam == 1) {
				// The critical extra is half of the displayed attack, rounded half to even by
				// Mathf.Round. With the example above, 22 adds 11, so the hit is 33-8-3 = 22.
				float halfToNum = Mathf.Round ((GameManager.instance.totalAtk + (int)(heroATKInB +0.5f)) * 0.5f);
				int halfToInt = (int)halfToNum;
				int TotalATK =GameManager.instance.totalAtk + (int)(heroATKInB +0.5f) + halfToInt;
				int enemyDam = TotalATK - EnemyDfn - (int)(EnemyDEFInB+0.5f);

				//critical counter
				if (MonsterAtkCancel >= 1) {
					enemyDam = 0;
					MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("AtkCancel");
				}
				//minus num
				if (enemyDam <= 0) {
					enemyDam = 0;
				}
				//reflec check
				if (MonsterReflect >= 1) {
					Invoke ("HeroDamLabel2", 1.2f);
					MonsterFinalEffect.GetComponent<Animator> ().SetTrigger ("Reflect");
				}
				enemyDamNum.text = "" + enemyDam;
				EnemyHp = EnemyHp - enemyDam;
				bMLvLabel.text = "" + EnemyLv;
				bMHpLabel.text = EnemyHp +" / "+ EnemyFullHp;
				int enemyDefInbTotal =EnemyDfn + (int)(EnemyDEFInB+0.5f);
				bMDfnLabel.text = "" + enemyDefInbTotal;
				int enemyAtkInbTotal =EnemyAtk + (int)(EnemyATKInB+0.5f);
				bMAtkLabel.text = "" + enemyAtkInbTotal;
				bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;
			}
			// A drawn hit fills the monster gauge faster than taking a hit does (1 or 1.5 against
			// 0.5 or 1, by mode). It fills the hero gauge slower (0.5 against 1). Both gauges are
			// capped at exactly 10.
			if (MainScene.instance.gameModeNum == 1) {
				f_MskillGage = f_MskillGage + 1f;
			} else if (MainScene.instance.gameModeNum == 2) {
				f_MskillGage = f_MskillGage + 1.5f;
			}
			if (f_MskillGage >= 10) {
				f_MskillGage = 10;
			}
			f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;
			f_skillGage = f_skillGage + 0.5f;
			if (f_skillGage >= 10) {
				f_skillGage = 10;
			}
			f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
			// EnemyDamLabel shows the number written above 0.6 s later, whichever bonusDam
			// sub-case ran.
			Invoke ("EnemyDamLabel", 0.6f);
			// On death ResultGame runs 1.2 s later and the monster takes no turn. A surviving
			// monster gets its action from DrawEnemyAttack, which may lead to EnemyAttack and then
			// the next round via FirstRSP.
			if (EnemyHp <= 0) {//몬스터 죽음
				EnemyNumB [EnemyListNum].GetComponent<Animator> ().SetTrigger ("Dead"); 
				Invoke ("ResultGame", 1.2f);
			} else if (EnemyHp >= 1) {//몬스터 생존할때! 
				DrawEnemyAttack();
			}
		} else if (AttackType == 1) {
				//일반공격
				if (heroDialogNum == 0) {
					// heroDialogNum selects the hero-specific attack, started through Invoke with
					// no delay; values above 5 start nothing.
					Invoke ("HeroSpearAttack", 0f);
				} else if (heroDialogNum == 1) {//보구
					Invoke ("HeroDefend", 0f);
				} else if (heroDialogNum == 2) {//라이카
					Invoke ("HeroBeamAtk", 0f);
				} else if (heroDialogNum == 3) {//자히라
					Invoke ("HeroAttack2", 0f);
				} else if (heroDialogNum == 4) {//에티카
					Invoke ("HeroHealMasic", 0f);
				} else if (heroDialogNum == 5) {//스파이어
					Invoke ("HeroBloodAtk", 0f);
				}

		} else if (AttackType == 2) {
			//필살
			finalSkill.SetActive (true);
			// FNSOn2 is set to 1 as the rune panel opens.
			FNSOn2 = 1;
			// All five runes are hidden first so at most one stays visible afterwards. None stays
			// visible when finalSkillTypeNum is outside 0–2 outside the tutorial, or when
			// tutorialNum is neither 0 nor 1.
			runeRand [0].SetActive (false);
			runeRand [1].SetActive (false);
			runeRand [2].SetActive (false);
			runeRand [3].SetActive (false);
			runeRand [4].SetActive (false);
			if (GameManager.instance.tutorialNum == 0) {
				// Random.Range(0, 5) yields 0–4, so each rune has a one-in-five chance; the three
				// finalSkillTypeNum branches make the same draw.
				if (finalSkillTypeNum == 0) {
					int runeNum = Random.Range (0, 5);
					if (runeNum == 0) {
						runeRand [0].SetActive (true);
					} else if (runeNum == 1) {
						runeRand [1].SetActive (true);
					} else if (runeNum == 2) {
						runeRand [2].SetActive (true);
					} else if (runeNum == 3) {
						runeRand [3].SetActive (true);
					} else if (runeNum >= 4) {
						runeRand [4].SetActive (true);
					}
				} else if (finalSkillTypeNum == 1) {
					int runeNum = Random.Range (0, 5);
					if (runeNum == 0) {
						runeRand [0].SetActive (true);
					} else if (runeNum == 1) {
						runeRand [1].SetActive (true);
					} else if (runeNum == 2) {
						runeRand [2].SetActive (true);
					} else if (runeNum == 3) {
						runeRand [3].SetActive (true);
					} else if (runeNum >= 4) {
						runeRand [4].SetActive (true);
					}
				} else if (finalSkillTypeNum == 2) {
					int runeNum = Random.Range (0, 5);
					if (runeNum == 0) {
						runeRand [0].SetActive (true);
					} else if (runeNum == 1) {
						runeRand [1].SetActive (true);
					} else if (runeNum == 2) {
						runeRand [2].SetActive (true);
					} else if (runeNum == 3) {
						runeRand [3].SetActive (true);
					} else if (runeNum >= 4) {
						runeRand [4].SetActive (true);
					}
				}
			}


			// In the tutorial the first rune is always the one shown, together with its tutorial
			// prompt and marker.
			if (GameManager.instance.tutorialNum == 1) {
				tutoLabel[12].SetActive(true);
				runeRand [0].SetActive (true);
				tutoObj [15].SetActive (true);
			}
		}


	}
	/// <summary>
	/// The three hand-named wrappers let each hand schedule its draw through Invoke by name. All of
	/// them run the same DrawResult, so the hand played does not change what happens next.
	/// </summary>
	public void RockDrawResult(){
		DrawResult ();
	}
	public void SissorDrawResult(){
		DrawResult ();
	}
	public void PaperDrawResult(){
		DrawResult ();
	}

}
