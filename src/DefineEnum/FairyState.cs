/*
 * Fairy states Open 0, Use 1 and Purchase 2; Max 3 is their count.
 */
namespace DefineEnum {
    public enum FairyState : int {
        Open = 0,
        Use = 1,
        Purchase = 2,
        Max = 3,
    }
}
