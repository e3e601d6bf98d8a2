/*
 * Runs the timed phases of a battle and settles its end: per-frame checks count down float delays,
 * pick a random move or choice once a delay reaches its threshold, and schedule the next step
 * through Invoke by method name. Each countdown is guarded by an on-flag, such as RSPOn, CCCOn,
 * FNSOn or FNSOn2, and it redraws its timer bar from the remaining delay. The final-skill checks
 * also raise the CCCTimeFail countdown and can hand the turn to the enemy's random action choice.
 * ResultGame shuts every phase off, pays out gold, experience and coins, and applies repeated
 * level-ups through LvUpHelp. It then shows or hides the monsters on the current floor according
 * to their saved life flags.
 */
using UnityEngine;

public partial class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Counts down the rock-scissors-paper timer while RSPOn is 1. Once the delay reaches RSPTime,
    /// it draws a hero move and an enemy roll, then starts one of three animations (Win, Draw or
    /// Lose) on BattleR and schedules what follows. Wins and losses go on to ChamChamCham, with
    /// ChamNum as 0 or 1. Draws go to StillPower and a per-move DrawResult method.
    /// </summary>
    public void CheckRSPTime()
    {
        if (RSPOn == 1)
        {
            // RSPTime stays fixed here while RSPTime_Delay shrinks by deltaTime, so the round
            // settles when the delay falls to RSPTime. With RSPTime 0, that is 10 seconds of
            // scaled time after the delay was last set to 10.
            if (RSPTime >= RSPTime_Delay)
            {

                // Clearing RSPOn first means the round settles only once. Resetting the delay to
                // 10 makes the bar start full again the next time RSPOn is set.
                RSPOn = 0;
                RSPTime_Delay = 10;

                // Integer Random.Range excludes its upper bound, so the hero move is 0, 1 or 2 and
                // the enemy roll is 0 to 9.
                HeroRSPNum = Random.Range(0, 3);
                EnemyRSPNum = Random.Range(0, 10);
                Rsp.SetActive(false);
                BattleR.SetActive(true);
                // Hero move 0 uses the Rock triggers, 1 uses Sissor and 2 uses Paper. In every
                // branch, each enemy-roll bucket plays like one fixed enemy move. A
                // DialogBattleNum outside 0 to 6 matches no branch: the panels still swap, but
                // nothing is scheduled.
                if (HeroRSPNum == 0)
                {
                    // For groups 0 and 3, rolls 0 to 5 (60%) act as an enemy rock and draw. Rolls
                    // 6 and 7 (20%) act as scissors and win, and rolls 8 and 9 (20%) act as paper
                    // and lose.
                    if (DialogBattleNum == 0 || DialogBattleNum == 3)
                    {
                        if (EnemyRSPNum <= 5)
                        {
                            //IS비김
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("RockDraw");
                            Invoke("RockDrawResult", 1f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("RockWin");
                            // ChamNum records who took the round, 0 after a win and 1 after a
                            // loss. ChamChamCham reads it 1.5 seconds later, once the result
                            // animation has had time to play.
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            //IS짐
                            BattleR.GetComponent<Animator>().SetTrigger("RockLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }
                    else if (DialogBattleNum == 1 || DialogBattleNum == 4)
                    {
                        // For groups 1 and 4, the 60% bucket acts as an enemy scissors, so rock
                        // wins. Rolls 6 and 7 act as rock, and 8 and 9 act as paper.
                        if (EnemyRSPNum <= 5)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("RockWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("RockDraw");
                            Invoke("RockDrawResult", 1f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("RockLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }
                    else if (DialogBattleNum == 2 || DialogBattleNum == 5)
                    {
                        // For groups 2 and 5, the 60% bucket acts as an enemy paper, so rock
                        // loses. Rolls 6 and 7 act as rock (a draw), and 8 and 9 act as scissors
                        // (a win).
                        if (EnemyRSPNum <= 5)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("RockLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("RockDraw");
                            Invoke("RockDrawResult", 1f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("RockWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }
                    else if (DialogBattleNum == 6)
                    {
                        // Group 6 splits the rolls 40/30/30: rolls 0 to 3 act as rock, 4 to 6 as
                        // scissors, and 7 to 9 as paper.
                        if (EnemyRSPNum <= 3)
                        {
                            //IS비김
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("RockDraw");
                            Invoke("RockDrawResult", 1f);
                        }
                        else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("RockWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 7)
                        {
                            //IS짐
                            BattleR.GetComponent<Animator>().SetTrigger("RockLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }

                }
                else if (HeroRSPNum == 1)
                {
                    // Same buckets, read from the scissors side. In groups 0 and 3, the 60% rock
                    // bucket beats scissors, the scissors bucket draws and the paper bucket loses
                    // to it.
                    if (DialogBattleNum == 0 || DialogBattleNum == 3)
                    {
                        if (EnemyRSPNum <= 5)
                        {
                            //IS짐
                            BattleR.GetComponent<Animator>().SetTrigger("SissorLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("SissorDraw");
                            Invoke("SissorDrawResult", 1f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("SissorWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }
                    else if (DialogBattleNum == 1 || DialogBattleNum == 4)
                    {
                        // The 60% scissors bucket of groups 1 and 4 makes this the likely draw.
                        if (EnemyRSPNum <= 5)
                        {
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("SissorDraw");
                            Invoke("SissorDrawResult", 1f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("SissorLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("SissorWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }
                    else if (DialogBattleNum == 2 || DialogBattleNum == 5)
                     {
                        // In groups 2 and 5, the 60% paper bucket is a scissors win and rolls 8
                        // and 9 (scissors) draw.
                        if (EnemyRSPNum <= 5)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("SissorWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("SissorLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("SissorDraw");
                            Invoke("SissorDrawResult", 1f);
                        }
                    }
                    else if (DialogBattleNum == 6)
                    {
                        // In group 6, the 40% rock bucket beats scissors, the 30% scissors bucket
                        // draws and the 30% paper bucket loses.
                        if (EnemyRSPNum <= 3)
                        {
                            //IS짐
                            BattleR.GetComponent<Animator>().SetTrigger("SissorLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6)
                        {
                            //IS비김
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("SissorDraw");
                            Invoke("SissorDrawResult", 1f);
                        }
                        else if (EnemyRSPNum >= 7)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("SissorWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }
                }
                else if (HeroRSPNum == 2)
                {
                    // Paper against the same buckets: it beats the rock bucket, loses to the
                    // scissors bucket and draws with the paper bucket.
                    if (DialogBattleNum == 0 || DialogBattleNum == 3)
                     {
                        if (EnemyRSPNum <= 5)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("PaperWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            //IS짐
                            BattleR.GetComponent<Animator>().SetTrigger("PaperLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            //IS비김
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("PaperDraw");
                            Invoke("PaperDrawResult", 1f);
                        }
                    }
                    else if (DialogBattleNum == 1 || DialogBattleNum == 4)
                    {
                        // Here the 60% bucket is scissors, so paper most often loses in groups 1
                        // and 4.
                        if (EnemyRSPNum <= 5)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("PaperLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("PaperWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("PaperDraw");
                            Invoke("PaperDrawResult", 1f);
                        }
                    }
                    else if (DialogBattleNum == 2 || DialogBattleNum == 5)
                    {
                        // In groups 2 and 5, the 60% bucket is paper, so it draws.
                        if (EnemyRSPNum <= 5)
                        {
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("PaperDraw");
                            Invoke("PaperDrawResult", 1f);
                        }
                        else if (EnemyRSPNum == 6 || EnemyRSPNum == 7)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("PaperWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 8)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("PaperLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                    }
                    else if (DialogBattleNum == 6)
                    {
                        // In group 6, paper wins on the 40% rock bucket.
                        if (EnemyRSPNum <= 3)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("PaperWin");
                            ChamNum = 0;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6)
                        {
                            BattleR.GetComponent<Animator>().SetTrigger("PaperLose");
                            ChamNum = 1;
                            Invoke("ChamChamCham", 1.5f);
                        }
                        else if (EnemyRSPNum >= 7)
                        {
                            //IS비김
                            Invoke("StillPower", 0.9f);
                            BattleR.GetComponent<Animator>().SetTrigger("PaperDraw");
                            Invoke("PaperDrawResult", 1f);
                        }
                    }
                }
            }
            // The countdown runs on every call while RSPOn is 1, including the call that just
            // reset it to 10. The bar therefore restarts at just under full.
            RSPTime_Delay -= Time.deltaTime;
            // The bar assumes a 10-second timer: a delay of 4 gives a fill of 0.4.
            RSPTimeBar.fillAmount = RSPTime_Delay / 10;

        }
    }
    /// <summary>
    /// While CCCOn is 1, this counts the next timer down. Once the delay reaches CCCTime, it picks
    /// left, center or right at random, each with a one-in-three chance.
    /// </summary>
    public void CheckCCCTime()
    {
        if (CCCOn == 1)
        {
            // Nothing here clears CCCOn or restores CCCTime_Delay. While both stay unchanged,
            // every later call makes a fresh pick.
            if (CCCTime >= CCCTime_Delay)
            {
                int CCCNum = Random.Range(0, 3);
                if (CCCNum == 0)
                {
                    ChamLeft();
                }
                else if (CCCNum == 1)
                {
                    ChamCenter();
                }
                else if (CCCNum >= 2)
                {
                    ChamRight();
                }
            }
            CCCTime_Delay -= Time.deltaTime;
            // This bar is scaled for a 5-second timer: a delay of 2.5 shows half full.
            CCCTimeBar.fillAmount = CCCTime_Delay / 5;
        }
    }
    /// <summary>
    /// This countdown has no on-flag. It runs on every call, and once the delay is at or below
    /// CCCTimeFail, each call schedules FirstRSP again. That repeats until the delay is raised, as
    /// both final-skill checks below do by setting it to 30.
    /// </summary>
    public void CheckCCCTimeFail()
    {
        if (CCCTimeFail >= CCCTimeFail_Delay)
        {
            // A zero delay makes Invoke run FirstRSP on a later frame, not inside this call.
            Invoke("FirstRSP", 0f);
        }
        CCCTimeFail_Delay -= Time.deltaTime;

    }
    /// <summary>
    /// Runs the final-skill input window while FNSOn is 1. Timing out costs 6 gauge points, resets
    /// the skill input and returns to rock-scissors-paper after 1 second. Three completed inputs
    /// start the winning version of one of three final attacks instead.
    /// </summary>
    public void CheckFNSTime()
    {

        if (FNSOn == 1)
        {

            if (FNSTime >= FNSTime_Delay)
            {
                // On a timeout, the gauge drops by 6 and the attack-type icons go back to type 0
                // with icons 2 and 3 hidden. The three input counters and their markers are also
                // cleared, so the sum check below cannot also fire on this call.
                MissLabel.SetActive(true);
                f_skillGage -= 6;
                FNSOn = 0;
                FinalEffect2[0].SetActive(false);
                AttackTypeIcones[0].SetActive(true);
                AttackTypeIcones[2].SetActive(false);
                AttackTypeIcones[3].SetActive(false);
                AttackType = 0;
                finalSkillSumNum1 = 0; finalSkillSumNum2 = 0; finalSkillSumNum3 = 0;
                finalAttackObj[1].SetActive(false);
                finalAttackObj[2].SetActive(false);
                finalAttackObj[3].SetActive(false);
                // FirstRSP waits 1 second so that the miss label can be seen first.
                Invoke("FirstRSP", 1f);


            }
            // The three counters each add toward 3. The attack starts only when their sum is
            // exactly 3, for example 1+1+1.
            int sumNum = finalSkillSumNum1 + finalSkillSumNum2 + finalSkillSumNum3;
            if (sumNum == 3)
            {
                // Setting this delay to 30 pushes back the FirstRSP fallback in CheckCCCTimeFail
                // while the final attack plays.
                CCCTimeFail_Delay = 30;
                if (GameManager.instance.tutorialNum == 1)
                {
                    tutoObj[17].SetActive(false);
                }
                // Clearing FNSOn stops this check from starting the attack again on the next
                // frame. A finalSkillTypeNum outside 0 to 2 leaves FNSOn at 1 and starts nothing.
                if (finalSkillTypeNum == 0)
                {
                    FNSOn = 0;
                    finalSkill.SetActive(false);
                    Invoke("HeroFinalAttack_Win", 0f);
                }
                else if (finalSkillTypeNum == 1)
                {
                    FNSOn = 0;
                    finalSkill.SetActive(false);
                    Invoke("HeroFinalAttack2_Win", 0f);
                }
                else if (finalSkillTypeNum == 2)
                {
                    FNSOn = 0;
                    finalSkill.SetActive(false);
                    Invoke("HeroFinalAttack3_Win", 0f);
                }
            }
            // The window only counts down when tutorialNum is 0, so it stays frozen during the
            // tutorial.
            if (GameManager.instance.tutorialNum == 0)
            {
                FNSTime_Delay -= Time.deltaTime;
            }
            // This bar is scaled for 5 seconds, like the CCC timer bar.
            FNSTimeBar.fillAmount = FNSTime_Delay / 5;
        }
    }
    /// <summary>
    /// Runs the final-skill window used after a draw, with its own flag, timer and delay. A timeout
    /// costs 6 gauge points, hides the skill panel and resets the input the same way as
    /// CheckFNSTime. Then, instead of returning to rock-scissors-paper, it picks the enemy's next
    /// action at random.
    /// </summary>
    public void CheckFNSTimeDraw()
    {

        if (FNSOn2 == 1)
        {

            if (FNSTime2 >= FNSTime_Delay2)
            {
                f_skillGage -= 6;
                MissLabel.SetActive(true);
                finalSkill.SetActive(false);
                FNSOn2 = 0;
                FinalEffect2[0].SetActive(false);
                AttackTypeIcones[0].SetActive(true);
                AttackTypeIcones[2].SetActive(false);
                AttackTypeIcones[3].SetActive(false);
                AttackType = 0;
                finalSkillSumNum1 = 0; finalSkillSumNum2 = 0; finalSkillSumNum3 = 0;
                finalAttackObj[1].SetActive(false);
                finalAttackObj[2].SetActive(false);
                finalAttackObj[3].SetActive(false);
                // Both HP branches make exactly the same choices. When HP is exactly half of
                // EnemyFullHp, only this first branch runs.
                if (EnemyHp >= EnemyFullHp / 2)
                {
                    // A monster gauge of exactly 10 unlocks MonsterFChoice. A gauge above 10
                    // matches neither branch, and no action is chosen.
                    if (f_MskillGage == 10)
                    {
                        // E_AttackType is drawn from 0 to 6. With no buff, values 0 to 3 (4 in 7)
                        // go to MonsterFChoice, and 4, 5 and 6 each have a 1 in 7 chance of
                        // defend, attack-up or a plain attack.
                        E_AttackType = Random.Range(0, 7);
                        // Defend and attack-up are offered only when neither EnemyDEFInB nor
                        // EnemyATKInB is above zero, so an active buff is not stacked.
                        if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                        {
                            if (E_AttackType <= 3)
                            {
                                MonsterFChoice();
                            }
                            else if (E_AttackType == 4)
                            {
                                Invoke("MonsterDefend", 0f);
                            }
                            else if (E_AttackType == 5)
                            {
                                Invoke("MonsterAttackUp", 0f);
                            }
                            else if (E_AttackType >= 6)
                            {
                                Invoke("EnemyAttack", 0f);
                            }
                        }
                        else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                        {
                            // With a buff active, the choice narrows to MonsterFChoice for rolls 0
                            // and 1 (2 in 3) or a plain attack for roll 2.
                            int RanNum = Random.Range(0, 3);
                            if (RanNum < 2)
                            {
                                MonsterFChoice();
                            }
                            else if (RanNum >= 2)
                            {
                                Invoke("EnemyAttack", 0f);
                            }
                        }

                    }
                    else if (f_MskillGage < 10)
                    {
                        // Without a full gauge, the draw is from 0 to 5: rolls 0 to 3 (4 in 6)
                        // attack, 4 defends and 5 raises attack.
                        E_AttackType = Random.Range(0, 6);

                        if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                        {
                            if (E_AttackType <= 3)
                            {
                                Invoke("EnemyAttack", 0f);
                            }
                            else if (E_AttackType == 4)
                            {
                                Invoke("MonsterDefend", 0f);
                            }
                            else if (E_AttackType >= 5)
                            {
                                Invoke("MonsterAttackUp", 0f);
                            }
                        }
                        else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                        {
                            // With a buff active and no full gauge, the only choice is a plain
                            // attack.
                            Invoke("EnemyAttack", 0f);
                        }
                    }
                }
                else if (EnemyHp <= EnemyFullHp / 2)
                {
                    if (f_MskillGage == 10)
                    {
                        E_AttackType = Random.Range(0, 7);
                        if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                        {
                            if (E_AttackType <= 3)
                            {
                                MonsterFChoice();
                            }
                            else if (E_AttackType == 4)
                            {
                                Invoke("MonsterDefend", 0f);
                            }
                            else if (E_AttackType == 5)
                            {
                                Invoke("MonsterAttackUp", 0f);
                            }
                            else if (E_AttackType >= 6)
                            {
                                Invoke("EnemyAttack", 0f);
                            }
                        }
                        else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                        {
                            int RanNum = Random.Range(0, 3);
                            if (RanNum < 2)
                            {
                                MonsterFChoice();
                            }
                            else if (RanNum >= 2)
                            {
                                Invoke("EnemyAttack", 0f);
                            }
                        }

                    }
                    else if (f_MskillGage < 10)
                    {
                        E_AttackType = Random.Range(0, 6);

                        if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                        {
                            if (E_AttackType <= 3)
                            {
                                Invoke("EnemyAttack", 0f);
                            }
                            else if (E_AttackType == 4)
                            {
                                Invoke("MonsterDefend", 0f);
                            }
                            else if (E_AttackType >= 5)
                            {
                                Invoke("MonsterAttackUp", 0f);
                            }
                        }
                        else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                        {
                            Invoke("EnemyAttack", 0f);
                        }
                    }
                }

            }
            // Same completion rule as CheckFNSTime: the three counters must sum to exactly 3.
            int sumNum = finalSkillSumNum1 + finalSkillSumNum2 + finalSkillSumNum3;
            if (sumNum == 3)
            {
                CCCTimeFail_Delay = 30;
                if (GameManager.instance.tutorialNum == 1)
                {
                    tutoObj[17].SetActive(false);
                }
                if (finalSkillTypeNum == 0)
                {
                    FNSOn2 = 0;
                    finalSkill.SetActive(false);
                    // This path starts the plain attacks, not the _Win versions. It also schedules
                    // FinalSkillTest1 at a delay set per attack type: 8.5, 9.5 or 7.5 seconds of
                    // scaled time.
                    Invoke("HeroFinalAttack", 0f);
                    Invoke("FinalSkillTest1", 8.5f);
                }
                else if (finalSkillTypeNum == 1)
                {
                    FNSOn2 = 0;
                    finalSkill.SetActive(false);
                    Invoke("HeroFinalAttack2", 0f);
                    Invoke("FinalSkillTest1", 9.5f);
                }
                else if (finalSkillTypeNum == 2)
                {
                    FNSOn2 = 0;
                    finalSkill.SetActive(false);
                    Invoke("HeroFinalAttack3", 0f);
                    Invoke("FinalSkillTest1", 7.5f);
                }
            }
            // As in CheckFNSTime, the window is frozen during the tutorial.
            if (GameManager.instance.tutorialNum == 0)
            {
                FNSTime_Delay2 -= Time.deltaTime;
            }
            FNSTimeBar.fillAmount = FNSTime_Delay2 / 5;
        }
    }

    /// <summary>
    /// Stores the normal speed choice as 0 in speedx and in the "MainSpeedX" pref, and swaps the
    /// two speed buttons.
    /// </summary>
    public void SpeedX1()
    {
        speed2x[0].SetActive(false);
        speed2x[1].SetActive(true);
        GameManager.instance.speedx = 0;
        PlayerPrefs.SetInt("MainSpeedX", 0);
        // Normal speed still runs at 1.2. Because deltaTime scales with timeScale, every countdown
        // above drains 1.2 times faster than real time.
        Time.timeScale = 1.2f;
        // Music plays at its normal pitch in this mode.
        SoundManager.instance.myAudio.pitch = 1f;
    }
    /// <summary>
    /// Stores the fast speed choice as 1 and swaps the buttons the other way.
    /// </summary>
    public void SpeedX2()
    {
        speed2x[0].SetActive(true);
        speed2x[1].SetActive(false);
        GameManager.instance.speedx = 1;
        PlayerPrefs.SetInt("MainSpeedX", 1);
        // At 1.4, the 10-second RSP bar empties in about 7.1 real seconds (10 / 1.4). Invoke
        // delays shrink by the same factor.
        Time.timeScale = 1.4f;
        // Music pitch rises to 1.3 with the faster speed.
        SoundManager.instance.myAudio.pitch = 1.3f;
    }
    /// <summary>
    /// Ends a won battle. It stops every timed phase and shows the result panel with rewards. It
    /// then adds gold and experience, levels the hero up as many as nine times and refreshes the
    /// monsters shown on the current floor.
    /// </summary>
    public void ResultGame()
    {
        // Clearing battleSaveReset and saving it at once keeps the stored value in step with the
        // finished battle.
        battleOverNum = 1;
        resultObject.SetActive(true);
        SoundManager.instance.normalBg.GetComponent<AudioSource>().Stop();
        SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.victorySnd);
        MainScene.instance.battleSaveReset = 0;
        PlayerPrefs.SetInt("battleSaveReset", MainScene.instance.battleSaveReset);
        // All phase flags are reset so that no per-frame check keeps running. RSPOn is left at 1
        // while Rsp and BattleR are hidden.
        battleTimeControl = 0;
        Rsp.SetActive(false);
        BattleR.SetActive(false);
        Chamx3[0].SetActive(false);
        Chamx3[1].SetActive(false);
        RSPOn = 1;
        CCCOn = 0;
        FNSOn = 0;
        FNSOn2 = 0;
        resultObject.SetActive(true);
        // This shows the level before the rewards are applied. It is overwritten below if a
        // level-up happens.
        rLv.text = "" + GameManager.instance.heroLv;
        rGold.text = "" + EnemyMoney;
        rExp.text = "" + EnemyExp;

        // Rare coins are given only when GRareBoolNum is 1: Random.Range(1, 3) gives 1 or 2. The
        // coin total is saved to "tempCoin" before StatReset runs.
        if (GameManager.instance.GRareBoolNum == 1)
        {
            int RanInt = Random.Range(1, 3);
            rRareCoin.text = "" + RanInt;
            GameManager.instance.GtempCoin += RanInt;
            PlayerPrefs.SetInt("tempCoin", GameManager.instance.GtempCoin);
            GameManager.instance.StatReset();
        }
        else if (GameManager.instance.GRareBoolNum == 0)
            rRareCoin.text = "0";

        // Language codes 0 to 5 each have their own result text. Any code of 6 or more falls back
        // to English, and a negative code leaves the text unchanged.
        if (MainScene.instance.mLanguage == 0)
        {
            resultLabel.text = "전투결과";
            resultOk.text = "확인";
        }
        else if (MainScene.instance.mLanguage == 1)
        {
            resultLabel.text = "Battle result";
            resultOk.text = "OK";
        }
        else if (MainScene.instance.mLanguage == 2)
        {
            resultLabel.text = "戦闘結果";
            resultOk.text = "確認";
        }
        else if (MainScene.instance.mLanguage == 3)
        {
            resultLabel.text = "战斗结果";
            resultOk.text = "确认";
        }
        else if (MainScene.instance.mLanguage == 4)
        {
            resultLabel.text = "Resultado da Batalha";
            resultOk.text = "Ok";
        }
        else if (MainScene.instance.mLanguage == 5)
        {
            resultLabel.text = "Risultato della battaglia";
            resultOk.text = "Ok";
        }
        else if (MainScene.instance.mLanguage >= 6)
        {
            resultLabel.text = "Battle result";
            resultOk.text = "OK";
        }
        // Rewards are added before the level-up check, so this battle's experience can carry the
        // hero over one or more levels.
        GameManager.instance.gold += EnemyMoney;
        GameManager.instance.heroExp += EnemyExp;
        // Both level-up markers appear when a level is gained, but only lvupObject is hidden when
        // none is gained.
        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
        {
            lvupObject.SetActive(true);
            lvupObject2.SetActive(true);
        }
        else if (GameManager.instance.heroExp < GameManager.instance.FullExp)
        {
            lvupObject.SetActive(false);
        }

        // Each nested check applies one level-up and tests again against the raised FullExp, for
        // up to nine levels. For example, 700 experience against 150 leaves 550, then 350 against
        // the new 200, then 100 against 250, which ends after two levels. Any experience still
        // over the bar after nine level-ups stays stored.
        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
        {
            LvUpHelp();
            if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
            {
                LvUpHelp();
                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                {
                    LvUpHelp();
                    if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                    {
                        LvUpHelp();
                        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                        {
                            LvUpHelp();
                            if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                            {
                                LvUpHelp();
                                if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                {
                                    LvUpHelp();
                                    if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                    {
                                        LvUpHelp();
                                        if (GameManager.instance.heroExp >= GameManager.instance.FullExp)
                                        {
                                            LvUpHelp();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            rLv.text = "" + GameManager.instance.heroLv;
            GameManager.instance.heroLvLabel.text = "" + GameManager.instance.heroLv;
            // HP is refilled to the new FullHp only on this level-up path.
            GameManager.instance.heroHp = GameManager.instance.FullHp;
            rHpLabel.text = "" + GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
            rExpLabel.text = "" + GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
            // Multiplying by 1f makes the division floating-point, so the bars show fractions
            // instead of dropping to 0.
            rheroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
            rheroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
            GameManager.instance.heroHpLabel.text = "" + GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
            GameManager.instance.heroExpLabel.text = "" + GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
            // The stat point label is refreshed only on this path, and the coin label only on the
            // other one.
            GameManager.instance.statPointLabel.text = "" + GameManager.instance.statPoint;
            GameManager.instance.heroExpLabel.text = "" + GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
            GameManager.instance.heroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
            GameManager.instance.heroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
        }
        else if (GameManager.instance.heroExp < GameManager.instance.FullExp)
        {

            rHpLabel.text = "" + GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
            rExpLabel.text = "" + GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
            rheroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
            rheroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
            GameManager.instance.heroHpLabel.text = "" + GameManager.instance.heroHp + "/" + GameManager.instance.FullHp;
            GameManager.instance.heroExpLabel.text = "" + GameManager.instance.heroExp + "/" + GameManager.instance.FullExp;
            GameManager.instance.rCoinLabel.text = "" + GameManager.instance.GtempCoin;
            GameManager.instance.heroExpBar.fillAmount = GameManager.instance.heroExp * 1f / GameManager.instance.FullExp;
            GameManager.instance.heroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
        }
        // Each floor reads its own stretch of inGameMonLife and maps it onto monsteres from index
        // 0. A flag of 1 hides a monster, 0 shows it, and any other value leaves it unchanged.
        if (MainScene.instance.stageFloor == 0)
        {
            if (GameManager.instance.inGameMonLife[0] == 1) //현재 진행중인 몬스터만 false
            {
                MonsterLifeManager.instance.monsteres[0].SetActive(false);
            }
            else if (GameManager.instance.inGameMonLife[0] == 0)
            {
                MonsterLifeManager.instance.monsteres[0].SetActive(true);
            }
        }
        else if (MainScene.instance.stageFloor == 1)
        {
            for (int i = 0; i < 11; i++)
            {
                // Floor 1 reads flags 1 to 11 into monsteres 0 to 10.
                int lifeIndex = i + 1;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }
                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 2)
        {
            for (int i = 0; i < 43; i++)
            {
                // Floor 2 covers flags 12 to 54. Each floor starts where the previous one ended.
                int lifeIndex = i + 12;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }

        else if (MainScene.instance.stageFloor == 3)
        {
            for (int i = 0; i < 21; i++)
            {
                // Floor 3 covers flags 55 to 75.
                int lifeIndex = i + 55;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }

        else if (MainScene.instance.stageFloor == 4)
        {
            for (int i = 0; i < 66; i++)
            {
                // Floor 4 covers flags 76 to 141, so monsteres must hold at least 66 entries on
                // that floor.
                int lifeIndex = i + 76;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 5)
        {
            for (int i = 0; i < 41; i++)
            {
                // Floor 5 covers flags 142 to 182.
                int lifeIndex = i + 142;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }

        else if (MainScene.instance.stageFloor == 6)
        {
            for (int i = 0; i < 44; i++)
            {
                // Floor 6 covers flags 183 to 226.
                int lifeIndex = i + 183;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 7)
        {
            for (int i = 0; i < 71; i++)
            {
                // Floor 7 covers flags 227 to 297, the largest group at 71 monsters.
                int lifeIndex = i + 227;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 8)
        {
            for (int i = 0; i < 34; i++)
            {
                // Floor 8 covers flags 298 to 331.
                int lifeIndex = i + 298;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 9)
        {
            for (int i = 0; i < 34; i++)
            {
                // Floor 9 covers flags 332 to 365, so inGameMonLife needs at least 366 entries. A
                // stageFloor outside 0 to 9 changes no monster.
                int lifeIndex = i + 332;
                if (GameManager.instance.inGameMonLife[lifeIndex] == 1) //현재 진행중인 몬스터만 false
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(false);

                }

                else if (GameManager.instance.inGameMonLife[lifeIndex] == 0)
                {
                    MonsterLifeManager.instance.monsteres[i].SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Applies one level-up. It subtracts the old FullExp from heroExp, raises the level, grants
    /// stat points and raises both the experience bar and FullHp. Callers must check heroExp
    /// against FullExp first, or the subtraction leaves experience negative.
    /// </summary>
    public void LvUpHelp()
    {
        GameManager.instance.heroExp = GameManager.instance.heroExp - GameManager.instance.FullExp;
        GameManager.instance.heroLv += 1;
        // The test uses the level just reached, so going from 9 to 10 already takes the slower
        // branch.
        if (GameManager.instance.heroLv < 10)
        {
            // The loop adds 2 once per level, giving 2 × the new level. Reaching level 4 gives 8
            // points and raises FullExp by 50.
            for (int i = 0; i < GameManager.instance.heroLv; i++)
                GameManager.instance.statPoint += 2;
            GameManager.instance.FullExp += 50;
        }
        else if (GameManager.instance.heroLv >= 10)
        {
            // From level 10 on, each level-up gives points equal to the new level, so reaching
            // level 10 gives 10. The experience bar also grows by 100 instead of 50.
            for (int i = 0; i < GameManager.instance.heroLv; i++)
                GameManager.instance.statPoint += 1;
            GameManager.instance.FullExp += 100;
        }
        // Every level-up adds 100 to FullHp. The current HP is refilled by ResultGame, not here.
        GameManager.instance.FullHp += 100;
    }
}
