/*
 * Movement methods TimeBase 0 and PhysicsBase 1; Max 2 counts them.
 */
namespace DefineEnum {
    public enum MoveMethod : int {
        TimeBase = 0,
        PhysicsBase = 1,
        Max = 2,
    }
}
