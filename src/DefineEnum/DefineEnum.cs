/*
 * Groups the game's enumerations for rewards, missions, spot states, popups, runes, skills, store,
 * social login and tutorial steps. Every member gets an implicit zero-based value in declaration
 * order, so inserting or reordering members shifts the underlying integer of every member after
 * it. Several enums end in a Max or MAX member whose value equals the count of members before it,
 * so adding a member ahead of it raises that count.
 */
namespace DefineEnum {

    /// <summary>
    /// Eleven members valued 0 to 10. They sit at the same positions as StageRewardType's first
    /// eleven, but some names differ: EquipHelmet here is EquipHelmetMaterial there, and
    /// BuffAutoSword is BuffAutoSwordAttack.
    /// </summary>
    public enum PlayRewardType {
        Gold,
        MagicStone,
        EquipWeaponMaterial,
        EquipArmorMaterial,
        EquipShieldMaterial,
        EquipHelmet,
        BuffAutoSkill,
        BuffAutoSword,
        BuffAutoHeal,
        BuffGameSpeed,
        BuffGameGold,
    }

    public enum SpecialMissionRewardType {
        Gold,
        MagicStone,
        EquipWeaponMaterial,
        EquipArmorMaterial,
        EquipShieldMaterial,
        EquipHelmetMaterial,
        BuffAutoSkill,
        BuffAutoSwordAttack,
        BuffAutoHeal,
        BuffGameSpeed2X,
        BuffGold2X,
        RuneS,
        RuneC,
        RuneE,
        RuneA,
        RuneH,
    }

    /// <summary>
    /// Max is 11, one past SkillUse at 10.
    /// </summary>
    public enum SpecialMissionType {
        TouchAttack,
        TouchHeal,
        WaveClear,
        CharUpgrade,
        Rune,
        EquipMaterial,
        MonsterHunt,
        HeroAttack,
        HeroDamage,
        BossHunt,
        SkillUse,

        Max
    }

    /// <summary>
    /// None is 0, so any unset field of this type reads as None.
    /// </summary>
    public enum SpotPointState {
        None,
        Start,
        Ing,
        End
    }

    /// <summary>
    /// Gold through RuneH match SpecialMissionRewardType name for name at values 0 to 15.
    /// BossTicket, at 16, has no counterpart there.
    /// </summary>
    public enum StageRewardType {
        Gold,
        MagicStone,
        EquipWeaponMaterial,
        EquipArmorMaterial,
        EquipShieldMaterial,
        EquipHelmetMaterial,
        BuffAutoSkill,
        BuffAutoSwordAttack,
        BuffAutoHeal,
        BuffGameSpeed2X,
        BuffGold2X,
        RuneS,
        RuneC,
        RuneE,
        RuneA,
        RuneH,
        BossTicket,
    }

    public enum PopupAddType {
        Overlap,
        Push,
        PrevDelete,

        MAX
    }

    /// <summary>
    /// MAX is 8, one past BossToast.
    /// </summary>
    public enum PopupAnimationType {
        UpDown,
        Scale1,
        Scale2,
        Left,
        Right,
        DownUp,
        Toast,
        BossToast,

        MAX
    }

    public enum PopupStyle {
        Ok,
        OKCancle,
    }

    /// <summary>
    /// Max is 5, one past Heal at 4.
    /// </summary>
    public enum RuneType {
        Speed,
        Critical,
        Escape,
        Attack,
        Heal,
        Max
    }

    /// <summary>
    /// Max is 28. The group from WeaponMaterialGet to ClearMaterialGet holds values 23 to 27.
    /// </summary>
    public enum SkillType {
        SuperAttack,
        AttackSpeedUp,
        AreaOfEffectAttack,
        AreaOfEffectFreeze,
        SuperAttackCountUp,
        AttackSpeedUpCountUp,
        AreaOfEffectAttackCountUp,
        AreaOfEffectFreezeCountUp,
        GoldUp,
        BigZombieLvDecrease,
        ZombieLvDecrease,
        WorldBossZombieAttDecrease,
        SafetyArea,
        ShieldArea,
        Mine,
        Mine2,
        Mine3,
        Vaccine,
        DoubleAttack,
        EmergencyPlus,      // 비상 버튼 Plus
        EmergencyNormal,    // 비상 버튼 Normal
        AutoEmergency,
        OfflineReward2X,

        WeaponMaterialGet,
        ArmorMaterialGet,
        ShieldMaterialGet,
        HelmetMaterialGet,
        ClearMaterialGet,

        Max
    }

    /// <summary>
    /// None is 0 and is the default value, and Max is 5.
    /// </summary>
    public enum SkillCollTimeType {
        None,
        SkillUsing,
        SkillWaiting,
        SkillAllWays,
        End,

        Max
    }

    public enum SkillUseDataSaveState {
        NotUse,
        Using,
        CoolTimeWait,
        UseWait,
    }

    public enum SocialType {
        GooglePlay,
        GameCenter,
        Facebook,
        Kakao
    }

    /// <summary>
    /// Max is 4, one past AutoHeal.
    /// </summary>
    public enum StoreBuffType {
        GameSpeed,
        Gold,
        AutoSword,
        AutoHeal,
        Max,
    }

    public enum StoreMenuType {
        Cash,
        Powder,
        Package,
    }

    public enum StorePriceType {
        Cash,
        Powder,
        Money,
    }

    /// <summary>
    /// Max is 6, one past Ticket at 5.
    /// </summary>
    public enum StoreType {
        Cash,
        Buff,
        Equipment,
        Gold,
        Rune,
        Ticket,
        Max,
    }

    public enum TutorialEvent {
        Click,
        Comment,
        ClickNComment,
        Max
    }

    public enum TutorialNextEvent {
        Next,
        End,
        Max
    }

    /// <summary>
    /// Runs from Part1 at 0 to NextStage at 14, with Wave1LevelUp to Wave6LevelUp at 8 to 13.
    /// Unlike TutorialEvent and TutorialNextEvent, it has no Max member.
    /// </summary>
    public enum TutorialType {
        Part1,
        Part2_1,
        Part2_2,
        Part2_3,
        Part3,
        Part4,
        Part5,
        Part6,

        Wave1LevelUp,
        Wave2LevelUp,
        Wave3LevelUp,
        Wave4LevelUp,
        Wave5LevelUp,
        Wave6LevelUp,
        
        NextStage,
    }

}
