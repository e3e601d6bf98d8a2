using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One short test for each job of the battle screen, on the example's scene.</summary>
public class JobTests
{
    readonly BattleManager battle;
    readonly GameManager hero;

    public JobTests()
    {
        Scene.Build();
        battle = BattleManager.instance;
        hero = GameManager.instance;
    }

    [Fact]
    public void BattleStartShowsBothSidesAndTotalsOnTheNextFrame()
    {
        hero.weaponATK = 4;
        MonsterLifeManager.instance.monsteres[0].SetActive(true);
        battle.BattleStart();

        Assert.Equal("60 / 60", battle.bMHpLabel.text);
        Assert.Equal("1", battle.bHeroLvLabel.text);
        Assert.Equal("What should I show?", battle.heroDialog.text);
        Assert.Equal(SoundManager.instance.battleBg, SoundManager.instance.normalBg.GetComponent<AudioSource>().clip);
        Assert.True(battle.Rsp.activeSelf);
        Assert.Equal(1, battle.RSPOn);

        EngineLoop.Run(1 / 60f);

        Assert.Equal(14, hero.totalAtk);
        Assert.Equal("14", battle.bHeroAtkLabel.text);
        Assert.False(MonsterLifeManager.instance.monsteres[0].activeSelf);
    }
}
