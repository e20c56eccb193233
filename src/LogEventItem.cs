/// <summary>
/// Log items numbered 0 to 15 with NONE placed last at 16, so the zero default is
/// PURCHASE_EQUIMENT_MATERIAL, not NONE.
/// </summary>
public enum LogEventItem : int {
    PURCHASE_EQUIMENT_MATERIAL = 0,
    PURCHASE_BUFF = 1,
    REVIVE = 2,
    MAGIC_CHEST_OPEN = 3,
    PURCHASE_GOLD = 4,
    PURCHASE_EQUIPMENT = 5,
    PURCHASE_FAIRY = 6,
    PURCHASE_POTION = 7,
    DEAD_WAVE = 8,
    BUFF_AUTOSKILL = 9,
    BUFF_AUTOHEAL = 10,
    BUFF_AUTOATTACK = 11,
    BUFF_GOLD2X = 12,
    BUFF_SPEED2X = 13,
    COUPON_SUCCEED = 14,
    COUPON_FAILED = 15,
    NONE = 16,
}
