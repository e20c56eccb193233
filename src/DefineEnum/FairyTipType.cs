/*
 * Fairy tip kinds numbered 0 to 14, among them two Die entries and several level-up entries; Max
 * 15 equals their count.
 */
namespace DefineEnum {
    public enum FairyTipType : int {
        Equipment = 0,
        Story = 1,
        SkillUse = 2,
        Achievement = 3,
        Die1 = 4,
        Die2 = 5,
        AttackLevelUp = 6,
        DefLevelUp = 7,
        HpLevelUp = 8,
        DexLevelUp = 9,
        FairyAttackerLevelUp = 10,
        FairyHealerLevelUp = 11,
        SkillLevelUp = 12,
        StoreVisit = 13,
        TreasureOpen = 14,
        Max = 15,
    }
}
