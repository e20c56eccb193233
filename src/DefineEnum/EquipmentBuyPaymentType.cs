/*
 * Payment kinds with None 0 as the default; MAX 3 counts all three members.
 */
namespace DefineEnum {
    public enum EquipmentBuyPaymentType : int {
        None = 0,
        Gold = 1,
        MagicStone = 2,
        MAX = 3,
    }
}
