/*
 * Holds the game's shared runtime state in one MonoBehaviour reached through a lazily resolved
 * static instance: wave and monster counters, currency and upgrade levels, item timers, loaded
 * table lists, object pools, UI references and many plain flags. Most numeric state is kept in
 * HDModel wrapper fields (SecValueInt32, SecValueInt64, SecValueFloat). A matching public property
 * forwards each read and write to the wrapper's Value, so callers work with ordinary int, long and
 * float values. Fairy ability values live in two wrapper arrays indexed by FairyAbilityType and
 * are reached through overloaded get/set methods and additive helpers. Several C# events let other
 * components subscribe to button, mission and achievement notifications that only this class can
 * raise.
 */
using UnityEngine;
using System.Collections.Generic;
using DefineStruct;
using DefineEnum;
using Purchaser;
using System;
using UnityEngine.UI;
using HDModel;
using System.Security.Cryptography;
using LitJson;
using GameData;

public partial class DataManager : MonoBehaviour
{
    #region M
    /// <summary>
    /// Backing slot for the singleton; it stays null until the first read of instance.
    /// </summary>
    private static DataManager _instance;

    /// <summary>
    /// Lazy singleton accessor that checks three places in order: the cached field, then any
    /// DataManager already in the loaded scenes, and only as a last resort a newly made GameObject.
    /// Unity overloads == for UnityEngine.Object, so a DataManager that has been destroyed also
    /// compares equal to null here. The next read then resolves again instead of returning a dead
    /// component.
    /// </summary>
    public static DataManager instance
    {
        get
        {
            if (_instance == null)
            {
                // FindObjectOfType searches active objects only, so a DataManager on an inactive
                // GameObject is not found and a second one is created below.
                _instance = FindObjectOfType<DataManager>();

                if (_instance == null)
                {
                    // The name is only a label in the hierarchy; nothing in this getter looks the
                    // object up by name.
                    var obj = new GameObject("DataManager");
                    // Only the object created on this path is passed to DontDestroyOnLoad, so it
                    // survives scene loads; this getter does not call DontDestroyOnLoad on a
                    // component found by the search above.
                    DontDestroyOnLoad(obj);
                    // AddComponent runs the new component's Awake before it returns, and only then
                    // is _instance assigned, so a read of instance during that Awake does not yet
                    // see the cached field.
                    _instance = obj.AddComponent<DataManager>();
                }
            }

            // Never null once the getter finishes, because the last branch always creates a
            // component.
            return _instance;
        }
    }

    /// <summary>
    /// Five ascending values from 0.1 to 0.5. On a scene-placed instance, a serialized Inspector
    /// value replaces this initializer, because the field is public on a MonoBehaviour.
    /// </summary>
    public float[] MonsterZlayer = new float[] { 0.1f, 0.2f, 0.3f, 0.4f, 0.5f };
    /// <summary>
    /// 28 slots, all zero after construction; any index outside 0..27 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int[] SkillUpgradeMax = new int[28];

    public HDModel.SecValueFloat fLocalTime; //인게임내 타임
    public float TotalPlayTime;    //하루치게임 플레이 시간

    //PlayReward 플레이 시간
    public HDModel.SecValueInt64 nTotalPlayLongTime;
    public HDModel.SecValueFloat fPlayRewardTime;

    /// <summary>
    /// The wave and monster counters below are also exposed through the m_n properties further
    /// down, which read and write the same wrapper's Value.
    /// </summary>
    public HDModel.SecValueInt32 nNowWave;
    public HDModel.SecValueInt32 nSelectWave;
    public HDModel.SecValueInt32 nLastPlayWave;   //유저가 마지막 플레이한 웨이브

    public HDModel.SecValueInt32 nMonsterKillScore;
    public HDModel.SecValueInt32 nMonsterCreatedIndex;
    public HDModel.SecValueInt32 nMonsterAddCreatedCount;
    public HDModel.SecValueInt32 nWaveInMaxMonsterCount;
    public HDModel.SecValueInt32 nWaveinDieMonsterCount;
    public HDModel.SecValueInt32 nWaveInMaxGoldCount;
    public HDModel.SecValueInt32 nWaveInMinGoldCount;

    public List<MonsterObject> MonsterManager;  // UI에서 몬스터 타겟용
    public List<MonsterObject> MonsterAttackList;  // 공격 대상 Monster 리스트
    public List<HeroObject> HeroManager;

    public HDModel.SecValueInt32 nDeathAfterLiveCount;
    public HDModel.SecValueInt32 nTouchHealCount;
    public HDModel.SecValueInt32 nDeathCount;
    public HDModel.SecValueInt32 nSkillUseCount;
    public HDModel.SecValueInt32 nCharacterUpgradeCount;
    public HDModel.SecValueInt32 nSkillUpgradeCount;
    /// <summary>
    /// The only counter wrapper here declared protected; code outside the class and its subclasses
    /// must use the public m_nMonsterKillCount property instead.
    /// </summary>
    protected HDModel.SecValueInt32 nMonsterKillCount;
    public HDModel.SecValueInt32 nGetItemCount;
    public HDModel.SecValueInt32 nGetRuneCount;
    public HDModel.SecValueInt32 nTreasureBoxGetCount;
    public HDModel.SecValueInt32 nWatchAdCount;
    public HDModel.SecValueInt32 nEquipmentUpgradeCount;
    public HDModel.SecValueInt32 nAchievementCompleteCount;
    public bool GameLoseTreasureBoxFlag;

    public HDModel.SecValueFloat fStoryGoldBonus;

    public HDModel.SecValueFloat fGameSpeed;

    public HDModel.SecValueFloat fGameSpeedBackup;

    public HDModel.SecValueInt32 nPosionUseMagicGold;
    public HDModel.SecValueInt32 nBossTicket;

    public HDModel.SecValueInt64 nBossStageMaxHp;
    public HDModel.SecValueInt64 nBossStageNowHp;
    public HDModel.SecValueInt64 nBossStageScore;
    /// <summary>
    /// A plain int, unlike the wrapped boss values declared just above it.
    /// </summary>
    public int BossStagePlayCount;

    public bool mReviewFlag;

    public float m_fWaveStartTime;

    public bool PlayRewardAllCompleteFlag;
    public int NowPlayRewardIndex;

    /// <summary>
    /// Holds DateTime.MinValue until something assigns it.
    /// </summary>
    public DateTime ServerRealTime;

    public bool ComebackRewardFlag;

    #endregion

    #region D

    //상수
    public List<HeroStat> vHeroStat;
    public List<MonsterStat> vMonsterStat;
    public List<WaveData> vWaveData;
    public List<WaveData> vGameWaveData;
    public List<CharacterUpgradeGold> vCharacterUpgradeData;
    public List<EquipmentData> vEquipmentData;
    public List<AchievementInfo> vAchievementInfo;
    public List<AchievementTitleInfo> vAchievementTitleInfo;
    public List<GPAchievementInfo> vGPAchievementInfo;
    public List<StoryInfo> vStoryInfo;
    public List<HeroSkillInfo> vHeroSkillInfo;
    public List<HeroSkillUpgradeInfo> vHeroSkillUpgradeInfo;
    public List<FairyTip> vFairyTipInfo;
    public List<EquipmentOffsetData> vEquipOffsetWeaponData;
    public List<EquipmentOffsetData> vEquipOffsetHelmetData;
    public List<EquipmentOffsetData> vEquipOffsetArmorData;
    public List<EquipmentOffsetData> vEquipOffsetShieldData;
    public List<EquipmentOffsetData> vEquipOffsetLegData;
    public List<EquipmentOffsetData> vEquipOffsetHeadData;
    public List<EquipmentOffsetData> vEquipOffsetArmData;
    public List<DropItemInfo> vDropItemInfo;
    public List<StoreInfo> vStoreInfo;
    public List<StoreInfo> vStoreCashInfo;
    public List<StoreInfo> vStorePowderInfo;
    public List<StoreInfo> vStorePackageInfo;

    public List<FairyInfo> vHealerFairyInfo;
    public List<FairyInfo> vAttackerFairyInfo;

    public List<HudleRewardInfo> vHudleRewardInfo;
    public List<HudleRewardData> vHudleRewardData;

    public List<PackageProductInfo> vPackageProductInfo;
    public List<PackageProductData> vPackageProductData;

    public List<FairyLevelData> vFairyLevelData;
    public List<FairyLevelInfo> vFairyLevelInfo;

    //임시
    public Dictionary<EquipmentType, int> m_vEquipStorage;
    public Dictionary<AchievementConditionType, AchievementInfo> m_vAchievementData;
    public List<StoryInfo> m_vStoryData;
    /// <summary>
    /// One death count per int key.
    /// </summary>
    public Dictionary<int, int> m_vMonsterDeathCountData;
    public List<HeroSkillData> m_vHeroSkillData;
    public List<DropItemInfo> m_vHeroItemData;
    public List<PlayRewardData> m_vPlayRewardData;
    public List<ItemObject> m_vItemObjectList;
    public List<RuneObject> m_vRuneObjectList;
    public List<TicketObject> m_vTicketObjectList;
    public List<StoryStepData> m_vStoryStepList;

    /// <summary>
    /// One RuneInfo per RuneType; each of the five RuneData dictionaries below is keyed by int and
    /// serves the rune kind in its name.
    /// </summary>
    public Dictionary<RuneType, RuneInfo> m_vRuneInfoList;
    public Dictionary<int, RuneData> m_vRuneSpeedDataList;
    public Dictionary<int, RuneData> m_vRuneCriticalDataList;
    public Dictionary<int, RuneData> m_vRuneEscapeDataList;
    public Dictionary<int, RuneData> m_vRuneAttackDataList;
    public Dictionary<int, RuneData> m_vRuneHealDataList;

    public Dictionary<int, Purchaser.IAPProduct> m_vBuyList;

    public Dictionary<int, SpecialMissionInfo> m_vSpecialMissionList;

    public Dictionary<int, StageInfo> m_vStageInfoList;

    public Dictionary<MiniDroneType, DronelInfo> m_vDroneInfoList;

    /// <summary>
    /// Both store-buff arrays have four slots, indexed 0 to 3; the int entries start at 0 and the
    /// bool entries start false.
    /// </summary>
    public int[] m_vStoreBuffAddData = new int[4];
    public bool[] m_vStoreBuffActiveFlag = new bool[4];
    /// <summary>
    /// Has no initializer, unlike the two fixed-size arrays above it.
    /// </summary>
    public StoreBuffData[] m_vStoreBuffData;
    /// <summary>
    /// Defaults to 10000; as with other public fields, a serialized value on a scene-placed
    /// instance replaces this default.
    /// </summary>
    public int m_nBuyEquipCost = 10000;
    public StoreBuffType m_eNowBuffType;
    #region WorldBoss
    public List<WorldBossMonsterInfo> vWorldBossMonsterInfo;
    public Dictionary<int, WorldBossStageData> vWorldBossStageData;
    public Dictionary<int, int> vWorldBossStageRewardData;    
    #endregion

    #endregion
    public HDModel.SecValueInt32 nHeroAttLevel;
    public HDModel.SecValueInt32 nHeroSwordLevel;
    public HDModel.SecValueInt32 nHeroHpLevel;
    public HDModel.SecValueInt32 nHeroDefLevel;
    public HDModel.SecValueInt32 nHeroCriticalLevel;
    public HDModel.SecValueInt32 nHeroRecoveryLevel;

    /// <summary>
    /// Gold and accumulated gold use the 64-bit wrapper while magic stone, powder and total level
    /// use 32-bit ones, so gold can pass int.MaxValue (2,147,483,647) without wrapping.
    /// </summary>
    public HDModel.SecValueInt64 nGold;
    public HDModel.SecValueInt32 nMagicStone;
    public HDModel.SecValueInt32 nMagicPowder;
    public HDModel.SecValueInt32 nTotalLevel;

    public HDModel.SecValueInt64 nAccGold;
    public HDModel.SecValueInt32 nAccMagicStone;
    public HDModel.SecValueInt32 nBuyAccMagicStone;
    public HDModel.SecValueInt32 nFreeRevivalCount;
    /// <summary>
    /// Despite the n prefix, these creation timers are float wrappers, and each Create...Time
    /// property returns a float.
    /// </summary>
    public HDModel.SecValueFloat nCreateTicketTime;
    public HDModel.SecValueFloat nCreateWeaponEquipTime;
    public HDModel.SecValueFloat nCreateArmorEquipTime;
    public HDModel.SecValueFloat nCreateShieldEquipTime;
    public HDModel.SecValueFloat nCreateHelmetEquipTime;
    public HDModel.SecValueFloat nCreateTreasureTime;
    public HDModel.SecValueFloat nCreateMineTime;
    public HDModel.SecValueFloat nCreateMine2Time;
    public HDModel.SecValueFloat nCreateMine3Time;
    public HDModel.SecValueFloat nCreateVaccineTime;
    public HDModel.SecValueFloat nCreateShieldTime;
    public HDModel.SecValueInt32 nEmergencyEscapeTicket;
    public HDModel.SecValueInt32 nEmergencyEscapePlusTicket;
    public HDModel.SecValueInt32 nHeadShotCount;
    public HDModel.SecValueInt32 nDroneSpeedUpCount;
    public HDModel.SecValueInt32 nHandGrenadeCount;
    public HDModel.SecValueInt32 nFlashBangCount;
    public HDModel.SecValueFloat fHeroRunSpeed;

    public HDModel.SecValueInt32 nSkillItemWeaponMaterial;
    public HDModel.SecValueInt32 nSkillItemArmorMaterial;
    public HDModel.SecValueInt32 nSkillItemShieldMaterial;
    public HDModel.SecValueInt32 nSkillItemHelmetMaterial;

    public GameResultType m_eGameResultType;
    public GameState m_eGameState;


    /// <summary>
    /// Refresh and auto flags are plain bools, not wrapped, and all start false.
    /// </summary>
    public bool m_bChangeCharacterStatRefreshFlag;
    public bool m_bEquipCharacterStatRefreshFlag;
    public bool m_bEquipStatRefreshFlag;
    public bool m_bStoryShowFlag;

    public bool AutoSkillCheckFlag;
    public bool AutoAchievementFlag;
    public bool AutoCharacterStatUpgradeFlag;
    public bool NotSaveFlag;
    public int MonsterAttackNumber;
    public MonsterObject AttackMonsterTemp;
    public CommonHeader CH;


    public Transform CoinParent;
    public GameMain GM;


    public GameTouchState m_eGameTouchState;
    public bool m_bHeroRevivalFlag;
    public ActiveTabType m_eActiveTabType;
    public bool AchievementPopFlag;
    public float fStoryNewButtonTime;
    public int nReviewPopupActiveCount;
    public bool bReviewPopupCompleteFlag;
    public bool m_bGamePause;

    public string m_strToken;
    public bool m_GCMTokenCallbackFlag;

    /// <summary>
    /// Private coupon state: used-coupon strings by int key, a digest string and a local coupon
    /// list. Only members of this class can read or change them.
    /// </summary>
    private Dictionary<int, string> vCouponUseData;
    private string m_strCouponDataMD5;
    private List<couponObject> vCouponLocalData;
    public int m_nFairyTipOrderIndex;
    public float m_fFiaryTipOpenTime;
    /// <summary>
    /// Starts as Push instead of the enum's default.
    /// </summary>
    public GameTouchType m_eGameTouchType = GameTouchType.Push;
    public int m_nTutorialProgress;
    public float PackagePopupActiveTimeCycle;
    /// <summary>
    /// Both fairy arrays have one slot per FairyAbilityType value below Max; the FairyAttacker and
    /// FairyHealer methods index them by casting the enum to int.
    /// </summary>
    public HDModel.SecValueFloat[] fFairyAttacker = new HDModel.SecValueFloat[(int)FairyAbilityType.Max];
    public HDModel.SecValueFloat[] fFairyHeal = new HDModel.SecValueFloat[(int)FairyAbilityType.Max];
    /// <summary>
    /// One plain float per FairyTipType below Max, each starting at 0.
    /// </summary>
    public float[] FairyTipTime = new float[(int)FairyTipType.Max];

    /// <summary>
    /// Fixed-size slots for UI references: three labels and three button objects, each null until
    /// assigned.
    /// </summary>
    public UILabel[] CountUILabel = new UILabel[3];
    public GameObject[] NewButtonObject = new GameObject[3];
    public int WaveTestValue = 1;

    public string UniqueID = string.Empty;

    /// <summary>
    /// These four flags start true; the other bools in this class start false.
    /// </summary>
    public bool m_bBGMFlag = true;
    public bool m_bSoundFlag = true;
    public bool m_bPushNotificationFlag = true;
    public bool m_bFirstPlayFlag = true;
    public bool GaugeOnOffFlag;

    public bool m_bAttackButtonFlag;
    public bool m_bHealButtonFlag;
    public bool m_bHideFlag;
    public bool bSignFlag;
    public string marketURL;


    public int BuffPopupDepth = 7;

    /// <summary>
    /// Six character cells and four equipment cells, each null until assigned.
    /// </summary>
    public GameObject[] CharacterCellObjects = new GameObject[6];
    public GameObject[] EquipmentCellObjects = new GameObject[4];

    /// <summary>
    /// Five ad limit times, each DateTime.MinValue until assigned.
    /// </summary>
    public DateTime[] AdLimitTimeDate = new DateTime[5];


    /// <summary>
    /// Korean notice text with one composite-format placeholder; {0} takes a minute count.
    /// </summary>
    private string buffStringFormat = "30초 남았습니다.\n지금광고를 보면\n{0}분 추가";
    /// <summary>
    /// Composite format for grouped whole numbers. string.Format(GoldFormat, 1234567) gives
    /// "1,234,567" under a culture that separates groups with commas. 0 gives "0" because the last
    /// digit placeholder is a zero.
    /// </summary>
    private string GoldFormat = "{0:#,##0}";

    private int m_nSaveBackupDataIndex;
    public string DataPath = string.Empty;
    private string SaveDataBackupPath = string.Empty;

    private bool m_bNowSavingFlag;

    public bool GoldBuyCompleteFlag;
    public bool PlayRewardGetFlag;

    /// <summary>
    /// Private save bookkeeping: a backup index, a backup count, a backup path and a saving flag,
    /// all reachable only inside this class.
    /// </summary>
    private int SaveBackupDataCount;

    #region SkillButtonDelegate
    /// <summary>
    /// Each delegate here is paired with an event. Outside code can only subscribe and unsubscribe,
    /// and only DataManager can invoke it. With no subscribers the event field is null.
    /// </summary>
    public delegate void SkillButtonDelegate(SkillButtonObject obj);
    public event SkillButtonDelegate SkillButtonRefreshCallback;
    #endregion

    #region WaveButtonDelegate
    public delegate void WaveButtonDelegate(WaveButtonObject obj);
    public event WaveButtonDelegate WaveButtonCallback;
    #endregion

    #region SuperAttackSkillDelegate
    public delegate void SuperAttackSkillDelegate(SuperAttackSkillObject obj);
    public event SuperAttackSkillDelegate SuperAttackSkillCallback;
    #endregion

    #region AchievementTitleDelegate
    public delegate void AchievementTitleDelegate(AchievementObject obj);
    public event AchievementTitleDelegate AchievementTitleCallback;
    #endregion

    #region SpecialMissionDelegate
    /// <summary>
    /// Passes an int key rather than an object, unlike the other four callbacks.
    /// </summary>
    public delegate void SpecialMissionDelegate(int key);
    public event SpecialMissionDelegate SpecialMissionCallback;
    #endregion

    /// <summary>
    /// Private load state: a completion flag and a long file version, both starting at their
    /// defaults.
    /// </summary>
    private bool LoadDataFileCompleteFlag;
    private long SaveDataFileVersion;

    public bool AdPlayFlag;

    public bool m_bPlayRewardWaitingFlag;
    public bool m_bBackupFileLoadFlag;


    public bool m_bPaidVersionFlag;
    public HDCountryCode m_eCountryCode;

    public bool m_bMarketGoFlag;

    #region HDStorage
    /// <summary>
    /// Pools are typed by the object they hold: BonusMissile backs both the bonus and the
    /// mini-drone storage, and CoinObject backs three coin storages.
    /// </summary>
    public HDStorageObject<BonusMissile> vBonusMissileStorage;
    public HDStorageObject<BonusMissile> vMiniDroneMissileStorage;
    public HDStorageObject<HeroMissile> vHeroMissileStorage;
    public HDStorageObject<MineObject> vHeroMineStorage;
    public HDStorageObject<CoinObject> vCoinStorage;
    public HDStorageObject<CoinObject> vBonusCoinStorage;
    public HDStorageObject<CoinObject> vNGUICoinStorage;
    /// <summary>
    /// Both missile sizes start at 100.
    /// </summary>
    public float HeroMissileSize = 100;
    public float DroneMissileSize = 100;

    #endregion
    public int nNowMissionIndex;
    public int nNowMissionCompleteValue;
    public bool CompleteMessageFlag;
    public bool CompleteSpecialMission50Flag;

    public bool PurchaseFlag;

    #region MolocoStoreKit
    public bool mInstalledStores;
    #endregion

    /// <summary>
    /// Starts true, unlike most flags here.
    /// </summary>
    public bool TryNewStage = true;

    public GameMode eGameMode;


    public int BossStageIndex;
    public bool BossClearFlag;

    public DefineStruct.MonsterPoolObject[] MonsterPoolArray;
    public int MonsterPoolIndex;
    public int HoldOnMonsterCount;
    public NextEnum eNextState;
    private float RunMaxSpeed;
    private float RunMaxSpeedForBackground;

    public float mTouchAttackTime;

    public bool mSpotPointMoveFlag;

    public bool savingflag;
    public bool loadingflag;
    public bool AdmobLoadedFlag;

    public bool MissileDirection;
    /// <summary>
    /// Starts at SceneType.None.
    /// </summary>
    public SceneType mSceneState = SceneType.None;
    public int mSelectWave;
    public bool AutoNextFlag;
    public bool mEmergencyFlag;
    public int mBossAttackCount;

    public bool mPossibleRewardWave;
    public bool mStoryPlayFlag;
    public int mMiniDroneAttackPossibleCount;

    public bool mEmergencyItemUseFlag;

    public bool mTodayRewardFlag;

    public bool mCouponPopupTodayRewardUseFlag;

    public int nTicketMaxCount;

    public bool mBossGiveUp;

    public int nStageClearBeforePlayCount;

    public bool StoryPopupFlag;
    public bool AdsBackgroundFlag;

    public int mBestRanking;
    public int mNowRanking;

    public bool mBossResetFlag;
    public bool misPurchasing;
    public Vector2 ScreenSize;
    public Vector2 BottomSize;

    public bool mTouchBlockFlag;

    public bool IsAbusingUser;
    public bool SpecialGiftFlag;

    public DateTime FreeMagicStoneDate;
    public HDModel.SecValueInt32 sFreeMagicStoneFactoryTodayCount;
    public DateTime FreeMagicStoneFactoryWaitDate;

    public DateTime FreeMagicVideoADDate;
    public HDModel.SecValueInt32 sFreeMagicVideoADTodayCount;
    public DateTime FreeMagicVideoADWaitDate;

    public HDModel.SecValueInt32 PackageTodayCount;
    public DateTime PackageResetDate;

    /// <summary>
    /// Starts at 1 rather than 0.
    /// </summary>
    public int GoldAcc = 1;
    public float mAdPlayTime;

    public string mCountryCode = string.Empty;

    public bool mReviewGoFlag;

    /// <summary>
    /// Four positions, each (0,0) until written.
    /// </summary>
    public UnityEngine.Vector2[] HeroCurrentPosition =new UnityEngine.Vector2[4];

    #region M




    #region M(public)
    /// <summary>
    /// Each property from here to the fairy methods forwards get and set to its wrapper's Value and
    /// adds no checks or clamping of its own, so setting m_nGold to -5 passes -5 straight to the
    /// wrapper. The property and the field are two views of one value: after
    /// m_nWaveInMaxMonsterCount = 30, nWaveInMaxMonsterCount.Value also reads 30.
    /// </summary>
    public float LocalTime
    {
        get { return this.fLocalTime.Value; }
        set { this.fLocalTime.Value = value; }
    }

    /// <summary>
    /// Long-valued to match its 64-bit wrapper.
    /// </summary>
    public long TotalPlayLongTime
    {
        get { return this.nTotalPlayLongTime.Value; }
        set { this.nTotalPlayLongTime.Value = value; }
    }
    public float PlayRewardTime
    {
        get { return this.fPlayRewardTime.Value; }
        set { this.fPlayRewardTime.Value = value; }
    }

    /// <summary>
    /// nNowWave, nSelectWave and nLastPlayWave are separate wrappers; writing one of these
    /// properties leaves the other two unchanged.
    /// </summary>
    public int m_nNowWave
    {
        get { return this.nNowWave.Value; }
        set { this.nNowWave.Value = value; }
    }

    public int m_nSelectWave
    {
        get { return this.nSelectWave.Value; }
        set { this.nSelectWave.Value = value; }
    }

    public int m_nLastPlayWave
    {
        get { return this.nLastPlayWave.Value; }
        set { this.nLastPlayWave.Value = value; }
    }

    public int m_nMonsterKillScore
    {
        get { return this.nMonsterKillScore.Value; }
        set { this.nMonsterKillScore.Value = value; }
    }

    public int m_nMonsterCreatedIndex
    {
        get { return this.nMonsterCreatedIndex.Value; }
        set { this.nMonsterCreatedIndex.Value = value; }
    }

    public int m_nMonsterAddCreatedCount
    {
        get { return this.nMonsterAddCreatedCount.Value; }
        set { this.nMonsterAddCreatedCount.Value = value; }
    }

    public int m_nWaveInMaxMonsterCount
    {
        get { return this.nWaveInMaxMonsterCount.Value; }
        set { this.nWaveInMaxMonsterCount.Value = value; }
    }

    public int m_nWaveinDieMonsterCount
    {
        get { return this.nWaveinDieMonsterCount.Value; }
        set { this.nWaveinDieMonsterCount.Value = value; }
    }

    public int m_nWaveInMaxGoldCount
    {
        get { return this.nWaveInMaxGoldCount.Value; }
        set { this.nWaveInMaxGoldCount.Value = value; }
    }

    public int m_nWaveInMinGoldCount
    {
        get { return this.nWaveInMinGoldCount.Value; }
        set { this.nWaveInMinGoldCount.Value = value; }
    }

    public int m_nDeathAfterLiveCount
    {
        get { return this.nDeathAfterLiveCount.Value; }
        set { this.nDeathAfterLiveCount.Value = value; }
    }

    public int m_nTouchHealCount
    {
        get { return this.nTouchHealCount.Value; }
        set { this.nTouchHealCount.Value = value; }
    }

    public int m_nDeathCount
    {
        get { return this.nDeathCount.Value; }
        set { this.nDeathCount.Value = value; }
    }

    public int m_nSkillUseCount
    {
        get { return this.nSkillUseCount.Value; }
        set { this.nSkillUseCount.Value = value; }
    }

    public int m_nCharacterUpgradeCount
    {
        get { return this.nCharacterUpgradeCount.Value; }
        set { this.nCharacterUpgradeCount.Value = value; }
    }

    public int m_nSkillUpgradeCount
    {
        get { return this.nSkillUpgradeCount.Value; }
        set { this.nSkillUpgradeCount.Value = value; }
    }

    /// <summary>
    /// Public route to the protected nMonsterKillCount field.
    /// </summary>
    public int m_nMonsterKillCount
    {
        get { return this.nMonsterKillCount.Value; }
        set { this.nMonsterKillCount.Value = value; }
    }

    public int m_nGetItemCount
    {
        get { return this.nGetItemCount.Value; }
        set { this.nGetItemCount.Value = value; }
    }

    public int m_nGetRuneCount
    {
        get { return this.nGetRuneCount.Value; }
        set { this.nGetRuneCount.Value = value; }
    }

    public int m_nTreasureBoxGetCount
    {
        get { return this.nTreasureBoxGetCount.Value; }
        set { this.nTreasureBoxGetCount.Value = value; }
    }

    public int m_nWatchAdCount
    {
        get { return this.nWatchAdCount.Value; }
        set { this.nWatchAdCount.Value = value; }
    }

    public int m_nEquipmentUpgradeCount
    {
        get { return this.nEquipmentUpgradeCount.Value; }
        set { this.nEquipmentUpgradeCount.Value = value; }
    }

    public int m_nAchievementCompleteCount
    {
        get { return this.nAchievementCompleteCount.Value; }
        set { this.nAchievementCompleteCount.Value = value; }
    }
    public float m_fStoryGoldBonus
    {
        get { return this.fStoryGoldBonus.Value; }
        set { this.fStoryGoldBonus.Value = value; }
    }

    /// <summary>
    /// GameSpeed and GameSpeedBackup are separate wrappers; writing one does not copy into the
    /// other.
    /// </summary>
    public float GameSpeed
    {
        get { return this.fGameSpeed.Value; }
        set { this.fGameSpeed.Value = value; }
    }

    public float GameSpeedBackup
    {
        get { return this.fGameSpeedBackup.Value; }
        set { this.fGameSpeedBackup.Value = value; }
    }

    public int PosionUseMagicGold
    {
        get { return this.nPosionUseMagicGold.Value; }
        set { this.nPosionUseMagicGold.Value = value; }
    }

    public int BossTicket
    {
        get { return this.nBossTicket.Value; }
        set { this.nBossTicket.Value = value; }
    }

    public long BossStageMaxHp
    {
        get { return this.nBossStageMaxHp.Value; }
        set { this.nBossStageMaxHp.Value = value; }
    }

    public long BossStageNowHp
    {
        get { return this.nBossStageNowHp.Value; }
        set { this.nBossStageNowHp.Value = value; }
    }
    public long BossStageScore
    {
        get { return this.nBossStageScore.Value; }
        set { this.nBossStageScore.Value = value; }
    }

    //HeroAttacker
    public int m_nHeroAttLevel
    {
        get { return this.nHeroAttLevel.Value; }
        set { this.nHeroAttLevel.Value = value; }
    }

    public int m_nHeroSwordLevel
    {
        get { return this.nHeroSwordLevel.Value; }
        set { this.nHeroSwordLevel.Value = value; }
    }

    //HeroHealer
    public int m_nHeroHpLevel
    {
        get { return this.nHeroHpLevel.Value; }
        set { this.nHeroHpLevel.Value = value; }
    }

    public int m_nHeroDefLevel
    {
        get { return this.nHeroDefLevel.Value; }
        set { this.nHeroDefLevel.Value = value; }
    }

    //HeroStone1
    public int m_nHeroCriticalLevel
    {
        get { return this.nHeroCriticalLevel.Value; }
        set { this.nHeroCriticalLevel.Value = value; }
    }

    //HeroStone2
    public int m_nHeroRecoveryLevel
    {
        get { return this.nHeroRecoveryLevel.Value; }
        set { this.nHeroRecoveryLevel.Value = value; }
    }

    /// <summary>
    /// A compound update such as m_nGold += 100 calls this getter and then this setter, two
    /// separate Value accesses on the wrapper.
    /// </summary>
    public long m_nGold
    {
        get { return this.nGold.Value; }
        set { this.nGold.Value = value; }
    }

    public int m_nMagicStone
    {
        get { return this.nMagicStone.Value; }
        set { this.nMagicStone.Value = value; }
    }

    public int m_nMagicPowder //파워주문서
    {
        get { return this.nMagicPowder.Value; }
        set { this.nMagicPowder.Value = value; }
    }

    public int m_nTotalLevel
    {
        get { return this.nTotalLevel.Value; }
        set { this.nTotalLevel.Value = value; }
    }

    public long m_nAccGold
    {
        get { return this.nAccGold.Value; }
        set { this.nAccGold.Value = value; }
    }

    public int m_nAccMagicStone
    {
        get { return this.nAccMagicStone.Value; }
        set { this.nAccMagicStone.Value = value; }
    }

    public int m_nBuyAccMagicStone
    {
        get { return this.nBuyAccMagicStone.Value; }
        set { this.nBuyAccMagicStone.Value = value; }
    }

    public int m_nFreeRevivalCount
    {
        get { return this.nFreeRevivalCount.Value; }
        set { this.nFreeRevivalCount.Value = value; }
    }

    public float CreateTicketTime
    {
        get { return this.nCreateTicketTime.Value; }
        set { this.nCreateTicketTime.Value = value; }
    }

    public float CreateWeaponEquipTime
    {
        get { return this.nCreateWeaponEquipTime.Value; }
        set { this.nCreateWeaponEquipTime.Value = value; }
    }

    public float CreateArmorEquipTime
    {
        get { return this.nCreateArmorEquipTime.Value; }
        set { this.nCreateArmorEquipTime.Value = value; }
    }

    public float CreateShieldEquipTime
    {
        get { return this.nCreateShieldEquipTime.Value; }
        set { this.nCreateShieldEquipTime.Value = value; }
    }

    public float CreateHelmetEquipTime
    {
        get { return this.nCreateHelmetEquipTime.Value; }
        set { this.nCreateHelmetEquipTime.Value = value; }
    }

    public float CreateTreasureTime
    {
        get { return this.nCreateTreasureTime.Value; }
        set { this.nCreateTreasureTime.Value = value; }
    }

    public float CreateMineTime
    {
        get { return this.nCreateMineTime.Value; }
        set { this.nCreateMineTime.Value = value; }
    }

    public float CreateMine2Time
    {
        get { return this.nCreateMine2Time.Value; }
        set { this.nCreateMine2Time.Value = value; }
    }

    public float CreateMine3Time
    {
        get { return this.nCreateMine3Time.Value; }
        set { this.nCreateMine3Time.Value = value; }
    }

    public float CreateVaccineTime
    {
        get { return this.nCreateVaccineTime.Value; }
        set { this.nCreateVaccineTime.Value = value; }
    }

    public float CreateShieldTime
    {
        get { return this.nCreateShieldTime.Value; }
        set { this.nCreateShieldTime.Value = value; }
    }

    public int EmergencyEscapeTicket
    {
        get { return this.nEmergencyEscapeTicket.Value; }
        set { this.nEmergencyEscapeTicket.Value = value; }
    }

    public int EmergencyEscapePlusTicket
    {
        get { return this.nEmergencyEscapePlusTicket.Value; }
        set { this.nEmergencyEscapePlusTicket.Value = value; }
    }

    public int HeadShotCount
    {
        get { return this.nHeadShotCount.Value; }
        set { this.nHeadShotCount.Value = value; }
    }

    public int DroneSpeedUpCount
    {
        get { return this.nDroneSpeedUpCount.Value; }
        set { this.nDroneSpeedUpCount.Value = value; }
    }

    public int HandGrenadeCount
    {
        get { return this.nHandGrenadeCount.Value; }
        set { this.nHandGrenadeCount.Value = value; }
    }

    public int FlashBangCount
    {
        get { return this.nFlashBangCount.Value; }
        set { this.nFlashBangCount.Value = value; }
    }

    public float HeroRunSpeed
    {
        get { return this.fHeroRunSpeed.Value; }
        set { this.fHeroRunSpeed.Value = value; }
    }

    //스킬아이템 강화재료

    //아이템강화의 강화석
    public int SkillItemWeaponMaterial
    {
        get { return this.nSkillItemWeaponMaterial.Value; }
        set { this.nSkillItemWeaponMaterial.Value = value; }
    }

    //갑옷강화의 강화석
    public int SkillItemArmorMaterial
    {
        get { return this.nSkillItemArmorMaterial.Value; }
        set { this.nSkillItemArmorMaterial.Value = value; }
    }

    //방패강화의 강화석
    public int SkillItemShieldMaterial
    {
        get { return this.nSkillItemShieldMaterial.Value; }
        set { this.nSkillItemShieldMaterial.Value = value; }
    }

    //제물강화의 강화석
    public int SkillItemHelmetMaterial
    {
        get { return this.nSkillItemHelmetMaterial.Value; }
        set { this.nSkillItemHelmetMaterial.Value = value; }
    }

    /// <summary>
    /// Reads the attacker fairy value for one ability. The enum is cast straight to an array index,
    /// so FairyAbilityType.Max or any value outside 0..Max-1 throws IndexOutOfRangeException.
    /// </summary>
    public float FairyAttacker(FairyAbilityType type)
    {
        return this.fFairyAttacker[(int)type].Value;
    }

    /// <summary>
    /// Setter overload that shares the getter's name; the compiler picks it by the extra float
    /// argument.
    /// </summary>
    public void FairyAttacker(FairyAbilityType type, float fValue)
    {
        this.fFairyAttacker[(int)type].Value = fValue;
    }

    /// <summary>
    /// Adds through one read and one write of Value: a stored 1.5 with fValue 0.5 becomes 2.0, and
    /// a negative fValue lowers it.
    /// </summary>
    public void addFairyAttacker(FairyAbilityType type, float fValue)
    {
        this.fFairyAttacker[(int)type].Value += fValue;
    }

    /// <summary>
    /// Reads from the fFairyHeal array; the same index rule as FairyAttacker applies.
    /// </summary>
    public float FairyHealer(FairyAbilityType type)
    {
        return this.fFairyHeal[(int)type].Value;
    }

    /// <summary>
    /// Overwrites the healer slot for the given ability.
    /// </summary>
    public void FairyHealer(FairyAbilityType type, float fValue)
    {
        this.fFairyHeal[(int)type].Value = fValue;
    }

    /// <summary>
    /// Uses the same additive rule as addFairyAttacker, applied to the healer array.
    /// </summary>
    public void addFairyHealer(FairyAbilityType type, float fValue)
    {
        this.fFairyHeal[(int)type].Value += fValue;
    }
    #endregion
    #endregion
}
