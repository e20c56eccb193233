/*
 * List view kinds numbered 0 to 13 with no count member, so Rune 13 is the highest value and
 * nothing marks the end.
 */
namespace DefineEnum {
    public enum ListViewType : int {
        FairyAttacker = 0,
        FairyHealer = 1,
        CharacterStatTab = 2,
        CharacterStatTabGoldCheck = 3,
        SkillGoldCheck = 4,
        NormalItemGoldCheck = 5,
        SkillUnlockCheck = 6,
        EquipmentAll = 7,
        EquipmentItemRefresh = 8,
        AchievementRefresh = 9,
        AchievementSolo = 10,
        DroneRefresh = 11,
        SKillItemCheck = 12,
        Rune = 13,
    }
}
