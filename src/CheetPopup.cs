/*
 * A debug popup whose public methods are meant to be wired to buttons: most pass straight to
 * methods on DataManager.instance.GM, while GaugeOnOff and EquipmentMaterial change DataManager
 * state directly. Its lifecycle overrides only record the popup's GameObject and pick the Scale2
 * appear animation.
 */
using UnityEngine;

public class CheetPopup : HDPopup.PopupBase
{
    public UILabel EquipmentMaterialLabel;
    protected override void InitializePopup()
    {
        // The base class's m_MeObject is pointed at this popup's own GameObject.
        m_MeObject = this.gameObject;
        SetAppearAnimationType(DefineEnum.PopupAnimationType.Scale2);
    }

    protected override void StartPopup() { }
    protected override void EnablePopup() { } 
    protected override void DisablePopup() { }
    protected override void UpdatePopup() {}
    protected override void LateUpdatePopup() { }

    public void GameReset()
    {
        DataManager.instance.GM.GameInitButton();
        // The popup closes itself right after the reset call returns.
        ClosePopup();
    }

    public void GoldPlus()
    {
        DataManager.instance.GM.GameMoney1000Button();
    }

    public void MagicStonePlus()
    {
        DataManager.instance.GM.GameWaveResetButton();
    }

    public void AutoSkill()
    {
        DataManager.instance.GM.AutoSkillCheck();
    }

    public void AutoAI()
    {
        DataManager.instance.GM.AutoAchievementCheck();
    }

    public void AutoStatUpgrade()
    {
        DataManager.instance.GM.AutoStatUpgradeCheck();
    }

    public void GaugeOnOff()
    {
        // The flag is flipped first so every monster gets the new value; for example, true becomes
        // false and each monster is passed false.
        DataManager.instance.GaugeOnOffFlag = !DataManager.instance.GaugeOnOffFlag;
        for (int i = 0; i < DataManager.instance.MonsterManager.Count; i++)
        {
            DataManager.instance.MonsterManager[i].GaugeOnOff (DataManager.instance.GaugeOnOffFlag);
        }
    }

    public void EquipmentMaterial()
    {
        // The label's number is added once for each equipment type index from 0 to MAX minus 1, so
        // "5" adds 5 to each type. int.Parse throws a FormatException if the label text is not an
        // integer.
        for(int i=0; i < (int)DefineEnum.EquipmentType.MAX; i ++)
            DataManager.instance.AddDropItem(i, int.Parse(EquipmentMaterialLabel.text));
    }

}
