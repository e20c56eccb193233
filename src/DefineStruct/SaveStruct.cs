/*
 * Plain data holders for saved and table-driven game state. Most are classes, so lists of them
 * share and change the same objects, while StoreBuffData and MonsterPoolObject are value types.
 */
using UnityEngine;
using DefineEnum;

namespace DefineStruct {

    // 업적 진행 데이터
    public class AchievementInfo {
        public int nIndex;
        public int nOrder;
        /// <summary>
        /// Progress counter that UpAddAchievementCount raises by one per call.
        /// </summary>
        public int nRewardConditionCount;
        public int nRewardConditionCountMax;
        public bool bCompleteFlag;
    }

    public class HeroSkillData {
        public int nSkillLevel;
        public bool bSkillUnlockStateFlag;
    }

    public class DropItemInfo {
        public int nItemCount;
    }

    /// <summary>
    /// As a struct, changes stick only when written through the array or list element, as
    /// UseBuffItem does by index.
    /// </summary>
    public struct StoreBuffData {
        public float fTime;
        public bool bUseFlag;
    }

    public class FairyInfo {
        public FairyPurchaseState ePurchaseState;
    }

    public class PlayRewardData {
        public bool bRewardCompleteFlag;
    }

    public class HudleRewardData {
        public bool bCompleteFlag;
    }

    public class PackageProductData {
        public bool bPackageBuyFlag;
    }

    public class GPAchievementInfo {
        public bool bCompleteFlag;
    }

    public class RuneInfo {
        public int nRuneLevel;
        public int nRuneValue;
    }

    // 스테이지 정보: 스테이지마다 보상 3개.
    public class StageInfo {
        public int nStageClearCount;
        public int nStageFailedCount;
        /// <summary>
        /// The four reward arrays are parallel, each with three slots, so index i describes the
        /// same reward in all of them.
        /// </summary>
        public bool[] StageRewardFlag = new bool[3];
        public int[] StageRewardCondition = new int[3];
        public StageRewardType[] StageRewardType = new StageRewardType[3];
        public int[] StageRewardValue = new int[3];
    }

    public class FairyLevelInfo {
        public FairyType nFiaryType;
        public int nFiarySkillType;
        public int nFairyNowLevel;
    }

    public class WorldBossStageData {
        public long nAccScore;
        public int nStarValue;
        public bool bStageClearFlag;
    }

    public class DronelInfo {
        public bool bDroneUnlockFlag;
        public int nDroneLevel;
    }

    public struct StoryInfo {
    }

    // 몬스터 풀의 한 칸.
    public struct MonsterPoolObject {
        /// <summary>
        /// Inactive means free for GetMonsterObject.
        /// </summary>
        public GameObject MonsterObject;
    }
}
