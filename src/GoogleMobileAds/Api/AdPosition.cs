/*
 * Declares where a banner sits on screen: Top (0) or Bottom (1).
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1,
    }
}
