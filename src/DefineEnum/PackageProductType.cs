/*
 * Product kinds 0 to 24 in runs: Gold and MagicStone 0 to 1, equipment 2 to 5, buffs 6 to 9,
 * fairies 10 to 11, tickets 12 to 13, gambles 14 to 16, equipment level-ups 17 to 20 and character
 * level-ups 21 to 24; Max 25 counts them.
 */
namespace DefineEnum {
    public enum PackageProductType : int {
        Gold = 0,
        MagicStone = 1,
        EquipWeapon = 2,
        EquipArmor = 3,
        EquipShield = 4,
        EquipHelmet = 5,
        GameSpeedBuff = 6,
        GoldBuff = 7,
        AutoFairyAttackBuff = 8,
        AutoFairyHealBuff = 9,
        AttackFairy = 10,
        HealFairy = 11,
        EmergencyEscapeTicket = 12,
        BossTicket = 13,
        EquipmentMaterialGamble = 14,
        RuneGamble = 15,
        GoldGamble = 16,
        WeaponLVUP = 17,
        ArmorLVUP = 18,
        ShieldLVUP = 19,
        HelmetLVUP = 20,
        CharATTLVUP = 21,
        CharBIKELVUP = 22,
        CharDEFLVUP = 23,
        CharCTLVUP = 24,
        Max = 25,
    }
}
