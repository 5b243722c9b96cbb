// Stand-in for the ad network's phone client: an ad service, which is not rebuilt here. It keeps
// each ad's unit id, size, position and loaded and shown state, and prints each call that changes them.
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    public class AdClientStandIn : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Every ad made since the start, for the host's screen listing.
        /// </summary>
        public static readonly List<AdClientStandIn> Ads = new List<AdClientStandIn>();

        public string AdUnitId;
        /// <summary>
        /// Null for an interstitial.
        /// </summary>
        public AdSize Size;
        public AdPosition Position;
        public bool Loaded;
        public bool Shown;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            AdUnitId = adUnitId;
            Size = adSize;
            Position = position;
            Ads.Add(this);
            Report("created");
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            AdUnitId = adUnitId;
            Ads.Add(this);
            Report("created");
        }

        public void LoadAd(AdRequest request)
        {
            Loaded = true;
            Report("loaded");
        }

        public void ShowBannerView()
        {
            SetShown(true);
        }

        public void HideBannerView()
        {
            SetShown(false);
        }

        public void DestroyBannerView()
        {
            Destroy();
        }

        public bool IsLoaded()
        {
            return Loaded;
        }

        /// <summary>
        /// A shown interstitial is used up: another must be loaded.
        /// </summary>
        public void ShowInterstitial()
        {
            Loaded = false;
            SetShown(true);
        }

        public void DestroyInterstitial()
        {
            Destroy();
        }

        private void Destroy()
        {
            Ads.Remove(this);
            Shown = false;
            Report("destroyed");
        }

        private void SetShown(bool shown)
        {
            if (Shown == shown)
                return;
            Shown = shown;
            Report(shown ? "shown" : "hidden");
        }

        private void Report(string what)
        {
            Debug.Log("ad " + AdUnitId + " " + (Size == null ? "interstitial" : Size + " " + Position) + ": " + what);
        }
    }
}
