/*
 * Two reward kinds, GOLD 0 and MAGICSTONE 1, with MAX 2 as their count.
 */
namespace DefineEnum {
    public enum AchievementRewardType : int {
        GOLD = 0,
        MAGICSTONE = 1,
        MAX = 2,
    }
}
