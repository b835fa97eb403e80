namespace GoogleMobileAds.Common
{
    // Represents a listener for main ad events. GSP will use this interface to communicate ad events
    // to publisher code.
    internal interface IAdListener
    {
        /// <summary>
        /// The message is passed on to publisher code as the failure reason.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
