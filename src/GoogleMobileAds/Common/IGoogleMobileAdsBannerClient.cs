using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Initialize banner.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Calls the native BannerView's LoadAd() method.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Calls the native BannerView's ShowBannerView() method.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Calls the native BannerView's HideBannerView() method.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Calls the native BannerView's DestroyBannerView() method.
        /// </summary>
        void DestroyBannerView();
    }
}
