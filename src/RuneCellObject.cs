/*
 * Drives one rune row of a rune popup: DataSetting picks the rune's icon and title, then fills the
 * ability text, cost and level from DataManager, or swaps the upgrade button for a completed
 * marker once the rune is maxed. Update repaints the upgrade button each frame from whether a
 * level-up is currently possible, until the completed marker is shown. ButtonClick levels the rune
 * up through DataManager, redraws the same labels, and asks the owning RunePopup and the character
 * stat list to refresh. Shown ability values are a base hero stat from GetDefaultValue plus
 * DataManager's rune value, printed as percentages with two decimals.
 */
using HDTextLanguage;
using UnityEngine;

public class RuneCellObject : MonoBehaviour {
    public UISprite RuneSprite;
    public UILabel RuneTitleLabel;
    public UILabel RuneTextLabel;

    public UILabel RuneBuyLabel;//구입 금액
    public UILabel RuneLevelLabel;//레벨 표시

    public GameObject UpgradeButtonObject;
    public GameObject CompleteObject;
    public UIButton UpgradeButton;//버튼의 이미지 롤백하기 위해서
    public UISprite UpgradeButtonSprite;
    public UILabel CompleteLabel;

    //룬 타입
    DefineEnum.RuneType eType;

    DefineStruct.FairyInfo m_FairyInfo;
    private RunePopup m_Parent;

    public int m_nIndex;//몇번째에 나타내는지 (위,중간,아래) 0 1 2

    /// <summary>
    /// For example 3.5 prints as "3.50%"; both sides of the arrow text use this format.
    /// </summary>
    string formatPer = "{0:0.00}%"; //출력 포멧 변경

    void Awake() {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);

        // The title set here is a placeholder; DataSetting replaces it with the rune-specific
        // title.
        RuneTitleLabel.text = TextManager.instance.GetText("RunePopupTitleText");
        RuneTextLabel.text = TextManager.instance.GetText("RunePopupLittleText");

        TextManager.instance.SetFont(RuneTitleLabel);
        TextManager.instance.SetFont(RuneTextLabel);
        TextManager.instance.SetFont(RuneBuyLabel);

        TextManager.instance.SetFont(CompleteLabel);
        CompleteLabel.text = TextManager.instance.GetText("Common_Complete");

        
    }

    /// <summary>
    /// Must run after Awake and before the cell is used: eType is assigned here ahead of
    /// GetDefaultValue, which reads it, and Update and ButtonClick also rely on eType and m_Parent.
    /// </summary>
    public void DataSetting(DefineEnum.RuneType type, int index, RunePopup parent) {
        m_nIndex = index;
        eType = type;
        m_Parent = parent;

        //기본 출력해줘야 하는 값이 필요하다 DataSetting에서 처리하자.
        float defaultValue = GetDefaultValue();
        
        
        
        // Any type without a case keeps the sprite it had and the placeholder title from Awake.
        switch (type)
        {
        case DefineEnum.RuneType.Speed:
            RuneSprite.spriteName = "ui_runic_1";
            RuneTitleLabel.text = TextManager.instance.GetText("RunePopup_AttackSpeed");
            break;
        case DefineEnum.RuneType.Critical:
            RuneSprite.spriteName = "ui_runic_5";
            RuneTitleLabel.text = TextManager.instance.GetText("RunePopup_Critical");
            break;
        case DefineEnum.RuneType.Escape:
            RuneSprite.spriteName = "ui_runic_2";
            RuneTitleLabel.text = TextManager.instance.GetText("RunePopup_Dex");
            break;
        case DefineEnum.RuneType.Attack:
            RuneSprite.spriteName = "ui_runic_3";
            RuneTitleLabel.text = TextManager.instance.GetText("RunePopup_FairyAttack");
            break;
        case DefineEnum.RuneType.Heal:
            RuneSprite.spriteName = "ui_runic_4";
            RuneTitleLabel.text = TextManager.instance.GetText("RunePopup_FairyHeal");
            break;
        }

        if (!DataManager.instance.isCompleteRuneLevelUp(eType)) { 
            // Left of the arrow is the base value plus the rune value for argument 0, right is the
            // base plus the value for argument 1; a base of 5 with rune values 1 and 2 shows
            // "6.00% -> 7.00%".
            RuneTextLabel.text = string.Format(formatPer, defaultValue + DataManager.instance.GetRuneAbillityValue(type, 0)) + " -> " + string.Format(formatPer, defaultValue + DataManager.instance.GetRuneAbillityValue(type, 1));
            RuneBuyLabel.text = DataManager.instance.GetRuneData(eType, DataManager.instance.m_vRuneInfoList[eType].nRuneLevel).nCost + TextManager.instance.GetText("RunePopupTitleText");
            UpgradeButton.normalSprite = "backUI_5";
            UpgradeButtonSprite.spriteName = "backUI_5";
        }
        else
        {
            // Once complete only a single value is shown, and hiding the upgrade button also stops
            // Update from repainting it.
            RuneTextLabel.text = string.Format(formatPer, defaultValue + DataManager.instance.GetRuneAbillityValue(eType, 0));
            UpgradeButtonObject.SetActive(false);
            CompleteObject.SetActive(true);
        }

        // The stored level is shown plus one: a stored 0 displays as "Lv.1".
        RuneLevelLabel.text = "Lv." + (DataManager.instance.m_vRuneInfoList[eType].nRuneLevel + 1);
    }

    void Update() {
        if (!CompleteObject.activeSelf) { 
            if (DataManager.instance.isPossibleRuneLevelup(eType))
            {
                UpgradeButton.normalSprite = "backUI_5";
                UpgradeButtonSprite.spriteName = "backUI_5";
            }
            else
            {
                UpgradeButton.normalSprite = "ui_skillupgrade_1";
                UpgradeButtonSprite.spriteName = "ui_skillupgrade_1";
            }
        }
    }

    //기본 수치를 나타내야 함.
    float GetDefaultValue() {
        float returnValue = 0;

        // Attack and Heal have no case and, like Speed, return 0, so their text shows only the
        // rune value.
        switch (eType) {
            case DefineEnum.RuneType.Speed:
                returnValue = 0;
                break;
            case DefineEnum.RuneType.Critical:
                returnValue = DataManager.instance.GetHeroStatToLevel(DefineEnum.HeroStatType.CtPercent);
                break;
            case DefineEnum.RuneType.Escape:
                returnValue = DataManager.instance.GetHeroStatToLevel(DefineEnum.HeroStatType.Dex);
                break;
        }

        return returnValue;
    }

    public void ButtonClick()
    {
        // The click sound plays even when no level-up is possible, in which case nothing else
        // happens.
        HDSound.SoundManager.instance.SoundPlay(HDSound.eSound.ButtonClick);
        
        //버튼 클릭시 업글가능한지 판단 후 업글.
        if (DataManager.instance.isPossibleRuneLevelup(eType) == true)
        {
            // The level-up must happen first so that the completion check and every label below
            // read the new level.
            DataManager.instance.RuneLevelup(eType);

            if (!DataManager.instance.isCompleteRuneLevelUp(eType))//UPGRADE OK
            {
                // Same arrow text as in DataSetting, recomputed against the new level.
                RuneTextLabel.text = string.Format(formatPer, GetDefaultValue() + DataManager.instance.GetRuneAbillityValue(eType, 0)) + " -> " + string.Format(formatPer, GetDefaultValue() + DataManager.instance.GetRuneAbillityValue(eType, 1));
                RuneBuyLabel.text = DataManager.instance.GetRuneData(eType, DataManager.instance.m_vRuneInfoList[eType].nRuneLevel).nCost + TextManager.instance.GetText("RunePopupTitleText");
            }
            else
            {
                RuneTextLabel.text = string.Format(formatPer, GetDefaultValue() + DataManager.instance.GetRuneAbillityValue(eType, 0));
                UpgradeButtonObject.SetActive(false);
                CompleteObject.SetActive(true);
            }

            //업글한 정보가 하단과 캐릭터 스탯에 업데이트 되자.
            m_Parent.DataUpdate();
            // Runs after the parent popup's DataUpdate so the character stat tab is told to
            // upgrade its cells as well; a click that could not level up never reaches this.
            ListManager.GetInstance().UpgradeAllCell(DefineEnum.ListViewType.CharacterStatTab);//캐릭터에 업글 시키는 명령

            //수치 변경
            RuneLevelLabel.text = "Lv." + (DataManager.instance.m_vRuneInfoList[eType].nRuneLevel + 1);

            EffectManager.instance.UIEffect(DefineEnum.EffectType.CharacterUpgradeEffect, RuneSprite.transform, Vector3.zero);
            HDSound.SoundManager.instance.SoundPlay(HDSound.eSound.Sound_EquipLevelUp);
        }
    }

    public void CellUpdate()
    {
        
    }
}
