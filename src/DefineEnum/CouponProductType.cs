/*
 * Coupon product kinds numbered 0 to 10; MagicStone at 0 is the default, and Max 11 equals their
 * count.
 */
namespace DefineEnum {
    public enum CouponProductType : int {
        MagicStone = 0,
        Gold = 1,
        AutoSkill = 2,
        AutoSwordAttack = 3,
        AutoHeal = 4,
        GameSpeed = 5,
        GoldAcc = 6,
        SwordMaterial = 7,
        ArmorMaterial = 8,
        ShieldMaterial = 9,
        HelmetMaterial = 10,
        Max = 11,
    }
}
