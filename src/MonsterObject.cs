/*
 * A pooled monster: SetUpStat readies it from table stats and Emergency pauses it. Update drives
 * the pause countdown and the short dying phase that follows once DamageMonster marks it DYING,
 * then deactivates it so the pool can reuse it.
 */
using UnityEngine;

public class MonsterObject : MonoBehaviour
{
    public Transform Monstertransform;
    public Transform MonsterRect;
    public GameObject Gauge;
    public CharacterStat Stat = new CharacterStat();
    public DefineStruct.MonsterStat m_MonsterStat;

    private float m_fEmergencyTime;
    private float m_fDyingTime;

    public void SetUpStat(DefineStruct.MonsterStat stat)
    {
        m_MonsterStat = stat;
        Stat.HP = stat.nHp;
        Stat.MaxHP = stat.nHp;
        Stat.Att = stat.nAtt;
        Stat.Def = stat.nDef;
        Stat.CharacterState = DefineEnum.CharacterState.MOVE;
        // Reset so a reused object counts its dying phase from zero.
        m_fDyingTime = 0.0f;
        GaugeOnOff(DataManager.instance.GaugeOnOffFlag);
    }

    // 비상 탈출: 그 시간 동안 멈춰서 히어로를 놓아준다.
    public void Emergency(float time)
    {
        // A dead monster ignores the call, so a DYING state is never replaced by STOP.
        if (Stat.HP <= 0)
            return;

        m_fEmergencyTime = time;
        Stat.CharacterState = DefineEnum.CharacterState.STOP;
    }

    public void GaugeOnOff(bool flag)
    {
        Gauge.SetActive(flag);
    }

    void Update()
    {
        if (Stat.CharacterState == DefineEnum.CharacterState.STOP)
        {
            m_fEmergencyTime -= Time.deltaTime;
            if (m_fEmergencyTime <= 0.0f)
                Stat.CharacterState = DefineEnum.CharacterState.MOVE;
        }
        else if (Stat.CharacterState == DefineEnum.CharacterState.DYING)
        {
            // 죽는 동작이 끝나면 풀로 돌아간다.
            m_fDyingTime += Time.deltaTime;
            // After half a second it becomes DIE and inactive, freeing its pool slot.
            if (m_fDyingTime >= 0.5f)
            {
                Stat.CharacterState = DefineEnum.CharacterState.DIE;
                gameObject.SetActive(false);
            }
        }
    }
}
