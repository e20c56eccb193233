/*
 * Two background kinds at 0 and 1; Max equals their count, 2.
 */
namespace DefineEnum {
    public enum BackgroundType : int {
        Background3A = 0,
        Background3B = 1,
        Max = 2,
    }
}
