/*
 * Registers each hero on Awake and recomputes every hero's stats with full HP.
 */
using UnityEngine;

// 히어로: 데이터 매니저의 HeroManager에 들어간다.
public class HeroObject : MonoBehaviour
{
    public CharacterStat Stat = new CharacterStat();

    void Awake()
    {
        DataManager.instance.HeroManager.Add(this);
        DataManager.instance.GameHeroDataInit(true);
    }
}
