/*
 * Scene script that hands itself to DataManager on Awake and holds button handlers that change
 * data directly: reset, add gold, reset the wave and toggle the auto flags.
 */
using UnityEngine;

// 게임 화면: 데이터 매니저가 쓰는 오브젝트와 치트 버튼.
public class GameMain : MonoBehaviour
{
    public Transform SpecialAbilityPos;
    public GameObject EmergencyEffect;
    public UILabel EmergencyMoneyCountLabel;
    public GameObject HealerFairy;
    public GameObject AttackerFairy;

    void Awake()
    {
        DataManager.instance.GM = this;
    }

    // 게임 초기화: 저장을 지우고 다시 시작한다.
    public void GameInitButton()
    {
        DataManager.instance.ResetReboot();
    }

    public void GameMoney1000Button()
    {
        // Goes through StoreAndAchievAddGold, so the accumulated gold total rises as well.
        DataManager.instance.StoreAndAchievAddGold(1000);
    }

    public void GameWaveResetButton()
    {
        DataManager.instance.m_nNowWave = 1;
        // Saves at once so the wave reset persists.
        DataManager.instance.SaveDataFile();
    }

    public void AutoSkillCheck()
    {
        DataManager.instance.AutoSkillCheckFlag = !DataManager.instance.AutoSkillCheckFlag;
    }

    public void AutoAchievementCheck()
    {
        DataManager.instance.AutoAchievementFlag = !DataManager.instance.AutoAchievementFlag;
    }

    public void AutoStatUpgradeCheck()
    {
        DataManager.instance.AutoCharacterStatUpgradeFlag = !DataManager.instance.AutoCharacterStatUpgradeFlag;
    }
}
