namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// IGoogleMobileAdsBannerClient is an internal interface for a client that manages
    /// GADBannerView objects.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// CreateBannerView creates a GADBannerView.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Banner view position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// LoadAd loads an ad using the specified request.
        /// </summary>
        /// <param name="request">The request to be used when loading the ad.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// ShowBannerView shows an ad that was loaded into an GADBannerView object.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// HideBannerView hides an ad that was loaded into an GADBannerView object.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// DestroyBannerView destroys an GADBannerView object.
        /// </summary>
        void DestroyBannerView();
    }
}
