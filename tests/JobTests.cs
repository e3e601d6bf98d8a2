/*
 * Tests one battle-screen job per fact. Each fact presses public methods the way buttons or
 * animation events would, runs frames with EngineLoop.Run, and checks labels, active objects,
 * flags and PlayerPrefs. Running the tests in parallel is turned off because the scene lives in
 * static state shared by every test: the instance fields, EngineLoop's lists and PlayerPrefs.
 * Expected numbers follow from Scene.Build's values.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One short test for each job of the battle screen, on the example's scene. BattleStart sets the
/// time scale to 1.2, so a wait of S seconds runs 1.2 S seconds of game time.
/// </summary>
public class JobTests
{
    readonly BattleManager battle;
    readonly GameManager hero;

    /// <summary>
    /// xUnit creates a new instance for each fact, so every fact starts from a fresh Build.
    /// </summary>
    public JobTests()
    {
        Scene.Build();
        battle = BattleManager.instance;
        hero = GameManager.instance;
    }

    [Fact]
    public void BattleStartShowsBothSidesAndTotalsOnTheNextFrame()
    {
        // Weapon attack is added to the total only after a frame runs: the check below expects 10
        // + 4 = 14.
        hero.weaponATK = 4;
        // The marker is turned on so the fact can check that the battle start hides it.
        MonsterLifeManager.instance.monsteres[0].SetActive(true);
        battle.BattleStart();

        Assert.Equal("60 / 60", battle.bMHpLabel.text);
        Assert.Equal("1", battle.bHeroLvLabel.text);
        Assert.Equal("What should I show?", battle.heroDialog.text);
        Assert.Equal(SoundManager.instance.battleBg, SoundManager.instance.normalBg.GetComponent<AudioSource>().clip);
        Assert.True(battle.Rsp.activeSelf);
        Assert.Equal(1, battle.RSPOn);

        // A single frame of 1/60 s.
        EngineLoop.Run(1 / 60f);

        Assert.Equal(14, hero.totalAtk);
        Assert.Equal("14", battle.bHeroAtkLabel.text);
        Assert.False(MonsterLifeManager.instance.monsteres[0].activeSelf);
    }

    [Fact]
    public void RockDrawHitsTheMonsterForAttackLessDefence()
    {
        battle.BattleStart();
        UnityEngine.Random.InitState(1);
        battle.DialogBattleNum = 0;

        battle.RockChoice();
        Assert.False(battle.Rsp.activeSelf);
        Assert.True(battle.BattleR.activeSelf);

        // At time scale 1.2, 1.1 s is 66 frames of 0.02 s, about 1.32 s of game time.
        EngineLoop.Run(1.1f);

        // 7 is the hero's attack 10 less the monster's defence 3; 53 is 60 − 7.
        Assert.Equal("7", battle.enemyDamNum.text);
        Assert.Equal("53 / 60", battle.bMHpLabel.text);
    }

    [Fact]
    public void RoundTimesOutAfterTenSecondsWithAHandPicked()
    {
        battle.BattleStart();

        // 8 s is 480 frames of 0.02 s, 9.6 s of game time, so the round is still open. Another 0.5
        // s brings it to 10.2 s, and by then it has closed.
        EngineLoop.Run(8f);
        Assert.Equal(1, battle.RSPOn);

        EngineLoop.Run(0.5f);
        Assert.Equal(0, battle.RSPOn);
        Assert.False(battle.Rsp.activeSelf);
        Assert.True(battle.BattleR.activeSelf);
    }

    [Fact]
    public void ChosenSkillRunsOnADrawWithSkillAttackType()
    {
        battle.BattleStart();
        battle.f_skillGage = 2;

        battle.AtkTypeNum2();
        battle.HeroSkillNum2();
        // After AtkTypeNum2 and HeroSkillNum2, the fact expects the skill's description in the
        // dialog and heroDialogNum set to 1.
        Assert.Equal("DFN 200% 2turn Defense Up.", battle.heroDialog.text);
        Assert.Equal(1, battle.heroDialogNum);

        battle.RockDrawResult();
        EngineLoop.Run(1 / 60f);

        Assert.Equal(3, battle.H_defCountNum);
        // "10" is twice the defence of 5, and the gauge drops from 2 to 1.
        Assert.Equal("10", battle.bHeroDfnLabel.text);
        Assert.Equal(1, battle.f_skillGage);
    }

    [Fact]
    public void DuelStrikeHitsTheMonsterThenReturnsToRockPaperScissors()
    {
        battle.BattleStart();
        battle.ChamNum = 0;

        battle.ChamChamCham();
        Assert.True(battle.Chamx3[0].activeSelf);
        Assert.True(battle.EnemyBackCham.activeSelf);
        Assert.Equal(1, battle.CCCOn);
        // ChamNum 0 selects the strike duel, where the monster's back view shows.
        Assert.Equal("Click the button below to strike moving enemy!", battle.ChamTextinfor.text);

        battle.ChamCenter();
        Assert.Equal(0, battle.CCCOn);
        Assert.False(battle.ChamChoiceBtn.activeSelf);

        battle.HeroRockAttack();
        // The strike deals the draw damage, 10 − 3, so HP is 53 / 60.
        Assert.Equal("53 / 60", battle.bMHpLabel.text);

        EngineLoop.Run(1.1f);
        Assert.True(battle.Rsp.activeSelf);
        Assert.False(battle.Chamx3[0].activeSelf);
        Assert.Equal(1, battle.RSPOn);
    }

    [Fact]
    public void MonsterAttackHurtsTheHeroAndFillsTheGauges()
    {
        battle.BattleStart();

        battle.EnemyAttack();

        // 97 is 100 less the monster's attack 8 minus the hero's defence 5. The hit also adds 1 to
        // the hero's gauge and 0.5 to the monster's.
        Assert.Equal(97, hero.heroHp);
        Assert.Equal("97 / 100", battle.bHeroHpLabel.text);
        Assert.Equal("3", battle.heroDamNum.text);
        Assert.Equal(1, battle.f_skillGage);
        Assert.Equal(0.5f, battle.f_MskillGage);

        EngineLoop.Run(1.1f);
        Assert.True(battle.heroDam.activeSelf);
        Assert.True(battle.Rsp.activeSelf);
    }

    [Fact]
    public void TracedRuneRunsTheFinalSkillWhoseHitsAreAnimationEvents()
    {
        battle.BattleStart();
        battle.f_skillGage = 10;
        battle.AtkTypeNum3();

        battle.RockDrawResult();
        Assert.True(battle.finalSkill.activeSelf);
        Assert.Equal(1, battle.FNSOn2);
        Assert.Single(battle.runeRand, rune => rune.activeSelf);

        // Setting all three trace counters to 1 stands for a finished rune trace; the next frame
        // ends the final skill.
        battle.finalSkillSumNum1 = 1;
        battle.finalSkillSumNum2 = 1;
        battle.finalSkillSumNum3 = 1;
        EngineLoop.Run(1 / 60f);
        Assert.False(battle.finalSkill.activeSelf);
        Assert.Equal(0, battle.FNSOn2);

        // This hit is an animation event, so it is pressed directly. It deals 10 − 3 = 7 and uses
        // up the whole gauge.
        battle.EnemyDamLabel1();
        Assert.Equal("7", battle.enemyDamNum1.text);
        Assert.Equal(53, battle.EnemyHp);
        Assert.True(battle.enemyDam1.activeSelf);
        Assert.Equal(0, battle.f_skillGage);
    }

    [Fact]
    public void KillingTheMonsterShowsTheResultAndPaysOut()
    {
        battle.BattleStart();
        // The frame runs before the marker is turned on, so the check at the end shows the kill
        // hid it, not the battle start.
        EngineLoop.Run(1 / 60f);
        MonsterLifeManager.instance.monsteres[0].SetActive(true);
        // HP 5 is below the draw damage of 7, so the draw kills.
        battle.EnemyHp = 5;

        battle.RockDrawResult();
        EngineLoop.Run(1.1f);

        Assert.True(battle.resultObject.activeSelf);
        Assert.Equal("20", battle.rGold.text);
        Assert.Equal("40", battle.rExp.text);
        Assert.Equal(20, hero.gold);
        // 40 experience is below FullExp 100, so there is no level-up.
        Assert.Equal("40/100", hero.heroExpLabel.text);
        Assert.False(battle.lvupObject.activeSelf);
        Assert.False(MonsterLifeManager.instance.monsteres[0].activeSelf);
    }

    [Fact]
    public void HeroAtZeroHpGetsTheGameOverCountdownAndTheTitleSaved()
    {
        battle.BattleStart();
        hero.heroHp = 0;

        battle.FirstRSP();
        // 0.3 s is 18 frames. Time scale 1 afterwards means later waits run 1/60 s of game time
        // per frame.
        EngineLoop.Run(0.3f);
        Assert.True(battle.gameOver.activeSelf);
        Assert.Equal("Your will sleeps here....", battle.goLabel1.text);
        Assert.Equal("5", battle.countNum.text);
        Assert.Equal(1f, Time.timeScale);

        // The countdown drops from 5 to 4 over 2 s of frames, and reaches 0 after another 10 s.
        EngineLoop.Run(2f);
        Assert.Equal("4", battle.countNum.text);

        EngineLoop.Run(10f);
        Assert.Equal("0", battle.countNum.text);
        Assert.Equal("MainTitle", PlayerPrefs.GetString("MapNumLoding"));
        Assert.True(battle.gameOverBlack.activeSelf);
    }

    [Fact]
    public void LeavingTheBattleRestoresTheMapWithTotalsWithoutBattleBuffs()
    {
        hero.weaponATK = 5;
        hero.GUserAtk = 3;
        battle.BattleStart();
        EngineLoop.Run(1 / 60f);
        // During battle, 18 = 10 + 5 from the weapon + 3 from GUserAtk. After BattleOver, 15
        // leaves out the 3.
        Assert.Equal(18, hero.totalAtk);

        battle.BattleOver();
        Assert.Equal(15, hero.totalAtk);
        Assert.Equal("15", hero.heroAtkLabel.text);
        Assert.True(hero.NormalUI[0].activeSelf);
        Assert.False(hero.BattleUI[0].activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(SoundManager.instance.nonBattleBg, SoundManager.instance.normalBg.GetComponent<AudioSource>().clip);

        battle.BattleFade.SetActive(true);
        battle.FadeFalse();
        Assert.False(battle.BattleFade.activeSelf);

        // With LastBossNum set, leaving the battle opens the event dialog and plays BossBgm.
        EventFloorManager.instance.LastBossNum = 1;
        battle.BattleOver();
        Assert.True(EventFloorManager.instance.eventDialog.activeSelf);
        Assert.Equal(SoundManager.instance.BossBgm, SoundManager.instance.normalBg.GetComponent<AudioSource>().clip);
    }

    [Fact]
    public void GivingUpSavesTheTitleAndResetsTheSave()
    {
        // Set to 1 so the fact can check that GameFinall writes it back to 0.
        MainScene.instance.gameStart = 1;

        battle.GameFinall();

        Assert.Equal(1, PlayerPrefs.GetInt("battleSaveReset"));
        Assert.Equal("MainTitle", PlayerPrefs.GetString("MapNumLoding"));
        Assert.Equal(0, MainScene.instance.gameStart);
        Assert.True(battle.gameOverBlack.activeSelf);
    }

    [Fact]
    public void SpeedButtonsSetTimeScalePitchAndTheSavedChoice()
    {
        // The doubled speed sets time scale 1.4 and pitch 1.3, and saves 1 as the choice; normal
        // speed brings back 1.2, pitch 1 and 0.
        battle.SpeedX2();
        Assert.Equal(1.4f, Time.timeScale);
        Assert.Equal(1.3f, SoundManager.instance.myAudio.pitch);
        Assert.Equal(1, PlayerPrefs.GetInt("MainSpeedX"));

        battle.SpeedX1();
        Assert.Equal(1.2f, Time.timeScale);
        Assert.Equal(1f, SoundManager.instance.myAudio.pitch);
        Assert.Equal(0, PlayerPrefs.GetInt("MainSpeedX"));
        Assert.True(battle.speed2x[1].activeSelf);
    }

    [Fact]
    public void TutorialBattleScriptsTheFirstRoundAndEndsWithAFullHeal()
    {
        hero.tutorialNum = 1;
        // With a tutorial active and rank 1, the monster starts at 140 / 140.
        hero.GUserRank = 1;
        battle.BattleStart();
        Assert.Equal("140 / 140", battle.bMHpLabel.text);
        Assert.True(battle.tutorialUI.activeSelf);

        battle.RockChoice();
        // The scripted first round leads into a duel within 1.3 s (1.56 s of game time).
        EngineLoop.Run(1.3f);
        Assert.Equal(1, battle.CCCOn);
        Assert.True(battle.tutoLabel[1].activeSelf);

        // HP is lowered first, so the full "100 / 100" afterwards shows that TutoEnd heals.
        hero.heroHp = 30;
        battle.RabitBackOff.SetActive(true);
        battle.TutoEnd();
        Assert.Equal(0, hero.tutorialNum);
        Assert.Equal("100 / 100", battle.bHeroHpLabel.text);

        EngineLoop.Run(2.6f);
        Assert.False(battle.RabitBackOff.activeSelf);
    }

    [Fact]
    public void EquippingABoxWeaponSetsItsStatsAndSavesIt()
    {
        hero.rightW[3].SetActive(true);
        ItemLifeManager.instance.items[22].SetActive(true);
        // Box 13 is expected to set weapon 50 / 10, save WeaponNum 6, and hide both the panel slot
        // rightW[3] and map item items[22].
        BoxChoice.instance.ChangeBoxNum = 13;

        BoxChoice.instance.EquipBoxItem();

        Assert.Equal(50, hero.weaponATK);
        Assert.Equal(10, hero.weaponDEF);
        Assert.Equal(6, PlayerPrefs.GetInt("WeaponNum"));
        Assert.False(hero.rightW[3].activeSelf);
        Assert.False(ItemLifeManager.instance.items[22].activeSelf);
    }
}
