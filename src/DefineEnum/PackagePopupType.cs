/*
 * Popup kinds 0 to 13: three attack, three defence and three grow packages, then two drone, two
 * buff and one gold package; Max 14 counts them.
 */
namespace DefineEnum {
    public enum PackagePopupType : int {
        AttackPackage1 = 0,
        AttackPackage2 = 1,
        AttackPackage3 = 2,
        DefPackage1 = 3,
        DefPackage2 = 4,
        DefPackage3 = 5,
        GrowPackage1 = 6,
        GrowPackage2 = 7,
        GrowPackage3 = 8,
        DronePackage1 = 9,
        DronePackage2 = 10,
        BuffPackage1 = 11,
        BuffPackage2 = 12,
        GoldPackage = 13,
        Max = 14,
    }
}
