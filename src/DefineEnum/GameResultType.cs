/*
 * Result kinds from NONE 0 as the default through TELEPORT 3; MAX 4 counts them.
 */
namespace DefineEnum {
    public enum GameResultType : int {
        NONE = 0,
        WIN = 1,
        LOSE = 2,
        TELEPORT = 3,
        MAX = 4,
    }
}
