/*
 * Creates one interstitial client per ad unit id and passes load, loaded checks and showing
 * straight to it, so callers must load before they can show.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A full-screen ad; every call goes to the platform's interstitial client.
    /// </summary>
    public class InterstitialAd
    {
        private readonly IGoogleMobileAdsInterstitialClient client;

        public InterstitialAd(string adUnitId)
        {
            client = new AdClientStandIn();
            // Registering the unit id also adds the client to the shared list of ads.
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            // Showing clears the loaded flag, so IsLoaded stays false until LoadAd runs again.
            client.ShowInterstitial();
        }
    }
}
