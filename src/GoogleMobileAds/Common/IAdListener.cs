namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for delegates of native ad events that are implemented from the client.
    /// </summary>
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
