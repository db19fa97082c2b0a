/*
 * Screen edges where a banner can be placed, either top or bottom.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
