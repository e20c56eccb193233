/*
 * Missile kinds Arc 0, Straight 1 and StraightYRandom 2; Max 3 counts them.
 */
namespace DefineEnum {
    public enum MonsterMissileType : int {
        Arc = 0,
        Straight = 1,
        StraightYRandom = 2,
        Max = 3,
    }
}
