namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IAdListener is an internal interface which wrapper classes for ad clients should implement,
    /// in order to propagate events to the listener interfaces defined in the API.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// FireAdLoaded is called when an ad is received.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// FireAdFailedToLoad is called when Google Mobile Ads fails to receive an ad.
        /// </summary>
        /// <param name="message">Contains information about the error.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// FireAdOpened is called when an ad is opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// FireAdClosing is called when the ad is closing. This is normally
        /// while another activit is in the process of finishing.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// FireAdClosed is called when the interstitial ad is closed, whether
        /// this happens programatically or by the user tapping the screen.
        /// This applies only to interstitial ads.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// FireAdLeftApplication is called when an ad leaves the application (e.g.,
        /// to go to the browser).
        /// </summary>
        void FireAdLeftApplication();
    }
}
