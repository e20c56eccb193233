/*
 * Holds the game's tuning constants and shared settings in one class. Static readonly fields are
 * fixed once when the type initializes and are read directly through the class name. Instance
 * fields live on a single lazily created object returned by GetInstance and can be changed at
 * runtime. Many values come as parallel arrays whose entries line up by index, such as the ten
 * drone tables, the three boss tables and the seven package price tables. The class holds no logic
 * beyond GetInstance.
 */
using UnityEngine;

public class CommonHeader
{
    /// <summary>
    /// Backing field for GetInstance. It stays null until the first call, so the instance fields
    /// below do not exist until something asks for them.
    /// </summary>
    private static CommonHeader pInstance = null;

    /// <summary>
    /// Creates the object on the first call and returns that same object afterwards. A change to an
    /// instance field such as RuneMagicStone made through one caller is therefore seen by every
    /// later caller of GetInstance.
    /// </summary>
    public static CommonHeader GetInstance()
    {
        if (pInstance == null)
        {
            pInstance = new CommonHeader();
        }
        return pInstance;
    }

    public static readonly DefineEnum.MarketType eMarketType = DefineEnum.MarketType.Onestore;

    /// <summary>
    /// Custom numeric format with group separators and no decimals. string.Format(GoldFormat,
    /// 1234567) gives "1,234,567" under a culture that uses commas, and 1234.6 rounds to "1,235".
    /// The separator character follows the current culture.
    /// </summary>
    public static readonly string GoldFormat = "{0:#,##0}";
    public static readonly int WorldGap = 50;
    /// <summary>
    /// Vector2 holds two floats, so these pairs are stored as x = 20, y = 100 and x = 2, y = 10.
    /// SkydownCreateX below is stored the same way, with 350 and 550.
    /// </summary>
    public static readonly Vector2 RuneGamblePercent      = new Vector2(20, 100);
    public static readonly Vector2 RuneAdGamblePercent    = new Vector2(2, 10);
    public static readonly int CrazyMonsterPercent = 10;
    public static readonly int BossTicketCreateTime = 100;
    public static readonly int BossClearWave = 20;
    public static readonly float RunSpeedMaxForMonster = 2.0f;
    public static readonly float RunSpeedMaxForBackground = 0.8f;
    public static readonly float SkydownMonsterPercent = 20;
    public static readonly Vector2 SkydownCreateX = new Vector2(350, 550);
    public static readonly int StoreDefaultBuyGold = 200000;
    public static readonly int StoreAdDefaultBuyGold = 10000;
    public static readonly int EquipWeaponCreateTime  = 280;
    public static readonly int EquipArmorCreateTime   = 260;
    public static readonly int EquipShieldCreateTime  = 300;
    public static readonly int EquipHelmetCreateTime  = 310;
    public static readonly int TreasureCreateTime      = 600;
    public static readonly float MineCreateTime        = 6.5f;
    public static readonly float Mine2CreateTime       = 2.3f;
    public static readonly float Mine3CreateTime       = 1.4f;
    public static readonly float VaccineCreateTime     = 6;
    public static readonly float ShieldCreateTime      = 0.2f;
    /// <summary>
    /// These two damage values are fractions (0.01f, 0.50f), while other Percent fields such as
    /// CrazyMonsterPercent are whole numbers like 10. Keep each field on the scale it already uses
    /// when editing.
    /// </summary>
    public static readonly float MineDamagePercent      = 0.01f;
    public static readonly float VaccineDamagePercent      = 0.50f;
    public static readonly int MiniDroneAttackMaxCount = 10;

    public static readonly int WeaponMaterialCondition  = 10;
    public static readonly int ArmorMaterialCondition   = 10;
    public static readonly int ShieldMaterialCondition  = 10;
    public static readonly int HelmetMaterialCondition  = 10;

    /// <summary>
    /// Ten string entries. Readonly only fixes the array reference, so code elsewhere can still
    /// overwrite individual elements of this and the other static readonly arrays.
    /// </summary>
    public static readonly string[] WorldmapBackColor = {
        "acacac",
        "4f5e84",
        "847f69",
        "786751",
        "4a6e72",
        "926662",
        "6d5982",
        "946c84",
        "576c51",
        "44426c"
    };

    /// <summary>
    /// The drone tables from here through MiniDroneUnlockNeedLevel each hold ten entries, so one
    /// index from 0 to 9 is valid in all of them. Adding a drone means extending every table
    /// together. Here the first three entries are 0.
    /// </summary>
    public static readonly int[] DroneOpenCost =
    {
        0,
        0,
        0,
        50000,
        100000,
        200000,
        400000,
        600000,
        800000,
        1000000
    };

    public static readonly float[] DroneAttackTime =
    {
        0.6f,
        0.9f,
        0.2f,
        1.0f,
        0.3f,
        0.1f,
        0.4f,
        0.5f,
        0.7f,
        0.8f
    };

    public static readonly float[] DroneLevelIncreaseValue =
    {
        1500,
        2475,
        600,
        3240,
        1050,
        375,
        1590,
        2115,
        3150,
        3795
    };

    /// <summary>
    /// Rises by 100 per index, from 5000 at index 0 to 5900 at index 9.
    /// </summary>
    public static readonly int[] DroneCostIncreaseValue =
    {
        5000,
        5100,
        5200,
        5300,
        5400,
        5500,
        5600,
        5700,
        5800,
        5900
    };

    /// <summary>
    /// Every entry is 20 here and 50 in the next table, so the index has no effect on these values
    /// as they stand.
    /// </summary>
    public static readonly int[] MiniDronePlusCostValue =
{
        20,
        20,
        20,
        20,
        20,
        20,
        20,
        20,
        20,
        20
};

    public static readonly float[] MiniDronePlusAttIncreaseValue =
{
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50
};

    /// <summary>
    /// The first three entries are 0 and the rest climb by 5, from 5 at index 3 to 35 at index 9.
    /// This lines up with the three zero entries at the start of DroneOpenCost.
    /// </summary>
    public static readonly int[] MiniDroneUnlockNeedLevel =
    {
        0,
        0,
        0,
        5,
        10,
        15,
        20,
        25,
        30,
        35
    };

    /// <summary>
    /// This is an instance field rather than a static one. It is read and changed only through
    /// GetInstance, unlike the static readonly values above.
    /// </summary>
    public int TicketMagicStone = 10;

    /// <summary>
    /// Three ascending fractions ending at 1.0. BossMonsterAttackAcc, BossMonsterHpAcc and
    /// BossMonstserScaleAcc further down also hold three entries each.
    /// </summary>
    public static readonly float[] BossStarPercent =
    {
        0.33f,
        0.66f,
        1.0f
    };

    public static readonly int OpenLimitStage = 1200;
    public static readonly float BigBombZombieTime = 1.5f;

    /// <summary>
    /// Five separate rune fields, all starting at 5. Being instance fields, they can be reassigned
    /// at runtime through GetInstance.
    /// </summary>
    public int RuneSPercent = 5;
    public int RuneAPercent = 5;
    public int RuneCPercent = 5;
    public int RuneEPercent = 5;
    public int RuneHPercent = 5;

    public int RuneMagicStone = 100;
    public static readonly float TutorialCommentTextSpeed = 0.03f;
    public static readonly int WorldBossNuckBackPercent = 8;
    public static readonly string rURL = "https://api.example/prod/";
    public static readonly float CommonFixedSpeed = 500;

    public static readonly int FreeMagicStoneFactoryRemainTime = 60;
    public static readonly int FreeMagicStoneFactoryDailyMaxCount = 20;
    public static readonly int FreeMagicStoneFactoryRewardValue = 5;

    public static readonly int FreeMagicRewardValue = 5;

    public static readonly int FreeMagicStoneVideoADRemainTime = 120;
    public static readonly int FreeMagicStoneVideoADDailyMaxCount = 20;
    public static readonly int FreeMagicStoneVideoADRewardValue = 20;

    public static readonly string MobileAdsInitKey = "YOUR_MOBILE_ADS_APP_ID";

    public static readonly string[] InterstitialAdKey = {
        "YOUR_INTERSTITIAL_AD_UNIT_ID_1",
        "YOUR_INTERSTITIAL_AD_UNIT_ID_2"
    };

    public static readonly string TapjoyKey = "YOUR_TAPJOY_SDK_KEY";

    /// <summary>
    /// Plain instance fields with no initializer, so they start at false, 0 and 0f when the object
    /// is created.
    /// </summary>
    public bool HeroInvincibility;
    public bool AiSystemFlag;
    public bool AIBonusMissileFlag;
    public int FairyAttackAccDamageCount;
    public float FairyattackAccDamagePercent;
    public float FairyAttackAccGoldPercent;
    public int FairyHealAccCount;
    public float FairyHealAccPercent;

    public string UnityAdId = "YOUR_UNITY_ADS_GAME_ID";

    public int GameVersion = 21;
    public int StoryGap = 10;
    public int StoryShowGap = 100;

    public float SkillAllMonsterFreezeInScreen = 60.0f;
    public float IamJustAngryAlltheTime = 30.0f;
    public float IamJustHungryAlltheTime = 60.0f;

    /// <summary>
    /// Each auto interval is slightly longer than its touch counterpart: 0.189 against 0.18 for
    /// attack, and 0.105 against 0.1 for heal.
    /// </summary>
    public float TouchAttackPossibleTickTime = 0.18f;
    public float AutoAttackPossibleTickTime = 0.189f;
    public float TouchHealPossibleTickTime = 0.1f;
    public float AutoHealPossibleTickTime = 0.105f;

    public float SkillAttackUpTime = 60;
    public float SkillAttackSpeedUp = 2;
    public float SkillHeroDefUp = 2;
    public float SkillCriticalUp = 2;
    public float SkillCriticalPercentUp = 2;

    public float DeathAfterLiveAchievementTime = 2;
    public float DeathAfterLiveAchievementPercentMin = 0.2f;
    public float DeathAfterLiveAchievementPercentMax = 0.5f;

    public float MonsterAccSpeed = 0.49f;
    /// <summary>
    /// Both arrays hold five entries and line up by index; for example, index 1 pairs 20 with 4000.
    /// </summary>
    public int[] BuyEquipGradeAcc = { 0, 20, 10, 4, 1 };
    public int[] BuyEquipGradeAccMax = { 3000, 4000, 2000, 800, 200 };
    public int BuyEquipCostAcc = 1000;
    public int BuyEquipCostToMagicStone = 1000;
    public int UpgradeEquipCostToMagicStone = 60;

    public int TreasureMakePercent = 7;
    public int TreasureGoldOrMagicStone = 3;
    public int TreasureActiveMonsterNumber = 2;
    public float TreasureAccGold = 10;
    public float TreasureMagicAccGold = 50;

    public float StoreBuyGoldAcc = 200.0f;

    public int TreasureMagicStoneOpenCost = 5;
    public int TreasurePrevMagicStone = 1;
    public int TreasurePassMagicStone = 3;
    public int RevivalMagicStoneCost = 5;

    /// <summary>
    /// The d2 specifier pads an integer to two digits, so (5, 7) gives "05:07" and HourTimeFormat
    /// with (1, 2, 3) gives "01:02:03". The d specifier only accepts integral types, so passing a
    /// float throws FormatException.
    /// </summary>
    public string TimeFormat = "{0:d2}:{1:d2}";
    public string HourTimeFormat = "{0:d2}:{1:d2}:{2:d2}";

    /// <summary>
    /// Written as 5 * 60, which is 300. It sits next to AddBuffTime, whose five entries are each
    /// 60.
    /// </summary>
    public int AdBuffTime = 5 * 60;
    public int[] AddBuffTime = { 60, 60, 60, 60, 60 };

    public int DieWithFriendHealPercent = 10;

    public int HeroStunPercent = 5;
    public int HeroPoisonPercent = 20;
    public float HeroPoisonHpPercent = 0.06f;
    public float HeroStunTime = 2.0f;
    public int HeroSwordMissileAbsorbPercent = 5;

    public float MonsterStraightMissileSpeed = 1f;


    public int MonsterInvinchiblePercent = 3;
    public float MosnterInvinchibleTime = 2.0f;
    public float MonsterSuperInvinchibleTime = 3.0f;
    public int MonsterRunnerCreatePercent = 20;
    public float MonsterRunnerSecond = 3.0f;
    public float MonsterRunnerAcc = 2.0f;

    public int MonsterSuperAttackPercent = 8;
    public int MonsterEscapePercent = 40;

    public int MonsterAngryPercent = 30;
    public float MonsterAngryAttackAcc = 2.0f;
    public float MonsterSuicideBombingHP = 0.10f;
    public int MonsterSuicideBombingPercent = 100;
    public int MonsterHealerPercent = 20;

    public int MonsterSwordLock = 1;
    public int MonsterSwordClear = 5;

    public int MonsterSmallMonsterPercent = 30;

    public int MonsterRevivalPercent = 10;
    public float RevivalCoolTime = 600;

    public float FairyCriticalAttackChancePercent = 20;
    public float FairyCriticalAttackAddPercent = 2;

    public float MonsterScaleToGround = 0.04f;

    public float AIHealMinPercent = 0.9f;
    public float AIAttackMaxPercent = 0.99f;
    public float AIAutoAchievementTime = 2;
    public float AIAutoStatUpgradeTime = 2;
    public float AIAutoEquipmenetUpgradeTime = 2;
    public float AIAutoSkillUpgradeTime = 2;

    public float MonsterAllFreezeTime = 1;

    public float AIAutoBonusMissileTime = 0.3f;

    /// <summary>
    /// Three entries each, the same count as BossStarPercent. Index 2 gives 12.0, 200.0 and 1.4
    /// across the three tables.
    /// </summary>
    public float[] BossMonsterAttackAcc = { 4.0f, 7.0f, 12.0f};
    public float[] BossMonsterHpAcc = { 120.0f, 150.0f, 200.0f };
    public float[] BossMonstserScaleAcc = { 1.2f, 1.3f, 1.4f };

    public int MonsterPoolMaxCount = 300;

    public int HeroStatAttackAcc = 1500;
    public int HeroStatSwordAttackAcc = 1500;
    public int HeroStatHPAcc = 5000;
    public int HeroStatDefAcc = 200;
    public float HeroStatCriticalPowerAcc = 0.1f;
    public int HeroStatHealAcc = 30;

    public int HeroUpgradeAttackAcc = 5000;
    public int HeroUpgradeSwordAttackAcc = 5000;
    public int HeroUpgradeHpAcc = 5000;
    public int HeroUpgradeDefAcc = 5000;
    public int HeroUpgradeHealAcc = 5000;

    public int MonsterGoldMinAcc = 10;
    public int MonsterGoldMaxAcc = 25;
    public int MonsterHpAcc = 120;

    /// <summary>
    /// Four separate scalar values ranging from 0.025f to 0.35f. The suffixes in their names are
    /// part of the identifiers, and callers must refer to them exactly as written.
    /// </summary>
    public float MonsterAttackRepeatValue1 = 0.35f;
    public float MonsterAttackRepeatValue6_11 = 0.05f;
    public float MonsterAttackRepeatValue16_17 = 0.15f;
    public float MonsterAttackRepeatValueOther = 0.025f;

    public float StoryExclamationIconActiveTime = 300;

    public int[] ReviewPopupViewTime = { 20, 30, 40 };
    public int EquipAdAfterAddItemCount = 5;

    public int FairyTipRepeatTime = 60;
    public int FairyTipChildTime = 300;


    /// <summary>
    /// Seven entries, the same count as each package price array below, so one index from 0 to 6
    /// fits all of them.
    /// </summary>
    public int[] WaveLockLimit = { 3, 3, 3, 4, 5, 2, 11 };

    // How Much Costed
    public int[] AndroidPackageSalePrevCost = { 17940, 50390, 113230, 276460, 6390, 17640, 31540 };
    /// <summary>
    /// The Android package tables are int, while the iOS and AndroidExt tables are float. Each
    /// holds seven entries aligned by index with its Prev counterpart; for example, index 0 pairs
    /// 17940 with 11000.
    /// </summary>
    public int[] AndroidPackageSaleCost = { 11000, 33000, 55000, 110000, 3000, 1170, 15000 };
    public float[] iOSPackageSalePrevCost = { 15.37f, 43.18f, 97.03f, 236.89f, 5.48f, 16.48f, 32.50f };
    public float[] iOSPackageSaleCost = { 10.99f, 32.99f, 54.99f, 104.49f, 3.29f, 1.09f, 16.49f };

    /// <summary>
    /// These Prev values match the iOS Prev table entry for entry, while the current prices on the
    /// next line differ.
    /// </summary>
    public float[] AndroidExtSalePrevCost = { 15.37f, 43.18f, 97.03f, 236.89f, 5.48f, 16.48f, 32.50f };
    public float[] AndroidExtSaleCost = { 9.49f, 27.99f, 46.99f, 94.99f, 2.49f, 0.99f, 16.49f };

    public int PackageCharacterLevelUpCount = 20;

    /// <summary>
    /// A count of 1 kept as an instance field, so it can be changed at runtime through GetInstance
    /// like the other non-static settings.
    /// </summary>
    public int AutoSkillAllDamageMonsterCount = 1;
}
