/*
 * Collects an email and a message, sending them through DataManager.sendVOC when the OK button is
 * clicked and then closing. Initialization sets the Scale2 appear animation, localized OK and
 * cancel texts, and fonts on all five labels; the remaining lifecycle hooks are empty.
 */
using UnityEngine;
using HDTextLanguage;

public class VocPopup : HDPopup.PopupBase {

    public UILabel EmailLabel;
    public UILabel MessageLabel;
    public UILabel CouponTitleLabel;
    public UILabel CancelLabel;
    public UILabel OkLabel;

    protected override void InitializePopup() {
        m_MeObject = gameObject;

        // 애니메이션 설정
        SetAppearAnimationType(DefineEnum.PopupAnimationType.Scale2);

        OkLabel.text = HDTextLanguage.TextManager.instance.GetText("Popup_Coupon_CompleteButtontText");
        HDTextLanguage.TextManager.instance.SetFont(OkLabel);

        CancelLabel.text = HDTextLanguage.TextManager.instance.GetText("Popup_Coupon_Cancel");
        HDTextLanguage.TextManager.instance.SetFont(CancelLabel);

        HDTextLanguage.TextManager.instance.SetFont(CouponTitleLabel);
        HDTextLanguage.TextManager.instance.SetFont(EmailLabel);
        HDTextLanguage.TextManager.instance.SetFont(MessageLabel);
    }

    protected override void StartPopup() {
    }

    protected override void EnablePopup() {
    }

    protected override void DisablePopup() {
    }

    protected override void UpdatePopup() {
    }

    protected override void LateUpdatePopup() {
    }

    public void CouponOkClick()
    {
        HDSound.SoundManager.instance.SoundPlay(HDSound.eSound.ButtonClick);

        // An exact, case-sensitive match with "Message" returns early without sending or closing,
        // leaving the popup open; the email text gets no such check.
        if (MessageLabel.text.Equals("Message")) {
            return;
        }
        DataManager.instance.sendVOC(EmailLabel.text, MessageLabel.text);
        ClosePopup();
    }
}
