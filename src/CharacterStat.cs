// 캐릭터(히어로, 몬스터)의 전투 능력치.
public class CharacterStat
{
    /// <summary>
    /// Current hit points. DataManager treats zero or less as dead: GetNearMonsterObject skips such
    /// monsters, and GetHeroRunSpeed stops the hero.
    /// </summary>
    public long HP;
    public long MaxHP;
    public long Att;
    public long SwordAtt;
    public long Def;
    public long Heal;
    public float AttSpeed;
    public float CtPower;
    public float CtPercent;
    public float Dex;
    public DefineEnum.CharacterState CharacterState;
}
