/*
 * Reward kinds Gold through MagicStone, numbered 0 to 5; Max 6 counts them.
 */
namespace DefineEnum {
    public enum HudleRewardType : int {
        Gold = 0,
        WeaponMaterial = 1,
        ArmorMaterial = 2,
        ShieldMaterial = 3,
        HelmetMaterial = 4,
        MagicStone = 5,
        Max = 6,
    }
}
