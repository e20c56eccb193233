/*
 * Sends a coupon code with the user's id and applies the server's answer. OnResponse reads the
 * "result" field; on "ok" it grants the product through DataManager and saves. Then it hides the
 * indicator, shows a text popup and passes success to the callback. GetPath and GetBody give the
 * request's path and JSON body, so couponText must be set before GetBody.
 */
using System;
using LitJson;

// 쿠폰 사용 요청: 서버가 알려준 상품을 준다.
public class Web_Coupon
{
    public string couponText;
    private readonly Action<bool> m_Callback;

    public Web_Coupon(Action<bool> callback)
    {
        m_Callback = callback;
    }

    public string GetPath()
    {
        return "coupon";
    }

    public string GetBody()
    {
        var writer = new JsonWriter();
        writer.WriteObjectStart();
        writer.WritePropertyName("coupon");
        writer.Write(couponText);
        writer.WritePropertyName("uid");
        writer.Write(DataManager.instance.UniqueID);
        writer.WriteObjectEnd();
        return writer.ToString();
    }

    // 답: {"result":"ok","product":상품,"value":수량}, 쓴 쿠폰은 "used", 없는 쿠폰은 "invalid".
    public void OnResponse(string text)
    {
        bool success = false;
        // Starts as failure; only "ok" and "used" change the message, so "invalid" or any other
        // result shows the failure text.
        string message = "Popup_Coupon_FailedText";
        // A null text keeps success false and the generic failure message.
        if (text != null)
        {
            JsonData data = JsonMapper.ToObject(text);
            string result = (string)data["result"];
            if (result == "ok")
            {
                // product holds the CouponProductType number and value the amount; a field that is
                // not an integer throws from the cast before anything is given.
                GiveProduct((DefineEnum.CouponProductType)(int)data["product"], (int)data["value"]);
                DataManager.instance.SaveDataFile();
                success = true;
                message = "Popup_Coupon_SuccessText";
            }
            else if (result == "used")
            {
                message = "Popup_Coupon_UsedText";
            }
        }

        Indicator.instance.SetIndicator(false);
        HDPopup.PopupManager.instance.CreateTextPopup(HDTextLanguage.TextManager.instance.GetText(message), false, DefineEnum.PopupAddType.Overlap);
        if (m_Callback != null)
        {
            m_Callback(success);
        }
    }

    private void GiveProduct(DefineEnum.CouponProductType eType, int nValue)
    {
        // A type with no case here grants nothing, yet OnResponse still reports success and saves.
        switch (eType)
        {
            case DefineEnum.CouponProductType.MagicStone:
                DataManager.instance.AddMagicStone(nValue, false);
                break;
            case DefineEnum.CouponProductType.Gold:
                DataManager.instance.StoreAndAchievAddGold(nValue);
                break;
            case DefineEnum.CouponProductType.AutoSwordAttack:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.AutoSword, nValue, false);
                break;
            case DefineEnum.CouponProductType.AutoHeal:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.AutoHeal, nValue, false);
                break;
            case DefineEnum.CouponProductType.GameSpeed:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.GameSpeed, nValue, false);
                break;
            case DefineEnum.CouponProductType.GoldAcc:
                DataManager.instance.UseBuffItem(DefineEnum.StoreBuffType.Gold, nValue, false);
                break;
            case DefineEnum.CouponProductType.SwordMaterial:
            case DefineEnum.CouponProductType.ArmorMaterial:
            case DefineEnum.CouponProductType.ShieldMaterial:
            case DefineEnum.CouponProductType.HelmetMaterial:
                // The drop item index is eType's distance from SwordMaterial; a type two values
                // after it gives index 2.
                DataManager.instance.AddDropItem((int)eType - (int)DefineEnum.CouponProductType.SwordMaterial, nValue);
                break;
        }
    }
}
