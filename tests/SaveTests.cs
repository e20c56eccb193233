/*
 * Tests that game progress saved to PlayerPrefs and the backup file survives a restart, and that a
 * new game with no save takes its values from the data tables. Each test works through the shared
 * DM instance from GameTest. A test changes fields on DM, calls SaveDataFile, then either calls
 * Restart or reads the backup file back and checks the values. The last test checks the two cases
 * where SaveDataFile must write nothing.
 */
using System;
using System.IO;
using System.Linq;
using DefineEnum;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void ANewGameStartsFromTheTables()
    {
        // With no "SaveData" key in PlayerPrefs there is nothing to load, so each value below is
        // the starting default or a table value.
        Assert.False(PlayerPrefs.HasKey("SaveData"));
        Assert.Equal(1, DM.m_nNowWave);
        Assert.Equal(0, DM.m_nGold);
        Assert.Equal(1.0f, DM.GameSpeed);
        // The counts pin the table sizes, so a row added to or dropped from a table fails this
        // test.
        Assert.Equal(61, DM.vMonsterStat.Count);
        Assert.Equal(30, DM.vFairyTipInfo.Count);
        Assert.Equal(150, DM.GetWorldMapStageInfo(0).StageRewardValue[0]);
        // The first hero's HP is taken from row 0 of the hero stat table.
        Assert.Equal(DM.vHeroStat[0].nHp, DM.HeroManager[0].Stat.HP);
    }

    [Fact]
    public void EveryBlockOfTheSaveComesBackOnTheNextStart()
    {
        // 123456789012 is larger than int.MaxValue, so this checks that gold keeps its full 64-bit
        // value through the save.
        DM.m_nGold = 123456789012;
        DM.m_nMagicStone = 77;
        DM.m_nNowWave = 12;
        DM.m_nLastPlayWave = 15;
        DM.m_nHeroAttLevel = 5;
        DM.m_nHeroCriticalLevel = 3;
        DM.m_bSoundFlag = false;
        DM.m_vEquipStorage[EquipmentType.Shield] = 4;
        DM.m_nTutorialProgress = 6;
        DM.BossTicket = 2;
        HDModel.NTPClient.SetTime(new DateTime(2026, 1, 2));
        DM.m_vAchievementData[AchievementConditionType.GetRune].nRewardConditionCount = 9;
        DM.m_vMonsterDeathCountData[3] = 8;
        // Level and unlock flag are set together; after the restart the unlock is read back
        // through GetBuySkillType, not through the field.
        DM.m_vHeroSkillData[(int)SkillType.EmergencyPlus].nSkillLevel = 2;
        DM.m_vHeroSkillData[(int)SkillType.EmergencyPlus].bSkillUnlockStateFlag = true;
        DM.m_vHeroItemData[2].nItemCount = 31;
        DM.m_vStoreBuffData[(int)StoreBuffType.Gold].fTime = 90.5f;
        DM.m_vStoreBuffData[(int)StoreBuffType.Gold].bUseFlag = true;
        DM.vAttackerFairyInfo[1].ePurchaseState = FairyPurchaseState.Purchased;
        DM.vHealerFairyInfo[2].ePurchaseState = FairyPurchaseState.Purchased;
        DM.m_vPlayRewardData[3].bRewardCompleteFlag = true;
        DM.m_vStoreBuffAddData[1] = 5;
        DM.vHudleRewardData[4].bCompleteFlag = true;
        DM.vPackageProductData[7].bPackageBuyFlag = true;
        DM.vGPAchievementInfo[8].bCompleteFlag = true;
        DM.AdLimitTimeDate[2] = new DateTime(2026, 3, 4);
        DM.m_vRuneInfoList[RuneType.Escape].nRuneLevel = 2;
        DM.m_vRuneInfoList[RuneType.Escape].nRuneValue = 17;
        DM.UniqueID = "player-7";
        DM.GetWorldMapStageInfo(14).nStageClearCount = 3;
        DM.GetWorldMapStageInfo(14).StageRewardFlag[1] = true;
        DM.vFairyLevelInfo[5].nFairyNowLevel = 11;
        DM.vWorldBossStageData[0].nAccScore = 500;
        DM.vWorldBossStageData[0].nStarValue = 2;
        DM.SkillItemHelmetMaterial = 6;
        DM.m_vDroneInfoList[MiniDroneType.MiniDrone4].bDroneUnlockFlag = true;
        DM.m_vBuyList[0] = (Purchaser.IAPProduct)3;
        DM.vWorldBossStageRewardData[0] = 40;
        DM.TotalPlayLongTime = 999;
        DM.PackageResetDate = new DateTime(2026, 5, 6);
        DM.mReviewFlag = true;
        // One save has to cover every block set above, since nothing else is written before
        // Restart.
        DM.SaveDataFile();

        // Every assertion below can only pass if the value came back from the save made just
        // above.
        Restart();

        Assert.Equal(123456789012, DM.m_nGold);
        Assert.Equal(77, DM.m_nMagicStone);
        Assert.Equal(12, DM.m_nNowWave);
        Assert.Equal(15, DM.m_nLastPlayWave);
        Assert.Equal(5, DM.m_nHeroAttLevel);
        Assert.Equal(3, DM.m_nHeroCriticalLevel);
        Assert.False(DM.m_bSoundFlag);
        Assert.Equal(4, DM.m_vEquipStorage[EquipmentType.Shield]);
        Assert.Equal(6, DM.m_nTutorialProgress);
        Assert.Equal(2, DM.BossTicket);
        Assert.Equal(new DateTime(2026, 1, 2), DM.ServerRealTime);
        Assert.Equal(9, DM.m_vAchievementData[AchievementConditionType.GetRune].nRewardConditionCount);
        Assert.Equal(8, DM.m_vMonsterDeathCountData[3]);
        Assert.Equal(2, DM.m_vHeroSkillData[(int)SkillType.EmergencyPlus].nSkillLevel);
        Assert.True(DM.GetBuySkillType(SkillType.EmergencyPlus));
        Assert.Equal(31, DM.m_vHeroItemData[2].nItemCount);
        Assert.Equal(90.5f, DM.m_vStoreBuffData[(int)StoreBuffType.Gold].fTime);
        Assert.True(DM.m_vStoreBuffData[(int)StoreBuffType.Gold].bUseFlag);
        Assert.Equal(FairyPurchaseState.Purchased, DM.vAttackerFairyInfo[1].ePurchaseState);
        Assert.Equal(FairyPurchaseState.Purchased, DM.vHealerFairyInfo[2].ePurchaseState);
        Assert.True(DM.m_vPlayRewardData[3].bRewardCompleteFlag);
        Assert.Equal(5, DM.m_vStoreBuffAddData[1]);
        Assert.True(DM.vHudleRewardData[4].bCompleteFlag);
        Assert.True(DM.vPackageProductData[7].bPackageBuyFlag);
        Assert.True(DM.vGPAchievementInfo[8].bCompleteFlag);
        Assert.Equal(new DateTime(2026, 3, 4), DM.AdLimitTimeDate[2]);
        Assert.Equal(2, DM.m_vRuneInfoList[RuneType.Escape].nRuneLevel);
        Assert.Equal(17, DM.m_vRuneInfoList[RuneType.Escape].nRuneValue);
        Assert.Equal("player-7", DM.UniqueID);
        Assert.Equal(3, DM.GetWorldMapStageInfo(14).nStageClearCount);
        Assert.True(DM.GetWorldMapStageInfo(14).StageRewardFlag[1]);
        Assert.Equal(11, DM.vFairyLevelInfo[5].nFairyNowLevel);
        Assert.Equal(500, DM.vWorldBossStageData[0].nAccScore);
        Assert.Equal(2, DM.vWorldBossStageData[0].nStarValue);
        Assert.Equal(6, DM.SkillItemHelmetMaterial);
        Assert.True(DM.m_vDroneInfoList[MiniDroneType.MiniDrone4].bDroneUnlockFlag);
        Assert.Equal((Purchaser.IAPProduct)3, DM.m_vBuyList[0]);
        Assert.Equal(40, DM.vWorldBossStageRewardData[0]);
        Assert.Equal(999, DM.TotalPlayLongTime);
        Assert.Equal(new DateTime(2026, 5, 6), DM.PackageResetDate);
        Assert.True(DM.mReviewFlag);
        // With attack level 5 saved, the hero's attack after loading matches row 4 of the hero
        // stat table.
        Assert.Equal(DM.vHeroStat[4].nAtt, DM.HeroManager[0].Stat.Att);
    }

    [Fact]
    public void TheSeventhSaveWritesTheBackupFileThatReadsBack()
    {
        string backup = Path.Combine(DataDir, "SaveDataBackup.dat");
        // Six saves in a row do not write the backup file.
        for (int i = 0; i < 6; i++)
        {
            DM.SaveDataFile();
        }
        Assert.False(File.Exists(backup));

        // A value that differs from the default shows that the backup holds this seventh save and
        // not an earlier state.
        DM.m_nMagicStone = 42;
        DM.SaveDataFile();
        Assert.True(File.Exists(backup));

        DM.m_nMagicStone = 0;
        // The backup is stored encrypted, so its bytes go through DecryptFile before ReadDataFile
        // can parse them.
        DM.ReadDataFile(true, DM.DecryptFile(File.ReadAllBytes(backup)));
        Assert.Equal(42, DM.m_nMagicStone);
    }

    [Fact]
    public void NothingIsSavedBeforeLoadingCompletesOrWhileSavingIsOff()
    {
        // Unity does not run Awake on a component added to an inactive GameObject, so this
        // DataManager has never loaded anything.
        var unloaded = new GameObject("Unloaded");
        unloaded.SetActive(false);
        unloaded.AddComponent<DataManager>().SaveDataFile();
        Assert.False(PlayerPrefs.HasKey("SaveData"));

        // Even a DataManager that has loaded must write nothing while NotSaveFlag is set.
        DM.NotSaveFlag = true;
        DM.SaveDataFile();
        Assert.False(PlayerPrefs.HasKey("SaveData"));
    }
}
