using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is an internal interface for an interstitial client.
    interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad.
        void CreateInterstitialAd(String adUnitId);

        // Loads an interstitial ad.
        void LoadAd(AdRequest request);

        // Checks if an interstitial has loaded.
        bool IsLoaded();

        // Shows the interstitial.
        void ShowInterstitial();

        // Destroys an interstitial.
        void DestroyInterstitial();
    }
}
