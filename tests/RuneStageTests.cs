/*
 * Covers the rune upgrade screen, rune pickups, the wave window for rune drops, stage mission
 * rewards and tutorial steps. Rune cells and stage missions are found in the scene by name with an
 * index appended, set up, clicked, and checked against DataManager state, labels, sprites, saved
 * prefs and sounds. Unity objects that get destroyed are checked with ==, which turns true once
 * the object is gone.
 */
using System.Linq;
using DefineEnum;
using UnityEngine;
using Xunit;

public class RuneStageTests : GameTest
{
    // A character tab cell: counts its refreshes.
    class CharacterCell : MonoBehaviour
    {
        /// <summary>
        /// The upgrade test expects exactly one refresh per successful upgrade.
        /// </summary>
        public int Updates;
        public void CellUpdate() { Updates++; }
    }

    /// <summary>
    /// A frame is run after opening the popup so its cells fill in before the cell named RuneCell
    /// plus the rune's enum number is looked up.
    /// </summary>
    static RuneCellObject OpenRuneCell(RuneType type)
    {
        Find("RunePopup").SetActive(true);
        Engine.Frame();
        return Get<RuneCellObject>("RuneCell" + (int)type);
    }

    [Fact]
    public void TheRuneScreenShowsEachRune()
    {
        RuneCellObject cell = OpenRuneCell(RuneType.Critical);

        Assert.Equal("ui_runic_5", cell.RuneSprite.spriteName);
        Assert.Equal(Text("RunePopup_Critical"), cell.RuneTitleLabel.text);
        float now = DM.vHeroStat[0].nCtPercent;
        // The text shows the hero's current critical percent and the value one point higher after
        // the upgrade.
        Assert.Equal(string.Format("{0:0.00}% -> {1:0.00}%", now, now + 1), cell.RuneTextLabel.text);
        Assert.Equal("10" + Text("RunePopupTitleText"), cell.RuneBuyLabel.text);
        // Stored level 0 is displayed as Lv.1, and the first upgrade costs 10 pieces.
        Assert.Equal("Lv.1", cell.RuneLevelLabel.text);
        Assert.Equal("ui_skillupgrade_1", cell.UpgradeButtonSprite.spriteName);

        DM.AddRune(RuneType.Critical, 10);
        // Once 10 pieces are held, the button sprite changes on the next frame.
        Engine.Frame();
        Assert.Equal("backUI_5", cell.UpgradeButtonSprite.spriteName);
    }

    [Fact]
    public void AnAffordableUpgradeLevelsTheRuneUp()
    {
        var tab = new GameObject("CharacterCell").AddComponent<CharacterCell>();
        // Registering the cell in the CharacterStatTab list lets the test count the refreshes an
        // upgrade triggers.
        ListManager.GetInstance().AddCell(ListViewType.CharacterStatTab, tab);
        RuneCellObject cell = OpenRuneCell(RuneType.Critical);
        // 25 pieces pay the cost of 10, leaving 15, and the next level then costs 20.
        DM.AddRune(RuneType.Critical, 25);
        float before = DM.HeroManager[0].Stat.CtPercent;
        int updatesBefore = tab.Updates;

        cell.ButtonClick();

        Assert.Equal(1, DM.m_vRuneInfoList[RuneType.Critical].nRuneLevel);
        Assert.Equal(15, DM.m_vRuneInfoList[RuneType.Critical].nRuneValue);
        Assert.Equal("Lv.2", cell.RuneLevelLabel.text);
        Assert.Equal("20" + Text("RunePopupTitleText"), cell.RuneBuyLabel.text);
        Assert.Equal("x15", Find("RuneCountLabel1").GetComponent<UILabel>().text);
        Assert.Equal(before + 1, DM.HeroManager[0].Stat.CtPercent);
        Assert.True(PlayerPrefs.HasKey("SaveData"));
        Assert.Equal(updatesBefore + 1, tab.Updates);
        Assert.True(Find("CharacterUpgradeEffect").activeSelf);
        Assert.True(HDSound.SoundManager.instance.GetSource(HDSound.eSound.Sound_EquipLevelUp).isPlaying);

        // With 15 pieces against a cost of 20, the second click must change nothing.
        cell.ButtonClick();
        Assert.Equal(1, DM.m_vRuneInfoList[RuneType.Critical].nRuneLevel);
        Assert.Equal(15, DM.m_vRuneInfoList[RuneType.Critical].nRuneValue);
    }

    [Fact]
    public void TheLastLevelShowsComplete()
    {
        RuneCellObject cell = OpenRuneCell(RuneType.Speed);
        // The five upgrades to level 5 are expected to use up all 150 pieces; the sixth click
        // finds the rune at its last level and must change nothing.
        DM.AddRune(RuneType.Speed, 150);

        for (int i = 0; i < 6; i++) cell.ButtonClick();

        Assert.Equal(5, DM.m_vRuneInfoList[RuneType.Speed].nRuneLevel);
        Assert.Equal(0, DM.m_vRuneInfoList[RuneType.Speed].nRuneValue);
        Assert.True(cell.CompleteObject.activeSelf);
        Assert.False(cell.UpgradeButtonObject.activeSelf);
        Assert.Equal("10.00%", cell.RuneTextLabel.text);
    }

    [Fact]
    public void RunePiecesCountTheMissionAndTheAchievement()
    {
        // In the rune mission, AddRune adds its pieces to the mission value (4 + 3 = 7), while the
        // achievement counts calls (2).
        DM.nNowMissionIndex = (int)SpecialMissionType.Rune;
        DM.AddRune(RuneType.Heal, 4);
        DM.AddRune(RuneType.Heal, 3);

        Assert.Equal(7, DM.m_vRuneInfoList[RuneType.Heal].nRuneValue);
        Assert.Equal(7, DM.nNowMissionCompleteValue);
        Assert.Equal(2, DM.m_vAchievementData[AchievementConditionType.GetRune].nRewardConditionCount);

        DM.nNowMissionIndex = (int)SpecialMissionType.TouchAttack;
        // Under another mission, picking up runes leaves the mission value unchanged.
        DM.AddRune(RuneType.Heal, 1);
        Assert.Equal(7, DM.nNowMissionCompleteValue);
    }

    [Theory]
    [InlineData(10, false)]
    [InlineData(11, true)]
    [InlineData(20, true)]
    [InlineData(21, false)]
    public void RunesDropOnlyInTheTenWaveBlockOfTheLastPlayedWave(int wave, bool possible)
    {
        // With the last played wave at 15, drops are expected in waves 11 to 20 only; waves 10 and
        // 21 fall outside that block.
        DM.m_nLastPlayWave = 15;
        DM.m_nNowWave = wave;
        Assert.Equal(possible, DM.isCreatePossibleRune());
    }

    static StageMissionObject Mission(int cell, int stage)
    {
        // Uses the scene's StageMissionN object and sets it up for that cell of the given stage.
        StageMissionObject mission = Get<StageMissionObject>("StageMission" + cell);
        mission.StageMissionInit(cell, stage);
        return mission;
    }

    [Fact]
    public void AStageMissionShowsItsConditionAndProgress()
    {
        // Two clears: cell 2 needs 5 and shows 2 of 5 with sprite 19, while cell 0 has its
        // condition met and offers Get with sprite 18.
        DM.GetWorldMapStageInfo(3).nStageClearCount = 2;
        StageMissionObject below = Mission(2, 3);
        StageMissionObject reached = Mission(0, 3);

        Assert.Equal(string.Format(Text("StageRewardCount"), 5), below.ClearTitleLabel.text);
        Assert.Equal(string.Format(Text("StageRewardGoal"), 2, 5), below.RewardButtonLabel.text);
        Assert.Equal("ui_robby_19", below.RewardButtonSprite.spriteName);
        Assert.Equal(Text("Common_Get"), reached.RewardButtonLabel.text);
        Assert.Equal("ui_robby_18", reached.RewardButton.normalSprite);
        StageRewardType type = DM.GetWorldMapStageInfo(3).StageRewardType[0];
        // Only the product sprite named after the reward type may be active.
        Assert.Equal(new[] { "Reward_" + type }, reached.RewardProductSprites.Where(s => s.activeSelf).Select(s => s.name));
        Assert.Equal("x" + DM.GetWorldMapStageInfo(3).StageRewardValue[0], reached.RewardValueLabel.text);
        Assert.False(reached.CompleteSprite.gameObject.activeSelf);
    }

    [Fact]
    public void BelowTheConditionNothingIsClaimed()
    {
        StageMissionObject mission = Mission(1, 0);
        // Below the condition the click only plays the button sound; no flag is set and no gold is
        // paid.
        mission.ClickRewardButton();

        Assert.False(DM.GetWorldMapStageInfo(0).StageRewardFlag[1]);
        Assert.Equal(0, DM.m_nGold);
        Assert.True(HDSound.SoundManager.instance.GetSource(HDSound.eSound.ButtonClick).isPlaying);
    }

    [Fact]
    public void AClaimedRewardIsNotGrantedAgain()
    {
        StageMissionObject mission = Mission(0, 0);
        // Claiming stage 0's first reward twice must still leave 150 speed rune pieces, as granted
        // once.
        mission.ClickRewardButton();
        mission.ClickRewardButton();

        Assert.Equal(150, DM.m_vRuneInfoList[RuneType.Speed].nRuneValue);
    }

    [Theory]
    [InlineData(StageRewardType.Gold)]
    [InlineData(StageRewardType.MagicStone)]
    [InlineData(StageRewardType.EquipWeaponMaterial)]
    [InlineData(StageRewardType.EquipArmorMaterial)]
    [InlineData(StageRewardType.EquipShieldMaterial)]
    [InlineData(StageRewardType.EquipHelmetMaterial)]
    [InlineData(StageRewardType.BuffAutoSwordAttack)]
    [InlineData(StageRewardType.BuffAutoHeal)]
    [InlineData(StageRewardType.BuffGameSpeed2X)]
    [InlineData(StageRewardType.BuffGold2X)]
    [InlineData(StageRewardType.RuneS)]
    [InlineData(StageRewardType.RuneC)]
    [InlineData(StageRewardType.RuneE)]
    [InlineData(StageRewardType.RuneA)]
    [InlineData(StageRewardType.RuneH)]
    [InlineData(StageRewardType.BossTicket)]
    public void AClaimedRewardGrantsItsKind(StageRewardType type)
    {
        DefineStruct.StageInfo stage = DM.GetWorldMapStageInfo(5);
        // One clear meets cell 0's condition; each reward type is given the value 7.
        stage.nStageClearCount = 1;
        stage.StageRewardType[0] = type;
        stage.StageRewardValue[0] = 7;
        StageMissionObject mission = Mission(0, 5);

        mission.ClickRewardButton();

        Assert.True(stage.StageRewardFlag[0]);
        Assert.True(mission.CompleteSprite.gameObject.activeSelf);
        Assert.True(mission.TA.playing && mission.TS.playing);
        Assert.True(PlayerPrefs.HasKey("SaveData"));
        Assert.True(HDSound.SoundManager.instance.GetSource(HDSound.eSound.StageMissionGet).isPlaying);
        switch (type)
        {
            case StageRewardType.Gold: Assert.Equal(7, DM.m_nGold); break;
            case StageRewardType.MagicStone: Assert.Equal(7, DM.m_nMagicStone); break;
            case StageRewardType.BossTicket: Assert.Equal(7, DM.BossTicket); break;
            default:
                // Relies on enum order: the four material types map to item slots from the weapon
                // one, and the rune types map to rune kinds by their offset from RuneS.
                if (type <= StageRewardType.EquipHelmetMaterial)
                    Assert.Equal(7, DM.m_vHeroItemData[type - StageRewardType.EquipWeaponMaterial].nItemCount);
                else if (type <= StageRewardType.BuffGold2X)
                {
                    // The four buff reward types map in this order to store buff slots.
                    var buffs = new[] { StoreBuffType.AutoSword, StoreBuffType.AutoHeal, StoreBuffType.GameSpeed, StoreBuffType.Gold };
                    Assert.Equal(7, DM.m_vStoreBuffData[(int)buffs[type - StageRewardType.BuffAutoSwordAttack]].fTime);
                }
                else
                    Assert.Equal(7, DM.m_vRuneInfoList[(RuneType)(type - StageRewardType.RuneS)].nRuneValue);
                break;
        }
    }

    [Fact]
    public void TheFirstStageRewardEndsTheTutorialAndStartsStepSix()
    {
        TutorialManager.instance.startTutorial(5);
        TutorialObject first = TutorialManager.instance.m_NowTutorialObject;

        // Claiming the first stage reward during tutorial step 5 must move the tutorial to step 6
        // with its text and still grant the 150 rune pieces.
        Mission(0, 0).ClickRewardButton();

        Assert.True(TutorialManager.instance.TutorialFlag);
        Assert.Equal(6, DM.m_nTutorialProgress);
        Assert.Equal(Text("TutorialText6"), TutorialManager.instance.m_NowTutorialObject.TutorialLabel.text);
        Assert.Equal(150, DM.m_vRuneInfoList[RuneType.Speed].nRuneValue);
        Frames(10.5f);
        // By 10.5 seconds the step-5 tutorial object has been destroyed.
        Assert.True(first == null);
    }

    [Fact]
    public void TutorialObjectsShowTheirArrowsAndGoAway()
    {
        TutorialManager.instance.startTutorial(3);
        TutorialObject tutorial = TutorialManager.instance.m_NowTutorialObject;
        // Step 3 shows only the arrow at index 3.
        Assert.Equal(new[] { false, false, false, true, false, false, false, false }, tutorial.Arrow.Select(a => a.activeSelf));

        TutorialManager.instance.endTutorial();
        Assert.False(TutorialManager.instance.TutorialFlag);
        // After the tutorial ends its object stays active at 9 seconds and is destroyed by 11.
        Frames(9);
        Assert.True(tutorial.gameObject.activeSelf);
        Frames(2);
        Assert.True(tutorial == null);

        TutorialManager.instance.startTutorial(4);
        // Delete is expected to clear the manager's current tutorial object at once.
        TutorialManager.instance.m_NowTutorialObject.Delete();
        Assert.True(TutorialManager.instance.m_NowTutorialObject == null);
    }
}
