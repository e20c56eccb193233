/*
 * Boss reward kinds Gold, Material and Rune; Max 3 is their count.
 */
namespace DefineEnum {
    public enum BossRewardType : int {
        Gold = 0,
        Material = 1,
        Rune = 2,
        Max = 3,
    }
}
