/*
 * Sets up the battle screen and its tutorial steps through one shared BattleManager reached via
 * instance. BattleStart resets the per-battle state: it sets the RSP phase flag on and the others
 * off, zeroes buffs, counters and skill gauges, and applies tutorial and rank overrides. It also
 * picks avatars, dialogue and music from the GameManager, MainScene, SoundManager and
 * EventFloorManager singletons, and fills the hero and enemy stat labels. It then schedules
 * MonLifeBattle and MonLifeP through Invoke; these hide floor-dependent enemy and monster objects,
 * and MonLifeBattle also recomputes the hero's total attack and defence. TutoCham and the other
 * Tuto methods switch the cham panels and tutorial prompts, and TutoEnd restores hero HP and
 * clears the tutorial flag. The enemy fields, EnemyListNum included, must be filled before
 * BattleStart runs.
 */
using UnityEngine;

public partial class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run; a later BattleManager leaves it pointing at the first one.
    /// </summary>
    public static BattleManager instance;
    /// <summary>
    /// Values editable in the Inspector; TutoCham overwrites CCCTime_Delay with 5 and
    /// CCCTimeFail_Delay with 30 on every call, whatever the Inspector holds.
    /// </summary>
    public float RSPTime_Delay = 10f;
    public float CCCTime_Delay = 5f;
    public float CCCTimeFail_Delay = 30f;
    public float FNSTime_Delay = 5f;
    public float FNSTime_Delay2 = 5f;
    /// <summary>
    /// Denominators for the f_skillBar and f_MskillBar fill in BattleStart: a gauge of 5 against
    /// the default 10 fills half the bar, and a value of 0 here would give a non-finite fill.
    /// </summary>
    public float f_Full_skillGage = 10f;
    public float f_Full_MskillGage = 10f;

    public int Test;
    public GameObject RabitBackOff;
    public UILabel heroDialog;
    public int heroDialogNum;
    public GameObject[] heroskillSelect;
    public GameObject SkillWindow;
    public GameObject[] skillBlockBtn;
    public GameObject[] skillLVBlockBtn;

    /// <summary>
    /// BattleStart sets this to 1 on each battle.
    /// </summary>
    public int battleTimeControl;

    //Win
    public GameObject resultObject;
    public UILabel rLv, rGold, rExp, rRareCoin;
    public UILabel rHpLabel, rExpLabel;
    public UISprite rheroHpBar, rheroExpBar;

    //LvUp
    public GameObject lvupObject, lvupObject2;
    public UILabel resultLabel, resultOk;
    public GameObject[] speed2x;
    public GameObject battleBlack;
    //Rsp Replay
    public GameObject rspBtn;

    //GameOver
    public GameObject gameOver;
    public UILabel goLabel1, goLabel2, goLabel3, goLabel4, goLabel5, goLabel6;
    public UILabel countNum;
    /// <summary>
    /// BattleStart sets GameOverCount to 5 and GameOverSet to 0 at the start of every battle.
    /// </summary>
    public int GameOverCount;
    public int GameOverSet;
    public GameObject[] DialogBattle;
    public int DialogBattleNum;


    //RSP
    public UISprite RSPTimeBar;
    /// <summary>
    /// Along with CCCTime, CCCTimeFail, FNSTime and FNSTime2 below, BattleStart does not reset
    /// this; it keeps whatever value it already held.
    /// </summary>
    public float RSPTime;

    //CCC
    public UISprite CCCTimeBar;
    public float CCCTime;


    public float CCCTimeFail;

    
    //FNS
    public UISprite FNSTimeBar;
    public float FNSTime;
    public float FNSTime2;


    /// <summary>
    /// Phase flags: BattleStart leaves only RSPOn at 1. TutoCham then sets CCCOn to 1 when ChamNum
    /// is 0 and back to 0 when ChamNum is 1.
    /// </summary>
    public int FNSOn2;
    public int FNSOn;
    public int CCCOn;
    public int RSPOn;

    //RSP Number
    public int HeroRSPNum;
    public int EnemyRSPNum;

    public GameObject BattleFade;

    //Monster Spec
    public int EnemyNum;
    public int EnemyLv;
    public int EnemyHp;
    public int EnemyFullHp;
    public int EnemyAtk;
    public int EnemyDfn;
    public int EnemyType;
    public int EnemyMoney;
    public int EnemyLife;
    public int EnemyExp;

    /// <summary>
    /// Index into EnemyNumB; BattleStart shows that entry, so it must be a valid index before the
    /// call.
    /// </summary>
    public int EnemyListNum;

    public GameObject Rsp;
    public GameObject BattleR;

    public GameObject[] Chamx3;
    public GameObject[] ChambackTrue;
    public GameObject[] EnemyNumB;

    public GameObject HeroAttackMotion;
    public GameObject BattleBtnl;
    public GameObject BattleBegin;

    //Effect
    public int bonusDam;

    public UISprite bHeroHpBar;
    public UILabel bHeroLvLabel,bHeroHpLabel,bHeroAtkLabel,bHeroDfnLabel;

    public UISprite bMHpBar;
    public UILabel bMLvLabel, bMHpLabel,bMAtkLabel, bMDfnLabel;

    
    public UILabel enemyDamNum;
    public UILabel enemyDamNum1;
    public UILabel enemyDamNum2;
    public UILabel enemyDamNum3;
    public UILabel enemyDamNum4;
    public UILabel enemyDamNum5;
    public UILabel enemyDamNum6;
    public UILabel enemyDamNum7;
    public UILabel enemyDamNum8;
    public UILabel enemyDamNum9;


    public UILabel heroDamNum;
    public UILabel heroDamNum2;

    public UILabel enemyHealNum;
    public UILabel enemyHealNum2;

    public UILabel enemyAtkNum;

    public UILabel heroHealNum;
    public UILabel heroAtkNum;
    public UILabel heroFinalHealNum;
    public UILabel heroHealPotionNum;
    public GameObject enemyDam;
    public GameObject enemyDam1;
    public GameObject enemyDam2;
    public GameObject enemyDam3;
    public GameObject enemyDam4;
    public GameObject enemyDam5;
    public GameObject enemyDam6;
    public GameObject enemyDam7;
    public GameObject enemyDam8;
    public GameObject enemyDam9;

    public GameObject heroDam;
    public GameObject heroDam2;

    public GameObject enemyHealDam;
    public GameObject enemyHealDam2;

    public GameObject heroHealDam;
    public GameObject heroAtkDam;

    public GameObject enemyAtkDam;

    public GameObject heroFinalHealDam;
    public GameObject heroHealPotionDam;


    public GameObject HeroBackCham;
    public GameObject[] HeroBackChamFirst;

    public GameObject EnemyBackCham;
    public GameObject[] EnemyBackChamF;
    public GameObject[] EnemyBackChamR;
    public GameObject[] EnemyBackChamL;

    public GameObject MissLabel;
    public GameObject CriticalLabel;

    //참참참
    public int ChamNum;
    public GameObject ChamHand;
    public GameObject[] ChamHeroHandOther;
    public GameObject[] ChamHeroHandJan;

    public GameObject[] ChamMonsterHandOther;
    public GameObject[] ChamMonsterHandJan;
    public GameObject[] ChamLabelKorea;
    public GameObject[] ChamLabelJapan;
    public GameObject[] ChamLabelInter;
    public GameObject ChamChoiceBtn;

    //Battle
    public GameObject[] AtkTypeObj;
    /// <summary>
    /// BattleStart resets both attack types to 0 and shows only AtkTypeObj[0].
    /// </summary>
    public int AttackType;
    public int E_AttackType;

    public GameObject[] SkillIcon;

    public UILabel defLabel;
    public UILabel atkLabel;
    public UILabel E_defLabel;
    public UILabel E_atkLabel;
    public UILabel E_QuestionLabel, E_QuestionLabel2, E_QuestionLabel3, E_QuestionLabel4;

    /// <summary>
    /// In-battle buffs. BattleStart adds the enemy ones to the base stats with round-half-up
    /// (EnemyDfn 12 plus EnemyDEFInB 2.5 gives (int)3.0 = 3, so 15), but zeroes them first, so the
    /// labels start at the base values.
    /// </summary>
    public float heroATKInB;
    public float heroDEFInB;
    public float EnemyATKInB;
    public float EnemyDEFInB;

    public int H_defCountNum;
    public int H_atkCountNum;

    public int E_defCountNum;
    public int E_atkCountNum;

    //최종기
    public GameObject PowerUpObj;

    public GameObject[] runeRand;
    
    public GameObject[] finalAttackObj;
    public GameObject[] volcanoObj;
    public GameObject[] healObj;
    public GameObject finalSkill;
    public float f_skillGage;
    public UISprite f_skillBar;
    public float f_MskillGage;
    public UISprite f_MskillBar;
    public GameObject skillBlock;
    public GameObject[] FinalEffect2;
    /// <summary>
    /// BattleStart sets 0 in the tutorial and GameManager.finalBookNum otherwise; only 0–3 change
    /// the final-skill objects.
    /// </summary>
    public int finalSkillTypeNum;
    public int MonsterFinalAttackType;

    public GameObject[] AttackTypeIcones;

    public int finalSkillSumNum1;
    public int finalSkillSumNum2;
    public int finalSkillSumNum3;

    public GameObject FinalBlockItem;

    //Monster Interver
    public int MonsterAtkCancel;
    public int MonsterReflect;
    public int MonsterFinalCancel;
    public int MonsterBloodAbsorb;

    public GameObject FinalBlockItem2;
    public GameObject MonsterFinalEffect;
    public GameObject gameOverBlack;

    public UILabel ChamTextinfor;
    /// <summary>
    /// TutoCham sets this to 1 in the ChamNum 0 branch only.
    /// </summary>
    public int MonFaceRand;

    public GameObject[] tutoObj;
    public GameObject tutorialUI;
    public GameObject[] tutoLabel;
    public int tutoChoiceNum;
    public GameObject FiaryAni;

    public int FirstRSPNum;

    /// <summary>
    /// BattleStart walks indices 0–50 of all three arrays, so each needs at least 51 entries.
    /// </summary>
    public GameObject[] battleAvata1;
    public GameObject[] battleAvata2;
    public GameObject[] battleAvata3;

    public int battleOverNum;

    /// <summary>
    /// Registers only the first BattleManager to wake; any later instance keeps running but is not
    /// reachable through instance.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    /// <summary>
    /// Empty; a battle is only set up when BattleStart is called.
    /// </summary>
    void Start()
    {
    }

    //BattleStart
    public void BattleStart()
    {
        // Prepares a fresh battle. The enemy fields and EnemyListNum must be set first, and
        // MainScene, GameManager, SoundManager and EventFloorManager instances must exist because
        // all of them are read directly.
        rspBtn.SetActive(false);

        //finalSkill---------
        if (GameManager.instance.GPowerBoolNum == 1)
        {
            // SkillIcon[8] follows GPowerBoolNum: 1 shows it, 0 hides it, any other value leaves
            // it as it was. Icons 0–7 are hidden further down but 8 and 9 are not.
            SkillIcon[8].SetActive(true);
        }
        else if(GameManager.instance.GPowerBoolNum == 0)
        {
            SkillIcon[8].SetActive(false);
        }

        // Same rule for SkillIcon[9], driven by GHealBoolNum.
        if (GameManager.instance.GHealBoolNum == 1)
        {
            SkillIcon[9].SetActive(true);
        }
        else if (GameManager.instance.GHealBoolNum == 0)
        {
            SkillIcon[9].SetActive(false);
        }

        battleBlack.SetActive(true);

        // Marks this enemy both in PlayerPrefs and in memory. The key is built from EnemyNum, so
        // EnemyNum 3 writes "inGameMonLife[3]"; EnemyNum must also be a valid index for
        // GameManager.inGameMonLife.
        PlayerPrefs.SetInt("inGameMonLife[" + EnemyNum + "]", 1);
        GameManager.instance.inGameMonLife[EnemyNum] = 1;



        EnemyNumB[EnemyListNum].SetActive(true);

        if(GameManager.instance.tutorialNum == 1)
        {
            // The tutorial UI opens, and the enemy HP is overridden before the labels and bar are
            // drawn below, so the bar starts full.
            tutorialUI.SetActive(true);

            // Rank 1 gets 140/140 and ranks 0 and 2 get 110/110; any other rank keeps the HP
            // already set.
            if(GameManager.instance.GUserRank == 1)
            {
                EnemyFullHp = 140;
                EnemyHp = 140;
            }
            else if (GameManager.instance.GUserRank == 0)
            {
                EnemyFullHp = 110;
                EnemyHp = 110;
            }
            else if (GameManager.instance.GUserRank == 2)
            {
                EnemyFullHp = 110;
                EnemyHp = 110;
            }
        }

        // Exactly one of the three avatar sets stays active, chosen by GUserRank; a rank outside
        // 0–2 leaves every avatar as it was.
        if(GameManager.instance.GUserRank == 0)
        {
            for (int i = 0; i < 51; i++)
            {
                battleAvata1[i].SetActive(true);
                battleAvata2[i].SetActive(false);
                battleAvata3[i].SetActive(false);
            }
        }
        else if (GameManager.instance.GUserRank == 1)
        {
            for (int i = 0; i < 51; i++)
            {
                battleAvata1[i].SetActive(false);
                battleAvata2[i].SetActive(true);
                battleAvata3[i].SetActive(false);
            }
        }
        else if (GameManager.instance.GUserRank == 2)
        {
            for (int i = 0; i < 51; i++)
            {
                battleAvata1[i].SetActive(false);
                battleAvata2[i].SetActive(false);
                battleAvata3[i].SetActive(true);
            }
        }


        // mLanguage picks one of eight dialogue strings; values outside 0–7 keep the previous
        // text. The same block runs again near the end of the method.
        if (MainScene.instance.mLanguage == 0)
        {
            heroDialog.text = "뭘 내야할까?";
        }
        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "What should I show?";
        }
        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "どれを出そうか？";
        }
        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "该要出什么？";
        }
        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "O que devo mostrar?";
        }
        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "Che mossa scelgo?";
        }
        else if (MainScene.instance.mLanguage == 6)
        {
            heroDialog.text = "Что я должен показать?";
        }
        else if (MainScene.instance.mLanguage == 7)
        {
            heroDialog.text = "¿Que debo de sacar?";
        }

        // Resets playback pitch before SpeedX1 or SpeedX2 runs at the end of the method.
        SoundManager.instance.myAudio.pitch = 1;
        battleTimeControl = 1;

        // Music changes only when bgSet is 0: LastBossNum 1 plays the boss clip, 0 plays the
        // battle clip, and any other value changes nothing.
        if (EventFloorManager.instance.LastBossNum == 1)
        {
            if (SoundManager.instance.bgSet == 0)
            {
                SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.BossBattleBgm;
                SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
            }
        }
        else if (EventFloorManager.instance.LastBossNum == 0)
        {
            if (SoundManager.instance.bgSet == 0)
            {
                SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.battleBg;
                SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
            }
        }


        // Swaps the normal UI for the battle UI; both GameManager arrays need entries 0 and 1.
        GameManager.instance.NormalUI[0].SetActive(false);
        GameManager.instance.NormalUI[1].SetActive(false);

        GameManager.instance.BattleUI[0].SetActive(true);
        GameManager.instance.BattleUI[1].SetActive(true);

        // Shows the RSP panel and hides the result and cham panels, matching the phase flags set
        // next.
        Rsp.SetActive(true);
        BattleR.SetActive(false);

        Chamx3[0].SetActive(false);
        Chamx3[1].SetActive(false);

        RSPOn = 1;
        CCCOn = 0;
        FNSOn = 0;
        FNSOn2 = 0;


        //Resest
        MainScene.instance.battleSaveReset = 1;
        // The reset marker is set to 1 in MainScene and written to PlayerPrefs under the same
        // name.
        PlayerPrefs.SetInt("battleSaveReset", MainScene.instance.battleSaveReset);



        //Tutourial
        if(GameManager.instance.tutorialNum == 0)
        {
            // tutorialNum 0 uses the player's book value and 1 forces type 0; any other value
            // keeps the previous finalSkillTypeNum.
            finalSkillTypeNum = GameManager.instance.finalBookNum;
        }
        else if (GameManager.instance.tutorialNum == 1)
        {
            finalSkillTypeNum = 0;
        }

        // Zeroes buffs and buff counters so every stat shown below is the base value.
        heroATKInB = 0;
        heroDEFInB = 0;
        EnemyATKInB = 0;
        EnemyDEFInB = 0;

        H_defCountNum = 0;
        H_atkCountNum = 0;

        E_defCountNum = 0;
        E_atkCountNum = 0;

        //Hero
        bHeroLvLabel.text = "" + GameManager.instance.heroLv;
        // Multiplying by 1f forces float division: 45 HP of 60 gives 0.75 rather than the integer
        // result 0.
        bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
        bHeroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;

        //Monster
        EnemyDEFInB = 0;
        // Zeroed a second time here, so enemyDefInbTotal and enemyAtkInbTotal below equal EnemyDfn
        // and EnemyAtk.
        EnemyATKInB = 0;

        bMLvLabel.text = "" + EnemyLv;
        bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;

        // Adding 0.5 then truncating rounds a positive buff half up; these totals are reused for
        // the labels at the end of the method.
        int enemyDefInbTotal = EnemyDfn + (int)((EnemyDEFInB) + 0.5f);
        bMDfnLabel.text = "" + enemyDefInbTotal;

        int enemyAtkInbTotal = EnemyAtk + (int)((EnemyATKInB) + 0.5f);
        bMAtkLabel.text = "" + enemyAtkInbTotal;

        // Casting to float avoids integer division: 70 of 140 fills 0.5.
        bMHpBar.fillAmount = EnemyHp / (float)EnemyFullHp;


        AttackType = 0;
        E_AttackType = 0;

        AtkTypeObj[0].SetActive(true);
        AtkTypeObj[1].SetActive(false);
        AtkTypeObj[2].SetActive(false);


        heroDialogNum = 0;
        SkillWindow.SetActive(false);

        // Hides icons 0–7 only; 8 and 9 keep the state set from GPowerBoolNum and GHealBoolNum.
        SkillIcon[0].SetActive(false);
        SkillIcon[1].SetActive(false);
        SkillIcon[2].SetActive(false);
        SkillIcon[3].SetActive(false);
        SkillIcon[4].SetActive(false);
        SkillIcon[5].SetActive(false);
        SkillIcon[6].SetActive(false);
        SkillIcon[7].SetActive(false);

        heroATKInB = 0;
        heroDEFInB = 0;

        // Both gauges restart empty, so each bar fills 0 / 10 = 0 with the default full values.
        f_skillGage = 0;
        f_MskillGage = 0;

        // These fills divide by the Inspector full values, so those must be non-zero.
        f_skillBar.fillAmount = f_skillGage / f_Full_skillGage;
        f_MskillBar.fillAmount = f_MskillGage / f_Full_MskillGage;

        PowerUpObj.SetActive(false);

        // The skill block is shown at battle start; the final-skill branches below decide which
        // final-skill objects appear.
        skillBlock.SetActive(true);
        FinalEffect2[0].SetActive(false);
        FinalEffect2[1].SetActive(false);

        // Each type shows its own icon and hides its three sub-objects. Type 3 hides only the heal
        // sub-objects. A type outside 0–3 leaves all of these objects as they were.
        if(finalSkillTypeNum == 0)
        {
            finalAttackObj[0].SetActive(true);
            volcanoObj[0].SetActive(false);
            healObj[0].SetActive(false);

            finalAttackObj[1].SetActive(false);
            finalAttackObj[2].SetActive(false);
            finalAttackObj[3].SetActive(false);

            FinalBlockItem.SetActive(false);
        }
        else if (finalSkillTypeNum == 1)
        {
            finalAttackObj[0].SetActive(false);
            volcanoObj[0].SetActive(true);
            healObj[0].SetActive(false);

            volcanoObj[1].SetActive(false);
            volcanoObj[2].SetActive(false);
            volcanoObj[3].SetActive(false);

            FinalBlockItem.SetActive(false);
        }
        else if (finalSkillTypeNum == 2)
        {
            finalAttackObj[0].SetActive(false);
            volcanoObj[0].SetActive(false);
            healObj[0].SetActive(true);

            healObj[1].SetActive(false);
            healObj[2].SetActive(false);
            healObj[3].SetActive(false);

            FinalBlockItem.SetActive(false);
        }
        else if (finalSkillTypeNum == 3)
        {
            finalAttackObj[0].SetActive(false);
            volcanoObj[0].SetActive(false);
            healObj[0].SetActive(false);

            healObj[1].SetActive(false);
            healObj[2].SetActive(false);
            healObj[3].SetActive(false);

            FinalBlockItem.SetActive(true);
        }

        // Clears monster intervention flags so effects from a previous battle do not carry over.
        MonsterAtkCancel = 0;
        MonsterReflect = 0;
        MonsterFinalCancel = 0;
        MonsterBloodAbsorb = 0;

        // Hides all seven dialogues, then shows one at random. DialogBattle needs at least seven
        // entries.
        for (int i = 0; i < 7; i++)
        {
            DialogBattle[i].SetActive(false);
        }

        // The int overload of Random.Range excludes the upper bound, so this gives 0–6, and the
        // chain below is equivalent to showing DialogBattle[DialogBattleNum].
        DialogBattleNum = Random.Range(0, 7);

        if (DialogBattleNum == 0)
        {
            DialogBattle[0].SetActive(true);
        }
        else if (DialogBattleNum == 1)
        {
            DialogBattle[1].SetActive(true);
        }
        else if (DialogBattleNum == 2)
        {
            DialogBattle[2].SetActive(true);
        }
        else if (DialogBattleNum == 3)
        {
            DialogBattle[3].SetActive(true);
        }
        else if (DialogBattleNum == 4)
        {
            DialogBattle[4].SetActive(true);
        }
        else if (DialogBattleNum == 5)
        {
            DialogBattle[5].SetActive(true);
        }
        else if (DialogBattleNum == 6)
        {
            DialogBattle[6].SetActive(true);
        }

        // Restarts the game-over counter at 5 with the game-over set flag cleared.
        GameOverCount = 5;
        GameOverSet = 0;

        // Invoke with a zero delay does not run the methods inside this call; they run on a later
        // frame, after BattleStart has returned.
        Invoke("MonLifeBattle", 0f);
        Invoke("MonLifeP", 0f);


        // Hides the hero cham object and all three of its first-variant children; TutoCham shows
        // them again when ChamNum is 1.
        HeroBackCham.SetActive(false);
        HeroBackChamFirst[0].SetActive(false);
        HeroBackChamFirst[1].SetActive(false);
        HeroBackChamFirst[2].SetActive(false);


        //Label new
        if (MainScene.instance.mLanguage == 0)
        {
            // Sets heroDialog again by language; this is the text left in place when the method
            // returns.
            heroDialog.text = "뭘 내야할까?.";
        }
        else if (MainScene.instance.mLanguage == 1)
        {
            heroDialog.text = "What should I show?";
        }
        else if (MainScene.instance.mLanguage == 2)
        {
            heroDialog.text = "どれを出そうか？";
        }
        else if (MainScene.instance.mLanguage == 3)
        {
            heroDialog.text = "该要出什么？";
        }
        else if (MainScene.instance.mLanguage == 4)
        {
            heroDialog.text = "O que devo mostrar?";
        }
        else if (MainScene.instance.mLanguage == 5)
        {
            heroDialog.text = "Che mossa scelgo?";
        }
        else if (MainScene.instance.mLanguage == 6)
        {
            heroDialog.text = "Что я должен показать?";
        }
        else if (MainScene.instance.mLanguage == 7)
        {
            heroDialog.text = "¿Que debo de sacar?";
        }

        // Per-battle end marker and bonus damage both restart at 0.
        battleOverNum = 0;

        bonusDam = 0;

        // speedx 0 calls SpeedX1 and 1 calls SpeedX2; any other value calls neither.
        if(GameManager.instance.speedx == 0)
        {
            SpeedX1();
        }
        else if (GameManager.instance.speedx == 1)
        {
            SpeedX2();
        }

        // Rewrites the enemy labels from the values computed earlier, so they show base stats with
        // zero buffs after the speed call.
        bMLvLabel.text = "" + EnemyLv;
        bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
        bMDfnLabel.text = "" + enemyDefInbTotal;
        bMAtkLabel.text = "" + enemyAtkInbTotal;
    }

    //MonsterLife death
    public void MonLifeBattle()
    {
        // Hides the enemy cham object, then the first n entries of the front, left and right
        // arrays. n depends on stageFloor: floor 0 hides only index 0, and a floor outside 0–9
        // hides none. Each array needs at least n entries for its floor.
        EnemyBackCham.SetActive(false);

        if (MainScene.instance.stageFloor == 0)
        {
            EnemyBackChamF[0].SetActive(false);
            EnemyBackChamL[0].SetActive(false);
            EnemyBackChamR[0].SetActive(false);
        }
        else if (MainScene.instance.stageFloor == 1)
        {
            for (int i = 0; i < 11; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 2)
        {
            for (int i = 0; i < 43; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 3)
        {
            for (int i = 0; i < 21; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 4)
        {
            for (int i = 0; i < 66; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 5)
        {
            for (int i = 0; i < 41; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 6)
        {
            for (int i = 0; i < 44; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 7)
        {
            for (int i = 0; i < 71; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 8)
        {
            for (int i = 0; i < 34; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 9)
        {
            for (int i = 0; i < 34; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }

        // Totals are summed from base, weapon, armor, ring, GUser and buff values: 10+5+3+2+0+1
        // gives 21. Both totals are stored in GameManager and shown on the hero labels.
        GameManager.instance.totalAtk = GameManager.instance.heroAtk + GameManager.instance.weaponATK + GameManager.instance.armorATK + GameManager.instance.ringATK
            + GameManager.instance.GUserAtk + GameManager.instance.buffAtk;
        GameManager.instance.totalDef = GameManager.instance.heroDfn + GameManager.instance.weaponDEF + GameManager.instance.armorDEF + GameManager.instance.ringDEF
            + GameManager.instance.GUserDef + GameManager.instance.buffDef;

        bHeroAtkLabel.text = "" + GameManager.instance.totalAtk;
        bHeroDfnLabel.text = "" + GameManager.instance.totalDef;
    }
    /// <summary>
    /// Runs from the same zero-delay Invoke as MonLifeBattle. For floors 0–5 it hides the first n
    /// MonsterLifeManager.monsteres entries; for floors 6–9 it hides the enemy cham arrays, with
    /// the same n per floor as MonLifeBattle.
    /// </summary>
    public void MonLifeP()
    {
        // Floor 0 hides only monsteres[0]; every listed floor needs at least that many entries in
        // the array it touches.
        if (MainScene.instance.stageFloor == 0)
        {
            MonsterLifeManager.instance.monsteres[0].SetActive(false);
        }
        else if (MainScene.instance.stageFloor == 1)
        {
            for (int i = 0; i < 11; i++)
            {
                MonsterLifeManager.instance.monsteres[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 2)
        {
            for (int i = 0; i < 43; i++)
            {
                MonsterLifeManager.instance.monsteres[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 3)
        {
            for (int i = 0; i < 21; i++)
            {
                MonsterLifeManager.instance.monsteres[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 4)
        {
            for (int i = 0; i < 66; i++)
            {
                MonsterLifeManager.instance.monsteres[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 5)
        {
            for (int i = 0; i < 41; i++)
            {
                MonsterLifeManager.instance.monsteres[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 6)
        {
            for (int i = 0; i < 44; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 7)
        {
            for (int i = 0; i < 71; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 8)
        {
            for (int i = 0; i < 34; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
        else if (MainScene.instance.stageFloor == 9)
        {
            for (int i = 0; i < 34; i++)
            {
                EnemyBackChamF[i].SetActive(false);
                EnemyBackChamL[i].SetActive(false);
                EnemyBackChamR[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides the power-up object shown by other battle code; BattleStart also hides it.
    /// </summary>
    public void StillPower ()
    {
        PowerUpObj.SetActive(false);
    }

    public void TutoCham()
    {
        // Clears the hero cham objects first, so a repeat call with ChamNum 0 does not leave them
        // visible.
        HeroBackCham.SetActive(false);
        HeroBackChamFirst[0].SetActive(false);
        HeroBackChamFirst[1].SetActive(false);
        HeroBackChamFirst[2].SetActive(false);

        // Replaces the RSP and result panels with the cham panels, the choice button and the hand.
        Rsp.SetActive(false);
        BattleR.SetActive(false);
        Chamx3[0].SetActive(true);
        Chamx3[1].SetActive(true);
        ChamChoiceBtn.SetActive(true);
        ChamHand.SetActive(true);

        // ChamNum chooses the side. With 0, the prompt asks the player to strike the moving enemy;
        // with 1, it asks them to dodge. Any other value only does the common panel switch above.
        if (ChamNum == 0)
        {
            // Sets the face value to 1, turns the CCC flag on and restores both CCC delays.
            MonFaceRand = 1;
            CCCOn = 1;
            CCCTime_Delay = 5f;
            CCCTimeFail_Delay = 30f;

            HeroBackCham.SetActive(false);

            EnemyBackCham.SetActive(true);
            // The "PreR" trigger is set just after activation, so EnemyBackCham needs an Animator
            // with that trigger.
            EnemyBackCham.GetComponent<Animator>().SetTrigger("PreR");

            // The enemy's own front, left and right parts, indexed by EnemyNum, are shown only on
            // FloorNum 0.
            if (GameManager.instance.FloorNum == 0)
            {
                EnemyBackChamF[EnemyNum].SetActive(true);
                EnemyBackChamL[EnemyNum].SetActive(true);
                EnemyBackChamR[EnemyNum].SetActive(true);
            }

            // The prompt text is chosen by language. Here any mLanguage of 7 or more uses the last
            // text, while BattleStart matches 7 exactly; a negative value keeps the old text.
            if (MainScene.instance.mLanguage == 0)
            {
                ChamTextinfor.text = "아래 버튼을 눌러 움직이는 적을 맞추세요!";
            }
            else if (MainScene.instance.mLanguage == 1)
            {
                ChamTextinfor.text = "Click the button below to strike moving enemy!";
            }
            else if (MainScene.instance.mLanguage == 2)
            {
                ChamTextinfor.text = "下のボタンを押して動いている敵に当ててください！";
            }
            else if (MainScene.instance.mLanguage == 3)
            {
                ChamTextinfor.text = "点击下面的按钮打击移动敌人！";
            }
            else if (MainScene.instance.mLanguage == 4)
            {
                ChamTextinfor.text = "Clique no botão abaixo para atacar o inimigo em movimento!";
            }
            else if (MainScene.instance.mLanguage == 5)
            {
                ChamTextinfor.text = "Clicca qui sotto per colpire il nemico in movimento!";
            }
            else if (MainScene.instance.mLanguage == 6)
            {
                ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы нанести удар врагу!";
            }
            else if (MainScene.instance.mLanguage >= 7)
            {
                // Catches every mLanguage of 7 or above, not just 7.
                ChamTextinfor.text = "Haga un clic en el botón de abajo para atacar al enemigo en movimiento!";
            }

            // Shows tutorial label 1 and tutorial object 15 for the strike prompt.
            tutoLabel[1].SetActive(true);
            tutoObj[15].SetActive(true);
        }
        else if (ChamNum == 1)
        {
            // With ChamNum 1, the CCC flag goes off, only the first hero variant is shown, and the
            // enemy parts and enemy cham object are hidden.
            CCCOn = 0;
            CCCTime_Delay = 5f;
            CCCTimeFail_Delay = 30f;

            HeroBackCham.SetActive(true);
            HeroBackChamFirst[0].SetActive(true);
            HeroBackChamFirst[1].SetActive(false);
            HeroBackChamFirst[2].SetActive(false);

            // Hides the enemy parts for EnemyNum only on FloorNum 0, mirroring the ChamNum 0
            // branch.
            if (GameManager.instance.FloorNum == 0)
            {
                EnemyBackChamF[EnemyNum].SetActive(false);
                EnemyBackChamL[EnemyNum].SetActive(false);
                EnemyBackChamR[EnemyNum].SetActive(false);
            }

            EnemyBackCham.SetActive(false);
            
            if (MainScene.instance.mLanguage == 0)
            {
                ChamTextinfor.text = "아래 버튼을 눌러 적의 참참참을 피하세요!";
            }
            else if (MainScene.instance.mLanguage == 1)
            {
                ChamTextinfor.text = "Click the button below to avoid the enemy’s Cham cham cham!";
            }
            else if (MainScene.instance.mLanguage == 2)
            {
                ChamTextinfor.text = "下のボタンを押して敵の「あっち向いてホイ」を回避してください！";
            }
            else if (MainScene.instance.mLanguage == 3)
            {
                ChamTextinfor.text = "点击下面的按钮回避敌人的指头！";
            }
            else if (MainScene.instance.mLanguage == 4)
            {
                ChamTextinfor.text = "Clique no botão abaixo para evitar o Cham cham cham do inimigo!";
            }
            else if (MainScene.instance.mLanguage == 5)
            {
                ChamTextinfor.text = "Clicca qui sotto per evitare il Cham Cham Cham del nemico!";
            }
            else if (MainScene.instance.mLanguage == 6)
            {
                ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы избежать вражеского Чам-чам-чам!";
            }
            else if (MainScene.instance.mLanguage >= 7)
            {
                ChamTextinfor.text = "Haga un clic en el botón de abajo para evitar el cham cham cham del enemigo!";
            }

            // Shows label 5 and object 15 and hides object 0 for the dodge prompt.
            tutoLabel[5].SetActive(true);
            tutoObj[15].SetActive(true);
            tutoObj[0].SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing outside the tutorial; there it hides tutorial object 14 and shows object 9.
    /// </summary>
    public void TutoSkillChoice()
    {
        if(GameManager.instance.tutorialNum == 1)
        {
            tutoObj[14].SetActive(false);
            tutoObj[9].SetActive(true);
        }    
    }

    /// <summary>
    /// In the tutorial, hides object 16 and shows object 8.
    /// </summary>
    public void TutoSpecialChoice()
    {
        if (GameManager.instance.tutorialNum == 1)
        {
            tutoObj[16].SetActive(false);
            tutoObj[8].SetActive(true);
        }

    }

    /// <summary>
    /// In the tutorial, moves the prompt from label 8 to label 9 and from object 13 to object 14.
    /// </summary>
    public void TutoSkillIconChoice()
    {
        if (GameManager.instance.tutorialNum == 1)
        {
            tutoLabel[8].SetActive(false);
            tutoLabel[9].SetActive(true);

            tutoObj[14].SetActive(true);
            tutoObj[13].SetActive(false);

        }
    }

    public void TutoAnimation()
    {
        // FiaryAni needs an Animator with a "Mouth" trigger.
        FiaryAni.GetComponent<Animator>().SetTrigger("Mouth");
    }

    public void TutoEnd()
    {
        // Clears the tutorial flag in memory and under the PlayerPrefs key "MaintutoNum", so
        // BattleStart skips the tutorial overrides next time.
        GameManager.instance.tutorialNum = 0;
        PlayerPrefs.SetInt("MaintutoNum", 0);

        // Refills hero HP and redraws its label and bar; the bar uses the same 1f float division
        // as BattleStart.
        GameManager.instance.heroHp = GameManager.instance.FullHp;

        bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
        bHeroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;

        // Dialog.instance must exist with at least three CharactorAni entries; entries 1 and 2 are
        // hidden.
        Dialog.instance.CharactorAni[1].SetActive(false);
        Dialog.instance.CharactorAni[2].SetActive(false);

        // RabitOff runs after 3 seconds of scaled game time, so a changed Time.timeScale changes
        // the real wait.
        Invoke("RabitOff", 3f);
    }

    public void RabitOff()
    {
        // Hides the rabbit object; TutoEnd calls this through its delayed Invoke.
        RabitBackOff.SetActive(false);
    }
}
