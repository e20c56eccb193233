/*
 * Monster kinds from Normal 0 to SwordClear 23, with MAX 24 counting them; SmallDevils sits at -1,
 * outside that range, so a loop or array indexed 0 to MAX skips it, while SmallDevil 20 is a
 * separate member.
 */
namespace DefineEnum {
    public enum MonsterType : int {
        SmallDevils = -1,
        Normal = 0,
        LongAttackArc = 1,
        LongAttackStraight = 2,
        GroundUp = 3,
        SkyDown = 4,
        DieWithFriendHeal = 5,
        Poison = 6,
        Stun = 7,
        SwordMissileAbsorb = 8,
        LongAttackYRandom = 9,
        ShowNHide = 10,
        Revival = 11,
        Invinchible = 12,
        Runner = 13,
        SuperAttack = 14,
        Escape = 15,
        AngryMonster = 16,
        EarthQuake = 17,
        SuicideBombing = 18,
        Healer = 19,
        SmallDevil = 20,
        EarthQuakeUpgrade = 21,
        LongAttackSwordLock = 22,
        SwordClear = 23,
        MAX = 24,
    }
}
