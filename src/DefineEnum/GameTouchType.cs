/*
 * Touch kinds Normal 0, Push 1 and Limit 2; Max 3 is their count.
 */
namespace DefineEnum {
    public enum GameTouchType : int {
        Normal = 0,
        Push = 1,
        Limit = 2,
        Max = 3,
    }
}
