/*
 * A popup that uses the Scale2 appear animation and has one action, SendMailClick, which just
 * closes it.
 */
using UnityEngine;

public class EmailSendPopup : HDPopup.PopupBase
{
    public UILabel TextLabel;

    protected override void InitializePopup()
    {
        m_MeObject = this.gameObject;
        SetAppearAnimationType(DefineEnum.PopupAnimationType.Scale2);
    }
    protected override void StartPopup() { }
    protected override void EnablePopup() { }
    protected override void DisablePopup() { }
    protected override void UpdatePopup() { }

    protected override void LateUpdatePopup() { }

    /// <summary>
    /// This handler sends nothing itself; it only closes the popup.
    /// </summary>
    public void SendMailClick()
    {
        ClosePopup();
    }
}
