/*
 * Character states numbered 0 to 13, NONE 0 being the default; MAX 14 equals the number of states
 * before it.
 */
namespace DefineEnum {
    public enum CharacterState : int {
        NONE = 0,
        ATTACK = 1,
        ATTACKING = 2,
        SWORDATTACK = 3,
        MOVE = 4,
        STOP = 5,
        POSSIBLE = 6,
        IMPOSSIBLE = 7,
        DYING = 8,
        StopAndAttack = 9,
        DIE = 10,
        SHOWCEREMONY = 11,
        STUN = 12,
        POISON = 13,
        MAX = 14,
    }
}
