/*
 * Gender values with explicit numbers, where Unknown is 0 and therefore the default.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
