/*
 * Exercises combat and in-run behaviour through the GameTest harness: each test gets a freshly
 * built scene, places pooled monsters at chosen x positions with Monsters, advances game time with
 * Frames and asserts on hero, monster, UI and sound state held by DataManager. Collisions are
 * simulated by sending trigger messages directly rather than waiting for physics. The cheat-popup
 * test ends by restarting the player on the same prefs folder, so it checks what was written as
 * well as what is in memory.
 */
using System.Linq;
using DefineEnum;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
    /// <summary>
    /// Find searches inactive objects too, so the sword-energy object is found while hidden and
    /// then activated so its per-frame movement runs.
    /// </summary>
    static GameObject Sword()
    {
        GameObject sword = Find("SwordEnegy");
        sword.SetActive(true);
        return sword;
    }

    [Fact]
    public void SwordEnergyFliesRightAndReturnsPastTheScreenEdge()
    {
        GameObject sword = Sword();
        // Half game speed over one second of frames should move the sword 0.5 to the right; the
        // expected x of 0.2 is its start of -0.3 plus that 0.5.
        DM.GameSpeed = 0.5f;
        Frames(1);
        Assert.Equal(-0.3f + 0.5f, sword.transform.localPosition.x, 3);

        // One more second takes it past the screen edge, where it is expected to switch itself off
        // and snap back to the hero's x.
        Frames(1);
        Assert.False(sword.activeSelf);
        Assert.Equal(DM.HeroManager[0].transform.localPosition.x, sword.transform.localPosition.x);
    }

    [Fact]
    public void SwordEnergyHitsLiveMonstersUntilTheyDie()
    {
        GameObject sword = Sword();
        // One monster at x 0.2, with its stats from the first monster row.
        MonsterObject monster = Monsters(0.2f)[0];
        long hp = monster.Stat.HP;
        long hit = DM.HeroManager[0].Stat.SwordAtt;

        // Each simulated hit is expected to take exactly the hero's SwordAtt off the monster's HP.
        sword.SendMessage("OnTriggerEnter2D", monster.GetComponent<Collider2D>());
        Assert.Equal(hp - hit, monster.Stat.HP);

        while (monster.Stat.HP > 0) sword.SendMessage("OnTriggerEnter2D", monster.GetComponent<Collider2D>());
        Assert.Equal(CharacterState.DYING, monster.Stat.CharacterState);
        Assert.Equal(1, DM.m_nMonsterKillCount);
        Assert.DoesNotContain(monster, DM.MonsterManager);

        // Even with HP restored, a monster that is already dying must ignore further sword hits.
        monster.Stat.HP = 5;
        sword.SendMessage("OnTriggerEnter2D", monster.GetComponent<Collider2D>());
        Assert.Equal(5, monster.Stat.HP);

        // The sword passing through the hero's own collider must not cost the hero any HP.
        var hero = DM.HeroManager[0].GetComponent<Collider2D>();
        sword.SendMessage("OnTriggerEnter2D", hero);
        Assert.Equal(DM.HeroManager[0].Stat.MaxHP, DM.HeroManager[0].Stat.HP);
    }

    [Fact]
    public void ShieldAttackHitsEveryLiveMonsterOnScreen()
    {
        // Monsters at x 0, 0.4 and 0.9; the expected HP list shows only the first two count as on
        // screen and lose the hero's Att, while the one at 0.9 is untouched.
        MonsterObject[] monsters = Monsters(0, 0.4f, 0.9f);
        // The effect is expected to appear at this special-ability anchor.
        Find("SpecialAbilityPos").transform.localPosition = new Vector3(0.1f, 0.2f, 0);
        long hp = monsters[0].Stat.HP;

        DM.CreateShieldAttack();

        GameObject effect = Find("ShieldAttackEffect");
        Assert.True(effect.activeSelf);
        Assert.Equal(new Vector3(0.1f, 0.2f, 0), effect.transform.position);
        long hit = DM.HeroManager[0].Stat.Att;
        Assert.Equal(new[] { hp - hit, hp - hit, hp }, monsters.Select(m => m.Stat.HP));
    }

    [Fact]
    public void ShieldAttackWithNoMonsterOnScreenDoesNothing()
    {
        // A lone monster at 0.9 is outside the on-screen range, so the attack must neither damage
        // it nor leave any active ShieldAttackEffect.
        MonsterObject offScreen = Monsters(0.9f)[0];
        long hp = offScreen.Stat.HP;

        DM.CreateShieldAttack();

        Assert.Equal(hp, offScreen.Stat.HP);
        Assert.DoesNotContain(Resources.FindObjectsOfTypeAll<GameObject>(), go => go.name == "ShieldAttackEffect" && go.activeSelf);
    }

    [Fact]
    public void TargetingFindsTheNearestAndOnScreenMonsters()
    {
        // With no monsters the position query returns a far-off x of 3000 and both object queries
        // return null.
        Assert.Equal(new Vector3(3000, 0, 0), DM.GetNearMonsterPosition());
        Assert.Null(DM.GetNearMonsterObject());
        Assert.Null(DM.GetRandomScreenInMonsterObject());

        MonsterObject[] monsters = Monsters(0.3f, 0.1f, 0.9f);
        // The monster at 0.1 is given HP 0: the position query is still expected to report 0.1,
        // but the object query must skip it and return the one at 0.3.
        monsters[1].Stat.HP = 0;

        Assert.Equal(new Vector3(0.1f, 0, 0), DM.GetNearMonsterPosition());
        Assert.Same(monsters[0], DM.GetNearMonsterObject());
        // Ten random draws must each land on one of the first two monsters and never on the
        // off-screen one at 0.9.
        for (int i = 0; i < 10; i++)
            Assert.Contains(DM.GetRandomScreenInMonsterObject(), monsters.Take(2));
    }

    [Fact]
    public void EmergencyEscapeInSinglePlay()
    {
        MonsterObject monster = Monsters(0.2f)[0];
        DM.EmergencyEscapeTicket = 3;

        DM.EmergencyEscape();
        // The refresh updates the ticket label, expected to read "x3" for three tickets.
        DM.EmergencyEscapeRefesh();

        Assert.Equal(CharacterState.STOP, monster.Stat.CharacterState);
        Assert.True(DM.GM.EmergencyEffect.activeSelf);
        Assert.Equal(3.0f, DM.GetHeroRunSpeed());
        Assert.Equal("x3", DM.GM.EmergencyMoneyCountLabel.text);
        Assert.True(HDSound.SoundManager.instance.GetSource(HDSound.eSound.Sound_Bike).isPlaying);
        Assert.True(HDSound.SoundManager.instance.GetSource(HDSound.eSound.Sound_Wind).isPlaying);

        // In single play without the skill the escape lasts between 0.4 and 0.6 seconds; when it
        // ends the effect hides and monsters move again, and the bike sound is off by 1.8 seconds.
        Frames(0.4f);
        Assert.True(DM.mEmergencyFlag);
        Frames(0.2f);
        Assert.False(DM.mEmergencyFlag);
        Assert.False(DM.GM.EmergencyEffect.activeSelf);
        Assert.Equal(CharacterState.MOVE, monster.Stat.CharacterState);
        Frames(1.2f);
        Assert.False(HDSound.SoundManager.instance.GetSource(HDSound.eSound.Sound_Bike).isPlaying);
    }

    /// <summary>
    /// Boss mode gives 0.2 seconds, the bought EmergencyPlus skill at level 2 gives 0.7 in single
    /// play, and an explicit time of 1.5 is used as given.
    /// </summary>
    [Theory]
    [InlineData(GameMode.Boss, false, 0f, 0.2f)]
    [InlineData(GameMode.Single, true, 0f, 0.7f)]
    [InlineData(GameMode.Single, false, 1.5f, 1.5f)]
    public void EmergencyEscapeLastsByModeSkillAndGivenTime(GameMode mode, bool bought, float given, float lasts)
    {
        DM.eGameMode = mode;
        DM.m_vHeroSkillData[(int)SkillType.EmergencyPlus].bSkillUnlockStateFlag = bought;
        DM.m_vHeroSkillData[(int)SkillType.EmergencyPlus].nSkillLevel = 2;

        DM.EmergencyEscape(given);
        // The wind sound is expected to play only in single mode.
        Assert.Equal(mode == GameMode.Single, HDSound.SoundManager.instance.GetSource(HDSound.eSound.Sound_Wind).isPlaying);

        // The flag is checked 0.1 seconds before and 0.1 seconds after the expected length.
        Frames(lasts - 0.1f);
        Assert.True(DM.mEmergencyFlag);
        Frames(0.2f);
        Assert.False(DM.mEmergencyFlag);
    }

    [Fact]
    public void RunSpeedFollowsTheHoldOnMonsters()
    {
        float run = DM.HeroRunSpeed;
        DM.HoldOnMonsterCount = 3;
        // With 3 held monsters the background speed falls by 3/6 of its max change and the
        // monster-side speed rises by 3/6 of its own.
        Assert.Equal(run - 3 * CommonHeader.RunSpeedMaxForBackground / 6, DM.GetHeroRunSpeed(), 4);
        Assert.Equal(run + 3 * CommonHeader.RunSpeedMaxForMonster / 6, DM.GetHeroRunSpeedForMonster(), 4);

        // Seven held monsters give exactly the full max change, so the effect stops growing past
        // six.
        DM.HoldOnMonsterCount = 7;
        Assert.Equal(run - CommonHeader.RunSpeedMaxForBackground, DM.GetHeroRunSpeed(), 4);
        Assert.Equal(run + CommonHeader.RunSpeedMaxForMonster, DM.GetHeroRunSpeedForMonster(), 4);

        // A dead hero makes the background run speed zero.
        DM.HeroManager[0].Stat.HP = 0;
        Assert.Equal(0.0f, DM.GetHeroRunSpeed());
    }

    [Fact]
    public void HeroDeathSendsTheFairiesAwayAndBringsSixtyOneMonsters()
    {
        float healer = DM.GM.HealerFairy.transform.localPosition.x;
        float attacker = DM.GM.AttackerFairy.transform.localPosition.x;

        DM.HeroDieBikeGoOut();
        DM.HeroDieMonsterCreate();
        Frames(1.5f);
        // After 1.5 seconds the healer fairy has moved left by between CommonFixedSpeed - 20 and
        // CommonFixedSpeed, and the attacker fairy by the same amount.
        Assert.InRange(healer - DM.GM.HealerFairy.transform.localPosition.x, CommonHeader.CommonFixedSpeed - 20, CommonHeader.CommonFixedSpeed);
        Assert.Equal(healer - DM.GM.HealerFairy.transform.localPosition.x, attacker - DM.GM.AttackerFairy.transform.localPosition.x);
        Frames(3);

        Assert.Equal(61, DM.MonsterManager.Count);
        Assert.All(DM.MonsterManager, m => Assert.True(m.gameObject.activeSelf));
        // The inclusive loop covers all 61 monsters; monster i must carry the HP and scale of stat
        // row i and a move of 18.
        for (int i = 0; i <= 60; i++)
        {
            Assert.Equal(DM.vMonsterStat[i].nHp, DM.MonsterManager[i].Stat.HP);
            Assert.Equal(DM.vMonsterStat[i].fMonsterScale, DM.MonsterManager[i].transform.localScale.x);
            Assert.Equal(18.0f, DM.MonsterManager[i].m_MonsterStat.nMove);
        }
    }

    [Fact]
    public void FairyTipsWalkTheOrderedTipsByTime()
    {
        DM.m_nFairyTipOrderIndex = 0;
        DM.FairyTipTime[0] = 301;
        // At order index 0 with 301 seconds on its timer, the tip shown is FairyTip_1.
        Assert.Equal(Text("FairyTip_1"), DM.GetFairyTipText());

        DM.FairyTipTimeReset(FairyTipType.Story);
        string random = DM.GetFairyTipText();
        // After a story reset the tip is one of the keys FairyTip_15 to FairyTip_29 (fifteen keys
        // from 15), and the order index is expected to be 2.
        Assert.Contains(random, Enumerable.Range(15, 15).Select(i => Text("FairyTip_" + i)));
        Assert.Equal(2, DM.m_nFairyTipOrderIndex);

        DM.m_nFairyTipOrderIndex = 4;
        DM.FairyTipTime[4] = 10;
        // At index 4 the tip is FairyTip_5, and the timer at index 5 is expected to be zeroed.
        Assert.Equal(Text("FairyTip_5"), DM.GetFairyTipText());
        Assert.Equal(0.0f, DM.FairyTipTime[5]);

        DM.m_nFairyTipOrderIndex = 14;
        DM.FairyTipTime[14] = 400;
        // At index 14 the tip wraps round to FairyTip_0.
        Assert.Equal(Text("FairyTip_0"), DM.GetFairyTipText());

        Frames(1);
        // A second of frames must add at least one second to the zeroed timer, so the timers grow
        // with game time.
        Assert.True(DM.FairyTipTime[5] >= 1.0f);
    }

    [Fact]
    public void CheatPopupButtons()
    {
        Find("CheetPopup").SetActive(true);
        CheetPopup cheat = Get<CheetPopup>("CheetPopup");
        MonsterObject monster = Monsters(0.2f)[0];
        // Wave 8 is set so that the expected wave of 1 afterwards shows a cheat resetting it.
        DM.m_nNowWave = 8;

        cheat.GoldPlus();
        cheat.MagicStonePlus();
        cheat.AutoSkill();
        cheat.AutoAI();
        cheat.AutoStatUpgrade();
        cheat.GaugeOnOff();
        cheat.EquipmentMaterial();

        Assert.Equal(1000, DM.m_nGold);
        Assert.Equal(1, DM.m_nNowWave);
        Assert.True(DM.AutoSkillCheckFlag && DM.AutoAchievementFlag && DM.AutoCharacterStatUpgradeFlag);
        Assert.True(DM.GaugeOnOffFlag && monster.Gauge.activeSelf);
        Assert.All(DM.m_vHeroItemData, item => Assert.Equal(10, item.nItemCount));

        // Pressing the skill and gauge buttons again must switch those flags and the monster gauge
        // back off.
        cheat.AutoSkill();
        cheat.GaugeOnOff();
        Assert.False(DM.AutoSkillCheckFlag || DM.GaugeOnOffFlag || monster.Gauge.activeSelf);

        cheat.GameReset();
        Assert.False(Find("CheetPopup").activeSelf);
        Frames(6);
        Assert.False(Engine.Running);
        // Restart rebuilds the scene on the same prefs folder, so gold of 0 shows the reset was
        // stored and not only applied in memory.
        Restart();
        Assert.Equal(0, DM.m_nGold);
    }
}
