/*
 * Buff buy kinds Ad 0 and Cash 1; Max 2 is their count.
 */
namespace DefineEnum {
    public enum BuffBuyType : int {
        Ad = 0,
        Cash = 1,
        Max = 2,
    }
}
