/// <summary>
/// NONE is 0, equipment materials take 1 to 4, buff entries 5 to 11, FAIRY_ATTACK_1 to _5 take 12
/// to 16 and FAIRY_HEAL_1 to _5 take 17 to 21, so suffix n maps to 11 + n or 16 + n, e.g.
/// FAIRY_HEAL_3 is 19.
/// </summary>
public enum LogEventDetail : int {
    NONE = 0,
    EQUIPMENT_MATERIAL_WEAPON = 1,
    EQUIPMENT_MATERIAL_SHIELD = 2,
    EQUIPMENT_MATERIAL_HELM = 3,
    EQUIPMENT_MATERIAL_ARMOR = 4,
    BUFF_PURCHASE_GEM = 5,
    BUFF_PURCHASE_ADS = 6,
    BUFF_AUTOSKILL = 7,
    BUFF_AUTOHEAL = 8,
    BUFF_AUTOATTACK = 9,
    BUFF_GOLD2X = 10,
    BUFF_SPEED2X = 11,
    FAIRY_ATTACK_1 = 12,
    FAIRY_ATTACK_2 = 13,
    FAIRY_ATTACK_3 = 14,
    FAIRY_ATTACK_4 = 15,
    FAIRY_ATTACK_5 = 16,
    FAIRY_HEAL_1 = 17,
    FAIRY_HEAL_2 = 18,
    FAIRY_HEAL_3 = 19,
    FAIRY_HEAL_4 = 20,
    FAIRY_HEAL_5 = 21,
}
