/*
 * Achievement kinds Continue 0 and Disposable 1; Max equals their count, 2.
 */
namespace DefineEnum {
    public enum AchievementType : int {
        Continue = 0,
        Disposable = 1,
        Max = 2,
    }
}
