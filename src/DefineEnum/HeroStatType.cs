/*
 * Hero stat kinds numbered 0 to 9 with Att first; Max 10 equals their count and fits as an array
 * length.
 */
namespace DefineEnum {
    public enum HeroStatType : int {
        Att = 0,
        SwordAtt = 1,
        AttSpeed = 2,
        AttCoolTime = 3,
        Hp = 4,
        Def = 5,
        CtPower = 6,
        CtPercent = 7,
        Dex = 8,
        Heal = 9,
        Max = 10,
    }
}
