/*
 * Keeps the hero, monster and reward side of the game's shared data. It turns upgrade levels and
 * rune values into hero stats, adds currencies, items, buffs and tickets, and counts achievement
 * and special-mission progress. Hero stats come from the vHeroStat table through HeroStatAt, and
 * GameHeroDataInit writes them into every hero in HeroManager before passing rune values to the
 * fairy helpers. Monster damage goes through DamageMonster, which on a kill updates the kill
 * count, achievement and mission progress and drops the monster from MonsterManager and
 * MonsterAttackList. Monster objects come from a pool built on first use, where an inactive object
 * is a free slot.
 */
using UnityEngine;
using DefineStruct;
using DefineEnum;

// 데이터 매니저: 보상, 히어로 능력치, 전투.
public partial class DataManager : MonoBehaviour
{
    /// <summary>
    /// The table has one row per level starting at level 1, so the level is clamped to 1..Count and
    /// shifted to a zero-based index. With 50 rows, level 0 reads row 0 and level 80 reads row 49.
    /// </summary>
    HeroStat HeroStatAt(int level)
    {
        return vHeroStat[System.Math.Max(1, System.Math.Min(level, vHeroStat.Count)) - 1];
    }

    // 히어로 레벨에 맞는 능력치.
    public float GetHeroStatToLevel(HeroStatType eType)
    {
        // Several stats share one upgrade level: Att, AttSpeed and AttCoolTime read the attack
        // level, Def and Dex the defence level, and CtPower and CtPercent the critical level.
        switch (eType)
        {
            case HeroStatType.Att: return HeroStatAt(m_nHeroAttLevel).nAtt;
            case HeroStatType.SwordAtt: return HeroStatAt(m_nHeroSwordLevel).nSwordEnergyAtt;
            case HeroStatType.AttSpeed: return HeroStatAt(m_nHeroAttLevel).fAttSpeed;
            case HeroStatType.AttCoolTime: return HeroStatAt(m_nHeroAttLevel).fCoolTime;
            case HeroStatType.Hp: return HeroStatAt(m_nHeroHpLevel).nHp;
            case HeroStatType.Def: return HeroStatAt(m_nHeroDefLevel).nDef;
            case HeroStatType.CtPower: return HeroStatAt(m_nHeroCriticalLevel).nCtPower;
            case HeroStatType.CtPercent: return HeroStatAt(m_nHeroCriticalLevel).nCtPercent;
            case HeroStatType.Dex: return HeroStatAt(m_nHeroDefLevel).nDex;
            case HeroStatType.Heal: return HeroStatAt(m_nHeroRecoveryLevel).nHeal;
        }
        // Any other stat type yields 0.
        return 0;
    }

    // 레벨과 룬으로 히어로 능력치를 다시 계산한다. HpResetFlag면 체력을 가득 채운다.
    public void GameHeroDataInit(bool HpResetFlag)
    {
        // Every hero gets the same level-based values; nothing here differs per hero.
        for (int i = 0; i < HeroManager.Count; i++)
        {
            CharacterStat stat = HeroManager[i].Stat;
            stat.Att = (long)GetHeroStatToLevel(HeroStatType.Att);
            stat.SwordAtt = (long)GetHeroStatToLevel(HeroStatType.SwordAtt);
            // The speed rune is a percentage bonus: a base of 1.2 with a rune value of 25 gives
            // 1.2 * 1.25 = 1.5.
            stat.AttSpeed = GetHeroStatToLevel(HeroStatType.AttSpeed) * (1.0f + GetRuneAbillityValue(RuneType.Speed) * 0.01f);
            stat.MaxHP = (long)GetHeroStatToLevel(HeroStatType.Hp);
            stat.Def = (long)GetHeroStatToLevel(HeroStatType.Def);
            stat.CtPower = GetHeroStatToLevel(HeroStatType.CtPower);
            // Critical and escape rune values are added flat, not as a percentage.
            stat.CtPercent = GetHeroStatToLevel(HeroStatType.CtPercent) + GetRuneAbillityValue(RuneType.Critical);
            stat.Dex = GetHeroStatToLevel(HeroStatType.Dex) + GetRuneAbillityValue(RuneType.Escape);
            stat.Heal = (long)GetHeroStatToLevel(HeroStatType.Heal);
            // Without the reset flag HP is kept, but it is cut down to the new MaxHP so it never
            // exceeds it.
            if (HpResetFlag || stat.HP > stat.MaxHP)
            {
                stat.HP = stat.MaxHP;
            }
        }

        // Attack and heal rune values go to the fairy helpers once, after all heroes are updated.
        FairyAttacker(FairyAbilityType.AddAttack10Percent, GetRuneAbillityValue(RuneType.Attack));
        FairyHealer(FairyAbilityType.AddHeal10Percent, GetRuneAbillityValue(RuneType.Heal));
    }

    public StageInfo GetWorldMapStageInfo(int nStage)
    {
        return m_vStageInfoList[nStage];
    }

    // 월드맵 정보가 바뀌었다: SaveFlag면 저장.
    public void WorldMapStageRefresh(bool SaveFlag)
    {
        if (SaveFlag)
        {
            SaveDataFile();
        }
    }

    public void StoreAndAchievAddGold(int nValue)
    {
        // The spendable balance and the running total rise together.
        m_nGold += nValue;
        m_nAccGold += nValue;
    }

    // BuyFlag: 구매한 마법석.
    public void AddMagicStone(int nValue, bool BuyFlag)
    {
        m_nMagicStone += nValue;
        m_nAccMagicStone += nValue;
        if (BuyFlag)
        {
            m_nBuyAccMagicStone += nValue;
            // Only bought stones count toward the purchase total and the achievement, while all
            // stones raise the balance and the overall total.
            UpAddAchievementCount(AchievementConditionType.BuyMagicStone);
        }
    }

    // 장비 재료: 0 무기, 1 갑옷, 2 방패, 3 투구.
    public void AddDropItem(int nIndex, int nCount)
    {
        m_vHeroItemData[nIndex].nItemCount += nCount;
        // The item counter rises by nCount, but the GetItem achievement rises by one per call,
        // whatever the count.
        m_nGetItemCount += nCount;
        UpAddAchievementCount(AchievementConditionType.GetItem);
        AddSpecialMissionValue(SpecialMissionType.EquipMaterial, nCount);
    }

    // 버프 시간(초)을 더한다. AdFlag: 광고로 받은 버프.
    public void UseBuffItem(StoreBuffType eType, int nTime, bool AdFlag)
    {
        // Time adds onto what is left, so a second buff of the same type extends the first.
        m_vStoreBuffData[(int)eType].fTime += nTime;
        m_vStoreBuffData[(int)eType].bUseFlag = true;
        if (AdFlag)
        {
            m_nWatchAdCount++;
        }
    }

    public void AddTicket(int nCount, bool SaveFlag)
    {
        BossTicket += nCount;
        if (SaveFlag)
        {
            SaveDataFile();
        }
    }

    // 지금 스페셜 미션이 그 종류면 진행값을 더한다.
    public void AddSpecialMissionValue(SpecialMissionType eType, int nValue)
    {
        SpecialMissionInfo info;
        // Progress counts only when the current mission exists in the list and has the same type;
        // otherwise the value is dropped.
        if (m_vSpecialMissionList.TryGetValue(nNowMissionIndex, out info) && info.eMissionType == eType)
        {
            nNowMissionCompleteValue += nValue;
            if (SpecialMissionCallback != null)
            {
                SpecialMissionCallback(nNowMissionIndex);
            }
        }
    }

    public void UpAddAchievementCount(AchievementConditionType eType)
    {
        m_vAchievementData[eType].nRewardConditionCount++;
    }

    public bool GetBuySkillType(SkillType eType)
    {
        return m_vHeroSkillData[(int)eType].bSkillUnlockStateFlag;
    }

    // 스킬 레벨의 능력치(스킬 업그레이드 테이블).
    public float GetSkillAbility(SkillType eType)
    {
        // Searches the upgrade table in order for the row matching both the skill and its current
        // level; no match gives 0.
        int nLevel = m_vHeroSkillData[(int)eType].nSkillLevel;
        for (int i = 0; i < vHeroSkillUpgradeInfo.Count; i++)
        {
            if (vHeroSkillUpgradeInfo[i].nSkillIndex == (int)eType && vHeroSkillUpgradeInfo[i].nSkillLevel == nLevel)
            {
                return vHeroSkillUpgradeInfo[i].nSkillAbility;
            }
        }
        return 0.0f;
    }

    // 히어로 검기 공격.
    public void AttackMonster(MonsterObject monster)
    {
        // Uses the first hero's sword attack; other heroes in HeroManager take no part.
        DamageMonster(monster, HeroManager[0].Stat.SwordAtt);
    }

    void DamageMonster(MonsterObject monster, long nDamage)
    {
        // Damage is subtracted as given, with no defence applied here. A killed monster is clamped
        // to 0 HP, marked DYING and dropped from both lists. Its object stays active until its own
        // Update finishes the dying phase.
        monster.Stat.HP -= nDamage;
        if (monster.Stat.HP <= 0)
        {
            monster.Stat.HP = 0;
            monster.Stat.CharacterState = CharacterState.DYING;
            m_nMonsterKillCount++;
            UpAddAchievementCount(AchievementConditionType.MonsterKill);
            AddSpecialMissionValue(SpecialMissionType.MonsterHunt, 1);
            MonsterManager.Remove(monster);
            MonsterAttackList.Remove(monster);
        }
    }

    bool isLiveMonsterInScreen(MonsterObject monster)
    {
        return monster.Stat.HP > 0 && Util.instance.isObjectInScreen(monster.MonsterRect);
    }

    // 화면 안에 살아있는 몬스터가 있는지.
    public bool isPossibleMonsterAttackInScreen()
    {
        return MonsterManager.Exists(isLiveMonsterInScreen);
    }

    public bool isPossibleAllMonsterAttackInScreenFromShieldAttack()
    {
        return isPossibleMonsterAttackInScreen();
    }

    // 화면 안의 살아있는 몬스터 모두에게 히어로 공격력만큼.
    public void AttackAllMonsterInScreenFromShieldAttack()
    {
        // Iterates a copy because DamageMonster removes killed monsters from MonsterManager.
        foreach (MonsterObject monster in MonsterManager.ToArray())
        {
            if (isLiveMonsterInScreen(monster))
            {
                // Shield attack deals the hero's normal attack, not the sword attack.
                DamageMonster(monster, HeroManager[0].Stat.Att);
            }
        }
    }

    // 풀에서 쉬고 있는 몬스터 하나.
    public GameObject GetMonsterObject()
    {
        // The pool is built on the first request.
        if (MonsterPoolArray == null)
        {
            CreateMonsterPool();
        }

        for (int i = 0; i < MonsterPoolArray.Length; i++)
        {
            // The search starts just after the last slot handed out and wraps round once: with 4
            // slots and index 1 it checks 2, 3, 0, 1. When every object is active it returns null.
            MonsterPoolIndex = (MonsterPoolIndex + 1) % MonsterPoolArray.Length;
            if (!MonsterPoolArray[MonsterPoolIndex].MonsterObject.activeSelf)
            {
                return MonsterPoolArray[MonsterPoolIndex].MonsterObject;
            }
        }
        return null;
    }

    // 몬스터 프리팹과 같은 모양: 태그 Monster, 충돌체, 체력 게이지.
    void CreateMonsterPool()
    {
        MonsterPoolArray = new MonsterPoolObject[CH.MonsterPoolMaxCount];
        for (int i = 0; i < MonsterPoolArray.Length; i++)
        {
            var obMonster = new GameObject("Monster" + i);
            // Objects start inactive, which is what marks a slot as free in GetMonsterObject.
            obMonster.SetActive(false);
            obMonster.tag = "Monster";
            obMonster.AddComponent<BoxCollider2D>();
            MonsterObject monster = obMonster.AddComponent<MonsterObject>();
            monster.Monstertransform = obMonster.transform;
            monster.MonsterRect = obMonster.transform;
            monster.Gauge = new GameObject("Gauge");
            monster.Gauge.transform.parent = obMonster.transform;
            // MonsterPoolObject is a struct, so the field is set on the array element in place.
            MonsterPoolArray[i].MonsterObject = obMonster;
        }
    }
}
