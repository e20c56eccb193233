/*
 * Binds one cell to each rune type in StartPopup, and DataUpdate writes each type's count,
 * prefixed with "x", into its label; DataUpdate is public and EnablePopup also runs it.
 */
using UnityEngine;

// 룬 화면: 룬 종류마다 셀 하나, 아래에는 룬 조각 수.
public class RunePopup : HDPopup.PopupBase
{
    public RuneCellObject[] RuneCells = new RuneCellObject[(int)DefineEnum.RuneType.Max];
    public UILabel[] RuneCountLabels = new UILabel[(int)DefineEnum.RuneType.Max];

    protected override void InitializePopup()
    {
        m_MeObject = gameObject;
        SetAppearAnimationType(DefineEnum.PopupAnimationType.Scale2);
    }

    // 셀들이 깨어난 뒤.
    protected override void StartPopup()
    {
        for (int i = 0; i < RuneCells.Length; i++)
        {
            RuneCells[i].DataSetting((DefineEnum.RuneType)i, i, this);
        }
    }

    protected override void EnablePopup()
    {
        DataUpdate();
    }

    protected override void DisablePopup() { }
    protected override void UpdatePopup() { }
    protected override void LateUpdatePopup() { }

    public void DataUpdate()
    {
        for (int i = 0; i < RuneCountLabels.Length; i++)
        {
            // Label i shows rune type i, so both arrays follow the RuneType order; a count of 3
            // gives the text "x3".
            RuneCountLabels[i].text = "x" + DataManager.instance.m_vRuneInfoList[(DefineEnum.RuneType)i].nRuneValue;
        }
    }
}
