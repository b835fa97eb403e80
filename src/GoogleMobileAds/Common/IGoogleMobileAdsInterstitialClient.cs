using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the interface of a Google Mobile Ads client that supports interstitial ads.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Makes an interstitial ad request and loads the ad.
        void LoadAd(AdRequest request);

        // Indicates whether the interstitial ad has finished loading.
        bool IsLoaded();

        // Presents the interstitial ad on the screen.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
