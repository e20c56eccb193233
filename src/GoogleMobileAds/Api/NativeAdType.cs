/*
 * Native ad kinds; CustomTemplate, at zero, is the only member and the default.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
