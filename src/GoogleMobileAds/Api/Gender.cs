/*
 * Gender choices, with Unknown first, so it is the default value 0.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
