/*
 * Achievement condition kinds numbered 0 to 12; Max is 13, the count of the members before it, so
 * it works as an array size or loop bound.
 */
namespace DefineEnum {
    public enum AchievementConditionType : int {
        AchievementClear = 0,
        MonsterKill = 1,
        CharacterUpgrade = 2,
        WaveClear = 3,
        SkillUse = 4,
        SkillUpgrade = 5,
        GetTreasureBox = 6,
        TouchHeal = 7,
        GetItem = 8,
        GetRune = 9,
        BuyEquipment = 10,
        BuyMagicStone = 11,
        WatchAD = 12,
        Max = 13,
    }
}
