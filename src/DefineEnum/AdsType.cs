/*
 * Ad providers with None 0 as the default; Max 3 counts all three members.
 */
namespace DefineEnum {
    public enum AdsType : int {
        None = 0,
        Admob = 1,
        UnityAds = 2,
        Max = 3,
    }
}
