using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;


/// <summary>
/// Ads live in static fields so any scene's script can show or hide them. Start requests both
/// banners, once for the run, and one interstitial.
/// </summary>
public class Admob : MonoBehaviour {
    public static BannerView bannerView = null;
    public static BannerView bannerViewLoading;
    public static InterstitialAd interstitial;

    public static bool admobBannerHidden;
    public static bool admobBannerLoadingHidden;

    // Use this for initialization
	void Start () {
        if (bannerView == null)
            RequestBanner();
        RequestInterstitial();
	}

    public static void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        // Uses the same unit id and bottom position as bannerView, at a larger size. ButtonClick
        // picks which banner is visible from the scene name.
        bannerViewLoading = new BannerView(adUnitId, AdSize.MediumRectangle, AdPosition.Bottom);
        // Request a banner ad
        
        bannerView.LoadAd(createAdRequest());
        bannerViewLoading.LoadAd(createAdRequest());
       
        
    }
    public static void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);
        // Load an interstitial ad
        interstitial.LoadAd(createAdRequest());
    }

    private static AdRequest createAdRequest()
    {
                return new AdRequest.Builder()
                        .Build();
                
    }

    /// <summary>
    /// RequestBanner must have run before this and the other banner calls, or the fields are still
    /// null.
    /// </summary>
    public static void hideBanner()
    {
        bannerView.Hide();
    }

    public static void showBanner()
    {
        bannerView.Show();
    }

    public static void hideBannerLoading()
    {
        bannerViewLoading.Hide();
    }

    public static void showBannerLoading()
    {
        bannerViewLoading.Show();
    }

    public static void destroyBanner()
    {
        bannerView.Destroy();
    }

    public static void ShowInterstitial()
    {
        // If the ad is not loaded, nothing is shown and nothing is retried here.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }
}
