/*
 * Members pair up on values 1, 2 and 3, so paired names compare equal, and no member is 0.
 */
namespace DefineEnum {
    public enum FairyAbilityType : int {
        AddHeal10Percent = 1,
        AddAttack10Percent = 1,
        Revival = 2,
        SwordCritical = 2,
        AutoHeal = 3,
        AutoAttack = 3,
        Max = 4,
    }
}
