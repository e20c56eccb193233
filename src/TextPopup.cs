/*
 * Sets up a plain text popup on initialization: it appears with the Scale2 animation, the OK label
 * gets its localized text, and all three labels get the current font. The text and cancel labels'
 * contents are not set here, and the other lifecycle hooks do nothing.
 */
using UnityEngine;
using HDTextLanguage;

public class TextPopup : HDPopup.PopupBase
{
    public UILabel TextLabel;
    public UILabel OKLabel;
    public UILabel CancelLabel;

    protected override void InitializePopup()
    {
        m_MeObject = gameObject;

        // 애니메이션 설정
        SetAppearAnimationType(DefineEnum.PopupAnimationType.Scale2);

        OKLabel.text = TextManager.instance.GetText("Common_Okay");
        TextManager.instance.SetFont(OKLabel);

        TextManager.instance.SetFont(TextLabel);

        TextManager.instance.SetFont(CancelLabel);
    }

    protected override void StartPopup()
    {
    }

    protected override void EnablePopup()
    {
    }

    protected override void DisablePopup()
    {
    }

    protected override void UpdatePopup()
    {
    }

    protected override void LateUpdatePopup()
    {
    }



    public void PopupStyleSetting(DefineEnum.PopupStyle Style) { 
    
    
    }
}
