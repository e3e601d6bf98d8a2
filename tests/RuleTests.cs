/*
 * Checks the numbers the battle jobs rest on. Most facts call NewBattle several times and change
 * one setting each time, so each assert compares against Scene.Build's base values. Local
 * functions turn a battle into a single figure, the HP lost, so each expectation can be worked out
 * by hand from attack, defence and the bonus.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: damage, buffs, gauges, level-ups, gates and the save branches.
/// Each case builds a new scene (hero attack 10, defence 5; monster HP 60, attack 8, defence 3).
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Runs one frame after BattleStart so the totals, applied on the next frame, are in place
    /// before a fact changes anything.
    /// </summary>
    static BattleManager NewBattle()
    {
        Scene.Build();
        BattleManager.instance.BattleStart();
        EngineLoop.Run(1 / 60f);
        return BattleManager.instance;
    }

    /// <summary>
    /// Re-read on each use because every NewBattle or Build replaces GameManager.instance.
    /// </summary>
    static GameManager Hero
    {
        get { return GameManager.instance; }
    }

    [Fact]
    public void DrawDamageIsAttackLessDefenceWithFloorBonusAndCancel()
    {
        int DrawDamage(System.Action<BattleManager> setUp)
        {
            BattleManager battle = NewBattle();
            setUp(battle);
            battle.DrawResult();
            // HP lost to one DrawResult, measured from Build's 60.
            return 60 - battle.EnemyHp;
        }

        // Base: 10 − 3 = 7.
        Assert.Equal(7, DrawDamage(b => { }));
        // With buffs of 3.6 and 2.4 the expected loss is 9, not the unrounded 13.6 − 5.4 = 8.2.
        Assert.Equal(9, DrawDamage(b => { b.heroATKInB = 3.6f; b.EnemyDEFInB = 2.4f; }));
        // Defence 30 above attack 10 gives 0, not a negative loss.
        Assert.Equal(0, DrawDamage(b => b.EnemyDfn = 30));
        // 12 is 15 − 3, with the attack of 10 raised by half.
        Assert.Equal(12, DrawDamage(b => b.bonusDam = 1));
        Assert.Equal(0, DrawDamage(b => b.MonsterAtkCancel = 1));
    }

    [Fact]
    public void RoundBandsFollowDialogBattleNumToWinOrLoss()
    {
        BattleManager battle = NewBattle();
        // With seed 9 and DialogBattleNum 6, the monster's hand comes out as 4. That leads into
        // the strike duel with no HP lost in the round.
        battle.DialogBattleNum = 6;
        UnityEngine.Random.InitState(9);
        battle.RockChoice();
        Assert.Equal(4, battle.EnemyRSPNum);
        Assert.Equal(0, battle.ChamNum);
        EngineLoop.Run(1.3f);
        Assert.True(battle.EnemyBackCham.activeSelf);
        Assert.Equal(1, battle.CCCOn);
        Assert.Equal(60, battle.EnemyHp);

        battle = NewBattle();
        battle.DialogBattleNum = 0;
        // With seed 4 and DialogBattleNum 0, ChamNum is 1, which leads to the hero's dodge round
        // instead, so CCCOn stays 0.
        UnityEngine.Random.InitState(4);
        battle.RockChoice();
        Assert.Equal(1, battle.ChamNum);
        EngineLoop.Run(1.3f);
        Assert.True(battle.HeroBackCham.activeSelf);
        Assert.Equal(0, battle.CCCOn);
    }

    [Fact]
    public void MonsterHitOnTheHeroIsFlooredRaisedByHalfOnBonusAndDrained()
    {
        int HeroLoss(System.Action<BattleManager> setUp, System.Action<BattleManager> hit)
        {
            BattleManager battle = NewBattle();
            setUp(battle);
            hit(battle);
            // HP the hero lost to one hit, measured from Build's 100.
            return 100 - Hero.heroHp;
        }

        // Base: 8 − 5 = 3. A defence of 20 gives 0, and the bonus gives 12 − 5 = 7, with attack 8
        // raised by half.
        Assert.Equal(3, HeroLoss(b => { }, b => b.EnemyAttack()));
        Assert.Equal(1, HeroLoss(b => b.heroDEFInB = 2.9f, b => b.EnemyAttack()));
        Assert.Equal(0, HeroLoss(b => Hero.totalDef = 20, b => b.EnemyAttack()));
        Assert.Equal(7, HeroLoss(b => b.bonusDam = 1, b => b.EnemyAttack()));
        // The animation-event hit costs 19, and 43 with the bonus.
        Assert.Equal(19, HeroLoss(b => { }, b => b.HeroDamLabel1()));
        Assert.Equal(43, HeroLoss(b => b.bonusDam = 1, b => b.HeroDamLabel1()));

        BattleManager drained = NewBattle();
        drained.EnemyHp = 50;
        drained.MonsterBloodAbsorb = 1;
        drained.EnemyAttack();
        // The drain heals the monster by the 3 it dealt, from 50 to 53.
        Assert.Equal(53, drained.EnemyHp);
        Assert.Equal("3", drained.enemyHealNum2.text);
    }

    [Fact]
    public void MonsterFinalChoiceByEnemyTypeAttacksOrSetsAnEffectThenStartsOneRound()
    {
        BattleManager battle = NewBattle();
        battle.f_MskillGage = 10;
        battle.EnemyType = 0;
        int rounds = battle.FirstRSPNum;
        UnityEngine.Random.InitState(1);
        battle.MonsterFChoice();
        // 1.9 s is 114 frames, 2.28 s of game time, and no new round has started yet. 0.2 s more,
        // 2.52 s in all, starts exactly one.
        EngineLoop.Run(1.9f);
        Assert.Equal(81, Hero.heroHp);
        Assert.Equal(0, battle.f_MskillGage);
        Assert.Equal(rounds, battle.FirstRSPNum);
        EngineLoop.Run(0.2f);
        Assert.Equal(rounds + 1, battle.FirstRSPNum);

        battle = NewBattle();
        battle.f_MskillGage = 10;
        battle.EnemyType = 3;
        rounds = battle.FirstRSPNum;
        UnityEngine.Random.InitState(5);
        battle.MonsterFChoice2();
        EngineLoop.Run(2.1f);
        // EnemyType 3 with seed 5 takes 8 from the hero and still starts one round.
        Assert.Equal(92, Hero.heroHp);
        Assert.Equal(rounds + 1, battle.FirstRSPNum);

        battle = NewBattle();
        battle.f_MskillGage = 10;
        battle.EnemyType = 0;
        UnityEngine.Random.InitState(0);
        battle.MonsterFChoice();
        // Seed 0 picks the reflect effect for 3 counts instead of an attack. The hero's own strike
        // of 10 − 3 then costs the hero 7.
        Assert.Equal(3, battle.MonsterReflect);
        Assert.True(battle.SkillIcon[5].activeSelf);
        Assert.Equal(0, battle.f_MskillGage);
        battle.HeroRockAttack();
        EngineLoop.Run(1.1f);
        Assert.Equal(93, Hero.heroHp);
    }

    [Fact]
    public void MonsterBuffsAddItsOwnStatForThreeCounts()
    {
        BattleManager battle = NewBattle();
        UnityEngine.Random.InitState(1);
        battle.MonsterDefend();
        // The buff equals the monster's own defence, 3, so the label shows 3 + 3 = 6, and it lasts
        // 3 counts.
        Assert.Equal(3, battle.EnemyDEFInB);
        Assert.Equal("6", battle.bMDfnLabel.text);
        Assert.Equal(3, battle.E_defCountNum);
        Assert.True(battle.SkillIcon[2].activeSelf);

        battle.bonusDam = 1;
        battle.MonsterAttackUp();
        // With the bonus, the attack buff is 16, and the label shows 8 + 16 = 24.
        Assert.Equal(16, battle.EnemyATKInB);
        Assert.Equal("24", battle.bMAtkLabel.text);
    }

    [Fact]
    public void SkillsDealTheirDamageAndCostTheirGauge()
    {
        BattleManager battle = NewBattle();
        battle.f_skillGage = 2;
        battle.HeroSpearAttack();
        // The spear deals 8 and costs 0.5 of the gauge.
        Assert.Equal(52, battle.EnemyHp);
        Assert.Equal(1.5f, battle.f_skillGage);

        battle = NewBattle();
        battle.f_skillGage = 2;
        battle.HeroBloodAtk();
        // The blood attack deals 27, costs the hero 10 HP, and uses the whole gauge of 2.
        Assert.Equal(33, battle.EnemyHp);
        Assert.Equal(90, Hero.heroHp);
        Assert.Equal(0, battle.f_skillGage);

        battle = NewBattle();
        battle.HeroAttack2();
        // The attack buff equals the total attack 10, so the label shows 20.
        Assert.Equal(10, battle.heroATKInB);
        Assert.Equal("20", battle.bHeroAtkLabel.text);
        Assert.True(battle.SkillIcon[1].activeSelf);
        Assert.True(battle.PowerUpObj.activeSelf);
    }

    [Fact]
    public void DefendSkillShowsTheDefenceBuffNotTheAttackOne()
    {
        BattleManager battle = NewBattle();
        battle.HeroDefend();

        // The buff equals defence 5 and is shown with the heal number, not the attack one.
        Assert.Equal(5, battle.heroDEFInB);
        Assert.Equal("5", battle.heroHealNum.text);
        Assert.True(battle.SkillIcon[0].activeSelf);
        Assert.False(battle.SkillIcon[1].activeSelf);
        Assert.False(battle.PowerUpObj.activeSelf);
        EngineLoop.Run(0.6f);
        Assert.True(battle.heroHealDam.activeSelf);
        Assert.False(battle.heroAtkDam.activeSelf);
    }

    [Fact]
    public void HealSkillHealsSeventyPercentAndHalfMoreOnBonus()
    {
        BattleManager battle = NewBattle();
        Hero.totalAtk = 20;
        Hero.heroHp = 50;
        battle.HeroHealMasic();
        // 14 is 70% of attack 20; with the bonus, 21 is 14 raised by half.
        Assert.Equal(64, Hero.heroHp);

        battle = NewBattle();
        Hero.totalAtk = 20;
        Hero.heroHp = 50;
        battle.bonusDam = 1;
        battle.HeroHealMasic();
        Assert.Equal("21", battle.heroFinalHealNum.text);
        Assert.Equal(71, Hero.heroHp);

        battle = NewBattle();
        Hero.heroHp = 95;
        battle.HeroHealMasic();
        // 95 + 14 is capped at FullHp 100.
        Assert.Equal(100, Hero.heroHp);
    }

    [Fact]
    public void DuelSkillVariantsGiveTheTurnBackInsteadOfTheMonsterAnswering()
    {
        BattleManager battle = NewBattle();
        battle.Rsp.SetActive(false);
        battle.HeroSpearAttackCham();
        EngineLoop.Run(1.1f);
        Assert.True(battle.Rsp.activeSelf);
        // HP is still 100 a further second on, so the monster never answered the duel skill.
        Assert.Equal(100, Hero.heroHp);
        EngineLoop.Run(1f);
        Assert.Equal(100, Hero.heroHp);
    }

    [Fact]
    public void DuelTimesOutToARandomSideThenFailsBackToTheRound()
    {
        BattleManager battle = NewBattle();
        battle.ChamNum = 0;
        battle.ChamChamCham();

        // 4 s is 4.8 s of game time and the duel is still open; at 5.4 s it has closed. About 2 s
        // later the hands come back.
        EngineLoop.Run(4f);
        Assert.Equal(1, battle.CCCOn);
        EngineLoop.Run(0.5f);
        Assert.Equal(0, battle.CCCOn);
        Assert.False(battle.ChamChoiceBtn.activeSelf);
        Assert.False(battle.Rsp.activeSelf);

        EngineLoop.Run(2f);
        Assert.True(battle.Rsp.activeSelf);
        Assert.False(battle.Chamx3[0].activeSelf);
    }

    [Fact]
    public void DodgeRoundShowsTheHeroAndMovesItWithTheButtons()
    {
        BattleManager battle = NewBattle();
        battle.ChamNum = 1;
        battle.ChamChamCham();
        Assert.True(battle.HeroBackCham.activeSelf);
        // ChamNum 1 shows the hero's back view in its first position, not the monster's.
        Assert.True(battle.HeroBackChamFirst[0].activeSelf);
        Assert.False(battle.EnemyBackCham.activeSelf);

        battle.ChamLeft();
        Assert.True(battle.HeroBackChamFirst[1].activeSelf);
        Assert.False(battle.HeroBackChamFirst[0].activeSelf);
        battle.ChamRight();
        Assert.True(battle.HeroBackChamFirst[2].activeSelf);
        Assert.True(battle.ChamChoiceBtn.activeSelf);
    }

    [Fact]
    public void FirstRSPCountsBuffsDownAndHealsWithTheRegenItem()
    {
        BattleManager battle = NewBattle();
        battle.heroDEFInB = 5;
        battle.H_defCountNum = 3;
        battle.heroATKInB = 10;
        battle.H_atkCountNum = 1;
        battle.MonsterAtkCancel = 3;
        Hero.GHealBoolNum = 1;
        Hero.heroHp = 90;

        battle.FirstRSP();
        Assert.Equal(2, battle.H_defCountNum);
        Assert.Equal("2", battle.defLabel.text);
        // Defence count 3 becomes 2, and the label still shows 5 + 5. The attack count of 1 runs
        // out, so the buff and its marker clear.
        Assert.Equal("10", battle.bHeroDfnLabel.text);
        Assert.Equal(0, battle.heroATKInB);
        Assert.Equal("10", battle.bHeroAtkLabel.text);
        Assert.False(battle.PowerUpObj.activeSelf);
        Assert.Equal(2, battle.MonsterAtkCancel);
        // The regen item heals 5, from 90 to 95. After two more rounds it has reached 100, and the
        // counts are at 0.
        Assert.Equal(95, Hero.heroHp);
        Assert.Equal("5", battle.heroHealPotionNum.text);

        battle.FirstRSP();
        battle.FirstRSP();
        Assert.Equal(0, battle.H_defCountNum);
        Assert.Equal(0, battle.heroDEFInB);
        Assert.False(battle.SkillIcon[0].activeSelf);
        Assert.Equal(0, battle.MonsterAtkCancel);
        Assert.Equal(100, Hero.heroHp);
    }

    [Fact]
    public void FinalSkillTimeOutShowsMissAndCostsSixGauge()
    {
        BattleManager battle = NewBattle();
        battle.f_skillGage = 10;
        battle.EnemyAtk = 5;
        battle.AtkTypeNum3();
        // On this roll the monster defends after the time-out, so no hit of its turn adds gauge.
        UnityEngine.Random.InitState(3);
        battle.DrawResult();

        // 4.5 s is 270 frames, 5.4 s of game time. The time-out shows a miss and takes the gauge
        // from 10 to 4.
        EngineLoop.Run(4.5f);

        Assert.True(battle.MissLabel.activeSelf);
        Assert.Equal(4, battle.f_skillGage);
        Assert.Equal(0, battle.FNSOn2);
        Assert.False(battle.finalSkill.activeSelf);
        Assert.Equal(0, battle.AttackType);
    }

    [Fact]
    public void FinalSkillWinVariantRunsWithFNSOnAndGivesTheTurnBack()
    {
        BattleManager battle = NewBattle();
        battle.RSPOn = 0;
        battle.Rsp.SetActive(false);
        battle.finalSkillTypeNum = 2;
        battle.FNSOn = 1;
        battle.finalSkillSumNum1 = 1;
        battle.finalSkillSumNum2 = 1;
        battle.finalSkillSumNum3 = 1;

        // With FNSOn and all three counters at 1, one frame ends the win variant and clears the
        // counters.
        EngineLoop.Run(1 / 60f);
        Assert.Equal(0, battle.FNSOn);
        Assert.Equal(0, battle.finalSkillSumNum1);

        Hero.heroHp = 40;
        battle.f_skillGage = 10;
        battle.HeroHealLabel1();
        // HP goes from 40 to full 100, shown as a heal of 60, and the gauge is used up.
        Assert.Equal(100, Hero.heroHp);
        Assert.Equal("60", battle.heroFinalHealNum.text);
        Assert.Equal(0, battle.f_skillGage);

        // 6.3 s is 378 frames, 7.56 s of game time, after which the hands are back and RSPOn is 1.
        EngineLoop.Run(6.3f);
        Assert.True(battle.Rsp.activeSelf);
        Assert.Equal(1, battle.RSPOn);
    }

    [Fact]
    public void FinalSkillTwoSeriesHitsIgnoreDefenceAndTheLastOneKills()
    {
        BattleManager battle = NewBattle();
        battle.EnemyHp = 15;
        battle.EnemyDamLabel2_1();
        // 15 − 5 = 10 is the full attack, with no defence taken off. With the bonus, the last hit
        // shows 15, which is 10 raised by half.
        Assert.Equal(5, battle.EnemyHp);
        battle.bonusDam = 1;
        battle.EnemyDamLabel2_6();
        Assert.Equal("15", battle.enemyDamNum6.text);
        EngineLoop.Run(1.1f);
        Assert.True(battle.resultObject.activeSelf);
    }

    [Fact]
    public void LevelUpsUseTheOldFullExpAndChangeRatesAtLevelTen()
    {
        BattleManager battle = NewBattle();
        Hero.heroLv = 8;
        // Level 8 with 240 experience, plus the win's 40, is 280 going in.
        Hero.heroExp = 240;

        battle.ResultGame();

        Assert.Equal(10, Hero.heroLv);
        Assert.Equal(30, Hero.heroExp);
        Assert.Equal(250, Hero.FullExp);
        Assert.Equal(28, Hero.statPoint);
        Assert.Equal(300, Hero.FullHp);
        Assert.Equal(300, Hero.heroHp);
        // The result panel shows the new level and "300/300".
        Assert.Equal("10", battle.rLv.text);
        Assert.Equal("300/300", battle.rHpLabel.text);
        Assert.True(battle.lvupObject.activeSelf);
    }

    [Fact]
    public void RareCoinItemPaysOneOrTwoCoinsShownOnTheStatusPanel()
    {
        BattleManager battle = NewBattle();
        Hero.GRareBoolNum = 1;
        Hero.GtempCoin = 3;
        Hero.normalKey = 2;
        Hero.FloorNum = 4;

        battle.ResultGame();

        int coins = int.Parse(battle.rRareCoin.text);
        // The coin count is random, 1 or 2, so the checks are built from the shown value.
        Assert.InRange(coins, 1, 2);
        Assert.Equal(3 + coins, PlayerPrefs.GetInt("tempCoin"));
        Assert.Equal("" + (3 + coins), Hero.rCoinLabel.text);
        Assert.Equal("2", Hero.heroNormalKeyLabel.text);
        Assert.Equal("4", Hero.floorNumLabel.text);
        // The status panel is rewritten from the current values: keys 2, floor 4, attack 10.
        Assert.Equal("10", Hero.heroAtkLabel.text);
    }

    [Fact]
    public void SkillBlockOpensSkillsByGaugeAndLevel()
    {
        BattleManager battle = NewBattle();
        battle.f_skillGage = 0.5f;
        Hero.heroLv = 5;
        battle.SkillBlock();
        // With gauge 0.5, skill 0 is open and skill 1 is still blocked; at level 5, level lock 1
        // is open and 2 is shut.
        Assert.False(battle.skillBlockBtn[0].activeSelf);
        Assert.True(battle.skillBlockBtn[1].activeSelf);
        Assert.False(battle.skillLVBlockBtn[1].activeSelf);
        Assert.True(battle.skillLVBlockBtn[2].activeSelf);

        battle.f_skillGage = 0.7f;
        Hero.heroLv = 20;
        battle.SkillBlock();
        // A gauge of 0.7 still blocks skill 1, while level 20 opens level lock 5.
        Assert.True(battle.skillBlockBtn[1].activeSelf);
        Assert.False(battle.skillLVBlockBtn[5].activeSelf);

        battle.f_skillGage = 3;
        Hero.heroLv = 1;
        battle.SkillBlock();
        // Gauge 3 opens skill 5, but at level 1 level locks 0 and 1 are both shut.
        Assert.False(battle.skillBlockBtn[5].activeSelf);
        Assert.True(battle.skillLVBlockBtn[0].activeSelf);
        Assert.True(battle.skillLVBlockBtn[1].activeSelf);
    }

    [Fact]
    public void SaveProtectReturnsToTheTitleWithTenPercentHp()
    {
        BattleManager battle = NewBattle();
        Hero.GSaveProtect = 1;
        Hero.GHeroLifeNum = 2;
        Hero.FullHp = 154;
        Hero.GameOverBtn.SetActive(true);

        battle.Gameover();
        Assert.False(Hero.GameOverBtn.activeSelf);
        EngineLoop.Run(12.1f);

        // 12.1 s is well past the countdown. The saved HP is 15 of FullHp 154, and no title or
        // reset is saved.
        Assert.Equal(15, PlayerPrefs.GetInt("MainHeroHp"));
        Assert.Equal(0, PlayerPrefs.GetInt("battleSaveReset"));
        Assert.Equal("", PlayerPrefs.GetString("MapNumLoding"));
        Assert.False(battle.gameOverBlack.activeSelf);
    }

    [Fact]
    public void TutorialScriptsTheHandsAndHoldsTheRoundTimerUntilCancelled()
    {
        // Build is used instead of NewBattle so the tutorial is on before BattleStart.
        Scene.Build();
        BattleManager battle = BattleManager.instance;
        Hero.tutorialNum = 1;
        battle.BattleStart();

        battle.SissorChoice();
        Assert.Equal(1, battle.ChamNum);
        battle.PaperChoice();
        Assert.Equal(2, battle.tutoChoiceNum);
        EngineLoop.Run(1f);
        Assert.Equal("7", battle.enemyDamNum.text);
        battle.SissorChoice();
        Assert.Equal(3, battle.tutoChoiceNum);

        battle.FirstRSP();
        // 9 s is 10.8 s of game time, past the 10 s round limit, yet the round stays open while
        // the tutorial holds it. After TutoCancel the same wait closes it.
        EngineLoop.Run(9f);
        Assert.Equal(1, battle.RSPOn);

        battle.TutoCancel();
        EngineLoop.Run(9f);
        Assert.Equal(0, battle.RSPOn);
        Assert.Equal(0, PlayerPrefs.GetInt("MaintutoNum"));
    }

    [Fact]
    public void TutorialStepsShowTheirPromptsOnlyInTheTutorial()
    {
        BattleManager battle = NewBattle();
        // Without a tutorial, the step shows nothing.
        battle.TutoSkillChoice();
        Assert.False(battle.tutoObj[9].activeSelf);

        Hero.tutorialNum = 1;
        battle.TutoSkillChoice();
        Assert.True(battle.tutoObj[9].activeSelf);
        battle.TutoSpecialChoice();
        Assert.True(battle.tutoObj[8].activeSelf);
        battle.TutoSkillIconChoice();
        Assert.True(battle.tutoLabel[9].activeSelf);
        Assert.True(battle.tutoObj[14].activeSelf);
    }

    [Fact]
    public void BoxItemsReplaceBothStatsOfTheirSlotOnly()
    {
        Scene.Build();
        BoxChoice box = BoxChoice.instance;
        box.ChangeBoxNum = 15;
        box.EquipBoxItem();
        // Box 15 sets both armor stats to −20 and 150 and saves ArmorNum 8. Box 6 then replaces
        // both with 0 and 10.
        Assert.Equal(-20, Hero.armorATK);
        Assert.Equal(150, Hero.armorDEF);
        Assert.Equal(8, PlayerPrefs.GetInt("ArmorNum"));
        box.ChangeBoxNum = 6;
        box.EquipBoxItem();
        Assert.Equal(0, Hero.armorATK);
        Assert.Equal(10, Hero.armorDEF);

        box.ChangeBoxNum = 13;
        box.EquipBoxItem();
        box.ChangeBoxNum = 7;
        box.EquipBoxItem();
        // Weapon box 7 replaces both of box 13's stats with 10 and 0.
        Assert.Equal(10, Hero.weaponATK);
        Assert.Equal(0, Hero.weaponDEF);

        // Ring DEF is set to 1 first, so the 0 afterwards shows that ring box 3 replaces it.
        Hero.ringDEF = 1;
        box.ChangeBoxNum = 3;
        box.EquipBoxItem();
        Assert.Equal(5, Hero.ringATK);
        Assert.Equal(0, Hero.ringDEF);
        Assert.Equal(2, Hero.ringNum);

        Hero.rightR[9].SetActive(true);
        box.ChangeBoxNum = 22;
        // Box 22 hides rightR[9], leaves ringNum at 2 and ends with ArmorNum 4.
        box.EquipBoxItem();
        Assert.False(Hero.rightR[9].activeSelf);
        Assert.Equal(2, Hero.ringNum);
        Assert.Equal(4, Hero.ArmorNum);
    }

    [Fact]
    public void HealFinalMarkersFloorOnePortraitAndRussianPromptStartRight()
    {
        // Build is used instead of NewBattle because finalBookNum, stage floor and language must
        // be set before BattleStart reads them.
        Scene.Build();
        BattleManager battle = BattleManager.instance;
        Hero.finalBookNum = 2;
        MainScene.instance.stageFloor = 1;
        MainScene.instance.mLanguage = 6;
        battle.healObj[1].SetActive(true);
        battle.EnemyBackChamF[0].SetActive(true);

        battle.BattleStart();
        EngineLoop.Run(1 / 60f);
        Assert.True(battle.healObj[0].activeSelf);
        Assert.False(battle.healObj[1].activeSelf);
        Assert.False(battle.EnemyBackChamF[0].activeSelf);

        battle.HeroSkillNum1();
        battle.HeroSkillNum0();
        // With mLanguage 6, the prompt is the one checked here, not the English default.
        Assert.Equal("Что я должен показать?", battle.heroDialog.text);
    }
}
