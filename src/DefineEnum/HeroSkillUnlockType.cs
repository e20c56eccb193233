/*
 * Skill unlock kinds numbered 0 to 6; Max 7 is their count.
 */
namespace DefineEnum {
    public enum HeroSkillUnlockType : int {
        Att = 0,
        SwordAtt = 1,
        Hp = 2,
        Def = 3,
        Critical = 4,
        Recovery = 5,
        Passive = 6,
        Max = 7,
    }
}
