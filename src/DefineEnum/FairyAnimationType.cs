/*
 * Four fairy animation kinds numbered 0 to 3, with no count member.
 */
namespace DefineEnum {
    public enum FairyAnimationType : int {
        Attack = 0,
        Running = 1,
        Wait = 2,
        Dead = 3,
    }
}
