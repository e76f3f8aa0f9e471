using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Initialize interstitial.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Calls the native InterstitialAd's LoadAd() method.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Calls the native InterstitialAd's IsLoaded() method.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Calls the native InterstitialAd's ShowInterstitial() method.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Calls the native InterstitialAd's DestroyInterstitial() method.
        /// </summary>
        void DestroyInterstitial();
    }
}
