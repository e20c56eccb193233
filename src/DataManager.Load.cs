/*
 * Starts the data manager. Awake loads the stat, skill, fairy-tip, rune and mission tables and
 * builds a new game's defaults. When PlayerPrefs holds a save, Awake overwrites those defaults
 * from it, and only then allows saving. NewGameData must run before ReadDataFile, because the
 * reader writes into the dictionaries it creates, by integer key, and rebuilds only the lists
 * whose length is stored in the save. ReadDataFile decodes the byte stream field by field, so its
 * order is a contract with SaveDataFile.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DefineStruct;
using DefineEnum;

// 데이터 매니저의 시작: 테이블, 새 게임 데이터, 저장 파일 읽기.
public partial class DataManager : MonoBehaviour
{
    /// <summary>
    /// Password from which AESEncrypt128 and AESDecrypt128 derive the cipher key and IV for saves.
    /// Changing it leaves every existing save undecryptable.
    /// </summary>
    private string strCouponPassword = "YOUR_SAVE_DATA_PASSWORD";

    // 월드 보스 스테이지 수.
    private const int WorldBossStageCount = 10;

    void Awake()
    {
        CH = CommonHeader.GetInstance();

        MonsterManager = new List<MonsterObject>();
        MonsterAttackList = new List<MonsterObject>();
        HeroManager = new List<HeroObject>();

        // The tables load first, then NewGameData builds the default dictionaries and lists that
        // ReadDataFile writes into by key.
        LoadDataTable();
        NewGameData();

        GameSpeed = 1.0f;
        HeroRunSpeed = 1.0f;
        // Each holding monster takes a sixth of the maximum. GetHeroRunSpeed and
        // GetHeroRunSpeedForMonster multiply these sixths by HoldOnMonsterCount and use the full
        // maximum from seven on, so six holders already reach the cap.
        RunMaxSpeed = CommonHeader.RunSpeedMaxForMonster / 6;
        RunMaxSpeedForBackground = CommonHeader.RunSpeedMaxForBackground / 6;

        // The data folder is created before the backup path is built, so the periodic backup write
        // in EncryptFile has a directory.
        Directory.CreateDirectory(Application.persistentDataPath);
        SaveDataBackupPath = Path.Combine(Application.persistentDataPath, "SaveDataBackup.dat");

        // Without a SaveData key, the defaults from NewGameData remain the game state.
        if (PlayerPrefs.HasKey("SaveData"))
        {
            ReadDataFile(false, null);
        }

        // SaveDataFile writes only from here on, so no save during Awake can overwrite the stored
        // save with defaults.
        LoadDataFileCompleteFlag = true;
    }

    // 요정 팁마다 마지막으로 초기화한 뒤 지난 시간.
    void Update()
    {
        // Every tip timer grows by the frame time each frame, and FairyTipTimeReset sets one back
        // to zero. GetFairyTipText compares them with FairyTipChildTime.
        for (int i = 0; i < FairyTipTime.Length; i++)
        {
            FairyTipTime[i] += Time.deltaTime;
        }
    }

    void LoadDataTable()
    {
        vHeroStat = GameData.TableLoader.Load<HeroStat>("HeroStat");
        vMonsterStat = GameData.TableLoader.Load<MonsterStat>("MonsterStat");
        vHeroSkillUpgradeInfo = GameData.TableLoader.Load<HeroSkillUpgradeInfo>("SkillUpgrade");
        vFairyTipInfo = GameData.TableLoader.Load<FairyTip>("FairyTip");

        // One rune table per rune type. The row index is the rune level that GetRuneData looks up.
        m_vRuneSpeedDataList = LoadRuneTable("RuneSpeed");
        m_vRuneCriticalDataList = LoadRuneTable("RuneCritical");
        m_vRuneEscapeDataList = LoadRuneTable("RuneEscape");
        m_vRuneAttackDataList = LoadRuneTable("RuneAttack");
        m_vRuneHealDataList = LoadRuneTable("RuneHeal");

        m_vSpecialMissionList = new Dictionary<int, SpecialMissionInfo>();
        List<SpecialMissionInfo> missions = GameData.TableLoader.Load<SpecialMissionInfo>("SpecialMission");
        // Missions are keyed by their row position, starting at 0.
        for (int i = 0; i < missions.Count; i++)
        {
            m_vSpecialMissionList[i] = missions[i];
        }
    }

    // 레벨 순서대로의 룬 테이블.
    Dictionary<int, RuneData> LoadRuneTable(string name)
    {
        var table = new Dictionary<int, RuneData>();
        List<RuneData> rows = GameData.TableLoader.Load<RuneData>(name);
        for (int i = 0; i < rows.Count; i++)
        {
            // Key i is row i, so level 0 is the first row, and a table of 10 rows holds levels 0
            // to 9. This is why GetRuneData can rely on Count > Level.
            table[i] = rows[i];
        }
        return table;
    }

    // 새 게임의 데이터.
    void NewGameData()
    {
        // A new game starts at wave 1, with every hero upgrade at level 1.
        m_nNowWave = 1;
        m_nLastPlayWave = 1;
        m_nHeroAttLevel = 1;
        m_nHeroSwordLevel = 1;
        m_nHeroHpLevel = 1;
        m_nHeroDefLevel = 1;
        m_nHeroCriticalLevel = 1;
        m_nHeroRecoveryLevel = 1;

        m_vEquipStorage = new Dictionary<EquipmentType, int>();
        // Every equipment type below MAX gets a zero entry, so SaveDataFile can read the Weapon,
        // Armor, Shield and Helmet counts in a fresh game.
        for (int i = 0; i < (int)EquipmentType.MAX; i++)
            m_vEquipStorage[(EquipmentType)i] = 0;

        m_vAchievementData = new Dictionary<AchievementConditionType, AchievementInfo>();
        // Achievement i starts with index i and a reward target of 10. ReadDataFile later fetches
        // these same objects by key and overwrites their fields, so the dictionary must hold at
        // least as many entries as the count in the save.
        for (int i = 0; i < (int)AchievementConditionType.Max; i++)
            m_vAchievementData[(AchievementConditionType)i] = new AchievementInfo { nIndex = i, nRewardConditionCountMax = 10 };

        m_vMonsterDeathCountData = new Dictionary<int, int>();
        // One zero death count per monster type. This count also fixes how many values
        // SaveDataFile and ReadDataFile exchange, because that section carries no length.
        for (int i = 0; i < (int)MonsterType.MAX; i++)
            m_vMonsterDeathCountData[i] = 0;

        // These lists start at their enum sizes with fresh objects. ReadDataFile replaces them
        // with lists sized by the counts stored in the save.
        m_vHeroSkillData = NewList<HeroSkillData>((int)SkillType.Max);
        m_vHeroItemData = NewList<DropItemInfo>((int)EquipmentType.MAX);
        m_vStoreBuffData = new StoreBuffData[(int)StoreBuffType.Max];
        vAttackerFairyInfo = NewList<FairyInfo>((int)FairyAbilityType.Max);
        vHealerFairyInfo = NewList<FairyInfo>((int)FairyAbilityType.Max);
        // Play reward slots are counted from all defined PlayRewardType values rather than from a
        // Max member.
        m_vPlayRewardData = NewList<PlayRewardData>(Enum.GetValues(typeof(PlayRewardType)).Length);
        vHudleRewardData = NewList<HudleRewardData>((int)HudleRewardType.Max);
        vPackageProductData = NewList<PackageProductData>((int)PackageProductType.Max);
        vGPAchievementInfo = NewList<GPAchievementInfo>((int)AchievementConditionType.Max);

        m_vRuneInfoList = new Dictionary<RuneType, RuneInfo>();
        // One new RuneInfo per rune type, which GetRuneAbillityValue and the reader fetch by type.
        for (int i = 0; i < (int)RuneType.Max; i++)
            m_vRuneInfoList[(RuneType)i] = new RuneInfo();

        m_vStageInfoList = new Dictionary<int, StageInfo>();
        // Stage info comes from the StageReward table, keyed by row. SaveDataFile writes the first
        // m_nLastPlayWave of these, so the table must have at least that many rows.
        List<StageInfo> stages = GameData.TableLoader.Load<StageInfo>("StageReward");
        for (int i = 0; i < stages.Count; i++)
        {
            m_vStageInfoList[i] = stages[i];
        }

        vFairyLevelInfo = new List<FairyLevelInfo>();
        // One level entry per pair of fairy type and ability, in type-major order. With two fairy
        // types and three abilities this gives six entries, the first three for fairy type 0.
        for (int i = 0; i < (int)FairyType.Max; i++)
            for (int j = 0; j < (int)FairyAbilityType.Max; j++)
                vFairyLevelInfo.Add(new FairyLevelInfo { nFiaryType = (FairyType)i, nFiarySkillType = j });

        vWorldBossStageData = new Dictionary<int, WorldBossStageData>();
        // Ten empty world boss stages. Whether this dictionary has entries decides whether
        // ReadDataFile reads a world boss count at all.
        for (int i = 0; i < WorldBossStageCount; i++)
            vWorldBossStageData[i] = new WorldBossStageData();

        m_vDroneInfoList = new Dictionary<MiniDroneType, DronelInfo>();
        for (int i = 0; i < (int)MiniDroneType.MiniDroneMax; i++)
            m_vDroneInfoList[(MiniDroneType)i] = new DronelInfo();

        // Purchases and world boss rewards start empty; the reader keys them 0, 1, 2 and so on.
        m_vBuyList = new Dictionary<int, Purchaser.IAPProduct>();
        vWorldBossStageRewardData = new Dictionary<int, int>();
    }

    /// <summary>
    /// A count of zero or less gives an empty list. ReadDataFile passes counts taken straight from
    /// the save.
    /// </summary>
    static List<T> NewList<T>(int count) where T : new()
    {
        var list = new List<T>();
        for (int i = 0; i < count; i++)
            list.Add(new T());
        return list;
    }

    // SaveDataFile이 쓴 순서 그대로 읽는다. CloudFlag가 false면 이 기기의 저장을 읽는다.
    public void ReadDataFile(bool CloudFlag, byte[] data)
    {
        // For a local load the data argument is ignored. The PlayerPrefs string is base64-decoded,
        // then decrypted with the same password that EncryptFile uses.
        if (!CloudFlag)
        {
            data = DecryptFile(Convert.FromBase64String(PlayerPrefs.GetString("SaveData")));
        }

        // BinaryReader throws EndOfStreamException when the data ends early. A save shorter than
        // this layout therefore stops partway, with the fields read up to that point already
        // replaced.
        using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
        {
            // The first int holds the value that SaveDataFile writes from CH.GameVersion.
            SaveDataFileVersion = reader.ReadInt32();

            m_bFirstPlayFlag = reader.ReadBoolean();

            m_nMagicStone = reader.ReadInt32();
            m_nMagicPowder = reader.ReadInt32();
            // Gold and accumulated gold are read as 64-bit values, the other currencies as 32-bit
            // ones.
            m_nGold = reader.ReadInt64();
            m_nAccGold = reader.ReadInt64();
            m_nAccMagicStone = reader.ReadInt32();
            m_nBuyAccMagicStone = reader.ReadInt32();

            m_nNowWave = reader.ReadInt32();
            m_nTouchHealCount = reader.ReadInt32();
            m_nDeathCount = reader.ReadInt32();
            m_nSkillUseCount = reader.ReadInt32();
            m_nCharacterUpgradeCount = reader.ReadInt32();
            m_nSkillUpgradeCount = reader.ReadInt32();
            m_nMonsterKillCount = reader.ReadInt32();
            m_nGetItemCount = reader.ReadInt32();
            m_nGetRuneCount = reader.ReadInt32();
            m_nTreasureBoxGetCount = reader.ReadInt32();
            m_nEquipmentUpgradeCount = reader.ReadInt32();
            m_nWatchAdCount = reader.ReadInt32();
            m_nLastPlayWave = reader.ReadInt32();
            EmergencyEscapeTicket = reader.ReadInt32();
            m_nHeroAttLevel = reader.ReadInt32();
            m_nHeroSwordLevel = reader.ReadInt32();
            m_nHeroHpLevel = reader.ReadInt32();
            m_nHeroDefLevel = reader.ReadInt32();
            m_nHeroCriticalLevel = reader.ReadInt32();
            m_nHeroRecoveryLevel = reader.ReadInt32();
            // Play time is stored as a whole int, because SaveDataFile truncates it when writing.
            TotalPlayTime = reader.ReadInt32();

            m_bBGMFlag = reader.ReadBoolean();
            m_bSoundFlag = reader.ReadBoolean();
            m_bPushNotificationFlag = reader.ReadBoolean();
            m_nFreeRevivalCount = reader.ReadInt32();
            // Only these four equipment counts are stored, in this fixed order.
            m_vEquipStorage[EquipmentType.Weapon] = reader.ReadInt32();
            m_vEquipStorage[EquipmentType.Armor] = reader.ReadInt32();
            m_vEquipStorage[EquipmentType.Shield] = reader.ReadInt32();
            m_vEquipStorage[EquipmentType.Helmet] = reader.ReadInt32();
            m_nAchievementCompleteCount = reader.ReadInt32();
            PlayRewardTime = reader.ReadInt32();
            nNowMissionIndex = reader.ReadInt32();
            nNowMissionCompleteValue = reader.ReadInt32();
            bReviewPopupCompleteFlag = reader.ReadBoolean();
            m_nTutorialProgress = reader.ReadInt32();
            BossStagePlayCount = reader.ReadInt32();
            nStageClearBeforePlayCount = reader.ReadInt32();

            // A flag says whether a server time follows. SaveDataFile sets it only when the NTP
            // client had loaded; without it, ServerRealTime keeps its current value.
            if (reader.ReadBoolean())
            {
                ServerRealTime = new DateTime(reader.ReadInt64());
            }

            BossTicket = reader.ReadInt32();

            //업적
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                // Achievements are read into the objects NewGameData made, keyed by position. A
                // stored count larger than AchievementConditionType.Max therefore throws
                // KeyNotFoundException.
                AchievementInfo info = m_vAchievementData[(AchievementConditionType)i];
                info.nIndex = reader.ReadInt32();
                info.nOrder = reader.ReadInt32();
                info.nRewardConditionCount = reader.ReadInt32();
                info.nRewardConditionCountMax = reader.ReadInt32();
                info.bCompleteFlag = reader.ReadBoolean();
            }

            //몬스터 종류별 죽인 횟수
            for (int i = 0; i < m_vMonsterDeathCountData.Count; i++)
            {
                // No count comes before the death counts. The number read is the number of monster
                // types, so the save's layout depends on MonsterType.MAX staying the same on both
                // sides.
                m_vMonsterDeathCountData[i] = reader.ReadInt32();
            }

            //스킬 데이터
            m_vHeroSkillData = NewList<HeroSkillData>(reader.ReadInt32());
            // From here on most lists are rebuilt at the size stored in the save, so a save keeps
            // its stored length even when an enum's Max differs.
            for (int i = 0; i < m_vHeroSkillData.Count; i++)
            {
                m_vHeroSkillData[i].nSkillLevel = reader.ReadInt32();
                m_vHeroSkillData[i].bSkillUnlockStateFlag = reader.ReadBoolean();
            }

            //히어로 아이템 데이터
            m_vHeroItemData = NewList<DropItemInfo>(reader.ReadInt32());
            for (int i = 0; i < m_vHeroItemData.Count; i++)
            {
                m_vHeroItemData[i].nItemCount = reader.ReadInt32();
            }

            //버프상점 데이터
            m_vStoreBuffData = new StoreBuffData[reader.ReadInt32()];
            for (int i = 0; i < m_vStoreBuffData.Length; i++)
            {
                // Buff time is stored in whole milliseconds: 12.3456 seconds was written as 12345
                // and reads back as 12.345.
                m_vStoreBuffData[i].fTime = reader.ReadInt32() / 1000.0f;
                m_vStoreBuffData[i].bUseFlag = reader.ReadBoolean();
            }

            //공격요정, 회복요정 비용대체 데이터.
            vAttackerFairyInfo = NewList<FairyInfo>(reader.ReadInt32());
            for (int i = 0; i < vAttackerFairyInfo.Count; i++)
            {
                vAttackerFairyInfo[i].ePurchaseState = (FairyPurchaseState)reader.ReadInt32();
            }
            vHealerFairyInfo = NewList<FairyInfo>(reader.ReadInt32());
            for (int i = 0; i < vHealerFairyInfo.Count; i++)
            {
                vHealerFairyInfo[i].ePurchaseState = (FairyPurchaseState)reader.ReadInt32();
            }

            //플레이 보상 데이터.
            m_vPlayRewardData = NewList<PlayRewardData>(reader.ReadInt32());
            for (int i = 0; i < m_vPlayRewardData.Count; i++)
            {
                m_vPlayRewardData[i].bRewardCompleteFlag = reader.ReadBoolean();
            }

            //버프 상점 도전과제 데이터
            count = reader.ReadInt32();
            // The buff challenge values and flags are stored as pairs, so both arrays get the same
            // length.
            m_vStoreBuffAddData = new int[count];
            m_vStoreBuffActiveFlag = new bool[count];
            for (int i = 0; i < count; i++)
            {
                m_vStoreBuffAddData[i] = reader.ReadInt32();
                m_vStoreBuffActiveFlag[i] = reader.ReadBoolean();
            }

            vHudleRewardData = NewList<HudleRewardData>(reader.ReadInt32());
            for (int i = 0; i < vHudleRewardData.Count; i++)
            {
                vHudleRewardData[i].bCompleteFlag = reader.ReadBoolean();
            }

            vPackageProductData = NewList<PackageProductData>(reader.ReadInt32());
            for (int i = 0; i < vPackageProductData.Count; i++)
            {
                vPackageProductData[i].bPackageBuyFlag = reader.ReadBoolean();
            }

            //GP도전과제
            vGPAchievementInfo = NewList<GPAchievementInfo>(reader.ReadInt32());
            for (int i = 0; i < vGPAchievementInfo.Count; i++)
            {
                vGPAchievementInfo[i].bCompleteFlag = reader.ReadBoolean();
            }

            //광고 라이밋 타임.
            AdLimitTimeDate = new DateTime[reader.ReadInt32()];
            // Each ad limit time is rebuilt from its tick count.
            for (int i = 0; i < AdLimitTimeDate.Length; i++)
            {
                AdLimitTimeDate[i] = new DateTime(reader.ReadInt64());
            }

            //룬 데이터.
            count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                // Runes are read into the existing RuneInfo objects, keyed by type: first the
                // level, then the piece count.
                m_vRuneInfoList[(RuneType)i].nRuneLevel = reader.ReadInt32();
                m_vRuneInfoList[(RuneType)i].nRuneValue = reader.ReadInt32();
            }

            //UniqueID
            count = reader.ReadInt32();
            // The ID is length-prefixed UTF-8. A length of zero, which the writer uses for a null
            // or empty ID, gives an empty string.
            UniqueID = count > 0 ? Encoding.UTF8.GetString(reader.ReadBytes(count)) : string.Empty;

            // 스테이지 데이터.
            count = reader.ReadInt32();
            // The stage count equals the last played wave at save time. Entry i updates stage i's
            // clear count, fail count and three reward flags.
            for (int i = 0; i < count; i++)
            {
                m_vStageInfoList[i].nStageClearCount = reader.ReadInt32();
                m_vStageInfoList[i].nStageFailedCount = reader.ReadInt32();
                m_vStageInfoList[i].StageRewardFlag[0] = reader.ReadBoolean();
                m_vStageInfoList[i].StageRewardFlag[1] = reader.ReadBoolean();
                m_vStageInfoList[i].StageRewardFlag[2] = reader.ReadBoolean();
            }

            //각 요정의 레벨 데이터.
            count = reader.ReadInt32();
            // The fairy levels replace the default list entirely, type and ability included, so
            // the save decides the order of entries.
            vFairyLevelInfo = new List<FairyLevelInfo>();
            for (int i = 0; i < count; i++)
            {
                vFairyLevelInfo.Add(new FairyLevelInfo
                {
                    nFiaryType = (FairyType)reader.ReadInt32(),
                    nFiarySkillType = reader.ReadInt32(),
                    nFairyNowLevel = reader.ReadInt32()
                });
            }

            //월드 보스.
            count = vWorldBossStageData.Count > 0 ? reader.ReadInt32() : 0;
            // A world boss count is present only when this dictionary has entries, which
            // NewGameData always gives it. The count is the number of leading stages that have a
            // score, as SaveDataFile works it out.
            for (int i = 0; i < count; i++)
            {
                vWorldBossStageData[i].nAccScore = reader.ReadInt64();
                vWorldBossStageData[i].nStarValue = reader.ReadInt32();
                vWorldBossStageData[i].bStageClearFlag = reader.ReadBoolean();
            }

            //스킬 재료 데이터.
            SkillItemWeaponMaterial = reader.ReadInt32();
            SkillItemArmorMaterial = reader.ReadInt32();
            SkillItemShieldMaterial = reader.ReadInt32();
            SkillItemHelmetMaterial = reader.ReadInt32();

            //드론 레벨 관련.
            for (int i = 0; i < m_vDroneInfoList.Count; i++)
            {
                // The drones carry no count, like the death counts. One unlock flag and one level
                // are read per drone type.
                m_vDroneInfoList[(MiniDroneType)i].bDroneUnlockFlag = reader.ReadBoolean();
                m_vDroneInfoList[(MiniDroneType)i].nDroneLevel = reader.ReadInt32();
            }

            //인앱 구매 리스트.
            count = reader.ReadInt32();
            // The purchase list is cleared first and then keyed 0 to count-1, the same keys
            // SaveDataFile walks.
            m_vBuyList.Clear();
            for (int i = 0; i < count; i++)
            {
                m_vBuyList[i] = (Purchaser.IAPProduct)reader.ReadInt32();
            }

            mBestRanking = reader.ReadInt32();
            TotalPlayLongTime = reader.ReadInt64();
            mBossResetFlag = reader.ReadBoolean();
            count = reader.ReadInt32();
            vWorldBossStageRewardData.Clear();
            for (int i = 0; i < count; i++)
            {
                vWorldBossStageRewardData[i] = reader.ReadInt32();
            }
            SpecialGiftFlag = reader.ReadBoolean();

            // Each free magic stone timer and ad timer is a date from ticks, then today's count,
            // then a wait date from ticks. The package pair is a date and a count.
            FreeMagicStoneDate = new DateTime(reader.ReadInt64());
            sFreeMagicStoneFactoryTodayCount.Value = reader.ReadInt32();
            FreeMagicStoneFactoryWaitDate = new DateTime(reader.ReadInt64());

            FreeMagicVideoADDate = new DateTime(reader.ReadInt64());
            sFreeMagicVideoADTodayCount.Value = reader.ReadInt32();
            FreeMagicVideoADWaitDate = new DateTime(reader.ReadInt64());

            PackageResetDate = new DateTime(reader.ReadInt64());
            PackageTodayCount.Value = reader.ReadInt32();

            mReviewFlag = reader.ReadBoolean();
        }
    }
}
