/*
 * Counter kinds GOLD, MAGICSTONE and BOSSTICKET at 0 to 2; MAX 3 is their count.
 */
namespace DefineEnum {
    public enum GameCountUIType : int {
        GOLD = 0,
        MAGICSTONE = 1,
        BOSSTICKET = 2,
        MAX = 3,
    }
}
