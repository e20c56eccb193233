/*
 * Visual effect kinds numbered without gaps from None 0 to HeroDoubleAttackEffect 60, so every
 * value fits an index below Max; text, hero, monster and skill effects share this one numbering.
 */
namespace DefineEnum {
    public enum EffectType : int {
        /// <summary>
        /// Zero, so a field of this type left unassigned reads as None.
        /// </summary>
        None = 0,
        DamageText = 1,
        MonsterFairyDamageText = 2,
        HeroDamageText = 3,
        HeroCriticalEffect = 4,
        HeroDashEffect = 5,
        HeroCrashEffect = 6,
        ItemGetEffect = 7,
        HeroMissEffect = 8,
        MonsterMissEffect = 9,
        MonsterCriticalEffect = 10,
        MonsterFairyCriticalEffect = 11,
        HealText = 12,
        CriticalText = 13,
        RunDust = 14,
        HealEffect = 15,
        TreeMissileEffect = 16,
        CactusMissileEffect = 17,
        SuccubusMissileEffect = 18,
        SkillAttackUp = 19,
        SkillSuperAttack = 20,
        SkillAttackSpeed = 21,
        SkillDefenceUp = 22,
        SkillCriticalUp = 23,
        SkillCriticalPercentUp = 24,
        SkillAreaOfEffectAttack = 25,
        SkillAreaOfEffectFreeze = 26,
        SkillAngryFairy = 27,
        SkillGoldGetUp = 28,
        HeroRevival = 29,
        MonsterSkill_Heal = 30,
        Poison = 31,
        MonsterShield = 32,
        MonsterRevival = 33,
        MonsterSuperAttack = 34,
        MonstesrSuicideBombing = 35,
        CharacterUpgradeEffect = 36,
        SkillUseButtonEffect = 37,
        EquipmentUpgrade = 38,
        PotionHeroEffect = 39,
        PotionButtonEffect = 40,
        SkillUseComment = 41,
        MonsterInvinchibleEffect = 42,
        MonsterSuperInvinchibleEffect = 43,
        CriticalParticle = 44,
        SkillUseStartEffect = 45,
        FreezeEffect = 46,
        KeyPress = 47,
        LevelUpEffect = 48,
        SkillUpEffect = 49,
        GameClearEffect = 50,
        BonusMissileEffect = 51,
        SmokeEffect = 52,
        GunMissileEffect = 53,
        DroneMissileEffect = 54,
        HeadShotEffect = 55,
        BloodEffect = 56,
        MineEffect = 57,
        VaccineEffect = 58,
        ShieldAttackEffect = 59,
        HeroDoubleAttackEffect = 60,
        /// <summary>
        /// Max 61 equals the count of members 0 to 60; a new effect takes 61 and Max moves to 62,
        /// since a reused number would make two names compare equal.
        /// </summary>
        Max = 61,
    }
}
