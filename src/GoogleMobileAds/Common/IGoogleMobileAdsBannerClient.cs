using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the interface of a Google Mobile Ads client that supports banner ads.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner ad view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Makes a banner ad request and loads the ad.
        void LoadAd(AdRequest request);

        // Makes the banner ad visible.
        void ShowBannerView();

        // Hides the banner ad.
        void HideBannerView();

        // Destroys the banner ad.
        void DestroyBannerView();
    }
}
