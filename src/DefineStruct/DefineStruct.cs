/*
 * Holds plain data records for game tables and runtime state, such as hero and monster stats,
 * equipment, skills, store items, waves, missions and world-boss rewards. Each is a mutable struct
 * with public fields and no logic. Assigning one copies the whole record, so changing a copy
 * leaves the source unchanged. Several fields reuse enums from DefineEnum, such as mission, reward
 * and store types, and any field left unset keeps its zero default.
 */
using UnityEngine;
using DefineEnum;

namespace DefineStruct {

    public struct AchievementTitleInfo {
        public int nIndex;
        public int nNeedAchievementCount;
        public string strText;
    }

    public struct CharacterUpgradeGold {
        public int nIndex;
        public int nAttValue;
        public int nSwordValue;
        public int nHpValue;
        public int nDefValue;
        public int nCtPowerValue;
        public int nHealValue;
    }

    /// <summary>
    /// Copying this struct copies both references, so every copy points at the same GameObject and
    /// Animator.
    /// </summary>
    public struct EffectInfo {
        public GameObject EffectObject;
        public Animator EffectAnimator;
    }

    /// <summary>
    /// nImageIndex is a string despite its prefix, so it holds text rather than a number, unlike
    /// the other n fields, which are int.
    /// </summary>
    public struct EquipmentData {
        public int nIndex;
        public int nType;
        public int nTypeIndex;
        public int nGrade;
        public int nAbilityValue;
        public string nImageIndex;
        public int nMaterialsIndex;
        public int nMaterialNeedCount;
        public int nGoldCost;
        public int nStrengthStep;
        public string strName;
    }

    // 장비 비활성 데이터
    public struct EquipmentDeactivateData {
        public int nIndex;
        public int nType;
        public int nOrder;
        public int nPlusValue;
    }

    public struct EquipmentOffsetData {
        public EquipmentType nType;
        public string strEquipIamgeName;
        public Vector2 Offset;
        public float fSize;
    }

    public struct FairyLevelData {
        public int nIndex;
        public FairyType nFairyType;
        public int nFairySkillType;
        public int nFairyLevel;
        public int nFairyPrice;
        public int nFairyAbility;
    }

    public struct FairyTip {
        public int nIndex;
        public string strTextCode;
    }

    public struct HeroSkillInfo {
        public int nSkillIndex;
        public int nType;
        public string strSkillName;
        public string strSkillText;
        public string strSkillNextText;
        public int nSkillType;           // 0 : 공격, 1 : 방어
        public string strSkillUnlockText;
        public int nSkillUnlockType;     // 0 : 그냥, 1 : 보스처치
        public int nSkillUnlockCondition;
    }

    public struct HeroSkillUpgradeInfo {
        public int nIndex;
        public int nSkillIndex;
        public int nSkillLevel;
        public int nSkillUpCost;
        /// <summary>
        /// nSkillAbility is a float despite its prefix, so ability values can be fractional while
        /// cost and cool time stay whole numbers.
        /// </summary>
        public float nSkillAbility;
        public int nSkillCoolTime;
    }

    // 지휘관 기본 수치
    public struct HeroStat {
        /// <summary>
        /// Mixes int and float fields. fAttSpeed, fCoolTime and nCtPower are float, so nCtPower can
        /// hold fractions even though nCtPercent cannot.
        /// </summary>
        public int nIndex;
        public int nLevel;
        public int nAtt;
        public int nSwordEnergyAtt;
        public float fAttSpeed;
        public float fCoolTime;
        public int nHp;                  // 레벨업시에만 처리
        public int nDef;
        public float nCtPower;
        public int nCtPercent;
        public int nDex;
        public int nHeal;
        public string strComment;
    }

    public struct HudleRewardInfo {
        public int nIndex;
        public HudleRewardType eRewardType;
        public int eRewardValue;
    }

    /// <summary>
    /// Nothing here checks that Min is at most Max, and a default RewardRange runs from 0 to 0.
    /// </summary>
    public struct RewardRange {
        public int Min;
        public int Max;
    }

    // 몬스터 기본 정보
    public struct MonsterStat {
        /// <summary>
        /// nAtt and nHp are long, so they can exceed int's 2,147,483,647 limit, while nDef, nCtp,
        /// nCt, nDex and the gold values are int and cannot.
        /// </summary>
        public int nIndex;
        public MonsterType eType;
        public long nAtt;
        public float fAttSpeed;
        public float fCoolTime;
        public long nHp;
        public int nDef;
        public int nCtp;
        public int nCt;
        public int nDex;
        public float nMove;
        public float nMoveAniSpeed;

        public int nDropItemIndex;
        public int nDropItemCount;
        public int nDropItemPercent;

        public int nGoldMin;
        public int nGoldMax;            // 이값을 기준으로 레벨에 비례해서 변화되는 수치가 걸린다..

        public float fMonsterScale;
        public string strPrefabName;
        public string strPrefabSkinName;
        public string strMissilePrefabName;

        public float AttRevisionValue;
        public float HpRevisionValue;
        public float GoldRevisionValue;
        public int nCreateMonsterCount;
    }

    public struct PackageProductInfo {
        public int nPackageIndex;
        public PackageProductType eProductType;
        public int eProductValue;
        public string strTitle;
        public string strComment;
        public int nPrice;
        public float fUSPrice;
    }

    public struct RuneData {
        public int nCost;
        public float fAbillity;
    }

    /// <summary>
    /// Pairs a mission kind and the value that completes it with a reward kind and its amount, both
    /// kinds typed by DefineEnum enums.
    /// </summary>
    public struct SpecialMissionInfo {
        public SpecialMissionType eMissionType;
        public int nMissionCompleteValue;
        public SpecialMissionRewardType eMissionRewardType;
        public int nMissionRewardValue;
    }

    public struct StoreBuffInfo {
        public int nIndex;
        public BuffBuyType nType;
        public int nPrice;
        public int nTime;
        public string strBuffName;
        public string strBuffText;
    }

    /// <summary>
    /// eStoreMenuType and eStorePriceType use DefineEnum's StoreMenuType and StorePriceType. The
    /// price is kept twice, as nPrice (int) and fUSPrice (float).
    /// </summary>
    public struct StoreInfo {
        public int nIndex;
        public StoreMenuType eStoreMenuType;
        public int nNumber;
        public string strTitle;
        public string strComment;

        public PackageProductType ePackageProductType;      // 패키지용 
        public int nRewardValue;

        public StorePriceType eStorePriceType;
        public int nPrice;
        public float fUSPrice;
        public int nConditionLevel;
    }

    public struct StoryStepData {
        public int nScenarioIndex;
        public string strImageName;
        public int nPositionY;
    }

    /// <summary>
    /// fCreateTime is the only float field. The others identify the wave and the monster index,
    /// strength type and level it refers to.
    /// </summary>
    public struct WaveData {
        public int nIndex;
        public int nWave;
        public int nMonsterIndex;
        public MonsterStrongType eStrongType;
        public int nMonsterLevel;
        public float fCreateTime;
    }

    // 월드보스 몬스터 정보
    public struct WorldBossMonsterInfo {
        /// <summary>
        /// Repeats MonsterStat's combat, drop and gold fields in the same order, then adds name and
        /// text strings, show counts, a ticket value and reward ranges for each kind. It is a
        /// separate type, so a change to one struct is not carried to the other.
        /// </summary>
        public int nIndex;
        public MonsterType eType;
        public long nAtt;
        public float fAttSpeed;
        public float fCoolTime;
        public long nHp;
        public int nDef;
        public int nCtp;
        public int nCt;
        public int nDex;
        public float nMove;
        public float nMoveAniSpeed;

        public int nDropItemIndex;
        public int nDropItemCount;
        public int nDropItemPercent;

        public int nGoldMin;
        public int nGoldMax;            // 이값을 기준으로 레벨에 비례해서 변화되는 수치가 걸린다..

        public int nShowMin;            // 출현시킬 수
        /// <summary>
        /// nShowMin and nShowMax form a range as two ints, and neither is checked against the
        /// other.
        /// </summary>
        public int nShowMax;

        public float fMonsterScale;
        public string strMonsterName;
        public string strPrefabName;
        public string strPrefabSkinName;
        public string strMissilePrefabName;
        public string strComment;
        public string strMonsterMent;
        public string strHeroMent;

        public float AttRevisionValue;
        public float HpRevisionValue;
        public float GoldRevisionValue;

        public int nNeedTicketValue;

        /// <summary>
        /// Each RewardRange below holds the Min and Max for one reward kind.
        /// </summary>
        public RewardRange WeaponMaterial;
        public RewardRange ArmorMaterial;
        public RewardRange ShieldMaterial;
        public RewardRange HelmetMaterial;

        public RewardRange SRune;
        public RewardRange CRune;
        public RewardRange ERune;
        public RewardRange ARune;
        public RewardRange HRune;

        /// <summary>
        /// Gold and MagicStone use the same RewardRange shape as the materials and runes, each
        /// defaulting to 0 to 0.
        /// </summary>
        public RewardRange Gold;
        public RewardRange MagicStone;

        public BossRewardType RewardType;
    }

}
