/*
 * Touch states None 0, Heal 1 and Attack 2; Max 3 counts all three.
 */
namespace DefineEnum {
    public enum GameTouchState : int {
        None = 0,
        Heal = 1,
        Attack = 2,
        Max = 3,
    }
}
