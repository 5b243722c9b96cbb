/*
 * Each banner owns one ad client. The constructor makes the client and creates the banner with the
 * unit id, size and position. LoadAd, Show, Hide and Destroy each forward to the matching client
 * call, so the client holds all of the banner's state.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner; every call goes to the platform's banner client.
    /// </summary>
    public class BannerView
    {
        private readonly IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new AdClientStandIn();
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }
}
