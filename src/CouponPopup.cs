/*
 * A coupon-entry popup that fills its labels with localized text and fonts when it initializes. On
 * OK it sends the entered code, upper-cased, in a Web_Coupon request and turns on the loading
 * indicator.
 */
using UnityEngine;

public class CouponPopup : HDPopup.PopupBase
{
    public UILabel CouponLabel;
    public UILabel CouponTitleLabel;
    public UILabel CancelLabel;
    public UILabel OkLabel;
    protected override void InitializePopup()
    {
        m_MeObject = this.gameObject;
        SetAppearAnimationType(DefineEnum.PopupAnimationType.Scale2);

        // Each label gets its text by key from TextManager and then has TextManager's font applied
        // to it.
        OkLabel.text = HDTextLanguage.TextManager.instance.GetText("Popup_Coupon_CompleteButtontText");
        HDTextLanguage.TextManager.instance.SetFont(OkLabel);
        CancelLabel.text = HDTextLanguage.TextManager.instance.GetText("Popup_Coupon_Cancel");
        HDTextLanguage.TextManager.instance.SetFont(CancelLabel);
        CouponLabel.text = HDTextLanguage.TextManager.instance.GetText("Popup_Coupon_NumberText");
        HDTextLanguage.TextManager.instance.SetFont(CouponLabel);
        CouponTitleLabel.text = HDTextLanguage.TextManager.instance.GetText("Common_Coupon");
        HDTextLanguage.TextManager.instance.SetFont(CouponTitleLabel);
    }

    protected override void StartPopup() { }
    protected override void EnablePopup() { }
    protected override void DisablePopup() { }
    protected override void UpdatePopup() { }
    protected override void LateUpdatePopup() { }
    
    public void CouponOkClick()
    {
        // The code is upper-cased before sending, so "abc12" and "ABC12" produce the same request.
        var sCouponText = CouponLabel.text.ToUpper();
        var web = new Web_Coupon(null);
        web.couponText = sCouponText;
        // The popup stays open here, and this method only switches the indicator on; nothing in it
        // turns the indicator off.
        HDNetwork.NetworkManager.instance.Web_Request(web, false);
        Indicator.instance.SetIndicator(true);
        HDSound.SoundManager.instance.SoundPlay (HDSound.eSound.ButtonClick);
    }
}
